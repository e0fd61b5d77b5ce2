/*
 * Drives the F&O bulk deal window only through its public events and a few private members read by
 * reflection. The web service handler records each request's message code and filter text and
 * returns the fixed DataSet from Reply(). The broadcast handlers keep a list of
 * "segment|instrument" subscriptions, and the expiry handler answers the near/next lookup.
 * LogOnWithNseAndMcx must run before each window is built, because it replaces the static
 * privilege hash that decides which exchanges the window lists. Live deals built by NiftyFuture go
 * through ProcessMessage, and the grid is read with BulkDealGrid.Cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.BulkDeals
{
    // The F&O bulk deal window (046: Markets > Online Bulk Deals > FO). For the exchanges the user checks and the
    // quantity and value typed, it asks the data web service for the day's bulk deals (TERMINAL_FAO_INTRADAY_BULK_DEALS,
    // "|1182=<exchange numbers>|1023=<quantity>|1033=<value>|...") and subscribes the exchanges' broadcasts; each
    // block deal the feed then pumps into ProcessMessage that passes the quantity, value and expiry filters goes on top.
    public class FAOBulkDealWindowTests
    {
        // The log-on response's privileges: NSE F&O (4|2) and MCX (2|1), and MCX-SX F&O (34|4) when asked, as the main program loads them.
        private static void LogOnWithNseAndMcx(bool f_bMcxSxFAndO = false)
        {
            // The third entry is filled every time, and nNoOfRecord alone picks whether it counts:
            // 2 leaves MCX-SX F&O out, 3 takes it in, as the last tests show.
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 2 };
            st.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 2, InstrumentType = 1 };
            st.SegmentAllowed[2] = new tagInfoFeedSegmentAllowed { SegmentId = 34, InstrumentType = 4 };
            st.nNoOfRecord = f_bMcxSxFAndO ? 3 : 2;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            // LoadUserPrivileges gives 0 when it has taken the records; any other result fails the
            // test here, before any window exists.
            Assert.Equal(0, objPrivileges.LoadUserPrivileges(st));
            System.Collections.Hashtable objHash = new System.Collections.Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            // This hash is static and outlives the test, so every test sets it again before it
            // constructs its window.
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        /// <summary>
        /// The order is the column order of the Deals table, and Rows.Add in Reply fills the
        /// columns by position, so both must change together.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sExchange", "sSymbol", "SSYMBOL_INFO", "BUY_SELL_INDICATOR", "nLastTradedPrice",
            "%Change", "NDIFF_VOLUME", "nTradedValue", "nAverage", "nContractsTraded", "dtDateTime", "nHighPrice", "nLowPrice", "Volume",
            "nSegmentId", "nFTCode", "sInstrument", "nExpiryDate", "nStrikePrice", "sOptionType" };

        private static DataSet Reply()
        {
            // Columns are added without a type, so every value is text, and the strike price is
            // DBNull for a future.
            DataSet objDataSet = new DataSet();
            DataTable objDeals = objDataSet.Tables.Add("Deals");
            foreach (string strColumn in s_arrColumns)
                objDeals.Columns.Add(strColumn);
            objDeals.Rows.Add("NSE", "NIFTY", "NIFTY 25DEC2025", "B", "26010.50", "0.40", "900", "175.57", "26005.00", "12", "03-Dec-2025 09:40:00",
                "26100.00", "25900.00", "1800", "4", "35001", "FUTIDX", "1451088000", DBNull.Value, "");
            // A second table holding one message time stamp goes along with the deals.
            DataTable objStamp = objDataSet.Tables.Add("Stamp");
            objStamp.Columns.Add("nMsgTimeStamp");
            objStamp.Rows.Add("03-Dec-2025 09:40:00");
            return objDataSet;
        }

        private static CTickerPlantFAOBlockDealInfo NiftyFuture(int f_nExpiry, int f_nClose, int f_nQty)
        {
            CTickerPlantFAOBlockDealInfo objDeal = new CTickerPlantFAOBlockDealInfo();
            objDeal.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objDeal.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449225000;   // 03-Dec-2025 10:30 (seconds from 1980)
            objDeal.m_nFTCode = 35001;
            Encoding.ASCII.GetBytes("NIFTY").CopyTo(objDeal.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("FUTIDX").CopyTo(objDeal.m_btInstrument, 0);
            Encoding.ASCII.GetBytes("XX").CopyTo(objDeal.m_btOptionType, 0);
            objDeal.m_nExpiryDate = f_nExpiry;
            objDeal.BuySellIndicator = (byte)'S';
            // Prices are in hundredths: a close of 2600000 shows as 26000.00. High and low sit
            // 50.00 either side of it.
            objDeal.m_nClosePrice = f_nClose;
            objDeal.m_nHighPrice = f_nClose + 5000;
            objDeal.m_nLowPrice = f_nClose - 5000;
            objDeal.m_nAvgPrice = f_nClose;
            objDeal.m_nLastBlockDealQty = f_nQty;
            // This is integer division: 2500 / 75 gives 33 contracts.
            objDeal.m_nContractTraded = f_nQty / 75;
            objDeal.m_nTotalVolume = f_nQty * 2;
            return objDeal;
        }

        [Fact]
        public void ShowsTheCheckedExchangesDealsFromTheServiceThenTheFeedsDealsOnTop()
        {
            LogOnWithNseAndMcx();
            List<string> objFilters = new List<string>();
            List<string> objSubscribed = new List<string>();
            const int nNear = 1451088000, nNext = 1454112000;   // 25-Dec-2025 and 29-Jan-2026 (seconds from 1980)
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmFAOBulkDeal objForm = new CFrmFAOBulkDeal())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    // The DataSet handed back through the ref parameter is what the window loads
                    // into its grid.
                    f_objDataSet = Reply();
                };
                objForm.SendEventBCastRequestEvnt += (nSegment, nInstrument, nEvent) => objSubscribed.Add(nSegment + "|" + nInstrument);
                // Removing the same string that was added is what lets the closing check find the
                // list empty.
                objForm.SendEventDelBCastRequestEvnt += (nSegment, nInstrument, nEvent) => objSubscribed.Remove(nSegment + "|" + nInstrument);
                // The main program's expiry lookup: the place of the expiry among NIFTY's (near 0, next 1).
                objForm.GetEventExpiryListForNearNextFar += (strSymbol, nSegment, nExpiry) => strSymbol == "NIFTY" && nSegment == 4 ? (nExpiry == nNear ? 0 : nExpiry == nNext ? 1 : -1) : -1;
                objForm.Show();
                // DoEvents lets the window's Load handlers run before anything is clicked.
                Application.DoEvents();

                // No exchange checked: the window asks for one and sends nothing.
                WindowDriver.Click(objForm, "m_BtnApply");
                // This polls until the caught box text appears, rather than assuming the Apply
                // click has finished.
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please select Exchange(s)." }, objBoxes.Texts.ToArray());
                Assert.Empty(objFilters);

                // The user ticks NSE (the exchanges listed are those the user may see) and applies.
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(new[] { "NSE", "MCX" }, new[] { cboExchange.Items[0].ToString(), cboExchange.Items[1].ToString() });
                CheckedListBox lstExchange = FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox");
                // Highlighting NSE before ticking it copies the user's click; the second test
                // covers ticking with nothing highlighted.
                lstExchange.SelectedIndex = 0;
                cboExchange.SetItemChecked(0, true);
                WindowDriver.Click(objForm, "m_BtnApply");

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The reply has arrived once the grid holds its one row and m_PanelFront is hidden
                // again.
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                // 1182=1 is NSE, the only exchange ticked. The rest of the filter text is the
                // window's defaults for quantity, value and the other filters.
                Assert.Equal((int)WebServiceConstant.MsgCode.TERMINAL_FAO_INTRADAY_BULK_DEALS + ":|1182=1|1021=20000|1023=1|1032=10000000|1033=5000000|1038=15|1003=25|1040=2|1194=-1|1221=0|1124=0|", objFilters[0]);
                // Only NSE F&O (4|2) is subscribed, matching the one exchange ticked.
                Assert.Equal(new[] { "4|2" }, objSubscribed.ToArray());
                Assert.Equal("NIFTY 25DEC2025", BulkDealGrid.Cell(dgvGrid, 0, "SSYMBOL_INFO"));

                // Live deals: a near-month future worth 6.5 crore goes on top; one below the value (10 x 120.00) does not.
                Assert.Equal(0, objForm.ProcessMessage(NiftyFuture(nNear, 2600000, 2500)));
                // 120.00 x 10 gives Rs 1200, which is far under the value filter, so no row is
                // added.
                Assert.Equal(0, objForm.ProcessMessage(NiftyFuture(nNear, 12000, 10)));
                Assert.Equal(2, dgvGrid.Rows.Count);
                // The service row has no trailing space (see the row at 392), so row 0 is the live
                // deal.
                Assert.Equal("NIFTY 25DEC2025 ", BulkDealGrid.Cell(dgvGrid, 0, "SSYMBOL_INFO"));   // symbol, expiry, option type ("XX" for a future: blank)
                Assert.Equal("S", BulkDealGrid.Cell(dgvGrid, 0, "BUY_SELL_INDICATOR"));
                Assert.Equal("26000.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                // 26000.00 x 2500 gives Rs 65000000, which shows in crores as 6.50.
                Assert.Equal("6.50", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));
                // The time comes from the deal header's m_nMsgTimeStamp, not from the reply's
                // Stamp table.
                Assert.Equal("03-Dec-2025 10:30:00", BulkDealGrid.Cell(dgvGrid, 0, "dtDateTime"));

                // With only the NEAR expiry ticked and applied, a next-month future is left out and a near-month one shown.
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboFilter = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxFilter");
                cboFilter.ClearSelection();
                // Index 1 is NEAR in the order given in the trailing comment.
                cboFilter.SetItemChecked(1, true);                  // FUTURES-ALL, NEAR, NEXT, FAR, OPTIONS
                WindowDriver.Click(objForm, "m_BtnApply");
                // Applying again asks the service again (second filter) and reloads the grid from
                // Reply(), so it holds one row again.
                WindowDriver.Wait(() => objFilters.Count == 2 && dgvGrid.Rows.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                // Re-applying keeps the one subscription and does not add a duplicate entry.
                Assert.Equal(new[] { "4|2" }, objSubscribed.ToArray());
                // The expiry lookup gives 1 (next) for this expiry, which the NEAR filter leaves
                // out.
                Assert.Equal(0, objForm.ProcessMessage(NiftyFuture(nNext, 2610000, 3000)));
                Assert.Equal(1, dgvGrid.Rows.Count);
                // The lookup gives 0 (near) here, so the deal goes on top.
                Assert.Equal(0, objForm.ProcessMessage(NiftyFuture(nNear, 2620000, 3000)));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("26200.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));

                // Closing releases the subscription.
                objForm.CFrmFAOBulkDeal_FormClosing(null, null);
                // The closing handler released the NSE F&O subscription through
                // SendEventDelBCastRequestEvnt.
                Assert.Empty(objSubscribed);
            }
        }

        // An exchange ticked while no exchange is highlighted is the one asked for.
        [Fact]
        public void AsksForTheExchangeTickedWhileNoneIsHighlighted()
        {
            LogOnWithNseAndMcx();
            List<string> objFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmFAOBulkDeal objForm = new CFrmFAOBulkDeal())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.SendEventBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                objForm.SendEventDelBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                objForm.Show();
                Application.DoEvents();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                // -1 means no entry of the inner list is highlighted before the tick.
                Assert.Equal(-1, FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox").SelectedIndex);
                cboExchange.SetItemChecked(1, true);                // MCX
                WindowDriver.Click(objForm, "m_BtnApply");
                // This waits for either outcome, so a refusal shows up as a failed check rather
                // than a timeout.
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0 || objFilters.Count > 0);
                Assert.Empty(objBoxes.Texts);
                // 1182=2 is MCX, the ticked entry, even though nothing was highlighted.
                Assert.StartsWith("|1182=2|", objFilters[0]);
            }
        }

        // The MCX-SX F&O entry the user may tick maps to its exchange number, 5, as the 1182 filter and the workspace carry it.
        [Fact]
        public void McxSxFAndOEntryMapsToItsExchangeNumber()
        {
            // With the third privilege counted, a third exchange entry is offered.
            LogOnWithNseAndMcx(true);
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmFAOBulkDeal objForm = new CFrmFAOBulkDeal())
            {
                objForm.SendEventBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                objForm.SendEventDelBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                objForm.Show();
                Application.DoEvents();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                Assert.Equal("MCX-SX F&O", cboExchange.Items[2].ToString());
                // The mapping is read straight from the window's method; no request is sent.
                Assert.Equal(5, objForm.GetExchangeIDForString(cboExchange.Items[2].ToString()));
            }
        }

        // A window reopened with its workspace (046 restores it with CheckWorkSpaceLoad set and no visual settings saved)
        // throws nothing when its heading label loses the focus.
        [Fact]
        public void RestoredWindowsHeadingLosingTheFocusThrowsNothing()
        {
            LogOnWithNseAndMcx();
            List<Exception> objThrown = new List<Exception>();
            // Exceptions thrown in UI event handlers reach Application.ThreadException instead of
            // the test, so they are collected here.
            System.Threading.ThreadExceptionEventHandler objCatch = (f_objSender, f_objArgs) => objThrown.Add(f_objArgs.Exception);
            Application.ThreadException += objCatch;
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (CFrmFAOBulkDeal objForm = new CFrmFAOBulkDeal())
                {
                    objForm.SendEventBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                    objForm.SendEventDelBCastRequestEvnt += (nSegment, nInstrument, nEvent) => { };
                    // The flag is set before Show so the window loads as a restored workspace
                    // window.
                    objForm.CheckWorkSpaceLoad = true;
                    objForm.Show();
                    Application.DoEvents();
                    TextBox txtLabel = FormFields.Get<TextBox>(objForm, "m_TxtBoxLabel");
                    // OnLostFocus is protected on Control, so it is called by reflection to raise
                    // LostFocus on the label.
                    typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(txtLabel, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                }
            }
            finally
            {
                // The handler is removed from the static event in finally, so later tests do not
                // report into this list.
                Application.ThreadException -= objCatch;
            }
            // This is checked after the window is disposed, so anything thrown while it closed is
            // counted too.
            Assert.Empty(objThrown);
        }
    }
}
