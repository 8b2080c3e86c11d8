using System.Configuration;

namespace NewInsManager.Properties
{
    /// <summary>
    /// 사용자별 설정 (GConfigure 가 읽고 쓴다)
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _default; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DB_TYPE
        {
            get { return (int)this["DB_TYPE"]; }
            set { this["DB_TYPE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_SERVER_IP
        {
            get { return (string)this["PG_DB_SERVER_IP"]; }
            set { this["PG_DB_SERVER_IP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_SERVER_PORT
        {
            get { return (string)this["PG_DB_SERVER_PORT"]; }
            set { this["PG_DB_SERVER_PORT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_DATABASE_NAME
        {
            get { return (string)this["PG_DB_DATABASE_NAME"]; }
            set { this["PG_DB_DATABASE_NAME"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_USER_ID
        {
            get { return (string)this["PG_DB_USER_ID"]; }
            set { this["PG_DB_USER_ID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_USER_PWD
        {
            get { return (string)this["PG_DB_USER_PWD"]; }
            set { this["PG_DB_USER_PWD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_CONNECT_TIMEOUT
        {
            get { return (string)this["PG_DB_CONNECT_TIMEOUT"]; }
            set { this["PG_DB_CONNECT_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PG_DB_COMMAND_TIMEOUT
        {
            get { return (string)this["PG_DB_COMMAND_TIMEOUT"]; }
            set { this["PG_DB_COMMAND_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_SERVER_IP
        {
            get { return (string)this["MS_DB_SERVER_IP"]; }
            set { this["MS_DB_SERVER_IP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_SERVER_PORT
        {
            get { return (string)this["MS_DB_SERVER_PORT"]; }
            set { this["MS_DB_SERVER_PORT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_DATABASE_NAME
        {
            get { return (string)this["MS_DB_DATABASE_NAME"]; }
            set { this["MS_DB_DATABASE_NAME"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_USER_ID
        {
            get { return (string)this["MS_DB_USER_ID"]; }
            set { this["MS_DB_USER_ID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_USER_PWD
        {
            get { return (string)this["MS_DB_USER_PWD"]; }
            set { this["MS_DB_USER_PWD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_CONNECT_TIMEOUT
        {
            get { return (string)this["MS_DB_CONNECT_TIMEOUT"]; }
            set { this["MS_DB_CONNECT_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MS_DB_COMMAND_TIMEOUT
        {
            get { return (string)this["MS_DB_COMMAND_TIMEOUT"]; }
            set { this["MS_DB_COMMAND_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_TYPE
        {
            get { return (string)this["SQL_DB_TYPE"]; }
            set { this["SQL_DB_TYPE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_FILENAME
        {
            get { return (string)this["SQL_DB_FILENAME"]; }
            set { this["SQL_DB_FILENAME"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_COMMAND_TIMEOUT
        {
            get { return (string)this["SQL_DB_COMMAND_TIMEOUT"]; }
            set { this["SQL_DB_COMMAND_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_USER_PWD
        {
            get { return (string)this["SQL_DB_USER_PWD"]; }
            set { this["SQL_DB_USER_PWD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_SERVICE
        {
            get { return (string)this["SQL_DB_SERVICE"]; }
            set { this["SQL_DB_SERVICE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SQL_DB_DATABASE_NAME
        {
            get { return (string)this["SQL_DB_DATABASE_NAME"]; }
            set { this["SQL_DB_DATABASE_NAME"] = value; }
        }
    }
}
