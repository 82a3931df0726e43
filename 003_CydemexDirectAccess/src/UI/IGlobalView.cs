using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.CydemexService;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Interface for 'Main Form' view.
    /// </summary>
    public interface IGlobalView
    {
        /// <summary>
        /// Selects the ribbon tab.
        /// </summary>
        /// <param name="ribbonTab">The ribbon tab.</param>
        void SelectRibbonTab(RibbonTabTypes ribbonTab);

        /// <summary>
        /// Called when forcing the main form to refresh the menu bar status.
        /// </summary>
        /// <param name="focusedItem">The focused item.</param>
        /// <param name="selectedItemsCount">The selected items count.</param>
        void UpdateGlossariesMenuAfterSelection(IGlossary focusedItem, int selectedItemsCount, int numItems, bool isGroupSelected, bool isActive);

        /// <summary>
        /// Takes display text and a count rather than the focused item, unlike
        /// UpdateGlossariesMenuAfterSelection.
        /// </summary>
        void UpdateCommandsMenuAfterSelection(string text, int selectedItemsCount);
        /// <summary>
        /// Carries the same pair of flags that IGlossaryControl reports through GetMoveUpStatus and
        /// GetMoveDownStatus.
        /// </summary>
        void UpdateGlossaryMoveUpDownStatus(bool moveup, bool moveDown);

        /// <summary>
        /// Gets or sets a value indicating whether ribbon should update its UI.
        /// </summary>
        /// <value>
        ///   <c>true</c> to stop updating the ribbon UI; <c>false</c> to allow UI changes.
        /// </value>
        bool SuspendRibbonUpdate { get; set; }

        void UpdateAvailableUpgradeIcon();
        
        /// <summary>
        /// Request clipboard functionality.
        /// </summary>
        IntPtr NextClipboardViewer { get; set; }

        /// <summary>
        /// Returns the dialog's result, so the caller can act on how the dialog was closed.
        /// </summary>
        DialogResult ShowStandardDialogForm(Form form);

        /// <summary>
        /// Displays information relative to where the databse is located.
        /// </summary>
        /// <param name="name">File/Machine name.</param>
        /// <param name="hint">Full filename or full path.</param>
        /// <param name="version">The version.</param>
        void DisplayDatabaseMode(string name, string hint, string version);

        void ShowCommandsPopupMenu(Point pos, bool isMultiselection);

        void ShowGlossariesPopupMenu(Point pos, bool isMultiselection);

        void FocusCommandDetails();

        Form GetForm(ApplicationForm applicationForm);

        void ClearTestPad();

        /// <summary>
        /// Informs about a linked glossary operation which needs confirmation to continue.
        /// </summary>
        /// <param name="msg">The message.</param>
        void ShowLinkedConfirmOperationNotification(NotificationMessage msg);

        /// <summary>Shows the notification bar while linked glossaries are synchronized, until Hide.</summary>
        void ShowLinkedSynchronizingNotification();

        /// <summary>
        /// Ends the bar shown by ShowLinkedSynchronizingNotification; without this call the bar
        /// stays visible.
        /// </summary>
        void HideLinkedSynchronizingNotification();

        /// <summary>Brings the window up to create a phrase from text another program passed.</summary>
        void QuickLaunchPhraseExpander();
        void ChangeGlossaryView(GlossaryTypes typeOfGlossary, bool callingFromUi);

        /// <summary>
        /// Returns nothing; callers that need the user's choice must use ShowMessageUI instead.
        /// </summary>
        void ShowMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        DialogResult ShowMessageUI(string message, string caption, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon);
        /// <summary>
        /// Gets the commands image collection.
        /// </summary>
        ImageCollection GetCommandsImageCollection();
        
        System.Drawing.Icon OpenIconPicker();
        /// <summary>
        /// Closes the application.
        /// </summary>
        /// <param name="isShutdown">If is shutting down.</param>
        bool CloseApplication(bool isShutdown);

        void ShowCommandExecutionConfirm(ExecutionConfirmData data);
        /// <summary>
        /// Takes raw text and an allowedit flag, whereas the command and clipboard confirmations
        /// take ExecutionConfirmData.
        /// </summary>
        void ShowAutocorrectExecutionConfirm(string text, bool allowedit);
        void ShowClipboardHistoryPasteConfirm(ExecutionConfirmData data);
        void ShowPhraseContinuationConfirm();
        void ShowCalcExpressionConfirm();

        /// <summary>
        /// Shows a message on the tray icon.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="desc">The description.</param>
        /// <param name="icontype">The icon type.</param>
        /// <param name="actionToExecute">A special action to execute if balloon is clicked.</param>
        void ShowTrayBalloonMessage(string title, string desc, ToolTipIcon icontype, Action actionToExecute);

        /// <summary>
        /// Shows a message on the tray icon.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="desc">The description.</param>
        void ShowTrayBalloonMessage(string title, string desc, ToolTipIcon icontype);

        void ShowCommandsListPopup(List<ICommandInfo> commands, string typedAbbreviation, string groupName, TriggerTypes trigger, string hotkey);

        /// <summary>
        /// Both take the ImagesManager as an argument, so the caller chooses which store receives
        /// the icon.
        /// </summary>
        int StoreIcon(ImagesManager imageManager, Bitmap bmp);
        int StoreIconWithFilename(ImagesManager imageManager, string target, Icon icon);

        /// <summary>
        /// Counterpart of ShowCommandsListPopup.
        /// </summary>
        void HideCommandsListPopup();
        void AutosuggestChangeSelection(MenuNavigationTypes op);
        void ShowClipboardPopup(bool activatedByHotkey);

        // to signal that form has already been initialized.
        void Display();

        /// <summary>
        /// Native handle of the main window; read-only, so callers cannot replace it.
        /// </summary>
        IntPtr WindowHandle { get; }

        #region events

        /// <summary>
        /// Most events in this region share ViewChangeEventArgs; only move-to, glossary list,
        /// glossary type and last-executed-command events carry their own argument types.
        /// </summary>
        event EventHandler<ViewChangeEventArgs> OnFileApplicationExit;
        event EventHandler<ViewChangeEventArgs> OnFileDatabaseOpen;
        event EventHandler<ViewChangeEventArgs> OnFileDatabaseClose;
        event EventHandler<ViewChangeEventArgs> OnWelcomeScreenAction;
        event EventHandler<ViewChangeEventArgs> OnGlossaryNew;
        event EventHandler<ViewChangeEventArgs> OnGlossaryDelete;
        event EventHandler<ViewChangeEventArgs> OnGlossaryRename;
        event EventHandler<ViewChangeEventArgs> OnFileReload;

        #region glossaries management
        event EventHandler<ViewChangeEventArgs> OnGlossaryMoveUp;
        event EventHandler<ViewChangeEventArgs> OnGlossaryMoveDown;
        event EventHandler<ViewChangeEventArgs> OnGlossaryGroupNew;
        event EventHandler<ViewChangeEventArgs> OnGlossaryGroupDelete;
        event EventHandler<ViewChangeEventArgs> OnGlossaryImport;
        event EventHandler<ViewChangeEventArgs> OnGlossaryExport;
        event EventHandler<ViewChangeEventArgs> OnGlossaryChangeActive;
        /// <summary>
        /// Uses GlossaryMoveEventArgs, unlike the other events in this group;
        /// OnCommandMoveToGlossary shares the same type.
        /// </summary>
        event EventHandler<GlossaryMoveEventArgs> OnGlossaryGroupMoveTo;
        event EventHandler<ViewChangeEventArgs> OnGlossaryUnlink;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedRefresh;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedRefreshAll;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedExport;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkOpenFolder;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkShare;
        event EventHandler<ViewChangeEventArgs> OnGlossaryLinkConnect;
        event EventHandler<ViewChangeEventArgs> OnGlossaryCollapseAll;
        event EventHandler<ViewChangeEventArgs> OnGlossaryExpandAll;
        #endregion

        #region commands management
        event EventHandler<ViewChangeEventArgs> OnCommandDeleteSelected;
        event EventHandler<ViewChangeEventArgs> OnCommandSelectAll;
        event EventHandler<ViewChangeEventArgs> OnCommandDuplicate;
        event EventHandler<ViewChangeEventArgs> OnCommandRun;
        event EventHandler<ViewChangeEventArgs> OnCommandChangeIcon;
        event EventHandler<ViewChangeEventArgs> OnCommandResetIcon;
        event EventHandler<GlossariesEventArgs> OnGetGlossaryList;
        event EventHandler<GlossaryMoveEventArgs> OnCommandMoveToGlossary;
        event EventHandler<ViewChangeEventArgs> OnCommandClearShort;
        event EventHandler<ViewChangeEventArgs> OnCommandAssignDefaultShort;
        event EventHandler<ViewChangeEventArgs> OnCommandInstantExecution;
        event EventHandler<ViewChangeEventArgs> OnCommandAddSelectedText;
        event EventHandler<ViewChangeEventArgs> OnCommandAddCurrentApplication;
        event EventHandler<ViewChangeEventArgs> OnCommandEditLast;
        event EventHandler<ViewChangeEventArgs> OnCommandNewAutocorrect;
        event EventHandler<ViewChangeEventArgs> OnCommandNewAutosuggest;
        event EventHandler<ViewChangeEventArgs> OnCommandMultiphraseCreation;
        #endregion

        #region misc.
        event EventHandler<ViewChangeEventArgs> OnViewShowStatistics;
        event EventHandler<ViewChangeEventArgs> OnViewShowOptions;
        event EventHandler<ViewChangeEventArgs> OnHelpGotoHomepage;
        event EventHandler<ViewChangeEventArgs> OnHelpBuyNow;
        event EventHandler<ViewChangeEventArgs> OnHelpCheckForUpdates;
        event EventHandler<ViewChangeEventArgs> OnHelpCustomerSupport;
        event EventHandler<ViewChangeEventArgs> OnHelpAbout;
        event EventHandler<ViewChangeEventArgs> OnHelpRegister;
        event EventHandler<ViewChangeEventArgs> OnTestPadFocusChange;
        event EventHandler<ViewChangeEventArgs> OnCurrentPhraseResetRequest;
        event EventHandler<ViewChangeEventArgs> OnAbbreviationDetectionStatusChange;
        #endregion

        event EventHandler<ViewChangeEventArgs> OnWindowAutosuggestEvent;

        event EventHandler<ViewChangeEventArgs> OnClipboardHistoryPopupCreatedEvent;
        event EventHandler<ViewChangeEventArgs> OnFormCreated;
        event EventHandler<ViewChangeEventArgs> OnFormLoaded;
        /// <summary>
        /// The only event with ViewCommandChangeEventArgs; handlers written for ViewChangeEventArgs
        /// cannot subscribe to it.
        /// </summary>
        event EventHandler<ViewCommandChangeEventArgs> OnLastExecutedCommandInfo;

        event EventHandler<GlossaryTypeEventArgs> OnSelectedGlossaryTypeChange;

        event EventHandler<ViewChangeEventArgs> OnClipboardChanged;
        event EventHandler<ViewChangeEventArgs> OnActivateCommands;

        #endregion

        #region TRAY AREA

        void SetDetectAbbreviationStatus(bool enablestatus);

        void NotifyUpgradeAvailable();

        #endregion TRAY AREA

        #region general operations

        void ShowNagScreen();

        void HideWindow();
        void CloseSplashScreen();

        void AddFileToRecent(string filename);

        void RemoveRecentFile(string filename);

        void UpdateStatusFromSettings();

        void RequestNewDatabaseCreation(bool sampleDb);

        void RequestOpenDatabaseDialog();

        void SetGlossaryActiveStatus(List<IGlossary> glossaries, bool newActiveStatus);

        void SetDisabledPanelVisibleState(bool visible);

        void ForceAutosuggestClose();

        void CreateAutosuggestPopup();

        void UpdatePhraseInBuffer(string text);

        void SetFontsForTestPad(System.Drawing.Font rtfDefaultFont);

        /// <summary>
        /// Read-only mode is set per view: the clipboard, command, glossary and main views each
        /// declare their own SetReadOnly.
        /// </summary>
        void SetReadOnly();

        #endregion

        void UpdateFocusedGlossaryLinkStatus(IGlossary focusedItem);
        void UpdateGetAllChangesButton(string caption, string hint);

        void UpdateInstantExecutionStatus(bool isInstantExecution);

        void SetFullScreenEditor(bool showFullScreen);
        void OpenFile(string filename);
        void SaveMostRecentFiles();
        void SaveLayoutSettings();
        void ActivateAutosuggestLayout();
        void ActivateAutocorrectLayout();
        void UpdateSplashLabel(string desc);
    }
}
