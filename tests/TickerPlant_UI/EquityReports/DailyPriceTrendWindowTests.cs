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
    // The daily price trend window (046: EQ > Quantitative Analysis > Price): on opening it asks the data web service
    // for the price trends of the first exchange the user may see, on exact dates, and shows them 100 rows a page.
    public class DailyPriceTrendWindowTests
    {
        [Fact]
        public void ShowsTheTrendsAHundredRowsAPage()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            List<string> objFilters = new List<string>();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDailyPriceTrend objForm = new CFrmDailyPriceTrend())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objRequests.Add(f_stRequest);
                    }
                    // 250 scrips; the reply's time is in seconds after 1 Jan 1980: 2 days and 9 hours later is 3 Jan 1980.
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    objRows.Columns.Add("Key");
                    objRows.Columns.Add("sSymbol");
                    objRows.Columns.Add("n5DayChange");
                    for (int i = 0; i < 250; i++)
                        objRows.Rows.Add("4|1|" + (1000 + i), "SCRIP" + i, (i * 0.5).ToString("0.00"));
                    DataTable objStamps = objReply.Tables.Add("Stamps");
                    objStamps.Columns.Add("nMsgTimeStamp");
                    objStamps.Rows.Add((2 * 86400 + 9 * 3600).ToString());
                    f_objDataSet = objReply;
                };
                objForm.m_eventGetGarnoTecNames += delegate (System.Collections.ArrayList f_objNames) { f_objNames.Add("SENSEX"); f_objNames.Add("BSE 100"); };
                string strPortfolio = null;
                objForm.m_eventApplyPorfolioProfile += delegate (CFrmDailyPriceTrend f_objForm, string f_strPortfolio, ref System.Collections.ArrayList f_objKeys)
                {
                    strPortfolio = f_strPortfolio;
                    f_objForm.m_objProfileKeyCollection["4|1|1003"] = null;
                    f_objForm.m_objProfileKeyCollection["4|1|1005"] = null;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                TextBox txtCounter = FormFields.Get<TextBox>(objForm, "m_TextBoxCounter");
                PumpUntil(() => objFilters.Count >= 1 && txtCounter.Text != "");

                // NSE, under the daily price trend message code (its date basis is checked below, on the user's Apply:
                // under Xvfb the focus may check the first radio button while the window opens).
                Assert.StartsWith("|10043=", objFilters[0]);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_DAILY_PRICE_TREND, objRequests[0].l_nMsgCode);
                Assert.Equal(4, objRequests[0].l_nSegmentId);
                Assert.Equal(1, objRequests[0].l_nInstrumentType);
                Assert.Equal("Quantitative Analysis - Price - LUT : 03-January-1980 IST", Convert.ToString(objForm.Tag));

                // 250 rows make three pages of (at most) 100.
                // The columns are those of the window's built-in profile.
                Assert.Equal("1 Of 3", txtCounter.Text);
                Assert.Equal(100, dgvGrid.Rows.Count);
                Assert.Equal("SCRIP0", Cell(dgvGrid, 0, "sSymbol"));
                FormFields.Call(objForm, "m_BtnNext_Click", null, EventArgs.Empty);
                Assert.Equal("2 Of 3", txtCounter.Text);
                Assert.Equal("SCRIP100", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("50.00", Cell(dgvGrid, 0, "n5DayChange"));

                // The last page holds the 50 left; Next there stays on it.
                FormFields.Call(objForm, "m_BtnLastPosition_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnNext_Click", null, EventArgs.Empty);
                Assert.Equal("3 Of 3", txtCounter.Text);
                Assert.Equal(50, dgvGrid.Rows.Count);
                Assert.Equal("SCRIP249", Cell(dgvGrid, 49, "sSymbol"));

                // BSE lists its indices as portfolios (046 hands the names); a chosen one keeps only the scrips that
                // 046 gives as its members, and the Apply asks for BSE on calendar dates.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text = "BSE";
                ComboBox cboPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                Assert.Equal(new[] { "#BSE 100.B", "#SENSEX.B" }, new[] { (string)cboPortfolio.Items[1], (string)cboPortfolio.Items[2] });
                cboPortfolio.SelectedIndex = 2;
                FormFields.Get<RadioButton>(objForm, "m_RadioBtnBasedOnCalendarDates").Checked = true;
                int nAsked = objFilters.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objFilters.Count > nAsked && txtCounter.Text == "1 Of 1");
                Assert.Equal("|10043=1|", objFilters[objFilters.Count - 1]);
                Assert.Equal(3, objRequests[objRequests.Count - 1].l_nSegmentId);
                Assert.Equal("#SENSEX.B", strPortfolio);
                Assert.Equal(new[] { "SCRIP3", "SCRIP5" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 1, "sSymbol") });
                Assert.Equal(2, dgvGrid.Rows.Count);
            }
        }

        [Fact]
        public void RefreshAsksAgainForTheMcxSxTrends()
        {
            LogOnWith(34, 3);   // MCX-SX equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmDailyPriceTrend objForm = new CFrmDailyPriceTrend())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    objRows.Columns.Add("Key");
                    objRows.Columns.Add("sSymbol");
                    objRows.Rows.Add("34|3|1001", "SCRIP0");
                    DataTable objStamps = objReply.Tables.Add("Stamps");
                    objStamps.Columns.Add("nMsgTimeStamp");
                    objStamps.Rows.Add("86400");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                TextBox txtCounter = FormFields.Get<TextBox>(objForm, "m_TextBoxCounter");
                PumpUntil(() => objRequests.Count >= 1 && txtCounter.Text != "");
                Assert.Equal(34, objRequests[0].l_nSegmentId);

                // Refresh from the menu asks again for MCX-SX, as Apply does.
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_RefreshToolStripMenuItem_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal(new[] { 34, 3 }, new[] { objRequests[objRequests.Count - 1].l_nSegmentId, objRequests[objRequests.Count - 1].l_nInstrumentType });
            }
        }
    }
}
