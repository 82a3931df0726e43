using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Cydemex.DirectAccess.UI
{
    partial class FormAutosuggest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonEdit;
        private DevExpress.XtraBars.PopupMenu barCommandContextMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private AutosuggestMatchControl autosuggestMatchControl1;
        private DevExpress.XtraBars.BarSubItem barSubItemSuggestionsToDisplay;
        private System.Windows.Forms.Label picClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutosuggest));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSuggestionsToDisplay = new DevExpress.XtraBars.BarSubItem();
            this.barCommandContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.autosuggestMatchControl1 = new AutosuggestMatchControl();
            this.picClose = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barCommandContextMenu)).BeginInit();
            this.SuspendLayout();
            //
            // barManager1
            //
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.barStaticItem1,
                this.barStaticItem2,
                this.barButtonDelete,
                this.barButtonEdit,
                this.barButtonItemCopy,
                this.barSubItemSuggestionsToDisplay});
            this.barManager1.MaxItemId = 9;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            //
            // barStaticItem1
            //
            this.barStaticItem1.Id = 1;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            //
            // barStaticItem2
            //
            this.barStaticItem2.Glyph = (Image)Helpers.GraphicsBank.glossary16;
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            //
            // barButtonDelete
            //
            resources.ApplyResources(this.barButtonDelete, "barButtonDelete");
            this.barButtonDelete.Glyph = (Image)Helpers.GraphicsBank.file_delete;
            this.barButtonDelete.Id = 3;
            this.barButtonDelete.Name = "barButtonDelete";
            this.barButtonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelete_ItemClick);
            //
            // barButtonEdit
            //
            resources.ApplyResources(this.barButtonEdit, "barButtonEdit");
            this.barButtonEdit.Glyph = (Image)Helpers.GraphicsBank.edit16;
            this.barButtonEdit.Id = 4;
            this.barButtonEdit.Name = "barButtonEdit";
            this.barButtonEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEdit_ItemClick);
            //
            // barButtonItemCopy
            //
            resources.ApplyResources(this.barButtonItemCopy, "barButtonItemCopy");
            this.barButtonItemCopy.Glyph = (Image)Helpers.GraphicsBank.copy;
            this.barButtonItemCopy.Id = 5;
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            //
            // barSubItemSuggestionsToDisplay
            //
            resources.ApplyResources(this.barSubItemSuggestionsToDisplay, "barSubItemSuggestionsToDisplay");
            this.barSubItemSuggestionsToDisplay.Id = 7;
            this.barSubItemSuggestionsToDisplay.Name = "barSubItemSuggestionsToDisplay";
            this.barSubItemSuggestionsToDisplay.Popup += new System.EventHandler(this.barSubItemSuggestionsToDisplay_Popup);
            //
            // barCommandContextMenu
            //
            this.barCommandContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonEdit),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDelete),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
                new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSuggestionsToDisplay, true)});
            this.barCommandContextMenu.Manager = this.barManager1;
            this.barCommandContextMenu.Name = "barCommandContextMenu";
            this.barCommandContextMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupCommandMenu_BeforePopup);
            //
            // autosuggestMatchControl1
            //
            this.autosuggestMatchControl1.AcceleratorKeysEnabled = false;
            this.autosuggestMatchControl1.CommandContextMenu = null;
            this.autosuggestMatchControl1.ConfirmKey = null;
            resources.ApplyResources(this.autosuggestMatchControl1, "autosuggestMatchControl1");
            this.autosuggestMatchControl1.ExecutionFromMacro = false;
            this.autosuggestMatchControl1.HightlightMatch = true;
            this.autosuggestMatchControl1.MaxRowsToDisplay = 0;
            this.autosuggestMatchControl1.MyParent = null;
            this.autosuggestMatchControl1.Name = "autosuggestMatchControl1";
            //
            // picClose
            //
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.BackColor = System.Drawing.Color.OrangeRed;
            this.picClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.picClose.Name = "picClose";
            this.picClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseDown);
            //
            // FormAutosuggest
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.autosuggestMatchControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutosuggest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.FormAutosuggest_Activated);
            this.Deactivate += new System.EventHandler(this.FormAutosuggest_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAutosuggest_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAutosuggest_FormClosed);
            this.Load += new System.EventHandler(this.FormAutosuggest_Load);
            this.VisibleChanged += new System.EventHandler(this.FormAutosuggest_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barCommandContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
