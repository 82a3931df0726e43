/*
 * Lets the user pick the target glossary for an import: either a new glossary named in a text box
 * or an existing one from a combo box, plus an optional linked-glossary check box. The two choices
 * are radio-style check edits in one radio group. Each change to either one reruns
 * EnableDisableControls, so only the matching input is enabled. The host calls LoadGlossaries
 * before PreselectGlossary, since the preselection searches the loaded list. It then reads
 * ValidState, ExistingGlossary, NewGlossaryName and ExportAsLinkedGlossary.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;
using Cydemex.DirectAccess.DataLayer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Mindscape.LightSpeed;
using TimeSpan = System.TimeSpan;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Summary description for ImportTargetControl.
    /// </summary>
    public class ImportTargetControl : XtraUserControl
    {
        /// <summary>
        /// The list passed to LoadGlossaries, which PreselectGlossary searches by name.
        /// </summary>
        private List<IGlossary> m_currentGlossaries;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit txtNewPhraseGlossaryName;
        private DevExpress.XtraEditors.CheckEdit rbExistingPhraseGlossary;
        private DevExpress.XtraEditors.CheckEdit rbNewPhraseGlossary;
        private DevExpress.XtraEditors.ComboBoxEdit cboPhraseGlossaries;
	    private CheckEdit chkLinkedGlossary;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTargetControl"/> class.
        /// </summary>
	    public ImportTargetControl()
	    {
	        InitializeComponent();
	    }

        /// <summary>
        /// Handles the CheckedChanged event of the rbNewPhraseGlossary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbNewPhraseGlossary_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbExistingPhraseGlossary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rbExistingPhraseGlossary_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// Enables the disable controls.
        /// </summary>
        private void EnableDisableControls()
        {
            // Both inputs start disabled in the designer and stay disabled until one of the
            // choices is checked.
            cboPhraseGlossaries.Enabled = rbExistingPhraseGlossary.Checked;
            txtNewPhraseGlossaryName.Enabled = rbNewPhraseGlossary.Checked;
        }

        /// <summary>
        /// Gets the existing glossary that was selected (only valid if rbExistingPhraseGlossary is checked).
        /// </summary>
        /// <value>The existing glossary.</value>
        public IGlossary ExistingGlossary
        {
            get
            {
                // Null when the new-glossary choice is active, or when nothing is selected.
                return rbExistingPhraseGlossary.Checked ? cboPhraseGlossaries.SelectedItem as IGlossary : null;
            }
        }

        /// <summary>
        /// Gets the name of the new glossary (only valid if rbNewPhraseGlossary is checked).
        /// </summary>
        /// <value>The name of the new glossary.</value>
        public string NewGlossaryName
        {
            // The text is returned whichever choice is active.
            get { return txtNewPhraseGlossaryName.Text; }
        }

        /// <summary>
        /// we use this for importing from NBo2, as we dont show it by default.
        /// </summary>
        /// <param name="showLinked"></param>
	    public void ShowLinkedCheckbox(bool showLinked)
	    {
	        // Standard edition hides the check box whatever showLinked says.
	        if (Start.IsStandardEditionCached())
	        {
                chkLinkedGlossary.Visible = false;
	            return;
	        }
            chkLinkedGlossary.Visible = showLinked;
	    }

	    public bool ExportAsLinkedGlossary
	    {
	        get
	        {
	            // A hidden check box counts as unchecked, even if it was ticked before it was
	            // hidden.
	            return chkLinkedGlossary.Visible ? chkLinkedGlossary.Checked : false;
	        }
	    }

	    /// <summary>
        /// Loads the glossaries.
        /// </summary>
        /// <param name="currentGlossaries">The current glossaries.</param>
        public void LoadGlossaries(List<IGlossary> currentGlossaries)
        {
            m_currentGlossaries = currentGlossaries;
            // Items are added to those already in the combo box, so a second call adds the list
            // again.
            cboPhraseGlossaries.Properties.Items.AddRange(currentGlossaries);
            if (cboPhraseGlossaries.Properties.Items.Count > 0)
            {
                // Selects the first glossary, so ExistingGlossary has a value as soon as that
                // choice is checked.
                cboPhraseGlossaries.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Preselects the glossary matching glossary name.
        /// </summary>
        /// <param name="glossaryName">Name of the glossary.</param>
        public void PreselectGlossary(string glossaryName)
        {
            // The name always goes into the new-glossary box first, so the new choice stays
            // checked when no match is found.
            this.txtNewPhraseGlossaryName.Text = glossaryName;
            this.rbNewPhraseGlossary.Checked = true;
            if (m_currentGlossaries == null || m_currentGlossaries.Count == 0)
            {
                // With nothing to choose from, the existing choice cannot be picked.
                rbExistingPhraseGlossary.Enabled = false;
                return;
            }
            // Exact, case-sensitive match on GlossaryName. With glossaries A and B and input B,
            // the existing choice is checked and B is selected, while the text box still holds B.
            var glossaryMatching = m_currentGlossaries.FirstOrDefault(glossary => glossary.GlossaryName == glossaryName);

             if (glossaryMatching != null)
            {
                this.rbExistingPhraseGlossary.Checked = true;
                cboPhraseGlossaries.SelectedItem = glossaryMatching;
            }
        }

        /// <summary>
        /// Validates the state.
        /// </summary>
        /// <returns></returns>
        public bool ValidState()
        {
            if (rbNewPhraseGlossary.Checked)
            {
                // A null or empty name fails. The existing choice always passes, even with no
                // selection.
                if (string.IsNullOrEmpty(txtNewPhraseGlossaryName.Text))
                    return false;
            }
            return true;
        }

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

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        	// chkLinkedGlossary
        	this.chkLinkedGlossary = new DevExpress.XtraEditors.CheckEdit();
            this.cboPhraseGlossaries = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtNewPhraseGlossaryName = new DevExpress.XtraEditors.TextEdit();
            this.rbExistingPhraseGlossary = new DevExpress.XtraEditors.CheckEdit();
            this.rbNewPhraseGlossary = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            // chkLinkedGlossary
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkedGlossary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhraseGlossaries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPhraseGlossaryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbExistingPhraseGlossary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNewPhraseGlossary.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkLinkedGlossary);
            this.groupControl1.Controls.Add(this.cboPhraseGlossaries);
			this.groupControl1.Controls.Add(this.txtNewPhraseGlossaryName);
            this.groupControl1.Controls.Add(this.rbExistingPhraseGlossary);
            this.groupControl1.Controls.Add(this.rbNewPhraseGlossary);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(331, 123);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Target Glossary";
			// 
			// chkLinkedGlossary
			// 
			this.chkLinkedGlossary.Location = new System.Drawing.Point(113, 91);
			this.chkLinkedGlossary.Name = "chkLinkedGlossary";
			this.chkLinkedGlossary.Properties.AutoWidth = true;
			this.chkLinkedGlossary.Properties.Caption = "Automatically sync with another glossary";
			this.chkLinkedGlossary.Size = new System.Drawing.Size(176, 19);
			this.chkLinkedGlossary.TabIndex = 7;
			this.chkLinkedGlossary.ToolTip = "A linked glossary will automatically sync changes with the link target, which in tur" +
    "n syncs all linked glossaries together";
			// 
            // cboPhraseGlossaries
            // 
            this.cboPhraseGlossaries.Enabled = false;
            this.cboPhraseGlossaries.Location = new System.Drawing.Point(115, 60);
            this.cboPhraseGlossaries.Name = "cboPhraseGlossaries";
            this.cboPhraseGlossaries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPhraseGlossaries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPhraseGlossaries.Size = new System.Drawing.Size(205, 20);
            this.cboPhraseGlossaries.TabIndex = 4;
			// 
			// txtNewPhraseGlossaryName
			// 
			this.txtNewPhraseGlossaryName.Enabled = false;
			this.txtNewPhraseGlossaryName.Location = new System.Drawing.Point(115, 34);
			this.txtNewPhraseGlossaryName.Name = "txtNewPhraseGlossaryName";
			this.txtNewPhraseGlossaryName.Size = new System.Drawing.Size(205, 20);
            this.txtNewPhraseGlossaryName.TabIndex = 2;
			// 
			// rbExistingPhraseGlossary
			// 
            this.rbExistingPhraseGlossary.Location = new System.Drawing.Point(5, 60);
            this.rbExistingPhraseGlossary.Name = "rbExistingPhraseGlossary";
            this.rbExistingPhraseGlossary.Properties.AutoWidth = true;
            this.rbExistingPhraseGlossary.Properties.Caption = "Existing glossary:";
            this.rbExistingPhraseGlossary.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbExistingPhraseGlossary.Properties.RadioGroupIndex = 1;
            this.rbExistingPhraseGlossary.Size = new System.Drawing.Size(104, 19);
            this.rbExistingPhraseGlossary.TabIndex = 3;
            this.rbExistingPhraseGlossary.TabStop = false;
            this.rbExistingPhraseGlossary.CheckedChanged += new System.EventHandler(this.rbExistingPhraseGlossary_CheckedChanged);
            // 
            // rbNewPhraseGlossary
            // 
            this.rbNewPhraseGlossary.Location = new System.Drawing.Point(5, 34);
            this.rbNewPhraseGlossary.Name = "rbNewPhraseGlossary";
            this.rbNewPhraseGlossary.Properties.AutoWidth = true;
            this.rbNewPhraseGlossary.Properties.Caption = "New glossary:";
            this.rbNewPhraseGlossary.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNewPhraseGlossary.Properties.RadioGroupIndex = 1;
            this.rbNewPhraseGlossary.Size = new System.Drawing.Size(88, 19);
            this.rbNewPhraseGlossary.TabIndex = 1;
            this.rbNewPhraseGlossary.TabStop = false;
            this.rbNewPhraseGlossary.CheckedChanged += new System.EventHandler(this.rbNewPhraseGlossary_CheckedChanged);
            // 
            // GlossarySelectionPasteOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "GlossarySelectionPasteOptionControl";
            this.Size = new System.Drawing.Size(331, 123);
            this.Load += new System.EventHandler(this.GlossarySelectionPasteOptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkedGlossary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhraseGlossaries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPhraseGlossaryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbExistingPhraseGlossary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNewPhraseGlossary.Properties)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Handles the Load event of the GlossarySelectionPasteOptionControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void GlossarySelectionPasteOptionControl_Load(object sender, EventArgs e)
        {
        }

        
    }
}
