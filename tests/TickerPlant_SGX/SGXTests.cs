/*
 * Tests the SGX scrip master and touchline stores. Scrip records are written to the master file
 * through the file class, read back into a linked list, loaded into the store, and looked up by FT
 * code with exchange symbol, by expiry, or by quick-watch criteria. Each master-file test first
 * empties both the file on disk and the file class's open stream, then flushes after writing, so
 * the store's own read sees exactly the new records. The touchline test runs a wire structure
 * through conversion, then add, lookup and delete in the touchline store. Calls return 0 on
 * success and -1 when nothing matches.
 */
using System;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_SGX;
using Xunit;

namespace Tests.SGX
{
    public class SGXTests
    {
        /// <summary>
        /// Builds a fixed-width, zero-padded ASCII field. GetBytes throws if the string is longer
        /// than the width.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Builds a scrip record that varies only in FT code, symbols and expiry. The segment,
        /// option type "XX", strike 1250 and real-time flag are the same for every record.
        /// </summary>
        private static CTickerPlantSGXScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strExchangeSymbol, int f_nExpiry)
        {
            CTickerPlantSGXScripInfo obj = new CTickerPlantSGXScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 45;
            obj.m_objTickerPlantSGXScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objTickerPlantSGXScripDetail.m_btSymbol = Bytes(f_strSymbol, 21);
            obj.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol = Bytes(f_strExchangeSymbol, 21);
            obj.m_objTickerPlantSGXScripDetail.m_btOptionType = Bytes("XX", 3);
            obj.m_objTickerPlantSGXScripDetail.m_nExpiryDate = f_nExpiry;
            obj.m_objTickerPlantSGXScripDetail.m_nStrikePrice = 1250;
            obj.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag = 1;
            return obj;
        }

        private static string MasterFolder()
        {
            // The file class opens its file relative to the working directory, the scrip store looks
            // for it under the start-up path, spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\";
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsReadLoadedAndLookedUpByCode()
        {
            // Empties the file on disk. The next step also cuts the file class's own stream to
            // zero, so records written through it by an earlier test do not remain.
            File.WriteAllText(MasterFolder() + "SGXFAOScripMaster.dat", "");
            CGetSGXScripFromFile objFile = CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile();
            objFile.l_ReadFileSGX.SetLength(0);
            // The first argument is the record number. Lookups later report it back, as the check
            // on record 2 below shows.
            objFile.WriteStructureFromFileStream(1, Scrip(101, "NK", "F:NK\\Z24", 1500));
            objFile.WriteStructureFromFileStream(2, Scrip(102, "CN", "F:CN\\H25", 1600));
            // Flushed so the store, reading the file separately, sees both records.
            objFile.l_ReadFileSGX.Flush();

            CSGXFAOScripInfo objStore = new CSGXFAOScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objStore.GetSGXScripMasterFileInfo("SGXFAOScripMaster.dat", objList));
            // One list node per record in the file.
            Assert.Equal(2, objList.GetNoOfNodes());
            Assert.Equal(0, objStore.LoadSGXScripMasterFileInfo(objList, TransferType.REALTIME_TRANSFER));

            CTickerPlantSGXScripInfo objOut = new CTickerPlantSGXScripInfo();
            // A lookup needs both the FT code and the exchange symbol to match.
            Assert.Equal(0, objStore.GetSGXFAOScripInfo(102, Bytes("F:CN\\H25", 21), objOut));
            Assert.Equal("CN", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantSGXScripDetail.m_btSymbol));
            Assert.Equal(1600, objOut.m_objTickerPlantSGXScripDetail.m_nExpiryDate);
            Assert.Equal(1250, objOut.m_objTickerPlantSGXScripDetail.m_nStrikePrice);
            Assert.Equal(2, objOut.m_objTickerPlantSGXScripDetail.m_nRecordNo);

