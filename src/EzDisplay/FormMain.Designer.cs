namespace EzDisplay
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip_Hint = new System.Windows.Forms.ToolTip(this.components);
            this.button_ClosePort = new System.Windows.Forms.Button();
            this.button_Connect = new System.Windows.Forms.Button();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.comboBox_UartPort = new System.Windows.Forms.ComboBox();
            this.But_ReCheck = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPage5 = new Utility.myPageClass();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.propertyGrid_Comm = new System.Windows.Forms.PropertyGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.listView_CommHistory = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new Utility.myPageClass();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewDeviceCommandsTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Append = new System.Windows.Forms.Button();
            this.button_CancelBatchSend = new System.Windows.Forms.Button();
            this.checkBox_LoopSend = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BatchSendDelay = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.button_Insert = new System.Windows.Forms.Button();
            this.button_SendAll = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Load = new System.Windows.Forms.Button();
            this.listView_TextCommandList = new ListViewEx();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new Utility.myPageClass();
            this.labelColor = new System.Windows.Forms.Label();
            this.buttonShowContent = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btPageSet_3 = new System.Windows.Forms.Button();
            this.btPageSet_2 = new System.Windows.Forms.Button();
            this.btPageSet_5 = new System.Windows.Forms.Button();
            this.btPageSet_6 = new System.Windows.Forms.Button();
            this.btPageSet_4 = new System.Windows.Forms.Button();
            this.btPageSet_7 = new System.Windows.Forms.Button();
            this.btPageSet_1 = new System.Windows.Forms.Button();
            this.StopSingleAnimation = new System.Windows.Forms.Button();
            this.comboBox_FontNames = new System.Windows.Forms.ComboBox();
            this.SinglePageAnimation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBox_Style = new System.Windows.Forms.CheckedListBox();
            this.numericUpDown_FontSzie = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Text2Image = new System.Windows.Forms.TextBox();
            this.button_TxtImageLoad = new System.Windows.Forms.Button();
            this.comboBox_Resolution = new System.Windows.Forms.ComboBox();
            this.button_ImageSend = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button_TxtImageSave = new System.Windows.Forms.Button();
            this.button_Fnt_Clear = new System.Windows.Forms.Button();
            this.pb_Color = new System.Windows.Forms.PictureBox();
            this.pictureBox_PageA = new System.Windows.Forms.PictureBox();
            this.tabPage4 = new Utility.myPageClass();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.RBPageSet_8 = new System.Windows.Forms.Button();
            this.RBPageSet_3 = new System.Windows.Forms.Button();
            this.RBPageSet_2 = new System.Windows.Forms.Button();
            this.RBPageSet_5 = new System.Windows.Forms.Button();
            this.RBPageSet_6 = new System.Windows.Forms.Button();
            this.RBPageSet_4 = new System.Windows.Forms.Button();
            this.RBPageSet_7 = new System.Windows.Forms.Button();
            this.RBPageSet_1 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btReset = new System.Windows.Forms.Button();
            this.btLinkRefresh = new System.Windows.Forms.Button();
            this.btGroupSend = new System.Windows.Forms.Button();
            this.btLinkOpen = new System.Windows.Forms.Button();
            this.btLinkSave = new System.Windows.Forms.Button();
            this.btLinkMoveDown = new System.Windows.Forms.Button();
            this.btLinkMoveUp = new System.Windows.Forms.Button();
            this.btLinkRemove = new System.Windows.Forms.Button();
            this.btLinkAdd = new System.Windows.Forms.Button();
            this.GroupLinkListBox = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.butStopAni = new System.Windows.Forms.Button();
            this.cbAni = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.btRingBarSend = new System.Windows.Forms.Button();
            this.btAssignColor = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.statusStrip.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BatchSendDelay)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontSzie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PageA)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // toolTip_Hint
            // 
            this.toolTip_Hint.AutomaticDelay = 250;
            // 
            // button_ClosePort
            // 
            resources.ApplyResources(this.button_ClosePort, "button_ClosePort");
            this.button_ClosePort.Name = "button_ClosePort";
            this.toolTip_Hint.SetToolTip(this.button_ClosePort, resources.GetString("button_ClosePort.ToolTip"));
            this.button_ClosePort.UseVisualStyleBackColor = true;
            this.button_ClosePort.Click += new System.EventHandler(this.button_ClosePort_Click);
            // 
            // button_Connect
            // 
            resources.ApplyResources(this.button_Connect, "button_Connect");
            this.button_Connect.Name = "button_Connect";
            this.toolTip_Hint.SetToolTip(this.button_Connect, resources.GetString("button_Connect.ToolTip"));
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // cbBaudRate
            // 
            resources.ApplyResources(this.cbBaudRate, "cbBaudRate");
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cbBaudRate.Items"),
            resources.GetString("cbBaudRate.Items1"),
            resources.GetString("cbBaudRate.Items2"),
            resources.GetString("cbBaudRate.Items3")});
            this.cbBaudRate.Name = "cbBaudRate";
            this.toolTip_Hint.SetToolTip(this.cbBaudRate, resources.GetString("cbBaudRate.ToolTip"));
            // 
            // comboBox_UartPort
            // 
            resources.ApplyResources(this.comboBox_UartPort, "comboBox_UartPort");
            this.comboBox_UartPort.FormattingEnabled = true;
            this.comboBox_UartPort.Name = "comboBox_UartPort";
            this.toolTip_Hint.SetToolTip(this.comboBox_UartPort, resources.GetString("comboBox_UartPort.ToolTip"));
            // 
            // But_ReCheck
            // 
            resources.ApplyResources(this.But_ReCheck, "But_ReCheck");
            this.But_ReCheck.Name = "But_ReCheck";
            this.toolTip_Hint.SetToolTip(this.But_ReCheck, resources.GetString("But_ReCheck.ToolTip"));
            this.But_ReCheck.UseVisualStyleBackColor = true;
            this.But_ReCheck.Click += new System.EventHandler(this.But_ReCheck_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPage5);
            this.tabControlMain.Controls.Add(this.tabPage1);
            this.tabControlMain.Controls.Add(this.tabPage4);
            this.tabControlMain.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.comboLanguage);
            this.splitContainer3.Panel1.Controls.Add(this.lblLanguage);
            this.splitContainer3.Panel1.Controls.Add(this.propertyGrid_Comm);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1.Controls.Add(this.button_ClosePort);
            this.splitContainer3.Panel1.Controls.Add(this.button_Connect);
            this.splitContainer3.Panel1.Controls.Add(this.label5);
            this.splitContainer3.Panel1.Controls.Add(this.cbBaudRate);
            this.splitContainer3.Panel1.Controls.Add(this.comboBox_UartPort);
            this.splitContainer3.Panel1.Controls.Add(this.But_ReCheck);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer6);
            // 
            // comboLanguage
            // 
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.Items.AddRange(new object[] {
            resources.GetString("comboLanguage.Items"),
            resources.GetString("comboLanguage.Items1"),
            resources.GetString("comboLanguage.Items2")});
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // propertyGrid_Comm
            // 
            resources.ApplyResources(this.propertyGrid_Comm, "propertyGrid_Comm");
            this.propertyGrid_Comm.Name = "propertyGrid_Comm";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.pictureBox1);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.listView_CommHistory);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::EzDisplay.Properties.Resources.alritix_logo;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // listView_CommHistory
            // 
            this.listView_CommHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            resources.ApplyResources(this.listView_CommHistory, "listView_CommHistory");
            this.listView_CommHistory.Name = "listView_CommHistory";
            this.toolTip_Hint.SetToolTip(this.listView_CommHistory, resources.GetString("listView_CommHistory.ToolTip"));
            this.listView_CommHistory.UseCompatibleStateImageBehavior = false;
            this.listView_CommHistory.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Tag = "columnHeader5";
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            this.columnHeader6.Tag = "columnHeader6";
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            this.columnHeader7.Tag = "columnHeader7";
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            this.columnHeader8.Tag = "columnHeader8";
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewDeviceCommandsTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            // 
            // listViewDeviceCommandsTable
            // 
            this.listViewDeviceCommandsTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            resources.ApplyResources(this.listViewDeviceCommandsTable, "listViewDeviceCommandsTable");
            this.listViewDeviceCommandsTable.FullRowSelect = true;
            this.listViewDeviceCommandsTable.MultiSelect = false;
            this.listViewDeviceCommandsTable.Name = "listViewDeviceCommandsTable";
            this.toolTip_Hint.SetToolTip(this.listViewDeviceCommandsTable, resources.GetString("listViewDeviceCommandsTable.ToolTip"));
            this.listViewDeviceCommandsTable.UseCompatibleStateImageBehavior = false;
            this.listViewDeviceCommandsTable.View = System.Windows.Forms.View.Details;
            this.listViewDeviceCommandsTable.DoubleClick += new System.EventHandler(this.listViewDeviceCommandsTable_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "columnHeader1";
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "columnHeader2";
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "columnHeader3";
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            this.columnHeader4.Tag = "columnHeader4";
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.button_Remove);
            this.splitContainer4.Panel1.Controls.Add(this.button_Append);
            this.splitContainer4.Panel1.Controls.Add(this.button_CancelBatchSend);
            this.splitContainer4.Panel1.Controls.Add(this.checkBox_LoopSend);
            this.splitContainer4.Panel1.Controls.Add(this.numericUpDown_BatchSendDelay);
            this.splitContainer4.Panel1.Controls.Add(this.label7);
            this.splitContainer4.Panel1.Controls.Add(this.button_Insert);
            this.splitContainer4.Panel1.Controls.Add(this.button_SendAll);
            this.splitContainer4.Panel1.Controls.Add(this.button_Clear);
            this.splitContainer4.Panel1.Controls.Add(this.textBox_Path);
            this.splitContainer4.Panel1.Controls.Add(this.button_Save);
            this.splitContainer4.Panel1.Controls.Add(this.button_Load);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.listView_TextCommandList);
            // 
            // button_Remove
            // 
            resources.ApplyResources(this.button_Remove, "button_Remove");
            this.button_Remove.Name = "button_Remove";
            this.toolTip_Hint.SetToolTip(this.button_Remove, resources.GetString("button_Remove.ToolTip"));
            this.button_Remove.UseCompatibleTextRendering = true;
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Append
            // 
            resources.ApplyResources(this.button_Append, "button_Append");
            this.button_Append.Name = "button_Append";
            this.toolTip_Hint.SetToolTip(this.button_Append, resources.GetString("button_Append.ToolTip"));
            this.button_Append.UseCompatibleTextRendering = true;
            this.button_Append.UseVisualStyleBackColor = true;
            this.button_Append.Click += new System.EventHandler(this.button_Append_Click);
            // 
            // button_CancelBatchSend
            // 
            resources.ApplyResources(this.button_CancelBatchSend, "button_CancelBatchSend");
            this.button_CancelBatchSend.Name = "button_CancelBatchSend";
            this.toolTip_Hint.SetToolTip(this.button_CancelBatchSend, resources.GetString("button_CancelBatchSend.ToolTip"));
            this.button_CancelBatchSend.UseVisualStyleBackColor = true;
            this.button_CancelBatchSend.Click += new System.EventHandler(this.button_CancelBatchSend_Click);
            // 
            // checkBox_LoopSend
            // 
            resources.ApplyResources(this.checkBox_LoopSend, "checkBox_LoopSend");
            this.checkBox_LoopSend.Name = "checkBox_LoopSend";
            this.checkBox_LoopSend.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BatchSendDelay
            // 
            resources.ApplyResources(this.numericUpDown_BatchSendDelay, "numericUpDown_BatchSendDelay");
            this.numericUpDown_BatchSendDelay.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_BatchSendDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BatchSendDelay.Name = "numericUpDown_BatchSendDelay";
            this.toolTip_Hint.SetToolTip(this.numericUpDown_BatchSendDelay, resources.GetString("numericUpDown_BatchSendDelay.ToolTip"));
            this.numericUpDown_BatchSendDelay.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip_Hint.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // button_Insert
            // 
            resources.ApplyResources(this.button_Insert, "button_Insert");
            this.button_Insert.Name = "button_Insert";
            this.toolTip_Hint.SetToolTip(this.button_Insert, resources.GetString("button_Insert.ToolTip"));
            this.button_Insert.UseCompatibleTextRendering = true;
            this.button_Insert.UseVisualStyleBackColor = true;
            this.button_Insert.Click += new System.EventHandler(this.button_Insert_Click);
            // 
            // button_SendAll
            // 
            resources.ApplyResources(this.button_SendAll, "button_SendAll");
            this.button_SendAll.Name = "button_SendAll";
            this.toolTip_Hint.SetToolTip(this.button_SendAll, resources.GetString("button_SendAll.ToolTip"));
            this.button_SendAll.UseCompatibleTextRendering = true;
            this.button_SendAll.UseVisualStyleBackColor = true;
            this.button_SendAll.Click += new System.EventHandler(this.button_SendAll_Click);
            // 
            // button_Clear
            // 
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.ForeColor = System.Drawing.Color.Red;
            this.button_Clear.Name = "button_Clear";
            this.toolTip_Hint.SetToolTip(this.button_Clear, resources.GetString("button_Clear.ToolTip"));
            this.button_Clear.UseCompatibleTextRendering = true;
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // textBox_Path
            // 
            resources.ApplyResources(this.textBox_Path, "textBox_Path");
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.ReadOnly = true;
            this.toolTip_Hint.SetToolTip(this.textBox_Path, resources.GetString("textBox_Path.ToolTip"));
            // 
            // button_Save
            // 
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.Name = "button_Save";
            this.toolTip_Hint.SetToolTip(this.button_Save, resources.GetString("button_Save.ToolTip"));
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Load
            // 
            resources.ApplyResources(this.button_Load, "button_Load");
            this.button_Load.Name = "button_Load";
            this.toolTip_Hint.SetToolTip(this.button_Load, resources.GetString("button_Load.ToolTip"));
            this.button_Load.UseVisualStyleBackColor = true;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // listView_TextCommandList
            // 
            this.listView_TextCommandList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_TextCommandList.CheckBoxes = true;
            this.listView_TextCommandList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            resources.ApplyResources(this.listView_TextCommandList, "listView_TextCommandList");
            this.listView_TextCommandList.Name = "listView_TextCommandList";
            this.toolTip_Hint.SetToolTip(this.listView_TextCommandList, resources.GetString("listView_TextCommandList.ToolTip"));
            this.listView_TextCommandList.UseCompatibleStateImageBehavior = false;
            this.listView_TextCommandList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Tag = "columnHeader9";
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            this.columnHeader10.Tag = "columnHeader10";
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            this.columnHeader11.Tag = "columnHeader11";
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelColor);
            this.tabPage2.Controls.Add(this.buttonShowContent);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.button_Fnt_Clear);
            this.tabPage2.Controls.Add(this.pb_Color);
            this.tabPage2.Controls.Add(this.pictureBox_PageA);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPage2_MouseDown);
            this.tabPage2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabPage2_MouseMove);
            this.tabPage2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabPage2_MouseUp);
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // buttonShowContent
            // 
            this.buttonShowContent.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.buttonShowContent.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.buttonShowContent, "buttonShowContent");
            this.buttonShowContent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonShowContent.Name = "buttonShowContent";
            this.buttonShowContent.UseVisualStyleBackColor = true;
            this.buttonShowContent.Click += new System.EventHandler(this.buttonShowCCode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.StopSingleAnimation);
            this.groupBox2.Controls.Add(this.comboBox_FontNames);
            this.groupBox2.Controls.Add(this.SinglePageAnimation);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.checkedListBox_Style);
            this.groupBox2.Controls.Add(this.numericUpDown_FontSzie);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBox_Text2Image);
            this.groupBox2.Controls.Add(this.button_TxtImageLoad);
            this.groupBox2.Controls.Add(this.comboBox_Resolution);
            this.groupBox2.Controls.Add(this.button_ImageSend);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.button_TxtImageSave);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btPageSet_3);
            this.groupBox3.Controls.Add(this.btPageSet_2);
            this.groupBox3.Controls.Add(this.btPageSet_5);
            this.groupBox3.Controls.Add(this.btPageSet_6);
            this.groupBox3.Controls.Add(this.btPageSet_4);
            this.groupBox3.Controls.Add(this.btPageSet_7);
            this.groupBox3.Controls.Add(this.btPageSet_1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btPageSet_3
            // 
            this.btPageSet_3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_3, "btPageSet_3");
            this.btPageSet_3.Name = "btPageSet_3";
            this.btPageSet_3.Tag = "2";
            this.toolTip_Hint.SetToolTip(this.btPageSet_3, resources.GetString("btPageSet_3.ToolTip"));
            this.btPageSet_3.UseVisualStyleBackColor = false;
            // 
            // btPageSet_2
            // 
            this.btPageSet_2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_2, "btPageSet_2");
            this.btPageSet_2.Name = "btPageSet_2";
            this.btPageSet_2.Tag = "1";
            this.toolTip_Hint.SetToolTip(this.btPageSet_2, resources.GetString("btPageSet_2.ToolTip"));
            this.btPageSet_2.UseVisualStyleBackColor = false;
            // 
            // btPageSet_5
            // 
            this.btPageSet_5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_5, "btPageSet_5");
            this.btPageSet_5.Name = "btPageSet_5";
            this.btPageSet_5.Tag = "4";
            this.toolTip_Hint.SetToolTip(this.btPageSet_5, resources.GetString("btPageSet_5.ToolTip"));
            this.btPageSet_5.UseVisualStyleBackColor = false;
            // 
            // btPageSet_6
            // 
            this.btPageSet_6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_6, "btPageSet_6");
            this.btPageSet_6.Name = "btPageSet_6";
            this.btPageSet_6.Tag = "5";
            this.toolTip_Hint.SetToolTip(this.btPageSet_6, resources.GetString("btPageSet_6.ToolTip"));
            this.btPageSet_6.UseVisualStyleBackColor = false;
            // 
            // btPageSet_4
            // 
            this.btPageSet_4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_4, "btPageSet_4");
            this.btPageSet_4.Name = "btPageSet_4";
            this.btPageSet_4.Tag = "3";
            this.toolTip_Hint.SetToolTip(this.btPageSet_4, resources.GetString("btPageSet_4.ToolTip"));
            this.btPageSet_4.UseVisualStyleBackColor = false;
            // 
            // btPageSet_7
            // 
            this.btPageSet_7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btPageSet_7, "btPageSet_7");
            this.btPageSet_7.Name = "btPageSet_7";
            this.btPageSet_7.Tag = "6";
            this.toolTip_Hint.SetToolTip(this.btPageSet_7, resources.GetString("btPageSet_7.ToolTip"));
            this.btPageSet_7.UseVisualStyleBackColor = false;
            // 
            // btPageSet_1
            // 
            this.btPageSet_1.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.btPageSet_1, "btPageSet_1");
            this.btPageSet_1.Name = "btPageSet_1";
            this.btPageSet_1.Tag = "0";
            this.toolTip_Hint.SetToolTip(this.btPageSet_1, resources.GetString("btPageSet_1.ToolTip"));
            this.btPageSet_1.UseVisualStyleBackColor = false;
            // 
            // StopSingleAnimation
            // 
            resources.ApplyResources(this.StopSingleAnimation, "StopSingleAnimation");
            this.StopSingleAnimation.Name = "StopSingleAnimation";
            this.StopSingleAnimation.Tag = "6";
            this.toolTip_Hint.SetToolTip(this.StopSingleAnimation, resources.GetString("StopSingleAnimation.ToolTip"));
            this.StopSingleAnimation.UseVisualStyleBackColor = false;
            this.StopSingleAnimation.Click += new System.EventHandler(this.StopSingleAnimation_Click);
            // 
            // comboBox_FontNames
            // 
            this.comboBox_FontNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox_FontNames.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_FontNames.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_FontNames, "comboBox_FontNames");
            this.comboBox_FontNames.Name = "comboBox_FontNames";
            this.toolTip_Hint.SetToolTip(this.comboBox_FontNames, resources.GetString("comboBox_FontNames.ToolTip"));
            this.comboBox_FontNames.SelectedIndexChanged += new System.EventHandler(this.comboBox_FontNames_SelectedIndexChanged);
            // 
            // SinglePageAnimation
            // 
            this.SinglePageAnimation.FormattingEnabled = true;
            this.SinglePageAnimation.Items.AddRange(new object[] {
            resources.GetString("SinglePageAnimation.Items"),
            resources.GetString("SinglePageAnimation.Items1"),
            resources.GetString("SinglePageAnimation.Items2"),
            resources.GetString("SinglePageAnimation.Items3"),
            resources.GetString("SinglePageAnimation.Items4"),
            resources.GetString("SinglePageAnimation.Items5"),
            resources.GetString("SinglePageAnimation.Items6"),
            resources.GetString("SinglePageAnimation.Items7"),
            resources.GetString("SinglePageAnimation.Items8"),
            resources.GetString("SinglePageAnimation.Items9"),
            resources.GetString("SinglePageAnimation.Items10"),
            resources.GetString("SinglePageAnimation.Items11"),
            resources.GetString("SinglePageAnimation.Items12"),
            resources.GetString("SinglePageAnimation.Items13"),
            resources.GetString("SinglePageAnimation.Items14"),
            resources.GetString("SinglePageAnimation.Items15")});
            resources.ApplyResources(this.SinglePageAnimation, "SinglePageAnimation");
            this.SinglePageAnimation.Name = "SinglePageAnimation";
            this.SinglePageAnimation.SelectedIndexChanged += new System.EventHandler(this.SinglePageAnimation_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkedListBox_Style
            // 
            this.checkedListBox_Style.CheckOnClick = true;
            this.checkedListBox_Style.FormattingEnabled = true;
            this.checkedListBox_Style.Items.AddRange(new object[] {
            resources.GetString("checkedListBox_Style.Items"),
            resources.GetString("checkedListBox_Style.Items1"),
            resources.GetString("checkedListBox_Style.Items2"),
            resources.GetString("checkedListBox_Style.Items3"),
            resources.GetString("checkedListBox_Style.Items4")});
            resources.ApplyResources(this.checkedListBox_Style, "checkedListBox_Style");
            this.checkedListBox_Style.Name = "checkedListBox_Style";
            this.toolTip_Hint.SetToolTip(this.checkedListBox_Style, resources.GetString("checkedListBox_Style.ToolTip"));
            this.checkedListBox_Style.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_Style_SelectedValueChanged);
            // 
            // numericUpDown_FontSzie
            // 
            resources.ApplyResources(this.numericUpDown_FontSzie, "numericUpDown_FontSzie");
            this.numericUpDown_FontSzie.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_FontSzie.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_FontSzie.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FontSzie.Name = "numericUpDown_FontSzie";
            this.toolTip_Hint.SetToolTip(this.numericUpDown_FontSzie, resources.GetString("numericUpDown_FontSzie.ToolTip"));
            this.numericUpDown_FontSzie.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_FontSzie.ValueChanged += new System.EventHandler(this.numericUpDown_FontSzie_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBox_Text2Image
            // 
            resources.ApplyResources(this.textBox_Text2Image, "textBox_Text2Image");
            this.textBox_Text2Image.Name = "textBox_Text2Image";
            this.toolTip_Hint.SetToolTip(this.textBox_Text2Image, resources.GetString("textBox_Text2Image.ToolTip"));
            this.textBox_Text2Image.TextChanged += new System.EventHandler(this.textBox_Text2Image_TextChanged);
            // 
            // button_TxtImageLoad
            // 
            this.button_TxtImageLoad.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.button_TxtImageLoad.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.button_TxtImageLoad, "button_TxtImageLoad");
            this.button_TxtImageLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_TxtImageLoad.Name = "button_TxtImageLoad";
            this.toolTip_Hint.SetToolTip(this.button_TxtImageLoad, resources.GetString("button_TxtImageLoad.ToolTip"));
            this.button_TxtImageLoad.UseVisualStyleBackColor = true;
            this.button_TxtImageLoad.Click += new System.EventHandler(this.button_TxtImageLoad_Click);
            // 
            // comboBox_Resolution
            // 
            this.comboBox_Resolution.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox_Resolution.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Resolution.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Resolution, "comboBox_Resolution");
            this.comboBox_Resolution.Name = "comboBox_Resolution";
            this.toolTip_Hint.SetToolTip(this.comboBox_Resolution, resources.GetString("comboBox_Resolution.ToolTip"));
            this.comboBox_Resolution.SelectedIndexChanged += new System.EventHandler(this.comboBox_Resolution_SelectedIndexChanged);
            // 
            // button_ImageSend
            // 
            this.button_ImageSend.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.button_ImageSend.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.button_ImageSend, "button_ImageSend");
            this.button_ImageSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_ImageSend.Name = "button_ImageSend";
            this.button_ImageSend.UseVisualStyleBackColor = true;
            this.button_ImageSend.Click += new System.EventHandler(this.button_ImageSend_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // button_TxtImageSave
            // 
            this.button_TxtImageSave.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.button_TxtImageSave.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.button_TxtImageSave, "button_TxtImageSave");
            this.button_TxtImageSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_TxtImageSave.Name = "button_TxtImageSave";
            this.toolTip_Hint.SetToolTip(this.button_TxtImageSave, resources.GetString("button_TxtImageSave.ToolTip"));
            this.button_TxtImageSave.UseVisualStyleBackColor = true;
            this.button_TxtImageSave.Click += new System.EventHandler(this.button_TxtImageSave_Click);
            // 
            // button_Fnt_Clear
            // 
            resources.ApplyResources(this.button_Fnt_Clear, "button_Fnt_Clear");
            this.button_Fnt_Clear.Name = "button_Fnt_Clear";
            this.toolTip_Hint.SetToolTip(this.button_Fnt_Clear, resources.GetString("button_Fnt_Clear.ToolTip"));
            this.button_Fnt_Clear.UseVisualStyleBackColor = true;
            this.button_Fnt_Clear.Click += new System.EventHandler(this.button_Fnt_Clear_Click);
            // 
            // pb_Color
            // 
            this.pb_Color.BackColor = System.Drawing.Color.White;
            this.pb_Color.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pb_Color, "pb_Color");
            this.pb_Color.Name = "pb_Color";
            this.pb_Color.TabStop = false;
            this.pb_Color.Click += new System.EventHandler(this.pb_Color_Click);
            // 
            // pictureBox_PageA
            // 
            this.pictureBox_PageA.BackColor = System.Drawing.Color.White;
            this.pictureBox_PageA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_PageA, "pictureBox_PageA");
            this.pictureBox_PageA.Name = "pictureBox_PageA";
            this.pictureBox_PageA.TabStop = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.btRingBarSend);
            this.tabPage4.Controls.Add(this.btAssignColor);
            this.tabPage4.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPage4_MouseDown);
            this.tabPage4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabPage4_MouseMove);
            this.tabPage4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabPage4_MouseUp);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.RBPageSet_8);
            this.groupBox6.Controls.Add(this.RBPageSet_3);
            this.groupBox6.Controls.Add(this.RBPageSet_2);
            this.groupBox6.Controls.Add(this.RBPageSet_5);
            this.groupBox6.Controls.Add(this.RBPageSet_6);
            this.groupBox6.Controls.Add(this.RBPageSet_4);
            this.groupBox6.Controls.Add(this.RBPageSet_7);
            this.groupBox6.Controls.Add(this.RBPageSet_1);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // RBPageSet_8
            // 
            this.RBPageSet_8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_8, "RBPageSet_8");
            this.RBPageSet_8.Name = "RBPageSet_8";
            this.RBPageSet_8.Tag = "7";
            this.RBPageSet_8.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_3
            // 
            this.RBPageSet_3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_3, "RBPageSet_3");
            this.RBPageSet_3.Name = "RBPageSet_3";
            this.RBPageSet_3.Tag = "2";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_3, resources.GetString("RBPageSet_3.ToolTip"));
            this.RBPageSet_3.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_2
            // 
            this.RBPageSet_2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_2, "RBPageSet_2");
            this.RBPageSet_2.Name = "RBPageSet_2";
            this.RBPageSet_2.Tag = "1";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_2, resources.GetString("RBPageSet_2.ToolTip"));
            this.RBPageSet_2.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_5
            // 
            this.RBPageSet_5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_5, "RBPageSet_5");
            this.RBPageSet_5.Name = "RBPageSet_5";
            this.RBPageSet_5.Tag = "4";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_5, resources.GetString("RBPageSet_5.ToolTip"));
            this.RBPageSet_5.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_6
            // 
            this.RBPageSet_6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_6, "RBPageSet_6");
            this.RBPageSet_6.Name = "RBPageSet_6";
            this.RBPageSet_6.Tag = "5";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_6, resources.GetString("RBPageSet_6.ToolTip"));
            this.RBPageSet_6.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_4
            // 
            this.RBPageSet_4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_4, "RBPageSet_4");
            this.RBPageSet_4.Name = "RBPageSet_4";
            this.RBPageSet_4.Tag = "3";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_4, resources.GetString("RBPageSet_4.ToolTip"));
            this.RBPageSet_4.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_7
            // 
            this.RBPageSet_7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RBPageSet_7, "RBPageSet_7");
            this.RBPageSet_7.Name = "RBPageSet_7";
            this.RBPageSet_7.Tag = "6";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_7, resources.GetString("RBPageSet_7.ToolTip"));
            this.RBPageSet_7.UseVisualStyleBackColor = false;
            // 
            // RBPageSet_1
            // 
            this.RBPageSet_1.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.RBPageSet_1, "RBPageSet_1");
            this.RBPageSet_1.Name = "RBPageSet_1";
            this.RBPageSet_1.Tag = "0";
            this.toolTip_Hint.SetToolTip(this.RBPageSet_1, resources.GetString("RBPageSet_1.ToolTip"));
            this.RBPageSet_1.UseVisualStyleBackColor = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btReset);
            this.groupBox5.Controls.Add(this.btLinkRefresh);
            this.groupBox5.Controls.Add(this.btGroupSend);
            this.groupBox5.Controls.Add(this.btLinkOpen);
            this.groupBox5.Controls.Add(this.btLinkSave);
            this.groupBox5.Controls.Add(this.btLinkMoveDown);
            this.groupBox5.Controls.Add(this.btLinkMoveUp);
            this.groupBox5.Controls.Add(this.btLinkRemove);
            this.groupBox5.Controls.Add(this.btLinkAdd);
            this.groupBox5.Controls.Add(this.GroupLinkListBox);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Name = "btReset";
            this.toolTip_Hint.SetToolTip(this.btReset, resources.GetString("btReset.ToolTip"));
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // btLinkRefresh
            // 
            this.btLinkRefresh.Image = global::EzDisplay.Properties.Resources.refresh_24;
            resources.ApplyResources(this.btLinkRefresh, "btLinkRefresh");
            this.btLinkRefresh.Name = "btLinkRefresh";
            this.toolTip_Hint.SetToolTip(this.btLinkRefresh, resources.GetString("btLinkRefresh.ToolTip"));
            this.btLinkRefresh.UseVisualStyleBackColor = true;
            this.btLinkRefresh.Click += new System.EventHandler(this.btLinkRefresh_Click);
            // 
            // btGroupSend
            // 
            resources.ApplyResources(this.btGroupSend, "btGroupSend");
            this.btGroupSend.Name = "btGroupSend";
            this.toolTip_Hint.SetToolTip(this.btGroupSend, resources.GetString("btGroupSend.ToolTip"));
            this.btGroupSend.UseVisualStyleBackColor = true;
            this.btGroupSend.Click += new System.EventHandler(this.btGroupSend_Click);
            // 
            // btLinkOpen
            // 
            this.btLinkOpen.Image = global::EzDisplay.Properties.Resources.mes_documents;
            resources.ApplyResources(this.btLinkOpen, "btLinkOpen");
            this.btLinkOpen.Name = "btLinkOpen";
            this.toolTip_Hint.SetToolTip(this.btLinkOpen, resources.GetString("btLinkOpen.ToolTip"));
            this.btLinkOpen.UseVisualStyleBackColor = true;
            this.btLinkOpen.Click += new System.EventHandler(this.btLinkOpen_Click);
            // 
            // btLinkSave
            // 
            this.btLinkSave.Image = global::EzDisplay.Properties.Resources._3floppy_unmount;
            resources.ApplyResources(this.btLinkSave, "btLinkSave");
            this.btLinkSave.Name = "btLinkSave";
            this.toolTip_Hint.SetToolTip(this.btLinkSave, resources.GetString("btLinkSave.ToolTip"));
            this.btLinkSave.UseVisualStyleBackColor = true;
            this.btLinkSave.Click += new System.EventHandler(this.btLinkSave_Click);
            // 
            // btLinkMoveDown
            // 
            this.btLinkMoveDown.Image = global::EzDisplay.Properties.Resources._1downarrow1;
            resources.ApplyResources(this.btLinkMoveDown, "btLinkMoveDown");
            this.btLinkMoveDown.Name = "btLinkMoveDown";
            this.toolTip_Hint.SetToolTip(this.btLinkMoveDown, resources.GetString("btLinkMoveDown.ToolTip"));
            this.btLinkMoveDown.UseVisualStyleBackColor = true;
            this.btLinkMoveDown.Click += new System.EventHandler(this.btLinkMoveDown_Click);
            // 
            // btLinkMoveUp
            // 
            this.btLinkMoveUp.Image = global::EzDisplay.Properties.Resources._1uparrow1;
            resources.ApplyResources(this.btLinkMoveUp, "btLinkMoveUp");
            this.btLinkMoveUp.Name = "btLinkMoveUp";
            this.toolTip_Hint.SetToolTip(this.btLinkMoveUp, resources.GetString("btLinkMoveUp.ToolTip"));
            this.btLinkMoveUp.UseVisualStyleBackColor = true;
            this.btLinkMoveUp.Click += new System.EventHandler(this.btLinkMoveUp_Click);
            // 
            // btLinkRemove
            // 
            resources.ApplyResources(this.btLinkRemove, "btLinkRemove");
            this.btLinkRemove.Name = "btLinkRemove";
            this.toolTip_Hint.SetToolTip(this.btLinkRemove, resources.GetString("btLinkRemove.ToolTip"));
            this.btLinkRemove.UseVisualStyleBackColor = true;
            this.btLinkRemove.Click += new System.EventHandler(this.btLinkRemove_Click);
            // 
            // btLinkAdd
            // 
            resources.ApplyResources(this.btLinkAdd, "btLinkAdd");
            this.btLinkAdd.Name = "btLinkAdd";
            this.toolTip_Hint.SetToolTip(this.btLinkAdd, resources.GetString("btLinkAdd.ToolTip"));
            this.btLinkAdd.UseVisualStyleBackColor = true;
            this.btLinkAdd.Click += new System.EventHandler(this.btLinkAdd_Click);
            // 
            // GroupLinkListBox
            // 
            this.GroupLinkListBox.FormattingEnabled = true;
            resources.ApplyResources(this.GroupLinkListBox, "GroupLinkListBox");
            this.GroupLinkListBox.Name = "GroupLinkListBox";
            this.GroupLinkListBox.SelectedIndexChanged += new System.EventHandler(this.GroupLinkListBox_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.butStopAni);
            this.groupBox4.Controls.Add(this.cbAni);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // butStopAni
            // 
            resources.ApplyResources(this.butStopAni, "butStopAni");
            this.butStopAni.Name = "butStopAni";
            this.butStopAni.Tag = "6";
            this.toolTip_Hint.SetToolTip(this.butStopAni, resources.GetString("butStopAni.ToolTip"));
            this.butStopAni.UseVisualStyleBackColor = false;
            this.butStopAni.Click += new System.EventHandler(this.butStopAni_Click);
            // 
            // cbAni
            // 
            this.cbAni.FormattingEnabled = true;
            this.cbAni.Items.AddRange(new object[] {
            resources.GetString("cbAni.Items"),
            resources.GetString("cbAni.Items1"),
            resources.GetString("cbAni.Items2"),
            resources.GetString("cbAni.Items3"),
            resources.GetString("cbAni.Items4"),
            resources.GetString("cbAni.Items5"),
            resources.GetString("cbAni.Items6"),
            resources.GetString("cbAni.Items7"),
            resources.GetString("cbAni.Items8"),
            resources.GetString("cbAni.Items9"),
            resources.GetString("cbAni.Items10"),
            resources.GetString("cbAni.Items11"),
            resources.GetString("cbAni.Items12"),
            resources.GetString("cbAni.Items13"),
            resources.GetString("cbAni.Items14"),
            resources.GetString("cbAni.Items15"),
            resources.GetString("cbAni.Items16"),
            resources.GetString("cbAni.Items17"),
            resources.GetString("cbAni.Items18"),
            resources.GetString("cbAni.Items19"),
            resources.GetString("cbAni.Items20")});
            resources.ApplyResources(this.cbAni, "cbAni");
            this.cbAni.Name = "cbAni";
            this.cbAni.SelectedIndexChanged += new System.EventHandler(this.cbAni_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.label18);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btRingBarSend
            // 
            resources.ApplyResources(this.btRingBarSend, "btRingBarSend");
            this.btRingBarSend.Name = "btRingBarSend";
            this.toolTip_Hint.SetToolTip(this.btRingBarSend, resources.GetString("btRingBarSend.ToolTip"));
            this.btRingBarSend.UseVisualStyleBackColor = true;
            this.btRingBarSend.Click += new System.EventHandler(this.btRingBarSend_Click);
            // 
            // btAssignColor
            // 
            resources.ApplyResources(this.btAssignColor, "btAssignColor");
            this.btAssignColor.Name = "btAssignColor";
            this.toolTip_Hint.SetToolTip(this.btAssignColor, resources.GetString("btAssignColor.ToolTip"));
            this.btAssignColor.UseVisualStyleBackColor = true;
            this.btAssignColor.Click += new System.EventHandler(this.btAssignColor_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::EzDisplay.Properties.Resources.alritix_logo;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BatchSendDelay)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontSzie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PageA)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.TabControl tabControlMain;
		private Utility.myPageClass tabPage1;
		private Utility.myPageClass tabPage2;
		private System.Windows.Forms.TextBox textBox_Text2Image;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Utility.myPageClass tabPage5;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.ListView listViewDeviceCommandsTable;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private ListViewEx listView_TextCommandList;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.TextBox textBox_Path;
		private System.Windows.Forms.Button button_Save;
		private System.Windows.Forms.Button button_Load;
		private System.Windows.Forms.ComboBox comboBox_UartPort;
		private System.Windows.Forms.Button button_SendAll;
		private System.Windows.Forms.Button button_Clear;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.Button button_Insert;
		private System.Windows.Forms.ToolTip toolTip_Hint;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.SplitContainer splitContainer6;
		private System.Windows.Forms.ListView listView_CommHistory;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBox_LoopSend;
		private System.Windows.Forms.NumericUpDown numericUpDown_BatchSendDelay;
		private System.Windows.Forms.Button button_CancelBatchSend;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button But_ReCheck;
		private System.Windows.Forms.PictureBox pictureBox_PageA;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pb_Color;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.ComboBox comboBox_FontNames;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox checkedListBox_Style;
		private System.Windows.Forms.NumericUpDown numericUpDown_FontSzie;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_Fnt_Clear;

        private System.Windows.Forms.Button button_TxtImageLoad;
        private System.Windows.Forms.ComboBox comboBox_Resolution;
        private System.Windows.Forms.Button button_ImageSend;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_TxtImageSave;
        private Utility.myPageClass tabPage4;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonShowContent;
        private System.Windows.Forms.Button button_ClosePort;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.PropertyGrid propertyGrid_Comm;
        private System.Windows.Forms.Label label1;
		
		private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.Label lblLanguage;

        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btAssignColor;
        private System.Windows.Forms.Button btRingBarSend;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button butStopAni;
        private System.Windows.Forms.ComboBox cbAni;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button StopSingleAnimation;
        private System.Windows.Forms.ComboBox SinglePageAnimation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btPageSet_3;
        private System.Windows.Forms.Button btPageSet_2;
        private System.Windows.Forms.Button btPageSet_5;
        private System.Windows.Forms.Button btPageSet_6;
        private System.Windows.Forms.Button btPageSet_4;
        private System.Windows.Forms.Button btPageSet_7;
        private System.Windows.Forms.Button btPageSet_1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btLinkMoveDown;
        private System.Windows.Forms.Button btLinkMoveUp;
        private System.Windows.Forms.Button btLinkRemove;
        private System.Windows.Forms.Button btLinkAdd;
        private System.Windows.Forms.ListBox GroupLinkListBox;
        private System.Windows.Forms.Button btLinkOpen;
        private System.Windows.Forms.Button btLinkSave;
        private System.Windows.Forms.Button btGroupSend;
        private System.Windows.Forms.Button btLinkRefresh;
        private System.Windows.Forms.Button btReset;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button RBPageSet_3;
        private System.Windows.Forms.Button RBPageSet_2;
        private System.Windows.Forms.Button RBPageSet_5;
        private System.Windows.Forms.Button RBPageSet_6;
        private System.Windows.Forms.Button RBPageSet_4;
        private System.Windows.Forms.Button RBPageSet_7;
        private System.Windows.Forms.Button RBPageSet_1;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Button button_Append;
        private System.Windows.Forms.Button RBPageSet_8;
	}
}
