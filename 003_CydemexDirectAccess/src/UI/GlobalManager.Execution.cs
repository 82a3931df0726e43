/*
 * Drives the main window's command handling: showing and selecting commands, creating them, adding
 * the foreground application or a path as a command, saving through the data facade, and running a
 * command on a background thread against a chosen target window. ExecuteCommand builds a
 * CommandExecutionContext from the trigger, the abbreviation status and the clipboard. It then
 * picks and focuses the window that will receive the output, starts ExecuteCommandInThread and
 * shows any confirmation window. Messages from a second instance arrive through the CopyData
 * channel set up by SubscribeToCommunication and reach ShowItemFromCommandLine on the UI thread,
 * which also applies command-line flags for monitoring, read-only mode, adding and importing.
 * Shared fields such as m_IntendedGlossaryForNewCommand, m_SaveChangesRunning, m_ExecutionThread
 * and _groupHotkeySelectedText carry state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Cydemex.DirectAccess.Configuration.Keyboard;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.Abbreviation;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Glossary;
using Cydemex.HookManager;
using Resources = Cydemex.DirectAccess.UI.Properties.Resources;
using System.ServiceModel;

namespace Cydemex.DirectAccess.UI
{
    public partial class GlobalManager
    {
        #region Private Methods

        /// <summary>
        /// Brings a command into view. It switches the glossary view to the command's glossary
        /// type, focuses the command's group in the tree (or its glossary when it has no group) and
        /// selects it in the viewer. With the standard viewer it also opens the details editor. A
        /// command without a glossary stops after the optional display and the previous-command
        /// capture. Any exception is logged and swallowed, so callers get no failure signal.
        /// </summary>
        private void ShowItemContent(ICommandInfo cmdInfo, bool activateForm, bool switchToCommand, string manualInputContent = null)
        {
            try
            {
                if (cmdInfo != null)
                {
                    if (activateForm)
                    {
                        _view.Display();
                    }

                    // The previous selection is captured before SelectCommand changes it, and only
                    // when the target differs from what the details control shows, so reselecting
                    // the same command leaves prevCommand null.
                    ICommandInfo prevCommand = null;
                    if (this._CommandsViewer is CommandsViewerStandardControl)
                    {
                        if (cmdInfo.Id != this._commandDetailsControl.GetSelection().Id)
                        {
                            prevCommand = this._commandDetailsControl.GetSelection();
                        }
                    }

                    if (cmdInfo.Glossary == null)
                    {
                        return;
                    }

                    var glossaryType = (GlossaryTypes)cmdInfo.Glossary.GlossaryType;
                    //Change the glossary on session

                    _view.ChangeGlossaryView(glossaryType, false);

                    // The group is preferred over the glossary, so a grouped command opens its
                    // group node in the tree rather than the glossary root.
                    IGlossary glossaryToFocus = cmdInfo.Group != null ? cmdInfo.Group : cmdInfo.Glossary;

                    //Focus Gloassry Tree
                    _glossaryExplorer.SetFocusedItem(glossaryToFocus);

                    //SelectAndFocusitem
                    this._CommandsViewer.SelectCommand(cmdInfo);

                    if (this._CommandsViewer is CommandsViewerStandardControl)
                    {

                        ShowCommandDetailsUI();

                        // The previous command is reset first and restored only when manual input
                        // or the macro editor is opened, so a plain selection never keeps a stale
                        // previous command.
                        this._commandDetailsControl.SetPreviousCommand(null); 
                        bool previousCommandSet = false;

                        // Manual input takes precedence over switchToCommand: when both are given,
                        // only SelectManualInput runs and the macro editor is not activated.
                        if (!string.IsNullOrEmpty(manualInputContent))
                        {
                            this._commandDetailsControl.SelectManualInput(manualInputContent);
                            previousCommandSet = true;
                        }
                        else if (switchToCommand)
                        {
                            this._commandDetailsControl.ActivateMacroEditorForFirstMacro();
                            previousCommandSet = true;
                        }

                        if (previousCommandSet)
                        {
                            this._commandDetailsControl.SetPreviousCommand(prevCommand);
                        }

                    }

                }
            }
            catch (Exception e){
                LogLibrary.Logger.Main.LogException("ShowItemContent", e);
            }
        }

        /// <summary>
        /// Adds the application that owns the foreground window as a command in
        /// m_IntendedGlossaryForNewCommand. When no process path is found, nothing is added and the
        /// error goes to a tray balloon if showForm is set, or to a message box otherwise.
        /// subMessage is a format string whose {0} receives the new command's hint. The success
        /// balloon appears only when exactly one command was added and showForm is set.
        /// </summary>
        private void _AddSelectedText(bool showForm, string mainMessage, string subMessage)
        {
            nint handle = FileSystemHelper.GetActiveWindowHandle(false);
            string processPath = FileSystemHelper.GetApplicationFromWinhandle(false, handle, false);

            if (string.IsNullOrEmpty(processPath))
            {
                if (showForm)
                {
                    _view.ShowTrayBalloonMessage(mainMessage, Resources.CouldNotFindAnApplicationToAdd, ToolTipIcon.Error);
                    return;
                }
                else
                {
                    _view.ShowMessage(Resources.CouldNotFindAnApplicationToAdd, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            _view.Display();
            // Pending edits are committed before the glossary check, so they are kept even when
            // the method then returns without adding anything.
            CommitPendingChanges();
            if (m_IntendedGlossaryForNewCommand == null)
            {
                return;
            }

            // The single process path is passed to addFiles with the intended glossary; the
            // returned list decides whether the success balloon is shown.
            List<string> paths = new List<string>() { processPath };
            var commandsAdded = addFiles(m_IntendedGlossaryForNewCommand, paths, true);

            if (commandsAdded.Count == 1)
            {
                if (showForm)
                {
                    _view.ShowTrayBalloonMessage(mainMessage, string.Format(subMessage, commandsAdded[0].Hint), ToolTipIcon.Info);
                }
            }
        }

        /// <summary>
        /// Both selection helpers refresh the viewer first so that commands just added to the data
        /// are present in it before being selected.
        /// </summary>
        private void SelectCommands(List<ICommandInfo> commands)
        {
            RefreshCommandsViewer();
            this._CommandsViewer.SelectCommands(commands);
        }

        private void SelectCommand(ICommandInfo command)
        {
            RefreshCommandsViewer();
            this._CommandsViewer.SelectCommand(command);
        }

        /// <summary>
        /// Stores an icon 
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>The id of the icon stored on images mananger</returns>
        private int AddIcon(string filename)
        {
            int result = 0;

            string tempFilename = filename;
            // A ComSpec token is replaced by an environment value before the icon lookup.
            // toReplace runs from ComSpec to the first % in the string, and the variable name
            // starts one character after ComSpec. For "ComSpec:ABC%\app.exe", toReplace is
            // "ComSpec:ABC%" (12 characters), subStrPos is 12-7-1-1=3 and varName is "ABC". If the
            // first % does not come after ComSpec, length is not positive and the name is used
            // unchanged.
            int pos = filename.IndexOf("ComSpec");
            if (pos != -1)
            {
                int pos2 = filename.IndexOf("%"); 
                int length = pos2 - pos;
                if (length > 0)
                {
                    string toReplace = filename.Substring(pos, length + "%".Length);
                    int subStrPos = toReplace.Length-"ComSpec".Length-"%".Length-1;
                    string varName = toReplace.Substring("ComSpec".Length+1, subStrPos);
                    string envVarValue = EnvironmentVarMacro.GetEnvironmentValue(varName);

                    tempFilename = filename.Replace(toReplace, envVarValue);
                }
            }

            // The associated icon is looked up on the resolved name; when none is found, nothing
            // is stored and the fixed id 2 is returned.
            Icon icon = ImagesManager.GetAssociatedIcon(tempFilename, true);
            if (icon != null)
            {
                result = AddIcon(tempFilename, icon);
            }
            else
            {
                result = 2;
            }

            return result;
        }

        /// <summary>
        /// Both storing overloads hand the work to the view and return the id it assigns in
        /// m_ImageManager; the filename overload also passes the resolved filename with the icon.
        /// </summary>
        private int AddIcon(Bitmap image)
        {
            return _view.StoreIcon(m_ImageManager, image);
        }

        private int AddIcon(string filename, Icon icon)
        {
            return _view.StoreIconWithFilename(m_ImageManager, filename, icon);
        }

        /// <summary>
        /// Gets the name of the new glossary based on the type of the current glossary
        /// </summary>
        /// <param name="plural"></param>
        /// <returns></returns>
        private string GetNameOfNewTMFromCurrentGlossary(bool plural, bool capitalize = false)
        {
            string result;

            // Only Autocorrect glossaries get the autocorrect names; every other glossary type,
            // and the case with no intended glossary, fall back to the phrase names.
            if (m_IntendedGlossaryForNewCommand != null)
            {
                if (m_IntendedGlossaryForNewCommand.GlossaryType == (int)GlossaryTypes.Autocorrect)
                {
                    result = plural ? Resources.NAME_AUTOCORRECT_PLURAL : Resources.NAME_AUTOCORRECT_SINGULAR;
                }
                else
                {
                    result = plural ? Resources.NAME_PHRASE_PLURAL : Resources.NAME_PHRASE_SINGULAR;
                }
            }
            else
            {
                result = plural ? Resources.NAME_PHRASE_PLURAL : Resources.NAME_PHRASE_SINGULAR;
            }

            if (capitalize)
            {
                result=CommandHelper.ToFirstLetterUppercase(result);
            }

            return result;
        }

        // Encapuslates setting the autosuggest enabled/disabled.
        private void SetDetectAbbreviationStatus(bool enable)
        {
            // The configuration flag is written first because RefreshDisableNotificationWindow
            // reads it back to decide whether the disabled panel is shown.
            m_ConfigurationManager.GeneralConfigInfo.KeyboardMonitoring = enable;
            // LastHookRefresh is stamped with the current time on every call, whether monitoring
            // is being enabled or disabled.
            AbbreviationManager.LastHookRefresh = DateTime.Now;

            _view.SetDetectAbbreviationStatus(enable);
            m_AbbreviationManager.SetMonitorKeyboard(enable);

            RefreshDisableNotificationWindow();

            // Clipboard change detection is reset last, after the view, the keyboard monitor and
            // the panel have all been updated.
            ResetClipboardChangesDetection();
        }

        private void RefreshDisableNotificationWindow()
        {
            bool keyboardMonitoring = m_ConfigurationManager.GeneralConfigInfo.KeyboardMonitoring;

            // The panel is visible when monitoring is off, or when no selected glossary is enabled.
            // It is hidden only when monitoring is on and at least one selected glossary is
            // enabled.
            if (!keyboardMonitoring)
            {
                _view.SetDisabledPanelVisibleState(true);
                return;
            }

            List<IGlossary> glossaries = _glossaryExplorer.SelectedGlossaries();

            // Enabled is nullable; a null value counts as not enabled, so a selection made only of
            // such glossaries keeps the panel visible.
            int selectedEnabledGlossaries = glossaries.Where(g => g.Enabled.GetValueOrDefault() == true).Count();

            if (selectedEnabledGlossaries == 0)
            {
                _view.SetDisabledPanelVisibleState(true);
            }
            else
            {
                _view.SetDisabledPanelVisibleState(false);
            }
        }


        /// <summary>
        /// Returns the command last executed from this application, or null if none was executed.
        /// </summary>
        /// <returns></returns>
        private ICommandInfo GetLastCommandExecutedByApp()
        {
            // -1 is the "nothing executed yet" value; m_LastExecutedCommandId is assigned where a phrase runs.
            if (this.m_LastExecutedCommandId == -1)
            {
                return null;
            }
            else
            {
                return m_DataFacade.GetCommandById(this.m_LastExecutedCommandId);
            }
        }

        /// <summary>
        /// m_SaveChangesRunning guards against re-entry. A second call while a save is running is dropped, not
        /// queued. It is reset in finally so a failed save cannot block later ones. Only
        /// UserMessageException is shown to the user; other exceptions propagate after the reset.
        /// </summary>
        private void SaveChanges(bool showProgressForm, string mainMessage, string subMessage)
        {
            LogLibrary.Logger.Main.LogMessage(string.Format("SaveChanges: {0}", mainMessage));

            if (m_SaveChangesRunning)
            {
                LogLibrary.Logger.Main.LogMessage(string.Format("SaveChanges thread was already running"));
                return;
            }

            m_SaveChangesRunning = true;

            try
            {
                if (showProgressForm)
                {
                    // With a progress form, m_DataFacade.SaveChanges is registered with the form
                    // and the form is shown through ShowCenteredDialog over the view; MaxValue is
                    // set to 0 before registering. The using block disposes the form after the
                    // dialog call returns, and its result is not inspected.
                    using (ProgressForm progress = new ProgressForm(mainMessage, subMessage, true, false))
                    {        
                        IReportProgress _m_progress = progress;
                        _m_progress.MaxValue = 0;

                        _m_progress.RegisterProcess(m_DataFacade.SaveChanges);
                        var result=progress.ShowCenteredDialog(_view as Form, true);
                    }
                }
                else
                {
                    // The m_SkipSaveWithoutProgress check applies only to the save without a progress form.
                    if (!m_SkipSaveWithoutProgress)
                    {
                        m_DataFacade.SaveChanges();
                    }

                }
            }
            catch(UserMessageException exUserMessage)
            {
                // The user-facing text is a fixed heading followed by two line breaks and the
                // exception's UserMessage.
                string errMessage = string.Format("Cannot update database because the following error.{0}{0}{1}", Environment.NewLine, exUserMessage.UserMessage);
                _view.ShowMessage(errMessage, "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_SaveChangesRunning = false;
            }
        }

        

        /// <summary>
        /// Create A command and puts the input on Edit mode
        /// </summary>
        private void CreateCommand(PhraseCreationTypes phraseCreationType)
        {
            // Pending edits in the details control are committed before anything else, so they are
            // saved before the selection moves to the new command.
            this._commandDetailsControl.CommitPendingChanges();
            // The filter is cleared before the m_IntendedGlossaryForNewCommand check, so it is cleared even when no command is
            // created.
            this._CommandsViewer.ClearFilters(); //Clear the filter for the command being added, so the user can see it

            if (m_IntendedGlossaryForNewCommand == null)
            {
                return;
            }

            // m_factory builds the command inside the intended glossary. When it returns null,
            // nothing is selected or saved, but the focus, edit mode and macro dialog steps below
            // still run.
            ICommandInfo cmdInfo = this.m_factory.CreateCommand(m_IntendedGlossaryForNewCommand);

            if (cmdInfo != null)
            {
                SelectCommand(cmdInfo);
                // This save takes the path without a progress form, so it is skipped while
                // m_SkipSaveWithoutProgress is set.
                SaveChanges(false, "Create A Phrase", string.Empty);
            }

            // Only CommandPhrase glossaries move focus to the details editor before edit mode
            // starts; other glossary types stay focused on the viewer.
            bool createEditPhrase = m_IntendedGlossaryForNewCommand.GlossaryType == (int)GlossaryTypes.CommandPhrase;
            if (createEditPhrase)
            {
                //Focus the first control to enter the command by default
                this.ShowCommandDetailsUI();
            }

            //Begin on Edit Mode
            this._CommandsViewer.StartEditing();

            //Create a phrase macro if passed
            if (phraseCreationType != PhraseCreationTypes.None)
            {
                // The macro dialog for the requested creation type is opened last, after the
                // viewer has entered edit mode.
                this._commandDetailsControl.ShowMacroDialog(phraseCreationType);
            }
        }

        /// <summary>
        /// Shows the hotkey chooser, preloaded with currentHotkey and set to command-hotkey mode.
        /// On OK, the chosen key code is returned through newhotkey and the method returns true. On
        /// any other result, newhotkey is 0 and it returns false. The using block disposes the form
        /// in both cases.
        /// </summary>
        public bool ShowHotkeySelectWindow(int currentHotkey, out int newhotkey)
        {
                        
            using (Form frm = this._view.GetForm(ApplicationForm.ChooseHotkey))
            {
                FormHotkey frmHotkeys = frm as FormHotkey;

                frmHotkeys.HotkeyKeycode = currentHotkey;
                frmHotkeys.Operation = HotkeyTypes.CommandHotkey;
                DialogResult result = this._view.ShowStandardDialogForm(frmHotkeys);
                if (result == DialogResult.OK)
                {
                    newhotkey = frmHotkeys.HotkeyKeycode;
                    return true;
                }

                newhotkey = 0;
                return false;
            }
        }

        /// <summary>
        /// Focuses the details pane and, only when the standard viewer is in use, the editor inside
        /// it; other viewers get the pane focus alone.
        /// </summary>
        private void ShowCommandDetailsUI()
        {
            this._view.FocusCommandDetails();

            //The focus is set to the edit control because it focused first on tab.
            if (this._CommandsViewer is CommandsViewerStandardControl)
            {
                this._commandDetailsControl.FocusEditor();
            }
        }

        /// <summary>
        /// Shows the read-only dialog only in read-only mode while HideReadOnlyWarning is false.
        /// Ticking DontShow sets that flag, so later calls skip the dialog. The dialog result
        /// itself is not used.
        /// </summary>
        private void ShowReadOnlyWarning()
        {
            if (m_ConfigurationManager.IsReadOnlyMode)
            {
                if (!m_ConfigurationManager.GeneralConfigInfo.HideReadOnlyWarning)
                {
                    using (Form frm = _view.GetForm(ApplicationForm.ReadOnlyActive))
                    {
                        DialogResult result = _view.ShowStandardDialogForm(frm);
                        FormReadOnlyMode frmRoMode = frm as FormReadOnlyMode;
                        if (frmRoMode.DontShow)
                        {
                            m_ConfigurationManager.GeneralConfigInfo.HideReadOnlyWarning = true;
                        }
                    }
                }
            }
        }

        private void CheckForConflictProcesses()
        {
            // The process scan runs only while ShowPhraseExpressAlert is set. Ticking DontShow in
            // the alert clears the flag, so later calls skip both the scan and the alert.
            if ( m_ConfigurationManager.GeneralConfigInfo.ShowPhraseExpressAlert)
            {
                LogLibrary.Logger.Main.LogMessage("Checking for Conflict proceses....");
                Process[] processlist = Process.GetProcesses();

                // Process names are matched case-insensitively by substring, so any name that
                // contains the configured name triggers the alert. A process that ended since the
                // list was taken has no name any more (Mono reads it late and throws): it is skipped.
                if (processlist.Any(p => { try { return p.ProcessName.ToLower().Contains(Cydemex.DirectAccess.Helpers.FileSystemHelper.PhraseexpressProcessName.ToLower()); } catch (InvalidOperationException) { return false; } }))
                {
                    LogLibrary.Logger.Main.LogMessage("Found! Showing alert...");
                    using (Form frm = _view.GetForm(ApplicationForm.PhraseExpressActive))
                    {
                        _view.ShowStandardDialogForm(frm);
                        FormPhraseExpressActive frmExpress = frm as FormPhraseExpressActive;
                        if (frmExpress.DontShow)
                        {
                            m_ConfigurationManager.GeneralConfigInfo.ShowPhraseExpressAlert = false;
                        }
                    }
                }
            }   
        }

        /// <summary>
        /// Every few executions it checks the remainning days to start showing the balloon tip.
        /// </summary>
        private void CheckRegistrationKey()
        {
            // The counter CB is incremented on every call and restarts at 0 once it reaches A, so
            // the licence check below runs once per A calls. In that check, DB is set to true when
            // the cached licence state is not commercial and fewer than 10 evaluation days are
            // left.
            this.CB++;
            LogLibrary.Logger.Main.LogInt("Checking Registration Key. CheckRegistration=", this.CB);
            if (this.CB >= A)
            {
                this.CB = 0; 

                bool isLicensedCommercially = Start.IsLicensedCached;
                if (!isLicensedCommercially)
                {
                    if (Start.EvaluationDaysLeft < 10)
                    {
                        this.DB = true;
                    }
                }
            }
        }

        #endregion        
  
        /// <summary>
        /// Builds a short hint from an expansion. Null or all-space input gives an empty string,
        /// and so does an expansion classified as Standard or Email. Otherwise the hint starts from
        /// the macro argument, is replaced by a value specific to its type, and is then trimmed and
        /// shortened to about 30 characters in finally. An error during classification is logged,
        /// and the result built so far is still trimmed and returned.
        /// </summary>
        public string GetDefaultHint(string expansion)
        {
            if (expansion == null)
            {
                expansion = string.Empty;
            }
            // Only spaces are trimmed here, not tabs or line breaks, so an expansion made of a tab
            // alone is passed on to classification.
            expansion = expansion.Trim(' ');
            if (expansion.Length == 0)
            {
                return string.Empty;
            }

            string result=expansion;

            try
            {
                AutosuggestTypes autosuggestData = GetTypeAndInfoOfAutosuggest(expansion, out string macroExpansion);
                if(autosuggestData == AutosuggestTypes.Standard || autosuggestData==AutosuggestTypes.Email)
                {
                    // This return yields string.Empty even though the finally block still runs,
                    // because the later changes to result do not alter a value already being
                    // returned.
                    return string.Empty;
                }

                if (!CommandHelper.IsNullOrEmpty(macroExpansion))
                {
                    result = macroExpansion;
                }

                switch(autosuggestData)
                {
                    case AutosuggestTypes.LaunchApp:
                        // For a lone run macro, the hint comes from
                        // Command.GetHintForRunApplication applied to the macro's argument.
                        result =Command.GetHintForRunApplication(macroExpansion);
                        break;

                    case AutosuggestTypes.Website:
                        {
                            // The domain name replaces the argument only when one can be
                            // extracted; otherwise the website argument itself stays as the hint.
                            string websiteName = CommandHelper.GetDomainName(macroExpansion);
                            if (!CommandHelper.IsNullOrEmpty(websiteName))
                            {
                                result = websiteName;
                            }
                        }
                        break;

                    default:
                        {
                            // The hint is cut at whichever comes first, the first line break or
                            // the first tab. When both are -1 there is no cut; when only one is
                            // -1, Max picks the other. For "Dear team<tab>Regards", the tab at
                            // index 9 gives "Dear team". A break at index 0 gives an empty hint.
                            result = macroExpansion;
                            int pos = macroExpansion.IndexOf(Environment.NewLine);
                            int pos2 = macroExpansion.IndexOf("\t");

                            int pos3 = -1;
                            if (pos != -1 && pos2 != -1)
                            {
                                pos3 = Math.Min(pos, pos2);
                            }
                            else
                            {
                                pos3 = Math.Max(pos, pos2);
                            }

                            if (pos3 != -1)
                            {
                                if (pos3 > 0)
                                {
                                    result = macroExpansion.Substring(0, pos3);
                                }
                                else
                                {
                                    result = string.Empty;
                                }
                            }
                        }
                        break;

                }
            }
            catch(Exception e)
            {
                LogLibrary.Logger.Main.LogException("Error getting autosuggest info", e);
            }
            finally
            {
                result = result.Trim(' ');
                result = result.Trim('.');
                result = result.TrimEnd('/');

                if (!CommandHelper.IsNullOrEmpty(result))
                {
                    // A hint longer than 30 characters keeps its first 29, cut back to the last
                    // space so that no word is split. For "Visit the documentation page for
                    // details" (40 characters), the first 29 end with a space at index 28, giving
                    // "Visit the documentation page". With no space, all 29 characters stay. The
                    // same trims then run again on the shortened text.
                    if (result.Length > 30)
                    {
                        string resize = result.Substring(0, 29);
                        int pos = resize.LastIndexOf(" ");

                        if (pos == -1)
                        {
                            result = resize;
                        }
                        else
                        {
                            result = resize.Substring(0, pos);
                        }

                        result = result.Trim(' ');
                        result = result.Trim('.');
                        result = result.TrimEnd('/');
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Detects if expansions needs special treatment for Autosuggest.
        /// At the moment only supports macros at the start of the expansion.
        /// </summary>
        /// <param name="expansion"></param>
        /// <param name="macroExpansion"></param>
        /// <returns></returns>
        private AutosuggestTypes GetTypeAndInfoOfAutosuggest(string expansion, out string macroExpansion)
        {
            AutosuggestTypes result = AutosuggestTypes.Standard;
            macroExpansion = expansion;

            // An expansion shorter than 3 characters is classified Standard without scanning, and
            // macroExpansion stays equal to the input.
            if (CommandHelper.IsNullOrEmpty(expansion) || expansion.Length < 3)
            {
                return result;
            }

            // The scanner is asked for the expression at position 1. A match counts only if it
            // starts at index 0 and its length equals the trimmed expansion's length, so any text
            // beside the macro leaves the type Standard.
            SelectedMacroInfo foundMacro = m_ScannerEngine.ExpressionAtPosition(expansion, 1);
            if (foundMacro.MacroPresent)
            {
                if (foundMacro.StartPosition == 0)
                {
                    if (foundMacro.Length == expansion.Trim().Length) //Macro on his own
                    {
                        IMacro assocMacro = m_MacroFactory.GetAssociatedMacro(foundMacro.Name);

                        if (assocMacro is OpenWebsiteMacro)
                        {
                            result = AutosuggestTypes.Website;
                        }
                        else if (assocMacro is RunMacro)
                        {
                            result = AutosuggestTypes.LaunchApp;
                        }
                        else if (assocMacro is EmailMacro)
                        {
                            result = AutosuggestTypes.Email;
                        }

                        // The macro's argument is returned even when the macro is none of the
                        // three recognised kinds; in that case the type stays Standard.
                        MacroContext macroContext = new MacroContext(foundMacro.Contents);
                        macroExpansion = macroContext.Argument;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Attaches a CopyData listener to the view's window handle, so the view must already have
        /// a handle when this runs. The channel is registered before the DataReceived handler is
        /// attached.
        /// </summary>
        private void SubscribeToCommunication()
        {
            LogLibrary.Logger.Main.EnterMethod("SubscribeToCommunication");

            _copyData = new CopyData();
            _copyData.AssignHandle(this._view.WindowHandle);

            // instruct them to use the channel.
            _copyData.Channels.Add("PExpChannel");

            _copyData.DataReceived += new DataReceivedEventHandler(_copyData_DataReceived);

            LogLibrary.Logger.Main.LeaveMethod("SubscribeToCommunication");
        }

        /// <summary>
        /// Event subcribed to Intecommunication CopyData. Used to communicate two instances of the application.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void _copyData_DataReceived(object o, DataReceivedEventArgs e)
        {
            // Handles each message in turn: it is dropped when not subscribed, and a Close on the
            // channel runs PerformSafeCleanup on the UI thread and stops. Any other message shows
            // the view. Channel messages are then marked as coming from another instance and
            // passed to ShowItemFromCommandLine on the UI thread. Exceptions are logged, not
            // rethrown.
            try
            {
                // Messages that arrive while _isSubscribedToCommunication is false are dropped entirely, including "Close".
                if (_isSubscribedToCommunication == false)
                {
                    LogLibrary.Logger.Main.LogMessage("Received message but not subscribed. Ignoring. ");
                    return;
                }

                if (e.ChannelName.Equals("PExpChannel")) //The channel is PExp, others should be ignored.
                {
                    if (e.DataToTransfer.Filename=="Close")
                    {
                        Start.MainForm.UIThread(() =>
                        {
                            Start.MainForm.PerformSafeCleanup();
                        });

                        LogLibrary.Logger.Main.LogMessage("Received close command.");
                        return;
                    }
                }

                LogLibrary.Logger.Main.LogMessage("Received notification to show. Channel: " + e.ChannelName);
                // Display is called for a message on any channel, before the channel check below.
                this._view.Display();

                if (e.ChannelName.Equals("PExpChannel")) //The channel is PExp, others should be ignored.
                {
                    // FromAnotherInstance changes how ShowItemFromCommandLine treats exchange
                    // files and database imports; its return value and feedMe output are discarded
                    // here.
                    e.DataToTransfer.FromAnotherInstance = true;
                    Start.MainForm.UIThread(() =>
                    {
                        ShowItemFromCommandLine(e.DataToTransfer, true, out _);
                    });
                }
            }
            catch(Exception exm)
            {
                LogLibrary.Logger.Main.LogException("Error processing interapplication communication Datareceived", exm);
            }

            
        }

        /// <summary>
        /// Applies command-line parameters and adds, opens or imports the given file. feedMe
        /// receives the filename of an existing file ending in ple or pcl when the start page is
        /// hidden. The method returns true only when an existing file ending in pdb was met,
        /// whether or not it was imported. A null parameters object returns false with feedMe
        /// empty.
        /// </summary>
        private bool ShowItemFromCommandLine(CommandLineParameters parameters, bool activateWindow, out string feedMe)
        {
            feedMe = string.Empty;
            bool feedmetobetter = false;

            if (parameters == null)
            {
                return false;
            }

            // Enable wins when both flags are set. In either case m_MonitoringSetFromCommandLine records that monitoring was
            // changed from the command line.
            if (parameters.EnableKeystrokeDetection)
            {
                SetDetectAbbreviationStatus(true);
                m_MonitoringSetFromCommandLine = true;

                LogLibrary.Logger.Main.LogMessage("Enabled monitoring from command line");
            }
            else if (parameters.DisableKeystrokeDetection)
            {
                SetDetectAbbreviationStatus(false);
                m_MonitoringSetFromCommandLine = true;
                LogLibrary.Logger.Main.LogMessage("Disabled monitoring from command line");
            }

            bool filenameSpecified = !string.IsNullOrEmpty(parameters.Filename);

            // Read-only mode is only applied when the window is not being activated. Standard
            // editions get a message instead, and m_ReadOnlyFromCommandLine stays unchanged.
            if (parameters.ReadOnly && !activateWindow)
            {
                if (Start.IsStandardEditionCached())
                {
                    this._view.ShowMessage("This feature is available in the Premium version of PhraseExpander. Please upgrade in the help menu to use this and additional features.", "PhraseExpander Premium Required",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    m_ReadOnlyFromCommandLine = true;
                    LogLibrary.Logger.Main.LogMessage("Executing in Readonly Mode from Command Line");
                }
            }

            if (filenameSpecified)
            {
                if (activateWindow)
                    this._view.Display();

                string filename = parameters.Filename;

                // With AddCommand, nothing happens while the start page is shown. An existing file
                // or directory is added through addFiles; any other text goes to addPhrase as
                // plain text. Both pass a null glossary. Success is judged by a non-null return,
                // and the balloon shows either outcome.
                if (parameters.AddCommand)
                {
                    if (!IsStartPageVisible())
                    {
                        bool added = false;

                        if (System.IO.File.Exists(filename) || System.IO.Directory.Exists(filename))
                        {

                            List<string> paths = new List<string>() { filename };
                            List<ICommandInfo> commandsAdded = this.addFiles(null, paths, true);
                            added = commandsAdded != null;
                        }
                        else
                        {
                            ICommandInfo cmdInfo = this.addPhrase(null, filename, PhraseFormatTypes.Plain, false, true);
                            added = cmdInfo != null;
                        }

                        if (!added)
                        {
                            _view.ShowTrayBalloonMessage("Add to Command Library", "Could not add file to the Command Library", ToolTipIcon.Error);
                        }
                        else
                        {
                            _view.ShowTrayBalloonMessage("Add to Command Library", string.Format(@"{0} added to the Command Library", filename), ToolTipIcon.Info);
                        }
                    }
                }
                else if (!CommandHelper.IsNullOrEmpty(filename))
                {
                    try
                    {
                        // The suffix checks compare lowercase text and include no dot, so any
                        // existing file whose name ends in ple or pcl takes this branch.
                        if (System.IO.File.Exists(filename) && (filename.ToLower().EndsWith("ple") || filename.ToLower().EndsWith("pcl")))
                        {
                            this._view.Display();

                            if (!IsStartPageVisible())
                            {
                                feedMe = filename;

                                // For a request from another instance, the file is handed to
                                // UpdateCurrentPasteMethodSoft and logged as not executed.
                                if (parameters.FromAnotherInstance)
                                {
                                    UpdateCurrentPasteMethodSoft(filename);
                                    LogLibrary.Logger.Main.LogMessage(string.Format("PhraseExchains file {0} was not executed. ", filename));
                                }
                            }
                        }
                        else if (System.IO.File.Exists(filename))
                        {
                            if (filename.ToLower().EndsWith("pdb"))
                            {
                                LogLibrary.Logger.Main.LogMessage(string.Format("IMPORTING LIBRARY {0}", filename));
                                feedmetobetter = true;
                                if (!parameters.FromAnotherInstance)
                                {
                                    this._view.Display();
                                }

                                // Import proceeds without asking when the request is local or the
                                // UI is hidden. A request from another instance asks first only
                                // when the UI is visible, and any answer but Yes cancels the
                                // import.
                                bool import = true;
                                if (parameters.FromAnotherInstance)
                                {
                                    bool  uiVisible = this.IsUIVisible();
                                    if (uiVisible)
                                    {
                                        var result=this._view.ShowMessageUI(string.Format(@"Do you want to import the database {0}?", filename), "Import Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (result != DialogResult.Yes)
                                        {
                                            import = false;
                                        }
                                        else
                                            import = true;
                                    }
                                    else
                                        import = true;
                                }

                                if (import)
                                {
                                    // The splash screen is closed first. The current database is
                                    // unloaded with PackDatabase false, and the flag is set back
                                    // to true before the new file is opened in its place.
                                    this._view.CloseSplashScreen();
                                    this.m_DataFacade.PackDatabase = false;
                                    this.UnloadDataFacade();
                                    this.m_DataFacade.PackDatabase = true;
                                    this.OpenDatabase(filename, false);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogLibrary.Logger.Main.LogException(string.Format("Command File should exist: {0}", filename), ex);
                    }
                }
            }

            return feedmetobetter;
        }

        #region Command Execution
        /// <summary>
        /// Commits edits and runs the given command, or the viewer's focused one when none is
        /// given, as an in-application trigger. A new AbbreviationStatus replaces whatever an
        /// earlier trigger left, so the context built in ExecuteCommand does not reuse its typed
        /// abbreviation or last window.
        /// </summary>
        private void InsertCommandOnCurrentApp(ICommandInfo command = null)
        {
            this._commandDetailsControl.CommitPendingChanges();
            var cmd = command ?? this._CommandsViewer.GetFocusedtem();
            this.m_AbbreviationStatus = new AbbreviationStatus();
            ExecuteCommand(cmd, TriggerTypes.InsideApplication);
        }

        /// <summary>
        /// Only one execution thread runs at a time; a thread that has finished, or one never
        /// created, counts as not running.
        /// </summary>
        private bool ThreadIsRunning()
        {
            if (m_ExecutionThread != null)
            {
                return m_ExecutionThread.IsAlive;
            }

            return false;
        }

        /// <summary>
        /// Run the command. This is used from the UI. Abbreviations, Group Hotkeys and Command Hotkeys
        /// </summary>
        /// <param name="command"></param>
        /// <param name="trigger"></param>
        private void ExecuteCommand(ICommandInfo command, TriggerTypes trigger)
        {
            // This must come before any state is touched. A rejected call leaves _groupHotkeySelectedText, m_LastExecutedCommandId and the
            // registration counter unchanged.
            if (ThreadIsRunning())
            {
                this._view.ShowTrayBalloonMessage("Phrase Expander is executing a Phrase", "Command not executed, please try again in a second", ToolTipIcon.Error);
                return;
            }

            //Not to caculcate each time
            bool autosuggestIsWhatFocused = this.m_AbbreviationManager.IsAutosuggestWindowFocused(IntPtr.Zero);

            // The autosuggest focus is read before the popup is hidden and before the null check;
            // it is used only by group triggers when choosing the target window.
            this._view.HideCommandsListPopup();

            // A null command returns after the popup is hidden, without touching the selection
            // text, usage stats or the registration counter.
            if (command == null)
            {
                return;
            }

            // The context takes the typed abbreviation and last focused window from
            // m_AbbreviationStatus, which InsertCommandOnCurrentApp resets before in-application
            // runs.
            CommandExecutionContext context = new CommandExecutionContext()
            {
                TypedAbbreviation = m_AbbreviationStatus.TypedAbbreviation,
                LastFocusedWindow = m_AbbreviationStatus.LastFocusedWindow,
                CommandToExecute = command,
            };

            //Store the text selected
            if (trigger == TriggerTypes.Hotkey)
            {
                //Check if the text inside the hotkey requires the textSelection
                const string textSelectionTag = "{TEXTSELECT}";
                const string clipboardIncluded = "{TEXT}";

                // For hotkey triggers, the dead-key state is restored first. The clipboard is read
                // only when the plain-text expansion contains both {TEXTSELECT} and {TEXT}.
                KeystrokeConsumer.RestoreKeyboardDeadKeysStatus();

                if (command.ExpansionInPlainText.Contains(textSelectionTag))
                {
                    if (command.ExpansionInPlainText.Contains(clipboardIncluded))
                    {
                        string selectedText = this.RefreshMemoryClipboard();
                        context.HotkeyTextSelection = selectedText;
                    }
                }
            }
            else if (trigger == TriggerTypes.Group)
            {
                // _groupHotkeySelectedText is a one-shot value. It is consumed by a group trigger and cleared right
                // after, whatever the trigger.
                context.HotkeyTextSelection = _groupHotkeySelectedText;
            }

            LogLibrary.Logger.Main.LogString("Selected Text: ", context.HotkeyTextSelection);
            this._groupHotkeySelectedText = string.Empty;

            // Leading delimiters come from the configuration singleton, and Trim removes them from
            // both ends of Short. For delimiter ';' and Short ';sig', one character is trimmed.
            // That count is added to CharsToDelete only when CharsToDelete is already above zero.
            char[] charsToTrim = Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GeneralConfigInfo.LeadingDelimiters.ToCharArray();
                
            if (!CommandHelper.IsNullOrEmpty(command.Short) && charsToTrim.Length > 0)
            {
                string Short = command.Short.Trim(charsToTrim);
                if (Short.Length < command.Short.Length)
                {
                    int chars = command.Short.Length - Short.Length;
                    if (context.CharsToDelete > 0)
                    {
                        context.CharsToDelete += chars;
                        LogLibrary.Logger.Main.LogMessage("Fixed Chars to Delete due to end short delimeter");
                    }
                }
            }


            //Update last used on
            if (trigger != TriggerTypes.ClipboardHistory)
            {
                // Clipboard-history runs never update the last executed id or the usage
                // statistics; for other triggers, only commands of origin Command do.
                if (command.CommandOrigin == CommandOriginTypes.Command)
                {
                    //Save this on stack
                    this.m_LastExecutedCommandId = command.Id;
                    m_DataFacade.AddUsageStat(command, context.TypedAbbreviation);
                }
            }

            // Clipboard-history entries are marked CopyTextAsIs and take their own focus branch
            // below.
            if (trigger == TriggerTypes.ClipboardHistory)
            {
                //Clipboard 
                context.CopyTextAsIs = true;
            }

            // The target depends on the trigger. In-application and clipboard-history runs take
            // the active window and focus it. Group runs reuse the last focused window only when
            // the autosuggest window had focus. A handle still at zero falls back to the
            // foreground window.
            nint targetWindowHandle = IntPtr.Zero; //Which is the window to focus when we are going to paste. In most cases this is the same to the lastFocusedWindow.

            //Determine the target window
            if (trigger == TriggerTypes.InsideApplication)
            {
                bool focusWindow = true;

                //Dont focus for a command that is going to show a a notification
                if (!CommandHelper.IsNullOrEmpty(command.Expansion))
                {
                    // Only an expansion longer than 3 characters that begins with a macro at index
                    // 0 is checked. A macro with DoNotFocus leaves focusWindow false, so the
                    // foreground window becomes the target without a focus call.
                    if (command.Expansion.Length > 3)
                    {
                        SelectedMacroInfo foundMacro = m_ScannerEngine.ExpressionAtPosition(command.Expansion, 1);
                        if (foundMacro.MacroPresent)
                        {
                            if (foundMacro.StartPosition == 0)
                            {
                                IMacro macro = this.m_MacroFactory.GetAssociatedMacro(foundMacro.Name);
                                if (macro.DoNotFocus)
                                {
                                    focusWindow = false;
                                }
                            }
                        }
                    }
                }

                if (focusWindow)
                {
                    nint activeHandle = FileSystemHelper.GetActiveWindowHandle(false);
                    targetWindowHandle = activeHandle;
                    CommandHelper.FocusWindow(activeHandle);
                }
            }
            else if (trigger == TriggerTypes.ClipboardHistory)
            {
                nint activeHandle = FileSystemHelper.GetActiveWindowHandle(false);
                targetWindowHandle = activeHandle;
                CommandHelper.FocusWindow(activeHandle);
            }
            else if (trigger == TriggerTypes.Group)
            {
                if (context.LastFocusedWindow != IntPtr.Zero)
                {
                    if (autosuggestIsWhatFocused)
                    {
                        LogLibrary.Logger.Main.LogMessage("Focusing Last window Handle:" + context.LastFocusedWindow + " from group hotkey");
                        targetWindowHandle = context.LastFocusedWindow;
                        CommandHelper.FocusWindow(context.LastFocusedWindow);
                    }
                }
            }

            //If nor active handle or focused window found use the current foreground window
            if (targetWindowHandle == IntPtr.Zero)
            {
                targetWindowHandle = WindowAPI.GetForegroundWindow();
            }

            // The target window's title is read now, before the thread starts, for the
            // confirmation windows.
            string targetWindowText = GetWindowTextFromHandle(targetWindowHandle);

            // The execution thread uses an STA apartment, which Windows Forms clipboard and OLE
            // calls require. It is a background thread, so it does not keep the process alive on
            // exit. ThreadIsRunning checks this same field to reject overlapping runs.
            m_ExecutionThread = new Thread(ExecuteCommandInThread);
            m_ExecutionThread.SetApartmentState(ApartmentState.STA);
            m_ExecutionThread.IsBackground = true;
            m_ExecutionThread.Name = "Command Executing";
            m_ExecutionThread.Start(context);

            // The confirmation windows are shown after the thread has started, so they run
            // alongside the execution rather than gating it; the clipboard history's once the
            // entry is pasted, as it takes the focus that the paste goes to.
            if (trigger == TriggerTypes.ClipboardHistory)
            {
                ExecutionConfirmData data = new ExecutionConfirmData()
                {
                    Abbreviation = null,
                    CommandDescription = null,
                    Hotkey = null,
                    TargetWindowsName = targetWindowText,
                    AllowEdit = false,
                };
                // The thread is copied to a local so that the pool task waits on this run's thread
                // even if m_ExecutionThread is replaced by a later run.
                Thread execution = m_ExecutionThread;
                ThreadPool.QueueUserWorkItem(state =>
                {
                    execution.Join();
                    _view.ShowClipboardHistoryPasteConfirm(data);
                });

                LogLibrary.Logger.Main.LogMessage(String.Format("Executing clipboard history item: {0}",command.Expansion));
            }
            else
            {
                // Other triggers show a confirmation only when ShowExecutionConfirmation is set,
                // with the window chosen by command origin; other origins show none. A null hotkey
                // is described as key 0.
                bool showExecutionConfirm = m_ConfigurationManager.GeneralConfigInfo.ShowExecutionConfirmation;

                if (showExecutionConfirm)
                {
                    if (command.CommandOrigin == CommandOriginTypes.Command)
                    {
                        var data = new ExecutionConfirmData()
                        {
                            Abbreviation = command.Short,
                            CommandDescription = command.DescriptionText,
                            Hotkey = m_ConfigurationManager.GetHotkeyDescription(command.Hotkey ?? 0, HotkeyInternalTypes.CommandHotkeyDescription),
                            TargetWindowsName = targetWindowText,
                            AllowEdit = true
                        };

                        
                        _view.ShowCommandExecutionConfirm(data);
                        LogLibrary.Logger.Main.LogMessage(String.Format("Executing {0} from {1}, typed abbreviation: {2}",command.DisplayedHint,trigger,m_AbbreviationStatus.TypedAbbreviation));
                    }
                    else if (command.CommandOrigin == CommandOriginTypes.PhraseContinuation)
                    {
                        _view.ShowPhraseContinuationConfirm();
                        LogLibrary.Logger.Main.LogMessage("Phrase Continuation Executing");
                    }
                    else if (command.CommandOrigin == CommandOriginTypes.CalculateExpression)
                    {
                        _view.ShowCalcExpressionConfirm();
                        LogLibrary.Logger.Main.LogMessage("Calculate Expression Executing");
                    }

                }
            }

            // The registration check runs after every started execution, but not after calls that
            // were rejected or returned early.
            CheckRegistrationKey();
        }

        /// <summary>
        /// Handle of a window 
        /// </summary>
        /// <param name="windowHandle"></param>
        /// <returns></returns>
        private string GetWindowTextFromHandle(nint windowHandle)
        {
            // The buffer capacity is the title length plus one for the terminating null that
            // GetWindowText writes. Any failure is logged and an empty string is returned.
            string windowText = string.Empty;

            try
            {
                int length = WindowAPI.GetWindowTextLength(windowHandle);
                StringBuilder sB = new StringBuilder(length + 1);
                int result = WindowAPI.GetWindowText(windowHandle, sB, sB.Capacity);

                windowText = sB.ToString();
            }
            catch(Exception ex)
            {
                LogLibrary.Logger.Main.LogException("Error getting text from window Handle", ex);
            }

            return windowText;
        }

        private string RefreshMemoryClipboard()
        {
            // Clipboard history is suspended around the read and turned back on in finally, even
            // if reading the clipboard throws. m_ReadingClipboard marks the read as in progress for the same span.
            if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
            {
                UnregisterClipboardChangesDetection();
            }

            m_ReadingClipboard = true;
            string selectedText = string.Empty;
            try
            {
                System.Windows.Forms.Form form = this._view as System.Windows.Forms.Form;

                // Clipboard.GetText runs inside the call passed to UIThreadInvoke on the view's
                // form, since the clipboard must be read on an STA thread. The lambda assigns the
                // captured selectedText. When the clipboard holds no text, GetText gives an empty
                // string, and so does this method.
                form.UIThreadInvoke(() =>
                {
                    selectedText = Clipboard.GetText();
                });

                if (selectedText != string.Empty)
                {
                    return selectedText;
                }

                return string.Empty;
            }
            finally
            {
                m_ReadingClipboard = false;

                //Restore settings
                if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
                {
                    RegisterClipboardChangesDetection();
                }
            }
        }

        #endregion

    }
}
