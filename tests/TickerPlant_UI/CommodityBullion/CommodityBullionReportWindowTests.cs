/*
 * Answers each web-service request of the bullion report from Answer and records every filter
 * string, keeping them in order. The reply is chosen by the operation field 1129 in the filter.
 * Opening must send operation 0 and then operation 1 for ALL, and the combos and grid must fill
 * from the replies. Choosing an underlying resends operation 1 for it alone. A double-click on a
 * description sends operation 2 and opens the modal detail window, which a timer reads and closes
 * while the call waits. A second test blanks one previous close and zeroes one sell price, then
 * checks the row after them.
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
    // The bullion report (046: COMDTY > Bullion Report) and its detail window (CFrmBullionReportDetail). On opening it
    // asks the data web service for the underlyings and sources (operation 0) and lists them in its combos, then asks for
    // the report of "ALL" (operation 1) and shows it; a double-click on a row's description asks for that underlying's
    // sources (operation 2) and opens the detail window with them.
    public class CommodityBullionReportWindowTests
    {
        /// <summary>
        /// Picks the reply by operation. 0 gets underlying and source tables, 1 gets report rows
        /// plus a stamps table, and anything else (2 here) gets a per-source table. The pipes
        /// around each field keep, for example, "1129=1" from matching inside a longer value.
        /// </summary>
        private static DataSet Answer(string f_strFilter)
        {
            DataSet objReply = new DataSet();
            if (f_strFilter.Contains("|1129=0|"))
            {
                objReply.Tables.Add("Underlyings").Columns.Add("sUnderlyingName");
                objReply.Tables[0].Rows.Add("GOLD");
                objReply.Tables[0].Rows.Add("SILVER");
                // Uses the window's own column-name constant so the window finds the sources under
                // the name it expects.
                objReply.Tables.Add("Sources").Columns.Add(frmUIBase.TERMINAL_COLUMN_SSOURCE);
                objReply.Tables[1].Rows.Add("MUMBAI");
                objReply.Tables[1].Rows.Add("DELHI");
            }
            else if (f_strFilter.Contains("|1129=1|"))
            {
                DataTable objRows = objReply.Tables.Add("Rows");
                foreach (string strColumn in new[] { "Description", "Symbol", "Source", frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE,
                    "LastTradedPrice", "PreviousClosePrice", "NetChange", "PercentChange", "OpenPrice", "HighPrice", "LowPrice" })
                    objRows.Columns.Add(strColumn);
                // A filter naming SILVER gets only the silver row, so ALL yields two rows and
                // SILVER one. The PumpUntil conditions below count exactly these.
                if (!f_strFilter.Contains("|1234=SILVER|"))
                    objRows.Rows.Add("Gold 999 (10 gm)", "GOLD", "MUMBAI", "71250", "71300", "71280", "71000", "280", "0.39", "71100", "71350", "71050");
                objRows.Rows.Add("Silver 999 (1 kg)", "SILVER", "MUMBAI", "88100", "88250", "88200", "88000", "200", "0.23", "88050", "88300", "87950");
                DataTable objStamps = objReply.Tables.Add("Stamps");
                objStamps.Columns.Add("MaxTimeStamp");
                objStamps.Columns.Add("MaxDateTime");
                objStamps.Rows.Add("1481328000", "11-Dec-2026 10:15:00");
            }
            else
            {
                DataTable objRows = objReply.Tables.Add("Sources");
                foreach (string strColumn in new[] { "Source", frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE, frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE })
                    objRows.Columns.Add(strColumn);
                objRows.Rows.Add("MUMBAI", "88100", "88250");
                // DELHI is the second detail row, so the detail test reads its bid, 88150, from
                // row index 1.
                objRows.Rows.Add("DELHI", "88150", "0");
            }
            return objReply;
        }

        [Fact]
        public void ListsTheUnderlyingsShowsTheReportAndOpensASourcesDetail()
        {
            List<string> lstFilters = new List<string>();
            using (CFrmBullionReport objForm = new CFrmBullionReport())
            {
                // Every request must carry the bullion message code and segment 47. The filter is
                // recorded and then answered by the operation it names.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_BULLION_REPORT, f_stRequest.l_nMsgCode);
                    Assert.Equal(47, f_stRequest.l_nSegmentId);
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (lstFilters)
                        lstFilters.Add(strFilter);
                    f_objDataSet = Answer(strFilter);
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Waits until the ALL report, with both its rows, is bound to the grid.
                PumpUntil(() => dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 2);

                // Each filter starts with the time-zone offset as field 1221. The underlying
                // (1234), the source (1235) and the operation (1129) follow, each closed by a
                // pipe.
                string strOffset = "|1221=" + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
                // Exactly two requests on opening, lists first and report second.
                Assert.Equal(new[] { strOffset + "|1234=ALL|1235=ALL|1129=0|", strOffset + "|1234=ALL|1235=ALL|1129=1|" }, lstFilters.ToArray());
                ComboBox cmbUnderlying = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxUnderlying");
                // ALL heads the underlying combo, ahead of the two names returned. The source
                // combo likewise holds three entries for two sources.
                Assert.Equal(new object[] { "ALL", "GOLD", "SILVER" }, new object[] { cmbUnderlying.Items[0], cmbUnderlying.Items[1], cmbUnderlying.Items[2] });
                Assert.Equal(3, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSource").Items.Count);
                Assert.Equal("SILVER", Convert.ToString(((DataTable)dgvGrid.DataSource).Rows[1]["Symbol"]));
                Assert.Contains("LUT : ", Convert.ToString(objForm.Tag));

                // Under the window's built-in columns, silver chosen: only its row is asked for and shown.
                cmbUnderlying.SelectedIndex = 2;
                // Choosing index 2, SILVER, triggers a new operation-1 request. The wait also
                // requires a filled description, so the new row has arrived.
                PumpUntil(() => dgvGrid.Rows.Count == 1 && Convert.ToString(dgvGrid.Rows[0].Cells["Description"].Value) != "");
                // Only the underlying field changes, from ALL to SILVER.
                Assert.Equal(strOffset + "|1234=SILVER|1235=ALL|1129=1|", lstFilters[lstFilters.Count - 1]);
                Assert.Equal(new[] { "Silver 999 (1 kg)", "MUMBAI", "88100" },
                    new[] { Convert.ToString(dgvGrid.Rows[0].Cells["Description"].Value), Convert.ToString(dgvGrid.Rows[0].Cells["Source"].Value), Convert.ToString(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE].Value) });

                // Double-click on the silver row's description: the detail window opens (modal) with its sources.
                string strDetailDescription = null;
                DataTable dtDetail = null;
                string strDetailBid = null;
                // Ticks every 50 ms while PumpUntil pumps messages. Each tick looks for a visible
                // detail window and returns early until its grid holds both source rows. It then
                // takes what the asserts need and closes the window, so the double-click call can
                // return.
                Timer objCloser = new Timer { Interval = 50 };
                objCloser.Tick += delegate
                {
                    foreach (Form objOpen in Application.OpenForms)
                    {
                        if (objOpen is CFrmBullionReportDetail && objOpen.Visible)
                        {
                            DataGridView dgvDetail = FormFields.Get<DataGridView>(objOpen, "m_dgvDataGridView");
                            if (!(dgvDetail.DataSource is DataTable) || dgvDetail.Rows.Count < 2)
                                return;
                            strDetailBid = Convert.ToString(dgvDetail.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_BEST_BUY_PRICE].Value);
                            strDetailDescription = FormFields.Get<Label>(objOpen, "m_LblDescriptionValue").Text;
                            // Copied so the rows stay readable after the window has closed.
                            dtDetail = ((DataTable)dgvDetail.DataSource).Copy();
                            objOpen.Close();
                            return;
                        }
                    }
                };
                objCloser.Start();
                                // Looks up the column index by name, because the grid's column
                                // order is set by the window.
                                int nDescription = dgvGrid.Columns["Description"].Index;
                // Row 0 is the silver row left by the SILVER filter above.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nDescription, 0));
                PumpUntil(() => dtDetail != null);
                // Stopped so no later tick scans the open forms again.
                objCloser.Stop();

                // The double-click asked for SILVER's sources with operation 2.
                Assert.Equal(strOffset + "|1234=SILVER|1235=ALL|1129=2|", lstFilters[lstFilters.Count - 1]);
                Assert.Equal("Silver 999 (1 kg)", strDetailDescription);
                Assert.Equal(2, dtDetail.Rows.Count);
                // Row 1 of the detail grid is DELHI, so its bid is 88150.
                Assert.Equal("88150", strDetailBid);
            }
        }

        // A report row with no previous close (an empty cell) does not stop the rows after it: their zero prices are
        // still shown blank and they still get their chart key.
        [Fact]
        public void ARowWithAnEmptyPriceLeavesTheNextRowsBlankedAndKeyed()
        {
            using (CFrmBullionReport objForm = new CFrmBullionReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    f_objDataSet = Answer(strFilter);
                    // Only the report reply is altered. Row 0, gold, loses its previous close, and
                    // row 1, silver, gets a zero sell price.
                    if (strFilter.Contains("|1129=1|"))
                    {
                        f_objDataSet.Tables[0].Rows[0]["PreviousClosePrice"] = "";
                        f_objDataSet.Tables[0].Rows[1][frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE] = "0";
                    }
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 2);

                Assert.Equal("SILVER", Convert.ToString(dgvGrid.Rows[1].Cells["Symbol"].Value));
                // The zero sell price on the row after the blank cell is still shown blank, as
                // DBNull.
                Assert.Equal(DBNull.Value, dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_BEST_SELL_PRICE].Value);
                // That row still got a chart key, so the blank cell in the row before did not stop
                // processing.
                Assert.NotEqual("", Convert.ToString(dgvGrid.Rows[1].Cells["Key"].Value));
            }
        }
    }
}
