using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Tests.SolveLia.BulkDeals;
using Xunit;

namespace Tests.BriroDor
{
    // The feed subscriptions that the terminal's windows make and end, read in the feed stand-in's log, logged on as
    // FeedTests logs on with the example feed. A class of its own (a process of its own in test.sh).
    public class FeedSubscriptionTests
    {
        private static int Unsubscribed(FeedTests.Terminal f_objTerminal)
        {
            lock (f_objTerminal.ServerLog) return f_objTerminal.ServerLog.Count(l => l.EndsWith(" unsubscribed NSEEQ|2885|EQ|78"));
        }

        // A market watch with RELIANCE.NSE closed unsubscribes it; a second watch's RELIANCE with its market depth (F5):
        // the watch closed leaves it to the depth window, and the depth window closed unsubscribes it.
        [Fact]
        public void ClosedMarketWatchAndMarketDepthUnsubscribeTheirNSEScrip()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal);
                FeedTests.WatchWithReliance(objTerminal).Close();
                FeedTests.WaitFor(() => Unsubscribed(objTerminal) == 1, 20000);

                CfrmMarketWatch objWatch = FeedTests.WatchWithReliance(objTerminal);
                FormFields.Call(objWatch, "m_ToolStripMenuItemMarketDepth_Click", null, null);
                CFrmMarketDepth objDepth = objTerminal.App.MdiChildren.OfType<CFrmMarketDepth>().Single();
                FeedTests.WaitFor(() => objDepth.m_objMarketDepthBidHashforVirtualMode[0] is ListViewItem, 20000);
                objWatch.Close();
                objDepth.Close();
                FeedTests.WaitFor(() => Unsubscribed(objTerminal) == 2, 20000);
            }
        }

        // The index watch tool bar's SENSEX (a new user's list holds it) shows the feed's BSE index (the example line), then the
        // next, each taken as a BSE index by the message check (the application log names no invalid BSE code); unticked in the
        // bar's menu, it is taken back from the feed (its delete rebuilds the request's key) with no failure logged.
        [Fact]
        public void IndexWatchToolBarsSensexShowsTheFeedsBSEIndex()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                string strLog = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(new TickerPlant_Common.CErrorLog()) + DateTime.Now.ToString("dd-MM-yy") + "-AppErrorLog.log";
                long nLogAt = System.IO.File.Exists(strLog) ? new System.IO.FileInfo(strLog).Length : 0;
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                Func<string> objShown = () => FormFields.Get<ToolStripButton>(objTerminal.App, "m_ButtonGarnoTecValue").Text;
                FeedTests.WaitFor(() => objShown() == "81250.50 (+250.50)", 20000);
                System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "BSEINDEX|IndicesInfoReply.FTCode=658|IndicesInfoReply.IndexCode=1|IndicesInfoReply.IndexName=SENSEX|" +
                    "IndicesInfoReply.IndexValue=8090025|IndicesInfoReply.CloseIndexValue=8090025|IndicesInfoReply.PreviousCloseIndexValue=8100000\n");
                FeedTests.WaitFor(() => objShown() == "80900.25 (-99.75)", 20000);
                Assert.DoesNotContain("Invalid Message Code (BSE)  : 3", System.IO.File.Exists(strLog) ? System.IO.File.ReadAllText(strLog).Substring((int)nLogAt) : "");
                string strLogs = System.IO.Path.GetDirectoryName(strLog), strToday = DateTime.Now.ToString("dd-MM-yy") + "-*ErrorLog.log";
                Dictionary<string, long> objLogsAt = System.IO.Directory.GetFiles(strLogs, strToday).ToDictionary(f => f, f => new System.IO.FileInfo(f).Length);
                FormFields.Call(objTerminal.App, "m_MenuItemSENSEX_Click", null, null);
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(" unsubscribed BSEINDEX|658")); }, 20000);
                Assert.DoesNotContain("failed", string.Concat(System.IO.Directory.GetFiles(strLogs, strToday)
                    .Select(f => System.IO.File.ReadAllText(f).Substring(objLogsAt.ContainsKey(f) ? (int)objLogsAt[f] : 0))), StringComparison.OrdinalIgnoreCase);
            }
        }

        // Markets > Online Bulk Deals > Equity (NSE and BSE ticked): the example feed's bulk deals of RELIANCE on NSE (a buy)
        // and BSE (a sale) show as rows.
        [Fact]
        public void OnlineBulkDealsEquityShowsTheFeedsNSEAndBSEDeals()
        {
            Assert.Equal(new[] { "RELIANCE B", "RELIANCE S" }, BulkDealRows<CFrmIntradayBlockDeals>("m_MenuItemEQBulkDeals_Click", "NSE", "BSE"));
        }

        // Markets > Online Bulk Deals > F&O (NSE and MCX): the day's deals of the data service (Data_105_1.xml: RELIANCE's
        // 2450 call, a buy, and GOLD, a sale) show, then a GOLD buy appended to the feed goes on top, taken as an MCX
        // block deal by the message check (the application log names no invalid MCX code).
        [Fact]
        public void OnlineBulkDealsFAOShowsTheDaysDealsThenTheFeedsNewDeal()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                // the application log's lines naming 80007 an invalid MCX code, in its files of the day (it goes on in AppErrorLog1.log ...)
                string strLog = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(new TickerPlant_Common.CErrorLog());
                Func<int> objInvalid = () => System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(strLog + "x"), System.IO.Path.GetFileName(strLog + DateTime.Now.ToString("dd-MM-yy") + "-AppErrorLog*.log"))
                    .Sum(f => System.IO.File.ReadAllLines(f).Count(l => l.EndsWith("Invalid Message Code (MCX)  : 80007")));
                int nInvalid = objInvalid();
                string strTop = null, strTimes = null;
                Assert.Equal(new[] { "GOLD S", "RELIANCE B" }, BulkDealRows<CFrmFAOBulkDeal>("m_MenuItemFAOBulkDeals_Click", (objTerminal, dgvGrid) =>
                {
                    strTimes = BulkDealGrid.Cell(dgvGrid, 0, "dtDateTime") + ", " + BulkDealGrid.Cell(dgvGrid, 1, "dtDateTime");
                    System.IO.File.AppendAllText(objTerminal.TouchlinesFile, "MCXBULKDEAL|EventId=1|FTCode=234230|Symbol=GOLD|Instrument=FUTCOM|StrikePrice=0|OptionType=XX|" +
                        "ExpiryDate=1801353600|BuySellIndicator=B|ClosePrice=7625000|HighPrice=7630000|LowPrice=7588000|TotalVolume=9120|AvgPrice=7610000|" +
                        "LastBlockDealQty=1000|TotalBlockDealValue=76250000|ContractTraded=1000|IdentifierOfTheUnderlying=114\n");
                    FeedTests.WaitFor(() => dgvGrid.Rows.Count == 3, 20000);
                    strTop = BulkDealGrid.Cell(dgvGrid, 0, "sSymbol") + " " + BulkDealGrid.Cell(dgvGrid, 0, "BUY_SELL_INDICATOR") + " " + BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice");
                }, "NSE", "MCX"));
                Assert.Equal("11-Dec-2026 11:05:40, 11-Dec-2026 10:42:15", strTimes);   // the data set's deals, as it orders them
                Assert.Equal("GOLD B 76250.00", strTop);
                Assert.Equal(nInvalid, objInvalid());
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Markets > Online Bulk Deals > Equity with NSE ticked and applied, closed: the feed log shows its delete.
        [Fact]
        public void ClosedOnlineBulkDealsEquityUnsubscribesItsDeals()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Call(objTerminal.App, "m_MenuItemEQBulkDeals_Click", null, null);
                CFrmIntradayBlockDeals objForm = objTerminal.App.MdiChildren.OfType<CFrmIntradayBlockDeals>().Single();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                int nItem = Enumerable.Range(0, cboExchange.Items.Count).Single(n => cboExchange.Items[n].ToString() == "NSE");
                FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox").SelectedIndex = nItem;
                cboExchange.SetItemChecked(nItem, true);
                WindowDriver.Click(objForm, "m_BtnApply");
                Func<string, bool> objLogged = f_strWhat => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.EndsWith(f_strWhat + " BULKDEAL|4|1|80000|2")); };
                FeedTests.WaitFor(() => objLogged(" subscribed"), 20000);
                objForm.Close();
                FeedTests.WaitFor(() => objLogged(" unsubscribed"), 20000);
            }
        }

        // A moving-average and a MACD study request with two records, packed for the feed as the terminal packs its study
        // requests (CHostToNetworkConversion), read as the feed stand-in reads a control request (stubs/FeedServer): the
        // records one after another from the offset of the request's record field, as many as its count says: the second
        // record's request number is there.
        [Fact]
        public void StudyRequestOfTwoRecordsCarriesBothRecords()
        {
            global::BriroDor.CHostToNetworkConversion objConversion = new global::BriroDor.CHostToNetworkConversion();
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq));
            global::TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg stMovAvg = new global::TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg();
            stMovAvg.MovAvgProfileReq = new global::TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq[50];
            stMovAvg.NoOfRecords = 2;
            stMovAvg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg)) - 48 * nRecordSize;
            stMovAvg.MovAvgProfileReq[0].UniqueRequestNo = 11;
            stMovAvg.MovAvgProfileReq[1].UniqueRequestNo = 12;
            byte[] btMovAvg = new byte[stMovAvg.InfoFeedMsgHeader.MsgLength];
            Assert.Equal(0, objConversion.ConvertHostMsgToNetworkMsg(stMovAvg, ref btMovAvg));
            Assert.Equal(new short[] { 11, 12 }, RequestNumbers(btMovAvg, typeof(global::TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg), "MovAvgProfileReq"));

            nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::TickerPlant_QueryModule.tagInfoFeedMACDProfileReq));
            global::TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg stMACD = new global::TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg();
            stMACD.MACDProfileReq = new global::TickerPlant_QueryModule.tagInfoFeedMACDProfileReq[50];
            stMACD.NoOfRecords = 2;
            stMACD.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg)) - 48 * nRecordSize;
            stMACD.MACDProfileReq[0].UniqueRequestNo = 21;
            stMACD.MACDProfileReq[1].UniqueRequestNo = 22;
            byte[] btMACD = new byte[stMACD.InfoFeedMsgHeader.MsgLength];
            Assert.Equal(0, objConversion.ConvertHostMsgToNetworkMsg(stMACD, ref btMACD));
            Assert.Equal(new short[] { 21, 22 }, RequestNumbers(btMACD, typeof(global::TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg), "MACDProfileReq"));
        }

        // A contributors' forex TDR scrip asked for as a window's subscription asks (ProcessTPContributorFOREXTDRCntrlBCast, by
        // ProcessTickWatchInfo) goes to the feed in a request of the request's fixed part and its one record: the length that
        // the feed stand-in's log shows.
        [Fact]
        public void ForexTDRScripRequestGoesToTheFeedWithItsOneRecord()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                global::TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRProfileReq stRecord = new global::TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRProfileReq();
                stRecord.FTCode = 5001;
                stRecord.CompositeSymbol = System.Text.Encoding.ASCII.GetBytes("USDINR");
                Assert.Equal((short)0, FormFields.Call(objTerminal.App, "ProcessTPContributorFOREXTDRCntrlBCast", new System.Collections.ArrayList { stRecord }, (short)1));
                int nLength = (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(global::TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg), "TPContributorsFOREXTDRProfileReq")
                    + System.Runtime.InteropServices.Marshal.SizeOf(typeof(global::TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRProfileReq));
                FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Any(l => l.Contains(" segment 17 ") && l.EndsWith(" length " + nLength)); }, 20000);
            }
        }

        // A tracked time and sales key of an ICEX future (the user given ICEX F&O), subscribed once and then dropped (as a
        // log-off drops each): its subscription is ended.
        [Fact]
        public void DroppedICEXTimeAndSalesKeyEndsItsSubscription()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<global::TickerPlant_Global.CUserPrivilegesInfo>(objTerminal.App, "m_objUserPrivilegesInfo").AddUserInstrumentPrivilege(66, 1, 0);
                string strKey = "66|1|5001|FUTCOM|GOLD|" + (int)(new DateTime(2030, 12, 31) - new DateTime(1980, 1, 1)).TotalSeconds + "|0|XX";
                object objMonitor = FormFields.Get<object>(objTerminal.App, "m_objControlBCastMonitor");
                FormFields.Call(objMonitor, "CheckAndAddScripInstances", strKey, (short)1, 0, (short)0);
                FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashTimeNSalesKeyInfo").Add(strKey, null);
                Assert.Equal(0, objTerminal.App.ProcessTimeNSellsBCastDeleteKey(strKey));
                Assert.Equal((short)0, FormFields.Call(objMonitor, "IsBCastKeyExist", strKey));
            }
        }

        // the request numbers (big-endian) of the records of a packed request, as many as its count (big-endian, before the records)
        private static short[] RequestNumbers(byte[] f_btMessage, Type f_objRequestType, string f_strRecordsField)
        {
            Type objRecordType = f_objRequestType.GetField(f_strRecordsField).FieldType.GetElementType();
            int nRecords = (int)System.Runtime.InteropServices.Marshal.OffsetOf(f_objRequestType, f_strRecordsField);
            int nCount = System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(f_btMessage, nRecords - 4));
            int nField = (int)System.Runtime.InteropServices.Marshal.OffsetOf(objRecordType, "UniqueRequestNo");
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(objRecordType);
            return Enumerable.Range(0, nCount).Select(n => System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt16(f_btMessage, nRecords + n * nRecordSize + nField))).ToArray();
        }

        private static string[] BulkDealRows<T>(string f_strMenuItem, params string[] f_strExchanges) where T : Form
        {
            return BulkDealRows<T>(f_strMenuItem, null, f_strExchanges);
        }

        // the rows shown after Apply, then f_objThen (given the terminal and the grid) done before the window is closed
        private static string[] BulkDealRows<T>(string f_strMenuItem, Action<FeedTests.Terminal, DataGridView> f_objThen, params string[] f_strExchanges) where T : Form
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Call(objTerminal.App, f_strMenuItem, null, null);
                T objForm = objTerminal.App.MdiChildren.OfType<T>().Single();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                for (int nItem = 0; nItem < cboExchange.Items.Count; nItem++)
                    if (f_strExchanges.Contains(cboExchange.Items[nItem].ToString()))
                    {
                        FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox").SelectedIndex = nItem;
                        cboExchange.SetItemChecked(nItem, true);
                    }
                WindowDriver.Click(objForm, "m_BtnApply");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                FeedTests.WaitFor(() => dgvGrid.Rows.Count == 2, 20000);
                string[] arrRows = Enumerable.Range(0, 2).Select(n => BulkDealGrid.Cell(dgvGrid, n, "sSymbol") + " " + BulkDealGrid.Cell(dgvGrid, n, "BUY_SELL_INDICATOR")).OrderBy(s => s).ToArray();
                f_objThen?.Invoke(objTerminal, dgvGrid);
                return arrRows;
            }
        }
    }
}
