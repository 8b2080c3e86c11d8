/*
 * Exposes the program's database settings for PostgreSQL, MSSQL and a SQL_DB_* store, plus a
 * formatted MAC address, as static properties. Each setting getter reads
 * Properties.Settings.Default, falls back to a built-in default when the stored value is null or
 * empty, caches the result in a private field and returns it. Each setter writes the field, copies
 * it into the settings and calls Save, so the value persists for later reads. The two
 * connection-string properties are rebuilt from the other getters on every read. MAC_ADDR instead
 * queries the network interfaces on every read.
 */
using NewInsManager.RENSANEX.Common.Profile;
using NewInsManager.RENSANEX.Global;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace NewInsManager.RENSANEX.Global
{
    /// <summary>
    /// 환경변수정보를 관리한다.
    /// 환경 변수 정보는 파일로 유지되며, 프로세스가 시작할 때 읽어 들인다.  
    /// </summary>
    public static class GConfigure
    {
        /// <summary>
        /// 환경 변수 파일
        /// </summary>
        private static Profile _profile = null;

        /// <summary>
        /// 환경 변수 섹션
        /// </summary>
        private static readonly string _profileSection = "NewInsManager";

        /// <summary>
        /// DB 접속정보 - PostgreSQL 환경 변수 섹션
        /// </summary>
        private static readonly string _profileSectionPG = "POSTGRE";

        /// <summary>
        /// DB 접속정보 - MSSQL 환경 변수 섹션
        /// </summary>
        private static readonly string _profileSectionMS = "MSSQL";

        /// <summary>
        /// DB 접속정보 - Sqlite 환경 변수 섹션
        /// </summary>
        private static readonly string _profileSectionSQL = "SQLITE";

        /// <summary>
        /// 마스터 DB 비밀번호
        /// </summary>
        public static readonly string _BANKIN_DB_PW = "<MASTER_DB_PASSWORD>";

        /// <summary>
        /// MAC_ADDR
        /// </summary>
        private static string _MAC_addr = String.Empty;

        /// <summary>
        /// 선택DB타입
        /// </summary>
        private static int _DB_TYPE = (int)Database.DatabaseManager.DatabaseType.POSTGRE;

        /// <summary>
        /// PG DB 접속 정보
        /// </summary>
        private static string _PG_DBConnectionString = string.Empty;
        /// <summary>
        /// Cache fields for the PostgreSQL getters. Every read overwrites them from the settings or
        /// the fallback, so their initial values only matter before the first read; 5 and 3000
        /// equal the getters' own fallbacks.
        /// </summary>
        private static string _PG_DBServerIP = string.Empty;
        private static string _PG_DBServerPort = string.Empty;
        private static string _PG_DBDatabaseName = string.Empty;
        private static string _PG_DBUserID = string.Empty;
        private static string _PG_DBUserPassword = string.Empty;
        private static int _PG_DBConnectTimeout = 5;
        private static int _PG_DBCommandTimeout = 3000;

        /// <summary>
        /// MS DB 접속정보
        /// </summary>
        private static string _MS_DBConnectionString = string.Empty;
        /// <summary>
        /// Cache fields for the MSSQL getters, refreshed on each read the same way as the
        /// PostgreSQL ones; 5 and 3000 again match the fallbacks used by MS_DB_CONNECT_TIMEOUT and
        /// MS_DB_COMMAND_TIMEOUT.
        /// </summary>
        private static string _MS_DBServerIP = string.Empty;
        private static string _MS_DBServerPort = string.Empty;
        private static string _MS_DBDatabaseName = string.Empty;
        private static string _MS_DBUserID = string.Empty;
        private static string _MS_DBUserPassword = string.Empty;
        private static int _MS_DBConnectTimeout = 5;
        private static int _MS_DBCommandTimeout = 3000;

        /// <summary>
        /// SQL DB 접속정보
        /// </summary>
        private static string _SQL_DBConnectionString = string.Empty;
        /// <summary>
        /// Cache fields for the SQL_DB_* getters below, each refreshed from the settings or a
        /// fallback whenever its property is read.
        /// </summary>
        private static string _SQL_DBType = string.Empty;
        private static string _SQL_DBDatabaseName = string.Empty;
        private static string _SQL_DBFileName = string.Empty;
        private static string _SQL_DBUserPassword = string.Empty;
        private static string _SQL_DBServiceName = string.Empty;
        private static int _SQL_DBConnectTimeout = 5;
        private static int _SQL_DBCommandTimeout = 3000;

        /// <summary>
        /// Runs once, before the first access to any static member of the class, so Initialize has
        /// been called before any property is used.
        /// </summary>
        static GConfigure()
        {
            //기본적인 환경 변수를 초기화 한다.
            Initialize();
        }

        /// <summary>
        /// Does no work and returns 0; it is reached once from the static constructor, and a
        /// further call from outside has the same empty effect.
        /// </summary>
        public static int Initialize()
        {
            return 0;
        } // end Initialize()

        #region 속성 정의


        /// <summary>
        /// MAC_ADDR
        /// </summary>
        public static string MAC_ADDR
        {
            get
            {
                // The first interface that is not loopback or tunnel and has a 12-character address
                // is used. With none, tmpMac is null.
                NetworkInterface[] networkCards = NetworkInterface.GetAllNetworkInterfaces();
                // Select is evaluated lazily, so FirstOrDefault stops calling GetPhysicalAddress
                // at the first match; interfaces with no physical address yield an empty string
                // and are skipped by the length test.
                string tmpMac = networkCards.Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    .Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault(szMac => szMac.Length == 12);
                // Without such an address _MAC_addr stays as it was, so the getter returns the last
                // formatted or assigned value, initially String.Empty.
                if (string.IsNullOrEmpty(tmpMac) == false && tmpMac.Length == 12)
                {
                    // The field may still hold the text from an earlier read or an assignment, so
                    // it is cleared before the pairs are appended; otherwise each read would grow
                    // the string.
                    _MAC_addr = string.Empty;
                    string szPair = String.Empty;
                    string szRest = String.Empty;
                    string szRemain = tmpMac;
                    // Five passes each cut off the first two characters and append them with a
                    // colon, leaving the last pair in szRest. For example, "001A2B3C4D5E" becomes
                    // "00:1A:2B:3C:4D:5E".
                    for (int i = 0; i < 5; i++)
                    {
                        // szRemain shrinks by two characters per pass, 12, 10, 8, 6, 4, so it
                        // always has at least two characters here and Substring(0, 2) cannot run
                        // past its end.
                        szPair = szRemain.Substring(0, 2);
                        // On the fifth pass szRemain has 4 characters, so this keeps the last 2,
                        // which are added after the loop.
                        szRest = szRemain.Substring(2, szRemain.Length - 2);
                        _MAC_addr = _MAC_addr + szPair + ":";
                        szRemain = szRest;
                    }

                    // The final pair is appended without a trailing colon, giving 12 hex digits
                    // plus 5 colons, 17 characters.
                    _MAC_addr = _MAC_addr + szRest;
                }

                // The same text is returned again on later reads if no qualifying interface is
                // found then.
                return _MAC_addr;
            }
            set
            {
                // An assigned value is only kept until the next read that finds a qualifying
                // interface, which replaces it with the formatted hardware address.
                _MAC_addr = value;
            }
        }

        /// <summary>
        /// DB_TYPE
        /// </summary>
        public static int DB_TYPE
        {
            get
            {
                // The stored setting is read on every access, so the field's initial POSTGRE value
                // is replaced by whatever the settings hold.
                _DB_TYPE = Properties.Settings.Default.DB_TYPE;
                return _DB_TYPE;
            }
            set
            {
                // The field, the settings and the persisted file are updated in that order; Save
                // writes the current settings values, so the choice is kept for the next read.
                _DB_TYPE = value;
                Properties.Settings.Default.DB_TYPE = _DB_TYPE;
                Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// 실행구분
        /// </summary>
        public static string ExeGbn { get; set; }


        /// <summary>
        /// PG DB CONNECTION STRING
        /// </summary>
        public static string PG_DB_CONNECTION_STRING
        {
            get
            {
                _PG_DBConnectionString = "HOST=" + PG_DB_SERVER_IP + ";" + "PORT=" + PG_DB_SERVER_PORT + ";" + "USERNAME=" + PG_DB_USER_ID + ";" + "PASSWORD=" + PG_DB_USER_PWD + ";" + "DATABASE=" + PG_DB_DATABASE_NAME + ";";
                return _PG_DBConnectionString;
            }
        }

        /// <summary>
        /// PG_DB_SERVER_IP
        /// </summary>
        public static string PG_DB_SERVER_IP
        {
            get
            {
                // Null and empty are treated alike, so saving an empty string through the setter
                // makes later reads return 127.0.0.1.
                string tmpIP = Properties.Settings.Default.PG_DB_SERVER_IP;
                if (!string.IsNullOrEmpty(tmpIP))
                {
                    _PG_DBServerIP = tmpIP;
                }
                else
                {
                    _PG_DBServerIP = "127.0.0.1"; //기본 값 설정
                }
                return _PG_DBServerIP;
            }
            set
            {
                // The value is stored as given, with no check; a null or empty value is persisted
                // but reads back as the fallback.
                _PG_DBServerIP = value;
                Properties.Settings.Default.PG_DB_SERVER_IP = _PG_DBServerIP;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// PG_DB_SERVER_PORT
        /// </summary>
        public static string PG_DB_SERVER_PORT
        {
            get
            {
                // The port is kept as a string, with no check that it is numeric, and it is
                // inserted into the connection string unchanged.
                string tmpPort = Properties.Settings.Default.PG_DB_SERVER_PORT;
                if (!string.IsNullOrEmpty(tmpPort))
                {
                    _PG_DBServerPort = tmpPort;
                }
                else
                {
                    _PG_DBServerPort = "5432"; //기본 값 설정
                }
                return _PG_DBServerPort;
            }
            set
            {
                _PG_DBServerPort = value;
                Properties.Settings.Default.PG_DB_SERVER_PORT = _PG_DBServerPort;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// PG_DB_DATABASE_NAME
        /// </summary>
        public static string PG_DB_DATABASE_NAME
        {
            get
            {
                // Falls back to insidebankdb when no name is stored; the MSSQL getter uses the
                // same fallback.
                string tmpName = Properties.Settings.Default.PG_DB_DATABASE_NAME;
                if (!string.IsNullOrEmpty(tmpName))
                {
                    _PG_DBDatabaseName = tmpName;
                }
                else
                {
                    _PG_DBDatabaseName = "insidebankdb"; //기본 값 설정
                }
                return _PG_DBDatabaseName;
            }
            set
            {
                _PG_DBDatabaseName = value;
                Properties.Settings.Default.PG_DB_DATABASE_NAME = _PG_DBDatabaseName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// PG_DB_USER_ID
        /// </summary>
        public static string PG_DB_USER_ID
        {
            get
            {
                // The user name fallback is insuser, shared with MS_DB_USER_ID.
                string tmpuserID = Properties.Settings.Default.PG_DB_USER_ID;
                if (!string.IsNullOrEmpty(tmpuserID))
                {
                    _PG_DBUserID = tmpuserID;
                }
                else
                {
                    _PG_DBUserID = "insuser"; //기본 값 설정
                }
                return _PG_DBUserID;
            }
            set
            {
                _PG_DBUserID = value;
                Properties.Settings.Default.PG_DB_USER_ID = _PG_DBUserID;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// PG_DB_USER_PWD
        /// </summary>
        public static string PG_DB_USER_PWD
        {
            get
            {
                // The password read here goes straight into the PASSWORD part of
                // PG_DB_CONNECTION_STRING as plain text.
                string tmpPWD = Properties.Settings.Default.PG_DB_USER_PWD;
                if (!string.IsNullOrEmpty(tmpPWD))
                {
                    _PG_DBUserPassword = tmpPWD;
                }
                else
                {
                    _PG_DBUserPassword = "<DEFAULT_DB_PASSWORD>"; //기본 값 설정
                }
                return _PG_DBUserPassword;
            }
            set
            {
                // The password is written to the settings as given, and Save persists it in that
                // form.
                _PG_DBUserPassword = value;
                Properties.Settings.Default.PG_DB_USER_PWD = _PG_DBUserPassword;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// PG_DB_CONNECT_TIMEOUT
        /// </summary>
        public static int PG_DB_CONNECT_TIMEOUT
        {
            get
            {
                // The timeout is stored as a string in the settings and parsed on every read.
                string tmpConnectTimeout = Properties.Settings.Default.PG_DB_CONNECT_TIMEOUT;
                if (!string.IsNullOrEmpty(tmpConnectTimeout))
                {
                    // A stored value that is not an integer in Int32 range makes Convert.ToInt32
                    // throw, and the exception leaves the getter before the field changes.
                    _PG_DBConnectTimeout = Convert.ToInt32(tmpConnectTimeout);
                }
                else
                {
                    _PG_DBConnectTimeout = 5; //기본 값 설정
                }
                return _PG_DBConnectTimeout;
            }
            set
            {
                _PG_DBConnectTimeout = value;
                // The number is saved as text, so setting 10 stores "10" and the next read parses
                // it back to 10.
                Properties.Settings.Default.PG_DB_CONNECT_TIMEOUT = _PG_DBConnectTimeout.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// PG_DB_COMMAND_TIMEOUT
        /// </summary>
        public static int PG_DB_COMMAND_TIMEOUT
        {
            get
            {
                string tmpCommandTimeout = Properties.Settings.Default.PG_DB_COMMAND_TIMEOUT;
                if (!string.IsNullOrEmpty(tmpCommandTimeout))
                {
                    // Parsed the same way as the connect timeout; a non-numeric stored value
                    // throws from this getter.
                    _PG_DBCommandTimeout = Convert.ToInt32(tmpCommandTimeout);
                }
                else
                {
                    _PG_DBCommandTimeout = 3000; //기본 값 설정
                }
                return _PG_DBCommandTimeout;
            }
            set
            {
                // Setting a value persists it as its string form; a negative or zero value is
                // stored without any check.
                _PG_DBCommandTimeout = value;
                Properties.Settings.Default.PG_DB_COMMAND_TIMEOUT = _PG_DBCommandTimeout.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_CONNECTION_STRING
        /// </summary>
        public static string MS_DB_CONNECTION_STRING
        {
            get
            {
                _MS_DBConnectionString = "server=" + MS_DB_SERVER_IP + "," + MS_DB_SERVER_PORT + ";" + "database=" + MS_DB_DATABASE_NAME + ";" + "user id=" + MS_DB_USER_ID + ";" + "password=" + MS_DB_USER_PWD + ";" +
                    "Connect Timeout=" + MS_DB_CONNECT_TIMEOUT.ToString() + ";";
                return _MS_DBConnectionString;
            }
        }

        /// <summary>
        /// MS_DB_SERVER_IP
        /// </summary>
        public static string MS_DB_SERVER_IP
        {
            get
            {
                // Same fallback rule as PG_DB_SERVER_IP: an unset or empty value reads as
                // 127.0.0.1.
                string tmpIP = Properties.Settings.Default.MS_DB_SERVER_IP;
                if (!string.IsNullOrEmpty(tmpIP))
                {
                    _MS_DBServerIP = tmpIP;
                }
                else
                {
                    _MS_DBServerIP = "127.0.0.1"; //기본 값 설정
                }
                return _MS_DBServerIP;
            }
            set
            {
                _MS_DBServerIP = value;
                Properties.Settings.Default.MS_DB_SERVER_IP = _MS_DBServerIP;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// MS_DB_SERVER_PORT
        /// </summary>
        public static string MS_DB_SERVER_PORT
        {
            get
            {
                // The port string is copied as read into the text after the comma in
                // MS_DB_CONNECTION_STRING.
                string tmpPort = Properties.Settings.Default.MS_DB_SERVER_PORT;
                if (!string.IsNullOrEmpty(tmpPort))
                {
                    _MS_DBServerPort = tmpPort;
                }
                else
                {
                    _MS_DBServerPort = "3433"; //기본 값 설정
                }
                return _MS_DBServerPort;
            }
            set
            {
                _MS_DBServerPort = value;
                Properties.Settings.Default.MS_DB_SERVER_PORT = _MS_DBServerPort;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_DATABASE_NAME
        /// </summary>
        public static string MS_DB_DATABASE_NAME
        {
            get
            {
                // The name becomes the database part of MS_DB_CONNECTION_STRING.
                string tmpName = Properties.Settings.Default.MS_DB_DATABASE_NAME;
                if (!string.IsNullOrEmpty(tmpName))
                {
                    _MS_DBDatabaseName = tmpName;
                }
                else
                {
                    _MS_DBDatabaseName = "insidebankdb"; //기본 값 설정
                }
                return _MS_DBDatabaseName;
            }
            set
            {
                _MS_DBDatabaseName = value;
                Properties.Settings.Default.MS_DB_DATABASE_NAME = _MS_DBDatabaseName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_USER_ID
        /// </summary>
        public static string MS_DB_USER_ID
        {
            get
            {
                string tmpuserID = Properties.Settings.Default.MS_DB_USER_ID;
                if (!string.IsNullOrEmpty(tmpuserID))
                {
                    _MS_DBUserID = tmpuserID;
                }
                else
                {
                    _MS_DBUserID = "insuser"; //기본 값 설정
                }
                return _MS_DBUserID;
            }
            set
            {
                _MS_DBUserID = value;
                Properties.Settings.Default.MS_DB_USER_ID = _MS_DBUserID;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_USER_PWD
        /// </summary>
        public static string MS_DB_USER_PWD
        {
            get
            {
                // This password is placed into MS_DB_CONNECTION_STRING as plain text on each read.
                string tmpPWD = Properties.Settings.Default.MS_DB_USER_PWD;
                if (!string.IsNullOrEmpty(tmpPWD))
                {
                    _MS_DBUserPassword = tmpPWD;
                }
                else
                {
                    _MS_DBUserPassword = "<DEFAULT_DB_PASSWORD>"; //기본 값 설정
                }
                return _MS_DBUserPassword;
            }
            set
            {
                _MS_DBUserPassword = value;
                Properties.Settings.Default.MS_DB_USER_PWD = _MS_DBUserPassword;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_CONNECT_TIMEOUT
        /// </summary>
        public static int MS_DB_CONNECT_TIMEOUT
        {
            get
            {
                string tmpConnectTimeout = Properties.Settings.Default.MS_DB_CONNECT_TIMEOUT;
                if (!string.IsNullOrEmpty(tmpConnectTimeout))
                {
                    // This value is also used inside MS_DB_CONNECTION_STRING, so it affects every
                    // read of that string, not only direct reads.
                    _MS_DBConnectTimeout = Convert.ToInt32(tmpConnectTimeout);
                }
                else
                {
                    _MS_DBConnectTimeout = 5; //기본 값 설정
                }
                return _MS_DBConnectTimeout;
            }
            set
            {
                _MS_DBConnectTimeout = value;
                Properties.Settings.Default.MS_DB_CONNECT_TIMEOUT = _MS_DBConnectTimeout.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// MS_DB_COMMAND_TIMEOUT
        /// </summary>
        public static int MS_DB_COMMAND_TIMEOUT
        {
            get
            {
                string tmpCommandTimeout = Properties.Settings.Default.MS_DB_COMMAND_TIMEOUT;
                if (!string.IsNullOrEmpty(tmpCommandTimeout))
                {
                    // The command timeout is not part of the connection string; it is only
                    // returned to callers that read this property.
                    _MS_DBCommandTimeout = Convert.ToInt32(tmpCommandTimeout);
                }
                else
                {
                    _MS_DBCommandTimeout = 3000; //기본 값 설정
                }
                return _MS_DBCommandTimeout;
            }
            set
            {
                _MS_DBCommandTimeout = value;
                Properties.Settings.Default.MS_DB_COMMAND_TIMEOUT = _MS_DBCommandTimeout.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// SQL_DB_TYPE 
        /// </summary>
        public static string SQL_DB_TYPE
        {
            get
            {
                // Falls back to REAL when the setting is null or empty.
                string tmpDbType = Properties.Settings.Default.SQL_DB_TYPE;
                if (!string.IsNullOrEmpty(tmpDbType))
                {
                    _SQL_DBType = tmpDbType;
                }
                else
                {
                    _SQL_DBType = "REAL"; //기본 값 설정
                }
                return _SQL_DBType;
            }
            set
            {
                _SQL_DBType = value;
                Properties.Settings.Default.SQL_DB_TYPE = _SQL_DBType;
                Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// SQL_DB_FILENAME
        /// </summary>
        public static string SQL_DB_FILENAME
        {
            get
            {
                string tmpName = Properties.Settings.Default.SQL_DB_FILENAME;
                if (!string.IsNullOrEmpty(tmpName))
                {
                    _SQL_DBFileName = tmpName;
                }
                else
                {
                    // The fallback is itself an empty string, so an unset and an empty stored file
                    // name both read as empty; callers have to handle that case.
                    _SQL_DBFileName = string.Empty; //기본 값 설정
                }
                return _SQL_DBFileName;
            }
            set
            {
                _SQL_DBFileName = value;
                Properties.Settings.Default.SQL_DB_FILENAME = _SQL_DBFileName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// SQL_DB_COMMAND_TIMEOUT
        /// </summary>
        public static int SQL_DB_COMMAND_TIMEOUT
        {
            get
            {
                string tmpCommandTimeout = Properties.Settings.Default.SQL_DB_COMMAND_TIMEOUT;
                if (!string.IsNullOrEmpty(tmpCommandTimeout))
                {
                    // Parsed on each read like the other timeouts; a non-numeric stored value
                    // throws here.
                    _SQL_DBCommandTimeout = Convert.ToInt32(tmpCommandTimeout);
                }
                else
                {
                    _SQL_DBCommandTimeout = 3000; //기본 값 설정
                }
                return _SQL_DBCommandTimeout;
            }
            set
            {
                _SQL_DBCommandTimeout = value;
                Properties.Settings.Default.SQL_DB_COMMAND_TIMEOUT = _SQL_DBCommandTimeout.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// SQL_DB_USER_PWD
        /// </summary>
        public static string SQL_DB_USER_PWD
        {
            get
            {
                // The fallback is an empty string, so an absent password and an explicitly empty
                // one read the same.
                string tmpPWD = Properties.Settings.Default.SQL_DB_USER_PWD;
                if (!string.IsNullOrEmpty(tmpPWD))
                {
                    _SQL_DBUserPassword = tmpPWD;
                }
                else
                {
                    _SQL_DBUserPassword = string.Empty; //기본 값 설정
                }
                return _SQL_DBUserPassword;
            }
            set
            {
                _SQL_DBUserPassword = value;
                Properties.Settings.Default.SQL_DB_USER_PWD = _SQL_DBUserPassword;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// SQL_DB_SERVICE
        /// </summary>
        public static string SQL_DB_SERVICE
        {
            get
            {
                string tmpDBService = Properties.Settings.Default.SQL_DB_SERVICE;
                if (!string.IsNullOrEmpty(tmpDBService))
                {
                    _SQL_DBServiceName = tmpDBService;
                }
                else
                {
                    // Falls back to INS when no service name is stored.
                    _SQL_DBServiceName = "INS"; //기본 값 설정
                }

                return _SQL_DBServiceName;
            }
            set
            {
                _SQL_DBServiceName = value;
                Properties.Settings.Default.SQL_DB_SERVICE = _SQL_DBServiceName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// SQL_DB_DATABASE_NAME
        /// </summary>
        public static string SQL_DB_DATABASE_NAME
        {
            get
            {
                string tmpName = Properties.Settings.Default.SQL_DB_DATABASE_NAME;
                if (!string.IsNullOrEmpty(tmpName))
                {
                    _SQL_DBDatabaseName = tmpName;
                }
                else
                {
                    // Falls back to SQLITE when no database name is stored; the setter below
                    // persists any other name given.
                    _SQL_DBDatabaseName = "SQLITE"; //기본 값 설정
                }
                return _SQL_DBDatabaseName;
            }
            set
            {
                _SQL_DBDatabaseName = value;
                Properties.Settings.Default.SQL_DB_DATABASE_NAME = _SQL_DBDatabaseName;
                Properties.Settings.Default.Save();
            }
        }
        #endregion
    } // end GConfigure

} // end namespace NewInsManager.RENSANEX.Global
