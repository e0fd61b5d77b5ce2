using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MutualFund;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using Tests.SolveLia.EquityReports;
using Xunit;

namespace Tests.SolveLia.TickWatch
{
    // The tick watch (046: Markets > Tick Watch, CFrmScripWatch with form type 0): the main program hands it a scrip
    // (ShowInfoFromQuickWatch), the window asks the data web service for the scrip's ticks and shows them (identical
    // consecutive ticks folded into one row), then, named and subscribed by the main program, shows each new
    // touchline of that scrip on top; it refuses a scrip past the user's subscription limit. As a Market Movement (form type 1)
    // it makes the ticks into rows of the chosen period.
    public class TickWatchWindowTests
    {
        private static readonly string[] s_arrColumns = { "dtDateTime", "nBestBuyQty", "nBestBuyPrice", "nLTP", "nBestSellPrice", "nBestSellQty",
            frmUIBase.TERMINAL_COLUMN_NOPENING_PRICE, "nHighPrice", "nLowPrice", frmUIBase.TERMINAL_COLUMN_NCLOSING_PRICE, "Volume", "nOpenInterest", "TickVolume" };

        // The service's ticks, newest first.
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            DataTable objTicks = objDataSet.Tables.Add("Ticks");
            foreach (string strColumn in s_arrColumns)
                objTicks.Columns.Add(strColumn);
            objTicks.Rows.Add("11 Dec 2026 15:29:50", "100", "2500.00", "2500.50", "2501.00", "50", "2480.00", "2510.00", "2475.00", "2490.00", "12000", "0", "");
            objTicks.Rows.Add("11 Dec 2026 15:29:40", "100", "2500.00", "2500.50", "2501.00", "50", "2480.00", "2510.00", "2475.00", "2490.00", "12000", "0", "");
            objTicks.Rows.Add("11 Dec 2026 15:29:30", "80", "2498.00", "2499.00", "2500.00", "40", "2480.00", "2510.00", "2475.00", "2490.00", "11500", "0", "");
            return objDataSet;
        }

