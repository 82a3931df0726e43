// Stand-in for the DevExpress library (DevExpress.LookAndFeel and DevExpress.Skins: skin and
// paint-style settings), built on plain Windows Forms. Windows Forms has no skins: the settings
// keep their values and change nothing on screen.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>The look-and-feel settings of a control.</summary>
    public class UserLookAndFeel
    {
        private static UserLookAndFeel _default;

        /// <summary>The settings of controls that use the default look and feel.</summary>
        public static UserLookAndFeel Default => _default ?? (_default = new UserLookAndFeel());

        public string SkinName { get; set; } = string.Empty;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
        }
    }

    /// <summary>The component that holds the application-wide look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }

        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
