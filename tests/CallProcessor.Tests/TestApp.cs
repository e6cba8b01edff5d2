using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallProcessor.Tests
{
	/// <summary>
	/// Runs MainForm as the program does: its database, ini file and Calls folder lie beside
	/// Application.ExecutablePath, which in a test run is the test host.
	/// </summary>
	public static class TestApp
	{
		public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		public static readonly string DbFile = Path.Combine(ExeDir, "callprocessor.db3");
		public static readonly string IniFile = Path.Combine(ExeDir, "callprocessor-gui.ini");
		public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "callprocessor-gui.log");

		static TestApp()
		{
			log4net.Config.XmlConfigurator.Configure();
			// Leaves nothing of the program's beside the test host.
			AppDomain.CurrentDomain.DomainUnload += delegate
			{
				File.Delete(DbFile);
				File.Delete(IniFile);
				if (Directory.Exists(Path.Combine(ExeDir, "Calls")))
					Directory.Delete(Path.Combine(ExeDir, "Calls"), true);
			};
		}

		/// <summary>
		/// A new database from the shipped schema, then the given statements.
		/// </summary>
		public static void CreateDatabase(params string[] statements)
		{
			File.Delete(DbFile);
			using (SQLiteConnection dbc = new SQLiteConnection("Data source=" + DbFile + ";Version=3;"))
			{
				dbc.Open();
				Util.DbUtil.ExecuteQuery(dbc, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "callprocessor.sql")));
				foreach (string statement in statements)
					Util.DbUtil.ExecuteQuery(dbc, statement);
			}
		}

		/// <summary>
		/// Shows a MainForm on a fresh database and waits until its alive thread has stopped the
		/// readers for the absent service.
		/// </summary>
		public static MainForm Open(params string[] statements)
		{
			CreateDatabase(statements);
			MainForm form = new MainForm();
			form.Show();
			Pump(() => Get<bool>(form, "running") == false && Caption(form, "itemServiceState").EndsWith("disconnected"));
			return form;
		}

		public static void Close(MainForm form)
		{
			form.Close();
			Pump(200);
		}

		/// <summary>
		/// Runs a test on an open MainForm and closes it whatever the outcome.
		/// </summary>
		public static void Run(Action<MainForm> test, params string[] statements)
		{
			MainForm form = Open(statements);
			try
			{
				test(form);
			}
			finally
			{
				Close(form);
			}
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Handles UI events until the condition holds, for at most 20 seconds.
		/// </summary>
		public static void Pump(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(condition());
		}

		/// <summary>
		/// Selects a tab as a click on it does.
		/// </summary>
		public static void ShowTab(MainForm form, string page)
		{
			Find<TabControl>(form, "xtraTabControl1").SelectedTab = Find<TabPage>(form, page);
			Pump(100);
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static System.Collections.Generic.IEnumerable<T> All<T>(Control root) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				if (child is T)
					yield return (T)child;
				foreach (T inner in All<T>(child))
					yield return inner;
			}
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		public static string Caption(MainForm form, string item)
		{
			return Get<DevExpress.XtraBars.BarItem>(form, item).Caption;
		}

		/// <summary>
		/// Runs the action, answering each message box it shows with the given results in turn;
		/// returns the texts of the boxes, joined by '|'.
		/// </summary>
		public static string Answer(Action action, params DialogResult[] results)
		{
			ArrayList texts = new ArrayList();
			ArrayList answered = new ArrayList();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form box in new ArrayList(Application.OpenForms))
				{
					if (box.GetType().Name != "MessageBoxForm" || answered.Contains(box) || texts.Count >= results.Length)
						continue;
					answered.Add(box);
					texts.Add(Get<string>(box, "msgbox_text"));
					box.DialogResult = results[texts.Count - 1];
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
			return string.Join("|", texts.ToArray());
		}

		public static long LogLength()
		{
			return File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
		}

		/// <summary>
		/// What the log got since it had the given length.
		/// </summary>
		public static string ReadLog(long from)
		{
			using (FileStream stream = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				stream.Seek(from, SeekOrigin.Begin);
				return new StreamReader(stream).ReadToEnd();
			}
		}
	}
}
