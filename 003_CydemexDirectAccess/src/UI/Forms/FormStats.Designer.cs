namespace Cydemex.DirectAccess.UI.Forms
{
    partial class FormStats
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.comboPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chartUsage = new DevExpress.XtraCharts.ChartControl();
            this.labelExecuted = new DevExpress.XtraEditors.LabelControl();
            this.labelExecutedCount = new DevExpress.XtraEditors.LabelControl();
            this.labelSaved = new DevExpress.XtraEditors.LabelControl();
            this.labelSavedChars = new DevExpress.XtraEditors.LabelControl();
            this.labelSavedTime = new DevExpress.XtraEditors.LabelControl();
            this.labelSince = new DevExpress.XtraEditors.LabelControl();
            this.labelSinceDate = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartUsage)).BeginInit();
            this.SuspendLayout();
            // 
            // comboPeriod
            // 
            this.comboPeriod.Location = new System.Drawing.Point(12, 12);
            this.comboPeriod.Name = "comboPeriod";
            this.comboPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboPeriod.Size = new System.Drawing.Size(200, 20);
            this.comboPeriod.TabIndex = 0;
            this.comboPeriod.SelectedIndexChanged += new System.EventHandler(this.comboPeriod_SelectedIndexChanged);
            // 
            // chartUsage
            // 
            this.chartUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartUsage.Location = new System.Drawing.Point(12, 40);
            this.chartUsage.Name = "chartUsage";
            this.chartUsage.Size = new System.Drawing.Size(560, 260);
            this.chartUsage.TabIndex = 1;
            // 
            // labelExecuted
            // 
            this.labelExecuted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelExecuted.Location = new System.Drawing.Point(12, 312);
            this.labelExecuted.Name = "labelExecuted";
            this.labelExecuted.Size = new System.Drawing.Size(150, 13);
            // 
            // labelExecutedCount
            // 
            this.labelExecutedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelExecutedCount.Location = new System.Drawing.Point(170, 312);
            this.labelExecutedCount.Name = "labelExecutedCount";
            this.labelExecutedCount.Size = new System.Drawing.Size(100, 13);
            // 
            // labelSaved
            // 
            this.labelSaved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSaved.Location = new System.Drawing.Point(12, 332);
            this.labelSaved.Name = "labelSaved";
            this.labelSaved.Size = new System.Drawing.Size(150, 13);
            // 
            // labelSavedChars
            // 
            this.labelSavedChars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSavedChars.Location = new System.Drawing.Point(170, 332);
            this.labelSavedChars.Name = "labelSavedChars";
            this.labelSavedChars.Size = new System.Drawing.Size(100, 13);
            // 
            // labelSavedTime
            // 
            this.labelSavedTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSavedTime.Location = new System.Drawing.Point(280, 332);
            this.labelSavedTime.Name = "labelSavedTime";
            this.labelSavedTime.Size = new System.Drawing.Size(100, 13);
            // 
            // labelSince
            // 
            this.labelSince.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSince.Location = new System.Drawing.Point(12, 352);
            this.labelSince.Name = "labelSince";
            this.labelSince.Size = new System.Drawing.Size(150, 13);
            // 
            // labelSinceDate
            // 
            this.labelSinceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSinceDate.Location = new System.Drawing.Point(170, 352);
            this.labelSinceDate.Name = "labelSinceDate";
            this.labelSinceDate.Size = new System.Drawing.Size(210, 13);
            // 
            // FormStats
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 414);
            this.Controls.Add(this.comboPeriod);
            this.Controls.Add(this.chartUsage);
            this.Controls.Add(this.labelExecuted);
            this.Controls.Add(this.labelExecutedCount);
            this.Controls.Add(this.labelSaved);
            this.Controls.Add(this.labelSavedChars);
            this.Controls.Add(this.labelSavedTime);
            this.Controls.Add(this.labelSince);
            this.Controls.Add(this.labelSinceDate);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormStats";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormStats_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartUsage)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit comboPeriod;
        private DevExpress.XtraCharts.ChartControl chartUsage;
        private DevExpress.XtraEditors.LabelControl labelExecuted;
        private DevExpress.XtraEditors.LabelControl labelExecutedCount;
        private DevExpress.XtraEditors.LabelControl labelSaved;
        private DevExpress.XtraEditors.LabelControl labelSavedChars;
        private DevExpress.XtraEditors.LabelControl labelSavedTime;
        private DevExpress.XtraEditors.LabelControl labelSince;
        private DevExpress.XtraEditors.LabelControl labelSinceDate;
    }
}
