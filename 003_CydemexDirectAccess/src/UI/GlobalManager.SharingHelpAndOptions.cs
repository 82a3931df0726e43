using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using LogLibrary;
using Cydemex.DirectAccess.Abbreviation;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Glossary;
using Cydemex.HookManager;
using Cydemex.HookManager.Events;
using EventArgs = System.EventArgs;
using Command = Cydemex.DirectAccess.DataLayer.Command;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Contains all the logic for the application UI. 
    /// </summary>
    public partial class GlobalManager
    {
        #region Abstract Methods

        #region ImportCurrentClipToGlossary
        private void _view_OnGlossaryLinkedExport(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // A selected group resolves to its parent glossary; nothing selected returns early.
            IGlossary selectedGlossary = GetSelectedGlossary(m_IntendedGlossaryForNewCommand);

            if (selectedGlossary == null)
                return;

            // The message is built before the try because both the no-filename branch and the
            // ExportToFileException handler show it.
            string importMsg = string.Format(LocalizableMessages.GlobalManager_ConfirmClipImportFormat, selectedGlossary.LinkedFilename);
            try
            {
                // Make sure that this type of glossary has a filename and that it exists
                if (!CommandHelper.IsNullOrEmpty(selectedGlossary.LinkedFilename))
                {
                    GlossaryConverter conv = new GlossaryConverter();
                    GlossaryTypes glossaryType = (GlossaryTypes)selectedGlossary.GlossaryType;
                    bool confirmImport = true;
                    // The overwrite prompt appears only when the linked file already exists; a
                    // missing file is written without asking.
                    if (File.Exists(selectedGlossary.LinkedFilename))
                    {
                        string questionMessageFormat = LocalizableMessages.GlobalManager_ConfirmLinkFileOverwriteFormat;

                        if (this._view.ShowMessageUI(
                            string.Format(questionMessageFormat, selectedGlossary.LinkedFilename, selectedGlossary.GlossaryName),
                            LocalizableMessages.Question,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            // Declining skips the export without a notification, and the link
                            // status is left unchanged.
                            confirmImport = false;
                        }
                    }

                    if (confirmImport)
                    {
                        conv.ExportSingleElement(selectedGlossary, glossaryType, null, selectedGlossary.LinkedFilename, null);
                        // The link status is updated only after the export returns, so a failed or
                        // aborted export leaves the previous link state in place.
                        SetGlossaryFileLinkStatus(selectedGlossary, selectedGlossary.LinkedFilename);
                        // Display a confirmation
                        string confirmMessage = String.Format(LocalizableMessages.GlobalManager_ConfirmClipImportSuccessFormat, selectedGlossary.GlossaryName, selectedGlossary.LinkedFilename);
                        _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = confirmMessage });
                    }
                }
                else
                {
                    _view.ShowMessage(importMsg, LocalizableMessages.ErrorMsg_NoFilename_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (ExportOperationAbortException ea_ex)
            {
                // A user-aborted export is only logged; no message is shown.
                Logger.Main.LogException(LocalizableMessages.GlobalManager_UserAbortedExportOperation, ea_ex);
            }
            catch (ExportToFileException ea_ex)
            {
                // A failed write shows the same message as the missing-filename case and also logs
                // the exception.
                _view.ShowMessage(importMsg, LocalizableMessages.ErrorMsg_NoFilename_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Main.LogException(LocalizableMessages.GlobalManager_FailExportToGlossaryLinkedFile, ea_ex);
            }
        }

        /// <summary>
        /// Unlinks the specified glossary type from the file.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnGlossaryUnlink(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // Verify one item is selected
            IGlossary selectedGlossary = _glossaryExplorer.GetFocusedtem();
            // The focused item is only a guard. With nothing focused, nothing is unlinked even if
            // rows are selected, and the loop below works on the whole selection.
            if (selectedGlossary == null)
                return;

            List<IGlossary> selectedGlossaries = this._glossaryExplorer.SelectedGlossaries();
            foreach (IGlossary gloss in selectedGlossaries)
            {
                // A selected group resolves to its parent, so the owning glossary is unlinked. A
                // parent selected together with its groups is cleared more than once, each time
                // with the same values.
                IGlossary glossary = GetSelectedGlossary(gloss);
                // The link flag, last update and merge mode are cleared together, so no unlinked
                // glossary keeps sync data from its former file.
                glossary.IsLinked = false;
                glossary.LastUpdate = null;
                glossary.LinkMergeMode = null;
            }

            this._glossaryExplorer.UpdateSelection();

            // Refresh the UI
            LoadLinkedGlossariesInfo(false, LocalizableMessages.GlobalManager_LinksRemoved, "");
        }

        /// <summary>
        /// Gets the glossary considering the case where a glossary group is to be linked. The aim is to work
        /// with the group's father glossary instead of the group.
        /// </summary>
        /// <param name="glossary">The glossary to extract the selected glossary from.</param>
        /// <returns>The selected glossary.</returns>
        private IGlossary GetSelectedGlossary(IGlossary glossary)
        {
            // Null in gives null out. Only one level is climbed: a group yields its Parent, and
            // any other glossary is returned as is.
            IGlossary selectedGlossary = glossary;

            if (glossary == null)
                return null;

            if (glossary.IsGroup)
            {
                selectedGlossary = glossary.Parent;
            }

            return selectedGlossary;
        }
        #endregion ImportCurrentClipToGlossary

        #region ExportCurrentClipToFile
        /// <summary>
        /// Exports the handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void ExportHandler(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // Standard edition stops here with the upgrade dialog, before the selection is read.
            if (Start.IsStandardEditionCached())
            {
                FileSystemHelper.ShowUpgradeToProDialog(_view as Form, LocalizableMessages.Feature_Not_In_License);
                return;
            }
            
            IGlossary selGlossary = _glossaryExplorer.GetFocusedtem();
            selGlossary = GetSelectedGlossary(selGlossary);
            
            if (selGlossary == null)
                return;

            string filter = FileTypes.FileType_GlossaryFile;

            string filenameText = selGlossary.GlossaryName;

            // The save dialog proposes the glossary name as the file name.
            string fileToExport = FileSystemHelper.ShowSaveFileDialog(LocalizableMessages.GlobalManager_ExportCurrentClipAsGlossary, filter, filenameText, FileTypes.Extension_Glossaries);
            // A cancelled dialog yields an empty name and nothing is exported.
            if (CommandHelper.IsNullOrEmpty(fileToExport))
                return;

            try
            {
                DataExportEventArgs exportArgs;

                exportArgs = new DataExportEventArgs
                                 {
                                     ElementTypeToExport = ExportTypes.Glossaries,
                                     ExportAsCsv = false,
                                     IsLinked = true,
                                     Target = fileToExport
                                 };

                List<IGlossary> selectedGlossaries = new List<IGlossary>();
                // A one-element list is used because the export routine works on collections; no
                // commands list is passed.
                selectedGlossaries.Add(selGlossary);

                DoExport(selectedGlossaries, null, exportArgs);

                string msgForUser = string.Format(LocalizableMessages.GlobalManager_ClipboardExportSuccessFormat, filenameText, fileToExport);
                // The success notification appears only if the export returned without throwing.
                _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = msgForUser });
            }
            catch (Exception ex)
            {
                Logger.Main.LogException(string.Format(LocalizableMessages.GlobalManager_FailExportClipBoardToFileFormat, filenameText, fileToExport), ex);
                DialogResult result = _view.ShowMessageUI(string.Format(LocalizableMessages.GlobalManager_ExportClipToFileFormat, filenameText, fileToExport),
                                        LocalizableMessages.ErrorMsg_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion ExportCurrentClipToFile

        #region ImportClipToGlossary
        /// <summary>
        /// Import a single clip to a glossary.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnGlossaryLinkConnect(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // Standard edition stops here with the upgrade dialog, before any file is chosen.
            if (Start.IsStandardEditionCached())
            {
                FileSystemHelper.ShowUpgradeToProDialog(_view as Form, LocalizableMessages.Feature_Not_In_License);
                return;
            }

            string fileType = FileTypes.FileType_GlossaryFile;

            string[] filesToImport;

            bool importOK = FileSystemHelper.ShowFileSelectDialog( string.Empty, true, false, false, LocalizableMessages.GlobalManager_ImportClipToSelectedGlossary, fileType, out filesToImport);
            if (!importOK)
                return;

            // Guards against a dialog that reports success but returns no file.
            if ((filesToImport == null) || (filesToImport.Length == 0))
                return;

            // Only the first chosen file is imported.
            string file = filesToImport[0];
            string importMsg = String.Format(LocalizableMessages.GlobalManager_ErrorImportLinkedGlossaryFormat, file);
            try
            {
                // Passing true links the imported glossary to this file.
                string glossaryName = ImportSingleGlossary(file, true);
                if (!CommandHelper.IsNullOrEmpty(glossaryName))
                {
                    string confirmMessage = String.Format(LocalizableMessages.GlobalManager_ConfirmImportExportSuccessFormat, glossaryName, file);

                    _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = confirmMessage });
                }
                else
                {
                    // An empty name means nothing was imported; this is only logged and the user
                    // sees no message.
                    Logger.Main.LogError(String.Format(LocalizableMessages.GlobalManager_NoGlossaryExtractedFromFileFormat, file));
                }
            }
            catch (Exception ex)
            {
                Logger.Main.LogException(String.Format(LocalizableMessages.GlobalManager_LinkedGlossaryLoadFailedFormat, file), ex);
                _view.ShowMessageUI(importMsg, LocalizableMessages.Title_ErrorLoadingGlossary, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the file linked to the focused glossary in the file explorer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnGlossaryLinkOpenFolder(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            IGlossary selGlossary = _glossaryExplorer.GetFocusedtem();
            selGlossary = GetSelectedGlossary(selGlossary);

            if (selGlossary == null)
                return;

            // Unlinked glossaries, or linked ones without a filename, are ignored without a
            // message.
            if (!selGlossary.IsLinked)
                return;

            if (CommandHelper.IsNullOrEmpty(selGlossary.LinkedFilename))
                return;

            try
            {
                FileSystemHelper.OpenFileInExplorer(selGlossary.LinkedFilename);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException(LocalizableMessages.GlobalManager_FailOpenLinkedFile, ex);
                DialogResult result = _view.ShowMessageUI(LocalizableMessages.GlobalManager_ErrorOpeningLinkedFile,
                                        LocalizableMessages.GlobalManager_ErrorOpeningLinkedFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Imports a an XML file containing a single glossary to the current document.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="createLink">if set to <c>true</c> [create link].</param>
        /// <returns>The name of the imported glossary, empty if none was imported.</returns>
        private string ImportSingleGlossary(string file, bool createLink)
        {
            // The method returns an empty name when the file is missing or no glossary was
            // extracted.
            string glossaryName = string.Empty;
            IGlossary glossary = null;
            List<IGlossary> glossaries = null;

            try
            {
                GlossaryConverter conv1 = new GlossaryConverter {Filename = file};
                if (!CommandHelper.IsNullOrEmpty(conv1.Filename) && File.Exists(conv1.Filename))
                {
                    // ExtractData is expected to return at least two entries. Index 1 holds the
                    // group's commands and index 0 is a record-completion placeholder, so index 1
                    // is used whenever it has any commands and index 0 otherwise.
                    glossaries = conv1.ExtractData(null);
                    // The only commands that are set are those for the group, the other one is just a fake for record completion
                    if (glossaries[1].Commands.Count > 0)
                    {
                        glossary = glossaries[1];
                    }
                    else
                    {
                        glossary = glossaries[0];
                    }
                    
                    if (glossary != null)
                    {
                        // Suspended only once a glossary was chosen. The finally block resumes
                        // under the same non-null condition, so every suspend here is matched by
                        // exactly one resume.
                        SuspendGlossaryGridChangeNotifications();

                        // The view switches to the glossary's type first, so the import lands in
                        // the grid that holds that type.
                        if ((int)_glossaryExplorer.SelectedGlossaryType != glossary.GlossaryType)
                        {
                            _view.ChangeGlossaryView((GlossaryTypes)glossary.GlossaryType, false);
                        }

                        // Always activate: If coming from a share and then local import is made, 
                        // the command will be imported but deactivated
                        glossary.IsEnabled = true;

                        // The glossary is saved before it is expanded and before its commands are
                        // added to the abbreviations.
                        SaveGlossary(glossary);
                        List<IGlossary> selectedGlossaries = new List<IGlossary>();
                        selectedGlossaries.Add(glossary);
                        ExpandGlossaries(selectedGlossaries);

                        glossaryName = glossary.GlossaryName;
                        
                        // Update the link between file and glossary only if it comes from a linked file, not a share
                        if (createLink)
                        {
                            // A link is created only for file imports; a glossary from a share
                            // stays unlinked.
                            SetGlossaryFileLinkStatus(glossary, file);
                        }

                        // Refresh view, as the grid is not being notified, probably because a flag
                        // that orders notification suppression
                        RefreshCommandsViewer();
                        AddImportedCommandsToAbbreviations(glossary.Commands.ToList<ICommandInfo>());
                    }
                }

                // This runs even when the file was missing and nothing was imported. The caller
                // then receives an empty name and only logs it.
                LoadLinkedGlossariesInfo(true, LocalizableMessages.GlobalManager_TitleGlossaryOpenedForClipBoard, LocalizableMessages.GlobalManager_GlossaryActivatedForEditing);

                return glossaryName;
            }
            finally
            {
                // Focus and expansion run after notifications resume, so the grid has caught up
                // with the saved glossary before it is focused.
                if (glossary != null)
                {
                    ResumeGlossaryGridChangeNotifications();
                    this._glossaryExplorer.SetFocusedItem(glossary);
                    this._glossaryExplorer.ExpandGlossary(glossary);
                }
            }
        }

        #region GlossaryGridNotification Manipulation
        /// <summary>
        /// Suspends the glossary grid change notifications.
        /// </summary>
        private void SuspendGlossaryGridChangeNotifications()
        {
            _autocorrectGlossaryControl.SuspendNotifications();
            m_GlossaryAutosuggestControl.SuspendNotifications();
        }

        /// <summary>
        /// Resumes the glossary grid change notifications.
        /// </summary>
        private void ResumeGlossaryGridChangeNotifications()
        {
            _autocorrectGlossaryControl.ResumeNotifications();
            m_GlossaryAutosuggestControl.ResumeNotifications();
        }
        #endregion GlossaryGridNotification Manipulation
        #endregion ImportClipToGlossary

        #region ImportSampleGlossary
        /// <summary>
        /// Import a sample glossary as if the user had inserted it from the Welcome wizard.
        /// </summary>
        public void ImportSampleToGlossary()
        {
            IGlossary glossary = null;
            // Suspended before the try, and the finally block always resumes, so the grids are
            // never left silenced, even when extraction or saving throws.
            SuspendGlossaryGridChangeNotifications();
            List<IGlossary> glossaries = null;

            try
            {
                // The sample text comes from an embedded asset, not from a file.
                SamplePhrasesConverter conv = new SamplePhrasesConverter {TypeDescription = LocalizableMessages.WelcomeWizard_SamplePhrasesTypeDescription, TextToImport = GeneratedAssets.sampleglossary};
                using(ProgressForm progressDialog = new ProgressForm(LocalizableMessages.WelcomeWizard_ImportingIntroductionTitle, LocalizableMessages.WelcomeWizard_ExtractingCommandsMessage, true, false))
                {
                    IReportProgress report = progressDialog;
                    ExtractCommandsDelegate longMethod = conv.ExtractData;
                    report.RegisterProcess(longMethod, report);

                    // The extraction registered above runs while the progress dialog is shown. Its
                    // result is read from ProcessReturnValue only after the dialog closes, and the
                    // dialog result itself is not checked.
                    DialogResult diagResult = progressDialog.ShowCenteredDialog(_view as Form, true);
                    IReportProgress reportProgress = report as IReportProgress;

                    glossaries = reportProgress.ProcessReturnValue as List<IGlossary>;
                    // Picks the first of the two extracted glossaries whose GlossaryType is 0,
                    // checking index 0 before index 1.
                    if (glossaries[0].GlossaryType == 0)
                        glossary = glossaries[0];
                    else if (glossaries[1].GlossaryType == 0)
                        glossary = glossaries[1];
                    // Always activate: If coming from a an autotracker share and then a welcome import is done, 
                    // the command will be imported but deactivated
                    glossary.IsEnabled = true;

                    SaveGlossary(glossary);
                    List<IGlossary> selectedGlossaries = new List<IGlossary>();
                    selectedGlossaries.Add(glossary);
                    ExpandGlossaries(selectedGlossaries);

                    if (glossary != null)
                    {
                        // Refresh view, as the grid is not being notified, probably because a flag
                        // that orders notification suppression
                        RefreshCommandsViewer();
                    }
                }

                this.LoadLinkedGlossariesInfo(false, LocalizableMessages.WelcomeWizard_ImportIntroductionTitle, LocalizableMessages.GlobalManager_GlossaryActivatedForEditing);
            }
            catch (Exception ex)
            {
                // Any failure, including one inside the extraction, shows the same generic
                // message.
                this._view.ShowMessage(LocalizableMessages.WelcomeWizard_IntroductionGlossaryNotImported, LocalizableMessages.Title_ErrorLoadingGlossary, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Main.LogException(LocalizableMessages.WelcomeWizard_IntroductionGlossaryNotImportedException, ex);
            }
            finally
            {
                // Expansion happens after notifications resume so the grid can reflect it.
                ResumeGlossaryGridChangeNotifications();

                if (glossary != null)
                {
                    _glossaryExplorer.ExpandGlossary(glossary);
                }
            }
        }
        #endregion ImportSampleGlossary

        /// <summary>
        /// Opens the statistics form.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnViewShowStatistics(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            using (Form statsForm = this._view.GetForm(ApplicationForm.Statistics))
            {
                DialogResult result = this._view.ShowStandardDialogForm(statsForm);
            }
        }

        /// <summary>
        /// Opens the options.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnViewShowOptions(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            using (Form optionsForm = this._view.GetForm(ApplicationForm.Options))
            {
                DialogResult result = this._view.ShowStandardDialogForm(optionsForm);
                // Options are applied only when the dialog closes with OK; Cancel discards them.
                if (result == DialogResult.OK)
                {
                    ApplyGloballyOptionsChanges();
                }
            }
        }

        /// <summary>
        /// Applies the config globally.
        /// </summary>
        private void ApplyGloballyOptionsChanges()
        {
            // Change hotkey registration to take account the new value

            // Remove hotkey for keystroke detection (if previously set)
            // This includes the possibility that the keystroke detection hotkey List.option to be changed
            m_ConfigurationManager.UnregisterHotkeyForKeystrokeDetection(_view.WindowHandle);
            // Re-enable the hotkey for keystroke detection (if necessary)
            SystemHotkey hotkey = m_ConfigurationManager.GetSystemHotkey(HotkeyTypes.KeystrokeDetection);
            // A value of 0 means no hotkey is set. The old registration was removed above, so a
            // changed or disabled key never leaves the previous one active.
            if (hotkey.IsActive && hotkey.CurrentValue != 0)
            {
                try
                {
                    m_ConfigurationManager.RegisterHotkeyForKeystrokeDetection(_view.WindowHandle, hotkey.CurrentValue);
                }
                catch (InvalidOperationException aex)
                {
                    Logger.Main.LogException(LocalizableMessages.GlobalManager_HotKeyAlreadyUsed, aex);
                    string hotkeyDescr = m_ConfigurationManager.GetHotkeyDescription(m_ConfigurationManager.GeneralConfigInfo.HotkeyKeystrokeDetection, null);

                    this._view.ShowMessage(String.Format(LocalizableMessages.GlobalManager_HotKeyAlreadyUsedFormat, hotkeyDescr),
                                    LocalizableMessages.GlobalManager_HotKeyAlreadyUsedTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Resetting to 0 before SaveConfigData below makes the conflict persist as "no
                    // hotkey" rather than as a key that failed to register.
                    m_ConfigurationManager.GeneralConfigInfo.HotkeyKeystrokeDetection = 0;
                }
            }

            this._view.SaveMostRecentFiles();
            // The recent files and the configuration are saved before the dependent components
            // re-read their settings below.
            this.m_ConfigurationManager.SaveConfigData();

            string hotkeyDescription = string.Empty;
            // With quick paste disabled, the description stays empty and the displayed hotkey is
            // cleared.
            if (m_ConfigurationManager.GeneralConfigInfo.HotkeyQuickPasteEnabled)
            {
                hotkeyDescription = m_ConfigurationManager.GetHotkeyDescription(m_ConfigurationManager.GeneralConfigInfo.HotkeyQuickPaste,
                    LocalizableMessages.HotKeysTab_QuickPasteHotkey);
            }
            _clipboardControl.DisplayedHotkey(hotkeyDescription);

            this.m_AbbreviationManager.UpdateStatusFromSettings();
            this.m_factory.UpdateStatusFromSettings();

            #region Update global status and UI
            this._view.UpdateStatusFromSettings();
            #endregion Update global status and UI

            #region Refresh UI for affected controls
            // Force close: To recreate with new appearance
            this._view.ForceAutosuggestClose();
            // The autosuggest window is closed above and given its new appearance before it is
            // recreated, so the recreated window uses the new settings.
            FormAutosuggest.CurrentAppearance = m_ConfigurationManager.GetSuggestionsFormAppearance();
            // Schedule new display as lazy initialization
            _view.CreateAutosuggestPopup();
            // If there are not open daacopy files, this will not have any relevance.
            _commandDetailsControl.SetDefaultFont(m_ConfigurationManager.GeneralConfigInfo.RtfDefaultFont);
            _view.SetFontsForTestPad(m_ConfigurationManager.GeneralConfigInfo.RtfDefaultFont);

            #endregion Refresh UI...

            Logger.Main.LogMessage(LocalizableMessages.GlobalManager_ConfigurationUpdated);

            // Clip history is switched on or off only once the abbreviation manager is initialized
            // and in the document application.
            if (abbreviationManagerInitialized && IsDocumentApplication())
            {
                if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
                {
                    InitializeClipHistory();
                }
                else
                {
                    ShutdownClipHistory();
                }
            }
        }

        /// <summary>
        /// Goes to the homepage.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpGotoHomepage(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            FileSystemHelper.PrepareInternalLink(FileSystemHelper.GetLocalizableResource(LocalizableResources.Homepage));
        }



        /// <summary>
        /// Opens URL for upgrading or purchasing the software.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpBuyNow(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // Licensed users go to the upgrade page; everyone else goes to the purchase page.
            if (Start.IsLicensedCached)
                FileSystemHelper.OpenUpgradeURL();
            else
                FileSystemHelper.OpenBuyNowURL(); 
        }
        /// <summary>
        /// Opens the check for updates.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpCheckForUpdates(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            OpenCheckForUpdates();
        }

        /// <summary>
        /// Opens the check for updates.
        /// </summary>
        private void OpenCheckForUpdates()
        {
            using (Form checkForUpdateForm = this._view.GetForm(ApplicationForm.CheckForUpdates))
            {
                DialogResult result = this._view.ShowStandardDialogForm(checkForUpdateForm);
            }
            // The upgrade icon is refreshed after the dialog closes, whatever its result.
            this._view.UpdateAvailableUpgradeIcon();
        }

        /// <summary>
        /// Opens the request support e mail.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpCustomerSupport(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            FileSystemHelper.SendSupportEmail(FileSystemHelper.GetLocalizableResource(LocalizableResources.RequestSupport));
        }

        /// <summary>
        /// Opens the about Dialog.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpAbout(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            ApplicationForm formToOpen;
            bool licensed = Start.IsLicensedCached;
            // Unlicensed users get the registration form in place of the about box.
            if (licensed)
                formToOpen = ApplicationForm.About;
            else
                formToOpen = ApplicationForm.Registration;
            using (Form aboutForm = this._view.GetForm(formToOpen))
            {
                this._view.ShowStandardDialogForm(aboutForm);
            }

        }

        /// <summary>
        /// Opens the register license form.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="ea">The <see cref="ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnHelpRegister(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            using (Form registerForm = this._view.GetForm(ApplicationForm.RegisterLicense))
            {
                DialogResult result = this._view.ShowStandardDialogForm(registerForm);
            }
        }

        /// <summary>
        /// Activates and de-activates the abbreviation manager, shows error if needed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="DetectAbbreviationChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnAbbreviationDetectionStatusChange(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            DetectAbbreviationChangeEventArgs detectAbbreviationEventArgs = ea as DetectAbbreviationChangeEventArgs;

            // Detection changes are ignored until the abbreviation manager is initialized.
            if (abbreviationManagerInitialized)
            {
                bool isGrabbing = detectAbbreviationEventArgs.IsActive;
                SetDetectAbbreviationStatus(isGrabbing);
            }
        }

        /// <summary>
        /// Focuses/Unfocuses the testpad control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="TestPadFocusChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnTestPadFocusChange(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            TestPadFocusChangeEventArgs testPadEvent = ea as TestPadFocusChangeEventArgs;
            if (testPadEvent != null)
            {
                if (this.m_AbbreviationManager != null)
                {
                    this.m_AbbreviationManager.TestPadFocused = testPadEvent.IsFocused;
                    // The current phrase is reset on every focus change, so keys typed before the
                    // switch do not carry over into the new phrase.
                    this.m_AbbreviationManager.ResetCurrentPhrase();
                }
            }
        }

        /// <summary>
        /// Handles the SelectedChanged for the command viewer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="ViewCommandChangeEventArgs"/> instance containing the event data.</param>
        private void FocusCommandInGlossary(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
        }
         
        /// <summary>
        /// Handles the Opening Command viewer event - retrieves the command and populates the value
        /// of the command viewer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="ViewCommandChangeEventArgs"/> instance containing the event data.</param>
        private void OpeningCommandViewer(object sender, ViewCommandChangeEventArgs ea)
        {
            if (IsDocumentApplication())
            {
                ea.CurrentCommand = GetFocusedCommand();
            }
            else
            {
                // Outside the document application, the viewer opens with no command.
                ea.CurrentCommand = null;
            }
        }

        /// <summary>
        /// Handles the glossary type selected event.
        /// </summary>
        /// <param name="sender">The sender of the event to handle.</param>
        /// <param name="ea">The <see cref="GlossaryTypeEventArgs"/> instance containing the event data.</param>
        private void _view_OnSelectedGlossaryTypeChanged(object sender, GlossaryTypeEventArgs ea)
        {
            SelectGlossaryType(ea.GlossaryTypeSelected);
        }

        /// <summary>
        /// Make the provided glossary subset the current one.
        /// </summary>
        /// <param name="eventGlossaryType">The glossary type to select.</param>
        private void SelectGlossaryType(GlossaryTypes eventGlossaryType)
        {
            if (IsDocumentApplication())
            {
                // Autocorrect selects the autocorrect grid; every other type selects the regular
                // glossary grid.
                this._glossaryExplorer = eventGlossaryType == GlossaryTypes.Autocorrect ? _autocorrectGlossaryControl : m_GlossaryAutosuggestControl;
                // The aware list is reloaded from the newly current grid, so later lookups use
                // that grid's glossaries.
                this.m_glossaries = this._glossaryExplorer.GetGlossaries();
                this._glossaryExplorer.UpdateSelection();
            }
        }

        /// <summary>
        /// Handles the event for glossary selection changed.
        /// Updates the UI for the affected controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnActivateCommands(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            // Only enabled rows are considered. If the first of them is a group, only that group's
            // parent is activated and every other selected row is left out.
            List<IGlossary> allowedSelectedItems = _glossaryExplorer.SelectedGlossaries().Where(x => x.IsEnabled).ToList();
            List<IGlossary> itemsToSave = allowedSelectedItems;
            if (allowedSelectedItems.Count>0)
                if (allowedSelectedItems[0].IsGroup)
                {
                    itemsToSave = new List<IGlossary>();
                    itemsToSave.Add(allowedSelectedItems[0].Parent);
                }
            foreach (IGlossary item in itemsToSave)
            {
                item.IsEnabled = true;
            }
             
            UpdateGlossariesActiveStatus(itemsToSave, true);
            // Selecting glossaries always switches global key grabbing on.
            SetDetectAbbreviationStatus(true);
        }

        /// <summary>
        /// Handles the event for display abbreviation found indicator changed.
        /// Updates the UI for the affected controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs"/> instance containing the event data.</param>
        private void _view_OnAutosuggestDetectionStatusChange(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs ea)
        {
            GroupAutosuggestEventArgs eventArgs = ea as GroupAutosuggestEventArgs;

            // Events whose arguments are not GroupAutosuggestEventArgs are ignored.
            if (eventArgs is GroupAutosuggestEventArgs)
            {
                switch (eventArgs.WindowEvent)
                {
                    case GroupWindowEventTypes.ActivatedWindow:
                        Logger.Main.LogMessage("ActivatedWindow event fired...");
                        m_AbbreviationManager.ResetCurrentPhrase();
                        break;
                    case GroupWindowEventTypes.CommandExecute:
                        Logger.Main.LogMessage("ExecuteCommmand event fired...");
                        CommandExecution(eventArgs.Command, TriggerTypes.Group);
                        break;
                    case GroupWindowEventTypes.CommandEdit:
                        Logger.Main.LogMessage("EditCommand event fired...");
                        _view.Display();
                        EditCommand(eventArgs.Command, true, false, null);
                        break;
                    case GroupWindowEventTypes.CommandDelete:
                        Logger.Main.LogMessage("DeleteCommand event fired...");
                        EditCommand(eventArgs.Command, false, false, null);
                        RefreshGlossaryCommands(true);
                        break;
                    case GroupWindowEventTypes.DataDisplayed:
                        Logger.Main.LogMessage("DataDisplayed event fired...");
                        m_AbbreviationManager.AutosuggestWindowHandle = eventArgs.WindowHandle;
                        // The last focused row is remembered while the popup is visible; Hidden
                        // below clears it.
                        lastFocusedCommandInGroup = eventArgs;
                        break;
                    case GroupWindowEventTypes.FocusedRowChanged:
                        Logger.Main.LogMessage("FocusRowChanged event fired...");
                        lastFocusedCommandInGroup = eventArgs;
                        break;
                    case GroupWindowEventTypes.Hidden:
                        Logger.Main.LogMessage("Hidden event fired...");
                        lastFocusedCommandInGroup = null;
                        m_AbbreviationManager.AutosuggestWindowHandle = IntPtr.Zero;
                        break;
                }

                // The window rectangle is updated for every event type, including Hidden.
                m_AbbreviationManager.AutosuggestWindowRect = new Rectangle(eventArgs.WindowPosition, eventArgs.WindowSize);
            }
        }

        /// <summary>
        /// Handles the event for Files and commands drag and drop 
        /// Updates the UI for the affected controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.AbstractDragDropEventArgs"/> instance containing the event data.</param>
        private void _glossaryControl_OnGlossaryDragAndDrop(object sender, Cydemex.DirectAccess.UI.Events.AbstractDragDropEventArgs ea)
        {
            if (ea is CommandsDragDropEventArgs)
            {
                CommandsDragDropEventArgs eventArgs = ea as CommandsDragDropEventArgs;
                // The row index is saved before copying and restored afterwards, so focus returns
                // to the same position, not necessarily to the same command.
                int oldSelectedRowIndex = _CommandsViewer.GetFirstSelectedRowIndex();
                copyCommandsBetweenGlossaries(eventArgs.SourceGlossary, eventArgs.TargetGlossary, eventArgs.SelectedCommands);
                _CommandsViewer.SetFocusedRowIndex(oldSelectedRowIndex);
            }
            else if (ea is GroupsDragAndDropEventArgs)
            {
                GroupsDragAndDropEventArgs eventArgs = ea as GroupsDragAndDropEventArgs;
                MoveGroupToGlossary(eventArgs.TargetGlossary, eventArgs.Groups);
            }
            else if (ea is TextDragDropEventArgs)
            {
                TextDragDropEventArgs eventArgs = ea as TextDragDropEventArgs;
                string plainText = eventArgs.PlainText;
                string richText = eventArgs.RichText;
                string retrievedPhrase;
                PhraseFormatTypes typeOfCommand;
                bool textAdded = GetTextForNewTextCommand(plainText, richText, out retrievedPhrase, out typeOfCommand);
                if (textAdded)
                {
                    ICommandInfo commandForEditing = addPhrase(eventArgs.TargetGlossary, retrievedPhrase, typeOfCommand, false, false);
                    // The details editor opens only when the drop target is the glossary currently
                    // shown.
                    if (eventArgs.TargetGlossary == m_IntendedGlossaryForNewCommand)
                    {
                        TriggerCommandDetailsEdit(commandForEditing);
                    }
                }
            }
            else if (ea is FilesDragDropEventArgs)
            {
                FilesDragDropEventArgs eventArgs = ea as FilesDragDropEventArgs;
                
                // A single dropped file with the glossary or DAACopy extension, compared
                // case-insensitively, is imported as a glossary. Any other drop becomes text
                // commands.
                if (eventArgs.FilesList.Count == 1)
                {
                    string fileToImport = eventArgs.FilesList[0];
                    
                    string ext = Path.GetExtension(fileToImport);
                    if (string.Compare(ext, FileTypes.Extension_Glossaries, true) == 0 || string.Compare(ext, FileTypes.Extension_DAACopy, true) == 0)
                    {
                        bool status = ImportGlossary(fileToImport);

                        Logger.Main.LogMessage(String.Format("Importar Glossario Resultado {0}", fileToImport));

                        return;

                    }
                }
                List<ICommandInfo> draggedCommands = addFiles(eventArgs.TargetGlossary, eventArgs.FilesList, false);
                // The dropped commands are handled asynchronously only when the target is the
                // glossary currently shown.
                if (eventArgs.TargetGlossary == m_IntendedGlossaryForNewCommand)
                {
                    asyncHandleFilesDragDrop(draggedCommands);
                }
            }
        }

        /// <summary>
        /// Handles the Rollover popup event for glossaries.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.PopupEventArgs"/> instance containing the event data.</param>
        private void _glossaryControl_OnShowPopupRequest(object sender, Cydemex.DirectAccess.UI.Events.PopupEventArgs ea)
        {
            this._view.ShowGlossariesPopupMenu(ea.MousePosition, ea.IsMultiselection);
        }
        /// <summary>
        /// Handles deactivation of all glossaries
        /// </summary> 
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void GlossariesDeactivateAllHandler(object sender, EventArgs ea)
        {
            DeactivateGlossaries();
        }

        /// <summary>
        /// Handles the event for Glossary active status changed.
        /// Updates the UI for the affected controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="GlossaryActiveStatusEventArgs"/> instance containing the event data.</param>
        private void _glossaryControl_OnGlossaryActiveStatusChanged(object sender, GlossaryActiveStatusEventArgs ea)
        {
            UpdateGlossariesActiveStatus(ea.Glossaries, ea.NewActiveStatus);
        }

        /// <summary>
        /// Updates the active status of the glossaries and reflects it in the view.
        /// </summary>
        /// <param name="glossaries">The glossaries to update.</param>
        /// <param name="isActive">if set to <c>true</c> the glossaries are activated.</param>
        private void UpdateGlossariesActiveStatus(List<IGlossary> glossaries, bool isActive)
        {
            // Activation expands the glossaries and deactivation collapses them. The configuration
            // is saved before the view is updated.
            if (isActive)
                ExpandGlossaries(glossaries);
            else
                CollapseGlossaries(glossaries);

            SaveConfigurationChanges();
            _view.SetGlossaryActiveStatus(glossaries, isActive);
        }

        /// <summary>
        /// Handles the Shown Hotkey view event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="ShowHotkeyEventArgs"/> instance containing the event data.</param>
        private void ShowHotkeyForm(object sender, ShowHotkeyEventArgs ea)
        {
            ShowHotkeyEventArgs hotkeyEventArgs = ea;

            int newHotkey;
            // NewHotkey is set whether or not the change was confirmed; callers must check
            // ConfirmChange.
            hotkeyEventArgs.ConfirmChange = this.ShowHotkeySelectWindow(hotkeyEventArgs.CurrentHotkey, out newHotkey);
            hotkeyEventArgs.NewHotkey = newHotkey;
        }

        /// <summary>
        /// Handles the event of requesting the focusing of the glossary ribbon page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _glossaryControl_OnGlossaryFocusedPane(object sender, EventArgs ea)
        {
            _view.SelectRibbonTab(RibbonTabTypes.Glossaries);
        }

        /// <summary>
        /// Handles the event for the focused glossary changed.
        /// Updates the UI for the affected controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="Cydemex.DirectAccess.UI.Events.GlossaryEventArgs"/> instance containing the event data.</param>
        private void _glossaryControl_OnSelectedGlossaryChange(object sender, GlossaryEventArgs ea)
        {
            GlossaryEventArgs glossaryEvent = ea;

            IGlossary glossary = null;

            // A focused item counts only while something is selected, so a focus with zero
            // selected items behaves like no glossary at all.
            if (glossaryEvent.SelectedItemsCount > 0)
                glossary = glossaryEvent.FocusedItem;

            m_IntendedGlossaryForNewCommand = glossary;

            bool isGroup = false;

            if (glossary != null)
            {
                if (glossaryEvent.SelectedItemsCount > 0)
                {
                    isGroup = glossary.IsGroup;

                    _searchNamesControl.Visible = true;
                    _CommandsViewer.Visible = true;

                    // GlossaryType 1 uses the autocorrect layout; any other type uses the
                    // autosuggest layout.
                    if (glossary.GlossaryType == 1)
                        _view.ActivateAutocorrectLayout();
                    else
                        _view.ActivateAutosuggestLayout();

                    if (glossaryEvent.SelectedItemsCount == 1)
                    {
                        DisplayGlossaryCommands(glossary, true);
                    }
                    else
                    {
                        BindMultiSelectedCommandsForGlossaries(glossaryEvent.SelectedItems, !glossaryEvent.HasSelectedAllGlossaries);
                        // In a multiselection the group flag comes from the first selected row,
                        // not from the focused one.
                        isGroup = _glossaryExplorer.SelectedGlossaries()[0].IsGroup;
                    }
                }
                else
                {
                    _searchNamesControl.Visible = false;
                    _CommandsViewer.Visible = false;

                    _commandDetailsControl.DisplayData(null);
                }
            }
            else
            {
                _searchNamesControl.Visible = false;
                _CommandsViewer.Visible = false;

                _commandDetailsControl.DisplayData(null);
            }

            UpdateEditGlossaryIcons();

            // With no glossary the item counts as disabled.
            bool itemEnabled = (glossary != null) ? glossary.IsEnabled : false;
            
            SaveConfigurationChanges();
            
            _view.UpdateGlossariesMenuAfterSelection(glossary,
                                                    glossaryEvent.SelectedItemsCount,
                                                    glossaryEvent.NumItems,
                                                    isGroup,
                                                    itemEnabled);

        }

        /// <summary>
        /// The move up and move down buttons follow the current grid's focused position.
        /// </summary>
        private void UpdateEditGlossaryIcons()
        {
            bool moveDown = _glossaryExplorer.GetMoveDownStatus();
            bool moveUp = _glossaryExplorer.GetMoveUpStatus();
            _view.UpdateGlossaryMoveUpDownStatus(moveUp, moveDown);
        }

        /// <summary>
        /// Shows a welcome message to user.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SetupProcessFinishedHandler(object sender, EventArgs e)
        {
            LoadLinkedGlossariesInfo(false, LocalizableMessages.GlobalManager_LoadedLinkedGlossaries, string.Empty);
        }

        /// <summary>
        /// Binds the commands of all the selected glossaries to the commands viewer.
        /// </summary>
        /// <param name="glossaries">The selected glossaries.</param>
        /// <param name="showGlossaryName">Tells if the glossary of each command must be shown.</param>
        private void BindMultiSelectedCommandsForGlossaries(List<IGlossary> glossaries, bool showGlossaryName)
        {
            List<Command> commands = new List<Command>();
            // The first glossary decides the mode for the whole list. If it is a group, every
            // entry contributes CommandsInGroup. Otherwise each contributes Commands, filtered to
            // commands outside groups when ShowGroupsInGlossary is off. The list must not be
            // empty.
            IGlossary firstGlossary = glossaries[0];

            foreach (IGlossary glossary in glossaries)
            {
                if (firstGlossary.IsGroup)
                {
                    commands.AddRange(glossary.CommandsInGroup.ToList());
                }
                else if (m_ConfigurationManager.GeneralConfigInfo.ShowGroupsInGlossary)
                {
                    commands.AddRange(glossary.Commands.ToList());
                }
                else
                {
                    commands.AddRange(glossary.Commands.Where(IsCommandOutsideGroup).ToList());
                }
            }

            DisplayCommandsForMultipleGlossaries(commands, firstGlossary, showGlossaryName);
        }

        #endregion Abstract Methods
    }
}
