/*
 * Implements the view side of IGlobalView for the main ribbon form. Ribbon and menu clicks are
 * turned into the events below through strictViewChangeEventHandler_notify, so subscribers do the
 * real work. The public methods let callers reshape the ribbon and layout after a selection change
 * or a switch between the phrase and autocorrect modes. Pane sizes, grid layouts, window bounds
 * and the recent-files list are restored from and written back to
 * ConfigurationManager.Instance().GeneralConfigInfo. Application shutdown runs through
 * CloseApplication, which subscribers can veto.
 */
namespace Cydemex.DirectAccess.UI
{
  #region usings

  using System;
  using System.Drawing;
  using System.IO;
  using System.Collections.Generic;
  using System.Text;
  using System.Windows.Forms;

  using DevExpress.LookAndFeel;
  using DevExpress.XtraBars;
  using DevExpress.XtraBars.Docking;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Drawing;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraLayout;
  using DevExpress.XtraLayout.Utils;

  using Mindscape.LightSpeed;

  using Cydemex.DirectAccess.Configuration;
  using Cydemex.DirectAccess.DataLayer;
  using Cydemex.DirectAccess.Execution.Macro;
  using Cydemex.DirectAccess.Helpers;
  using Constants = Cydemex.DirectAccess.Constants;

  using DevExpress.XtraBars.Ribbon;
  using DevExpress.XtraRichEdit;
  using DevExpress.XtraRichEdit.API.Native;
  using LogLibrary;
  using Cydemex.DirectAccess.UI.Events;
  using Cydemex.HookManager;
  using Rectangle = System.Drawing.Rectangle;

  #endregion

  /// <summary>
  /// Main UI. Core application UI.
  /// </summary>
  public partial class FormGlobal : RibbonForm, IGlobalView
  {
    #region Implementation of IGlobalView
    /// <summary>
    /// Each event is raised through strictViewChangeEventHandler_notify, either with plain
    /// arguments or with a derived args object such as DatabaseFileEventArgs or
    /// GlossaryActiveStatusChangeEventArgs. The click handlers in this file raise the events tied
    /// to their ribbon items.
    /// </summary>
    public event EventHandler<ViewChangeEventArgs> OnFileApplicationExit;
    public event EventHandler<ViewChangeEventArgs> OnFileDatabaseOpen;
    public event EventHandler<ViewChangeEventArgs> OnFileDatabaseClose;
    public event EventHandler<ViewChangeEventArgs> OnWelcomeScreenAction;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryNew;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryDelete;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryRename;
    public event EventHandler<ViewChangeEventArgs> OnFileReload;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryMoveUp;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryMoveDown;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryGroupNew;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryGroupDelete;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryImport;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryExport;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryChangeActive;
    public event EventHandler<GlossaryMoveEventArgs> OnGlossaryGroupMoveTo;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryUnlink;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedRefresh;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedRefreshAll;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkedExport;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkOpenFolder;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkShare;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryLinkConnect;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryCollapseAll;
    public event EventHandler<ViewChangeEventArgs> OnGlossaryExpandAll;
    public event EventHandler<ViewChangeEventArgs> OnCommandDeleteSelected;
    public event EventHandler<ViewChangeEventArgs> OnCommandSelectAll;
    public event EventHandler<ViewChangeEventArgs> OnCommandDuplicate;
    public event EventHandler<ViewChangeEventArgs> OnCommandRun;
    public event EventHandler<ViewChangeEventArgs> OnCommandChangeIcon;
    public event EventHandler<ViewChangeEventArgs> OnCommandResetIcon;
    public event EventHandler<GlossariesEventArgs> OnGetGlossaryList;
    public event EventHandler<GlossaryMoveEventArgs> OnCommandMoveToGlossary;
    public event EventHandler<ViewChangeEventArgs> OnCommandClearShort;
    public event EventHandler<ViewChangeEventArgs> OnCommandAssignDefaultShort;
    public event EventHandler<ViewChangeEventArgs> OnCommandInstantExecution;
    public event EventHandler<ViewChangeEventArgs> OnCommandAddSelectedText;
    public event EventHandler<ViewChangeEventArgs> OnCommandAddCurrentApplication;
    public event EventHandler<ViewChangeEventArgs> OnCommandEditLast;
    public event EventHandler<ViewChangeEventArgs> OnCommandNewAutocorrect;
    public event EventHandler<ViewChangeEventArgs> OnCommandNewAutosuggest;
    public event EventHandler<ViewChangeEventArgs> OnCommandMultiphraseCreation;
    public event EventHandler<ViewChangeEventArgs> OnViewShowStatistics;
    public event EventHandler<ViewChangeEventArgs> OnViewShowOptions;
    public event EventHandler<ViewChangeEventArgs> OnHelpGotoHomepage;
    public event EventHandler<ViewChangeEventArgs> OnHelpBuyNow;
    public event EventHandler<ViewChangeEventArgs> OnHelpCheckForUpdates;
    public event EventHandler<ViewChangeEventArgs> OnHelpCustomerSupport;
    public event EventHandler<ViewChangeEventArgs> OnHelpAbout;
    public event EventHandler<ViewChangeEventArgs> OnHelpRegister;
    public event EventHandler<ViewChangeEventArgs> OnTestPadFocusChange;
    public event EventHandler<ViewChangeEventArgs> OnCurrentPhraseResetRequest;
    public event EventHandler<ViewChangeEventArgs> OnAbbreviationDetectionStatusChange;
    public event EventHandler<ViewChangeEventArgs> OnWindowAutosuggestEvent;
    public event EventHandler<ViewChangeEventArgs> OnClipboardHistoryPopupCreatedEvent;
    public event EventHandler<ViewChangeEventArgs> OnFormCreated;
    public event EventHandler<ViewChangeEventArgs> OnFormLoaded;
    public event EventHandler<ViewCommandChangeEventArgs> OnLastExecutedCommandInfo;
    public event EventHandler<GlossaryTypeEventArgs> OnSelectedGlossaryTypeChange;
    public event EventHandler<ViewChangeEventArgs> OnActivateCommands;


