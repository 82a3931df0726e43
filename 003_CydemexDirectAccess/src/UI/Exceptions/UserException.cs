using System;

namespace Cydemex.DirectAccess.UI.Exceptions
{
    /// <summary>
    /// Exception carrying a message and caption meant to be shown to the user.
    /// </summary>
    class UserException : Exception
    {
        /// <summary>
        /// These are kept apart from Exception.Message, which keeps its base default because no
        /// constructor passes a message to the base.
        /// </summary>
        string userMessage, caption;

        public UserException()
        {
        }

        public string UserMessage
        {
            get { return userMessage; }
            set { userMessage = value; }
        }


        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
    }
}
