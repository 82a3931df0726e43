/*
 * A user control that shows a caption, a bordered preview label drawn in the selected font, and a
 * Change button that opens a font dialog. Every assignment to SelectedFont, from code or from the
 * dialog, runs ShowFont, so the preview's font and its name-and-size text follow the stored font.
 * Failures while showing the dialog are logged and reported to the user rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using LogLibrary;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class ChooseFontControl : XtraUserControl
    {
        public ChooseFontControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Visible in the designer property grid; it reads and writes the caption label above the
        /// preview.
        /// </summary>
        [Browsable(true)]
        public string ItemDescription
        {
            get { return this.layoutControlGroup1.Text; }
            set
            {
                this.layoutControlGroup1.Text = value;
            }
        }

        private Font _selectedFont;
        public Font SelectedFont
        {
            get { return this._selectedFont; }
            // The setter redraws the preview, so assigning the font is enough.
            set
            {
                this._selectedFont = value;
                this.ShowFont();
            }
        }

        public Color TextColor
        {
            get { return this.lblFont.ForeColor; }
            set { this.lblFont.ForeColor = value; }
        }

        private void btnChooseFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font and accepts only installed fonts; the new
            // choice is applied only when the user confirms with OK.
            this.FontDialog1.FontMustExist = true;
            FontDialog1.ShowEffects = false;
            this.FontDialog1.Font = this.SelectedFont;
            try
            {
                DialogResult res = this.FontDialog1.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    this.SelectedFont = this.FontDialog1.Font;
                    this.ShowFont();
                }
            }
            catch (Exception ex)
            {
                // A failure while showing the dialog leaves the previous font in place; it is
                // logged and the user is told to try another font.
                Logger.Main.LogException("ChooseFontControl.btnChooseFont_Click Dialog", ex);
                DialogResult res = XtraMessageBox.Show(this, "There was an exception when opening the font dialog. Please try another font.", "Font Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ShowFont()
        {
            this.lblFont.Font = this.SelectedFont;
            // Math.Round uses banker's rounding, so a 10.5 point font shows as "at 10" and an 11.5
            // point font as "at 12".
            this.lblFont.Text = this.lblFont.Font.Name + " at " + Math.Round(this.lblFont.Font.SizeInPoints);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnChooseFont = new DevExpress.XtraEditors.SimpleButton();
            this.lblFont = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraEditors.LabelControl();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // btnChooseFont
            // 
            this.btnChooseFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseFont.Location = new System.Drawing.Point(232, 1);
            this.btnChooseFont.Name = "btnChooseFont";
            this.btnChooseFont.Size = new System.Drawing.Size(63, 20);
            this.btnChooseFont.TabIndex = 1;
            this.btnChooseFont.Text = "Change";
            this.btnChooseFont.Click += new System.EventHandler(this.btnChooseFont_Click);
            // 
            // lblFont
            // 
            this.lblFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont.Appearance.BackColor = System.Drawing.Color.White;
            this.lblFont.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFont.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblFont.Location = new System.Drawing.Point(2, 24);
            this.lblFont.Name = "lblFont";
            this.lblFont.Padding = new System.Windows.Forms.Padding(5);
            this.lblFont.Size = new System.Drawing.Size(293, 40);
            this.lblFont.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Location = new System.Drawing.Point(2, 5);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(53, 13);
            this.layoutControlGroup1.TabIndex = 0;
            this.layoutControlGroup1.Text = "Item Name";
            // 
            // ChooseFontControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChooseFont);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.layoutControlGroup1);
            this.Name = "ChooseFontControl";
            this.Size = new System.Drawing.Size(295, 65);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SimpleButton btnChooseFont;
        private LabelControl lblFont;
        private LabelControl layoutControlGroup1;

        private FontDialog FontDialog1;

        #endregion
    }
}
