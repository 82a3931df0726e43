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

        private GlobalManager _globalMgr;

        private readonly System.Windows.Forms.Timer _fadingTimer = new System.Windows.Forms.Timer();
        private CommandsViewerBaseControl _commandsViewerAutocorrectControl;
        private CommandsViewerBaseControl _commandsViewerStandardControl;
        private FormWindowState _prevWinState;
        private FormAutosuggest _autocompleteForm;
        private FormEnhancedClipboard _enhancedClipboardForm;
        private bool _showSplashScreen;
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
        private MruArrayList _mruArrayList;
        private DateTime? _fadingDownStart = null;
        private int _photoCaptureCount = 0;
        private FormTrayHelper _tray = null;
        private bool _isHotkeyRegistered;
        private bool _isClipboardListenerActive;
        private IntPtr _nextClipboardViewer;
        #endregion VARS

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelCommandsViewer;
        private DevExpress.XtraBars.Ribbon.RibbonPage tabHome;
        private DevExpress.XtraBars.Ribbon.RibbonPage tabCommands;
        private DevExpress.XtraBars.Ribbon.RibbonPage tabHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.PopupMenu popupMenu4;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarStaticItem licenseStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnOpenFile;
        private DevExpress.XtraBars.BarButtonItem btnURL;
        private DevExpress.XtraBars.BarButtonItem btnEmail;
        private DevExpress.XtraBars.PopupMenu popupMenu5;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelMRU;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.Utils.ImageCollection CommonImages;
        private DevExpress.XtraBars.BarCheckItem btnAlwaysOnTop;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pageCorrections;
        private DevExpress.XtraTab.XtraTabPage pageGlossaries;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelClickRibbonButtons;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarButtonItem btnQuickstart;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraBars.BarButtonItem btnWhereLicense;
        private DevExpress.XtraBars.BarButtonItem btnRenewSubscription;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem btnAutoUpdateOn;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.PopupMenu popupMenu6;
        private DevExpress.XtraBars.BarCheckItem chkAutoUpdate;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ClipboardHistoryControl clipboardHistoryControl;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private CommandDisplayDetailsControl commandDisplayDetailsControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private GettingStartedControl LearningTipControl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        #endregion Designer fields

        #region METHODS
        /// <summary>
        /// Constructs the form.
        /// </summary>
        public FormGlobal()
        { // FormGlobal

            // Read before anything else, because UpdateSplashLabel on the next line and
            // CloseSplashScreen both check this flag. The setting is read only once, so changing
            // it while the form is open has no effect on this instance.
            _showSplashScreen = ConfigurationManager.Instance().GeneralConfigInfo.ShowSplashScreen;
            UpdateSplashLabel(Localization.LoadingForm_UiHooks);
            // InitializeComponent must run before anything below that touches designer fields. The
            // repository lookup, the tab pages, commandDisplayDetailsControl and CommonImages
            // would all still be null before it.
            InitializeComponent();
            _fadingTimer.Tick += _fadingTimer_Tick;
            // Only the tick handler and the 200 ms period are set here. The timer is not started,
            // so nothing fades until some other code enables it.
            _fadingTimer.Interval = 200; // 200 msecs

            IList enumChoices = EnumHelper.ToList(typeof(GlossaryMergeTypes));

            this.repositoryItemLookUpEdit1.DataSource = enumChoices;
            // DisplayMember and ValueMember are property names looked up by string. They must
            // match the properties of the items that EnumHelper.ToList returns, or the lookup
            // shows empty text.
            this.repositoryItemLookUpEdit1.DisplayMember = "Description";
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            repositoryItemLookUpEdit1.ShowHeader = false;

            HandleCreated += FormGlobal_HandleCreated;


            // Creates the two command viewers. This must come before RegisterControls below, which
            // would otherwise receive null for both viewers.
            CreateRequiredComponents();
            // The manager gets commandDisplayDetailsControl, which exists only after
            // InitializeComponent.
            _globalMgr = new GlobalManager(this, commandDisplayDetailsControl);

            // hook the UI handler up to the views for updates that the views need.
            GlossaryControl glossariesView = new GlossaryControl(GlossaryTypes.Autosuggest);
            GlossaryControl corrections = new GlossaryControl(GlossaryTypes.Autocorrect);

            // Each glossary control is hosted on its own tab and filled to the tab, so the tab
            // page controls how big it is.
            pageGlossaries.Controls.Add(glossariesView);
            pageCorrections.Controls.Add(corrections);
            glossariesView.Dock = DockStyle.Fill;
            corrections.Dock = DockStyle.Fill;

            // Argument order matters: standard viewer, autocorrect viewer, clipboard history,
            // autosuggest glossary, then autocorrect glossary.
            _globalMgr.RegisterControls(_commandsViewerStandardControl, _commandsViewerAutocorrectControl, clipboardHistoryControl,
                                        glossariesView, corrections);


            // CommonImages must hold at least two images. Indexes 0 and 1 are read directly and
            // throw if missing.
            _mruArrayList = new MruArrayList(panelMRU, CommonImages.Images[0], CommonImages.Images[1]);
            _mruArrayList.LabelClicked += new EventHandler(_mruArrayList_LabelClicked);
            InitializeMruArray(_mruArrayList);
            InitializeAutocompleteForm(GlossaryTypes.Autosuggest);

            // hide the associate splash device.
            // The splash device is shown the gets all the initializing done so the user feels
            // like something good happening during the startup period.
            CloseSplashScreen();
            // If no handler is attached, this does nothing.
            RaiseViewChanged(ViewResourceDismissedChanged);

            // The tray icon becomes visible during construction, before the form is first shown.
            notifyIcon.Visible = true;
            // Passing -1 for both sizes asks Windows to trim this process's working set, releasing
            // pages touched during startup. The result is not used.
            bool rv2 = Unmanaged.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle,
                                                        -1, -1);

            btnURL.Hint = Resources.GB.AutomationOpenWebsite;
            btnOpenFile.Hint = Resources.GB.AutomationRunApplication;
            btnEmail.Hint = Resources.GB.AutomationComposeEmail;
            // Every change of the highlighted bar link goes through
            // Manager_HighlightedLinkChanged, which decides whether to show a menu tooltip.
            ribbonControl.Manager.HighlightedLinkChanged += Manager_HighlightedLinkChanged;
            layoutControl2.AllowCustomizationMenu = false;

            // The key manager is started from the constructor only when Start.Autorun is set.
            if (Start.Autorun)
            {
                commandDisplayDetailsControl.StartKeyManager();
            }
        }

        #endregion METHODS

        /// <summary>
        /// Hides the splash or loading screen.
        /// </summary>
        public void CloseSplashScreen()
        {
            // When the splash setting was off at construction, this does nothing, including
            // skipping the pause.
            if (_showSplashScreen)
            {
                FormSplashScreen.CloseForm();
                // Blocks the calling thread for 150 ms after the splash is asked to close. With
                // the splash enabled, every startup pays this delay on the UI thread.
                Thread.Sleep(150);
            }
        } // CloseSplashScreen


        /// <summary>
        /// Updates the splash device with some information about what is being initialized.
        /// </summary>
        /// <param name="desc"></param>
        public void UpdateSplashLabel(String desc)
        {
            if (_showSplashScreen)
            {
                // Does nothing when the splash is disabled, so it is safe to call at any point
                // during startup.
                FormSplashScreen.SetStatus(desc);
            }
        } // UpdateSplashLabel

        #region ToolTips for Ribbon Bar

        /// <summary>
        /// Shows tooltips for highlighted links inside menus. An item's plain Hint takes priority
        /// over its SuperTip, and at most one tip is shown per highlight change.
        /// </summary>
        void Manager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            DevExpress.XtraBars.BarItemLink bil = e.Link;
            // A null link means nothing is highlighted. The handler returns without hiding any
            // open tip.
            if (bil == null)
            {
                return;
            }

            BarItem bi = bil.Item;

            // Links belonging to the application menu get no tooltip from this handler.
            if (bil.LinkedObject is ApplicationMenu)
            {
                return;
            }

            // Only links shown inside a menu are handled. Other highlighted links fall through
            // with no change to the tooltip.
            if (
                    bil.IsLinkInMenu
                    && bi != null
                )
            {
                // The previous tip is hidden before any new one, even when the new item has no
                // hint at all.
                toolTipController1.HideHint(); // Close the ToolTip if it's open

                // The return after showing a Hint means an item that has both a Hint and a
                // SuperTip shows only the Hint.
                if ( ! CommandHelper.IsNullOrEmpty(bi.Hint) )
                {
                    ToolTipControllerShowEventArgs e2 = new ToolTipControllerShowEventArgs();
                    e2.ToolTipType = ToolTipType.SuperTip;
                    e2.SuperTip = new SuperToolTip();
                    ToolTipItem toolTipItem1 = e2.SuperTip.Items.Add(
                        bi.Hint
                        );

                    toolTipController1.ShowHint(e2);
                    return;
                }

                if (bi.SuperTip != null)
                {
                    ToolTipControllerShowEventArgs e2 = new ToolTipControllerShowEventArgs();
                    e2.ToolTipType = ToolTipType.SuperTip;
                    e2.SuperTip = bi.SuperTip;
                    toolTipController1.ShowHint(e2);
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

            Logger.Main.LogMessage(Cydemex.DirectAccess.UI.Resources.DL.EventFormMain_LoadFired);

            // Places the tip control 10 px below the ribbon, centred on the form's current width.
            // For example, with Width 1000 and a control width of 600, Left is (1000 - 600) / 2 =
            // 200.
            LearningTipControl.Top = ribbonControl.Height + 10;
            LearningTipControl.Left = (Width - LearningTipControl.Width)/2;

            btnQuickstart.Hint = Resources.GB.QuickstartTooltip;

            // The flag is set before the size, location and licence state below are applied.
            _isLoadComplete = true;

            // The label's text must contain a {0} placeholder. Once formatted, the placeholder is
            // gone, so a second pass would leave the text unchanged.
            string labelSample = String.Format(labelClickRibbonButtons.Text, Cydemex.DirectAccess.UI.Resources.DL.PaletteRibbonPageGroupHotKeysCaption);
            labelClickRibbonButtons.Text = labelSample;

            ConfigurationManager configMgr = ConfigurationManager.Instance();
            // Ribbon layout is forced first so that the resizing below works on an initialised
            // ribbon. Every path between SuspendRedraw and ResumeRedraw must reach ResumeRedraw,
            // or the form stays unpainted.
            ribbonControl.ForceInitialize();
            SuspendRedraw();

            // If either saved dimension is below MinimumSize, the fixed 1000 x 700 fallback is
            // used. For example, a saved 800 x 900 with a minimum width of 900 becomes 1000 x 700.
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
            // Location is applied before the on-screen test so that the test sees the restored
            // bounds. Point.Empty is treated as a position that was never saved.
            Location = configMgr.GeneralConfigInfo.Location;
            if (configMgr.GeneralConfigInfo.Location == Point.Empty || !ExtensionMethods.IsContainedOnScreen(this))
            {
                Logger.Main.LogMessage(Resources.DL.Error_The_Location + Location +
                                       Resources.DL.Error_The_Location_Is_Off_Screen);
                // Centres the form on the primary screen. For example, on a 1920 x 1080 screen at
                // 0,0 with a 1000 x 700 form, Left = 460 and Top = 190.
                Left = Screen.PrimaryScreen.Bounds.Left + (Screen.PrimaryScreen.Bounds.Width - Width)/2;
                Top = Screen.PrimaryScreen.Bounds.Top + (Screen.PrimaryScreen.Bounds.Height - Height)/2;
            }

        // Initialize all the settings which will be
        // activated when the user first loads the application.        
        SetTopmost(configMgr.GeneralConfigInfo.Topmost);
            // The check button mirrors the saved Topmost setting that was just applied.
            btnAlwaysOnTop.Checked = configMgr.GeneralConfigInfo.Topmost;

            UpdateAvailableUpgradeIcon();
            UpdateCorrectionButton();

            // When unlicensed, both buttons show the buy caption and hint. Only btnWhereLicense is
            // made visible here.
            if (!Start.IsLicensed())
            {
                btnRenewSubscription.Caption = Resources.GB.BuyPhraseExpanderNOW;
                btnRenewSubscription.Hint = Resources.GB.BuyPhraseExpanderNOWHint;
                btnWhereLicense.Visibility = BarItemVisibility.Always;
                btnWhereLicense.Caption = Resources.GB.BuyPhraseExpanderNOW;
                btnWhereLicense.Hint = Resources.GB.BuyPhraseExpanderNOWHint;
            }
            else
            {
                btnRenewSubscription.Hint = Resources.GB.RenewPhraseExpanderProtectionHint;
                btnRenewSubscription.Caption = Resources.GB.RenewPhraseExpanderProtection;
                // For licensed users, both buttons start hidden and appear only when expiry is
                // near.
                btnRenewSubscription.Visibility = BarItemVisibility.Never;
                btnWhereLicense.Visibility = BarItemVisibility.Never;
                // TotalDays is measured from today's date, not the current time. It is negative
                // once the expiry date has passed. For example, expiry 30 days away gives 30.
                double daysRemaining = Start.SubscriptionExpireDate.Subtract(DateTime.Today).TotalDays;
                // Anything under 60 days, including already expired subscriptions, shows the renew
                // buttons and the warning glyph.
                if (daysRemaining < 60)
                {
                    btnRenewSubscription.Visibility = BarItemVisibility.Always;
                    btnWhereLicense.Caption =
                        Resources.DL.renew_phragen_protection;
                    btnWhereLicense.Hint = Resources.GB.RenewPhraseExpanderProtectionHint;
                    btnWhereLicense.Visibility = BarItemVisibility.Always;
                    licenseStatus.Glyph = Resources.GB.warning16;
                    licenseStatus.Hint = Resources.GB.UpgradeProtectionAboutToExpire;
                    // The expiry day itself counts as expired. The expired hint replaces the
                    // about-to-expire hint set just above.
                    if ( Start.SubscriptionExpireDate <= DateTime.Today )
                    {
                        licenseStatus.Hint =
                            Resources.GB.UpgradeProtectionExpiredMainForm;
                    }
                }
            }
            // The registration name is shown whether or not the product is licensed.
            licenseStatus.Caption = Start.RegistrationName;

            ResumeRedraw();


            ToggleNotification(ConfigurationManager.Instance().GeneralConfigInfo.AutoUpdateLinked);

            RaiseViewChanged(MenuBarUpdateAvailable);
            // Brought to the front after all layout and status changes are done.
            ExtensionMethods.ToTop(this);
            Logger.Main.LogMessage(Resources.DL.FormGlobal__Load_Exiting);
        } // FormGlobal_Load

        /// <summary>
        /// Records whether the user wants to receive automatic updates
        /// </summary>
        /// <param name="state"></param>
        private void ToggleNotification(bool state)
        {
            chkAutoUpdate.Checked = state;
            int updateAction = 41;
            int dont_Update = 44;

            if (state)
            {
                // When updates are on, the button shows image 44 (named dont_Update). When they
                // are off, it shows image 41 (named updateAction). Both indexes must exist in the
                // button's image collection.
                btnAutoUpdateOn.LargeImageIndex = dont_Update;
            }
            else
            {
                btnAutoUpdateOn.LargeImageIndex = updateAction;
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

            // Both viewers are docked to fill the same panel. The one added first stays in front
            // in z-order until something reorders or hides them.
            _commandsViewerAutocorrectControl = new CommandsViewerAutocorrectControl();
            _commandsViewerStandardControl = new CommandsViewerStandardControl();
            AddControlToContainer(_commandsViewerStandardControl, panelCommandsViewer);
            AddControlToContainer(_commandsViewerAutocorrectControl, panelCommandsViewer);
        } // CreateRequiredComponents

        /// <summary>
        /// Adds the control to container.
        /// </summary>
        /// <param name="ctl">The control.</param>
        /// <param name="hostingControl">The hosting control.</param>
        public void AddControlToContainer(Control ctl, Control hostingControl)
        { // AddControlToContainer
            // Docking is set before the control is added, so it takes the host's full client area
            // when first laid out.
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
            // Handlers never receive null arguments; a missing argument is replaced with a new
            // empty instance.
            ViewChangeEventArgs e3 = e ?? new ViewChangeEventArgs();
            // When there are no subscribers, nothing is raised and no error occurs.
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
            RaiseViewChanged(eh, null);
        } // RaiseViewChanged

        /// <summary>
        /// Gets the tool strip item.
        /// </summary>
        /// <param name="alignment">The alignment.</param>
        /// <returns></returns>
        private RibbonPage GetToolStripItem(RibbonTabTypes alignment)
        { // GetToolStripItem
            // Any tab type not listed below returns null, so callers must check the result.
            RibbonPage sri = null;
            switch (alignment)
            {
                case RibbonTabTypes.Glossaries:
                    sri = tabHome;
                    break;
                case RibbonTabTypes.Commands:
                    sri = tabCommands;
                    break;
                case RibbonTabTypes.Help:
                    sri = tabHelp;
                    break;
                default:
                    break;
            }

            return sri;
        } // GetToolStripItem

        #endregion EVENT NOTIFIERS
    } // FormGlobal
} // namespace
