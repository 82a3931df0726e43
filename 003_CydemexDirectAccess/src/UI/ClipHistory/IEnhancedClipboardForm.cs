using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    /// <summary>
    /// Interface for the form that displays snippets from the clipboard history.
    /// </summary>
    public interface IEnhancedClipboardForm
    {
        IClipboardHistory HistoryControl { get; }
        void SetWindowPosition();
        void CloseWindow();

        void SetReadOnly();

        void ShowHotkeyDescription(string hotkeydesc);
    }

    /// <summary>
    /// Both arguments are ref, so a handler can change the message and mark it handled, and the
    /// caller sees both changes.
    /// </summary>
    public delegate void WndProcEventHandler(ref Message m, ref bool handled);
}
