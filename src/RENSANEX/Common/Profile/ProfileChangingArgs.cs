/*
 * Adds a settable Cancel flag to the change data, starting false as the bool default, which any
 * handler holding the args can set and the raiser can read back.
 */
namespace NewInsManager.RENSANEX.Common.Profile
{
    /// <summary>
    /// Description of ProfileChangingArgs.
    /// </summary>
    public class ProfileChangingArgs : ProfileChangedArgs
    {
        private bool m_cancel;
        public ProfileChangingArgs(ProfileChangeType changeType, string section, string entry, object value) : base(changeType, section, entry, value)
        {}
		
		public bool Cancel{ get{return m_cancel;} set {m_cancel = value;} }
    }
}
