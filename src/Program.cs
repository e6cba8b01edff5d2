/*
 * Starts a single-instance Windows Forms application. A session-local named mutex makes a second
 * launch exit at once, before any logging. The first instance configures log4net from the
 * application config and raises its process priority to High. It then hooks exit and
 * unhandled-exception events, so failures on the UI thread and other threads are logged, and runs
 * the main form's message loop until it closes.
 */
#region Using Directives

using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using log4net;
using log4net.Config;

#endregion

namespace CallProcessor
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the mutex stays referenced, and its name claimed, for the
        /// whole process lifetime.
        /// </summary>
        private static Mutex _mutex;
        internal static readonly ILog log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        static void Main()
        {
            #region Check for single instance of the application
            bool createdNew;
            // The mutex is not owned (false); createdNew alone reports whether this session
            // already has a running instance.
            _mutex = new Mutex(false, @"Local\ITS-CallProcessorGUIMutex", out createdNew);

            if (createdNew == false)
            {
                // A second instance quits silently, with nothing logged or shown.
                return;
            }
            #endregion

            #region Main.GUI.run loop
            // Initialize the log4net system

            XmlConfigurator.Configure();
            log.Info("Application started");

            Process thisProcess = Process.GetCurrentProcess();
            thisProcess.PriorityClass = ProcessPriorityClass.High;

            // add the handler for UI exceptions
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            // Handles UI-thread exceptions; the CatchException mode set below sends them here
            // instead of to the default error dialog.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // force all windows forms errors to go through our handler
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // Add the event handler for handling non-UI thread exceptions to the event. 
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Enable visual styles
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            Application.Run(new MainForm());
            #endregion
        }

        static private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            log.Error("Unhandled exception : " + e.ExceptionObject, (Exception)e.ExceptionObject);
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            log.Info("Application finished");
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // After logging, the handler returns and the message loop keeps running.
            log.Error("Unhandled exception : " + e.Exception.Message, e.Exception);
        }
        
    }
}
