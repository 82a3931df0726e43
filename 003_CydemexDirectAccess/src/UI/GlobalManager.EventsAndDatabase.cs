/*
 * Connects the manager to the window, the details, glossary, commands and clipboard controls and
 * the abbreviation manager, and handles the database file events they raise. Register methods
 * subscribe the manager's handlers with +=, and Deregister methods remove them again with -=.
 * Opening, creating, reloading and closing a database all go through small helpers that open or
 * close the data facade and then copy its IsOpen state into the configuration flag
 * HasOpenDocument. Form load restores saved pane and grid layouts from configuration. A command
 * runs on a worker thread through ExecuteCommandInThread, which logs failures and always disposes
 * its context.
 */
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
namespace Cydemex.DirectAccess.UI
{
    public partial class GlobalManager
    {
        /// <summary>
        /// Both glossary panes are wired through one helper, so a save, delete or selection change
        /// from either pane reaches the same handlers. C# events keep duplicate delegates, so
        /// calling this twice without DeregisterEventsForDetailsView in between would make every
        /// handler run twice per event.
        /// </summary>
        private void RegisterEventsForDetailsView()
        {
            RegisterGlossaryControlEvents(_autocorrectGlossaryControl);
            RegisterGlossaryControlEvents(m_GlossaryAutosuggestControl);
            _commandDetailsControl.OnSaveRequest += _editControl_OnSaveRequest;
            _commandDetailsControl.UpdateIconReference += _editControl_OnIconChangeRequested;
            _commandDetailsControl.CalculateDefaultAutomaticHint += _editControl_CalculateDefaultAutomaticHint;
            _commandDetailsControl.EditInsertMacroAction += _editControl_EditInsertMacroAction;
            _commandDetailsControl.DetailControlEnter += OnEditHintControlEnter;
            _commandDetailsControl.DetailControlLeave += OnEditHintControlLeave;
            _commandDetailsControl.OnRunRequest += _detailsControl_OnRunRequest;
            _commandDetailsControl.OnSelectPhrase += _detailsControl_OnSelectPhrase;
            _commandDetailsControl.OnShowFullScreen += _detailsControl_OnShowFullScreen;
        }



        /// <summary>
        /// Takes the interface, so the autocorrect and autosuggest panes share this code.
        /// ShowHotkeyForm is also subscribed by the commands viewers, so a hotkey request from any
        /// of them opens the same form.
        /// </summary>
        private void RegisterGlossaryControlEvents(Cydemex.DirectAccess.UI.Glossary.IGlossaryControl control)
        {
            control.OnSelectedGlossaryChange += _glossaryControl_OnSelectedGlossaryChange;
            control.OnSaveRequest += _glossaryControl_OnSaveRequest;
            control.OnGlossaryFocusedPane += _glossaryControl_OnGlossaryFocusedPane;
            control.OnShowPopupRequest += _glossaryControl_OnShowPopupRequest;
            control.OnGlossaryDelete += _glossaryControl_OnGlossaryDelete;
            control.OnGlossaryDragAndDrop += _glossaryControl_OnGlossaryDragAndDrop;
            control.OnGlossaryActiveStatusChanged += _glossaryControl_OnGlossaryActiveStatusChanged;
            control.OnGlossaryShowHotkeyForm += ShowHotkeyForm;
        }

        /// <summary>
        /// Undoes RegisterEventsForDetailsView. The order of removal differs from the order of
        /// subscription, which does not matter for events, but each -= must name the same method as
        /// its +=. Otherwise the old delegate stays attached and the control keeps a reference to
        /// this manager.
        /// </summary>
        private void DeregisterEventsForDetailsView()
        {
            DeregisterGlossaryControlEvents(_autocorrectGlossaryControl);
            DeregisterGlossaryControlEvents(m_GlossaryAutosuggestControl);

            _commandDetailsControl.OnSaveRequest -= _editControl_OnSaveRequest;
            _commandDetailsControl.UpdateIconReference -= _editControl_OnIconChangeRequested;
            _commandDetailsControl.EditInsertMacroAction -= _editControl_EditInsertMacroAction;
            _commandDetailsControl.DetailControlEnter -= OnEditHintControlEnter;
            _commandDetailsControl.DetailControlLeave -= OnEditHintControlLeave;
            _commandDetailsControl.CalculateDefaultAutomaticHint -= _editControl_CalculateDefaultAutomaticHint;
            _commandDetailsControl.OnRunRequest -= _detailsControl_OnRunRequest;
            _commandDetailsControl.OnSelectPhrase -= _detailsControl_OnSelectPhrase;
            _commandDetailsControl.OnShowFullScreen -= _detailsControl_OnShowFullScreen;
        }

