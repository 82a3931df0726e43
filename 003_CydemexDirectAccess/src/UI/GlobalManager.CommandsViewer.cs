/*
 * Connects the command viewers, the details editor, the abbreviation hook and clipboard monitoring
 * to the manager's actions. Choosing a glossary picks a viewer by glossary type, moves event
 * subscriptions to that viewer and binds it to the glossary's command list. After that, viewer
 * events update the status bar, the details pane and the editor. Hook events are dispatched by
 * requested action to run, navigate or list commands, and the shared m_AbbreviationStatus records
 * the typed abbreviation and target window for that later execution. Clipboard notifications pass
 * a chain of checks before they are stored, and the popup control is wired on open and unwired on
 * close, so an open must precede each close.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using Cydemex.DirectAccess.Abbreviation;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Gurock.SmartInspect;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Glossary;
using Cydemex.LogLibrary;

using System.ServiceModel;


#endregion

namespace Cydemex.DirectAccess.UI
{
    public partial class GlobalManager
    {
        /// <summary>
        /// Displays the commands of a single glossary in the matching viewer
        /// </summary>
        private void DisplayGlossaryCommands(IGlossary glossary, bool clearFilter)
        {
            // The list is built one of three ways. A group glossary shows its CommandsInGroup. A
            // plain glossary shows all its Commands when ShowGroupsInGlossary is on. Otherwise it
            // shows only the commands for which IsCommandOutsideGroup is true. Each branch calls
            // ToList, so the viewer receives a new list rather than the glossary's own collection.
            List<Command> commands = null;
            if (glossary.IsGroup)
            {
                commands = glossary.CommandsInGroup.ToList();
            }
            else if (m_ConfigurationManager.GeneralConfigInfo.ShowGroupsInGlossary)
            {
                commands = glossary.Commands.ToList();
            }
            else
            {
                commands = glossary.Commands.Where(IsCommandOutsideGroup).ToList();
            }
            // clearFilter is passed through unchanged. RefreshCommandsViewer passes false, so the
            // user's filter text survives a rebuild of the list.
            AttachCommandsToViewer(commands, glossary, clearFilter);
        }

        /// <summary>
        /// Subscriptions move only when the glossary needs a different viewer than the current one.
        /// The old viewer is deregistered and detached first, so a viewer that is no longer in use
        /// stops raising events here and drops its list. Keeping the same viewer skips
        /// registration, so handlers are never subscribed twice to one viewer.
        /// </summary>
        private void AttachCommandsToViewer(List<Command> commands, IGlossary glossary, bool clearFilter)
        {
            ICommandsViewerControl viewer = GetViewerForGlossary(glossary);
            // On the first call _CommandsViewer is null, so nothing is deregistered and the new
            // viewer is simply registered.
            if (viewer != _CommandsViewer)
            {
                if (_CommandsViewer != null)
                {
                    DeregisterCommandsControlEvents(_CommandsViewer);
                    _CommandsViewer.DetachDatasource();
                }
                _CommandsViewer = viewer;
                RegisterCommandsControlEvents(_CommandsViewer);
            }

            if (clearFilter)
            {
                _CommandsViewer.ClearFilterBox();
            }
            // glossary.IsGroup tells the viewer whether the list holds the members of a group.
            _CommandsViewer.AttachToDatasource(commands, glossary.IsGroup);
        }

        /// <summary>
        /// Does nothing when no glossary is intended for new commands, when no explorer exists, or
        /// when the explorer has no selection. Otherwise it rebuilds the shown list without
        /// clearing the filter, for example after the group display setting changes.
        /// </summary>
        private void RefreshCommandsViewer()
        {
            if (m_IntendedGlossaryForNewCommand != null)
            {
                if (_glossaryExplorer != null)
                {
                    List<IGlossary> selectedGlossaries = _glossaryExplorer.SelectedGlossaries();
                    if (selectedGlossaries == null || selectedGlossaries.Count == 0)
                    {
                        return;
                    }

                    // With exactly one selection, the commands shown are those of m_IntendedGlossaryForNewCommand, not of the
                    // list entry. Several selections are shown together.
                    if (selectedGlossaries.Count == 1)
                    {
                        DisplayGlossaryCommands(m_IntendedGlossaryForNewCommand, false);
                        return;
                    }
                    // Two or more selected glossaries are bound together, also keeping the current
                    // filter.
                    BindMultiSelectedCommandsForGlossaries(selectedGlossaries, false);
                }
            }
        }

        private ICommandsViewerControl GetViewerForGlossary(IGlossary glossary)
        {
            // _commandsControl is the default, so any glossary type other than Autocorrect, including
            // values not listed here, goes to _commandsControl.
            ICommandsViewerControl viewer = _commandsControl;
            // GlossaryType is an integer cast to the enum. The Autosuggest case assigns the same
            // viewer as the default.
            switch ((GlossaryTypes) glossary.GlossaryType)
            {
                case GlossaryTypes.Autosuggest:
                    viewer = _commandsControl;
                    break;
                case GlossaryTypes.Autocorrect:
                    viewer = m_CommandAutocorrectViewer;
                    break;
            }
            return viewer;
        }

        /// <summary>
        /// The delete, edit and execute handlers pass no command taken from the event, so each acts
        /// on whatever the called method treats as the current selection.
        /// </summary>
        private void _commandsControl_OnCommandDelete(object sender, EventArgs e)
        {
            deleteSelectedCommand(false);
        }

        private void _commandsControl_OnShowPopupRequest(object sender, Cydemex.DirectAccess.UI.Events.PopupEventArgs e)
        {
            _view.ShowCommandsPopupMenu(e.MousePosition, e.IsMultiselection);
        }

        private void _commandsControl_OnCommandEdit(object sender, EventArgs e)
        {
            OpenCommandEditor(null);
        }

        private void _commandsControl_OnCommandExecute(object sender, EventArgs e)
        {
            ActivateSelectedCommands();
        }

        private void _commandsControl_OnCommandCreate(object sender, EventArgs e)
        {
            // Commands created from the viewer always use the Standard creation type.
            CreateCommand(PhraseCreationTypes.Standard);
        }

        /// <summary>
        /// Dropped files become file commands, and dropped text becomes a phrase, both in
        /// m_IntendedGlossaryForNewCommand. Filters are cleared before the add, so the new entry
        /// can appear whatever filter was active. Any other kind of drag-drop argument is ignored.
        /// </summary>
        private void _commandsControl_DragAndDrop(object sender, AbstractDragDropEventArgs e)
        {
            if (e is FilesDragDropEventArgs)
            {
                FilesDragDropEventArgs filesArgs = e as FilesDragDropEventArgs;
                _CommandsViewer.ClearFilters();
                addFiles(m_IntendedGlossaryForNewCommand, filesArgs.FilesList, true);
                return;
            }

            if (e is TextDragDropEventArgs)
            {
                TextDragDropEventArgs textArgs = e as TextDragDropEventArgs;
                _CommandsViewer.ClearFilters();
                string plainText = textArgs.PlainText;
                string richText = textArgs.RichText;
                string phraseText;
                PhraseFormatTypes formatType;
                // GetTextForNewTextCommand chooses the phrase text and its format from the plain
                // and rich versions. A false result drops the text and adds nothing.
                if (GetTextForNewTextCommand(plainText, richText, out phraseText, out formatType))
                {
                    addPhrase(m_IntendedGlossaryForNewCommand, phraseText, formatType, false, true);
                }
            }
        }

        private void _commandsControl_OnSaveRequest(object sender, EventArgs e)
        {
            ResetStatusBarText(false, "Phrases list updated", string.Empty);
        }

        private void _commandsControl_OnSelectionChange(object sender, SelectionEventArgs e)
        {
            // The first argument is true whenever ItemsCount is not 1, including 0. With 5 items,
            // 2 selected and a filter active, the text reads "5 <word>, 2 selected (filtered)".
            string commandsWord = GetNameOfNewTMFromCurrentGlossary(e.ItemsCount != 1, false);
            string statusText = string.Format("{0} {1}, {2} selected", e.ItemsCount, commandsWord, e.SelectedItems.Count);
            if (e.IsFiltered)
            {
                statusText += " (filtered)";
            }

            // With no focused item, the instant-execution indicator shows false.
            bool instantConfirmation = false;
            if (e.FocusedItem != null)
            {
                instantConfirmation = e.FocusedItem.InstantConfirmation;
            }
            _view.UpdateInstantExecutionStatus(instantConfirmation);
            _view.UpdateCommandsMenuAfterSelection(statusText, e.SelectedItems.Count);

            // The details pane shows the focused item only in the standard viewer and only when
            // exactly one item is selected. Zero or several selections, or the autocorrect viewer,
            // clear the pane with null.
            if (_CommandsViewer is CommandsViewerStandardControl)
            {
                _commandDetailsControl.DisplayData(e.SelectedItems.Count == 1 ? e.FocusedItem : null);
                return;
            }
            _commandDetailsControl.DisplayData(null);
        }

        private void _commandsControl_OnCommandsListFocusedPane(object sender, EventArgs e)
        {
            _view.SelectRibbonTab(RibbonTabTypes.Commands);
        }

        private void control_OnShowGroupInGlossaryChanged(object sender, ShowGroupInGlossaryEventArgs e)
        {
            // The flag is stored before the rebuild, because the list that DisplayGlossaryCommands
            // builds depends on ShowGroupsInGlossary.
            ConfigurationManager.Instance().GeneralConfigInfo.ShowGroupsInGlossary = e.ShowGroups;
            RefreshCommandsViewer();
        }

        private void control_OnSelectAllGlossaries(object sender, EventArgs e)
        {
            _glossaryExplorer.SelectAllGlossaries();
        }

        private void _editControl_OnSaveRequest(object sender, EventArgs e)
        {
            // The list is refreshed only when the details control reports a selection.
            ICommandInfo selection = _commandDetailsControl.GetSelection();
            if (selection != null)
            {
                _CommandsViewer.RefreshData();
            }

            if (_CommandsViewer != null)
            {
                // The instant-execution indicator is recomputed from the focused item, because the
                // saved phrase may have changed its InstantConfirmation. With no focused item it
                // shows false.
                bool instantConfirmation = false;
                ICommandInfo focusedItem = _CommandsViewer.GetFocusedtem();
                if (focusedItem != null)
                {
                    instantConfirmation = focusedItem.InstantConfirmation;
                }
                _view.UpdateInstantExecutionStatus(instantConfirmation);
            }
            ResetStatusBarText(false, "Phrase saved", string.Empty);
        }

        private void _detailsControl_OnRunRequest(object sender, SingleCommandDataEventArgs e)
        {
            InsertCommandOnCurrentApp(e.Command);
        }

        private void _detailsControl_OnSelectPhrase(object sender, SingleCommandIdEventArgs e)
        {
            int commandId = e.CommandId;
            // -1 stands for no command. Any other id is looked up through m_DataFacade and opened
            // for editing.
            if (commandId != -1)
            {
                ICommandInfo command = m_DataFacade.GetCommandById(commandId);
                EditCommand(command, false, false, null);
            }
        }

        private void _detailsControl_OnShowFullScreen(object sender, ShowFullScreenEventArgs e)
        {
            _view.SetFullScreenEditor(e.ShowFullScreen);
        }

        private void _editControl_OnIconChangeRequested(object sender, IconChangeEventArgs e)
        {
            UpdateIconForExpansion(e);
        }

        /// <summary>
        /// Extracts the icon of the target executable when the expansion launches an application
        /// </summary>
        private void UpdateIconForExpansion(IconChangeEventArgs e)
        {
            // Only LaunchApp expansions change e. For any other type, ImageIndex and IsValid keep
            // the values the caller set. Quotes are removed from the command line before AddIcon,
            // so a quoted executable path reaches AddIcon without its quotes.
            string expansion = e.Expansion;
            string commandLine;
            AutosuggestTypes result = GetTypeAndInfoOfAutosuggest(expansion, out commandLine);
            if (result == AutosuggestTypes.LaunchApp)
            {
                commandLine = commandLine.RemoveDoubleQuotes();
                e.ImageIndex = AddIcon(commandLine);
                e.IsValid = true;
            }
        }

        private void OnEditHintControlEnter(object sender, EventArgs e)
        {
        }

        private void OnEditHintControlLeave(object sender, EventArgs e)
        {
        }

        private void _editControl_EditInsertMacroAction(object sender, InsertMacroEventArgs e)
        {
            ExecuteMacroText(e);
        }

        /// <summary>
        /// Works in two modes. With OnlyAutosuggestTypeInfo, DefaultHint stays empty and only
        /// DetectedAutosuggestType is set. Otherwise DetectedAutosuggestType is left untouched and
        /// only DefaultHint is computed.
        /// </summary>
        private void _editControl_CalculateDefaultAutomaticHint(object sender, DefaultHintEventArgs e)
        {
            string expansion = e.Expansion;
            e.DefaultHint = string.Empty;
            if (e.OnlyAutosuggestTypeInfo)
            {
                // Trim(' ') removes only space characters. An expansion of three spaces is
                // therefore typed Standard without calling GetTypeAndInfoOfAutosuggest, while one
                // holding only a tab still goes through it.
                if (CommandHelper.IsNullOrEmpty(expansion) || CommandHelper.IsNullOrEmpty(expansion.Trim(' ')))
                {
                    e.DetectedAutosuggestType = AutosuggestTypes.Standard;
                    return;
                }

                string commandLine;
                e.DetectedAutosuggestType = GetTypeAndInfoOfAutosuggest(expansion, out commandLine);
                return;
            }
            e.DefaultHint = GetDefaultHint(e.Expansion);
        }

        /// <summary>
        /// Has a side effect. Returning true also sets m_ConfigurationManager.IsReadOnlyMode to
        /// true. Returning false never resets that flag, so read-only mode, once set here, stays
        /// set.
        /// </summary>
        private bool IsReadOnlyModel()
        {
            // Standard edition is never read-only here. Otherwise the static config flag or m_ReadOnlyFromCommandLine
            // turns read-only mode on.
            if (!Start.IsStandardEditionCached())
            {
                if (Start.StaticConfig.ReadOnly || m_ReadOnlyFromCommandLine)
                {
                    m_ConfigurationManager.IsReadOnlyMode = true;
                    return true;
                }
            }

            return false;
        }

        private void SetViewAsReadOnly()
        {
            // Each editable control and the abbreviation manager is switched separately. A control
            // added later stays editable unless it is also listed here.
            _autocorrectGlossaryControl.SetReadOnly();
            m_GlossaryAutosuggestControl.SetReadOnly();
            _commandDetailsControl.SetReadOnly();
            m_CommandAutocorrectViewer.SetReadOnly();
            _commandsControl.SetReadOnly();
            _view.SetReadOnly();
            m_AbbreviationManager.IsReadOnly = true;
        }

        // abbreviation hook returned with action. 
        private void _abbreviationManager_CommandTriggered(object sender, TriggeredActionEventArgs e)
        {
            // m_AbbreviationStatus is created once and reused. The foreground window is captured on every trigger,
            // before any action, so later execution has the window that was active when the
            // abbreviation was typed.
            if (m_AbbreviationStatus == null)
            {
                m_AbbreviationStatus = new AbbreviationStatus();
            }
            m_AbbreviationStatus.LastFocusedWindow = WindowAPI.GetForegroundWindow();
            // done records whether a case fully handled the request. It stays false for NoMatch
            // and any other unlisted action, and for CalculateExpression and the continuation
            // actions when GenerateFakeCommands is false. Those cases fall through to the check at
            // the end.
            bool done;

            done = false;

            switch (e.RequestedAction)
            {
                case RequestedActionTypes.ConfirmExecution:
                    // note: confirmation from group autosuggest 
                    Logger.Main.LogMessage("User confirmed command execution");
                    // With lastFocusedCommandInGroup null nothing runs, but done is still set, so the no-match action is
                    // skipped.
                    if (lastFocusedCommandInGroup != null)
                    {
                        ExecuteCommand(lastFocusedCommandInGroup.Command, TriggerTypes.Group);
                    }
                    done = true;
                    break;
                case RequestedActionTypes.ChangeSelect:
                    // An empty abbreviation leaves the stored one in place, so navigating the list
                    // keeps the text typed before.
                    if (!CommandHelper.IsNullOrEmpty(e.TypedAbbreviation))
                    {
                        m_AbbreviationStatus.TypedAbbreviation = e.TypedAbbreviation;    
                    }
                    
                    _view.AutosuggestChangeSelection(e.NavigationAction);
                    Logger.Main.LogMessage("Navigating on list");
                    done = true;
                    break;
                case RequestedActionTypes.ExecuteCommand:
                    m_AbbreviationStatus.TypedAbbreviation = e.TypedAbbreviation;
                    // The match count decides the path. Zero calls ExecuteNoMatch here, one runs
                    // that command with the event's trigger, and two or more go to
                    // ExecuteCommandsFromRequest with no group name. Because done is then set, the
                    // no-match action never runs a second time below.
                    if (e.Commands.Count == 0)
                    {
                        ExecuteNoMatch();
                        Logger.Main.LogMessage("No matched command (in empty collection)");
                    }
                    else if (e.Commands.Count == 1)
                    {
                        Logger.Main.LogMessage("Executing only one match");
                        ExecuteCommand(e.Commands[0], e.Trigger);
                    }
                    else
                    {
                        Logger.Main.LogMessage("Multiple matches were returned by listener");
                        ExecuteCommandsFromRequest(e.Commands, e.TypedAbbreviation, null, e.Trigger, e.TypedHotkey);
                    }
                    
                    done = true;
                    break;
                case RequestedActionTypes.ShowList:
                    m_AbbreviationStatus.TypedAbbreviation = e.TypedAbbreviation;
                    Logger.Main.LogMessage("Received request for filtered mode and group");
                    // Unlike ExecuteCommand, this path passes the event's GroupName and a copy of
                    // the commands made by ToList.
                    ExecuteCommandsFromRequest(e.Commands.ToList(), e.TypedAbbreviation, e.GroupName, e.Trigger, e.TypedHotkey);
                    done = true;
                    break;
                case RequestedActionTypes.CalculateExpression:
                    // Each continuation is wrapped as a fake command of origin Expression. When
                    // there are none, nothing is shown, but done is still set, so ExecuteNoMatch
                    // is skipped. When GenerateFakeCommands is false, the stored abbreviation is
                    // not updated and the request reaches the fallback.
                    if (e.GenerateFakeCommands)
                    {
                        // generate separate autocorrect commands for each result of an expression
                        List<ICommandInfo> acceptedResults = new List<ICommandInfo>();

                        if (e.Continuations != null)
                        {
                            acceptedResults.AddRange(
                                e.Continuations.Select(res => m_factory.CreateFakeCommand(res,CommandOriginTypes.Expression)));
                        }
                      


                        // user things it is a phrase if more than one result
                        // we should show the window
                        if (acceptedResults.Count > 0)
                        {
                            m_AbbreviationStatus.TypedAbbreviation = e.TypedAbbreviation;
                            // Expression results carry no real trigger or hotkey, so Indeterminate
                            // and 0 are passed.
                            ExecuteCommandsFromRequest(acceptedResults, e.TypedAbbreviation, null, TriggerTypes.Indeterminate, 0);
                        }
                        done = true;
                    }
                    break;
                case RequestedActionTypes.ShowPhraseContinuationFromManualTyping:
                case RequestedActionTypes.ShowPhraseContinuationFromAutotyping:
                    // Both continuation actions share this handling. The abbreviation is recorded
                    // before the GenerateFakeCommands check, so it is stored even when that check
                    // fails, unlike CalculateExpression.
                    m_AbbreviationStatus.TypedAbbreviation = e.TypedAbbreviation;
                    Logger.Main.LogMessage("Received request for phrase continuation ");

                    if (e.GenerateFakeCommands)
                    {
                        // generate separate autocorrect commands for each result of an expression
                        List<ICommandInfo> acceptedResults = new List<ICommandInfo>();

                        if (e.Continuations != null)
                        {
                            acceptedResults.AddRange(e.Continuations.Select(res => m_factory.CreateFakeCommand(res, CommandOriginTypes.Expression)));
                        }


                        // if autosuggestion list is nonempty show it
                        if (acceptedResults.Count > 0)
                        {
                            // The list is shown with an empty abbreviation string, although the
                            // typed one was stored in m_AbbreviationStatus above.
                            ExecuteCommandsFromRequest(acceptedResults, string.Empty, null, TriggerTypes.Indeterminate, 0);
                        }
                        done = true;
                    }
                    break;
            }

            // if not done so far 
            if (!done)
            {
                // Example traces: a NoMatch action always reaches ExecuteNoMatch. A
                // CalculateExpression with GenerateFakeCommands false and null or empty Commands
                // reaches it too. An unhandled action whose Commands holds items does nothing.
                if (e.RequestedAction == RequestedActionTypes.NoMatch || e.Commands == null ||
                    e.Commands.Count == 0)
                {
                    ExecuteNoMatch();
                    Logger.Main.LogMessage("No matched command (ending otherwise)");
                }
            }
        }

        private void _abbreviationManager_AutocorrectTriggered(object sender, AutocorrectExecutedEventArgs e)
        {
            // m_LastExecutedCommandId is taken from e.Command.
            if (e.Command != null)
            {
                // m_LastExecutedCommandId keeps the id of the last executed phrase. A null command leaves the earlier
                // id in place.
                m_LastExecutedCommandId = e.Command.Id; //marks last executed phrase for reuse
            }

            // The confirmation is shown whenever the setting is on, even with no command. Its
            // second argument says whether a command was executed.
            if (m_ConfigurationManager.GeneralConfigInfo.ShowExecutionConfirmation)
            {
                _view.ShowAutocorrectExecutionConfirm(e.Message, e.Command != null);
            }
        }

        private void _abbreviationManager_SpecialHotkeyTriggered(object sender, SpecialHotkeyEventArgs e)
        {
            (_view as Form).UIThread(() =>
                                 {
                                     if (m_ConfigurationManager.IntegrationConfigInfo.IsDMHotkeyEnabled)
                                     {
                                         // The text is read only when the hotkey integration is
                                         // enabled, its pass mode is Clipboard or Mixed, a target
                                         // exists and its WindowText handle is non-zero. A null
                                         // read leaves the expander closed and the details text
                                         // unchanged.
                                         if (m_ConfigurationManager.IntegrationConfigInfo.PassValueToDM == DMPassValueType.Clipboard ||
                                             m_ConfigurationManager.IntegrationConfigInfo.PassValueToDM == DMPassValueType.Mixed)
                                         {
                                             if (e.Target != null)
                                             {
                                                 IntPtr windowText = e.Target.WindowText;
                                                 if (windowText != IntPtr.Zero)
                                                 {
                                                     //get the text from the input box
                                                     string txtFromDM = WindowAPI.GetText(windowText);
                                                     if (txtFromDM != null)
                                                     {
                                                         _view.QuickLaunchPhraseExpander();
                                                         _commandDetailsControl.SetText(txtFromDM);
                                                     }
                                                 }
                                             }
                                         }
                                     }
                                 });
        }

        /// <summary>
        /// A system hotkey of the options typed: its job, through the handler its menu item reaches.
        /// </summary>
        private void _abbreviationManager_SystemHotkeyTriggered(object sender, SystemHotkeyEventArgs e)
        {
            // Each case calls the same handler the matching menu command uses, with this as sender
            // and fresh event arguments. Any other hotkey type is ignored. ClipboardPaste passes
            // true to ShowClipboardPopup, while the floating-window swap further down passes
            // false.
            switch (e.Type)
            {
                case HotkeyTypes.CommandFromText:
                    _view_OnCommandAddSelectedText(this, new ViewChangeEventArgs());
                    break;
                case HotkeyTypes.CommandFromApplication:
                    _view_OnCommandAddCurrentApplication(this, new ViewChangeEventArgs());
                    break;
                case HotkeyTypes.ClipboardPaste:
                    _view.ShowClipboardPopup(true);
                    break;
                case HotkeyTypes.EditLastCommand:
                    _view_OnCommandEditLast(this, new ViewChangeEventArgs());
                    break;
            }
        }

        private DataLayer.UowWrappingBindingList<DataLayer.Glossary> GetGlossariesList(GlossaryTypes type, bool onlyEnabled)
        {
            IQueryable<DataLayer.Glossary> queryResult;

            // GlossaryType is compared as an integer, so the enum is cast to match.
            queryResult = m_DataFacade.GetGlossaries().Where(a => a.GlossaryType == (int) type);
            if (onlyEnabled)
            {
                // The filters and the Priority ordering are composed on the query before it is
                // converted, so the binding list receives glossaries of one type, optionally only
                // enabled ones, in ascending Priority.
                queryResult = queryResult.Where(currentGlossary => currentGlossary.IsEnabled);
            }

            var list = m_DataFacade.ConvertToBindingList(queryResult.OrderBy(a => a.Priority));
            return list;
        }

        /// <summary>
        /// Returns all clipboard items
        /// </summary>
        private DataLayer.UowWrappingBindingList<ClipboardDatum> GetClipboardItemsList()
        {
            var cbList = m_DataFacade.GetClipboardItemsList();

            return cbList;
        }

        /// <summary>
        /// Fetch icon value for the commands
        /// </summary>
        private void FetchIconForCommand(List<ICommandInfo> iconList)
        {
            // A null list does nothing. A stored icon is converted and registered. If conversion
            // fails, the item's icon is reset to the default and the failure is logged with its
            // expansion. Without a stored icon, only LaunchApp expansions get an icon taken from
            // the executable, and other items keep their ImageIndex.
            if (iconList == null)
            {
                return;
            }

            foreach (ICommandInfo item in iconList)
            {
                if (item.Icon != null)
                {
                    Bitmap image = ImagesManager.ConvertToIcon(item.Icon);
                    if (image != null)
                    {
                        item.ImageIndex = AddIcon(image);
                    }
                    else
                    {
                        item.ResetIconToDefault();
                        Logger.Main.LogError(String.Format("Icon cannot be converted to bitmap (icon data broken), for '{0}'", item.Expansion));
                    }
                }
                else
                {
                    string expansion = item.Expansion;
                    string commandLine;
                    AutosuggestTypes result = GetTypeAndInfoOfAutosuggest(expansion, out commandLine);

                    // in cases that there are no icons for command for app or file, extract icon from target executable 
                    if (result == AutosuggestTypes.LaunchApp)
                    {
                        commandLine=commandLine.RemoveDoubleQuotes();
                        item.ImageIndex= AddIcon(commandLine);
                    }
                }
                }
        }

        /// <summary>
        /// Calls when the clipboard popup window is opened or closed
        /// </summary>
        private void OnClipboardHistoryPopupCreatedEvent(object sender, ViewChangeEventArgs e)
        {
            // Any other kind of ViewChangeEventArgs is ignored.
            if (e is ClipboardPopupFormEventArgs)
            {
                ClipboardPopupFormEventArgs r = e as ClipboardPopupFormEventArgs;
                if (r.Operation==ClipboardPopupFormEventArgs.OperationTypes.WindowOpened)
                {

                    // The data source is attached before m_ClipboardPopupControl is stored and its handlers subscribed.
                    r.ClipControl.AttachToDatasource(GetClipboardItemsList());
                    
                    // Keeping the control in m_ClipboardPopupControl lets
                    // EncounteredClipboardMessage notify the open popup of new entries.
                    m_ClipboardPopupControl = r.ClipControl;
                    m_ClipboardPopupControl.ExecuteClipboardSnippet +=
                        _clipboardControl_ExecuteClipboardSnippet;
                m_ClipboardPopupControl.AutosuggestFromClipboardSnippet += _clipboardControl_AutosuggestFromClipboardSnippet;
                    m_ClipboardPopupControl.OnAddClipboardHistoryItem += _clipboardControl_OnAddClipboardHistoryItem;
                    m_ClipboardPopupControl.OnSaveRequest += _clipboardControl_OnSaveRequest;
                }
                else
                    if (r.Operation==ClipboardPopupFormEventArgs.OperationTypes.WindowClosed)
                {
                    // Closing expects an earlier open, because m_ClipboardPopupControl must be set. Clearing m_ClipboardPopupControl
                    // afterwards stops clipboard updates from reaching the closed popup.
                    m_ClipboardPopupControl.ExecuteClipboardSnippet -=
                        _clipboardControl_ExecuteClipboardSnippet;
                    m_ClipboardPopupControl.AutosuggestFromClipboardSnippet -= _clipboardControl_AutosuggestFromClipboardSnippet;
                    m_ClipboardPopupControl.OnSaveRequest -= _clipboardControl_OnSaveRequest;
                    m_ClipboardPopupControl.OnAddClipboardHistoryItem -= _clipboardControl_OnAddClipboardHistoryItem;
                    m_ClipboardPopupControl = null;
                }
            }
        }

        /// <summary>
        /// Initialize autosuggest control with snippet form clipboard history.
        /// </summary>
        private void _clipboardControl_AutosuggestFromClipboardSnippet(object sender, ClipboardDataEventArgs e)
        {
            // Snippets can only become phrases in an autosuggest glossary, so a missing m_IntendedGlossaryForNewCommand or an
            // autocorrect m_IntendedGlossaryForNewCommand is refused.
            if (m_IntendedGlossaryForNewCommand == null || m_IntendedGlossaryForNewCommand.GlossaryType == (int) GlossaryTypes.Autocorrect)
            {
                _view.ShowMessageUI("No Autosuggest glossary is enabled", "Autotype from clipboard history", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
             
            // Each snippet gets its own addPhrase call, and all the results are gathered so they
            // can be shown in one display step.
            List<ICommandInfo> commands = new List<ICommandInfo>();
            foreach (var snippetItem in e.Snippets)
            {
                // Each snippet becomes one plain-text phrase in m_IntendedGlossaryForNewCommand, and they are displayed
                // together afterwards.
                commands.Add(addPhrase(m_IntendedGlossaryForNewCommand, snippetItem, PhraseFormatTypes.Plain, true, false));
            }

            DisplayNewlyCreatedCommands(commands);
            ResetStatusBarText(false, "Phrases created from clipboard history", string.Empty);
        }

        /// <summary>
        /// Swap current clipboard history popup with list autocorrect popup.
        /// </summary>
        private void _clipboardControl_ShowFloatingWindow(object sender, EventArgs e)
        {
            // false asks for the popup in the mode opposite to the clipboard-paste hotkey, which
            // passes true.
            _view.ShowClipboardPopup(false);

        }

        /// <summary>
        /// Calls event which executes a snippet
        /// </summary>
        private void _clipboardControl_ExecuteClipboardSnippet(object sender, ClipboardDataEventArgs e)
        {
            // Only the first snippet is executed, and e.Snippets must hold at least one item,
            // because indexing an empty list throws.
            ICommandInfo fakeCommand = m_factory.CreateFakeCommand(e.Snippets[0], CommandOriginTypes.Clipboard, null);
            // A fresh status replaces m_AbbreviationStatus with no typed abbreviation and no target window, unlike
            // the triggered path, which records the foreground window.
            m_AbbreviationStatus = new AbbreviationStatus();
            m_AbbreviationStatus.TypedAbbreviation = string.Empty;
            m_AbbreviationStatus.LastFocusedWindow = IntPtr.Zero;
            ExecuteCommand(fakeCommand, TriggerTypes.ClipboardHistory);
        }

        /// <summary>
        /// Handles a save request of the clipboard history
        /// </summary>
        private void _clipboardControl_OnSaveRequest(object sender, EventArgs e)
        {
            ResetStatusBarText(false, "Clipboard history saved", string.Empty);
        }

        private void RegisterClipboardChangesDetection()
        {
            // Registration happens only when clipboard history is enabled.
            // UnregisterClipboardChangesDetection calls UnregisterClipboardViewer without checking
            // the setting.
            if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
            {

                RegisterClipboardViewer();
            }
        }

        private void UnregisterClipboardChangesDetection()
        {
            UnregisterClipboardViewer();
        }

        /// <summary>
        /// Resets internal state of clipboard changes detection mechanism 
        /// failsafe operation has caused adevate events, and added unneeded items to the clipboard 
        /// 
        /// Note: Clipboard viewers are opened (SharpZipLib library has) to write the memory stream. This 
        /// will cause this class to receive a message, and return true for @isAdded 
        /// </summary>
        public void ResetClipboardChangesDetection()
        {
            if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
            {
                // A reset happens only when history is enabled and the user is active. It
                // unregisters, waits 150 ms, then registers again. Registration checks the setting
                // a second time.
                if (IsUserActive())
                {
                    Logger.Main.LogMessage("Resseting clipboard watching mechanism");
                    UnregisterClipboardChangesDetection();
                    
                    // wait 150 ms
                    Thread.Sleep(150);

                    RegisterClipboardChangesDetection();
                    // _lastClipboardWatchReset records when the last reset happened.
                    _lastClipboardWatchReset = DateTime.Now;
                }
            }
        }

        private bool IsCTextValueInClipboard()
        {
            try
            {
                // Any exception from the clipboard query is logged and treated as no text, so
                // EncounteredClipboardMessage skips the notification instead of failing.
                return Clipboard.ContainsText();
            }
            catch (Exception exception)
            {
                Logger.Main.LogException("Is CTextValueInClipboard exception", exception);
                return false;
            }
        }

        /// <summary>
        /// Processing happens only when m_ReadingClipboard is false, clipboard history is enabled,
        /// TimeIntervalHasPassesSinceLastImpatientOperation returns false, the user is active and
        /// the clipboard holds text. Any failed check drops the notification silently.
        /// </summary>
        private void EncounteredClipboardMessage()
        {
            if (!m_ReadingClipboard)
            {
                if (m_ConfigurationManager.GeneralConfigInfo.EnableClipboardHistory)
                {
                    if (!TimeIntervalHasPassesSinceLastImpatientOperation())
                    {
                        if (IsUserActive())
                        {
                            
                            if (IsCTextValueInClipboard())
                            {
                                Logger.Main.LogMessage("Received clipboard changed event, with CText value");
                                try
                                {
                                    // An exception from reading or storing the text is caught and
                                    // logged below. History is then left without the new entry,
                                    // and no status update is shown.
                                    string clipboardText = ClipboardHelper.GetClipboardText();
                                    if (!String.IsNullOrEmpty(clipboardText))
                                    {
                                        // m_LastClipboardText keeps the last text stored. A repeated notification
                                        // carrying the same text returns here, so one copy adds
                                        // one history entry even when the message arrives more
                                        // than once.
                                        if (m_LastClipboardText == clipboardText)
                                        {
                                            Logger.Main.LogMessage("Received clipboard changed event, already processed");
                                            return;
                                        }
                                        m_LastClipboardText = clipboardText; 

                                        Logger.Main.LogMessage("Received clipboard changed event, length: " + clipboardText.Length);
                                      // The text is stored before the lists are told. The main
                                      // clipboard control is always updated, and the popup only
                                      // while it is open, that is, while m_ClipboardPopupControl
                                      // is set.
                                      m_ConfigurationManager.DataFacade.AddClipboardItem(clipboardText);

                                        // update lists contained content here.
                                        _clipboardControl.ClipboardEntryAdded();
                                        if (m_ClipboardPopupControl != null)
                                        {
                                            m_ClipboardPopupControl.ClipboardEntryAdded();
                                        }
                                        // The status bar changes only for a newly stored entry,
                                        // never for a duplicate or an empty read.
                                        ResetStatusBarText(false, "Clipboard history updated", string.Empty);
                                    }
                                    else
                                    {
                                        // An empty read leaves m_LastClipboardText unchanged.
                                        Logger.Main.LogError("Clipboard message accepted, but data is empty");
                                    }
                                }
                                catch (Exception exception)
                                {
                                    Logger.Main.LogException("Cannot read an empty message content", exception);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UserInputEntry is inserted by its name alone, with no macro lookup or dialog. Any other
        /// macro gets a context, an optional dialog and then insertion of its wrapped context.
        /// </summary>
        private void ExecuteMacroText(InsertMacroEventArgs e)
        {
            if (e.MacroName == MacroTypeCollection.UserInputEntry)
            {
                // Preview:<>
                InsertTextAtCaret(e.MacroName);
                return;
            }

            // find macro in the collection
            IMacro castedmacro = m_MacroFactory.GetAssociatedMacro(e.MacroName);
            bool executed = true;

            // preinitialize context: with defaults, or with previous value.
            MacroContext macroContext;
            // When inserting a new macro, the context starts from the macro's default value
            // derived from the selected text. When editing, the selected text itself becomes the
            // context.
            if (!e.IsEditing)
            {
                macroContext = new MacroContext(castedmacro.GetDefaultValue(e.SelectedText));
            }
            else
            {
                macroContext = new MacroContext(e.SelectedText);
            }

           


            // when macro has associated interface righthere, display it first
            bool requestSwitchMacro = false;
            int requestedMacroId = 0;
            // Only macros whose dialog setting is Always show a dialog. If GetEditingDialog
            // returns null, the macro is inserted straight from its initial context.
            if (castedmacro.ShowsMacroDialog == AbstractMacro.MacroDialogShowType.Always)
            {
                using (IFormMacro macroDialog = castedmacro.GetEditingDialog())
                {
                    if (macroDialog != null)
                    {
                        macroDialog.SetImageCollection(m_ImageManager.CommandsPictures);
                        macroDialog.SetMacroContext(macroContext);
                        // In Standard edition, a dialog marked AvailableInProOnly shows the
                        // upgrade prompt and cancels insertion without opening the dialog.
                        if (Start.IsStandardEditionCached())
                        {
                            if (macroDialog.AvailableInProOnly)
                            {
                                FileSystemHelper.ShowUpgradeToProDialog(_view as Form, "This feature is not supported in Standard Edition, please upgrade to PRO version");
                                executed = false;
                            }
                        }

                        if (executed)
                        {
                            // The phrase-selection handler is subscribed only while the modal
                            // dialog is shown, and removed before the using block disposes the
                            // dialog. Any result other than OK cancels insertion, but the switch
                            // request is still read.
                            macroDialog.OnSelectPhraseInEditMode +=
                                this.macroDialog_OnOnSelectPhraseInEditMode;
                            macroDialog.SelectedManualInputInPhrase = e.SelectManualInputInList;
                            macroDialog.ManualInputsInPhrase = e.ManualInputMacrosList;
                            DialogResult dialogResult = _view.ShowStandardDialogForm(macroDialog as Form);
                            if (dialogResult != DialogResult.OK)
                            {
                                executed = false;
                            }
                            macroDialog.OnSelectPhraseInEditMode -=
                                this.macroDialog_OnOnSelectPhraseInEditMode;
                            requestSwitchMacro = macroDialog.RequestSwitchMacro;
                            requestedMacroId = macroDialog.RequestedMacroId;
                        }
                    }
                }
                
            }

            // executed stays true when no dialog was needed. The context's plain string is wrapped
            // in the macro's tag and inserted at the caret. The manual-input switch is applied
            // only after the insertion succeeds.
            if (executed)
            {
                string contextPlain = macroContext.ToPlainString();
                InsertTextAtCaret(castedmacro.AddMacroWrapperTag(contextPlain));

                if (requestSwitchMacro)
                {
                    // request macro swith in opeded dialog.
                    _commandDetailsControl.SelectManualInput(requestedMacroId);
                }
            }
            }

        /// <summary>
        /// Switch directly to manual input from manual input dialog
        /// </summary>
        private void macroDialog_OnOnSelectPhraseInEditMode(object sender, SingleCommandDataEventArgs e)
        {
            // A null command is ignored. Any other is opened through EditCommand with both flags
            // true.
            if (e.Command != null)
            {
                this.EditCommand(e.Command, true, true, null);
            }


        }


        private void BindCommandViewE()
        {
            // Both glossary lists are loaded with onlyEnabled false, so disabled glossaries appear
            // in the explorers too.
            DataLayer.UowWrappingBindingList<DataLayer.Glossary> autocorrectSource = GetGlossariesList(GlossaryTypes.Autocorrect, false);
            DataLayer.UowWrappingBindingList<DataLayer.Glossary> autosuggestSource = GetGlossariesList(GlossaryTypes.Autosuggest, false);

            _autocorrectGlossaryControl.AttachToDatasource(autocorrectSource);
            m_GlossaryAutosuggestControl.AttachToDatasource(autosuggestSource);

            // After both explorers are bound, the autosuggest glossary's commands are shown first.
            DisplayCommandsForGlossary(GlossaryTypes.Autosuggest);
        }
    }
}
