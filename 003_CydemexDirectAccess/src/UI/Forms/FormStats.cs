namespace Cydemex.DirectAccess.UI.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraCharts;
    using Cydemex.DirectAccess.Configuration;
    using Cydemex.DirectAccess.Configuration.Stats;
    using Cydemex.DirectAccess.Configuration.Stats.DXSample;
    using Cydemex.DirectAccess.DataLayer;

    /// <summary>
    /// Statistics: the phrases used on each day of the chosen period, drawn in a chart, with the
    /// period's totals (phrases, characters and time saved) and the time saved since the first
    /// recorded use. The figures come from the uses recorded in the open database (UsageStat).
    /// Periods holds the days shown.
    /// </summary>
    public partial class FormStats : FormDialogBase
    {
        /// <summary>
        /// Characters a typist types in a minute (about forty words); the time saved is the
        /// characters saved at this speed.
        /// </summary>
        public const int TypedCharsPerMinute = 200;

        /// <summary>The periods in the order of the period list.</summary>
        private enum StatsPeriod
        {
            Today,
            Yesterday,
            CurrentWeek,
            LastWeek,
            CurrentMonth,
            LastMonth,
            All
        }

        private readonly DataFacade m_dataFacade;
        private readonly List<UsageByPeriodInfo> _periods = new List<UsageByPeriodInfo>();
        private ChartControlToolTipHelper m_toolTipHelper;

        public FormStats()
            : this(ConfigurationManager.Instance().DataFacade)
        {
        }

        public FormStats(DataFacade dataFacade)
        {
            m_dataFacade = dataFacade;
            InitializeComponent();
            this.Icon = Cydemex.DirectAccess.Resources.GlobalResources.MainIcon16;
            this.Text = global::A.GB.SavingKeystrokesAndTime;
            this.labelExecuted.Text = global::A.GB.YouExecuted;
            this.labelSaved.Text = global::A.GB.YouSaved;
            this.labelSince.Text = global::A.GB.TimesavedSince;

            // Same order as StatsPeriod.
            this.comboPeriod.Properties.Items.AddRange(new object[] {
                global::A.GB.StatsPeriod_Today,
                global::A.GB.StatsPeriod_Yesterday,
                global::A.GB.StatsPeriod_CurrentWeek,
                global::A.GB.StatsPeriod_LastWeek,
                global::A.GB.StatsPeriod_CurrentMonth,
                global::A.GB.StatsPeriod_LastMonth,
                global::A.GB.StatsPeriod_All });

            m_toolTipHelper = new ChartControlToolTipHelper(this.chartUsage, false);
        }

        public List<UsageByPeriodInfo> Periods { get { return _periods; } }

        private void FormStats_Load(object sender, EventArgs e)
        {
            this.comboPeriod.SelectedIndex = (int)StatsPeriod.CurrentWeek;
        }

        private void comboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboPeriod.SelectedIndex >= 0)
            {
                ShowStats((StatsPeriod)this.comboPeriod.SelectedIndex);
            }
        }

        private void ShowStats(StatsPeriod period)
        {
            this.chartUsage.Series.Clear();
            _periods.Clear();
            if (m_dataFacade == null || !m_dataFacade.IsOpen)
            {
                this.labelExecutedCount.Text = string.Empty;
                this.labelSavedChars.Text = string.Empty;
                this.labelSavedTime.Text = string.Empty;
                this.labelSinceDate.Text = string.Empty;
                return;
            }

            DateTime from, to;
            GetPeriodBounds(period, DateTime.Today, out from, out to);
            IList<UsageStat> stats = m_dataFacade.GetUsageStats(from, to);
            List<UsageByPeriodInfo> days = GetUsageByDay(stats);

            // Every day of a bounded period up to today is drawn, the days without use as zero.
            if (period != StatsPeriod.All)
            {
                for (DateTime day = from; day < to && day <= DateTime.Today; day = day.AddDays(1))
                {
                    if (!days.Any(d => d.Day == day))
                    {
                        days.Add(new UsageByPeriodInfo() { Day = day });
                    }
                }
                days = days.OrderBy(d => d.Day).ToList();
            }

            _periods.AddRange(days);
            Series series = new Series(global::A.GB.Command_plural, ViewType.Bar);
            foreach (UsageByPeriodInfo day in days)
            {
                series.Points.Add(new SeriesPoint(day.Day.ToString("d", CultureInfo.CurrentCulture), day.NumCommands) { Tag = day });
            }
            this.chartUsage.Series.Add(series);

            int typedChars = stats.Sum(s => s.CharsSaved);
            this.labelExecutedCount.Text = stats.Count.ToString(CultureInfo.CurrentCulture);
            this.labelSavedChars.Text = typedChars.ToString("N0", CultureInfo.CurrentCulture);
            this.labelSavedTime.Text = FormatMinutes(typedChars / TypedCharsPerMinute);

            IList<UsageStat> allStats = m_dataFacade.GetUsageStats(DateTime.MinValue, DateTime.MaxValue);
            if (allStats.Count > 0)
            {
                this.labelSinceDate.Text = string.Format(CultureInfo.CurrentCulture, "{0:d}  {1}",
                    allStats[0].ExecutionDate, FormatMinutes(allStats.Sum(s => s.CharsSaved) / TypedCharsPerMinute));
            }
            else
            {
                this.labelSinceDate.Text = string.Empty;
            }
        }

        /// <summary>Hours and minutes, as h:mm.</summary>
        private static string FormatMinutes(int minutes)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}", minutes / 60, minutes % 60);
        }

        /// <summary>The first day of the period and the day after its last.</summary>
        private static void GetPeriodBounds(StatsPeriod period, DateTime today, out DateTime from, out DateTime to)
        {
            DayOfWeek firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DateTime weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)firstDay + 7) % 7));
            DateTime monthStart = new DateTime(today.Year, today.Month, 1);
            switch (period)
            {
                case StatsPeriod.Today:
                    from = today;
                    to = today.AddDays(1);
                    break;
                case StatsPeriod.Yesterday:
                    from = today.AddDays(-1);
                    to = today;
                    break;
                case StatsPeriod.CurrentWeek:
                    from = weekStart;
                    to = weekStart.AddDays(7);
                    break;
                case StatsPeriod.LastWeek:
                    from = weekStart.AddDays(-7);
                    to = weekStart;
                    break;
                case StatsPeriod.CurrentMonth:
                    from = monthStart;
                    to = monthStart.AddMonths(1);
                    break;
                case StatsPeriod.LastMonth:
                    from = monthStart.AddMonths(-1);
                    to = monthStart;
                    break;
                default:
                    from = DateTime.MinValue;
                    to = DateTime.MaxValue;
                    break;
            }
        }

        /// <summary>The uses summed per day; the time saved of a day is its characters at the typing speed.</summary>
        private static List<UsageByPeriodInfo> GetUsageByDay(IEnumerable<UsageStat> stats)
        {
            return stats.GroupBy(s => s.ExecutionDate.Date)
                .OrderBy(g => g.Key)
                .Select(g => new UsageByPeriodInfo()
                {
                    Day = g.Key,
                    NumCommands = g.Count(),
                    NumCommandsWithNoText = g.Count(s => s.CharsSaved == 0),
                    TypedChars = g.Sum(s => s.CharsSaved),
                    SaveTimeInMinutes = g.Sum(s => s.CharsSaved) / TypedCharsPerMinute
                })
                .ToList();
        }
    }
}
