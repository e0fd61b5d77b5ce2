/*
 * Checks the SQL that the parts' master look-ups send through CDataLayer against small dBASE
 * tables written by MasterTable. Each test opens the data layer, writes the rows it needs and
 * calls one look-up. It then compares the result with values traced from those rows. Records
 * written with a leading "*" are deleted and must never show up in a result. Tables kept only by
 * one test are removed in finally blocks, while the NSE equity and FIMMDA masters are rewritten by
 * every test that reads them.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_DerivativePricer;
using TickerPlant_FIMMDA;
using TickerPlant_Global;
using TickerPlant_NSE;
using Xunit;

namespace Tests.OleDb
{
    /// <summary>
    /// The scrip masters read and written with SQL through CDataLayer (the FoxPro provider's place taken by the
    /// OleDb stand-in under Mono), through the parts' own look-ups: one test for each kind of query they send.
    /// </summary>
    public class ScripMasterTests
    {
        /// <summary>
        /// Columns in MasterTable's "name type length decimals" form; each record array gives its
        /// values in this order. Every name stays within ten characters, the most a dBASE field
        /// name holds.
        /// </summary>
        private const string NSE_EQ_FIELDS = "nPartnId N 2 0, nFTCode N 10 0, nToken N 10 0, sSymbol C 10 0, sSeries C 2 0, nIssuedCap N 20 0, " +
            "nNorSecSta N 5 0, nNorMktAlw N 5 0, nRegulrLot N 10 0, nPriceTick N 10 0, nfrezPerc N 10 0, nLstUpdTim N 10 0, sDelFlag C 1 0, " +
            "nFaceValue N 10 0, sSecDesc C 25 0, sISIN C 12 0";

        /// <summary>
        /// WriteFimmdaMaster's rows follow this order, so nFTCode is a row's eighth value, sISIN
        /// its seventeenth and nCoupnRate its nineteenth.
        /// </summary>
        private const string FIMMDA_FIELDS = "nSegmentid N 5 0, nMsgCatgry N 5 0, nInsttype N 5 0, nMsgCode N 5 0, nMsgTimeSt N 10 0, " +
            "sMsgVerson C 12 0, nMsgLength N 5 0, nFTCode N 10 0, sSource C 30 0, sSymbol C 25 0, sSymblDesc C 100 0, sShtsymdes C 25 0, " +
            "sIndexName C 10 0, sIndxId C 15 0, sTenor C 10 0, sFrequency C 15 0, sISIN C 50 0, nMatDate N 20 0, nCoupnRate N 10 0, " +
            "nPrcMulti N 5 0, nLstUpdTim N 10 0";

        /// <summary>
        /// Copies the ASCII text into a zero-filled array of f_nSize bytes, giving the null-padded
        /// fixed-width fields the look-ups take. For example, Bytes("EQ", 3) is 'E', 'Q', 0. Text
        /// longer than f_nSize makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Holds four live records and one deleted SBIN record. Tests that start from it all see
        /// the same five rows.
        /// </summary>
        private static void WriteNseEquityMaster()
        {
            MasterTable.OpenDataLayer();
            MasterTable.Write("NSEEQScripMaster", NSE_EQ_FIELDS,
                new object[] { 1, 1594, 1594, "INFY", "EQ", 2070000000, 0, 1, 1, 5, 20, 1000, "N", 5, "INFOSYS LIMITED", "INE009A01021" },
                new object[] { 1, 2885, 2885, "RELIANCE", "EQ", 6766000000, 0, 1, 1, 5, 20, 1300, "N", 10, "RELIANCE INDUSTRIES LTD", "INE002A01018" },
                new object[] { 1, 7011, 7011, "NIFTYBEES", "BE", 100000, 0, 1, 1, 1, 20, 1100, "N", 10, "NIPPON ETF NIFTY BEES", "INF204KB14I2" },
                new object[] { 1, 8020, 8020, "HUDCO", "N1", 500000, 0, 1, 1, 1, 20, 1200, "N", 1000, "HUDCO BOND", "INE031A07AA1" },
                new object[] { "*", 1, 3045, 3045, "SBIN", "BZ", 892000000, 0, 1, 1, 5, 20, 9999, "N", 1, "STATE BANK OF INDIA", "INE062A01020" });
        }

        [Fact]
        public void NseEquityMasterIsLookedUpByCodeAndSymbolAndItsDeletedRecordIsNotReturned()
        {
            WriteNseEquityMaster();
            CNSEDataInfo objDataInfo = new CNSEDataInfo();

            CTickerPlantNSEEQScripInfo objScrip = new CTickerPlantNSEEQScripInfo();
            // 0 means found: code 1594 with series "EQ" picks the INFY row, and its fields are
            // then checked one by one.
            Assert.Equal(0, objDataInfo.GetNSEEQScrip(1594, Bytes("EQ", 3), (byte)'N', ref objScrip));
            Assert.Equal(1594, objScrip.m_objScripDetail.m_nFTCode);
            Assert.Equal("INFY", CCommonFunctions.RemoveTrailingNullChar(objScrip.m_objScripDetail.m_btSymbol));
            Assert.Equal("INFOSYS LIMITED", CCommonFunctions.RemoveTrailingNullChar(objScrip.m_objScripDetail.m_btSecurityDesc));
            Assert.Equal(2070000000L, objScrip.m_objScripDetail.m_nIssuedCapital);
            Assert.Equal(5, objScrip.m_objScripDetail.m_nPriceTick);

            string strSymbol = "", strISIN = "";
            // 2885 is both RELIANCE's nFTCode and its nToken.
            Assert.Equal(0, objDataInfo.GetNSEEQSymbol(4, 1, 2885, ref strSymbol));
            Assert.Equal("RELIANCE", strSymbol);
            Assert.Equal(0, objDataInfo.GetNSEEquityISINForSymbol("RELIANCE", ref strISIN));
            Assert.Equal("INE002A01018", strISIN);
            bool bExists = false;
            // "RELI", which no record's symbol equals, still sets bExists.
            Assert.Equal(0, objDataInfo.GetNSESymbolForCorporateInfo(Bytes("RELI", 11), ref bExists));
            Assert.True(bExists);

            // the deleted SBIN record (update time 9999) is neither counted nor found
            Assert.Equal(1300, objDataInfo.GetNSEEQMaxLastUpdateTime());
            Assert.Equal(-1, objDataInfo.GetNSEEQScrip(3045, Bytes("EQ", 3), (byte)'N', ref objScrip));
        }

        // The NSE index link master's reader (057) takes the query's reader as an IDataReader.
        [Fact]
        public void IndexLinkMasterIsReadThroughTheQueryReaderAsAnIDataReader()
        {
            MasterTable.OpenDataLayer();
            // Index 26000 links FTCodes 2885 and 1594; index 26009 links 1333.
            MasterTable.Write("NSEIndexFTCodeLinkMaster", "nIndxFTCod N 10 0, nFTCode N 10 0, nUpdFlag N 5 0, nCreatTime N 10 0, nLstUpdTim N 10 0",
                new object[] { 26000, 2885, 1, 100, 700 }, new object[] { 26000, 1594, 1, 100, 800 }, new object[] { 26009, 1333, 1, 100, 900 });
            try
            {
                CNSEIndexFTCodeMasterInfo objInfo = new CNSEIndexFTCodeMasterInfo();
                CLINKLIST objList = new CLINKLIST();
                Assert.Equal(0, objInfo.GetNSEIndexFTCodeLinkMasterList(26000, ref objList));
                Assert.Equal(2, objList.GetNoOfNodes());
                // The list holds the two 26000 rows, but 900 comes from the 26009 row, so the
                // maximum is taken over the whole table.
                Assert.Equal(900, objInfo.GetMaxLastUpdateTime());
            }
            finally
            {
                // the main program's tests, in the same folder, log on with no such master
                File.Delete(MasterTable.FOLDER + "\\NSEIndexFTCodeLinkMaster.dbf");
            }
        }

        // The quick watch's NSE commodity instruments: FoxPro's SQL lets a number run into the next keyword ("= 70and
        // ninsttype = 1order by").
        [Fact]
        public void QueryWhoseNumbersRunIntoTheirKeywordsListsTheQuickWatchInstruments()
        {
            MasterTable.OpenDataLayer();
            MasterTable.Write("NSECOMInfoMaster", "nsegmentid N 5 0, ninsttype N 5 0, sinstname C 6 0",
                new object[] { 70, 1, "FUTCOM" }, new object[] { 70, 1, "OPTFUT" }, new object[] { 70, 1, "FUTCOM" }, new object[] { 70, 2, "FUTIDX" });
            try
            {
                ArrayList lstInstruments = new ArrayList();
                // The three segment-70, type-1 rows give each name once, and the type-2 FUTIDX row
                // is left out. The expected order puts OPTFUT before FUTCOM.
                Assert.Equal(0, new TickerPlant_NSECOM.NSECOMFAOScripInfo().GetNSECOMInstrumentforQuickWatchData(70, 1, ref lstInstruments));
                Assert.Equal(new object[] { "OPTFUT", "FUTCOM" }, lstInstruments.ToArray());
            }
            finally
            {
                // the NSE commodity part's tests, and the main program's, load with no such master
                File.Delete(MasterTable.FOLDER + "\\NSECOMInfoMaster.dbf");
            }
        }

        // An NSE commodity portfolio scrip is looked up in the NSE commodity master.
        [Fact]
        public void NseCommodityPortfolioScripIsFoundInItsOwnMaster()
        {
            MasterTable.OpenDataLayer();
            // These names are lower case, unlike NSE_EQ_FIELDS; MasterTable upper-cases every
            // field name, so both end up alike in the file.
            MasterTable.Write("NSECOMInfoMaster", "ninsttype N 5 0, nftcode N 10 0, ntoken N 10 0, nasstoken N 10 0, sinstname C 6 0, ssymbol C 10 0, " +
                "nexpdate N 10 0, nstrkprice N 10 0, sopttype C 2 0, markettype C 1 0, ticksize N 10 0, freezeq N 10 0, baseprice N 10 0, localtime N 10 0",
                new object[] { 1, 21, 21, 20, "FUTCOM", "GOLDM", 1800, 0, "XX", "N", 100, 5000, 6300, 1000 });
            try
            {
                // The portfolio carries the symbol, instrument, option type and expiry of the
                // single GOLDM record, each null-padded by Bytes.
                CTickerPlantPortFolioInfo objPortfolio = new CTickerPlantPortFolioInfo
                    { m_btCodeSymbol = Bytes("GOLDM", 11), m_btInstrument = Bytes("FUTCOM", 7), m_btOptionType = Bytes("XX", 3), m_nExpiryDate = 1800 };
                // The list starts null and is read after the call, so the look-up must hand one
                // back through the ref parameter.
                CLINKLIST lstScrips = null;
                Assert.Equal(0, new TickerPlant_NSECOM.NSECOMFAOScripInfo().GetNSECOMFAOScrip(objPortfolio, ref lstScrips));
                Assert.Equal(1, lstScrips.GetNoOfNodes());
                Assert.Equal(21, ((TickerPlant_NSECOM.CTickerPlantNSECOMFAOScripInfo)lstScrips.GetNode(0)).m_objTickerPlantScripDetail.m_nFTCode);
            }
            finally
            {
                File.Delete(MasterTable.FOLDER + "\\NSECOMInfoMaster.dbf");
            }
        }

        // The quick watch's NSE WDM issues: an issuer chosen with the issuer type ALL keeps its issuer filter.
        [Fact]
        public void WdmIssuesOfAnIssuerWithTheIssuerTypeAllAreThatIssuersOnly()
        {
            MasterTable.OpenDataLayer();
            MasterTable.Write("NSEWDMScripMaster", "nFTCode N 10 0, sIssueDesc C 40 0, sIssuerNam C 40 0, sIssuerDes C 30 0, sSymbol C 20 0",
                new object[] { 9001, "7.26% GOVT. STOCK 2033", "GOVERNMENT OF INDIA", "CENTRAL GOVERNMENT", "726GS2033" },
                new object[] { 9002, "7.64% MAHARASHTRA SDL 2033", "STATE OF MAHARASHTRA", "STATE GOVERNMENT", "764MH2033" });
            try
            {
                ArrayList lstIssues = new ArrayList();
                // Only issue 9001 belongs to the named issuer; the other issuer's issue stays out
                // even though the issuer type is ALL.
                Assert.Equal(0, new CNSEDataInfo().GetNSEWDMSymbolList("GOVERNMENT OF INDIA", "ALL", ref lstIssues));
                Assert.Equal(new object[] { "7.26% GOVT. STOCK 2033" }, lstIssues.ToArray());
            }
            finally
            {
                File.Delete(MasterTable.FOLDER + "\\NSEWDMScripMaster.dbf");
            }
        }

        [Fact]
        public void DistinctListsKeepTheSeriesTheirLikeFiltersAndUnionLetThrough()
        {
            WriteNseEquityMaster();
            ArrayList lstSeries = new ArrayList();
            new CNSEDataInfo().GetNSEEquitySeries(ref lstSeries);
            // N1 is left out by "not like 'N%'"; BZ is only on the deleted record
            Assert.Equal(new object[] { "BE", "EQ" }, lstSeries.ToArray());
        }

        [Fact]
        public void QueryOnAMissingTableGivesNullUnloggedWhileAFaultyQueryIsLogged()
        {
            WriteNseEquityMaster();
            // Reads a new CErrorLog's private log folder by reflection, then adds today's date as
            // dd-MM-yy and the log's fixed suffix to get the day's file name.
            string strLog = (string)typeof(CErrorLog).GetField("m_strErrorLogPath", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(new CErrorLog()) + DateTime.Now.ToString("dd-MM-yy") + "-CommonErrorLog.log";
            // Random eight-hex-digit suffixes make these names unique to the run, so lines left in
            // the day's log by earlier runs cannot satisfy or break the checks.
            string strMissing = "NoMaster" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strField = "nNoField" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // the provider's "File ... does not exist." is the message CDataLayer lets pass without a log line
            Assert.Null(CDataLayer.DataLayer.ExecuteQuery("select * from " + strMissing));
            // An unknown column in a table that exists also gives null, but this failure is the
            // one that is logged.
            Assert.Null(CDataLayer.DataLayer.ExecuteQuery("select " + strField + " from NSEEQScripMaster"));
            // With no log file yet the text is empty, so DoesNotContain holds and both Contains
            // checks fail.
            string strText = File.Exists(strLog) ? File.ReadAllText(strLog) : "";
            Assert.DoesNotContain(strMissing, strText);
            Assert.Contains("ExecuteQuery() Failed.", strText);
            Assert.Contains(strField, strText);
        }

        private static void WriteFimmdaMaster()
        {
            MasterTable.OpenDataLayer();
            // Two bonds in segment 26 with instrument type 2: GS2033 (FTCode 6186, coupon 72600,
            // update 5000) and GS2030 (6187, 57700, 5100).
            MasterTable.Write("FIMMDABenchmarkIndexScripMaster", FIMMDA_FIELDS,
                new object[] { 26, 0, 2, 0, 0, "", 0, 6186, "FIMMDA", "GS2033", "7.26% GS 2033", "GS33", "GOI", "CG10", "10Y", "Daily", "IN0020220151", 22600000, 72600, 100, 5000 },
                new object[] { 26, 0, 2, 0, 0, "", 0, 6187, "FIMMDA", "GS2030", "5.77% GS 2030", "GS30", "GOI", "CG07", "7Y", "Daily", "IN0020200153", 21000000, 57700, 100, 5100 });
            // the second bond has no schedule
            MasterTable.Write("BondScheduleInfo", "sIsin C 12 0", new object[] { "IN0020220151" }, new object[] { "IN0020240019" });
        }

        private static DataTable BondSearch(CFIMMDADataInfo f_objDataInfo)
        {
            DataTable objTable = new DataTable();
            // Columns added without a name are called Column1 to Column6; the Select in the
            // incremental test relies on these names.
            for (int nColumn = 0; nColumn < 6; nColumn++)
                objTable.Columns.Add();
            // all indices, descriptions, coupons and maturities
            Assert.Equal(0, f_objDataInfo.GetFIMMDABenchmarkBondSearch("FIMMDA|ALL|%%|%%|0~0|0||0~0", ref objTable));
            return objTable;
        }

        [Fact]
        public void BondSearchNamesItsTablesWithTheirFilesAndKeepsTheScheduledBonds()
        {
            WriteFimmdaMaster();
            DataTable objTable = BondSearch(new CFIMMDADataInfo());
            // Only GS2033's ISIN is in BondScheduleInfo, so exactly one row comes back.
            Assert.Single(objTable.Rows);
            Assert.Equal("IN0020220151", objTable.Rows[0][1]);
            // Column 3 holds the coupon 72600 shown as 7.26, that is, divided by 10000.
            Assert.Equal("7.26", objTable.Rows[0][3]);
            // The key joins the row's nSegmentid 26, nInsttype 2, nFTCode 6186 and sSymbol.
            Assert.Equal("26|2|6186|GS2033", objTable.Rows[0][5]);
        }

        [Fact]
        public void ScripLookUpsThroughOneObjectKeepEachBondCached()
        {
            WriteFimmdaMaster();
            // One object serves all three look-ups, and a different bond is fetched between the
            // two GS2033 calls.
            CFIMMDADataInfo objDataInfo = new CFIMMDADataInfo();
            CTickerPlantFIMMDAScripInfo objScrip = new CTickerPlantFIMMDAScripInfo();
            Assert.Equal(0, objDataInfo.GetFIMMDABenchmarkIndexScripInfo(6186, Bytes("GS2033", 26), ref objScrip));
            Assert.Equal(0, objDataInfo.GetFIMMDABenchmarkIndexScripInfo(6187, Bytes("GS2030", 26), ref objScrip));
            Assert.Equal(0, objDataInfo.GetFIMMDABenchmarkIndexScripInfo(6186, Bytes("GS2033", 26), ref objScrip));
            // GS2033's ISIN, not GS2030's, follows the third call, so the repeated look-up gives
            // that bond's own data rather than the last one fetched.
            Assert.Equal("IN0020220151", CCommonFunctions.RemoveTrailingNullChar(objScrip.m_objTickerPlantFIMMDAScripDetail.m_btISIN));
        }

        [Fact]
        public void IncrementalFileReplacesAndAddsRecordsThroughPositionalParametersAndPackKeepsThem()
        {
            WriteFimmdaMaster();
            CFIMMDADataInfo objDataInfo = new CFIMMDADataInfo();
            MemoryStream objFile = new MemoryStream();
            // 6186 comes again with coupon 72800 and time 6100, to replace its row; 6188 GS2034 is
            // new, and its ISIN is the second one in BondScheduleInfo.
            foreach (object[] arrBond in new[] { new object[] { 6186, "GS2033", "IN0020220151", 72800, 6100 }, new object[] { 6188, "GS2034", "IN0020240019", 71800, 6000 } })
            {
                tagInfoFeedFIMMDAScripInfo st = new tagInfoFeedFIMMDAScripInfo();
                st.InfoFeedMsgHeader.MsgVersion = new byte[12];
                st.ScripDetail = new tagInfoFeedFIMMDAScripDetail
                {
                    FTCode = (int)arrBond[0], Source = Bytes("FIMMDA", 31), Symbol = Bytes((string)arrBond[1], 26), SymbolDescription = Bytes((string)arrBond[1], 101),
                    SymbolShortDescription = new byte[26], IndexName = Bytes("GOI", 11), IndexIdentifier = Bytes("CG11", 16), Tenor = new byte[11],
                    Frequency = Bytes("Daily", 16), ISIN = Bytes((string)arrBond[2], 51), MaturityDate = 23000000, CouponRate = (int)arrBond[3],
                    PriceMultiplier = 100, LastUpdateTime = (int)arrBond[4]
                };
                // Each structure is marshalled into unmanaged memory and copied back as bytes, so
                // the file holds the records end to end in their marshalled layout with nothing
                // between them.
                byte[] btRecord = new byte[Marshal.SizeOf(st)];
                IntPtr ptr = Marshal.AllocHGlobal(btRecord.Length);
                Marshal.StructureToPtr(st, ptr, false);
                Marshal.Copy(ptr, btRecord, 0, btRecord.Length);
                Marshal.FreeHGlobal(ptr);
                objFile.Write(btRecord, 0, btRecord.Length);
            }
            File.WriteAllBytes(MasterTable.FOLDER + "\\OleDbTestIncrementalFIMMDA.dat", objFile.ToArray());

            // The update is given only the file name, while the file itself is written inside the
            // masters folder.
            Assert.Equal(0, objDataInfo.UpdateScripMasterIncrementalFileInfo("OleDbTestIncrementalFIMMDA.dat"));
            // The pack runs after the update, and the checks below still expect both the replaced
            // and the added records.
            CDataLayer.DataLayer.PackFile("FIMMDABenchmarkIndexScripMaster");

            Assert.Equal(0, objDataInfo.IsBondSensitivityKeyExist("26|2|6188|GS2034"));
            Assert.Equal(-1, objDataInfo.IsBondSensitivityKeyExist("26|2|6189|GS2035"));
            // 6100 is GS2033's new time, above GS2034's 6000 and GS2030's 5100; GS2033's old 5000
            // is gone.
            Assert.Equal(6100, objDataInfo.GetFIMMDABenchmarkIndexMaxLastUpdateTime());
            // GS2033's row was replaced, not repeated; GS2034 is scheduled and comes in
            DataTable objTable = BondSearch(objDataInfo);
            // The rows are 6186 and 6188, both scheduled; the unscheduled GS2030 stays out.
            Assert.Equal(2, objTable.Rows.Count);
            // Column2 holds the ISIN, and the new coupon 72800 shows as 7.28.
            Assert.Equal("7.28", objTable.Select("Column2 = 'IN0020220151'")[0][3]);
        }

        [Fact]
        public void TopOneWithADescendingOrderGivesTheLatestShareDetails()
        {
            MasterTable.OpenDataLayer();
            // nIssuedCap and nFreeFloat carry two decimals, so 1000.5 is written as "1000.50".
            MasterTable.Write("WELNORIXCompanyShareDetails", "nFTCode N 10 0, nIssuedCap N 20 2, nFreeFloat N 10 2, nLstUpdTim N 10 0",
                new object[] { 500180, 1000.5, 45.25, 100 },
                new object[] { 500180, 1200.75, 46.5, 300 },
                new object[] { 500325, 9000, 50, 400 },
                new object[] { "*", 500180, 999, 1, 900 });

            try
            {
                CLINKLIST objList = new CLINKLIST();
                Assert.Equal(0, new CCompanyShareDetails().GetCompanyShareDetailsScripMasterList(500180, ref objList));
                // 500180 has live records at times 100 and 300. Only the latest, at 300, comes
                // back; the deleted record at 900 is later still but is skipped.
                Assert.Equal(1, objList.GetNoOfNodes());
                CTickerPlantCompanyShareDetailsMaster objDetails = (CTickerPlantCompanyShareDetailsMaster)objList.GetFirstNode();
                Assert.Equal(1200.75, objDetails.m_nIssuedCapital);
                Assert.Equal(46.5, objDetails.m_nFreeFloat);
                Assert.Equal(300, objDetails.m_nLastUpdateTime);
            }
            finally
            {
                // the main program's tests, in the same folder, download the masters with no such master held
                File.Delete(MasterTable.FOLDER + "\\WELNORIXCompanyShareDetails.dbf");
            }
        }

        [Fact]
        public void ExpiryDatesComeBackThroughTheAdapterInDateOrder()
        {
            MasterTable.OpenDataLayer();
            // The NIFTY expiries are out of order (300, 100, 200); there is also a BANKNIFTY row
            // at 250 and a deleted NIFTY row at 260.
            MasterTable.Write("NSEFAOScripMaster", "nFTCode N 10 0, sInstName C 6 0, sSymbol C 10 0, nExpryDate N 10 0, nStrkPrice N 10 2, sOptType C 2 0",
                new object[] { 35001, "FUTIDX", "NIFTY", 300, 0, "XX" },
                new object[] { 35001, "FUTIDX", "NIFTY", 100, 0, "XX" },
                new object[] { 35001, "FUTIDX", "NIFTY", 200, 0, "XX" },
                new object[] { 35001, "FUTIDX", "BANKNIFTY", 250, 0, "XX" },
                new object[] { "*", 35001, "FUTIDX", "NIFTY", 260, 0, "XX" });

            ArrayList lstExpiries = new ArrayList();
            CCommonFunctions.GetExpiryDates("NSEFAOScripMaster", "4|2|35001|FUTIDX|0|0|XX", 150, 35001, "NIFTY", ref lstExpiries);
            // 100 falls below the 150 passed in, 250 belongs to BANKNIFTY and 260 is deleted; the
            // two dates left come back sorted.
            Assert.Equal(new object[] { 200, 300 }, lstExpiries.ToArray());
        }

        [Fact]
        public void DbfWriterCreatesItsDealTableSavesADealOnceAndReadsItBack()
        {
            // Removing the table first means the first write below must create the file.
            File.Delete("DPTest\\DealInfo\\DBF\\DealInfo.dbf");
            IReadWrite objDBF = new FileIOFactory().GetFileType(FileType.DBF, "DPTest");
            CDealInfo objDeal = new CDealInfo
            {
                DealID = "IRS7", RefDate = 20240115, PayingCurrency = "INR", ReceivingCurrency = "USD", PayingNotionalPrincipalAmt = 1000000,
                ReceivingNotionalPrincipalAmt = 12000.5, IssueDate = 20240115, MaturityDate = 20260115, PayingLegInterestRate = 8,
                ReceivingLegInterestRate = 9.25, PayingLegCouponFreq = "A", ReceivingLegCouponFreq = "S", PayingLegRateCode = 1, ReceivingLegRateCode = 2,
                DealPosition = "Long", DealType = "IRS", MarketValue = 1234.5, sRefDate = "15/Jan/2024"
            };
            string strMessage = "";
            Assert.Equal(0, objDBF.WriteDataToFile(objDeal, ref strMessage));
            Assert.Equal("File Saved Successfully", strMessage);
            Assert.True(File.Exists("DPTest\\DealInfo\\DBF\\DealInfo.dbf"));
            // A second write of the same DealID still returns 0 but only reports the duplicate;
            // the read below finds a single record.
            Assert.Equal(0, objDBF.WriteDataToFile(objDeal, ref strMessage));
            Assert.Equal("Deal ID IRS7 already exits in File", strMessage);

            CDealInfo[] arrDeals = null;
            Assert.Equal(0, objDBF.ReadDataFromFile(ref arrDeals));
            CDealInfo objRead = Assert.Single(arrDeals);
            Assert.Equal("IRS7", objRead.DealID);
            Assert.Equal(20260115, objRead.MaturityDate);
            Assert.Equal("USD", objRead.ReceivingCurrency);
            Assert.Equal(12000.5, objRead.ReceivingNotionalPrincipalAmt);
            Assert.Equal(9.25, objRead.ReceivingLegInterestRate);
            Assert.Equal(2, objRead.ReceivingLegRateCode);
            // sIssueDate, never set on the written deal, reads back as an empty string.
            Assert.Equal("", objRead.sIssueDate);
        }
    }
}
