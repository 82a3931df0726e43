using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Small panel that shows one line of text above a progress bar.
	/// </summary>
	internal class ProgressMessageControl : UserControl
	{
		private Label lblText;
		private ProgressBar pbProgress;
		private System.ComponentModel.IContainer components = null;

		internal ProgressMessageControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clamps value into 0..maximum first, because ProgressBar.Value throws outside its range;
		/// for example 150 of 100 shows a full bar.
		/// </summary>
		internal ProgressMessageControl(string text, int value, int maximum)
			:this()
		{
			if(value > maximum)
				value = maximum;
			if(value<0)
				value=0;
			this.lblText.Text = text;
			this.pbProgress.Minimum= 0;
			this.pbProgress.Maximum = maximum;
			// Value is set last so the range set above is already in place.
			this.pbProgress.Value=value;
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
			lblText = new System.Windows.Forms.Label();
			pbProgress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			lblText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblText.Location = new System.Drawing.Point(9, 10);
			lblText.Name = DL.B(226268);
			lblText.Size = new System.Drawing.Size(179, 34);
			lblText.TabIndex = 0;
			lblText.Text = DL.B(226289);
			lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			pbProgress.Location = new System.Drawing.Point(9, 45);
			pbProgress.Name = DL.B(226300);
			pbProgress.Size = new System.Drawing.Size(179, 20);
			pbProgress.TabIndex = 1;
			this.Controls.Add(pbProgress);
			this.Controls.Add(lblText);
			this.Name = DL.B(226307);
			this.Size = new System.Drawing.Size(201, 78);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
