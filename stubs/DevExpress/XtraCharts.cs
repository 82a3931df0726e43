// Stand-in for the DevExpress library (DevExpress.XtraCharts: chart control), built on plain
// Windows Forms: the control keeps its series and their points and draws them plainly, as bars or
// lines over a value axis, and tells which point lies under a given place (CalcHitInfo).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Line, Point, Area, Pie }

    /// <summary>One point: an argument (category) and its value(s).</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values ?? new double[0]; }
        public object Argument { get; }
        public double[] Values { get; }
        public double Value { get { return Values.Length > 0 ? Values[0] : 0; } }
        public object Tag { get; set; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        internal Action Changed = delegate { };
        public new void Add(SeriesPoint point) { base.Add(point); Changed(); }
        public void Add(object argument, double value) { Add(new SeriesPoint(argument, value)); }
        public new void AddRange(IEnumerable<SeriesPoint> points) { base.AddRange(points); Changed(); }
        public new void Clear() { base.Clear(); Changed(); }
    }

    /// <summary>A named list of points drawn in one colour.</summary>
    public class Series
    {
        public Series() : this(string.Empty, ViewType.Bar) { }
        public Series(string name, ViewType viewType) { Name = name; ViewType = viewType; Points = new SeriesPointCollection(); }
        public string Name { get; set; }
        public ViewType ViewType { get; set; }
        public SeriesPointCollection Points { get; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class SeriesCollection : List<Series>
    {
        internal Action Changed = delegate { };
        public new void Add(Series series) { base.Add(series); series.Points.Changed = Changed; Changed(); }
        public new void AddRange(IEnumerable<Series> series) { foreach (var s in series) Add(s); }
        public new void Clear() { base.Clear(); Changed(); }
    }

    /// <summary>What lies at a point of the chart: the series and the point drawn there, if any.</summary>
    public class ChartHitInfo
    {
        internal ChartHitInfo(Point hitPoint, Series series, SeriesPoint point) { HitPoint = hitPoint; Series = series; SeriesPoint = point; }
        public Point HitPoint { get; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public bool InSeries { get { return Series != null; } }
    }

    /// <summary>A chart: draws its series over the arguments of their points.</summary>
    [ToolboxItem(false)]
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Gray };

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Series = new SeriesCollection { Changed = Invalidate };
            BackColor = SystemColors.Window;
        }

        public SeriesCollection Series { get; }

        // Where each point was drawn last, for CalcHitInfo.
        private readonly List<Tuple<RectangleF, Series, SeriesPoint>> _drawn = new List<Tuple<RectangleF, Series, SeriesPoint>>();

        public ChartHitInfo CalcHitInfo(Point point)
        {
            var hit = _drawn.LastOrDefault(d => d.Item1.Contains(point));
            return hit != null ? new ChartHitInfo(point, hit.Item2, hit.Item3) : new ChartHitInfo(point, null, null);
        }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            _drawn.Clear();
            var shown = Series.Where(s => s.Visible && s.Points.Count > 0).ToList();
            var area = new Rectangle(40, 10, Math.Max(1, Width - 50), Math.Max(1, Height - 35));
            g.DrawLine(SystemPens.ControlDark, area.Left, area.Bottom, area.Right, area.Bottom);
            g.DrawLine(SystemPens.ControlDark, area.Left, area.Top, area.Left, area.Bottom);
            if (shown.Count == 0) return;
            var args = shown.SelectMany(s => s.Points.Select(p => Convert.ToString(p.Argument))).Distinct().ToList();
            double max = Math.Max(1e-9, shown.SelectMany(s => s.Points).Max(p => p.Value));
            double min = Math.Min(0, shown.SelectMany(s => s.Points).Min(p => p.Value));
            Func<double, float> y = v => (float)(area.Bottom - (v - min) / (max - min) * area.Height);
            g.DrawString(max.ToString("G4"), Font, SystemBrushes.GrayText, 2, area.Top);
            g.DrawString(min.ToString("G4"), Font, SystemBrushes.GrayText, 2, area.Bottom - Font.Height);
            float slot = area.Width / (float)args.Count;
            for (int i = 0; i < args.Count; i++)
                TextRenderer.DrawText(g, args[i], Font, new Rectangle((int)(area.Left + i * slot), area.Bottom + 2, (int)slot, Font.Height + 2), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            int bars = shown.Count(s => s.ViewType == ViewType.Bar), barNo = 0;
            for (int si = 0; si < shown.Count; si++)
            {
                var s = shown[si];
                var color = s.Color.IsEmpty ? Palette[si % Palette.Length] : s.Color;
                var pts = s.Points.Select(p => new { X = args.IndexOf(Convert.ToString(p.Argument)), V = p.Value, P = p }).OrderBy(p => p.X).ToList();
                if (s.ViewType == ViewType.Bar)
                {
                    float w = slot * 0.8f / bars;
                    using (var b = new SolidBrush(color))
                        foreach (var p in pts)
                        {
                            float x = area.Left + p.X * slot + slot * 0.1f + barNo * w, top = y(Math.Max(p.V, 0)), bottom = y(Math.Min(p.V, 0));
                            g.FillRectangle(b, x, top, Math.Max(1, w - 1), Math.Max(1, bottom - top));
                            _drawn.Add(Tuple.Create(new RectangleF(x, top, Math.Max(1, w - 1), Math.Max(1, bottom - top)), s, p.P));
                        }
                    barNo++;
                }
                else
                {
                    var line = pts.Select(p => new PointF(area.Left + (p.X + 0.5f) * slot, y(p.V))).ToArray();
                    using (var pen = new Pen(color, 2))
                    {
                        if (line.Length > 1 && s.ViewType != ViewType.Point) g.DrawLines(pen, line);
                        for (int pi = 0; pi < line.Length; pi++)
                        {
                            g.DrawEllipse(pen, line[pi].X - 2, line[pi].Y - 2, 4, 4);
                            _drawn.Add(Tuple.Create(new RectangleF(line[pi].X - 4, line[pi].Y - 4, 8, 8), s, pts[pi].P));
                        }
                    }
                }
            }
        }
    }
}
