using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace CallProcessor.Controls
{
	partial class BChannelCtrl
	{
		private System.Windows.Forms.Timer timer1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer timerFill;
		private GridControl channelsGrid;
		private GridView channelsGridView;
		private GridColumn colOnum;
		private GridColumn colCalNum;
		private GridColumn colCallName;
		private GridColumn colCalledNum;
		private GridColumn colCalledName;
		private GridColumn colDirection;
		private GridColumn colStatus;
		private GridColumn colDuration;
		private GridColumn colCalRef;
		private GridColumn colMonitor;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timerFill = new System.Windows.Forms.Timer(this.components);
			this.channelsGrid = new GridControl();
			this.channelsGridView = new GridView();
			this.colOnum = new GridColumn();
			this.colCalNum = new GridColumn();
			this.colCallName = new GridColumn();
			this.colCalledNum = new GridColumn();
			this.colCalledName = new GridColumn();
			this.colDirection = new GridColumn();
			this.colStatus = new GridColumn();
			this.colDuration = new GridColumn();
			this.colCalRef = new GridColumn();
			this.colMonitor = new GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.channelsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.channelsGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerFill
			// 
			this.timerFill.Interval = 3000;
			this.timerFill.Tick += new System.EventHandler(this.timerFill_Tick);
			// 
			// channelsGrid
			// 
			this.channelsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// channelsGrid.EmbeddedNavigator
			// 
			this.channelsGrid.EmbeddedNavigator.Name = "";
			this.channelsGrid.Location = new System.Drawing.Point(0, 0);
			this.channelsGrid.MainView = this.channelsGridView;
			this.channelsGrid.Name = "channelsGrid";
			this.channelsGrid.Size = new System.Drawing.Size(803, 392);
			this.channelsGrid.TabIndex = 18;
			this.channelsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.channelsGridView});
			this.channelsGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.channelsGrid_MouseClick);
			this.channelsGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.channelsGrid_MouseMove);
			// 
			// channelsGridView
			// 
			this.channelsGridView.Columns.AddRange(new GridColumn[] {
            this.colOnum,
            this.colCalNum,
            this.colCallName,
            this.colCalledNum,
            this.colCalledName,
            this.colDirection,
            this.colStatus,
            this.colDuration,
            this.colCalRef,
            this.colMonitor});
			this.channelsGridView.GridControl = this.channelsGrid;
			this.channelsGridView.Name = "channelsGridView";
			this.channelsGridView.OptionsBehavior.Editable = false;
			this.channelsGridView.OptionsCustomization.AllowGroup = false;
			this.channelsGridView.OptionsView.ColumnAutoWidth = false;
			this.channelsGridView.OptionsView.ShowGroupPanel = false;
			this.channelsGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.channelsGridView_CustomDrawCell);
			this.channelsGridView.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.channelsGridView_ColumnWidthChanged);
			// 
			// colOnum
			// 
			this.colOnum.Caption = "B-Channel";
			this.colOnum.FieldName = "Onum";
			this.colOnum.Name = "colOnum";
			this.colOnum.Visible = true;
			this.colOnum.VisibleIndex = 0;
			this.colOnum.Width = 59;
			// 
			// colCalNum
			// 
			this.colCalNum.Caption = "Calling number";
			this.colCalNum.FieldName = "CallingNum";
			this.colCalNum.Name = "colCalNum";
			this.colCalNum.Visible = true;
			this.colCalNum.VisibleIndex = 1;
			this.colCalNum.Width = 88;
			// 
			// colCallName
			// 
			this.colCallName.Caption = "Calling name";
			this.colCallName.FieldName = "CallingName";
			this.colCallName.Name = "colCallName";
			this.colCallName.Visible = true;
			this.colCallName.VisibleIndex = 2;
			// 
			// colCalledNum
			// 
			this.colCalledNum.Caption = "Called number";
			this.colCalledNum.FieldName = "CalledNum";
			this.colCalledNum.Name = "colCalledNum";
			this.colCalledNum.Visible = true;
			this.colCalledNum.VisibleIndex = 3;
			this.colCalledNum.Width = 90;
			// 
			// colCalledName
			// 
			this.colCalledName.Caption = "Called name";
			this.colCalledName.FieldName = "CalledName";
			this.colCalledName.Name = "colCalledName";
			this.colCalledName.Visible = true;
			this.colCalledName.VisibleIndex = 4;
			// 
			// colDirection
			// 
			this.colDirection.Caption = "Call Direction";
			this.colDirection.FieldName = "Direction";
			this.colDirection.Name = "colDirection";
			this.colDirection.Visible = true;
			this.colDirection.VisibleIndex = 5;
			this.colDirection.Width = 73;
			// 
			// colStatus
			// 
			this.colStatus.Caption = "Call status";
			this.colStatus.FieldName = "Status";
			this.colStatus.Name = "colStatus";
			this.colStatus.Visible = true;
			this.colStatus.VisibleIndex = 6;
			// 
			// colDuration
			// 
			this.colDuration.Caption = "Call Duration";
			this.colDuration.FieldName = "Duration";
			this.colDuration.Name = "colDuration";
			this.colDuration.Visible = true;
			this.colDuration.VisibleIndex = 7;
			this.colDuration.Width = 83;
			// 
			// colCalRef
			// 
			this.colCalRef.Caption = "Call reference";
			this.colCalRef.FieldName = "CallRef";
			this.colCalRef.Name = "colCalRef";
			this.colCalRef.Visible = true;
			this.colCalRef.VisibleIndex = 8;
			this.colCalRef.Width = 81;
			// 
			// colMonitor
			// 
			this.colMonitor.Caption = "Monitor audio";
			this.colMonitor.FieldName = "Monitor";
			this.colMonitor.Name = "colMonitor";
			this.colMonitor.Visible = true;
			this.colMonitor.VisibleIndex = 9;
			this.colMonitor.Width = 213;
			// 
			// BChannelCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.channelsGrid);
			this.Name = "BChannelCtrl";
			this.Size = new System.Drawing.Size(803, 392);
			this.Load += new System.EventHandler(this.BChannelCtrl_Load);
			((System.ComponentModel.ISupportInitialize)(this.channelsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.channelsGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
