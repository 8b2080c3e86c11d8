/*
 * Login dialog: the user picks PostgreSQL, MS-SQL or SQLite, and the fields fill from the
 * GConfigure values saved for that type. On 접속 the entered values are written back into
 * GConfigure, and the matching shared DatabaseManager from GContainer gets its connection string,
 * database name, timeout and DbType before Connect is tried. Combo positions map to _arDbType by
 * index, so the combo items and the array must stay in the same order. A missing field or a failed
 * connect shows a stop message and leaves the dialog open; success sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Database;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    /// <summary>
    /// 로그인: 데이터베이스 접속 정보를 입력받아 접속한다.
    /// </summary>
    public class D1000 : ScreenBase
    {
        /// <summary>
        /// DB 종류 목록 (콤보 순서)
        /// </summary>
        private static readonly DatabaseManager.DatabaseType[] _arDbType = {
            DatabaseManager.DatabaseType.POSTGRE, DatabaseManager.DatabaseType.MSSQL, DatabaseManager.DatabaseType.SQLITE };

        private ComboBox cboDB종류 = new ComboBox();
        private TextBox txt서버 = new TextBox();
        private TextBox txt포트 = new TextBox();
        private TextBox txtDB명 = new TextBox();
        private TextBox txt사용자 = new TextBox();
        private TextBox txt비밀번호 = new TextBox();
        private TextBox txt파일 = new TextBox();
        private Button btn접속 = new Button();
        private Button btn취소 = new Button();

        public D1000()
        {
            Name = "D1000";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 290);

            // DropDownList allows no typed text, so the selection is always one of the three
            // positions used to index _arDbType.
            cboDB종류.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDB종류.Items.AddRange(new object[] { "PostgreSQL", "MS-SQL", "SQLite" });
            txt비밀번호.UseSystemPasswordChar = true;

            AddRow(0, "DB 종류", cboDB종류, "cboDB종류");
            AddRow(1, "서버 주소", txt서버, "txt서버");
            AddRow(2, "포트", txt포트, "txt포트");
            AddRow(3, "데이터베이스", txtDB명, "txtDB명");
            AddRow(4, "사용자 ID", txt사용자, "txt사용자");
            AddRow(5, "비밀번호", txt비밀번호, "txt비밀번호");
            AddRow(6, "SQLite 파일", txt파일, "txt파일");

            AddDialogButtons(btn접속, "접속", btn접속_Click, btn취소, 250);
            AcceptButton = btn접속;

            // The handler is attached before SelectedIndex is set below, so the first selection
            // fires it and the fields are filled when the dialog opens.
            cboDB종류.SelectedIndexChanged += (sender, e) => LoadSettings();
            // A saved type not in the array, such as ODBC (8), gives -1 and falls back to
            // PostgreSQL at position 0; a saved 7 selects SQLite at position 2.
            int nIndex = Array.IndexOf(_arDbType, (DatabaseManager.DatabaseType)GConfigure.DB_TYPE);
            cboDB종류.SelectedIndex = nIndex < 0 ? 0 : nIndex;
        }

        public override string GetScreenCode()
        {
            return "1000";
        }

        public override string GetScreenName()
        {
            return "[D1000] 로그인";
        }

        public override string GetScreenDescription()
        {
            return "데이터베이스에 접속합니다.";
        }

        private DatabaseManager.DatabaseType SelectedDbType
        {
            // Throws while nothing is selected; valid only after the constructor has set
            // SelectedIndex.
            get { return _arDbType[cboDB종류.SelectedIndex]; }
        }

        #region 설정 읽기/저장
        /// <summary>
        /// 선택한 DB 종류의 저장된 접속 정보를 보인다.
        /// </summary>
        private void LoadSettings()
        {
            // SQLite uses only the file and password fields, so the server fields are disabled for
            // it and the file field for the others.
            bool bServer = SelectedDbType != DatabaseManager.DatabaseType.SQLITE;
            txt서버.Enabled = txt포트.Enabled = txtDB명.Enabled = txt사용자.Enabled = bServer;
            txt파일.Enabled = !bServer;

            switch (SelectedDbType)
            {
                case DatabaseManager.DatabaseType.MSSQL:
                    SetFields(GConfigure.MS_DB_SERVER_IP, GConfigure.MS_DB_SERVER_PORT, GConfigure.MS_DB_DATABASE_NAME, GConfigure.MS_DB_USER_ID, GConfigure.MS_DB_USER_PWD);
                    break;
                case DatabaseManager.DatabaseType.SQLITE:
                    // The disabled database field still shows the saved SQLite database name,
                    // which btn접속_Click passes on as the service's DatabaseName.
                    SetFields(string.Empty, string.Empty, GConfigure.SQL_DB_DATABASE_NAME, string.Empty, GConfigure.SQL_DB_USER_PWD);
                    break;
                default:
                    SetFields(GConfigure.PG_DB_SERVER_IP, GConfigure.PG_DB_SERVER_PORT, GConfigure.PG_DB_DATABASE_NAME, GConfigure.PG_DB_USER_ID, GConfigure.PG_DB_USER_PWD);
                    break;
            }
            // The file field is filled for every type, so switching types never clears the saved
            // SQLite file name.
            txt파일.Text = GConfigure.SQL_DB_FILENAME;
        }

        private void SetFields(string szServer, string szPort, string szDatabase, string szUser, string szPassword)
        {
            txt서버.Text = szServer;
            txt포트.Text = szPort;
            txtDB명.Text = szDatabase;
            txt사용자.Text = szUser;
            txt비밀번호.Text = szPassword;
        }

        /// <summary>
        /// 필수 입력을 확인한다.
        /// </summary>
        /// <returns>빠진 항목의 메시지, 없으면 빈 문자열</returns>
        private string CheckRequired()
        {
            // For SQLite only the file is required; for server types the first empty field in
            // screen order is reported, and the password is never required.
            if (SelectedDbType == DatabaseManager.DatabaseType.SQLITE)
            {
                return txt파일.Text.Trim().Length == 0 ? "SQLite 파일을 입력해 주십시오." : string.Empty;
            }
            if (txt서버.Text.Trim().Length == 0) { return "서버 주소를 입력해 주십시오."; }
            if (txt포트.Text.Trim().Length == 0) { return "포트를 입력해 주십시오."; }
            if (txtDB명.Text.Trim().Length == 0) { return "데이터베이스를 입력해 주십시오."; }
            if (txt사용자.Text.Trim().Length == 0) { return "사용자 ID를 입력해 주십시오."; }
            return string.Empty;
        }
        #endregion

        #region 접속
        /// <summary>
        /// 입력한 정보를 저장하고 해당 DB 관리자로 접속한다. 접속되면 OK 로 닫는다.
        /// </summary>
        private void btn접속_Click(object sender, EventArgs e)
        {
            string szMessage = CheckRequired();
            if (szMessage.Length > 0)
            {
                GApplication.MessageBoxStop(szMessage);
                return;
            }

            DatabaseManager dbm;
            // Settings are written to GConfigure before connecting, so they stay saved even when
            // the connect below fails.
            GConfigure.DB_TYPE = (int)SelectedDbType;
            switch (SelectedDbType)
            {
                case DatabaseManager.DatabaseType.MSSQL:
                    GConfigure.MS_DB_SERVER_IP = txt서버.Text.Trim();
                    GConfigure.MS_DB_SERVER_PORT = txt포트.Text.Trim();
                    GConfigure.MS_DB_DATABASE_NAME = txtDB명.Text.Trim();
                    GConfigure.MS_DB_USER_ID = txt사용자.Text.Trim();
                    // The password is stored as typed, without Trim, unlike the other fields.
                    GConfigure.MS_DB_USER_PWD = txt비밀번호.Text;
                    dbm = GContainer.M_DB_MS;
                    dbm.ConnectionString = GConfigure.MS_DB_CONNECTION_STRING;
                    dbm.Service.DatabaseName = GConfigure.MS_DB_DATABASE_NAME;
                    dbm.CommandTimeout = GConfigure.MS_DB_COMMAND_TIMEOUT;
                    break;
                case DatabaseManager.DatabaseType.SQLITE:
                    GConfigure.SQL_DB_FILENAME = txt파일.Text.Trim();
                    GConfigure.SQL_DB_USER_PWD = txt비밀번호.Text;
                    dbm = GContainer.M_DB_SQL;
                    // 없는 파일은 새로 만들지 않고 오류로 본다.
                    dbm.ConnectionString = "Data Source=" + GConfigure.SQL_DB_FILENAME + ";Mode=ReadWrite;";
                    dbm.Service.DatabaseName = GConfigure.SQL_DB_DATABASE_NAME;
                    dbm.CommandTimeout = GConfigure.SQL_DB_COMMAND_TIMEOUT;
                    break;
                default:
                    GConfigure.PG_DB_SERVER_IP = txt서버.Text.Trim();
                    GConfigure.PG_DB_SERVER_PORT = txt포트.Text.Trim();
                    GConfigure.PG_DB_DATABASE_NAME = txtDB명.Text.Trim();
                    GConfigure.PG_DB_USER_ID = txt사용자.Text.Trim();
                    GConfigure.PG_DB_USER_PWD = txt비밀번호.Text;
                    dbm = GContainer.M_DB_PG;
                    // The timeouts are appended as connection string keywords, so the base string
                    // must end with a separator; with 15 and 30 this adds "Timeout=15;Command
                    // Timeout=30;".
                    dbm.ConnectionString = GConfigure.PG_DB_CONNECTION_STRING
                        + "Timeout=" + GConfigure.PG_DB_CONNECT_TIMEOUT + ";Command Timeout=" + GConfigure.PG_DB_COMMAND_TIMEOUT + ";";
                    dbm.Service.DatabaseName = GConfigure.PG_DB_DATABASE_NAME;
                    dbm.CommandTimeout = GConfigure.PG_DB_COMMAND_TIMEOUT;
                    break;
            }
            // Must come before Connect, because the manager picks its provider class from DbType
            // when it opens the connection.
            dbm.DbType = SelectedDbType;

            // Connect first closes any connection this shared manager already held, then tries the
            // new settings.
            if (dbm.Connect() != 0)
            {
                GApplication.MessageBoxStop(dbm.LastErrorMessage);
                return;
            }

            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
