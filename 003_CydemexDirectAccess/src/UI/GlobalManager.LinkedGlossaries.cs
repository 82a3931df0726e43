/*
 * Exports glossaries to delimited files and keeps linked glossaries (those tied to an external
 * document through LinkedFilename) in step with that document. UpdateLinkedGlossaries compares
 * each linked file's write time with the stored LastUpdate to set LinkedStatus and, when
 * auto-update is on, sends the out-of-sync ones to a refresh. The Refresh All handler does the
 * same for every candidate glossary that has a filename. MergeGlossaryRefreshResult runs
 * UpdateLinkedGlossaryGroup for each glossary, remembers those found current in
 * m_UpToDateLinkedGlossaryFiles, and builds a single notification. UpdateLinkedGlossaryGroup
 * converts the document into a delimited file and loads it into a temporary glossary. It merges
 * that glossary into the linked one with the old commands deleted, and removes the temporary
 * glossary afterwards.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mindscape.LightSpeed;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Glossary;
using System.IO;
using LogLibrary;

#endregion

namespace Cydemex.DirectAccess.UI
{
    public partial class GlobalManager
    {
        /// <summary>
        /// Builds a list of CsvDataFormat rows and writes it with FileHelpers. With
        /// FromGlossaryView exactly commandList is written; any other export type walks the
        /// glossary's own ungrouped commands and groups.
        /// </summary>
        private void ExportGlossaryToCSVFile(IGlossary glossary, List<ICommandInfo> commandList, ExportTypes exportType, string path, List<IGlossary> glossaries = null)
        {
            // The configured separator may contain the tag constants for line feed and carriage
            // return, which are replaced by the real characters so the engine receives the literal
            // delimiter.
            var separator = ConfigurationManager.Instance().GeneralConfigInfo.CsvSeparator;
            separator = separator.Replace(Constants.TAG_LF, "\n");
            separator = separator.Replace(Constants.TAG_CR, "\r");

            var dataFormatList = new List<CsvDataFormat>();
            // The caption row depends on the type of m_IntendedGlossaryForNewCommand, not on the
            // glossary argument; for FillInRich the description column is labelled as plain
            // document text and the hotkey caption is left empty.
            if (m_IntendedGlossaryForNewCommand.GlossaryType == (int)GlossaryTypes.FillInRich) 
            {
                dataFormatList.Add(new CsvDataFormat { DescriptionText = "Text of documents (no formatting)", Short = "Shortcut", Hotkey = "" });
            }
            else
            {
                dataFormatList.Add(new CsvDataFormat { DescriptionText = "Description", Short = "Shortcut", Hotkey = "Hotkey" });
            }

            var configurationManager = ConfigurationManager.Instance();

            if (exportType == ExportTypes.FromGlossaryView)
            {
                // Commands from the view are written in description order; a null Hotkey is passed
                // to GetHotkeyDescription as 0.
                foreach (var command in commandList.OrderBy(a => a.DescriptionText))
                {
                    dataFormatList.Add(new CsvDataFormat { Short = command.Short, DescriptionText = command.DescriptionText, Hotkey = configurationManager.GetHotkeyDescription(command.Hotkey ?? 0, null) });
                }
            }
            else
            {
                // With no filter list, the glossary's ungrouped commands (Group null) come first,
                // sorted by description; with a filter list they are left out and only the chosen
                // groups are written.
                if (glossaries == null)
                {
                    foreach (var command in glossary.Commands.OrderBy(a => a.DescriptionText))
                    {
                        if (command.Group == null)
                        {
                            dataFormatList.Add(new CsvDataFormat
                            {
                                Short = command.Short,
                                DescriptionText = command.DescriptionText,
                                Hotkey = configurationManager.GetHotkeyDescription(command.Hotkey ?? 0, null)
                            });
                        }
                    }
                }
                // Each group, in name order, writes a marker row whose description is prefixed
                // with 'Text Group: ', followed by its commands in the order CommandsInGroup
                // returns them, unsorted. Example: groups B and A with no filter give the rows A,
                // A's commands, B, B's commands.
                foreach (var commandGroup in glossary.Groups.OrderBy(a => a.GlossaryName))
                {
                    if (glossaries == null || glossaries.Contains(commandGroup))
                    {
                        dataFormatList.Add(new CsvDataFormat
                        {
                            Short = commandGroup.Short,
                            DescriptionText = "Text Group: " + commandGroup.GlossaryName,
                            Hotkey = configurationManager.GetHotkeyDescription(commandGroup.Hotkey ?? 0, null)
                        });

                        foreach (var command in commandGroup.CommandsInGroup)
                        {
                            dataFormatList.Add(new CsvDataFormat
                            {
                                Short = command.Short,
                                DescriptionText = command.DescriptionText,
                                Hotkey = configurationManager.GetHotkeyDescription(command.Hotkey ?? 0, null)
                            });
                        }
                    }
                }
            }

            // The caption row built above is written as an ordinary first record, followed by the
            // data rows, all with the separator read from the configuration.
            var engine = new FileHelpers.DelimitedFileEngine(typeof(CsvDataFormat));
            engine.Options.Delimiter = separator;
            engine.WriteFile(path, dataFormatList);
        }

        /// <summary>
        /// Both handlers pass the request on to the explorer; false collapses every node and true
        /// expands every node.
        /// </summary>
        private void _view_OnGlossaryCollapseAll(object sender, ViewChangeEventArgs e)
        {
            _glossaryExplorer.ExpandCollapseAll(false);
        }

        private void _view_OnGlossaryExpandAll(object sender, ViewChangeEventArgs e)
        {
            _glossaryExplorer.ExpandCollapseAll(true);
        }
        private List<IGlossary> MergeGlossaries(IGlossary glossaryOrigin, IGlossary glossaryTarget, GlossaryMergeTypes mergeType)
        {
            // DeleteAllOld is resolved here rather than by the factory: the origin's commands are
            // deleted first, and the factory then receives KeepNew for an origin that has no old
            // commands left.
            if (mergeType == GlossaryMergeTypes.DeleteAllOld)
            {
                mergeType = GlossaryMergeTypes.KeepNew;
                DeleteGlossaryCommands(glossaryOrigin);
            }

            var glossaryList = m_factory.MergeGlossaries(glossaryOrigin, glossaryTarget, mergeType);
            return glossaryList;
        }

        private void _view_OnGlossaryGroupMoveTo(object sender, GlossaryMoveEventArgs e)
        {
            // The as cast yields null when the glossary found for the id is not a
            // DataLayer.Glossary.
            var glossaryDestination = m_DataFacade.GetGlossaryById(e.DestinationGlossaryId) as Cydemex.DirectAccess.DataLayer.Glossary;
            var glossariesToMove = _glossaryExplorer.SelectedGlossaries();

            // Nothing happens without a selection; after the move, focus goes to the first moved
            // item.
            if (glossariesToMove.Count > 0)
            {
                MoveGroupToGlossary(glossaryDestination, glossariesToMove);

                _glossaryExplorer.SetFocusedItem(glossariesToMove[0]);
            }
        }

        private void _view_OnGlossaryChangeActive(object sender, ViewChangeEventArgs e)
        {
            var glossariesToChange = _glossaryExplorer.SelectedGlossaries();
            // The event args are read as GlossaryActiveStatusChangeEventArgs; its Active flag is
            // set on every selected glossary in memory before SaveGlossariesToDB stores them with
            // the same flag.
            var eventArgs = e as GlossaryActiveStatusChangeEventArgs;

            glossariesToChange.ForEach(g=>g.Active = eventArgs.Active);
            SaveGlossariesToDB(glossariesToChange, eventArgs.Active);
        }

        /// <summary>
        /// Recomputes LinkedStatus for linked Text and FillInRich glossaries in m_glossaries and,
        /// if AutoUpdateLinked is set, refreshes the out-of-sync ones. Any exception is logged and
        /// swallowed, so a failed check does not reach the caller.
        /// </summary>
        private void UpdateLinkedGlossaries()
        {
            try
            {
                if (m_glossaries == null) return;

                var glossariesToCheckLinked = m_glossaries.Where(glossary => glossary.IsLinked && 
                                                                  (glossary.GlossaryType == (int)GlossaryTypes.Text || glossary.GlossaryType == (int)GlossaryTypes.FillInRich)).ToList();

                if (!glossariesToCheckLinked.Any()) return;

                // Updates statuses
                //
                (_view as Form).UIThreadInvoke(_view.ShowLinkedSynchronizingNotification);
                // someChange records whether any status moved; it later becomes the force flag of
                // MergeGlossaryRefreshResult, so a status change shows the notification even if
                // its text repeats.
                var someChange = false;

                // glossariesToCheckLinked is not null here, so this names the same list.
                var glossariesWithOriginalStatus = glossariesToCheckLinked ?? glossariesToCheckLinked.ToList();
                foreach (var glossary in glossariesWithOriginalStatus)
                {
                    // A glossary without a filename, or whose file does not exist, falls through
                    // to the NotAvailable branch below; an existing file always ends in continue.
                    if (!CommandHelper.IsNullOrEmpty(glossary.LinkedFilename))
                    {
                        if (File.Exists(glossary.LinkedFilename))
                        {
                            var file = new FileInfo(glossary.LinkedFilename);

                            // Without a stored LastUpdate the status is left as it is.
                            if (glossary.LastUpdate != null)
                            {
                                var lastUpdateDb = glossary.LastUpdate.Value;
                                var timeSpan = file.LastWriteTime - lastUpdateDb;

                                // Write time and stored update time count as equal within a
                                // two-second window either way. Example: a gap of 1.5 s keeps the
                                // glossary current, while a gap of 3 s or of -3 s marks it
                                // OutOfSync.
                                if (timeSpan.TotalSeconds < 2 && timeSpan.TotalSeconds > -2)
                                {
                                    // Only NotAvailable is promoted to Uptodate here; an OutOfSync
                                    // glossary stays OutOfSync even when the times match again.
                                    if (glossary.LinkedStatus == LinkedGlossaryStatusTypes.NotAvailable)
                                    {
                                        glossary.LinkedStatus = LinkedGlossaryStatusTypes.Uptodate;
                                        someChange = true;
                                    }
                                }
                                else
                                {
                                    if (glossary.LinkedStatus != LinkedGlossaryStatusTypes.OutOfSync)
                                    {
                                        glossary.LinkedStatus = LinkedGlossaryStatusTypes.OutOfSync;
                                        someChange = true;
                                    }
                                }
                            }

                            continue;
                        }
                    }

                    // Any status other than NotAvailable is downgraded when the file is missing or
                    // no filename is set.
                    if (glossary.LinkedStatus != LinkedGlossaryStatusTypes.NotAvailable)
                    {
                        glossary.LinkedStatus = LinkedGlossaryStatusTypes.NotAvailable;
                        someChange = true;
                    }
                }

                (_view as Form).UIThreadInvoke(_view.HideLinkedSynchronizingNotification);

                // Statuses have changed only in memory; without auto-update the method stops here.
                if (!m_ConfigurationManager.GeneralConfigInfo.AutoUpdateLinked) return;

                // Refreshes changes
                //
                var outOfSyncGlossariesLinkedToUpdate = glossariesWithOriginalStatus.Where(a => a.LinkedStatus == LinkedGlossaryStatusTypes.OutOfSync &&
                                                                                                (a.GlossaryType == (int)GlossaryTypes.Text || a.GlossaryType == (int)GlossaryTypes.Template))
                                                    .ToList<IGlossary>();

                // Only Text and FillInRich glossaries reach this point, so the first list receives
                // the out-of-sync Text glossaries and this one the FillInRich glossaries.
                var outOfSyncGlossariesRichToUpdate = glossariesWithOriginalStatus.Where(a => a.LinkedStatus == LinkedGlossaryStatusTypes.OutOfSync &&
                                                                                              a.GlossaryType == (int)GlossaryTypes.FillInRich)
                                                    .ToList<IGlossary>();


                if (outOfSyncGlossariesLinkedToUpdate.Any() || outOfSyncGlossariesRichToUpdate.Any())
                {
                    // The logged count covers only the Text list, not the FillInRich list.
                    LogLibrary.Logger.Main.LogMessage(string.Format("{0} out of sync glossaries...Starting auto-update", outOfSyncGlossariesLinkedToUpdate.Count()));

                    (_view as Form).UIThreadInvoke(() =>
                    {
                        // Runs on the UI thread through UIThreadInvoke. The rich list is passed
                        // first, a non-null result becomes the list to check, the Text list counts
                        // as already opened, and someChange acts as force.
                        var groupList = UpdateLinkedGlossaryGroups(outOfSyncGlossariesRichToUpdate, outOfSyncGlossariesLinkedToUpdate);

                        if (groupList != null)
                        {
                            MergeGlossaryRefreshResult(groupList, outOfSyncGlossariesLinkedToUpdate, someChange);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in the status check or the refresh are logged under this name
                // and not rethrown.
                LogLibrary.Logger.Main.LogException("MainController.UpdateLinkedGlossaries", ex);
            }           

        }

        /// <summary>
        /// Non-linked local glossaries are taken from _autocorrectGlossaryControl and linked ones from
        /// m_GlossaryAutosuggestControl. Any glossary with
        /// a filename gets refreshed, and the linked ones are also listed as opened.
        /// </summary>
        private void _view_OnGlossaryLinkedRefreshAll(object sender, ViewChangeEventArgs e)
        {
            var glossariesLocal = _autocorrectGlossaryControl.GetGlossaries();
            var glossariesLinked = m_GlossaryAutosuggestControl.GetGlossaries();

            // Only Text and FillInRich glossaries from either control are candidates.
            var listLocal = glossariesLocal.Where(a => a.IsLinked == false &&
                 (a.GlossaryType == (int)GlossaryTypes.Text || a.GlossaryType == (int)GlossaryTypes.FillInRich))
                             .ToList();

            var listUpdateLocal = glossariesLinked.Where(a => a.IsLinked &&
                (a.GlossaryType == (int)GlossaryTypes.Text || a.GlossaryType == (int)GlossaryTypes.FillInRich))
                                   .ToList();

            var glossariesToTest = listLocal
                                    .Concat(listUpdateLocal)
                                    .ToList();


            // versionsToCheck holds every candidate that has a filename, linked or not;
            // glossariesToCheck is its linked subset, so each linked glossary is in both lists.
            var versionsToCheck = glossariesToTest.Where(a => Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(a.LinkedFilename) == false)
                                                 .ToList<IGlossary>();

            var glossariesToCheck = glossariesToTest.Where(a => a.IsLinked == true && Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(a.LinkedFilename) == false)
                                                    .ToList<IGlossary>();

            // When both lists are empty a non-warning notification says so, with an empty message
            // body.
            if (versionsToCheck.Count == 0 && glossariesToCheck.Count == 0)
            {
                var msgFilesIgnored = String.Empty;

                var linkedNotification = new NotificationMessage { IsWarning = false };
                linkedNotification.Message = msgFilesIgnored;
                linkedNotification.Title = "No glossaries to update.";

                _view.ShowLinkedConfirmOperationNotification(linkedNotification);
            }
            else
            {
                // force is true, so the cache of current files is cleared and the notification is
                // shown even if its text matches the last one.
                MergeGlossaryRefreshResult(versionsToCheck, glossariesToCheck, true);
            }
        }
        /// <summary>
        /// Refreshes every glossary in glossariesToCheck through UpdateLinkedGlossaryGroup, counts
        /// those in glossariesToOpen as already current without touching them, and reports both
        /// groups in one notification. force clears the cache of current files and bypasses the
        /// repeated-message check.
        /// </summary>
        private void MergeGlossaryRefreshResult(List<IGlossary> glossariesToCheck, List<IGlossary> glossariesToOpen, bool force)
        {
            var standardMessageBuilder = new StringBuilder();
            var richMessageBuilder = new StringBuilder();

            var countActualized = 0;
            var countUpdated = 0;

            // countActualized starts with the opened glossaries and grows with every checked
            // glossary that is skipped from the cache, found current or fails. Example: 2 opened,
            // 1 skipped and 1 refreshed give countActualized 3 and countUpdated 1.
            countActualized = glossariesToOpen.Count;

            if (force)
            {
                // Clearing the cache sends every checked glossary through the refresh again.
                m_UpToDateLinkedGlossaryFiles.Clear();
            }

            var glossariesToCheckVersion = new List<IGlossary>();
            int linkedIgnoredCount = 0;

            foreach (var glossary in glossariesToCheck)
            {
                var actualizedLine = string.Format(GlossaryNameWithFileFormat, glossary.GlossaryName, glossary.LinkedFilename);

                // A glossary is skipped only when m_UpToDateLinkedGlossaryFiles holds its Id with the same LinkedFilename. If
                // the path changes, the glossary is refreshed again.
                if (m_UpToDateLinkedGlossaryFiles.ContainsKey(glossary.Id))
                {
                    if (m_UpToDateLinkedGlossaryFiles[glossary.Id] == glossary.LinkedFilename)
                    {
                        standardMessageBuilder.AppendLine(actualizedLine);
                        countActualized++;
                        linkedIgnoredCount++;
                        continue;
                    }
                }

                glossariesToCheckVersion.Add(glossary);
            }

            // The method returns silently only when nothing was skipped, nothing is left to
            // refresh and nothing was opened; a skip alone still leads to a message.
            if (linkedIgnoredCount == 0)
            {
                if (!glossariesToCheckVersion.Any() && !glossariesToOpen.Any())
                {
                    return;
                }
            }

            List<ICommandInfo> commandOut = null;
            bool commandOutExists = false;

            try
            {
                // m_LinkedGlossaryRefreshInProgress stays true for the whole refresh and is reset in finally, even if an
                // exception escapes.
                m_LinkedGlossaryRefreshInProgress = true;
                commandOut = new List<ICommandInfo>();

                // Opened glossaries only add their name-and-path line to the report; they are not
                // refreshed.
                foreach (var glossary in glossariesToOpen)
                {
                    var irGlossary = glossary;

                    standardMessageBuilder.AppendLine(string.Format(GlossaryNameWithFileFormat,
                                                                   irGlossary.GlossaryName,
                                                                   irGlossary.LinkedFilename));
                }

                foreach (var glossary in glossariesToCheckVersion)
                {
                    var actualizedLine = string.Format(GlossaryNameWithFileFormat, glossary.GlossaryName, glossary.LinkedFilename);

                    try
                    {
                        // A false result means no new content came from the file; the glossary is
                        // cached under its current path, so later unforced calls skip it.
                        var updated = UpdateLinkedGlossaryGroup(glossary);
                        if (!updated)
                        {
                            standardMessageBuilder.AppendLine(actualizedLine);
                            countActualized++;

                            if (!m_UpToDateLinkedGlossaryFiles.ContainsKey(glossary.Id))
                            {
                                m_UpToDateLinkedGlossaryFiles.Add(glossary.Id, glossary.LinkedFilename);
                            }
                            else
                            {
                                m_UpToDateLinkedGlossaryFiles[glossary.Id] = glossary.LinkedFilename;
                            }

                            LogLibrary.Logger.Main.LogMessage(string.Format("Ignoring: Glossary:'{0}' Path:'{1}", glossary.GlossaryName, glossary.LinkedFilename));
                        }
                        else
                        {
                            // Refreshed glossaries add their commands, read after the merge, to
                            // commandOut for ShowCommandsModified.
                            commandOutExists = true;

                            countUpdated++;
                            richMessageBuilder.AppendLine(glossary.GlossaryName);
                            commandOut.AddRange(glossary.Commands);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing glossary is logged and cached like a current one, so it is not
                        // retried until a forced call or until its path changes.
                        standardMessageBuilder.AppendLine(actualizedLine);

                        LogLibrary.Logger.Main.LogException(string.Format("Ignoring Exception Glossary: '{0}' Path: '{1}'", glossary.GlossaryName, glossary.LinkedFilename), ex);

                        countActualized++;

                        if (!m_UpToDateLinkedGlossaryFiles.ContainsKey(glossary.Id))
                        {
                            m_UpToDateLinkedGlossaryFiles.Add(glossary.Id, glossary.LinkedFilename);
                        }
                        else
                        {
                            m_UpToDateLinkedGlossaryFiles[glossary.Id] = glossary.LinkedFilename;
                        }
                    }
                }

                var updatedMessage = string.Empty;
                var titleMessage = string.Empty;
                var isWarning = false;

                var showMessage = false;

                // Any glossary counted as current turns the notification into a warning and sets
                // its title; the updated part is appended below.
                if (countActualized > 0)
                {
                    isWarning = true;

                    updatedMessage += string.Format("Glossaries checked: {0} - Have already been updated:" + Environment.NewLine + "{1}", countActualized, standardMessageBuilder);
                    titleMessage = String.Format("{0} Linked glossaries already updated.", countActualized);

                    showMessage = true;
                }

                if (commandOutExists)
                {
                    // commandOutExists can be true while commandOut is empty, when the refreshed
                    // glossaries have no commands; the updated part is then not reported.
                    if (commandOut.Count > 0)
                    {
                        ShowCommandsModified(commandOut);
                       
                        // The 'updated' title is used only when no 'already updated' title was set
                        // before.
                        if (Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(titleMessage))
                        {
                            titleMessage = String.Format("{0} Linked glossaries updated.", countUpdated);
                        }

                        if (!Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(updatedMessage))
                        {
                            updatedMessage = updatedMessage + Environment.NewLine + Environment.NewLine;
                        }

                        updatedMessage += string.Format("Glossaries updated: {0} -> have auto save command definitions:" + Environment.NewLine + "{1}", countUpdated, richMessageBuilder);

                        showMessage = true;
                    }
                }

                if (showMessage)
                {
                    // An unforced call shows the notification only when its text differs from the
                    // last one shown, which is stored in m_LastLinkedNotificationMessage below. Periodic checks therefore do
                    // not repeat the same notice.
                    if (force || updatedMessage != m_LastLinkedNotificationMessage)
                    {
                        var linkedNotification = new NotificationMessage { IsWarning = isWarning };
                        linkedNotification.Message = updatedMessage;
                        linkedNotification.Title = titleMessage;

                        _view.ShowLinkedConfirmOperationNotification(linkedNotification);

                        m_LastLinkedNotificationMessage = updatedMessage;
                    }
                }
            }
            finally
            {
                m_LinkedGlossaryRefreshInProgress = false;
            }
        }

        private void _view_OnGlossaryLinkShare(object sender, ViewChangeEventArgs e)
        {
            // Creates a linked or shared glossary from m_IntendedGlossaryForNewCommand and, if it
            // is linked, loads its document right away. A null result or a glossary that is not
            // linked ends the handler with no message.
            var glossaryToSave = CreateLinkedOrSharedGlossaryObject(m_IntendedGlossaryForNewCommand);

            if (glossaryToSave == null || !glossaryToSave.IsLinked) return;

            var glossaryNameMessage = String.Format(GlossaryNameWithFileFormat, glossaryToSave.GlossaryName, glossaryToSave.LinkedFilename);

            try
            {
                // The refresh flag covers the load and is reset in finally, also after an
                // exception.
                m_LinkedGlossaryRefreshInProgress = true;

                var refreshed = UpdateLinkedGlossaryGroup(glossaryToSave);

                _glossaryExplorer.SetFocusedItem(glossaryToSave);

                // A false result (no file, empty conversion or no records) shows a warning box
                // instead of the ready notification; the commands view is refreshed in both cases.
                if (refreshed)
                {
                    var message = String.Format("Linked glossary: '{0}' file path: '{1}' ready.",
                                                glossaryToSave.GlossaryName, glossaryToSave.LinkedFilename);

                    _view.ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = message });
                }
                else
                {
                    _view.ShowMessage(glossaryNameMessage, String.Format("Cannot create glossary: '{0}'.", glossaryToSave.GlossaryName),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                ShowCommandsModified(glossaryToSave.Commands.Cast<ICommandInfo>().ToList());
            }
            catch (Exception ex)
            {
                // An exception shows the same warning as a failed load and is logged with the
                // glossary name and path.
                _view.ShowMessage(glossaryNameMessage, String.Format("Cannot create glossary: '{0}'.", glossaryToSave.GlossaryName),
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);

                LogLibrary.Logger.Main.LogException(String.Format("Glossary: '{0}' Path: '{1}'", glossaryToSave.GlossaryName, glossaryToSave.LinkedFilename), ex);
            }
            finally
            {
                m_LinkedGlossaryRefreshInProgress = false;
            }
        }

        /// <summary>
        /// Loads the document behind LinkedFilename into the linked glossary and returns true only
        /// when conversion, reading and merge all completed. A missing filename or file returns
        /// false without showing the progress dialog.
        /// </summary>
        private bool UpdateLinkedGlossaryGroup(IGlossary glossaryLinked)
        {
            Cydemex.DirectAccess.DataLayer.Glossary glossaryToDelete = null;
            var updated = false;

            try
            {
                // Converts document thru COM business object to a Glossary structure
                //
                var glossaryLinkedFilePath = glossaryLinked.LinkedFilename;
                var docConverter = new GlossaryConverter();
                docConverter.Filename = glossaryLinkedFilePath;

                if (!Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(docConverter.Filename))
                {
                    if (File.Exists(docConverter.Filename))
                    {
                        // The conversion runs as a lambda handed to the progress form; updated and
                        // glossaryToDelete are set through the closure and read only after the
                        // dialog returns.
                        Action convertProcess = () =>
                        {
                            docConverter.ConvertAndGetProcessedFileName();

                            // An empty ConvertedFilename or a null read result ends the process
                            // with updated still false and no temporary glossary created.
                            if (Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(docConverter.ConvertedFilename)) return;

                            var engine = new FileHelpers.DelimitedFileEngine(typeof(CsvDataFormat));
                            // The converted file is parsed with the linked glossary's own
                            // Separator, not the configured CSV separator used for export.
                            engine.Options.Delimiter = glossaryLinked.Separator;

                            var result = engine.ReadFile(docConverter.ConvertedFilename);
                            if (result == null) return;

                            // Create a temp glossary from the document's Glossary
                            //
                            var glossaryInDb = m_DataFacade.NewGlossary();
                            // Recorded right after creation, so the finally block removes the
                            // temporary glossary even if filling, saving or merging throws.
                            glossaryToDelete = glossaryInDb;

                            glossaryInDb.GlossaryType = glossaryLinked.GlossaryType;
                            glossaryInDb.GlossaryName = Cydemex.DirectAccess.DataLayer.Constants.TEMP_GLOSSARY;
                            glossaryInDb.Active = true;

                            foreach (CsvDataFormat record in result)
                            {
                                // Only Short and DescriptionText are taken from each record;
                                // hotkeys are not carried over.
                                var command = m_DataFacade.NewCommand();
                                command.Short = record.Short;
                                command.DescriptionText = record.DescriptionText;

                                glossaryInDb.Commands.Add(command);
                            }

                            glossaryInDb.Save();

                            // DeleteAllOld first deletes the linked glossary's commands, then
                            // merges in the temporary glossary's commands as KeepNew.
                            MergeGlossaries(glossaryLinked, glossaryInDb, GlossaryMergeTypes.DeleteAllOld);
                            updated = true;
                        };

                        // Converter processing dialog
                        //
                        using (var progressForm = new ProgressForm("Refreshing Linked Glossaries", String.Empty, true, false))
                        {
                            var reporter = (IReportProgress)progressForm;
                            // The process is registered with the reporter and runs while the modal
                            // dialog is shown; the form is disposed when the using block ends.
                            reporter.MaxValue = 0;
                            reporter.RegisterProcess(convertProcess);

                            progressForm.ShowCenteredDialog(_view as Form, true);
                        }

                        // This status is written whenever the file exists, whether or not the
                        // refresh produced new content.
                        WriteStatus(true, String.Format("Glossary: '{0}' refreshed.", glossaryLinked.GlossaryName), "Refreshing Linked Glossaries");

                        return updated;
                    }
                }

                return false;
            }
            finally
            {
                // We have to make sure the intermediate Temp Glossary will be deleted.
                // Because we only save glossary definitions ONLY IF user decides to save the command view data,
                // the temporal glossary must be deleted.
                //
                if (glossaryToDelete != null)
                {
                    m_DataFacade.DeleteGlossaries(glossaryToDelete);
                }

                // A second status using LinkedGlossaryRefreshedMessage follows whenever a
                // temporary glossary was created.
                if (glossaryToDelete != null)
                {
                    WriteStatus(false, LinkedGlossaryRefreshedMessage, "Please upgrade...");
                }
            }
        }
    }
}
