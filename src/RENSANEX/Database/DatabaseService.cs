/*
 * Routes named database operations to handler methods and runs their SQL through a
 * DatabaseManager, adjusting function names for SQLite and PostgreSQL and decrypting listed
 * sensitive columns on reads. The constructor fills a table that maps each name to a delegate.
 * Execute looks a name up, calls the handler with the caller's ObjectDictionary, passes the
 * returned DataSet through DatabaseManager.ColumnNameToLower and turns failures into negative
 * codes. Each handler builds its SQL text from the parameters, doubling single quotes in most
 * string values, writes the query to Trace and calls ExecuteReader or ExecuteNonQuery; these copy
 * the manager's error text into the shared last-error field. M_DB must be assigned before anything
 * runs, while M_CRYPTO is optional. Protected helpers convert numeric columns, build WHERE
 * fragments and insert or update a DataTable row by row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.RENSANEX.Crypto;
using DRADEREX.Common.Application;

namespace NewInsManager.RENSANEX.Database
{
    /// <summary>
    /// <br>Created Date	: 2012.08.08
    /// <br>Description	: 데이터베이스 서비스 클래스</br>
    /// </summary>
    public class DatabaseService
    {
        /// <summary>
        /// Connection wrapper that every query passes through; its DbType decides which dialect
        /// rewrite the Execute* helpers apply, and Execute returns -1 without calling any handler
        /// while it is null.
        /// </summary>
        protected DatabaseManager _dbMan;
        /// <summary>
        /// Optional cipher. When it is set, ExecuteReader passes result cells of the columns named
        /// in _arEncColumnName through DecryptString. When it is null, every value comes back
        /// exactly as the database returned it.
        /// </summary>
        protected BlowfishX _dbCrypto;

        /// <summary>
        /// Backing field for DatabaseName, which callers set and read.
        /// </summary>
        protected string _szDatabaseName = string.Empty;
        /// <summary>
        /// Shared error channel for the instance. Execute clears it before each dispatch. Handlers
        /// set it for missing required inputs, and the Execute* helpers copy M_DB.LastErrorMessage
        /// into it. Execute then prefixes it with the service name when a handler fails. It holds
        /// only the latest message, so callers read it right after the failing call.
        /// </summary>
        protected string _szLastErrorMessage = string.Empty;

        /// <summary>
        /// Registry from service name to handler, filled once by BuildService. Execute dispatches
        /// only names found here, so a new operation needs both a handler method and a matching Add
        /// call in BuildService.
        /// </summary>
        protected Dictionary<string, D_ServiceFunction> _dicService;
        /// <summary>
        /// Handler contract: take the parameter dictionary and assign the out DataSet (writes set
        /// it to null). Return 0 or a non-negative count on success and a negative code on failure;
        /// Execute reports any negative code as -4.
        /// </summary>
        public delegate int D_ServiceFunction(ObjectDictionary odParams, out DataSet ds);


        /// <summary>
        /// 향후 추가로직 고려하여
        /// 속성을 정의
        /// </summary>
        public DatabaseManager M_DB
        {
            // Plain accessor with no checks; Execute tests this property for null before
            // dispatching.
            get
            {
                return _dbMan;
            }
            set
            {
                _dbMan = value;
            }
        }
        /// <summary>
        /// Cipher used by ExecuteReader for decryption. Assigning null turns decryption off for
        /// every later read on this instance.
        /// </summary>
        public BlowfishX M_CRYPTO
        {
            get
            {
                return _dbCrypto;
            }
            set
            {
                _dbCrypto = value;
            }
        }
        /// <summary>
        /// Plain accessor for _szDatabaseName; the query paths here do not use it.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return this._szDatabaseName;
            }
            set
            {
                this._szDatabaseName = value;
            }
        }
        /// <summary>
        /// Read-only view of the message left by the latest failing call. Read it after a negative
        /// return from Execute or from the Execute* helpers.
        /// </summary>
        public string LastErrorMessage
        {
            get
            {
                return this._szLastErrorMessage;
            }
        }

        /// <summary>
        /// Column names whose values ExecuteReader passes through M_CRYPTO.DecryptString, compared
        /// without regard to case by IsEncyptionColumn. Only an exact name match counts. A column
        /// aliased to another name in a SELECT is therefore returned as stored, while an upper-case
        /// column such as CARD_CVC_NB still matches.
        /// </summary>
        private string[] _arEncColumnName = new string[]{
                "acct_pwd", "online_web_pwd", "cert_pwd", "tran_pwd", 
                "usb_sn", "usb_pwd", "sec_nb", 
                "card_pwd", "card_cvc_nb", "pwd",
                "sap_password", "rs_pwd", "bp_pwd", "email_pwd"
            };

        /// <summary>
        /// Builds the service registry at construction so that Execute can dispatch at once. M_DB,
        /// and M_CRYPTO if decryption is wanted, must still be assigned before any query runs.
        /// </summary>
        public DatabaseService()
        {
            BuildService();
        }

        /// <summary>
        /// Replaces the registry with a new dictionary that maps each service name string to the
        /// method of the same name. Dictionary.Add throws on a repeated key, so registering one
        /// name twice makes the constructor throw; the earlier handler is never silently replaced.
        /// </summary>
        protected void BuildService()
        {
            _dicService = new Dictionary<string, D_ServiceFunction>();


            _dicService.Add("은행원장조회", new D_ServiceFunction(은행원장조회));
            _dicService.Add("은행원장갱신", new D_ServiceFunction(은행원장갱신));
            _dicService.Add("은행목록조회_이용자별", new D_ServiceFunction(은행목록조회_이용자별));
            _dicService.Add("은행계좌목록조회", new D_ServiceFunction(은행계좌목록조회));
            _dicService.Add("전계좌거래내역조회", new D_ServiceFunction(전계좌거래내역조회));
            _dicService.Add("계좌거래내역건수조회", new D_ServiceFunction(계좌거래내역건수조회));
            _dicService.Add("계좌거래내역업무삭제", new D_ServiceFunction(계좌거래내역업무삭제));
            _dicService.Add("계좌거래내역삭제", new D_ServiceFunction(계좌거래내역삭제));
            _dicService.Add("온라인정보조회", new D_ServiceFunction(온라인정보조회));
            _dicService.Add("온라인정보인증서정보갱신", new D_ServiceFunction(온라인정보인증서정보갱신));
            _dicService.Add("온라인정보CertPath갱신", new D_ServiceFunction(온라인정보CertPath갱신));
            _dicService.Add("온라인정보CertPath일괄갱신", new D_ServiceFunction(온라인정보CertPath일괄갱신));
            _dicService.Add("온라인정보SortOrder갱신", new D_ServiceFunction(온라인정보SortOrder갱신));
            _dicService.Add("계좌당일일련번호조회", new D_ServiceFunction(계좌당일일련번호조회));
            _dicService.Add("해지계좌목록조회", new D_ServiceFunction(해지계좌목록조회));
            _dicService.Add("해지계좌거래내역조회", new D_ServiceFunction(해지계좌거래내역조회));
            _dicService.Add("해지계좌거래내역등록", new D_ServiceFunction(해지계좌거래내역등록));
            _dicService.Add("해지계좌원장조회", new D_ServiceFunction(해지계좌원장조회));
            _dicService.Add("해지계좌원장갱신", new D_ServiceFunction(해지계좌원장갱신));
            _dicService.Add("SWIFT파일변환정보조회", new D_ServiceFunction(SWIFT파일변환정보조회));
            _dicService.Add("SWIFT파일변환정보수정", new D_ServiceFunction(SWIFT파일변환정보수정));
            _dicService.Add("SWIFT파일변환정보삭제", new D_ServiceFunction(SWIFT파일변환정보삭제));
            _dicService.Add("카드원장조회", new D_ServiceFunction(카드원장조회));
            _dicService.Add("카드원장갱신", new D_ServiceFunction(카드원장갱신));
            _dicService.Add("카드사목록조회", new D_ServiceFunction(카드사목록조회));
            _dicService.Add("카드목록조회", new D_ServiceFunction(카드목록조회));
            _dicService.Add("KSNET카드원장조회", new D_ServiceFunction(KSNET카드원장조회));
            _dicService.Add("KSNET카드원장갱신", new D_ServiceFunction(KSNET카드원장갱신));
            _dicService.Add("ERP_DSN조회", new D_ServiceFunction(ERP_DSN조회));
            _dicService.Add("타ERP연동테이블목록조회", new D_ServiceFunction(타ERP연동테이블목록조회));
            _dicService.Add("타ERP연동컬럼조회", new D_ServiceFunction(타ERP연동컬럼조회));
            _dicService.Add("타ERP연동기업번호조회", new D_ServiceFunction(타ERP연동기업번호조회));
            _dicService.Add("타ERP연동테이블컬럼조회", new D_ServiceFunction(타ERP연동테이블컬럼조회));
            _dicService.Add("타ERP연동테이블상세조회", new D_ServiceFunction(타ERP연동테이블상세조회));
            _dicService.Add("타ERP연동정보등록", new D_ServiceFunction(타ERP연동정보등록));
            _dicService.Add("쿼리실행", new D_ServiceFunction(쿼리실행));
            _dicService.Add("영림원ERP연동서비스목록조회", new D_ServiceFunction(영림원ERP연동서비스목록조회));
            _dicService.Add("더존ERP연동서비스목록조회", new D_ServiceFunction(더존ERP연동서비스목록조회));
            _dicService.Add("스케줄러로그조회", new D_ServiceFunction(스케줄러로그조회));
            _dicService.Add("스케줄러로그건수조회", new D_ServiceFunction(스케줄러로그건수조회));
            _dicService.Add("스케줄러로그삭제", new D_ServiceFunction(스케줄러로그삭제));
            _dicService.Add("스케줄러로그테이블삭제생성", new D_ServiceFunction(스케줄러로그테이블삭제생성));
            _dicService.Add("아마란스로그조회", new D_ServiceFunction(아마란스로그조회));
            _dicService.Add("아마란스로그개수조회", new D_ServiceFunction(아마란스로그개수조회));
            _dicService.Add("아마란스로그삭제", new D_ServiceFunction(아마란스로그삭제));
            _dicService.Add("아마란스로그전체삭제", new D_ServiceFunction(아마란스로그전체삭제));
            _dicService.Add("설정변경로그조회", new D_ServiceFunction(설정변경로그조회));
            _dicService.Add("상세정보조회", new D_ServiceFunction(상세정보조회));
            _dicService.Add("MSSQL버전조회", new D_ServiceFunction(MSSQL버전조회));
            _dicService.Add("DATABASE별사이즈조회", new D_ServiceFunction(DATABASE별사이즈조회));
            _dicService.Add("DZICUBE정보조회", new D_ServiceFunction(DZICUBE정보조회));
            _dicService.Add("DZICUBE테이블사이즈정보조회", new D_ServiceFunction(DZICUBE테이블사이즈정보조회));
            _dicService.Add("펌뱅킹로그조회", new D_ServiceFunction(펌뱅킹로그조회));
            _dicService.Add("펌뱅킹_서비스전문정보조회", new D_ServiceFunction(펌뱅킹_서비스전문정보조회));
            _dicService.Add("기업별환경설정조회", new D_ServiceFunction(기업별환경설정조회));
            _dicService.Add("기업별환경설정저장", new D_ServiceFunction(기업별환경설정저장));
            _dicService.Add("맞춤서비스조회", new D_ServiceFunction(맞춤서비스조회));
            _dicService.Add("맞춤서비스등록", new D_ServiceFunction(맞춤서비스등록));
            _dicService.Add("맞춤서비스삭제", new D_ServiceFunction(맞춤서비스삭제));
            _dicService.Add("맞춤서비스삭제일괄", new D_ServiceFunction(맞춤서비스삭제일괄));
            _dicService.Add("암호화대상데이터조회", new D_ServiceFunction(암호화대상데이터조회));
            _dicService.Add("암호화데이터전환", new D_ServiceFunction(암호화데이터전환));
            _dicService.Add("암호화설정저장", new D_ServiceFunction(암호화설정저장));
        }
        

        /// <summary>
        /// <br>Created Date	: 2012.08.14</br>
        /// <br>Description	: 데이터베이스 서비스 실행 메쏘드</br>
        /// </summary>		
        public int Execute(string szService, ObjectDictionary odParams, out DataSet ds)
        {
            // Shorthand that passes true and an empty user ID to the full overload.
            return Execute(szService, odParams, out ds, true, string.Empty);
        }

        /// <summary>
        /// Dispatches one named service. Checks run in a fixed order: no M_DB gives -1, null
        /// parameters give -2 and an unknown name gives -3, each with a message and no handler
        /// call. After dispatch, any negative handler result becomes -4 with the message prefixed
        /// by the service name in brackets and a newline. A non-negative result, such as a row
        /// count, is returned unchanged. For example, a handler registered as X that returns -90
        /// after a database error yields -4 and a message of [X], a newline, then the manager's
        /// text.
        /// </summary>
        public int Execute(string szService, ObjectDictionary odParams, out DataSet ds, bool bSendLog, string sUserID)
        {
            int ret = 0;
            // Assigned first so that every early return leaves the out parameter null.
            ds = null;

            try
            {
                D_ServiceFunction serviceFunction = null;

                if (M_DB == null)
                {
                    _szLastErrorMessage = "DBS : 데이터베이스 관리자가 구성되지 않았습니다.";
                    return -1;
                }
                if (odParams == null)
                {
                    _szLastErrorMessage = "DBS : 서비스 입력 값이 구성되지 않았습니다.";
                    return -2;
                }
                if (!_dicService.TryGetValue(szService, out serviceFunction))
                {
                    _szLastErrorMessage = "DBS : 정의되지 않은 서비스가 요청되었습니다.\n서비스 명 : " + szService;
                    return -3;
                }

                // Cleared before dispatch so that a message left by an earlier call is not read as
                // this call's error.
                _szLastErrorMessage = string.Empty;

                // The handler assigns ds itself; write handlers leave it null.
                ret = serviceFunction(odParams, out ds);

                //2012.12.19 columnName은 기본적으로 소문자 지정
                DatabaseManager.ColumnNameToLower(ds);
                
                // The column names in ds have just gone through DatabaseManager.ColumnNameToLower,
                // and this happens before the failure check, so it runs for failing handlers too.
                // Callers read result columns by the names that step produces, not by the case
                // written in the SQL.
                if (ret < 0)
                {
                    _szLastErrorMessage = "[" + szService + "]\n" + _szLastErrorMessage;
                    return -4;
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the handler or from the column-name step end here with -91. The
                // message keeps exc.ToString(), so the stack trace reaches both the caller and the
                // Trace output.
                _szLastErrorMessage = "[" + szService + "]\n\n" + exc.ToString();
                Trace.WriteLine(_szLastErrorMessage);
                return -91;
            }

            return ret;
        }
        /// <summary>
        /// Runs a query without bound parameters by passing null to the parameterised overload.
        /// </summary>
        public int ExecuteReader(string szQuery, out DataSet ds)
        {
            return ExecuteReader(szQuery, null, out ds);
        }
        /// <summary>
        /// Rewrites function names for SQLite or PostgreSQL, then runs the query through M_DB with
        /// the optional named parameters. On a non-zero manager code it copies the manager's
        /// message into LastErrorMessage and returns that code unchanged. On success it decrypts
        /// the listed columns when M_CRYPTO is set, then returns 0.
        /// </summary>
        public int ExecuteReader(string szQuery, Dictionary<string, object> dicParam, out DataSet ds)
        {
            if (M_DB.DbType == DatabaseManager.DatabaseType.SQLITE)
            {
                szQuery = ToSQLiteFunction(szQuery);
            }
            else if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
            {
                szQuery = ToPostgresqlFunction(szQuery);
            }

            // Zero from the manager means success; any other value takes the error path below.
            int ret = M_DB.ExecuteReader(szQuery, dicParam, out ds);
            if (ret != 0)
            {
                _szLastErrorMessage = M_DB.LastErrorMessage;
                return ret;
            }

            if (M_CRYPTO != null)
            {
                // Only Tables[0] is decrypted. A statement that returns several result sets has
                // only its first one converted.
                DataTable resultTable = ds.Tables[0];
                foreach (DataColumn column in resultTable.Columns)
                {
                    if (IsEncyptionColumn(column.ColumnName))
                    {
                        foreach (DataRow row in resultTable.Rows)
                        {
                            // Each cell is read through ToString before DecryptString, so a DBNull
                            // cell is passed as an empty string. The column ends up holding the
                            // string that DecryptString returns.
                            row[column.ColumnName] = M_CRYPTO.DecryptString(row[column.ColumnName].ToString());
                        }
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Runs a single statement after the dialect rewrite. nRows receives the manager's
        /// affected-row count, and the return code is passed through unchanged, with the manager's
        /// message copied on any non-zero code.
        /// </summary>
        public int ExecuteNonQuery(string szQuery, out int nRows)
        {
            if (M_DB.DbType == DatabaseManager.DatabaseType.SQLITE)
            {
                szQuery = ToSQLiteFunction(szQuery);
            }
            else if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
            {
                szQuery = ToPostgresqlFunction(szQuery);
            }

            int ret = M_DB.ExecuteNonQuery(szQuery, out nRows);
            if (ret != 0)
            {
                _szLastErrorMessage = M_DB.LastErrorMessage;
            }

            return ret;
        }
        public int ExecuteNonQuery(string szQuery, Dictionary<string, object> dicParam, out int nRows)
        {
            if (M_DB.DbType == DatabaseManager.DatabaseType.SQLITE)
            {
                szQuery = ToSQLiteFunction(szQuery);
            }
            else if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
            {
                szQuery = ToPostgresqlFunction(szQuery);
            }

            int ret = M_DB.ExecuteNonQuery(szQuery, dicParam, out nRows);
            if (ret != 0)
            {
                _szLastErrorMessage = M_DB.LastErrorMessage;
            }

            return ret;
        }
        /// <summary>
        /// Runs several statements in one M_DB call. Each entry of arQuery is rewritten in place
        /// for the dialect, so after the call the caller's array holds the translated SQL and not
        /// the text it passed in.
        /// </summary>
        public int ExecuteNonQuery(string[] arQuery)
        {
            if (M_DB.DbType == DatabaseManager.DatabaseType.SQLITE)
            {
                int idx = 0;
                string szQuery = string.Empty;
                foreach (string query in arQuery)
                {
                    szQuery = ToSQLiteFunction(query);
                    arQuery[idx++] = szQuery;
                }
            }
            else if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
            {
                int idx = 0;
                string szQuery = string.Empty;
                foreach (string query in arQuery)
                {
                    szQuery = ToPostgresqlFunction(query);
                    arQuery[idx++] = szQuery;
                }
            }

            int ret = M_DB.ExecuteNonQuery(arQuery);
            if (ret != 0)
            {
                _szLastErrorMessage = M_DB.LastErrorMessage;
            }

            return ret;
        }
        /// <summary>
        /// Maps SQL Server function names to SQLite ones by plain text replacement of the name
        /// followed by an opening parenthesis. Only the all-upper-case and all-lower-case spellings
        /// are handled. ISNULL(a, 0) becomes IFNULL(a, 0) and substring(x, 1, 3) becomes substr(x,
        /// 1, 3), while IsNull( in mixed case is left as written. The match is not limited to whole
        /// words, so any identifier that ends in one of these names right before a parenthesis is
        /// rewritten too.
        /// </summary>
        public string ToSQLiteFunction(string szQuery)
        {
            Dictionary<string, string> dicFunction = new Dictionary<string, string>();
            dicFunction.Add("ISNULL", "IFNULL");
            dicFunction.Add("SUBSTRING", "SUBSTR");
            dicFunction.Add("LEN", "LENGTH");
            foreach (KeyValuePair<string, string> kvp in dicFunction)
            {
                szQuery = szQuery.Replace(kvp.Key + "(", kvp.Value + "(");
                szQuery = szQuery.Replace(kvp.Key.ToLower() + "(", kvp.Value.ToLower() + "(");
            }

            return szQuery;
        }
        /// <summary>
        /// PostgreSQL counterpart, static so it can be called without an instance. ISNULL and
        /// IFNULL become coalesce, REPLICATE becomes REPEAT and LEN becomes LENGTH, by the same
        /// name-plus-parenthesis replacement. Upper-case ISNULL( turns into lower-case coalesce(
        /// because the replacement text is already lower-case. An existing LENGTH( is never hit by
        /// the LEN( rule, because the character after LEN is G and not a parenthesis.
        /// </summary>
        public static string ToPostgresqlFunction(string szQuery)
        {
            Dictionary<string, string> dicFunction = new Dictionary<string, string>();
            dicFunction.Add("ISNULL", "coalesce");
            dicFunction.Add("IFNULL", "coalesce");
            dicFunction.Add("REPLICATE", "REPEAT");
            dicFunction.Add("LEN", "LENGTH");
            foreach (KeyValuePair<string, string> kvp in dicFunction)
            {
                szQuery = szQuery.Replace(kvp.Key + "(", kvp.Value + "(");
                szQuery = szQuery.Replace(kvp.Key.ToLower() + "(", kvp.Value.ToLower() + "(");
            }

            return szQuery;
        }
        /// <summary>
        /// Upserts each row of dtTable into szTableName, one row at a time. For every row it counts
        /// the rows that match the key columns, then issues an UPDATE of all listed columns when
        /// the count is positive, or an INSERT otherwise. Returns -1 for a null table and -2 for no
        /// key columns. It returns -90 as soon as a check or a write fails, and rows written before
        /// that stay written. Otherwise it returns 0, with nRows holding the sum of the affected
        /// counts.
        /// </summary>
        public int ExcuteSQLiteInsertUpdate(DataTable dtTable, string szTableName, ObjectDictionary odColMap, string[] arKeyCols, out int nRows)
        {
            ArrayList arCols = new ArrayList();

            nRows = 0;
            if (dtTable == null)
            {
                return -1;
            }
            // Without at least one key column there is no way to build the WHERE clause that the
            // existence check and the UPDATE both need.
            if (arKeyCols == null || arKeyCols.Length == 0)
            {
                return -2;
            }

            // With odColMap, each table column is first renamed from the map key to the map value,
            // and only the mapped columns are written. Without a map, every column is written
            // under its own name.
            string szColName;
            if (odColMap != null)
            {
                foreach ( string szKey in odColMap.Keys)
                {
                    szColName = odColMap[szKey, szKey].ToString();
                    // The rename changes the caller's DataTable, so the caller sees the mapped
                    // names after the call. The names in arKeyCols must already be the mapped
                    // names, because the key loop reads them from the renamed table.
                    DataHelper.DataTable_RenameColumn(dtTable, szKey, szColName);
                    arCols.Add(szColName);
                }
            }
            else
            {
                foreach (DataColumn dc in dtTable.Columns)
                {
                    arCols.Add(dc.ColumnName);
                }
            }

            StringBuilder sbInsertCol = new StringBuilder(string.Empty);
            StringBuilder sbUpdateSet = new StringBuilder(string.Empty);
            StringBuilder sbUpdateWhere = new StringBuilder(string.Empty);

            // Bracketed column list shared by every INSERT, for example [id], [name], [flag].
            foreach (string szCol in arCols)
            {
                if (sbInsertCol.ToString() != string.Empty) sbInsertCol.Append(", ");
                sbInsertCol.Append("[" + szCol + "]");
            }

            StringBuilder sbValue;
            StringBuilder sbSet;
            StringBuilder sbWhere;
            string szField;
            string szQuery;
            DataSet dsCheck;
            int nUpdRows;
            StringBuilder sbCol;
            string szVal;
            DateTime tm;
            // For each row, sbValue collects the INSERT values and sbSet the [col] = value pairs,
            // both in arCols order so the values line up with the column list.
            foreach (DataRow dr in dtTable.Rows)
            {
                sbValue = new StringBuilder(string.Empty);
                sbSet = new StringBuilder(string.Empty);

                foreach (string col in arCols)
                {
                    sbCol = new StringBuilder("[" + col + "] = ");

                    if (sbValue.ToString() != string.Empty) sbValue.Append(", ");
                    if (sbSet.ToString() != string.Empty) sbSet.Append(", ");

                    szField = string.Empty;
                    try
                    {
                        // Each value is formatted by its runtime type name. Booleans become 1 or
                        // 0, strings are quoted after DataHelper.QuoteSQLString, and DateTime
                        // values become 'yyyy-MM-dd HH:mm:ss' when Validation.IsDateTime accepts
                        // them and '' otherwise. Byte arrays become quoted Base64, DBNull becomes
                        // NULL, and anything else, such as a number, is written unquoted through
                        // Convert.ToString. A row with id 5 (int), name A and flag true gives
                        // VALUES(5, 'A', 1) and [id] = 5, [name] = 'A', [flag] = 1.
                        switch (dr[col].GetType().ToString().Trim().ToLower())
                        {
                            case "system.boolean":
                                sbValue.Append((Convert.ToBoolean(dr[col]) == true) ? "1" : "0");
                                sbCol.Append((Convert.ToBoolean(dr[col]) == true) ? "1" : "0");
                                break;
                            case "system.string":
                                sbValue.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                                sbCol.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                                break;
                            case "system.datetime":
                                szVal = DataHelper.QuoteSQLString(dr[col]);
                                if (Validation.IsDateTime(szVal))
                                {
                                    tm = DateTime.Parse(szVal);
                                    szVal = tm.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    szVal = string.Empty;
                                }
                                sbValue.Append(string.Format("'{0}'", szVal));
                                sbCol.Append(string.Format("'{0}'", szVal));
                                break;
                            case "system.byte[]":
                                sbValue.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[col])));
                                sbCol.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[col])));
                                break;
                            default:
                                if (dr[col] == System.DBNull.Value)
                                {
                                    sbValue.Append("NULL");
                                    sbCol.Append("NULL");
                                }
                                else
                                {
                                    sbValue.Append(Convert.ToString(dr[col]));
                                    sbCol.Append(Convert.ToString(dr[col]));
                                }
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        // When formatting throws, the value falls back to its quoted string form.
                        sbValue.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                        sbCol.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                    }

                    sbSet.Append(sbCol.ToString());
                }

                // The WHERE clause is rebuilt for every row from the key columns with the same
                // type rules and joined by AND, for example [id] = 5 AND [code] = 'X'. A DBNull
                // key value is written as = NULL.
                sbWhere = new StringBuilder(string.Empty);
                foreach (string szKeyCol in arKeyCols)
                {
                    StringBuilder sbCol1 = new StringBuilder("[" + szKeyCol + "] = ");

                    if (sbWhere.ToString() != string.Empty) sbWhere.Append(" AND ");

                    szField = string.Empty;
                    try
                    {
                        switch (dr[szKeyCol].GetType().ToString().Trim().ToLower())
                        {
                            case "system.boolean":
                                sbCol1.Append((Convert.ToBoolean(dr[szKeyCol]) == true) ? "1" : "0");
                                break;
                            case "system.string":
                                sbCol1.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[szKeyCol])));
                                break;
                            case "system.datetime":
                                szVal = DataHelper.QuoteSQLString(dr[szKeyCol]);
                                if (Validation.IsDateTime(szVal))
                                {
                                    tm = DateTime.Parse(szVal);
                                    szVal = tm.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    szVal = string.Empty;
                                }
                                sbCol1.Append(string.Format("'{0}'", szVal));
                                break;
                            case "system.byte[]":
                                sbCol1.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[szKeyCol])));
                                break;
                            default:
                                if (dr[szKeyCol] == System.DBNull.Value)
                                {
                                    sbCol1.Append("NULL");
                                }
                                else
                                {
                                    sbCol1.Append(Convert.ToString(dr[szKeyCol]));
                                }
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        sbCol1.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[szKeyCol])));
                    }

                    sbWhere.Append(sbCol1.ToString());
                }

                // 존재 여부를 확인한다.
                szQuery = string.Empty;
                // The existence check goes through ExecuteReader, so it is dialect-rewritten too.
                // The count is read back from the NUM alias.
                szQuery = string.Format("SELECT COUNT(*) AS NUM FROM [{0}] WHERE {1}", szTableName, sbWhere.ToString());
                dsCheck = null;
                // A failed check stops the whole loop at once. Rows already processed keep their
                // changes.
                if (ExecuteReader(szQuery, out dsCheck) != 0)
                {
                    return -90;
                }

                // Update or Insert
                if (int.Parse(dsCheck.Tables[0].Rows[0]["NUM"].ToString()) > 0)
                {
                    // Update
                    szQuery = string.Format("UPDATE [{0}] SET {1} WHERE {2};", szTableName, sbSet.ToString(), sbWhere.ToString());
                }
                else
                {
                    // Insert
                    szQuery = string.Format("INSERT INTO [{0}]({1}) ", szTableName, sbInsertCol.ToString());
                    // The INSERT names its columns explicitly, so table columns outside arCols
                    // take their defaults. Any positive count selects the UPDATE, so every table
                    // row that shares the key is set from this one source row.
                    szQuery += string.Format("VALUES({0});", sbValue.ToString());
                }

                nUpdRows = 0;
                // Only a negative code stops the loop. Otherwise the statement's affected count is
                // added to the running nRows total.
                if (ExecuteNonQuery(szQuery, out nUpdRows) < 0)
                {
                    return -90;
                }

                nRows += nUpdRows;
            }

            return 0;
        }
        /// <summary>
        /// Upsert variant with separate column sets. The INSERT writes the columns named by
        /// odInsertColMap and the UPDATE sets those named by odUpdateColMap, and each map falls
        /// back to all current columns when null. Keys, return codes and the per-row
        /// check-then-write flow match the single-map overload.
        /// </summary>
        public int ExcuteSQLiteInsertUpdate(DataTable dtTable, string szTableName, ObjectDictionary odInsertColMap, ObjectDictionary odUpdateColMap, string[] arKeyCols, out int nRows)
        {
            ArrayList arInsertCols = new ArrayList();
            ArrayList arUpdateCols = new ArrayList();

            nRows = 0;
            if (dtTable == null)
            {
                return -1;
            }
            if (arKeyCols == null || arKeyCols.Length == 0)
            {
                return -2;
            }

            string szColName;
            if (odInsertColMap != null)
            {
                foreach (string szKey in odInsertColMap.Keys)
                {
                    szColName = odInsertColMap[szKey, szKey].ToString();
                    // Insert-map renames change the caller's DataTable, and they run before the
                    // update map is applied.
                    DataHelper.DataTable_RenameColumn(dtTable, szKey, szColName);
                    arInsertCols.Add(szColName);
                }
            }
            else
            {
                foreach (DataColumn dc in dtTable.Columns)
                {
                    arInsertCols.Add(dc.ColumnName);
                }
            }

            if (odUpdateColMap != null)
            {
                foreach (string szKey in odUpdateColMap.Keys)
                {
                    szColName = odUpdateColMap[szKey, szKey].ToString();
                    // A key already renamed by the insert map no longer exists under its old name,
                    // so only keys absent from that map are renamed here. For a shared key, the
                    // update list uses this map's value while the column keeps the name the insert
                    // map gave it.
                    if (odInsertColMap == null || !odInsertColMap.ContainsKey(szKey))
                    {
                        DataHelper.DataTable_RenameColumn(dtTable, szKey, szColName);
                    }
                    arUpdateCols.Add(szColName);
                }
            }
            else
            {
                // With no update map, the update list is every column after the insert-map
                // renames, key columns included.
                foreach (DataColumn dc in dtTable.Columns)
                {
                    arUpdateCols.Add(dc.ColumnName);
                }
            }

            StringBuilder sbInsertCol = new StringBuilder(string.Empty);
            StringBuilder sbUpdateSet = new StringBuilder(string.Empty);
            StringBuilder sbUpdateWhere = new StringBuilder(string.Empty);

            foreach (string szCol in arInsertCols)
            {
                // Column list for the INSERT, built once from arInsertCols and reused for every
                // row.
                if (sbInsertCol.ToString() != string.Empty) sbInsertCol.Append(", ");
                sbInsertCol.Append("[" + szCol + "]");
            }

            StringBuilder sbValue;
            StringBuilder sbSet;
            StringBuilder sbWhere;
            string szField;
            string szQuery;
            DataSet dsCheck;
            int nUpdRows;
            StringBuilder sbCol;
            string szVal;
            DateTime tm;
            foreach (DataRow dr in dtTable.Rows)
            {
                sbValue = new StringBuilder(string.Empty);
                sbSet = new StringBuilder(string.Empty);

                // INSERT values follow arInsertCols order so that they match sbInsertCol position
                // by position.
                foreach (string col in arInsertCols)
                {
                    if (sbValue.ToString() != string.Empty) sbValue.Append(", ");

                    szField = string.Empty;
                    try
                    {
                        switch (dr[col].GetType().ToString().Trim().ToLower())
                        {
                            case "system.boolean":
                                sbValue.Append((Convert.ToBoolean(dr[col]) == true) ? "1" : "0");
                                break;
                            case "system.string":
                                sbValue.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                                break;
                            case "system.datetime":
                                szVal = DataHelper.QuoteSQLString(dr[col]);
                                if (Validation.IsDateTime(szVal))
                                {
                                    tm = DateTime.Parse(szVal);
                                    szVal = tm.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    szVal = string.Empty;
                                }
                                sbValue.Append(string.Format("'{0}'", szVal));
                                break;
                            case "system.byte[]":
                                sbValue.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[col])));
                                break;
                            default:
                                if (dr[col] == System.DBNull.Value)
                                {
                                    sbValue.Append("NULL");
                                }
                                else
                                {
                                    sbValue.Append(Convert.ToString(dr[col]));
                                }
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        sbValue.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                    }
                }

                // SET pairs follow arUpdateCols and use the same type formatting as the INSERT
                // values.
                foreach (string col in arUpdateCols)
                {
                    sbCol = new StringBuilder("[" + col + "] = ");

                    if (sbSet.ToString() != string.Empty) sbSet.Append(", ");

                    szField = string.Empty;
                    try
                    {
                        switch (dr[col].GetType().ToString().Trim().ToLower())
                        {
                            case "system.boolean":
                                sbCol.Append((Convert.ToBoolean(dr[col]) == true) ? "1" : "0");
                                break;
                            case "system.string":
                                sbCol.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                                break;
                            case "system.datetime":
                                szVal = DataHelper.QuoteSQLString(dr[col]);
                                if (Validation.IsDateTime(szVal))
                                {
                                    tm = DateTime.Parse(szVal);
                                    szVal = tm.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    szVal = string.Empty;
                                }
                                sbCol.Append(string.Format("'{0}'", szVal));
                                break;
                            case "system.byte[]":
                                sbCol.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[col])));
                                break;
                            default:
                                if (dr[col] == System.DBNull.Value)
                                {
                                    sbCol.Append("NULL");
                                }
                                else
                                {
                                    sbCol.Append(Convert.ToString(dr[col]));
                                }
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        sbCol.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[col])));
                    }

                    sbSet.Append(sbCol.ToString());
                }

                sbWhere = new StringBuilder(string.Empty);
                // The WHERE clause is built from arKeyCols exactly as in the single-map overload.
                foreach (string szKeyCol in arKeyCols)
                {
                    StringBuilder sbCol1 = new StringBuilder("[" + szKeyCol + "] = ");

                    if (sbWhere.ToString() != string.Empty) sbWhere.Append(" AND ");

                    szField = string.Empty;
                    try
                    {
                        switch (dr[szKeyCol].GetType().ToString().Trim().ToLower())
                        {
                            case "system.boolean":
                                sbCol1.Append((Convert.ToBoolean(dr[szKeyCol]) == true) ? "1" : "0");
                                break;
                            case "system.string":
                                sbCol1.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[szKeyCol])));
                                break;
                            case "system.datetime":
                                szVal = DataHelper.QuoteSQLString(dr[szKeyCol]);
                                if (Validation.IsDateTime(szVal))
                                {
                                    tm = DateTime.Parse(szVal);
                                    szVal = tm.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    szVal = string.Empty;
                                }
                                sbCol1.Append(string.Format("'{0}'", szVal));
                                break;
                            case "system.byte[]":
                                sbCol1.Append(string.Format("'{0}'", Convert.ToBase64String((Byte[])dr[szKeyCol])));
                                break;
                            default:
                                if (dr[szKeyCol] == System.DBNull.Value)
                                {
                                    sbCol1.Append("NULL");
                                }
                                else
                                {
                                    sbCol1.Append(Convert.ToString(dr[szKeyCol]));
                                }
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        sbCol1.Append(string.Format("'{0}'", DataHelper.QuoteSQLString(dr[szKeyCol])));
                    }

                    sbWhere.Append(sbCol1.ToString());
                }

                szQuery = string.Empty;
                // Existence check on the key columns; the COUNT(*) result chooses between UPDATE
                // and INSERT, as in the single-map overload.
                szQuery = string.Format("SELECT COUNT(*) AS NUM FROM [{0}] WHERE {1}", szTableName, sbWhere.ToString());
                dsCheck = null;
                if (ExecuteReader(szQuery, out dsCheck) != 0)
                {
                    return -90;
                }

                // Update or Insert
                if (int.Parse(dsCheck.Tables[0].Rows[0]["NUM"].ToString()) > 0)
                {
                    // Update
                    szQuery = string.Format("UPDATE [{0}] SET {1} WHERE {2};", szTableName, sbSet.ToString(), sbWhere.ToString());
                }
                else
                {
                    // Insert
                    szQuery = string.Format("INSERT INTO [{0}]({1}) ", szTableName, sbInsertCol.ToString());
                    szQuery += string.Format("VALUES({0});", sbValue.ToString());
                }

                nUpdRows = 0;
                // A negative code aborts with -90, leaving earlier rows written. Otherwise the
                // affected count joins the nRows total.
                if (ExecuteNonQuery(szQuery, out nUpdRows) < 0)
                {
                    return -90;
                }

                nRows += nUpdRows;
            }

            return 0;
        }

        /// <summary>
        /// Reads one parameter as text by passing string.Empty as the indexer's second argument and
        /// calling ToString on the result. The handlers test the result with string.IsNullOrEmpty,
        /// so a blank value and a missing one are treated alike.
        /// </summary>
        protected string GetParamString(ObjectDictionary odParams, string szKey)
        {
            return odParams[szKey, string.Empty].ToString();
        }
        /// <summary>
        /// Normalises numeric parameters in place but keeps them as strings. Commas are removed, so
        /// 1,234,500 becomes 1234500. A value that is empty after this is removed from odParams, so
        /// later code sees the key as absent.
        /// </summary>
        protected void CheckNumericColumn(ObjectDictionary odParams, params string[] arNumCol)
        {
            foreach (string szCol in arNumCol)
            {
                string szVal = GetParamString(odParams, szCol);
                szVal = szVal.Replace(",", string.Empty);

                if (string.IsNullOrEmpty(szVal))
                {
                    odParams.Remove(szCol);
                    continue;
                }

                odParams[szCol] = szVal;
            }
        }
        /// <summary>
        /// DataTable form. It applies the odColMap renames first, so arNumCol must use the new
        /// names. It then strips commas from each listed column that exists. DBNull cells are
        /// skipped, and cells that end up empty are set to DBNull. Listed names the table lacks are
        /// ignored.
        /// </summary>
        protected void CheckNumericColumn(DataTable dt, ObjectDictionary odColMap, params string[] arNumCol)
        {
            if (dt == null)
            {
                return;
            }

            if (odColMap != null)
            {
                string szColName;
                foreach (string szKey in odColMap.Keys)
                {
                    szColName = odColMap[szKey, szKey].ToString();
                    DataHelper.DataTable_RenameColumn(dt, szKey, szColName);
                }
            }

            foreach (string szCol in arNumCol)
            {
                if (dt.Columns.Contains(szCol))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr[szCol] == System.DBNull.Value) continue;

                        dr[szCol] = dr[szCol].ToString().Replace(",", string.Empty);

                        if (string.IsNullOrEmpty(dr[szCol].ToString()))
                        {
                            dr[szCol] = System.DBNull.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Like CheckNumericColumn, but also stores the value as a decimal when
        /// Validation.IsDecimal accepts it, so 12,000 becomes 12000m. A value that check rejects
        /// stays as the comma-free string, and an empty one is removed from odParams.
        /// </summary>
        protected void ConvertNumericColumn(ObjectDictionary odParams, params string[] arNumCol)
        {
            foreach (string szCol in arNumCol)
            {
                string szVal = GetParamString(odParams, szCol);
                szVal = szVal.Replace(",", string.Empty);

                if (string.IsNullOrEmpty(szVal))
                {
                    odParams.Remove(szCol);
                    continue;
                }

                if (Validation.IsDecimal(szVal))
                {
                    odParams[szCol] = Convert.ToDecimal(szVal);
                }
            }
        }
        /// <summary>
        /// Overload that keeps the key when the value is empty and stores szDefaultValue there
        /// instead of removing it. Non-empty values convert as in the overload above.
        /// </summary>
        protected void ConvertNumericColumn(string szDefaultValue, ObjectDictionary odParams, params string[] arNumCol)
        {
            foreach (string szCol in arNumCol)
            {
                string szVal = GetParamString(odParams, szCol);
                szVal = szVal.Replace(",", string.Empty);

                if (string.IsNullOrEmpty(szVal))
                {
                    odParams[szCol] = szDefaultValue;
                    continue;
                }

                if (Validation.IsDecimal(szVal))
                {
                    odParams[szCol] = Convert.ToDecimal(szVal);
                }
            }
        }
        /// <summary>
        /// Table form of the decimal conversion. After the odColMap renames, each listed column has
        /// its empty cells set to DBNull and its numeric cells set to decimal. Existing DBNull
        /// cells are skipped, and text that is neither empty nor numeric is left unchanged, commas
        /// included.
        /// </summary>
        protected void ConvertNumericColumn(DataTable dt, ObjectDictionary odColMap, params string[] arNumCol)
        {
            if (dt == null)
            {
                return;
            }

            string szColName;
            if (odColMap != null)
            {
                foreach (string szKey in odColMap.Keys)
                {
                    szColName = odColMap[szKey, szKey].ToString();
                    DataHelper.DataTable_RenameColumn(dt, szKey, szColName);
                }
            }

            string szVal;
            foreach (string szCol in arNumCol)
            {
                if (dt.Columns.Contains(szCol))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr[szCol] == System.DBNull.Value) continue;

                        szVal = dr[szCol].ToString().Replace(",", string.Empty);

                        if (string.IsNullOrEmpty(szVal))
                        {
                            dr[szCol] = System.DBNull.Value;
                        }
                        else if (Validation.IsDecimal(szVal))
                        {
                            dr[szCol] = Convert.ToDecimal(szVal);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Variant that writes objDefaultValue both into DBNull cells and into cells that are empty
        /// once commas are removed. After it runs, the listed columns hold no DBNull unless the
        /// default itself is DBNull.
        /// </summary>
        protected void ConvertNumericColumn(DataTable dt, object objDefaultValue, ObjectDictionary odColMap, params string[] arNumCol)
        {
            if (dt == null) return;

            string szColName;
            if (odColMap != null)
            {
                foreach (string szKey in odColMap.Keys)
                {
                    szColName = odColMap[szKey, szKey].ToString();
                    DataHelper.DataTable_RenameColumn(dt, szKey, szColName);
                }
            }

            string szVal;
            foreach (string szCol in arNumCol)
            {
                if (dt.Columns.Contains(szCol))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr[szCol] == DBNull.Value)
                        {
                            dr[szCol] = objDefaultValue;
                            continue;
                        }

                        szVal = dr[szCol].ToString().Replace(",", string.Empty);

                        if (string.IsNullOrEmpty(szVal))
                        {
                            dr[szCol] = objDefaultValue;
                        }
                        else if (Validation.IsDecimal(szVal))
                        {
                            dr[szCol] = Convert.ToDecimal(szVal);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan over the fourteen names in _arEncColumnName, compared without regard to
        /// case, so CARD_CVC_NB and card_cvc_nb both match.
        /// </summary>
        protected bool IsEncyptionColumn(string szCol)
        {
            foreach (string colName in _arEncColumnName)
            {
                if (string.Compare(colName, szCol, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 입력된 파라미터에 해당하는 where문을 생성
        /// </summary>
        /// <param name="odParams">인스터스화된 ObjectDictionary 자료형</param>
        /// <param name="arKey">key는 배열로 받아 다수의 where문을 한번에 생성할 수 있다.</param>
        /// <action> 1. 받은 key배열을 for문을 통해 Object값이 있는지 검사한다.
        /// 2. Object에 값이 있다면(!String.IsNullOrEmpty) Query에 추가한다.</action>
        /// <returns>완성된 where문</returns>
        protected string AppendWhereClause(ObjectDictionary odParams, string[] arKey, string szCondition)
        {
            // Builds one WHERE fragment for each key that has a non-empty value, each starting
            // with szCondition. A value that begins with != becomes a <> test on the rest of the
            // value, and anything else becomes an equality. The value goes through
            // DataHelper.QuoteSQLString and the key is used as the column name as given. With
            // bank_id set to !=88, use_yn set to Y and AND as the condition, the result is " AND
            // bank_id <> '88' AND use_yn = 'Y'"; with no values the result is empty.
            string szVal;
            string szWhere = string.Empty;
            foreach (string key in arKey)
            {
                szVal = GetParamString(odParams, key);
                if (!string.IsNullOrEmpty(szVal))
                {
                    if (szVal.Length >= 2 && szVal.Substring(0, 2) == "!=")
                    {
                        szVal = szVal.Substring(2, szVal.Length - 2);
                        szVal = DataHelper.QuoteSQLString(szVal);
                        szWhere += " " + szCondition + " " + key + " <> '" + szVal + "'";
                    }
                    else
                    {
                        szVal = DataHelper.QuoteSQLString(szVal);
                        szWhere += " " + szCondition + " " + key + " = '" + szVal + "'";
                    }
                }
            }

            return szWhere;
        }
        /// <summary>
        /// Single-key shortcut to the array form.
        /// </summary>
        protected string AppendWhereClause(ObjectDictionary odParams, string szKey, string szCondition)
        {
            return AppendWhereClause(odParams, new string[] { szKey }, szCondition);
        }
        /// <summary>
        /// Same as AppendWhereClause but starts with the always-true test '1' = '1'. The result can
        /// therefore follow WHERE directly even when no key has a value; for example, use_yn set to
        /// Y gives " '1' = '1' AND use_yn = 'Y'".
        /// </summary>
        protected string MakeWhereClause(ObjectDictionary odParams, string[] arKey, string szCondition)
        {
            string szVal;
            string szWhere = " '1' = '1'";
            foreach (string key in arKey)
            {
                szVal = GetParamString(odParams, key);
                if (!string.IsNullOrEmpty(szVal))
                {
                    if (szVal.Length >= 2 && szVal.Substring(0, 2) == "!=")
                    {
                        szVal = szVal.Substring(2, szVal.Length - 2);
                        szVal = DataHelper.QuoteSQLString(szVal);
                        szWhere += " " + szCondition + " " + key + " <> '" + szVal + "'";
                    }
                    else
                    {
                        szVal = DataHelper.QuoteSQLString(szVal);
                        szWhere += " " + szCondition + " " + key + " = '" + szVal + "'";
                    }
                }
            }

            return szWhere;
        }
        protected string MakeWhereClause(ObjectDictionary odParams, string szKey, string szCondition)
        {
            // Single-key shortcut to the array form.
            return MakeWhereClause(odParams, new string[] { szKey }, szCondition);
        }




        #region Service 함수
        #region DB/WEB 경리 공통	 	
        /// <summary>
        /// <br>Description	: 은행원장조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 은행원장조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads the GACCT account table. An optional acct_nb narrows it to account numbers
            // that contain the value anywhere, so 1234 gives LIKE '%1234%'. Without acct_nb every
            // row is returned. The result is 0, or -90 when the query fails.
            ds = null;
            string szQuery = string.Empty;


            string str_acct_nb = GetParamString(odParams, "acct_nb");
            if(!String.IsNullOrEmpty(str_acct_nb) )
            {
                str_acct_nb = " and acct_nb like '%" + str_acct_nb.Replace("'", "''") + "%'";
            }

                szQuery = string.Format
                 (@"   
                SELECT ACCT_SEQ
                  ,ACCT_TYPE_ID
                  ,ACCT_NB
                  ,ACCT_NB_NEW
                  ,ACCT_NB_OLD
                  ,ACCT_TONGHWA
                  ,ACCT_NM
                  ,ACCT_NICK
                  ,ACCT_OWNER_NM
                  ,LAST_INFO_UPD_DT
                  ,FIRST_HIST_UPD_DATE
                  ,LAST_HIST_UPD_DT
                  ,LAST_TRAN_UPD_DT
                  ,FIRST_DBHIST_UPD_DATE
                  ,LAST_DBHIST_UPD_DT
                  ,USE_YN
              FROM GACCT
                WHERE 1=1
                    {0}
            ", str_acct_nb);

                // The query is traced before it runs, so the exact text reaches the trace even
                // when execution fails. The other handlers follow the same pattern.
                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                 if (ExecuteReader(szQuery, out ds) != 0)
                  {
                      return -90;
                  }

                return 0;
        }


        /// <summary>
        /// <br>Description	: 은행원장갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        
        public int 은행원장갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Sets one GACCT column, named by the caller through acct_column, to the text in
            // acct_date, for the row whose ACCT_SEQ equals acct_seq. The value is quote-doubled
            // and the column name goes into the SET clause as given. With acct_column a, acct_date
            // b and acct_seq 7 the statement is UPDATE GACCT SET a = 'b' WHERE 1=1 AND ACCT_SEQ =
            // '7'.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string acctSeq = GetParamString(odParams, "acct_seq");
            string acctVal = GetParamString(odParams, "acct_column");
            string acctDate = GetParamString(odParams, "acct_date");
            if(!String.IsNullOrEmpty(acctVal))
            {
                acctVal = acctVal + " = '" + acctDate.Replace("'", "''") + "'";
            }

                szQuery = string.Format
                 (@"   
                UPDATE GACCT SET
                    {0}
                WHERE 1=1
                    AND ACCT_SEQ = '{1}'
            ", acctVal, acctSeq.Replace("'", "''"));

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                // Success returns 0 whether one row or none matched the sequence.
                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }
        /// <summary>
        /// <br>Description	: 은행계좌목록조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 은행목록조회_이용자별(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists banks of bank_type_id '01' that have at least one online-info row with use_yn
            // 'Y'. The GROUP BY collapses the several online-info matches per bank into one row,
            // ordered by sort_order, then bank_id. No parameters are read.
            ds = null;
            string szQuery = string.Empty;

                szQuery = string.Format
                 (@"   
                select 
		            b.bank_id as bank_id, 
		            b.bank_nm as bank_nm, 
		            b.sort_order as sort_order
	            from gbank b,
		            gonline_info i
		            where b.bank_id = i.bank_id
		            and b.bank_type_id = i.bank_type_id
		            and b.bank_type_id = '01' -- 은행 항목만
		            and i.use_yn = 'Y' -- gonlin_info에서 삭제처리되어 있는건 제외
	            group by
		            b.sort_order,
		            b.bank_id,
		            b.bank_nm
		        order by b.sort_order, b.bank_id
            ");

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Description	: 은행계좌목록조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 은행계좌목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists accounts reached through an online-info link flagged inquiry_yn 'Y' whose
            // online info has use_yn 'Y'. Each row carries the account's type name, bank and
            // nickname. Types 01 and 31 always qualify. A type 05 account is dropped only when its
            // number starts with 294 and its bank_id is 88 at the same time. GROUP BY removes
            // duplicates when an account is linked through several online-info rows, and rows are
            // ordered by the bank's sort_order, then bank_id.
            ds = null;
            
            string szQuery = string.Empty;
            string szWhere = string.Empty;

            // Unlike most handlers, this one tests presence with ContainsKey. A contract_id key
            // holding an empty string therefore still adds a filter, on an empty ID.
            if (odParams.ContainsKey("contract_id"))
            {
                string szContractId = odParams["contract_id"].ToString();
                szContractId = szContractId.Replace("'", "''");

                szWhere = "and c.contract_id = '" + szContractId + "' ";
            }
                szQuery = string.Format
                 (@"   
                select
                    b.acct_seq as acct_seq,
					e.acct_type_nm as acct_type_nm,
					d.bank_nm as bank_nm,
					b.acct_nb as acct_nb,
	                b.acct_nick as acct_nick,
					b.acct_tonghwa as acct_tonghwa,
	                c.bank_id as bank_id,
					d.sort_order as sort_order,
                    e.acct_type_id as acct_type_id
                from gacct_online_info a,
	                gacct b,
	                gonline_info c,
	                gbank d,
					gacct_type e
                where 
	                a.online_info_id = c.online_info_id 
					and b.acct_type_id = e.acct_type_id
	                and a.inquiry_yn = 'Y'
	                and c.use_yn = 'Y'
	                and a.acct_seq = b.acct_seq
	                and (b.acct_type_id = '01' OR (b.acct_type_id = '05' AND (substring(b.acct_nb, 1, 3) <> '294' OR c.bank_id <> '88')) OR b.acct_type_id = '31')
	                and d.bank_type_id = '01'
	                and c.bank_id = d.bank_id 
                    {0}
                group by
					e.acct_type_nm,
	                b.acct_seq,
	                b.acct_nb,
	                b.acct_tonghwa,
	                b.acct_nick,
	                c.bank_id,
					d.sort_order,
	                d.bank_nm,
                    e.acct_type_id
                order by d.sort_order, c.bank_id


            ", szWhere);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }



        /// <summary>
        /// <br>Description	: 삭제할 계좌거래내역 건수조회</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 계좌거래내역건수조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Counts the rows in the table named by table_nm that the matching delete handler
            // would remove, and returns the count in the accCnt column. A missing table_nm gives
            // -1 and a missing start_date gives -2. The column named by check_column is compared
            // with <= against start_date with its dashes removed, so yyyy-MM-dd becomes yyyyMMdd.
            // The table, date-column and check names are inserted as given.
            ds = null;
            string szQuery = string.Empty;
            string szDateWhereClause = string.Empty;

            string szTableName = string.Empty;
            string szDateColumn = string.Empty;
            string szStartDate = string.Empty;
            string szAccountSeq = string.Empty;
            string szCheckCol = string.Empty;

            szTableName = GetParamString(odParams, "table_nm");

            szDateColumn = GetParamString(odParams, "check_column");
            szStartDate = GetParamString(odParams, "start_date");
            szAccountSeq = GetParamString(odParams, "seq");
            szCheckCol = GetParamString(odParams, "check");

            //필수값
            if (string.IsNullOrEmpty(szTableName))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(szStartDate))
            {
                // 기준일자만 입력하지않도록
                return -2;
            }

            if (!string.IsNullOrEmpty(szStartDate))
            {
                szDateWhereClause = "AND " + szDateColumn + " <= '" + szStartDate.Replace("-", "").Replace("'", "''") + "'";
            }

            // When both seq and check are given, check names a column and seq is a comma list
            // whose trailing commas are trimmed. seq 3,7, with check acct_seq gives AND acct_seq
            // in ( 3,7 ).
            if(!string.IsNullOrEmpty(szAccountSeq) && !string.IsNullOrEmpty(szCheckCol))
            {
                szAccountSeq = "AND " +szCheckCol + " in ( " + szAccountSeq.TrimEnd(',') + " )";
            }

                szQuery = string.Format
                 (@"      
                   select 
                        count(*) as accCnt 
                   from {0} 
                        where 
                            1=1
                            {1}
                            {2}
               ", szTableName, szDateWhereClause, szAccountSeq);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }
        /// <summary>
        /// <br>Created Date	: 2013.06.13</br>
        /// <br>Description	: 계좌거래내역업무 삭제</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 계좌거래내역업무삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Deletes the GERP_UPMU_GBN_DTL rows whose LIST_NB belongs to a GERP_UPMU_GBN row
            // whose REG_DT starts with a date at or before start_date, compared on the first eight
            // characters with the dashes removed. table_nm must be present (otherwise -1) while
            // the DELETE itself always targets these fixed tables. A missing start_date gives -2.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szDateWhereClause = string.Empty;
            string szTableName = string.Empty;
            string szStartDate = string.Empty;

            szTableName = GetParamString(odParams, "table_nm");

            szStartDate = GetParamString(odParams, "start_date");

            //필수값
            if (string.IsNullOrEmpty(szTableName))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(szStartDate))
            {
                // 기준일자만 입력하지않도록
                return -2;
            }

            if (!string.IsNullOrEmpty(szStartDate))
            {
                szDateWhereClause = "AND LIST_NB in (select LIST_NB From GERP_UPMU_GBN Where left(REG_DT, 8) <= '" + szStartDate.Replace("-", "").Replace("'", "''") + "')";
            }

                szQuery = string.Format
                 (@"
                            
                DELETE
                FROM GERP_UPMU_GBN_DTL
                    WHERE 1=1
                    {0}
            ", szDateWhereClause);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }
        /// <summary>
        /// <br>Description	: 전계좌거래내역 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 전계좌거래내역조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns the transactions of all accounts as one list by stacking three sources with
            // UNION ALL. GACCT_TR_DD and GACCT_TR_CMA cover account types 01 and 31, and
            // GACCT_TR_FCD covers type 05 accounts with use_yn 'Y'. Optional acct_seq, start_date
            // and end_date filter the combined rows; the dates are inclusive string comparisons on
            // tr_date. ds is assigned by ExecuteReader as its out argument.
            string szAcctSeq = GetParamString(odParams, "acct_seq");
            string szStartDate = GetParamString(odParams, "start_date");
            string szEndDate = GetParamString(odParams, "end_date");
            string szWhere = string.Empty;

            if (!string.IsNullOrEmpty(szAcctSeq))
            {
                szAcctSeq = szAcctSeq.Replace("'", "''");
                szWhere += " AND acct_seq = '" + szAcctSeq + "'";
            }
            if (!string.IsNullOrEmpty(szStartDate))
            {
                szStartDate = szStartDate.Replace("'", "''");
                szWhere += " AND tr_date >= '" + szStartDate + "'";
            }

            if (!string.IsNullOrEmpty(szEndDate))
            {
                szEndDate = szEndDate.Replace("'", "''");
                szWhere += " AND tr_date <= '" + szEndDate + "'";
            }

            // Each branch splits tr_amt by tr_ipji_gbn. A value of '1' goes to 입금 and '2' to 지급,
            // with 0 in the other column, and multiplying by 1.0 returns the amounts as
            // non-integer numerics. The CMA branch has no jukyo, cms_nb or naeyong and fills them
            // with '', and it uses tr_nb as tr_date_seq. The table_nm column records which source
            // each row came from, and the list is ordered by tr_date, then tr_time.
            string szQuery = string.Format
             (@"
                SELECT		
                    tb.table_nm           AS table_nm
                    , tb.acct_seq           AS acct_seq
                    , tb.acct_tonghwa       AS acct_tonghwa
                    , tb.acct_type_id       AS acct_type_id
                    , tb.acct_nb_new        AS acct_nb_new
                    , tb.acct_nb            AS acct_nb
                    , tb.tr_ipji_gbn        AS tr_ipji_gbn
                    , tb.jukyo             AS jukyo
                    , tb.tr_af_amt         AS tr_af_amt
                    , tb.br_cd              AS br_cd
                    , tb.br_nm             AS br_nm
                    , tb.cms_nb            AS cms_nb
                    , tb.tr_date_seq       AS tr_date_seq
                    , tb.naeyong               AS naeyong
                    , tb.tr_time           AS tr_time
                    , tb.tr_date            AS tr_date
                    , tb.거래일자           AS 거래일자
                    , tb.입금               AS 입금
                    , tb.지급               AS 지급
                FROM    (
                        SELECT 
                            'GACCT_TR_DD'                   AS table_nm
                            , ISNULL(b.acct_seq, 0)		    AS acct_seq
                            , b.acct_tonghwa			AS acct_tonghwa
                            , b.acct_type_id			AS acct_type_id
                            , b.acct_nb_new				AS acct_nb_new
                            , b.acct_nb					AS acct_nb
                            , e.tr_ipji_gbn             AS tr_ipji_gbn
                            , e.jukyo					AS jukyo
                            , ISNULL(e.tr_af_amt, 0) * 1.0	AS tr_af_amt
                            , e.br_cd					AS br_cd
                            , e.br_nm					AS br_nm
                            , e.cms_nb				    AS cms_nb
                            , ISNULL(e.tr_date_seq, 0)	AS tr_date_seq 
                            , e.naeyong					AS naeyong 
                            , e.tr_time			        AS tr_time
                            , e.tr_date                 AS tr_date
                            , CASE 
                                WHEN e.tr_af_date != NULL OR e.tr_af_date != '' 
                                THEN e.tr_af_date
                                ELSE e.tr_date 
                                END
                                AS 거래일자
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '1' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0) * 1.0
                                AS 입금
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '2' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0)  * 1.0
                                AS 지급
                        FROM
                            gacct              b
                            , gacct_tr_dd      e
                        WHERE
                            b.acct_type_id	in ('01', '31')
                            AND b.acct_seq       = e.acct_seq
                        UNION ALL
                                        
                        SELECT 
                            'GACCT_TR_CMA'              AS table_nm
                            , ISNULL(b.acct_seq, 0)		AS acct_seq
                            , b.acct_tonghwa			AS acct_tonghwa
                            , b.acct_type_id			AS acct_type_id
                            , b.acct_nb_new				AS acct_nb_new
                            , b.acct_nb					AS acct_nb 
                            , e.tr_ipji_gbn             AS tr_ipji_gbn
                            , ''					    AS jukyo
                            , ISNULL(e.tr_af_amt, 0) * 1.0	AS tr_af_amt
                            , e.br_cd					AS br_cd
                            , e.br_nm					AS br_nm
                            , ''    					AS cms_nb
                            , ISNULL(e.tr_nb, 0)	    AS tr_date_seq 
                            , ''					    AS naeyong 
                            , e.tr_time			        AS tr_time
                            , e.tr_date                 AS tr_date
                            , e.tr_date                 AS 거래일자
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '1' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0) * 1.0
                                AS 입금
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '2' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0) * 1.0
                                AS 지급
                        FROM
                            gacct               b
                            , gacct_tr_cma      e
                        WHERE
                            b.acct_seq       = e.acct_seq
                            AND b.acct_type_id	in ('01', '31')
                        UNION ALL

                        SELECT 
                            'GACCT_TR_FCD'                  AS table_nm
                            , ISNULL(b.acct_seq, 0)		    AS acct_seq
                            , b.acct_tonghwa			    AS acct_tonghwa
                            , b.acct_type_id			    AS acct_type_id
                            , b.acct_nb_new				    AS acct_nb_new
                            , b.acct_nb					    AS acct_nb 
                            , e.tr_ipji_gbn                 AS tr_ipji_gbn
                            , e.jukyo					    AS jukyo
                            , ISNULL(e.tr_af_amt, 0) * 1.0	AS tr_af_amt
                            , e.br_cd					    AS br_cd
                            , e.br_nm					    AS br_nm
                            , ''						    AS cms_nb
                            , ISNULL(e.tr_date_seq, 0)  	AS tr_date_seq 
                            , e.naeyong					    AS naeyong 
                            , e.tr_time			            AS tr_time
                            , e.tr_date					    AS tr_date
                            , CASE 
                                WHEN e.tr_af_date != NULL OR e.tr_af_date != '' 
                                THEN e.tr_af_date
                                ELSE e.tr_date 
                                END
                                AS 거래일자
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '1' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0) * 1.0
                                AS 입금
                            , ISNULL(CASE	
                                WHEN e.tr_ipji_gbn = '2' 
                                THEN e.tr_amt 
                                ELSE 0 
                                END, 0) * 1.0
                                AS 지급
                        FROM
                            gacct             b
                            , gacct_tr_fcd      e
                        WHERE
                            b.acct_type_id	in ('05')
                            AND b.use_yn         = 'Y'
                            AND b.acct_seq       = e.acct_seq
                ) tb
                WHERE 
                    1 = 1 
	                {0}
                ORDER BY tr_date asc, tr_time asc
            ", szWhere);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

            return 0;
        }

        /// <summary>
        /// <br>Description	: 삭제할 계좌거래내역 삭제</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 계좌거래내역삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Deletes, from the table named by table_nm, the rows that 계좌거래내역건수조회 counts for the
            // same parameters: the check_column value at or before the dash-free start_date and,
            // when seq and check are both given, check within the seq list. The same -1 and -2
            // input codes apply. Without seq, every row at or before the date is removed.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szDateWhereClause = string.Empty;

            string szTableName = string.Empty;
            string szDateColumn = string.Empty;
            string szStartDate = string.Empty;
            string szAccountSeq = string.Empty;
            string szCheckCol = string.Empty;

            szTableName = GetParamString(odParams, "table_nm");

            szDateColumn = GetParamString(odParams, "check_column");
            szStartDate = GetParamString(odParams, "start_date");
            szAccountSeq = GetParamString(odParams, "seq");
            szCheckCol = GetParamString(odParams, "check");

            //필수값
            if (string.IsNullOrEmpty(szTableName))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(szStartDate))
            {
                // 기준일자만 입력하지않도록
                return -2;
            }

            if (!string.IsNullOrEmpty(szStartDate))
            {   
                szDateWhereClause = "AND " + szDateColumn + " <= '" + szStartDate.Replace("-", "").Replace("'", "''") + "'";
            }

            if(!string.IsNullOrEmpty(szAccountSeq) && !string.IsNullOrEmpty(szCheckCol))
            {
                szAccountSeq = "AND " +szCheckCol + " in ( " + szAccountSeq.TrimEnd(',') + " )";
            }

                szQuery = string.Format
                 (@"
                            
                DELETE
                FROM {0}
                    WHERE 1=1
                    {1}
                    {2}
            ", szTableName, szDateWhereClause, szAccountSeq);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }
        /// <summary>
        /// <br>Description	: 온라인정보테이블조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 온라인정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            #region Parameter
            // Reads GONLINE_INFO rows with use_yn 'Y', joined with their bank, bank-type and
            // banking-type names and with the certificate path stored in gonline_cert for the
            // configured server MAC address. Every filter is optional. contract_id, searchgbn
            // (bank_type_id) and searchid (bank_id) match exactly, while online_info_id and
            // co_reg_nb match as prefixes. Rows are ordered by online_info_id, then master_gbn
            // descending, then contract_id.
            string szContractId = GetParamString(odParams, "contract_id");
            string szOnlineInfoId = GetParamString(odParams, "online_info_id");
            string szCoRegNb = GetParamString(odParams, "co_reg_nb");
            string szBankTypeId = GetParamString(odParams, "banktypeid");
            string szSearchGbn = GetParamString(odParams, "searchgbn");
            string szSearchId = GetParamString(odParams, "searchid");
            #endregion

            string szMacAddr = string.Empty;
            string szWhere = string.Empty;
            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = szContractId.Replace("'", "''");
                szWhere += " AND g.contract_id = '" + szContractId + "'";
            }
            if (!string.IsNullOrEmpty(szOnlineInfoId))
            {
                szOnlineInfoId = szOnlineInfoId.Replace("'", "''");
                szWhere += " AND g.online_info_id LIKE '" + szOnlineInfoId + "%'";
            }
            if (!string.IsNullOrEmpty(szCoRegNb))
            {
                szCoRegNb = szCoRegNb.Replace("'", "''");
                szWhere += " AND g.co_reg_nb LIKE '" + szCoRegNb + "%'";
            }            
            if (!string.IsNullOrEmpty(szSearchGbn))
            {
                szSearchGbn = szSearchGbn.Replace("'", "''");
                szWhere += " AND g.bank_type_id = '" + szSearchGbn + "'";
            }
            if (!string.IsNullOrEmpty(szSearchId))
            {
                szSearchId = szSearchId.Replace("'", "''");
                szWhere += " AND g.bank_id = '" + szSearchId + "'";
            }
            // When the configured MAC address is empty, the join compares against ''. The LEFT
            // OUTER JOIN keeps every online-info row either way; rows with no certificate entry
            // for that MAC come back with cert_path and mac_addr null.
            if (!string.IsNullOrEmpty(InsConfigure.SERVER_MAC_ADDR))
            {
                szMacAddr = InsConfigure.SERVER_MAC_ADDR;
            }
                // cert_pwd is in _arEncColumnName, so it comes back decrypted when M_CRYPTO is
                // set.
                string szQuery = string.Format(
                    @"
                SELECT
					g.online_info_id    AS online_info_id,
					g.online_info_nm    AS online_info_nm,
					g.co_reg_nb		    AS co_reg_nb,
					g.cif_no		    AS cif_no,
                    g.contract_id       AS contract_id,
                    g.bank_type_id      AS bank_type_id,
                    g.bank_id           AS bank_id,
					g.banking_type_id   AS banking_type_id,
					g.online_web_id     AS online_web_id,
					g.tel_nb		    AS tel_nb,
					g.multi_gbn		    AS multi_gbn,
					g.master_gbn	    AS master_gbn,
					g.seungin_gbn	    AS seungin_gbn,
                    g.cert_nm           AS cert_nm,
					g.cert_reg_org	    AS cert_reg_org,
					g.cert_reg_date     AS cert_reg_date,
					g.cert_exp_date     AS cert_exp_date,
					c.cert_path		    AS cert_path,
                    g.cert_pwd		    AS cert_pwd,
                    g.sort_order        AS sort_order,
                    b.bank_nm           AS bank_nm,
                    t.bank_type_nm      AS bank_type_nm,
                    f.banking_type_nm   AS banking_type_nm,
                    c.mac_addr          AS mac_addr
                FROM 
                    GONLINE_INFO g 
                    LEFT OUTER JOIN GBANK b ON g.bank_id = b.bank_id AND g.bank_type_id = b.bank_type_id
                    LEFT OUTER JOIN GBANK_TYPE t ON g.bank_type_id = t.bank_type_id
                    LEFT OUTER JOIN GBANKING_TYPE f ON g.bank_type_id = f.bank_type_id AND g.bank_id = f.bank_id AND g.banking_type_id = f.banking_type_id
                    LEFT OUTER JOIN gonline_cert c on g.online_info_id = c.online_info_id AND c.mac_addr = '{0}'
                WHERE 
					g.use_yn = 'Y'
                    {1}
                ORDER BY
                   online_info_id, master_gbn desc, contract_id
                ", szMacAddr.Replace("'", "''"), szWhere);


                    Trace.WriteLine("------------------------------------------------------------------");
                    Trace.WriteLine("szQuery:" + szQuery);
                    Trace.WriteLine("------------------------------------------------------------------");

                        if (ExecuteReader(szQuery, out ds) != 0)
                        {
                            return -90;
                        }

                    return 0;

        }

        /// <summary>
        /// <br>Created Date	: 2012.10.23</br>
        /// <br>Description	: 온라인정보 인증서정보 갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 온라인정보인증서정보갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Writes the certificate name, issuer, registration date and expiry date of one
            // GONLINE_INFO row with use_yn 'Y'. online_info_id is required (otherwise -1). If any
            // of the four certificate fields is empty, all four are set to NULL together, so a
            // partial set is never stored; otherwise all four are written.
            ds = null;

            // [필수입력]
            string szOnlineInfoId = GetParamString(odParams, "online_info_id");
            string szCertNm = GetParamString(odParams, "cert_nm");
            string szCertRegOrg = GetParamString(odParams, "cert_reg_org");
            string szCertRegDate = GetParamString(odParams, "cert_reg_date");
            string szCertExpDate = GetParamString(odParams, "cert_exp_date");

            if (string.IsNullOrEmpty(szOnlineInfoId) || szCertNm == null || szCertRegOrg == null || szCertRegDate == null || szCertExpDate == null)
            {
                return -1;
            }

            // Escape Chars
            szOnlineInfoId = szOnlineInfoId.Replace("'", "''");
            szCertNm = szCertNm.Replace("'", "''");
            szCertRegOrg = szCertRegOrg.Replace("'", "''");
            szCertRegDate = szCertRegDate.Replace("'", "''");
            szCertExpDate = szCertExpDate.Replace("'", "''");

                string szSql = string.Empty;
                if (szCertNm == string.Empty || szCertRegOrg == string.Empty || szCertRegDate == string.Empty || szCertExpDate == string.Empty)
                {
                    // Update NULL
                    szSql = string.Format(
                    @"
                    UPDATE
					    GONLINE_INFO
                    SET
                        cert_nm = NULL,
                        cert_reg_org = NULL,
                        cert_reg_date = NULL,
                        cert_exp_date = NULL
                    WHERE 
					    use_yn = 'Y' 
                        AND online_info_id = '{0}'", szOnlineInfoId);
                }
                else
                {
                    // Update With non-NULL
                    szSql = string.Format(
                    @"
                    UPDATE
					    GONLINE_INFO
                    SET
                        cert_nm = '{0}',
                        cert_reg_org = '{1}',
                        cert_reg_date = '{2}',
                        cert_exp_date = '{3}'
                    WHERE 
					    use_yn = 'Y' 
                        AND online_info_id = '{4}'", szCertNm, szCertRegOrg, szCertRegDate, szCertExpDate, szOnlineInfoId);
                }
                    Trace.WriteLine("------------------------------------------------------------------");
                    Trace.WriteLine("szQuery:" + szSql);
                    Trace.WriteLine("------------------------------------------------------------------");

                    // The statement runs through the array form of ExecuteNonQuery as a
                    // one-element batch. A success code of 0 is returned as it is, and any other
                    // code becomes -90.
                    int ret = ExecuteNonQuery(new string[]{szSql});
                    if (ret != 0)
                    {
                        return -90;
                    }

                return ret;
        }

        /// <summary>
        /// <br>Created Date	: 2012.10.23</br>
        /// <br>Description	: 온라인정보 CertPath 갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 온라인정보CertPath갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Stores the certificate path for one online-info entry and one machine. It inserts a
            // gonline_cert row when the (online_info_id, mac_addr) pair is new and updates
            // cert_path when the pair exists. mac_addr defaults to the configured server MAC,
            // which is the same value 온라인정보조회 joins on, so a path written without mac_addr is the
            // one that query reads back. An empty online_info_id returns -1.
            ds = null;

            // 필수입력 항목
            string szOnlineInfoId = GetParamString(odParams, "online_info_id");
            string szCertPath = GetParamString(odParams, "cert_path");

            // optional
            string szMacAddr = GetParamString(odParams, "mac_addr");

            if (string.IsNullOrEmpty(szOnlineInfoId) || szCertPath == null)
            {
                return -1;
            }
            if (string.IsNullOrEmpty(szMacAddr) || szMacAddr == null)
            {
                // default : 서버
                szMacAddr = InsConfigure.SERVER_MAC_ADDR;
            }

            // Escape Chars
            szOnlineInfoId = szOnlineInfoId.Replace("'", "''");
            szCertPath = szCertPath.Replace("'", "''");
            szMacAddr = szMacAddr.Replace("'", "''");

                string szSql = string.Empty;

                // PostgreSQL uses INSERT ... ON CONFLICT on the (online_info_id, mac_addr) pair,
                // and other engines get an IF EXISTS block. In both, last_date is set only on
                // insert, and an update changes cert_path alone. The placeholders are {0} for the
                // path, {1} for the ID and {2} for the MAC.
                if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
                {
                    szSql = string.Format(
                    @"
                    INSERT INTO gonline_cert
                        (online_info_id,
                         mac_addr,
                         cert_path,
                         last_date)
                    values 
                        ('{1}',
                         '{2}',
                         '{0}',
                         TO_CHAR(NOW(), 'YYYYMMDDHH24MISS'))
                    ON CONFLICT (online_info_id, mac_addr)
                    DO UPDATE
                    SET cert_path = '{0}'"
                        , szCertPath, szOnlineInfoId, szMacAddr);
                }
                else
                {
                    // This INSERT has no column list, so it depends on gonline_cert having exactly
                    // these four columns in this order.
                    szSql = string.Format(
                    @"
                    IF EXISTS (SELECT * FROM gonline_cert WHERE online_info_id = '{1}' AND mac_addr = '{2}')
                    BEGIN
                        UPDATE
                            gonline_cert 
                        SET
                            cert_path = '{0}'
                        WHERE 
                            online_info_id = '{1}'
                        AND mac_addr = '{2}'
                    END
                    ELSE
                    BEGIN
                        INSERT INTO
                           gonline_cert
                        VALUES
                            ('{1}',
                             '{2}',
                             '{0}',
                              FORMAT(getdate(), 'yyyyMMddHHmmss'))
                    END"
                    , szCertPath, szOnlineInfoId, szMacAddr);
                }

                    Trace.WriteLine("------------------------------------------------------------------");
                    Trace.WriteLine("szQuery:" + szSql);
                    Trace.WriteLine("------------------------------------------------------------------");

                    int ret = ExecuteNonQuery(new string[]{szSql});
                    if (ret != 0)
                    {
                        return -90;
                    }

                return ret;
        }

        /// <summary>
        /// <br>Created Date	: 2014.04.17</br>
        /// <br>Description	: 온라인정보 CertPath 일괄갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 온라인정보CertPath일괄갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Sets one certificate path for several online-info entries at once, on every mac_addr
            // row they have. online_info_id must be a string array with at least one entry,
            // otherwise -1 is returned. An empty cert_path sets the column to NULL.
            ds = null;
            string szSql = string.Empty;

            // 필수입력 항목
            if (!odParams.ContainsKey("online_info_id"))
            {
                return -1;
            }
            string[] arOnlineInfoId = odParams["online_info_id"] as string[];
            string szCertPath = GetParamString(odParams, "cert_path");

            if (arOnlineInfoId == null || arOnlineInfoId.Length == 0 || szCertPath == null)
            {
                return -1;
            }

            // 와일드카드
            string szWhere = string.Empty;
            // One ID becomes an equality and several become an IN list, each value quote-doubled;
            // the array A, B gives AND online_info_id in ('A', 'B').
            if (arOnlineInfoId.Length == 1)
            {
                szWhere = "AND online_info_id = '" + arOnlineInfoId[0].Replace("'", "''") + "'";
            }
            else
            {
                szWhere = "AND online_info_id in ('" + arOnlineInfoId[0].Replace("'", "''") + "'";
                for (int i = 1; i < arOnlineInfoId.Length; i++)
                {
                    string szOID = arOnlineInfoId[i].Replace("'", "''");
                    szWhere += string.Format(", '{0}'", szOID);
                }
                szWhere += ")";
            }

            // Escape Chars
            szCertPath = szCertPath.Replace("'", "''");

                szSql = string.Empty;

                // The PostgreSQL branch filters gonline_cert by the IDs alone. The other branch
                // also requires each ID to belong to a GONLINE_INFO row with use_yn 'Y'.
                if (M_DB.DbType == DatabaseManager.DatabaseType.POSTGRE)
                {
                    //-- [31/10/2018] Set Where Clause
                    if (szCertPath == string.Empty)
                    {
                        //-- Update NULL
                        szSql = string.Format(
                        @"
                        UPDATE
					        GONLINE_CERT
                        SET 
                            cert_path = NULL 
                        WHERE 		
                            1=1
                            {0}", szWhere);
                    }
                    else
                    {
                        //-- Update With non-NULL
                        szSql = string.Format(
                        @"
                        UPDATE
					        GONLINE_CERT
                        SET 
                            cert_path = '{0}' 
                        WHERE 	
                            1=1
                            {1}", szCertPath, szWhere);
                    }
                }
                else
                {
                    //-- [31/10/2018] Set Where Clause
                    if (szCertPath == string.Empty)
                    {
                        //-- Update NULL
                        szSql = string.Format(
                        @"
                        UPDATE
					        gonline_cert
                        SET 
                            cert_path = NULL 
                        WHERE 
					        online_info_id IN (SELECT online_info_id FROM GONLINE_INFO WHERE use_yn = 'Y' {0}) 
                        ", szWhere);
                    }
                    else
                    {
                        //-- Update With non-NULL
                        szSql = string.Format(
                        @"
                        UPDATE
					        gonline_cert
                        SET 
                            cert_path = '{0}' 
                        WHERE 
                            online_info_id IN (SELECT online_info_id FROM GONLINE_INFO WHERE use_yn = 'Y' {1})"
                            , szCertPath, szWhere);
                    }
                }
                    Trace.WriteLine("------------------------------------------------------------------");
                    Trace.WriteLine("szQuery:" + szSql);
                    Trace.WriteLine("------------------------------------------------------------------");

                    int ret = ExecuteNonQuery(new string[] { szSql });
                    if (ret != 0)
                    {
                        return -90;
                    }

                return ret;
        }

        /// <summary>
        /// <br>Created Date	: 2012.10.23</br>
        /// <br>Description	: 온라인정보 보여주기순서 갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 온라인정보SortOrder갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Sets the display order of one GONLINE_INFO row with use_yn 'Y'. online_info_id is
            // required (otherwise -1). A non-empty sort_order is bound as @sort_order and cast to
            // INTEGER in SQL, so the database itself decides whether the text is a number, and a
            // failed cast returns -90. An empty sort_order stores NULL.
            ds = null;
            int nRows;

            // 필수입력 항목
            string szOnlineInfoId = GetParamString(odParams, "online_info_id");

            if (string.IsNullOrEmpty(szOnlineInfoId))
            {
                return -1;
            }

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            string szSortOrder = GetParamString(odParams, "sort_order");
            if (string.IsNullOrEmpty(szSortOrder))
            {
                szSortOrder = "sort_order = NULL";
            }
            else
            {
                dicParam.Add("@sort_order", szSortOrder);
                szSortOrder = "sort_order = CAST(@sort_order AS INTEGER)";
            }

            // Escape Chars
            szOnlineInfoId = szOnlineInfoId.Replace("'", "''");

            string szSql = string.Format(
            @"
                    UPDATE
					    GONLINE_INFO 
                    SET 
                        {0}
                    WHERE 
					    use_yn = 'Y' 
                        AND online_info_id = '{1}'", szSortOrder, szOnlineInfoId);
                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szSql);
                Trace.WriteLine("------------------------------------------------------------------");
                
                int ret = ExecuteNonQuery(szSql, dicParam, out nRows);
                if (ret != 0)
                {
                    return -90;
                }

                return ret;
        }



        /// <summary>
        /// <br>Description	: 계좌당일일련번호조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 계좌당일일련번호조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists the TR_DATE_SEQ values that one account already has on one day in GACCT_TR_DD,
            // in ascending order. The keys are the upper-case ACCT_SEQ and TRAN_DATE, and a
            // missing one is compared as ''.
            ds = null;
            string szQuery = string.Empty;

            string szAcctSeq = GetParamString(odParams, "ACCT_SEQ");
            string szTranDate = GetParamString(odParams, "TRAN_DATE");

                szQuery = string.Format
                 (@"
                       SELECT 
                            TR_DATE_SEQ
                       FROM GACCT_TR_DD
                            WHERE ACCT_SEQ = '{0}' AND TR_DATE= '{1}' 
                       ORDER BY TR_DATE_SEQ ", szAcctSeq.Replace("'", "''"), szTranDate.Replace("'", "''"));

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

            return 0;
        }

        #endregion



        #region "WEB 경리 Only"

        /// <summary>
        /// <br>Description	: 해지은행목록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 해지계좌목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists accounts of types 01, 02, 03 and 31 with their balance and available amount,
            // limited to online-info links whose bank_type_id is '01' and joined to the bank name.
            // GROUP BY collapses the duplicates that appear when an account has several links, and
            // rows are ordered by account number.
            ds = null;
            string szQuery = string.Empty;


                szQuery = string.Format
                 (@"
                        select 
                            a.acct_seq as acct_seq,
                            a.acct_type_id as acct_type_id,
                            a.acct_nb as acct_nb,
                            a.balance as balance,
                            a.amt_ji_avail as amt_ji_avail,
                            o.bank_id as bank_id,
                            b.bank_nm as bank_nm
                        from GACCT a, GACCT_ONLINE_INFO ao, GONLINE_INFO o, GBANK b
                            where 1=1
                                and a.ACCT_SEQ = ao.ACCT_SEQ
                                and ao.ONLINE_INFO_ID = o.ONLINE_INFO_ID
                                and o.bank_type_id = '01'
                                and o.BANK_TYPE_ID = b.BANK_TYPE_ID
                                and o.BANK_ID = b.BANK_ID
                                and a.acct_type_id in ('01','02','03','31')
                            group by 
                                a.acct_seq , a.acct_type_id ,a.acct_nb , a.balance , a.amt_ji_avail , o.bank_id, b.bank_nm
                            order by a.acct_nb
                    ");

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Description	: 해지계좌거래내역조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 해지계좌거래내역조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads GACCT_TR_DD rows for one acct_seq. The date range is added only when both
            // tr_date_from and tr_date_to are non-empty, and both are bound as parameters. BETWEEN
            // includes both ends, and with only one bound given every date is returned.
            ds = null;
            string szQuery = string.Empty;
            string szAcctSeq = GetParamString(odParams, "acct_seq");
            string szTrDateFrom = GetParamString(odParams, "tr_date_from");
            string szTrDateTo = GetParamString(odParams, "tr_date_to");
            string szSubWhere = string.Empty;
            Dictionary<string, object> dicParam = new Dictionary<string, object>();
                if (!string.IsNullOrEmpty(szTrDateFrom) && !string.IsNullOrEmpty(szTrDateTo))
                {
                    szSubWhere = "and tr_date between @tr_date_from and @tr_date_to";
                    dicParam.Add("@tr_date_from", szTrDateFrom);
                    dicParam.Add("@tr_date_to", szTrDateTo);
                }
                szQuery = string.Format
                 (@"   
                        select 
	                        acct_seq,
	                        tr_date,
	                        tr_date_seq,
	                        tr_time,
	                        tr_ipji_gbn,
	                        tr_amt,
	                        tr_af_amt,
	                        br_cd,
	                        br_nm,
	                        jukyo,
	                        naeyong
                        from gacct_tr_dd
                            where acct_seq = '{0}'
                            {1}
                    ", szAcctSeq.Replace("'", "''"), szSubWhere);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, dicParam, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Description	: 해지계좌거래내역등록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 해지계좌거래내역등록(ObjectDictionary odParams, out DataSet ds)
        {
            // Inserts one transaction row for an account. ACCT_TYPE_ID 1 writes to GACCT_TR_DD
            // with AMT_INT_JI set to 0, and 2 writes to GACCT_TR_FD. TR_TIME is always '000000'.
            // Every value, amounts included, is inserted as a quoted string after quote doubling.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szSort = string.Empty;

            string szAccSort = GetParamString(odParams, "ACCT_TYPE_ID");

            string szAccSeq = GetParamString(odParams, "ACCT_SEQ").Replace("'", "''");
            string szTrDate = GetParamString(odParams, "TR_DATE").Replace("'", "''");
            string szTrDateSeq = GetParamString(odParams, "TR_DATE_SEQ").Replace("'", "''");
            string szTrIpjisgbn = GetParamString(odParams, "TR_IPJI_GBN").Replace("'", "''");
            string szTramt = GetParamString(odParams, "TR_AMT").Replace("'", "''");
            string szTrAfamt = GetParamString(odParams, "TR_AF_AMT").Replace("'", "''");
            string szBrNm = GetParamString(odParams, "BR_NM").Replace("'", "''");
            string szJuky = GetParamString(odParams, "JUKYO").Replace("'", "''");
            string szNaeyong = GetParamString(odParams, "NAEYONG").Replace("'", "''");

            if (szAccSort == "1")
            {
                szQuery = string.Format
                 (@"  
                         INSERT INTO GACCT_TR_DD 
                         (       ACCT_SEQ,
                                 TR_DATE,
                                 TR_DATE_SEQ,
                                 TR_TIME,
                                 TR_IPJI_GBN,
                                 TR_AMT,
                                 TR_AF_AMT,
                                 BR_NM,
                                 JUKYO,
                                 NAEYONG,
                                 AMT_INT_JI) 
                         VALUES (  
                                '{0}',
                                '{1}',
                                '{2}',
                                '{3}', 
                                '{4}',
                                '{5}',
                                '{6}',
                                '{7}',
                                '{8}',
                                '{9}',
                                '{10}'
                                 ) 
                           ", szAccSeq, szTrDate, szTrDateSeq, "000000", szTrIpjisgbn, szTramt, szTrAfamt, szBrNm, szJuky, szNaeyong, 0);
            }
            else if (szAccSort == "2")
            {
                szQuery = string.Format
                 (@"  
                         INSERT INTO GACCT_TR_FD 
                         (       ACCT_SEQ,
                                 TR_DATE,
                                 TR_DATE_SEQ,
                                 TR_TIME,
                                 TR_IPJI_GBN,
                                 TR_AMT,
                                 TR_AF_AMT,
                                 BR_NM,
                                 JUKYO,
                                 NAEYONG) 
                         VALUES (   
                                '{0}',
                                '{1}',
                                '{2}',
                                '{3}', 
                                '{4}',
                                '{5}',
                                '{6}',
                                '{7}',
                                '{8}',
                                '{9}'
                                 ) 
                           ", szAccSeq, szTrDate, szTrDateSeq, "000000", szTrIpjisgbn, szTramt, szTrAfamt, szBrNm, szJuky, szNaeyong);
            }

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                // Only a negative code counts as failure here. The affected-row count, normally 1,
                // is returned and passes through Execute unchanged.
                if (ExecuteNonQuery(szQuery, out nRows) < 0)
                {
                    return -90;
                }

                return nRows;
        }

        /// <summary>
        /// <br>Description	: 해지은행원장거래내역 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 해지계좌원장조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads the balance and amt_ji_avail of one account by acct_seq.
            ds = null;
            string szQuery = string.Empty;
            string szAcctSeq = GetParamString(odParams, "acct_seq");

                szQuery = string.Format
                 (@"   
                        select 
	                        balance,
	                        amt_ji_avail
                        from gacct
                            where acct_seq = '{0}'
                    ", szAcctSeq.Replace("'", "''"));

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Description	: 해지은행원장거래내역등록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 해지계좌원장갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Sets BALANCE and AMT_JI_AVAIL to zero for the account in ACCT_SEQ and returns the
            // affected-row count, which is 0 when no row matches.
            ds = null;
            string szQuery = string.Empty;
            int nRows;
            string szAcctSeq = GetParamString(odParams, "ACCT_SEQ");

                szQuery = string.Format
                 (@" 
                            UPDATE GACCT
                            SET BALANCE = '0', 
                                AMT_JI_AVAIL ='0'
                            WHERE ACCT_SEQ = '{0}'  ", szAcctSeq.Replace("'", "''"));

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) < 0)
                {
                    return -90;
                }

                return nRows;
        }

        /// <summary>
        /// <br>Description	: SWIFT파일변환정보 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int SWIFT파일변환정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads the gmanual_input entries of one contract under a fixed upmu_cd, ordered by
            // input_value descending, then seq descending. contract_id is read straight from the
            // dictionary rather than through GetParamString. When an acct_seq key is present, its
            // value is matched against the input_nm column.
            string szContractId = odParams["contract_id"].ToString();
            string szSearchQuery = string.Empty;

            if (odParams.ContainsKey("acct_seq"))
            {
                string szSearchWord = odParams["acct_seq"].ToString();
                szSearchWord = szSearchWord.Replace("'", "''");

                szSearchQuery = string.Format(" AND a.input_nm = '{0}' ", szSearchWord);
            }
            string szQuery = string.Format
             (@"   
                SELECT
		            a.contract_id     AS contract_id,
                    a.upmu_cd         AS upmu_cd,
                    a.seq             AS seq,
                    a.info1           AS info1,
                    a.info2           AS info2,
                    a.info3           AS info3,
                    a.info4           AS info4,
                    a.info5           AS info5,
                    a.info6           AS info6,
                    a.info7           AS info7,
                    a.info8           AS info8,
                    a.info9           AS info9,
                    a.input_nm        AS input_nm,
                    a.input_value     AS input_value,
                    a.reg_dt          AS reg_dt,
                    a.upd_dt          AS upd_dt
	            FROM 
                    gmanual_input a
		        WHERE
	                a.contract_id = '{0}'
                    {1}
                    AND a.upmu_cd = 'SWIFT_MT940_거래내역_메세지순번'
		        order by input_value desc, seq desc
                ", szContractId.Replace("'", "''"), szSearchQuery);


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Description	: SWIFT파일변환정보수정 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int SWIFT파일변환정보수정(ObjectDictionary odParams, out DataSet ds)
        {
            // Updates input_value of one gmanual_input row identified by contract_id, the fixed
            // upmu_cd and seq. seq is bound as @seq and cast to NUMERIC in SQL. The affected-row
            // count that ExecuteNonQuery writes into ret is returned, and a failure returns -90.
            ds = null;
            string szContractId = odParams["contract_id"].ToString();
            string szSeq = odParams["seq"].ToString();
            string szSearchQuery = string.Empty;

            if (odParams.ContainsKey("input_value"))
            {
                string szInputValue = odParams["input_value"].ToString();
                szInputValue = szInputValue.Replace("'", "''");

                szSearchQuery = string.Format(" input_value = '{0}' ", szInputValue);
            }
            string szQuery = string.Format
             (@"   
                UPDATE
		            gmanual_input
	            SET 
                    {0}
		        WHERE
                    upmu_cd = 'SWIFT_MT940_거래내역_메세지순번'
	                AND contract_id = '{1}'
                    AND seq = CAST(@seq AS NUMERIC)
                ", szSearchQuery, szContractId.Replace("'", "''"));
            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@seq", szSeq);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                int ret = -1;

                if (ExecuteNonQuery(szQuery, dicParam, out ret) != 0)
                {
                    return -90;
                }

                return ret;
        }

        /// <summary>
        /// <br>Description	: SWIFT파일변환정보삭제 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int SWIFT파일변환정보삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Deletes one gmanual_input row by contract_id, seq and the fixed upmu_cd, and returns
            // the affected-row count. Here seq is compared as a quoted literal rather than a bound
            // parameter.
            ds = null;
            string szContractId = odParams["contract_id"].ToString();
            string szSeq = odParams["seq"].ToString();

            string szQuery = string.Format
             (@"   
                DELETE FROM 
                    gmanual_input 
		        WHERE 
	                contract_id = '{0}' 
                    AND seq = '{1}' 
                    AND upmu_cd = 'SWIFT_MT940_거래내역_메세지순번'
                ", szContractId.Replace("'", "''"), szSeq.Replace("'", "''"));


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                int ret = -1;
                if (ExecuteNonQuery(szQuery, out ret) != 0)
                {
                    return -90;
                }

                return ret;
        }

        /// <summary>
        /// <br>Description	: 카드원장조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 카드원장조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads the GCARD card table, optionally narrowed to card numbers that contain
            // card_nb. CARD_CVC_NB matches card_cvc_nb in _arEncColumnName regardless of case, so
            // it comes back decrypted when M_CRYPTO is set.
            ds = null;
            string szQuery = string.Empty;

            string str_card_nb = GetParamString(odParams, "card_nb");
            if (!String.IsNullOrEmpty(str_card_nb))
            {
                str_card_nb = " and card_nb like '%" + str_card_nb.Replace("'", "''") + "%'";
            }

                szQuery = string.Format
                 (@"   
                SELECT CARD_SEQ
                      ,CARD_NB
                      ,CARD_NM
                      ,CARD_EXP_DATE
                      ,CARD_CVC_NB
                      ,CARD_OWNER_NM
                      ,CARD_USER_NM
                      ,CARD_BILL_DAY
                      ,CARD_SP_YN
                      ,CARD_SP_DT
                      ,LAST_INFO_UPD_DT
                      ,LAST_BILL_UPD_DT
                      ,LAST_APPR_UPD_DT
                      ,LAST_APPR_BUY_UPD_DT
                      ,LAST_LIMIT_UPD_DT
                      ,USE_YN
                      ,REG_DT
                      ,UPD_DT
                      ,BILL_AMT
                      ,BILL_ACCT_NB
                      ,BILL_BANK_ID
                      ,BILL_BANK_NM
                      ,FIRST_BILL_UPD_DATE
                      ,FIRST_APPR_UPD_DATE
                      ,FIRST_APPR_BUY_UPD_DATE
                  FROM GCARD
                   WHERE 1=1
                        {0}
		         ", str_card_nb);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }


        /// <summary>
        /// <br>Description	: 카드원장갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 카드원장갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // GCARD counterpart of 은행원장갱신. The column named in card_column is set to card_date for
            // the row whose CARD_SEQ equals card_seq. The column name goes in as given, and
            // success returns 0 whatever the affected count.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szSeq = GetParamString(odParams, "card_seq");
            string szColumn = GetParamString(odParams, "card_column");
            string szDateValue = GetParamString(odParams, "card_date");

            if (!string.IsNullOrEmpty(szColumn))
            {
                szColumn = szColumn + " = '" + szDateValue.Replace("'", "''") + "'";
            }

            szQuery = string.Format
             (@"   
                UPDATE GCARD SET
                    {0}
                WHERE 1=1
                    AND CARD_SEQ = '{1}'
            ", szColumn, szSeq.Replace("'", "''"));

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteNonQuery(szQuery, out nRows) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Description	: 카드은행목록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 카드사목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Same query shape as 은행목록조회_이용자별, but for bank_type_id '02'.
            ds = null;
            string szQuery = string.Empty;


            szQuery = string.Format
                 (@"   
                select 
		            b.bank_id as bank_id, 
		            b.bank_nm as bank_nm, 
		            b.sort_order as sort_order
	            from gbank b,
		            gonline_info i
		            where b.bank_id = i.bank_id
		            and b.bank_type_id = i.bank_type_id
		            and b.bank_type_id = '02' -- 카드 항목만
		            and i.use_yn = 'Y' -- gonlin_info에서 삭제처리되어 있는건 제외
	            group by
		            b.sort_order,
		            b.bank_id,
		            b.bank_nm
		        order by b.sort_order, b.bank_id
            ");

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Description	: 카드목록조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 카드목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists cards linked with inquiry_yn 'Y' to online info with use_yn 'Y' and to an
            // issuer of bank_type_id '02', one row per card after GROUP BY. There is no ORDER BY,
            // so the row order is whatever the database returns.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"   
                select
                    b.card_seq as card_seq,
	                d.bank_nm as card_nm,
	                b.card_nb as card_nb,
	                b.card_user_nm as card_user_nm,
	                c.bank_id as card_id
                from gcard_online_info a,
	                gcard b,
	                gonline_info c,
	                gbank d
                where 
	                a.online_info_id = c.online_info_id 
	                and a.inquiry_yn = 'Y'
	                and c.use_yn = 'Y'
	                and a.card_seq = b.card_seq
	                and d.bank_type_id = '02'
	                and c.bank_id = d.bank_id 
                group by
	                b.card_seq,
	                b.card_nb,
	                b.card_user_nm,
	                c.bank_id,
	                d.bank_nm
            ");


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }




        /// <summary>
        /// <br>Description	: KSNET카드원장조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int KSNET카드원장조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads GKSNET_CARD rows, optionally narrowed to CARD_NO values that contain the
            // card_no parameter anywhere.
            ds = null;
            string szQuery = string.Empty;

            string szCardNb = GetParamString(odParams, "card_no");
            if (!String.IsNullOrEmpty(szCardNb))
            {
                szCardNb = " and card_no like '%" + szCardNb.Replace("'", "''") + "%'";
            }

            szQuery = string.Format
             (@"   
                SELECT CARD_INI
                  ,CARD_NO
                  ,CONTRACT_ID
                  ,CLASS
                  ,CORP_NAME
                  ,CORP_BIZ_NO
                  ,CORP_NO
                  ,ESTB_NO
                  ,CUST_NO
                  ,BEFORE_CARD
                  ,USER_NO
                  ,USER_NAME
                  ,LAST_INFO_UPD_DT
                  ,LAST_BILL_UPD_DT
                  ,LAST_APPR_UPD_DT
                  ,LAST_APPR_BUY_UPD_DT
                  ,LAST_LIMIT_UPD_DT
              FROM GKSNET_CARD
                   WHERE 1=1
                        {0}
		         ", szCardNb);

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Description	: KSNET카드원장갱신 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int KSNET카드원장갱신(ObjectDictionary odParams, out DataSet ds)
        {
            // Same single-column update as 카드원장갱신, on GKSNET_CARD keyed by CARD_NO. The column
            // named by card_column goes in as given.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szCardNb = GetParamString(odParams, "card_no");
            string szColumn = GetParamString(odParams, "card_column");
            string szDateValue = GetParamString(odParams, "card_date");

            if (!string.IsNullOrEmpty(szColumn))
            {
                szColumn = szColumn + " = '" + szDateValue.Replace("'", "''") + "'";
            }

            szQuery = string.Format
             (@"   
                UPDATE GKSNET_CARD SET
                    {0}
                WHERE 1=1
                    AND CARD_NO = '{1}'
            ", szColumn, szCardNb.Replace("'", "''"));

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteNonQuery(szQuery, out nRows) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: ERP DSN 조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int ERP_DSN조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads every GERP_DSN_INFO row. PWD and SAP_PASSWORD match pwd and sap_password in
            // _arEncColumnName and come back decrypted when M_CRYPTO is set. SUB_PWD is not in
            // that list and is returned as stored. The Format call has no placeholders, so its
            // extra argument has no effect, but any literal brace added to this SQL would make
            // Format throw.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"   
                SELECT 
                    CONTRACT_ID,
                    CONNECT_TYPE,
                    DB_TYPE,
                    DSN,
                    UID,
                    PWD,
                    REMOTE_YN,
                    REMOTE_URI,
                    SAP_APPLICATIONNAME,
                    SAP_APPLICATIONSERVER,
                    SAP_CLIENT,
                    SAP_USER,
                    SAP_PASSWORD,
                    SAP_SYSTEM,
                    SAP_SYSTEMNUMBER,
                    SAP_LANGUAGE,
                    SAP_MESSAGESERVER,
                    SAP_GROUPNAME,
                    FILE_RECV_PATH,
                    FILE_RECV_BACKYN,
                    FILE_SEND_PATH,
                    FILE_EXTENSION,
                    FILE_HEADERYN,
                    FILE_SEPARATOR,
                    FILE_CRYPTO,
                    FILE_REMOTE_URI,
                    IP,
                    PORT,
                    SUB_DB_USE_YN,
                    SUB_DB_TYPE,
                    SUB_DSN,
                    SUB_UID,
                    SUB_PWD
                FROM GERP_DSN_INFO
            ", string.Empty);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 타ERP연동기업번호조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동기업번호조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns the distinct contract_id values of GONLINE_INFO by grouping on them. No
            // parameters are read.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"   
                SELECT 
                    contract_id 
                FROM GONLINE_INFO
                    GROUP BY contract_id
            ", string.Empty);

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 서비스테이블목록조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동테이블목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists the ERP mapping tables set up for one contract_id together with their service
            // names, ordered by the service's SORT_ORDER. A missing contract_id sets a message
            // naming the key and returns -1 before any query runs.
            ds = null;
            string szQuery = string.Empty;
            string szContractId = GetParamString(odParams, "contract_id");

            if (string.IsNullOrEmpty(szContractId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[contract_id]";
                return -1;
            }

            szContractId = szContractId.Replace("'", "''");

            szQuery = string.Format
             (@"   
                SELECT 
                    a.CONTRACT_ID,
                    a.SERVICE_ID,
                    b.SERVICE_NM,
                    a.TABLE_NM,
                    a.TABLE_NM_MAP,
                    a.SRFC_NM,
                    a.RRFC_NM,
                    a.OP_TYPE
                FROM 
                    GERP_MAP_TABLE a,
                    GERP_SERVICE b
                WHERE 
                    a.SERVICE_ID = b.SERVICE_ID
                AND CONTRACT_ID = '{0}'
                ORDER BY b.SORT_ORDER
                ", szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 테이블컬럼조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동컬럼조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns the column mappings for one contract and table. COL_NM_MAP and the initial,
            // fixed, condition and check-length values come from GERP_MAP_TABLE_DTL, while
            // COL_PK_YN and COL_LEN come from GERP_TABLE_DTL, joined on table and column name.
            // contract_id and table_nm are both required, and each returns -1 with its own
            // message.
            ds = null;
            string szQuery = string.Empty;
            string szContractId = GetParamString(odParams, "contract_id");
            string szTableNm = GetParamString(odParams, "table_nm");

            if (string.IsNullOrEmpty(szContractId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[contract_id]";
                return -1;
            }

            if (string.IsNullOrEmpty(szTableNm))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[table_nm]";
                return -1;
            }

            szContractId = szContractId.Replace("'", "''");
            szTableNm = szTableNm.Replace("'", "''");


            szQuery = string.Format
             (@"   
                SELECT 
                    b.CONTRACT_ID,
                    b.SERVICE_ID,
                    b.TABLE_NM,
                    b.COL_NM,
                    b.COL_NM_MAP,
                    b.COL_INIT_VALUE,
                    b.COL_FIXED_VALUE,
                    b.COL_COND_VALUE,
                    b.COL_CHECK_LEN,
                    a.COL_PK_YN,
                    a.COL_LEN
                FROM 
                    GERP_TABLE_DTL a, 
                    GERP_MAP_TABLE_DTL b
                WHERE 
                    a.TABLE_NM = b.TABLE_NM
                AND a.COL_NM = b.COL_NM
                AND b.CONTRACT_ID = '{0}'
                AND b.TABLE_NM = '{1}'
                ", szContractId, szTableNm);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);  
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 테이블컬럼조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동테이블컬럼조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists the column names of the table named by erp_table_nm from
            // information_schema.columns in ordinal order. No schema filter is applied, so a table
            // name that exists in several schemas returns the columns of each of them.
            ds = null;
            string szQuery = string.Empty;
            string szErpTableNm = string.Empty;

            szErpTableNm = GetParamString(odParams, "erp_table_nm");


            szQuery = string.Format
             (@"
                            
                SELECT 
                    COLUMN_NAME 
                FROM information_schema.columns 
                    where table_name = '{0}' 
                order by ORDINAL_POSITION
            ", szErpTableNm.Replace("'", "''"));


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 타ERP테이블상세조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동테이블상세조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns every row and column of the table named by erp_table_nm, which goes into
            // FROM as given. An optional erp_contract_id limits the rows to that contract.
            ds = null;
            string szQuery = string.Empty;
            string szErpTableNm = string.Empty;
            string szErpContractId = string.Empty;

            szErpTableNm = GetParamString(odParams, "erp_table_nm");
            szErpContractId = GetParamString(odParams, "erp_contract_id");

            if (!string.IsNullOrEmpty(szErpContractId))
            {
                szErpContractId = "and contract_id ='" + szErpContractId.Replace("'", "''") + "'";
            }

            szQuery = string.Format
             (@"
                            
                select 
                  *
                from {0}
                    where 1=1
                    {1}
            ", szErpTableNm, szErpContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }




        /// <summary>
        /// <br>Created Date	: 2013.05.28</br>
        /// <br>Description	: 정보등록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 타ERP연동정보등록(ObjectDictionary odParams, out DataSet ds)
        {
            // Runs the caller-supplied erp_sql text as it is, after the dialect rewrite in
            // ExecuteNonQuery. An empty erp_sql returns -1, and success returns 0 rather than the
            // affected-row count.
            ds = null;
            int nRows = -1;
            string szErpSql = string.Empty;

            szErpSql = GetParamString(odParams, "erp_sql");

            if (string.IsNullOrEmpty(szErpSql))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[erp_sql]";
                return -1;
            }

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szErpSql);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteNonQuery(szErpSql, out nRows) != 0)
            {
                return -90;
            }
            return 0;
        }

        /// <summary>
        /// Runs the statements in the sql parameter, which must hold a string array; a value of any
        /// other type gives null from the as cast and -1. The array goes to the batch form of
        /// ExecuteNonQuery, which rewrites its entries in place, and 0 is returned on success.
        /// </summary>
        public int 쿼리실행(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;

            string[] arErpSql = odParams["sql"] as string[];

            if (arErpSql == null)
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[sql]";
                return -1;
            }

            int ret = ExecuteNonQuery(arErpSql);

            if (ret != 0)
            {
                return -90;
            }

            return ret;
        }

        /// <summary>
        /// Lists the GERP_SERVICE entries for a fixed set of service IDs, ordered by SORT_ORDER. No
        /// parameters are read, and Format receives no arguments, so the text is used unchanged.
        /// </summary>
        public int 영림원ERP연동서비스목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format(@"
             select SERVICE_ID, SERVICE_NM
                from GERP_SERVICE
                where SERVICE_ID in
             (
                '01R00015',
                '01R00016',
                '01S00001',
                '01S00002',
                '01S00003',
                '01S00015',
                '01S00016',
                '01S00021',            
                '01S00031',
                '02S00001',
                '02S00003',
                '02S00004'
            )
            order by SORT_ORDER asc");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// Same form as the fixed-list query above, with the single service ID '0'.
        /// </summary>
        public int 더존ERP연동서비스목록조회(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format(@"
             select SERVICE_ID, SERVICE_NM
                from GERP_SERVICE
                where SERVICE_ID = '0'
                order by SORT_ORDER asc");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }




        /// <summary>
        /// <br>Description	: 스케줄러로그 조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 스케줄러로그조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads GLOG entries ordered by log_date, then log_time. The date range applies only
            // when both start_date and end_date are non-empty, and it includes both ends.
            // contract_id is an optional exact match.
            ds = null;
            string szQuery = string.Empty;
            string szWhere = string.Empty;
            string szContractId = string.Empty;
            string szStartDate = string.Empty;
            string szEndDate = string.Empty;

            szContractId = GetParamString(odParams, "contract_id");

            szStartDate = GetParamString(odParams, "start_date");
            szEndDate = GetParamString(odParams, "end_date");

            if (!string.IsNullOrEmpty(szStartDate) && !string.IsNullOrEmpty(szEndDate))
            {
                szWhere = "AND ( log_date >= '" + szStartDate.Replace("'", "''") + "' AND log_date <= '" + szEndDate.Replace("'", "''") + "' )";
            }
            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = "AND contract_id = '" + szContractId.Replace("'", "''") + "' ";
            }

            szQuery = string.Format
             (@"
                            
                SELECT LOG_DATE
                      ,LOG_TIME
                      ,LOG_TIME_MSEC
                      ,LOG_LEVEL
                      ,CONTRACT_ID
                      ,BANK_USER_ID
                      ,USER_IP
                      ,MESSAGE
                FROM GLOG
                    WHERE 1=1
                    {0}
                    {1}
                order by log_date, log_time
            ", szWhere, szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }




        /// <summary>
        /// <br>Description	: 스케줄러로그 건수조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 스케줄러로그건수조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Counts, in the cnt column, the GLOG rows that 스케줄러로그조회 returns for the same
            // parameters.
            ds = null;
            string szQuery = string.Empty;
            string szWhere = string.Empty;
            string szContractId = string.Empty;
            string szStartDate = string.Empty;
            string szEndDate = string.Empty;

            szContractId = GetParamString(odParams, "contract_id");

            szStartDate = GetParamString(odParams, "start_date");
            szEndDate = GetParamString(odParams, "end_date");

            if (!string.IsNullOrEmpty(szStartDate) && !string.IsNullOrEmpty(szEndDate))
            {
                szWhere = "AND ( log_date >= '" + szStartDate.Replace("'", "''") + "' AND log_date <= '" + szEndDate.Replace("'", "''") + "' )";
            }
            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = "AND contract_id = '" + szContractId.Replace("'", "''") + "' ";
            }

            szQuery = string.Format
             (@"
                            
                SELECT COUNT(*) as cnt
                FROM GLOG
                    WHERE 1=1
                    {0}
                    {1}
            ", szWhere, szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Description	: 스케줄러로그 삭제 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 스케줄러로그삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Deletes GLOG rows under the same optional filters. With neither a full date range
            // nor a contract_id, the WHERE clause is only 1=1 and every row is deleted. Success
            // returns 0, not the row count.
            ds = null;
            int nRows;
            string szQuery = string.Empty;
            string szDateWhereClause = string.Empty;
            string szContractId = string.Empty;
            string szStartDate = string.Empty;
            string szEndDate = string.Empty;

            szContractId = GetParamString(odParams, "contract_id");

            szStartDate = GetParamString(odParams, "start_date");
            szEndDate = GetParamString(odParams, "end_date");

            if (!string.IsNullOrEmpty(szStartDate) && !string.IsNullOrEmpty(szEndDate))
            {
                szDateWhereClause = "AND ( log_date >= '" + szStartDate.Replace("'", "''") + "' AND log_date <= '" + szEndDate.Replace("'", "''") + "' )";
            }
            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = "AND contract_id = '" + szContractId.Replace("'", "''") + "' ";
            }


            szQuery = string.Format
             (@"
                            
                DELETE
                FROM GLOG
                    WHERE 1=1
                    {0}
                    {1}
            ", szDateWhereClause, szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteNonQuery(szQuery, out nRows) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Description	: 스케줄러로그테이블삭제생성 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 스케줄러로그테이블삭제생성(ObjectDictionary odParams, out DataSet ds)
        {
            // Empties glog with TRUNCATE TABLE. A failure returns -1 instead of the -90 used
            // elsewhere, though Execute reports either as -4.
            ds = null;
            int nRows;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"         
                TRUNCATE TABLE glog
            ", string.Empty);

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteNonQuery(szQuery, out nRows) != 0)
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: 아마란스로그조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 아마란스로그조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads GAPI_SRLOG entries newest first, by log_date, then log_time_msec descending.
            // contract_id, start_date and end_date are independent optional filters, and the dates
            // include both ends. service_type matches api_code values that end in :: followed by
            // it, so abc gives api_code like '%::abc'.
            ds = null;

            string szContractId = GetParamString(odParams, "contract_id");
            string szStartDate = GetParamString(odParams, "start_date");
            string szEndDate = GetParamString(odParams, "end_date");
            string szServiceType = GetParamString(odParams, "service_type");

            string szWhere = string.Empty;

            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = szContractId.Replace("'", "''");
                szWhere += string.Format(" AND contract_id = '{0}'", szContractId);
            }
            if (!string.IsNullOrEmpty(szStartDate))
            {
                szStartDate = szStartDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date >= '{0}'", szStartDate);
            }

            if (!string.IsNullOrEmpty(szEndDate))
            {
                szEndDate = szEndDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date <= '{0}'", szEndDate);
            }

            if (!string.IsNullOrEmpty(szServiceType))
            {
                szServiceType = szServiceType.Replace("'", "''");
                szWhere += string.Format(" AND api_code like '%::{0}'", szServiceType);
            }

            string szQuery = string.Format
             (@"
                SELECT 
                    CONTRACT_ID     as contract_id
                    ,GUBUN          as gubun
                    ,LOG_DATE       as log_date
                    ,LOG_TIME_MSEC  as log_time_msec
                    ,AMA10_ID       as ama10_id
                    ,API_CODE       as api_code
                    ,API_URL        as api_url
                    ,LOG_STIME      as log_stime
                    ,LOG_SMESSAGE   as log_smessage
                    ,LOG_RTIME      as log_rtime
                    ,LOG_RMESSAGE   as log_rmessage
                FROM
                    GAPI_SRLOG
                WHERE 
                    1=1
                    {0}
                ORDER BY log_date desc, log_time_msec desc
            ", szWhere);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: 아마란스로그개수조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 아마란스로그개수조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Counts the GAPI_SRLOG rows under the same filters as the list query and returns the
            // count itself as the result. 42 matching rows give 42 from this method and from
            // Execute.
            ds = null;

            string szContractId = GetParamString(odParams, "contract_id");
            string szStartDate = GetParamString(odParams, "start_date");
            string szEndDate = GetParamString(odParams, "end_date");
            string szServiceType = GetParamString(odParams, "service_type");

            string szWhere = string.Empty;

            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = szContractId.Replace("'", "''");
                szWhere += string.Format(" AND contract_id = '{0}'", szContractId);
            }
            if (!string.IsNullOrEmpty(szStartDate))
            {
                szStartDate = szStartDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date >= '{0}'", szStartDate);
            }

            if (!string.IsNullOrEmpty(szEndDate))
            {
                szEndDate = szEndDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date <= '{0}'", szEndDate);
            }

            if (!string.IsNullOrEmpty(szServiceType))
            {
                szServiceType = szServiceType.Replace("'", "''");
                szWhere += string.Format(" AND api_code like '%::{0}'", szServiceType);
            }

            string szQuery = string.Format
             (@"
                SELECT 
                    count(*) as count
                FROM
                    GAPI_SRLOG
                WHERE 
                    1=1
                    {0}
            ", szWhere);

            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            // The checks run left to right, so ds is looked at only after the query succeeded. A
            // result without a table, a row or a count column returns -90.
            if (ExecuteReader(szQuery, out ds) != 0 || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1 || !ds.Tables[0].Columns.Contains("count"))
            {
                return -90;
            }

            string szCount = ds.Tables[0].Rows[0]["count"].ToString();

            // An empty count value is read as 0 before int.Parse.
            if (szCount == string.Empty)
            {
                szCount = "0";
            }

            return int.Parse(szCount);
        }

        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: 아마란스로그삭제 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 아마란스로그삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Deletes GAPI_SRLOG rows under the same filters and returns the number of rows
            // removed. With no filters, every row is deleted.
            ds = null;

            string szContractId = GetParamString(odParams, "contract_id");
            string szStartDate = GetParamString(odParams, "start_date");
            string szEndDate = GetParamString(odParams, "end_date");
            string szServiceType = GetParamString(odParams, "service_type");

            string szWhere = string.Empty;

            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = szContractId.Replace("'", "''");
                szWhere += string.Format(" AND contract_id = '{0}'", szContractId);
            }
            if (!string.IsNullOrEmpty(szStartDate))
            {
                szStartDate = szStartDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date >= '{0}'", szStartDate);
            }

            if (!string.IsNullOrEmpty(szEndDate))
            {
                szEndDate = szEndDate.Replace("'", "''");
                szWhere += string.Format(" AND log_date <= '{0}'", szEndDate);
            }

            if (!string.IsNullOrEmpty(szServiceType))
            {
                szServiceType = szServiceType.Replace("'", "''");
                szWhere += string.Format(" AND api_code like '%::{0}'", szServiceType);
            }

            string szQuery = string.Format
             (@"
                DELETE FROM 
                    GAPI_SRLOG
                WHERE 
                    1=1
                    {0}
            ", szWhere);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            int ret = 0;

            if (ExecuteNonQuery(szQuery, out ret) != 0)
            {
                return -90;
            }

            return ret;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: 아마란스로그전체삭제 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 아마란스로그전체삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Empties gapi_srlog with TRUNCATE TABLE and returns ExecuteNonQuery's code directly,
            // so a failure shows up as the manager's own code rather than -90.
            ds = null;

            string szQuery = string.Format
             (@"TRUNCATE TABLE gapi_srlog");


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            int ret = -1;

            return ExecuteNonQuery(szQuery, out ret);
        }

        /// <summary>
        /// Reads gtrack_log entries ordered by log_date and log_time. The date range applies only
        /// when both ends are given and includes them, and contract_id is an optional exact match.
        /// </summary>
        public int 설정변경로그조회(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;
            string szQuery = string.Empty;
            string szWhere = string.Empty;
            string szContractId = string.Empty;
            string szStartDate = string.Empty;
            string szEndDate = string.Empty;

            szContractId = GetParamString(odParams, "contract_id");

            szStartDate = GetParamString(odParams, "start_date");
            szEndDate = GetParamString(odParams, "end_date");

            if (!string.IsNullOrEmpty(szStartDate) && !string.IsNullOrEmpty(szEndDate))
            {
                szWhere = "AND ( log_date >= '" + szStartDate.Replace("'", "''") + "' AND log_date <= '" + szEndDate.Replace("'", "''") + "' )";
            }
            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = "AND contract_id = '" + szContractId.Replace("'", "''") + "' ";
            }


            szQuery = string.Format
             (@"
                            
                select 
                    log_date,
                    log_time,
                    contract_id,
                    bank_user_id,
                    user_ip,
                    message,
                    config_info1,
                    config_info2,
                    config_info3,
                    config_info4,
                    menu_name,
                    menu_id
                from gtrack_log
                    where 1=1
                    {0}
                    {1}
                order by log_date, log_time
            ", szWhere, szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// Same gtrack_log query as 설정변경로그조회, with an extra optional exact match on log_time. Every
        /// filter is independent.
        /// </summary>
        public int 상세정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;
            string szQuery = string.Empty;

            string szWhere = string.Empty;
            string szSelCntName = string.Empty;
            string szContractId = string.Empty;
            string szStartDate = string.Empty;
            string szEndDate = string.Empty;
            string szLogTime = string.Empty;

            szContractId = GetParamString(odParams, "contract_id");
            szStartDate = GetParamString(odParams, "start_date");
            szEndDate = GetParamString(odParams, "end_date");
            szLogTime = GetParamString(odParams, "log_time");

            if (!string.IsNullOrEmpty(szContractId))
            {
                szContractId = "AND contract_id = '" + szContractId.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(szStartDate) && !string.IsNullOrEmpty(szEndDate))
            {
                szWhere = "AND log_date >= '" + szStartDate.Replace("'", "''") + "' AND log_date <= '" + szEndDate.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(szLogTime))
            {
                szLogTime = "AND log_time = '" + szLogTime.Replace("'", "''") + "' ";
            }

            szQuery = string.Format
             (@"
                            
                select 
                    log_date,
                    log_time,
                    contract_id,
                    bank_user_id,
                    user_ip,
                    message,
                    config_info1,
                    config_info2,
                    config_info3,
                    config_info4,
                    menu_name,
                    menu_id
                from gtrack_log
                    where 1=1
                    {0}
                    {1}
                    {2}
                order by log_date, log_time
            ", szWhere, szLogTime, szContractId);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: MSSQL버전조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int MSSQL버전조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns the server version text from @@version, a SQL Server construct that the
            // dialect rewrites leave untouched.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"       
               select @@version
            ", string.Empty);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }



        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: DATABASE별사이즈조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int DATABASE별사이즈조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Runs DBCC SQLPERF(LOGSPACE). On SQL Server this returns the transaction-log size and
            // the percentage used for each database as the result set.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"       
               dbcc sqlperf(logspace)
            ", string.Empty);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: DZICUBE정보조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int DZICUBE정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Runs sp_helpdb for the database named in the literal, which on SQL Server returns
            // that database's size and file details.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"       
               sp_helpdb insidebankdb
            ", string.Empty);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// <br>Created Date	: 2013.02.28</br>
        /// <br>Description	: DZICUBE테이블사이즈정보조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int DZICUBE테이블사이즈정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            // For each user table (xtype 'U'), sums the reserved 8 KB pages in sysindexes over
            // index IDs 0, 1 and 255, which on SQL Server cover the heap, the clustered index and
            // text or image data. Pages times 8192 / 1024 gives kilobytes, and that times 0.001
            // gives a rounded megabyte figure: 256 pages give 2048KB and 2MB. MIN(o.name) supplies
            // the name because the grouping is by table ID. The largest tables come first.
            ds = null;
            string szQuery = string.Empty;

            szQuery = string.Format
             (@"       
                select 
                  convert(varchar(30), MIN(o.name)) as t_name, 
                  LTRIM(STR(SUM(reserved) * 8192.0 / 1024.0, 15, 0) + 'KB') as t_size,
                  LTRIM(STR((SUM(reserved) * 8192.0 / 1024.0) * 0.001, 15, 0) + 'MB') as m_size 
                from sysindexes i 
                    inner join sysobjects o On o.id = i.id 
                where i.indid in (0, 1, 255) 
                    and o.xtype = 'U' 
                        group by i.id 
                    order by SUM(reserved) * 8192.0 / 1024.0 desc
            ", string.Empty);


            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2013.07.15</br>
        /// <br>Description	: 펌뱅킹 로그조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 펌뱅킹로그조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Returns all columns of GFB_SRLOG with TR_DATE between fromDate and toDate inclusive,
            // newest first. Both dates are required, and each returns -1 with a message naming it.
            // This handler runs its query without writing it to Trace.
            ds = null;
            string szQuery = string.Empty;
            string szWhere = string.Empty;
            string szFromDate = string.Empty;
            string szToDate= string.Empty;

            szFromDate = GetParamString(odParams, "fromDate");
            szToDate = GetParamString(odParams, "toDate");


            if (string.IsNullOrEmpty(szFromDate))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[fromDate]";
                return -1;
            }

            if (string.IsNullOrEmpty(szToDate))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[toDate]";
                return -1;
            }

            szWhere = "AND ( TR_DATE >= '" + szFromDate.Replace("'", "''") + "' AND TR_DATE <= '" + szToDate.Replace("'", "''") + "' )";


            szQuery = string.Format
             (@"       
                SELECT *
                FROM GFB_SRLOG
                    WHERE 1=1
                    {0}
                ORDER BY TR_DATE DESC
            ", szWhere);

            
            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            return 0;
        }


        /// <summary>
        /// Returns two tables that describe a message layout. The first, named firmLogInfo, lists
        /// the common items of a bank and banking type from gfb_service_cdata. The second, named
        /// firmLogInfo_dtl, lists the items of one service_cd and sr_type from gfb_service_pdata,
        /// ordered by item number. Missing bank_id, banking_type_id, sr_type and service_cd return
        /// -1, -2, -3 and -4 respectively, each with a message, though Execute reports all of them
        /// as -4.
        /// </summary>
        public int 펌뱅킹_서비스전문정보조회(ObjectDictionary odParams, out DataSet ds)
        {
            ds = null;
            string szQuery = string.Empty;    
            string szQuery_DTL = string.Empty;    
            
            DataSet ds_dtl = null;

            string szBankId = GetParamString(odParams, "bank_id");
            if (string.IsNullOrEmpty(szBankId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[bank_id]";
                return -1;
            }

            string szBankingTypeId = GetParamString(odParams, "banking_type_id");
            if (string.IsNullOrEmpty(szBankingTypeId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[banking_type_id]";
                return -2;
            }

            string szSrType = GetParamString(odParams, "sr_type");
            if (string.IsNullOrEmpty(szSrType))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[sr_type]";
                return -3;
            }

            string szServiceCd = GetParamString(odParams, "service_cd");
            if (string.IsNullOrEmpty(szServiceCd))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[service_cd]";
                return -4;
            }

            // Quotes are doubled only after every required check has passed, so an early return
            // never sees the escaped values.
            szBankId = szBankId.Replace("'", "''");
            szBankingTypeId = szBankingTypeId.Replace("'", "''");
            szSrType = szSrType.Replace("'", "''");
            szServiceCd = szServiceCd.Replace("'", "''");

            szQuery = string.Format
                (@"
                SELECT 
	                  data_no AS 순번
	                , data_nm AS 항목
	                , data_type AS 형식
	                , data_len AS 길이
	                , data_desc AS 설명
                FROM
	                gfb_service_cdata
                WHERE
	                bank_id = '{0}'
	                AND banking_type_id = '{1}'
            ", szBankId, szBankingTypeId);

            szQuery_DTL = string.Format(
                @"
                SELECT 
	                  data_no AS 순번
	                , data_nm AS 항목
	                , data_type AS 형식
	                , data_len AS 길이
	                , data_desc AS 설명
                FROM
	                gfb_service_pdata
                WHERE
	                bank_id = '{0}'
	                AND banking_type_id = '{1}'
	                AND service_cd = '{2}'
	                AND sr_type = '{3}'

                ORDER BY 
	                순번 ASC
            ", szBankId, szBankingTypeId, szServiceCd, szSrType);

            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            // The first table is named before the second query runs, so callers can find both
            // tables by name.
            if (ds.Tables[0] != null)
            {
                ds.Tables[0].TableName = "firmLogInfo";
            }

            if (ExecuteReader(szQuery_DTL, out ds_dtl) != 0)
            {
                return -90;
            }

            if (ds_dtl.Tables[0] != null)
            {
                // The detail table is copied because a DataTable can belong to only one DataSet.
                // The copy becomes Tables[1] and is then renamed.
                ds.Tables.Add(ds_dtl.Tables[0].Copy());
                ds.Tables[1].TableName = "firmLogInfo_dtl";
            }

            return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.07.15</br>
        /// <br>Description	: 기업별환경설정 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 기업별환경설정조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Reads CONFIG_INFO for one CONTRACT_ID from GSYS_ENV_CO. The parameter key is the
            // upper-case CONTRACT_ID, and a missing key is compared as ''.
            ds = null;
            string szQuery = string.Empty;


            string szContractId = GetParamString(odParams, "CONTRACT_ID");

                szQuery = string.Format
                 (@"   
                        SELECT CONFIG_INFO 
                            FROM GSYS_ENV_CO
                        WHERE CONTRACT_ID = '{0}' ", szContractId.Replace("'", "''"));

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.07.15</br>
        /// <br>Description	: 기업별환경설정저장 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 기업별환경설정저장(ObjectDictionary odParams, out DataSet ds)
        {
            // Overwrites CONFIG_INFO for one CONTRACT_ID, and both keys are required (-1 with a
            // message). It only updates, so a contract with no GSYS_ENV_CO row stays absent and 0
            // is still returned.
            ds = null;
            string szQuery = string.Empty;
            int nRows;

            string szConfigInfo = GetParamString(odParams, "CONFIG_INFO");
            string szContractId = GetParamString(odParams, "CONTRACT_ID");

            // [필수입력]
            if (string.IsNullOrEmpty(szConfigInfo))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[CONFIG_INFO]";
                return -1;
            }
            if (string.IsNullOrEmpty(szContractId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[CONTRACT_ID]";
                return -1;
            }

                szQuery = string.Format
             (@" 
                            UPDATE GSYS_ENV_CO
                            SET CONFIG_INFO ='{0}'
                            WHERE CONTRACT_ID = '{1}'  ", szConfigInfo.Replace("'", "''"), szContractId.Replace("'", "''"));


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.11.11</br>
        /// <br>Description	: 맞춤서비스조회 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 맞춤서비스조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Lists the contract_id and service_cd pairs in GCUSTSVC_AUTH_INFO, for all contracts
            // or for the one in CONTRACT_ID, ordered by contract_id.
            ds = null;
            string szQuery = string.Empty;
            string szWhere = string.Empty;

            string szContractId = GetParamString(odParams, "CONTRACT_ID");
            if (!string.IsNullOrEmpty(szContractId))
            {
                szWhere = "AND contract_id = '" + szContractId.Replace("'", "''") + "'";
            }

                szQuery = string.Format
                 (@"   
                SELECT 
                    contract_id,
                    service_cd
                FROM GCUSTSVC_AUTH_INFO
                    WHERE 1=1
                    {0}
                    ORDER BY contract_id ASC
            ", szWhere);

                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                 if (ExecuteReader(szQuery, out ds) != 0)
                  {
                      return -90;
                  }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.11.11</br>
        /// <br>Description	: 맞춤서비스등록 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 맞춤서비스등록(ObjectDictionary odParams, out DataSet ds)
        {
            // Adds one contract_id and service_cd pair, both required. The INSERT has no column
            // list, so the table must have exactly these two columns in this order. Whether a
            // duplicate pair is accepted is decided by the table's own constraints, and a
            // rejection returns -90.
            ds = null;
            int nRows;
            string szQuery = string.Empty;


            string szContractId = GetParamString(odParams, "contract_id");
            string szServiceCd = GetParamString(odParams, "service_cd");

            // [필수입력]
            if (string.IsNullOrEmpty(szContractId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[contract_id]";
                return -1;
            }
            if (string.IsNullOrEmpty(szServiceCd))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[service_cd]";
                return -1;
            }

                szQuery = string.Format
             (@"
                        INSERT INTO GCUSTSVC_AUTH_INFO VALUES ('{0}', '{1}')", szContractId.Replace("'", "''"), szServiceCd.Replace("'", "''"));


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.11.11</br>
        /// <br>Description	: 맞춤서비스삭제 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 맞춤서비스삭제(ObjectDictionary odParams, out DataSet ds)
        {
            // Removes one contract_id and service_cd pair, both required. 0 is returned even when
            // no row matched.
            ds = null;
            int nRows;
            string szQuery = string.Empty;


            string szContractId = GetParamString(odParams, "contract_id");
            string szServiceCd = GetParamString(odParams, "service_cd");

            // [필수입력]
            if (string.IsNullOrEmpty(szContractId))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[contract_id]";
                return -1;
            }
            if (string.IsNullOrEmpty(szServiceCd))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[service_cd]";
                return -1;
            }

                szQuery = string.Format
             (@"
                        DELETE FROM GCUSTSVC_AUTH_INFO
                            WHERE 1=1
                                AND CONTRACT_ID = '{0}'
                                AND SERVICE_CD = '{1}'", szContractId.Replace("'", "''"), szServiceCd.Replace("'", "''"));


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.11.11</br>
        /// <br>Description	: 맞춤서비스삭제 일괄 수행</br>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 맞춤서비스삭제일괄(ObjectDictionary odParams, out DataSet ds)
        {
            // Runs the sql parameter as it is. Format with only {0} returns the text unchanged, so
            // braces inside the statement do not disturb it.
            ds = null;
            int nRows;
            string szQuery = string.Empty;

            string szSql = GetParamString(odParams, "sql");

            // [필수입력]
            if (string.IsNullOrEmpty(szSql))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[sql]";
                return -1;
            }

                szQuery = string.Format("{0}", szSql);


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteNonQuery(szQuery, out nRows) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2014.11.13</br>
        /// <br>Description	: 암호화대상데이터조회
        /// </br></summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 암호화대상데이터조회(ObjectDictionary odParams, out DataSet ds)
        {
            // Selects the comma-separated ColumnNames from TableName; both are required and go
            // into the statement as given. The rows pass through ExecuteReader, so columns whose
            // names appear in _arEncColumnName come back already decrypted when M_CRYPTO is set.
            ds = null;

            string szQuery = string.Empty;

            string szTableNm = GetParamString(odParams, "TableName");

            if (string.IsNullOrEmpty(szTableNm))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[TableName]";
                return -1;
            }

            string szCombinedColumn = GetParamString(odParams, "ColumnNames");

            if (string.IsNullOrEmpty(szCombinedColumn))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[ColumnNames]";
                return -1;
            }

                szQuery = "SELECT " + szCombinedColumn + " FROM " + szTableNm;


                Trace.WriteLine("------------------------------------------------------------------");
                Trace.WriteLine("szQuery:" + szQuery);
                Trace.WriteLine("------------------------------------------------------------------");

                if (ExecuteReader(szQuery, out ds) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2015.09.04</br>
        /// <br>Description	: 암호화데이터전환
        /// </br></summary>
        /// <param name="ds"></param>
        /// <returns></returns>		
        public int 암호화데이터전환(ObjectDictionary odParams, out DataSet ds)
        {
            // Writes encrypted values back to TableName from a DataTable built by the caller. For
            // each row it builds an UPDATE that sets every column in ColumnNames from the column
            // of the same name plus _ENC, skipping empty values, and matches the row on the
            // PrimaryKeys columns. Rows are skipped when the table has an EncYn column that is not
            // Y. All four inputs are required, each returning -1 with a message, and a failed
            // batch call returns -90.
            string[] arUpdQuery = null;
            ds = null;

            // [필수입력] TableName
            string szTableNm = GetParamString(odParams, "TableName");
            if (string.IsNullOrEmpty(szTableNm))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[TableName]";
                return -1;
            }

            // [필수입력] PrimaryKeys
            string szPrimaryKeys = GetParamString(odParams, "PrimaryKeys");
            if (string.IsNullOrEmpty(szPrimaryKeys))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[PrimaryKeys]";
                return -1;
            }

            // [필수입력] ColumnNames
            string szColumnNames = GetParamString(odParams, "ColumnNames");
            if (string.IsNullOrEmpty(szColumnNames))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[ColumnNames]";
                return -1;
            }

            // [필수입력] dataTable
            DataTable dtTable = odParams["dataTable"] as DataTable;
            if (dtTable == null || dtTable.Rows.Count == 0)
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[dataTable]";
                return -1;
            }


            // Variables
            int nDefaultMaxRow = 1000;
            int nCopiedRowCnt = 0;
            int nQueryCnt = 0;
            System.Text.StringBuilder sbUpdQuery = new StringBuilder(string.Empty);
            // Split drops empty entries, so doubled or trailing commas are ignored. Names are not
            // trimmed, so a space after a comma stays part of the name.
            string[] arColumns = szColumnNames.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            string[] arPrimaryKeys = szPrimaryKeys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // nDefaultMaxRow 당 Loop.Cnt 산출 
            double dLoopCnt = Math.Ceiling(Convert.ToDouble(dtTable.Rows.Count) / nDefaultMaxRow);

            // One slot per batch of up to 1000 rows: the row count divided by 1000, rounded up.
            // 2500 rows give 3 slots, holding 1000, 1000 and 500 rows.
            arUpdQuery = new string[Convert.ToInt32(dLoopCnt)];

            System.Text.StringBuilder sbSetColumns;
            System.Text.StringBuilder sbWhereClause;
            foreach (DataRow drRow in dtTable.Rows)
            {
                if (!dtTable.Columns.Contains("EncYn") || drRow["EncYn"].ToString().Equals("Y"))
                {
                    sbSetColumns = new StringBuilder(string.Empty);
                    foreach (string szCol in arColumns)
                    {
                        // A column is included only when its _ENC value is non-empty, so a row can
                        // update fewer columns than ColumnNames lists.
                        if (!string.IsNullOrEmpty(Convert.ToString(drRow[szCol + "_ENC"])))
                        {
                            if (sbSetColumns.ToString() != string.Empty)
                            {
                                sbSetColumns.Append(", ");
                            }
                            sbSetColumns.Append(szCol + " = '" + Convert.ToString(drRow[szCol + "_ENC"]).Replace("'", "''") + "'");
                            sbSetColumns.AppendLine();
                        }
                    }

                    sbWhereClause = new StringBuilder(string.Empty);
                    foreach (string szKey in arPrimaryKeys)
                    {
                        if (sbWhereClause.ToString() != string.Empty)
                        {
                            sbWhereClause.Append(" AND ");
                        }
                        // Key values are read from the column named by the lower-cased key, while
                        // the WHERE clause uses the key as given; the key ACCT_SEQ reads column
                        // acct_seq.
                        sbWhereClause.Append(szKey + " = '" + Convert.ToString(drRow[szKey.ToLower()]).Replace("'", "''") + "'");
                        sbWhereClause.AppendLine();
                    }

                    sbUpdQuery.Append("UPDATE " + szTableNm + " SET");
                    sbUpdQuery.AppendLine();
                    sbUpdQuery.Append(sbSetColumns.ToString());
                    sbUpdQuery.Append("WHERE " + sbWhereClause.ToString() + ";");
                    sbUpdQuery.AppendLine();
                }

                // Every row counts toward the batch, skipped ones included, so batch boundaries
                // follow row positions. A batch is flushed at 1000 rows, or in the last slot when
                // the counter equals the row count modulo 1000. With 2500 rows the flushes come
                // after rows 1000, 2000 and 2500, the last one when nQueryCnt is 2 and the counter
                // is 500.
                nCopiedRowCnt++;
                if (nCopiedRowCnt == nDefaultMaxRow || (nQueryCnt == dLoopCnt - 1 && nCopiedRowCnt == dtTable.Rows.Count % nDefaultMaxRow))        // nDefaultMaxRow 까지 Row를 String에 Copy 했거나 || 마지막 Query && Loop가 남은 개체수
                {
                    arUpdQuery[nQueryCnt] = sbUpdQuery.ToString();
                    sbUpdQuery = new StringBuilder(string.Empty);

                    nQueryCnt++;
                    nCopiedRowCnt = 0;
                }
            }

                // All batches go together to the array form of ExecuteNonQuery, which rewrites
                // each one for the dialect before running them.
                if (ExecuteNonQuery(arUpdQuery) != 0)
                {
                    return -90;
                }

                return 0;
        }

        /// <summary>
        /// <br>Created Date	: 2015.09.04</br>
        /// <br>Description	: 암호화설정저장 수행
        /// </br></summary>
        /// <param name="ds"></param>		
        public int 암호화설정저장(ObjectDictionary odParams, out DataSet ds)
        {
            // Saves crypt_mode, and privacy_yn into pi_encrypt_yn, in GSYS_CONFIG. Both are
            // required (-1 with a message). The table is read first: when any row exists, every
            // row is updated, because the UPDATE has no WHERE clause; otherwise one row is
            // inserted.
            ds = null;
            string szQuery = "";

            // [필수입력] crypt_mode
            string szCryptMode = GetParamString(odParams, "crypt_mode");
            if (string.IsNullOrEmpty(szCryptMode))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[crypt_mode]";
                return -1;
            }

            // [필수입력] privacy_yn
            string szPrivacyYn = GetParamString(odParams, "privacy_yn");
            if (string.IsNullOrEmpty(szPrivacyYn))
            {
                _szLastErrorMessage = "필수입력 항목이 없습니다.\n[privacy_yn]";
                return -1;
            }

            szCryptMode = szCryptMode.Replace("'", "''");
            szPrivacyYn = szPrivacyYn.Replace("'", "''");

            // 개인정보저장 설정 확인
            szQuery = "SELECT * FROM GSYS_CONFIG";
            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");
            if (ExecuteReader(szQuery, out ds) != 0)
            {
                return -90;
            }

            // The out ds still holds this SELECT result when the method returns, so the caller
            // sees the settings as they were before the write.
            if (ds.Tables[0].Rows.Count > 0)
            {
                szQuery = "UPDATE GSYS_CONFIG SET crypt_mode = '" + szCryptMode + "', "
                        + "pi_encrypt_yn = '" + szPrivacyYn + "';";
            }
            else
            {
                szQuery = "INSERT INTO GSYS_CONFIG (crypt_mode, pi_encrypt_yn) values "
                        + "('" + szCryptMode + "', '" + szPrivacyYn + "');";
            }
            Trace.WriteLine("------------------------------------------------------------------");
            Trace.WriteLine("szQuery:" + szQuery);
            Trace.WriteLine("------------------------------------------------------------------");

            int ret = -1;

            // A non-zero code from the write returns -90, and success returns 0 whatever the
            // affected count.
            if (ExecuteNonQuery(szQuery, out ret) != 0)
            {
                return -90;
            }

            return 0;
        }

        #endregion
        #endregion

    }
}
