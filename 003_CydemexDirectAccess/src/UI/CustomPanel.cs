using System.Drawing;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI
{
	public class CustomPanel : Panel
	{
		public CustomPanel()
		{
		}

		/// <summary>
		/// Keeps the scroll position when a child control gets focus.
		/// </summary>
		protected override Point ScrollToControl(Control activeControl)
		{
			return this.DisplayRectangle.Location;
		}
    }
}
