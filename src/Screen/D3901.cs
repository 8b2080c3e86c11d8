/*
 * Find dialog tied to a panel. On each click of 다음 찾기 it takes the first visible text box among
 * the panel's direct child controls. It searches that box case-insensitively from the end of its
 * current selection and wraps to the start if nothing is found. It then selects and scrolls to the
 * match, or shows a not-found message. The dialog keeps no search position of its own; the text
 * box's selection carries it between clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewInsManager.Screen
{
    /// <summary>
    /// 찾기: 패널 안의 텍스트에서 입력한 문자열의 다음 위치를 찾아 선택한다.
    /// </summary>
    public class D3901 : Form
    {
        /// <summary>
        /// Panel given by the opener and read on every click, so the text box that is visible at
        /// that moment is the one searched.
        /// </summary>
        private readonly Panel _panel;
        private TextBox txt찾기 = new TextBox();
        private Button btn다음찾기 = new Button();
        private Button btn닫기 = new Button();

        public D3901(Panel panel)
        {
            _panel = panel;

            Name = "D3901";
            Text = "찾기";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ClientSize = new Size(400, 70);

            Label lbl찾기 = new Label() { Text = "찾을 내용", Location = new Point(12, 15), Size = new Size(70, 20) };
            txt찾기.Name = "txt찾기";
            txt찾기.Location = new Point(85, 12);
            txt찾기.Size = new Size(210, 21);
            btn다음찾기.Name = "btn다음찾기";
            btn다음찾기.Text = "다음 찾기";
            btn다음찾기.Location = new Point(305, 10);
            btn다음찾기.Size = new Size(85, 23);
            btn다음찾기.Click += new EventHandler(Btn다음찾기_Click);
            btn닫기.Name = "btn닫기";
            btn닫기.Text = "닫기";
            btn닫기.Location = new Point(305, 38);
            btn닫기.Size = new Size(85, 23);
            btn닫기.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lbl찾기, txt찾기, btn다음찾기, btn닫기 });
            AcceptButton = btn다음찾기;
            CancelButton = btn닫기;
        }

        /// <summary>
        /// 현재 선택 다음부터 찾고, 없으면 처음부터 다시 찾는다.
        /// </summary>
        private void Btn다음찾기_Click(object sender, EventArgs e)
        {
            TextBoxBase tb = null;
            foreach (Control c in _panel.Controls)
            {
                if (c is TextBoxBase && c.Visible) { tb = (TextBoxBase)c; break; }
            }
            // Nothing happens when the panel has no visible text box or the search text is empty.
            if (tb == null || txt찾기.Text.Length == 0)
                return;

            // For example, a selection starting at 10 with length 3 starts the search at 13,
            // skipping the current match. Math.Min keeps the start no greater than the text
            // length, which IndexOf requires.
            int nStart = tb.SelectionStart + tb.SelectionLength;
            int nFound = tb.Text.IndexOf(txt찾기.Text, Math.Min(nStart, tb.Text.Length), StringComparison.OrdinalIgnoreCase);
            // Wraps to the start once, so a match that lies only before the selection is still
            // found.
            if (nFound < 0)
                nFound = tb.Text.IndexOf(txt찾기.Text, StringComparison.OrdinalIgnoreCase);
            if (nFound < 0)
            {
                MessageBox.Show(this, "'" + txt찾기.Text + "'을(를) 찾을 수 없습니다.", Text);
                return;
            }

            // With HideSelection set to false, the highlight stays visible while focus remains in
            // this dialog.
            tb.HideSelection = false;
            tb.Select(nFound, txt찾기.Text.Length);
            tb.ScrollToCaret();
        }
    }
}
