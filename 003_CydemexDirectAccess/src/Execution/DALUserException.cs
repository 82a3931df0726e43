using System;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;

namespace Cydemex.DirectAccess.Execution
{
    /// <summary>
    /// Stops an expansion on the user's behalf (cancel, Esc, an edition limit). It may carry the
    /// fill-in field that the phrase editor should open.
    /// </summary>
    public class DALUserException : Exception
    {
        private string userMessage;
        private ManualInputEditInfo openManualInputInEdit;

        public DALUserException()
        {
        }

        public string UserMessage
        {
            get { return this.userMessage; }
            set { this.userMessage = value; }
        }

        public ManualInputEditInfo OpenManualInputInEdit
        {
            get { return this.openManualInputInEdit; }
            set { this.openManualInputInEdit = value; }
        }
    }
}
