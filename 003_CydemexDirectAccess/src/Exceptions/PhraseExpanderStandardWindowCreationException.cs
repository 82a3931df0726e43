/*
 * Internal exception that is built empty and has its UserMessage and Caption filled through their
 * setters after construction. Both stay null until set, and the base Exception message is the
 * default one.
 */
using System;

namespace Cydemex.DirectAccess.Exceptions
{
    internal class PhraseExpanderStandardWindowCreationException : Exception
    {
        private string userMessage;
        private string caption;

        public PhraseExpanderStandardWindowCreationException()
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

        public string Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
            }
        }
    }
}
