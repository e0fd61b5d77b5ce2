/*
 * Tests of CUSEDataInfo, which keeps per-contract market pictures, additional figures and open
 * interest. Each test builds the wire structs, converts them to the ticker-plant classes, adds
 * them, and reads them back by the contract key: FT code, asset token, option type, instrument
 * type name, symbol, expiry and a trailing 0. Calls return 0 on success and -1 when a record is
 * not found or a check fails. Every test starts from a new CUSEDataInfo, so no stored record
 * carries from one test to the next.
 */
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_USE;
using Xunit;

namespace Tests.USE
{
    public class USETests
    {
        /// <summary>
        /// Copies the string's ASCII bytes into a zero-filled array of the field's fixed width, so
        /// "FUTCUR" in 7 bytes ends in one zero byte; a string longer than the width makes GetBytes
        /// throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Every struct here shares this header; MsgVersion gets a 12-byte array rather than null.
        /// </summary>
        private static tagInfoFeedMsgHeader Header()
        {
            return new tagInfoFeedMsgHeader { SegmentId = 36, InstrumentType = 1, MsgCode = 4, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// The key fields (11, 4001, "XX", "FUTCUR", "USDINR", 1600) match those that Read and the
        /// additional record use, so all of them address one contract.
        /// </summary>
        private static tagInfoFeedBCXFAOMarketPictureInfo Picture()
        {
            tagInfoFeedBCXFAOMarketPictureDetail objDetail = new tagInfoFeedBCXFAOMarketPictureDetail
            {
                ScripCode = 870001, FTCode = 11, AssetToken = 4001, InstrumentTypeName = Bytes("FUTCUR", 7),
                Symbol = Bytes("USDINR", 11), ExpiaryDate = 1600, OptionType = Bytes("XX", 3), LastTradeRate = 830250,
                TradeValueFlag = new byte[2], Trend = new byte[2], LTPTimeStamp = new byte[13], ReserveField1 = new byte[3],
                SixLakhFlag = new byte[2], PreviousCloseRate = 829000,
                InfoFeedBCXFAOOHLC = new tagInfoFeedBCXFAOOHLC { HighRate = 831000, LowRate = 828000 },
                BestBuySell = new tagInfoFeedBCXFAOBestBuySell[5]
            };
            // Of the five price levels, only level 4's sell rate is set; the read-back checks that
            // this index survives conversion.
            objDetail.BestBuySell[4].SellRate = 830500;
            return new tagInfoFeedBCXFAOMarketPictureInfo { InfoFeedMsgHeader = Header(), MarketPictureDetail = objDetail };
        }

        /// <summary>
        /// Only the asset token varies between lookups; the result is 0 with f_objOut filled, or -1
        /// when no picture is stored under the key.
        /// </summary>
        private static short Read(CUSEDataInfo f_objDataInfo, int f_nAssetToken, CTickerPlantBCXFAOMarketPictureInfo f_objOut)
        {
            return f_objDataInfo.GetBCXFAOMarketPictureInfo(11, f_nAssetToken, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("USDINR", 11), 1600, 0, f_objOut);
        }

        [Fact]
        public void MarketPictureCarriesTheStoredAdditionalFiguresAndIsReadBackByContract()
        {
            CUSEDataInfo objDataInfo = new CUSEDataInfo();
            tagInfoFeedBCXFAOAdditionalInfo stAdditional = new tagInfoFeedBCXFAOAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 11, AssetToken = 4001, ExpiryDate = 1600, OptionType = Bytes("XX", 3),
                Symbol = Bytes("USDINR", 11), MarketType = new byte[2], InstrumentTypeName = Bytes("FUTCUR", 7),
                PrevOpenInterest = 72000, Week52HighPrice = 834000, Week52LowPrice = 829500
            };
            CTickerPlantBCXFAOAdditionalInfo objAdditional = new CTickerPlantBCXFAOAdditionalInfo();
            // Conversion into a new class object succeeds with 0 before anything is stored.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddBCXFAOAdditionalInfo(objAdditional));

            CTickerPlantBCXFAOMarketPictureInfo objPicture = new CTickerPlantBCXFAOMarketPictureInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Picture(), objPicture));
            // The additional figures for this contract are stored before the picture, and the read
            // below expects them inside the picture's detail.
            Assert.Equal(0, objDataInfo.AddorUpdateBCXFAOMarketPictureDetail(objPicture));

