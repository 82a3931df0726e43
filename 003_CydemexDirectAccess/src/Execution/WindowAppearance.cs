using System;
using System.Diagnostics;
using System.Linq;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.Execution
{
    /// <summary>
    /// Wraps a ProcessWindowStyle so the window-style list can show localized text for it.
    /// </summary>
    public class WindowAppearance
    {
        ProcessWindowStyle  appearance;

        public WindowAppearance(ProcessWindowStyle style)
        {
            appearance = style;
        }

        public override String ToString()
        {
            String sAppearance;
            switch (appearance)
            {
                case ProcessWindowStyle.Minimized: sAppearance = Properties.Resources.Window_Minimized;
                    break;

                case ProcessWindowStyle.Maximized: sAppearance = Properties.Resources.Window_Maximized;
                    break;

                // Hidden, and any undefined value, are shown as Normal.
                default: sAppearance = Properties.Resources.Window_Normal;
                    break;
            }
            return sAppearance;
        }

        public ProcessWindowStyle Style
        {
            set
            {
                appearance = value;
            }
            get
            {
                return appearance;
            }
        }

        /// <summary>
        /// Matches the window-style list order. Hidden and undefined values map to 0 (Normal).
        /// </summary>
        public int GetIndex()
        {
            switch (appearance)
            {
                case ProcessWindowStyle.Minimized: return 1;
                case ProcessWindowStyle.Maximized: return 2;
            }
            return 0;
        }

        /// <summary>
        /// Converts the content of this instance in proper format which
        /// can be directly saved in database.
        /// </summary>
        /// <returns>the string data.</returns>
        public string ToXML()
        {
            // The enum name, for example "Maximized", which SetStyleFromXML reads back.
            return appearance.ToString();
        }

        /// <summary>
        /// Sets the contents of this instance given the input string in proper xml format.
        /// </summary>
        /// <param name="s">The string in xml format</param>
        public void SetStyleFromXML(string s)
        {
            try
            {
                // Enum.Parse is case-sensitive and also accepts numbers, so "3" gives Maximized. A
                // null string raises ArgumentNullException, which this handler catches, and the
                // style becomes Normal.
                appearance = (ProcessWindowStyle)Enum.Parse(typeof(ProcessWindowStyle), s);
            }
            catch (ArgumentException ex)
            {
                appearance = ProcessWindowStyle.Normal;
                Logger.Main.LogException("Unable to set window style from a xml string." , ex);
            }
        }
    }

}
