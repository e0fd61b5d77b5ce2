/*
 * Exercises the ICE futures and options stores: US and Europe FAO, and US and Europe commodity.
 * Master records are written into 1-based slots through each market's single shared file-class
 * stream. The bytes are then copied to the start-up-path file name, where the data-info class
 * loads them. Lookups are checked by FT code plus exchange symbol, by quick watch, by strike and
 * expiry lists, and by portfolio queries. Other tests merge touchlines with stored additional
 * records, and fold incremental day files into the main master before writing it back. The streams
 * and master files are shared, so each helper truncates a stream before writing to it.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_ICE;
using Xunit;

namespace Tests.ICE
{
    public class ICETests
    {
        /// <summary>
        /// Fixed-width, zero-padded ASCII field. GetBytes throws ArgumentException when the string
        /// is longer than the width.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Builds one contract record with segment 46 and option type "XX". The display symbol is
        /// the symbol plus " FUT" and the strike-price multiplier is 2.0. Only FT code, symbols and
        /// expiry vary.
        /// </summary>
        private static CTickerPlantICEFutureScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strExchangeSymbol, int f_nExpiry)
        {
            CTickerPlantICEFutureScripInfo obj = new CTickerPlantICEFutureScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 46;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            CTickerPlantICEFutureScripDetail objDetail = obj.m_objTickerPlantICEFutureScripDetail;
            objDetail.m_nFTCode = f_nFTCode;
            objDetail.m_btSymbol = Bytes(f_strSymbol, 21);
            objDetail.m_btExchangeSymbol = Bytes(f_strExchangeSymbol, 21);
            objDetail.m_btOptionType = Bytes("XX", 3);
            objDetail.m_btDisplaySymbol = Bytes(f_strSymbol + " FUT", 51);
            objDetail.m_nExpiryDate = f_nExpiry;
            objDetail.m_nInstrumentId = 1;          // future
            objDetail.m_nSessionIndicator = 1;
            objDetail.m_nRealTimeProcessFlag = 1;
            objDetail.m_nStrikePriceMultiplier = 2.0;
            return obj;
        }

        /// <summary>
        /// The master is written through the file class, which opens it under the current folder;
        /// the data-info class checks that it exists under the startup path (on the terminal both
        /// name one file): the bytes are put at the startup-path spelling too.
        /// </summary>
        private static void WriteMaster(params CTickerPlantICEFutureScripInfo[] f_objScrips)
        {
            // The relative folder lies under the current working directory, where the file class
            // opens its file.
            Directory.CreateDirectory("MarketViewTerminalMasters");
            CGetICEFAOScripFromFile objFile = CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile();
            // Truncating the shared stream means the master holds only the records passed in, in
            // slots 1 to n.
            objFile.l_ReadFileICEFAO.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                objFile.WriteStructureFromFileStream(i + 1, f_objScrips[i]);
            }
            objFile.l_ReadFileICEFAO.Flush();

            // The stream position sits at the end after writing, so it is rewound before the whole
            // content is copied out.
            byte[] btFile = new byte[objFile.l_ReadFileICEFAO.Length];
            objFile.l_ReadFileICEFAO.Seek(0, SeekOrigin.Begin);
            objFile.l_ReadFileICEFAO.Read(btFile, 0, btFile.Length);
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");
            // WriteAllBytes replaces any earlier copy, so the loader sees exactly the records just
            // written.
            File.WriteAllBytes(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesScripMaster.dat", btFile);
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsLoadedAndLookedUpByCodeAndQuickWatch()
        {
            // Both contracts share FT code 101 and differ only in exchange symbol and expiry (1500
            // and 1600).
            WriteMaster(Scrip(101, "BRN", "F:BRN\\Z24", 1500), Scrip(101, "BRN", "F:BRN\\H25", 1600));
            CICEDataInfo objData = new CICEDataInfo();
            Assert.Equal(0, objData.InitialiseICEFAOScripMasterFileInfo("ICEFuturesScripMaster.dat"));

            CTickerPlantICEFutureScripInfo objOut = new CTickerPlantICEFutureScripInfo();
            // The key is the FT code plus the 21-byte exchange symbol. H25 was written second, so
            // its record number is 2.
            Assert.Equal(0, objData.GetICEFAOScripInfo(101, Bytes("F:BRN\\H25", 21), objOut));
            Assert.Equal("BRN", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantICEFutureScripDetail.m_btSymbol));
            Assert.Equal("BRN FUT", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol));
            Assert.Equal(1600, objOut.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
            Assert.Equal(2.0, objOut.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
            Assert.Equal(2, objOut.m_objTickerPlantICEFutureScripDetail.m_nRecordNo);
            Assert.Equal(46, objOut.m_objTickerPlantMsgHeader.m_nSegmentId);

            // Quick watch by "symbol stem": the expiry picks one of the two contracts.
            CTickerPlantICEFutureScripInfo objQuick = new CTickerPlantICEFutureScripInfo();
            // Of the two BRN contracts, only Z24 has expiry 1500, so that is the one returned.
            Assert.Equal(0, objData.GetICEFAOQuickWatch("FUTURE", "BRN BRN", "", "", 1500, 1, ref objQuick));
            Assert.Equal("F:BRN\\Z24", CCommonFunctions.RemoveTrailingNullChar(objQuick.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol));

            // An unknown code, a known code under another exchange symbol and an unknown symbol miss.
            Assert.Equal(-1, objData.GetICEFAOScripInfo(999, Bytes("F:BRN\\H25", 21), new CTickerPlantICEFutureScripInfo()));
            // M25 was never written, so a known FT code alone is not enough to match.
            Assert.Equal(-1, objData.GetICEFAOScripInfo(101, Bytes("F:BRN\\M25", 21), new CTickerPlantICEFutureScripInfo()));
            CTickerPlantICEFutureScripInfo objNone = new CTickerPlantICEFutureScripInfo();
            Assert.Equal(-1, objData.GetICEFAOQuickWatch("FUTURE", "WTI WTI", "", "", 1500, 1, ref objNone));
        }

        [Fact]
        public void MissingMasterLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            // Only the start-up-path copy is deleted. Initialising still returns 0 and then finds
            // nothing.
            File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesScripMaster.dat");
            CICEDataInfo objData = new CICEDataInfo();
            Assert.Equal(0, objData.InitialiseICEFAOScripMasterFileInfo("ICEFuturesScripMaster.dat"));
            Assert.Equal(-1, objData.GetICEFAOScripInfo(101, Bytes("F:BRN\\Z24", 21), new CTickerPlantICEFutureScripInfo()));

            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo));
            // Three whole records pass; three records plus 5 stray bytes return -1.
            Assert.Equal(0, objData.CheckFileSizeIntegrity(3 * nRecordSize));
            Assert.Equal(-1, objData.CheckFileSizeIntegrity(3 * nRecordSize + 5));
        }

        /// <summary>
        /// The wire header carries message code 77, but conversion is expected to set code 1. The
        /// feed's own symbol "FEED" is not expected to survive: it becomes "BRN" from a stored
        /// additional record, or stays empty without one. Six best bid/ask levels are allocated,
        /// and only level 0's bid and level 4's ask are set.
        /// </summary>
        private static tagInfoFeedICEFuturesTouchline Touchline(int f_nInstrumentType, int f_nHigh, int f_nLow)
        {
            tagInfoFeedICEFuturesTouchline st = new tagInfoFeedICEFuturesTouchline();
            st.InfoFeedMsgHeader.SegmentId = 46;
            st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            st.InfoFeedMsgHeader.MsgCode = 77;
            st.FTCode = 101;
            st.Symbol = Bytes("FEED", 21);
            st.ExchangeSymbol = Bytes("F:BRN\\Z24", 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = 1510;
            st.InfoFeedICEFuturesOHLC.HighRate = f_nHigh;
            st.InfoFeedICEFuturesOHLC.LowRate = f_nLow;
            st.InfoFeedICEFuturesBestBidAskExtended = new tagInfoFeedICEFuturesBestBidAsk[6];
            st.InfoFeedICEFuturesBestBidAskExtended[0].BidRate = 1505;
            st.InfoFeedICEFuturesBestBidAskExtended[4].AskRate = 1530;
            return st;
        }

        [Fact]
        public void TouchlineMergedWithAdditionalIsStoredReadBackAndDeleted()
        {
            CICEDataInfo objData = new CICEDataInfo();
            // The additional record shares the touchline's FT code and exchange symbol, so
            // conversion can find it.
            CTickerPlantICEFuturesAdditional objAdditional = new CTickerPlantICEFuturesAdditional();
            objAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = 46;
            objAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objAdditional.m_nFTCode = 101;
            objAdditional.m_btExchangeSymbol = Bytes("F:BRN\\Z24", 21);
            objAdditional.m_btSymbol = Bytes("BRN", 21);
            // Against a day high of 1520 and low of 1180: the 52-week high of 1500 is exceeded,
            // giving 1520, and the lifetime high of 2000 is not, so it stays 2000. The 52-week low
            // of 1200 is undercut, giving 1180.
            objAdditional.m_nWeek52HighPrice = 1500;
            objAdditional.m_nLifeTimeHighPrice = 2000;
            objAdditional.m_nWeek52LowPrice = 1200;
            objAdditional.m_nPrevSettlementPrice = 1490;
            Assert.Equal(0, objData.AddOrUpdateICEAdditionalInfo(objAdditional));

            CTickerPlantICEFuturesTouchline objIn = new CTickerPlantICEFuturesTouchline();
            // Conversion returns 0 and already carries the merged additional values, before
            // anything is stored.
            Assert.Equal(0, objData.ConvertStructToClassInfo(Touchline(1, 1520, 1180), objIn));
            Assert.Equal(1, objIn.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objData.AddOrUpdateICETouchlineInfo(objIn));

            CTickerPlantICEFuturesTouchline objOut = new CTickerPlantICEFuturesTouchline();
            // The entry is read back from the FAO store, keyed again by FT code plus exchange
            // symbol.
            Assert.Equal(0, objData.GetICEFAOTouchlineRecord(101, Bytes("F:BRN\\Z24", 21), objOut));
            Assert.Equal(1510, objOut.m_nLastTradedRate);
            Assert.Equal(1505, objOut.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate);
            Assert.Equal(1530, objOut.m_objTickerPlantICEFuturesBestBidAskExtended[4].m_nAskRate);
            // The symbol comes from the stored additional record; the day's high raises the 52-week
            // high but not the higher lifetime high; the day's low lowers the 52-week low.
            Assert.Equal("BRN", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btSymbol));
            Assert.Equal(1520, objOut.m_nWeek52HighPrice);
            Assert.Equal(2000, objOut.m_nLifeTimeHighPrice);
            Assert.Equal(1180, objOut.m_nWeek52LowPrice);
            Assert.Equal(1490, objOut.m_nPrevSettlementPrice);

            // Another market's store, an unknown code and an unknown instrument type are refused.
            Assert.Equal(-1, objData.GetICECommodityTouchlineRecord(101, Bytes("F:BRN\\Z24", 21), new CTickerPlantICEFuturesTouchline()));
            Assert.Equal(-1, objData.GetICEFAOTouchlineRecord(102, Bytes("F:BRN\\Z24", 21), new CTickerPlantICEFuturesTouchline()));
            CTickerPlantICEFuturesTouchline objUnknown = new CTickerPlantICEFuturesTouchline();
            // Instrument type 9 is converted without checking the result. Storing it returns -1
            // because no store matches that type.
            objData.ConvertStructToClassInfo(Touchline(9, 0, 0), objUnknown);
            Assert.Equal(-1, objData.AddOrUpdateICETouchlineInfo(objUnknown));

            // Deleting by code and symbol succeeds once, and a read straight after misses.
            Assert.Equal(0, objData.DeleteICEFAOTouchlineRecord(101, Bytes("F:BRN\\Z24", 21)));
            Assert.Equal(-1, objData.GetICEFAOTouchlineRecord(101, Bytes("F:BRN\\Z24", 21), new CTickerPlantICEFuturesTouchline()));
        }

        [Fact]
        public void TouchlineWithoutStoredAdditionalKeepsZeroExtremes()
        {
            // With no stored record a fresh one is used: zero means unknown, so the day's high and
            // low do not seed the 52-week values.
            CICEDataInfo objData = new CICEDataInfo();
            CTickerPlantICEFuturesTouchline objIn = new CTickerPlantICEFuturesTouchline();
            // No additional record has been stored in this fresh data-info object, so conversion
            // has none to merge.
            Assert.Equal(0, objData.ConvertStructToClassInfo(Touchline(1, 1520, 1180), objIn));
            Assert.Equal(0, objIn.m_nWeek52HighPrice);
            Assert.Equal(0, objIn.m_nWeek52LowPrice);
            // Without a stored record the symbol is empty, so the feed's "FEED" is not copied in.
            Assert.Equal("", CCommonFunctions.RemoveTrailingNullChar(objIn.m_btSymbol));
        }

        [Fact]
        public void AdditionalInfoFromTheFeedGivesTheTouchlineItsYearMonthAndLifetimeRanges()
        {
            CICEDataInfo objData = new CICEDataInfo();
            tagInfoFeedICEFuturesAdditionalInfo st = new tagInfoFeedICEFuturesAdditionalInfo();
            st.InfoFeedMsgHeader.SegmentId = 46;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            // The version field gets 12 bytes, as in the other wire structs.
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = 101;
            st.Symbol = Bytes("BRN", 21);
            st.ExchangeSymbol = Bytes("F:BRN\\Z24", 21);
            st.OptionType = Bytes("XX", 3);
            // The day's 1520 lies below the 52-week high of 1600 and 1180 lies above the low of
            // 1100, so none of the feed's values are pushed outward.
            st.Week52HighPrice = 1600;
            st.Week52LowPrice = 1100;
            st.LifeTimeHighPrice = 2000;
            st.LifeTimeLowPrice = 900;
            st.MonthHighPrice = 1550;
            st.MonthLowPrice = 1300;
            CTickerPlantICEFuturesAdditional objAdditional = new CTickerPlantICEFuturesAdditional();
            // The additional record is converted from the wire struct and then stored, so the
            // touchline conversion below can look it up by FT code and exchange symbol.
            Assert.Equal(0, objData.ConvertStructToClassInfo(st, objAdditional));
            Assert.Equal(0, objData.AddOrUpdateICEAdditionalInfo(objAdditional));

            // The day's high and low lie inside the ranges, so the feed's values are shown.
            CTickerPlantICEFuturesTouchline objIn = new CTickerPlantICEFuturesTouchline();
            Assert.Equal(0, objData.ConvertStructToClassInfo(Touchline(1, 1520, 1180), objIn));
            Assert.Equal(1600, objIn.m_nWeek52HighPrice);
            Assert.Equal(1100, objIn.m_nWeek52LowPrice);
            Assert.Equal(2000, objIn.m_nLifeTimeHighPrice);
            Assert.Equal(900, objIn.m_nLifeTimeLowPrice);
            Assert.Equal(1550, objIn.m_nMonthHighPrice);
            Assert.Equal(1300, objIn.m_nMonthLowPrice);
        }

        [Fact]
        public void EuropeFAODownloadReportsItsUpdateTimesAndIsWrittenIntoTheEuropeMaster()
        {
            // The Europe master holds one contract; a download brings a newer copy of it.
            CTickerPlantICEFutureScripInfo objOld = Scrip(201, "BRN", "F:BRN\\Z24", 1500);
            // Update time 100 marks the older copy of contract 201 that the Europe master starts
            // with.
            objOld.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = 100;
            WriteMaster(objOld);
            byte[] btMaster = File.ReadAllBytes(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesScripMaster.dat");
            // WriteMaster always writes through the FAO class, so its bytes are copied to the
            // Europe master's name as well.
            File.WriteAllBytes(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesEURScripMaster.dat", btMaster);
            // The Europe file class stream is loaded with the same bytes, so its slot 1 holds the
            // old record when the write-back happens.
            FileStream objEurope = CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO;
            objEurope.SetLength(0);
            objEurope.Write(btMaster, 0, btMaster.Length);
            objEurope.Flush();
            CICEDataInfo objData = new CICEDataInfo();
            Assert.Equal(0, objData.InitialiseICEEUROPEFAOScripMasterFileInfo("ICEFuturesEURScripMaster.dat"));

            CTickerPlantICEFutureScripInfo objNew = Scrip(201, "BRN", "F:BRN\\Z24", 1600);
            // Same FT code and exchange symbol as the old record, with a later expiry and update
            // time 7000.
            objNew.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = 7000;
            WriteMaster(objNew);
            // The third argument allows overwriting a day file left behind by an earlier run.
            File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesScripMaster.dat",
                CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CurrentDayIncrementalICEFuturesEURScripMaster.dat", true);
            Assert.Equal(0, objData.InitialiseICEEUROPEFAOScripMasterFTPFileInfo("CurrentDayIncrementalICEFuturesEURScripMaster.dat"));
            // With a single downloaded record, the maximum and minimum update times are both 7000.
            Assert.Equal(7000, objData.GetICEEUROPEFAOTempMaxLastUpdateTime());
            Assert.Equal(7000, objData.GetICEEUROPEFAOTempMinLastUpdateTime());

            // Moves the downloaded records into the main Europe store, then writes that store
            // through the Europe file class.
            Assert.Equal(0, objData.AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo());
            Assert.Equal(0, objData.WriteICEEUROPEFAOScrip());
            CTickerPlantICEFutureScripInfo objRead = new CTickerPlantICEFutureScripInfo();
            // Slot 1 now holds the new expiry and time, so the download replaced the old record in
            // place rather than adding one.
            CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().GetStructureFromFileStream(1, ref objRead);
            Assert.Equal(1600, objRead.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
            Assert.Equal(7000, objRead.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime);
        }

        [Fact]
        public void ScripRecordsKeepAllTwelveVersionBytesThroughEachMasterFile()
        {
            Directory.CreateDirectory("MarketViewTerminalMasters");
            CTickerPlantICEFutureScripInfo objScrip = Scrip(101, "BRN", "F:BRN\\Z24", 1500);
            // "VERSION-0012" fills all 12 bytes with no trailing zero, so losing any byte on write
            // or read fails the exact comparison below.
            objScrip.m_objTickerPlantMsgHeader.m_btMsgVersion = Bytes("VERSION-0012", 12);
            CTickerPlantICEFutureScripInfo[] objRead = new CTickerPlantICEFutureScripInfo[4];
            for (int i = 0; i < objRead.Length; i++)
            {
                objRead[i] = new CTickerPlantICEFutureScripInfo();
            }

            CGetICEFAOScripFromFile objFAO = CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile();
            // These streams are not truncated, so slot 1 of each is simply overwritten with the
            // same record.
            objFAO.WriteStructureFromFileStream(1, objScrip);
            objFAO.GetStructureFromFileStream(1, ref objRead[0]);
            CGetICEEUROPEFAOScripFromFile objEuropeFAO = CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile();
            objEuropeFAO.WriteStructureFromFileStream(1, objScrip);
            objEuropeFAO.GetStructureFromFileStream(1, ref objRead[1]);
            CICEGetICECommodityScripFromFile objCommodity = CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile();
            objCommodity.WriteStructureFromFileStream(1, objScrip);
            objCommodity.GetStructureFromFileStream(1, ref objRead[2]);
            CGetICEEUROPECommodityScripFromFile objEuropeCommodity = CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile();
            objEuropeCommodity.WriteStructureFromFileStream(1, objScrip);
            objEuropeCommodity.GetStructureFromFileStream(1, ref objRead[3]);

            foreach (CTickerPlantICEFutureScripInfo obj in objRead)
            {
                // GetString does not trim anything, so this compares all twelve raw bytes.
                Assert.Equal("VERSION-0012", Encoding.ASCII.GetString(obj.m_objTickerPlantMsgHeader.m_btMsgVersion));
                Assert.Equal("F:BRN\\Z24", CCommonFunctions.RemoveTrailingNullChar(obj.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol));
            }
        }

        // Commodity stores: records read back from their master files.

        private static CTickerPlantICEFutureScripInfo Option(CTickerPlantICEFutureScripInfo f_obj, int f_nStrike)
        {
            // Changes the given record in place into a call with the given raw strike, and returns
            // the same object.
            f_obj.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = 2;
            f_obj.m_objTickerPlantICEFutureScripDetail.m_btOptionType = Bytes("C", 3);
            f_obj.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = f_nStrike;
            return f_obj;
        }

        private static CTickerPlantICEFutureScripInfo Eur(int f_nFTCode, string f_strSymbol, string f_strDisplay, string f_strExchangeSymbol, int f_nExpiry)
        {
            CTickerPlantICEFutureScripInfo obj = Scrip(f_nFTCode, f_strSymbol, f_strExchangeSymbol, f_nExpiry);
            // Europe records carry a display symbol that can differ from the trading symbol. Here
            // it is padded to 51 bytes in place of the default "symbol FUT".
            obj.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol = Bytes(f_strDisplay, 51);
            return obj;
        }

        /// <summary>
        /// Writes the records through a file class into its shared stream (slots 1, 2 …) and puts
        /// the same bytes at the startup-path spelling of the given name.
        /// </summary>
        private static void WriteFile(FileStream f_objStream, Func<long, CTickerPlantICEFutureScripInfo, short> f_fnWrite, string f_strName, params CTickerPlantICEFutureScripInfo[] f_objScrips)
        {
            // Truncates the stream, writes slots 1 to n, flushes, rewinds and copies the whole
            // stream out. The file-class object is used only through its stream and write method,
            // so one helper serves every market.
            f_objStream.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                // The short status returned by the write method is ignored.
                f_fnWrite(i + 1, f_objScrips[i]);
            }
            f_objStream.Flush();
            byte[] btFile = new byte[f_objStream.Length];
            f_objStream.Seek(0, SeekOrigin.Begin);
            f_objStream.Read(btFile, 0, btFile.Length);
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");
            File.WriteAllBytes(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + f_strName, btFile);
        }

        private static void WriteCommodityFile(string f_strName, params CTickerPlantICEFutureScripInfo[] f_objScrips)
        {
            CICEGetICECommodityScripFromFile objFile = CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile();
            WriteFile(objFile.l_ReadFileICECommodity, objFile.WriteStructureFromFileStream, f_strName, f_objScrips);
        }

        /// <summary>
        /// BRN has a monthly future and a call; WTI a call; BRNX, which starts like BRN, only a call.
        /// </summary>
        private static CICEDataInfo LoadCommodity()
        {
            // Records in order: the BRN future and the BRN call at raw strike 12500 under FT code
            // 203, the WTI call at 7000 under 202, and the BRNX call at 100 under 201 with expiry
            // 1600.
            WriteCommodityFile("ICEFuturesCommodityScripMaster.dat", Scrip(203, "BRN", "F:BRN:Z24", 1500),
                Option(Scrip(203, "BRN", "O:BRN:Z24", 1500), 12500), Option(Scrip(202, "WTI", "O:WTI:Z24", 1500), 7000),
                Option(Scrip(201, "BRNX", "O:BRNX:Z24", 1600), 100));
            CICEDataInfo objData = new CICEDataInfo();
            Assert.Equal(0, objData.InitialiseICECommodityScripMasterFileInfo("ICEFuturesCommodityScripMaster.dat"));
            return objData;
        }

        private static CTickerPlantPortFolioInfo Portfolio(string f_strCode, string f_strInstrument, double f_dStrike, int f_nContractType)
        {
            // The code symbol is 513 bytes wide here, against 21 in FaoQuery. The option type is
            // "C" only when the instrument is "OPTION" and empty otherwise.
            CTickerPlantPortFolioInfo obj = new CTickerPlantPortFolioInfo();
            obj.m_btCodeSymbol = Bytes(f_strCode, 513);
            obj.m_btInstrument = Bytes(f_strInstrument, 7);
            obj.m_btOptionType = Bytes(f_strInstrument == "OPTION" ? "C" : "", 3);
            obj.m_nStrikePrice = f_dStrike;
            obj.m_nSessionIndicator = 1;
            obj.m_nContractType = f_nContractType;
            obj.m_bExactStatus = true;
            return obj;
        }

        [Fact]
        public void CommodityOptionIsFoundByTheStrikeItsStrikeListGives()
        {
            CICEDataInfo objData = LoadCommodity();
            System.Collections.ArrayList alStrikes = new System.Collections.ArrayList();
            // The raw strike 12500 is expected to be listed as 125.0.
            Assert.Equal(0, objData.GetICECommodityStrikePrice("BRN Z24", "OPTION", "C", 1, 1500, ref alStrikes));
            Assert.Equal(new object[] { 125.0 }, alStrikes.ToArray());

            CLINKLIST objList = new CLINKLIST();
            // A query at the listed strike of 125.0 finds exactly the one BRN call.
            Assert.Equal(0, objData.GetICECommodityScripInfo(Portfolio("BRN Z24", "OPTION", 125.0, -1), ref objList));
            Assert.Equal(1, objList.GetNoOfNodes());

            // The contracts of each symbol that has an option at the strike.
            foreach (object[] objCase in new object[][] { new object[] { "BRN", 125.0 }, new object[] { "WTI", 70.0 } })
            {
                System.Collections.ArrayList alContracts = new System.Collections.ArrayList();
                Assert.Equal(0, objData.GetICECommodityExchangeSymbol(Portfolio((string)objCase[0], "OPTION", (double)objCase[1], -1), ref alContracts));
                Assert.Equal(new object[] { "Z24" }, alContracts.ToArray());
            }
        }

        [Fact]
        public void CommodityMonthlyContractGivesItsExpiriesAndRecords()
        {
            CICEDataInfo objData = LoadCommodity();
            // Contract type 0 is used for the future here, while the option queries pass -1.
            CTickerPlantPortFolioInfo objContract = Portfolio("BRN Z24", "FUTURE", 0, 0);
            System.Collections.ArrayList alExpiries = new System.Collections.ArrayList();
            // Only the BRN Z24 future has expiry 1500, so a single date comes back.
            Assert.Equal(0, objData.GetICECommodityExpiryDates(objContract, "", ref alExpiries));
            Assert.Equal(new object[] { 1500 }, alExpiries.ToArray());

            CLINKLIST objList = new CLINKLIST();
            // The same portfolio query returns the one BRN future record.
            Assert.Equal(0, objData.GetICECommodityScripInfo(objContract, ref objList));
            Assert.Equal(1, objList.GetNoOfNodes());

            // Exact by contract name; BRNX, found by the prefix too, has no future.
            alExpiries.Clear();
            // The arguments here are the contract name, 2, an empty option type, "FUTURE", session
            // 1 and an exact flag of true.
            Assert.Equal(0, objData.GetExpiryDates("BRN Z24", 2, "", "FUTURE", 1, true, ref alExpiries));
            Assert.Equal(new object[] { 1500 }, alExpiries.ToArray());
        }

        [Fact]
        public void CommodityContractChangedInTwoDayFilesIsWrittenInItsLatestForm()
        {
            // Two day files each hold the same contract, with settlement 100 on day 1 and 200 on
            // day 2.
            for (int nDay = 1; nDay <= 2; nDay++)
            {
                CTickerPlantICEFutureScripInfo objChanged = Scrip(203, "BRN", "F:BRN:Z24", 1500);
                objChanged.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice = nDay * 100;
                // WriteFile goes through the commodity stream, but LoadCommodity truncates that
                // stream afterwards, so the day files survive only as start-up-path copies.
                WriteCommodityFile(nDay + "DayIncrementalICEFuturesCommodityScripMaster.dat", objChanged);
            }
            CICEDataInfo objData = LoadCommodity();
            // Day 1 is read before day 2. The settlement of 200 checked below shows that the later
            // file's copy wins when both are moved into the main store.
            Assert.Equal(0, objData.InitialiseICECommodityScripMasterFTPFileInfo("1DayIncrementalICEFuturesCommodityScripMaster.dat"));
            Assert.Equal(0, objData.InitialiseICECommodityScripMasterFTPFileInfo("2DayIncrementalICEFuturesCommodityScripMaster.dat"));
            Assert.Equal(0, objData.AddOrUpdateTempToMainICECommodityScripFileInfo());
            Assert.Equal(0, objData.WriteICECommodityScrip());

            CTickerPlantICEFutureScripInfo objOut = new CTickerPlantICEFutureScripInfo();
            Assert.Equal(0, objData.GetICECommodityScripInfo(203, Bytes("F:BRN:Z24", 21), objOut));
            Assert.Equal(200, objOut.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice);
        }

        /// <summary>
        /// Display symbol BRN (trading symbol BRN) has a future and a call; BRNX (trading symbol
        /// GAS) and BRNY (BRNY), which start like it, only futures.
        /// </summary>
        private static CICEDataInfo LoadEuropeCommodity()
        {
            // Records: the BRN future and the BRN call (raw strike 12500) under FT code 301, the
            // GAS future with display symbol BRNX under 302, and the BRNY future under 303.
            CGetICEEUROPECommodityScripFromFile objFile = CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile();
            WriteFile(objFile.l_ReadFileICEEUROPECommodity, objFile.WriteStructureFromFileStream, "ICECommodityEURScripMaster.dat",
                Eur(301, "BRN", "BRN", "F:BRN\\Z24", 1500), Option(Eur(301, "BRN", "BRN", "O:BRN\\Z24", 1500), 12500),
                Eur(302, "GAS", "BRNX", "F:GAS\\Z24", 1600), Eur(303, "BRNY", "BRNY", "F:BRNY\\Z24", 1700));
            CICEDataInfo objData = new CICEDataInfo();
            Assert.Equal(0, objData.InitialiseICEEUROPECommodityScripMasterFileInfo("ICECommodityEURScripMaster.dat"));
            return objData;
        }

        [Fact]
        public void EuropeCommodityOptionIsFoundByCodeAndByTheStrikeItsStrikeListGives()
        {
            CICEDataInfo objData = LoadEuropeCommodity();
            System.Collections.ArrayList alStrikes = new System.Collections.ArrayList();
            // The strike list is keyed by display symbol, and only BRN has a call, so a single
            // strike is expected.
            Assert.Equal(0, objData.GetICEEUROPECommodityStrikePrice("BRN", "OPTION", "C", 1, 1500, ref alStrikes));
            Assert.Equal(new object[] { 125.0 }, alStrikes.ToArray());

            // "display-symbol prefix, then trading symbol", with any strike and with the listed one.
            foreach (double dStrike in new double[] { 0, 125.0 })
            {
                CLINKLIST objList = new CLINKLIST();
                Assert.Equal(0, objData.GetICEEUROPECommodityScripInfo(Portfolio("BRN BRN", "OPTION", dStrike, -1), ref objList));
                Assert.Equal(1, objList.GetNoOfNodes());
            }
            System.Collections.ArrayList alExpiries = new System.Collections.ArrayList();
            // Only the BRN call has expiry 1500 among the calls, so a single date is expected.
            Assert.Equal(0, objData.GetICEEUROPECommodityExpiryDates(Portfolio("BRN BRN", "OPTION", 0, -1), "", ref alExpiries));
            Assert.Equal(new object[] { 1500 }, alExpiries.ToArray());

            // By prefix: BRNY, found too, has no call.
            alExpiries.Clear();
            // The arguments here are "BRN", 4, option type "C", "OPTION", session 1 and an exact
            // flag of false.
            Assert.Equal(0, objData.GetExpiryDates("BRN", 4, "C", "OPTION", 1, false, ref alExpiries));
            Assert.Equal(new object[] { 1500 }, alExpiries.ToArray());
        }

        [Fact]
        public void EuropeCommodityContractSearchTakesOnlyTheExactDisplaySymbolWhenAsked()
        {
            CICEDataInfo objData = LoadEuropeCommodity();
            CTickerPlantPortFolioInfo objContract = Portfolio("BRN", "FUTURE", 0, 0);
            CLINKLIST objList = new CLINKLIST();
            // With exact matching only the BRN future is found. The BRN call is left out because
            // the query asks for "FUTURE".
            Assert.Equal(0, objData.GetICEEUROPECommodityScripInfo(objContract, ref objList));
            Assert.Equal(1, objList.GetNoOfNodes());

            objContract.m_bExactStatus = false;
            objList = new CLINKLIST();
            Assert.Equal(0, objData.GetICEEUROPECommodityScripInfo(objContract, ref objList));
            // Without exact matching all three futures come back, because each display symbol
            // (BRN, BRNX, BRNY) starts with BRN.
            Assert.Equal(3, objList.GetNoOfNodes());
        }

        // Lookups in the FXIDX-US (FAO) and FXIDX-EUR stores, loaded as the data-info
        // class loads them, over records written through the file class. BRN futures and a BRN
        // option of raw strike 12550 with multiplier 2 share FT code 100; BRNA to BRNC (102 to 104,
        // looked at first) hold options only, of other strikes.
        private static CLINKLIST FaoRecords(Func<long, CTickerPlantICEFutureScripInfo, short> f_fnWrite)
        {
            CLINKLIST objList = new CLINKLIST();
            objList.AddNode(Scrip(100, "BRN", "F:BRN\\Z24", 1500));
            objList.AddNode(Scrip(100, "BRN", "F:BRN\\H25", 1600));
            string[] strSymbols = { "BRN", "BRNA", "BRNB", "BRNC" };
            int[] nFTCodes = { 100, 102, 103, 104 };
            for (int i = 0; i < strSymbols.Length; i++)
            {
                // Every option uses the same exchange-symbol pattern, so symbol and FT code are
                // what tell them apart.
                CTickerPlantICEFutureScripInfo obj = Scrip(nFTCodes[i], strSymbols[i], "O:" + strSymbols[i] + "\\Z24C125", 1600);
                obj.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = 2;
                obj.m_objTickerPlantICEFutureScripDetail.m_btOptionType = Bytes("CE", 3);
                // The raw strikes run 12550, 12650, 12750 and 12850 for i from 0 to 3. Only BRN's
                // strike is listed as 125.5 below.
                obj.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = 12550 + 100 * i;
                objList.AddNode(obj);
            }
            for (int i = 0; i < objList.GetNoOfNodes(); i++)
            {
                // Each record goes to slot i + 1 in list order: the futures in slots 1 and 2, the
                // options in slots 3 to 6.
                f_fnWrite(i + 1, (CTickerPlantICEFutureScripInfo)objList.GetNode(i));
            }
            return objList;
        }

        private static CICEFAOScripInfo FaoStore()
        {
            CGetICEFAOScripFromFile objFile = CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile();
            // Truncated before FaoRecords writes into it, so the file's slots match the list.
            objFile.l_ReadFileICEFAO.SetLength(0);
            CICEFAOScripInfo obj = new CICEFAOScripInfo();
            // The store is loaded from the returned list with LOCALFILE, not read back from disk.
            Assert.Equal(0, obj.LoadICEScripMasterFileInfo(FaoRecords(objFile.WriteStructureFromFileStream), TransferType.LOCALFILE));
            return obj;
        }

        private static CICEEUROPEFAOScripInfo EuropeFaoStore()
        {
            CGetICEEUROPEFAOScripFromFile objFile = CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile();
            objFile.l_ReadFileICEEUROPEFAO.SetLength(0);
            CICEEUROPEFAOScripInfo obj = new CICEEUROPEFAOScripInfo();
            Assert.Equal(0, obj.LoadICEScripMasterFileInfo(FaoRecords(objFile.WriteStructureFromFileStream), TransferType.LOCALFILE));
            return obj;
        }

        private static CTickerPlantPortFolioInfo FaoQuery(string f_strCodeSymbol, string f_strInstrument, string f_strOptionType, double f_dStrikePrice)
        {
            CTickerPlantPortFolioInfo obj = new CTickerPlantPortFolioInfo();
            // The code symbol is only 21 bytes wide here, and contract type -1 matches what the
            // option portfolio queries pass.
            obj.m_btCodeSymbol = Bytes(f_strCodeSymbol, 21);
            obj.m_btInstrument = Bytes(f_strInstrument, 7);
            obj.m_btOptionType = Bytes(f_strOptionType, 3);
            obj.m_nStrikePrice = f_dStrikePrice;
            obj.m_nSessionIndicator = 1;
            obj.m_nContractType = -1;
            return obj;
        }

        [Fact]
        public void FaoPortfolioSearchFindsTheOptionByTheStrikeThatTheStrikeListShows()
        {
            CICEFAOScripInfo objFao = FaoStore();
            ArrayList objStrikes = new ArrayList();
            // The FAO strike list is keyed by "BRN BRN", and the Europe list below by "BRN FUT",
            // the display symbol that Scrip gives. The plain-symbol query then finds the one BRN
            // call at 125.5.
            objFao.GetICEFAOStrikePrice("BRN BRN", "OPTION", "CE", 1, 1600, ref objStrikes);
            Assert.Equal(new ArrayList { 125.5 }, objStrikes);
            CLINKLIST objFound = new CLINKLIST();
            objFao.GetICEFAOScripInfo(FaoQuery("BRN", "OPTION", "CE", 125.5), ref objFound);
            Assert.Equal(1, objFound.GetNoOfNodes());

            CICEEUROPEFAOScripInfo objEurope = EuropeFaoStore();
            objStrikes.Clear();
            objEurope.GetICEEUROPEFAOStrikePrice("BRN FUT", "OPTION", "CE", 1, 1600, ref objStrikes);
            Assert.Equal(new ArrayList { 125.5 }, objStrikes);
            objFound = new CLINKLIST();
            objEurope.GetICEEUROPEFAOScripInfo(FaoQuery("BRN", "OPTION", "CE", 125.5), ref objFound);
            Assert.Equal(1, objFound.GetNoOfNodes());
        }

        [Fact]
        public void FaoExpiryLookupGoesOnPastMatchingFTCodesThatHoldNoFutures()
        {
            // BRNA to BRNC start with BRN too but hold no futures: BRN's futures are still listed.
            CICEFAOScripInfo objFao = FaoStore();
            ArrayList objExpiries = new ArrayList();
            // Sorted because the assertions check only the set of expiries, not their order.
            objFao.GetExpiryDates("BRN BRN", "", "FUTURE", 1, true, ref objExpiries);
            objExpiries.Sort();
            Assert.Equal(new ArrayList { 1500, 1600 }, objExpiries);

            CICEEUROPEFAOScripInfo objEurope = EuropeFaoStore();
            objExpiries.Clear();
            objEurope.GetExpiryDates("BRN FUT", "", "FUTURE", 1, true, ref objExpiries);
            objExpiries.Sort();
            Assert.Equal(new ArrayList { 1500, 1600 }, objExpiries);
        }

        [Fact]
        public void FaoPortfolioExpiryLookupTakesTheSymbolBeforeTheSpace()
        {
            // The portfolio names a contract as the symbol lists show it: "BRN BRN", "BRN FUT".
            CICEFAOScripInfo objFao = FaoStore();
            ArrayList objExpiries = new ArrayList();
            // This overload takes the whole portfolio record. Its code symbol has the same
            // two-word form the symbol lists show.
            objFao.GetExpiryDates(FaoQuery("BRN BRN", "FUTURE", "", 0), "", ref objExpiries);
            objExpiries.Sort();
            Assert.Equal(new ArrayList { 1500, 1600 }, objExpiries);

            CICEEUROPEFAOScripInfo objEurope = EuropeFaoStore();
            objExpiries.Clear();
            objEurope.GetExpiryDates(FaoQuery("BRN FUT", "FUTURE", "", 0), "", ref objExpiries);
            objExpiries.Sort();
            Assert.Equal(new ArrayList { 1500, 1600 }, objExpiries);
        }
    }
}