    /// <summary>
    /// Updates the ribbon commands according to the current glossary selection.
    /// </summary>
    public void UpdateGlossariesMenuAfterSelection(IGlossary focusedItem,
      int selectedItemsCount, int numItems, bool isGroupSelected, bool isActive)
    {
      // if programmatically all menus are set disabled, skip updating
      // this usually happens when loading a database because all ribbon commands
      // and menus are disabled
      if (SuspendRibbonUpdate)
        return;
      
      // Any count of zero or below counts as empty, and in that case the move-to group
      // barButtonGroup1 is hidden entirely.
      bool noItems = !(numItems > 0);
      barButtonGroup1.Visibility = noItems ? BarItemVisibility.Never : BarItemVisibility.Always;

      // For a focused group, the link status is taken from the group's Parent rather than from the
      // group itself. currentGroup stays null when nothing is focused and is passed on as null.
      IGlossary currentGroup = null;
      // NOTE: focusedItem and currentGroup are different things
      if (focusedItem != null)
      {
        currentGroup = focusedItem;
        if(focusedItem.IsGroup)
          currentGroup = focusedItem.Parent;
      }
      UpdateFocusedGlossaryLinkStatus(currentGroup);
      // @Disable/Enable command buttons depending on the selection
      if(selectedItemsCount == 0)
      {
        // With nothing selected, these three commands are disabled whether or not the view is
        // read-only.
        PhraseCommandItem.Enabled = GroupCommandItem.Enabled = GroupMultiCommandItem.Enabled = false;
        barButtonItem9.Visibility = BarItemVisibility.Never;
      }
      else
      {
        // In read-only mode this branch leaves the items in whatever Enabled state they already
        // had.
        if(!IsReadOnlyMode)
          PhraseCommandItem.Enabled = GroupCommandItem.Enabled = GroupMultiCommandItem.Enabled = true;

        barButtonItem9.Visibility = BarItemVisibility.Always;
      }

      // This is the final word on PhraseCommandItem. It is enabled only when the view is writable,
      // exactly one item is selected, that item is focused and its GlossaryType is 0. It overrides
      // the assignments above.
      if (!IsReadOnlyMode && selectedItemsCount == 1 && focusedItem != null 
        && focusedItem.GlossaryType == 0)
      {
        PhraseCommandItem.Enabled = true;
      }
      else
      {
        PhraseCommandItem.Enabled = false;
      }

      if(selectedItemsCount == 0)
      {
        // An empty selection hides the item title, the detail control, the selection bar items and
        // both the details and list layout items.
        ItemsTitleLabel.Visible = false;
        ItemsDetailControl.Visible = false;
        MoveUpItem.Enabled = MoveDownItem.Enabled = EntryCommandItem.Enabled = false;
        SelectionItem1.Visibility = SingleSelectionItem.Visibility = SelectionItem2.Visibility = BarItemVisibility.Never;

        DetailsLayoutItem.Visibility = LayoutVisibility.Never;
        ListLayoutItem.Visibility = LayoutVisibility.Never;
      }
      else
      {
        if(isGroupSelected)
        {
          // Reordering and entry commands don't apply to a group selection. The multi-group
          // command also needs more than one item: with numItems of 1 it stays disabled.
          MoveUpItem.Enabled = MoveDownItem.Enabled = EntryCommandItem.Enabled = false;
          if(!IsReadOnlyMode)
            GroupCommandItem.Enabled = true;
          GroupMultiCommandItem.Enabled = !IsReadOnlyMode && numItems > 1;
        }
        else
        {
          if(!IsReadOnlyMode)
            EntryCommandItem.Enabled = true;
          GroupCommandItem.Enabled = GroupMultiCommandItem.Enabled = false;
        }
        // Any non-empty selection brings back the selection bar items and the detail control that
        // the empty case hid.
        SelectionItem1.Visibility = SingleSelectionItem.Visibility = SelectionItem2.Visibility = BarItemVisibility.Always; 

        ItemsDetailControl.Visible = true;
        ItemsTitleLabel.Visible = !(selectedItemsCount == 0);
        SingleSelectionItem.Enabled = !IsReadOnlyMode && selectedItemsCount == 1;

        // The check state copied from the focused item here does not last, because it is replaced
        // by isActive just below in every branch.
        if(! isGroupSelected && selectedItemsCount > 0)
        {
          if (focusedItem != null)
          {
            barButtonItem9.Checked = focusedItem.IsEnabled;
          }
          barButtonItem9.Visibility = BarItemVisibility.Always;
        }
        else
        {
          barButtonItem9.Visibility = BarItemVisibility.Never;
        }
        barButtonItem9.Checked = isActive;


        // Move up and down act on a single item, so selecting several disables them.
        if(selectedItemsCount > 1)
        {
          MoveUpItem.Enabled = MoveDownItem.Enabled = false;
        }
      }

      // With only one item in the list there is nothing to reorder. This applies whatever the
      // selection count is.
      if(numItems == 1)
      {
        MoveUpItem.Enabled = MoveDownItem.Enabled = false;
      }

      // Viewing a single selection is allowed even in read-only mode, while editing it also needs
      // a writable view.
      if (selectedItemsCount == 1)
      {
        SingleSelectionViewItem.Enabled = true;
        if (!IsReadOnlyMode)
        {
          SingleSelectionEditItem.Enabled = true;
        }
      }
      else
      {
        SingleSelectionViewItem.Enabled = false;
        SingleSelectionEditItem.Enabled = false;
      }
    }

