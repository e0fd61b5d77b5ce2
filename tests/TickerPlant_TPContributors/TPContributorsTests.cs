/*
 * Integration tests for the contributors' data layer. They cover the scrip masters of the forward,
 * cross-currency, spot, MIOIS and TDR segments: loading them from record files, merging downloaded
 * masters into them and writing the result back. They also cover the in-memory touchline and
 * additional-info stores fed from broadcast structs. Master files are written by per-segment file
 * classes reached through GetObj, which work in MarketViewTerminalMasters under the working
 * directory, and the helpers copy the results to the same folder under the start-up path. Loaded
 * scrips are found by FT code together with composite symbol, and the methods return 0 on success
 * and -1 on failure. The tests share these files and the file classes, so each test rewrites the
 * files it needs before loading them.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using Xunit;

namespace Tests.TPContributors
{
    public class TPContributorsTests
    {
        /// <summary>
        /// The forward master's file name, used both for the file class's copy and for the copy
        /// under the start-up path.
        /// </summary>
        private const string FWD_MASTER = "TPContributorsFWDScripMaster.dat";

        /// <summary>
        /// Builds a fixed-width ASCII field with the text at the front and zeros after. Lookups
        /// pass symbols built at width 41, the same width the records are built with.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Builds a scrip record with segment 17 and the given instrument type in its header. The
        /// source short name is the source's first letter, which the short-name lookup later
        /// expects back ("RBI" gives "R"). No record number is set here; the tests expect it to
        /// follow the slot the record is written to.
        /// </summary>
        private static CTickerPlantTPContributorsFOREXScripInfo Scrip(int f_nInstrumentType, int f_nFTCode, string f_strSymbol, string f_strSource, string f_strDescription, int f_nLastUpdateTime)
        {
            CTickerPlantTPContributorsFOREXScripInfo obj = new CTickerPlantTPContributorsFOREXScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 17;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
            obj.m_objScripDetail.m_nFTCode = f_nFTCode;
            obj.m_objScripDetail.m_btCompositeSymbol = Bytes(f_strSymbol, 41);
            obj.m_objScripDetail.m_btSource = Bytes(f_strSource, 21);
            obj.m_objScripDetail.m_btSourceShortName = Bytes(f_strSource.Substring(0, 1), 7);
            obj.m_objScripDetail.m_btDescription = Bytes(f_strDescription, 65);
            obj.m_objScripDetail.m_nLastUpdateTime = f_nLastUpdateTime;
            return obj;
        }

        /// <summary>
        /// The file class writes its file relative to the working directory; the scrip store first
        /// looks for the name under the start-up path, spelt as the code spells it.
        /// </summary>
        private static string MasterFolder()
        {
            // Directory.CreateDirectory does nothing if the folder already exists. The trailing
            // backslash lets callers append a file name directly.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\";
        }

        private static void WriteForwardMaster(params CTickerPlantTPContributorsFOREXScripInfo[] f_objScrips)
        {
            // Empties the start-up path copy of the forward master before the file class is
            // fetched.
            File.WriteAllText(MasterFolder() + FWD_MASTER, "");
            CGetTPContributorsFWDScripFromFile objFile = CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile();
            // Truncates the file class's own stream to zero length so that records left by an
            // earlier test do not survive past the ones written now.
            objFile.l_ReadFileTPContributorsFWD.SetLength(0);
            for (int i = 0; i < f_objScrips.Length; i++)
            {
                // Slots are numbered from 1, so the first scrip goes to slot 1 and the second to
                // slot 2. These are the record numbers the tests expect after loading.
                objFile.WriteStructureFromFileStream(i + 1, f_objScrips[i]);
            }
            // Flushing puts the written records on disk before the loaders open the file
            // themselves.
            objFile.l_ReadFileTPContributorsFWD.Flush();
        }

        /// <summary>
        /// A master of another segment: its records are written through the forward file class,
        /// then copied under the master's name, where the store's file class and check look.
        /// </summary>
        private static void WriteMasterAs(string f_strName, params CTickerPlantTPContributorsFOREXScripInfo[] f_objScrips)
        {
            WriteForwardMaster(f_objScrips);
            // The stream is closed before copying so that all its bytes are on disk. The next
            // GetObj opens it again.
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
            // The true argument overwrites any copy left by an earlier test.
            File.Copy("MarketViewTerminalMasters\\" + FWD_MASTER, "MarketViewTerminalMasters\\" + f_strName, true);
            File.Copy("MarketViewTerminalMasters\\" + FWD_MASTER, MasterFolder() + f_strName, true);
        }

        private static string Text(byte[] f_bt)
        {
            // Turns a fixed-width field back into a string by dropping its trailing nulls, so
            // "SBI" stored in a 21-byte field compares equal to "SBI".
            return CCommonFunctions.RemoveTrailingNullChar(f_bt);
        }

        [Fact]
        public void ForwardScripMasterWrittenByTheFileClassIsLoadedAndLookedUpByCodeAndSymbol()
        {
            // Two forward scrips go into slots 1 and 2, with last-update times 100 and 200.
            WriteForwardMaster(Scrip(2, 501, "USDINR1M", "RBI", "US dollar one month", 100),
                               Scrip(2, 502, "EURINR1M", "SBI", "Euro one month", 200));

            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFWDScripMasterFileInfo(FWD_MASTER));
            // The maximum over the loaded records: max(100, 200) = 200.
            Assert.Equal(200, objDataInfo.GetTPContributorsFWDMaxLastUpdateTime());

            CTickerPlantTPContributorsFOREXScripInfo objOut = new CTickerPlantTPContributorsFOREXScripInfo();
            // The lookup needs both the FT code and the symbol. EURINR1M was written second, so
            // its record number is 2.
            Assert.Equal(0, objDataInfo.GetTPContributorsFWDScripInfo(502, Bytes("EURINR1M", 41), objOut));
            Assert.Equal("Euro one month", Text(objOut.m_objScripDetail.m_btDescription));
            Assert.Equal("SBI", Text(objOut.m_objScripDetail.m_btSource));
            Assert.Equal(2, objOut.m_objScripDetail.m_nRecordNo);

            // Look-ups of the windows: by symbol, the symbol list, a source's short name.
            CTickerPlantTPContributorsFOREXScripInfo objBySymbol = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objDataInfo.GetTPContributorFWDScripInfo(Bytes("USDINR1M", 41), objBySymbol));
            Assert.Equal(501, objBySymbol.m_objScripDetail.m_nFTCode);
            ArrayList objSymbols = new ArrayList();
            // The list is filled through ref, and its order is not relied on, so it is sorted
            // before the comparison.
            objDataInfo.GetTPContributorFWDSymbol(ref objSymbols);
            Assert.Equal(new[] { "EURINR1M", "USDINR1M" }, ToSortedArray(objSymbols));
            string strShortName = "";
            // Short names are looked up by instrument type and source name, and the forward master
            // holds RBI with short name "R".
            Assert.Equal(0, objDataInfo.GetTPContributorSourceShortName(CCommonConstants.INSTRUMENT_TYPE_FORWARDS, "RBI", ref strShortName));
            Assert.Equal("R", strShortName);

            // An unknown code, a known code under another symbol and an unknown instrument type fail.
            Assert.Equal(-1, objDataInfo.GetTPContributorsFWDScripInfo(999, Bytes("EURINR1M", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
            // Code 502 is known, but it is stored with EURINR1M, so pairing it with USDINR1M finds
            // nothing.
            Assert.Equal(-1, objDataInfo.GetTPContributorsFWDScripInfo(502, Bytes("USDINR1M", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
            // Instrument type 9 is not one the method handles, so the lookup fails even for a
            // source the master holds.
            Assert.Equal(-1, objDataInfo.GetTPContributorSourceShortName(9, "RBI", ref strShortName));
        }

        /// <summary>
        /// Copies an ArrayList of strings into a sorted array so results whose order is not fixed
        /// can be compared. A non-string element would make ToArray throw.
        /// </summary>
        private static string[] ToSortedArray(ArrayList f_objList)
        {
            string[] str = (string[])f_objList.ToArray(typeof(string));
            Array.Sort(str);
            return str;
        }

        [Fact]
        public void DownloadedForwardRecordsAreMergedAndWrittenBackToTheirSlots()
        {
            // The download holds a changed record of a known source and a new instrument; it is
            // written through the file class, then copied to the name the download arrives under.
            WriteForwardMaster(Scrip(2, 502, "EURINR1M", "SBI", "Euro changed", 300),
                               Scrip(2, 503, "GBPINR1M", "RBI", "Pound one month", 400));
            // Closes the file class's stream so that the download copy made next holds both
            // records.
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
            // The download copy exists only under the start-up path, where the FTP loader looks
            // for it.
            File.Copy("MarketViewTerminalMasters\\" + FWD_MASTER, MasterFolder() + "TPContributorsFWDDownload.dat", true);

            // The master proper is then rewritten over the same file, with 501 in slot 1 and 502
            // in slot 2.
            WriteForwardMaster(Scrip(2, 501, "USDINR1M", "RBI", "US dollar one month", 100),
                               Scrip(2, 502, "EURINR1M", "SBI", "Euro one month", 200));
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFWDScripMasterFileInfo(FWD_MASTER));

            // The download loads into a separate temporary store. Its maximum update time is
            // max(300, 400) = 400, kept apart from the main store's 200.
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFWDScripMasterFTPFileInfo("TPContributorsFWDDownload.dat"));
            Assert.Equal(400, objDataInfo.GetTempTPContributorsFWDMaxLastUpdateTime());
            // The merge has to come before the write. It folds the temporary records into the main
            // store, where 502 replaces its entry and 503 is added.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainTPContributorsFWDScripFileInfo());
            // Writes the merged records back into the master file.
            Assert.Equal(0, objDataInfo.WriteTPContributorsFWDScrip());

            // Read back from the file: the changed record kept its slot, the new one took the next.
            CTPContributorsDataInfo objReread = new CTPContributorsDataInfo();
            // A fresh instance loads from the file, so the checks see what was written rather than
            // the first instance's memory.
            Assert.Equal(0, objReread.InitialiseTPContributorsFWDScripMasterFileInfo(FWD_MASTER));
            CTickerPlantTPContributorsFOREXScripInfo objChanged = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objReread.GetTPContributorsFWDScripInfo(502, Bytes("EURINR1M", 41), objChanged));
            Assert.Equal("Euro changed", Text(objChanged.m_objScripDetail.m_btDescription));
            // 502 keeps slot 2, 503 is new and takes slot 3 after the two existing records, and
            // 501 is absent from the download but still present.
            Assert.Equal(2, objChanged.m_objScripDetail.m_nRecordNo);
            CTickerPlantTPContributorsFOREXScripInfo objNew = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objReread.GetTPContributorsFWDScripInfo(503, Bytes("GBPINR1M", 41), objNew));
            Assert.Equal(3, objNew.m_objScripDetail.m_nRecordNo);
            Assert.Equal(0, objReread.GetTPContributorsFWDScripInfo(501, Bytes("USDINR1M", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
        }

        [Fact]
        public void ForwardChangedTwiceBeforeAWriteIsWrittenWithItsLatestChange()
        {
            // Two downloads change the same record before the master is written back.
            string[] arrDescriptions = { "Euro changed first", "Euro changed again" };
            // Each pass writes one changed 502 record, with update times 300 and then 301, and
            // copies it out as its own download file, numbered 0 and then 1.
            for (int i = 0; i < arrDescriptions.Length; i++)
            {
                WriteForwardMaster(Scrip(2, 502, "EURINR1M", "SBI", arrDescriptions[i], 300 + i));
                CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                File.Copy("MarketViewTerminalMasters\\" + FWD_MASTER, MasterFolder() + "TPContributorsFWDDownload" + i + ".dat", true);
            }
            WriteForwardMaster(Scrip(2, 501, "USDINR1M", "RBI", "US dollar one month", 100),
                               Scrip(2, 502, "EURINR1M", "SBI", "Euro one month", 200));
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFWDScripMasterFileInfo(FWD_MASTER));
            // Each download is loaded and merged in turn before the single write, so the second
            // merge meets a change to 502 that is already queued.
            for (int i = 0; i < arrDescriptions.Length; i++)
            {
                Assert.Equal(0, objDataInfo.InitialiseTPContributorsFWDScripMasterFTPFileInfo("TPContributorsFWDDownload" + i + ".dat"));
                Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainTPContributorsFWDScripFileInfo());
            }
            Assert.Equal(0, objDataInfo.WriteTPContributorsFWDScrip());

            CTPContributorsDataInfo objReread = new CTPContributorsDataInfo();
            Assert.Equal(0, objReread.InitialiseTPContributorsFWDScripMasterFileInfo(FWD_MASTER));
            CTickerPlantTPContributorsFOREXScripInfo objChanged = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objReread.GetTPContributorsFWDScripInfo(502, Bytes("EURINR1M", 41), objChanged));
            // The later merge wins: the second download's description is written, and the record
            // stays in slot 2.
            Assert.Equal("Euro changed again", Text(objChanged.m_objScripDetail.m_btDescription));
            Assert.Equal(2, objChanged.m_objScripDetail.m_nRecordNo);
        }

        [Fact]
        public void ForwardRecordPastTheEndOfTheMasterIsNotRead()
        {
            // The master now holds a single record, in slot 1.
            WriteForwardMaster(Scrip(2, 501, "USDINR1M", "RBI", "US dollar one month", 100));
            CTickerPlantTPContributorsFOREXScripInfo objOut = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().GetStructureFromFileStream(1, ref objOut));
            Assert.Equal(501, objOut.m_objScripDetail.m_nFTCode);
            // Slot 2 lies past the end of the one-record file, so the read returns -1. The output
            // object keeps the values from the last successful read, still 501.
            Assert.Equal(-1, CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().GetStructureFromFileStream(2, ref objOut));
            Assert.Equal(501, objOut.m_objScripDetail.m_nFTCode);
        }

        [Fact]
        public void CrossCurrencyChangeIsWrittenToItsSlotWhateverTypeItsHeaderCarries()
        {
            const string CC_MASTER = "TPContributorsCrossCurrencyScripMaster.dat";
            // Both copies of the cross-currency master start empty: the start-up path one and the
            // file class's one under the working directory.
            File.WriteAllText(MasterFolder() + CC_MASTER, "");
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            // The download's record carries another instrument type in its header.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(1, 701, "EURUSD", "RBI", "Euro dollar changed", 30));
            File.Copy("MarketViewTerminalMasters\\" + CC_MASTER, MasterFolder() + "TPContributorsCrossCurrencyDownload.dat", true);
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            // The master holds 701 and 703 with instrument type 3 in their headers, unlike the
            // download's type 1.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 701, "EURUSD", "RBI", "Euro dollar", 10));
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(2, Scrip(3, 703, "GBPUSD", "RBI", "Pound dollar", 20));

            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(CC_MASTER));
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo("TPContributorsCrossCurrencyDownload.dat"));
            // The merge and write are expected to place the change by FT code and symbol into
            // 701's slot, whatever type its header carries.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteTPContributorsCrossCurrencyScrip());

            CTPContributorsDataInfo objReread = new CTPContributorsDataInfo();
            Assert.Equal(0, objReread.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(CC_MASTER));
            CTickerPlantTPContributorsFOREXScripInfo objOut = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objReread.GetTPContributorsCrossCurrencyScripInfo(701, Bytes("EURUSD", 41), objOut));
            Assert.Equal("Euro dollar changed", Text(objOut.m_objScripDetail.m_btDescription));
            // 703 is absent from the download and is read back unchanged.
            Assert.Equal(0, objReread.GetTPContributorsCrossCurrencyScripInfo(703, Bytes("GBPUSD", 41), objOut));
            Assert.Equal("Pound dollar", Text(objOut.m_objScripDetail.m_btDescription));
        }

        [Fact]
        public void CrossCurrencyMasterSkipsTheCompositeRupeeRecordOnLoad()
        {
            File.WriteAllText(MasterFolder() + "TPContributorsCrossCurrencyScripMaster.dat", "");
            File.WriteAllBytes("MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat", new byte[0]);
            // Each write closes the file class's stream; GetObj opens it again.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 701, "EURUSD", "RBI", "Euro dollar", 10));
            // Slot 2 holds the composite rupee record, USDINRCOMP, which the loader is expected to
            // leave out.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(2, Scrip(3, 702, "USDINRCOMP", "RBI", "Composite", 20));

            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo("TPContributorsCrossCurrencyScripMaster.dat"));
            CTickerPlantTPContributorsFOREXScripInfo objOut = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objDataInfo.GetTPContributorsCrossCurrencyScripInfo(701, Bytes("EURUSD", 41), objOut));
            Assert.Equal("Euro dollar", Text(objOut.m_objScripDetail.m_btDescription));
            // Because the load left 702 out, it is found neither by code and symbol nor in the
            // symbol list.
            Assert.Equal(-1, objDataInfo.GetTPContributorsCrossCurrencyScripInfo(702, Bytes("USDINRCOMP", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetTPContributorCrossCurrencySymbol(ref objSymbols);
            Assert.Equal(new[] { "EURUSD" }, ToSortedArray(objSymbols));
        }

        [Fact]
        public void CrossCurrencyChangeIsWrittenAfterAPassThatMetAChangeWhoseScripLeftTheMaster()
        {
            const string CC_MASTER = "TPContributorsCrossCurrencyScripMaster.dat";
            File.WriteAllText(MasterFolder() + CC_MASTER, "");
            // Two downloads: the first changes GBPUSD, the second EURUSD.
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            // The first download file holds only the GBPUSD change, in slot 1.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 703, "GBPUSD", "RBI", "Pound dollar changed", 30));
            File.Copy("MarketViewTerminalMasters\\" + CC_MASTER, MasterFolder() + "TPContributorsCrossCurrencyDownload1.dat", true);
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 701, "EURUSD", "RBI", "Euro dollar changed", 40));
            File.Copy("MarketViewTerminalMasters\\" + CC_MASTER, MasterFolder() + "TPContributorsCrossCurrencyDownload2.dat", true);
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            // The master proper holds EURUSD in slot 1 and GBPUSD in slot 2.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 701, "EURUSD", "RBI", "Euro dollar", 10));
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(2, Scrip(3, 703, "GBPUSD", "RBI", "Pound dollar", 20));

            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(CC_MASTER));
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo("TPContributorsCrossCurrencyDownload1.dat"));
            // The GBPUSD change is now merged against the loaded master, ahead of any write.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo());

            // A full reload before the write brings a master without GBPUSD: its queued change has
            // no scrip any more, and the pass says so.
            objDataInfo.CleanUpCrossCurrencyScripInfo();
            // The reloaded master holds EURUSD alone.
            File.WriteAllBytes("MarketViewTerminalMasters\\" + CC_MASTER, new byte[0]);
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().WriteStructureFromFileStream(1, Scrip(3, 701, "EURUSD", "RBI", "Euro dollar", 10));
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(CC_MASTER));
            // The write returns -1 because the queued GBPUSD change matches no scrip in the
            // reloaded master.
            Assert.Equal(-1, objDataInfo.WriteTPContributorsCrossCurrencyScrip());

            // The next download's change is written.
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo("TPContributorsCrossCurrencyDownload2.dat"));
            // The failed pass does not stop the next merge and write: the EURUSD change merges and
            // writes, each returning 0.
            Assert.Equal(0, objDataInfo.AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo());
            Assert.Equal(0, objDataInfo.WriteTPContributorsCrossCurrencyScrip());
            CTPContributorsDataInfo objReread = new CTPContributorsDataInfo();
            Assert.Equal(0, objReread.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(CC_MASTER));
            CTickerPlantTPContributorsFOREXScripInfo objOut = new CTickerPlantTPContributorsFOREXScripInfo();
            Assert.Equal(0, objReread.GetTPContributorsCrossCurrencyScripInfo(701, Bytes("EURUSD", 41), objOut));
            Assert.Equal("Euro dollar changed", Text(objOut.m_objScripDetail.m_btDescription));
        }

        [Fact]
        public void MIOISSourceListHoldsTheSourcesOfTheLoadedMaster()
        {
            // The MIOIS master holds two scrips of instrument type 5 with sources RBI and SBI.
            // They are written through the forward file class and copied under the MIOIS name.
            WriteMasterAs("TPContributorsMioisScripMaster.dat", Scrip(5, 801, "MIOIS1M", "RBI", "MIOIS one month", 100),
                                                               Scrip(5, 802, "MIOIS3M", "SBI", "MIOIS three months", 200));
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFOREXMIOISScripMasterFileInfo("TPContributorsMioisScripMaster.dat"));
            ArrayList objSources = new ArrayList();
            // The source list comes from the sources of the loaded records. Sorted, it reads RBI
            // then SBI.
            Assert.Equal(0, objDataInfo.GetTPContributorFOREXMIOISSourceList(ref objSources));
            Assert.Equal(new[] { "RBI", "SBI" }, ToSortedArray(objSources));
        }

        [Fact]
        public void MissingOrShortMasterFilesAreReportedAsTheStoreRules()
        {
            // A known master that is absent gives an empty store, not a failure.
            File.Delete(MasterFolder() + "TPContributorsSpotScripMaster.dat");
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            // Loading a missing spot master returns 0 and leaves the store empty, so the symbol
            // list comes back with no entries.
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsSpotScripMasterFileInfo("TPContributorsSpotScripMaster.dat"));
            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetTPContributorSpotSymbol(ref objSymbols);
            Assert.Empty(objSymbols);

            // Size in bytes of one marshalled scrip record, the unit the size check counts in.
            int nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo));
            // A file size of exactly two records passes. Five bytes more leaves a partial record
            // and fails with -1.
            Assert.Equal(0, objDataInfo.CheckTPContributorsFWDFileSizeIntegrity(2 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckTPContributorsFWDFileSizeIntegrity(2 * nRecord + 5));
        }

        /// <summary>
        /// Builds a broadcast touchline with segment 17 and the given instrument type in its
        /// header. The symbol goes into both the 41-byte composite field and the 21-byte exchange
        /// field, and the source is RBI. The best buy price is two below the last traded price, and
        /// the day's high goes into the nested OHLC part. MsgVersion is given a 12-byte array.
        /// </summary>
        private static tagInfoFeedTPContributorsFOREXTouchline Touchline(int f_nInstrumentType, int f_nFTCode, string f_strSymbol, int f_nLTP, int f_nHigh)
        {
            tagInfoFeedTPContributorsFOREXTouchline st = new tagInfoFeedTPContributorsFOREXTouchline();
            st.InfoFeedMsgHeader.SegmentId = 17;
            st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = f_nFTCode;
            st.CompositeSymbol = Bytes(f_strSymbol, 41);
            st.ExchangeSymbol = Bytes(f_strSymbol, 21);
            st.Source = Bytes("RBI", 21);
            st.LastTradedPrice = f_nLTP;
            st.BestBuyOrderPrice = f_nLTP - 2;
            st.InfoFeedTPContributorsFOREXOHLC.HighPrice = f_nHigh;
            return st;
        }

        [Fact]
        public void BroadcastIsStoredByItsInstrumentTypeAndReadBackWithItsAdditionalInfo()
        {
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();

            // Additional info for FT code 11 and symbol USDINR: a 52-week high of 8400 and a
            // previous open of 8300.
            tagInfoFeedTPContributorsFOREXAdditionalInfo stAdditional = new tagInfoFeedTPContributorsFOREXAdditionalInfo();
            stAdditional.InfoFeedMsgHeader.MsgVersion = new byte[12];
            stAdditional.FTCode = 11;
            stAdditional.CompositeSymbol = Bytes("USDINR", 41);
            stAdditional.Week52HighPrice = 8400;
            stAdditional.PrevOpenPrice = 8300;
            CTickerPlantTPContributorsFOREXAdditional objAdditional = new CTickerPlantTPContributorsFOREXAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            // Conversion sets this message code in the class's header.
            Assert.Equal(90014, objAdditional.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objDataInfo.AddTPContributorAdditionalInfo(objAdditional));

            CLorvaDexTPContributorsFOREXTouchline objSpot = new CLorvaDexTPContributorsFOREXTouchline();
            // Instrument type 1 routes this touchline to the spot store. Type 2 below routes to
            // the forward store, so the same code and symbol are held in two stores.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 11, "USDINR", 8350, 8500), objSpot));
            Assert.Equal(0, objDataInfo.AddOrUpdateTPContributorTouchlineInfo(objSpot));
            CLorvaDexTPContributorsFOREXTouchline objFwd = new CLorvaDexTPContributorsFOREXTouchline();
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 11, "USDINR", 8420, 0), objFwd);
            Assert.Equal(0, objDataInfo.AddOrUpdateTPContributorTouchlineInfo(objFwd));

            CLorvaDexTPContributorsFOREXTouchline objRead = new CLorvaDexTPContributorsFOREXTouchline();
            Assert.Equal(0, objDataInfo.GetTPContributorSpotTouchlineRecord(11, Bytes("USDINR", 41), objRead));
            Assert.Equal(8350, objRead.m_nLastTradedPrice);
            // 8348 is the last traded price of 8350 minus the 2 the helper subtracts.
            Assert.Equal(8348, objRead.m_nBestBuyOrderPrice);
            // The day's high above the stored 52-week high replaces it; the previous open comes
            // from the additional info.
            Assert.Equal(8500, objRead.m_nWeek52Highprice);
            Assert.Equal(8300, objRead.m_nPrevOpen);
            Assert.Equal(0, objDataInfo.GetTPContributorFWDTouchlineRecord(11, Bytes("USDINR", 41), objRead));
            Assert.Equal(8420, objRead.m_nLastTradedPrice);
            // The forward record's high is 0, below the stored 8400, so the 52-week high stays
            // 8400.
            Assert.Equal(8400, objRead.m_nWeek52Highprice);

            // An unknown code or symbol, an unknown instrument type and a second delete fail.
            Assert.Equal(-1, objDataInfo.GetTPContributorSpotTouchlineRecord(12, Bytes("USDINR", 41), new CLorvaDexTPContributorsFOREXTouchline()));
            // The cross-currency store was never fed, so the same code and symbol fail there.
            Assert.Equal(-1, objDataInfo.GetTPContributorCrossCurrencyTouchlineRecord(11, Bytes("USDINR", 41), new CLorvaDexTPContributorsFOREXTouchline()));
            CLorvaDexTPContributorsFOREXTouchline objUnknown = new CLorvaDexTPContributorsFOREXTouchline();
            objDataInfo.ConvertStructToClassInfo(Touchline(9, 11, "USDINR", 1, 0), objUnknown);
            // Type 9 has no store, so the update is refused.
            Assert.Equal(-1, objDataInfo.AddOrUpdateTPContributorTouchlineInfo(objUnknown));
            // Deleting removes the forward record only. The read and the second delete that follow
            // both fail.
            Assert.Equal(0, objDataInfo.DeleteTPContributorFWDTouchlineRecord(11, Bytes("USDINR", 41)));
            Assert.Equal(-1, objDataInfo.GetTPContributorFWDTouchlineRecord(11, Bytes("USDINR", 41), objRead));
            Assert.Equal(-1, objDataInfo.DeleteTPContributorFWDTouchlineRecord(11, Bytes("USDINR", 41)));
        }

        [Fact]
        public void CleanUpEmptiesTheTDRScripAndTouchlineStoresToo()
        {
            // The TDR master holds one scrip of instrument type 6.
            WriteMasterAs("TPContributorsTDRScripMaster.dat", Scrip(6, 901, "USDINRTDR", "RBI", "Dollar TDR", 100));
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseTPContributorsFOREXTDRScripMasterFileInfo("TPContributorsTDRScripMaster.dat"));
            CLorvaDexTPContributorsFOREXTouchline objTDR = new CLorvaDexTPContributorsFOREXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(6, 901, "USDINRTDR", 8300, 8400), objTDR));
            // Type 6 routes the touchline to the TDR store.
            Assert.Equal(0, objDataInfo.AddOrUpdateTPContributorTouchlineInfo(objTDR));
            Assert.Equal(0, objDataInfo.GetTPContributorsFOREXTDRScripInfo(901, Bytes("USDINRTDR", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
            Assert.Equal(0, objDataInfo.GetTPContributorFOREXTDRTouchlineRecord(901, Bytes("USDINRTDR", 41), new CLorvaDexTPContributorsFOREXTouchline()));

            // The full log-off clears every segment's stores.
            objDataInfo.CleanUp();
            // After CleanUp both lookups fail, so the master and the touchline store have both
            // been emptied.
            Assert.Equal(-1, objDataInfo.GetTPContributorsFOREXTDRScripInfo(901, Bytes("USDINRTDR", 41), new CTickerPlantTPContributorsFOREXScripInfo()));
            Assert.Equal(-1, objDataInfo.GetTPContributorFOREXTDRTouchlineRecord(901, Bytes("USDINRTDR", 41), new CLorvaDexTPContributorsFOREXTouchline()));
        }

        [Fact]
        public void StoredSpotTouchlineIsReadBackWithItsLastTradedTime()
        {
            CTPContributorsDataInfo objDataInfo = new CTPContributorsDataInfo();
            tagInfoFeedTPContributorsFOREXTouchline st = Touchline(1, 21, "EURINR", 9050, 9100);
            // The helper leaves these two fields zero, so they are set here.
            st.LastTradedTime = 1482400000;
            st.LastTradedQty = 5;
            CLorvaDexTPContributorsFOREXTouchline objSpot = new CLorvaDexTPContributorsFOREXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objSpot));
            Assert.Equal(0, objDataInfo.AddOrUpdateTPContributorTouchlineInfo(objSpot));

            CLorvaDexTPContributorsFOREXTouchline objRead = new CLorvaDexTPContributorsFOREXTouchline();
            Assert.Equal(0, objDataInfo.GetTPContributorSpotTouchlineRecord(21, Bytes("EURINR", 41), objRead));
            Assert.Equal(9050, objRead.m_nLastTradedPrice);
            Assert.Equal(5, objRead.m_nLastTradedQty);
            // The last traded time and quantity set on the struct come through conversion and
            // storage unchanged.
            Assert.Equal(1482400000, objRead.m_nLastTradedTime);
        }
    }
}
