namespace CallProcessor.Controls
{
	partial class StatsCtrl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvStats;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colA;
		private System.Windows.Forms.ColumnHeader colB;
		private System.Windows.Forms.Button btnResetStats;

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
			this.lvStats = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colA = new System.Windows.Forms.ColumnHeader();
			this.colB = new System.Windows.Forms.ColumnHeader();
			this.btnResetStats = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvStats
			// 
			this.lvStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colA,
            this.colB});
			this.lvStats.FullRowSelect = true;
			this.lvStats.GridLines = true;
			this.lvStats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvStats.Location = new System.Drawing.Point(16, 16);
			this.lvStats.Name = "lvStats";
			this.lvStats.Size = new System.Drawing.Size(360, 130);
			this.lvStats.TabIndex = 0;
			this.lvStats.UseCompatibleStateImageBehavior = false;
			this.lvStats.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			this.colName.Text = "";
			this.colName.Width = 120;
			// 
			// colA
			// 
			this.colA.Text = "A -> B";
			this.colA.Width = 110;
			// 
			// colB
			// 
			this.colB.Text = "B -> A";
			this.colB.Width = 110;
			// 
			// btnResetStats
			// 
			this.btnResetStats.Location = new System.Drawing.Point(16, 156);
			this.btnResetStats.Name = "btnResetStats";
			this.btnResetStats.Size = new System.Drawing.Size(120, 23);
			this.btnResetStats.TabIndex = 1;
			this.btnResetStats.Text = "Reset statistics";
			this.btnResetStats.UseVisualStyleBackColor = true;
			this.btnResetStats.Click += new System.EventHandler(this.btnResetStats_Click);
			// 
			// StatsCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnResetStats);
			this.Controls.Add(this.lvStats);
			this.Name = "StatsCtrl";
			this.Size = new System.Drawing.Size(400, 200);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
