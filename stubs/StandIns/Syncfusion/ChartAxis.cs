// Stand-in for Syncfusion.Windows.Forms.Chart (Syncfusion Essential Studio for Windows Forms,
// paid licence): chart axes, the chart's axis collection and MinMaxInfo (a fixed axis range).
// Only the members the dyno program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>A fixed axis range: from Min to Max, a tick every Interval.</summary>
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            this.Min = min;
            this.Max = max;
            this.Interval = interval;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public double Interval { get; set; }

        public override string ToString()
        {
            return "{" + this.Min + ", " + this.Max + ", " + this.Interval + "}";
        }
    }

    /// <summary>
    /// An axis of the chart: the primary X and Y axes, or a vertical axis added to
    /// ChartControl.Axes that series point to through their YAxis.
    /// </summary>
    public class ChartAxis
    {
        private string title = "";
        private ChartAxisRangeType rangeType = ChartAxisRangeType.Auto;
        private MinMaxInfo range = new MinMaxInfo(0, 1, 0.2);
        private bool drawGrid = true;
        private bool opposedPosition;
        private ChartOrientation orientation = ChartOrientation.Horizontal;
        private Font titleFont;

        public ChartAxis()
        {
            // Empty colours mean the chart's defaults (ForeColor for the axis line).
            this.LineType = new ChartLineInfo(Changed, Color.Empty, 1);
            this.GridLineType = new ChartLineInfo(Changed, Color.FromArgb(90, 128, 128, 128), 1);
            this.ValueType = ChartValueType.Double;
            this.LabelIntersectAction = ChartLabelIntersectAction.None;
        }

        /// <summary>The chart the axis belongs to (set when the chart takes it in).</summary>
        internal ChartControl Chart { get; set; }

        public string Title
        {
            get { return this.title; }
            set { this.title = value ?? ""; Changed(); }
        }

        /// <summary>Font of the title; null means the chart's font in bold.</summary>
        public Font TitleFont
        {
            get { return this.titleFont; }
            set { this.titleFont = value; Changed(); }
        }

        public ChartAxisRangeType RangeType
        {
            get { return this.rangeType; }
            set { this.rangeType = value; Changed(); }
        }

        /// <summary>The range used when RangeType is Set.</summary>
        public MinMaxInfo Range
        {
            get { return this.range; }
            set { this.range = value ?? new MinMaxInfo(0, 1, 0.2); Changed(); }
        }

        public bool DrawGrid
        {
            get { return this.drawGrid; }
            set { this.drawGrid = value; Changed(); }
        }

        /// <summary>A vertical axis with OpposedPosition is drawn on the right of the plot.</summary>
        public bool OpposedPosition
        {
            get { return this.opposedPosition; }
            set { this.opposedPosition = value; Changed(); }
        }

        public ChartOrientation Orientation
        {
            get { return this.orientation; }
            set { this.orientation = value; Changed(); }
        }

        public bool HidePartialLabels { get; set; }

        public ChartLabelIntersectAction LabelIntersectAction { get; set; }

        public ChartValueType ValueType { get; set; }

        /// <summary>The axis line; ForeColor empty means the chart's ForeColor.</summary>
        public ChartLineInfo LineType { get; }

        /// <summary>The grid lines drawn across the plot at each tick when DrawGrid is on.</summary>
        public ChartLineInfo GridLineType { get; }

        private void Changed()
        {
            this.Chart?.RequestRepaint();
        }
    }

    /// <summary>The axes of a chart: the primary X and Y axes first, then those added.</summary>
    public class ChartAxesCollection : IEnumerable<ChartAxis>
    {
        private readonly ChartControl chart;
        private readonly List<ChartAxis> list = new List<ChartAxis>();

        internal ChartAxesCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Add(ChartAxis axis)
        {
            if (axis == null)
            {
                throw new ArgumentNullException(nameof(axis));
            }
            if (!this.list.Contains(axis))
            {
                axis.Chart = this.chart;
                this.list.Add(axis);
                this.chart.RequestRepaint();
            }
            return this.list.IndexOf(axis);
        }

        public IEnumerator<ChartAxis> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
