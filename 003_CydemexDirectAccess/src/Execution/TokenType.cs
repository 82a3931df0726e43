namespace Cydemex.DirectAccess.Execution
{
    /// <summary>
    /// Kind of a scanned piece of phrase text: plain text, or a macro expression.
    /// </summary>
    public enum TokenType
    {
        Text,
        Expression
    }
}
