namespace Cydemex.DirectAccess.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Cydemex.DirectAccess.Abbreviation;
    using Cydemex.DirectAccess.Helpers;
    using Cydemex.DirectAccess.UI.Forms;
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
        private string _groupHotkeySelectedText = string.Empty;

        /// <summary>When the clipboard viewer was last re-registered.</summary>
        private DateTime _lastClipboardWatchReset;

        /// <summary>True once the copy-data channel of the other instances is subscribed.</summary>
        private bool _isSubscribedToCommunication { get { return _copyData != null; } }

        /// <summary>The phrase being repeated, -1 when none.</summary>
        private int m_beingRepeatedCommandEntryID = -1;

        /// <summary>The autosuggest popup's last displayed or focused row, null while it is hidden.</summary>
        private GroupAutosuggestEventArgs lastFocusedCommandInGroup;

        /// <summary>The import wizard's manager while the wizard is open.</summary>
        private WizardImportManager _aphrenceImportAssisant;

        /// <summary>
        /// Shows the result of an operation in the window's notification bar, and logs it: the
        /// second text when the operation touched several items (and has a text for them), else the first.
        /// </summary>
        private void showMessageOnUI(bool several, string textOne, string textSeveral)
        {
            string text = several && !string.IsNullOrEmpty(textSeveral) ? textSeveral : textOne;
            Logger.Main.LogMessage(text);
            _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = text });
        }

        /// <summary>Shows a status text (and its detail, if any) in the notification bar.</summary>
        private void ResetStatusBarText(bool isWarning, string text, string detail)
        {
            Logger.Main.LogMessage(text + " " + detail);
            _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = isWarning, Title = text, Message = detail });
        }

        private void WriteStatus(bool isWarning, string text, string title)
        {
            Logger.Main.LogMessage(title + ": " + text);
            _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = isWarning, Title = title, Message = text });
        }

        /// <summary>
        /// Reports a finished long operation: in the notification bar when it was long enough to
        /// tell (showProgressUI), else only in the log.
        /// </summary>
        private void ShowProgressUILongOperationTask(bool showProgressUI, string displayText, string title)
        {
            if (showProgressUI)
                ResetStatusBarText(false, displayText, title);
            else
                Logger.Main.LogMessage(displayText);
        }

        /// <summary>Shows phrases just added to the current glossary: the viewer reloads and selects them.</summary>
        private void AddCommandsToViewer(List<ICommandInfo> commands)
        {
            RefreshCommandsViewer();
            if (commands != null && commands.Count > 0)
                _CommandsViewer.SelectCommands(commands);
        }

        /// <summary>More phrases than this make a deletion report the plural text.</summary>
        private const int LOTSCOUNT = 1;

        /// <summary>Reported after a linked glossary's temporary copy was merged and removed.</summary>
        private const string LinkedGlossaryRefreshedMessage = "The linked glossary was refreshed from its file.";


        /// <summary>True while the manager itself moves the focus to a phrase.</summary>
        private bool _settingFocusedCommand;

        /// <summary>The phrase list's find box: part of the phrase list, shown and hidden with it.</summary>
        private System.Windows.Forms.Control _searchNamesControl
        {
            get { return _CommandsViewer as System.Windows.Forms.Control; }
        }

        #region Phrases

        private static bool IsCommandOutsideGroup(Command command)
        {
            return command.Group == null;
        }

        private ICommandInfo GetFocusedCommand()
        {
            return _CommandsViewer.GetFocusedtem();
        }

        private void CommitPendingChanges()
        {
            _commandDetailsControl.CommitPendingChanges();
        }

        /// <summary>Runs the phrase focused in the list, as if chosen in the program.</summary>
        private void ActivateSelectedCommands()
        {
            ICommandInfo command = _CommandsViewer.GetFocusedtem();
            if (command != null)
                ExecuteCommand(command, TriggerTypes.InsideApplication);
        }

        private void OpenCommandEditor(ICommandInfo command)
        {
            EditCommand(command ?? _CommandsViewer.GetFocusedtem(), true, false, null);
        }

        private void TriggerCommandDetailsEdit(ICommandInfo command)
        {
            EditCommand(command, false, true, null);
        }

        /// <summary>Focuses a phrase in its list and opens it in the editor.</summary>
        private void CmndFocusedSelected(ICommandInfo command, bool activateForm, bool switchToCommand, string manualInputContent)
        {
            if (command == null)
                return;
            _settingFocusedCommand = true;
            try
            {
                SelectCommand(command);
                EditCommand(command, activateForm, switchToCommand, manualInputContent);
            }
            finally
            {
                _settingFocusedCommand = false;
            }
        }

        private bool IsSettingFocusedCommand()
        {
            return _settingFocusedCommand;
        }

        /// <summary>Typed text matched no phrase: the suggestion list goes away.</summary>
        private void ExecuteNoMatch()
        {
            Logger.Main.LogMessage("No phrase matches the typed text");
            _view.HideCommandsListPopup();
        }

        private void InsertTextAtCaret(string text)
        {
            _commandDetailsControl.InsertText(text);
        }

        /// <summary>A deleted phrase's abbreviation and hotkey no longer expand.</summary>
        private void UpdateUndo(ITriggerable trigger)
        {
            m_AbbreviationManager.DeregisterEntity(trigger, trigger.Short, trigger.Hotkey);
        }

        /// <summary>Phrases added to an enabled glossary expand at once.</summary>
        private void TryToAddCache(List<ICommandInfo> commands)
        {
            foreach (ICommandInfo command in commands)
            {
                IGlossary glossary = command.Group ?? command.Glossary;
                if (glossary != null && glossary.IsEnabled)
                    m_AbbreviationManager.RegisterEntity(command as ITriggerable, glossary);
            }
        }

        private void AddImportedCommandsToAbbreviations(List<ICommandInfo> commands)
        {
            TryToAddCache(commands);
        }

        private void onNewCommandsCreated(List<ICommandInfo> commands)
        {
            m_DataFacade.SaveChanges();
            AddCommandsToViewer(commands);
        }

        private void onNewCommandCreated(ICommandInfo command)
        {
            onNewCommandsCreated(new List<ICommandInfo> { command });
        }

        private void DisplayNewlyCreatedCommands(List<ICommandInfo> commands)
        {
            onNewCommandsCreated(commands);
        }

        /// <summary>Phrases dropped from files appear in the list once the drop has returned.</summary>
        private void asyncHandleFilesDragDrop(List<ICommandInfo> commands)
        {
            (_view as System.Windows.Forms.Form).UIThread(() => onNewCommandsCreated(commands));
        }

        /// <summary>Copies phrases dropped on another glossary; the originals stay.</summary>
        private void copyCommandsBetweenGlossaries(IGlossary source, IGlossary target, List<ICommandInfo> commands)
        {
            if (target == null || commands == null || commands.Count == 0)
                return;
            List<ICommandInfo> copies = m_factory.DuplicateCommands(commands);
            m_factory.AddCommandsToGlossary(target, copies);
            m_DataFacade.SaveChanges();
            TryToAddCache(copies);
            showMessageOnUI(copies.Count > LOTSCOUNT, GUIStrings.CreatedCommand, GUIStrings.CreatedCommand);
        }

        private void BeginListViewDataSourceUpdate()
        {
            _CommandsViewer.StartUpdate();
        }

        private void EndListViewDataSourceUpdate()
        {
            _CommandsViewer.EndUpdate();
        }

        private void RefreshGlossaryCommands(bool clearFilter)
        {
            if (m_IntendedGlossaryForNewCommand != null)
                DisplayGlossaryCommands(m_IntendedGlossaryForNewCommand, clearFilter);
        }

        /// <summary>Shows the focused glossary of the given type, or an empty list when there is none.</summary>
        private void DisplayCommandsForGlossary(GlossaryTypes glossaryType)
        {
            SelectGlossaryType(glossaryType);
            IGlossary focused = _glossaryExplorer.GetFocusedtem();
            if (focused != null)
                DisplayGlossaryCommands(focused, true);
        }

        private void DisplayCommandsForMultipleGlossaries(List<Command> commands, IGlossary firstGlossary, bool showGlossaryName)
        {
            AttachCommandsToViewer(commands, firstGlossary, false);
            _CommandsViewer.ShowGroupColumn(showGlossaryName);
        }

        /// <summary>
        /// On the binding thread: the icons of phrases with their own pictures are stored in the
        /// image list (on the UI thread, which owns it), then the list shows them.
        /// </summary>
        private void BindCommandsControlToDataSourceII(List<ICommandInfo> commands)
        {
            (_view as System.Windows.Forms.Form).UIThreadInvoke(() =>
            {
                FetchIconForCommand(commands);
                RefreshCommandsViewer();
            });
        }

        #endregion Phrases

        #region Glossaries

        /// <summary>Glossaries switched on: their phrases expand and their tree nodes open.</summary>
        private void ExpandGlossaries(List<IGlossary> glossaries)
        {
            foreach (IGlossary glossary in glossaries)
            {
                RegisterListOfGlossaries(new List<IGlossary> { glossary });
                _glossaryExplorer.ExpandGlossary(glossary);
            }
        }

        /// <summary>Glossaries switched off: their phrases no longer expand.</summary>
        private void CollapseGlossaries(List<IGlossary> glossaries)
        {
            UnRegisterListOfGlossaries(glossaries);
        }

        private void DeactivateGlossaries()
        {
            List<IGlossary> glossaries = _glossaryExplorer.GetGlossaries().Cast<IGlossary>().ToList();
            glossaries.ForEach(g => g.IsEnabled = false);
            UpdateGlossariesActiveStatus(glossaries, false);
        }

        private void SaveGlossary(IGlossary glossary)
        {
            // An imported glossary joins the list its type's tree shows, and the database file.
            var tree = glossary.GlossaryType == (int)GlossaryTypes.Autocorrect ? _autocorrectGlossaryControl : m_GlossaryAutosuggestControl;
            tree.GetGlossaries().Add(glossary as DataLayer.Glossary);
            m_DataFacade.SaveChanges();
        }

        private void SaveGlossariesToDB(List<IGlossary> glossaries, bool active)
        {
            m_DataFacade.SaveChanges();
            UpdateGlossariesActiveStatus(glossaries, active);
        }

        private void SaveConfigurationChanges()
        {
            m_ConfigurationManager.SaveConfigData();
        }

        /// <summary>A glossary or group created: its phrases expand while it is enabled.</summary>
        private void OperationCreateConnection(IGlossary glossary)
        {
            if (glossary.IsEnabled)
                RegisterGlossaryWithingAbbreviationManager(glossary);
        }

        /// <summary>Groups about to be removed: their phrases stay in the glossary, outside any group.</summary>
        private void removeGroupsFromCommands(List<IGlossary> groups)
        {
            foreach (IGlossary group in groups)
            {
                foreach (Command command in group.CommandsInGroup.ToList())
                    group.CommandsInGroup.Remove(command);
            }
        }

        private void AddGlossary(IGlossary glossary)
        {
            SaveGlossary(glossary);
            OperationCreateConnection(glossary);
            _glossaryExplorer.RefreshDataSource();
            _glossaryExplorer.SetFocusedItem(glossary);
        }

        private void AddGroupToExplorer(List<IGlossary> groups)
        {
            _glossaryExplorer.RefreshDataSource();
            groups.ForEach(g => _glossaryExplorer.ExpandGlossary(g));
        }

        private void RefreshExplorerCommandCount(IGlossary glossary, List<IGlossary> glossaries)
        {
            _glossaryExplorer.RefreshDisplay();
        }

        private void GeneralUpdateStart()
        {
            SuspendGlossaryGridChangeNotifications();
        }

        private void GeneralUpdateEnd()
        {
            ResumeGlossaryGridChangeNotifications();
        }

        /// <summary>The glossaries' order changed: it is saved and the move buttons follow the new position.</summary>
        private void OnCommandPriorityChanged()
        {
            m_DataFacade.SaveChanges();
            _view.UpdateGlossaryMoveUpDownStatus(_glossaryExplorer.GetMoveUpStatus(), _glossaryExplorer.GetMoveDownStatus());
        }

        /// <summary>Imports a glossary file dropped on the program, linked to that file.</summary>
        private bool ImportGlossary(string file)
        {
            return !string.IsNullOrEmpty(ImportSingleGlossary(file, true));
        }

        /// <summary>After a database opened: the linked glossaries are checked against their files.</summary>
        private void LoadGlossaryPreviewIfApplicaple()
        {
            UpdateLinkedGlossaries();
        }

        /// <summary>Picks an icon file for the focused phrase (the window's icon dialog).</summary>
        private void GlossaryIconPickRequested()
        {
            _editControl_OnIconChangeRequested(this, new IconChangeEventArgs());
        }

        private void _aphrenceImportAssisant_ReadIcons(object sender, CommandDataEventArgs e)
        {
            FetchIconForCommand(e.Commands);
        }

        #endregion Glossaries

        #region Start and end

        /// <summary>
        /// The command line's database: initialDb is the file given when it exists. No password is
        /// ever asked for, so the result is false.
        /// </summary>
        private bool ComputeCommandLineArgument(CommandLineParameters parameters, bool fromAnotherInstance, out string initialDb)
        {
            initialDb = string.Empty;
            if (parameters != null && !parameters.AddCommand && !string.IsNullOrEmpty(parameters.Filename)
                && File.Exists(parameters.Filename) && !fromAnotherInstance)
            {
                initialDb = parameters.Filename;
            }
            return false;
        }

        private void InstallAbbrWhenExpansionPhraseEditingIsDone(bool keyboardMonitoring)
        {
            SetDetectAbbreviationStatus(keyboardMonitoring);
            abbreviationManagerInitialized = true;
        }

        private const string UsageStatsAskedValue = "UsageStatsAsked";

        /// <summary>The anonymous usage report is offered once (the answer is kept under the program's registry key), never in read-only mode.</summary>
        private bool IsItTimeToAskUserForSendingStats()
        {
            if (m_ConfigurationManager.IsReadOnlyMode)
                return false;
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(global::Cydemex.DirectAccess.Constants.REGKEY_PATH))
                return key.GetValue(UsageStatsAskedValue) == null;
        }

        /// <summary>
        /// Offers the anonymous usage report in a tray balloon, which does not hold up the start: a
        /// click on it sends the report (user, system, screen and program version; no phrases).
        /// </summary>
        private void AskUserToSendUsageStats()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(global::Cydemex.DirectAccess.Constants.REGKEY_PATH))
                key.SetValue(UsageStatsAskedValue, DateTime.Now.ToString("o"));
            _view.ShowTrayBalloonMessage("Help improve the program",
                "Click here to send an anonymous usage report (system and program version only, no phrases).",
                System.Windows.Forms.ToolTipIcon.Info, SendUsageStats);
        }

        /// <summary>A random id made once for this installation (kept under the program's registry key); the report carries no name.</summary>
        private static string GetInstallationId()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(global::Cydemex.DirectAccess.Constants.REGKEY_PATH))
            {
                string id = key.GetValue("InstallationId") as string;
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                    key.SetValue("InstallationId", id);
                }
                return id;
            }
        }

        private void SendUsageStats()
        {
            var sender = new System.Threading.Thread(() =>
            {
                try
                {
                    var report = new global::A.UsageReport();
                    report.Service = new global::A.DH(GetInstallationId());
                    report.AddInstantEvent("Start");
                    Logger.Main.LogMessage("Usage report sent: " + report.Send());
                }
                catch (Exception ex)
                {
                    Logger.Main.LogException("Usage report not sent", ex);
                }
            });
            sender.IsBackground = true;
            sender.Start();
        }

        /// <summary>On the first start with no database, the welcome screen offers the sample.</summary>
        private void HandleDigiAddSampleOnFirstRun()
        {
            if (!HasOpenDocument())
                IndicateNoDatabaseIsOpen();
        }

        private void UpdateNotificationBarPanel()
        {
            if (!string.IsNullOrEmpty(m_ConfigurationManager.GeneralConfigInfo.UpgradeAvailable))
                _view.NotifyUpgradeAvailable();
        }

        private void ShowLoadingDatabaseIndicator()
        {
            UpdateUserView();
        }

        /// <summary>With no database open the window shows its start page.</summary>
        private void UpdateUserView()
        {
            if (!HasOpenDocument())
                IndicateNoDatabaseIsOpen();
        }

        private bool IsStartPageVisible()
        {
            return !HasOpenDocument();
        }

        private bool IsDocumentApplication()
        {
            return HasOpenDocument();
        }

        private bool IsUIVisible()
        {
            var form = _view as System.Windows.Forms.Form;
            return form != null && form.Visible && form.WindowState != System.Windows.Forms.FormWindowState.Minimized;
        }

        private bool IsUserActive()
        {
            return !_appClosing;
        }

        /// <summary>
        /// True shortly after the clipboard watch was reset (_lastClipboardWatchReset): the clipboard messages the reset
        /// itself causes are not taken into the history.
        /// </summary>
        private bool TimeIntervalHasPassesSinceLastImpatientOperation()
        {
            return (DateTime.Now - _lastClipboardWatchReset).TotalMilliseconds < 500;
        }

        private void InitializeClipHistory()
        {
            RegisterClipboardChangesDetection();
        }

        private void ShutdownClipHistory()
        {
            UnregisterClipboardChangesDetection();
        }

        /// <summary>The databases' views bound again: glossaries registered, phrase list emptied, glossary trees bound.</summary>
        private void ResetCommandsView()
        {
            BindGlossariesWithUi();
            _CommandsViewer.DetachDatasource();
            BindCommandViewE();
        }

        private void ResetMainView()
        {
            UpdateUserView();
            RefreshCommandsViewer();
        }

        private void SaveSelectedRowsState()
        {
            _glossaryExplorer.SaveLayout();
        }

        /// <summary>A phrase file another instance passed is imported as a glossary.</summary>
        private void UpdateCurrentPasteMethodSoft(string filename)
        {
            ImportGlossary(filename);
        }

        private void TerminateGlobalService()
        {
            if (m_SafeTimer != null)
                m_SafeTimer.Dispose();
        }

        /// <summary>The notification bar's messages go with the window.</summary>
        private void DisposeCoachmarks()
        {
            _view.HideLinkedSynchronizingNotification();
        }

        /// <summary>The copy-data channel of the other instances is closed.</summary>
        private void DisposeMessaging()
        {
            if (_copyData != null)
            {
                _copyData.Dispose();
                _copyData = null;
            }
        }

        #endregion Start and end
    }
}
