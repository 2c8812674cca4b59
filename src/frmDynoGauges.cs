/*
 * Shows a dynamometer's live readings and drives its ESC sliders. Callers push values in through
 * the set_gauge methods, which fill the radial dials and digital read-outs. They also store
 * per-run peaks in the public fields, which maxChecked then shows for whichever run the owner form
 * has checked. The throttle and load sliders send targets through the owner's ActivateESC when the
 * user drags them. StopESC instead zeroes the throttle and writes straight to the first connected
 * Pololu Usc device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Pololu.Usc;
using Pololu.UsbWrapper;
using Syncfusion.Windows.Forms.Gauge;

namespace norvoTo
{
    /// <summary>
    /// The live gauges window: rpm, torque and power dials, digital read-outs, the peaks of the
    /// checked run, and the throttle / load sliders that drive the ESC controller.
    /// </summary>
    public partial class frmDynoGauges : Form
    {
        /// <summary>
        /// Owner form, dereferenced by maxChecked, SetLoadPosition and both Scroll handlers, so it
        /// must not be null once the form is used.
        /// </summary>
        private frmMain owner;

        // When true, frmMain leaves lblGauge as it is on motor dynos instead of switching it to "kV".
        public bool disableAutoKV = false;

        // Peaks of runs 1 to 3, set by frmMain and shown by maxChecked().
        public float maxRPM1 = 0;
        public float maxRPM2 = 0;
        public float maxRPM3 = 0;
        public float maxPower_in1 = 0;
        public float maxPower_in2 = 0;
        public float maxPower_in3 = 0;
        public float maxPower_out1 = 0;
        public float maxPower_out2 = 0;
        public float maxPower_out3 = 0;
        public float maxTorque1 = 0;
        public float maxTorque2 = 0;
        public float maxTorque3 = 0;
        public float maxVoltage1 = 0;
        public float maxVoltage2 = 0;
        public float maxVoltage3 = 0;
        public float maxCurrent1 = 0;
        public float maxCurrent2 = 0;
        public float maxCurrent3 = 0;
        public float maxTemp1_1 = 0;
        public float maxTemp1_2 = 0;
        public float maxTemp1_3 = 0;
        public float maxTemp2_1 = 0;
        public float maxTemp2_2 = 0;
        public float maxTemp2_3 = 0;
        /// <summary>
        /// Efficiency peaks are shown with a "%" suffix, so they are stored as percentages, not
        /// fractions.
        /// </summary>
        public float maxEfficiency1 = 0;
        public float maxEfficiency2 = 0;
        public float maxEfficiency3 = 0;

        /// <summary>
        /// The owner is stored after InitializeComponent; no designer event reads it during setup.
        /// </summary>
        public frmDynoGauges(frmMain owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        #region Gauges

        /// <summary>
        /// Shows rpmShown on the RPM dial (in thousands) and, on digitalSpeedorKV, the kV
        /// (rpm / voltage) when lblGauge says "kV", else the speed rpmShown * speedFactor, both as
        /// whole numbers.
        /// </summary>
        public void set_gaugeRPM(float rpmShown, float voltage, float rpm, float speedFactor)
        {
            // The dial runs 0 to 20 with a major tick every 2, so rpmShown 12500 shows as 12.5.
            gaugeRPM.Value = rpmShown / 1000;
            // The mode depends only on the exact label text; the designer starts it at "Speed", so
            // the speed branch runs until something sets "kV".
            if (lblGauge.Text == "kV")
            {
                // The zero-voltage guard avoids dividing by zero. Note that kV uses raw rpm while
                // the dial uses rpmShown: rpm 11100 at 11.1 V gives "1000".
                digitalSpeedorKV.Value = voltage == 0 ? "0" : WholeNumber((double)rpm / voltage);
            }
            else
            {
                // For example, rpmShown 3000 with speedFactor 0.5 gives "1500".
                digitalSpeedorKV.Value = WholeNumber((double)rpmShown * speedFactor);
            }
        }

        public void set_gaugeTorque(float torque)
        {
            gaugeTorque.Value = torque;
            // Formatting uses the current culture, so the decimal separator follows the system
            // settings, unlike WholeNumber.
            digitalTorque.Value = torque.ToString("0.00");
        }

        public void set_gaugePower(float power)
        {
            // The power dial is scaled 0 to 1000 with ticks every 100.
            gaugePower_out.Value = power;
            digitalPower_out.Value = power.ToString("0.00");
        }

        // A rounded whole number that Int32.Parse reads back: 0 when not finite, kept in int range.
        private static string WholeNumber(double value)
        {
            // Math.Round would keep NaN or infinity, which have no int form, so they become "0".
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return "0";
            }
            // Math.Round rounds midpoints to even by default: 2.5 gives 2, 3.5 gives 4.
            double rounded = Math.Round(value);
            // Clamping comes before the cast because converting an out-of-range double to int
            // gives an unspecified result; 3e9 becomes 2147483647.
            rounded = Math.Max(int.MinValue, Math.Min(int.MaxValue, rounded));
            return ((int)rounded).ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Peaks

        /// <summary>Shows the peaks of the run checked on the main window.</summary>
        public void maxChecked()
        {
            // Run 3 is tested first, then run 2; any other state, including no run checked, falls
            // through to run 1.
            if (owner.optRun3.Checked)
            {
                ShowPeaks(maxRPM3, maxTorque3, maxPower_out3, maxPower_in3, maxVoltage3, maxCurrent3, maxTemp1_3, maxTemp2_3, maxEfficiency3);
            }
            else if (owner.optRun2.Checked)
            {
                ShowPeaks(maxRPM2, maxTorque2, maxPower_out2, maxPower_in2, maxVoltage2, maxCurrent2, maxTemp1_2, maxTemp2_2, maxEfficiency2);
            }
            else
            {
                ShowPeaks(maxRPM1, maxTorque1, maxPower_out1, maxPower_in1, maxVoltage1, maxCurrent1, maxTemp1_1, maxTemp2_1, maxEfficiency1);
            }
        }

        private void ShowPeaks(float rpm, float torque, float power_out, float power_in, float voltage, float current, float temp1, float temp2, float efficiency)
        {
            // RPM peaks are rounded to whole numbers; temperatures and efficiency keep one
            // decimal, and the rest keep two.
            lblPeakRPM.Text = "RPM: " + rpm.ToString("0");
            lblPeakTorque.Text = "Torque: " + torque.ToString("0.00");
            lblPeakPower_out.Text = "Power Out: " + power_out.ToString("0.00");
            lblPeakPower_in.Text = "Power In: " + power_in.ToString("0.00");
            lblPeakVoltage.Text = "Voltage: " + voltage.ToString("0.00");
            lblPeakCurrent.Text = "Current: " + current.ToString("0.00");
            lblPeakTemp1.Text = "Temp. #1: " + temp1.ToString("0.0");
            lblPeakTemp2.Text = "Temp. #2: " + temp2.ToString("0.0");
            lblPeakEfficiency.Text = "Efficiency: " + efficiency.ToString("0.0") + "%";
        }

        #endregion

        #region Throttle and load

        /// <summary>Shows the throttle slider's position in percent (one step = 5 %).</summary>
        public void SetESCPosition()
        {
            // The slider range is 0 to 20, so a value of 7 reads "35%". This only updates the
            // label and sends nothing.
            lblescPosition.Text = Convert.ToString(escPosition.Value * 5) + "%";
        }

        /// <summary>Takes the load slider's position, in percent, into the main window.</summary>
        public void SetLoadPosition()
        {
            // Stores the percentage on the owner before updating the label; position 20 gives 100.
            owner.ld_percentage = loadPosition.Value * 5;
            lblLoadPosition.Text = Convert.ToString(loadPosition.Value * 5) + "%";
        }

        /// <summary>
        /// Puts the throttle slider back to 0 and sends the 0 % target (6000) to channel 0 of the
        /// first Maestro connected. With none connected, nothing is sent.
        /// </summary>
        public void StopESC()
        {
            // Setting Value does not raise Scroll, so ActivateESC is not called here, and the
            // label must be refreshed by the next call.
            escPosition.Value = 0;
            SetESCPosition();
            // A fresh device list is read on each stop. With several controllers, only the first
            // listed one is addressed.
            List<DeviceListItem> list = Usc.getConnectedDevices();
            if (list.Count > 0)
            {
                // The using block disposes the connection right after the single setTarget, so no
                // handle outlives the call.
                using (var device = new Usc(list[0]))
                {
                    device.setTarget(0, 6000);
                }
            }
        }

        // Scroll is raised only when the user moves a slider, not when code sets Value.
        private void escPosition_Scroll(object sender, EventArgs e)
        {
            // Position 0 maps to 6000, matching StopESC's zero target, and each step adds 100, so
            // position 20 sends 8000. The throttle uses channel 0.
            owner.ActivateESC(0, (ushort)(6000 + 100 * escPosition.Value));
        }

        private void loadPosition_Scroll(object sender, EventArgs e)
        {
            // The load slider uses the same mapping on channel 1. Unlike SetLoadPosition, this
            // handler does not update ld_percentage or the label.
            owner.ActivateESC(1, (ushort)(6000 + 100 * loadPosition.Value));
        }

        // Keeps the check box and the auto-test status just below the throttle box when the
        // low-resolution layout makes it shorter.
        private void groupESC_Resize(object sender, EventArgs e)
        {
            // With the designer sizes, groupESC ends at 662 + 180 = 842, so the check box sits at
            // 848. Its height of 17 puts the status label at 848 + 17 + 2 = 867.
            chkElectric.Top = groupESC.Bottom + 6;
            lblAutoRunStatus.Top = chkElectric.Bottom + 2;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components; the child controls
            // themselves are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gaugeRPM = new Syncfusion.Windows.Forms.Gauge.RadialGauge();
            this.lblGauge = new System.Windows.Forms.Label();
            this.digitalSpeedorKV = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.digitalVoltage = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.digitalCurrent = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblPower_in = new System.Windows.Forms.Label();
            this.digitalPower_in = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblTemp1 = new System.Windows.Forms.Label();
            this.digitalTemp1 = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblTemp2 = new System.Windows.Forms.Label();
            this.digitalTemp2 = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.gaugeTorque = new Syncfusion.Windows.Forms.Gauge.RadialGauge();
            this.gaugePower_out = new Syncfusion.Windows.Forms.Gauge.RadialGauge();
            this.lblTorque = new System.Windows.Forms.Label();
            this.digitalTorque = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.lblPower_out = new System.Windows.Forms.Label();
            this.digitalPower_out = new Syncfusion.Windows.Forms.Gauge.DigitalGauge();
            this.grpPeaks = new System.Windows.Forms.GroupBox();
            this.lblPeakRPM = new System.Windows.Forms.Label();
            this.lblPeakTorque = new System.Windows.Forms.Label();
            this.lblPeakPower_out = new System.Windows.Forms.Label();
            this.lblPeakPower_in = new System.Windows.Forms.Label();
            this.lblPeakVoltage = new System.Windows.Forms.Label();
            this.lblPeakCurrent = new System.Windows.Forms.Label();
            this.lblPeakTemp1 = new System.Windows.Forms.Label();
            this.lblPeakTemp2 = new System.Windows.Forms.Label();
            this.lblPeakEfficiency = new System.Windows.Forms.Label();
            this.groupESC = new System.Windows.Forms.GroupBox();
            this.lblThrottle = new System.Windows.Forms.Label();
            this.escPosition = new System.Windows.Forms.TrackBar();
            this.lblescPosition = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.loadPosition = new System.Windows.Forms.TrackBar();
            this.lblLoadPosition = new System.Windows.Forms.Label();
            this.lblESCNote = new System.Windows.Forms.Label();
            this.chkElectric = new System.Windows.Forms.CheckBox();
            this.lblAutoRunStatus = new System.Windows.Forms.Label();
            this.grpPeaks.SuspendLayout();
            this.groupESC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeRPM
            // 
            this.gaugeRPM.GaugeLabel = "RPM x1000";
            this.gaugeRPM.Location = new System.Drawing.Point(6, 6);
            this.gaugeRPM.MajorDifference = 2F;
            this.gaugeRPM.MaximumValue = 20F;
            this.gaugeRPM.MinimumValue = 0F;
            this.gaugeRPM.Name = "gaugeRPM";
            this.gaugeRPM.Size = new System.Drawing.Size(280, 280);
            this.gaugeRPM.TabIndex = 0;
            this.gaugeRPM.Value = 0F;
            // 
            // lblGauge
            // 
            this.lblGauge.AutoSize = true;
            this.lblGauge.Location = new System.Drawing.Point(296, 6);
            this.lblGauge.Name = "lblGauge";
            this.lblGauge.Size = new System.Drawing.Size(38, 13);
            this.lblGauge.TabIndex = 1;
            this.lblGauge.Text = "Speed";
            // 
            // digitalSpeedorKV
            // 
            this.digitalSpeedorKV.Location = new System.Drawing.Point(296, 22);
            this.digitalSpeedorKV.Name = "digitalSpeedorKV";
            this.digitalSpeedorKV.Size = new System.Drawing.Size(300, 26);
            this.digitalSpeedorKV.TabIndex = 2;
            this.digitalSpeedorKV.Value = "0";
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Location = new System.Drawing.Point(296, 52);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(63, 13);
            this.lblVoltage.TabIndex = 3;
            this.lblVoltage.Text = "Voltage (V)";
            // 
            // digitalVoltage
            // 
            this.digitalVoltage.Location = new System.Drawing.Point(296, 68);
            this.digitalVoltage.Name = "digitalVoltage";
            this.digitalVoltage.Size = new System.Drawing.Size(300, 26);
            this.digitalVoltage.TabIndex = 4;
            this.digitalVoltage.Value = "0";
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(296, 98);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(63, 13);
            this.lblCurrent.TabIndex = 5;
            this.lblCurrent.Text = "Current (A)";
            // 
            // digitalCurrent
            // 
            this.digitalCurrent.Location = new System.Drawing.Point(296, 114);
            this.digitalCurrent.Name = "digitalCurrent";
            this.digitalCurrent.Size = new System.Drawing.Size(300, 26);
            this.digitalCurrent.TabIndex = 6;
            this.digitalCurrent.Value = "0";
            // 
            // lblPower_in
            // 
            this.lblPower_in.AutoSize = true;
            this.lblPower_in.Location = new System.Drawing.Point(296, 144);
            this.lblPower_in.Name = "lblPower_in";
            this.lblPower_in.Size = new System.Drawing.Size(54, 13);
            this.lblPower_in.TabIndex = 7;
            this.lblPower_in.Text = "Power In";
            // 
            // digitalPower_in
            // 
            this.digitalPower_in.Location = new System.Drawing.Point(296, 160);
            this.digitalPower_in.Name = "digitalPower_in";
            this.digitalPower_in.Size = new System.Drawing.Size(300, 26);
            this.digitalPower_in.TabIndex = 8;
            this.digitalPower_in.Value = "0";
            // 
            // lblTemp1
            // 
            this.lblTemp1.AutoSize = true;
            this.lblTemp1.Location = new System.Drawing.Point(296, 190);
            this.lblTemp1.Name = "lblTemp1";
            this.lblTemp1.Size = new System.Drawing.Size(53, 13);
            this.lblTemp1.TabIndex = 9;
            this.lblTemp1.Text = "Temp. #1";
            // 
            // digitalTemp1
            // 
            this.digitalTemp1.Location = new System.Drawing.Point(296, 206);
            this.digitalTemp1.Name = "digitalTemp1";
            this.digitalTemp1.Size = new System.Drawing.Size(300, 26);
            this.digitalTemp1.TabIndex = 10;
            this.digitalTemp1.Value = "0";
            // 
            // lblTemp2
            // 
            this.lblTemp2.AutoSize = true;
            this.lblTemp2.Location = new System.Drawing.Point(296, 236);
            this.lblTemp2.Name = "lblTemp2";
            this.lblTemp2.Size = new System.Drawing.Size(53, 13);
            this.lblTemp2.TabIndex = 11;
            this.lblTemp2.Text = "Temp. #2";
            // 
            // digitalTemp2
            // 
            this.digitalTemp2.Location = new System.Drawing.Point(296, 252);
            this.digitalTemp2.Name = "digitalTemp2";
            this.digitalTemp2.Size = new System.Drawing.Size(300, 26);
            this.digitalTemp2.TabIndex = 12;
            this.digitalTemp2.Value = "0";
            // 
            // gaugeTorque
            // 
            this.gaugeTorque.GaugeLabel = "Torque";
            this.gaugeTorque.Location = new System.Drawing.Point(6, 292);
            this.gaugeTorque.MajorDifference = 100F;
            this.gaugeTorque.MaximumValue = 1000F;
            this.gaugeTorque.MinimumValue = 0F;
            this.gaugeTorque.Name = "gaugeTorque";
            this.gaugeTorque.Size = new System.Drawing.Size(295, 230);
            this.gaugeTorque.TabIndex = 13;
            this.gaugeTorque.Value = 0F;
            // 
            // gaugePower_out
            // 
            this.gaugePower_out.GaugeLabel = "Power";
            this.gaugePower_out.Location = new System.Drawing.Point(311, 292);
            this.gaugePower_out.MajorDifference = 100F;
            this.gaugePower_out.MaximumValue = 1000F;
            this.gaugePower_out.MinimumValue = 0F;
            this.gaugePower_out.Name = "gaugePower_out";
            this.gaugePower_out.Size = new System.Drawing.Size(295, 230);
            this.gaugePower_out.TabIndex = 14;
            this.gaugePower_out.Value = 0F;
            // 
            // lblTorque
            // 
            this.lblTorque.AutoSize = true;
            this.lblTorque.Location = new System.Drawing.Point(6, 526);
            this.lblTorque.Name = "lblTorque";
            this.lblTorque.Size = new System.Drawing.Size(41, 13);
            this.lblTorque.TabIndex = 15;
            this.lblTorque.Text = "Torque";
            // 
            // digitalTorque
            // 
            this.digitalTorque.Location = new System.Drawing.Point(6, 544);
            this.digitalTorque.Name = "digitalTorque";
            this.digitalTorque.Size = new System.Drawing.Size(295, 30);
            this.digitalTorque.TabIndex = 16;
            this.digitalTorque.Value = "0.00";
            // 
            // lblPower_out
            // 
            this.lblPower_out.AutoSize = true;
            this.lblPower_out.Location = new System.Drawing.Point(311, 526);
            this.lblPower_out.Name = "lblPower_out";
            this.lblPower_out.Size = new System.Drawing.Size(37, 13);
            this.lblPower_out.TabIndex = 17;
            this.lblPower_out.Text = "Power";
            // 
            // digitalPower_out
            // 
            this.digitalPower_out.Location = new System.Drawing.Point(311, 544);
            this.digitalPower_out.Name = "digitalPower_out";
            this.digitalPower_out.Size = new System.Drawing.Size(295, 30);
            this.digitalPower_out.TabIndex = 18;
            this.digitalPower_out.Value = "0.00";
            // 
            // grpPeaks
            // 
            this.grpPeaks.Controls.Add(this.lblPeakRPM);
            this.grpPeaks.Controls.Add(this.lblPeakTorque);
            this.grpPeaks.Controls.Add(this.lblPeakPower_out);
            this.grpPeaks.Controls.Add(this.lblPeakPower_in);
            this.grpPeaks.Controls.Add(this.lblPeakVoltage);
            this.grpPeaks.Controls.Add(this.lblPeakCurrent);
            this.grpPeaks.Controls.Add(this.lblPeakTemp1);
            this.grpPeaks.Controls.Add(this.lblPeakTemp2);
            this.grpPeaks.Controls.Add(this.lblPeakEfficiency);
            this.grpPeaks.Location = new System.Drawing.Point(6, 580);
            this.grpPeaks.Name = "grpPeaks";
            this.grpPeaks.Size = new System.Drawing.Size(600, 76);
            this.grpPeaks.TabIndex = 19;
            this.grpPeaks.TabStop = false;
            this.grpPeaks.Text = "Peaks";
            // 
            // lblPeakRPM
            // 
            this.lblPeakRPM.Location = new System.Drawing.Point(10, 18);
            this.lblPeakRPM.Name = "lblPeakRPM";
            this.lblPeakRPM.Size = new System.Drawing.Size(190, 17);
            this.lblPeakRPM.TabIndex = 0;
            this.lblPeakRPM.Text = "RPM: 0";
            // 
            // lblPeakTorque
            // 
            this.lblPeakTorque.Location = new System.Drawing.Point(205, 18);
            this.lblPeakTorque.Name = "lblPeakTorque";
            this.lblPeakTorque.Size = new System.Drawing.Size(190, 17);
            this.lblPeakTorque.TabIndex = 1;
            this.lblPeakTorque.Text = "Torque: 0.00";
            // 
            // lblPeakPower_out
            // 
            this.lblPeakPower_out.Location = new System.Drawing.Point(400, 18);
            this.lblPeakPower_out.Name = "lblPeakPower_out";
            this.lblPeakPower_out.Size = new System.Drawing.Size(190, 17);
            this.lblPeakPower_out.TabIndex = 2;
            this.lblPeakPower_out.Text = "Power Out: 0.00";
            // 
            // lblPeakPower_in
            // 
            this.lblPeakPower_in.Location = new System.Drawing.Point(10, 36);
            this.lblPeakPower_in.Name = "lblPeakPower_in";
            this.lblPeakPower_in.Size = new System.Drawing.Size(190, 17);
            this.lblPeakPower_in.TabIndex = 3;
            this.lblPeakPower_in.Text = "Power In: 0.00";
            // 
            // lblPeakVoltage
            // 
            this.lblPeakVoltage.Location = new System.Drawing.Point(205, 36);
            this.lblPeakVoltage.Name = "lblPeakVoltage";
            this.lblPeakVoltage.Size = new System.Drawing.Size(190, 17);
            this.lblPeakVoltage.TabIndex = 4;
            this.lblPeakVoltage.Text = "Voltage: 0.00";
            // 
            // lblPeakCurrent
            // 
            this.lblPeakCurrent.Location = new System.Drawing.Point(400, 36);
            this.lblPeakCurrent.Name = "lblPeakCurrent";
            this.lblPeakCurrent.Size = new System.Drawing.Size(190, 17);
            this.lblPeakCurrent.TabIndex = 5;
            this.lblPeakCurrent.Text = "Current: 0.00";
            // 
            // lblPeakTemp1
            // 
            this.lblPeakTemp1.Location = new System.Drawing.Point(10, 54);
            this.lblPeakTemp1.Name = "lblPeakTemp1";
            this.lblPeakTemp1.Size = new System.Drawing.Size(190, 17);
            this.lblPeakTemp1.TabIndex = 6;
            this.lblPeakTemp1.Text = "Temp. #1: 0.0";
            // 
            // lblPeakTemp2
            // 
            this.lblPeakTemp2.Location = new System.Drawing.Point(205, 54);
            this.lblPeakTemp2.Name = "lblPeakTemp2";
            this.lblPeakTemp2.Size = new System.Drawing.Size(190, 17);
            this.lblPeakTemp2.TabIndex = 7;
            this.lblPeakTemp2.Text = "Temp. #2: 0.0";
            // 
            // lblPeakEfficiency
            // 
            this.lblPeakEfficiency.Location = new System.Drawing.Point(400, 54);
            this.lblPeakEfficiency.Name = "lblPeakEfficiency";
            this.lblPeakEfficiency.Size = new System.Drawing.Size(190, 17);
            this.lblPeakEfficiency.TabIndex = 8;
            this.lblPeakEfficiency.Text = "Efficiency: 0.0%";
            // 
            // groupESC
            // 
            this.groupESC.Controls.Add(this.lblThrottle);
            this.groupESC.Controls.Add(this.escPosition);
            this.groupESC.Controls.Add(this.lblescPosition);
            this.groupESC.Controls.Add(this.lblLoad);
            this.groupESC.Controls.Add(this.loadPosition);
            this.groupESC.Controls.Add(this.lblLoadPosition);
            this.groupESC.Controls.Add(this.lblESCNote);
            this.groupESC.Location = new System.Drawing.Point(6, 662);
            this.groupESC.Name = "groupESC";
            this.groupESC.Size = new System.Drawing.Size(600, 180);
            this.groupESC.TabIndex = 20;
            this.groupESC.TabStop = false;
            this.groupESC.Text = "Throttle / Load";
            this.groupESC.Resize += new System.EventHandler(this.groupESC_Resize);
            // 
            // lblThrottle
            // 
            this.lblThrottle.AutoSize = true;
            this.lblThrottle.Location = new System.Drawing.Point(10, 20);
            this.lblThrottle.Name = "lblThrottle";
            this.lblThrottle.Size = new System.Drawing.Size(46, 13);
            this.lblThrottle.TabIndex = 0;
            this.lblThrottle.Text = "Throttle";
            // 
            // escPosition
            // 
            this.escPosition.Enabled = false;
            this.escPosition.LargeChange = 2;
            this.escPosition.Location = new System.Drawing.Point(10, 40);
            this.escPosition.Maximum = 20;
            this.escPosition.Minimum = 0;
            this.escPosition.Name = "escPosition";
            this.escPosition.Size = new System.Drawing.Size(200, 45);
            this.escPosition.SmallChange = 1;
            this.escPosition.TabIndex = 1;
            this.escPosition.TickFrequency = 1;
            this.escPosition.Scroll += new System.EventHandler(this.escPosition_Scroll);
            // 
            // lblescPosition
            // 
            this.lblescPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblescPosition.Location = new System.Drawing.Point(212, 30);
            this.lblescPosition.Name = "lblescPosition";
            this.lblescPosition.Size = new System.Drawing.Size(80, 60);
            this.lblescPosition.TabIndex = 2;
            this.lblescPosition.Text = "0%";
            this.lblescPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLoad
            // 
            this.lblLoad.AutoSize = true;
            this.lblLoad.Location = new System.Drawing.Point(305, 20);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(31, 13);
            this.lblLoad.TabIndex = 3;
            this.lblLoad.Text = "Load";
            // 
            // loadPosition
            // 
            this.loadPosition.Enabled = false;
            this.loadPosition.LargeChange = 2;
            this.loadPosition.Location = new System.Drawing.Point(305, 40);
            this.loadPosition.Maximum = 20;
            this.loadPosition.Minimum = 0;
            this.loadPosition.Name = "loadPosition";
            this.loadPosition.Size = new System.Drawing.Size(200, 45);
            this.loadPosition.SmallChange = 1;
            this.loadPosition.TabIndex = 4;
            this.loadPosition.TickFrequency = 1;
            this.loadPosition.Scroll += new System.EventHandler(this.loadPosition_Scroll);
            // 
            // lblLoadPosition
            // 
            this.lblLoadPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadPosition.Location = new System.Drawing.Point(507, 30);
            this.lblLoadPosition.Name = "lblLoadPosition";
            this.lblLoadPosition.Size = new System.Drawing.Size(80, 37);
            this.lblLoadPosition.TabIndex = 5;
            this.lblLoadPosition.Text = "0%";
            this.lblLoadPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblESCNote
            // 
            this.lblESCNote.Location = new System.Drawing.Point(10, 112);
            this.lblESCNote.Name = "lblESCNote";
            this.lblESCNote.Size = new System.Drawing.Size(580, 44);
            this.lblESCNote.TabIndex = 6;
            this.lblESCNote.Text = "One step is 5 %. Moving a slider sends its position to the ESC controller: " +
    "throttle on channel 0, load on channel 1. Activate Throttle first.";
            // 
            // chkElectric
            // 
            this.chkElectric.AutoSize = true;
            this.chkElectric.Location = new System.Drawing.Point(12, 848);
            this.chkElectric.Name = "chkElectric";
            this.chkElectric.Size = new System.Drawing.Size(162, 17);
            this.chkElectric.TabIndex = 21;
            this.chkElectric.Text = "No voltage/current sensor";
            this.chkElectric.UseVisualStyleBackColor = true;
            // 
            // lblAutoRunStatus
            // 
            this.lblAutoRunStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoRunStatus.ForeColor = System.Drawing.Color.Red;
            this.lblAutoRunStatus.Location = new System.Drawing.Point(12, 867);
            this.lblAutoRunStatus.Name = "lblAutoRunStatus";
            this.lblAutoRunStatus.Size = new System.Drawing.Size(590, 24);
            this.lblAutoRunStatus.TabIndex = 22;
            this.lblAutoRunStatus.Text = "";
            this.lblAutoRunStatus.Visible = false;
            // 
            // frmDynoGauges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(612, 896);
            this.Controls.Add(this.lblTorque);
            this.Controls.Add(this.digitalTorque);
            this.Controls.Add(this.lblPower_out);
            this.Controls.Add(this.digitalPower_out);
            this.Controls.Add(this.gaugeRPM);
            this.Controls.Add(this.lblGauge);
            this.Controls.Add(this.digitalSpeedorKV);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.digitalVoltage);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.digitalCurrent);
            this.Controls.Add(this.lblPower_in);
            this.Controls.Add(this.digitalPower_in);
            this.Controls.Add(this.lblTemp1);
            this.Controls.Add(this.digitalTemp1);
            this.Controls.Add(this.lblTemp2);
            this.Controls.Add(this.digitalTemp2);
            this.Controls.Add(this.gaugeTorque);
            this.Controls.Add(this.gaugePower_out);
            this.Controls.Add(this.grpPeaks);
            this.Controls.Add(this.groupESC);
            this.Controls.Add(this.chkElectric);
            this.Controls.Add(this.lblAutoRunStatus);
            this.Name = "frmDynoGauges";
            this.Text = "Dyno Gauges";
            this.grpPeaks.ResumeLayout(false);
            this.groupESC.ResumeLayout(false);
            this.groupESC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public Syncfusion.Windows.Forms.Gauge.RadialGauge gaugeRPM;
        public System.Windows.Forms.Label lblGauge;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalSpeedorKV;
        private System.Windows.Forms.Label lblVoltage;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalVoltage;
        private System.Windows.Forms.Label lblCurrent;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalCurrent;
        private System.Windows.Forms.Label lblPower_in;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalPower_in;
        public System.Windows.Forms.Label lblTemp1;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalTemp1;
        public System.Windows.Forms.Label lblTemp2;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalTemp2;
        public Syncfusion.Windows.Forms.Gauge.RadialGauge gaugeTorque;
        public Syncfusion.Windows.Forms.Gauge.RadialGauge gaugePower_out;
        public System.Windows.Forms.Label lblTorque;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalTorque;
        public System.Windows.Forms.Label lblPower_out;
        public Syncfusion.Windows.Forms.Gauge.DigitalGauge digitalPower_out;
        private System.Windows.Forms.GroupBox grpPeaks;
        public System.Windows.Forms.Label lblPeakRPM;
        public System.Windows.Forms.Label lblPeakTorque;
        public System.Windows.Forms.Label lblPeakPower_out;
        public System.Windows.Forms.Label lblPeakPower_in;
        public System.Windows.Forms.Label lblPeakVoltage;
        public System.Windows.Forms.Label lblPeakCurrent;
        public System.Windows.Forms.Label lblPeakTemp1;
        public System.Windows.Forms.Label lblPeakTemp2;
        public System.Windows.Forms.Label lblPeakEfficiency;
        public System.Windows.Forms.GroupBox groupESC;
        private System.Windows.Forms.Label lblThrottle;
        /// <summary>
        /// Both sliders start disabled in the designer, so neither Scroll handler can fire until
        /// other code enables them.
        /// </summary>
        public System.Windows.Forms.TrackBar escPosition;
        public System.Windows.Forms.Label lblescPosition;
        private System.Windows.Forms.Label lblLoad;
        public System.Windows.Forms.TrackBar loadPosition;
        public System.Windows.Forms.Label lblLoadPosition;
        private System.Windows.Forms.Label lblESCNote;
        public System.Windows.Forms.CheckBox chkElectric;
        public System.Windows.Forms.Label lblAutoRunStatus;
    }
}
