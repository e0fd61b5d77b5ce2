using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The MF screener (046: MF > MF Screener): on opening it asks the data web service for the NAV report of every
    // scheme (no filter) and shows the schemes the reply holds (table 0), with the time of the data (table 1) and the
    // category lists (tables 2 to 8); the ranges set in its filter window (CFrmMFScreenerConfig hands them back through
    // its apply event) are applied on Apply to the schemes the window holds.
    public class MutualFundScreenerWindowTests
    {
        private static DataSet Schemes(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Schemes");
            foreach (string strColumn in new[] { "sSchemeName", "sMutualFundName", "sPremiumName", "SubCategory", "Category", "sPlanName" })
                objRows.Columns.Add(strColumn);
            objRows.Columns.Add("nCurrentNAVValue", typeof(double));
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow[0], arrRow[1], "Growth", "Large Cap", "Equity", "Regular", Convert.ToDouble(arrRow[2]));
            DataTable objTime = objDataSet.Tables.Add("Time");
            objTime.Columns.Add("MaxDateTime");
            objTime.Rows.Add("2026-12-11 21:00:00");
            objDataSet.Tables.Add("Categories").Columns.Add("sParentCategory");
            objDataSet.Tables[2].Rows.Add("Equity");
            for (int i = 3; i <= 8; i++)
                objDataSet.Tables.Add("Sub" + i).Columns.Add("sSchemeCategoryName");
            objDataSet.Tables[3].Rows.Add("Large Cap");
            objDataSet.Tables[4].Rows.Add("Large Cap");
            return objDataSet;
        }

        private static string[] Shown(DataGridView f_dgvGrid)
        {
            List<string> objNames = new List<string>();
            foreach (DataGridViewRow objRow in f_dgvGrid.Rows)
                objNames.Add(Convert.ToString(objRow.Cells["sSchemeName"].Value) + " " + Convert.ToString(objRow.Cells["nCurrentNAVValue"].Value));
            return objNames.ToArray();
        }

        [Fact]
        public void ShowsTheSchemesAndOnApplyOnlyThoseInTheNAVRangeSet()
        {
            StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable();
            objFundHouses.Add("28|7|HDFC Mutual Fund", "7");
            objFundHouses.Add("28|9|SBI Mutual Fund", "9");
            CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (CFrmMutualFundScreener objForm = new CFrmMutualFundScreener())
            {
                List<Request> objRequests = Serve(objForm, r => Schemes(
                    new[] { "Alpha Equity Fund - Growth", "HDFC Mutual Fund", "112.5" },
                    new[] { "Beta Equity Fund - Growth", "SBI Mutual Fund", "25.1" },
                    new[] { "Gamma Equity Fund - Growth", "SBI Mutual Fund", "41" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && FormFields.Get<string>(objForm, "m_strLastUpdate") != "");

                // The NAV report code on the mutual fund segment, with no filter: the window screens the schemes itself.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NAV_REPORT, objRequests[0].MsgCode);
                Assert.Equal(28, objRequests[0].SegmentId);
                Assert.Equal("", objRequests[0].Filter);
                // All fund houses are checked at first, the schemes are ordered by name; the data's time (IST).
                Assert.Equal(new[] { "Alpha Equity Fund - Growth 112.5", "Beta Equity Fund - Growth 25.1", "Gamma Equity Fund - Growth 41" }, Shown(dgvGrid));
                Assert.Equal("   LUT : 11-December-2026 21:00 IST", FormFields.Get<string>(objForm, "m_strLastUpdate"));

                // A NAV range of 30 to 120 from the filter window, ordered by latest NAV: Apply asks again and shows
                // only the schemes in range, highest NAV first.
                CMFScreenerConfig objConfig = new CMFScreenerConfig();
                foreach (FieldInfo objField in typeof(CMFScreenerConfig).GetFields())
                    if (objField.FieldType == typeof(string))
                        objField.SetValue(objConfig, "");
                objConfig.m_strLatestNAVFrom = "30";
                objConfig.m_strLatestNAVTo = "120";
                FormFields.Call(objForm, "l_objMFScreenerConfig_m_eventApplyMFScreenerConfig", objConfig);
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxOrderBy").Text = "Latest NAV";
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);
                Assert.Equal(new[] { "Alpha Equity Fund - Growth 112.5", "Gamma Equity Fund - Growth 41" }, Shown(dgvGrid));
            }
        }

        [Fact]
        public void KeepsTheSchemesOfACategoryWithAnAmpersandOnApply()
        {
            StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable();
            objFundHouses.Add("28|7|HDFC Mutual Fund", "7");
            objFundHouses.Add("28|9|SBI Mutual Fund", "9");
            CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (CFrmMutualFundScreener objForm = new CFrmMutualFundScreener())
            {
                DataSet objReply = Schemes(
                    new[] { "Alpha Equity Fund - Growth", "HDFC Mutual Fund", "112.5" },
                    new[] { "Beta Index Fund - Growth", "SBI Mutual Fund", "25.1" });
                objReply.Tables[0].Rows[1]["SubCategory"] = "Index Funds & ETFs";
                objReply.Tables[3].Rows.Add("Index Funds & ETFs");
                objReply.Tables[4].Rows.Add("Index Funds & ETFs");
                List<Request> objRequests = Serve(objForm, r => objReply);
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(FormFields.Get<object>(objForm, "m_dgvGridView"), "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                // Every category is checked at first; Apply without a change shows both schemes again.
                int nBound = 0;
                dgvGrid.DataSourceChanged += (sender, e) => { if (dgvGrid.DataSource != null) nBound++; };
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && nBound >= 1);
                Assert.Equal(new[] { "Alpha Equity Fund - Growth 112.5", "Beta Index Fund - Growth 25.1" }, Shown(dgvGrid));

                // Equity chosen and applied, its list refilled twice: the ampersand is shown doubled once, as a
                // literal one.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxMainSchemeCategory").SelectedItem = "Equity";
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                objForm.FILLMainSchemeCategory();
                objForm.FILLMainSchemeCategory();
                global::FennoRel.CTickerPlantCheckComboBoxMVT objCategories = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPCheckComboBoxSchemeCategory");
                Assert.Equal("Index Funds && ETFs", ((global::FennoRel.CTPCheckComboBoxItemMVT)objCategories.Items[2]).Name);
            }
        }
    }
}
