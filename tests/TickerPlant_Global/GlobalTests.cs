/*
 * Tests for CGlobalDataInfo and the stores it holds, in three groups. In the first, binary masters
 * are written under the start-up path as marshalled structs, then loaded and queried by key. In
 * the second, table-backed masters are created through Tests.OleDb.MasterTable and fed from
 * incremental files. The third covers user privileges from a logon response, event code mapping,
 * and two threads reading one store at once. Bytes, Record, MasterFile, WriteRecords, Contract,
 * Contributor and Allowed build the inputs. Each table test deletes its .dbf and incremental files
 * in finally blocks.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_Global;
using Xunit;

namespace Tests.Global
{
    public class GlobalTests
    {
        /// <summary>
        /// Copies the string's ASCII bytes into a zero-filled array of the given length, leaving
        /// the tail zero-padded; a string longer than the length makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// The bytes of one record as the masters download writes it: the struct marshalled.
        /// </summary>
        private static byte[] Record(object f_stRecord)
        {
            // The struct is marshalled into a fresh unmanaged buffer and copied out, so the bytes
            // follow the same layout the loaders read back. false is passed because the buffer
            // holds nothing to release.
            int nSize = Marshal.SizeOf(f_stRecord);
            IntPtr ptr = Marshal.AllocHGlobal(nSize);
            Marshal.StructureToPtr(f_stRecord, ptr, false);
            byte[] bt = new byte[nSize];
            Marshal.Copy(ptr, bt, 0, nSize);
            Marshal.FreeHGlobal(ptr);
            return bt;
        }

        /// <summary>
        /// These masters are found under the start-up path, not the current folder where the
        /// incremental files below are placed. The folder is created so the FileStream can open the
        /// file.
        /// </summary>
        private static string MasterFile(string f_strName)
        {
            // The masters are read under the start-up path, spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            return strDir + "\\" + f_strName;
        }

        private static void WriteRecords(string f_strName, params object[] f_stRecords)
        {
            // FileMode.Create truncates any earlier file, so the master holds only this test's
            // records, laid back to back.
            using (FileStream fs = new FileStream(MasterFile(f_strName), FileMode.Create))
            {
                foreach (object st in f_stRecords)
                {
                    byte[] bt = Record(st);
                    fs.Write(bt, 0, bt.Length);
                }
            }
        }

        /// <summary>
        /// Fills only the scrip detail fields the loaders key on or report. The symbol goes in the
        /// 21-byte ExchnageSymbol, and text such as FUTIDX or a group name goes in ReservedBytes.
        /// </summary>
        private static tagTerminalContractInfoMasterInfo Contract(int f_nSegment, int f_nInstrument, int f_nFTCode, int f_nUnderlying,
            int f_nContractType, string f_strSymbol, string f_strReserved, int f_nExpiry, int f_nLastUpdateTime)
        {
            tagTerminalContractInfoMasterInfo st = new tagTerminalContractInfoMasterInfo();
            st.ScripDetail.SegmentId = f_nSegment;
            st.ScripDetail.InstrumentType = f_nInstrument;
            st.ScripDetail.FTCode = f_nFTCode;
            st.ScripDetail.IdentifierOfTheUnderlying = f_nUnderlying;
            st.ScripDetail.ContractType = f_nContractType;
            st.ScripDetail.ExchnageSymbol = Bytes(f_strSymbol, 21);
            st.ScripDetail.ReservedBytes = Bytes(f_strReserved, 21);
            st.ScripDetail.ExpiryDate = f_nExpiry;
            st.ScripDetail.LastUpdateTime = f_nLastUpdateTime;
            return st;
        }

        [Fact]
        public void ContractMasterFileIsLoadedAndLooksUpExpiriesAndSymbolLists()
        {
            // The first and last records share every MCX key part but differ in expiry and update
            // time. Two CA records repeat segment 7 and instrument 1. FM uses instrument 3. The
            // segment 3 record carries its name "A" only in the reserved bytes.
            WriteRecords("CommodityContractInfoMaster.dat",
                Contract(2, 1, 30, 400, 1, "GOLD", "", 20250105, 700),
                Contract(9, 1, 31, 0, 2, "SOYBEAN", "", 20250220, 900),
                Contract(4, 2, 32, 0, 1, "", "FUTIDX", 20250327, 800),
                Contract(7, 1, 33, 0, 0, "CA", "", 0, 100),
                Contract(7, 1, 34, 0, 0, "CA", "", 0, 100),
                Contract(7, 3, 35, 0, 0, "FM", "", 0, 100),
                Contract(3, 1, 36, 0, 0, "", "A", 0, 100),
                Contract(2, 1, 30, 400, 1, "GOLD", "", 20250205, 750));

            CGlobalDataInfo objGlobal = new CGlobalDataInfo();
            Assert.Equal(0, objGlobal.InitializeContractInfoMasterFileInfo());
            // The maximum update time across the records (700, 900, 800, 100, 100, 100, 100, 750)
            // is 900.
            Assert.Equal(900, objGlobal.ContractInfoMasterMaxLastUpdateTime);

            // Keys as the windows build them; the last record of a repeated MCX key wins.
            string strKey = "";
            int nExpiry = 0;
            // The MCX key is built from segment, instrument, code, underlying and contract type.
            // The expiry found, 20250205, comes from the last record with that key, not the first
            // (20250105).
            CContractInfoMaster.CreateKeyForMCX(2, 1, 30, 400, 1, ref strKey);
            Assert.Equal(0, objGlobal.GetContractMasterInfo(strKey, ref nExpiry));
            Assert.Equal(20250205, nExpiry);
            // The NCDEX key takes the symbol bytes in place of the underlying, and the NSE key
            // takes the reserved-bytes text.
            CContractInfoMaster.CreateKeyForNCDEX(9, 1, 31, Bytes("SOYBEAN", 21), 2, ref strKey);
            Assert.Equal(0, objGlobal.GetContractMasterInfo(strKey, ref nExpiry));
            Assert.Equal(20250220, nExpiry);
            CContractInfoMaster.CreateKeyForNSE(4, 2, 32, Bytes("FUTIDX", 21), 1, ref strKey);
            Assert.Equal(0, objGlobal.GetContractMasterInfo(strKey, ref nExpiry));
            Assert.Equal(20250327, nExpiry);
            // Changing only the contract type from 1 to 2 gives a key that was never loaded, so
            // the lookup returns -1.
            CContractInfoMaster.CreateKeyForMCX(2, 1, 30, 400, 2, ref strKey);
            Assert.Equal(-1, objGlobal.GetContractMasterInfo(strKey, ref nExpiry));

            ArrayList objMetals = new ArrayList();
            // The lists are kept per segment and instrument. The two CA records give one entry,
            // and segment 3's entry "A" comes from the reserved bytes because its symbol is empty.
            objGlobal.GetArrayList(7, 1, ref objMetals);
            Assert.Equal(new object[] { "CA" }, objMetals.ToArray());
            ArrayList objSteel = new ArrayList();
            objGlobal.GetArrayList(7, 3, ref objSteel);
            Assert.Equal(new object[] { "FM" }, objSteel.ToArray());
            ArrayList objGroups = new ArrayList();
            objGlobal.GetArrayList(3, 1, ref objGroups);
            Assert.Equal(new object[] { "A" }, objGroups.ToArray());
        }

        [Fact]
        public void CommodityCatalogAndContributorMastersAreLoadedAndLookedUpByCode()
        {
            // The header's version array is set to its 12 bytes, like the other array fields,
            // before the record is marshalled.
            tagInfoFeedFTMasterRecord stGold = new tagInfoFeedFTMasterRecord();
            stGold.InfoFeedMsgHeader.SegmentId = 1;
            stGold.InfoFeedMsgHeader.InstrumentType = 1;
            stGold.InfoFeedMsgHeader.MsgVersion = new byte[12];
            stGold.FTCode = 501;
            stGold.FTSymbol = Bytes("GOLD", 21);
            stGold.FTDescription = Bytes("Gold 995", 101);
            stGold.Aliases = Bytes("GOLD,MCXGOLD", 513);
            stGold.ISINCode = Bytes("", 21);
            WriteRecords("CommodityCatalogMasterData.dat", stGold);

            tagTerminalIntlContributorScripInfo stReuters = Contributor(12, 34, 5, "REUTERS");
            tagTerminalIntlContributorScripInfo stBankLondon = Contributor(20, 44, 1, "BANK LDN");
            tagTerminalIntlContributorScripInfo stBankTokyo = Contributor(20, 81, 2, "BANK TKY");
            WriteRecords("IntlContributorMaster.dat", stReuters, stBankLondon, stBankTokyo);

            CGlobalDataInfo objGlobal = new CGlobalDataInfo();
            Assert.Equal(0, objGlobal.InitializeCommodityCatalogMasterFileInfo());
            string strName = "";
            // The name returned is the FT symbol "GOLD", not the description "Gold 995".
            Assert.Equal(0, objGlobal.m_objCommodityCatalogMasterInfo.GetCommodityName(501, ref strName));
            Assert.Equal("GOLD", strName);
            strName = "unchanged";
            // An unknown code still returns 0 and leaves the caller's string as it was.
            Assert.Equal(0, objGlobal.m_objCommodityCatalogMasterInfo.GetCommodityName(502, ref strName));
            Assert.Equal("unchanged", strName);

            Assert.Equal(0, objGlobal.InitializeIntlContributorFileInfo());
            // A code with one record answers whatever city is asked; a code with several answers
            // by its full key, or by code and city when the region is not given.
            CTickerPlantIntlContributorScripInfo objOut = null;
            // Code 12 has one record, so city 99 and region 9 still find it.
            Assert.Equal(0, objGlobal.GetIntlContributorScripInfo(12, 99, 9, ref objOut));
            Assert.Equal("REUTERS", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTerminalIntlContributorScripDetail.m_btSourceName));
            Assert.Equal(0, objGlobal.GetIntlContributorScripInfo(20, 81, 2, ref objOut));
            Assert.Equal("BANK TKY", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTerminalIntlContributorScripDetail.m_btSourceName));
            // Region 0 makes the lookup fall back to code and city: 20 and 44 pick the London
            // record.
            Assert.Equal(0, objGlobal.GetIntlContributorScripInfo(20, 44, 0, ref objOut));
            Assert.Equal("BANK LDN", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTerminalIntlContributorScripDetail.m_btSourceName));
            // An unknown code leaves the caller's object as it was.
            objOut = null;
            // The call returns 0 for an unknown code, yet objOut stays null, so callers must check
            // the object as well as the result.
            Assert.Equal(0, objGlobal.GetIntlContributorScripInfo(77, 44, 1, ref objOut));
            Assert.Null(objOut);
            Hashtable objSources = null;
            // The whole master is returned as a table keyed "code|city|region" with the source
            // name as value; for example, "20|44|1" maps to "BANK LDN".
            objGlobal.GetIntlContributorScripInfo(ref objSources);
            Assert.Equal("BANK LDN", objSources["20|44|1"]);
        }

        /// <summary>
        /// The description fields are derived from the numbers: code 12 gives "C12" and city 44
        /// gives "CITY44".
        /// </summary>
        private static tagTerminalIntlContributorScripInfo Contributor(int f_nCode, int f_nCity, int f_nRegion, string f_strSource)
        {
            tagTerminalIntlContributorScripInfo st = new tagTerminalIntlContributorScripInfo();
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.ScripDetail.ContributorCode = f_nCode;
            st.ScripDetail.CityCode = f_nCity;
            st.ScripDetail.RegionCode = f_nRegion;
            st.ScripDetail.ContributorCodeDescription = Bytes("C" + f_nCode, 11);
            st.ScripDetail.CityCodeDescription = Bytes("CITY" + f_nCity, 11);
            st.ScripDetail.RegionCodeDescription = Bytes("R" + f_nRegion, 11);
            st.ScripDetail.SourceName = Bytes(f_strSource, 101);
            st.ScripDetail.ShortSourceName = Bytes("SRC", 7);
            return st;
        }

        [Fact]
        public void MissingMasterFilesAreCreatedEmptyAndPartialRecordsFailTheSizeChecks()
        {
            // Both masters are deleted so that initialisation has to create them. The contributor
            // file is created with length 0, and a lookup in the empty contract master returns -1.
            File.Delete(MasterFile("CommodityContractInfoMaster.dat"));
            File.Delete(MasterFile("IntlContributorMaster.dat"));

            CGlobalDataInfo objGlobal = new CGlobalDataInfo();
            Assert.Equal(0, objGlobal.InitializeContractInfoMasterFileInfo());
            Assert.Equal(0, objGlobal.InitializeIntlContributorFileInfo());
            Assert.True(File.Exists(MasterFile("CommodityContractInfoMaster.dat")));
            Assert.Equal(0L, new FileInfo(MasterFile("IntlContributorMaster.dat")).Length);
            int nExpiry = 0;
            Assert.Equal(-1, objGlobal.GetContractMasterInfo("2|1|30|400|1", ref nExpiry));

            // A file passes only as a whole number of records: three catalog records pass but two
            // extra bytes fail, and two share-detail records pass but one byte short fails.
            int nCatalogSize = Marshal.SizeOf(typeof(tagInfoFeedFTMasterRecord));
            Assert.Equal(0, objGlobal.CheckCompanyCatalogFileSizeIntegrity(3 * nCatalogSize));
            Assert.Equal(-1, objGlobal.CheckCompanyCatalogFileSizeIntegrity(3 * nCatalogSize + 2));
            int nShareSize = Marshal.SizeOf(typeof(tagInfoFeedCompanyShareDetailsScripInfo));
            Assert.Equal(0, objGlobal.CheckCompanyShareDetailsMasterFileSizeIntegrity(2 * nShareSize));
            Assert.Equal(-1, objGlobal.CheckCompanyShareDetailsMasterFileSizeIntegrity(2 * nShareSize - 1));
        }

        [Fact]
        public void UserPrivilegesFromTheLogonResponseAnswerAllowedSegmentsAndGlobalIndexTypes()
        {
            // Only the first nNoOfRecord entries are loaded, so the fifth entry (9, 1) is ignored
            // and later reads as not allowed.
            tagInfoFeedUserPrivilageResponseInfo st = new tagInfoFeedUserPrivilageResponseInfo();
            st.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            st.nNoOfRecord = 4;
            st.SegmentAllowed[0] = Allowed(4, 2, 0);
            st.SegmentAllowed[1] = Allowed(42, 1, 15);
            st.SegmentAllowed[2] = Allowed(42, 3, 0);
            st.SegmentAllowed[3] = Allowed(4, 2, 30);
            st.SegmentAllowed[4] = Allowed(9, 1, 0);    // beyond nNoOfRecord: not loaded

            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            Assert.Equal(0, objPrivileges.LoadUserPrivileges(st));
            // Allowed and not allowed come back as 1 and 0 rather than 0 and -1.
            Assert.Equal(1, objPrivileges.IsUserPrivilegesAllowed(4, 2));
            Assert.Equal(0, objPrivileges.IsUserPrivilegesAllowed(4, 1));
            Assert.Equal(0, objPrivileges.IsUserPrivilegesAllowed(9, 1));

            // The first delay loaded for a segment and instrument is kept.
            Hashtable objAll = null;
            // Three entries remain: "4|2", "42|1" and "42|3". The repeated 4|2 entry with delay 30
            // did not replace delay 0, and the delay is stored as the string "0".
            objPrivileges.GetUserPrivileges(ref objAll);
            Assert.Equal(3, objAll.Count);
            Assert.Equal("0", objAll["4|2"]);

            Hashtable objIndexTypes = new Hashtable();
            // For segment 42 the table is keyed by the allowed instrument types, 1 and 3.
            objPrivileges.GetGlobalIndicesPrivilegeHash(42, ref objIndexTypes);
            Assert.Equal(2, objIndexTypes.Count);
            Assert.True(objIndexTypes.ContainsKey(1) && objIndexTypes.ContainsKey(3));
        }

        private static tagInfoFeedSegmentAllowed Allowed(int f_nSegment, int f_nInstrument, int f_nDelay)
        {
            tagInfoFeedSegmentAllowed st = new tagInfoFeedSegmentAllowed();
            st.SegmentId = f_nSegment;
            st.InstrumentType = f_nInstrument;
            st.TimeDelayInterval = f_nDelay;
            return st;
        }

        [Fact]
        public void EquityEventBroadcastGetsTheTerminalEventCode()
        {
            CGlobalDataInfo objGlobal = new CGlobalDataInfo();
            tagInfoFeedEquityEventInfo st = new tagInfoFeedEquityEventInfo();
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.Symbol = Bytes("INFY", 16);
            st.Series = Bytes("EQ", 3);
            st.Message = Bytes("52 week high", 129);
            st.FTCode = 1594;
            st.ClosePrice = 187500;

            CTickerPlantEventTracker objEvent = new CTickerPlantEventTracker();
            // The conversion maps wire event codes to terminal codes: 80001 becomes 2, 80044
            // becomes 42, and an unmapped 80007 becomes 0. Reusing objEvent shows each conversion
            // overwrites the code.
            st.InfoFeedMsgHeader.MsgCode = 80001;
            objGlobal.ConvertStructToClassInfo(st, objEvent);
            Assert.Equal(2, objEvent.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal("52 week high", CCommonFunctions.RemoveTrailingNullChar(objEvent.m_btMessage));
            Assert.Equal(187500, objEvent.m_nClosePrice);
            st.InfoFeedMsgHeader.MsgCode = 80044;
            objGlobal.ConvertStructToClassInfo(st, objEvent);
            Assert.Equal(42, objEvent.m_objTickerPlantMsgHeader.m_nMsgCode);
            // A code the terminal does not know gets code 0.
            st.InfoFeedMsgHeader.MsgCode = 80007;
            objGlobal.ConvertStructToClassInfo(st, objEvent);
            Assert.Equal(0, objEvent.m_objTickerPlantMsgHeader.m_nMsgCode);
        }

        [Fact]
        public void CompanyShareDetailsTableWithNoRowsGivesAMaximumUpdateTimeOf0()
        {
            // The table as the first start finds it: there, with no rows.
            Tests.OleDb.MasterTable.Write("WELNORIXCompanyShareDetails", "nFTCode N 10 0, nIssuedCap N 20 4, nFreeFloat N 20 4, nLstUpdTim N 10 0");
            // This table holds no rows, so max() gives NULL, which the method returns as 0.
            Tests.OleDb.MasterTable.OpenDataLayer();
            try
            {
                Assert.Equal(0, new CGlobalDataInfo().GetCompanyShareDetailsMasterMaxLastUpdateTime());
            }
            finally
            {
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\WELNORIXCompanyShareDetails.dbf");
            }
        }

        [Fact]
        public void CompanyShareDetailsFileIsStoredWithItsFractionsUnderACommaDecimalCulture()
        {
            // Here the table is written before the data layer is opened; the general feed tests
            // open it first.
            Tests.OleDb.MasterTable.Write("WELNORIXCompanyShareDetails", "nFTCode N 10 0, nIssuedCap N 20 4, nFreeFloat N 20 4, nLstUpdTim N 10 0");
            Tests.OleDb.MasterTable.OpenDataLayer();
            // The capital and free float carry fractions so that de-DE, whose decimal separator is
            // a comma, would show any value stored or read with the wrong separator.
            tagInfoFeedCompanyShareDetailsScripInfo st = new tagInfoFeedCompanyShareDetailsScripInfo();
            st.ScripDetail.FTCode = 2885;
            st.ScripDetail.IssuedCapital = 6766.25;
            st.ScripDetail.FreeFloat = 49.5;
            st.ScripDetail.LastUpdateTime = 700;
            // The incremental file lands in the masters folder of the current folder, as the code names it.
            string strFile = Tests.OleDb.MasterTable.FOLDER + "\\CompanyShareDetailsIncr.dat";
            // The incremental file is placed under MasterTable.FOLDER, unlike MasterFile's
            // start-up path.
            File.WriteAllBytes(strFile, Record(st));
            System.Globalization.CultureInfo objCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The culture is switched only inside try, and finally restores the thread's own
                // culture so later tests on this thread are unaffected.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                CGlobalDataInfo objGlobal = new CGlobalDataInfo();
                Assert.Equal(0, objGlobal.UpdateCompanyShareDetailsScripMasterIncrementalFileInfo("CompanyShareDetailsIncr.dat"));

                CLINKLIST objList = new CLINKLIST();
                // The list for code 2885 holds exactly the one record from the file, with 6766.25,
                // 49.5 and 700 intact.
                Assert.Equal(0, objGlobal.GetCompanyShareDetailsScripMasterList(2885, ref objList));
                Assert.Equal(1, objList.GetNoOfNodes());
                CTickerPlantCompanyShareDetailsMaster objShare = (CTickerPlantCompanyShareDetailsMaster)objList.GetFirstNode();
                Assert.Equal(6766.25, objShare.m_nIssuedCapital);
                Assert.Equal(49.5, objShare.m_nFreeFloat);
                Assert.Equal(700, objShare.m_nLastUpdateTime);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = objCulture;
                File.Delete(strFile);
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\WELNORIXCompanyShareDetails.dbf");
            }
        }

        [Fact]
        public void SectorMasterIsReadWholeWhenTheTwoLogOnWorkersReadItAtOnce()
        {
            // At log-on the masters download and the post-login work each read the sector master through the one store.
            Tests.OleDb.MasterTable.Write("SectorMaster", "nSecCode N 5 0, sSecName C 10 0, sSecLName C 30 0, nUpdFlag N 5 0",
                new object[] { 5, "BANK", "Banking", 0 }, new object[] { 12, "FIN", "Finance", 0 }, new object[] { 7, "OLD", "Old", 1 });
            // Of the three rows, the one with update flag 1 is not returned: each read expects two
            // rows.
            try
            {
                CGlobalDataInfo objGlobal = new CGlobalDataInfo();
                Exception objFault = null;
                // The same read loop runs on a second thread and on the test thread at once, 200
                // times each, into a new DataSet each time. An assert failing on the other thread
                // would not fail the test, so the first exception is kept in objFault instead.
                ThreadStart objRead = () =>
                {
                    try
                    {
                        for (int n = 0; n < 200; n++)
                        {
                            DataSet objSectors = new DataSet();
                            objGlobal.GetSectorMasterFileInfo(objSectors);
                            Assert.Equal(2, objSectors.Tables[0].Rows.Count);
                        }
                    }
                    catch (Exception E)
                    {
                        objFault = objFault ?? E;
                    }
                };
                Thread objOther = new Thread(objRead);
                objOther.Start();
                objRead();
                // Joining before the assert ensures that any fault from the other thread has been
                // recorded.
                objOther.Join();
                Assert.Null(objFault);
            }
            finally
            {
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\SectorMaster.dbf");
            }
        }

        [Fact]
        public void CompanyNameLookedUpBeforeItsIncrementalRecordIsFoundOnceTheRecordIsApplied()
        {
            Tests.OleDb.MasterTable.Write("CompanyMasterData", "nFTCode N 10 0, sCompanyNm C 35 0, nSecCode N 10 0, nHseCode N 10 0, " +
                "nMarketLot N 10 0, nFV N 10 0, sFinType C 25 0, nDematInfo N 5 0, nDERStock N 5 0, nADR N 5 0, nGDR N 5 0, sListInfo C 8 0, " +
                "sCBNMark C 15 0, nIncYear N 5 0, sFinMonth C 5 0, nKeyIdCman N 10 0, nKeyIdCSec N 10 0, sWebUrl C 100 0, nAGMTime N 10 0, " +
                "nUpdateFlg N 5 0, nCreTim N 10 0, nLstUpdTim N 10 0");
            Tests.OleDb.MasterTable.OpenDataLayer();
            string strFile = Tests.OleDb.MasterTable.FOLDER + "\\CompanyMasterIncr.dat";
            // The record names company 2885; the table starts with no rows.
            tagTerminalCompanyMaster st = new tagTerminalCompanyMaster();
            st.FTCode = 2885;
            st.SecCode = 12;
            st.CompanyName = Bytes("RELIANCE INDUSTRIES LTD.", 36);
            st.FinType = Bytes("", 26);
            st.ListInfo = Bytes("", 9);
            st.CBNMark = Bytes("", 16);
            st.FinMonth = Bytes("", 6);
            st.WebUrl = Bytes("", 101);
            st.LastUpdateTime = 900;
            File.WriteAllBytes(strFile, Record(st));
            try
            {
                // A tick asks for the name while the masters download has not applied the record yet.
                CGlobalDataInfo objGlobal = new CGlobalDataInfo();
                string strName = "";
                // Before the record is applied the lookup returns 0 with an empty name. The second
                // lookup then finds the name, so the empty answer was not kept and reused.
                Assert.Equal(0, objGlobal.GetCompanyName(2885, ref strName));
                Assert.Equal("", strName);
                Assert.Equal(0, objGlobal.UpdateScripMasterIncrementalCompanyMasterFileInfo("CompanyMasterIncr.dat"));
                Assert.Equal(0, objGlobal.GetCompanyName(2885, ref strName));
                Assert.Equal("RELIANCE INDUSTRIES LTD.", strName);
            }
            finally
            {
                File.Delete(strFile);
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\CompanyMasterData.dbf");
            }
        }

        [Fact]
        public void CompanyCatalogIncrementalFileStoresOnlyItsInstrumentType1Records()
        {
            Tests.OleDb.MasterTable.Write("CompanyCatalogMasterData", "nSegmentId N 5 0, nInstType N 5 0, nFTCode N 10 0, sFTSymbol C 20 0, " +
                "sFTDescr C 60 0, sISINCode C 20 0, nFTCatCode N 5 0, nUpdateFlg N 5 0, nStatus N 5 0, nCreatTim N 10 0, nLstUpdTim N 10 0");
            Tests.OleDb.MasterTable.OpenDataLayer();
            string strFile = Tests.OleDb.MasterTable.FOLDER + "\\CatalogIncr.dat";
            MemoryStream objFile = new MemoryStream();
            // Two records with instrument types 1 and 2 (codes 501 and 502) are written back to
            // back into one file.
            foreach (int nInstrument in new[] { 1, 2 })
            {
                tagInfoFeedFTMasterRecord st = new tagInfoFeedFTMasterRecord();
                st.InfoFeedMsgHeader.SegmentId = 1;
                st.InfoFeedMsgHeader.InstrumentType = nInstrument;
                st.InfoFeedMsgHeader.MsgVersion = new byte[12];
                st.FTCode = 500 + nInstrument;
                st.FTSymbol = Bytes("SYM" + nInstrument, 21);
                st.FTDescription = Bytes("", 101);
                st.Aliases = Bytes("", 513);
                st.ISINCode = Bytes("", 21);
                st.LastUpdateTime = 800;
                byte[] bt = Record(st);
                objFile.Write(bt, 0, bt.Length);
            }
            File.WriteAllBytes(strFile, objFile.ToArray());
            try
            {
                CCompanyCatalogMasterInfo objCatalog = new CCompanyCatalogMasterInfo();
                Assert.Equal(0, objCatalog.UpdateScripMasterIncrementalFileInfo("CatalogIncr.dat"));
                CLINKLIST objRows = new CLINKLIST();
                objCatalog.GetCompanyCatalogInfo(objRows);
                Assert.Equal(1, objRows.GetNoOfNodes());
                // Only the instrument type 1 record, code 501, was stored in the table.
                Assert.Equal(501, ((CTickerPlantFTMasterRecord)objRows.GetNode(0)).m_nFTCode);
            }
            finally
            {
                File.Delete(strFile);
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\CompanyCatalogMasterData.dbf");
            }
        }
    }
}
