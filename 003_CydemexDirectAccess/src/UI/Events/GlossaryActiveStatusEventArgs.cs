using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Raised when the user switches glossaries on or off in the tree.
    /// </summary>
    public class GlossaryActiveStatusEventArgs : EventArgs
    {
        readonly List<IGlossary> m_glossaries;
        readonly bool m_newActiveStatus;

        public GlossaryActiveStatusEventArgs(List<IGlossary> glossaries, bool newActiveStatus)
        {
            m_glossaries = glossaries;
            m_newActiveStatus = newActiveStatus;
        }

        public List<IGlossary> Glossaries
        {
            get { return m_glossaries; }
        }

        public bool NewActiveStatus
        {
            get { return m_newActiveStatus; }
        }
    }
}
