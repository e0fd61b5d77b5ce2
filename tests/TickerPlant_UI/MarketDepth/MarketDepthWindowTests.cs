/*
 * Drives the market depth window directly with messages built in the test. The first test sends a
 * BSE equity picture for one scrip, then broadcasts of that scrip and of another. The second sends
 * an NSE touchline, resets the window, then sends an MCX one. Picture builds each BSE message with
 * five bid and ask levels 50 paise apart from a given best bid, and Cell and Label read the list
 * view and control text the window shows. Each test sets the window's key, builds columns for the
 * segment, feeds ProcessMessage and pumps messages before checking the formatted text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.MarketDepth
{
    // The market depth window (046: Markets > Market Depth, with a market watch row chosen): 046 builds it with the
    // depth preferences and the row's key, builds its columns for the segment and hands it the store's market picture
    // of the scrip (ProcessBSEEQMarketPictureScrip -> ProcessMessage), then every broadcast. Those of its scrip fill
    // the five bid and ask rows and the labels; those of another scrip are left.
    public class MarketDepthWindowTests
    {
        // A BSE equity market picture (segment 3, instrument type 1, message code 1); prices in paise.
        private static CTickerPlantBSEEQMarketPictureInfo Picture(int f_nFTCode, int f_nLTP, int f_nBestBid, int f_nBidQty)
        {
            // The OHLC, previous close, volume, totals, last trade quantity and weighted average
            // stay fixed, so only the LTP and the depth vary between calls.
            CTickerPlantBSEEQMarketPictureInfo objPicture = new CTickerPlantBSEEQMarketPictureInfo();
            objPicture.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
            objPicture.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objPicture.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            CTickerPlantBSEEQMarketPictureDetail objDetail = objPicture.m_objTickerPlantBSEEQMarketPictureDetail;
            // The FT code is what sets the window's scrip (101) apart from another (102) below;
            // scrip code 500325, id and group show in the title.
            objDetail.m_nFTCode = f_nFTCode;
            objDetail.m_nScripCode = 500325;
            Encoding.ASCII.GetBytes("RELIANCE").CopyTo(objDetail.m_btScripId, 0);
            Encoding.ASCII.GetBytes("A").CopyTo(objDetail.m_btGroupName, 0);
            objDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate = 248000;
            objDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate = 252000;
            objDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate = 247000;
            objDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate = f_nLTP;
            objDetail.m_nPreviousCloseRate = 250000;
            objDetail.m_nTradedVolume = 12000;
            objDetail.m_nTotalBuyQty = 900;
            objDetail.m_nTotalSellQty = 700;
            objDetail.m_nLastTradeQty = 25;
            objDetail.m_nWeightedAverage = 249550;
            // Example with best bid 250900 and quantity 100: level 0 bids 250900 x 100 and asks
            // 251000 x 40, and level 4 bids 250700 x 140 and asks 251200 x 44.
            for (int nLevel = 0; nLevel < 5; nLevel++)
            {
                objDetail.m_objTickerPlantBSEEQBestBuySell[nLevel].m_nBuyRate = f_nBestBid - nLevel * 50;
                objDetail.m_objTickerPlantBSEEQBestBuySell[nLevel].m_nBuyQty = f_nBidQty + nLevel * 10;
                objDetail.m_objTickerPlantBSEEQBestBuySell[nLevel].m_nSellRate = f_nBestBid + 100 + nLevel * 50;
                objDetail.m_objTickerPlantBSEEQBestBuySell[nLevel].m_nSellQty = 40 + nLevel;
            }
            return objPicture;
        }

        /// <summary>
        /// Reads one sub-item of a row in the named list view; sub-item 0 is the row's first
        /// column.
        /// </summary>
        private static string Cell(CFrmMarketDepth f_objForm, string f_strList, int f_nRow, int f_nCell)
        {
            return FormFields.Get<ListView>(f_objForm, f_strList).Items[f_nRow].SubItems[f_nCell].Text;
        }

        /// <summary>
        /// Typed as Control, so it reads the text of any named control field.
        /// </summary>
        private static string Label(CFrmMarketDepth f_objForm, string f_strName)
        {
            return FormFields.Get<Control>(f_objForm, f_strName).Text;
        }

        [Fact]
        public void ShowsItsScripsBidsAsksAndFiguresAndLeavesOtherScrips()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("md04\0\0\0\0");
            string strKey = "";
            // Made from the same segment 3, instrument type 1 and code 101 as the pictures, so the
            // first picture and the 101 broadcast match the window's key.
            CBSEEQMarketPictureInfo.CreateKey(3, 1, 101, ref strKey);

            // As 046's l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI opens it for the market watch's row.
            using (CFrmMarketDepth objForm = new CFrmMarketDepth(stLogOn))
            {
                // Levels, order display, precision and bid/ask highlighting come from the shared
                // CUIFunctions settings.
                objForm.MarketDepthLevels = CUIFunctions.MarketDepthLevels;
                objForm.IsShowOrder = CUIFunctions.ShowOrder;
                objForm.IsMarketDepthPrecision = CUIFunctions.MarketDepthPrecision;
                objForm.IsMarketDepthHighlightBidAsk = CUIFunctions.MarketDepthHighlightBidAsk;
                objForm.TempKeyInfo = strKey;
                // Empty handlers take the picture-change and z-order events; the test watches
                // neither.
                objForm.OnUIPictureChangeEvent += delegate(object f_objWindow) { };
                objForm.MDIChildrenZOrderChangeEvent += delegate(object f_objWindow) { };
                // Columns are built for segment 3, the pictures' segment, before the first
                // ProcessMessage.
                objForm.AddColumnsInListView(3);
                // The first picture is passed with 0 and later broadcasts with 1; each call is
                // expected to return 0.
                Assert.Equal(0, objForm.ProcessMessage(Picture(101, 251000, 250900, 100), 0));
                // Show, then DoEvents, lets the window handle its queued messages before anything
                // is read.
                objForm.Show();
                Application.DoEvents();

                Assert.Equal(strKey, objForm.KeyInfo);
                // Five rows, one per level the picture carries.
                Assert.Equal(5, FormFields.Get<ListView>(objForm, "m_ListViewBid").VirtualListSize);
                Assert.Equal("100", Cell(objForm, "m_ListViewBid", 0, 0));
                // Prices are paise shown with two decimals: 250900 reads 2509.00, and level 1 at
                // 250850 reads 2508.50.
                Assert.Equal("2509.00", Cell(objForm, "m_ListViewBid", 0, 1));
                Assert.Equal("2508.50", Cell(objForm, "m_ListViewBid", 1, 1));
                // The ask list holds price in column 0 and quantity in column 1, the reverse of
                // the bid list: 251000 at level 0, and 44 (40 + 4) at level 4.
                Assert.Equal("2510.00", Cell(objForm, "m_ListViewAsk", 0, 0));
                Assert.Equal("44", Cell(objForm, "m_ListViewAsk", 4, 1));
                Assert.Equal("2510.00", Label(objForm, "m_LabelLTPPrice"));
                Assert.Equal("2500.00", Label(objForm, "m_LabelClosePrice"));
                // Net change is LTP less previous close, 2510.00 - 2500.00 = 10.00, and 10 / 2500
                // x 100 gives 0.40 percent.
                Assert.Equal("10.00", Label(objForm, "m_LabelNetChange"));
                Assert.Equal("0.40", Label(objForm, "m_LabelPercentageChange"));
                Assert.Equal("12000", Label(objForm, "m_LabelVolumeValue"));
                Assert.Equal("900", Label(objForm, "m_LabelTBQ"));
                Assert.Equal("25", Label(objForm, "m_LabelATPOrWARVal"));          // its caption is LTQ
                // The weighted average 249550 paise reads 2495.50.
                Assert.Equal("2495.50", Label(objForm, "m_LabelWAPOrPerChgInOIVal"));   // ATP
                Assert.Equal("Market Depth - RELIANCE 500325 A", objForm.Text);

                // A broadcast of the scrip: the rows and labels move.
                Assert.Equal(0, objForm.ProcessMessage(Picture(101, 249000, 248900, 300), 1));
                // The broadcast's best bid 248900 x 300 replaces row 0, and an LTP of 2490.00
                // against 2500.00 gives -10.00.
                Assert.Equal("300", Cell(objForm, "m_ListViewBid", 0, 0));
                Assert.Equal("2489.00", Cell(objForm, "m_ListViewBid", 0, 1));
                Assert.Equal("-10.00", Label(objForm, "m_LabelNetChange"));

                // A broadcast of another scrip is left.
                Assert.Equal(0, objForm.ProcessMessage(Picture(102, 150000, 149900, 7), 1));
                // Code 102 is not the window's scrip, so row 0 and the LTP keep the values of the
                // 101 broadcast.
                Assert.Equal("300", Cell(objForm, "m_ListViewBid", 0, 0));
                Assert.Equal("2490.00", Label(objForm, "m_LabelLTPPrice"));
            }
        }

        // RELIANCE's NSE touchline (with its total and 20-level buy and sell quantities), then GOLD (MCX) chosen in
        // the window's own search, as 046's f_objFrmMarketDepth_m_eventProcessMktDepthOnSymbolSearch hands it over.
        [Fact]
        public void ShowsNSETotalsThenMCXLadderAndTitle()
        {
            WindowDriver.SetVisualDefaults();
            // An NSE touchline on segment 4 that carries only what the totals labels need, with
            // the total and 20-level quantities set equal.
            TickerPlant_NSE.CTickerPlantNSEEQTouchline objNSE = new TickerPlant_NSE.CTickerPlantNSEEQTouchline();
            objNSE.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objNSE.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objNSE.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objNSE.m_nFTCode = 2885;
            objNSE.m_btSeries = Encoding.ASCII.GetBytes("EQ\0");
            objNSE.m_btMarketType = (byte)'N';
            objNSE.m_nTotalBuyQty = 350000;
            objNSE.m_nTotalSellQty = 410000;
            objNSE.m_nTBQ20 = 350000;
            objNSE.m_nTAQ20 = 410000;
            // The MCX touchline on segment 2 with five bid levels 50 apart from 7612000 and
            // volumes 3 to 7; its symbol GOLD heads the title.
            TickerPlant_MCX.CTickerPlantMCXTouchline objMCX = new TickerPlant_MCX.CTickerPlantMCXTouchline();
            objMCX.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
            objMCX.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objMCX.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objMCX.m_nFTCode = 234230;
            objMCX.m_nIdentifierOfTheUnderlying = 114;
            objMCX.m_nMCXContractExpiry = 1801353600;
            Encoding.ASCII.GetBytes("XX").CopyTo(objMCX.m_btMCXOptionType, 0);
            Encoding.ASCII.GetBytes("GOLD").CopyTo(objMCX.m_btMCXSymbol, 0);
            objMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = 7612300;
            for (int nLevel = 0; nLevel < 5; nLevel++)
            {
                objMCX.m_objTickerPlantMCXBestBid[nLevel].m_nBestBidRate = 7612000 - nLevel * 50;
                objMCX.m_objTickerPlantMCXBestBid[nLevel].m_nBestBidVolume = 3 + nLevel;
            }
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("md65\0\0\0\0");
            using (CFrmMarketDepth objForm = new CFrmMarketDepth(stLogOn))
            {
                objForm.OnUIPictureChangeEvent += delegate(object f_objWindow) { };
                objForm.MDIChildrenZOrderChangeEvent += delegate(object f_objWindow) { };
                // The key comes from CFrmTimeSales.GetKeyInfoForWindowMessages, the same helper
                // used for the MCX message below.
                objForm.TempKeyInfo = CFrmTimeSales.GetKeyInfoForWindowMessages(objNSE);
                objForm.AddColumnsInListView(4);
                Assert.Equal(0, objForm.ProcessMessage(objNSE, 0));
                objForm.Show();
                Application.DoEvents();
                // Each of the four totals labels shows its touchline figure as it stands, with no
                // decimals.
                Assert.Equal(new[] { "350000", "410000", "350000", "410000" }, new[] { Label(objForm, "m_LabelTBQ"), Label(objForm, "m_LabelTAQ"), Label(objForm, "m_LabelTBQ20"), Label(objForm, "m_LabelTAQ20") });

                // The window is reset before taking the MCX scrip; both KeyInfo and TempKeyInfo
                // then get the MCX key, and columns are rebuilt for segment 2.
                objForm.DeInitializeMarketDepth();
                objForm.KeyInfo = objForm.TempKeyInfo = CFrmTimeSales.GetKeyInfoForWindowMessages(objMCX);
                objForm.AddColumnsInListView(2);
                Assert.Equal(0, objForm.ProcessMessage(objMCX, 0));
                Application.DoEvents();
                // Segment 2 gives the bid list two columns.
                Assert.Equal(2, FormFields.Get<ListView>(objForm, "m_ListViewBid").Columns.Count);
                Assert.Equal("7", Cell(objForm, "m_ListViewBid", 4, 0));
                // Level 4 is 7612000 - 4 x 50 = 7611800, shown as 76118.00, with volume 3 + 4 = 7.
                Assert.Equal("76118.00", Cell(objForm, "m_ListViewBid", 4, 1));
                Assert.StartsWith("Market Depth - GOLD 31JAN2027", objForm.Text);
            }
        }
    }
}
