namespace CallProcessor.Controls
{
	partial class CallLogCtrl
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlCalls = new DevExpress.XtraGrid.GridControl();
			this.gridViewCalls = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStopDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStopTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallDuration = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallingName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallingNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCalledName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCalledNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallReference = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCallDirection = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colActions = new DevExpress.XtraGrid.Columns.GridColumn();

			((System.ComponentModel.ISupportInitialize)(this.gridControlCalls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCalls)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlCalls
			// 
			this.gridControlCalls.Dock = System.Windows.Forms.DockStyle.Fill;
#pragma warning disable 612, 618
			this.gridControlCalls.EmbeddedNavigator.Name = "";
#pragma warning restore 612, 618
			this.gridControlCalls.Location = new System.Drawing.Point(0, 0);
			this.gridControlCalls.MainView = this.gridViewCalls;
			this.gridControlCalls.Name = "gridControlCalls";
			this.gridControlCalls.Size = new System.Drawing.Size(1070, 503);
			this.gridControlCalls.TabIndex = 0;
			this.gridControlCalls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCalls});
			this.gridControlCalls.MouseClick += gridControlCalls_MouseClick;
			this.gridControlCalls.MouseMove += gridControlCalls_MouseMove;
			// 
			// gridViewCalls
			// 
			this.gridViewCalls.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStartDate,
            this.colStartTime,
            this.colStopDate,
            this.colStopTime,
            this.colCallDuration,
            this.colCallingName,
            this.colCallingNumber,
            this.colCalledName,
            this.colCalledNumber,
            this.colCallReference,
            this.colCallDirection,
            this.colActions});
			this.gridViewCalls.GridControl = this.gridControlCalls;
			this.gridViewCalls.Name = "gridViewCalls";
			this.gridViewCalls.OptionsBehavior.Editable = false;
			this.gridViewCalls.OptionsView.ColumnAutoWidth = false;
			this.gridViewCalls.OptionsView.ShowAutoFilterRow = true;
			this.gridViewCalls.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridViewCalls_CustomDrawCell);
			this.gridViewCalls.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridViewCalls_CustomColumnDisplayText);
			// 
			// colStartDate
			// 
			this.colStartDate.Caption = "Start Date";
			this.colStartDate.DisplayFormat.FormatString = "d";
			this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartDate.FieldName = "accept_time";
			this.colStartDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colStartDate.Name = "colStartDate";
			this.colStartDate.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.colStartDate.Visible = true;
			this.colStartDate.VisibleIndex = 0;
			// 
			// colStartTime
			// 
			this.colStartTime.Caption = "Start Time";
			this.colStartTime.DisplayFormat.FormatString = "T";
			this.colStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartTime.FieldName = "accept_time";
			this.colStartTime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colStartTime.Name = "colStartTime";
			this.colStartTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.colStartTime.Visible = true;
			this.colStartTime.VisibleIndex = 1;
			// 
			// colStopDate
			// 
			this.colStopDate.Caption = "Stop Date";
			this.colStopDate.DisplayFormat.FormatString = "d";
			this.colStopDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStopDate.FieldName = "finish_time";
			this.colStopDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colStopDate.Name = "colStopDate";
			this.colStopDate.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.colStopDate.Visible = true;
			this.colStopDate.VisibleIndex = 2;
			// 
			// colStopTime
			// 
			this.colStopTime.Caption = "Stop Time";
			this.colStopTime.DisplayFormat.FormatString = "T";
			this.colStopTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStopTime.FieldName = "finish_time";
			this.colStopTime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colStopTime.Name = "colStopTime";
			this.colStopTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.colStopTime.Visible = true;
			this.colStopTime.VisibleIndex = 3;
			// 
			// colCallDuration
			// 
			this.colCallDuration.Caption = "Call duration";
			this.colCallDuration.FieldName = "Call_Duration";
			this.colCallDuration.Name = "colCallDuration";
			this.colCallDuration.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colCallDuration.OptionsFilter.AllowAutoFilter = false;
			this.colCallDuration.Visible = true;
			this.colCallDuration.VisibleIndex = 4;
			// 
			// colCallingName
			// 
			this.colCallingName.Caption = "Calling Name";
			this.colCallingName.FieldName = "Calling_Name";
			this.colCallingName.Name = "colCallingName";
			this.colCallingName.Visible = true;
			this.colCallingName.VisibleIndex = 5;
			// 
			// colCallingNumber
			// 
			this.colCallingNumber.Caption = "Calling Number";
			this.colCallingNumber.FieldName = "Calling_Number";
			this.colCallingNumber.Name = "colCallingNumber";
			this.colCallingNumber.Visible = true;
			this.colCallingNumber.VisibleIndex = 6;
			this.colCallingNumber.Width = 94;
			// 
			// colCalledName
			// 
			this.colCalledName.Caption = "Called Name";
			this.colCalledName.FieldName = "Called_Name";
			this.colCalledName.Name = "colCalledName";
			this.colCalledName.Visible = true;
			this.colCalledName.VisibleIndex = 7;
			// 
			// colCalledNumber
			// 
			this.colCalledNumber.Caption = "Called Number";
			this.colCalledNumber.FieldName = "Called_Number";
			this.colCalledNumber.Name = "colCalledNumber";
			this.colCalledNumber.Visible = true;
			this.colCalledNumber.VisibleIndex = 8;
			this.colCalledNumber.Width = 94;
			// 
			// colCallReference
			// 
			this.colCallReference.Caption = "Call Reference";
			this.colCallReference.FieldName = "call_ref";
			this.colCallReference.Name = "colCallReference";
			this.colCallReference.Visible = true;
			this.colCallReference.VisibleIndex = 9;
			this.colCallReference.Width = 98;
			// 
			// colCallDirection
			// 
			this.colCallDirection.AppearanceCell.Options.UseTextOptions = true;
			this.colCallDirection.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCallDirection.Caption = "Call Direction";
			this.colCallDirection.FieldName = "direction";
			this.colCallDirection.Name = "colCallDirection";
			this.colCallDirection.Visible = true;
			this.colCallDirection.VisibleIndex = 10;
			// 
			// colActions
			// 
			this.colActions.Name = "colActions";
			this.colActions.OptionsColumn.AllowEdit = false;
			this.colActions.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colActions.OptionsColumn.AllowMove = false;
			this.colActions.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colActions.OptionsFilter.AllowAutoFilter = false;
			this.colActions.OptionsFilter.AllowFilter = false;
			this.colActions.Visible = true;
			this.colActions.VisibleIndex = 11;
			this.colActions.Width = 84;
			// 
			// CallLogCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControlCalls);
			this.Name = "CallLogCtrl";
			this.Size = new System.Drawing.Size(1070, 503);
			((System.ComponentModel.ISupportInitialize)(this.gridControlCalls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCalls)).EndInit();
			this.ResumeLayout(false);

		}
		private DevExpress.XtraGrid.GridControl gridControlCalls;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewCalls;
		private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
		private DevExpress.XtraGrid.Columns.GridColumn colStopDate;
		private DevExpress.XtraGrid.Columns.GridColumn colStopTime;
		private DevExpress.XtraGrid.Columns.GridColumn colCallDuration;
		private DevExpress.XtraGrid.Columns.GridColumn colCallingName;
		private DevExpress.XtraGrid.Columns.GridColumn colCallingNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colCalledName;
		private DevExpress.XtraGrid.Columns.GridColumn colCalledNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colCallReference;
		private DevExpress.XtraGrid.Columns.GridColumn colCallDirection;
		private DevExpress.XtraGrid.Columns.GridColumn colActions;
	}
	#endregion
}