        /// <summary>
        /// Mirror of RegisterGlossaryControlEvents; removing a handler that was never added is a
        /// no-op for C# events, so calling this on an unwired control does not throw.
        /// </summary>
        private void DeregisterGlossaryControlEvents(Cydemex.DirectAccess.UI.Glossary.IGlossaryControl control)
        {
            control.OnSelectedGlossaryChange -= _glossaryControl_OnSelectedGlossaryChange;
            control.OnSaveRequest -= _glossaryControl_OnSaveRequest;
            control.OnGlossaryFocusedPane -= _glossaryControl_OnGlossaryFocusedPane;
            control.OnShowPopupRequest -= _glossaryControl_OnShowPopupRequest;
            control.OnGlossaryDelete -= _glossaryControl_OnGlossaryDelete;
            control.OnGlossaryDragAndDrop -= _glossaryControl_OnGlossaryDragAndDrop;
            control.OnGlossaryActiveStatusChanged -= _glossaryControl_OnGlossaryActiveStatusChanged;
            control.OnGlossaryShowHotkeyForm -= ShowHotkeyForm;
        }

        /// <summary>
        /// Subscribes in groups: file and welcome screen, glossary and linked-glossary actions,
        /// command actions, view and help menus, then form lifecycle, abbreviation detection and
        /// the clipboard control.
        /// </summary>
        private void RegisterEventsOnView()
        {
            _view.OnFileApplicationExit += _view_OnFileApplicationExit;
            _view.OnFileDatabaseOpen += _view_OnFileDatabaseOpen;
            _view.OnFileDatabaseClose += _view_OnFileDatabaseClose;
            _view.OnFileReload += _view_OnFileReload;
            _view.OnWelcomeScreenAction += _view_OnWelcomeScreenAction;
            _view.OnGlossaryNew += _view_OnGlossaryNew;
            _view.OnGlossaryDelete += _view_OnGlossaryDelete;
            _view.OnGlossaryRename += _view_OnGlossaryRename;
            _view.OnGlossaryMoveUp += _view_OnGlossaryMoveUp;
            _view.OnGlossaryMoveDown += _view_OnGlossaryMoveDown;
            _view.OnGlossaryGroupNew += _view_OnGlossaryGroupNew;
            _view.OnGlossaryGroupDelete += _view_OnGlossaryGroupDelete;
            _view.OnGlossaryChangeActive += _view_OnGlossaryChangeActive;
            _view.OnGlossaryGroupMoveTo += _view_OnGlossaryGroupMoveTo;
            _view.OnGlossaryUnlink += _view_OnGlossaryUnlink;
            _view.OnGlossaryLinkedExport += _view_OnGlossaryLinkedExport;
            _view.OnGlossaryLinkedRefresh += _view_OnGlossaryLinkedRefresh;
            _view.OnGlossaryLinkedRefreshAll += _view_OnGlossaryLinkedRefreshAll;
            _view.OnGlossaryLinkOpenFolder += _view_OnGlossaryLinkOpenFolder;
            _view.OnGlossaryLinkConnect += _view_OnGlossaryLinkConnect;
            _view.OnGlossaryLinkShare += _view_OnGlossaryLinkShare;
            _view.OnGlossaryImport += _view_OnGlossaryImport;
            _view.OnGlossaryExport += _view_OnGlossaryExport;
            _view.OnGlossaryCollapseAll += _view_OnGlossaryCollapseAll;
            _view.OnGlossaryExpandAll += _view_OnGlossaryExpandAll;
            _view.OnCommandSelectAll += _view_OnCommandSelectAll;
            _view.OnCommandDuplicate += _view_OnCommandDuplicate;
            _view.OnCommandDeleteSelected += _view_OnCommandDeleteSelected;
            _view.OnCommandRun += _view_OnCommandRun;
            _view.OnCommandChangeIcon += _view_OnCommandChangeIcon;
            _view.OnCommandResetIcon += _view_OnCommandResetIcon;
            // Event and handler names differ here: the view's OnGetGlossaryList is answered by
            // _view_OnGlossaryListRequest.
            _view.OnGetGlossaryList += _view_OnGlossaryListRequest;
            _view.OnCommandMoveToGlossary += _view_OnCommandMoveToGlossary;
            _view.OnCommandNewAutocorrect += _view_OnCommandNewAutocorrect;
            _view.OnCommandNewAutosuggest += _view_OnCommandNewAutosuggest;
            _view.OnCommandMultiphraseCreation += _view_OnCommandMultiphraseCreation;
            _view.OnCommandInstantExecution += _view_OnCommandInstantExecution;
            _view.OnCommandClearShort += _view_OnCommandClearShort;
            _view.OnCommandAssignDefaultShort += _view_OnCommandAssignDefaultShort;
            _view.OnCommandAddCurrentApplication += _view_OnCommandAddCurrentApplication;
            _view.OnCommandAddSelectedText += _view_OnCommandAddSelectedText;
            _view.OnCommandEditLast += _view_OnCommandEditLast;

            _view.OnViewShowStatistics += _view_OnViewShowStatistics;
            _view.OnViewShowOptions += _view_OnViewShowOptions;
            _view.OnHelpGotoHomepage += _view_OnHelpGotoHomepage;
            _view.OnHelpBuyNow += _view_OnHelpBuyNow;
            _view.OnHelpCheckForUpdates += _view_OnHelpCheckForUpdates;
            _view.OnHelpCustomerSupport += _view_OnHelpCustomerSupport;
            _view.OnHelpAbout += _view_OnHelpAbout;
            _view.OnHelpRegister += _view_OnHelpRegister;
            _view.OnTestPadFocusChange += _view_OnTestPadFocusChange;
            _view.OnCurrentPhraseResetRequest += _view_OnCurrentPhraseResetRequest;
            _view.OnClipboardHistoryPopupCreatedEvent += OnClipboardHistoryPopupCreatedEvent;
            // The view's OnWindowAutosuggestEvent is handled by
            // _view_OnAutosuggestDetectionStatusChange, a name that does not match the event.
            _view.OnWindowAutosuggestEvent += _view_OnAutosuggestDetectionStatusChange;
            _view.OnAbbreviationDetectionStatusChange += _view_OnAbbreviationDetectionStatusChange;

            // OnFormCreated maps to _view_OnFormInitialised, and OnFormLoaded to
            // _view_OnFormLoaded, which restores layouts; an event raised before this subscription
            // runs is not delivered later.
            _view.OnFormCreated += _view_OnFormInitialised;
            _view.OnFormLoaded += _view_OnFormLoaded;
            _view.OnLastExecutedCommandInfo += _view_OnLastExecutedCommandDetailsRequested;
            _view.OnSelectedGlossaryTypeChange += _view_OnSelectedGlossaryTypeChanged;
            _view.OnActivateCommands += _view_OnActivateCommands;

            // These five come from abbreviation detection rather than from the window, but their
            // lifetime is tied to the view wiring here.
            m_AbbreviationManager.CommandTriggered += _abbreviationManager_CommandTriggered;
            m_AbbreviationManager.AutocorrectTriggered += _abbreviationManager_AutocorrectTriggered;
            m_AbbreviationManager.SpecialHotkeyTriggered += _abbreviationManager_SpecialHotkeyTriggered;
            m_AbbreviationManager.SystemHotkeyTriggered += _abbreviationManager_SystemHotkeyTriggered;
            m_AbbreviationManager.PhraseChanged += _abbreviationManager_PhraseChanged;


            // Clipboard control events: saving, creating an autosuggest from a snippet, adding a
            // history item, executing a snippet and showing the floating window.
            _clipboardControl.OnSaveRequest += _clipboardControl_OnSaveRequest;
            _clipboardControl.AutosuggestFromClipboardSnippet += _clipboardControl_AutosuggestFromClipboardSnippet;
            _clipboardControl.OnAddClipboardHistoryItem += _clipboardControl_OnAddClipboardHistoryItem;
            _clipboardControl.ExecuteClipboardSnippet += _clipboardControl_ExecuteClipboardSnippet;
            _clipboardControl.ShowFloatingWindow += _clipboardControl_ShowFloatingWindow;
        }

