using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.Events;
using LogLibrary;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The suggestion list and the clipboard viewer, as the other pieces of GlobalManager call them:
    /// several matches (or a group, or a list hotkey) open the list; a command chosen in it is run
    /// as if typed; the main window joins the clipboard viewer chain while clipboard history is on,
    /// and each clipboard change it is told of (OnClipboardChanged) is taken into the history.
    /// </summary>
    public partial class GlobalManager
    {
        /// <summary>
        /// Shows the matched commands in the suggestion list, with their icons, the typed
        /// abbreviation (highlighted in the list), the group's name and the hotkey that asked for it.
        /// </summary>
        private void ExecuteCommandsFromRequest(List<ICommandInfo> commands, string typedAbbreviation, string groupName, TriggerTypes trigger, int hotkey)
        {
            if (commands == null || commands.Count == 0)
            {
                return;
            }

            FetchIconForCommand(commands);
            string hotkeyDescription = hotkey == 0 ? string.Empty : ConfigurationManager.Instance().GetHotkeyDescription(hotkey, null);
            Logger.Main.LogMessage("Showing {0} suggestions", commands.Count);
            _view.ShowCommandsListPopup(commands, typedAbbreviation, groupName, trigger, hotkeyDescription);
        }

        /// <summary>
        /// A command chosen in the suggestion list: the list goes away, so the target window has the
        /// focus again, and the command runs as a typed match does.
        /// </summary>
        private void CommandExecution(ICommandInfo command, TriggerTypes trigger)
        {
            if (command == null)
            {
                return;
            }

            _view.HideCommandsListPopup();
            ExecuteCommand(command, trigger);
        }

        /// <summary>
        /// Puts the main window in the clipboard viewer chain (the window passes the chain's messages
        /// on to NextClipboardViewer) and takes its clipboard-changed notifications. A window already in
        /// the chain (Options' OK registers again) leaves it first: else it would be its own next viewer
        /// and WM_DRAWCLIPBOARD would go round to it without end.
        /// </summary>
        private void RegisterTheClipboardViewer()
        {
            UnregisterTheClipboardViewer();
            _view.OnClipboardChanged += _view_OnClipboardChanged;
            _view.NextClipboardViewer = ClipboardViewerChain.SetClipboardViewer(_view.WindowHandle);
        }

        /// <summary>Takes the main window out of the clipboard viewer chain.</summary>
        private void UnregisterTheClipboardViewer()
        {
            _view.OnClipboardChanged -= _view_OnClipboardChanged;
            ClipboardViewerChain.ChangeClipboardChain(_view.WindowHandle, _view.NextClipboardViewer);
            _view.NextClipboardViewer = IntPtr.Zero;
        }

        private void _view_OnClipboardChanged(object sender, ViewChangeEventArgs e)
        {
            EncounteredClipboardMessage();
        }
    }
}
