using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The bank (LAS) report (046: EQ > Bank Report): the user picks a criterion and a portfolio (the exchange-wide
    // ones the privileges allow, or a saved one) and applies; the window asks the data web service for the loan
    // against shares rates of those scrips and shows them, a page of 100 at a time.
    public class LASReportWindowTests
    {
        [Fact]
        public void ShowsTheRatesOfTheChosenPortfolioAndAsksForNoneWithoutOne()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            // The user's Market Watch portfolio folder, which the main program keeps (no portfolio saved in it).
            string strUser = "";
            CUIFunctions.GetUserId(ref strUser);
            System.IO.Directory.CreateDirectory(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUser + "\\Portfolio\\Market Watch");
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmLASReport objForm = new CFrmLASReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(0, new[] { "sCompanyName", "sISIN", "NSE_LTP", "LASPrice", "ScripCode" },
                        new[] { "HDFC Bank", "INE040A01034", "1712.40", "1198.65", "500180" },
                        new[] { "Infosys", "INE009A01021", "1530.10", "1071.05", "500209" });
                };
                objForm.m_objEventGetProfileData += delegate (System.Collections.ArrayList f_objKeys, CFrmLASReport f_objReport, ref System.Collections.ArrayList f_objPrivileged) { };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPPortfolioComboBox");
                ComboBox cmbCriteria = FormFields.Get<ComboBox>(objForm, "m_TPCriteriaComboBox");
                Pump(300);
                List<string> objPortfolios = new List<string>();
                foreach (object objItem in cmbPortfolio.Items)
                    objPortfolios.Add(Convert.ToString(objItem));
                Assert.Equal(new[] { "", "EQ", "NSEEQ", "BSEEQ" }, objPortfolios.ToArray());

                // Applied with no portfolio chosen: the window says so and asks for nothing.
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Please Select Profile" }, objBoxes.Texts.ToArray());
                }
                Pump(300);
                Assert.Empty(objRequests);

                // NSE's scrips, on the 52-week high/low average: all of them (1132=-1), both exchanges' prices.
                cmbCriteria.SelectedIndex = 1;
                cmbPortfolio.Text = "NSEEQ";
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_LAS_RATE_INFO, objRequests[0].l_nMsgCode);
                Assert.Equal("|1129=2|1131=1|1124=2|1132=-1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal("HDFC Bank", Cell(dgvGrid, 0, "sCompanyName"));
                Assert.Equal("1071.05", Cell(dgvGrid, 1, "LASPrice"));
                Assert.Equal("1 To 2 Of 2", FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text);
            }
        }
    }
}
