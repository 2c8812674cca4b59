/*
 * Drives three test runs on the main form. It starts manual or timed logging only into a run whose
 * grid is empty, clears a run's peaks, grid and labels, and chooses which dataset columns the
 * shared chart plots. A timer drains the shared line queue under a lock: every line goes to the
 * logger only while the stop-logging item is enabled, and only the newest line goes to the gauges.
 * Timed runs read throttle settings and send a target to channel 0 of the first connected USB
 * controller. A countdown timer then hands off to the AutoRun timer, which turns logging on and
 * raises the target to 8000. Every chart view hides and unbinds all series before binding the few
 * it shows, and controller errors are caught and shown in a dialog built from the whole
 * inner-exception chain.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;

// For the USB communication with the servo controller.
using Pololu.UsbWrapper;
using Pololu.Usc;
using Syncfusion.Windows.Forms.Chart;
using miniPRO_Dyno_for_Windows.Properties;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region  --------------------- Menu Logger Controls -------------------------------

        #region mnuBtnStartLogginRun2_Click
        // Start Logger - Run 2
        private void mnuBtnStartLogginRun2_Click(object sender, EventArgs e)
        {
            // Disabled before the check, so a refused start leaves logging off. On an empty grid
            // it is enabled again below, and dataTimer_Tick reads that enabled state as "logging
            // active".
            mnuBtnStopLoggin.Enabled = false;
            // A grid holding exactly one row counts as empty. The clear handlers strip a grid down
            // to that single row, so a cleared run passes this check and a run that already has
            // data does not.
            if (fDynoChart.dataGridRun2.RowCount == 1)
            {
                // Zeroes runStartTime before logging begins; AutoRun_Tick does the same when a
                // timed run starts.
                resetTime();
                // The run selector is checked on both this form and the chart form, so both point
                // at the same run.
                optRun2.Checked = true;
                fDynoChart.optRun2.Checked = true;
                mnuBtnStartLoggin.Enabled = false;
                mnuBtnStopLoggin.Enabled = true;
                // The chart toolbar and context menu stay locked while logging;
                // EnableChartToolStrip is the method that unlocks them.
                fDynoChart.toolStrip.Enabled = false;
                fDynoChart.contextMenu.Enabled = false;
                // Unlike the timed start handlers, this path sets manualPlot and never touches the
                // controller or the countdown timers.
                manualPlot = true;
            }
            else
            {
                MessageBox.Show("You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", "Error Chart-01", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region mnuBtnStartLogginRun3_Click
        // Start Logger - Run 3
        private void mnuBtnStartLogginRun3_Click(object sender, EventArgs e)
        {
            // Same steps as run 2, against run 3's grid and selectors.
            mnuBtnStopLoggin.Enabled = false;
            if (fDynoChart.dataGridRun3.RowCount == 1)
            {
                resetTime();
                optRun3.Checked = true;
                fDynoChart.optRun3.Checked = true;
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
        #endregion

        #region --------------------- Loggin Clear results within the menu Buttons -------------------------------
        #region mnuBtnClearRun1_Click
        // Clear Results - Run 1
        private void mnuBtnClearRun1_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves all of run 1's data untouched.
            DialogResult clear = MessageBox.Show("Are you sure you want to Delete the Results for Test #1?", "Delete Test Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (clear == DialogResult.Yes)
            {
                // Each peak and its paired _RPM field are zeroed here. The matching peak fields on
                // the gauge form are zeroed next, so both forms restart from 0.
                maxRPM1 = 0;
                maxPower_in1 = 0;
                maxPower_in1_RPM = 0;
                maxPower_out1 = 0;
                maxPower_out1_RPM = 0;
                maxTorque1 = 0;
                maxTorque1_RPM = 0;
                maxVoltage1 = 0;
                maxVoltage1_RPM = 0;
                maxCurrent1 = 0;
                maxCurrent1_RPM = 0;
                maxTemp1_1 = 0;
                maxTemp1_1_RPM = 0;
                maxTemp2_1 = 0;
                maxTemp2_1_RPM = 0;
                maxEfficiency1 = 0;
                maxEfficiency1_RPM = 0;

                // Update Values on Gauges 
                fDynoGauges.maxRPM1 = 0;
                fDynoGauges.maxPower_in1 = 0;
                fDynoGauges.maxPower_out1 = 0;
                fDynoGauges.maxTorque1 = 0;
                fDynoGauges.maxVoltage1 = 0;
                fDynoGauges.maxCurrent1 = 0;
                fDynoGauges.maxTemp1_1 = 0;
                fDynoGauges.maxTemp2_1 = 0;
                fDynoGauges.maxEfficiency1 = 0;
                #region Clear the contents of the Data Grids
                // Trace: i starts at 0, RemoveAt(0) runs, then i-- gives -1 and the loop's i++
                // brings it back to 0, so row 0 is removed on every pass. With 4 rows, Count goes
                // 4→3→2→1 and then 0 < 0 ends the loop, leaving the single row the start handlers
                // treat as empty.
                for (int i = 0; i < fDynoChart.dataGridRun1.Rows.Count - 1; i++)
                {
                    fDynoChart.dataGridRun1.Rows.RemoveAt(i); // Remove the Rows in the contents of the Datagrid
                    i--;
                    while (fDynoChart.dataGridRun1.Rows.Count == 0)
                    {
                    }
                }
                #endregion
                // Reset the file-name label of Run #1
                fDynoChart.lblfileName_Run1.Text = "Run_1 - Live";
                // desc_Run1 returns to its default prefix, and UpdateRunDesc is called so the
                // displayed descriptions are refreshed from the new value.
                desc_Run1 = "Test #1- ";
                UpdateRunDesc();
    
                // Legend text of series 0–2, which the Torque/Power views bind to run 1's torque,
                // power_out and current columns, goes back to its default.
                fDynoChart.chartDyno.Series[0].Text = "R1: Torque";
                fDynoChart.chartDyno.Series[1].Text = "R1: Power Out";
                fDynoChart.chartDyno.Series[2].Text = "R1: Current";
            }
            else if (clear == DialogResult.No)
            {
                // Do nothing
            }
        }
        #endregion
        #region mnuBtnClearRun2_Click
        // Clear Results - Run 2
        private void mnuBtnClearRun2_Click(object sender, EventArgs e)
        {
            // Same sequence as run 1, applied to the run 2 fields, grid, label and series 8–10.
            DialogResult clear = MessageBox.Show("Are you sure you want to Delete the Results for Test #2?", "Delete Test Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (clear == DialogResult.Yes)
            {
                maxRPM2 = 0;
                maxPower_in2 = 0;
                maxPower_in2_RPM = 0;
                maxPower_out2 = 0;
                maxPower_out2_RPM = 0;
                maxTorque2 = 0;
                maxTorque2_RPM = 0;
                maxVoltage2 = 0;
                maxVoltage2_RPM = 0;
                maxCurrent2 = 0;
                maxCurrent2_RPM = 0;
                maxTemp1_2 = 0;
                maxTemp1_2_RPM = 0;
                maxTemp2_2 = 0;
                maxTemp2_2_RPM = 0;
                maxEfficiency2 = 0;
                maxEfficiency2_RPM = 0;

                // Update Values on Gauges 
                fDynoGauges.maxRPM2 = 0;

                fDynoGauges.maxPower_in2 = 0;
                fDynoGauges.maxPower_out2 = 0;
                fDynoGauges.maxTorque2 = 0;
                fDynoGauges.maxVoltage2 = 0;
                fDynoGauges.maxCurrent2 = 0;
                fDynoGauges.maxTemp1_2 = 0;
                fDynoGauges.maxTemp2_2 = 0;
                fDynoGauges.maxEfficiency2 = 0;

                #region Clear the contents of the Data Grids
                // Same row-0 removal loop as run 1; it ends with exactly one row left.
                for (int i = 0; i < fDynoChart.dataGridRun2.Rows.Count - 1; i++)
                {
                    fDynoChart.dataGridRun2.Rows.RemoveAt(i); // Remove the Rows in the contents of the Datagrid
                    i--;
                    while (fDynoChart.dataGridRun2.Rows.Count == 0)
                    {
                    }
                }
                #endregion

                // Reset the file-name label of Run #2
                fDynoChart.lblfileName_Run2.Text = "Run_2 - Live";
                desc_Run2 = "Test #2- ";
                UpdateRunDesc();
                
                // Series 8–10 carry run 2's torque, power_out and current in the Torque/Power
                // views.
                fDynoChart.chartDyno.Series[8].Text = "R2: Torque";
                fDynoChart.chartDyno.Series[9].Text = "R2: Power Out";
                fDynoChart.chartDyno.Series[10].Text = "R2: Current";
                
            }
            else if (clear == DialogResult.No)
            {
                // Do nothing
            }
        }

        #endregion

        #region mnuBtnClearRun3_Click
        // Clear Results - Run 3
        private void mnuBtnClearRun3_Click(object sender, EventArgs e)
        {        
            // Same sequence as run 1, applied to the run 3 fields, grid, label and series 17–19.
            DialogResult clear = MessageBox.Show("Are you sure you want to Delete the Results for Test #3?", "Delete Test Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (clear == DialogResult.Yes)
            {
                maxRPM3 = 0;
                maxPower_in3 = 0;
                maxPower_in3_RPM = 0;
                maxPower_out3 = 0;
                maxPower_out3_RPM = 0;
                maxTorque3 = 0;
                maxTorque3_RPM = 0;
                maxVoltage3 = 0;
                maxVoltage3_RPM = 0;
                maxCurrent3 = 0;
                maxCurrent3_RPM = 0;
                maxTemp1_3 = 0;
                maxTemp1_3_RPM = 0;
                maxTemp2_3 = 0;
                maxTemp2_3_RPM = 0;
                maxEfficiency3 = 0;
                maxEfficiency3_RPM = 0;


                // Update Values on Gauges 
                fDynoGauges.maxRPM3 = 0;
                fDynoGauges.maxPower_in3 = 0;
                fDynoGauges.maxPower_out3 = 0;
                fDynoGauges.maxTorque3 = 0;
                fDynoGauges.maxVoltage3 = 0;
                fDynoGauges.maxCurrent3 = 0;
                fDynoGauges.maxTemp1_3 = 0;
                fDynoGauges.maxTemp2_3 = 0;
                fDynoGauges.maxEfficiency3 = 0;
                #region Clear the contents of the Data Grids
                // Same row-0 removal loop as run 1; it ends with exactly one row left.
                for (int i = 0; i < fDynoChart.dataGridRun3.Rows.Count - 1; i++)
                {
                    fDynoChart.dataGridRun3.Rows.RemoveAt(i); // Remove the Rows in the contents of the Datagrid
                    i--;
                    while (fDynoChart.dataGridRun3.Rows.Count == 0)
                    {
                    }
                }
                #endregion
                // Reset the file-name label of Run #3
                fDynoChart.lblfileName_Run3.Text = "Run_3 - Live";
                desc_Run3 = "Test #3- ";
                UpdateRunDesc();
                
                // Series 17–19 carry run 3's torque, power_out and current in the Torque/Power
                // views.
                fDynoChart.chartDyno.Series[17].Text = "R3: Torque";
                fDynoChart.chartDyno.Series[18].Text = "R3: Power Out";
                fDynoChart.chartDyno.Series[19].Text = "R3: Current";

            }
            else if (clear == DialogResult.No)
            {
                // Do nothing
            }    
        }
        #endregion
        #region mnuBtnNew_Click
        // New: starts afresh by deleting the three tests in turn.
        private void mnuBtnNew_Click(object sender, EventArgs e)
        {
            // Each clear call shows its own Yes/No prompt, so New asks three times, and a No keeps
            // only that run's data.
            mnuBtnClearRun1_Click(sender, e);
            mnuBtnClearRun2_Click(sender, e);
            mnuBtnClearRun3_Click(sender, e);
        }
        #endregion
        #region OLD Manual Button of Start
        private void mnuBtnStartLoggin_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion
        #region --------------------- Serial Data Timer_Tick -------------------------------
        void dataTimer_Tick(object sender, EventArgs e)
        {
            string[] dataReceived = null;
            // The snapshot and the clear happen inside one lock, so no line can arrive between
            // ToArray and Clear and be lost, provided every writer to queueData locks the same
            // object.
            lock (queueData)
            {
                dataReceived = queueData.ToArray();
                queueData.Clear();
            }
            // Ticks with nothing queued return early, which also guards the last-element index
            // used below.
            if (dataReceived == null || dataReceived.Length == 0) return;
            // DEBUG is defined at the top of this file, so this conditional Debug.Print call is
            // compiled in whatever the build configuration.
            System.Diagnostics.Debug.Print("Process {0} data...", dataReceived.Length);
            // The stop-logging menu item doubles as the logging flag. The start handlers and
            // AutoRun_Tick enable it, so queued lines reach LineReceived only while a run is being
            // recorded.
            if (mnuBtnStopLoggin.Enabled) 
                LineReceived(dataReceived);
            // Only the newest line of the batch goes to the gauges, whether or not logging is on;
            // earlier lines are skipped for them.
            ProcessGaugesData(dataReceived[dataReceived.Length - 1]);

        }
        #endregion

        #region --------------------- Input Box for Description -------------------------------
        /// <summary>
        /// Builds a modal prompt in code. value seeds the text box and receives its text on return
        /// whichever button closed the form, so callers must test the returned DialogResult before
        /// using value.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // Positions are in pixels on a 396×107 client area, with the two buttons side by side
            // at the lower right.
            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            // Adding Right to the default Top|Left anchor makes the text box stretch with the
            // form's width. The buttons follow the bottom-right corner when ClientSize is changed
            // a few lines below.
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Width becomes the label's right edge plus 10, never under 300. A label ending at
            // x=250 gives max(300, 260) = 300; one ending at x=450 gives 460. The anchored
            // controls shift with this change.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Esc triggers Cancel. Each button's DialogResult closes the
            // dialog and becomes ShowDialog's return value.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            // A form shown with ShowDialog is not disposed on close, so it is disposed here once
            // its text has been read.
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Acts on whichever run selector is checked, testing run 1 first; if none is checked
        /// nothing happens. The description changes only on OK, but the run's tab is selected and
        /// maxChecked is called on the gauges even when the prompt is cancelled.
        /// </summary>
        public void optClick()
        {
            string value = ""; 
            // Rename the results for Run #1 
            if (optRun1.Checked)
            {
                // value starts as the current description, so the prompt opens pre-filled.
                value = desc_Run1;
                   
                if (InputBox("Test Description", "Test #1 Description", ref value) ==
                    DialogResult.OK)
                {
                    desc_Run1 = value;
                    UpdateRunDesc();
                }
                // selectTabRun takes the zero-based run index: 0 for run 1, 1 for run 2, 2 for run
                // 3.
                selectTabRun(0);
                fDynoGauges.maxChecked();
                
            }
            // Rename the results for Run #2
            else if (optRun2.Checked)
            {
                value = desc_Run2;

                if (InputBox("Test Description", "Test #2 Description", ref value) ==
                    DialogResult.OK)
                {
                    desc_Run2 = value;
                    UpdateRunDesc();
                }
                selectTabRun(1);
                fDynoGauges.maxChecked();
                
            }
            // Rename the results for Run #3
            else if (optRun3.Checked)
            {
                value = desc_Run3;

                if (InputBox("Test Description", "Test #3 Description", ref value) ==
                    DialogResult.OK)
                {
                    desc_Run3 = value;
                    UpdateRunDesc();
                }
                selectTabRun(2);
                fDynoGauges.maxChecked();
                
            }
        }
        #endregion

        #region --------------------- Chart Type Controls -------------------------------

        #region Update Chart Type
        /// <summary>
        /// Values 0–3 pick the four views in order; any other value leaves the chart as it is.
        /// setEfficiencyvsRPM is not reachable through this switch.
        /// </summary>
        public void UpdateTypeChart(int selected) // Calls any chart from the cmbchart
        {
            switch (selected)
            {
                // Chart #1
                case 0:
                    setRPMvsTime();
                    break;
                // Chart #2
                case 1:
                    setkVvsTime();
                    break;
                // Chart #3
                case 2:
                    setTorque_PowervsRPM();
                    break;
                // Chart #4
                case 3:
                    setTorque_PowervskV();
                    break;
            }
        }
        #endregion

        #region RPM vs Time
        public void setRPMvsTime()
        {
            // All series are hidden and unbound first, so only the nine bound below are displayed.
            hideAllSeries();
            // Chart #1 for Run #1
            updateSeries(TBL_RUN_1, "time", "current", 2);
            updateSeries(TBL_RUN_1, "time", "voltage", 3);
            updateSeries(TBL_RUN_1, "time", "rpm", 4);

            // Chart #1 for Run #2
            updateSeries(TBL_RUN_2, "time", "current", 10);
            updateSeries(TBL_RUN_2, "time", "voltage", 11);
            updateSeries(TBL_RUN_2, "time", "rpm", 12);
            
            // Chart #1 for Run #3
            updateSeries(TBL_RUN_3, "time", "current", 19);
            updateSeries(TBL_RUN_3, "time", "voltage", 20);
            updateSeries(TBL_RUN_3, "time", "rpm", 21);

            // Change the titles on X and Y Axis
            fDynoChart.chartDyno.PrimaryYAxis.Title = "RPM";
            fDynoChart.chartDyno.PrimaryXAxis.Title = "Time (seconds)";

        }
        #endregion

        #region KV vs Time
        public void setkVvsTime()
        {
            // Same layout as the RPM view, with kV taking rpm's place on series 5, 13 and 22.
            hideAllSeries();

            // Chart #2 for Run #1
            updateSeries(TBL_RUN_1, "time", "current", 2);
            updateSeries(TBL_RUN_1, "time", "voltage", 3);
            updateSeries(TBL_RUN_1, "time", "kV", 5);
            
            // Chart #2 for Run #2
            updateSeries(TBL_RUN_2, "time", "current", 10);
            updateSeries(TBL_RUN_2, "time", "voltage", 11);
            updateSeries(TBL_RUN_2, "time", "kV", 13);

            // Chart #2 for Run #3
            updateSeries(TBL_RUN_3, "time", "current", 19);
            updateSeries(TBL_RUN_3, "time", "voltage", 20);
            updateSeries(TBL_RUN_3, "time", "kV", 22);

            // Change the titles on X and Y Axis
            fDynoChart.chartDyno.PrimaryYAxis.Title = "kV";
            fDynoChart.chartDyno.PrimaryXAxis.Title = "Time (seconds)";

        }
        #endregion

        #region Torque/Power vs RPM
        public void setTorque_PowervsRPM()
        {
            // Four series per run with rpm as X: torque, power_out, current and voltage on 0–3,
            // 8–11 and 17–20.
            hideAllSeries();
            // Chart #3 for Run #1
            updateSeries(TBL_RUN_1, "rpm", "torque", 0);
            updateSeries(TBL_RUN_1, "rpm", "power_out", 1);
            updateSeries(TBL_RUN_1, "rpm", "current", 2);               // Chart #3 for Run #1
            updateSeries(TBL_RUN_1, "rpm", "voltage", 3);               // Chart #3 for Run #1   

            // Chart #3 for Run #2
            updateSeries(TBL_RUN_2, "rpm", "torque", 8);
            updateSeries(TBL_RUN_2, "rpm", "power_out", 9);
            updateSeries(TBL_RUN_2, "rpm", "current", 10);               // Chart #3 for Run #2
            updateSeries(TBL_RUN_2, "rpm", "voltage", 11);               // Chart #3 for Run #2
            // Chart #3 for Run #3
            updateSeries(TBL_RUN_3, "rpm", "torque", 17);
            updateSeries(TBL_RUN_3, "rpm", "power_out", 18);
            updateSeries(TBL_RUN_3, "rpm", "current", 19);               // Chart #3 for Run #3
            updateSeries(TBL_RUN_3, "rpm", "voltage", 20);               // Chart #3 for Run #3
            // Change the titles on X and Y Axis
            fDynoChart.chartDyno.PrimaryXAxis.Title = "RPM";
            // The Y title is chosen by exact match on the status bar's unit text, so any change to
            // those strings elsewhere must be mirrored here and in setTorque_PowervskV.
            if (statusPanelUnits.Text == "Units: Metric (N·mm, W)")
            {
                fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (N·mm) and Power (W)";
            }
            else if (statusPanelUnits.Text == "Units: English (lb·ft, hp)")
            {
                fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (lb·ft) and Power (hp)";
            }
            else
            {
                // Fallback when the status text matches neither string: the unit code in cell 8 of
                // row 1 of run 1's grid, "1" for metric and "2" for English. RowCount > 1 ensures
                // Rows[1] exists, and any other code leaves the previous Y title in place.
                if (fDynoChart.dataGridRun1.RowCount > 1)
                {
                    if (fDynoChart.dataGridRun1.Rows[1].Cells[8].Value.ToString() == "1")
                    {
                        fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (N·mm) and Power (W)";
                    }
                    else if (fDynoChart.dataGridRun1.Rows[1].Cells[8].Value.ToString() == "2")
                    {
                        fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (lb·ft) and Power (hp)";
                    }
                }
                else
                {
                    // With at most one row in run 1's grid there is no unit code to read, so a
                    // title without units is used.
                    fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque and Power";
                }
            }

        }
        #endregion

        #region Torque/Power vs KV
        /// <summary>
        /// Same series numbers and unit-title rules as setTorque_PowervsRPM, with kV as the X
        /// column.
        /// </summary>
        public void setTorque_PowervskV()
        {
            hideAllSeries();
            // Chart #4 for Run #1
            updateSeries(TBL_RUN_1, "kV", "torque", 0);
            updateSeries(TBL_RUN_1, "kV", "power_out", 1);
            updateSeries(TBL_RUN_1, "kV", "current", 2);               // Chart #4 for Run #1
            updateSeries(TBL_RUN_1, "kV", "voltage", 3);               // Chart #4 for Run #1   

            // Chart #4 for Run #2
            updateSeries(TBL_RUN_2, "kV", "torque", 8);
            updateSeries(TBL_RUN_2, "kV", "power_out", 9);
            updateSeries(TBL_RUN_2, "kV", "current", 10);               // Chart #4 for Run #2
            updateSeries(TBL_RUN_2, "kV", "voltage", 11);               // Chart #4 for Run #2
            // Chart #4 for Run #3
            updateSeries(TBL_RUN_3, "kV", "torque", 17);
            updateSeries(TBL_RUN_3, "kV", "power_out", 18);
            updateSeries(TBL_RUN_3, "kV", "current", 19);               // Chart #4 for Run #3
            updateSeries(TBL_RUN_3, "kV", "voltage", 20);               // Chart #4 for Run #3
            // Change the titles on X and Y Axis
            fDynoChart.chartDyno.PrimaryXAxis.Title = "kV";
            if (statusPanelUnits.Text == "Units: Metric (N·mm, W)")
            {
                fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (N·mm) and Power (W)";
            }
            else if (statusPanelUnits.Text == "Units: English (lb·ft, hp)")
            {
                fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (lb·ft) and Power (hp)";
            }
            else
            {
                if (fDynoChart.dataGridRun1.RowCount > 1)
                {
                    if (fDynoChart.dataGridRun1.Rows[1].Cells[8].Value.ToString() == "1")
                    {
                        fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (N·mm) and Power (W)";
                    }
                    else if (fDynoChart.dataGridRun1.Rows[1].Cells[8].Value.ToString() == "2")
                    {
                        fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque (lb·ft) and Power (hp)";
                    }
                }
                else
                {
                    fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque and Power";
                }
            }
        }
        #endregion

        #region Efficiency vs RPM
        public void setEfficiencyvsRPM()
        {
            // One series per run, efficiency against rpm, on series 6, 13 and 21.
            hideAllSeries();
            // Efficiency chart for Run #1
            updateSeries(TBL_RUN_1, "rpm", "efficiency", 6);
            // Efficiency chart for Run #2
            updateSeries(TBL_RUN_2, "rpm", "efficiency", 13);
            // Efficiency chart for Run #3
            updateSeries(TBL_RUN_3, "rpm", "efficiency", 21);
            
            // Change the titles on X and Y Axis
            fDynoChart.chartDyno.PrimaryXAxis.Title = "RPM";
            fDynoChart.chartDyno.PrimaryYAxis.Title = "% Effiency";
            
        }
        #endregion

        #region Update Series of Chart
        public void updateSeries(string tableName, string x_axis, string y_axis, int series_num)
        {
            // Each call makes a new bind model reading tableName from dynoDs. The model field is
            // overwritten every time, but each series keeps the model assigned to it.
            model = new ChartDataBindModel(dynoDs, tableName); // Data Binding

            // Bind the tableName from the dataset to the chart to pull out the data result
            model.XName = x_axis;
            // Each series is bound to a single Y column.
            model.YNames = new string[] { y_axis };
            fDynoChart.chartDyno.Series[series_num].SeriesModel = model; // Plot the new data to the chart
            // Binding alone would leave a series hidden after hideAllSeries, so it is shown here
            // along with its legend entry.
            showSeries(series_num);
        }
        #endregion

        #region Hide All Charts
        /// <summary>
        /// Runs over every series in the chart. Resetting the series model drops its binding, so a
        /// series left out of the next view stays empty as well as hidden.
        /// </summary>
        public void hideAllSeries()
        {
            for (int i = 0; i < fDynoChart.chartDyno.Series.Count; i++)
            {
                fDynoChart.chartDyno.Series[i].LegendItem.Visible = false;
                fDynoChart.chartDyno.Series[i].Visible = false;
                fDynoChart.chartDyno.Series[i].ResetSeriesModel();
            }
        }
        #endregion

        #region Show seriesChart
        public void showSeries(int series_num)
        {
            fDynoChart.chartDyno.Series[series_num].LegendItem.Visible = true;
            fDynoChart.chartDyno.Series[series_num].Visible = true;
        }
        #endregion 
        #endregion

        /// <summary>
        /// Zeroes the run clock; called when a manual run is armed and when AutoRun fires.
        /// </summary>
        public void resetTime() { runStartTime = 0.0f; }

        private void optRun1_Click(object sender, EventArgs e)
        {

        }

        private void optRun2_Click(object sender, EventArgs e)
        {

        }

        private void optRun3_Click(object sender, EventArgs e)
        {

        }

        private void optRun4_Click(object sender, EventArgs e)
        {
        }

        private void optRun5_Click(object sender, EventArgs e)
        {
        }

        // Reading Settings from App.Config
        public void AutoRunSettings()
        {
            // int.Parse throws FormatException if the stored setting is not an integer. The raw
            // percentage stays in th_percentage, which callers use for the slider position.
            th_percentage = int.Parse(Settings.Default["th_percentage"].ToString());

            // Each multiple of 5 from 0 to 100 maps to 6000 + 20 × percentage: 35 gives 6700 and
            // 100 gives 8000. Any other value matches no case and leaves th_percentage_converted
            // at whatever it held before.
            switch (th_percentage)
            {
                case 0:
                    th_percentage_converted = 6000;
                    break;
                case 5:
                    th_percentage_converted = 6100;
                    break;
                case 10:
                    th_percentage_converted = 6200;
                    break;
                case 15:
                    th_percentage_converted = 6300;
                    break;
                case 20:
                    th_percentage_converted = 6400;
                    break;
                case 25:
                    th_percentage_converted = 6500;
                    break;
                case 30:
                    th_percentage_converted = 6600;
                    break;
                case 35:
                    th_percentage_converted = 6700;
                    break;
                case 40:
                    th_percentage_converted = 6800;
                    break;
                case 45:
                    th_percentage_converted = 6900;
                    break;
                case 50:
                    th_percentage_converted = 7000;
                    break;
                case 55:
                    th_percentage_converted = 7100;
                    break;
                case 60:
                    th_percentage_converted = 7200;
                    break;
                case 65:
                    th_percentage_converted = 7300;
                    break;
                case 70:
                    th_percentage_converted = 7400;
                    break;
                case 75:
                    th_percentage_converted = 7500;
                    break;
                case 80:
                    th_percentage_converted = 7600;
                    break;
                case 85:
                    th_percentage_converted = 7700;
                    break;
                case 90:
                    th_percentage_converted = 7800;
                    break;
                case 95:
                    th_percentage_converted = 7900;
                    break;
                case 100:
                    th_percentage_converted = 8000;
                    break;
            }
        }

        /// <summary>
        /// Timed start for run 1, armed only on an empty grid. Logging stays off here: the
        /// stop-logging item is left disabled until AutoRun_Tick enables it after the countdown.
        /// </summary>
        private void mnuBtnStartAutoLogginRun1_Click(object sender, EventArgs e)
        {
            mnuBtnStopLoggin.Enabled = false;
            if (fDynoChart.dataGridRun1.RowCount == 1)
            {
                AutoRunSettings();
                optRun1.Checked = true;
                fDynoChart.optRun1.Checked = true;
                // Sliders move in 5-percent steps, so th_percentage 35 sets position 7 and 100
                // sets 20. ld_percentage is not read from settings here and keeps its current
                // value.
                fDynoGauges.escPosition.Value = th_percentage / 5;
                fDynoGauges.loadPosition.Value = ld_percentage / 5;

                // Initializes the ESC and activates the ESC
                TrySetTarget(0, (ushort)th_percentage_converted);

                ActivatedAutoRun = true;
                // th_time becomes the countdown in seconds before AutoRun fires. th_stoptime is
                // stored in autorun_stoptime and shown once the countdown ends. Both throw on
                // non-integer settings.
                StartAutoRunTimer(int.Parse(Settings.Default["th_time"].ToString()), int.Parse(Settings.Default["th_stoptime"].ToString()));
                
                mnuBtnStartLoggin.Enabled = false;
                // Manual start and auto plotting both stay disabled for the countdown and the run.
                mnuBtnStartAutoPlotting.Enabled = false;
            }
            else
            {
                MessageBox.Show("You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", "Error Chart-01", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same steps as the run 1 timed start, against run 2's grid and selectors.
        /// </summary>
        private void mnuBtnStartAutoLogginRun2_Click(object sender, EventArgs e)
        {
            mnuBtnStopLoggin.Enabled = false;
            if (fDynoChart.dataGridRun2.RowCount == 1)
            {
                AutoRunSettings();
                optRun2.Checked = true;
                fDynoChart.optRun2.Checked = true;
                fDynoGauges.escPosition.Value = th_percentage / 5;
                fDynoGauges.loadPosition.Value = ld_percentage / 5;

                // Initializes the ESC and activates the ESC
                TrySetTarget(0, (ushort)th_percentage_converted);

                ActivatedAutoRun = true;
                StartAutoRunTimer(int.Parse(Settings.Default["th_time"].ToString()), int.Parse(Settings.Default["th_stoptime"].ToString()));

                mnuBtnStartLoggin.Enabled = false;
                mnuBtnStartAutoPlotting.Enabled = false;

            }
            else
            {
                MessageBox.Show("You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", "Error Chart-01", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same steps as the run 1 timed start, against run 3's grid and selectors.
        /// </summary>
        private void mnuBtnStartAutoLogginRun3_Click(object sender, EventArgs e)
        {
            mnuBtnStopLoggin.Enabled = false;
            if (fDynoChart.dataGridRun3.RowCount == 1)
            {
                AutoRunSettings();
                optRun3.Checked = true;
                fDynoChart.optRun3.Checked = true;
                fDynoGauges.escPosition.Value = th_percentage / 5;
                fDynoGauges.loadPosition.Value = ld_percentage / 5;

                // Initializes the ESC and activates the ESC
                TrySetTarget(0, (ushort)th_percentage_converted);

                ActivatedAutoRun = true;
                StartAutoRunTimer(int.Parse(Settings.Default["th_time"].ToString()), int.Parse(Settings.Default["th_stoptime"].ToString()));
                
                mnuBtnStartLoggin.Enabled = false;
                mnuBtnStartAutoPlotting.Enabled = false;

            }
            else
            {
                MessageBox.Show("You cannot overwrite an Existing Test. Please delete this test or select new one to continue.", "Error Chart-01", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        #region TrySetTarget
        // Try Setting Target of Channel #0 of ESC
        private void TrySetTarget(byte channel, ushort target)
        {
            // Each call opens a fresh controller connection, which the using block disposes when
            // done.
            try
            {
                using (Pololu.Usc.Usc device = connectToDevice())
                {
                    device.setTarget(channel, target);
                    fDynoGauges.escPosition.Enabled = true;
                    fDynoGauges.SetESCPosition();
                }
            }
            catch (Exception exception)
            {
                // On any failure, including no controller being found, auto plotting is disabled,
                // the ESC slider is disabled and zeroed, and the error chain is shown.
                mnuBtnStartAutoPlotting.Enabled = false;
                fDynoGauges.escPosition.Enabled = false;
                fDynoGauges.escPosition.Value = 0;
                fDynoGauges.SetESCPosition();
                displayException(exception);
            }
        }
        #endregion

        #region ActivateESC
        // Try Setting Target of Channel #0 of ESC
        public void ActivateESC(byte channel, ushort target)
        {
            // Unlike TrySetTarget, success here also enables the auto-plotting item and the load
            // slider, and failure also clears ActivatedAutoRun.
            try
            {
                using (Pololu.Usc.Usc device = connectToDevice())
                {
                    device.setTarget(channel, target);
                    mnuBtnStartAutoPlotting.Enabled = true;
                    fDynoGauges.escPosition.Enabled = true;
                    fDynoGauges.SetESCPosition();
                    fDynoGauges.loadPosition.Enabled = true;
                    fDynoGauges.SetLoadPosition();
                }
            }
            catch (Exception exception)
            {
                ActivatedAutoRun = false;
                mnuBtnStartAutoPlotting.Enabled = false;
                fDynoGauges.escPosition.Enabled = false;
                fDynoGauges.escPosition.Value = 0;
                fDynoGauges.SetESCPosition();
                displayException(exception);
            }
        }
        #endregion

        #region connectToDevice
        // Connect to the ESC and/or USC Controller
        // This method connects to the first available device.
        private Usc connectToDevice()
        {
            // The loop body returns on its first pass, so the first listed device is used. An
            // empty list falls through to the throw, which both callers catch and display.
            List<DeviceListItem> connectedDevices = Usc.getConnectedDevices();

            foreach (DeviceListItem dli in connectedDevices)
            {
                // Create an instance of the Usc object that will connect to
                // the device.
                Usc device = new Usc(dli);

                // Return the first device we can connect to.
                return device;
            }
            throw new Exception("Could not find the ESC Controller. Make sure it is plugged in to USB and check your Device Manager (Windows).");
        }
        #endregion

        #region displayException
        // Displays an exception in a dialog box.
        // Used in case of an error because there is no console for the
        // GUI application to print to.
        private void displayException(Exception exception)
        {
            // Walks the exception and each InnerException in turn, so one dialog shows the whole
            // chain. A Win32Exception adds its native code in hex, so code 5 prints as "Error code
            // 0x5.".
            StringBuilder sb = new StringBuilder();
            do
            {
                sb.Append(exception.Message + "  ");
                if (exception is System.ComponentModel.Win32Exception)
                {
                    sb.Append("Error code 0x" + ((System.ComponentModel.Win32Exception)
                        exception).NativeErrorCode.ToString("x") + ".  ");
                }
                exception = exception.InnerException;
            } while (exception != null);
            MessageBox.Show(sb.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// One-shot start of a timed run. It zeroes the clock, turns logging on through the
        /// stop-logging item, locks the chart tools, drives channel 0 to 8000 and the slider to 20
        /// (labelled 100%), then disables both itself and the countdown timer.
        /// </summary>
        private void AutoRun_Tick(object sender, EventArgs e)
        {
            resetTime();
            mnuBtnStartAutoPlotting.Enabled = false;
            mnuBtnStopLoggin.Enabled = true;
            fDynoChart.toolStrip.Enabled = false;
            fDynoChart.contextMenu.Enabled = false;
            fDynoGauges.escPosition.Value = 20;
            TrySetTarget(0, 8000);
            fDynoGauges.lblescPosition.Text = "100%";
            AutoRunStatusTimer.Enabled = false;
            mnuBtnActivateESC.Enabled = true;
            AutoRun.Enabled = false;
        }

        /// <summary>
        /// Arms the controller at 6000, the target AutoRunSettings gives for 0 percent, and resets
        /// both percentages and sliders to 0.
        /// </summary>
        private void mnuBtnActivateESC_Click(object sender, EventArgs e)
        {
            th_percentage = 0;
            ld_percentage = 0;
            ActivateESC(0, 6000);            
            fDynoGauges.escPosition.Value = 0;
            fDynoGauges.loadPosition.Value = 0;
        }

        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On close the ESC is stopped only when its slider is away from 0.
            if (fDynoGauges.escPosition.Value != 0)
            {
                fDynoGauges.StopESC();
            }
        }

        private void AutoRunStatusTimer_Tick(object sender, EventArgs e)
        {
            // The hand-off to the stop timer and AutoRun happens once the count is down to 0 or
            // below, so a start delay of 0 starts at the first tick. The label assumes one tick
            // per second.
            autorun_timeleft--;
            fDynoGauges.lblAutoRunStatus.Text = "Test will start in: " + Convert.ToString(autorun_timeleft) + " seconds";
            if (autorun_timeleft <= 0)
            {
                fDynoGauges.lblAutoRunStatus.Text = "Test will finish in: " + Convert.ToString(autorun_stoptime) + " seconds";
                AutoRunStopTimer.Enabled = true;
                AutoRunStatusTimer.Enabled = false;
                AutoRun.Enabled = true;
            }
        }

        public void StartAutoRunTimer(int max_th_start_sec, int stop_time_sec)
        {
            // With th_time 3, the label reads 3 now, then 2, 1 and 0 on successive ticks, and the
            // hand-off happens on the third tick.
            autorun_timeleft = max_th_start_sec;
            autorun_stoptime = stop_time_sec;
            AutoRunStatusTimer.Enabled = true;
            fDynoGauges.lblAutoRunStatus.Text = "Test will start in: " + Convert.ToString(autorun_timeleft) + " seconds";
            fDynoGauges.lblAutoRunStatus.Visible = true;
        }

        public void EnableChartToolStrip()
        {
            // Counterpart of the start handlers, which lock these two controls while a run is
            // logged.
            fDynoChart.toolStrip.Enabled = true;
            fDynoChart.contextMenu.Enabled = true;
        }

        private void mnuBtnStartAutoPlotting_Click(object sender, EventArgs e)
        {
        }

        #region Print Chart
        private void mnuBtnPrintChart_Click(object sender, EventArgs e)
        {
            printChart();
        }

        private void mnuBtnPrintChartSummary_Click(object sender, EventArgs e)
        {
            printChartSummary();
        }

        private void mnuBtnPrintPreviewChart_Click(object sender, EventArgs e)
        {
            PrintPreviewChart();
        }

        private void mnuBtnPrintPreviewChartSummary_Click(object sender, EventArgs e)
        {
            PrintPreviewChartSummary();
        }
        #endregion

        private void mnuSerialPort_Click(object sender, EventArgs e)
        {
            // The port list is rebuilt on each click. List.Sort uses culture-aware string order,
            // so COM10 sorts before COM2.
            List<string> comNamesList = new List<string>();
            mnuSerialPort.Items.Clear();
            foreach (string comPort in SerialPort.GetPortNames())
            {
                comNamesList.Add(comPort);
            }
            comNamesList.Sort();
            mnuSerialPort.Items.AddRange(comNamesList.ToArray());


            // Setting index 0 throws when no ports exist; the empty catch then leaves the list
            // empty with nothing selected.
            try { mnuSerialPort.SelectedIndex = 0; }
            catch { }
        }
    }
}