        /// <summary>
        /// Public, unlike the Register methods, so code outside this class can detach the manager
        /// from the view, abbreviation manager and clipboard control.
        /// </summary>
        public void DeregisterEvents()
        {
            _view.OnFileApplicationExit -= _view_OnFileApplicationExit;
            _view.OnFileDatabaseOpen -= _view_OnFileDatabaseOpen;
            _view.OnFileDatabaseClose -= _view_OnFileDatabaseClose;
            _view.OnFileReload -= _view_OnFileReload;
            _view.OnWelcomeScreenAction -= _view_OnWelcomeScreenAction;
            _view.OnGlossaryNew -= _view_OnGlossaryNew;
            _view.OnGlossaryDelete -= _view_OnGlossaryDelete;
            _view.OnGlossaryRename -= _view_OnGlossaryRename;
            _view.OnGlossaryMoveUp -= _view_OnGlossaryMoveUp;
            _view.OnGlossaryMoveDown -= _view_OnGlossaryMoveDown;
            _view.OnGlossaryGroupNew -= _view_OnGlossaryGroupNew;
            _view.OnGlossaryGroupDelete -= _view_OnGlossaryGroupDelete;
            _view.OnGlossaryImport -= _view_OnGlossaryImport;
            _view.OnGlossaryExport -= _view_OnGlossaryExport;
            _view.OnGlossaryCollapseAll -= _view_OnGlossaryCollapseAll;
            _view.OnGlossaryExpandAll -= _view_OnGlossaryExpandAll;
            _view.OnGlossaryChangeActive -= _view_OnGlossaryChangeActive;
            _view.OnGlossaryGroupMoveTo -= _view_OnGlossaryGroupMoveTo;
            _view.OnGlossaryUnlink -= _view_OnGlossaryUnlink;
            _view.OnGlossaryLinkedExport -= _view_OnGlossaryLinkedExport;
            _view.OnGlossaryLinkedRefresh -= _view_OnGlossaryLinkedRefresh;
            _view.OnGlossaryLinkedRefreshAll -= _view_OnGlossaryLinkedRefreshAll;
            _view.OnGlossaryLinkOpenFolder -= _view_OnGlossaryLinkOpenFolder;
            _view.OnGlossaryLinkConnect -= _view_OnGlossaryLinkConnect;
            _view.OnGlossaryLinkShare -= _view_OnGlossaryLinkShare;
            _view.OnCommandSelectAll -= _view_OnCommandSelectAll;
            _view.OnCommandDuplicate -= _view_OnCommandDuplicate;
            _view.OnCommandDeleteSelected -= _view_OnCommandDeleteSelected;
            _view.OnCommandRun -= _view_OnCommandRun;
            _view.OnCommandChangeIcon -= _view_OnCommandChangeIcon;
            _view.OnCommandResetIcon -= _view_OnCommandResetIcon;
            _view.OnGetGlossaryList -= _view_OnGlossaryListRequest;
            _view.OnCommandMoveToGlossary -= _view_OnCommandMoveToGlossary;
            _view.OnCommandClearShort -= _view_OnCommandClearShort;
            _view.OnCommandInstantExecution -= _view_OnCommandInstantExecution;
            _view.OnCommandAssignDefaultShort -= _view_OnCommandAssignDefaultShort;
            _view.OnCommandNewAutocorrect -= _view_OnCommandNewAutocorrect;
            _view.OnCommandNewAutosuggest -= _view_OnCommandNewAutosuggest;
            _view.OnCommandMultiphraseCreation -= _view_OnCommandMultiphraseCreation;
            _view.OnCommandAddCurrentApplication -= _view_OnCommandAddCurrentApplication;
            _view.OnCommandAddSelectedText -= _view_OnCommandAddSelectedText;
            _view.OnCommandEditLast -= _view_OnCommandEditLast;
            _view.OnViewShowStatistics -= _view_OnViewShowStatistics;
            _view.OnViewShowOptions -= _view_OnViewShowOptions;
            _view.OnHelpGotoHomepage -= _view_OnHelpGotoHomepage;
            _view.OnHelpBuyNow -= _view_OnHelpBuyNow;
            _view.OnHelpCheckForUpdates -= _view_OnHelpCheckForUpdates;
            _view.OnHelpCustomerSupport -= _view_OnHelpCustomerSupport;
            _view.OnHelpAbout -= _view_OnHelpAbout;
            _view.OnHelpRegister -= _view_OnHelpRegister;
            _view.OnTestPadFocusChange -= _view_OnTestPadFocusChange;
            _view.OnCurrentPhraseResetRequest -= _view_OnCurrentPhraseResetRequest;
            _view.OnClipboardHistoryPopupCreatedEvent -= OnClipboardHistoryPopupCreatedEvent;
            _view.OnWindowAutosuggestEvent -= _view_OnAutosuggestDetectionStatusChange;
            _view.OnAbbreviationDetectionStatusChange -= _view_OnAbbreviationDetectionStatusChange;

            _view.OnFormCreated -= _view_OnFormInitialised;
            _view.OnLastExecutedCommandInfo -= _view_OnLastExecutedCommandDetailsRequested;
            _view.OnSelectedGlossaryTypeChange -= _view_OnSelectedGlossaryTypeChanged;
            _view.OnActivateCommands -= _view_OnActivateCommands;

            // Detaches the abbreviation handlers, so no typed abbreviation, hotkey or phrase
            // change reaches this manager afterwards.
            m_AbbreviationManager.CommandTriggered -= _abbreviationManager_CommandTriggered;
            m_AbbreviationManager.AutocorrectTriggered -= _abbreviationManager_AutocorrectTriggered;
            m_AbbreviationManager.SpecialHotkeyTriggered -= _abbreviationManager_SpecialHotkeyTriggered;
            m_AbbreviationManager.SystemHotkeyTriggered -= _abbreviationManager_SystemHotkeyTriggered;
            m_AbbreviationManager.PhraseChanged -= _abbreviationManager_PhraseChanged;

            // Clipboard handlers are removed last, mirroring the order in which
            // RegisterEventsOnView added them.
            _clipboardControl.OnSaveRequest -= _clipboardControl_OnSaveRequest;
            _clipboardControl.AutosuggestFromClipboardSnippet -= _clipboardControl_AutosuggestFromClipboardSnippet;
            _clipboardControl.OnAddClipboardHistoryItem -= _clipboardControl_OnAddClipboardHistoryItem;
            _clipboardControl.ExecuteClipboardSnippet -= _clipboardControl_ExecuteClipboardSnippet;
            _clipboardControl.ShowFloatingWindow -= _clipboardControl_ShowFloatingWindow;
        }

