/*
 * Exercises the CME data store end to end. The helpers build native message structs, marshal scrip
 * records into the raw bytes of a master file, and write those files where the loader and the
 * record reader look for them. The scrip master tests load a two-record currency master once per
 * process, look records up by FT code plus exchange symbol, merge a download into the master and
 * write it back, and also load a separate one-record IRD master. The touchline tests store the
 * additional info before the touchline. They then check the merged read-back and which store each
 * instrument type reaches.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_CME;
using Xunit;

namespace Tests.CME
{
    public class CMETests
    {
        /// <summary>
        /// Returns a zero-padded ASCII buffer of exactly f_nLen bytes, the fixed width of the
        /// struct's text fields; for example Bytes("6E", 21) gives two letters followed by 19 zero
        /// bytes. Text longer than f_nLen makes CopyTo throw.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        /// <summary>
        /// Every CME struct built here carries segment 49 and a 12-byte zero version field; only
        /// the instrument type varies between callers.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 49;
            stHeader.InstrumentType = f_nInstrumentType;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// Builds one scrip record and returns its marshalled bytes, which have the same layout as
        /// one slot of a master file.
        /// </summary>
        private static byte[] Record(int f_nFTCode, string f_strSymbol, string f_strExchSymbol, int f_nExpiry, int f_nSettlement)
        {
            tagInfoFeedCMEScripInfo st = new tagInfoFeedCMEScripInfo();
            st.InfoFeedMsgHeader = Header(1);
            st.ScripDetail.FTCode = f_nFTCode;
            st.ScripDetail.Symbol = Bytes(f_strSymbol, 21);
            st.ScripDetail.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.ScripDetail.OptionType = Bytes("XX", 3);
            st.ScripDetail.ExpiryDate = f_nExpiry;
            st.ScripDetail.SettlementPrice = f_nSettlement;
            // The update time follows the code, so 101 gives 5101 and 102 gives 5102, the maximum
            // the first test expects.
            st.ScripDetail.LastUpdateTime = 5000 + f_nFTCode;
            st.ScripDetail.SessionIndicator = 1;
            st.ScripDetail.RealTimeProcessFlag = 1;
            st.ScripDetail.Description = Bytes(f_strSymbol + " future", 101);
            st.ScripDetail.ShortSymbol = Bytes(f_strSymbol, 11);
            st.ScripDetail.UniqueSymbol = Bytes(f_strExchSymbol, 26);
            st.ScripDetail.ExchangeDescription = Bytes("CME", 101);
            st.ScripDetail.DisplaySymbol = Bytes(f_strSymbol, 51);
            // This is plain integer arithmetic on the yyyymmdd value, not calendar arithmetic:
            // 20261214 - 14 = 20261200, the delivery start the IRD quote test expects.
            st.ScripDetail.FirstDeliveryDate = f_nExpiry - 14;
            st.ScripDetail.LastDeliveryDate = f_nExpiry;
            // Marshalling goes through a block of unmanaged memory sized to the struct. False is
            // passed because the block is new and holds no old structure to release.
            byte[] btBuf = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
            IntPtr ptr = Marshal.AllocCoTaskMem(btBuf.Length);
            Marshal.StructureToPtr(st, ptr, false);
            Marshal.Copy(ptr, btBuf, 0, btBuf.Length);
            Marshal.FreeCoTaskMem(ptr);
            return btBuf;
        }

        /// <summary>
        /// The loader checks the master under the startup path, the record reader opens it under
        /// the current folder (the same folder when the terminal runs): the file is written at the
        /// paths the code spells.
        /// </summary>
        private static void WriteFile(string f_strName, bool f_bBothPaths, params byte[][] f_btRecords)
        {
            // The empty base makes the second copy relative to the current directory. With
            // f_bBothPaths false, only the startup path gets the file.
            foreach (string strBase in f_bBothPaths ? new string[] { CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\", "" } : new string[] { CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" })
            {
                Directory.CreateDirectory(strBase + "MarketViewTerminalMasters");
                // FileMode.Create truncates an existing file, so the file ends up holding exactly
                // the given records, back to back, in argument order.
                using (FileStream fs = new FileStream(strBase + "MarketViewTerminalMasters\\" + f_strName, FileMode.Create))
                    foreach (byte[] btRecord in f_btRecords)
                        fs.Write(btRecord, 0, btRecord.Length);
            }
        }

        /// <summary>
        /// The record reader keeps the master open for the life of the process, so the master is
        /// written once, before its first use.
        /// </summary>
        private static bool s_bMasterWritten = false;

        /// <summary>
        /// Every call returns a fresh CCMEDataInfo that has loaded the master, but only the first
        /// call writes the file. The first test writes a new settlement price back into this file,
        /// so a later load may see 11725 for code 101; the quick watch test checks no settlement
        /// price, so it passes in either order.
        /// </summary>
        private static CCMEDataInfo LoadedMaster()
        {
            if (!s_bMasterWritten)
            {
                WriteFile("CMECURFAOScripMaster.dat", true,
                    Record(101, "6E", "F6EM6", 20260615, 11500), Record(102, "6J", "F6JM6", 20260615, 6400));
                s_bMasterWritten = true;
            }
            CCMEDataInfo objDataInfo = new CCMEDataInfo();
            // Zero is the success code throughout these tests; the lookups return -1 when nothing
            // matches.
            Assert.Equal(0, objDataInfo.InitialiseCMECURFAOScripMasterFileInfo("CMECURFAOScripMaster.dat"));
            return objDataInfo;
        }

        [Fact]
        public void ScripMasterIsLoadedLookedUpByCodeAndADownloadIsWrittenBackIntoIt()
        {
            CCMEDataInfo objDataInfo = LoadedMaster();
            CTickerPlantCMEScripInfo objRead = new CTickerPlantCMEScripInfo();
            // A lookup needs both the FT code and the 21-byte exchange symbol to match.
            Assert.Equal(0, objDataInfo.GetCMECURFAOScripInfo(102, Bytes("F6JM6", 21), objRead));
            Assert.Equal("6J", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantCMEScripDetail.m_btSymbol));
            Assert.Equal("6J future", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantCMEScripDetail.m_btDescription));
            // The record number is the record's 1-based position in the file, and code 102 was
            // written second.
            Assert.Equal(2, objRead.m_objTickerPlantCMEScripDetail.m_nRecordNo);
            Assert.Equal(5102, objDataInfo.GetCMECURFAOMaxLastUpdateTime());

            // A download with a new settlement price of 101 is merged and written over its slot.
            WriteFile("CMECURFAODownload.dat", false, Record(101, "6E", "F6EM6", 20260615, 11725));
            // The download is read into a temporary set, merged into the loaded master, then
            // written out, and the three calls run in that order.
            Assert.Equal(0, objDataInfo.InitialiseCMECURFAOScripMasterFTPFileInfo("CMECURFAODownload.dat"));
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainCMECURFAOScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteCMECURFAOScrip());

            // A fresh instance reloads the rewritten file to check that it still loads; the
            // lookups that follow use the original instance.
            Assert.Equal(0, new CCMEDataInfo().InitialiseCMECURFAOScripMasterFileInfo("CMECURFAOScripMaster.dat"));
            Assert.Equal(0, objDataInfo.GetCMECURFAOScripInfo(101, Bytes("F6EM6", 21), objRead));
            Assert.Equal(11725, objRead.m_objTickerPlantCMEScripDetail.m_nSettlementPrice);
            // Record number 1 shows the updated scrip kept its slot instead of being appended, and
            // code 102 keeps its old 6400.
            Assert.Equal(1, objRead.m_objTickerPlantCMEScripDetail.m_nRecordNo);
            Assert.Equal(0, objDataInfo.GetCMECURFAOScripInfo(102, Bytes("F6JM6", 21), objRead));
            Assert.Equal(6400, objRead.m_objTickerPlantCMEScripDetail.m_nSettlementPrice);
        }

        [Fact]
        public void QuickWatchFindsAFutureBySymbolAndUnknownCodesOrSymbolsAreNotFound()
        {
            CCMEDataInfo objDataInfo = LoadedMaster();
            CTickerPlantCMEScripInfo objRead = new CTickerPlantCMEScripInfo();
            // Quick watch finds 6E from the instrument kind, symbol, option type and expiry plus
            // the other arguments as passed, and fills in the FT code and exchange symbol.
            Assert.Equal(0, objDataInfo.GetCMECURFAOQuickWatch("FUTURE", "6E", "XX", "", 20260615, 1, ref objRead));
            Assert.Equal(101, objRead.m_objTickerPlantCMEScripDetail.m_nFTCode);
            Assert.Equal("F6EM6", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol));

            Assert.Equal(-1, objDataInfo.GetCMECURFAOQuickWatch("FUTURE", "ZZ", "XX", "", 20260615, 1, ref objRead));
            // The last two lookups pair a wrong code with a right symbol, and a right code with a
            // wrong symbol; either mismatch gives -1.
            Assert.Equal(-1, objDataInfo.GetCMECURFAOScripInfo(999, Bytes("F6EM6", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetCMECURFAOScripInfo(101, Bytes("F6EU6", 21), objRead));
        }

        [Fact]
        public void IRDScripMasterIsLoadedAndItsDeliveryDatesAreQuoted()
        {
            // The IRD master is a separate file loaded by its own call, so it is written directly
            // rather than through LoadedMaster.
            WriteFile("CMECURIRDScripMaster.dat", true, Record(201, "GE", "FGEZ6", 20261214, 9650));
            CCMEDataInfo objDataInfo = new CCMEDataInfo();
            Assert.Equal(0, objDataInfo.InitializeCMECURIRDScripMasterFileInfo("CMECURIRDScripMaster.dat"));

            CTickerPlantCMEScripInfo objRead = new CTickerPlantCMEScripInfo();
            Assert.Equal(0, objDataInfo.GetCMECURIRDScripInfo(201, Bytes("FGEZ6", 21), objRead));
            Assert.Equal("GE", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantCMEScripDetail.m_btSymbol));
            Assert.Equal(-1, objDataInfo.GetCMECURIRDScripInfo(202, Bytes("FGEZ6", 21), objRead));

            CGetQuoteScripDataInfo objQuote = new CGetQuoteScripDataInfo();
            Assert.Equal(0, objDataInfo.GetCMEIRDGetQuoteScripInfo(201, Bytes("FGEZ6", 21), ref objQuote));
            // Start and end both come from Record: the start is 20261214 - 14 and the end is the
            // expiry itself.
            Assert.Equal(20261200, objQuote.m_nDeliveryStartDate);
            Assert.Equal(20261214, objQuote.m_nDeliveryEndDate);
        }

        [Fact]
        public void ScripMasterMustHoldWholeRecordsAndAMissingDownloadLoadsNothing()
        {
            CCMEDataInfo objDataInfo = new CCMEDataInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo));
            // A size passes only when it is a whole multiple of the record size, so one byte short
            // of three records fails.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrityCMECURFAO(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrityCMECURFAO(3 * nRecord - 1));

            // A missing download is created empty and loads nothing.
            File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\NoSuchCMEDownload.dat");
            Assert.Equal(0, objDataInfo.InitialiseCMECURFAOScripMasterFTPFileInfo("NoSuchCMEDownload.dat"));
            // With no records loaded, the temporary maximum update time is 0.
            Assert.Equal(0, objDataInfo.GetCMECURFAOTempMaxLastUpdateTime());
        }

        /// <summary>
        /// The symbol is always 6E and the bid is one below the last traded rate, so 11850 gives
        /// 11849. The instrument type chooses which store the touchline reaches.
        /// </summary>
        private static tagInfoFeedCMETouchline Touchline(int f_nInstrumentType, int f_nFTCode, string f_strExchSymbol, int f_nLTP, int f_nHigh, int f_nLow)
        {
            tagInfoFeedCMETouchline st = new tagInfoFeedCMETouchline();
            st.InfoFeedMsgHeader = Header(f_nInstrumentType);
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("6E", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = f_nLTP;
            st.BidRate = f_nLTP - 1;
            st.InfoFeedCMEOHLC.HighRate = f_nHigh;
            st.InfoFeedCMEOHLC.LowRate = f_nLow;
            return st;
        }

        [Fact]
        public void TouchlineStoredWithItsAdditionalIsReadBackWithTheYearRangeWidened()
        {
            CCMEDataInfo objDataInfo = new CCMEDataInfo();
            tagInfoFeedCMEAdditionalInfo stAdditional = new tagInfoFeedCMEAdditionalInfo();
            stAdditional.InfoFeedMsgHeader = Header(1);
            stAdditional.FTCode = 101;
            stAdditional.Symbol = Bytes("6E", 21);
            stAdditional.ExchangeSymbol = Bytes("F6EM6", 21);
            stAdditional.OptionType = Bytes("XX", 3);
            stAdditional.Week52HighPrice = 11800;
            stAdditional.Week52LowPrice = 10500;
            stAdditional.PrevSettlementPrice = 11480;
            CTickerPlantCMEAdditional objAdditional = new CTickerPlantCMEAdditional();
            // The additional must be stored before the touchline, because its 52-week and previous
            // settlement figures appear on the touchline that is read back.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddCMEAdditionalInfo(objAdditional));

            CTickerPlantCMETouchline objTouchline = new CTickerPlantCMETouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 101, "F6EM6", 11850, 11900, 11600), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateCMETouchlineInfo(objTouchline));

            CTickerPlantCMETouchline objRead = new CTickerPlantCMETouchline();
            Assert.Equal(0, objDataInfo.GetCMECURFAOTouchlineRecord(101, Bytes("F6EM6", 21), objRead));
            Assert.Equal(11850, objRead.m_nLastTradedRate);
            Assert.Equal(11849, objRead.m_nBidRate);
            // The day's high of 11900 is above the stored 11800 and replaces it. The day's low of
            // 11600 stays above 10500, so the stored low is kept.
            Assert.Equal(11900, objRead.m_nWeek52HighPrice);
            Assert.Equal(10500, objRead.m_nWeek52LowPrice);
            // The previous settlement price comes from the stored additional, as the touchline
            // built here sets none.
            Assert.Equal(11480, objRead.m_nPrevSettlementPrice);
            Assert.Equal("F6EM6", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btExchangeSymbol));
        }

        [Fact]
        public void TouchlinesGoToTheStoreOfTheirInstrumentAndUnknownOnesAreRefused()
        {
            CCMEDataInfo objDataInfo = new CCMEDataInfo();
            CTickerPlantCMETouchline objTouchline = new CTickerPlantCMETouchline();
            // Instrument type 2 reaches the IRD store, so the FAO lookup for the same code and
            // symbol fails.
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 301, "FGEZ6", 9650, 0, 0), objTouchline);
            Assert.Equal(0, objDataInfo.AddOrUpdateCMETouchlineInfo(objTouchline));

            CTickerPlantCMETouchline objRead = new CTickerPlantCMETouchline();
            Assert.Equal(0, objDataInfo.GetCMECURIRDTouchlineRecord(301, Bytes("FGEZ6", 21), objRead));
            Assert.Equal(9650, objRead.m_nLastTradedRate);
            Assert.Equal(-1, objDataInfo.GetCMECURFAOTouchlineRecord(301, Bytes("FGEZ6", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetCMECURIRDTouchlineRecord(302, Bytes("FGEZ6", 21), objRead));

            // Instrument type 7 matches neither store, and the add is refused with -1.
            objDataInfo.ConvertStructToClassInfo(Touchline(7, 401, "FXXZ6", 10, 0, 0), objTouchline);
            Assert.Equal(-1, objDataInfo.AddOrUpdateCMETouchlineInfo(objTouchline));

            // A delete removes the record, and a second delete of the same key finds nothing and
            // returns -1.
            Assert.Equal(0, objDataInfo.DeleteCMECURIRDTouchlineRecord(301, Bytes("FGEZ6", 21)));
            Assert.Equal(-1, objDataInfo.GetCMECURIRDTouchlineRecord(301, Bytes("FGEZ6", 21), objRead));
            Assert.Equal(-1, objDataInfo.DeleteCMECURIRDTouchlineRecord(301, Bytes("FGEZ6", 21)));
        }
    }
}
