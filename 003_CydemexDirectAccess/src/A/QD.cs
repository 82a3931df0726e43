namespace A
{
    /// <summary>
    /// A file that the structured-data dialog opens could not be launched.
    /// </summary>
    public class QD : Cydemex.DirectAccess.Execution.Macro.Controls.FileValidationException
    {
        public QD()
        {
        }

        public QD(string userMessage)
            : base(userMessage)
        {
        }
    }
}
