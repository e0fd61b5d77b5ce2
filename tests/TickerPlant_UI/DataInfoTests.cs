using System;
using System.Collections;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_ICEX;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The market watch and depth rows of the UI library, filled as the main program fills them: an NSE broadcast
    // goes into the NSE part's store (CNSEDataInfo), BroadCastApp reads the scrip's touchline back from it and hands
    // it to the window, whose row (CMarketWatchDataInfo / CMarketDepthDataInfo) copies it; the market watch keeps
    // its rows under the key the part's CreateKey builds.
    public class DataInfoTests
    {
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header()
        {
            return new tagInfoFeedMsgHeader { SegmentId = 4, InstrumentType = 1, MsgCode = 1, MsgVersion = new byte[12] };
        }

        private static tagInfoFeedNSEEQBestBuySell Level(int f_nBid, int f_nAsk)
        {
            return new tagInfoFeedNSEEQBestBuySell { BestBuyOrderPrice = f_nBid, BestBuyOrderQty = 10, BestSellOrderPrice = f_nAsk, BestSellOrderQty = 20 };
        }

        // Reads the scrip's stored touchline back from the part's store, as BroadCastApp does before it hands it on.
        private static CTickerPlantNSEEQTouchline Stored(CNSEDataInfo f_objNSEDataInfo, int f_nFTCode)
        {
            CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
            Assert.Equal(0, f_objNSEDataInfo.GetNSEEQTouchlineRecord(f_nFTCode, Bytes("EQ", 3), (byte)'N', objTouchline));
            return objTouchline;
        }

        [Fact]
        public void EquityTouchlineRowIsReadBackUnderTheMarketWatchKey()
        {
            CNSEDataInfo objNSEDataInfo = new CNSEDataInfo();
            Hashtable objMarketPictureHash = new Hashtable();
            foreach (int nLTP in new int[] { 152000, 152500 })
            {
                tagInfoFeedNSEEQTouchline st = new tagInfoFeedNSEEQTouchline
                {
                    InfoFeedMsgHeader = Header(), FTCode = 1594, Symbol = Bytes("INFY", 11), Series = Bytes("EQ", 3), MarketType = (byte)'N',
                    InfoFeedNSEEQBestBuySell = Level(nLTP - 5, nLTP + 5), LastTradedPrice = nLTP, PreviousClosePrice = 150000, TotalTurnover = 98760,
                    InfoFeedNSEEQOHLC = new tagInfoFeedNSEEQOHLC { OpeningPrice = 151000, HighPrice = 153000, LowPrice = 150500, ClosingPrice = nLTP }
                };
                CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
                Assert.Equal(0, objNSEDataInfo.ConvertStructToClassInfo(st, objTouchline));
                Assert.Equal(0, objNSEDataInfo.AddOrUpdateNSEEQTouchlineInfo(objTouchline));

                CTickerPlantNSEEQTouchline objStored = Stored(objNSEDataInfo, 1594);
                // BroadCastApp puts the scrip master's symbol on the touchline before it hands it on.
                Buffer.BlockCopy(Bytes("INFY", 11), 0, objStored.m_btSymbol, 0, 11);
                string strKey = "";
                CNSEEQTouchlineDetail.CreateKey(objStored.m_objTickerPlantMsgHeader.m_nSegmentId, objStored.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                objStored.m_nFTCode, objStored.m_btSeries, objStored.m_btMarketType, ref strKey);
                CMarketWatchDataInfo objRow = new CMarketWatchDataInfo();
                objRow.CopyFrom(objStored);
                objMarketPictureHash[strKey] = objRow;
            }

            Assert.Single(objMarketPictureHash);
            CMarketWatchDataInfo objRead = (CMarketWatchDataInfo)objMarketPictureHash["4|1|1594|EQ|N"];
            Assert.Equal(152500, objRead.m_nLastTradeRate);
            Assert.Equal(152500, objRead.m_nCloseRate);
            Assert.Equal(150000, objRead.m_nPreviousCloseRate);
            Assert.Equal(153000, objRead.m_nHighRate);
            // No month high is carried into the month's first session: today's high is the month's.
            Assert.Equal(153000, objRead.m_nMonthHighPrice);
            Assert.Equal(152495, objRead.m_objBestBuySell[0].m_nBuyRate);
            Assert.Equal(20, objRead.m_objBestBuySell[0].m_nSellQty);
            Assert.Equal(9876.0, objRead.m_nTotalTurnover);
            Assert.Equal(1, objRead.m_nMsgType);
            Assert.Equal(4, objRead.m_objLorvaDexMsgHeader.m_nSegmentId);
            // The row's caption is "SYMBOL SERIES" for the common series.
            Assert.Equal("INFY EQ", Encoding.ASCII.GetString(objRead.m_btSymbolInfo));
            Assert.Equal("EQ", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btGroupName));
        }

        // The depth row is internal to the library (only its depth window holds one), so it is reached by reflection.
        private static object Field(object f_objTarget, string f_strName)
        {
            return f_objTarget.GetType().GetField(f_strName).GetValue(f_objTarget);
        }

        [Fact]
        public void TwentyLevelDepthUpdateReplacesTheDepthRow()
        {
            CNSEDataInfo objNSEDataInfo = new CNSEDataInfo();
            Type typDepth = typeof(CMarketWatchDataInfo).Assembly.GetType("TickerPlant_UI.CMarketDepthDataInfo");
            object objDepth = Activator.CreateInstance(typDepth);
            foreach (int nBase in new int[] { 100000, 200000 })
            {
                tagInfoFeedNSEEQBestBuySell[] arrExtended = new tagInfoFeedNSEEQBestBuySell[19];
                for (int nLevel = 0; nLevel < 19; nLevel++)
                {
                    arrExtended[nLevel] = Level(nBase - 5 * (nLevel + 1), nBase + 5 * (nLevel + 1));
                }
                tagInfoFeedNSEEQMD20Touchline st = new tagInfoFeedNSEEQMD20Touchline
                {
                    InfoFeedMsgHeader = Header(), FTCode = 1594, Symbol = Bytes("INFY", 11), Series = Bytes("EQ", 3), MarketType = (byte)'N',
                    InfoFeedNSEEQBestBuySell = Level(nBase, nBase + 1), InfoFeedNSEEQBestBuySellExtended = arrExtended, LastTradedPrice = nBase,
                    TotalTradedQty = 5000, TBQ20 = 700, TAQ20 = 900, InfoFeedNSEEQOHLC = new tagInfoFeedNSEEQOHLC { ClosingPrice = nBase }
                };
                CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
                Assert.Equal(0, objNSEDataInfo.ConvertStructToClassInfo(st, objTouchline));
                Assert.Equal(0, objNSEDataInfo.AddOrUpdateNSEEQTouchlineInfo(objTouchline));
                CTickerPlantNSEEQTouchline objStored = Stored(objNSEDataInfo, 1594);
                // The scrip's price band (DPR) comes with its additional info, as text shorter than its 24 bytes.
                Buffer.BlockCopy(Bytes("1450.00-1780.00", 24), 0, objStored.m_btDPRRating, 0, 24);
                typDepth.GetMethod("CopyFrom", new Type[] { typeof(CTickerPlantNSEEQTouchline) }).Invoke(objDepth, new object[] { objStored });
            }

            // Level 0 is the best bid/ask, levels 1 to 19 the extended ones, all from the second update.
            CTickerPlantBestBuySell[] arrLevels = (CTickerPlantBestBuySell[])Field(objDepth, "m_objBestBuySell");
            Assert.Equal(200000, arrLevels[0].m_nBuyRate);
            Assert.Equal(200001, arrLevels[0].m_nSellRate);
            Assert.Equal(199995, arrLevels[1].m_nBuyRate);
            Assert.Equal(200095, arrLevels[19].m_nSellRate);
            Assert.Equal(20, arrLevels[19].m_nSellQty);
            Assert.Equal(200000.0, Field(objDepth, "m_nLastTradePrice"));
            Assert.Equal(5000, Field(objDepth, "m_nTradedVolume"));
            Assert.Equal(700, Field(objDepth, "m_nTBQ20"));
            Assert.Equal(900, Field(objDepth, "m_nTAQ20"));
            Assert.Equal("1450.00-1780.00", Encoding.ASCII.GetString((byte[])Field(objDepth, "m_btDPRRating")));
        }

        // A government bond's touchline (CCIL NDS-OM) carries the day's traded value in rupees, far past 2^31.
        [Fact]
        public void BondTouchlineWithLargeTradedValueFillsTheDepthRow()
        {
            Type typDepth = typeof(CMarketWatchDataInfo).Assembly.GetType("TickerPlant_UI.CMarketDepthDataInfo");
            object objDepth = Activator.CreateInstance(typDepth);
            CTickerPlantCCILRBINDSOMTouchline objTouchline = new CTickerPlantCCILRBINDSOMTouchline { m_nTotalTradedValue = 52500000000d };
            typDepth.GetMethod("CopyFrom", new Type[] { typeof(CTickerPlantCCILRBINDSOMTouchline) }).Invoke(objDepth, new object[] { objTouchline });
            Assert.Equal(52500000000d, Field(objDepth, "m_nTotalTradedValue"));
        }

        // A COMEX future's depth window copies each touchline of its scrip into its one depth row: the second one too.
        [Fact]
        public void COMEXDepthRowTakesEachTouchlineOfItsScrip()
        {
            Type typDepth = typeof(CMarketWatchDataInfo).Assembly.GetType("TickerPlant_UI.CMarketDepthDataInfo");
            object objDepth = Activator.CreateInstance(typDepth);
            foreach (int nLTP in new int[] { 195000, 195500 })
            {
                CTickerPlantCOMEXTouchline objTouchline = new CTickerPlantCOMEXTouchline { m_nLastTradedRate = nLTP };
                Encoding.ASCII.GetBytes("GC").CopyTo(objTouchline.m_btSymbol, 0);
                Encoding.ASCII.GetBytes("F:GC\\Z6").CopyTo(objTouchline.m_btExchangeSymbol, 0);
                typDepth.GetMethod("CopyFrom", new Type[] { typeof(CTickerPlantCOMEXTouchline) }).Invoke(objDepth, new object[] { objTouchline });
            }
            Assert.Equal(195500, Field(objDepth, "m_nLastTradeRate"));
            Assert.Equal("GC GC", CCommonFunctions.RemoveTrailingNullChar((byte[])Field(objDepth, "m_btSymbol")));
        }

        // A CCIL CROMS (repo) touchline carries the day's cumulative traded quantity beside the last trade's.
        [Fact]
        public void CROMSRowTakesTheDaysTotalTradedQuantity()
        {
            CTickerPlantCCILCROMSTouchline objTouchline = new CTickerPlantCCILCROMSTouchline { m_nLastTradeQuantity = 50000000, m_nTotalTradeQuantity = 750000000 };
            Encoding.ASCII.GetBytes("GS").CopyTo(objTouchline.m_btInstrumentIndicator, 0);
            Encoding.ASCII.GetBytes("T1").CopyTo(objTouchline.m_btSettlementIndicator, 0);
            CMarketWatchDataInfo objRow = new CMarketWatchDataInfo();
            objRow.CopyFrom(objTouchline);
            Assert.Equal(750000000L, objRow.m_nTotalTradeQuantity);
        }

        // A CCIL repo touchline, copied into the common record, keeps the previous day's close yield as its previous close.
        [Fact]
        public void RepoRecordTakesThePreviousDaysCloseYield()
        {
            CTickerPlantCCILREPOTouchline objTouchline = new CTickerPlantCCILREPOTouchline { m_nLastYieldRate = 65000, m_nPreviousDayCloseYieldRate = 64500 };
            CCommonFeedDataInfo objRecord = new CCommonFeedDataInfo();
            objRecord.CopyFrom(objTouchline);
            Assert.Equal(64500, objRecord.m_nPreviousCloseRate);
        }

        // An NSE WDM bond's touchline carries its previous day's last traded price beside the previous open.
        [Fact]
        public void WDMTouchlineKeepsThePreviousLastTradedPrice()
        {
            CTickerPlantNSEWDMTouchline objTouchline = new CTickerPlantNSEWDMTouchline { m_nPrevLTP = 10125, m_nPrevOpenPrice = 10050 };
            CCommonFeedDataInfo objRecord = new CCommonFeedDataInfo();
            objRecord.CopyFrom(objTouchline);
            CMarketWatchDataInfo objRow = new CMarketWatchDataInfo();
            objRow.CopyFrom(objTouchline);
            Assert.Equal(10125, objRecord.m_nPrevLTP);
            Assert.Equal(10125, objRow.m_nPrevLTP);
        }

        // An NSE index of the multiple-indices broadcast keeps its yearly low as such, not as the weekly low.
        [Fact]
        public void NSEIndexRecordTakesItsYearlyLow()
        {
            CCommonFeedDataInfo objRecord = new CCommonFeedDataInfo();
            objRecord.CopyFrom(new CTickerPlantNSEEQMultipleIndicesBcast { m_nYearlyLowIndexValue = 1510000 });
            Assert.Equal(1510000, objRecord.m_nYearlyLowRate);
            Assert.Equal(0, objRecord.m_nWeeklyLowRate);
        }

        // An NSE index information record (the day's open, high, low and close index) shows its closing index as the index's value.
        [Fact]
        public void NSEIndexInformationShowsItsClosingIndexAsTheIndexValue()
        {
            CIndexWatchData objIndex = new CIndexWatchData();
            objIndex.CopyFrom(new CTickerPlantNSEEQIndexInformation { m_nOpeningIndex = 2410000, m_nClosingIndex = 2435050 });
            Assert.Equal(2435050, objIndex.m_nIndexValue);
            Assert.Equal(2410000, objIndex.m_nOpenIndexValue);
        }

        // An ICEX touchline keeps its previous day's last traded price as such, not as the open interest of the day before.
        [Fact]
        public void ICEXTouchlineKeepsThePreviousLastTradedPrice()
        {
            CMarketWatchDataInfo objRow = new CMarketWatchDataInfo();
            objRow.CopyFrom(new CTickerPlantICEXTouchline { m_nPrevLTP = 325000, m_nPrevOpenInterest = 120 });
            Assert.Equal(325000, objRow.m_nPrevLTP);
            Assert.Equal(0, objRow.m_nPreviousToPreviousDayOI);
        }

        // A BSE equity picture of a scrip with no previous close yet (a first-day listing) goes into the common record
        // that the chart windows fill (CCommonFeedDataInfo.CopyFrom of the message's type): it shows no percent change.
        [Fact]
        public void BSEPictureWithoutPreviousCloseShowsNoPercentChange()
        {
            tagInfoFeedBSEEQMarketPictureInfo st = new tagInfoFeedBSEEQMarketPictureInfo();
            st.InfoFeedMsgHeader = new tagInfoFeedMsgHeader { SegmentId = 3, InstrumentType = 1, MsgCode = 1, MsgVersion = new byte[12] };
            st.MarketPictureDetail.FTCode = 101;
            st.MarketPictureDetail.ScripCode = 544001;
            st.MarketPictureDetail.ScripId = Bytes("NEWLIST", 13);
            st.MarketPictureDetail.GroupName = Bytes("B", 3);
            st.MarketPictureDetail.LastTradeRate = 10500;
            st.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate = 10500;
            st.MarketPictureDetail.BestBuySell = new tagInfoFeedBSEEQBestBuySell[5];
            CTickerPlantBSEEQMarketPictureInfo objPicture = new CTickerPlantBSEEQMarketPictureInfo();
            Assert.Equal(0, new CBSEDataInfo().ConvertStructToClassInfo(st, objPicture));

            CCommonFeedDataInfo objRecord = new CCommonFeedDataInfo();
            objRecord.CopyFrom(objPicture);
            Assert.Equal(0L, objRecord.m_nPercentageChange);
        }

        // A BSE commodity option's picture, copied into a fresh common record, is labelled with its strike.
        [Fact]
        public void BSECOMOptionPictureIsLabelledWithItsStrike()
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader { SegmentId = 69, InstrumentType = 2, MsgCode = 4, MsgVersion = new byte[12] };
            BSECOMDataInfo objDataInfo = new BSECOMDataInfo();
            CTickerPlantBSECOMAdditionalInfo objAdditional = new CTickerPlantBSECOMAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(new tagInfoFeedBSECOMAdditionalInfo
            {
                InfoFeedMsgHeader = stHeader, FTCode = 8, AssetToken = 500124, Symbol = Bytes("GOLD", 13), Instrument = Bytes("OPTFUT", 7),
                ExpiryDate = 86400, StrikePrice = 6200000, OptionType = Bytes("CE", 3), PrevClosePrice = 6100
            }, objAdditional));
            Assert.Equal(0, objDataInfo.AddOrUpdateBSECOMAdditional(objAdditional));
            CTickerPlantBSECOMMarketPictureDetail objPicture = new CTickerPlantBSECOMMarketPictureDetail();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(new tagInfoFeedBSECOMMarketPictureDetail
            {
                InfoFeedMsgHeader = stHeader, ScripCode = 500124, FTCode = 8, InstrumentType = Bytes("OPTFUT", 7), Symbol = Bytes("GOLD", 13),
                ExpiryDate = 86400, StrikePrice = 6200000, OptionType = Bytes("CE", 3), LastTradeRate = 120,
                BestBuySell = new tagInfoFeedBSECOMBestBuySell[5]
            }, objPicture));

            CCommonFeedDataInfo objRecord = new CCommonFeedDataInfo();
            objRecord.CopyFrom(objPicture);
            Assert.Equal("GOLD 02JAN1980 62000.0000 CE", Encoding.ASCII.GetString(objRecord.m_btSymbolInfo));
        }
    }
}
