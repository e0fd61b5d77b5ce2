/*
 * Exercises the global-indices scrip master and touchline stores end to end. Records are written
 * into 1-based slots through the file class's single shared stream and flushed, then read back by
 * name into a linked list. The list is filtered into the store by instrument-type privileges, then
 * queried by code and by name. A queued change is written back into its own slot. Because the file
 * class object and its stream are shared, each test that writes truncates the stream first, so no
 * record left by an earlier test can be counted. The touchline test builds a wire struct, converts
 * it, and stores and deletes entries keyed by FT code, index code and instrument type.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_GlobalIndices;
using Xunit;

namespace Tests.GlobalIndices
{
    public class GlobalIndicesTests
    {
        /// <summary>
        /// Builds a fixed-width, zero-padded ASCII field: "DJIA" into 21 bytes gives 4 letters then
        /// 17 zero bytes, which RemoveTrailingNullChar is expected to strip on the way back. A
        /// string longer than the width makes Encoding.GetBytes throw ArgumentException.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Every record gets the same segment, bourse and valoren values, so the tests vary only
        /// instrument type, FT code, index code, name and update time. The long name is the short
        /// name plus " Index", padded to 41 bytes.
        /// </summary>
        private static CTickerPlantGlobalIndicesScripInfo Scrip(int f_nInstrumentType, int f_nFTCode, short f_nIndexCode, string f_strName, int f_nLastUpdateTime)
        {
            CTickerPlantGlobalIndicesScripInfo obj = new CTickerPlantGlobalIndicesScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 42;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode = 7;
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren = 998434;
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode = f_nIndexCode;
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName = Bytes(f_strName, 21);
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName = Bytes(f_strName + " Index", 41);
            obj.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime = f_nLastUpdateTime;
            return obj;
        }

        /// <summary>
        /// Directory.CreateDirectory does nothing when the folder already exists. The returned path
        /// ends in a backslash, so callers append only the file name.
        /// </summary>
        private static string MasterFolder()
        {
            // The file class opens its file relative to the working directory, the scrip store looks
            // for it under the start-up path, spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\";
        }

        [Fact]
        public void ScripMasterWrittenAndReadBackIsLoadedLookedUpAndRefreshedInItsSlot()
        {
            // Creates or empties the master where the store looks for it. The records themselves
            // go in through the file class's stream just below.
            File.WriteAllText(MasterFolder() + "GlobalIndicesScripMaster.dat", "");
            // The file class comes from a static accessor, so every test shares one object and its
            // open stream. SetLength(0) drops records left by earlier tests.
            CGetGlobalIndicesScripFromFile objFile = CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile();
            objFile.l_ReadFileGlobalIndices.SetLength(0);
            // Slot numbers are 1-based: FTSE, written to slot 2, is later read back with record
            // number 2.
            objFile.WriteStructureFromFileStream(1, Scrip(1, 501, 3, "DJIA", 0));
            objFile.WriteStructureFromFileStream(2, Scrip(1, 502, 4, "FTSE", 0));
            objFile.WriteStructureFromFileStream(3, Scrip(2, 503, 5, "NIKKEI", 0));
            // Flushing pushes the buffered bytes to disk before the store opens the file by name.
            objFile.l_ReadFileGlobalIndices.Flush();

            CGlobalIndicesScripInfo objStore = new CGlobalIndicesScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // All three records come back here, NIKKEI included, because privilege filtering
            // happens only at load time.
            Assert.Equal(0, objStore.GetGlobalIndicesScripMasterFileInfo("GlobalIndicesScripMaster.dat", ref objList));
            Assert.Equal(3, objList.GetNoOfNodes());
            // The user holds instrument type 1 only: NIKKEI (type 2) stays out of the store.
            Hashtable objPrivileges = new Hashtable();
            // The privilege table is keyed by instrument type. Only type 1 is present, so only
            // DJIA and FTSE get into the store.
            objPrivileges.Add(1, 1);
            Assert.Equal(0, objStore.LoadGlobalIndicesScripMasterFileInfo(objList, objPrivileges, TransferType.Full));

            CTickerPlantGlobalIndicesScripInfo objOut = new CTickerPlantGlobalIndicesScripInfo();
            // A lookup needs FT code, index code and instrument type to match. The misses further
            // down change one key at a time.
            Assert.Equal(0, objStore.GetGlobalIndicesScripInfo(502, 4, 1, objOut));
            Assert.Equal("FTSE", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName));
            Assert.Equal("FTSE Index", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName));
            Assert.Equal(998434, objOut.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren);
            // The record number keeps the slot the record came from. That is what lets the change
            // below land in slot 2 rather than be appended.
            Assert.Equal(2, objOut.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo);

            CTickerPlantGlobalIndicesScripInfo objQuick = new CTickerPlantGlobalIndicesScripInfo();
            Assert.Equal(0, objStore.GetGlobalIndicesForQuickWatch("DJIA", ref objQuick));
            Assert.Equal(501, objQuick.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode);
            // Starting at 0 shows that the call filled in the type rather than the value being
            // left over.
            int nInstrumentType = 0;
            objStore.GetGlobalIndicesInstrumentType("DJIA", ref nInstrumentType);
            Assert.Equal(1, nInstrumentType);

            // Unknown code, known code under another index code, unprivileged and unknown symbols.
            Assert.Equal(-1, objStore.GetGlobalIndicesScripInfo(999, 4, 1, new CTickerPlantGlobalIndicesScripInfo()));
            Assert.Equal(-1, objStore.GetGlobalIndicesScripInfo(502, 9, 1, new CTickerPlantGlobalIndicesScripInfo()));
            // NIKKEI was in the file but was kept out of the store by the privilege table, so even
            // its exact keys miss.
            Assert.Equal(-1, objStore.GetGlobalIndicesScripInfo(503, 5, 2, new CTickerPlantGlobalIndicesScripInfo()));
            Assert.Equal(-1, objStore.GetGlobalIndicesForQuickWatch("NIKKEI", ref objQuick));

            // A changed record is queued and written back into its own slot (2), with its update time.
            CLINKLIST objChange = new CLINKLIST();
            // Same FT code, index code and instrument type as FTSE, with a new name and a non-zero
            // update time, so it matches the loaded FTSE record.
            objChange.AddNode(Scrip(1, 502, 4, "FTSE100", 1234));
            Assert.Equal(0, objStore.AddInChangeRecordsHash(objChange));
            Assert.Equal(0, objStore.WriteGlobalIndicesScrip());
            objFile.l_ReadFileGlobalIndices.Flush();
            // The file still holds exactly three records: the change overwrote slot 2 instead of
            // growing the file. The record size is the marshalled size of the wire struct.
            Assert.Equal(3 * Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesScripInfo)), objFile.l_ReadFileGlobalIndices.Length);
            CTickerPlantGlobalIndicesScripInfo objSlot = new CTickerPlantGlobalIndicesScripInfo();
            objFile.GetStructureFromFileStream(2, ref objSlot);
            Assert.Equal("FTSE100", CCommonFunctions.RemoveTrailingNullChar(objSlot.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName));
            Assert.Equal(1234, objSlot.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime);
            // Slot 1 must be untouched by the write-back of slot 2.
            objFile.GetStructureFromFileStream(1, ref objSlot);
            Assert.Equal("DJIA", CCommonFunctions.RemoveTrailingNullChar(objSlot.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName));
        }

        [Fact]
        public void RecordWrittenToTheMasterFileKeepsItsUpdateTime()
        {
            // A single record with update time 1234 goes through the file class and back, so the
            // time field must survive the struct round trip on its own.
            File.WriteAllText(MasterFolder() + "GlobalIndicesScripMaster.dat", "");
            CGetGlobalIndicesScripFromFile objFile = CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile();
            objFile.l_ReadFileGlobalIndices.SetLength(0);
            objFile.WriteStructureFromFileStream(1, Scrip(1, 501, 3, "DJIA", 1234));
            objFile.l_ReadFileGlobalIndices.Flush();
            CTickerPlantGlobalIndicesScripInfo objSlot = new CTickerPlantGlobalIndicesScripInfo();
            objFile.GetStructureFromFileStream(1, ref objSlot);
            Assert.Equal(1234, objSlot.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime);
        }

        [Fact]
        public void MissingMasterFileGivesNoRecordsAndAPartialRecordFailsTheSizeCheck()
        {
            string strDir = MasterFolder();
            // File.Delete does not throw when the file is absent, so this works whether or not
            // earlier tests left the files behind.
            File.Delete(strDir + "GlobalIndicesScripMaster.dat");
            File.Delete(strDir + "GlobalIndicesTestChange.dat");

            CGlobalIndicesScripInfo objStore = new CGlobalIndicesScripInfo();
            CLINKLIST objList = new CLINKLIST();
            // A missing master is not an error: the call returns 0 and adds no nodes.
            Assert.Equal(0, objStore.GetGlobalIndicesScripMasterFileInfo("GlobalIndicesScripMaster.dat", ref objList));
            Assert.Equal(0, objList.GetNoOfNodes());
            // Another (change) file that is missing is created empty.
            Assert.Equal(0, objStore.GetGlobalIndicesScripMasterFileInfo("GlobalIndicesTestChange.dat", ref objList));
            Assert.Equal(0, objList.GetNoOfNodes());
            Assert.True(File.Exists(strDir + "GlobalIndicesTestChange.dat"));

            // The size check takes a byte count and accepts only whole records. For example, two
            // records pass, while two records plus 5 bytes return -1.
            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesScripInfo));
            Assert.Equal(0, objStore.CheckFileSizeIntegrity(2 * nRecordSize));
            Assert.Equal(-1, objStore.CheckFileSizeIntegrity(2 * nRecordSize + 5));
        }

        [Fact]
        public void TouchlineFromTheWireIsStoredReadBackAndDeletedByCodes()
        {
            tagInfoFeedGlobalIndicesTouchline stTouchline = new tagInfoFeedGlobalIndicesTouchline();
            stTouchline.InfoFeedMsgHeader.SegmentId = 42;
            stTouchline.InfoFeedMsgHeader.InstrumentType = 1;
            // The header's version field is given a 12-byte array before conversion.
            stTouchline.InfoFeedMsgHeader.MsgVersion = new byte[12];
            stTouchline.FTCode = 501;
            stTouchline.IndexCode = 3;
            // The index values are plain integers as carried on the wire, and they come back
            // unchanged after conversion and storage.
            stTouchline.OpenIndexValue = 3870000;
            stTouchline.HighIndexValue = 3895000;
            stTouchline.LowIndexValue = 3861000;
            stTouchline.CloseIndexValue = 3888000;
            stTouchline.PreviousClosingIndex = 3869000;

            CGlobalIndicesTouchlineInfo objStore = new CGlobalIndicesTouchlineInfo();
            CTickerPlantGlobalIndicesTouchline objIn = new CTickerPlantGlobalIndicesTouchline();
            // Copies the wire struct into the class form that the store takes.
            objStore.ConvertStructToClassInfo(stTouchline, objIn);
            Assert.Equal(0, objStore.UpdateGlobalIndicesTouchlineInfo(objIn));
            // A second index code under the same FT code shares the same detail table.
            objIn.m_nIndexCode = 4;
            objIn.m_nCloseIndexValue = 100;
            Assert.Equal(0, objStore.UpdateGlobalIndicesTouchlineInfo(objIn));

            CTickerPlantGlobalIndicesTouchline objOut = new CTickerPlantGlobalIndicesTouchline();
            Assert.Equal(0, objStore.GetGlobalIndicesTouchlineInfo(501, 3, 1, objOut));
            Assert.Equal(3888000, objOut.m_nCloseIndexValue);
            Assert.Equal(3895000, objOut.m_nHighIndexValue);
            Assert.Equal(3869000, objOut.m_nPreviousClosingIndex);
            // The segment id set in the wire header at the top is carried through conversion into
            // the stored entry.
            Assert.Equal(42, objOut.GetSegmentId());

            // A wrong index code and a wrong instrument type each miss, even though the FT code is
            // known.
            Assert.Equal(-1, objStore.GetGlobalIndicesTouchlineInfo(501, 9, 1, new CTickerPlantGlobalIndicesTouchline()));
            Assert.Equal(-1, objStore.GetGlobalIndicesTouchlineInfo(501, 3, 2, new CTickerPlantGlobalIndicesTouchline()));

            // Delete takes instrument type first, then FT code and index code, which is a
            // different order from the Get call.
            Assert.Equal(0, objStore.DeleteGlobalIndicesTouchlineInfo(1, 501, 3));
            Assert.Equal(-1, objStore.GetGlobalIndicesTouchlineInfo(501, 3, 1, new CTickerPlantGlobalIndicesTouchline()));
            // Deleting a second time returns -1, so a delete reports whether anything was removed.
            Assert.Equal(-1, objStore.DeleteGlobalIndicesTouchlineInfo(1, 501, 3));
            // Removing index code 3 leaves index code 4 under the same FT code, holding its own
            // close of 100.
            Assert.Equal(0, objStore.GetGlobalIndicesTouchlineInfo(501, 4, 1, objOut));
            Assert.Equal(100, objOut.m_nCloseIndexValue);
        }
    }
}
