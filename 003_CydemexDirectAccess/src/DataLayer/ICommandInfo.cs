namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>A phrase: the text (Expansion) typed for its abbreviation (Short) or hotkey.</summary>
    public interface ICommandInfo
    {
        int Id { get; }
        int EntryID { get; }
        string Short { get; set; }
        string Hint { get; set; }
        string Expansion { get; set; }
        PhraseFormatTypes PhraseFormat { get; set; }
        int? Hotkey { get; set; }
        bool InstantConfirmation { get; set; }
        byte[] Icon { get; set; }
        int ImageIndex { get; set; }
        bool IsChecked { get; set; }
        CommandOriginTypes CommandOrigin { get; set; }
        string ExpansionInPlainText { get; }
        string DescriptionText { get; }
        string DisplayedHint { get; }
        bool IsPlainText { get; }
        Glossary Glossary { get; }
        Glossary Group { get; }

        void CopyTo(ICommandInfo target);
        void ResetIconToDefault();
    }
}
