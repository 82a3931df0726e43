// Stand-in for Gurock SmartInspect, a commercial logging library that can't be had here. Only what
// the program calls: SiAuto.Main.LogException. Its entries go to the program's own log through
// Session.Target, which the program sets when its log starts (LogLibrary.Logger.Init).
using System;

namespace Gurock.SmartInspect
{
    public static class SiAuto
    {
        public static Session Main { get; } = new Session();
    }

    public class Session
    {
        /// <summary>
        /// Receives each entry (title, exception); entries are dropped while it is unset.
        /// </summary>
        public Action<string, Exception> Target { get; set; }

        public void LogException(string title, Exception ex)
        {
            Target?.Invoke(title, ex);
        }
    }
}
