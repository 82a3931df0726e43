/*
 * Borderless popup that lists the commands matching a typed abbreviation, built from an
 * AutosuggestMatchControl and a DevExpress context menu. UpdateData stores the match count, caps
 * it by the user's row limit and resizes the form to fit. The limit comes from UpdateSettings or
 * from a 1 to 10 submenu, and the submenu also saves it to the configuration. Data display,
 * activation, edit, delete and hide are reported through GroupAutosuggestAction, together with the
 * window handle, position and size. Ordinary close requests are cancelled and only clear the list,
 * so the instance stays alive until ForceClose, the owner closing or Windows shutting down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Events;
using LogLibrary;
using CommandOrigins = Cydemex.DirectAccess.DataLayer.CommandOriginTypes;

namespace Cydemex.DirectAccess.UI
{
    public partial class FormAutosuggest : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Pixels added to the match control's row height when the form is sized. It is static, so
        /// all instances share it, and every constructor resets it to 0.
        /// </summary>
        private static Int32 _extraHeight = 2;
        /// <summary>
        /// Upper limit on visible rows, set by UpdateSettings or the submenu; it is 0 until one of
        /// them runs.
        /// </summary>
        private Int32 _desiredSuggestions;
        /// <summary>
        /// Number of commands passed to the last UpdateData call; it is reset to 0 when suggestions
        /// are hidden.
        /// </summary>
        private Int32 _finalCountData;
        /// <summary>
        /// While this is false, FormClosing cancels the close and only clears the list.
        /// </summary>
        private Boolean _forceClose;
        private static SuggestionFormAppearance _currentAppearance = SuggestionFormAppearance.DefaultAppearance;

        /// <summary>
        /// Event that is fired for Group mode
        /// </summary>
        public event EventHandler<GroupAutosuggestEventArgs> GroupAutosuggestAction;

        
        /// <summary>
        /// Constructor.
        /// </summary>
        
        public FormAutosuggest()
        {
            InitializeComponent();

            // These assignments come after InitializeComponent, which leaves MyParent and
            // CommandContextMenu null.
            this.autosuggestMatchControl1.MyParent = this;
            this.autosuggestMatchControl1.AppearanceChanged(CurrentAppearance);
            // The close label takes the appearance's border colour in place of the designer
            // colour.
            this.picClose.BackColor = CurrentAppearance.BorderColor;
            
            SetExtraHeightByOperativeSystem();

            this.autosuggestMatchControl1.CommandContextMenu = this.barCommandContextMenu;

            CreateSuggestionVisibleSubmenu();
        }

        /// <summary>
        /// Shared by all instances and read only in the constructor. Setting it only stores the
        /// value, so existing forms keep the appearance they applied when they were built.
        /// </summary>
        public static SuggestionFormAppearance CurrentAppearance
        {
            get
            {
                return _currentAppearance;
            }

            set
            {
                _currentAppearance = value;
            }
        }

        /// <summary>
        /// Passing true also detaches the context menu. Passing false leaves the menu as it is, so
        /// a menu that was detached stays detached.
        /// </summary>
        public void SetExecutionFromMacro(Boolean fromMacro)
        {
            this.autosuggestMatchControl1.ExecutionFromMacro = fromMacro;
            if (fromMacro) this.autosuggestMatchControl1.CommandContextMenu = null;
        }

        /// <summary>
        /// The flag must be set before Close, so that FormClosing lets the close proceed instead of
        /// cancelling it.
        /// </summary>
        public void ForceClose()
        {
            this._forceClose = true;
            this.Close();
        }

        /// <summary>
        /// A non-empty group name turns match highlighting off and removes any highlighting already
        /// drawn. A null or empty name, as judged by CommandHelper.IsNullOrEmpty, turns
        /// highlighting back on.
        /// </summary>
        public void SetGroupName(String groupname)
        {
            if (!CommandHelper.IsNullOrEmpty(groupname))
            {
                this.autosuggestMatchControl1.RemoveHightlighting();
                this.autosuggestMatchControl1.HightlightMatch = false;
                return;
            }
            this.autosuggestMatchControl1.HightlightMatch = true;

        }

        /// <summary>
        /// Returns the smaller of count and the desired limit. For example, 7 matches with a limit
        /// of 5 gives 5, and 3 matches gives 3.
        /// </summary>
        private Int32 GetSuggestionsToDisplay(Int32 count)
        {
            Int32 totalSuggestions = count;
            if (count > this._desiredSuggestions) totalSuggestions = this._desiredSuggestions;
            return totalSuggestions;
        }

        /// <summary>
        /// Every caller in this class passes a count already capped by GetSuggestionsToDisplay, so
        /// the height is computed for the same number of rows that MaxRowsToDisplay allows. With 4
        /// rows the height is GetHeightForRows(4) plus _extraHeight.
        /// </summary>
        private void UpdateMatchControlRows(Int32 count)
        {
            Int32 totalSuggestions = GetSuggestionsToDisplay(count);

            this.autosuggestMatchControl1.MaxRowsToDisplay = totalSuggestions;
            this.Height = this.autosuggestMatchControl1.GetHeightForRows(count) + _extraHeight;
        }

        /// <summary>
        /// Builds ten check items tagged 1 to 10; item_ItemClick and the submenu Popup handler read
        /// the tag back as the row limit. Items 1 to 9 get an ampersand before their digit to make
        /// an accelerator, the tenth uses a message-bank text instead, and item 1 uses a different
        /// caption text.
        /// </summary>
        private void CreateSuggestionVisibleSubmenu()
        {
            for (int i = 1; i <= 10; i++)
            {
                BarCheckItem item = new BarCheckItem(barManager1);
                item.ItemClick += new ItemClickEventHandler(item_ItemClick);

                string suggestionString = i == 1 ? MessageBank.Generic_NoneSuggestion : MessageBank.Generic_Suggestions;
                string suggestionNumber = i < 10 ? "&" + i : MessageBank.Generic_0;
                item.Caption = string.Format("{0} {1}", suggestionNumber, suggestionString);
                item.Tag = i;
                BarItemLink link = this.barSubItemSuggestionsToDisplay.AddItem(item);
            }
        }

        /// <summary>
        /// Applies a limit picked from the submenu: stores it, resizes the form to the current
        /// match count under the new limit, and saves it to the general configuration. For example,
        /// with 8 matches, picking 3 shows 3 rows.
        /// </summary>
        void item_ItemClick(object sender, ItemClickEventArgs e)
        {
            Int32 desiredSuggestions = (Int32) e.Item.Tag;
            
            // have to select first row, because close to the maximum of possibilities
            if (desiredSuggestions < this._desiredSuggestions) this.autosuggestMatchControl1.SelectFirstRow();

            this._desiredSuggestions = desiredSuggestions;
            UpdateMatchControlRows(GetSuggestionsToDisplay(this._finalCountData));
            ConfigurationManager.Instance().GeneralConfigInfo.SuggestionsToDisplay = desiredSuggestions;
        }

        /// <summary>
        /// Does not resize the form. The new limit takes effect on the next UpdateData, submenu
        /// pick or Load.
        /// </summary>
        public void UpdateSettings(String confirmKeyDesc, Int32 maxSuggestionsToDisplay, Boolean showAccelerators)
        {
            // updated the number of suggestions to display
            this._desiredSuggestions = maxSuggestionsToDisplay;
            // updates text to be displayed for key that confirms suggestions
            this.autosuggestMatchControl1.ConfirmKey = MessageBank.Generic_OpenBracket + confirmKeyDesc + MessageBank.Generic_CloseBracket;

            this.autosuggestMatchControl1.AcceleratorKeysEnabled = showAccelerators;

        }

        private void SetExtraHeightByOperativeSystem()
        {
            _extraHeight = 0;
        }

        /// <summary>
        /// DataDisplayed is raised before the resize, so the WindowSize it carries is the size from
        /// before this update.
        /// </summary>
        public void UpdateData(System.Collections.Generic.List<ICommandInfo> data, String typedAbbreviation)
        {
            this._finalCountData = data.Count;
            Int32 totalSuggestions = GetSuggestionsToDisplay(this._finalCountData);
            this.autosuggestMatchControl1.SetMatch(data, typedAbbreviation, totalSuggestions);

            NotifyGroupAutosuggestAction(GetFocusedItem(), GroupWindowEventTypes.DataDisplayed);

            UpdateMatchControlRows(totalSuggestions);
        }

        public ICommandInfo GetFocusedItem()
        {
            return this.autosuggestMatchControl1.GetFocusedItem();
        }

        public void Clear()
        {
            this.autosuggestMatchControl1.ClearData();
        }

        public void SetImageCollection(ImageCollection imgColl)
        {
            this.autosuggestMatchControl1.SetImageCollection(imgColl);
        }

        /// <summary>
        /// Does nothing when there are no subscribers. For Hidden the handle is replaced by
        /// IntPtr.Zero, while position and size still describe the form.
        /// </summary>
        public void NotifyGroupAutosuggestAction(ICommandInfo cmd, GroupWindowEventTypes ev)
        {
            if (this.GroupAutosuggestAction != null)
            {
                GroupAutosuggestEventArgs eventArgs = new GroupAutosuggestEventArgs(ev);
                eventArgs.Command = cmd;
                eventArgs.WindowHandle = this.Handle;
                eventArgs.WindowPosition = this.Location;
                eventArgs.WindowSize = this.Size;

                if (ev == GroupWindowEventTypes.Hidden) eventArgs.WindowHandle = IntPtr.Zero;

                // NOTE: No need to send this to the main thread, because this method has been invoked from the main thread previously.
                this.GroupAutosuggestAction(this, eventArgs);
            }
        }

        /// <summary>
        /// Reports activation with the focused command and clears match highlighting.
        /// </summary>
        private void FormAutosuggest_Activated(object sender, EventArgs e)
        {
            NotifyGroupAutosuggestAction(GetFocusedItem(), GroupWindowEventTypes.ActivatedWindow);
            this.autosuggestMatchControl1.RemoveHightlighting();
        }
        
        public void Navigate(MenuNavigationTypes op)
        {
            this.autosuggestMatchControl1.NavigateByKey(op);
        }

        /// <summary>
        /// Losing activation only clears the list and raises Hidden; the window itself is not
        /// hidden here.
        /// </summary>
        private void FormAutosuggest_Deactivate(object sender, EventArgs e)
        {
            HideSuggestions();
        }

        /// <summary>
        /// After this form has closed, walks Application.OpenForms and closes and disposes each
        /// other form it finds that is a ToolTipControllerWindow or SuperToolTipWindow.
        /// </summary>
        private void FormAutosuggest_FormClosed(object sender, FormClosedEventArgs e)
        {
            LogLibrary.Logger.Main.LogMessage("FormAutosuggest_FormClosed");

            int i = 0;

            while (i < Application.OpenForms.Count)
            {                
                var frm = Application.OpenForms[i];
                var tt = frm as ToolTipControllerWindow;
                var tt2 = frm as SuperToolTipWindow;

                if (frm != this)
                {
                    if ((tt2 != null) || (tt != null))
                    {
                        LogLibrary.Logger.Main.LogMessage("FormAutosuggest_FormClosed SuperToolTipWindow or ToolTipControllerWindow found, closing");

                        frm.Close();
                        frm.Dispose();
                        frm = null;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Clears the data and resets the stored count, so a later Load sizes the form for zero
        /// rows, then raises Hidden with no command. It does not hide the window.
        /// </summary>
        private void HideSuggestions()
        {
            this._finalCountData = 0;
            this.autosuggestMatchControl1.ClearData();
            LogLibrary.Logger.Main.LogMessage("FormAutosuggest HideSuggestions");
            NotifyGroupAutosuggestAction(null, GroupWindowEventTypes.Hidden);
        }
        
        /// <summary>
        /// A close caused by the owner closing or by Windows shutting down always goes through. Any
        /// other close is cancelled and the list is cleared, unless ForceClose set the flag first.
        /// On a real close, the click handler is detached from each submenu item.
        /// </summary>
        private void FormAutosuggest_FormClosing(object sender, FormClosingEventArgs e)
        {            
            if (e.CloseReason == CloseReason.FormOwnerClosing || e.CloseReason == CloseReason.WindowsShutDown)
            {
                LogLibrary.Logger.Main.LogMessage("FormAutosuggest_FormClosing closereason");
                _forceClose = true;
            }

            if (!_forceClose)
            {
                e.Cancel = true;
                HideSuggestions();
            }
            else
            {
                foreach (BarItemLink link in this.barSubItemSuggestionsToDisplay.Links)
                {
                    link.Item.ItemClick -= new ItemClickEventHandler(item_ItemClick);
                }
            }
        }
        
        /// <summary>
        /// Hide also triggers VisibleChanged, so subscribers can receive Hidden twice from one
        /// call.
        /// </summary>
        public void RequestHide()
        {
            HideSuggestions();
            Hide();
        }

        /// <summary>
        /// Sizes the form for _finalCountData, which is 0 unless UpdateData ran before the form
        /// loaded.
        /// </summary>
        private void FormAutosuggest_Load(object sender, EventArgs e)
        {
            Int32 totalSuggestions = GetSuggestionsToDisplay(this._finalCountData);
            UpdateMatchControlRows(totalSuggestions);
        }

        public void ResizeWidth(Int32 finalWidth)
        {
            this.Width = finalWidth;
        }

        /// <summary>
        /// Removes the focused command from the list and reports CommandDelete with that command.
        /// </summary>
        private void barButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            ICommandInfo command = GetFocusedItem();
            Boolean ok = true;
            if (ok)
            {
                this.autosuggestMatchControl1.RemoveCommandFromList(command);
                NotifyGroupAutosuggestAction(command, GroupWindowEventTypes.CommandDelete);

                // if command is not current, then user may be navigating candidates and the focused row was deleted
                if (GetFocusedItem() == null)
                {                    
                    NotifyGroupAutosuggestAction(null, GroupWindowEventTypes.Hidden);
                }                
            }
        }

        /// <summary>
        /// Only reports CommandEdit with the focused command, which may be null; the form itself
        /// edits nothing.
        /// </summary>
        private void barButtonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            NotifyGroupAutosuggestAction(GetFocusedItem(), GroupWindowEventTypes.CommandEdit);
        }

        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ICommandInfo command = GetFocusedItem();
            // Nothing is copied when no row is focused.
            if (command != null) ClipboardHelper.CopyTextToClipboardMainThread(command.ExpansionInPlainText);
        }

        /// <summary>
        /// With no focused command, the menu opens with the visibility left from the previous
        /// popup. Edit and Delete show only for UserMaintained commands, and the read-only check
        /// runs last so that it hides them in every case.
        /// </summary>
        private void popupCommandMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ICommandInfo cur = GetFocusedItem();
            if (cur == null)
            {
                return;            
            }

            if (cur.CommandOrigin != CommandOrigins.UserMaintained)
            {
                this.barButtonDelete.Visibility = BarItemVisibility.Never;
                this.barButtonEdit.Visibility = BarItemVisibility.Never;               
            }
            else
            {
                this.barButtonDelete.Visibility = BarItemVisibility.Always;
                this.barButtonEdit.Visibility = BarItemVisibility.Always;   
            }

            if (ConfigurationManager.Instance().IsReadOnlyMode)
            {
                this.barButtonDelete.Visibility = BarItemVisibility.Never;
                this.barButtonEdit.Visibility = BarItemVisibility.Never;  
            }
        }

        /// <summary>
        /// Checks the item whose tag equals the current limit. With a limit outside 1 to 10, such
        /// as 0 before UpdateSettings runs, no item is checked.
        /// </summary>
        private void barSubItemSuggestionsToDisplay_Popup(object sender, EventArgs e)
        {
            foreach (BarItemLink link in this.barSubItemSuggestionsToDisplay.ItemLinks)
            {
                Int32 suggestionCount = (Int32)link.Item.Tag;
                BarCheckItem item = link.Item as BarCheckItem;
                item.Checked = (suggestionCount == this._desiredSuggestions);
            }
        }

        /// <summary>
        /// Becoming invisible by any route, including Hide, raises Hidden with no command.
        /// </summary>
        private void FormAutosuggest_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                GroupWindowEventTypes action = GroupWindowEventTypes.Hidden;
                NotifyGroupAutosuggestAction(null, action);               
            }
        }

        private void picClose_MouseDown(object sender, MouseEventArgs e)
        {
            RequestHide();
        }

        /// <summary>
        /// The label stays visible while the mouse is over it, whatever visible says. For example,
        /// with the cursor inside the label, passing false leaves it shown.
        /// </summary>
        public void ChangePicCloseStatus(Boolean visible)
        {
            Point ptMouse = this.picClose.PointToClient(Cursor.Position);
            this.picClose.Visible = this.picClose.DisplayRectangle.Contains(ptMouse) ? true : visible;
        }
    }
}
