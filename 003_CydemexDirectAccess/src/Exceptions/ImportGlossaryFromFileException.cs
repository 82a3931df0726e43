/*
 * Exception that carries its text in MessageToDisplay. The base constructor gets no message, so
 * Exception.Message holds only the default text.
 */
using System;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Exceptions
{
    public class ImportGlossaryFromFileException : Exception
    {
        private string messageToDisplay;

        public ImportGlossaryFromFileException(string messageToDisplay)
        {
            this.MessageToDisplay= messageToDisplay;
        }

        public string MessageToDisplay
        {
            get
            {
                return this.messageToDisplay;
            }
            set
            {
                this.messageToDisplay = value;
            }
        }
    }
}
