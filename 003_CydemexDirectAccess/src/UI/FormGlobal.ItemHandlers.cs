/*
 * Handles the main ribbon window's user actions and carries out display requests sent to it. Most
 * ribbon, popup, tray-icon and panel handlers turn a click into an IGlobalView event through
 * RaiseViewChanged, reached directly or through one of three identical wrappers. In the other
 * direction, public methods such as SetDetectAbbreviationStatus, ChangeGlossaryView and
 * ShowLinkedConfirmOperationNotification update controls, and some of them hand their work to
 * UIThread or UIThreadInvoke. The context menu's BeforePopup handler finds the foreground
 * application's lower-cased file name and stores it in barButtonItem57.Tag, and the ignore-list
 * toggle later reads it from there, so the menu must open before that item can act. The
 * notification panel and _tablessControlTimer work as a pair: showing a message starts the timer,
 * a tick hides the panel once the pointer is outside it, and the close handlers stop the timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.UI
{
    public partial class FormGlobal : DevExpress.XtraBars.Ribbon.RibbonForm, IGlobalView
    {
        /// <summary>
        /// Takes the same path as barButtonItem18 and barButtonItem56, which also call
        /// CloseApplication(false).
        /// </summary>
        void btnCloseRibbon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseApplication(false);
        }

        void FormGlobal_Shown(object sender, EventArgs e)
        {
            // A UI action stored in _pendingUiAction is run from Shown, after the window and its
            // controls exist; if none is stored, showing the form does nothing more here.
            if (_pendingUiAction != null)
            {
                RunPendingUiAction();
            }
        }

        void btnActivateActiveWake_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Display();
        }

        void btnLogDisplay_Click(object sender, EventArgs e)
        {
            // The modifier checks use equality, so only Shift alone or Control alone does
            // anything; Shift+Control, other modifiers or a plain click leave this handler without
            // effect. bbMacroState forwards here, so the same rules apply to it.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it after the dialog returns.
                using (FormShowLog frmlog = new FormShowLog())
                {
                    // The log is handed over as a string taken when the dialog opens, so lines
                    // logged while it is open do not appear in it.
                    frmlog.Log = LogFileText.ToString();
                    frmlog.ShowDialog(this);
                }
            }
            else if (Control.ModifierKeys == Keys.Control)
            {
                FileSystemHelper.OpenLogFolder();
            }
        }

        /// <summary>
        /// Used both as a timer tick and as the handler for _tray.Deactivate. Each run hides
        /// contextMenuGroup2 and, when a live tray helper form exists, closes and disposes it.
        /// </summary>
        void timerApplicationhandle_Tick(object sender, System.EventArgs e)
        {
            try
            {
                LogLibrary.Logger.Main.LogMessage("Entering timerApplicationHandle_Tick");

                if (contextMenuGroup2 != null)
                {
                    contextMenuGroup2.HidePopup();
                }

                if (_tray != null)
                {
                    // A form already disposing or disposed is left alone, and _tray keeps its
                    // reference in that case.
                    if (!_tray.Disposing)
                    {
                        if (!_tray.IsDisposed)
                        {
                            LogLibrary.Logger.Main.LogMessage("Closing FormTrayHelper.");
                            // This handler is also attached to _tray.Deactivate. It is detached
                            // before Close so tearing the form down does not re-enter it.
                            _tray.Deactivate -= timerApplicationhandle_Tick;
                            _tray.Close();
                            _tray.Dispose();
                            // Clearing the reference makes every later run skip the whole tray
                            // block until _tray is set again.
                            _tray = null;
                        }
                    }
                }
            }
            catch (NullReferenceException nre)
            {
                // The exception is logged and not rethrown, so the tick or Deactivate handler
                // returns normally.
                LogLibrary.Logger.Main.LogMessage("Caught NullReference exception on AB set to null: {0}", nre);
            }
            
        }

        void btnDetectAbbreviation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the check state as it stands when ItemClick is raised.
            // barButtonItem63_ItemClick also forwards here.
            BarCheckItem buttonitem = e.Item as BarCheckItem;
            // The double negation cancels out: with Checked true, oldStatus is false and IsActive
            // becomes true. The event therefore carries the item's current Checked value.
            bool oldStatus = !buttonitem.Checked;

            DetectAbbreviationChangeEventArgs status = new DetectAbbreviationChangeEventArgs
                                                       {
                                                           IsActive = !oldStatus
                                                       };
            
            NotifyViewChange(OnAbbreviationDetectionStatusChange, status);
        }

        void tabGlossaries_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            GlossaryTypes nextviewType;
            // Any page other than _xtraTabPageClip is treated as the autosuggest view.
            if (_xtraTabControlViewContainer.SelectedTabPage == _xtraTabPageClip)
            {
                nextviewType = GlossaryTypes.Autocorrect;
            }
            else
            {
                nextviewType = GlossaryTypes.Autosuggest;
            }

            // Passes true so ChangeGlossaryView does not set the tab page again. The user has
            // already selected it, and only the layout and view type need to follow.
            ChangeGlossaryView(nextviewType, true);
        }

        void RibbonControl_CustomizationMenuShowing(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            // Hides the ribbon's right-click customization menu in every case.
            e.ShowCustomizationMenu = false;
        }

        void toolTip_ShowingHint(object sender, ToolTipControllerShowEventArgs e)
        {
            LogLibrary.Logger.Main.LogMessage("******ToolTipController showing");
            // Only the notification label's tip is held open. Every other control keeps the
            // controller's normal auto-hide, and every showing is logged.
            if (e.SelectedControl == _lblDocArticle)
            {
                // The notification tooltip on _lblDocArticle stays open instead of auto-hiding.
                e.AutoHide = false;
            }
        }

        void popupStartMenu_CloseUp(object sender, EventArgs e)
        {
            // Clears the bi flag when a popup closes. popupMenuLockdown, popupMenuGroup2 and
            // contextMenuGroup2 all forward their CloseUp here, so closing any of them resets it.
            if (bi)
            {
                bi = false;
            }
        }

        void HideHintOnMove(object sender, EventArgs e)
        {
            // Also runs when the form is activated, through DirectAccessMainForm_Activated, so a
            // command hint left open does not stay on screen after a move or activation.
            _commandsToolTipController.HideHint();
        }

        void HideHintOnDeactivate(object sender, EventArgs e)
        {
            _commandsToolTipController.HideHint();
        }

        private void FormGlobal_LinkToSite_ItemClick(object sender,
                                                     DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FileSystemHelper.OpenDownloadGlossariesLink();
        }

        /// <summary>
        /// Sets the check mark and rebuilds the title inside one UIThreadInvoke delegate, so the
        /// item's state, glyph, hint and the window title are updated together from the same active
        /// value.
        /// </summary>
        public void SetDetectAbbreviationStatus(bool active)
        {
            this.UIThreadInvoke(() =>
            {
                barButtonItem63.Checked = active;
                UpdateTitle(active);
            });
        }


        /// <summary>
        /// Updated the title of this form with the connected user label
        /// </summary>
        /// <param name="detectionEnabled">Whether abbreviation detection is enabled</param>
        private void UpdateTitle(bool detectionEnabled)
        {
            // Example: with database name "Work", the title is "Work" + TEXT_SPACE_DASH +
            // PROG_FULL_NAME + versionStatus. With an empty or null name, the separator is skipped
            // and the title starts with PROG_FULL_NAME.
            string title = _databaseName;
            if (!CommandHelper.IsNullOrEmpty(title))
            {
                title += Constants.TEXT_SPACE_DASH;
            }

            string versionStatus = Start.EditionName;
            // A licensed copy shows EditionName. Otherwise the suffix is TEXT_BRAND_EVAL while
            // evaluating the standard version, and TEXT_BRAND_INEVAL in every other unlicensed
            // case.
            if (!Start.IsLicensedCached)
            {
                versionStatus = Start.IsEvaluatingStandardVersion ? Constants.TEXT_BRAND_EVAL : Constants.TEXT_BRAND_INEVAL;
            }

            title = title + Constants.PROG_FULL_NAME + versionStatus;

            if (!detectionEnabled)
            {
                title += ResourceHelper.AbbreviationDetectionDisabled;
            }

            // Also refreshes barButtonItem63's glyph and hint, so they follow the same enabled
            // state as the title text.
            UpdateTitleColor(detectionEnabled);
            if (IsReadOnlyMode)
            {
                // The read-only mention always comes last, after the detection-disabled text when
                // both apply.
                title += Constants.TEXT_READ_ONLY_MENTION;
            }
            this.Text = title;
        }

        void UpdateTitleColor(bool detectionEnabled)
        {
            string detectionmsg = string.Empty;
            // This sets the glyph and hint of barButtonItem63, not a colour. The format argument {0} is empty
            // when no glossary is configured; otherwise it is the glossary name in parentheses.
            string userInterestGlos = GetUserInterestGlossaryFromConfig();
            if (!CommandHelper.IsNullOrEmpty(userInterestGlos))
            {
                detectionmsg = Helpers.Constants.TEXT_OPEN_PARENTHESIS + userInterestGlos + Helpers.Constants.TEXT_CLOSE_PARENTHESIS;
            }

            if (!detectionEnabled)
            {
                barButtonItem63.Glyph = ResourceHelper.ignore_16;
                // The hint is built from three constant pieces joined by TEXT_SPACE_DASH, then
                // used as one format string with detectionmsg as {0}. The enabled hint at the else
                // branch joins two pieces.
                barButtonItem63.Hint = String.Format(Constants.STRING_ABBREVIATION_DETECTION_DISABLED + Constants.TEXT_SPACE_DASH + Constants.STRING_ENABLE_DETEECTION + Constants.TEXT_SPACE_DASH + Constants.STRING_GLOSSARIES_CONTAINING_ENTRY, detectionmsg);
            }
            else
            {
                barButtonItem63.Glyph = ResourceHelper.bar_enabled;
                barButtonItem63.Hint = string.Format(Constants.STRING_DISABLE_DETECTION + Constants.TEXT_SPACE_DASH + Constants.STRING_GLOSSARIES_CONTAINING_ENTRY, detectionmsg);
            }
        }

        public void NotifyUpgradeAvailable()
        {
            // Each of these three presenter-facing calls only hands a ribbon or notification
            // change to UIThread and does nothing else itself.
            this.UIThread(() => AddRibbonButtonUpgrade());
        }

        public void NotifyMacroExecutionStopped()
        {
            this.UIThread(() => AddRibbonButtonStop());
        }

        public void ShowNagScreen()
        {
            this.UIThread(() => NotificationEmailNag());
        }

        public void HideWindow()
        {
            // Hide only makes the window invisible; the form, its controls and their state stay
            // alive for a later Display.
            Hide();
        }

        void genericGlossaries_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnGlossaries_Click();
        }

        void btnGlossaries_Click()
        {
            // Raises OnActivateCommands with no event data; genericGlossaries_Click is the ribbon
            // entry point that reaches it.
            NotifyViewChange(OnActivateCommands);
        }

        void TestPad_Enter(object sender, EventArgs e)
        {
            // Enter and Leave on the test pad report true and false through OnTestPadFocusChange,
            // so listeners can follow its focus. _memoEdit1_Enter and _memoEdit1_Leave forward to
            // these handlers.
            TestPadFocusChangeEventArgs args = new TestPadFocusChangeEventArgs();
            args.IsFocused = true;
            NotifyViewChange(OnTestPadFocusChange, args);
        }

        void TestPad_Leave(object sender, EventArgs e)
        {
            TestPadFocusChangeEventArgs args = new TestPadFocusChangeEventArgs();
            args.IsFocused = false;
            NotifyViewChange(OnTestPadFocusChange, args);
        }

        /// <summary>
        /// Is the test pad focused
        /// </summary>
        /// <returns></returns>
        public bool IsTestpadFocused()
        {
            bool result = false;
            // result is written inside the delegate and read after UIThreadInvoke returns; if the
            // delegate has not run by then, the method returns false.
            this.UIThreadInvoke(() =>
            {
                result = _memoEdit1.Focused;
            });

            return result;
        }

        public void ClearTestPad()
        {
        }

        /// <summary>
        /// Sets the always on top configuration
        /// </summary>
        /// <param name="top"></param>
        private void SetAlwaysOnTop(bool top)
        {
            // Applies the setting to the window and also stores it in the general configuration.
            // The check item SimpleDetailsPopupCheckItem reaches this method through its
            // CheckedChanged handler.
            base.TopMost = top;
            ConfigurationManager.Instance().GeneralConfigInfo.Topmost = top;
        }

        public void ChangeGlossaryView(GlossaryTypes typeOfGlossary, bool callingFromUi)
        {
            // Only Autocorrect maps to _xtraTabPageClip, and every other glossary type gets the
            // commands page and the autosuggest layout, matching tabGlossaries_SelectedPageChanged
            // in reverse.
            if (typeOfGlossary == GlossaryTypes.Autocorrect)
            {
                if (!callingFromUi)
                {
                    // When the page actually changes, setting SelectedTabPage raises
                    // SelectedPageChanged, which calls this method again with callingFromUi true.
                    // In that case the layout and UpdateGlossaryViewType run in the nested call
                    // and then once more here.
                    _xtraTabControlViewContainer.SelectedTabPage = _xtraTabPageClip;
                }
                ActivateAutocorrectLayout();
            }
            else
            {
                if (!callingFromUi)
                {
                    _xtraTabControlViewContainer.SelectedTabPage = _xtraTabPageCmds;
                }
                ActivateAutosuggestLayout();
            }
            UpdateGlossaryViewType(typeOfGlossary);
        }

        public void SetDisabledPanelVisibleState(bool visible)
        {
            DisabledPanel.Visible = visible;
        }

        private void FormGlobal_Closed(object sender, EventArgs e)
        {
            // OnFileApplicationExit is raised only from Closed, after the form has finished
            // closing.
            NotifyViewChange(OnFileApplicationExit);
        }

        private void FormGlobal_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnAddToIgnoreList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tag is set only by popupStartMenu_BeforePopup, and it holds the lower-cased file
            // name of the foreground application.
            if (barButtonItem57.Tag != null)
            {
                string appname = barButtonItem57.Tag as string;

                string applist = ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList;
                // Membership is an exact match against the separated entries of the stored list.
                // popupStartMenu_BeforePopup uses the same test to choose the Add or Remove caption,
                // so this toggle always matches what the menu showed.
                if (!IsInAppList(applist, appname))
                {
                    LogLibrary.Logger.Main.LogMessage("************Adding " + appname + " to app ignore list.*************");
                    // Example: list "a.exe" plus "b.exe" becomes "a.exe" + COMMA_SEPARATOR +
                    // "b.exe". An empty or null list becomes just "b.exe". Adding also turns
                    // ActivateIgnoreList on; removing never turns it off, even when the list ends
                    // up empty.
                    applist = string.IsNullOrEmpty(applist) ? appname : applist + Constants.COMMA_SEPARATOR + appname;
                    LogLibrary.Logger.Main.LogMessage("************IGNORE LIST SET TO TRUE *************");
                    ConfigurationManager.Instance().GeneralConfigInfo.ActivateIgnoreList = true;
                }
                else
                {
                    //removing from list
                    LogLibrary.Logger.Main.LogMessage("************Removing " + appname + " from app ignore list.*************");
                    // Entries exactly equal to the name are dropped and the rest are rejoined, so
                    // other entries and separators stay intact.
                    applist = string.Join(Constants.COMMA_SEPARATOR, Array.FindAll(applist.Split(new[] { Constants.COMMA_SEPARATOR }, StringSplitOptions.None), p => p != appname));
                }
                // The list is written back in both branches; configuration is the only place it is
                // stored.
                ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList = applist;
            }
        }

        private static bool IsInAppList(string applist, string appname)
        {
            // Null or empty lists contain nothing. The match is exact and case-sensitive, and
            // callers pass a lower-cased name, so an entry stored with capitals is never found.
            // Splitting with StringSplitOptions.None keeps empty entries, but they cannot equal a
            // non-empty name.
            return !string.IsNullOrEmpty(applist) && Array.IndexOf(applist.Split(new[] { Constants.COMMA_SEPARATOR }, StringSplitOptions.None), appname) >= 0;
        }

        private void popupStartMenu_BeforePopup(object sender, EventArgs e)
        {
            IntPtr activeWindow = FileSystemHelper.GetActiveWindowHandle(true);
            string appPath = FileSystemHelper.GetApplicationFromWinhandle(true, activeWindow, true);
            string appname = string.Empty;
            if (!string.IsNullOrEmpty(appPath))
            {
                // Path.GetFileName keeps only the last path segment, so "dir\Editor.EXE" becomes
                // "editor.exe" after ToLower. Lower-casing makes this name match the way entries
                // are added to the list.
                appname = Path.GetFileName(appPath);
                if (!string.IsNullOrEmpty(appname))
                {
                    appname = appname.ToLower();
                }
            }

            if (string.IsNullOrEmpty(appname))
            {
                // With no foreground application name, the ignore item is hidden and its Tag keeps
                // whatever value it had before.
                barButtonItem57.Visibility = BarItemVisibility.Never;
            }
            else
            {
                barButtonItem57.Visibility = BarItemVisibility.Always;
                string applist = ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList;
                if (IsInAppList(applist, appname))
                {
                    // The caption, hint and glyph all reflect the current membership, and the same
                    // name goes into Tag. A click then toggles exactly the state the menu showed.
                    barButtonItem57.Caption = string.Format(ResourceHelper.RemoveFromIgnoreList, appname);
                    barButtonItem57.Hint = string.Format(ResourceHelper.ApplicationIgnoreListTooltip, appname);
                    barButtonItem57.Tag = appname;
                    barButtonItem57.Glyph = ResourceHelper.ignore_16;
                }
                else
                {
                    barButtonItem57.Caption = string.Format(ResourceHelper.AddToIgnoreList, appname);
                    barButtonItem57.Hint = string.Format(ResourceHelper.AddIgnoreListTooltip, appname);
                    barButtonItem57.Tag = appname;
                    barButtonItem57.Glyph = null;
                }
            }

            ICommandInfo cmd = null;
            // OnLastExecutedCommandInfo is used as a query: a subscriber fills args.CurrentCommand. With no subscriber,
            // cmd stays null and the edit item is hidden.
            if (OnLastExecutedCommandInfo != null)
            {
                ViewCommandChangeEventArgs args = new ViewCommandChangeEventArgs();
                OnLastExecutedCommandInfo(this, args);
                cmd = args.CurrentCommand;
            }

            string caption = ResourceHelper.EditLastExecutedCommand;
            if (cmd != null)
            {
                barButtonItem118.Visibility = BarItemVisibility.Always;
                // Any glossary that is not autosuggest is treated as autocorrect, which selects
                // the EditAutocorrect format; autosuggest uses EditPhrase. The command's
                // description fills {0} in either format.
                bool autocorrect = !cmd.Glossary.IsAutosuggest();
                caption = string.Format(autocorrect ? ResourceHelper.EditAutocorrect : ResourceHelper.EditPhrase, cmd.DescriptionText);

                try
                {
                    // A negative ImageIndex means no icon. An index outside
                    // _imageCollectionSmartTemplates throws; the exception is caught and logged,
                    // and the item is left without a glyph.
                    if (cmd.ImageIndex > -1)
                    {
                        barButtonItem118.Glyph = _imageCollectionSmartTemplates.Images[cmd.ImageIndex];
                    }
                    else
                    {
                        barButtonItem118.Glyph = null;
                    }
                }
                catch (Exception ex)
                {
                    LogLibrary.Logger.Main.LogException("Exception fetching image. ", ex);
                    barButtonItem118.Glyph = null;
                }
            }
            else
            {
                barButtonItem118.Visibility = BarItemVisibility.Never;
                barButtonItem118.Glyph = null;
            }

            // When no command is found, the caption falls back to EditLastExecutedCommand,
            // although the item is hidden in that case.
            barButtonItem118.Caption = caption;

            if (IsReadOnlyMode)
            {
                // Read-only mode hides these three items after all the checks above. Between them
                // they raise OnCommandEditLast, OnCommandAddSelectedText and
                // OnCommandNewAutosuggest.
                barButtonItem118.Visibility = BarItemVisibility.Never;
                barButtonItem59.Visibility = BarItemVisibility.Never;
                barButtonItem62.Visibility = BarItemVisibility.Never;
            }
        }

        #region Handlers InitializeComponent wires: each joins its control to what the window does for it
        /// <summary>
        /// Several items share one action: barButtonItem14 and 113 both import, barButtonItem46 and
        /// bbAnnounceMessages both refresh linked glossaries, bbCurrentMacro and barButtonItem118
        /// both edit the last command, and barButtonItem105 and 59 both add the selected text.
        /// </summary>
        void bbMenuItemEditDetails_ItemClick(object sender, ItemClickEventArgs e) { RequestOpenDatabaseDialog(); }
        void barStaticItem1_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnFileReload); }
        void bbMenuItemDuplicate_ItemClick(object sender, ItemClickEventArgs e) { RequestNewDatabaseCreation(true); }
        void bbMenuItemSimple_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnFileDatabaseClose); }
        void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryImport); }
        void bbMenuItemProperties_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnViewShowOptions); }
        void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e) { CloseApplication(false); }
        /// <summary>
        /// Reads the item's Checked value, which already holds the new state when CheckedChanged is
        /// raised, and passes it to SetAlwaysOnTop.
        /// </summary>
        void SimpleDetailsPopupCheckItem_CheckedChanged(object sender, ItemClickEventArgs e) { SetAlwaysOnTop(SimpleDetailsPopupCheckItem.Checked); }
        void barButtonItem27_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryNew); }
        void barButtonItem47_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryRename); }
        void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryDelete); }
        void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryGroupNew); }
        void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryLinkedRefresh); }
        void barButtonItem106_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryLinkOpenFolder); }
        void barButtonItem108_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryGroupDelete); }
        void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e) { GlossaryActiveCheckItem_ItemClick(sender, e); }
        void bbMacroStart_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryMoveUp); }
        void bbMacroEnd_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryMoveDown); }
        void bbMacroExecList_CustomGetItemData(object sender, EventArgs e) { OnAddToGroupMenu_Popup(sender, e); }
        void bbMacroExecList_CustomCloseUp(object sender, EventArgs e) { OnAddToGroupMenu_CloseUp(sender, e); }
        void barButtonItem113_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryImport); }
        void barButtonItem90_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryExport); }
        void barButtonItem91_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryUnlink); }
        void barButtonItem114_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryLinkedRefreshAll); }
        void barButtonItem116_ItemClick(object sender, ItemClickEventArgs e) { OnTools_ToggleLinkedFiles(sender, e); }
        void barButtonItem88_ItemClick(object sender, ItemClickEventArgs e) { on_Sharing_ExportShared(sender, e); }
        void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryLinkedExport); }
        void barButtonItem115_ItemClick(object sender, ItemClickEventArgs e) { on_Sharing_ImportShared(sender, e); }
        void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryCollapseAll); }
        void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryExpandAll); }
        void bbAnnounceMessages_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnGlossaryLinkedRefresh); }
        void popupMenuLockdown_CloseUp(object sender, EventArgs e) { popupStartMenu_CloseUp(sender, e); }
        void bbPaste_ItemClick(object sender, ItemClickEventArgs e) { OnTools_NewPhrase(sender, e); }
        void barButtonItem82_ItemClick(object sender, ItemClickEventArgs e) { OnTools_StartApplication(sender, e); }
        void barButtonItem83_ItemClick(object sender, ItemClickEventArgs e) { OnTools_OpenWebpageNewPhrase(sender, e); }
        void barButtonItem84_ItemClick(object sender, ItemClickEventArgs e) { OnTools_ComposeEmailNewPhrase(sender, e); }
        void barButtonItem105_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandAddSelectedText); }
        void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandDeleteSelected); }
        void bbBackup_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandDuplicate); }
        void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandSelectAll); }
        void barButtonItem39_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandRun); }
        void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandChangeIcon); }
        void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandResetIcon); }
        void barButtonItem117_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandInstantExecution); }
        void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandClearShort); }
        void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandAssignDefaultShort); }
        void barButtonGroup1_CustomGetItemData(object sender, EventArgs e) { OnAddingGlossaryGroupToIcon(sender, e); }
        void barButtonGroup1_CustomCloseUp(object sender, EventArgs e) { OnSubMenu_Popup(sender, e); }
        void popupMenuGroup2_CloseUp(object sender, EventArgs e) { popupStartMenu_CloseUp(sender, e); }
        void barButtonItem130_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnHelpRegister); }
        void barButtonItem104_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnHelpBuyNow); }
        void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e) { OnTools_Options(sender, e); }
        void barButtonItem98_ItemClick(object sender, ItemClickEventArgs e) { OnTools_Statistics(sender, e); }
        void bbPhraseExpander_ItemClick(object sender, ItemClickEventArgs e) { OnHelp_Documentation(sender, e); }
        void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e) { OnHelp_Support(sender, e); }
        void bbModMgr_ItemClick(object sender, ItemClickEventArgs e) { OnHelp_CheckForUpdates(sender, e); }
        void bbDesign_ItemClick(object sender, ItemClickEventArgs e) { OnHelp_About(sender, e); }
        void bbMacroState_ItemClick(object sender, ItemClickEventArgs e) { btnLogDisplay_Click(sender, e); }
        void barButtonItem103_ItemClick(object sender, ItemClickEventArgs e) { OnHelp_Purchase(sender, e); }
        void bbCurrentMacro_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandEditLast); }
        /// <summary>
        /// The abbreviation-detection button goes through btnDetectAbbreviation_ItemClick, so the
        /// event reports its current Checked state.
        /// </summary>
        void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e) { btnDetectAbbreviation_ItemClick(sender, e); }
        void barButtonItem55_ItemClick(object sender, ItemClickEventArgs e) { Display(); }
        void barButtonItem118_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandEditLast); }
        void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e) { btnAddToIgnoreList_ItemClick(sender, e); }
        void barButtonItem59_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandAddSelectedText); }
        void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnCommandNewAutosuggest); }
        void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e) { RaiseViewChanged(OnViewShowOptions); }
        void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e) { CloseApplication(false); }
        /// <summary>
        /// Opening contextMenuGroup2 refreshes the ignore-list item, its Tag and the last-command
        /// item before the menu appears.
        /// </summary>
        void contextMenuGroup2_Popup(object sender, EventArgs e) { popupStartMenu_BeforePopup(sender, e); }
        void contextMenuGroup2_CloseUp(object sender, EventArgs e) { popupStartMenu_CloseUp(sender, e); }
        /// <summary>
        /// Clicking the balloon tip runs the stored trayNotificationOperation; when none is stored,
        /// the click does nothing.
        /// </summary>
        void _structNotifyIcon_BalloonTipClicked(object sender, EventArgs e) { if (trayNotificationOperation != null) trayNotificationOperation(); }
        void _structNotifyIcon_DoubleClick(object sender, EventArgs e) { notifyIcon_DoubleClick(sender, e); }
        void _structNotifyIcon_MouseDown(object sender, MouseEventArgs e) { OnForm_MouseClick(sender, e); }
        void _structNotifyIcon_MouseUp(object sender, MouseEventArgs e) { OnNotifyIcon_Mouse_Up(sender, e); }
        void _btnDocCloseArrow_Click(object sender, EventArgs e) { HideNotificationPanel(sender, e); }
        void _picDocCloseButton_Click(object sender, EventArgs e) { HideNotificationPanel(sender, e); }
        void _picDocCloseArrow_Click(object sender, EventArgs e) { HideNotificationPanel(sender, e); }
        /// <summary>
        /// These two handlers pass null as the ItemClickEventArgs, so the help handler receives no
        /// item data from them.
        /// </summary>
        void _btnDocShowInHelpCenter_Click(object sender, EventArgs e) { BarButtonItem_HELP_Help_ItemClick(sender, null); }
        void _lblDocumentation_Click(object sender, EventArgs e) { BarButtonItem_HELP_Help_ItemClick(sender, null); }
        /// <summary>
        /// Each tick of the panel timer runs the pointer check in timerControlPanelHide_Tick.
        /// </summary>
        void _tablessControlTimer_Tick(object sender, EventArgs e) { timerControlPanelHide_Tick(sender, e); }
        void _memoEdit1_Enter(object sender, EventArgs e) { TestPad_Enter(sender, e); }
        void _memoEdit1_Leave(object sender, EventArgs e) { TestPad_Leave(sender, e); }
        void _textEdit1_DoubleClick(object sender, EventArgs e) { RaiseViewChanged(OnCurrentPhraseResetRequest); }
        void _layoutControl1_MouseMove(object sender, MouseEventArgs e) { focusDetailPanel_MouseMove(sender, e); }
        void layoutControlItem3_MouseDown(object sender, MouseEventArgs e) { focusDetailPanel_MouseDown(sender, e); }
        void layoutControlItem3_MouseUp(object sender, MouseEventArgs e) { focusDetailPanel_MouseUp(sender, e); }
        void _xtraTabControlViewContainer_SelectedPageChanged(object sender, TabPageChangedEventArgs e) { tabGlossaries_SelectedPageChanged(sender, e); }
        void _ribbon_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e) { RibbonControl_CustomizationMenuShowing(sender, e); }
        void _commandsToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e) { toolTip_ShowingHint(sender, e); }
        void DirectAccessMainForm_Activated(object sender, EventArgs e) { HideHintOnMove(sender, e); }
        #endregion

        #region Reporting paths: each raises the IGlobalView event it is given
        /// <summary>
        /// All three wrappers pass their arguments straight to RaiseViewChanged, with e defaulting
        /// to null, so it makes no difference which one a handler uses.
        /// </summary>
        private void strictViewChangeEventHandler_notify(EventHandler<ViewChangeEventArgs> eh, ViewChangeEventArgs e = null) { RaiseViewChanged(eh, e); }
        private void ReportButtonClick(EventHandler<ViewChangeEventArgs> eh, ViewChangeEventArgs e = null) { RaiseViewChanged(eh, e); }
        private void NotifyViewChange(EventHandler<ViewChangeEventArgs> eh, ViewChangeEventArgs e = null) { RaiseViewChanged(eh, e); }
        #endregion

        void HideNotificationPanel(object sender, EventArgs e)
        {
            // Stopping the timer together with hiding the panel keeps later ticks from testing the
            // pointer against a panel that is already hidden.
            _panelControlDocumentationViewContainer.Visible = false;
            _tablessControlTimer.Stop();
        }

        private void timerControlPanelHide_Tick(object sender, EventArgs e)
        {
            // The pointer position is in screen coordinates and is converted to the panel's client
            // coordinates before the test. Example: a panel at screen (100,200) with a 300x50
            // client area and the pointer at (150,260) gives client point (50,60), which is
            // outside, so the panel is hidden. The panel stays up only while the pointer is over
            // it at each tick.
            if (_panelControlDocumentationViewContainer != null)
            {
                // get position of mouse
                Point p = Cursor.Position;

                // get position of the notification panel
                Rectangle aRect = _panelControlDocumentationViewContainer.ClientRectangle;

                // if mouse is outside of the notification panel
                if (!aRect.Contains(_panelControlDocumentationViewContainer.PointToClient(p)))
                {
                    // stop the timer and hide the panel
                    _tablessControlTimer.Stop();
                    _panelControlDocumentationViewContainer.Visible = false;
                }
            }
        }
        public void ShowLinkedConfirmOperationNotification(NotificationMessage msg)
        {
            _lblDocArticle.Text = msg.Title;
            // Stopping and then restarting the timer at the end gives each new message a full
            // interval, counted from when it is shown.
            _tablessControlTimer.Stop();

            if (msg.IsWarning)
            {
                // Warnings use an orange-red label and the warning icon; every other message uses
                // sea green and the same enabled icon as barButtonItem63's enabled state.
                _lblDocArticle.Appearance.ForeColor = Color.FromKnownColor(KnownColor.OrangeRed);
                _lblDocArticle.Appearance.Image = ResourceHelper.warning16;
            }
            else
            {
                _lblDocArticle.Appearance.ForeColor = Color.FromKnownColor(KnownColor.SeaGreen);
                _lblDocArticle.Appearance.Image = ResourceHelper.bar_enabled;
            }

            SuperToolTip superTip1 = new SuperToolTip();
            // HTML text is allowed, so markup in the title or message is rendered instead of shown
            // literally. Width is capped at 500.
            superTip1.AllowHtmlText = DefaultBoolean.True;
            superTip1.MaxWidth = 500;

            // With no message body, the tip shows the title as a single plain item. Otherwise it
            // shows the title as a heading with the label's current icon, followed by the message.
            if (CommandHelper.IsNullOrEmpty(msg.Message))
            {
                ToolTipItem item1 = superTip1.Items.Add(msg.Title);
                _lblDocArticle.SuperTip = superTip1;
            }
            else
            {
                ToolTipTitleItem item2 = superTip1.Items.AddTitle(msg.Title);
                item2.Image = _lblDocArticle.Appearance.Image;
                superTip1.Items.Add(msg.Message);
            }
            _lblDocArticle.SuperTip = superTip1;

            // The panel stays visible until a timer tick finds the pointer outside it or a close
            // control is used. The label's tip itself does not auto-hide, because of
            // toolTip_ShowingHint.
            _panelControlDocumentationViewContainer.Visible = true;
            _tablessControlTimer.Start();
        }

        private void WelcomeScreenControl_ButtonOKClicked(object sender, WelcomeScreenEventArgs e)
        {
            // Passes the welcome screen's event data on through OnWelcomeScreenAction, with this
            // form as the sender.
            OnWelcomeScreenAction(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, when disposing is
            // true, and never from a finalizer. The base form's disposal then runs in every case.
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
