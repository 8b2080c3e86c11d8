/*
 * Sets one certificate path on many online-info rows at once. OnLoad runs 온라인정보조회 once, keeps the
 * result table in _dtOnlineInfo and adds one checklist line per row in the same order. The save
 * button maps the checked indices back to those rows' online_info_id values. It sends them as one
 * string array, with a single trimmed path, to 온라인정보CertPath일괄갱신. On success it confirms and
 * returns OK; on failure it shows the error and stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    /// <summary>
    /// CERT_PATH 일괄변경: 체크한 온라인정보들의 cert_path 를 한 경로로 바꾼다.
    /// </summary>
    public class D2004 : ScreenBase
    {
        /// <summary>
        /// Rows are kept in the order their lines were added, so a checked index is also a row
        /// index. The list must not be sorted or filtered unless this mapping changes too.
        /// </summary>
        private DataTable _dtOnlineInfo;
        private CheckedListBox lst온라인정보 = new CheckedListBox();
        private TextBox txtCertPath = new TextBox();
        private Button btn저장 = new Button();
        private Button btn취소 = new Button();

        public D2004()
        {
            Name = "D2004";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 380);

            lst온라인정보.Name = "lst온라인정보";
            // A single click toggles the check box instead of first selecting the item.
            lst온라인정보.CheckOnClick = true;
            lst온라인정보.SetBounds(14, 14, 492, 280);
            txtCertPath.Name = "txtCertPath";
            txtCertPath.SetBounds(110, 306, 396, 24);
            Controls.Add(lst온라인정보);
            Controls.Add(new Label() { Text = "cert_path", Bounds = new Rectangle(14, 306, 90, 24) });
            Controls.Add(txtCertPath);

            AddDialogButtons(btn저장, "저장", btn저장_Click, btn취소, 342);
        }

        public override string GetScreenCode()
        {
            return "2004";
        }

        public override string GetScreenName()
        {
            return "[D2004] CERT_PATH 일괄변경";
        }

        public override string GetScreenDescription()
        {
            return "여러 온라인정보의 인증서 경로를 한번에 변경합니다.";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataSet outDataSet = null;
            // A negative result, a null data set or a data set without tables all count as a
            // failed query. The list is then left empty and _dtOnlineInfo stays null.
            if (GDBService.Execute("온라인정보조회", new ObjectDictionary(), out outDataSet, false) < 0 || outDataSet == null ||
                outDataSet.Tables.Count <= 0)
            {
                GApplication.MessageBoxStop("온라인정보 조회중 오류가 발생하였습니다. \n" + GDBService.LastErrorMessage);
                return;
            }

            _dtOnlineInfo = outDataSet.Tables[0];
            foreach (DataRow row in _dtOnlineInfo.Rows)
            {
                // Each line shows id, name, contract id and current path, separated by two spaces.
                // It is display text only; on save the id is read from the table.
                lst온라인정보.Items.Add(string.Format("{0}  {1}  {2}  {3}", row["online_info_id"], row["online_info_nm"], row["contract_id"], row["cert_path"]));
            }
        }

        private void btn저장_Click(object sender, EventArgs e)
        {
            var listId = new List<string>();
            foreach (int nIndex in lst온라인정보.CheckedIndices)
            {
                listId.Add(_dtOnlineInfo.Rows[nIndex]["online_info_id"].ToString());
            }
            // Stops here when nothing is checked, so the service never receives an empty id array.
            if (listId.Count <= 0)
            {
                GApplication.MessageBoxStop("선택된 온라인정보가 없습니다.");
                return;
            }

            DataSet outDataSet = null;
            var inParam = new ObjectDictionary();
            inParam.Add("online_info_id", listId.ToArray());
            inParam.Add("cert_path", txtCertPath.Text.Trim());

            if (GDBService.Execute("온라인정보CertPath일괄갱신", inParam, out outDataSet, false) < 0)
            {
                GApplication.MessageBoxStop("온라인정보[cert_path] 일괄갱신중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
                return;
            }

            // The success message is shown before closing.
            GApplication.MessageBox("정상적으로 변경되었습니다.");
            DialogResult = DialogResult.OK;
        }
    }
}