        /// <summary>
        /// Asks the viewer to hook its own grid events first, then attaches the manager's handlers.
        /// Taking the interface lets the same code wire any commands viewer.
        /// </summary>
        private void RegisterCommandsControlEvents(Cydemex.DirectAccess.UI.CommandViewer.ICommandsViewerControl control)
        {
            control.RegisterGridEvents();

            control.OnSelectionChange += _commandsControl_OnSelectionChange;

            control.OnSaveRequest += _commandsControl_OnSaveRequest;
            control.OnCommandsListFocusedPane += _commandsControl_OnCommandsListFocusedPane;
            control.OnShowPopupRequest += _commandsControl_OnShowPopupRequest;
            control.OnCommandExecute += _commandsControl_OnCommandExecute;
            control.OnCommandEdit += _commandsControl_OnCommandEdit;
            control.OnCommandCreate += _commandsControl_OnCommandCreate;
            control.OnCommandDelete += _commandsControl_OnCommandDelete;
            control.OnCommandsViewerDragAndDrop += _commandsControl_DragAndDrop;
            control.OnShowHotkeyForm += ShowHotkeyForm;
            control.OnShowGroupInGlossaryChanged += control_OnShowGroupInGlossaryChanged;
            control.OnSelectAllGlossaries += control_OnSelectAllGlossaries;
        }

