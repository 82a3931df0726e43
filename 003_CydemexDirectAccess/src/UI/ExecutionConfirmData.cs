namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// What the confirmation shown after a phrase ran tells: the phrase's abbreviation, hotkey and
    /// description, the window it went to, and whether the phrase may be opened for editing.
    /// </summary>
    public class ExecutionConfirmData
    {
        public string Abbreviation { get; set; }

        public string Hotkey { get; set; }

        public string CommandDescription { get; set; }

        public string TargetWindowsName { get; set; }

        public bool AllowEdit { get; set; }
    }
}
