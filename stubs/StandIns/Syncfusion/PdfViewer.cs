// Stand-in for Syncfusion's PDF viewer control (Syncfusion.Windows.Forms.PdfViewer), as far as
// frmMain and frmPDFViewer use it: Load(path) and Print(showPrintDialog). A PDF renderer is not
// rebuilt: the control shows which file it holds and how many pages it has (read with
// PdfSharpCore). Print hands the file to the system print queue with `lp` (CUPS).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PdfSharpCore.Pdf.IO;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : Control
    {
        private string filePath;
        private int pageCount;

        public PdfViewerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.AppWorkspace;
        }

        #region Loading

        /// <summary>Opens a PDF file: remembers it and reads its page count.</summary>
        public void Load(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            int pages;
            using (PdfSharpCore.Pdf.PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                pages = document.PageCount;
            }
            filePath = path;
            pageCount = pages;
            Invalidate();
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints the loaded file through the system print queue. With showPrintDialog a print
        /// dialog comes first; Cancel prints nothing. Throws when lp fails, with lp's message.
        /// </summary>
        public void Print(bool showPrintDialog)
        {
            if (filePath == null)
            {
                throw new InvalidOperationException("No PDF document is loaded.");
            }

            string printer = null;
            short copies = 1;
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.PrinterSettings = new PrinterSettings();
                    dialog.AllowSomePages = false;
                    dialog.UseEXDialog = true;
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                    printer = dialog.PrinterSettings.PrinterName;
                    copies = dialog.PrinterSettings.Copies;
                }
            }

            StringBuilder arguments = new StringBuilder();
            if (!string.IsNullOrEmpty(printer))
            {
                arguments.Append("-d ").Append(Quote(printer)).Append(' ');
            }
            if (copies > 1)
            {
                arguments.Append("-n ").Append(copies).Append(' ');
            }
            // lp gets the file as Mono wrote it: with MONO_IOMAP a "\\" in the path is a folder.
            string file = Path.DirectorySeparatorChar == '/' ? filePath.Replace('\\', '/') : filePath;
            arguments.Append("-- ").Append(Quote(file));

            ProcessStartInfo start = new ProcessStartInfo("lp", arguments.ToString());
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.CreateNoWindow = true;
            using (Process lp = Process.Start(start))
            {
                // Read both streams before waiting, so a full pipe cannot stall lp.
                System.Threading.Tasks.Task<string> output = lp.StandardOutput.ReadToEndAsync();
                string error = lp.StandardError.ReadToEnd();
                lp.WaitForExit();
                output.Wait();
                if (lp.ExitCode != 0)
                {
                    string message = error.Trim();
                    if (message.Length == 0)
                    {
                        message = output.Result.Trim();
                    }
                    throw new InvalidOperationException("Printing failed (lp exit code " + lp.ExitCode + "): " + message);
                }
            }
        }

        // Quotes one command-line argument (Windows rules, which Mono's Process also splits by).
        private static string Quote(string argument)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in argument)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Backslashes before a quote are doubled, and the quote is escaped.
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                quoted.Append(c);
            }
            // Backslashes before the closing quote are doubled.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = filePath == null
                ? "No PDF document loaded."
                : "PDF document: " + filePath + Environment.NewLine
                    + pageCount + (pageCount == 1 ? " page" : " pages") + Environment.NewLine + Environment.NewLine
                    + "(Pages are not shown here; open the file in a PDF reader to view it.)";
            Rectangle box = ClientRectangle;
            box.Inflate(-12, -12);
            TextRenderer.DrawText(e.Graphics, text, Font, box, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        #endregion
    }
}
