/*
 * Declares the contract between a clipboard history view and its host. The host pushes changes in
 * through ClipboardEntryAdded, RemoveAll and AttachToDatasource. The view raises events back when
 * a snippet should be run, autosuggested or added, when the floating window should be shown, or
 * when a save is wanted.
 */
using System;
using System.Windows.Forms;

using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    /// <summary>
    /// Interface defining actions for clipboard history display.
    /// </summary>
    public interface IClipboardHistory
    {
        void ClipboardEntryAdded();

        void RemoveAll();

        event EventHandler<ClipboardDataEventArgs> ExecuteClipboardSnippet;
        event EventHandler<ClipboardDataEventArgs> AutosuggestFromClipboardSnippet;
        event EventHandler<ClipboardDataEventArgs> OnAddClipboardHistoryItem;

        event EventHandler ShowFloatingWindow;
        void CloseFloatingWindow();

        void SetReadOnly();

        void DisplayedHotkey(string hotkeydesc);

        void AttachToDatasource(object source);

        event EventHandler OnSaveRequest;
    }
}
