using System;
using System.Linq;
using System.Windows.Forms;
using miniPRO_Dyno_for_Windows.Properties;
using norvoTo;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace DynoTests
{
    /// <summary>
    /// Options: the settings edited in the Options window reach the chart axes and the gauges on
    /// Save, and again at the next start. Each test puts the default settings back when done.
    /// </summary>
    public class OptionsTests
    {
        [Fact]
        public void Save_applies_the_axis_ranges_and_the_RPM_gauge_scale()
        {
            try
            {
                using (Harness h = new Harness())
                {
                    // One options window at a time: a second click leaves the first one alone.
                    frmOptions options = OpenOptions(h);
                    h.Click("mnuBtnOptions");
                    Assert.Same(options, h.Get("fOptions"));
                    Assert.Single(h.Main.MdiChildren.OfType<frmOptions>());

                    // As the grid writes them while the user types.
                    Settings.Default.x_min = 2;
                    Settings.Default.x_max = 12;
                    Settings.Default.x_increments = 2;
                    Settings.Default.current_axis_min = 0;   // one end 0 is still a fixed range
                    Settings.Default.current_axis_max = 40;
                    Settings.Default.current_axis_increments = 10;
                    Settings.Default.y_min_si = 100;
                    Settings.Default.y_max_si = 600;
                    Settings.Default.y_increments_si = 50;
                    Settings.Default.gauge_RPM_maxVal = 30000;
                    Save(h, options);

                    ChartControl chart = h.Chart.chartDyno;
                    AssertRange(chart.PrimaryXAxis, 2, 12, 2);
                    AssertRange((ChartAxis)h.Get("current_YAxis"), 0, 40, 10);
                    // No units line yet: the metric (_si) values are used.
                    AssertRange(chart.PrimaryYAxis, 100, 600, 50);
                    Assert.Equal(30f, h.Gauges.gaugeRPM.MaximumValue);
                    Assert.Equal(3f, h.Gauges.gaugeRPM.MajorDifference);
                    // Save stored them, and the window is gone: Options opens a new one.
                    Settings.Default.Reload();
                    Assert.Equal(12f, Settings.Default.x_max);
                    Assert.Null(h.Get("fOptions"));
                    Assert.NotSame(options, OpenOptions(h));
                }
            }
            finally { RestoreDefaults(); }
        }

        [Fact]
        public void Zero_min_and_max_make_an_axis_automatic_and_the_grid_refuses_values_that_are_no_numbers()
        {
            try
            {
                using (Harness h = new Harness())
                {
                    ChartControl chart = h.Chart.chartDyno;
                    foreach (ChartAxis axis in new[] { chart.PrimaryXAxis, chart.PrimaryYAxis, (ChartAxis)h.Get("current_YAxis") })
                        axis.RangeType = ChartAxisRangeType.Set;
                    frmOptions options = OpenOptions(h);

                    // Typed into the grid as the user would: text that is no number of the
                    // setting's type is refused and the setting keeps its value.
                    GridItem entry = GridEntry(options, "gauge_RPM_maxVal");
                    object[] args = { "30k", null };
                    Assert.False((bool)entry.GetType().GetMethod("SetValue").Invoke(entry, args));
                    Assert.False(string.IsNullOrEmpty((string)args[1]));
                    Assert.Equal(20000, Settings.Default.gauge_RPM_maxVal);
                    args = new object[] { "3.5", null };
                    Assert.False((bool)entry.GetType().GetMethod("SetValue").Invoke(entry, args));
                    Assert.Equal(20000, Settings.Default.gauge_RPM_maxVal);
                    // A number is taken.
                    Assert.True((bool)entry.GetType().GetMethod("SetValue").Invoke(entry, new object[] { "40000", null }));
                    Assert.Equal(40000, Settings.Default.gauge_RPM_maxVal);

                    // x, y and current axis settings are 0 and 0 (the defaults) with increments set.
                    Settings.Default.x_increments = 5;
                    Save(h, options);

                    Assert.Equal(ChartAxisRangeType.Auto, chart.PrimaryXAxis.RangeType);
                    Assert.Equal(ChartAxisRangeType.Auto, chart.PrimaryYAxis.RangeType);
                    Assert.Equal(ChartAxisRangeType.Auto, ((ChartAxis)h.Get("current_YAxis")).RangeType);
                    Assert.Equal(40f, h.Gauges.gaugeRPM.MaximumValue);
                    Assert.Equal(4f, h.Gauges.gaugeRPM.MajorDifference);
                }
            }
            finally { RestoreDefaults(); }
        }

        [Fact]
        public void Save_after_an_English_line_applies_the_English_gauge_scales_and_Y_axis()
        {
            try
            {
                using (Harness h = new Harness())
                {
                    h.Receive(Lines.Line(rpm: 5000, units: 2));
                    Assert.Equal("Units: English (lb·ft, hp)", h.Main.mnuStatus.Panels[3].Text);

                    frmOptions options = OpenOptions(h);
                    Settings.Default.gauge_Power_out_maxVal_std = 5;
                    Settings.Default.gauge_Power_out_majorD_std = 0.5f;
                    Settings.Default.gauge_Torque_maxVal_std = 3;
                    Settings.Default.gauge_Torque_majorD_std = 0.25f;
                    Settings.Default.y_min_std = 0;
                    Settings.Default.y_max_std = 10;
                    Settings.Default.y_increments_std = 2;
                    // Metric values that must not be taken.
                    Settings.Default.gauge_Power_out_maxVal_si = 700;
                    Settings.Default.gauge_Torque_maxVal_si = 800;
                    Settings.Default.y_max_si = 900;
                    Save(h, options);

                    Assert.Equal(5f, h.Gauges.gaugePower_out.MaximumValue);
                    Assert.Equal(0.5f, h.Gauges.gaugePower_out.MajorDifference);
                    Assert.Equal(3f, h.Gauges.gaugeTorque.MaximumValue);
                    Assert.Equal(0.25f, h.Gauges.gaugeTorque.MajorDifference);
                    AssertRange(h.Chart.chartDyno.PrimaryYAxis, 0, 10, 2);
                }
            }
            finally { RestoreDefaults(); }
        }

        [Fact]
        public void Saved_options_are_applied_again_at_the_next_start()
        {
            try
            {
                Settings.Default.x_min = 1;
                Settings.Default.x_max = 31;
                Settings.Default.x_increments = 5;
                Settings.Default.current_axis_min = 5;
                Settings.Default.current_axis_max = 25;
                Settings.Default.current_axis_increments = 5;
                Settings.Default.gauge_RPM_maxVal = 30000;
                Settings.Default.Save();
                // What a new start reads: the stored values, not the ones in memory.
                Settings.Default.x_max = 99;
                Settings.Default.Reload();

                using (Harness h = new Harness())
                {
                    AssertRange(h.Chart.chartDyno.PrimaryXAxis, 1, 31, 5);
                    AssertRange((ChartAxis)h.Get("current_YAxis"), 5, 25, 5);
                    Assert.Equal(30f, h.Gauges.gaugeRPM.MaximumValue);
                    Assert.Equal(3f, h.Gauges.gaugeRPM.MajorDifference);
                }
            }
            finally { RestoreDefaults(); }
        }

        private static frmOptions OpenOptions(Harness h)
        {
            h.Click("mnuBtnOptions");
            frmOptions options = (frmOptions)h.Get("fOptions");
            Assert.NotNull(options);
            Assert.True(options.Visible);
            return options;
        }

        private static void Save(Harness h, frmOptions options)
        {
            options.btnSave.PerformClick();
            Harness.Pump();
        }

        /// <summary>The grid's entry of a setting, as the user selects it in the Options window.</summary>
        private static GridItem GridEntry(frmOptions options, string name)
        {
            GridItem root = options.propertyGrid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            return root.GridItems.Cast<GridItem>().Single(g => g.Label == name);
        }

        private static void AssertRange(ChartAxis axis, double min, double max, double interval)
        {
            Assert.Equal(ChartAxisRangeType.Set, axis.RangeType);
            Assert.Equal((min, max, interval), (axis.Range.Min, axis.Range.Max, axis.Range.Interval));
        }

        private static void RestoreDefaults()
        {
            Settings.Default.Reset();
            Settings.Default.Save();
        }
    }
}
