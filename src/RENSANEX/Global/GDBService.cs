using System;
using System.Data;
using System.Runtime.Remoting;

using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX;
using NewInsManager.RENSANEX.Database;
using System.Security.Permissions;

namespace NewInsManager.RENSANEX.Global
{
    public static class GDBService
    {
        #region Property : internal

        /// <summary>
        /// 내부에서 사용하는 지역 변수
        /// </summary>
        private static string _szLastErrorMessage = string.Empty;

        /// <summary>
        /// DBS Source Object
        /// </summary>
        public static DatabaseService M_DBS
        {
            get
            {
                // The back end is chosen in a fixed order: SQL first, then MS, then PG. PG is the
                // fallback even when its own connection state is not checked, so it is returned
                // when neither of the other two reports a connection.
                if (GContainer.M_DB_SQL.SQLConnectionState == true)
                {
                    return GContainer.M_DB_SQL.Service;
                }
                else if (GContainer.M_DB_MS.MSConnectionState == true)
                {
                    return GContainer.M_DB_MS.Service;
                }
                else
                {
                    return GContainer.M_DB_PG.Service;
                }               
            }
        }

        #endregion

        #region Method : public  
        /// <summary>
        /// 서비스를 실행한다.
        /// </summary>
        /// <param name="szService">실행할 서비스의 이름</param>
        /// <param name="odParams">서비스에 전송되는 파라미터</param>
        /// <param name="ds">서비스로 부터 리턴되는 DataSet</param>
        /// <returns>서비스의 실행 결과</returns>
        public static int Execute(string szService, ObjectDictionary odParams, out DataSet ds)
        {             
             // Defaults to showing a message on exception and to an empty user ID.
             return Execute(szService, odParams, out ds, true);
        }

        /// <summary>
        /// 서비스를 실행한다.
        /// </summary>
        /// <param name="szService">실행할 서비스의 이름</param>
        /// <param name="odParams">서비스에 전송되는 파라미터</param>
        /// <param name="ds">서비스로 부터 리턴되는 DataSet</param>
        /// <param name="bShowMessage">Exception 발생시 메세지 출력 여부</param>
        /// <returns>서비스의 실행 결과</returns>
        public static int Execute(string szService, ObjectDictionary odParams, out DataSet ds, bool bShowMessage)
        {
            return Execute(szService, odParams, out ds, bShowMessage, string.Empty);
        }

        /// <summary>
        /// 서비스를 실행한다.
        /// </summary>
        /// <param name="szService">실행할 서비스의 이름</param>
        /// <param name="odParams">서비스에 전송되는 파라미터</param>
        /// <param name="ds">서비스로 부터 리턴되는 DataSet</param>
        /// <param name="bShowMessage">Exception 발생시 메세지 출력 여부</param>
        /// <param name="sUserID">로그인 사용자 ID</param>
        /// <returns>서비스의 실행 결과</returns>
        public static int Execute(string szService, ObjectDictionary odParams, out DataSet ds, bool bShowMessage, string sUserID)
        {
            // M_DBS is evaluated again on the error path. If the connection states change between
            // these two reads, the message may come from a different service than the one that
            // failed.
            int nReturnValue = M_DBS.Execute(szService, odParams, out ds, bShowMessage, sUserID);

            // Only negative results count as errors. Zero and positive values are passed back as
            // the service's own result, and the stored message is left unchanged.
            if (nReturnValue < 0)
            {
                // ERROR가 발생한 경우 사후 처리
                LastErrorMessage = M_DBS.LastErrorMessage;
            }

            return nReturnValue;
        }
        #endregion

        #region Property : public
        /// <summary>
        /// A static field shared across all callers, which only the error path of Execute
        /// overwrites.
        /// </summary>
        public static string LastErrorMessage
        {
            get { return _szLastErrorMessage; }
            set { _szLastErrorMessage = value; }
        }
        #endregion
    }
}
