/*
 * Drives frmMain through Harness and checks what the user sees. The first three tests work with
 * emulated boards: the first two start them with board-up.sh on ttyUSB7 or ttyUSB8, chosen through
 * DYNO_PORT, and the third starts none. They click Connect and Disconnect and read the status
 * panels, menu states and gauges, and each stops its boards in a finally block, so a failing
 * assertion cannot leave them running. The last test needs no board: it puts computed lines
 * straight into the program's queue and checks rpm, torque, power, efficiency and kV against
 * formulas worked out in the test.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DynoHost;
using Xunit;

namespace DynoTests
{
    public class BoardTests
    {
        /// <summary>
        /// Four folders above the test output folder; every script and pid-file path below is built
        /// from it, so it must resolve to the folder that holds stubs/.
        /// </summary>
        static string Root => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        /// <summary>
        /// Runs a board script with bash and fails the test unless the script exits with 0; port
        /// becomes DYNO_PORT, the ttyUSB number the script works on, 7 by default.
        /// </summary>
        static void Run(string script, string args, string port = "7")
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(Root, "stubs/dynoboard", script) + " " + args)
            { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["DYNO_PORT"] = port;
            using (Process p = Process.Start(start))
            {
                // Standard output is read to its end before waiting, so a script that writes more
                // than the pipe holds cannot block forever.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// Text of panel i of frmMain's status strip; these tests read panels 0 to 4 and 6.
        /// </summary>
        static string Panel(Harness h, int i) => h.Main.mnuStatus.Panels[i].Text;

        [Fact]
        public void Connect_shows_the_board_readings_live_and_Disconnect_closes()
        {
            Run("board-up.sh", "--units 1 --type 1 --period-us 20000");
            try
            {
                using (Harness h = new Harness())
                {
                    // The test runner is not DynoHost, so the pump that raises DataReceived under
                    // Mono is started here; later calls do nothing, and its background thread
                    // keeps running for the rest of the test process.
                    SerialEventPump.Start();
                    h.Click("mnuBtnConnect");
                    // Three seconds of event processing give the board, which sends every 20000 µs
                    // (50 Hz, as panel 6 shows), time to answer the connect and fill the gauges.
                    Harness.Pump(3000);

                    Assert.Equal("Status: Connected", Panel(h, 0));
                    Assert.Equal("Port: /dev/ttyUSB7", Panel(h, 1));
                    Assert.Equal("Type of Dyno: Motor Dyno", Panel(h, 2));
                    Assert.Equal("Units: Metric (N·mm, W)", Panel(h, 3));
                    Assert.Equal("Board Version: 2.1", Panel(h, 4));
                    Assert.Equal("Frequency: 50Hz", Panel(h, 6));
                    Assert.True(h.Main.mnuBtnStartLoggin.Enabled);
                    Assert.True(h.Main.mnuBtnActivateESC.Enabled);
                    // Gauge values are text, parsed with the invariant culture so a comma decimal
                    // separator in the machine's culture cannot break the range check.
                    float volts = float.Parse(h.Gauges.digitalVoltage.Value, CultureInfo.InvariantCulture);
                    Assert.InRange(volts, 9f, 12.5f);
                    Assert.True(float.Parse(h.Gauges.digitalPower_in.Value, CultureInfo.InvariantCulture) > 0);
                    Assert.True(h.Gauges.maxPower_in1 > 0);

                    h.Click("mnuBtnDisconnect");
                    Assert.Equal("Status: Not Connected", Panel(h, 0));
                    Assert.Equal("Units: None", Panel(h, 3));
                    Assert.False(h.Main.mnuBtnStartLoggin.Enabled);
                    // serialPort is a non-public field of frmMain, read by reflection.
                    Assert.False(((System.IO.Ports.SerialPort)h.Get("serialPort")).IsOpen);
                }
            }
            finally
            {
                Run("board-down.sh", "7");
            }
        }

        [Fact]
        public void Connect_opens_one_of_two_boards_and_stays_disconnected_when_their_ports_fail_to_open()
        {
            Run("board-up.sh", "", "7");
            Run("board-up.sh", "", "8");
            try
            {
                using (Harness h = new Harness())
                {
                    // Both boards match the USB id: the first port that opens is used.
                    h.Click("mnuBtnConnect");
                    Assert.Equal("Status: Connected", Panel(h, 0));
                    // Either port is accepted, because which of the two opens first is not fixed.
                    Assert.Contains(Panel(h, 1), new[] { "Port: /dev/ttyUSB7", "Port: /dev/ttyUSB8" });
                    h.Click("mnuBtnDisconnect");

                    // Both pulled out hard: their ports are still listed and recorded, but gone.
                    foreach (string n in new[] { "7", "8" })
                    {
                        // The pid file holds a socat_pid=N entry; killing that process pulls the
                        // board out from under the program without a Disconnect.
                        string pids = File.ReadAllText(Path.Combine(Root, "stubs/dynoboard/build/ttyUSB" + n + ".pid"));
                        Process.GetProcessById(int.Parse(Regex.Match(pids, @"socat_pid=(\d+)").Groups[1].Value)).Kill();
                        // Waits at most 100 × 50 ms = 5 s for the device file to vanish, pumping
                        // events meanwhile; if it lingers, the test goes on anyway.
                        for (int i = 0; i < 100 && File.Exists("/dev/ttyUSB" + n); i++)
                            Harness.Pump(50);
                    }
                    h.Click("mnuBtnConnect");
                    Assert.Equal("Status: Not Connected", Panel(h, 0));
                    Assert.False(h.Main.mnuBtnStartLoggin.Enabled);
                    // The Connect handler must restore the arrow cursor on its failure path too.
                    Assert.Equal(Cursors.Arrow, h.Main.Cursor);
                }
            }
            finally
            {
                Run("board-down.sh", "7");
                Run("board-down.sh", "8");
            }
        }

        [Fact]
        public void Connect_without_the_board_says_it_was_not_found()
        {
            using (Harness h = new Harness())
            {
                // Queued before the click, since the click stays inside the modal message box
                // until Harness's answer timer closes it.
                h.AnswerMessage(DialogResult.OK);
                h.Click("mnuBtnConnect");
                // Assert.Single also proves that exactly one message box was shown.
                Assert.StartsWith("Dyno Electronic Board Not Found", Assert.Single(h.Messages));
                Assert.Equal("Status: Not Connected", Panel(h, 0));
                Assert.False(h.Main.mnuBtnStartLoggin.Enabled);
            }
        }

        [Fact]
        public void Lines_the_program_computes_give_rpm_torque_and_power_by_dyno_calc()
        {
            using (Harness h = new Harness())
            {
                // 10 then 12 counts in 0.05 s with 2 markers: 6000 then 7200 rpm.
                h.Receive(Lines.Line(micros: 50000, counts: 10, inertia: 5000, volts: 12, amps: 2, calc: 1));
                // 10 counts over 2 markers is 5 turns in 0.05 s, 100 turns a second, 6000 rpm; the
                // last argument is the number of decimals both values are rounded to before
                // comparing.
                Assert.Equal(6000f, h.Main.rpm, 1);
                h.Receive(Lines.Line(micros: 100000, counts: 12, inertia: 5000, volts: 12, amps: 2, calc: 1));
                // 0.10472 is 2π/60, turning rpm into rad/s: w1 ≈ 628.3 and w2 ≈ 754.0.
                float w1 = 6000 * 0.10472f, w2 = 7200 * 0.10472f;
                // Angular acceleration times inertia/1000: 125.7 / 0.05 × 5 ≈ 12566, in N·mm as
                // the metric units panel names.
                float torque = (w2 - w1) / 0.05f * 5000 / 1000;
                Assert.Equal(7200f, h.Main.rpm, 1);
                Assert.Equal(torque, h.Main.torque, 0);
                // Torque/1000 in N·m times w2 in rad/s gives watts: 12.566 × 754 ≈ 9475.
                Assert.Equal(torque / 1000 * w2, h.Main.power_out, 1);
                // Efficiency is output over input power, 12 V × 2 A = 24 W, as a percentage.
                Assert.Equal(torque / 1000 * w2 / 24 * 100, h.Main.efficiency, 1);
                // kV is rpm per volt: 7200 / 12 = 600.
                Assert.Equal(600f, h.Main.kV, 1);
                // The rpm gauge shows thousands of rpm.
                Assert.Equal(7.2, h.Gauges.gaugeRPM.Value, 3);

                // Unit code 2: lbf·ft and hp.
                h.Receive(Lines.Line(micros: 150000, counts: 14, inertia: 5000, units: 2, calc: 1));
                float w3 = 8400 * 0.10472f;
                float torque3 = (w3 - w2) / 0.05f * 5000 / 1000;
                // 0.7375621 turns N·m into lbf·ft, after dividing N·mm by 1000.
                Assert.Equal(torque3 / 1000 * 0.7375621f, h.Main.torque, 2);
                // 0.00134102 turns watts into horsepower.
                Assert.Equal(torque3 / 1000 * w3 * 0.00134102f, h.Main.power_out, 2);
                Assert.Equal("Units: English (lb·ft, hp)", Panel(h, 3));

                // Unit code 3: ozf·in and hp.
                h.Receive(Lines.Line(micros: 200000, counts: 16, inertia: 5000, units: 3, calc: 1));
                float w4 = 9600 * 0.10472f;
                float torque4 = (w4 - w3) / 0.05f * 5000 / 1000;
                // 0.1416119 turns N·mm straight into ozf·in, so torque4 is not divided by 1000
                // here; precision 0 leaves room for float rounding.
                Assert.Equal(torque4 * 0.1416119f, h.Main.torque, 0);
                Assert.Equal(torque4 / 1000 * w4 * 0.00134102f, h.Main.power_out, 2);
            }
        }
    }
}