    /// <summary>
    /// Shows the commands for phrases and hides the autocorrect ones.
    /// </summary>
    public void ActivateAutosuggestLayout()
    {
      // This method and ActivateAutocorrectLayout mirror each other. Any item shown here must be
      // hidden there, or it stays visible after switching modes. SaveLayoutSettings also calls
      // this method before reading pane widths.
      AutosuggestCommands.Visible = true;
      AutocorrectionCommands.Visible = false;

      AutosuggestMenuItem.Visibility = BarItemVisibility.Always;
      AutocorrectMenuItem.Visibility = BarItemVisibility.Never;

      AutosuggestOnlyItem1.Visibility = BarItemVisibility.Always;
      AutosuggestOnlyItem2.Visibility = BarItemVisibility.Always;

      AutosuggestOnlyItem3.Visibility = BarItemVisibility.Always;
      AutosuggestOnlyItem4.Visibility = BarItemVisibility.Always;
      AutosuggestOnlyItem5.Visibility = BarItemVisibility.Always;

      AutosuggestOnlyItem6.Visibility = BarItemVisibility.Always;
      AutosuggestOnlyGroup.Visible = true;

      // These are the only places where the details and list layout items become visible again
      // after the autocorrect layout or an empty selection hid them.
      DetailsLayoutItem.Visibility = LayoutVisibility.Always;
      ListLayoutItem.Visibility = LayoutVisibility.Always;

      PhraseCommandItem.Visibility = BarItemVisibility.Always;
      GroupCommandItem.Visibility = BarItemVisibility.Always;
      GroupMultiCommandItem.Visibility = BarItemVisibility.Always;

      AutosuggestOnlyItem7.Visibility = BarItemVisibility.Always;
      AutosuggestOnlyItem8.Visibility = BarItemVisibility.Always;

      // The title uses the plural phrase name with its first letter capitalized, while the hints
      // below insert the plural unchanged.
      ItemsTitleLabel.Text = CommandHelper.ToFirstLetterUppercase(Strings.NAME_PHRASE_PLURAL);
      var x = Strings.NAME_PHRASE_PLURAL;

      // Each hint is a format string whose placeholder receives the plural item name of the
      // current mode.
      DeleteSelectedItem.Hint = string.Format(Strings.CommandsDeleteSelectedHint, x);
      CreateDuplicatesItem.Hint = string.Format(Strings.CommandsCreateDuplicatesHint, x);
      SelectAllItem.Hint = string.Format(Strings.CommandsSelectAllHint, x);
      barButtonGroup1.Hint = string.Format(Strings.CommandsMoveToHint, x);

      LabelGroupName.Text = Strings.CommandsPhrasesDisabled;
    }

