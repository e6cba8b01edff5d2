/*
 * Main window that tracks a background service and shows its live status. A polling thread checks
 * every 100 ms whether a global named mutex exists and, when that differs from the known or
 * running state, switches to the UI thread to call Start or Stop. Start launches a reader thread
 * that waits on the service's named event, copies the text the service writes into a shared memory
 * mapping, and passes it to ServiceState.Read. A 500 ms timer then reads that shared ServiceState
 * to refresh the status bar, packet rate and child controls. Commands reach the service through
 * sendCommand over a named pipe.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CallProcessor.Util;
using System.IO;
using System.Threading;
using CallProcessor.Controls;
using System.Data.SQLite;
using NAudio.Wave;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32.SafeHandles;

namespace CallProcessor {
public partial class MainForm : Form {
  internal static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainForm));

  /// <summary>
  /// Written by the reader thread through Read and read on the UI thread by the timer; the same
  /// instance is used for the whole life of the form.
  /// </summary>
  private ServiceState state;
  private Thread thread;
  /// <summary>
  /// Loop condition for ThreadProc; Start sets it before starting the thread so the loop does not
  /// exit at once, and Stop clears it.
  /// </summary>
  private bool running;
  /// <summary>
  /// Set only in FormClosing; it ends the CheckAliveThreadProc loop.
  /// </summary>
  private bool closing;
  private bool serviceIsRunning;
  /// <summary>
  /// Wraps hNativeEvent so Stop can Set it and wake a reader blocked in WaitOne.
  /// </summary>
  private ManualResetEvent evt;
  private IntPtr hNativeEvent;
  private IntPtr hMapFile;
  /// <summary>
  /// MinValue makes the first timer tick log memory usage straight away.
  /// </summary>
  private DateTime memoryDumped;

  /// <summary>
  /// Stays null when Connect fails, so users of it must check for null, as FormClosing does.
  /// </summary>
  public SQLiteConnection Dbc = null;
  private DateTime lastUpdateStatus;
  /// <summary>
  /// Packet count at the previous rate update; the rate is the difference from it divided by
  /// elapsed seconds.
  /// </summary>
  private long prevPackets;

  public MainForm() {
    InitializeComponent();

    Text = "Call Processor - v" + Assembly.GetExecutingAssembly().GetName().Version;

    lblVersion.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version;

    state = new ServiceState();
    memoryDumped = DateTime.MinValue;
  }
   
  /// <summary>
  /// FailIfMissing makes Open throw when the database file is absent instead of creating an empty
  /// one; any failure is logged, shown, and leaves Dbc null.
  /// </summary>
  private void Connect() {
    try {
      var path = Path.GetDirectoryName(Application.ExecutablePath);
      var dbFile = Path.Combine(path, "callprocessor.db3");
      Dbc = new SQLiteConnection("Data source=" + dbFile + ";Version=3;FailIfMissing=True;");
      Dbc.Open();
    } catch (Exception e) {
      log.Error("Error opening database: " + e.Message, e);
      MessageBox.Show("Error opening database!");
      Dbc = null;
    }
  }

  public bool sendCommand(String command) {
    string response;
    return sendCommand(command, out response);
  }

  public bool sendCommand(String command, out string response) {
    IntPtr pipe = IntPtr.Zero;
    response = null;
    try {
      // try to connect to pipe
      int retry = 0;
      // Tries to open the pipe up to 50 times, 200 ms apart, so it gives up after about 10
      // seconds.
      do {
        pipe = Win32Util.CreateFile(Constants.CONTROL_PIPE, 0xC0000000u, 0,
          IntPtr.Zero, (uint)FileMode.Open, 0, IntPtr.Zero);
        // -1 is the invalid-handle value CreateFile returns on failure.
        if (pipe.ToInt32() == -1) {
          Thread.Sleep(200);
        }
      } while (++retry < 50 && pipe.ToInt32() == -1);

      if (pipe.ToInt32() == -1) {
        log.Error("Error sending command " + command + " to service.");
        return false;
      }

      log.Debug("command = " + command + ", pipe=" + pipe);

      if (pipe != IntPtr.Zero) {
        // The stream does not own the pipe handle: the finally block closes it, once.
        FileStream fs = new FileStream(new SafeFileHandle(pipe, false), FileAccess.ReadWrite);
        StreamWriter sw = new StreamWriter(fs);
        sw.AutoFlush = true;
        StreamReader sr = new StreamReader(fs);
        // The protocol is one command line out, then two lines back: a status line and a second
        // line that is only logged.
        sw.WriteLine(command);
        String status = sr.ReadLine();
        String end = sr.ReadLine();

        log.Debug("response = " + status + ", end=" + end);

        // Keeps everything from the first space on, including that space: a status of "OK 5" gives
        // a response of " 5".
        if (status != null && status.Contains(" ")) response = status.Substring(status.IndexOf(" "));

        return status != null && status.StartsWith("OK");
      }
    } catch (Exception e) {
      log.Error("Error sending command: " + e.Message, e);
    } finally {
      if (pipe != IntPtr.Zero) {
        try {
          Win32Util.CloseHandle(pipe);
        } catch (Exception) {
        }
      }
    }
    // Reached after a caught exception, or when the pipe handle is zero.
    return false;
  }

  /// <summary>
  /// Enables SeCreateGlobalPrivilege on the process token, then restores the saved size, opens the
  /// database, starts the alive check and loads the call log. Start runs even when the service is
  /// absent; the reader just polls until the service's event exists.
  /// </summary>
  private void MainForm_Load(object sender, EventArgs e) {
    
    
    // workaround, since EventWaitHandle to global namespace fail in diffecrent sessions
    try {
      IntPtr token = Win32Util.GetCurrentProcess();
      IntPtr htok = IntPtr.Zero;
      bool retVal = Win32Util.OpenProcessToken(token, Win32Util.TOKEN_ADJUST_PRIVILEGES | Win32Util.TOKEN_QUERY, ref htok);
      Win32Util.TokPriv1Luid tp;
      tp.Count = 1;
      tp.Luid = 0;
      tp.Attr = Win32Util.SE_PRIVILEGE_ENABLED;
      retVal = Win32Util.LookupPrivilegeValue(null, "SeCreateGlobalPrivilege", ref tp.Luid);
      retVal = Win32Util.AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);


      closing = false;
      serviceIsRunning = false;

      Width = SettingsFile.Instance.MainFormWidth;
      Height = SettingsFile.Instance.MainFormHeight;

      Connect();

      Thread aliveThread = new Thread(new ThreadStart(CheckAliveThreadProc));
      aliveThread.Start();
      
      callLogCtrl1.reload();

    } catch (Exception ex) {
      throw ex;
    }
    Start();
  }

  private delegate void voidMetodDelegate();

  /// <summary>
  /// Called from the alive thread; Invoke blocks that thread until the UI thread has applied the
  /// new state.
  /// </summary>
  private void updateServiceState() {
    if (InvokeRequired) {
      Invoke(new voidMetodDelegate(updateServiceState));
    } else {
      itemServiceState.Caption = "Monitor service: " + (serviceIsRunning ? "connected" : "disconnected");
      if (serviceIsRunning) {
        Start();
      } else {
        Stop();
      }
      monitorCtrl.updateServiceState();
    }
  }

  /// <summary>
  /// Restarts cleanly if already running. The Q.931 and B-channel controls start before the reader
  /// thread.
  /// </summary>
  private void Start() {
    log.Info("Start!");
    if (running) {
      Stop();
    }

    q931Ctrl.Start();
    bChannelCtrl.Start();

    thread = new Thread(new ThreadStart(this.ThreadProc));
    running = true;
    thread.Start();
  }

  /// <summary>
  /// Clears running and signals evt so a reader blocked in WaitOne wakes up, then aborts and joins
  /// it before any handle is closed.
  /// </summary>
  private void Stop() {
    log.Info("Stop!");
    running = false;
    try {
      if (evt != null) {
        evt.Set();
      }
    } catch (Exception) {
    }

    thread.Abort();
    // The reader's finally closes its handles before a new reader opens others in these fields.
    thread.Join();

    // Usually zero by now, because the reader's finally zeroes both fields; this covers a handle
    // the reader opened but left before entering that try block.
    if (hNativeEvent != IntPtr.Zero) {
      try {
        Win32Util.CloseHandle(hNativeEvent);
      } catch (Exception) {
      }
    }

    if (hMapFile != IntPtr.Zero) {
      try {
        Win32Util.CloseHandle(hMapFile);
      } catch (Exception) {
      }
    }

    q931Ctrl.Stop();
    bChannelCtrl.Stop();
    bChannelCtrl.Cleanup();
  }

  private void CheckAliveThreadProc() {
    while (!closing) {
      bool runChange;
      try {
        Mutex testMutex = Mutex.OpenExisting("Global\\CallProcessorService.1.0.Mutex");
        // it did exist already  
        runChange = true;
        testMutex.Close();
      } catch (WaitHandleCannotBeOpenedException) {
        runChange = false;
      }

      // The second test also catches a mismatch between the reader and the service: Load starts
      // the reader, so if the mutex is absent on the first pass, running is true and this calls
      // Stop.
      if (runChange != serviceIsRunning || running != runChange) {
        serviceIsRunning = runChange;
        updateServiceState();
      }
      Thread.Sleep(100);
    }
  }
 
  private void mnuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    Application.Exit();
  }

  private void mnuAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    xtraTabControl1.SelectedTabPage = xtraTabPage6;
  }

  public void changeSettingsState(bool enabled) {
    settingsCtrl1.Enabled = enabled;
  }

  /// <summary>
  /// A channel counts as an active call only when its State is 2.
  /// </summary>
  private void updateControlsState() {
    if (InvokeRequired) {
      Invoke(new voidMetodDelegate(updateControlsState));
    } else {
      itemSenderIp.Caption = "Adapter IP: " + state.AdapterIp;
      itemDebug.Caption = "DEBUG: udp rx " + state.QRxLength + ", tx " + state.QTxLength + " / Drx " +
          state.ChDRxLength + ", Dtx " + state.ChDTxLength;
      int nChannelsActive = 0;
      foreach (ChannelState channel in state.Channels) {
        nChannelsActive += (channel.State == 2) ? 1 : 0;
      }
      itemCallsState.Caption = "Active calls: " + nChannelsActive;
      monitorCtrl.updateStatus(state);
      bChannelCtrl.updateStatus(state);
      statsCtrl.updateStats(state);
    }
  }

  private void timer1_Tick(object sender, EventArgs e) {
    DateTime now = DateTime.Now;
    TimeSpan diff = now.Subtract(lastUpdateStatus);
    if (diff.TotalSeconds > 1) {
      // A lower count than last time is treated as a fresh start, so the rate falls to zero
      // instead of going negative.
      if (state.PacketCount < prevPackets) {
        prevPackets = state.PacketCount;
      }
      // Example: prevPackets 2000, PacketCount 3500, 1.5 s elapsed gives 1500 / 1.5 = 1000.00
      // pkt/sec. With 500 ms ticks, updates come about every 1.5 s because the test is strictly
      // greater than 1.
      SetRate((state.PacketCount - prevPackets) / diff.TotalSeconds);

      updateControlsState();

      lastUpdateStatus = DateTime.Now;
      prevPackets = state.PacketCount;
    }

    // log memory usage each 5 minutes
    now = DateTime.Now;
    diff = now.Subtract(memoryDumped);
    // Memory usage is logged at most once every 5 minutes, in whole megabytes rounded down by
    // integer division.
    if (diff.TotalMinutes >= 5) {
      memoryDumped = DateTime.Now;
      System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
      log.Info("======== GUI Memory usage ======= ");
      log.Info("Used memory size: " + currentProcess.PrivateMemorySize64 / (1024 * 1024) + "MB");
      log.Info("GC memory size: " + GC.GetTotalMemory(false) / (1024 * 1024) + "MB");
      log.Info("==== End of GUI Memory usage ==== ");
    }
  }

  /// <summary>
  /// Always shows two decimals, so a rate of 0.5 reads "Packet rate: 0.50 pkt/sec".
  /// </summary>
  public void SetRate(double rate) {
    itemUdpRate.Caption = "Packet rate: " + rate.ToString("#0.00 pkt/sec");
  }

  /// <summary>
  /// The outer loop keeps reopening the event and mapping after any logged error for as long as
  /// running is true.
  /// </summary>
  private void ThreadProc() {
    while (running) {
      try {
        do {
          // Polls every 100 ms until the service has created its named event or Stop clears
          // running.
          hNativeEvent = Win32Util.OpenEvent(0x1F0003u, false,
            Constants.GLOBAL_EVENT + Constants.STATUS_FILE);
          Thread.Sleep(100);
        } while (running && hNativeEvent == IntPtr.Zero);

        if (!running) return;

        hMapFile = Win32Util.OpenFileMapping((uint)Win32Util.FileMapAccess.FileMapRead, false, Constants.GLOBAL + Constants.STATUS_FILE);
        evt = new ManualResetEvent(false);
        // From here the wrapper waits on the service's named event, so WaitOne returns when the
        // service signals new status or when Stop sets it. It does not own the handle, which the
        // finally block below closes.
        evt.SafeWaitHandle = new SafeWaitHandle(hNativeEvent, false);
        try {
          while (running) {
            evt.WaitOne();
            if (!running) break;

            // wait for next event
            // Reset before the copy, so that a status written during the copy signals again.
            evt.Reset();
            // Always copies a fixed 32 KB view. The status text ends at the first zero byte; if no
            // zero byte is found, nLength stays 0 and Read gets an empty string.
            const int size = 32 * 1024;
            IntPtr tempMapView = Win32Util.MapViewOfFile(hMapFile, Win32Util.FileMapAccess.FileMapRead, 0, 0, size);
            byte[] buffer = new byte[size];
            Marshal.Copy(tempMapView, buffer, 0, size);
            Win32Util.UnmapViewOfFile(tempMapView);

            int nLength = 0;

            // find terminating null
            for (int i = 0; i < size; ++i) {
              if (buffer[i] == 0) {
                nLength = i;
                break;
              }
            }

            String statusText = Encoding.ASCII.GetString(buffer, 0, nLength);

            state.Read(statusText);
          }
        } finally {
          if (hNativeEvent != IntPtr.Zero) {
            try {
              Win32Util.CloseHandle(hNativeEvent);
            } catch (Exception) {
            }
          }

          if (hMapFile != IntPtr.Zero) {
            try {
              Win32Util.CloseHandle(hMapFile);
            } catch (Exception) {
            }
          }
          // Zeroing the fields lets Stop skip handles that are already closed.
          hNativeEvent = IntPtr.Zero;
          hMapFile = IntPtr.Zero;
        }
      } catch (ThreadAbortException) {
        // do nothing, terminating thread
      } catch (Exception ex) {
        log.Error("Error listening: " + ex.Message, ex);
      }
    }
  }

  public bool ServiceIsRunning { get { return serviceIsRunning; } }

  public void resetStats() {
    bChannelCtrl.resetStats();
  }

  /// <summary>
  /// Stops the alive thread's loop, saves the window size before Stop, and closes the database
  /// last.
  /// </summary>
  private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
    closing = true;

    SettingsFile.Instance.MainFormWidth = Width;
    SettingsFile.Instance.MainFormHeight = Height;
    SettingsFile.Instance.Save();

    Stop();

    if (Dbc != null) Dbc.Close();
  }

  private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
    System.Diagnostics.Process.Start("http://www.callvendor.example");
  }

  /// <summary>
  /// Leaving Settings or Alerts with unsaved changes asks first. Yes discards the changes through
  /// Cancel; No cancels the tab switch.
  /// </summary>
  private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e) {
    if (e.PrevPage == xtraTabPage7) {
      if (settingsCtrl1.Changed) {
        if (MessageBox.Show("Your changes to settings will be lost. Do you want to continue?", "Confirm",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          settingsCtrl1.Cancel();
        } else e.Cancel = true;
      }
    } else if (e.PrevPage == xtraTabPage5) {
      if (spaceCtrl.Changed) {
        if (MessageBox.Show("Your changes to settings will be lost. Do you want to continue?", "Confirm",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          spaceCtrl.Cancel();
        } else e.Cancel = true;
      }
    }
  }

  /// <summary>
  /// Entering Settings or Alerts reloads their values, so the page always starts from saved
  /// settings rather than earlier edits.
  /// </summary>
  private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
    if (e.Page == xtraTabPage7) {
      settingsCtrl1.LoadSettings();
    } else if (e.Page == xtraTabPage5) {
      spaceCtrl.LoadSettings();
    }
  }
}
}
