/*
 * Sets up the main window at startup. The constructor shows a splash screen on a second thread
 * while the form's controls are built. The Load handler then fills the serial-port selector and
 * opens the gauges and chart windows side by side as MDI children. After that it creates the three
 * run tables, binds them to the chart's grids and colours the chart series. The many public fields
 * hold state that the child forms can reach, because each child gets this form passed to its
 * constructor. Load must call CreateDataSet before the tables are bound, and the chart must
 * already have its series when SetChartColor indexes them.
 */
namespace norvoTo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Chart;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Child windows, created in frmMain_Load only when the field is still null, with a
        /// FormClosed handler attached to the gauges and chart windows.
        /// </summary>
        private frmDynoGauges fDynoGauges;
        private frmDynoChart fDynoChart;
        private frmSummary fSummary;
        private frmOptions fOptions;
        private frmPDFViewer fPDFViewer;
        /// <summary>
        /// Holds the run tables; frmMain_Load binds Tables[0], [1] and [2] to runs 1, 2 and 3 of
        /// the chart.
        /// </summary>
        public DataSet dynoDs;
        public int pulley_flywheel;
        public int pulley_motor;
        public int num_markers;
        public float runStartTime;
        public int th_percentage;
        public int th_percentage_converted;
        public float elapsedTime;
        public float elapsedTime_gauge;
        /// <summary>
        /// Table names for the three runs, matching the three run slots used throughout the form.
        /// </summary>
        private const string TBL_RUN_1 = "Run_1";
        private const string TBL_RUN_2 = "Run_2";
        private const string TBL_RUN_3 = "Run_3";
        private ToolStrip toolStripTop;
        private ToolStripButton mnuBtnConnect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton mnuBtnDisconnect;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton mnuBtnNew;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton mnuBtnOptions;
        private SerialPort serialPort;
        private StatusBarPanel StatusPanelBar;
        private StatusBarPanel StatusPanelPort;
        public ToolStripComboBox mnuSerialPort;
        private ToolStripButton mnuBtnSummary;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripDropDownButton mnuBtnImport;
        private ToolStripMenuItem mnuBtnImport_Run1;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuBtnImport_Run2;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnuBtnImport_Run3;
        private ToolStripDropDownButton mnuBtnExport;
        private ToolStripMenuItem mnuBtnExport_Run1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuBtnExport_Run2;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuBtnExport_Run3;
        public ToolStripButton mnuBtnStopLoggin;
        private ToolStripSeparator toolStripSeparator9;
        public ToolStripDropDownButton mnuBtnStartLoggin;
        private ToolStripMenuItem mnuBtnStartLogginRun1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuBtnStartLogginRun2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuBtnStartLogginRun3;
        public ToolStripDropDownButton mnuBtnClearResults;
        private ToolStripMenuItem mnuBtnClearRun1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuBtnClearRun2;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuBtnClearRun3;
        private System.Windows.Forms.Timer dataTimer;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem mnuBtnExportAllDataLogged;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem mnuBtnClearAllDataLogged;
        private ToolStripSeparator toolStripSeparator10;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun5;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun1;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun2;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun3;
        public Syncfusion.Windows.Forms.Tools.ToolStripRadioButton optRun4;
        private StatusBarPanel statusPanelTypeDyno;
        private StatusBarPanel statusPanelUnits;
        private StatusBarPanel statusPanelBoardVersion;
        private StatusBarPanel statusPanelAppVersion;
        public ToolStripDropDownButton mnuBtnStartAutoPlotting;
        private ToolStripMenuItem mnuBtnStartAutoLogginRun1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem mnuBtnStartAutoLogginRun2;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem mnuBtnStartAutoLogginRun3;
        public System.Windows.Forms.Timer AutoRun;
        public ToolStripButton mnuBtnActivateESC;
        public System.Windows.Forms.Timer AutoRunStatusTimer;
        private StatusBarPanel statusPanelFrequency;
        private ToolStripDropDownButton mnuBtnPrint;
        private ToolStripMenuItem mnuBtnPrintChart;
        private ToolStripMenuItem mnuBtnPrintChartSummary;
        private ToolStripDropDownButton mnuBtnPrintPreview;
        private ToolStripMenuItem mnuBtnPrintPreviewChart;
        private ToolStripMenuItem mnuBtnPrintPreviewChartSummary;
        public StatusBar mnuStatus;
        /// <summary>
        /// Starts unset; nothing in this part of the class assigns it.
        /// </summary>
        private ChartDataBindModel model = null;
        /// <summary>
        /// The four axes are created when the form is constructed, so they exist before the child
        /// forms are opened in Load.
        /// </summary>
        public ChartAxis current_YAxis = new ChartAxis();
        public ChartAxis rpm_YAxis = new ChartAxis();
        public ChartAxis time_XAxis = new ChartAxis();
        public ChartAxis kV_YAxis = new ChartAxis();
        /// <summary>
        /// Description prefixes for the three runs, kept as public strings so other forms can read
        /// or change them.
        /// </summary>
        public string desc_Run1 = "Run #1- ";
        public string desc_Run2 = "Run #2- ";
        public string desc_Run3 = "Run #3- ";
        public string strUnits = "";
        public float speedFactor = 0f;
        /// <summary>
        /// Per-run maxima. The number or _1/_2/_3 suffix picks run 1, 2 or 3, and each value has a
        /// matching _RPM field beside it.
        /// </summary>
        public float maxRPM1 = 0f;
        public float maxPower_in1 = 0f;
        public float maxPower_in1_RPM = 0f;
        public float maxPower_out1 = 0f;
        public float maxPower_out1_RPM = 0f;
        public float maxTorque1 = 0f;
        public float maxTorque1_RPM = 0f;
        public float maxVoltage1 = 0f;
        public float maxVoltage1_RPM = 0f;
        public float maxCurrent1 = 0f;
        public float maxCurrent1_RPM = 0f;
        public float maxTemp1_1 = 0f;
        public float maxTemp1_1_RPM = 0f;
        public float maxTemp2_1 = 0f;
        public float maxTemp2_1_RPM = 0f;
        public float maxEfficiency1 = 0f;
        public float maxEfficiency1_RPM = 0f;
        public string units_run1 = "";
        public float spooltime1 = 0f;
        public float maxRPM2 = 0f;
        public float maxPower_in2 = 0f;
        public float maxPower_in2_RPM = 0f;
        public float maxPower_out2 = 0f;
        public float maxPower_out2_RPM = 0f;
        public float maxTorque2 = 0f;
        public float maxTorque2_RPM = 0f;
        public float maxVoltage2 = 0f;
        public float maxVoltage2_RPM = 0f;
        public float maxCurrent2 = 0f;
        public float maxCurrent2_RPM = 0f;
        public float maxTemp1_2 = 0f;
        public float maxTemp1_2_RPM = 0f;
        public float maxTemp2_2 = 0f;
        public float maxTemp2_2_RPM = 0f;
        public float maxEfficiency2 = 0f;
        public float maxEfficiency2_RPM = 0f;
        public string units_run2 = "";
        public float spooltime2 = 0f;
        public float maxRPM3 = 0f;
        public float maxPower_in3 = 0f;
        public float maxPower_in3_RPM = 0f;
        public float maxPower_out3 = 0f;
        public float maxPower_out3_RPM = 0f;
        public float maxTorque3 = 0f;
        public float maxTorque3_RPM = 0f;
        public float maxVoltage3 = 0f;
        public float maxVoltage3_RPM = 0f;
        public float maxCurrent3 = 0f;
        public float maxCurrent3_RPM = 0f;
        public float maxTemp1_3 = 0f;
        public float maxTemp1_3_RPM = 0f;
        public float maxTemp2_3 = 0f;
        public float maxTemp2_3_RPM = 0f;
        public float maxEfficiency3 = 0f;
        public float maxEfficiency3_RPM = 0f;
        public string units_run3 = "";
        public float spooltime3 = 0f;
        /// <summary>
        /// Starts at 1 until something else sets it.
        /// </summary>
        public int units = 1;
        /// <summary>
        /// Inertia values start at zero and stay there until set outside this part of the class.
        /// </summary>
        public float inertia_flywheel = 0f;
        public float inertia_motor_pulley = 0f;
        public float inertia_flywheel_pulley = 0f;
        public float inertia_total = 0f;
        public bool ActivatedAutoRun = false;
        public int autorun_timeleft = 0;
        /// <summary>
        /// Latest live readings and derived values, all starting at zero.
        /// </summary>
        public float power_in = 0f;
        public float voltage = 0f;
        public float current = 0f;
        public float efficiency = 0f;
        public float kV = 0f;
        public float torque = 0f;
        public float power_out = 0f;
        public float angular_velocity_1 = 0f;
        public float angular_velocity_2 = 0f;
        public float angular_acceleration = 0f;
        public float time_1 = 0f;
        public float time_2 = 0f;
        public float delta_t = 0f;
        public bool manualPlot = false;
        public float rpm = 0f;
        /// <summary>
        /// Starts empty; this part of the class never reads or writes it.
        /// </summary>
        private Queue<string> queueData = new Queue<string>();
        private string lastUnit = null;
        private int NumOfContinueZeroData = 0;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the time before the
        /// 2.5 second splash delay and InitializeComponent.
        /// </summary>
        private DateTime startDate = DateTime.Now;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shows the splash screen for at least 2.5 seconds plus however long InitializeComponent
        /// takes. The splash thread is started first, then this thread sleeps, builds the controls,
        /// and finally aborts the splash thread to close it.
        /// </summary>
        public frmMain()
        {
            Thread t = new Thread(SplashStart);
            t.Start();
            // Gives the splash thread time to create and show its window before the main form's
            // controls are built.
            Thread.Sleep(2500);
            this.InitializeComponent();
            t.Abort();
        }

        /// <summary>
        /// Application.Run starts a message loop on the calling thread and blocks until the splash
        /// form closes or the thread is ended. It therefore has to run on its own thread, apart
        /// from the main form.
        /// </summary>
        public void SplashStart()
        {
            Application.Run(new frmSplashScreen());
        }

        /// <summary>
        /// Runs once the form loads. It lists the serial ports, lays out the two child windows,
        /// then builds and binds the run data. CreateDataSet comes before LoadDataonTable because
        /// the latter indexes dynoDs.Tables[0..2].
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            List<string> items = new List<string>();
            // Clears the selector first so a second load does not list each port twice.
            mnuSerialPort.Items.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                items.Add(s);
            }
            // Default string sort, so names sort character by character: COM10 comes before COM2.
            items.Sort();
            mnuSerialPort.Items.AddRange(items.ToArray());
            // With no ports found, setting index 0 throws ArgumentOutOfRangeException; the empty
            // catch swallows it and leaves nothing selected.
            try { mnuSerialPort.SelectedIndex = 0; }
            catch { ;}

            // First() throws InvalidOperationException when there is no MdiClient, which exists
            // only when the form is an MDI container.
            var client = this.Controls.OfType<MdiClient>().First();

            if (fDynoGauges == null)
            {
                fDynoGauges = new frmDynoGauges(this);
                fDynoGauges.MdiParent = this;
                fDynoGauges.FormClosed += new FormClosedEventHandler(fDynoGauges_FormClosed);
                // Show comes before setting Location and Size, so the window is placed after it
                // has first appeared.
                fDynoGauges.Show();
                fDynoGauges.Location = new Point(0, 0);
                // Gauges take the left third of the MDI client area at full height; with a
                // 1200x800 client that is 400x800 at (0,0).
                fDynoGauges.Size = new Size(client.ClientSize.Width / 3, client.ClientSize.Height);
            }
            if (fDynoChart == null)
            {
                fDynoChart = new frmDynoChart(this);
                fDynoChart.MdiParent = this;
                fDynoChart.FormClosed += new FormClosedEventHandler(fDynoChart_FormClosed);
                fDynoChart.Show();
                // The chart gets the remaining width: 1200 - 400 = 800 for the example client.
                fDynoChart.Size = new Size(client.ClientSize.Width - fDynoGauges.Size.Width, client.ClientSize.Height);
                // X is client width / 2 - gauges width / 2 - 1 in integer arithmetic; for 1200 and
                // 400 that is 600 - 200 - 1 = 399, one pixel left of the gauges' right edge at
                // 400.
                fDynoChart.Location = new Point((client.ClientSize.Width / 2) - (fDynoGauges.Size.Width / 2) - 1, 0);
                // Picks the first chart type; the combo box must already hold at least one item or
                // this throws.
                fDynoChart.cmbTypeChart.SelectedIndex = 0;
            }

            CreateDataSet();
            InitializeChartData();
            SetChartColor();
            // Binds each run table to its grid and chart slot under a "Live" label, with slot
            // numbers 1 to 3 matching table indexes 0 to 2.
            fDynoChart.LoadDataonTable(dynoDs.Tables[0], "Run_1 - Live", 1);
            fDynoChart.LoadDataonTable(dynoDs.Tables[1], "Run_2 - Live", 2);
            fDynoChart.LoadDataonTable(dynoDs.Tables[2], "Run_3 - Live", 3);
            // Options are loaded after the tables are bound.
            LoadOptions();
            // Sorts each run grid ascending on column index 11, so every grid must have at least
            // 12 columns by this point.
            fDynoChart.dataGridRun1.Sort(fDynoChart.dataGridRun1.Columns[11], System.ComponentModel.ListSortDirection.Ascending);
            fDynoChart.dataGridRun2.Sort(fDynoChart.dataGridRun2.Columns[11], System.ComponentModel.ListSortDirection.Ascending);
            fDynoChart.dataGridRun3.Sort(fDynoChart.dataGridRun3.Columns[11], System.ComponentModel.ListSortDirection.Ascending);
        }
        /// <summary>
        /// Gives chart series fixed colours by position, so it needs at least 23 series. Some pairs
        /// share a colour: 4 and 5 are blue, 6 and 7 red, 12 and 13 orange, and 21 and 22 purple.
        /// Index 16 is not assigned here and keeps whatever colour it already had.
        /// </summary>
        public void SetChartColor()
        {
            fDynoChart.chartDyno.Series[0].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Blue);
            fDynoChart.chartDyno.Series[1].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Green);
            fDynoChart.chartDyno.Series[2].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Brown);
            fDynoChart.chartDyno.Series[3].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.ForestGreen);

            fDynoChart.chartDyno.Series[4].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Blue);
            fDynoChart.chartDyno.Series[5].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Blue);

            fDynoChart.chartDyno.Series[6].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Red);
            fDynoChart.chartDyno.Series[7].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Red);

            fDynoChart.chartDyno.Series[8].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Orange);
            fDynoChart.chartDyno.Series[9].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Gray);
            fDynoChart.chartDyno.Series[10].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Gold);
            fDynoChart.chartDyno.Series[11].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.DarkGray);

            fDynoChart.chartDyno.Series[12].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Orange);
            fDynoChart.chartDyno.Series[13].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Orange);

            fDynoChart.chartDyno.Series[14].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Red);
            fDynoChart.chartDyno.Series[15].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Blue);

            // Assignments continue at index 17.
            fDynoChart.chartDyno.Series[17].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Red);
            fDynoChart.chartDyno.Series[18].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Cyan);
            fDynoChart.chartDyno.Series[19].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.YellowGreen);
            fDynoChart.chartDyno.Series[20].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.DarkCyan);

            fDynoChart.chartDyno.Series[21].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Purple);
            fDynoChart.chartDyno.Series[22].Style.Interior = new Syncfusion.Drawing.BrushInfo(Color.Purple);
        }
    }
}
