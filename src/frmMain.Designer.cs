namespace norvoTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;
    using System.IO.Ports;
    using Syncfusion.Windows.Forms.Chart;
    using Syncfusion.Windows.Forms;
    using System.Drawing.Printing;
    using Syncfusion.Windows.Forms.PdfViewer;
    using Syncfusion.Pdf;
    using System.Media;
    using Syncfusion.Windows.Forms.Gauge;

	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The serial port is set to 115200 baud here (Connect sets 250000 before opening it), and
		/// its DataReceived handler fires off the UI thread. Test-start and throttle buttons begin
		/// disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.mnuBtnConnect = new System.Windows.Forms.ToolStripButton();
            this.mnuSerialPort = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnNew = new System.Windows.Forms.ToolStripButton();
            this.mnuBtnImport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnImport_Run1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnImport_Run2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnImport_Run3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnExport_Run1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnExport_Run2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnExport_Run3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnExportAllDataLogged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnPrintPreview = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnPrintPreviewChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnPrintPreviewChartSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnPrintChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnPrintChartSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnStopLoggin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartLoggin = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnStartLogginRun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartLogginRun2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartLogginRun3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnSummary = new System.Windows.Forms.ToolStripButton();
            this.mnuBtnClearResults = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnClearRun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnClearRun2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnClearRun3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnClearAllDataLogged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnOptions = new System.Windows.Forms.ToolStripButton();
            this.optRun1 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun2 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun3 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun4 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.optRun5 = new Syncfusion.Windows.Forms.Tools.ToolStripRadioButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartAutoPlotting = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtnStartAutoLogginRun1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartAutoLogginRun2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnStartAutoLogginRun3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBtnActivateESC = new System.Windows.Forms.ToolStripButton();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.mnuStatus = new System.Windows.Forms.StatusBar();
            this.StatusPanelBar = new System.Windows.Forms.StatusBarPanel();
            this.StatusPanelPort = new System.Windows.Forms.StatusBarPanel();
            this.statusPanelTypeDyno = new System.Windows.Forms.StatusBarPanel();
            this.statusPanelUnits = new System.Windows.Forms.StatusBarPanel();
            this.statusPanelBoardVersion = new System.Windows.Forms.StatusBarPanel();
            this.statusPanelAppVersion = new System.Windows.Forms.StatusBarPanel();
            this.statusPanelFrequency = new System.Windows.Forms.StatusBarPanel();
            this.dataTimer = new System.Windows.Forms.Timer(this.components);
            this.AutoRun = new System.Windows.Forms.Timer(this.components);
            this.AutoRunStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.AutoRunStopTimer = new System.Windows.Forms.Timer(this.components);
            this.btnPortInfo = new System.Windows.Forms.Button();
            this.ContinuePlot = new System.Windows.Forms.Timer(this.components);
            this.toolStripTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanelBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanelPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelTypeDyno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelBoardVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelAppVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelFrequency)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnConnect,
            this.mnuSerialPort,
            this.toolStripSeparator1,
            this.mnuBtnDisconnect,
            this.toolStripSeparator2,
            this.mnuBtnNew,
            this.mnuBtnImport,
            this.mnuBtnExport,
            this.toolStripSeparator3,
            this.mnuBtnPrintPreview,
            this.mnuBtnPrint,
            this.mnuBtnStopLoggin,
            this.toolStripSeparator13,
            this.mnuBtnStartLoggin,
            this.toolStripSeparator4,
            this.toolStripSeparator9,
            this.mnuBtnSummary,
            this.mnuBtnClearResults,
            this.toolStripSeparator6,
            this.mnuBtnOptions,
            this.optRun1,
            this.optRun2,
            this.optRun3,
            this.optRun4,
            this.optRun5,
            this.toolStripSeparator10,
            this.mnuBtnStartAutoPlotting,
            this.toolStripSeparator14,
            this.mnuBtnActivateESC});
            this.toolStripTop.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.toolStripTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripTop.Size = new System.Drawing.Size(2662, 37);
            this.toolStripTop.TabIndex = 1;
            this.toolStripTop.Text = "toolStripMain";
            // 
            // mnuBtnConnect
            // 
            this.mnuBtnConnect.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnConnect.Image")));
            this.mnuBtnConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnConnect.Name = "mnuBtnConnect";
            this.mnuBtnConnect.Size = new System.Drawing.Size(110, 34);
            this.mnuBtnConnect.Text = "Connect";
            this.mnuBtnConnect.Click += new System.EventHandler(this.mnuBtnConnect_Click);
            // 
            // mnuSerialPort
            // 
            this.mnuSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnuSerialPort.Name = "mnuSerialPort";
            this.mnuSerialPort.Size = new System.Drawing.Size(134, 38);
            this.mnuSerialPort.Visible = false;
            this.mnuSerialPort.Click += new System.EventHandler(this.mnuSerialPort_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnDisconnect
            // 
            this.mnuBtnDisconnect.Enabled = false;
            this.mnuBtnDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnDisconnect.Image")));
            this.mnuBtnDisconnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnDisconnect.Name = "mnuBtnDisconnect";
            this.mnuBtnDisconnect.Size = new System.Drawing.Size(136, 35);
            this.mnuBtnDisconnect.Text = "Disconnect";
            this.mnuBtnDisconnect.Click += new System.EventHandler(this.mnuBtnDisconnect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnNew
            // 
            this.mnuBtnNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnNew.Image")));
            this.mnuBtnNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnNew.Name = "mnuBtnNew";
            this.mnuBtnNew.Size = new System.Drawing.Size(75, 35);
            this.mnuBtnNew.Text = "New";
            this.mnuBtnNew.Click += new System.EventHandler(this.mnuBtnNew_Click);
            // 
            // mnuBtnImport
            // 
            this.mnuBtnImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnImport_Run1,
            this.toolStripMenuItem4,
            this.mnuBtnImport_Run2,
            this.toolStripMenuItem5,
            this.mnuBtnImport_Run3});
            this.mnuBtnImport.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnImport.Image")));
            this.mnuBtnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mnuBtnImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnImport.Name = "mnuBtnImport";
            this.mnuBtnImport.ShowDropDownArrow = false;
            this.mnuBtnImport.Size = new System.Drawing.Size(84, 35);
            this.mnuBtnImport.Text = "Open";
            // 
            // mnuBtnImport_Run1
            // 
            this.mnuBtnImport_Run1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnImport_Run1.Name = "mnuBtnImport_Run1";
            this.mnuBtnImport_Run1.Size = new System.Drawing.Size(213, 34);
            this.mnuBtnImport_Run1.Text = "Test Run #1";
            this.mnuBtnImport_Run1.Click += new System.EventHandler(this.mnuBtnImport_Run1_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(210, 6);
            // 
            // mnuBtnImport_Run2
            // 
            this.mnuBtnImport_Run2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnImport_Run2.Name = "mnuBtnImport_Run2";
            this.mnuBtnImport_Run2.Size = new System.Drawing.Size(213, 34);
            this.mnuBtnImport_Run2.Text = "Test Run #2";
            this.mnuBtnImport_Run2.Click += new System.EventHandler(this.mnuBtnImport_Run2_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(210, 6);
            // 
            // mnuBtnImport_Run3
            // 
            this.mnuBtnImport_Run3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnImport_Run3.Name = "mnuBtnImport_Run3";
            this.mnuBtnImport_Run3.Size = new System.Drawing.Size(213, 34);
            this.mnuBtnImport_Run3.Text = "Test Run #3";
            this.mnuBtnImport_Run3.Click += new System.EventHandler(this.mnuBtnImport_Run3_Click);
            // 
            // mnuBtnExport
            // 
            this.mnuBtnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnExport_Run1,
            this.toolStripSeparator7,
            this.mnuBtnExport_Run2,
            this.toolStripSeparator8,
            this.mnuBtnExport_Run3,
            this.toolStripMenuItem6,
            this.mnuBtnExportAllDataLogged});
            this.mnuBtnExport.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnExport.Image")));
            this.mnuBtnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnExport.Name = "mnuBtnExport";
            this.mnuBtnExport.ShowDropDownArrow = false;
            this.mnuBtnExport.Size = new System.Drawing.Size(76, 35);
            this.mnuBtnExport.Text = "Save";
            // 
            // mnuBtnExport_Run1
            // 
            this.mnuBtnExport_Run1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnExport_Run1.Name = "mnuBtnExport_Run1";
            this.mnuBtnExport_Run1.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnExport_Run1.Text = "Test Run #1";
            this.mnuBtnExport_Run1.Click += new System.EventHandler(this.mnuBtnExport_Run1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuBtnExport_Run2
            // 
            this.mnuBtnExport_Run2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnExport_Run2.Name = "mnuBtnExport_Run2";
            this.mnuBtnExport_Run2.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnExport_Run2.Text = "Test Run #2";
            this.mnuBtnExport_Run2.Click += new System.EventHandler(this.mnuBtnExport_Run2_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuBtnExport_Run3
            // 
            this.mnuBtnExport_Run3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuBtnExport_Run3.Name = "mnuBtnExport_Run3";
            this.mnuBtnExport_Run3.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnExport_Run3.Text = "Test Run #3";
            this.mnuBtnExport_Run3.Click += new System.EventHandler(this.mnuBtnExport_Run3_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuBtnExportAllDataLogged
            // 
            this.mnuBtnExportAllDataLogged.Name = "mnuBtnExportAllDataLogged";
            this.mnuBtnExportAllDataLogged.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnExportAllDataLogged.Text = "All Data Logged";
            this.mnuBtnExportAllDataLogged.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnPrintPreview
            // 
            this.mnuBtnPrintPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnPrintPreviewChart,
            this.mnuBtnPrintPreviewChartSummary});
            this.mnuBtnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnPrintPreview.Image")));
            this.mnuBtnPrintPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnPrintPreview.Name = "mnuBtnPrintPreview";
            this.mnuBtnPrintPreview.Size = new System.Drawing.Size(170, 35);
            this.mnuBtnPrintPreview.Text = "Print Preview";
            this.mnuBtnPrintPreview.Click += new System.EventHandler(this.mnuBtnPrintPreview_Click);
            // 
            // mnuBtnPrintPreviewChart
            // 
            this.mnuBtnPrintPreviewChart.Name = "mnuBtnPrintPreviewChart";
            this.mnuBtnPrintPreviewChart.Size = new System.Drawing.Size(268, 34);
            this.mnuBtnPrintPreviewChart.Text = "Chart Only";
            this.mnuBtnPrintPreviewChart.Click += new System.EventHandler(this.mnuBtnPrintPreviewChart_Click);
            // 
            // mnuBtnPrintPreviewChartSummary
            // 
            this.mnuBtnPrintPreviewChartSummary.Name = "mnuBtnPrintPreviewChartSummary";
            this.mnuBtnPrintPreviewChartSummary.Size = new System.Drawing.Size(268, 34);
            this.mnuBtnPrintPreviewChartSummary.Text = "Chart + Summary";
            this.mnuBtnPrintPreviewChartSummary.Click += new System.EventHandler(this.mnuBtnPrintPreviewChartSummary_Click);
            // 
            // mnuBtnPrint
            // 
            this.mnuBtnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnPrintChart,
            this.mnuBtnPrintChartSummary});
            this.mnuBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnPrint.Image")));
            this.mnuBtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnPrint.Name = "mnuBtnPrint";
            this.mnuBtnPrint.Size = new System.Drawing.Size(93, 35);
            this.mnuBtnPrint.Text = "Print";
            this.mnuBtnPrint.Click += new System.EventHandler(this.mnuBtnPrint_Click);
            // 
            // mnuBtnPrintChart
            // 
            this.mnuBtnPrintChart.Name = "mnuBtnPrintChart";
            this.mnuBtnPrintChart.Size = new System.Drawing.Size(268, 34);
            this.mnuBtnPrintChart.Text = "Chart Only";
            this.mnuBtnPrintChart.Click += new System.EventHandler(this.mnuBtnPrintChart_Click);
            // 
            // mnuBtnPrintChartSummary
            // 
            this.mnuBtnPrintChartSummary.Name = "mnuBtnPrintChartSummary";
            this.mnuBtnPrintChartSummary.Size = new System.Drawing.Size(268, 34);
            this.mnuBtnPrintChartSummary.Text = "Chart + Summary";
            this.mnuBtnPrintChartSummary.Click += new System.EventHandler(this.mnuBtnPrintChartSummary_Click);
            // 
            // mnuBtnStopLoggin
            // 
            this.mnuBtnStopLoggin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuBtnStopLoggin.Enabled = false;
            this.mnuBtnStopLoggin.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnStopLoggin.Image")));
            this.mnuBtnStopLoggin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnStopLoggin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnStopLoggin.Name = "mnuBtnStopLoggin";
            this.mnuBtnStopLoggin.Size = new System.Drawing.Size(116, 35);
            this.mnuBtnStopLoggin.Text = "Stop Test";
            this.mnuBtnStopLoggin.Click += new System.EventHandler(this.mnuBtnStopLoggin_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnStartLoggin
            // 
            this.mnuBtnStartLoggin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuBtnStartLoggin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnStartLogginRun1,
            this.toolStripMenuItem1,
            this.mnuBtnStartLogginRun2,
            this.toolStripSeparator5,
            this.mnuBtnStartLogginRun3});
            this.mnuBtnStartLoggin.Enabled = false;
            this.mnuBtnStartLoggin.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnStartLoggin.Image")));
            this.mnuBtnStartLoggin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnStartLoggin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnStartLoggin.Name = "mnuBtnStartLoggin";
            this.mnuBtnStartLoggin.Size = new System.Drawing.Size(162, 35);
            this.mnuBtnStartLoggin.Text = "Manual Test";
            this.mnuBtnStartLoggin.Click += new System.EventHandler(this.mnuBtnStartLoggin_Click);
            // 
            // mnuBtnStartLogginRun1
            // 
            this.mnuBtnStartLogginRun1.Name = "mnuBtnStartLogginRun1";
            this.mnuBtnStartLogginRun1.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartLogginRun1.Text = "for Test Run #1";
            this.mnuBtnStartLogginRun1.Click += new System.EventHandler(this.mnuBtnStartLogginRun1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuBtnStartLogginRun2
            // 
            this.mnuBtnStartLogginRun2.Name = "mnuBtnStartLogginRun2";
            this.mnuBtnStartLogginRun2.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartLogginRun2.Text = "for Test Run #2";
            this.mnuBtnStartLogginRun2.Click += new System.EventHandler(this.mnuBtnStartLogginRun2_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuBtnStartLogginRun3
            // 
            this.mnuBtnStartLogginRun3.Name = "mnuBtnStartLogginRun3";
            this.mnuBtnStartLogginRun3.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartLogginRun3.Text = "for Test Run #3";
            this.mnuBtnStartLogginRun3.Click += new System.EventHandler(this.mnuBtnStartLogginRun3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnSummary
            // 
            this.mnuBtnSummary.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnSummary.Image")));
            this.mnuBtnSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnSummary.Name = "mnuBtnSummary";
            this.mnuBtnSummary.Size = new System.Drawing.Size(120, 35);
            this.mnuBtnSummary.Text = "Summary";
            this.mnuBtnSummary.Click += new System.EventHandler(this.mnuBtnSummary_Click);
            // 
            // mnuBtnClearResults
            // 
            this.mnuBtnClearResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnClearRun1,
            this.toolStripMenuItem2,
            this.mnuBtnClearRun2,
            this.toolStripMenuItem3,
            this.mnuBtnClearRun3,
            this.toolStripMenuItem7,
            this.mnuBtnClearAllDataLogged});
            this.mnuBtnClearResults.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnClearResults.Image")));
            this.mnuBtnClearResults.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnClearResults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnClearResults.Name = "mnuBtnClearResults";
            this.mnuBtnClearResults.Size = new System.Drawing.Size(152, 35);
            this.mnuBtnClearResults.Text = "Delete Test";
            // 
            // mnuBtnClearRun1
            // 
            this.mnuBtnClearRun1.Name = "mnuBtnClearRun1";
            this.mnuBtnClearRun1.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnClearRun1.Text = "for Test Run #1";
            this.mnuBtnClearRun1.Click += new System.EventHandler(this.mnuBtnClearRun1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuBtnClearRun2
            // 
            this.mnuBtnClearRun2.Name = "mnuBtnClearRun2";
            this.mnuBtnClearRun2.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnClearRun2.Text = "for Test Run #2";
            this.mnuBtnClearRun2.Click += new System.EventHandler(this.mnuBtnClearRun2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuBtnClearRun3
            // 
            this.mnuBtnClearRun3.Name = "mnuBtnClearRun3";
            this.mnuBtnClearRun3.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnClearRun3.Text = "for Test Run #3";
            this.mnuBtnClearRun3.Click += new System.EventHandler(this.mnuBtnClearRun3_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(251, 6);
            this.toolStripMenuItem7.Visible = false;
            // 
            // mnuBtnClearAllDataLogged
            // 
            this.mnuBtnClearAllDataLogged.Name = "mnuBtnClearAllDataLogged";
            this.mnuBtnClearAllDataLogged.Size = new System.Drawing.Size(254, 34);
            this.mnuBtnClearAllDataLogged.Text = "All Data Logged";
            this.mnuBtnClearAllDataLogged.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnOptions
            // 
            this.mnuBtnOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnOptions.Image")));
            this.mnuBtnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnOptions.Name = "mnuBtnOptions";
            this.mnuBtnOptions.Size = new System.Drawing.Size(106, 35);
            this.mnuBtnOptions.Text = "Options";
            this.mnuBtnOptions.Click += new System.EventHandler(this.mnuBtnOptions_Click);
            // 
            // optRun1
            // 
            this.optRun1.Checked = true;
            this.optRun1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optRun1.Name = "optRun1";
            this.optRun1.Size = new System.Drawing.Size(50, 35);
            this.optRun1.Text = "1";
            this.optRun1.ToolTipText = "Run #1";
            this.optRun1.Visible = false;
            this.optRun1.Click += new System.EventHandler(this.optRun1_Click);
            // 
            // optRun2
            // 
            this.optRun2.Name = "optRun2";
            this.optRun2.Size = new System.Drawing.Size(50, 35);
            this.optRun2.Text = "2";
            this.optRun2.ToolTipText = "Run #2";
            this.optRun2.Visible = false;
            this.optRun2.Click += new System.EventHandler(this.optRun2_Click);
            // 
            // optRun3
            // 
            this.optRun3.Name = "optRun3";
            this.optRun3.Size = new System.Drawing.Size(50, 35);
            this.optRun3.Text = "3";
            this.optRun3.ToolTipText = "Run #3";
            this.optRun3.Visible = false;
            this.optRun3.Click += new System.EventHandler(this.optRun3_Click);
            // 
            // optRun4
            // 
            this.optRun4.Name = "optRun4";
            this.optRun4.Size = new System.Drawing.Size(50, 35);
            this.optRun4.Text = "4";
            this.optRun4.ToolTipText = "Run #4";
            this.optRun4.Visible = false;
            this.optRun4.Click += new System.EventHandler(this.optRun4_Click);
            // 
            // optRun5
            // 
            this.optRun5.Name = "optRun5";
            this.optRun5.Size = new System.Drawing.Size(50, 35);
            this.optRun5.Text = "5";
            this.optRun5.ToolTipText = "Run #5";
            this.optRun5.Visible = false;
            this.optRun5.Click += new System.EventHandler(this.optRun5_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnStartAutoPlotting
            // 
            this.mnuBtnStartAutoPlotting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuBtnStartAutoPlotting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtnStartAutoLogginRun1,
            this.toolStripSeparator11,
            this.mnuBtnStartAutoLogginRun2,
            this.toolStripSeparator12,
            this.mnuBtnStartAutoLogginRun3});
            this.mnuBtnStartAutoPlotting.Enabled = false;
            this.mnuBtnStartAutoPlotting.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnStartAutoPlotting.Image")));
            this.mnuBtnStartAutoPlotting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnStartAutoPlotting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnStartAutoPlotting.Name = "mnuBtnStartAutoPlotting";
            this.mnuBtnStartAutoPlotting.Size = new System.Drawing.Size(137, 35);
            this.mnuBtnStartAutoPlotting.Text = "Auto Test";
            this.mnuBtnStartAutoPlotting.Click += new System.EventHandler(this.mnuBtnStartAutoPlotting_Click);
            // 
            // mnuBtnStartAutoLogginRun1
            // 
            this.mnuBtnStartAutoLogginRun1.Name = "mnuBtnStartAutoLogginRun1";
            this.mnuBtnStartAutoLogginRun1.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartAutoLogginRun1.Text = "for Test Run #1";
            this.mnuBtnStartAutoLogginRun1.Click += new System.EventHandler(this.mnuBtnStartAutoLogginRun1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuBtnStartAutoLogginRun2
            // 
            this.mnuBtnStartAutoLogginRun2.Name = "mnuBtnStartAutoLogginRun2";
            this.mnuBtnStartAutoLogginRun2.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartAutoLogginRun2.Text = "for Test Run #2";
            this.mnuBtnStartAutoLogginRun2.Click += new System.EventHandler(this.mnuBtnStartAutoLogginRun2_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuBtnStartAutoLogginRun3
            // 
            this.mnuBtnStartAutoLogginRun3.Name = "mnuBtnStartAutoLogginRun3";
            this.mnuBtnStartAutoLogginRun3.Size = new System.Drawing.Size(245, 34);
            this.mnuBtnStartAutoLogginRun3.Text = "for Test Run #3";
            this.mnuBtnStartAutoLogginRun3.Click += new System.EventHandler(this.mnuBtnStartAutoLogginRun3_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 38);
            // 
            // mnuBtnActivateESC
            // 
            this.mnuBtnActivateESC.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuBtnActivateESC.Enabled = false;
            this.mnuBtnActivateESC.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnActivateESC.Image")));
            this.mnuBtnActivateESC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuBtnActivateESC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnActivateESC.Name = "mnuBtnActivateESC";
            this.mnuBtnActivateESC.Size = new System.Drawing.Size(186, 35);
            this.mnuBtnActivateESC.Text = "Activate Throttle";
            this.mnuBtnActivateESC.Click += new System.EventHandler(this.mnuBtnActivateESC_Click);
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // mnuStatus
            // 
            this.mnuStatus.Location = new System.Drawing.Point(0, 971);
            this.mnuStatus.Margin = new System.Windows.Forms.Padding(6);
            this.mnuStatus.Name = "mnuStatus";
            this.mnuStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.StatusPanelBar,
            this.StatusPanelPort,
            this.statusPanelTypeDyno,
            this.statusPanelUnits,
            this.statusPanelBoardVersion,
            this.statusPanelAppVersion,
            this.statusPanelFrequency});
            this.mnuStatus.ShowPanels = true;
            this.mnuStatus.Size = new System.Drawing.Size(2662, 40);
            this.mnuStatus.TabIndex = 16;
            this.mnuStatus.Text = "Status: ";
            // 
            // StatusPanelBar
            // 
            this.StatusPanelBar.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.StatusPanelBar.Name = "StatusPanelBar";
            this.StatusPanelBar.Text = "Status: Not Connected";
            this.StatusPanelBar.Width = 150;
            // 
            // StatusPanelPort
            // 
            this.StatusPanelPort.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.StatusPanelPort.Name = "StatusPanelPort";
            this.StatusPanelPort.Text = "Port: None";
            this.StatusPanelPort.Width = 125;
            // 
            // statusPanelTypeDyno
            // 
            this.statusPanelTypeDyno.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusPanelTypeDyno.Name = "statusPanelTypeDyno";
            this.statusPanelTypeDyno.Text = "Type of Dyno: None";
            this.statusPanelTypeDyno.Width = 300;
            // 
            // statusPanelUnits
            // 
            this.statusPanelUnits.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusPanelUnits.Name = "statusPanelUnits";
            this.statusPanelUnits.Text = "Units: None";
            this.statusPanelUnits.Width = 150;
            // 
            // statusPanelBoardVersion
            // 
            this.statusPanelBoardVersion.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusPanelBoardVersion.Name = "statusPanelBoardVersion";
            this.statusPanelBoardVersion.Text = "Firmware Version: None";
            this.statusPanelBoardVersion.Width = 150;
            // 
            // statusPanelAppVersion
            // 
            this.statusPanelAppVersion.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.statusPanelAppVersion.Name = "statusPanelAppVersion";
            this.statusPanelAppVersion.Text = "Software Version: 3.2";
            this.statusPanelAppVersion.Width = 150;
            // 
            // statusPanelFrequency
            // 
            this.statusPanelFrequency.Name = "statusPanelFrequency";
            this.statusPanelFrequency.Text = "Frequency: None";
            // 
            // dataTimer
            // 
            this.dataTimer.Interval = 200;
            this.dataTimer.Tick += new System.EventHandler(this.dataTimer_Tick);
            // 
            // AutoRun
            // 
            this.AutoRun.Interval = 10;
            this.AutoRun.Tick += new System.EventHandler(this.AutoRun_Tick);
            // 
            // AutoRunStatusTimer
            // 
            this.AutoRunStatusTimer.Interval = 1000;
            this.AutoRunStatusTimer.Tick += new System.EventHandler(this.AutoRunStatusTimer_Tick);
            // 
            // AutoRunStopTimer
            // 
            this.AutoRunStopTimer.Interval = 1000;
            this.AutoRunStopTimer.Tick += new System.EventHandler(this.AutoRunStopTimer_Tick);
            // 
            // btnPortInfo
            // 
            this.btnPortInfo.Location = new System.Drawing.Point(11, 41);
            this.btnPortInfo.Name = "btnPortInfo";
            this.btnPortInfo.Size = new System.Drawing.Size(138, 38);
            this.btnPortInfo.TabIndex = 18;
            this.btnPortInfo.Text = "Size Info";
            this.btnPortInfo.UseVisualStyleBackColor = true;
            this.btnPortInfo.Visible = false;
            this.btnPortInfo.Click += new System.EventHandler(this.btnPortInfo_Click);
            // 
            // ContinuePlot
            // 
            this.ContinuePlot.Interval = 1000;
            this.ContinuePlot.Tick += new System.EventHandler(this.ContinuePlot_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2662, 1011);
            this.Controls.Add(this.btnPortInfo);
            this.Controls.Add(this.mnuStatus);
            this.Controls.Add(this.toolStripTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dalraNix Dyno for Windows v3.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanelBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanelPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelTypeDyno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelBoardVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelAppVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanelFrequency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
