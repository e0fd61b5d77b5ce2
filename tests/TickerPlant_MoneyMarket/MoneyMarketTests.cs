/*
 * Tests the money market store: a wire touchline struct is built, converted into the ticker plant
 * class, added, read back by code and padded exchange symbol, then deleted. Each call returns 0 on
 * success and -1 when the key is absent. The second test checks that the scrip master size check
 * accepts only whole records, and that an incremental file that does not exist loads nothing and
 * leaves both update times at zero.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_MoneyMarket;
using Xunit;

namespace Tests.MoneyMarket
{
    public class MoneyMarketTests
    {
        /// <summary>
        /// Returns a zero-filled array of length n with the ASCII text at the front, to fill the
        /// fixed-width struct fields; text longer than n makes CopyTo throw.
        /// </summary>
        static byte[] Pad(string s, int n) { byte[] b = new byte[n]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        static tagInfoFeedMoneyMarketsTouchline Wire(int ftCode, string exch, int ltp)
        {
            tagInfoFeedMoneyMarketsTouchline st = new tagInfoFeedMoneyMarketsTouchline();
            st.InfoFeedMsgHeader.SegmentId = 30;
            st.InfoFeedMsgHeader.InstrumentType = 1;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = ftCode;
            st.Symbol = Pad("CALL", 21);
            st.ExchangeSymbol = Pad(exch, 21);
            st.SymbolInfo = Pad("Call money", 65);
            st.SourceName = Pad("Source", 101);
            st.ShortSourceName = Pad("SRC", 7);
            // High is set to ltp plus 5, so with 650 the read-back high must be 655, which shows
            // the nested OHLC block is copied too.
            st.LastTradedRate = ltp;
            st.InfoFeedMoneyMarketsOHLC.HighRate = ltp + 5;
            return st;
        }

        [Fact]
        public void Touchline_StoredThenReadBackByCodeAndSymbol_DeletedIsGone()
        {
            CMoneyMarketDataInfo info = new CMoneyMarketDataInfo();
            CTickerPlantMoneyMarketTouchline tl = new CTickerPlantMoneyMarketTouchline();
            Assert.Equal(0, info.ConvertStructToClassInfo(Wire(101, "MIBOR", 650), tl));
            Assert.Equal(0, info.AddOrUpdateMoneyMarketTouchlineInfo(tl));

            CTickerPlantMoneyMarketTouchline back = new CTickerPlantMoneyMarketTouchline();
            Assert.Equal(0, info.GetMoneyMarketTouchlineRecord(101, Pad("MIBOR", 21), back));
            Assert.Equal(650, back.m_nLastTradedRate);
            Assert.Equal(655, back.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate);
            Assert.Equal("Call money", CCommonFunctions.RemoveTrailingNullChar(back.m_btSymbolInfo));

            Assert.Equal(-1, info.GetMoneyMarketTouchlineRecord(102, Pad("MIBOR", 21), back));
            Assert.Equal(0, info.DeleteMoneyMarketTouchlineRecord(101, Pad("MIBOR", 21)));
            Assert.Equal(-1, info.GetMoneyMarketTouchlineRecord(101, Pad("MIBOR", 21), back));
            Assert.Equal(-1, info.DeleteMoneyMarketTouchlineRecord(101, Pad("MIBOR", 21)));
        }

        [Fact]
        public void ScripMasterFile_WholeRecordsOnly_MissingFileLoadsNothing()
        {
            CMoneyMarketDataInfo info = new CMoneyMarketDataInfo();
            int size = Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsScripInfo));
            // Three whole records pass; one byte short leaves a partial record and fails.
            Assert.Equal(0, info.CheckFileSizeIntegrity(3L * size));
            Assert.Equal(-1, info.CheckFileSizeIntegrity(3L * size - 1));

            // A fresh GUID in the name means the file cannot already exist, so every run takes the
            // missing-file path.
            string name = "mm_missing_" + Guid.NewGuid().ToString("N") + ".bin";
            Assert.Equal(0, info.UpdateScripMasterIncrementalFileInfo(name));
            Assert.Equal(0, info.GetMoneyMarketTempMaxLastUpdateTime());
            Assert.Equal(0, info.GetMoneyMarketTempMinLastUpdateTime());
        }
    }
}
