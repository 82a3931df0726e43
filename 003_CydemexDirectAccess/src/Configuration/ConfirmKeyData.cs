/*
 * Pairs a Windows Forms key code with the text shown for it. ToString returns only that text, so
 * any list control that displays items through ToString shows the description.
 */
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Configuration
{
    public class ConfirmKeyData
    {
        private readonly string _desc;
        private Keys _keycode;

        public ConfirmKeyData(Keys data, string desc)
        {
            Keycode = data;
            _desc = desc;
        }

        public override string ToString()
        {
            return _desc;
        }

        public Keys Keycode
        {
            get { return _keycode; }
            private set { _keycode = value; }
        }
    }
}
