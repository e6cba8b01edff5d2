/*
 * Tests the B-channel page: grid rows built from a service report, column widths kept in
 * SettingsFile, and the monitor click on a grid cell, all through TestApp.Run. The last two tests
 * use the audio streams directly, checking decoded samples against NAudio's decoders and the
 * buffer's padding and overflow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CallProcessor.Controls;
using CallProcessor.Util;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NAudio.Codecs;
using NAudio.Wave;
using Xunit;

namespace CallProcessor.Tests
{
	public class BChannelTests
	{
		/// <summary>
		/// The grid's DataSource is the row list itself, so shown values are read from it.
		/// </summary>
		private static List<GridChannelState> Rows(BChannelCtrl channels)
		{
			return (List<GridChannelState>)TestApp.Find<GridControl>(channels, "channelsGrid").DataSource;
		}

		[Fact]
		public void SetupAndTalkingChannelsShowTheirCallOthersAreBlank()
		{
			TestApp.Run(form =>
			{
				BChannelCtrl channels = TestApp.Find<BChannelCtrl>(form, "bChannelCtrl");
				ServiceState state = ServiceTests.ReadReport();
				// The talk began 65 seconds ago, so Duration reads 00:01:05.
				state.Channels[1].TalkStart = DateTime.Now.AddSeconds(-65);
				channels.updateStatus(state);
				List<GridChannelState> rows = Rows(channels);
				Assert.Equal(23, rows.Count);
				// Onum is the 1-based channel number, so row 22 shows 23.
				Assert.Equal("23", rows[22].Onum);

				Assert.Equal(new[] { "SETUP", "5551001", "Alice", "5552002", "Bob", "A -> B", "", "7" },
					new[] { rows[0].Status, rows[0].CallingNum, rows[0].CallingName, rows[0].CalledNum, rows[0].CalledName, rows[0].Direction, rows[0].Duration, rows[0].CallRef });
				Assert.Equal(new[] { "TALKING", "B -> A", "00:01:05", "8" }, new[] { rows[1].Status, rows[1].Direction, rows[1].Duration, rows[1].CallRef });
				Assert.Equal(new[] { "", "", "", "" }, new[] { rows[2].Status, rows[2].CallingNum, rows[2].Direction, rows[2].CallRef });
				Assert.Equal("", rows[3].Status);
			});
		}

		[Fact]
		public void SavedColumnWidthsAreAllRestoredAndEachChangeIsKept()
		{
			int[] saved = { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 };
			// Set before TestApp.Run so that the page restores these widths when it loads.
			SettingsFile.Instance.BChannelColumnWidths = saved;
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage4");
				GridView view = TestApp.Get<GridView>(TestApp.Find<BChannelCtrl>(form, "bChannelCtrl"), "channelsGridView");
				for (int i = 0; i < saved.Length; i++)
					Assert.Equal(saved[i], view.Columns[i].Width);

				// Changing one width saves the whole array with only that entry replaced.
				view.Columns[1].Width = 140;
				Assert.Equal(new[] { 30, 140, 50, 60, 70, 80, 90, 100, 110, 120 }, SettingsFile.Instance.BChannelColumnWidths);
			});
		}

		[Fact]
		public void MonitorClickSendsListenAndReportsTheMissingWaveOutDevice()
		{
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage4");
				BChannelCtrl channels = TestApp.Find<BChannelCtrl>(form, "bChannelCtrl");
				GridView view = TestApp.Get<GridView>(channels, "channelsGridView");
				// The bounds of row 2, column 9, in GridControl coordinates; the point is 5 pixels
				// inside the left edge at mid-height, and CalcHitInfo must map it back to that
				// cell.
				Rectangle cell = ((GridViewInfo)view.GetViewInfo()).GetGridCellInfo(2, view.Columns[9].AbsoluteIndex).Bounds;
				Point point = new Point(cell.Left + 5, cell.Top + cell.Height / 2);
				GridHitInfo hit = view.CalcHitInfo(point);
				Assert.True(hit.InRowCell && hit.Column == view.Columns[9] && hit.RowHandle == 2);

				long log = TestApp.LogLength();
				// The private click handler is called by name with that point; it logs the failed
				// LISTEN 2 command and shows the missing-device error.
				string message = TestApp.Answer(() => TestApp.Call(channels, "channelsGrid_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0)), DialogResult.OK);
				Assert.Equal("Wave out device not found!", message);
				Assert.Contains("Error sending command LISTEN 2 to service.", TestApp.ReadLog(log));
				Assert.False(Rows(channels)[2].IsMonitoring);
				// After the failure no channel is monitored: _listenIndex is -1.
				Assert.Equal(-1, TestApp.Get<int>(channels, "_listenIndex"));
			});
		}

		[Fact]
		public void ConversionDecodesMuLawAndALawToSixteenBitPcm()
		{
			byte[] encoded = { 0x00, 0x7F, 0x80, 0xD5, 0xFF, 0x2A };
			foreach (bool aLaw in new[] { false, true })
			{
				// At 8000 Hz with 2 channels and one byte per encoded sample, the six bytes become
				// six 16-bit samples, twelve bytes of PCM.
				BufferedWaveStream source = new BufferedWaveStream(aLaw ? WaveFormat.CreateALawFormat(8000, 2) : WaveFormat.CreateMuLawFormat(8000, 2));
				source.AddSamples(encoded, 0, encoded.Length);
				MuLawConversionStream pcm = new MuLawConversionStream(source);
				Assert.Equal(new[] { 8000, 16, 2 }, new[] { pcm.WaveFormat.SampleRate, pcm.WaveFormat.BitsPerSample, pcm.WaveFormat.Channels });
				Assert.Equal(WaveFormatEncoding.Pcm, pcm.WaveFormat.Encoding);

				byte[] buffer = new byte[encoded.Length * 2];
				Assert.Equal(buffer.Length, pcm.Read(buffer, 0, buffer.Length));
				for (int i = 0; i < encoded.Length; i++)
				{
					short expected = aLaw ? ALawDecoder.ALawToLinearSample(encoded[i]) : MuLawDecoder.MuLawToLinearSample(encoded[i]);
					Assert.Equal(expected, BitConverter.ToInt16(buffer, 2 * i));
				}
			}
		}

		[Fact]
		public void BufferPadsWithSilenceAndOverflowDiscardsOrThrows()
		{
			BufferedWaveStream stream = new BufferedWaveStream(WaveFormat.CreateMuLawFormat(8000, 1));
			stream.BufferLength = 4;
			byte[] read = { 9, 9, 9, 9, 9, 9 };
			// An empty buffer still fills the whole read, with zero bytes.
			Assert.Equal(6, stream.Read(read, 0, 6));
			Assert.Equal(new byte[6], read);

			stream.AddSamples(new byte[] { 1, 2, 3 }, 0, 3);
			// Three of four bytes are buffered, so adding two more overflows and throws.
			Assert.Throws<InvalidOperationException>(() => stream.AddSamples(new byte[] { 4, 5 }, 0, 2));
			stream.DiscardOnBufferOverflow = true;
			stream.AddSamples(new byte[] { 6 }, 0, 1);
			// The read below requires the failed add to have stored 4 and filled the buffer, so
			// with discarding on, byte 6 is dropped and four bytes remain; the read pads the last
			// two with zeros.
			Assert.Equal(4, stream.BufferedBytes);
			Assert.Equal(6, stream.Read(read, 0, 6));
			Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0 }, read);

			stream.AddSamples(new byte[] { 7 }, 0, 1);
			stream.Clean();
			Assert.Equal(0, stream.BufferedBytes);
		}
	}
}
