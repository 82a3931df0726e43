/*
 * Runs a one-page export wizard. The caller sets the selection counts, glossary name and group
 * flag before the form loads; Load_Handle then builds the captions and default choice, and
 * UpdateFileTooltip keeps the proposed target path in step with the radio and CSV options. The
 * target is either a full file path made from the last export folder, a name and an extension, or
 * a bare folder when EnforceDirectoryExportTypes holds. On Finish, the path is checked, the folder
 * and delimiter are written to the shared configuration, and subscribers of DataExporting do the
 * actual export. Any failure cancels Finish, so the wizard stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using A;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Exceptions;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;


namespace Cydemex.DirectAccess.UI.Forms
{
    public partial class FormWizardExport : DevExpress.XtraEditors.XtraForm, IFormWizardExport
    {
        #region Constants

            public const string SPACE_DELIMITER = "[SPACE]";
            public const string TAB_DELIMITER = "[TAB]";
            private const string CsvFileExtension = ".csv";

        #endregion

        #region Fields

            /// <summary>
            /// Base folder for every proposed path. It is read from configuration in the
            /// constructor, falls back to the user's Personal folder, and is written back to
            /// configuration only after Finish passes validation.
            /// </summary>
            private string lastExportFolder;
            /// <summary>
            /// Backing delegate for DataExporting. Finish invokes it directly, so with no
            /// subscribers Finish completes without exporting anything.
            /// </summary>
            private EventHandler<DataExportEventArgs> dataExporting;
            private int selectedCommands;
            private int numSelectedGlossaries;
            private string selectedGlossaryName;
            private bool isGroupSelection;

        #endregion
        
        #region Ctors

            public FormWizardExport()
            {
                InitializeComponent();
                #region csv elements initialization

                // Adds the four delimiter choices; the entry at index 0 is the fallback selection
                // further down.
                int indexFirstDelimiter = csvCommas.Properties.Items.Add(DL.B(51089));
                csvCommas.Properties.Items.Add(DL.B(92717));
                int indexSpace = csvCommas.Properties.Items.Add(DL.B(92720));
                int indexTab = csvCommas.Properties.Items.Add(DL.B(92735));

                #endregion

                // The configuration singleton is shared, so the folder from the last successful
                // export is offered again.
                lastExportFolder = ConfigurationManager.Instance().GeneralConfigInfo.LastUsedExportFolder;

                //first time app was run
                if (CommandHelper.IsNullOrEmpty(lastExportFolder))
                {
                    // Personal is the current user's documents folder.
                    lastExportFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }

                #region Set csv state when form is displayed
                // At this point cbCsv is unchecked and the path field is empty, so this only
                // disables the delimiter list and its label.
                UpdateCsvState();

                //gather preferable csv type
                csvCommas.Text = ConfigurationManager.Instance().GeneralConfigInfo.CsvSeparator;

                //just in case, prevent null or empty not matching the .Properties.Items values
                if (CommandHelper.IsNullOrEmpty(csvCommas.Text))
                {
                    // Only an empty saved value is replaced, by the first delimiter added above.
                    csvCommas.SelectedIndex = 0;
                }
                #endregion
               
            }

        #endregion

        #region Events

            /// <summary>
            /// Add and remove use a compare-and-swap loop so that concurrent subscriptions cannot
            /// lose a handler. Each pass builds a new delegate from a snapshot and retries if
            /// another thread changed the field in between.
            /// </summary>
            public event EventHandler<DataExportEventArgs> DataExporting
            {
                add
                {
                    EventHandler<DataExportEventArgs> handler = dataExporting;
                    EventHandler<DataExportEventArgs> origHandler;
                    do
                    {
                        origHandler = handler;
                        EventHandler<DataExportEventArgs> newHandler = (EventHandler<DataExportEventArgs>)Delegate.Combine(origHandler, value);
                        // CompareExchange returns the value the field held; if it differs from the
                        // snapshot, nothing was written and the loop retries with that newer
                        // value.
                        handler = System.Threading.Interlocked.CompareExchange<EventHandler<DataExportEventArgs>>(ref dataExporting, newHandler, origHandler);
                    } while (handler != origHandler);
                }
                remove
                {
                    EventHandler<DataExportEventArgs> handler = dataExporting;
                    EventHandler<DataExportEventArgs> origHandler;
                    do
                    {
                        origHandler = handler;
                        // Delegate.Remove yields null once the last handler is removed, which is
                        // what the null check in Finish relies on.
                        EventHandler<DataExportEventArgs> newHandler = (EventHandler<DataExportEventArgs>)Delegate.Remove(origHandler, value);
                        handler = System.Threading.Interlocked.CompareExchange<EventHandler<DataExportEventArgs>>(ref dataExporting, newHandler, origHandler);
                    } while (handler != origHandler);
                }
            }

            /// <summary>
            /// Reads the four public properties, so they must be set before the form is shown.
            /// </summary>
            private void Load_Handle(object sender, EventArgs e)
            {
                #region Messages displayed

                // Appends the command count between two DL.B strings; with 3 selected commands the
                // caption ends with the first string, then "3", then the second.
                cbTheCommands.Text = cbTheCommands.Text + DL.B(5114) + SelectedCommands + DL.B(5119);
                // Checking cbTheCommands below raises its CheckedChanged handler, which rebuilds
                // the path again for the new choice.
                UpdateFileTooltip();
                // With more than one command, the commands-list radio is preselected; with exactly
                // one, the glossary radio checked by default stays selected.
                if (SelectedCommands > 1)
                {
                    cbTheCommands.Checked = true;
                }
                // With no commands, only the glossary export can be chosen.
                if (SelectedCommands == 0)
                {
                    cbTheCommands.Enabled = false;
                }

                // cbCsv is still unchecked here, so this holds whenever several glossaries are
                // selected outside a group selection.
                if (EnforceDirectoryExportTypes)
                {
                    cbCsv.Enabled = false;
                }

                // The caption is picked by IsGroupSelection, then the glossary count is appended
                // in the same format as the commands caption.
                cbGlossary.Text = IsGroupSelection ? DL.B(91241) : DL.B(91202);
                cbGlossary.Text = cbGlossary.Text + DL.B(5114) + NumSelectedGlossaries + DL.B(5119);

                #endregion
            }

            /// <summary>
            /// True only for a glossary-format export of more than one glossary outside group
            /// selection; the target is then a folder, not one file. Example: 3 glossaries,
            /// glossary radio on, CSV off, no group gives true; checking CSV gives false.
            /// </summary>
            private bool EnforceDirectoryExportTypes
            {
                get
                {
                    if (!IsGroupSelection)
                    {
                        if (cbGlossary.Checked)
                        {
                            if (NumSelectedGlossaries > 1)
                            {
                                return !cbCsv.Checked;
                            }
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// The two radios share a group, so switching between them raises both handlers and the
            /// path is rebuilt twice.
            /// </summary>
            private void cbGlossary_CheckedChanged(object sender, EventArgs e)
            {
                UpdateFileTooltip();
            }

            private void NotifyCommandsSelection_CheckedChanged(object sender, EventArgs e)
            {
                UpdateFileTooltip();
            }

            /// <summary>
            /// Rebuilds the proposed target in bExportPath and sets whether the temporary-link
            /// option is shown and enabled.
            /// </summary>
            private void UpdateFileTooltip()
            {
                // The link option is hidden when Start.IsStandardEditionCached() returns true.
                cbTempLinkFile.Visible = !Start.IsStandardEditionCached();

                // Enabled only for a glossary-format export of exactly one glossary outside group
                // selection.
                cbTempLinkFile.Enabled = cbGlossary.Checked && !cbCsv.Checked && !IsGroupSelection && NumSelectedGlossaries == 1;

                //transforming the glossary name to be a valid file name
                string fileName = SelectedGlossaryName;
                // A null or empty name leaves nothing but the extension as the file name.
                if (!CommandHelper.IsNullOrEmpty(fileName))
                {
                    // Each character that is not allowed in a file name becomes '_', so "A/B:C"
                    // turns into "A_B_C".
                    char[] invalidCharacters = Path.GetInvalidFileNameChars();
                    foreach (char c in invalidCharacters)
                    {
                        fileName = fileName.Replace(c, '_');
                    }
                }

                bool isCsvSelected = cbCsv.Checked;
                string extension = isCsvSelected ? DL.B(91272) : DL.B(44899);
                // When the commands list is chosen, the glossary name plays no part in the file
                // name.
                string directoryConcatenation = cbTheCommands.Checked ? GB.CommandsSelection : fileName;

                directoryConcatenation = directoryConcatenation + extension;

                // In folder mode the field holds the bare folder; otherwise the name and extension
                // are joined to it, so folder C:\Exports and name "My Glossary" give C:\Exports\My
                // Glossary followed by the extension.
                if (EnforceDirectoryExportTypes)
                {
                    bExportPath.Text = lastExportFolder;
                }
                else
                {
                    //forcing file extensions
                    bExportPath.Text = Path.Combine(lastExportFolder, directoryConcatenation);
                }
            }

        #endregion

        #region Properties

            /// <summary>
            /// Set by the caller before loading; zero disables the commands-list option and more
            /// than one preselects it.
            /// </summary>
            public int SelectedCommands
            {
                get { return this.selectedCommands; }
                set { this.selectedCommands = value; }
            }

            /// <summary>
            /// Together with IsGroupSelection, this decides between a single-file export and a
            /// folder export.
            /// </summary>
            public int NumSelectedGlossaries
            {
                get { return this.numSelectedGlossaries; }
                set { this.numSelectedGlossaries = value; }
            }

            /// <summary>
            /// Source of the proposed file name when exporting a glossary.
            /// </summary>
            public string SelectedGlossaryName
            {
                get { return this.selectedGlossaryName; }
                set { this.selectedGlossaryName = value; }
            }

            public bool IsGroupSelection
            {
                get { return this.isGroupSelection; }
                set { this.isGroupSelection = value; }
            }

        #endregion       

        #region Save dialog
        /// <summary>
        /// Chooses the dialog title, default extension and filter from the CSV option. It then
        /// shows a folder picker in folder mode, or a save dialog seeded with the current path.
        /// Cancelling either dialog leaves the field unchanged.
        /// </summary>
        private void bExportPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string saveDialogTitle;
            string saveDialogDefaultExt;
            string saveDialogFileFilter;
            if (cbCsv.Checked)
            {
                saveDialogTitle = GB.ExportTheCommandsList;
                saveDialogDefaultExt = DL.B(91272);
                saveDialogFileFilter = GB.FileType_CSV;
            }
            else
            {
                //The commands will be exported in a glossary file format.
                saveDialogTitle = GB.ExportCommandsToGlossary;
                saveDialogDefaultExt = DL.B(44899);
                saveDialogFileFilter = GB.FileType_GlossaryFile;
            }
            if (EnforceDirectoryExportTypes)
            {
                //specifying folder container
                string selectedFolder;
                if (FileSystemHelper.ShowFolderSelectDialog(lastExportFolder, out selectedFolder))
                {
                    bExportPath.Text = selectedFolder;
                }
            }
            else
            {
                string directory = string.Empty;
                string fileName = string.Empty;

                // An empty field opens the save dialog with no initial folder or file name.
                if (!CommandHelper.IsNullOrEmpty(bExportPath.Text))
                {
                    fileName = Path.GetFileName(bExportPath.Text);
                    directory = Path.GetDirectoryName(bExportPath.Text);
                }
                string saveResult = ShowFileDialog(saveDialogTitle, directory, fileName, saveDialogDefaultExt, saveDialogFileFilter);
                if (!CommandHelper.IsNullOrEmpty(saveResult))
                {
                    bExportPath.Text = saveResult;
                }
            }

            this.bExportPath.Focus();
        }

        /// <summary>
        /// Returns the chosen full path, or an empty string when the user cancels.
        /// </summary>
        private string ShowFileDialog(string windowTitle, string searchPath, string fileName, string extension, string filter)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                //windows dialog params

                sf.AddExtension = true;
                sf.FileName = fileName;
                sf.InitialDirectory = searchPath;
                sf.AutoUpgradeEnabled = true;

                sf.DefaultExt = extension;
                sf.CheckPathExists = true;
                sf.Title = windowTitle;
                sf.Filter = filter;
                // No overwrite warning is shown, so picking an existing file is accepted silently
                // here.
                sf.OverwritePrompt = false;

                //the save result
                DialogResult dr;
                // If ShowDialog throws InvalidOperationException, the error is logged, the
                // prefilled name is cleared and the dialog is shown once more; a second failure
                // propagates to the caller.
                try
                {
                    dr = sf.ShowDialog(this);
                }
                catch (System.InvalidOperationException ex)
                {
                    LogLibrary.Logger.Main.LogException(DL.B(91281), ex);
                    sf.FileName = string.Empty;
                    dr = sf.ShowDialog(this);
                }
                if (dr == DialogResult.OK)
                {
                    return sf.FileName;
                }

                return string.Empty;
            }
        }
        #endregion

        #region Export Command handle
        /// <summary>
        /// The delimiter is saved before any check, so it is kept even when Finish is cancelled.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //save the preferable csv type
            ConfigurationManager.Instance().GeneralConfigInfo.CsvSeparator = csvCommas.Text;
            try
            {
                if (CommandHelper.IsNullOrEmpty(bExportPath.Text))
                {
                    e.Cancel = true;
                    NotifyInvalidFileName();
                    return;
                }

                // In folder mode the field itself must be an existing folder; otherwise its parent
                // must exist, so C:\Exports\list.x checks C:\Exports. GetDirectoryName returns
                // null for a root such as C:\, which is rejected too.
                string result = EnforceDirectoryExportTypes ? bExportPath.Text : Path.GetDirectoryName(bExportPath.Text);
                if (result == null || !Directory.Exists(result))
                {
                    //the directory name does not comply with a windows specification
                    //forces the user to input again another value
                    e.Cancel = true;
                    NotifyInvalidFileName();
                    return;
                }

                #region "Commands list export"
                //only when exporting data we can save this folder as being most recently used
                ConfigurationManager.Instance().GeneralConfigInfo.LastUsedExportFolder = result;

                // With no subscribers, nothing is exported and Finish is not cancelled.
                if (dataExporting != null)
                {
                    DataExportEventArgs args = new DataExportEventArgs();
                    args.ExportAsCsv = this.cbCsv.Checked;
                    args.ElementTypeToExport = (cbTheCommands.Checked ? ExportTypes.CommandsList : ExportTypes.CommandsInsideGlossary);
                    args.Target = bExportPath.Text;
                    // The link flag counts only when the option is both checked and enabled, so a
                    // stale check is ignored.
                    args.IsLinked = cbTempLinkFile.Checked && cbTempLinkFile.Enabled;
                    try
                    {
                        dataExporting(this, args);
                    }
                    catch (ExportToFileException ex)
                    {
                        // ExportToFileException supplies its own user-facing text; other
                        // exceptions get a generic message. Both cancel Finish so the user can
                        // retry.
                        LogLibrary.Logger.Main.LogException(DL.B(91386), ex);
                        DialogResult result1 = XtraMessageBox.Show(ex.MessageToDisplay, GB.ExportError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                    catch (Exception ex)
                    {
                        LogLibrary.Logger.Main.LogException(DL.B(91421), ex);
                        XtraMessageBox.Show(GB.UnexpectedErrorExporting, GB.ExportError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception while checking the path or saving configuration ends here, cancels
                // Finish and shows the invalid-name message.
                LogLibrary.Logger.Main.LogException(DL.B(91496), ex);
                e.Cancel = true;
                NotifyInvalidFileName();
            }
        }

        private void NotifyInvalidFileName()
        {
            DialogResult dr = XtraMessageBox.Show(this, GB.SelectAValidFileName, GB.InvalidFileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Updates the delimiter controls and extension first, then rebuilds the whole path from
        /// lastExportFolder and the current selections.
        /// </summary>
        private void cbGlosCsv_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCsvState();
            UpdateFileTooltip();
        }

        private void UpdateCsvState()
        {
            // The delimiter list and its label can be used only while CSV is checked.
            csvCommas.Enabled = LDescribeCsvTypes.Enabled = cbCsv.Checked;
            string extensionToUse;
            if (cbCsv.Checked)
            {
                extensionToUse = DL.B(91272);
            }
            else
            {
                extensionToUse = DL.B(44899);
            }

            string currentExtension = Path.GetExtension(bExportPath.Text);
            // A path with no extension, such as a bare folder in folder mode, is left as it is.
            if (!CommandHelper.IsNullOrEmpty(currentExtension))
            {
                bExportPath.Text = bExportPath.Text.Replace(currentExtension, extensionToUse);
            }
        }
        #endregion

        #region Help event handling

        /// <summary>
        /// Opens help for this wizard through FileSystemHelper, passing a page identifier from
        /// DL.B.
        /// </summary>
        private void wizardControl1_HelpClick(object sender, WizardButtonClickEventArgs e)
        {
            FileSystemHelper.DisplayHelpByPage(this, DL.B(91615));
        }

        #endregion

      
    }
}
