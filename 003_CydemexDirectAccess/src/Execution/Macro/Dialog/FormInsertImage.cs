/*
 * Edits the path argument of the image-insert macro and previews the image it points to. The path
 * is read from _mc.Argument on Load. The user can type it, browse for it with the ellipsis button
 * or double-click the preview to browse. It is written back when the form closes, and closing with
 * OK first requires a non-empty path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Execution.Macro;
namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public partial class FormInsertImage : FormMacroAbstract
    {
        public FormInsertImage()
        {
            InitializeComponent();
            HelpArgument = "Insert_Image_Macro";

            pictureEdit1.Properties.ShowMenu = false;
        }

        private void FormInsertImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation runs only for OK; a close with any other result skips the checks but
            // still reaches the assignment below.
            if (DialogResult == DialogResult.OK)
            {
                if (!Validate())
                {
                    this.ShowErrorValidationMessage();
                    e.Cancel = true;
                    return;
                }
            }

            // Written back on every close that is not cancelled, including closes not confirmed
            // with OK.
            _mc.Argument = txtPath.Text;
            
            // Dropping the cached download for this path makes the next macro run fetch the image
            // again.
            if (!CommandHelper.IsNullOrEmpty(txtPath.Text))
            {
                InsertImageMacro.ClearCache(txtPath.Text);
            }
        }

        /// <summary>
        /// Sets ErrorMessage and ErrorTitle for the message the closing handler shows when this
        /// returns false.
        /// </summary>
        private bool Validate()
        {
            if (CommandHelper.IsNullOrEmpty(txtPath.Text))
            {
                ErrorMessage = "Please specify image path.";
                ErrorTitle = "File Path";
                return false;
            }
            return true;
        }


        private void FormInsertImage_Load(object sender, EventArgs e)
        {
            string imagePath = _mc.Argument;
            txtPath.Text = imagePath;
            DisplayImage(imagePath);
        }

        /// <summary>
        /// An empty path clears the preview, URLs go through LoadAsync and local paths through
        /// Image.FromFile. An exception thrown in this block shows the not-found warning instead of
        /// propagating.
        /// </summary>
        private void DisplayImage(string imagePath)
        {
            try
            {
                if (CommandHelper.IsNullOrEmpty(imagePath))
                {
                    pictureEdit1.Image = null;
                    return;
                }
                
                if (FileSystemHelper.IsUrl(imagePath))
                {
                    pictureEdit1.LoadAsync(imagePath);
                }
                else
                {
                    pictureEdit1.Image = Image.FromFile(imagePath);
                }
            }
            catch (Exception)
            {
                this.ShowMessage("The Image file haven't been found at '" + imagePath + "'.",
                   "Image File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void pictureEdit1_DoubleClick(object sender, EventArgs e)
        {
            BrowseForImage();
        }

        private void BrowseForImage()
        {
            string[] filenames;
            if (FileSystemHelper.ShowFileSelectDialog("", true, true, false, "Select Path for an Image Document",
                FileSystemHelper.FileType.FileTypeImages, out filenames))
            {
                // Only the first selected file is used.
                if (filenames.Length > 0)
                {
                    string filePath = filenames[0];
                    txtPath.Text = filePath;
                    DisplayImage(filePath);
                }
            }
        }

        private void pictureEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Previews whatever path is typed at the moment.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DisplayImage(txtPath.Text);
        }

        private void txtPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            BrowseForImage();
        }

        private void txtPath_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
