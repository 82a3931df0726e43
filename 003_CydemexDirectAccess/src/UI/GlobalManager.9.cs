namespace Cydemex.DirectAccess.UI
{
    using System;
    using System.Collections.Generic;
    using Cydemex.DirectAccess.DataLayer;
    using Cydemex.DirectAccess.UI.Events;
    using Cydemex.LogLibrary;

    /// <summary>
    /// The state and helpers the pieces call that no piece holds: the messages the manager shows in
    /// the window's notification bar, the flags of the start and shutdown, the glossary a new phrase
    /// goes to, and the viewer refresh after phrases were added.
    /// </summary>
    public partial class GlobalManager
    {
        /// <summary>Operations on more phrases than this show their result in the notification bar.</summary>
        private const int NUM_SMART_TEXTS_PROGRESS_UI_THRESHOLD = 10;

        private bool _initialised;
        private bool abbreviationManagerInitialized;
        private bool _layoutLoaded;
        private bool _layoutLoaded1;
        private bool _appClosing;

        /// <summary>Executions since the last trial check (CheckRegistrationKey), and the check's interval.</summary>
        private int CB;
        private const int A = 10;

        /// <summary>Set once the trial reminder was shown.</summary>
        private bool DB;

        /// <summary>Text selected when a group hotkey was pressed, consumed by the next group trigger.</summary>
        private string FB = string.Empty;

        /// <summary>When the clipboard viewer was last re-registered.</summary>
        private DateTime KB;

        /// <summary>One line per linked glossary opened: its name and file.</summary>
        private const string MB = "{0} ({1})";

        /// <summary>True once the copy-data channel of the other instances is subscribed.</summary>
        private bool JC { get { return IC != null; } }

        /// <summary>The glossary or group the next new phrase is created in.</summary>
        private IGlossary m_intendedGlossaryToPlaceNewCaommand;

        /// <summary>The phrase being repeated, -1 when none.</summary>
        private int m_beingRepeatedCommandEntryID = -1;

        /// <summary>The autosuggest popup's last displayed or focused row, null while it is hidden.</summary>
        private GroupAutosuggestEventArgs lastFocusedCommandInGroup;

        /// <summary>The import wizard's manager while the wizard is open.</summary>
        private WizardImportManager _aphrenceImportAssisant;

        /// <summary>Shows the result of an operation in the window's notification bar, and logs it.</summary>
        private void showMessageOnUI(bool isWarning, string title, string message)
        {
            Logger.Main.LogMessage(title + " " + message);
            _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = isWarning, Title = title, Message = message });
        }

        private void ResetStatusBarText(bool isWarning, string title, string message)
        {
            showMessageOnUI(isWarning, title, message);
        }

        private void WriteStatus(bool isWarning, string message, string title)
        {
            showMessageOnUI(isWarning, title, message);
        }

        /// <summary>
        /// Reports a finished long operation: in the notification bar when it was long enough to
        /// tell (showProgressUI), else only in the log.
        /// </summary>
        private void ShowProgressUILongOperationTask(bool showProgressUI, string displayText, string title)
        {
            if (showProgressUI)
                showMessageOnUI(false, title, displayText);
            else
                Logger.Main.LogMessage(displayText);
        }

        /// <summary>Shows phrases just added to the current glossary: the viewer reloads and selects them.</summary>
        private void AddCommandsToViewer(List<ICommandInfo> commands)
        {
            _CommandsViewer.RefreshData();
            if (commands != null && commands.Count > 0)
                _CommandsViewer.SelectCommands(commands);
        }
    }
}
