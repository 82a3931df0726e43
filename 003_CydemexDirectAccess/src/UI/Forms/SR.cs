namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Texts of the crash report (FormCrashReport): the message shown and the labels of the system
    /// summary it sends.
    /// </summary>
    internal static class SR
    {
        internal const string CrashReportLargeMessage = "The program ran into an unexpected error. Sending this report helps to correct it.";
        internal const string ErrorMessage1 = "The program has to close.";
        internal const string ErrorMessage2 = "Error:";
        internal const string ErrorMessage3 = "Program: ";
        internal const string ErrorMessage4 = "System:";
        internal const string ErrorBuild1 = "";
        internal const string ErrorBuild2 = "Version: ";
        internal const string ErrorNet = ".NET runtime: ";
        internal const string ErrorEdition = "Edition: ";
        internal const string ErrorWindowsUpdated = "Windows updated: ";
        internal const string ErrorMainMonitor = "Main monitor: ";
        internal const string ErrorUsername = "User: ";
        internal const string ErrorMachine = "Machine: ";
        internal const string ErrorDomain = "Domain: ";
        internal const string ErrorCulture = "Culture: ";
        internal const string ErrorOSVersion = "Windows version: ";
        internal const string ErrorOSVersionSP = ", service pack ";
        internal const string Error64Bits = "64-bit system";
        internal const string ErrorIP = "Address {0}: {1}";
        internal const string ErrorUptime = "Running for: ";
        internal const string ErrorMin = " min";
        internal const string ErrorProcess = "Program file: ";
        internal const string ErrorPhysical = "Physical memory: ";
        internal const string ErrorPhysicalFree = "Physical memory free: ";
        internal const string ErrorPagingFile = "Paging file: ";
        internal const string ErrorPagingFileFree = "Paging file free: ";
        internal const string ErrorShell = "Shell: ";
        internal const string ErrorTextCorresponding = "What the user was doing:";
        internal const string ErrorEMailCorresponding = "E-mail for an answer: ";
        internal const string ErrorOSNT = "Windows NT";
        internal const string ErrorOSNT351 = "Windows NT 3.51";
        internal const string ErrorOSWin98 = "Windows 98";
        internal const string ErrorOSWin98SE = "Windows 98 SE";
        internal const string ErrorOSWin2000 = "Windows 2000";
        internal const string ErrorOSWinXP = "Windows XP";
        internal const string ErrorOSWinVista = "Windows Vista";
        internal const string ErrorOSWin7 = "Windows 7";
        internal const string ErrorVariant = "Windows (later version)";
        internal const string ErrorUnknownOS = "Unknown system";
    }
}
