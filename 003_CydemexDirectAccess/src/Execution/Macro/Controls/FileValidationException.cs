using System;

namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    /// <summary>
    /// A file or folder to launch could not be started; the controls show UserMessage under
    /// Caption.
    /// </summary>
    public class FileValidationException : Exception
    {
        public FileValidationException()
        {
        }

        public FileValidationException(string userMessage)
            : base(userMessage)
        {
            UserMessage = userMessage;
        }

        public string UserMessage { get; set; }

        public string Caption { get; set; }
    }
}
