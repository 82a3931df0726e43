namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The kind of phrase an expansion is, as the autosuggest list and the automatic description
    /// tell them apart: plain text, a program to launch, a website, or an e-mail.
    /// </summary>
    public enum AutosuggestTypes
    {
        Standard = 0,
        LaunchApp = 1,
        Website = 2,
        Email = 3
    }
}
