/*
 * An effectively invisible helper window. On load it shrinks to one pixel, becomes a tool window
 * painted in its transparency color, and moves far off screen, and it stays out of the taskbar.
 * DisplayForm shows and activates it, which gives the application a window that can take focus
 * without anything visible appearing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormTrayHelper : Form
    {
        public FormTrayHelper()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
        }

        private void FormTrayHelper_Deactivate(object sender, EventArgs e)
        {

        }

        public void DisplayForm()
        {
            this.Show();
            this.Activate();
        }

        private void FormTrayHelper_Load(object sender, EventArgs e)
        {
            this.Text = this.GetType().Name;

            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Manual placement is needed for the Left and Top offsets below to take effect; the
            // 1x1 minimum lets the size drop below the designer's 284 by 262.
            this.StartPosition = FormStartPosition.Manual;
            this.MinimumSize = new Size(1,1);
            this.Width = 1;
            this.Height = 1;
            // A red background that matches the transparency key makes the client area
            // see-through.
            this.TransparencyKey = Color.Red;
            this.BackColor = Color.Red;
            this.Left = -10000;
            this.Top = -10000;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormTrayHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FormTrayHelper";
            this.Text = "FormTrayHelper";
            this.Deactivate += new System.EventHandler(this.FormTrayHelper_Deactivate);
            this.Load += new System.EventHandler(this.FormTrayHelper_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
