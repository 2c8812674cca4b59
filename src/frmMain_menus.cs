/*
 * Handles the main window's chart, import/export and logging menu items. Both print-preview
 * routines switch a dark chart background to white while the chart is rendered, then switch it
 * back. The summary routine refreshes fSummary through LoadMaxValues, copies its text boxes into a
 * three-row PDF table and draws the chart image below it. It then saves the document to the user's
 * application data folder and opens it in a PDF viewer child form. Import and export pass a run
 * number or grid to the chart form and keep desc_Run1..3 as the run names, while the logging items
 * toggle menu and chart-toolbar enabled states and the manualPlot flag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf;
using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.Pdf.Graphics;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region Device Menu

        private void mnuBtnPrintPreview_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region "Chart Menu"

        public void PrintPreviewChart()
        {
            // With the dark background on, the chart is made white only for the preview and set
            // back to black afterwards; a light chart is previewed as is.
            if (fDynoChart.mnuBtnChartBg_Dark.Checked)
            {
                fDynoChart.chartbgcolor_white();
                fDynoChart.Print_Preview();
                fDynoChart.chartbgcolor_black();
            }
            else
            {
                fDynoChart.Print_Preview();
            }
        }

        public void PrintPreviewChartSummary()
        {
            // Records whether the background was switched to white, so it can be restored at the
            // end, after the viewer has opened.
            bool ChartBgDarkPrint = false;

            //Update Max Variables:
            LoadMaxValues();
            //PDF Document
            PdfDocument doc = new PdfDocument();
            // Page Setings
            doc.PageSettings.Size = PdfPageSize.Letter;
            // Letter landscape is 792 by 612 points; with 15-point margins all round, the drawable
            // area is about 762 by 582. The table at y=30 and the chart box at (100,100), sized
            // 633 by 452, are placed within that.
            doc.PageSettings.Orientation = PdfPageOrientation.Landscape;
            doc.PageSettings.Margins.All = 15;
            //Graphics
            PdfPage page = doc.Pages.Add();
            // The 16-point title sits at the origin, and the grid is drawn below it at y=30.
            PdfGraphics graphics = page.Graphics;
            //Font
            PdfFont font = new PdfStandardFont(PdfFontFamily.Courier, 16);
            //Text
            graphics.DrawString("Max. Summary Results", font, PdfBrushes.Black, new PointF(0, 0));

            // Table (Grid):
            PdfGrid maxGrid = new PdfGrid();
            // Eleven text columns; each row array below must list its values in this same order.
            DataTable maxGridTable = new DataTable();
            maxGridTable.Columns.Add("Description");
            maxGridTable.Columns.Add("Rpm");
            maxGridTable.Columns.Add("Spool Time");
            maxGridTable.Columns.Add("Voltage");
            maxGridTable.Columns.Add("Current");
            maxGridTable.Columns.Add("Torque");
            maxGridTable.Columns.Add("Power In");
            maxGridTable.Columns.Add("Power Out");
            maxGridTable.Columns.Add("Efficiency");
            maxGridTable.Columns.Add("Temp. #1");
            maxGridTable.Columns.Add("Temp. #2");

            // Each cell joins a value box with its "_RPM" box, so "12.5" and "@5000 rpm" become
            // "12.5@5000 rpm". The description comes from desc_Run1, while RPM, spool time and
            // efficiency appear alone. These boxes hold current values only because LoadMaxValues
            // ran at the top of this method.
            maxGridTable.Rows.Add(new object[]{desc_Run1,
                    fSummary.txtMaxRPM1.Text, fSummary.txtSpoolTime1.Text,
                    fSummary.txtMaxVoltage1.Text + fSummary.txtMaxVoltage1_RPM.Text, fSummary.txtMaxCurrent1.Text + fSummary.txtMaxCurrent1_RPM.Text, fSummary.txtMaxTorque1.Text + fSummary.txtMaxTorque1_RPM.Text,
                    fSummary.txtMaxPower_in1.Text + fSummary.txtMaxPower_in1_RPM.Text, fSummary.txtMaxPower_out1.Text + fSummary.txtMaxPower_out1_RPM.Text, fSummary.txtMaxEfficiency1.Text,
                    fSummary.txtMaxTemp1_1.Text + fSummary.txtMaxTemp1_1_RPM.Text, fSummary.txtMaxTemp2_1.Text + fSummary.txtMaxTemp2_1_RPM.Text});
            maxGridTable.Rows.Add(new object[]{desc_Run2,
                    fSummary.txtMaxRPM2.Text, fSummary.txtSpoolTime2.Text,
                    fSummary.txtMaxVoltage2.Text + fSummary.txtMaxVoltage2_RPM.Text, fSummary.txtMaxCurrent2.Text + fSummary.txtMaxCurrent2_RPM.Text, fSummary.txtMaxTorque2.Text + fSummary.txtMaxTorque2_RPM.Text,
                    fSummary.txtMaxPower_in2.Text + fSummary.txtMaxPower_in2_RPM.Text, fSummary.txtMaxPower_out2.Text + fSummary.txtMaxPower_out2_RPM.Text, fSummary.txtMaxEfficiency2.Text,
                    fSummary.txtMaxTemp1_2.Text + fSummary.txtMaxTemp1_2_RPM.Text, fSummary.txtMaxTemp2_2.Text + fSummary.txtMaxTemp2_2_RPM.Text});
            maxGridTable.Rows.Add(new object[]{desc_Run3,
                    fSummary.txtMaxRPM3.Text, fSummary.txtSpoolTime3.Text,
                    fSummary.txtMaxVoltage3.Text + fSummary.txtMaxVoltage3_RPM.Text, fSummary.txtMaxCurrent3.Text + fSummary.txtMaxCurrent3_RPM.Text, fSummary.txtMaxTorque3.Text + fSummary.txtMaxTorque3_RPM.Text,
                    fSummary.txtMaxPower_in3.Text + fSummary.txtMaxPower_in3_RPM.Text, fSummary.txtMaxPower_out3.Text + fSummary.txtMaxPower_out3_RPM.Text, fSummary.txtMaxEfficiency3.Text,
                    fSummary.txtMaxTemp1_3.Text + fSummary.txtMaxTemp1_3_RPM.Text, fSummary.txtMaxTemp2_3.Text + fSummary.txtMaxTemp2_3_RPM.Text});

            // Once the DataTable is the source, the grid has three rows and eleven columns, which
            // makes row indices 0 to 2 and column indices 0 to 10 below valid. Adding a run means
            // adding its row index to these settings too.
            maxGrid.DataSource = maxGridTable;
            PdfGridRowStyle Gridstyle = new PdfGridRowStyle();
            Gridstyle.Font = new PdfStandardFont(PdfFontFamily.Courier, 8);
            Gridstyle.TextBrush = PdfBrushes.Black;
            maxGrid.Rows[0].Height = 15;
            maxGrid.Rows[1].Height = 15;
            maxGrid.Rows[2].Height = 15;
            maxGrid.Rows[0].Style = Gridstyle;
            maxGrid.Rows[1].Style = Gridstyle;
            maxGrid.Rows[2].Style = Gridstyle;

            // The Rpm and Efficiency columns are fixed at 50 points wide.
            maxGrid.Columns[1].Width = 50;
            maxGrid.Columns[8].Width = 50;

            // Center Vertically and Horizontal
            PdfStringFormat tmpStrFormat = new PdfStringFormat();
            // One format object, centred both ways, is shared by all eleven columns.
            tmpStrFormat.Alignment = PdfTextAlignment.Center;
            tmpStrFormat.LineAlignment = PdfVerticalAlignment.Middle;
            maxGrid.Columns[0].Format = tmpStrFormat;
            maxGrid.Columns[1].Format = tmpStrFormat;
            maxGrid.Columns[2].Format = tmpStrFormat;
            maxGrid.Columns[3].Format = tmpStrFormat;
            maxGrid.Columns[4].Format = tmpStrFormat;
            maxGrid.Columns[5].Format = tmpStrFormat;
            maxGrid.Columns[6].Format = tmpStrFormat;
            maxGrid.Columns[7].Format = tmpStrFormat;
            maxGrid.Columns[8].Format = tmpStrFormat;
            maxGrid.Columns[9].Format = tmpStrFormat;
            maxGrid.Columns[10].Format = tmpStrFormat;

            maxGrid.ApplyBuiltinStyle(PdfGridBuiltinStyle.TableGrid);

            maxGrid.Draw(page, new PointF(0, 30));

            // The background is switched before the chart is rendered into the bitmap, so the PDF
            // gets a white chart.
            if (fDynoChart.mnuBtnChartBg_Dark.Checked)
            {
                fDynoChart.chartbgcolor_white();
                ChartBgDarkPrint = true;
            }
            // The bitmap is sized to the chart control so the whole chart is captured; DrawImage
            // below scales it into the box.
            Image chartImage = new Bitmap(fDynoChart.chartDyno.Width, fDynoChart.chartDyno.Height);

            fDynoChart.chartDyno.Draw(chartImage);

            PdfBitmap pdfImage = new PdfBitmap(chartImage);
            //Draw rectangle
            RectangleF rect = new RectangleF(100, 100, 633, 452);
            //Create solid brush.
            PdfBrush border = new PdfSolidBrush(Color.Black);
            // Draw the rectangle.
            graphics.DrawRectangle(border, rect);
            // The image is inset one point on each side of the 633 by 452 border (101 to 732
            // across, 101 to 551 down), so the black outline stays visible around it.
            page.Graphics.DrawImage(pdfImage, new RectangleF(101, 101, 631, 450));

            //Save Document
            string path = (Application.UserAppDataPath + "\\Output.pdf");
            // The file has a fixed name and is overwritten on each call. It is saved and closed
            // before the viewer loads it, and the chart bitmap is disposed only after the save.
            doc.Save(path);
            doc.Close(true);
            chartImage.Dispose();

            //Launch the PDF file
            fPDFViewer = new frmPDFViewer(this);
            // Each call opens another viewer child loaded from the saved path and points
            // fPDFViewer at it.
            fPDFViewer.MdiParent = this;
            fPDFViewer.pdfViewerControl.Load(path);
            fPDFViewer.FormClosed += fPDFViewer_FormClosed;
            fPDFViewer.StartPosition = FormStartPosition.CenterScreen;
            fPDFViewer.Show();

            if (ChartBgDarkPrint)
            {
                // Restores the dark background only if this method switched it, after the PDF is
                // already written and shown.
                fDynoChart.chartbgcolor_black();
            }
        }

        private void fPDFViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the viewer the field holds clears it; an older one may close after a newer opened.
            if (sender == fPDFViewer)
                fPDFViewer = null;
        }

        #endregion

        #region "Import / Export"

        private void mnuBtnImport_Run1_Click(object sender, EventArgs e)
        {
            // SafeFileName is the file name without its folder. It becomes the run's description
            // and so also the default export name and the PDF description column.
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string filePath = openDialog.FileName;
                // The run number selects which run the chart form loads the CSV into; the run 2
                // and run 3 handlers differ only in this number and the description field they
                // set.
                fDynoChart.chartDyno_importCSV(fileName, filePath, 1);
                desc_Run1 = fileName;
                UpdateRunDesc();
            }
        }

        private void mnuBtnImport_Run2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string filePath = openDialog.FileName;
                fDynoChart.chartDyno_importCSV(fileName, filePath, 2);
                desc_Run2 = fileName;
                UpdateRunDesc();
            }
        }

        private void mnuBtnImport_Run3_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string filePath = openDialog.FileName;
                fDynoChart.chartDyno_importCSV(fileName, filePath, 3);
                desc_Run3 = fileName;
                UpdateRunDesc();
            }
        }

        private void mnuBtnExport_Run1_Click(object sender, EventArgs e)
        {
            // The grid is sorted ascending by column 11 before the dialog opens, so the visible
            // order changes even if the dialog is cancelled. The export then receives the grid in
            // that order.
            fDynoChart.dataGridRun1.Sort(fDynoChart.dataGridRun1.Columns[11], ListSortDirection.Ascending);

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            // The run's description is offered as the default file name, so an imported run
            // suggests its own file name back.
            saveDialog.FileName = desc_Run1;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                fDynoChart.chartDyno_exportCSV(filePath, fDynoChart.dataGridRun1);
            }
        }

        private void mnuBtnExport_Run2_Click(object sender, EventArgs e)
        {
            fDynoChart.dataGridRun2.Sort(fDynoChart.dataGridRun2.Columns[11], ListSortDirection.Ascending);

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            saveDialog.FileName = desc_Run2;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                fDynoChart.chartDyno_exportCSV(filePath, fDynoChart.dataGridRun2);
            }
        }

        private void mnuBtnExport_Run3_Click(object sender, EventArgs e)
        {
            // Runs 2 and 3 repeat run 1's export with their own grid and description.
            fDynoChart.dataGridRun3.Sort(fDynoChart.dataGridRun3.Columns[11], ListSortDirection.Ascending);

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            saveDialog.FileName = desc_Run3;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                fDynoChart.chartDyno_exportCSV(filePath, fDynoChart.dataGridRun3);
            }
        }

        #endregion

        #region "Logger Menu"

        private void mnuBtnStopLoggin_Click(object sender, EventArgs e)
        {
            // Stopping re-enables the start item and the chart toolbar and context menu that were
            // locked when logging began.
            mnuBtnStartLoggin.Enabled = true;
            mnuBtnStopLoggin.Enabled = false;
            fDynoChart.toolStrip.Enabled = true;
            fDynoChart.contextMenu.Enabled = true;

            // Only when auto-run is active is the ESC stopped through the gauges form and auto
            // plotting made available again.
            if (ActivatedAutoRun)
            {
                fDynoGauges.StopESC();
                mnuBtnStartAutoPlotting.Enabled = true;
            }

            // Clears the flag that the start-logging handler sets.
            manualPlot = false;
        }

        //Loggin For New Run
        private void mnuBtnStartLogginRun1_Click(object sender, EventArgs e)
        {
            // The stop item is disabled first, so it stays disabled when the start is refused;
            // only the accepted case enables it again.
            mnuBtnStopLoggin.Enabled = false;

            // A row count of one means no recorded rows, the same test LoadMaxValues uses to fall
            // back to stored maxima. Any other count refuses to start, so an existing run is never
            // overwritten.
            if (fDynoChart.dataGridRun1.RowCount == 1)
            {
                // Time is reset before run 1 is selected, so the new run starts its timing from
                // the reset.
                resetTime();

                // Run 1 is selected on both the main form and the chart form, and the chart
                // toolbar and context menu stay locked until the stop handler re-enables them.
                optRun1.Checked = true;
                fDynoChart.optRun1.Checked = true;
                mnuBtnStartLoggin.Enabled = false;
                mnuBtnStopLoggin.Enabled = true;
                fDynoChart.toolStrip.Enabled = false;
                fDynoChart.contextMenu.Enabled = false;
                manualPlot = true;
            }
            else
            {
                MessageBox.Show("You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", "Error Chart-01", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
