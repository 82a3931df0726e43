/*
 * Builds and runs the main ribbon window. The constructor creates the two commands viewers, the
 * two glossary tabs, the status-bar upgrade icon and the navigation MRU list. It reports progress
 * to the splash screen when that is enabled, and it wires these controls into a GlobalManager
 * before raising the created notification. The Load handler runs later: it restores size and
 * position from configuration, falling back to a centred 1000x700 window, then applies the
 * topmost, auto-update and license or subscription state to the ribbon before raising the loaded
 * notification. The order matters: the splash flag is read before any splash call, and the
 * designer fields exist only after InitializeComponent. The viewer controls must also exist before
 * they are registered with the manager.
 */
#region Using Directives
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Glossary;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.LogLibrary;
using Localization = Cydemex.DirectAccess.UI.Resources.Localization;
#endregion Using Directives

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Main form for user interface for program.
    /// </summary>
    public partial class FormGlobal : DevExpress.XtraBars.Ribbon.RibbonForm, IGlobalView
    #region VARS
    {
        #region CONSTANTS
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_CLOSE = 0xF060;
        private const int WM_CLOSE = 0x10;
        #endregion CONSTANTS

        /// <summary>
        /// Created in the constructor with this form as the view and the details control, then
        /// given both command viewers, the clip history control and both glossary controls through
        /// RegisterControls.
        /// </summary>
        private GlobalManager _globalMgr;

        /// <summary>
        /// Its Tick goes to _fadingTimer_Tick and its interval is set to 200 ms in the constructor;
        /// being a Windows Forms timer, it ticks on the UI thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer _fadingTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Created by CreateRequiredComponents and docked to fill _panelControl1, the same panel as
        /// the standard viewer, which is added just before it.
        /// </summary>
        private CommandsViewerBaseControl _commandsViewerAutocorrectControl;
        private CommandsViewerBaseControl _commandsViewerStandardControl;
        private FormWindowState _prevWinState;
        private FormAutosuggest _autocompleteForm;
        private FormEnhancedClipboard _enhancedClipboardForm;
        /// <summary>
        /// Read from configuration as the first step of the constructor. UpdateSplashLabel and
        /// CloseSplashScreen do nothing while it is false.
        /// </summary>
        private bool _showSplashScreen;
        /// <summary>
        /// Set to true part-way through FormGlobal_Load, after the getting-started control is
        /// placed and before size and location are restored.
        /// </summary>
        private bool _isLoadComplete;
        private Action _pendingUiAction;
        private StringBuilder _pasteString = new StringBuilder();
        private bool isUiActive = true;
        private bool _viewResourceDismissed;
        private bool _isExiting;
        private int _clipboardChangeCount;
        private bool _isMinimizedToTray;
        private string _currentClipboardDataType = string.Empty;
        private string _currentClipboardFormatID = string.Empty;
        private BarSubItem _htmlBarControl;
        /// <summary>
        /// Built over _meDocNavigation using the first two small images; label clicks are routed to
        /// _mruArrayList_LabelClicked.
        /// </summary>
        private MruArrayList _mruArrayList;
        private DateTime? _fadingDownStart = null;
        private int _photoCaptureCount = 0;
        private FormTrayHelper _tray = null;
        private bool _isHotkeyRegistered;
        private bool _isClipboardListenerActive;
        private IntPtr _nextClipboardViewer;
        private Action trayNotificationOperation;
        private bool IsClosing;
        private bool IsReadOnlyMode;
        private bool HasLoadedDatabase;
        private bool useTrayHelper = true;
        private DateTime? lastDrawClipboardSent;
        private BarSubItem currentPopup;
        private string _databaseName = string.Empty;
        private readonly System.Windows.Forms.Timer submenuPopupTimer = new System.Windows.Forms.Timer();
        private bool _visualSettingsLoaded;
        private int _bottomPaneHeight;
        private bool Draggable;
        private bool bi;
        #endregion VARS

        #region Designer fields
        private System.ComponentModel.IContainer _components;
        private DevExpress.XtraBars.Ribbon.RibbonControl _ribbon;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu _applicationMenu;
        private DevExpress.XtraBars.PopupControlContainer _popupControlDocumentation;
        private DevExpress.XtraEditors.SimpleButton _btnDocCloseArrow;
        private DevExpress.Utils.ImageCollection _imageCollectionSmall;
        private DevExpress.XtraBars.BarButtonItem bbMenuItemEditDetails;
        private DevExpress.XtraBars.BarButtonItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem bbMenuItemDuplicate;
        private DevExpress.XtraBars.BarButtonItem bbMenuItemSimple;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem bbMenuItemProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        /// <summary>
        /// Its checked state mirrors the Topmost setting when the form loads.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem SimpleDetailsPopupCheckItem;
        private DevExpress.XtraBars.PopupControlContainer _popupControlPanelDocumentation;
        private DevExpress.XtraEditors.PanelControl _xPnlDocNavigation;
        private DevExpress.XtraEditors.LabelControl _lblDocTitle;
        private DevExpress.XtraEditors.PanelControl _meDocNavigation;
        /// <summary>
        /// Shown in both license states: with a buy caption when unlicensed, and with a renewal
        /// caption when the subscription has fewer than 60 days left. It is hidden otherwise.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        /// <summary>
        /// Carries the buy caption when unlicensed. When licensed it carries the renewal caption
        /// and is shown only when fewer than 60 days remain.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu ribbonEditSubMenu;
        private DevExpress.XtraBars.BarButtonItem bbPaste;
        private DevExpress.XtraBars.PopupMenu ribbonSimpleSubMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem112;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.BarButtonItem barButtonItem84;
        private DevExpress.XtraBars.BarButtonItem bbBackup;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        /// <summary>
        /// Its large image index is switched by ToggleNotification according to the auto-update
        /// setting.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem130;
        /// <summary>
        /// Its checked state mirrors the AutoUpdateLinked setting through ToggleNotification.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbDesign;
        private DevExpress.XtraBars.BarButtonItem bbModMgr;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem bbLockdown;
        private DevExpress.XtraBars.BarButtonItem bbOnForWindow;
        private DevExpress.XtraBars.BarButtonItem bbFunCS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem bbPhraseExpander;
        private DevExpress.XtraBars.BarButtonItem bbAnnounceMessages;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarCheckItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarSubItem barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.BarCheckItem barButtonItem63;
        private DevExpress.XtraBars.BarStaticItem bbCurrentMacro;
        private DevExpress.XtraBars.BarStaticItem bbMacroState;
        private DevExpress.XtraBars.BarButtonItem bbMacroStart;
        private DevExpress.XtraBars.BarButtonItem bbMacroEnd;
        private DevExpress.XtraBars.BarSubItem bbMacroExecList;
        private DevExpress.XtraBars.BarButtonItem barButtonItem86;
        private DevExpress.XtraBars.BarButtonItem barButtonItem88;
        private DevExpress.XtraBars.BarButtonItem barButtonItem89;
        private DevExpress.XtraBars.BarButtonItem barButtonItem90;
        private DevExpress.XtraBars.BarButtonItem barButtonItem91;
        private DevExpress.XtraBars.BarButtonItem barButtonItem94;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        private DevExpress.XtraBars.BarButtonItem barButtonItem98;
        private DevExpress.XtraBars.BarButtonItem barButtonItem103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem104;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;
        private DevExpress.XtraBars.BarButtonItem barButtonItem113;
        private DevExpress.XtraBars.BarButtonItem barButtonItem114;
        private DevExpress.XtraBars.PopupMenu popupMenuAnnounce;
        private DevExpress.XtraBars.BarCheckItem barButtonItem116;
        private DevExpress.XtraBars.BarButtonItem barButtonItem115;
        private DevExpress.XtraBars.BarCheckItem barButtonItem117;
        private DevExpress.XtraBars.BarButtonItem barButtonItem118;
        private DevExpress.Utils.ImageCollection _tile_colorful_List;
        private DevExpress.XtraBars.Ribbon.RibbonPage _ribbonNewPhrasePage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _NewPhrasePageGroupActions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupBackup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupMacroActions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _NewPhrasePageGroupManageActions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _NewPhrasePageGroupTraining;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonManageActionPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupManageActions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupOpen;
        private DevExpress.XtraBars.Ribbon.RibbonPage _ribbonWindowPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _NewPhrasePageGroupWindow;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroupTools;
        /// <summary>
        /// Bound in the constructor to the GlossaryMergeTypes values, showing each item's
        /// Description and storing its Value.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_NewPhrase_Roots;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar _ribbonStatusBar;
        /// <summary>
        /// Used by Manager_HighlightedLinkChanged to show hints for highlighted menu links.
        /// </summary>
        private DevExpress.Utils.ToolTipController _commandsToolTipController;
        private DevExpress.XtraBars.PopupMenu popupMenuGroup2;
        private DevExpress.XtraBars.PopupMenu popupMenuLockdown;
        private DevExpress.XtraEditors.PanelControl _panelControlDocumentationViewContainer;
        private DevExpress.XtraEditors.PanelControl _pnlDocBottom;
        private DevExpress.XtraEditors.SimpleButton _btnDocShowInHelpCenter;
        private DevExpress.XtraEditors.LabelControl _lblDocTips;
        private DevExpress.XtraEditors.PanelControl _pnlDocTop;
        private DevExpress.XtraEditors.PictureEdit _picDocCloseButton;
        private DevExpress.XtraEditors.LabelControl _lblDocumentation;
        private DevExpress.XtraEditors.PanelControl _pnlDocCenter;
        private DevExpress.XtraEditors.LabelControl _lblDocArticle;
        private DevExpress.XtraEditors.PictureEdit _picDocCloseArrow;
        /// <summary>
        /// Repositioned in FormGlobal_Load just below the ribbon and centred horizontally.
        /// </summary>
        private GettingStartedControl _gettingStartedControl;
        private DevExpress.XtraTab.XtraTabControl _xtraTabControlViewContainer;
        private DevExpress.XtraTab.XtraTabPage _xtraTabPageClip;
        private DevExpress.XtraTab.XtraTabPage _xtraTabPageCmds;
        private DevExpress.Utils.ImageCollection _imageCollectionLarge;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        /// <summary>
        /// Made visible at the end of the constructor, after the splash screen has been closed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon _structNotifyIcon;
        private DevExpress.XtraBars.PopupMenu contextMenuGroup2;
        private DevExpress.Utils.ImageCollection _imageCollectionSmartTemplates;
        private DevExpress.Utils.DefaultToolTipController _docTooltipController;
        private DevExpress.XtraEditors.PanelControl _panelControl1;
        private DevExpress.XtraEditors.MemoEdit _memoEdit1;
        private DevExpress.XtraEditors.TextEdit _textEdit1;
        private ClipboardHistoryControl _clipHistoryControl;
        private CommandDisplayDetailsControl _cmdDetailsControl;
        private System.Windows.Forms.Timer _tablessControlTimer;
        private DevExpress.XtraLayout.LayoutControl _layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutGroupRight;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemDocumentationContainer;
        private DevExpress.XtraLayout.SplitterItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutGroupDocumentation;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutGroupOtherCommands;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemCommands;
        private DevExpress.XtraLayout.SplitterItem _layoutControlItemAppFinder;
        private DevExpress.XtraLayout.SplitterItem layoutControlItem4;
        private DevExpress.XtraLayout.TabbedControlGroup _tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlTabGroupClip;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemClipHistory;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlTabGroupTemplate;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemSmartTemplates;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        #endregion Designer fields

        #region METHODS
        /// <summary>
        /// Constructs the form.
        /// </summary>
        public FormGlobal()
        { // FormGlobal

            // Must come before the first UpdateSplashLabel call below. Until it is read the flag
            // is false, so the splash status would silently not update.
            _showSplashScreen = ConfigurationManager.Instance().GeneralConfigInfo.ShowSplashScreen;
            UpdateSplashLabel(Localization.LoadingForm_UiHooks);
            // Creates every designer field; every later line that touches those fields depends on
            // this call having run first.
            InitializeComponent();
            _fadingTimer.Tick += _fadingTimer_Tick;
            // Sets the tick period only; the timer does not run until something starts it.
            _fadingTimer.Interval = 200; // 200 msecs

            // The lookup below binds to the "Description" and "Value" properties, so the items
            // this list holds must expose properties with those names.
            IList enumChoices = EnumHelper.ToList(typeof(GlossaryMergeTypes));

            this.repositoryItemLookUpEdit_NewPhrase_Roots.DataSource = enumChoices;
            this.repositoryItemLookUpEdit_NewPhrase_Roots.DisplayMember = "Description";
            this.repositoryItemLookUpEdit_NewPhrase_Roots.ValueMember = "Value";
            // Hides the column header row in the lookup's drop-down list.
            repositoryItemLookUpEdit_NewPhrase_Roots.ShowHeader = false;

            HandleCreated += FormGlobal_HandleCreated;


            // Must run before the GlobalManager is created and before RegisterControls. That call
            // is passed the two viewer fields this method fills, which are null until then.
            CreateRequiredComponents();
            // The upgrade icon sits at the right of the status bar; UpdateAvailableUpgradeIcon shows
            // it once an update check has found a newer version, and a click opens the update dialog.
            UpgradeIcon.EditValue = Properties.Resources.web_update;
            // Making the width equal to the status bar's height gives a square icon. Docking it
            // right keeps it at the right edge when the bar resizes.
            UpgradeIcon.Width = _ribbonStatusBar.Height;
            UpgradeIcon.Dock = DockStyle.Right;
            UpgradeIcon.Click += barButton_newVersion_ItemClick;
            _ribbonStatusBar.Controls.Add(UpgradeIcon);
            // The manager receives this form as its view. It needs _cmdDetailsControl, which
            // InitializeComponent has already created.
            _globalMgr = new GlobalManager(this, _cmdDetailsControl);

            // hook the UI handler up to the views for updates that the views need.
            GlossaryControl glossariesView = new GlossaryControl(GlossaryTypes.Autosuggest);
            // Two separate GlossaryControl instances are made, one per glossary type, so each tab
            // keeps its own view.
            GlossaryControl corrections = new GlossaryControl(GlossaryTypes.Autocorrect);

            // The autosuggest glossary goes onto the commands tab page and the autocorrect
            // glossary onto the clip tab page, each filling its page.
            _xtraTabPageCmds.Controls.Add(glossariesView);
            _xtraTabPageClip.Controls.Add(corrections);
            glossariesView.Dock = DockStyle.Fill;
            corrections.Dock = DockStyle.Fill;

            // Hands all five views to the manager in one call, so every control it receives must
            // already exist and be placed at this point.
            _globalMgr.RegisterControls(_commandsViewerStandardControl, _commandsViewerAutocorrectControl, _clipHistoryControl,
                                        glossariesView, corrections);


            // Image 0 and image 1 of the small collection are the two images the navigation list
            // uses for its entries.
            _mruArrayList = new MruArrayList(_meDocNavigation, _imageCollectionSmall.Images[0], _imageCollectionSmall.Images[1]);
            _mruArrayList.LabelClicked += new EventHandler(_mruArrayList_LabelClicked);
            InitializeMruArray(_mruArrayList);
            // Only the autosuggest glossary type gets an autocomplete form at construction time.
            InitializeAutocompleteForm(GlossaryTypes.Autosuggest);

            // hide the associate splash device.
            // The splash device is shown the gets all the initializing done so the user feels
            // like something good happening during the startup period.
            CloseSplashScreen();
            // Uses the one-argument overload, so subscribers receive a fresh, empty
            // ViewChangeEventArgs; with no subscribers nothing happens.
            RaiseViewChanged(OnFormCreated);

            _structNotifyIcon.Visible = true;
            // Passing -1 for both the minimum and maximum working-set size; the returned flag is
            // stored but not checked here.
            bool rv2 = Unmanaged.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle,
                                                        -1, -1);

            // These hints are what Manager_HighlightedLinkChanged shows when these items are
            // highlighted inside a menu.
            barButtonItem83.Hint = Resources.GB.AutomationOpenWebsite;
            barButtonItem82.Hint = Resources.GB.AutomationRunApplication;
            barButtonItem84.Hint = Resources.GB.AutomationComposeEmail;
            // From here on, every change of the highlighted ribbon link goes through the tooltip
            // handler below.
            _ribbon.Manager.HighlightedLinkChanged += Manager_HighlightedLinkChanged;
            _layoutControl1.AllowCustomizationMenu = false;

            // When the program is started in autorun mode, the key manager is started right away
            // rather than waiting for user action.
            if (Start.Autorun)
            {
                _cmdDetailsControl.StartKeyManager();
            }
        }

        #endregion METHODS

        /// <summary>
        /// Hides the splash or loading screen.
        /// </summary>
        public void CloseSplashScreen()
        {
            // Nothing is closed when the splash screen was disabled in configuration.
            if (_showSplashScreen)
            {
                FormSplashScreen.CloseForm();
                // Blocks the calling thread, normally the UI thread, for 150 ms after asking the
                // splash form to close.
                Thread.Sleep(150);
            }
        } // CloseSplashScreen


        /// <summary>
        /// Updates the splash device with some information about what is being initialized.
        /// </summary>
        /// <param name="desc"></param>
        public void UpdateSplashLabel(String desc)
        {
            // Status text is dropped when the splash screen is disabled, so callers need no check
            // of their own.
            if (_showSplashScreen)
            {
                FormSplashScreen.SetStatus(desc);
            }
        } // UpdateSplashLabel

        #region ToolTips for Ribbon Bar

        void Manager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            DevExpress.XtraBars.BarItemLink bil = e.Link;
            // The link is null when the highlight leaves all links; in that case any tooltip
            // already open is left as it is.
            if (bil == null)
            {
                return;
            }

            BarItem bi = bil.Item;

            // Links belonging to the application menu get no tooltip handling here.
            if (bil.LinkedObject is ApplicationMenu)
            {
                return;
            }

            // Only links shown inside a menu are handled; highlighted links on the ribbon itself
            // are ignored.
            if (
                    bil.IsLinkInMenu
                    && bi != null
                )
            {
                // Hides any previous hint first, so moving from one menu item to another never
                // leaves the old tooltip showing.
                _commandsToolTipController.HideHint(); // Close the ToolTip if it's open

                // A non-empty Hint takes precedence over SuperTip. For example, an item with both
                // set shows only its Hint text, wrapped in a new one-item SuperToolTip.
                if ( ! CommandHelper.IsNullOrEmpty(bi.Hint) )
                {
                    ToolTipControllerShowEventArgs e2 = new ToolTipControllerShowEventArgs();
                    e2.ToolTipType = ToolTipType.SuperTip;
                    e2.SuperTip = new SuperToolTip();
                    ToolTipItem toolTipItem1 = e2.SuperTip.Items.Add(
                        bi.Hint
                        );

                    _commandsToolTipController.ShowHint(e2);
                    // Returns so that the item's own SuperTip is not shown on top of the hint just
                    // displayed.
                    return;
                }

                // Reached only when Hint is null or empty; the item's existing SuperTip is then
                // shown unchanged.
                if (bi.SuperTip != null)
                {
                    ToolTipControllerShowEventArgs e2 = new ToolTipControllerShowEventArgs();
                    e2.ToolTipType = ToolTipType.SuperTip;
                    e2.SuperTip = bi.SuperTip;
                    _commandsToolTipController.ShowHint(e2);
                }
            }
        } // Manager_HighlightedLinkChanged
        #endregion ToolTips for Ribbon Bar

        #region EVENT HANDLERS
        /// <summary>
        /// Handles the Load event of the FormGlobal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void FormGlobal_Load(object sender, EventArgs e)
        { // FormGlobal_Load

            Icon = Cydemex.DirectAccess.UI.Resources.GB.MainIcon;

            // Writes a log entry on entry to the handler, paired with the exit message at the end.
            Logger.Main.LogMessage(Cydemex.DirectAccess.UI.Resources.DL.EventFormMain_LoadFired);

            // Places the control 10 px below the ribbon. Example: a form 1000 px wide with a 400
            // px control gives Left = (1000 - 400) / 2 = 300. This uses the width the form has
            // before the saved size is applied below.
            _gettingStartedControl.Top = _ribbon.Height + 10;
            _gettingStartedControl.Left = (Width - _gettingStartedControl.Width)/2;

            barButtonItem26.Hint = Resources.GB.QuickstartTooltip;

            _isLoadComplete = true;

            // The label's current text is used as a format string, with the hot-keys caption
            // filling its {0} placeholder. Running this a second time would find no placeholder
            // left.
            string labelSample = String.Format(_lblDocTips.Text, Cydemex.DirectAccess.UI.Resources.DL.PaletteRibbonPageGroupHotKeysCaption);
            _lblDocTips.Text = labelSample;

            ConfigurationManager configMgr = ConfigurationManager.Instance();
            // Forces the ribbon to finish building its items before the captions, hints and
            // visibility below are changed. Redraw is suspended until ResumeRedraw further down.
            _ribbon.ForceInitialize();
            SuspendRedraw();

            // Rejects the saved size when either dimension is below MinimumSize. Example: a saved
            // 800x900 with a minimum of 900x600 fails on width, so the form falls back to
            // 1000x700.
            if (   configMgr.GeneralConfigInfo.Dimensions.Height < MinimumSize.Height
                || configMgr.GeneralConfigInfo.Dimensions.Width < MinimumSize.Width)
            {
                Logger.Main.LogMessage(Resources.DL.Error__The__Dimensions___ +
                                       configMgr.GeneralConfigInfo.Dimensions +
                                       Resources.DL.Error__The__Dimensions____are_too_small);
                Size = new Size(1000, 700); // hard-coded
            }
            else
            {
                Size = configMgr.GeneralConfigInfo.Dimensions;
            }
            // The saved location is applied first, so that the on-screen test below checks the
            // window at that position.
            Location = configMgr.GeneralConfigInfo.Location;
            // Treats Point.Empty as "no saved location". Either that or a window not contained on
            // screen recentres the form on the primary screen. Example: a 1920x1080 screen and a
            // 1000x700 window give Left 460 and Top 190.
            if (configMgr.GeneralConfigInfo.Location == Point.Empty || !ExtensionMethods.IsContainedOnScreen(this))
            {
                Logger.Main.LogMessage(Resources.DL.Error_The_Location + Location +
                                       Resources.DL.Error_The_Location_Is_Off_Screen);
                Left = Screen.PrimaryScreen.Bounds.Left + (Screen.PrimaryScreen.Bounds.Width - Width)/2;
                Top = Screen.PrimaryScreen.Bounds.Top + (Screen.PrimaryScreen.Bounds.Height - Height)/2;
            }

        // Initialize all the settings which will be
        // activated when the user first loads the application.        
        SetTopmost(configMgr.GeneralConfigInfo.Topmost);
            // Keeps the check item in step with the topmost state just applied, so the menu shows
            // the real setting.
            SimpleDetailsPopupCheckItem.Checked = configMgr.GeneralConfigInfo.Topmost;

            UpdateAvailableUpgradeIcon();
            UpdateCorrectionButton();

            // Unlicensed copies show buy captions on both buttons. Licensed copies hide both
            // buttons first and show them again only near or after expiry.
            if (!Start.IsLicensed())
            {
                barButtonItem104.Caption = Resources.GB.BuyPhraseExpanderNOW;
                barButtonItem104.Hint = Resources.GB.BuyPhraseExpanderNOWHint;
                barButtonItem103.Visibility = BarItemVisibility.Always;
                barButtonItem103.Caption = Resources.GB.BuyPhraseExpanderNOW;
                barButtonItem103.Hint = Resources.GB.BuyPhraseExpanderNOWHint;
            }
            else
            {
                barButtonItem104.Hint = Resources.GB.RenewPhraseExpanderProtectionHint;
                barButtonItem104.Caption = Resources.GB.RenewPhraseExpanderProtection;
                barButtonItem104.Visibility = BarItemVisibility.Never;
                barButtonItem103.Visibility = BarItemVisibility.Never;
                // Whole and fractional days from today until expiry, which is negative once the
                // date has passed.
                double daysRemaining = Start.SubscriptionExpireDate.Subtract(DateTime.Today).TotalDays;
                // Example: expiry 30 days away gives 30, so the renewal buttons and a warning
                // glyph appear. An expiry 90 days away leaves both buttons hidden.
                if (daysRemaining < 60)
                {
                    barButtonItem104.Visibility = BarItemVisibility.Always;
                    barButtonItem103.Caption =
                        Resources.DL.renew_phragen_protection;
                    barButtonItem103.Hint = Resources.GB.RenewPhraseExpanderProtectionHint;
                    barButtonItem103.Visibility = BarItemVisibility.Always;
                    barStaticItem2.Glyph = Resources.GB.warning16;
                    barStaticItem2.Hint = Resources.GB.UpgradeProtectionAboutToExpire;
                    // An expired subscription also has daysRemaining below 60, so it reaches this
                    // point. Only the status hint changes, to the expired text.
                    if ( Start.SubscriptionExpireDate <= DateTime.Today )
                    {
                        barStaticItem2.Hint =
                            Resources.GB.UpgradeProtectionExpiredMainForm;
                    }
                }
            }
            // Runs for both licensed and unlicensed copies, so the registration name is always
            // shown in the status item.
            barStaticItem2.Caption = Start.RegistrationName;

            // Must pair with the SuspendRedraw above. Everything between the two calls is drawn in
            // one pass once redraw resumes.
            ResumeRedraw();


            // Updates the auto-update check item and its image from configuration.
            ToggleNotification(ConfigurationManager.Instance().GeneralConfigInfo.AutoUpdateLinked);

            // Raised only after size, position and the license state are in place, so subscribers
            // see the fully loaded form.
            RaiseViewChanged(OnFormLoaded);
            ExtensionMethods.ToTop(this);
            Logger.Main.LogMessage(Resources.DL.FormGlobal__Load_Exiting);
        } // FormGlobal_Load

        /// <summary>
        /// Records whether the user wants to receive automatic updates
        /// </summary>
        /// <param name="state"></param>
        private void ToggleNotification(bool state)
        {
            barButtonItem116.Checked = state;
            // These are indices into the item's large image list: 44 is used while automatic
            // updates are on and 41 while they are off.
            int updateAction = 41;
            int dont_Update = 44;

            if (state)
            {
                barButtonItem114.LargeImageIndex = dont_Update;
            }
            else
            {
                barButtonItem114.LargeImageIndex = updateAction;
            }
        } // ToggleNotification

        /// <summary>
        /// Handles the HandleCreated event of the FormGlobal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void FormGlobal_HandleCreated(object sender, EventArgs e)
        {
        }

        #region add-ons not triggered through regular event handling
        /// <summary>
        /// Creates the required components.
        /// </summary>
        public void CreateRequiredComponents()
        { // CreateRequiredComponents

            // Both viewers are created fresh on each call. Calling it twice would add a second
            // pair to the same panel.
            _commandsViewerAutocorrectControl = new CommandsViewerAutocorrectControl();
            _commandsViewerStandardControl = new CommandsViewerStandardControl();
            // Both viewers are docked to fill the same panel, so they occupy the same area, with
            // the standard viewer added first.
            AddControlToContainer(_commandsViewerStandardControl, _panelControl1);
            AddControlToContainer(_commandsViewerAutocorrectControl, _panelControl1);
        } // CreateRequiredComponents

        /// <summary>
        /// Adds the control to container.
        /// </summary>
        /// <param name="ctl">The control.</param>
        /// <param name="hostingControl">The hosting control.</param>
        public void AddControlToContainer(Control ctl, Control hostingControl)
        { // AddControlToContainer
            // Sets the dock before adding the control, so it is laid out to fill the host as soon
            // as it is added.
            ctl.Dock = DockStyle.Fill;
            hostingControl.Controls.Add(ctl);
        } // AddControlToContainer


        #endregion add-ons not triggered through regular event handling
        #endregion EVENT HANDLERS

        #region EVENT NOTIFIERS
        /// <summary>
        /// Raises the event.
        /// </summary>
        /// <param name="eh">The eventhandler.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void RaiseViewChanged(EventHandler<ViewChangeEventArgs> eh, ViewChangeEventArgs e)
        { // RaiseViewChanged
            // A null argument object is replaced with a new, empty one, so subscribers never
            // receive null. A null handler means nothing is called.
            ViewChangeEventArgs e3 = e ?? new ViewChangeEventArgs();
            if (eh != null)
            {
                eh(this, e3);
            }
        } // RaiseViewChanged

        /// <summary>
        /// When a widget is changed on the form and the widget
        /// or some other widge needs to be updated this method
        /// makes a notification to the parent form that
        /// somehting has changed and the parent form comunicates
        /// with the other controls that are housed on the main window.
        /// </summary>
        /// <param name="eh"></param>
        private void RaiseViewChanged(EventHandler<ViewChangeEventArgs> eh)
        { // RaiseViewChanged
            // Convenience overload for notifications that carry no data; the two-argument overload
            // supplies the empty arguments.
            RaiseViewChanged(eh, null);
        } // RaiseViewChanged

        /// <summary>
        /// Gets the tool strip item.
        /// </summary>
        /// <param name="alignment">The alignment.</param>
        /// <returns></returns>
        private RibbonPage GetToolStripItem(RibbonTabTypes alignment)
        { // GetToolStripItem
            // Glossaries maps to the new-phrase page, Commands to the manage-action page and Help
            // to the window page. Any other value returns null, so callers must check for null.
            RibbonPage sri = null;
            switch (alignment)
            {
                case RibbonTabTypes.Glossaries:
                    sri = _ribbonNewPhrasePage;
                    break;
                case RibbonTabTypes.Commands:
                    sri = ribbonManageActionPage;
                    break;
                case RibbonTabTypes.Help:
                    sri = _ribbonWindowPage;
                    break;
                default:
                    break;
            }

            return sri;
        } // GetToolStripItem

        #endregion EVENT NOTIFIERS
    } // FormGlobal
} // namespace
