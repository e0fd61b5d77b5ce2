using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    /// <summary>
    /// The main window's constructor, its designer container (disposed in CMDITerminalApp.ChartAppletCommAndDispose.cs) and the Load and Shown handlers that
    /// InitializeComponentPart5 (CMDITerminalApp.StatusBarAndWorkSheetTabs.cs) wires.
    /// </summary>
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// The name of the terminal's executable; FormClosing ends the processes of this name.
        /// </summary>
        private const string TERMINAL_PROCESS_NAME = "BriroDor";

        /// <summary>
        /// True when another terminal was already running when this window was constructed; Main then
        /// exits before the start screen or any network work.
        /// </summary>
        public bool m_bAnotherInstances = false;

        private System.ComponentModel.IContainer components = null;

        public CMDITerminalApp()
        {
            m_bAnotherInstances = IsAnotherTerminalRunning();
            // The download web service counts as reachable until a call to it fails (GetDownloadDataFromWebServiceInterface
            // clears the flag); the version downloads and the migration try it only while the flag is set.
            m_bWebServiceReachable = true;
            InitializeComponent();
            // Mono raises no MdiChildActivate when a child is activated by its title bar or as another child closes, only
            // the child's Activated: each child's Activated hands its activation on to OnMdiChildActivate (CMDITerminalApp.WindowMenuAndAppSettings.cs).
            foreach (MdiClient l_objClient in Controls.OfType<MdiClient>())
                l_objClient.ControlAdded += (s, e) => ((Form)e.Control).Activated += (f, a) => OnMdiChildActivate(EventArgs.Empty);
        }

        /// <summary>
        /// Looks for a BriroDor process other than this one. Under Mono the other terminal runs as
        /// the runtime ("mono", "mono-sgen"), so its command line is read for BriroDor.exe.
        /// </summary>
        private static bool IsAnotherTerminalRunning()
        {
            int l_nCurrentProcessId = Process.GetCurrentProcess().Id;
            foreach (Process l_objProcess in Process.GetProcesses())
            {
                try
                {
                    if (l_objProcess.Id == l_nCurrentProcessId)
                        continue;
                    string l_strName = l_objProcess.ProcessName;
                    if (string.Equals(l_strName, TERMINAL_PROCESS_NAME, StringComparison.OrdinalIgnoreCase))
                        return true;
                    if (l_strName.StartsWith("mono", StringComparison.OrdinalIgnoreCase))
                    {
                        string l_strCmdLineFile = "/proc/" + l_objProcess.Id + "/cmdline";
                        if (!File.Exists(l_strCmdLineFile))
                            continue;
                        foreach (string l_strArg in File.ReadAllText(l_strCmdLineFile).Split('\0'))
                        {
                            if (string.Equals(Path.GetFileName(l_strArg), TERMINAL_PROCESS_NAME + ".exe", StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
                catch (Exception)
                {
                    // A process that has exited or cannot be read is not a running terminal.
                }
            }
            return false;
        }

        /// <summary>
        /// The window opens logged out, as after a full log-off (DeInitialiseConnection): Login,
        /// Configuration, Exit and Help are reachable, the other menus wait for the logon, and a
        /// failed first logon is reported to the user.
        /// </summary>
        private void CMDITerminalApp_Load(object sender, EventArgs e)
        {
            m_nShowLoginErrorResponse = 1;
            EnableLoginConfiguration(true);
        }

        /// <summary>
        /// Once the window is laid out, the lowest usable point (below it the status list, the
        /// status bar and a bottom news ticker) is known; floating windows are placed above it.
        /// </summary>
        private void CMDITerminalApp_Shown(object sender, EventArgs e)
        {
            SetScreenLastPoint();
            CUIFunctions.ScreenLastPoint = ScreenLastPoint;
        }

        /// <summary>
        /// The window is AutoSize (CMDITerminalApp.StatusBarAndWorkSheetTabs.cs). Mono's Form.OnLayout returns before laying out the children of an AutoSize
        /// form whose size already fits them, so the menu's panel, the tool strip panels and the MDI client kept the
        /// designer's sizes (1x1): they are laid out here as Windows lays them out.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoSize)
            {
                LayoutEngine.Layout(this, levent);
            }
        }
    }
}
