/*
 * Tests the form and its controls against a fixed report, since the service cannot be reached.
 * ReadReport gives every test its own ServiceState, shared with RulesTests. Form tests write into
 * the form's private state object and use Pump to wait for the form's next refresh to show it.
 * Control tests call updateStatus or updateStats directly. The other checks are that the reader
 * threads end without the service, and that a failed RESETSTATS command is logged.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CallProcessor.Controls;
using CallProcessor.Util;
using Xunit;

namespace CallProcessor.Tests
{
	/// <summary>
	/// The service can't be reached here: these start at the report ServiceState.Read takes and
	/// at sendCommand failing without the pipe.
	/// </summary>
	public class ServiceTests
	{
		/// <summary>
		/// Status, Debug and Statistics lines, followed by BChannel lines for channels 0 to 2;
		/// channel 1 is the one the form tests expect as TALKING and as the single active call.
		/// </summary>
		public const string Report =
			"0;0;Status;90061;10.0.0.5;1000;3;2;0\n" +
			"0;0;Debug;4;5;6;7\n" +
			"0;0;Statistics;10;20;8;15;2;5;3725;61;12;9\n" +
			"0;0;BChannel;0;1001;7;1;2;1;1;5551001;Alice;5552002;Bob;1700000000;0\n" +
			"0;0;BChannel;1;1002;8;2;3;0;2;5553003;Carol;5554004;Dan;1700000000;1700000005\n" +
			"0;0;BChannel;2;1003;9;3;2;1;3;5555005;Eve;5556006;Fay;1700000000;1700000005\n";

		public static ServiceState ReadReport()
		{
			// A new state on each call, so a test may read more lines into it without touching
			// other tests.
			ServiceState state = new ServiceState();
			state.Read(Report);
			return state;
		}

		[Fact]
		public void AbsentServiceShowsDisconnectedAndStopsTheReaders()
		{
			// Without the service, the status bar reads disconnected, and the threads of the form,
			// Q931Ctrl and BChannelCtrl, read from their private fields, have all ended.
			TestApp.Run(form =>
			{
				Assert.Equal("Monitor service: disconnected", TestApp.Caption(form, "itemServiceState"));
				Assert.Equal("not running", TestApp.Find<Label>(form, "lblServiceState").Text);
				Assert.False(TestApp.Get<Thread>(form, "thread").IsAlive);
				Assert.False(TestApp.Get<Thread>(TestApp.Find<Q931Ctrl>(form, "q931Ctrl"), "_thread").IsAlive);
				Assert.False(TestApp.Get<Thread>(TestApp.Find<BChannelCtrl>(form, "bChannelCtrl"), "_liveThread").IsAlive);
			});
		}

		[Fact]
		public void ReportReadIsShownInStatusBarAndTabsAtTheNextRefresh()
		{
			TestApp.Run(form =>
			{
				ServiceState state = TestApp.Get<ServiceState>(form, "state");
				state.Read(Report);
				// Read does not update the UI; the captions change only at the form's next
				// refresh, so the test pumps until the adapter IP appears.
				TestApp.Pump(() => TestApp.Caption(form, "itemSenderIp") == "Adapter IP: 10.0.0.5");
				Assert.Equal("Active calls: 1", TestApp.Caption(form, "itemCallsState"));
				Assert.Equal("DEBUG: udp rx 4, tx 5 / Drx 6, Dtx 7", TestApp.Caption(form, "itemDebug"));
				Assert.Equal("1000", TestApp.Find<Label>(form, "lblPackets").Text);
				// Row 0, subitem 2 of the stats list holds the B-direction total of 20.
				Assert.Equal("20", TestApp.Find<ListView>(form, "lvStats").Items[0].SubItems[2].Text);
				Assert.Equal("TALKING", ((System.Collections.Generic.List<GridChannelState>)TestApp.Find<DevExpress.XtraGrid.GridControl>(form, "channelsGrid").DataSource)[1].Status);

				// 1500 more packets by the next refresh, which comes 1 to 1.5 s later.
				state.Read("0;0;Status;90062;10.0.0.5;2500;3;2;0");
				// Waits for a non-zero rate; 1500 packets over 1 to 1.5 s gives 1000 to 1500, and
				// the range down to 500 leaves slack for a slower refresh.
				TestApp.Pump(() => TestApp.Caption(form, "itemSenderIp") == "Adapter IP: 10.0.0.5" && TestApp.Caption(form, "itemUdpRate") != "Packet rate: 0.00 pkt/sec");
				// The caption reads "Packet rate: N pkt/sec", so the number is its third
				// space-separated word.
				double rate = double.Parse(TestApp.Caption(form, "itemUdpRate").Split(' ')[2]);
				Assert.InRange(rate, 500, 1500);
			});
		}

		[Fact]
		public void MonitorShowsUptimeAdapterCountersAndDChannel()
		{
			TestApp.Run(form =>
			{
				MonitorCtrl monitor = TestApp.Find<MonitorCtrl>(form, "monitorCtrl");
				ServiceState state = ReadReport();
				monitor.updateStatus(state);
				// 90061 seconds is 1 day, 1 h, 1 min and 1 s, shown as "1.01:01:01".
				Assert.Equal("1.01:01:01", TestApp.Find<Label>(monitor, "lblUptime").Text);
				Assert.Equal("10.0.0.5", TestApp.Find<Label>(monitor, "lblAdapterIp").Text);
				Assert.Equal("3", TestApp.Find<Label>(monitor, "lblMissed").Text);
				Assert.Equal("2", TestApp.Find<Label>(monitor, "lblWaiting").Text);
				Assert.Equal("idle", TestApp.Find<Label>(monitor, "lblDChannel").Text);
				// The last Status field switches the D channel label: 0 shows idle and 1 shows
				// active.
				state.Read("0;0;Status;1;10.0.0.5;1000;3;2;1");
				monitor.updateStatus(state);
				Assert.Equal("active", TestApp.Find<Label>(monitor, "lblDChannel").Text);
			});
		}

		[Fact]
		public void StatisticsShowEachDirectionAndResetSendsTheCommand()
		{
			TestApp.Run(form =>
			{
				StatsCtrl stats = TestApp.Find<StatsCtrl>(form, "statsCtrl");
				stats.updateStats(ReadReport());
				ListView table = TestApp.Find<ListView>(stats, "lvStats");
				Assert.Equal("A -> B", table.Columns[1].Text);
				Assert.Equal(new[] { "Total calls", "10", "20" }, Row(table, 0));
				Assert.Equal(new[] { "Connected calls", "8", "15" }, Row(table, 1));
				Assert.Equal(new[] { "Rejected calls", "2", "5" }, Row(table, 2));
				// Durations in seconds are shown as h:m:s: 3725 as "01:02:05", 61 as "00:01:01",
				// 12 and 9 as "00:00:12" and "00:00:09".
				Assert.Equal(new[] { "Longest call", "01:02:05", "00:01:01" }, Row(table, 3));
				Assert.Equal(new[] { "Shortest call", "00:00:12", "00:00:09" }, Row(table, 4));

				TestApp.ShowTab(form, "xtraTabPage2");
				// The log length is taken before the click, so ReadLog returns only what the
				// failed command wrote.
				long log = TestApp.LogLength();
				TestApp.Find<Button>(stats, "btnResetStats").PerformClick();
				Assert.Contains("Error sending command RESETSTATS to service.", TestApp.ReadLog(log));
			});
		}

		/// <summary>
		/// The label and both direction cells of one stats row.
		/// </summary>
		private static string[] Row(ListView table, int row)
		{
			string[] texts = new string[3];
			for (int i = 0; i < 3; i++)
				texts[i] = table.Items[row].SubItems[i].Text;
			return texts;
		}

		[Fact]
		public void TraceLinesAreAppendedWithoutEmptyOnes()
		{
			TestApp.Run(form =>
			{
				Q931Ctrl q931 = TestApp.Find<Q931Ctrl>(form, "q931Ctrl");
				// Both CRLF and LF end a line, blank lines are dropped, and text with no line
				// break adds one item.
				q931.addTrace("SETUP CallRef=7\r\n\r\nCONNECT CallRef=7\n");
				q931.addTrace("RELEASE CallRef=7");
				ListBox list = TestApp.Find<ListBox>(q931, "lstTrace");
				Assert.Equal(new object[] { "SETUP CallRef=7", "CONNECT CallRef=7", "RELEASE CallRef=7" }, new System.Collections.ArrayList(list.Items).ToArray());
			});
		}
	}
}
