namespace Meter_View
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.printGrphgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.exToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu1 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu2 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu5 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu10 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu30 = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleRateMenu60 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.lineWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.lineStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.solidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dashDotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pointStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.emptySquareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.solidSquareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.emptyDiamondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.solidDiamondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.asterishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.crossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.fillToBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearDataLogBufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoZoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.conentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.printButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.runButton = new System.Windows.Forms.ToolStripButton();
			this.stopButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.upButton = new System.Windows.Forms.ToolStripButton();
			this.downButton = new System.Windows.Forms.ToolStripButton();
			this.clearButton = new System.Windows.Forms.ToolStripButton();
			this.zoomButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.helpButton = new System.Windows.Forms.ToolStripButton();
			this.exitButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.asCB = new System.Windows.Forms.ToolStripComboBox();
			this.ssCB = new System.Windows.Forms.ToolStripComboBox();
			this.functionCB = new System.Windows.Forms.ToolStripComboBox();
			this.recText = new System.Windows.Forms.RichTextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.bettery1 = new newBettery.Bettery();
			this.holdLabel = new System.Windows.Forms.Label();
			this.dataLabel = new System.Windows.Forms.Label();
			this.dataLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.maxLabel = new System.Windows.Forms.Label();
			this.minLabel = new System.Windows.Forms.Label();
			this.unitLabel = new System.Windows.Forms.Label();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.autoLabel = new System.Windows.Forms.Label();
			this.myPan = new pany.mypan();
			this.graph = new ZedGraph.ZedGraphControl();
			this.X1Label = new System.Windows.Forms.Label();
			this.Y1Label = new System.Windows.Forms.Label();
			this.Y2Label = new System.Windows.Forms.Label();
			this.X2Label = new System.Windows.Forms.Label();
			this.Y1Y2Label = new System.Windows.Forms.Label();
			this.X1X2Label = new System.Windows.Forms.Label();
			this.Y1DataLabel = new System.Windows.Forms.Label();
			this.X1DataLabel = new System.Windows.Forms.Label();
			this.Y2DataLabel = new System.Windows.Forms.Label();
			this.X2DataLabel = new System.Windows.Forms.Label();
			this.Y1Y2DataLabel = new System.Windows.Forms.Label();
			this.X1X2DataLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.timeOutTimer = new System.Windows.Forms.Timer(this.components);
			this.lowBatteryLabel = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.dataLayoutPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.runToolStripMenuItem,
			this.toolStripMenuItem1,
			this.toolsToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(960, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripMenuItem,
			this.saveAsToolStripMenuItem,
			this.toolStripMenuItem2,
			this.printGrphgToolStripMenuItem,
			this.toolStripMenuItem3,
			this.exToolStripMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(39, 21);
			this.fileMenu.Text = "File";
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.saveAsToolStripMenuItem.Text = "Save As";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
			// 
			// printGrphgToolStripMenuItem
			// 
			this.printGrphgToolStripMenuItem.Name = "printGrphgToolStripMenuItem";
			this.printGrphgToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
			this.printGrphgToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.printGrphgToolStripMenuItem.Text = "Print Graph";
			this.printGrphgToolStripMenuItem.Click += new System.EventHandler(this.printButton_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
			// 
			// exToolStripMenuItem
			// 
			this.exToolStripMenuItem.Name = "exToolStripMenuItem";
			this.exToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.exToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.exToolStripMenuItem.Text = "Exit";
			this.exToolStripMenuItem.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// runToolStripMenuItem
			// 
			this.runToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.startToolStripMenuItem,
			this.toolStripMenuItem4,
			this.stopToolStripMenuItem});
			this.runToolStripMenuItem.Name = "runToolStripMenuItem";
			this.runToolStripMenuItem.Size = new System.Drawing.Size(42, 21);
			this.runToolStripMenuItem.Text = "Run";
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.startToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.startToolStripMenuItem.Text = "Start";
			this.startToolStripMenuItem.Click += new System.EventHandler(this.runButton_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 6);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Enabled = false;
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.stopToolStripMenuItem.Text = "Stop";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sampleRateMenu,
			this.toolStripSeparator2,
			this.lineWidthToolStripMenuItem,
			this.toolStripSeparator3,
			this.lineStyleToolStripMenuItem,
			this.pointStyleToolStripMenuItem,
			this.toolStripSeparator4,
			this.fillToBaseToolStripMenuItem,
			this.gridLineToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(66, 21);
			this.toolStripMenuItem1.Text = "Options";
			// 
			// sampleRateMenu
			// 
			this.sampleRateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sampleRateMenu1,
			this.sampleRateMenu2,
			this.sampleRateMenu5,
			this.sampleRateMenu10,
			this.sampleRateMenu30,
			this.sampleRateMenu60});
			this.sampleRateMenu.Name = "sampleRateMenu";
			this.sampleRateMenu.Size = new System.Drawing.Size(160, 22);
			this.sampleRateMenu.Text = "Sampling Rate";
			// 
			// sampleRateMenu1
			// 
			this.sampleRateMenu1.Name = "sampleRateMenu1";
			this.sampleRateMenu1.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu1.Text = "1s";
			this.sampleRateMenu1.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// sampleRateMenu2
			// 
			this.sampleRateMenu2.Name = "sampleRateMenu2";
			this.sampleRateMenu2.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu2.Text = "2s";
			this.sampleRateMenu2.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// sampleRateMenu5
			// 
			this.sampleRateMenu5.Name = "sampleRateMenu5";
			this.sampleRateMenu5.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu5.Text = "5s";
			this.sampleRateMenu5.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// sampleRateMenu10
			// 
			this.sampleRateMenu10.Name = "sampleRateMenu10";
			this.sampleRateMenu10.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu10.Text = "10s";
			this.sampleRateMenu10.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// sampleRateMenu30
			// 
			this.sampleRateMenu30.Name = "sampleRateMenu30";
			this.sampleRateMenu30.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu30.Text = "30s";
			this.sampleRateMenu30.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// sampleRateMenu60
			// 
			this.sampleRateMenu60.Name = "sampleRateMenu60";
			this.sampleRateMenu60.Size = new System.Drawing.Size(96, 22);
			this.sampleRateMenu60.Text = "60s";
			this.sampleRateMenu60.Click += new System.EventHandler(this.sampleRateCheckHandle);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
			// 
			// lineWidthToolStripMenuItem
			// 
			this.lineWidthToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem8,
			this.toolStripMenuItem9,
			this.toolStripMenuItem10,
			this.toolStripMenuItem11,
			this.toolStripMenuItem12,
			this.toolStripMenuItem13});
			this.lineWidthToolStripMenuItem.Name = "lineWidthToolStripMenuItem";
			this.lineWidthToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.lineWidthToolStripMenuItem.Text = "Line Width";
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Checked = true;
			this.toolStripMenuItem8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem8.Text = "0";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem9.Text = "1";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem10.Text = "2";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem11.Text = "3";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem12.Text = "4";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(83, 22);
			this.toolStripMenuItem13.Text = "5";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.lineWidthCheckHandle);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
			// 
			// lineStyleToolStripMenuItem
			// 
			this.lineStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.solidToolStripMenuItem,
			this.stepToolStripMenuItem,
			this.dashToolStripMenuItem,
			this.dotToolStripMenuItem,
			this.dashDotToolStripMenuItem});
			this.lineStyleToolStripMenuItem.Name = "lineStyleToolStripMenuItem";
			this.lineStyleToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.lineStyleToolStripMenuItem.Text = "Line Style";
			// 
			// solidToolStripMenuItem
			// 
			this.solidToolStripMenuItem.Name = "solidToolStripMenuItem";
			this.solidToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.solidToolStripMenuItem.Text = "Solid";
			this.solidToolStripMenuItem.Click += new System.EventHandler(this.lineStyleCheckHandle);
			// 
			// stepToolStripMenuItem
			// 
			this.stepToolStripMenuItem.Name = "stepToolStripMenuItem";
			this.stepToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.stepToolStripMenuItem.Text = "Step";
			this.stepToolStripMenuItem.Click += new System.EventHandler(this.lineStyleCheckHandle);
			// 
			// dashToolStripMenuItem
			// 
			this.dashToolStripMenuItem.Name = "dashToolStripMenuItem";
			this.dashToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.dashToolStripMenuItem.Text = "Dash";
			this.dashToolStripMenuItem.Click += new System.EventHandler(this.lineStyleCheckHandle);
			// 
			// dotToolStripMenuItem
			// 
			this.dotToolStripMenuItem.Checked = true;
			this.dotToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dotToolStripMenuItem.Name = "dotToolStripMenuItem";
			this.dotToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.dotToolStripMenuItem.Text = "Dot";
			this.dotToolStripMenuItem.Click += new System.EventHandler(this.lineStyleCheckHandle);
			// 
			// dashDotToolStripMenuItem
			// 
			this.dashDotToolStripMenuItem.Name = "dashDotToolStripMenuItem";
			this.dashDotToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.dashDotToolStripMenuItem.Text = "Dash Dot";
			this.dashDotToolStripMenuItem.Click += new System.EventHandler(this.lineStyleCheckHandle);
			// 
			// pointStyleToolStripMenuItem
			// 
			this.pointStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.noneToolStripMenuItem,
			this.emptySquareToolStripMenuItem,
			this.solidSquareToolStripMenuItem,
			this.emptyDiamondToolStripMenuItem,
			this.solidDiamondToolStripMenuItem,
			this.asterishToolStripMenuItem,
			this.crossToolStripMenuItem});
			this.pointStyleToolStripMenuItem.Name = "pointStyleToolStripMenuItem";
			this.pointStyleToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.pointStyleToolStripMenuItem.Text = "Point Style";
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Checked = true;
			this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.noneToolStripMenuItem.Text = "None";
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// emptySquareToolStripMenuItem
			// 
			this.emptySquareToolStripMenuItem.Name = "emptySquareToolStripMenuItem";
			this.emptySquareToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.emptySquareToolStripMenuItem.Text = "Empty Square";
			this.emptySquareToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// solidSquareToolStripMenuItem
			// 
			this.solidSquareToolStripMenuItem.Name = "solidSquareToolStripMenuItem";
			this.solidSquareToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.solidSquareToolStripMenuItem.Text = "Solid Square";
			this.solidSquareToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// emptyDiamondToolStripMenuItem
			// 
			this.emptyDiamondToolStripMenuItem.Name = "emptyDiamondToolStripMenuItem";
			this.emptyDiamondToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.emptyDiamondToolStripMenuItem.Text = "Empty Diamond";
			this.emptyDiamondToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// solidDiamondToolStripMenuItem
			// 
			this.solidDiamondToolStripMenuItem.Name = "solidDiamondToolStripMenuItem";
			this.solidDiamondToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.solidDiamondToolStripMenuItem.Text = "Solid Diamond";
			this.solidDiamondToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// asterishToolStripMenuItem
			// 
			this.asterishToolStripMenuItem.Name = "asterishToolStripMenuItem";
			this.asterishToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.asterishToolStripMenuItem.Text = "Asterish";
			this.asterishToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// crossToolStripMenuItem
			// 
			this.crossToolStripMenuItem.Name = "crossToolStripMenuItem";
			this.crossToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.crossToolStripMenuItem.Text = "Cross";
			this.crossToolStripMenuItem.Click += new System.EventHandler(this.pointStyleCheckHandle);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
			// 
			// fillToBaseToolStripMenuItem
			// 
			this.fillToBaseToolStripMenuItem.Name = "fillToBaseToolStripMenuItem";
			this.fillToBaseToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.fillToBaseToolStripMenuItem.Text = "Fill to Base";
			this.fillToBaseToolStripMenuItem.Click += new System.EventHandler(this.fillToBaseToolStripMenuItem_Click);
			// 
			// gridLineToolStripMenuItem
			// 
			this.gridLineToolStripMenuItem.Checked = true;
			this.gridLineToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.gridLineToolStripMenuItem.Name = "gridLineToolStripMenuItem";
			this.gridLineToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.gridLineToolStripMenuItem.Text = "Grid Line";
			this.gridLineToolStripMenuItem.Click += new System.EventHandler(this.gridLineToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.clearDataLogBufToolStripMenuItem,
			this.autoZoomAllToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// clearDataLogBufToolStripMenuItem
			// 
			this.clearDataLogBufToolStripMenuItem.Name = "clearDataLogBufToolStripMenuItem";
			this.clearDataLogBufToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.clearDataLogBufToolStripMenuItem.Text = "Clear Data Log Buffer";
			this.clearDataLogBufToolStripMenuItem.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// autoZoomAllToolStripMenuItem
			// 
			this.autoZoomAllToolStripMenuItem.Name = "autoZoomAllToolStripMenuItem";
			this.autoZoomAllToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.autoZoomAllToolStripMenuItem.Text = "Auto Zoom All";
			this.autoZoomAllToolStripMenuItem.Click += new System.EventHandler(this.zoomButton_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.conentToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// conentToolStripMenuItem
			// 
			this.conentToolStripMenuItem.Name = "conentToolStripMenuItem";
			this.conentToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.conentToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.conentToolStripMenuItem.Text = "Content...";
			this.conentToolStripMenuItem.Click += new System.EventHandler(this.conentToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveButton,
			this.printButton,
			this.toolStripLabel1,
			this.runButton,
			this.stopButton,
			this.toolStripLabel2,
			this.upButton,
			this.downButton,
			this.clearButton,
			this.zoomButton,
			this.toolStripLabel3,
			this.helpButton,
			this.exitButton});
			this.toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(960, 47);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// saveButton
			// 
			this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
			this.saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(44, 44);
			this.saveButton.Text = "toolStripButton1";
			this.saveButton.ToolTipText = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// printButton
			// 
			this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
			this.printButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(44, 44);
			this.printButton.Text = "toolStripButton2";
			this.printButton.ToolTipText = "Print";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(24, 44);
			this.toolStripLabel1.Text = "    ";
			// 
			// runButton
			// 
			this.runButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.runButton.Image = ((System.Drawing.Image)(resources.GetObject("runButton.Image")));
			this.runButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.runButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.runButton.Name = "runButton";
			this.runButton.Size = new System.Drawing.Size(44, 44);
			this.runButton.Text = "toolStripButton3";
			this.runButton.ToolTipText = "Run";
			this.runButton.Click += new System.EventHandler(this.runButton_Click);
			// 
			// stopButton
			// 
			this.stopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.stopButton.Enabled = false;
			this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("stopButton.Image")));
			this.stopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(44, 44);
			this.stopButton.Text = "toolStripButton4";
			this.stopButton.ToolTipText = "Stop";
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(24, 44);
			this.toolStripLabel2.Text = "    ";
			// 
			// upButton
			// 
			this.upButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.upButton.Enabled = false;
			this.upButton.Image = global::Meter_View.Properties.Resources.up_off;
			this.upButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.upButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(44, 44);
			this.upButton.Text = "toolStripButton6";
			this.upButton.ToolTipText = "Up";
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// downButton
			// 
			this.downButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.downButton.Enabled = false;
			this.downButton.Image = global::Meter_View.Properties.Resources.down_off;
			this.downButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.downButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(44, 44);
			this.downButton.Text = "toolStripButton5";
			this.downButton.ToolTipText = "Down";
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject("clearButton.Image")));
			this.clearButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(44, 44);
			this.clearButton.Text = "toolStripButton7";
			this.clearButton.ToolTipText = "Clear memory buffer";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// zoomButton
			// 
			this.zoomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomButton.Image")));
			this.zoomButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.zoomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomButton.Name = "zoomButton";
			this.zoomButton.Size = new System.Drawing.Size(44, 44);
			this.zoomButton.Text = "toolStripButton8";
			this.zoomButton.ToolTipText = "Zoom all data";
			this.zoomButton.Click += new System.EventHandler(this.zoomButton_Click);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(24, 44);
			this.toolStripLabel3.Text = "    ";
			// 
			// helpButton
			// 
			this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject("helpButton.Image")));
			this.helpButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(44, 44);
			this.helpButton.Text = "toolStripButton9";
			this.helpButton.ToolTipText = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// exitButton
			// 
			this.exitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.exitButton.Image = ((System.Drawing.Image)(resources.GetObject("exitButton.Image")));
			this.exitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(44, 44);
			this.exitButton.Text = "toolStripButton10";
			this.exitButton.ToolTipText = "Exit";
			this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.asCB,
			this.ssCB,
			this.functionCB});
			this.toolStrip2.Location = new System.Drawing.Point(0, 72);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(960, 25);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// asCB
			// 
			this.asCB.AutoSize = false;
			this.asCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.asCB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
			this.asCB.Items.AddRange(new object[] {
			"AUTO Amplitude Scale",
			"4n",
			"40n",
			"400n",
			"4u",
			"40u",
			"400u",
			"4m",
			"40m",
			"0.4",
			"4",
			"40",
			"400",
			"4K",
			"40K",
			"400K",
			"4M",
			"40M"});
			this.asCB.Name = "asCB";
			this.asCB.Size = new System.Drawing.Size(180, 20);
			this.asCB.DropDownClosed += new System.EventHandler(this.asCB_DropDownClosed);
			this.asCB.SelectedIndexChanged += new System.EventHandler(this.asCB_SelectedIndexChanged);
			// 
			// ssCB
			// 
			this.ssCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ssCB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
			this.ssCB.Items.AddRange(new object[] {
			"AUTO Sample Scale",
			"10 Samples",
			"20 Samples",
			"50 Samples",
			"100 Samples",
			"200 Samples",
			"500 Samples",
			"1000 Samples"});
			this.ssCB.Name = "ssCB";
			this.ssCB.Size = new System.Drawing.Size(180, 25);
			this.ssCB.DropDownClosed += new System.EventHandler(this.ssCB_DropDownClosed);
			this.ssCB.SelectedIndexChanged += new System.EventHandler(this.ssCB_SelectedIndexChanged);
			// 
			// functionCB
			// 
			this.functionCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.functionCB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
			this.functionCB.Items.AddRange(new object[] {
			"Zoom",
			"Pan",
			"Cursor"});
			this.functionCB.Name = "functionCB";
			this.functionCB.Size = new System.Drawing.Size(180, 25);
			this.functionCB.DropDownClosed += new System.EventHandler(this.functionCB_DropDownClosed);
			this.functionCB.SelectedIndexChanged += new System.EventHandler(this.functionCB_SelectedIndexChanged);
			// 
			// recText
			// 
			this.recText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.recText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.recText.Location = new System.Drawing.Point(0, 0);
			this.recText.Name = "recText";
			this.recText.Size = new System.Drawing.Size(179, 356);
			this.recText.TabIndex = 3;
			this.recText.Text = "";
			this.recText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recText_KeyPress);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 97);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.bettery1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.recText);
			this.splitContainer1.Size = new System.Drawing.Size(179, 486);
			this.splitContainer1.SplitterDistance = 126;
			this.splitContainer1.TabIndex = 4;
			// 
			// bettery1
			// 
			this.bettery1.BackColor = System.Drawing.Color.Black;
			this.bettery1.Location = new System.Drawing.Point(14, 1);
			this.bettery1.Name = "bettery1";
			this.bettery1.Percentage = 0;
			this.bettery1.Size = new System.Drawing.Size(151, 117);
			this.bettery1.TabIndex = 0;
			// 
			// holdLabel
			// 
			this.holdLabel.AutoSize = true;
			this.holdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.holdLabel.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.holdLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.holdLabel.Location = new System.Drawing.Point(0, 0);
			this.holdLabel.Name = "holdLabel";
			this.holdLabel.Size = new System.Drawing.Size(49, 19);
			this.holdLabel.TabIndex = 6;
			this.holdLabel.Text = "HOLD";
			// 
			// dataLabel
			// 
			this.dataLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.dataLabel.AutoSize = true;
			this.dataLabel.Font = new System.Drawing.Font("黑体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.dataLabel.Location = new System.Drawing.Point(77, 29);
			this.dataLabel.Name = "dataLabel";
			this.dataLabel.Size = new System.Drawing.Size(198, 56);
			this.dataLabel.TabIndex = 7;
			this.dataLabel.Text = "label1";
			// 
			// dataLayoutPanel
			// 
			this.dataLayoutPanel.BackColor = System.Drawing.Color.Black;
			this.dataLayoutPanel.ColumnCount = 2;
			this.dataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.dataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.dataLayoutPanel.Controls.Add(this.tableLayoutPanel1, 1, 0);
			this.dataLayoutPanel.Controls.Add(this.splitContainer2, 0, 1);
			this.dataLayoutPanel.Controls.Add(this.dataLabel, 1, 1);
			this.dataLayoutPanel.Location = new System.Drawing.Point(285, 100);
			this.dataLayoutPanel.Name = "dataLayoutPanel";
			this.dataLayoutPanel.RowCount = 2;
			this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.94118F));
			this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67.05882F));
			this.dataLayoutPanel.Size = new System.Drawing.Size(288, 85);
			this.dataLayoutPanel.TabIndex = 8;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.Controls.Add(this.maxLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.minLabel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.unitLabel, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(68, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(217, 20);
			this.tableLayoutPanel1.TabIndex = 11;
			// 
			// maxLabel
			// 
			this.maxLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.maxLabel.AutoSize = true;
			this.maxLabel.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.maxLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.maxLabel.Location = new System.Drawing.Point(14, 0);
			this.maxLabel.Name = "maxLabel";
			this.maxLabel.Size = new System.Drawing.Size(39, 19);
			this.maxLabel.TabIndex = 10;
			this.maxLabel.Text = "MAX";
			// 
			// minLabel
			// 
			this.minLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.minLabel.AutoSize = true;
			this.minLabel.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.minLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.minLabel.Location = new System.Drawing.Point(78, 0);
			this.minLabel.Name = "minLabel";
			this.minLabel.Size = new System.Drawing.Size(39, 19);
			this.minLabel.TabIndex = 9;
			this.minLabel.Text = "MIN";
			// 
			// unitLabel
			// 
			this.unitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.unitLabel.AutoSize = true;
			this.unitLabel.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.unitLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.unitLabel.Location = new System.Drawing.Point(131, 0);
			this.unitLabel.Name = "unitLabel";
			this.unitLabel.Size = new System.Drawing.Size(49, 19);
			this.unitLabel.TabIndex = 11;
			this.unitLabel.Text = "Unit";
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(3, 31);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.autoLabel);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.holdLabel);
			this.splitContainer2.Size = new System.Drawing.Size(59, 51);
			this.splitContainer2.SplitterDistance = 25;
			this.splitContainer2.TabIndex = 9;
			// 
			// autoLabel
			// 
			this.autoLabel.AutoSize = true;
			this.autoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoLabel.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.autoLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.autoLabel.Location = new System.Drawing.Point(0, 0);
			this.autoLabel.Name = "autoLabel";
			this.autoLabel.Size = new System.Drawing.Size(49, 19);
			this.autoLabel.TabIndex = 9;
			this.autoLabel.Text = "AUTO";
			// 
			// myPan
			// 
			this.myPan.BackColor = System.Drawing.SystemColors.WindowText;
			this.myPan.Location = new System.Drawing.Point(676, 100);
			this.myPan.MaxMain = 4;
			this.myPan.MinMain = -4;
			this.myPan.Name = "myPan";
			this.myPan.Size = new System.Drawing.Size(272, 130);
			this.myPan.TabIndex = 32;
			this.myPan.V = 0D;
			// 
			// graph
			// 
			this.graph.BackColor = System.Drawing.Color.Black;
			this.graph.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.graph.EditButtons = System.Windows.Forms.MouseButtons.None;
			this.graph.IsEnableWheelZoom = false;
			this.graph.Location = new System.Drawing.Point(183, 270);
			this.graph.Name = "graph";
			this.graph.PanButtons = System.Windows.Forms.MouseButtons.None;
			this.graph.PanButtons2 = System.Windows.Forms.MouseButtons.None;
			this.graph.ScrollGrace = 0D;
			this.graph.ScrollMaxX = 0D;
			this.graph.ScrollMaxY = 0D;
			this.graph.ScrollMaxY2 = 0D;
			this.graph.ScrollMinX = 0D;
			this.graph.ScrollMinY = 0D;
			this.graph.ScrollMinY2 = 0D;
			this.graph.Size = new System.Drawing.Size(544, 251);
			this.graph.TabIndex = 10;
			this.graph.ZoomButtons = System.Windows.Forms.MouseButtons.None;
			this.graph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graph_MouseMove);
			// 
			// X1Label
			// 
			this.X1Label.AutoSize = true;
			this.X1Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X1Label.ForeColor = System.Drawing.Color.LightBlue;
			this.X1Label.Location = new System.Drawing.Point(188, 216);
			this.X1Label.Name = "X1Label";
			this.X1Label.Size = new System.Drawing.Size(26, 16);
			this.X1Label.TabIndex = 11;
			this.X1Label.Text = "X1";
			// 
			// Y1Label
			// 
			this.Y1Label.AutoSize = true;
			this.Y1Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y1Label.ForeColor = System.Drawing.Color.LightBlue;
			this.Y1Label.Location = new System.Drawing.Point(188, 240);
			this.Y1Label.Name = "Y1Label";
			this.Y1Label.Size = new System.Drawing.Size(26, 16);
			this.Y1Label.TabIndex = 13;
			this.Y1Label.Text = "Y1";
			// 
			// Y2Label
			// 
			this.Y2Label.AutoSize = true;
			this.Y2Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y2Label.ForeColor = System.Drawing.Color.Red;
			this.Y2Label.Location = new System.Drawing.Point(321, 240);
			this.Y2Label.Name = "Y2Label";
			this.Y2Label.Size = new System.Drawing.Size(26, 16);
			this.Y2Label.TabIndex = 17;
			this.Y2Label.Text = "Y2";
			// 
			// X2Label
			// 
			this.X2Label.AutoSize = true;
			this.X2Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X2Label.ForeColor = System.Drawing.Color.Red;
			this.X2Label.Location = new System.Drawing.Point(321, 216);
			this.X2Label.Name = "X2Label";
			this.X2Label.Size = new System.Drawing.Size(26, 16);
			this.X2Label.TabIndex = 15;
			this.X2Label.Text = "X2";
			// 
			// Y1Y2Label
			// 
			this.Y1Y2Label.AutoSize = true;
			this.Y1Y2Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y1Y2Label.ForeColor = System.Drawing.Color.Yellow;
			this.Y1Y2Label.Location = new System.Drawing.Point(454, 240);
			this.Y1Y2Label.Name = "Y1Y2Label";
			this.Y1Y2Label.Size = new System.Drawing.Size(53, 16);
			this.Y1Y2Label.TabIndex = 21;
			this.Y1Y2Label.Text = "Y1-Y2";
			// 
			// X1X2Label
			// 
			this.X1X2Label.AutoSize = true;
			this.X1X2Label.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X1X2Label.ForeColor = System.Drawing.Color.Yellow;
			this.X1X2Label.Location = new System.Drawing.Point(454, 216);
			this.X1X2Label.Name = "X1X2Label";
			this.X1X2Label.Size = new System.Drawing.Size(53, 16);
			this.X1X2Label.TabIndex = 19;
			this.X1X2Label.Text = "X1-X2";
			// 
			// Y1DataLabel
			// 
			this.Y1DataLabel.AutoSize = true;
			this.Y1DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y1DataLabel.ForeColor = System.Drawing.Color.LightBlue;
			this.Y1DataLabel.Location = new System.Drawing.Point(-2, -1);
			this.Y1DataLabel.Name = "Y1DataLabel";
			this.Y1DataLabel.Size = new System.Drawing.Size(24, 16);
			this.Y1DataLabel.TabIndex = 23;
			this.Y1DataLabel.Text = "Y1";
			// 
			// X1DataLabel
			// 
			this.X1DataLabel.AutoSize = true;
			this.X1DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X1DataLabel.ForeColor = System.Drawing.Color.LightBlue;
			this.X1DataLabel.Location = new System.Drawing.Point(-2, -2);
			this.X1DataLabel.Name = "X1DataLabel";
			this.X1DataLabel.Size = new System.Drawing.Size(24, 16);
			this.X1DataLabel.TabIndex = 22;
			this.X1DataLabel.Text = "X1";
			// 
			// Y2DataLabel
			// 
			this.Y2DataLabel.AutoSize = true;
			this.Y2DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y2DataLabel.ForeColor = System.Drawing.Color.Red;
			this.Y2DataLabel.Location = new System.Drawing.Point(-1, -1);
			this.Y2DataLabel.Name = "Y2DataLabel";
			this.Y2DataLabel.Size = new System.Drawing.Size(24, 16);
			this.Y2DataLabel.TabIndex = 25;
			this.Y2DataLabel.Text = "Y2";
			// 
			// X2DataLabel
			// 
			this.X2DataLabel.AutoSize = true;
			this.X2DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X2DataLabel.ForeColor = System.Drawing.Color.Red;
			this.X2DataLabel.Location = new System.Drawing.Point(-2, -2);
			this.X2DataLabel.Name = "X2DataLabel";
			this.X2DataLabel.Size = new System.Drawing.Size(24, 16);
			this.X2DataLabel.TabIndex = 24;
			this.X2DataLabel.Text = "X2";
			// 
			// Y1Y2DataLabel
			// 
			this.Y1Y2DataLabel.AutoSize = true;
			this.Y1Y2DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Y1Y2DataLabel.ForeColor = System.Drawing.Color.Yellow;
			this.Y1Y2DataLabel.Location = new System.Drawing.Point(-2, -1);
			this.Y1Y2DataLabel.Name = "Y1Y2DataLabel";
			this.Y1Y2DataLabel.Size = new System.Drawing.Size(48, 16);
			this.Y1Y2DataLabel.TabIndex = 27;
			this.Y1Y2DataLabel.Text = "Y1-Y2";
			// 
			// X1X2DataLabel
			// 
			this.X1X2DataLabel.AutoSize = true;
			this.X1X2DataLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.X1X2DataLabel.ForeColor = System.Drawing.Color.Yellow;
			this.X1X2DataLabel.Location = new System.Drawing.Point(-2, 0);
			this.X1X2DataLabel.Name = "X1X2DataLabel";
			this.X1X2DataLabel.Size = new System.Drawing.Size(48, 16);
			this.X1X2DataLabel.TabIndex = 26;
			this.X1X2DataLabel.Text = "X1-X2";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.X1DataLabel);
			this.panel1.Location = new System.Drawing.Point(216, 216);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(99, 18);
			this.panel1.TabIndex = 28;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.Y1DataLabel);
			this.panel4.Location = new System.Drawing.Point(216, 240);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(99, 19);
			this.panel4.TabIndex = 29;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.Y1Y2DataLabel);
			this.panel5.Location = new System.Drawing.Point(511, 240);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(100, 19);
			this.panel5.TabIndex = 30;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.Y2DataLabel);
			this.panel2.Location = new System.Drawing.Point(350, 240);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(98, 19);
			this.panel2.TabIndex = 31;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.X2DataLabel);
			this.panel3.Location = new System.Drawing.Point(350, 216);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(98, 19);
			this.panel3.TabIndex = 31;
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel6.Controls.Add(this.X1X2DataLabel);
			this.panel6.Location = new System.Drawing.Point(511, 216);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(100, 19);
			this.panel6.TabIndex = 31;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// timeOutTimer
			// 
			this.timeOutTimer.Interval = 15000;
			this.timeOutTimer.Tick += new System.EventHandler(this.timeOutTimer_Tick);
			// 
			// lowBatteryLabel
			// 
			this.lowBatteryLabel.AutoSize = true;
			this.lowBatteryLabel.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lowBatteryLabel.ForeColor = System.Drawing.Color.LimeGreen;
			this.lowBatteryLabel.Location = new System.Drawing.Point(617, 239);
			this.lowBatteryLabel.Name = "lowBatteryLabel";
			this.lowBatteryLabel.Size = new System.Drawing.Size(130, 20);
			this.lowBatteryLabel.TabIndex = 33;
			this.lowBatteryLabel.Text = "Low Battery";
			this.lowBatteryLabel.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(960, 583);
			this.Controls.Add(this.lowBatteryLabel);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Y1Y2Label);
			this.Controls.Add(this.X1X2Label);
			this.Controls.Add(this.Y2Label);
			this.Controls.Add(this.X2Label);
			this.Controls.Add(this.Y1Label);
			this.Controls.Add(this.X1Label);
			this.Controls.Add(this.graph);
			this.Controls.Add(this.myPan);
			this.Controls.Add(this.dataLayoutPanel);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "Meter View";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.dataLayoutPanel.ResumeLayout(false);
			this.dataLayoutPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem printGrphgToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu1;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu2;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu5;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu10;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu30;
		private System.Windows.Forms.ToolStripMenuItem sampleRateMenu60;
		private System.Windows.Forms.ToolStripMenuItem lineWidthToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem lineStyleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem solidToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stepToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dashToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dashDotToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem pointStyleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emptySquareToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem solidSquareToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emptyDiamondToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem solidDiamondToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem asterishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem crossToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem fillToBaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gridLineToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearDataLogBufToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoZoomAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem conentToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripButton printButton;
		private System.Windows.Forms.ToolStripButton runButton;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton stopButton;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton downButton;
		private System.Windows.Forms.ToolStripButton upButton;
		private System.Windows.Forms.ToolStripButton clearButton;
		private System.Windows.Forms.ToolStripButton zoomButton;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton helpButton;
		private System.Windows.Forms.ToolStripButton exitButton;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripComboBox asCB;
		private System.Windows.Forms.ToolStripComboBox ssCB;
		private System.Windows.Forms.ToolStripComboBox functionCB;
		private System.Windows.Forms.RichTextBox recText;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Label holdLabel;
		private System.Windows.Forms.Label dataLabel;
		private System.Windows.Forms.TableLayoutPanel dataLayoutPanel;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Label autoLabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label maxLabel;
		private System.Windows.Forms.Label minLabel;
		private System.Windows.Forms.Label unitLabel;
		private pany.mypan myPan;
		private ZedGraph.ZedGraphControl graph;
		private System.Windows.Forms.Label X1Label;
		private System.Windows.Forms.Label Y1Label;
		private System.Windows.Forms.Label Y2Label;
		private System.Windows.Forms.Label X2Label;
		private System.Windows.Forms.Label Y1Y2Label;
		private System.Windows.Forms.Label X1X2Label;
		private System.Windows.Forms.Label Y1DataLabel;
		private System.Windows.Forms.Label X1DataLabel;
		private System.Windows.Forms.Label Y2DataLabel;
		private System.Windows.Forms.Label X2DataLabel;
		private System.Windows.Forms.Label Y1Y2DataLabel;
		private System.Windows.Forms.Label X1X2DataLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private newBettery.Bettery bettery1;
		private System.Windows.Forms.Timer timeOutTimer;
		private System.Windows.Forms.Label lowBatteryLabel;
	}
}
