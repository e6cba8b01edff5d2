using System;
using System.Windows.Forms;
using CallProcessor.Util;

namespace CallProcessor.Controls
{
	/// <summary>
	/// Call statistics tab: one row per figure, one column per direction.
	/// </summary>
	public partial class StatsCtrl : UserControl
	{
		public StatsCtrl()
		{
			InitializeComponent();
			// updateStats fills these rows by position, so this order must match its setRow
			// indices 0 to 4.
			foreach (string name in new string[] { "Total calls", "Connected calls", "Rejected calls", "Longest call", "Shortest call" })
			{
				lvStats.Items.Add(new ListViewItem(new string[] { name, "0", "0" }));
			}
		}

		/// <summary>
		/// Durations arrive in seconds and are shown as hh:mm:ss; e.g. 3725 gives 01:02:05.
		/// </summary>
		private static string durationStr(int seconds)
		{
			TimeSpan timespan = TimeSpan.FromSeconds(seconds);
			// TotalHours rather than Hours, so a call of 90000 seconds shows 25:00:00 instead of
			// wrapping to 01:00:00.
			return ((int)timespan.TotalHours).ToString("00") + ":" + timespan.Minutes.ToString("00") + ":" + timespan.Seconds.ToString("00");
		}

		private void setRow(int row, string a, string b)
		{
			lvStats.Items[row].SubItems[1].Text = a;
			lvStats.Items[row].SubItems[2].Text = b;
		}

		public void updateStats(ServiceState state)
		{
			setRow(0, state.TotalCallsA.ToString(), state.TotalCallsB.ToString());
			setRow(1, state.ConnCallsA.ToString(), state.ConnCallsB.ToString());
			setRow(2, state.RejCallsA.ToString(), state.RejCallsB.ToString());
			setRow(3, durationStr(state.LongestCallA), durationStr(state.LongestCallB));
			setRow(4, durationStr(state.ShortestCallA), durationStr(state.ShortestCallB));
		}

		private void btnResetStats_Click(object sender, EventArgs e)
		{
			((MainForm)ParentForm).resetStats();
		}
	}
}
