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
        void btnCloseRibbon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseApplication(false);
        }

        void FormGlobal_Shown(object sender, EventArgs e)
        {
            if (S != null)
            {
                S();
            }
        }

        void btnActivateActiveWake_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Display();
        }

        void btnLogDisplay_Click(object sender, EventArgs e)
        {
            // The modifiers must match exactly. Shift+Ctrl or a plain click does nothing.
            if (Control.ModifierKeys == Keys.Shift)
            {
                using (FormShowLog frmlog = new FormShowLog())
                {
                    // The dialog gets a string snapshot taken when it opens.
                    frmlog.Log = W.ToString();
                    frmlog.ShowDialog(this);
                }
            }
            else if (Control.ModifierKeys == Keys.Control)
            {
                FileSystemHelper.OpenLogFolder();
            }
        }

        void timerApplicationhandle_Tick(object sender, System.EventArgs e)
        {
            try
            {
                LogLibrary.Logger.Main.LogMessage("Entering timerApplicationHandle_Tick");

                if (CG != null)
                {
                    CG.HidePopup();
                }

                if (AB != null)
                {
                    // A form already disposing or disposed is left alone, and AB keeps its
                    // reference in that case.
                    if (!AB.Disposing)
                    {
                        if (!AB.IsDisposed)
                        {
                            LogLibrary.Logger.Main.LogMessage("Closing FormTrayHelper.");
                            // This handler is also attached to AB.Deactivate. It is detached
                            // before Close so tearing the form down does not re-enter it.
                            AB.Deactivate -= timerApplicationhandle_Tick;
                            AB.Close();
                            AB.Dispose();
                            AB = null;
                        }
                    }
                }
            }
            catch (NullReferenceException nre)
            {
                // A NullReferenceException is logged and swallowed so the tick never propagates
                // it.
                LogLibrary.Logger.Main.LogMessage("Caught NullReference exception on AB set to null: {0}", nre);
            }
            
        }

        void btnDetectAbbreviation_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem buttonitem = e.Item as BarCheckItem;
            // The two negations cancel, so IsActive always equals buttonitem.Checked as read
            // inside this click handler. The cast assumes the clicked item is a BarCheckItem.
            bool oldStatus = !buttonitem.Checked;

            DetectAbbreviationChangeEventArgs status = new DetectAbbreviationChangeEventArgs
                                                       {
                                                           IsActive = !oldStatus
                                                       };
            
            NotifyViewChange(ED, status);
        }

        void tabGlossaries_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            GlossaryTypes nextviewType;
            // Any page other than FH is treated as the autosuggest view.
            if (EH.SelectedTabPage == FH)
            {
                nextviewType = GlossaryTypes.Autocorrect;
            }
            else
            {
                nextviewType = GlossaryTypes.Autosuggest;
            }

            // true means the tab already shows the chosen page, so ChangeGlossaryView only
            // switches the layout and does not set the page again.
            ChangeGlossaryView(nextviewType, true);
        }

        void RibbonControl_CustomizationMenuShowing(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }

        void toolTip_ShowingHint(object sender, ToolTipControllerShowEventArgs e)
        {
            LogLibrary.Logger.Main.LogMessage("******ToolTipController showing");
            if (e.SelectedControl == PJ)
            {
                // The notification tooltip on PJ stays open instead of auto-hiding.
                e.AutoHide = false;
            }
        }

        void popupStartMenu_CloseUp(object sender, EventArgs e)
        {
            if (bi)
            {
                bi = false;
            }
        }

        void HideHintOnMove(object sender, EventArgs e)
        {
            // The hint is hidden on move and on deactivation so it never floats away from the
            // form.
            QH.HideHint();
        }

        void HideHintOnDeactivate(object sender, EventArgs e)
        {
            QH.HideHint();
        }

        private void FormGlobal_LinkToSite_ItemClick(object sender,
                                                     DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FileSystemHelper.OpenDownloadGlossariesLink();
        }

        public void SetDetectAbbreviationStatus(bool active)
        {
            this.UIThreadInvoke(() =>
            {
                IG.Checked = active;
                UpdateTitle(active);
            });
        }


        /// <summary>
        /// Updated the title of this form with the connected user label
        /// </summary>
        /// <param name="detectionEnabled">Whether abbreviation detection is enabled</param>
        private void UpdateTitle(bool detectionEnabled)
        {
            // The title is built in this order: user label, then a separator only when the label
            // is non-empty, then the program name, then the edition or evaluation status, then the
            // disabled and read-only suffixes.
            string title = LD;
            if (!CommandHelper.IsNullOrEmpty(title))
            {
                title += Constants.TEXT_SPACE_DASH;
            }

            string versionStatus = Start.EditionName;
            // The edition name is shown only when the licence is cached. Otherwise one of the two
            // evaluation brands replaces it.
            if (!Start.IsLicensedCached)
            {
                versionStatus = Start.IsEvaluatingStandardVersion ? Constants.TEXT_BRAND_EVAL : Constants.TEXT_BRAND_INEVAL;
            }

            title = title + Constants.PROG_FULL_NAME + versionStatus;

            if (!detectionEnabled)
            {
                title += ResourceHelper.AbbreviationDetectionDisabled;
            }

            UpdateTitleColor(detectionEnabled);
            if (IsReadOnlyMode)
            {
                title += Constants.TEXT_READ_ONLY_MENTION;
            }
            this.Text = title;
        }

        void UpdateTitleColor(bool detectionEnabled)
        {
            string detectionmsg = string.Empty;
            // This sets the glyph and hint of IG, not a colour. The format argument {0} is empty
            // when no glossary is configured; otherwise it is the glossary name in parentheses.
            string userInterestGlos = GetUserInterestGlossaryFromConfig();
            if (!CommandHelper.IsNullOrEmpty(userInterestGlos))
            {
                detectionmsg = Helpers.Constants.TEXT_OPEN_PARENTHESIS + userInterestGlos + Helpers.Constants.TEXT_CLOSE_PARENTHESIS;
            }

            if (!detectionEnabled)
            {
                IG.Glyph = ResourceHelper.ignore_16;
                IG.Hint = String.Format(Constants.STRING_ABBREVIATION_DETECTION_DISABLED + Constants.TEXT_SPACE_DASH + Constants.STRING_ENABLE_DETEECTION + Constants.TEXT_SPACE_DASH + Constants.STRING_GLOSSARIES_CONTAINING_ENTRY, detectionmsg);
            }
            else
            {
                IG.Glyph = ResourceHelper.bar_enabled;
                IG.Hint = string.Format(Constants.STRING_DISABLE_DETECTION + Constants.TEXT_SPACE_DASH + Constants.STRING_GLOSSARIES_CONTAINING_ENTRY, detectionmsg);
            }
        }

        public void NotifyUpgradeAvailable()
        {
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
            Hide();
        }

        void genericGlossaries_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnGlossaries_Click();
        }

        void btnGlossaries_Click()
        {
            NotifyViewChange(VC);
        }

        void TestPad_Enter(object sender, EventArgs e)
        {
            TestPadFocusChangeEventArgs args = new TestPadFocusChangeEventArgs();
            args.IsFocused = true;
            NotifyViewChange(AD, args);
        }

        void TestPad_Leave(object sender, EventArgs e)
        {
            TestPadFocusChangeEventArgs args = new TestPadFocusChangeEventArgs();
            args.IsFocused = false;
            NotifyViewChange(AD, args);
        }

        /// <summary>
        /// Is the test pad focused
        /// </summary>
        /// <returns></returns>
        public bool IsTestpadFocused()
        {
            bool result = false;
            // result is read after the call, so this relies on UIThreadInvoke running the delegate
            // before it returns.
            this.UIThreadInvoke(() =>
            {
                result = UI.Focused;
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
            // The window state and the stored Topmost setting are always changed together.
            base.TopMost = top;
            ConfigurationManager.Instance().GeneralConfigInfo.Topmost = top;
        }

        public void ChangeGlossaryView(GlossaryTypes typeOfGlossary, bool callingFromUi)
        {
            if (typeOfGlossary == GlossaryTypes.Autocorrect)
            {
                // Setting the page raises tabGlossaries_SelectedPageChanged when the page really
                // changes. That re-enters this method with callingFromUi true before the layout
                // below runs.
                if (!callingFromUi)
                {
                    EH.SelectedTabPage = FH;
                }
                ActivateAutocorrectLayout();
            }
            else
            {
                if (!callingFromUi)
                {
                    EH.SelectedTabPage = GH;
                }
                ActivateAutosuggestLayout();
            }
            UpdateGlossaryViewType(typeOfGlossary);
        }

        public void SetDisabledPanelVisibleState(bool visible)
        {
            AI.Visible = visible;
        }

        private void FormGlobal_Closed(object sender, EventArgs e)
        {
            NotifyViewChange(KD);
        }

        private void FormGlobal_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnAddToIgnoreList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tag is set only by popupStartMenu_BeforePopup, to the lower-cased file name of the
            // foreground application.
            if (EG.Tag != null)
            {
                string appname = EG.Tag as string;

                string applist = ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList;
                // Membership is a substring test on the stored list. popupStartMenu_BeforePopup
                // uses the same test to choose the Add or Remove caption, so this toggle always
                // matches what the menu showed.
                if (string.IsNullOrEmpty(applist) || !applist.Contains(appname))
                {
                    LogLibrary.Logger.Main.LogMessage("************Adding " + appname + " to app ignore list.*************");
                    applist = string.IsNullOrEmpty(applist) ? appname : applist + Constants.COMMA_SEPARATOR + appname;
                    LogLibrary.Logger.Main.LogMessage("************IGNORE LIST SET TO TRUE *************");
                    // Adding an application also switches the ignore list on. Removing one leaves
                    // that flag unchanged.
                    ConfigurationManager.Instance().GeneralConfigInfo.ActivateIgnoreList = true;
                }
                else
                {
                    //removing from list
                    LogLibrary.Logger.Main.LogMessage("************Removing " + appname + " from app ignore list.*************");
                    // The entry is removed together with its following separator first, so a first
                    // or middle entry leaves no empty slot. The bare-name replace then catches a
                    // last or only entry. Both are plain substring replaces over the whole list.
                    applist = applist.Replace(appname + Constants.COMMA_SEPARATOR, string.Empty);
                    applist = applist.Replace(appname, string.Empty);
                }
                ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList = applist;
            }
        }

        private void popupStartMenu_BeforePopup(object sender, EventArgs e)
        {
            // The file name is lower-cased, so names stored in the ignore list through this menu
            // are always lower case.
            IntPtr activeWindow = FileSystemHelper.GetActiveWindowHandle(true);
            string appPath = FileSystemHelper.GetApplicationFromWinhandle(true, activeWindow, true);
            string appname = string.Empty;
            if (!string.IsNullOrEmpty(appPath))
            {
                appname = Path.GetFileName(appPath);
                if (!string.IsNullOrEmpty(appname))
                {
                    appname = appname.ToLower();
                }
            }

            if (string.IsNullOrEmpty(appname))
            {
                // With no resolvable foreground application, the ignore item is hidden and its Tag
                // keeps its last value.
                EG.Visibility = BarItemVisibility.Never;
            }
            else
            {
                EG.Visibility = BarItemVisibility.Always;
                string applist = ConfigurationManager.Instance().GeneralConfigInfo.AppIgnoreList;
                if (!string.IsNullOrEmpty(applist) && applist.Contains(appname))
                {
                    EG.Caption = string.Format(ResourceHelper.RemoveFromIgnoreList, appname);
                    EG.Hint = string.Format(ResourceHelper.ApplicationIgnoreListTooltip, appname);
                    EG.Tag = appname;
                    EG.Glyph = ResourceHelper.ignore_16;
                }
                else
                {
                    EG.Caption = string.Format(ResourceHelper.AddToIgnoreList, appname);
                    EG.Hint = string.Format(ResourceHelper.AddIgnoreListTooltip, appname);
                    EG.Tag = appname;
                    EG.Glyph = null;
                }
            }

            ICommandInfo cmd = null;
            // HD is used as a query: a subscriber fills args.CurrentCommand. With no subscriber,
            // cmd stays null and the edit item is hidden.
            if (HD != null)
            {
                ViewCommandChangeEventArgs args = new ViewCommandChangeEventArgs();
                HD(this, args);
                cmd = args.CurrentCommand;
            }

            string caption = ResourceHelper.EditLastExecutedCommand;
            if (cmd != null)
            {
                FG.Visibility = BarItemVisibility.Always;
                // Autosuggest glossaries get the phrase caption; every other glossary gets the
                // autocorrect caption.
                bool autocorrect = !cmd.Glossary.IsAutosuggest();
                caption = string.Format(autocorrect ? ResourceHelper.EditAutocorrect : ResourceHelper.EditPhrase, cmd.DescriptionText);

                try
                {
                    // A negative ImageIndex means no image. Any failure fetching the image is
                    // logged and leaves no glyph rather than aborting the menu.
                    if (cmd.ImageIndex > -1)
                    {
                        FG.Glyph = VF.Images[cmd.ImageIndex];
                    }
                    else
                    {
                        FG.Glyph = null;
                    }
                }
                catch (Exception ex)
                {
                    LogLibrary.Logger.Main.LogException("Exception fetching image. ", ex);
                    FG.Glyph = null;
                }
            }
            else
            {
                FG.Visibility = BarItemVisibility.Never;
                FG.Glyph = null;
            }

            FG.Caption = caption;

            // This runs last so read-only mode hides these items whatever visibility was set
            // above.
            if (IsReadOnlyMode)
            {
                FG.Visibility = BarItemVisibility.Never;
                GG.Visibility = BarItemVisibility.Never;
                HG.Visibility = BarItemVisibility.Never;
            }
        }

        private void FormGlobal_Load(object sender, EventArgs e)
        {
        }

        void HideNotificationPanel(object sender, EventArgs e)
        {
            OI.Visible = false;
            RI.Stop();
        }

        private void timerControlPanelHide_Tick(object sender, EventArgs e)
        {
            if (OI != null)
            {
                // get position of mouse
                Point p = Cursor.Position;

                // get position of the notification panel
                Rectangle aRect = OI.ClientRectangle;

                // if mouse is outside of the notification panel
                if (!aRect.Contains(OI.PointToClient(p)))
                {
                    // stop the timer and hide the panel
                    RI.Stop();
                    OI.Visible = false;
                }
            }
        }
        public void ShowLinkedConfirmOperationNotification(NotificationMessage msg)
        {
            PJ.Text = msg.Title;
            // The hide timer is stopped first so a tick left over from the previous notification
            // cannot hide this one early. It restarts only after the panel is visible.
            RI.Stop();

            if (msg.IsWarning)
            {
                PJ.Appearance.ForeColor = Color.FromKnownColor(KnownColor.OrangeRed);
                PJ.Appearance.Image = ResourceHelper.warning16;
            }
            else
            {
                PJ.Appearance.ForeColor = Color.FromKnownColor(KnownColor.SeaGreen);
                PJ.Appearance.Image = ResourceHelper.bar_enabled;
            }

            SuperToolTip superTip1 = new SuperToolTip();
            superTip1.AllowHtmlText = DefaultBoolean.True;
            // HTML text is allowed, so markup in the title or message is rendered.
            superTip1.MaxWidth = 500;

            // With no message the tip is a single plain item. Otherwise it is a title with the
            // status image followed by the message body.
            if (CommandHelper.IsNullOrEmpty(msg.Message))
            {
                ToolTipItem item1 = superTip1.Items.Add(msg.Title);
                PJ.SuperTip = superTip1;
            }
            else
            {
                ToolTipTitleItem item2 = superTip1.Items.AddTitle(msg.Title);
                item2.Image = PJ.Appearance.Image;
                superTip1.Items.Add(msg.Message);
            }
            PJ.SuperTip = superTip1;

            OI.Visible = true;
            RI.Start();
        }

        private void WelcomeScreenControl_ButtonOKClicked(object sender, WelcomeScreenEventArgs e)
        {
            FB(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // bj is disposed only on explicit disposal, before the base form releases its
            // components.
            if (disposing && (bj != null))
            {
                bj.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
