/*
 * Carries the main ribbon form's view work: the IGlobalView members that callers drive, the tray
 * balloons, and the autosuggest and clipboard popups. Many members wrap their body in UIThread,
 * while others set controls directly. The autosuggest popup lives in _autocompleteForm, and
 * IsAutosuggestLive treats a null or disposed form as gone. Showing the popup rebuilds it when it
 * is gone, then fills and places it; hiding and navigation do nothing without a live popup. The
 * clipboard popup is kept in _enhancedClipboardForm, is rebuilt only once it is null or disposed,
 * and reports its opening and closing through RaiseViewChanged.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Cydemex.DirectAccess.DataLayer;

using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.CommandDetails;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.UI
{
    public partial class FormGlobal : RibbonForm, IGlobalView
    {
        private delegate int AddBitmapIconDelegate(ImagesManager manager, Bitmap smallIcon);

        private delegate int AddFileIconDelegate(ImagesManager manager, string filename, Icon smallIcon);

        /// <summary>
        /// Hide is requested only when IsSuggestionViewAlive() returns true and _autocompleteForm is already visible, so calling this
        /// when nothing is shown does nothing.
        /// </summary>
        private void CloseSuggestionViewIfOpened()
        {
            if (IsSuggestionViewAlive())
            {
                if (_autocompleteForm.Visible)
                {
                    _autocompleteForm.RequestHide();
                }
            }
        }

        /// <summary>
        /// A missing or empty stored upgrade string always hides UpgradeIcon; otherwise UpgradeIcon shows only when
        /// LastVersionInfo.IsNewVersion accepts the stored value.
        /// </summary>
        private void UpdateUpgradeAvailablePanel()
        {
            string upgradeAvailable = ConfigurationManager.Instance().GeneralConfigInfo.UpgradeAvailable;
            if (!string.IsNullOrEmpty(upgradeAvailable))
            {
                UpgradeIcon.Visible = LastVersionInfo.IsNewVersion(upgradeAvailable);
            }
            else
            {
                UpgradeIcon.Visible = false;
            }
        }

        private static string GetGlossaryName(DataLayer.Glossary glossary)
        {
            return glossary.GlossaryName;
        }

        /// <summary>
        /// Visible is set before WindowState, and the editor is enabled before Show, BringToFront
        /// and Activate raise the window and ask for focus, in that order.
        /// </summary>
        private void restoreWindow()
        {
            Visible = true;
            // Restoring a minimized _prevWinState would leave the window minimized, so Normal is used instead;
            // any other _prevWinState is reapplied as it stands.
            WindowState = _prevWinState == System.Windows.Forms.FormWindowState.Minimized ? FormWindowState.Normal : _prevWinState;
            _cmdDetailsControl.EnableRtfEditor();

            Show();
            BringToFront();
            Activate();
        }

        private void ShowInfoBalloon()
        {
            string title = global::A.DL.B(148415);
            // Only a title is shown: the body is empty and no action is passed, unlike
            // ShowActionBalloon.
            ShowTrayBalloonMessage(title, string.Empty, ToolTipIcon.Info, null);
        }

        private void ShowSecondaryInfoBalloon()
        {
            string title = global::A.DL.B(148474);
            ShowTrayBalloonMessage(title, string.Empty, ToolTipIcon.Info, null);
        }

        private void ShowPhraseExpressNotice()
        {
            // When IsHiddenOrMinimized() holds, ShowOtherExpanderActiveDialog is passed as the
            // balloon's action; otherwise it runs at once.
            if (IsHiddenOrMinimized())
            {
                ShowTrayBalloonMessage(global::A.DL.B(148529), string.Format(global::A.DL.B(148564), global::A.DL.B(43144)), ToolTipIcon.Info, new Action(ShowOtherExpanderActiveDialog));
            }
            else
            {
                ShowOtherExpanderActiveDialog();
            }
        }

        private void ShowActionBalloon()
        {
            // This balloon always carries ShowOtherExpanderActiveDialog as its action, whatever
            // the window state, and never runs the dialog at once.
            ShowTrayBalloonMessage(global::A.DL.B(148645), global::A.DL.B(148692), ToolTipIcon.Info, new Action(ShowOtherExpanderActiveDialog));
        }

        private void ShowRegistrationWithoutEvaluation()
        {
            LogLibrary.Logger.Main.LogMessage(global::A.DL.B(148830));
            // GetForm must yield a FormRegistration here, or the as-cast gives null and the next
            // line throws; the using block disposes the form once ShowStandardDialogForm returns.
            using (Form form = GetForm(ApplicationForm.Registration))
            {
                (form as FormRegistration).DisableEvaluationType();
                ShowStandardDialogForm(form);
            }
        }

        #region IGlobalView members written from their callers
        public void SelectRibbonTab(RibbonTabTypes ribbonTab)
        {
            // When GetToolStripItem finds no page for ribbonTab, the ?? keeps the current page, so
            // an unknown tab changes nothing.
            this.UIThread(() => _ribbon.SelectedPage = GetToolStripItem(ribbonTab) ?? _ribbon.SelectedPage);
        }

        public void UpdateCommandsMenuAfterSelection(string text, int selectedItemsCount)
        {
            this.UIThread(() =>
            {
                bbCurrentMacro.Caption = text;
                // These are enabled only outside read-only mode and with at least one item
                // selected. For example, 2 selected items and no read-only mode enable them, while
                // barButtonItem39 below is disabled.
                barButtonItem12.Enabled = barButtonItem11.Enabled = barButtonItem53.Enabled = barButtonGroup1.Enabled = !IsReadOnlyMode && selectedItemsCount > 0;
                bbBackup.Enabled = barButtonItem97.Enabled = barButtonItem96.Enabled = !IsReadOnlyMode && selectedItemsCount > 0;
                // Needs exactly one selected item and, unlike the lines above, ignores
                // IsReadOnlyMode.
                barButtonItem39.Enabled = selectedItemsCount == 1;
            });
        }

        public void UpdateGlossaryMoveUpDownStatus(bool moveup, bool moveDown)
        {
            // Not wrapped in UIThread, so the buttons are set on whatever thread calls this.
            // Read-only mode disables both buttons whatever the flags say.
            bbMacroStart.Enabled = moveup && !IsReadOnlyMode;
            bbMacroEnd.Enabled = moveDown && !IsReadOnlyMode;
        }

        public void UpdateFocusedGlossaryLinkStatus(IGlossary focusedItem)
        {
            // A null focused item counts as not linked, so all four buttons are disabled.
            bool linked = focusedItem != null && focusedItem.IsLinked;
            barButtonItem91.Enabled = barButtonItem46.Enabled = barButtonItem94.Enabled = barButtonItem106.Enabled = linked;
        }

        public void UpdateInstantExecutionStatus(bool isInstantExecution)
        {
            barButtonItem117.Checked = isInstantExecution;
        }

        public void DisplayDatabaseMode(string name, string hint, string version)
        {
            this.UIThread(() =>
            {
                _databaseName = name;
                HasLoadedDatabase = !CommandHelper.IsNullOrEmpty(name);
                // The welcome screen stands over the panes while no database is open.
                _gettingStartedControl.Visible = !HasLoadedDatabase;
                _gettingStartedControl.BringToFront();
                barStaticItem1.Hint = hint;
                // The title is rebuilt last, after the fields above are updated, using the current
                // check state of barButtonItem63.
                UpdateTitle(barButtonItem63.Checked);
            });
        }

        public void SetGlossaryActiveStatus(System.Collections.Generic.List<IGlossary> glossaries, bool newActiveStatus)
        {
            barButtonItem9.Checked = newActiveStatus;
        }

        public void ShowMessage(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The DialogResult of ShowMessageUI is dropped here; a caller that needs the answer
            // calls ShowMessageUI directly.
            this.UIThread(() => ShowMessageUI(message, caption, buttons, icon));
        }

        public DialogResult ShowMessageUI(string message, string caption, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon)
        {
            // The box is owned by this form, and with no UIThread wrapper it runs on the calling
            // thread.
            return XtraMessageBox.Show(this, message, caption, messageBoxButtons, messageBoxIcon);
        }

        public ImageCollection GetCommandsImageCollection()
        {
            return _imageCollectionSmartTemplates;
        }

        public void CreateAutosuggestPopup()
        {
            // Any existing popup is force-closed first, because InitializeAutocompleteForm
            // replaces _autocompleteForm without closing the old instance.
            ForceAutosuggestClose();
            InitializeAutocompleteForm(GlossaryTypes.Autosuggest);
        }

        public void ShowCommandsListPopup(System.Collections.Generic.List<ICommandInfo> commands, string typedAbbreviation, string groupName, TriggerTypes trigger, string hotkey)
        {
            this.UIThread(() =>
            {
                // A null or disposed popup is rebuilt; a live one is reused and only refreshed.
                if (!IsAutosuggestLive())
                {
                    CreateAutosuggestPopup();
                }
                _autocompleteForm.SetGroupName(groupName);
                _autocompleteForm.UpdateData(commands, typedAbbreviation);
                // The group name and data are loaded before the popup is positioned and shown;
                // ShowSuggestionsAbove from the general configuration is passed to the placement
                // call.
                PositionFormExtender.PositionAndShowWindowNearCursor(_autocompleteForm, false, Point.Empty, ConfigurationManager.Instance().GeneralConfigInfo.ShowSuggestionsAbove, ShowOperationTypes.ShowNoActivate, true);
            });
        }

        public void HideCommandsListPopup()
        {
            this.UIThread(CloseSuggestionViewIfOpened);
        }

        public void AutosuggestChangeSelection(MenuNavigationTypes op)
        {
            // Navigation is dropped silently when no live popup exists.
            this.UIThread(() => { if (IsAutosuggestLive()) _autocompleteForm.Navigate(op); });
        }

        public void ShowClipboardPopup(bool activatedByHotkey)
        {
            this.UIThread(() =>
            {
                if (_enhancedClipboardForm == null || _enhancedClipboardForm.IsDisposed)
                {
                    // The closure below captures the local popup, so its FormClosed handler
                    // reports that instance's HistoryControl even if the field later points to a
                    // newer form.
                    FormEnhancedClipboard popup = _enhancedClipboardForm = new FormEnhancedClipboard();
                    // Read before the popup is shown, so it holds the control that was focused
                    // beforehand; a null result means no window is refocused on close.
                    Control focused = WindowAPI.GetFocusedControl();
                    popup.FormClosed += (s, e) =>
                    {
                        RaiseViewChanged(OnClipboardHistoryPopupCreatedEvent, new ClipboardPopupFormEventArgs(ClipboardPopupFormEventArgs.OperationTypes.WindowClosed, popup.HistoryControl));
                        // As Windows does when a window closes, the window that had the focus before
                        // it gets it back (there the chosen entry is pasted).
                        if (focused != null)
                        {
                            CommandHelper.FocusWindow(focused.Handle);
                        }
                    };
                    // WindowOpened is raised after the FormClosed handler is wired and before
                    // Show, so listeners receive the HistoryControl of a form not yet visible.
                    RaiseViewChanged(OnClipboardHistoryPopupCreatedEvent, new ClipboardPopupFormEventArgs(ClipboardPopupFormEventArgs.OperationTypes.WindowOpened, popup.HistoryControl));
                }
                else if (activatedByHotkey)
                {
                    // The hotkey typed again moves to the next entry, as the popup's own key handler does.
                    _enhancedClipboardForm.MoveNextItem();
                }
                // Show runs in both branches: a fresh popup appears, and a reused one is shown
                // again whether or not a hotkey opened it.
                _enhancedClipboardForm.Show();
            });
        }

        public void UpdatePhraseInBuffer(string text)
        {
            this.UIThread(() => _textEdit1.Text = text);
        }

        public void SetFontsForTestPad(Font rtfDefaultFont)
        {
            // Set directly, with no UIThread wrapper.
            _memoEdit1.Font = rtfDefaultFont;
        }

        public void SetReadOnly()
        {
            // Only the flag and the title change here; button states pick up IsReadOnlyMode the
            // next time the update members run.
            IsReadOnlyMode = true;
            UpdateTitle(barButtonItem63.Checked);
        }
        #endregion

        #region Helpers the pieces call, written from their callers
        private bool IsAutosuggestLive()
        {
            return _autocompleteForm != null && !_autocompleteForm.IsDisposed;
        }

        private bool IsSuggestionViewAlive()
        {
            return IsAutosuggestLive();
        }

        private void InitializeAutocompleteForm(GlossaryTypes glossaryType)
        {
            _autocompleteForm = new FormAutosuggest();
            _autocompleteForm.SetImageCollection(GetCommandsImageCollection());
            // Group actions from the popup are re-raised as OnWindowAutosuggestEvent through the
            // handler below.
            _autocompleteForm.GroupAutosuggestAction += _autosuggestWindow_GroupAutosuggestAction;
            SetAutosuggestSettings();
        }

        private void _autosuggestWindow_GroupAutosuggestAction(object sender, GroupAutosuggestEventArgs e)
        {
            RaiseViewChanged(OnWindowAutosuggestEvent, e);
        }

        private void UpdateGlossaryViewType(GlossaryTypes typeOfGlossary)
        {
            // The event is raised only when it has subscribers; with none, nothing happens.
            if (OnSelectedGlossaryTypeChange != null)
            {
                OnSelectedGlossaryTypeChange(this, new GlossaryTypeEventArgs { GlossaryTypeSelected = typeOfGlossary });
            }
        }

        private void InitializeMruArray(MruArrayList list)
        {
            AddDefaultRecentFiles(list);
        }

        private void _mruArrayList_LabelClicked(object sender, EventArgs e)
        {
            // The sender here is the path string that MruArrayList passes to LabelClicked, not a
            // label control.
            BarSubItemDocumentEntry_ItemClick(sender, e);
        }

        private void _fadingTimer_Tick(object sender, EventArgs e)
        {
            // Each tick lowers opacity by 0.1, clamped at 0, so from 1.0 the form fades out in
            // about ten ticks and the timer then stops itself.
            Opacity = Math.Max(0, Opacity - 0.1);
            if (Opacity <= 0) _fadingTimer.Stop();
        }

        private void SetTopmost(bool topmost)
        {
            SetAlwaysOnTop(topmost);
        }

        private void SuspendRedraw()
        {
            SuspendLayout();
        }

        private void ResumeRedraw()
        {
            // Passing true makes the layout held since SuspendRedraw run at once.
            ResumeLayout(true);
        }

        private void UpdateCorrectionButton()
        {
            // The check state mirrors AutoUpdateLinked as stored in the general configuration.
            barButtonItem116.Checked = ConfigurationManager.Instance().GeneralConfigInfo.AutoUpdateLinked;
        }
        #endregion
    }
}
