/*
 * Tests ServiceState.Read, SettingsFile, SettingsUtil and DbUtil on their own, without a form.
 * ServiceState is fed the report shared from ServiceTests, in which each line's third field names
 * its kind: Status, Debug, Statistics or BChannel. SettingsFile loads and saves the ini beside the
 * test host. SettingsUtil and DbUtil run against a fresh database from TestApp.CreateDatabase. The
 * tests show which fields land in which properties, which bad lines are skipped and which ones
 * throw and stop the read.
 */
using System;
using System.Data.SQLite;
using System.IO;
using CallProcessor.Util;
using Xunit;

namespace CallProcessor.Tests
{
	public class RulesTests
	{
		[Fact]
		public void ReportLinesFillStateChannelsAndStatistics()
		{
			ServiceState state = ServiceTests.ReadReport();
			// From the Status line, the fields after the kind give Uptime, PacketCount, MissCount
			// and WaitingCount; its last field, 0, makes DChannelIdle true.
			Assert.Equal(new long[] { 90061, 1000, 3, 2 }, new[] { state.Uptime, state.PacketCount, state.MissCount, state.WaitingCount });
			Assert.Equal("10.0.0.5", state.AdapterIp);
			Assert.True(state.DChannelIdle);
			Assert.Equal(new long[] { 4, 5, 6, 7 }, new long[] { state.QRxLength, state.QTxLength, state.ChDRxLength, state.ChDTxLength });
			Assert.Equal(new[] { 10, 20, 8, 15, 2, 5, 3725, 61, 12, 9 }, new[] { state.TotalCallsA, state.TotalCallsB, state.ConnCallsA, state.ConnCallsB,
				state.RejCallsA, state.RejCallsB, state.LongestCallA, state.LongestCallB, state.ShortestCallA, state.ShortestCallB });

			// A BChannel line's fourth field picks the channel; the line with 1002 fills channel
			// 1, whose 0 after the encoding makes Incoming false, while channel 0's 1 makes it
			// true.
			ChannelState talking = state.Channels[1];
			Assert.Equal(new long[] { 1002, 8, 2, 3, 2 }, new long[] { talking.CallId, talking.CallRef, talking.ChRef, talking.Encoding, talking.State });
			Assert.False(talking.Incoming);
			Assert.True(state.Channels[0].Incoming);
			Assert.Equal(new[] { "5553003", "Carol", "5554004", "Dan" }, new[] { talking.Caller, talking.CallerName, talking.Called, talking.CalledName });
			// Both times come from epoch seconds; 1700000005 less 1700000000 gives the five-second
			// gap between setup and talk.
			Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20), talking.SetupStart);
			Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 25), talking.TalkStart);
			// No line in the report names channel 3, so its State keeps -1.
			Assert.Equal(-1, state.Channels[3].State);

			// Debug lengths are longs, so 6000000000, beyond the int range, is kept whole.
			state.Read("0;0;Debug;4;5;6000000000;7000000000");
			Assert.Equal(new[] { 6000000000L, 7000000000L }, new[] { state.ChDRxLength, state.ChDTxLength });
		}

		[Fact]
		public void ShortUnknownAndOutOfRangeLinesAreSkippedAndChannelsResetEachReport()
		{
			ServiceState state = ServiceTests.ReadReport();
			// Skipped here: the empty line, a three-field Status, BChannel indexes 23 and -1, an
			// unknown kind and a five-field BChannel; still every State returns to -1, while
			// CallerName keeps "Carol", so the per-read reset touches State only.
			state.Read("\n0;0;Status\n0;0;BChannel;23;1;1;1;2;1;2;a;b;c;d;0;0\n0;0;BChannel;-1;1;1;1;2;1;2;a;b;c;d;0;0\n0;0;Other;1;2\n0;0;BChannel;1;9\n");
			Assert.Equal(-1, state.Channels[0].State);
			Assert.Equal(-1, state.Channels[1].State);
			Assert.Equal("Carol", state.Channels[1].CallerName);
			Assert.Equal(1000, state.PacketCount);

			// A non-numeric uptime throws and ends the read, so the Debug line after it is not
			// applied and QRxLength stays 4.
			Assert.Throws<FormatException>(() => state.Read("0;0;Status;x;10.0.0.9;5;0;0;0\n0;0;Debug;1;1;1;1"));
			Assert.Equal(4, state.QRxLength);
			// Unlike the five-field line above, this seven-field BChannel line is not skipped but
			// throws.
			Assert.Throws<IndexOutOfRangeException>(() => state.Read("0;0;BChannel;4;1;2;3"));
		}

		[Fact]
		public void IniFileSkipsCommentsKeepsDefaultsForBadValuesAndRoundTripsWidths()
		{
			SettingsFile settings = SettingsFile.Instance;
			try
			{
				// Shows the ini rules: a line whose first non-blank is '#' is ignored, spaces
				// around '=' are trimmed, "FALSE" reads false, "3=4" gives 3, a line without '='
				// is ignored, and "abc" leaves the default height of 530.
				File.WriteAllText(TestApp.IniFile, "  # MainFormWidth=1\nMainFormWidth = 900\nmainformheight=abc\nQ931Parsing=FALSE\nDefaultAudioEncoding=3=4\nnoise\n" +
					"BChannelColumnWidths=100,abc,80\n");
				settings.Load();
				Assert.Equal(900, settings.MainFormWidth);
				Assert.Equal(530, settings.MainFormHeight);
				Assert.False(settings.Q931Parsing);
				Assert.Equal(3, settings.DefaultEncoding);
				// An unreadable width becomes 20 while the others are kept.
				Assert.Equal(new[] { 100, 20, 80 }, settings.BChannelColumnWidths);

				File.WriteAllText(TestApp.IniFile, "BChannelColumnWidths=100\n");
				settings.Load();
				// A one-entry width list is not accepted and leaves the widths null.
				Assert.Null(settings.BChannelColumnWidths);

				settings.MainFormHeight = 640;
				settings.BChannelColumnWidths = new[] { 59, 88, 75 };
				settings.Save();
				// Overwriting the height after Save and then calling Load shows that Load replaces
				// in-memory values with the file's.
				settings.MainFormHeight = 1;
				settings.Load();
				Assert.Equal(640, settings.MainFormHeight);
				Assert.Equal(new[] { 59, 88, 75 }, settings.BChannelColumnWidths);
				Assert.Contains("BChannelColumnWidths=59,88,75", File.ReadAllText(TestApp.IniFile));
			}
			finally
			{
				// Deleting the ini and reloading returns the shared instance to its defaults for
				// later tests.
				File.Delete(TestApp.IniFile);
				settings.Load();
			}
		}

		[Fact]
		public void SettingsFallBackToDefaultsAndOnlyOneMeansTrue()
		{
			TestApp.CreateDatabase("insert into settings values('null', null);", "insert into settings values('text', 'yes');",
				"insert into settings values('true', 'true');", "insert into settings values('one', '1');", "insert into settings values('big', '8589934592');");
			using (SQLiteConnection dbc = new SQLiteConnection("Data source=" + TestApp.DbFile + ";Version=3;"))
			{
				dbc.Open();
				// A missing key gives null, and a NULL value gives the default passed in.
				Assert.Null(SettingsUtil.getStrVal(dbc, "missing"));
				Assert.Equal("def", SettingsUtil.getStrVal(dbc, "null", "def"));
				Assert.Equal(5, SettingsUtil.getIntVal(dbc, "text", 5));
				// "8589934592" is beyond the int range, so getIntVal falls back to 5 while
				// getLongVal reads it whole.
				Assert.Equal(5, SettingsUtil.getIntVal(dbc, "big", 5));
				Assert.Equal(8589934592L, SettingsUtil.getLongVal(dbc, "big", 5));
				// Only "1" reads true; "true" and a missing key both read false.
				Assert.True(SettingsUtil.getBoolVal(dbc, "one"));
				Assert.False(SettingsUtil.getBoolVal(dbc, "true"));
				Assert.False(SettingsUtil.getBoolVal(dbc, "missing"));

				SettingsUtil.updateSetting(dbc, "one", null);
				SettingsUtil.updateSetting(dbc, "one", "2");
				// Saving a key twice leaves one row holding the last value, and a null value does
				// not throw.
				Assert.Equal(1L, DbUtil.ExecuteScalar(dbc, "select count(*) from settings where key='one'"));
				Assert.Equal("2", SettingsUtil.getStrVal(dbc, "one"));

				using (SQLiteDataReader reader = new SQLiteCommand("select null, 0, -1, 3, 'x'", dbc).ExecuteReader())
				{
					reader.Read();
					// NULL, 0 and -1 read false and 3 reads true; a NULL reads as a null string
					// and as 0 for a long.
					Assert.False(DbUtil.GetBool(reader, 0));
					Assert.False(DbUtil.GetBool(reader, 1));
					Assert.False(DbUtil.GetBool(reader, 2));
					Assert.True(DbUtil.GetBool(reader, 3));
					Assert.Null(DbUtil.GetString(reader, 0));
					Assert.Equal("x", DbUtil.GetString(reader, 4));
					Assert.Equal(0L, DbUtil.GetLong(reader, 0));
				}
				Assert.Equal(DBNull.Value, DbUtil.ToDbString(null));
			}
		}
	}
}
