namespace Cydemex.DirectAccess
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;
    using System.Windows.Forms;

    using Cydemex.HookManager;
    using Cydemex.HookManager.Data;

    using Microsoft.Win32;

    using LogLibrary;

    using Gurock.SmartInspect;

    using Configuration;

    using DataLayer;
    using Cydemex.DirectAccess.Helpers;
    using Cydemex.DirectAccess.UI;
    using Cydemex.DirectAccess.UI.Forms;
    using EasyByte;

    #endregion

    /// <summary>
    /// Start class. This class manages startup actions.
    /// </summary>
    public class Start
    {
        #region Private Fields

        /// <summary>
        /// A single instance application mutex.
        /// </summary>
        static Mutex singleAppMutex;

        /// <summary>
        /// The serial number.
        /// </summary>
        static string serialNumber = string.Empty;

        /// <summary>
        /// The build date.
        /// </summary>
        static DateTime buildDate = DateTime.Today;

        /// <summary>
        /// The copy control.
        /// </summary>
        static CopyData copyControl = null;

        /// <summary>
        /// Flag to set the GOTD version for evaluation.
        /// </summary>
        private static bool isEvaluatingStandardVersion;

        /// <summary>
        /// Is it the standard edition?
        /// </summary>
        static bool isStandardEdition = false;

        /// <summary>
        /// The application form.
        /// </summary>
        static FormGlobal appMainForm;

        /// <summary>
        /// The application form handle.
        /// </summary>
        static IntPtr appMainFormHandle;

        /// <summary>
        /// Logging enabled.
        /// </summary>
        static bool loggingEnabled = false;

        /// <summary>
        /// The local machine code.
        /// </summary>
        private static string localMachineCode;

        /// <summary>
        /// Is it the GOTD license?
        /// </summary>
        private static bool isGotdLicense = false;

        /// <summary>
        /// Gets or sets the startup configuration info.
        /// </summary>
        /// <value>The startup config.</value>
        private static StaticConfigurationInfo staticConfig;

        /// <summary>
        /// Flag to enable app autorun.
        /// </summary>
        private static bool autorun = false;

        /// <summary>
        /// Command line arguments.
        /// </summary>
        private static CommandLineParameters commandLineData;

        /// <summary>
        /// User email.
        /// </summary>
        private static string customerEmail;

        /// <summary>
        /// Customer registration info.
        /// </summary>
        private static string registrationName;

        /// <summary>
        /// Edition name.
        /// </summary>
        private static string editionName;

        /// <summary>
        /// Subscriptions expire date.
        /// </summary>
        private static DateTime subscriptionExpireDate;

        /// <summary>
        /// Sets the app restart request flag.
        /// </summary>
        private static bool requestAppRestart;

        /// <summary>
        /// Remaining evaluation days.
        /// </summary>
        private static int evaluationDaysLeft = -1;
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes the static members of the <see cref="Start"/> class.
        /// </summary>
        static Start()
        {
            // Both strings start empty, so readers never see null before ValidateLicense runs.
            RegistrationName = string.Empty;
            CustomerEmail = string.Empty;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the main application form.
        /// </summary>
        /// <value>The main form.</value>
        public static FormGlobal MainForm
        {
            get
            {
                return appMainForm;
            }

            private set
            {
                appMainForm = value;
            }
        }

        /// <summary>
        /// Gets the main form handle.
        /// </summary>
        /// <value>The main form handle.</value>
        public static IntPtr MainFormHandle
        {
            get
            {
                return appMainFormHandle;
            }

            private set
            {
                appMainFormHandle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable application logging capabilities.
        /// </summary>
        /// <value><c>true</c> if [logging enabled]; otherwise, <c>false</c>.</value>
        public static bool LoggingEnabled
        {
            get
            {
                return loggingEnabled;
            }

            private set
            {
                loggingEnabled = value;
            }
        }

        /// <summary>
        /// Gets the local machine code.
        /// </summary>
        /// <value>The local machine code.</value>
        public static string LocalMachineCode
        {
            get
            {
                return localMachineCode;
            }

            private set
            {
                localMachineCode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is gotd license.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is gotd license; otherwise, <c>false</c>.
        /// </value>
        public static bool IsGotdLicense
        {
            get
            {
                return isGotdLicense;
            }

            set
            {
                isGotdLicense = value;
            }
        }

        /// <summary>
        /// Gets or sets the startup configuration info.
        /// </summary>
        /// <value>The startup config.</value>
        public static StaticConfigurationInfo StaticConfig
        {
            get
            {
                return staticConfig;
            }

            private set
            {
                staticConfig = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is evaluating standard version.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is evaluating standard version; otherwise, <c>false</c>.
        /// </value>
        public static bool IsEvaluatingStandardVersion
        {
            get
            {
                return isEvaluatingStandardVersion;
            }

            set
            {
                isEvaluatingStandardVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is autorun.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is autorun; otherwise, <c>false</c>.
        /// </value>
        public static bool Autorun
        {
            get
            {
                return autorun;
            }

            set
            {
                autorun = value;
            }
        }

        /// <summary>
        /// Gets the command line.
        /// </summary>
        /// <value>The command line.</value>
        public static CommandLineParameters CommandLineData
        {
            get
            {
                return commandLineData;
            }

            private set
            {
                commandLineData = value;
            }
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public static string SerialNumber
        {
            get
            {
                return serialNumber;
            }
        }

        /// <summary>
        /// Gets the customer email.
        /// </summary>
        /// <value>The customer email.</value>
        public static string CustomerEmail
        {
            get
            {
                return customerEmail;
            }

            private set
            {
                customerEmail = value;
            }
        }

        /// <summary>
        /// Gets the customer registration info.
        /// </summary>
        /// <value>The registration info.</value>
        public static string RegistrationName
        {
            get
            {
                return registrationName;
            }

            private set
            {
                registrationName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is licensed cached.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is licensed cached; otherwise, <c>false</c>.
        /// </value>
        public static bool IsLicensedCached { get; set; }

        /// <summary>
        /// Determines whether this instance is licensed.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is licensed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLicensed()
        {
            // A successful check clears the evaluation flag both here and in the loaded
            // configuration. IsLicensedCached is set only to true here and is never cleared by
            // this method.
            using (var phraseMan = new PhraseManager())
            {
                var licensed = phraseMan.IsLicensed();
                if (licensed == true)
                {
                    IsEvaluatingStandardVersion = false;
                    if (ConfigurationManager.Instance().GeneralConfigInfo != null)
                    {
                        ConfigurationManager.Instance().GeneralConfigInfo.EvaluateStandardEdition = false;
                    }

                    IsLicensedCached = true;
                }

                // The machine code is fetched only once and reused on later calls.
                if (Cydemex.DirectAccess.Helpers.CommandHelper.IsNullOrEmpty(LocalMachineCode))
                {
                    LocalMachineCode = phraseMan.GetSnafu();
                }

                return licensed;
            }
        }

        /// <summary>The program's icon, for the windows that show it.</summary>
        public static System.Drawing.Icon MainIcon
        {
            get { return Cydemex.DirectAccess.Resources.GlobalResources.MainIcon16; }
        }

        /// <summary>
        /// Gets the edition name.
        /// </summary>
        /// <value>The edition name.</value>
        public static string EditionName
        {
            get
            {
                return editionName;
            }

            private set
            {
                editionName = value;
            }
        }

        /// <summary>
        /// Gets the build date.
        /// </summary>
        /// <value>The build date.</value>
        public static DateTime BuildDate
        {
            get
            {
                return buildDate;
            }
        }

        /// <summary>
        /// Gets the subscription expire date.
        /// </summary>
        /// <value>The subscription expire date.</value>
        public static DateTime SubscriptionExpireDate
        {
            get
            {
                return subscriptionExpireDate;
            }

            private set
            {
                subscriptionExpireDate = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [request app restart].
        /// </summary>
        /// <value><c>true</c> if [request app restart]; otherwise, <c>false</c>.</value>
        public static bool RequestAppRestart
        {
            get
            {
                return requestAppRestart;
            }

            set
            {
                requestAppRestart = value;
            }
        }

        /// <summary>
        /// Gets the evaluation days left.
        /// </summary>
        /// <value>The evaluation days left.</value>
        public static int EvaluationDaysLeft
        {
            get
            {
                // This holds -1 until ValidateLicense stores the value from PhraseManager.
                return evaluationDaysLeft;
            }

            private set
            {
                evaluationDaysLeft = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determine if the standard edition is enabled.
        /// </summary>
        /// <returns></returns>
        public static bool IsStandardEditionCached()
        {
            // The evaluation flag forces a true result whatever ValidateLicense found.
            if (IsEvaluatingStandardVersion)
            {
                return true;
            }

            return isStandardEdition;
        }

        #endregion

        #region Private Methods

        private static void PopulateBuildTime()
        {
            try
            {
                string build = Properties.Resources.CreationInfo;
                // CreationInfo is split on '-' into year, month and day. A missing or non-numeric
                // part, or an invalid date, throws. buildDate then keeps DateTime.Today.
                string[] pair = build.Split('-');
                var year = Convert.ToInt32(pair[0]);
                var month = Convert.ToInt32(pair[1]);
                var day = Convert.ToInt32(pair[2]);
                buildDate = new DateTime(year, month, day);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Cannot determine App Build Time.", ex);
            }
        }

        private static void ReadProgramConfigData() {
            StaticConfig = StaticConfigurationInfo.ReadConfigData();
        }

        [STAThread]
        private static void Main() { RealMain(); }

        /// <summary>
        /// The main entry.
        /// </summary>
        [STAThread]
        private static void RealMain()
        {
            try
            {
                RegistryKey key;

                // CreateSubKey opens the key or creates it under the current user when it is
                // missing.
                key = Registry.CurrentUser;
                var regKey = key.CreateSubKey(Constants.REGKEY_PATH);

                // Need to read app configuration here to setup logger first.
                ReadProgramConfigData();

                // The custom path must be set before
                // ConfigurationManager.Instance().LoadConfigData() runs further down.
                var customConfigPath = System.Configuration.ConfigurationManager.AppSettings[MultiString.Instance.ConfigPathKey];
                if (!CommandHelper.IsNullOrEmpty(customConfigPath))
                {
                    ConfigurationManager.CustomConfigPath = customConfigPath;
                }

                // Prepare logging
                SetupLogger();

                EditionName = "GOTD STD";

                // Add a handler for UI thread exceptions
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);

                // Set to display to user handled exceptions.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                // Set the unhandled exception mode to force all Windows Forms errors to go through OnUnhandledException
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

                bool noEffects = false;
                try
                {
                    if (regKey != null)
                    {
                        // This is the value UpdateRegistryLicenseInfo writes, so the license
                        // result of the previous run decides visual styles on this run. A missing
                        // or unparsable value leaves noEffects false. A non-string value lands in
                        // the catch.
                        var o = (string)regKey.GetValue(Constants.NOEFFECTS);

                       bool.TryParse(o, out noEffects);
                    }
                }
                catch (InvalidCastException ex)
                {
                    Logger.Main.LogException("Error casting RegKey to boolean", ex);
                }

                Logger.Main.LogMessage("noText: " + !noEffects);

                if (!noEffects)
                {
                    Application.EnableVisualStyles();
                }

                // EnableVisualStyles, SetCompatibleTextRenderingDefault and
                // SetUnhandledExceptionMode must all run before the first window is created. The
                // first two have no effect or throw when they run later.
                Application.SetCompatibleTextRenderingDefault(false);

                // This populates Start.BuildDate
                PopulateBuildTime();

                // determine args
                bool autorun = CommandLineParamPresent(Constants.COMMANDLINE_PARAM_AUTORUN);

                Start.Autorun = autorun;
                var enableKeyDetection  = CommandLineParamPresent(Constants.COMMANDLINE_PARAM_ENABLEKEY);
                var disableKeyDetection     = CommandLineParamPresent(Constants.COMMANDLINE_PARAM_DISABLEKEY);
                var addCommand          = CommandLineParamPresent(Constants.COMMANDLINE_PARAM_ADD_COMMAND);
                var readOnly            = CommandLineParamPresent(Constants.COMMANDLINE_PARAM_READONLY);

                var outbounds = InputFiles();

                CommandLineParameters clp = new CommandLineParameters();
                clp.EnableKeystrokeDetection    = enableKeyDetection;
                clp.DisableKeystrokeDetection   = disableKeyDetection;
                clp.AddCommand                  = addCommand;
                clp.ReadOnly                    = readOnly;
                // Only the first input file is passed on. The others are dropped.
                if (outbounds != null && outbounds.Length > 0)
                {
                    clp.Filename = outbounds[0];
                }

                CommandLineData = clp;
                Logger.Main.LogMessage("Main:" + Application.ExecutablePath);

                // The Remoting Section.
                if (IsAlreadyRunning())
                {
                    // application is already running...do this instead.
                    // Create a channel so this application can send messages to the server.
                    copyControl = new CopyData();
                    // CopyData needs a window handle to send through, so a Form that is never
                    // shown supplies one.
                    var handle = new Form();
                    copyControl.AssignHandle(handle.Handle);
                    copyControl.Channels.Add(Constants.COPYCHANNEL_NAME);
                    // The second instance only forwards its arguments and returns. It never loads
                    // configuration or checks the license.
                    NotifyServer(clp);
                    return;
                }

                ConfigurationManager configManager = ConfigurationManager.Instance();
                // On failure this returns without a message box, and the mutex stays held until
                // the process ends.
                bool resultConfManager = configManager.LoadConfigData();

                if (!resultConfManager)
                {
                    Logger.Main.LogMessage("Cannot Load Config Data correctly. Closing Functionality.");
                    return;
                }

                // GeneralConfigInfo is used directly from here on, which relies on LoadConfigData
                // having returned true.
                Logger.Main.LogMessage("AutoResetHook is {0}", configManager.GeneralConfigInfo.AutoresetHook);

                if (!ValidateLicense())
                {
                    using (var phraseMan = new PhraseManager())
                    {
                        // Unlicense is called before returning, whether or not a restart was
                        // requested.
                        phraseMan.Unlicense();
                    }

                    // License check failed.
                    if (RequestAppRestart)
                    {
                        Application.Restart();
                    }

                    return;
                }

                // isStandardEdition is only set inside ValidateLicense, so this has to follow it.
                // The earlier assignment covers the paths that return before this point.
                EditionName = isStandardEdition ? "GOTD STD - Evaluation" : "GOTD STD";

                if (configManager.GeneralConfigInfo.ShowSplashScreen)
                {
                    FormSplashScreen.ShowSplashScreen();
                }

                Logger.Main.LogMessage("Application Startup");

                // MainForm stays null until this line, so DisplayCrashReport cannot use it before
                // this point.
                MainForm = new FormGlobal();

                Logger.Main.LogMessage("Global Form created.");

                if (Autorun == false)
                {
                    MainForm.Show();
                }
                else
                {
                    // The window is hidden without being shown. Reading Handle here creates it, so
                    // the tray balloon and MainFormHandle work in both branches.
                    var result = WindowAPI.ShowWindow(MainForm.Handle, WindowAPI.ShowWindowCommands.Hide);

                    if (ConfigurationManager.Instance().GeneralConfigInfo.ShowTooltipOnMinimize)
                    {
                        string minimizeRestore = String.Format(Properties.Resources.MinimizeRestoreTitle, Constants.TEXTB);

                        MainForm.ShowTrayBalloonMessage(
                                    minimizeRestore,
                                    Properties.Resources.MinimizeRestoreMessage,
                                    ToolTipIcon.Info);
                    }
                }

                MainFormHandle = MainForm.Handle;

                // Run is called without a form, so closing the main form does not end the loop.
                // Only Application.Exit or ExitThread does. GC.KeepAlive keeps MainForm reachable
                // until the loop returns.
                Application.Run();

                GC.KeepAlive(MainForm);

                // After the Main Form is closed
                Logger.Main.LogMessage("Application Stopped.");

                // Call interception is turned off once the message loop has ended.
                using (PhraseManager phraseMan = new PhraseManager())
                {
                    Logger.Main.LogMessage("Disable call interception.");
                    phraseMan.Unlicense();
                }
            }
            catch (Exception ex)
            {
                // An exception whose text contains "SetLocalsToNull" is logged and swallowed, with
                // no crash report. Any other exception shows a report that allows continuing.
                if (ex is TargetInvocationException)
                {
                    Logger.Main.LogException("This is a known issue with a third party library on userswith Windows 8", ex);
                    var target = ex as TargetInvocationException;
                    var exString = target.ToString();
                    if (target != null && exString.Contains("SetLocalsToNull"))
                    {
                        Logger.Main.LogException("This specific error occurred, which is known, and will be fixed", ex);
                        return;
                    }
                }
                else if (ex is ExternalException)
                {
                    Logger.Main.LogException("This is a known issue with a third party library on Windows 8", ex);
                    var target = ex as ExternalException;
                    var exString = target.ToString();
                    if (target != null && exString.Contains("SetLocalsToNull"))
                    {
                        Logger.Main.LogException("This specific error occurred, which is known, and will be fixed", ex);
                        return;
                    }
                }

                DisplayCrashReport(ex, true, "Error occurred while hooking keyboard events. The application will be closed.");
            }
            finally
            {
                Logger.Main.LogMessage("Disposing Key hook...");
                // Remove the handler when the appliaciton is finish to avoid leaks.
                Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(OnThreadException);
                Logger.Main.LogMessage("...Key hook disposed.");
            }
        }

        static void OnHookKeyPressed(object sender, KeyEventArgsEx e)
        {
            // The key is passed on to other handlers and only logged here.
            e.Handled = false;
            Logger.Main.LogMessage("OnHookKeyPressed, Char: " + e.KeyChar);
        }

        /// <summary>
        /// Determines whether this instance is multilanguage.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is multilanguage; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMultilanguage()
        {
            // This always returns false.
            return false;
        }

        /// <summary>
        /// Handles the UnhandledException event of the AppDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.UnhandledExceptionEventArgs"/> instance containing the event data.</param>
        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Main.LogError("Unhandled Exception Occurred: {0}", e.ExceptionObject as Exception);
            Logger.Main.LogBool("Application Crashed: ", e.IsTerminating);
            Exception ex1 = (Exception)e.ExceptionObject;
            if (ex1 is TargetInvocationException)
            {
                var target = ex1 as TargetInvocationException;
                var exString = target.ToString();
                if (target != null && exString.Contains("SetLocalsToNull"))
                {
                    Logger.Main.LogException("This specific error occurred, which is known, and will be fixed", ex1);
                    return;
                }
            }
            else if (ex1 is ExternalException)
            {
                Logger.Main.LogException("This is a known issue with a third party library on Windows 8", ex1);
                var target = ex1 as ExternalException;
                var exString = target.ToString();
                if (target != null && exString.Contains("SetLocalsToNull"))
                {
                    Logger.Main.LogException("This specific error occurred, which is known, and will be fixed", ex1);
                    return;
                }
            }
            // A terminating exception gets a report without the continue option. A non-terminating
            // one may continue.
            DisplayCrashReport(ex1, !e.IsTerminating, "Error occurred while executing. ");
        }

        /// <summary>
        /// Notifies the server.
        /// </summary>
        /// <param name="clp">The CLP.</param>
        private static void NotifyServer(CommandLineParameters clp)
        {
            // The value returned by Send is not checked.
            int response = copyControl.Channels[Constants.COPYCHANNEL_NAME].Send(clp);
            Logger.Main.LogMessage("Server notified.");
        }

        /// <summary>
        /// Handles the ThreadException event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Threading.ThreadExceptionEventArgs"/> instance containing the event data.</param>
        static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string message = "Unhandled exception occurred.";
            Logger.Main.LogException(message, e.Exception);
            DoWork(e.Exception, message);
            // Whether the application exits is decided by the crash dialog shown from DoWork.
        }

        private static void DoWork(Exception ex, string userMessage)
        {
            if (ex != null)
            {
                Logger.Main.LogException(ex);
                // ignore dispose errors from Navigation Controller set SelectedTabPageIndex
                if (ex is ObjectDisposedException)
                {
                    ObjectDisposedException lex = ex as ObjectDisposedException;
                    // Only an exact ObjectName match is ignored. Every other
                    // ObjectDisposedException still shows the crash report.
                    if (lex.ObjectName == "DevExpress.XtraTab.ViewInfo.XtraTabControlViewInfo")
                    {
                        Logger.Main.LogException("Ignoring Navigation Controller error", lex);
                        return;
                    }
                }
                DisplayCrashReport(ex, true, userMessage);
            }
        }

        public static void DisplayCrashReport(Exception ex, bool allowContinue, string extraMessage)
        {
            FormCrashReport diaCrashReport = new FormCrashReport();
            SiAuto.Main.LogException("Display Crash Report", ex);
            diaCrashReport.GeneratedException = ex;
            diaCrashReport.AllowContinue = allowContinue;
            diaCrashReport.ExtraMessage = extraMessage;

            DialogResult retV = DialogResult.Cancel;
            
            if (Start.MainForm != null)
            {
                Start.MainForm.UIThreadInvoke(() => 
                    retV = diaCrashReport.ShowDialog());
            }
            else
            {
                retV = diaCrashReport.ShowDialog();
            }
            
            try
            {
                // retV starts as Cancel, and Cancel ends the application. Any other result lets it
                // continue.
                if (retV == DialogResult.Cancel)
                {
                    Application.Exit();
                }
            }
            catch (Exception exi)
            {
                SiAuto.Main.LogException("Application exit error after CrashReport", exi);
                Application.Exit();
            }
        }

        public static bool CommandLineParamPresent(string param)
        {
            string[] str = Environment.GetCommandLineArgs();
            // This is an exact, case-sensitive match at any position, including the executable
            // path at index 0.
            return str.Any(a => a == param);
        }

        public static bool GetDiagnosticMode(out bool tcpEnabled) {
            RegistryKey key;
            key             = Registry.CurrentUser;
            var regKey      = key.CreateSubKey(Constants.REGKEY_PATH);
            bool retValue   = false;
            tcpEnabled      = false;
            try {
                if (regKey != null) 
                {
                    var o = (string)regKey.GetValue(Constants.DIAGNOSTIC_MODE_ACTIVE);
                    // A value equal to Constants.TCP turns on logging over TCP. Any other value is
                    // parsed as a boolean, and a missing or unparsable value gives false. Errors
                    // are swallowed and also give false.
                    if (o == Constants.TCP)
                    {
                        retValue    = true;
                        tcpEnabled  = true;
                    }
                    else
                    {
                        bool.TryParse(o, out retValue);
                    }
                }
            } catch (Exception) {
            }

            return retValue;
        }

        public static void SaveDiagnosticMode(bool active) {
            RegistryKey key;
            key        = Registry.CurrentUser;
            var regKey = key.CreateSubKey(Constants.REGKEY_PATH);
            try {
                if(regKey != null)
                {
                    // SetValue stores a bool as its text form, "True" or "False", which
                    // GetDiagnosticMode reads back through bool.TryParse.
                    regKey.SetValue(Constants.DIAGNOSTIC_MODE_ACTIVE, active);
                }

                // LoggingEnabled changes only when the registry write did not throw.
                LoggingEnabled = active;

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Sets up the logger.
        /// </summary>
        private static void SetupLogger()
        {
            var logLocation = string.Format(Constants.LOGBASEPATH, Constants.TEXTB);

            bool tcpEnabled;
            bool isLogging = GetDiagnosticMode(out tcpEnabled);
            // The mode read from the registry at startup decides whether the logger writes to a
            // file, to TCP, or not at all.
            LoggingEnabled = isLogging;

            string baseSettingsPath = Cydemex.DirectAccess.Configuration.ConfigurationManager.GetAndCreateBaseSettingsPath();

            // The log file path is relative to the base settings path, which is created when it is
            // missing.
            var finalLogFile  = Path.Combine(baseSettingsPath, logLocation);

            Logger.Init(Application.ProductName, isLogging, tcpEnabled, finalLogFile, 10240.ToString());
            Logger.Main.EnterProcess(Application.ProductName);

            Logger.Main.LogSeparator();
            Logger.Main.LogMessage("Application Name: " + Application.ProductName + " V" + Application.ProductVersion);
        }

        /// <summary>
        /// Returns the input file(s) from the command line
        /// </summary>
        /// <returns></returns>
        public static string[] InputFiles()
        {
            // Index 0 is the executable path and is skipped. Arguments starting with "-" are
            // switches. Example: {exe, "-x", "a.txt", "b.txt"} gives {"a.txt", "b.txt"}. Null is
            // returned rather than an empty array.
            string[] args = Environment.GetCommandLineArgs();
            var c = new StringCollection();

            var enumerator = 0;
            foreach (var arg in args)
            {
                if (enumerator != 0)
                {
                    if (!arg.StartsWith("-"))
                    {
                        c.Add(arg);
                    }
                }

                enumerator++;
            }

            if (c.Count > 0)
            {
                var strings = new string[c.Count];
                c.CopyTo(strings, 0);
                return strings;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Determines whether [is already running].
        /// </summary>
        /// <returns></returns>
        public static bool IsAlreadyRunning()
        {
            try
            {
                // The mutex is created already owned, and WaitOne(0) then succeeds at once for the
                // process that owns it. When another process holds it, creation grants no
                // ownership and WaitOne(0) fails. The static field keeps the mutex referenced for
                // the whole run.
                singleAppMutex = new Mutex(true, Constants.APPLICATION_MUTEX_NAME);
                if (singleAppMutex.WaitOne(0, false))
                {
                    return false;
                }

                Logger.Main.LogMessage("Application is already running. Notifying.");
                return true;
            }
            catch (AbandonedMutexException ex)
            {
                // An abandoned mutex still passes ownership to this thread, so startup goes ahead
                // as the single instance.
                Logger.Main.LogException("Error making mutex check. Allowing for startup.", ex);
                return false;
            }
            catch (UnauthorizedAccessException ex2)
            {
                // When the mutex cannot be opened, another instance is assumed to be running and
                // this one only forwards its command line.
                Logger.Main.LogException("Error 'UnauthorizedAccessException' making mutex check. Notifying of running instance.", ex2);
                return true;
            }
        }

        public static void UpdateRegistryLicenseInfo(bool licensed)
        {
            try
            {
                RegistryKey key;

                key = Registry.CurrentUser;
                var regKey = key.CreateSubKey(Constants.REGKEY_PATH);
                // CreateSubKey guarantees the key exists, so OpenSubKey returns a writable handle
                // rather than null. Only UnauthorizedAccessException is caught here.
                var weditor = key.OpenSubKey(Constants.REGKEY_PATH, true);
                if (!licensed)
                {
                    // RealMain reads this value on the next start to decide whether visual styles
                    // are enabled.
                    weditor.SetValue(Constants.NOEFFECTS, MagicPhrase.BOOLEAN_TRUE);
                }
                else
                {
                    weditor.SetValue(Constants.NOEFFECTS, MetadataStrings.EMPTYSTRING);
                }
                weditor.Close();
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Main.LogException("Could not update registry license info", ex);
            }
        }

        /// <summary>
        /// Checks the license and shows the registration form when needed.
        /// </summary>
        /// <returns><c>true</c> if the application can start; otherwise, <c>false</c>.</returns>
        internal static bool ValidateLicense()
        {
            using (var phraseMan = new PhraseManager())
            {
                var status = phraseMan.GetLicenseStatus();
                Glossary.IsStandardVersion = phraseMan.IsStandardVersion();
                isStandardEdition = phraseMan.IsStandardVersion();
                EvaluationDaysLeft = phraseMan.GetEvaluationDaysLeft();

                // User data is read only for a valid, non-trial license. Any exception while
                // reading it falls through to the registration form.
                if (status == LicenseStatus.Valid && !phraseMan.IsTrialLicense())
                {
                    try
                    {
                        var userData = phraseMan.GetLicensedUserData();
                        // The serial is trimmed before the suffix check, so trailing spaces do not
                        // hide the suffix.
                        serialNumber = userData.SerialNumber.Trim();
                        if (serialNumber.EndsWith(Constants.GOTD_SERIAL_SUFFIX))
                        {
                            IsGotdLicense = true;
                        }

                        CustomerEmail = userData.Email;
                        // Only the last four characters are logged. Example: "ABCD-1234-WXYZ" logs
                        // "****WXYZ". A serial of four characters or fewer logs "****".
                        var maskedSerial = serialNumber.Length > 4 ? "****" + serialNumber.Substring(serialNumber.Length - 4) : "****";
                        Logger.Main.LogString("Serial Number", maskedSerial);
                        Logger.Main.LogString("Customer Email", CustomerEmail);

                        string company = string.Empty;
                        // Company names of one or two characters are left out. Example: "Acme Ltd"
                        // becomes " (Acme Ltd)".
                        if (!CommandHelper.IsNullOrEmpty(userData.Company) && userData.Company.Length > 2)
                        {
                            company = " (" + userData.Company.Trim() + ")";
                        }

                        RegistrationName = string.Format(Properties.Resources.LicensedTo, userData.Name, company);
                        SubscriptionExpireDate = userData.SubscriptionExpireDate;

                        // Upgrade protection fails only when the build date is strictly after the
                        // expire date. Equal dates pass. If PopulateBuildTime failed, buildDate is
                        // today's date.
                        if (buildDate > userData.SubscriptionExpireDate)
                        {
                            Logger.Main.LogMessage("Upgrade protection expired on: " + userData.SubscriptionExpireDate.ToShortDateString());
                            RegistrationName = Properties.Resources.UNREGISTEREDTRIAL;
                            var formExpired = new FormUpgradeProtectionExpired();
                            formExpired.ExpireDate = userData.SubscriptionExpireDate;
                            formExpired.ShowDialog();
                            Logger.Main.LogMessage("Upgrade protection expired form closed.");
                            return false;
                        }

                        UpdateRegistryLicenseInfo(true);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Main.LogException("Error reading license data.", ex);
                    }
                }

                RegistrationName = Properties.Resources.UNREGISTEREDTRIAL;
                using (var formRegistration = new FormRegistration())
                {
                    var result = formRegistration.ShowDialog();
                    // The unlicensed registry value is written after the registration form even
                    // when the user registers there.
                    UpdateRegistryLicenseInfo(false);
                    // Startup continues only when the form was not cancelled and CanContinue is
                    // set.
                    return result != DialogResult.Cancel && formRegistration.CanContinue;
                }
            }
        }

        #endregion
    }
}
