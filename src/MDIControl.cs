using System.Windows.Forms;
using NewInsManager.Screen.Base;

namespace NewInsManager
{
    /// <summary>
    /// 화면을 탭으로 여는 컨테이너
    /// </summary>
    public class MDIControl : TabControl
    {
        /// <summary>
        /// 화면을 새 탭으로 연다.
        /// </summary>
        public void Add(ScreenBase screen)
        {
            TabPage page = new TabPage(screen.Text);
            page.Name = screen.Name;
            page.Controls.Add(screen);
            TabPages.Add(page);

            // 화면이 닫히면 탭도 닫는다. 포커스가 든 탭을 지우면 Mono 의 TabControl 이 예외를 내므로 포커스를 먼저 옮긴다.
            // 선택된 탭을 지우면 Mono 는 그 자리의 탭을 그리지 않으므로 옆 탭을 먼저 선택한다.
            screen.FormClosed += (sender, e) =>
            {
                Focus();
                if (SelectedTab == page && TabCount > 1) { SelectedIndex = SelectedIndex == TabCount - 1 ? SelectedIndex - 1 : SelectedIndex + 1; }
                TabPages.Remove(page);
                page.Dispose();
                Visible = TabPages.Count > 0 || Dock == DockStyle.Fill;
            };
            screen.Show();

            Visible = true;
            SelectedTab = page;
        }

        /// <summary>
        /// 같은 이름의 화면이 열린 탭을 선택한다.
        /// </summary>
        public void FocusForm(ScreenBase screen)
        {
            if (TabPages.ContainsKey(screen.Name))
            {
                SelectedTab = TabPages[screen.Name];
            }
        }
    }
}
