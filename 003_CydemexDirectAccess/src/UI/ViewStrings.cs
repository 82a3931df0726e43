namespace Cydemex.DirectAccess.UI
{
    /// <summary>File dialog filters and the extensions of glossary files (export, drag and drop).</summary>
    internal class FileTypes : global::PhraseExpander.Languages_en.Resources
    {
        internal const string Extension_Glossaries = ".xml";
        internal const string Extension_DAACopy = ".daacopy";
    }

    /// <summary>The tray balloons shown when typing detection is switched on or off.</summary>
    internal static class CommandDefinitions
    {
        internal const string Autocorrect_Title_Started = "Typing detection on";
        internal const string Autocorrect_Title_Finished = "Typing detection off";
        internal const string Autocorrect_Message_StartLC = "press ";
        internal const string Autocorrect_Message_DetectionStarted = "Abbreviations you type are expanded{0}";
        internal const string Autocorrect_Message_DetectionFinished = "Abbreviations you type are no longer expanded{0}";
    }

    /// <summary>The program's name as the tray messages show it, and the text ending a hotkey hint.</summary>
    internal static class CommandProcessor
    {
        internal static string ApplicationName { get { return System.Windows.Forms.Application.ProductName; } }
        internal const string CommandDelimiter = " to switch";
    }

    /// <summary>The edition the program runs as, for the messages of Pro-only features.</summary>
    internal static class AppInformation
    {
        internal static string AppEditionName { get { return Start.EditionName; } }
    }
}
