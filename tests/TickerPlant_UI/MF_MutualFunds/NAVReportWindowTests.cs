using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The NAV report (046: MF > NAV Report): on opening it asks the data web service for the box criteria (1042=1) and
    // shows the page of schemes the reply holds (table 0), its paging row (table 1) and the time of the data (table 2);
    // Next asks for the following page with the command filter, and stops at the last page.
    public class NAVReportWindowTests
    {
        private static DataSet Page(int f_nPage, int f_nPages, params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("NAV");
            foreach (string strColumn in new[] { "sSchemeName", "nNAV", "nReturn", "DateTime" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objPaging = objDataSet.Tables.Add("Paging");
            foreach (string strColumn in new[] { "nTotalPageCount", "nCurrentPageStartNumber", "nCurrentPageLastNumber", "nTotalRowCount" })
                objPaging.Columns.Add(strColumn);
            objPaging.Rows.Add(f_nPages, 2 * f_nPage - 1, 2 * f_nPage, 2 * f_nPages);
            DataTable objTime = objDataSet.Tables.Add("Time");
            objTime.Columns.Add("MaxDateTime");
            objTime.Rows.Add("2026-12-11 21:00:00");
            return objDataSet;
        }

        [Fact]
        public void ShowsThePageOfSchemesWithItsCounterAndTimeAndPagesOnToTheLast()
        {
            StoreMasters();
            // The fund houses 046 stores from the mutual fund scrip master at log-on (keyed "segment|code|name").
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable();
            objFundHouses.Add("28|7|HDFC Mutual Fund", "7");
            objFundHouses.Add("28|9|SBI Mutual Fund", "9");
            CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (CFrmNAVReport objForm = new CFrmNAVReport())
            {
                int nServed = 0;
                List<Request> objRequests = Serve(objForm, r => ++nServed == 1
                    ? Page(1, 2, new[] { "Alpha Equity Fund - Growth", "112.3456", "0", "2026-12-10" },
                                 new[] { "Beta Debt Fund - Growth", "25.1000", "4.25", "2026-12-09" })
                    : Page(2, 2, new[] { "Gamma Gilt Fund - Growth", "41.0000", "3.10", "2026-12-10" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                TextBox txtCounter = FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter");
                PumpUntil(() => objRequests.Count >= 1 && txtCounter.Text != "");

                // The NAV report code on the mutual fund segment, first the box criteria only.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NAV_REPORT, objRequests[0].MsgCode);
                Assert.Equal(28, objRequests[0].SegmentId);
                Assert.Equal("|1042=1|", objRequests[0].Filter);
                Assert.Equal("Alpha Equity Fund - Growth", Convert.ToString(dgvGrid.Rows[0].Cells["sSchemeName"].Value));
                Assert.Equal("25.1000", Convert.ToString(dgvGrid.Rows[1].Cells["nNAV"].Value));
                // A zero is shown blank; the NAV date as dd-MMM-yyyy; the counter and the title from the reply.
                Assert.Equal("", Convert.ToString(dgvGrid.Rows[0].Cells["nReturn"].Value));
                Assert.Equal("09-Dec-2026", Convert.ToString(dgvGrid.Rows[1].Cells["sDTTime"].Value));
                Assert.Equal("1 To 2 Of 4", txtCounter.Text);
                Assert.Equal("Mutual Funds - NAV Report   LUT : 11-December-2026 21:00 IST", Convert.ToString(objForm.Tag));

                // Next asks for page 2 with the command filter (operation 2) and shows it.
                FormFields.Call(objForm, "m_BtnNext_Click", objForm, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && txtCounter.Text == "3 To 4 Of 4");
                Assert.Contains("|1042=2|1133=2|", objRequests[1].Filter);
                Assert.Equal("Gamma Gilt Fund - Growth", Convert.ToString(dgvGrid.Rows[0].Cells["sSchemeName"].Value));

                // On the last page Next asks for nothing more.
                FormFields.Call(objForm, "m_BtnNext_Click", objForm, EventArgs.Empty);
                DateTime dtEnd = DateTime.Now.AddMilliseconds(500);
                PumpUntil(() => DateTime.Now > dtEnd);
                Assert.Equal(2, objRequests.Count);
            }
        }

        [Fact]
        public void ShowsASubCategoryWithAnAmpersandOnceEachTimeItsMainCategoryIsChosen()
        {
            StoreMasters();
            using (CFrmNAVReport objForm = new CFrmNAVReport())
            {
                // The category lookup reply, unpacked on the main thread: the main categories (table 0) and the equity
                // sub-categories (table 2).
                DataSet objReply = FormFields.Get<DataSet>(objForm, "m_objDataSet");
                for (int i = 0; i < 7; i++)
                    objReply.Tables.Add("T" + i).Columns.Add(i == 0 ? "sParentCategory" : "sSchemeCategoryName");
                objReply.Tables[0].Rows.Add("Equity");
                objReply.Tables[2].Rows.Add("Index Funds & ETFs");
                objForm.CallBackOnMainThread();
                ComboBox cmbMain = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxMainSchemeCategory");
                Assert.Equal(2, cmbMain.Items.Count);

                global::FennoRel.CTickerPlantCheckComboBoxMVT objCategories = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPCheckComboBoxSchemeCategory");
                for (int i = 0; i < 2; i++)
                {
                    cmbMain.SelectedIndex = 0;
                    cmbMain.SelectedItem = "Equity";
                    Assert.Equal("Index Funds && ETFs", ((global::FennoRel.CTPCheckComboBoxItemMVT)objCategories.Items[1]).Name);
                }
            }
        }
    }
}
