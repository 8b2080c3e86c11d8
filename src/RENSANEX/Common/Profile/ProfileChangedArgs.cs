/*
 * Wraps one profile change as event data: its change type, section, entry and value are set once
 * in the constructor and only read back through properties.
 */
using System;

namespace NewInsManager.RENSANEX.Common.Profile
{
	/// <summary>
	/// Description of ProfileChangedArgs.
	/// </summary>
	public class ProfileChangedArgs : EventArgs
	{
		private readonly ProfileChangeType m_changeType;
		private readonly string m_section;
		private readonly string m_entry;
		/// <summary>
		/// Held as object, so a reader must cast it back to the entry's actual type.
		/// </summary>
		private readonly object m_value;
		
		public ProfileChangedArgs(ProfileChangeType changeType, string section, string entry, object value)
		{
			m_changeType = changeType;
			m_section = section;
			m_entry = entry;
			m_value = value;
		}
		
		public ProfileChangeType ChangeType{ get{ return m_changeType; } }
		public string Section { get { return m_section; } }
		public string Entry { get { return m_entry; } }
		public object Value { get { return m_value; } }
	}
}
