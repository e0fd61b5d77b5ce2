using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using Tests.SolveLia.EquityReports;
using Xunit;
using global::TickerPlant_Common;
using global::TickerPlant_Global;
using global::TickerPlant_QueryModule;
using global::TickerPlant_UI;

namespace Tests.TickerPlant_QueryModule
{
    /// <summary>
    /// The strategy report window, opened as the main program's EQ/Screener/Price Trends menu opens it (21 days, the
    /// price screener): it starts at NSE's equities and "CrossOver" and applies at once. It asks the data web service for the
    /// scrips whose price crossed over their 21 days average, and lists the scrips of the answer with their prices
    /// scaled from paise (LTP, moving average, previous close) and their keys. More days than the screener allows are
    /// refused before anything is asked.
    /// </summary>
    public class StrategyReportTests
    {
        [Fact]
        public void PriceTrends_AsksForTheScripsThatCrossedTheirAverageAndListsThem()
        {
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.OK))
            {
                tagInfoFeedRequestStructure l_stRequest = new tagInfoFeedRequestStructure();
                CFrmStrategyReport l_objReport = new CFrmStrategyReport(false, true, 21, 1);
                l_objReport.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    l_stRequest = f_stRequest;
                    f_objDataSet = Rows();
                };
                l_objReport.Show();
                Assert.Equal("NSE", FormFields.Get<ComboBox>(l_objReport, "m_TPComboBoxExchange").Text);
                Assert.Equal("EQ", FormFields.Get<ComboBox>(l_objReport, "m_TPComboBoxInstrument").Text);
                Assert.Equal("CrossOver ", FormFields.Get<ComboBox>(l_objReport, "m_TPComboBoxCondition").Text);
                Control l_objDays = FormFields.Get<Control>(l_objReport, "m_TextBoxNoOfDays");
                Assert.Equal("21", l_objDays.Text);
                // opened, it applies its screener at once
                DataGridView l_dgvGrid = FormFields.Get<DataGridView>(l_objReport, "m_dgvGridView");
                EquityReportsTestData.PumpUntil(() => l_dgvGrid.Rows.Count > 1);

