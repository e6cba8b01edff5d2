namespace CallProcessor.Controls {
    partial class SettingsCtrl {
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
        private void InitializeComponent() {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.maxCallRecFileSize = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.editCallRecFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.chkCallRecEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rawMaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.editRawFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.chkRawLogEnabled = new System.Windows.Forms.CheckBox();
            this.gbQ931 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.q931MaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.editQ931Folder = new DevExpress.XtraEditors.ButtonEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.chkQ931Enabled = new System.Windows.Forms.CheckBox();
            this.portNumber = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pcapMaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.editPcapFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.chkPcapEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCallRecFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCallRecFolder.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rawMaxFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRawFolder.Properties)).BeginInit();
            this.gbQ931.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.q931MaxFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQ931Folder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portNumber)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcapMaxFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPcapFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(89, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(8, 439);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 30;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.maxCallRecFileSize);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.editCallRecFolder);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.chkCallRecEnabled);
            this.groupBox2.Location = new System.Drawing.Point(5, 335);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(648, 98);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Calls recording";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "MB (0-unlimited)";
            // 
            // maxCallRecFileSize
            // 
            this.maxCallRecFileSize.Enabled = false;
            this.maxCallRecFileSize.Location = new System.Drawing.Point(107, 66);
            this.maxCallRecFileSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.maxCallRecFileSize.Name = "maxCallRecFileSize";
            this.maxCallRecFileSize.Size = new System.Drawing.Size(67, 20);
            this.maxCallRecFileSize.TabIndex = 4;
            this.maxCallRecFileSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxCallRecFileSize.ValueChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Maximum file size:";
            // 
            // editCallRecFolder
            // 
            this.editCallRecFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editCallRecFolder.Enabled = false;
            this.editCallRecFolder.Location = new System.Drawing.Point(107, 40);
            this.editCallRecFolder.Name = "editCallRecFolder";
            this.editCallRecFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editCallRecFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.editCallRecFolder.Size = new System.Drawing.Size(535, 20);
            this.editCallRecFolder.TabIndex = 2;
            this.editCallRecFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editCallRecFolder_ButtonClick);
            this.editCallRecFolder.TextChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(62, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Folder:";
            // 
            // chkCallRecEnabled
            // 
            this.chkCallRecEnabled.AutoSize = true;
            this.chkCallRecEnabled.Checked = true;
            this.chkCallRecEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCallRecEnabled.Location = new System.Drawing.Point(13, 19);
            this.chkCallRecEnabled.Name = "chkCallRecEnabled";
            this.chkCallRecEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkCallRecEnabled.TabIndex = 0;
            this.chkCallRecEnabled.Text = "Enabled";
            this.chkCallRecEnabled.UseVisualStyleBackColor = true;
            this.chkCallRecEnabled.CheckedChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.rawMaxFileSize);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.editRawFolder);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chkRawLogEnabled);
            this.groupBox1.Location = new System.Drawing.Point(5, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 98);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RAW logging";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "MB (0-unlimited)";
            // 
            // rawMaxFileSize
            // 
            this.rawMaxFileSize.Enabled = false;
            this.rawMaxFileSize.Location = new System.Drawing.Point(107, 66);
            this.rawMaxFileSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.rawMaxFileSize.Name = "rawMaxFileSize";
            this.rawMaxFileSize.Size = new System.Drawing.Size(67, 20);
            this.rawMaxFileSize.TabIndex = 4;
            this.rawMaxFileSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.rawMaxFileSize.ValueChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Maximum file size:";
            // 
            // editRawFolder
            // 
            this.editRawFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editRawFolder.Enabled = false;
            this.editRawFolder.Location = new System.Drawing.Point(107, 40);
            this.editRawFolder.Name = "editRawFolder";
            this.editRawFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editRawFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.editRawFolder.Size = new System.Drawing.Size(535, 20);
            this.editRawFolder.TabIndex = 2;
            this.editRawFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editRawFolder_ButtonClick);
            this.editRawFolder.TextChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(62, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Folder:";
            // 
            // chkRawLogEnabled
            // 
            this.chkRawLogEnabled.AutoSize = true;
            this.chkRawLogEnabled.Checked = true;
            this.chkRawLogEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRawLogEnabled.Location = new System.Drawing.Point(13, 19);
            this.chkRawLogEnabled.Name = "chkRawLogEnabled";
            this.chkRawLogEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkRawLogEnabled.TabIndex = 0;
            this.chkRawLogEnabled.Text = "Enabled";
            this.chkRawLogEnabled.UseVisualStyleBackColor = true;
            this.chkRawLogEnabled.CheckedChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // gbQ931
            // 
            this.gbQ931.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQ931.Controls.Add(this.label5);
            this.gbQ931.Controls.Add(this.q931MaxFileSize);
            this.gbQ931.Controls.Add(this.label4);
            this.gbQ931.Controls.Add(this.editQ931Folder);
            this.gbQ931.Controls.Add(this.label3);
            this.gbQ931.Controls.Add(this.chkQ931Enabled);
            this.gbQ931.Location = new System.Drawing.Point(5, 132);
            this.gbQ931.Name = "gbQ931";
            this.gbQ931.Size = new System.Drawing.Size(648, 98);
            this.gbQ931.TabIndex = 27;
            this.gbQ931.TabStop = false;
            this.gbQ931.Text = "Q.931 logging";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "MB (0-unlimited)";
            // 
            // q931MaxFileSize
            // 
            this.q931MaxFileSize.Enabled = false;
            this.q931MaxFileSize.Location = new System.Drawing.Point(107, 66);
            this.q931MaxFileSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.q931MaxFileSize.Name = "q931MaxFileSize";
            this.q931MaxFileSize.Size = new System.Drawing.Size(67, 20);
            this.q931MaxFileSize.TabIndex = 4;
            this.q931MaxFileSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.q931MaxFileSize.ValueChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Maximum file size:";
            // 
            // editQ931Folder
            // 
            this.editQ931Folder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editQ931Folder.Enabled = false;
            this.editQ931Folder.Location = new System.Drawing.Point(107, 40);
            this.editQ931Folder.Name = "editQ931Folder";
            this.editQ931Folder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editQ931Folder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.editQ931Folder.Size = new System.Drawing.Size(535, 20);
            this.editQ931Folder.TabIndex = 2;
            this.editQ931Folder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editQ931Folder_ButtonClick);
            this.editQ931Folder.TextChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Folder:";
            // 
            // chkQ931Enabled
            // 
            this.chkQ931Enabled.AutoSize = true;
            this.chkQ931Enabled.Checked = true;
            this.chkQ931Enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkQ931Enabled.Location = new System.Drawing.Point(13, 19);
            this.chkQ931Enabled.Name = "chkQ931Enabled";
            this.chkQ931Enabled.Size = new System.Drawing.Size(65, 17);
            this.chkQ931Enabled.TabIndex = 0;
            this.chkQ931Enabled.Text = "Enabled";
            this.chkQ931Enabled.UseVisualStyleBackColor = true;
            this.chkQ931Enabled.CheckedChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // portNumber
            // 
            this.portNumber.Location = new System.Drawing.Point(73, 3);
            this.portNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portNumber.Name = "portNumber";
            this.portNumber.Size = new System.Drawing.Size(120, 20);
            this.portNumber.TabIndex = 26;
            this.portNumber.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.portNumber.ValueChanged += new System.EventHandler(this.portNumber_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "UDP port:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.pcapMaxFileSize);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.editPcapFolder);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.chkPcapEnabled);
            this.groupBox3.Location = new System.Drawing.Point(5, 236);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(648, 98);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pcap logging";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(180, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "MB (0-unlimited)";
            // 
            // pcapMaxFileSize
            // 
            this.pcapMaxFileSize.Enabled = false;
            this.pcapMaxFileSize.Location = new System.Drawing.Point(107, 66);
            this.pcapMaxFileSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.pcapMaxFileSize.Name = "pcapMaxFileSize";
            this.pcapMaxFileSize.Size = new System.Drawing.Size(67, 20);
            this.pcapMaxFileSize.TabIndex = 4;
            this.pcapMaxFileSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.pcapMaxFileSize.ValueChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Maximum file size:";
            // 
            // editPcapFolder
            // 
            this.editPcapFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editPcapFolder.Enabled = false;
            this.editPcapFolder.Location = new System.Drawing.Point(107, 40);
            this.editPcapFolder.Name = "editPcapFolder";
            this.editPcapFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editPcapFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.editPcapFolder.Size = new System.Drawing.Size(535, 20);
            this.editPcapFolder.TabIndex = 2;
            this.editPcapFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editPcapFolder_ButtonClick);
            this.editPcapFolder.TextChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(62, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Folder:";
            // 
            // chkPcapEnabled
            // 
            this.chkPcapEnabled.AutoSize = true;
            this.chkPcapEnabled.Checked = true;
            this.chkPcapEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPcapEnabled.Location = new System.Drawing.Point(13, 19);
            this.chkPcapEnabled.Name = "chkPcapEnabled";
            this.chkPcapEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkPcapEnabled.TabIndex = 0;
            this.chkPcapEnabled.Text = "Enabled";
            this.chkPcapEnabled.UseVisualStyleBackColor = true;
            this.chkPcapEnabled.CheckedChanged += new System.EventHandler(this.paramField_ValueChanged);
            // 
            // SettingsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbQ931);
            this.Controls.Add(this.portNumber);
            this.Controls.Add(this.label12);
            this.Name = "SettingsCtrl";
            this.Size = new System.Drawing.Size(662, 482);
            this.Load += new System.EventHandler(this.SettingsCtrl_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxCallRecFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCallRecFolder.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rawMaxFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRawFolder.Properties)).EndInit();
            this.gbQ931.ResumeLayout(false);
            this.gbQ931.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.q931MaxFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQ931Folder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portNumber)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcapMaxFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPcapFolder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown maxCallRecFileSize;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.ButtonEdit editCallRecFolder;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkCallRecEnabled;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown rawMaxFileSize;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ButtonEdit editRawFolder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkRawLogEnabled;
        private System.Windows.Forms.GroupBox gbQ931;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown q931MaxFileSize;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.ButtonEdit editQ931Folder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkQ931Enabled;
        private System.Windows.Forms.NumericUpDown portNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown pcapMaxFileSize;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ButtonEdit editPcapFolder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkPcapEnabled;
    }
}