    /// <summary>
    /// Shows the commands for autocorrections and hides the phrase ones.
    /// </summary>
    public void ActivateAutocorrectLayout()
    {
      // Hides every phrase-only item and layout pane that ActivateAutosuggestLayout shows,
      // including the group-command items.
      ItemsTitleLabel.Text = CommandHelper.ToFirstLetterUppercase(Strings.NAME_AUTOCORRECT_PLURAL);

      AutosuggestOnlyItem6.Visibility = BarItemVisibility.Never;
      AutocorrectionCommands.Visible = true;
      AutosuggestCommands.Visible = false;
      AutocorrectMenuItem.Visibility = BarItemVisibility.Always;
      AutosuggestMenuItem.Visibility = BarItemVisibility.Never;

      AutosuggestOnlyItem1.Visibility = BarItemVisibility.Never;
      AutosuggestOnlyItem2.Visibility = BarItemVisibility.Never;

      AutosuggestOnlyItem3.Visibility = BarItemVisibility.Never;
      AutosuggestOnlyItem4.Visibility = BarItemVisibility.Never;
      AutosuggestOnlyItem5.Visibility = BarItemVisibility.Never;

      AutosuggestOnlyGroup.Visible = false;

      PhraseCommandItem.Visibility = BarItemVisibility.Never;
      GroupCommandItem.Visibility = BarItemVisibility.Never;
      GroupMultiCommandItem.Visibility = BarItemVisibility.Never;

      AutosuggestOnlyItem7.Visibility = BarItemVisibility.Never;
      AutosuggestOnlyItem8.Visibility = BarItemVisibility.Never;

      // The details and list panes have no counterpart in autocorrect mode, so both are hidden
      // until the autosuggest layout is activated again.
      DetailsLayoutItem.Visibility = LayoutVisibility.Never;
      ListLayoutItem.Visibility = LayoutVisibility.Never;

      var x = Strings.NAME_AUTOCORRECT_PLURAL;

      DeleteSelectedItem.Hint = string.Format(Strings.CommandsDeleteSelectedHint, x);
      CreateDuplicatesItem.Hint = string.Format(Strings.CommandsCreateDuplicatesHint, x);
      SelectAllItem.Hint = string.Format(Strings.CommandsSelectAllHint, x);
      barButtonGroup1.Hint = string.Format(Strings.CommandsMoveToHint, x);

      // Unlike the phrase layout, this disabled-label text is formatted with the plural
      // autocorrect name.
      LabelGroupName.Text = string.Format(Strings.CommandsAutocorrectionsDisabled, x);
    }

    /// <summary>
    /// Full-screen mode hides the list and center panes so the remaining editor area takes the
    /// space. Turning it off restores both panes but leaves DetailsLayoutItem as it was.
    /// </summary>
    public void SetFullScreenEditor(bool activate)
    {
      if (activate)
      {
        ListLayoutItem.Visibility = LayoutVisibility.Never;
        CenterPaneLayoutItem.Visibility = LayoutVisibility.Never;
      }
      else
      {
        ListLayoutItem.Visibility = LayoutVisibility.Always;
        CenterPaneLayoutItem.Visibility = LayoutVisibility.Always;
      }
    }

    public void UpdateAvailableUpgradeIcon()
    {
      this.UIThreadInvoke(UpdateUpgradeIconVisibility);
    }

    public void ShowCommandsPopupMenu(Point pos, bool isMultiselection)
    {
      popupMenuGroup2.ShowPopup(pos);
    }

    public void ShowGlossariesPopupMenu(Point pos, bool isMultiselection)
    {
      popupMenuLockdown.ShowPopup(pos);
    }

    public void FocusCommandDetails()
    {
      _cmdDetailsControl.Show();
    }

    /// <summary>
    /// The form's Win32 handle. CloseApplication uses it to unregister the keystroke-detection
    /// hotkey. Reading Handle on a WinForms control creates the handle if it does not exist yet.
    /// </summary>
    public IntPtr WindowHandle
    {
      get { return this.Handle; }
    }

    /// <summary>
    /// While this is true, UpdateGlossariesMenuAfterSelection returns at once and leaves every
    /// ribbon item unchanged.
    /// </summary>
    public bool SuspendRibbonUpdate { get; set; }

    /// <summary>
    /// Returns true only when a subscriber cancelled the close. It returns false both when a close
    /// is already under way and after Application.Exit has been called.
    /// </summary>
    public bool CloseApplication(bool windowsShutdown)
    {
      // Guards against re-entry: a second call made while the exit event is being handled returns
      // early.
      if (IsClosing)
        return false;

      GlobalManager.StopAllTimers = true;

      Logger.Main.LogMessage("Closing Application...");
      Logger.Main.LogMessage("  is windows shutting down or user logging off: " + windowsShutdown);
      // IsClosing is set before any subscriber runs, so nested close requests raised from those
      // subscribers are ignored.
      IsClosing = true;
      // hide the popup menu
      _applicationMenu.HidePopup();
      // force close of any possible autosuggest window
      ForceAutosuggestClose();

      // request Closing subscribers to cancel the closing of the app
      // if they have to do something before it exits
      CancellableViewChangeEventArgs e = new CancellableViewChangeEventArgs();
      // Subscribers get the shutdown flag and may set Cancel to keep the application open.
      e.IsWindowsShutdown = windowsShutdown;

      ConfigurationManager manager = ConfigurationManager.Instance();

      // Before closing, we'll unregister the hotkey 
      manager.UnregisterHotkeyForKeystrokeDetection(this.WindowHandle);

      // force release of any locks on images being loaded
      InsertImageMacro.ClearCache(null);
      // hide tray icon
      _structNotifyIcon.Visible = false;

      strictViewChangeEventHandler_notify(OnFileApplicationExit, e);

      // A Windows shutdown or logoff exits even if a subscriber set Cancel.
      if (!e.Cancel || windowsShutdown)
      {
        // The tree highlight handler is detached before exiting so BoundManager no longer calls
        // back into this form.
        BoundManager.Manager.HighlightedLinkChanged -= tree_HighlightedLinkChanged;
        Application.Exit();
        return false;
      }
      else
      {
        // After a cancelled close the flag is cleared so the user can request closing again.
        IsClosing = false;
        return true;
      }
    }

