/*
 * Decrypts a pasted cipher text on demand. The combo lists each encryption mode as a display name
 * with a code value, and OnLoad preselects the program's own mode. The decrypt button passes the
 * trimmed cipher text and the selected code to InsConfigure.I_CP.DecryptString and shows the
 * result in a read-only box. Enter triggers decryption and Escape closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Common.Application;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    /// <summary>
    /// 복호화팝업: 암호문을 고른 암호화 방식으로 InsConfigure.I_CP 로 풀어 보인다.
    /// </summary>
    public class D3801 : ScreenBase
    {
        private TextBox txt암호문 = new TextBox();
        private ComboBox cbo암호화방식 = new ComboBox();
        private Button btn복호화 = new Button();
        private TextBox txt평문 = new TextBox();
        private Button btn닫기 = new Button();

        public D3801()
        {
            Name = "D3801";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 250);

            txt암호문.Name = "txt암호문";
            txt암호문.Multiline = true;
            txt암호문.SetBounds(110, 14, 396, 80);
            cbo암호화방식.Name = "cbo암호화방식";
            // DropDownList stops free typing, so the selected value can only be one of the listed
            // codes.
            cbo암호화방식.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo암호화방식.SetBounds(110, 104, 150, 24);
            btn복호화.Name = "btn복호화";
            btn복호화.Text = "복호화";
            btn복호화.SetBounds(270, 102, 90, 28);
            btn복호화.Click += btn복호화_Click;
            txt평문.Name = "txt평문";
            txt평문.Multiline = true;
            txt평문.ReadOnly = true;
            txt평문.SetBounds(110, 140, 396, 60);
            btn닫기.Name = "btn닫기";
            btn닫기.Text = "닫기";
            btn닫기.SetBounds(416, 212, 90, 28);
            btn닫기.DialogResult = DialogResult.Cancel;
            Controls.Add(new Label() { Text = "암호문", Bounds = new Rectangle(14, 14, 90, 24) });
            Controls.Add(new Label() { Text = "암호화 방식", Bounds = new Rectangle(14, 104, 90, 24) });
            Controls.Add(new Label() { Text = "복호화 결과", Bounds = new Rectangle(14, 140, 90, 24) });
            Controls.AddRange(new Control[] { txt암호문, cbo암호화방식, btn복호화, txt평문, btn닫기 });
            // AcceptButton makes Enter press 복호화.
            AcceptButton = btn복호화;
            CancelButton = btn닫기;

            // F3400 의 암호화 방식 콤보와 같은 목록이다.
            DataTable dt = new DataTable();
            DataHelper.DataTable_AddColumn(dt, "key", "");
            DataHelper.DataTable_AddColumn(dt, "value", "");
            dt.Rows.Add("None", "X");
            dt.Rows.Add("Blowfish", "0");
            dt.Rows.Add("Seed", "1");
            dt.Rows.Add("Aria", "2");
            dt.Rows.Add("Aes256", "3");
            // Setting ValueMember to value makes SelectedValue return the code string rather than
            // the row.
            cbo암호화방식.DataSource = dt;
            cbo암호화방식.ValueMember = "value";
            cbo암호화방식.DisplayMember = "key";
        }

        public override string GetScreenCode()
        {
            return "3801";
        }

        public override string GetScreenName()
        {
            return "[D3801] 복호화팝업";
        }

        public override string GetScreenDescription()
        {
            return "암호문을 복호화합니다.";
        }

        /// <summary>
        /// 처음에는 프로그램의 암호화 방식(AppCryptoMode)을 고른다.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // AppCryptoMode must hold one of the codes X or 0 to 3 to match an entry in the list.
            cbo암호화방식.SelectedValue = InsConfigure.AppCryptoMode;
        }

        private void btn복호화_Click(object sender, EventArgs e)
        {
            // Trimming drops spaces and line breaks pasted around the cipher text in the
            // multi-line box. Each click replaces the previous result.
            txt평문.Text = InsConfigure.I_CP.DecryptString(txt암호문.Text.Trim(), cbo암호화방식.SelectedValue.ToString());
        }
    }
}
