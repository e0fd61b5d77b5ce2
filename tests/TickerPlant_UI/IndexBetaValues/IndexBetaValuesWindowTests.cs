/*
 * Tests the index beta window with a stub that records every request and answers with three rows,
 * the index row last. The first test logs on with equity rights and lets the window make its
 * opening request. It then calls FormAndProcessRequest again and waits for the index to appear as
 * the third row before checking the exchange, request, values, header and foot note. The second
 * test logs on with derivatives only and expects an empty exchange list and no request at all.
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
    // The index beta window (046: Markets > Indices > Index Beta): for the chosen exchange it asks the data web
    // service for the index scrips' beta, R^2, volatility and returns, shows the scrips and moves the index's own
    // row to the end as its summary, with the period of the figures in the foot notes.
    public class IndexBetaValuesWindowTests
    {
        [Fact]
        public void ShowsTheScripsWithTheIndexRowLastAndThePeriodInTheFootNotes()
        {
            LogOnWith(4, 1);   // NSE equity
            // Whole request structures are kept so the message code, segment and instrument type
            // can all be checked.
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmIndexBetaValues objForm = new CFrmIndexBetaValues())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // NSE rows: the window reads the index row by position (1 name, 4 beta, 6 volatility, 7 returns, 8 weight).
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NFTCODE, frmUIBase.TERMINAL_COLUMN_SFT_DESCRIPTION, "nLTP", "nR2",
                        frmUIBase.TERMINAL_COLUMN_NBETA_VALUES, "sSymbol", frmUIBase.TERMINAL_COLUMN_NAVERAGE_DAILY_VOLATILITY,
                        frmUIBase.TERMINAL_COLUMN_NRETURNS, frmUIBase.TERMINAL_COLUMN_NWEIGHTAGE, "nPeriodYearStart", "nPeriodYearEnd" })
                        objRows.Columns.Add(strColumn);
                    // Two scrips and the index row; the second scrip has a zero beta to test
                    // blanking and a negative return to test that the sign survives.
                    objRows.Rows.Add("11536", "TATA CONSULTANCY", "3520.5", "0.61", "0.82", "TCS", "1.4", "3.2", "4.5", "202511", "202512");
                    objRows.Rows.Add("1594", "INFOSYS", "1510", "0.55", "0", "INFY", "1.1", "-2.0", "5.1", "202511", "202512");
                    // The period columns 202511 and 202512 are expected back in the foot note as
                    // November 2025 - December 2025.
                    objRows.Rows.Add("26000", "NIFTY 50", "26100", "1", "1", "NIFTY", "0.9", "1.5", "50", "202511", "202512");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Waits for the opening request and a bound grid before driving another request.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);
                FormAndWait(objForm, objRequests, dgvGrid);

                Assert.Equal("NSE", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INDEX_BETA, objRequests[0].l_nMsgCode);
                // Segment 4 and instrument type 1, matching the rights granted at log-on.
                Assert.Equal(new[] { 4, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });

                // The two scrips, then the index row as the summary: its name and its number of stocks only.
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "TATA CONSULTANCY", "INFOSYS", "NIFTY 50" },
                    new[] { Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_SFT_DESCRIPTION), Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_SFT_DESCRIPTION), Cell(dgvGrid, 2, frmUIBase.TERMINAL_COLUMN_SFT_DESCRIPTION) });
                Assert.Equal("0.82", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_NBETA_VALUES));
                Assert.Equal("", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_NBETA_VALUES));   // a zero is shown blank
                Assert.Equal("-2.0", Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_NRETURNS));
                // The index row's weight of 50 is shown, while its reply beta of 1 is not.
                Assert.Equal("50", Cell(dgvGrid, 2, frmUIBase.TERMINAL_COLUMN_NWEIGHTAGE));
                Assert.Equal("", Cell(dgvGrid, 2, frmUIBase.TERMINAL_COLUMN_NBETA_VALUES));
                // The returns column is headed as one-month returns.
                Assert.Equal(frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_RETURNS_ONE_MONTH, dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NRETURNS].HeaderText);
                // StartsWith leaves the rest of the foot note unchecked.
                Assert.StartsWith("* Beta,R^2,Volatility and returns of sensex scrips for one year period (November 2025 - December 2025)",
                    FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxNSE").Text);
            }
        }

        [Fact]
        public void AUserWithoutEquityRightsGetsNoExchangeAndNothingIsAsked()
        {
            LogOnWith(5, 2);   // NSE derivatives only
            int nAsked = 0;
            using (CFrmIndexBetaValues objForm = new CFrmIndexBetaValues())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) { nAsked++; };
                objForm.Show();
                // A fixed pump, because there is nothing to wait for: the check is that no request
                // ever came.
                Pump(500);
                Assert.Equal(0, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items.Count);
                Assert.Equal(0, nAsked);
            }
        }

        /// <summary>
        /// Calls FormAndProcessRequest directly and waits until a request beyond those already
        /// counted has been made and the index is the third row. The request count is what keeps
        /// the grid left by the opening reply, which already meets the other conditions, from
        /// ending the wait early.
        /// </summary>
        private static void FormAndWait(CFrmIndexBetaValues f_objForm, List<tagInfoFeedRequestStructure> f_objRequests, DataGridView f_dgvGrid)
        {
            int nAsked = f_objRequests.Count;
            f_objForm.FormAndProcessRequest();
            PumpUntil(() => f_objRequests.Count > nAsked && f_dgvGrid.Rows.Count == 3 && Cell(f_dgvGrid, 2, frmUIBase.TERMINAL_COLUMN_SFT_DESCRIPTION) == "NIFTY 50");
        }
    }
}
