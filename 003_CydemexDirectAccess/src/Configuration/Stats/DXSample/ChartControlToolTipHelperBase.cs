using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace Cydemex.DirectAccess.Configuration.Stats.DXSample
{
	/// <summary>
	/// Shows a tool tip for the chart's point under the mouse: the series' name as title, the
	/// point's argument and value as text. Without the initial delay the tip shows as soon as the
	/// mouse reaches a point. The overloads leave the icon out and HTML text to the controller's
	/// default.
	/// </summary>
	public class ChartControlToolTipHelperBase : IDisposable
	{
		private readonly ChartControl chart;
		private readonly ToolTipController controller;
		private readonly ToolTipIconType iconType;
		private SeriesPoint shownPoint;

		public ChartControlToolTipHelperBase(ChartControl chart, bool useInitialDelay, ToolTipIconType iconType, DefaultBoolean allowHtmlText)
		{
			if (chart == null)
				throw new ArgumentNullException("chart");
			this.chart = chart;
			this.iconType = iconType;
			this.controller = new ToolTipController();
			if (!useInitialDelay)
				this.controller.InitialDelay = 0;
			this.controller.AllowHtmlText = allowHtmlText == DefaultBoolean.True;
			this.chart.MouseMove += chart_MouseMove;
			this.chart.MouseLeave += chart_MouseLeave;
			this.chart.Disposed += delegate { Dispose(); };
		}
		public ChartControlToolTipHelperBase(ChartControl chart, bool useInitialDelay, ToolTipIconType iconType)
			: this(chart, useInitialDelay, iconType, DefaultBoolean.Default)
		{
		}
		public ChartControlToolTipHelperBase(ChartControl chart, bool useInitialDelay)
			: this(chart, useInitialDelay, ToolTipIconType.None)
		{
		}
		public ChartControlToolTipHelperBase(ChartControl chart)
			: this(chart, true)
		{
		}

		public ChartControl Chart
		{
			get { return chart; }
		}

		/// <summary>The tip's text for a point; its argument and value.</summary>
		protected virtual string GetToolTipText(Series series, SeriesPoint point)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}: {1}", point.Argument, point.Value);
		}

		private void chart_MouseMove(object sender, MouseEventArgs e)
		{
			ChartHitInfo hitInfo = chart.CalcHitInfo(e.Location);
			if (hitInfo.SeriesPoint == null)
			{
				HideToolTip();
				return;
			}
			if (hitInfo.SeriesPoint == shownPoint)
				return;
			shownPoint = hitInfo.SeriesPoint;
			controller.ShowHint(new ToolTipControllerShowEventArgs
			{
				SelectedControl = chart,
				SelectedObject = hitInfo.SeriesPoint,
				Title = hitInfo.Series.Name,
				ToolTip = GetToolTipText(hitInfo.Series, hitInfo.SeriesPoint),
				IconType = iconType
			});
		}

		private void chart_MouseLeave(object sender, EventArgs e)
		{
			HideToolTip();
		}

		private void HideToolTip()
		{
			if (shownPoint != null)
			{
				shownPoint = null;
				controller.HideHint();
			}
		}

		public void Dispose()
		{
			chart.MouseMove -= chart_MouseMove;
			chart.MouseLeave -= chart_MouseLeave;
			controller.Dispose();
		}
	}
}
