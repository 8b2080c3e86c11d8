using NewInsManager.RENSANEX.Database;
using NewInsManager.Screen;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace NewInsManager.RENSANEX.Global
{
    /// <summary>
    /// 자원 관리를 위한 컨테이너 역할을 한다.
    /// </summary>
    ///
    internal static class GContainer
    {
        /// <summary>
        /// 화면 관리자
        /// </summary>
        private static ScreenManager _scrMan;

        /// <summary>
        /// DB 처리를 위한 DatabaseManager
        /// </summary>
        private static DatabaseManager _dbmPG;

        /// <summary>
        /// DB 처리를 위한 DatabaseManager
        /// </summary>
        private static DatabaseManager _dbmMS;

        /// <summary>
        /// DB 처리를 위한 DatabaseManager
        /// </summary>
        private static DatabaseManager _dbmSQL;

        #region 속성 정의

        /// <summary>
        /// M_SCR
        /// </summary>
        public static ScreenManager M_SCR
        {
            get { return _scrMan; }
            set { _scrMan = value; }
        }

        /// <summary>
        /// M_DB_PG
        /// </summary>
        public static DatabaseManager M_DB_PG
        {
            get { return _dbmPG; }
            set { _dbmPG = value; }
        }


        /// <summary>
        /// M_DB_MS
        /// </summary>
        public static DatabaseManager M_DB_MS
        {
            get { return _dbmMS; }
            set { _dbmMS = value; }
        }

        /// <summary>
        /// M_DB_SQL
        /// </summary>
        public static DatabaseManager M_DB_SQL
        {
            get { return _dbmSQL; }
            set { _dbmSQL = value; }
        }
        #endregion

        #region Function part
        /// <summary>
        /// 컨테이너를 초기화.
        /// </summary>
        /// <returns>0:성공 --:실패</returns>
        public static int Initialize()
        {
            try
            {
                // The managers are created in this order. If one constructor throws, the ones
                // already assigned stay set, and the later ones keep their previous value (null on
                // first call).
                M_SCR = new ScreenManager();//화면 관리자 초기화
                M_DB_PG = new DatabaseManager();// DB Manager
                M_DB_MS = new DatabaseManager();// DB Manager
                M_DB_SQL = new DatabaseManager();// DB Manager
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                // Any constructor failure is logged to Trace and reported as -91 instead of being
                // rethrown, so callers must check for a non-zero result.
                return -91;
            }

            return 0;

        }

        /// <summary>
        /// 시스템에서 관리하는 모든 자원을 정리한다.
        /// </summary>
        public static void Uninitialize()
        {
            // The property and the backing field refer to the same object, so Close runs twice on
            // each non-null manager. DatabaseManager.Close must tolerate a repeated call. The null
            // checks let this run before Initialize, or after a partial Initialize.
            if (M_DB_PG != null) { M_DB_PG.Close(); }
            if (_dbmPG != null) { _dbmPG.Close(); }

            if (M_DB_MS != null) { M_DB_MS.Close(); }
            if (_dbmMS != null) { _dbmMS.Close(); }

            if (M_DB_SQL != null) { M_DB_SQL.Close(); }
            if (_dbmSQL != null) { _dbmSQL.Close(); }
        }
        #endregion
    }//Container
}
