// Stand-in for Syncfusion.Windows.Forms.Chart.ChartControl (Syncfusion Essential Studio for
// Windows Forms, paid licence). A double-buffered control that draws its title (Text), the plot
// area with axes, ticks, grid and axis titles, each visible series as a line through the current
// rows of its bound table, and the legends docked on the right. OnPaint and Draw(Image) use the
// same painting routine. Only the members the dyno program uses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Chart
{
    #region Chart parts
    /// <summary>An image drawn in a corner of the plot area.</summary>
    public class ChartWatermark
    {
        public ChartWatermark()
        {
            this.Opacity = 100;
            this.HorizontalAlignment = ChartAlignment.Far;
            this.VerticalAlignment = ChartAlignment.Far;
            this.ZOrder = ChartWaterMarkOrder.Behind;
        }

        public Image Image { get; set; }

        /// <summary>0 (invisible) to 100 (opaque).</summary>
        public int Opacity { get; set; }

        public ChartAlignment HorizontalAlignment { get; set; }

        public ChartAlignment VerticalAlignment { get; set; }

        public ChartWaterMarkOrder ZOrder { get; set; }
    }

    /// <summary>The plot area of the chart.</summary>
    public class ChartArea
    {
        internal ChartArea()
        {
            this.Watermark = new ChartWatermark();
            this.YAxesLayoutMode = ChartAxesLayoutMode.SideBySide;
        }

        public ChartWatermark Watermark { get; }

        /// <summary>
        /// Only stored: this stub always places extra Y axes side by side beside the plot and never
        /// reads this value, whereas Syncfusion honours the chosen layout mode, for example
        /// stacking the axes.
        /// </summary>
        public ChartAxesLayoutMode YAxesLayoutMode { get; set; }
    }

    /// <summary>Lays out the docked legends; Wrap starts a new column when one is full.</summary>
    public class ChartDockingManager
    {
        internal ChartDockingManager()
        {
            this.LayoutMode = ChartLayoutMode.Stack;
        }

        public ChartLayoutMode LayoutMode { get; set; }
    }

    /// <summary>The chart's tool bar; the stand-in has none to show.</summary>
    public class ChartToolBar
    {
        public bool Visible { get; set; }
    }
    #endregion

    public class ChartControl : Control
    {
        private static readonly Color[] DefaultColors =
        {
            Color.FromArgb(65, 105, 225), Color.FromArgb(220, 20, 60), Color.FromArgb(34, 139, 34),
            Color.FromArgb(255, 140, 0), Color.FromArgb(148, 0, 211), Color.FromArgb(0, 139, 139),
            Color.FromArgb(139, 69, 19), Color.FromArgb(255, 20, 147), Color.FromArgb(105, 105, 105),
            Color.FromArgb(218, 165, 32)
        };

        private static readonly Color[] PastelColors =
        {
            Color.FromArgb(119, 158, 203), Color.FromArgb(255, 179, 71), Color.FromArgb(119, 221, 119),
            Color.FromArgb(255, 105, 97), Color.FromArgb(179, 158, 181), Color.FromArgb(253, 253, 150),
            Color.FromArgb(174, 198, 207), Color.FromArgb(222, 165, 164), Color.FromArgb(150, 111, 214),
            Color.FromArgb(130, 105, 83)
        };

        private readonly HashSet<DataTable> watchedTables = new HashSet<DataTable>();
        private ChartColorPalette palette = ChartColorPalette.Default;
        private bool indexed;

        public ChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.ForeColor = Color.Black;

            this.Series = new ChartSeriesCollection(this);
            this.Axes = new ChartAxesCollection(this);
            this.PrimaryXAxis = new ChartAxis();
            this.PrimaryXAxis.Orientation = ChartOrientation.Horizontal;
            this.PrimaryYAxis = new ChartAxis();
            this.PrimaryYAxis.Orientation = ChartOrientation.Vertical;
            this.Axes.Add(this.PrimaryXAxis);
            this.Axes.Add(this.PrimaryYAxis);
            this.Legends = new ChartLegendCollection(this);
            this.Legend = new ChartLegend(this);
            this.Legend.Name = "default";
            this.Legends.Add(this.Legend);
            this.ChartArea = new ChartArea();
            this.DockingManager = new ChartDockingManager();
            this.ToolBar = new ChartToolBar();
            this.SmoothingMode = SmoothingMode.AntiAlias;
        }

        protected override Size DefaultSize
        {
            get { return new Size(400, 300); }
        }

        #region Members
        public ChartSeriesCollection Series { get; }

        /// <summary>The primary X and Y axes, then the axes added (vertical ones can carry series).</summary>
        public ChartAxesCollection Axes { get; }

        public ChartAxis PrimaryXAxis { get; }

        public ChartAxis PrimaryYAxis { get; }

        /// <summary>The default legend: Legends[0], for series without a LegendName.</summary>
        public ChartLegend Legend { get; }

        public ChartLegendCollection Legends { get; }

        public ChartArea ChartArea { get; }

        public ChartDockingManager DockingManager { get; }

        public ChartToolBar ToolBar { get; }

        /// <summary>Colours of series that have no Style.Interior.</summary>
        public ChartColorPalette Palette
        {
            get { return this.palette; }
            set { this.palette = value; RequestRepaint(); }
        }

        /// <summary>True: points are placed by their index instead of their X value.</summary>
        public bool Indexed
        {
            get { return this.indexed; }
            set { this.indexed = value; RequestRepaint(); }
        }

        /// <summary>
        /// Only stored: this stub always paints in two dimensions, unlike Syncfusion, which renders
        /// the series in 3D when this is true.
        /// </summary>
        public bool Series3D { get; set; }

        /// <summary>Kept for the caller; the stand-in does not highlight under the mouse.</summary>
        public bool AutoHighlight { get; set; }

        public SmoothingMode SmoothingMode { get; set; }

        /// <summary>Resumes layout and redraws (the data may have changed meanwhile).</summary>
        public new void ResumeLayout()
        {
            base.ResumeLayout();
            RequestRepaint();
        }

        /// <summary>Paints the chart into the image, at the image's size.</summary>
        public void Draw(Image img)
        {
            if (img == null)
            {
                throw new ArgumentNullException(nameof(img));
            }
            using (Graphics g = Graphics.FromImage(img))
            {
                PaintChart(g, new Rectangle(0, 0, img.Width, img.Height));
            }
        }
        #endregion

        #region Repainting
        /// <summary>Asks for a repaint, from any thread; nothing to do before the handle exists.</summary>
        internal void RequestRepaint()
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                try
                {
                    BeginInvoke((MethodInvoker)Invalidate);
                }
                catch (InvalidOperationException)
                {
                    // The handle went away meanwhile.
                }
            }
            else
            {
                Invalidate();
            }
        }

        /// <summary>Redraws whenever rows of the table are added, changed, deleted or cleared.</summary>
        internal void WatchTable(DataTable table)
        {
            if (table == null || !this.watchedTables.Add(table))
            {
                return;
            }
            table.RowChanged += OnTableChanged;
            table.RowDeleted += OnTableChanged;
            table.TableCleared += OnTableChanged;
        }

        private void OnTableChanged(object sender, EventArgs e)
        {
            RequestRepaint();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintChart(e.Graphics, this.ClientRectangle);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (DataTable table in this.watchedTables)
                {
                    table.RowChanged -= OnTableChanged;
                    table.RowDeleted -= OnTableChanged;
                    table.TableCleared -= OnTableChanged;
                }
                this.watchedTables.Clear();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Painting
        private const int Gap = 8;
        private const int TickLength = 4;

        /// <summary>A visible series with its points, colour and axis.</summary>
        private class SeriesData
        {
            public ChartSeries Series;
            public List<PointD> Points;
            public ChartAxis Axis;
            public Color Color;
            public float Width;
        }

        /// <summary>An axis range with its ticks.</summary>
        private class AxisScale
        {
            public double Min;
            public double Max;
            public double Interval;
            public int Decimals;

            public IEnumerable<double> Ticks()
            {
                int count = (int)Math.Floor((this.Max - this.Min) / this.Interval + 1e-9);
                for (int i = 0; i <= count; i++)
                {
                    double v = this.Min + i * this.Interval;
                    if (Math.Abs(v) < this.Interval * 1e-9)
                    {
                        v = 0;
                    }
                    yield return v;
                }
            }

            public string Format(double v)
            {
                return v.ToString("N" + this.Decimals);
            }

            /// <summary>Where v falls between from (at Min) and to (at Max), kept within reach of GDI+.</summary>
            public float Map(double v, float from, float to)
            {
                double pos = from + (v - this.Min) / (this.Max - this.Min) * (to - from);
                return (float)Math.Max(-100000, Math.Min(100000, pos));
            }
        }

        /// <summary>A vertical axis to draw, with its scale and place.</summary>
        private class VerticalAxis
        {
            public ChartAxis Axis;
            public AxisScale Scale;
            public bool Right;
            public int Width;
            public int LabelWidth;
            public int X;
        }

        /// <summary>A legend to draw: its entries, size and place.</summary>
        private class LegendBlock
        {
            public ChartLegend Legend;
            public List<ChartSeries> Entries;
            public Size Size;
            public int HeadingHeight;
            public List<int> RowHeights;
            public Point Location;
        }

        /// <summary>The one painting routine, for the screen and for Draw(Image).</summary>
        private void PaintChart(Graphics g, Rectangle bounds)
        {
            try
            {
                g.SmoothingMode = this.SmoothingMode;
            }
            catch (ArgumentException)
            {
                g.SmoothingMode = SmoothingMode.Default;
            }
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            if (bounds.Width < 4 * Gap || bounds.Height < 4 * Gap)
            {
                return;
            }

            Font font = this.Font;
            Color fore = this.ForeColor;
            Rectangle area = Rectangle.Inflate(bounds, -Gap, -Gap);

            using (Font titleFont = new Font(font.FontFamily, font.Size + 3, FontStyle.Bold))
            using (Font axisTitleFont = new Font(font, FontStyle.Bold))
            using (SolidBrush foreBrush = new SolidBrush(fore))
            {
                // Title
                if (!string.IsNullOrEmpty(this.Text))
                {
                    SizeF size = g.MeasureString(this.Text, titleFont, area.Width);
                    RectangleF titleRect = new RectangleF(area.Left, area.Top, area.Width, size.Height);
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        g.DrawString(this.Text, titleFont, foreBrush, titleRect, format);
                    }
                    int used = (int)Math.Ceiling(size.Height) + Gap;
                    area = new Rectangle(area.Left, area.Top + used, area.Width, Math.Max(0, area.Height - used));
                }

                // Data of the visible series
                List<SeriesData> data = CollectSeriesData();

                // Legends, docked right
                List<LegendBlock> legends = LayoutLegends(g, font, area, out int legendWidth);
                if (legendWidth > 0)
                {
                    area.Width = Math.Max(0, area.Width - legendWidth - Gap);
                }

                // Scales
                AxisScale xScale = MakeScale(this.PrimaryXAxis, data.SelectMany(d => d.Points).Select(p => p.X));
                List<VerticalAxis> yAxes = new List<VerticalAxis>();
                foreach (ChartAxis axis in VerticalAxes())
                {
                    VerticalAxis va = new VerticalAxis();
                    va.Axis = axis;
                    va.Right = axis.OpposedPosition;
                    va.Scale = MakeScale(axis, data.Where(d => d.Axis == axis).SelectMany(d => d.Points).Select(p => p.Y));
                    va.LabelWidth = 0;
                    foreach (double tick in va.Scale.Ticks())
                    {
                        va.LabelWidth = Math.Max(va.LabelWidth, (int)Math.Ceiling(g.MeasureString(va.Scale.Format(tick), font).Width));
                    }
                    va.Width = va.LabelWidth + TickLength + 4;
                    if (!string.IsNullOrEmpty(axis.Title))
                    {
                        va.Width += (axis.TitleFont ?? axisTitleFont).Height + 4;
                    }
                    yAxes.Add(va);
                }

                // Plot area
                int labelHeight = font.Height;
                int xAxisHeight = TickLength + 2 + labelHeight;
                if (!string.IsNullOrEmpty(this.PrimaryXAxis.Title))
                {
                    xAxisHeight += (this.PrimaryXAxis.TitleFont ?? axisTitleFont).Height + 4;
                }
                int leftWidth = yAxes.Where(a => !a.Right).Sum(a => a.Width);
                int rightWidth = yAxes.Where(a => a.Right).Sum(a => a.Width);
                // Room for half of the first and last X labels.
                int xLabelHalf = (int)Math.Ceiling(g.MeasureString(xScale.Format(xScale.Max), font).Width / 2);
                Rectangle plot = Rectangle.FromLTRB(
                    area.Left + Math.Max(leftWidth, xLabelHalf),
                    area.Top + labelHeight / 2,
                    area.Right - Math.Max(rightWidth, xLabelHalf),
                    area.Bottom - xAxisHeight);

                if (plot.Width >= 10 && plot.Height >= 10)
                {
                    int leftX = plot.Left;
                    int rightX = plot.Right;
                    foreach (VerticalAxis va in yAxes)
                    {
                        if (va.Right)
                        {
                            va.X = rightX;
                            rightX += va.Width;
                        }
                        else
                        {
                            va.X = leftX;
                            leftX -= va.Width;
                        }
                    }

                    if (this.ChartArea.Watermark.ZOrder == ChartWaterMarkOrder.Behind)
                    {
                        DrawWatermark(g, plot);
                    }
                    DrawGrid(g, plot, xScale, yAxes);
                    DrawSeries(g, plot, xScale, yAxes, data);
                    if (this.ChartArea.Watermark.ZOrder == ChartWaterMarkOrder.Over)
                    {
                        DrawWatermark(g, plot);
                    }
                    DrawXAxis(g, plot, xScale, font, axisTitleFont, foreBrush);
                    foreach (VerticalAxis va in yAxes)
                    {
                        DrawYAxis(g, plot, va, font, axisTitleFont, foreBrush);
                    }
                }

                foreach (LegendBlock block in legends)
                {
                    DrawLegend(g, font, block, data);
                }
            }
        }

        /// <summary>Points, colour, width and axis of each visible series that has a model.</summary>
        private List<SeriesData> CollectSeriesData()
        {
            List<SeriesData> data = new List<SeriesData>();
            for (int i = 0; i < this.Series.Count; i++)
            {
                ChartSeries series = this.Series[i];
                if (!series.Visible || series.SeriesModel == null)
                {
                    continue;
                }
                WatchTable(series.SeriesModel.Table);
                SeriesData d = new SeriesData();
                d.Series = series;
                d.Points = series.GetPoints(this.indexed);
                d.Axis = AxisOf(series);
                d.Color = SeriesColor(series);
                d.Width = Math.Max(1f, series.Style.Border.Width);
                data.Add(d);
            }
            return data;
        }

        /// <summary>The series' Y axis when the chart holds it as a vertical axis, else the primary Y axis.</summary>
        private ChartAxis AxisOf(ChartSeries series)
        {
            ChartAxis axis = series.YAxis;
            if (axis != null && axis != this.PrimaryXAxis && axis.Orientation == ChartOrientation.Vertical
                && this.Axes.Contains(axis))
            {
                return axis;
            }
            return this.PrimaryYAxis;
        }

        /// <summary>The primary Y axis, then the vertical axes added to Axes.</summary>
        private IEnumerable<ChartAxis> VerticalAxes()
        {
            yield return this.PrimaryYAxis;
            foreach (ChartAxis axis in this.Axes)
            {
                if (axis != this.PrimaryXAxis && axis != this.PrimaryYAxis && axis.Orientation == ChartOrientation.Vertical)
                {
                    yield return axis;
                }
            }
        }

        /// <summary>Style.Interior's colour, or the palette's colour for the series' index.</summary>
        private Color SeriesColor(ChartSeries series)
        {
            if (series.Style.Interior != null && !series.Style.Interior.BackColor.IsEmpty)
            {
                return series.Style.Interior.BackColor;
            }
            // Any palette other than Pastel falls back to the stub's default colours, whereas
            // Syncfusion gives each of its palettes its own colour set.
            Color[] colors = this.palette == ChartColorPalette.Pastel ? PastelColors : DefaultColors;
            int index = Math.Max(0, this.Series.IndexOf(series));
            return colors[index % colors.Length];
        }

        /// <summary>The axis range: its Range when Set, else a rounded range around the values.</summary>
        private static AxisScale MakeScale(ChartAxis axis, IEnumerable<double> values)
        {
            AxisScale scale = new AxisScale();
            if (axis.RangeType == ChartAxisRangeType.Set)
            {
                scale.Min = axis.Range.Min;
                scale.Max = axis.Range.Max > axis.Range.Min ? axis.Range.Max : axis.Range.Min + 1;
                scale.Interval = axis.Range.Interval;
                if (!(scale.Interval > 0) || (scale.Max - scale.Min) / scale.Interval > 500)
                {
                    scale.Interval = NiceNumber((scale.Max - scale.Min) / 5);
                }
            }
            else
            {
                double lo = double.MaxValue;
                double hi = double.MinValue;
                foreach (double v in values)
                {
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
                if (lo > hi)
                {
                    // No data
                    lo = 0;
                    hi = 1;
                }
                else if (hi - lo < 1e-12 * Math.Max(1, Math.Abs(hi)))
                {
                    double pad = Math.Abs(lo) * 0.1;
                    if (pad == 0)
                    {
                        pad = 1;
                    }
                    lo -= pad;
                    hi += pad;
                }
                scale.Interval = NiceNumber((hi - lo) / 5);
                scale.Min = Math.Floor(lo / scale.Interval + 1e-9) * scale.Interval;
                scale.Max = Math.Ceiling(hi / scale.Interval - 1e-9) * scale.Interval;
                if (scale.Max <= scale.Min)
                {
                    scale.Max = scale.Min + scale.Interval;
                }
            }
            scale.Decimals = Math.Max(DecimalsOf(scale.Interval), DecimalsOf(scale.Min));
            return scale;
        }

        /// <summary>1, 2, 2.5 or 5 times a power of ten, at least x.</summary>
        private static double NiceNumber(double x)
        {
            if (!(x > 0) || double.IsInfinity(x))
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(x)));
            double f = x / power;
            double nice = f <= 1 ? 1 : f <= 2 ? 2 : f <= 2.5 ? 2.5 : f <= 5 ? 5 : 10;
            return nice * power;
        }

        /// <summary>Decimals needed to write v (at most 6).</summary>
        private static int DecimalsOf(double v)
        {
            for (int d = 0; d < 6; d++)
            {
                double scaled = Math.Abs(v) * Math.Pow(10, d);
                if (Math.Abs(scaled - Math.Round(scaled)) < 1e-6 * Math.Max(1, scaled))
                {
                    return d;
                }
            }
            return 6;
        }

        private void DrawWatermark(Graphics g, Rectangle plot)
        {
            ChartWatermark mark = this.ChartArea.Watermark;
            if (mark.Image == null || mark.Opacity <= 0)
            {
                return;
            }
            try
            {
                Size size = mark.Image.Size;
                float fit = Math.Min(1f, Math.Min((float)plot.Width / size.Width, (float)plot.Height / size.Height));
                int w = (int)(size.Width * fit);
                int h = (int)(size.Height * fit);
                int x = Align(mark.HorizontalAlignment, plot.Left, plot.Width, w);
                int y = Align(mark.VerticalAlignment, plot.Top, plot.Height, h);
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = Math.Min(100, mark.Opacity) / 100f;
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    g.DrawImage(mark.Image, new Rectangle(x, y, w, h), 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            catch (ArgumentException)
            {
                // The image was disposed.
            }
        }

        private static int Align(ChartAlignment alignment, int start, int room, int length)
        {
            switch (alignment)
            {
                case ChartAlignment.Near:
                    return start;
                case ChartAlignment.Center:
                    return start + (room - length) / 2;
                default:
                    return start + room - length;
            }
        }

        private void DrawGrid(Graphics g, Rectangle plot, AxisScale xScale, List<VerticalAxis> yAxes)
        {
            if (this.PrimaryXAxis.DrawGrid)
            {
                using (Pen pen = GridPen(this.PrimaryXAxis))
                {
                    foreach (double tick in xScale.Ticks())
                    {
                        float x = xScale.Map(tick, plot.Left, plot.Right);
                        g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                    }
                }
            }
            foreach (VerticalAxis va in yAxes)
            {
                if (!va.Axis.DrawGrid)
                {
                    continue;
                }
                using (Pen pen = GridPen(va.Axis))
                {
                    foreach (double tick in va.Scale.Ticks())
                    {
                        float y = va.Scale.Map(tick, plot.Bottom, plot.Top);
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                    }
                }
            }
        }

        private static Pen GridPen(ChartAxis axis)
        {
            return new Pen(axis.GridLineType.ForeColor, Math.Max(1f, axis.GridLineType.Width));
        }

        private void DrawSeries(Graphics g, Rectangle plot, AxisScale xScale, List<VerticalAxis> yAxes, List<SeriesData> data)
        {
            GraphicsState state = g.Save();
            g.SetClip(plot, CombineMode.Intersect);
            // Each series is drawn as a polyline, or as a single dot when it has one point,
            // whatever its series type, whereas Syncfusion draws each series according to its
            // chart type, such as columns or areas.
            foreach (SeriesData d in data)
            {
                if (d.Points.Count == 0)
                {
                    continue;
                }
                AxisScale yScale = yAxes.First(a => a.Axis == d.Axis).Scale;
                PointF[] points = d.Points
                    .Select(p => new PointF(xScale.Map(p.X, plot.Left, plot.Right), yScale.Map(p.Y, plot.Bottom, plot.Top)))
                    .ToArray();
                if (points.Length == 1)
                {
                    float r = d.Width + 1;
                    using (SolidBrush brush = new SolidBrush(d.Color))
                    {
                        g.FillEllipse(brush, points[0].X - r, points[0].Y - r, 2 * r, 2 * r);
                    }
                    continue;
                }
                using (Pen pen = new Pen(d.Color, d.Width))
                {
                    pen.LineJoin = LineJoin.Round;
                    g.DrawLines(pen, points);
                }
            }
            g.Restore(state);
        }

        private Color AxisLineColor(ChartAxis axis)
        {
            return axis.LineType.ForeColor.IsEmpty ? this.ForeColor : axis.LineType.ForeColor;
        }

        private void DrawXAxis(Graphics g, Rectangle plot, AxisScale scale, Font font, Font axisTitleFont, Brush foreBrush)
        {
            ChartAxis axis = this.PrimaryXAxis;
            using (Pen pen = new Pen(AxisLineColor(axis), Math.Max(1f, axis.LineType.Width)))
            {
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                float lastRight = float.MinValue;
                foreach (double tick in scale.Ticks())
                {
                    float x = scale.Map(tick, plot.Left, plot.Right);
                    g.DrawLine(pen, x, plot.Bottom, x, plot.Bottom + TickLength);
                    string label = scale.Format(tick);
                    SizeF size = g.MeasureString(label, font);
                    // Labels that would overlap the previous one are left out.
                    if (x - size.Width / 2 > lastRight + 2)
                    {
                        g.DrawString(label, font, foreBrush, x - size.Width / 2, plot.Bottom + TickLength + 2);
                        lastRight = x + size.Width / 2;
                    }
                }
            }
            if (!string.IsNullOrEmpty(axis.Title))
            {
                Font titleFont = axis.TitleFont ?? axisTitleFont;
                float top = plot.Bottom + TickLength + 2 + font.Height + 4;
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(axis.Title, titleFont, foreBrush,
                        new RectangleF(plot.Left, top, plot.Width, titleFont.Height + 2), format);
                }
            }
        }

        private void DrawYAxis(Graphics g, Rectangle plot, VerticalAxis va, Font font, Font axisTitleFont, Brush foreBrush)
        {
            ChartAxis axis = va.Axis;
            int side = va.Right ? 1 : -1;
            using (Pen pen = new Pen(AxisLineColor(axis), Math.Max(1f, axis.LineType.Width)))
            {
                g.DrawLine(pen, va.X, plot.Top, va.X, plot.Bottom);
                float lastY = float.MaxValue;
                foreach (double tick in va.Scale.Ticks())
                {
                    float y = va.Scale.Map(tick, plot.Bottom, plot.Top);
                    g.DrawLine(pen, va.X, y, va.X + side * TickLength, y);
                    // Labels that would overlap the previous one are left out.
                    if (lastY - y < font.Height)
                    {
                        continue;
                    }
                    string label = va.Scale.Format(tick);
                    SizeF size = g.MeasureString(label, font);
                    float x = va.Right ? va.X + TickLength + 2 : va.X - TickLength - 2 - size.Width;
                    g.DrawString(label, font, foreBrush, x, y - size.Height / 2);
                    lastY = y;
                }
            }
            if (!string.IsNullOrEmpty(axis.Title))
            {
                Font titleFont = axis.TitleFont ?? axisTitleFont;
                float centerX = va.X + side * (TickLength + 4 + va.LabelWidth + titleFont.Height / 2f + 2);
                float centerY = plot.Top + plot.Height / 2f;
                GraphicsState state = g.Save();
                g.TranslateTransform(centerX, centerY);
                // Read bottom to top on the left, top to bottom on the right.
                g.RotateTransform(va.Right ? 90 : -90);
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip)
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                })
                {
                    g.DrawString(axis.Title, titleFont, foreBrush,
                        new RectangleF(-plot.Height / 2f, -titleFont.Height / 2f - 1, plot.Height, titleFont.Height + 2), format);
                }
                g.Restore(state);
            }
        }

        /// <summary>Sizes and places the visible legends in columns along the right edge of area.</summary>
        private List<LegendBlock> LayoutLegends(Graphics g, Font font, Rectangle area, out int totalWidth)
        {
            List<LegendBlock> blocks = new List<LegendBlock>();
            foreach (ChartLegend legend in this.Legends)
            {
                if (!legend.Visible)
                {
                    continue;
                }
                List<ChartSeries> entries = legend.ShownSeries();
                if (entries.Count == 0)
                {
                    continue;
                }
                LegendBlock block = new LegendBlock();
                block.Legend = legend;
                block.Entries = entries;
                block.RowHeights = new List<int>();
                Font legendFont = legend.Font ?? font;
                int pad = Math.Max(2, legend.Spacing);
                int width = 0;
                int height = 0;
                if (!string.IsNullOrEmpty(legend.Text))
                {
                    SizeF heading = g.MeasureString(legend.Text, legendFont);
                    width = (int)Math.Ceiling(heading.Width);
                    block.HeadingHeight = (int)Math.Ceiling(heading.Height);
                    height = block.HeadingHeight + legend.Spacing;
                }
                foreach (ChartSeries series in entries)
                {
                    Font itemFont = series.LegendItem.Font ?? legendFont;
                    SizeF text = g.MeasureString(series.Text, itemFont);
                    int rowHeight = Math.Max(10, (int)Math.Ceiling(text.Height));
                    block.RowHeights.Add(rowHeight);
                    width = Math.Max(width, SampleWidth(series) + 6 + (int)Math.Ceiling(text.Width));
                    height += rowHeight;
                }
                height += legend.Spacing * (entries.Count - 1);
                block.Size = new Size(width + 2 * pad, height + 2 * pad);
                blocks.Add(block);
            }

            // Columns: a legend that does not fit under the previous ones starts a new column
            // when the layout wraps.
            List<List<LegendBlock>> columns = new List<List<LegendBlock>>();
            int columnHeight = 0;
            foreach (LegendBlock block in blocks)
            {
                bool wrap = this.DockingManager.LayoutMode == ChartLayoutMode.Wrap;
                if (columns.Count == 0 || (wrap && columnHeight + Gap + block.Size.Height > area.Height))
                {
                    columns.Add(new List<LegendBlock>());
                    columnHeight = -Gap;
                }
                columns[columns.Count - 1].Add(block);
                columnHeight += Gap + block.Size.Height;
            }
            totalWidth = columns.Sum(c => c.Max(b => b.Size.Width)) + Gap * Math.Max(0, columns.Count - 1);
            int x = area.Right - totalWidth;
            foreach (List<LegendBlock> column in columns)
            {
                int height = column.Sum(b => b.Size.Height) + Gap * (column.Count - 1);
                int y = Align(column[0].Legend.Alignment, area.Top, area.Height, height);
                foreach (LegendBlock block in column)
                {
                    block.Location = new Point(x, y);
                    y += block.Size.Height + Gap;
                }
                x += column.Max(b => b.Size.Width) + Gap;
            }
            return blocks;
        }

        private static int SampleWidth(ChartSeries series)
        {
            return Math.Max(8, series.LegendItem.RepresentationSize.Width);
        }

        private void DrawLegend(Graphics g, Font font, LegendBlock block, List<SeriesData> data)
        {
            ChartLegend legend = block.Legend;
            Font legendFont = legend.Font ?? font;
            int pad = Math.Max(2, legend.Spacing);
            Rectangle box = new Rectangle(block.Location, block.Size);
            if (legend.ShowBorder && !legend.Border.ForeColor.IsEmpty)
            {
                using (Pen pen = new Pen(legend.Border.ForeColor, Math.Max(1f, legend.Border.Width)))
                {
                    g.DrawRectangle(pen, box);
                }
            }
            int y = box.Top + pad;
            if (block.HeadingHeight > 0)
            {
                using (SolidBrush brush = new SolidBrush(legend.ForeColor))
                using (StringFormat format = new StringFormat { Alignment = legend.TextAlignment })
                {
                    g.DrawString(legend.Text, legendFont, brush,
                        new RectangleF(box.Left + pad, y, box.Width - 2 * pad, block.HeadingHeight), format);
                }
                y += block.HeadingHeight + legend.Spacing;
            }
            for (int i = 0; i < block.Entries.Count; i++)
            {
                ChartSeries series = block.Entries[i];
                int rowHeight = block.RowHeights[i];
                SeriesData d = data.FirstOrDefault(s => s.Series == series);
                Color color = d != null ? d.Color : SeriesColor(series);
                float width = Math.Min(3f, Math.Max(1f, series.Style.Border.Width));
                int sample = SampleWidth(series);
                float middle = y + rowHeight / 2f;
                int left = box.Left + pad;
                if (legend.RepresentationType == ChartLegendRepresentationType.Line)
                {
                    using (Pen pen = new Pen(color, width))
                    {
                        g.DrawLine(pen, left, middle, left + sample, middle);
                    }
                }
                else if (legend.RepresentationType == ChartLegendRepresentationType.Circle)
                {
                    float r = Math.Min(rowHeight - 2, 10) / 2f;
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        g.FillEllipse(brush, left + sample / 2f - r, middle - r, 2 * r, 2 * r);
                    }
                }
                Color textColor = series.LegendItem.TextColor.IsEmpty ? legend.ForeColor : series.LegendItem.TextColor;
                Font itemFont = series.LegendItem.Font ?? legendFont;
                using (SolidBrush brush = new SolidBrush(textColor))
                using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(series.Text, itemFont, brush,
                        new RectangleF(left + sample + 6, y, box.Right - pad - (left + sample + 6) + 2, rowHeight), format);
                }
                y += rowHeight + legend.Spacing;
            }
        }
        #endregion
    }
}
