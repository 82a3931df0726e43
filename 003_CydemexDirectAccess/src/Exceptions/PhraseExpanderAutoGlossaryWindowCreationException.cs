/*
 * Internal exception whose text travels in UserMessage, which the constructor sets. The base
 * Exception receives no message, so readers must use UserMessage, not Message.
 */
using System;

namespace Cydemex.DirectAccess.Exceptions
{
    internal class PhraseExpanderAutoGlossaryWindowCreationException : Exception
    {
        private string userMessage;

        public PhraseExpanderAutoGlossaryWindowCreationException(string userMessage)
        {
            this.UserMessage= userMessage;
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
    }
}
