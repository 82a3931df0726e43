using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Asks the manager to show the hotkey window for CurrentHotkey. The handler sets NewHotkey and
    /// ConfirmChange; NewHotkey counts only when ConfirmChange is true.
    /// </summary>
    public class ShowHotkeyEventArgs : EventArgs
    {
        int m_currentHotkey;
        int m_newHotkey;
        bool m_confirmChange;

        public ShowHotkeyEventArgs(int currentHotkey)
        {
            m_currentHotkey = currentHotkey;
        }

        public int CurrentHotkey
        {
            get { return m_currentHotkey; }
        }

        public int NewHotkey
        {
            get { return m_newHotkey; }
            set { m_newHotkey = value; }
        }

        public bool ConfirmChange
        {
            get { return m_confirmChange; }
            set { m_confirmChange = value; }
        }
    }
}
