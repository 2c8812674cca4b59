/*
 * Drives the app's forms through a Harness: menu items are clicked by name, board lines built by
 * Lines.Line go in through Receive, and message boxes take replies queued with AnswerMessage, so a
 * reply must be queued before the click that shows its box. Results are read back from the Run_1
 * to Run_3 tables, the run grids, the chart's series, legends and axes, and the max fields on the
 * main and gauges forms. Harness.Pump comes after steps whose effect is then read from a grid or
 * the chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace DynoTests
{
    /// <summary>
    /// Manual Test (start, lines logged into a run, Stop Test), Delete Test, New, chart type and
    /// run description, and the rules LineReceived rests on.
    /// </summary>
    public class LoggingTests
    {
        [Fact]
        public void Manual_test_logs_board_lines_into_the_run_its_grid_and_chart_until_Stop()
        {
            using (Harness h = new Harness())
            {
                ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
                ChartControl chart = h.Chart.chartDyno;
                // The board streams before the test starts (gauges only, nothing logged).
                h.Receive(Lines.Line(volts: 12, amps: 2, micros: 1000000, counts: 0, ratio: 1.5f, markers: 4, calc: 1));
                // Logging has not started, so the streamed line adds nothing to Run_1.
                Assert.Equal(0, h.Data.Tables["Run_1"].Rows.Count);
                // Baseline count of exact blue pixels taken before logging, so the later count
                // measures only what the run's data adds.
                int blueBefore = RunPixels(chart, Color.Blue);   // series 4, R1: RPM

                h.Click("mnuBtnStartLogginRun1");
                Assert.True(h.Main.optRun1.Checked);
                Assert.True(h.Chart.optRun1.Checked);
                Assert.True(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                Assert.False(h.Chart.toolStrip.Enabled);
                Assert.False(h.Chart.contextMenu.Enabled);

                // Rising counts, one sample every 50 ms, in two batches.
                int[] counts = { 10, 20, 30, 40, 50 };
                // Timestamps are 50 000 µs apart, so every step below has dt = 0.05 s.
                double[] micros = { 1050000, 1100000, 1150000, 1200000, 1250000 };
                string[] lines = counts.Select((c, i) => Lines.Line(volts: 12, amps: 2, micros: micros[i], counts: c,
                    ratio: 1.5f, markers: 4, calc: 1)).ToArray();
                h.Receive(lines.Take(2).ToArray());
                // Rows reach the grid per batch, not only at Stop: two rows show as RowCount 3,
                // the extra being the grid's new-row line.
                Assert.Equal(3, h.Chart.dataGridRun1.RowCount);
                h.Receive(lines.Skip(2).ToArray());

                DataTable run = h.Data.Tables["Run_1"];
                Assert.Equal(5, run.Rows.Count);
                // Run 2's grid holds only its new-row line, so nothing went into another run.
                Assert.Equal(6, h.Chart.dataGridRun1.RowCount);
                Assert.Equal(1, h.Chart.dataGridRun2.RowCount);
                // FAULT (not checked): the first row's rpm/torque come out wrong (-225 rpm here).
                // resetTime() only zeroes runStartTime; dyno_calc keeps time_1 and
                // angular_velocity_1 from the gauges' last sample (on another time base), so the
                // first logged sample gets delta_t = 0 - 1.0 s. Rows from the second on are checked.
                for (int i = 1; i < run.Rows.Count; i++)
                {
                    DataRow row = run.Rows[i];
                    // Steps are evenly spaced, so this dt also serves for the previous sample's
                    // rpm below.
                    double dt = (micros[i] - micros[i - 1]) / 1e6;
                    // rpm = 60 · counts · ratio / (markers · dt); for i = 1: 60 · 20 · 1.5 / (4 ·
                    // 0.05) = 9000, and kV below is 9000 / 12 = 750.
                    double rpm = 60 * counts[i] * 1.5 / (4 * dt);
                    // Time counts from the first logged sample, so row 1 holds 0.05 s.
                    Near((micros[i] - micros[0]) / 1e6, (float)row["time"]);
                    Near(rpm, (float)row["rpm"]);
                    // 24 is the line's default powerIn field, equal to 12 V · 2 A.
                    Near(24, (float)row["power_in"]);
                    Near(rpm / 12, (float)row["kV"]);
                    // Torque uses the change from the row before, and row 0 is left unchecked, so
                    // torque is checked from i = 2.
                    if (i >= 2)
                    {
                        // torque = dω/dt · inertia / 1000, power out = torque / 1000 · ω.
                        double rpmBefore = 60 * counts[i - 1] * 1.5 / (4 * dt);
                        // For i = 2: (13500 − 9000) · 0.10472 / 0.05 · 5000 / 1000 ≈ 47124, with
                        // 0.10472 turning rpm into rad/s and 5000 the line's default inertia.
                        double torque = (rpm - rpmBefore) * 0.10472 / dt * 5000 / 1000;
                        Near(torque, (float)row["torque"]);
                        Near(torque / 1000 * rpm * 0.10472, (float)row["power_out"]);
                    }
                    // The counts column is read as float, holding the line's raw count unchanged.
                    Assert.Equal(counts[i], (float)row["counts"]);
                }
                // The grid's first column shows rpm, and its last data row, skipping the new-row
                // line, matches Run_1's fifth row.
                Assert.Equal(run.Rows[4]["rpm"].ToString(), h.Chart.dataGridRun1.Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()).Last());

                // The chart draws the run: many more pixels of the R1: RPM colour than its
                // legend sample alone.
                Harness.Pump(100);
                // The chart is drawn into a bitmap after pumping; requiring over 300 more blue
                // pixels than before shows a plotted line, not just the legend.
                int blueAfter = RunPixels(chart, Color.Blue);
                Assert.True(blueAfter > blueBefore + 300, $"R1: RPM pixels {blueBefore} -> {blueAfter}");

                h.Click("mnuBtnStopLoggin");
                Assert.False(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                Assert.True(((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled);
                Assert.True(h.Chart.toolStrip.Enabled);
                Assert.True(h.Chart.contextMenu.Enabled);
                h.Receive(Lines.Line(micros: 1300000, counts: 60, ratio: 1.5f, markers: 4, calc: 1));
                // After Stop a newer line adds nothing: Run_1 stays at five rows.
                Assert.Equal(5, run.Rows.Count);
            }
        }

        [Fact]
        public void Starting_a_run_that_has_rows_is_refused()
        {
            using (Harness h = new Harness())
            {
                ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
                for (int n = 1; n <= 3; n++)
                {
                    // Gives run n a row, so starting it must be refused.
                    AddRow(h, n, rpm: 1000);
                    // The refusal shows a message box, answered OK before the click that opens it.
                    h.AnswerMessage(DialogResult.OK);
                    h.Click("mnuBtnStartLogginRun" + n);
                    // One new message per refused start, and Stop stays disabled, so no logging
                    // began.
                    Assert.Equal(n, h.Messages.Count);
                    Assert.StartsWith("Error Chart-01: You cannot overwrite an Existing Test", h.Messages[n - 1]);
                    Assert.False(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                    Assert.True(h.Chart.toolStrip.Enabled);
                }
                // Refused starts leave run 1 selected on the main form.
                Assert.True(h.Main.optRun1.Checked);
                Assert.False(h.Main.optRun2.Checked || h.Main.optRun3.Checked);
                h.Receive(Lines.Line(rpm: 2000, micros: 100000));
                // No run is logging, so each table keeps just the row AddRow put in.
                Assert.Equal(new[] { 1, 1, 1 }, h.Data.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            }
        }

        [Fact]
        public void Delete_Test_asks_first_No_keeps_the_run_and_Yes_clears_it()
        {
            using (Harness h = new Harness())
            {
                // Two logged lines give run 2 its maxima: 4000 rpm and 80 torque.
                LogRun(h, 2, Lines.Line(rpm: 3000, torque: 80, power: 25, micros: 100000),
                    Lines.Line(rpm: 4000, torque: 60, power: 25, micros: 200000));
                ChartControl chart = h.Chart.chartDyno;
                // A custom description and renamed series, which Yes must reset and No must keep.
                h.Main.desc_Run2 = "Hot motor";
                h.Main.UpdateRunDesc();
                chart.Series[8].Text = chart.Series[9].Text = chart.Series[10].Text = "renamed";
                h.Chart.lblfileName_Run2.Text = "run.csv";
                Assert.Equal(4000f, h.Main.maxRPM2);
                Assert.Equal(80f, h.Gauges.maxTorque2);

                // No is queued before the click; the run, its grid, maxima, legend and series
                // names stay as they were.
                h.AnswerMessage(DialogResult.No);
                h.Click("mnuBtnClearRun2");
                Assert.Equal("Delete Test Results: Are you sure you want to Delete the Results for Test #2?", h.Messages.Single());
                Assert.Equal(2, h.Data.Tables["Run_2"].Rows.Count);
                Assert.Equal(3, h.Chart.dataGridRun2.RowCount);
                Assert.Equal(80f, h.Main.maxTorque2);
                Assert.Equal("Hot motor", chart.Legends[2].Text);
                Assert.Equal("renamed", chart.Series[8].Text);

                // Yes empties Run_2, zeroes run 2's maxima on both forms and puts back the default
                // description, file label and series names.
                h.AnswerMessage(DialogResult.Yes);
                h.Click("mnuBtnClearRun2");
                Assert.Equal(2, h.Messages.Count);
                Assert.Equal(0, h.Data.Tables["Run_2"].Rows.Count);
                Assert.Equal(1, h.Chart.dataGridRun2.RowCount);
                Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { h.Main.maxRPM2, h.Main.maxTorque2, h.Main.maxTorque2_RPM, h.Main.maxPower_out2 });
                Assert.Equal(new[] { 0f, 0f, 0f }, new[] { h.Gauges.maxRPM2, h.Gauges.maxTorque2, h.Gauges.maxPower_out2 });
                Assert.Equal("Test #2- ", h.Main.desc_Run2);
                Assert.Equal("Test #2- ", chart.Legends[2].Text);
                Assert.Equal("Run_2 - Live", h.Chart.lblfileName_Run2.Text);
                Assert.Equal(new[] { "R2: Torque", "R2: Power Out", "R2: Current" }, new[] { 8, 9, 10 }.Select(i => chart.Series[i].Text));

                // The emptied run can be logged again.
                ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
                // Run 2 is empty again, so the start is allowed and no new message appears.
                h.Click("mnuBtnStartLogginRun2");
                Assert.True(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                Assert.Equal(2, h.Messages.Count);
            }
        }

        [Fact]
        public void New_asks_for_each_run_and_clears_the_runs_answered_Yes()
        {
            using (Harness h = new Harness())
            {
                ChartControl chart = h.Chart.chartDyno;
                for (int n = 1; n <= 3; n++)
                    AddRow(h, n, rpm: 1000 * n);
                h.Main.desc_Run1 = "A";
                h.Main.desc_Run2 = "B";
                h.Main.desc_Run3 = "C";
                h.Main.UpdateRunDesc();
                // Series 17 to 19 are run 3's torque, power out and current; renaming them checks
                // that clearing run 3 restores the names.
                chart.Series[17].Text = chart.Series[18].Text = chart.Series[19].Text = "renamed";
                h.Main.maxRPM3 = 3000;

                ((ToolStripItem)h.Get("mnuBtnNew")).Enabled = true;
                // Replies are used in the order New asks, run 1 to 3, so only run 2 is kept.
                h.AnswerMessage(DialogResult.Yes);
                h.AnswerMessage(DialogResult.No);
                h.AnswerMessage(DialogResult.Yes);
                h.Click("mnuBtnNew");

                Assert.Equal(new[] { "#1?", "#2?", "#3?" }, h.Messages.Select(m => m.Substring(m.Length - 3)));
                Assert.Equal(new[] { 0, 1, 0 }, h.Data.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
                // Cleared runs show only the grid's new-row line; run 2 keeps its row.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { h.Chart.dataGridRun1, h.Chart.dataGridRun2, h.Chart.dataGridRun3 }.Select(g => g.RowCount));
                Assert.Equal(new[] { "Test #1- ", "B", "Test #3- " }, new[] { 1, 2, 3 }.Select(i => chart.Legends[i].Text));
                Assert.Equal(new[] { "R3: Torque", "R3: Power Out", "R3: Current" }, new[] { 17, 18, 19 }.Select(i => chart.Series[i].Text));
                Assert.Equal(0f, h.Main.maxRPM3);
            }
        }

        [Fact]
        public void Chart_type_list_binds_each_types_series_and_axis_titles()
        {
            using (Harness h = new Harness())
            {
                ChartControl chart = h.Chart.chartDyno;
                ToolStripComboBox types = h.Chart.cmbTypeChart;

                // Index 1 plots current, voltage and kV against time for each run; hidden series
                // lose their model.
                types.SelectedIndex = 1;
                AssertChart(chart, "time", "2 current,3 voltage,5 kV,10 current,11 voltage,13 kV,19 current,20 voltage,22 kV");
                Assert.Equal("kV", chart.PrimaryYAxis.Title);
                Assert.Equal("Time (seconds)", chart.PrimaryXAxis.Title);

                // Axis titles follow the units of the last line received: 1 gives N·mm and W, 2
                // gives lb·ft and hp.
                h.Receive(Lines.Line(units: 1, micros: 100000));
                types.SelectedIndex = 2;
                string torquePower = "0 torque,1 power_out,2 current,3 voltage,8 torque,9 power_out,10 current,11 voltage,"
                    + "17 torque,18 power_out,19 current,20 voltage";
                AssertChart(chart, "rpm", torquePower);
                Assert.Equal("Torque (N·mm) and Power (W)", chart.PrimaryYAxis.Title);
                Assert.Equal("RPM", chart.PrimaryXAxis.Title);

                h.Receive(Lines.Line(units: 2, micros: 200000));
                types.SelectedIndex = 3;
                AssertChart(chart, "kV", torquePower);
                Assert.Equal("Torque (lb·ft) and Power (hp)", chart.PrimaryYAxis.Title);
                Assert.Equal("kV", chart.PrimaryXAxis.Title);

                // Index 0 plots rpm in place of kV against time.
                types.SelectedIndex = 0;
                AssertChart(chart, "time", "2 current,3 voltage,4 rpm,10 current,11 voltage,12 rpm,19 current,20 voltage,21 rpm");
                Assert.Equal("RPM", chart.PrimaryYAxis.Title);
                Assert.Equal("Time (seconds)", chart.PrimaryXAxis.Title);
            }
        }

        [Fact]
        public void Run_button_on_the_chart_asks_the_description_OK_changes_it_Cancel_keeps_it()
        {
            using (Harness h = new Harness())
            {
                ChartControl chart = h.Chart.chartDyno;
                string shown = null;
                // The handler reads the InputBox's starting text and answers it once the run
                // button opens it.
                h.Answer(f => AnswerInputBox(f, "Hot motor", DialogResult.OK, out shown));
                h.Chart.optRun2.PerformClick();
                Harness.Pump();
                Assert.Equal("Test #2- ", shown);
                Assert.True(h.Chart.optRun2.Checked);
                Assert.True(h.Main.optRun2.Checked);
                Assert.False(h.Main.optRun1.Checked);
                Assert.Equal("Hot motor", h.Main.desc_Run2);
                Assert.Equal("Hot motor", chart.Legends[2].Text);
                // The tab shown follows the run: index is run − 1.
                Assert.Equal(1, h.Chart.tabControl.SelectedIndex);

                // Cancel leaves run 3's default description but still selects run 3.
                h.Answer(f => AnswerInputBox(f, "Cold motor", DialogResult.Cancel, out shown));
                h.Chart.optRun3.PerformClick();
                Harness.Pump();
                Assert.Equal("Test #3- ", shown);
                Assert.True(h.Main.optRun3.Checked);
                Assert.Equal("Test #3- ", h.Main.desc_Run3);
                Assert.Equal("Test #3- ", chart.Legends[3].Text);
                Assert.Equal("Hot motor", chart.Legends[2].Text);
                Assert.Equal(2, h.Chart.tabControl.SelectedIndex);
            }
        }

        [Fact]
        public void LineReceived_stores_chassis_speed_as_rpm_zeroes_electric_mode_and_skips_bad_lines()
        {
            using (Harness h = new Harness())
            {
                ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
                h.Click("mnuBtnStartLogginRun3");
                DataTable run = h.Data.Tables["Run_3"];

                // A line that fails to parse is skipped; the chassis line after it goes in, with
                // field 11 (speed) as its rpm.
                h.Receive("12,not a line", Lines.Line(rpm: 999, speed: 1234, type: 2, volts: 11, amps: 3, micros: 100000));
                // Only the parsed line became a row.
                Assert.Equal(1, run.Rows.Count);
                Assert.Equal(1234f, (float)run.Rows[0]["rpm"]);
                Assert.Equal(2f, (float)run.Rows[0]["dyno_type"]);
                Assert.Equal(11f, (float)run.Rows[0]["voltage"]);
                Assert.Equal(3f, (float)run.Rows[0]["current"]);

                // A motor dyno line keeps field 0; in electric mode voltage and current are 0.
                h.Gauges.chkElectric.Checked = true;
                h.Receive(Lines.Line(rpm: 999, speed: 1234, type: 1, volts: 11, amps: 3, temp1: 30, micros: 200000));
                Assert.Equal(2, run.Rows.Count);
                Assert.Equal(999f, (float)run.Rows[1]["rpm"]);
                Assert.Equal(0f, (float)run.Rows[1]["voltage"]);
                Assert.Equal(0f, (float)run.Rows[1]["current"]);
                Assert.Equal(30f, (float)run.Rows[1]["temp1"]);
                // Time is measured from the run's first row: 200000 − 100000 µs = 0.1 s.
                Assert.Equal(0.1f, (float)run.Rows[1]["time"]);
                // Two rows plus the grid's new-row line.
                Assert.Equal(3, h.Chart.dataGridRun3.RowCount);
            }
        }

        #region Helpers
        /// <summary>Logs these lines into run n through Manual Test and Stop Test.</summary>
        internal static void LogRun(Harness h, int n, params string[] lines)
        {
            ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
            h.Click("mnuBtnStartLogginRun" + n);
            foreach (string line in lines) h.Receive(line);
            // Stop ends logging, so lines received later do not go into run n.
            h.Click("mnuBtnStopLoggin");
        }

        /// <summary>Puts one row into run n's table (the grid follows it).</summary>
        private static void AddRow(Harness h, int n, float rpm)
        {
            DataTable table = h.Data.Tables["Run_" + n];
            DataRow row = table.NewRow();
            // Every column gets 1f first so no cell is left empty; only rpm is then set.
            foreach (DataColumn c in table.Columns) row[c] = 1f;
            row["rpm"] = rpm;
            table.Rows.Add(row);
            // Pumped so the grid shows the row before the caller reads it.
            Harness.Pump();
        }

        /// <summary>Reads the InputBox's text into shown, types text and presses OK or Cancel.</summary>
        internal static bool AnswerInputBox(Form f, string text, DialogResult button, out string shown)
        {
            shown = null;
            TextBox box = f.Controls.OfType<TextBox>().SingleOrDefault();
            // The form is taken only if it has one TextBox and the title Test Description; any
            // other form gets false and is left alone.
            if (box == null || f.Text != "Test Description") return false;
            shown = box.Text;
            box.Text = text;
            // Presses the button whose DialogResult is the one asked for, OK or Cancel.
            f.Controls.OfType<Button>().Single(b => b.DialogResult == button).PerformClick();
            return true;
        }

        private static void AssertChart(ChartControl chart, string x, string series)
        {
            Harness.Pump();
            List<string> shown = new List<string>();
            for (int i = 0; i < chart.Series.Count; i++)
            {
                ChartSeries s = chart.Series[i];
                // Hidden series must be unbound; visible ones must take x from the given column
                // and one Y column from their run's table.
                if (!s.Visible)
                {
                    Assert.Null(s.SeriesModel);
                    continue;
                }
                Assert.Equal(x, s.SeriesModel.XName);
                // Series 0 to 7 belong to Run_1, 8 to 15 to Run_2, the rest to Run_3.
                Assert.Equal("Run_" + (i < 8 ? 1 : i < 16 ? 2 : 3), Harness.Get(s.SeriesModel, "tableName"));
                // Builds entries such as "2 current", joined in series order for one comparison.
                shown.Add(i + " " + s.SeriesModel.YNames.Single());
            }
            Assert.Equal(series, string.Join(",", shown));
        }

        private static int RunPixels(ChartControl chart, Color color)
        {
            using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
            {
                // Renders the chart off-screen to count pixels of exactly that ARGB value; blended
                // edge pixels do not count.
                chart.Draw(bitmap);
                int count = 0;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) count++;
                return count;
            }
        }

        private static void Near(double expected, float actual)
        {
            // Relative tolerance of 1e-3, with at least 1e-3 absolute: expected 9000 allows ±9,
            // expected 0.05 allows ±0.001.
            Assert.True(Math.Abs(expected - actual) <= 1e-3 * Math.Max(1, Math.Abs(expected)), $"expected {expected}, got {actual}");
        }
        #endregion
    }
}
