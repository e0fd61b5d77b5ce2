/*
 * Tests the GBOT data-info class across its scrip master, index master, touchline and index paths.
 * Master files are written either through the singleton file class or as raw marshalled records,
 * loaded by name from the masters folder, and looked up by contract or by segment, type and code.
 * Additional records are stored before the matching touchline or index message is added, and the
 * figures read back combine both sources. Missing files, partial records, unknown keys and repeat
 * deletes give the failure results asserted.
 */
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_GBOT;
using Xunit;

namespace Tests.GBOT
{
    public class GBOTTests
    {
        /// <summary>
        /// Returns the string's ASCII bytes at the start of a zero-filled array of the fixed field
        /// length, so keys compare byte for byte; a longer string makes the encoder throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// The shared header is segment 55, instrument type 1, message code 1 and a 12-byte version
        /// array. Segment 55 and type 1 are the values the index look-ups below key on.
        /// </summary>
        private static tagInfoFeedMsgHeader Header()
        {
            return new tagInfoFeedMsgHeader { SegmentId = 55, InstrumentType = 1, MsgCode = 1, MsgVersion = new byte[12] };
        }

        private static string MasterFolder()
        {
            // The stores look for their files under the start-up path, spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\";
        }

        /// <summary>
        /// Builds a scrip whose unique and underlying identifiers both take the given underlying
        /// value, with option type XX. The text is encoded into the class's own byte arrays, which
        /// are written into in place.
        /// </summary>
        private static CTickerPlantGBOTScripInfo Scrip(int f_nFTCode, int f_nUnderlying, int f_nExpiry, string f_strDisplaySymbol)
        {
            CTickerPlantGBOTScripInfo obj = new CTickerPlantGBOTScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 55;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            obj.m_objGBOTFAOScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objGBOTFAOScripDetail.m_nInstrumentId = 1;
            obj.m_objGBOTFAOScripDetail.m_nUniqueIdentifier = f_nUnderlying;
            obj.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_nUnderlying;
            obj.m_objGBOTFAOScripDetail.m_nContractExpiry = f_nExpiry;
            obj.m_objGBOTFAOScripDetail.m_nTradableLot = 5;
            obj.m_objGBOTFAOScripDetail.m_nRealTimeProcessFlag = 1;
            Encoding.ASCII.GetBytes("XX", 0, 2, obj.m_objGBOTFAOScripDetail.m_btOptionType, 0);
            Encoding.ASCII.GetBytes(f_strDisplaySymbol, 0, f_strDisplaySymbol.Length, obj.m_objGBOTFAOScripDetail.m_btDisplaySymbol, 0);
            return obj;
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsLoadedAndLookedUpByContract()
        {
            // An empty master file exists before the singleton is fetched, and SetLength(0)
            // empties the stream that instance holds, whatever it carried before.
            File.WriteAllText(MasterFolder() + "GBOTFAOScripMaster.dat", "");
            CGetGBOTFAOScripFromFile objFile = CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile();
            objFile.l_ReadFileGBOTFAO.SetLength(0);
            // Slots 1 and 2 become the record numbers read back; flushing makes the bytes visible
            // to the loader that reads the file by name.
            objFile.WriteStructureFromFileStream(1, Scrip(61, 7001, 1700, "GOLD-JUN"));
            objFile.WriteStructureFromFileStream(2, Scrip(61, 7002, 1730, "SILVER-JUL"));
            objFile.l_ReadFileGBOTFAO.Flush();

            CGBOTDataInfo objDataInfo = new CGBOTDataInfo();
            // The loader reads the named file from the masters folder and returns 0.
            Assert.Equal(0, objDataInfo.InitialiseGBOTScripMasterFileInfo("GBOTFAOScripMaster.dat"));

            CTickerPlantGBOTScripInfo objRead = new CTickerPlantGBOTScripInfo();
            // The look-up key is code, underlying, expiry, a 0 argument and a 3-byte option type.
            // Changing the expiry or the code alone gives -1 below.
            Assert.Equal(0, objDataInfo.GetGBOTFAOScripInfo(61, 7002, 1730, 0, Bytes("XX", 3), objRead));
            Assert.Equal("SILVER-JUL", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objGBOTFAOScripDetail.m_btDisplaySymbol));
            Assert.Equal(5, objRead.m_objGBOTFAOScripDetail.m_nTradableLot);
            // Record number 2 is the slot SILVER-JUL was written to.
            Assert.Equal(2, objRead.m_objGBOTFAOScripDetail.m_nRecordNo);

            Assert.Equal(-1, objDataInfo.GetGBOTFAOScripInfo(61, 7002, 1700, 0, Bytes("XX", 3), new CTickerPlantGBOTScripInfo()));
            Assert.Equal(-1, objDataInfo.GetGBOTFAOScripInfo(62, 7002, 1730, 0, Bytes("XX", 3), new CTickerPlantGBOTScripInfo()));
        }

