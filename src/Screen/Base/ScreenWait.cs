/*
 * A small fixed, topmost, centred window without a control box or taskbar entry that shows its
 * wait text only in the title bar; Exit closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NewInsManager.Screen.Base
{
    /// <summary>
    /// 화면을 여는 동안 보이는 대기 화면. 제목 표시줄에 안내한다.
    /// </summary>
    public class ScreenWait : Form
    {
        public ScreenWait()
        {
            Text = "화면을 여는 중입니다. 잠시 기다려 주십시오.";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            // At 60 pixels high, little more than the title bar with the message shows.
            Size = new Size(320, 60);
        }

        public void Exit()
        {
            Close();
        }
    }
}
