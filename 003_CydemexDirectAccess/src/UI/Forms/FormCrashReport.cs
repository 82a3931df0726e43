/*
 * Builds a plain-text crash report from an exception and environment data, shows it in a dialog,
 * writes it to a crash file and can post it to a web service. Setting GeneratedException runs
 * BuildErrorReport, which reads OS, memory, shell, registry, DNS and assembly data and stores the
 * text in sReport and txtAllInfo. Edits to the extra-info and e-mail boxes rebuild the report.
 * Both buttons run DoSendReportAndCloseForm, which writes the file, sends the report when the
 * checkbox is ticked, shows the outcome and closes. TRACE is defined so the Trace calls that write
 * the file are compiled in.
 */
#define TRACE

namespace Cydemex.DirectAccess.UI.Forms
{
    #region Using Directives

    using System;
    using System.ServiceModel;
    using System.Windows.Forms;
    using A;
    using DevExpress.XtraEditors;
    using LogLibrary;
    using Cydemex.DirectAccess.Configuration;
    using Cydemex.DirectAccess.CydemexService;
    using FileIO = System.IO;
    using Cydemex.DirectAccess.Abbreviation;
    using Cydemex.HookManager;
    using System.Reflection;
    using System.Diagnostics;
    using Microsoft.Win32;
    using System.Globalization;
    using System.Net;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Text;

    #endregion

    /// <summary>
    /// Dialog that builds, saves and optionally sends a crash report.
    /// </summary>
    public class FormCrashReport : FormDialogBase
    {
        private DevExpress.XtraEditors.MemoEdit txtMoreInfo;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel linkDetails;
        /// <summary>
        /// The exception the report describes; BuildErrorReport calls ToString on it, so it must be
        /// set before any rebuild runs.
        /// </summary>
        private Exception m_Exception = null;
        private DevExpress.XtraEditors.LabelControl lblReportCreated;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton btnAbrir;
        private DevExpress.XtraEditors.LabelControl lblLargeMessage;
        /// <summary>
        /// Toggled by linkDetails_LinkClicked together with the link caption.
        /// </summary>
        private bool showDetails = false;
        private System.Windows.Forms.TextBox txtAllInfo;
        /// <summary>
        /// Form height captured on load.
        /// </summary>
        private int normalHeight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit chkAutomaticallySendReport;
        private DevExpress.XtraEditors.LabelControl lblForku;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblReportError;
        /// <summary>
        /// Last built report text, returned by Report and used for both the crash file and the web
        /// request.
        /// </summary>
        private string sReport;
        /// <summary>
        /// Text placed before the report when it is written or sent; the setter turns null into an
        /// empty string.
        /// </summary>
        private string sExtraMessage;
        /// <summary>
        /// When false, the report gets an extra leading message and the OK button is hidden.
        /// </summary>
        private bool m_allowContinue;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormCrashReport"/> class.
        /// </summary>
        public FormCrashReport()
        {
            this.InitializeComponent();
            this.lblReportCreated.Text = GB.ErrorReportCreated;
            // InitializeComponent sets ShowButtonsPanel to true, so it is turned off again here
            // after the designer code has run.
            this.ShowButtonsPanel = false;
        }

