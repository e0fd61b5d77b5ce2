/*
 * Tests the NSEL spot scrip master and the spot touchline store. The master tests take the file
 * object from GetObj_CGetNSELSPOTScripFromFile and truncate its stream l_ReadFileNSELSPOT. They
 * write numbered records, load a CLINKLIST of them into CNSELScripInfo, and look them up by code,
 * symbol, segment name and portfolio. ShortOrMissingScripMaster covers the size check and absent
 * files in the MarketViewTerminalMasters folder. The touchline test converts a Feed struct with
 * CNSELTouchlineInfo, stores it, and reads it back by code, identifier and a symbol with its
 * spaces removed.
 */
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSEL;
using Xunit;

namespace Tests.NSEL
{
    public class NSELTests
    {
        /// <summary>
        /// Used both for the file placed in the folder and for the name passed to
        /// GetNSELScripMasterFileInfo.
        /// </summary>
        private const string SPOT_MASTER = "NSELSPOTScripMaster.dat";

        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] l_bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str).CopyTo(l_bt, 0);
            return l_bt;
        }

        /// <summary>
        /// The master folder as CNSELScripInfo builds it from the startup path.
        /// </summary>
        private static string MasterPath(string f_strName)
        {
            return CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + f_strName;
        }

        /// <summary>
        /// Each scrip gets segment 40, instrument type 1 and tick size 5, with code and identifier
        /// as the lookup key. The instrument code is the text the symbol lookups match. The
        /// description is the code plus " SPOT", so a read-back can be told apart from the key
        /// fields.
        /// </summary>
        private static CTickerPlantNSELScripInfo Scrip(int f_nFTCode, int f_nIdentifier, string f_strCode, int f_nLastUpdateTime)
        {
            CTickerPlantNSELScripInfo l_obj = new CTickerPlantNSELScripInfo();
            l_obj.m_objTickerPlantMsgHeader.m_nSegmentId = 40;
            l_obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            l_obj.m_objScripDetail.m_nFTCode = f_nFTCode;
            l_obj.m_objScripDetail.m_nInstrumentIdentifier = f_nIdentifier;
            l_obj.m_objScripDetail.m_nLastUpdateTime = f_nLastUpdateTime;
            l_obj.m_objScripDetail.m_nTickSize = 5;
            Encoding.ASCII.GetBytes(f_strCode).CopyTo(l_obj.m_objScripDetail.m_btInstrumentCode, 0);
            Encoding.ASCII.GetBytes(f_strCode + " SPOT").CopyTo(l_obj.m_objScripDetail.m_btInstrumentDescription, 0);
            return l_obj;
        }

        [Fact]
        public void ScripMasterWrittenReadBackAndLookedUp()
        {
            CGetNSELSPOTScripFromFile l_objFile = CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile();
            // Truncating first leaves only the two records written here, so the size check and the
            // node count see exactly two.
            l_objFile.l_ReadFileNSELSPOT.SetLength(0);
            // Record numbers start at 1; SILVER, written as number 2, is later read back with
            // m_nRecordNo 2.
            Assert.Equal(0, l_objFile.WriteStructureFromFileStream(1, Scrip(11, 5, "GOLD", 2000)));
            Assert.Equal(0, l_objFile.WriteStructureFromFileStream(2, Scrip(12, 6, "SILVER", 3000)));
            // Flushed so the stream Length given to the size check includes both records.
            l_objFile.l_ReadFileNSELSPOT.Flush();

            CNSELScripInfo l_objInfo = new CNSELScripInfo();
            Assert.Equal(0, l_objInfo.CheckFileSizeIntegrity(l_objFile.l_ReadFileNSELSPOT.Length));
            // The spot master is read through the shared stream once its file is seen in the folder.
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");
            // The file is written empty; its presence lets the two records already in the stream
            // be listed.
            File.WriteAllBytes(MasterPath(SPOT_MASTER), new byte[0]);
            CLINKLIST l_objList = new CLINKLIST();
            Assert.Equal(0, l_objInfo.GetNSELScripMasterFileInfo(SPOT_MASTER, l_objList));
            Assert.Equal(2, l_objList.GetNoOfNodes());

            Assert.Equal(0, l_objInfo.LoadNSELSPOTScripMasterFileInfo(l_objList, TransferType.REBUILD));
            // The largest last update time of the loaded records: max(2000, 3000) = 3000.
            Assert.Equal(3000, l_objInfo.GetNSELSPOTMaxLastUpdateTime());

            // Look-up by code reads the record back from the file at its record number.
            CTickerPlantNSELScripInfo l_objByCode = new CTickerPlantNSELScripInfo();
            // The key is code 12, identifier 6 and the 14-byte code SILVER. Code 99 with the same
            // identifier and code misses below.
            Assert.Equal(0, l_objInfo.GetNSELSPOTScripInfo(12, 6, Bytes("SILVER", 14), l_objByCode));
            Assert.Equal("SILVER SPOT", CCommonFunctions.RemoveTrailingNullChar(l_objByCode.m_objScripDetail.m_btInstrumentDescription));
            Assert.Equal(2, l_objByCode.m_objScripDetail.m_nRecordNo);
            Assert.Equal(-1, l_objInfo.GetNSELSPOTScripInfo(99, 6, Bytes("SILVER", 14), new CTickerPlantNSELScripInfo()));

            CTickerPlantNSELScripInfo l_objBySymbol = null;
            // Found by symbol text; the ref variable starts null and is set by the call.
            Assert.Equal(0, l_objInfo.GetNSELSPOTQuickWatch("GOLD", ref l_objBySymbol));
            Assert.Equal(11, l_objBySymbol.m_objScripDetail.m_nFTCode);

            ArrayList l_objSymbols = new ArrayList();
            // The segment name "Spot" lists the symbols of both loaded scrips.
            Assert.Equal(0, l_objInfo.GetNSELSPOTScripInfo("Spot", ref l_objSymbols));
            Assert.Equal(2, l_objSymbols.Count);
            Assert.Contains("GOLD", l_objSymbols.ToArray());
        }

        [Fact]
        public void PortfolioListHoldsEveryScrip()
        {
            CGetNSELSPOTScripFromFile l_objFile = CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile();
            l_objFile.l_ReadFileNSELSPOT.SetLength(0);
            CLINKLIST l_objList = new CLINKLIST();
            // The same two records go to the list loaded below and to the file at numbers 1 and 2,
            // so list and file agree.
            l_objList.AddNode(Scrip(11, 5, "GOLD", 2000));
            l_objList.AddNode(Scrip(12, 6, "SILVER", 3000));
            l_objFile.WriteStructureFromFileStream(1, (CTickerPlantNSELScripInfo)l_objList.GetNode(0));
            l_objFile.WriteStructureFromFileStream(2, (CTickerPlantNSELScripInfo)l_objList.GetNode(1));
            CNSELScripInfo l_objInfo = new CNSELScripInfo();
            Assert.Equal(0, l_objInfo.LoadNSELSPOTScripMasterFileInfo(l_objList, TransferType.REBUILD));

            CLINKLIST l_objAll = new CLINKLIST();
            // An empty portfolio object with false still returns both scrips.
            Assert.Equal(0, l_objInfo.GetNSELSPOTScripInfo(new CTickerPlantPortFolioInfo(), ref l_objAll, false));
            Assert.Equal(2, l_objAll.GetNoOfNodes());
        }

        [Fact]
        public void ShortOrMissingScripMaster()
        {
            CNSELScripInfo l_objInfo = new CNSELScripInfo();
            int l_nRecord = Marshal.SizeOf(typeof(tagInfoFeedNSELScripInfo));
            // Two records minus five bytes is not a whole number of records, so the check fails.
            Assert.Equal(-1, l_objInfo.CheckFileSizeIntegrity(2 * l_nRecord - 5));

            // A missing spot master leaves the list empty; a missing download file is made empty.
            File.Delete(MasterPath(SPOT_MASTER));
            CLINKLIST l_objList = new CLINKLIST();
            Assert.Equal(0, l_objInfo.GetNSELScripMasterFileInfo(SPOT_MASTER, l_objList));
            Assert.Equal(0, l_objList.GetNoOfNodes());
            File.Delete(MasterPath("NSELSPOTDownload.dat"));
            Assert.Equal(0, l_objInfo.GetNSELScripMasterFileInfo("NSELSPOTDownload.dat", l_objList));
            Assert.Equal(0, l_objList.GetNoOfNodes());
            Assert.True(File.Exists(MasterPath("NSELSPOTDownload.dat")));
        }

        /// <summary>
        /// Five best bid and ask slots are allocated. Only the fifth ask rate, 3060, is set, to
        /// show that the last slot survives conversion.
        /// </summary>
        private static tagInfoFeedNSELTouchline Feed(int f_nInstrumentType, string f_strSymbol)
        {
            tagInfoFeedNSELTouchline l_st = new tagInfoFeedNSELTouchline();
            l_st.InfoFeedMsgHeader.SegmentId = 40;
            l_st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            l_st.FTCode = 11;
            l_st.InstrumentIdentifier = 5;
            l_st.Symbol = Bytes(f_strSymbol, 21);
            l_st.OptionType = new byte[3];
            l_st.LastTradedTime = new byte[26];
            l_st.RateUnit = new byte[21];
            l_st.LastTradedRate = 3050;
            l_st.AverageTradedRate = 3040;
            l_st.TotalVolumeTraded = 700;
            l_st.InfoFeedNSELBestBid = new tagInfoFeedNSELBestBid[5];
            l_st.InfoFeedNSELBestAsk = new tagInfoFeedNSELBestAsk[5];
            l_st.InfoFeedNSELBestAsk[4].AskRate = 3060;
            return l_st;
        }

        [Fact]
        public void TouchlineStoredAndReadBackBySymbolWithoutSpaces()
        {
            CNSELTouchlineInfo l_objTouchlineInfo = new CNSELTouchlineInfo();
            CTickerPlantNSELTouchline l_objTouchline = new CTickerPlantNSELTouchline();
            Assert.Equal(0, l_objTouchlineInfo.ConvertStructToClassInfo(Feed(1, "GOLD 1KG"), l_objTouchline));
            // Conversion carries the average rate and the volume straight over from the struct.
            Assert.Equal(3040, l_objTouchline.m_nAverageTradedRate);
            Assert.Equal(700, l_objTouchline.m_nTotalVolumeTraded);
            Assert.Equal(0, l_objTouchlineInfo.AddOrUpdateNSELTouchlineInfo(l_objTouchline));

            // The key drops the spaces of the symbol.
            CTickerPlantNSELTouchline l_objBack = new CTickerPlantNSELTouchline();
            Assert.Equal(0, l_objTouchlineInfo.GetNSELSPOTTouchlineRecord(11, 5, Bytes("GOLD1KG", 21), l_objBack));
            Assert.Equal(3050, l_objBack.m_nLastTradedRate);
            Assert.Equal(3040, l_objBack.m_nAverageTradedRate);
            Assert.Equal(3060, l_objBack.m_objTickerPlantNSELBestAsk[4].m_nBestAskRate);

            // Identifier 9 with the same code and symbol misses, so the identifier is part of the
            // key.
            Assert.Equal(-1, l_objTouchlineInfo.GetNSELSPOTTouchlineRecord(11, 9, Bytes("GOLD1KG", 21), new CTickerPlantNSELTouchline()));
            CTickerPlantNSELTouchline l_objOther = new CTickerPlantNSELTouchline();
            // The conversion result is not checked; the add refuses the instrument-type 2 object
            // with -1.
            l_objTouchlineInfo.ConvertStructToClassInfo(Feed(2, "GOLD"), l_objOther);
            Assert.Equal(-1, l_objTouchlineInfo.AddOrUpdateNSELTouchlineInfo(l_objOther));
            // Delete is given the spaced symbol and still finds the record, which the next lookup
            // then misses.
            Assert.Equal(0, l_objTouchlineInfo.DeleteNSELSPOTTouchlineRecord(11, 5, Bytes("GOLD 1KG", 21)));
            Assert.Equal(-1, l_objTouchlineInfo.GetNSELSPOTTouchlineRecord(11, 5, Bytes("GOLD1KG", 21), l_objBack));
        }
    }
}
