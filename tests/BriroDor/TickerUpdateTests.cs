using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tests.OleDb;
using Tests.SolveLia;
using WebServicesStandIn;
using Xunit;

namespace Tests.BriroDor
{
    // The main program's ticker, its hand-off to the updater and its settings migration, each run from the program's
    // start. The ticker and the migration after a real log-on through File -> Login against the feed's stand-in (the
    // terminal of FeedTests, its private Terminal class reached by reflection); the hand-off with BriroDor.exe itself run
    // from a copy of its folder, against the web services' stand-in serving a newer version.
    public class TickerUpdateTests
    {
        // FeedTests.Terminal: the feed's stand-in, the start folder naming it, the main window started as Main does.
        private sealed class FeedTerminal : IDisposable
        {
            private static readonly Type s_objType = typeof(FeedTests).GetNestedType("Terminal", BindingFlags.NonPublic);
            private readonly IDisposable m_objTerminal = (IDisposable)Activator.CreateInstance(s_objType, true);

            public global::BriroDor.CMDITerminalApp App
            {
                get { return (global::BriroDor.CMDITerminalApp)s_objType.GetField("App").GetValue(m_objTerminal); }
            }

            public string TouchlinesFile
            {
                get { return (string)s_objType.GetField("TouchlinesFile").GetValue(m_objTerminal); }
            }

            // demo / demo123 typed in the login dialog, until the post-login work has enabled the data menus
            public void LogOn()
            {
                s_objType.GetMethod("LogOn").Invoke(m_objTerminal, new object[] { "demo", "demo123" });
                WaitFor(() => FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemMarket").Enabled, 60000);
            }

            public void Dispose()
            {
                m_objTerminal.Dispose();
            }
        }

