/*
 * Exercises the economic-indicator scrip stores against their master files, and the world and
 * Indian touchline stores against converted wire messages. The world test writes three events
 * through the singleton file class and reads them back into a linked list. It loads that list into
 * the scrip store, queries it by code, country, frequency and name, then pushes a changed event
 * back into its slot. Other tests cover missing files, partial-record size checks and the refusal
 * of code 0, and take zeroed wire touchlines through conversion, add, keyed look-up and delete.
 * The store calls asserted here report 0 on success and -1 when nothing matches or the input is
 * refused.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_ECOIND;
using Xunit;

namespace Tests.ECOIND
{
    public class ECOINDTests
    {
        /// <summary>
        /// Returns the string's ASCII bytes at the start of a zero-filled array of the fixed field
        /// length, so keys compare byte for byte with the stored fields. A string longer than the
        /// length makes the encoder throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// A wire struct as the feed hands it over: all bytes zero, every text field at its size.
        /// </summary>
        private static T Blank<T>()
        {
            int nSize = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(nSize);
            // Copying a zeroed array in gives the unmanaged block defined contents. Marshalling it
            // back yields a struct whose fixed-size arrays are allocated at their declared sizes,
            // which default(T) would leave null.
            Marshal.Copy(new byte[nSize], 0, ptr, nSize);
            T st = (T)Marshal.PtrToStructure(ptr, typeof(T));
            Marshal.FreeHGlobal(ptr);
            return st;
        }

        /// <summary>
        /// Builds a world event (segment 38, instrument type 2) with its text fields at the feed's
        /// widths: 51 bytes, or 101 for the name. The unique symbol is the country followed by the
        /// name, so USA and GDP give USAGDP, which the test later reads back.
        /// </summary>
        private static CTickerPlantECONDayScripInfo Event(int f_nFTCode, int f_nHeaderId, string f_strCountry, string f_strFrequency, string f_strName, int f_nLastUpdateTime)
        {
            CTickerPlantECONDayScripInfo obj = new CTickerPlantECONDayScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 38;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            obj.m_objTickerPlantECONDayScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId = f_nHeaderId;
            obj.m_objTickerPlantECONDayScripDetail.m_btEventCountryName = Bytes(f_strCountry, 51);
            obj.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName = Bytes(f_strFrequency, 51);
            obj.m_objTickerPlantECONDayScripDetail.m_btEventName = Bytes(f_strName, 101);
            obj.m_objTickerPlantECONDayScripDetail.m_btEventUnitName = Bytes("%", 51);
            obj.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol = Bytes(f_strCountry + f_strName, 51);
            obj.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime = f_nLastUpdateTime;
            return obj;
        }

        private static string MasterFolder()
        {
            // The file class opens its file relative to the working directory, the scrip store looks
            // for it under the start-up path, spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            // The trailing backslash lets callers append a bare file name.
            return strDir + "\\";
        }

        [Fact]
        public void WorldScripMasterWrittenAndReadBackIsLoadedListedLookedUpAndRefreshedInItsSlot()
        {
            // An empty master file is created before the singleton file class is fetched.
            // SetLength(0) then empties the stream that instance holds, because the same instance
            // and stream may still carry records from earlier use.
            File.WriteAllText(MasterFolder() + "ECOINDWorldScripMaster.dat", "");
            CGetECOINDWorldScripFromFile objFile = CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile();
            objFile.l_ReadFileECOINDWorld.SetLength(0);
            // Records go to slots 1, 2 and 3, and the slot number comes back later as the record
            // number.
            objFile.WriteStructureFromFileStream(1, Event(11, 110, "USA", "Monthly", "CPI", 500));
            objFile.WriteStructureFromFileStream(2, Event(12, 111, "USA", "Quarterly", "GDP", 300));
            objFile.WriteStructureFromFileStream(3, Event(13, 112, "India", "Monthly", "WPI", 800));
            // Flushing pushes the buffered writes to the file before the store reads it by name.
            objFile.l_ReadFileECOINDWorld.Flush();

            CECOINDScripInfo objStore = new CECOINDScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // Reading the master adds one node per whole record, so three writes give three nodes.
            Assert.Equal(0, objStore.GetECOINDScripMasterFileInfo("ECOINDWorldScripMaster.dat", objList));
            Assert.Equal(3, objList.GetNoOfNodes());
            Assert.Equal(0, objStore.LoadECOINDWorldScripMasterFileInfo(objList, TransferType.WHOLE_FILE));
            // The max and min span all three events, India included: 800 comes from WPI and 300
            // from GDP.
            Assert.Equal(800, objStore.GetECOINDWorldMaxLastUpdateTime());
            Assert.Equal(300, objStore.GetECOINDWorldMinLastUpdateTime());

            // The look-up by code reads the record back from its slot in the file.
            CTickerPlantECONDayScripInfo objOut = new CTickerPlantECONDayScripInfo();
            // The look-up key is code, header id, country and frequency. Changing only the code
            // (99) or only the frequency (Monthly) gives -1 below.
            Assert.Equal(0, objStore.GetECOINDWorldScripInfo(12, 111, Bytes("USA", 51), Bytes("Quarterly", 51), objOut));
            Assert.Equal("GDP", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantECONDayScripDetail.m_btEventName));
            Assert.Equal("USAGDP", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol));
            // Record number 2 is the slot GDP was written to.
            Assert.Equal(2, objOut.m_objTickerPlantECONDayScripDetail.m_nRecordNo);
            Assert.Equal(-1, objStore.GetECOINDWorldScripInfo(99, 111, Bytes("USA", 51), Bytes("Quarterly", 51), new CTickerPlantECONDayScripInfo()));
            Assert.Equal(-1, objStore.GetECOINDWorldScripInfo(12, 111, Bytes("USA", 51), Bytes("Monthly", 51), new CTickerPlantECONDayScripInfo()));

            // The symbol lists leave India out.
            ArrayList objCountries = new ArrayList();
            // WORLD lists USA once, even though two USA events are loaded.
            objStore.GetCountryName("WORLD", ref objCountries);
            Assert.Equal(new object[] { "USA" }, objCountries.ToArray());
            ArrayList objFrequencies = new ArrayList();
            objStore.GetFrequencyName("USA", ref objFrequencies);
            // USA has a Monthly and a Quarterly event, hence two frequencies.
            Assert.Equal(2, objFrequencies.Count);
            ArrayList objSymbols = new ArrayList();
            objStore.GetEconDataSymbolList("USA", "Monthly", ref objSymbols);
            Assert.Equal(new object[] { "CPI" }, objSymbols.ToArray());

            // The ref argument starts null, so the later call that finds no Weekly CPI can be
            // shown to leave it null.
            CTickerPlantECONDayScripInfo objQuick = null;
            Assert.Equal(0, objStore.GetECOINDWorldQuickWatch("CPI", "WORLD", "USA", "Monthly", ref objQuick));
            Assert.Equal(11, objQuick.m_objTickerPlantECONDayScripDetail.m_nFTCode);
            objQuick = null;
            objStore.GetECOINDWorldQuickWatch("CPI", "WORLD", "USA", "Weekly", ref objQuick);
            Assert.Null(objQuick);

            // A changed event is queued and written back into its own slot (2).
            CLINKLIST objChange = new CLINKLIST();
            objChange.AddNode(Event(12, 111, "USA", "Quarterly", "GDP Advance", 900));
            // The change is first queued in the store's change hash; only WriteECONINDWorldScrip
            // puts it into the file.
            Assert.Equal(0, objStore.AddInChangeRecordsHash(objChange));
            Assert.Equal(0, objStore.WriteECONINDWorldScrip());
            objFile.l_ReadFileECOINDWorld.Flush();
            // The file still holds exactly three records, so the change overwrote slot 2 instead
            // of appending a fourth.
            Assert.Equal(3 * Marshal.SizeOf(typeof(tagInfoFeedECONDayScripInfo)), objFile.l_ReadFileECOINDWorld.Length);
            CTickerPlantECONDayScripInfo objSlot = new CTickerPlantECONDayScripInfo();
            objFile.GetStructureFromFileStream(2, ref objSlot);
            Assert.Equal("GDP Advance", CCommonFunctions.RemoveTrailingNullChar(objSlot.m_objTickerPlantECONDayScripDetail.m_btEventName));
            // The unique symbol is rebuilt from the new name: USA plus "GDP Advance".
            Assert.Equal("USAGDP Advance", CCommonFunctions.RemoveTrailingNullChar(objSlot.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol));
            Assert.Equal(900, objSlot.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime);
        }

        [Fact]
        public void MissingFilesGiveNoRecordsPartialRecordsFailTheSizeChecksAndCodeZeroIsRefused()
        {
            string strDir = MasterFolder();
            // Both files are deleted first, so the test sees them missing whatever earlier tests
            // left behind.
            File.Delete(strDir + "ECOINDWorldScripMaster.dat");
            File.Delete(strDir + "ECOINDWorldTestChange.dat");

            CECOINDScripInfo objStore = new CECOINDScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // A missing master gives return 0 and an empty list, not an error.
            Assert.Equal(0, objStore.GetECOINDScripMasterFileInfo("ECOINDWorldScripMaster.dat", objList));
            Assert.Equal(0, objList.GetNoOfNodes());
            Assert.Equal(0, objStore.GetECOINDScripMasterFileInfo("ECOINDWorldTestChange.dat", objList));
            Assert.Equal(0, objList.GetNoOfNodes());
            // Reading the missing change file leaves that file created on disk.
            Assert.True(File.Exists(strDir + "ECOINDWorldTestChange.dat"));

            int nWorldSize = Marshal.SizeOf(typeof(tagInfoFeedECONDayScripInfo));
            // The size check accepts any whole number of records: four records pass, while one
            // byte short of four fails with -1.
            Assert.Equal(0, objStore.CheckECOINDWorldFileSizeIntegrity(4 * nWorldSize));
            Assert.Equal(-1, objStore.CheckECOINDWorldFileSizeIntegrity(4 * nWorldSize - 1));

            // The Indian master goes into a table; what runs here without it: the file checks and
            // the refusal of code 0. A missing incremental file is created empty and gives nothing.
            CECOINDIndianScripInfo objIndian = new CECOINDIndianScripInfo();
            int nIndiaSize = Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaScripInfo));
            // The same rule holds for the Indian record size: two records pass, and three extra
            // bytes fail.
            Assert.Equal(0, objIndian.CheckFileSizeIntegrity(2 * nIndiaSize));
            Assert.Equal(-1, objIndian.CheckFileSizeIntegrity(2 * nIndiaSize + 3));
            // The Indian incremental file is addressed relative to the working directory, not the
            // start-up path.
            File.Delete("MarketViewTerminalMasters\\ECOINDIndiaTestIncr.dat");
            Assert.Equal(0, objIndian.UpdateECONINDINDIAScripMasterIncrementalFileInfo("ECOINDIndiaTestIncr.dat"));
            Assert.True(File.Exists("MarketViewTerminalMasters\\ECOINDIndiaTestIncr.dat"));
            // With the new incremental file empty, the temporary max last update time stays 0.
            Assert.Equal(0, objIndian.GetECOINDINDIATempMaxLastUpdateTime());
            CTickerPlantECONDayIndianScripInfo objIndianOut = new CTickerPlantECONDayIndianScripInfo();
            Assert.Equal(-1, objIndian.GetECOINDIndianScripInfo(0, Bytes("WPI", 33), ref objIndianOut));
        }

        [Fact]
        public void WorldTouchlineFromTheWireIsStoredReadBackAndDeletedOnlyForWorldEvents()
        {
            // Starting from a zeroed struct leaves every text field allocated at its wire size
            // before the test fills in a few of them.
            tagInfoFeedECONDayTouchline st = Blank<tagInfoFeedECONDayTouchline>();
            st.InfoFeedMsgHeader.SegmentId = 38;
            st.InfoFeedMsgHeader.InstrumentType = 2;
            // The wire message code is 35, yet the converted message must carry code 1.
            st.InfoFeedMsgHeader.MsgCode = 35;
            st.FTCode = 11;
            st.EventHeaderId = 110;
            st.EventCountryName = Bytes("USA", 51);
            st.EventFrequencyName = Bytes("Monthly", 51);
            st.EventActual = 32;
            st.EventForecast = 31;
            st.EventPrevious = 30;
            // A PriceMultiplier of 10 comes back as 10.0 on the class side.
            st.PriceMultiplier = 10;
            st.InfoFeedRestEconDay.Source = Bytes("BLS", 51);

            CECOINDTouchlineInfo objStore = new CECOINDTouchlineInfo();
            CTickerPlantECONDayTouchline objIn = new CTickerPlantECONDayTouchline();
            objStore.ConvertStructToClassInfo(st, objIn);
            Assert.Equal(1, objIn.m_objTickerPlantMsgHeader.m_nMsgCode);
            // Instrument type 2 marks a world event, which this store accepts.
            Assert.Equal(0, objStore.AddOrUpdateECONDayTouchlineInfo(objIn));

            CTickerPlantECONDayTouchline objOut = new CTickerPlantECONDayTouchline();
            // The look-up key is code, header id, country and frequency, and a different frequency
            // or code gives -1.
            Assert.Equal(0, objStore.GetECOINDWorldTouchlineRecord(11, 110, Bytes("USA", 51), Bytes("Monthly", 51), objOut));
            Assert.Equal(32, objOut.m_nEventActual);
            Assert.Equal(31, objOut.m_nEventForecast);
            Assert.Equal(10.0, objOut.m_nPriceMultiplier);
            Assert.Equal("BLS", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantRestEconDay.m_btSource));
            Assert.Equal(-1, objStore.GetECOINDWorldTouchlineRecord(11, 110, Bytes("USA", 51), Bytes("Weekly", 51), new CTickerPlantECONDayTouchline()));
            Assert.Equal(-1, objStore.GetECOINDWorldTouchlineRecord(12, 110, Bytes("USA", 51), Bytes("Monthly", 51), new CTickerPlantECONDayTouchline()));

            // An Indian (instrument type 1) event is not stored here.
            objIn.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objIn.m_nFTCode = 12;
            Assert.Equal(-1, objStore.AddOrUpdateECONDayTouchlineInfo(objIn));

            // Delete removes the record once; after that, both the look-up and a second delete
            // give -1.
            Assert.Equal(0, objStore.DeleteECOINDWorldTouchlineRecord(11, 110, Bytes("USA", 51), Bytes("Monthly", 51)));
            Assert.Equal(-1, objStore.GetECOINDWorldTouchlineRecord(11, 110, Bytes("USA", 51), Bytes("Monthly", 51), new CTickerPlantECONDayTouchline()));
            Assert.Equal(-1, objStore.DeleteECOINDWorldTouchlineRecord(11, 110, Bytes("USA", 51), Bytes("Monthly", 51)));
        }

        [Fact]
        public void IndianTouchlineFromTheWireIsStoredReadBackBySymbolAndDeleted()
        {
            // Indian touchlines carry instrument type 1 and are keyed by code and a 33-byte
            // symbol.
            tagInfoFeedECONDayIndiaTouchline st = Blank<tagInfoFeedECONDayIndiaTouchline>();
            st.InfoFeedMsgHeader.SegmentId = 38;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            st.FTCode = 21;
            st.Symbol = Bytes("WPI", 33);
            st.IndicatorActual = 512;
            st.IndicatorPrevious = 498;
            st.NetChange = 14;
            st.IndicatorFrequencyName = Bytes("Monthly", 51);

            CECOINDIndianTouchlineInfo objStore = new CECOINDIndianTouchlineInfo();
            CTickerPlantECONDayIndianTouchline objIn = new CTickerPlantECONDayIndianTouchline();
            objStore.ConvertStructToClassInfo(st, objIn);
            // Conversion copies the actual, previous, net change and frequency, which the look-up
            // below returns.
            Assert.Equal(0, objStore.AddOrUpdateECOINDIndianTouchlineInfo(objIn));

            CTickerPlantECONDayIndianTouchline objOut = new CTickerPlantECONDayIndianTouchline();
            Assert.Equal(0, objStore.GetECOINDIndianTouchlineInfo(21, Bytes("WPI", 33), objOut));
            Assert.Equal(512, objOut.m_nIndicatorActual);
            Assert.Equal(14, objOut.m_nNetChange);
            Assert.Equal("Monthly", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btIndicatorFrequencyName));
            // A different symbol under the same code, CPI, is not found.
            Assert.Equal(-1, objStore.GetECOINDIndianTouchlineInfo(21, Bytes("CPI", 33), new CTickerPlantECONDayIndianTouchline()));

            // Delete succeeds once; the record is then gone, and a repeat delete gives -1.
            Assert.Equal(0, objStore.DeleteECOINDIndianTouchlineInfo(21, Bytes("WPI", 33)));
            Assert.Equal(-1, objStore.GetECOINDIndianTouchlineInfo(21, Bytes("WPI", 33), new CTickerPlantECONDayIndianTouchline()));
            Assert.Equal(-1, objStore.DeleteECOINDIndianTouchlineInfo(21, Bytes("WPI", 33)));
        }
    }
}