            // An unknown code, and a known code under another symbol, are not found.
            Assert.Equal(-1, objStore.GetSGXFAOScripInfo(999, Bytes("F:CN\\H25", 21), new CTickerPlantSGXScripInfo()));
            Assert.Equal(-1, objStore.GetSGXFAOScripInfo(102, Bytes("F:NK\\Z24", 21), new CTickerPlantSGXScripInfo()));
        }

        [Fact]
        public void MissingMasterFileGivesNoRecordsAndAPartialRecordFailsTheSizeCheck()
        {
            string strDir = MasterFolder();
            string strName = "SGXTestMissing.dat";
            File.Delete(strDir + strName);

            CSGXFAOScripInfo objStore = new CSGXFAOScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // A missing file counts as empty rather than failing, and reading it creates the file,
            // as the check below shows.
            Assert.Equal(0, objStore.GetSGXScripMasterFileInfo(strName, objList));
            Assert.Equal(0, objList.GetNoOfNodes());
            Assert.True(File.Exists(strDir + strName));

            // File sizes are checked against the marshalled size of the wire record. Three whole
            // records pass, while three records plus 7 stray bytes give -1.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedSGXScripInfo));
            Assert.Equal(0, objStore.CheckFileSizeIntegrity(3 * nRecordSize));
            Assert.Equal(-1, objStore.CheckFileSizeIntegrity(3 * nRecordSize + 7));
        }

        [Fact]
        public void TouchlineFromTheWireIsStoredAndReadBackBySymbolAndDeleted()
        {
            tagInfoFeedSGXTouchline stTouchline = new tagInfoFeedSGXTouchline();
            stTouchline.InfoFeedMsgHeader.SegmentId = 45;
            stTouchline.InfoFeedMsgHeader.MsgCode = 77;
            stTouchline.FTCode = 101;
            stTouchline.Symbol = Bytes("NK", 21);
            stTouchline.ExchangeSymbol = Bytes("F:NK\\Z24", 21);
            stTouchline.OptionType = Bytes("XX", 3);
            stTouchline.LastTradedRate = 38250;
            stTouchline.BidRate = 38240;
            stTouchline.AskRate = 38260;
            stTouchline.InfoFeedSGXOHLC.HighRate = 38500;

            CSGXFAOTouchlineInfo objStore = new CSGXFAOTouchlineInfo();
            CTickerPlantSGXTouchline objIn = new CTickerPlantSGXTouchline();
            objStore.ConvertStructToClassInfo(stTouchline, objIn);
            // Conversion stores message code 1 in place of the wire's 77.
            Assert.Equal(1, objIn.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objStore.AddOrUpdateSGXFAOTouchlineInfo(objIn));

            CTickerPlantSGXTouchline objOut = new CTickerPlantSGXTouchline();
            Assert.Equal(0, objStore.GetSGXFAOTouchlineInfo(101, Bytes("F:NK\\Z24", 21), objOut));
            Assert.Equal(38250, objOut.m_nLastTradedRate);
            Assert.Equal(38240, objOut.m_nBidRate);
            Assert.Equal(38260, objOut.m_nAskRate);
            Assert.Equal(38500, objOut.m_objTickerPlantSGXOHLC.m_nHighRate);
            Assert.Equal("NK", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btSymbol));

            // Here only the code differs, and on the next line only the exchange symbol differs,
            // so neither lookup finds the stored touchline.
            Assert.Equal(-1, objStore.GetSGXFAOTouchlineInfo(102, Bytes("F:NK\\Z24", 21), new CTickerPlantSGXTouchline()));
            Assert.Equal(-1, objStore.GetSGXFAOTouchlineInfo(101, Bytes("F:NK\\H25", 21), new CTickerPlantSGXTouchline()));

            Assert.Equal(0, objStore.DeleteSGXFAOTouchlineInfo(101, Bytes("F:NK\\Z24", 21)));
            Assert.Equal(-1, objStore.GetSGXFAOTouchlineInfo(101, Bytes("F:NK\\Z24", 21), new CTickerPlantSGXTouchline()));
            // A second delete of the same key finds nothing and returns -1.
            Assert.Equal(-1, objStore.DeleteSGXFAOTouchlineInfo(101, Bytes("F:NK\\Z24", 21)));
        }

        // Expiry dates of a symbol two FT codes answer to, one with futures, the other with options only: asked for the
        // futures, the FT code without any goes by and the other's dates come back, whichever of the two comes first (each
        // order once). Asked by a name of the exchange-symbol map without a space, the exact search gives the date of
        // the contract whose exchange symbol has no series.
        [Fact]
        public void ExpiryDatesComeFromEachFTCodeOfTheSymbolAndAMappedNameWithoutASpace()
        {
            // Runs once with each FT code written first, so the result cannot depend on which code
            // the store meets first.
            foreach (int[] arrCodes in new[] { new[] { 101, 102 }, new[] { 102, 101 } })
            {
                File.WriteAllText(MasterFolder() + "SGXFAOScripMaster.dat", "");
                CGetSGXScripFromFile objFile = CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile();
                objFile.l_ReadFileSGX.SetLength(0);
                objFile.WriteStructureFromFileStream(1, Scrip(arrCodes[0], "NK", "F:NK\\Z24", 1500));
                objFile.WriteStructureFromFileStream(2, Scrip(arrCodes[1], "NKD", "O:NKD\\Z24", 1550));
                // A second futures record of the first code, whose exchange symbol has no
                // backslash-separated series part.
                objFile.WriteStructureFromFileStream(3, Scrip(arrCodes[0], "NK", "F:NKM", 1600));
                objFile.l_ReadFileSGX.Flush();

                CSGXFAOScripInfo objStore = new CSGXFAOScripInfo();
                CLINKLIST objList = new CLINKLIST();
                Assert.Equal(0, objStore.GetSGXScripMasterFileInfo("SGXFAOScripMaster.dat", objList));
                Assert.Equal(0, objStore.LoadSGXScripMasterFileInfo(objList, TransferType.REALTIME_TRANSFER));

                System.Collections.ArrayList lstDates = new System.Collections.ArrayList();
                // Only the first code's two futures expiries, 1500 and 1600, come back; the
                // options-only record's 1550 does not. The list is sorted because the order is not
                // part of the check.
                Assert.Equal(0, objStore.GetExpiryDates("NK", "", "FUTURE", 0, false, ref lstDates));
                lstDates.Sort();
                Assert.Equal(new object[] { 1500, 1600 }, lstDates.ToArray());

                lstDates = new System.Collections.ArrayList();
                // With the last argument true, "NKM" matches only the record whose exchange symbol
                // "F:NKM" has no series, giving 1600.
                Assert.Equal(0, objStore.GetExpiryDates("NKM", "", "FUTURE", 0, true, ref lstDates));
                Assert.Equal(new object[] { 1600 }, lstDates.ToArray());
            }
        }

        // Quick watch of an SGX option by its strike as the user types it: the contract's strike, 38000 with a
        // multiplier of 2, is 380.
        [Fact]
        public void QuickWatchFindsAnOptionByItsStrikeScaledByItsMultiplier()
        {
            File.WriteAllText(MasterFolder() + "SGXFAOScripMaster.dat", "");
            CGetSGXScripFromFile objFile = CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile();
            objFile.l_ReadFileSGX.SetLength(0);
            // The stored strike is 38000 with multiplier 2, while the lookup below passes the
            // strike as the text "380".
            CTickerPlantSGXScripInfo objOption = Scrip(201, "NK", "O:NK\\Z24C380", 1500);
            objOption.m_objTickerPlantSGXScripDetail.m_btOptionType = Bytes("CE", 3);
            objOption.m_objTickerPlantSGXScripDetail.m_nStrikePrice = 38000;
            objOption.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier = 2;
            objFile.WriteStructureFromFileStream(1, objOption);
            objFile.l_ReadFileSGX.Flush();

            CSGXFAOScripInfo objStore = new CSGXFAOScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objStore.GetSGXScripMasterFileInfo("SGXFAOScripMaster.dat", objList));
            Assert.Equal(0, objStore.LoadSGXScripMasterFileInfo(objList, TransferType.REALTIME_TRANSFER));

            CTickerPlantSGXScripInfo objOut = new CTickerPlantSGXScripInfo();
            // The arguments are instrument kind, symbol, option type, strike as typed, and expiry
            // 1500. On success, objOut is filled with the matching contract.
            Assert.Equal(0, objStore.GetSGXFAOQuickWatch("OPTION", "NK", "CE", "380", 1500, 0, ref objOut));
            Assert.Equal(201, objOut.m_objTickerPlantSGXScripDetail.m_nFTCode);
            Assert.Equal("O:NK\\Z24C380", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol));
        }
    }
}