        private static void WaitFor(Func<bool> f_objCondition, int f_nTimeoutMs)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!f_objCondition())
            {
                Assert.True(objWatch.ElapsedMilliseconds < f_nTimeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // a line of the feed stand-in's touchlines file for INFY (NSE equity), as FeedTests writes them
        private static string Touchline(int f_nLastTradedPrice)
        {
            return "NSEEQ|FTCode=1594|Symbol=INFY|Series=EQ|MarketType=N|LastTradedPrice=" + f_nLastTradedPrice +
                "|InfoFeedNSEEQOHLC.ClosingPrice=" + f_nLastTradedPrice + "|PreviousClosePrice=148000|InfoFeedNSEEQOHLC.OpeningPrice=148500|InfoFeedNSEEQOHLC.HighPrice=151000" +
                "|InfoFeedNSEEQOHLC.LowPrice=147900|TotalTradedQty=250000\n";
        }

        // The ticker, started on a ticker profile of INFY as the Ticker Portfolio dialog's Apply starts it: its scrip is
        // subscribed, and each touchline that arrives is made into the ticker text that the program hands to the page
        // (the hidden field m_HdnProfileString, then the applet's AddOrUpdateHashTable, which the browser engine's
        // stand-in records). The stand-in's touchline, then a line added to its file.
        [Fact]
        public void TickerTextIsBuiltFromEachTouchlineOfTheTickersScrips()
        {
            MasterTable.OpenDataLayer();
            MasterTable.Write("NSEEQScripMaster", "nPartnId N 2 0, nFTCode N 10 0, nToken N 10 0, sSymbol C 10 0, sSeries C 2 0, nIssuedCap N 20 0, " +
                "nNorSecSta N 5 0, nNorMktAlw N 5 0, nRegulrLot N 10 0, nPriceTick N 10 0, nfrezPerc N 10 0, nLstUpdTim N 10 0, sDelFlag C 1 0, " +
                "nFaceValue N 10 0, sSecDesc C 25 0, sISIN C 12 0",
                new object[] { 1, 1594, 1594, "INFY", "EQ", 2070000000, 0, 1, 1, 5, 20, 1000, "N", 5, "INFOSYS LIMITED", "INE009A01021" });
            using (new MessageBoxCatcher())
            using (FeedTerminal objTerminal = new FeedTerminal())
            {
                objTerminal.LogOn();
                string strProfile = FormFields.Get<string>(objTerminal.App, "m_strPortFolioFilePath") + @"\Portfolio\Ticker\Majors.pf";
                File.WriteAllText(strProfile, "<Majors><DATA>4|1|1|1594|EQ|N</DATA></Majors>");
                try
                {
                    FormFields.Call(objTerminal.App, "m_objfrmPortfolio_m_eventApplyProcess", "Majors", EventArgs.Empty, "Ticker");
                    HtmlDocument objPage = FormFields.Get<WebBrowser>(objTerminal.App, "m_WebBrowserTicker").Document;
                    Func<string> objTickerText = () => objPage.GetElementById("m_HdnProfileString").GetAttribute("value");

                    WaitFor(() => objTickerText().Contains("|2520=150025|"), 20000);
                    Assert.Contains("|2501=INFY|2503=EQ|2540=N|2520=150025|2517=250000|2546=|1300=0|2512=148500|2513=151000|2514=147900|2515=150025|", objTickerText());
                    File.AppendAllText(objTerminal.TouchlinesFile, Touchline(151050));
                    WaitFor(() => objTickerText().Contains("|2520=151050|"), 20000);
                    Assert.Contains("|2501=INFY|2503=EQ|2540=N|2520=151050|2517=250000|", objTickerText());
                    Assert.StartsWith("AddOrUpdateHashTable(", objPage.GetElementById("Ticker").GetAttribute("data-invoked"));
                }
                finally
                {
                    File.Delete(strProfile);
                }
            }
        }

        // A CCIL forex spot touchline made into the ticker text (fields split by the profile delimiter, char 1): its message
        // category goes to the page as key=value, as every other field does.
        [Fact]
        public void CCILForexSpotTickerTextCarriesTheMessageCategoryAsKeyAndValue()
        {
            using (new MessageBoxCatcher())
            using (FeedTerminal objTerminal = new FeedTerminal())
            {
                TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline objTouchline = new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline();
                objTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = 3;
                objTouchline.m_nLastTradePrice = 832450;
                TickerPlant_UI.CCommonFeedDataInfo objRecord = new TickerPlant_UI.CCommonFeedDataInfo();
                objRecord.CopyFrom(objTouchline);
                objTerminal.App.ShowTickerCCILFOREXSPOTDataInfo(objRecord);
                string strText = FormFields.Get<WebBrowser>(objTerminal.App, "m_WebBrowserTicker").Document.GetElementById("m_HdnProfileString").GetAttribute("value");
                Assert.Contains("\u00011=3\u0001", strText);
            }
        }

        // A BSE scrip in the ticker (RELIANCE, logged on as full): its ticker text carries the time of its market picture
        // (the feed's clock), on the 24-hour clock.
        [Fact]
        public void BSETickerTextCarriesTheMarketPicturesTime()
        {
            using (new MessageBoxCatcher())
            using (new ShippedMastersTests.Masters())
            using (new FeedExchangesTests.ServedMasters("BSEEQScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                string strProfile = FormFields.Get<string>(objTerminal.App, "m_strPortFolioFilePath") + @"\Portfolio\Ticker\Majors.pf";
                File.WriteAllText(strProfile, "<Majors><DATA>3|1|1|2885</DATA></Majors>");
                try
                {
                    FormFields.Call(objTerminal.App, "m_objfrmPortfolio_m_eventApplyProcess", "Majors", EventArgs.Empty, "Ticker");
                    HtmlDocument objPage = FormFields.Get<WebBrowser>(objTerminal.App, "m_WebBrowserTicker").Document;
                    Func<string> objTickerText = () => objPage.GetElementById("m_HdnProfileString").GetAttribute("value");
                    WaitFor(() => objTickerText().Contains("|102=5000|"), 20000);
                    string strTime = objTickerText().Split('|').Single(f => f.StartsWith("1011=")).Substring(5);
                    Assert.InRange(DateTime.ParseExact(strTime, "ddMMMyyyy HH:mm:ss", null), DateTime.Now.AddMinutes(-5), DateTime.Now);
                }
                finally
                {
                    File.Delete(strProfile);
                }
            }
        }

        // An MCX future in the ticker (GOLD's near month): its ticker text carries the touchline's own time (the feed's
        // clock) as its exchange time, tag 1004.
        [Fact]
        public void MCXTickerTextCarriesTheTouchlinesTime()
        {
            using (new MessageBoxCatcher())
            using (new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal);
                string strProfile = FormFields.Get<string>(objTerminal.App, "m_strPortFolioFilePath") + @"\Portfolio\Ticker\Majors.pf";
                File.WriteAllText(strProfile, "<Majors><DATA>2|1|1|234230|114|1801353600|0|XX</DATA></Majors>");
                try
                {
                    FormFields.Call(objTerminal.App, "m_objfrmPortfolio_m_eventApplyProcess", "Majors", EventArgs.Empty, "Ticker");
                    HtmlDocument objPage = FormFields.Get<WebBrowser>(objTerminal.App, "m_WebBrowserTicker").Document;
                    Func<string> objTickerText = () => objPage.GetElementById("m_HdnProfileString").GetAttribute("value");
                    WaitFor(() => objTickerText().Contains("|700=234230|"), 20000);
                    string strTime = objTickerText().Split('|').Single(f => f.StartsWith("1004=")).Substring(5);
                    Assert.InRange(DateTime.ParseExact(strTime, "yyyy-MM-dd HH:mm:ss", null), DateTime.Now.AddMinutes(-5), DateTime.Now);
                }
                finally
                {
                    File.Delete(strProfile);
                }
            }
        }

        // An LME plastics update with a last trade rate, handed to its ticker builder: its ticker text opens with the three
        // fixed pairs, each after its '|'.
        [Fact]
        public void LMEPlasticsTickerTextOpensWithItsThreeFixedPairs()
        {
            using (new MessageBoxCatcher())
            using (FeedTerminal objTerminal = new FeedTerminal())
            {
                objTerminal.LogOn();
                TickerPlant_UI.CCommonFeedDataInfo objUpdate = new TickerPlant_UI.CCommonFeedDataInfo();
                objUpdate.m_nLastTradeRate = 150025;
                objUpdate.m_nPriceMultiplier = 100;
                FormFields.Call(objTerminal.App, "ShowTickerLMEPLASTICDataInfo", objUpdate);
                HtmlDocument objPage = FormFields.Get<WebBrowser>(objTerminal.App, "m_WebBrowserTicker").Document;
                Assert.StartsWith("10=0|11=0|12=0|100=", objPage.GetElementById("m_HdnProfileString").GetAttribute("value"));
            }
        }

        // A zip of one entry, as the download service serves its files.
        private static void ServeZip(string f_strFolder, string f_strZipName, string f_strEntryName, string f_strContent)
        {
            using (ZipArchive objZip = new ZipArchive(File.Create(Path.Combine(f_strFolder, f_strZipName)), ZipArchiveMode.Create))
            using (StreamWriter objWriter = new StreamWriter(objZip.CreateEntry(f_strEntryName).Open()))
            {
                objWriter.Write(f_strContent);
            }
        }

        private static int FreePort()
        {
            TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
            objFree.Start();
            int nPort = ((IPEndPoint)objFree.LocalEndpoint).Port;
            objFree.Stop();
            return nPort;
        }

        private static void Run(string f_strProgram, string f_strArguments, string f_strFolder)
        {
            using (Process objProcess = Process.Start(new ProcessStartInfo(f_strProgram, f_strArguments) { UseShellExecute = false, WorkingDirectory = f_strFolder }))
            {
                Assert.True(objProcess.WaitForExit(60000));
                Assert.Equal(0, objProcess.ExitCode);
            }
        }

        // The running processes whose command line names f_strProgram (the runtime's argument), with their arguments.
        private static Dictionary<int, string[]> ProcessesOf(string f_strProgram)
        {
            Dictionary<int, string[]> dicFound = new Dictionary<int, string[]>();
            foreach (string strProc in Directory.GetDirectories("/proc"))
            {
                int nId;
                if (!int.TryParse(Path.GetFileName(strProc), out nId))
                {
                    continue;
                }
                try
                {
                    string[] arrArgs = File.ReadAllText(strProc + "/cmdline").Split('\0');
                    int nAt = Array.IndexOf(arrArgs, f_strProgram);
                    if (nAt >= 0)
                    {
                        dicFound[nId] = arrArgs.Skip(nAt + 1).Where(a => a != "").ToArray();
                    }
                }
                catch (IOException)
                {
                    // ended meanwhile
                }
            }
            return dicFound;
        }

        // The start finds an update due (the login version list that the download service sends names a newer
        // BriroDor.exe than the installed one): it hands off to Updater.exe with its four arguments and ends; the updater
        // fetches the version list and each file on it, installs them and starts BriroDor.exe again with its own process
        // id; the terminal, now up to date, ends the updater and opens. BriroDor.exe is run from a copy of its folder as
        // the build leaves it (the start files also under their one-name spelling), with Updater.exe beside it.
        [Fact]
        public void AnUpdateDueAtTheStartIsHandedToTheUpdaterWhichInstallsItAndStartsTheTerminalAgain()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), "TickerUpdate" + Guid.NewGuid().ToString("N"));
            string strServed = Path.Combine(strRoot, "served");
            string strStartup = Path.Combine(strRoot, "bin", "Debug");
            Directory.CreateDirectory(strServed);
            string strBuilt = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor"));
            // as the build leaves it: the folder, and beside it each start file under the one name the program spells
            Directory.CreateDirectory(Path.Combine(strRoot, "bin"));
            Run("cp", "-a \"" + Path.Combine(strBuilt, "bin", "Debug") + "\" \"" + Path.Combine(strRoot, "bin") + "\"", strRoot);
            foreach (string strFile in Directory.GetFiles(Path.Combine(strBuilt, "start")).Select(Path.GetFileName).Where(f => f != "BriroDor.exe.config"))
            {
                Run("ln", "-sfn \"Debug/" + strFile + "\" \"Debug\\" + strFile + "\"", Path.Combine(strRoot, "bin"));
            }
            File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(strStartup, "Updater.exe"), true);
            int nPort = FreePort();
            string strConfig = Path.Combine(strStartup, "BriroDor.exe.config");
            File.WriteAllText(strConfig, File.ReadAllText(strConfig).Replace("127.0.0.1:18046", "127.0.0.1:" + nPort));
            string strUrl = "http://127.0.0.1:" + nPort + "/DownloadWebService/WELNORIXDownloadWebService.asmx";

