using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The main program's start, as Program.Main runs it: the main window's constructor, the start screen on its own
    // thread, the proxy settings, the login version check on the shipped version files, InitializeLorvaDexApp, the
    // start screen closed, the main window shown. The start folder is 046's (BriroDor/start), put beside the runner
    // for the test: the program reads it from the startup folder.
    public class StartTests
    {
        private static readonly string[] s_arrStartFiles =
            Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start")))
            .Where(f => Path.GetFileName(f) != "BriroDor.exe.config").ToArray();

        // Copies the start folder beside the runner, under the name the program builds (StartupPath + "\\NAME": under
        // Mono one file name beside the folder) and in the folder, as the build does for BriroDor.exe.
        internal static List<string> PutStartFolder(params string[] f_arrLeftOut)
        {
            List<string> lstWritten = new List<string>();
            foreach (string strFile in s_arrStartFiles.Where(f => !f_arrLeftOut.Contains(Path.GetFileName(f))))
            {
                foreach (string strTarget in new[] { Path.Combine(Application.StartupPath, Path.GetFileName(strFile)), Application.StartupPath + "\\" + Path.GetFileName(strFile) })
                {
                    File.Copy(strFile, strTarget, true);
                    lstWritten.Add(strTarget);
                }
            }
            return lstWritten;
        }

        internal static global::BriroDor.CMDITerminalApp StartAsMain(out bool f_bUpdateDue)
        {
            global::BriroDor.CMDITerminalApp objApp = new global::BriroDor.CMDITerminalApp();
            Assert.False(objApp.m_bAnotherInstances);
            objApp.m_objStartScreen = new TickerPlant_UI.CFrmStatScreen();
            Thread objScreenThread = new Thread(objApp.InitScreen);
            objScreenThread.Start();
            Assert.Equal(0, objApp.LoadProxyRegistrySettings());
            f_bUpdateDue = false;
            if (objApp.DownloadLoginVersionInfo() != -1)
            {
                Assert.Equal(0, objApp.CheckLoginVersion(ref f_bUpdateDue));
            }
            Assert.Equal(0, objApp.InitializeLorvaDexApp());
            objApp.m_objStartScreen.Close();
            objScreenThread.Join(10000);
            objApp.Show();
            Application.DoEvents();
            return objApp;
        }

        private static string[] EnabledItems(ToolStripMenuItem f_objMenu)
        {
            return f_objMenu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Enabled).Select(i => i.Text.Replace("&", "")).ToArray();
        }

        // as the README's start command: a browser engine's stand-in, and regsvr32's on the PATH
        static StartTests()
        {
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../stubs/regsvr32")) + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        // The start deletes the temporary files (*.TMP) left in the startup folder, named "<startup>\NAME.TMP" as the
        // program names its files (under Mono one name each beside the startup folder): nothing is logged as failed.
        [Fact]
        public void StartDeletesTheTemporaryFilesOfTheStartupFolder()
        {
            string strTemp = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\Left" + Guid.NewGuid().ToString("N") + ".TMP";
            File.WriteAllText(strTemp, "");
            try
            {
                using (global::BriroDor.CMDITerminalApp objApp = new global::BriroDor.CMDITerminalApp())
                {
                    Assert.Equal(0, objApp.DeleteTempFiles());
                }
                Assert.False(File.Exists(strTemp));
            }
            finally
            {
                File.Delete(strTemp);
            }
        }

        // Without LocalClientConfig.xml the start keeps its defaults (masters downloaded from the web service, no
        // proxy) and still opens the main window; nothing is reported to the user.
        [Fact]
        public void StartWithoutLocalClientConfigKeepsTheDefaults()
        {
            List<string> lstWritten = PutStartFolder("LocalClientConfig.xml");
            global::BriroDor.CMDITerminalApp objApp = null;
            try
            {
                TickerPlant_UI.CUIFunctions.DownloadMastersLocal = true;
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    bool bUpdateDue;
                    objApp = StartAsMain(out bUpdateDue);
                    Assert.Empty(objBoxes.Texts);
                }
                Assert.True(TickerPlant_UI.CUIFunctions.DownloadMastersEnabled);
                Assert.False(TickerPlant_UI.CUIFunctions.DownloadMastersLocal);
                Assert.True(FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemLogin").Enabled);
            }
            finally
            {
                if (objApp != null)
                {
                    objApp.Dispose();
                }
                lstWritten.ForEach(File.Delete);
            }
        }

        // An empty Proxy element in LocalClientConfig.xml leaves the proxy on, as a missing one does: the start reads the
        // local settings and keeps the file.
        [Fact]
        public void StartWithAnEmptyProxyElementKeepsTheLocalClientConfig()
        {
            List<string> lstWritten = PutStartFolder();
            List<string> lstConfig = lstWritten.Where(f => f.EndsWith("LocalClientConfig.xml")).ToList();
            global::BriroDor.CMDITerminalApp objApp = null;
            try
            {
                lstConfig.ForEach(f => File.WriteAllText(f, File.ReadAllText(f).Replace("<Proxy>0</Proxy>", "<Proxy></Proxy>")));
                using (new MessageBoxCatcher(DialogResult.No))
                {
                    bool bUpdateDue;
                    objApp = StartAsMain(out bUpdateDue);
                }
                Assert.True(lstConfig.All(File.Exists));
            }
            finally
            {
                if (objApp != null)
                {
                    objApp.Dispose();
                }
                lstWritten.ForEach(File.Delete);
            }
        }

        // The main window laid out as Windows lays it out (Mono's Form.OnLayout skipped the children of the AutoSize window:
        // the menu bar and the MDI client stayed 1 pixel wide, and every window opened from a menu was inside it).
        [Fact]
        public void MenuBarAndTheWindowsOpenedFromTheMenusFillTheClientArea()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                global::BriroDor.CMDITerminalApp objApp = objTerminal.App;
                Assert.Equal(objApp.ClientSize.Width, FormFields.Get<MenuStrip>(objApp, "m_MainMenu").Width);
                objTerminal.LogOn("demo", "demo123");
                FeedTests.WaitFor(() => FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemMarket").Enabled, 60000);

                FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemMarketwatch").PerformClick();
                Form objWatch = objApp.MdiChildren.OfType<TickerPlant_UI.CfrmMarketWatch>().Single();
                // not painted, as in FeedTests: its place is read
                objWatch.Visible = false;
                // the watch's MDI client fills the client area between the docked bars
                Assert.IsType<MdiClient>(objWatch.Parent);
                List<Control> lstDocked = objApp.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                int nTop = lstDocked.Where(c => c.Dock == DockStyle.Top).Select(c => c.Bottom).DefaultIfEmpty(0).Max();
                int nBottom = lstDocked.Where(c => c.Dock == DockStyle.Bottom).Select(c => c.Top).DefaultIfEmpty(objApp.ClientSize.Height).Min();
                Assert.Equal(new System.Drawing.Rectangle(0, nTop, objApp.ClientSize.Width, nBottom - nTop), objWatch.Parent.Bounds);
                Assert.Equal(objApp.ClientSize.Width, FormFields.Get<MenuStrip>(objApp, "m_MainMenu").Width);
            }
        }

        [Fact]
        public void StartOpensTheMainWindowLoggedOutWithItsMenus()
        {
            List<string> lstWritten = PutStartFolder();
            global::BriroDor.CMDITerminalApp objApp = null;
            try
            {
                bool bUpdateDue;
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    objApp = StartAsMain(out bUpdateDue);
                    Assert.Empty(objBoxes.Texts);
                }
                // the shipped version files agree: no update is due, the main window opens
                Assert.False(bUpdateDue);
                Assert.True(objApp.Visible);
                MenuStrip objMenu = FormFields.Get<MenuStrip>(objApp, "m_MainMenu");
                Assert.Equal(new[] { "File", "Markets", "EQ", "COMDTY", "DERV", "FX", "FI&MM", "EconData", "MF", "Insurance", "News", "Corp. Info", "Ticker Intelligence", "Tools", "View", "Window", "Help" },
                    objMenu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&")).ToArray());
                // logged out: File's Login and Exit, Tools' Configuration and Help; the data menus wait for the log-on
                Assert.Equal(new[] { "Login", "Exit" }, EnabledItems(FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemFile")));
                Assert.Equal(new[] { "Configuration" }, EnabledItems(FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemTools")));
                Assert.False(FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemMarket").Enabled);

                // File -> Login opens the login dialog
                List<string> lstOpened = new List<string>();
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    objTimer.Tick += (s, e) =>
                    {
                        foreach (Form objForm in Application.OpenForms.Cast().Where(f => f.Modal && f != objApp).ToList())
                        {
                            lstOpened.Add(objForm.GetType().Name);
                            objForm.DialogResult = DialogResult.Cancel;
                        }
                    };
                    objTimer.Start();
                    FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemLogin").PerformClick();
                }
                Assert.Contains("CFrmLogin", lstOpened);
            }
            finally
            {
                if (objApp != null)
                {
                    objApp.Dispose();
                }
                lstWritten.ForEach(File.Delete);
            }
        }

        // Program.Main as the updater starts it, with the updater's process id as its first argument, the updater having
        // ended by then: the main window still opens (it is closed once shown).
        [Fact]
        public void StartedWithTheIdOfAnEndedUpdaterOpensTheMainWindow()
        {
            List<string> lstWritten = PutStartFolder();
            try
            {
                int nEndedId;
                using (System.Diagnostics.Process objEnded = System.Diagnostics.Process.Start("true"))
                {
                    objEnded.WaitForExit();
                    nEndedId = objEnded.Id;
                }
                bool bShown = false;
                int nTicks = 0;
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 500 })
                {
                    objTimer.Tick += (s, e) =>
                    {
                        global::BriroDor.CMDITerminalApp objApp = Application.OpenForms.OfType<global::BriroDor.CMDITerminalApp>().FirstOrDefault();
                        bShown = objApp != null && objApp.Visible;
                        if ((bShown || ++nTicks > 240) && objApp != null)
                        {
                            objTimer.Stop();
                            objApp.Dispose();
                        }
                    };
                    objTimer.Start();
                    typeof(global::BriroDor.CMDITerminalApp).Assembly.GetType("BriroDor.Program")
                        .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new[] { nEndedId.ToString() } });
                }
                Assert.True(bShown);
            }
            finally
            {
                lstWritten.ForEach(File.Delete);
            }
        }
    }
}
