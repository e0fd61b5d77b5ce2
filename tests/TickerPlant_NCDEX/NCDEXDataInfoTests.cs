/*
 * Tests the NCDEX store for FAO touchlines, spot prices, open interest and indexes, plus the
 * master-file checks. Additional-info records must be stored first, because converting a touchline
 * or spot struct joins the stored additional for the same contract and takes its 52 week range,
 * previous open interest and units. Each message kind is then added, read back and deleted through
 * its own store and key, with 0 for success and -1 for not found. GetPreviousOpenInterest instead
 * gives 0 for an unknown contract.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NCDEX;
using Xunit;

namespace Tests.NCDEX
{
    public class NCDEXDataInfoTests
    {
        /// <summary>
        /// Key parts shared by the contracts in these tests; each array has its touchline field
        /// width of 7, 11 or 3 bytes.
        /// </summary>
        private const byte MARKET = (byte)'N';
        private static readonly byte[] FUTCOM = Bytes("FUTCOM", 7);
        private static readonly byte[] SYMBOL = Bytes("GUARSEED", 11);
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
        /// Every NCDEX message here uses segment 9; these tests use instrument type 1 for FAO
        /// lines, 2 for spot and 3 for index.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader l_st = new tagInfoFeedMsgHeader();
            l_st.SegmentId = 9;
            l_st.InstrumentType = f_nInstrumentType;
            l_st.MsgVersion = new byte[12];
            return l_st;
        }

        /// <summary>
        /// Stores an additional-info record for GUARSEED that later touchline and spot conversions
        /// join onto. Its 52 week high of 5000, low of 4000, previous open interest of 250 and
        /// units are what the joined objects must show. The symbol is 16 bytes here against 11 on
        /// the touchline, and the test expects the join to match anyway.
        /// </summary>
        private static CTickerPlantNCDEXFAOAdditional Additional(CNCDEXDataInfo f_objDataInfo, int f_nInstrumentType, int f_nExpiryDate)
        {
            tagInfoFeedNCDEXFAOAdditionalInfo l_st = new tagInfoFeedNCDEXFAOAdditionalInfo();
            l_st.InfoFeedMsgHeader = Header(f_nInstrumentType);
            l_st.FTCode = 17;
            l_st.Symbol = Bytes("GUARSEED", 16);
            l_st.MarketType = MARKET;
            l_st.Instrument = FUTCOM;
            l_st.OptionType = XX;
            l_st.ExpiryDate = f_nExpiryDate;
            l_st.Week52HighPrice = 5000;
            l_st.Week52LowPrice = 4000;
            l_st.PrevOpenInterest = 250;
            l_st.PriceUnit = Bytes("Rs/Quintal", 21);
            l_st.QtyUnit = Bytes("MT", 21);
            l_st.DeliveryUnit = new byte[11];
            CTickerPlantNCDEXFAOAdditional l_obj = new CTickerPlantNCDEXFAOAdditional();
            Assert.Equal(0, f_objDataInfo.ConvertStructToClassInfo(l_st, l_obj));
            Assert.Equal(0, f_objDataInfo.AddNCDEXFAOAdditionalInfo(l_obj));
            return l_obj;
        }

        [Fact]
        public void FAOTouchlineJoinedWithAdditionalStoredAndReadBackByCode()
        {
            CNCDEXDataInfo l_objDataInfo = new CNCDEXDataInfo();
            // The additional is stored first, with the same expiry of 3000, so the conversion
            // below can join it.
            Additional(l_objDataInfo, 1, 3000);

            tagInfoFeedNCDEXFAOTouchline l_st = new tagInfoFeedNCDEXFAOTouchline();
            l_st.InfoFeedMsgHeader = Header(1);
            l_st.FTCode = 17;
            l_st.Instrument = FUTCOM;
            l_st.Symbol = SYMBOL;
            l_st.OptionType = XX;
            l_st.MarketType = MARKET;
            l_st.ExpiryDate = 3000;
            l_st.LastTradedPrice = 5100;
            l_st.InfoFeedNCDEXOHLC.HighPrice = 5200;
            l_st.InfoFeedNCDEXOHLC.LowPrice = 4100;
            l_st.InfoFeedNCDEXBestBuySell.BestSellOrderPrice = 5105;
            CTickerPlantNCDEXFAOTouchline l_objTouchline = new CTickerPlantNCDEXFAOTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_st, l_objTouchline));
            // The touchline high of 5200 beats the stored 52 week high of 5000 and replaces it;
            // the low of 4100 does not beat 4000, so the stored low stays.
            Assert.Equal(5200, l_objTouchline.m_nWeeek52HighPrice);
            Assert.Equal(4000, l_objTouchline.m_nWeeek52LowPrice);
            Assert.Equal(250, l_objTouchline.m_nPreviousOI);
            Assert.Equal("Rs/Quintal", CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btPriceUnit));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCDEXTouchlineInfo(l_objTouchline));

            CTickerPlantNCDEXFAOTouchline l_objBack = new CTickerPlantNCDEXFAOTouchline();
            // Read-back needs the full contract key: code, instrument, expiry, the 0 argument,
            // option type, market type and symbol.
            Assert.Equal(0, l_objDataInfo.GetNCDEXFAOTouchlineRecord(17, FUTCOM, 3000, 0, XX, MARKET, SYMBOL, l_objBack));
            Assert.Equal(5100, l_objBack.m_nLastTradedPrice);
            Assert.Equal(5105, l_objBack.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice);
            // Previous open interest comes from the additional record, looked up by segment,
            // instrument type and the same contract key.
            Assert.Equal(250, l_objDataInfo.GetPreviousOpenInterest(9, 1, 17, FUTCOM, 3000, 0, XX, MARKET, SYMBOL));

            // Another market type or code is another contract; a spot-typed line is refused here.
            Assert.Equal(-1, l_objDataInfo.GetNCDEXFAOTouchlineRecord(17, FUTCOM, 3000, 0, XX, (byte)'O', SYMBOL, new CTickerPlantNCDEXFAOTouchline()));
            // An unknown code gives 0 here rather than -1.
            Assert.Equal(0, l_objDataInfo.GetPreviousOpenInterest(9, 1, 18, FUTCOM, 3000, 0, XX, MARKET, SYMBOL));
            l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            Assert.Equal(-1, l_objDataInfo.AddOrUpdateNCDEXTouchlineInfo(l_objTouchline));
            // Deletes by the full key, after which the contract is no longer found.
            Assert.Equal(0, l_objDataInfo.DeleteNCDEXFAOTouchlineRecord(17, FUTCOM, 3000, 0, XX, MARKET, SYMBOL));
            Assert.Equal(-1, l_objDataInfo.GetNCDEXFAOTouchlineRecord(17, FUTCOM, 3000, 0, XX, MARKET, SYMBOL, l_objBack));
        }

        [Fact]
        public void SpotPriceJoinedWithSpotAdditionalAndReadBackBySymbol()
        {
            CNCDEXDataInfo l_objDataInfo = new CNCDEXDataInfo();
            // The spot additional is stored with instrument type 2 and no expiry; the spot
            // conversion below takes its quantity unit.
            Additional(l_objDataInfo, 2, 0);

            tagInfoFeedNCDEXSpotPrice l_st = new tagInfoFeedNCDEXSpotPrice();
            l_st.InfoFeedMsgHeader = Header(2);
            l_st.FTCode = 17;
            l_st.Instrument = Bytes("SPOT", 7);
            l_st.Symbol = SYMBOL;
            l_st.MarketType = MARKET;
            l_st.SpotPrice = 4990;
            CTickerPlantNCDEXSpotTouchline l_objSpot = new CTickerPlantNCDEXSpotTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_st, l_objSpot));
            Assert.Equal("MT", CCommonFunctions.RemoveTrailingNullChar(l_objSpot.m_btQtyUnit));
            // Close and high are set on the converted object after conversion, to check that the
            // store keeps the whole object and not only the wire fields.
            l_objSpot.m_nClosePrice = 4985;
            l_objSpot.m_objTickerPlantNCDEXOHLC.m_nHighPrice = 5010;
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCDEXTouchlineInfo(l_objSpot));

            CTickerPlantNCDEXSpotTouchline l_objBack = new CTickerPlantNCDEXSpotTouchline();
            Assert.Equal(0, l_objDataInfo.GetNCDEXSpotTouchlineRecord(17, SYMBOL, l_objBack));
            Assert.Equal(4990, l_objBack.m_nSpotPrice);
            Assert.Equal(4985, l_objBack.m_nClosePrice);
            Assert.Equal(5010, l_objBack.m_objTickerPlantNCDEXOHLC.m_nHighPrice);
            // Spot records are keyed by code and symbol alone, so another symbol is not found.
            Assert.Equal(-1, l_objDataInfo.GetNCDEXSpotTouchlineRecord(17, Bytes("CHANA", 11), new CTickerPlantNCDEXSpotTouchline()));
            Assert.Equal(0, l_objDataInfo.DeleteNCDEXSpotTouchlineRecord(17, SYMBOL));
            Assert.Equal(-1, l_objDataInfo.DeleteNCDEXSpotTouchlineRecord(17, SYMBOL));
        }

        [Fact]
        public void OpenInterestAndIndexStoredAndReadBack()
        {
            CNCDEXDataInfo l_objDataInfo = new CNCDEXDataInfo();
            tagInfoFeedNCDEXOpenInterest l_stOI = new tagInfoFeedNCDEXOpenInterest();
            l_stOI.InfoFeedMsgHeader = Header(1);
            l_stOI.FTCode = 17;
            l_stOI.Instrument = FUTCOM;
            l_stOI.Symbol = SYMBOL;
            l_stOI.OptionType = XX;
            l_stOI.ExpiryDate = 3000;
            l_stOI.MarketType = MARKET;
            l_stOI.OpenInterest = 8800;
            CTickerPlantNCDEXOpenInterest l_objOI = new CTickerPlantNCDEXOpenInterest();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stOI, l_objOI));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCDEXOpenInterestInfo(l_objOI));
            CTickerPlantNCDEXOpenInterest l_objOIBack = new CTickerPlantNCDEXOpenInterest();
            Assert.Equal(0, l_objDataInfo.GetNCDEXOpenInterestInfo(17, FUTCOM, 3000, 0, XX, MARKET, SYMBOL, l_objOIBack));
            Assert.Equal(8800, l_objOIBack.m_nOpenInterest);
            // Expiry 3100 is another contract, so the open interest lookup fails.
            Assert.Equal(-1, l_objDataInfo.GetNCDEXOpenInterestInfo(17, FUTCOM, 3100, 0, XX, MARKET, SYMBOL, new CTickerPlantNCDEXOpenInterest()));

            tagInfoFeedNCDEXIndex l_stIndex = new tagInfoFeedNCDEXIndex();
            l_stIndex.InfoFeedMsgHeader = Header(3);
            l_stIndex.FTCode = 901;
            l_stIndex.Instrument = new byte[7];
            l_stIndex.Symbol = Bytes("DHAANYA", 11);
            l_stIndex.IndexPrice = 1234;
            CTickerPlantNCDEXIndex l_objIndex = new CTickerPlantNCDEXIndex();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stIndex, l_objIndex));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNCDEXIndexInfo(l_objIndex));
            CTickerPlantNCDEXIndex l_objIndexBack = new CTickerPlantNCDEXIndex();
            // Indexes are looked up by segment, instrument type and code, with no symbol.
            Assert.Equal(0, l_objDataInfo.GetNCDEXIndexInfoRecord(9, 3, 901, l_objIndexBack));
            Assert.Equal(1234, l_objIndexBack.m_nIndexPrice);
            Assert.Equal(-1, l_objDataInfo.GetNCDEXIndexInfoRecord(9, 3, 902, new CTickerPlantNCDEXIndex()));
        }

        [Fact]
        public void ScripAndIndexMasterSizeCheckAndMissingMasters()
        {
            CNCDEXDataInfo l_objDataInfo = new CNCDEXDataInfo();
            int l_nScrip = Marshal.SizeOf(typeof(tagInfoFeedNCDEXScripInfo));
            Assert.Equal(0, l_objDataInfo.CheckFileSizeIntegrityNCDEXScrip(4 * l_nScrip));
            // Three spare bytes break the whole-record rule; the index master has its own record
            // size and its own check.
            Assert.Equal(-1, l_objDataInfo.CheckFileSizeIntegrityNCDEXScrip(4 * l_nScrip + 3));
            int l_nIndex = Marshal.SizeOf(typeof(tagInfoFeedNCDEXIndexMasterInfo));
            Assert.Equal(0, l_objDataInfo.CheckFileSizeIntegrityNCDEXIndex(2 * l_nIndex));
            Assert.Equal(-1, l_objDataInfo.CheckFileSizeIntegrityNCDEXIndex(2 * l_nIndex - 1));

            // Relative paths resolve against the working directory, and deleting the .dbf first
            // makes the master missing on every run.
            Directory.CreateDirectory("MarketViewTerminalMasters");
            File.Delete("MarketViewTerminalMasters\\NCDEXMissing.dbf");
            // A missing FAO scrip master fails the symbol search set-up with -1, as does a missing
            // index master below.
            Assert.Equal(-1, l_objDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NCDEXMissing"));
            // A missing spot master is only logged: the symbol search goes on without spot scrips.
            Assert.Equal(0, l_objDataInfo.InitializeSpotScripMasterFileInfoForSymbolSearch("NCDEXMissing"));
            Assert.Equal(-1, l_objDataInfo.InitializeNCDEXIndexMasterFileInfoForSymbolSearch("NCDEXMissing"));
        }

        [Fact]
        public void MarketEyeExpiryPositionOfASymbolWithNoFAOContractsIsNotFound()
        {
            // A fresh store has no FAO contracts for the symbol, so no expiry position exists.
            Assert.Equal(-1, new CNCDEXDataInfo().GetNCDEXFAOExpiryPositionForMktEye("GUARSEED", 20240131));
        }
    }
}
