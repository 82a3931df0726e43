namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    partial class FormInsertPhrase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInsertPhrase));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rbHintName = new DevExpress.XtraEditors.CheckEdit();
            this.rbShortName = new DevExpress.XtraEditors.CheckEdit();
            this.cboPhraseShortName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPhrase = new DevExpress.XtraEditors.LabelControl();
            this.grpResult = new DevExpress.XtraEditors.LabelControl();
            this.rbRandom = new DevExpress.XtraEditors.CheckEdit();
            this.rbNumber = new DevExpress.XtraEditors.CheckEdit();
            this.rbSequential = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spnPhraseNumber = new DevExpress.XtraEditors.SpinEdit();
            this.lblPosition = new DevExpress.XtraEditors.LabelControl();
            this.grdPackages = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIconPicture = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repEditButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.lblResultInfo = new DevExpress.XtraEditors.LabelControl();
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.bgwInitialLoader = new System.ComponentModel.BackgroundWorker();
            this.bgwRetrieve = new System.ComponentModel.BackgroundWorker();
            this.imgFolder = new System.Windows.Forms.PictureBox();
            this.imgGlossary = new System.Windows.Forms.PictureBox();
            this._timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHintName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhraseShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRandom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSequential.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPhraseNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGlossary)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // rbHintName
            // 
            resources.ApplyResources(this.rbHintName, "rbHintName");
            this.rbHintName.Name = "rbHintName";
            this.rbHintName.Properties.AutoWidth = true;
            this.rbHintName.Properties.Caption = resources.GetString("rbHintName.Properties.Caption");
            this.rbHintName.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbHintName.Properties.RadioGroupIndex = 1;
            this.rbHintName.TabStop = false;
            this.rbHintName.CheckedChanged += new System.EventHandler(this.OnRbByNameOrShortCheckedChanged);
            // 
            // rbShortName
            // 
            resources.ApplyResources(this.rbShortName, "rbShortName");
            this.rbShortName.Name = "rbShortName";
            this.rbShortName.Properties.AutoWidth = true;
            this.rbShortName.Properties.Caption = resources.GetString("rbShortName.Properties.Caption");
            this.rbShortName.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbShortName.Properties.RadioGroupIndex = 1;
            this.rbShortName.TabStop = false;
            this.rbShortName.CheckedChanged += new System.EventHandler(this.OnRbByNameOrShortCheckedChanged);
            // 
            // cboPhraseShortName
            // 
            resources.ApplyResources(this.cboPhraseShortName, "cboPhraseShortName");
            this.cboPhraseShortName.Name = "cboPhraseShortName";
            this.cboPhraseShortName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPhraseShortName.Properties.Buttons"))))});
            this.cboPhraseShortName.Properties.EditValueChangedDelay = 1000;
            this.cboPhraseShortName.Properties.EditValueChanged += new System.EventHandler(this.OnComboTextChanged);
            this.cboPhraseShortName.Enter += new System.EventHandler(this.cboPhraseShortName_Enter);
            this.cboPhraseShortName.Leave += new System.EventHandler(this.cboPhraseShortName_Leave);
            // 
            // lblPhrase
            // 
            resources.ApplyResources(this.lblPhrase, "lblPhrase");
            this.lblPhrase.Name = "lblPhrase";
            // 
            // grpResult
            // 
            resources.ApplyResources(this.grpResult, "grpResult");
            this.grpResult.Name = "grpResult";
            // 
            // rbRandom
            // 
            resources.ApplyResources(this.rbRandom, "rbRandom");
            this.rbRandom.Name = "rbRandom";
            this.rbRandom.Properties.AutoWidth = true;
            this.rbRandom.Properties.Caption = resources.GetString("rbRandom.Properties.Caption");
            this.rbRandom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRandom.Properties.RadioGroupIndex = 3;
            this.rbRandom.CheckedChanged += new System.EventHandler(this.OnRbRandomCheckedChanged);
            // 
            // rbNumber
            // 
            resources.ApplyResources(this.rbNumber, "rbNumber");
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Properties.AutoWidth = true;
            this.rbNumber.Properties.Caption = resources.GetString("rbNumber.Properties.Caption");
            this.rbNumber.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNumber.Properties.RadioGroupIndex = 3;
            this.rbNumber.TabStop = false;
            this.rbNumber.CheckedChanged += new System.EventHandler(this.OnRbFixedNumChecked);
            // 
            // rbSequential
            // 
            resources.ApplyResources(this.rbSequential, "rbSequential");
            this.rbSequential.Name = "rbSequential";
            this.rbSequential.Properties.AutoWidth = true;
            this.rbSequential.Properties.Caption = resources.GetString("rbSequential.Properties.Caption");
            this.rbSequential.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSequential.Properties.RadioGroupIndex = 3;
            this.rbSequential.TabStop = false;
            this.rbSequential.CheckedChanged += new System.EventHandler(this.OnRbSequentialCheckedChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spnPhraseNumber
            // 
            resources.ApplyResources(this.spnPhraseNumber, "spnPhraseNumber");
            this.spnPhraseNumber.Name = "spnPhraseNumber";
            this.spnPhraseNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnPhraseNumber.Properties.Mask.EditMask = resources.GetString("spnPhraseNumber.Properties.Mask.EditMask");
            this.spnPhraseNumber.EditValueChanged += new System.EventHandler(this.OnNumberEditValueChanged);
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            // 
            // grdPackages
            // 
            resources.ApplyResources(this.grdPackages, "grdPackages");
            this.grdPackages.MainView = this.gridView1;
            this.grdPackages.Name = "grdPackages";
            this.grdPackages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repEditButton,
            this.repIconPicture});
            this.grdPackages.ToolTipController = this.toolTipController1;
            this.grdPackages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcon,
            this.colIndex,
            this.colName,
            this.colDescription,
            this.colEdit});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.grdPackages;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colIcon
            // 
            this.colIcon.ColumnEdit = this.repIconPicture;
            this.colIcon.FieldName = "colIcon";
            this.colIcon.MaxWidth = 20;
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowEdit = false;
            this.colIcon.OptionsColumn.AllowSize = false;
            this.colIcon.OptionsColumn.ShowCaption = false;
            this.colIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.colIcon, "colIcon");
            // 
            // repIconPicture
            // 
            this.repIconPicture.Name = "repIconPicture";
            // 
            // colIndex
            // 
            resources.ApplyResources(this.colIndex, "colIndex");
            this.colIndex.FieldName = "ShortName";
            this.colIndex.MinWidth = 40;
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowEdit = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 40;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            // 
            // colEdit
            // 
            resources.ApplyResources(this.colEdit, "colEdit");
            this.colEdit.ColumnEdit = this.repEditButton;
            this.colEdit.MaxWidth = 25;
            this.colEdit.MinWidth = 25;
            this.colEdit.Name = "colEdit";
            this.colEdit.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // repEditButton
            // 
            resources.ApplyResources(this.repEditButton, "repEditButton");
            this.repEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repEditButton.Buttons"))), resources.GetString("repEditButton.Buttons1"), ((int)(resources.GetObject("repEditButton.Buttons2"))), ((bool)(resources.GetObject("repEditButton.Buttons3"))), ((bool)(resources.GetObject("repEditButton.Buttons4"))), ((bool)(resources.GetObject("repEditButton.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repEditButton.Buttons6"))), Properties.Resources.edit_small, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repEditButton.Buttons7"), resources.GetObject("repEditButton.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repEditButton.Buttons9"))), ((bool)(resources.GetObject("repEditButton.Buttons10"))))});
            this.repEditButton.Name = "repEditButton";
            this.repEditButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repEditButton.Click += new System.EventHandler(this.OnRowDoubleClick);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AllowHtmlText = true;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // lblResultInfo
            // 
            this.lblResultInfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblResultInfo.Appearance.ForeColor")));
            this.lblResultInfo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblResultInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblResultInfo.AutoEllipsis = true;
            resources.ApplyResources(this.lblResultInfo, "lblResultInfo");
            this.lblResultInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightTop;
            this.lblResultInfo.Name = "lblResultInfo";
            // 
            // pbProgress
            // 
            this.pbProgress.Image = Properties.Resources.progress_indicator;
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.TabStop = false;
            // 
            // bgwInitialLoader
            // 
            this.bgwInitialLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadAllNames);
            this.bgwInitialLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnBgwLoaderRunWorkerCompleted);
            // 
            // bgwRetrieve
            // 
            this.bgwRetrieve.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RetrieveMatchingResults);
            this.bgwRetrieve.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnBgwRetrieveRunWorkerCompleted);
            // 
            // imgFolder
            // 
            this.imgFolder.Image = Properties.Resources.folder16;
            resources.ApplyResources(this.imgFolder, "imgFolder");
            this.imgFolder.Name = "imgFolder";
            this.imgFolder.TabStop = false;
            // 
            // imgGlossary
            // 
            this.imgGlossary.Image = Properties.Resources.glossary16;
            resources.ApplyResources(this.imgGlossary, "imgGlossary");
            this.imgGlossary.Name = "imgGlossary";
            this.imgGlossary.TabStop = false;
            // 
            // _timer
            // 
            this._timer.Interval = 1000;
            this._timer.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // FormInsertPhrase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imgGlossary);
            this.Controls.Add(this.imgFolder);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblResultInfo);
            this.Controls.Add(this.grdPackages);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblPhrase);
            this.Controls.Add(this.rbRandom);
            this.Controls.Add(this.spnPhraseNumber);
            this.Controls.Add(this.rbNumber);
            this.Controls.Add(this.rbSequential);
            this.Controls.Add(this.rbHintName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.grpResult);
            this.Controls.Add(this.rbShortName);
            this.Controls.Add(this.cboPhraseShortName);
            this.Name = "FormInsertPhrase";
            this.ShowButtonsPanel = true;
            this.Activated += new System.EventHandler(this.OnActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.Load += new System.EventHandler(this.OnShown);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.cboPhraseShortName, 0);
            this.Controls.SetChildIndex(this.rbShortName, 0);
            this.Controls.SetChildIndex(this.grpResult, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.rbHintName, 0);
            this.Controls.SetChildIndex(this.rbSequential, 0);
            this.Controls.SetChildIndex(this.rbNumber, 0);
            this.Controls.SetChildIndex(this.spnPhraseNumber, 0);
            this.Controls.SetChildIndex(this.rbRandom, 0);
            this.Controls.SetChildIndex(this.lblPhrase, 0);
            this.Controls.SetChildIndex(this.lblPosition, 0);
            this.Controls.SetChildIndex(this.grdPackages, 0);
            this.Controls.SetChildIndex(this.lblResultInfo, 0);
            this.Controls.SetChildIndex(this.pbProgress, 0);
            this.Controls.SetChildIndex(this.imgFolder, 0);
            this.Controls.SetChildIndex(this.imgGlossary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHintName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhraseShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRandom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSequential.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPhraseNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGlossary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit rbHintName;
        private DevExpress.XtraEditors.CheckEdit rbShortName;
        private DevExpress.XtraEditors.ComboBoxEdit cboPhraseShortName;
        private DevExpress.XtraEditors.LabelControl lblPhrase;
        private DevExpress.XtraEditors.LabelControl grpResult;
        private DevExpress.XtraEditors.CheckEdit rbRandom;
        private DevExpress.XtraEditors.CheckEdit rbNumber;
        private DevExpress.XtraEditors.CheckEdit rbSequential;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spnPhraseNumber;
        private DevExpress.XtraEditors.LabelControl lblPosition;
        private DevExpress.XtraGrid.GridControl grdPackages;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.LabelControl lblResultInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repEditButton;
        private System.Windows.Forms.PictureBox pbProgress;
        private System.ComponentModel.BackgroundWorker bgwInitialLoader;
        private System.ComponentModel.BackgroundWorker bgwRetrieve;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repIconPicture;
        private System.Windows.Forms.PictureBox imgFolder;
        private System.Windows.Forms.PictureBox imgGlossary;
        private System.Windows.Forms.Timer _timer;
    }
}
