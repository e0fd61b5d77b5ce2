/*
 * Opens the stock screener with its web service request answered by a fixed four-stock reply and
 * checks the first request. It then fills the criteria dialog and presses Apply, reading the grid
 * after each reply. A WinForms timer fills the modal dialog while the Filters click is blocked in
 * it. Every wait also counts requests, so the grid is read only after the reply to the latest
 * Apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The stock screener (046: EQ > Screener > Fundamentals) with its criteria dialog (CFrmStockScreenerConfig, opened
    // by its Filters button): it asks the data web service for the chosen exchange's stocks and shows those within the
    // ranges typed in the dialog and of the chosen company initials; the dialog refuses a value with over 4 decimals.
    public class StockScreenerWindowTests
    {
        /// <summary>
        /// Each row carries a symbol, a last traded price as a double and the initial that the
        /// company-initials filter matches (sColumnSort). Against 1000 to 3000 only INFY (1510) and
        /// ASIANPAINT (2900) pass; TCS (3520.5) is above the range and WIPRO (402.3) below it.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            objRows.Columns.Add("sSymbol");
            objRows.Columns.Add("LastTradedPrice", typeof(double));
            objRows.Columns.Add("sColumnSort");
            objRows.Rows.Add("TCS", 3520.5, "T");
            objRows.Rows.Add("INFY", 1510, "I");
            objRows.Rows.Add("WIPRO", 402.3, "W");
            objRows.Rows.Add("ASIANPAINT", 2900, "A");
            return objReply;
        }

        [Fact]
        public void ShowsTheStocksWithinTheTypedRangesAndInitials()
        {
            LogOnWith(4, 1, 3, 1);   // NSE and BSE cash, real time
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmStockScreener objForm = new CFrmStockScreener())
            {
                // The window gets its reply back through the ref parameter. The list is locked
                // because this handler and the test's waits both use it.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                global::FennoRel.TickerPlantPagingDataGridView objPaging = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView");
                DataGridView dgvGrid = objPaging.m_dgvGridView;
                // Both the first request and the paging grid's data source must be in before the
                // defaults are checked; the short pump then lets the rest of the reply handling
                // finish.
                PumpUntil(() => objRequests.Count >= 1 && objPaging.TPDataSource != null);
                Pump(200);

                Assert.Equal("NSE", FormFields.Get<ComboBox>(objForm, "m_TPComboExchange").Text);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_STOCK_SCREENER, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 4, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });

                // The criteria dialog: first a price with five decimals (refused, the dialog stays), then 1000 to 3000.
                List<string> objMessages = new List<string>();
                int nStep = 0;
                // The Filters click does not return until the dialog closes, so this timer does
                // the typing and clicking, since its ticks still run in the dialog's message loop.
                Timer objTimer = new Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    // OpenForms is copied first because the accepted OK can close the dialog while
                    // the loop walks the forms.
                    foreach (Form objOpen in new List<Form>(Application.OpenForms.Cast()))
                    {
                        // nStep makes the dialog be filled only once, as the timer keeps ticking
                        // while the dialog stays open after the refusal.
                        if (objOpen is CFrmStockScreenerConfig && objOpen.Visible && nStep == 0)
                        {
                            nStep = 1;
                            FormFields.Get<Control>(objOpen, "m_txtboxLTPMin").Text = "1000.12345";
                            using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                            {
                                FormFields.Call(objOpen, "m_btnOK_Click", null, EventArgs.Empty);
                                objMessages.AddRange(objCatcher.Texts);
                            }
                            // Still visible means the five-decimal value was refused rather than
                            // accepted.
                            Assert.True(objOpen.Visible);
                            FormFields.Get<Control>(objOpen, "m_txtboxLTPMin").Text = "1000";
                            FormFields.Get<Control>(objOpen, "m_txtboxLTPMax").Text = "3000";
                            FormFields.Call(objOpen, "m_btnOK_Click", null, EventArgs.Empty);
                        }
                    }
                };
                objTimer.Start();
                FormFields.Call(objForm, "m_btnFilters_Click", null, EventArgs.Empty);
                objTimer.Stop();
                Assert.Equal(new[] { "Precision should be 4 digits" }, objMessages.ToArray());

                // Apply: asked again, and only the stocks from 1000 to 3000 are shown.
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                // Waiting for a new request as well as the row count keeps the check from passing
                // on rows left by an earlier reply. Rows keep the reply's order, INFY before
                // ASIANPAINT.
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 2);
                Assert.Equal(new[] { "INFY", "ASIANPAINT" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 1, "sSymbol") });
                Assert.Equal("2900", Cell(dgvGrid, 1, "LastTradedPrice"));

                // Initials A-E as well: ASIANPAINT alone.
                FormFields.Get<ComboBox>(objForm, "m_TPComboCompanyInitials").Text = "A-E";
                // ASIANPAINT is the only reply row whose initial, A, falls within A-E.
                nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 1);
                Assert.Equal("ASIANPAINT", Cell(dgvGrid, 0, "sSymbol"));
            }
        }
    }
}
