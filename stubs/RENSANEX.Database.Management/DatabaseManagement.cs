// Stand-in for the external remoting library RENSANEX.Database.Management (not available here).
// Only the members GDBManage calls; the ODBC work is done by System.Data.Odbc through the
// project's own DatabaseManager. Served over .NET Remoting by whoever registers these types.
using System;
using System.Data;
using LocalDatabaseManager = NewInsManager.RENSANEX.Database.DatabaseManager;

namespace RENSANEX.Database.Management
{
    public enum DatabaseType
    {
        ODBC
    }

    /// <summary>
    /// 원격에서 사용하는 데이터베이스 관리자
    /// </summary>
    public class DatabaseManager : MarshalByRefObject
    {
        private readonly LocalDatabaseManager _dbm = new LocalDatabaseManager() { DbType = LocalDatabaseManager.DatabaseType.ODBC };

        public DatabaseType DbType { get; set; }

        public bool UsePermanentConnection
        {
            get { return _dbm.UsePermanentConnection; }
            set { _dbm.UsePermanentConnection = value; }
        }

        public string ConnectionString
        {
            get { return _dbm.ConnectionString; }
            set { _dbm.ConnectionString = value; }
        }

        public string LastErrorMessage
        {
            get { return _dbm.LastErrorMessage; }
        }

        public int Connect()
        {
            return _dbm.Connect();
        }

        public void Close()
        {
            _dbm.Close();
        }

        public int ExecuteReader(string szQuery, string szDataSetName, out DataSet ds)
        {
            return _dbm.ExecuteReader(szQuery, szDataSetName, out ds);
        }

        public int ExecuteNonQuery(string szQuery, out int nRows)
        {
            return _dbm.ExecuteNonQuery(szQuery, out nRows);
        }

        public int ExecuteNonQuery(string szQuery, out int nRows, bool bUseTransaction)
        {
            return _dbm.ExecuteNonQuery(szQuery, out nRows, bUseTransaction);
        }

        /// <summary>
        /// 원격 객체가 만료되지 않게 한다.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// 원격 데이터베이스 관리자를 내어 주는 컨트롤러
    /// </summary>
    public class DatabaseController : MarshalByRefObject
    {
        public DatabaseManager GetDatabaseManager()
        {
            return new DatabaseManager();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
