/*
 * Drives the equity intraday block deal window on the UI thread. LogOnWithNse seeds CUIFunctions'
 * privilege hash so the exchange list holds a single exchange. A stub GetWebServiceDataEvent
 * returns one deal row and a time stamp table, and the two broadcast events are tracked to see
 * which segments the window subscribes. After Apply fills the grid, the tests push block deal
 * messages built by NseEquityDeal straight into ProcessMessage. They then read the grid to see
 * which deals are added on top and how price and value are scaled. A MessageBoxCatcher wraps each
 * form so no message box blocks a run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Tests.SolveLia.BulkDeals;
using Xunit;

namespace Tests.SolveLia.IntradayBlockDeals
{
    // The equity intraday block deal window (046: Markets > Online Bulk Deals > Equity). For the exchanges the user
    // checks and the quantity and value typed, it asks the data web service for the day's deals
    // (TERMINAL_EQUITY_PRICE_ANALYSIS_INTRADAY_BULK_DEALS, "|1182=<exchange numbers>|1023=<quantity>|1033=<value>|...") and
    // subscribes the exchanges' broadcasts; each block deal the feed then pumps into ProcessMessage that reaches the
    // quantity and value goes on top, the traded value in crores.
    public class IntradayBlockDealsWindowTests
    {
        // The log-on response's privileges: NSE equity (4|1).
        private static void LogOnWithNse()
        {
            // The array has 500 slots but only the first is filled, and nNoOfRecord is 1, so a
            // single segment (4, instrument 1) is loaded.
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 1 };
            st.nNoOfRecord = 1;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            // The assert stops the test at once if the privileges fail to load, instead of failing
            // later with an empty exchange list.
            Assert.Equal(0, objPrivileges.LoadUserPrivileges(st));
            System.Collections.Hashtable objHash = new System.Collections.Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            // The window builds its exchange list from this static hash; with this hash that list
            // has one item.
            CUIFunctions.m_objUserPrivilegesHash = objHash;
        }

        /// <summary>
        /// Reply's row values follow this order, and BulkDealGrid.Cell reads cells by these names.
        /// </summary>
        private static readonly string[] s_arrColumns = { "sExchange", "sSymbol", "sSeries", "BUY_SELL_INDICATOR", "nLastTradedPrice", "%Change",
            "NDIFF_VOLUME", "nTradedValue", "nAverage", "dtDateTime", "nHighPrice", "nLowPrice", "Volume", "nSegmentId", "nFTCode" };

        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            DataTable objDeals = objDataSet.Tables.Add("Deals");
            foreach (string strColumn in s_arrColumns)
                objDeals.Columns.Add(strColumn);
            objDeals.Rows.Add("NSE", "SBIN", "EQ", "B", "800.00", "0.50", "100000", "8.00", "799.00", "03-Dec-2025 09:40:00",
                "805.00", "795.00", "300000", "4", "3045");
            // The second table carries the reply's message time stamp as text.
            DataTable objStamp = objDataSet.Tables.Add("Stamp");
            objStamp.Columns.Add("nMsgTimeStamp");
            objStamp.Rows.Add("03-Dec-2025 09:40:00");
            return objDataSet;
        }

        /// <summary>
        /// Builds a feed message for segment 4, instrument 1. Prices are in hundredths: a price of
        /// 150000 shows as "1500.00", and the high and low are 10.00 above and below it. The total
        /// volume is three times the deal quantity, so it is non-zero unless a caller overrides it.
        /// </summary>
        private static CTickerPlantBlockDealInfo NseEquityDeal(int f_nFTCode, string f_strSymbol, int f_nPrice, int f_nQty)
        {
            CTickerPlantBlockDealInfo objDeal = new CTickerPlantBlockDealInfo();
            objDeal.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objDeal.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;   // seconds from 1980: 03-Dec-2025 10:00
            objDeal.m_nFTCode = f_nFTCode;
            // The text is copied as ASCII into the message's fixed byte arrays from index 0.
            // CopyTo throws if the text is longer than the array.
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objDeal.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objDeal.m_btSeries, 0);
            objDeal.m_btMarketType = (byte)'N';
            objDeal.BuySellIndicator = (byte)'S';
            objDeal.m_nLastTradedPrice = f_nPrice;
            objDeal.m_nClosePrice = f_nPrice;
            objDeal.m_nHighPrice = f_nPrice + 1000;
            objDeal.m_nLowPrice = f_nPrice - 1000;
            objDeal.m_nAvgPrice = f_nPrice;
            objDeal.m_nLastBlockDealQty = f_nQty;
            objDeal.m_nTotalVolume = f_nQty * 3;
            return objDeal;
        }

        [Fact]
        public void ShowsTheCheckedExchangesDealsFromTheServiceThenTheFeedsDealsOnTop()
        {
            LogOnWithNse();
            List<string> objFilters = new List<string>();
            List<int> objSubscribed = new List<int>();
            // The catcher is opened before the form and disposed after it, so boxes raised while
            // the form closes are caught too.
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmIntradayBlockDeals objForm = new CFrmIntradayBlockDeals())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                // The window's subscribe event adds a segment and its unsubscribe event removes
                // one, so the list holds the segments currently subscribed.
                objForm.SendEventBCastRequestEvnt += nSegment => objSubscribed.Add(nSegment);
                objForm.SendEventDelBCastRequestEvnt += nSegment => objSubscribed.Remove(nSegment);
                objForm.Show();
                // Lets the work queued by Show run before the first click.
                Application.DoEvents();


                // No exchange checked: the window asks for one and sends nothing.
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please select Exchange(s)." }, objBoxes.Texts.ToArray());
                // The refusal happens before any request is built.
                Assert.Empty(objFilters);

                // The user ticks NSE (the exchanges listed are those the user may see) and applies.
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(1, cboExchange.Items.Count);
                Assert.Equal("NSE", cboExchange.Items[0].ToString());
                // The inner CheckedListBox is reached by its field name. An item is highlighted
                // before it is ticked here; the last test covers ticking with nothing highlighted.
                CheckedListBox lstExchange = FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox");
                lstExchange.SelectedIndex = 0;
                cboExchange.SetItemChecked(0, true);
                WindowDriver.Click(objForm, "m_BtnApply");

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The test waits for both the row and the hidden m_PanelFront, so the grid is read
                // only after both have happened.
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                // 1182 carries the ticked exchange's segment (4); 1023 and 1033 carry the default
                // quantity and value the window sends when none is typed.
                Assert.Equal((int)WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_INTRADAY_BULK_DEALS + ":|1182=4|1021=20000|1023=1|1032=1000000|1033=500000|1038=15|1003=25|1040=1|1194=-1|1221=0|1124=0|", objFilters[0]);
                // Segment 4 is subscribed exactly once after Apply.
                Assert.Equal(new[] { 4 }, objSubscribed.ToArray());
                Assert.Equal("SBIN", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));

                // Live deals: one worth 3 crore goes on top; one below the value (100 x 10.00) does not.
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(1594, "INFY", 150000, 20000)));
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 1000, 100)));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("INFY", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                // The buy/sell byte 'S' is shown as the one-letter text.
                Assert.Equal("S", BulkDealGrid.Cell(dgvGrid, 0, "BUY_SELL_INDICATOR"));
                Assert.Equal("1500.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                Assert.Equal("3.00", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));   // 1500 x 20000 = 3 crore
                Assert.Equal("03-Dec-2025 10:00:00", BulkDealGrid.Cell(dgvGrid, 0, "dtDateTime"));
            }
        }

        // A deal whose message carries no total volume (0) is still shown.
        [Fact]
        public void ShowsADealWithoutTotalVolume()
        {
            LogOnWithNse();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmIntradayBlockDeals objForm = new CFrmIntradayBlockDeals())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The volume typed as the service's schema types its numbers (xs:int).
                    DataSet objReply = Reply();
                    // Clone copies only the schema, so Volume's type can still change on the empty
                    // table. ImportRow then converts "300000" into an int.
                    DataTable objDeals = objReply.Tables[0].Clone();
                    objDeals.Columns["Volume"].DataType = typeof(int);
                    foreach (DataRow objRow in objReply.Tables[0].Rows)
                        objDeals.ImportRow(objRow);
                    f_objDataSet = new DataSet();
                    f_objDataSet.Tables.Add(objDeals);
                    // The stamp table is copied because a DataTable can belong to only one
                    // DataSet; adding the original would throw.
                    f_objDataSet.Tables.Add(objReply.Tables[1].Copy());
                };
                objForm.SendEventBCastRequestEvnt += nSegment => { };
                objForm.SendEventDelBCastRequestEvnt += nSegment => { };
                objForm.Show();
                Application.DoEvents();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                CheckedListBox lstExchange = FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox");
                lstExchange.SelectedIndex = 0;
                cboExchange.SetItemChecked(0, true);
                WindowDriver.Click(objForm, "m_BtnApply");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);

                CTickerPlantBlockDealInfo objDeal = NseEquityDeal(1594, "INFY", 150000, 20000);
                // Overrides the helper's non-zero total volume for this case.
                objDeal.m_nTotalVolume = 0;
                Assert.Equal(0, objForm.ProcessMessage(objDeal));
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("INFY", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                // The value is still 3.00, so the traded value comes from price and deal quantity,
                // not from the total volume.
                Assert.Equal("3.00", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));
            }
        }

        // An exchange ticked while no exchange is highlighted is the one asked for.
        [Fact]
        public void AsksForTheExchangeTickedWhileNoneIsHighlighted()
        {
            LogOnWithNse();
            List<string> objFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmIntradayBlockDeals objForm = new CFrmIntradayBlockDeals())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.SendEventBCastRequestEvnt += nSegment => { };
                objForm.SendEventDelBCastRequestEvnt += nSegment => { };
                objForm.Show();
                Application.DoEvents();
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboExchange = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxExchange");
                // Confirms nothing is highlighted before the tick, which is the case under test.
                Assert.Equal(-1, FormFields.Get<CheckedListBox>(cboExchange, "m_objCheckedListBox").SelectedIndex);
                cboExchange.SetItemChecked(0, true);
                WindowDriver.Click(objForm, "m_BtnApply");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // The test waits for either outcome, so a refusal fails at the next assert at once
                // instead of timing out.
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0 || dgvGrid.Rows.Count == 1);
                Assert.Empty(objBoxes.Texts);
                // The request names the ticked segment even though nothing was highlighted.
                Assert.StartsWith("|1182=4|", objFilters[0]);
            }
        }
    }
}
