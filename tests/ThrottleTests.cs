/*
 * Each test works the throttle and load sliders, the timed auto test and program close through the
 * Harness, then reads the targets sent to the controller back from captured console output. The
 * constructor lists the controller in MAESTRO_DEVICES and makes a StringWriter the Console.Out
 * before any Harness is built. TakeTargets drains that writer, so each assertion sees only the
 * targets sent since the previous call. Dispose undoes both and restores the default Settings, so
 * a test that sets th_percentage, th_time or th_stoptime does not pass them on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using miniPRO_Dyno_for_Windows.Properties;
using Xunit;

namespace DynoTests
{
    /// <summary>
    /// The throttle (ESC) through the Maestro stand-in: Activate Throttle, the sliders, the timed
    /// auto test and its stop, no controller plugged, and closing with the throttle up. The
    /// controllers plugged are those named in MAESTRO_DEVICES; the targets sent are read from
    /// standard output.
    /// </summary>
    public class ThrottleTests : IDisposable
    {
        /// <summary>
        /// The serial listed in MAESTRO_DEVICES; TakeTargets filters the output on the same serial,
        /// so the two must match.
        /// </summary>
        private const string Serial = "00123456";
        private readonly TextWriter stdout = Console.Out;
        private readonly StringWriter output = new StringWriter();

        /// <summary>
        /// xUnit builds a new instance for every test, so each one starts with the controller
        /// listed and an empty capture.
        /// </summary>
        public ThrottleTests()
        {
            Environment.SetEnvironmentVariable("MAESTRO_DEVICES", Serial);
            Console.SetOut(output);
        }

        public void Dispose()
        {
            Console.SetOut(stdout);
            Environment.SetEnvironmentVariable("MAESTRO_DEVICES", null);
            // Reset restores the defaults in memory and Save persists them, so settings written by
            // a test are not read back later.
            Settings.Default.Reset();
            Settings.Default.Save();
        }

        [Fact]
        public void Activate_Throttle_sends_0_percent_and_the_sliders_send_their_targets()
        {
            using (Harness h = new Harness())
            {
                Activate(h);
                // Activation sends channel 0 its zero-throttle target of 6000 before any slider
                // moves.
                Assert.Equal(new[] { "0, 6000" }, TakeTargets());
                Assert.True(((ToolStripItem)h.Get("mnuBtnStartAutoPlotting")).Enabled);
                Assert.True(h.Gauges.escPosition.Enabled);
                Assert.True(h.Gauges.loadPosition.Enabled);
                Assert.Equal("0%", h.Gauges.lblescPosition.Text);

                // Each throttle step is 5 % and 100 target units: value 7 gives 6000 + 7 × 100 =
                // 6700 and 7 × 5 = 35 %.
                Drag(h.Gauges.escPosition, 7);
                Assert.Equal(new[] { "0, 6700" }, TakeTargets());
                Assert.Equal("35%", h.Gauges.lblescPosition.Text);
                Drag(h.Gauges.loadPosition, 4);
                // The load slider drives channel 1 on the same scale: 4 steps give 6400 and 20 %.
                Assert.Equal(new[] { "1, 6400" }, TakeTargets());
                Assert.Equal(20, h.Main.ld_percentage);
            }
        }

        [Fact]
        public void Auto_test_counts_down_then_logs_at_full_throttle()
        {
            // Set before the Harness is built: 25 % throttle, a 2 s countdown and a 3 s run.
            Settings.Default.th_percentage = 25;
            Settings.Default.th_time = 2;
            Settings.Default.th_stoptime = 3;
            using (Harness h = new Harness())
            {
                Activate(h);
                TakeTargets();
                HoldTimers(h);
                Label status = h.Gauges.lblAutoRunStatus;

                h.Click("mnuBtnStartAutoLogginRun1");
                // 25 % maps to slider value 25 / 5 = 5, hence 6000 + 5 × 100 = 6500.
                Assert.Equal(new[] { "0, 6500" }, TakeTargets());   // 25 % of the settings
                Assert.Equal(5, h.Gauges.escPosition.Value);
                Assert.Equal("25%", h.Gauges.lblescPosition.Text);
                Assert.True(h.Main.optRun1.Checked);
                Assert.False(((ToolStripItem)h.Get("mnuBtnStartAutoPlotting")).Enabled);
                Assert.False(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                Assert.True(status.Visible);
                Assert.Equal("Test will start in: 2 seconds", status.Text);
                Assert.True(((Timer)h.Get("AutoRunStatusTimer")).Enabled);

                h.Tick("AutoRunStatusTimer");
                Assert.Equal("Test will start in: 1 seconds", status.Text);
                Assert.False(((Timer)h.Get("AutoRun")).Enabled);
                h.Tick("AutoRunStatusTimer");
                // The second tick ends the countdown: the status switches to the th_stoptime of 3
                // s, and both the stop timer and AutoRun are enabled.
                Assert.Equal("Test will finish in: 3 seconds", status.Text);
                Assert.False(((Timer)h.Get("AutoRunStatusTimer")).Enabled);
                Assert.True(((Timer)h.Get("AutoRunStopTimer")).Enabled);
                Assert.True(((Timer)h.Get("AutoRun")).Enabled);

                // AutoRun fires once, disables itself and goes to full throttle: value 20 is 100 %
                // and 6000 + 20 × 100 = 8000; logging can now be stopped while the chart toolstrip
                // is locked.
                h.Tick("AutoRun");
                Assert.False(((Timer)h.Get("AutoRun")).Enabled);
                Assert.Equal(new[] { "0, 8000" }, TakeTargets());
                Assert.Equal(20, h.Gauges.escPosition.Value);
                Assert.Equal("100%", h.Gauges.lblescPosition.Text);
                Assert.True(((ToolStripItem)h.Get("mnuBtnStopLoggin")).Enabled);
                Assert.False(h.Chart.toolStrip.Enabled);

                // Three stop-timer ticks count 3 s down to 0; after the last one the timer is off
                // and the status is hidden.
                for (int left = 2; left >= 0; left--)
                {
                    h.Tick("AutoRunStopTimer");
                    Assert.Equal("Test will finish in: " + left + " seconds", status.Text);
                }
                Assert.False(((Timer)h.Get("AutoRunStopTimer")).Enabled);
                Assert.False(status.Visible);
            }
        }

        [Fact]
        public void Auto_test_stops_the_ESC_at_th_stoptime_and_a_run_with_rows_is_refused()
        {
            Settings.Default.th_stoptime = 3;
            using (Harness h = new Harness())
            {
                Activate(h);
                HoldTimers(h);
                h.Click("mnuBtnStartAutoLogginRun1");
                h.Tick("AutoRun");   // the countdown's end
                TakeTargets();

                // Board time in microseconds; the first line is the run's time 0.
                h.Receive(Lines.Line(rpm: 1000, micros: 1e6), Lines.Line(rpm: 2000, micros: 2e6), Lines.Line(rpm: 3000, micros: 3.5e6));
                // Lines at 1, 2 and 3.5 s lie 0, 1 and 2.5 s after the first, all short of the 3 s
                // stop time, so no target is sent and the throttle stays at 20.
                Assert.Empty(TakeTargets());
                Assert.Equal(20, h.Gauges.escPosition.Value);
                h.Receive(Lines.Line(rpm: 4000, micros: 4e6));   // 3 s after the first
                Assert.Equal(new[] { "0, 6000" }, TakeTargets());
                Assert.Equal(0, h.Gauges.escPosition.Value);
                Assert.Equal("0%", h.Gauges.lblescPosition.Text);
                Assert.False((bool)h.Get("ActivatedAutoRun"));
                // The line that reached the stop time is still logged.
                Assert.Equal(4, h.Data.Tables["Run_1"].Rows.Count);

                h.Click("mnuBtnStopLoggin");
                // Queued for the Chart-01 error box that the next click raises, which leaves
                // Messages holding just that text.
                h.AnswerMessage(DialogResult.OK);
                h.Click("mnuBtnStartAutoLogginRun1");
                // Run 1 already holds 4 rows, so the start is refused before any target is sent or
                // the countdown begins.
                Assert.Equal("Error Chart-01: You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", h.Messages.Single());
                Assert.Empty(TakeTargets());
                Assert.False(((Timer)h.Get("AutoRunStatusTimer")).Enabled);
                Assert.Equal(4, h.Data.Tables["Run_1"].Rows.Count);
            }
        }

        [Fact]
        public void Activate_Throttle_without_a_controller_shows_the_error_and_leaves_the_throttle_off()
        {
            Environment.SetEnvironmentVariable("MAESTRO_DEVICES", null);
            using (Harness h = new Harness())
            {
                h.AnswerMessage(DialogResult.OK);
                Activate(h);
                Assert.StartsWith(h.Main.Text + ": Could not find the ESC Controller.", h.Messages.Single());
                Assert.Empty(TakeTargets());
                Assert.Equal(0, h.Gauges.escPosition.Value);
                Assert.Equal("0%", h.Gauges.lblescPosition.Text);
                Assert.False(h.Gauges.escPosition.Enabled);
                Assert.False(((ToolStripItem)h.Get("mnuBtnStartAutoPlotting")).Enabled);
            }
        }

        [Fact]
        public void Closing_the_program_with_the_throttle_up_stops_the_ESC()
        {
            using (Harness h = new Harness())
            {
                Activate(h);
                Drag(h.Gauges.escPosition, 10);
                // Activation's 6000 and the drag to 10 steps, 6000 + 10 × 100 = 7000, are both
                // drained here.
                Assert.Equal(new[] { "0, 6000", "0, 7000" }, TakeTargets());

                h.Main.Close();
                Harness.Pump();
                // Closing the main form alone sends the zero target; Pump lets the close run
                // through the message loop first.
                Assert.Equal(new[] { "0, 6000" }, TakeTargets());
            }
        }

        /// <summary>Activate Throttle, enabled as Connect enables it.</summary>
        private static void Activate(Harness h)
        {
            ((ToolStripItem)h.Get("mnuBtnActivateESC")).Enabled = true;
            h.Click("mnuBtnActivateESC");
        }

        /// <summary>Only the test's ticks count, not the running countdown timers' (1 s each).</summary>
        private static void HoldTimers(Harness h)
        {
            ((Timer)h.Get("AutoRunStatusTimer")).Interval = 3600000;
            ((Timer)h.Get("AutoRunStopTimer")).Interval = 3600000;
        }

        /// <summary>Moves a slider as the user's drag does: the new value, then its Scroll event.</summary>
        private static void Drag(TrackBar slider, int value)
        {
            // Setting Value alone does not raise Scroll, the event the forms react to, so OnScroll
            // is invoked by reflection as a user drag would.
            slider.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(slider, new object[] { EventArgs.Empty });
            Harness.Pump();
        }

        /// <summary>The targets ("channel, target") sent to the controller since the last call.</summary>
        private string[] TakeTargets()
        {
            // Only lines carrying this serial's prefix count, and stripping the prefix leaves
            // "channel, target"; other console output is ignored.
            string prefix = "Maestro " + Serial + ": ";
            string[] targets = output.ToString().Split('\n').Select(l => l.TrimEnd('\r'))
                .Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).ToArray();
            // Clearing the captured text makes the next call return only newer targets; without
            // it, earlier ones would be counted again.
            output.GetStringBuilder().Clear();
            return targets;
        }
    }
}
