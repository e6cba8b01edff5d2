/*
 * Provides a settings panel for disk-space and inactivity email alerts, and for deleting the
 * oldest recorded calls when free space runs low. LoadSettings reads values from the SQLite
 * settings through SettingsUtil, turns stored byte counts into a number plus a KB/MB/GB unit, and
 * shows the free space on the drives that hold the log folders. Every edit goes through
 * field_ValueChanged, which marks the panel changed and enables Apply and Cancel. Apply converts
 * the levels back to bytes and either sends SET commands plus RELOADALERTS to the running service
 * or writes the values straight to the database, while Cancel reloads from the database. The
 * parent form must be a MainForm, since its Dbc, ServiceIsRunning and sendCommand are used
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using CallProcessor.Util;

namespace CallProcessor.Controls
{
    public class SpaceCtrl : UserControl
    {

        internal static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SpaceCtrl));

        private IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkSendNotifications;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkSmtpAuth;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOldestKb;
        private System.Windows.Forms.NumericUpDown edtOldestLevel;
        private System.Windows.Forms.CheckBox chkDeleteOldest;
        private System.Windows.Forms.ComboBox cmbEmailKb;
        private System.Windows.Forms.NumericUpDown edtEmailLevel;
        private System.Windows.Forms.Label lblCurrentSpace;
        private System.Windows.Forms.Button btnTestEmail;
        private System.Windows.Forms.NumericUpDown edtMaxNoActivity;
        private System.Windows.Forms.CheckBox chkAlertNoActivity;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Backing field for Changed, set by every edit handler and cleared after a load or a
        /// successful apply.
        /// </summary>
        private Boolean changed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCurrentSpace = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbOldestKb = new System.Windows.Forms.ComboBox();
            this.edtOldestLevel = new System.Windows.Forms.NumericUpDown();
            this.chkDeleteOldest = new System.Windows.Forms.CheckBox();
            this.cmbEmailKb = new System.Windows.Forms.ComboBox();
            this.edtEmailLevel = new System.Windows.Forms.NumericUpDown();
            this.chkSendNotifications = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnTestEmail = new System.Windows.Forms.Button();
            this.chkSmtpAuth = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.edtMaxNoActivity = new System.Windows.Forms.NumericUpDown();
            this.chkAlertNoActivity = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOldestLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmailLevel)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxNoActivity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblCurrentSpace);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbOldestKb);
            this.groupBox1.Controls.Add(this.edtOldestLevel);
            this.groupBox1.Controls.Add(this.chkDeleteOldest);
            this.groupBox1.Controls.Add(this.cmbEmailKb);
            this.groupBox1.Controls.Add(this.edtEmailLevel);
            this.groupBox1.Controls.Add(this.chkSendNotifications);
            this.groupBox1.Location = new System.Drawing.Point(12, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 161);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Disk Space Management";
            // 
            // lblCurrentSpace
            // 
            this.lblCurrentSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCurrentSpace.Location = new System.Drawing.Point(137, 89);
            this.lblCurrentSpace.Name = "lblCurrentSpace";
            this.lblCurrentSpace.Size = new System.Drawing.Size(465, 54);
            this.lblCurrentSpace.TabIndex = 26;
            this.lblCurrentSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Current free disk space:";
            // 
            // cmbOldestKb
            // 
            this.cmbOldestKb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOldestKb.FormattingEnabled = true;
            this.cmbOldestKb.Items.AddRange(new object[] {
            "KB",
            "MB",
            "GB"});
            this.cmbOldestKb.Location = new System.Drawing.Point(343, 49);
            this.cmbOldestKb.Name = "cmbOldestKb";
            this.cmbOldestKb.Size = new System.Drawing.Size(53, 21);
            this.cmbOldestKb.TabIndex = 24;
            this.cmbOldestKb.SelectedIndexChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // edtOldestLevel
            // 
            this.edtOldestLevel.Location = new System.Drawing.Point(238, 49);
            this.edtOldestLevel.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtOldestLevel.Name = "edtOldestLevel";
            this.edtOldestLevel.Size = new System.Drawing.Size(99, 20);
            this.edtOldestLevel.TabIndex = 23;
            this.edtOldestLevel.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // chkDeleteOldest
            // 
            this.chkDeleteOldest.AutoSize = true;
            this.chkDeleteOldest.Location = new System.Drawing.Point(15, 44);
            this.chkDeleteOldest.Name = "chkDeleteOldest";
            this.chkDeleteOldest.Size = new System.Drawing.Size(184, 30);
            this.chkDeleteOldest.TabIndex = 22;
            this.chkDeleteOldest.Text = "Delete oldest day's recorded calls\r\nif free disk space fall below:";
            this.chkDeleteOldest.UseVisualStyleBackColor = true;
            this.chkDeleteOldest.CheckedChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // cmbEmailKb
            // 
            this.cmbEmailKb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmailKb.FormattingEnabled = true;
            this.cmbEmailKb.Items.AddRange(new object[] {
            "KB",
            "MB",
            "GB"});
            this.cmbEmailKb.Location = new System.Drawing.Point(343, 13);
            this.cmbEmailKb.Name = "cmbEmailKb";
            this.cmbEmailKb.Size = new System.Drawing.Size(53, 21);
            this.cmbEmailKb.TabIndex = 21;
            this.cmbEmailKb.SelectedIndexChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // edtEmailLevel
            // 
            this.edtEmailLevel.Location = new System.Drawing.Point(238, 13);
            this.edtEmailLevel.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtEmailLevel.Name = "edtEmailLevel";
            this.edtEmailLevel.Size = new System.Drawing.Size(99, 20);
            this.edtEmailLevel.TabIndex = 20;
            this.edtEmailLevel.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // chkSendNotifications
            // 
            this.chkSendNotifications.AutoSize = true;
            this.chkSendNotifications.Checked = true;
            this.chkSendNotifications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendNotifications.Location = new System.Drawing.Point(15, 16);
            this.chkSendNotifications.Name = "chkSendNotifications";
            this.chkSendNotifications.Size = new System.Drawing.Size(217, 17);
            this.chkSendNotifications.TabIndex = 0;
            this.chkSendNotifications.Text = "Send email alert if free space falls below:";
            this.chkSendNotifications.UseVisualStyleBackColor = true;
            this.chkSendNotifications.CheckedChanged += new System.EventHandler(this.chkSendNotifications_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnTestEmail);
            this.groupBox2.Controls.Add(this.chkSmtpAuth);
            this.groupBox2.Controls.Add(this.txtPassword);
            this.groupBox2.Controls.Add(this.txtUsername);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtSmtpServer);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtEmail);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(15, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(614, 105);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SMTP settings";
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.Location = new System.Drawing.Point(36, 76);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(248, 23);
            this.btnTestEmail.TabIndex = 27;
            this.btnTestEmail.Text = "Send test e-mail";
            this.btnTestEmail.UseVisualStyleBackColor = true;
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            // 
            // chkSmtpAuth
            // 
            this.chkSmtpAuth.AutoSize = true;
            this.chkSmtpAuth.Checked = true;
            this.chkSmtpAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSmtpAuth.Location = new System.Drawing.Point(308, 19);
            this.chkSmtpAuth.Name = "chkSmtpAuth";
            this.chkSmtpAuth.Size = new System.Drawing.Size(126, 17);
            this.chkSmtpAuth.TabIndex = 9;
            this.chkSmtpAuth.Text = "SMTP authentication";
            this.chkSmtpAuth.UseVisualStyleBackColor = true;
            this.chkSmtpAuth.CheckedChanged += new System.EventHandler(this.chkSmtpAuth_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(400, 73);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(134, 20);
            this.txtPassword.TabIndex = 8;
            this.txtPassword.Text = "password";
            this.txtPassword.TextChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(400, 47);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(134, 20);
            this.txtUsername.TabIndex = 7;
            this.txtUsername.Text = "username";
            this.txtUsername.TextChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(305, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "SMTP password:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(305, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SMTP username:";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(114, 50);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(170, 20);
            this.txtSmtpServer.TabIndex = 4;
            this.txtSmtpServer.Text = "192.168.1.4";
            this.txtSmtpServer.TextChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "SMTP server:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(114, 19);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(170, 20);
            this.txtEmail.TabIndex = 2;
            this.txtEmail.Text = "alerts@mail.example";
            this.txtEmail.TextChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Send email alerts to:";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(24, 304);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(119, 303);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edtMaxNoActivity
            // 
            this.edtMaxNoActivity.Location = new System.Drawing.Point(250, 112);
            this.edtMaxNoActivity.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtMaxNoActivity.Name = "edtMaxNoActivity";
            this.edtMaxNoActivity.Size = new System.Drawing.Size(99, 20);
            this.edtMaxNoActivity.TabIndex = 22;
            this.edtMaxNoActivity.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // chkAlertNoActivity
            // 
            this.chkAlertNoActivity.AutoSize = true;
            this.chkAlertNoActivity.Checked = true;
            this.chkAlertNoActivity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAlertNoActivity.Location = new System.Drawing.Point(27, 113);
            this.chkAlertNoActivity.Name = "chkAlertNoActivity";
            this.chkAlertNoActivity.Size = new System.Drawing.Size(217, 17);
            this.chkAlertNoActivity.TabIndex = 21;
            this.chkAlertNoActivity.Text = "Send email alert if there's no packets for:";
            this.chkAlertNoActivity.UseVisualStyleBackColor = true;
            this.chkAlertNoActivity.CheckedChanged += new System.EventHandler(this.chkSendNotifications_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(352, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "minutes";
            // 
            // SpaceCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.edtMaxNoActivity);
            this.Controls.Add(this.chkAlertNoActivity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "SpaceCtrl";
            this.Size = new System.Drawing.Size(633, 341);
            this.Load += new System.EventHandler(this.SpaceCtrl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOldestLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmailLevel)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxNoActivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Hooks the inner TextBox of a NumericUpDown so that typing marks the panel changed at
        /// once, since ValueChanged fires only when the typed value is committed, for example on
        /// leaving the box. Every TextBox child found gets the same handler.
        /// </summary>
        private void findTextControl(NumericUpDown control)
        {
            foreach (object child in control.Controls)
            {
                if (child is TextBox)
                {
                    ((TextBox)child).TextChanged += new EventHandler(field_ValueChanged);
                }
            }
        }

        public SpaceCtrl()
        {
            InitializeComponent();
            // Only the two free-space level editors are hooked this way; edtMaxNoActivity reports
            // through ValueChanged alone.
            findTextControl(edtEmailLevel);
            findTextControl(edtOldestLevel);
        }

        /// <summary>
        /// True once any field has been edited since the last load or successful apply;
        /// btnTestEmail_Click uses it to offer applying first.
        /// </summary>
        public Boolean Changed {
            get { return changed; }
            private set { changed = value; }
        }

        /// <summary>
        /// Fills every field from the database and then resets the changed state. Assigning
        /// Checked, Text and Value raises the edit handlers, so Changed and the buttons are reset
        /// at the end rather than the start. If a read throws, the fields after it keep their old
        /// values, the error is logged and shown, and the panel is still marked unchanged.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                // The cast throws if the control is not hosted on a MainForm, and the catch below
                // handles that. A null connection disables the whole panel, and the early return
                // skips the reset of Changed and the buttons.
                SQLiteConnection dbc = ((MainForm)ParentForm).Dbc;
                if (dbc == null) {
                    Enabled = false;
                    return;
                }

                chkSendNotifications.Checked = SettingsUtil.getBoolVal(dbc, "space_monitor_email_notify");
                chkSmtpAuth.Checked = SettingsUtil.getBoolVal(dbc, "space_monitor_smtp_auth");
                chkDeleteOldest.Checked = SettingsUtil.getBoolVal(dbc, "space_monitor_delete_oldest");
                txtEmail.Text = SettingsUtil.getStrVal(dbc, "space_monitor_email");
                txtSmtpServer.Text = SettingsUtil.getStrVal(dbc, "space_monitor_smtp_server");
                txtUsername.Text = SettingsUtil.getStrVal(dbc, "space_monitor_username");
                txtPassword.Text = SettingsUtil.getStrVal(dbc, "space_monitor_password");

                // Level defaults are in bytes: 2147483648 is 2 GB, and 200 * 1024 * 1024 is
                // 209715200, which the second loop below turns into 204800 and then 200 with unit
                // index 1, shown as 200 MB.
                Int64 triggerLevel = SettingsUtil.getLongVal(dbc, "space_monitor_email_level", 2147483648L);
                Int64 clearLevel = SettingsUtil.getLongVal(dbc, "space_monitor_delete_level", 200 * 1024 * 1024);
                chkAlertNoActivity.Checked = SettingsUtil.getBoolVal(dbc, "alert_no_activity");
                edtMaxNoActivity.Value = SettingsUtil.getIntVal(dbc, "max_no_activity", 5);

                int unitIndex = -1;
                // Scale the stored byte count down to the largest unit that keeps it above 1024,
                // at most GB. unitIndex -1 means no division happened and leaves the combo box
                // with no selection. Example: the default 2147483648 becomes 2097152 (0), 2048
                // (1), 2 (2), shown as 2 GB. Only whole units are taken, so 1536 MB stays 1536 MB
                // and saving it back keeps the value.
                while (triggerLevel > 1024 && triggerLevel % 1024 == 0 && unitIndex < 2)
                {
                    triggerLevel = triggerLevel / 1024;
                    unitIndex++;
                }
                // The value must be within 0..99999 or NumericUpDown throws. Values that stay
                // above 99999 after the divisions (over about 97 TB, or a byte count that whole
                // units do not bring that low) end up in the catch block.
                edtEmailLevel.Value = triggerLevel;
                // unitIndex follows the KB, MB, GB item order of the combo box; -1 clears the
                // selection, which Apply treats as plain bytes.
                cmbEmailKb.SelectedIndex = unitIndex;

                // Same scaling as the alert level, applied to the deletion threshold.
                unitIndex = -1;
                while (clearLevel > 1024 && clearLevel % 1024 == 0 && unitIndex < 2)
                {
                    clearLevel = clearLevel / 1024;
                    unitIndex++;
                }
                edtOldestLevel.Value = clearLevel;
                cmbOldestKb.SelectedIndex = unitIndex;

                // Runs after the fields are set, and LoadDrives catches free-space errors per
                // drive, so an unreadable drive does not reach the catch below.
                LoadDrives(dbc);
            }
            catch (Exception e)
            {
                log.Error("Error loading alert settings: " + e.Message, e);
                MessageBox.Show("Error loading alert settings!");
            }
            Changed = false;
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Lists free space for each distinct drive that holds the raw, Q.931 or WAV log folder,
        /// skipping folders that are null. The drive is the first character of the folder path,
        /// lower-cased so duplicates are found, which makes "D:\logs" and "d:\wav" both count as
        /// drive d. Entries are shown upper-cased, joined by ", ", with the size text produced by
        /// Win32Util.getSizeStr.
        /// </summary>
        private void LoadDrives(SQLiteConnection dbc) {
            string rawDir = SettingsUtil.getStrVal(dbc, "raw_log_folder");
            string q931Dir = SettingsUtil.getStrVal(dbc, "q931_log_folder");
            string wavDir = SettingsUtil.getStrVal(dbc, "wav_log_folder");
            List<string> drives = new List<string>();
            if (rawDir != null) {
                drives.Add(rawDir.Substring(0, 1).ToLower());
            }
            string drive;
            if (q931Dir != null) {
                drive = q931Dir.Substring(0, 1).ToLower();
                if (!drives.Contains(drive)) {
                    drives.Add(drive);
                }
            }
            if (wavDir != null) {
                drive = wavDir.Substring(0, 1).ToLower();
                if (!drives.Contains(drive)) {
                    drives.Add(drive);
                }
            }
            lblCurrentSpace.Text = "";
            foreach (string d in drives) {
                if (lblCurrentSpace.Text.Length > 0) {
                    lblCurrentSpace.Text += ", ";
                }
                string space;
                // A drive that cannot be read gets an error text in its place instead of aborting
                // the rest of the list.
                try {
                    DriveInfo di = new DriveInfo(d);
                    space = d.ToUpper() + ": " + Win32Util.getSizeStr(di.AvailableFreeSpace);
                } catch (Exception e) {
                    space = d.ToUpper() + ": error reading free space";
                    log.Error("Error reading free space", e);
                }
                lblCurrentSpace.Text += space;
            }
        }

        /// <summary>
        /// Shared by both alert check boxes. The email and SMTP fields stay enabled while either
        /// kind of alert is on, and the credential boxes also need SMTP authentication checked. It
        /// then marks the panel changed like any other edit.
        /// </summary>
        private void chkSendNotifications_CheckedChanged(object sender, EventArgs e) {
            txtEmail.Enabled = chkSendNotifications.Checked || chkAlertNoActivity.Checked;
            txtSmtpServer.Enabled = txtEmail.Enabled;
            chkSmtpAuth.Enabled = txtEmail.Enabled;
            txtUsername.Enabled = txtEmail.Enabled && chkSmtpAuth.Checked;
            txtPassword.Enabled = txtEmail.Enabled && chkSmtpAuth.Checked;
            field_ValueChanged(sender, e);
        }

        /// <summary>
        /// Credentials are enabled only when the email fields are too, so with both alerts
        /// unchecked they stay disabled whatever this box says.
        /// </summary>
        private void chkSmtpAuth_CheckedChanged(object sender, EventArgs e) {
            txtUsername.Enabled = txtEmail.Enabled && chkSmtpAuth.Checked;
            txtPassword.Enabled = txtEmail.Enabled && chkSmtpAuth.Checked;
            field_ValueChanged(sender, e);
        }

        private void SpaceCtrl_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// The single edit handler wired to every field; it flags the change and enables Apply and
        /// Cancel.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e) {
            Changed = true;
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Saves the on-screen values under the same keys LoadSettings reads. Any exception, from a
        /// SET command or a database write partway through, is logged and shown and leaves Changed
        /// set so the user can retry; values written before the failure stay written.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // While the service runs, settings go to it as "SET key value" commands, followed
                // by RELOADALERTS so it picks them up; otherwise they are written to the database
                // directly.
                if (((MainForm)ParentForm).ServiceIsRunning) {
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_email_notify " + (chkSendNotifications.Checked ? "1" : "0"));
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_smtp_auth " + (chkSmtpAuth.Checked ? "1" : "0"));
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_delete_oldest " + (chkDeleteOldest.Checked ? "1" : "0"));
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_email " + txtEmail.Text.Trim());
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_smtp_server " + txtSmtpServer.Text.Trim());
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_username " + txtUsername.Text.Trim());
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_password " + txtPassword.Text.Trim());
                    ((MainForm)ParentForm).sendCommand("SET alert_no_activity " + (chkAlertNoActivity.Checked ? "1" : "0"));
                    ((MainForm)ParentForm).sendCommand("SET max_no_activity " + ((Int32)edtMaxNoActivity.Value));

                    // Converts back to bytes by multiplying by 1024 once per unit step: index -1
                    // leaves bytes, 0 (KB) multiplies once, 2 (GB) three times. For example 2 GB
                    // becomes 2 * 1024^3 = 2147483648, and the largest entry, 99999 GB, still fits
                    // in Int64.
                    Int64 triggerLevel = (Int64)edtEmailLevel.Value;
                    for (Int32 i = 0; i <= cmbEmailKb.SelectedIndex; i++)
                    {
                        triggerLevel*=1024;
                    }
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_email_level " + triggerLevel);

                    Int64 clearLevel = (Int64)edtOldestLevel.Value;
                    for (Int32 i = 0; i <= cmbOldestKb.SelectedIndex; i++)
                    {
                        clearLevel *= 1024;
                    }
                    ((MainForm)ParentForm).sendCommand("SET space_monitor_delete_level " + clearLevel);
                    ((MainForm)ParentForm).sendCommand("RELOADALERTS");
                } else {
                    SQLiteConnection dbc = ((MainForm)ParentForm).Dbc;
                    SettingsUtil.updateSetting(dbc, "space_monitor_email_notify", chkSendNotifications.Checked ? "1" : "0");
                    SettingsUtil.updateSetting(dbc, "space_monitor_smtp_auth", chkSmtpAuth.Checked ? "1" : "0");
                    SettingsUtil.updateSetting(dbc, "space_monitor_delete_oldest", chkDeleteOldest.Checked ? "1" : "0");
                    SettingsUtil.updateSetting(dbc, "space_monitor_email", txtEmail.Text.Trim());
                    SettingsUtil.updateSetting(dbc, "space_monitor_smtp_server", txtSmtpServer.Text.Trim());
                    SettingsUtil.updateSetting(dbc, "space_monitor_username", txtUsername.Text.Trim());
                    SettingsUtil.updateSetting(dbc, "space_monitor_password", txtPassword.Text.Trim());
                    SettingsUtil.updateSetting(dbc, "alert_no_activity", chkAlertNoActivity.Checked ? "1" : "0");
                    SettingsUtil.updateSetting(dbc, "max_no_activity", ((Int32)edtMaxNoActivity.Value).ToString());

                    // Same unit conversion as in the service branch.
                    Int64 triggerLevel = (Int64)edtEmailLevel.Value;
                    for (Int32 i = 0; i <= cmbEmailKb.SelectedIndex; i++) {
                        triggerLevel *= 1024;
                    }
                    SettingsUtil.updateSetting(dbc, "space_monitor_email_level", triggerLevel.ToString());

                    Int64 clearLevel = (Int64)edtOldestLevel.Value;
                    for (Int32 i = 0; i <= cmbOldestKb.SelectedIndex; i++) {
                        clearLevel *= 1024;
                    }
                    SettingsUtil.updateSetting(dbc, "space_monitor_delete_level", clearLevel.ToString());
                }

                // Reached only when every write succeeded.
                Changed = false;
                btnApply.Enabled = false;
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                log.Error("Error saving alert settings: " + ex.Message, ex);
                MessageBox.Show("Error saving alert settings!");
            }
        }

        /// <summary>
        /// Discards edits by rereading all values from the database.
        /// </summary>
        public void Cancel()
        {
            LoadSettings();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Asks the service to send a test email using its stored settings. Unsaved edits are
        /// therefore offered for applying first; No tests the previously saved values, and Cancel
        /// aborts.
        /// </summary>
        private void btnTestEmail_Click(object sender, EventArgs e)
        {
            if (Changed) {
                DialogResult res = MessageBox.Show("Settings were changed. Do you want to apply your changes first?", 
                        "Apply changes", MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Cancel) {
                    return;
                }
                if (res == DialogResult.Yes) {
                    btnApply_Click(sender, e);
                }
            }

            // These checks look at the on-screen text, which after a No answer may differ from the
            // settings the service will use.
            if (String.IsNullOrEmpty(txtSmtpServer.Text)) {
                MessageBox.Show("SMTP server not specified!");
                return;
            }
            if (String.IsNullOrEmpty(txtEmail.Text)) {
                MessageBox.Show("Email address not specified!");
                return;
            }
            if (chkSmtpAuth.Checked && String.IsNullOrEmpty(txtUsername.Text)) {
                MessageBox.Show("Smtp username not specified!");
                return;
            }

            string error;
            // Only the return value of sendCommand decides which message appears.
            if (((MainForm)ParentForm).sendCommand("TEST-EMAIL", out error)) {
                MessageBox.Show("Message sent!", "Test message", MessageBoxButtons.OK);
            } else {
                MessageBox.Show("Error sending message", "Test message", MessageBoxButtons.OK);
            }
        }
    }
}