            CTickerPlantBCXFAOMarketPictureInfo objRead = new CTickerPlantBCXFAOMarketPictureInfo();
            Assert.Equal(0, Read(objDataInfo, 4001, objRead));
            CTickerPlantBCXFAOMarketPictureDetail objDetail = objRead.m_objTickerPlantBCXFAOMarketPictureDetail;
            Assert.Equal(830250, objDetail.m_nLastTradeRate);
            Assert.Equal(830500, objDetail.m_objTickerPlantBCXFAOBestBuySell[4].m_nSellRate);
            // The day's high stays inside the stored 52-week range; the day's low passes its low.
            Assert.Equal(834000, objDetail.m_nWeek52HighPrice);
            // Worked: the day's low 828000 is under the stored 829500, so 828000 is shown, while
            // the high 831000 is under 834000, which stays.
            Assert.Equal(828000, objDetail.m_nWeek52LowPrice);
            Assert.Equal(72000, objDetail.m_nPrevOpenInterest);
            // GetPreviousInterest gives the stored 72000 itself, not a status code.
            Assert.Equal(72000, objDataInfo.GetPreviousInterest(11, 4001, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("USDINR", 11), 1600, 0));

            // The same key with asset token 4002 is not found.
            Assert.Equal(-1, Read(objDataInfo, 4002, new CTickerPlantBCXFAOMarketPictureInfo()));
            Assert.Equal(0, objDataInfo.DeleteBCXFAOMarketPictureInfo(11, 4001, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("USDINR", 11), 1600, 0));
            // After the delete, the same key that read back above now gives -1.
            Assert.Equal(-1, Read(objDataInfo, 4001, new CTickerPlantBCXFAOMarketPictureInfo()));
        }

        [Fact]
        public void MarketPictureWithoutItsMarketDataFlagCopiesNothingAndAnUnknownContractHasNoPreviousInterest()
        {
            CUSEDataInfo objDataInfo = new CUSEDataInfo();
            CTickerPlantBCXFAOMarketPictureInfo objPicture = new CTickerPlantBCXFAOMarketPictureInfo();
            // With the flag false, the detail is not filled at all: the last trade rate and even
            // the FT code stay 0.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Picture(), objPicture, false));
            Assert.Equal(0, objPicture.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate);
            Assert.Equal(0, objPicture.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode);

            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Picture(), objPicture, true));
            Assert.Equal(830250, objPicture.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate);
            // No additional record exists in this new store, so previous interest reads 0 rather
            // than -1.
            Assert.Equal(0, objDataInfo.GetPreviousInterest(11, 4001, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("USDINR", 11), 1600, 0));
        }

        [Fact]
        public void OpenInterestIsStoredAndReadBackByContract()
        {
            CUSEDataInfo objDataInfo = new CUSEDataInfo();
            tagInfoFeedBCXFAOOpenInterestBroadCastInfo st = new tagInfoFeedBCXFAOOpenInterestBroadCastInfo
            {
                InfoFeedMsgHeader = Header(),
                OpenInterestBroadCast = new tagInfoFeedBCXFAOOpenInterestBroadCast
                {
                    ScripCode = 870001, FTCode = 11, AssetToken = 4001, InstrumentTypeName = Bytes("FUTCUR", 7),
                    Symbol = Bytes("USDINR", 11), ExpiryDate = 1600, OptionType = Bytes("XX", 3), OpenInterestQty = 90500,
                    OpenInterestValue = 7512345678L, OpenInterestchg = -300, Filler = new byte[5]
                }
            };
            CTickerPlantBCXFAOOpenInterestInfo objOI = new CTickerPlantBCXFAOOpenInterestInfo();
            // Open interest goes through ConvertStructToClass, not ConvertStructToClassInfo.
            Assert.Equal(0, objDataInfo.ConvertStructToClass(st, objOI));
            // Header() set message code 4 but the converted header holds 7, so the conversion
            // assigns the code instead of copying it.
            Assert.Equal(7, objOI.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objDataInfo.AddOrUpdateBCXFAOOpenInterestInfo(objOI));

            CTickerPlantBCXFAOOpenInterestInfo objRead = new CTickerPlantBCXFAOOpenInterestInfo();
            Assert.Equal(0, objDataInfo.GetBCXFAOOpenInterestInfo(11, 4001, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("USDINR", 11), 1600, 0, objRead));
            Assert.Equal(90500, objRead.m_nOpenInterestQty);
            // 7512345678 is above the int range and reads back intact as a long.
            Assert.Equal(7512345678L, objRead.m_nOpenInterestValue);
            Assert.Equal(-300, objRead.m_nOpenInterestChg);
            // A different symbol with the rest of the key unchanged is not found.
            Assert.Equal(-1, objDataInfo.GetBCXFAOOpenInterestInfo(11, 4001, Bytes("XX", 3), Bytes("FUTCUR", 7), Bytes("EURINR", 11), 1600, 0, new CTickerPlantBCXFAOOpenInterestInfo()));
        }

        [Fact]
        public void ScripMasterFileOfWholeRecordsPassesTheSizeCheckAndAShortOneFails()
        {
            // The contract master itself is a table read through the data layer.
            CUSEDataInfo objDataInfo = new CUSEDataInfo();
            // The record size is the marshalled size of the scrip struct.
            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedBCXFAOScripInfo));
            // A length of exactly five records passes; one byte less is not a whole multiple and
            // fails with -1.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrityBCXFAOScrip(5 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrityBCXFAOScrip(5 * nRecord - 1));
        }
    }
}
