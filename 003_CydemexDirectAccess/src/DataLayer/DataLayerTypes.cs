namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// Kind of a glossary, stored as an int in Glossary.GlossaryType. The code names the phrase
    /// kind two ways: Autosuggest phrases are picked from a list, while Autocorrect (also called
    /// Autoexpand and TextReplacer) entries replace the typed word at once. Text is the type under
    /// which the linked-glossary code finds the autosuggest tree's glossaries. The other members
    /// name the content of linked glossaries and phrases.
    /// </summary>
    public enum GlossaryTypes
    {
        Autosuggest = 0,
        Autocorrect = 1,
        Autoexpand = Autocorrect,
        TextReplacer = Autocorrect,
        Text = Autosuggest,
        FillInRich = 3,
        Template = 4,
        CommandPhrase = 5
    }

    /// <summary>Format of a phrase's Expansion.</summary>
    public enum PhraseFormatTypes
    {
        Plain = 0,
        Rtf = 1,
        Html = 2
    }

    /// <summary>What to do with an imported phrase that matches an existing one.</summary>
    public enum GlossaryMergeTypes
    {
        /// <summary>The existing phrase stays; the imported duplicate is dropped.</summary>
        KeepNew = 0,
        /// <summary>The imported phrase overwrites the existing one.</summary>
        Overwrite = 1,
        /// <summary>The old content is dropped and replaced by the imported one.</summary>
        DeleteAllOld = 2
    }

    /// <summary>State of a linked glossary against its file.</summary>
    public enum LinkedGlossaryStatusTypes
    {
        Uptodate = 0,
        OutOfSync = 1,
        NotAvailable = 2
    }

    /// <summary>How a linked glossary takes in its file's changes (stored in Glossary.LinkMergeMode).</summary>
    public enum LinkedGlossaryMergeTypes : short
    {
        MergeOldUpdateDuplicates = 0
    }

    /// <summary>
    /// Where a command to execute came from. The suggestion list names it CommandOrigins and calls
    /// the user's own phrases UserMaintained.
    /// </summary>
    public enum CommandOriginTypes
    {
        Command = 0,
        UserMaintained = Command,
        Clipboard = 1,
        Expression = 2,
        CalculateExpression = 3,
        PhraseContinuation = 4
    }

    /// <summary>Kind of phrase the user asked to create.</summary>
    public enum PhraseCreationTypes
    {
        None = 0,
        Standard = 1,
        RunApplication = 2,
        OpenWebsite = 3,
        ComposeEmail = 4
    }

    /// <summary>
    /// Something the abbreviation engine can fire: a phrase, or a glossary or group, typed by its
    /// abbreviation or pressed by its hotkey.
    /// </summary>
    public interface ITriggerable
    {
        string Short { get; set; }

        int? Hotkey { get; set; }
    }
}
