/*
 * Exercises the DGCX scrip masters and the touchline store. Master records are built in memory,
 * written slot by slot through the file class's stream and reloaded by the data-info class.
 * Lookups key on FT code, underlying, expiry, a number and option type together. A second master
 * is loaded into a temporary set, its largest update time is checked, and it is merged into the
 * main set and written back. An incremental file is assembled from raw bytes at marshalled field
 * offsets, and touchlines are stored with their additional info, read back and deleted.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_DGCX;
using Xunit;

namespace Tests.DGCX
{
    public class DGCXTests
    {
        /// <summary>
        /// The file class's stream writes to this name in the masters folder; the download test
        /// relies on that when it copies the file.
        /// </summary>
        private const string FAO_MASTER = "DGCXFAOScripMaster.dat";

        /// <summary>
        /// Copies the ASCII string into a zero-filled buffer of the given length; a string longer
        /// than the buffer makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// The masters folder as the DGCX file class and store spell it (one literal name here).
        /// </summary>
        private static string MasterFolder()
        {
            return CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
        }

        /// <summary>
        /// Builds a master record with instrument ID 1 and option type "XX". The contract code and
        /// display symbol hold the same text, at widths 12 and 31. The last update time is the
        /// expiry's last three digits, so 250131 gives 131; the download test's maximum is computed
        /// from these values.
        /// </summary>
        private static CTickerPlantDGCXScripInfo Future(int f_nFTCode, string f_strContract, int f_nUnderlying, int f_nExpiry, string f_strDescription)
        {
            CTickerPlantDGCXScripInfo obj = new CTickerPlantDGCXScripInfo();
            obj.m_objLorvaDexMsgHeader.m_nSegmentId = 10;
            obj.m_objLorvaDexMsgHeader.m_nInstrumentType = 1;
            obj.m_objLorvaDexDGCXScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objLorvaDexDGCXScripDetail.m_nInstrumentID = 1;
            obj.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier = f_nUnderlying;
            obj.m_objLorvaDexDGCXScripDetail.m_nExpiryDate = f_nExpiry;
            obj.m_objLorvaDexDGCXScripDetail.m_btContractCode = Bytes(f_strContract, 12);
            obj.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol = Bytes(f_strContract, 31);
            obj.m_objLorvaDexDGCXScripDetail.m_btOptionType = Bytes("XX", 3);
            obj.m_objLorvaDexDGCXScripDetail.m_btDescription = Bytes(f_strDescription, 101);
            obj.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime = f_nExpiry % 1000;
            return obj;
        }

        /// <summary>
        /// Replaces the master file's content with the given records, numbered from 1 in argument
        /// order, and flushes so that a loader opening the file sees them.
        /// </summary>
        private static void WriteMaster(params CTickerPlantDGCXScripInfo[] f_objScrips)
        {
            Directory.CreateDirectory(MasterFolder());
            CGetDGCXFAOScripFromFile objFile = CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile();
            objFile.l_ReadFileDGCXFAO.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                objFile.WriteStructureFromFileStream(i + 1, f_objScrips[i]);
            }
            objFile.l_ReadFileDGCXFAO.Flush();
        }

        [Fact]
        public void ScripMasterWrittenByTheFileClassIsLoadedAndLookedUp()
        {
            WriteMaster(Future(501, "GOLD", 77, 250131, "Gold January"),
                        Future(502, "GOLD", 77, 250228, "Gold February"),
                        Future(601, "INRUSD", 88, 250131, "Rupee January"));

            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseDGCXFAOScripMasterFileInfo(FAO_MASTER));

            CTickerPlantDGCXScripInfo objOut = new CTickerPlantDGCXScripInfo();
            // Finds the February contract; its record number 2 is its argument position in
            // WriteMaster.
            Assert.Equal(0, objDataInfo.GetDGCXFAOScripInfo(502, 77, 250228, 0, Bytes("XX", 3), objOut));
            Assert.Equal("Gold February", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objLorvaDexDGCXScripDetail.m_btDescription));
            Assert.Equal(2, objOut.m_objLorvaDexDGCXScripDetail.m_nRecordNo);

            // The windows' lists: contract codes once each, the expiries of an underlying.
            ArrayList objSymbols = new ArrayList();
            // GOLD heads two records but appears once in the list; sorting fixes the order for the
            // comparison.
            objDataInfo.GetDGCXFAOScripInfo(ref objSymbols);
            objSymbols.Sort();
            Assert.Equal(new object[] { "GOLD", "INRUSD" }, objSymbols.ToArray());
            SortedList objExpiries = new SortedList();
            // Only underlying 77's expiries are listed, and they come out ascending as keys of the
            // sorted list; INRUSD under 88 is left out.
            Assert.Equal(0, objDataInfo.GetExpiryDates(77, ref objExpiries));
            Assert.Equal(new object[] { 250131, 250228 }, new ArrayList(objExpiries.Keys).ToArray());

            // An unknown code, or a known code with another expiry, is not found.
            Assert.Equal(-1, objDataInfo.GetDGCXFAOScripInfo(999, 77, 250228, 0, Bytes("XX", 3), new CTickerPlantDGCXScripInfo()));
            Assert.Equal(-1, objDataInfo.GetDGCXFAOScripInfo(502, 77, 250331, 0, Bytes("XX", 3), new CTickerPlantDGCXScripInfo()));
        }

        [Fact]
        public void ExpiriesForAnEmptySymbolAreThoseOfTheAskedInstrumentOnly()
        {
            CTickerPlantDGCXScripInfo objOption = Future(502, "GOLD", 77, 250228, "Gold February call");
            // Changing the instrument ID to 2 is the only thing that sets this record apart from a
            // future expiring 250228.
            objOption.m_objLorvaDexDGCXScripDetail.m_nInstrumentID = 2;
            WriteMaster(Future(501, "GOLD", 77, 250131, "Gold January"), objOption);

            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseDGCXFAOScripMasterFileInfo(FAO_MASTER));
            ArrayList objExpiries = new ArrayList();
            // With an empty symbol and "FUTURE.", only the instrument-ID-1 record's expiry is
            // returned; the overload that also takes an option type gives the same answer.
            Assert.Equal(0, objDataInfo.GetExpiryDates("", false, "FUTURE.", ref objExpiries));
            Assert.Equal(new object[] { 250131 }, objExpiries.ToArray());
            objExpiries = new ArrayList();
            Assert.Equal(0, objDataInfo.GetExpiryDates("", false, "FUTURE.", "XX", ref objExpiries));
            Assert.Equal(new object[] { 250131 }, objExpiries.ToArray());
        }

        [Fact]
        public void DownloadedRecordsAreMergedAndWrittenBackToTheirSlots()
        {
            // The download (a changed contract and a new one) is written through the file class,
            // then copied to the name it arrives under.
            WriteMaster(Future(502, "GOLD", 77, 250228, "Gold Feb changed"),
                        Future(503, "GOLD", 77, 250331, "Gold March"));
            // Copying the file class's output under the download name gives the loader a file in
            // the same record format; the main master is then rewritten with the older pair.
            File.WriteAllBytes(MasterFolder() + "DGCXFAODownload.dat", File.ReadAllBytes(MasterFolder() + FAO_MASTER));
            WriteMaster(Future(501, "GOLD", 77, 250131, "Gold January"),
                        Future(502, "GOLD", 77, 250228, "Gold February"));

            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseDGCXFAOScripMasterFileInfo(FAO_MASTER));
            // The download goes into a temporary set, not the main one; the merge below moves it
            // across.
            Assert.Equal(0, objDataInfo.InitialiseDGCXFAOScripMasterFTPFileInfo("DGCXFAODownload.dat"));
            // Its two records update at 228 and 331 (expiry modulo 1000), so the maximum is 331.
            Assert.Equal(331, objDataInfo.GetDGCXFAOTempMaxLastUpdateTime());
            // In the merge, 502 replaces the main record with the same key and 503 is new;
            // WriteDGCXFAOScrip then saves the merged set to the master file.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainDGCXFAOScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteDGCXFAOScrip());

            // A fresh loader shows the result reached disk: 502 kept slot 2 with the changed
            // description, and 503 took slot 3 after the existing two.
            CDGCXDataInfo objReread = new CDGCXDataInfo();
            Assert.Equal(0, objReread.InitialiseDGCXFAOScripMasterFileInfo(FAO_MASTER));
            CTickerPlantDGCXScripInfo objOut = new CTickerPlantDGCXScripInfo();
            Assert.Equal(0, objReread.GetDGCXFAOScripInfo(502, 77, 250228, 0, Bytes("XX", 3), objOut));
            Assert.Equal("Gold Feb changed", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objLorvaDexDGCXScripDetail.m_btDescription));
            Assert.Equal(2, objOut.m_objLorvaDexDGCXScripDetail.m_nRecordNo);
            Assert.Equal(0, objReread.GetDGCXFAOScripInfo(503, 77, 250331, 0, Bytes("XX", 3), objOut));
            Assert.Equal(3, objOut.m_objLorvaDexDGCXScripDetail.m_nRecordNo);
        }

        [Fact]
        public void MissingSecondaryFileGivesNoRecordsAndAPartialRecordFailsTheSizeCheck()
        {
            Directory.CreateDirectory(MasterFolder());
            // Deleting first makes sure the file is absent even if an earlier run created it.
            File.Delete(MasterFolder() + "DGCXFAOMissing.dat");
            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            // A missing download file is not an error. Merging its empty set leaves the main set
            // empty too, since no main master was loaded on this object.
            Assert.Equal(0, objDataInfo.InitialiseDGCXFAOScripMasterFTPFileInfo("DGCXFAOMissing.dat"));
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainDGCXFAOScripFileInfo());
            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetDGCXFAOScripInfo(ref objSymbols);
            Assert.Empty(objSymbols);

            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedDGCXScripInfo));
            // Two whole records pass; one byte more fails.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrity(2 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrity(2 * nRecord + 1));
        }

        [Fact]
        public void IncrementalFuturesFileGivesTheTimeRangeOfItsRecords()
        {
            Tests.OleDb.MasterTable.OpenDataLayer();
            // The offsets come from Marshal, so the bytes land where marshalling places the detail
            // and its LastUpdateTime field.
            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedDGCXFNOScripInfo));
            int nDetail = (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(tagInfoFeedDGCXFNOScripInfo), "ScripDetail");
            int nTime = nDetail + (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(tagInfoFeedDGCXFNOScripDetail), "LastUpdateTime");
            // The times are out of order, so the maximum and minimum are not simply the first and
            // last records.
            int[] arrTimes = { 1300, 1100, 1200 };
            byte[] btFile = new byte[arrTimes.Length * nRecord];
            for (int i = 0; i < arrTimes.Length; i++)
            {
                // Writes 801, 802 and 803 at the start of each record's ScripDetail. BitConverter
                // uses the machine's byte order, which is the same order marshalling reads.
                BitConverter.GetBytes(801 + i).CopyTo(btFile, i * nRecord + nDetail);
                BitConverter.GetBytes(arrTimes[i]).CopyTo(btFile, i * nRecord + nTime);
            }
            // This path is relative to the current directory, unlike MasterFolder().
            Directory.CreateDirectory("MarketViewTerminalMasters");
            File.WriteAllBytes("MarketViewTerminalMasters\\DGCXFNOIncremental.dat", btFile);

            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            Assert.Equal(0, objDataInfo.UpdateFNOScripMasterIncrementalFileInfo("DGCXFNOIncremental.dat"));
            // The masters download checks these against the times the server announced.
            Assert.Equal(1300, objDataInfo.GetDGCXFNOTempMaxLastUpdateTime());
            Assert.Equal(1100, objDataInfo.GetDGCXFNOTempMinLastUpdateTime());
            File.Delete("MarketViewTerminalMasters\\DGCXFNOIncremental.dat");
        }

        /// <summary>
        /// Builds a touchline struct with every byte array and the five-entry best buy/sell array
        /// allocated, so no array field is null when it is converted. The first buy price is one
        /// below the LTP, giving 2009 for an LTP of 2010.
        /// </summary>
        private static tagInfoFeedDGCXFAOTouchline Touchline(int f_nFTCode, int f_nExpiry, int f_nLTP, int f_nHigh)
        {
            tagInfoFeedDGCXFAOTouchline st = new tagInfoFeedDGCXFAOTouchline();
            st.InfoFeedMsgHeader.SegmentId = 10;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            st.FTCode = f_nFTCode;
            st.IdentifierOfTheUnderlying = 77;
            st.ExpiryDate = f_nExpiry;
            st.Symbol = Bytes("GOLD", 11);
            st.OptionType = Bytes("XX", 3);
            st.LTT = new byte[21];
            st.PQU = new byte[21];
            st.UnderlyingContract = new byte[21];
            st.InstrumentName = Bytes("FUTCOM", 7);
            st.Series = new byte[3];
            st.InfoFeedDGCXBestBuySell = new tagInfoFeedDGCXBestBuySell[5];
            st.InfoFeedDGCXBestBuySell[0].BuyPrice = f_nLTP - 1;
            st.LTP = f_nLTP;
            st.InfoFeedDGCXOHLC.HighPrice = f_nHigh;
            return st;
        }

        [Fact]
        public void TouchlineWithItsAdditionalInfoIsStoredReadBackAndDeleted()
        {
            CDGCXDataInfo objDataInfo = new CDGCXDataInfo();
            CTickerPlantDGCXFAOAdditional objAdditional = new CTickerPlantDGCXFAOAdditional();
            objAdditional.m_nFTCode = 501;
            objAdditional.m_nIdentifierOfTheUnderlying = 77;
            objAdditional.m_nExpiryDate = 250131;
            objAdditional.m_btOptionType = Bytes("XX", 3);
            objAdditional.m_nWeek52HighPrice = 2000;
            objAdditional.m_nPrevOpenInterest = 450;
            // Additional info is stored before the touchline; its 52-week high of 2000 and
            // previous open interest of 450 appear in the touchline read back.
            Assert.Equal(0, objDataInfo.AddDGCXFAOAdditionalInfo(objAdditional));

            CTickerPlantDGCXTouchline objIn = new CTickerPlantDGCXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(501, 250131, 2010, 2050), objIn));
            Assert.Equal(0, objDataInfo.AddOrUpdateDGCXFAOTouchlineInfo(objIn));

            CTickerPlantDGCXTouchline objOut = new CTickerPlantDGCXTouchline();
            // The touchline is found by the same five-part key as the additional info.
            Assert.Equal(0, objDataInfo.GetDGCXFAOTouchlineRecord(501, 77, 250131, 0, Bytes("XX", 3), objOut));
            Assert.Equal(2010, objOut.m_nLTP);
            Assert.Equal(2009, objOut.m_objTickerPlantDGCXBestBuySell[0].m_nBuyPrice);
            // The day's high above the stored 52-week high replaces it.
            Assert.Equal(2050, objOut.m_nWeek52HighPrice);
            Assert.Equal(450, objOut.m_nPrevOpenInterest);

            // Another FT code, or the same code with another expiry, is not found.
            Assert.Equal(-1, objDataInfo.GetDGCXFAOTouchlineRecord(502, 77, 250131, 0, Bytes("XX", 3), new CTickerPlantDGCXTouchline()));
            Assert.Equal(-1, objDataInfo.GetDGCXFAOTouchlineRecord(501, 77, 250228, 0, Bytes("XX", 3), new CTickerPlantDGCXTouchline()));
            Assert.Equal(0, objDataInfo.DeleteDGCXFAOTouchlineRecord(501, 77, 250131, 0, Bytes("XX", 3)));
            Assert.Equal(-1, objDataInfo.GetDGCXFAOTouchlineRecord(501, 77, 250131, 0, Bytes("XX", 3), objOut));
            // A second delete of the same key answers -1.
            Assert.Equal(-1, objDataInfo.DeleteDGCXFAOTouchlineRecord(501, 77, 250131, 0, Bytes("XX", 3)));
        }

        [Fact]
        public void FnoAdditionalInfoCarriesTheFnoAdditionalCodeNotTheFaoOne()
        {
            tagInfoFeedDGCXFNOAdditionalInfo st = new tagInfoFeedDGCXFNOAdditionalInfo();
            st.InfoFeedMsgHeader.SegmentId = 10;
            st.InfoFeedMsgHeader.InstrumentType = 2;
            // Whatever code the struct carries, the converted header must hold the value
            // GetMsgCode returns for the FNO additional class.
            st.InfoFeedMsgHeader.MsgCode = 90040;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = 701;
            st.UniqueIdentifier = Bytes("GOLD-FEB", 65);
            st.UnderlyingUniqueIdentifier = Bytes("GOLD", 65);
            st.Symbol = Bytes("GOLD", 33);
            st.OptionType = Bytes("XX", 3);
            st.Week52HighPrice = 2100;
            CTickerPlantDGCXFNOAdditional objAdditional = new CTickerPlantDGCXFNOAdditional();
            Assert.Equal(0, new CDGCXDataInfo().ConvertStructToClassInfo(st, objAdditional));
            Assert.Equal(2100, objAdditional.m_nWeek52HighPrice);
            Assert.Equal(objAdditional.GetMsgCode(), objAdditional.m_objTickerPlantMsgHeader.m_nMsgCode);
        }
    }
}
