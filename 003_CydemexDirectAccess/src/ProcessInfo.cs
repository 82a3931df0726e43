namespace Cydemex.DirectAccess
{
    /// <summary>
    /// What a launch starts: the program or document, its arguments, its working folder, its
    /// window style and the verb (such as "runas").
    /// </summary>
    public class ProcessInfo
    {
        public string Path { get; set; }
        public string Param { get; set; }
        public string LaunchFrom { get; set; }
        public Execution.WindowAppearance WinStyle { get; set; }
        public string Verb { get; set; }
    }
}
