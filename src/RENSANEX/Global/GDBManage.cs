using System;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.Security.Permissions;

/// <summary>
/// 데이터베이스 컨트롤한다.
/// </summary>
namespace NewInsManager.RENSANEX.Global
{
	/// <summary>
    /// DatabaseManger 개체에 접근하기 위한 인터페이스
	/// </summary>
	[Serializable]
	public static class GDBManage
	{
		#region Method : public

        /// <summary>
        /// M_DB Source Object
        /// </summary>
        public static Database.DatabaseManager M_DB
        {
            // Every call in this class goes through this getter, so the target database is
            // whatever GContainer holds at call time, not a copy taken when the class loads.
            get { return GContainer.M_DB_MS; }
        }        

        /// <summary>
        /// 마지막으로 발생한 오류 메시지
        /// </summary>
        public static string LastErrorMessage
        {
            // Shared by every caller and never cleared on success, so it holds the last failure
            // from any method here, possibly from an earlier call.
            get { return _szLastErrorMessage; }
            set { _szLastErrorMessage = value; }
        }
      
        /// <summary>
        /// 내부에서 사용하는 지역 변수
        /// </summary>
		private static string _szLastErrorMessage = string.Empty;

		/// <summary>
		/// SQL 구문을 실행한다.
        /// DB Reader를 호출
		/// </summary>
        /// <param name="szQuery">실행하고자 하는 질의문.</param>
		/// <param name="dbReader">실행결과의 ADO.NET 데이터베이스 리더</param>	
		/// <returns>0이면 성공</returns>
        public static int ExecuteReader(string szQuery, out DbDataReader dbReader)
		{
            // A non-zero result means failure. Only then is the manager's error text copied, so a
            // successful call leaves the previous message in place.
            int nReturnValue = M_DB.ExecuteReader(szQuery, out dbReader);

			// 결과에 따라 처리를 달리한다.
            if (nReturnValue != 0)
			{				
				// ERROR가 발생한 경우 사후 처리
                LastErrorMessage = M_DB.LastErrorMessage;
			}

			return nReturnValue;
		}

		/// <summary>
		/// SQL 구문을 실행한다.
        /// DataSet로 데이터용
		/// </summary>
        /// <param name="szQuery">실행하고자 하는 질의문.</param>
        /// <param name="szDataSetName">실행결과로 리턴하는 DataSet의 이름.</param>
		/// <param name="dataSet">실행결과의 DataSet</param>
		/// <returns>0 이면 성공</returns>
        public static int ExecuteReader(string szQuery, string szDataSetName, out DataSet dataSet)
		{
            int nReturnValue = M_DB.ExecuteReader(szQuery, szDataSetName, out dataSet);

			// 결과에 따라 처리를 달리한다.
            if (nReturnValue != 0)
			{				
				// ERROR가 발생한 경우 사후 처리
                LastErrorMessage = M_DB.LastErrorMessage;
			}

			return nReturnValue;
		}

		/// <summary>
		/// SQL 구문을 실행한다.
        /// 리더를 사용하지 않고 , DataSet로 데이터받음
		/// </summary>
        /// <param name="szQuery">실행하고자 하는 질의문.</param>
		/// <param name="dataSet">실행결과의 DataSet</param>
		/// <returns>0 이면 성공</returns>
        public static int ExecuteReader(string szQuery, out DataSet dataSet)
		{
            // Passes an empty DataSet name, so the naming of the result is left to the manager's
            // default.
            return ExecuteReader(szQuery, string.Empty, out dataSet);
		}

		/// <summary>
		/// SQL 구문을 실행한다.
        /// 이건 Insert, Update , Delete 등등,,
		/// </summary>
        /// <param name="szQuery">실행하고자 하는 질의문.</param>
		/// <param name="nRows">질의문에 의해 영향을 받은 열의 개수.</param>
		/// <returns>0 이면 성공</returns>
        public static int ExecuteNonQuery(string szQuery, out int nRows)
		{
            int nReturnValue = M_DB.ExecuteNonQuery(szQuery, out nRows);

			// 결과에 따라 처리를 달리한다.
            if (nReturnValue != 0)
			{																
				// ERROR가 발생한 경우 사후 처리
                LastErrorMessage = M_DB.LastErrorMessage;
			}

			return nReturnValue;
		}

		/// <summary>
		/// SQL 구문을 실행한다.
        /// 트렌젝션처리 쿼리들 (여러개 쿼리실행중 하나라도 실패시 처리 롤백)
		/// </summary>
        /// <param name="arQuery">실행하고자 하는 질의문.</param>
		/// <returns>0 이면 성공</returns>
        public static int ExecuteNonQuery(string[] arQuery)
		{
            // All statements in the array run in one transaction. If any one fails, the whole
            // batch is rolled back and a single error code and message come back.
            int nReturnValue = M_DB.ExecuteNonQuery(arQuery);

			// 결과에 따라 처리를 달리한다.
            if (nReturnValue != 0)
			{																
				// ERROR가 발생한 경우 사후 처리
                LastErrorMessage = M_DB.LastErrorMessage;
			}

			return nReturnValue;
		}		

        #region ODBC method

