/*
 * Sets up the main MDI window of a dyno logging program. A splash screen runs on its own thread
 * while the designer controls are built. On load the form fills the serial-port list, opens a
 * gauges child and a chart child side by side, and builds a DataSet with one float table for each
 * of three runs. Those tables go to the chart child through LoadDataonTable, and its three grids
 * are then sorted by time. Load depends on order: the gauges child must exist before the chart is
 * sized against it, CreateDataSet must run before the tables are handed over, and the chart series
 * must exist before SetChartColor colours them. The child forms are built with a reference to this
 * form, whose fields are mostly public.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Chart;
using System.Data;
using Syncfusion.Drawing;
using System.Runtime.CompilerServices;

namespace norvoTo
{
    public partial class frmMain : Form
    {
        //For accessing childs forms
        frmDynoGauges fDynoGauges;
        /// <summary>
        /// Both child forms are created in frmMain_Load only while these fields are null, so a
        /// second load does not build them again.
        /// </summary>
        frmDynoChart fDynoChart;
        frmSummary fSummary;
        frmOptions fOptions;
        frmPDFViewer fPDFViewer;
        private Syncfusion.Windows.Forms.Chart.ChartDataBindModel model = null;
        public ChartAxis current_YAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();
        public ChartAxis rpm_YAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();
        public ChartAxis time_XAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();
        public ChartAxis kV_YAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();

        /// <summary>
        /// Null until CreateDataSet runs in frmMain_Load. After that it holds three tables named by
        /// the TBL_RUN constants, at indexes 0, 1 and 2.
        /// </summary>
        public System.Data.DataSet dynoDs;
        //For graph
        public int pulley_flywheel = 1;
        public int pulley_motor = 1;
        public int num_markers = 0;
        #region Global Variables
        //For logging

        

        public string desc_Run1 = "Test #1- ";
        public string desc_Run2 = "Test #2- ";
        public string desc_Run3 = "Test #3- ";

        public float runStartTime = 0;
        public int th_percentage = 0;
        public int ld_percentage = 0;
        public int th_percentage_converted = 0;
        public float elapsedTime = 0;
        public float elapsedTime_gauge = 0;
        /// <summary>
        /// The unit system of the board's last line: "Metric" or "English".
        /// </summary>
        public string strUnits = "";

        public float speedFactor = 0.00F;  // rpm to speed for the speed readout, set from the speedunits setting

        public float maxRPM1 = 0;               // max values from the mini-PRO
        /// <summary>
        /// Every peak after maxRPM1 has a matching _RPM field. The block repeats for runs 2 and 3,
        /// with the run number at the end of each name before any _RPM suffix.
        /// </summary>
        public float maxPower_in1 = 0;
        public float maxPower_in1_RPM = 0;
        public float maxPower_out1 = 0;
        public float maxPower_out1_RPM = 0;
        public float maxTorque1 = 0;
        public float maxTorque1_RPM = 0;
        public float maxVoltage1 = 0;
        public float maxVoltage1_RPM = 0;
        public float maxCurrent1 = 0;
        public float maxCurrent1_RPM = 0;
        public float maxTemp1_1 = 0;
        public float maxTemp1_1_RPM = 0;
        public float maxTemp2_1 = 0;
        public float maxTemp2_1_RPM = 0;
        public float maxEfficiency1 = 0;
        public float maxEfficiency1_RPM = 0;
        public string units_run1 = "";
        public float spooltime1 = 0;

        public float maxRPM2 = 0;               // max values from the mini-PRO
        public float maxPower_in2 = 0;
        public float maxPower_in2_RPM = 0;
        public float maxPower_out2 = 0;
        public float maxPower_out2_RPM = 0;
        public float maxTorque2 = 0;
        public float maxTorque2_RPM = 0;
        public float maxVoltage2 = 0;
        public float maxVoltage2_RPM = 0;
        public float maxCurrent2 = 0;
        public float maxCurrent2_RPM = 0;
        public float maxTemp1_2 = 0;
        public float maxTemp1_2_RPM = 0;
        public float maxTemp2_2 = 0;
        public float maxTemp2_2_RPM = 0;
        public float maxEfficiency2 = 0;
        public float maxEfficiency2_RPM = 0;
        public string units_run2 = "";
        public float spooltime2 = 0;

        public float maxRPM3 = 0;               // max values from the mini-PRO
        public float maxPower_in3 = 0;
        public float maxPower_in3_RPM = 0;
        public float maxPower_out3 = 0;
        public float maxPower_out3_RPM = 0;
        public float maxTorque3 = 0;
        public float maxTorque3_RPM = 0;
        public float maxVoltage3 = 0;
        public float maxVoltage3_RPM = 0;
        public float maxCurrent3 = 0;
        public float maxCurrent3_RPM = 0;
        public float maxTemp1_3 = 0;
        public float maxTemp1_3_RPM = 0;
        public float maxTemp2_3 = 0;
        public float maxTemp2_3_RPM = 0;
        public float maxEfficiency3 = 0;
        public float maxEfficiency3_RPM = 0;
        public string units_run3 = "";
        public float spooltime3 = 0;


        public int units = 1;                   // which units: RPM, RADs, or rev/100sec
        public float inertia_flywheel = 0;
        public float inertia_motor_pulley = 0;
        public float inertia_flywheel_pulley = 0;

        public float inertia_total = 0;
        

        //for autorun
        public bool ActivatedAutoRun = false;
        
        public int autorun_timeleft = 0;
        int NumOfContinueZeroData = 0;
        
        public int autorun_stoptime = 0;
        //current data
        public float power_in = 0;
        public float voltage = 0;
        public float current = 0;
        public float efficiency = 0;
        public float kV = 0;
        public float torque = 0;
        public float power_out = 0;
        public float angular_velocity_1 = 0;
        public float angular_velocity_2 = 0;
        public float angular_acceleration = 0;
        //Experimental
        public float time_1 = 0;
        public float time_2 = 0;
        public float delta_t = 0;
        //for running-down
        public bool manualPlot = false;
        //for saved table
        const string TBL_RUN_1 = "Run_1";
        /// <summary>
        /// These names are the DataSet table names. frmMain_Load reaches the tables by index rather
        /// than by name, so the order CreateDataSet adds them in is what links table to run.
        /// </summary>
        const string TBL_RUN_2 = "Run_2";
        const string TBL_RUN_3 = "Run_3";
        public float rpm = 0;

       
        /// <summary>
        /// Starts empty, and a Queue returns strings in the order they were added.
        /// </summary>
        private Queue<string> queueData = new Queue<string>();
        private string lastUnit = null;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripButton mnuBtnConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mnuBtnDisconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton mnuBtnNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton mnuBtnOptions;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.StatusBarPanel StatusPanelBar;
        private System.Windows.Forms.StatusBarPanel StatusPanelPort;
        public System.Windows.Forms.ToolStripComboBox mnuSerialPort;
        private System.Windows.Forms.ToolStripButton mnuBtnSummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton mnuBtnImport;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnImport_Run1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnImport_Run2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnImport_Run3;
        private System.Windows.Forms.ToolStripDropDownButton mnuBtnExport;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnExport_Run1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnExport_Run2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnExport_Run3;
        public System.Windows.Forms.ToolStripButton mnuBtnStopLoggin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ToolStripDropDownButton mnuBtnStartLoggin;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartLogginRun1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartLogginRun2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartLogginRun3;
        public System.Windows.Forms.ToolStripDropDownButton mnuBtnClearResults;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnClearRun1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnClearRun2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnClearRun3;
        private System.Windows.Forms.Timer dataTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnExportAllDataLogged;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnClearAllDataLogged;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun5;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun1;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun2;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun3;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun4;
        private System.Windows.Forms.StatusBarPanel statusPanelTypeDyno;
        private System.Windows.Forms.StatusBarPanel statusPanelUnits;
        private System.Windows.Forms.StatusBarPanel statusPanelBoardVersion;
        private System.Windows.Forms.StatusBarPanel statusPanelAppVersion;
        public System.Windows.Forms.ToolStripDropDownButton mnuBtnStartAutoPlotting;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartAutoLogginRun1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartAutoLogginRun2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnStartAutoLogginRun3;
        public System.Windows.Forms.Timer AutoRun;
        public System.Windows.Forms.ToolStripButton mnuBtnActivateESC;
        public System.Windows.Forms.Timer AutoRunStatusTimer;
        private System.Windows.Forms.StatusBarPanel statusPanelFrequency;
        private System.Windows.Forms.ToolStripDropDownButton mnuBtnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnPrintChart;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnPrintChartSummary;
        private System.Windows.Forms.ToolStripDropDownButton mnuBtnPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnPrintPreviewChart;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnPrintPreviewChartSummary;
        public System.Windows.Forms.StatusBar mnuStatus;
        public System.Windows.Forms.Timer AutoRunStopTimer;
        private System.Windows.Forms.Button btnPortInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        public System.Windows.Forms.Timer ContinuePlot;
        #endregion

        public frmMain()
        {
            // The splash runs on a second thread with its own message loop, so it keeps painting
            // while this thread sleeps for 2.5 seconds and then runs InitializeComponent.
            Thread t = new Thread(new ThreadStart(SplashStart));
            t.Start();
            Thread.Sleep(2500);
            InitializeComponent();
            // Thread.Abort raises ThreadAbortException inside the splash thread, which ends its
            // Application.Run loop. The splash therefore stays up for the sleep plus however long
            // InitializeComponent takes.
            t.Abort();
        }

        //Thread for the Splash Screen
        public void SplashStart()
        {
            // Runs only on the splash thread. Application.Run blocks here until the splash form
            // closes or the constructor aborts the thread.
            Application.Run(new frmSplashScreen());
        }

        //Main form called
        private void frmMain_Load(object sender, EventArgs e)
        {
            //Extract the COM Numbers that are on the system. 
            WindowState = FormWindowState.Maximized;
            // Port names from GetPortNames are copied into a list and sorted as plain strings, so
            // COM10 comes before COM2.
            List<string> strPorts = new List<string>();
            mnuSerialPort.Items.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                strPorts.Add(s);
            }
            strPorts.Sort();
            mnuSerialPort.Items.AddRange(strPorts.ToArray());
            // With no ports the list is empty and setting index 0 throws. The empty catch then
            // leaves the combo box with nothing selected.
            try
            {
                mnuSerialPort.SelectedIndex = 0;
            }
            catch { }

            // Enumerable.First throws InvalidOperationException if the form has no MdiClient
            // control, and that control exists only when the form is an MDI container. Its client
            // size is the area both children are tiled into.
            MdiClient ctlMDI = Controls.OfType<MdiClient>().First(); // we are using Linq here
            
            if (fDynoGauges == null)
            {
                // Each child gets this form in its constructor and as its MdiParent, so it opens
                // inside the client area rather than as a separate window.
                fDynoGauges = new frmDynoGauges(this);
                fDynoGauges.MdiParent = this;
                fDynoGauges.FormClosed += new FormClosedEventHandler(fDynoGauges_FormClosed);
                fDynoGauges.Show();
                fDynoGauges.Location = new Point(0, 0);
                // The lowresolution setting is compared as the string "1", and any other value
                // takes the three-column layout below.
                if (miniPRO_Dyno_for_Windows.Properties.Settings.Default["lowresolution"].ToString() == "1")
                {
                    //For low resolution, there will be set of two screens, gauges form and graphs form.
                    fDynoGauges.Size = new Size(ctlMDI.ClientSize.Width / 2, ctlMDI.ClientSize.Height);
                    // In the half-width layout the ESC group loses 85 pixels of height, and the
                    // torque and power-out labels and readouts move up 25 pixels to fill that
                    // space.
                    fDynoGauges.groupESC.Height = fDynoGauges.groupESC.Height - 85;

                    int adjustment = 25;
                    fDynoGauges.lblTorque.Top = fDynoGauges.lblTorque.Top - adjustment;
                    fDynoGauges.digitalTorque.Top = fDynoGauges.digitalTorque.Top - adjustment;
                    fDynoGauges.lblPower_out.Top = fDynoGauges.lblPower_out.Top - adjustment;
                    fDynoGauges.digitalPower_out.Top = fDynoGauges.digitalPower_out.Top - adjustment;
                    fDynoGauges.lblescPosition.Height = 37;
                }
                else
                {
                    //For high, there can be fit in 3 screens in the same tile. 
                    fDynoGauges.Size = new Size(ctlMDI.ClientSize.Width / 3, ctlMDI.ClientSize.Height);
                }
            }
            if (fDynoChart == null)
            {
                fDynoChart = new frmDynoChart(this);
                fDynoChart.MdiParent = this;
                fDynoChart.FormClosed += new FormClosedEventHandler(fDynoChart_FormClosed);
                fDynoChart.Show();
                // The chart takes whatever width the gauges left, so the gauges child must already
                // exist. With a 1200-pixel client, low resolution gives gauges 600 and chart 600;
                // otherwise gauges get 1200 / 3 = 400 and the chart 800.
                fDynoChart.Size = new Size (ctlMDI.ClientSize.Width - fDynoGauges.Size.Width, ctlMDI.ClientSize.Height);
                // In that 1200-pixel example, low resolution places the chart at x = 600, right
                // beside the gauges. Otherwise x = 600 - 200 - 1 = 399, so the 800-pixel chart
                // covers 399 to 1198 and starts one pixel inside the gauges' 400-pixel width.
                if (miniPRO_Dyno_for_Windows.Properties.Settings.Default["lowresolution"].ToString() == "1")
                {
                    //For low resolution, there will be set of two screens, gauges form and graphs form.
                    fDynoChart.Location = new Point(ctlMDI.ClientSize.Width / 2, 0);
                }
                else
                {
                    //For high, there can be fit in 3 screens in the same tile, so the 3 MDI window be, gauges, chart and Window.
                    fDynoChart.Location = new Point(ctlMDI.ClientSize.Width / 2 - fDynoGauges.Size.Width / 2 - 1, 0);

                }
                // Starts the chart-type combo at its first entry.
                fDynoChart.cmbTypeChart.SelectedIndex = 0;
            }

            // CreateDataSet must come before LoadDataonTable, because dynoDs is null until it
            // runs. InitializeChartData must come before SetChartColor, which indexes chart series
            // directly.
            CreateDataSet();

            InitializeChartData();
            SetChartColor();

            // Tables 0 to 2 are Run_1, Run_2 and Run_3 in the order CreateDataSet added them. Each
            // is passed with run number 1 to 3 and a "Live" title.
            fDynoChart.LoadDataonTable(dynoDs.Tables[0], "Run_1 - Live", 1);
            fDynoChart.LoadDataonTable(dynoDs.Tables[1], "Run_2 - Live", 2);
            fDynoChart.LoadDataonTable(dynoDs.Tables[2], "Run_3 - Live", 3);

            LoadOptions();

            // Column 11 is time in CreateDataSet's column order, so each run's grid lists its rows
            // from smallest to largest time.
            fDynoChart.dataGridRun1.Sort(fDynoChart.dataGridRun1.Columns[11], System.ComponentModel.ListSortDirection.Ascending);
            fDynoChart.dataGridRun2.Sort(fDynoChart.dataGridRun2.Columns[11], System.ComponentModel.ListSortDirection.Ascending);
            fDynoChart.dataGridRun3.Sort(fDynoChart.dataGridRun3.Columns[11], System.ComponentModel.ListSortDirection.Ascending);

        }

        /// <summary>
        /// Builds dynoDs with one table a run. The columns follow the order of addPoints'
        /// arguments, and the grids' column indexes rest on that order.
        /// </summary>
        public void CreateDataSet()
        {
            // Each call builds a new DataSet and replaces the dynoDs reference, so any rows in the
            // previous set are no longer reached through dynoDs.
            dynoDs = new System.Data.DataSet("dynoDs");
            foreach (string tableName in new string[] { TBL_RUN_1, TBL_RUN_2, TBL_RUN_3 })
            {
                // Tables are added in Run_1, Run_2, Run_3 order, so index 0 to 2 matches run 1 to
                // 3 wherever the tables are reached by position.
                DataTable table = dynoDs.Tables.Add(tableName);
                foreach (string column in new string[] { "rpm", "torque", "power_out", "voltage", "current", "temp1", "temp2", "power_in", "units",
                    "dyno_type", "efficiency", "time", "kV", "inertia", "counts", "tranny_ratio", "markers" })
                {
                    // All 17 columns are float, including units, dyno_type and markers, so those
                    // values are stored as numbers and never as text. Column 11 is time, which the
                    // grid sort in frmMain_Load relies on.
                    table.Columns.Add(column, typeof(float));
                }
            }
        }

        public void SetChartColor()
        {
            // By the trailing comments, series 0 to 7 are run 1 and 8 to 15 are run 2, each in the
            // order torque, power out, current, voltage, RPM, kV, efficiency, time. Run 3 starts
            // at 17 and gets six colours. The indexes must match the order the chart's series were
            // created in, and Series[22] is reached, so the chart needs at least 23 series.
            fDynoChart.chartDyno.Series[0].Style.Interior = new BrushInfo(Color.Blue); // R1: Torque
            fDynoChart.chartDyno.Series[1].Style.Interior = new BrushInfo(Color.Green); // R1: Power Out
            fDynoChart.chartDyno.Series[2].Style.Interior = new BrushInfo(Color.Brown); // R1: Current
            fDynoChart.chartDyno.Series[3].Style.Interior = new BrushInfo(Color.ForestGreen); // R1: Voltage
            // For runs 1 and 2, the RPM and kV series reuse that run's torque colour.
            fDynoChart.chartDyno.Series[4].Style.Interior = new BrushInfo(Color.Blue); // R1: RPM
            fDynoChart.chartDyno.Series[5].Style.Interior = new BrushInfo(Color.Blue); // R1: kV
            fDynoChart.chartDyno.Series[6].Style.Interior = new BrushInfo(Color.Red); // R1: Efficiency
            fDynoChart.chartDyno.Series[7].Style.Interior = new BrushInfo(Color.Red); // R1: Time
            fDynoChart.chartDyno.Series[8].Style.Interior = new BrushInfo(Color.Orange); // R2: Torque
            fDynoChart.chartDyno.Series[9].Style.Interior = new BrushInfo(Color.Gray); // R2: Power Out
            fDynoChart.chartDyno.Series[10].Style.Interior = new BrushInfo(Color.Gold); // R2: Current
            fDynoChart.chartDyno.Series[11].Style.Interior = new BrushInfo(Color.DarkGray); // R2: Voltage
            fDynoChart.chartDyno.Series[12].Style.Interior = new BrushInfo(Color.Orange); // R2: RPM
            fDynoChart.chartDyno.Series[13].Style.Interior = new BrushInfo(Color.Orange); // R2: kV
            fDynoChart.chartDyno.Series[14].Style.Interior = new BrushInfo(Color.Red); // R2: Efficiency
            fDynoChart.chartDyno.Series[15].Style.Interior = new BrushInfo(Color.Blue); // R2: Time
            fDynoChart.chartDyno.Series[17].Style.Interior = new BrushInfo(Color.Red); // R3: Torque
            fDynoChart.chartDyno.Series[18].Style.Interior = new BrushInfo(Color.Cyan); // R3: Power Out
            fDynoChart.chartDyno.Series[19].Style.Interior = new BrushInfo(Color.YellowGreen); // R3: Current
            fDynoChart.chartDyno.Series[20].Style.Interior = new BrushInfo(Color.DarkCyan); // R3: Voltage
            fDynoChart.chartDyno.Series[21].Style.Interior = new BrushInfo(Color.Purple); // R3: RPM
            fDynoChart.chartDyno.Series[22].Style.Interior = new BrushInfo(Color.Purple); // R3: kV

        }

    }
}
