/*
 * Part of the main form that pushes saved settings onto the dyno chart axes and gauges, opens the
 * options window, clears child-form references when those forms close, and prints. UpdateOptions
 * reads each value from Properties.Settings as text and parses it; an axis whose stored min and
 * max are both zero is left to auto-range. printChartSummary builds a one-page PDF from the three
 * runs' maxima in the fSummary text boxes plus a snapshot of chartDyno, saves it to the user's app
 * data folder and prints it through an unshown viewer. Both print paths switch a dark chart
 * background to white first and back to black afterwards. The methods here use fDynoChart,
 * fDynoGauges and fSummary directly, so they expect those forms to be open.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using Syncfusion.Windows.Forms;
using System.Drawing;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Applies settings in a fixed order: X axis, current axis, RPM gauge, then the
        /// unit-specific gauges and Y axis. Values are parsed with the current culture, so a stored
        /// value that does not parse throws FormatException and stops all later updates.
        /// </summary>
        public void UpdateOptions()
        {
            float val_xmin = 0;
            float val_xmax = 0;
            float val_xinc = 0;
            float val_ymin = 0;
            float val_ymax = 0;
            float val_yinc = 0;
            float current_val_ymin = 0;
            float current_val_ymax = 0;
            float current_val_yinc = 0;
            val_xmin = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_min"].ToString());
            val_xmax = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_max"].ToString());
            val_xinc = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_increments"].ToString());
            // A zero min and zero max together mean automatic range; for example min 0, max 8000,
            // increment 1000 gives a set range of 0 to 8000 with an interval of 1000, while 0, 0
            // ignores the increment and auto-ranges.
            if (val_xmin == 0 && val_xmax == 0)
            {
                fDynoChart.chartDyno.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            }
            else
            {
                fDynoChart.chartDyno.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                fDynoChart.chartDyno.PrimaryXAxis.Range = new MinMaxInfo(val_xmin, val_xmax, val_xinc);
            }
            // The same zero-pair rule, applied to the current axis held by this form rather than
            // to chartDyno's primary axes.
            current_val_ymin = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_min"].ToString());
            current_val_ymax = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_max"].ToString());
            current_val_yinc = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_increments"].ToString());
            if (current_val_ymin == 0 && current_val_ymax == 0)
            {
                this.current_YAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            }
            else
            {
                this.current_YAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                this.current_YAxis.Range = new MinMaxInfo(current_val_ymin, current_val_ymax, current_val_yinc);
            }
            // The RPM maximum goes through int.Parse, so a stored value with a decimal part, such
            // as "8000.5", throws instead of being rounded.
            LoadGaugeSettings(int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_RPM_maxVal"].ToString()));
            // Only the exact, case-sensitive text "English" selects the _std keys; any other
            // value, including null, selects the _si keys.
            if (this.strUnits == "English")
            {
                fDynoGauges.gaugePower_out.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_maxVal_std"].ToString());
                fDynoGauges.gaugePower_out.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_majorD_std"].ToString());
                fDynoGauges.gaugeTorque.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_maxVal_std"].ToString());
                fDynoGauges.gaugeTorque.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_majorD_std"].ToString());
                val_ymin = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_min_std"].ToString());
                val_ymax = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_max_std"].ToString());
                val_yinc = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_increments_std"].ToString());
                // The primary Y range is stored per unit system, so switching units switches both
                // the gauge scales and this axis range.
                if (val_ymin == 0 && val_ymax == 0)
                {
                    fDynoChart.chartDyno.PrimaryYAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
                }
                else
                {
                    fDynoChart.chartDyno.PrimaryYAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                    fDynoChart.chartDyno.PrimaryYAxis.Range = new MinMaxInfo(val_ymin, val_ymax, val_yinc);
                }
            }
            else
            {
                fDynoGauges.gaugePower_out.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_maxVal_si"].ToString());
                fDynoGauges.gaugePower_out.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_majorD_si"].ToString());
                fDynoGauges.gaugeTorque.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_maxVal_si"].ToString());
                fDynoGauges.gaugeTorque.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_majorD_si"].ToString());
                val_ymin = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_min_si"].ToString());
                val_ymax = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_max_si"].ToString());
                val_yinc = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["y_increments_si"].ToString());
                if (val_ymin == 0 && val_ymax == 0)
                {
                    fDynoChart.chartDyno.PrimaryYAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
                }
                else
                {
                    fDynoChart.chartDyno.PrimaryYAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                    fDynoChart.chartDyno.PrimaryYAxis.Range = new MinMaxInfo(val_ymin, val_ymax, val_yinc);
                }
            }
        }
        /// <summary>
        /// The null check keeps a single options window; while one is open the click does nothing,
        /// and fOptions_FormClosed resets the field so the next click creates a fresh window.
        /// </summary>
        private void mnuBtnOptions_Click(object sender, EventArgs e)
        {
            if (fOptions == null)
            {
                fOptions = new frmOptions(this);
                fOptions.MdiParent = this;
                fOptions.FormClosed += new FormClosedEventHandler(fOptions_FormClosed);
                fOptions.StartPosition = FormStartPosition.CenterScreen;
                fOptions.Show();
            }
        }
        public void chartTitle(string title)
        {
            fDynoChart.chartDyno.Text = title;
        }
        /// <summary>
        /// Each of these handlers nulls its field when its form closes, so code that tests the
        /// field for null knows whether to build a new form.
        /// </summary>
        private void fDynoGauges_FormClosed(object sender, FormClosedEventArgs e)
        {
            fDynoGauges = null;
        }
        private void fDynoChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            fDynoChart = null;
        }
        private void fSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            fSummary = null;
        }
        private void fOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            fOptions = null;
        }
        /// <summary>
        /// Legends 1 to 3 carry the descriptions of runs 1 to 3; legend 0 is not changed here, so
        /// the chart needs at least four legends.
        /// </summary>
        public void UpdateRunDesc()
        {
            fDynoChart.chartDyno.Legends[1].Text = desc_Run1;
            fDynoChart.chartDyno.Legends[2].Text = desc_Run2;
            fDynoChart.chartDyno.Legends[3].Text = desc_Run3;
        }
        public void selectTabRun(int tabIndex)
        {
            // Tabs 0 to 2 hold runs 1 to 3.
            fDynoChart.tabControl.SelectedIndex = tabIndex;
        }
        public void printChartSummary()
        {
            bool IsDarkMode = false;
            // LoadMaxValues runs before any summary text box is read below.
            LoadMaxValues();
            PdfDocument doc = new PdfDocument();
            doc.PageSettings.Size = PdfPageSize.Letter;
            doc.PageSettings.Orientation = PdfPageOrientation.Landscape;
            // Margins are 15 points on every side, so on landscape Letter (792 by 612) the
            // drawable area is 762 by 582 and all coordinates below are measured inside it.
            doc.PageSettings.Margins.All = 15;
            PdfPage pPage = doc.Pages.Add();
            PdfGraphics graph = pPage.Graphics;
            PdfFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 16.0f);
            graph.DrawString("Max. Summary Results", font, PdfBrushes.Black, new PointF(0, 0));
            PdfGrid pdfGrid = new PdfGrid();
            // Column order fixes the grid column indices used later: 0 is Description, 1 is Rpm
            // and 8 is Efficiency.
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Description");
            table.Columns.Add("Rpm");
            table.Columns.Add("Spool Time");
            table.Columns.Add("Voltage");
            table.Columns.Add("Current");
            table.Columns.Add("Torque");
            table.Columns.Add("Power In");
            table.Columns.Add("Power Out");
            table.Columns.Add("Efficiency");
            table.Columns.Add("Temp. #1");
            table.Columns.Add("Temp. #2");
            // Most cells join a maximum value's text with its matching _RPM text box, with no
            // separator added, so any spacing has to be in the box text; Rpm, Spool Time and
            // Efficiency have no RPM part.
            table.Rows.Add(new object[] { this.desc_Run1, this.fSummary.txtMaxRPM1.Text, this.fSummary.txtSpoolTime1.Text,
                this.fSummary.txtMaxVoltage1.Text + this.fSummary.txtMaxVoltage1_RPM.Text,this.fSummary.txtMaxCurrent1.Text+
                this.fSummary.txtMaxCurrent1_RPM.Text,this.fSummary.txtMaxTorque1.Text+this.fSummary.txtMaxTorque1_RPM.Text,
                this.fSummary.txtMaxPower_in1.Text+this.fSummary.txtMaxPower_in1_RPM.Text,
                this.fSummary.txtMaxPower_out1.Text+this.fSummary.txtMaxPower_out1_RPM.Text,
                this.fSummary.txtMaxEfficiency1.Text,this.fSummary.txtMaxTemp1_1.Text+this.fSummary.txtMaxTemp1_1_RPM.Text,
                this.fSummary.txtMaxTemp2_1.Text+this.fSummary.txtMaxTemp2_1_RPM.Text
            }); ;
            table.Rows.Add(new object[] { this.desc_Run2, this.fSummary.txtMaxRPM2.Text, this.fSummary.txtSpoolTime2.Text,
                this.fSummary.txtMaxVoltage2.Text + this.fSummary.txtMaxVoltage2_RPM.Text,this.fSummary.txtMaxCurrent2.Text+
                this.fSummary.txtMaxCurrent2_RPM.Text,this.fSummary.txtMaxTorque2.Text+this.fSummary.txtMaxTorque2_RPM.Text,
                this.fSummary.txtMaxPower_in2.Text+this.fSummary.txtMaxPower_in2_RPM.Text,
                this.fSummary.txtMaxPower_out2.Text+this.fSummary.txtMaxPower_out2_RPM.Text,
                this.fSummary.txtMaxEfficiency2.Text,this.fSummary.txtMaxTemp1_2.Text+this.fSummary.txtMaxTemp1_2_RPM.Text,
                this.fSummary.txtMaxTemp2_2.Text+this.fSummary.txtMaxTemp2_2_RPM.Text
            });
            table.Rows.Add(new object[] { this.desc_Run3, this.fSummary.txtMaxRPM3.Text, this.fSummary.txtSpoolTime3.Text,
                this.fSummary.txtMaxVoltage3.Text + this.fSummary.txtMaxVoltage3_RPM.Text,this.fSummary.txtMaxCurrent3.Text+
                this.fSummary.txtMaxCurrent3_RPM.Text,this.fSummary.txtMaxTorque3.Text+this.fSummary.txtMaxTorque3_RPM.Text,
                this.fSummary.txtMaxPower_in3.Text+this.fSummary.txtMaxPower_in3_RPM.Text,
                this.fSummary.txtMaxPower_out3.Text+this.fSummary.txtMaxPower_out3_RPM.Text,
                this.fSummary.txtMaxEfficiency3.Text,this.fSummary.txtMaxTemp1_3.Text+this.fSummary.txtMaxTemp1_3_RPM.Text,
                this.fSummary.txtMaxTemp2_3.Text+this.fSummary.txtMaxTemp2_3_RPM.Text
            });
            pdfGrid.DataSource = table;
            PdfGridRowStyle rowStyle = new PdfGridRowStyle();
            rowStyle.Font = new PdfStandardFont(PdfFontFamily.TimesRoman, 8);
            rowStyle.TextBrush = PdfBrushes.Black;
            // Rows 0 to 2 exist because exactly three runs were added above; adding a run means
            // adding its height and style lines here too.
            pdfGrid.Rows[0].Height = 15;
            pdfGrid.Rows[1].Height = 15;
            pdfGrid.Rows[2].Height = 15;
            pdfGrid.Rows[0].Style = rowStyle;
            pdfGrid.Rows[1].Style = rowStyle;
            pdfGrid.Rows[2].Style = rowStyle;
            pdfGrid.Columns[1].Width = 50;
            pdfGrid.Columns[8].Width = 50;
            // One centred format object is shared by all eleven columns.
            PdfStringFormat align = new PdfStringFormat();
            align.Alignment = PdfTextAlignment.Center;
            align.LineAlignment = PdfVerticalAlignment.Middle;
            pdfGrid.Columns[0].Format = align;
            pdfGrid.Columns[1].Format = align;
            pdfGrid.Columns[2].Format = align;
            pdfGrid.Columns[3].Format = align;
            pdfGrid.Columns[4].Format = align;
            pdfGrid.Columns[5].Format = align;
            pdfGrid.Columns[6].Format = align;
            pdfGrid.Columns[7].Format = align;
            pdfGrid.Columns[8].Format = align;
            pdfGrid.Columns[9].Format = align;
            pdfGrid.Columns[10].Format = align;
            pdfGrid.ApplyBuiltinStyle(PdfGridBuiltinStyle.GridTable1Light);
            // The grid starts at y = 30, below the 16-point title drawn at y = 0.
            pdfGrid.Draw(pPage, new PointF(0, 30));
            // A dark chart background is switched to white before the snapshot, and the flag
            // records that black must be put back at the end.
            if (this.fDynoChart.mnuBtnChartBg_Dark.Checked == true)
            {
                this.fDynoChart.chartbgcolor_white();
                IsDarkMode = true;
            }
            // The bitmap matches the on-screen chart size and is then stretched into a 631 by 450
            // box, so its aspect ratio is kept only if the chart on screen has that shape.
            Image imageChart = new System.Drawing.Bitmap(this.fDynoChart.chartDyno.Width, this.fDynoChart.chartDyno.Height);
            this.fDynoChart.chartDyno.Draw(imageChart);
            PdfBitmap image = new PdfBitmap(imageChart);
            // The black 633 by 452 rectangle at (100, 100) sits under an image drawn one point in
            // at 631 by 450, leaving a one-point black border on each side (100 + 633 = 733 = 101
            // + 631 + 1); its right edge at 733 and bottom at 552 fit inside the 762 by 582 area.
            RectangleF rect = new RectangleF(100, 100, 633, 452);
            PdfBrush solidBrush = new PdfSolidBrush(System.Drawing.Color.Black);
            graph.DrawRectangle(solidBrush, rect);
            pPage.Graphics.DrawImage(image, new RectangleF(101, 101, 631, 450));
            // The file name is fixed, so each call overwrites the previous Output.pdf.
            string filePath = System.Windows.Forms.Application.UserAppDataPath + "\\Output.pdf";
            doc.Save(filePath);
            doc.Close(true);
            // The bitmap is disposed only after the document has been saved and closed.
            imageChart.Dispose();
            this.fPDFViewer = new frmPDFViewer(this);
            this.fPDFViewer.MdiParent = this;
            this.fPDFViewer.pdfViewerControl.Load(filePath);
            this.fPDFViewer.pdfViewerControl.Print(true);
            // The viewer is never shown; it is let go once printed, with the file it loaded.
            this.fPDFViewer.Dispose();
            // Only a chart that was dark before printing is turned back to black, so a white chart
            // stays white.
            if (IsDarkMode == true)
            {
                this.fDynoChart.chartbgcolor_black();
            }
        }
        /// <summary>
        /// Same background swap as the summary print: a dark chart is printed on white and then
        /// returned to black, and a light chart is printed unchanged.
        /// </summary>
        public void printChart()
        {
            if (this.fDynoChart.mnuBtnChartBg_Dark.Checked == true)
            {
                this.fDynoChart.chartbgcolor_white();
                this.fDynoChart.Print_Chart();
                this.fDynoChart.chartbgcolor_black();
            }
            else
            {
                this.fDynoChart.Print_Chart();
            }
        }
        private void mnuBtnPrint_Click(object sender, EventArgs e)
        {
        }
    }
}
