using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Microsoft.Win32;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.ClipHistory;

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
        private const string AutostartRegistryKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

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

        /// <summary>Starts the program with Windows for this user (the Run key) or stops it.</summary>
        private void SetAutostart(bool autostart)
        {
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(AutostartRegistryKey))
            {
                if (autostart)
                    run.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"");
                else if (run.GetValue(Application.ProductName) != null)
                    run.DeleteValue(Application.ProductName);
            }
        }
    }
}
