using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using LogLibrary;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Only system windows must always call this. 
        /// It is risky to call any user code inside here. Will get nasty if there are errors except that need specialized handling.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        public static void ShowMessage(this Control control, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The control is passed as the owner, so the box is modal to that window and opens
            // over it rather than behind other windows.
            DevExpress.XtraEditors.XtraMessageBox.Show(control, text, caption, buttons, icon);

        }
    }
    
}
