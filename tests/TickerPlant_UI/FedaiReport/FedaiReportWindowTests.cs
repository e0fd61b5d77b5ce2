/*
 * Each test puts FEDAI (33) alone in the shared static exchange list, opens the window and answers
 * its data request with the DataSet built by Reply. It then pumps the message loop until the
 * window's Tag holds "LUT", the sign that the reply has been laid out. Finally it reads every grid
 * back through Rows, one flattened string per row. The exchange list and the visual defaults are
 * static, so each test sets them again before it builds the form.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.FedaiReport
{
    // The FEDAI report (046: FEDAI Report). Offered to a user with the FEDAI exchange (33); on opening it asks the
    // data web service for the day's report (segment 33, "|1=1|"). The reply's first table holds the rates, each
    // named by its kind (SPOT, FIXING, INDICATIVE, VaR) and symbol; tables 1-4 time each section, table 6 the whole.
    // The window lays the rates out in its fixed grids: the USD spot rate, the fixing and the indicative bid/ask of
    // USD, EUR, JPY and GBP, and the VaR rates of the USD 1, 3 and 6 month forwards; a currency not sent shows blank.
    public class FedaiReportWindowTests
    {
        /// <summary>
        /// Builds a one-row table holding just a time text under the time stamp column. The column
        /// is added with no type, so it is a string column and the text is shown as given.
        /// </summary>
        private static DataTable Stamp(string f_strTime)
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP);
            objTable.Rows.Add(f_strTime);
            return objTable;
        }

        /// <summary>
        /// The window finds the reply's tables by position. Inserting or dropping a table here
        /// shifts every later index, and the fixing-time test clears Tables[1] on the grounds that
        /// it is the fixing stamp.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRates = objReply.Tables.Add("Rates");
            // The columns are untyped, so every value is text, and a kind leaves empty the fields
            // it does not use.
            foreach (string strColumn in new[] { "sRateName", "sSymbol", frmUIBase.TERMINAL_COLUMN_NBID_RATE, frmUIBase.TERMINAL_COLUMN_NASK_RATE, "nLastTradedRate" })
                objRates.Columns.Add(strColumn);
            // The spot rate is sent with three decimals, "83.255", and the grid shows "83.2550",
            // so the window formats rates to four places.
            objRates.Rows.Add("SPOT", "USDINR", "", "", "83.255");
            objRates.Rows.Add("FIXING", "USDINR", "83.2100", "83.2300", "");
            objRates.Rows.Add("FIXING", "EURINR", "90.1000", "90.1500", "");
            objRates.Rows.Add("INDICATIVE", "USDINR", "83.2000", "83.3000", "");
            // JPY is never sent, EUR only as fixing and GBP only as indicative, so each currency
            // grid must show some rows blank.
            objRates.Rows.Add("INDICATIVE", "GBPINR", "105.4000", "105.5200", "");
            // No USD3Months row is sent, so the VaR grid's 3Month row stays empty.
            objRates.Rows.Add("VaR", "USD1Month", "", "", "0.45");
            objRates.Rows.Add("VaR", "USD6Months", "", "", "1.12");
            objReply.Tables.Add(Stamp("11-Dec-2026 12:30:00"));   // fixing
            objReply.Tables.Add(Stamp("11-Dec-2026 12:35:00"));   // indicative
            objReply.Tables.Add(Stamp("11-Dec-2026 12:40:00"));   // VaR
            objReply.Tables.Add(Stamp("11-Dec-2026 12:45:00"));   // spot
            // This table is kept empty so that the report's own time stays at index 6.
            objReply.Tables.Add(new DataTable("Volatility"));     // no volatility sent
            objReply.Tables.Add(Stamp("11-Dec-2026 16:00:00"));
            return objReply;
        }

        /// <summary>
        /// Joins the cells with spaces and trims the result, so a row whose rate cells are empty
        /// reads as its label alone, e.g. "JPY".
        /// </summary>
        private static string[] Rows(Form f_objForm, string f_strGrid)
        {
            DataGridView dgvGrid = FormFields.Get<DataGridView>(f_objForm, f_strGrid);
            List<string> objRows = new List<string>();
            foreach (DataGridViewRow objRow in dgvGrid.Rows)
            {
                List<string> objCells = new List<string>();
                foreach (DataGridViewCell objCell in objRow.Cells)
                    objCells.Add(System.Convert.ToString(objCell.Value));
                objRows.Add(string.Join(" ", objCells).Trim());
            }
            return objRows.ToArray();
        }

        [Fact]
        public void LaysTheDaysRatesOutInItsGrids()
        {
            WindowDriver.SetVisualDefaults();
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["33"] = "FEDAI";
            List<string> objRequests = new List<string>();
            using (CFrmFEDAIReport objForm = new CFrmFEDAIReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.Show();
                PumpUntil(() => ((string)objForm.Tag).Contains("LUT"));

                // The message code (97) and the segment are joined by "/", and the filter text
                // follows the segment directly.
                Assert.Equal("97/33|1=1|", objRequests[0]);
                Assert.Equal(new[] { "USDINR SPOT Rate 83.2550" }, Rows(objForm, "m_dgvGridViewCalculateUSD"));
                Assert.Equal(new[] { "USD 83.2100 83.2300", "EUR 90.1000 90.1500", "JPY", "GBP" }, Rows(objForm, "m_dgvGridViewFEDAIFixingRate"));
                Assert.Equal(new[] { "USD 83.2000 83.3000", "EUR", "JPY", "GBP 105.4000 105.5200" }, Rows(objForm, "m_dgvGridViewIndicativeRate"));
                Assert.Equal(new[] { "1Month 0.45", "3Month", "6Month 1.12" }, Rows(objForm, "m_dgvGridViewVarRateRate"));
                // This label takes its time from Tables[1], the fixing stamp.
                Assert.Equal("FEDAI FIXING RATE   11-Dec-2026 12:30:00  IST", FormFields.Get<Label>(objForm, "m_LabelFEDAIFixingRateLUT").Text);
                // The Tag carries the time from Tables[6], not from any of the section stamps.
                Assert.Equal("FOREX - FEDAI Report   LUT : 11-Dec-2026 16:00:00  IST", objForm.Tag);
            }
        }

        [Fact]
        // A reply whose fixing time table comes with its column but no row: the rates and the report's time still show.
        public void ShowsTheDaysRatesWhenTheFixingTimeIsMissing()
        {
            WindowDriver.SetVisualDefaults();
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["33"] = "FEDAI";
            using (CFrmFEDAIReport objForm = new CFrmFEDAIReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply();
                    // Tables[1] keeps its time stamp column but has no row.
                    f_objDataSet.Tables[1].Rows.Clear();
                };
                objForm.Show();
                PumpUntil(() => ((string)objForm.Tag).Contains("LUT"));

                Assert.Equal(new[] { "USD 83.2100 83.2300", "EUR 90.1000 90.1500", "JPY", "GBP" }, Rows(objForm, "m_dgvGridViewFEDAIFixingRate"));
                Assert.Equal(new[] { "USD 83.2000 83.3000", "EUR", "JPY", "GBP 105.4000 105.5200" }, Rows(objForm, "m_dgvGridViewIndicativeRate"));
                Assert.Equal(new[] { "1Month 0.45", "3Month", "6Month 1.12" }, Rows(objForm, "m_dgvGridViewVarRateRate"));
                // The report's time still comes from Tables[6], even though the fixing table has
                // no row.
                Assert.Equal("FOREX - FEDAI Report   LUT : 11-Dec-2026 16:00:00  IST", objForm.Tag);
            }
        }

        [Fact]
        public void ApplyOnADateAfterTheDataWarnsAndMovesThePickerBack()
        {
            WindowDriver.SetVisualDefaults();
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["33"] = "FEDAI";
            List<string> objRequests = new List<string>();
            using (CFrmFEDAIReport objForm = new CFrmFEDAIReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                PumpUntil(() => ((string)objForm.Tag).Contains("LUT"));
                DateTimePicker dtpDate = FormFields.Get<DateTimePicker>(objForm, "m_DTPSelectDate");
                // Today falls after the data's day of 11 Dec 2026, which is the case the warning
                // is raised for.
                dtpDate.Value = System.DateTime.Today;
                // This count is taken after the request made on opening, so only the request from
                // Apply is measured.
                int nAsked = objRequests.Count;

                // Today is after the fixing data of 11 Dec: one request, then the warning, the picker on the data's day.
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, System.EventArgs.Empty);
                    PumpUntil(() => objBoxes.Texts.Count > 0);
                    // The extra pumping lets the window finish its work after the message box
                    // before the picker is read.
                    Pump(300);
                    Assert.Equal(new[] { "Data only available till 11Dec2026" }, objBoxes.Texts.ToArray());
                }
                // Apply still asks the service once before warning.
                Assert.Equal(nAsked + 1, objRequests.Count);
                // The picker is set back to the date carried by the reply.
                Assert.Equal(new System.DateTime(2026, 12, 11), dtpDate.Value.Date);
            }
        }
    }
}
