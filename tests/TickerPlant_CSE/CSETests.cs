/*
 * Tests the CSE equity store. A scrip master is written slot by slot through the
 * CGetCSEEQScripFromFile singleton, then loaded and looked up by FT code and 26-byte symbol, by
 * issue type, and by quick watch symbol. A missing master and a partial-record size are also
 * checked. Touchlines and index broadcasts are stored after their additional info and read back
 * with the 52-week range widened by the day's prices. Scrip builds the class object directly,
 * while the other cases start from native structs passed through ConvertStructToClassInfo.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_CSE;
using Xunit;

namespace Tests.CSE
{
    public class CSETests
    {
        /// <summary>
        /// Returns a zero-padded ASCII buffer; GetBytes throws if the text is longer than the
        /// buffer.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header()
        {
            // Every struct header built here carries segment 59, instrument type 1 and message
            // code 102.
            return new tagInfoFeedMsgHeader { SegmentId = 59, InstrumentType = 1, MsgCode = 102, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// Fills the class's existing byte arrays in place and puts the symbol into both symbol
        /// fields. The last update time is 1000 plus the code, so 302 gives 1302, the maximum the
        /// test expects.
        /// </summary>
        private static CTickerPlantCSEEQScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strIssueType, int f_nParValue)
        {
            CTickerPlantCSEEQScripInfo obj = new CTickerPlantCSEEQScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 59;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            obj.m_objTickerPlantCSEScripDetail.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol, 0, f_strSymbol.Length, obj.m_objTickerPlantCSEScripDetail.m_btSymbol, 0);
            Encoding.ASCII.GetBytes(f_strSymbol, 0, f_strSymbol.Length, obj.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0);
            Encoding.ASCII.GetBytes(f_strIssueType, 0, f_strIssueType.Length, obj.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0);
            obj.m_objTickerPlantCSEScripDetail.m_nParValue = f_nParValue;
            obj.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime = 1000 + f_nFTCode;
            return obj;
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsLoadedAndLookedUpByCodeAndIssueType()
        {
            CGetCSEEQScripFromFile objFile = CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile();
            // The singleton keeps its stream between tests, so truncating it first leaves only the
            // two records written next.
            objFile.l_ReadFileCSEEQ.SetLength(0);
            // The first argument is the record slot; the records go to slots 1 and 2, which come
            // back as their record numbers.
            objFile.WriteStructureFromFileStream(1, Scrip(301, "JKH.N0000", "ORDINARY", 10));
            objFile.WriteStructureFromFileStream(2, Scrip(302, "COMB.N0000", "ORDINARY", 20));
            // The stream is flushed so the loader, which opens the master by name, sees both
            // records.
            objFile.l_ReadFileCSEEQ.Flush();

            CCSEEQDataInfo objDataInfo = new CCSEEQDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseCSEEQScripMasterFileInfo("CSEEQScripMaster.dat"));

            short nExist = 0;
            CTickerPlantCSEEQScripInfo objRead = new CTickerPlantCSEEQScripInfo();
            // nExist is passed by reference, but its value is not checked.
            Assert.Equal(0, objDataInfo.GetCSEEQScrip(302, Bytes("COMB.N0000", 26), ref nExist, objRead));
            Assert.Equal(20, objRead.m_objTickerPlantCSEScripDetail.m_nParValue);
            Assert.Equal(2, objRead.m_objTickerPlantCSEScripDetail.m_nRecordNo);
            Assert.Equal(1302, objDataInfo.GetCSEEQMaxLastUpdateTime());

            ArrayList objSymbols = new ArrayList();
            objDataInfo.GetCSESymbolforQuickWatch("ORDINARY", ref objSymbols);
            // Symbols of the given issue type come back in file order, with JKH first.
            Assert.Equal(new object[] { "JKH.N0000", "COMB.N0000" }, objSymbols.ToArray());

            // Quick watch finds each symbol, whichever FT code it is stored under.
            CTickerPlantCSEEQScripInfo objQuick = new CTickerPlantCSEEQScripInfo();
            Assert.Equal(0, objDataInfo.GetCSEEQScripForQuickWatch("JKH.N0000", objQuick));
            Assert.Equal(10, objQuick.m_objTickerPlantCSEScripDetail.m_nParValue);
            Assert.Equal(0, objDataInfo.GetCSEEQScripForQuickWatch("COMB.N0000", objQuick));
            Assert.Equal(20, objQuick.m_objTickerPlantCSEScripDetail.m_nParValue);

            // An unknown code, a known code under another symbol and the code 0 are not found.
            Assert.Equal(-1, objDataInfo.GetCSEEQScrip(303, Bytes("COMB.N0000", 26), ref nExist, new CTickerPlantCSEEQScripInfo()));
            Assert.Equal(-1, objDataInfo.GetCSEEQScrip(302, Bytes("JKH.N0000", 26), ref nExist, new CTickerPlantCSEEQScripInfo()));
            // Code 0 fails even with a symbol that is in the master.
            Assert.Equal(-1, objDataInfo.GetCSEEQScrip(0, Bytes("COMB.N0000", 26), ref nExist, new CTickerPlantCSEEQScripInfo()));
        }

        [Fact]
        public void MissingMasterFileLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            CCSEEQDataInfo objDataInfo = new CCSEEQDataInfo();
            // The path is relative, so the file is deleted under the current directory. The load
            // still returns 0 for the missing file, but the lookup then finds nothing.
            System.IO.File.Delete(@"MarketViewTerminalMasters\CSETestMissing.dat");
            Assert.Equal(0, objDataInfo.InitialiseCSEEQScripMasterFileInfo("CSETestMissing.dat"));
            short nExist = 0;
            Assert.Equal(-1, objDataInfo.GetCSEEQScrip(301, Bytes("JKH.N0000", 26), ref nExist, new CTickerPlantCSEEQScripInfo()));

            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedCSEEQScripInfo));
            // Three whole records pass, while seven extra bytes fail the check.
            Assert.Equal(0, objDataInfo.CheckCSEEQFileSizeIntegrity(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckCSEEQFileSizeIntegrity(3 * nRecord + 7));
        }

        [Fact]
        public void TouchlineCarriesTheStoredAdditionalFiguresAndIsReadBackByCode()
        {
            CCSEEQDataInfo objDataInfo = new CCSEEQDataInfo();
            tagInfoFeedCSEAdditionalInfo stAdditional = new tagInfoFeedCSEAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 301, Symbol = Bytes("JKH.N0000", 26), PrevClosePrice = 19500,
                Week52HighPrice = 21000, Week52LowPrice = 15000, LifeTimeHighPrice = 0, BookValue = 180
            };
            CTickerPlantCSEAdditionalInfo objAdditional = new CTickerPlantCSEAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            // Conversion sets message code 90028 even though the header carried 102.
            Assert.Equal(90028, objAdditional.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, objDataInfo.AddCSEEQAdditionalInfo(objAdditional));

            tagInfoFeedCSEEQTouchline st = new tagInfoFeedCSEEQTouchline
            {
                InfoFeedMsgHeader = Header(), FTCode = 301, Symbol = Bytes("JKH.N0000", 26), LTP = 21400,
                InfoFeedCSEEQOHLC = new tagInfoFeedCSEEQOHLC { HighPrice = 21500, LowPrice = 19800 },
                InfofeedCSEEQBestBuySell = new tagInfoFeedCSEEQBestBuySell[5]
            };
            // Best buy/sell has 5 levels, and only level 1 gets a buy price.
            st.InfofeedCSEEQBestBuySell[1].BuyPrice = 21350;
            CTickerPlantCSETouchlineInfo objTouchline = new CTickerPlantCSETouchlineInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline, true));
            Assert.Equal(0, objDataInfo.AddOrUpdateCSEEQTouchlineDetail(objTouchline));

            CTickerPlantCSETouchlineInfo objRead = new CTickerPlantCSETouchlineInfo();
            Assert.Equal(0, objDataInfo.GetCSEEQTouchlineRecord(301, Bytes("JKH.N0000", 26), objRead));
            Assert.Equal(21400, objRead.m_nLTP);
            Assert.Equal(21350, objRead.m_objTickerPlantCSEEQBestBuySell[1].m_nBuyPrice);
            // The day's high passes the stored 52-week high; the low stays the stored one.
            Assert.Equal(21500, objRead.m_nWeek52HighPrice);
            Assert.Equal(15000, objRead.m_nWeek52LowPrice);
            // The book value comes only from the stored additional, as the touchline sets none.
            Assert.Equal(180, objRead.m_nBookValue);

            // The code 302 has no touchline under this symbol, so the lookup fails.
            Assert.Equal(-1, objDataInfo.GetCSEEQTouchlineRecord(302, Bytes("JKH.N0000", 26), new CTickerPlantCSETouchlineInfo()));
            // The first delete removes the additional, and the second finds nothing.
            Assert.Equal(0, objDataInfo.DeleteCSEEQAdditionalRecord(301, Bytes("JKH.N0000", 26)));
            Assert.Equal(-1, objDataInfo.DeleteCSEEQAdditionalRecord(301, Bytes("JKH.N0000", 26)));
        }

        [Fact]
        public void IndexBroadcastCarriesTheStoredIndexFiguresAndIsReadBackByCode()
        {
            CCSEEQDataInfo objDataInfo = new CCSEEQDataInfo();
            tagInfoFeedCSEEQIndexAdditionalInfo stAdditional = new tagInfoFeedCSEEQIndexAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 9001, IndexName = Bytes("ASPI", 26), PriceMultiplier = 100,
                PrevHighPrice = 1170000, Week52HighPrice = 1250000, Week52LowPrice = 900000
            };
            CTickerPlantCSEEQIndexAdditionalInfo objAdditional = new CTickerPlantCSEEQIndexAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddCSEEQIndexAdditionalRecord(objAdditional));

            tagInfoFeedCSEEQIndexInformation st = new tagInfoFeedCSEEQIndexInformation
            {
                InfoFeedMsgHeader = Header(), FTCode = 9001, IndexName = Bytes("ASPI", 26), ClosingIndex = 1180000,
                HighIndex = 1190000, LowIndex = 880000
            };
            CTickerPlantCSEEQIndexInformation objIndex = new CTickerPlantCSEEQIndexInformation();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objIndex));
            Assert.Equal(0, objDataInfo.AddOrUpdateCSEEQIndexInfo(objIndex));

            CTickerPlantCSEEQIndexInformation objRead = new CTickerPlantCSEEQIndexInformation();
            // Index records are keyed by segment, instrument type and FT code, here 59, 1 and
            // 9001, matching what the header and struct set.
            Assert.Equal(0, objDataInfo.GetCSEEQIndexMasterRecord(59, 1, 9001, objRead));
            Assert.Equal(1180000, objRead.m_nClosingIndex);
            // The day's high of 1190000 is below the stored 1250000, so the stored high stays. The
            // day's low of 880000 is below 900000 and replaces it.
            Assert.Equal(1250000, objRead.m_nWeek52HighPrice);
            Assert.Equal(880000, objRead.m_nWeek52LowPrice);
            // The previous high and the price multiplier come from the stored additional.
            Assert.Equal(1170000, objRead.m_nPrevHighPrice);
            Assert.Equal(100, objRead.m_nPriceMultiplier);

            Assert.Equal(-1, objDataInfo.GetCSEEQIndexMasterRecord(59, 1, 9002, new CTickerPlantCSEEQIndexInformation()));
            Assert.Equal(0, objDataInfo.DeleteCSEEQIndexAdditionalInfoRecord(59, 1, 9001));
            // The index additional is already deleted, so the repeat delete returns -1.
            Assert.Equal(-1, objDataInfo.DeleteCSEEQIndexAdditionalInfoRecord(59, 1, 9001));
        }
    }
}
