using System.Data;

namespace NewInsManager.RENSANEX.Common.Data
{
    /// <summary>
    /// DataTable 및 SQL 문자열 처리 도우미
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// SQL 문자열 값 안의 작은따옴표를 이중화한다. null 은 빈 문자열
        /// </summary>
        public static string QuoteSQLString(object objValue)
        {
            if (objValue == null) { return string.Empty; }
            return objValue.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 컬럼 이름을 바꾼다. 없는 컬럼이나 같은 이름이면 그대로 둔다.
        /// </summary>
        public static void DataTable_RenameColumn(DataTable dtTable, string szOldName, string szNewName)
        {
            if (dtTable.Columns.Contains(szOldName) && szOldName != szNewName)
            {
                dtTable.Columns[szOldName].ColumnName = szNewName;
            }
        }

        /// <summary>
        /// 기본값을 가진 문자열 컬럼을 추가한다.
        /// </summary>
        public static void DataTable_AddColumn(DataTable dtTable, string szColumnName, string szDefaultValue)
        {
            dtTable.Columns.Add(szColumnName, typeof(string)).DefaultValue = szDefaultValue;
        }
    }
}
