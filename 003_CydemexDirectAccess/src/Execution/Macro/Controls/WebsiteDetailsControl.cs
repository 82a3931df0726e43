/*
 * Edits a website macro step: the URL text and an optional browser key chosen from the installed
 * browsers. The constructor fills the browser combo once. LoadData copies the URL and key from a
 * MacroContext and keeps it, and ValidateData writes them back. The hidden txtKey box holds the
 * key that is actually saved. Two change handlers keep the combo and txtKey in step, and
 * m_raiseBrowserChanged stops them from triggering each other in a loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cydemex.DirectAccess.Helpers;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    /// <summary>
    /// Summary description for WebsiteDetailsControl.
    /// </summary>
    public sealed class WebsiteDetailsControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Class Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PanelControl cont;
        private DevExpress.XtraEditors.LabelControl lblBrowserHeading;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboBrowser;
        private DevExpress.XtraEditors.LabelControl lblBrowser;
        private System.Windows.Forms.TextBox txtKey;
        /// <summary>
        /// Holds the list of availavle web-browsers.
        /// </summary>
        List<BrowserInfo> m_browsers = null;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;

        /// <summary>
        /// Holds the value whether the property-changed events are to be raised or not.
        /// </summary>
        private bool m_raiseBrowserChanged = true;
        
        /// <summary>
        /// Holds the MacroContext for the selected URL control.
        /// </summary>
        private MacroContext mContext = null;

        #endregion

        /// <summary>
        /// Initializes a new instance of the controls.
        /// </summary>
        public WebsiteDetailsControl()
        {
            InitializeComponent();
            LoadWebBrowsers();

            memoEdit1.ToolTip = Properties.Resources.EnterURLTooltip;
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebsiteDetailsControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cont = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.lblBrowserHeading = new DevExpress.XtraEditors.LabelControl();
            this.comboBrowser = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblBrowser = new DevExpress.XtraEditors.LabelControl();
            this.txtKey = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.cont)).BeginInit();
            this.cont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBrowser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cont
            // 
            this.cont.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cont.Controls.Add(this.memoEdit1);
            this.cont.Controls.Add(this.lblBrowserHeading);
            this.cont.Controls.Add(this.comboBrowser);
            this.cont.Controls.Add(this.lblBrowser);
            resources.ApplyResources(this.cont, "cont");
            this.cont.Name = "cont";
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.Name = "memoEdit1";
            // 
            // lblBrowserHeading
            // 
            resources.ApplyResources(this.lblBrowserHeading, "lblBrowserHeading");
            this.lblBrowserHeading.Name = "lblBrowserHeading";
            // 
            // comboBrowser
            // 
            resources.ApplyResources(this.comboBrowser, "comboBrowser");
            this.comboBrowser.Name = "comboBrowser";
            this.comboBrowser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBrowser.Properties.Buttons"))))});
            this.comboBrowser.Properties.SmallImages = this.imageList1;
            this.comboBrowser.SelectedIndexChanged += new System.EventHandler(this.comboBrowser_SelectedIndexChanged);
            // 
            // lblBrowser
            // 
            resources.ApplyResources(this.lblBrowser, "lblBrowser");
            this.lblBrowser.Name = "lblBrowser";
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            this.txtKey.TabStop = false;
            this.txtKey.TextChanged += new System.EventHandler(this.KeyControlWebsite_TextChanged);
            // 
            // WebsiteDetailsControl
            // 
            this.Controls.Add(this.cont);
            this.Controls.Add(this.txtKey);
            this.Name = "WebsiteDetailsControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.cont)).EndInit();
            this.cont.ResumeLayout(false);
            this.cont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBrowser.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        /// <summary>
        /// Loads the MacroContext to the controls.
        /// </summary>
        /// <param name="mc"></param>
        public void LoadData(MacroContext mc)
        {
            mContext = mc;
            this.memoEdit1.Text = mc.Argument;
            // Setting txtKey raises KeyControlWebsite_TextChanged, which selects the browser with
            // that key, or the first one when the key is empty.
            this.txtKey.Text = mc.GetParameterValue(Execution.Constants.ARGVWEBSITEKEY);
        }

        /// <summary>
        /// Validates the data in the model and returns
        /// true or false after validation.
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Writes to the context before checking, so an empty URL is still stored even though
            // false is returned; LoadData must have run first, since mContext starts null.
            mContext.Argument = memoEdit1.Text;
            mContext.SetParameterValue(Execution.Constants.ARGVWEBSITEKEY,this.txtKey.Text);
            if (String.IsNullOrEmpty(memoEdit1.Text))
                return false;
            return true;
        }

        /// <summary>
        /// Loads the list of web-browsers to the combo-box.
        /// If there are no available web-browsers then it
        /// hides the combo-box.
        /// </summary>
        private void LoadWebBrowsers()
        {
            m_browsers = OpenWebsiteMacro.GetBrowserInfo();
            foreach (BrowserInfo bInfo in m_browsers)
            {
                int iconIndex = -1;
                // Browsers whose path is not an existing file are skipped entirely; those kept get
                // icon index -1 when extraction fails or yields no icon, and their item then shows
                // without an image.
                if (System.IO.File.Exists(bInfo.Path))
                {
                    try
                    {
                        System.Drawing.Icon programIcon = Icon.ExtractAssociatedIcon(bInfo.Path);
                        if (programIcon != null)
                        {
                            imageList1.Images.Add(programIcon);
                            // The icon sits in the slot just added, e.g. the third icon added gets
                            // index 2.
                            iconIndex = imageList1.Images.Count - 1;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Main.LogException("Error occurred while loading icon of " + bInfo.Key + " from " + bInfo.Path, ex);
                    }
                    ImageComboBoxItem item = new ImageComboBoxItem(bInfo, iconIndex);
                    int result = comboBrowser.Properties.Items.Add(item);
                }
            }
            if (comboBrowser.Properties.Items.Count > 0)
            {
                // Selecting the first item raises comboBrowser_SelectedIndexChanged, which clears
                // txtKey.
                this.comboBrowser.SelectedIndex = 0;
                lblBrowserHeading.Visible = true;
                comboBrowser.Visible = true;
            }
            else
            {
                lblBrowserHeading.Visible = false;
                comboBrowser.Visible = false;
            }
        }

        /// <summary>
        /// Executes when the selection changes in the combo-web-browsers.
        /// </summary>
        private void comboBrowser_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_raiseBrowserChanged = false;
            // Index 0 counts as no browser key, so the first listed browser is stored as an empty
            // key, and an empty key selects it again.
            if (comboBrowser.SelectedIndex == 0)
            {
                txtKey.Text = String.Empty;
            }
            else
            {
                try
                {
                    // The item's Value is the BrowserInfo added in LoadWebBrowsers; any failure
                    // reading it is logged and the key is cleared.
                    BrowserInfo browserInfo = comboBrowser.Properties.Items[comboBrowser.SelectedIndex].Value as BrowserInfo;
                    txtKey.Text = browserInfo.Key;
                }
                catch (Exception ex)
                {
                    Logger.Main.LogException("Unable to get path from the selected browser.We got exception: ", ex);
                    txtKey.Text = String.Empty;
                }
            }
            m_raiseBrowserChanged = true;
        }

        /// <summary>
        /// Executes when the text is changed for the browser-key-text-box.
        /// </summary>
        private void KeyControlWebsite_TextChanged(object sender, EventArgs e)
        {
            if (m_raiseBrowserChanged)
            {
                /* Select the matching item if it exists in the combo-box of web-browsers.
                 * Otherwise leave it unchanged. */
                string sValue = this.txtKey.Text;
                if (sValue.Length == 0)
                {
                    if (comboBrowser.Properties.Items.Count > 0)
                    {
                        comboBrowser.SelectedIndex = 0;
                    }
                }
                else
                {
                    // index counts every combo item so that it matches SelectedIndex; if no item's
                    // key equals the text, the selection is left as it was.
                    int index = 0;
                    foreach (ImageComboBoxItem item in comboBrowser.Properties.Items)
                    {
                        BrowserInfo bInfo = item.Value as BrowserInfo;
                        if (bInfo != null)
                        {
                            if (bInfo.Key == sValue)
                            {
                                if (comboBrowser.Properties.Items.Count > 0)
                                {
                                    comboBrowser.SelectedIndex = index;
                                }
                            }
                        }
                        index++;
                    }
                }
            }
            // Resets the flag even when this handler skipped its work, so later outside changes to
            // the text reselect the combo again.
            m_raiseBrowserChanged = true;
        }



    }
}
