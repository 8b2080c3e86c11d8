using System;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Screen.Base;

namespace NewInsManager
{
    /// <summary>
    /// 메인 화면: 메뉴, 화면 탭, 상태 표시줄
    /// </summary>
    public class MainForm : ScreenBase
    {
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly StatusStrip _status = new StatusStrip();
        private readonly ToolStripStatusLabel _lblStatus = new ToolStripStatusLabel();

        public MainForm()
        {
            Size = new Size(1280, 860);
            StartPosition = FormStartPosition.CenterScreen;

            GApplication.MDIControl = new MDIControl() { Dock = DockStyle.Fill };
            GApplication.QueryMDIControl = new MDIControl() { Dock = DockStyle.Bottom, Height = 300, Visible = false };

            ToolStripMenuItem mnuScreen = new ToolStripMenuItem("화면");
            AddScreenMenu(mnuScreen, 2000, "온라인정보조회");
            AddScreenMenu(mnuScreen, 2100, "해지계좌등록");
            AddScreenMenu(mnuScreen, 2200, "스케줄러 로그삭제");
            AddScreenMenu(mnuScreen, 3100, "MS-SQL 데이터베이스 조회");
            AddScreenMenu(mnuScreen, 3400, "개인정보 암호화 설정");
            AddScreenMenu(mnuScreen, 5000, "이용자 설정정보");
            ToolStripMenuItem mnuLog = new ToolStripMenuItem("로그 보기");
            mnuLog.Name = "mnuLog";
            mnuLog.Click += (sender, e) => ShowLog();
            mnuScreen.DropDownItems.Add(mnuLog);
            mnuScreen.DropDownItems.Add(new ToolStripSeparator());
            mnuScreen.DropDownItems.Add("화면 닫기", null, (sender, e) => CloseCurrentScreen()).Name = "mnuClose";
            mnuScreen.DropDownItems.Add("종료", null, (sender, e) => Close());

            ToolStripMenuItem mnuHelp = new ToolStripMenuItem("도움말");
            mnuHelp.DropDownItems.Add("업데이트 내역", null, (sender, e) => ShowNotice()).Name = "mnuNotice";

            _menu.Items.Add(mnuScreen);
            _menu.Items.Add(mnuHelp);
            _status.Items.Add(_lblStatus);

            Controls.Add(GApplication.MDIControl);
            Controls.Add(GApplication.QueryMDIControl);
            Controls.Add(_status);
            Controls.Add(_menu);
            MainMenuStrip = _menu;
        }

        private void AddScreenMenu(ToolStripMenuItem mnuParent, int nCode, string szName)
        {
            ToolStripMenuItem item = new ToolStripMenuItem("[" + nCode + "] " + szName);
            item.Name = "mnu" + nCode;
            item.Click += (sender, e) => OpenScreen(nCode);
            mnuParent.DropDownItems.Add(item);
        }

        /// <summary>
        /// 화면을 탭으로 연다. 이미 열려 있으면 그 탭을 선택한다.
        /// </summary>
        public void OpenScreen(int nCode)
        {
            ScreenResult result;
            if (GApplication.LoadScreen(nCode, new ScreenOption(), out result) != 0)
            {
                GApplication.MessageBoxStop(result.ScreenName, "화면을 여는 중 오류가 발생했습니다.\n화면 코드 : " + nCode);
            }
        }

        private void CloseCurrentScreen()
        {
            TabPage page = GApplication.MDIControl.SelectedTab;
            if (page != null && page.Controls.Count > 0)
            {
                ((Form)page.Controls[0]).Close();
            }
        }

        /// <summary>
        /// 로그 파일을 골라 로그 보기(D2701)로 연다.
        /// </summary>
        private void ShowLog()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "로그 파일 선택";
                dlg.Filter = "로그 파일 (*.log;*.txt)|*.log;*.txt|모든 파일 (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                using (D2701 dlgLog = new D2701(dlg.FileName))
                {
                    dlgLog.ShowDialog(this);
                }
            }
        }

        private void ShowNotice()
        {
            GApplication.MessageBox("[Ver " + GVersion.AppVersion + " 업데이트 내역]\n\n" + string.Join("\n", GVersion.Notice.업데이트목록));
        }

        /// <summary>
        /// 상태 표시줄 문자열
        /// </summary>
        public void SetStatusText(string szText)
        {
            _lblStatus.Text = szText;
        }
    }
}
