namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// What happens when a phrase is added from text that carries formatting. 0 asks the user each
    /// time (FormClipboardFormatConfirm); FormOptions stores its combo's index here.
    /// </summary>
    public enum ActionOnRichTextPaste
    {
        AskUser = 0,
        LeaveAsRichText = 1,
        ConvertToPlainText = 2
    }
}
