using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.OleDb;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The terminal's log-on and live data against the feed's stand-ins: the feed library (stubs/WebInfoFeedCommCli,
    // mapped by BriroDor.exe.config) and the feed server with its log-on balancer (stubs/FeedServer), started here on a
    // free 127.0.0.1 port with a users file and a touchlines file written to a temp folder; the network settings
    // (ClientConfiguration.xml) name that port as the LBS. The main window starts as Main starts it (StartTests), the
    // log-on goes through File -> Login and the login dialog's Login button, as a user's does.
    public class FeedTests
    {
        private const string USERS =
            "refuse|unknown|101|Invalid User Id.\n" +
            "refuse|password|102|Invalid Password.\n" +
            "user|demo|demo123|0|Logon Successful.|1|1|0|500|0|4:1:0:1,2:1:0:1\n" +
            // also NSE F&O, BSE equity, the contributors' forex spot (its master, 17:19, which the masters' download keeps
            // for 17:3, and touchlines, 17:1), COMEX, NYMEX and CCIL NDS-OM, and two of the Dow Jones news instrument types
            // (segment 1) that the news requests list (CMDITerminalApp.NMCEFAODJNewsCBOTFXIDX.cs), the pair 1:4 that the NSE F&O deletes check (CMDITerminalApp.NSEFAODelSpreadTouchline.cs) and MCX's 2:4
            // (the MCX index request, ProcessMCXFAOIndexBCastRequest), MCX-SX 34:3 and 2:3 (the MCX-SX index record and request),
            // the TPContents (Moneylife) and CMOTS news, 44:1 and 62:1 (CMDITerminalApp.NorviNorAndNewsCntrlBCast.cs), the ticker news 11:1, and 4:3, the pair that the
            // quick watch's BSE ISIN list checks (FillISIN, CMDITerminalApp.FillCROMSBookIndicatorAndISIN.cs), 13:1, the precious metals (the parity calculator's spot gold),
            // and 3:4, the BSE announcements (CMDITerminalApp.BFXFAOAndBSEAnnouncements.cs), 3:3 and 34:2, the pairs that the BSE and MCX-SX index deletes check (CMDITerminalApp.IndicesBCastDeleteRequests.cs, CMDITerminalApp.BSEEQAndCCILIndexRecords.cs)
            "user|full|full123|0|Logon Successful.|1|1|0|500|0|4:1:0:1,4:2:0:1,3:1:0:1,2:1:0:1,17:19:0:1,17:3:0:1,17:1:0:1,5:1:0:1,8:1:0:1,24:1:0:1,1:0:0:1,1:1:0:1,1:4:0:1,2:4:0:1,34:3:0:1,2:3:0:1,44:1:0:1,62:1:0:1,11:1:0:1,12:2:0:1,12:19:0:1,4:3:0:1,13:1:0:1,3:4:0:1,3:3:0:1,34:2:0:1\n";

        private const string INFY_KEY = "4|1|1594|EQ|N";

        private static string Touchline(int f_nLastTradedPrice)
        {
            // the market watch shows the NSE touchline's current close (OHLC.ClosingPrice) as the last traded price
            return "NSEEQ|FTCode=1594|Symbol=INFY|Series=EQ|MarketType=N|LastTradedPrice=" + f_nLastTradedPrice +
                "|InfoFeedNSEEQOHLC.ClosingPrice=" + f_nLastTradedPrice + "|PreviousClosePrice=148000|InfoFeedNSEEQOHLC.OpeningPrice=148500|InfoFeedNSEEQOHLC.HighPrice=151000" +
                "|InfoFeedNSEEQOHLC.LowPrice=147900|TotalTradedQty=250000\n";
        }

        // The stand-in, the start folder with the network settings naming it, and the main window started as Main does.
        internal sealed class Terminal : IDisposable
        {
            private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "FeedTests" + Guid.NewGuid().ToString("N"));
            private readonly List<string> m_lstWritten;
            private Process m_objServer;
            private readonly string m_strServerArguments;
            private readonly System.Windows.Forms.Timer m_objAnswerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            private string[] m_arrCredentials;
            public bool TermsAccepted;
            public readonly string TouchlinesFile;
            public readonly global::BriroDor.CMDITerminalApp App;
            // the stand-in's log, a line a message it took or sent ("... subscribed NSEEQ|2885|EQ|78")
            public readonly List<string> ServerLog = new List<string>();

            public Terminal()
            {
                Directory.CreateDirectory(m_strFolder);
                string strUsers = Path.Combine(m_strFolder, "users.txt");
                TouchlinesFile = Path.Combine(m_strFolder, "touchlines.txt");
                File.WriteAllText(strUsers, USERS);
                File.WriteAllText(TouchlinesFile, Touchline(150025));

                TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
                objFree.Start();
                int nPort = ((IPEndPoint)objFree.LocalEndpoint).Port;
                objFree.Stop();
                m_strServerArguments = "\"" + Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../stubs/FeedServer/bin/Debug/FeedServer.exe")) + "\" " +
                    nPort + " \"" + strUsers + "\" \"" + TouchlinesFile + "\"";
                StartServer();
                WaitFor(() => Accepts(nPort), 20000);

                m_lstWritten = StartTests.PutStartFolder();
                // the shipped settings on this server's port: all their fields, as the program, which deletes a file that lacks
                // one once it has read it, reads them again at the next log-on
                string strConfig = File.ReadAllText(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/ClientConfiguration.xml"))).Replace(":7000:", ":" + nPort + ":");
                foreach (string strTarget in new[] { Path.Combine(Application.StartupPath, "ClientConfiguration.xml"), Application.StartupPath + "\\ClientConfiguration.xml" })
                {
                    File.WriteAllText(strTarget, strConfig);
                }
                foreach (string strName in new[] { "LoginInfo.dat", "TempLoginInfo.dat" })
                {
                    File.Delete(Application.StartupPath + "\\" + strName);
                }
                bool bUpdateDue;
                App = StartTests.StartAsMain(out bUpdateDue);
                m_objAnswerTimer.Tick += Answer;
                m_objAnswerTimer.Start();
            }

            private void StartServer()
            {
                m_objServer = Process.Start(new ProcessStartInfo("mono", m_strServerArguments) { UseShellExecute = false, RedirectStandardOutput = true });
                // its log of each message is read and kept: a full pipe would stop it
                m_objServer.OutputDataReceived += (s, e) => { if (e.Data != null) lock (ServerLog) ServerLog.Add(e.Data); };
                m_objServer.BeginOutputReadLine();
            }

            private static bool Accepts(int f_nPort)
            {
                try
                {
                    using (TcpClient objClient = new TcpClient())
                    {
                        objClient.Connect(IPAddress.Loopback, f_nPort);
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            // File -> Login; in its dialog the user id and password are typed and Login pressed (by the answering timer,
            // as the dialog is modal).
            public void LogOn(string f_strUserId, string f_strPassword)
            {
                m_arrCredentials = new[] { f_strUserId, f_strPassword };
                FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemLogin").PerformClick();
                Assert.Null(m_arrCredentials);
            }

            // What the user does in the dialogs that the log-on opens: the login dialog filled in when a log-on was asked
            // for, the terms and conditions that the post-login work shows (from its own thread) ticked and accepted.
            private void Answer(object sender, EventArgs e)
            {
                foreach (Form objForm in Application.OpenForms.Cast().Where(f => f.Visible).ToList())
                {
                    if (objForm is CFrmLogin && m_arrCredentials != null)
                    {
                        string[] arrCredentials = m_arrCredentials;
                        m_arrCredentials = null;
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxUserId").Text = arrCredentials[0];
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxPassword").Text = arrCredentials[1];
                        FormFields.Get<Button>(objForm, "m_BtnLogIn").PerformClick();
                    }
                    else if (objForm is CFrmWorkSpaceManager)
                    {
                        // the workspace manager that a log-on without a saved workspace shows: closed, as a user does
                        objForm.BeginInvoke(new Action(objForm.Close));
                    }
                    else if (objForm is CFrmTermsAndConditions && !TermsAccepted)
                    {
                        TermsAccepted = true;
                        objForm.BeginInvoke(new Action(() =>
                        {
                            FormFields.Get<CheckBox>(objForm, "m_CheckBoxIAgree").Checked = true;
                            FormFields.Get<Button>(objForm, "m_btnOk").PerformClick();
                        }));
                    }
                }
            }

            public short LoginStatus
            {
                get { return FormFields.Get<short>(App, "m_nLoginStatus"); }
            }

            public string[] StatusList()
            {
                return FormFields.Get<ListView>(App, "m_ListViewShowStatus").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            }

            public void Dispose()
            {
                m_objAnswerTimer.Dispose();
                // the news refresh timer stopped, as the program's log-off stops it (CMDITerminalApp.LoginConfigurationAndCleanUp.cs): a disposed window's timer
                // would still tick into the next test and ask the news service
                App.CloseRefreshTimer();
                App.Dispose();
                if (!m_objServer.HasExited)
                {
                    m_objServer.Kill();
                }
                m_objServer.WaitForExit(5000);
                m_lstWritten.ForEach(File.Delete);
                // the log-on leaves the remembered login (empty), which the login dialog's own tests must not find
                File.Delete(Application.StartupPath + "\\LoginInfo.dat");
                Directory.Delete(m_strFolder, true);
            }
        }

        // Pumps the message loop (the library's posts of 1125 and the post-login worker's completion arrive through it)
        // until the condition holds; fails after the timeout.
        internal static void WaitFor(Func<bool> f_objCondition, int f_nTimeoutMs)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!f_objCondition())
            {
                Assert.True(objWatch.ElapsedMilliseconds < f_nTimeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void LogOnThroughTheLoginDialogReachesTheLoggedOnState()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (Terminal objTerminal = new Terminal())
            {
                objTerminal.LogOn("demo", "demo123");
                Assert.Equal(1, objTerminal.LoginStatus);
                // the post-login work ends with the data menus enabled
                WaitFor(() => FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").Enabled, 60000);
                Assert.Equal(1, objTerminal.LoginStatus);
                Assert.Equal("demo", objTerminal.App.m_strUserId);
            }
        }

        [Fact]
        public void ScripAddedToAMarketWatchIsSubscribedAndShowsTheFeedsTouchlines()
        {
            MasterTable.OpenDataLayer();
            MasterTable.Write("NSEEQScripMaster", "nPartnId N 2 0, nFTCode N 10 0, nToken N 10 0, sSymbol C 10 0, sSeries C 2 0, nIssuedCap N 20 0, " +
                "nNorSecSta N 5 0, nNorMktAlw N 5 0, nRegulrLot N 10 0, nPriceTick N 10 0, nfrezPerc N 10 0, nLstUpdTim N 10 0, sDelFlag C 1 0, " +
                "nFaceValue N 10 0, sSecDesc C 25 0, sISIN C 12 0",
                new object[] { 1, 1594, 1594, "INFY", "EQ", 2070000000, 0, 1, 1, 5, 20, 1000, "N", 5, "INFOSYS LIMITED", "INE009A01021" });
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (Terminal objTerminal = new Terminal())
            {
                objTerminal.LogOn("demo", "demo123");
                WaitFor(() => FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").Enabled, 60000);

                // Markets -> Market Watch, and INFY chosen in its symbol search
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                CfrmMarketWatch objWatch = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single();
                // the rows are read from the window's cells, not from the screen: hidden, it is not painted
                objWatch.Visible = false;
                FormFields.Call(objWatch, "m_objLorvaDexPanelSymblSearch_m_EventDataProcess", INFY_KEY, "INFY.NSE");
                int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                Func<string, string> objLTP = strKey =>
                {
                    m_stSubitem[] arrCells = objWatch.m_objMarketPictureHashforOwnerDraw[strKey] as m_stSubitem[];
                    return arrCells == null ? null : arrCells[nLTP].text;
                };

                // the stand-in's touchline for the scrip, sent when the subscription came
                WaitFor(() => objLTP(INFY_KEY) == "1500.25", 20000);
                // a new line for it in the touchlines file reaches the window too
                File.AppendAllText(objTerminal.TouchlinesFile, Touchline(151050));
                WaitFor(() => objLTP(INFY_KEY) == "1510.50", 20000);
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersRefusalAndStaysLoggedOff()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (Terminal objTerminal = new Terminal())
            {
                objTerminal.LogOn("demo", "wrong99");
                WaitFor(() => objTerminal.StatusList().Contains("Invalid Password."), 20000);
                Assert.Equal(0, objTerminal.LoginStatus);
                Assert.False(FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").Enabled);
                Assert.True(FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemLogin").Enabled);
            }
        }

        private const string RELIANCE_KEY = "4|1|2885|EQ|N";

        // The example feed (BriroDor/FeedData/touchlines.txt) added to the stand-in's file and the start folder's
        // masters put where the build puts them (ShippedMastersTests.Masters), the log-on and its masters' loading done.
        internal static void LogOnWithTheExampleFeed(Terminal f_objTerminal, string f_strUserId = "demo", string f_strPassword = "demo123")
        {
            File.AppendAllText(f_objTerminal.TouchlinesFile, File.ReadAllText(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/FeedData/touchlines.txt"))));
            f_objTerminal.LogOn(f_strUserId, f_strPassword);
            WaitFor(() => FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, "m_MenuItemMarket").Enabled, 60000);
            WaitFor(() => FormFields.Get<bool>(f_objTerminal.App, "m_bDownloadByThreadCompleted"), 60000);
        }

        // Markets -> Market Watch, hidden (not painted, as above)
        internal static CfrmMarketWatch OpenWatch(Terminal f_objTerminal)
        {
            FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
            CfrmMarketWatch objWatch = f_objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single();
            objWatch.Visible = false;
            return objWatch;
        }

        // A watch holding RELIANCE, its row selected once the feed's touchline has reached it.
        internal static CfrmMarketWatch WatchWithReliance(Terminal f_objTerminal)
        {
            CfrmMarketWatch objWatch = OpenWatch(f_objTerminal);
            FormFields.Call(objWatch, "m_objLorvaDexPanelSymblSearch_m_EventDataProcess", RELIANCE_KEY, "RELIANCE.NSE");
            int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
            WaitFor(() => objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_KEY] is m_stSubitem[] arrCells && arrCells[nLTP].text == "2450.50", 20000);
            ListView objRows = FormFields.Get<ListView>(objWatch, "m_ListViewControl");
            objRows.Items[objRows.Items.IndexOfKey(RELIANCE_KEY)].Selected = true;
            return objWatch;
        }

        // The symbol search (the watch's first tool button) lists RELIANCE from the shipped NSE masters, and choosing it
        // adds its row.
        [Fact]
        public void SymbolSearchFindsAScripOfTheShippedMastersAndAddsItToTheWatch()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                CfrmMarketWatch objWatch = OpenWatch(objTerminal);
                FormFields.Get<Button>(objWatch, "m_ButtonDisplaySymbolBox").PerformClick();
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objWatch, "m_objTickerPlantPanelSymblSearch");
                objSearch.SymbolSearchTextBox.Text = "RELIANCE";
                Assert.Equal(new[] { "RELIANCE.NSE" }, objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                // the item chosen, as a double-click (or Enter) on it chooses it
                objSearch.SymbolSearchListView.Items[0].Selected = true;
                FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                WaitFor(() => objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_KEY] is m_stSubitem[] arrCells && arrCells[nLTP].text == "2450.50", 20000);
                // the row names its exchange and instrument type (Exch., Inst.)
                m_stSubitem[] arrRow = (m_stSubitem[])objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_KEY];
                Assert.Equal(new[] { "NSE", "EQUITY" }, new[] { arrRow[objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS].text,
                    arrRow[objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS].text });
            }
        }

        // GOLD NEAR.MCX chosen in the symbol search: the near month of the shipped MCX master's GOLD future is subscribed,
        // and its row shows the feed's touchline and the next one, with the symbol of the scrip's details that the feed
        // sends before them (the MCX store puts their instrument code over the touchline's symbol).
        [Fact]
        public void SymbolSearchAddsTheNearMonthOfAnMCXFutureWithTheFeedsTouchlines()
        {
            const string GOLD_KEY = "2|1|234230|114|1801353600|0|XX";
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                CfrmMarketWatch objWatch = OpenWatch(objTerminal);
                FormFields.Get<Button>(objWatch, "m_ButtonDisplaySymbolBox").PerformClick();
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objWatch, "m_objTickerPlantPanelSymblSearch");
                objSearch.SymbolSearchTextBox.Text = "GOLD";
                objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Single(i => i.Text == "GOLD NEAR.MCX").Selected = true;
                FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                WaitFor(() => objWatch.m_objMarketPictureHashforOwnerDraw[GOLD_KEY] is m_stSubitem[] arrCells && arrCells[nLTP].text == "76123.00", 20000);
                m_stSubitem[] arrRow = (m_stSubitem[])objWatch.m_objMarketPictureHashforOwnerDraw[GOLD_KEY];
                Assert.Equal(new[] { "GOLD", "GOLD 31JAN2027" }, new[] { arrRow[objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].text,
                    arrRow[objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].text.Trim() });
                File.AppendAllText(objTerminal.TouchlinesFile, "MCX|FTCode=234230|IdentifierOfTheUnderlying=114|MCXSymbol=GOLD|MCXOptionType=XX|MCXContractExpiry=1801353600|" +
                    "MCXStrikePrice=0|MCXPreviousCloseRate=7590000|InfoFeedMCXOHLC.MCXCloseRate=7625000\n");
                WaitFor(() => ((m_stSubitem[])objWatch.m_objMarketPictureHashforOwnerDraw[GOLD_KEY])[nLTP].text == "76250.00", 20000);
            }
        }

        // Two market watches, RELIANCE in the first and GOLD NEAR.MCX in the second: the touchlines, which the main window
        // hands to every watch, each change only the watch that holds the scrip and add no row to the other.
        [Fact]
        public void TwoMarketWatchesShowOnlyTheirOwnScripsWhenTouchlinesArrive()
        {
            const string GOLD_KEY = "2|1|234230|114|1801353600|0|XX";
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                CfrmMarketWatch objFirst = WatchWithReliance(objTerminal);
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                CfrmMarketWatch objSecond = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single(w => w != objFirst);
                objSecond.Visible = false;
                FormFields.Get<Button>(objSecond, "m_ButtonDisplaySymbolBox").PerformClick();
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = FormFields.Get<global::FennoRel.CTickerPlantPanelSymblSearch>(objSecond, "m_objTickerPlantPanelSymblSearch");
                objSearch.SymbolSearchTextBox.Text = "GOLD";
                objSearch.SymbolSearchListView.Items.Cast<ListViewItem>().Single(i => i.Text == "GOLD NEAR.MCX").Selected = true;
                FormFields.Call(objSearch, "m_ListViewSymbolDescr_DoubleClick", null, null);
                int nLTP = objFirst.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                Func<CfrmMarketWatch, string, string> objLTP = (objWatch, strKey) =>
                    objWatch.m_objMarketPictureHashforOwnerDraw[strKey] is m_stSubitem[] arrCells ? arrCells[nLTP].text : null;
                WaitFor(() => objLTP(objSecond, GOLD_KEY) == "76123.00", 20000);
                File.AppendAllText(objTerminal.TouchlinesFile,
                    "NSEEQ|FTCode=2885|Symbol=RELIANCE|Series=EQ|MarketType=N|PreviousClosePrice=243000|InfoFeedNSEEQOHLC.ClosingPrice=246000\n" +
                    "MCX|FTCode=234230|IdentifierOfTheUnderlying=114|MCXSymbol=GOLD|MCXOptionType=XX|MCXContractExpiry=1801353600|" +
                    "MCXStrikePrice=0|MCXPreviousCloseRate=7590000|InfoFeedMCXOHLC.MCXCloseRate=7625000\n");
                WaitFor(() => objLTP(objFirst, RELIANCE_KEY) == "2460.00" && objLTP(objSecond, GOLD_KEY) == "76250.00", 20000);
                ListView objFirstRows = FormFields.Get<ListView>(objFirst, "m_ListViewControl");
                ListView objSecondRows = FormFields.Get<ListView>(objSecond, "m_ListViewControl");
                Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { objFirstRows.Items.Count, objFirstRows.Items.IndexOfKey(RELIANCE_KEY),
                    objSecondRows.Items.Count, objSecondRows.Items.IndexOfKey(GOLD_KEY) });
            }
        }

        // A click into the symbol search's list (the first click of a double-click, or Down) moves the focus from its box
        // into the list, which stays open for the choice (the list sits on the window, as the market watch places it).
        [Fact]
        public void SymbolSearchListStaysOpenWhenTheFocusMovesIntoIt()
        {
            using (Form objForm = new Form())
            {
                global::FennoRel.CTickerPlantPanelSymblSearch objSearch = new global::FennoRel.CTickerPlantPanelSymblSearch();
                objForm.Controls.Add(objSearch);
                frmUIBase.ShiftDropDownToThis(objForm);
                objForm.Show();
                ListView objList = objSearch.SymbolSearchListView;
                objList.Items.Add("RELIANCE.NSE");
                objList.Visible = true;
                objSearch.SymbolSearchTextBox.Focus();
                Application.DoEvents();
                Assert.True(objSearch.SymbolSearchTextBox.Focused);
                objList.Focus();
                Application.DoEvents();
                Assert.True(objList.Visible);
            }
        }

        // The quick watch bar (Q) on the top tool strip panel: NSE, EQUITY and its EQ series list the shipped master's
        // RELIANCE, and Enter on it adds its row, with the feed's touchline, to the active market watch.
        [Fact]
        public void QuickWatchBarListsAnNSEScripAndAddsItToTheActiveWatch()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                CfrmMarketWatch objWatch = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single();
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                Assert.Equal("EQUITY", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrumentType").Text);
                Assert.Equal("EQ", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxGroupSeries").Text);
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                Assert.Contains("RELIANCE", objSymbols.Items.Cast<object>().Select(o => o.ToString().Trim()));
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                FormFields.Call(objTerminal.App, "m_ComboBoxSymbol_KeyDown", objSymbols, new KeyEventArgs(Keys.Enter));
                int nLTP = objWatch.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                WaitFor(() => objWatch.m_objMarketPictureHashforOwnerDraw[RELIANCE_KEY] is m_stSubitem[] arrCells && arrCells[nLTP].text == "2450.50", 20000);
            }
        }

        // Time & Sales opened from a watch's row subscribes its scrip as the feed names it (market type 'N'): the feed
        // answers that subscription too, and a trade of the scrip goes into the window's ticks.
        [Fact]
        public void TimeAndSalesSubscribesItsScripAsTheFeedNamesItAndListsItsTrades()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                CfrmMarketWatch objWatch = WatchWithReliance(objTerminal);
                objWatch.ShowTimeNSales();
                CFrmTimeSales objSales = objTerminal.App.MdiChildren.OfType<CFrmTimeSales>().Single();
                Func<int> objAnswered = () => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Count(l => l.EndsWith(" subscribed NSEEQ|2885|EQ|78")); };
                // the watch's subscription and the window's own
                WaitFor(() => objAnswered() == 2, 20000);

                File.AppendAllText(objTerminal.TouchlinesFile, "NSEEQ|FTCode=2885|Symbol=RELIANCE|Series=EQ|MarketType=N|LastTradedQty=7|TotalTradedQty=1520347|PreviousClosePrice=243000|InfoFeedNSEEQOHLC.ClosingPrice=246000\n");
                WaitFor(() => FormFields.Get<DataGridView>(objSales, "m_dgvGridView").DataSource is System.Data.DataTable objTicks && objTicks.Rows.Count == 1, 20000);
                System.Data.DataRow objTick = ((System.Data.DataTable)FormFields.Get<DataGridView>(objSales, "m_dgvGridView").DataSource).Rows[0];
                Assert.Equal(new object[] { 2460.0, 7.0, 1520347.0, "BUY" }, new[] { objTick["nLastTradedPrice"], objTick["nLastTradedQty"], objTick["nTradedVolume"], objTick["BUY_SELL_INDICATOR"] });
            }
        }

        // The market depth of a watch's row shows the five levels of the feed's depth touchline.
        [Fact]
        public void MarketDepthShowsTheFiveLevelsOfTheFeedsDepthTouchline()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (Terminal objTerminal = new Terminal())
            {
                LogOnWithTheExampleFeed(objTerminal);
                CfrmMarketWatch objWatch = WatchWithReliance(objTerminal);
                // the row's menu: Market Depth (F5)
                FormFields.Call(objWatch, "m_ToolStripMenuItemMarketDepth_Click", null, null);
                CFrmMarketDepth objDepth = objTerminal.App.MdiChildren.OfType<CFrmMarketDepth>().Single();
                Func<System.Collections.Hashtable, string> objLevels = objRows => string.Join(" ", Enumerable.Range(0, 5).Select(n =>
                    objRows[n] is ListViewItem objRow ? string.Join("/", objRow.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)) : "-"));
                WaitFor(() => objLevels(objDepth.m_objMarketDepthBidHashforVirtualMode) == "120/2450.00 300/2449.50 540/2449.00 620/2448.50 910/2448.00", 20000);
                Assert.Equal("75/2451.00 210/2451.50 480/2452.00 390/2452.50 700/2453.00", objLevels(objDepth.m_objMarketDepthAskHashforVirtualMode));
                // and it closes (clearing its virtual lists threw under Mono)
                objDepth.Close();
                Assert.True(objDepth.IsDisposed);
            }
        }

        // The watch's Portfolio Setting > Save Portfolio, Profile Name MYWATCH, writes its scrip into the user's folder;
        // Tools > PortFolio > Market Watch and the watch's Scrip Portfolio list it, and so does a new watch's portfolio box
        // (as when the pointer enters it), which, MYWATCH chosen and applied, opens it: the RELIANCE row, subscribed again,
        // with the feed's touchline. A BSE row saved before it (its key begins with the feed's BSE segment, 3, which a
        // chosen label of the loader's switch held) does not make the portfolio "corrupted" and deleted.
        [Fact]
        public void SavedWatchPortfolioIsListedAndOpensAgain()
        {
            string strFile = Application.StartupPath + "\\demo\\Portfolio\\Market Watch\\MYWATCH.pf";
            File.Delete(strFile);
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (Terminal objTerminal = new Terminal())
                using (System.Windows.Forms.Timer objAnswer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    LogOnWithTheExampleFeed(objTerminal);
                    CfrmMarketWatch objWatch = WatchWithReliance(objTerminal);
                    // the dialogs: the name typed and saved; a list of portfolios read and closed
                    Dictionary<string, string[]> objListed = new Dictionary<string, string[]>();
                    objAnswer.Tick += (s, e) =>
                    {
                        Form objDialog = Application.OpenForms.Cast().FirstOrDefault(f => f.Visible && (f is CFrmProfileDetails || f is CfrmPortfolioSearch || f is CFrmFilteredMarketWatch));
                        if (objDialog is CFrmProfileDetails)
                        {
                            FormFields.Get<ComboBox>(objDialog, "m_ComboBoxProfileName").Text = "MYWATCH";
                            FormFields.Get<Button>(objDialog, "m_ButtonSave").PerformClick();
                        }
                        else if (objDialog != null)
                        {
                            System.Collections.IEnumerable objItems = objDialog is CfrmPortfolioSearch ? (System.Collections.IEnumerable)FormFields.Get<ComboBox>(objDialog, "m_ComboProfile").Items : FormFields.Get<ListBox>(objDialog, "m_ListBoxProfileName").Items;
                            objListed[objDialog.GetType().Name] = objItems.Cast<object>().Select(o => o.ToString()).ToArray();
                            objDialog.Close();
                        }
                    };
                    objAnswer.Start();
                    FormFields.Call(objWatch, "m_ToolStripMenuItemSavePortfolio_Click", null, null);
                    Assert.Contains("<DATA>4|1|1|2885|EQ|N</DATA>", File.ReadAllText(strFile));
                    File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("<DATA>4|", "<DATA>3|1|1|2885</DATA><DATA>4|"));
                    // Tools > PortFolio > Market Watch and the watch's Portfolio Setting > Scrip Portfolio list it
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemProfile").PerformClick();
                    FormFields.Call(objWatch, "m_ToolStripMenuItemScripPortfolio_Click", null, null);
                    Assert.Contains("MYWATCH", objListed["CfrmPortfolioSearch"]);
                    Assert.Contains("MYWATCH", objListed["CFrmFilteredMarketWatch"]);

                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                    CfrmMarketWatch objOther = objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>().Single(w => w != objWatch);
                    objOther.Visible = false;
                    objOther.AddInMktWatchComboBox();
                    ComboBox objProfiles = FormFields.Get<ComboBox>(objOther, "m_ComboBoxProfiles");
                    Assert.Contains("MYWATCH", objProfiles.Items.Cast<object>().Select(o => o.ToString()));
                    objProfiles.Text = "MYWATCH";
                    FormFields.Call(objOther, "m_buttonApply_Click", null, null);
                    int nLTP = objOther.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                    WaitFor(() => objOther.m_objMarketPictureHashforOwnerDraw[RELIANCE_KEY] is m_stSubitem[] arrCells && arrCells[nLTP].text == "2450.50", 20000);
                    WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Count(l => l.EndsWith(" subscribed NSEEQ|2885|EQ|78")) == 2; }, 20000);
                    Assert.True(File.Exists(strFile));
                }
            }
            finally
            {
                File.Delete(strFile);
            }
        }
    }
}