        /// <summary>
        /// Grid events are detached before the manager's handlers are removed, in the same order as
        /// registration.
        /// </summary>
        private void DeregisterCommandsControlEvents(Cydemex.DirectAccess.UI.CommandViewer.ICommandsViewerControl control)
        {
            control.DeregisterGridEvents();
            control.OnSaveRequest -= _commandsControl_OnSaveRequest;
            control.OnSelectionChange -= _commandsControl_OnSelectionChange;
            control.OnCommandsListFocusedPane -= _commandsControl_OnCommandsListFocusedPane;
            control.OnShowPopupRequest -= _commandsControl_OnShowPopupRequest;
            control.OnCommandExecute -= _commandsControl_OnCommandExecute;
            control.OnCommandEdit -= _commandsControl_OnCommandEdit;
            control.OnCommandCreate -= _commandsControl_OnCommandCreate;
            control.OnCommandDelete -= _commandsControl_OnCommandDelete;
            control.OnCommandsViewerDragAndDrop -= _commandsControl_DragAndDrop;
            control.OnShowHotkeyForm -= ShowHotkeyForm;
            control.OnShowGroupInGlossaryChanged -= control_OnShowGroupInGlossaryChanged;
            control.OnSelectAllGlossaries -= control_OnSelectAllGlossaries;
        }

        /// <summary>
        /// Stores only the first snippet in the event's list, even when it carries more. A null or
        /// empty list returns before anything is stored, notified or shown in the status bar.
        /// </summary>
        private void _clipboardControl_OnAddClipboardHistoryItem(object sender, Cydemex.DirectAccess.UI.ClipHistory.ClipboardDataEventArgs e)
        {
            if (e.Snippets == null) return;
            if (e.Snippets.Count <= 0) return;

            m_DataFacade.AddClipboardItem(e.Snippets[0]);
            // The docked clipboard control is always told a new entry exists; the popup is told
            // only when one has been created.
            _clipboardControl.ClipboardEntryAdded();
            if (m_ClipboardPopupControl != null)
            {
                m_ClipboardPopupControl.ClipboardEntryAdded();
            }

            // The status bar is reset with its message only after the item has been stored and
            // both lists notified.
            ResetStatusBarText(false, global::A.DL.B(155331), string.Empty);

        }

