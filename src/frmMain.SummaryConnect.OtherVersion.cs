/*
 * Handles the main form's summary window, the serial port's connect and disconnect, and the serial
 * receive event. The summary handler fills three sets of text boxes, one for each run grid on
 * fDynoChart. It takes them from stored max fields or from maxGridValue over the grid rows, then
 * labels power and torque by the text in statusPanelUnits. Connect and disconnect also write that
 * status text, so after a failed connect or a disconnect it reads "Units: None" and the summary
 * shows labels without units. While the port is open, serialPort_DataReceived puts each incoming
 * line into queueData under a lock, and other code takes the lines from there.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds a new summary window on each click and fills it for runs 1, 2 and 3. Each run
        /// follows the same steps: pick a data source from that run's grid row count, fill the max
        /// and "@ rpm" boxes, then set the description. After all three runs, the unit labels are
        /// set and the window is shown.
        /// </summary>
        private void mnuBtnSummary_Click(object sender, EventArgs e)
        {
            // The fSummary field is replaced on every click, so it always refers to the most
            // recently opened summary window.
            fSummary = new frmSummary(this);
            // Setting MdiParent makes the summary a child window of this form; the setter throws
            // if this form is not an MDI container.
            fSummary.MdiParent = this;
            // Wires fSummary_FormClosed to this instance, so the close handler runs for the window
            // created here.
            fSummary.FormClosed += new FormClosedEventHandler(fSummary_FormClosed);

            //Reset Summary Fields
            #region Resetting
            if (fDynoChart.dataGridRun1.RowCount - 1 == 0)
            {
                // This branch runs only when RowCount is exactly 1. It shows the values held in
                // the form's fields; any other row count, including 0, takes the grid branch.
                fSummary.txtMaxRPM1.Text = Convert.ToString(maxRPM1);

                fSummary.txtMaxPower_in1.Text = Convert.ToString(maxPower_in1);
                // Each RPM box gets an "@" prefix and an " rpm" suffix; for example,
                // maxPower_in1_RPM of 3000 shows as "@3000 rpm".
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

                // Only the efficiency value gets a "%" suffix; for example, maxEfficiency1 of 87
                // shows as "87%".
                fSummary.txtMaxEfficiency1.Text = Convert.ToString(maxEfficiency1) + "%";
                fSummary.txtMaxEfficiency1_RPM.Text = "@" + Convert.ToString(maxEfficiency1_RPM) + " rpm";

                fSummary.txtDescription1.Text = desc_Run1;
                // Spool time is shown as the bare converted number, with no unit or prefix.
                fSummary.txtSpoolTime1.Text = Convert.ToString(spooltime1);
            }
            else
            {
                maxGridValue(fDynoChart.dataGridRun1, 7, 0, fSummary.txtMaxPower_in1, fSummary.txtMaxPower_in1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 1, 0, fSummary.txtMaxTorque1, fSummary.txtMaxTorque1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 2, 0, fSummary.txtMaxPower_out1, fSummary.txtMaxPower_out1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 3, 0, fSummary.txtMaxVoltage1, fSummary.txtMaxVoltage1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 4, 0, fSummary.txtMaxCurrent1, fSummary.txtMaxCurrent1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 5, 0, fSummary.txtMaxTemp1_1, fSummary.txtMaxTemp1_1_RPM);
                maxGridValue(fDynoChart.dataGridRun1, 6, 0, fSummary.txtMaxTemp2_1, fSummary.txtMaxTemp2_1_RPM);
                // Efficiency comes from column 10, which is not next to the temperature columns 5
                // and 6.
                maxGridValue(fDynoChart.dataGridRun1, 10, 0, fSummary.txtMaxEfficiency1, fSummary.txtMaxEfficiency1_RPM);

                fSummary.txtDescription1.Text = desc_Run1;

                // This call differs from the rest: column 0 is passed as the value column and
                // column 11 as the second column. The targets are the max RPM box and the spool
                // time box instead of an "@ rpm" box.
                maxGridValue(fDynoChart.dataGridRun1, 0, 11, fSummary.txtMaxRPM1, fSummary.txtSpoolTime1);
            }


            // Run 2 follows the same row-count test and column layout as run 1, against
            // dataGridRun2 and the fields ending in 2.
            if (fDynoChart.dataGridRun2.RowCount - 1 == 0)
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
            else
            {
                maxGridValue(fDynoChart.dataGridRun2, 7, 0, fSummary.txtMaxPower_in2, fSummary.txtMaxPower_in2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 1, 0, fSummary.txtMaxTorque2, fSummary.txtMaxTorque2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 2, 0, fSummary.txtMaxPower_out2, fSummary.txtMaxPower_out2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 3, 0, fSummary.txtMaxVoltage2, fSummary.txtMaxVoltage2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 4, 0, fSummary.txtMaxCurrent2, fSummary.txtMaxCurrent2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 5, 0, fSummary.txtMaxTemp1_2, fSummary.txtMaxTemp1_2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 6, 0, fSummary.txtMaxTemp2_2, fSummary.txtMaxTemp2_2_RPM);
                maxGridValue(fDynoChart.dataGridRun2, 10, 0, fSummary.txtMaxEfficiency2, fSummary.txtMaxEfficiency2_RPM);

                fSummary.txtDescription2.Text = desc_Run2;

                maxGridValue(fDynoChart.dataGridRun2, 0, 11, fSummary.txtMaxRPM2,fSummary.txtSpoolTime2);
            }

            // Run 3 follows the same row-count test as runs 1 and 2, against dataGridRun3 and the
            // fields ending in 3.
            if (fDynoChart.dataGridRun3.RowCount - 1 == 0)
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
            else
            {
                // Converts cell 0 of every row with Convert.ToInt32 and keeps the largest. For
                // rows holding 1200, 3400 and 2800, the box shows "3400". Convert.ToInt32 turns a
                // null cell into 0, and it throws on text that is not an integer.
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

                maxGridValue(fDynoChart.dataGridRun3, 0, 11, fSummary.txtMaxRPM3, fSummary.txtSpoolTime3);
            }

            //Setting Unit labels
            if (statusPanelUnits.Text == "Units: Metric (N.mm, W)")
            {
                // The unit text is compared exactly. Only the three strings tested here get units
                // on the power and torque labels. The temperature labels get the same text in
                // every branch.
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
                // The two English settings share "hp" for power and differ only in the torque
                // unit.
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
                // Reached for any other status text, including "Units: None", which connect and
                // disconnect write. Power and torque then show no unit.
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

            // The start position must be set before Show to take effect on the first display.
            fSummary.StartPosition = FormStartPosition.CenterScreen;
            // Show does not block, so this handler returns at once while the summary stays open.
            fSummary.Show();
        }
        #endregion

        #region Connect/Disconnect Ports, Save COM port Config, Close
        /// <summary>
        /// Configures serialPort from the menu, tries to open it, and sets the menu items, status
        /// panels and dataTimer to match whether the port opened.
        /// </summary>
        private void mnuBtnConnect_Click(object sender, EventArgs e)
        {
            // The wait cursor stays up until the arrow is set back at the end. An exception thrown
            // by the unguarded steps outside the try would skip that reset.
            Cursor = Cursors.WaitCursor;

            // The port name is whatever text the mnuSerialPort item currently holds.
            serialPort.PortName = mnuSerialPort.Text;

            // The rate is fixed at 250000 baud, and DTR stays off while the port is open.
            serialPort.BaudRate = 250000;
            serialPort.DtrEnable = false;

            //Open Port
            // A port that is in use or does not exist stays closed, and the else branch below
            // puts the form back into the disconnected state.
            try
            {
                // Open is the only step inside the try. A failure from it is swallowed, and the
                // IsOpen test below decides which state the form shows.
                serialPort.Open();
            }
            catch (Exception)
            {
            }

            //Read Event Handler
            // Taken off first so a connect after a disconnect does not add it twice.
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
            // The handler is attached even when Open failed, so a later successful connect finds
            // it already in place.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            // On success, disconnect is enabled and connect is disabled, so the two buttons
            // alternate.
            if (serialPort.IsOpen == true)
            {
                StatusPanelBar.Text = "Status: Connected";
                StatusPanelPort.Text = "Port: " + serialPort.PortName;

                mnuBtnNew.Enabled = true;
                mnuBtnConnect.Enabled = false;
                mnuBtnDisconnect.Enabled = true;

                mnuBtnStartLoggin.Enabled = true;

                // dataTimer starts only here, on a successful open, and mnuBtnDisconnect_Click
                // stops it.
                dataTimer.Enabled = true;

                mnuBtnActivateESC.Enabled = true;
            }
            else
            {
                // On failure, the status panels are reset to the same "None" texts that
                // mnuBtnDisconnect_Click writes.
                mnuBtnNew.Enabled = true;
                mnuBtnConnect.Enabled = true;
                mnuBtnDisconnect.Enabled = false;

                //Clear labels
                StatusPanelBar.Text = "Status: Not Connected";
                StatusPanelPort.Text = "Port: None";
                statusPanelTypeDyno.Text = "Type of Dyno: None";
                // After this, statusPanelUnits holds "Units: None", which matches none of the unit
                // tests in mnuBtnSummary_Click, so its else branch runs.
                statusPanelUnits.Text = "Units: None";
                statusPanelBoardVersion.Text = "Board Version: None";
                statusPanelFrequency.Text = "Frequency: None";
                
                mnuBtnStartLoggin.Enabled = false;

                mnuBtnActivateESC.Enabled = false;
            }

            // Setting the cursor back to Arrow undoes the wait cursor set at the start of this
            // handler.
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Closes the port and puts the menus, status panels, timer and ESC controls into the
        /// disconnected state.
        /// </summary>
        private void mnuBtnDisconnect_Click(object sender, EventArgs e)
        {
            // The port is closed before the timer and ESC are stopped. The DataReceived handler
            // stays attached, which is why connect removes it before adding it again.
            serialPort.Close();

            mnuBtnNew.Enabled = true;
            mnuBtnConnect.Enabled = true;
            mnuBtnDisconnect.Enabled = false;

            StatusPanelBar.Text = "Status: Not Connected";
            StatusPanelPort.Text = "Port: None";
            statusPanelTypeDyno.Text = "Type of Dyno: None";
            statusPanelUnits.Text = "Units: None";
            statusPanelBoardVersion.Text = "Board Version: None";
            statusPanelFrequency.Text = "Frequency: None";

            // Stopping dataTimer here pairs with the only place that starts it, a successful
            // mnuBtnConnect_Click.
            dataTimer.Enabled = false;

            mnuBtnStartLoggin.Enabled = false;

            mnuBtnActivateESC.Enabled = false;

            // fDynoGauges.StopESC is called after the port has already closed, and escPosition on
            // that form is then disabled.
            fDynoGauges.StopESC();
            fDynoGauges.escPosition.Enabled = false;
        }
        #endregion
        
        //This function gets the data from the Serial port and puts it in the queueData queue variable for processing
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //Read the data
            try
            {
                // This runs on the port's own event thread, not the UI thread. ReadLine blocks
                // until a full newline-terminated line arrives and returns it without the newline.
                // Every line waiting in the port buffer is taken in this event.
                do
                {
                    // The loop repeats while BytesToRead is above zero when checked. An exception
                    // from ReadLine or Enqueue drops into the empty catch and ends this event, and
                    // lines already queued remain in queueData.
                    string line = serialPort.ReadLine();
                    
                    // Each line is queued here on the serial event thread, so the queue keeps the
                    // order the lines came in. Any code that drains queueData must lock the same
                    // queueData object.
                    //Lock Queue variable
                    lock (queueData)
                    {
                        //Enqueue data
                        queueData.Enqueue(line);
                    }
                } while (serialPort.BytesToRead > 0);
            }
            catch { }
        }
    }
}