                // the request: the strategy report's code, NSE's cash segment and its equities, crossover (1) over 21 days
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_STRATEGY_REPORT_MSG_CODE, l_stRequest.l_nMsgCode);
                Assert.Equal(4, l_stRequest.l_nSegmentId);
                Assert.Equal(1, l_stRequest.l_nInstrumentType);
                string l_strFilter = Encoding.ASCII.GetString(l_stRequest.l_btFilterCriteria);
                Assert.Contains("|1212=21|", l_strFilter);
                Assert.Contains("|1200=1|", l_strFilter);
                Assert.Equal("Price CrossOver 21 Day Average", FormFields.Get<Control>(l_objReport, "m_RichTextBoxConfig").Text);

                // the answer's scrips, their prices in rupees (paise / 100) and their keys
                Assert.Equal(2, l_dgvGrid.Rows.Count);
                int l_nRow = Enumerable.Range(0, 2).Single(i => EquityReportsTestData.Cell(l_dgvGrid, i, "sDescription") == "RELIANCE EQ");
                Assert.Equal("2500.50", EquityReportsTestData.Cell(l_dgvGrid, l_nRow, "nLTP"));
                Assert.Equal("2400.00", EquityReportsTestData.Cell(l_dgvGrid, l_nRow, "nMovAvg"));
                Assert.Equal("2450.00", EquityReportsTestData.Cell(l_dgvGrid, l_nRow, "nPrevClose"));
                Assert.Equal("120000", EquityReportsTestData.Cell(l_dgvGrid, l_nRow, "Volume"));
                Assert.Equal("4|1|2885|EQ|N", EquityReportsTestData.Cell(l_dgvGrid, l_nRow, "Key"));
                Assert.Equal("TCS EQ", EquityReportsTestData.Cell(l_dgvGrid, 1 - l_nRow, "sDescription"));
                Assert.Equal("3500.00", EquityReportsTestData.Cell(l_dgvGrid, 1 - l_nRow, "nLTP"));

                // more days than the screener allows: refused, nothing asked
                l_stRequest = new tagInfoFeedRequestStructure();
                l_objDays.Text = "301";
                WindowDriver.Click(l_objReport, "m_BtnApply");
                Assert.Contains("Maximum Allowed is 300 Days", l_objBoxes.Texts);
                EquityReportsTestData.Pump(300);
                Assert.Equal(0, l_stRequest.l_nMsgCode);
                l_objReport.Close();
            }
        }

        // With User Defined chosen, a click on the portfolio list offers the user's market watch portfolios, read from
        // the user's Portfolio\Market Watch folder (a portfolio saved as MYPF).
        [Fact]
        public void UserDefinedPortfolioListOffersTheSavedPortfolios()
        {
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);
            CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse { UserId = Encoding.ASCII.GetBytes("SRTEST\0") });
            string l_strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\SRTEST\Portfolio\Market Watch";
            Directory.CreateDirectory(l_strFolder);
            File.WriteAllText(l_strFolder + @"\MYPF.pf", "<MYPF></MYPF>");
            try
            {
                CFrmStrategyReport l_objReport = new CFrmStrategyReport(false, true, 21, 1);
                l_objReport.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) { f_objDataSet = Rows(); };
                l_objReport.Show();
                FormFields.Get<ToolStripMenuItem>(l_objReport, "m_MenuItemUserDefined").Checked = true;
                FormFields.Call(l_objReport, "m_TPComboBoxPortfolio_Click", null, EventArgs.Empty);
                Assert.Contains("MYPF", FormFields.Get<ComboBox>(l_objReport, "m_TPComboBoxPortfolio").Items.Cast<object>());
                l_objReport.Close();
            }
            finally
            {
                File.Delete(l_strFolder + @"\MYPF.pf");
            }
        }

        // The relation window, opened on a saved grouped relation as the report's relation button opens it (user id and
        // relation), keeps the relation (its group name holds the letters OR), shows its group name and its conditions,
        // and checks AND. R1 and R2 are saved by the report builder, the relation by the relation window's Add.
        [Fact]
        public void RelationWindowOpensASavedGroupedAndRelationAsItWasSaved()
        {
            const string USER = "RLTEST";
            File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Strategy\Strategy_Report.dat");
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            {
                CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, true, false);
                l_objBuilder.Show();
                FormFields.Get<TabControl>(l_objBuilder, "m_TabControlStrategyModule").SelectedTab = FormFields.Get<TabPage>(l_objBuilder, "m_TabPageReportBuilder");
                FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxReportStudyTypes").SelectedItem = "Relative Strength Index [RSI]";
                foreach (string l_strCondition in new[] { "RSI Entering OverBought Zone by Z%", "RSI Entering OverSold Zone by Z%" })
                {
                    FormFields.Get<ComboBox>(l_objBuilder, "m_ComboBoxReportRSIConditions").SelectedItem = l_strCondition;
                    WindowDriver.Click(l_objBuilder, "m_ButtonReportSaveCondition");
                }
                l_objBuilder.Close();

                CFrmStrategyRelation l_objRelation = new CFrmStrategyRelation(USER, "");
                l_objRelation.Show();
                FormFields.Get<TextBox>(l_objRelation, "m_TextBoxStrategyName").Text = "SORTED";
                FormFields.Get<TextBox>(l_objRelation, "m_TextBoxRelations").Text = "R1 AND R2";
                WindowDriver.Click(l_objRelation, "m_ButtonAdd");
                l_objRelation.Close();
                Assert.Empty(l_objBoxes.Texts);

                CFrmStrategyRelation l_objReopened = new CFrmStrategyRelation(USER, "SORTED(R1 AND R2)");
                l_objReopened.Show();
                Assert.Empty(l_objBoxes.Texts);
                Assert.Contains("SORTED(R1 AND R2)", FormFields.Get<ListBox>(l_objReopened, "m_ListBoxRelations").Items.Cast<object>());
                Assert.Equal("SORTED", FormFields.Get<TextBox>(l_objReopened, "m_TextBoxStrategyName").Text);
                Assert.Equal("R1 AND R2", FormFields.Get<TextBox>(l_objReopened, "m_TextBoxRelations").Text);
                Assert.True(FormFields.Get<RadioButton>(l_objReopened, "m_RBAnd").Checked);
                l_objReopened.Close();
            }
        }

        // The data web service's answer: NSE's equities (segment 4, instrument 1) that passed, prices in paise.
        private static DataSet Rows()
        {
            DataSet l_objSet = new DataSet();
            DataTable l_objTable = l_objSet.Tables.Add("Rows");
            foreach (string l_strColumn in new[] { "nSegmentId", "nInstrumentType", "nMsgTimeStamp", "nFTCode", "sSymbol", "sSeries", "nScripCode", "cMarketType", "Volume", "nLTP", "nMovAvg", "nPrevClose", "nPrevTradedVolume", "nPercentChange", "nPercentMovAvg" })
                l_objTable.Columns.Add(l_strColumn);
            l_objTable.Rows.Add("4", "1", "1450000000", "2885", "RELIANCE", "EQ", "2885", "N", "120000", "250050", "240000", "245000", "0", "2.06", "4.19");
            l_objTable.Rows.Add("4", "1", "1450000100", "11536", "TCS", "EQ", "11536", "N", "5000", "350000", "340000", "345000", "0", "1.45", "2.94");
            return l_objSet;
        }

        // A price filter pasted with a stray letter makes Apply fail; once the filter is put right, Apply asks again.
        [Fact]
        public void ApplyAfterAFailedApplyAsksAgain()
        {
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.OK))
            {
                int l_nRequests = 0;
                CFrmStrategyReport l_objReport = new CFrmStrategyReport(false, true, 21, 1);
                l_objReport.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    l_nRequests++;
                    f_objDataSet = Rows();
                };
                l_objReport.Show();
                DataGridView l_dgvGrid = FormFields.Get<DataGridView>(l_objReport, "m_dgvGridView");
                EquityReportsTestData.PumpUntil(() => l_dgvGrid.Rows.Count > 1);
                Assert.Equal(1, l_nRequests);

                Control l_objPrice = FormFields.Get<Control>(l_objReport, "m_TextBoxPriceFilter");
                l_objPrice.Text = "25O0";
                WindowDriver.Click(l_objReport, "m_BtnApply");
                EquityReportsTestData.Pump(300);
                Assert.Equal(1, l_nRequests);

                l_objPrice.Text = "2500";
                WindowDriver.Click(l_objReport, "m_BtnApply");
                EquityReportsTestData.PumpUntil(() => l_nRequests == 2);
                l_objReport.Close();
            }
        }

        // Typing in the grid selects the first scrip whose name starts with the typed text; after a pause a new search
        // starts from the top, so a scrip above the one found before is found too.
        [Fact]
        public void TypeToSearchAfterAPauseFindsAScripAboveTheLastMatch()
        {
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.OK))
            {
                CFrmStrategyReport l_objReport = new CFrmStrategyReport(false, true, 21, 1);
                l_objReport.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) { f_objDataSet = Rows(); };
                l_objReport.Show();
                DataGridView l_dgvGrid = FormFields.Get<DataGridView>(l_objReport, "m_dgvGridView");
                EquityReportsTestData.PumpUntil(() => l_dgvGrid.Rows.Count > 1);
                string l_strTop = EquityReportsTestData.Cell(l_dgvGrid, 0, "sDescription");
                string l_strBelow = EquityReportsTestData.Cell(l_dgvGrid, 1, "sDescription");

                l_dgvGrid.ClearSelection();
                FormFields.Call(l_objReport, "m_dgvGridView_KeyPress", l_dgvGrid, new KeyPressEventArgs(l_strBelow[0]));
                Assert.True(l_dgvGrid["sDescription", 1].Selected);
                EquityReportsTestData.Pump(1500);

                l_dgvGrid.ClearSelection();
                FormFields.Call(l_objReport, "m_dgvGridView_KeyPress", l_dgvGrid, new KeyPressEventArgs(l_strTop[0]));
                Assert.True(l_dgvGrid["sDescription", 0].Selected);
                l_objReport.Close();
            }
        }
    }
}
