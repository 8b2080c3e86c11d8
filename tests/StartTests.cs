/*
 * These xUnit tests drive the real program through the App helper. Each test either restarts it at
 * the D1000 login form with App.Launch or reuses a connected MainForm through App.Main, then acts
 * on the UI thread with App.Ui and App.Click and checks GApplication state. Buttons that open
 * message boxes or end the program are clicked with post: true, so the test thread stays free to
 * read the box with App.Message or to poll. Open tabs carry over between tests whenever App.Main
 * finds the main form still running.
 */
using System.Linq;
using System.Windows.Forms;
using DRADEREX.Common.Application;
using NewInsManager;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Screen.Base;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// 시작, 로그인, 메인 화면
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void 로그인_접속하면_메인화면이_열린다()
        {
            D1000 login = App.Launch();
            Assert.Equal("127.0.0.1", App.Find<TextBox>(login, "txt서버").Text);
            // The click is posted so the test thread is not blocked while it runs, and success is
            // seen only by polling on the next line.
            App.Click(login, "btn접속", post: true);

            // Wait polls every 50 ms for up to App.Timeout (30 s) and throws TimeoutException if
            // the main form never becomes visible.
            App.Wait(() => GApplication.MainForm is MainForm && GApplication.MainForm.Visible);
            Assert.Equal("NewInsManager Ver " + GVersion.AppVersion, App.Ui(() => GApplication.MainForm.Text));
            Assert.True(GContainer.M_DB_PG.PGConnectionState);
        }

        [Fact]
        public void 서비스_설정변경여부는_쓴_값을_SERVICE_절에서_읽고_WINSERVICE_값은_그대로다()
        {
            App.Main();
            string szOld = InsConfigure.Service_ConfigChangeNy, szWin = InsConfigure.WinService_ConfigChangeNy;
            try
            {
                // Y becomes N and any other value, including an empty one, becomes Y, so the
                // written value always differs from szOld.
                InsConfigure.Service_ConfigChangeNy = szOld == "Y" ? "N" : "Y";
                Assert.NotEqual(szOld, InsConfigure.Service_ConfigChangeNy);
                Assert.Equal(szWin, InsConfigure.WinService_ConfigChangeNy);
            }
            finally
            {
                // Restores the old value even when an assertion fails, so the changed setting is
                // not left behind.
                InsConfigure.Service_ConfigChangeNy = szOld;
            }
        }

        [Fact]
        public void 로그인_빈_서버와_틀린_포트는_메시지를_보이고_열려있다()
        {
            D1000 login = App.Launch();
            App.Ui(() => App.Find<TextBox>(login, "txt서버").Text = "");
            App.Click(login, "btn접속", post: true);
            // Message waits for the box, closes it with OK and waits until it is hidden before the
            // test goes on.
            Assert.Equal("서버 주소를 입력해 주십시오.", App.Message());

            App.Ui(() => { App.Find<TextBox>(login, "txt서버").Text = "127.0.0.1"; App.Find<TextBox>(login, "txt포트").Text = "1"; });
            App.Click(login, "btn접속", post: true);
            Assert.StartsWith("데이터베이스 연결 중 오류가 발생했습니다.", App.Message());
            Assert.True(App.Ui(() => login.Visible));
            Assert.Null(GApplication.MainForm);

            // Putting back App.PgPort shows that the same login form still connects after both
            // errors.
            App.Ui(() => App.Find<TextBox>(login, "txt포트").Text = App.PgPort);
            App.Click(login, "btn접속", post: true);
            App.Wait(() => GApplication.MainForm is MainForm);
        }

        [Fact]
        public void 로그인_취소하면_프로그램이_끝난다()
        {
            D1000 login = App.Launch();
            App.Click(login, "btn취소", post: true);

            // Polls up to 100 times 50 ms, about 5 s, for the posted Execute call to return and
            // clear App.Running.
            for (int i = 0; i < 100 && App.Running; i++) { System.Threading.Thread.Sleep(50); }
            Assert.False(App.Running);
            Assert.Null(GApplication.MainForm);
        }

        [Fact]
        public void 메뉴는_화면을_탭으로_열고_다시_누르면_그_탭을_선택한다()
        {
            MainForm main = App.Main();
            Form f2100 = App.Open<Form>(2100);
            Form f2200 = App.Open<Form>(2200);
            Assert.Equal("F2200", App.Ui(() => GApplication.MDIControl.SelectedTab.Name));

            // Clicking the 2100 menu again must select the existing tab, and the count check below
            // proves that no second F2100 tab was added.
            App.Open<Form>(2100);
            Assert.Equal("F2100", App.Ui(() => GApplication.MDIControl.SelectedTab.Name));
            Assert.Equal(1, App.Ui(() => GApplication.MDIControl.TabPages.Cast<TabPage>().Count(p => p.Name == "F2100")));
            Assert.Same(f2100, App.Ui(() => GApplication.MDIControl.SelectedTab.Controls[0]));
            // 다시 열면 열린 화면을 돌려준다.
            ScreenResult result = null;
            App.Ui(() => GApplication.LoadScreen(2100, new ScreenOption(), out result));
            Assert.Same(f2100, result.ScreenBase);

            App.Ui(() => GApplication.SetStatusText(f2100, "상태 문구"));
            // FindStatus searches only the main form's direct children and returns null when it
            // finds no StatusStrip.
            Assert.Equal("상태 문구", App.Ui(() => FindStatus(main).Items[0].Text));
        }

        [Fact]
        public void 화면_닫기로_가운데_탭을_닫으면_선택된_탭의_화면이_보인다()
        {
            MainForm main = App.Main();
            // Opening 2000, 2100 and 2200 and then reselecting 2100 makes the closed tab the
            // middle one.
            foreach (int code in new[] { 2000, 2100, 2200 }) { App.Open<Form>(code); }
            App.Open<Form>(2100);

            App.Ui(() => App.MenuItem(main, "mnuClose").PerformClick());
            App.Wait(() => App.Ui(() => !GApplication.MDIControl.TabPages.ContainsKey("F2100")));
            Assert.True(App.Ui(() => GApplication.MDIControl.SelectedTab.Visible && GApplication.MDIControl.SelectedTab.Controls[0].Visible));
        }

        [Fact]
        public void 도움말_메뉴는_업데이트_내역을_보인다()
        {
            MainForm main = App.Main();
            // The click is posted because the notice message box would block a Send until it is
            // closed.
            App.Post(() => App.MenuItem(main, "mnuNotice").PerformClick());
            string text = App.Message();
            Assert.Contains("Ver " + GVersion.AppVersion, text);
            foreach (string notice in GVersion.Notice.업데이트목록) { Assert.Contains(notice, text); }
        }

        private static StatusStrip FindStatus(Form main)
        {
            foreach (Control c in main.Controls) { if (c is StatusStrip) { return (StatusStrip)c; } }
            return null;
        }
    }
}
