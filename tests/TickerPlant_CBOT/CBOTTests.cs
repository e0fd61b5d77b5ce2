/*
 * Builds CBOT commodity scrip master records by marshalling the feed struct, writes them to a
 * master file, and checks the read, load and lookup path of CCBOTCommodityScripInfo, plus its size
 * check and a touchline round trip through CCBOTCommodityTouchlineInfo. The file read fills a
 * CLINKLIST, which the load then takes with TransferType.Initial. Lookups by code and exchange
 * symbol work only after that load, so the calls must run in that order.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_CBOT;
using Xunit;

namespace Tests.CBOT
{
    public class CBOTTests
    {
        /// <summary>
        /// Zero-pads the text to f_nLen bytes. CopyTo throws if the text is longer than the buffer.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        /// <summary>
        /// The same header, segment 48 and instrument type 2, is used for scrip records and
        /// touchlines. MsgVersion is given a 12-byte array before marshalling.
        /// </summary>
        private static tagInfoFeedMsgHeader Header()
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 48;
            stHeader.InstrumentType = 2;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// f_nRealtime is the flag the loader filters on. LastUpdateTime is 1000 plus the code, so
        /// records get different times, e.g. 1501 for code 501.
        /// </summary>
        private static byte[] Record(int f_nFTCode, string f_strSymbol, string f_strExchSymbol, int f_nExpiry, short f_nRealtime)
        {
            tagInfoFeedCBOTScripInfo st = new tagInfoFeedCBOTScripInfo();
            st.InfoFeedMsgHeader = Header();
            st.ScripDetail.FTCode = f_nFTCode;
            st.ScripDetail.Symbol = Bytes(f_strSymbol, 21);
            st.ScripDetail.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.ScripDetail.OptionType = Bytes("XX", 3);
            st.ScripDetail.ExpiryDate = f_nExpiry;
            st.ScripDetail.SessionIndicator = 1;
            st.ScripDetail.RealtimeProcessFlag = f_nRealtime;
            st.ScripDetail.LastUpdateTime = 1000 + f_nFTCode;
            // Marshalled through unmanaged memory so the bytes match the struct's layout and size,
            // the unit the size check counts in.
            byte[] btBuf = new byte[Marshal.SizeOf(typeof(tagInfoFeedCBOTScripInfo))];
            IntPtr ptr = Marshal.AllocCoTaskMem(btBuf.Length);
            Marshal.StructureToPtr(st, ptr, false);
            Marshal.Copy(ptr, btBuf, 0, btBuf.Length);
            Marshal.FreeCoTaskMem(ptr);
            return btBuf;
        }

        /// <summary>
        /// The loader checks the master under the startup path, the record reader opens it under the
        /// current folder (the same folder when the terminal runs): the file is put at both paths, as
        /// the code spells them.
        /// </summary>
        private static string MasterFile(string f_strName, params byte[][] f_btRecords)
        {
            // Writes the master once under the startup path and once under the relative folder.
            // FileMode.Create truncates an existing file, so a rerun replaces its content.
            foreach (string strBase in new string[] { CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\", "" })
            {
                Directory.CreateDirectory(strBase + "MarketViewTerminalMasters");
                using (FileStream fs = new FileStream(strBase + "MarketViewTerminalMasters\\" + f_strName, FileMode.Create))
                    foreach (byte[] btRecord in f_btRecords)
                        fs.Write(btRecord, 0, btRecord.Length);
            }
            // Only the name is returned, since the loader builds the folder path itself.
            return f_strName;
        }

        [Fact]
        public void ScripMasterFileIsReadAndLoadedAndLookedUpByCode()
        {
            string strName = MasterFile("CBOTCommodityScripMaster.dat",
                Record(501, "CORN", "FZCH6", 20260314, 1), Record(502, "WHEAT", "FZWH6", 20260314, 0));
            CCBOTCommodityScripInfo objScripInfo = new CCBOTCommodityScripInfo();
            CLINKLIST objList = new CLINKLIST();

            // Reading puts both records in the list, including the one flagged 0; the flag is
            // applied only at load.
            Assert.Equal(0, objScripInfo.GetCBOTCommodityScripMasterFileInfo(strName, objList));
            Assert.Equal(2, objList.GetNoOfNodes());
            Assert.Equal(0, objScripInfo.LoadCBOTCommodityScripMasterFileInfo(objList, TransferType.Initial));

            CTickerPlantCBOTScripInfo objRead = new CTickerPlantCBOTScripInfo();
            Assert.Equal(0, objScripInfo.GetCBOTCommodityScripInfo(501, Bytes("FZCH6", 21), objRead));
            Assert.Equal("CORN", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantCBOTScripDetail.m_btSymbol));
            Assert.Equal(20260314, objRead.m_objTickerPlantCBOTScripDetail.m_nExpiryDate);
            // The first record in the file gets record number 1.
            Assert.Equal(1, objRead.m_objTickerPlantCBOTScripDetail.m_nRecordNo);
            // A record whose real-time flag is 0 is not loaded, and an unknown code is not found.
            Assert.Equal(-1, objScripInfo.GetCBOTCommodityScripInfo(502, Bytes("FZWH6", 21), objRead));
            Assert.Equal(-1, objScripInfo.GetCBOTCommodityScripInfo(999, Bytes("FZCH6", 21), objRead));
        }

        /// <summary>
        /// Two codes share the symbol CORN with different exchange symbols and expiries, and
        /// loading both returns 0.
        /// </summary>
        [Fact]
        public void ScripMasterWithTwoCodesOfOneSymbolLoadsWhole()
        {
            // A file of another name is read and closed at once, so the shared master stays free.
            string strName = MasterFile("CBOTCommodityScripMasterFTP.dat",
                Record(501, "CORN", "FZCH6", 20260314, 1), Record(503, "CORN", "FZCK6", 20260514, 1));
            CCBOTCommodityScripInfo objScripInfo = new CCBOTCommodityScripInfo();
            CLINKLIST objList = new CLINKLIST();
            Assert.Equal(0, objScripInfo.GetCBOTCommodityScripMasterFileInfo(strName, objList));
            Assert.Equal(2, objList.GetNoOfNodes());
            Assert.Equal(0, objScripInfo.LoadCBOTCommodityScripMasterFileInfo(objList, TransferType.Initial));
        }

        [Fact]
        public void ScripMasterSizeMustBeWholeRecords()
        {
            CCBOTCommodityScripInfo objScripInfo = new CCBOTCommodityScripInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedCBOTScripInfo));
            // Two whole records return 0; seven extra bytes leave a partial record and return -1.
            Assert.Equal(0, objScripInfo.CheckFileSizeIntegrityCommodity(2 * nRecord));
            Assert.Equal(-1, objScripInfo.CheckFileSizeIntegrityCommodity(2 * nRecord + 7));
        }

        [Fact]
        public void TouchlineStoredIsReadBackAndUnknownCodeIsNotFound()
        {
            CCBOTCommodityTouchlineInfo objTouchlineInfo = new CCBOTCommodityTouchlineInfo();
            tagInfoFeedCBOTTouchline st = new tagInfoFeedCBOTTouchline();
            st.InfoFeedMsgHeader = Header();
            st.FTCode = 501;
            st.Symbol = Bytes("CORN", 21);
            st.ExchangeSymbol = Bytes("FZCH6", 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = 45025;
            st.BidRate = 45000;
            // Only the high is set in the OHLC part, and it is read back through the class's OHLC
            // object.
            st.InfoFeedCBOTOHLC.HighRate = 45100;

            CTickerPlantCBOTTouchline objTouchline = new CTickerPlantCBOTTouchline();
            Assert.Equal(0, objTouchlineInfo.ConvertStructToClassInfo(st, objTouchline));
            // Conversion must come before the add, since the store takes the class form.
            Assert.Equal(0, objTouchlineInfo.AddOrUpdateCBOTCommodityTouchlineInfo(objTouchline));

            CTickerPlantCBOTTouchline objRead = new CTickerPlantCBOTTouchline();
            Assert.Equal(0, objTouchlineInfo.GetCBOTCommodityTouchlineInfo(501, Bytes("FZCH6", 21), objRead));
            Assert.Equal(45025, objRead.m_nLastTradedRate);
            Assert.Equal(45000, objRead.m_nBidRate);
            Assert.Equal(45100, objRead.m_objTickerPlantCBOTOHLC.m_nHighRate);
            // The lookup key is code plus exchange symbol, so code 777 with a known symbol finds
            // nothing.
            Assert.Equal(-1, objTouchlineInfo.GetCBOTCommodityTouchlineInfo(777, Bytes("FZCH6", 21), objRead));
        }
    }
}
