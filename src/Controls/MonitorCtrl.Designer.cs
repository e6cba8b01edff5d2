namespace CallProcessor.Controls
{
	partial class MonitorCtrl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblServiceState;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblUptime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblAdapterIp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblPackets;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblMissed;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblWaiting;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblDChannel;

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
			this.label1 = new System.Windows.Forms.Label();
			this.lblServiceState = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblUptime = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblAdapterIp = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblPackets = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblMissed = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblWaiting = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblDChannel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Service:";
			// 
			// lblServiceState
			// 
			this.lblServiceState.Location = new System.Drawing.Point(140, 16);
			this.lblServiceState.Name = "lblServiceState";
			this.lblServiceState.Size = new System.Drawing.Size(200, 20);
			this.lblServiceState.TabIndex = 1;
			this.lblServiceState.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Uptime:";
			// 
			// lblUptime
			// 
			this.lblUptime.Location = new System.Drawing.Point(140, 40);
			this.lblUptime.Name = "lblUptime";
			this.lblUptime.Size = new System.Drawing.Size(200, 20);
			this.lblUptime.TabIndex = 3;
			this.lblUptime.Text = "0.00:00:00";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "T1 adapter IP:";
			// 
			// lblAdapterIp
			// 
			this.lblAdapterIp.Location = new System.Drawing.Point(140, 64);
			this.lblAdapterIp.Name = "lblAdapterIp";
			this.lblAdapterIp.Size = new System.Drawing.Size(200, 20);
			this.lblAdapterIp.TabIndex = 5;
			this.lblAdapterIp.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Packets received:";
			// 
			// lblPackets
			// 
			this.lblPackets.Location = new System.Drawing.Point(140, 88);
			this.lblPackets.Name = "lblPackets";
			this.lblPackets.Size = new System.Drawing.Size(200, 20);
			this.lblPackets.TabIndex = 7;
			this.lblPackets.Text = "0";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Packets missed:";
			// 
			// lblMissed
			// 
			this.lblMissed.Location = new System.Drawing.Point(140, 112);
			this.lblMissed.Name = "lblMissed";
			this.lblMissed.Size = new System.Drawing.Size(200, 20);
			this.lblMissed.TabIndex = 9;
			this.lblMissed.Text = "0";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 136);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "Packets waiting:";
			// 
			// lblWaiting
			// 
			this.lblWaiting.Location = new System.Drawing.Point(140, 136);
			this.lblWaiting.Name = "lblWaiting";
			this.lblWaiting.Size = new System.Drawing.Size(200, 20);
			this.lblWaiting.TabIndex = 11;
			this.lblWaiting.Text = "0";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 160);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "D channel:";
			// 
			// lblDChannel
			// 
			this.lblDChannel.Location = new System.Drawing.Point(140, 160);
			this.lblDChannel.Name = "lblDChannel";
			this.lblDChannel.Size = new System.Drawing.Size(200, 20);
			this.lblDChannel.TabIndex = 13;
			this.lblDChannel.Text = "";
			// 
			// MonitorCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblServiceState);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblUptime);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblAdapterIp);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblPackets);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblMissed);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblWaiting);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblDChannel);
			this.Name = "MonitorCtrl";
			this.Size = new System.Drawing.Size(400, 190);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
