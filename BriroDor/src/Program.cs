/*
 * Starts the terminal: it stops if another instance is found, creates the start screen and runs
 * InitScreen on a background thread, loads proxy settings and, if a downloaded version check asks
 * for an update, starts Updater.exe and quits. Otherwise it ends the parent process named on the
 * command line, deletes temp files, initialises the main window object and runs the message loop
 * on it. Failures in the proxy and version steps are only logged and startup goes on; a failed
 * initialisation exits, and any exception escaping these steps is logged by the outer catch.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using TickerPlant_Common;
using System.Configuration.Install;

namespace BriroDor
{
    static class Program
    {
        /// <summary>
        /// Source name written with each error-log entry from this file.
        /// </summary>
        public const string TERMINAL_FILE_NAME_PROGRAM = "Program.cs";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Installed before any window exists, so every message on this thread passes
                // through CScrollBarFilter first.
                Application.AddMessageFilter(new CScrollBarFilter());

                Thread.CurrentThread.Name = "MAIN STA UI THRD";
                int nParentProcessID = 0;

                // m_bAnotherInstances is read right after construction; when it is true the
                // process ends before any other work.
                CMDITerminalApp objCMDITerminalApp = new CMDITerminalApp();

                if (objCMDITerminalApp.m_bAnotherInstances == true)
                {
                    Application.Exit();
                    return;
                }
                if (args.Length >= 1)
                {
                    // The first argument is a parent process ID; a non-numeric value makes
                    // Convert.ToInt32 throw, and the outer catch logs it and startup stops.
                    nParentProcessID = Convert.ToInt32(args[0]);
                }
                objCMDITerminalApp.m_objStartScreen = new TickerPlant_UI.CFrmStatScreen();
                // m_objStartScreen is created just above and closed on success below; InitScreen
                // runs on a separate thread meanwhile.
                Thread t1 = new Thread(new ThreadStart(objCMDITerminalApp.InitScreen));
                // The splash screen's thread ends with the program: on the hand-off to the updater below, Mono's
                // Application.Exit never finishes closing it, and a foreground thread would keep this process (and,
                // through IsAnotherTerminalRunning, the terminal that the updater starts) from ending.
                t1.IsBackground = true;
                t1.Start();

                CErrorLog.WriteSuccessLog("LorvaDexInitialize.cs", " ", "Market View Terminal Application Start.", 1);
                if (-1 == objCMDITerminalApp.LoadProxyRegistrySettings())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "Main:LoadProxyRegistrySettings()", "LoadProxyRegistrySettings Failed", 1);
                }
                // A failed download skips the version check entirely and startup continues.
                if (objCMDITerminalApp.DownloadLoginVersionInfo() != -1)
                {
                    bool bUpdateFlag = false;
                    if (objCMDITerminalApp.CheckLoginVersion(ref bUpdateFlag) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "Main:", "CheckLoginVersion Failed", 1);
                    }
                    else if (bUpdateFlag)
                    {
                        string strWebServiceURL;
                        string strUpdaterPath;
                        try
                        {
                            strWebServiceURL = CCommonFunctions.ConfigurationSettings("DownloadWebService");
                            // The program file's own path (Path.Combine): under Mono a process started as "startup\Updater.exe" runs
                            // with its application folder one level up, where neither its files nor the terminal's are.
                            strUpdaterPath = System.IO.Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, "Updater.exe");
                            // Arguments are space separated: update flag, -1, host reachability
                            // and the service URL, for example "True -1 False" followed by the
                            // URL.
                            Process.Start(strUpdaterPath, bUpdateFlag.ToString() + " " + -1 + " " + objCMDITerminalApp.m_bHostReachable.ToString() + " " + strWebServiceURL);
                            Application.Exit();
                            return;
                        }
                        catch (Exception exp)
                        {

                            // If the updater cannot be started, the terminal goes on starting
                            // itself.
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "Main:", "Updater Exe not Found ," + exp.Message, 1);
                        }
                    }
                }
                // The parent is killed only when no hand-off to the updater happened. If that
                // process has already exited, startup continues.
                if (args.Length>= 1)
                {
                    try
                    {
                        Process.GetProcessById(nParentProcessID).Kill();
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                objCMDITerminalApp.DeleteTempFiles();
                CErrorLog.WriteSuccessLog("LorvaDexInitialize.cs", " ", "Initialization  Starts.", 1);
                if (-1 == objCMDITerminalApp.InitializeLorvaDexApp())
                {
                    // Main returns here without entering the message loop.
                    Application.Exit();
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "CMDITerminalApp:InitializeLorvaDexApp()", "Initialize InitializeLorvaDexApp Failed", 1);
                }
                else
                {
                    CErrorLog.WriteSuccessLog("LorvaDexInitialize.cs", " ", "Initialize Market View Terminal Application Successfully.", 1);
                    objCMDITerminalApp.m_objStartScreen.Close();
                    t1 = null;
                    try{
                    // Blocks until the main window closes; an exception from the loop is logged
                    // with its stack trace and Main returns.
                    Application.Run(objCMDITerminalApp);
                        }catch(Exception ex){
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "Main",ex.StackTrace, 1);
                    }
                }
            }
            
            catch (Exception exp) {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PROGRAM, "CMDITerminalApp:InitializeLorvaDexApp()", exp.Message, 1);
            }
          
        }
        /// <summary>
        /// Message filter that drops every message whose id is 0x3F before dispatch and lets all
        /// others through.
        /// </summary>
        public class  CScrollBarFilter  : IMessageFilter
        {
            #region IMessageFilter Members

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 0x3F)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            #endregion
        }
    }
}
