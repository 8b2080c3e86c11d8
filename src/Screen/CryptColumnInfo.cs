/*
 * Plain data holder for one column's settings; the constructor fills every property at once, and
 * each stays publicly settable afterwards.
 */
namespace NewInsManager.Screen
{
	public class CryptColumnInfo
	{
		public string ColumnName
		{
			get; set;
		}
		public bool IsPrivacy
		{
			get; set;
		}
		public int OrgColumnSize
		{
			get; set;
		}
		public int NewColumnSize
		{
			get; set;
		}
		public bool IsNotNull
		{
			get; set;
		}
		/// <summary>
		/// No checks are made here, so any name (null included) and any size values pass through
		/// unchanged.
		/// </summary>
		public CryptColumnInfo (string sColumnName, bool bIsPrivacy, int nOrgColumnSize, int nNewColumnSize, bool bIsNotNull)
		{
			ColumnName = sColumnName;
			IsPrivacy = bIsPrivacy;
			OrgColumnSize = nOrgColumnSize;
			NewColumnSize = nNewColumnSize;
			IsNotNull = bIsNotNull;
		}
	}
}
