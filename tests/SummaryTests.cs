using System;
using System.Windows.Forms;
using norvoTo;
using Xunit;

namespace DynoTests
{
    /// <summary>Summary: peaks of each run (from its grid, or the stored peaks) and unit labels.</summary>
    public class SummaryTests
    {
        // Board values (calc = 0): torque peaks at 2000 rpm, power out, efficiency and rpm at
        // 3000 rpm, reached 1 s after the first line.
        private static readonly string[] Climb =
        {
            Lines.Line(rpm: 1000, torque: 50, power: 5, efficiency: 20, micros: 100000),
            Lines.Line(rpm: 2000, torque: 80, power: 16.5f, efficiency: 68.75f, micros: 600000),
            Lines.Line(rpm: 3000, torque: 60, power: 18.75f, efficiency: 78.125f, micros: 1100000),
            Lines.Line(rpm: 2500, torque: 40, power: 10, efficiency: 41.5f, micros: 1600000)
        };

        [Fact]
        public void Summary_of_runs_with_rows_takes_peaks_and_their_rpm_from_the_grids()
        {
            using (Harness h = new Harness())
            {
                ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
                for (int n = 1; n <= 3; n++)
                {
                    // One batch: the gauges (and the stored peaks) see only its last line.
                    h.Click("mnuBtnStartLogginRun" + n);
                    h.Receive(Climb);
                    h.Click("mnuBtnStopLoggin");
                }
                Assert.Equal(40f, h.Main.maxTorque2);
                h.Main.desc_Run1 = "Motor A";
                h.Main.desc_Run2 = "Motor B";
                h.Main.desc_Run3 = "Motor C";

                h.Click("mnuBtnSummary");
                frmSummary summary = (frmSummary)h.Get("fSummary");
                Assert.True(summary.Visible);
                for (int n = 1; n <= 3; n++)
                {
                    Assert.Equal("Motor " + "ABC"[n - 1], Text(summary, "txtDescription" + n));
                    Assert.Equal("80", Text(summary, "txtMaxTorque" + n));
                    Assert.Equal("@2000 rpm", Text(summary, "txtMaxTorque" + n + "_RPM"));
                    Assert.Equal("18.75", Text(summary, "txtMaxPower_out" + n));
                    Assert.Equal("@3000 rpm", Text(summary, "txtMaxPower_out" + n + "_RPM"));
                    Assert.Equal("78.125%", Text(summary, "txtMaxEfficiency" + n));
                    Assert.Equal("3000", Text(summary, "txtMaxRPM" + n));
                    Assert.Equal("1", Text(summary, "txtSpoolTime" + n));   // time column of the 3000 rpm row
                }
            }
        }

        [Fact]
        public void Summary_of_a_run_without_rows_shows_the_peaks_stored_from_the_lines()
        {
            using (Harness h = new Harness())
            {
                // The chart window's run button checks run 2 (and asks its description).
                string shown;
                h.Answer(f => LoggingTests.AnswerInputBox(f, "Motor B", DialogResult.OK, out shown));
                h.Chart.optRun2.PerformClick();
                Harness.Pump();
                foreach (string line in Climb)
                    h.Receive(line);
                Assert.Equal(1, h.Chart.dataGridRun2.RowCount);

                h.Click("mnuBtnSummary");
                frmSummary summary = (frmSummary)h.Get("fSummary");
                Assert.Equal("Motor B", summary.txtDescription2.Text);
                Assert.Equal("80", summary.txtMaxTorque2.Text);
                Assert.Equal("@2000 rpm", summary.txtMaxTorque2_RPM.Text);
                Assert.Equal("18.75", summary.txtMaxPower_out2.Text);
                Assert.Equal("@3000 rpm", summary.txtMaxPower_out2_RPM.Text);
                Assert.Equal("78.125%", summary.txtMaxEfficiency2.Text);
                Assert.Equal("3000", summary.txtMaxRPM2.Text);
                // FAULT (not checked beyond the copy): ProcessGaugesData stores the rpm of the
                // peak in spooltimeN (spooltime2 = 3000 here), not a time, so a run without rows
                // shows its max rpm as spool time. Only that the box shows the stored field is checked.
                Assert.Equal(Convert.ToString(h.Main.spooltime2), summary.txtSpoolTime2.Text);
                // Run 1 was not checked: nothing stored for it.
                Assert.Equal("0", summary.txtMaxTorque1.Text);
                Assert.Equal("Test #1- ", summary.txtDescription1.Text);
            }
        }

        [Fact]
        public void Summary_labels_carry_the_units_of_the_last_line()
        {
            using (Harness h = new Harness())
            {
                h.Click("mnuBtnSummary");
                frmSummary none = (frmSummary)h.Get("fSummary");
                AssertLabels(none, "Max Torque", "Max Power Out");

                h.Receive(Lines.Line(units: 1, micros: 100000));
                h.Click("mnuBtnSummary");
                frmSummary metric = (frmSummary)h.Get("fSummary");
                Assert.NotSame(none, metric);
                AssertLabels(metric, "Max Torque (N·mm)", "Max Power Out (W)");

                h.Receive(Lines.Line(units: 2, micros: 200000));
                h.Click("mnuBtnSummary");
                frmSummary english = (frmSummary)h.Get("fSummary");
                AssertLabels(english, "Max Torque (lb·ft)", "Max Power Out (hp)");
            }
        }

        private static string Text(frmSummary summary, string box) => ((TextBox)Harness.Get(summary, box)).Text;

        private static void AssertLabels(frmSummary summary, string torque, string powerOut)
        {
            for (int n = 1; n <= 3; n++)
            {
                Assert.Equal(torque, ((Label)Harness.Get(summary, "lblMaxTorque" + n)).Text);
                Assert.Equal(powerOut, ((Label)Harness.Get(summary, "lblMaxPower_Out" + n)).Text);
            }
        }
    }
}
