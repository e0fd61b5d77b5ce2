using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Tests.SolveLia;
using TickerPlant_Common;
using Xunit;

namespace Tests.BriroDor
{
    // The tool bars as the user sets them (FeedTests.Terminal, logged on as demo through WorkSpaceTests.LogOn).
    public class ToolBarsTests
    {
        // Tools > Preferences, Toolbars: Time Watch ticked and saved (OK); at File > LogOff the user's Preferences.dat keeps
        // the time watch shown (ShowTimeWatch's first field 1), as the next log-on reads it.
        [Fact]
        public void TimeWatchTickedInPreferencesIsSavedShown()
        {
            string strPreferences = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\demo\\Preferences.dat";
            try
            {
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                using (new MessageBoxCatcher(DialogResult.Yes))
                {
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                    {
                        FormFields.Get<ListView>(objDialog, "m_ListViewToolBars").Items["TimeWatch ToolBar"].Checked = true;
                        FormFields.Get<Button>(objDialog, "m_BtnOK").PerformClick();
                    });
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemLogOff");
                    Assert.Equal(0, objTerminal.LoginStatus);
                }
                XmlDocument objDocument = new XmlDocument();
                using (FileStream objStream = File.OpenRead(strPreferences))
                {
                    objDocument.Load(objStream);
                }
                Assert.StartsWith("1|", objDocument.SelectSingleNode("//ToolBars/Setting/@ShowTimeWatch").Value);
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("Preferences.dat");
            }
        }

        // Tools > Preferences, Toolbars: ToolBar Locked ticked and unticked again while no strip floats on a dock form: Dock All
        // stays disabled, as there is nothing to dock.
        [Fact]
        public void ToolBarsUnlockedInPreferencesWithNoneFloatingLeaveDockAllDisabled()
        {
            using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
            {
                WorkSpaceTests.Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                {
                    FormFields.Get<CheckBox>(objDialog, "m_ChkToolBarLocked").Checked = true;
                    FormFields.Get<CheckBox>(objDialog, "m_ChkToolBarLocked").Checked = false;
                    objDialog.Close();
                });
                Assert.False(FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemDockAllToolBar").Enabled);
            }
        }

        // View > NewsTicker (full): the ticker asks the news service for the flare news (segment 17) and types their
        // latest headline into its bar.
        [Fact]
        public void NewsTickerShowsTheServedFlareNews()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_ToolStripMenuItemNewsTicker").PerformClick();
                    Assert.True(FormFields.Get<ToolStrip>(objTerminal.App, "m_ToolStripNewsTickerTools").Visible);
                    ToolStripLabel objLabel = FormFields.Get<ToolStripLabel>(objTerminal.App, "m_LabelNewsTicker");
                    FeedTests.WaitFor(() => objLabel.Text == "Flash: RBI keeps repo rate unchanged at 6.25 per cent", 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // View > NewsTicker (full): the ticker subscribes the ticker news wire's live stories at the feed (segment 11, the
        // wire the news windows take), which the feed answers.
        [Fact]
        public void NewsTickerSubscribesTheTickerNewsWire()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_ToolStripMenuItemNewsTicker").PerformClick();
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NEWS|11|1")); }, 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // View > NewsTicker (full): the ticker's strip shows at the foot of the main window, its panel docked at the client
        // area's bottom and the strip in the panel's row (not at the top panel's place the preferences give it, 3,24), and
        // a live flare story of the wire (T/FLR) goes before the served ones, and the bar types it.
        [Fact]
        public void NewsTickerShowsAtTheBottomAndTypesTheWiresLiveFlareStory()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_ToolStripMenuItemNewsTicker").PerformClick();
                    Application.DoEvents();
                    ToolStrip objStrip = FormFields.Get<ToolStrip>(objTerminal.App, "m_ToolStripNewsTickerTools");
                    Assert.Equal(0, objStrip.Top);
                    Assert.Equal(objTerminal.App.ClientSize.Height, objStrip.Parent.Top + objStrip.Bottom);
                    ToolStripLabel objLabel = FormFields.Get<ToolStripLabel>(objTerminal.App, "m_LabelNewsTicker");
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" subscribed NEWS|11|1")); }, 20000);
                    File.AppendAllText(objTerminal.TouchlinesFile, "NORVINORNEWS|SerialNo=803|Category=T/FLR|ActiveFlag=Y|UpdateFlag=N|NewsTime=1481794800|Caption=Flash: Nifty closes at a record high\n");
                    FeedTests.WaitFor(() => objLabel.Text == "Flash: Nifty closes at a record high", 20000);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Moving the logged-on main window (as the Full Screen item and Ctrl+F12 do) puts the docked tool bars back in the
        // order kept when it was last minimised: before any minimising there is none to put back, and the program goes on
        // (under Mono an exception on the UI thread ends it: it is caught here).
        [Fact]
        public void MovingTheLoggedOnWindowKeepsTheProgram()
        {
            System.Collections.Generic.List<Exception> lstThrown = new System.Collections.Generic.List<Exception>();
            System.Threading.ThreadExceptionEventHandler objCatch = (s, e) => lstThrown.Add(e.Exception);
            Application.ThreadException += objCatch;
            try
            {
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                {
                    objTerminal.App.Location = new System.Drawing.Point(objTerminal.App.Left + 10, objTerminal.App.Top + 10);
                    for (int i = 0; i < 50 && lstThrown.Count == 0; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Empty(lstThrown);
                }
            }
            finally
            {
                Application.ThreadException -= objCatch;
            }
        }
    }
}
