// A stand-in for the framework's chart assembly (System.Windows.Forms.DataVisualization), used here because
// Mono 6.8 ships that assembly as a non-working stub. It holds only the members the program calls; the
// drawing is done by ZedGraph.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Zg = ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    // The program is compiled against the framework's assembly, so enum values and the declaring
    // types of members (ChartNamedElement, DataPointCustomProperties, Chart.Size) follow it.
    public enum AxisArrowStyle { None = 0, Triangle = 1 }
    public enum ChartDashStyle { NotSet = 0, Dash = 1, Dot = 4, Solid = 5 }
    public enum ChartValueType { Int32 = 3 }
    public enum DateTimeIntervalType { Number = 1 }
    public enum IntervalAutoMode { FixedCount = 0, VariableCount = 1 }
    public enum MarkerStyle { None = 0, Circle = 2 }
    public enum SeriesChartType { Point = 0, Line = 3 }
    public enum ChartElementType { Nothing = 0, DataPoint = 16 }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    /// <summary>
    /// Crossing, InterlacedColor, IsStartedFromZero, IntervalType and IntervalAutoMode are stored
    /// but never read here, whereas the framework's axis draws with them.
    /// </summary>
    public class Axis
    {
        public AxisArrowStyle ArrowStyle { get; set; }
        public double Crossing { get; set; } = double.NaN;
        public Color InterlacedColor { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; }
    }

    /// <summary>
    /// No legend is ever drawn here, because the pane's legend stays hidden; the framework draws
    /// each enabled legend.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        Color color, markerColor;
        string label = "";
        bool isValueShownAsLabel;

        public Color Color { get { return color; } set { color = value; Changed(); } }
        public Color MarkerColor { get { return markerColor; } set { markerColor = value; Changed(); } }
        public string Label { get { return label; } set { label = value ?? ""; Changed(); } }
        public bool IsValueShownAsLabel { get { return isValueShownAsLabel; } set { isValueShownAsLabel = value; Changed(); } }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public ChartDashStyle LabelBorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LabelBorderWidth { get; set; } = 1;
        public Color LabelForeColor { get; set; } = Color.Black;
        public string LabelFormat { get; set; } = "";
        public string LegendText { get; set; } = "";
        public Color MarkerBorderColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }

        internal virtual void Changed() { }
    }

    public class DataPoint : DataPointCustomProperties
    {
        internal Series Series;
        double xValue;
        double[] yValues;

        public DataPoint(double xValue, double yValue) { this.xValue = xValue; yValues = new[] { yValue }; }

        public DataPoint(double xValue, string yValues)
        {
            this.xValue = xValue;
            this.yValues = Array.ConvertAll(yValues.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture));
        }

        public double XValue { get { return xValue; } set { xValue = value; Changed(); } }
        // The caller writes YValues[0] in place; the chart redraws from current values on every paint.
        public double[] YValues { get { return yValues; } set { yValues = value; Changed(); } }

        internal override void Changed() { Series?.Changed(); }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double xValue, double yValue)
        {
            var p = new DataPoint(xValue, yValue);
            if (series.YValuesPerPoint > 1)
            {
                p.YValues = new double[series.YValuesPerPoint];
                p.YValues[0] = yValue;
            }
            Add(p);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { item.Series = series; base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { item.Series = series; base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class Series : DataPointCustomProperties
    {
        internal Chart Chart;

        public Series() { Points = new DataPointCollection(this); }

        public string ChartArea { get; set; } = "";
        /// <summary>
        /// Defaults to Line, and every type but Point is drawn as a line; the framework's series
        /// defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;

        internal override void Changed() { Chart?.Redraw(); }
    }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class LegendCollection : Collection<Legend> { }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item) { item.Chart = chart; base.InsertItem(index, item); chart.Redraw(); }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; } = -1;
        public Series Series { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(int x, int y, string text, HitTestResult result) { X = x; Y = y; Text = text; HitTestResult = result; }

        public int X { get; }
        public int Y { get; }
        public string Text { get; set; }
        public HitTestResult HitTestResult { get; }
    }

    public class Chart : Control, ISupportInitialize
    {
        // Plot-area margins in pixels: at 323×310 the plot is 256×256 with its origin at (47, 272).
        const int MarginLeft = 47, MarginTop = 16, MarginRight = 20, MarginBottom = 38;

        static readonly Color DefaultColor = Color.FromArgb(65, 140, 240);
        readonly ToolTip tip = new ToolTip();
        string tipText = "";

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; }
        public new Size Size { get { return base.Size; } set { base.Size = value; } }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        internal void Redraw()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        /// <summary>
        /// Finds only data points, taking the nearest one within a marker's reach, and otherwise
        /// reports Nothing. The framework's HitTest also reports axes, grid lines, the plotting
        /// area, legends and other elements.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            var result = new HitTestResult();
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                Zg.GraphPane pane = Build(g);
                double best = double.MaxValue;
                foreach (Series s in Series)
                {
                    double reach = Math.Max(s.MarkerSize, 6) / 2.0 + 2;
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        PointF p = pane.GeneralTransform(s.Points[i].XValue, s.Points[i].YValues[0], Zg.CoordType.AxisXYScale);
                        double d = Math.Sqrt((p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y));
                        if (d <= reach && d < best)
                        {
                            best = d;
                            result.ChartElementType = ChartElementType.DataPoint;
                            result.Series = s;
                            result.PointIndex = i;
                        }
                    }
                }
            }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Zg.GraphPane pane = Build(e.Graphics);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pane.Draw(e.Graphics);
            if (ChartAreas.Count > 0) DrawArrows(e.Graphics, pane.Chart.Rect, ChartAreas[0]);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (GetToolTipText != null)
            {
                var args = new ToolTipEventArgs(e.X, e.Y, "", HitTest(e.X, e.Y));
                GetToolTipText(this, args);
                ShowTip(args.Text ?? "", e.X, e.Y);
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ShowTip("", 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }

        void ShowTip(string text, int x, int y)
        {
            if (text == tipText) return;
            tipText = text;
            if (text.Length > 0) tip.Show(text, this, x + 12, y + 18);
            else tip.Hide(this);
        }

        Zg.GraphPane Build(Graphics g)
        {
            var pane = new Zg.GraphPane(new RectangleF(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)), "", "", "");
            pane.IsFontsScaled = false;
            pane.Title.IsVisible = false;
            pane.Border.IsVisible = false;
            pane.Fill.IsVisible = false;
            pane.Legend.IsVisible = false;
            pane.Chart.Border.IsVisible = false;
            // The plot area has fixed pixel margins, whereas the framework lays out the inner plot
            // area to fit the axis labels.
            pane.Chart.Rect = new RectangleF(MarginLeft, MarginTop,
                Math.Max(Width - MarginLeft - MarginRight, 1), Math.Max(Height - MarginTop - MarginBottom, 1));

            // Only the first chart area is drawn, and every series is plotted in it whatever its
            // ChartArea name; the framework draws each area with its own series.
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            if (area.BackColor.A > 0) pane.Chart.Fill = new Zg.Fill(area.BackColor);
            else pane.Chart.Fill.IsVisible = false;
            SetAxis(pane.XAxis, area.AxisX);
            SetAxis(pane.YAxis, area.AxisY);

            foreach (Series s in Series)
            {
                var list = new Zg.PointPairList();
                foreach (DataPoint p in s.Points) list.Add(p.XValue, p.YValues[0]);
                // Lines always take DefaultColor and ignore the series' Color, which the framework
                // uses for the line.
                Zg.LineItem line = pane.AddCurve(s.Name, list, DefaultColor, Zg.SymbolType.None);
                line.Line.Width = s.BorderWidth;
                line.Line.Style = DashStyleOf(s.BorderDashStyle);
                line.Line.IsAntiAlias = true;
                line.Line.IsVisible = s.ChartType != SeriesChartType.Point;
            }
            pane.AxisChange(g);

            // Markers and labels are placed in pixels (pane fractions) so that markers at the plot's edge are not clipped.
            float w = pane.Rect.Width, h = pane.Rect.Height;
            foreach (Series s in Series)
                foreach (DataPoint p in s.Points)
                {
                    PointF at = pane.GeneralTransform(p.XValue, p.YValues[0], Zg.CoordType.AxisXYScale);
                    float r = s.MarkerSize / 2f;
                    if (s.MarkerStyle != MarkerStyle.None || s.ChartType == SeriesChartType.Point)
                    {
                        Color c = First(p.MarkerColor, s.MarkerColor, p.Color, DefaultColor);
                        var m = new Zg.EllipseObj((at.X - r) / w, (at.Y - r) / h, 2 * r / w, 2 * r / h, s.MarkerBorderColor, c);
                        m.Location.CoordinateFrame = Zg.CoordType.PaneFraction;
                        m.IsClippedToChartRect = false;
                        m.Border.IsVisible = s.MarkerBorderColor.A > 0;
                        pane.GraphObjList.Add(m);
                    }
                    string text = p.Label.Length == 0 && p.IsValueShownAsLabel ? "#VALY" : p.Label;
                    if (text.Length == 0) continue;
                    // Only the #VALX and #VALY keywords are replaced, and LabelFormat is ignored;
                    // the framework supports more keywords and applies the format.
                    text = text.Replace("#VALX", p.XValue.ToString()).Replace("#VALY", p.YValues[0].ToString());
                    var t = new Zg.TextObj(text, at.X / w, (at.Y - r - 2) / h, Zg.CoordType.PaneFraction, Zg.AlignH.Center, Zg.AlignV.Bottom);
                    t.FontSpec = new Zg.FontSpec(p.Font.Name, p.Font.SizeInPoints * 96f / 72f, p.LabelForeColor,
                        p.Font.Bold, p.Font.Italic, p.Font.Underline);
                    t.FontSpec.Border.IsVisible = false;
                    t.FontSpec.Fill.IsVisible = false;
                    t.IsClippedToChartRect = false;
                    pane.GraphObjList.Add(t);
                }
            return pane;
        }

        static void SetAxis(Zg.Axis za, Axis a)
        {
            za.Title.IsVisible = false;
            za.MajorTic.IsInside = false;
            za.MajorTic.IsOpposite = false;
            za.MinorTic.IsAllTics = false;
            za.Scale.FontSpec.Size = 11;
            za.Scale.MagAuto = false;
            za.Scale.Mag = 0;
            if (!double.IsNaN(a.Minimum)) za.Scale.Min = a.Minimum;
            if (!double.IsNaN(a.Maximum)) za.Scale.Max = a.Maximum;
            if (a.Interval > 0) za.Scale.MajorStep = a.Interval;

            // A grid finer than the labels is drawn as ZedGraph's minor grid, in the same style.
            double gi = a.MajorGrid.Interval;
            bool finer = gi > 0 && a.Interval > 0 && gi < a.Interval;
            if (finer) za.Scale.MinorStep = gi;
            za.MajorGrid.IsZeroLine = false;
            SetGrid(za.MajorGrid, a.MajorGrid, a.MajorGrid.Enabled);
            SetGrid(za.MinorGrid, a.MajorGrid, a.MajorGrid.Enabled && finer);
        }

        static void SetGrid(Zg.MinorGrid zg, Grid grid, bool visible)
        {
            zg.IsVisible = visible;
            zg.Color = grid.LineColor;
            zg.PenWidth = 1;
            zg.DashOn = grid.LineDashStyle == ChartDashStyle.Dot ? 1 : 5;
            zg.DashOff = grid.LineDashStyle == ChartDashStyle.Dash ? 3 : grid.LineDashStyle == ChartDashStyle.Dot ? 2 : 0;
        }

        static DashStyle DashStyleOf(ChartDashStyle style)
        {
            return style == ChartDashStyle.Dash ? DashStyle.Dash : style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
        }

        static Color First(params Color[] colors)
        {
            foreach (Color c in colors)
                if (!c.IsEmpty) return c;
            return Color.Black;
        }

        static void DrawArrows(Graphics g, RectangleF r, ChartArea area)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (area.AxisX.ArrowStyle == AxisArrowStyle.Triangle)
                g.FillPolygon(Brushes.Black, new[] { new PointF(r.Right + 9, r.Bottom), new PointF(r.Right, r.Bottom - 4), new PointF(r.Right, r.Bottom + 4) });
            if (area.AxisY.ArrowStyle == AxisArrowStyle.Triangle)
                g.FillPolygon(Brushes.Black, new[] { new PointF(r.Left, r.Top - 9), new PointF(r.Left - 4, r.Top), new PointF(r.Left + 4, r.Top) });
        }
    }
}
