using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.MarketWideOpenPosition
{
    // The market-wide open position limit report (046: Derivatives > Market Wide Open Position). On opening it asks
    // the data web service for NSE's stock futures against their limits and shows them; applying a portfolio asks the
    // main program for the portfolio's keys (m_eventApplyPorfolioProfile fills m_objProfileKeyCollection) and shows
    // only the rows whose portfolio key is among them.
    public class MarketWideOpenPositionWindowTests
    {
        private static string Key(int f_nFTCode)
        {
            string strKey = "";
            CFrmMarketWideOpenPosition.CreateKey(4, 2, f_nFTCode, Encoding.ASCII.GetBytes("FUTSTK"), 0, Encoding.ASCII.GetBytes("XX"), ref strKey);
            return strKey;
        }

        // What the service answers: the scrips and their limits, each scrip's series, the reply's time stamps.
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objQuotes = objReply.Tables.Add("Quotes");
            DataTable objSeries = objReply.Tables.Add("Series");
            foreach (string strColumn in new[] { "sSymbol", "nMWPL", "nOpenInterest", "nPercentOfLimit", "PortFolioKey" })
                objQuotes.Columns.Add(strColumn);
            foreach (string strColumn in new[] { "Symbol", "ExpiryDate", "Key" })
                objSeries.Columns.Add(strColumn);
            object[][] arrScrips = { new object[] { "RELIANCE", 2885, "95000000", "61750000", "65.00" },
                                     new object[] { "INFY", 1594, "80000000", "20000000", "25.00" },
                                     new object[] { "TCS", 11536, "40000000", "38000000", "95.00" } };
            foreach (object[] arrScrip in arrScrips)
            {
                objQuotes.Rows.Add(arrScrip[0], arrScrip[2], arrScrip[3], arrScrip[4], Key((int)arrScrip[1]));
                objSeries.Rows.Add(arrScrip[0], "25DEC2025", Key((int)arrScrip[1]));
            }
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP);
            objStamps.Rows.Add("1449223200", "2025-12-03 10:00:00");
            return objReply;
        }

        [Fact]
        public void ShowsTheLimitsAndOnlyThePortfoliosScripsOnceOneIsApplied()
        {
            // The visual defaults 046 sets at log-on when the preferences hold none.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);

            List<string> objFilters = new List<string>();
            List<string> objPortfolios = new List<string>();
            using (CFrmMarketWideOpenPosition objForm = new CFrmMarketWideOpenPosition())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                // 046 looks the portfolio up and puts its stock futures' keys into the window: RELIANCE and TCS.
                objForm.m_eventApplyPorfolioProfile += delegate (CFrmMarketWideOpenPosition f_objWindow, string f_strPortfolio, ref ArrayList f_objKeys)
                {
                    objPortfolios.Add(f_strPortfolio);
                    f_objWindow.m_objProfileKeyCollection.Add(Key(2885), Key(2885));
                    f_objWindow.m_objProfileKeyCollection.Add(Key(11536), Key(11536));
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => objFilters.Count >= 1 && dgvGrid.DataSource != null);
                // Apply with no portfolio chosen ("-SELECT-") asks again and shows every scrip under its built-in columns.
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objFilters.Count >= 2 && dgvGrid.Rows.Count == 3 && Convert.ToString(dgvGrid.Rows[1].Cells["sSymbol"].Value) != "");
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MARKET_WIDE_OPEN_POSITION + " |1182=" + CUIFunctions.GetSegmentIdForString("NSE") + "|", objFilters[0]);
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("INFY", Convert.ToString(dgvGrid.Rows[1].Cells["sSymbol"].Value));
                Assert.Equal("25.00", Convert.ToString(dgvGrid.Rows[1].Cells["nPercentOfLimit"].Value));
                Assert.Contains("03-December-2025 10:00", Convert.ToString(objForm.Tag));

                // The user picks a portfolio and applies it.
                ComboBox cboPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                cboPortfolio.Items.Add("Heavyweights");
                cboPortfolio.SelectedItem = "Heavyweights";
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objFilters.Count >= 3 && dgvGrid.Rows.Count == 2);
                Assert.Equal(new[] { "Heavyweights" }, objPortfolios.ToArray());
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("RELIANCE", Convert.ToString(dgvGrid.Rows[0].Cells["sSymbol"].Value));
                Assert.Equal("TCS", Convert.ToString(dgvGrid.Rows[1].Cells["sSymbol"].Value));
                Assert.Equal("95.00", Convert.ToString(dgvGrid.Rows[1].Cells["nPercentOfLimit"].Value));
            }
        }

        // A fetch the service answers with nothing (046 hands the window an empty data set) leaves the grid empty
        // and the refresh running: the next minute's tick asks again.
        [Fact]
        public void AnEmptyReplyKeepsTheRefreshRunning()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objFilters = new List<string>();
            using (CFrmMarketWideOpenPosition objForm = new CFrmMarketWideOpenPosition())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = new DataSet();
                };
                objForm.Show();

                Timer objRefreshTimer = FormFields.Get<Timer>(objForm, "m_objRefreshTimer");
                WindowDriver.Wait(() => objFilters.Count >= 1 && objRefreshTimer.Enabled);
                Assert.Equal(0, FormFields.Get<DataGridView>(objForm, "m_dgvGridView").Rows.Count);
            }
        }
    }
}
