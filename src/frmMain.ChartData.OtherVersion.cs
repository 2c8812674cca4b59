/*
 * Builds the dyno chart on fDynoChart from the three run tables in dynoDs, doing all setup in one
 * method whose steps must stay in order. InitializeChartData clears the chart's series, then
 * creates line series for each run. Each series is bound through its own ChartDataBindModel to the
 * table named by TBL_RUN_1, TBL_RUN_2 or TBL_RUN_3, with one column for X and one for Y. It then
 * adds the shared current_YAxis as a secondary axis and one legend per run captioned from
 * desc_Run1..3. It styles the series and legends, moves each run's current and voltage series onto
 * the secondary axis by list position, and ends by calling setRPMvsTime. fDynoChart, dynoDs and
 * current_YAxis must all be set before the call, since each is used without a null check.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Grid.Grouping;
using Syncfusion.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing.Text;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Gauge;
using System.Drawing.Printing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using UsbLibrary;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Form that holds chartDyno and watermarkWhite; it is not assigned here, so it must point
        /// at a created form before InitializeChartData runs.
        /// </summary>
        private frmDynoChart fDynoChart;
        /// <summary>
        /// Source of all chart data; each series binds to one of its tables by name, so it must
        /// contain tables named Run_1, Run_2 and Run_3 with the columns the series read.
        /// </summary>
        public DataSet dynoDs;

        /// <summary>
        /// Table names looked up in dynoDs; changing one here rebinds every series built for that
        /// run.
        /// </summary>
        private const string TBL_RUN_1 = "Run_1";
        private const string TBL_RUN_2 = "Run_2";
        private const string TBL_RUN_3 = "Run_3";
        #region Dyno Chart Data
        /// <summary>
        /// Scratch reference reused for every series: each block replaces it with a new
        /// ChartDataBindModel before handing it to a series, so every series keeps its own model,
        /// and after the method this field holds the model of the run-3 time series.
        /// </summary>
        private Syncfusion.Windows.Forms.Chart.ChartDataBindModel model;
        /// <summary>
        /// Secondary Y axis shared by the current and voltage series of all three runs;
        /// InitializeChartData configures and adds it but never creates it.
        /// </summary>
        public ChartAxis current_YAxis;
        /// <summary>
        /// Captions for the three run legends, copied into the legends once when they are built;
        /// changing these fields afterwards does not alter an existing legend.
        /// </summary>
        public string desc_Run1;
        public string desc_Run2;
        public string desc_Run3;
        public float voltage;
        public float current;
        public float efficiency;
        public float kV;
        public float torque;
        public float power_out;
        public float rpm;

        /// <summary>
        /// Builds the whole chart in one pass; the order matters because the axis assignments near
        /// the end address series by index, and those indexes are fixed by the order of the
        /// Series.Add calls below.
        /// </summary>
        public void InitializeChartData()
        {
            // With Indexed off, points are placed by the bound X column value rather than by row
            // position, so rpm and time act as real X coordinates.
            fDynoChart.chartDyno.Indexed = false;
            ((CollectionBase)this.fDynoChart.chartDyno.Series).Clear();
            // Empties the series list first so that the indexes used later (2, 3, 10, 11, 19, 20)
            // count from the series added in this method; the settings that follow apply to the
            // chart's default legend.
            this.fDynoChart.chartDyno.Legend.RowsCount = 3;
            this.fDynoChart.chartDyno.Legend.ShowBorder = true;
            this.fDynoChart.chartDyno.Legend.Text = "Dyno Run Legend";
            this.fDynoChart.chartDyno.Legend.Border.ForeColor = Color.White;
            this.fDynoChart.chartDyno.Legend.Border.BackColor = Color.White;
            this.fDynoChart.chartDyno.Legend.RepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.Diamond;
            this.fDynoChart.chartDyno.Series3D = false;
            this.fDynoChart.chartDyno.ToolBar.Visible = false;

            // Run 1 series occupy indexes 0 to 7 in this order: torque, power out and current
            // against rpm; voltage, RPM and kV against time; efficiency and time against the RPM
            // column.
            ChartSeries seriesR1T = new ChartSeries();
            seriesR1T.Name = "R1: Torque";
            seriesR1T.Text = seriesR1T.Name;
            // Binds to the Run_1 table by name; XName and YNames choose the column for the X value
            // and for the single Y value of each point.
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "rpm";
            model.YNames = new string[] { "torque" };
            seriesR1T.SeriesModel = model;
            seriesR1T.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1T.SortPoints = false;
            seriesR1T.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.Y;
            seriesR1T.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1T);

            ChartSeries seriesR1P = new ChartSeries();
            seriesR1P.Name = "R1: Power Out";
            seriesR1P.Text = seriesR1P.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "rpm";
            model.YNames = new string[] { "power_out" };
            seriesR1P.SeriesModel = model;
            seriesR1P.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1P.SortPoints = false;
            seriesR1P.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.Y;
            seriesR1P.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1P);

            ChartSeries seriesR1C = new ChartSeries();
            seriesR1C.Name = "R1: Current";
            seriesR1C.Text = seriesR1C.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "rpm";
            model.YNames = new string[] { "current" };
            seriesR1C.SeriesModel = model;
            seriesR1C.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1C.SortPoints = false;
            seriesR1C.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1C);

            ChartSeries seriesR1V = new ChartSeries();
            seriesR1V.Name = "R1: Voltage";
            seriesR1V.Text = seriesR1V.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            // Voltage, RPM and kV take X from the time column, so they share an X scale with each
            // other but not with the rpm-based series above.
            model.XName = "time";
            model.YNames = new string[] { "voltage" };
            seriesR1V.SeriesModel = model;
            seriesR1V.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1V.SortPoints = false;
            seriesR1V.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1V);

            ChartSeries seriesR1R = new ChartSeries();
            seriesR1R.Name = "R1: RPM";
            seriesR1R.Text = seriesR1R.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "time";
            model.YNames = new string[] { "rpm" };
            seriesR1R.SeriesModel = model;
            seriesR1R.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            // Only the RPM-over-time and time series sort their points; RPM sorts on X, so its
            // line follows increasing time even if rows arrive out of order.
            seriesR1R.SortPoints = true;
            seriesR1R.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
            seriesR1R.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1R);

            ChartSeries seriesR1K = new ChartSeries();
            seriesR1K.Name = "R1: kV";
            seriesR1K.Text = seriesR1K.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "time";
            model.YNames = new string[] { "kV" };
            seriesR1K.SeriesModel = model;
            seriesR1K.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1K.SortPoints = false;
            seriesR1K.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1K);

            ChartSeries seriesR1E = new ChartSeries();
            seriesR1E.Name = "R1: Efficiency";
            seriesR1E.Text = seriesR1E.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "RPM";
            model.YNames = new string[] { "efficiency" };
            seriesR1E.SeriesModel = model;
            seriesR1E.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1E.SortPoints = false;
            seriesR1E.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1E);

            ChartSeries seriesR1t = new ChartSeries();
            seriesR1t.Name = "R1: Time";
            seriesR1t.Text = seriesR1t.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
            model.XName = "RPM";
            model.YNames = new string[] { "time" };
            seriesR1t.SeriesModel = model;
            seriesR1t.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR1t.SortPoints = true;
            seriesR1t.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR1t);

            // Run 2 series occupy indexes 8 to 15, with the same eight quantities in the same
            // order as run 1.
            ChartSeries seriesR2T = new ChartSeries();
            seriesR2T.Name = "R2: Torque";
            seriesR2T.Text = seriesR2T.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "rpm";
            model.YNames = new string[] { "torque" };
            seriesR2T.SeriesModel = model;
            seriesR2T.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2T.SortPoints = false;
            seriesR2T.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2T);

            ChartSeries seriesR2P = new ChartSeries();
            seriesR2P.Name = "R2: Power Out";
            seriesR2P.Text = seriesR2P.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "rpm";
            model.YNames = new string[] { "power_out" };
            seriesR2P.SeriesModel = model;
            seriesR2P.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2P.SortPoints = false;
            seriesR2P.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2P);

            ChartSeries seriesR2C = new ChartSeries();
            seriesR2C.Name = "R2: Current";
            seriesR2C.Text = seriesR2C.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "rpm";
            model.YNames = new string[] { "current" };
            seriesR2C.SeriesModel = model;
            seriesR2C.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2C.SortPoints = false;
            seriesR2C.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2C);

            ChartSeries seriesR2V = new ChartSeries();
            seriesR2V.Name = "R2: Voltage";
            seriesR2V.Text = seriesR2V.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "time";
            model.YNames = new string[] { "voltage" };
            seriesR2V.SeriesModel = model;
            seriesR2V.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2V.SortPoints = false;
            seriesR2V.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2V);

            ChartSeries seriesR2R = new ChartSeries();
            seriesR2R.Name = "R2: RPM";
            seriesR2R.Text = seriesR2R.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "time";
            model.YNames = new string[] { "rpm" };
            seriesR2R.SeriesModel = model;
            seriesR2R.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2R.SortPoints = true;
            seriesR2R.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
            seriesR2R.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2R);

            ChartSeries seriesR2K = new ChartSeries();
            seriesR2K.Name = "R2: kV";
            seriesR2K.Text = seriesR2K.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "time";
            model.YNames = new string[] { "kV" };
            seriesR2K.SeriesModel = model;
            seriesR2K.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2K.SortPoints = false;
            seriesR2K.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2K);

            ChartSeries seriesR2E = new ChartSeries();
            seriesR2E.Name = "R2: Efficiency";
            seriesR2E.Text = seriesR2E.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            model.XName = "RPM";
            model.YNames = new string[] { "efficiency" };
            seriesR2E.SeriesModel = model;
            seriesR2E.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2E.SortPoints = false;
            seriesR2E.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2E);

            ChartSeries seriesR2t = new ChartSeries();
            seriesR2t.Name = "R2: Time";
            seriesR2t.Text = seriesR2t.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
            // The run 2 and run 3 time series take X from the Sample column, while run 1's time
            // series uses the RPM column.
            model.XName = "Sample";
            model.YNames = new string[] { "time" };
            seriesR2t.SeriesModel = model;
            seriesR2t.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR2t.SortPoints = true;
            seriesR2t.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR2t);

            // Extra series bound to Run_3, plotting rpm against time, added before the other run-3
            // series: it sits at index 16 and moves run-3 torque through time to indexes 17 to 24.
            // No LegendName is assigned to it below.
            ChartSeries seriesR3Bug = new ChartSeries();
            seriesR3Bug.Name = "BUG BUG";
            seriesR3Bug.Text = seriesR3Bug.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "time";
            model.YNames = new string[] { "rpm" };
            seriesR3Bug.SeriesModel = model;
            seriesR3Bug.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3Bug.SortPoints = false;
            seriesR3Bug.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3Bug);

            ChartSeries seriesR3T = new ChartSeries();
            seriesR3T.Name = "R3: Torque";
            seriesR3T.Text = seriesR3T.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "rpm";
            model.YNames = new string[] { "torque" };
            seriesR3T.SeriesModel = model;
            seriesR3T.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3T.SortPoints = false;
            seriesR3T.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3T);

            ChartSeries seriesR3P = new ChartSeries();
            seriesR3P.Name = "R3: Power Out";
            seriesR3P.Text = seriesR3P.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "rpm";
            model.YNames = new string[] { "power_out" };
            seriesR3P.SeriesModel = model;
            seriesR3P.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3P.SortPoints = false;
            seriesR3P.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3P);

            ChartSeries seriesR3C = new ChartSeries();
            seriesR3C.Name = "R3: Current";
            seriesR3C.Text = seriesR3C.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "rpm";
            model.YNames = new string[] { "current" };
            seriesR3C.SeriesModel = model;
            seriesR3C.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3C.SortPoints = false;
            seriesR3C.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3C);

            ChartSeries seriesR3V = new ChartSeries();
            seriesR3V.Name = "R3: Voltage";
            seriesR3V.Text = seriesR3V.Name;
            model = new ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "time";
            model.YNames = new string[] { "voltage" };
            seriesR3V.SeriesModel = model;
            seriesR3V.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3V.SortPoints = false;
            seriesR3V.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3V);

            ChartSeries seriesR3R = new ChartSeries();
            seriesR3R.Name = "R3: RPM";
            seriesR3R.Text = seriesR3R.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "time";
            model.YNames = new string[] { "rpm" };
            seriesR3R.SeriesModel = model;
            seriesR3R.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3R.SortPoints = true;
            seriesR3R.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
            seriesR3R.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3R);

            ChartSeries seriesR3K = new ChartSeries();
            seriesR3K.Name = "R3: kV";
            seriesR3K.Text = seriesR3K.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "time";
            model.YNames = new string[] { "kV" };
            seriesR3K.SeriesModel = model;
            seriesR3K.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3K.SortPoints = false;
            seriesR3K.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3K);

            ChartSeries seriesR3E = new ChartSeries();
            seriesR3E.Name = "R3: Efficiency";
            seriesR3E.Text = seriesR3E.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "RPM";
            model.YNames = new string[] { "efficiency" };
            seriesR3E.SeriesModel = model;
            seriesR3E.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3E.SortPoints = false;
            seriesR3E.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3E);

            ChartSeries seriesR3t = new ChartSeries();
            seriesR3t.Name = "R3: Time";
            seriesR3t.Text = seriesR3t.Name;
            model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
            model.XName = "Sample";
            model.YNames = new string[] { "time" };
            seriesR3t.SeriesModel = model;
            seriesR3t.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            seriesR3t.SortPoints = true;
            seriesR3t.Style.DisplayShadow = false;
            this.fDynoChart.chartDyno.Series.Add(seriesR3t);
            /*
             **
             ** Configure the secondary Y axis for current and voltage.
             **
             */
            current_YAxis.DrawGrid = true;
            // Styles the shared axis before it is added to the chart; OpposedPosition puts it on
            // the side opposite the primary Y axis.
            current_YAxis.HidePartialLabels = true;
            current_YAxis.OpposedPosition = true;
            current_YAxis.LabelIntersectAction = Syncfusion.Windows.Forms.Chart.ChartLabelIntersectAction.Wrap;
            current_YAxis.LineType.ForeColor = Color.FromArgb(213, 219, 204);
            current_YAxis.ValueType = ChartValueType.Double;
            current_YAxis.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Vertical;
            // Grid lines use a linear-gradient pen between these two colors; a GDI+ pen width of 0
            // draws the thinnest possible line.
            current_YAxis.GridLineType.BackColor = Color.FromArgb(250, 209, 150, 150);
            current_YAxis.GridLineType.ForeColor = Color.FromArgb(250, 230, 193, 193);
            current_YAxis.GridLineType.PenType = System.Drawing.Drawing2D.PenType.LinearGradient;
            current_YAxis.GridLineType.Width = 0;
            current_YAxis.LineType.ForeColor = Color.FromArgb(213, 219, 204);
            // Adding the axis only registers it with the chart; series are moved onto it further
            // down, by index.
            this.fDynoChart.chartDyno.Axes.Add(current_YAxis);
            /*
             ** Create a unique chartlegend to identify each run
             */
            ChartLegend legendR1 = new ChartLegend(this.fDynoChart.chartDyno);
            // One legend per run, linked to series through the names run_1, run_2 and run_3, which
            // must match the LegendName strings set below exactly.
            ChartLegend legendR2 = new ChartLegend(this.fDynoChart.chartDyno);
            ChartLegend legendR3 = new ChartLegend(this.fDynoChart.chartDyno);
            legendR1.Name = "run_1";
            legendR2.Name = "run_2";
            legendR3.Name = "run_3";
            legendR1.Text = desc_Run1;
            legendR2.Text = desc_Run2;
            legendR3.Text = desc_Run3;
            this.fDynoChart.chartDyno.Legends.Add(legendR1);
            this.fDynoChart.chartDyno.Legends.Add(legendR2);
            this.fDynoChart.chartDyno.Legends.Add(legendR3);

            // Each run's eight series point at that run's legend; the extra run-3 series at index
            // 16 is not given a LegendName.
            seriesR1T.LegendName = "run_1";
            seriesR1P.LegendName = "run_1";
            seriesR1C.LegendName = "run_1";
            seriesR1V.LegendName = "run_1";
            seriesR1R.LegendName = "run_1";
            seriesR1K.LegendName = "run_1";
            seriesR1E.LegendName = "run_1";
            seriesR1t.LegendName = "run_1";

            seriesR2T.LegendName = "run_2";
            seriesR2P.LegendName = "run_2";
            seriesR2C.LegendName = "run_2";
            seriesR2V.LegendName = "run_2";
            seriesR2R.LegendName = "run_2";
            seriesR2K.LegendName = "run_2";
            seriesR2E.LegendName = "run_2";
            seriesR2t.LegendName = "run_2";

            seriesR3T.LegendName = "run_3";
            seriesR3P.LegendName = "run_3";
            seriesR3C.LegendName = "run_3";
            seriesR3V.LegendName = "run_3";
            seriesR3R.LegendName = "run_3";
            seriesR3K.LegendName = "run_3";
            seriesR3E.LegendName = "run_3";
            seriesR3t.LegendName = "run_3";

            // The Spacing of 0 set here is replaced by 5 in the styling loop below, which runs
            // over every legend.
            legendR1.Spacing = 0;
            legendR2.Spacing = 0;
            legendR3.Spacing = 0;
            legendR1.RowsCount = 4;
            legendR2.RowsCount = 4;
            legendR3.RowsCount = 4;
            this.fDynoChart.chartDyno.Legends[0].Visible = false;

            for (int i = 0; i < this.fDynoChart.chartDyno.Series.Count; i++)
            {
                // Transparent border color for every series, the extra one included; the border
                // width of 3 is set in a later loop.
                this.fDynoChart.chartDyno.Series[i].Style.Border.Color = Color.Transparent;
            }
            // AutoHighlight together with the HighlightInterior below gives each series a vertical
            // three-color gradient fill when it is highlighted.
            this.fDynoChart.chartDyno.AutoHighlight = true;

            foreach (ChartSeries series in this.fDynoChart.chartDyno.Series)
            {
                // A new color array and brush are created on each pass, so no two series share one
                // BrushInfo instance.
                Color[] colors = new Color[] { Color.FromArgb(255, 204, 68), Color.FromArgb(254, 234, 180), Color.FromArgb(250, 186, 13) };
                series.Style.HighlightInterior = new Syncfusion.Drawing.BrushInfo(GradientStyle.Vertical, colors);
            }
            // Redraws the chart with the series and highlight settings applied so far; legend
            // styling, axis assignment, palette and watermark are set after this point.
            fDynoChart.chartDyno.Refresh();

            Color[] lightColors = new Color[] { Color.White, Color.White, Color.White, Color.White, Color.FromArgb(189, 221, 253), Color.FromArgb(236, 241, 245) };

            // Styles every legend in the collection, not only the run legends; only the three run
            // legends are docked at the top centre.
            foreach (ChartLegend legend in this.fDynoChart.chartDyno.Legends)
            {
                if (legend.Name == "run_1" ||
                    legend.Name == "run_2" ||
                    legend.Name == "run_3"
                    )
                {
                    legend.Position = ChartDock.Top;
                    legend.Alignment = ChartAlignment.Center;
                }

                // These settings apply to every legend: a circle marker, bold white text, a grey
                // border, a Spacing of 5 and a visibility checkbox per item.
                legend.RepresentationType = ChartLegendRepresentationType.Circle;
                legend.Font = new Font("Segoe UI", 8.5f, FontStyle.Bold);
                legend.ForeColor = Color.White;
                legend.ShowBorder = true;
                legend.Border.ForeColor = Color.FromArgb(182, 182, 183);
                legend.Border.Width = 1f;
                legend.Spacing = 5;
                legend.ItemsAlignment = StringAlignment.Near;
                legend.ItemsTextAligment = Syncfusion.Windows.Forms.Chart.VerticalAlignment.Center;
                legend.TextAlignment = StringAlignment.Center;
                legend.VisibleCheckBox = true;
                foreach (ChartLegendItem item in legend.Items)
                {
                    // Per-item styling: regular 8-point white text and a representation Size of 32
                    // by 0 pixels for each item marker.
                    item.Font = new Font("Segoe UI", 8.0f, FontStyle.Regular);
                    item.TextColor = Color.White;
                    item.RepresentationSize = new Size(32, 0);
                }
            }


            /*
             ** Refresh the DockingManager layout
             */
            this.fDynoChart.chartDyno.DockingManager.LayoutMode = ChartLayoutMode.Wrap;
            // Antialiasing smooths the 3-pixel lines set further down.
            this.fDynoChart.chartDyno.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            /*
             ** Assign the ChartSeries Y values to the Chart axises
             */
            this.fDynoChart.chartDyno.Series[2].YAxis = current_YAxis;  //R1:Current
            // Indexes follow the Add order above: run 1 current and voltage are at 2 and 3, run
            // 2's at 10 and 11, and run 3's at 19 and 20 because the extra series at 16 shifts run
            // 3 up by one. Inserting or removing any series earlier in the method moves these
            // targets.
            this.fDynoChart.chartDyno.Series[3].YAxis = current_YAxis;  //R1:Voltage
            this.fDynoChart.chartDyno.Series[10].YAxis = current_YAxis;  //R2:Current
            this.fDynoChart.chartDyno.Series[11].YAxis = current_YAxis;  //R2:Voltage
            this.fDynoChart.chartDyno.Series[19].YAxis = current_YAxis;  //R3:Current
            this.fDynoChart.chartDyno.Series[20].YAxis = current_YAxis;  //R3:Voltage


            // The title names both quantities because current and voltage share this one axis.
            current_YAxis.Title = "Voltage and Current";
            current_YAxis.TitleFont = new Font("Verdana", 9.0f, FontStyle.Bold);
            // Every series, the extra one included, is set to Line, parsed case-insensitively from
            // the string, and given a 3-pixel border.
            for (int i = 0; i < this.fDynoChart.chartDyno.Series.Count; i++)
            {
                this.fDynoChart.chartDyno.Series[i].Type = (Syncfusion.Windows.Forms.Chart.ChartSeriesType)Enum.Parse(typeof(Syncfusion.Windows.Forms.Chart.ChartSeriesType), "Line", true);
                this.fDynoChart.chartDyno.Series[i].Style.Border.Width = 3;
            }

            /*
            ** Assign Chart Palette and a Watermark image
             */

            this.fDynoChart.chartDyno.Palette = (Syncfusion.Windows.Forms.Chart.ChartColorPalette)Enum.Parse(typeof(Syncfusion.Windows.Forms.Chart.ChartColorPalette), "Pastel", true);
            // The Pastel palette assigned just above supplies the series colors; the watermark
            // reuses the image from the form's watermarkWhite control at 50 opacity, at the far
            // corner on both axes, behind the data.
            this.fDynoChart.chartDyno.ChartArea.Watermark.Image = this.fDynoChart.watermarkWhite.Image;
            this.fDynoChart.chartDyno.ChartArea.Watermark.Opacity = 50;
            this.fDynoChart.chartDyno.ChartArea.Watermark.HorizontalAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Far;
            this.fDynoChart.chartDyno.ChartArea.Watermark.VerticalAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Far;
            this.fDynoChart.chartDyno.ChartArea.Watermark.ZOrder = Syncfusion.Windows.Forms.Chart.ChartWaterMarkOrder.Background;
            this.fDynoChart.chartDyno.ChartArea.YAxesLayoutMode = Syncfusion.Windows.Forms.Chart.ChartAxesLayoutMode.Stacking;

            // The chart is made visible only after setup is complete; setRPMvsTime then runs
            // against the built chart with all 25 series, the secondary axis and the run legends
            // in place.
            this.fDynoChart.chartDyno.Visible = true;
            setRPMvsTime();
        }
        #endregion
    }
}
