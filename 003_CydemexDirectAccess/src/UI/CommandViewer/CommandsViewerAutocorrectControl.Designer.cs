namespace Cydemex.DirectAccess.UI.CommandViewer
{
    partial class CommandsViewerAutocorrectControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView flatASCView;
        private DevExpress.XtraGrid.Columns.GridColumn colHiddenASCId;
        private DevExpress.XtraGrid.Columns.GridColumn colAutocorrectShort;
        private DevExpress.XtraGrid.Columns.GridColumn colAutocorrectHint;
        private DevExpress.XtraGrid.Columns.GridColumn colASClickerIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoPictureIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoCheckActive;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repoMemoCommands;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtGridAutocorrectShort;
        private DevExpress.XtraGrid.Columns.GridColumn colHiddenLocation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flatASCView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHiddenASCId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colASClickerIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoPictureIcon = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colAutocorrectShort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtGridAutocorrectShort = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAutocorrectHint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoMemoCommands = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colHiddenLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoCheckActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repoTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flatASCView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPictureIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridAutocorrectShort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemoCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCheckActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCommands
            // 
            this.gridCommands.MainView = this.flatASCView;
            this.gridCommands.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoPictureIcon,
            this.repoCheckActive,
            this.repoTextEdit,
            this.repoMemoCommands,
            this.txtGridAutocorrectShort});
            this.gridCommands.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.flatASCView});
            this.gridCommands.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.repoMemoCommands_EditorKeyDown);
            // 
            // flatASCView
            // 
            this.flatASCView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHiddenASCId,
            this.colActive,
            this.colASClickerIcon,
            this.colAutocorrectShort,
            this.colAutocorrectHint,
            this.colHiddenLocation});
            this.flatASCView.GridControl = this.gridCommands;
            this.flatASCView.Name = "flatASCView";
            this.flatASCView.OptionsCustomization.AllowFilter = false;
            this.flatASCView.OptionsCustomization.AllowGroup = false;
            this.flatASCView.OptionsCustomization.AllowQuickHideColumns = false;
            this.flatASCView.OptionsDetail.EnableMasterViewMode = false;
            this.flatASCView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.flatASCView.OptionsFilter.AllowFilterEditor = false;
            this.flatASCView.OptionsFilter.AllowMRUFilterList = false;
            this.flatASCView.OptionsFind.AllowFindPanel = false;
            this.flatASCView.OptionsLayout.StoreDataSettings = false;
            this.flatASCView.OptionsSelection.MultiSelect = true;
            this.flatASCView.OptionsView.RowAutoHeight = true;
            this.flatASCView.OptionsView.ShowDetailButtons = false;
            this.flatASCView.OptionsView.ShowGroupPanel = false;
            this.flatASCView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.flatASCView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAutocorrectShort, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.flatASCView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.flatASCView_ShowingEditor);
            this.flatASCView.HiddenEditor += new System.EventHandler(this.flatASCView_HiddenEditor);
            this.flatASCView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.flatCommandsView_CustomUnboundColumnData);
            this.flatASCView.DoubleClick += new System.EventHandler(this.flatCommandsView_DoubleClick);
            // 
            // colHiddenASCId
            // 
            this.colHiddenASCId.Caption = "Id";
            this.colHiddenASCId.FieldName = "Id";
            this.colHiddenASCId.Name = "colHiddenASCId";
            this.colHiddenASCId.OptionsColumn.AllowMove = false;
            // 
            // colActive
            // 
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.OptionsColumn.AllowEdit = false;
            this.colActive.OptionsColumn.AllowFocus = false;
            this.colActive.OptionsColumn.AllowMove = false;
            this.colActive.OptionsColumn.AllowShowHide = false;
            this.colActive.OptionsColumn.ShowCaption = false;
            this.colActive.OptionsFilter.AllowAutoFilter = false;
            this.colActive.OptionsFilter.AllowFilter = false;
            this.colActive.Width = 25;
            // 
            // colASClickerIcon
            // 
            this.colASClickerIcon.Caption = "Icon";
            this.colASClickerIcon.ColumnEdit = this.repoPictureIcon;
            this.colASClickerIcon.FieldName = "colASClickerIcon";
            this.colASClickerIcon.MaxWidth = 20;
            this.colASClickerIcon.Name = "colASClickerIcon";
            this.colASClickerIcon.OptionsColumn.AllowEdit = false;
            this.colASClickerIcon.OptionsColumn.AllowFocus = false;
            this.colASClickerIcon.OptionsColumn.AllowMove = false;
            this.colASClickerIcon.OptionsColumn.AllowSize = false;
            this.colASClickerIcon.OptionsColumn.ShowCaption = false;
            this.colASClickerIcon.OptionsColumn.ShowInCustomizationForm = false;
            this.colASClickerIcon.OptionsFilter.AllowAutoFilter = false;
            this.colASClickerIcon.OptionsFilter.AllowFilter = false;
            this.colASClickerIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colASClickerIcon.Visible = true;
            this.colASClickerIcon.VisibleIndex = 0;
            this.colASClickerIcon.Width = 20;
            // 
            // repoPictureIcon
            // 
            this.repoPictureIcon.Name = "repoPictureIcon";
            // 
            // colAutocorrectShort
            // 
            this.colAutocorrectShort.Caption = "Abbreviation";
            this.colAutocorrectShort.ColumnEdit = this.txtGridAutocorrectShort;
            this.colAutocorrectShort.FieldName = "Shortcut";
            this.colAutocorrectShort.Name = "colAutocorrectShort";
            this.colAutocorrectShort.OptionsColumn.AllowMove = false;
            this.colAutocorrectShort.OptionsColumn.AllowShowHide = false;
            this.colAutocorrectShort.ToolTip = "The text that is replaced";
            this.colAutocorrectShort.Visible = true;
            this.colAutocorrectShort.VisibleIndex = 1;
            this.colAutocorrectShort.Width = 172;
            // 
            // txtGridAutocorrectShort
            // 
            this.txtGridAutocorrectShort.AutoHeight = false;
            this.txtGridAutocorrectShort.Name = "txtGridAutocorrectShort";
            // 
            // colAutocorrectHint
            // 
            this.colAutocorrectHint.Caption = "Replacement";
            this.colAutocorrectHint.ColumnEdit = this.repoMemoCommands;
            this.colAutocorrectHint.FieldName = "Hint";
            this.colAutocorrectHint.Name = "colAutocorrectHint";
            this.colAutocorrectHint.OptionsColumn.AllowMove = false;
            this.colAutocorrectHint.OptionsColumn.AllowShowHide = false;
            this.colAutocorrectHint.ToolTip = "The text that replaces the abbreviation";
            this.colAutocorrectHint.Visible = true;
            this.colAutocorrectHint.VisibleIndex = 2;
            this.colAutocorrectHint.Width = 184;
            // 
            // repoMemoCommands
            // 
            this.repoMemoCommands.Name = "repoMemoCommands";
            // 
            // colHiddenLocation
            // 
            this.colHiddenLocation.Caption = "Glossary";
            this.colHiddenLocation.FieldName = "colHiddenLocation";
            this.colHiddenLocation.Name = "colHiddenLocation";
            this.colHiddenLocation.OptionsColumn.AllowEdit = false;
            this.colHiddenLocation.OptionsColumn.AllowFocus = false;
            this.colHiddenLocation.OptionsColumn.AllowMove = false;
            this.colHiddenLocation.OptionsColumn.ReadOnly = true;
            this.colHiddenLocation.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colHiddenLocation.Visible = true;
            this.colHiddenLocation.VisibleIndex = 3;
            // 
            // repoCheckActive
            // 
            this.repoCheckActive.AutoHeight = false;
            this.repoCheckActive.Name = "repoCheckActive";
            // 
            // repoTextEdit
            // 
            this.repoTextEdit.AutoHeight = false;
            this.repoTextEdit.Name = "repoTextEdit";
            // 
            // CommandsViewerAutocorrectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommandsViewerAutocorrectControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flatASCView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPictureIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGridAutocorrectShort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemoCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCheckActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTextEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
