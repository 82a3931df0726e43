using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.ViewInfo;
using Cydemex.DirectAccess.DataLayer;
using DevExpress.Utils.Win;
using System.Drawing;
using LogLibrary;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// This is the windows constant for redraw
        /// From here. Thanks: http://www.pcreview.co.uk/forums/suspendlayout-drawing-errors-t1013198.html
        /// </summary>
        const int WM_SETREDRAW = 11;

        #region ControlExtensions
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// should be the main top level window
        /// </summary>
        /// <returns></returns>
        [DllImportAttribute("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// BeginInvoke queues the code and returns at once, so it runs later on the UI thread. If
        /// the control has no handle yet, InvokeRequired is false and the code runs on the calling
        /// thread.
        /// </summary>
        public static void UIThread(this Control control, Action code)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(code);
            else
                code.Invoke();
        }

        /// <summary>
        /// Old friend who can create deadlocks...so beware. But should be used like a Thread.sleep in the threads hit int he middle of a saving file operation for safety.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="code"></param>
        public static void UIThreadInvoke(this Control control, Action code)
        {
            // With no control, the code runs at once on the calling thread.
            if (control != null)
            {
                // Invoke blocks until the UI thread has run the code. If the UI thread is itself
                // waiting on this thread, neither can continue.
                if (control.InvokeRequired)
                    control.Invoke(code);
                else
                    code.Invoke();
            }
            else
            {
                code.Invoke();
            }
        }

        //implementation for http://www.codeproject.com/Articles/13556/Drawing-Control-in-Winforms

        /// <summary>
        /// Will prevent the redrawing of the parent and the UI will appear as the screenshot of the control as it was before the call
        /// </summary>
        /// <param name="parent"></param>
        public static void SuspendDrawing(this Control parent)
        {
            //call the windows message API to suspend the drawing of the repaint
            int ret = SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        /// <summary>
        /// Will resume the redrawing of the parent window and update the UI
        /// </summary>
        /// <param name="parent"></param>
        public static void ResumeDrawing(this Control parent)
        {
            //call the windows message API to resume the drawing of the repaint
            int ret = SendMessage(parent.Handle, WM_SETREDRAW, true, 0);

            // WM_SETREDRAW true only re-enables painting. Refresh forces the repaint that replaces
            // the frozen image. Each SuspendDrawing needs this call, or the control stays
            // unpainted.
            parent.Refresh();
        }

        public static void ToTop(this Form form)
        {
            // The window is found by its title text, so another top-level window with the same
            // caption may be raised instead. Windows may refuse the foreground change.
            bool val = SetForegroundWindow(FindWindow(null, form.Text));
        }

      
        /// <summary>
        /// This is the place where we show the edit forms for populations, lists, headers and footers. 
        /// We use the visibilty flag to make it at lole screen even before showdialog is called so that it gets centered with respect to the parent and not the screen
        /// If you call it without the location being set the parent will be the primary screen
        /// </summary>
        /// <param name="current"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static DialogResult ShowOutsideScreen(this Form current, Form parent)
        {
            current.StartPosition = FormStartPosition.Manual;
            // With Manual, ShowDialog keeps this location instead of computing one, so the form
            // first appears far outside every screen.
            current.SetDesktopLocation(-20000, -20000);
  
            return current.ShowDialog(parent);
        }

        public static void CenterFormOnTheActiveScreen(this Form current, IntPtr lastFocusedWindow)
        {
            current.StartPosition = FormStartPosition.Manual;

            // Uses the screen holding the largest part of lastFocusedWindow.
            var activeScreen = Screen.FromHandle(lastFocusedWindow);
            var activeScreenWidth = activeScreen.WorkingArea.Width;
            var activeScreenHeight = activeScreen.WorkingArea.Height;
            // Centers within the working-area size, offset from the screen's bounds origin. For a
            // screen at X=1920, 1920 wide, and an 800-wide form, x = 1920 + 560 = 2480. A form
            // larger than the area gets a negative offset.
            var x = activeScreen.Bounds.X + ((activeScreenWidth - current.Width) / 2);
            var y = activeScreen.Bounds.Y + ((activeScreenHeight - current.Height) / 2);
            current.Location = new Point(x, y);
        }

        public static DialogResult ShowCenteredDialog(this Form current, Form parent, bool isModal = true)
        {
            // A null or hidden parent falls back to centering on the screen.
            if (parent == null || (parent != null && !(parent.Visible)))
            {
                current.StartPosition = FormStartPosition.CenterScreen;
                Logger.Main.LogMessage("Do not Set the Original Form Owner since Parent is Null or Invisible");
            }
            else
            {
                Logger.Main.LogMessage("Setting the Original Form Owner");

                current.StartPosition = FormStartPosition.Manual;
                var width = parent.Width;
                var height = parent.Height;
                // Centers on the parent without clamping to a screen. For a parent at (100,100)
                // sized 800x600 and a 400x300 form, the location is (300,250).
                var x = parent.Location.X + ((width - current.Width) / 2);
                var y = parent.Location.Y + ((height - current.Height) / 2);
                current.Location = new Point(x, y);
            }

            if (isModal)
            {
                return current.ShowDialog(parent);
            }

            // The modeless path returns OK at once, so the result says nothing about what the user
            // chose.
            current.Show(parent);
            return DialogResult.OK;
            
        }

        /// <summary>
        /// Check if the given form is fully contained on a single screen 
        /// </summary>
        public static bool IsContainedOnScreen(this Form window)
        {
            var myBounds = new Rectangle(window.Left, window.Top, window.Width, window.Height);
            var screens = Screen.AllScreens;
            
            // The window must fit inside one screen's full bounds. A window spanning two monitors
            // returns false even when all of it is visible.
            if(screens.Any(x => x.Bounds.Contains(myBounds)))
            {
                return true;
            }

            Logger.Main.LogMessage("Out of Bound declare window as non patched");
            return false;
        }
        #endregion

        #region MemoEditExtensions
   
        public static void SetupScrollbars(this DevExpress.XtraEditors.MemoEdit txtEdit)
        {
            var viewInfo = txtEdit.GetViewInfo() as MemoEditViewInfo;
            //update view info - so that it get updated - calc and update the MemoEdit viewinfo manually
            using (var cache = new DevExpress.Utils.Drawing.GraphicsCache(txtEdit.CreateGraphics()))
            {
                //workiing fine for 2 lines i.e horizontal scrollbar is not shown for 2 lines or just 1 line i.e default
                int htextNotWrapped = ((IHeightAdaptable)viewInfo).CalcHeight(cache, viewInfo.MaskBoxRect.Width);

                var info = new DevExpress.Utils.Drawing.ObjectInfoArgs();
                info.Bounds = new Rectangle(0, 0, viewInfo.ClientRect.Width, htextNotWrapped);
                // Adds the border around that text height so it can be compared with the control's
                // full Height.
                var outerBounds = viewInfo.BorderPainter.CalcBoundsByClientRectangle(info);

                // Only a vertical scrollbar is ever set, and only when the content is taller than
                // the control.
                txtEdit.Properties.ScrollBars = outerBounds.Height > txtEdit.Height ? ScrollBars.Vertical : ScrollBars.None;
            }
        }
        
        public static void SetupValues(this SpinEdit spin, int defaultVal, int minVal, int maxVal)
        {
            // The range is set before Value, so the default is checked against the new limits, not
            // the previous ones.
            spin.Properties.MinValue = minVal;
            spin.Properties.MaxValue = maxVal;
            spin.Value = defaultVal;
        }
        #endregion
    }
    
}
