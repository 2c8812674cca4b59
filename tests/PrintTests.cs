using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using norvoTo;
using Xunit;

namespace DynoTests
{
    public class PrintTests
    {
        static readonly Color Dark = Color.FromArgb(24, 24, 24);
        static string PdfFolder => Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        static string OutputPdf => Path.Combine(Application.UserAppDataPath, "Output.pdf");

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Answers Mono's print dialog with OK, noting the chart's background meanwhile.</summary>
        static Func<Form, bool> PrintDialogOK(Harness h, List<Color> seen) => f =>
        {
            if (f.Text != "Print") return false;
            seen.Add(h.Chart.chartDyno.BackColor);
            All(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            return true;
        };

        /// <summary>
        /// Answers the print preview: once its page is rendered (or after 10 s) notes the chart's
        /// background and the number of pages shown, then closes it.
        /// </summary>
        static Func<Form, bool> ClosePreview(Harness h, Action<Color, int> seen)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            return f =>
            {
                if (!(f is PrintPreviewDialog)) return false;
                PrintPreviewControl control = All(f).OfType<PrintPreviewControl>().Single();
                Array pages = (Array)typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                if (pages == null && DateTime.Now < deadline) return false;
                seen(h.Chart.chartDyno.BackColor, pages == null ? 0 : pages.Length);
                f.Close();
                return true;
            };
        }

        static string[] PdfsNow() => Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

