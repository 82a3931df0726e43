using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.CommandViewer
{
    /// <summary>
    /// The list of phrases of autosuggest glossaries: icon, abbreviation, description and the
    /// text of each phrase, with the glossary or group it is in when several are shown.
    /// The abbreviation and description can be edited in place.
    /// </summary>
    public class CommandsViewerStandardControl : CommandsViewerBaseControl
    {
        private GridView flatCommandsView;
        private GridColumn colHiddenId;
        private GridColumn colChecked;
        private GridColumn colIcon;
        private GridColumn colShort;
        private GridColumn colHint;
        private GridColumn colExpansion;
        private GridColumn colHiddenLocation;
        private RepositoryItemPictureEdit repoPictureIcon;
        private RepositoryItemCheckEdit repoCheck;

        public CommandsViewerStandardControl()
        {
            InitializeComponent();
            _glossaryTypeManaged = GlossaryTypes.Autosuggest;
            this.ShowDisplayGroupButton(true);
            this.btnConvertTo.Visible = false;
            this.colHiddenLocation.Visible = false;
        }

        private void InitializeComponent()
        {
            this.flatCommandsView = new GridView();
            this.colHiddenId = new GridColumn();
            this.colChecked = new GridColumn();
            this.colIcon = new GridColumn();
            this.colShort = new GridColumn();
            this.colHint = new GridColumn();
            this.colExpansion = new GridColumn();
            this.colHiddenLocation = new GridColumn();
            this.repoPictureIcon = new RepositoryItemPictureEdit();
            this.repoCheck = new RepositoryItemCheckEdit();
            this.flatCommandsView.BeginInit();
            this.SuspendLayout();

            this.gridCommands.MainView = this.flatCommandsView;
            this.gridCommands.RepositoryItems.Add(this.repoPictureIcon);
            this.gridCommands.RepositoryItems.Add(this.repoCheck);
            this.gridCommands.ViewCollection.Add(this.flatCommandsView);

            this.flatCommandsView.Columns.AddRange(new GridColumn[] {
                this.colHiddenId, this.colChecked, this.colIcon, this.colShort, this.colHint, this.colExpansion, this.colHiddenLocation });
            this.flatCommandsView.GridControl = this.gridCommands;
            this.flatCommandsView.Name = "flatCommandsView";
            this.flatCommandsView.OptionsSelection.MultiSelect = true;
            this.flatCommandsView.OptionsView.ShowGroupPanel = false;
            this.flatCommandsView.CustomUnboundColumnData += this.flatCommandsView_CustomUnboundColumnData;

            this.colHiddenId.FieldName = "Id";
            this.colHiddenId.Name = "colHiddenId";
            this.colHiddenId.Visible = false;
            this.colChecked.FieldName = "IsChecked";
            this.colChecked.Name = "colChecked";
            this.colChecked.ColumnEdit = this.repoCheck;
            this.colChecked.Width = 25;
            this.colChecked.Visible = false;
            this.colIcon.FieldName = "colIcon";
            this.colIcon.Name = "colIcon";
            this.colIcon.ColumnEdit = this.repoPictureIcon;
            this.colIcon.UnboundType = UnboundColumnType.Object;
            this.colIcon.OptionsColumn.AllowEdit = false;
            this.colIcon.Width = 20;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 0;
            this.colShort.FieldName = "Short";
            this.colShort.Name = "colShort";
            this.colShort.Caption = "Short";
            this.colShort.Width = 90;
            this.colShort.Visible = true;
            this.colShort.VisibleIndex = 1;
            this.colHint.FieldName = "Hint";
            this.colHint.Name = "colHint";
            this.colHint.Caption = "Hint";
            this.colHint.Width = 200;
            this.colHint.Visible = true;
            this.colHint.VisibleIndex = 2;
            this.colExpansion.FieldName = "ExpansionInPlainText";
            this.colExpansion.Name = "colExpansion";
            this.colExpansion.Caption = "Expansion";
            this.colExpansion.OptionsColumn.AllowEdit = false;
            this.colExpansion.Width = 240;
            this.colExpansion.Visible = true;
            this.colExpansion.VisibleIndex = 3;
            this.colHiddenLocation.FieldName = "colHiddenLocation";
            this.colHiddenLocation.Name = "colHiddenLocation";
            this.colHiddenLocation.Caption = "Glossary";
            this.colHiddenLocation.UnboundType = UnboundColumnType.String;
            this.colHiddenLocation.OptionsColumn.AllowEdit = false;
            this.colHiddenLocation.VisibleIndex = 4;

            this.flatCommandsView.SortInfo.Add(new GridColumnSortInfo(this.colShort, ColumnSortOrder.Ascending));
            this.Name = "CommandsViewerStandardControl";
            this.flatCommandsView.EndInit();
            this.ResumeLayout(false);
        }

        protected override GridColumn IdColumn
        {
            get { return colHiddenId; }
        }

        protected override GridColumn IconColumn
        {
            get { return colIcon; }
        }

        protected override GridColumn CheckedColumn
        {
            get { return colChecked; }
        }

        protected override void ShowParentChanged(bool currentValue)
        {
            base.ShowParentChanged(currentValue);
            this.colHiddenLocation.Visible = currentValue;
        }

        public override void StartEditing()
        {
            base.StartEditing();
            // Editing starts in the abbreviation column.
            this.flatCommandsView.FocusedColumn = this.colShort;
            this.flatCommandsView.ShowEditor();
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();
            colShort.OptionsColumn.AllowEdit = false;
            colHint.OptionsColumn.AllowEdit = false;
        }

        public override void RegisterGridEvents()
        {
            base.RegisterGridEvents();
            if (IsWizardImport)
            {
                colShort.OptionsColumn.AllowEdit = false;
                colHint.OptionsColumn.AllowEdit = false;
            }
        }

        private void flatCommandsView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != colHiddenLocation || !e.IsGetData || !colHiddenLocation.Visible)
                return;
            ICommandInfo command = e.Row as ICommandInfo;
            if (command == null)
                return;
            if (command.Group != null)
                e.Value = command.Group.GlossaryName;
            else if (command.Glossary != null)
                e.Value = command.Glossary.GlossaryName;
        }

        public override CommandsGridLayout GetGridLayout()
        {
            CommandsGridLayout layout = new CommandsGridLayout();
            layout.HintWidth = this.colHint.VisibleWidth;
            layout.ShortWidth = this.colShort.VisibleWidth;
            if (this.colHiddenLocation.Visible)
                layout.ParentWidth = this.colHiddenLocation.VisibleWidth;
            foreach (GridColumn column in this.flatCommandsView.SortedColumns)
            {
                layout.ColumnToOrder = column.Name;
                layout.OrderDesc = column.SortOrder == ColumnSortOrder.Descending;
                break;
            }
            return layout;
        }

        public override void RestoreGridLayout(CommandsGridLayout layout)
        {
            try
            {
                this._restoringGridLayout = true;
                if (layout == null)
                    return;
                if (layout.HintWidth > 0)
                    this.colHint.Width = layout.HintWidth;
                if (layout.ShortWidth > 0)
                    this.colShort.Width = layout.ShortWidth;
                if (layout.ParentWidth > 0)
                    this.colHiddenLocation.Width = layout.ParentWidth;
                if (!string.IsNullOrEmpty(layout.ColumnToOrder))
                {
                    GridColumn column = null;
                    foreach (GridColumn c in new[] { colShort, colHint, colExpansion, colHiddenLocation })
                        if (c.Name == layout.ColumnToOrder)
                            column = c;
                    if (column != null)
                    {
                        this.flatCommandsView.ClearSorting();
                        column.SortIndex = 0;
                        column.SortOrder = layout.OrderDesc ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                    }
                }
            }
            finally
            {
                this._restoringGridLayout = false;
            }
        }
    }
}
