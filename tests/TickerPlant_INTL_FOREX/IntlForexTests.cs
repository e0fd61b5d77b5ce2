/*
 * Checks the international forex scrip masters and the touchline store. Spot and forward master
 * files are written record by record through the file classes' shared instances, then flushed.
 * They are read into a CLINKLIST and loaded into a CINTL_FOREXScripInfo store, where look-ups use
 * the FT code and the exchange symbol. Changes follow a fixed order: note them with
 * AddInChange…RecordsHash, load them with a change transfer type, then write the store back to its
 * file. The tests share the master files and file-class instances, so each test truncates or
 * deletes its file before use.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_INTL_FOREX;
using Xunit;

namespace Tests.IntlForex
{
    public class IntlForexTests
    {
        /// <summary>
        /// Spot master file name; it is written in MasterFolder and passed by bare name to
        /// GetIntlFOREXScripMasterFileInfo.
        /// </summary>
        private const string SPOT_MASTER = "IntlFOREXSpotScripMaster.dat";

        /// <summary>
        /// Writes the ASCII bytes into a zero-filled array of fixed width; GetBytes throws if the
        /// string does not fit.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Builds a spot record: segment 12, instrument type 2, with 21-byte symbol fields and a
        /// 65-byte description. Its last update time is 100 plus the code, so code 302 gives 402.
        /// </summary>
        private static CTickerPlantIntlFOREXScripInfo Spot(int f_nFTCode, string f_strSymbol, string f_strExchangeSymbol, string f_strDescription, int f_nRealTime)
        {
            CTickerPlantIntlFOREXScripInfo obj = new CTickerPlantIntlFOREXScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 12;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            obj.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol = Bytes(f_strSymbol, 21);
            obj.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol = Bytes(f_strExchangeSymbol, 21);
            obj.m_objTickerPlantIntlFOREXScripDetail.m_btDescription = Bytes(f_strDescription, 65);
            obj.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_nRealTime;
            obj.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = 100 + f_nFTCode;
            return obj;
        }

        /// <summary>
        /// The file class keeps its file relative to the working directory; the scrip store looks
        /// for the name under the start-up path first, spelt as the code spells it.
        /// </summary>
        private static string MasterFolder()
        {
            // The returned path ends in a separator so callers can append a file name;
            // CreateDirectory does nothing if the folder exists.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\";
        }

        private static CINTL_FOREXScripInfo LoadSpotMaster(params CTickerPlantIntlFOREXScripInfo[] f_objScrips)
        {
            // Creates or empties the master at the path the scrip store searches.
            File.WriteAllText(MasterFolder() + SPOT_MASTER, "");
            CGetINTL_FOREXSpotScripFromFile objFile = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile();
            // The file class is a shared instance whose stream can still hold an earlier test's
            // records, so it is cut to zero length first.
            objFile.l_ReadFileINTLFOREXSpot.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                // Slots are numbered from 1, so the i-th scrip goes to slot i + 1 and later reads
                // back with that record number.
                objFile.WriteStructureFromFileStream(i + 1, f_objScrips[i]);
            }
            // Flushes so the read below sees every record written through the stream.
            objFile.l_ReadFileINTLFOREXSpot.Flush();

            CINTL_FOREXScripInfo objScripInfo = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // The file must yield one node per record written before the COMPLETE load fills the
            // store.
            Assert.Equal(0, objScripInfo.GetIntlFOREXScripMasterFileInfo(SPOT_MASTER, objList));
            Assert.Equal(f_objScrips.Length, objList.GetNoOfNodes());
            Assert.Equal(0, objScripInfo.LoadIntlFOREXSpotScripMasterFileInfo(objList, TransferType.COMPLETE));
            return objScripInfo;
        }

        [Fact]
        public void SpotScripMasterWrittenByTheFileClassIsLoadedAndLookedUpByCodeAndSymbol()
        {
            CINTL_FOREXScripInfo objScripInfo = LoadSpotMaster(Spot(301, "EURUSD", "EUR=", "Euro Vs US Dollar", 1),
                                                               Spot(302, "GBPUSD", "GBP=", "Pound Vs US Dollar", 1),
                                                               Spot(303, "XAUUSD", "XAU=", "Gold Vs US Dollar", 0));
            // Codes 301, 302 and 303 give update times 401, 402 and 403. The maximum is 402
            // because 303 has real-time flag 0 and is not loaded.
            Assert.Equal(402, objScripInfo.GetIntlFOREXSpotMaxLastUpdateTime());

            CTickerPlantIntlFOREXScripInfo objOut = new CTickerPlantIntlFOREXScripInfo();
            // The exchange symbol is passed at its padded 21-byte width, matching the field as
            // stored.
            Assert.Equal(0, objScripInfo.GetIntlFOREXSpotScripInfo(302, Bytes("GBP=", 21), objOut));
            Assert.Equal("Pound Vs US Dollar", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantIntlFOREXScripDetail.m_btDescription));
            // GBPUSD was the second record written, so slot 2 is its record number.
            Assert.Equal(2, objOut.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo);

            // The quick watch finds a contract by its symbol; the symbol list holds the real-time ones.
            CTickerPlantIntlFOREXScripInfo objQuick = new CTickerPlantIntlFOREXScripInfo();
            Assert.Equal(0, objScripInfo.GetIntlFOREXSpotScripforQuickWatch("EURUSD", Bytes("EUR=", 21), objQuick));
            Assert.Equal(301, objQuick.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode);
            ArrayList objSymbols = new ArrayList();
            objScripInfo.GetIntlFOREXSpotSymbol(ref objSymbols);
            // The list order is not part of the check, so it is sorted before comparing.
            objSymbols.Sort();
            // XAUUSD is absent because its real-time flag is 0.
            Assert.Equal(new object[] { "EURUSD", "GBPUSD" }, objSymbols.ToArray());

            // A record not processed in real time, an unknown code or symbol are not found.
            Assert.Equal(-1, objScripInfo.GetIntlFOREXSpotScripInfo(303, Bytes("XAU=", 21), new CTickerPlantIntlFOREXScripInfo()));
            Assert.Equal(-1, objScripInfo.GetIntlFOREXSpotScripInfo(999, Bytes("GBP=", 21), new CTickerPlantIntlFOREXScripInfo()));
            Assert.Equal(-1, objScripInfo.GetIntlFOREXSpotScripforQuickWatch("USDJPY", Bytes("JPY=", 21), new CTickerPlantIntlFOREXScripInfo()));
        }

        [Fact]
        public void IncrementalRecordsAreMergedAndWrittenBackToTheirSlots()
        {
            CINTL_FOREXScripInfo objScripInfo = LoadSpotMaster(Spot(301, "EURUSD", "EUR=", "Euro Vs US Dollar", 1),
                                                               Spot(302, "GBPUSD", "GBP=", "Pound Vs US Dollar", 1));

            CLINKLIST objChanges = new CLINKLIST();
            // Code 302 gets a new description, while code 304 is a contract the store does not yet
            // hold.
            objChanges.AddNode(Spot(302, "GBPUSD", "GBP=", "Sterling Vs US Dollar", 1));
            objChanges.AddNode(Spot(304, "USDJPY", "JPY=", "US Dollar Vs Yen", 1));
            // A download goes to the temporary store first (INCR zeroes the record numbers), then
            // its changes are noted and merged into the main store, which numbers new contracts.
            Assert.Equal(0, objScripInfo.LoadTempIntlFOREXSpotScripMasterFileInfo(objChanges, TransferType.INCR));
            Assert.Equal(0, objScripInfo.AddInChangeInlFOREXSpotRecordsHash(objChanges));
            Assert.Equal(0, objScripInfo.LoadIntlFOREXSpotScripMasterFileInfo(objChanges, TransferType.TempToMain));
            // Writes the merged store back to the spot master file, which the fresh store below
            // reads.
            Assert.Equal(0, objScripInfo.WriteIntlFOREXSpotScrip());

            // Read back from the file: the changed contract kept its slot, the new one took slot 3.
            CINTL_FOREXScripInfo objReread = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objReread.GetIntlFOREXScripMasterFileInfo(SPOT_MASTER, objList));
            // Two original records plus the one new contract give three records in the file.
            Assert.Equal(3, objList.GetNoOfNodes());
            objReread.LoadIntlFOREXSpotScripMasterFileInfo(objList, TransferType.COMPLETE);
            CTickerPlantIntlFOREXScripInfo objOut = new CTickerPlantIntlFOREXScripInfo();
            Assert.Equal(0, objReread.GetIntlFOREXSpotScripInfo(302, Bytes("GBP=", 21), objOut));
            Assert.Equal("Sterling Vs US Dollar", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantIntlFOREXScripDetail.m_btDescription));
            Assert.Equal(2, objOut.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo);
            Assert.Equal(0, objReread.GetIntlFOREXSpotScripInfo(304, Bytes("JPY=", 21), objOut));
            Assert.Equal(3, objOut.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo);
        }

        /// <summary>
        /// XAUUSD's description, "Gold Spot", has no "Vs" in it, unlike the other records; it still
        /// loads and reads back.
        /// </summary>
        [Fact]
        public void SpotRecordWhoseDescriptionIsNotAPairIsLoadedWithTheOthers()
        {
            CINTL_FOREXScripInfo objScripInfo = LoadSpotMaster(Spot(301, "EURUSD", "EUR=", "Euro Vs US Dollar", 1),
                                                               Spot(305, "XAUUSD", "XAU=", "Gold Spot", 1));
            CTickerPlantIntlFOREXScripInfo objOut = new CTickerPlantIntlFOREXScripInfo();
            Assert.Equal(0, objScripInfo.GetIntlFOREXSpotScripInfo(305, Bytes("XAU=", 21), objOut));
            Assert.Equal("Gold Spot", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantIntlFOREXScripDetail.m_btDescription));
        }

        /// <summary>
        /// A forward record reuses the spot builder with the exchange symbol in both symbol fields,
        /// then switches the instrument type to 1.
        /// </summary>
        private static CTickerPlantIntlFOREXScripInfo Fwd(int f_nFTCode, string f_strExchangeSymbol, string f_strDescription)
        {
            CTickerPlantIntlFOREXScripInfo obj = Spot(f_nFTCode, f_strExchangeSymbol, f_strExchangeSymbol, f_strDescription, 1);
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            return obj;
        }

        [Fact]
        public void ForwardChangedTwiceBeforeAWriteIsWrittenWithItsLatestChange()
        {
            // Forward master; like the spot master, it is reset before the test writes its own
            // records.
            const string FWD_MASTER = "IntlFOREXFwdScripMaster.dat";
            File.WriteAllText(MasterFolder() + FWD_MASTER, "");
            CGetINTL_FOREXFwdScripFromFile objFile = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile();
            objFile.l_ReadFileINTLFOREXFwd.SetLength(0);
            objFile.WriteStructureFromFileStream(1, Fwd(401, "EUR1M=", "Euro 1 Month"));
            objFile.WriteStructureFromFileStream(2, Fwd(402, "GBP1M=", "Pound 1 Month"));
            objFile.l_ReadFileINTLFOREXFwd.Flush();

            CINTL_FOREXScripInfo objScripInfo = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objScripInfo.GetIntlFOREXScripMasterFileInfo(FWD_MASTER, objList));
            // Forwards are loaded with EXTRACT_ALL_RECORDS, while their changes below use
            // ONLY_CHANGE_RECORDS.
            Assert.Equal(0, objScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objList, TransferType.EXTRACT_ALL_RECORDS));

            // Two downloads change the same forward before the master is written back.
            foreach (string strDescription in new string[] { "Pound 1 Month Old", "Pound 1 Month New" })
            {
                CLINKLIST objChanges = new CLINKLIST();
                objChanges.AddNode(Fwd(402, "GBP1M=", strDescription));
                // Each round notes the change before loading it, the same order the spot merge
                // uses.
                Assert.Equal(0, objScripInfo.AddInChangeIntlFOREXFwdRecordsHash(objChanges));
                Assert.Equal(0, objScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objChanges, TransferType.ONLY_CHANGE_RECORDS));
            }
            Assert.Equal(0, objScripInfo.WriteIntlFOREXFwdScrip());

            CINTL_FOREXScripInfo objReread = new CINTL_FOREXScripInfo();
            objList = new CLINKLIST();
            Assert.Equal(0, objReread.GetIntlFOREXScripMasterFileInfo(FWD_MASTER, objList));
            // A changed contract overwrites its slot, so the file still holds two records.
            Assert.Equal(2, objList.GetNoOfNodes());
            objReread.LoadIntlFOREXFwdScripMasterFileInfo(objList, TransferType.EXTRACT_ALL_RECORDS);
            CTickerPlantIntlFOREXScripInfo objOut = new CTickerPlantIntlFOREXScripInfo();
            Assert.Equal(0, objReread.GetIntlFOREXFwdScrip(402, Bytes("GBP1M=", 21), objOut));
            // Only the second round's description reaches the file.
            Assert.Equal("Pound 1 Month New", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantIntlFOREXScripDetail.m_btDescription));
            Assert.Equal(2, objOut.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo);
        }

        [Fact]
        public void ForwardChangeOfAContractNotInTheStoreDoesNotBlockLaterWrites()
        {
            const string FWD_MASTER = "IntlFOREXFwdScripMaster.dat";
            File.WriteAllText(MasterFolder() + FWD_MASTER, "");
            CGetINTL_FOREXFwdScripFromFile objFile = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile();
            objFile.l_ReadFileINTLFOREXFwd.SetLength(0);
            objFile.WriteStructureFromFileStream(1, Fwd(401, "EUR1M=", "Euro 1 Month"));
            objFile.WriteStructureFromFileStream(2, Fwd(402, "GBP1M=", "Pound 1 Month"));
            objFile.l_ReadFileINTLFOREXFwd.Flush();

            CINTL_FOREXScripInfo objScripInfo = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objScripInfo.GetIntlFOREXScripMasterFileInfo(FWD_MASTER, objList));
            Assert.Equal(0, objScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objList, TransferType.EXTRACT_ALL_RECORDS));

            // A download brings a forward that is not processed in real time: the load leaves it
            // out of the store, so its change has no slot and that write fails.
            CTickerPlantIntlFOREXScripInfo objOffline = Fwd(403, "CHF1M=", "Franc 1 Month");
            // Real-time flag 0 is what keeps this forward out of the store.
            objOffline.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = 0;
            CLINKLIST objChanges = new CLINKLIST();
            objChanges.AddNode(objOffline);
            Assert.Equal(0, objScripInfo.AddInChangeIntlFOREXFwdRecordsHash(objChanges));
            Assert.Equal(0, objScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objChanges, TransferType.ONLY_CHANGE_RECORDS));
            // The write reports -1 for the change that has no slot.
            Assert.Equal(-1, objScripInfo.WriteIntlFOREXFwdScrip());

            // The next download's change is written.
            objChanges = new CLINKLIST();
            objChanges.AddNode(Fwd(402, "GBP1M=", "Pound 1 Month New"));
            Assert.Equal(0, objScripInfo.AddInChangeIntlFOREXFwdRecordsHash(objChanges));
            Assert.Equal(0, objScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objChanges, TransferType.ONLY_CHANGE_RECORDS));
            // A later write succeeds, so the failed change is not left queued in a way that stops
            // it.
            Assert.Equal(0, objScripInfo.WriteIntlFOREXFwdScrip());

            CINTL_FOREXScripInfo objReread = new CINTL_FOREXScripInfo();
            objList = new CLINKLIST();
            Assert.Equal(0, objReread.GetIntlFOREXScripMasterFileInfo(FWD_MASTER, objList));
            // The offline forward was never written, so the file still has two records.
            Assert.Equal(2, objList.GetNoOfNodes());
            objReread.LoadIntlFOREXFwdScripMasterFileInfo(objList, TransferType.EXTRACT_ALL_RECORDS);
            CTickerPlantIntlFOREXScripInfo objOut = new CTickerPlantIntlFOREXScripInfo();
            Assert.Equal(0, objReread.GetIntlFOREXFwdScrip(402, Bytes("GBP1M=", 21), objOut));
            Assert.Equal("Pound 1 Month New", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantIntlFOREXScripDetail.m_btDescription));
        }

        [Fact]
        public void TrailingPartOfARecordInTheMasterIsNotLoaded()
        {
            File.WriteAllText(MasterFolder() + SPOT_MASTER, "");
            CGetINTL_FOREXSpotScripFromFile objFile = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile();
            objFile.l_ReadFileINTLFOREXSpot.SetLength(0);
            objFile.WriteStructureFromFileStream(1, Spot(301, "EURUSD", "EUR=", "Euro Vs US Dollar", 1));
            objFile.WriteStructureFromFileStream(2, Spot(302, "GBPUSD", "GBP=", "Pound Vs US Dollar", 1));
            // A truncated copy: half a record follows the two whole ones.
            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo));
            // Cuts the file to two and a half records, dropping the back half of slot 3 and
            // leaving its front half.
            objFile.l_ReadFileINTLFOREXSpot.SetLength(2 * nRecord + nRecord / 2);
            objFile.l_ReadFileINTLFOREXSpot.Flush();

            CINTL_FOREXScripInfo objScripInfo = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objScripInfo.GetIntlFOREXScripMasterFileInfo(SPOT_MASTER, objList));
            // Only the two whole records become nodes; the half record is ignored.
            Assert.Equal(2, objList.GetNoOfNodes());
        }

        [Fact]
        public void MissingMasterGivesNoRecordsAndAPartialRecordFailsTheSizeCheck()
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(MasterFolder() + "IntlFOREXFwdScripMaster.dat");
            CINTL_FOREXScripInfo objScripInfo = new CINTL_FOREXScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // A missing master is not an error: the call returns 0 with an empty list.
            Assert.Equal(0, objScripInfo.GetIntlFOREXScripMasterFileInfo("IntlFOREXFwdScripMaster.dat", objList));
            Assert.Equal(0, objList.GetNoOfNodes());

            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo));
            // A length of four whole records passes; three bytes fewer is not a whole number of
            // records and fails.
            Assert.Equal(0, objScripInfo.CheckFileSizeIntegrity(4 * nRecord));
            Assert.Equal(-1, objScripInfo.CheckFileSizeIntegrity(4 * nRecord - 3));
        }

        /// <summary>
        /// The ask is always the bid plus 3, and the symbol is fixed at EURUSD; the high is the
        /// day's high for the 52-week comparison.
        /// </summary>
        private static tagInfoFeedIntlFOREXTouchline Touchline(int f_nInstrumentType, int f_nFTCode, string f_strExchangeSymbol, int f_nBid, int f_nHigh)
        {
            tagInfoFeedIntlFOREXTouchline st = new tagInfoFeedIntlFOREXTouchline();
            st.InfoFeedMsgHeader.SegmentId = 12;
            st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("EURUSD", 21);
            st.ExchangeSymbol = Bytes(f_strExchangeSymbol, 21);
            st.BidRate = f_nBid;
            st.AskRate = f_nBid + 3;
            st.InfoFeedIntlFOREXOHLC.HighRate = f_nHigh;
            return st;
        }

        [Fact]
        public void SpotTouchlineIsStoredByItsInstrumentTypeReadBackAndDeleted()
        {
            CINTL_FOREXTouchlineInfo objTouchlineInfo = new CINTL_FOREXTouchlineInfo();
            CTickerPlantIntlFOREXAddditional objAdditional = new CTickerPlantIntlFOREXAddditional();
            // Stored 52-week high 11500 and previous open 10900 are joined into the touchline on
            // conversion.
            objAdditional.m_nWeek52HighPrice = 11500;
            objAdditional.m_nPrevOpenPrice = 10900;

            CTickerPlantIntlFOREXTouchline objIn = new CTickerPlantIntlFOREXTouchline();
            // Instrument type 2 with bid 10950 and a day's high of 11000, which is below the
            // stored 11500.
            Assert.Equal(0, objTouchlineInfo.ConvertStructToClassInfo(Touchline(2, 301, "EUR=", 10950, 11000), objAdditional, objIn));
            Assert.Equal(0, objTouchlineInfo.AddOrUpdateIntlFOREXTouchlineInfo(objIn));

            CTickerPlantIntlFOREXTouchline objOut = new CTickerPlantIntlFOREXTouchline();
            Assert.Equal(0, objTouchlineInfo.GetIntlFOREXSpotTouchlineRecord(301, Bytes("EUR=", 21), objOut));
            Assert.Equal(10950, objOut.m_nBidRate);
            // 10950 + 3 = 10953, as set by the helper.
            Assert.Equal(10953, objOut.m_nAskRate);
            // A day's high below the stored 52-week high keeps the stored one.
            Assert.Equal(11500, objOut.m_nWeek52Highprice);
            // The previous open comes from the additional object into m_nPrevOpen.
            Assert.Equal(10900, objOut.m_nPrevOpen);

            // Not a forward; an unknown code and an unknown instrument type fail; a delete is final.
            Assert.Equal(-1, objTouchlineInfo.GetIntlFOREXFwdTouchlineRecord(301, Bytes("EUR=", 21), new CTickerPlantIntlFOREXTouchline()));
            Assert.Equal(-1, objTouchlineInfo.GetIntlFOREXSpotTouchlineRecord(302, Bytes("EUR=", 21), new CTickerPlantIntlFOREXTouchline()));
            CTickerPlantIntlFOREXTouchline objOther = new CTickerPlantIntlFOREXTouchline();
            // Instrument type 7 is neither spot nor forward, so the add that follows returns -1.
            objTouchlineInfo.ConvertStructToClassInfo(Touchline(7, 301, "EUR=", 1, 0), objAdditional, objOther);
            Assert.Equal(-1, objTouchlineInfo.AddOrUpdateIntlFOREXTouchlineInfo(objOther));
            Assert.Equal(0, objTouchlineInfo.DeleteIntlFOREXSpotTouchlineRecord(301, Bytes("EUR=", 21)));
            // After the delete the same key no longer finds a record.
            Assert.Equal(-1, objTouchlineInfo.GetIntlFOREXSpotTouchlineRecord(301, Bytes("EUR=", 21), objOut));
        }
    }
}
