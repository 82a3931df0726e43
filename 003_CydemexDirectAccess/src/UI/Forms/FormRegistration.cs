/*
 * Shows the license status dialog: on Load it reads LicenseInfo, fills the trial progress bar and
 * text, and decides through CanContinue whether the program may go on. The edition being evaluated
 * is held in three places, the chkEvalType checkbox, the general configuration and
 * Start.IsEvaluatingStandardVersion, and ResetEvaluationEdition is the method that writes all
 * three. The constructor sets a blocked starting state, which the Load handler then replaces.
 * Other buttons open links, buy online, or open FormEnterLicense, whose success closes this dialog
 * and asks Start for a restart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cydemex;
using Cydemex.LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.UI.Forms {
	/// <summary>This is a form for displaying the registration information for paying users
	/// or the evaluation countdown for unregistered users.</summary> 
	public class FormRegistration : FormDialogBase {
		//Is the user still evaluating?
		private bool isAppEval;

		private System.ComponentModel.IContainer components;
		private PictureBox pictureBox1;
		private LabelControl lblAppTrial;
		private ProgressBarControl progreso;
		private SimpleButton btnNightWorld;
		private SimpleButton simpleButton2;
		private SimpleButton simpleButton3;
		private SimpleButton btnBuyOnline;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private SimpleButton btnCancelRegister;
		private CheckEdit chkEvalType;
		private LabelControl lbPromtionalAdvancedReport;
		private LabelControl empty2;

		public FormRegistration() {
			InitializeComponent();
			//Hide the buttons panel at the bottom of the standard CancelOK dialog box
			ShowButtonsPanel = false;
			Image img = GlobalPictures.nagscreen;
			this.pictureBox1.Image = img;
			
			// Applies the saved edition choice, which also sets the checkbox and the
			// btnCancelRegister tooltip.
			this.ResetEvaluationEdition(ConfigurationManager.Instance().GeneralConfigInfo.EvaluateStandardEdition);

			// Until the Load handler reads the license state, the form counts as evaluating and
			// the user may not continue.
			this.isAppEval = true;
			this.CanContinue = false;
		}

		/// <summary>
		/// A checked chkEvalType means the non-standard edition, so standard evaluation unchecks
		/// it. Writing the choice back to the configuration and to Start keeps both in step with
		/// the checkbox.
		/// </summary>
		private void ResetEvaluationEdition(bool isStandardEvaluation) {
			if (isStandardEvaluation) {
				chkEvalType.Checked = false;
				btnCancelRegister.ToolTip = LocalizableResources.ClickToEvaluateDirectAccessPro;
			} else {
				chkEvalType.Checked = true;
				btnCancelRegister.ToolTip = LocalizableResources.ClickToEvaluateDirectAccessStandard;
			}
			Configuration.ConfigurationManager.Instance().GeneralConfigInfo.EvaluateStandardEdition = isStandardEvaluation;
			Start.IsEvaluatingStandardVersion = isStandardEvaluation;
		}


		#region properties
		/// <summary>Can the user proceed?</summary>
		public bool CanContinue {
			get { return this.hasToContinue; }
			set { hasToContinue = value; }
		}
		/// <summary>
		/// Backing field for CanContinue; it is true only after Load finds an evaluation with days
		/// left.
		/// </summary>
		private bool hasToContinue;
		#endregion

		private void FormRegistracion_Load(object sender, EventArgs e) {
			Logger.Main.LogMessage(LocalizableResources.FormRegistracion_Load1);

			//Setting values
			this.Icon = GlobalPictures.MainIcon;
			this.btnNightWorld.Text = String.Format(this.btnNightWorld.Text, LocalizableResources.DirectAccess);

			//Setting title
			this.Text += String.Format(LocalizableResources.TabTitle, LocalizableResources.DirectAccess, Application.ProductVersion);
						
			// LicenseInfo is disposable, so every license read happens inside this using block.
			using (LicenseInfo licenseInfo = new LicenseInfo()) {
				/* Number of days of evaluation */
				int actualEvalDays = 21;

				/* Trial left time */
				Int32 leftTime;

				/* Total trial period time */
				Int32 totalDays;

				//Obtiene el período de evaluación actual
				if (licenseInfo.IsLightSpeedStandardEdition()) {
					// For a standard edition license, days left are counted to its expiry date;
					// the cast truncates, so 3.9 days gives 3.
					TimeSpan tsTimeLeft = licenseInfo.LicenseToExpireDateInLightSpeedStandard - System.DateTime.Now;
					leftTime = (Int32)tsTimeLeft.TotalDays;

					// The bar maximum is never below 21 days: 30 days left gives a 30-day bar,
					// while 10 days left gives a 21-day bar.
					if (leftTime > actualEvalDays) {
						totalDays = leftTime;
					} else {
						totalDays = actualEvalDays;
					}
				} else {
					// Otherwise both numbers come from the trial counters of LicenseInfo.
					leftTime = licenseInfo.LightSpeedTrialLeftTime();                
					totalDays = licenseInfo.LightSpeedTrialTotalDays();
				}

				// The singular wording is used only for exactly one day; zero and negative counts
				// take the plural.
				string dayText = (leftTime == 1) ? GlobalPictures.Day_singular : GlobalPictures.Day_plural;
                
				//Seeting progress bar values
				this.progreso.Properties.Maximum = totalDays;
				this.progreso.Properties.Minimum = 0;
                
				// ocultar stays false only when an evaluation still has days left, and it decides
				// whether btnNightWorld and empty2 are shown.
				bool ocultar = false;

				LicenseStateEnum licenseState = licenseInfo.GetLicenseState();

				string appTrialText = string.Empty;

				// Only Evaluation with leftTime above 0 lets the user continue; every other
				// outcome shows the expired text, empties the bar and blocks continuing.
				switch (licenseState) {
					case LicenseStateEnum.Evaluation:
						isAppEval = false;
						this.CanContinue = true; //For continuing with the program
						if (leftTime > 0) {
							this.progreso.EditValue = leftTime;
							appTrialText = string.Format(GlobalPictures.RemainingDaysForEvaluation, leftTime, dayText);
							isAppEval = false;
						} else {
							isAppEval = true;
							ocultar = true;
							appTrialText = GlobalPictures.YourTrialLicenseHasExpired;
							this.progreso.EditValue = 0;
							this.CanContinue = false;
						}
						break;
					case LicenseStateEnum.Unregistered:
						isAppEval = true;
						ocultar = true;
						appTrialText = GlobalPictures.YourTrialLicenseHasExpired;
						this.progreso.EditValue = 0;
						this.CanContinue = false;
						break;
					default:
						isAppEval = true;
						ocultar = true;
						appTrialText = GlobalPictures.YourTrialLicenseHasExpired;
						this.progreso.EditValue = 0;
						this.CanContinue = false;
						break;
				}
				this.btnNightWorld.Visible = ocultar;

				this.empty2.Visible = ocultar;
				// btnCancelRegister closes the dialog with OK, and it is enabled only when
				// isAppEval is false, that is, when evaluation days remain.
				this.btnCancelRegister.Enabled = !isAppEval;
				this.lblAppTrial.Text = appTrialText;
				this.btnNightWorld.Visible = ocultar;
			}
		}

		private void btnBuyOnline_Click(object sender, EventArgs e) {
            // TopMost is cleared first, so the purchase page opened next is not held behind this
            // dialog.
            this.TopMost = false;
			FileSystemHelper.OpenBuyNowURL();
		}

		private void btnEnterRegistrationKey_Click(object sender, EventArgs e) {
			FormEnterLicense frm = new FormEnterLicense();
			DialogResult dr = frm.ShowDialog(this);

			// The result of ShowDialog is not used; only IsLicenseOK decides whether this dialog
			// closes with Cancel and a restart is requested.
			if (frm.IsLicenseOK) {
				DialogResult = DialogResult.Cancel;
				this.Close();
				//It's a real type of license, application must be restarted
				Start.RequestAppRestart = true;
			}
		}

		private void btnOpenHomePage_Click(object sender, EventArgs e) {
			FileSystemHelper.PrepareInternalLink(FileSystemHelper.GetLocalizableResource(LocalizableResources.Homepage));
		}

		private void btnExitDirectAccess_Click(object sender, EventArgs e) {
			FileSystemHelper.PrepareInternalLink(LocalizableResources.CompareFreeDirectAccessStandardAndLightSpeedNow);
		}

		/// <summary>
		/// Disposes the designer container, which owns barManager1, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only hides the checkbox; the edition applied in the constructor stays in effect.
		/// </summary>
		public void DisableEvaluationType() {
			chkEvalType.Visible = false;
		}

		/// <summary>
		/// Inverts the checkbox, so unchecked means standard evaluation. InitializeComponent
		/// attaches this handler to the Click of btnCancelRegister, so that button reapplies the
		/// current choice before the dialog returns OK.
		/// </summary>
		private void chkEvalType_CheckedChanged(object sender, EventArgs e) {
			this.ResetEvaluationEdition(!chkEvalType.Checked);
		}

		/// <summary>
		/// Attached to chkEvalType.CheckedChanged, it only refreshes the tooltip, using the same
		/// mapping as ResetEvaluationEdition.
		/// </summary>
		private void chkEvalType_ToolTipControllerGetActiveObjectInfo(object sender, EventArgs e) {
			if (!chkEvalType.Checked) {
				btnCancelRegister.ToolTip = LocalizableResources.ClickToEvaluateDirectAccessPro;
			} else {
				btnCancelRegister.ToolTip = LocalizableResources.ClickToEvaluateDirectAccessStandard;
			}
		}

		private void lbPromtionalAdvancedReport_Click(object sender, EventArgs e) {
			FileSystemHelper.OpenProComparisonUrl();
		}

		#region Component Designer generated code
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegistration));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblAppTrial = new DevExpress.XtraEditors.LabelControl();
            this.progreso = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnNightWorld = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnBuyOnline = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.chkEvalType = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancelRegister = new DevExpress.XtraEditors.SimpleButton();
            this.lbPromtionalAdvancedReport = new DevExpress.XtraEditors.LabelControl();
            this.empty2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progreso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEvalType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblAppTrial
            // 
            resources.ApplyResources(this.lblAppTrial, "lblAppTrial");
            this.lblAppTrial.Name = "lblAppTrial";
            // 
            // progreso
            // 
            resources.ApplyResources(this.progreso, "progreso");
            this.progreso.Name = "progreso";
            // 
            // btnNightWorld
            // 
            this.btnNightWorld.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnNightWorld.Appearance.Font")));
            this.btnNightWorld.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnNightWorld.Appearance.ForeColor")));
            this.btnNightWorld.Appearance.Options.UseFont = true;
            this.btnNightWorld.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.btnNightWorld, "btnNightWorld");
            this.btnNightWorld.Name = "btnNightWorld";
            this.btnNightWorld.Click += new System.EventHandler(this.btnExitDirectAccess_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.btnOpenHomePage_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Image = GlobalPictures.keys16;
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.btnEnterRegistrationKey_Click);
            // 
            // btnBuyOnline
            // 
            this.btnBuyOnline.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnBuyOnline.Appearance.Font")));
            this.btnBuyOnline.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnBuyOnline.Appearance.ForeColor")));
            this.btnBuyOnline.Appearance.Options.UseFont = true;
            this.btnBuyOnline.Appearance.Options.UseForeColor = true;
            this.btnBuyOnline.Image = GlobalPictures.credit_card;
            this.btnBuyOnline.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.btnBuyOnline, "btnBuyOnline");
            this.btnBuyOnline.Name = "btnBuyOnline";
            this.btnBuyOnline.Click += new System.EventHandler(this.btnBuyOnline_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 2;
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
            // chkEvalType
            // 
            resources.ApplyResources(this.chkEvalType, "chkEvalType");
            this.chkEvalType.Name = "chkEvalType";
            this.chkEvalType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkEvalType.Properties.Appearance.BackColor")));
            this.chkEvalType.Properties.Appearance.Options.UseBackColor = true;
            this.chkEvalType.Properties.AutoWidth = true;
            this.chkEvalType.Properties.Caption = resources.GetString("chkEvalType.Properties.Caption");
            this.chkEvalType.CheckedChanged += new System.EventHandler(this.chkEvalType_ToolTipControllerGetActiveObjectInfo);
            // 
            // btnCancelRegister
            // 
            this.btnCancelRegister.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancelRegister.Appearance.Font")));
            this.btnCancelRegister.Appearance.Options.UseFont = true;
            this.btnCancelRegister.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnCancelRegister, "btnCancelRegister");
            this.btnCancelRegister.Name = "btnCancelRegister";
            this.btnCancelRegister.Click += new System.EventHandler(this.chkEvalType_CheckedChanged);
            // 
            // lbPromtionalAdvancedReport
            // 
            this.lbPromtionalAdvancedReport.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPromtionalAdvancedReport.Appearance.Font")));
            this.lbPromtionalAdvancedReport.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbPromtionalAdvancedReport.Appearance.ForeColor")));
            this.lbPromtionalAdvancedReport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbPromtionalAdvancedReport, "lbPromtionalAdvancedReport");
            this.lbPromtionalAdvancedReport.Name = "lbPromtionalAdvancedReport";
            this.lbPromtionalAdvancedReport.Click += new System.EventHandler(this.lbPromtionalAdvancedReport_Click);
            // 
            // empty2
            // 
            this.empty2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.empty2, "empty2");
            this.empty2.Name = "empty2";
            // 
            // FormRegistracion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.empty2);
            this.Controls.Add(this.btnNightWorld);
            this.Controls.Add(this.lbPromtionalAdvancedReport);
            this.Controls.Add(this.btnCancelRegister);
            this.Controls.Add(this.chkEvalType);
            this.Controls.Add(this.progreso);
            this.Controls.Add(this.btnBuyOnline);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.lblAppTrial);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegistration";
            this.ShowButtonsPanel = true;
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormRegistracion_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lblAppTrial, 0);
            this.Controls.SetChildIndex(this.simpleButton2, 0);
            this.Controls.SetChildIndex(this.simpleButton3, 0);
            this.Controls.SetChildIndex(this.btnBuyOnline, 0);
            this.Controls.SetChildIndex(this.progreso, 0);
            this.Controls.SetChildIndex(this.chkEvalType, 0);
            this.Controls.SetChildIndex(this.btnCancelRegister, 0);
            this.Controls.SetChildIndex(this.lbPromtionalAdvancedReport, 0);
            this.Controls.SetChildIndex(this.btnNightWorld, 0);
            this.Controls.SetChildIndex(this.empty2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progreso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEvalType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

	}
}
