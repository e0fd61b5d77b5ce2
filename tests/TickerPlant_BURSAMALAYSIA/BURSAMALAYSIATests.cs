/*
 * Builds BURSAMALAYSIA commodity scrip master records by marshalling the feed struct to raw bytes,
 * puts them on disk, and drives CBURSAMALAYSIADataInfo through loading, lookup by code and
 * exchange symbol, merging a downloaded record and writing it back. Other tests cover option
 * expiries by strike price, an absent master, the whole-record size check, touchline conversion
 * that merges stored additional info, and spread touchlines kept apart by instrument type. The
 * master tests share one file stream reached through a static accessor, so each calls WriteMaster
 * before Initialise to replace what an earlier test left there. Each test makes its own
 * CBURSAMALAYSIADataInfo.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Common;
using Xunit;

namespace Tests.BURSAMALAYSIA
{
    public class BURSAMALAYSIATests
    {
        /// <summary>
        /// The one name used both to write the master and to load it, so the loader reads exactly
        /// the records a test has just written.
        /// </summary>
        private const string MASTER = "BURSAMALAYSIACommodityFAOScripMaster.dat";

        /// <summary>
        /// Returns a zero-padded fixed-width ASCII field: Bytes("FCPO", 21) gives four letters
        /// followed by 17 zero bytes. A string longer than f_nLength makes GetBytes throw, because
        /// the destination array is too short.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// One commodity futures scrip master record as the feed and the master file hold it.
        /// </summary>
        internal static byte[] Record(int f_nFTCode, string f_strSymbol, string f_strExchangeSymbol, int f_nExpiry, int f_nSettlementPrice, string f_strOptionType = "XX", int f_nStrikePrice = 0)
        {
            // Header values and the description are fixed, and only the arguments vary between
            // records, so two records differ only where a test needs them to. Every byte-array
            // field is given an array, blank ones included, before the struct is marshalled.
            tagInfoFeedBURSAMALAYSIAScripInfo st = new tagInfoFeedBURSAMALAYSIAScripInfo();
            st.InfoFeedMsgHeader.SegmentId = 50;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            st.InfoFeedMsgHeader.MsgCode = 2;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.ScripDetail.FTCode = f_nFTCode;
            st.ScripDetail.Symbol = Bytes(f_strSymbol, 21);
            st.ScripDetail.ExchangeSymbol = Bytes(f_strExchangeSymbol, 21);
            st.ScripDetail.OptionType = Bytes(f_strOptionType, 3);
            st.ScripDetail.StrikePrice = f_nStrikePrice;
            st.ScripDetail.Description = Bytes("Crude palm oil", 101);
            st.ScripDetail.ShortSymbol = new byte[11];
            st.ScripDetail.UniqueSymbol = new byte[26];
            st.ScripDetail.ExchangeDescription = new byte[101];
            st.ScripDetail.DisplaySymbol = new byte[51];
            st.ScripDetail.ISIN = Bytes("MYF0000000X1", 21);
            st.ScripDetail.ExpiryDate = f_nExpiry;
            st.ScripDetail.SettlementPrice = f_nSettlementPrice;
            st.ScripDetail.SessionIndicator = 1;
            st.ScripDetail.RealTimeProcessFlag = 1;
            // The struct goes into unmanaged memory and is copied back out, so the array holds
            // exactly Marshal.SizeOf bytes in the struct's layout, the same unit the size check
            // divides by. The block is freed once the copy is made.
            byte[] btRecord = new byte[Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAScripInfo))];
            IntPtr ptr = Marshal.AllocCoTaskMem(btRecord.Length);
            Marshal.StructureToPtr(st, ptr, false);
            Marshal.Copy(ptr, btRecord, 0, btRecord.Length);
            Marshal.FreeCoTaskMem(ptr);
            return btRecord;
        }

        /// <summary>
        /// Creates the folder on each call and returns its path with a trailing backslash, so
        /// callers append only a file name.
        /// </summary>
        private static string StartupMasters()
        {
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");
            return CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
        }

        /// <summary>
        /// The master is read and rewritten through the file class's stream, opened under the
        /// current folder; the data-info class checks it exists under the startup path (one file on
        /// the terminal): the same bytes are put at that spelling too.
        /// </summary>
        private static void WriteMaster(params byte[][] f_btRecords)
        {
            // The folder is made relative to the current directory, where the file class opens its
            // stream.
            Directory.CreateDirectory("MarketViewTerminalMasters");
            // SetLength(0) truncates the shared stream first, so a record from an earlier test
            // cannot stay past the end of the new ones.
            FileStream objStream = CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO;
            objStream.SetLength(0);
            // Collects the same bytes in the same order, so the copy at the startup path matches
            // the stream's content byte for byte.
            MemoryStream objAll = new MemoryStream();
            foreach (byte[] btRecord in f_btRecords)
            {
                objStream.Write(btRecord, 0, btRecord.Length);
                objAll.Write(btRecord, 0, btRecord.Length);
            }
            // Flushed so the bytes reach the file before the loader reads it.
            objStream.Flush();
            File.WriteAllBytes(StartupMasters() + MASTER, objAll.ToArray());
        }

        [Fact]
        public void ScripMasterIsLoadedLookedUpAndAChangedRecordIsWrittenBackInPlace()
        {
            // Both records share code 701 and symbol FCPO and differ only in exchange symbol, so a
            // lookup must use both parts of the key. G25 comes second in the file.
            WriteMaster(Record(701, "FCPO", "FCPO\\F25", 1500, 4100), Record(701, "FCPO", "FCPO\\G25", 1600, 4150));
            CBURSAMALAYSIADataInfo objData = new CBURSAMALAYSIADataInfo();
            Assert.Equal(0, objData.InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo(MASTER));

            CTickerPlantBURSAMALAYSIAScripInfo objOut = new CTickerPlantBURSAMALAYSIAScripInfo();
            // The key is the code plus the 21-byte padded exchange symbol, built with the same
            // padding the records were written with.
            Assert.Equal(0, objData.GetBURSAMALYSIACommodityFAOScripInfo(701, Bytes("FCPO\\G25", 21), objOut));
            Assert.Equal("FCPO", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol));
            Assert.Equal("MYF0000000X1", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN));
            Assert.Equal(1600, objOut.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
            // Record numbers follow file order starting at 1, so the second record written has
            // number 2.
            Assert.Equal(2, objOut.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo);
            ArrayList objSymbols = new ArrayList();
            // Two records carry FCPO, yet the list holds it once, so repeated symbols are
            // collapsed.
            Assert.Equal(0, objData.GetBURSAMALYSIACommodityFAOSymbol(ref objSymbols));
            Assert.Equal(new object[] { "FCPO" }, objSymbols.ToArray());

            // A download changes the G25 contract: merged into the store and written over record 2.
            File.WriteAllBytes(StartupMasters() + "BURSATestDownload.dat", Record(701, "FCPO", "FCPO\\G25", 1600, 4275));
            // The calls run in order: read the download into a temporary store, merge that store
            // into the main one, then write the main store to the master.
            Assert.Equal(0, objData.InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo("BURSATestDownload.dat"));
            Assert.Equal(0, objData.AddOrUpdateTempToMainBURSAMALAYSIACommodityFAOScripFileInfo());
            Assert.Equal(0, objData.WriteBURSAMALAYSIACommodityFAOScrip());

            CTickerPlantBURSAMALAYSIAScripInfo objChanged = new CTickerPlantBURSAMALAYSIAScripInfo();
            Assert.Equal(0, objData.GetBURSAMALYSIACommodityFAOScripInfo(701, Bytes("FCPO\\G25", 21), objChanged));
            Assert.Equal(4275, objChanged.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice);
            // The record number stays 2 after the write, which shows the changed record replaced
            // its old slot rather than being appended as record 3.
            Assert.Equal(2, objChanged.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo);
            CTickerPlantBURSAMALAYSIAScripInfo objOther = new CTickerPlantBURSAMALAYSIAScripInfo();
            Assert.Equal(0, objData.GetBURSAMALYSIACommodityFAOScripInfo(701, Bytes("FCPO\\F25", 21), objOther));
            // F25 was not in the download, so it keeps 4100.
            Assert.Equal(4100, objOther.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice);

            // An unknown code and a known code under another exchange symbol are not found.
            Assert.Equal(-1, objData.GetBURSAMALYSIACommodityFAOScripInfo(799, Bytes("FCPO\\G25", 21), new CTickerPlantBURSAMALAYSIAScripInfo()));
            Assert.Equal(-1, objData.GetBURSAMALYSIACommodityFAOScripInfo(701, Bytes("FCPO\\H25", 21), new CTickerPlantBURSAMALAYSIAScripInfo()));
        }

        [Fact]
        public void OptionExpiriesAreFoundByStrikePrice()
        {
            WriteMaster(Record(701, "FCPO", "OFCPO C4000 H25", 1700, 0, "C", 400000));
            CBURSAMALAYSIADataInfo objData = new CBURSAMALAYSIADataInfo();
            Assert.Equal(0, objData.InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo(MASTER));
            ArrayList objExpiries = new ArrayList();
            Assert.Equal(0, objData.GetBURSAMALYSIACommodityFAOExpiryDateForStrikePrice("FCPO", "C", 1, "400000", ref objExpiries));
            Assert.Equal(new object[] { 1700 }, objExpiries.ToArray());
        }

        [Fact]
        public void MissingDownloadLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            // The file is deleted first so that Initialise meets a master that does not exist.
            File.Delete(StartupMasters() + "BURSATestMissing.dat");
            CBURSAMALAYSIADataInfo objData = new CBURSAMALAYSIADataInfo();
            // Initialise still returns 0 and creates an empty file, as the next assertion checks.
            // With nothing loaded, both the lookup and the symbol list return -1.
            Assert.Equal(0, objData.InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo("BURSATestMissing.dat"));
            Assert.True(File.Exists(StartupMasters() + "BURSATestMissing.dat"));
            Assert.Equal(-1, objData.GetBURSAMALYSIACommodityFAOScripInfo(701, Bytes("FCPO\\F25", 21), new CTickerPlantBURSAMALAYSIAScripInfo()));
            ArrayList objSymbols = new ArrayList();
            Assert.Equal(-1, objData.GetBURSAMALYSIACommodityFAOSymbol(ref objSymbols));

            // Passes only at whole multiples of the record size: 2 records' worth returns 0, while
            // one byte fewer returns -1.
            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAScripInfo));
            Assert.Equal(0, objData.CheckFileSizeIntegrityBURSANALAYSIAFAO(2 * nRecordSize));
            Assert.Equal(-1, objData.CheckFileSizeIntegrityBURSANALAYSIAFAO(2 * nRecordSize - 1));
        }

        /// <summary>
        /// The instrument type decides which store the touchline goes to. The high of 4160 and low
        /// of 4090 feed the additional-info merge below.
        /// </summary>
        private static tagInfoFeedBURSAMALAYSIATouchline Touchline(int f_nInstrumentType)
        {
            tagInfoFeedBURSAMALAYSIATouchline st = new tagInfoFeedBURSAMALAYSIATouchline();
            st.InfoFeedMsgHeader.SegmentId = 50;
            st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            st.FTCode = 701;
            st.Symbol = Bytes("FCPO", 21);
            st.ExchangeSymbol = Bytes("FCPO\\F25", 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = 4120;
            st.BidRate = 4118;
            st.AskRate = 4122;
            st.InfoFeedBURSAMALAYSIAOHLC.HighRate = 4160;
            st.InfoFeedBURSAMALAYSIAOHLC.LowRate = 4090;
            return st;
        }

        [Fact]
        public void AdditionalInfoMergedIntoTouchlineWhichIsStoredReadBackAndDeleted()
        {
            CBURSAMALAYSIADataInfo objData = new CBURSAMALAYSIADataInfo();
            tagInfoFeedBURSAMALAYSIAAdditionalInfo stAdditional = new tagInfoFeedBURSAMALAYSIAAdditionalInfo();
            stAdditional.InfoFeedMsgHeader.SegmentId = 50;
            stAdditional.InfoFeedMsgHeader.InstrumentType = 1;
            stAdditional.FTCode = 701;
            stAdditional.Symbol = Bytes("FCPO", 21);
            stAdditional.ExchangeSymbol = Bytes("FCPO\\F25", 21);
            stAdditional.OptionType = Bytes("XX", 3);
            stAdditional.Week52HighPrice = 4150;
            stAdditional.Week52LowPrice = 3900;
            stAdditional.LifeTimeHighPrice = 5000;
            // -1 is here to exercise how a negative extreme is handled.
            stAdditional.LifeTimeLowPrice = -1;
            stAdditional.PrevClosePrice = 4105;
            CTickerPlantBURSAMALAYSIAAdditional objAdditional = new CTickerPlantBURSAMALAYSIAAdditional();
            // Conversion sets message code 90025, whatever the code in the struct's header, which
            // is left at 0 here.
            Assert.Equal(0, objData.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(90025, objAdditional.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objAdditional.m_nLifeTimeLowPrice);      // a negative extreme reads as unknown
            // The additional info is stored before the touchline is converted, so that the
            // conversion can find it by code and exchange symbol.
            Assert.Equal(0, objData.AddBURSAMALAYSIAAdditionalInfo(objAdditional));

            CTickerPlantBURSAMALAYSIATouchline objIn = new CTickerPlantBURSAMALAYSIATouchline();
            Assert.Equal(0, objData.ConvertStructToClassInfo(Touchline(1), objIn));
            // The day's high raises the stored 52-week high, not the higher lifetime high; the
            // day's low stays above the 52-week low; an unknown lifetime low is not seeded.
            Assert.Equal(4160, objIn.m_nWeek52HighPrice);
            // Worked through: the day's 4160 is above the 52-week 4150 and replaces it, but is
            // below the lifetime 5000, which stays.
            Assert.Equal(5000, objIn.m_nLifeTimeHighPrice);
            // The day's low of 4090 is above 3900, so 3900 is kept.
            Assert.Equal(3900, objIn.m_nWeek52LowPrice);
            Assert.Equal(0, objIn.m_nLifeTimeLowPrice);
            // A touchline of instrument type 1 is read back through the commodity FAO getter, and
            // the financial FAO getter below does not find it.
            Assert.Equal(0, objData.AddOrUpdateBURSAMALYSIATouchlineInfo(objIn));

            CTickerPlantBURSAMALAYSIATouchline objOut = new CTickerPlantBURSAMALAYSIATouchline();
            Assert.Equal(0, objData.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(701, Bytes("FCPO\\F25", 21), objOut));
            Assert.Equal(4120, objOut.m_nLastTradedRate);
            Assert.Equal(4118, objOut.m_nBidRate);
            Assert.Equal(4160, objOut.m_nWeek52HighPrice);

            // An unknown code, another market's store and an unknown instrument type are refused.
            Assert.Equal(-1, objData.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(702, Bytes("FCPO\\F25", 21), new CTickerPlantBURSAMALAYSIATouchline()));
            Assert.Equal(-1, objData.GetBURSAMALAYSIAFINANCIALFAOTouchlineRecord(701, Bytes("FCPO\\F25", 21), new CTickerPlantBURSAMALAYSIATouchline()));
            CTickerPlantBURSAMALAYSIATouchline objUnknown = new CTickerPlantBURSAMALAYSIATouchline();
            // The conversion's return value is ignored here; the add is what must refuse type 9.
            objData.ConvertStructToClassInfo(Touchline(9), objUnknown);
            Assert.Equal(-1, objData.AddOrUpdateBURSAMALYSIATouchlineInfo(objUnknown));

            Assert.Equal(0, objData.DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord(701, Bytes("FCPO\\F25", 21)));
            Assert.Equal(-1, objData.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(701, Bytes("FCPO\\F25", 21), new CTickerPlantBURSAMALAYSIATouchline()));
            // The additional record is keyed by segment, instrument type, code and exchange
            // symbol. A second delete finds nothing and returns -1.
            Assert.Equal(0, objData.DeleteBURSAMALAYSIAAdditionalRecord(50, 1, 701, Bytes("FCPO\\F25", 21)));
            Assert.Equal(-1, objData.DeleteBURSAMALAYSIAAdditionalRecord(50, 1, 701, Bytes("FCPO\\F25", 21)));
        }

        [Fact]
        public void DeletingAFinancialSpreadTouchlineLeavesTheCommoditySpreadOfTheSameContract()
        {
            CBURSAMALAYSIADataInfo objData = new CBURSAMALAYSIADataInfo();
            // Types 2 and 4 are stored under the same code and exchange symbol; each lands in a
            // separate spread store.
            foreach (int nInstrumentType in new[] { 2, 4 })
            {
                CTickerPlantBURSAMALAYSIATouchline objIn = new CTickerPlantBURSAMALAYSIATouchline();
                objData.ConvertStructToClassInfo(Touchline(nInstrumentType), objIn);
                Assert.Equal(0, objData.AddOrUpdateBURSAMALYSIATouchlineInfo(objIn));
            }

            // Deleting from the financial spread store leaves the commodity spread record readable
            // with its rate of 4120.
            Assert.Equal(0, objData.DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(701, Bytes("FCPO\\F25", 21)));
            Assert.Equal(-1, objData.GetBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(701, Bytes("FCPO\\F25", 21), new CTickerPlantBURSAMALAYSIATouchline()));
            CTickerPlantBURSAMALAYSIATouchline objCommodity = new CTickerPlantBURSAMALAYSIATouchline();
            Assert.Equal(0, objData.GetBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(701, Bytes("FCPO\\F25", 21), objCommodity));
            Assert.Equal(4120, objCommodity.m_nLastTradedRate);
        }
    }
}