        /// <summary>Waits (up to 30 s) for a PDF not in the list to land in ~/PDF (the "PDF" queue's output).</summary>
        static string NewPdf(string[] before)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 30)
            {
                string found = PdfsNow().FirstOrDefault(f => !before.Contains(f));
                if (found != null)
                {
                    Harness.Pump(1000);  // cups-pdf may still be writing it
                    return found;
                }
                Harness.Pump(200);
            }
            return null;
        }

        static string Poppler(string tool, string args)
        {
            ProcessStartInfo start = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(start))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return text;
            }
        }

        static string PdfText(string path) => Poppler("pdftotext", "\"" + path + "\" -");

        /// <summary>Share of dark pixels in a box (in points) of the PDF's first page, rendered at 36 dpi.</summary>
        public static double DarkShare(string pdf, int left, int top, int right, int bottom)
        {
            string prefix = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N"));
            Poppler("pdftoppm", "-r 36 -png -singlefile \"" + pdf + "\" \"" + prefix + "\"");
            try
            {
                using (Bitmap page = new Bitmap(prefix + ".png"))
                {
                    int dark = 0, all = 0;
                    for (int x = left / 2; x < right / 2; x++)
                        for (int y = top / 2; y < bottom / 2; y++, all++)
                        {
                            Color c = page.GetPixel(x, y);
                            if (c.R < 80 && c.G < 80 && c.B < 80) dark++;
                        }
                    return (double)dark / all;
                }
            }
            finally
            {
                File.Delete(prefix + ".png");
            }
        }

        // The chart's picture on the summary page: (101, 101) 631 x 450 pt inside the 15 pt margin.
        public static double DarkShareOfSummaryChart(string pdf) => DarkShare(pdf, 124, 124, 740, 560);

        // The top of the chart on the printed chart page (A4, chart scaled into the 1 inch margins).
        public static double DarkShareOfPrintedChart(string pdf) => DarkShare(pdf, 80, 80, 515, 200);

        static void AssertDark(Harness h)
        {
            Assert.Equal(Dark.ToArgb(), h.Chart.chartDyno.BackColor.ToArgb());
            Assert.True(h.Chart.mnuBtnChartBg_Dark.Checked);
        }

        /// <summary>Manual Test ▸ run N, the lines, Stop Test.</summary>
        static void Log(Harness h, int run, params string[] lines)
        {
            ((ToolStripItem)h.Get("mnuBtnStartLoggin")).Enabled = true;
            h.Click("mnuBtnStartLogginRun" + run);
            h.Receive(lines);
            h.Click("mnuBtnStopLoggin");
        }

        /// <summary>Runs 1 and 2 logged with known peaks, run 1 described as "Motor A"; run 3 empty.</summary>
        static void LogTwoRuns(Harness h)
        {
            Log(h, 1, Lines.Line(rpm: 3000, torque: 12.5f, power: 40.25f, micros: 1000000),
                      Lines.Line(rpm: 9000, torque: 8.5f, power: 76.5f, micros: 1500000));
            // The chart's run button asks the description.
            h.Answer(f =>
            {
                if (f.Text != "Test Description") return false;
                All(f).OfType<TextBox>().Single().Text = "Motor A";
                f.DialogResult = DialogResult.OK;
                return true;
            });
            h.Chart.optRun1.PerformClick();
            Harness.Pump();
            Log(h, 2, Lines.Line(rpm: 4000, torque: 20.5f, power: 30.75f, micros: 2000000),
                      Lines.Line(rpm: 7000, torque: 15.5f, power: 55.25f, micros: 2250000));
        }

        /// <summary>The summary's heading, and each run's description and peaks (rpm, spool time, torque, power out).</summary>
        static void AssertSummary(string text)
        {
            string[] lines = text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            Assert.Contains("Max. Summary Results", lines);
            string[][] runs =
            {
                new[] { "Motor A", "9000", "0.5", "12.5@3000 rpm", "76.5@9000 rpm" },
                new[] { "Test #2-", "7000", "0.25", "20.5@4000 rpm", "55.25@7000 rpm" },
                new[] { "Test #3-", "0", "0", "0@0 rpm", "0@0 rpm" },
            };
            foreach (string[] run in runs)
            {
                int at = Array.IndexOf(lines, run[0]);
                Assert.True(at >= 0, run[0] + " is not in the summary");
                // The run's cells follow its description: rpm, spool time, voltage, current, torque, power in, power out.
                Assert.Equal(new[] { run[1], run[2], run[3], run[4] }, new[] { lines[at + 1], lines[at + 2], lines[at + 5], lines[at + 7] });
            }
        }

        [Fact]
        public void Print_Preview_chart_only_shows_the_page_on_white_and_puts_dark_back()
        {
            using (Harness h = new Harness())
            {
                Color during = Color.Empty;
                int pages = -1;
                h.Answer(ClosePreview(h, (c, n) => { during = c; pages = n; }));
                h.Click("mnuBtnPrintPreviewChart");
                Assert.Equal(1, pages);
                Assert.Equal(Color.White.ToArgb(), during.ToArgb());
                AssertDark(h);
            }
        }

        [Fact]
        public void Print_chart_only_sends_the_page_to_the_PDF_queue_on_white_and_puts_dark_back()
        {
            using (Harness h = new Harness())
            {
                string[] before = PdfsNow();
                List<Color> seen = new List<Color>();
                h.Answer(PrintDialogOK(h, seen));
                h.Click("mnuBtnPrintChart");
                Assert.Equal(Color.White.ToArgb(), Assert.Single(seen).ToArgb());
                AssertDark(h);
                string pdf = NewPdf(before);
                Assert.True(pdf != null, "no new PDF in " + PdfFolder);
                Assert.Matches(@"Pages:\s+1\n", Poppler("pdfinfo", "\"" + pdf + "\""));
                Assert.InRange(DarkShareOfPrintedChart(pdf), 0, 0.3);   // printed on white
            }
        }

        [Fact]
        public void Print_Preview_chart_and_summary_saves_Output_pdf_with_each_run_and_shows_it_in_the_viewer()
        {
            using (Harness h = new Harness())
            {
                LogTwoRuns(h);
                if (File.Exists(OutputPdf)) File.Delete(OutputPdf);

                h.Click("mnuBtnPrintPreviewChartSummary");

                Assert.True(File.Exists(OutputPdf), OutputPdf + " was not saved");
                AssertSummary(PdfText(OutputPdf));
                Assert.InRange(DarkShareOfSummaryChart(OutputPdf), 0, 0.3);   // the chart went in on white
                frmPDFViewer viewer = (frmPDFViewer)h.Get("fPDFViewer");
                Assert.True(viewer.Visible);
                Assert.Same(h.Main, viewer.MdiParent);
                AssertDark(h);
            }
        }

        [Fact]
        public void Print_chart_and_summary_sends_the_PDF_to_the_PDF_queue_and_puts_dark_back()
        {
            using (Harness h = new Harness())
            {
                LogTwoRuns(h);
                string[] before = PdfsNow();
                List<Color> seen = new List<Color>();
                h.Answer(PrintDialogOK(h, seen));
                h.Click("mnuBtnPrintChartSummary");
                Assert.Equal(Color.White.ToArgb(), Assert.Single(seen).ToArgb());
                AssertDark(h);
                // The queue gets the saved Output.pdf (its job title names the file cups-pdf writes);
                // its content is checked on the preview above (the queue's copy holds no text).
                string pdf = NewPdf(before);
                Assert.True(pdf != null, "no new PDF in " + PdfFolder);
                Assert.StartsWith("Output", Path.GetFileName(pdf));
                Assert.Matches(@"Pages:\s+1\n", Poppler("pdfinfo", "\"" + pdf + "\""));
            }
        }

        [Fact]
        public void With_the_white_background_chosen_previews_leave_it_white()
        {
            using (Harness h = new Harness())
            {
                // Chart context menu: Dark Background off.
                h.Chart.mnuBtnChartBg_Dark.PerformClick();
                Assert.Equal(Color.White.ToArgb(), h.Chart.chartDyno.BackColor.ToArgb());

                Color during = Color.Empty;
                h.Answer(ClosePreview(h, (c, n) => during = c));
                h.Click("mnuBtnPrintPreviewChart");
                Assert.Equal(Color.White.ToArgb(), during.ToArgb());
                Assert.Equal(Color.White.ToArgb(), h.Chart.chartDyno.BackColor.ToArgb());

                h.Click("mnuBtnPrintPreviewChartSummary");
                Assert.Equal(Color.White.ToArgb(), h.Chart.chartDyno.BackColor.ToArgb());
                Assert.False(h.Chart.mnuBtnChartBg_Dark.Checked);
            }
        }
    }
}
