/*
 * Internal exception that is built empty and carries a UserMessage and a ManualInputEditInfo in
 * OpenManualInputInEdit. Both are assigned after construction and are null until then, so a
 * catcher gets the edit state together with the message.
 */
using System;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;

namespace Cydemex.DirectAccess.Exceptions
{
    internal class PhraseExpanderStandardWindowCreationExceptionEx : Exception
    {
        private string userMessage;
        private ManualInputEditInfo openManualInputInEdit;

        public PhraseExpanderStandardWindowCreationExceptionEx()
        {
        }

        public string UserMessage
        {
            get
            {
                return this.userMessage;
            }
            set
            {
                this.userMessage = value;
            }
        }

        public ManualInputEditInfo OpenManualInputInEdit
        {
            get
            {
                return this.openManualInputInEdit;
            }
            set
            {
                this.openManualInputInEdit = value;
            }
        }
    }
}
