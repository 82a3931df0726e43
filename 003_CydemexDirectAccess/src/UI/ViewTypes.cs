using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>The dialogs IGlobalView.GetForm creates.</summary>
    public enum ApplicationForm
    {
        Options,
        Statistics,
        CrashReport,
        About,
        RegisterLicense,
        Registration,
        CheckForUpdates,
        WizardImport,
        WizardExport,
        PhraseExpressActive,
        ReadOnlyActive,
        ChooseHotkey,
        QuickPhraseImport
    }

    /// <summary>The main window's ribbon pages IGlobalView.SelectRibbonTab selects.</summary>
    public enum RibbonTabTypes
    {
        Glossaries,
        Commands,
        Help
    }

    /// <summary>State of a modal view the window reports while a confirmation is open.</summary>
    public enum ViewEvent
    {
        ViewDisplayed,
        ViewCanceled
    }

    /// <summary>How a modal view ended.</summary>
    public enum StatusCodes
    {
        Success,
        Failure
    }

    /// <summary>What an export writes: whole glossaries, phrases of a glossary or a list of phrases.</summary>
    public enum ExportTypes
    {
        Glossaries,
        Commands,
        // The wizard's two choices and the CSV export's name for the selected phrases are the
        // values DoExport and ExportGlossaryToCSVFile test.
        CommandsList = Commands,
        CommandsInsideGlossary = Glossaries,
        FromGlossaryView = Commands
    }

    /// <summary>The linked-glossary notification the window shows in its notification bar.</summary>
    public class NotificationMessage
    {
        public bool IsWarning { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }

    /// <summary>Asks the manager for the glossaries of the selected type (FormGlobal's group menus).</summary>
    public class GlossariesEventArgs : EventArgs
    {
        private readonly List<DataLayer.Glossary> _glossaries = new List<DataLayer.Glossary>();

        public bool OnlyTopLevelGlossaries { get; set; }
        public bool ExcludeCurrentTopGlossary { get; set; }
        public List<DataLayer.Glossary> Glossaries { get { return _glossaries; } }
        /// <summary>Glossaries of the other types, listed after a divider.</summary>
        public List<DataLayer.Glossary> OtherTypeGlossaries { get; } = new List<DataLayer.Glossary>();
    }

    /// <summary>The glossary type the user switched the view to.</summary>
    public class GlossaryTypeEventArgs : EventArgs
    {
        public GlossaryTypes GlossaryTypeSelected { get; set; }
    }
}
