namespace Cydemex.DirectAccess.UI.Forms
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Trace listener that appends what is traced to one file (the crash file). Each write opens
    /// and closes the file, so nothing stays locked after the report is written.
    /// </summary>
    public class CustomTraceListener : TraceListener
    {
        private readonly string path;

        public CustomTraceListener(string path)
        {
            this.path = path;
        }

        public override void Write(string message)
        {
            File.AppendAllText(this.path, message);
        }

        public override void WriteLine(string message)
        {
            File.AppendAllText(this.path, message + Environment.NewLine);
        }
    }
}