        public bool AllowContinue
        {
            get { return this.m_allowContinue; }
            set
            {
                // Setting true later does not show the button again, and the report keeps its old
                // wording until the next rebuild.
                this.m_allowContinue = value;
                if (!value)
                {
                    this.btnAbrir.Visible = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Base disposal also runs when disposing is false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrashReport));
            this.btnAbrir = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblReportError = new DevExpress.XtraEditors.LabelControl();
            this.lblReportCreated = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLargeMessage = new DevExpress.XtraEditors.LabelControl();
            this.chkAutomaticallySendReport = new DevExpress.XtraEditors.CheckEdit();
            this.txtMoreInfo = new DevExpress.XtraEditors.MemoEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.linkDetails = new System.Windows.Forms.LinkLabel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAllInfo = new System.Windows.Forms.TextBox();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblForku = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomaticallySendReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoreInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnAbrir
            // 
            this.btnAbrir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnAbrir, "btnAbrir");
            this.btnAbrir.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblReportError);
            this.panelControl1.Controls.Add(this.lblReportCreated);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Controls.Add(this.lblLargeMessage);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // lblReportError
            // 
            this.lblReportError.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblReportError.Appearance.Font")));
            this.lblReportError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblReportError, "lblReportError");
            this.lblReportError.Name = "lblReportError";
            // 
            // lblReportCreated
            // 
            this.lblReportCreated.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblReportCreated, "lblReportCreated");
            this.lblReportCreated.Name = "lblReportCreated";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::A.GB.crashreport48;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblLargeMessage
            // 
            this.lblLargeMessage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLargeMessage.Appearance.Font")));
            resources.ApplyResources(this.lblLargeMessage, "lblLargeMessage");
            this.lblLargeMessage.Name = "lblLargeMessage";
            // 
            // chkAutomaticallySendReport
            // 
            resources.ApplyResources(this.chkAutomaticallySendReport, "chkAutomaticallySendReport");
            this.chkAutomaticallySendReport.Name = "chkAutomaticallySendReport";
            this.chkAutomaticallySendReport.Properties.AutoWidth = true;
            this.chkAutomaticallySendReport.Properties.Caption = resources.GetString("chkAutomaticallySendReport.Properties.Caption");
            // 
            // txtMoreInfo
            // 
            resources.ApplyResources(this.txtMoreInfo, "txtMoreInfo");
            this.txtMoreInfo.Name = "txtMoreInfo";
            this.txtMoreInfo.TextChanged += new System.EventHandler(this.txtMoreInfo_TextChanged);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtMoreInfo_TextChanged);
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // linkDetails
            // 
            resources.ApplyResources(this.linkDetails, "linkDetails");
            this.linkDetails.Name = "linkDetails";
            this.linkDetails.TabStop = true;
            this.linkDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDetails_LinkClicked);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtAllInfo
            // 
            this.txtAllInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAllInfo, "txtAllInfo");
            this.txtAllInfo.Name = "txtAllInfo";
            this.txtAllInfo.ReadOnly = true;
            // 
            // simpleButton2
            // 
            this.simpleButton2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // lblForku
            // 
            this.lblForku.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblForku.Appearance.ForeColor")));
            resources.ApplyResources(this.lblForku, "lblForku");
            this.lblForku.Name = "lblForku";
            // 
            // FormCrashReport
            // 
            this.AcceptButton = this.btnAbrir;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.chkAutomaticallySendReport);
            this.Controls.Add(this.lblForku);
            this.Controls.Add(this.txtAllInfo);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtMoreInfo);
            this.Controls.Add(this.linkDetails);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.btnAbrir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCrashReport";
            this.ShowButtonsPanel = true;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCrashReport_FormClosed);
            this.Load += new System.EventHandler(this.FormCrashReport_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.btnAbrir, 0);
            this.Controls.SetChildIndex(this.simpleButton2, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.linkDetails, 0);
            this.Controls.SetChildIndex(this.txtMoreInfo, 0);
            this.Controls.SetChildIndex(this.txtEmail, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtAllInfo, 0);
            this.Controls.SetChildIndex(this.lblForku, 0);
            this.Controls.SetChildIndex(this.chkAutomaticallySendReport, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomaticallySendReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoreInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void FormCrashReport_Load(object sender, EventArgs e)
        {
            // The caption is a format string whose placeholder receives the product name.
            this.Text = string.Format(GB.ErrorReport, Application.ProductName);
            GlobalManager.StopAllTimers = true;
            InvisibleHookForm.RequestFormClose ();

            this.normalHeight = this.Height;
            // The label's designer text acts as a format template, and SR.CrashReportLargeMessage
            // fills its placeholder.
            this.lblLargeMessage.Text = string.Format(lblLargeMessage.Text, SR.CrashReportLargeMessage ) ;
            if (Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GeneralConfigInfo != null)
            {
                if (Start.IsLicensedCached)
                {
                    // Assigning the e-mail raises TextChanged and rebuilds the report, so
                    // GeneratedException has to be set before the form loads.
                    this.txtEmail.Text = Start.CustomerEmail;
                }
            }
        }

        private void linkDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Only the caption and the flag change here.
            if (this.showDetails)
            {
                this.linkDetails.Text = GB.DisplayFullCrashReport;
                this.showDetails = false;
            }
            else
            {
                this.linkDetails.Text = GB.HideFullCrashReport;
                this.showDetails = true;
            }
        }

        public Exception GeneratedException
        {
            get { return this.m_Exception; }
            set
            {
                this.m_Exception = value;
                // The report is rebuilt right away, so AllowContinue and ExtraMessage matter only
                // if they are set before this or before a later rebuild.
                this.BuildErrorReport();
            }
        }

        private void BuildErrorReport()
        {
            CultureInfo currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
            //
            // Begin generation of error
            //
            StringBuilder stringBuilderSummary = new StringBuilder();

            int milliseconds= Environment.TickCount;
            // Integer division truncates, so 7,259,000 ms gives 120 minutes of uptime.
            int minutes = milliseconds / 1000 / 60;

            OSVERSIONINFO osVersionInfo = new OSVERSIONINFO();
            // The API reads the size field to pick which struct layout to fill, so it must be set
            // before the call.
            osVersionInfo.OSVersionInfoSize = Marshal.SizeOf(osVersionInfo);

            bool returnValue = GetVersionEx(ref osVersionInfo);
            int majorVersion = osVersionInfo.MajorVersion;
            int minorVersion = osVersionInfo.MinorVersion;
            string descripcion = string.Empty;

            // Use getversionex to get the right values in XP
            switch (majorVersion)
            {
                case 3:
                    // Only 3.51 gets the NT 3.51 string; any other 3.x minor version gets the
                    // generic NT string.
                    descripcion = minorVersion == 5 ? SR.ErrorOSNT351 : SR.ErrorOSNT; break;
                case 4:
                    switch (minorVersion)
                    {
                        case 0:
                            descripcion = SR.ErrorOSNT351; break;
                        case 1:
                            descripcion = SR.ErrorOSWin98; break;
                        default:
                            descripcion = SR.ErrorOSWin98SE; break;
                    }
                    break;
                case 5:
                    // A 5.1 version yields the XP string, and 5.0 or 5.2 yields the Windows 2000
                    // string.
                    descripcion = minorVersion == 1 ? SR.ErrorOSWinXP : SR.ErrorOSWin2000; break;
                case 6:
                    switch (minorVersion)
                    {
                        case 0:
                            descripcion = SR.ErrorOSWinVista; break;
                        case 1:
                            descripcion = SR.ErrorOSWin7; break;
                        default:
                            // Version 6.2 and higher minor versions fall through to
                            // SR.ErrorVariant.
                            descripcion = SR.ErrorVariant; break;
                    }
                    break;

                default:
                    descripcion = SR.ErrorUnknownOS; break;
            }

            RegistryKey rkey = Registry.LocalMachine;

            rkey = rkey.OpenSubKey(@"SOFTWARE\Microsoft\Updates\Windows Server 2003 PrintQueue Service For Windows XP\Q883447_WXP_SP3_X86_ENU");
            // Null when the key is absent; the report line is then printed with nothing after its
            // label.
            string updateInstallDate = rkey == null ? null : (string)rkey.GetValue("KB883447");

            // This line comes first, so it leads the report when continuing is not allowed.
            if (!this.m_allowContinue) stringBuilderSummary.Append( SR.ErrorMessage1 + Environment.NewLine );

            stringBuilderSummary.Append( SR.ErrorMessage2 + Environment.NewLine + this.m_Exception.ToString());

            stringBuilderSummary.Append( Environment.NewLine + Environment.NewLine + SR.ErrorMessage3 + Application.ProductName + SR.ErrorBuild1 + Environment.NewLine);
            stringBuilderSummary.Append(SR.ErrorBuild2 + Application.ProductVersion + Start.EditionName + Environment.NewLine);
            stringBuilderSummary.Append(SR.ErrorNet + Environment.Version + Environment.NewLine);
             
                       //Begin references
                                 Assembly currentAssembly = Assembly.GetExecutingAssembly();                    

                                // Lists the assemblies that this assembly references, one full
                                // name per line, not the assemblies loaded in the process.
                                AssemblyName [] refAssemblies = currentAssembly.GetReferencedAssemblies();

                                foreach (AssemblyName refAssembly in refAssemblies)
                                {
                                    stringBuilderSummary.Append(refAssembly.FullName + Environment.NewLine);
                                }
                       //End references
            stringBuilderSummary.AppendLine(Environment.NewLine + Environment.NewLine + SR.ErrorMessage4);
            stringBuilderSummary.AppendLine("Licensed: " + Start.IsLicensedCached);
            stringBuilderSummary.AppendLine(SR.ErrorEdition + Start.EditionName );
            stringBuilderSummary.AppendLine( SR.ErrorWindowsUpdated + updateInstallDate );
            stringBuilderSummary.AppendLine( SR.ErrorMainMonitor + SystemInformation.PrimaryMonitorSize);
            stringBuilderSummary.AppendLine( SR.ErrorUsername + SystemInformation.UserName );
            stringBuilderSummary.AppendLine(SR.ErrorMachine + Environment.MachineName);
            stringBuilderSummary.AppendLine( SR.ErrorDomain + Environment.UserDomainName);
            stringBuilderSummary.AppendLine( SR.ErrorCulture + Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName);
            stringBuilderSummary.AppendLine(descripcion);
            stringBuilderSummary.AppendLine(
                SR.ErrorOSVersion + osVersionInfo.MajorVersion + "." + osVersionInfo.MinorVersion
                + " bld " + osVersionInfo.BuildNumber +
                SR.ErrorOSVersionSP + osVersionInfo.ServicePackMajor + "." + osVersionInfo.ServicePackMinor);

            if (ConfigurationManager.Instance ().Is64Bit )
                stringBuilderSummary.Append( SR.Error64Bits + Environment.NewLine);

            // Resolves the local host name and writes one line per returned address, with its
            // zero-based index passed to the SR.ErrorIP format.
            IPAddress[] IPHost = Dns.GetHostAddresses(Dns.GetHostName());
            for (int i = 0; i < IPHost.Length; i++)
            {
                stringBuilderSummary.Append(string.Format(SR.ErrorIP,i,IPHost[i]) + Environment.NewLine);
            }
            stringBuilderSummary.AppendLine(SR.ErrorUptime + minutes + SR.ErrorMin);
            stringBuilderSummary.AppendLine(SR.ErrorProcess + Application.ExecutablePath);

            MEMORYSTATUS memStatus;
            // The kernel32 call fills the struct with byte counts, including its Length field.
            GlobalMemoryStatus(out memStatus);

            try
            {
                // Bytes are divided by 1024 to get KB, so 8,589,930,496 bytes become 8,388,604 Kb.
                uint intTotalPhysMem =((UIntPtr) memStatus.TotalPhys).ToUInt32()/(1024); // Kb
                string totalPhysMem = intTotalPhysMem.ToString();
                stringBuilderSummary.AppendLine (SR.ErrorPhysical + totalPhysMem + " Kb");
                uint intAvailPhysMem = ((UIntPtr) memStatus.AvailPhys).ToUInt32() / (1024); //Kb
                string availPhysMem = intAvailPhysMem.ToString();
                stringBuilderSummary.AppendLine(SR.ErrorPhysicalFree + availPhysMem + " Kb");
                uint intTotalVirtual = ((UIntPtr) memStatus.TotalVirtual).ToUInt32() / (1024); //Kb
                string totalVirtual = intTotalVirtual.ToString();
                stringBuilderSummary.AppendLine (SR.ErrorPagingFile + totalVirtual + " Kb");
                uint intAvailVirtual = ((UIntPtr) memStatus.AvailVirtual).ToUInt32() / (1024); //Kb
                string availVirtual = intAvailVirtual.ToString();
                stringBuilderSummary.AppendLine (SR.ErrorPagingFileFree + availVirtual);

            }
            catch (OverflowException ex)
            {
                // ToUInt32 throws OverflowException when a value does not fit in 32 bits; the
                // remaining memory lines are then skipped and the error is logged.
                Logger.Main.LogException ("Error building crash report", ex);
            }


              DLLVERSIONINFO dllVersionInfo = new DLLVERSIONINFO();
              
              // cbSize must carry the struct size before DllGetVersion fills in the version
              // fields.
              dllVersionInfo.cbSize = Marshal.SizeOf(dllVersionInfo);
              DllGetVersion( ref dllVersionInfo);

            // Fields are joined as major.minor.build; for example 6, 1 and 7601 give "6.1.7601".
            string professional = dllVersionInfo.dwMajorVersion.ToString()
                + "." + dllVersionInfo.dwMinorVersion.ToString() + "." + dllVersionInfo.dwBuildNumber.ToString();
                                stringBuilderSummary.AppendLine(SR.ErrorShell + professional);
            // The user's typed text and e-mail close the report, which is why each edit to those
            // boxes rebuilds it.
            stringBuilderSummary.AppendLine(Environment.NewLine + SR.ErrorTextCorresponding + Environment.NewLine + this.txtMoreInfo.Text);
            stringBuilderSummary.AppendLine(Environment.NewLine + Environment.NewLine + SR.ErrorEMailCorresponding + this.txtEmail.Text);
            txtAllInfo.Text = stringBuilderSummary.ToString();
            sReport = stringBuilderSummary.ToString();
            this.txtAllInfo.Text = this.sReport;



        }

        private void txtMoreInfo_TextChanged(object sender, EventArgs e)
        {
            // Shared by txtMoreInfo and txtEmail, so every keystroke in either box rebuilds the
            // whole report, including the DNS and API queries.
            this.BuildErrorReport();
        }

        void btnAbrir_Click(object sender, System.EventArgs e)
        {
            DoSendReportAndCloseForm();
        }

        private void DoSendReportAndCloseForm()
        {
            bool sentOk = false;

            // The file is written before any send attempt, so a copy exists whether or not sending
            // succeeds.
            this.WriteReportToCrashFile();
            if (this.chkAutomaticallySendReport.Checked)
            {
                // The button is disabled and relabelled while the synchronous call blocks the UI
                // thread.
                btnAbrir.Enabled = false;
                btnAbrir.Text = GB.Sending;
                this.SendReport(ref sentOk);
            }
            this.TopMost = false;
            // The dialog stops being topmost and is hidden before the message box so the box is
            // not covered by it.
            this.Hide();
            this.Refresh();

            if (this.chkAutomaticallySendReport.Checked)
            {
                string appPath = ConfigurationManager.GetAndCreateBaseSettingsPath();
                string filePath = FileIO.Path.Combine(appPath, Constants.CRASHFILE);
                // SendReport sets this flag to true only when sending throws, so this branch shows
                // GB.ReportFailure and the other branch shows GB.ReportSuccess, each with the
                // crash file path.
                if (sentOk)
                {
                    DialogResult result = XtraMessageBox.Show(this, string.Format(GB.ReportFailure, filePath),
                                                              Application.ProductName
                                                              , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    XtraMessageBox.Show(this, string.Format(GB.ReportSuccess, filePath), Application.ProductName
                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            this.Close();
        }

        private void SendReport(ref bool sentFail)
        {
            CydemexWSSoap wsClient = null;
            try
            {
                sentFail = false;
                // The endpoint comes from the CrashReportServiceUrl app setting; a missing or
                // malformed value throws here and is handled by the catch below.
                wsClient = new CydemexWSSoapClient(new BasicHttpBinding (), new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["CrashReportServiceUrl"]));
                // Same text layout as the crash file: the extra message, a newline, then the
                // report.
                string report = this.sExtraMessage + System.Environment.NewLine + sReport;
                var bodyReport = new SendCrashReportRequestBody()
                {
                    appname = Application.ProductName,
                    report = report,
                    username = "ReportUser",
                    password = "<PASSWORD_PLACEHOLDER>"
                };
                var request = new SendCrashReportRequest(bodyReport);
                // The response is not inspected; only an exception marks the send as failed.
                var response = wsClient.SendCrashReport (request);
            }
            catch (Exception e)
            {
                // Every exception, whether from the client setup or the call, ends here and is
                // logged, so the caller's flag is the only failure signal.
                sentFail = true;
                Logger.Main.LogException("Error sending crash report", e);
            }
        }

        public string Report
        {
            // Null until GeneratedException has been set.
            get { return this.sReport; }
        }

        /// <summary>
        /// Optional additional text at the begininning of the report
        /// </summary>
        public string ExtraMessage
        {
            get { return this.sExtraMessage; }
            set
            {
                if (value == null)
                {
                    this.sExtraMessage = string.Empty;
                }
                else this.sExtraMessage = value;
            }
        }

        /// <summary>
        /// Writes the report to crash file.
        /// </summary>
        private void WriteReportToCrashFile()
        {
            try
            {
                string appPath = ConfigurationManager.GetAndCreateBaseSettingsPath();

                string errPath = FileIO.Path.Combine(appPath, Constants.CRASHFILE);

                TraceListener myTextListener = new CustomTraceListener(errPath);

                // Same layout as the text that is sent: the extra message, a newline, then the
                // report.
                string reportText = this.sExtraMessage + Environment.NewLine + this.sReport;

                // Add the listener to the listeners collection.
                int myListenerIndex = Trace.Listeners.Add(myTextListener);

                // The line also goes to every other registered Trace listener, not only the crash
                // file listener.
                Trace.WriteLine(reportText);
                Trace.Flush();

                // Remove the listener from the collection, so it is no longer used for outputting trace messages.
                Trace.Listeners.Remove(myTextListener);
            }
            catch {}
        }

        [DllImport("kernel32.dll")]
        private static extern void GlobalMemoryStatus(out MEMORYSTATUS lpBuffer);
        
        /// <summary>
        /// Field order and types must match the kernel32 MEMORYSTATUS layout; UIntPtr gives the
        /// size fields pointer width, 32 or 64 bits.
        /// </summary>
        private struct MEMORYSTATUS 
        {
            public int Length; 
            public int MemoryLoad; 
            public UIntPtr TotalPhys; 
            public UIntPtr AvailPhys; 
            public UIntPtr TotalPageFile; 
            public UIntPtr AvailPageFile; 
            public UIntPtr TotalVirtual; 
            public UIntPtr AvailVirtual; 
        } 

        /// <summary>
        /// This matches the extended OS version info layout: CSDVersion is a fixed 128-character
        /// inline buffer, followed by the service pack, suite and product fields that
        /// Marshal.SizeOf counts.
        /// </summary>
        private struct OSVERSIONINFO
        {
            public int OSVersionInfoSize;
            public int MajorVersion;
            public int MinorVersion;
            public int BuildNumber;
            public int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
            public string CSDVersion;
            public ushort ServicePackMajor;
            public ushort ServicePackMinor;
            public UInt16  SuiteMask;
            public Byte  ProductType;
            public Byte  Reserved;
        }


        /// <summary>
        /// Sequential layout matching the shell version struct; cbSize must be set before
        /// DllGetVersion is called.
        /// </summary>
        private struct DLLVERSIONINFO
        {

            public int cbSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformID;


        }


        [DllImport("shell32.dll")]
        private static extern int DllGetVersion(ref DLLVERSIONINFO pdwVersion);

        [DllImport("kernel32")]
        static extern bool GetVersionEx(ref OSVERSIONINFO osVersionInfo);

        private void FormCrashReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Despite having DialogResult Cancel, this button writes the file and sends the report
            // just like the OK button.
            DoSendReportAndCloseForm();

        }
    }
}
