/*
 * Lets the user paste or type a license key, then checks, decodes, validates and stores it through
 * LicenseManager, with IsLicenseOK reporting the outcome to the caller. On load, clipboard text is
 * copied into the box only if it starts with a fixed prefix, and the Reset button is hidden when
 * no license is active. Reset removes a stored key after the user confirms. When the key comes
 * from LicensedFromFile, the first activation shows a warning and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LogLibrary;
using Cydemex.DirectAccess;

namespace Cydemex.DirectAccess.UI.Forms
{
	public class FormEnterLicense : Cydemex.DirectAccess.UI.Forms.FormDialogBase
	{
		/// <summary>
		/// Set only by btnSave_Click from the result of bvSetLicenseWP.
		/// </summary>
		private bool validPass;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.PictureBox picKeys;
		private DevExpress.XtraEditors.SimpleButton btnReset;
		private DevExpress.XtraEditors.MemoEdit txtLicense;
		private DevExpress.XtraEditors.SimpleButton btnPaste;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		/// <summary>
		/// Cleared only when the LicensedFromFile warning is shown, so that warning appears at most
		/// once.
		/// </summary>
		private bool isStart = true;

		public FormEnterLicense()
		{
			InitializeComponent();

			this.ShowButtonsPanel = false;

		}

		public bool IsLicenseOK
		{
			get { return this.validPass; }
		}

		/// <summary>
		/// Returns false without storing when the decoded key is not valid; otherwise returns
		/// whatever StoreKey reports.
		/// </summary>
		private bool bvSetLicenseWP(string l)
		{
			string tw = LicenseManager.DecodeKey(l);

			using (LicenseManager wk = new LicenseManager())
			{
				if (!wk.IsKeyValid(tw))
				{
					return false;
				}
				return wk.StoreKey(tw);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtLicense.Text))
			{
				ShowMessage(GlobalizedStrings.LicenseKeyIsEmpty, GlobalizedStrings.ErrorValidatingLicenseKey, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Text shorter than 50 characters, or text starting with "Work" or "Trial", is refused
			// before any decoding.
			if (this.txtLicense.Text.Length < 50 || this.txtLicense.Text.StartsWith("Work") || this.txtLicense.Text.StartsWith("Trial"))
			{
				ShowMessage("Invalid Length, please Paste Valid License Number", GlobalizedStrings.ErrorValidatingLicenseKey, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// btnSave has DialogResult OK, so setting None here keeps the dialog open after
				// the warning.
				this.DialogResult = DialogResult.None;
				return;
			}

			this.validPass = bvSetLicenseWP(this.txtLicense.Text);
			if (this.validPass)
			{
				ShowMessage(string.Format(GlobalizedStrings.RestartForLicenseValidation, Constants.PROGRAM_NAME), GlobalizedStrings.NewLicenseFound, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.Close();
			}
			else
			{
				ShowMessage(GlobalizedStrings.LicenseIsInvalid, GlobalizedStrings.ErrorValidatingLicenseKey, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Returns the clipboard text, or an empty string when the clipboard holds no Unicode text
		/// or reading it throws; the error is logged.
		/// </summary>
		private string GetLicenseKey()
		{
			string bv = string.Empty;
			try
			{
				if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
				{
					bv = Clipboard.GetText();
				}
			}
			catch (Exception ex)
			{
				Logger.Main.LogException("Error retrieving text from Clipboard", ex);
			}
			return bv;
		}

		private void txtLicense_TextChanged(object sender, System.EventArgs e)
		{
			// Save stays disabled while the box is empty.
			this.btnSave.Enabled = !string.IsNullOrEmpty(this.txtLicense.Text);
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			this.txtLicense.Text = GetLicenseKey();
		}

		private void FormEnterLicense_Load(object sender, System.EventArgs e)
		{
			string bv = GetLicenseKey();
			if (bv.StartsWith("work!ee" + LicenseManager.KeyPrefix))
			{
				this.txtLicense.Text = bv;
			}

			// Reset is hidden when no license is active, since there is nothing to remove.
			if (!Start.IsLicensed())
			{
				this.btnReset.Visible = false;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			if (XtraMessageBox.Show(this, GlobalizedStrings.RemoveLicenseConfirm, GlobalizedStrings.ResetLicense, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				using (LicenseManager wp = new LicenseManager())
				{
					eCheckResult result = wp.Check();
					// The key is removed only if the check succeeds and the key is not locked;
					// after a Yes the form closes either way.
					if (result == eCheckResult.Success && !wp.IsKeyLocked())
					{
						wp.RemoveKey();
						ShowMessage(string.Format(GlobalizedStrings.RemoveLicenseSuccess, Constants.PROGRAM_NAME), GlobalizedStrings.RemoveLicenseKey, MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.btnCancel.Text = GlobalizedStrings.Close;
					}
				}
				this.Close();
			}
		}

		private void FormEnterLicense_Activated(object sender, System.EventArgs e)
		{
			if (this.isStart)
			{
				if (LicenseManager.LicensedFromFile)
				{
					this.isStart = false;
					string msg = "The License Key is defined at the Registery";
					DialogResult dr = MessageBox.Show(this, msg, "License", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					this.Close();
				}
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnterLicense));
			this.lbl = new System.Windows.Forms.Label();
			this.picKeys = new System.Windows.Forms.PictureBox();
			this.btnReset = new DevExpress.XtraEditors.SimpleButton();
			this.txtLicense = new DevExpress.XtraEditors.MemoEdit();
			this.btnPaste = new DevExpress.XtraEditors.SimpleButton();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLicense.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			// 
			// lbl
			// 
			resources.ApplyResources(this.lbl, "lbl");
			this.lbl.Name = "lbl";
			// 
			// picKeys
			// 
			this.picKeys.Image = GlobalizedStrings.keys;
			resources.ApplyResources(this.picKeys, "picKeys");
			this.picKeys.Name = "picKeys";
			this.picKeys.TabStop = false;
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// txtLicense
			// 
			resources.ApplyResources(this.txtLicense, "txtLicense");
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtLicense.Properties.Appearance.Font")));
			this.txtLicense.Properties.Appearance.Options.UseFont = true;
			this.txtLicense.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtLicense.TextChanged += new System.EventHandler(this.txtLicense_TextChanged);
			// 
			// btnPaste
			// 
			resources.ApplyResources(this.btnPaste, "btnPaste");
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// FormEnterLicense
			// 
			this.AcceptButton = this.btnSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.picKeys);
			this.Controls.Add(this.lbl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEnterLicense";
			this.ShowButtonsPanel = true;
			this.Activated += new System.EventHandler(this.FormEnterLicense_Activated);
			this.Load += new System.EventHandler(this.FormEnterLicense_Load);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.Controls.SetChildIndex(this.lbl, 0);
			this.Controls.SetChildIndex(this.picKeys, 0);
			this.Controls.SetChildIndex(this.btnReset, 0);
			this.Controls.SetChildIndex(this.btnPaste, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.txtLicense, 0);
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLicense.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
