/*
 * Builds the run summary window and manages the serial link to the dyno board. The summary handler
 * fills three run columns. It uses the maxima fields held on this form, or, when a run's grid has
 * data rows, it scans that grid with maxGridValue. It then picks power and torque labels by
 * matching the exact units text in the status bar. Connecting looks up the port names the registry
 * records for one USB vendor and product id, opens the first such port that is also present, and
 * hooks serialPort_DataReceived, which queues each received line into queueData under a lock;
 * disconnecting closes the port and returns the menus and status panels to their idle text.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        #region Functions
        /// <summary>
        /// Each click creates a new frmSummary MDI child and subscribes fSummary_FormClosed, so
        /// fSummary always points at the newest window. The three runs are filled the same way.
        /// fDynoChart must already exist, because its grids are read without a check.
        /// </summary>
        private void mnuBtnSummary_Click(object sender, EventArgs e)
        {
            fSummary = new frmSummary(this);
            fSummary.MdiParent = this;
            fSummary.FormClosed += fSummary_FormClosed;

            // A grid with exactly one row is taken as holding only the new-row placeholder, so
            // this run's values come from the fields kept on this form. Each rpm box gets "@"
            // before and " rpm" after, so a maxPower_in1_RPM of 5200 shows as "@5200 rpm".
            if (fDynoChart.dataGridRun1.RowCount - 1 == 0)
            {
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
                // Only efficiency carries a percent sign, which matches what maxGridValue adds
                // when it reads column 10.
                fSummary.txtMaxEfficiency1.Text = Convert.ToString(maxEfficiency1) + "%";
                fSummary.txtMaxEfficiency1_RPM.Text = "@" + Convert.ToString(maxEfficiency1_RPM) + " rpm";
                fSummary.txtDescription1.Text = desc_Run1;
                fSummary.txtSpoolTime1.Text = Convert.ToString(spooltime1);
            }
            else
            {
                // Each call scans the whole grid for one column. The first number is the value
                // column and the second is column 0, the rpm at which that value occurred. For
                // example, a peak input power of 410 in a row whose column 0 holds 7800 gives
                // "410" and "@7800 rpm".
                maxGridValue(fDynoChart.dataGridRun1, 7, 0, fSummary.txtMaxPower_in1, fSummary.txtMaxPower_in1_RPM);            //maxPower_in
                maxGridValue(fDynoChart.dataGridRun1, 1, 0, fSummary.txtMaxTorque1, fSummary.txtMaxTorque1_RPM);             //maxtorque
                maxGridValue(fDynoChart.dataGridRun1, 2, 0, fSummary.txtMaxPower_out1, fSummary.txtMaxPower_out1_RPM);            //maxpower_out
                maxGridValue(fDynoChart.dataGridRun1, 3, 0, fSummary.txtMaxVoltage1, fSummary.txtMaxVoltage1_RPM);          //maxvoltage
                maxGridValue(fDynoChart.dataGridRun1, 4, 0, fSummary.txtMaxCurrent1, fSummary.txtMaxCurrent1_RPM);          //maxcurrent
                maxGridValue(fDynoChart.dataGridRun1, 5, 0, fSummary.txtMaxTemp1_1, fSummary.txtMaxTemp1_1_RPM);             //maxtemp1
                maxGridValue(fDynoChart.dataGridRun1, 6, 0, fSummary.txtMaxTemp2_1, fSummary.txtMaxTemp2_1_RPM);             //maxtemp2          
                maxGridValue(fDynoChart.dataGridRun1, 10, 0, fSummary.txtMaxEfficiency1, fSummary.txtMaxEfficiency1_RPM);  //max efficiency          
                fSummary.txtDescription1.Text = desc_Run1;
                // Here column 0 is the value and column 11 is its companion. Because atColumn is
                // not 0, the spool time is written with no rpm wording: a top row of 12000 in
                // column 0 with 3.2 in column 11 gives "12000" and "3.2".
                maxGridValue(fDynoChart.dataGridRun1, 0, 11, fSummary.txtMaxRPM1, fSummary.txtSpoolTime1);                  //rpm list = must be last
            }

            // Run 2 follows the same rule as run 1: a one-row grid means the stored fields,
            // otherwise the grid maxima.
            if (fDynoChart.dataGridRun2.RowCount - 1 == 0)
            {
                fSummary.txtMaxRPM2.Text = Convert.ToString(maxRPM2);
                fSummary.txtMaxPower_in2.Text = Convert.ToString(maxPower_in2);
                fSummary.txtMaxPower_in2_RPM.Text = "@" + Convert.ToString(maxPower_in2_RPM) + " rpm";
                fSummary.txtMaxPower_out2.Text = Convert.ToString(maxPower_out2);
                fSummary.txtMaxPower_out2_RPM.Text = "@" + Convert.ToString(maxPower_out2_RPM) + " rpm";
                fSummary.txtMaxTorque2.Text = Convert.ToString(maxTorque2);
                fSummary.txtMaxTorque2_RPM.Text =  "@" + Convert.ToString(maxTorque2_RPM) + " rpm";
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
                maxGridValue(fDynoChart.dataGridRun2, 7, 0, fSummary.txtMaxPower_in2, fSummary.txtMaxPower_in2_RPM);           //maxPower_in
                maxGridValue(fDynoChart.dataGridRun2, 1, 0, fSummary.txtMaxTorque2, fSummary.txtMaxTorque2_RPM);             //maxtorque
                maxGridValue(fDynoChart.dataGridRun2, 2, 0, fSummary.txtMaxPower_out2, fSummary.txtMaxPower_out2_RPM);            //maxpower_out
                maxGridValue(fDynoChart.dataGridRun2, 3, 0, fSummary.txtMaxVoltage2, fSummary.txtMaxVoltage2_RPM);          //maxvoltage
                maxGridValue(fDynoChart.dataGridRun2, 4, 0, fSummary.txtMaxCurrent2, fSummary.txtMaxCurrent2_RPM);          //maxcurrent
                maxGridValue(fDynoChart.dataGridRun2, 5, 0, fSummary.txtMaxTemp1_2, fSummary.txtMaxTemp1_2_RPM);             //maxtemp1
                maxGridValue(fDynoChart.dataGridRun2, 6, 0, fSummary.txtMaxTemp2_2, fSummary.txtMaxTemp2_2_RPM);             //maxtemp2    
                maxGridValue(fDynoChart.dataGridRun2, 10, 0, fSummary.txtMaxEfficiency2, fSummary.txtMaxEfficiency2_RPM);   //max efficiency   
                fSummary.txtDescription2.Text = desc_Run2;
                maxGridValue(fDynoChart.dataGridRun2, 0, 11, fSummary.txtMaxRPM2, fSummary.txtSpoolTime2);                  //rpm list = must be last
            }

            // Run 3 also uses the stored fields when its grid has only one row.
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
                // Rows are cast to DataGridViewRow so LINQ Max can read column 0. The new-row
                // placeholder is included, and its empty cell converts to 0 through
                // Convert.ToInt32.
                fSummary.txtMaxRPM3.Text = fDynoChart.dataGridRun3.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value)).ToString();

                maxGridValue(fDynoChart.dataGridRun3, 7, 0, fSummary.txtMaxPower_in3, fSummary.txtMaxPower_in3_RPM);           //maxPower_in
                maxGridValue(fDynoChart.dataGridRun3, 1, 0, fSummary.txtMaxTorque3, fSummary.txtMaxTorque3_RPM);             //maxtorque
                maxGridValue(fDynoChart.dataGridRun3, 2, 0, fSummary.txtMaxPower_out3, fSummary.txtMaxPower_out3_RPM);            //maxpower_out
                maxGridValue(fDynoChart.dataGridRun3, 3, 0, fSummary.txtMaxVoltage3, fSummary.txtMaxVoltage3_RPM);          //maxvoltage
                maxGridValue(fDynoChart.dataGridRun3, 4, 0, fSummary.txtMaxCurrent3, fSummary.txtMaxCurrent3_RPM);          //maxcurrent
                maxGridValue(fDynoChart.dataGridRun3, 5, 0, fSummary.txtMaxTemp1_3, fSummary.txtMaxTemp1_3_RPM);             //maxtemp1
                maxGridValue(fDynoChart.dataGridRun3, 6, 0, fSummary.txtMaxTemp2_3, fSummary.txtMaxTemp2_3_RPM);             //maxtemp2     
                maxGridValue(fDynoChart.dataGridRun3, 10, 0, fSummary.txtMaxEfficiency3, fSummary.txtMaxEfficiency3_RPM);          //max efficiency  
                fSummary.txtDescription3.Text = desc_Run3;
                maxGridValue(fDynoChart.dataGridRun3, 0, 11, fSummary.txtMaxRPM3, fSummary.txtSpoolTime3);                 //rpm list = must be last
            }

            // Units are matched on the exact text of statusPanelUnits, so a change to that text
            // elsewhere must be made here too. "Units: None", which connect and disconnect set,
            // falls to the last branch and gives labels with no units.
            if (this.statusPanelUnits.Text == "Units: Metric (N·mm, W)")
            {
                // Each units branch labels all three runs alike and changes only the power and
                // torque labels; the two temperature labels carry the same text in every branch.
                fSummary.lblMaxPower_in1.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque1.Text = "Max Torque (N·mm)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in2.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque2.Text = "Max Torque (N·mm)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in3.Text = "Max Power In (W)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (W)";
                fSummary.lblMaxTorque3.Text = "Max Torque (N·mm)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else if (this.statusPanelUnits.Text == "Units: English (lb·ft, hp)")
            {
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (lb·ft)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (lb·ft)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (lb·ft)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else if (this.statusPanelUnits.Text == "Units: English (ozf.in, hp)")
            {
                fSummary.lblMaxPower_in1.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque1.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in2.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque2.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in3.Text = "Max Power In (hp)";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out (hp)";
                fSummary.lblMaxTorque3.Text = "Max Torque (ozf.in)";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }
            else
            {
                fSummary.lblMaxPower_in1.Text = "Max Power In";
                fSummary.lblMaxPower_Out1.Text = "Max Power Out";
                fSummary.lblMaxTorque1.Text = "Max Torque";
                fSummary.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in2.Text = "Max Power In";
                fSummary.lblMaxPower_Out2.Text = "Max Power Out";
                fSummary.lblMaxTorque2.Text = "Max Torque";
                fSummary.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";

                fSummary.lblMaxPower_in3.Text = "Max Power In";
                fSummary.lblMaxPower_Out3.Text = "Max Power Out";
                fSummary.lblMaxTorque3.Text = "Max Torque";
                fSummary.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
                fSummary.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            }

            // Show opens the window modelessly, so this handler returns at once and the main form
            // stays usable while the summary is open.
            fSummary.StartPosition = FormStartPosition.CenterScreen;
            fSummary.Show();
        }

        /// <summary>
        /// Finds the largest value of valueColumn in the grid and writes it into valueBox, with the
        /// row's atColumn value in atBox: "@<value> rpm" for column 0, plain otherwise.
        /// </summary>
        public void maxGridValue(DataGridView grid, int valueColumn, int atColumn, TextBox valueBox, TextBox atBox)
        {
            // maxRow stays null until a data row is seen, which lets the first row set the maximum
            // even when every value in the column is negative or zero.
            DataGridViewRow maxRow = null;
            float maxValue = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The new-row placeholder holds no reading.
                if (row.IsNewRow)
                    continue;
                // Convert.ToSingle turns an empty (null) cell into 0 and parses string cells with
                // the current culture. Text that is not a number raises a FormatException to the
                // caller, since nothing here catches it.
                float value = Convert.ToSingle(row.Cells[valueColumn].Value);
                // The comparison is strict, so on a tie the earliest row keeps its place: values
                // 5, 9, 9 pick the second row, and that row's atColumn value is the one displayed.
                if (maxRow == null || value > maxValue)
                {
                    maxRow = row;
                    maxValue = value;
                }
            }
            // With no data rows, both boxes keep whatever text they already had.
            if (maxRow == null)
                return;
            // Column 10 is the efficiency.
            valueBox.Text = Convert.ToString(maxValue) + (valueColumn == 10 ? "%" : "");
            // Column 0 is the only companion column given the "@ … rpm" wording. Any other column,
            // such as the spool time in column 11, is shown as its cell converts to text.
            if (atColumn == 0)
                atBox.Text = "@" + Convert.ToString(maxRow.Cells[atColumn].Value) + " rpm";
            else
                atBox.Text = Convert.ToString(maxRow.Cells[atColumn].Value);
        }

        /// <summary>
        /// The port names that Windows records for the USB devices with this vendor and product id,
        /// under HKLM\SYSTEM\CurrentControlSet\Enum\<bus>\VID_xxxx&PID_xxxx\<instance>\Device Parameters.
        /// </summary>
        List<string> ComPortNames(String VID, String PID)
        {
            // The dot in the pattern matches any single character, normally the "&" between the
            // two ids. The pattern is anchored only at the start, so a device key with more text
            // after the product id also matches. Letters are compared ignoring case.
            System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(String.Format("^VID_{0}.PID_{1}", VID, PID), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            // The key is opened read-only in the local machine hive. If it cannot be opened, an
            // empty list comes back, and the caller reports that as a missing driver.
            RegistryKey enumKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            if (enumKey == null)
                return comports;
            // Every bus key is walked, not only USB, so a matching device key under any bus adds
            // its ports.
            foreach (string bus in enumKey.GetSubKeyNames())
            {
                RegistryKey busKey = enumKey.OpenSubKey(bus);
                foreach (string device in busKey.GetSubKeyNames())
                {
                    if (!pattern.IsMatch(device))
                        continue;
                    RegistryKey deviceKey = busKey.OpenSubKey(device);
                    // A device key can hold several instance keys. Each instance with a PortName
                    // value adds an entry, so the list can hold several names or the same name
                    // more than once. The caller checks each name against the ports present now.
                    foreach (string instance in deviceKey.GetSubKeyNames())
                    {
                        RegistryKey parameters = deviceKey.OpenSubKey(instance + "\\Device Parameters");
                        if (parameters != null && parameters.GetValue("PortName") != null)
                            comports.Add(parameters.GetValue("PortName").ToString());
                    }
                }
            }
            return comports;
        }

        private void mnuBtnConnect_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the registry scan and the port opening, both of which run on
            // the UI thread. It is set back to the arrow at the end of the method.
            Cursor = Cursors.WaitCursor;
            // The vendor and product ids are passed as hex text and placed straight into the
            // registry pattern.
            List<string> comList = ComPortNames("16D0", "0C2B");

            // GetPortNames lists the ports present now. Only names in both lists are tried, in the
            // order GetPortNames returns them.
            string[] ports = SerialPort.GetPortNames();

            // An empty registry list is reported as a missing driver. A non-empty list with no
            // present or openable port shows no message and ends in the not-connected state below.
            if (comList.Count > 0)
            {
                foreach (string port in ports)
                {
                    if (comList.Contains(port))
                    {
                        // PortName can be set only while the port is closed. That condition holds
                        // here because the Connect item is disabled for as long as the port is
                        // open.
                        serialPort.PortName = port;
                        serialPort.BaudRate = 250000;
                        serialPort.DtrEnable = false;
                        // Open throws if the port is already in use or has gone; such a port is
                        // skipped and the state below follows IsOpen.
                        try
                        {
                            serialPort.Open();
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        // DataReceived is raised on a worker thread, not the UI thread. The
                        // handler must not touch controls directly. It is taken off first so a
                        // connect after a disconnect does not add it twice.
                        serialPort.DataReceived -= serialPort_DataReceived;
                        serialPort.DataReceived += serialPort_DataReceived;
                        // The first port that opens is used; the open port takes no other name.
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Connection Failed. The Dyno Electronic Board driver was not found. Please install driver before using this application.", "Dyno Electronic Board Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The menus and panels follow IsOpen rather than the path taken. A missing driver, no
            // matching port present, and every open failing all end in the second branch.
            if (serialPort.IsOpen)
            {
                StatusPanelBar.Text = "Status: Connected";
                StatusPanelPort.Text = "Port: " + serialPort.PortName;
                mnuBtnNew.Enabled = true;
                mnuBtnConnect.Enabled = false;
                mnuBtnDisconnect.Enabled = true;
                mnuBtnStartLoggin.Enabled = true;
                // dataTimer is started only once the port is open. Disconnect stops it again.
                dataTimer.Enabled = true;
                mnuBtnActivateESC.Enabled = true;
            }
            else
            {
                // The idle state written here is the same one disconnect writes, including "Units:
                // None", so a summary opened next shows power and torque labels with no units.
                mnuBtnNew.Enabled = true;
                mnuBtnConnect.Enabled = true;
                mnuBtnDisconnect.Enabled = false;
                StatusPanelBar.Text = "Status: Not Connected";
                StatusPanelPort.Text = "Port: None";
                statusPanelTypeDyno.Text = "Type of Dyno: None";
                statusPanelUnits.Text = "Units: None";
                statusPanelBoardVersion.Text = "Board Version: None";
                statusPanelFrequency.Text = "Frequency: None";
                mnuBtnStartLoggin.Enabled = false;
                mnuBtnActivateESC.Enabled = false;
            }
            Cursor = Cursors.Arrow;
        }

        private void mnuBtnDisconnect_Click(object sender, EventArgs e)
        {
            // Closing first stops new DataReceived events before the timer and the ESC are turned
            // off. Lines already placed in queueData stay there.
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
            dataTimer.Enabled = false;
            // fDynoGauges must exist, because it is called without a check. Its escPosition
            // control is disabled along with the logging, ESC and auto-plotting menu items.
            fDynoGauges.StopESC();
            fDynoGauges.escPosition.Enabled = false;
            mnuBtnStartLoggin.Enabled = false;
            mnuBtnActivateESC.Enabled = false;
            mnuBtnStartAutoPlotting.Enabled = false;
        }

        /*Receives the data from serial port 
        * handles events from serial port
        */
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine blocks this event thread until a full line arrives or ReadTimeout
                // expires. Every line waiting is read, and each is enqueued here on this thread,
                // so the queue keeps the order the board sent them in.
                do
                {
                    string line = serialPort.ReadLine();
                    // queueData is also read elsewhere, so every access to it must lock this same
                    // object. Otherwise Enqueue could run during a Dequeue on another thread.
                    lock (queueData)
                    {
                        // Each line is stored as ReadLine returns it, without its NewLine ending
                        // and with no parsing; splitting it into readings is left to the code that
                        // reads the queue.
                        queueData.Enqueue(line);
                    }
                } while (serialPort.BytesToRead > 0);
            }
            catch
            {
            }
        }
        #endregion
    }
}
