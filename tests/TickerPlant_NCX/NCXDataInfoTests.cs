/*
 * Tests the NCX store, where FAO and IRD contracts have separate additional, touchline and open
 * interest stores. An additional record has to be added before the matching touchline is
 * converted, because conversion copies in its 52 week range, previous open interest and trade
 * value. Indicator messages and NOMD touchlines in turn update that stored additional. Lookups key
 * on code, instrument, expiry, a 0 argument and option type, with market type added for open
 * interest, and return 0 when found and -1 otherwise. The last test covers the whole-record size
 * checks and a missing scrip master.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NCX;
using Xunit;

namespace Tests.NCX
{
    public class NCXDataInfoTests
    {
        /// <summary>
        /// FUTCUR is used for FAO contracts and FUTIRD for IRD contracts; each array has the 7-byte
        /// instrument width.
        /// </summary>
        private static readonly byte[] FUTCUR = Bytes("FUTCUR", 7);
        private static readonly byte[] FUTIRD = Bytes("FUTIRD", 7);
        private static readonly byte[] XX = Bytes("XX", 3);

        /// <summary>
        /// Builds a zero-padded ASCII field; CopyTo throws if the text is longer than f_nLength.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] l_bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str).CopyTo(l_bt, 0);
            return l_bt;
        }

        /// <summary>
        /// All NCX messages here carry segment 35; in these tests instrument type 1 goes with FAO
        /// messages and 2 with IRD messages.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader l_st = new tagInfoFeedMsgHeader();
            l_st.SegmentId = 35;
            l_st.InstrumentType = f_nInstrumentType;
            l_st.MsgVersion = new byte[12];
            return l_st;
        }

        /// <summary>
        /// Builds the additional record for USDINR expiry 1000, whose 52 week high, previous open
        /// interest and previous trade value the touchline conversion joins in. The 52 week low is
        /// fixed at 7000 so tests can check that it is kept.
        /// </summary>
        private static tagInfoFeedNCXFAOAdditionalInfo FAOAdditional(int f_nFTCode, int f_nWeek52High, int f_nPrevOI)
        {
            tagInfoFeedNCXFAOAdditionalInfo l_st = new tagInfoFeedNCXFAOAdditionalInfo();
            l_st.InfoFeedMsgHeader = Header(1);
            l_st.FTCode = f_nFTCode;
            l_st.Symbol = Bytes("USDINR", 16);
            l_st.Instrument = FUTCUR;
            l_st.OptionType = XX;
            l_st.ExpiryDate = 1000;
            l_st.Week52HighPrice = f_nWeek52High;
            l_st.Week52LowPrice = 7000;
            l_st.PrevOpenInterest = f_nPrevOI;
            l_st.PrevTotalTradeValue = 12.5;
            return l_st;
        }

        /// <summary>
        /// Builds a touchline for the same USDINR contract. Both five-level depth arrays are
        /// allocated and only level 4 is filled, so reading back that slot checks that the last
        /// level survives convert and store.
        /// </summary>
        private static tagInfoFeedNCXFAOTouchline FAOTouchline(int f_nFTCode, int f_nHigh, int f_nLow)
        {
            tagInfoFeedNCXFAOTouchline l_st = new tagInfoFeedNCXFAOTouchline();
            l_st.InfoFeedMsgHeader = Header(1);
            l_st.FTCode = f_nFTCode;
            l_st.Instrument = FUTCUR;
            l_st.Symbol = Bytes("USDINR", 11);
            l_st.OptionType = XX;
            l_st.ExpiryDate = 1000;
            l_st.LastTradedPrice = 7500;
            l_st.InfoFeedNCXFAOOHLC.HighPrice = f_nHigh;
            l_st.InfoFeedNCXFAOOHLC.LowPrice = f_nLow;
            l_st.InfoFeedNCXFAOBestBuy = new tagInfoFeedNCXFAOBestBuy[5];
            l_st.InfoFeedNCXFAOBestSell = new tagInfoFeedNCXFAOBestSell[5];
            l_st.InfoFeedNCXFAOBestBuy[4].BestBuyOrderPrice = 7490;
            l_st.InfoFeedNCXFAOBestSell[4].BestSellOrderQty = 60;
            // 2^40 does not fit in an int, so reading this value back proves the cumulative open
            // interest stays 64-bit through convert and store.
            l_st.CumOIForAllExp = 1L << 40;
            return l_st;
        }

        [Fact]
        public void FAOBroadcastJoinedWithAdditionalStoredAndReadBackByCode()
        {
            CNCXDataInfo l_objDataInfo = new CNCXDataInfo();
            CTickerPlantNCXFAOAdditional l_objAdditional = new CTickerPlantNCXFAOAdditional();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(FAOAdditional(101, 8000, 555), l_objAdditional));
            // The conversion sets the message code, and the test pins it to 90011.
            Assert.Equal(90011, l_objAdditional.GetMsgCode());
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXAdditional(l_objAdditional));

            CTickerPlantNCXFAOTouchline l_objTouchline = new CTickerPlantNCXFAOTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(FAOTouchline(101, 8200, 7100), l_objTouchline));
            // Today's high beats the stored 52 week high; today's low does not beat the stored low.
            Assert.Equal(8200, l_objTouchline.m_nWeek52HighPrice);
            Assert.Equal(7000, l_objTouchline.m_nWeek52LowPrice);
            Assert.Equal(555, l_objTouchline.m_nPreviousOI);
            // Previous open interest 555 and trade value 12.5 come from the stored additional, not
            // from the touchline struct.
            Assert.Equal(12.5, l_objTouchline.m_nPrevValue);
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXFAOTouchlineInfo(l_objTouchline));

            CTickerPlantNCXFAOTouchline l_objBack = new CTickerPlantNCXFAOTouchline();
            // Read-back keys on code, instrument, expiry, the 0 argument and option type; the
            // symbol is not part of this key.
            Assert.Equal(0, l_objDataInfo.GetNCXFAOTouchlineRecord(101, FUTCUR, 1000, 0, XX, l_objBack));
            Assert.Equal(7500, l_objBack.m_nLastTradedPrice);
            Assert.Equal(7490, l_objBack.m_objTickerPlantNCXFAOBestBuy[4].m_nBestBuyOrderPrice);
            Assert.Equal(60, l_objBack.m_objTickerPlantNCXFAOBestSell[4].m_nBestSellOrderQty);
            Assert.Equal(1L << 40, l_objBack.m_nCumOIForAllExp);
            Assert.Equal("USDINR", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));
            // Previous open interest is read straight from the additional store by segment,
            // instrument type and contract key.
            Assert.Equal(555, l_objDataInfo.GetPreviousOpenInterest(35, 1, 101, FUTCUR, 1000, 0, XX));

            // An unknown code is not found, and a deleted contract is gone.
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOTouchlineRecord(999, FUTCUR, 1000, 0, XX, new CTickerPlantNCXFAOTouchline()));
            // An unknown code yields 0, not -1, from this getter.
            Assert.Equal(0, l_objDataInfo.GetPreviousOpenInterest(35, 1, 999, FUTCUR, 1000, 0, XX));
            Assert.Equal(0, l_objDataInfo.DeleteNCXFAOTouchlineRecord(101, FUTCUR, 1000, 0, XX));
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOTouchlineRecord(101, FUTCUR, 1000, 0, XX, l_objBack));
            Assert.Equal(-1, l_objDataInfo.DeleteNCXFAOTouchlineRecord(101, FUTCUR, 1000, 0, XX));
            // The additional record lives in its own store and must be deleted separately; a
            // second delete returns -1 here too.
            Assert.Equal(0, l_objDataInfo.DeleteNCXFAOAdditionalRecord(101, FUTCUR, 1000, 0, XX));
            Assert.Equal(-1, l_objDataInfo.DeleteNCXFAOAdditionalRecord(101, FUTCUR, 1000, 0, XX));
        }

        [Fact]
        public void IndicatorsAndNOMDTouchlineUpdateTheStoredAdditional()
        {
            CNCXDataInfo l_objDataInfo = new CNCXDataInfo();
            CTickerPlantNCXFAOAdditional l_objAdditional = new CTickerPlantNCXFAOAdditional();
            // Return codes are not checked in this setup; the additional starts with a 52 week
            // high of 8000.
            l_objDataInfo.ConvertStructToClassInfo(FAOAdditional(202, 8000, 0), l_objAdditional);
            l_objDataInfo.AddOrUpdateNCXAdditional(l_objAdditional);

            tagInfoFeedNCXFAOIndicatorResponseMsg l_stIndicator = new tagInfoFeedNCXFAOIndicatorResponseMsg();
            l_stIndicator.InfoFeedMsgHeader = Header(1);
            l_stIndicator.FTCode = 202;
            l_stIndicator.Instrument = FUTCUR;
            l_stIndicator.OptionType = XX;
            l_stIndicator.ExpiryDate = 1000;
            // Two of the 50 slots are filled; the test expects type 3 to supply the 30 minute
            // reading and type 6 the 1 hour reading.
            l_stIndicator.NoOfRecords = 2;
            l_stIndicator.NCXFAOIndicatorValues = new tagInfoFeedNCXFAOIndicatorValues[50];
            l_stIndicator.NCXFAOIndicatorValues[0].IndicatorType = 3;
            l_stIndicator.NCXFAOIndicatorValues[0].IndicatorValues = 42.5;
            l_stIndicator.NCXFAOIndicatorValues[1].IndicatorType = 6;
            l_stIndicator.NCXFAOIndicatorValues[1].IndicatorValues = 99;
            CTickerPlantNCXFAOAdditional l_objIndicator = new CTickerPlantNCXFAOAdditional();
            // After conversion the values are readable by contract key through the two getters
            // below.
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stIndicator, ref l_objIndicator));
            Assert.Equal(42.5, l_objDataInfo.GetLast30MinOpenInterest(35, 1, 202, FUTCUR, 1000, 0, XX));
            Assert.Equal(99, l_objDataInfo.GetLast1HrOpenInterest(35, 1, 202, FUTCUR, 1000, 0, XX));

            // A NOMD touchline first raises the stored 52 week high, then takes it and the indicators.
            CTickerPlantNCXFAOTouchline l_objTouchline = new CTickerPlantNCXFAOTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(FAOTouchline(202, 9000, 0), l_objTouchline, true));
            Assert.Equal(9000, l_objTouchline.m_nWeek52HighPrice);
            Assert.Equal(42.5, l_objTouchline.m_objTickerPlantIndicatorValues[0].m_nIndicatorValues);
            CTickerPlantNCXFAOTouchline l_objNext = new CTickerPlantNCXFAOTouchline();
            // A later plain touchline with a high of 8500 still reports 9000, because the NOMD
            // line raised the stored additional.
            l_objDataInfo.ConvertStructToClassInfo(FAOTouchline(202, 8500, 0), l_objNext);
            Assert.Equal(9000, l_objNext.m_nWeek52HighPrice);

            // More records than the 50 slots hold are refused.
            l_stIndicator.NoOfRecords = 51;
            Assert.Equal(-1, l_objDataInfo.ConvertStructToClassInfo(l_stIndicator, ref l_objIndicator));
        }

        [Fact]
        public void IRDBroadcastsAndOpenInterestGoThroughTheirOwnStores()
        {
            CNCXDataInfo l_objDataInfo = new CNCXDataInfo();
            tagInfoFeedNCXIRDAdditionalInfo l_stAdditional = new tagInfoFeedNCXIRDAdditionalInfo();
            l_stAdditional.InfoFeedMsgHeader = Header(2);
            l_stAdditional.FTCode = 301;
            l_stAdditional.Symbol = Bytes("NSE10Y", 16);
            l_stAdditional.Instrument = FUTIRD;
            l_stAdditional.OptionType = XX;
            l_stAdditional.ExpiryDate = 2000;
            l_stAdditional.PrevOpenInterest = 77;
            CTickerPlantNCXFAOAdditional l_objAdditional = new CTickerPlantNCXFAOAdditional();
            // The IRD additional uses header instrument type 2 and its own add method.
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stAdditional, l_objAdditional));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXIRDAdditional(l_objAdditional));

            tagInfoFeedNCXIRDTouchline l_stTouchline = new tagInfoFeedNCXIRDTouchline();
            l_stTouchline.InfoFeedMsgHeader = Header(2);
            l_stTouchline.FTCode = 301;
            l_stTouchline.Instrument = FUTIRD;
            l_stTouchline.Symbol = Bytes("NSE10Y", 11);
            l_stTouchline.OptionType = XX;
            l_stTouchline.ExpiryDate = 2000;
            l_stTouchline.LastTradedPrice = 1010;
            l_stTouchline.InfoFeedNCXIRDBestBuy = new tagInfoFeedNCXIRDBestBuy[5];
            l_stTouchline.InfoFeedNCXIRDBestSell = new tagInfoFeedNCXIRDBestSell[5];
            CTickerPlantNCXFAOTouchline l_objTouchline = new CTickerPlantNCXFAOTouchline();
            // Conversion joins the IRD additional, so previous open interest 77 appears on the
            // touchline.
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stTouchline, l_objTouchline));
            Assert.Equal(77, l_objTouchline.m_nPreviousOI);
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXIRDTouchlineInfo(l_objTouchline));
            CTickerPlantNCXFAOTouchline l_objBack = new CTickerPlantNCXFAOTouchline();
            Assert.Equal(0, l_objDataInfo.GetNCXIRDTouchlineRecord(301, FUTIRD, 2000, 0, XX, l_objBack));
            Assert.Equal(1010, l_objBack.m_nLastTradedPrice);
            // IRD previous open interest has its own getter, keyed the same way but with
            // instrument type 2.
            Assert.Equal(77, l_objDataInfo.GetNCXIRDPreviousOpenInterest(35, 2, 301, FUTIRD, 2000, 0, XX));
            // The FAO store does not hold IRD contracts.
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOTouchlineRecord(301, FUTIRD, 2000, 0, XX, new CTickerPlantNCXFAOTouchline()));

            tagInfoFeedNCXIRDOpenInterestInfo l_stOI = new tagInfoFeedNCXIRDOpenInterestInfo();
            l_stOI.InfoFeedMsgHeader = Header(2);
            l_stOI.FTCode = 301;
            l_stOI.Symbol = Bytes("NSE10Y", 11);
            l_stOI.Instrument = FUTIRD;
            l_stOI.OptionType = XX;
            l_stOI.ExpiryDate = 2000;
            l_stOI.OpenInterest = 4321;
            // Market type is part of the open interest key, and the read-back passes 1 to match.
            l_stOI.MarketType = 1;
            CTickerPlantNCXFAOOpenInterestInfo l_objOI = new CTickerPlantNCXFAOOpenInterestInfo();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClass(l_stOI, l_objOI));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXIRDOpenInterestInfo(l_objOI));
            CTickerPlantNCXFAOOpenInterestInfo l_objOIBack = new CTickerPlantNCXFAOOpenInterestInfo();
            Assert.Equal(0, l_objDataInfo.GetNCXIRDOpenInterestInfo(301, FUTIRD, 2000, 0, XX, 1, l_objOIBack));
            Assert.Equal(4321, l_objOIBack.m_nOpenInterest);
        }

        [Fact]
        public void FAOOpenInterestIsKeptPerMarketType()
        {
            CNCXDataInfo l_objDataInfo = new CNCXDataInfo();
            tagInfoFeedNCXFAOOpenInterestInfo l_stOI = new tagInfoFeedNCXFAOOpenInterestInfo();
            l_stOI.InfoFeedMsgHeader = Header(1);
            l_stOI.FTCode = 401;
            l_stOI.Symbol = Bytes("EURINR", 11);
            l_stOI.Instrument = FUTCUR;
            l_stOI.OptionType = XX;
            l_stOI.ExpiryDate = 1000;
            l_stOI.OpenInterest = 900;
            l_stOI.MarketType = 1;
            CTickerPlantNCXFAOOpenInterestInfo l_objOI = new CTickerPlantNCXFAOOpenInterestInfo();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClass(l_stOI, l_objOI));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCXFAOOpenInterestInfo(l_objOI));

            CTickerPlantNCXFAOOpenInterestInfo l_objBack = new CTickerPlantNCXFAOOpenInterestInfo();
            Assert.Equal(0, l_objDataInfo.GetNCXFAOOpenInterestInfo(401, FUTCUR, 1000, 0, XX, 1, l_objBack));
            Assert.Equal(900, l_objBack.m_nOpenInterest);
            Assert.Equal("EURINR", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));
            // Market type 2 is a different key and is not found, and neither is an unknown code.
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOOpenInterestInfo(401, FUTCUR, 1000, 0, XX, 2, new CTickerPlantNCXFAOOpenInterestInfo()));
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOOpenInterestInfo(999, FUTCUR, 1000, 0, XX, 1, new CTickerPlantNCXFAOOpenInterestInfo()));
            // After the market type 1 record is deleted, the lookup fails.
            Assert.Equal(0, l_objDataInfo.DeleteNCXFAOOpenInterestRecord(401, FUTCUR, 1000, 0, XX, 1));
            Assert.Equal(-1, l_objDataInfo.GetNCXFAOOpenInterestInfo(401, FUTCUR, 1000, 0, XX, 1, l_objBack));
        }

        [Fact]
        public void ScripMasterSizeCheckAndMissingMaster()
        {
            CNCXDataInfo l_objDataInfo = new CNCXDataInfo();
            int l_nRecord = Marshal.SizeOf(typeof(tagInfoFeedNCXFAOScripInfo));
            Assert.Equal(0, l_objDataInfo.CheckNCXFAOFileSizeIntegrity(3 * l_nRecord));
            Assert.Equal(-1, l_objDataInfo.CheckNCXFAOFileSizeIntegrity(3 * l_nRecord - 1));
            // The IRD check here is driven with the FAO record size: two whole records pass, and
            // one record plus 7 bytes fails.
            Assert.Equal(0, l_objDataInfo.CheckNCXIRDFileSizeIntegrity(2 * l_nRecord));
            Assert.Equal(-1, l_objDataInfo.CheckNCXIRDFileSizeIntegrity(l_nRecord + 7));

            // The path is relative to the working directory, and deleting the .dbf first makes the
            // master missing on each run.
            Directory.CreateDirectory("MarketViewTerminalMasters");
            File.Delete("MarketViewTerminalMasters\\NCXFAOScripMaster.dbf");
            // Both initialisers report a missing FAO scrip master with -1.
            Assert.Equal(-1, l_objDataInfo.InitialiseNCXFAOScripMasters());
            Assert.Equal(-1, l_objDataInfo.InitialiseNCXFAOScripMasterFileInfo("NCXFAOScripMaster"));
        }
    }
}
