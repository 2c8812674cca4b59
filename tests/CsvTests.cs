/*
 * Checks saving a logged run to CSV and opening a CSV file into a run slot, through frmMain's Save
 * and Open menus and Mono's own file dialogs. LogRun1 fills run 1 with out-of-order Samples;
 * FileDialog builds the handler that Harness's answer timer applies to the modal dialog a click
 * opens, so it must be queued before that click. Run3Pixels renders the chart into a bitmap and
 * counts pixels in run 3's series colours, which shows that opened rows are drawn and not only
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DynoTests
{
    public class CsvTests
    {
        // Samples sent out of time order: 0 s, 0.5 s, 0.2 s, then 20 more from 0.52 s on, enough
        // rows for an unstable sort to show.
        static readonly string[] Samples = new[]
        {
            Lines.Line(rpm: 3000, torque: 12.5f, power: 40.25f, volts: 11.1f, amps: 3.3f, temp1: 25.5f, temp2: 22.25f, powerIn: 36.63f, kV: 270.3f, efficiency: 80.5f, micros: 1000000),
            Lines.Line(rpm: 9000, torque: 8.125f, power: 76.5f, volts: 10.7f, amps: 9.1f, temp1: 27.75f, temp2: 22.5f, powerIn: 97.37f, kV: 841.1f, efficiency: 78.5f, micros: 1500000),
            Lines.Line(rpm: 6000, torque: 10.75f, power: 67.5f, volts: 10.9f, amps: 6.2f, temp1: 26.5f, temp2: 22.375f, powerIn: 67.58f, kV: 550.5f, efficiency: 99.875f, micros: 1200000),
        }.Concat(Enumerable.Range(1, 20).Select(k => Lines.Line(rpm: 9000 + 100 * k, micros: 1500000 + 20000 * k))).ToArray();

        /// <summary>Manual Test ▸ Run 1, the samples, Stop Test.</summary>
        static void LogRun1(Harness h)
        {
            ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
            // The item was enabled just above, as it stays disabled while no board is connected;
            // Run 1 is then chosen from under it.
            h.Click("mnuBtnStartLogginRun1");
            h.Receive(Samples);
            h.Click("mnuBtnStopLoggin");
            // Every one of the 23 samples becomes a row, whatever its time order.
            Assert.Equal(23, h.Data.Tables["Run_1"].Rows.Count);
        }

        /// <summary>
        /// Every descendant of c, depth first, each control listed before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>
        /// Answers Mono's file dialog with this title: tells what file name it offered, then types
        /// the path (or nothing, for Cancel) and presses its Save/Open (or Cancel) button.
        /// </summary>
        static Func<Form, bool> FileDialog(string title, string path, Action<string> offered = null) => f =>
        {
            // Returning false leaves the handler queued, so a different modal form is passed over
            // and the handler is tried again on the next timer tick.
            if (f.Text != title) return false;
            // The exact type check skips classes derived from ComboBox, and the editable DropDown
            // style picks the file name box; Single throws if the dialog has none or several.
            ComboBox name = All(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            offered?.Invoke(name.Text);
            if (path == null)
            {
                // Cancel is pressed without typing anything, and the offered name has already been
                // reported above.
                All(f).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                return true;
            }
            name.Text = path;
            // Only a visible Save or Open button is pressed, which lets one handler serve both
            // dialogs.
            All(f).OfType<Button>().Single(b => b.Visible && (b.Text == "Save" || b.Text == "Open")).PerformClick();
            return true;
        };

        static int CountPixels(Bitmap image, Color[] colors)
        {
            // Colours are compared as ARGB values, since Color equality also looks at how a colour
            // was named, not only at its channels.
            HashSet<int> argb = new HashSet<int>(colors.Select(c => c.ToArgb()));
            int n = 0;
            // Each pixel counts once, even when it matches several colours.
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (argb.Contains(image.GetPixel(x, y).ToArgb())) n++;
            return n;
        }

        // Pixels of run 3's visible series (RPM vs Time: current 19, voltage 20, rpm 21) in the chart.
        static int Run3Pixels(Harness h)
        {
            var chart = h.Chart.chartDyno;
            // Hidden series are left out so their colour cannot add to the count; each visible
            // series' colour comes from the chart's non-public SeriesColor method.
            var colors = new[] { 19, 20, 21 }.Select(i => chart.Series[i]).Where(s => s.Visible)
                .Select(s => (Color)typeof(Syncfusion.Windows.Forms.Chart.ChartControl)
                    .GetMethod("SeriesColor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(chart, new object[] { s })).ToArray();
            using (Bitmap image = new Bitmap(chart.Width, chart.Height))
            {
                // Draw paints the whole chart into a bitmap of its own size, so the count covers
                // all of it.
                chart.Draw(image);
                return CountPixels(image, colors);
            }
        }

        [Fact]
        public void Save_run_1_then_Open_it_as_run_3_gives_the_same_rows_the_file_name_and_drawn_points()
        {
            // A unique temp folder per test run keeps files apart; it is deleted with all its
            // contents in the finally block.
            string folder = Path.Combine(Path.GetTempPath(), "csvtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "run_a.csv");
            try
            {
                using (Harness h = new Harness())
                {
                    LogRun1(h);

                    // Save ▸ Test Run #1: the dialog offers the run's description; the file has the
                    // column names, then the rows sorted by time.
                    string offered = null;
                    // Queued before the click, because the click waits inside the modal Save
                    // dialog.
                    h.Answer(FileDialog("Export miniPRO Run File", path, s => offered = s));
                    h.Click("mnuBtnExport_Run1");
                    Assert.Equal(h.Main.desc_Run1, offered);
                    string[] file = File.ReadAllLines(path);
                    Assert.Equal(string.Join(",", h.Data.Tables["Run_1"].Columns.Cast<DataColumn>().Select(c => c.ColumnName)), file[0]);
                    // Sorted by time, the first column reads 3000 (1.0 s), 6000 (1.2 s), 9000 (1.5
                    // s), then 9100 to 11000 in steps of 100; a missing or unstable sort breaks
                    // this order.
                    Assert.Equal(new[] { 3000, 6000, 9000 }.Concat(Enumerable.Range(1, 20).Select(k => 9000 + 100 * k)).Select(r => r.ToString()), file.Skip(1).Select(l => l.Split(',')[0]));
                    // An empty filter selects every row; this time-sorted copy is what the opened
                    // run must match row for row.
                    DataRow[] saved = h.Data.Tables["Run_1"].Select("", "time ASC");

                    // Counted before opening, so the opened rows being drawn must show as growth
                    // of more than 1000 pixels.
                    int before = Run3Pixels(h);

                    // Open ▸ Test Run #3: run 3 gets the same rows and values; the file name becomes
                    // its label, description and legend; the chart draws its points.
                    h.Answer(FileDialog("Open miniPRO Run File", path));
                    h.Click("mnuBtnImport_Run3");
                    DataTable run3 = h.Data.Tables["Run_3"];
                    // Comparing ItemArrays checks every column's value and the row order at once.
                    Assert.Equal(saved.Select(r => r.ItemArray), run3.Rows.Cast<DataRow>().Select(r => r.ItemArray));
                    // The grid shows 24 rows for the 23 data rows, the same count as run 1's grid
                    // in the Cancel test.
                    Assert.Equal(24, h.Chart.dataGridRun3.RowCount);
                    Assert.Equal("run_a.csv", h.Chart.lblfileName_Run3.Text);
                    Assert.Equal("run_a.csv", h.Main.desc_Run3);
                    // Legend 3 belongs to run 3, as legend 1 belongs to run 1 below.
                    Assert.Equal("run_a.csv", h.Chart.chartDyno.Legends[3].Text);
                    Assert.True(Run3Pixels(h) > before + 1000, "run 3's series are not drawn");
                    // Opening into run 3 leaves run 1's rows as they were.
                    Assert.Equal(23, h.Data.Tables["Run_1"].Rows.Count);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Open_cancelled_leaves_the_run_as_it_was()
        {
            using (Harness h = new Harness())
            {
                LogRun1(h);
                // Snapshot of every row's values, compared after the cancelled Open.
                object[][] rows = h.Data.Tables["Run_1"].Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();

                h.Answer(FileDialog("Open miniPRO Run File", null));
                h.Click("mnuBtnImport_Run1");

                Assert.Equal(rows, h.Data.Tables["Run_1"].Rows.Cast<DataRow>().Select(r => r.ItemArray));
                Assert.Equal(24, h.Chart.dataGridRun1.RowCount);
                // The live label and the default description show the run is still the logged one,
                // not a file.
                Assert.Equal("Run_1 - Live", h.Chart.lblfileName_Run1.Text);
                Assert.Equal("Test #1- ", h.Main.desc_Run1);
                Assert.Equal("Test #1- ", h.Chart.chartDyno.Legends[1].Text);
            }
        }
    }
}
