namespace Cydemex.DirectAccess.UI.Properties
{
    /// <summary>
    /// The resource table as the UI code names it: the same table as
    /// <see cref="Cydemex.DirectAccess.Properties.Resources"/>.
    /// </summary>
    internal class Resources : global::Cydemex.DirectAccess.Properties.Resources
    {
    }
}
