using System.Drawing;
using System.Windows.Forms;

namespace NewInsManager.Screen.Base
{
    /// <summary>
    /// 화면을 여는 동안 보이는 대기 화면.
    /// 자기 스레드에서 뜨므로 글자를 그리거나 재지 않고 제목 표시줄에만 안내한다. (Mono 의 libgdiplus 는 스레드 간 글꼴 사용에 안전하지 않다)
    /// </summary>
    public class ScreenWait : Form
    {
        public ScreenWait()
        {
            Text = "화면을 여는 중입니다. 잠시 기다려 주십시오.";
            AutoScaleMode = AutoScaleMode.None; // 글꼴 크기를 재는 자동 배율을 쓰지 않는다.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(320, 60);
        }

        public void Exit()
        {
            Close();
        }
    }
}
