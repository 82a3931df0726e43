using System.Drawing;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>How a popup window is shown: taking the focus, or leaving it where it is.</summary>
    public enum ShowOperationTypes
    {
        ShowActivate,
        ShowNoActivate
    }

    /// <summary>
    /// Shows a popup window (the suggestion list) next to the mouse pointer or a given point, below
    /// it or above it, kept inside the screen's working area.
    /// </summary>
    public static class PositionFormExtender
    {
        public static void PositionAndShowWindowNearCursor(Form form, bool alignRight, Point position, bool showAbove, ShowOperationTypes showOperation, bool topMost)
        {
            Point anchor = position.IsEmpty ? Cursor.Position : position;
            Rectangle area = Screen.FromPoint(anchor).WorkingArea;

            int x = alignRight ? anchor.X - form.Width : anchor.X;
            int y = showAbove ? anchor.Y - form.Height : anchor.Y + Cursor.Current.Size.Height / 2;
            x = System.Math.Max(area.Left, System.Math.Min(x, area.Right - form.Width));
            y = System.Math.Max(area.Top, System.Math.Min(y, area.Bottom - form.Height));

            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
            form.TopMost = topMost || form.TopMost;
            if (showOperation == ShowOperationTypes.ShowActivate)
            {
                form.Show();
                form.Activate();
            }
            else
            {
                // Under Mono a form shown takes the focus; here it stays with the control that had it.
                Control focused = WindowAPI.GetFocusedControl();
                form.Visible = true;
                if (focused != null) WindowAPI.SetFocus(focused);
            }
        }
    }
}