        /// <summary>
        /// Passes the abbreviation manager's current buffer straight to the view for display.
        /// </summary>
        private void _abbreviationManager_PhraseChanged(object sender, Cydemex.DirectAccess.Abbreviation.Events.CurrentBufferEventArgs e)
        {
            _view.UpdatePhraseInBuffer(e.Buffer);
        }

        private void _view_OnFileApplicationExit(object sender, System.EventArgs e)
        {
            // as yields null when e is not a CancellableViewChangeEventArgs. This handler does not
            // return early on null, unlike the database-open handler; it passes the null on to the
            // closing routine.
            var eventArgs = e as Cydemex.DirectAccess.UI.Events.CancellableViewChangeEventArgs;

            ApplicationClosingUI_ActionRequested(eventArgs);
        }

        private void _view_OnFormLoaded(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e)
        {
            // Log messages are written at the start and end of load, so a missing second entry
            // shows that layout restoration did not finish.
            LogLibrary.Logger.Main.LogMessage(global::A.DL.B(155396));

            // The database label depends on the configured file name. For example, for the file
            // notes.db the view gets "notes" as the short name, the full name and the opened
            // version, and the autosuggest layout is activated. With no file name, all three
            // values are empty strings.
            var fileName = m_ConfigurationManager.DataFacade.Filename;
            if (!Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(fileName))
            {
                _view.DisplayDatabaseMode(System.IO.Path.GetFileNameWithoutExtension(fileName), fileName,
                                          m_ConfigurationManager.DataFacade.OpenedDBVersion);
                _view.ActivateAutosuggestLayout();
            }
            else
            {
                _view.DisplayDatabaseMode(string.Empty, string.Empty, string.Empty);
            }

            // The glossary panes load their layout with the _initialised flag. _layoutLoaded is
            // set only after both panes have loaded, and _layoutLoaded1 only after both command
            // grids are restored.
            m_GlossaryAutosuggestControl.LoadLayout(_initialised);
            _autocorrectGlossaryControl.LoadLayout(_initialised);
            _layoutLoaded = true;

            // Each grid restores from its own saved layout: the autosuggest viewer from
            // AutosuggestLayout, the autocorrect viewer from AutocorrectLayout.
            _commandsControl.RestoreGridLayout(m_ConfigurationManager.GeneralConfigInfo.AutosuggestLayout);
            m_CommandAutocorrectViewer.RestoreGridLayout(m_ConfigurationManager.GeneralConfigInfo.AutocorrectLayout);
            _layoutLoaded1 = true;

            // Both viewers follow the one ShowCommandParent setting. The group column of the
            // autosuggest viewer is hidden whatever the settings say.
            _commandsControl.ShowParentColumn = m_ConfigurationManager.GeneralConfigInfo.ShowCommandParent;
            m_CommandAutocorrectViewer.ShowParentColumn = m_ConfigurationManager.GeneralConfigInfo.ShowCommandParent;
            _commandsControl.ShowGroupColumn(false);

			// The explorer's selection is updated last, after the layouts and columns are in
			// place.
			_glossaryExplorer.UpdateSelection();

            LogLibrary.Logger.Main.LogMessage(global::A.DL.B(155449));

        }

        /// <summary>
        /// Closing goes through UnloadDataFacade, which saves pending changes first if a database
        /// is open.
        /// </summary>
        private void _view_OnFileDatabaseClose(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e)
        {
            UnloadDataFacade();
        }

        private void _view_OnFileDatabaseOpen(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e)
        {
            // Only DatabaseFileEventArgs carry the file name and the new/sample flags; any other
            // args are ignored.
            var eventArgs = e as Cydemex.DirectAccess.UI.Events.DatabaseFileEventArgs;
            if (eventArgs == null) return;

            var fileName = eventArgs.Filename;


            // For a new file the database is created and opened first. A sample database is then
            // filled by ImportSampleToGlossary; otherwise one autosuggest glossary is created. If
            // creation or opening fails, NewDBOpened returns false and neither step runs.
            if (eventArgs.IsNew)
            {
                LoadNewDataFacade(fileName);
                if (NewDBOpened())
                {
                    if (eventArgs.SampleDb)
                    {
                        ImportSampleToGlossary();
                    }
                    else
                    {
                        // This runs only when SampleDb is false, so the ternary yields
                        // string.Empty as the glossary name.
                        var defaultGlossaryName = eventArgs.SampleDb
                                                       ? global::A.DL.B(155496)
                                                       : string.Empty;

                        // The last argument is false, so the new glossary does not enter rename
                        // mode.
                        var glossary = CreateNewGlossary(GlossaryTypes.Autosuggest, defaultGlossaryName, false);
                    }
                }
            }
            else
            {
                // An existing file is opened with isInitialData false, the same as reload and
                // TryOpenDatabase.
                LoadDataFacade(fileName, false);
            }
        }

