/*
 * Edit dialog for the certificate fields of one online-info row. OnLoad reads the DataRow passed
 * in Options.Data under PARAM_DATAROW and fills the controls. 저장 sends the ID and the trimmed
 * values as named parameters to the "온라인정보인증서정보갱신" service call and sets DialogResult to OK on
 * success. The passed row itself is never changed here, so the caller must reload to see the new
 * values.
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
    /// 인증서정보 변경: F2000 에서 선택한 온라인정보의 인증서명, 등록기관, 등록일, 만료일을 고친다.
    /// </summary>
    public class D2001 : ScreenBase
    {
        /// <summary>
        /// Key under which the caller puts the DataRow into ScreenOption.Data.
        /// </summary>
        public static readonly string PARAM_DATAROW = "PARAM_DATAROW";

        private DataRow _dataRow;
        private Label lbl온라인ID = new Label();
        private TextBox txt인증서명 = new TextBox();
        private TextBox txt등록기관 = new TextBox();
        private TextBox txt등록일 = new TextBox();
        private TextBox txt만료일 = new TextBox();
        private Button btn저장 = new Button();
        private Button btn취소 = new Button();

        public D2001()
        {
            Name = "D2001";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 215);

            AddRow(0, "온라인ID", lbl온라인ID, "lbl온라인ID");
            AddRow(1, "인증서명", txt인증서명, "txt인증서명");
            AddRow(2, "등록기관", txt등록기관, "txt등록기관");
            AddRow(3, "등록일", txt등록일, "txt등록일");
            AddRow(4, "만료일", txt만료일, "txt만료일");

            AddDialogButtons(btn저장, "저장", btn저장_Click, btn취소, 178);
        }

        public override string GetScreenCode()
        {
            return "2001";
        }

        public override string GetScreenName()
        {
            return "[D2001] 인증서정보 변경";
        }

        public override string GetScreenDescription()
        {
            return "온라인정보의 인증서정보를 변경합니다.";
        }

        /// <summary>
        /// Options 는 생성 후에 들어오므로 Load 에서 읽는다.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Options must be set and hold a DataRow under this key; anything else makes the
            // as-cast null and the lines below fail.
            _dataRow = Options.Data[PARAM_DATAROW] as DataRow;
            // The row must have these columns; a DBNull value shows as an empty string, since
            // DBNull.ToString returns one.
            lbl온라인ID.Text = _dataRow["online_info_id"].ToString();
            txt인증서명.Text = _dataRow["cert_nm"].ToString();
            txt등록기관.Text = _dataRow["cert_reg_org"].ToString();
            txt등록일.Text = _dataRow["cert_reg_date"].ToString();
            txt만료일.Text = _dataRow["cert_exp_date"].ToString();
        }

        private void btn저장_Click(object sender, EventArgs e)
        {
            DataSet outDataSet = null;
            var inParam = new ObjectDictionary();
            // The ID is taken from the label, which the user cannot edit, so it always matches the
            // row that was loaded.
            inParam.Add("online_info_id", lbl온라인ID.Text);
            inParam.Add("cert_nm", txt인증서명.Text.Trim());
            inParam.Add("cert_reg_org", txt등록기관.Text.Trim());
            inParam.Add("cert_reg_date", txt등록일.Text.Trim());
            inParam.Add("cert_exp_date", txt만료일.Text.Trim());

            // Only a negative return counts as failure; outDataSet is not read afterwards.
            if (GDBService.Execute("온라인정보인증서정보갱신", inParam, out outDataSet, false) < 0)
            {
                GApplication.MessageBoxStop("인증서정보 갱신중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
