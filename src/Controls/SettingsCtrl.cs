/*
 * Edits the program's settings, which are kept in the SQLite connection exposed by the parent
 * MainForm. LoadSettings reads every value into the controls, and Apply writes them back as
 * strings. Every field edit goes through paramField_ValueChanged or portNumber_ValueChanged, which
 * set Changed and enable Apply and Cancel. Because loading values into the controls also raises
 * those change events, Load and Cancel clear the Changed state and the buttons only after
 * LoadSettings has run. Cancel reloads from the database to throw away unsaved edits.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using CallProcessor.Util;
using System.Net;
using System.Net.NetworkInformation;

namespace CallProcessor.Controls {
    public partial class SettingsCtrl : UserControl {
        /// <summary>
        /// Hooks the TextBox inside a NumericUpDown, so text typed into the box marks the form
        /// changed before the value is committed. For portNumber this also runs
        /// paramField_ValueChanged, not portNumber_ValueChanged.
        /// </summary>
        private void findTextControl(NumericUpDown control) {
            foreach (Object tb in control.Controls) {
                if (tb is TextBox) {
                    ((TextBox)tb).TextChanged += new EventHandler(paramField_ValueChanged);
                }
            }
        }

        private bool m_changed = false;
        public bool Changed { get { return m_changed; } private set { m_changed = value; } }

        public SettingsCtrl() {
            InitializeComponent();

            findTextControl(portNumber);
            findTextControl(rawMaxFileSize);
            findTextControl(maxCallRecFileSize);
            findTextControl(q931MaxFileSize);
            findTextControl(pcapMaxFileSize);
        }

        public void LoadSettings() {
            try {
                // A parent that is not a MainForm makes this cast throw; the catch below logs that
                // and shows a message. With no connection, the whole control is disabled.
                SQLiteConnection dbc = (((MainForm) (ParentForm)).Dbc);
                if (dbc == null) {
                    Enabled = false;
                    return;
                }
                // Setting Value outside the control's range throws ArgumentOutOfRangeException.
                // The range is 0 to 65535 for the port and 0 to 1024 for sizes. For example, a
                // stored size of 2000 stops the load here, and the fields after it keep their old
                // values.
                portNumber.Value = SettingsUtil.getIntVal(dbc, "port_number", 1024);
                chkQ931Enabled.Checked = SettingsUtil.getBoolVal(dbc, "q931_log_enabled");
                chkPcapEnabled.Checked = SettingsUtil.getBoolVal(dbc, "pcap_log_enabled");
                chkCallRecEnabled.Checked = SettingsUtil.getBoolVal(dbc, "wav_log_enabled");
                chkRawLogEnabled.Checked = SettingsUtil.getBoolVal(dbc, "raw_log_enabled");
                // The fallback folder sits next to the executable. For example, an executable at
                // C:\App\cp.exe gives C:\App\Logs, and the call recordings fallback gives
                // C:\App\Calls.
                editRawFolder.Text =
                    SettingsUtil.getStrVal(dbc, "raw_log_folder", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Logs"));
                editQ931Folder.Text =
                    SettingsUtil.getStrVal(dbc, "q931_log_folder", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Logs"));
                editPcapFolder.Text =
                    SettingsUtil.getStrVal(dbc, "pcap_log_folder", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Logs"));
                editCallRecFolder.Text =
                    SettingsUtil.getStrVal(dbc, "wav_log_folder", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Calls"));
                // The fallback sizes are 0 for RAW, Q.931 and pcap, and 200 for call recordings.
                rawMaxFileSize.Value = SettingsUtil.getIntVal(dbc, "raw_max_file_size", 0);
                maxCallRecFileSize.Value = SettingsUtil.getIntVal(dbc, "wav_max_file_size", 200);
                q931MaxFileSize.Value = SettingsUtil.getIntVal(dbc, "q931_max_file_size", 0);
                pcapMaxFileSize.Value = SettingsUtil.getIntVal(dbc, "pcap_max_file_size", 0);
            } catch (Exception ex) {
                SettingsCtrl.log.Error("Error loading settings: " + ex.Message, ex);
                MessageBox.Show("Error loading settings!");
            }
        }

        private void SettingsCtrl_Load(object sender, EventArgs e) {
            if (DesignMode) {
                return;
            }
            // LoadSettings raises change events that set Changed and enable the buttons, so these
            // resets must come after it.
            LoadSettings();
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
            Changed = false;
        }

        private void paramField_ValueChanged(object sender, EventArgs e) {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            Changed = true;

            editRawFolder.Enabled = chkRawLogEnabled.Checked;
            rawMaxFileSize.Enabled = chkRawLogEnabled.Checked;
            editQ931Folder.Enabled = chkQ931Enabled.Checked;
            // The Q.931 and pcap size limits can only be edited when their own logging is on and
            // RAW logging is either off or has size 0. For example, RAW on with size 10 disables
            // this field, while RAW size 0 enables it.
            q931MaxFileSize.Enabled = chkQ931Enabled.Checked && (!chkRawLogEnabled.Checked || rawMaxFileSize.Value == 0);
            editPcapFolder.Enabled = chkPcapEnabled.Checked;
            pcapMaxFileSize.Enabled = chkPcapEnabled.Checked && (!chkRawLogEnabled.Checked || rawMaxFileSize.Value == 0);
            editCallRecFolder.Enabled = chkCallRecEnabled.Checked;
            maxCallRecFileSize.Enabled = chkCallRecEnabled.Checked;
        }

        private void editRawFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            // The dialog opens at the current folder. If the user cancels, the text stays as it
            // is. A new path raises TextChanged, which marks the form changed.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = editRawFolder.Text;
            if (dlg.ShowDialog() == DialogResult.OK) {
                editRawFolder.Text = dlg.SelectedPath;
            }
        }

        private void editQ931Folder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = editQ931Folder.Text;
            if (dlg.ShowDialog() == DialogResult.OK) {
                editQ931Folder.Text = dlg.SelectedPath;
            }
        }

        private void editCallRecFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = editCallRecFolder.Text;
            if (dlg.ShowDialog() == DialogResult.OK) {
                editCallRecFolder.Text = dlg.SelectedPath;
            }
        }

        private void editPcapFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = editPcapFolder.Text;
            if (dlg.ShowDialog() == DialogResult.OK) {
                editPcapFolder.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Discards unsaved edits by reloading the stored values, then clears the change state that
        /// the reload itself set.
        /// </summary>
        public void Cancel() {
            LoadSettings();
            Changed = false;
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Cancel();
        }

        public void Apply() {
            try {
                int portNum = (int)(portNumber.Value);
                bool busy = false;
                try {
                    // This warns only when another UDP listener already uses the chosen port. An
                    // exception while listing listeners is ignored, so the port counts as not
                    // busy.
                    foreach (IPEndPoint endpoint in IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners()) {
                        if (endpoint.Port == portNum) {
                            busy = true;
                            break;
                        }
                    }
                } catch (Exception) {
                }
                if (busy && MessageBox.Show("Port " + portNum + " is busy, do you still want to use it?", "Port busy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    // If the user answers No, nothing is saved, and Changed and the buttons stay
                    // as they were.
                    return;
                }
                SQLiteConnection dbc = (((MainForm)(ParentForm)).Dbc);
                // Each value is saved one at a time. Booleans are stored as "1" or "0", and
                // decimals are truncated to int. If one write throws, the earlier writes are
                // already stored, and Changed stays true.
                SettingsUtil.updateSetting(dbc, "port_number", portNum.ToString());
                SettingsUtil.updateSetting(dbc, "q931_log_enabled", chkQ931Enabled.Checked ? "1" : "0");
                SettingsUtil.updateSetting(dbc, "wav_log_enabled", chkCallRecEnabled.Checked ? "1" : "0");
                SettingsUtil.updateSetting(dbc, "raw_log_enabled", chkRawLogEnabled.Checked ? "1" : "0");
                SettingsUtil.updateSetting(dbc, "pcap_log_enabled", chkPcapEnabled.Checked ? "1" : "0");
                SettingsUtil.updateSetting(dbc, "raw_log_folder", editRawFolder.Text);
                SettingsUtil.updateSetting(dbc, "q931_log_folder", editQ931Folder.Text);
                SettingsUtil.updateSetting(dbc, "wav_log_folder", editCallRecFolder.Text);
                SettingsUtil.updateSetting(dbc, "pcap_log_folder", editPcapFolder.Text);
                SettingsUtil.updateSetting(dbc, "raw_max_file_size", ((int) (rawMaxFileSize.Value)).ToString());
                SettingsUtil.updateSetting(dbc, "wav_max_file_size", ((int)(maxCallRecFileSize.Value)).ToString());
                SettingsUtil.updateSetting(dbc, "q931_max_file_size", ((int) (q931MaxFileSize.Value)).ToString());
                SettingsUtil.updateSetting(dbc, "pcap_max_file_size", ((int) (pcapMaxFileSize.Value)).ToString());

                Changed = false;
                btnApply.Enabled = false;
                btnCancel.Enabled = false;
            } catch (Exception ex) {
                log.Error("Error saving settings: " + ex.Message, ex);
                MessageBox.Show("Error saving settings!");
            }
        }

        private void btnApply_Click(object sender, EventArgs e) {
            Apply();
        }

        /// <summary>
        /// Marks the form changed without recomputing which fields are enabled, since the port does
        /// not affect them.
        /// </summary>
        private void portNumber_ValueChanged(object sender, EventArgs e) {
            Changed = true;
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Shared logger for load and save errors. It is static, so every instance writes to the
        /// same logger.
        /// </summary>
        internal static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SettingsCtrl));
    }
}
