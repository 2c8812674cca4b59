/*
 * Fills a newly created summary child form with the peak values of each of the three dyno runs,
 * then labels its power and torque columns for the unit system shown in the status bar. For each
 * run, a grid with a row count of one is treated as holding no recorded rows, so the stored
 * per-run fields (maxRPM1, maxTorque2 and so on) are written as text. Otherwise maxGridValue is
 * called once per measured quantity with that run's grid. The form is only filled here, not shown.
 * PrintPreviewChartSummary calls this method first and then reads these same text boxes to build
 * its PDF table, so the box names used here and there must stay in step.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf;
using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Windows.Forms.Gauge;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region Methods

        /// <summary>
        /// Each call builds a fresh frmSummary and replaces the fSummary reference, so text set by
        /// an earlier call does not carry over to the form now held in fSummary.
        /// </summary>
        public void LoadMaxValues()
        {
            fSummary = new frmSummary(this);
            fSummary.MdiParent = this;
            // The form is made an MDI child and its close handler is hooked before any text is
            // set, so it is ready to show, but this method itself does not call Show.
            fSummary.FormClosed += fSummary_FormClosed;

            //*** RUN 1 ****
            if (fDynoChart.dataGridRun1.RowCount - 1 == 0)
            {
                // A row count of exactly one is the same no-recorded-rows test the start-logging
                // handler uses. Each companion box gets "@" + value + " rpm", so a stored
                // maxPower_in1_RPM of 5000 shows as "@5000 rpm", and efficiency gets a trailing
                // "%", so 87 shows as "87%".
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
                fSummary.txtMaxEfficiency1.Text = Convert.ToString(maxEfficiency1) + "%";
                fSummary.txtMaxEfficiency1_RPM.Text = "@" + Convert.ToString(maxEfficiency1_RPM) + " rpm";
                // Description and spool time come straight from fields; spool time gets no unit
                // suffix.
                fSummary.txtDescription1.Text = desc_Run1;
                fSummary.txtSpoolTime1.Text = Convert.ToString(spooltime1);
            }
            else
            {
                // Each call passes the run's grid, the column holding one quantity, column 0 as
                // the companion column, the value box and its "_RPM" box. Going by the boxes they
                // fill, column 7 is power in, 1 torque, 2 power out, 3 voltage, 4 current, 5 and 6
                // the two temperatures, and 10 efficiency. Reordering the grid columns means
                // updating these indices in all three runs.
                maxGridValue(fDynoChart.dataGridRun1, 7, 0, fSummary.txtMaxPower_in1, fSummary.txtMaxPower_in1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 1, 0, fSummary.txtMaxTorque1, fSummary.txtMaxTorque1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 2, 0, fSummary.txtMaxPower_out1, fSummary.txtMaxPower_out1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 3, 0, fSummary.txtMaxVoltage1, fSummary.txtMaxVoltage1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 4, 0, fSummary.txtMaxCurrent1, fSummary.txtMaxCurrent1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 5, 0, fSummary.txtMaxTemp1_1, fSummary.txtMaxTemp1_1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 6, 0, fSummary.txtMaxTemp2_1, fSummary.txtMaxTemp2_1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 10, 0, fSummary.txtMaxEfficiency1, fSummary.txtMaxEfficiency1_RPM);
                // The description is set from desc_Run1 in both branches, so it never depends on
                // grid content.
                fSummary.txtDescription1.Text = desc_Run1;
                // This call swaps the roles: column 0 is the value column and column 11 the
                // companion, so the RPM box and the spool-time box are filled from that pair.
                // Column 11 is also the column the export handlers sort by.
                maxGridValue(fDynoChart.dataGridRun1, 0, 11, fSummary.txtMaxRPM1, fSummary.txtSpoolTime1);
            }

            //*** RUN 2 ****
            if (fDynoChart.dataGridRun2.RowCount - 1 == 0)
            {
                // Run 2 repeats run 1's logic field for field with the suffix 2. A change to one
                // run's block has to be mirrored in the other two, because the PDF table reads all
                // three sets.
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
            else
            {
                // Same column mapping as run 1: 7, 1, 2, 3, 4, 5, 6 and 10 against column 0, then
                // 0 against 11.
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

            //*** RUN 3 ****
            if (fDynoChart.dataGridRun3.RowCount - 1 == 0)
            {
                // Run 3's no-data branch, formatted the same way as runs 1 and 2.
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
            else
            {
                // Reads cell 0 of every row as an integer and takes the largest with LINQ Max.
                // Convert.ToInt32 turns a null cell into 0 and throws on text that is not a whole
                // number.
                fSummary.txtMaxRPM3.Text = (from DataGridViewRow r in fDynoChart.dataGridRun3.Rows select Convert.ToInt32(r.Cells[0].Value)).Max().ToString();

                maxGridValue(fDynoChart.dataGridRun3, 7, 0, fSummary.txtMaxPower_in3, fSummary.txtMaxPower_in3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 1, 0, fSummary.txtMaxTorque3, fSummary.txtMaxTorque3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 2, 0, fSummary.txtMaxPower_out3, fSummary.txtMaxPower_out3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 3, 0, fSummary.txtMaxVoltage3, fSummary.txtMaxVoltage3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 4, 0, fSummary.txtMaxCurrent3, fSummary.txtMaxCurrent3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 5, 0, fSummary.txtMaxTemp1_3, fSummary.txtMaxTemp1_3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 6, 0, fSummary.txtMaxTemp2_3, fSummary.txtMaxTemp2_3_RPM);
                maxGridValue(fDynoChart.dataGridRun3, 10, 0, fSummary.txtMaxEfficiency3, fSummary.txtMaxEfficiency3_RPM);
                fSummary.txtDescription3.Text = desc_Run3;
                // As in runs 1 and 2, column 0 with companion column 11 fills the RPM and
                // spool-time boxes.
                maxGridValue(fDynoChart.dataGridRun3, 0, 11, fSummary.txtMaxRPM3, fSummary.txtSpoolTime3);
            }

            // Labels are chosen by exact comparison with the status panel text, so these strings
            // must match whatever sets statusPanelUnits, including the middle dot and spacing. Any
            // other text falls to the last branch.
            if (statusPanelUnits.Text == "Units: Metric (N·mm, W)")
            {
                //RUN1
                fSummary.lblMaxPower_in1.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque1.Text = "Max Torque (N·mm)";

                // Only the power and torque labels change with the unit system; the temperature
                // labels carry the same text in all four branches.
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                //RUN2
                fSummary.lblMaxPower_in2.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque2.Text = "Max Torque (N·mm)";

                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                //RUN3
                fSummary.lblMaxPower_in3.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque3.Text = "Max Torque (N·mm)";

                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else if (statusPanelUnits.Text == "Units: English (lb·ft, hp)")
            {
                //RUN1
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                // The lb·ft branch labels power in hp and torque in lb·ft for all three runs.
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (lb·ft)";

                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                //RUN2
                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (lb·ft)";

                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                //RUN3
                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (lb·ft)";

                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else if (statusPanelUnits.Text == "Units: English (ozf.in, hp)")
            {
                //RUN1
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                // This branch differs from the lb·ft one only in the torque label.
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (ozf.in)";

                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                //RUN2
                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (ozf.in)";

                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                //RUN3
                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (ozf.in)";

                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else
            {
                //RUN1
                fSummary.lblMaxPower_in1.Text = "Max Power In";
                // Fallback for any other units text: the labels carry no unit. This method only
                // sets labels and never converts the values written above.
                fSummary.lblMaxPower_Out1.Text = "Max Power Out";
                fSummary.lblMaxTorque1.Text = "Max Torque";

                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                //RUN2
                fSummary.lblMaxPower_in2.Text = "Max Power In";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out";
                fSummary.lblMaxTorque2.Text = "Max Torque";

                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                //RUN3
                fSummary.lblMaxPower_in3.Text = "Max Power In";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out";
                fSummary.lblMaxTorque3.Text = "Max Torque";

                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
        }

        #endregion
    }
}