        // An NSE equity touchline (segment 4, instrument 1, code 1) as the NSE store hands it; prices in paise.
        private static CGeneralMessage Touchline(int f_nFTCode, int f_nLTP, int f_nVolume, DateTime f_dtTime)
        {
            CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = (int)(f_dtTime - new DateTime(1980, 1, 1)).TotalSeconds;
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes("RELIANCE").CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objTouchline.m_btSeries, 0);
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = 248000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = 251500;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = 247500;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_nLTP;
            objTouchline.m_nPreviousClosePrice = 249000;
            objTouchline.m_nTotalTradedQty = f_nVolume;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_nLTP - 50;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = 120;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_nLTP + 50;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = 60;
            return objTouchline;
        }

        // A scrip's first tick: a mutual fund scheme's NAV with its buy and sell prices (segment 28, HDF001), or a
        // contributor's forex spot rate with its bid and ask (segment 17, USDINRCOMP).
        private static CGeneralMessage FirstTick(int f_nSegmentId, DateTime f_dtTime)
        {
            CTickerPlantMsgHeader objHeader;
            CGeneralMessage objTick;
            if (f_nSegmentId == 28)
            {
                CTickerPlantMFTouchline objNAV = new CTickerPlantMFTouchline { m_nFTCode = 8001, m_nCurrentNAV = 452375, m_nBuyPrice = 447850, m_nSellPrice = 452375, m_nPriceMultiplier = 0.01 };
                Encoding.ASCII.GetBytes("HDF001").CopyTo(objNAV.m_btTPSchemeCode, 0);
                objHeader = objNAV.m_objTickerPlantMsgHeader;
                objTick = objNAV;
            }
            else
            {
                CLorvaDexTPContributorsFOREXTouchline objRate = new CLorvaDexTPContributorsFOREXTouchline { m_nFTCode = 2001, m_nPriceMultiplier = 0.0001, m_nBestBuyOrderPrice = 832100, m_nBestSellOrderPrice = 832200 };
                objRate.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice = 832150;
                Encoding.ASCII.GetBytes("USDINRCOMP").CopyTo(objRate.m_btCompositeSymbol, 0);
                objHeader = objRate.m_objLorvaDexMsgHeader;
                objTick = objRate;
            }
            objHeader.m_nSegmentId = f_nSegmentId;
            objHeader.m_nInstrumentType = 1;
            objHeader.m_nMsgCode = 1;
            objHeader.m_nMsgTimeStamp = (int)(f_dtTime - new DateTime(1980, 1, 1)).TotalSeconds;
            return objTick;
        }

        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void ShowsTheScripsTicksThenItsLiveTouchlinesAndRefusesAScripPastTheSubscriptionLimit()
        {
            // The user is entitled to NSE equities (segment 4, instrument 1).
            EquityReportsTestData.LogOnWith(4, 1);
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            List<string> objSubscribed = new List<string>();
            // The main program's subscription count: the limit, the keys subscribed, and their table.
            ArrayList objLimit = new ArrayList { 50, 0, new Hashtable() };
            using (CFrmScripWatch objForm = new CFrmScripWatch(0))
            {
                // As 046's OpenTickWatchForm wires it (the name and the subscription, from its key).
                objForm.GetEventBCastRequestEvnt += delegate { return objLimit; };
                objForm.GetEventSymbolDetailFromKey += delegate (CFrmScripWatch f_objWindow, string f_strKey)
                {
                    f_objWindow.Text = f_strKey == "4|1|2885|EQ|N" ? "Tick Watch : NSE - RELIANCE -EQ" : "?";
                };
                objForm.SendEventBCastRequestEvnt += delegate (CFrmScripWatch f_objWindow, string f_strKey) { objSubscribed.Add(f_strKey); };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    }
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                objForm.ShowInfoFromQuickWatch(4, 1, 1, "4|1|2885|EQ|N");
                PumpUntil(() => objSubscribed.Count == 1 && dgvGrid.Rows.Count == 2);

                // The request: the scrip's segment, instrument and key ('|' sent as '#').
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DAILY_MINUTE_DATA, objCodes[0]);
                Assert.StartsWith("|1073=4|1074=1|1003=500|", objFilters[0]);
                Assert.Contains("|1076=4#1#2885#EQ#N|", objFilters[0]);
                // The two identical ticks are one row (stamped with the older), with the volume traded since the tick after.
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("11 Dec 2026 15:29:40", Convert.ToString(dgvGrid.Rows[0].Cells["dtDateTime"].Value));
                Assert.Equal("2500.50", Convert.ToString(dgvGrid.Rows[0].Cells["nLTP"].Value));
                Assert.Equal("500", Convert.ToString(dgvGrid.Rows[0].Cells["TickVolume"].Value));
                Assert.Equal("2499.00", Convert.ToString(dgvGrid.Rows[1].Cells["nLTP"].Value));
                // Named and subscribed by the main program with the scrip's key.
                Assert.Equal("Tick Watch : NSE - RELIANCE -EQ", objForm.Text);
                Assert.Equal("4|1|2885|EQ|N", objSubscribed[0]);

                // The scrip's live touchline goes on top; another scrip's is not shown.
                DateTime dtNow = new DateTime(2026, 12, 11, 15, 30, 5);
                Assert.Equal(0, objForm.ProcessMessage(Touchline(2885, 250200, 12600, dtNow), 1));
                Assert.Equal(0, objForm.ProcessMessage(Touchline(2886, 99900, 500, dtNow), 1));
                Application.DoEvents();
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("11 Dec 2026 15:30:05", Convert.ToString(dgvGrid.Rows[0].Cells["dtDateTime"].Value));
                Assert.Equal("2502", Convert.ToString(dgvGrid.Rows[0].Cells["nLTP"].Value).TrimEnd('0').TrimEnd('.'));
                Assert.Equal("12600", Convert.ToString(dgvGrid.Rows[0].Cells["Volume"].Value));

                // The user's subscriptions are full (1 of 1, another scrip's): the scrip is refused with a message,
                // nothing is asked, and the window keeps its scrip.
                Hashtable objOther = new Hashtable();
                objOther["4|1|22|EQ|N"] = 1;
                objLimit[0] = 1;
                objLimit[1] = 1;
                objLimit[2] = objOther;
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    objForm.ShowInfoFromQuickWatch(4, 1, 1, "4|1|1594|EQ|N");
                    Assert.Contains(objBoxes.Texts, s => s.Contains("Maximum subscription limit exceeded"));
                }
                Assert.Single(objFilters);
                Assert.Equal(3, dgvGrid.Rows.Count);
            }
        }

        // A Market Movement (form type 1, daily) of a scrip that the service has no days for: its grid starts empty, and the
        // scrip's first tick opens today's row.
        [Theory]
        [InlineData(28, "28|1|8001|HDF001", "4523.75")]
        [InlineData(17, "17|1|2001|USDINRCOMP", "83.2150")]
        public void MarketMovementOfAScripWithNoDaysOpensTodaysRowFromItsFirstTick(int f_nSegmentId, string f_strKey, string f_strClose)
        {
            EquityReportsTestData.LogOnWith(28, 1, 17, 1);
            bool bSubscribed = false;
            using (CFrmScripWatch objForm = new CFrmScripWatch(1))
            {
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 50, 0, new Hashtable() }; };
                objForm.GetEventSymbolDetailFromKey += delegate { };
                objForm.SendEventBCastRequestEvnt += delegate { bSubscribed = true; };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = new DataSet();
                    DataTable objDays = f_objDataSet.Tables.Add("Days");
                    foreach (string strColumn in new[] { "dtDateTime", "nOpeningPrice", "nHighPrice", "nLowPrice", "nClosingPrice", "Volume", "TotalVolume", "nOpenInterest", "nBidRate", "nAskRate" })
                        objDays.Columns.Add(strColumn);
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                objForm.ShowInfoFromQuickWatch(f_nSegmentId, 1, 1, f_strKey);
                PumpUntil(() => bSubscribed);
                Assert.Equal(0, dgvGrid.Rows.Count);

                Assert.Equal(0, objForm.ProcessMessage(FirstTick(f_nSegmentId, new DateTime(2026, 12, 11, 15, 30, 5)), 1));
                Application.DoEvents();
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal(f_strClose, Convert.ToString(dgvGrid.Rows[0].Cells["nClosingPrice"].Value));
            }
        }
    }
}
