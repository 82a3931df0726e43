using System;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The program's fixed values: names (program, registry key, mutex, copy-data channel, files),
    /// command-line switches, macro parameter names and markers, separators, web links and the
    /// fixed texts built into titles. The code reaches it also as Execution.Constants,
    /// Helpers.Constants, DataLayer.Constants and Resources.Constants (subclasses that add
    /// nothing).
    /// </summary>
    internal class Constants
    {
        protected Constants()
        {
        }

        // Program and files
        internal const string PROGRAM_NAME = "DirectAccess";
        internal const string PROG_FULL_NAME = "Cydemex DirectAccess";
        internal const string TEXTB = PROGRAM_NAME;
        /// <summary>The glossary file version the version 3 conversion writes (XmlConverterV3ToV4).</summary>
        internal const string DIRECTACCESS_VERSION = "4";
        internal const string REGKEY_PATH = @"Software\Cydemex\DirectAccess";
        internal const string APPLICATION_MUTEX_NAME = "Cydemex.DirectAccess.SingleInstance";
        internal const string COPYCHANNEL_NAME = "PExpChannel";
        internal const string LOGBASEPATH = @"Logs\{0}.log";
        internal const string CRASHFILE = "crashreport.txt";
        internal const string HELP_FILENAME = "DirectAccess.chm";
        internal const string DEFAULT_DB_NAME = "DirectAccess.phexp";
        internal const string TEMP_GLOSSARY = "Temporary glossary";
        internal const string WATCHER_ADMIN = "DirectAccessAdmin.exe";
        internal const string PARAM_ADMIN_INS_AUTOSTART = "/installautostart";
        internal const string PARAM_ADMIN_DEL_AUTOSTART = "/removeautostart";

        // Registry values
        internal const string NOEFFECTS = "NoEffects";
        internal const string DIAGNOSTIC_MODE_ACTIVE = "DiagnosticMode";
        internal const string TCP = "tcp";
        internal const string GOTD_SERIAL_SUFFIX = "-GOTD";

        // Command-line switches
        internal const string COMMANDLINE_PARAM_AUTORUN = "-autorun";
        internal const string COMMANDLINE_PARAM_ENABLEKEY = "-enablekey";
        internal const string COMMANDLINE_PARAM_DISABLEKEY = "-disablekey";
        internal const string COMMANDLINE_PARAM_ADD_COMMAND = "-addcommand";
        internal const string COMMANDLINE_PARAM_READONLY = "-readonly";

        // Glossary files
        internal const string CpxDotXml = "cpx.xml";
        internal const string CpaDotXml = "cpa.xml";
        internal const string CmcDotXsd = "cmc.xsd";
        internal const string Empty = "";
        internal const string TRUE = "true";
        internal const string CRLF = "\r\n";
        internal const string DOLLAR = "$";
        internal const string AT = "@";
        internal const string OPEN_BRACKETS = "[";

        // Separators and tags
        internal const string COMMA_SEPARATOR = ",";
        internal const string TAG_LF = "{LF}";
        internal const string TAG_CR = "{CR}";

        // Macro text: a parameter block starts with "[*", its parameters are separated by "||"
        internal const string MarkerParam = "[*";
        internal const string MarkerParamBeginning = "[*";
        internal const string MarkerParamDelimiter = "||";

        // Launch application and website macro parameters
        internal const string ARGVARGUMENTS = "arguments";
        internal const string ARGVWORKINGDIR = "workingdir";
        internal const string ARGVUSENEWPROCESS = "newprocess";
        internal const string ARGVWINDOWSTYLE = "windowstyle";
        internal const string ARGVWEBSITEKEY = "key";

        // Manual input selection parameters
        internal const string TYPE_PARAMETER_NAME = "type";
        internal const string CHOICES_PARAMETER_NAME = "s_choices";
        internal const string USE_PREFIX_PARAMETER_NAME = "useprefix";
        internal const string PREFIX_PARAMETER_NAME = "prefix";
        internal const string USE_POSTFIX_PARAMETER_NAME = "usepostfix";
        internal const string POSTFIX_PARAMETER_NAME = "postfix";
        internal const string MULTI_SELECT_PARAMETER_NAME = "multiselect";
        internal const string SEPARATOR_PARAMETER_NAME = "separator";
        internal const string RECORD_SEPARATOR_PARAMETER_NAME = "recordseparator";
        internal const string DISCRETE_ANSWERS_PARAMETER_NAME = "discrete";
        internal const string EXTEND_PATTERN_PARAMETER_NAME = "extend";
        internal const string PRIORITIZE_VALUE = "before";
        internal const string DEFAULT_EXTEND_PATTERN_BEFORE = "<PP> <NP>";
        internal const string DEFAULT_EXTEND_PATTERN_AFTER = "<NP> <PP>";

        // Main window title and hints
        internal const string TEXT_SPACE_DASH = " - ";
        internal const string TEXT_BRAND_EVAL = " (evaluation)";
        internal const string TEXT_BRAND_INEVAL = " (evaluation expired)";
        internal const string TEXT_READ_ONLY_MENTION = " (read-only)";
        internal const string TEXT_OPEN_PARENTHESIS = " (";
        internal const string TEXT_CLOSE_PARENTHESIS = ")";
        internal const string STRING_ABBREVIATION_DETECTION_DISABLED = "Abbreviation detection is disabled";
        internal const string STRING_ENABLE_DETEECTION = "click to enable it";
        internal const string STRING_DISABLE_DETECTION = "Click to disable abbreviation detection";
        internal const string STRING_GLOSSARIES_CONTAINING_ENTRY = "glossaries with the entry{0}";

        // Database file dialogs
        internal const string FileDialog_DatabaseNew_Title = "New database";
        internal const string FileDialog_DatabaseOpen_Title = "Open database";
        internal const string FileDialog_DatabaseCreate_Title = "Create database";
        internal const string FileAlreadyExistsYouWantToOverwrite = "The file '{0}' already exists. Choose another name?";
        internal const string CONFIRMATION = "Confirmation";

        // Web links and mail addresses
        internal const string WEBSITE = "https://www.example.com/";
        internal const string BUYNOW_URL = WEBSITE + "buy?version=" + APP_VERSION;
        internal const string DOWNLOADS_URL = WEBSITE + "download";
        internal const string QUICK_TUTORIAL_URL = WEBSITE + "quickstart";
        internal const string VIDEO_COURSE_URL = WEBSITE + "videocourse";
        internal const string GLOSSARIES_URL = WEBSITE + "glossaries";
        internal const string MIGRATION_DA2_URL = WEBSITE + "migration";
        internal const string COMPARE_EDITIONS_URL = WEBSITE + "editions";
        internal const string UPGRADE_URL = WEBSITE + "upgrade?version=" + APP_VERSION;
        internal const string UPGRADE_PRO_URL = WEBSITE + "upgradepro?version=" + APP_VERSION;
        internal const string EMAIL_SUPPORT = "mailto:support@example.com";
        internal const string EMAIL_LICENSING = "mailto:licensing@example.com";
        internal const string EMAIL_UPGRADEPROTECTION = "mailto:upgrades@example.com";

        /// <summary>
        /// Placeholder in a link for the program's version, replaced with <see cref="APP_VERSION_NUMONLY"/>.
        /// </summary>
        internal const string APP_VERSION = "{APPVERSION}";

        /// <summary>
        /// The program's version, digits only (5.2.0.1 gives 5201).
        /// </summary>
        internal static string APP_VERSION_NUMONLY
        {
            get
            {
                Version version = typeof(Constants).Assembly.GetName().Version;
                return string.Concat(version.Major, version.Minor, version.Build, version.Revision);
            }
        }

        /// <summary>
        /// Adds the program's name and version as campaign arguments to a link, so the web pages
        /// know where the visit comes from.
        /// </summary>
        internal static string BuildCampaignUrl(string link)
        {
            if (string.IsNullOrEmpty(link))
            {
                return link;
            }
            string separator = link.Contains("?") ? "&" : "?";
            return link + separator + "utm_source=" + PROGRAM_NAME + "&utm_medium=app&utm_campaign=" + APP_VERSION_NUMONLY;
        }

        /// <summary>
        /// Addresses of the web service.
        /// </summary>
        internal static class Links
        {
            // The update service's address, from appSettings UpdateServiceUrl (read at each use).
            internal static string GetApplicationStatus { get { return System.Configuration.ConfigurationManager.AppSettings["UpdateServiceUrl"]; } }
        }

        /// <summary>
        /// Key tokens and parameter names of the keystroke macros.
        /// </summary>
        internal static class Keyboard
        {
            internal static class Codes
            {
                internal const string CtrlKey = "{CTRL}";
                internal const string WinKey = "{WIN}";
                internal const string ShiftKey = "{SHIFT}";
                internal const string AltKey = "{ALT}";
                internal const string Space = " ";
            }

            internal static class Macros
            {
                internal static class Args
                {
                    internal const string Loops = Execution.Macro.SendKeystrokesMacro.PARAM_REPEAT;
                }
            }
        }
    }
}

namespace Cydemex.DirectAccess.Execution
{
    /// <summary>The program's constants as the execution code names them.</summary>
    internal sealed class Constants : global::Cydemex.DirectAccess.Constants
    {
    }
}

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>The program's constants as the helpers name them.</summary>
    internal sealed class Constants : global::Cydemex.DirectAccess.Constants
    {
    }
}

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>The program's constants as the data layer names them.</summary>
    internal sealed class Constants : global::Cydemex.DirectAccess.Constants
    {
    }
}
