namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    /// <summary>
    /// Texts and pictures of the file and folder chooser: the Languages_en table.
    /// </summary>
    internal class GUI : global::PhraseExpander.Languages_en.Resources
    {
    }
}
