/*
 * Declares numeric constants for the Win32 SendInput INPUT structure: the input kind, plus the
 * keyboard and mouse event flags. The values must equal the Windows API constants.
 */
namespace WindowsInput
{
    public enum InputType : uint
    {
        MOUSE = 0,
        KEYBOARD = 1,
        HARDWARE = 2,
    }
    //http://msdn.microsoft.com/en-us/library/windows/desktop/ms646310(v=vs.85).aspx

    public enum KeyboardFlag : uint
    {
        /// <summary>
        /// The flags are bit values that can be combined with OR, for example KEYUP | UNICODE =
        /// 0x0002 | 0x0004 = 0x0006.
        /// </summary>
        EXTENDEDKEY = 0x0001,
        KEYUP = 0x0002,
        UNICODE = 0x0004,
        SCANCODE = 8
    }

    public enum MouseFlag : uint
    {
        MOVE = 0x0001,
        LEFTDOWN = 0x0002,
        LEFTUP = 0x0004,
        RIGHTDOWN = 0x0008,
        RIGHTUP = 0x0010,
        MIDDLEDOWN = 0x0020,
        MIDDLEUP = 0x0040,
        XDOWN = 0x0080,
        XUP = 0x0100,
        WHEEL = 0x0800,
        VIRTUALDESK = 0x4000,
        ABSOLUTE = 0x8000
    }
}
