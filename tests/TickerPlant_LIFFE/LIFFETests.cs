/*
 * Tests the LIFFE touchline store. Touchline and Additional build segment-54 wire structs,
 * ConvertStructToClassInfo turns them into class records, and the data-info object stores both
 * kinds keyed by FT code and exchange symbol. An additional record stored first is merged into a
 * later touchline, supplying its symbol, 52-week range and previous-day values; deleting the
 * additional stops that merge. Other tests cover misses by code, symbol and instrument type,
 * deletion, the best-level-only conversion flag, whole-record size checks on the scrip master, and
 * creation of an empty incremental file.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_LIFFE;
using Xunit;

namespace Tests.LIFFE
{
    public class LIFFETests
    {
        /// <summary>
        /// Fixed-width ASCII field padded with zeros; CopyTo throws if the text is longer than the
        /// buffer.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 54;
            stHeader.InstrumentType = f_nInstrumentType;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// Five depth levels fan out from the last traded rate: level i bids LTP-i-1 and asks
        /// LTP+i+1, so with 9100, level 4 is 9095/9105. Settlement is LTP-50, here 9050.
        /// </summary>
        private static tagInfoFeedLIFFETouchline Touchline(int f_nInstrumentType, int f_nFTCode, string f_strExchSymbol, int f_nLTP, int f_nHigh, int f_nLow)
        {
            tagInfoFeedLIFFETouchline st = new tagInfoFeedLIFFETouchline();
            st.InfoFeedMsgHeader = Header(f_nInstrumentType);
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("FEED", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = f_nLTP;
            st.InfoFeedLIFFEOHLC.HighRate = f_nHigh;
            st.InfoFeedLIFFEOHLC.LowRate = f_nLow;
            st.InfoFeedLIFFEBestBidAsk = new tagInfoFeedLIFFEBestBidAsk[5];
            for (int i = 0; i < 5; i++)
            {
                st.InfoFeedLIFFEBestBidAsk[i].BidRate = f_nLTP - i - 1;
                st.InfoFeedLIFFEBestBidAsk[i].AskRate = f_nLTP + i + 1;
            }
            st.SettlementPrice = f_nLTP - 50;
            return st;
        }

        /// <summary>
        /// Carries a 52-week range of 6000 to 9000 and a previous open interest and settlement that
        /// the merged touchline must report. It is converted by the same data-info object that will
        /// store it.
        /// </summary>
        private static CTickerPlantLIFFEAdditional Additional(CLIFFEDataInfo f_objDataInfo, int f_nFTCode, string f_strExchSymbol)
        {
            tagInfoFeedLIFFEAdditionalInfo st = new tagInfoFeedLIFFEAdditionalInfo();
            st.InfoFeedMsgHeader = Header(1);
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("BRENT", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.Week52HighPrice = 9000;
            st.Week52LowPrice = 6000;
            st.PrevOpenInterest = 4321;
            st.PrevSettlementPrice = 7500;
            CTickerPlantLIFFEAdditional objAdditional = new CTickerPlantLIFFEAdditional();
            Assert.Equal(0, f_objDataInfo.ConvertStructToClassInfo(st, objAdditional));
            return objAdditional;
        }

        [Fact]
        public void TouchlineMergedWithItsAdditionalIsStoredAndReadBackByCodeAndSymbol()
        {
            CLIFFEDataInfo objDataInfo = new CLIFFEDataInfo();
            // The additional is stored before the touchline is converted and stored, so it is
            // there to be merged.
            Assert.Equal(0, objDataInfo.AddLIFFEFAOAdditionalInfo(Additional(objDataInfo, 701, "B:FBZ5")));

            CTickerPlantLIFFETouchline objTouchline = new CTickerPlantLIFFETouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 701, "B:FBZ5", 9100, 9150, 5900), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateLIFFETouchlineInfo(objTouchline));

            CTickerPlantLIFFETouchline objRead = new CTickerPlantLIFFETouchline();
            Assert.Equal(0, objDataInfo.GetLIFFEFAOTouchlineRecord(701, Bytes("B:FBZ5", 21), objRead));
            Assert.Equal(9100, objRead.m_nLastTradedRate);
            Assert.Equal(9095, objRead.m_objTickerPlantLIFFEBestBidAsk[4].m_nBidRate);
            Assert.Equal(9105, objRead.m_objTickerPlantLIFFEBestBidAsk[4].m_nAskRate);
            Assert.Equal(9050, objRead.m_nSettlementPrice);
            // The symbol is the additional record's; a day high above the stored 52-week high and a
            // day low under the stored 52-week low replace them.
            Assert.Equal("BRENT", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));
            Assert.Equal(9150, objRead.m_nWeek52HighPrice);
            Assert.Equal(5900, objRead.m_nWeek52LowPrice);
            Assert.Equal(4321, objRead.m_nPrevOpenInterest);
            Assert.Equal(7500, objRead.m_nPrevSettlementPrice);
            // Segment id 54, set in Header, survives conversion and storage.
            Assert.Equal(54, objRead.GetSegmentId());
        }

        [Fact]
        public void UnknownCodeOrSymbolOtherInstrumentTypeAndDeletedRecordsAreNotFound()
        {
            CLIFFEDataInfo objDataInfo = new CLIFFEDataInfo();
            CTickerPlantLIFFETouchline objTouchline = new CTickerPlantLIFFETouchline();
            objDataInfo.ConvertStructToClassInfo(Touchline(1, 702, "C:FCH6", 300, 0, 0), objTouchline);
            objDataInfo.AddOrUpdateLIFFETouchlineInfo(objTouchline);
            objDataInfo.ConvertStructToClassInfo(Touchline(2, 703, "C:FCK6", 310, 0, 0), objTouchline);
            // The type-2 record is accepted, yet the FAO lookup just below returns -1 for it.
            Assert.Equal(0, objDataInfo.AddOrUpdateLIFFETouchlineInfo(objTouchline));

            CTickerPlantLIFFETouchline objRead = new CTickerPlantLIFFETouchline();
            Assert.Equal(-1, objDataInfo.GetLIFFEFAOTouchlineRecord(703, Bytes("C:FCK6", 21), objRead));
            // Both halves of the key must match: a known symbol under code 799 misses, and so does
            // code 702 with another symbol.
            Assert.Equal(-1, objDataInfo.GetLIFFEFAOTouchlineRecord(799, Bytes("C:FCH6", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetLIFFEFAOTouchlineRecord(702, Bytes("C:FCM6", 21), objRead));
            Assert.Equal(0, objDataInfo.DeleteLIFFEFAOTouchlineRecord(702, Bytes("C:FCH6", 21)));
            Assert.Equal(-1, objDataInfo.GetLIFFEFAOTouchlineRecord(702, Bytes("C:FCH6", 21), objRead));
            Assert.Equal(-1, objDataInfo.DeleteLIFFEFAOTouchlineRecord(702, Bytes("C:FCH6", 21)));
        }

        [Fact]
        public void DeletedAdditionalIsNoLongerMergedAndNOMDTakesTheBestLevelOnly()
        {
            CLIFFEDataInfo objDataInfo = new CLIFFEDataInfo();
            objDataInfo.AddLIFFEFAOAdditionalInfo(Additional(objDataInfo, 704, "B:FBF6"));
            // Segment 54 and instrument type 1 match the header the additional was built with.
            Assert.Equal(0, objDataInfo.DeleteLIFFEAdditionalInfo(54, 1, 704, Bytes("B:FBF6", 21)));

            CTickerPlantLIFFETouchline objTouchline = new CTickerPlantLIFFETouchline();
            // Level 1 is seeded with 42 to show which levels the conversion overwrites.
            objTouchline.m_objTickerPlantLIFFEBestBidAsk[1].m_nBidRate = 42;
            // With the flag false the conversion still returns 0 but leaves the FT code at 0.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 704, "B:FBF6", 8000, 8100, 7900), objTouchline, false));
            Assert.Equal(0, objTouchline.m_nFTCode);

            // With the flag true only the best level is copied: level 0 becomes 8000-0-1 = 7999,
            // while level 1 keeps the seeded 42.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(1, 704, "B:FBF6", 8000, 8100, 7900), objTouchline, true));
            Assert.Equal(7999, objTouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nBidRate);
            Assert.Equal(42, objTouchline.m_objTickerPlantLIFFEBestBidAsk[1].m_nBidRate);
            // No additional: the symbol is empty and a stored 52-week high of 0 stays 0.
            Assert.Equal("", CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btSymbol));
            Assert.Equal(0, objTouchline.m_nWeek52HighPrice);
        }

        [Fact]
        public void ScripMasterMustHoldWholeRecordsAMissingIncrementalFileIsEmptyAndCodeZeroIsRefused()
        {
            CLIFFEDataInfo objDataInfo = new CLIFFEDataInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedLIFFEScripInfo));
            // The scrip master check accepts four whole records and rejects the same length plus 7
            // bytes.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrity(4 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrity(4 * nRecord + 7));

            // A fresh GUID in N form gives a name no earlier run can have left behind, so the file
            // is created from nothing.
            string strName = "LIFFEIncr" + Guid.NewGuid().ToString("N") + ".dat";
            Assert.Equal(0, objDataInfo.UpdateScripMasterIncrementalFileInfo(strName));
            string strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + strName;
            Assert.Equal(0, new FileInfo(strFile).Length);
            // An empty file loads no scrip, so the maximum last-update time is 0.
            Assert.Equal(0, objDataInfo.GetTempLIFFEFAOMaxLastUpdateTime());
            File.Delete(strFile);

            CTickerPlantLIFFEScripInfo objScrip = new CTickerPlantLIFFEScripInfo();
            // An FT code of 0 is refused with -1 even though the symbol is well formed.
            Assert.Equal(-1, objDataInfo.GetLIFFEFAOScripInfo(0, Bytes("B:FBZ5", 21), ref objScrip));
        }
    }
}
