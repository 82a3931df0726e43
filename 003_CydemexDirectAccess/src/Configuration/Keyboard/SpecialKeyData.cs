using System.Windows.Forms;

namespace Cydemex.DirectAccess.Configuration.Keyboard
{
    /// <summary>
    /// A key offered in the key lists (special-key macro, hotkey dialog): its key code, the
    /// placeholder written into a macro (upper case, "{F5}" for a named key, "A" for a letter) and
    /// the text shown in the list.
    /// </summary>
    public class SpecialKeyData
    {
        private readonly string _description;

        public SpecialKeyData(Keys key, string placeholder, string description)
        {
            Keycode = (int)key;
            Placeholder = placeholder;
            _description = description;
        }

        public int Keycode { get; private set; }

        public string Placeholder { get; private set; }

        public override string ToString()
        {
            return _description;
        }
    }
}
