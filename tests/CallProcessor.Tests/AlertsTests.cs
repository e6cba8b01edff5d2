/*
 * Tests the disk-space alerts page, SpaceCtrl, on tab xtraTabPage5. Each test passes its body and
 * the settings inserts built by Setting to TestApp.Run. The tests check that byte levels load as a
 * number and a unit and are saved back, how Changed behaves around Apply and Cancel, and the order
 * of checks behind Test Email. The expected strings from TestApp.Answer hold the texts of the
 * message boxes it answered, joined by '|'.
 */
using System;
using System.Windows.Forms;
using CallProcessor.Controls;
using CallProcessor.Util;
using Xunit;

namespace CallProcessor.Tests
{
	public class AlertsTests
	{
		/// <summary>
		/// Returns one insert statement for the settings table, with the key and the value quoted
		/// as text.
		/// </summary>
		public static string Setting(string key, string value)
		{
			return "insert into settings(key, value) values('" + key + "', '" + value + "');";
		}

		private static void Click(Control root, string button)
		{
			TestApp.Find<Button>(root, button).PerformClick();
		}

		[Fact]
		public void AlertsLoadScaledShowFreeSpaceApplyToTheDatabaseAndCancelReloads()
		{
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage5");
				SpaceCtrl alerts = TestApp.Find<SpaceCtrl>(form, "spaceCtrl");
				Assert.True(TestApp.Find<CheckBox>(alerts, "chkSendNotifications").Checked);
				// 2147483648 is 2 × 1024³, so the email level loads as 2 GB; 204800 is 200 × 1024,
				// so the oldest-file level loads as 200 KB.
				Assert.Equal(2, TestApp.Find<NumericUpDown>(alerts, "edtEmailLevel").Value);
				Assert.Equal("GB", TestApp.Find<ComboBox>(alerts, "cmbEmailKb").Text);
				Assert.Equal(200, TestApp.Find<NumericUpDown>(alerts, "edtOldestLevel").Value);
				Assert.Equal("KB", TestApp.Find<ComboBox>(alerts, "cmbOldestKb").Text);
				Assert.Matches(@"^/: [\d.,]+ (B|KB|MB|GB|TB)$", TestApp.Find<Label>(alerts, "lblCurrentSpace").Text);
				Assert.False(alerts.Changed);

				TestApp.Find<NumericUpDown>(alerts, "edtEmailLevel").Value = 3;
				// Index 1 of cmbOldestKb is MB: the delete level saved below is 200 × 1024 × 1024.
				TestApp.Find<ComboBox>(alerts, "cmbOldestKb").SelectedIndex = 1;
				Assert.True(alerts.Changed);
				Click(alerts, "btnApply");
				Assert.False(alerts.Changed);
				Assert.Equal(3221225472L, SettingsUtil.getLongVal(form.Dbc, "space_monitor_email_level", 0));
				Assert.Equal(200L * 1024 * 1024, SettingsUtil.getLongVal(form.Dbc, "space_monitor_delete_level", 0));
				Assert.Equal("ops@example.test", SettingsUtil.getStrVal(form.Dbc, "space_monitor_email"));

				TestApp.Find<TextBox>(alerts, "txtEmail").Text = "other@example.test";
				// Cancel reloads the saved address, dropping the typed one, and clears Changed.
				Click(alerts, "btnCancel");
				Assert.Equal("ops@example.test", TestApp.Find<TextBox>(alerts, "txtEmail").Text);
				Assert.False(alerts.Changed);
			}, Setting("space_monitor_email_notify", "1"), Setting("space_monitor_email", "ops@example.test"),
				Setting("space_monitor_email_level", "2147483648"), Setting("space_monitor_delete_level", "204800"),
				Setting("raw_log_folder", "/tmp"), Setting("wav_log_folder", "/var/tmp"));
		}

		[Fact]
		public void LevelsScaleByWholeUnitsBothWaysAndTooLargeOnesFailToLoad()
		{
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage5");
				SpaceCtrl alerts = TestApp.Find<SpaceCtrl>(form, "spaceCtrl");
				Assert.Equal(1000, TestApp.Find<NumericUpDown>(alerts, "edtEmailLevel").Value);
				// 1000 is not a whole number of KB, so the level stays 1000 with no unit selected.
				Assert.Equal(-1, TestApp.Find<ComboBox>(alerts, "cmbEmailKb").SelectedIndex);
				// 1610612736 is 1536 MB but only 1.5 GB, so MB is the largest whole unit.
				Assert.Equal(1536, TestApp.Find<NumericUpDown>(alerts, "edtOldestLevel").Value);
				Assert.Equal("MB", TestApp.Find<ComboBox>(alerts, "cmbOldestKb").Text);

				TestApp.Find<CheckBox>(alerts, "chkDeleteOldest").Checked = true;
				Click(alerts, "btnApply");
				Assert.Equal(1000L, SettingsUtil.getLongVal(form.Dbc, "space_monitor_email_level", 0));
				Assert.Equal(1610612736L, SettingsUtil.getLongVal(form.Dbc, "space_monitor_delete_level", 0));

				SettingsUtil.updateSetting(form.Dbc, "space_monitor_email_level", "1610612736");
				alerts.LoadSettings();
				Assert.Equal(new object[] { 1536m, "MB" }, new object[] { TestApp.Find<NumericUpDown>(alerts, "edtEmailLevel").Value, TestApp.Find<ComboBox>(alerts, "cmbEmailKb").Text });

				// 200 shifted left 40 bits is 200 × 2⁴⁰ bytes; loading this level shows the error
				// box and leaves Changed false.
				SettingsUtil.updateSetting(form.Dbc, "space_monitor_email_level", (200L << 40).ToString());
				Assert.Equal("Error loading alert settings!", TestApp.Answer(alerts.LoadSettings, DialogResult.OK));
				Assert.False(alerts.Changed);
			}, Setting("space_monitor_email_level", "1000"), Setting("space_monitor_delete_level", "1610612736"));
		}

		[Fact]
		public void TestEmailChecksServerAddressAndUserThenReportsTheServiceAnswer()
		{
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage5");
				SpaceCtrl alerts = TestApp.Find<SpaceCtrl>(form, "spaceCtrl");
				Action test = () => Click(alerts, "btnTestEmail");
				// With no SMTP server, this check fails before any prompt about unapplied changes.
				Assert.Equal("SMTP server not specified!", TestApp.Answer(test, DialogResult.OK));

				TestApp.Find<TextBox>(alerts, "txtSmtpServer").Text = "localhost";
				// Typing the server marks the settings changed, so later clicks first ask whether
				// to apply; Cancel ends the click with no further box.
				Assert.Equal("Settings were changed. Do you want to apply your changes first?", TestApp.Answer(test, DialogResult.Cancel));
				// No goes on without applying, and the next missing field, the email address, is
				// reported.
				Assert.Equal("Settings were changed. Do you want to apply your changes first?|Email address not specified!", TestApp.Answer(test, DialogResult.No, DialogResult.OK));

				TestApp.Find<TextBox>(alerts, "txtEmail").Text = "ops@example.test";
				// A username is required because space_monitor_smtp_auth is 1.
				Assert.EndsWith("|Smtp username not specified!", TestApp.Answer(test, DialogResult.No, DialogResult.OK));

				TestApp.Find<TextBox>(alerts, "txtUsername").Text = "ops";
				long log = TestApp.LogLength();
				// Yes applies before sending, which is why space_monitor_username is saved below
				// although the send fails.
				Assert.Equal("Error sending message", TestApp.Answer(test, DialogResult.Yes, DialogResult.OK).Split('|')[1]);
				Assert.Contains("Error sending command TEST-EMAIL to service.", TestApp.ReadLog(log));
				Assert.Equal("ops", SettingsUtil.getStrVal(form.Dbc, "space_monitor_username"));
			}, Setting("space_monitor_email_notify", "1"), Setting("space_monitor_smtp_auth", "1"));
		}
	}
}
