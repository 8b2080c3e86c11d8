/*
 * Keeps one ADO.NET connection to PostgreSQL, SQL Server, SQLite or ODBC, with the provider chosen
 * by DbType, and runs queries and statements on it under a single lock. Connect opens a connection
 * to test the settings. With UsePermanentConnection it keeps that connection in _conn; otherwise
 * it disposes it, and each later call opens and disposes its own connection through
 * OpenConnection. Query results are copied into a DataSet, one table per result set, or handed
 * back as a live reader, and statements can be batched in one transaction. The connect and execute
 * methods catch exceptions, return -1 and keep the text in LastErrorMessage, and return 0 on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using Microsoft.Data.Sqlite;
using Npgsql;

namespace NewInsManager.RENSANEX.Database
{
    /// <summary>
    /// 데이터베이스 연결 및 SQL 실행 관리자
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// 데이터베이스 종류 (값은 InsConfigure.DbType 의 코드를 따른다)
        /// </summary>
        public enum DatabaseType
        {
            /// <summary>
            /// D1000 casts GConfigure.DB_TYPE straight to this enum and stores (int) of the
            /// selection back, so these numbers are what the configuration holds; renumbering
            /// changes how saved settings are read.
            /// </summary>
            MSSQL = 1,
            POSTGRE = 6,
            SQLITE = 7,
            ODBC = 8
        }

        /// <summary>
        /// Non-null only after a successful Connect with UsePermanentConnection; OpenConnection
        /// hands this one out instead of opening a temporary connection.
        /// </summary>
        private DbConnection _conn = null;
        /// <summary>
        /// Set after any successful Connect, even when the connection was disposed again in
        /// non-permanent mode, so the state properties mean "last Connect worked", not "a
        /// connection is open now".
        /// </summary>
        private bool _bConnected = false;
        private string _szLastErrorMessage = string.Empty;
        /// <summary>
        /// Serializes Connect, Close and every execution so the shared connection is never used by
        /// two threads at once; the reader overload leaves the lock while its reader is still open.
        /// </summary>
        private readonly object _lock = new object();

        public DatabaseManager()
        {
            DbType = DatabaseType.POSTGRE;
            UsePermanentConnection = true;
            CommandTimeout = 30; // ADO.NET 기본값
            // The service gets a back reference through M_DB, so the manager and its service
            // always come as a pair.
            Service = new DatabaseService();
            Service.M_DB = this;
        }

        #region 속성 정의
        public DatabaseType DbType { get; set; }

        public string ConnectionString { get; set; }

        /// <summary>
        /// true 이면 Connect 한 연결을 Close 까지 유지한다. false 이면 실행할 때마다 연결한다.
        /// </summary>
        public bool UsePermanentConnection { get; set; }

        /// <summary>
        /// SQL 실행 제한 시간(초)
        /// </summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// 이 관리자를 사용하는 데이터베이스 서비스
        /// </summary>
        public DatabaseService Service { get; private set; }

        public string LastErrorMessage
        {
            get { return _szLastErrorMessage; }
        }

        public bool PGConnectionState
        {
            // Example: a manager connected with DbType SQLITE returns false here and true from
            // SQLConnectionState.
            get { return _bConnected && DbType == DatabaseType.POSTGRE; }
        }

        public bool MSConnectionState
        {
            get { return _bConnected && DbType == DatabaseType.MSSQL; }
        }

        public bool SQLConnectionState
        {
            get { return _bConnected && DbType == DatabaseType.SQLITE; }
        }
        #endregion

        #region 연결
        /// <summary>
        /// 데이터베이스에 연결한다.
        /// </summary>
        /// <returns>0:성공 --:실패</returns>
        public int Connect()
        {
            lock (_lock)
            {
                try
                {
                    // Closing first disposes any connection kept by an earlier Connect and clears
                    // _bConnected, so if the new open fails the manager is left disconnected
                    // rather than on the old connection.
                    Close();

                    // DbType and ConnectionString are read at this moment, so both must be set
                    // before Connect is called.
                    DbConnection conn = CreateConnection();
                    conn.Open();
                    if (UsePermanentConnection)
                    {
                        _conn = conn;
                    }
                    else
                    {
                        // In non-permanent mode the open only proves the settings work; every
                        // later call opens its own connection.
                        conn.Dispose();
                    }
                    _bConnected = true;
                    return 0;
                }
                catch (Exception ex)
                {
                    return SetError("데이터베이스 연결 중 오류가 발생했습니다.", ex);
                }
            }
        }

        /// <summary>
        /// 연결을 닫는다. 여러 번 호출해도 된다.
        /// </summary>
        public void Close()
        {
            // Connect calls this while already holding _lock; C# lock is re-entrant for the same
            // thread, so this does not deadlock.
            lock (_lock)
            {
                _bConnected = false;
                if (_conn != null)
                {
                    _conn.Dispose();
                    _conn = null;
                }
            }
        }

        private DbConnection CreateConnection()
        {
            switch (DbType)
            {
                case DatabaseType.MSSQL: return new SqlConnection(ConnectionString);
                case DatabaseType.SQLITE: return new SqliteConnection(ConnectionString);
                case DatabaseType.ODBC: return new OdbcConnection(ConnectionString);
                // POSTGRE and any value not listed, such as a cast from an unknown code, both get
                // an Npgsql connection.
                default: return new NpgsqlConnection(ConnectionString);
            }
        }

        /// <summary>
        /// 유지 중인 연결, 없으면 새로 연 연결을 돌려준다.
        /// </summary>
        private DbConnection OpenConnection(out bool bTemporary)
        {
            // When bTemporary comes back true the caller owns the new connection and must dispose
            // it; the kept connection is never disposed by callers.
            bTemporary = _conn == null;
            if (!bTemporary) { return _conn; }

            DbConnection conn = CreateConnection();
            conn.Open();
            return conn;
        }

        private int SetError(string szMessage, Exception ex)
        {
            // The user sees the fixed message, a newline and the exception message; the full
            // exception with stack goes to Trace only.
            _szLastErrorMessage = szMessage + "\n" + ex.Message;
            Trace.WriteLine(ex.ToString());
            return -1;
        }
        #endregion

        #region 조회
        public int ExecuteReader(string szQuery, out DataSet ds)
        {
            return ExecuteReader(szQuery, string.Empty, out ds);
        }

        public int ExecuteReader(string szQuery, string szDataSetName, out DataSet ds)
        {
            return ExecuteReader(szQuery, szDataSetName, null, out ds);
        }

        public int ExecuteReader(string szQuery, Dictionary<string, object> dicParam, out DataSet ds)
        {
            return ExecuteReader(szQuery, string.Empty, dicParam, out ds);
        }

        private int ExecuteReader(string szQuery, string szDataSetName, Dictionary<string, object> dicParam, out DataSet ds)
        {
            // Stays null on failure, so callers must check the return code before using ds.
            ds = null;
            lock (_lock)
            {
                bool bTemporary = false;
                DbConnection conn = null;
                try
                {
                    conn = OpenConnection(out bTemporary);
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = szQuery;
                        cmd.CommandTimeout = CommandTimeout;
                        AddParameters(cmd, dicParam);
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            DataSet dsResult = string.IsNullOrEmpty(szDataSetName) ? new DataSet() : new DataSet(szDataSetName);
                            // do-while reads the first result even when it has no rows, and each
                            // further result set adds a table: a batch of two SELECT statements
                            // gives Tables[0] and Tables[1].
                            do
                            {
                                dsResult.Tables.Add(ReadTable(reader));
                            } while (reader.NextResult());
                            ds = dsResult;
                        }
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    return SetError("조회 중 오류가 발생했습니다.", ex);
                }
                finally
                {
                    // Only a temporary connection is disposed; the kept one stays open for the
                    // next call.
                    if (bTemporary && conn != null) { conn.Dispose(); }
                }
            }
        }

        /// <summary>
        /// 조회 결과를 리더로 돌려준다. 리더를 닫으면 임시 연결도 닫힌다.
        /// </summary>
        public int ExecuteReader(string szQuery, out DbDataReader reader)
        {
            reader = null;
            lock (_lock)
            {
                bool bTemporary = false;
                DbConnection conn = null;
                try
                {
                    conn = OpenConnection(out bTemporary);
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = szQuery;
                    cmd.CommandTimeout = CommandTimeout;
                    // With a temporary connection, CloseConnection makes closing the reader also
                    // close that connection; with the kept connection Default is used so it stays
                    // open after the reader closes.
                    reader = cmd.ExecuteReader(bTemporary ? CommandBehavior.CloseConnection : CommandBehavior.Default);
                    return 0;
                }
                catch (Exception ex)
                {
                    // No reader was returned to own the temporary connection, so it is disposed
                    // here.
                    if (bTemporary && conn != null) { conn.Dispose(); }
                    return SetError("조회 중 오류가 발생했습니다.", ex);
                }
            }
        }

        /// <summary>
        /// A null dictionary adds no parameters; each key is used as the parameter name as given.
        /// </summary>
        private static void AddParameters(DbCommand cmd, Dictionary<string, object> dicParam)
        {
            if (dicParam == null) { return; }

            foreach (KeyValuePair<string, object> kvp in dicParam)
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = kvp.Key;
                // ADO.NET sends SQL NULL only for DBNull.Value, so a null value is turned into it.
                param.Value = kvp.Value ?? DBNull.Value;
                cmd.Parameters.Add(param);
            }
        }

        private static DataTable ReadTable(DbDataReader reader)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string szName = reader.GetName(i);
                // 같은 이름의 컬럼은 DataTable 규칙대로 번호를 붙인다.
                string szUnique = szName;
                // Example: three result columns named id become id, id1 and id2.
                for (int n = 1; dt.Columns.Contains(szUnique); n++) { szUnique = szName + n; }
                // SQLite 는 컬럼 형식이 없고 행마다 값의 형식이 다를 수 있어(정수 뒤의 실수 등) 값의 형식 그대로 둔다.
                dt.Columns.Add(szUnique, reader is SqliteDataReader ? typeof(object) : reader.GetFieldType(i));
            }

            // One buffer serves every row; Rows.Add copies the values into the new row, so reusing
            // the array is fine.
            object[] arValues = new object[reader.FieldCount];
            while (reader.Read())
            {
                reader.GetValues(arValues);
                dt.Rows.Add(arValues);
            }
            // Marks the loaded rows Unchanged so the table does not look like a set of pending
            // inserts.
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// 결과 컬럼 이름을 소문자로 바꾼다.
        /// </summary>
        public static void ColumnNameToLower(DataSet ds)
        {
            if (ds == null) { return; }

            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    // Renames the columns in place; nothing is returned and a null DataSet is
                    // ignored above.
                    dc.ColumnName = dc.ColumnName.ToLower();
                }
            }
        }
        #endregion

        #region 실행
        public int ExecuteNonQuery(string szQuery, out int nRows)
        {
            // One statement, no parameters, no transaction.
            return ExecuteNonQuery(new string[] { szQuery }, null, false, out nRows);
        }

        public int ExecuteNonQuery(string szQuery, out int nRows, bool bUseTransaction)
        {
            return ExecuteNonQuery(new string[] { szQuery }, null, bUseTransaction, out nRows);
        }

        public int ExecuteNonQuery(string szQuery, Dictionary<string, object> dicParam, out int nRows)
        {
            return ExecuteNonQuery(new string[] { szQuery }, dicParam, false, out nRows);
        }

        /// <summary>
        /// 여러 문장을 한 트랜잭션으로 실행한다. 하나라도 실패하면 모두 되돌린다.
        /// </summary>
        public int ExecuteNonQuery(string[] arQuery)
        {
            int nRows;
            // The affected row count is not returned by this overload; only 0 or -1 is.
            return ExecuteNonQuery(arQuery, null, true, out nRows);
        }

        /// <summary>
        /// nRows is the sum over all statements, or -1 on failure; the same dicParam is added to
        /// every statement.
        /// </summary>
        private int ExecuteNonQuery(string[] arQuery, Dictionary<string, object> dicParam, bool bUseTransaction, out int nRows)
        {
            nRows = 0;
            lock (_lock)
            {
                bool bTemporary = false;
                DbConnection conn = null;
                DbTransaction tran = null;
                try
                {
                    conn = OpenConnection(out bTemporary);
                    // Without a transaction, statements that ran before a failing one stay
                    // applied.
                    if (bUseTransaction) { tran = conn.BeginTransaction(); }

                    foreach (string szQuery in arQuery)
                    {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tran;
                            cmd.CommandText = szQuery;
                            cmd.CommandTimeout = CommandTimeout;
                            AddParameters(cmd, dicParam);
                            // Example: two UPDATE statements touching 3 and 2 rows leave nRows at
                            // 5.
                            nRows += cmd.ExecuteNonQuery();
                        }
                    }

                    if (tran != null) { tran.Commit(); }
                    return 0;
                }
                catch (Exception ex)
                {
                    if (tran != null)
                    {
                        // A failed rollback is only traced, so the error reported to the caller is
                        // the original one.
                        try { tran.Rollback(); }
                        catch (Exception exRollback) { Trace.WriteLine(exRollback.ToString()); }
                    }
                    nRows = -1;
                    return SetError("실행 중 오류가 발생했습니다.", ex);
                }
                finally
                {
                    // The transaction is disposed before the connection it belongs to.
                    if (tran != null) { tran.Dispose(); }
                    if (bTemporary && conn != null) { conn.Dispose(); }
                }
            }
        }
        #endregion
    }
}