    #endregion

    /// <summary>
    /// Applies the stored pane sizes and grid layouts. _visualSettingsLoaded is set first, so
    /// SaveLayoutSettings writes the layout back even if a later step here throws.
    /// </summary>
    private void SetVisualSettings()
    {
      ConfigurationManager manager = ConfigurationManager.Instance();
      try
      {
        _visualSettingsLoaded = true;
        // Main
        LeftPaneLayoutItem.Width = manager.GeneralConfigInfo.LeftPaneWidth;
        CenterPaneLayoutItem.Width = manager.GeneralConfigInfo.CenterPaneWidth;

        // A Custom constraint type with equal minimum and maximum heights fixes the bottom pane at
        // the stored height. The mouse handlers below release and re-apply this pin.
        BottomPaneLayoutItem.SizeConstraintsType = SizeConstraintsType.Custom;
        BottomPaneLayoutItem.MinSize = new Size(0, manager.GeneralConfigInfo.BottomPaneHeight);
        BottomPaneLayoutItem.MaxSize = new Size(0, manager.GeneralConfigInfo.BottomPaneHeight);
        // Remembered separately so the height can be saved while the panel is collapsed.
        _bottomPaneHeight = manager.GeneralConfigInfo.BottomPaneHeight; // initialize splitter pos attrib

        // The second assignment decides the final state. Expanded ends as the negation of
        // BottomPaneHidden, which matches how SaveLayoutSettings stores it.
        focusDetailPanel.Expanded = manager.GeneralConfigInfo.BottomPaneHidden;

        focusDetailPanel.Expanded = !manager.GeneralConfigInfo.BottomPaneHidden;

        // grids and columns
        _commandsViewerStandardControl.RestoreGridLayout(manager.GeneralConfigInfo.AutosuggestLayout);
        _commandsViewerAutocorrectControl.RestoreGridLayout(manager.GeneralConfigInfo.AutocorrectLayout);
      }
      catch (Exception e)
      {
        // A failure is only logged, so any settings already applied before the exception stay in
        // place.
        Logger.Main.LogException("Exception while restoring UI Layout.", e);
      }
    }

    /// <summary>
    /// Writes window and layout state into GeneralConfigInfo. Nothing is written unless a database
    /// is loaded.
    /// </summary>
    public void SaveLayoutSettings()
    {
      ConfigurationManager manager = ConfigurationManager.Instance();
      if (!HasLoadedDatabase)
        return;

      Logger.Main.LogMessage("Saving UI Layout...");
      // @NOTE: we don't want to save the location and dimensions if it is maximized
      if (WindowState == FormWindowState.Normal)
      {
        manager.GeneralConfigInfo.Location = this.Location;
        manager.GeneralConfigInfo.Dimensions = this.Size;
      }
      // Minimized is stored as Normal so the next start is not minimized. Maximized and Normal are
      // stored as they are.
      manager.GeneralConfigInfo.StartWindowState = WindowState == FormWindowState.Minimized ?
        FormWindowState.Normal : WindowState;

      // Pane and grid values are saved only after SetVisualSettings has run.
      if (_visualSettingsLoaded)
      {
        Logger.Main.LogMessage("Saving fullscreen layout settings");

        // Full-screen mode is turned off and the phrase layout is activated before widths are
        // read, so the center pane is visible when its width is taken. As a side effect, the form
        // is left in that layout.
        SetFullScreenEditor(false);
        ActivateAutosuggestLayout();

        manager.GeneralConfigInfo.LeftPaneWidth = LeftPaneLayoutItem.Width;
        manager.GeneralConfigInfo.CenterPaneWidth = CenterPaneLayoutItem.Width;

        // When expanded, the pinned MaxSize height is the current height. When collapsed, the
        // height last recorded while expanded is saved instead.
        if (focusDetailPanel.Expanded)
          manager.GeneralConfigInfo.BottomPaneHeight = BottomPaneLayoutItem.MaxSize.Height;
        else
          manager.GeneralConfigInfo.BottomPaneHeight = _bottomPaneHeight;

        manager.GeneralConfigInfo.BottomPaneHidden = ! focusDetailPanel.Expanded;

        manager.GeneralConfigInfo.AutosuggestLayout = _commandsViewerStandardControl.GetGridLayout();
        manager.GeneralConfigInfo.AutocorrectLayout = _commandsViewerAutocorrectControl.GetGridLayout();
      }
    }

