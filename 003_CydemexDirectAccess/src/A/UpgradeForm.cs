using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	internal class UpgradeForm : Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.Button btnNoUpgrade;
		private System.ComponentModel.IContainer components = null;
		internal string m_EditionName=DL.B(227945);

		public UpgradeForm()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblMessage = new System.Windows.Forms.Label();
			btnUpgrade = new System.Windows.Forms.Button();
			btnNoUpgrade = new System.Windows.Forms.Button();
			this.SuspendLayout();
			lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)
				);
			lblMessage.Location = new System.Drawing.Point(12, 9);
			lblMessage.Name = DL.B(226811);
			lblMessage.Size = new System.Drawing.Size(624, 158);
			lblMessage.TabIndex = 0;
			lblMessage.Text = DL.B(222718);
			lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			btnUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)
				)
				);
			btnUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnUpgrade.Location = new System.Drawing.Point(133, 181);
			btnUpgrade.Name = DL.B(226826);
			btnUpgrade.Size = new System.Drawing.Size(378, 43);
			btnUpgrade.TabIndex = 1;
			btnUpgrade.Text = DL.B(226839);
			btnNoUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			btnNoUpgrade.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnNoUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnNoUpgrade.Location = new System.Drawing.Point(133, 230);
			btnNoUpgrade.Name = DL.B(226936);
			btnNoUpgrade.Size = new System.Drawing.Size(378, 43);
			btnNoUpgrade.TabIndex = 2;
			btnNoUpgrade.Text = DL.B(226947);

			this.AcceptButton = btnUpgrade;
			this.BackColor = Color.White;
			this.CancelButton = btnNoUpgrade;
			this.ClientSize = new System.Drawing.Size(648, 285);
			this.Controls.Add(btnNoUpgrade);
			this.Controls.Add(btnUpgrade);
			this.Controls.Add(lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = DL.B(227014);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = DL.B(227065);
			this.Load += new System.EventHandler(UpgradeForm_Load);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Both texts are format strings that take EditionName as the first argument, so
		/// EditionName must be set before the form loads. If an image cannot be loaded, the buttons
		/// show text only.
		/// </summary>
		private void UpgradeForm_Load(object sender, EventArgs e)
		{
			string		message	=DL.B(227110);
			this.lblMessage.Text = string.Format(message,m_EditionName);
			string		title	= DL.B(227742);
			this.Text = string.Format(title,m_EditionName);
			try
			{
				btnUpgrade.Image	= (Image) WH.M(DL.B(227821));
				btnNoUpgrade.Image	= (Image) WH.M(DL.B(227884));
			}
			catch{}
		}
		public string EditionName
		{
			set { m_EditionName = value; }
			get { return m_EditionName; }
		}
		/// <summary>
		/// Returns true only when the upgrade button closes the dialog. Escape maps to the other
		/// button through CancelButton, and closing from the title bar also gives Cancel.
		/// </summary>
		public bool ShowUpgradeDialog(IWin32Window owner)
		{
			DialogResult result  = ShowDialog();
			return result==DialogResult.OK;
		}
	}
}
