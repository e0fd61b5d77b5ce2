using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The profile-based mutual fund window (046: MF > Portfolio): on Apply it hands the profile chosen to 046 (its
    // apply-profile event), which puts the portfolio's schemes into the window by key (CMFTouchlineDetail.CreateKey);
    // the window then asks the data web service for those schemes by their scheme code and shows the reply; its refresh timer then asks for what changed since.
    public class ProfileBasedMutualFundWindowTests
    {
        private static DataSet Portfolio(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Portfolio");
            foreach (string strColumn in new[] { "sSchemeName", "nCurrentNAVValue", "nChange" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objTime = objDataSet.Tables.Add("Time");
            objTime.Columns.Add("MaxDateTime");
            objTime.Columns.Add("MaxTimeStamp");
            objTime.Rows.Add("2026-12-11 21:00:00", "5000");
            return objDataSet;
        }

        [Fact]
        public void AsksForTheSchemesOfTheProfileAppliedAndShowsThem()
        {
            StoreMasters();
            using (CFrmProfileBasedMutualFund objForm = new CFrmProfileBasedMutualFund())
            {
                List<string> objProfiles = new List<string>();
                // As 046 (OpenProfileBasedMutualFund): the profile's schemes go into the window by key.
                objForm.m_eventApplyProfile += delegate (string f_strProfileName, CFrmProfileBasedMutualFund f_objForm)
                {
                    objProfiles.Add(f_strProfileName);
                    foreach (string strScheme in new[] { "MF101", "MF202" })
                    {
                        string strKey = "";
                        TickerPlant_MutualFund.CMFTouchlineDetail.CreateKey(28, 28, 1, Encoding.ASCII.GetBytes(strScheme), ref strKey);
                        f_objForm.m_objHashTableMutualFundPortfolio.Add(strKey, strScheme);
                    }
                };
                List<Request> objRequests = Serve(objForm, r => Portfolio(
                    new[] { "Alpha Equity Fund - Growth", "112.5", "1.25" },
                    new[] { "Beta Debt Fund - Growth", "25.1", "0" }));
                objForm.Show();

                ComboBox cmbProfiles = FormFields.Get<ComboBox>(objForm, "m_ComboBoxProfiles");
                cmbProfiles.Items.Add("My Funds");
                cmbProfiles.Text = "My Funds";
                FormFields.Call(objForm, "m_BtnApply_Click", objForm, EventArgs.Empty);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The portfolio code on the mutual fund segment; the schemes "IN" (1042=1) by code (1146), from the
                // start (1195=-1), IST (1221=0).
                Assert.Equal(new[] { "My Funds" }, objProfiles.ToArray());
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_PORTFOLIO, objRequests[0].MsgCode);
                Assert.StartsWith("|1042=1|1146=''MF", objRequests[0].Filter);
                Assert.Contains("MF101", objRequests[0].Filter);
                Assert.Contains("''~''", objRequests[0].Filter);
                Assert.EndsWith("''|1195=-1|1221=0|", objRequests[0].Filter);
                Assert.Equal("Alpha Equity Fund - Growth", Convert.ToString(dgvGrid.Rows[0].Cells["sSchemeName"].Value));
                Assert.Equal("25.1", Convert.ToString(dgvGrid.Rows[1].Cells["nCurrentNAVValue"].Value));
                Assert.Equal("   LUT : 11-December-2026 21:00 IST", FormFields.Get<string>(objForm, "m_strLastUpdateTime"));

                // The refresh timer asks again only for what changed since the reply's time stamp.
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", objForm, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2);
                Assert.EndsWith("''|1195=5000|1221=0|", objRequests[1].Filter);
            }
        }
    }
}