    /// <summary>
    /// Resets the panes to fixed defaults: a left pane 230 wide, a center pane 440 wide, and a
    /// bottom pane pinned at 100 with the panel expanded. It does not touch _bottomPaneHeight or
    /// the grid layouts.
    /// </summary>
    private void SetDefaultVisualSettings()
    {
      LeftPaneLayoutItem.Width = 230;
      CenterPaneLayoutItem.Width = 440;

      BottomPaneLayoutItem.MinSize = new Size(0, 100);
      BottomPaneLayoutItem.MaxSize = new Size(0, 100);
      focusDetailPanel.Expanded = true;
    }

    #region LAYOUT events - of focusDetailPanel

    /// <summary>
    /// Unlock the drag of the layout item
    /// </summary>
    void focusDetailPanel_MouseDown(object sender, MouseEventArgs e)
    {
      // Draggable is set by MouseMove, so the size constraint is released only after the mouse has
      // moved over the panel.
      if (Draggable)
      {
        BottomPaneLayoutItem.SizeConstraintsType = SizeConstraintsType.Default;
      }
    }

    /// <summary>
    /// Locks the pane size to its current height.
    /// </summary>
    void focusDetailPanel_MouseUp(object sender, MouseEventArgs e)
    {
      // The new height becomes both the minimum and maximum, re-pinning the pane at its dragged
      // size. For example, dragging it to 180 fixes it at 180 until the next drag.
      BottomPaneLayoutItem.MinSize = new Size(0, BottomPaneLayoutItem.Size.Height);
      BottomPaneLayoutItem.MaxSize = new Size(0, BottomPaneLayoutItem.Size.Height);
      BottomPaneLayoutItem.SizeConstraintsType = SizeConstraintsType.Custom;

      Draggable = false;

      // used for restoration of detail panel
      if (focusDetailPanel.Expanded)
      {
        // The height is recorded only while expanded, so a collapsed panel's small height never
        // replaces the value used for restoring it.
        _bottomPaneHeight = BottomPaneLayoutItem.Size.Height;
      }
    }

    /// <summary>
    /// Enable resize of band and pane when dragging
    /// </summary>
    void focusDetailPanel_MouseMove(object sender, MouseEventArgs e)
    {
      Draggable = true;
    }

    #endregion

    void BarButtonItem_LAYOUT_Open_Click(object sender, ItemClickEventArgs e)
    {
      RequestOpenDatabaseDialog();
    }

    /// <summary>
    /// Asks the user for a database file and opens it.
    /// </summary>
    public void RequestOpenDatabaseDialog()
    {
      // A cancelled dialog yields an empty string, which OpenFile ignores.
      string filename = FileDialogUI(false);
      OpenFile(filename);
    }

    public void OpenFile(string filename)
    {
      // Null or empty names are ignored. Otherwise subscribers of OnFileDatabaseOpen receive the
      // name with IsNew false.
      if (!CommandHelper.IsNullOrEmpty(filename))
      {
        // trigger the loading of the database
        DatabaseFileEventArgs args = new DatabaseFileEventArgs
        {
          Filename = filename,
          IsNew = false
        };
        strictViewChangeEventHandler_notify(OnFileDatabaseOpen, args);
      }
    }

    void BarButtonItem_LAYOUT_Layout2Cols_Click(object sender, ItemClickEventArgs e)
    {
      SetDefaultVisualSettings();
    }

    void BarButtonItem_LAYOUT_Exit_ItemClick(object sender, EventArgs e)
    {
      CloseApplication(false);
    }

    void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
    {
      RequestNewDatabaseCreation(false);
    }

    void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
    {
      RequestNewDatabaseCreation(true);
    }

    /// <summary>
    /// Creating a database uses the same open event with IsNew true. sampleDb comes from the menu
    /// item: barButtonItem5 passes false and barButtonItem6 passes true.
    /// </summary>
    public void RequestNewDatabaseCreation(bool sampleDb)
    {
      string filename = FileDialogUI(true);
      if (!CommandHelper.IsNullOrEmpty(filename))
      {
        DatabaseFileEventArgs args = new DatabaseFileEventArgs
        {
          Filename = filename,
          IsNew = true,
          SampleDb = sampleDb
        };
        strictViewChangeEventHandler_notify(OnFileDatabaseOpen, args);
      }
    }

