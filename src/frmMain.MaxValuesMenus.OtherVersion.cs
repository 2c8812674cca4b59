/*
 * Collects the peak values of up to three dyno runs into a summary form, turns them into a PDF
 * report with the chart, and handles the menu commands that import, export and log runs.
 * LoadMaxValues builds a fresh summary form and fills it, one run at a time. A run whose grid is
 * treated as empty gets its stored max fields; a loaded run's grid is scanned through
 * maxGridValue. It then sets the unit labels from the status panel text. PrintPreviewChartSummary
 * calls LoadMaxValues first, because its PDF table reads the summary form's text boxes. The
 * chart's dark background is switched to white for printing and set back afterwards. The import,
 * export and logging handlers share the desc_Run fields, the run grids and the manualPlot flag
 * with the rest of the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.BarcodeGenerator;
using Syncfusion.Gauge.Windows;
using Syncfusion.Windows.Forms.Gauge;
using Syncfusion.Chart;
using Syncfusion.PdfViewer.Windows;


namespace norvoTo

{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Creates a new summary form on every call and fills its boxes, but does not show it.
        /// Callers that need the form visible must show it themselves. Callers that only read the
        /// boxes, such as the PDF export, can use it hidden.
        /// </summary>
        public void LoadMaxValues()
        {
            //Load Max. Values Into Summary Form
            fSummary = new frmSummary(this);
            // Makes the summary form a child window of this MDI form.
            fSummary.MdiParent = this;
            // The close handler is attached to each new instance, because the previous instance's
            // field value is replaced on every call.
            fSummary.FormClosed += new FormClosedEventHandler(fSummary_FormClosed);

            // Only a grid whose RowCount is exactly 1 takes the stored-field path. Any larger
            // count is scanned as a loaded run.
            if (fDynoChart.dataGridRun1.RowCount - 1 == 0) //No Run Loaded
            {
                // Stored maxima are shown as they are. Each companion box gets an "@<value> rpm"
                // string, so a stored maxPower_in1_RPM of 5200 shows as "@5200 rpm".
                fSummary.txtMaxRPM1.Text = Convert.ToString(maxRPM1);
                fSummary.txtMaxPower_in1.Text = Convert.ToString(maxPower_in1);
                fSummary.txtMaxPower_in1_RPM.Text = "@" + Convert.ToString(maxPower_in1_RPM) + " rpm";
                fSummary.txtMaxPower_out1.Text = Convert.ToString(maxPower_out1);
                fSummary.txtMaxPower_out1_RPM.Text = "@" + Convert.ToString(maxPower_out1_RPM) + " rpm";
                fSummary.txtMaxTorque1.Text = Convert.ToString(maxTorque1);
                fSummary.txtMaxTorque1_RPM.Text = "@" + Convert.ToString(maxTorque1_RPM) + " rpm";
                fSummary.txtMaxVoltage1.Text = Convert.ToString(maxVoltage1);
                fSummary.txtMaxVoltage1_RPM.Text = "@" + Convert.ToString(maxVoltage1_RPM) + " rpm";
                fSummary.txtMaxCurrent1.Text = Convert.ToString(maxCurrent1);
                fSummary.txtMaxCurrent1_RPM.Text = "@" + Convert.ToString(maxCurrent1_RPM) + " rpm";
                fSummary.txtMaxTemp1_1.Text = Convert.ToString(maxTemp1_1);
                fSummary.txtMaxTemp1_1_RPM.Text = "@" + Convert.ToString(maxTemp1_1_RPM) + " rpm";
                fSummary.txtMaxTemp2_1.Text = Convert.ToString(maxTemp2_1);
                fSummary.txtMaxTemp2_1_RPM.Text = "@" + Convert.ToString(maxTemp2_1_RPM) + " rpm";
                // Efficiency is the only value that gets a "%" suffix; a stored 87.5 shows as
                // "87.5%".
                fSummary.txtMaxEfficiency1.Text = Convert.ToString(maxEfficiency1) + "%";
                fSummary.txtMaxEfficiency1_RPM.Text = "@" + Convert.ToString(maxEfficiency1_RPM) + " rpm";

                fSummary.txtDescription1.Text = desc_Run1;
                // In this path the spool time comes from a stored field rather than from the grid.
                fSummary.txtSpoolTime1.Text = Convert.ToString(spooltime1);
            }
            else //Run Loaded
            {
                // Each call passes a value column and a second column index. Column 7 feeds the
                // power-in boxes, 1 torque, 2 power-out, 3 voltage, 4 current, 5 and 6 the two
                // temperatures, and 10 efficiency, each paired with column 0.
                maxGridValue(fDynoChart.dataGridRun1, 7, 0, fSummary.txtMaxPower_in1, fSummary.txtMaxPower_in1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 1, 0, fSummary.txtMaxTorque1, fSummary.txtMaxTorque1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 2, 0, fSummary.txtMaxPower_out1, fSummary.txtMaxPower_out1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 3, 0, fSummary.txtMaxVoltage1, fSummary.txtMaxVoltage1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 4, 0, fSummary.txtMaxCurrent1, fSummary.txtMaxCurrent1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 5, 0, fSummary.txtMaxTemp1_1, fSummary.txtMaxTemp1_1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 6, 0, fSummary.txtMaxTemp2_1, fSummary.txtMaxTemp2_1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 10, 0, fSummary.txtMaxEfficiency1, fSummary.txtMaxEfficiency1_RPM);

                fSummary.txtDescription1.Text = desc_Run1;
                // This last call swaps the pattern: column 0 is the value column for the max-RPM
                // box, and column 11 is paired with the spool-time box instead of an "@ rpm" box.
                maxGridValue(fDynoChart.dataGridRun1, 0, 11, fSummary.txtMaxRPM1, fSummary.txtSpoolTime1);
            }

            // Run 2 follows the same rules as run 1 against dataGridRun2 and the "2"-suffixed
            // fields and boxes.
            if (fDynoChart.dataGridRun2.RowCount - 1 == 0) //No Run Loaded
            {
                fSummary.txtMaxRPM2.Text = Convert.ToString(maxRPM2);
                fSummary.txtMaxPower_in2.Text = Convert.ToString(maxPower_in2);
                fSummary.txtMaxPower_in2_RPM.Text = "@" + Convert.ToString(maxPower_in2_RPM) + " rpm";
                fSummary.txtMaxPower_out2.Text = Convert.ToString(maxPower_out2);
                fSummary.txtMaxPower_out2_RPM.Text = "@" + Convert.ToString(maxPower_out2_RPM) + " rpm";
                fSummary.txtMaxTorque2.Text = Convert.ToString(maxTorque2);
                fSummary.txtMaxTorque2_RPM.Text = "@" + Convert.ToString(maxTorque2_RPM) + " rpm";
                fSummary.txtMaxVoltage2.Text = Convert.ToString(maxVoltage2);
                fSummary.txtMaxVoltage2_RPM.Text = "@" + Convert.ToString(maxVoltage2_RPM) + " rpm";
                fSummary.txtMaxCurrent2.Text = Convert.ToString(maxCurrent2);
                fSummary.txtMaxCurrent2_RPM.Text = "@" + Convert.ToString(maxCurrent2_RPM) + " rpm";
                fSummary.txtMaxTemp1_2.Text = Convert.ToString(maxTemp1_2);
                fSummary.txtMaxTemp1_2_RPM.Text = "@" + Convert.ToString(maxTemp1_2_RPM) + " rpm";
                fSummary.txtMaxTemp2_2.Text = Convert.ToString(maxTemp2_2);
                fSummary.txtMaxTemp2_2_RPM.Text = "@" + Convert.ToString(maxTemp2_2_RPM) + " rpm";
                fSummary.txtMaxEfficiency2.Text = Convert.ToString(maxEfficiency2) + "%";
                fSummary.txtMaxEfficiency2_RPM.Text = "@" + Convert.ToString(maxEfficiency2_RPM) + " rpm";

                fSummary.txtDescription2.Text = desc_Run2;
                fSummary.txtSpoolTime2.Text = Convert.ToString(spooltime2);
            }
            else //Run Loaded
            {
                // The column indices match run 1 exactly, so all three run grids must share the
                // same column layout.
                maxGridValue(fDynoChart.dataGridRun2, 7, 0, fSummary.txtMaxPower_in2, fSummary.txtMaxPower_in2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 1, 0, fSummary.txtMaxTorque2, fSummary.txtMaxTorque2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 2, 0, fSummary.txtMaxPower_out2, fSummary.txtMaxPower_out2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 3, 0, fSummary.txtMaxVoltage2, fSummary.txtMaxVoltage2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 4, 0, fSummary.txtMaxCurrent2, fSummary.txtMaxCurrent2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 5, 0, fSummary.txtMaxTemp1_2, fSummary.txtMaxTemp1_2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 6, 0, fSummary.txtMaxTemp2_2, fSummary.txtMaxTemp2_2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 10, 0, fSummary.txtMaxEfficiency2, fSummary.txtMaxEfficiency2_RPM);

                fSummary.txtDescription2.Text = desc_Run2;
                maxGridValue(fDynoChart.dataGridRun2, 0, 11, fSummary.txtMaxRPM2, fSummary.txtSpoolTime2);
            }

            // Run 3 follows the same pattern against dataGridRun3 and the "3"-suffixed fields.
            if (fDynoChart.dataGridRun3.RowCount - 1 == 0) //No Run Loaded
            {
                fSummary.txtMaxRPM3.Text = Convert.ToString(maxRPM3);
                fSummary.txtMaxPower_in3.Text = Convert.ToString(maxPower_in3);
                fSummary.txtMaxPower_in3_RPM.Text = "@" + Convert.ToString(maxPower_in3_RPM) + " rpm";
                fSummary.txtMaxPower_out3.Text = Convert.ToString(maxPower_out3);
                fSummary.txtMaxPower_out3_RPM.Text = "@" + Convert.ToString(maxPower_out3_RPM) + " rpm";
                fSummary.txtMaxTorque3.Text = Convert.ToString(maxTorque3);
                fSummary.txtMaxTorque3_RPM.Text = "@" + Convert.ToString(maxTorque3_RPM) + " rpm";
                fSummary.txtMaxVoltage3.Text = Convert.ToString(maxVoltage3);
                fSummary.txtMaxVoltage3_RPM.Text = "@" + Convert.ToString(maxVoltage3_RPM) + " rpm";
                fSummary.txtMaxCurrent3.Text = Convert.ToString(maxCurrent3);
                fSummary.txtMaxCurrent3_RPM.Text = "@" + Convert.ToString(maxCurrent3_RPM) + " rpm";
                fSummary.txtMaxTemp1_3.Text = Convert.ToString(maxTemp1_3);
                fSummary.txtMaxTemp1_3_RPM.Text = "@" + Convert.ToString(maxTemp1_3_RPM) + " rpm";
                fSummary.txtMaxTemp2_3.Text = Convert.ToString(maxTemp2_3);
                fSummary.txtMaxTemp2_3_RPM.Text = "@" + Convert.ToString(maxTemp2_3_RPM) + " rpm";
                fSummary.txtMaxEfficiency3.Text = Convert.ToString(maxEfficiency3) + "%";
                fSummary.txtMaxEfficiency3_RPM.Text = "@" + Convert.ToString(maxEfficiency3_RPM) + " rpm";

                fSummary.txtDescription3.Text = desc_Run3;
                fSummary.txtSpoolTime3.Text = Convert.ToString(spooltime3);
            }
            else //Run Loaded
            {
                // The run-3 branch alone also takes the largest whole number in column 0 across
                // every row. Convert.ToInt32 turns a null cell into 0 and throws FormatException
                // on text that is not an integer. For cells 1200, 3400 and null the result is
                // "3400". The same box is passed to maxGridValue again at the end of this branch.
                fSummary.txtMaxRPM3.Text = fDynoChart.dataGridRun3.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value)).ToString();
                maxGridValue(fDynoChart.dataGridRun3, 7, 0, fSummary.txtMaxPower_in3, fSummary.txtMaxPower_in3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 1, 0, fSummary.txtMaxTorque3, fSummary.txtMaxTorque3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 2, 0, fSummary.txtMaxPower_out3, fSummary.txtMaxPower_out3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 3, 0, fSummary.txtMaxVoltage3, fSummary.txtMaxVoltage3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 4, 0, fSummary.txtMaxCurrent3, fSummary.txtMaxCurrent3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 5, 0, fSummary.txtMaxTemp1_3, fSummary.txtMaxTemp1_3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 6, 0, fSummary.txtMaxTemp2_3, fSummary.txtMaxTemp2_3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 10, 0, fSummary.txtMaxEfficiency3, fSummary.txtMaxEfficiency3_RPM);

                fSummary.txtDescription3.Text = desc_Run3;
                // Gives the run-3 max-RPM and spool-time boxes their final values from columns 0
                // and 11, as in the other two runs.
                maxGridValue(fDynoChart.dataGridRun3, 0, 11, fSummary.txtMaxRPM3, fSummary.txtSpoolTime3);
            }
            // The unit labels depend on the exact text of statusPanelUnits. If that text is reworded
            // anywhere, it falls to the last branch and the labels lose their units. Temperature
            // labels read "(F)" in every branch.
            if (statusPanelUnits.Text == "Units: Metric (N.mm, W)")
            {
                // Only the power and torque labels change with the unit system. The voltage,
                // current, efficiency and RPM labels are not touched here.
                fSummary.lblMaxPower_in1.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque1.Text = "Max Torque (N.mm)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in2.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque2.Text = "Max Torque (N.mm)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in3.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque3.Text = "Max Torque (N.mm)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (F)";
            }
            else if (statusPanelUnits.Text == "Units: English (lbf.ft, hp)")
            {
                // The English lbf.ft setting differs from the ozf.in one only in the torque label;
                // both show power in hp.
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (lbf.ft)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (lbf.ft)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (lbf.ft)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (F)";
            }
            else if (statusPanelUnits.Text == "Units: English (ozf.in, hp)")
            {
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (F)";
            }
            else
            {
                // Falling through here leaves power and torque labels without any unit.
                fSummary.lblMaxPower_in1.Text = "Max Power In";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out";
                fSummary.lblMaxTorque1.Text = "Max Torque";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in2.Text = "Max Power In";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out";
                fSummary.lblMaxTorque2.Text = "Max Torque";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (F)";
                fSummary.lblMaxPower_in3.Text = "Max Power In";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out";
                fSummary.lblMaxTorque3.Text = "Max Torque";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (F)";
            }
        }

        private void mnuBtnPrintPreview_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chart previews print on a white background. If the dark background is selected, it is
        /// switched to white for the preview and switched back to black right after Print_Preview
        /// returns.
        /// </summary>
        public void PrintPreviewChart()
        {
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
            // Records whether the chart background was switched to white, so that the dark
            // background is restored only when it was set at the start.
            bool whiteBG = false;
            //Load Max. Values Into Summary Form
            LoadMaxValues();
            PdfDocument doc = new PdfDocument();
            doc.PageSettings.Size = PdfPageSize.Letter;
            // Landscape Letter is 792 by 612 points. With 15-point margins on every side, that
            // leaves a 762 by 582 area for the title, the table and the chart frame.
            doc.PageSettings.Orientation = PdfPageOrientation.Landscape;
            doc.PageSettings.Margins.All = 15;
            PdfPage page = doc.Pages.Add();
            PdfGraphics graphics = page.Graphics;
            PdfFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 16);
            // The title sits at the top-left corner; the table is drawn 30 points lower so that it
            // starts below this 16-point line.
            graphics.DrawString("Max. Summary Results", font, PdfBrushes.Black, new PointF(0, 0));

            PdfGrid maxSummaryGrid = new PdfGrid();
            // The table's eleven column names become the PDF grid headers once it is set as the
            // grid's data source. The column order here fixes the Columns indices used below.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Description");
            dataTable.Columns.Add("Rpm");
            dataTable.Columns.Add("Spool Time");
            dataTable.Columns.Add("Voltage");
            dataTable.Columns.Add("Current");
            dataTable.Columns.Add("Torque");
            dataTable.Columns.Add("Power In");
            dataTable.Columns.Add("Power Out");
            dataTable.Columns.Add("Efficiency");
            dataTable.Columns.Add("Temp. #1");
            dataTable.Columns.Add("Temp. #2");

            // Each value cell joins a maximum with its "@ rpm" text without a separator, e.g.
            // "12.5" and "@5200 rpm" give "12.5@5200 rpm". The description comes from desc_Run1
            // directly rather than from the summary box. Efficiency carries no RPM text.
            dataTable.Rows.Add(new object[] {
            desc_Run1,fSummary.txtMaxRPM1.Text,fSummary.txtSpoolTime1.Text,fSummary.txtMaxVoltage1.Text + fSummary.txtMaxVoltage1_RPM.Text,
            fSummary.txtMaxCurrent1.Text + fSummary.txtMaxCurrent1_RPM.Text,fSummary.txtMaxTorque1.Text + fSummary.txtMaxTorque1_RPM.Text,
            fSummary.txtMaxPower_in1.Text + fSummary.txtMaxPower_in1_RPM.Text,fSummary.txtMaxPower_out1.Text + fSummary.txtMaxPower_out1_RPM.Text,
            fSummary.txtMaxEfficiency1.Text,fSummary.txtMaxTemp1_1.Text + fSummary.txtMaxTemp1_1_RPM.Text,fSummary.txtMaxTemp2_1.Text + fSummary.txtMaxTemp2_1_RPM.Text });

            dataTable.Rows.Add(new object[] { desc_Run2,fSummary.txtMaxRPM2.Text,fSummary.txtSpoolTime2.Text,fSummary.txtMaxVoltage2.Text + fSummary.txtMaxVoltage2_RPM.Text,
            fSummary.txtMaxCurrent2.Text + fSummary.txtMaxCurrent2_RPM.Text,fSummary.txtMaxTorque2.Text + fSummary.txtMaxTorque2_RPM.Text,
            fSummary.txtMaxPower_in2.Text + fSummary.txtMaxPower_in2_RPM.Text,fSummary.txtMaxPower_out2.Text + fSummary.txtMaxPower_out2_RPM.Text,
            fSummary.txtMaxEfficiency2.Text,fSummary.txtMaxTemp1_2.Text + fSummary.txtMaxTemp1_2_RPM.Text,fSummary.txtMaxTemp2_2.Text + fSummary.txtMaxTemp2_2_RPM.Text });

            dataTable.Rows.Add(new object[] { desc_Run3,fSummary.txtMaxRPM3.Text,fSummary.txtSpoolTime3.Text,fSummary.txtMaxVoltage3.Text + fSummary.txtMaxVoltage3_RPM.Text,
            fSummary.txtMaxCurrent3.Text + fSummary.txtMaxCurrent3_RPM.Text,fSummary.txtMaxTorque3.Text + fSummary.txtMaxTorque3_RPM.Text,
            fSummary.txtMaxPower_in3.Text + fSummary.txtMaxPower_in3_RPM.Text,fSummary.txtMaxPower_out3.Text + fSummary.txtMaxPower_out3_RPM.Text,
            fSummary.txtMaxEfficiency3.Text,fSummary.txtMaxTemp1_3.Text + fSummary.txtMaxTemp1_3_RPM.Text,fSummary.txtMaxTemp2_3.Text + fSummary.txtMaxTemp2_3_RPM.Text });

            // Binding the table yields exactly three data rows, which is why Rows indices 0 to 2
            // below always exist.
            maxSummaryGrid.DataSource = dataTable;
            PdfGridRowStyle Gridstyle = new PdfGridRowStyle();
            Gridstyle.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 8);
            Gridstyle.TextBrush = PdfBrushes.Black;
            // All three data rows get a fixed 15-point height and an 8-point Times Roman style,
            // small enough for eleven columns across the landscape width.
            maxSummaryGrid.Rows[0].Height = 15;
            maxSummaryGrid.Rows[1].Height = 15;
            maxSummaryGrid.Rows[2].Height = 15;
            maxSummaryGrid.Rows[0].Style = Gridstyle;
            maxSummaryGrid.Rows[1].Style = Gridstyle;
            maxSummaryGrid.Rows[2].Style = Gridstyle;

            // Columns 1 and 8 hold the short Rpm and Efficiency texts, so they are narrowed to 50
            // points, leaving more width for the joined value columns.
            maxSummaryGrid.Columns[1].Width = 50;
            maxSummaryGrid.Columns[8].Width = 50;

            // One format object is shared by all eleven columns, so changing it later would change
            // every column's alignment together.
            PdfStringFormat tmpStrFormat = new PdfStringFormat();
            tmpStrFormat.Alignment = PdfTextAlignment.Center;
            tmpStrFormat.LineAlignment = PdfVerticalAlignment.Middle;
            maxSummaryGrid.Columns[0].Format = tmpStrFormat;
            maxSummaryGrid.Columns[1].Format = tmpStrFormat;
            maxSummaryGrid.Columns[2].Format = tmpStrFormat;
            maxSummaryGrid.Columns[3].Format = tmpStrFormat;
            maxSummaryGrid.Columns[4].Format = tmpStrFormat;
            maxSummaryGrid.Columns[5].Format = tmpStrFormat;
            maxSummaryGrid.Columns[6].Format = tmpStrFormat;
            maxSummaryGrid.Columns[7].Format = tmpStrFormat;
            maxSummaryGrid.Columns[8].Format = tmpStrFormat;
            maxSummaryGrid.Columns[9].Format = tmpStrFormat;
            maxSummaryGrid.Columns[10].Format = tmpStrFormat;

            PdfGridBuiltinStyleSettings settings = new PdfGridBuiltinStyleSettings();
            settings.ApplyStyleForBandedRows = true;
            settings.ApplyStyleForHeaderRow = true;
            maxSummaryGrid.ApplyBuiltinStyle(PdfGridBuiltinStyle.TableGridLight);
            // The grid is placed at 30 points down, under the title. The chart frame starts at 100
            // points, so the three short rows fit in the space between.
            maxSummaryGrid.Draw(page, new PointF(0, 30));

            //Convert Chart To Image
            if (fDynoChart.mnuBtnChartBg_Dark.Checked)
            {
                fDynoChart.chartbgcolor_white();
                whiteBG = true;
            }
            // The chart is rendered off-screen into a bitmap at its current on-screen pixel size.
            // It is then stretched to the fixed PDF box, whatever that size is.
            Image chartimage = new Bitmap(fDynoChart.chartDyno.Width, fDynoChart.chartDyno.Height);
            fDynoChart.chartDyno.Draw(chartimage);
            PdfBitmap image = new PdfBitmap(chartimage);
            // The black frame spans 100 to 733 across and 100 to 552 down, inside the usable page
            // area. The image is drawn 1 point inside it on every side (101 + 631 = 732, 101 + 450
            // = 551), so the border line stays visible.
            RectangleF rect = new RectangleF(100, 100, 633, 452);
            PdfBrush border = new PdfSolidBrush(Color.Black);
            graphics.DrawRectangle(border, rect);
            page.Graphics.DrawImage(image, new System.Drawing.RectangleF(101, 101, 631, 450));
            // Every report is written to the same Output.pdf in the user's application data
            // folder, replacing the previous one.
            string filename = Application.UserAppDataPath + "\\Output.pdf";
            // The document is saved and closed before the viewer loads the file. The bitmap is
            // disposed only after saving, since the PDF image is built from it.
            doc.Save(filename);
            doc.Close(true);
            chartimage.Dispose();
            //Load PDF Viewer
            fPDFViewer = new frmPDFViewer(this);
            fPDFViewer.MdiParent = this;
            fPDFViewer.pdfViewerControl.Load(filename);
            fPDFViewer.FormClosed += new FormClosedEventHandler(fPDFViewer_FormClosed);
            fPDFViewer.StartPosition = FormStartPosition.CenterScreen;
            fPDFViewer.Show();

            // The dark chart background is restored only after the report is shown, so the bitmap
            // taken above reflects the white version.
            if (whiteBG)
            {
                fDynoChart.chartbgcolor_black();
            }
        }

        /// <summary>
        /// Only clears the field when the closing viewer is the one currently stored there.
        /// </summary>
        private void fPDFViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The field is cleared when the viewer it holds closes, so code that checks it can
            // tell no viewer is open.
            if (sender == fPDFViewer)
                fPDFViewer = null;
        }

        /// <summary>
        /// Imports a CSV run into slot 1. SafeFileName gives the bare name, such as "run.csv", used
        /// for the description. FileName gives the full path that the chart form reads.
        /// </summary>
        private void mnuBtnImport_Run1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string pathname = openDialog.FileName;
                //Import Data From CSV File To Selected Data Grid
                fDynoChart.chartDyno_importCSV(fileName, pathname, 1);

                // The run description becomes the file name including its extension. UpdateRunDesc
                // is called after it is set so the new text can be picked up.
                desc_Run1 = fileName;
                UpdateRunDesc();
            }
        }

        /// <summary>
        /// Same as the run 1 import, but fills slot 2 and desc_Run2.
        /// </summary>
        private void mnuBtnImport_Run2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string pathname = openDialog.FileName;
                //Import Data From CSV File To Selected Data Grid
                fDynoChart.chartDyno_importCSV(fileName, pathname, 2);

                desc_Run2 = fileName;
                UpdateRunDesc();
            }
        }

        /// <summary>
        /// Same as the run 1 import, but fills slot 3 and desc_Run3.
        /// </summary>
        private void mnuBtnImport_Run3_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Open miniPRO Run File";
            openDialog.Filter = "miniPRO Run|*.csv";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openDialog.SafeFileName;
                string pathname = openDialog.FileName;
                //Import Data From CSV File To Selected Data Grid
                fDynoChart.chartDyno_importCSV(fileName, pathname, 3);

                desc_Run3 = fileName;
                UpdateRunDesc();
            }
        }

        /// <summary>
        /// Exports grid 1 to a CSV file. The grid is sorted by column 11 ascending before the
        /// dialog opens, so it stays re-sorted even if the user cancels.
        /// </summary>
        private void mnuBtnExport_Run1_Click(object sender, EventArgs e)
        {
            //resort run
            fDynoChart.dataGridRun1.Sort(fDynoChart.dataGridRun1.Columns[11], ListSortDirection.Ascending);
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            // Offers the run description as the default name, so a run imported as "run.csv" is
            // suggested under that same name.
            saveDialog.FileName = desc_Run1;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string pathname = saveDialog.FileName;
                //Export Data From Selected Data Grid To CSV File
                fDynoChart.chartDyno_exportCSV(pathname, fDynoChart.dataGridRun1);
            }
        }

        /// <summary>
        /// Same as the run 1 export, for dataGridRun2 and desc_Run2.
        /// </summary>
        private void mnuBtnExport_Run2_Click(object sender, EventArgs e)
        {
            //resort run
            fDynoChart.dataGridRun2.Sort(fDynoChart.dataGridRun2.Columns[11], ListSortDirection.Ascending);
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            saveDialog.FileName = desc_Run2;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string pathname = saveDialog.FileName;
                //Export Data From Selected Data Grid To CSV File
                fDynoChart.chartDyno_exportCSV(pathname, fDynoChart.dataGridRun2);
            }
        }

        /// <summary>
        /// Same as the run 1 export, for dataGridRun3 and desc_Run3.
        /// </summary>
        private void mnuBtnExport_Run3_Click(object sender, EventArgs e)
        {
            //resort run
            fDynoChart.dataGridRun3.Sort(fDynoChart.dataGridRun3.Columns[11], ListSortDirection.Ascending);
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Export miniPRO Run File";
            saveDialog.Filter = "miniPRO Run|*.csv";
            saveDialog.FileName = desc_Run3;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string pathname = saveDialog.FileName;
                //Export Data From Selected Data Grid To CSV File
                fDynoChart.chartDyno_exportCSV(pathname, fDynoChart.dataGridRun3);
            }
        }

        /// <summary>
        /// Ends logging by reversing the start handlers: start is enabled again, stop is disabled,
        /// and the chart toolbar and context menu are unlocked.
        /// </summary>
        private void mnuBtnStopLoggin_Click(object sender, EventArgs e)
        {
            mnuBtnStartLoggin.Enabled = true; mnuBtnStopLoggin.Enabled = false;
            fDynoChart.toolStrip.Enabled = true; fDynoChart.contextMenu.Enabled = true;
            // When an automatic run was active, the ESC is stopped through the gauges form and
            // auto plotting can be started again.
            if (ActivatedAutoRun)
            {
                fDynoGauges.StopESC();
                mnuBtnStartAutoPlotting.Enabled = true;
            }
            // Clearing manualPlot is the step that ends manual plotting; the button states alone
            // do not.
            manualPlot = false;
        }

        /// <summary>
        /// Starts manual logging into run 1. The run option is checked on both this form and the
        /// chart form so they agree on the target run.
        /// </summary>
        private void mnuBtnStartLogginRun1_Click(object sender, EventArgs e)
        {
            resetTime();
            optRun1.Checked = true; fDynoChart.optRun1.Checked = true;
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnStopLoggin.Enabled = true;
            // The chart toolbar and context menu stay locked while logging, until the stop handler
            // unlocks them.
            fDynoChart.toolStrip.Enabled = false; fDynoChart.contextMenu.Enabled = false;
            // The start time is taken after resetTime so that logging timing begins from this
            // moment.
            startDate = DateTime.Now;
            manualPlot = true;
        }

        /// <summary>
        /// Same steps as the run 1 start, but targets run 2 through optRun2 on both forms.
        /// </summary>
        private void mnuBtnStartLogginRun2_Click(object sender, EventArgs e)
        {
            resetTime();
            optRun2.Checked = true; fDynoChart.optRun2.Checked = true;
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnStopLoggin.Enabled = true;
            startDate = DateTime.Now;
            fDynoChart.toolStrip.Enabled = false; fDynoChart.contextMenu.Enabled = false;
            manualPlot = true;
        }

    }
}
