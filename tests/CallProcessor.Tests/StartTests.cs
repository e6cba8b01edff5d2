/*
 * Tests starting and closing the program. The entry point, or Application.Run, runs on its own STA
 * thread while the test thread waits for the form and reaches it through Invoke. The tests check
 * single-instance start, the title, the size read from the ini, the menus, the tab count, the open
 * database and the log lines. They also check the error when the database is missing, and that
 * File, Exit stops the reader thread, saves the size and closes the database. Help, About is
 * expected to show the About tab.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CallProcessor.Controls;
using CallProcessor.Util;
using Xunit;

namespace CallProcessor.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Application.Run blocks, so the program gets its own STA thread; the test pumps until a
		/// MainForm appears, then asks through Invoke, on the form's thread, until its database is
		/// set and the service shows disconnected.
		/// </summary>
		private static MainForm RunOnOwnThread(ThreadStart run, out Thread thread)
		{
			thread = new Thread(run);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			MainForm form = null;
			TestApp.Pump(() => (form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) != null);
			TestApp.Pump(() => (bool)form.Invoke(new Func<bool>(() => form.Dbc != null && TestApp.Caption(form, "itemServiceState").EndsWith("disconnected"))));
			return form;
		}

		[Fact]
		public void MainStartsOneCopyWithLogMenusTabsSizeAndDatabase()
		{
			TestApp.CreateDatabase();
			// The ini is written and loaded before start, so the form opens at 900 by 600.
			File.WriteAllText(TestApp.IniFile, "MainFormWidth=900\nMainFormHeight=600\n");
			SettingsFile.Instance.Load();
			long logLength = TestApp.LogLength();
			Thread thread;
			MainForm form = RunOnOwnThread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), out thread);

			// A second start in the same session returns at once without a window.
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
			// Only the first start's window is open.
			Assert.Single(Application.OpenForms.OfType<MainForm>());

			form.Invoke(new Action(() =>
			{
				Assert.Equal("Call Processor - v" + typeof(MainForm).Assembly.GetName().Version, form.Text);
				Assert.Equal(new System.Drawing.Size(900, 600), form.Size);
				MenuStrip menu = TestApp.All<MenuStrip>(form).First();
				Assert.Equal(new[] { "File", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
				Assert.Equal("Exit", ((ToolStripMenuItem)menu.Items[0]).DropDownItems[0].Text);
				Assert.Equal("About...", ((ToolStripMenuItem)menu.Items[1]).DropDownItems[0].Text);
				Assert.Equal(8, TestApp.Find<TabControl>(form, "xtraTabControl1").TabPages.Count);
				Assert.Equal(System.Data.ConnectionState.Open, form.Dbc.State);
				// Closing the form ends its message loop, so the thread must end within 5 s and
				// the log must hold both the start and finish lines.
				form.Close();
			}));
			Assert.True(thread.Join(5000));
			string log = TestApp.ReadLog(logLength);
			Assert.Contains("Application started", log);
			Assert.Contains("Application finished", log);
		}

		[Fact]
		public void MissingDatabaseIsReportedAndLeavesTheCallLogDisabled()
		{
			// With the database gone, Show raises an error box, answered OK; the form then has no
			// connection and a disabled call log.
			File.Delete(TestApp.DbFile);
			MainForm form = new MainForm();
			try
			{
				Assert.Equal("Error opening database!", TestApp.Answer(form.Show, DialogResult.OK));
				Assert.Null(form.Dbc);
				Assert.False(TestApp.Find<CallLogCtrl>(form, "callLogCtrl1").Enabled);
			}
			finally
			{
				TestApp.Close(form);
			}
		}

		[Fact]
		public void FileExitStopsReadersSavesWindowSizeAndClosesDatabase()
		{
			TestApp.CreateDatabase();
			MainForm form = null;
			Thread thread;
			// Starts the form directly, not through the entry point.
			form = RunOnOwnThread(() => Application.Run(new MainForm()), out thread);
			System.Data.SQLite.SQLiteConnection dbc = null;
			form.Invoke(new Action(() =>
			{
				// The size is set just before Exit, so the saved values prove the size is written
				// on exit.
				form.Size = new System.Drawing.Size(850, 560);
				dbc = form.Dbc;
				MenuStrip menu = TestApp.All<MenuStrip>(form).First();
				((ToolStripMenuItem)menu.Items[0]).DropDownItems[0].PerformClick();
			}));
			Assert.True(thread.Join(5000));
			// After the thread ends, the connection is closed, the reader thread has stopped and
			// the reloaded ini holds 850 by 560.
			Assert.Equal(System.Data.ConnectionState.Closed, dbc.State);
			Assert.False(TestApp.Get<Thread>(form, "thread").IsAlive);
			SettingsFile.Instance.Load();
			Assert.Equal(850, SettingsFile.Instance.MainFormWidth);
			Assert.Equal(560, SettingsFile.Instance.MainFormHeight);
		}

		[Fact]
		public void HelpAboutShowsTheAboutTabWithVersionAndCopyright()
		{
			TestApp.Run(form =>
			{
				MenuStrip menu = TestApp.All<MenuStrip>(form).First();
				((ToolStripMenuItem)menu.Items[1]).DropDownItems[0].PerformClick();
				// Gives the menu click time to switch tabs before the check.
				TestApp.Pump(100);
				Assert.Equal("xtraTabPage6", TestApp.Find<TabControl>(form, "xtraTabControl1").SelectedTab.Name);
				Assert.Equal("v" + typeof(MainForm).Assembly.GetName().Version, TestApp.Find<Label>(form, "lblVersion").Text);
				// The label is looked up inside the About page only.
				Assert.StartsWith("Copyright (c)", TestApp.Find<Label>(TestApp.Find<TabPage>(form, "xtraTabPage6"), "label2").Text);
				Assert.Equal("www.callvendor.example", TestApp.Find<LinkLabel>(form, "linkLabel1").Text);
			});
		}
	}
}
