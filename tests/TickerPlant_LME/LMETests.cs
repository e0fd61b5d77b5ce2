/*
 * Tests the LME store, which keeps metal, plastic and steel touchlines apart by the header's
 * instrument type. It merges in an additional record stored for the same FT code and exchange
 * symbol. Record marshals a feed struct into the raw bytes of one master-file record, so one test
 * can write month, warehouse grade and location files. InitialiseOthersLMEScripMasterFileInfo then
 * loads those files into data sets and hashtables. Further tests cover deleting by instrument
 * type, misses on unknown keys, cleanup, whole-record size checks, and a currency-name lookup
 * against a scrip master table written through the OleDb test helper.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_LME;
using Xunit;

namespace Tests.LME
{
    public class LMETests
    {
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        /// <summary>
        /// Copies the struct's unmanaged layout through a temporary CoTaskMem block sized by
        /// Marshal.SizeOf, so the bytes match one master-file record. StructureToPtr gets false
        /// because the freshly allocated block holds no earlier structure to release.
        /// </summary>
        private static byte[] Record(object f_stRecord)
        {
            byte[] btBuf = new byte[Marshal.SizeOf(f_stRecord)];
            IntPtr ptr = Marshal.AllocCoTaskMem(btBuf.Length);
            Marshal.StructureToPtr(f_stRecord, ptr, false);
            Marshal.Copy(ptr, btBuf, 0, btBuf.Length);
            Marshal.FreeCoTaskMem(ptr);
            return btBuf;
        }

        /// <summary>
        /// Segment 7 for every LME message. In these tests the instrument type selects the store: 1
        /// metal, 2 plastic, 3 steel.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 7;
            stHeader.InstrumentType = f_nInstrumentType;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// Only the fifth depth level is filled, with an ask of LTP+5, so a last traded rate of
        /// 875000 reads back 875005 there.
        /// </summary>
        private static tagInfoFeedLMETouchline Touchline(int f_nInstrumentType, int f_nFTCode, string f_strExchSymbol, int f_nLTP, int f_nHigh)
        {
            tagInfoFeedLMETouchline st = new tagInfoFeedLMETouchline();
            st.InfoFeedMsgHeader = Header(f_nInstrumentType);
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("CA", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = f_nLTP;
            st.InfoFeedLMEOHLC.HighRate = f_nHigh;
            st.InfoFeedLMEBestBidAsk = new tagInfoFeedLMEBestBidAsk[5];
            st.InfoFeedLMEBestBidAsk[4].AskRate = f_nLTP + 5;
            return st;
        }

        [Fact]
        public void MetalTouchlineMergedWithItsAdditionalIsStoredAndReadBackByCodeAndSymbol()
        {
            CLMEDataInfo objDataInfo = new CLMEDataInfo();
            tagInfoFeedLMEAdditionalInfo stAdditional = new tagInfoFeedLMEAdditionalInfo();
            stAdditional.InfoFeedMsgHeader = Header(1);
            stAdditional.FTCode = 301;
            stAdditional.Symbol = Bytes("CA", 21);
            stAdditional.ExchangeSymbol = Bytes("CFCAD3M", 21);
            stAdditional.OptionType = Bytes("XX", 3);
            // The 101-byte detail buffer holds the description that the merged touchline must
            // report.
            stAdditional.SymbolDetail = Bytes("Copper 3 months", 101);
            stAdditional.PrevSettlementPrice = 870000;
            stAdditional.Week52HighPrice = 880000;
            CTickerPlantLMEAdditional objAdditional = new CTickerPlantLMEAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddLMEAdditionalInfo(objAdditional));

            CTickerPlantLMETouchline objTouchline = new CTickerPlantLMETouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 301, "CFCAD3M", 875000, 890000), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateLMETouchlineInfo(objTouchline));

            CTickerPlantLMETouchline objRead = new CTickerPlantLMETouchline();
            Assert.Equal(0, objDataInfo.GetLMEMetalTouchLineInfo(301, Bytes("CFCAD3M", 21), objRead));
            Assert.Equal(875000, objRead.m_nLastTradedRate);
            Assert.Equal(875005, objRead.m_objTickerPlantLMEBestBidAsk[4].m_nAskRate);
            // Instrument and currency come from the exchange symbol: 'F' forward outright, 'D' dollars.
            Assert.Equal("FWD OUTRIGHT", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btInstrumentName));
            Assert.Equal("USD", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btCurrencyName));
            // Previous settlement 870000 comes from the additional. The 52-week high reads 890000,
            // the touchline's day high, because that beats the additional's 880000.
            Assert.Equal(870000, objRead.m_nPrevSettlementPrice);
            Assert.Equal(890000, objRead.m_nWeek52HighPrice);
            Assert.Equal("Copper 3 months", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbolDetailInfo));
        }

        [Fact]
        public void PlasticAndSteelKeepTheirOwnStoresAndUnknownOrDeletedRecordsAreNotFound()
        {
            CLMEDataInfo objDataInfo = new CLMEDataInfo();
            CTickerPlantLMETouchline objTouchline = new CTickerPlantLMETouchline();
            // Instrument types 2, 3 and 4 are stored here. Types 2 and 3 are read back from the
            // plastic and steel stores; type 4 is accepted but is not found as a metal record.
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 401, "PPFEUR1", 1200, 0), objTouchline);
            Assert.Equal(0, objDataInfo.AddOrUpdateLMETouchlineInfo(objTouchline));
            objDataInfo.ConvertStructToClassInfo(Touchline(3, 501, "FMFSTD2", 300, 0), objTouchline);
            Assert.Equal(0, objDataInfo.AddOrUpdateLMETouchlineInfo(objTouchline));
            objDataInfo.ConvertStructToClassInfo(Touchline(4, 601, "XXFXXD1", 5, 0), objTouchline);
            Assert.Equal(0, objDataInfo.AddOrUpdateLMETouchlineInfo(objTouchline));

            CTickerPlantLMETouchline objRead = new CTickerPlantLMETouchline();
            Assert.Equal(0, objDataInfo.GetLMEPlasticTouchLineInfo(401, Bytes("PPFEUR1", 21), objRead));
            Assert.Equal(1200, objRead.m_nLastTradedRate);
            Assert.Equal(0, objDataInfo.GetLMESteelTouchLineInfo(501, Bytes("FMFSTD2", 21), objRead));
            Assert.Equal(300, objRead.m_nLastTradedRate);
            // A plastic record is not visible through the metal getter, and a changed symbol is a
            // miss.
            Assert.Equal(-1, objDataInfo.GetLMEMetalTouchLineInfo(401, Bytes("PPFEUR1", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetLMEMetalTouchLineInfo(601, Bytes("XXFXXD1", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetLMEPlasticTouchLineInfo(401, Bytes("PPFEUR2", 21), objRead));

            Assert.Equal(0, objDataInfo.DeleteLMESteelTouchlineInfo(501, Bytes("FMFSTD2", 21)));
            Assert.Equal(-1, objDataInfo.GetLMESteelTouchLineInfo(501, Bytes("FMFSTD2", 21), objRead));
            // Deleting under an unknown code fails; CleanUp then removes the remaining plastic
            // record.
            Assert.Equal(-1, objDataInfo.DeleteLMEPlasticTouchlineInfo(402, Bytes("PPFEUR1", 21)));
            objDataInfo.CleanUp();
            Assert.Equal(-1, objDataInfo.GetLMEPlasticTouchLineInfo(401, Bytes("PPFEUR1", 21), objRead));
        }

        [Fact]
        public void AdditionalIsDeletedOnlyUnderItsInstrumentType()
        {
            CLMEDataInfo objDataInfo = new CLMEDataInfo();
            tagInfoFeedLMEAdditionalInfo stAdditional = new tagInfoFeedLMEAdditionalInfo();
            stAdditional.InfoFeedMsgHeader = Header(2);
            stAdditional.FTCode = 402;
            stAdditional.Symbol = Bytes("PP", 21);
            stAdditional.ExchangeSymbol = Bytes("PPFEUR1", 21);
            stAdditional.OptionType = Bytes("XX", 3);
            stAdditional.SymbolDetail = new byte[101];
            stAdditional.PrevLTP = 1111;
            stAdditional.Week52LowPrice = -5;
            CTickerPlantLMEAdditional objAdditional = new CTickerPlantLMEAdditional();
            objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional);
            // The negative 52-week low of -5 comes out of the conversion as 0.
            Assert.Equal(0, objAdditional.m_nWeek52LowPrice);
            objDataInfo.AddLMEAdditionalInfo(objAdditional);

            // The record was built with instrument type 2, so deleting it under type 1 returns -1
            // and leaves it in place; its previous LTP of 1111 still reaches the touchline.
            Assert.Equal(-1, objDataInfo.DeleteLMEAdditionalRecord(402, 1, Bytes("PPFEUR1", 21)));
            CTickerPlantLMETouchline objTouchline = new CTickerPlantLMETouchline();
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 402, "PPFEUR1", 1300, 0), objTouchline);
            Assert.Equal(1111, objTouchline.m_nPrevLTP);

            Assert.Equal(0, objDataInfo.DeleteLMEAdditionalRecord(402, 2, Bytes("PPFEUR1", 21)));
            // A fresh touchline keeps the earlier merged 1111 from masking the result. After the
            // type-2 delete nothing is merged, so previous LTP stays 0.
            objTouchline = new CTickerPlantLMETouchline();
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 402, "PPFEUR1", 1300, 0), objTouchline);
            Assert.Equal(0, objTouchline.m_nPrevLTP);
        }

        [Fact]
        public void MonthGradeAndLocationMastersAreReadBackFromTheirFiles()
        {
            // Masters are fixed-name files in the startup folder; each is written over any
            // existing copy and deleted at the end.
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");

            tagInfofeedLMEMonthCodeScripInfo stMonth = new tagInfofeedLMEMonthCodeScripInfo();
            stMonth.ScripDetail.MonthCode = (byte)'F';
            stMonth.ScripDetail.OptionType = Bytes("CA", 3);
            stMonth.ScripDetail.MonthDescription = Bytes("JANUARY", 21);
            // The month master's creation time is what the max-last-update query reports, 4242
            // here.
            stMonth.ScripDetail.CreationTime = 4242;
            File.WriteAllBytes(strPath + "LMEMonthCodeMaster.dat", Record(stMonth));

            tagInfofeedLMEWarehouseGradeCodeScripInfo stGrade = new tagInfofeedLMEWarehouseGradeCodeScripInfo();
            stGrade.ScripDetail.MetalCode = Bytes("CA", 3);
            stGrade.ScripDetail.MetalName = Bytes("Copper", 51);
            stGrade.ScripDetail.GradeCode = Bytes("A", 5);
            stGrade.ScripDetail.GradeDescription = Bytes("Grade A", 51);
            // The same struct is marshalled twice with different grade fields, and both records
            // are written back to back, so the file holds two whole records.
            byte[] btGradeA = Record(stGrade);
            stGrade.ScripDetail.GradeCode = Bytes("B", 5);
            stGrade.ScripDetail.GradeDescription = Bytes("Grade B", 51);
            byte[] btGradeB = Record(stGrade);
            using (FileStream fs = new FileStream(strPath + "LMEWarehouseGradeCodeMaster.dat", FileMode.Create))
            {
                fs.Write(btGradeA, 0, btGradeA.Length);
                fs.Write(btGradeB, 0, btGradeB.Length);
            }

            tagInfofeedLMEWarehouseLocationScripInfo stLocation = new tagInfofeedLMEWarehouseLocationScripInfo();
            stLocation.ScripDetail.LocationCode = Bytes("RTM", 5);
            stLocation.ScripDetail.LocationDescription = Bytes("Rotterdam", 51);
            File.WriteAllBytes(strPath + "LMEWarehouseLocationMaster.dat", Record(stLocation));

            CLMEDataInfo objDataInfo = new CLMEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseOthersLMEScripMasterFileInfo());
            Assert.Equal(4242, objDataInfo.GetLMEMonthCodeMasterMaxLastUpdateTime());

            Hashtable objGrades = null;
            objDataInfo.GetLMEGradeCodeInfo(ref objGrades);
            // Grades are grouped under the key COPPER for the stored metal name Copper, each group
            // a data set with a GradeCodeMaster table. A row's CodeDesc joins description and
            // code, so Grade B with code B reads Grade B-B.
            DataTable dtGrades = ((DataSet)objGrades["COPPER"]).Tables["GradeCodeMaster"];
            Assert.Equal(2, dtGrades.Rows.Count);
            Assert.Equal("Grade B-B", dtGrades.Rows[1]["CodeDesc"]);

            DataSet dsLocations = null;
            Assert.Equal(0, objDataInfo.GetLMEWareHouseLocationDataSetInfo(ref dsLocations));
            Assert.Equal("Rotterdam", dsLocations.Tables[0].Rows[0]["sLocationDesc"]);

            // Missing masters are created empty and load nothing.
            File.Delete(strPath + "LMEMonthCodeMaster.dat");
            File.Delete(strPath + "LMEWarehouseGradeCodeMaster.dat");
            File.Delete(strPath + "LMEWarehouseLocationMaster.dat");
            // A new instance starts with nothing loaded from the files read above.
            CLMEDataInfo objEmpty = new CLMEDataInfo();
            Assert.Equal(0, objEmpty.InitialiseOthersLMEScripMasterFileInfo());
            // The hashtable passed back has no groups, so the two-grade result from above is no
            // longer seen.
            objEmpty.GetLMEGradeCodeInfo(ref objGrades);
            Assert.Equal(0, objGrades.Count);
            Assert.Equal(0, new FileInfo(strPath + "LMEMonthCodeMaster.dat").Length);
            // Removes the empty masters so later runs start without them.
            foreach (string strName in new string[] { "LMEMonthCodeMaster.dat", "LMEWarehouseGradeCodeMaster.dat", "LMEWarehouseLocationMaster.dat" })
                File.Delete(strPath + strName);
        }

        [Fact]
        public void ScripMasterFilesMustHoldWholeRecords()
        {
            CLMEDataInfo objDataInfo = new CLMEDataInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedLMEScripInfo));
            // Both the metal and steel checks measure against the size of one
            // tagInfoFeedLMEScripInfo: two whole records pass, three extra bytes fail.
            Assert.Equal(0, objDataInfo.CheckLMEMetalFileSizeIntegrity(2 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckLMESteelFileSizeIntegrity(2 * nRecord + 3));
        }

        // A scrip looked up by code and symbol in its master carries the name of its currency code.
        [Fact]
        public void ScripLookedUpByCodeAndSymbolCarriesItsCurrencyName()
        {
            Tests.OleDb.MasterTable.OpenDataLayer();
            // Column specs give name, dBASE type, width and decimal places. The single row's
            // values follow the same column order, with the currency code column set to the euro
            // constant.
            Tests.OleDb.MasterTable.Write(CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME, "nFTCode N 10 0, sSymbol C 10 0, sExSymbol C 21 0, sInstCode C 6 0, " +
                "sSymDetInf C 30 0, nRTProFlag N 1 0, nExpiryDat N 10 0, sOptionTyp C 2 0, nStrkPrc N 10 0, nStkPrcMul N 2 0, nCurrCode N 2 0, nSessIndi N 2 0",
                new object[] { 401, "PP", "PPFEUR1", "FUT", "Polypropylene", 1, 0, "XX", 0, 0, CCommonConstants.EURO, 0 });
            try
            {
                CTickerPlantLMEScripInfo objRead = new CTickerPlantLMEScripInfo();
                // The lookup uses the plastic master with code 401 and symbol PPFEUR1, matching
                // the row just written.
                Assert.Equal(0, new CLMEDataInfo().GetLMEScripInfo(CCommonConstants.PLASTIC, 401, Bytes("PPFEUR1", 21), ref objRead));
                Assert.Equal("EURO", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objScripDetail.m_btCurrencyName));
            }
            finally
            {
                // The finally block removes the .dbf table file even when an assertion fails.
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\" + CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME + ".dbf");
            }
        }
    }
}
