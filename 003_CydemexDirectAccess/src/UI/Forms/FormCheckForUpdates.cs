/*
 * Shows a dialog that checks for a newer program version and, when one is found, shows its release
 * notes, an upgrade action and whether the user's upgrade protection covers it. On load, if
 * progInfo is not yet set, the form subscribes to the checker's OnWebDataAvailable event and
 * starts an asynchronous check. The event handler stores the result in progInfo and calls
 * displayWebInfo, which moves itself onto the UI thread with BeginInvoke when needed. The checker
 * is disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.UI.Forms
{
	public class FormCheckForUpdates : FormDialogBase
	{
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Version checker created in the constructor, subscribed to in Load and disposed in
		/// FormCheckForUpdates_Closed.
		/// </summary>
		private readonly LastVersionInfo liv;


		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.MemoEdit mmoWhatsNew;
		private DevExpress.XtraEditors.SimpleButton btnUpgrade;
		/// <summary>
		/// Result of the web check, null until liv_OnWebDataAvailable runs; also exposed through
		/// ProgInfo.
		/// </summary>
		private LastVersionInfoArgs progInfo;
		private DevExpress.XtraEditors.SimpleButton btnRenewSubscriptions;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBoxUpgrade;
		private DevExpress.XtraEditors.LabelControl lblVersion;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblRelease;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl lblServerStatus;
		private DevExpress.XtraEditors.LabelControl lbinfo;

		public FormCheckForUpdates()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.liv = new LastVersionInfo();
			// Runs after InitializeComponent, which sets ShowButtonsPanel to true, so this value
			// is the one that holds.
			this.ShowButtonsPanel = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCheckForUpdates));
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.mmoWhatsNew = new DevExpress.XtraEditors.MemoEdit();
			this.btnUpgrade = new DevExpress.XtraEditors.SimpleButton();
			this.btnRenewSubscriptions = new DevExpress.XtraEditors.SimpleButton();
			this.lbinfo = new DevExpress.XtraEditors.LabelControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxUpgrade = new System.Windows.Forms.PictureBox();
			this.lblVersion = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.lblRelease = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.lblServerStatus = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mmoWhatsNew.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpgrade)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			// 
			// simpleButton1
			// 
			this.simpleButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton1.Name = "simpleButton1";
			// 
			// mmoWhatsNew
			// 
			resources.ApplyResources(this.mmoWhatsNew, "mmoWhatsNew");
			this.mmoWhatsNew.Name = "mmoWhatsNew";
			this.mmoWhatsNew.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mmoWhatsNew.Properties.Appearance.BackColor")));
			this.mmoWhatsNew.Properties.Appearance.Options.UseBackColor = true;
			this.mmoWhatsNew.Properties.ReadOnly = true;
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
			this.btnUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// btnRenewSubscriptions
			// 
			this.btnRenewSubscriptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnRenewSubscriptions, "btnRenewSubscriptions");
			this.btnRenewSubscriptions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnRenewSubscriptions.Appearance.Font")));
			this.btnRenewSubscriptions.Appearance.Options.UseFont = true;
			this.btnRenewSubscriptions.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnRenewSubscriptions.Name = "btnRenewSubscriptions";
			this.btnRenewSubscriptions.Click += new System.EventHandler(this.btnRenewSubscriptions_Click);
			// 
			// lbinfo
			// 
			resources.ApplyResources(this.lbinfo, "lbinfo");
			this.lbinfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbinfo.Appearance.ForeColor")));
			this.lbinfo.Name = "lbinfo";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.pictureBoxUpgrade);
			this.panel1.Controls.Add(this.lblVersion);
			this.panel1.Controls.Add(this.labelControl2);
			this.panel1.Controls.Add(this.lblRelease);
			this.panel1.Controls.Add(this.labelControl4);
			this.panel1.Controls.Add(this.lblServerStatus);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBoxUpgrade
			// 
			this.pictureBoxUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxUpgrade.Image = GlobalizedStrings.setup64;
			resources.ApplyResources(this.pictureBoxUpgrade, "pictureBoxUpgrade");
			this.pictureBoxUpgrade.Name = "pictureBoxUpgrade";
			this.pictureBoxUpgrade.TabStop = false;
			this.pictureBoxUpgrade.Click += new System.EventHandler(this.pictureBoxUpgrade_Click);
			// 
			// lblVersion
			// 
			this.lblVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblVersion.Appearance.Font")));
			resources.ApplyResources(this.lblVersion, "lblVersion");
			this.lblVersion.Name = "lblVersion";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// lblRelease
			// 
			resources.ApplyResources(this.lblRelease, "lblRelease");
			this.lblRelease.Name = "lblRelease";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// lblServerStatus
			// 
			resources.ApplyResources(this.lblServerStatus, "lblServerStatus");
			this.lblServerStatus.Name = "lblServerStatus";
			// 
			// FormCheckForUpdates
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lbinfo);
			this.Controls.Add(this.btnRenewSubscriptions);
			this.Controls.Add(this.btnUpgrade);
			this.Controls.Add(this.mmoWhatsNew);
			this.Controls.Add(this.simpleButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCheckForUpdates";
			this.ShowButtonsPanel = true;
			this.Closed += new System.EventHandler(this.FormCheckForUpdates_Closed);
			this.Load += new System.EventHandler(this.FormCheckForUpdates_Load);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.simpleButton1, 0);
			this.Controls.SetChildIndex(this.mmoWhatsNew, 0);
			this.Controls.SetChildIndex(this.btnUpgrade, 0);
			this.Controls.SetChildIndex(this.btnRenewSubscriptions, 0);
			this.Controls.SetChildIndex(this.lbinfo, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mmoWhatsNew.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpgrade)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FormCheckForUpdates_Load(object sender, System.EventArgs e)
		{
			// The form title from resources is used as a format string, and the program name fills
			// its placeholder.
			Text = String.Format(Text, Constants.PROGRAM_NAME);
			this.labelControl2.Text = System.Windows.Forms.Application.ProductVersion;
			lblVersion.Text = string.Empty;
			// The upgrade controls stay hidden until displayWebInfo finds a newer version.
			this.mmoWhatsNew.Visible = false;
			this.btnUpgrade.Visible = false;
			this.pictureBoxUpgrade.Visible = false;

			if (this.progInfo == null)
			{
				try
				{
					lblServerStatus.Text = GlobalizedStrings.ConnectingToCydemexComPleaseWait;
					// Subscribing before the check starts means an early result is not missed.
					this.liv.OnWebDataAvailable += liv_OnWebDataAvailable;
					liv.CheckForUpdatesAsync();
				}
				catch (Exception ex)
				{
					// If starting the check throws, progInfo is still null, so displayWebInfo
					// shows the connection error.
					global::LogLibrary.Logger.Main.LogException("", ex);
					this.displayWebInfo();
				}
			}
			else
			{
				this.displayWebInfo();
			}
		}
		
		private delegate void DisplayWebInfoDelegate();
		
		private void displayWebInfo()
		{
			// The result event may arrive on a worker thread; the method queues itself onto the UI
			// thread and returns, and the second call does the work.
			if (this.InvokeRequired)
			{
				DisplayWebInfoDelegate d = new DisplayWebInfoDelegate(displayWebInfo);
				IAsyncResult result = BeginInvoke(d, null);
				return;
			}
			
			try
			{
				// Stays as the shown value when there is no result or no Info.
				this.lblVersion.Text = GlobalizedStrings.NOTAVAILABLE;
				if (this.progInfo == null || this.progInfo.Info == null)
				{
					this.lblServerStatus.Text = GlobalizedStrings.CydemexConnectionError;
					return;
				}

				this.lblVersion.Text = this.progInfo.Info.Version + (this.progInfo.Info.IsBeta ? " (Beta)" : "");

				if (this.progInfo.IsNewVersion)
				{
					// The release date goes on a second line in day/month/year form.
					this.lblVersion.Text += Environment.NewLine + this.progInfo.Info.ReleaseDate.ToString("dd/MM/yyyy");
					this.btnUpgrade.Visible = true;
					this.lblServerStatus.Text = GlobalizedStrings.NewVersionAvailableForDownload;
					this.mmoWhatsNew.Visible = true;

					if (!CommandHelper.IsNullOrEmpty(this.progInfo.Info.NewFeatures))
					{
						// Removing carriage returns first and then turning each line feed into
						// Environment.NewLine makes both "\r\n" and "\n" line endings come out as
						// one line break each.
						this.progInfo.Info.NewFeatures = this.progInfo.Info.NewFeatures.Replace("\r", "");
						this.progInfo.Info.NewFeatures = this.progInfo.Info.NewFeatures.Replace("\n", Environment.NewLine);
					}

					if (!CommandHelper.IsNullOrEmpty(this.progInfo.Info.Description))
					{
						this.progInfo.Info.Description = this.progInfo.Info.Description.Replace("\r", "");
						this.progInfo.Info.Description = this.progInfo.Info.Description.Replace("\n", Environment.NewLine);
					}

					this.mmoWhatsNew.Text = this.progInfo.Info.NewFeatures;

					// The form grows to make room for the release-notes memo that was hidden at
					// load, plus 25 pixels and the status label's height.
					this.Height += this.mmoWhatsNew.Height + 25 + lblServerStatus.Height;

					pictureBoxUpgrade.Visible = true;
					this.showSubscriptionInfo(this.progInfo.Info.ReleaseDate, this.progInfo.Info.Version);
				}
				else
				{
					this.lblServerStatus.Text = GlobalizedStrings.DirectAccessIsUpToDate;
				}
			}
			catch (Exception ex)
			{
				global::LogLibrary.Logger.Main.LogException("", ex);
			}
		}
		
		/// <summary>
		/// Three outcomes: unlicensed clears the text; protection that expired before the new
		/// release date shows a red notice and the renew button; otherwise a green message says the
		/// upgrade is free.
		/// </summary>
		private void showSubscriptionInfo(DateTime newVersionRelease, string newVersion)
		{
			btnRenewSubscriptions.Visible = false;

			if (!Start.IsLicensed())
			{
				btnRenewSubscriptions.Visible = false;
				lbinfo.Text = string.Empty;
				return;
			}
			if (Start.SubscriptionExpireDate < newVersionRelease)
			{
				lbinfo.Text = GlobalizedStrings.UpgradeProtectionHasExpired;
				lbinfo.ForeColor = Color.Crimson;
				btnRenewSubscriptions.Visible = true;
				return;
			}

			lbinfo.Text = string.Format(GlobalizedStrings.UpgradeToNewVersionIsFree, newVersion);
			lbinfo.ForeColor = Color.Green;
		}

		private void pictureBoxUpgrade_Click(object sender, EventArgs e)
		{
			upgradeProg();
		}
		
		private void upgradeProg()
		{
			try
			{
				// A localized download address takes precedence; the address from progInfo is used
				// only when that is null or empty.
				string url = FileSystemHelper.GetLocalizableResource(LocalizableResources.NewVersionDownload);
				if (string.IsNullOrEmpty(url))
				{
					url = progInfo.Info.DownloadUrl;
				}
				
				FileSystemHelper.PrepareInternalLink(url);
			}
			finally
			{
				// The dialog closes even if resolving or opening the link throws.
				Close();
			}
		}

		private void FormCheckForUpdates_Closed(object sender, System.EventArgs e)
		{
			this.liv.Dispose();
		}
		
		
		public LastVersionInfoArgs ProgInfo
		{
			get { return this.progInfo; }
		}

		private void liv_OnWebDataAvailable(object sender, LastVersionInfoArgs info)
		{
			this.progInfo = info;
			displayWebInfo();
		}

		private void btnUpgrade_Click(object sender, EventArgs e)
		{
			upgradeProg();
		}
		
		private void btnRenewSubscriptions_Click(object sender, EventArgs e)
		{
			FileSystemHelper.OpenUpgradeURL();
		}
	}
}
