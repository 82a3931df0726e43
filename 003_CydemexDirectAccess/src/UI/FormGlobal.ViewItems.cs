using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The items and panes the pieces switch by view (phrases, autosuggest, autocorrect) that
    /// InitializeComponent does not create; they are created here so their state can be set and
    /// read. The upgrade, autostart and clipboard-trim helpers the ribbon handlers call.
    /// </summary>
    public partial class FormGlobal
    {
        private const string DEBUG_AUTOSUGGEST_DISPOSE = "Autosuggest window disposed";

        private readonly BarButtonItem PhraseCommandItem = new BarButtonItem(), GroupCommandItem = new BarButtonItem(),
            GroupMultiCommandItem = new BarButtonItem(), MoveUpItem = new BarButtonItem(), MoveDownItem = new BarButtonItem(),
            EntryCommandItem = new BarButtonItem(), SelectionItem1 = new BarButtonItem(), SelectionItem2 = new BarButtonItem(),
            SingleSelectionItem = new BarButtonItem(), SingleSelectionViewItem = new BarButtonItem(), SingleSelectionEditItem = new BarButtonItem(),
            AutosuggestOnlyItem1 = new BarButtonItem(), AutosuggestOnlyItem2 = new BarButtonItem(), AutosuggestOnlyItem3 = new BarButtonItem(),
            AutosuggestOnlyItem4 = new BarButtonItem(), AutosuggestOnlyItem5 = new BarButtonItem(), AutosuggestOnlyItem6 = new BarButtonItem(),
            AutosuggestOnlyItem7 = new BarButtonItem(), AutosuggestOnlyItem8 = new BarButtonItem(), AutosuggestMenuItem = new BarButtonItem(),
            AutocorrectMenuItem = new BarButtonItem(), SelectAllItem = new BarButtonItem(), DeleteSelectedItem = new BarButtonItem(),
            CreateDuplicatesItem = new BarButtonItem();
        private readonly BarCheckItem UserConfigCheckItem = new BarCheckItem(), BarButtonItem_USER_Autostart = new BarCheckItem();
        private readonly LayoutControlItem BottomPaneLayoutItem = new LayoutControlItem(), ListLayoutItem = new LayoutControlItem(),
            CenterPaneLayoutItem = new LayoutControlItem(), LeftPaneLayoutItem = new LayoutControlItem(), DetailsLayoutItem = new LayoutControlItem();
        private readonly LayoutControlGroup focusDetailPanel = new LayoutControlGroup();
        private readonly LabelControl ItemsTitleLabel = new LabelControl(), LabelGroupName = new LabelControl();
        private readonly RibbonPageGroup AutosuggestOnlyGroup = new RibbonPageGroup(), AutosuggestCommands = new RibbonPageGroup(),
            AutocorrectionCommands = new RibbonPageGroup();
        private readonly PanelControl ItemsDetailControl = new PanelControl();
        private readonly PictureEdit UpgradeIcon = new PictureEdit();
        private IEnhancedClipboardForm _quickPasteWindow;

        /// <summary>The bar manager of the ribbon, whose highlighted item the form follows.</summary>
        private RibbonControl BoundManager { get { return _ribbon; } }

        private void tree_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
        }

        /// <summary>The system-menu minimize command; Windows uses the low four bits, so a click on the
        /// title bar's button arrives as the alternate value.</summary>
        private const int MinimizeCommandId = 0xF020, AlternateMinimizeCommandId = 0xF022;

        private readonly PanelControl DisabledPanel = new PanelControl();
        private ViewEvent _viewState = ViewEvent.ViewCanceled;
        private StatusCodes _lastViewStatus = StatusCodes.Success;

        /// <summary>The window reports to itself: it raises the IGlobalView events.</summary>
        private FormGlobal presenter { get { return this; } }

        /// <summary>The log file's text as the log window shows it.</summary>
        private string LogFileText
        {
            get
            {
                string file = Path.Combine(ConfigurationManager.GetAndCreateBaseSettingsPath(),
                    string.Format(global::Cydemex.DirectAccess.Constants.LOGBASEPATH, global::Cydemex.DirectAccess.Constants.TEXTB));
                if (!File.Exists(file)) return string.Empty;
                using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>True while a confirmation the window showed is open.</summary>
        public bool IsViewDisplayed { get { return _viewState == ViewEvent.ViewDisplayed; } }

        private void SendViewMessage(ViewEvent viewEvent)
        {
            _viewState = viewEvent;
        }

        private void SendViewCompleteMessage(StatusCodes status)
        {
            _lastViewStatus = status;
        }

        /// <summary>Runs the UI action that waited for the window to be shown, once.</summary>
        private void RunPendingUiAction()
        {
            Action action = _pendingUiAction;
            _pendingUiAction = null;
            action();
        }

        /// <summary>True while the window is out of sight, where a tray balloon reaches the user.</summary>
        private bool IsHiddenOrMinimized()
        {
            return !Visible || WindowState == FormWindowState.Minimized;
        }

        /// <summary>Shows the notice that another text expander is running.</summary>
        private void ShowOtherExpanderActiveDialog()
        {
            using (Form form = GetForm(ApplicationForm.PhraseExpressActive))
            {
                ShowStandardDialogForm(form);
            }
        }

        private void ReportMinimized()
        {
            Logger.Main.LogMessage("Main window minimized to the tray");
        }

        /// <summary>No glossary of interest is kept in the general settings, so the hint names none.</summary>
        private string GetUserInterestGlossaryFromConfig()
        {
            return string.Empty;
        }

        private void AddRibbonButtonUpgrade()
        {
            UpdateUpgradeAvailablePanel();
        }

        private void AddRibbonButtonStop()
        {
            bbCurrentMacro.Visibility = BarItemVisibility.Never;
        }

        private void NotificationEmailNag()
        {
            using (Form form = GetForm(ApplicationForm.Registration))
            {
                ShowStandardDialogForm(form);
            }
        }

        private void SetUnlimitedButtonEnabledState(bool detectionEnabled)
        {
            UpdateTitle(detectionEnabled);
            UpdateTitleColor(detectionEnabled);
        }

        private void SetStarEnabledStateFromLinkedFiles(bool autoUpdateLinked)
        {
            barButtonItem116.Checked = autoUpdateLinked;
        }

        /// <summary>Closes the program on another instance's request (the copy-data "Close" message).</summary>
        public void PerformSafeCleanup()
        {
            CloseApplication(true);
        }

        public void ShowLinkedSynchronizingNotification()
        {
            ShowLinkedConfirmOperationNotification(new NotificationMessage { IsWarning = false, Title = "Refreshing Linked Glossaries" });
            // It stays until HideLinkedSynchronizingNotification, not for the timer's interval.
            _tablessControlTimer.Stop();
        }

        public void HideLinkedSynchronizingNotification()
        {
            _tablessControlTimer.Stop();
            _panelControlDocumentationViewContainer.Visible = false;
        }

        public void QuickLaunchPhraseExpander()
        {
            Display();
            RaiseViewChanged(OnCommandNewAutosuggest);
        }

        private void _gettingStartedControl_OnWelcomeAction(object sender, Cydemex.DirectAccess.UI.Forms.WelcomeScreenEventArgs e)
        {
            WelcomeScreenControl_ButtonOKClicked(sender, e);
        }

        private static bool IsWindowLive(object window)
        {
            Form form = window as Form;
            return form != null && !form.IsDisposed;
        }

        private void ShowUpgradeDialog()
        {
            RaiseViewChanged(OnHelpCheckForUpdates);
        }

        private void UpdateUpgradeIconVisibility()
        {
            UpgradeIcon.Visible = !string.IsNullOrEmpty(ConfigurationManager.Instance().GeneralConfigInfo.UpgradeAvailable);
        }

        private void ManageGroupsAutocorrect()
        {
            UpdateGlossaryViewType(GlossaryTypes.Autocorrect);
        }

        private void SetTrimExceptSeparators(bool trim)
        {
            ConfigurationManager.Instance().GeneralConfigInfo.ClipboardTrimText = trim;
        }

        /// <summary>Starts the program with Windows or stops it (the configuration's autostart shortcut).</summary>
        private void SetAutostart(bool autostart)
        {
            ConfigurationManager.Instance().SetupAutostartShortcut(autostart);
        }
    }
}
