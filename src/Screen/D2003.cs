/*
 * Shows one long string read-only. The caller places the string in Options under PARAM_STRING, and
 * OnLoad puts it in a multi-line text box that fills the resizable form. The close button or
 * Escape returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    /// <summary>
    /// 상세보기: 긴 값(인증서명, cert_path)을 읽기 전용으로 보인다.
    /// </summary>
    public class D2003 : ScreenBase
    {
        /// <summary>
        /// The value must be a string. Because of the as cast, any other type leaves the box empty.
        /// </summary>
        public static readonly string PARAM_STRING = "PARAM_STRING";

        private TextBox txt내용 = new TextBox();
        private Button btn닫기 = new Button();

        public D2003()
        {
            Name = "D2003";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(500, 200);

            txt내용.Name = "txt내용";
            txt내용.Multiline = true;
            txt내용.ReadOnly = true;
            txt내용.ScrollBars = ScrollBars.Vertical;
            txt내용.Dock = DockStyle.Fill;
            btn닫기.Name = "btn닫기";
            btn닫기.Text = "닫기";
            btn닫기.Dock = DockStyle.Bottom;
            // This DialogResult lets the button close the modal form without a click handler.
            btn닫기.DialogResult = DialogResult.Cancel;
            Controls.Add(txt내용);
            Controls.Add(btn닫기);
            // CancelButton makes Escape act like the close button.
            CancelButton = btn닫기;
        }

        public override string GetScreenCode()
        {
            return "2003";
        }

        public override string GetScreenName()
        {
            return "[D2003] 상세보기";
        }

        public override string GetScreenDescription()
        {
            return "값을 자세히 봅니다.";
        }

        /// <summary>
        /// Options 는 생성 후에 들어오므로 Load 에서 읽는다.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txt내용.Text = Options.Data[PARAM_STRING] as string;
            // Puts the caret at the start with nothing selected, so the whole text is not shown
            // highlighted when the box gets focus.
            txt내용.Select(0, 0);
        }
    }
}
