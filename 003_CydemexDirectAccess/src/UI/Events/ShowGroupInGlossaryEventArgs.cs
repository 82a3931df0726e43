using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Raised when the phrase list's "show the phrases of groups" option changes.
    /// </summary>
    public class ShowGroupInGlossaryEventArgs : EventArgs
    {
        readonly bool m_showGroups;

        public ShowGroupInGlossaryEventArgs(bool showGroups)
        {
            m_showGroups = showGroups;
        }

        public bool ShowGroups
        {
            get { return m_showGroups; }
        }
    }
}
