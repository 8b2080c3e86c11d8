/*
 * Integration tests that drive the running application through App. They log in on the D1000
 * screen with a chosen database kind, run named services through ServiceTests and check both
 * results and error text. Covered are a SQLite file built from db/schema.sql, a failing MS-SQL
 * login, all-or-nothing statement batches through 쿼리실행, ODBC to the PostgreSQL test server through
 * a DSN file written at run time, the same ODBC calls over loopback .NET Remoting, and
 * Validation.VerifyTable. Tests that change the database log back in to PostgreSQL in finally,
 * because application state is global and shared.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.RENSANEX.Database;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;
using RemoteManager = RENSANEX.Database.Management.DatabaseManager;

namespace NewInsManager.Tests
{
    /// <summary>
    /// DatabaseManager 의 종류별 경로 (SQLite, MS-SQL, ODBC 로컬과 원격), 트랜잭션 묶음, Validation
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Three levels above the test binary directory, which is where the tests and db folders
        /// are looked up.
        /// </summary>
        private static readonly string _szRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));

        /// <summary>
        /// 로그인 화면에서 DB 종류를 골라 접속을 누른다.
        /// </summary>
        private static D1000 Login(int nKind, Action<D1000> fill)
        {
            D1000 login = App.Launch();
            // Both steps run in one UI-thread call, because the controls belong to that thread.
            // The tests use index 0 for PostgreSQL, 1 for MS-SQL and 2 for SQLite, and fill sets
            // that kind's fields after the kind is chosen.
            App.Ui(() => { App.Find<ComboBox>(login, "cboDB종류").SelectedIndex = nKind; fill(login); });
            App.Click(login, "btn접속", post: true);
            return login;
        }

        /// <summary>
        /// 다른 테스트를 위해 PostgreSQL 로 다시 로그인해 둔다.
        /// </summary>
        private static void RestorePostgre()
        {
            // Stops the app, sets the configured type to POSTGRE, starts it again through Main and
            // asserts the connection is up.
            App.Stop();
            GConfigure.DB_TYPE = (int)DatabaseManager.DatabaseType.POSTGRE;
            App.Main();
            Assert.True(GContainer.M_DB_PG.PGConnectionState);
        }

        [Fact]
        public void SQLite_로그인하면_서비스와_ExcuteSQLiteInsertUpdate_가_SQLite_파일에서_실행된다()
        {
            // 스키마는 db/schema.sql 을 그대로 쓴다.
            string szFile = Path.Combine(_szRoot, "tests", "bin", "insidebank.db");
            // File.Delete does not fail when the file is absent, so each run starts from a fresh
            // database file.
            File.Delete(szFile);
            // Builds the schema with a separate DatabaseManager outside the application and closes
            // it before logging in.
            var dbm = new DatabaseManager { DbType = DatabaseManager.DatabaseType.SQLITE, ConnectionString = "Data Source=" + szFile };
            string szDdl = File.ReadAllText(Path.Combine(_szRoot, "db", "schema.sql"));
            int nRows;
            // The whole schema script goes through one ExecuteNonQuery; 0 means success, and the
            // last error is shown otherwise.
            Assert.True(0 == dbm.ExecuteNonQuery(szDdl, out nRows), dbm.LastErrorMessage);
            // The second transaction has kind 2, amount 12.5 and a non-empty tr_af_date. The
            // checks below expect that date as its 거래일자, 0 as its 입금 and 12.5 as its tr_amt.
            Assert.Equal(0, dbm.ExecuteNonQuery(@"insert into gacct (acct_seq, acct_type_id, acct_nb) values (1,'01','111');
insert into gacct_tr_dd (acct_seq, tr_date, tr_date_seq, tr_time, tr_ipji_gbn, tr_amt, tr_af_date) values (1,'20240105',1,'090000','1',1000,''),(1,'20240106',1,'090000','2',12.5,'20240107');
insert into gsys_env_co values ('10001','old');", out nRows));
            dbm.Close();

            int nTimeout = GConfigure.SQL_DB_COMMAND_TIMEOUT;
            try
            {
                // Set before logging in, so the later lock check waits only one second.
                GConfigure.SQL_DB_COMMAND_TIMEOUT = 1;
                Login(2, login => App.Find<TextBox>(login, "txt파일").Text = szFile);
                // A visible main form marks the login as finished.
                App.Wait(() => GApplication.MainForm is MainForm && GApplication.MainForm.Visible);
                Assert.True(GContainer.M_DB_SQL.SQLConnectionState);

                DataTable dt = ServiceTests.Rows("전계좌거래내역조회", "start_date", "20240101", "end_date", "20240131");
                Assert.Equal(new[] { "20240105", "20240107" }, ServiceTests.Col(dt, "거래일자"));
                Assert.Equal(new[] { "1000", "0" }, ServiceTests.Col(dt, "입금"));
                // 정수 뒤의 실수도 그 값 그대로 (SQLite 는 행마다 값의 형식이 다르다)
                Assert.Equal(new[] { "1000", "12.5" }, ServiceTests.Col(ServiceTests.Rows("해지계좌거래내역조회", "acct_seq", "1", "tr_date_from", "20240101", "tr_date_to", "20240131"), "tr_amt"));

                // 한 행은 갱신하고 한 행은 추가한다.
                var dtData = new DataTable();
                dtData.Columns.Add("contract_id");
                dtData.Columns.Add("config_info");
                dtData.Rows.Add("10001", "new");
                dtData.Rows.Add("10002", "add");
                // Rows are matched on contract_id: 10001 exists and is updated, 10002 does not and
                // is inserted, so two rows are affected.
                Assert.Equal(0, App.Ui(() => GDBService.M_DBS.ExcuteSQLiteInsertUpdate(dtData, "gsys_env_co", null, new[] { "contract_id" }, out nRows)));
                Assert.Equal(2, nRows);

                // 추가 매핑 없이 갱신 컬럼만: 추가는 모든 컬럼, 갱신은 config_info 만
                dtData.Rows[0]["config_info"] = "new2";
                Assert.Equal(0, App.Ui(() => GDBService.M_DBS.ExcuteSQLiteInsertUpdate(dtData, "gsys_env_co", null, ServiceTests.Od("config_info", "config_info"), new[] { "contract_id" }, out nRows)));

                // 컬럼 이름을 바꿔 넣는 겹침: 추가는 두 컬럼, 갱신은 config_info 만
                var dtMap = new DataTable();
                dtMap.Columns.Add("id");
                dtMap.Columns.Add("info");
                dtMap.Rows.Add("10002", "upd");
                dtMap.Rows.Add("10003", "ins");
                // Maps source columns to table columns: id to contract_id and info to config_info
                // for inserts, and only info to config_info for updates.
                ObjectDictionary odInsert = ServiceTests.Od("id", "contract_id", "info", "config_info");
                ObjectDictionary odUpdate = ServiceTests.Od("info", "config_info");
                // After the mapping, 10002 now exists and gets upd, while 10003 is new and is
                // inserted with both columns.
                Assert.Equal(0, App.Ui(() => GDBService.M_DBS.ExcuteSQLiteInsertUpdate(dtMap, "gsys_env_co", odInsert, odUpdate, new[] { "contract_id" }, out nRows)));
                Assert.Equal(2, nRows);

                // Each contract's config_info must equal its last write: new2, upd and ins.
                Assert.Equal(new[] { "new2", "upd", "ins" },
                    new[] { "10001", "10002", "10003" }.Select(id => ServiceTests.Rows("기업별환경설정조회", "CONTRACT_ID", id).Rows[0][0].ToString()));

                // 잠긴 파일은 설정한 SQL_DB_COMMAND_TIMEOUT(1초) 동안만 기다린다. (드라이버 기본값은 30초)
                using (var locker = new SqliteConnection("Data Source=" + szFile))
                {
                    locker.Open();
                    // BEGIN EXCLUSIVE holds a lock that blocks other connections, readers
                    // included, until this connection is disposed.
                    new SqliteCommand("BEGIN EXCLUSIVE", locker).ExecuteNonQuery();
                    DataSet ds;
                    Stopwatch watch = Stopwatch.StartNew();
                    // The query against the locked file must give -4 after at least the one-second
                    // timeout and well before the driver default.
                    Assert.Equal(-4, App.Service("기업별환경설정조회", ServiceTests.Od("CONTRACT_ID", "10001"), out ds));
                    Assert.InRange(watch.Elapsed.TotalSeconds, 1, 10);
                    Assert.Contains("locked", GContainer.M_DB_SQL.LastErrorMessage);
                }
            }
            finally
            {
                // Restores the timeout before logging back in.
                GConfigure.SQL_DB_COMMAND_TIMEOUT = nTimeout;
                RestorePostgre();
            }
        }

        [Fact]
        public void MSSQL_로그인은_서버가_없으면_오류를_보이고_GDBManage_와_MSSQL_서비스도_오류를_돌려준다()
        {
            try
            {
                // Port 1 on loopback makes the connection fail, and the connection string built
                // from the fields must contain server=host,port.
                D1000 login = Login(1, l => { App.Find<TextBox>(l, "txt서버").Text = "127.0.0.1"; App.Find<TextBox>(l, "txt포트").Text = "1"; });
                Assert.StartsWith("데이터베이스 연결 중 오류가 발생했습니다.", App.Message());
                Assert.False(GContainer.M_DB_MS.MSConnectionState);
                Assert.Contains("server=127.0.0.1,1;", GConfigure.MS_DB_CONNECTION_STRING);

                // PostgreSQL 로 접속하면 MS-SQL 전용 서비스는 PostgreSQL 에서 실패하고 GDBManage 는 MS-SQL 관리자로 간다.
                App.Ui(() => App.Find<ComboBox>(login, "cboDB종류").SelectedIndex = 0);
                App.Click(login, "btn접속", post: true);
                App.Wait(() => GApplication.MainForm is MainForm);
                // The MS-SQL-only service fails against PostgreSQL, and its error is prefixed with
                // the service name in brackets.
                Assert.StartsWith("[MSSQL버전조회]\n조회 중 오류가 발생했습니다.", ServiceTests.Error("MSSQL버전조회"));

                DataSet ds;
                int nRows;
                // Cleared first, so the prefix checked next comes from this call.
                GDBManage.LastErrorMessage = string.Empty;
                Assert.Equal(-1, App.Ui(() => GDBManage.ExecuteReader("select 1", out ds)));
                Assert.StartsWith("조회 중 오류가 발생했습니다.", GDBManage.LastErrorMessage);
                // Both the array overload and the single-statement overload return -1 without an
                // MS-SQL connection.
                Assert.Equal(-1, App.Ui(() => GDBManage.ExecuteNonQuery(new[] { "dbcc shrinkdatabase (insidebankdb)" })));
                Assert.Equal(-1, App.Ui(() => GDBManage.ExecuteNonQuery("dbcc shrinkdatabase (insidebankdb)", out nRows)));
                Assert.StartsWith("실행 중 오류가 발생했습니다.", GDBManage.LastErrorMessage);
            }
            finally
            {
                RestorePostgre();
            }
        }

        [Fact]
        public void 문장_묶음은_한_트랜잭션이고_하나가_실패하면_아무것도_바뀌지_않는다()
        {
            // Starts from an empty table so that the row counts below are exact.
            App.Sql("delete from gcustsvc_auth_info");
            DataSet ds;
            // 한 요소 안의 여러 문장 (F3400 의 스크립트처럼)
            ServiceTests.Ok("쿼리실행", out ds, "sql", new[] {
                "insert into gcustsvc_auth_info values ('B1','S1');\ninsert into gcustsvc_auth_info values ('B1','S2');",
                "insert into gcustsvc_auth_info values ('B2','S1')" });
            // Two statements in the first element plus one in the second give three rows.
            Assert.Equal(3, App.Sql("select * from gcustsvc_auth_info").Rows.Count);

            // The third statement fails on a missing table, so the delete and insert before it
            // must be rolled back.
            string szMessage = ServiceTests.Error("쿼리실행", "sql", new[] {
                "delete from gcustsvc_auth_info", "insert into gcustsvc_auth_info values ('B3','S1')", "insert into no_such_table values (1)" });
            Assert.Contains("no_such_table", szMessage);
            // The original three rows remain, which shows the delete in the failed batch was not
            // committed.
            Assert.Equal(new[] { "B1", "B1", "B2" }, ServiceTests.Col("select contract_id from gcustsvc_auth_info order by 1"));
            // With no sql argument the service fails, and its message ends with [sql].
            Assert.EndsWith("[sql]", ServiceTests.Error("쿼리실행"));
        }

        #region ODBC
        /// <summary>
        /// Caches the DSN name, so the ini files and environment variables are written only once
        /// per process.
        /// </summary>
        private static string _szOdbcDsn;

        /// <summary>
        /// 테스트 클러스터를 가리키는 DSN 을 tests/bin/odbc/odbc.ini 에 만들고 unixODBC 가 그 파일을 읽게 한다.
        /// </summary>
        private static string OdbcDsn()
        {
            if (_szOdbcDsn != null) { return _szOdbcDsn; }
            // Takes the first /usr/lib subdirectory whose odbc folder holds psqlodbcw.so.
            string szDriver = Directory.GetDirectories("/usr/lib").Select(d => Path.Combine(d, "odbc", "psqlodbcw.so")).FirstOrDefault(File.Exists);
            Assert.True(szDriver != null, "odbc-postgresql 드라이버(psqlodbcw.so)가 없습니다.");
            string szDir = Path.Combine(_szRoot, "tests", "bin", "odbc");
            Directory.CreateDirectory(szDir);
            File.WriteAllText(Path.Combine(szDir, "odbcinst.ini"), string.Empty);
            // The DSN names the driver by file path, so the empty odbcinst.ini needs no driver
            // entry.
            File.WriteAllText(Path.Combine(szDir, "odbc.ini"), "[insdsn]\nDriver = " + szDriver
                + "\nServername = 127.0.0.1\nPort = " + App.PgPort + "\nDatabase = insidebankdb\n");
            // unixODBC reads odbcinst.ini from the ODBCSYSINI directory and DSNs from the ODBCINI
            // file. Both must be set before the first connection.
            Environment.SetEnvironmentVariable("ODBCSYSINI", szDir);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(szDir, "odbc.ini"));
            return _szOdbcDsn = "insdsn";
        }

        private static void SeedLog()
        {
            // Leaves exactly two rows, with messages a and b, which both ODBC tests rely on.
            App.Sql("delete from glog; insert into glog (log_date, message) values ('20240105','a'),('20240106','b');");
        }

        [Fact]
        public void ODBC_맞는_DSN은_연결되어_조회와_실행을_하고_틀린_DSN은_오류를_돌려준다()
        {
            SeedLog();
            DatabaseManager dbm;
            // Connects with user insuser and an empty password. On success, dbm is the connected
            // manager used by the calls below.
            Assert.True(GDBManage.ODBCTestConnection(OdbcDsn(), "insuser", "", out dbm), GDBManage.LastErrorMessage);
            DataSet ds;
            int nRows;
            Assert.Equal(0, GDBManage.ODBCExecuteReader(dbm, "select log_date, message from glog order by 1", out ds));
            Assert.Equal(new[] { "a", "b" }, ServiceTests.Col(ds.Tables[0], "message"));
            // true asks for a transaction, and exactly one row has message a.
            Assert.Equal(0, GDBManage.ODBCExecuteNonQuery(dbm, "delete from glog where message = 'a'", out nRows, true));
            Assert.Equal(1, nRows);
            // A missing table returns -1, and the driver message names that table.
            Assert.Equal(-1, GDBManage.ODBCExecuteNonQuery(dbm, "delete from no_such_table", out nRows));
            Assert.Contains("no_such_table", GDBManage.LastErrorMessage);

            Assert.False(GDBManage.ODBCTestConnection("no_such_dsn", "insuser", "", out dbm));
            Assert.StartsWith("데이터베이스 연결 중 오류가 발생했습니다.", GDBManage.LastErrorMessage);
        }

        /// <summary>
        /// 원격 라이브러리 대체 구현을 127.0.0.1 의 TCP 채널로 서비스한다. (RemoteDBO: 관리자, RemoteDBC: 컨트롤러)
        /// 테스트가 끝나면 채널을 내린다. 남은 채널은 자기 포트에 붙은 연결을 읽는 스레드를 남겨 mono 가 끝나지 않았다.
        /// </summary>
        private static TcpChannel RemoteChannel(out string szRemoteBase)
        {
            // Port 0 lets the system choose a free port, and bindTo and machineName keep the
            // listener and its URLs on loopback.
            var props = new Hashtable { { "name", "tcp-test" }, { "port", 0 }, { "bindTo", "127.0.0.1" }, { "machineName", "127.0.0.1" } };
            var channel = new TcpChannel(props, null, null);
            ChannelServices.RegisterChannel(channel, false);
            // Singleton mode sends every call to this URI to one shared server object.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteManager), "RemoteDBO", WellKnownObjectMode.Singleton);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(global::RENSANEX.Database.Management.DatabaseController), "RemoteDBC", WellKnownObjectMode.Singleton);
            string szUrl = channel.GetUrlsForUri("RemoteDBO")[0];
            szRemoteBase = szUrl.Substring(0, szUrl.Length - "RemoteDBO".Length);
            return channel;
        }

        [Fact]
        public void 원격_ODBC_는_루프백_Remoting_으로_관리자나_컨트롤러를_거쳐_실행된다()
        {
            SeedLog();
            RemoteManager rdbm;
            DataSet ds;
            int nRows;
            string szRemoteBase;
            TcpChannel channel = RemoteChannel(out szRemoteBase);
            try
            {
                // The manager URI must return a transparent proxy, so the following calls really
                // cross the channel.
                Assert.True(GDBManage.ODBCTestConnection(szRemoteBase + "RemoteDBO", OdbcDsn(), "insuser", "", out rdbm), GDBManage.LastErrorMessage);
                Assert.True(RemotingServices.IsTransparentProxy(rdbm));
                Assert.Equal(0, GDBManage.ODBCExecuteReader(rdbm, "select message from glog order by 1", out ds));
                Assert.Equal(new[] { "a", "b" }, ServiceTests.Col(ds.Tables[0], "message"));

                // The controller URI hands out a manager, which is then used to delete both seeded
                // rows.
                Assert.True(GDBManage.ODBCTestConnection(szRemoteBase + "RemoteDBC", OdbcDsn(), "insuser", "", out rdbm), GDBManage.LastErrorMessage);
                Assert.Equal(0, GDBManage.ODBCExecuteNonQuery(rdbm, "delete from glog", out nRows));
                Assert.Equal(2, nRows);
                Assert.False(GDBManage.ODBCTestConnection(szRemoteBase + "RemoteDBO", "no_such_dsn", "insuser", "", out rdbm));
            }
            finally
            {
                // Unregistering in finally also frees the channel name tcp-test so a later test
                // can register it again.
                ChannelServices.UnregisterChannel(channel);
            }
        }
        #endregion

        [Fact]
        public void VerifyTable_은_맞는_행과_틀린_행을_나눈다()
        {
            var dt = new DataTable();
            dt.Columns.Add("co_reg_nb");
            dt.Columns.Add("tel_nb");
            dt.Rows.Add(" 123-45-67890 ", "0101234");
            dt.Rows.Add("12-34", "0105678");
            dt.Rows.Add("2234567890", "x");
            var odOption = new GeneralDictionary {
                { "co_reg_nb", new Validation.VerifyOption("-", "^[0-9]{10}$") },
                { "tel_nb", new Validation.VerifyOption(null, "^[0-9]+$") } };

            DataTable dtSuccess, dtError, dtOut;
            // Row one becomes 1234567890 once its hyphens and surrounding spaces are removed, and
            // it passes. Row two becomes 1234 and fails the ten-digit pattern. Row three fails
            // tel_nb, so two rows fail.
            Assert.Equal(2, Validation.VerifyTable(odOption, dt, out dtSuccess, out dtError, true));
            Assert.Equal(new[] { "1234567890" }, ServiceTests.Col(dtSuccess, "co_reg_nb"));
            Assert.Equal(new[] { "1234", "2234567890" }, ServiceTests.Col(dtError, "co_reg_nb"));

            // This overload keeps every row and marks each one with @ERROR_YN and the failing
            // column in @ERROR_COLUMN_NM.
            Assert.Equal(2, Validation.VerifyTable(odOption, dt, out dtOut, true));
            Assert.Equal(new[] { "N", "Y", "Y" }, ServiceTests.Col(dtOut, "@ERROR_YN"));
            Assert.Equal(new[] { "", "co_reg_nb", "tel_nb" }, ServiceTests.Col(dtOut, "@ERROR_COLUMN_NM"));
            // A null option dictionary returns -1.
            Assert.Equal(-1, Validation.VerifyTable(null, dt, out dtOut, true));
        }
    }
}
