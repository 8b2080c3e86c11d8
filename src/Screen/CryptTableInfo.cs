/*
 * Groups a table name with its column entries, keyed by string, plus optional primary-key details;
 * the shorter constructor leaves those key properties at false and null.
 */
using System.Collections.Generic;

namespace NewInsManager.Screen
{
    public class CryptTableInfo
	{
		public string TableName
		{
			get; set;
		}

		public bool IsPrimaryKey
		{
			get; set;
		}
		public string PrimaryName
		{
			get; set;
		}
		public string PrimaryKeys
		{
			get; set;
		}
		public Dictionary<string,CryptColumnInfo> ColumnInfos
		{
			get; set;
		}
		public CryptTableInfo (string sTableName, Dictionary<string, CryptColumnInfo> dColumnInfos)
		{
			TableName = sTableName;
			// The caller's dictionary is kept by reference, not copied, so later changes to it
			// show up here.
			ColumnInfos = dColumnInfos;						
		}
		public CryptTableInfo (string sTableName, Dictionary<string, CryptColumnInfo> dColumnInfos, bool bIsPrimaryKey, string sPrimaryName, string sPrimaryKeys)
		{
			TableName = sTableName;
			ColumnInfos = dColumnInfos;
			IsPrimaryKey = bIsPrimaryKey;
			PrimaryName = sPrimaryName;
			PrimaryKeys = sPrimaryKeys;
		}
	}
}
