using System;
using System.Collections;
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
    // The insurance latest NAV report (Insurance/NAV Report): from the insurance masters 046 loads it lists the insurers
    // (the default one chosen), the insurer's plans and fund options, each with "ALL" first, and asks the data web
    // service for the NAVs at once; Apply asks again for the chosen insurer, plan and fund option. It shows the rows
    // (zeros blank) and the page counter; an answer with no rows is reported and the rows shown stay.
    public class InsuranceLatestNAVReportWindowTests
    {
        [Fact]
        public void ShowsTheNavsOfTheChosenInsurerAndReportsAnEmptyAnswer()
        {
            InsuranceTestData.SetDefaultVisualSettings();
            InsuranceTestData.SetInsuranceMasters();

            List<string> objFilters = new List<string>();
            DataSet objNextReply = NavReply(new[] { "Jeevan Plus Growth", "25.4120", "0.35" }, new[] { "Bima Gold Growth", "12.1000", "0" });
            using (CFrmInsuranceLatestNAVReport objForm = new CFrmInsuranceLatestNAVReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objFilters.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = objNextReply;
                };
                objForm.Show();
                PumpUntil(() => objFilters.Count == 1 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);
                ComboBox cmbCompany = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxCompany");
                ComboBox cmbPlan = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPlan");
                ComboBox cmbFund = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFundOption");

                // The default insurer (FT code 6598), every plan and fund option of it, asked for at once.
                Assert.Equal(new[] { "HDFC Life", "LIC" }, InsuranceTestData.Texts(cmbCompany));
                Assert.Equal("LIC", cmbCompany.Text);
                Assert.Equal(new[] { "ALL", "Bima Gold", "Jeevan Plus" }, InsuranceTestData.Texts(cmbPlan));
                Assert.Equal(new[] { "ALL", "Balanced", "Growth" }, InsuranceTestData.Texts(cmbFund));
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_NAV_REPORT + "/43:|1132=6598|1142=-1|1143=-1|1133=1|", objFilters[0]);
                Assert.Equal("1 To 2 Of 3", FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal("Bima Gold Growth", Cell(dgvGrid, 1, "sPolicyName"));
                Assert.Equal("12.1000", Cell(dgvGrid, 1, "NAV"));

                // LIC's Jeevan Plus: its own fund options; Apply asks for that plan and shows its rows (zeros blank).
                cmbPlan.SelectedIndex = 2;
                Assert.Equal(new[] { "ALL", "Balanced", "Growth" }, InsuranceTestData.Texts(cmbFund));
                cmbFund.SelectedIndex = 2;
                objNextReply = NavReply(new[] { "Jeevan Plus Growth", "25.5000", "0.88" }, new[] { "Jeevan Plus Growth II", "11.0000", "0" });
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objFilters.Count == 2 && Cell(dgvGrid, 0, "NAV") == "25.5000");
                Assert.Equal(":|1132=6598|1142=P1|1143=F1|1133=1|", objFilters[1].Substring(objFilters[1].IndexOf(':')));
                Assert.Equal("Jeevan Plus Growth", Cell(dgvGrid, 0, "sPolicyName"));
                Assert.Equal("25.5000", Cell(dgvGrid, 0, "NAV"));
                Assert.Equal("", Cell(dgvGrid, 1, "nChange"));

                // HDFC Life: its one plan; an answer with no rows is reported, the rows shown stay.
                cmbCompany.SelectedIndex = 0;
                Assert.Equal(new[] { "ALL", "Click2" }, InsuranceTestData.Texts(cmbPlan));
                objNextReply = NavReply();
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                    PumpUntil(() => objCatcher.Texts.Count > 0);
                    Assert.Equal(new[] { "Data not available for selected criteria" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(":|1132=7|1142=-1|1143=-1|1133=1|", objFilters[2].Substring(objFilters[2].IndexOf(':')));
                Assert.Equal("25.5000", Cell(dgvGrid, 0, "NAV"));
            }
        }

        // The service's answer: the NAV rows, the paging row, the last update.
        private static DataSet NavReply(params string[][] f_arrRows)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sPolicyName", "NAV", "nChange" })
                objRows.Columns.Add(strColumn);
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objPages = objReply.Tables.Add("Pages");
            foreach (string strColumn in new[] { "nTotalPageCount", "nCurrentPageStartNumber", "nCurrentPageLastNumber", "nTotalRowCount" })
                objPages.Columns.Add(strColumn);
            objPages.Rows.Add("2", "1", f_arrRows.Length.ToString(), (f_arrRows.Length + 1).ToString());
            objReply.Tables.Add("LUT").Columns.Add("MaxDateTime");
            objReply.Tables[2].Rows.Add("2026-12-11 15:30:00");
            return objReply;
        }
    }
}
