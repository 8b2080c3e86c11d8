using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NewInsManager;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using Npgsql;
using Xunit;

namespace NewInsManager.Tests.Support
{
    /// <summary>
    /// 테스트에서 프로그램을 실제 시작 경로(InsManagerProvider.Execute)로 UI 스레드에서 실행하고 조작한다.
    /// </summary>
    public static class App
    {
        public static readonly string PgPort = Environment.GetEnvironmentVariable("TEST_PG_PORT") ?? "55433";
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private static SynchronizationContext _ui;
        private static Thread _uiThread;
        private static volatile bool _running;
        private static volatile bool _shutdown;

        /// <summary>
        /// 프로그램을 (다시) 시작하고 로그인 화면이 뜨면 돌려준다.
        /// </summary>
        public static D1000 Launch()
        {
            Stop();
            GApplication.MainForm = null;
            _running = true;
            if (_uiThread == null)
            {
                var ready = new ManualResetEvent(false);
                _uiThread = new Thread(() =>
                {
                    _ui = new WindowsFormsSynchronizationContext();
                    SynchronizationContext.SetSynchronizationContext(_ui);
                    ready.Set();
                    // 프로그램의 Application.Run(MainForm) 이 끝나면 바깥 루프도 끝나므로 다시 돈다.
                    while (!_shutdown) { Application.Run(); }
                });
                // 테스트 프로세스가 끝날 때 UI 스레드의 메시지 루프를 끝내야 mono 가 종료된다.
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    _shutdown = true;
                    _ui.Post(_ => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); } Application.ExitThread(); }, null);
                    _uiThread.Join(5000);
                };
                _uiThread.SetApartmentState(ApartmentState.STA);
                _uiThread.IsBackground = true;
                _uiThread.Start();
                ready.WaitOne();
            }
            GConfigure.PG_DB_SERVER_PORT = PgPort;
            _ui.Post(_ => { try { new InsManagerProvider().Execute(string.Empty); } finally { _running = false; } }, null);
            return WaitForm<D1000>();
        }

        /// <summary>
        /// 프로그램이 실행 중이 아니면 시작해서 기본 설정으로 접속한다. 메인 화면을 돌려준다.
        /// </summary>
        public static MainForm Main()
        {
            if (!_running || !(GApplication.MainForm is MainForm))
            {
                D1000 login = Launch();
                Click(login, "btn접속", post: true);
                Wait(() => GApplication.MainForm is MainForm && GApplication.MainForm.Visible);
            }
            return (MainForm)GApplication.MainForm;
        }

        /// <summary>
        /// 메인 화면을 닫고 프로그램이 끝나기를 기다린다.
        /// </summary>
        public static void Stop()
        {
            if (!_running) { return; }
            Ui(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) { f.Close(); }
            });
            DateTime end = DateTime.Now + Timeout;
            while (_running && DateTime.Now < end) { Thread.Sleep(50); }
        }

        public static bool Running { get { return _running; } }

        #region UI 스레드
        public static void Ui(Action action)
        {
            Exception error = null;
            _ui.Send(_ => { try { action(); } catch (Exception ex) { error = ex; } }, null);
            if (error != null) { throw new TargetInvocationException(error); }
        }

        public static T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Ui(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// 모달 창을 여는 동작처럼 끝나기를 기다리지 않을 동작
        /// </summary>
        public static void Post(Action action)
        {
            _ui.Post(_ => action(), null);
        }

        public static void Wait(Func<bool> condition)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!Ui(condition))
            {
                if (DateTime.Now > end) { throw new TimeoutException("조건을 기다리다 시간이 지났습니다."); }
                Thread.Sleep(50);
            }
        }

        public static T WaitForm<T>() where T : Form
        {
            T form = null;
            Wait(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }
        #endregion

        #region 메시지 상자
        private static Form FindMessageBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
        }

        /// <summary>
        /// 메시지 상자가 뜨기를 기다려 그 문구를 돌려주고 answer 로 닫는다.
        /// </summary>
        public static string Message(DialogResult answer = DialogResult.OK)
        {
            Form box = null;
            Wait(() => (box = FindMessageBox()) != null);
            string message = Ui(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.DialogResult = answer;
                return text;
            });
            // 상자의 모달 루프가 끝나기 전에 다음 테스트가 메인 화면을 닫으면 Mono 는 프로그램을 끝내지 못한다.
            Wait(() => !box.Visible);
            return message;
        }

        /// <summary>
        /// 지금 떠 있는 메시지 상자가 없음을 확인한다.
        /// </summary>
        public static void NoMessage()
        {
            Thread.Sleep(200);
            Assert.Null(Ui(() => FindMessageBox()));
        }
        #endregion

        #region 화면
        /// <summary>
        /// 메인 화면 메뉴로 화면을 열고 그 화면을 돌려준다.
        /// </summary>
        public static T Open<T>(int code) where T : Form
        {
            MainForm main = Main();
            Ui(() => MenuItem(main, "mnu" + code).PerformClick());
            return Ui(() => (T)GApplication.MDIControl.TabPages["F" + code].Controls[0]);
        }

        /// <summary>
        /// 메인 화면의 메뉴 항목을 이름으로 찾는다.
        /// </summary>
        public static ToolStripItem MenuItem(MainForm main, string name)
        {
            return main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name);
        }

        /// <summary>
        /// 화면 안의 컨트롤을 이름으로 찾는다.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Ui(() => (T)parent.Controls.Find(name, true).Single());
        }

        /// <summary>
        /// 버튼을 누른다. post 면 끝나기를 기다리지 않는다. (모달 창이나 메시지 상자를 여는 버튼)
        /// </summary>
        public static void Click(Control parent, string name, bool post = false)
        {
            Button button = Find<Button>(parent, name);
            if (post) { Post(() => button.PerformClick()); } else { Ui(() => button.PerformClick()); }
        }
        #endregion

        #region 데이터베이스
        /// <summary>
        /// 테스트 클러스터에 SQL 을 실행한다. (자료 준비와 확인용)
        /// </summary>
        public static DataTable Sql(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection("Host=127.0.0.1;Port=" + PgPort + ";Username=insuser;Database=insidebankdb"))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++) { cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value); }
                conn.Open();
                var dt = new DataTable();
                using (var reader = cmd.ExecuteReader()) { dt.Load(reader); }
                return dt;
            }
        }

        /// <summary>
        /// 프로그램이 하듯 GDBService 로 서비스를 실행한다.
        /// </summary>
        public static int Service(string name, ObjectDictionary args, out DataSet ds)
        {
            Main();
            DataSet result = null;
            int ret = Ui(() => GDBService.Execute(name, args, out result, false));
            ds = result;
            return ret;
        }
        #endregion
    }
}
