/*
 * Opens the deposit rates window for report type 2 and answers its web-service event with master
 * tables or rate tables, chosen by message code. It records each request and pumps until both
 * banks' rows show. It then checks both requests' codes and filter texts, the grid's values, one
 * column's header text and another's visibility, and the reported-on label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The bank deposit rates window (046: FI&MM > Bank Deposit Rates > FCNR / NRE / Term Deposits, one window with the
    // report type 1, 2 or 3): it asks the data web service for the report's masters (sectors, banks, the rate columns),
    // then for the rates of all sectors and banks, and shows each bank's rates with the day they were reported on.
    public class BankDepositRatesWindowTests
    {

        /// <summary>
        /// Builds a named table of string columns from the arrays, as the helper of the same name
        /// in the savings and MCLR tests does. Each string[] row is passed as Rows.Add's object[]
        /// values.
        /// </summary>
        private static DataTable Table(DataSet f_objDataSet, string f_strName, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataTable objTable = f_objDataSet.Tables.Add(f_strName);
            foreach (string strColumn in f_arrColumns) objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows) objTable.Rows.Add(arrRow);
            return objTable;
        }

        [Fact]
        public void ShowsEachBanksNRERatesAfterAskingForTheMasters()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            // The 2 passed here reappears as the value of the first key in both filters.
            using (CFrmBankDepositRates objForm = new CFrmBankDepositRates(2))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet ds = new DataSet();
                    // Only this message code gets the masters; every other request gets the rate
                    // rows, the stamp and the notes.
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.MSG_CODE_BANK_DEPOSIT_RATES_MASTER)
                    {
                        Table(ds, "Sectors", new[] { "nSecCode", "nSecName" }, new[] { "1", "Public" }, new[] { "2", "Private" });
                        Table(ds, "Banks", new[] { "nSecCode", "sSecName", "sCompanyName", "nFTCode" }, new[] { "1", "Public", "State Bank of India", "101" }, new[] { "2", "Private", "HDFC Bank", "202" });
                        Table(ds, "Columns", new[] { "nDepositeColumnId", "sDepositeColumnName" }, new[] { "1", "nOneYear" }, new[] { "2", "nTwoYear" });
                    }
                    else
                    {
                        Table(ds, "Rows", new[] { "sSector", "sCompanyName", "nOneYear", "nTwoYear", "nThreeYear", "nFourYear", "nFiveYear", "sDate", "Key" },
                            new[] { "Public", "State Bank of India", "6.80", "7.00", "6.75", "6.50", "6.50", "01-Dec-2026", "1|101" },
                            new[] { "Private", "HDFC Bank", "7.10", "7.25", "7.00", "7.00", "7.00", "05-Dec-2026", "1|202" });
                        Table(ds, "Stamps", new[] { "MaxDateTime" }, new[] { "2026-12-11 15:30:00" });
                        Table(ds, "Notes", new[] { "sFootNotes" }, new[] { "Rates in % p.a." });
                    }
                    f_objDataSet = ds;
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                // Here m_dgvGridView is the grid itself, read with one lookup.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                // The NRE report's masters, then its rates for all sectors (-1) and banks (-1).
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEPOSIT_RATE_MASTER, objRequests[0].l_nMsgCode);
                Assert.Equal("|1129=2|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEPOSIT_RATE_INFO, objRequests[1].l_nMsgCode);
                // The rates filter repeats the report type, then sends -1 for each of the other
                // five keys.
                Assert.Equal("|1129=2|1121=-1|1132=-1|1136=-1|1137=-1|1016=-1|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal(new[] { "State Bank of India", "HDFC Bank" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sCompanyName"));
                Assert.Equal(new[] { "6.80", "7.10" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "nOneYear"));
                // The header is the window's own text; the reply named the column only nOneYear.
                Assert.Equal("1-2yr", dgvGrid.Columns["nOneYear"].HeaderText);
                // Key stays in the grid, but as a hidden column.
                Assert.False(dgvGrid.Columns["Key"].Visible);
                // The label's date is MaxDateTime, 2026-12-11 15:30:00, written as 11-Dec-2026,
                // and not either row's sDate of 1 or 5 Dec.
                Assert.EndsWith("Reported on : 11-Dec-2026", FormFields.Get<Label>(objForm, "m_objLabelFormDetails").Text);
            }
        }
    }
}
