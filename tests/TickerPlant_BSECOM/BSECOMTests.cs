/*
 * Tests BSECOMDataInfo, which stores contract records keyed by FTCode, scrip code, instrument,
 * symbol, expiry, strike and option type. An additional record has to be added before a market
 * picture for the same contract will convert, because the picture's 52-week range, previous close
 * and previous open interest are read from it. The tests build each struct by hand, convert it,
 * store it, and read it back with the same seven key parts. They also check
 * BSECOMAdditionalInfo.CopyFrom on a reused instance, and that the scrip master load fails when
 * its table is missing.
 */
using System.Text;
using TickerPlant_BSECOM;
using TickerPlant_Common;
using Xunit;

namespace Tests.BSECOM
{
    public class BSECOMTests
    {
        /// <summary>
        /// Zero-fills a fixed-width field and copies the ASCII text into its start; text longer
        /// than the length makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header()
        {
            // SegmentId 69 and instrument type 1 reappear as the first two arguments of
            // GetPreviousOpenInterest, so that lookup matches records built with this header.
            return new tagInfoFeedMsgHeader { SegmentId = 69, InstrumentType = 1, MsgCode = 4, MsgVersion = new byte[12] };
        }

        private static tagInfoFeedBSECOMAdditionalInfo Additional(int f_nWeek52High, int f_nWeek52Low)
        {
            // The additional record carries the contract's scrip code as its asset token.
            return new tagInfoFeedBSECOMAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 7, AssetToken = 500123, Symbol = Bytes("GOLD", 13),
                Instrument = Bytes("FUTCOM", 7), ExpiryDate = 1500, StrikePrice = 0, OptionType = Bytes("XX", 3),
                PrevClosePrice = 6100, PrevOpenInterest = 900, Week52HighPrice = f_nWeek52High, Week52LowPrice = f_nWeek52Low
            };
        }

        /// <summary>
        /// The picture carries the same key values as Read and the additional record: FTCode 7,
        /// scrip 500123, "FUTCOM", the symbol, expiry 1500, strike left at 0, and option type "XX".
        /// </summary>
        private static tagInfoFeedBSECOMMarketPictureDetail Picture(int f_nLastTradeRate, int f_nHigh, int f_nLow)
        {
            return new tagInfoFeedBSECOMMarketPictureDetail
            {
                InfoFeedMsgHeader = Header(), ScripCode = 500123, FTCode = 7, InstrumentType = Bytes("FUTCOM", 7),
                Symbol = Bytes("GOLD", 13), ExpiryDate = 1500, OptionType = Bytes("XX", 3), LastTradeRate = f_nLastTradeRate,
                InfoFeedBSECOMOHLC = new tagInfoFeedBSECOMOHLC { HighRate = f_nHigh, LowRate = f_nLow },
                BestBuySell = new tagInfoFeedBSECOMBestBuySell[5]
            };
        }

