namespace ZeitrelaisKonfigurator
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inTheNewLTRFormat40ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inTheOlderOf40LTRFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceCRCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseAgreementEULAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devParSetGB = new System.Windows.Forms.GroupBox();
            this.LabelEdgeDetection = new System.Windows.Forms.Label();
            this.coldStartEdgeDetectionCB = new System.Windows.Forms.CheckBox();
            this.xmlFileCrcTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.startupDelayUD = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.versionTB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.currMonGB = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ChannelSyncCB = new System.Windows.Forms.CheckBox();
            this.deactSWOLDetCB = new System.Windows.Forms.CheckBox();
            this.deactOLLBL = new System.Windows.Forms.Label();
            this.channelCB = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ueberLastUD = new System.Windows.Forms.NumericUpDown();
            this.unterLastUD = new System.Windows.Forms.NumericUpDown();
            this.ueberLastLBL = new System.Windows.Forms.Label();
            this.unterLastLBL = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.diagOutCB = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.prodVarCB = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.thresholdUD = new System.Windows.Forms.NumericUpDown();
            this.thresholdLBL = new System.Windows.Forms.Label();
            this.monitoringCB = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.t4ValueUD = new System.Windows.Forms.NumericUpDown();
            this.t4LBL = new System.Windows.Forms.Label();
            this.t4UnitCB = new System.Windows.Forms.ComboBox();
            this.t4NoteTB = new System.Windows.Forms.TextBox();
            this.t3UnitCB = new System.Windows.Forms.ComboBox();
            this.t3NoteTB = new System.Windows.Forms.TextBox();
            this.t3ValueUD = new System.Windows.Forms.NumericUpDown();
            this.t3LBL = new System.Windows.Forms.Label();
            this.t1UnitCB = new System.Windows.Forms.ComboBox();
            this.t2UnitCB = new System.Windows.Forms.ComboBox();
            this.t2NoteTB = new System.Windows.Forms.TextBox();
            this.t2ValueUD = new System.Windows.Forms.NumericUpDown();
            this.t2LBL = new System.Windows.Forms.Label();
            this.t1NoteTB = new System.Windows.Forms.TextBox();
            this.t1ValueUD = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.t1LBL = new System.Windows.Forms.Label();
            this.opModeCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uploadBTN = new System.Windows.Forms.Button();
            this.downloadBTN = new System.Windows.Forms.Button();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uploadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.globalNoteTB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.toolbarButtonsIL = new System.Windows.Forms.ImageList(this.components);
            this.mainMenu.SuspendLayout();
            this.devParSetGB.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupDelayUD)).BeginInit();
            this.currMonGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueberLastUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unterLastUD)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdUD)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t4ValueUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t3ValueUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t2ValueUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t1ValueUD)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(596, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.uploadToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.dateiToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.openToolStripMenuItem.Text = "Open from disk";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Enabled = false;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.saveToolStripMenuItem.Text = "Save to disk";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inTheNewLTRFormat40ToolStripMenuItem,
            this.inTheOlderOf40LTRFormatToolStripMenuItem});
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.saveAsToolStripMenuItem.Text = "Save As to disk";
            // 
            // inTheNewLTRFormat40ToolStripMenuItem
            // 
            this.inTheNewLTRFormat40ToolStripMenuItem.Enabled = false;
            this.inTheNewLTRFormat40ToolStripMenuItem.Name = "inTheNewLTRFormat40ToolStripMenuItem";
            this.inTheNewLTRFormat40ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.inTheNewLTRFormat40ToolStripMenuItem.Text = "in new LTR format 4.0";
            this.inTheNewLTRFormat40ToolStripMenuItem.Click += new System.EventHandler(this.inTheNewLTRFormat40ToolStripMenuItem_Click);
            // 
            // inTheOlderOf40LTRFormatToolStripMenuItem
            // 
            this.inTheOlderOf40LTRFormatToolStripMenuItem.Enabled = false;
            this.inTheOlderOf40LTRFormatToolStripMenuItem.Name = "inTheOlderOf40LTRFormatToolStripMenuItem";
            this.inTheOlderOf40LTRFormatToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.inTheOlderOf40LTRFormatToolStripMenuItem.Text = "in older of 4.0 LTR format";
            this.inTheOlderOf40LTRFormatToolStripMenuItem.Click += new System.EventHandler(this.inTheOlderOf40LTRFormatToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Enabled = false;
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.downloadToolStripMenuItem.Text = "Download - Write to Device";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadBTN_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.uploadToolStripMenuItem.Text = "Upload - Read from Device";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadBTN_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editModeToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // editModeToolStripMenuItem
            // 
            this.editModeToolStripMenuItem.CheckOnClick = true;
            this.editModeToolStripMenuItem.Name = "editModeToolStripMenuItem";
            this.editModeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.editModeToolStripMenuItem.Text = "Edit Mode";
            this.editModeToolStripMenuItem.Click += new System.EventHandler(this.editModeToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Enabled = false;
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.versionToolStripMenuItem.Text = "Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceInfoToolStripMenuItem,
            this.deviceCRCToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // deviceInfoToolStripMenuItem
            // 
            this.deviceInfoToolStripMenuItem.Name = "deviceInfoToolStripMenuItem";
            this.deviceInfoToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.deviceInfoToolStripMenuItem.Text = "Device Info";
            this.deviceInfoToolStripMenuItem.Click += new System.EventHandler(this.deviceInfoToolStripMenuItem_Click);
            // 
            // deviceCRCToolStripMenuItem
            // 
            this.deviceCRCToolStripMenuItem.Name = "deviceCRCToolStripMenuItem";
            this.deviceCRCToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.deviceCRCToolStripMenuItem.Text = "Device CRC";
            this.deviceCRCToolStripMenuItem.Click += new System.EventHandler(this.deviceCRCToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.licenseAgreementEULAToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.infoToolStripMenuItem.Text = "Info";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // licenseAgreementEULAToolStripMenuItem
            // 
            this.licenseAgreementEULAToolStripMenuItem.Name = "licenseAgreementEULAToolStripMenuItem";
            this.licenseAgreementEULAToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.licenseAgreementEULAToolStripMenuItem.Text = "License Agreement (EULA)";
            this.licenseAgreementEULAToolStripMenuItem.Click += new System.EventHandler(this.licenseAgreementEULAToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // devParSetGB
            // 
            this.devParSetGB.Controls.Add(this.LabelEdgeDetection);
            this.devParSetGB.Controls.Add(this.coldStartEdgeDetectionCB);
            this.devParSetGB.Controls.Add(this.xmlFileCrcTB);
            this.devParSetGB.Controls.Add(this.label3);
            this.devParSetGB.Controls.Add(this.groupBox1);
            this.devParSetGB.Controls.Add(this.versionTB);
            this.devParSetGB.Controls.Add(this.label12);
            this.devParSetGB.Controls.Add(this.currMonGB);
            this.devParSetGB.Controls.Add(this.groupBox5);
            this.devParSetGB.Controls.Add(this.groupBox4);
            this.devParSetGB.Controls.Add(this.groupBox3);
            this.devParSetGB.Controls.Add(this.groupBox2);
            this.devParSetGB.Controls.Add(this.opModeCB);
            this.devParSetGB.Controls.Add(this.label1);
            this.devParSetGB.Controls.Add(this.uploadBTN);
            this.devParSetGB.Controls.Add(this.downloadBTN);
            this.devParSetGB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.devParSetGB.Location = new System.Drawing.Point(12, 70);
            this.devParSetGB.Name = "devParSetGB";
            this.devParSetGB.Size = new System.Drawing.Size(572, 414);
            this.devParSetGB.TabIndex = 0;
            this.devParSetGB.TabStop = false;
            this.devParSetGB.Text = "Device Parameter Set";
            // 
            // LabelEdgeDetection
            // 
            this.LabelEdgeDetection.AutoSize = true;
            this.LabelEdgeDetection.Location = new System.Drawing.Point(377, 15);
            this.LabelEdgeDetection.Name = "LabelEdgeDetection";
            this.LabelEdgeDetection.Size = new System.Drawing.Size(133, 13);
            this.LabelEdgeDetection.TabIndex = 15;
            this.LabelEdgeDetection.Text = "Cold Start Edge Detection:";
            this.LabelEdgeDetection.Click += new System.EventHandler(this.label2_Click);
            // 
            // coldStartEdgeDetectionCB
            // 
            this.coldStartEdgeDetectionCB.AutoSize = true;
            this.coldStartEdgeDetectionCB.Location = new System.Drawing.Point(516, 14);
            this.coldStartEdgeDetectionCB.Name = "coldStartEdgeDetectionCB";
            this.coldStartEdgeDetectionCB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.coldStartEdgeDetectionCB.Size = new System.Drawing.Size(15, 14);
            this.coldStartEdgeDetectionCB.TabIndex = 14;
            this.coldStartEdgeDetectionCB.UseVisualStyleBackColor = true;
            this.coldStartEdgeDetectionCB.CheckedChanged += new System.EventHandler(this.coldStartEdgeDetectionCB_CheckedChanged);
            // 
            // xmlFileCrcTB
            // 
            this.xmlFileCrcTB.Location = new System.Drawing.Point(415, 35);
            this.xmlFileCrcTB.Name = "xmlFileCrcTB";
            this.xmlFileCrcTB.ReadOnly = true;
            this.xmlFileCrcTB.Size = new System.Drawing.Size(36, 20);
            this.xmlFileCrcTB.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(377, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "CRC:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.startupDelayUD);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(224, 285);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 50);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Diagnostic Delay";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(137, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "ms";
            // 
            // startupDelayUD
            // 
            this.startupDelayUD.Enabled = false;
            this.startupDelayUD.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.startupDelayUD.Location = new System.Drawing.Point(77, 22);
            this.startupDelayUD.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.startupDelayUD.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.startupDelayUD.Name = "startupDelayUD";
            this.startupDelayUD.Size = new System.Drawing.Size(54, 20);
            this.startupDelayUD.TabIndex = 2;
            this.startupDelayUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.startupDelayUD.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.startupDelayUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(44, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Startup:";
            // 
            // versionTB
            // 
            this.versionTB.Location = new System.Drawing.Point(516, 35);
            this.versionTB.Name = "versionTB";
            this.versionTB.ReadOnly = true;
            this.versionTB.Size = new System.Drawing.Size(36, 20);
            this.versionTB.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(465, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Version:";
            // 
            // currMonGB
            // 
            this.currMonGB.Controls.Add(this.label2);
            this.currMonGB.Controls.Add(this.ChannelSyncCB);
            this.currMonGB.Controls.Add(this.deactSWOLDetCB);
            this.currMonGB.Controls.Add(this.deactOLLBL);
            this.currMonGB.Controls.Add(this.channelCB);
            this.currMonGB.Controls.Add(this.label21);
            this.currMonGB.Controls.Add(this.label17);
            this.currMonGB.Controls.Add(this.label16);
            this.currMonGB.Controls.Add(this.ueberLastUD);
            this.currMonGB.Controls.Add(this.unterLastUD);
            this.currMonGB.Controls.Add(this.ueberLastLBL);
            this.currMonGB.Controls.Add(this.unterLastLBL);
            this.currMonGB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.currMonGB.Location = new System.Drawing.Point(394, 230);
            this.currMonGB.Name = "currMonGB";
            this.currMonGB.Size = new System.Drawing.Size(165, 149);
            this.currMonGB.TabIndex = 7;
            this.currMonGB.TabStop = false;
            this.currMonGB.Text = "Current Monitoring";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Sync Channel Deact.";
            this.label2.Click += new System.EventHandler(this.label2_Click_1);
            // 
            // ChannelSyncCB
            // 
            this.ChannelSyncCB.AutoSize = true;
            this.ChannelSyncCB.Location = new System.Drawing.Point(139, 131);
            this.ChannelSyncCB.Name = "ChannelSyncCB";
            this.ChannelSyncCB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChannelSyncCB.Size = new System.Drawing.Size(15, 14);
            this.ChannelSyncCB.TabIndex = 11;
            this.ChannelSyncCB.UseVisualStyleBackColor = true;
            this.ChannelSyncCB.CheckedChanged += new System.EventHandler(this.ChannelSyncCB_CheckedChanged);
            // 
            // deactSWOLDetCB
            // 
            this.deactSWOLDetCB.AutoSize = true;
            this.deactSWOLDetCB.Location = new System.Drawing.Point(139, 110);
            this.deactSWOLDetCB.Name = "deactSWOLDetCB";
            this.deactSWOLDetCB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.deactSWOLDetCB.Size = new System.Drawing.Size(15, 14);
            this.deactSWOLDetCB.TabIndex = 6;
            this.deactSWOLDetCB.UseVisualStyleBackColor = true;
            this.deactSWOLDetCB.CheckedChanged += new System.EventHandler(this.deactSWOLDetCB_CheckedChanged);
            // 
            // deactOLLBL
            // 
            this.deactOLLBL.AutoSize = true;
            this.deactOLLBL.Location = new System.Drawing.Point(10, 111);
            this.deactOLLBL.Name = "deactOLLBL";
            this.deactOLLBL.Size = new System.Drawing.Size(126, 13);
            this.deactOLLBL.TabIndex = 10;
            this.deactOLLBL.Text = "Deact. SW OL Detection";
            // 
            // channelCB
            // 
            this.channelCB.FormattingEnabled = true;
            this.channelCB.Items.AddRange(new object[] {
            "1 & 2",
            "1",
            "2",
            "off"});
            this.channelCB.Location = new System.Drawing.Point(78, 22);
            this.channelCB.Name = "channelCB";
            this.channelCB.Size = new System.Drawing.Size(48, 21);
            this.channelCB.TabIndex = 9;
            this.channelCB.SelectedIndexChanged += new System.EventHandler(this.channelCB_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Channel:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(132, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "mA";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(132, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(22, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "mA";
            // 
            // ueberLastUD
            // 
            this.ueberLastUD.Enabled = false;
            this.ueberLastUD.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ueberLastUD.Location = new System.Drawing.Point(78, 79);
            this.ueberLastUD.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.ueberLastUD.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.ueberLastUD.Name = "ueberLastUD";
            this.ueberLastUD.Size = new System.Drawing.Size(48, 20);
            this.ueberLastUD.TabIndex = 1;
            this.ueberLastUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ueberLastUD.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.ueberLastUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // unterLastUD
            // 
            this.unterLastUD.Enabled = false;
            this.unterLastUD.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.unterLastUD.Location = new System.Drawing.Point(78, 51);
            this.unterLastUD.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.unterLastUD.Name = "unterLastUD";
            this.unterLastUD.Size = new System.Drawing.Size(48, 20);
            this.unterLastUD.TabIndex = 0;
            this.unterLastUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.unterLastUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // ueberLastLBL
            // 
            this.ueberLastLBL.AutoSize = true;
            this.ueberLastLBL.Location = new System.Drawing.Point(10, 81);
            this.ueberLastLBL.Name = "ueberLastLBL";
            this.ueberLastLBL.Size = new System.Drawing.Size(53, 13);
            this.ueberLastLBL.TabIndex = 1;
            this.ueberLastLBL.Text = "Overload:";
            // 
            // unterLastLBL
            // 
            this.unterLastLBL.AutoSize = true;
            this.unterLastLBL.Location = new System.Drawing.Point(10, 54);
            this.unterLastLBL.Name = "unterLastLBL";
            this.unterLastLBL.Size = new System.Drawing.Size(59, 13);
            this.unterLastLBL.TabIndex = 0;
            this.unterLastLBL.Text = "Underload:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.diagOutCB);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox5.Location = new System.Drawing.Point(9, 285);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(210, 50);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Diagnostic Output";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Signaling:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // diagOutCB
            // 
            this.diagOutCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diagOutCB.FormattingEnabled = true;
            this.diagOutCB.Items.AddRange(new object[] {
            "Clock [1Hz]",
            "Constant"});
            this.diagOutCB.Location = new System.Drawing.Point(60, 22);
            this.diagOutCB.Name = "diagOutCB";
            this.diagOutCB.Size = new System.Drawing.Size(139, 21);
            this.diagOutCB.TabIndex = 0;
            this.diagOutCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.prodVarCB);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(9, 230);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(210, 50);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Product Variant (Output Type)";
            // 
            // prodVarCB
            // 
            this.prodVarCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.prodVarCB.FormattingEnabled = true;
            this.prodVarCB.Items.AddRange(new object[] {
            "Relay",
            "Semicond. (15/+18: NO, 25/+28: NO)",
            "Semicond. (15/+18: NO, 25/+28: NC)",
            "Semicond. (15/+18: NC, 25/+28: NO)",
            "Semicond. (15/+18: NC, 25/+28: NC)"});
            this.prodVarCB.Location = new System.Drawing.Point(9, 22);
            this.prodVarCB.Name = "prodVarCB";
            this.prodVarCB.Size = new System.Drawing.Size(190, 21);
            this.prodVarCB.TabIndex = 0;
            this.prodVarCB.SelectedIndexChanged += new System.EventHandler(this.prodVarCB_SelectedIndexChanged);
            this.prodVarCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.thresholdUD);
            this.groupBox3.Controls.Add(this.thresholdLBL);
            this.groupBox3.Controls.Add(this.monitoringCB);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(224, 230);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(165, 50);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Supply Voltage Monitoring:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(137, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "V";
            // 
            // thresholdUD
            // 
            this.thresholdUD.Enabled = false;
            this.thresholdUD.Location = new System.Drawing.Point(83, 22);
            this.thresholdUD.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.thresholdUD.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.thresholdUD.Name = "thresholdUD";
            this.thresholdUD.Size = new System.Drawing.Size(48, 20);
            this.thresholdUD.TabIndex = 1;
            this.thresholdUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thresholdUD.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.thresholdUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // thresholdLBL
            // 
            this.thresholdLBL.AutoSize = true;
            this.thresholdLBL.Location = new System.Drawing.Point(13, 25);
            this.thresholdLBL.Name = "thresholdLBL";
            this.thresholdLBL.Size = new System.Drawing.Size(57, 13);
            this.thresholdLBL.TabIndex = 1;
            this.thresholdLBL.Text = "Threshold:";
            // 
            // monitoringCB
            // 
            this.monitoringCB.AutoSize = true;
            this.monitoringCB.Location = new System.Drawing.Point(139, 2);
            this.monitoringCB.Name = "monitoringCB";
            this.monitoringCB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.monitoringCB.Size = new System.Drawing.Size(15, 14);
            this.monitoringCB.TabIndex = 0;
            this.monitoringCB.UseVisualStyleBackColor = true;
            this.monitoringCB.CheckedChanged += new System.EventHandler(this.monitoringCB_CheckedChanged);
            this.monitoringCB.Click += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.t4ValueUD);
            this.groupBox2.Controls.Add(this.t4LBL);
            this.groupBox2.Controls.Add(this.t4UnitCB);
            this.groupBox2.Controls.Add(this.t4NoteTB);
            this.groupBox2.Controls.Add(this.t3UnitCB);
            this.groupBox2.Controls.Add(this.t3NoteTB);
            this.groupBox2.Controls.Add(this.t3ValueUD);
            this.groupBox2.Controls.Add(this.t3LBL);
            this.groupBox2.Controls.Add(this.t1UnitCB);
            this.groupBox2.Controls.Add(this.t2UnitCB);
            this.groupBox2.Controls.Add(this.t2NoteTB);
            this.groupBox2.Controls.Add(this.t2ValueUD);
            this.groupBox2.Controls.Add(this.t2LBL);
            this.groupBox2.Controls.Add(this.t1NoteTB);
            this.groupBox2.Controls.Add(this.t1ValueUD);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.t1LBL);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(9, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(552, 169);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Time Parameters";
            // 
            // t4ValueUD
            // 
            this.t4ValueUD.Enabled = false;
            this.t4ValueUD.Location = new System.Drawing.Point(22, 131);
            this.t4ValueUD.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.t4ValueUD.Name = "t4ValueUD";
            this.t4ValueUD.Size = new System.Drawing.Size(55, 20);
            this.t4ValueUD.TabIndex = 22;
            this.t4ValueUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // t4LBL
            // 
            this.t4LBL.AutoSize = true;
            this.t4LBL.Location = new System.Drawing.Point(6, 135);
            this.t4LBL.Name = "t4LBL";
            this.t4LBL.Size = new System.Drawing.Size(19, 13);
            this.t4LBL.TabIndex = 21;
            this.t4LBL.Text = "t4:";
            // 
            // t4UnitCB
            // 
            this.t4UnitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t4UnitCB.FormattingEnabled = true;
            this.t4UnitCB.Items.AddRange(new object[] {
            "ms (Range: 50 ms ... 990 ms; Incr: +/- 10 ms)",
            "ms (Range: 1 s ... 9,9 s; Incr: +/- 100 ms)",
            "s (Range: 10 s ... 99 s; Incr: +/- 1 s)",
            "s (Range: 100 s ... 24 h; Incr: +/- 10 s)",
            "h (Range: 1 h ... 1152 h; Incr: +/- 1 h)",
            "- (Range: 0 s ... 0 s; Incr: +/- 0 s)"});
            this.t4UnitCB.Location = new System.Drawing.Point(83, 131);
            this.t4UnitCB.Name = "t4UnitCB";
            this.t4UnitCB.Size = new System.Drawing.Size(241, 21);
            this.t4UnitCB.TabIndex = 19;
            this.t4UnitCB.SelectedIndexChanged += new System.EventHandler(this.txUnitCB_SelectedIndexChanged);
            this.t4UnitCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t4NoteTB
            // 
            this.t4NoteTB.Location = new System.Drawing.Point(329, 131);
            this.t4NoteTB.Name = "t4NoteTB";
            this.t4NoteTB.Size = new System.Drawing.Size(215, 20);
            this.t4NoteTB.TabIndex = 18;
            // 
            // t3UnitCB
            // 
            this.t3UnitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t3UnitCB.FormattingEnabled = true;
            this.t3UnitCB.Items.AddRange(new object[] {
            "ms (Range: 50 ms ... 990 ms; Incr: +/- 10 ms)",
            "ms (Range: 1 s ... 9,9 s; Incr: +/- 100 ms)",
            "s (Range: 10 s ... 99 s; Incr: +/- 1 s)",
            "s (Range: 100 s ... 24 h; Incr: +/- 10 s)",
            "h (Range: 1 h ... 1152 h; Incr: +/- 1 h)",
            "- (Range: 0 s ... 0 s; Incr: +/- 0 s)"});
            this.t3UnitCB.Location = new System.Drawing.Point(83, 100);
            this.t3UnitCB.Name = "t3UnitCB";
            this.t3UnitCB.Size = new System.Drawing.Size(241, 21);
            this.t3UnitCB.TabIndex = 7;
            this.t3UnitCB.SelectedIndexChanged += new System.EventHandler(this.txUnitCB_SelectedIndexChanged);
            this.t3UnitCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t3NoteTB
            // 
            this.t3NoteTB.Location = new System.Drawing.Point(329, 100);
            this.t3NoteTB.Name = "t3NoteTB";
            this.t3NoteTB.Size = new System.Drawing.Size(215, 20);
            this.t3NoteTB.TabIndex = 8;
            this.t3NoteTB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t3ValueUD
            // 
            this.t3ValueUD.Enabled = false;
            this.t3ValueUD.Location = new System.Drawing.Point(22, 100);
            this.t3ValueUD.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.t3ValueUD.Name = "t3ValueUD";
            this.t3ValueUD.Size = new System.Drawing.Size(55, 20);
            this.t3ValueUD.TabIndex = 6;
            this.t3ValueUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t3ValueUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t3LBL
            // 
            this.t3LBL.AutoSize = true;
            this.t3LBL.Location = new System.Drawing.Point(6, 104);
            this.t3LBL.Name = "t3LBL";
            this.t3LBL.Size = new System.Drawing.Size(19, 13);
            this.t3LBL.TabIndex = 17;
            this.t3LBL.Text = "t3:";
            // 
            // t1UnitCB
            // 
            this.t1UnitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t1UnitCB.FormattingEnabled = true;
            this.t1UnitCB.Items.AddRange(new object[] {
            "ms (Range: 50 ms ... 990 ms; Incr: +/- 10 ms)",
            "ms (Range: 1 s ... 9,9 s; Incr: +/- 100 ms)",
            "s (Range: 10 s ... 99 s; Incr: +/- 1 s)",
            "s (Range: 100 s ... 24 h; Incr: +/- 10 s)",
            "h (Range: 1 h ... 1152 h; Incr: +/- 1 h)",
            "- (Range: 0 s ... 0 s; Incr: +/- 0 s)"});
            this.t1UnitCB.Location = new System.Drawing.Point(83, 38);
            this.t1UnitCB.Name = "t1UnitCB";
            this.t1UnitCB.Size = new System.Drawing.Size(240, 21);
            this.t1UnitCB.TabIndex = 1;
            this.t1UnitCB.SelectedIndexChanged += new System.EventHandler(this.txUnitCB_SelectedIndexChanged);
            this.t1UnitCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t2UnitCB
            // 
            this.t2UnitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t2UnitCB.FormattingEnabled = true;
            this.t2UnitCB.Items.AddRange(new object[] {
            "ms (Range: 50 ms ... 990 ms; Incr: +/- 10 ms)",
            "ms (Range: 1 s ... 9,9 s; Incr: +/- 100 ms)",
            "s (Range: 10 s ... 99 s; Incr: +/- 1 s)",
            "s (Range: 100 s ... 24 h; Incr: +/- 10 s)",
            "h (Range: 1 h ... 1152 h; Incr: +/- 1 h)",
            "- (Range: 0 s ... 0 s; Incr: +/- 0 s)"});
            this.t2UnitCB.Location = new System.Drawing.Point(83, 69);
            this.t2UnitCB.Name = "t2UnitCB";
            this.t2UnitCB.Size = new System.Drawing.Size(240, 21);
            this.t2UnitCB.TabIndex = 4;
            this.t2UnitCB.SelectedIndexChanged += new System.EventHandler(this.txUnitCB_SelectedIndexChanged);
            this.t2UnitCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t2NoteTB
            // 
            this.t2NoteTB.Location = new System.Drawing.Point(329, 69);
            this.t2NoteTB.Name = "t2NoteTB";
            this.t2NoteTB.Size = new System.Drawing.Size(214, 20);
            this.t2NoteTB.TabIndex = 5;
            this.t2NoteTB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t2ValueUD
            // 
            this.t2ValueUD.Enabled = false;
            this.t2ValueUD.Location = new System.Drawing.Point(22, 69);
            this.t2ValueUD.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.t2ValueUD.Name = "t2ValueUD";
            this.t2ValueUD.Size = new System.Drawing.Size(55, 20);
            this.t2ValueUD.TabIndex = 3;
            this.t2ValueUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t2ValueUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t2LBL
            // 
            this.t2LBL.AutoSize = true;
            this.t2LBL.Location = new System.Drawing.Point(6, 72);
            this.t2LBL.Name = "t2LBL";
            this.t2LBL.Size = new System.Drawing.Size(19, 13);
            this.t2LBL.TabIndex = 11;
            this.t2LBL.Text = "t2:";
            // 
            // t1NoteTB
            // 
            this.t1NoteTB.Location = new System.Drawing.Point(329, 38);
            this.t1NoteTB.Name = "t1NoteTB";
            this.t1NoteTB.Size = new System.Drawing.Size(214, 20);
            this.t1NoteTB.TabIndex = 2;
            this.t1NoteTB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // t1ValueUD
            // 
            this.t1ValueUD.Enabled = false;
            this.t1ValueUD.Location = new System.Drawing.Point(22, 38);
            this.t1ValueUD.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.t1ValueUD.Name = "t1ValueUD";
            this.t1ValueUD.Size = new System.Drawing.Size(55, 20);
            this.t1ValueUD.TabIndex = 0;
            this.t1ValueUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t1ValueUD.ValueChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(326, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Note";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(80, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Unit (Range; Increment)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Value";
            // 
            // t1LBL
            // 
            this.t1LBL.AutoSize = true;
            this.t1LBL.Location = new System.Drawing.Point(6, 41);
            this.t1LBL.Name = "t1LBL";
            this.t1LBL.Size = new System.Drawing.Size(19, 13);
            this.t1LBL.TabIndex = 0;
            this.t1LBL.Text = "t1:";
            // 
            // opModeCB
            // 
            this.opModeCB.DropDownHeight = 176;
            this.opModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opModeCB.FormattingEnabled = true;
            this.opModeCB.IntegralHeight = false;
            this.opModeCB.Items.AddRange(new object[] {
            "Off delay time [with retriggering]",
            "On delay time [with retriggering]",
            "Fleeting make contact",
            "Fleeting break contact",
            "Debounced impulse switch with off delay time",
            "Clock generator [starting with impulse]",
            "Clock generator [starting with time-out]",
            "Instant contact",
            "On/off delay time [with retriggering]",
            "Edge-detection [rising edge]",
            "Edge-detection [falling edge]",
            "Edge-detection [rising/falling edge]",
            "Watchdog"});
            this.opModeCB.Location = new System.Drawing.Point(92, 25);
            this.opModeCB.Name = "opModeCB";
            this.opModeCB.Size = new System.Drawing.Size(240, 21);
            this.opModeCB.TabIndex = 0;
            this.opModeCB.SelectedIndexChanged += new System.EventHandler(this.opModeCB_SelectedIndexChanged);
            this.opModeCB.TextChanged += new System.EventHandler(this.AnyControl_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operating Mode:";
            // 
            // uploadBTN
            // 
            this.uploadBTN.Location = new System.Drawing.Point(202, 356);
            this.uploadBTN.Name = "uploadBTN";
            this.uploadBTN.Size = new System.Drawing.Size(150, 23);
            this.uploadBTN.TabIndex = 2;
            this.uploadBTN.Text = "Upload - Read from Device";
            this.uploadBTN.UseVisualStyleBackColor = true;
            this.uploadBTN.Click += new System.EventHandler(this.uploadBTN_Click);
            // 
            // downloadBTN
            // 
            this.downloadBTN.Location = new System.Drawing.Point(31, 356);
            this.downloadBTN.Name = "downloadBTN";
            this.downloadBTN.Size = new System.Drawing.Size(150, 23);
            this.downloadBTN.TabIndex = 1;
            this.downloadBTN.Text = "Download - Write to Device";
            this.downloadBTN.UseVisualStyleBackColor = true;
            this.downloadBTN.Click += new System.EventHandler(this.downloadBTN_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator,
            this.editModeToolStripButton,
            this.toolStripSeparator2,
            this.downloadToolStripButton,
            this.uploadToolStripButton,
            this.toolStripSeparator1,
            this.helpToolStripButton});
            this.mainToolStrip.Location = new System.Drawing.Point(3, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(237, 25);
            this.mainToolStrip.TabIndex = 2;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Open from disk";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Enabled = false;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save to disk";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printPreviewToolStripButton.Text = "Print Preview";
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // editModeToolStripButton
            // 
            this.editModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("editModeToolStripButton.Image")));
            this.editModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editModeToolStripButton.Name = "editModeToolStripButton";
            this.editModeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.editModeToolStripButton.Text = "Edit Mode";
            this.editModeToolStripButton.ToolTipText = "Edit Mode";
            this.editModeToolStripButton.Click += new System.EventHandler(this.editModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // downloadToolStripButton
            // 
            this.downloadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downloadToolStripButton.Enabled = false;
            this.downloadToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("downloadToolStripButton.Image")));
            this.downloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downloadToolStripButton.Name = "downloadToolStripButton";
            this.downloadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.downloadToolStripButton.Text = "Download - Write to Device";
            this.downloadToolStripButton.Click += new System.EventHandler(this.downloadBTN_Click);
            // 
            // uploadToolStripButton
            // 
            this.uploadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uploadToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uploadToolStripButton.Image")));
            this.uploadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uploadToolStripButton.Name = "uploadToolStripButton";
            this.uploadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.uploadToolStripButton.Text = "Upload - Read from Device";
            this.uploadToolStripButton.Click += new System.EventHandler(this.uploadBTN_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.globalNoteTB);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label11);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.devParSetGB);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(596, 485);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(596, 534);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainMenu);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // globalNoteTB
            // 
            this.globalNoteTB.Location = new System.Drawing.Point(81, 11);
            this.globalNoteTB.Multiline = true;
            this.globalNoteTB.Name = "globalNoteTB";
            this.globalNoteTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.globalNoteTB.Size = new System.Drawing.Size(503, 48);
            this.globalNoteTB.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Global Note:";
            // 
            // toolbarButtonsIL
            // 
            this.toolbarButtonsIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarButtonsIL.ImageStream")));
            this.toolbarButtonsIL.TransparentColor = System.Drawing.Color.Transparent;
            this.toolbarButtonsIL.Images.SetKeyName(0, "Lock.ico");
            this.toolbarButtonsIL.Images.SetKeyName(1, "Unlock.ico");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 534);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Rensara Time-Relay Configurator";
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.devParSetGB.ResumeLayout(false);
            this.devParSetGB.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupDelayUD)).EndInit();
            this.currMonGB.ResumeLayout(false);
            this.currMonGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueberLastUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unterLastUD)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdUD)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t4ValueUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t3ValueUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t2ValueUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t1ValueUD)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox devParSetGB;
        private System.Windows.Forms.Button uploadBTN;
        private System.Windows.Forms.Button downloadBTN;
        private System.Windows.Forms.ComboBox opModeCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown thresholdUD;
        private System.Windows.Forms.Label thresholdLBL;
        private System.Windows.Forms.CheckBox monitoringCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label t1LBL;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown t1ValueUD;
        private System.Windows.Forms.TextBox t1NoteTB;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox currMonGB;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox t2NoteTB;
        private System.Windows.Forms.NumericUpDown t2ValueUD;
        private System.Windows.Forms.Label t2LBL;
        private System.Windows.Forms.ComboBox diagOutCB;
        private System.Windows.Forms.ComboBox prodVarCB;
        private System.Windows.Forms.ToolStripMenuItem licenseAgreementEULAToolStripMenuItem;
        private System.Windows.Forms.ComboBox t2UnitCB;
        private System.Windows.Forms.NumericUpDown ueberLastUD;
        private System.Windows.Forms.NumericUpDown unterLastUD;
        private System.Windows.Forms.Label ueberLastLBL;
        private System.Windows.Forms.Label unterLastLBL;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox t1UnitCB;
        private System.Windows.Forms.ComboBox t3UnitCB;
        private System.Windows.Forms.TextBox t3NoteTB;
        private System.Windows.Forms.NumericUpDown t3ValueUD;
        private System.Windows.Forms.Label t3LBL;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.TextBox versionTB;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStripButton downloadToolStripButton;
        private System.Windows.Forms.ToolStripButton uploadToolStripButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown startupDelayUD;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceCRCToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton editModeToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TextBox xmlFileCrcTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox globalNoteTB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ImageList toolbarButtonsIL;
        private System.Windows.Forms.ComboBox channelCB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.Label LabelEdgeDetection;
        private System.Windows.Forms.CheckBox coldStartEdgeDetectionCB;
        private System.Windows.Forms.ComboBox t4UnitCB;
        private System.Windows.Forms.TextBox t4NoteTB;
        private System.Windows.Forms.Label t4LBL;
        private System.Windows.Forms.NumericUpDown t4ValueUD;
        private System.Windows.Forms.ToolStripMenuItem inTheNewLTRFormat40ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inTheOlderOf40LTRFormatToolStripMenuItem;
        private System.Windows.Forms.CheckBox deactSWOLDetCB;
        private System.Windows.Forms.Label deactOLLBL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ChannelSyncCB;
    }
}
