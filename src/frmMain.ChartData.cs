/*
 * Builds the dyno chart on fDynoChart from scratch. InitializeChartData clears the chart's series
 * and binds line series to the tables TBL_RUN_1, TBL_RUN_2 and TBL_RUN_3 of the data set dynoDs.
 * It then adds the secondary axis current_YAxis, one legend per run, highlight and border styling,
 * and a watermark. Each series gets its own ChartDataBindModel that names one X column and one Y
 * column; the form field model is overwritten for every series and ends up holding the last one
 * built. Axis assignment near the end picks series by their position in the Series collection, so
 * the order in which series are added matters. After the chart is made visible, control passes to
 * setRPMvsTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norvoTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
#region Chartinit

		// ---------------------------
		// Dyno run chart data fiddling
		// ---------------------------
		public void InitializeChartData()
		{
			//Run_1
			fDynoChart.chartDyno.Indexed = false;
			// Only series are cleared here, so run 1 starts at index 0 and the later index-based
			// axis assignments line up. Nothing in this method removes axes or legends added by an
			// earlier call, so each call adds current_YAxis and three more run legends again.
			fDynoChart.chartDyno.Series.Clear();
			// The default legend gets circle markers and three rows here. The styling loop further
			// down later sets RepresentationType to Line on every legend in Legends, and
			// Legends[0] is hidden.
			fDynoChart.chartDyno.Legend.RowsCount = 3;
			fDynoChart.chartDyno.Legend.ShowBorder = true;
			fDynoChart.chartDyno.Legend.Text = "Dyno Run Legend";
			fDynoChart.chartDyno.Legend.Border.ForeColor = Color.White;
			fDynoChart.chartDyno.Legend.Border.BackColor = Color.White;
			fDynoChart.chartDyno.Legend.RepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.Circle;
			fDynoChart.chartDyno.Series3D = false;
			fDynoChart.chartDyno.ToolBar.Visible = false;
			// Every series follows the same pattern: use Name as its display Text, bind a new
			// model to one run table with XName and YNames naming its columns, draw it as a line
			// without a shadow, then add it. Run 1 torque, at index 0, is plotted against rpm.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1TorqueSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1TorqueSeries.Name = "R1: Torque";
			Run_1TorqueSeries.Text = Run_1TorqueSeries.Name;
			// The field model only holds a reference while a series is being set up. Assigning a
			// new model to it leaves the SeriesModel of the series added before unchanged.
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "rpm";
			model.YNames = new string[] {"torque"};
			Run_1TorqueSeries.SeriesModel = model;
			Run_1TorqueSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			// With sorting off, the line follows the rows of the table in the order they appear.
			Run_1TorqueSeries.SortPoints = false;
			Run_1TorqueSeries.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.Y;
			Run_1TorqueSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1TorqueSeries);
			
			// Index 1 is run 1 power out, plotted against rpm.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1Power_outSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1Power_outSeries.Name = "R1: Power Out";
			Run_1Power_outSeries.Text = Run_1Power_outSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "rpm";
			model.YNames = new string[] {"power_out"};
			Run_1Power_outSeries.SeriesModel = model;
			Run_1Power_outSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1Power_outSeries.SortPoints = false;
			Run_1Power_outSeries.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.Y;
			Run_1Power_outSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1Power_outSeries);	
		
			// Index 2 is run 1 current, plotted against rpm; it is one of the six series moved to
			// current_YAxis further down.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1CurrentSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1CurrentSeries.Name = "R1: Current";
			Run_1CurrentSeries.Text = Run_1CurrentSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "rpm";
			model.YNames = new string[] {"current"};
			Run_1CurrentSeries.SeriesModel = model;
			Run_1CurrentSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1CurrentSeries.SortPoints = false;
			Run_1CurrentSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1CurrentSeries);

			// Index 3 is run 1 voltage, plotted against time rather than rpm; it is also moved to
			// current_YAxis.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1VoltageSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1VoltageSeries.Name = "R1: Voltage";
			Run_1VoltageSeries.Text = Run_1VoltageSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "time";
			model.YNames = new string[] {"voltage"};
			Run_1VoltageSeries.SeriesModel = model;
			Run_1VoltageSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1VoltageSeries.SortPoints = false;
			Run_1VoltageSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1VoltageSeries);

			// Index 4 is run 1 rpm against time. It is the only run 1 series sorted by X, so its
			// line is drawn in time order even if rows arrive out of order.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1RpmSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1RpmSeries.Name = "R1: RPM";
			Run_1RpmSeries.Text = Run_1RpmSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "time";
			model.YNames = new string[] {"rpm"};
			Run_1RpmSeries.SeriesModel = model;
			Run_1RpmSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1RpmSeries.SortPoints = true;
			Run_1RpmSeries.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
			Run_1RpmSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1RpmSeries);

			// Index 5 is the kV column, plotted against time.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1KVSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1KVSeries.Name = "R1: kV";
			Run_1KVSeries.Text = Run_1KVSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "time";
			model.YNames = new string[] {"kV"};
			Run_1KVSeries.SeriesModel = model;
			Run_1KVSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1KVSeries.SortPoints = false;
			Run_1KVSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1KVSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1EfficiencySeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1EfficiencySeries.Name = "R1: Efficiency";
			Run_1EfficiencySeries.Text = Run_1EfficiencySeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			// The efficiency series (index 6) names its X column "RPM" in upper case, while
			// torque, power and current use "rpm". Any column rename must be checked against both
			// spellings.
			model.XName = "RPM";
			model.YNames = new string[] {"efficiency"};
			Run_1EfficiencySeries.SeriesModel = model;
			Run_1EfficiencySeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1EfficiencySeries.SortPoints = false;
			Run_1EfficiencySeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1EfficiencySeries);

			// Index 7, the last run 1 series, is time against "RPM", with sorting on and no SortBy
			// set.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_1TimeSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_1TimeSeries.Name = "R1: Time";
			Run_1TimeSeries.Text = Run_1TimeSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_1);
			model.XName = "RPM";
			model.YNames = new string[] {"time"};
			Run_1TimeSeries.SeriesModel = model;
			Run_1TimeSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_1TimeSeries.SortPoints = true;
			Run_1TimeSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_1TimeSeries);

/////////////////////////////////////////////////////////////////////////////////////////////

	//Run_2
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2TorqueSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			// Run 2 repeats the run 1 layout at indices 8 to 15, bound to TBL_RUN_2; its torque
			// and power series set no SortBy.
			Run_2TorqueSeries.Name = "R2: Torque";
			Run_2TorqueSeries.Text = Run_2TorqueSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "rpm";
			model.YNames = new string[] {"torque"};
			Run_2TorqueSeries.SeriesModel = model;
			Run_2TorqueSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2TorqueSeries.SortPoints = false;
			Run_2TorqueSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2TorqueSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2Power_outSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2Power_outSeries.Name = "R2: Power Out";
			Run_2Power_outSeries.Text = Run_2Power_outSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "rpm";
			model.YNames = new string[] {"power_out"};
			Run_2Power_outSeries.SeriesModel = model;
			Run_2Power_outSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2Power_outSeries.SortPoints = false;
			Run_2Power_outSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2Power_outSeries);	
		
			// Index 10 is run 2 current, which is later moved to current_YAxis.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2CurrentSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2CurrentSeries.Name = "R2: Current";
			Run_2CurrentSeries.Text = Run_2CurrentSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "rpm";
			model.YNames = new string[] {"current"};
			Run_2CurrentSeries.SeriesModel = model;
			Run_2CurrentSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2CurrentSeries.SortPoints = false;
			Run_2CurrentSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2CurrentSeries);

			// Index 11 is run 2 voltage against time, which is also moved to current_YAxis.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2VoltageSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2VoltageSeries.Name = "R2: Voltage";
			Run_2VoltageSeries.Text = Run_2VoltageSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "time";
			model.YNames = new string[] {"voltage"};
			Run_2VoltageSeries.SeriesModel = model;
			Run_2VoltageSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2VoltageSeries.SortPoints = false;
			Run_2VoltageSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2VoltageSeries);

			// Index 12 is run 2 rpm against time, sorted by X like the run 1 rpm series.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2RpmSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2RpmSeries.Name = "R2: RPM";
			Run_2RpmSeries.Text = Run_2RpmSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "time";
			model.YNames = new string[] {"rpm"};
			Run_2RpmSeries.SeriesModel = model;
			Run_2RpmSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2RpmSeries.SortPoints = true;
			Run_2RpmSeries.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
			Run_2RpmSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2RpmSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2KVSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2KVSeries.Name = "R2: kV";
			Run_2KVSeries.Text = Run_2KVSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "time";
			model.YNames = new string[] {"kV"};
			Run_2KVSeries.SeriesModel = model;
			Run_2KVSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2KVSeries.SortPoints = false;
			Run_2KVSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2KVSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2EfficiencySeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2EfficiencySeries.Name = "R2: Efficiency";
			Run_2EfficiencySeries.Text = Run_2EfficiencySeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			model.XName = "RPM";
			model.YNames = new string[] {"efficiency"};
			Run_2EfficiencySeries.SeriesModel = model;
			Run_2EfficiencySeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2EfficiencySeries.SortPoints = false;
			Run_2EfficiencySeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2EfficiencySeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_2TimeSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_2TimeSeries.Name = "R2: Time";
			Run_2TimeSeries.Text = Run_2TimeSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_2);
			// The run 2 time series (index 15) uses the "Sample" column as X, where the run 1 time
			// series uses "RPM".
			model.XName = "Sample";
			model.YNames = new string[] {"time"};
			Run_2TimeSeries.SeriesModel = model;
			Run_2TimeSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_2TimeSeries.SortPoints = true;
			Run_2TimeSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_2TimeSeries);
			
////////////////////////////////////////////

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3RpmSeries_BUGBUG = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			// An extra series of rpm against time, bound to TBL_RUN_3, is added before run 3's own
			// eight series. It takes index 16 and moves every run 3 series one slot later than the
			// run 1 and run 2 pattern. Unlike "R3: RPM" it is unsorted, and it never receives a
			// LegendName.
			Run_3RpmSeries_BUGBUG.Name = "BUG BUG";
			Run_3RpmSeries_BUGBUG.Text = Run_3RpmSeries_BUGBUG.Name;
			
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "time";
			model.YNames = new string[] {"rpm"};
			Run_3RpmSeries_BUGBUG.SeriesModel = model;
			Run_3RpmSeries_BUGBUG.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3RpmSeries_BUGBUG.SortPoints = false;
			Run_3RpmSeries_BUGBUG.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3RpmSeries_BUGBUG);
			
			// Index 17 is run 3 torque, the first of the eight-series pattern bound to TBL_RUN_3.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3TorqueSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3TorqueSeries.Name = "R3: Torque";
			Run_3TorqueSeries.Text = Run_3TorqueSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "rpm";
			model.YNames = new string[] {"torque"};
			Run_3TorqueSeries.SeriesModel = model;
			Run_3TorqueSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3TorqueSeries.SortPoints = false;
			Run_3TorqueSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3TorqueSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3Power_outSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3Power_outSeries.Name = "R3: Power Out";
			Run_3Power_outSeries.Text = Run_3Power_outSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "rpm";
			model.YNames = new string[] {"power_out"};
			Run_3Power_outSeries.SeriesModel = model;
			Run_3Power_outSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3Power_outSeries.SortPoints = false;
			Run_3Power_outSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3Power_outSeries);	
		
			// Index 19, not 18, is run 3 current, because of the extra series at 16.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3CurrentSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3CurrentSeries.Name = "R3: Current";
			Run_3CurrentSeries.Text = Run_3CurrentSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "rpm";
			model.YNames = new string[] {"current"};
			Run_3CurrentSeries.SeriesModel = model;
			Run_3CurrentSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3CurrentSeries.SortPoints = false;
			Run_3CurrentSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3CurrentSeries);

			// Index 20 is run 3 voltage, plotted against time.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3VoltageSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3VoltageSeries.Name = "R3: Voltage";
			Run_3VoltageSeries.Text = Run_3VoltageSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "time";
			model.YNames = new string[] {"voltage"};
			Run_3VoltageSeries.SeriesModel = model;
			Run_3VoltageSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3VoltageSeries.SortPoints = false;
			Run_3VoltageSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3VoltageSeries);

			// Index 21 uses the same columns as the extra series at index 16 but is sorted by X.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3RpmSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3RpmSeries.Name = "R3: RPM";
			Run_3RpmSeries.Text = Run_3RpmSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "time";
			model.YNames = new string[] {"rpm"};
			Run_3RpmSeries.SeriesModel = model;
			Run_3RpmSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3RpmSeries.SortPoints = true;
			Run_3RpmSeries.SortBy = Syncfusion.Windows.Forms.Chart.ChartSeriesSortingType.X;
			Run_3RpmSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3RpmSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3KVSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3KVSeries.Name = "R3: kV";
			Run_3KVSeries.Text = Run_3KVSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "time";
			model.YNames = new string[] {"kV"};
			Run_3KVSeries.SeriesModel = model;
			Run_3KVSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3KVSeries.SortPoints = false;
			Run_3KVSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3KVSeries);

			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3EfficiencySeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3EfficiencySeries.Name = "R3: Efficiency";
			Run_3EfficiencySeries.Text = Run_3EfficiencySeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "RPM";
			model.YNames = new string[] {"efficiency"};
			Run_3EfficiencySeries.SeriesModel = model;
			Run_3EfficiencySeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3EfficiencySeries.SortPoints = false;
			Run_3EfficiencySeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3EfficiencySeries);

			// Index 24 is the last series. The total count is 25 (8 + 8 + 9), and the later loops
			// over Series.Count cover all of them.
			Syncfusion.Windows.Forms.Chart.ChartSeries Run_3TimeSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
			Run_3TimeSeries.Name = "R3: Time";
			Run_3TimeSeries.Text = Run_3TimeSeries.Name;
			model = new Syncfusion.Windows.Forms.Chart.ChartDataBindModel(dynoDs, TBL_RUN_3);
			model.XName = "Sample";
			model.YNames = new string[] {"time"};
			Run_3TimeSeries.SeriesModel = model;
			Run_3TimeSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
			Run_3TimeSeries.SortPoints = true;
			Run_3TimeSeries.Style.DisplayShadow = false;
			fDynoChart.chartDyno.Series.Add(Run_3TimeSeries);
						
			//current_YAxis
			current_YAxis.DrawGrid = true;
			// current_YAxis is a form field set up here and added to Axes. OpposedPosition places
			// it opposite the primary Y axis, and the six current and voltage series are attached
			// to it later.
			current_YAxis.HidePartialLabels = true;
			current_YAxis.OpposedPosition = true;
			current_YAxis.LabelIntersectAction = Syncfusion.Windows.Forms.Chart.ChartLabelIntersectAction.Wrap;
			// LineType.ForeColor is set here and again a few lines below to the same color.
			current_YAxis.LineType.ForeColor = Color.FromArgb(213,219,204);
			current_YAxis.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
			current_YAxis.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Vertical;
			// Grid lines use a linear gradient pen between two colors at alpha 250 of 255, with
			// width 0.
			current_YAxis.GridLineType.BackColor = Color.FromArgb(250,209,150,150) ;
			current_YAxis.GridLineType.ForeColor = Color.FromArgb(250,230,193,193) ;
			current_YAxis.GridLineType.PenType = System.Drawing.Drawing2D.PenType.LinearGradient;
			current_YAxis.GridLineType.Width = 0;
			current_YAxis.LineType.ForeColor = Color.FromArgb(213,219,204);
			// The axis is added to the chart before any series refers to it. The Stacking Y-axis
			// layout set at the end of the method applies to it along with the primary axis.
			fDynoChart.chartDyno.Axes.Add(current_YAxis);

			// legends
			Syncfusion.Windows.Forms.Chart.ChartLegend Run_1Legend = new Syncfusion.Windows.Forms.Chart.ChartLegend(fDynoChart.chartDyno);
			// There is one legend per run, each bound to this chart and captioned from desc_Run1,
			// desc_Run2 and desc_Run3. Series are tied to them below by matching LegendName to the
			// legend's Name, so "run_1", "run_2" and "run_3" must stay identical in both places.
			Syncfusion.Windows.Forms.Chart.ChartLegend Run_2Legend = new Syncfusion.Windows.Forms.Chart.ChartLegend(fDynoChart.chartDyno);
			Syncfusion.Windows.Forms.Chart.ChartLegend Run_3Legend = new Syncfusion.Windows.Forms.Chart.ChartLegend(fDynoChart.chartDyno);
			Run_1Legend.Name = "run_1";
			Run_2Legend.Name = "run_2";
			Run_3Legend.Name = "run_3";
			Run_1Legend.Text = desc_Run1;
			Run_2Legend.Text = desc_Run2;
			Run_3Legend.Text = desc_Run3;
			
			fDynoChart.chartDyno.Legends.Add(Run_1Legend);
			fDynoChart.chartDyno.Legends.Add(Run_2Legend);
			fDynoChart.chartDyno.Legends.Add(Run_3Legend);

			// Legend membership is set by string, so each value here must equal a Name given
			// above.
			Run_1TorqueSeries.LegendName = "run_1";
			Run_1Power_outSeries.LegendName = "run_1";
			Run_1CurrentSeries.LegendName = "run_1";
			Run_1VoltageSeries.LegendName = "run_1";
			Run_1RpmSeries.LegendName = "run_1";
			Run_1KVSeries.LegendName = "run_1";
			Run_1EfficiencySeries.LegendName = "run_1";
			Run_1TimeSeries.LegendName = "run_1";
			
			Run_2TorqueSeries.LegendName = "run_2";
			Run_2Power_outSeries.LegendName = "run_2";
			Run_2CurrentSeries.LegendName = "run_2";
			Run_2VoltageSeries.LegendName = "run_2";
			Run_2RpmSeries.LegendName = "run_2";
			Run_2KVSeries.LegendName = "run_2";
			Run_2EfficiencySeries.LegendName = "run_2";
			Run_2TimeSeries.LegendName = "run_2";

			// The extra run 3 series at index 16 is not part of this list.
			Run_3TorqueSeries.LegendName = "run_3";
			Run_3Power_outSeries.LegendName = "run_3";
			Run_3CurrentSeries.LegendName = "run_3";
			Run_3VoltageSeries.LegendName = "run_3";
			Run_3RpmSeries.LegendName = "run_3";
			Run_3KVSeries.LegendName = "run_3";
			Run_3EfficiencySeries.LegendName = "run_3";
			Run_3TimeSeries.LegendName = "run_3";

			// Spacing 0 is overwritten with 5 by the styling loop below, which visits every
			// legend. RowsCount 4 is not touched there and stays.
			Run_1Legend.Spacing = 0;
			Run_2Legend.Spacing = 0;
			Run_3Legend.Spacing = 0;
			Run_1Legend.RowsCount = 4;
			Run_2Legend.RowsCount = 4;
			Run_3Legend.RowsCount = 4;
			// This hides whichever legend is first in Legends; the three run legends were appended
			// after any legends already present.
			fDynoChart.chartDyno.Legends[0].Visible = false;

			// Borders are made transparent on all 25 series. The width of 3 set near the end
			// applies to this transparent border.
			for (int idx = 0; idx  < fDynoChart.chartDyno.Series.Count; idx++)
			{
				fDynoChart.chartDyno.Series[idx].Style.Border.Color = Color.Transparent;
			}
			// With AutoHighlight on, every series gets the same three-stop forward-diagonal
			// gradient as its HighlightInterior.
			fDynoChart.chartDyno.AutoHighlight = true;			
			foreach (Syncfusion.Windows.Forms.Chart.ChartSeries currentSeries in fDynoChart.chartDyno.Series)
			{
	            // The color array is rebuilt on each pass; its three entries are the gradient
	            // stops, in order.
	            Color[] colors = new Color [] {Color.FromArgb(255, 204, 68), Color.FromArgb(254, 234, 180),
				Color.FromArgb(250, 186, 13)};
		    	currentSeries.Style.HighlightInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, colors);
			}
			// Refresh runs with the series and legends configured so far, and the legend styling
			// follows it.
			fDynoChart.chartDyno.Refresh();
			foreach (Syncfusion.Windows.Forms.Chart.ChartLegend myLegend in fDynoChart.chartDyno.Legends)
			{
				// Only the three run legends are docked right and centred. Every legend, including
				// the hidden first one, gets the rest of the styling below.
				if(myLegend.Name == "run_1" || myLegend.Name == "run_2" || myLegend.Name == "run_3")
				{
					myLegend.Position =Syncfusion.Windows.Forms.Chart.ChartDock.Right;
					myLegend.Alignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Center;
				}
				myLegend.RepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.Line;
				myLegend.Font = new Font("Segoe UI",8.5f,FontStyle.Bold);
				myLegend.ForeColor = Color.White;
				myLegend.ShowBorder = true;
				myLegend.Border.ForeColor = Color.FromArgb(182,182,183);
				myLegend.Border.Width = 1;
				// This replaces the Spacing of 0 set earlier on the run legends.
				myLegend.Spacing = 5;				
				myLegend.ItemsAlignment = System.Drawing.StringAlignment.Near;
				myLegend.ItemsTextAligment = Syncfusion.Windows.Forms.Chart.VerticalAlignment.Center;
				myLegend.TextAlignment = System.Drawing.StringAlignment.Center;	
				myLegend.VisibleCheckBox = true;
				// Item fonts, colors and sizes reach only the items present in each legend's Items
				// at this point.
				foreach (Syncfusion.Windows.Forms.Chart.ChartLegendItem myLegendItem in myLegend.Items)
				{
					myLegendItem.Font = new Font("Segoe UI",8.0f,FontStyle.Regular);
					myLegendItem.TextColor = Color.White;
					myLegendItem.RepresentationSize = new System.Drawing.Size(32,0);	
				}
				// These two chart-wide settings are assigned on every pass with the same values,
				// so the result matches setting them once. They run only because Legends holds at
				// least the three run legends.
				fDynoChart.chartDyno.DockingManager.LayoutMode =   Syncfusion.Windows.Forms.Chart.ChartLayoutMode.Wrap;
				fDynoChart.chartDyno.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 	
			}

			// These indices follow the add order above. Run 1 current and voltage are 2 and 3; run
			// 2's are 8+2=10 and 8+3=11; run 3's are 17+2=19 and 17+3=20 because of the extra
			// series at 16. Inserting, removing or reordering any earlier series means updating
			// every index here.
			fDynoChart.chartDyno.Series[2].YAxis = current_YAxis; //run 1 current
			fDynoChart.chartDyno.Series[3].YAxis = current_YAxis; //run 1 voltage

			fDynoChart.chartDyno.Series[10].YAxis = current_YAxis;  //run 2 current
			fDynoChart.chartDyno.Series[11].YAxis = current_YAxis; //run 2 voltage

			fDynoChart.chartDyno.Series[19].YAxis = current_YAxis;  //run 3 current
			fDynoChart.chartDyno.Series[20].YAxis = current_YAxis;  //run 3 voltage
	
			// This is the title of the secondary axis shared by the six current and voltage
			// series.
			current_YAxis.Title = "Voltage (V) and Current (A)";
			
			current_YAxis.TitleFont = new Font("Verdana",9, FontStyle.Bold);

			// This repeats the Line type every series already has and gives all 25 a border width
			// of 3.
			for(int idx = 0; idx < fDynoChart.chartDyno.Series.Count; idx++)
			{
				fDynoChart.chartDyno.Series[idx].Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
				fDynoChart.chartDyno.Series[idx].Style.Border.Width = 3; 
			}
			// Series colors come from the Pastel palette, since no series in this method sets its
			// own interior color.
			fDynoChart.chartDyno.Palette = Syncfusion.Windows.Forms.Chart.ChartColorPalette.Pastel;
			
			// The watermark reuses the image of fDynoChart.watermarkWhite at opacity 50, aligned
			// Far on both axes and drawn behind the series.
			fDynoChart.chartDyno.ChartArea.Watermark.Image = fDynoChart.watermarkWhite.Image;
			fDynoChart.chartDyno.ChartArea.Watermark.Opacity = 50;
			fDynoChart.chartDyno.ChartArea.Watermark.HorizontalAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Far;
			fDynoChart.chartDyno.ChartArea.Watermark.VerticalAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Far;
			fDynoChart.chartDyno.ChartArea.Watermark.ZOrder = Syncfusion.Windows.Forms.Chart.ChartWaterMarkOrder.Behind;
			
			// All Y axes, including current_YAxis, use the Stacking layout mode.
			fDynoChart.chartDyno.ChartArea.YAxesLayoutMode = Syncfusion.Windows.Forms.Chart.ChartAxesLayoutMode.Stacking;
			// The chart is shown only after all series, axes and legends are set up.
			fDynoChart.chartDyno.Visible = true;
			// setRPMvsTime is called last, once the chart is fully built and visible.
			setRPMvsTime();
		}
		#endregion Chartinit
	}
}
