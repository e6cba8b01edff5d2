namespace CallProcessor.Controls
{
	partial class Q931Ctrl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DoubleBufferedListBox lstTrace;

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
			this.lstTrace = new DoubleBufferedListBox();
			this.SuspendLayout();
			// 
			// lstTrace
			// 
			this.lstTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstTrace.FormattingEnabled = true;
			this.lstTrace.HorizontalScrollbar = true;
			this.lstTrace.IntegralHeight = false;
			this.lstTrace.Location = new System.Drawing.Point(0, 0);
			this.lstTrace.Name = "lstTrace";
			this.lstTrace.Size = new System.Drawing.Size(798, 412);
			this.lstTrace.TabIndex = 0;
			// 
			// Q931Ctrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lstTrace);
			this.Name = "Q931Ctrl";
			this.Size = new System.Drawing.Size(798, 412);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
