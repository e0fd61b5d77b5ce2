using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TordaVia;
using Xunit;
using Tests.SolveLia;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.TordaVia
{
    // The insurance portfolio (046: Insurance > Portfolio): on Apply it hands the profile chosen to 046 (its
    // apply-profile event), which puts the portfolio's policies into the window by key (CInsuranceTouchlineDetail
    // .CreateKey); the window asks the data web service for those policies (the insurance portfolio message) and
    // shows the reply and its update time; its refresh asks only for what changed since. With no profile chosen
    // nothing is handed to 046.
    public class ProfileBasedInsuranceWindowTests
    {
        [Fact]
        public void AsksForThePoliciesOfTheProfileAppliedAndShowsThem()
        {
            InsuranceTestData.SetDefaultVisualSettings();
            using (CFrmProfileBasedInsurance objForm = new CFrmProfileBasedInsurance())
            {
                List<string> objProfiles = new List<string>();
                objForm.m_eventApplyProfile += delegate (string f_strProfileName, CFrmProfileBasedInsurance f_objForm)
                {
                    objProfiles.Add(f_strProfileName);
                    foreach (string strPolicy in new[] { "ULIP01", "ULIP02" })
                    {
                        string strKey = "";
                        global::TickerPlant_Insurance.CInsuranceTouchlineDetail.CreateKey(43, 1, 6598, Encoding.ASCII.GetBytes(strPolicy), ref strKey);
                        f_objForm.m_objHashTableInsurancePortfolio.Add(strKey, strPolicy);
                    }
                };
                List<string> objFilters = new List<string>();
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objFilters.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Portfolio(new[] { "Jeevan Plus Growth", "25.4120", "0.35" }, new[] { "Jeevan Plus Debt", "14.0000", "0" });
                };
                objForm.Show();
                ComboBox cmbProfiles = FormFields.Get<ComboBox>(objForm, "m_ComboBoxProfiles");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // No profile chosen: nothing for 046 to put in.
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                PumpUntil(() => objFilters.Count >= 1);
                Assert.Empty(objProfiles);

                cmbProfiles.Items.Add("My Policies");
                cmbProfiles.Text = "My Policies";
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                PumpUntil(() => objFilters.Count >= 2 && dgvGrid.DataSource != null);

                // The policies "IN" by code, from the start (1195=-1).
                Assert.Equal(new[] { "My Policies" }, objProfiles.ToArray());
                Assert.StartsWith((short)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_PORTFOLIO + "/43:|1129=1|1165=''ULIP0", objFilters[1]);
                Assert.Contains("''~''", objFilters[1]);
                Assert.EndsWith("''|1195=-1|", objFilters[1]);
                Assert.Equal("Jeevan Plus Growth", Cell(dgvGrid, 0, "sPolicyName"));
                Assert.Equal("25.4120", Cell(dgvGrid, 0, "NAV"));
                Assert.Equal("", Cell(dgvGrid, 1, "nChange"));   // a zero is shown blank
                Assert.Equal("   LUT : 11-December-2026 21:00 IST", FormFields.Get<string>(objForm, "m_strLastUpdateTime"));

                // The refresh asks only for what changed since the reply's time stamp.
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", objForm, EventArgs.Empty);
                PumpUntil(() => objFilters.Count >= 3);
                Assert.EndsWith("''|1195=5000|", objFilters[2]);
            }
        }

        private static DataSet Portfolio(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Portfolio");
            // The service's columns are typed: the names text, the values numbers.
            objRows.Columns.Add("sPolicyName");
            objRows.Columns.Add("NAV", typeof(decimal));
            objRows.Columns.Add("nChange", typeof(decimal));
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objTime = objDataSet.Tables.Add("Time");
            objTime.Columns.Add("MaxDateTime");
            objTime.Columns.Add("MaxTimeStamp");
            objTime.Rows.Add("2026-12-11 21:00:00", "5000");
            return objDataSet;
        }
    }
}
