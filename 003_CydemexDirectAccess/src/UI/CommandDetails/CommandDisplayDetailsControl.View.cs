using DevExpress.Utils;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    /// <summary>The members the main window's designer and pieces set on the phrase editor.</summary>
    public partial class CommandDisplayDetailsControl
    {
        /// <summary>True while edits are not yet written to the phrase; setting false drops the editor's mark.</summary>
        public bool HasUnsavedChanges
        {
            get { return IsModified; }
            set { _isExpansionModified = value; }
        }

        /// <summary>The tooltip the window shows for the editor.</summary>
        public ToolTipItem TooltipItem { get; set; }

        /// <summary>The editor takes input again after the window was restored from the tray.</summary>
        public void EnableRtfEditor()
        {
            richEditControl.Enabled = true;
        }

        /// <summary>
        /// Creates the editor's window handles while the main window starts hidden (autorun), so its
        /// shortcut keys are handled before the window is first shown.
        /// </summary>
        public void StartKeyManager()
        {
            CreateControl();
        }
    }
}
