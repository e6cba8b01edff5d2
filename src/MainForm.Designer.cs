using CallProcessor.Controls;

namespace CallProcessor {
  partial class MainForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.bar2 = new DevExpress.XtraBars.Bar();
      this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
      this.mnuExit = new DevExpress.XtraBars.BarButtonItem();
      this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
      this.mnuAbout = new DevExpress.XtraBars.BarButtonItem();
      this.bar3 = new DevExpress.XtraBars.Bar();
      this.itemServiceState = new DevExpress.XtraBars.BarStaticItem();
      this.itemUdpRate = new DevExpress.XtraBars.BarStaticItem();
      this.itemSenderIp = new DevExpress.XtraBars.BarStaticItem();
      this.itemCallsState = new DevExpress.XtraBars.BarStaticItem();
      this.itemDebug = new DevExpress.XtraBars.BarStaticItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btnMonitor = new DevExpress.XtraBars.BarButtonItem();
      this.btnStatistics = new DevExpress.XtraBars.BarButtonItem();
      this.btnQ931Live = new DevExpress.XtraBars.BarButtonItem();
      this.btnServiceManagement = new DevExpress.XtraBars.BarButtonItem();
      this.btnMonitorSpace = new DevExpress.XtraBars.BarButtonItem();
      this.btnBChannels = new DevExpress.XtraBars.BarButtonItem();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.monitorCtrl = new CallProcessor.Controls.MonitorCtrl();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.statsCtrl = new CallProcessor.Controls.StatsCtrl();
      this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
      this.q931Ctrl = new CallProcessor.Controls.Q931Ctrl();
      this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
      this.bChannelCtrl = new CallProcessor.Controls.BChannelCtrl();
      this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
      this.callLogCtrl1 = new CallProcessor.Controls.CallLogCtrl();
      this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
      this.spaceCtrl = new CallProcessor.Controls.SpaceCtrl();
      this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
      this.settingsCtrl1 = new CallProcessor.Controls.SettingsCtrl();
      this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.label2 = new System.Windows.Forms.Label();
      this.lblVersion = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      this.xtraTabPage2.SuspendLayout();
      this.xtraTabPage3.SuspendLayout();
      this.xtraTabPage4.SuspendLayout();
      this.xtraTabPage8.SuspendLayout();
      this.xtraTabPage5.SuspendLayout();
      this.xtraTabPage7.SuspendLayout();
      this.xtraTabPage6.SuspendLayout();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.mnuExit,
            this.barSubItem2,
            this.mnuAbout,
            this.btnMonitor,
            this.btnStatistics,
            this.btnQ931Live,
            this.btnServiceManagement,
            this.btnMonitorSpace,
            this.btnBChannels,
            this.itemServiceState,
            this.itemUdpRate,
            this.itemSenderIp,
            this.itemCallsState,
            this.itemDebug});
      this.barManager.MainMenu = this.bar2;
      this.barManager.MaxItemId = 17;
      this.barManager.StatusBar = this.bar3;
      // 
      // bar2
      // 
      this.bar2.BarName = "Main menu";
      this.bar2.DockCol = 0;
      this.bar2.DockRow = 0;
      this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
      this.bar2.OptionsBar.AllowQuickCustomization = false;
      this.bar2.OptionsBar.DisableClose = true;
      this.bar2.OptionsBar.DisableCustomization = true;
      this.bar2.OptionsBar.DrawDragBorder = false;
      this.bar2.OptionsBar.UseWholeRow = true;
      this.bar2.Text = "Main menu";
      // 
      // barSubItem1
      // 
      this.barSubItem1.Caption = "File";
      this.barSubItem1.Id = 1;
      this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuExit)});
      this.barSubItem1.Name = "barSubItem1";
      // 
      // mnuExit
      // 
      this.mnuExit.Caption = "Exit";
      this.mnuExit.Id = 2;
      this.mnuExit.Name = "mnuExit";
      this.mnuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuExit_ItemClick);
      // 
      // barSubItem2
      // 
      this.barSubItem2.Caption = "Help";
      this.barSubItem2.Id = 3;
      this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAbout)});
      this.barSubItem2.Name = "barSubItem2";
      // 
      // mnuAbout
      // 
      this.mnuAbout.Caption = "About...";
      this.mnuAbout.Id = 4;
      this.mnuAbout.Name = "mnuAbout";
      this.mnuAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAbout_ItemClick);
      // 
      // bar3
      // 
      this.bar3.BarName = "Status bar";
      this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
      this.bar3.DockCol = 0;
      this.bar3.DockRow = 0;
      this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itemServiceState),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemUdpRate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemSenderIp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemCallsState, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemDebug, true)});
      this.bar3.OptionsBar.AllowQuickCustomization = false;
      this.bar3.OptionsBar.DrawDragBorder = false;
      this.bar3.OptionsBar.UseWholeRow = true;
      this.bar3.Text = "Status bar";
      // 
      // itemServiceState
      // 
      this.itemServiceState.Caption = "Monitor service: -";
      this.itemServiceState.Id = 11;
      this.itemServiceState.Name = "itemServiceState";
      this.itemServiceState.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // itemUdpRate
      // 
      this.itemUdpRate.Caption = "Packet rate: - pkt/sec";
      this.itemUdpRate.Id = 12;
      this.itemUdpRate.Name = "itemUdpRate";
      this.itemUdpRate.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // itemSenderIp
      // 
      this.itemSenderIp.Caption = "T1 Adapter ip: -";
      this.itemSenderIp.Id = 13;
      this.itemSenderIp.Name = "itemSenderIp";
      this.itemSenderIp.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // itemCallsState
      // 
      this.itemCallsState.Caption = "Active calls: -";
      this.itemCallsState.Id = 15;
      this.itemCallsState.Name = "itemCallsState";
      this.itemCallsState.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // itemDebug
      // 
      this.itemDebug.Caption = "DEBUG:";
      this.itemDebug.Id = 16;
      this.itemDebug.Name = "itemDebug";
      this.itemDebug.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // btnMonitor
      // 
      this.btnMonitor.Caption = "Monitor";
      this.btnMonitor.Description = "Monitor service status";
      this.btnMonitor.Id = 5;
      this.btnMonitor.Name = "btnMonitor";
      toolTipTitleItem1.Text = "Monitor";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "Monitor service status";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.btnMonitor.SuperTip = superToolTip1;
      // 
      // btnStatistics
      // 
      this.btnStatistics.Caption = "Statistics";
      this.btnStatistics.Description = "View call statistics";
      this.btnStatistics.Id = 6;
      this.btnStatistics.Name = "btnStatistics";
      toolTipTitleItem2.Text = "Statistics";
      toolTipItem2.LeftIndent = 6;
      toolTipItem2.Text = "View call statistics";
      superToolTip2.Items.Add(toolTipTitleItem2);
      superToolTip2.Items.Add(toolTipItem2);
      this.btnStatistics.SuperTip = superToolTip2;
      // 
      // btnQ931Live
      // 
      this.btnQ931Live.Caption = "Q.931";
      this.btnQ931Live.Description = "View Q.931 live trace";
      this.btnQ931Live.Id = 7;
      this.btnQ931Live.Name = "btnQ931Live";
      toolTipTitleItem3.Text = "Q.931";
      toolTipItem3.LeftIndent = 6;
      toolTipItem3.Text = "View Q.931 live trace";
      superToolTip3.Items.Add(toolTipTitleItem3);
      superToolTip3.Items.Add(toolTipItem3);
      this.btnQ931Live.SuperTip = superToolTip3;
      // 
      // btnServiceManagement
      // 
      this.btnServiceManagement.Caption = "Manage";
      this.btnServiceManagement.Description = "Manage service functions";
      this.btnServiceManagement.Id = 8;
      this.btnServiceManagement.Name = "btnServiceManagement";
      toolTipTitleItem4.Text = "Manage";
      toolTipItem4.LeftIndent = 6;
      toolTipItem4.Text = "Manage service functions";
      superToolTip4.Items.Add(toolTipTitleItem4);
      superToolTip4.Items.Add(toolTipItem4);
      this.btnServiceManagement.SuperTip = superToolTip4;
      // 
      // btnMonitorSpace
      // 
      this.btnMonitorSpace.Caption = "Monitor space";
      this.btnMonitorSpace.Description = "Setup hard drive space monitoring";
      this.btnMonitorSpace.Id = 9;
      this.btnMonitorSpace.Name = "btnMonitorSpace";
      toolTipTitleItem5.Text = "Monitor space";
      toolTipItem5.LeftIndent = 6;
      toolTipItem5.Text = "Setup hard drive space monitoring";
      superToolTip5.Items.Add(toolTipTitleItem5);
      superToolTip5.Items.Add(toolTipItem5);
      this.btnMonitorSpace.SuperTip = superToolTip5;
      // 
      // btnBChannels
      // 
      this.btnBChannels.Caption = "B channels";
      this.btnBChannels.Description = "Live view B channels usage";
      this.btnBChannels.Id = 10;
      this.btnBChannels.Name = "btnBChannels";
      toolTipTitleItem6.Text = "B channels";
      toolTipItem6.LeftIndent = 6;
      toolTipItem6.Text = "Live view B channels usage.\r\nLive audio.";
      superToolTip6.Items.Add(toolTipTitleItem6);
      superToolTip6.Items.Add(toolTipItem6);
      this.btnBChannels.SuperTip = superToolTip6;
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 500;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // xtraTabControl1
      // 
      this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl1.Location = new System.Drawing.Point(0, 24);
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
      this.xtraTabControl1.Size = new System.Drawing.Size(807, 443);
      this.xtraTabControl1.TabIndex = 4;
      this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage8,
            this.xtraTabPage5,
            this.xtraTabPage7,
            this.xtraTabPage6});
      this.xtraTabControl1.Text = "xtraTabControl1";
      this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
      this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.monitorCtrl);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage1.Text = "Service management";
      // 
      // monitorCtrl
      // 
      this.monitorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.monitorCtrl.Location = new System.Drawing.Point(0, 0);
      this.monitorCtrl.Name = "monitorCtrl";
      this.monitorCtrl.Size = new System.Drawing.Size(798, 412);
      this.monitorCtrl.TabIndex = 0;
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.statsCtrl);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage2.Text = "Call statistics";
      // 
      // statsCtrl
      // 
      this.statsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.statsCtrl.Location = new System.Drawing.Point(0, 0);
      this.statsCtrl.Name = "statsCtrl";
      this.statsCtrl.Size = new System.Drawing.Size(798, 412);
      this.statsCtrl.TabIndex = 0;
      // 
      // xtraTabPage3
      // 
      this.xtraTabPage3.Controls.Add(this.q931Ctrl);
      this.xtraTabPage3.Name = "xtraTabPage3";
      this.xtraTabPage3.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage3.Text = "Q.931/Q.921 Analyzer";
      // 
      // q931Ctrl
      // 
      this.q931Ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.q931Ctrl.Location = new System.Drawing.Point(0, 0);
      this.q931Ctrl.Name = "q931Ctrl";
      this.q931Ctrl.Size = new System.Drawing.Size(798, 412);
      this.q931Ctrl.TabIndex = 0;
      // 
      // xtraTabPage4
      // 
      this.xtraTabPage4.Controls.Add(this.bChannelCtrl);
      this.xtraTabPage4.Name = "xtraTabPage4";
      this.xtraTabPage4.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage4.Text = "Monitor B-channels";
      // 
      // bChannelCtrl
      // 
      this.bChannelCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bChannelCtrl.Location = new System.Drawing.Point(0, 0);
      this.bChannelCtrl.Name = "bChannelCtrl";
      this.bChannelCtrl.Size = new System.Drawing.Size(798, 412);
      this.bChannelCtrl.TabIndex = 0;
      // 
      // xtraTabPage8
      // 
      this.xtraTabPage8.Controls.Add(this.callLogCtrl1);
      this.xtraTabPage8.Name = "xtraTabPage8";
      this.xtraTabPage8.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage8.Text = "Call Log";
      // 
      // callLogCtrl1
      // 
      this.callLogCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.callLogCtrl1.Location = new System.Drawing.Point(0, 0);
      this.callLogCtrl1.Name = "callLogCtrl1";
      this.callLogCtrl1.Size = new System.Drawing.Size(798, 412);
      this.callLogCtrl1.TabIndex = 0;
      // 
      // xtraTabPage5
      // 
      this.xtraTabPage5.Controls.Add(this.spaceCtrl);
      this.xtraTabPage5.Name = "xtraTabPage5";
      this.xtraTabPage5.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage5.Text = "Alerts";
      // 
      // spaceCtrl
      // 
      this.spaceCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.spaceCtrl.Location = new System.Drawing.Point(0, 0);
      this.spaceCtrl.Name = "spaceCtrl";
      this.spaceCtrl.Size = new System.Drawing.Size(798, 412);
      this.spaceCtrl.TabIndex = 0;
      // 
      // xtraTabPage7
      // 
      this.xtraTabPage7.Controls.Add(this.settingsCtrl1);
      this.xtraTabPage7.Name = "xtraTabPage7";
      this.xtraTabPage7.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage7.Text = "Settings";
      // 
      // settingsCtrl1
      // 
      this.settingsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.settingsCtrl1.Location = new System.Drawing.Point(0, 0);
      this.settingsCtrl1.Name = "settingsCtrl1";
      this.settingsCtrl1.Size = new System.Drawing.Size(798, 412);
      this.settingsCtrl1.TabIndex = 0;
      // 
      // xtraTabPage6
      // 
      this.xtraTabPage6.Controls.Add(this.linkLabel1);
      this.xtraTabPage6.Controls.Add(this.label2);
      this.xtraTabPage6.Controls.Add(this.lblVersion);
      this.xtraTabPage6.Controls.Add(this.label1);
      this.xtraTabPage6.Name = "xtraTabPage6";
      this.xtraTabPage6.Size = new System.Drawing.Size(798, 412);
      this.xtraTabPage6.Text = "About...";
      // 
      // linkLabel1
      // 
      this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.linkLabel1.Location = new System.Drawing.Point(6, 124);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new System.Drawing.Size(864, 23);
      this.linkLabel1.TabIndex = 3;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "www.callvendor.example";
      this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.Location = new System.Drawing.Point(6, 92);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(786, 23);
      this.label2.TabIndex = 2;
      this.label2.Text = "Copyright (c) Example Telecom Vendor, LLC 2010-2012";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblVersion
      // 
      this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblVersion.Location = new System.Drawing.Point(3, 60);
      this.lblVersion.Name = "lblVersion";
      this.lblVersion.Size = new System.Drawing.Size(867, 22);
      this.lblVersion.TabIndex = 1;
      this.lblVersion.Text = "v 1.0";
      this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label1.Location = new System.Drawing.Point(3, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(867, 36);
      this.label1.TabIndex = 0;
      this.label1.Text = "Call Processor";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(807, 492);
      this.Controls.Add(this.xtraTabControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "MainForm";
      this.Text = "Call Processor";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      this.xtraTabPage2.ResumeLayout(false);
      this.xtraTabPage3.ResumeLayout(false);
      this.xtraTabPage4.ResumeLayout(false);
      this.xtraTabPage8.ResumeLayout(false);
      this.xtraTabPage5.ResumeLayout(false);
      this.xtraTabPage7.ResumeLayout(false);
      this.xtraTabPage6.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem mnuExit;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem mnuAbout;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem btnMonitor;
        private DevExpress.XtraBars.BarButtonItem btnStatistics;
        private DevExpress.XtraBars.BarButtonItem btnQ931Live;
        private DevExpress.XtraBars.BarButtonItem btnServiceManagement;
        private DevExpress.XtraBars.BarButtonItem btnMonitorSpace;
        private DevExpress.XtraBars.BarButtonItem btnBChannels;
        private DevExpress.XtraBars.BarStaticItem itemServiceState;
        private DevExpress.XtraBars.BarStaticItem itemUdpRate;
        private DevExpress.XtraBars.BarStaticItem itemSenderIp;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private MonitorCtrl monitorCtrl;
        private StatsCtrl statsCtrl;
        private Q931Ctrl q931Ctrl;
        private BChannelCtrl bChannelCtrl;
        private SpaceCtrl spaceCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
    private DevExpress.XtraBars.BarStaticItem itemCallsState;
    private System.Windows.Forms.Label lblVersion;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
    private SettingsCtrl settingsCtrl1;
    private DevExpress.XtraBars.BarStaticItem itemDebug;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
    private CallLogCtrl callLogCtrl1;
  }
}
