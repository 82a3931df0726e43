using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.UI.Events;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using LogLibrary;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// The import wizard: choose what to import (one of the converters), the file it reads, and
    /// the glossary that receives the phrases. Finishing reads the file and offers the glossaries
    /// read through GetData and the DataToImportAvailable event.
    /// </summary>
    public class FormWizardImport : XtraForm, IFormWizardImport
    {
        private const string AllFilesFilter = "*.*|*.*";

        private WizardControl wizardControl1;
        private WizardPage pageImportType;
        private WizardPage pageFile;
        private WizardPage pageTarget;
        private ListBoxControl lstImporters;
        private LabelControl lblTooltip;
        private TextEdit txtFilename;
        private SimpleButton btnBrowse;
        private CheckEdit rbNewGlossary;
        private CheckEdit rbExistingGlossary;
        private TextEdit txtNewGlossaryName;
        private ComboBoxEdit cboGlossaries;
        private CheckEdit chkLinked;

        private ImageCollection images;
        private List<GlossariesToImportData> importData = new List<GlossariesToImportData>();

        public event EventHandler DataToImportAvailable;
        public event EventHandler<CommandDataEventArgs> RequestReadIcons;

        public FormWizardImport()
        {
            InitializeComponent();
        }

        private ICommandImporter SelectedImporter
        {
            get { return lstImporters.SelectedItem as ICommandImporter; }
        }

        #region IFormWizardImport

        public void Setup(List<ICommandImporter> convertersList)
        {
            lstImporters.Items.Clear();
            foreach (ICommandImporter importer in convertersList)
            {
                lstImporters.Items.Add(importer);
            }
            if (lstImporters.Items.Count > 0)
            {
                lstImporters.SelectedIndex = 0;
            }
        }

        public void SetupImages(ImageCollection images)
        {
            this.images = images;
            RefreshIcons();
        }

        public void LoadGlossaries(List<IGlossary> glossaries)
        {
            cboGlossaries.Properties.Items.Clear();
            foreach (IGlossary glossary in glossaries)
            {
                cboGlossaries.Properties.Items.Add(glossary);
            }
            rbExistingGlossary.Enabled = glossaries.Count > 0;
            rbNewGlossary.Checked = true;
            EnableTargetControls();
        }

        public List<GlossariesToImportData> GetData()
        {
            return importData;
        }

        /// <summary>
        /// Shows each importer's picture beside its name when a picture collection was given.
        /// </summary>
        public void RefreshIcons()
        {
            lstImporters.DrawMode = images != null && images.Images.Count > 0 ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            lstImporters.Invalidate();
        }

        /// <summary>
        /// Starts the wizard on the given file, with the importer whose file type names its
        /// extension, and goes straight to the choice of the target glossary.
        /// </summary>
        public void GlossaryFileToLoadAtStartup(string glossaryToOpen)
        {
            if (string.IsNullOrEmpty(glossaryToOpen))
            {
                return;
            }
            string extension = Path.GetExtension(glossaryToOpen);
            if (!string.IsNullOrEmpty(extension))
            {
                foreach (ICommandImporter importer in lstImporters.Items)
                {
                    if (!string.IsNullOrEmpty(importer.FileType) &&
                        importer.FileType.IndexOf("*" + extension, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        lstImporters.SelectedItem = importer;
                        break;
                    }
                }
            }
            txtFilename.Text = glossaryToOpen;
            wizardControl1.SelectedPage = pageTarget;
        }

        #endregion

        #region Wizard

        private void lstImporters_SelectedIndexChanged(object sender, EventArgs e)
        {
            ICommandImporter importer = SelectedImporter;
            lblTooltip.Text = importer != null ? importer.TooltipText : string.Empty;
            pageImportType.AllowNext = importer != null;
            if (importer != null && string.IsNullOrEmpty(txtFilename.Text) && !string.IsNullOrEmpty(importer.DefaultFilename))
            {
                txtFilename.Text = Path.Combine(importer.DefaultPath ?? string.Empty, importer.DefaultFilename);
            }
        }

        private void lstImporters_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.DrawBackground();
            ICommandImporter importer = (ICommandImporter)lstImporters.Items[e.Index];
            int x = e.Bounds.Left;
            if (images != null && importer.ImageIndex >= 0 && importer.ImageIndex < images.Images.Count)
            {
                e.Graphics.DrawImage(images.Images[importer.ImageIndex], x, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
            }
            x += e.Bounds.Height + 2;
            TextRenderer.DrawText(e.Graphics, importer.TypeDescription, e.Font, new System.Drawing.Point(x, e.Bounds.Top), e.ForeColor);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// An importer that reads no file (it asks a program, such as Word's AutoCorrect) skips
        /// the file page; the file page needs an existing file.
        /// </summary>
        private void wizardControl1_NextClick(object sender, WizardButtonClickEventArgs e)
        {
            if (e.Page == pageImportType && SelectedImporter != null && string.IsNullOrEmpty(SelectedImporter.FileType))
            {
                wizardControl1.SelectedPage = pageTarget;
                e.Handled = true;
            }
            else if (e.Page == pageFile && !File.Exists(txtFilename.Text))
            {
                XtraMessageBox.Show(this, "The file '" + txtFilename.Text + "' does not exist.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Handled = true;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            ICommandImporter importer = SelectedImporter;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // A file type is a dialog filter ("name|*.ext"); anything else offers all files.
                string filter = importer != null && importer.FileType != null && importer.FileType.Contains("|") ? importer.FileType : AllFilesFilter;
                dialog.Filter = filter;
                if (importer != null && Directory.Exists(importer.DefaultPath))
                {
                    dialog.InitialDirectory = importer.DefaultPath;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFilename.Text = dialog.FileName;
                }
            }
        }

        private void rbGlossary_CheckedChanged(object sender, EventArgs e)
        {
            EnableTargetControls();
        }

        private void EnableTargetControls()
        {
            txtNewGlossaryName.Enabled = rbNewGlossary.Checked;
            cboGlossaries.Enabled = rbExistingGlossary.Checked;
            if (rbExistingGlossary.Checked && cboGlossaries.SelectedIndex < 0 && cboGlossaries.Properties.Items.Count > 0)
            {
                cboGlossaries.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reads the file with the chosen importer. A file the importer cannot read keeps the
        /// wizard open on its message.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            ICommandImporter importer = SelectedImporter;
            if (importer == null)
            {
                e.Cancel = true;
                return;
            }
            List<IGlossary> glossaries;
            try
            {
                importer.Filename = string.IsNullOrEmpty(importer.FileType) ? null : txtFilename.Text;
                glossaries = importer.ExtractData(null);
            }
            catch (ImportGlossaryFromFileException ex)
            {
                Logger.Main.LogException("Import failed", ex);
                XtraMessageBox.Show(this, ex.MessageToDisplay, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Import failed", ex);
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            importData = BuildImportData(importer, glossaries ?? new List<IGlossary>());

            List<ICommandInfo> commands = importData.SelectMany(d => d.CurrentGlossary.Commands).Cast<ICommandInfo>().ToList();
            if (RequestReadIcons != null)
            {
                RequestReadIcons(this, new CommandDataEventArgs(commands));
            }
            if (DataToImportAvailable != null)
            {
                DataToImportAvailable(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// One entry per glossary read that holds phrases or groups. A new glossary takes the
        /// name typed in the wizard; an existing one receives the phrases.
        /// </summary>
        private List<GlossariesToImportData> BuildImportData(ICommandImporter importer, List<IGlossary> glossaries)
        {
            List<GlossariesToImportData> data = new List<GlossariesToImportData>();
            IGlossary existing = rbExistingGlossary.Checked ? cboGlossaries.SelectedItem as IGlossary : null;
            foreach (IGlossary glossary in glossaries)
            {
                if (glossary == null || (glossary.Commands.Count == 0 && glossary.Groups.Count == 0))
                {
                    continue;
                }
                if (existing == null && !string.IsNullOrEmpty(txtNewGlossaryName.Text.Trim()))
                {
                    glossary.GlossaryName = txtNewGlossaryName.Text.Trim();
                }
                data.Add(new GlossariesToImportData
                {
                    CurrentGlossary = glossary,
                    TargetGlossary = existing,
                    NewGlossaryType = (GlossaryTypes)glossary.GlossaryType,
                    SourceFilename = importer.Filename,
                    Linked = chkLinked.Checked && !string.IsNullOrEmpty(importer.Filename),
                });
            }
            return data;
        }

        #endregion

        private void InitializeComponent()
        {
            this.wizardControl1 = new WizardControl();
            this.pageImportType = new WizardPage();
            this.pageFile = new WizardPage();
            this.pageTarget = new WizardPage();
            this.lstImporters = new ListBoxControl();
            this.lblTooltip = new LabelControl();
            this.txtFilename = new TextEdit();
            this.btnBrowse = new SimpleButton();
            this.rbNewGlossary = new CheckEdit();
            this.rbExistingGlossary = new CheckEdit();
            this.txtNewGlossaryName = new TextEdit();
            this.cboGlossaries = new ComboBoxEdit();
            this.chkLinked = new CheckEdit();
            ((ISupportInitialize)this.wizardControl1).BeginInit();
            this.SuspendLayout();
            //
            // lstImporters
            //
            this.lstImporters.Location = new System.Drawing.Point(12, 12);
            this.lstImporters.Size = new System.Drawing.Size(300, 150);
            this.lstImporters.ItemHeight = 18;
            this.lstImporters.Name = "lstImporters";
            this.lstImporters.SelectedIndexChanged += new EventHandler(this.lstImporters_SelectedIndexChanged);
            this.lstImporters.DrawItem += new DrawItemEventHandler(this.lstImporters_DrawItem);
            //
            // lblTooltip
            //
            this.lblTooltip.Location = new System.Drawing.Point(12, 170);
            this.lblTooltip.Size = new System.Drawing.Size(300, 60);
            this.lblTooltip.AutoSize = false;
            this.lblTooltip.Name = "lblTooltip";
            //
            // pageImportType
            //
            this.pageImportType.Text = "Import from";
            this.pageImportType.DescriptionText = "Choose what to import.";
            this.pageImportType.Name = "pageImportType";
            this.pageImportType.Controls.Add(this.lstImporters);
            this.pageImportType.Controls.Add(this.lblTooltip);
            //
            // txtFilename, btnBrowse
            //
            this.txtFilename.Location = new System.Drawing.Point(12, 40);
            this.txtFilename.Size = new System.Drawing.Size(300, 20);
            this.txtFilename.Name = "txtFilename";
            this.btnBrowse.Location = new System.Drawing.Point(318, 38);
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            //
            // pageFile
            //
            this.pageFile.Text = "File";
            this.pageFile.DescriptionText = "Choose the file to import.";
            this.pageFile.Name = "pageFile";
            this.pageFile.Controls.Add(this.txtFilename);
            this.pageFile.Controls.Add(this.btnBrowse);
            //
            // target controls
            //
            this.rbNewGlossary.Location = new System.Drawing.Point(12, 20);
            this.rbNewGlossary.Size = new System.Drawing.Size(110, 19);
            this.rbNewGlossary.Text = "New glossary";
            this.rbNewGlossary.Name = "rbNewGlossary";
            this.rbNewGlossary.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNewGlossary.Properties.RadioGroupIndex = 1;
            this.rbNewGlossary.Checked = true;
            this.rbNewGlossary.CheckedChanged += new EventHandler(this.rbGlossary_CheckedChanged);
            this.txtNewGlossaryName.Location = new System.Drawing.Point(130, 20);
            this.txtNewGlossaryName.Size = new System.Drawing.Size(200, 20);
            this.txtNewGlossaryName.Name = "txtNewGlossaryName";
            this.rbExistingGlossary.Location = new System.Drawing.Point(12, 50);
            this.rbExistingGlossary.Size = new System.Drawing.Size(110, 19);
            this.rbExistingGlossary.Text = "Existing glossary";
            this.rbExistingGlossary.Name = "rbExistingGlossary";
            this.rbExistingGlossary.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbExistingGlossary.Properties.RadioGroupIndex = 1;
            this.rbExistingGlossary.CheckedChanged += new EventHandler(this.rbGlossary_CheckedChanged);
            this.cboGlossaries.Location = new System.Drawing.Point(130, 50);
            this.cboGlossaries.Size = new System.Drawing.Size(200, 20);
            this.cboGlossaries.Name = "cboGlossaries";
            this.chkLinked.Location = new System.Drawing.Point(130, 80);
            this.chkLinked.Size = new System.Drawing.Size(200, 19);
            this.chkLinked.Text = "Keep linked to the file";
            this.chkLinked.Name = "chkLinked";
            //
            // pageTarget
            //
            this.pageTarget.Text = "Glossary";
            this.pageTarget.DescriptionText = "Choose the glossary that receives the phrases.";
            this.pageTarget.Name = "pageTarget";
            this.pageTarget.Controls.Add(this.rbNewGlossary);
            this.pageTarget.Controls.Add(this.txtNewGlossaryName);
            this.pageTarget.Controls.Add(this.rbExistingGlossary);
            this.pageTarget.Controls.Add(this.cboGlossaries);
            this.pageTarget.Controls.Add(this.chkLinked);
            //
            // wizardControl1
            //
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Dock = DockStyle.Fill;
            this.wizardControl1.Pages.AddRange(new BaseWizardPage[] { this.pageImportType, this.pageFile, this.pageTarget });
            this.wizardControl1.NextClick += new WizardButtonClickEventHandler(this.wizardControl1_NextClick);
            this.wizardControl1.FinishClick += new CancelEventHandler(this.wizardControl1_FinishClick);
            //
            // FormWizardImport
            //
            this.ClientSize = new System.Drawing.Size(520, 380);
            this.Controls.Add(this.wizardControl1);
            this.Name = "FormWizardImport";
            this.Text = "Import wizard";
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.wizardControl1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