        [Fact]
        public void MissingMasterFileLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            CGBOTDataInfo objDataInfo = new CGBOTDataInfo();
            File.Delete(MasterFolder() + "GBOTTestMissing.dat");
            // A missing master loads nothing but still returns 0, and the look-up then finds
            // nothing.
            Assert.Equal(0, objDataInfo.InitialiseGBOTScripMasterFileInfo("GBOTTestMissing.dat"));
            Assert.Equal(-1, objDataInfo.GetGBOTFAOScripInfo(61, 7001, 1700, 0, Bytes("XX", 3), new CTickerPlantGBOTScripInfo()));

            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedGBOTScripInfo));
            // Two whole records pass; nine extra bytes fail the check with -1.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrity(2 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrity(2 * nRecord + 9));
        }

        [Fact]
        public void IndexMasterFileIsLoadedAndLookedUpByCodeAndInstrument()
        {
            string strName = "GBOTTestIndexMaster.dat";
            // Writes two raw records as the feed lays them out: each struct is marshalled into
            // unmanaged memory, copied to bytes and appended, so the file holds 901 and then 902.
            using (FileStream objStream = new FileStream(MasterFolder() + strName, FileMode.Create))
            {
                int nSize = Marshal.SizeOf(typeof(tagInfoFeedGBOTIndexMasterInfo));
                foreach (int nFTCode in new[] { 901, 902 })
                {
                    tagInfoFeedGBOTIndexMasterInfo st = new tagInfoFeedGBOTIndexMasterInfo
                    {
                        InfoFeedMsgHeader = Header(),
                        IndexMasterDetail = new tagInfoFeedGBOTIndexMaster
                        {
                            FTCode = nFTCode, IndexName = Bytes("GBX" + nFTCode, 51), IndexLName = new byte[101],
                            SegmentId = 55, InstrumentType = 1, InstrumentId = 1, LastUpdateTime = 5000
                        }
                    };
                    byte[] bt = new byte[nSize];
                    System.IntPtr ptr = Marshal.AllocCoTaskMem(nSize);
                    Marshal.StructureToPtr(st, ptr, false);
                    Marshal.Copy(ptr, bt, 0, nSize);
                    Marshal.FreeCoTaskMem(ptr);
                    objStream.Write(bt, 0, nSize);
                }
            }

            CGBOTDataInfo objDataInfo = new CGBOTDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseGBOTIndexMasterFileInfo(strName));
            CTickerPlantGBOTIndexMasterInfo objRead = new CTickerPlantGBOTIndexMasterInfo();
            // Keyed by segment, instrument type and code; 902 is the second record written, hence
            // record number 2.
            Assert.Equal(0, objDataInfo.GetGBOTIndexMasterRecord(55, 1, 902, objRead));
            Assert.Equal("GBX902", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantIndexMaster.m_btIndexName));
            Assert.Equal(2, objRead.m_objTickerPlantIndexMaster.m_nRecordNo);

            ArrayList objNames = new ArrayList();
            // Both index names for instrument type 1 are listed, and the unknown code 903 is not
            // found.
            Assert.Equal(0, objDataInfo.GetGBOTFAOIndexNames(1, ref objNames));
            Assert.Equal(2, objNames.Count);
            Assert.Equal(-1, objDataInfo.GetGBOTIndexMasterRecord(55, 1, 903, new CTickerPlantGBOTIndexMasterInfo()));
        }

        [Fact]
        public void TouchlineCarriesTheStoredAdditionalFiguresAndIsReadBackByContract()
        {
            CGBOTDataInfo objDataInfo = new CGBOTDataInfo();
            tagInfoFeedGBOTFAOAdditionalInfo stAdditional = new tagInfoFeedGBOTFAOAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 61, Symbol = Bytes("GOLD", 16), IdentifierOfTheUnderlying = 7001,
                ExpiryDate = 1700, OptionType = Bytes("XX", 3), PrevOpenInterest = 450, Week52HighPrice = 52000, Week52LowPrice = 47000
            };
            CTickerPlantGBOTFAOAdditionalInfo objAdditional = new CTickerPlantGBOTFAOAdditionalInfo();
            // The additional figures are stored before the touchline arrives, since the touchline
            // read back carries them.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddGBOTFAOAdditionalInfo(objAdditional));

            tagInfoFeedGBOTFAOTouchline st = new tagInfoFeedGBOTFAOTouchline
            {
                InfoFeedMsgHeader = Header(), FTCode = 61, IdentifierOfTheUnderlying = 7001, Symbol = Bytes("GOLD", 11),
                ExpiryDate = 1700, OptionType = Bytes("XX", 3), LTP = 52100, LTT = new byte[21], PQU = new byte[21],
                UnderlyingContract = new byte[21], InstrumentName = Bytes("FUTCOM", 7), Series = new byte[3],
                InfoFeedGBOTBestBuySell = new tagInfoFeedGBOTBestBuySell[6],
                InfoFeedGBOTOHLC = new tagInfoFeedGBOTOHLC { HighPrice = 52300, LowPrice = 51000 }
            };
            CTickerPlantGBOTFAOTouchline objTouchline = new CTickerPlantGBOTFAOTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateGBOTFAOTouchlineInfo(objTouchline));

            CTickerPlantGBOTFAOTouchline objRead = new CTickerPlantGBOTFAOTouchline();
            Assert.Equal(0, objDataInfo.GetGBOTFAOTouchlineRecord(61, 7001, 1700, 0, Bytes("XX", 3), objRead));
            Assert.Equal(52100, objRead.m_nLTP);
            // The expected 52-week high, 52300, is the touchline's day high, above the stored
            // 52000. The low stays at the stored 47000 because the day low of 51000 is above it.
            Assert.Equal(52300, objRead.m_nWeek52HighPrice);
            Assert.Equal(47000, objRead.m_nWeek52LowPrice);
            // The previous open interest of 450 comes from the stored additional record.
            Assert.Equal(450, objRead.m_nPreviousOI);

            Assert.Equal(-1, objDataInfo.GetGBOTFAOTouchlineRecord(61, 7002, 1700, 0, Bytes("XX", 3), new CTickerPlantGBOTFAOTouchline()));
            // Delete succeeds for the stored contract, and the look-up after it gives -1.
            Assert.Equal(0, objDataInfo.DeleteGBOTFAOTouchlineRecord(61, 7001, 1700, 0, Bytes("XX", 3)));
            Assert.Equal(-1, objDataInfo.GetGBOTFAOTouchlineRecord(61, 7001, 1700, 0, Bytes("XX", 3), new CTickerPlantGBOTFAOTouchline()));
        }

        [Fact]
        public void IndexBroadcastCarriesTheStoredIndexFiguresAndIsReadBackByCode()
        {
            CGBOTDataInfo objDataInfo = new CGBOTDataInfo();
            tagInfoFeedGBOTIndexAdditionalInfo stAdditional = new tagInfoFeedGBOTIndexAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 901, IndexName = Bytes("GBX901", 21), PrevHighPrice = 30500,
                Week52HighPrice = 33000, Week52LowPrice = 26000
            };
            CTickerPlantGBOTIndexAdditionalInfo objAdditional = new CTickerPlantGBOTIndexAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            // The index's additional record is stored first, because the index read back carries
            // its figures.
            Assert.Equal(0, objDataInfo.AddGBOTIndexAdditionalRecord(objAdditional));

            tagInfoFeedGBOTIndex st = new tagInfoFeedGBOTIndex
            {
                InfoFeedMsgHeader = Header(), FTCode = 901, IndexName = Bytes("GBX901", 51), InstrumentName = new byte[7],
                LTP = 31000, InfoFeedGBOTOHLC = new tagInfoFeedGBOTOHLC { HighPrice = 31200, LowPrice = 25800 }
            };
            CTickerPlantGBOTIndex objIndex = new CTickerPlantGBOTIndex();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objIndex));
            Assert.Equal(0, objDataInfo.AddOrUpdateGBOTIndexInfo(objIndex));

            CTickerPlantGBOTIndex objRead = new CTickerPlantGBOTIndex();
            Assert.Equal(0, objDataInfo.GetGBOTIndexInfoRecord(55, 1, 901, objRead));
            Assert.Equal(31000, objRead.m_nLTP);
            // The 52-week high stays at the stored 33000, above the day high of 31200. The low
            // becomes the day low of 25800, below the stored 26000.
            Assert.Equal(33000, objRead.m_nWeek52HighPrice);
            Assert.Equal(25800, objRead.m_nWeek52LowPrice);
            // The previous high of 30500 comes from the additional record.
            Assert.Equal(30500, objRead.m_nPrevHighPrice);

            Assert.Equal(-1, objDataInfo.GetGBOTIndexInfoRecord(55, 1, 902, new CTickerPlantGBOTIndex()));
            // Deleting the additional record works once; the second attempt gives -1.
            Assert.Equal(0, objDataInfo.DeleteGBOTIndexAdditionalInfoRecord(55, 1, 901));
            Assert.Equal(-1, objDataInfo.DeleteGBOTIndexAdditionalInfoRecord(55, 1, 901));
        }
    }
}