        /// <summary>
        /// ODBC 연결 - 사용후 DatabaseManager 리턴
        /// </summary>
        /// <param name="szDSN"></param>
        /// <param name="szUID"></param>
        /// <param name="szPWD"></param>
        /// <param name="dbm"></param>
        /// <returns></returns>
        public static bool ODBCTestConnection(string szDSN, string szUID, string szPWD, out Database.DatabaseManager dbm)
        {
            // Set before the try so the finally block can test it even when construction throws.
            dbm = null;

            try
            {
                dbm = new Database.DatabaseManager();
                dbm.DbType = Database.DatabaseManager.DatabaseType.ODBC;
                // A non-permanent connection keeps this test from leaving an open connection
                // behind.
                dbm.UsePermanentConnection = false;
                // The password is placed in plain text in the connection string. Values containing
                // ';' or '=' would break the key/value format.
                dbm.ConnectionString = "DSN=" + szDSN + ";UID=" + szUID + ";PWD=" + szPWD + ";";

                // Connect returns 0 on success. Any other value is reported through the manager's
                // own message.
                if (dbm.Connect() != 0)
                {
                    LastErrorMessage = dbm.LastErrorMessage;
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                LastErrorMessage = "데이터베이스 연결 테스트 중 오류가 발생했습니다.\n" + err.ToString();
                Trace.WriteLine(LastErrorMessage);
                return false;
            }
            finally
            {
                try
                {
                    // The finally block always closes the manager, even after a successful
                    // connect. The dbm handed back through out is therefore closed, and a caller
                    // must reconnect before querying with it.
                    if (dbm != null)
                        dbm.Close();
                }
                catch (Exception err)
                {
                    // A failure while closing is only traced, so it never replaces the result
                    // already being returned.
                    Trace.WriteLine(err.ToString());
                }
            }
        }

        public static bool ODBCTestConnection(string szRemoteURI, string szDSN, string szUID, string szPWD, out global::RENSANEX.Database.Management.DatabaseManager dbm)
        {
            dbm = null;

            try
            {
                // A URI containing "RemoteDBO" is taken to expose a DatabaseManager directly. Any
                // other URI is treated as a DatabaseController that supplies one.
                if (szRemoteURI.Contains("RemoteDBO") == true)
                {
                    // Activator.GetObject returns a remoting proxy without contacting the server,
                    // so an unreachable URI first fails at the property sets or the Connect below,
                    // and lands in the catch.
                    dbm = (global::RENSANEX.Database.Management.DatabaseManager)Activator.GetObject(typeof(global::RENSANEX.Database.Management.DatabaseManager), szRemoteURI);
                }
                else
                {
                    global::RENSANEX.Database.Management.DatabaseController dbc = (global::RENSANEX.Database.Management.DatabaseController)Activator.GetObject(typeof(global::RENSANEX.Database.Management.DatabaseController), szRemoteURI);
                    dbm = dbc.GetDatabaseManager();
                }

                dbm.DbType = global::RENSANEX.Database.Management.DatabaseType.ODBC;
                dbm.UsePermanentConnection = false;
                dbm.ConnectionString = "DSN=" + szDSN + ";UID=" + szUID + ";PWD=" + szPWD + ";";

                if (dbm.Connect() != 0)
                {
                    LastErrorMessage = dbm.LastErrorMessage;
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                LastErrorMessage = "데이터베이스 연결 테스트 중 오류가 발생했습니다.\n" + err.ToString();
                Trace.WriteLine(LastErrorMessage);
                return false;
            }
            finally
            {
                try
                {
                    if (dbm != null)
                        dbm.Close();
                }
                catch (Exception err)
                {
                    Trace.WriteLine(err.ToString());
                }
            }
        }

        /// <summary>
        /// The ODBC helpers run against a caller-supplied manager instead of M_DB, but they still
        /// record failures in the shared LastErrorMessage.
        /// </summary>
        public static int ODBCExecuteReader(global::RENSANEX.Database.Management.DatabaseManager dbm, string szQuery, out DataSet dataSet)
        {
            int nReturnValue = dbm.ExecuteReader(szQuery, string.Empty, out dataSet);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }

        public static int ODBCExecuteReader(Database.DatabaseManager dbm, string szQuery, out DataSet dataSet)
        {
            int nReturnValue = dbm.ExecuteReader(szQuery, string.Empty, out dataSet);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }


        public static int ODBCExecuteNonQuery(global::RENSANEX.Database.Management.DatabaseManager dbm, string szQuery, out int rows)
        {
            int nReturnValue = dbm.ExecuteNonQuery(szQuery, out rows);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }

        public static int ODBCExecuteNonQuery(Database.DatabaseManager dbm, string szQuery, out int rows)
        {
            int nReturnValue = dbm.ExecuteNonQuery(szQuery, out rows);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }

        public static int ODBCExecuteNonQuery(global::RENSANEX.Database.Management.DatabaseManager dbm, string szQuery, out int rows, bool useTransaction)
        {
            // useTransaction is passed through unchanged, and its handling is left to the manager.
            int nReturnValue = dbm.ExecuteNonQuery(szQuery, out rows, useTransaction);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }

        public static int ODBCExecuteNonQuery(Database.DatabaseManager dbm, string szQuery, out int rows, bool useTransaction)
        {
            int nReturnValue = dbm.ExecuteNonQuery(szQuery, out rows, useTransaction);

            if (nReturnValue != 0)
            {
                LastErrorMessage = dbm.LastErrorMessage;
            }

            return nReturnValue;
        }
        #endregion
        #endregion
    }
}
