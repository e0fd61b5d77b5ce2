/*
 * Exercises CNYMEXDataInfo the way the feed handler uses it. Each feed structure goes through
 * ConvertStructToClassInfo before the Add call stores the resulting object, and reads go by FT
 * code plus a 21-byte exchange symbol. The first two tests stay in memory: they show a touchline
 * merged with the additional info stored under the same key, and the 0 or -1 that gets and deletes
 * return. The last two use the MarketViewTerminalMasters folder: one runs with no NYMEX scrip
 * table open, the other writes a DBF scrip master for the symbol search, which fills the shared
 * CCommonFunctions.m_objSymbolDescrAllCommodity list.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_NYMEX;
using Xunit;

namespace Tests.NYMEX
{
    public class NYMEXTests
    {
        /// <summary>
        /// Copies ASCII text into a zero-filled buffer of the field's fixed width, so "CL" at width
        /// 21 becomes 'C', 'L' and 19 zero bytes; text longer than the width makes CopyTo throw.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        /// <summary>
        /// Header shared by every structure here: segment 8 and instrument 1, the same pair the
        /// additional-info delete is later called with, plus a 12-byte version field.
        /// </summary>
        private static tagInfoFeedMsgHeader Header()
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 8;
            stHeader.InstrumentType = 1;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// Stores additional info for a contract with 52-week high 9000, low 6000, previous open
        /// interest 1234 and symbol "CRUDE OIL", asserting 0 from both the conversion and the add.
        /// </summary>
        private static void StoreAdditional(CNYMEXDataInfo f_objDataInfo, int f_nFTCode, string f_strExchSymbol)
        {
            tagInfoFeedNYMEXAdditionalInfo st = new tagInfoFeedNYMEXAdditionalInfo();
            st.InfoFeedMsgHeader = Header();
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("CRUDE OIL", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.Week52HighPrice = 9000;
            st.Week52LowPrice = 6000;
            st.PrevOpenInterest = 1234;
            CTickerPlantNYMEXAdditional objAdditional = new CTickerPlantNYMEXAdditional();
            Assert.Equal(0, f_objDataInfo.ConvertStructToClassInfo(st, objAdditional));
            Assert.Equal(0, f_objDataInfo.AddNYMEXFAOAdditionalInfo(objAdditional));
        }

        [Fact]
        public void TouchlineStoredWithItsAdditionalIsReadBackWithItsDepth()
        {
            CNYMEXDataInfo objDataInfo = new CNYMEXDataInfo();
            StoreAdditional(objDataInfo, 801, "FCLZ6");

            tagInfoFeedNYMEXTouchline st = new tagInfoFeedNYMEXTouchline();
            st.InfoFeedMsgHeader = Header();
            st.FTCode = 801;
            st.Symbol = Bytes("CL", 21);
            st.ExchangeSymbol = Bytes("FCLZ6", 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = 7150;
            // The day's high of 9100 is above the stored 52-week high of 9000, and 9100 is what
            // the read returns; the low of 7000 is above the stored 6000, so 6000 is kept.
            st.InfoFeedNYMEXOHLC.HighRate = 9100;
            st.InfoFeedNYMEXOHLC.LowRate = 7000;
            // Ten depth levels, of which only level 3 gets a bid; it is read back at the same
            // index.
            st.InfoFeedNYMEXBestBidAsk = new tagInfoFeedNYMEXBestBidAsk[10];
            st.InfoFeedNYMEXBestBidAsk[3].BidRate = 7146;
            CTickerPlantNYMEXTouchline objTouchline = new CTickerPlantNYMEXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateNYMEXFAOTouchlineInfo(objTouchline));

            CTickerPlantNYMEXTouchline objRead = new CTickerPlantNYMEXTouchline();
            Assert.Equal(0, objDataInfo.GetNYMEXFAOTouchlineInfo(801, Bytes("FCLZ6", 21), objRead));
            Assert.Equal(7150, objRead.m_nLastTradedRate);
            Assert.Equal(7146, objRead.m_objTickerPlantNYMEXBestBidAsk[3].m_nBidRate);
            Assert.Equal(9100, objRead.m_nWeek52HighPrice);
            Assert.Equal(6000, objRead.m_nWeek52LowPrice);
            Assert.Equal(1234, objRead.m_nPrevOpenInterest);
            // The symbol read back is the additional info's "CRUDE OIL", not the touchline's "CL".
            Assert.Equal("CRUDE OIL", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));

            Assert.Equal(0, objDataInfo.DeleteNYMEXAdditionalInfo(8, 1, 801, Bytes("FCLZ6", 21)));
            // A second delete of the same additional info finds nothing and returns -1.
            Assert.Equal(-1, objDataInfo.DeleteNYMEXAdditionalInfo(8, 1, 801, Bytes("FCLZ6", 21)));
        }

        [Fact]
        public void NoDepthTouchlineFillsTheFirstLevelAndUnknownOrDeletedContractsAreNotFound()
        {
            CNYMEXDataInfo objDataInfo = new CNYMEXDataInfo();
            tagInfoFeedNYMEXNOMDTouchline st = new tagInfoFeedNYMEXNOMDTouchline();
            st.InfoFeedMsgHeader = Header();
            st.FTCode = 802;
            st.Symbol = Bytes("NG", 21);
            st.ExchangeSymbol = Bytes("FNGZ6", 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = 3120;
            // The no-depth feed carries a single best bid/ask, which lands in level 0 of the
            // stored depth.
            st.InfoFeedNYMEXBestBidAsk.AskRate = 3122;
            CTickerPlantNYMEXTouchline objTouchline = new CTickerPlantNYMEXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateNYMEXFAOTouchlineInfo(objTouchline));

            CTickerPlantNYMEXTouchline objRead = new CTickerPlantNYMEXTouchline();
            Assert.Equal(0, objDataInfo.GetNYMEXFAOTouchlineInfo(802, Bytes("FNGZ6", 21), objRead));
            Assert.Equal(3122, objRead.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskRate);
            // With no additional info stored, the 52-week range stays unknown (0).
            Assert.Equal(0, objRead.m_nWeek52HighPrice);

            // Both parts of the key must match: another code with the same symbol, or the same
            // code with another symbol, is not found.
            Assert.Equal(-1, objDataInfo.GetNYMEXFAOTouchlineInfo(803, Bytes("FNGZ6", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetNYMEXFAOTouchlineInfo(802, Bytes("FNGF7", 21), objRead));
            Assert.Equal(0, objDataInfo.DeleteNYMEXFAOTouchlineInfo(802, Bytes("FNGZ6", 21)));
            Assert.Equal(-1, objDataInfo.GetNYMEXFAOTouchlineInfo(802, Bytes("FNGZ6", 21), objRead));
            // Once the contract is deleted, neither a read nor a second delete finds it.
            Assert.Equal(-1, objDataInfo.DeleteNYMEXFAOTouchlineInfo(802, Bytes("FNGZ6", 21)));
        }

        [Fact]
        public void ScripMasterChecksAndLookUpsWithoutTheScripTableFail()
        {
            // The masters folder is open as at start-up, but holds no NYMEX scrip table.
            Assert.Equal(0, CDataLayer.InitializeDataLayer("MarketViewTerminalMasters"));
            CNYMEXDataInfo objDataInfo = new CNYMEXDataInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedNYMEXScripInfo));
            // A size that is a whole number of records, four here, passes; three bytes over fails.
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrity(4 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrity(4 * nRecord + 3));

            CTickerPlantNYMEXScripInfo objRead = new CTickerPlantNYMEXScripInfo();
            Assert.Equal(-1, objDataInfo.GetNYMEXFAOScripInfo(0, Bytes("FCLZ6", 21), ref objRead));
            // Look-ups return -1 for code 0 and for a real-looking code alike, since no scrip
            // table is open.
            Assert.Equal(-1, objDataInfo.GetNYMEXFAOScripInfo(801, Bytes("FCLZ6", 21), ref objRead));
            // The Guid keeps the table name from matching anything present, so initialisation must
            // fail.
            Assert.Equal(-1, objDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NoSuchNYMEXScripMaster" + Guid.NewGuid()));

            // A downloaded master is read record by record; without the scrip table its records
            // are not applied, and the update still succeeds with the file's times noted.
            tagInfoFeedNYMEXScripInfo stRecord = new tagInfoFeedNYMEXScripInfo();
            stRecord.InfoFeedMsgHeader = Header();
            stRecord.ScripDetail.FTCode = 801;
            stRecord.ScripDetail.Symbol = Bytes("CL", 21);
            stRecord.ScripDetail.ExchangeSymbol = Bytes("FCLZ6", 21);
            stRecord.ScripDetail.OptionType = Bytes("XX", 3);
            stRecord.ScripDetail.LastUpdateTime = 123456;
            // Marshals the record into the exact bytes of one master-file record.
            byte[] btBuf = new byte[nRecord];
            IntPtr ptr = Marshal.AllocCoTaskMem(nRecord);
            Marshal.StructureToPtr(stRecord, ptr, false);
            Marshal.Copy(ptr, btBuf, 0, nRecord);
            Marshal.FreeCoTaskMem(ptr);
            string strName = "NYMEXDownload.dat";
            Directory.CreateDirectory("MarketViewTerminalMasters");
            File.WriteAllBytes("MarketViewTerminalMasters\\" + strName, btBuf);
            // Only the bare file name is passed; the file itself is written under the relative
            // masters folder.
            Assert.Equal(0, objDataInfo.UpdateScripMasterIncrementalFileInfo(strName));
            // With a single record, the maximum last-update time is that record's 123456.
            Assert.Equal(123456, objDataInfo.GetTempMaxLastUpdateTime());
        }

        // Symbol search at start-up: a contract whose session is neither RTH (1) nor ETH (2) is not listed under the
        // session of the contract before it.
        [Fact]
        public void SymbolSearchListsAContractOfAnUnknownSessionUnderNoSession()
        {
            Tests.OleDb.MasterTable.OpenDataLayer();
            // Two contracts share the QQ symbol: FQQZ6 with session indicator 2 and FQQF7 with 0.
            Tests.OleDb.MasterTable.Write("NYMEXScripMaster", "nFTCode N 10 0, sSymbol C 21 0, sExchSymbl C 21 0, nSetDatLst N 10 0, " +
                "nExpryDate N 10 0, nStrkPrice N 10 0, sOptType C 3 0, nCurrCode N 10 0, nLstUpdTim N 10 0, nStrPrcMul N 10 4, " +
                "nSesnIndi N 5 0, nFstDelDat N 10 0, nLstDelDat N 10 0, nTPPrecisn N 5 0, nIsBenCont N 5 0",
                new object[] { 9801, "QQ", "FQQZ6", 0, 1500000000, 0, "XX", 0, 0, 1, 2, 0, 0, 2, 0 },
                new object[] { 9802, "QQ", "FQQF7", 0, 1500000000, 0, "XX", 0, 0, 1, 0, 0, 0, 2, 0 });
            try
            {
                Assert.Equal(0, new CNYMEXDataInfo().InitializeFAOScripMasterFileInfoForSymbolSearch("NYMEXScripMaster"));
                System.Collections.SortedList objFound = new System.Collections.SortedList();
                CCommonFunctions.m_objSymbolDescrAllCommodity.Sort();
                // The list is sorted first, then filtered on the "FQQ" prefix; keys read as the
                // exchange symbol plus ".NYMEX".
                CCommonFunctions.m_objSymbolDescrAllCommodity.GetFilteredList(true, "FQQ", ref objFound);
                Assert.Equal(new object[] { "FQQZ6.NYMEX" }, new System.Collections.ArrayList(objFound.Keys).ToArray());
            }
            finally
            {
                // Removes the written DBF so the table does not linger for later runs.
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\NYMEXScripMaster.dbf");
            }
        }
    }
}
