namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Texts and pictures of the licence and update forms: the Languages_en table.
    /// </summary>
    internal class GlobalizedStrings : global::PhraseExpander.Languages_en.Resources
    {
    }
}
