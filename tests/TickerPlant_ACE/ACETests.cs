/*
 * Exercises the ACE store, CACEDataInfo. Tests write a scrip master through the singleton file
 * class's stream, load it back and look records up by FT code, symbol and unique identifier. The
 * tests also cover partial trailing records, a missing file, the file-size check, touchlines
 * merged with stored additional figures, and rejection of a touchline of another instrument type.
 * Each call returns 0 on success and -1 when nothing matches. Every master test first truncates
 * the shared stream, so the tests do not see each other's records.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_ACE;
using TickerPlant_Common;
using Xunit;

namespace Tests.ACE
{
    /// <summary>
    /// The master tests share the one stream returned by GetObj_CGetACEFAOScripFromFile and rely on
    /// truncating it at the start of each test.
    /// </summary>
    public class ACETests
    {
        /// <summary>
        /// Copies an ASCII string into a zero-filled array of the given length, giving the
        /// fixed-width fields used as lookup keys. A string longer than the length makes GetBytes
        /// throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Header for segment 60 with a 12-byte version. Instrument type 1 is stored; type 2 is
        /// refused, as the last test shows.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            return new tagInfoFeedMsgHeader { SegmentId = 60, InstrumentType = f_nInstrumentType, MsgCode = 100, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// Symbol and identifier bytes are copied into the arrays the info object already holds, so
        /// those arrays must be at least as long as the strings.
        /// </summary>
        private static CTickerPlantACEScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strUniqueId, int f_nExpiry)
        {
            CTickerPlantACEScripInfo obj = new CTickerPlantACEScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 60;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            obj.m_objScripDetail.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol, 0, f_strSymbol.Length, obj.m_objScripDetail.m_btSymbol, 0);
            Encoding.ASCII.GetBytes(f_strUniqueId, 0, f_strUniqueId.Length, obj.m_objScripDetail.m_btUniqueIdentifier, 0);
            obj.m_objScripDetail.m_nExpiryDate = f_nExpiry;
            return obj;
        }

        /// <summary>
        /// Touchline fixture: LTP 5250, day high 5300, day low 5100 and a first best bid of 5245.
        /// The bid and ask arrays have five levels, and only level 0 is set.
        /// </summary>
        private static tagInfoFeedACETouchline Touchline(int f_nInstrumentType)
        {
            tagInfoFeedACETouchline st = new tagInfoFeedACETouchline
            {
                InfoFeedMsgHeader = Header(f_nInstrumentType), FTCode = 41, UniqueIdentifier = Bytes("CASTORSEED-JUN", 31),
                Symbol = Bytes("CASTORSEED", 31), OptionType = Bytes("XX", 3), LTT = new byte[31], LTP = 5250,
                InfoFeedACEOHLC = new tagInfoFeedACEOHLC { HighPrice = 5300, LowPrice = 5100 },
                InfoFeedACEBestBid = new tagInfoFeedACEBestBid[5], InfoFeedACEBestAsk = new tagInfoFeedACEBestAsk[5]
            };
            st.InfoFeedACEBestBid[0].BidPrice = 5245;
            return st;
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsLoadedAndLookedUpByContract()
        {
            // The data-info class checks for the file under the start-up path and reads it through
            // the file class's stream, each spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            // An empty file is created so the loader's existence check under the start-up path
            // succeeds; the records themselves go through the file class's stream.
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strDir + "\\ACEFAOScripMaster.dat", "");

            CGetACEFAOScripFromFile objFile = CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile();
            objFile.l_ReadFileACEFAO.SetLength(0);
            // Record numbers are 1-based slots in the file.
            objFile.WriteStructureFromFileStream(1, Scrip(41, "CASTORSEED", "CASTORSEED-JUN", 1700));
            objFile.WriteStructureFromFileStream(2, Scrip(42, "GUARSEED", "GUARSEED-JUL", 1730));
            // Flushed so the loader, which reads the file separately, sees both records.
            objFile.l_ReadFileACEFAO.Flush();

            CACEDataInfo objDataInfo = new CACEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseACEFAOScripMasterFileInfo("ACEFAOScripMaster.dat"));

            CTickerPlantACEScripInfo objRead = new CTickerPlantACEScripInfo();
            // A match needs all three keys. The two calls below fail on a wrong FT code (43) and a
            // wrong unique identifier respectively.
            Assert.Equal(0, objDataInfo.GetACEFAOScripInfo(42, Bytes("GUARSEED", 31), Bytes("GUARSEED-JUL", 31), objRead));
            Assert.Equal(1730, objRead.m_objScripDetail.m_nExpiryDate);
            Assert.Equal("GUARSEED", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objScripDetail.m_btSymbol));

            Assert.Equal(-1, objDataInfo.GetACEFAOScripInfo(43, Bytes("GUARSEED", 31), Bytes("GUARSEED-JUL", 31), new CTickerPlantACEScripInfo()));
            Assert.Equal(-1, objDataInfo.GetACEFAOScripInfo(42, Bytes("GUARSEED", 31), Bytes("GUARSEED-AUG", 31), new CTickerPlantACEScripInfo()));
        }

        // An empty master under the start-up path, written through the file class's stream, as the
        // first test sets it up.
        private static CGetACEFAOScripFromFile EmptyMaster()
        {
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strDir + "\\ACEFAOScripMaster.dat", "");

            CGetACEFAOScripFromFile objFile = CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile();
            objFile.l_ReadFileACEFAO.SetLength(0);
            return objFile;
        }

        [Fact]
        public void MasterEndingInAPartialRecordLoadsOnlyTheWholeRecords()
        {
            CGetACEFAOScripFromFile objFile = EmptyMaster();
            objFile.WriteStructureFromFileStream(1, Scrip(41, "CASTORSEED", "CASTORSEED-JUN", 1700));
            objFile.WriteStructureFromFileStream(2, Scrip(42, "GUARSEED", "GUARSEED-JUL", 1730));
            objFile.WriteStructureFromFileStream(3, Scrip(43, "COTTON", "COTTON-AUG", 1760));
            // The third record is cut off halfway, as a master whose write was interrupted is.
            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo));
            // Length 2.5 × record size: the loader keeps records 1 and 2 and drops the half of
            // record 3. That is why 42 is found and 43 is not.
            objFile.l_ReadFileACEFAO.SetLength(2 * nRecord + nRecord / 2);
            objFile.l_ReadFileACEFAO.Flush();

            CACEDataInfo objDataInfo = new CACEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseACEFAOScripMasterFileInfo("ACEFAOScripMaster.dat"));
            Assert.Equal(0, objDataInfo.GetACEFAOScripInfo(42, Bytes("GUARSEED", 31), Bytes("GUARSEED-JUL", 31), new CTickerPlantACEScripInfo()));
            Assert.Equal(-1, objDataInfo.GetACEFAOScripInfo(43, Bytes("COTTON", 31), Bytes("COTTON-AUG", 31), new CTickerPlantACEScripInfo()));
        }

        [Fact]
        public void ContractListTakesTwoContractsOfOneSymbolAndExpiry()
        {
            CGetACEFAOScripFromFile objFile = EmptyMaster();
            objFile.WriteStructureFromFileStream(1, Scrip(41, "CASTORSEED", "CASTORSEED-JUN", 1700));
            // Same symbol and expiry (1700) but a different unique identifier and FT code; the
            // contract list still ends up with a single node.
            objFile.WriteStructureFromFileStream(2, Scrip(44, "CASTORSEED", "CASTORSEED-JUN-SPOT", 1700));
            objFile.l_ReadFileACEFAO.Flush();

            CACEDataInfo objDataInfo = new CACEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseACEFAOScripMasterFileInfo("ACEFAOScripMaster.dat"));
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objDataInfo.GetContractTypeRecords(ref objList));
            Assert.Equal(1, objList.GetNoOfNodes());
        }

        [Fact]
        public void MissingMasterFileLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            CACEDataInfo objDataInfo = new CACEDataInfo();
            // A missing file is not an error: loading returns 0 and every lookup then returns -1.
            Assert.Equal(0, objDataInfo.InitialiseACEFAOScripMasterFileInfo("ACETestMissing.dat"));
            Assert.Equal(-1, objDataInfo.GetACEFAOScripInfo(41, Bytes("CASTORSEED", 31), Bytes("CASTORSEED-JUN", 31), new CTickerPlantACEScripInfo()));

            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo));
            // The size check passes only for whole multiples of the record size; one extra byte
            // fails it.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrityACEScrip(2 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrityACEScrip(2 * nRecord + 1));
        }

        [Fact]
        public void TouchlineCarriesTheStoredAdditionalFiguresAndIsReadBackByContract()
        {
            CACEDataInfo objDataInfo = new CACEDataInfo();
            tagInfoFeedACEFAOAdditionalInfo stAdditional = new tagInfoFeedACEFAOAdditionalInfo
            {
                InfoFeedMsgHeader = Header(1), FTCode = 41, UniqueIdentifier = Bytes("CASTORSEED-JUN", 31),
                Symbol = Bytes("CASTORSEED", 31), OptionType = Bytes("XX", 3), PrevOpenInterest = 330,
                Week52HighPrice = 5280, Week52LowPrice = 4700
            };
            CTickerPlantACEFAOAdditional objAdditional = new CTickerPlantACEFAOAdditional();
            // The additional figures are stored first, so the touchline added next can be merged
            // with them.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddACEFAOAdditionalInfo(objAdditional));

            CTickerPlantACETouchline objTouchline = new CTickerPlantACETouchline();
            // Converted with the flag set to true, then added.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1), objTouchline, true));
            Assert.Equal(0, objDataInfo.AddOrUpdateACETouchlineInfo(objTouchline));

            CTickerPlantACETouchline objRead = new CTickerPlantACETouchline();
            Assert.Equal(0, objDataInfo.GetACEFAOTouchlineRecord(41, Bytes("CASTORSEED-JUN", 31), Bytes("CASTORSEED", 31), objRead));
            Assert.Equal(5250, objRead.m_nACELastTradedRate);
            Assert.Equal(5245, objRead.m_objTickerPlantACEBestBid[0].m_nBestBidRate);
            // The touchline's day high of 5300 exceeds the stored 52-week high of 5280, so 5300 is
            // returned. The day low of 5100 is above the stored 4700, so the low stays at 4700.
            Assert.Equal(5300, objRead.m_nWeek52HighPrice);
            Assert.Equal(4700, objRead.m_nWeek52LowPrice);
            // Previous OI comes only from the additional info (330); the touchline carries none.
            Assert.Equal(330, objRead.m_nPreviousOI);

            // After deletion the same keys find nothing.
            Assert.Equal(0, objDataInfo.DeleteACEFAOTouchlineRecord(41, Bytes("CASTORSEED-JUN", 31), Bytes("CASTORSEED", 31)));
            Assert.Equal(-1, objDataInfo.GetACEFAOTouchlineRecord(41, Bytes("CASTORSEED-JUN", 31), Bytes("CASTORSEED", 31), new CTickerPlantACETouchline()));
        }

        [Fact]
        public void TouchlineOfAnotherInstrumentTypeIsNotStored()
        {
            CACEDataInfo objDataInfo = new CACEDataInfo();
            CTickerPlantACETouchline objTouchline = new CTickerPlantACETouchline();
            // The conversion result is ignored; what matters is that adding a type-2 touchline
            // returns -1 and stores nothing.
            objDataInfo.ConvertStructToClassInfo(Touchline(2), objTouchline, true);
            Assert.Equal(-1, objDataInfo.AddOrUpdateACETouchlineInfo(objTouchline));
            Assert.Equal(-1, objDataInfo.GetACEFAOTouchlineRecord(41, Bytes("CASTORSEED-JUN", 31), Bytes("CASTORSEED", 31), new CTickerPlantACETouchline()));
        }
    }
}
