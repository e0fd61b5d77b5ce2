using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.GetQuotes
{
    // The Get Quote window (046: Markets > Get Quote). 046 opens it empty; the user asks for a scrip
    // (DataNeededForGetQuote raises m_eventProcessGetQuoteInfo, whose 046 handler takes the key and hands the window the
    // store's touchline of it) and 046 then hands it every touchline through ProcessMessage: those of its scrip build
    // and refresh the layout of the scrip's kind, others are left.
    public class GetQuotesWindowTests
    {
        // An NSE equity touchline (EQ, normal market); prices in paise.
        private static TickerPlant_NSE.CTickerPlantNSEEQTouchline Touchline(int f_nFTCode, string f_strSymbol, int f_nLtp, int f_nBid, int f_nBidQty, int f_nAsk, int f_nAskQty)
        {
            TickerPlant_NSE.CTickerPlantNSEEQTouchline objTouchline = new TickerPlant_NSE.CTickerPlantNSEEQTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objTouchline.m_btSeries, 0);
            objTouchline.m_btMarketType = (byte)'N';
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = 248000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = 252000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = 247000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_nLtp;
            objTouchline.m_nPreviousClosePrice = 250000;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_nBid;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = f_nBidQty;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_nAsk;
            objTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = f_nAskQty;
            return objTouchline;
        }

        private static ListViewItem.ListViewSubItem Value(ListView f_objList, string f_strRow) { return f_objList.Items[f_strRow].SubItems[1]; }

        [Fact]
        public void ShowsTheAskedScripsTouchlinesInTheNSEEquityLayout()
        {
            string strKey = "";
            TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
            List<string> objDeleted = new List<string>();
            WindowDriver.SetVisualDefaults();
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            // As 046's menu handler opens it (CMDITerminalApp.GetQuoteAndDefaultWorkSpaces.cs): no scrip yet.
            using (CFrmGetQuotes objForm = new CFrmGetQuotes())
            {
                // 046's handler (ProcessGetQuoteInfo): the window takes the key and the store's touchline of it.
                objForm.m_eventProcessGetQuoteInfo += delegate(CFrmGetQuotes f_objWindow, string f_strKey, object f_objDataInfo)
                {
                    f_objWindow.KeyInfo = f_strKey;
                    Assert.Equal(0, f_objWindow.ProcessMessage(Touchline(2885, "RELIANCE", 251000, 250900, 100, 251100, 200), 0));
                };
                objForm.BcastDeleteRequestevent += delegate(string[] f_arrKeys, short f_nType) { objDeleted.AddRange(f_arrKeys); };
                objForm.KeyInfo = "";
                objForm.ContractTypeInfo = 0;
                objForm.Show();
                Application.DoEvents();
                ListView objList = FormFields.Get<ListView>(objForm, "m_ListViewGetQuotes");

                objForm.DataNeededForGetQuote(strKey, 0, null);
                Assert.Equal("2510.00", Value(objList, "LTP").Text);
                Assert.Equal("10.00", Value(objList, "NetChg").Text);
                Assert.Equal("0.40", Value(objList, "%Chg").Text);
                Assert.Equal("2509.00", Value(objList, "Bid").Text);
                Assert.Equal("2511.00", Value(objList, "Ask").Text);

                // An update of the scrip (down a tick), then another scrip's touchline, which is left.
                Assert.Equal(0, objForm.ProcessMessage(Touchline(2885, "RELIANCE", 249500, 249400, 300, 249600, 50), 1));
                Assert.Equal(0, objForm.ProcessMessage(Touchline(1594, "INFY", 150000, 149900, 10, 150100, 10), 1));
                Assert.Equal("2495.00", Value(objList, "LTP").Text);
                Assert.Equal(CUIConstants.Terminal_MarketWatch_Default_DownTickColor, Value(objList, "LTP").ForeColor);
                Assert.Equal("-5.00", Value(objList, "NetChg").Text);
                Assert.Equal("-0.20", Value(objList, "%Chg").Text);
                Assert.Equal("300", Value(objList, "Bid Qty").Text);
                Assert.Equal("2494.00", Value(objList, "Bid").Text);
                Assert.Equal("2496.00", Value(objList, "Ask").Text);
                Assert.Equal("50", Value(objList, "Ask Qty").Text);
                Assert.Equal("2500.00", Value(objList, "Close").Text);

                // Closing the window gives up the scrip it subscribed.
                objForm.Close();
                Assert.Equal(new[] { strKey }, objDeleted.ToArray());
            }
        }
    }
}
