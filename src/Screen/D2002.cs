/*
 * Edits the certificate path of one online-info row in a fixed-size dialog. The caller passes the
 * row through Options under PARAM_DATAROW. OnLoad copies the row's online_info_id into a label and
 * its cert_path into a text box. The save button sends both values to the 온라인정보CertPath갱신 service.
 * On success the dialog closes with DialogResult.OK. On a negative result it shows the service's
 * last error and stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    /// <summary>
    /// CERT_PATH 변경: F2000 에서 선택한 온라인정보의 이 PC 인증서 경로를 고친다.
    /// </summary>
    public class D2002 : ScreenBase
    {
        /// <summary>
        /// Before the dialog loads, the caller must store a DataRow under this key, and the row
        /// must have online_info_id and cert_path columns.
        /// </summary>
        public static readonly string PARAM_DATAROW = "PARAM_DATAROW";

        /// <summary>
        /// The save handler reads the id back from this label, so the label text is the key of the
        /// update.
        /// </summary>
        private Label lbl온라인ID = new Label();
        private TextBox txtCertPath = new TextBox();
        private Button btn저장 = new Button();
        private Button btn취소 = new Button();

        public D2002()
        {
            Name = "D2002";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 120);

            lbl온라인ID.Name = "lbl온라인ID";
            lbl온라인ID.SetBounds(110, 14, 396, 24);
            txtCertPath.Name = "txtCertPath";
            txtCertPath.SetBounds(110, 46, 396, 24);
            Controls.Add(new Label() { Text = "온라인ID", Bounds = new Rectangle(14, 14, 90, 24) });
            Controls.Add(new Label() { Text = "cert_path", Bounds = new Rectangle(14, 46, 90, 24) });
            Controls.Add(lbl온라인ID);
            Controls.Add(txtCertPath);

            AddDialogButtons(btn저장, "저장", btn저장_Click, btn취소, 84);
        }

        public override string GetScreenCode()
        {
            return "2002";
        }

        public override string GetScreenName()
        {
            return "[D2002] CERT_PATH 변경";
        }

        public override string GetScreenDescription()
        {
            return "현재 PC 의 인증서 경로를 변경합니다.";
        }

        /// <summary>
        /// Options 는 생성 후에 들어오므로 Load 에서 읽는다.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The as cast gives null for anything that is not a DataRow, and the next lines index
            // the result directly, so a row must be supplied.
            DataRow dataRow = Options.Data[PARAM_DATAROW] as DataRow;
            lbl온라인ID.Text = dataRow["online_info_id"].ToString();
            txtCertPath.Text = dataRow["cert_path"].ToString();
        }

        /// <summary>
        /// mac_addr 를 넘기지 않아 서비스의 기본값(SERVER_MAC_ADDR)으로 저장한다. F2000 의 재조회도 그 MAC 으로 조인한다.
        /// </summary>
        private void btn저장_Click(object sender, EventArgs e)
        {
            DataSet outDataSet = null;
            var inParam = new ObjectDictionary();
            inParam.Add("online_info_id", lbl온라인ID.Text);
            // The path is trimmed so that spaces typed around it are not stored. The id is sent
            // exactly as shown.
            inParam.Add("cert_path", txtCertPath.Text.Trim());

            // Only a negative return counts as failure. Zero or positive falls through to
            // DialogResult.OK.
            if (GDBService.Execute("온라인정보CertPath갱신", inParam, out outDataSet, false) < 0)
            {
                GApplication.MessageBoxStop("온라인정보[cert_path] 갱신중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
                return;
            }

            // Setting DialogResult closes a modal form and tells the opener that the row changed.
            DialogResult = DialogResult.OK;
        }
    }
}
