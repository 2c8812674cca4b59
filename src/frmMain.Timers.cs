/*
 * Part of the main form. Timer handlers count down an automatic test run and stop the continued
 * plot once the speed gauge reaches zero, a button reports serial ports, and disposal releases the
 * form's components.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;



namespace norvoTo
{
    public partial class frmMain : System.Windows.Forms.Form

    {
        private void AutoRunStopTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per tick. Starting from 3, the label reads 2, then 1, then 0, at which
            // point the status is hidden and the timer stops.
            autorun_stoptime--;
            fDynoGauges.lblAutoRunStatus.Text = "Test will finish in: " + Convert.ToString(autorun_stoptime) + " seconds";

            if (autorun_stoptime == 0)
            {
                fDynoGauges.lblAutoRunStatus.Visible = false;
                AutoRunStopTimer.Enabled = false;
            }
        }

        private void btnPortInfo_Click(object sender, EventArgs e)
        {
            List<String> AvailableComPorts = ComPortNames("16D0", "0C2B");

            if (AvailableComPorts.Count > 0)
            {
                // Shows one message for each present port that also appears in the list built from
                // the two identifier strings.
                foreach (String s in SerialPort.GetPortNames())
                {
                    if (AvailableComPorts.Contains(s))
                    {
                        System.Windows.Forms.MessageBox.Show("My Arduino port is " + s);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No COM ports found");
            }



        }

        private void ContinuePlot_Tick(object sender, EventArgs e)   // Timer used to continue the plot running
        {
            // A gauge value of zero or below disables both the stop-logging menu item and this
            // timer.
            if (!(Int32.Parse(fDynoGauges.digitalSpeedorKV.Value) > 0))
            {
                mnuBtnStopLoggin.Enabled = false;
                ContinuePlot.Enabled = false;
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
