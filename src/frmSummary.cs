/*
 * Lays out three identical read-only panels side by side, one group box per test. Each panel has
 * description, max RPM and spool time rows, followed by eight rows that pair a value box with a
 * second box at x 230 whose name ends in _RPM. The form holds no logic of its own: every text box
 * is public and read-only, so values are set only by code outside the form, and the user can
 * select but not edit them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace norvoTo
{
    /// <summary>
    /// The peaks of runs 1 to 3, one column a run. frmMain fills the boxes and sets the unit
    /// captions before showing it.
    /// </summary>
    public partial class frmSummary : Form
    {
        private frmMain owner;

        /// <summary>
        /// The form never writes to any box itself, so everything it shows comes from whoever holds
        /// the instance.
        /// </summary>
        public frmSummary(frmMain owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components here, so it stays null and this branch
            // is skipped; the group boxes and their children are released by base.Dispose as child
            // controls.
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
            this.grpTest1 = new System.Windows.Forms.GroupBox();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.txtDescription1 = new System.Windows.Forms.TextBox();
            this.lblMaxRPM1 = new System.Windows.Forms.Label();
            this.txtMaxRPM1 = new System.Windows.Forms.TextBox();
            this.lblSpoolTime1 = new System.Windows.Forms.Label();
            this.txtSpoolTime1 = new System.Windows.Forms.TextBox();
            this.lblMaxPower_in1 = new System.Windows.Forms.Label();
            this.txtMaxPower_in1 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_in1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxPower_Out1 = new System.Windows.Forms.Label();
            this.txtMaxPower_out1 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_out1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTorque1 = new System.Windows.Forms.Label();
            this.txtMaxTorque1 = new System.Windows.Forms.TextBox();
            this.txtMaxTorque1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxVoltage1 = new System.Windows.Forms.Label();
            this.txtMaxVoltage1 = new System.Windows.Forms.TextBox();
            this.txtMaxVoltage1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxCurrent1 = new System.Windows.Forms.Label();
            this.txtMaxCurrent1 = new System.Windows.Forms.TextBox();
            this.txtMaxCurrent1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp1_1 = new System.Windows.Forms.Label();
            this.txtMaxTemp1_1 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp1_1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp2_1 = new System.Windows.Forms.Label();
            this.txtMaxTemp2_1 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp2_1_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxEfficiency1 = new System.Windows.Forms.Label();
            this.txtMaxEfficiency1 = new System.Windows.Forms.TextBox();
            this.txtMaxEfficiency1_RPM = new System.Windows.Forms.TextBox();
            this.grpTest2 = new System.Windows.Forms.GroupBox();
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.txtDescription2 = new System.Windows.Forms.TextBox();
            this.lblMaxRPM2 = new System.Windows.Forms.Label();
            this.txtMaxRPM2 = new System.Windows.Forms.TextBox();
            this.lblSpoolTime2 = new System.Windows.Forms.Label();
            this.txtSpoolTime2 = new System.Windows.Forms.TextBox();
            this.lblMaxPower_in2 = new System.Windows.Forms.Label();
            this.txtMaxPower_in2 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_in2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxPower_Out2 = new System.Windows.Forms.Label();
            this.txtMaxPower_out2 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_out2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTorque2 = new System.Windows.Forms.Label();
            this.txtMaxTorque2 = new System.Windows.Forms.TextBox();
            this.txtMaxTorque2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxVoltage2 = new System.Windows.Forms.Label();
            this.txtMaxVoltage2 = new System.Windows.Forms.TextBox();
            this.txtMaxVoltage2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxCurrent2 = new System.Windows.Forms.Label();
            this.txtMaxCurrent2 = new System.Windows.Forms.TextBox();
            this.txtMaxCurrent2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp1_2 = new System.Windows.Forms.Label();
            this.txtMaxTemp1_2 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp1_2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp2_2 = new System.Windows.Forms.Label();
            this.txtMaxTemp2_2 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp2_2_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxEfficiency2 = new System.Windows.Forms.Label();
            this.txtMaxEfficiency2 = new System.Windows.Forms.TextBox();
            this.txtMaxEfficiency2_RPM = new System.Windows.Forms.TextBox();
            this.grpTest3 = new System.Windows.Forms.GroupBox();
            this.lblDescription3 = new System.Windows.Forms.Label();
            this.txtDescription3 = new System.Windows.Forms.TextBox();
            this.lblMaxRPM3 = new System.Windows.Forms.Label();
            this.txtMaxRPM3 = new System.Windows.Forms.TextBox();
            this.lblSpoolTime3 = new System.Windows.Forms.Label();
            this.txtSpoolTime3 = new System.Windows.Forms.TextBox();
            this.lblMaxPower_in3 = new System.Windows.Forms.Label();
            this.txtMaxPower_in3 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_in3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxPower_Out3 = new System.Windows.Forms.Label();
            this.txtMaxPower_out3 = new System.Windows.Forms.TextBox();
            this.txtMaxPower_out3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTorque3 = new System.Windows.Forms.Label();
            this.txtMaxTorque3 = new System.Windows.Forms.TextBox();
            this.txtMaxTorque3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxVoltage3 = new System.Windows.Forms.Label();
            this.txtMaxVoltage3 = new System.Windows.Forms.TextBox();
            this.txtMaxVoltage3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxCurrent3 = new System.Windows.Forms.Label();
            this.txtMaxCurrent3 = new System.Windows.Forms.TextBox();
            this.txtMaxCurrent3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp1_3 = new System.Windows.Forms.Label();
            this.txtMaxTemp1_3 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp1_3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxTemp2_3 = new System.Windows.Forms.Label();
            this.txtMaxTemp2_3 = new System.Windows.Forms.TextBox();
            this.txtMaxTemp2_3_RPM = new System.Windows.Forms.TextBox();
            this.lblMaxEfficiency3 = new System.Windows.Forms.Label();
            this.txtMaxEfficiency3 = new System.Windows.Forms.TextBox();
            this.txtMaxEfficiency3_RPM = new System.Windows.Forms.TextBox();
            this.grpTest1.SuspendLayout();
            this.grpTest2.SuspendLayout();
            this.grpTest3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTest1
            // 
            this.grpTest1.Controls.Add(this.lblDescription1);
            this.grpTest1.Controls.Add(this.txtDescription1);
            this.grpTest1.Controls.Add(this.lblMaxRPM1);
            this.grpTest1.Controls.Add(this.txtMaxRPM1);
            this.grpTest1.Controls.Add(this.lblSpoolTime1);
            this.grpTest1.Controls.Add(this.txtSpoolTime1);
            this.grpTest1.Controls.Add(this.lblMaxPower_in1);
            this.grpTest1.Controls.Add(this.txtMaxPower_in1);
            this.grpTest1.Controls.Add(this.txtMaxPower_in1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxPower_Out1);
            this.grpTest1.Controls.Add(this.txtMaxPower_out1);
            this.grpTest1.Controls.Add(this.txtMaxPower_out1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxTorque1);
            this.grpTest1.Controls.Add(this.txtMaxTorque1);
            this.grpTest1.Controls.Add(this.txtMaxTorque1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxVoltage1);
            this.grpTest1.Controls.Add(this.txtMaxVoltage1);
            this.grpTest1.Controls.Add(this.txtMaxVoltage1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxCurrent1);
            this.grpTest1.Controls.Add(this.txtMaxCurrent1);
            this.grpTest1.Controls.Add(this.txtMaxCurrent1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxTemp1_1);
            this.grpTest1.Controls.Add(this.txtMaxTemp1_1);
            this.grpTest1.Controls.Add(this.txtMaxTemp1_1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxTemp2_1);
            this.grpTest1.Controls.Add(this.txtMaxTemp2_1);
            this.grpTest1.Controls.Add(this.txtMaxTemp2_1_RPM);
            this.grpTest1.Controls.Add(this.lblMaxEfficiency1);
            this.grpTest1.Controls.Add(this.txtMaxEfficiency1);
            this.grpTest1.Controls.Add(this.txtMaxEfficiency1_RPM);
            this.grpTest1.Location = new System.Drawing.Point(12, 12);
            this.grpTest1.Name = "grpTest1";
            this.grpTest1.Size = new System.Drawing.Size(360, 358);
            this.grpTest1.TabIndex = 0;
            this.grpTest1.TabStop = false;
            this.grpTest1.Text = "Test #1";
            // 
            // lblDescription1
            // 
            this.lblDescription1.AutoSize = true;
            this.lblDescription1.Location = new System.Drawing.Point(10, 25);
            this.lblDescription1.Name = "lblDescription1";
            this.lblDescription1.TabIndex = 0;
            this.lblDescription1.Text = "Description";
            // 
            // txtDescription1
            // 
            this.txtDescription1.Location = new System.Drawing.Point(126, 22);
            this.txtDescription1.Name = "txtDescription1";
            this.txtDescription1.ReadOnly = true;
            this.txtDescription1.Size = new System.Drawing.Size(224, 20);
            this.txtDescription1.TabIndex = 1;
            // 
            // lblMaxRPM1
            // 
            this.lblMaxRPM1.AutoSize = true;
            this.lblMaxRPM1.Location = new System.Drawing.Point(10, 55);
            this.lblMaxRPM1.Name = "lblMaxRPM1";
            this.lblMaxRPM1.TabIndex = 2;
            this.lblMaxRPM1.Text = "Max RPM";
            // 
            // txtMaxRPM1
            // 
            this.txtMaxRPM1.Location = new System.Drawing.Point(126, 52);
            this.txtMaxRPM1.Name = "txtMaxRPM1";
            this.txtMaxRPM1.ReadOnly = true;
            this.txtMaxRPM1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxRPM1.TabIndex = 3;
            // 
            // lblSpoolTime1
            // 
            this.lblSpoolTime1.AutoSize = true;
            this.lblSpoolTime1.Location = new System.Drawing.Point(10, 85);
            this.lblSpoolTime1.Name = "lblSpoolTime1";
            this.lblSpoolTime1.TabIndex = 4;
            this.lblSpoolTime1.Text = "Spool Time";
            // 
            // txtSpoolTime1
            // 
            this.txtSpoolTime1.Location = new System.Drawing.Point(126, 82);
            this.txtSpoolTime1.Name = "txtSpoolTime1";
            this.txtSpoolTime1.ReadOnly = true;
            this.txtSpoolTime1.Size = new System.Drawing.Size(100, 20);
            this.txtSpoolTime1.TabIndex = 5;
            // 
            // lblMaxPower_in1
            // 
            this.lblMaxPower_in1.AutoSize = true;
            this.lblMaxPower_in1.Location = new System.Drawing.Point(10, 115);
            this.lblMaxPower_in1.Name = "lblMaxPower_in1";
            this.lblMaxPower_in1.TabIndex = 6;
            this.lblMaxPower_in1.Text = "Max Power In";
            // 
            // txtMaxPower_in1
            // 
            this.txtMaxPower_in1.Location = new System.Drawing.Point(126, 112);
            this.txtMaxPower_in1.Name = "txtMaxPower_in1";
            this.txtMaxPower_in1.ReadOnly = true;
            this.txtMaxPower_in1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_in1.TabIndex = 7;
            // 
            // txtMaxPower_in1_RPM
            // 
            this.txtMaxPower_in1_RPM.Location = new System.Drawing.Point(230, 112);
            this.txtMaxPower_in1_RPM.Name = "txtMaxPower_in1_RPM";
            this.txtMaxPower_in1_RPM.ReadOnly = true;
            this.txtMaxPower_in1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_in1_RPM.TabIndex = 8;
            // 
            // lblMaxPower_Out1
            // 
            this.lblMaxPower_Out1.AutoSize = true;
            this.lblMaxPower_Out1.Location = new System.Drawing.Point(10, 145);
            this.lblMaxPower_Out1.Name = "lblMaxPower_Out1";
            this.lblMaxPower_Out1.TabIndex = 9;
            this.lblMaxPower_Out1.Text = "Max Power Out";
            // 
            // txtMaxPower_out1
            // 
            this.txtMaxPower_out1.Location = new System.Drawing.Point(126, 142);
            this.txtMaxPower_out1.Name = "txtMaxPower_out1";
            this.txtMaxPower_out1.ReadOnly = true;
            this.txtMaxPower_out1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_out1.TabIndex = 10;
            // 
            // txtMaxPower_out1_RPM
            // 
            this.txtMaxPower_out1_RPM.Location = new System.Drawing.Point(230, 142);
            this.txtMaxPower_out1_RPM.Name = "txtMaxPower_out1_RPM";
            this.txtMaxPower_out1_RPM.ReadOnly = true;
            this.txtMaxPower_out1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_out1_RPM.TabIndex = 11;
            // 
            // lblMaxTorque1
            // 
            this.lblMaxTorque1.AutoSize = true;
            this.lblMaxTorque1.Location = new System.Drawing.Point(10, 175);
            this.lblMaxTorque1.Name = "lblMaxTorque1";
            this.lblMaxTorque1.TabIndex = 12;
            this.lblMaxTorque1.Text = "Max Torque";
            // 
            // txtMaxTorque1
            // 
            this.txtMaxTorque1.Location = new System.Drawing.Point(126, 172);
            this.txtMaxTorque1.Name = "txtMaxTorque1";
            this.txtMaxTorque1.ReadOnly = true;
            this.txtMaxTorque1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTorque1.TabIndex = 13;
            // 
            // txtMaxTorque1_RPM
            // 
            this.txtMaxTorque1_RPM.Location = new System.Drawing.Point(230, 172);
            this.txtMaxTorque1_RPM.Name = "txtMaxTorque1_RPM";
            this.txtMaxTorque1_RPM.ReadOnly = true;
            this.txtMaxTorque1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTorque1_RPM.TabIndex = 14;
            // 
            // lblMaxVoltage1
            // 
            this.lblMaxVoltage1.AutoSize = true;
            this.lblMaxVoltage1.Location = new System.Drawing.Point(10, 205);
            this.lblMaxVoltage1.Name = "lblMaxVoltage1";
            this.lblMaxVoltage1.TabIndex = 15;
            this.lblMaxVoltage1.Text = "Max Voltage (V)";
            // 
            // txtMaxVoltage1
            // 
            this.txtMaxVoltage1.Location = new System.Drawing.Point(126, 202);
            this.txtMaxVoltage1.Name = "txtMaxVoltage1";
            this.txtMaxVoltage1.ReadOnly = true;
            this.txtMaxVoltage1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxVoltage1.TabIndex = 16;
            // 
            // txtMaxVoltage1_RPM
            // 
            this.txtMaxVoltage1_RPM.Location = new System.Drawing.Point(230, 202);
            this.txtMaxVoltage1_RPM.Name = "txtMaxVoltage1_RPM";
            this.txtMaxVoltage1_RPM.ReadOnly = true;
            this.txtMaxVoltage1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxVoltage1_RPM.TabIndex = 17;
            // 
            // lblMaxCurrent1
            // 
            this.lblMaxCurrent1.AutoSize = true;
            this.lblMaxCurrent1.Location = new System.Drawing.Point(10, 235);
            this.lblMaxCurrent1.Name = "lblMaxCurrent1";
            this.lblMaxCurrent1.TabIndex = 18;
            this.lblMaxCurrent1.Text = "Max Current (A)";
            // 
            // txtMaxCurrent1
            // 
            this.txtMaxCurrent1.Location = new System.Drawing.Point(126, 232);
            this.txtMaxCurrent1.Name = "txtMaxCurrent1";
            this.txtMaxCurrent1.ReadOnly = true;
            this.txtMaxCurrent1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxCurrent1.TabIndex = 19;
            // 
            // txtMaxCurrent1_RPM
            // 
            this.txtMaxCurrent1_RPM.Location = new System.Drawing.Point(230, 232);
            this.txtMaxCurrent1_RPM.Name = "txtMaxCurrent1_RPM";
            this.txtMaxCurrent1_RPM.ReadOnly = true;
            this.txtMaxCurrent1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxCurrent1_RPM.TabIndex = 20;
            // 
            // lblMaxTemp1_1
            // 
            this.lblMaxTemp1_1.AutoSize = true;
            this.lblMaxTemp1_1.Location = new System.Drawing.Point(10, 265);
            this.lblMaxTemp1_1.Name = "lblMaxTemp1_1";
            this.lblMaxTemp1_1.TabIndex = 21;
            this.lblMaxTemp1_1.Text = "Max Temp. 1 (°F)";
            // 
            // txtMaxTemp1_1
            // 
            this.txtMaxTemp1_1.Location = new System.Drawing.Point(126, 262);
            this.txtMaxTemp1_1.Name = "txtMaxTemp1_1";
            this.txtMaxTemp1_1.ReadOnly = true;
            this.txtMaxTemp1_1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp1_1.TabIndex = 22;
            // 
            // txtMaxTemp1_1_RPM
            // 
            this.txtMaxTemp1_1_RPM.Location = new System.Drawing.Point(230, 262);
            this.txtMaxTemp1_1_RPM.Name = "txtMaxTemp1_1_RPM";
            this.txtMaxTemp1_1_RPM.ReadOnly = true;
            this.txtMaxTemp1_1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp1_1_RPM.TabIndex = 23;
            // 
            // lblMaxTemp2_1
            // 
            this.lblMaxTemp2_1.AutoSize = true;
            this.lblMaxTemp2_1.Location = new System.Drawing.Point(10, 295);
            this.lblMaxTemp2_1.Name = "lblMaxTemp2_1";
            this.lblMaxTemp2_1.TabIndex = 24;
            this.lblMaxTemp2_1.Text = "Max Temp. 2 (°F)";
            // 
            // txtMaxTemp2_1
            // 
            this.txtMaxTemp2_1.Location = new System.Drawing.Point(126, 292);
            this.txtMaxTemp2_1.Name = "txtMaxTemp2_1";
            this.txtMaxTemp2_1.ReadOnly = true;
            this.txtMaxTemp2_1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp2_1.TabIndex = 25;
            // 
            // txtMaxTemp2_1_RPM
            // 
            this.txtMaxTemp2_1_RPM.Location = new System.Drawing.Point(230, 292);
            this.txtMaxTemp2_1_RPM.Name = "txtMaxTemp2_1_RPM";
            this.txtMaxTemp2_1_RPM.ReadOnly = true;
            this.txtMaxTemp2_1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp2_1_RPM.TabIndex = 26;
            // 
            // lblMaxEfficiency1
            // 
            this.lblMaxEfficiency1.AutoSize = true;
            this.lblMaxEfficiency1.Location = new System.Drawing.Point(10, 325);
            this.lblMaxEfficiency1.Name = "lblMaxEfficiency1";
            this.lblMaxEfficiency1.TabIndex = 27;
            this.lblMaxEfficiency1.Text = "Max Efficiency";
            // 
            // txtMaxEfficiency1
            // 
            this.txtMaxEfficiency1.Location = new System.Drawing.Point(126, 322);
            this.txtMaxEfficiency1.Name = "txtMaxEfficiency1";
            this.txtMaxEfficiency1.ReadOnly = true;
            this.txtMaxEfficiency1.Size = new System.Drawing.Size(100, 20);
            this.txtMaxEfficiency1.TabIndex = 28;
            // 
            // txtMaxEfficiency1_RPM
            // 
            this.txtMaxEfficiency1_RPM.Location = new System.Drawing.Point(230, 322);
            this.txtMaxEfficiency1_RPM.Name = "txtMaxEfficiency1_RPM";
            this.txtMaxEfficiency1_RPM.ReadOnly = true;
            this.txtMaxEfficiency1_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxEfficiency1_RPM.TabIndex = 29;
            // 
            // grpTest2
            // 
            this.grpTest2.Controls.Add(this.lblDescription2);
            this.grpTest2.Controls.Add(this.txtDescription2);
            this.grpTest2.Controls.Add(this.lblMaxRPM2);
            this.grpTest2.Controls.Add(this.txtMaxRPM2);
            this.grpTest2.Controls.Add(this.lblSpoolTime2);
            this.grpTest2.Controls.Add(this.txtSpoolTime2);
            this.grpTest2.Controls.Add(this.lblMaxPower_in2);
            this.grpTest2.Controls.Add(this.txtMaxPower_in2);
            this.grpTest2.Controls.Add(this.txtMaxPower_in2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxPower_Out2);
            this.grpTest2.Controls.Add(this.txtMaxPower_out2);
            this.grpTest2.Controls.Add(this.txtMaxPower_out2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxTorque2);
            this.grpTest2.Controls.Add(this.txtMaxTorque2);
            this.grpTest2.Controls.Add(this.txtMaxTorque2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxVoltage2);
            this.grpTest2.Controls.Add(this.txtMaxVoltage2);
            this.grpTest2.Controls.Add(this.txtMaxVoltage2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxCurrent2);
            this.grpTest2.Controls.Add(this.txtMaxCurrent2);
            this.grpTest2.Controls.Add(this.txtMaxCurrent2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxTemp1_2);
            this.grpTest2.Controls.Add(this.txtMaxTemp1_2);
            this.grpTest2.Controls.Add(this.txtMaxTemp1_2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxTemp2_2);
            this.grpTest2.Controls.Add(this.txtMaxTemp2_2);
            this.grpTest2.Controls.Add(this.txtMaxTemp2_2_RPM);
            this.grpTest2.Controls.Add(this.lblMaxEfficiency2);
            this.grpTest2.Controls.Add(this.txtMaxEfficiency2);
            this.grpTest2.Controls.Add(this.txtMaxEfficiency2_RPM);
            this.grpTest2.Location = new System.Drawing.Point(384, 12);
            this.grpTest2.Name = "grpTest2";
            this.grpTest2.Size = new System.Drawing.Size(360, 358);
            this.grpTest2.TabIndex = 1;
            this.grpTest2.TabStop = false;
            this.grpTest2.Text = "Test #2";
            // 
            // lblDescription2
            // 
            this.lblDescription2.AutoSize = true;
            this.lblDescription2.Location = new System.Drawing.Point(10, 25);
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.TabIndex = 0;
            this.lblDescription2.Text = "Description";
            // 
            // txtDescription2
            // 
            this.txtDescription2.Location = new System.Drawing.Point(126, 22);
            this.txtDescription2.Name = "txtDescription2";
            this.txtDescription2.ReadOnly = true;
            this.txtDescription2.Size = new System.Drawing.Size(224, 20);
            this.txtDescription2.TabIndex = 1;
            // 
            // lblMaxRPM2
            // 
            this.lblMaxRPM2.AutoSize = true;
            this.lblMaxRPM2.Location = new System.Drawing.Point(10, 55);
            this.lblMaxRPM2.Name = "lblMaxRPM2";
            this.lblMaxRPM2.TabIndex = 2;
            this.lblMaxRPM2.Text = "Max RPM";
            // 
            // txtMaxRPM2
            // 
            this.txtMaxRPM2.Location = new System.Drawing.Point(126, 52);
            this.txtMaxRPM2.Name = "txtMaxRPM2";
            this.txtMaxRPM2.ReadOnly = true;
            this.txtMaxRPM2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxRPM2.TabIndex = 3;
            // 
            // lblSpoolTime2
            // 
            this.lblSpoolTime2.AutoSize = true;
            this.lblSpoolTime2.Location = new System.Drawing.Point(10, 85);
            this.lblSpoolTime2.Name = "lblSpoolTime2";
            this.lblSpoolTime2.TabIndex = 4;
            this.lblSpoolTime2.Text = "Spool Time";
            // 
            // txtSpoolTime2
            // 
            this.txtSpoolTime2.Location = new System.Drawing.Point(126, 82);
            this.txtSpoolTime2.Name = "txtSpoolTime2";
            this.txtSpoolTime2.ReadOnly = true;
            this.txtSpoolTime2.Size = new System.Drawing.Size(100, 20);
            this.txtSpoolTime2.TabIndex = 5;
            // 
            // lblMaxPower_in2
            // 
            this.lblMaxPower_in2.AutoSize = true;
            this.lblMaxPower_in2.Location = new System.Drawing.Point(10, 115);
            this.lblMaxPower_in2.Name = "lblMaxPower_in2";
            this.lblMaxPower_in2.TabIndex = 6;
            this.lblMaxPower_in2.Text = "Max Power In";
            // 
            // txtMaxPower_in2
            // 
            this.txtMaxPower_in2.Location = new System.Drawing.Point(126, 112);
            this.txtMaxPower_in2.Name = "txtMaxPower_in2";
            this.txtMaxPower_in2.ReadOnly = true;
            this.txtMaxPower_in2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_in2.TabIndex = 7;
            // 
            // txtMaxPower_in2_RPM
            // 
            this.txtMaxPower_in2_RPM.Location = new System.Drawing.Point(230, 112);
            this.txtMaxPower_in2_RPM.Name = "txtMaxPower_in2_RPM";
            this.txtMaxPower_in2_RPM.ReadOnly = true;
            this.txtMaxPower_in2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_in2_RPM.TabIndex = 8;
            // 
            // lblMaxPower_Out2
            // 
            this.lblMaxPower_Out2.AutoSize = true;
            this.lblMaxPower_Out2.Location = new System.Drawing.Point(10, 145);
            this.lblMaxPower_Out2.Name = "lblMaxPower_Out2";
            this.lblMaxPower_Out2.TabIndex = 9;
            this.lblMaxPower_Out2.Text = "Max Power Out";
            // 
            // txtMaxPower_out2
            // 
            this.txtMaxPower_out2.Location = new System.Drawing.Point(126, 142);
            this.txtMaxPower_out2.Name = "txtMaxPower_out2";
            this.txtMaxPower_out2.ReadOnly = true;
            this.txtMaxPower_out2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_out2.TabIndex = 10;
            // 
            // txtMaxPower_out2_RPM
            // 
            this.txtMaxPower_out2_RPM.Location = new System.Drawing.Point(230, 142);
            this.txtMaxPower_out2_RPM.Name = "txtMaxPower_out2_RPM";
            this.txtMaxPower_out2_RPM.ReadOnly = true;
            this.txtMaxPower_out2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_out2_RPM.TabIndex = 11;
            // 
            // lblMaxTorque2
            // 
            this.lblMaxTorque2.AutoSize = true;
            this.lblMaxTorque2.Location = new System.Drawing.Point(10, 175);
            this.lblMaxTorque2.Name = "lblMaxTorque2";
            this.lblMaxTorque2.TabIndex = 12;
            this.lblMaxTorque2.Text = "Max Torque";
            // 
            // txtMaxTorque2
            // 
            this.txtMaxTorque2.Location = new System.Drawing.Point(126, 172);
            this.txtMaxTorque2.Name = "txtMaxTorque2";
            this.txtMaxTorque2.ReadOnly = true;
            this.txtMaxTorque2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTorque2.TabIndex = 13;
            // 
            // txtMaxTorque2_RPM
            // 
            this.txtMaxTorque2_RPM.Location = new System.Drawing.Point(230, 172);
            this.txtMaxTorque2_RPM.Name = "txtMaxTorque2_RPM";
            this.txtMaxTorque2_RPM.ReadOnly = true;
            this.txtMaxTorque2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTorque2_RPM.TabIndex = 14;
            // 
            // lblMaxVoltage2
            // 
            this.lblMaxVoltage2.AutoSize = true;
            this.lblMaxVoltage2.Location = new System.Drawing.Point(10, 205);
            this.lblMaxVoltage2.Name = "lblMaxVoltage2";
            this.lblMaxVoltage2.TabIndex = 15;
            this.lblMaxVoltage2.Text = "Max Voltage (V)";
            // 
            // txtMaxVoltage2
            // 
            this.txtMaxVoltage2.Location = new System.Drawing.Point(126, 202);
            this.txtMaxVoltage2.Name = "txtMaxVoltage2";
            this.txtMaxVoltage2.ReadOnly = true;
            this.txtMaxVoltage2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxVoltage2.TabIndex = 16;
            // 
            // txtMaxVoltage2_RPM
            // 
            this.txtMaxVoltage2_RPM.Location = new System.Drawing.Point(230, 202);
            this.txtMaxVoltage2_RPM.Name = "txtMaxVoltage2_RPM";
            this.txtMaxVoltage2_RPM.ReadOnly = true;
            this.txtMaxVoltage2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxVoltage2_RPM.TabIndex = 17;
            // 
            // lblMaxCurrent2
            // 
            this.lblMaxCurrent2.AutoSize = true;
            this.lblMaxCurrent2.Location = new System.Drawing.Point(10, 235);
            this.lblMaxCurrent2.Name = "lblMaxCurrent2";
            this.lblMaxCurrent2.TabIndex = 18;
            this.lblMaxCurrent2.Text = "Max Current (A)";
            // 
            // txtMaxCurrent2
            // 
            this.txtMaxCurrent2.Location = new System.Drawing.Point(126, 232);
            this.txtMaxCurrent2.Name = "txtMaxCurrent2";
            this.txtMaxCurrent2.ReadOnly = true;
            this.txtMaxCurrent2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxCurrent2.TabIndex = 19;
            // 
            // txtMaxCurrent2_RPM
            // 
            this.txtMaxCurrent2_RPM.Location = new System.Drawing.Point(230, 232);
            this.txtMaxCurrent2_RPM.Name = "txtMaxCurrent2_RPM";
            this.txtMaxCurrent2_RPM.ReadOnly = true;
            this.txtMaxCurrent2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxCurrent2_RPM.TabIndex = 20;
            // 
            // lblMaxTemp1_2
            // 
            this.lblMaxTemp1_2.AutoSize = true;
            this.lblMaxTemp1_2.Location = new System.Drawing.Point(10, 265);
            this.lblMaxTemp1_2.Name = "lblMaxTemp1_2";
            this.lblMaxTemp1_2.TabIndex = 21;
            this.lblMaxTemp1_2.Text = "Max Temp. 1 (°F)";
            // 
            // txtMaxTemp1_2
            // 
            this.txtMaxTemp1_2.Location = new System.Drawing.Point(126, 262);
            this.txtMaxTemp1_2.Name = "txtMaxTemp1_2";
            this.txtMaxTemp1_2.ReadOnly = true;
            this.txtMaxTemp1_2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp1_2.TabIndex = 22;
            // 
            // txtMaxTemp1_2_RPM
            // 
            this.txtMaxTemp1_2_RPM.Location = new System.Drawing.Point(230, 262);
            this.txtMaxTemp1_2_RPM.Name = "txtMaxTemp1_2_RPM";
            this.txtMaxTemp1_2_RPM.ReadOnly = true;
            this.txtMaxTemp1_2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp1_2_RPM.TabIndex = 23;
            // 
            // lblMaxTemp2_2
            // 
            this.lblMaxTemp2_2.AutoSize = true;
            this.lblMaxTemp2_2.Location = new System.Drawing.Point(10, 295);
            this.lblMaxTemp2_2.Name = "lblMaxTemp2_2";
            this.lblMaxTemp2_2.TabIndex = 24;
            this.lblMaxTemp2_2.Text = "Max Temp. 2 (°F)";
            // 
            // txtMaxTemp2_2
            // 
            this.txtMaxTemp2_2.Location = new System.Drawing.Point(126, 292);
            this.txtMaxTemp2_2.Name = "txtMaxTemp2_2";
            this.txtMaxTemp2_2.ReadOnly = true;
            this.txtMaxTemp2_2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp2_2.TabIndex = 25;
            // 
            // txtMaxTemp2_2_RPM
            // 
            this.txtMaxTemp2_2_RPM.Location = new System.Drawing.Point(230, 292);
            this.txtMaxTemp2_2_RPM.Name = "txtMaxTemp2_2_RPM";
            this.txtMaxTemp2_2_RPM.ReadOnly = true;
            this.txtMaxTemp2_2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp2_2_RPM.TabIndex = 26;
            // 
            // lblMaxEfficiency2
            // 
            this.lblMaxEfficiency2.AutoSize = true;
            this.lblMaxEfficiency2.Location = new System.Drawing.Point(10, 325);
            this.lblMaxEfficiency2.Name = "lblMaxEfficiency2";
            this.lblMaxEfficiency2.TabIndex = 27;
            this.lblMaxEfficiency2.Text = "Max Efficiency";
            // 
            // txtMaxEfficiency2
            // 
            this.txtMaxEfficiency2.Location = new System.Drawing.Point(126, 322);
            this.txtMaxEfficiency2.Name = "txtMaxEfficiency2";
            this.txtMaxEfficiency2.ReadOnly = true;
            this.txtMaxEfficiency2.Size = new System.Drawing.Size(100, 20);
            this.txtMaxEfficiency2.TabIndex = 28;
            // 
            // txtMaxEfficiency2_RPM
            // 
            this.txtMaxEfficiency2_RPM.Location = new System.Drawing.Point(230, 322);
            this.txtMaxEfficiency2_RPM.Name = "txtMaxEfficiency2_RPM";
            this.txtMaxEfficiency2_RPM.ReadOnly = true;
            this.txtMaxEfficiency2_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxEfficiency2_RPM.TabIndex = 29;
            // 
            // grpTest3
            // 
            this.grpTest3.Controls.Add(this.lblDescription3);
            this.grpTest3.Controls.Add(this.txtDescription3);
            this.grpTest3.Controls.Add(this.lblMaxRPM3);
            this.grpTest3.Controls.Add(this.txtMaxRPM3);
            this.grpTest3.Controls.Add(this.lblSpoolTime3);
            this.grpTest3.Controls.Add(this.txtSpoolTime3);
            this.grpTest3.Controls.Add(this.lblMaxPower_in3);
            this.grpTest3.Controls.Add(this.txtMaxPower_in3);
            this.grpTest3.Controls.Add(this.txtMaxPower_in3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxPower_Out3);
            this.grpTest3.Controls.Add(this.txtMaxPower_out3);
            this.grpTest3.Controls.Add(this.txtMaxPower_out3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxTorque3);
            this.grpTest3.Controls.Add(this.txtMaxTorque3);
            this.grpTest3.Controls.Add(this.txtMaxTorque3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxVoltage3);
            this.grpTest3.Controls.Add(this.txtMaxVoltage3);
            this.grpTest3.Controls.Add(this.txtMaxVoltage3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxCurrent3);
            this.grpTest3.Controls.Add(this.txtMaxCurrent3);
            this.grpTest3.Controls.Add(this.txtMaxCurrent3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxTemp1_3);
            this.grpTest3.Controls.Add(this.txtMaxTemp1_3);
            this.grpTest3.Controls.Add(this.txtMaxTemp1_3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxTemp2_3);
            this.grpTest3.Controls.Add(this.txtMaxTemp2_3);
            this.grpTest3.Controls.Add(this.txtMaxTemp2_3_RPM);
            this.grpTest3.Controls.Add(this.lblMaxEfficiency3);
            this.grpTest3.Controls.Add(this.txtMaxEfficiency3);
            this.grpTest3.Controls.Add(this.txtMaxEfficiency3_RPM);
            this.grpTest3.Location = new System.Drawing.Point(756, 12);
            this.grpTest3.Name = "grpTest3";
            this.grpTest3.Size = new System.Drawing.Size(360, 358);
            this.grpTest3.TabIndex = 2;
            this.grpTest3.TabStop = false;
            this.grpTest3.Text = "Test #3";
            // 
            // lblDescription3
            // 
            this.lblDescription3.AutoSize = true;
            this.lblDescription3.Location = new System.Drawing.Point(10, 25);
            this.lblDescription3.Name = "lblDescription3";
            this.lblDescription3.TabIndex = 0;
            this.lblDescription3.Text = "Description";
            // 
            // txtDescription3
            // 
            this.txtDescription3.Location = new System.Drawing.Point(126, 22);
            this.txtDescription3.Name = "txtDescription3";
            this.txtDescription3.ReadOnly = true;
            this.txtDescription3.Size = new System.Drawing.Size(224, 20);
            this.txtDescription3.TabIndex = 1;
            // 
            // lblMaxRPM3
            // 
            this.lblMaxRPM3.AutoSize = true;
            this.lblMaxRPM3.Location = new System.Drawing.Point(10, 55);
            this.lblMaxRPM3.Name = "lblMaxRPM3";
            this.lblMaxRPM3.TabIndex = 2;
            this.lblMaxRPM3.Text = "Max RPM";
            // 
            // txtMaxRPM3
            // 
            this.txtMaxRPM3.Location = new System.Drawing.Point(126, 52);
            this.txtMaxRPM3.Name = "txtMaxRPM3";
            this.txtMaxRPM3.ReadOnly = true;
            this.txtMaxRPM3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxRPM3.TabIndex = 3;
            // 
            // lblSpoolTime3
            // 
            this.lblSpoolTime3.AutoSize = true;
            this.lblSpoolTime3.Location = new System.Drawing.Point(10, 85);
            this.lblSpoolTime3.Name = "lblSpoolTime3";
            this.lblSpoolTime3.TabIndex = 4;
            this.lblSpoolTime3.Text = "Spool Time";
            // 
            // txtSpoolTime3
            // 
            this.txtSpoolTime3.Location = new System.Drawing.Point(126, 82);
            this.txtSpoolTime3.Name = "txtSpoolTime3";
            this.txtSpoolTime3.ReadOnly = true;
            this.txtSpoolTime3.Size = new System.Drawing.Size(100, 20);
            this.txtSpoolTime3.TabIndex = 5;
            // 
            // lblMaxPower_in3
            // 
            this.lblMaxPower_in3.AutoSize = true;
            this.lblMaxPower_in3.Location = new System.Drawing.Point(10, 115);
            this.lblMaxPower_in3.Name = "lblMaxPower_in3";
            this.lblMaxPower_in3.TabIndex = 6;
            this.lblMaxPower_in3.Text = "Max Power In";
            // 
            // txtMaxPower_in3
            // 
            this.txtMaxPower_in3.Location = new System.Drawing.Point(126, 112);
            this.txtMaxPower_in3.Name = "txtMaxPower_in3";
            this.txtMaxPower_in3.ReadOnly = true;
            this.txtMaxPower_in3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_in3.TabIndex = 7;
            // 
            // txtMaxPower_in3_RPM
            // 
            this.txtMaxPower_in3_RPM.Location = new System.Drawing.Point(230, 112);
            this.txtMaxPower_in3_RPM.Name = "txtMaxPower_in3_RPM";
            this.txtMaxPower_in3_RPM.ReadOnly = true;
            this.txtMaxPower_in3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_in3_RPM.TabIndex = 8;
            // 
            // lblMaxPower_Out3
            // 
            this.lblMaxPower_Out3.AutoSize = true;
            this.lblMaxPower_Out3.Location = new System.Drawing.Point(10, 145);
            this.lblMaxPower_Out3.Name = "lblMaxPower_Out3";
            this.lblMaxPower_Out3.TabIndex = 9;
            this.lblMaxPower_Out3.Text = "Max Power Out";
            // 
            // txtMaxPower_out3
            // 
            this.txtMaxPower_out3.Location = new System.Drawing.Point(126, 142);
            this.txtMaxPower_out3.Name = "txtMaxPower_out3";
            this.txtMaxPower_out3.ReadOnly = true;
            this.txtMaxPower_out3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxPower_out3.TabIndex = 10;
            // 
            // txtMaxPower_out3_RPM
            // 
            this.txtMaxPower_out3_RPM.Location = new System.Drawing.Point(230, 142);
            this.txtMaxPower_out3_RPM.Name = "txtMaxPower_out3_RPM";
            this.txtMaxPower_out3_RPM.ReadOnly = true;
            this.txtMaxPower_out3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxPower_out3_RPM.TabIndex = 11;
            // 
            // lblMaxTorque3
            // 
            this.lblMaxTorque3.AutoSize = true;
            this.lblMaxTorque3.Location = new System.Drawing.Point(10, 175);
            this.lblMaxTorque3.Name = "lblMaxTorque3";
            this.lblMaxTorque3.TabIndex = 12;
            this.lblMaxTorque3.Text = "Max Torque";
            // 
            // txtMaxTorque3
            // 
            this.txtMaxTorque3.Location = new System.Drawing.Point(126, 172);
            this.txtMaxTorque3.Name = "txtMaxTorque3";
            this.txtMaxTorque3.ReadOnly = true;
            this.txtMaxTorque3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTorque3.TabIndex = 13;
            // 
            // txtMaxTorque3_RPM
            // 
            this.txtMaxTorque3_RPM.Location = new System.Drawing.Point(230, 172);
            this.txtMaxTorque3_RPM.Name = "txtMaxTorque3_RPM";
            this.txtMaxTorque3_RPM.ReadOnly = true;
            this.txtMaxTorque3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTorque3_RPM.TabIndex = 14;
            // 
            // lblMaxVoltage3
            // 
            this.lblMaxVoltage3.AutoSize = true;
            this.lblMaxVoltage3.Location = new System.Drawing.Point(10, 205);
            this.lblMaxVoltage3.Name = "lblMaxVoltage3";
            this.lblMaxVoltage3.TabIndex = 15;
            this.lblMaxVoltage3.Text = "Max Voltage (V)";
            // 
            // txtMaxVoltage3
            // 
            this.txtMaxVoltage3.Location = new System.Drawing.Point(126, 202);
            this.txtMaxVoltage3.Name = "txtMaxVoltage3";
            this.txtMaxVoltage3.ReadOnly = true;
            this.txtMaxVoltage3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxVoltage3.TabIndex = 16;
            // 
            // txtMaxVoltage3_RPM
            // 
            this.txtMaxVoltage3_RPM.Location = new System.Drawing.Point(230, 202);
            this.txtMaxVoltage3_RPM.Name = "txtMaxVoltage3_RPM";
            this.txtMaxVoltage3_RPM.ReadOnly = true;
            this.txtMaxVoltage3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxVoltage3_RPM.TabIndex = 17;
            // 
            // lblMaxCurrent3
            // 
            this.lblMaxCurrent3.AutoSize = true;
            this.lblMaxCurrent3.Location = new System.Drawing.Point(10, 235);
            this.lblMaxCurrent3.Name = "lblMaxCurrent3";
            this.lblMaxCurrent3.TabIndex = 18;
            this.lblMaxCurrent3.Text = "Max Current (A)";
            // 
            // txtMaxCurrent3
            // 
            this.txtMaxCurrent3.Location = new System.Drawing.Point(126, 232);
            this.txtMaxCurrent3.Name = "txtMaxCurrent3";
            this.txtMaxCurrent3.ReadOnly = true;
            this.txtMaxCurrent3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxCurrent3.TabIndex = 19;
            // 
            // txtMaxCurrent3_RPM
            // 
            this.txtMaxCurrent3_RPM.Location = new System.Drawing.Point(230, 232);
            this.txtMaxCurrent3_RPM.Name = "txtMaxCurrent3_RPM";
            this.txtMaxCurrent3_RPM.ReadOnly = true;
            this.txtMaxCurrent3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxCurrent3_RPM.TabIndex = 20;
            // 
            // lblMaxTemp1_3
            // 
            this.lblMaxTemp1_3.AutoSize = true;
            this.lblMaxTemp1_3.Location = new System.Drawing.Point(10, 265);
            this.lblMaxTemp1_3.Name = "lblMaxTemp1_3";
            this.lblMaxTemp1_3.TabIndex = 21;
            this.lblMaxTemp1_3.Text = "Max Temp. 1 (°F)";
            // 
            // txtMaxTemp1_3
            // 
            this.txtMaxTemp1_3.Location = new System.Drawing.Point(126, 262);
            this.txtMaxTemp1_3.Name = "txtMaxTemp1_3";
            this.txtMaxTemp1_3.ReadOnly = true;
            this.txtMaxTemp1_3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp1_3.TabIndex = 22;
            // 
            // txtMaxTemp1_3_RPM
            // 
            this.txtMaxTemp1_3_RPM.Location = new System.Drawing.Point(230, 262);
            this.txtMaxTemp1_3_RPM.Name = "txtMaxTemp1_3_RPM";
            this.txtMaxTemp1_3_RPM.ReadOnly = true;
            this.txtMaxTemp1_3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp1_3_RPM.TabIndex = 23;
            // 
            // lblMaxTemp2_3
            // 
            this.lblMaxTemp2_3.AutoSize = true;
            this.lblMaxTemp2_3.Location = new System.Drawing.Point(10, 295);
            this.lblMaxTemp2_3.Name = "lblMaxTemp2_3";
            this.lblMaxTemp2_3.TabIndex = 24;
            this.lblMaxTemp2_3.Text = "Max Temp. 2 (°F)";
            // 
            // txtMaxTemp2_3
            // 
            this.txtMaxTemp2_3.Location = new System.Drawing.Point(126, 292);
            this.txtMaxTemp2_3.Name = "txtMaxTemp2_3";
            this.txtMaxTemp2_3.ReadOnly = true;
            this.txtMaxTemp2_3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxTemp2_3.TabIndex = 25;
            // 
            // txtMaxTemp2_3_RPM
            // 
            this.txtMaxTemp2_3_RPM.Location = new System.Drawing.Point(230, 292);
            this.txtMaxTemp2_3_RPM.Name = "txtMaxTemp2_3_RPM";
            this.txtMaxTemp2_3_RPM.ReadOnly = true;
            this.txtMaxTemp2_3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxTemp2_3_RPM.TabIndex = 26;
            // 
            // lblMaxEfficiency3
            // 
            this.lblMaxEfficiency3.AutoSize = true;
            this.lblMaxEfficiency3.Location = new System.Drawing.Point(10, 325);
            this.lblMaxEfficiency3.Name = "lblMaxEfficiency3";
            this.lblMaxEfficiency3.TabIndex = 27;
            this.lblMaxEfficiency3.Text = "Max Efficiency";
            // 
            // txtMaxEfficiency3
            // 
            this.txtMaxEfficiency3.Location = new System.Drawing.Point(126, 322);
            this.txtMaxEfficiency3.Name = "txtMaxEfficiency3";
            this.txtMaxEfficiency3.ReadOnly = true;
            this.txtMaxEfficiency3.Size = new System.Drawing.Size(100, 20);
            this.txtMaxEfficiency3.TabIndex = 28;
            // 
            // txtMaxEfficiency3_RPM
            // 
            this.txtMaxEfficiency3_RPM.Location = new System.Drawing.Point(230, 322);
            this.txtMaxEfficiency3_RPM.Name = "txtMaxEfficiency3_RPM";
            this.txtMaxEfficiency3_RPM.ReadOnly = true;
            this.txtMaxEfficiency3_RPM.Size = new System.Drawing.Size(120, 20);
            this.txtMaxEfficiency3_RPM.TabIndex = 29;
            // 
            // frmSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1128, 382);
            this.Controls.Add(this.grpTest1);
            this.Controls.Add(this.grpTest2);
            this.Controls.Add(this.grpTest3);
            this.Name = "frmSummary";
            this.Text = "Summary";
            this.grpTest1.ResumeLayout(false);
            this.grpTest1.PerformLayout();
            this.grpTest2.ResumeLayout(false);
            this.grpTest2.PerformLayout();
            this.grpTest3.ResumeLayout(false);
            this.grpTest3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The panels are 360 wide with 12 px gaps, so grpTest2 sits at x 384 (12+360+12) and
        /// grpTest3 at x 756; the client width of 1128 is 756+360+12.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTest1;
        private System.Windows.Forms.Label lblDescription1;
        /// <summary>
        /// Description boxes are 224 wide, running from x 126 to 350, which is the same right edge
        /// as the 120-wide companion boxes at x 230, so every row lines up.
        /// </summary>
        public System.Windows.Forms.TextBox txtDescription1;
        private System.Windows.Forms.Label lblMaxRPM1;
        public System.Windows.Forms.TextBox txtMaxRPM1;
        private System.Windows.Forms.Label lblSpoolTime1;
        public System.Windows.Forms.TextBox txtSpoolTime1;
        /// <summary>
        /// The power, torque and both temperature labels are public while the others are private,
        /// so only these captions can be rewritten from outside; their designer text carries no
        /// unit for power or torque.
        /// </summary>
        public System.Windows.Forms.Label lblMaxPower_in1;
        public System.Windows.Forms.TextBox txtMaxPower_in1;
        /// <summary>
        /// This companion box sits on the same y as its value box; each row steps down 30 px, with
        /// the boxes 3 px above their label's y.
        /// </summary>
        public System.Windows.Forms.TextBox txtMaxPower_in1_RPM;
        public System.Windows.Forms.Label lblMaxPower_Out1;
        public System.Windows.Forms.TextBox txtMaxPower_out1;
        public System.Windows.Forms.TextBox txtMaxPower_out1_RPM;
        public System.Windows.Forms.Label lblMaxTorque1;
        public System.Windows.Forms.TextBox txtMaxTorque1;
        public System.Windows.Forms.TextBox txtMaxTorque1_RPM;
        private System.Windows.Forms.Label lblMaxVoltage1;
        public System.Windows.Forms.TextBox txtMaxVoltage1;
        public System.Windows.Forms.TextBox txtMaxVoltage1_RPM;
        private System.Windows.Forms.Label lblMaxCurrent1;
        public System.Windows.Forms.TextBox txtMaxCurrent1;
        public System.Windows.Forms.TextBox txtMaxCurrent1_RPM;
        /// <summary>
        /// The default captions say °F, but the boxes show whatever text is placed in them, with no
        /// conversion in this form.
        /// </summary>
        public System.Windows.Forms.Label lblMaxTemp1_1;
        public System.Windows.Forms.TextBox txtMaxTemp1_1;
        public System.Windows.Forms.TextBox txtMaxTemp1_1_RPM;
        public System.Windows.Forms.Label lblMaxTemp2_1;
        public System.Windows.Forms.TextBox txtMaxTemp2_1;
        public System.Windows.Forms.TextBox txtMaxTemp2_1_RPM;
        /// <summary>
        /// Efficiency is the last row, at y 322; its 20 px boxes end at 342, inside the 358 px
        /// panel height.
        /// </summary>
        private System.Windows.Forms.Label lblMaxEfficiency1;
        public System.Windows.Forms.TextBox txtMaxEfficiency1;
        public System.Windows.Forms.TextBox txtMaxEfficiency1_RPM;
        /// <summary>
        /// Same layout and tab order as grpTest1 (tab indices 0 to 29 in label, value, companion
        /// order); only the group's TabIndex of 1 and its position differ.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTest2;
        private System.Windows.Forms.Label lblDescription2;
        public System.Windows.Forms.TextBox txtDescription2;
        private System.Windows.Forms.Label lblMaxRPM2;
        public System.Windows.Forms.TextBox txtMaxRPM2;
        private System.Windows.Forms.Label lblSpoolTime2;
        public System.Windows.Forms.TextBox txtSpoolTime2;
        public System.Windows.Forms.Label lblMaxPower_in2;
        public System.Windows.Forms.TextBox txtMaxPower_in2;
        public System.Windows.Forms.TextBox txtMaxPower_in2_RPM;
        public System.Windows.Forms.Label lblMaxPower_Out2;
        public System.Windows.Forms.TextBox txtMaxPower_out2;
        public System.Windows.Forms.TextBox txtMaxPower_out2_RPM;
        public System.Windows.Forms.Label lblMaxTorque2;
        public System.Windows.Forms.TextBox txtMaxTorque2;
        public System.Windows.Forms.TextBox txtMaxTorque2_RPM;
        private System.Windows.Forms.Label lblMaxVoltage2;
        public System.Windows.Forms.TextBox txtMaxVoltage2;
        public System.Windows.Forms.TextBox txtMaxVoltage2_RPM;
        private System.Windows.Forms.Label lblMaxCurrent2;
        public System.Windows.Forms.TextBox txtMaxCurrent2;
        public System.Windows.Forms.TextBox txtMaxCurrent2_RPM;
        public System.Windows.Forms.Label lblMaxTemp1_2;
        public System.Windows.Forms.TextBox txtMaxTemp1_2;
        public System.Windows.Forms.TextBox txtMaxTemp1_2_RPM;
        public System.Windows.Forms.Label lblMaxTemp2_2;
        public System.Windows.Forms.TextBox txtMaxTemp2_2;
        public System.Windows.Forms.TextBox txtMaxTemp2_2_RPM;
        private System.Windows.Forms.Label lblMaxEfficiency2;
        public System.Windows.Forms.TextBox txtMaxEfficiency2;
        public System.Windows.Forms.TextBox txtMaxEfficiency2_RPM;
        /// <summary>
        /// This is the third panel, with TabIndex 2, so tabbing moves across the tests from left to
        /// right.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTest3;
        private System.Windows.Forms.Label lblDescription3;
        public System.Windows.Forms.TextBox txtDescription3;
        private System.Windows.Forms.Label lblMaxRPM3;
        public System.Windows.Forms.TextBox txtMaxRPM3;
        private System.Windows.Forms.Label lblSpoolTime3;
        public System.Windows.Forms.TextBox txtSpoolTime3;
        public System.Windows.Forms.Label lblMaxPower_in3;
        public System.Windows.Forms.TextBox txtMaxPower_in3;
        public System.Windows.Forms.TextBox txtMaxPower_in3_RPM;
        public System.Windows.Forms.Label lblMaxPower_Out3;
        public System.Windows.Forms.TextBox txtMaxPower_out3;
        public System.Windows.Forms.TextBox txtMaxPower_out3_RPM;
        public System.Windows.Forms.Label lblMaxTorque3;
        public System.Windows.Forms.TextBox txtMaxTorque3;
        public System.Windows.Forms.TextBox txtMaxTorque3_RPM;
        private System.Windows.Forms.Label lblMaxVoltage3;
        public System.Windows.Forms.TextBox txtMaxVoltage3;
        public System.Windows.Forms.TextBox txtMaxVoltage3_RPM;
        private System.Windows.Forms.Label lblMaxCurrent3;
        public System.Windows.Forms.TextBox txtMaxCurrent3;
        public System.Windows.Forms.TextBox txtMaxCurrent3_RPM;
        public System.Windows.Forms.Label lblMaxTemp1_3;
        public System.Windows.Forms.TextBox txtMaxTemp1_3;
        public System.Windows.Forms.TextBox txtMaxTemp1_3_RPM;
        public System.Windows.Forms.Label lblMaxTemp2_3;
        public System.Windows.Forms.TextBox txtMaxTemp2_3;
        public System.Windows.Forms.TextBox txtMaxTemp2_3_RPM;
        private System.Windows.Forms.Label lblMaxEfficiency3;
        public System.Windows.Forms.TextBox txtMaxEfficiency3;
        public System.Windows.Forms.TextBox txtMaxEfficiency3_RPM;
    }
}
