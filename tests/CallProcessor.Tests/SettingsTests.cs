/*
 * Tests the settings and alerts tabs of a running form. On an empty settings table the fields show
 * their defaults, and checkboxes enable or disable the related fields. Apply writes to the
 * settings table, Cancel goes back to the last applied values, and a UDP port already in use
 * brings a confirmation. Leaving a tab with unsaved changes brings a prompt. Message boxes are
 * answered through TestApp.Answer, and stored values are read back with SettingsUtil on form.Dbc.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using CallProcessor.Controls;
using CallProcessor.Util;
using DevExpress.XtraEditors;
using Xunit;

namespace CallProcessor.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Binding to port 0 lets the system pick a free UDP port, which is released when the
		/// client is disposed.
		/// </summary>
		private static int FreeUdpPort()
		{
			using (UdpClient client = new UdpClient(0))
				return ((System.Net.IPEndPoint)client.Client.LocalEndPoint).Port;
		}

		[Fact]
		public void SettingsLoadDefaultsEnableFieldsByTheirBoxesApplyAndCancel()
		{
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage7");
				SettingsCtrl settings = TestApp.Find<SettingsCtrl>(form, "settingsCtrl1");
				NumericUpDown port = TestApp.Find<NumericUpDown>(settings, "portNumber");
				// The defaults: port 1024, Logs and Calls folders beside the executable, a 200
				// maximum recording size and no pending change.
				Assert.Equal(1024, port.Value);
				Assert.Equal(Path.Combine(TestApp.ExeDir, "Logs"), TestApp.Find<ButtonEdit>(settings, "editQ931Folder").Text);
				Assert.Equal(Path.Combine(TestApp.ExeDir, "Calls"), TestApp.Find<ButtonEdit>(settings, "editCallRecFolder").Text);
				Assert.Equal(200, TestApp.Find<NumericUpDown>(settings, "maxCallRecFileSize").Value);
				Assert.False(settings.Changed);

				CheckBox raw = TestApp.Find<CheckBox>(settings, "chkRawLogEnabled");
				NumericUpDown rawSize = TestApp.Find<NumericUpDown>(settings, "rawMaxFileSize");
				NumericUpDown q931Size = TestApp.Find<NumericUpDown>(settings, "q931MaxFileSize");
				NumericUpDown pcapSize = TestApp.Find<NumericUpDown>(settings, "pcapMaxFileSize");
				TestApp.Find<CheckBox>(settings, "chkQ931Enabled").Checked = true;
				TestApp.Find<CheckBox>(settings, "chkPcapEnabled").Checked = true;
				raw.Checked = true;
				// With Q931, pcap and raw logging checked, their folder and size fields are
				// enabled, while the call recording folder stays disabled.
				Assert.True(TestApp.Find<ButtonEdit>(settings, "editRawFolder").Enabled && rawSize.Enabled && q931Size.Enabled && pcapSize.Enabled);
				Assert.False(TestApp.Find<ButtonEdit>(settings, "editCallRecFolder").Enabled);
				// Changing the raw size disables the Q931 and pcap sizes; unchecking raw enables
				// them again and disables the raw size.
				rawSize.Value = 10;
				Assert.False(q931Size.Enabled || pcapSize.Enabled);
				raw.Checked = false;
				Assert.True(q931Size.Enabled && pcapSize.Enabled);
				Assert.False(rawSize.Enabled);

				// A free port lets Apply save without asking.
				int free = FreeUdpPort();
				port.Value = free;
				TestApp.Find<Button>(settings, "btnApply").PerformClick();
				Assert.False(settings.Changed);
				Assert.False(TestApp.Find<Button>(settings, "btnApply").Enabled);
				// Booleans are stored as "0" or "1" strings, which getBoolVal reads true only for
				// "1".
				Assert.Equal(free, SettingsUtil.getIntVal(form.Dbc, "port_number", 0));
				Assert.True(SettingsUtil.getBoolVal(form.Dbc, "q931_log_enabled"));
				Assert.Equal("0", SettingsUtil.getStrVal(form.Dbc, "raw_log_enabled"));
				Assert.Equal("10", SettingsUtil.getStrVal(form.Dbc, "raw_max_file_size"));

				port.Value = 2000;
				// Cancel goes back to the value saved by the last Apply, not to the default.
				TestApp.Find<Button>(settings, "btnCancel").PerformClick();
				Assert.Equal(free, port.Value);
				Assert.False(settings.Changed);
			});
		}

		[Fact]
		public void ApplyOnABusyPortAsksAndNoWritesNothing()
		{
			// The bound client keeps the port busy for the whole Run.
			using (UdpClient busy = new UdpClient(0))
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage7");
				SettingsCtrl settings = TestApp.Find<SettingsCtrl>(form, "settingsCtrl1");
				int port = ((System.Net.IPEndPoint)busy.Client.LocalEndPoint).Port;
				TestApp.Find<NumericUpDown>(settings, "portNumber").Value = port;
				// Answering No writes nothing and keeps the change pending; Yes then saves the
				// busy port.
				Assert.Equal("Port " + port + " is busy, do you still want to use it?", TestApp.Answer(settings.Apply, DialogResult.No));
				Assert.Null(SettingsUtil.getStrVal(form.Dbc, "port_number"));
				Assert.True(settings.Changed);

				TestApp.Answer(settings.Apply, DialogResult.Yes);
				Assert.Equal(port, SettingsUtil.getIntVal(form.Dbc, "port_number", 0));
			});
		}

		[Fact]
		public void LeavingChangedSettingsOrAlertsAsksYesDiscardsNoStays()
		{
			TestApp.Run(form =>
			{
				TabControl tabs = TestApp.Find<TabControl>(form, "xtraTabControl1");
				TestApp.ShowTab(form, "xtraTabPage7");
				SettingsCtrl settings = TestApp.Find<SettingsCtrl>(form, "settingsCtrl1");
				TestApp.Find<NumericUpDown>(settings, "portNumber").Value = 2000;

				// Leaving the tab asks first: No keeps the settings tab and the change, and Yes
				// switches tabs and reloads the stored default 1024.
				Assert.Equal("Your changes to settings will be lost. Do you want to continue?", TestApp.Answer(() => TestApp.ShowTab(form, "xtraTabPage1"), DialogResult.No));
				Assert.Equal("xtraTabPage7", tabs.SelectedTab.Name);
				Assert.True(settings.Changed);

				TestApp.Answer(() => TestApp.ShowTab(form, "xtraTabPage1"), DialogResult.Yes);
				Assert.Equal("xtraTabPage1", tabs.SelectedTab.Name);
				Assert.False(settings.Changed);
				Assert.Equal(1024, TestApp.Find<NumericUpDown>(settings, "portNumber").Value);

				TestApp.ShowTab(form, "xtraTabPage5");
				SpaceCtrl alerts = TestApp.Find<SpaceCtrl>(form, "spaceCtrl");
				TestApp.Find<TextBox>(alerts, "txtEmail").Text = "edited@example.test";
				// The alerts tab asks the same way, and only a non-empty prompt is checked; Yes
				// discards the edit, so the email goes back to its empty stored value.
				Assert.NotEmpty(TestApp.Answer(() => TestApp.ShowTab(form, "xtraTabPage2"), DialogResult.No));
				Assert.Equal("xtraTabPage5", tabs.SelectedTab.Name);
				TestApp.Answer(() => TestApp.ShowTab(form, "xtraTabPage2"), DialogResult.Yes);
				Assert.Equal("", TestApp.Find<TextBox>(alerts, "txtEmail").Text);
				Assert.False(alerts.Changed);
			});
		}

		[Fact]
		public void EnteringSettingsOrAlertsReloadsWhatTheDatabaseHoldsNow()
		{
			TestApp.Run(form =>
			{
				// Both tabs are visited once before the database changes, so the checks show that
				// they load again on each entry, not only on the first.
				TestApp.ShowTab(form, "xtraTabPage7");
				TestApp.ShowTab(form, "xtraTabPage5");
				TestApp.ShowTab(form, "xtraTabPage1");
				SettingsUtil.updateSetting(form.Dbc, "port_number", "3000");
				SettingsUtil.updateSetting(form.Dbc, "space_monitor_email", "new@example.test");

				TestApp.ShowTab(form, "xtraTabPage5");
				Assert.Equal("new@example.test", TestApp.Find<TextBox>(form, "txtEmail").Text);
				TestApp.ShowTab(form, "xtraTabPage7");
				Assert.Equal(3000, TestApp.Find<NumericUpDown>(form, "portNumber").Value);
			});
		}
	}
}
