/*
 * Handles the ribbon menus, the tray icon and the window messages for the main form, turning most
 * clicks into presenter events through ReportButtonClick. The glossary target menus are built when
 * they open, from lists a subscriber fills in. They are torn down by ClearMenuButtons, which acts
 * only on the sub item held in the shared currentPopup field; the popup and close-up handlers set
 * that field and start submenuPopupTimer, whose tick does the clearing. OnMinimizeForm saves
 * _prevWinState so Display can restore it later. WndProc handles the hotkey, the clipboard viewer
 * chain, the minimize commands and shutdown. The confirmation dialogs report their outcome back
 * through view messages when they close.
 */
namespace Cydemex.DirectAccess.UI
{
    #region Using Directives
	
	using System;
	using System.Collections.Generic;
    using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.ServiceModel;
    using System.Windows.Forms;

    using LogLibrary;

	using DevExpress.Utils;
    using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

	using FileHelpers;
    using Mindscape.LightSpeed;
    using Cydemex.DirectAccess;
	using Cydemex.DirectAccess.DataLayer;
    using Cydemex.DirectAccess.Configuration;
	using Cydemex.DirectAccess.Configuration.Stats;
	using Cydemex.DirectAccess.Helpers;
	using Cydemex.DirectAccess.UI.Events;
    using Cydemex.DirectAccess.UI.Forms;

    #endregion
  
    public partial class FormGlobal : DevExpress.XtraBars.Ribbon.RibbonForm, IGlobalView
    {
        #region Misc 
        /// <summary>
        /// Rebuilds the add-to-group submenu each time it opens. It asks the OnGetGlossaryList
        /// subscriber for the top-level glossaries, leaving out the current top glossary, and adds
        /// one button per glossary. With no subscriber, or an empty list, the menu stays empty.
        /// </summary>
        private void OnAddToGroupMenu_Popup(object sender, EventArgs e)
        {
            // ClearMenuButtons works only on the sub item held in currentPopup, so the field has
            // to be set first. ClearMenuButtons resets it to null afterwards.
            currentPopup = sender as DevExpress.XtraBars.BarSubItem;
           
            // Discards the buttons from an earlier opening that the close-up timer has not cleared
            // yet, so the same glossary is not listed twice.
            ClearMenuButtons();
            if (this.OnGetGlossaryList != null)
            {
                // Top-level glossaries only, without the current one, since a glossary group
                // cannot be moved into itself or below a child.
                GlossariesEventArgs args = new GlossariesEventArgs();
                args.OnlyTopLevelGlossaries = true;
                args.ExcludeCurrentTopGlossary = true;
                this.OnGetGlossaryList(this, args);

                if (args.Glossaries.Count > 0)
                {
                    foreach (var group in args.Glossaries)
                    {
                        var button = new BarButtonItem();

                        button.Caption = group.GlossaryName;
                        // The glossary Id is boxed into Tag. The click handler unboxes it with an
                        // (int) cast, so any Tag that is not an int would throw
                        // InvalidCastException there.
                        button.Tag = group.Id;
                        button.Glyph = Properties.Resources.glossary16;

                        // Each button is registered in the ribbon's Items and also linked into the
                        // menu. ClearMenuButtons later removes it from both and disposes it.
                        this._ribbon.Items.Add(button);
                        // The link goes into bbMacroExecList, whichever sub item raised the popup.
                        BarItemLink link = this.bbMacroExecList.AddItem(button);

                        // The click handler is removed again in ClearMenuButtons, but only while
                        // currentPopup is bbMacroExecList.
                        button.ItemClick += this.OnAddingGlossaryGroupToBarButtonClick;
                    }
                }
            }
        }

        /// <summary>
        /// Closing does not clear the menu at once. It records the sub item and starts the timer,
        /// so the buttons still exist until OnSubMenu_PopupTimer runs.
        /// </summary>
        private void OnAddToGroupMenu_CloseUp(object sender, EventArgs e)
        {
            currentPopup = sender as BarSubItem;

            this.submenuPopupTimer.Start();
        }

        /// <summary>
        /// Reads the destination glossary Id from the clicked button's Tag and raises
        /// OnGlossaryGroupMoveTo. Nothing happens when there is no subscriber.
        /// </summary>
        private void OnAddingGlossaryGroupToBarButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int groupId = ((int)e.Item.Tag);
            if (this.OnGlossaryGroupMoveTo != null)
            {
                var args = new GlossaryMoveEventArgs();

                args.DestinationGlossaryId = groupId;

                this.OnGlossaryGroupMoveTo(this, args);
            }
        }
        #endregion

