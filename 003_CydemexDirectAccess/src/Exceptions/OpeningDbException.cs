/*
 * Exception that carries its text in MessageToDisplay rather than in Exception.Message, which
 * stays at its default because no message reaches the base constructor.
 */
namespace Cydemex.DirectAccess.Exceptions
{
    using System;

    public class OpeningDbException : Exception
    {
        private string messageToDisplay;


        public OpeningDbException(string messageToDisplay)
        {
            this.MessageToDisplay = messageToDisplay;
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