        private void _view_OnFileReload(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e)
        {
            LogLibrary.Logger.Main.LogMessage(global::A.DL.B(155525));

            // Reopens whatever file the data facade currently holds, through the same path as
            // opening a file by name.
            LoadDataFacade(m_DataFacade.Filename, false);
        }

        #region Events joined to the pieces' logic

        /// <summary>
        /// The view's glossary delete, group delete and the pane's own delete request all end in
        /// deleteSelectedGlossaries, so deletion acts on the current selection whatever raised it.
        /// </summary>
        private void _view_OnGlossaryDelete(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { deleteSelectedGlossaries(); }

        private void _view_OnGlossaryGroupDelete(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { deleteSelectedGlossaries(); }

        private void _glossaryControl_OnGlossaryDelete(object sender, System.EventArgs e) { deleteSelectedGlossaries(); }

        /// <summary>
        /// Uses the explorer's focused item, not the whole selection. The linked group is updated
        /// before RefreshCommandsViewer, so the grid is refreshed after the update.
        /// </summary>
        private void _view_OnGlossaryLinkedRefresh(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { UpdateLinkedGlossaryGroup(GetSelectedGlossary(_glossaryExplorer.GetFocusedtem())); RefreshCommandsViewer(); }

        private void _view_OnCommandRun(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { InsertCommandOnCurrentApp(); }

        /// <summary>
        /// Adding for the current application goes through _AddSelectedText with false and two
        /// empty strings, while adding selected text goes through addPhraseClipboard.
        /// </summary>
        private void _view_OnCommandAddCurrentApplication(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { _AddSelectedText(false, string.Empty, string.Empty); }

        private void _view_OnCommandAddSelectedText(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { addPhraseClipboard(false); }

        private void _view_OnCurrentPhraseResetRequest(object sender, Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs e) { m_AbbreviationManager.ResetCurrentPhrase(); }

        /// <summary>
        /// Returns the result through the event args: the view reads CurrentCommand back after
        /// raising the event.
        /// </summary>
        private void _view_OnLastExecutedCommandDetailsRequested(object sender, Cydemex.DirectAccess.UI.Events.ViewCommandChangeEventArgs e) { e.CurrentCommand = GetLastExecutedCommand(); }

        /// <summary>
        /// Any glossary pane save request is saved with the fixed text "Glossaries changed" and an
        /// empty second string.
        /// </summary>
        private void _glossaryControl_OnSaveRequest(object sender, System.EventArgs e) { SaveChanges(false, "Glossaries changed", string.Empty); }

        #endregion

        #region Helpers the pieces call

        /// <summary>
        /// The open database, for the callers that ask whether one is open.
        /// </summary>
        private bool IsAnyDatabaseOpened()
        {
            // Reads m_DataFacade directly, so the field must be set even while no database is
            // open.
            return m_DataFacade.IsOpen;
        }

        /// <summary>
        /// Same answer as IsAnyDatabaseOpened.
        /// </summary>
        private bool HasOpenDocument()
        {
            return IsAnyDatabaseOpened();
        }

        /// <summary>
        /// Opens an existing database file (menu, recent files, welcome screen, reload, start).
        /// </summary>
        private void LoadDataFacade(string fileName, bool isInitialData)
        {
            // The configuration flag is copied from the facade after the attempt, so a failed open
            // leaves HasOpenDocument false rather than true.
            OpenDatabase(fileName, isInitialData);
            m_ConfigurationManager.GeneralConfigInfo.HasOpenDocument = IsAnyDatabaseOpened();
        }

        /// <summary>
        /// Returns the outcome of the open: if OpenDatabase leaves no database open, the result is
        /// false.
        /// </summary>
        private bool TryOpenDatabase(string fileName)
        {
            LoadDataFacade(fileName, false);
            return IsAnyDatabaseOpened();
        }

        /// <summary>
        /// Creates the database file and opens it; NewDBOpened tells whether that worked.
        /// </summary>
        private void LoadNewDataFacade(string fileName)
        {
            // As with LoadDataFacade, HasOpenDocument mirrors whether the new database actually
            // ended up open.
            CreateAndOpenDb(fileName);
            m_ConfigurationManager.GeneralConfigInfo.HasOpenDocument = IsAnyDatabaseOpened();
        }

        /// <summary>
        /// Same answer as IsAnyDatabaseOpened; called right after LoadNewDataFacade to check
        /// whether creation worked.
        /// </summary>
        private bool NewDBOpened()
        {
            return IsAnyDatabaseOpened();
        }

        /// <summary>
        /// Saves what is pending and closes the database; the window stays open.
        /// </summary>
        private void UnloadDataFacade()
        {
            // Changes are saved only when a database is open; the no-database state and the false
            // flag are set in either case, so calling this twice is harmless.
            if (IsAnyDatabaseOpened())
            {
                m_DataFacade.SaveChanges();
            }
            IndicateNoDatabaseIsOpen();
            m_ConfigurationManager.GeneralConfigInfo.HasOpenDocument = false;
        }

        /// <summary>
        /// Same result as CreateGlossary with the same three arguments; both forward to
        /// createGlossary.
        /// </summary>
        private IGlossary CreateNewGlossary(GlossaryTypes glossaryType, string glossaryName, bool enableRename)
        {
            return createGlossary(glossaryType, glossaryName, enableRename);
        }

        /// <summary>
        /// Same forwarding as CreateNewGlossary.
        /// </summary>
        private IGlossary CreateGlossary(GlossaryTypes glossaryType, string glossaryName, bool enableRename)
        {
            return createGlossary(glossaryType, glossaryName, enableRename);
        }

        /// <summary>
        /// A new glossary of the type shown; unless silent, it enters rename mode.
        /// </summary>
        private IGlossary CreateGlossary(bool silent)
        {
            // The type comes from the explorer and the name is empty. For example, silent true
            // passes enableRename false, so no rename mode; silent false passes true.
            return createGlossary(_glossaryExplorer.SelectedGlossaryType, string.Empty, !silent);
        }

        /// <summary>
        /// Forwards to createGlossaryGroup with the type, name and rename choice unchanged.
        /// </summary>
        private IGlossary CreateGroup(GlossaryTypes glossaryType, string groupName, bool enableRename)
        {
            return createGlossaryGroup(glossaryType, groupName, enableRename);
        }

        /// <summary>
        /// Same list as GetGlossaries; onlyEnabled is passed through unchanged.
        /// </summary>
        private DataLayer.UowWrappingBindingList<DataLayer.Glossary> GetGlossariesByType(GlossaryTypes glossaryType, bool onlyEnabled)
        {
            return GetGlossariesList(glossaryType, onlyEnabled);
        }

        /// <summary>
        /// Same forwarding as GetGlossariesByType.
        /// </summary>
        private DataLayer.UowWrappingBindingList<DataLayer.Glossary> GetGlossaries(GlossaryTypes glossaryType, bool onlyEnabled)
        {
            return GetGlossariesList(glossaryType, onlyEnabled);
        }

        /// <summary>
        /// Forwards to GetLastCommandExecutedByApp; the last-executed details handler returns this
        /// value to the view.
        /// </summary>
        private ICommandInfo GetLastExecutedCommand()
        {
            return GetLastCommandExecutedByApp();
        }

        /// <summary>
        /// Forwards all four arguments unchanged to ShowItemContent.
        /// </summary>
        private void EditCommand(ICommandInfo command, bool activateForm, bool switchToCommand, string manualInputContent)
        {
            ShowItemContent(command, activateForm, switchToCommand, manualInputContent);
        }

        /// <summary>
        /// Body of the execution thread started by ExecuteCommand: expands the command of the
        /// context into the target window. The context is disposed when done.
        /// </summary>
        private void ExecuteCommandInThread(object state)
        {
            // The state arrives as object, so it fits a thread-start callback that takes one
            // object argument.
            var context = state as CommandExecutionContext;
            // State that is not a CommandExecutionContext returns at once, and nothing is
            // disposed.
            if (context == null) return;
            try
            {
                var command = context.CommandToExecute;
                // The command's expansion and phrase format go to the execution engine together
                // with the context.
                m_ExecEngine.Execute(command.Expansion, context, command.PhraseFormat);
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown. In .NET an exception left unhandled on a
                // worker thread ends the whole process.
                LogLibrary.Logger.Main.LogException("ExecuteCommandInThread", ex);
            }
            finally
            {
                // Runs on success and on failure, so the context must not be used after it has
                // been handed to this method.
                context.Dispose();
            }
        }

        #endregion
    }
}
