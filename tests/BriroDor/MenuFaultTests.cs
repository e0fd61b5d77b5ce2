using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_Global;
using WebServicesStandIn;
using Xunit;

namespace Tests.BriroDor
{
    // Menu items of the main program that failed after a log-on, each clicked as a user clicks it in the main
    // window started as Main starts it with the log-on's privileges (WrittenWindowsTests.MainProgram): the chart windows
    // on their pages, the bond sensitivity calculator, the alerts portfolio dialog that must close, and the masters'
    // download that must ask the masters' web service and fetch what it serves.
    public class MenuFaultTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public MenuFaultTests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
        }

        // Clicks the item with the menus above it enabled, and returns the window of type T it opened among the MDI children.
        private T Open<T>(string f_strMenuItem) where T : Form
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).OfType<T>().Single();
        }

        private static void PumpUntil(Func<bool> f_objCondition, int f_nSeconds)
        {
            DateTime dtUntil = DateTime.Now.AddSeconds(f_nSeconds);
            while (!f_objCondition() && DateTime.Now < dtUntil)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Markets > Charts > Perf. Chart and Custom Chart: each window loads its chart page from the startup folder (the
        // configuration's EmbeddedChart, LocalChart) and, the page loaded, hands the page's applet ("Chart") its window
        // handle; the browser engine's stand-in records the call on the element (its name, and Mono's text of its arguments).
        [Fact]
        public void ChartWindowsOpenOnTheirPages()
        {
            using (new MessageBoxCatcher())
            {
                foreach (Form objWindow in new Form[] { Open<global::VelviNor.CFrmPerformanceChart>("m_MenuItemPerfChart"), Open<global::VelviNor.CFrmCustomIndexChart>("m_MenuItemCustomChart") })
                {
                    using (objWindow)
                    {
                        WebBrowser objBrowser = FormFields.Get<WebBrowser>(objWindow, "m_objWebBrowserChart");
                        Assert.StartsWith("setWindowHandler(", objBrowser.Document.GetElementById("Chart").GetAttribute("data-invoked"));
                    }
                }
            }
        }

        // Tools > Bond Sensitivity Analysis opens the bond calculator once the program is initialised and logged on.
        [Fact]
        public void BondSensitivityAnalysisOpensTheBondCalculator()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmBondCalculator>("m_ToolStripMenuItemBondSensitiveAnalysis"))
            {
            }
        }

        // Tools > Alerts > Set Alert: the alerts portfolio dialog (modal) closes when the user closes it, and its closing
        // writes the user's alerts file (Portfolio\Alerts\Alerts.pf in the user's folder, made at the log-on).
        [Fact]
        public void SetAlertDialogClosesAndWritesTheAlertsFile()
        {
            string strUserFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\alertuser";
            m_objMain.Set("m_strUserId", "alertuser");
            FormFields.Call(m_objMain.App, "CreateProfileFolder", "alertuser");
            // the alerts' table, as the log-on's answer makes it (CMDITerminalApp.PostLogonAndSendToActiveWindows.cs)
            m_objMain.Set("m_objHashTableAlertData", new System.Collections.Hashtable());
            List<Exception> lstErrors = new List<Exception>();
            ThreadExceptionEventHandler objOnError = (s, e) => lstErrors.Add(e.Exception);
            Application.ThreadException += objOnError;
            bool bForced = false;
            DateTime dtShown = DateTime.MinValue;
            try
            {
                using (new MessageBoxCatcher())
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    objTimer.Tick += (s, e) =>
                    {
                        foreach (Form objDialog in Application.OpenForms.OfType<TickerPlant_UI.CfrmPortfolioSearch>().Where(f => f.Visible).ToList())
                        {
                            if (dtShown == DateTime.MinValue)
                            {
                                dtShown = DateTime.Now;
                                objDialog.Close();
                            }
                            else if (DateTime.Now > dtShown.AddSeconds(10))
                            {
                                // still open: end it, so that the test ends
                                bForced = true;
                                objDialog.Dispose();
                            }
                        }
                    };
                    objTimer.Start();
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemSetAlert");
                    objItem.Enabled = true;
                    objItem.OwnerItem.Enabled = true;
                    objItem.PerformClick();
                }
                Assert.Empty(lstErrors);
                Assert.False(bForced);
                Assert.Contains("<Alerts", File.ReadAllText(strUserFolder + "\\Portfolio\\Alerts\\Alerts.pf"));
            }
            finally
            {
                Application.ThreadException -= objOnError;
                m_objMain.Set("m_strUserId", "");
                if (Directory.Exists(strUserFolder))
                {
                    Directory.Delete(strUserFolder, true);
                }
                // the user's folders and files: under Mono each is one name beside the startup folder
                string strParent = Path.GetDirectoryName(CCommonConstants.TERMINAL_APP_STARTUP_PATH);
                foreach (string strEntry in Directory.GetFileSystemEntries(strParent, Path.GetFileName(strUserFolder) + "*"))
                {
                    if (Directory.Exists(strEntry))
                    {
                        Directory.Delete(strEntry, true);
                    }
                    else
                    {
                        File.Delete(strEntry);
                    }
                }
            }
        }

        // Tools > Download Masters: the download asks the masters' web service (DownloadMastersWebService, the stand-in
        // here, on that setting's port) for TimeInfo.zip, unzips it into the masters folder and reads the masters' times
        // (TimeInfo.dat, a tagTerminalMastersTimeInfo), then keeps them as the previous times (PreviousTimeInfo.dat); the
        // masters it then asks for are not served (the stand-in answers -1).
        [Fact]
        public void DownloadMastersFetchesTheTimeInfoFromTheMastersWebService()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "MastersService" + Guid.NewGuid().ToString("N"));
            string strMasters = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            Directory.CreateDirectory(strFolder);
            byte[] arrTimeInfo = new byte[Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo))];
            // the NSE EQ scrip master's version (the last field of its time info: VersionNo, at 96)
            int nVersionAt = (int)Marshal.OffsetOf(typeof(tagTerminalMastersTimeInfo), "TerminalNSEEQScripMasterTimeInfo") + 96;
            BitConverter.GetBytes(7).CopyTo(arrTimeInfo, nVersionAt);
            using (FileStream objZip = File.Create(Path.Combine(strFolder, "TimeInfo.zip")))
            using (ZipArchive objArchive = new ZipArchive(objZip, ZipArchiveMode.Create))
            using (Stream objEntry = objArchive.CreateEntry("TimeInfo.dat").Open())
            {
                objEntry.Write(arrTimeInfo, 0, arrTimeInfo.Length);
            }
            foreach (string strFile in new[] { "TimeInfo.dat", "PreviousTimeInfo.dat" })
            {
                File.Delete(strMasters + strFile);
            }
            CWebServicesStandIn objStandIn = new CWebServicesStandIn(new Uri(CCommonFunctions.ConfigurationSettings("DownloadMastersWebService")).Port, strFolder, 65536);
            objStandIn.Start();
            try
            {
                using (new MessageBoxCatcher())
                {
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemdownloadMasters");
                    objItem.Enabled = true;
                    objItem.OwnerItem.Enabled = true;
                    objItem.PerformClick();
                    // the download's progress window, closed when the download ends
                    Form objProgress = m_objMain.Get<Form>("m_objFrmDownloadPopUp");
                    Assert.NotNull(objProgress);
                    PumpUntil(() => !m_objMain.Get<bool>("m_bIsDownloadInProgress") && !objProgress.Visible, 60);
                }
                // TimeInfo.dat, read, is moved onto PreviousTimeInfo.dat at the end of the download
                Assert.Equal(arrTimeInfo, File.ReadAllBytes(strMasters + "PreviousTimeInfo.dat"));
            }
            finally
            {
                objStandIn.Stop();
                Directory.Delete(strFolder, true);
                foreach (string strFile in new[] { "TimeInfo.dat", "PreviousTimeInfo.dat" })
                {
                    // under each of its names (README, Notes): the download writes it so
                    File.Delete(strMasters + strFile);
                    File.Delete(Path.Combine(Application.StartupPath, "MarketViewTerminalMasters\\" + strFile));
                    File.Delete(Path.Combine(Application.StartupPath, "MarketViewTerminalMasters", strFile));
                }
            }
        }

        // Tools > Download Masters against the masters' web service serving what the build makes for it (run.sh's folder,
        // BriroDor/bin/WebServices): a master that the terminal does not hold and the time info names, the BSE equity
        // scrip master, is fetched and put in place as the table the data layer reads, its scrips in the symbol search
        // (RELIANCE.BSE), and so are the NSE F&O master (RELIANCE's future) and the NCDEX futures, spot and index masters
        // (SOYBEAN's contract by its place, the spot scrip, the index) and the company catalog and company master (Corp.
        // Info's company search, a company's name); the masters that the time info does not name are skipped, so that no
        // download is refused.
        [Fact]
        public void DownloadMastersFetchesTheServedMastersAndSkipsTheOthers()
        {
            string strServed = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/bin/WebServices"));
            // the masters' files under each of their names (README, Notes): removed again after the test
            string[] arrFolders = { Path.GetDirectoryName(Application.StartupPath), Application.StartupPath, Path.Combine(Application.StartupPath, "MarketViewTerminalMasters") };
            Directory.CreateDirectory(arrFolders[2]);
            HashSet<string> setBefore = new HashSet<string>(arrFolders.SelectMany(Directory.GetFiles));
            string strLog = (string)typeof(CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new CErrorLog()) + DateTime.Now.ToString("dd-MM-yy") + "-AppErrorLog.log";
            long nLogAt = File.Exists(strLog) ? new FileInfo(strLog).Length : 0;
            CWebServicesStandIn objStandIn = new CWebServicesStandIn(new Uri(CCommonFunctions.ConfigurationSettings("DownloadMastersWebService")).Port, strServed, 65536);
            objStandIn.Start();
            try
            {
                using (new MessageBoxCatcher())
                {
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemdownloadMasters");
                    objItem.Enabled = true;
                    objItem.OwnerItem.Enabled = true;
                    objItem.PerformClick();
                    Form objProgress = m_objMain.Get<Form>("m_objFrmDownloadPopUp");
                    PumpUntil(() => !m_objMain.Get<bool>("m_bIsDownloadInProgress") && !objProgress.Visible, 60);
                }
                System.Collections.SortedList objFound = null;
                CCommonFunctions.m_objSymbolDescrAllEquity.Sort();
                CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(true, "RELIANCE.BSE", ref objFound);
                Assert.True(objFound.ContainsKey("RELIANCE.BSE"));
                // the NSE F&O master's RELIANCE future, its contract (near) after the key as the watch reads it: "@@1:<n>"
                CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(true, "RELIANCE NEAR.NSE", ref objFound);
                Assert.Matches("@@1:[0-9]+$", Convert.ToString(objFound["RELIANCE NEAR.NSE"]));
                CCommonFunctions.m_objSymbolDescrAllCommodity.Sort();
                foreach (string strSymbol in new[] { "SOYBEAN NEAR.NCDEX", "SOYBEAN.NCDEX", "DHAANYA.NCDEX" })
                {
                    CCommonFunctions.m_objSymbolDescrAllCommodity.GetFilteredList(true, strSymbol, ref objFound);
                    Assert.True(objFound.ContainsKey(strSymbol), strSymbol);
                }
                // the company catalog (Corp. Info's company search: RELI starts RELIANCE) and the company master (its name)
                CGlobalDataInfo objGlobal = m_objMain.Get<CGlobalDataInfo>("m_objGlobalDataInfo");
                CTickerPlantPortFolioInfo objSearch = new CTickerPlantPortFolioInfo { m_bStartWith = true };
                System.Text.Encoding.ASCII.GetBytes("RELI").CopyTo(objSearch.m_btCodeSymbol, 0);
                CLINKLIST objCompanies = new CLINKLIST();
                objGlobal.GetCompanyCatalogMaster(objSearch, objCompanies, false);
                string strCompany = "";
                objGlobal.GetCompanyName(2885, ref strCompany);
                Assert.Equal(1, objCompanies.GetNoOfNodes());
                Assert.Equal("2885 RELIANCE INDUSTRIES LTD.", ((CTickerPlantFTMasterRecord)objCompanies.GetNode(0)).m_nFTCode + " " + strCompany);
                // a download the service refuses is logged by the masters' web service interface
                string strLogged;
                using (FileStream objLog = new FileStream(strLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader objReader = new StreamReader(objLog))
                {
                    objLog.Seek(nLogAt, SeekOrigin.Begin);
                    strLogged = objReader.ReadToEnd();
                }
                Assert.DoesNotContain("GetDownloadMastersFromWebServiceInterface", strLogged);
            }
            finally
            {
                objStandIn.Stop();
                foreach (string strFile in arrFolders.SelectMany(Directory.GetFiles).Where(f => !setBefore.Contains(f)).ToList())
                {
                    File.Delete(strFile);
                }
            }
        }

        // Help > Release Note: the window asks the masters' web service for ReleaseNotes.zip (what the build serves, run.sh's
        // folder) and unzips the page it shows, ReleaseNotes.htm, into the startup folder.
        [Fact]
        public void ReleaseNoteFetchesItsPageFromTheMastersWebService()
        {
            string strPage = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ReleaseNotes.htm";
            File.Delete(strPage);
            CWebServicesStandIn objStandIn = new CWebServicesStandIn(new Uri(CCommonFunctions.ConfigurationSettings("DownloadMastersWebService")).Port,
                Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/bin/WebServices")), 65536);
            objStandIn.Start();
            try
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemReleaseNote");
                objItem.Enabled = objItem.OwnerItem.Enabled = true;
                objItem.PerformClick();
                Application.DoEvents();
                m_objMain.Get<Form>("m_objFrmReleaseNote").Close();
                Assert.Contains("Release Notes", File.ReadAllText(strPage));
            }
            finally
            {
                objStandIn.Stop();
                File.Delete(strPage);
            }
        }
    }
}
