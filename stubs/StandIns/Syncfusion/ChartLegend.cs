// Stand-in for Syncfusion.Windows.Forms.Chart (Syncfusion Essential Studio for Windows Forms,
// paid licence): chart legends, their items and the chart's legend collection. A legend lists
// the series whose LegendName is its Name. Only the members the dyno program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>The entry of one series in its legend.</summary>
    public class ChartLegendItem
    {
        private readonly ChartSeries series;
        private bool visible = true;
        private Color textColor = Color.Empty;
        private Font font;

        internal ChartLegendItem(ChartSeries series)
        {
            this.series = series;
            this.RepresentationSize = new Size(32, 0);
        }

        /// <summary>A hidden item is left out of the legend (its series is still drawn).</summary>
        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.series.Changed(); }
        }

        /// <summary>Colour of the entry's text; empty means the legend's ForeColor.</summary>
        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; this.series.Changed(); }
        }

        /// <summary>Font of the entry's text; null means the legend's font.</summary>
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; this.series.Changed(); }
        }

        /// <summary>Size of the sample (line or circle) drawn before the text; width is used.</summary>
        public Size RepresentationSize { get; set; }
    }

    /// <summary>The items of a legend: the legend items of the series that name it.</summary>
    public class ChartLegendItemsCollection : IEnumerable<ChartLegendItem>
    {
        private readonly List<ChartLegendItem> list;

        internal ChartLegendItemsCollection(List<ChartLegendItem> list)
        {
            this.list = list;
        }

        public IEnumerator<ChartLegendItem> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A legend of the chart: its Text as heading, then one entry (line sample in the series
    /// colour and the series text) per visible series whose LegendName equals Name.
    /// </summary>
    public class ChartLegend
    {
        private readonly ChartControl chart;
        private string name = "";
        private string text = "";
        private bool visible = true;
        private Color foreColor = Color.Black;
        private Font font;

        public ChartLegend(ChartControl chart)
        {
            this.chart = chart;
            this.Border = new ChartLineInfo(Changed, Color.Gray, 1);
            this.RepresentationType = ChartLegendRepresentationType.Line;
            this.Position = ChartDock.Right;
            this.Alignment = ChartAlignment.Center;
            this.Spacing = 4;
            this.RowsCount = 1;
            this.ItemsAlignment = StringAlignment.Near;
            this.ItemsTextAligment = VerticalAlignment.Center;
            this.TextAlignment = StringAlignment.Center;
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value ?? ""; Changed(); }
        }

        /// <summary>The heading drawn above the entries.</summary>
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

        /// <summary>Colour of the heading, and of entries whose TextColor is empty.</summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; Changed(); }
        }

        /// <summary>Font of the heading and of entries without a font; null means the chart's font.</summary>
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; Changed(); }
        }

        public bool ShowBorder { get; set; }

        public ChartLineInfo Border { get; }

        public ChartLegendRepresentationType RepresentationType { get; set; }

        public ChartDock Position { get; set; }

        /// <summary>Near, Center or Far: where the legend sits along the right edge.</summary>
        public ChartAlignment Alignment { get; set; }

        /// <summary>Pixels between entries, and around them inside the border.</summary>
        public int Spacing { get; set; }

        public int RowsCount { get; set; }

        public StringAlignment ItemsAlignment { get; set; }

        public VerticalAlignment ItemsTextAligment { get; set; }

        /// <summary>Alignment of the heading.</summary>
        public StringAlignment TextAlignment { get; set; }

        public bool VisibleCheckBox { get; set; }

        /// <summary>The legend items of the series that name this legend, shown or not.</summary>
        public ChartLegendItemsCollection Items
        {
            get
            {
                return new ChartLegendItemsCollection(
                    MemberSeries().Select(s => s.LegendItem).ToList());
            }
        }

        /// <summary>The series listed in this legend now: visible, with a visible item.</summary>
        internal List<ChartSeries> ShownSeries()
        {
            return MemberSeries().Where(s => s.Visible && s.LegendItem.Visible).ToList();
        }

        private IEnumerable<ChartSeries> MemberSeries()
        {
            if (this.chart == null)
            {
                return Enumerable.Empty<ChartSeries>();
            }
            bool isDefault = this.chart.Legend == this;
            return this.chart.Series.Where(s =>
                string.IsNullOrEmpty(s.LegendName) ? isDefault : s.LegendName == this.name);
        }

        private void Changed()
        {
            this.chart?.RequestRepaint();
        }
    }

    /// <summary>The legends of a chart; index 0 is the chart's default Legend.</summary>
    public class ChartLegendCollection : IEnumerable<ChartLegend>
    {
        private readonly ChartControl chart;
        private readonly List<ChartLegend> list = new List<ChartLegend>();

        internal ChartLegendCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public ChartLegend this[int index]
        {
            get { return this.list[index]; }
        }

        public int Add(ChartLegend legend)
        {
            if (legend == null)
            {
                throw new ArgumentNullException(nameof(legend));
            }
            this.list.Add(legend);
            this.chart.RequestRepaint();
            return this.list.Count - 1;
        }

        public IEnumerator<ChartLegend> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
