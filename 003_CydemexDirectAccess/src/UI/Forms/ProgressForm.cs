/*
 * Runs one registered delegate on a BackgroundWorker behind a small progress dialog and reports
 * its progress through the IReportProgress members. RegisterProcess, and optionally
 * RegisterActionAfterTaskProcess, must be called before the form is shown, because the Shown event
 * starts the worker. The work sets Current or calls Increment on the worker thread. ReportProgress
 * then carries a percentage to the UI thread, which updates the bar and label. When the work ends,
 * the form shows any error or runs the after-task delegate, then closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace Cydemex.DirectAccess.UI.Forms
{
	public sealed class ProgressForm : Form, IReportProgress
	{
		private delegate DialogResult DisplayMessageDelegate(string msg, string title, MessageBoxButtons buttons);

		private int m_current;
		/// <summary>
		/// Never zero: the setter turns 0 into 1, so the percentage division cannot divide by zero.
		/// </summary>
		private int m_maxValue = 1;
		private readonly bool m_allowCancel;
		private Delegate m_processFunc;
		private object[] m_processArgs;
		private Delegate m_afterTaskFunc;
		private object[] m_afterTaskArgs;
		private string m_displayedText;
		private IContainer components;
		internal Label lblDisplayText;
		private DevExpress.XtraEditors.SimpleButton cmdCancel;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private System.ComponentModel.BackgroundWorker bw;
		private DevExpress.XtraEditors.MarqueeProgressBarControl barMarquee;
		private object m_processReturnValue;
		private bool m_isCancelled;
		private bool m_completed;
		public int MaxValue
		{
			get
			{
				return m_maxValue;
			}
			set
			{
				// Setting a new maximum also restarts the count at zero.
				m_current = 0;
				m_maxValue = value;
				if (m_maxValue == 0)
				{
					m_maxValue = 1;
				}
			}
		}
		public int Current
		{
			get
			{
				return m_current;
			}
			set
			{
				// Integer percentage: Current 50 of MaxValue 200 gives 25, which the worker
				// delivers to bw_ProgressChanged on the UI thread.
				m_current = value;
                // This is a background thread and can't do UI updates.
				bw.ReportProgress(m_maxValue <= 0 ? 0 : 100 * m_current / m_maxValue);
			}
		}
		public string DisplayedText
		{
			get
			{
				return m_displayedText;
			}
			set
			{
				m_displayedText = value;
			}
		}

        public ProgressForm(string headerTxt, string displayText, bool marqueeProgress, bool allowCancel)
        {
            InitializeComponent();
            this.progressBar.Properties.Minimum = 0;
            this.progressBar.Properties.Maximum = 100;
            this.progressBar.EditValue = 0;


            if (marqueeProgress)
            {
                barMarquee.Visible = true;
                progressBar.Visible = false;
            }
            else
            {
                barMarquee.Visible = false;
                progressBar.Visible = true;
            }

            this.Text = "Processing - " + headerTxt;
            DisplayedText = displayText;
            lblDisplayText.Text = displayText;
            m_allowCancel = allowCancel;
            this.cmdCancel.Visible = m_allowCancel;
            bw.WorkerReportsProgress = true;
             // CancelAsync only works when the worker supports cancellation, so this flag follows
             // allowCancel.
             bw.WorkerSupportsCancellation = m_allowCancel;

        }
		public bool AskQuestion(string message, string title)
		{
			return DisplayMessage(message, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}
		public void Increment()
		{
			Current = Current + 1;
		}
		public void Increment(int value)
		{
			Current = Current + value;
		}
		public void ShowMessage(string message, string title)
		{
			DialogResult dialogResult = DisplayMessage(message, title, MessageBoxButtons.OK);
		}
		public void RegisterProcess(Delegate delegateProcessFunc, params object[] args)
		{
			m_processFunc = delegateProcessFunc;
			m_processArgs = args;
		}
		public object ProcessReturnValue
		{
			get
			{
				return m_processReturnValue;
			}
			private set
			{
				m_processReturnValue = value;
			}
		}
		public bool IsCancelled
		{
			get
			{
				return m_isCancelled;
			}
			private set
			{
				m_isCancelled = value;
			}
		}
		public bool Completed
		{
			get
			{
				return m_completed;
			}
			private set
			{
				m_completed = value;
			}
		}
		public void RegisterActionAfterTaskProcess(Delegate delegateAfterTaskActionProcessFunc, params object[] args)
		{
			m_afterTaskFunc = delegateAfterTaskActionProcessFunc;
			m_afterTaskArgs = args;
		}
		private DialogResult DisplayMessage(string msg, string title, MessageBoxButtons buttons)
		{
			// AskQuestion and ShowMessage are called from the worker, so the box is raised on the
			// UI thread through Invoke and the worker waits for the answer.
			if (InvokeRequired)
			{
				ProgressForm.DisplayMessageDelegate method = new ProgressForm.DisplayMessageDelegate(DisplayMessage);
				return (DialogResult)Invoke(method, new object[]
				{
					msg,
					title,
					buttons
				});
			}
			return MessageBox.Show(msg, title, buttons);
		}
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// After completion the button only closes the form.
			if (Completed)
			{
				Close();
				return;
			}
			cmdCancel.Enabled = false;
			IsCancelled = true;
			// CancelAsync only raises a request and does not stop the delegate itself.
			bw.CancelAsync();
		}
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			if (m_processFunc == null)
			{
				return;
			}
			// The arguments pass as given to RegisterProcess, and the result is read later through
			// ProcessReturnValue.
			ProcessReturnValue = m_processFunc.DynamicInvoke(m_processArgs);
		}
		private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBar.EditValue = e.ProgressPercentage;
			if (lblDisplayText.Visible)
			{
                // DisplayedText is a format string: {0} takes the current count and {1} the
                // maximum.
                lblDisplayText.Text = string.Format(this.m_displayedText, this.m_current, this.m_maxValue);
			}
		}
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run closes without showing errors or running the after-task delegate.
			if (IsCancelled)
			{
				Close();
				return;
			}
			if (e.Error != null)
			{
				// DynamicInvoke wraps the delegate's exception, so GetBaseException reaches the
				// innermost message.
				ShowMessage(e.Error.GetBaseException().Message, "Error");
				Close();
				return;
			}
			Completed = true;
			if (m_afterTaskFunc != null)
			{
				// Runs on the UI thread, since the worker raises this event there when it was
				// started from that thread.
				m_afterTaskFunc.DynamicInvoke(m_afterTaskArgs);
			}
			Close();
			progressBar.EditValue = this.progressBar.Properties.Maximum;
			cmdCancel.Enabled = true;
		}
		private void ProgressForm_Shown(object sender, EventArgs e)
		{
			Refresh();
			// Starts the work after the first paint, so the dialog is visible before the work
			// begins.
			bw.RunWorkerAsync();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.lblDisplayText = new System.Windows.Forms.Label();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.barMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMarquee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDisplayText
            // 
            this.lblDisplayText.AutoSize = true;
            this.lblDisplayText.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDisplayText.Location = new System.Drawing.Point(19, 9);
            this.lblDisplayText.Name = "lblDisplayText";
            this.lblDisplayText.Size = new System.Drawing.Size(19, 13);
            this.lblDisplayText.TabIndex = 10;
            this.lblDisplayText.Text = "xxx";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(101, 65);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(116, 26);
            this.cmdCancel.TabIndex = 12;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(291, 23);
            this.progressBar.TabIndex = 13;
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // barMarquee
            // 
            this.barMarquee.EditValue = 0;
            this.barMarquee.Location = new System.Drawing.Point(18, 34);
            this.barMarquee.Name = "barMarquee";
            this.barMarquee.Size = new System.Drawing.Size(288, 26);
            this.barMarquee.TabIndex = 14;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 101);
            this.ControlBox = false;
            this.Controls.Add(this.barMarquee);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblDisplayText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Progress";
            this.Shown += new System.EventHandler(this.ProgressForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMarquee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
