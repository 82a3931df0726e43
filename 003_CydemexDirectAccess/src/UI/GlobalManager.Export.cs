using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Export and linked (shared) glossaries: the members the pieces call around DoExport,
    /// ExportGlossaryToCSVFile and UpdateLinkedGlossaryGroup.
    /// </summary>
    public partial class GlobalManager
    {
        /// <summary>The "get all changes" button's caption: the number of linked glossaries.</summary>
        private const string LinkedGlossariesCaptionFormat = "Linked glossaries: {0}";

        /// <summary>
        /// Exports the glossaries, or the commands when ElementTypeToExport says so, the way the
        /// export wizard does: one XML file, one XML file per glossary into a folder, or a CSV file.
        /// </summary>
        private void ExportGlossariesOrCommands(List<IGlossary> glossaries, List<ICommandInfo> commands, DataExportEventArgs args)
        {
            DoExport(glossaries, commands, args);
        }

        /// <summary>
        /// Creates a new glossary linked to a file the user picks. The glossary takes the type of
        /// the current one when that is FillInRich, otherwise the type the glossary tree shows (so
        /// that it is listed there), and is named after the file. Its phrases are read from the
        /// file by the caller's refresh. Returns null when the feature is not in the licence or no
        /// file was chosen.
        /// </summary>
        private IGlossary CreateLinkedOrSharedGlossaryObject(IGlossary currentGlossary)
        {
            if (Start.IsStandardEditionCached())
            {
                FileSystemHelper.ShowUpgradeToProDialog(_view as Form, LocalizableMessages.Feature_Not_In_License);
                return null;
            }

            string[] files;
            string currentFile = currentGlossary == null ? string.Empty : currentGlossary.LinkedFilename;
            if (!FileSystemHelper.ShowFileSelectDialog(currentFile, true, false, false, LocalizableMessages.GlobalManager_ImportClipToSelectedGlossary, FileTypes.FileType_CSV, out files))
                return null;

            if (files == null || files.Length == 0)
                return null;

            return CreateLinkedGlossary(currentGlossary, files[0]);
        }

        /// <summary>
        /// The glossary behind CreateLinkedOrSharedGlossaryObject, once the file is known. Its
        /// separator is the one set for reading CSV files.
        /// </summary>
        private DataLayer.Glossary CreateLinkedGlossary(IGlossary currentGlossary, string file)
        {
            GlossaryTypes glossaryType = currentGlossary != null && currentGlossary.GlossaryType == (int)GlossaryTypes.FillInRich
                                             ? GlossaryTypes.FillInRich
                                             : _glossaryExplorer.SelectedGlossaryType;

            DataLayer.Glossary glossary = m_DataFacade.NewGlossary();
            m_factory.InitializeGlossary(glossary, glossaryType, Path.GetFileNameWithoutExtension(file), null);
            glossary.Active = true;
            glossary.Separator = m_ConfigurationManager.GeneralConfigInfo.ImportCsvSeparator;

            UpdateLinkedGlossaryStatus(glossary, file);

            if (m_glossaries != null && (int)_glossaryExplorer.SelectedGlossaryType == glossary.GlossaryType)
            {
                m_glossaries.Add(glossary);
            }

            return glossary;
        }

        /// <summary>
        /// Marks the glossary as linked to the file and in step with it: the file's last write time
        /// becomes the glossary's last update.
        /// </summary>
        private void UpdateLinkedGlossaryStatus(IGlossary glossary, string file)
        {
            SetGlossaryFileLinkStatus(glossary, file);
            // The timer compares the file against LastUpdate; a clean check starts again.
            m_UpToDateLinkedGlossaryFiles.Remove(glossary.Id);
        }

        /// <summary>
        /// Chooses the out-of-sync linked glossaries to refresh: the FillInRich ones first, then the
        /// Text ones, each only once and only when its file is there. They are marked up to date
        /// with their file, so the next timer tick does not take them again.
        /// </summary>
        private List<IGlossary> UpdateLinkedGlossaryGroups(List<IGlossary> richGlossaries, List<IGlossary> linkedGlossaries)
        {
            var glossariesToRefresh = new List<IGlossary>();

            foreach (var glossary in richGlossaries.Concat(linkedGlossaries))
            {
                if (glossariesToRefresh.Contains(glossary))
                    continue;

                if (CommandHelper.IsNullOrEmpty(glossary.LinkedFilename) || !File.Exists(glossary.LinkedFilename))
                    continue;

                UpdateLinkedGlossaryStatus(glossary, glossary.LinkedFilename);
                glossariesToRefresh.Add(glossary);
            }

            return glossariesToRefresh;
        }

        /// <summary>
        /// The timer's look at the linked glossaries: their status against their files, and with
        /// auto-update on, the refresh of those out of sync. Skipped while a refresh runs.
        /// </summary>
        private void UpdateLinkedGlossaryPreview()
        {
            if (m_LinkedGlossaryRefreshInProgress)
                return;

            UpdateLinkedGlossaries();
        }

        /// <summary>
        /// Shows which glossaries are linked: the "get all changes" button lists them in its hint,
        /// and the notification bar shows the title and message with one line per linked glossary.
        /// The notification is shown when a glossary was just linked, or when any is linked.
        /// </summary>
        private void LoadLinkedGlossariesInfo(bool glossaryLinked, string title, string message)
        {
            var linkedGlossaries = new List<IGlossary>();
            if (m_GlossaryAutosuggestControl != null)
                linkedGlossaries.AddRange(m_GlossaryAutosuggestControl.GetGlossaries().Where(a => a.IsLinked));
            if (_autocorrectGlossaryControl != null)
                linkedGlossaries.AddRange(_autocorrectGlossaryControl.GetGlossaries().Where(a => a.IsLinked && !linkedGlossaries.Contains(a)));

            var lines = new StringBuilder();
            foreach (var glossary in linkedGlossaries)
            {
                lines.AppendLine(string.Format(GlossaryNameWithFileFormat, glossary.GlossaryName, glossary.LinkedFilename));
            }

            _view.UpdateGetAllChangesButton(string.Format(LinkedGlossariesCaptionFormat, linkedGlossaries.Count), lines.ToString());

            if (glossaryLinked || linkedGlossaries.Count > 0)
            {
                string text = CommandHelper.IsNullOrEmpty(message) ? lines.ToString() : message + Environment.NewLine + lines;
                _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = title, Message = text });
            }
        }

        /// <summary>
        /// Shows the phrases a refresh brought in: the commands viewer is reloaded and the
        /// abbreviations learn them.
        /// </summary>
        private void ShowCommandsModified(List<ICommandInfo> commands)
        {
            RefreshCommandsViewer();
            AddImportedCommandsToAbbreviations(commands);
        }

        /// <summary>
        /// Removes every phrase of the glossary, those of its groups included, from the glossary
        /// and from the database.
        /// </summary>
        private void DeleteGlossaryCommands(IGlossary glossary)
        {
            foreach (var group in glossary.Groups.ToList())
            {
                foreach (var command in group.CommandsInGroup.ToList())
                    group.CommandsInGroup.Remove(command);
            }

            foreach (var command in glossary.Commands.ToList())
            {
                glossary.Commands.Remove(command);
                if (command.UnitOfWork != null)
                    command.UnitOfWork.Remove(command);
            }
        }
    }
}
