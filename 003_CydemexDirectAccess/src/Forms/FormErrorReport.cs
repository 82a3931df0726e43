/*
 * Holds two WinForms helpers. One is an event-argument type that carries a reported exception, the
 * dialog result, and the first and last report times. The other is a control that owns an
 * ErrorForm instance and paints a fixed block of setup instructions instead of any UI of its own.
 */
using System;
using System.Windows.Forms;
using LogLibrary;
using System.Resources;

namespace Cydemex.DirectAccess.Forms
{
    internal class ErrorReportEventArgs : EventArgs
    {
        internal ErrorReportEventArgs() { }
        internal System.Exception Exception;
        internal ReportResult Result;
        internal DateTime FirstTimeReported;
        internal DateTime LastTimeReported;

        /// <summary>
        /// Public read-only views of the internal Result and Exception fields.
        /// </summary>
        public ReportResult Dialog_Result { get { return Result; } }
        public System.Exception Exception_Received { get { return Exception; } }
    }

    /// <summary>
    /// Hidden from IntelliSense, and its PF property is hidden from the property grid.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal class ShimErrorForm : Control
    {
        private ErrorForm _pf = new ErrorForm();

        [System.ComponentModel.Browsable(false)]
        public ErrorForm PF { get { return _pf; } }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("Class 'ErrorForm' was moved to /Builder module.  To use, please do the following: \r\n1) From DirectAccess Settings menu, enable 'View DeveloperTools'\r\n2) Restart DirectAccess \r\n3) llFrom the Start! menu or DeveloperTools menu, start up the DevTools.\r\n4) Recompile the Forms project.\r\n \r\n \r\nChange RequestID:  52590071", Font, System.Drawing.SystemBrushes.WindowText, new System.Drawing.PointF(0, 0));
        }

    }
}
