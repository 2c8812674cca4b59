/*
 * Handles the run menu actions of the main dyno form and the parts of the chart and gauge forms
 * they drive. Manual and automatic logging handlers pick one of three runs, set the button states
 * and timers, and send throttle targets to a Pololu USB servo controller. During an automatic run,
 * the countdown timer hands off to the AutoRun timer, which applies full throttle and starts
 * logging. The chart helpers bind columns of the per-run tables in dynoDs to fixed series indices.
 * The clear handlers reset one run's maxima, grid rows, label and description.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Gauge;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Pololu.UsbWrapper;
using Pololu.Usc;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region Start MINY Logging

        /// <summary>
        /// Starts manual logging into run 3 and sets manualPlot so the rest of the form treats the
        /// session as manually started.
        /// </summary>
        private void mnuBtnStartLogginRun3_Click(object sender, EventArgs e)
        {
            // Zeroing runStartTime makes elapsed time for this session count from the start rather
            // than continuing a previous run.
            resetTime();

            // Run 3 is selected on both this form and the chart form so their option buttons agree
            // about which run receives data.
            optRun3.Checked = true;
            fDynoChart.optRun3.Checked = true;
            // Switch Buttons
            mnuBtnStartLoggin.Enabled = false;
            // dataTimer_Tick reads the stop button's Enabled state as the logging-active flag, so
            // enabling it here is what lets received lines reach LineReceived.
            mnuBtnStopLoggin.Enabled = true;

            startDate = DateTime.Now;

            // The chart's tool strip and context menu stay locked while logging;
            // EnableChartToolStrip turns them back on.
            fDynoChart.toolStrip.Enabled = false;
            fDynoChart.contextMenu.Enabled = false;

            manualPlot = true;
        }
        #endregion

        #region Clear Run 1

        /// <summary>
        /// Asks for confirmation, then wipes everything held for run 1: the stored maxima, the
        /// gauge form's maxima, the grid rows, the file-name label, the description and the legend
        /// text.
        /// </summary>
        private void mnuBtnClearRun1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to Delete the Results for Run #1?", "Delete Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Any answer other than Yes leaves all run 1 state unchanged.
            if (result == DialogResult.Yes)
            {
                // clear RUN #1 stats
                maxRPM1 = 0;
                // The maxima held on this form are zeroed first, and the gauge form's copies are
                // zeroed below, so both forms start from zero.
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

                // clear Gauges
                fDynoGauges.maxRPM1 = 0;
                fDynoGauges.maxPower_in1 = 0;
                fDynoGauges.maxPower_out1 = 0;
                fDynoGauges.maxTorque1 = 0;
                fDynoGauges.maxVoltage1 = 0;
                fDynoGauges.maxCurrent1 = 0;
                fDynoGauges.maxTemp1_1 = 0;
                fDynoGauges.maxTemp2_1 = 0;
                fDynoGauges.maxEfficiency1 = 0;

                // remove Datagrid Rows of Run 1
                for (int i = 0; i < fDynoChart.dataGridRun1.Rows.Count - 1; i++)
                {
                    // RemoveAt(0) followed by i-- cancels the loop's i++, so index 0 is removed on
                    // every pass until Count - 1 is no longer above 0. For example, with 4 rows,
                    // three are removed and one row remains.
                    fDynoChart.dataGridRun1.Rows.RemoveAt(i);
                    i--;
                    while (fDynoChart.dataGridRun1.Rows.Count == 0) { }
                }

                // The label goes back to its live text because any loaded file no longer applies
                // to this run.
                fDynoChart.lblfileName_Run1.Text = "Run_1 - Live"; // remove Run_1 File Name from Label

                // Only the run prefix is kept as the description, and UpdateRunDesc is called to
                // display it.
                desc_Run1 = "Run #1- ";
                UpdateRunDesc();


                // remove Datagraph plot of Run 1
                fDynoChart.chartDyno.Series[0].Text = "R1: Torque";
                // Series 0 to 2 belong to run 1, and their legend text returns to the defaults.
                // Only the Text property is set here.
                fDynoChart.chartDyno.Series[1].Text = "R1: Power Out";
                fDynoChart.chartDyno.Series[2].Text = "R1: Current";
            }
            else if (result == DialogResult.No) { }
        }
        #endregion

        #region Clear Run 2

        /// <summary>
        /// Same sequence as the run 1 clear handler, applied to run 2's fields, grid and label, and
        /// to chart series 8 to 10.
        /// </summary>
        private void mnuBtnClearRun2_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to Delete the Results for Run #2?", "Delete Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only a Yes answer clears run 2.
            if (result == DialogResult.Yes)
            {
                // clear RUN #2 stats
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

                // clear Gauges
                fDynoGauges.maxRPM2 = 0;
                fDynoGauges.maxPower_in2 = 0;
                fDynoGauges.maxPower_out2 = 0;
                fDynoGauges.maxTorque2 = 0;
                fDynoGauges.maxVoltage2 = 0;
                fDynoGauges.maxCurrent2 = 0;
                fDynoGauges.maxTemp1_2 = 0;
                fDynoGauges.maxTemp2_2 = 0;
                fDynoGauges.maxEfficiency2 = 0;

                // remove Datagrid Rows of RUN #2
                for (int i = 0; i < fDynoChart.dataGridRun2.Rows.Count - 1; i++)
                {
                    // The same index-0 removal loop as for run 1, ending with one row left in the
                    // run 2 grid.
                    fDynoChart.dataGridRun2.Rows.RemoveAt(i);
                    i--;
                    while (fDynoChart.dataGridRun2.Rows.Count == 0) { }
                }

                fDynoChart.lblfileName_Run2.Text = "Run_2 - Live"; // remove Run_2 File Name from Label

                // Resets the run 2 description to its prefix, and UpdateRunDesc displays it.
                desc_Run2 = "Run #2- ";
                UpdateRunDesc();

                // remove Datagraph plot of RUN 2
                fDynoChart.chartDyno.Series[8].Text = "R2: Torque";
                // Series 8 to 10 are run 2's torque, power-out and current series, and their
                // legend text returns to the defaults.
                fDynoChart.chartDyno.Series[9].Text = "R2: Power Out";
                fDynoChart.chartDyno.Series[10].Text = "R2: Current";

            }
            else if (result == DialogResult.No) { }
        }
        #endregion

        #region Clear Run 3

        /// <summary>
        /// Same sequence as the run 1 clear handler, applied to run 3's fields, grid and label, and
        /// to chart series 17 to 19.
        /// </summary>
        private void mnuBtnClearRun3_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to Delete the Results for Run #3?", "Delete Results", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only a Yes answer clears run 3.
            if (result == DialogResult.Yes)
            {
                // clear RUN #3 stats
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

                // clear Gauges
                fDynoGauges.maxRPM3 = 0;
                fDynoGauges.maxPower_in3 = 0;
                fDynoGauges.maxPower_out3 = 0;
                fDynoGauges.maxTorque3 = 0;
                fDynoGauges.maxVoltage3 = 0;
                fDynoGauges.maxCurrent3 = 0;
                fDynoGauges.maxTemp1_3 = 0;
                fDynoGauges.maxTemp2_3 = 0;
                fDynoGauges.maxEfficiency3 = 0;

                // remove Datagrid Rows of Run 3
                for (int i = 0; i < fDynoChart.dataGridRun3.Rows.Count - 1; i++)
                {
                    // The same index-0 removal loop, ending with one row left in the run 3 grid.
                    fDynoChart.dataGridRun3.Rows.RemoveAt(i);
                    i--;
                    while (fDynoChart.dataGridRun3.Rows.Count == 0) { }
                }

                fDynoChart.lblfileName_Run3.Text = "Run_3 - Live";     // remove Run_3 File Name from Label

                desc_Run3 = "Run #3- ";
                UpdateRunDesc();


                // remove Datagraph plot of Run 3
                fDynoChart.chartDyno.Series[17].Text = "R3: Torque";
                // Series 17 to 19 belong to run 3, and their legend text returns to the defaults.
                fDynoChart.chartDyno.Series[18].Text = "R3: Power Out";
                fDynoChart.chartDyno.Series[19].Text = "R3: Current";

            }
            else if (result == DialogResult.No) { }
        }
        #endregion

        #region Stop Miny Logging

        private void mnuBtnStartLoggin_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Timer Event

        /// <summary>
        /// Drains the lines that have queued up since the last tick and processes them in one batch
        /// on the UI thread.
        /// </summary>
        private void dataTimer_Tick(object sender, EventArgs e)
        {
            string[] lines = null;
            //Quickly copies the queued information to local object, then clears the buffer
            lock (queueData)
            {
                // The queue is copied and cleared inside the lock, so lines added by another
                // thread land either in this batch or in the next one, and none are lost between
                // the copy and the clear.
                lines = queueData.ToArray();
                queueData.Clear();
            }
            // Exit if there's no data to be processed
            if (lines == null || lines.Length == 0)
                return;

            // Logged data goes to LineReceived only while the stop button is enabled. The gauges
            // are updated on every tick, but only from the newest line in the batch, so earlier
            // lines in the batch never reach them.
            Debug.Print("Process {0} data...", lines.Length);
            // Only process and draw on screen if logging is enabled.
            if (mnuBtnStopLoggin.Enabled)
                LineReceived(lines);

            //Always process gauge data, however
            ProcessGaugesData(lines[lines.Length - 1]);
        }
        #endregion

        #region InputBox
        /// <summary>
        /// Builds and shows a modal prompt with one text box, returns OK or Cancel, and passes the
        /// edited text back through value.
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
            // The text box is pre-filled with the caller's current value so the user can edit it
            // rather than retype it.
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            // Giving each button a DialogResult makes clicking it close the modal form and become
            // the result of ShowDialog.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The client width is at least 300 pixels and grows to leave 10 pixels to the right of
            // the auto-sized label.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // These settings make Enter act as OK and Escape act as Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is written back even when the user cancels, so callers must check the
            // returned result before keeping it, as optClick does.
            value = textBox.Text;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its text has been read.
            form.Dispose();
            return dialogResult;
        }
        #endregion

        /// <summary>
        /// For whichever run option is checked, prompts for that run's description and stores it
        /// only on OK. It then selects the matching zero-based tab and calls maxChecked on the
        /// gauge form. If no option is checked, nothing happens.
        /// </summary>
        public void optClick()
        {
            string value = "";
            if (optRun1.Checked == true)
            {
                value = desc_Run1;
                // On Cancel, desc_Run1 keeps its old text.
                if (InputBox("Run Description", "Run #1 Description", ref value) == System.Windows.Forms.DialogResult.OK)
                {
                    desc_Run1 = value;
                    UpdateRunDesc();
                }
                // Tab indices are zero-based, so run 1 maps to tab 0.
                selectTabRun(0);
                fDynoGauges.maxChecked();
            }
            else if (optRun2.Checked == true)
            {
                value = desc_Run2;
                if (InputBox("Run Description", "Run #2 Description", ref value) == System.Windows.Forms.DialogResult.OK)
                {
                    desc_Run2 = value;
                    UpdateRunDesc();
                }
                selectTabRun(1);
                fDynoGauges.maxChecked();
            }
            else if (optRun3.Checked == true)
            {
                value = desc_Run3;
                if (InputBox("Run Description", "Run #3 Description", ref value) == System.Windows.Forms.DialogResult.OK)
                {
                    desc_Run3 = value;
                    UpdateRunDesc();
                }
                selectTabRun(2);
                fDynoGauges.maxChecked();
            }
        }


        #region Chart Processing
        #region Processing

        /// <summary>
        /// Maps a chart-type choice from 0 to 3 to one of the set* layouts. Any other value leaves
        /// the chart as it is.
        /// </summary>
        public void UpdateTypeChart(int selected)
        {
            switch (selected)
            {
                case 0:
                    setRPMvsTime();
                    break;
                case 1:
                    setkVvsTime();
                    break;
                case 2:
                    setTorque_PowervsRPM();
                    break;
                case 3:
                    setTorque_PowervskV();
                    break;
                default:
                    break;
            }
        }

        #region RPM vs Time

        /// <summary>
        /// Each layout follows the same order: hide and unbind every series, bind the chosen
        /// columns of each run table to that run's fixed series indices, then set the axis titles.
        /// Here the three runs use indices 2–4, 10–12 and 19–21.
        /// </summary>
        public void setRPMvsTime()
        {
            hideAllSeries();

            updateSeries(TBL_RUN_1, "time", "current", 2);
            updateSeries(TBL_RUN_1, "time", "voltage", 3);
            updateSeries(TBL_RUN_1, "time", "rpm", 4);

            updateSeries(TBL_RUN_2, "time", "current", 10);
            updateSeries(TBL_RUN_2, "time", "voltage", 11);
            updateSeries(TBL_RUN_2, "time", "rpm", 12);

            updateSeries(TBL_RUN_3, "time", "current", 19);
            updateSeries(TBL_RUN_3, "time", "voltage", 20);
            updateSeries(TBL_RUN_3, "time", "rpm", 21);

            fDynoChart.chartDyno.PrimaryYAxis.Title = "RPM";
            fDynoChart.chartDyno.PrimaryXAxis.Title = "Time (seconds)";
        }
        #endregion

        #region kV vs Time

        /// <summary>
        /// Same layout as setRPMvsTime, except that the kV column goes to series 5, 13 and 22 in
        /// place of rpm.
        /// </summary>
        public void setkVvsTime()
        {
            hideAllSeries();

            updateSeries(TBL_RUN_1, "time", "current", 2);
            updateSeries(TBL_RUN_1, "time", "voltage", 3);
            updateSeries(TBL_RUN_1, "time", "kV", 5);

            updateSeries(TBL_RUN_2, "time", "current", 10);
            updateSeries(TBL_RUN_2, "time", "voltage", 11);
            updateSeries(TBL_RUN_2, "time", "kV", 13);

            updateSeries(TBL_RUN_3, "time", "current", 19);
            updateSeries(TBL_RUN_3, "time", "voltage", 20);
            updateSeries(TBL_RUN_3, "time", "kV", 22);

            fDynoChart.chartDyno.PrimaryYAxis.Title = "kV";
            fDynoChart.chartDyno.PrimaryXAxis.Title = "Time (seconds)";
        }
        #endregion

        #region Torque vs RPM

        /// <summary>
        /// Plots torque, power out, current and voltage against rpm. Run 1 uses series 0–3, run 2
        /// uses series 8–11 and run 3 uses series 17–20.
        /// </summary>
        public void setTorque_PowervsRPM()
        {
            hideAllSeries();

            updateSeries(TBL_RUN_1, "rpm", "torque", 0);    //Max Torque
            updateSeries(TBL_RUN_1, "rpm", "power_out", 1);   //Max Power
            updateSeries(TBL_RUN_1, "rpm", "current", 2);
            updateSeries(TBL_RUN_1, "rpm", "voltage", 3);

            updateSeries(TBL_RUN_2, "rpm", "torque", 8);    //Max Torque
            updateSeries(TBL_RUN_2, "rpm", "power_out", 9);   //Max Power
            updateSeries(TBL_RUN_2, "rpm", "current", 10);
            updateSeries(TBL_RUN_2, "rpm", "voltage", 11);

            updateSeries(TBL_RUN_3, "rpm", "torque", 17);    //Max Torque
            updateSeries(TBL_RUN_3, "rpm", "power_out", 18);   //Max Power
            updateSeries(TBL_RUN_3, "rpm", "current", 19);
            updateSeries(TBL_RUN_3, "rpm", "voltage", 20);

            fDynoChart.chartDyno.PrimaryXAxis.Title = "RPM";
            fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque and Power";
        }
        #endregion

        #region Torque vs kV

        /// <summary>
        /// Same series indices as setTorque_PowervsRPM, but the X column is kV instead of rpm.
        /// </summary>
        public void setTorque_PowervskV()
        {
            hideAllSeries();

            updateSeries(TBL_RUN_1, "kV", "torque", 0);    //Max Torque
            updateSeries(TBL_RUN_1, "kV", "power_out", 1);   //Max Power
            updateSeries(TBL_RUN_1, "kV", "current", 2);
            updateSeries(TBL_RUN_1, "kV", "voltage", 3);

            updateSeries(TBL_RUN_2, "kV", "torque", 8);    //Max Torque
            updateSeries(TBL_RUN_2, "kV", "power_out", 9);   //Max Power
            updateSeries(TBL_RUN_2, "kV", "current", 10);
            updateSeries(TBL_RUN_2, "kV", "voltage", 11);

            updateSeries(TBL_RUN_3, "kV", "torque", 17);    //Max Torque
            updateSeries(TBL_RUN_3, "kV", "power_out", 18);   //Max Power
            updateSeries(TBL_RUN_3, "kV", "current", 19);
            updateSeries(TBL_RUN_3, "kV", "voltage", 20);

            fDynoChart.chartDyno.PrimaryXAxis.Title = "kV";
            fDynoChart.chartDyno.PrimaryYAxis.Title = "Torque and Power";
        }
        #endregion

        #region Efficiency vs RPM

        /// <summary>
        /// Binds only the efficiency column of each run against rpm, to series 6, 13 and 21.
        /// </summary>
        public void setEfficiencyvsRPM()
        {
            hideAllSeries();

            updateSeries(TBL_RUN_1, "rpm", "efficiency", 6);
            updateSeries(TBL_RUN_2, "rpm", "efficiency", 13);
            updateSeries(TBL_RUN_3, "rpm", "efficiency", 21);

            fDynoChart.chartDyno.PrimaryXAxis.Title = "RPM";
            fDynoChart.chartDyno.PrimaryYAxis.Title = "% Effiency";
        }
        #endregion
        #endregion
        #region Misc Handlers

        /// <summary>
        /// Binds one series to a table in dynoDs whose name is run_num, taking x_axis as the X
        /// column and y_axis as the single Y column, and then makes the series visible.
        /// </summary>
        public void updateSeries(string run_num, string x_axis, string y_axis, int series_num)
        {
            // A new binding model is created on each call and stored in the shared model field, so
            // the field only ever holds the most recently bound series.
            model = new ChartDataBindModel(dynoDs, run_num);
            model.XName = x_axis;
            model.YNames = new string[] { y_axis };
            fDynoChart.chartDyno.Series[series_num].SeriesModel = model;
            showSeries(series_num);
        }

        /// <summary>
        /// Unbinds and hides every series, including its legend entry, so only the series bound
        /// afterwards are shown.
        /// </summary>
        public void hideAllSeries()
        {
            // hide all series
            for (int i = 0; i < fDynoChart.chartDyno.Series.Count; i++)
            {
                fDynoChart.chartDyno.Series[i].LegendItem.Visible = false;
                fDynoChart.chartDyno.Series[i].Visible = false;
                // Resetting the model detaches the series from its previous data table.
                fDynoChart.chartDyno.Series[i].ResetSeriesModel();
            }
        }

        /// <summary>
        /// Makes a series and its legend entry visible again after hideAllSeries.
        /// </summary>
        public void showSeries(int series_num)
        {
            fDynoChart.chartDyno.Series[series_num].LegendItem.Visible = true;
            fDynoChart.chartDyno.Series[series_num].Visible = true;
        }
        #endregion
        #endregion

        #region Misc Events Handlers

        /// <summary>
        /// Zeroing runStartTime restarts the elapsed-time base for the next run.
        /// </summary>
        public void resetTime()
        {
            runStartTime = 0;
        }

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

        #endregion Events Handlers

        #region Auto Run

        /// <summary>
        /// Reads the throttle percentage setting and converts it into a controller target. The
        /// table is linear: target = 6000 + 20 × percentage, so 50 gives 7000 and 100 gives 8000.
        /// </summary>
        public void AutoRunSettings()
        {
            // int.Parse throws if the stored setting is not an integer.
            th_percentage = int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["th_percentage"].ToString());

            // Only multiples of 5 from 0 to 100 are listed. Any other value leaves
            // th_percentage_converted at whatever it held before.
            switch (th_percentage)
            {
                case 0: th_percentage_converted = 6000;
                    break;
                case 5: th_percentage_converted = 6100;
                    break;
                case 10: th_percentage_converted = 6200;
                    break;
                case 15: th_percentage_converted = 6300;
                    break;
                case 20: th_percentage_converted = 6400;
                    break;
                case 25: th_percentage_converted = 6500;
                    break;
                case 30: th_percentage_converted = 6600;
                    break;
                case 35: th_percentage_converted = 6700;
                    break;
                case 40: th_percentage_converted = 6800;
                    break;
                case 45: th_percentage_converted = 6900;
                    break;
                case 50: th_percentage_converted = 7000;
                    break;
                case 55: th_percentage_converted = 7100;
                    break;
                case 60: th_percentage_converted = 7200;
                    break;
                case 65: th_percentage_converted = 7300;
                    break;
                case 70: th_percentage_converted = 7400;
                    break;
                case 75: th_percentage_converted = 7500;
                    break;
                case 80: th_percentage_converted = 7600;
                    break;
                case 85: th_percentage_converted = 7700;
                    break;
                case 90: th_percentage_converted = 7800;
                    break;
                case 95: th_percentage_converted = 7900;
                    break;
                case 100: th_percentage_converted = 8000;
                    break;

            }
        }

        /// <summary>
        /// Starts an automatic run into run 1. It sends the configured throttle at once, then
        /// starts a countdown of th_time seconds, after which AutoRun_Tick applies full throttle
        /// and starts logging.
        /// </summary>
        private void mnuBtnStartAutoLogginRun1_Click(object sender, EventArgs e)
        {
            AutoRunSettings();
            optRun1.Checked = true;
            fDynoChart.optRun1.Checked = true;
            // The gauge slider uses a 0–20 scale, so a percentage is divided by 5. For example,
            // 100 becomes 20 and 35 becomes 7.
            fDynoGauges.escPosition.Value = th_percentage / 5;
            // The converted target is turned into a ushort through its string form and sent to
            // channel 0.
            TrySetTarget(0, ushort.Parse(th_percentage_converted.ToString()));

            ActivatedAutoRun = true;
            // The countdown length comes from the th_time setting, in seconds.
            StartAutoRunTimer(int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["th_time"].ToString()));
            // enable/disable buttons
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnStartAutoPlotting.Enabled = false;
        }

        private void mnuBtnStartAutoLogginRun2_Click(object sender, EventArgs e)
        {
            // Same sequence as the run 1 auto-start handler, with run 2 selected.
            AutoRunSettings();
            optRun2.Checked = true;
            fDynoChart.optRun2.Checked = true;
            fDynoGauges.escPosition.Value = th_percentage / 5;
            TrySetTarget(0, ushort.Parse(th_percentage_converted.ToString()));

            ActivatedAutoRun = true;
            StartAutoRunTimer(int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["th_time"].ToString()));
            // enable/disable buttons
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnStartAutoPlotting.Enabled = false;
        }

        private void mnuBtnStartAutoLogginRun3_Click(object sender, EventArgs e)
        {
            // Same sequence as the run 1 auto-start handler, with run 3 selected.
            AutoRunSettings();
            optRun3.Checked = true;
            fDynoChart.optRun3.Checked = true;
            fDynoGauges.escPosition.Value = th_percentage / 5;
            TrySetTarget(0, ushort.Parse(th_percentage_converted.ToString()));

            ActivatedAutoRun = true;
            StartAutoRunTimer(int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["th_time"].ToString()));
            // enable/disable buttons
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnStartAutoPlotting.Enabled = false;
        }



        /// <summary>
        /// Sends one target to the controller and enables the gauge's position control. If
        /// connecting or sending throws, it disables that control, zeroes it and shows the error
        /// chain.
        /// </summary>
        private void TrySetTarget(byte channel, ushort target)
        {
            try
            {
                // Each call opens a new device connection, and the using block disposes it once
                // the target has been sent.
                using (Usc device = connectToDevice())
                {
                    device.setTarget(channel, target);
                    //throttle set flag to true
                    fDynoGauges.escPosition.Enabled = true;
                    fDynoGauges.SetESCPosition();
                }
            }
            catch (Exception exception)
            {
                // On failure, the auto-plot button, the slider value and the gauge display are
                // reset so none of them shows a throttle that was not applied.
                mnuBtnStartAutoPlotting.Enabled = false;
                fDynoGauges.escPosition.Enabled = false;
                fDynoGauges.escPosition.Value = 0;
                fDynoGauges.SetESCPosition();
                displayException(exception);
            }
        }

        /// <summary>
        /// Works like TrySetTarget, but a success also enables the auto-plot button, and a failure
        /// also clears ActivatedAutoRun.
        /// </summary>
        private void ActivateESC(byte channel, ushort target)
        {
            try
            {
                using (Usc device = connectToDevice())
                {
                    device.setTarget(channel, target);
                    mnuBtnStartAutoPlotting.Enabled = true;
                    fDynoGauges.escPosition.Enabled = true;
                    fDynoGauges.SetESCPosition();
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

        /// <summary>
        /// Returns a connection to the first controller in the connected list, because the loop
        /// body returns on its first pass. With no devices, the loop never runs and the exception
        /// is thrown.
        /// </summary>
        private Usc connectToDevice()
        {
            List<DeviceListItem> connectedDevices = Usc.getConnectedDevices();
            foreach (DeviceListItem dli in connectedDevices)
            {
                Usc device = new Usc(dli);  // Connect to the device.
                return device;  // Success.
            }

            throw new Exception("Could not find the ESC Controller. Make sure it is plugged in to USB and check your Device Manager (Windows).");
        }

        /// <summary>
        /// Joins the message of the exception and each inner exception into one dialog, outermost
        /// first.
        /// </summary>
        private void displayException(Exception exception)
        {
            StringBuilder msg = new StringBuilder();
            do
            {
                msg.Append(exception.Message + "  ");
                if (exception is Win32Exception)
                {
                    // For a Win32Exception, the native error code is added in hexadecimal.
                    msg.Append("Error code 0x" + ((Win32Exception)exception).NativeErrorCode.ToString("x") + ".  ");
                }
                exception = exception.InnerException;
            }
            while (exception != null);
            MessageBox.Show(msg.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fires once the countdown ends. It resets the time base, switches the buttons into
        /// logging mode, records the start time and sends the full-throttle target.
        /// </summary>
        private void AutoRun_Tick(object sender, EventArgs e)
        {
            resetTime();

            // Switch Buttons
            mnuBtnStartAutoPlotting.Enabled = false;
            mnuBtnStopLoggin.Enabled = true;
            // Set tool Strip Chart
            fDynoChart.toolStrip.Enabled = false;
            fDynoChart.contextMenu.Enabled = false;

            startDate = DateTime.Now;

            // 20 is the top of the slider's 0–20 scale, and 8000 is the entry for 100 in the
            // AutoRunSettings table, which matches the "100%" label.
            fDynoGauges.escPosition.Value = 20;
            TrySetTarget(0, 8000);
            fDynoGauges.lblescPosition.Text = "100%";
            //Stop countdown timer
            AutoRunStatusTimer.Enabled = false;
            // The countdown timer and this timer are both disabled, so the full-throttle step runs
            // once per automatic run. The ESC activation button is enabled again.
            mnuBtnActivateESC.Enabled = true;
            AutoRun.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Sends 6000, which is the entry for 0 in the AutoRunSettings table, and zeroes the stored
        /// percentage and the slider. On success, ActivateESC enables auto plotting.
        /// </summary>
        private void mnuBtnActivateESC_Click(object sender, EventArgs e)
        {
            th_percentage = 0;
            ActivateESC(0, 6000);
            fDynoGauges.escPosition.Value = 0;
        }

        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // StopESC is called only when the slider shows a non-zero position.
            if (fDynoGauges.escPosition.Value != 0)
            {
                fDynoGauges.StopESC();
            }
        }

        private void AutoRunStatusTimer_Tick(object sender, EventArgs e)
        {
            // Decrements before checking, so a start value of 3 shows 2, 1 and then 0 and switches
            // to AutoRun on the third tick. The handoff happens once the count is down to 0 or
            // below, so a start value of 0 switches on the first tick.
            autorun_timeleft--;
            fDynoGauges.lblAutoRunStatus.Text = "Maximum ESC Throttle Position will start in: " + Convert.ToString(autorun_timeleft) + " seconds";
            if (autorun_timeleft <= 0)
            {
                fDynoGauges.lblAutoRunStatus.Visible = false;
                AutoRunStatusTimer.Enabled = false;
                // Enabling AutoRun hands control to AutoRun_Tick, which sends the full-throttle
                // target.
                AutoRun.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the countdown and shows the starting value at once. The first decrement happens
        /// only on the first tick of AutoRunStatusTimer.
        /// </summary>
        public void StartAutoRunTimer(int max_th_start_sec)
        {

            autorun_timeleft = max_th_start_sec;
            AutoRunStatusTimer.Enabled = true;
            fDynoGauges.lblAutoRunStatus.Text = "Maximum ESC Throttle Position will start in: " + Convert.ToString(autorun_timeleft) + " seconds";
            fDynoGauges.lblAutoRunStatus.Visible = true;
        }

        /// <summary>
        /// Turns the chart tool strip and context menu back on after the logging start handlers
        /// have disabled them.
        /// </summary>
        public void EnableChartToolStrip()
        {
            fDynoChart.toolStrip.Enabled = true;
            fDynoChart.contextMenu.Enabled = true;
        }

        private void mnuBtnStartAutoPlotting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The four print handlers each pass straight through to the matching chart print or
        /// preview method.
        /// </summary>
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
        #region Preferences
        /// <summary>
        /// Rebuilds the port list every time the control is clicked, so ports plugged in since the
        /// last click appear. The names are sorted and the first one is selected.
        /// </summary>
        private void mnuSerialPort_Click(object sender, EventArgs e)
        {
            //Updates the available COM ports sorted together with preferences
            List<string> ports = new List<string>();

            mnuSerialPort.Items.Clear();

            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
            {
                ports.Add(port);
            }
            ports.Sort();

            mnuSerialPort.Items.AddRange(ports.ToArray());

            // When no ports exist, selecting index 0 throws, and the empty catch lets the list
            // stay empty without an error.
            try { mnuSerialPort.SelectedIndex = 0; } catch { }
        }
        #endregion

        #region Init
        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form finish its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