            // installed: BriroDor.exe 9.0.1.0 (the start folder's version files); served: 9.0.2.0, whose version list
            // holds the help file
            ServeZip(strServed, "LoginVersionInfo.zip", "LoginVersionInfo.xml", "<NewDataSet><Table><sFileName>BriroDor.exe</sFileName><sVersionNo>9.0.2.0</sVersionNo>" +
                "<xReferenceFlag>false</xReferenceFlag></Table><Table><sFileName>Updater.exe</sFileName><sVersionNo>1.0.0.0</sVersionNo><xReferenceFlag>false</xReferenceFlag></Table></NewDataSet>");
            string strVersionInfo = "<NewDataSet><Table><sDLLName>LorvaDex-MVTerminal.chm</sDLLName><sVersionNo>9.0.2.0</sVersionNo><xReferenceFlag>false</xReferenceFlag></Table></NewDataSet>";
            ServeZip(strServed, "VersionInfo.zip", "VersionInfo.xml", strVersionInfo);
            ServeZip(strServed, "LorvaDex-MVTerminal.zip", "MarketView_Terminal/LorvaDex-MVTerminal.chm", "help 9.0.2.0");
            CWebServicesStandIn objStandIn = new CWebServicesStandIn(nPort, strServed, 65536);
            objStandIn.Start();
            string strTerminal = Path.Combine(strStartup, "BriroDor.exe");
            string strUpdater = Path.Combine(strStartup, "Updater.exe");
            Dictionary<int, string[]> dicUpdaters = new Dictionary<int, string[]>();
            Dictionary<int, string[]> dicTerminals = new Dictionary<int, string[]>();
            try
            {
                ProcessStartInfo objStart = new ProcessStartInfo("mono", "BriroDor.exe") { WorkingDirectory = strStartup, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                objStart.EnvironmentVariables["MONO_BROWSER_ENGINE"] = "webkit";
                objStart.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../stubs/regsvr32")) + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
                Process objFirst = Process.Start(objStart);
                objFirst.OutputDataReceived += (s, e) => { };
                objFirst.ErrorDataReceived += (s, e) => { };
                objFirst.BeginOutputReadLine();
                objFirst.BeginErrorReadLine();
                // the updater, while it runs, and the terminal it starts, until that terminal has ended the updater
                Stopwatch objWatch = Stopwatch.StartNew();
                while (!(dicTerminals.Count > 0 && dicUpdaters.Keys.All(n => !ProcessesOf(strUpdater).ContainsKey(n))) && objWatch.ElapsedMilliseconds < 120000)
                {
                    foreach (KeyValuePair<int, string[]> objFound in ProcessesOf(strUpdater))
                    {
                        dicUpdaters[objFound.Key] = objFound.Value;
                    }
                    foreach (KeyValuePair<int, string[]> objFound in ProcessesOf(strTerminal))
                    {
                        dicTerminals[objFound.Key] = objFound.Value;
                    }
                    Thread.Sleep(50);
                }
                Assert.True(objFirst.WaitForExit(10000));

                Assert.Equal(new[] { "True -1 False " + strUrl }, dicUpdaters.Values.Select(a => string.Join(" ", a)).ToArray());
                Assert.Equal(new[] { dicUpdaters.Keys.Single().ToString() }, dicTerminals.Values.Select(a => string.Join(" ", a)).ToArray());
                Assert.Equal("help 9.0.2.0", File.ReadAllText(strStartup + "\\MarketView_Terminal\\LorvaDex-MVTerminal.chm"));
                Assert.Equal(strVersionInfo, File.ReadAllText(strStartup + "\\PreviousVersionInfo.xml"));
                Assert.Contains("<sVersionNo>9.0.2.0</sVersionNo>", File.ReadAllText(strStartup + "\\PreviousLoginVersionInfo.xml"));
            }
            finally
            {
                foreach (int nId in dicTerminals.Keys.Concat(dicUpdaters.Keys))
                {
                    try
                    {
                        Process.GetProcessById(nId).Kill();
                    }
                    catch (ArgumentException)
                    {
                        // already ended
                    }
                }
                objStandIn.Stop();
                Run("rm", "-rf \"" + strRoot + "\"", Path.GetTempPath());
            }
        }

