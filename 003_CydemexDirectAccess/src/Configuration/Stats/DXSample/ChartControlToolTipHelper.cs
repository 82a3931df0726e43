/*
 * Chart tooltip helper that adds no behaviour of its own: each of its four constructors passes its
 * arguments unchanged to the matching ChartControlToolTipHelperBase constructor, letting callers
 * leave off trailing options such as HTML text, icon type or initial delay.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace Cydemex.DirectAccess.Configuration.Stats.DXSample
{
	public class ChartControlToolTipHelper : ChartControlToolTipHelperBase
	{
		public ChartControlToolTipHelper(ChartControl chart, bool useInitialDelay, ToolTipIconType iconType, DefaultBoolean allowHtmlText)
			: base(chart, useInitialDelay, iconType, allowHtmlText)
		{
		}
		public ChartControlToolTipHelper(ChartControl chart, bool useInitialDelay, ToolTipIconType iconType)
			: base(chart, useInitialDelay, iconType)
		{
		}
		public ChartControlToolTipHelper(ChartControl chart, bool useInitialDelay)
			: base(chart, useInitialDelay)
		{
		}
		public ChartControlToolTipHelper(ChartControl chart)
			: base(chart)
		{

		}
	}
}
