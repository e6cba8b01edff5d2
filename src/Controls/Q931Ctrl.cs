using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CallProcessor.Util;
using log4net;
using Microsoft.Win32.SafeHandles;

namespace CallProcessor.Controls
{
	/// <summary>
	/// Q.931/Q.921 analyzer tab: the live trace lines the service publishes, appended to the list.
	/// </summary>
	public partial class Q931Ctrl : UserControl
	{
		internal static readonly ILog log = LogManager.GetLogger(typeof(Q931Ctrl));

		private bool _listening;
		private Thread _thread;
		private ManualResetEvent _evt;
		private IntPtr _hEvent;
		private IntPtr _hMapFile;

		public Q931Ctrl()
		{
			InitializeComponent();
		}

		public void Start()
		{
			_listening = true;
			_thread = new Thread(TraceThreadProc);
			_thread.Start();
		}

		/// <summary>
		/// Ends the reader thread; setting the event wakes it from WaitOne.
		/// </summary>
		public void Stop()
		{
			_listening = false;
			try
			{
				if (_evt != null)
					_evt.Set();
			}
			catch (Exception)
			{ }
			if (_thread != null)
			{
				_thread.Abort();
				// Returns once the reader's finally has closed its handles.
				_thread.Join();
			}
		}

		/// <summary>
		/// Zeroes the handles it closes, so that they are not closed a second time.
		/// </summary>
		private void closeHandles()
		{
			if (_hMapFile != IntPtr.Zero)
				try
				{
					Win32Util.CloseHandle(_hMapFile);
				}
				catch (Exception)
				{ }
			if (_hEvent != IntPtr.Zero)
				try
				{
					Win32Util.CloseHandle(_hEvent);
				}
				catch (Exception)
				{ }
			_hEvent = IntPtr.Zero;
			_hMapFile = IntPtr.Zero;
		}

		/// <summary>
		/// Adds each non-empty line of a trace text to the list, on the UI thread.
		/// </summary>
		public void addTrace(string trace)
		{
			foreach (string line in trace.Split('\n'))
			{
				string text = line.TrimEnd('\r');
				if (text.Length > 0)
					lstTrace.Items.Add(text);
			}
		}

		/// <summary>
		/// Waits for the service's signal, then reads the lines it wrote since the last one: ASCII
		/// text ended by a null byte in the first 32 KB of the mapping.
		/// </summary>
		private void TraceThreadProc()
		{
			while (_listening)
			{
				try
				{
					do
					{
						_hEvent = Win32Util.OpenEvent(0x1F0003u, false, Constants.GLOBAL_EVENT + Constants.Q931_FILE);
						Thread.Sleep(100);
					} while (_listening && _hEvent == IntPtr.Zero);

					if (!_listening)
						return;

					_hMapFile = Win32Util.OpenFileMapping((uint)Win32Util.FileMapAccess.FileMapRead, false, Constants.GLOBAL + Constants.Q931_FILE);
					_evt = new ManualResetEvent(false);
					_evt.SafeWaitHandle = new SafeWaitHandle(_hEvent, false);
					while (_listening)
					{
						_evt.WaitOne();
						if (!_listening)
							break;

						const int size = 32 * 1024;
						IntPtr view = Win32Util.MapViewOfFile(_hMapFile, Win32Util.FileMapAccess.FileMapRead, 0, 0, size);
						_evt.Reset();
						if (view == IntPtr.Zero)
							continue;
						byte[] buffer = new byte[size];
						Marshal.Copy(view, buffer, 0, size);
						Win32Util.UnmapViewOfFile(view);

						int nLength = Math.Max(Array.IndexOf(buffer, (byte)0), 0);
						BeginInvoke(new Action<string>(addTrace), Encoding.ASCII.GetString(buffer, 0, nLength));
					}
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
					log.Error("Error listening to Q.931 trace", ex);
				}
				finally
				{
					closeHandles();
				}
			}
		}
	}
}
