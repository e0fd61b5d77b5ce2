/*
 * Each test shows a real window and answers its GetWebServiceDataEvent from a handler that records
 * every request and builds a DataSet of string tables, chosen by message code. It then pumps
 * messages until the grid fills. The assertions check the recorded requests' message codes and
 * ASCII filter texts in the order sent, and the text the grid and date boxes end up with. The
 * savings tests also catch message boxes, so a window that complains fails them.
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
    // The savings rates and MCLR windows (046: FI&MM > Bank Deposit Rates > Savings / MCLR): each asks the data web
    // service for its masters (sectors, banks, slabs), then for the rates of all of them, and shows each bank's rates.
    // The savings window narrows the rates to a minimum rate of interest on Apply; the MCLR window shows the rates that
    // took effect within its date range, which it first sets to the range of the reply.
    public class BankDepositRateSavingsMCLRWindowTests
    {
        /// <summary>
        /// Adds a table named f_strName with one column per name, each of the default string type,
        /// and one row per array. Each string[] goes to Rows.Add as its object[] of cell values, so
        /// a row with more values than columns throws. Tables land in the DataSet in the order of
        /// the calls, and a repeated name in one DataSet throws.
        /// </summary>
        private static DataTable Table(DataSet f_objDataSet, string f_strName, string[] f_arrColumns, params string[][] f_arrRows)
        {
            DataTable objTable = f_objDataSet.Tables.Add(f_strName);
            foreach (string strColumn in f_arrColumns) objTable.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows) objTable.Rows.Add(arrRow);
            return objTable;
        }

        /// <summary>
        /// Reads a request's filter bytes back as ASCII text, such as "|1=5|". Encoding.GetString
        /// throws on a null array, so this is used only on requests that carry filter criteria.
        /// </summary>
        private static string Filter(tagInfoFeedRequestStructure f_stRequest)
        {
            return Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
        }

        [Fact]
        public void SavingsShowsEachBanksRateAndNarrowsThemToAMinimumRate()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmBankDepositRateSavingsRates objForm = new CFrmBankDepositRateSavingsRates())
            {
                // The reply depends only on the message code. The masters request gets the sector,
                // report, slab and bank tables. Every other request, including the one Apply
                // sends, gets the same two rate rows back.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objDataSet = new DataSet();
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.GetMasterHistoricRequestV2)
                    {
                        Table(objDataSet, "Sectors", new[] { "nSecCode", "nSecName" }, new[] { "1", "Public" }, new[] { "2", "Private" });
                        Table(objDataSet, "Reports", new[] { "nReportTypeId" }, new[] { "5" });
                        Table(objDataSet, "Slabs", new[] { "nSlabId", "sSlabDesc" }, new[] { "1", "Upto 1 Lakh" }, new[] { "2", "Above 1 Lakh" });
                        Table(objDataSet, "Banks", new[] { "nSecCode", "sCompanyName", "nFTCode" }, new[] { "1", "State Bank of India", "101" }, new[] { "2", "HDFC Bank", "202" });
                    }
                    else
                    {
                        Table(objDataSet, "Stamps", new[] { "MaxDateTime" }, new[] { "2026-12-11 15:30:00" });
                        Table(objDataSet, "Rows", new[] { "sSector", "sCompanyName", "sSlabDesc", "nROI", "sDate", "Key" },
                            new[] { "Public", "State Bank of India", "Upto 1 Lakh", "2.70", "01-Dec-2026", "1|101" },
                            new[] { "Private", "HDFC Bank", "Upto 1 Lakh", "3.00", "05-Dec-2026", "1|202" });
                    }
                    // The window receives the reply only through this ref parameter.
                    f_objDataSet = objDataSet;
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                // In these windows m_dgvGridView holds an object whose own m_dgvGridView field is
                // the DataGridView, hence the two lookups.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                // The two requests are the masters, then the rates; the two rows are the two banks
                // of the rates reply.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                Assert.Equal("|1=5|", Filter(objRequests[0]));
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_BANK_DEPOSIT_RATE_SAVING_RATES, objRequests[1].l_nMsgCode);
                Assert.Equal(new[] { "State Bank of India", "HDFC Bank" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sCompanyName"));
                Assert.Equal(new[] { "2.70", "3.00" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "nROI"));

                // A minimum rate of 2.80%: all sectors, banks and slabs again, only the rates from 2.80% shown.
                FormFields.Get<TextBox>(objForm, "m_txtMinValue").Text = "2.80";
                WindowDriver.Click(objForm, "m_BtnApply");
                PumpUntil(() => objRequests.Count >= 3 && dgvGrid.Rows.Count == 1);
                // The Apply request carries no minimum, and the reply still holds both rows, so
                // the window narrows them itself. 2.70 is below 2.80 and drops, while 3.00 stays,
                // leaving one row.
                Assert.Equal("|2=ALL|3=ALL|4=ALL|", Filter(objRequests[2]));
                Assert.Equal(new[] { "HDFC Bank" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "sCompanyName"));
                // No message box was shown at any step, the Apply included.
                Assert.Empty(objBoxes.Texts);
            }
        }

        [Fact]
        public void SavingsTakesAMinimumOfOnlyADecimalPointOnApply()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmBankDepositRateSavingsRates objForm = new CFrmBankDepositRateSavingsRates())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objDataSet = new DataSet();
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.GetMasterHistoricRequestV2)
                    {
                        Table(objDataSet, "Sectors", new[] { "nSecCode", "nSecName" }, new[] { "1", "Public" });
                        Table(objDataSet, "Reports", new[] { "nReportTypeId" }, new[] { "5" });
                        Table(objDataSet, "Slabs", new[] { "nSlabId", "sSlabDesc" }, new[] { "1", "Upto 1 Lakh" });
                        Table(objDataSet, "Banks", new[] { "nSecCode", "sCompanyName", "nFTCode" }, new[] { "1", "State Bank of India", "101" });
                    }
                    else
                    {
                        Table(objDataSet, "Stamps", new[] { "MaxDateTime" }, new[] { "2026-12-11 15:30:00" });
                        Table(objDataSet, "Rows", new[] { "sSector", "sCompanyName", "sSlabDesc", "nROI", "sDate", "Key" },
                            new[] { "Public", "State Bank of India", "Upto 1 Lakh", "2.70", "01-Dec-2026", "1|101" });
                    }
                    f_objDataSet = objDataSet;
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                // With one sector, bank and slab, the rates reply's single row gives a grid of one
                // row.
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 1);

                // The minimum box lets a lone decimal point through; Apply still asks again.
                FormFields.Get<TextBox>(objForm, "m_txtMinValue").Text = ".";
                FormFields.Get<TextBox>(objForm, "m_txtMaxValue").Text = "3";
                WindowDriver.Click(objForm, "m_BtnApply");
                // Only the third request is awaited; which rows the grid then shows is not
                // checked.
                PumpUntil(() => objRequests.Count >= 3);
                // A lone "." as the minimum with 3 as the maximum raises no message box.
                Assert.Empty(objBoxes.Texts);
            }
        }

        // The stamps the window compares: seconds from 1 Jan 1980.
        private static string Stamp(int f_nYear, int f_nMonth, int f_nDay)
        {
            // Subtracting gives a TimeSpan whose whole seconds, cast to long, are written as
            // decimal text. For example, Stamp(2026, 11, 15) exceeds Stamp(2026, 11, 7) by 8 ×
            // 86400 = 691200.
            return ((long)(new DateTime(f_nYear, f_nMonth, f_nDay) - new DateTime(1980, 1, 1)).TotalSeconds).ToString();
        }

        [Fact]
        public void MCLRShowsEachBanksLendingRatesOfTheReplysRange()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmBankDepositRateMCLR objForm = new CFrmBankDepositRateMCLR())
            {
                // This window's masters come under REPORTTYPE and hold only sectors and banks. The
                // rates reply carries each bank's tenor columns with an effective stamp from
                // Stamp, followed by the Stamps and Notes tables.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    DataSet objDataSet = new DataSet();
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.REPORTTYPE)
                    {
                        Table(objDataSet, "Sectors", new[] { "nSecCode", "nSecName" }, new[] { "1", "Public" }, new[] { "2", "Private" });
                        Table(objDataSet, "Banks", new[] { "nSecCode", "sCompanyName", "nFTCode" }, new[] { "1", "State Bank of India", "101" }, new[] { "2", "HDFC Bank", "202" });
                    }
                    else
                    {
                        Table(objDataSet, "Rows", new[] { "BankName", "sSector", "1M", "3M", "6M", "1Y", "EffectiveDate", "nEffectiveTime", "nFTCode", "Key" },
                            new[] { "State Bank of India", "Public", "8.20", "8.55", "8.90", "9.00", "15-Nov-2026", Stamp(2026, 11, 15), "101", "1|101" },
                            new[] { "HDFC Bank", "Private", "8.60", "8.75", "9.05", "9.15", "07-Nov-2026", Stamp(2026, 11, 7), "202", "1|202" });
                        Table(objDataSet, "Stamps", new[] { "MaxDateTime" }, new[] { "2026-12-11 15:30:00" });
                        Table(objDataSet, "Notes", new[] { "sFootNotes" }, new[] { "MCLR in % p.a." });
                    }
                    f_objDataSet = objDataSet;
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                // The MCLR report of all sectors' banks (-1: all banks).
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MVP_BANKDEPOSIT_MCLR, objRequests[1].l_nMsgCode);
                // The second key lists the masters' sector names joined by "~", in the order of
                // the Sectors table.
                Assert.Equal("|1=4|2=Public~Private|3=-1|", Filter(objRequests[1]));
                // The range comes from the rows' effective dates, not from their order or the
                // MaxDateTime stamp. The from date is 7 Nov, HDFC's, even though its row is
                // second, and the to date is 15 Nov.
                Assert.Equal("07Nov2026", FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text);
                Assert.Equal("15Nov2026", FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text);
                // The grid keeps the reply's row order.
                Assert.Equal(new[] { "State Bank of India", "HDFC Bank" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "BankName"));
                Assert.Equal(new[] { "8.20", "8.60" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "1M"));
                Assert.Equal(new[] { "9.00", "9.15" }, DebtMoneySpreadAnalysisWindowTests.Column(dgvGrid, "1Y"));
            }
        }
    }
}
