/*
 * Tests CMCXSE_DataInfo's stores for currency, interest-rate, equity, bond and index records, and
 * its loading of scrip masters from files. Most tests store additional info, convert a feed struct
 * with ConvertStructToClassInfo, add the touchline or index, and read it back by key into a fresh
 * object; 0 means success and -1 a miss. The read-backs check that the day's high and low are
 * merged into the 52-week range and that previous-day values come from the additional info. Other
 * tests cover the record-size check on master files, refusal of absent masters, an empty
 * incremental bond file, and a bond master loaded twice.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using Xunit;

namespace Tests.MCXSE
{
    public class MCXSEDataInfoTests
    {
        /// <summary>
        /// Every header uses segment 34 and message code 1; only the instrument type varies: 1 for
        /// currency, 2 for interest rate, 3 for equity and index, and 5 for bonds.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            return new tagInfoFeedMsgHeader { SegmentId = 34, InstrumentType = f_nInstrumentType, MsgCode = 1, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// Pads with NUL bytes up to the fixed length, so RemoveTrailingNullChar gives the text
        /// back: Text("XX", 3) is 'X', 'X', 0. PadRight does not shorten, so a longer text stays
        /// longer than the length.
        /// </summary>
        private static byte[] Text(string f_strText, int f_nLength)
        {
            return Encoding.ASCII.GetBytes(f_strText.PadRight(f_nLength, '\0'));
        }

        /// <summary>
        /// The touchline has FT code 101, underlying 5, option type XX, expiry 1700000000 and the
        /// strike given, the same values the look-ups below use as keys. Only the strike, high and
        /// low change between callers, and depth level 3 always holds bid rate 6640.
        /// </summary>
        private static tagInfoFeedMCXSETouchline FAOTouchline(int f_nStrikePrice, int f_nHigh, int f_nLow)
        {
            tagInfoFeedMCXSETouchline st = new tagInfoFeedMCXSETouchline
            {
                InfoFeedMsgHeader = Header(1), FTCode = 101, IdentifierOfTheUnderlying = 5,
                MCXSESymbol = Text("USDINR", 21), MCXSEOptionType = Text("XX", 3), MCXSELastTradedTime = new byte[26],
                MCXSERateUnit = new byte[21], MCXSEContractExpiry = 1700000000, MCXSEStrikePrice = f_nStrikePrice,
                MCXSELastTradedRate = 6650, InfoFeedMCXSEBestBid = new tagInfoFeedMCXSEBestBid[5], InfoFeedMCXSEBestAsk = new tagInfoFeedMCXSEBestAsk[5]
            };
            st.InfoFeedMCXSEOHLC.MCXSEHighRate = f_nHigh;
            st.InfoFeedMCXSEOHLC.MCXSELowRate = f_nLow;
            st.InfoFeedMCXSEBestBid[3].BestBidRate = 6640;
            return st;
        }

        [Fact]
        public void CurrencyFutureIsStoredWithItsAdditionalInfoAndReadBackByContract()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // Built straight as the class without a feed struct, it carries the touchline's FT
            // code, underlying and expiry, and it is stored first so the touchline can take its
            // range and previous high.
            CTickerPlantMCXSEAdditional objAdditional = new CTickerPlantMCXSEAdditional
            {
                m_nFTCode = 101, m_nIdentifierOfTheUnderlying = 5, m_nMCXSEContractExpiry = 1700000000,
                m_nWeek52HighPrice = 6700, m_nWeek52LowPrice = 6000, m_nPrevHighPrice = 6620
            };
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXSEAdditional(objAdditional));

            // the day's high 6710 passes the 52-week high 6700; the low 6100 stays above 6000
            CTickerPlantMCXSETouchline objTouchline = new CTickerPlantMCXSETouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(FAOTouchline(0, 6710, 6100), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXSETouchline(objTouchline));

            CTickerPlantMCXSETouchline objRead = new CTickerPlantMCXSETouchline();
            // The read-back key is FT code, underlying, option type, expiry and strike 0.
            Assert.Equal(0, objDataInfo.GetMCXSETouchlineInfo(101, 5, Text("XX", 3), 1700000000, 0, objRead));
            Assert.Equal(6650, objRead.m_nMCXSELastTradedRate);
            Assert.Equal(6640, objRead.m_objTickerPlantMCXSEBestBid[3].m_nBestBidRate);
            Assert.Equal("USDINR", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btMCXSESymbol));
            Assert.Equal(6710, objRead.m_nWeek52Highprice);
            Assert.Equal(6000, objRead.m_nWeek52Lowprice);
            // The previous high 6620 can only come from the additional info.
            Assert.Equal(6620, objRead.m_nPrevHigh);
        }

        [Fact]
        public void CurrencyContractOutsideTheStoreIsNotFoundAndADeletedOneIsGone()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            CTickerPlantMCXSETouchline objTouchline = new CTickerPlantMCXSETouchline();
            // High and low are zero because this test checks only the keys.
            objDataInfo.ConvertStructToClassInfo(FAOTouchline(0, 0, 0), objTouchline);
            objDataInfo.AddOrUpdateMCXSETouchline(objTouchline);

            // same FT code, another strike; an unknown FT code
            Assert.Equal(-1, objDataInfo.GetMCXSETouchlineInfo(101, 5, Text("XX", 3), 1700000000, 100, new CTickerPlantMCXSETouchline()));
            Assert.Equal(-1, objDataInfo.GetMCXSETouchlineInfo(102, 5, Text("XX", 3), 1700000000, 0, new CTickerPlantMCXSETouchline()));
            // The first delete removes the record and returns 0; the same delete again returns -1.
            Assert.Equal(0, objDataInfo.DeleteMCXSETouchlineInfo(101, 5, Text("XX", 3), 1700000000, 0));
            Assert.Equal(-1, objDataInfo.GetMCXSETouchlineInfo(101, 5, Text("XX", 3), 1700000000, 0, new CTickerPlantMCXSETouchline()));
            Assert.Equal(-1, objDataInfo.DeleteMCXSETouchlineInfo(101, 5, Text("XX", 3), 1700000000, 0));
            // additional info never stored cannot be deleted
            Assert.Equal(-1, objDataInfo.DeleteMCXSEAdditionalInfo(34, 1, 101, 5, Text("XX", 3), 1700000000, 0));
        }

        // A call and a put of one interest-rate contract: each touchline takes its own additional info.
        [Fact]
        public void InterestRateCallAndPutKeepTheirOwnAdditionalInfo()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // The two records differ only in option type, CE with 52-week high 150 and PE with 90,
            // so the value read shows which one was matched.
            foreach (string strOptionType in new[] { "CE", "PE" })
                objDataInfo.AddOrUpdateMCXSEIRDAdditional(new CTickerPlantMCXSEIRDAdditionalInfo
                {
                    m_nFTCode = 301, m_nIdentifierOfTheUnderlying = 9, m_btMCXSEOptionType = Text(strOptionType, 3),
                    m_nMCXSEExpiryDate = 1700000000, m_nMCXSEStrikePrice = 800, m_nWeek52HighPrice = strOptionType == "CE" ? 150 : 90
                });

            tagInfoFeedMCXSEIRDTouchline st = new tagInfoFeedMCXSEIRDTouchline
            {
                InfoFeedMsgHeader = Header(2), FTCode = 301, IdentifierOfTheUnderlying = 9, MCXSESymbol = Text("GS10", 21),
                MCXSEOptionType = Text("CE", 3), MCXSELastTradedTime = new byte[26], MCXSERateUnit = new byte[21],
                MCXSEContractExpiry = 1700000000, MCXSEStrikePrice = 800,
                InfoFeedMCXSEIRDBestBid = new tagInfoFeedMCXSEIRDBestBid[5], InfoFeedMCXSEIRDBestAsk = new tagInfoFeedMCXSEIRDBestAsk[5]
            };
            CTickerPlantMCXSEIRDTouchline objTouchline = new CTickerPlantMCXSEIRDTouchline();
            // The touchline is converted but never added, yet it already has 150: the CE touchline
            // at strike 800 takes the CE additional info, not the PE's 90.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(150, objTouchline.m_nWeek52Highprice);
        }

        [Fact]
        public void EquityTouchlineTakesItsSymbolFromTheAdditionalInfoAndIsReadBackBySeries()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // The additional info carries FT code 500, market type 1, series EQ and the symbol
            // ABCLTD.
            tagInfoFeedMCXSEEQAdditionalInfo stAdditional = new tagInfoFeedMCXSEEQAdditionalInfo
            {
                InfoFeedMsgHeader = Header(3), FTCode = 500, MarketType = 1, Symbol = Text("ABCLTD", 16), Series = Text("EQ", 3),
                Week52HighPrice = 5000, Week52LowPrice = 3000, PrevHighPrice = 4200
            };
            CTickerPlantMCXSEEQAdditional objAdditional = new CTickerPlantMCXSEEQAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddMCXSEEQAdditionalInfo(objAdditional));

            // The touchline's own symbol is all zero bytes, so the ABCLTD read back below can only
            // come from the additional info.
            tagInfoFeedMCXSEEQTouchline st = new tagInfoFeedMCXSEEQTouchline
            {
                InfoFeedMsgHeader = Header(3), FTCode = 500, MarketType = 1, Symbol = new byte[13], Series = Text("EQ", 3),
                Reserved3 = new byte[3], LTT = new byte[31], PQU = new byte[21], InstrumentName = new byte[11], Reserved6 = new byte[11],
                InfoFeedMCXSEEQBuy = new tagInfoFeedMCXSEEQBuy[5], InfoFeedMCXSEEQSell = new tagInfoFeedMCXSEEQSell[5], LTP = 4100
            };
            st.InfoFeedMCXSEEQOHLC.HighPrice = 4300;
            st.InfoFeedMCXSEEQOHLC.LowPrice = 2900;
            // The feed's sell side is read back as the best-ask array, so SellQty 75 at level 0
            // becomes m_nBestAskVolume.
            st.InfoFeedMCXSEEQSell[0].SellQty = 75;
            CTickerPlantMCXSEEQTouchline objTouchline = new CTickerPlantMCXSEEQTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXSEEQTouchlineInfo(objTouchline));

            CTickerPlantMCXSEEQTouchline objRead = new CTickerPlantMCXSEEQTouchline();
            // The key order is FT code, series, market type.
            Assert.Equal(0, objDataInfo.GetMCXSEEQTouchlineRecord(500, Text("EQ", 3), 1, objRead));
            Assert.Equal(4100, objRead.m_nLTP);
            Assert.Equal("ABCLTD", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));
            Assert.Equal(75, objRead.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume);
            // High 4300 stays under 5000, so 5000 remains; low 2900 passes 3000 and replaces it.
            Assert.Equal(5000, objRead.m_nWeek52HighPrice);
            Assert.Equal(2900, objRead.m_nWeek52LowPrice);
            Assert.Equal(4200, objRead.m_nPrevHigh);
            // another series of the same scrip, and the scrip after its delete
            Assert.Equal(-1, objDataInfo.GetMCXSEEQTouchlineRecord(500, Text("BE", 3), 1, new CTickerPlantMCXSEEQTouchline()));
            Assert.Equal(0, objDataInfo.DeleteMCXSEEQTouchlineInfo(500, Text("EQ", 3), 1));
            Assert.Equal(-1, objDataInfo.GetMCXSEEQTouchlineRecord(500, Text("EQ", 3), 1, new CTickerPlantMCXSEEQTouchline()));
        }

        [Fact]
        public void BondTouchlineIsStoredWithItsAdditionalInfoAndReadBackByCodeAndIdentifier()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // Bond additional info carries FT code 201 and unique identifier 7, the same pair the
            // bond look-up and delete use as the key.
            CTickerPlantMCXSEDEBTAdditional objAdditional = new CTickerPlantMCXSEDEBTAdditional
            {
                m_nFTCode = 201, m_nUniqueInstrumentIdentifier = 7, m_nWeek52HighPrice = 10500, m_nWeek52LowPrice = 9800
            };
            Assert.Equal(0, objDataInfo.AddMCXSEDEBTAdditionalInfo(objAdditional));

            tagInfoFeedMCXSEDEBTTouchline st = new tagInfoFeedMCXSEDEBTTouchline
            {
                InfoFeedMsgHeader = Header(5), FTCode = 201, UniqueInstrumentIdentifier = 7, Symbol = Text("GS2030", 13),
                Reserved3 = new byte[3], LTT = new byte[31], PQU = new byte[21], Reserved5 = new byte[21], Reserved6 = new byte[21],
                InstrumentName = new byte[11], Series = Text("GS", 3), Reserved8 = new byte[11], ISIN = Text("IN0020200001", 13),
                InfoFeedMCXSEDEBTBuy = new tagInfoFeedMCXSEDEBTBuy[5], InfoFeedMCXSEDEBTSell = new tagInfoFeedMCXSEDEBTSell[5],
                LTP = 10100, LTY = 712, PCP = 10050
            };
            // Buy depth levels carry a yield as well as a price; level 1's 715 is read back on
            // m_objInfoFeedMCXSEDEBTBuy.
            st.InfoFeedMCXSEDEBTBuy[1].m_nBuyYield = 715;
            st.InfoFeedMCXSEDEBTOHLC.m_nHighPrice = 10600;
            st.InfoFeedMCXSEDEBTOHLC.m_nLowPrice = 9900;
            CTickerPlantMCXSEDEBTTouchline objTouchline = new CTickerPlantMCXSEDEBTTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXSEDEBTTouchlineInfo(objTouchline));

            CTickerPlantMCXSEDEBTTouchline objRead = new CTickerPlantMCXSEDEBTTouchline();
            Assert.Equal(0, objDataInfo.GetMCXSEDEBTTouchlineRecord(201, 7, objRead));
            Assert.Equal(10100, objRead.m_nLTP);
            Assert.Equal(712, objRead.m_nLTY);
            Assert.Equal(715, objRead.m_objInfoFeedMCXSEDEBTBuy[1].m_nBuyYield);
            Assert.Equal("GS2030", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));
            Assert.Equal("GS", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSeries));
            Assert.Equal("IN0020200001", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btISIN));
            // High 10600 passes 10500 and replaces it, low 9900 stays above 9800, which remains,
            // and the previous close 10050 is the feed's PCP.
            Assert.Equal(10600, objRead.m_nWeek52HighPrice);
            Assert.Equal(9800, objRead.m_nWeek52LowPrice);
            Assert.Equal(10050, objRead.m_nPrevClosePrice);
            Assert.Equal(-1, objDataInfo.GetMCXSEDEBTTouchlineRecord(201, 8, new CTickerPlantMCXSEDEBTTouchline()));
            Assert.Equal(0, objDataInfo.DeleteMCXSEDEBTTouchlineInfo(201, 7));
            Assert.Equal(-1, objDataInfo.DeleteMCXSEDEBTTouchlineInfo(201, 7));
        }

        [Fact]
        public void IndexIsStoredWithItsAdditionalInfoAndReadBackByCode()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // Index additional info is keyed by FT code alone, as are the index look-up and
            // delete.
            CTickerPlantMCXSEEQIndexAdditionalInfo objAdditional = new CTickerPlantMCXSEEQIndexAdditionalInfo
            {
                m_nFTCode = 12674, m_nWeek52HighPrice = 15000, m_nWeek52LowPrice = 11000, m_nPrevOpenPrice = 14100
            };
            Assert.Equal(0, objDataInfo.AddMCXSEEQIndicesAdditionalInfo(objAdditional));

            tagInfoFeedMCXSEIndex st = new tagInfoFeedMCXSEIndex
            {
                InfoFeedMsgHeader = Header(3), FTCode = 12674, IndexName = Text("SX40", 13), InstrumentName = new byte[11], LTP = 14250
            };
            st.InfoFeedMCXSEEQOHLC.HighPrice = 14300;
            st.InfoFeedMCXSEEQOHLC.LowPrice = 10900;
            CTickerPlantMCXSEIndex objIndex = new CTickerPlantMCXSEIndex();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objIndex));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXSEIndexInfo(objIndex));

            CTickerPlantMCXSEIndex objRead = new CTickerPlantMCXSEIndex();
            Assert.Equal(0, objDataInfo.GetMCXSEIndexInfoRecord(12674, objRead));
            Assert.Equal(14250, objRead.LTP);
            Assert.Equal("SX40", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btIndexName));
            Assert.Equal(15000, objRead.m_nWeek52HighPrice);
            // High 14300 stays under 15000; low 10900 passes 11000 and becomes the 52-week low.
            Assert.Equal(10900, objRead.m_nWeek52LowPrice);
            Assert.Equal(14100, objRead.m_nPrevOpen);
            Assert.Equal(-1, objDataInfo.GetMCXSEIndexInfoRecord(12675, new CTickerPlantMCXSEIndex()));
            Assert.Equal(0, objDataInfo.DeleteMCXSEEQIndexInfoRecord(12674));
            Assert.Equal(-1, objDataInfo.GetMCXSEIndexInfoRecord(12674, new CTickerPlantMCXSEIndex()));
        }

        [Fact]
        public void ScripMasterFilesOfPartRecordsOrMissingAreRefused()
        {
            CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
            // Record sizes come from each master record struct's marshalled layout, so the lengths
            // below follow any change to the structs.
            int nEQ = Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQScripInfo));
            int nDER = Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERScripInfo));
            int nDEBT = Marshal.SizeOf(typeof(tagInfoFeedMCXSEDEBTScripInfo));
            // Whole numbers of records pass and any remainder fails. Three EQ records pass and one
            // byte more fails, a DER length one byte short of a record fails, and four bond
            // records plus 7 bytes fail.
            Assert.Equal(0, objDataInfo.CheckMCXSEEQFileSizeIntegrity(3L * nEQ));
            Assert.Equal(-1, objDataInfo.CheckMCXSEEQFileSizeIntegrity(3L * nEQ + 1));
            Assert.Equal(0, objDataInfo.CheckMCXSEDERFileSizeIntegrity(2L * nDER));
            Assert.Equal(-1, objDataInfo.CheckMCXSEDERFileSizeIntegrity(nDER - 1));
            Assert.Equal(0, objDataInfo.CheckMCXSEDEBTFileSizeIntegrity(4L * nDEBT));
            Assert.Equal(-1, objDataInfo.CheckMCXSEDEBTFileSizeIntegrity(4L * nDEBT + 7));

            // a master whose file is not in the masters' folder is not loaded
            Assert.Equal(-1, objDataInfo.InitialiseMCXSEEQScripMasterFileInfo("MCXSENoSuchEQMaster"));
            Assert.Equal(-1, objDataInfo.InitialiseMCXSEDERScripMasterFileInfo("MCXSENoSuchDERMaster"));
            Assert.Equal(-1, objDataInfo.InitialiseMCXSEIndexMasterFileInfo("MCXSENoSuchIndexMaster"));

            // a missing incremental bond file is created empty and loads nothing
            string strFile = "MarketViewTerminalMasters\\MCXSEEmptyDEBTIncremental.dat";
            // File.Delete raises no error for an absent file, so this clears any leftover copy
            // without failing.
            File.Delete(strFile);
            Assert.Equal(0, objDataInfo.UpdateMCXSEDEBTScripMasterIncrementalFileInfo("MCXSEEmptyDEBTIncremental.dat"));
            // The load creates the missing file with length 0.
            Assert.Equal(0L, new FileInfo(strFile).Length);
            // With no records loaded, the latest update time reported is 0.
            Assert.Equal(0, objDataInfo.GetMCXSEDEBTMaxLastUpdateTime());
            File.Delete(strFile);
        }

        // The interest rate touchline of the flagged (NOMD) path keeps each of the feed's five depth levels.
        [Fact]
        public void InterestRateTouchlineOfTheFlaggedPathKeepsEachDepthLevel()
        {
            tagInfoFeedMCXSEIRDTouchline st = new tagInfoFeedMCXSEIRDTouchline
            {
                InfoFeedMsgHeader = Header(2), FTCode = 301, IdentifierOfTheUnderlying = 9, MCXSESymbol = Text("IRF", 21),
                MCXSEOptionType = Text("XX", 3), MCXSELastTradedTime = new byte[26], MCXSERateUnit = new byte[21],
                InfoFeedMCXSEIRDBestBid = new tagInfoFeedMCXSEIRDBestBid[5], InfoFeedMCXSEIRDBestAsk = new tagInfoFeedMCXSEIRDBestAsk[5]
            };
            // Bids fall from 9900 to 9896 and asks rise from 9910 to 9914, so a level copied into
            // the wrong slot would not match.
            for (int nLevel = 0; nLevel < 5; nLevel++)
            {
                st.InfoFeedMCXSEIRDBestBid[nLevel].BestBidRate = 9900 - nLevel;
                st.InfoFeedMCXSEIRDBestAsk[nLevel].BestAskRate = 9910 + nLevel;
            }
            CTickerPlantMCXSEIRDTouchline objTouchline = new CTickerPlantMCXSEIRDTouchline();
            // The third argument true selects the flagged conversion, and no additional info is
            // stored, so only the depth copy is checked.
            Assert.Equal(0, new CMCXSE_DataInfo().ConvertStructToClassInfo(st, objTouchline, true));
            Assert.Equal(9900, objTouchline.m_objTickerPlantMCXSEIRDBestBid[0].m_nBestBidRate);
            // Level 4's bid is 9900 - 4 = 9896 and level 2's ask is 9910 + 2 = 9912.
            Assert.Equal(9896, objTouchline.m_objTickerPlantMCXSEIRDBestBid[4].m_nBestBidRate);
            Assert.Equal(9912, objTouchline.m_objTickerPlantMCXSEIRDBestAsk[2].m_nBestAskRate);
        }

        // A bond master file loaded twice: its record is in the table that the look-ups read, once.
        [Fact]
        public void BondMasterRecordLoadedTwiceIsFoundOnceByItsISIN()
        {
            // The bond master's 50 columns in the order of the load's insert; the look-ups name nUniqueId and sISIN.
            string strFields = "nInstTyp N 5 0, nFTCode N 10 0";
            // Columns 3 to 50 are filler text except 9, the unique id, and 48, the ISIN; with
            // nInstTyp and nFTCode that makes 50.
            for (int nField = 3; nField <= 50; nField++)
                strFields += nField == 9 ? ", nUniqueId N 10 0" : nField == 48 ? ", sISIN C 13 0" : ", sField" + nField + " C 20 0";
            Tests.OleDb.MasterTable.OpenDataLayer();
            // Writes the empty MCXSEDEBTScripMaster table with these columns for the load to
            // insert into and the ISIN look-up to read.
            Tests.OleDb.MasterTable.Write("MCXSEDEBTScripMaster", strFields);

            // The record is all zero except FT code 201, identifier 7 and the ISIN. Each is placed
            // at its marshalled offset inside the nested ScripDetail, so the bytes match the
            // struct layout.
            int nDetail = (int)Marshal.OffsetOf(typeof(tagInfoFeedMCXSEDEBTScripInfo), "ScripDetail");
            byte[] btFile = new byte[Marshal.SizeOf(typeof(tagInfoFeedMCXSEDEBTScripInfo))];
            System.BitConverter.GetBytes(201).CopyTo(btFile, nDetail + (int)Marshal.OffsetOf(typeof(tagInfoFeedMCXSEDEBTScripDetail), "FTCode"));
            System.BitConverter.GetBytes(7).CopyTo(btFile, nDetail + (int)Marshal.OffsetOf(typeof(tagInfoFeedMCXSEDEBTScripDetail), "UniqueInstrumentIdentifier"));
            Text("IN0020200001", 13).CopyTo(btFile, nDetail + (int)Marshal.OffsetOf(typeof(tagInfoFeedMCXSEDEBTScripDetail), "ISINNumber"));
            // The file is exactly one record long, so it passes the size check.
            File.WriteAllBytes("MarketViewTerminalMasters\\MCXSEDEBTIncrTwice.dat", btFile);
            try
            {
                CMCXSE_DataInfo objDataInfo = new CMCXSE_DataInfo();
                Assert.Equal(0, objDataInfo.UpdateMCXSEDEBTScripMasterIncrementalFileInfo("MCXSEDEBTIncrTwice.dat"));
                // Loading the same file again must not add a second row, so the ISIN list holds it
                // once.
                Assert.Equal(0, objDataInfo.UpdateMCXSEDEBTScripMasterIncrementalFileInfo("MCXSEDEBTIncrTwice.dat"));
                System.Collections.ArrayList objISIN = new System.Collections.ArrayList();
                Assert.Equal(0, objDataInfo.GetMCXSEDEBTISIN(ref objISIN));
                Assert.Equal(new object[] { "IN0020200001" }, objISIN.ToArray());
            }
            finally
            {
                // Both the incremental file and the table file are removed even when an assertion
                // fails, so no other test finds them.
                File.Delete("MarketViewTerminalMasters\\MCXSEDEBTIncrTwice.dat");
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\MCXSEDEBTScripMaster.dbf");
            }
        }
    }
}
