// This library stands in for System.Windows.Forms.DataVisualization.Charting, because Mono's copy
// throws NotImplementedException (at ChartAreas.Add, for one). It keeps only the members this
// project calls, and it only draws each enabled series as a line: no legends, labels, grid,
// cursors, zooming or scroll bars. The settings for those are accepted and ignored.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine }
    public enum AxisType { Primary, Secondary }
    public enum ChartValueType { Auto, Double, String, DateTime }
    public enum DateTimeIntervalType { Auto, NotSet, Number, Seconds, Minutes, Hours, Days }

    public class Chart : Control, ISupportInitialize
    {
        // Used when a series has no Color of its own.
        private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection();
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var plot = new Rectangle(10, 10, ClientSize.Width - 21, ClientSize.Height - 21);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            e.Graphics.DrawRectangle(Pens.Gray, plot);
            if (ChartAreas.Count == 0) return;
            e.Graphics.SetClip(plot);
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (s.Enabled && s.Points.Count > 0)
                    DrawSeries(e.Graphics, plot, s, s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color);
            }
            e.Graphics.ResetClip();
        }

        private ChartArea AreaOf(Series s)
        {
            foreach (ChartArea a in ChartAreas)
                if (a.Name == s.ChartArea) return a;
            return ChartAreas[0];
        }

        private void DrawSeries(Graphics g, Rectangle plot, Series s, Color color)
        {
            ChartArea area = AreaOf(s);
            Axis yAxis = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;

            // X is the 1-based position of the point; NaN limits mean 1..largest point count.
            double xMin = area.AxisX.Minimum, xMax = area.AxisX.Maximum;
            if (double.IsNaN(xMin)) xMin = 1;
            if (double.IsNaN(xMax))
            {
                xMax = 1;
                foreach (Series o in Series)
                    if (o.Enabled && AreaOf(o) == area) xMax = Math.Max(xMax, o.Points.Count);
            }
            if (xMax <= xMin) xMax = xMin + 1;

            // Y limits that are NaN come from the data of the enabled series on the same axis, widened
            // on each side by 5% of the data's largest absolute value, so that a curve at the lowest
            // or highest value is not lost under the clip or drawn on the border. A margin in
            // proportion to the span would put the extremes of both axes on the same rows (T.SV 30
            // over H.SV 65); one in proportion to the values keeps temperature and humidity apart.
            double yMin = yAxis.Minimum, yMax = yAxis.Maximum;
            if (double.IsNaN(yMin) || double.IsNaN(yMax))
            {
                double lo = double.MaxValue, hi = double.MinValue;
                foreach (Series o in Series)
                {
                    if (!o.Enabled || AreaOf(o) != area || o.YAxisType != s.YAxisType) continue;
                    for (int i = 0; i < o.Points.Count; i++)
                    {
                        double y = o.Points[i].YValues[0];
                        if (double.IsNaN(y)) continue;
                        lo = Math.Min(lo, y);
                        hi = Math.Max(hi, y);
                    }
                }
                double pad = hi >= lo ? Math.Max(Math.Abs(lo), Math.Abs(hi)) * 0.05 : 0;
                if (double.IsNaN(yMin)) yMin = lo == double.MaxValue ? 0 : lo - pad;
                if (double.IsNaN(yMax)) yMax = hi == double.MinValue ? 1 : hi + pad;
            }
            if (yMax <= yMin) { yMin -= 1; yMax += 1; }

            // Only the points inside the X range (plus one either side) are drawn.
            int first = Math.Max(0, (int)Math.Floor(xMin) - 2);
            int last = Math.Min(s.Points.Count - 1, (int)Math.Ceiling(xMax));
            var pts = new List<PointF>();
            for (int i = first; i <= last; i++)
            {
                double y = s.Points[i].YValues[0];
                if (double.IsNaN(y)) continue;
                double px = plot.Left + (i + 1 - xMin) / (xMax - xMin) * plot.Width;
                double py = plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height;
                pts.Add(new PointF(Clamp(px), Clamp(py)));
            }
            using (var pen = new Pen(color, Math.Max(1, s.BorderWidth)))
            {
                if (pts.Count > 1) g.DrawLines(pen, pts.ToArray());
                else if (pts.Count == 1) g.DrawEllipse(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
            }
        }

        // Keeps far off-screen coordinates small enough for GDI+.
        private static float Clamp(double v) => (float)Math.Max(-100000, Math.Min(100000, v));
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;
        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, ChartArea item)
        {
            base.InsertItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }
    }

    public class LegendCollection : Collection<Legend> { }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        /// <summary>Gets the series with this name, adding a new one when there is none.
        /// Setting replaces the series with this name, or adds it when there is none.</summary>
        public Series this[string name]
        {
            get
            {
                int i = Find(name);
                if (i >= 0) return this[i];
                var s = new Series(name);
                Add(s);
                return s;
            }
            set
            {
                int i = Find(name);
                if (i >= 0) this[i] = value; else Add(value);
            }
        }

        private int Find(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }

        protected override void InsertItem(int index, Series item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }

        protected override void SetItem(int index, Series item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.SetItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    public class ChartArea
    {
        public ChartArea() : this("") { }
        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        internal Chart Owner;
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN, maximum = double.NaN;
        internal Axis(ChartArea area) { this.area = area; }

        /// <summary>Lower limit; NaN means automatic from the data.</summary>
        public double Minimum { get { return minimum; } set { minimum = value; area.Owner?.Invalidate(); } }
        /// <summary>Upper limit; NaN means automatic from the data.</summary>
        public double Maximum { get { return maximum; } set { maximum = value; area.Owner?.Invalidate(); } }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        public Grid MajorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public string Title { get; set; } = "";
    }

    public class Grid
    {
        public double Interval { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public double SmallScrollSize { get; set; } = double.NaN;
        public double SmallScrollMinSize { get; set; } = 1;
        public void ZoomReset() { }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; } = true;
        public double Size { get; set; } = 14;
        public bool Enabled { get; set; } = true;
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Legend
    {
        public Legend() : this("") { }
        public Legend(string name) { Name = name; }
        public string Name { get; set; }
    }

    public class Series
    {
        private bool enabled = true;
        private Color color = Color.Empty;
        private int borderWidth = 1;

        public Series() : this("") { }
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        internal Chart Owner;
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public AxisType YAxisType { get; set; } = AxisType.Primary;
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public DataPointCollection Points { get; }
        public bool Enabled { get { return enabled; } set { enabled = value; Owner?.Invalidate(); } }
        public Color Color { get { return color; } set { color = value; Owner?.Invalidate(); } }
        public int BorderWidth { get { return borderWidth; } set { borderWidth = value; Owner?.Invalidate(); } }
    }

    public class DataPoint
    {
        internal DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection
    {
        private readonly Series series;
        private readonly List<DataPoint> points = new List<DataPoint>();
        internal DataPointCollection(Series series) { this.series = series; }

        public int Count => points.Count;
        public DataPoint this[int index] => points[index];

        /// <summary>Adds a point whose X is its 1-based position. y is a number, or a string
        /// holding one such as "025.3".</summary>
        public int AddY(object y) => Add(points.Count + 1, ToDouble(y));

        /// <summary>Adds a point. A number or DateTime x is kept as XValue; a string x is a label,
        /// so XValue becomes the 1-based position. The line is drawn by position either way.</summary>
        public int AddXY(object x, object y)
        {
            double xv = x == null || x is string ? points.Count + 1 : ToDouble(x);
            return Add(xv, ToDouble(y));
        }

        public void Clear() { points.Clear(); series.Owner?.Invalidate(); }

        private int Add(double x, double y)
        {
            points.Add(new DataPoint(x, y));
            series.Owner?.Invalidate();
            return points.Count - 1;
        }

        // Strings are read with the invariant culture first ("025.3"), then with the current
        // culture, since the app formats values with ToString("000.0") which may give "025,3".
        private static double ToDouble(object value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            var s = value as string;
            if (s != null)
            {
                double d;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                return double.Parse(s, NumberStyles.Float, CultureInfo.CurrentCulture);
            }
            if (value is DateTime) return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
