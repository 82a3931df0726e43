/*
 * Two exception types for the export path: one carries no data, and the other carries a separate
 * MessageToDisplay string while the base Exception message stays at its default.
 */
namespace Cydemex.DirectAccess.Exceptions
{
    using System;

    public class ExportOperationAbortException : Exception
    {
        public ExportOperationAbortException()
        {
        }
    }

    public class ExportToFileException : Exception
    {
        private string messageToDisplay;


        public ExportToFileException(string messageToDisplay)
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
