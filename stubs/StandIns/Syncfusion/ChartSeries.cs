// Stand-in for Syncfusion.Windows.Forms.Chart (Syncfusion Essential Studio for Windows Forms,
// paid licence): chart series, their collection, their style, and the data-bind model that reads
// a series' points from a DataSet table. Only the members the dyno program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    #region Data-bind model
    /// <summary>
    /// Binds a series to a table of a DataSet: X from the column XName, Y from the column
    /// YNames[0]. The rows are read each time the chart is drawn, so the series follows the table.
    /// </summary>
    public class ChartDataBindModel
    {
        private readonly DataSet dataSet;
        private readonly string tableName;

        public ChartDataBindModel(DataSet dataSet, string tableName)
        {
            this.dataSet = dataSet;
            this.tableName = tableName;
            this.YNames = new string[0];
        }

        public string XName { get; set; }

        public string[] YNames { get; set; }

        /// <summary>The bound table as the DataSet holds it now (null when missing).</summary>
        internal DataTable Table
        {
            get
            {
                if (this.dataSet == null || string.IsNullOrEmpty(this.tableName))
                {
                    return null;
                }
                try
                {
                    return this.dataSet.Tables[this.tableName];
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The points of the table's current rows (deleted and detached rows skipped). Without an
        /// X column (or with indexed true) X is the point's index. Empty and non-numeric values
        /// are skipped.
        /// </summary>
        internal List<PointD> GetPoints(bool indexed)
        {
            List<PointD> points = new List<PointD>();
            DataTable table = this.Table;
            if (table == null || this.YNames == null || this.YNames.Length == 0)
            {
                return points;
            }
            DataColumn yColumn = FindColumn(table, this.YNames[0]);
            if (yColumn == null)
            {
                return points;
            }
            DataColumn xColumn = indexed ? null : FindColumn(table, this.XName);
            try
            {
                int index = 0;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    {
                        continue;
                    }
                    double y;
                    if (!ToDouble(row[yColumn], out y))
                    {
                        continue;
                    }
                    double x = index;
                    if (xColumn != null && !ToDouble(row[xColumn], out x))
                    {
                        continue;
                    }
                    points.Add(new PointD(x, y));
                    index++;
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is IndexOutOfRangeException || ex is ArgumentException)
            {
                // The table changed while it was read: draw what was read.
            }
            return points;
        }

        /// <summary>Column by name; DataColumnCollection matches without regard to case.</summary>
        private static DataColumn FindColumn(DataTable table, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            try
            {
                return table.Columns[name];
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static bool ToDouble(object value, out double result)
        {
            result = 0;
            if (value == null || value is DBNull)
            {
                return false;
            }
            try
            {
                if (value is string text)
                {
                    if (!double.TryParse(text, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out result))
                    {
                        return false;
                    }
                }
                else
                {
                    result = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
            {
                return false;
            }
            return !double.IsNaN(result) && !double.IsInfinity(result);
        }
    }

    /// <summary>One data point of a series.</summary>
    internal struct PointD
    {
        public PointD(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X;
        public double Y;
    }
    #endregion

    #region Style
    /// <summary>Line settings: legend borders, axis lines and grid lines.</summary>
    public class ChartLineInfo
    {
        private readonly Action changed;
        private Color foreColor;
        private Color backColor;
        private float width;

        internal ChartLineInfo(Action changed, Color foreColor, float width)
        {
            this.changed = changed;
            this.foreColor = foreColor;
            this.width = width;
            this.PenType = System.Drawing.Drawing2D.PenType.SolidColor;
        }

        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; this.changed?.Invoke(); }
        }

        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.changed?.Invoke(); }
        }

        public float Width
        {
            get { return this.width; }
            set { this.width = value; this.changed?.Invoke(); }
        }

        public System.Drawing.Drawing2D.PenType PenType { get; set; }
    }

    /// <summary>The border of a series: its Width is the width of the series' line.</summary>
    public class ChartBorderInfo
    {
        private readonly Action changed;
        private Color color = Color.Empty;
        private float width = 1;

        internal ChartBorderInfo(Action changed)
        {
            this.changed = changed;
        }

        public Color Color
        {
            get { return this.color; }
            set { this.color = value; this.changed?.Invoke(); }
        }

        public float Width
        {
            get { return this.width; }
            set { this.width = value; this.changed?.Invoke(); }
        }
    }

    /// <summary>How a series is painted: Interior gives the line colour.</summary>
    public class ChartStyleInfo
    {
        private readonly Action changed;
        private BrushInfo interior;

        internal ChartStyleInfo(Action changed)
        {
            this.changed = changed;
            this.Border = new ChartBorderInfo(changed);
        }

        /// <summary>The series colour; null means the chart palette's colour.</summary>
        public BrushInfo Interior
        {
            get { return this.interior; }
            set { this.interior = value; this.changed?.Invoke(); }
        }

        public ChartBorderInfo Border { get; }

        public bool DisplayShadow { get; set; }

        /// <summary>Kept for the caller; the stand-in does not highlight under the mouse.</summary>
        public BrushInfo HighlightInterior { get; set; }
    }
    #endregion

    #region Series
    /// <summary>A series of the chart, drawn as a line through the points of its model.</summary>
    public class ChartSeries
    {
        private string text = "";
        private bool visible = true;
        private ChartDataBindModel seriesModel;
        private ChartAxis yAxis;
        private string legendName = "";

        public ChartSeries()
        {
            this.Name = "";
            this.Type = ChartSeriesType.Line;
            this.SortPoints = true;
            this.SortBy = ChartSeriesSortingType.X;
            this.Style = new ChartStyleInfo(Changed);
            this.LegendItem = new ChartLegendItem(this);
        }

        /// <summary>The chart holding the series (set by ChartSeriesCollection.Add).</summary>
        internal ChartControl Chart { get; set; }

        public string Name { get; set; }

        /// <summary>The text shown for the series in its legend.</summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; Changed(); }
        }

        /// <summary>Where the points come from; null (after ResetSeriesModel) draws nothing.</summary>
        public ChartDataBindModel SeriesModel
        {
            get { return this.seriesModel; }
            set
            {
                this.seriesModel = value;
                if (this.Chart != null && value != null)
                {
                    this.Chart.WatchTable(value.Table);
                }
                Changed();
            }
        }

        public ChartSeriesType Type { get; set; }

        public bool SortPoints { get; set; }

        public ChartSeriesSortingType SortBy { get; set; }

        public ChartStyleInfo Style { get; }

        /// <summary>Name of the ChartLegend that lists the series (empty: the default legend).</summary>
        public string LegendName
        {
            get { return this.legendName; }
            set { this.legendName = value ?? ""; Changed(); }
        }

        /// <summary>The series' entry in its legend.</summary>
        public ChartLegendItem LegendItem { get; }

        /// <summary>The vertical axis the series is scaled on (the chart's PrimaryYAxis by default).</summary>
        public ChartAxis YAxis
        {
            get
            {
                if (this.yAxis != null)
                {
                    return this.yAxis;
                }
                return this.Chart != null ? this.Chart.PrimaryYAxis : null;
            }
            set { this.yAxis = value; Changed(); }
        }

        /// <summary>Unbinds the series from its data; it draws nothing until a model is set.</summary>
        public void ResetSeriesModel()
        {
            this.SeriesModel = null;
        }

        /// <summary>The points to draw, sorted when SortPoints is on.</summary>
        internal List<PointD> GetPoints(bool indexed)
        {
            if (this.seriesModel == null)
            {
                return new List<PointD>();
            }
            List<PointD> points = this.seriesModel.GetPoints(indexed);
            if (this.SortPoints)
            {
                // OrderBy is stable: equal keys keep their row order.
                points = this.SortBy == ChartSeriesSortingType.X
                    ? points.OrderBy(p => p.X).ToList()
                    : points.OrderBy(p => p.Y).ToList();
            }
            return points;
        }

        internal void Changed()
        {
            this.Chart?.RequestRepaint();
        }
    }

    /// <summary>The series of a chart, in the order they were added.</summary>
    public class ChartSeriesCollection : IEnumerable<ChartSeries>
    {
        private readonly ChartControl chart;
        private readonly List<ChartSeries> list = new List<ChartSeries>();

        internal ChartSeriesCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public ChartSeries this[int index]
        {
            get { return this.list[index]; }
        }

        public int Add(ChartSeries series)
        {
            if (series == null)
            {
                throw new ArgumentNullException(nameof(series));
            }
            series.Chart = this.chart;
            this.list.Add(series);
            if (series.SeriesModel != null)
            {
                this.chart.WatchTable(series.SeriesModel.Table);
            }
            this.chart.RequestRepaint();
            return this.list.Count - 1;
        }

        public void Clear()
        {
            foreach (ChartSeries series in this.list)
            {
                series.Chart = null;
            }
            this.list.Clear();
            this.chart.RequestRepaint();
        }

        internal int IndexOf(ChartSeries series)
        {
            return this.list.IndexOf(series);
        }

        public IEnumerator<ChartSeries> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
    #endregion
}