        // The settings migration that the post-login work runs (DraroNia's CMigrator) on the first log-on after an
        // update: an installation that last migrated at 4.0.0.7 (VersionConfig.Xml) gets that version's new MCX-SX
        // interest rate master from the masters download service (the stand-in on the port of the tests' settings) and is
        // brought to the terminal's version.
        [Fact]
        public void LogOnAfterAnUpdateMigratesTheSettingsToTheTerminalsVersion()
        {
            string strStartup = Application.StartupPath;
            // the stand-in on the ports of the download services: the version lists' (which the start and the log-on ask
            // first; while it answers, the terminal counts it reachable and the migration downloads) and the masters'
            int[] arrPorts = new[] { "DownloadWebService", "DownloadMastersWebService" }
                .Select(k => new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings(k)).Port).Distinct().ToArray();
            string strServed = Path.Combine(Path.GetTempPath(), "Migration" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strServed);
            ServeZip(strServed, "MCXSEIRDScripMaster.zip", "MCXSEIRDScripMaster", "MCXSEIRD master of 9.0.1.0");
            List<CWebServicesStandIn> lstStandIns = arrPorts.Select(n => new CWebServicesStandIn(n, strServed, 65536)).ToList();
            lstStandIns.ForEach(o => o.Start());
            string strVersionConfig = strStartup + "\\VersionConfig.Xml";
            string strMaster = strStartup + @"\MarketViewTerminalMasters\MCXSEIRDScripMaster.dbf";
            // the record of the log-ons before (FeedTests'), put back after
            string strVersionConfigBefore = File.Exists(strVersionConfig) ? File.ReadAllText(strVersionConfig) : null;
            try
            {
                using (new MessageBoxCatcher())
                using (FeedTerminal objTerminal = new FeedTerminal())
                {
                    File.WriteAllText(strVersionConfig, "<Config><PREVVERSION>4.0.0.7</PREVVERSION></Config>");
                    objTerminal.LogOn();
                }
                System.Xml.XmlDocument objConfig = new System.Xml.XmlDocument();
                using (FileStream objStream = File.OpenRead(strVersionConfig))
                {
                    objConfig.Load(objStream);
                }
                Assert.Equal("9.0.1.0", objConfig.SelectSingleNode("/Config/PREVVERSION").InnerText);
                Assert.Equal("MCXSEIRD master of 9.0.1.0", File.ReadAllText(strMaster));
            }
            finally
            {
                lstStandIns.ForEach(o => o.Stop());
                File.Delete(strVersionConfig);
                if (strVersionConfigBefore != null)
                {
                    File.WriteAllText(strVersionConfig, strVersionConfigBefore);
                }
                File.Delete(strMaster);
                Directory.Delete(strServed, true);
            }
        }
    }
}