        #region Tools
        /// <summary>
        /// Each Tools handler only forwards to one presenter event through ReportButtonClick. The
        /// event raised is what takes effect, not the handler's name; for example, the note cards
        /// button raises OnCommandMultiphraseCreation.
        /// </summary>
        private void OnTools_GlossaryManagerMenuButton(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryNew);
        }
        private void OnTools_NoteCardsMenuButton(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnCommandMultiphraseCreation);
        }
        private void OnTools_SnippetsMenuButton(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnCommandAddCurrentApplication);
        }
        private void OnTools_AutocorrectMenuButton(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnCommandNewAutocorrect);
        }
        private void OnTools_Phrasebook(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnCommandAddSelectedText);
        }
        private void OnTools_ClipboardHistory(object sender, ItemClickEventArgs e)
        {
            // Opens the same clipboard popup as the tray and Shift+click paths, with the same
            // false argument.
            ShowClipboardPopup(false);
        }
        private void OnTools_Groups(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryGroupNew);
        }
        private void OnTools_ToggleLinkedFiles(object sender, ItemClickEventArgs e)
        {
            // The checked state of barButtonItem116 is written into the general configuration
            // first, and then the star items are enabled or disabled to match it.
            ConfigurationManager.Instance().GeneralConfigInfo.AutoUpdateLinked = barButtonItem116.Checked;
            this.SetStarEnabledStateFromLinkedFiles(barButtonItem116.Checked);
        }
        private void OnTools_WizardImport(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryImport);
        }
        private void OnTools_NewPhrase(object sender, ItemClickEventArgs e)
        {
            // The four new-phrase handlers all raise OnCommandNewAutosuggest and differ only in
            // Operation: Standard here, then RunApplication, OpenWebsite and ComposeEmail below.
            CommandNewPhraseEventArgs args = new CommandNewPhraseEventArgs();
            args.Operation = PhraseCreationTypes.Standard;
            this.ReportButtonClick(OnCommandNewAutosuggest, args);
        }
        private void OnTools_WizardQuick(object sender, ItemClickEventArgs e)
        {
            // Raises the same OnGlossaryImport event as OnTools_WizardImport.
            this.ReportButtonClick(OnGlossaryImport);
        }
        private void OnTools_StartApplication(object sender, ItemClickEventArgs e)
        {
            CommandNewPhraseEventArgs args = new CommandNewPhraseEventArgs();
            args.Operation = PhraseCreationTypes.RunApplication;
            this.ReportButtonClick(OnCommandNewAutosuggest, args);
        }

        private void OnTools_OpenWebpageNewPhrase(object sender, ItemClickEventArgs e)
        {
            CommandNewPhraseEventArgs args = new CommandNewPhraseEventArgs();
            args.Operation = PhraseCreationTypes.OpenWebsite;
            this.ReportButtonClick(OnCommandNewAutosuggest, args);
        }

        private void OnTools_ComposeEmailNewPhrase(object sender, ItemClickEventArgs e)
        {
            CommandNewPhraseEventArgs args = new CommandNewPhraseEventArgs();
            args.Operation = PhraseCreationTypes.ComposeEmail;
            this.ReportButtonClick(OnCommandNewAutosuggest, args);
        }

        
        private void OnTools_WizardExport(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryExport);
        }
        private void OnTools_Options(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnViewShowOptions);
        }
        private void OnTools_Statistics(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnViewShowStatistics);
        }
        #endregion

        #region Help
        /// <summary>
        /// Help handlers forward to presenter events. Support and Forum both raise
        /// OnHelpCustomerSupport.
        /// </summary>
        private void OnHelp_Purchase(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpBuyNow);
        }
        private void OnHelp_Documentation(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpGotoHomepage);
        }
        private void OnHelp_CheckForUpdates(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpCheckForUpdates);
        }
        private void OnHelp_About(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpAbout);
        }
        private void OnHelp_Support(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpCustomerSupport);
        }
        private void OnHelp_Forum(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnHelpCustomerSupport);
        }
        #endregion

        #region Icon Library
        /// <summary>
        /// Fills the move-to-glossary list in barButtonGroup1. A top-level glossary with child
        /// groups becomes a submenu that holds the glossary itself followed by its children sorted
        /// by name, and a childless glossary becomes a plain button. The other-type glossaries
        /// follow after a divider. Every entry raises OnAddingGlossaryGroupToIconClick.
        /// </summary>
        private void OnAddingGlossaryGroupToIcon(object sender, EventArgs e)
        {
            // The list is built only once while it has links. It is rebuilt only after
            // ClearMenuButtons has emptied barButtonGroup1.
            if (this.barButtonGroup1.ItemLinks.Count > 0)
            {
                return;
            }

            if (this.OnGetGlossaryList != null)
            {
                GlossariesEventArgs args = new GlossariesEventArgs();
                // Unlike the add-to-group menu, ExcludeCurrentTopGlossary is not set here.
                args.OnlyTopLevelGlossaries = true;
                this.OnGetGlossaryList(this, args);

                if (args.Glossaries.Count > 0)
                {
                    foreach (var group in args.Glossaries)
                    {
                        bool isGlossaryWithSubGlossaries = false;
                        // if the top level glossary contains groups under it, then create a submenu and add the top level glossary
                        // as a button to the sub-menu
                        BarItem item;
                        // A glossary with child groups needs a BarSubItem to hold them, and a
                        // childless one becomes a clickable BarButtonItem.
                        if (group.Groups.Count > 0)
                        {
                            item = new BarSubItem();
                            isGlossaryWithSubGlossaries = true;
                        }
                        else
                        {
                            item = new BarButtonItem();
                        }
                        item.Caption = group.GlossaryName;
                        item.Tag = group.Id;
                        item.Glyph = Properties.Resources.glossary16;

                        this._ribbon.Items.Add(item);
                        BarItemLink link = this.barButtonGroup1.AddItem(item);
                        if (isGlossaryWithSubGlossaries)
                        {
                            // The parent glossary is repeated as the first button of its own
                            // submenu, so it can still be picked as a target next to its children.
                            var button = new BarButtonItem();
                            button.Caption = group.GlossaryName;
                            button.Tag = group.Id;
                            button.Glyph = Properties.Resources.glossary16;

                            button.ItemClick += this.OnAddingGlossaryGroupToIconClick;
                            this._ribbon.Items.Add(button);
                            // item was created as a BarSubItem in this branch, so the cast cannot
                            // fail.
                            BarItemLink link2 = ((BarSubItem)(item as BarSubItem)).AddItem(button);
                        }
                        else
                        {
                            // A plain button handles its own click. A BarSubItem gets no click
                            // handler, and only the buttons inside it do.
                            item.ItemClick += this.OnAddingGlossaryGroupToIconClick;
                        }

                        // add all subglossaries to submenu
                        foreach (var subGlossary in group.Groups.OrderBy<DataLayer.Glossary, string>(g => g.GlossaryName))
                        {
                            // This loop body runs only when group.Groups is non-empty, which is
                            // the case that made item a BarSubItem. Children are ordered by
                            // GlossaryName with the default string comparer and get the folder
                            // glyph.
                            var button = new BarButtonItem();
                            button.Caption = subGlossary.GlossaryName;
                            button.Tag = subGlossary.Id;
                            button.Glyph = Properties.Resources.folder16;
                            button.ItemClick += this.OnAddingGlossaryGroupToIconClick;

                            this._ribbon.Items.Add(button);
                            // Safe cast for the same reason: non-empty Groups means item is a
                            // BarSubItem.
                            BarItemLink subLink = ((BarSubItem)(item as BarSubItem)).AddItem(button);
                        }
                    }
                }

                // Other-type glossaries are added flat to barButtonGroup1 with their own glyph,
                // after the top-level entries.
                if (args.OtherTypeGlossaries.Count > 0)
                {
                    bool addDivider = true;
                    foreach (var otherGroup in args.OtherTypeGlossaries)
                    {
                        BarItem item = new BarButtonItem();
                        item.Caption = otherGroup.GlossaryName;
                        item.Tag = otherGroup.Id;
                        item.Glyph = Properties.Resources.book_migrate16;
                        item.ItemClick += this.OnAddingGlossaryGroupToIconClick;

                        this._ribbon.Items.Add(item);
                        BarItemLink link2 = this.barButtonGroup1.AddItem(item);
                        // BeginGroup draws a separator above an entry. addDivider is true only on
                        // the first pass, so with three other-type glossaries the separator
                        // appears once, above the first of them.
                        link2.BeginGroup = addDivider;
                        addDivider = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same Tag-to-Id unboxing as the add-to-group handler, but it raises
        /// OnCommandMoveToGlossary instead of OnGlossaryGroupMoveTo.
        /// </summary>
        private void OnAddingGlossaryGroupToIconClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int groupId = ((int)e.Item.Tag);
            if (this.OnCommandMoveToGlossary != null)
            {
                var args = new GlossaryMoveEventArgs();
                
                args.DestinationGlossaryId = groupId;

                this.OnCommandMoveToGlossary(this, args);
            }
        }
        #endregion

        #region SubMenu Management
        /// <summary>
        /// Records the opened sub item and starts the shared timer, so ClearMenuButtons runs for it
        /// on the next tick. If the sender is not a BarSubItem, currentPopup becomes null and the
        /// tick clears nothing.
        /// </summary>
        private void OnSubMenu_Popup(object sender, EventArgs e)
        {
            currentPopup = sender as BarSubItem;

            this.submenuPopupTimer.Start();
        }
        private void OnSubMenu_PopupTimer(object sender, EventArgs e)
        {
            // The timer is stopped first so that each Start leads to a single clearing pass.
            this.submenuPopupTimer.Stop();

            ClearMenuButtons();
        }

        /// <summary>
        /// Removes every item linked into currentPopup, plus the items linked one level down inside
        /// any BarSubItem. It detaches the click handler from the direct buttons of the two
        /// glossary menus, clears the links, then removes each item from the ribbon and disposes
        /// it. It returns at once when currentPopup is null.
        /// </summary>
        private void ClearMenuButtons()
        {
            // Items are gathered into a list and removed only after the loop, because
            // currentPopup.ItemLinks is being enumerated here.
            var menusToClear = new List<BarItem>();
            if (currentPopup == null)
            {
                return;
            }
            foreach (var button in currentPopup.ItemLinks)
            {
                var item = ((BarItemLink)button).Item;
                if (item is BarButtonItem)
                {
                    // The handler to detach depends on which menu is being cleared. Buttons in any
                    // other sub item are still removed and disposed, but no handler is detached
                    // from them.
                    if (currentPopup == this.bbMacroExecList)
                    {
                        item.ItemClick -= this.OnAddingGlossaryGroupToBarButtonClick;
                    }
                    else if (currentPopup == this.barButtonGroup1)
                    {
                        item.ItemClick -= this.OnAddingGlossaryGroupToIconClick;
                    }
                }
                menusToClear.Add(item);

                // if it is a BarSubItem, remove all sub-buttons
                if (item is BarSubItem)
                {
                    BarSubItem bs = (item as BarSubItem);
                    foreach (var subbutton in bs.ItemLinks)
                    {
                        BarItem subItem = ((BarItemLink)subbutton).Item;
                        menusToClear.Add(subItem);
                    }
                }
            }
            // The menu links are cleared before the items behind them are removed from the ribbon
            // and disposed.
            currentPopup.ItemLinks.Clear();
            foreach (var item in menusToClear)
            {
                this._ribbon.Items.Remove(item);
                item.Dispose();
            }

            // Resetting currentPopup makes a second call a no-op until a popup or close-up handler
            // sets it again.
            this.currentPopup = null;
            menusToClear.Clear();
        }
        #endregion

        #region Sharing
        /// <summary>
        /// Sharing buttons raise OnGlossaryLinkConnect for import and OnGlossaryLinkShare for
        /// export.
        /// </summary>
        private void on_Sharing_ImportShared(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryLinkConnect);
        }
        private void on_Sharing_ExportShared(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnGlossaryLinkShare);
        }
        #endregion

        /// <summary>
        /// Sets the caption and tooltip hint of barButtonItem114 from the given strings.
        /// </summary>
        public void UpdateGetAllChangesButton(string caption, string hint)
        {
            barButtonItem114.Caption = caption;
            barButtonItem114.Hint = hint;
        }
        /// <summary>
        /// Shows the form modally, centered on this form, and returns its DialogResult. Once a
        /// FormRegistration closes, the unlimited button's enabled state is reapplied from
        /// barButtonItem63's checked state.
        /// </summary>
        public DialogResult ShowStandardDialogForm(Form form)
        {
            DialogResult retVal = form.ShowCenteredDialog(this, true);
            if (form is FormRegistration)
            {
                this.SetUnlimitedButtonEnabledState(barButtonItem63.Checked);
            }
            return retVal;
        }

        /// <summary>
        /// Maps each ApplicationForm value to a new instance of its form, so every call returns a
        /// fresh form. Values not listed throw ArgumentOutOfRangeException.
        /// </summary>
        public Form GetForm(ApplicationForm formToDisplay)
        {
            Form retForm = null;
            switch (formToDisplay)
            {
                case ApplicationForm.Options:
                    retForm = new FormOptions();
                    break;
                case ApplicationForm.Statistics:
                    retForm = new FormStats();
                    break;
                case ApplicationForm.CrashReport:
                    retForm = new FormCrashReport();
                    break;
                case ApplicationForm.About:
                    retForm = new FormAbout();
                    break;
                case ApplicationForm.RegisterLicense:
                    retForm = new FormEnterLicense();
                    break;
                case ApplicationForm.Registration:
                    retForm = new FormRegistration();
                    break;
                case ApplicationForm.CheckForUpdates:
                    retForm = new FormCheckForUpdates();
                    break;
                case ApplicationForm.WizardImport:
                    retForm = new FormWizardImport();
                    break;
                case ApplicationForm.WizardExport:
                    retForm = new FormWizardExport();
                    break;
                case ApplicationForm.PhraseExpressActive:
                    retForm = new FormPhraseExpressActive();
                    break;
                case ApplicationForm.ReadOnlyActive:
                    retForm = new FormReadOnlyMode();
                    break;
                case ApplicationForm.ChooseHotkey:
                    retForm = new FormHotkey();
                    break;
                case ApplicationForm.QuickPhraseImport:
                    retForm = new FormQuickImport();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("invalid view supplied");
            }
            return retForm;
        }
        /// <summary>
        /// Shows the Windows shell icon picker, starting from the icon library file and index saved
        /// in the general settings. On success it extracts the chosen icon and stores the file and
        /// index back into the settings. Otherwise it returns null and leaves the settings
        /// unchanged.
        /// </summary>
        public Icon OpenIconPicker()
        {
            ConfigurationManager manager = ConfigurationManager.Instance();
            Icon retIcon = null;
            GeneralSettings settings = manager.GeneralConfigInfo;
            string file = settings.IconlibFile;
            int index = settings.IconlibIndex;
            // A saved file that no longer exists is replaced with an empty path and index 1, so
            // the dialog opens without a preselected file.
            if (! File.Exists(file))
            {
                file = string.Empty;
                index = 1;
            }
            // The buffer capacity matches the 500 passed to the dialog, which writes the selected
            // path back into this builder.
            StringBuilder sb = new StringBuilder(file, 500);
            // index is passed by ref: it goes in as the preselected icon and comes back as the
            // user's choice.
            var value = (int)Unmanaged.PickIconDlg(this.Handle, sb, 500, ref index);
            // The result is compared with 1 exactly; any other return value is treated as cancel.
            if (value == 1)
            {
                string picked = sb.ToString();

                // store fields in settings object
                retIcon = ImagesManager.ExtractSpecificIcon(picked, index, false);
                settings.IconlibFile = picked;
                settings.IconlibIndex = index;
            }
            return retIcon;
        }

        /// <summary>
        /// Runs the icon store through UIThreadInvoke and returns the Id assigned inside the
        /// delegate. retVal is read after UIThreadInvoke returns and stays 0 if the delegate has
        /// not run by then.
        /// </summary>
        public int StoreIcon(ImagesManager manager, Bitmap smallIcon)
        {
            int retVal = 0;
            this.UIThreadInvoke(delegate()
            {
                retVal = manager.StoreIcon(smallIcon);
            });

            return retVal;
        }

        /// <summary>
        /// Same pattern as StoreIcon, for an icon stored together with its file name.
        /// </summary>
        public int StoreIconWithFilename(ImagesManager manager, string filename, Icon smallIcon)
        {
            int retVal = 0;
            this.UIThreadInvoke(delegate()
            {
                retVal = manager.StoreIconWithFilename(filename, smallIcon);
            });

            return retVal;
        }

        #region Onetime buttons
        private bool useOnetimePhrases()
        {
            // True while the main form is hidden, for example after OnMinimizeForm.
            return ! this.Visible;
        }
        #endregion

        /// <summary>
        /// Shows and focuses the form on the UI thread. A minimized window goes back to the state
        /// saved by OnMinimizeForm, or to Normal if that saved state was itself Minimized.
        /// </summary>
        public void Display()
        {
            this.UIThread(delegate()
            {
                this.Visible = true;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = (_prevWinState == FormWindowState.Minimized) ? FormWindowState.Normal : _prevWinState;
                }
                this.BringToFront();
                this.Activate();
                // Setting TopMost and clearing it at once lifts the window above the others a
                // single time without leaving it always on top.
                this.TopMost = true;
                this.TopMost = false;
            });
        }

        #region Minimize
        private void OnMinimizeForm()
        {
            // The state must be saved before WindowState is changed, or Display would always read
            // Minimized here and fall back to Normal.
            _prevWinState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
            // Hiding the minimized form leaves only the tray icon to bring it back.
            this.Visible = false;
            if (ConfigurationManager.Instance().GeneralConfigInfo.ShowTooltipOnMinimize)
            {
                this.ShowTrayBalloonMessage(String.Format(Properties.Resources.MinimizeRestoreTitle ,CommandProcessor.ApplicationName), Properties.Resources.MinimizeRestoreMessage, ToolTipIcon.Info);
            }

            // The presenter is told last, after the window is already hidden.
            this.presenter.ReportMinimized();
        }
        #endregion 

        #region Message Handling
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // The registered hotkey toggles typing detection. The message is consumed and not
                // passed to the base class.
                case 786: // WM_HOTKEY
                    this.ToggleDetectionTypingStatus();
                    return;

                case 776: // WM_DRAWCLIPBOARD
                    Logger.Main.LogMessage("----------------------------- WM_DRAWCLIPBOARD -------------------");
                    // Debounce: the change event is raised for the first message, or when at least
                    // 5 ms have passed since the previous WM_DRAWCLIPBOARD. The timestamp is
                    // updated on every message, even a suppressed one, so messages at 0, 3 and 6
                    // ms raise the event once, because each gap is 3 ms.
                    bool postMessage = false;
                    DateTime currentTime = DateTime.UtcNow;
                    if (!this.lastDrawClipboardSent.HasValue)
                    {
                        postMessage = true;
                    }
                    else
                    {
                        TimeSpan messageDiffTime = currentTime - this.lastDrawClipboardSent.Value;
                        postMessage = messageDiffTime.TotalMilliseconds >= 5;
                    }
                    this.lastDrawClipboardSent = currentTime;

                    if (postMessage)
                    {
                        if (this.OnClipboardChanged != null)
                        {
                            this.OnClipboardChanged(this, new ViewChangeEventArgs());
                        }
                    }
                    else
                    {
                        Logger.Main.LogMessage("Not sending clipboard changed message since the arrive time is less than 0.1 ms");
                    }
                    // Every WM_DRAWCLIPBOARD, suppressed or not, is forwarded to the next viewer
                    // so the rest of the clipboard viewer chain still gets it.
                    int value = WindowAPI.SendMessage(this.NextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    return;

                case 781: // WM_CHANGECBCHAIN
                    // wParam is the window leaving the chain and lParam is its successor. If our
                    // stored next viewer is leaving, its successor becomes our next viewer;
                    // otherwise the message travels on down the chain.
                    Logger.Main.LogMessage("----------------------- WM_CHANGECBCHAIN ----------------------");
                    // if the next window is closing, repair the chain. 
                    if (m.WParam == this.NextClipboardViewer)
                        this.NextClipboardViewer = m.LParam;
                    else
                        // otherwise, pass the message to the next link. 
                        value = WindowAPI.SendMessage(this.NextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    return;

                case 274: // WM_SYSCOMMAND
                    // Both custom minimize command Ids hide the form to the tray. Every other
                    // system command falls through to the default handling.
                    int i = m.WParam.ToInt32();
                    if (i == MinimizeCommandId)
                    {
                        Logger.Main.LogMessage("Global access hotkey pressed");
                        this.OnMinimizeForm();
                    }
                    else if (i == AlternateMinimizeCommandId)
                    {
                        Logger.Main.LogMessage("Alternate hotkey pressed");
                        this.OnMinimizeForm();
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                    return;

                case 17: // WM_QUERYENDSESSION
                    Logger.Main.LogMessage("----------------------- WM_QUERYENDSESSION  -----------------");
                    // The application is closed first, then the base class still processes the
                    // session-end query.
                    this.CloseApplication(true);
                    base.WndProc(ref m);
                    return;

                case 16: // WM_CLOSE
                    Logger.Main.LogMessage("----------------------- WM_ENDSESSION ----------------------");
                    // This message is handled by CloseApplication(true) alone and is not passed to
                    // the base class.
                    this.CloseApplication(true);
                    return;
            }
            base.WndProc(ref m);
        }

        #region Clipboard change handling
        //maintains the handle of the next clipboard viewer
        public IntPtr NextClipboardViewer
        {
            // Handle of the next window in the clipboard viewer chain. WM_DRAWCLIPBOARD and
            // WM_CHANGECBCHAIN are forwarded to it, and WM_CHANGECBCHAIN may replace it.
            get { return _nextClipboardViewer; }
            set { _nextClipboardViewer = value; }
        }

        /// <summary>
        /// Raised from WndProc for WM_DRAWCLIPBOARD only when the 5 ms debounce lets the message
        /// through.
        /// </summary>
        public event EventHandler<ViewChangeEventArgs> OnClipboardChanged;

        #endregion Clipboard change handling
        #endregion Message Handling

        #region IGlobalView members
        /// <summary>
        /// Shows the autocorrect confirmation modally on the UI thread. Its FormClosing and
        /// FormClosed handlers report the outcome to the rest of the system through view messages
        /// and ReportButtonClick.
        /// </summary>
        public void ShowAutocorrectExecutionConfirm(string text, bool allowedit)
        {
            this.UIThread(delegate()
            {
                AutoCorrectConfirmation conf = new AutoCorrectConfirmation(text, allowedit);
                conf.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    // ask the form to close the application itself (it is possible that the form will cancel it, if the global
                    // system has something showing (perhaps a confirmation that the system wants to display)
                    System.Windows.Forms.Form viewCtrl = sender as System.Windows.Forms.Form;
                    // A close without a DialogResult, such as the window's close box, asks
                    // CloseApplication(false) and cancels this close when that returns true.
                    // Because of the short circuit, CloseApplication is not called at all when a
                    // DialogResult is set.
                    if ((viewCtrl.DialogResult == DialogResult.None) && ((this.CloseApplication(false))))
                    {
                        e.Cancel = true;
                    }
                    else if (viewCtrl.DialogResult == DialogResult.OK)
                    {
                        // protect against further system use while this confirmation is present
                        this.SendViewMessage(ViewEvent.ViewDisplayed);
                        this.ReportButtonClick(OnActivateCommands);
                    }
                };

                conf.FormClosed += delegate(object sender, FormClosedEventArgs e)
                {
                    // Completion is reported on every close. ViewCanceled is added only when
                    // editing was not allowed.
                    this.SendViewCompleteMessage(StatusCodes.Success);
                    if ( ! allowedit)
                    {
                        // allow the system to test metadata material again since no response is expected
                        this.SendViewMessage(ViewEvent.ViewCanceled);
                    }
                };

                // ShowCenteredDialog is modal, so the delegate does not return until both closing
                // handlers have run.
                conf.ShowCenteredDialog(this);
            });
        }
        #endregion

        #region Command handling
        public void ShowTrayBalloonMessage(string title, string desc, ToolTipIcon icontype)
        {
            // Passes null explicitly, so a balloon shown through this overload clears any earlier
            // click action.
            this.ShowTrayBalloonMessage(title, desc, icontype, null);
        }
        public void ShowTrayBalloonMessage(string title, string desc, ToolTipIcon icontype, Action operationOnClick = null)
        {
            this.UIThread(delegate()
            {
                // trayNotificationOperation holds a single action, so each balloon replaces the
                // previous one's click action.
                this.trayNotificationOperation = operationOnClick;
                // NotifyIcon.ShowBalloonTip throws on empty text, so a fixed application name is
                // used in its place. The balloon is requested for 10000 ms.
                if (String.IsNullOrEmpty(desc))
                {
                    desc = "PhraseExpress";
                }
                this._structNotifyIcon.ShowBalloonTip(10000, title, desc, icontype);
            });
        }

        /// <summary>
        /// Same close protocol as the autocorrect confirmation, except that ViewCanceled is always
        /// sent once the dialog has closed.
        /// </summary>
        public void ShowClipboardHistoryPasteConfirm(ExecutionConfirmData data)
        {
            this.UIThread(delegate()
            {
                ClipboardHistoryConfirmation conf = new ClipboardHistoryConfirmation(data);
                conf.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    // ask the form to close the application itself (it is possible that the form will cancel it, if the global
                    // system has something showing (perhaps a confirmation that the system wants to display)
                    System.Windows.Forms.Form viewCtrl = sender as System.Windows.Forms.Form;
                    if ((viewCtrl.DialogResult == DialogResult.None) && ((this.CloseApplication(false))))
                    {
                        e.Cancel = true;
                    }
                    else if (viewCtrl.DialogResult == DialogResult.OK)
                    {
                        // protect against further system use while this confirmation is present
                        this.SendViewMessage(ViewEvent.ViewDisplayed);
                        this.ReportButtonClick(OnActivateCommands);
                    }
                };

                conf.FormClosed += delegate(object sender, FormClosedEventArgs e)
                {
                    this.SendViewCompleteMessage(StatusCodes.Success);
                    // allow the system to test metadata material again since no response is expected
                    this.SendViewMessage(ViewEvent.ViewCanceled);
                };

                conf.ShowCenteredDialog(this);
            });
        }
        /// <summary>
        /// Shows the active-state notice through ShowStandardDialogForm and discards the dialog
        /// result.
        /// </summary>
        public void ShowPhraseContinuationConfirm()
        {
            this.UIThread(delegate()
            {
                FormPhraseExpressActive conf = new FormPhraseExpressActive();

                this.ShowStandardDialogForm(conf);
            });
        }

        /// <summary>
        /// Unlike the other confirmations, this one checks the result after the modal dialog
        /// returns instead of in closing handlers, and it never asks CloseApplication.
        /// </summary>
        public void ShowCalcExpressionConfirm()
        {
            this.UIThread(delegate()
            {
                AutoCorrectConfirmation conf = new AutoCorrectConfirmation();

                // With no selectable items it only logs and returns, so neither the completion
                // message nor ViewCanceled is sent.
                if (conf.ItemCount == 0)
                {
                    Logger.Main.LogMessage("Autocorrect acceptance aborted since there are no acceptable autocorrect values selectable");
                    return;
                }

                conf.ShowCenteredDialog(this);

                // set the clipboard data and paste back to the previous window
                if (conf.DialogResult == DialogResult.OK)
                {
                    // protect against further system use while this confirmation is present
                    this.SendViewMessage(ViewEvent.ViewDisplayed);
                    this.ReportButtonClick(OnActivateCommands);
                }

                this.SendViewCompleteMessage(StatusCodes.Success);
                // allow the system to test metadata material again since no response is expected
                this.SendViewMessage(ViewEvent.ViewCanceled);
            });
        }

        public void ShowCommandExecutionConfirm(ExecutionConfirmData data)
        {
            // The description is read on the calling thread and captured for the delegate, where
            // it becomes the window title.
            string description = data.CommandDescription;
            this.UIThread(delegate()
            {
                var form = new FormConfirmation();
                form.Text = description;
                form.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    // ask the form to close the application itself (it is possible that the form will cancel it, if the global
                    // system has something showing (perhaps a confirmation that the system wants to display)
                    System.Windows.Forms.Form viewCtrl = sender as System.Windows.Forms.Form;
                    if ((viewCtrl.DialogResult == DialogResult.None) && ((this.CloseApplication(false))))
                    {
                        e.Cancel = true;
                    }
                    else if (viewCtrl.DialogResult == DialogResult.OK)
                    {
                        // protect against further system use while this confirmation is present
                        this.SendViewMessage(ViewEvent.ViewDisplayed);
                        this.ReportButtonClick(OnActivateCommands);
                    }
                };

                form.FormClosed += delegate(object sender, FormClosedEventArgs e)
                {
                    this.SendViewCompleteMessage(StatusCodes.Success);
                    // allow the system to test metadata material again since no response is expected
                    this.SendViewMessage(ViewEvent.ViewCanceled);
                };

                form.ShowCenteredDialog(this);
            });
        }
        /// <summary>
        /// Same as ShowTrayBalloonMessage but without marshaling to the UI thread, so it has to be
        /// called from that thread. The empty check uses CommandHelper.IsNullOrEmpty instead of
        /// String.IsNullOrEmpty.
        /// </summary>
        private void ShowTrayBalloonMessageDirect(string title, string desc, ToolTipIcon icontype, Action trayNotificationOperation = null)
        {
            this.trayNotificationOperation = trayNotificationOperation;
            if (CommandHelper.IsNullOrEmpty(desc))
            {
                desc = "PhraseExpress";
            }
            this._structNotifyIcon.ShowBalloonTip(10000, title, desc, icontype);
        }
        #endregion

        #region Events
        private void OnTray_OpenApplication(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnActivateCommands);
        }

        /// <summary>
        /// The tools menu and tray paste entries both open the same clipboard popup.
        /// </summary>
        private void on_Tools_ShowClipboardHistoryPopup(object sender, ItemClickEventArgs e)
        {
            ShowClipboardPopup(false);
        }

        private void OnTray_PasteClipboardHistory(object sender, ItemClickEventArgs e)
        {
            ShowClipboardPopup(false);
        }

        private void OnTray_Exit(object sender, ItemClickEventArgs e)
        {
            this.ReportButtonClick(OnFileApplicationExit);
        }

        /// <summary>
        /// Displays the form by showing it as well as bringing it to the foreground
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.Display();
        }

        #region Handling Mouse and Tray Events
        /// <summary>
        /// Only left clicks are handled, and the modifiers must match exactly: Ctrl alone toggles
        /// typing detection, Shift alone opens the clipboard popup, and any other combination,
        /// including Ctrl+Shift, shows the form.
        /// </summary>
        private void OnNotifyIcon_Mouse_Up(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // test for control key or shift key press
                if (Control.ModifierKeys == Keys.Control)
                {
                    this.ToggleDetectionTypingStatus();
                }

                // test for control key or shift key press
                else if (Control.ModifierKeys == Keys.Shift)
                {
                    ShowClipboardPopup(false);
                }
                else
                {
                    this.Display();
                }
            }
        }
        /// <summary>
        /// The new state is the opposite of barButtonItem63's checked state. For example, Checked
        /// true gives false, which reports detection as stopped and shows the finished balloon.
        /// barButtonItem63 itself is not changed here.
        /// </summary>
        private void ToggleDetectionTypingStatus()
        {
            // if IsAutocorrectActive is true, turn it off
            bool value = ! this.barButtonItem63.Checked;

            // change the state of the autocorrect manager
            var change = new DetectAbbreviationChangeEventArgs();
            change.IsActive = value;

            this.ReportButtonClick(OnAbbreviationDetectionStatusChange, change);

            // When no hotkey is configured, the shortcut hint stays empty and the balloon text is
            // formatted with an empty string.
            string trayShortcut = string.Empty;
            string keytext = this.GetTypingDetectionHotkeyDescription();
            if (! CommandHelper.IsNullOrEmpty(keytext))
            {
                trayShortcut = CommandDefinitions.Autocorrect_Message_StartLC + keytext + CommandProcessor.CommandDelimiter;
            }
            if (value)
            {
                this.ShowTrayBalloonMessage(CommandDefinitions.Autocorrect_Title_Started, 
                    String.Format(CommandDefinitions.Autocorrect_Message_DetectionStarted, trayShortcut), ToolTipIcon.Info);
            }
            else
            {
                this.ShowTrayBalloonMessage(CommandDefinitions.Autocorrect_Title_Finished, 
                    String.Format(CommandDefinitions.Autocorrect_Message_DetectionFinished, trayShortcut), ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// Returns an empty string when the detection hotkey is inactive or its value is 0.
        /// Otherwise it returns the configuration's description of the key, with the General_None
        /// text as the fallback.
        /// </summary>
        private string GetTypingDetectionHotkeyDescription()
        {
            ConfigurationManager manager = ConfigurationManager.Instance();
            SystemHotkey hotkey = manager.GetSystemHotkey(HotkeyTypes.KeystrokeDetection);
            string keytext = String.Empty;
            if (hotkey.IsActive)
            {
                if (hotkey.CurrentValue != 0)
                {
                    keytext = manager.GetHotkeyDescription(hotkey.CurrentValue, GeneralText.General_None);
                }
            }

            return keytext;
        }

        private void PasteClipboardHistory()
        {
            ShowClipboardPopup(false);
        }

        /// <summary>
        /// Brings the form forward before raising OnHelpCheckForUpdates.
        /// </summary>
        private void ShowUpdateMessage()
        {
            this.Display();
            this.ReportButtonClick(OnHelpCheckForUpdates);
        }
        #endregion

        #region Handling Mouse Events
        /// <summary>
        /// On a right click it shows a FormTrayHelper when useTrayHelper is set, or activates this
        /// form otherwise, then opens contextMenuGroup2 at the cursor. Any exception is logged and
        /// not rethrown.
        /// </summary>
        private void OnForm_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (this.useTrayHelper)
                    {
                        LogLibrary.Logger.Main.LogMessage("PROCESSING RIGHT BUTTON CLICK ON WINDOWS SYSTEM DETECTED!");
                        // showing form
                        if (this._tray == null || this._tray.Disposing || this._tray.IsDisposed)
                        {
                            LogLibrary.Logger.Main.LogMessage("SYSTEM IS NOT TOO QUICK AND WE NEED TO DEFINE A NEW TRAY HELPER INSTANCE");
                            this._tray = new FormTrayHelper();
                            this._tray.Deactivate += new EventHandler(this.timerApplicationhandle_Tick);
                        }
                        this._tray.DisplayForm();
                
                    }
                    else
                    {
                        this.Activate();
                    }

                    // The context menu opens on both paths, at the current cursor position rather
                    // than at the click point in the event args.
                    this.contextMenuGroup2.ShowPopup(Cursor.Position);
                }
            }
            catch (Exception exc)
            {
                LogLibrary.Logger.Main.LogException("Could not process right gesture", exc);
            }
        }
        #endregion
        #endregion 
	}
}
