/*
 * Tests both modes of the warehouse report window, each with a handler that records requests and
 * returns a fixed two-row reply. The Daily test logs on with segment 7 types 1 and 3. It waits for
 * the grid to fill, then checks the instrument combo, the request and the columns the window adds.
 * The Historical test feeds a server timestamp and checks the first date range. It then applies a
 * reversed range, which must give a message and no request, and a valid one, whose filter it
 * inspects. In both tests IndexName is set before Show so the window opens in the intended mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity warehouse report (046: COMDTY > Warehouse Report, Daily and Historical: one window, its IndexName
    // telling which). Daily: it lists the LME instruments the user may see, asks the data web service for the stocks of
    // the first one and shows the rows, a zero figure as an empty cell, each row keyed for the LME broadcasts.
    // Historical: it asks for a date range and checks the range before asking.
    public class CommodityWareHouseWindowTests
    {
        /// <summary>
        /// The reply has no SeriesForChart or Key column, so those values in the shown table come
        /// from the window. AL's net change is "0" so that the zero-as-empty rule can be checked.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "sSymbol",
                frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL, frmUIBase.TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION, "nOpeningStock", "nNetChange" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("7", "1", "101", "CU", "CU", "Copper", "152300", "-1250");
            objRows.Rows.Add("7", "1", "102", "AL", "AL", "Aluminium", "498775", "0");
            return objReply;
        }

        [Fact]
        public void DailyAsksForTheFirstAllowedInstrumentAndShowsItsStocks()
        {
            // The pairs are segment and instrument type. Type 1 is listed first as METAL, so the
            // first request carries type 1.
            LogOnWith(7, 1, 7, 3);   // LME metal and steel
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityWareHouseReport objForm = new CFrmCommodityWareHouseReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.IndexName = "Commodity Warehouse Report Daily";
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 2);

                ComboBox cmbInstrument = FormFields.Get<ComboBox>(objForm, "m_TPInstrumentComboBox");
                Assert.Equal(new object[] { "METAL", "STEEL" }, new object[] { cmbInstrument.Items[0], cmbInstrument.Items[1] });
                tagInfoFeedRequestStructure stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_WAREHOUSE_REPORT, stRequest.l_nMsgCode);
                Assert.Equal(7, stRequest.l_nSegmentId);
                Assert.Equal(1, stRequest.l_nInstrumentType);
                // The filter is read back as ASCII, pipe-delimited at both ends.
                Assert.Equal("|1029=1|1195=-1|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));

                DataTable dtShown = (DataTable)dgvGrid.DataSource;
                Assert.Equal("152300", Convert.ToString(dtShown.Rows[0]["nOpeningStock"]));
                // Shown under the window's built-in columns.
                Assert.Equal("152300", Convert.ToString(dgvGrid.Rows[0].Cells["nOpeningStock"].Value));
                Assert.Equal("-1250", Convert.ToString(dtShown.Rows[0]["nNetChange"]));
                // AL's "0" net change arrives as DBNull, which is how a zero becomes an empty
                // cell.
                Assert.Equal(DBNull.Value, dtShown.Rows[1]["nNetChange"]);
                Assert.Equal("LME Aluminium", Convert.ToString(dtShown.Rows[1]["SeriesForChart"]));
                // Each key is non-empty and differs between the CU and AL rows, whose codes are
                // 101 and 102.
                Assert.NotEqual("", Convert.ToString(dtShown.Rows[0]["Key"]));
                Assert.NotEqual(Convert.ToString(dtShown.Rows[0]["Key"]), Convert.ToString(dtShown.Rows[1]["Key"]));
            }
        }

        [Fact]
        public void HistoricalRefusesAFromDateAfterTheToDate()
        {
            // Only segment 7 type 1 is allowed, which is enough for the symbol in the historical
            // request.
            LogOnWith(7, 1);
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityWareHouseReport objForm = new CFrmCommodityWareHouseReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                // The server time, seconds since 1 Jan 1980: 11 Dec 2026.
                int nNow = (int)(new DateTime(2026, 12, 11) - new DateTime(1980, 1, 1)).TotalSeconds;
                // The window takes the server time from this event. 11 Dec minus six days gives a
                // from date of 05DEC2026, a seven-day range counting both ends.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = nNow; };
                objForm.IndexName = "Commodity Warehouse Report Historical";
                objForm.Show();
                Pump(300);
                // The range shown at first is the last week up to the server's day.
                Assert.Equal("05DEC2026", FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text);
                Assert.Equal("11DEC2026", FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text);

                // The from date is two days after the to date, so the range is reversed.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text = "10DEC2026";
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text = "08DEC2026";
                // The request count is recorded so the test can show that the refused apply sent
                // nothing.
                int nAsked = objRequests.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    // MessageBoxCatcher collects the text of any message box shown during this
                    // block instead of leaving it open.
                    FormFields.Call(objForm, "m_TPBtnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "From Date Should Not Be Greater Than To Date" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objRequests.Count);

                // A good range is asked for: from, to and the symbol.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text = "11DEC2026";
                // Restoring the to date to 11DEC2026 gives a valid range, 10 to 11 Dec.
                FormFields.Call(objForm, "m_TPBtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked);
                string strFilter = Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria);
                // The dates are sent in the current culture's short date format ("d"), so the
                // expected text is built the same way rather than hard-coded.
                Assert.StartsWith("|1116=" + new DateTime(2026, 12, 10).ToString("d") + "|1117=" + new DateTime(2026, 12, 11).ToString("d") + "|1118=", strFilter);
            }
        }
    }
}