        /// <summary>
        /// Reads the one contract these tests store; strike 0 matches the StrikePrice that Picture
        /// leaves unset.
        /// </summary>
        private static short Read(BSECOMDataInfo f_objDataInfo, CTickerPlantBSECOMMarketPictureDetail f_objOut)
        {
            return f_objDataInfo.GetBSECOMMarketPictureRecord(7, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3), f_objOut);
        }

        [Fact]
        public void MarketPictureIsStoredWithItsAdditionalFiguresAndReadBackByContract()
        {
            BSECOMDataInfo objDataInfo = new BSECOMDataInfo();
            CTickerPlantBSECOMAdditionalInfo objAdditional = new CTickerPlantBSECOMAdditionalInfo();
            // The 52-week high 6400 and low 5800 are stored first. Without them the picture
            // conversion returns -1, as MarketPictureOfAContractWithNoAdditionalRecordIsRefused
            // shows.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Additional(6400, 5800), objAdditional));
            Assert.Equal(0, objDataInfo.AddOrUpdateBSECOMAdditional(objAdditional));

            // Today's high (6500) passes the stored 52-week high; today's low (5900) does not pass the low.
            CTickerPlantBSECOMMarketPictureDetail objPicture = new CTickerPlantBSECOMMarketPictureDetail();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Picture(6210, 6500, 5900), objPicture));
            Assert.Equal(0, objDataInfo.AddOrUpdateBSECOMFMarketPictureDetail(objPicture));

            CTickerPlantBSECOMMarketPictureDetail objRead = new CTickerPlantBSECOMMarketPictureDetail();
            Assert.Equal(0, Read(objDataInfo, objRead));
            Assert.Equal(6210, objRead.m_nLastTradeRate);
            // The larger of 6400 and 6500 gives 6500; the low stays 5800 because 5900 is higher.
            Assert.Equal(6500, objRead.m_nWeek52HighPrice);
            Assert.Equal(5800, objRead.m_nWeek52LowPrice);
            // The previous close 6100 was never in the picture; it comes from the additional
            // record.
            Assert.Equal(6100, objRead.m_nPrevClosePrice);
            // Returns the PrevOpenInterest of 900 set in the additional record.
            Assert.Equal(900, objDataInfo.GetPreviousOpenInterest(69, 1, 7, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3)));

            // Only the scrip code differs (500124), and that alone makes the lookup miss.
            Assert.Equal(-1, objDataInfo.GetBSECOMMarketPictureRecord(7, 500124, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3), new CTickerPlantBSECOMMarketPictureDetail()));
            // Deleting the stored contract returns 0, and a later read of it returns -1.
            Assert.Equal(0, objDataInfo.DeleteBSECOMMarketPictureRecord(7, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3)));
            Assert.Equal(-1, Read(objDataInfo, new CTickerPlantBSECOMMarketPictureDetail()));
        }

        [Fact]
        public void AdditionalRecordCopiedOverAnotherContractsTakesItsIdentityAndIndicators()
        {
            BSECOMAdditionalInfo objStore = new BSECOMAdditionalInfo();
            tagInfoFeedBSECOMAdditionalInfo stGold = Additional(6400, 5800);
            stGold.MarketType = 1;
            CTickerPlantBSECOMAdditionalInfo objGold = new CTickerPlantBSECOMAdditionalInfo();
            // The store's CopyFrom fills the class from the struct; the check after the second
            // fill shows the scrip code taken from AssetToken.
            objStore.CopyFrom(stGold, objGold);
            // Indicator values are set after the fill, so they exist only on objGold and must
            // travel through the class-to-class CopyFrom.
            objGold.m_objTickerPlantIndicatorValues[0].m_nIndicatorType = 3;
            objGold.m_objTickerPlantIndicatorValues[0].m_nIndicatorValues = 6250.5;

            // an instance that held another contract's record is filled again with gold's
            tagInfoFeedBSECOMAdditionalInfo stSilver = Additional(900, 800);
            stSilver.AssetToken = 500999;
            stSilver.MarketType = 2;
            CTickerPlantBSECOMAdditionalInfo objReused = new CTickerPlantBSECOMAdditionalInfo();
            objStore.CopyFrom(stSilver, objReused);
            Assert.Equal(500999, objReused.m_nScripCode);
            // The class-to-class copy overwrites everything that came from stSilver: scrip code,
            // asset token, market type 2 becoming 1, and the first indicator's type and value.
            objReused.CopyFrom(objGold);
            Assert.Equal(500123, objReused.m_nScripCode);
            Assert.Equal(500123, objReused.m_nAssetToken);
            Assert.Equal(1, objReused.m_nMarketType);
            Assert.Equal(3, objReused.m_objTickerPlantIndicatorValues[0].m_nIndicatorType);
            Assert.Equal(6250.5, objReused.m_objTickerPlantIndicatorValues[0].m_nIndicatorValues);
        }

        [Fact]
        public void MarketPictureOfAContractWithNoAdditionalRecordIsRefused()
        {
            BSECOMDataInfo objDataInfo = new BSECOMDataInfo();
            // With no additional record for the contract, conversion itself returns -1.
            Assert.Equal(-1, objDataInfo.ConvertStructToClassInfo(Picture(6210, 6500, 5900), new CTickerPlantBSECOMMarketPictureDetail()));
            // An unknown contract's previous open interest reads as 0, not -1.
            Assert.Equal(0, objDataInfo.GetPreviousOpenInterest(69, 1, 7, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3)));
        }

        [Fact]
        public void OpenInterestIsStoredAndReadBackByContract()
        {
            BSECOMDataInfo objDataInfo = new BSECOMDataInfo();
            tagInfoFeedBSECOMOpenInterestDetail st = new tagInfoFeedBSECOMOpenInterestDetail
            {
                InfoFeedMsgHeader = Header(), ScripCode = 500123, FTCode = 7, InstrumentTypeName = Bytes("FUTCOM", 7),
                Symbol = Bytes("GOLD", 13), ExpiryDate = 1500, OptionType = Bytes("XX", 3), OpenInterestQty = 4200,
                OpenInterestValue = 26000000L, Filler = new byte[5]
            };
            CTickerPlantBSECOMOpenInterestDetail objOI = new CTickerPlantBSECOMOpenInterestDetail();
            // Open interest uses ConvertStructToClass, unlike the other conversions, which use
            // ConvertStructToClassInfo.
            Assert.Equal(0, objDataInfo.ConvertStructToClass(st, objOI));
            Assert.Equal(0, objDataInfo.AddOrUpdateBSECOMOpenInterestInfo(objOI));

            CTickerPlantBSECOMOpenInterestDetail objRead = new CTickerPlantBSECOMOpenInterestDetail();
            // Uses the same seven-part key as the market picture; the next lookup changes only
            // FTCode, to 8, and misses.
            Assert.Equal(0, objDataInfo.GetBSECOMOpenInterestInfo(7, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3), objRead));
            Assert.Equal(4200, objRead.m_nOpenInterestQty);
            Assert.Equal(26000000L, objRead.m_nOpenInterestValue);
            Assert.Equal(-1, objDataInfo.GetBSECOMOpenInterestInfo(8, 500123, Bytes("FUTCOM", 7), Bytes("GOLD", 13), 1500, 0, Bytes("XX", 3), new CTickerPlantBSECOMOpenInterestDetail()));
        }

        [Fact]
        public void ScripMasterTableThatIsMissingStopsTheLoad()
        {
            // The contract master is a table (MarketViewTerminalMasters\BSECOMScripMaster.dbf)
            // read through the data layer; without it the load fails before any query.
            Assert.Equal(-1, new BSECOMDataInfo().InitialiseBSECOMFAOScripMasters());
        }
    }
}
