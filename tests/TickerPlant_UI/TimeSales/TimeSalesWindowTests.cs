using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.TimeSales
{
    // The time and sales window (046: Markets > Time & Sales). 046 opens it for the cash market, the window is given
    // the scrip's key and 046 pumps every touchline into ProcessMessage: those of the scrip refresh the price labels,
    // and each rise in traded volume becomes a tick row on top, a BUY when the price did not fall, a SELL otherwise,
    // with the buy and sell counts and volumes summed.
    public class TimeSalesWindowTests
    {
        // An NSE equity touchline of RELIANCE (2885, EQ, normal market); prices in paise.
        internal static TickerPlant_NSE.CTickerPlantNSEEQTouchline Reliance(int f_nFTCode, int f_nTime, int f_nLtp, int f_nVolume)
        {
            TickerPlant_NSE.CTickerPlantNSEEQTouchline objTouchline = new TickerPlant_NSE.CTickerPlantNSEEQTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_nTime;
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes("RELIANCE").CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objTouchline.m_btSeries, 0);
            objTouchline.m_btMarketType = (byte)'N';
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = 248000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = 252000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = 247000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_nLtp;
            objTouchline.m_nPreviousClosePrice = 250000;
            objTouchline.m_nTotalTradedQty = f_nVolume;
            return objTouchline;
        }

        private static string Label(Form f_objForm, string f_strName) { return FormFields.Get<Label>(f_objForm, f_strName).Text; }

        [Fact]
        public void ShowsTheScripsTicksAsBuysAndSellsNewestFirst()
        {
            const int nTime = 1449223200;   // 03-Dec-2025 10:00 (seconds from 1980)
            // As 046 opens it from the menu: no scrip yet, the cash market, no tick volume filter.
            using (CFrmTimeSales objForm = new CFrmTimeSales(" ", 1, " ", 0, 0))
            {
                objForm.Show();
                Application.DoEvents();
                string strKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                objForm.KeyInfo = strKey;

                Assert.Equal(0, objForm.ProcessMessage(Reliance(2885, nTime, 251000, 1000), 1));
                Assert.Equal(0, objForm.ProcessMessage(Reliance(2885, nTime + 5, 251500, 1500), 1));   // up: a buy of 500
                Assert.Equal(0, objForm.ProcessMessage(Reliance(2885, nTime + 9, 250500, 1800), 1));   // down: a sell of 300
                // Another scrip's touchline and a stale one (older than the last) are left out.
                Assert.Equal(0, objForm.ProcessMessage(Reliance(1594, nTime + 10, 150000, 9000), 1));
                Assert.Equal(0, objForm.ProcessMessage(Reliance(2885, nTime + 1, 240000, 5000), 1));

                Assert.Equal("2505.00", Label(objForm, "m_labelLTPValue"));
                Assert.Equal("5.00", Label(objForm, "m_labelNetChangeValue"));
                Assert.Equal("0.20", Label(objForm, "m_labelPercentChangeValue"));
                Assert.Equal("1800", Label(objForm, "m_labelTotalTradedVolume"));
                Assert.Equal("2", Label(objForm, "m_labelTotalBuyCountValue"));
                Assert.Equal("1500", Label(objForm, "m_labelTotalBuyVolumeValue"));
                Assert.Equal("1", Label(objForm, "m_labelTotalSellCountValue"));
                Assert.Equal("300", Label(objForm, "m_labelTotalSellVolumeValue"));

                DataTable objTicks = ((DataSet)FormFields.Get<DataSet>(objForm, "m_objDataSet")).Tables[0];
                Assert.Equal(3, objTicks.Rows.Count);
                Assert.Equal("SELL", objTicks.Rows[0]["BUY_SELL_INDICATOR"].ToString());
                Assert.Equal(2505.0, (double)objTicks.Rows[0]["nLastTradedPrice"]);
                Assert.Equal(300.0, (double)objTicks.Rows[0][frmUIBase.TERMINAL_COLUMN_NDIFF_IN_VOLUME]);
                Assert.Equal("BUY", objTicks.Rows[1]["BUY_SELL_INDICATOR"].ToString());
                Assert.Equal(500.0, (double)objTicks.Rows[1][frmUIBase.TERMINAL_COLUMN_NDIFF_IN_VOLUME]);
                Assert.Equal(1000.0, (double)objTicks.Rows[2][frmUIBase.TERMINAL_COLUMN_NDIFF_IN_VOLUME]);
                // The grid shows them under the window's built-in columns.
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("SELL", Convert.ToString(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_BUY_SELL_INDICATOR].Value));
                Assert.Equal("BUY", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_BUY_SELL_INDICATOR].Value));
            }
        }

        // Markets > Time & Sales opened with no market watch active (046's CMDITerminalApp.ReconnectionAndEventTracker.cs passes the constants) and its
        // history load ended (CallBackOnMainThread): a trade of 7 shows in the grid.
        [Fact]
        public void StandaloneWindowShowsItsTrades()
        {
            const int nTime = 1449223200;
            using (CFrmTimeSales objForm = new CFrmTimeSales(" ", CCommonConstants.MARKET_SEGMENT_CASH, " ", CCommonConstants.PORTFOLIO_NOT_SELECTED, CCommonConstants.NOT_FROM_MARKET_WATCH))
            {
                objForm.Show();
                Application.DoEvents();
                string strKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                objForm.KeyInfo = strKey;
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Func<string> objTop = () => dgvGrid.Rows.Count == 0 ? "" : Convert.ToString(dgvGrid.Rows[0].Cells["nTradedVolume"].Value);
                objForm.ProcessMessage(Reliance(2885, nTime, 251000, 1000), 1);
                objForm.CallBackOnMainThread();
                objForm.ProcessMessage(Reliance(2885, nTime + 5, 251500, 1007), 1);
                Assert.Equal("1007", objTop());
            }
        }
    }
}
