namespace Cydemex.DirectAccess.CydemexService
{
    /// <summary>
    /// Direction of a message exchanged with the update service. The update check's query string
    /// (Assistant.CheckForUpdates) starts with it.
    /// </summary>
    public enum Directions
    {
        Request
    }
}
