using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Asks to move the selection (phrases or groups) into the glossary with the given id.
    /// </summary>
    public class GlossaryMoveEventArgs : EventArgs
    {
        int m_destinationGlossaryId;

        public GlossaryMoveEventArgs()
        {
        }

        public int DestinationGlossaryId
        {
            get { return m_destinationGlossaryId; }
            set { m_destinationGlossaryId = value; }
        }
    }
}
