namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// How a value is handed to the companion program when its hotkey fires.
    /// </summary>
    public enum DMPassValueType
    {
        Keystrokes = 0,
        Clipboard = 1,
        Mixed = 2
    }

    /// <summary>
    /// Settings of the integration with the companion program, saved with the general settings.
    /// </summary>
    public class IntegrationSettings
    {
        public IntegrationSettings()
        {
            IsDMHotkeyEnabled = false;
            PassValueToDM = DMPassValueType.Keystrokes;
        }

        public bool IsDMHotkeyEnabled { get; set; }

        public DMPassValueType PassValueToDM { get; set; }
    }
}
