using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// D2701 로그 보기 (메인 메뉴 "로그 보기") 와 찾기 D3901
    /// </summary>
    public class D2701Tests
    {
        /// <summary>
        /// One shared folder. Tests that reuse a file name overwrite the earlier file.
        /// </summary>
        private readonly string _szDir = Path.Combine(Path.GetTempPath(), "d2701-tests");

        public D2701Tests()
        {
            Directory.CreateDirectory(_szDir);
            // 앞 테스트가 실패로 남긴 창을 닫는다.
            App.Main();
            // ToList copies OpenForms before closing changes it. Reverse closes the most recently
            // opened forms, such as D3901, before the D2701 behind them.
            App.Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is D3901 || f is D2701).Reverse().ToList()) { f.Close(); } });
        }

        #region 도움
        private string NewFile(string szName, string szText)
        {
            string szPath = Path.Combine(_szDir, szName);
            File.WriteAllText(szPath, szText);
            return szPath;
        }

        /// <summary>
        /// 메뉴 "로그 보기" 를 눌러 파일 대화상자에서 파일을 고르고, 뜬 로그 보기를 돌려준다.
        /// </summary>
        private static D2701 OpenLog(string szPath)
        {
            MainForm main = App.Main();
            // Posted because the click opens a modal file dialog and does not return until that
            // dialog closes.
            App.Post(() => App.MenuItem(main, "mnuLog").PerformClick());
            App.Wait(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "로그 파일 선택" && f.Visible));
            App.Ui(() =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().First(f => f.Text == "로그 파일 선택");
                // The exact ComboBox type with the editable DropDown style picks out the file name
                // box from the dialog's other combo boxes.
                dlg.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = szPath;
                dlg.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            return App.WaitForm<D2701>();
        }

        private static RichTextBox Tbx(D2701 dlg)
        {
            return App.Find<RichTextBox>(dlg, "tbx");
        }

        private static void Close(D2701 dlg)
        {
            App.Click(dlg, "btnClose");
            App.Wait(() => !Application.OpenForms.OfType<D2701>().Any());
        }

        /// <summary>
        /// 컨트롤의 이벤트를 일으킨다. (OnDragDrop, OnPreviewKeyDown)
        /// </summary>
        private static void Raise(Control c, string szMethod, object args)
        {
            // These On methods are protected, so they are reached by reflection to raise the event
            // as user input would.
            typeof(Control).GetMethod(szMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });
        }
        #endregion

        [Fact]
        public void 로그보기는_고른_파일을_보이고_늘어나면_따라간다()
        {
            string szPath = NewFile("follow.log", "첫 줄\r\n둘째 줄\r\n");
            D2701 dlg = OpenLog(szPath);
            RichTextBox tbx = Tbx(dlg);
            Assert.Equal("로그보기 (" + szPath + ")", App.Ui(() => dlg.Text));
            Assert.Equal("첫 줄\r\n둘째 줄\r\n", App.Ui(() => tbx.Text));
            // Ivory marks a viewer that follows the file. White marks a paused one.
            Assert.Equal(Color.Ivory, App.Ui(() => tbx.BackColor));

            File.AppendAllText(szPath, "셋째 줄 추가\r\n");
            App.Wait(() => tbx.Text == "첫 줄\r\n둘째 줄\r\n셋째 줄 추가\r\n");

            // 파일이 없어져도 다시 읽기가 화면을 멈추지 않고, 다시 생기면 따라간다.
            File.Delete(szPath);
            // After the wait, an empty call on the UI thread is timed. It must finish within 2
            // seconds, so rereading a missing file must not hold the UI thread.
            Thread.Sleep(3500);
            Stopwatch watch = Stopwatch.StartNew();
            App.Ui(() => { });
            double dSeconds = watch.Elapsed.TotalSeconds;
            File.WriteAllText(szPath, "새 줄\r\n");
            App.Wait(() => tbx.Text == "새 줄\r\n");
            Assert.InRange(dSeconds, 0, 2);
            Close(dlg);
        }

        [Fact]
        public void 동기화_중지와_시작()
        {
            string szPath = NewFile("pause.log", "하나\r\n");
            D2701 dlg = OpenLog(szPath);
            RichTextBox tbx = Tbx(dlg);
            App.Click(dlg, "btn동작");
            Assert.Equal("동기화 시작", App.Find<Button>(dlg, "btn동작").Text);
            Assert.Equal(Color.White, App.Ui(() => tbx.BackColor));

            File.AppendAllText(szPath, "둘\r\n");
            // Sync is paused, so the appended line must not appear during this wait.
            Thread.Sleep(4000);
            Assert.Equal("하나\r\n", App.Ui(() => tbx.Text));

            App.Click(dlg, "btn동작");
            Assert.Equal("동기화 중지", App.Find<Button>(dlg, "btn동작").Text);
            Assert.Equal(Color.Ivory, App.Ui(() => tbx.BackColor));
            // Resuming picks up the line appended while paused.
            App.Wait(() => tbx.Text == "하나\r\n둘\r\n");
            Close(dlg);
        }

        [Fact]
        public void 다른_파일을_끌어놓으면_그_파일로_바꾼다()
        {
            D2701 dlg = OpenLog(NewFile("first.log", "처음 파일\r\n"));
            string szOther = NewFile("other.log", "다른 파일\r\n");
            RichTextBox tbx = Tbx(dlg);
            // Two files are dropped, and only the first one is loaded.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { szOther, NewFile("third.log", "세 번째\r\n") });
            App.Ui(() => Raise(tbx, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
            Assert.Equal("로그보기 (" + szOther + ")", App.Ui(() => dlg.Text));
            Assert.Equal("다른 파일\r\n", App.Ui(() => tbx.Text));
            Close(dlg);
        }

        [Fact]
        public void 파일열기는_메모장을_열지_못하면_그_메시지를_보인다()
        {
            string szPath = NewFile("editor.log", "편집\r\n");
            D2701 dlg = OpenLog(szPath);
            // 여기에는 Windows 메모장이 없다.
            App.Click(dlg, "btn파일열기", post: true);
            // The expected text is the runtime's message when the editor program cannot be
            // started.
            Assert.Equal("Cannot find the specified file", App.Message());

            File.Delete(szPath);
            App.Click(dlg, "btn파일열기", post: true);
            // Once the file is gone, the path message appears instead, so the existence check runs
            // before the editor is started.
            Assert.Equal("해당경로가 존재하지 않습니다. 경로를 먼저 확인해주세요.\r\n해당경로 : " + szPath, App.Message());
            Close(dlg);
        }

        [Fact]
        public void 닫기는_타이머를_멈추고_창을_닫는다()
        {
            D2701 dlg = OpenLog(NewFile("close.log", "닫기\r\n"));
            // Reads the private field named timer. Renaming that field breaks this test.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(D2701).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            Close(dlg);
            Assert.False(timer.Enabled);

            // 창의 닫기 상자(X)로 닫아도 멈춘다.
            dlg = OpenLog(NewFile("close.log", "닫기\r\n"));
            timer = (System.Windows.Forms.Timer)typeof(D2701).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            App.Ui(() => dlg.Close());
            // Waits for disposal so the closing path has fully run before the timer is checked.
            App.Wait(() => dlg.IsDisposed);
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void 찾기는_다음_위치를_찾아_선택한다()
        {
            D2701 dlg = OpenLog(NewFile("find.log", "INFO 시작\r\nERROR 하나\r\nINFO 중간\r\nerror 둘\r\n"));
            RichTextBox tbx = Tbx(dlg);
            App.Post(() => Raise(tbx, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | Keys.F)));
            D3901 find = App.WaitForm<D3901>();
            App.Ui(() => App.Find<TextBox>(find, "txt찾기").Text = "error");

            App.Click(find, "btn다음찾기");
            // "INFO 시작\r\n" is 9 characters, so the first ERROR starts at 9 with length 5. The
            // match ignores case.
            Assert.Equal(new[] { 9, 5 }, App.Ui(() => new[] { tbx.SelectionStart, tbx.SelectionLength }));
            // 파일이 그대로면 다시 읽지 않아 선택이 남는다.
            Thread.Sleep(3500);
            Assert.Equal(new[] { 9, 5 }, App.Ui(() => new[] { tbx.SelectionStart, tbx.SelectionLength }));
            App.Click(find, "btn다음찾기");
            // 9 plus "ERROR 하나\r\n" (10) plus "INFO 중간\r\n" (9) gives 28 for the lower-case error.
            Assert.Equal(new[] { 28, 5 }, App.Ui(() => new[] { tbx.SelectionStart, tbx.SelectionLength }));
            Assert.Equal("error", App.Ui(() => tbx.SelectedText));
            App.Click(find, "btn다음찾기");
            // No match follows 28, so the search wraps to the first hit at 9.
            Assert.Equal(9, App.Ui(() => tbx.SelectionStart));

            App.Ui(() => App.Find<TextBox>(find, "txt찾기").Text = "없는말");
            // Posted because the not-found message is a modal box.
            App.Click(find, "btn다음찾기", post: true);
            Assert.Equal("'없는말'을(를) 찾을 수 없습니다.", App.Message());

            App.Click(find, "btn닫기");
            App.Wait(() => !find.Visible);
            Close(dlg);
        }
    }
}
