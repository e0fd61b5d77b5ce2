/*
 * Tests the COMEX futures store. A touchline built from a native struct is stored after its
 * additional info and read back by FT code and exchange symbol, and lookups and deletes with
 * unknown keys return -1. The scrip master size and load checks reject a partial record and a
 * missing file. Every struct passes through ConvertStructToClassInfo before it is added to the
 * store.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_COMEX;
using Xunit;

namespace Tests.COMEX
{
    public class COMEXTests
    {
        /// <summary>
        /// Returns a zero-padded, fixed-width ASCII field; text longer than f_nLen makes CopyTo
        /// throw.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLen)
        {
            byte[] btBuf = new byte[f_nLen];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btBuf, 0);
            return btBuf;
        }

        /// <summary>
        /// Every struct built in these tests carries segment 5 and instrument type 1.
        /// </summary>
        private static tagInfoFeedMsgHeader Header()
        {
            tagInfoFeedMsgHeader stHeader = new tagInfoFeedMsgHeader();
            stHeader.SegmentId = 5;
            stHeader.InstrumentType = 1;
            stHeader.MsgVersion = new byte[12];
            return stHeader;
        }

        /// <summary>
        /// The bid/ask depth array holds 10 levels, and only level 0 gets a bid, five below the
        /// last traded rate. The symbol is always GC.
        /// </summary>
        private static tagInfoFeedCOMEXTouchline Touchline(int f_nFTCode, string f_strExchSymbol, int f_nLTP, int f_nHigh)
        {
            tagInfoFeedCOMEXTouchline st = new tagInfoFeedCOMEXTouchline();
            st.InfoFeedMsgHeader = Header();
            st.FTCode = f_nFTCode;
            st.Symbol = Bytes("GC", 21);
            st.ExchangeSymbol = Bytes(f_strExchSymbol, 21);
            st.OptionType = Bytes("XX", 3);
            st.LastTradedRate = f_nLTP;
            st.InfoFeedCOMEXOHLC.HighRate = f_nHigh;
            st.InfoFeedCOMEXBestBidAsk = new tagInfoFeedCOMEXBestBidAsk[10];
            st.InfoFeedCOMEXBestBidAsk[0].BidRate = f_nLTP - 5;
            return st;
        }

        [Fact]
        public void TouchlineStoredWithItsAdditionalIsReadBackByCodeAndSymbol()
        {
            CCOMEXDataInfo objDataInfo = new CCOMEXDataInfo();

            tagInfoFeedCOMEXAdditionalInfo stAdditional = new tagInfoFeedCOMEXAdditionalInfo();
            stAdditional.InfoFeedMsgHeader = Header();
            stAdditional.FTCode = 4321;
            stAdditional.Symbol = Bytes("GOLD", 21);
            stAdditional.ExchangeSymbol = Bytes("FGCZ5", 21);
            stAdditional.OptionType = Bytes("XX", 3);
            stAdditional.Week52HighPrice = 190000;
            stAdditional.PrevOpenInterest = 777;
            CTickerPlantCOMEXAdditional objAdditional = new CTickerPlantCOMEXAdditional();
            // The additional is stored first; its symbol, 52-week high and previous open interest
            // show up on the touchline that is read back.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddCOMEXFAOAdditionalInfo(objAdditional));

            CTickerPlantCOMEXTouchline objTouchline = new CTickerPlantCOMEXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(Touchline(4321, "FGCZ5", 195000, 196000), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateCOMEXFAOTouchlineInfo(objTouchline));

            CTickerPlantCOMEXTouchline objRead = new CTickerPlantCOMEXTouchline();
            Assert.Equal(0, objDataInfo.GetCOMEXFAOTouchlineInfo(4321, Bytes("FGCZ5", 21), objRead));
            Assert.Equal(195000, objRead.m_nLastTradedRate);
            // 195000 - 5 = 194995, as set by the Touchline helper.
            Assert.Equal(194995, objRead.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidRate);
            // The touchline carried GC, yet GOLD is read back: the symbol text comes from the
            // stored additional, while the lookup key is the code plus the exchange symbol.
            Assert.Equal("GOLD", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));
            // 196000 exceeds the stored 190000, so the day's high widens the 52-week high.
            Assert.Equal(196000, objRead.m_nWeek52HighPrice);
            Assert.Equal(777, objRead.m_nPrevOpenInterest);
        }

        [Fact]
        public void UnknownCodeOrSymbolAndDeletedTouchlineAreNotFound()
        {
            CCOMEXDataInfo objDataInfo = new CCOMEXDataInfo();
            CTickerPlantCOMEXTouchline objTouchline = new CTickerPlantCOMEXTouchline();
            // The return values of these setup calls are not checked.
            objDataInfo.ConvertStructToClassInfo(Touchline(11, "FSIH6", 2500, 0), objTouchline);
            objDataInfo.AddOrUpdateCOMEXFAOTouchlineInfo(objTouchline);

            CTickerPlantCOMEXTouchline objRead = new CTickerPlantCOMEXTouchline();
            // A wrong code with the right symbol misses, and so does the right code with a wrong
            // symbol.
            Assert.Equal(-1, objDataInfo.GetCOMEXFAOTouchlineInfo(12, Bytes("FSIH6", 21), objRead));
            Assert.Equal(-1, objDataInfo.GetCOMEXFAOTouchlineInfo(11, Bytes("FSIK6", 21), objRead));
            Assert.Equal(0, objDataInfo.DeleteCOMEXFAOTouchlineInfo(11, Bytes("FSIH6", 21)));
            Assert.Equal(-1, objDataInfo.GetCOMEXFAOTouchlineInfo(11, Bytes("FSIH6", 21), objRead));
            // The touchline is already gone, so a second delete of the same key returns -1.
            Assert.Equal(-1, objDataInfo.DeleteCOMEXFAOTouchlineInfo(11, Bytes("FSIH6", 21)));
        }

        [Fact]
        public void ScripMasterFileMustHoldWholeRecordsAndAMissingFileFails()
        {
            CCOMEXDataInfo objDataInfo = new CCOMEXDataInfo();
            int nRecord = Marshal.SizeOf(typeof(tagInfoFeedCOMEXScripInfo));
            Assert.Equal(0, objDataInfo.CheckCOMEXFAOFileSizeIntegrity(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckCOMEXFAOFileSizeIntegrity(3 * nRecord - 1));
            // The Guid makes the name unique, so no such file exists. Unlike the CME download
            // loader, this load fails with -1.
            Assert.Equal(-1, objDataInfo.InitialiseCOMEXScripMasterFileInfo("NoSuchCOMEXScripMaster" + Guid.NewGuid() + ".dat"));
        }
    }
}