    void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnHelpAbout);
    }

    void BarButtonItem_USER_Config_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetTrimExceptSeparators(UserConfigCheckItem.Checked);
    }

    void BarButtonItem_SETTINGS_Options_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnViewShowOptions);
    }

    /// <summary>
    /// Shows a dialog box for user to select the local database with data
    /// for the application to work on
    /// </summary>
    private string FileDialogUI(bool create)
    {
      // Returns the chosen database path, or an empty string when the user picks nothing.
      string dbFilter = Strings.FileType_ApplicationDb;
      string title = create ? Constants.FileDialog_DatabaseNew_Title : Constants.FileDialog_DatabaseOpen_Title;

      if (!create)
      {
        string[] filenames;
        // The open dialog returns an array of names, and only the first entry is used.
        if (FileSystemHelper.ShowFileSelectDialog(string.Empty, !create, false, false, title, dbFilter, out filenames))
        {
          if (filenames != null && filenames.Length > 0)
          {
            return filenames[0];
          }
        }
      }
      else
      {
        string filename = FileSystemHelper.ShowSaveFileDialog(title, dbFilter,
          Constants.DEFAULT_DB_NAME, Constants.FileDialog_DatabaseCreate_Title);
        // For an existing file, confirming with OK shows the save dialog again and returns
        // whatever that recursive call returns. Cancel returns an empty string.
        if (File.Exists(filename))
        {
          if (ShowMessageUI(
            string.Format(Constants.FileAlreadyExistsYouWantToOverwrite, filename),
            Constants.CONFIRMATION,
            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
          {
            // repeat new filename dialog
            return FileDialogUI(true);
          }
          return string.Empty;
        }
        return filename;
      }

      return string.Empty;
    }

    #region MRU file list

    /// <summary>
    /// Stored entries are inserted one by one in the order the configuration returns them. The list
    /// is then cut to MaxRecent entries.
    /// </summary>
    private void AddDefaultRecentFiles(MruArrayList list)
    {
      // read user config
      List<string> filesInSettings = ConfigurationManager.Instance().GetRecentDocumentsList();
      if (filesInSettings.Count > 0)
      {
        foreach (string file in filesInSettings)
        {
          BubbleUpRecentFile(file, list);
        }
      }

      // trim the list
      list.ReduceListToElements(ConfigurationManager.Instance().GeneralConfigInfo.MaxRecent);
    }

    /// <summary>
    /// Serializes the MRU list from the last index down to the first. Each entry is followed by a
    /// newline that is then turned into ';'. For example, a list holding a then b is saved as
    /// "b;a;", with a trailing separator.
    /// </summary>
    public void SaveMostRecentFiles()
    {
      try
      {
        // reverse order
        StringBuilder buffer = new StringBuilder();
        for (int i = _mruArrayList.Count - 1; i >= 0; i--)
        {
          buffer.AppendLine(string.Format("{0}", _mruArrayList[i]));

        }
        string s = buffer.ToString().Replace(Environment.NewLine, ';'.ToString());
        ConfigurationManager.Instance().GeneralConfigInfo.RecentDocuments = s;
      }
      catch
      {
      }
    }

    public void AddFileToRecent(string filename)
    {
      BubbleUpRecentFile(filename, _mruArrayList);
    }

    public void RemoveRecentFile(string filename)
    {
      _mruArrayList.RemoveRecentFile(filename);
    }

    /// <summary>
    /// Reapplies values that may have changed in the options: the MRU limit, the autosuggest popup
    /// parameters, autostart, the logging indicator and the quick-paste hotkey label.
    /// </summary>
    public void UpdateStatusFromSettings()
    {
      _mruArrayList.ReduceListToElements(ConfigurationManager.Instance().GeneralConfigInfo.MaxRecent);
      // update autosuggest window parameters
      SetAutosuggestSettings();
      SetAutostart(BarButtonItem_USER_Autostart.Checked);

      // update logging indicator
      bbMacroState.Visibility = Start.LoggingEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;

      SetTriggeredShortcut();
    }

    private void SetTriggeredShortcut()
    {
      ConfigurationManager manager = ConfigurationManager.Instance();
      // When quick paste is disabled, the description stays empty. "none!" is the fallback passed
      // to GetHotkeyDescription when quick paste is enabled.
      string hotkeyDescription = string.Empty;
      if (manager.GeneralConfigInfo.HotkeyQuickPasteEnabled)
        hotkeyDescription = manager.GetHotkeyDescription(manager.GeneralConfigInfo.HotkeyQuickPaste, "none!");

      try
      {
        // The label is updated only if the quick-paste window is live, and any error while
        // updating is logged rather than thrown.
        if (IsWindowLive(_quickPasteWindow))
        {
          _quickPasteWindow.ShowHotkeyDescription(hotkeyDescription);
        }
      }
      catch (Exception e)
      {
        Logger.Main.LogException("Error while updating hotkey indicator", e);
      }
    }

    /// <summary>
    /// Set the parameters used in the autosuggest popup menu according to
    /// the settings in the config file
    /// </summary>
    private void SetAutosuggestSettings()
    {
      ConfigurationManager manager = ConfigurationManager.Instance();

      // translate the hotkey into a more friendly one for the popup menu
      string confirmKey = manager.GetHotkeyDescription((int)manager.GeneralConfigInfo.ConfirmKeycode, null);
      bool histogram = manager.GeneralConfigInfo.PhraseFastSelection;

      // Settings are pushed only to an existing autosuggest window.
      if (IsAutosuggestLive())
      {
        _autocompleteForm.UpdateSettings(confirmKey, manager.GeneralConfigInfo.SuggestionsToDisplay,
                                           histogram);
      }
    }

    public void ForceAutosuggestClose()
    {
      if (IsAutosuggestLive())
      {
        // The group action handler is detached before the window is closed and disposed. The field
        // is then cleared so no disposed form is kept.
        _autocompleteForm.GroupAutosuggestAction -= _autosuggestWindow_GroupAutosuggestAction;
        _autocompleteForm.ForceClose();
        _autocompleteForm.Dispose();
        _autocompleteForm = null;
        Logger.Main.LogMessage(DEBUG_AUTOSUGGEST_DISPOSE);
      }
    }

    /// <summary>
    /// Adds the name to the given collection through InsertElement. It serves both the startup list
    /// and _mruArrayList.
    /// </summary>
    private void BubbleUpRecentFile(string filename, MruArrayList currentCollection)
    {
      // storage, for configuration
      currentCollection.InsertElement(filename);
    }

    private void BarSubItemDocumentEntry_ItemClick(object sender, EventArgs e)
    {
      // The application menu is hidden and the form repainted before the database load begins. The
      // menu entry's string value is used as the file name.
      _applicationMenu.HidePopup();

      Refresh();
      // load the database after hiding stuff
      OpenFile(sender.ToString());
    }

    #region Others

    void barButtonItem404_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The handlers in this region only raise their matching view events.
      strictViewChangeEventHandler_notify(OnCommandNewAutocorrect);
    }

    void barButtonItem_LAYOUT_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnHelpCustomerSupport);
    }

    void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnFileReload);
    }

    void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnViewShowStatistics);
    }

    #endregion Others

    #endregion

    #region Upgrade UI

    void BarButtonItem_HELP_CheckForUpdates_ItemClick(object sender, ItemClickEventArgs e)
    {
      ShowUpgradeDialog();
    }

    /// <summary>
    /// Clearing UpgradeAvailable in the configuration hides the upgrade arrow as well as the stored
    /// upgrade notice.
    /// </summary>
    void barButton_disableUpgradeArrow_ItemClick(object sender, EventArgs e)
    {
      UpgradeIcon.Visible = false;
      ConfigurationManager manager = ConfigurationManager.Instance();
      manager.GeneralConfigInfo.UpgradeAvailable = string.Empty;
    }

    void barButton_newVersion_ItemClick(object sender, EventArgs e)
    {
      ShowUpgradeDialog();
    }

    void BarButtonItem_HELP_Help_ItemClick(object sender, ItemClickEventArgs e)
    {
      FileSystemHelper.OpenHelpFile();
    }

    void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
    {
      FileSystemHelper.OpenQuickStartTutorial();
    }

    void barButtonItem5_ItemClick_1(object sender, ItemClickEventArgs e)
    {
      FileSystemHelper.OpenMigrationTutorial();
    }

    #endregion

    #region Phrase and Autocorrect Commands

    private void PH_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Both the phrase and autocorrect manage buttons lead to ManageGroupsAutocorrect.
      ManageGroupsAutocorrect();
    }

    void BarButtonItem_PAC_ManageAutocorrect_ItemClick(object sender, ItemClickEventArgs e)
    {
      ManageGroupsAutocorrect();
    }

    private void BarButtonItem_MENU_QAdd_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandAddSelectedText);
    }

    private void BarButtonItem_MENU_QAddAutosuggest_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandAddCurrentApplication);
    }

    private void AddPhrase(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandNewAutosuggest);
    }

    private void AddAutocorrect(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandNewAutocorrect);
    }

    private void BarButtonItem_Command1_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The numbered command buttons map one-to-one onto the delete, select-all, duplicate, run
      // and icon events.
      strictViewChangeEventHandler_notify(OnCommandDeleteSelected);
    }

    private void BarButtonItem_Command2_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandSelectAll);
    }

    private void BarButtonItem_Command3_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandDuplicate);
    }

    private void BarButtonItem_Command4_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandRun);
    }

    private void BarButtonItem_Command5_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandChangeIcon);
    }

    private void GlossaryActiveCheckItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The new active state is read from barButtonItem9's check state at click time, after the
      // click has toggled it.
      GlossaryActiveStatusChangeEventArgs args = new GlossaryActiveStatusChangeEventArgs();
      args.Active = barButtonItem9.Checked;
      strictViewChangeEventHandler_notify(OnGlossaryChangeActive, args);
    }

    private void BarButtonItem_Command6_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandResetIcon);
    }

    private void BarButtonItem_Command7_ItemClick(object sender, ItemClickEventArgs e)
    {
      strictViewChangeEventHandler_notify(OnCommandClearShort);
    }
    #endregion
  }
}
