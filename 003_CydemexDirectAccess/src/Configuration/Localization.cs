namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// Names of the windows and of the new glossaries and groups: the Languages_en table, and the
    /// strings it does not hold. <see cref="GlobalString"/> holds the fixed strings of the
    /// application importers and of the foreground-window detection.
    /// </summary>
    internal class Localization : global::PhraseExpander.Languages_en.Resources
    {
        internal const string EnhancedClipboard = "Clipboard history";

        /// <summary>
        /// Fixed strings: the TypePilot file syntax (tags, regular expressions and keywords), the
        /// start-menu discovery paths and filters, the window titles the foreground detection
        /// ignores, and log texts.
        /// </summary>
        internal static class GlobalString
        {
            // Applications list importer
            internal const string ApplicationsList = "Installed applications";
            internal const string glshAppConvertedName = "Applications";
            internal const string discoveryProgramFilesStartMenuPath = @"Microsoft\Windows\Start Menu\Programs";
            internal const string discoveryStartMenuPathRestricted64 = " (x86)";
            internal const string discoveryStartMenuSuffix = @"Start Menu\Programs";
            internal const string discoveryAppDataMicrosoft = @"Microsoft\Windows\Start Menu\Programs";
            internal const string discoveryStartMenuPathConstant1 = "%USERPROFILE%";
            internal const string discoveryStartMenuPathConstant2 = "%ALLUSERSPROFILE%";
            internal const string discoveryFilterLnkUnistall = "unistall";
            internal const string discoveryFilterLnkUninstall = "uninstall";
            internal const string discoveryFilterLnkBrowser = "browser";
            internal const string discoveryFilterUrlSysteFileExtension = ".url";
            internal const string discoveryFilterLnkHelp = "help";
            internal const string discoveryFilterLnkDiscalimer = "disclaimer";
            internal const string discoveryFilterLnkUninstallSymbol = "uninst";
            internal const string discoveryFilterLnkReleaseNotes = "release notes";
            internal const string discoveryFilterLnkReadme = "readme";
            internal const string logShortcutErrorSuffix = " (shortcut skipped)";

            // TypePilot importer: "[apc:...]" applies formatting, "[rs:...]]" replaces text,
            // "[[name=value]]" asks for a manual input; header lines are "[...]".
            internal const string TypePilot = " (TypePilot)";
            internal const string TypePilotDescription = "TypePilot files";
            internal const string FileType_TypePilot = "TypePilot files (*.tpl)|*.tpl";
            internal const string apcStartTag = "[apc:";
            internal const string Pattern_MacroApc = @"\[apc:[^\]]*\]";
            internal const string rs102StartTag = "[rs:";
            internal const string Pattern_MacroRs102 = @"\[rs:[^\]]*\]\]";
            internal const string rs102KeywordA = "DATE";
            internal const string rs102KeywordB = "TIME";
            internal const string rs102KeywordC = "CLIP";
            internal const string rs102KeywordMacro = "replace";
            internal const string Group_Arguments = "arguments";
            internal const string Pattern_MacroImport = @"\[\[(?<arguments>[^\]]*)\]\]";
            internal const string tokUnifiedMacroArgumentValueSeparator = "=";
            internal const string NewlineReplacementSource = "\f";
            internal const string tokTvCommandLineBeginPrefix = "[";
            internal const string tokTvCommandLineBeginPostfix = "]";

            // Foreground window detection
            internal const string logIgnoredApplicationFormat = "Ignored application: {0}";
            internal const string ignoredWindowTextPart = "Program Manager";
            internal const string ignoredWindowTitle1 = "Start";
            internal const string ignoredWindowTitle2 = "Task Switching";
            internal const string ignoredWindowTitle3 = "Desktop";
            internal const string ignoredWindowTitle4 = "Action center";
            internal const string ignoredWindowTitle5 = "Notification area";
            internal const string ignoredWindowTitle6 = "Search";
            internal const string ignoredWindowTitle7 = "Cortana";
            internal const string ignoredWindowTitle8 = "Task View";
            internal const string logTopWindowCaption = "Top window caption";
            internal const string logTopWindowHandle = "Top window handle";
            internal const string logWindowIconError = "Cannot read the window icon";
        }
    }
}
