/*
 * Shows the call state of 23 B-channels in a grid and lets the user listen live to one channel at
 * a time. updateStatus copies each ServiceState into the row objects bound to the grid, and a
 * click on a Monitor cell runs switchMonitoring. That method sends a LISTEN command through the
 * parent MainForm, prepares a 3-second buffered mu-law or A-law stream, and uses timerFill to
 * delay playback while the buffer fills. Start launches a worker thread that reads 120-byte parts
 * from a named shared-memory ring and adds them to that stream under _lockObj. timer1 pauses
 * playback when less than 500 ms is buffered, and column widths are kept in SettingsFile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CallProcessor.Util;
using log4net;
using System.Threading;
using System.Runtime.InteropServices;
using NAudio.Wave;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CallProcessor.Properties;
using Microsoft.Win32.SafeHandles;

namespace CallProcessor.Controls
{
	public partial class BChannelCtrl : UserControl
	{		
		internal static readonly ILog log = LogManager.GetLogger(typeof(BChannelCtrl));

		private const int PART_SIZE = 120;

		public BChannelCtrl()
		{
			InitializeComponent();
			_lockObj = new object();
			state = null;
						
			// Builds one row per B-channel, labelled "01" to "23". updateStatus and the ring
			// reader also assume exactly 23 channels.
			for (int i = 0; i < 23; i++)
			{
				_channels.Add(new GridChannelState());
				_channels[i].Onum = (i + 1).ToString("00");
			}
			channelsGrid.DataSource = _channels;
			
			// -1 in both indexes means no channel is being monitored.
			_prevListen = -1;
			_listenIndex = -1;
		}

		public void Cleanup()
		{			
			if (_player != null)
				_player.Dispose();
			_player = null;
			_waveProvider = null;
			
			_listening = false;
			try
			{
				// _evt is null until the worker thread has opened the event, so Set can throw and
				// the exception is ignored. When it succeeds, it wakes a worker blocked in WaitOne
				// so that the worker sees _listening is false.
				_evt.Set();
			}
			catch (Exception)
			{ }
			if (_liveThread != null)
				_liveThread.Abort();
		}

		/// <summary>
		/// Needs the control to be hosted in a MainForm, because the cast throws otherwise.
		/// </summary>
		public void resetStats()
		{
			((MainForm)ParentForm).sendCommand("RESETSTATS");
		}


		public void Start()
		{
			_listening = true;
			_liveThread = new Thread(LiveAudioThreadProc);
			_liveThread.Start();
		}
		
		private void BeginDataUpdate()
		{
			// While the user is dragging a column edge, the view is left alone. The dataUpdating
			// flag makes sure EndDataUpdate only closes an update that was actually begun.
			if (!channelsGridView.IsSizingState)
			{
				dataUpdating = true;
				channelsGridView.BeginDataUpdate();
			}
		}

		private void EndDataUpdate()
		{
			if (dataUpdating)
			{
				channelsGridView.EndDataUpdate();
				dataUpdating = false;
			}
		}

		public void updateStatus(ServiceState state)
		{
			const int stateSetup = 1;
			const int stateTalking = 2;
			this.state = state;
			BeginDataUpdate();
			for (int i = 0; i < 23; i++)
			{
				if (state.Channels[i].State == stateSetup)
					_channels[i].Status = "SETUP";
				else if (state.Channels[i].State == stateTalking)
					_channels[i].Status = "TALKING";
				else 
					_channels[i].Status = "";

				// Only setup and talking channels show call details, and every other state blanks
				// the row. The duration counts from TalkStart only once the call is talking: 1 h 2
				// min 3 s shows as "01:02:03".
				if ((state.Channels[i].State == stateSetup) || (state.Channels[i].State == stateTalking))
				{
					_channels[i].CallingNum = state.Channels[i].Caller;
					_channels[i].CallingName = state.Channels[i].CallerName;
					_channels[i].CalledNum = state.Channels[i].Called;
					_channels[i].CalledName = state.Channels[i].CalledName;
					_channels[i].Direction = (state.Channels[i].Incoming ? "A -> B" : "B -> A");
					if (state.Channels[i].State == stateTalking)
					{
						var timespan = DateTime.Now.Subtract(state.Channels[i].TalkStart);
						_channels[i].Duration = timespan.Hours.ToString("00") + ":" + timespan.Minutes.ToString("00") + ":" + timespan.Seconds.ToString("00");						
					}
					else
					{
						_channels[i].Duration = "";
					}
					_channels[i].CallRef = state.Channels[i].CallRef.ToString();
				}
				else
				{
					_channels[i].CallingNum = "";
					_channels[i].CallingName = "";
					_channels[i].CalledNum = "";
					_channels[i].CalledName = "";
					_channels[i].Direction = "";
					_channels[i].Duration = "";
					_channels[i].CallRef = "";
				}
			}
			EndDataUpdate();
		}

		/// <summary>
		/// Guards _waveProvider, which the worker thread fills with AddSamples while the UI thread
		/// replaces or cleans it in switchMonitoring.
		/// </summary>
		private readonly object _lockObj;
		private readonly List<GridChannelState> _channels = new List<GridChannelState>();
		/// <summary>
		/// Last snapshot passed to updateStatus, which switchMonitoring reads to choose the audio
		/// encoding.
		/// </summary>
		private ServiceState state;
		private bool _listening;
		private Thread _liveThread;
		private ManualResetEvent _evt;
		private int _listenIndex;
		private int _prevListen;
		private IWavePlayer _player;
		private IWaveProvider _conversionStream;
		private BufferedWaveStream _waveProvider;
		/// <summary>
		/// Count of ring parts already handed to the buffer. It is reset to 0 on every monitoring
		/// switch and compared with the producer's counter.
		/// </summary>
		private ulong _partsRead;
		private bool dataUpdating;

		private void timer1_Tick(object sender, EventArgs e)
		{			
			if (_waveProvider != null && _listenIndex >= 0)
			{
				// Fill level as a percentage of the buffer. For example, 300 ms buffered out of
				// 3000 ms gives 10.
				var d = (int)(100*_waveProvider.BufferedDuration.TotalMilliseconds/_waveProvider.BufferDuration.TotalMilliseconds);
				// When the buffer runs low during playback, the player is paused and timerFill
				// resumes it after 2.5 s, which gives the buffer time to refill.
				if (_waveProvider.BufferedDuration.TotalMilliseconds < 500 && _player != null && _player.PlaybackState == PlaybackState.Playing)
				{
					BeginDataUpdate();
					_channels[_listenIndex].Monitor = "    Buffering " + d + "%...";
					EndDataUpdate();
					_player.Pause();
					timerFill.Interval = 2500;
					timerFill.Start();
				}
			}
			else
			{
				// With no stream, the text of the selected row is cleared.
				if (_listenIndex >= 0)
				{
					BeginDataUpdate();
					_channels[_listenIndex].Monitor = "";
					EndDataUpdate();
				}
			}
		}

		public void Stop()
		{			
			if (_player != null)
			{
				_waveProvider.Clean();
				_player.Stop();
			}
		}

		private void LiveAudioThreadProc()
		{
			IntPtr hMapFile = IntPtr.Zero;
			IntPtr hEvent = IntPtr.Zero;
			while (_listening)
			{
				try
				{
					do
					{
						// Polls every 100 ms until the named event exists or listening is turned
						// off.
						hEvent = Win32Util.OpenEvent(0x1F0003u, false, Constants.GLOBAL_EVENT + Constants.LIVEAUDIO_FILE);
						Thread.Sleep(100);
					} while (_listening && hEvent == IntPtr.Zero);

					if (!_listening)
					{
						if (hEvent != IntPtr.Zero)
							Win32Util.CloseHandle(hEvent);
						hEvent = IntPtr.Zero;
						return;
					}

					hMapFile = Win32Util.OpenFileMapping((uint)Win32Util.FileMapAccess.FileMapRead, false, Constants.GLOBAL + Constants.LIVEAUDIO_FILE);				

					_evt = new ManualResetEvent(false);
					// The ManualResetEvent is used only to wait on the native handle. ownsHandle
					// is false, so the finally block closes hEvent itself.
					_evt.SafeWaitHandle = new SafeWaitHandle(hEvent, false);
					while (_listening)
					{
						_evt.WaitOne();
						// The view covers a 4-byte part counter followed by 1000 parts of
						// PART_SIZE bytes, which is 4 + 1000 × 120 = 120004 bytes.
						var view = Win32Util.MapViewOfFile(hMapFile, Win32Util.FileMapAccess.FileMapRead, 0, 0, 120004);
						if (view == IntPtr.Zero)
						{
							_evt.Reset();
							continue;
						}
						var block = new byte[120004];
						Marshal.Copy(view, block, 0, 120004);
						Win32Util.UnmapViewOfFile(view);
						// Reset after copying, so the next WaitOne blocks until the producer
						// signals again.
						_evt.Reset();

						// Little-endian 32-bit count of parts the producer has written so far.
						var partCount = (ulong)block[3] * 0x1000000 + (ulong)block[2] * 0x10000 + (ulong)block[1] * 0x100 + block[0];
						// A counter lower than ours means the producer started over, so reading
						// restarts from 0. If more than 1000 parts are pending, the older ones
						// have already been overwritten, so reading jumps to the current round of
						// 1000. For example, with 0 read and 2500 written, it jumps to 2000,
						// starts at offset 0 and copies parts 2000 to 2499.
						if (_partsRead > partCount)
							_partsRead = 0;
						if (partCount - _partsRead > 1000)
							_partsRead = (partCount/1000)*1000;
						// Byte offset of the next part within the data area. Part 1005 gives 5 ×
						// 120 = 600, which is read from block[604] because the counter occupies
						// the first 4 bytes.
						int offset = (int)(_partsRead%1000)*PART_SIZE;
						while (_partsRead < partCount)
						{
							var chunk = new byte[PART_SIZE];
							Array.Copy(block, offset + 4, chunk, 0, PART_SIZE);
							lock (_lockObj)
							{
								try
								{
									if (_waveProvider != null)
									{
										_waveProvider.AddSamples(chunk, 0, PART_SIZE);
									}
								}
								catch (Exception ex)
								{
									log.Error("Error", ex);
								}
							}
							offset += PART_SIZE;
							// Wraps to zero after the last part, at 1000 parts of PART_SIZE bytes.
							if (offset >= 1000 * PART_SIZE)
								offset = 0;
							_partsRead++;
						}
					}
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
					// After a logged error, the outer loop opens the event and mapping again if
					// listening is still on.
					log.Error("Error listening", ex);
				}
				finally
				{
					if (hMapFile != IntPtr.Zero)
						try
						{
							Win32Util.CloseHandle(hMapFile);
						}
						catch (Exception)
						{}
					if (hEvent != IntPtr.Zero)
						try
						{
							Win32Util.CloseHandle(hEvent);
						}
						catch (Exception)
						{}
					// Zeroed so that a later pass does not close these handles a second time.
					hMapFile = IntPtr.Zero;
					hEvent = IntPtr.Zero;
				}
			}
		}

		private void switchMonitoring(int index)
		{
			BeginDataUpdate();
			// Clicking the row already monitored stops monitoring. Its IsMonitoring flag is
			// cleared below through _prevListen, which still holds that row.
			if (_channels[index].IsMonitoring)
			{
				_listenIndex = -1;
			}
			else
			{
				_listenIndex = index;
				_channels[index].IsMonitoring = true;
				_channels[index].Monitor = "    Buffering...";
			}
			EndDataUpdate();
			
			// Playback is stopped and the old buffer cleared before anything is switched.
			Stop();
			if (_prevListen != _listenIndex)
			{
				if (_prevListen >= 0)
				{
					BeginDataUpdate();
					_channels[_prevListen].IsMonitoring = false;
					_channels[_prevListen].Monitor = "";
					EndDataUpdate();
				}
				((MainForm) ParentForm).sendCommand("LISTEN " + _listenIndex);
				_prevListen = _listenIndex;
			}
			if (_listenIndex >= 0)
			{
				if (Win32Util.waveOutGetNumDevs() == 0)
				{
					MessageBox.Show("Wave out device not found!");
					_waveProvider = null;
					_channels[_listenIndex].IsMonitoring = false;
					_channels[_listenIndex].Monitor = "";
					_listenIndex = -1;
				}
				else
				{
					_partsRead = 0;
					try
					{
						// Defaults to 2 (mu-law) unless the channel is currently talking, in which
						// case the channel's own encoding is used. Any value other than 2 or 3 is
						// rejected.
						int enc = 2;
						if (state != null && state.Channels[_listenIndex].State == 2)
						{
							enc = state.Channels[_listenIndex].Encoding;
						}
						lock (_lockObj)
						{
							try
							{
								if (enc == 3)
								{
									// The stream is rebuilt only when the encoding changes.
									// Otherwise the existing one is reused and just cleared below.
									if (_waveProvider == null || _waveProvider.WaveFormat.Encoding != WaveFormatEncoding.ALaw)
									{
										_waveProvider = new BufferedWaveStream(WaveFormat.CreateALawFormat(8000, 2));
										_conversionStream = new MuLawConversionStream(_waveProvider);
									}
								}
								else if (enc == 2)
								{
									if (_waveProvider == null || _waveProvider.WaveFormat.Encoding != WaveFormatEncoding.MuLaw)
									{
										_waveProvider = new BufferedWaveStream(WaveFormat.CreateMuLawFormat(8000, 2));
										_conversionStream = new MuLawConversionStream(_waveProvider);
									}
								}
								else
									throw new ArgumentException("Unsupported encoding: " + enc);
								// Holds up to 3 seconds of 8 kHz stereo audio and discards new
								// data when full.
								_waveProvider.DiscardOnBufferOverflow = true;
								_waveProvider.BufferDuration = TimeSpan.FromSeconds(3);
								_waveProvider.Clean();
								BeginDataUpdate();
								_channels[index].Monitor = "    Buffering " + (int)(100 * _waveProvider.BufferedDuration.TotalMilliseconds / _waveProvider.BufferDuration.TotalMilliseconds) + "%...";
								EndDataUpdate();
							}
							catch (Exception e)
							{
								log.Error("Error", e);
								throw;
							}
						}
						// One DirectSoundOut is created and reused across switches. It is set to
						// null if setup fails.
						if (_player == null)
						{
							_player = new DirectSoundOut();
							_player.Volume = 1.0f;
						}
						// Playback starts only after 3 s, once the buffer has had time to fill.
						timerFill.Interval = 3000;
						timerFill.Start();
					}
					catch (Exception e)
					{
						MessageBox.Show(e.Message);
						_player = null;
					}
				}
			}
		}

		private void cmbDefaultEnc_SelectedIndexChanged(object sender, EventArgs e)
		{
			SettingsFile.Instance.Save();
		}

		private void timerFill_Tick(object sender, EventArgs e)
		{
			if (_listenIndex >= 0)
			{
				BeginDataUpdate();
				_channels[_listenIndex].Monitor = "     Playing...";			
				EndDataUpdate();
			}
			// Acts once per Start, because the timer disables itself and then starts the player on
			// the conversion stream.
			timerFill.Enabled = false;
			_player.Init(_conversionStream);
			_player.Play();
		}

		#region Monitor column custom drawing

		/// <summary>
		/// Draws the Monitor cell itself, as the status text plus a listen or no-listen icon sized
		/// to the row height minus 2. Handled suppresses the default drawing, which happens only
		/// for valid rows.
		/// </summary>
		private void channelsGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column == colMonitor)
			{
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
				var rowIndex = channelsGridView.GetDataSourceRowIndex(e.RowHandle);
				if (rowIndex >= 0 && rowIndex < _channels.Count)
				{
					using (Font font = new Font(FontFamily.GenericSerif, 10))
						e.Graphics.DrawString(_channels[rowIndex].Monitor, font, Brushes.Black, e.Bounds);
					if (_channels[rowIndex].IsMonitoring)
					{
						e.Graphics.DrawImage(Resources.listen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Height-2, e.Bounds.Height-2);
					}
					else
					{
						e.Graphics.DrawImage(Resources.nolisten, e.Bounds.Left, e.Bounds.Top, e.Bounds.Height-2, e.Bounds.Height-2);
					}
					e.Handled = true;
				}
			}
		}

		#region Monitor column mouse interaction

		/// <summary>
		/// Shows a hand cursor over Monitor cells to mark them as clickable.
		/// </summary>
		private void channelsGrid_MouseMove(object sender, MouseEventArgs e)
		{
			GridHitInfo info = channelsGridView.CalcHitInfo(e.Location);
			if (info.InRowCell && (info.Column == colMonitor))                
			{ 
	            channelsGrid.Cursor = Cursors.Hand; 
			}
			else
			{
				channelsGrid.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// A click in a Monitor cell toggles monitoring for that row's data-source index.
		/// </summary>
		private void channelsGrid_MouseClick(object sender, MouseEventArgs e)
		{
			GridHitInfo info = channelsGridView.CalcHitInfo(e.Location);
			if (info.InRowCell && (info.Column == colMonitor))
			{
				var rowIndex = channelsGridView.GetDataSourceRowIndex(info.RowHandle);
				if (rowIndex >= 0 && rowIndex < _channels.Count)
				{
					switchMonitoring(rowIndex);
				}
			}
		}

		#endregion
		#endregion

		private void BChannelCtrl_Load(object sender, EventArgs e)
		{
			if (SettingsFile.Instance.BChannelColumnWidths == null || SettingsFile.Instance.BChannelColumnWidths.Length == 0)
				return;

			// Saved widths are applied by column position, and extra entries on either side are
			// ignored.
			// Each width set raises ColumnWidthChanged, which replaces the saved array, so the
			// loop reads the array as it was before the first set.
			int[] widths = SettingsFile.Instance.BChannelColumnWidths;
			for (int i = 0; i < channelsGridView.Columns.Count && i< widths.Length; i++)
				channelsGridView.Columns[i].Width = widths[i];
		}

		private void channelsGridView_ColumnWidthChanged(object sender, ColumnEventArgs e)
		{
			// Replaces the saved array with the width of every column in column order, which
			// BChannelCtrl_Load later reads back.
			SettingsFile.Instance.BChannelColumnWidths = new int[channelsGridView.Columns.Count];
			for (int i = 0; i < channelsGridView.Columns.Count; i++)
				SettingsFile.Instance.BChannelColumnWidths[i] = channelsGridView.Columns[i].Width;
		}
	}
}
