/*
 * Exercises the BFX store, CBFXDataInfo. Tests write futures and option masters through the
 * singleton file class, load them and look contracts up by FT code, underlying identifier, expiry,
 * a zero argument and option type. Other tests merge a downloaded master into the main one and
 * write it back, so records keep their slots and new ones are appended. The file also covers a
 * missing master, the record-size check, and a touchline combined with stored additional info and
 * then deleted. Results are 0 on success and -1 when no record matches.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BFX;
using Xunit;

namespace Tests.BFX
{
    public class BFXTests
    {
        /// <summary>
        /// Name of the main master, looked up under the start-up path.
        /// </summary>
        private const string FAO_MASTER = "BFXFAOScripMaster.dat";

        /// <summary>
        /// Zero-padded fixed-width ASCII field; GetBytes throws if the string is longer than the
        /// length.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// The file class keeps its file relative to the working directory; the store looks for
        /// the name under the start-up path first, spelt as the code spells it.
        /// </summary>
        private static string MasterFolder()
        {
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            // Ends with a backslash so callers can append a file name directly.
            return strDir + "\\";
        }

        /// <summary>
        /// Segment 56, instrument type 1, option type "XX". The last update time is the expiry
        /// modulo 1000: 250331 gives 331, which the merge test expects as the download's maximum.
        /// </summary>
        private static CTickerPlantBFXScripInfo Future(int f_nFTCode, string f_strSymbol, int f_nUnderlying, int f_nExpiry, string f_strDescription)
        {
            CTickerPlantBFXScripInfo obj = new CTickerPlantBFXScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 56;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            obj.m_objBFXFAOScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objBFXFAOScripDetail.m_nInstrumentId = 1;
            obj.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_nUnderlying;
            obj.m_objBFXFAOScripDetail.m_nContractExpiry = f_nExpiry;
            obj.m_objBFXFAOScripDetail.m_btOptionType = Bytes("XX", 3);
            obj.m_objBFXFAOScripDetail.m_btDisplaySymbol = Bytes(f_strSymbol, 31);
            obj.m_objBFXFAOScripDetail.m_btDescription = Bytes(f_strDescription, 101);
            obj.m_objBFXFAOScripDetail.m_nLastUpdateTime = f_nExpiry % 1000;
            return obj;
        }

        /// <summary>
        /// Each call recreates the start-up-path file empty, truncates the shared stream and writes
        /// scrips into slots 1, 2, and so on, so only the given records remain.
        /// </summary>
        private static void WriteMaster(params CTickerPlantBFXScripInfo[] f_objScrips)
        {
            File.WriteAllText(MasterFolder() + FAO_MASTER, "");
            CGetBFXFAOScripFromFile objFile = CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile();
            objFile.l_ReadFileBFXFAO.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                objFile.WriteStructureFromFileStream(i + 1, f_objScrips[i]);
            }
            objFile.l_ReadFileBFXFAO.Flush();
        }

        [Fact]
        public void ScripMasterWrittenByTheFileClassIsLoadedAndLookedUp()
        {
            // Three records with two distinct symbols; BRENT appears with two expiries under
            // underlying 31.
            WriteMaster(Future(701, "BRENT", 31, 250131, "Brent January"),
                        Future(702, "BRENT", 31, 250228, "Brent February"),
                        Future(801, "GOLD", 41, 250131, "Gold January"));

            CBFXDataInfo objDataInfo = new CBFXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFileInfo(FAO_MASTER));

            CTickerPlantBFXScripInfo objOut = new CTickerPlantBFXScripInfo();
            // The match is on FT code plus underlying, expiry, the zero argument and option type;
            // record number 2 is the slot it was written to.
            Assert.Equal(0, objDataInfo.GetBFXFAOScripInfo(702, 31, 250228, 0, Bytes("XX", 3), objOut));
            Assert.Equal("Brent February", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objBFXFAOScripDetail.m_btDescription));
            Assert.Equal(2, objOut.m_objBFXFAOScripDetail.m_nRecordNo);

            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetBFXFAOSymbol(ref objSymbols);
            // Sorted because the store's symbol order is not part of what is checked; BRENT
            // appears once although it has two records.
            objSymbols.Sort();
            Assert.Equal(new object[] { "BRENT", "GOLD" }, objSymbols.ToArray());

            // An unknown FT code fails, and so does a known FT code with another expiry.
            Assert.Equal(-1, objDataInfo.GetBFXFAOScripInfo(999, 31, 250228, 0, Bytes("XX", 3), new CTickerPlantBFXScripInfo()));
            Assert.Equal(-1, objDataInfo.GetBFXFAOScripInfo(702, 31, 250331, 0, Bytes("XX", 3), new CTickerPlantBFXScripInfo()));
        }

        [Fact]
        public void DownloadedRecordsAreMergedAndWrittenBackToTheirSlots()
        {
            WriteMaster(Future(702, "BRENT", 31, 250228, "Brent Feb changed"),
                        Future(703, "BRENT", 31, 250331, "Brent March"));
            CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().l_ReadFileBFXFAO.Flush();
            // The download file is a byte copy of the two-record master as the file class wrote it
            // under the relative folder. That is why the stream is flushed first.
            File.WriteAllBytes(MasterFolder() + "BFXFAODownload.dat", File.ReadAllBytes("MarketViewTerminalMasters\\" + FAO_MASTER));
            // The main master is then rewritten with its own two records, so the download holds a
            // changed 702 and a new 703.
            WriteMaster(Future(701, "BRENT", 31, 250131, "Brent January"),
                        Future(702, "BRENT", 31, 250228, "Brent February"));

            CBFXDataInfo objDataInfo = new CBFXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFileInfo(FAO_MASTER));
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFTPFileInfo("BFXFAODownload.dat"));
            // The download's expiries end in 228 and 331, so the maximum last update time is 331.
            Assert.Equal(331, objDataInfo.GetTempBFXFAOMaxLastUpdateTime());
            // The merge must happen before WriteBFXFAOScrip, which writes the merged set back to
            // the file.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainBFXFAOScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteBFXFAOScrip());

            // A fresh instance reads the file again, so the checks below see what was written, not
            // the first instance's memory.
            CBFXDataInfo objReread = new CBFXDataInfo();
            Assert.Equal(0, objReread.InitialiseBFXScripMasterFileInfo(FAO_MASTER));
            CTickerPlantBFXScripInfo objOut = new CTickerPlantBFXScripInfo();
            Assert.Equal(0, objReread.GetBFXFAOScripInfo(702, 31, 250228, 0, Bytes("XX", 3), objOut));
            Assert.Equal("Brent Feb changed", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objBFXFAOScripDetail.m_btDescription));
            // 702 keeps slot 2 but now carries the downloaded description; 703, which was new, is
            // appended at slot 3.
            Assert.Equal(2, objOut.m_objBFXFAOScripDetail.m_nRecordNo);
            Assert.Equal(0, objReread.GetBFXFAOScripInfo(703, 31, 250331, 0, Bytes("XX", 3), objOut));
            Assert.Equal(3, objOut.m_objBFXFAOScripDetail.m_nRecordNo);
        }

        [Fact]
        public void DownloadedOptionRecordIsWrittenBackToItsSlot()
        {
            CTickerPlantBFXScripInfo objOption = Future(702, "BRENT", 31, 250228, "Brent Feb option");
            // Only the instrument type differs from the main master's 702; the lookup below uses
            // the same keys and finds the option's description.
            objOption.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            WriteMaster(objOption);
            File.WriteAllBytes(MasterFolder() + "BFXFAODownload.dat", File.ReadAllBytes("MarketViewTerminalMasters\\" + FAO_MASTER));
            WriteMaster(Future(701, "BRENT", 31, 250131, "Brent January"),
                        Future(702, "BRENT", 31, 250228, "Brent February"));

            CBFXDataInfo objDataInfo = new CBFXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFileInfo(FAO_MASTER));
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFTPFileInfo("BFXFAODownload.dat"));
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainBFXFAOScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteBFXFAOScrip());

            CBFXDataInfo objReread = new CBFXDataInfo();
            Assert.Equal(0, objReread.InitialiseBFXScripMasterFileInfo(FAO_MASTER));
            CTickerPlantBFXScripInfo objOut = new CTickerPlantBFXScripInfo();
            Assert.Equal(0, objReread.GetBFXFAOScripInfo(702, 31, 250228, 0, Bytes("XX", 3), objOut));
            Assert.Equal("Brent Feb option", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objBFXFAOScripDetail.m_btDescription));
        }

        [Fact]
        public void MissingMasterGivesNoRecordsAndAPartialRecordFailsTheSizeCheck()
        {
            // Deleted first so the name is certainly missing; the load still returns 0 and no
            // symbols are found.
            File.Delete(MasterFolder() + "BFXFAOMissing.dat");
            CBFXDataInfo objDataInfo = new CBFXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseBFXScripMasterFileInfo("BFXFAOMissing.dat"));
            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetBFXFAOSymbol(ref objSymbols);
            Assert.Empty(objSymbols);

            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedBFXScripInfo));
            // Three whole records pass the size check; two extra bytes fail it.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrity(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrity(3 * nRecord + 2));
        }

        /// <summary>
        /// Touchline for segment 56, instrument type 1 and underlying 31. The first best buy price
        /// is LTP - 1, so an LTP of 8800 gives 8799. All byte fields get arrays of fixed sizes.
        /// </summary>
        private static tagInfoFeedBFXFAOTouchline Touchline(int f_nFTCode, int f_nExpiry, int f_nLTP, int f_nHigh)
        {
            tagInfoFeedBFXFAOTouchline st = new tagInfoFeedBFXFAOTouchline();
            st.InfoFeedMsgHeader.SegmentId = 56;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            st.FTCode = f_nFTCode;
            st.IdentifierOfTheUnderlying = 31;
            st.ExpiryDate = f_nExpiry;
            st.Symbol = Bytes("BRENT", 11);
            st.OptionType = Bytes("XX", 3);
            st.LTT = new byte[21];
            st.PQU = new byte[21];
            st.UnderlyingContract = new byte[21];
            st.InstrumentName = Bytes("FUTCOM", 7);
            st.Series = new byte[3];
            st.InfoFeedBFXBestBuySell = new tagInfoFeedBFXBestBuySell[6];
            st.InfoFeedBFXBestBuySell[0].BuyPrice = f_nLTP - 1;
            st.LTP = f_nLTP;
            st.InfoFeedBFXOHLC.HighPrice = f_nHigh;
            return st;
        }

        [Fact]
        public void TouchlineWithItsAdditionalInfoIsStoredReadBackAndDeleted()
        {
            CBFXDataInfo objDataInfo = new CBFXDataInfo();
            CTickerPlantBFXFAOAdditionalInfo objAdditional = new CTickerPlantBFXFAOAdditionalInfo();
            objAdditional.m_nFTCode = 701;
            objAdditional.m_nIdentifierOfTheUnderlying = 31;
            objAdditional.m_nExpiryDate = 250131;
            objAdditional.m_btOptionType = Bytes("XX", 3);
            objAdditional.m_nWeek52HighPrice = 9000;
            objAdditional.m_nPrevOpenInterest = 1200;
            // Additional info is stored before the touchline, so the touchline added next picks up
            // its 52-week high and previous OI.
            Assert.Equal(0, objDataInfo.AddBFXFAOAdditionalInfo(objAdditional));

            CTickerPlantBFXFAOTouchline objIn = new CTickerPlantBFXFAOTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(701, 250131, 8800, 8900), objIn));
            Assert.Equal(0, objDataInfo.AddOrUpdateBFXFAOTouchlineInfo(objIn));

            CTickerPlantBFXFAOTouchline objOut = new CTickerPlantBFXFAOTouchline();
            Assert.Equal(0, objDataInfo.GetBFXFAOTouchlineRecord(701, 31, 250131, 0, Bytes("XX", 3), objOut));
            Assert.Equal(8800, objOut.m_nLTP);
            Assert.Equal(8799, objOut.m_objTickerPlantBFXBestBuySell[0].m_nBuyPrice);
            // The day's high below the stored 52-week high keeps the stored one.
            Assert.Equal(9000, objOut.m_nWeek52HighPrice);
            // Previous OI comes from the additional info, since the touchline fixture sets none.
            Assert.Equal(1200, objOut.m_nPreviousOI);

            // A different FT code, or the same FT code with another expiry, finds nothing.
            Assert.Equal(-1, objDataInfo.GetBFXFAOTouchlineRecord(702, 31, 250131, 0, Bytes("XX", 3), new CTickerPlantBFXFAOTouchline()));
            Assert.Equal(-1, objDataInfo.GetBFXFAOTouchlineRecord(701, 31, 250228, 0, Bytes("XX", 3), new CTickerPlantBFXFAOTouchline()));
            Assert.Equal(0, objDataInfo.DeleteBFXFAOTouchlineRecord(701, 31, 250131, 0, Bytes("XX", 3)));
            Assert.Equal(-1, objDataInfo.GetBFXFAOTouchlineRecord(701, 31, 250131, 0, Bytes("XX", 3), objOut));
            // A second delete of the same keys returns -1, since the record is already gone.
            Assert.Equal(-1, objDataInfo.DeleteBFXFAOTouchlineRecord(701, 31, 250131, 0, Bytes("XX", 3)));
        }
    }
}
