namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The command line once the window is initialised: the first start's read-only switch, taken
    /// through ShowItemFromCommandLine as a forwarded command line is (the window not activated),
    /// then the read-only view and its warning; and the copy-data channel on which later starts
    /// forward their command lines (_copyData_DataReceived).
    /// </summary>
    public partial class GlobalManager
    {
        private void HandleCommandLineAtStart(CommandLineParameters parameters)
        {
            if (parameters != null && parameters.ReadOnly)
            {
                string feedMe;
                ShowItemFromCommandLine(new CommandLineParameters { ReadOnly = true }, false, out feedMe);
            }

            if (IsReadOnlyModel())
            {
                SetViewAsReadOnly();
                ShowReadOnlyWarning();
            }

            SubscribeToCommunication();
        }
    }
}
