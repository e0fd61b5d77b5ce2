/*
 * Tests the FIMMDA data-info class. Wire touchlines are converted and added as benchmark index
 * touchlines: instrument type 2 is stored, read back by code and symbol, and deleted. Type 1 is
 * refused and never reaches the corporate bond look-up either. The scrip file size check accepts
 * only whole records.
 */
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_FIMMDA;
using Xunit;

namespace Tests.FIMMDA
{
    public class FIMMDATests
    {
        /// <summary>
        /// Copies the string's ASCII bytes into a zeroed array of length n; a longer string makes
        /// CopyTo throw.
        /// </summary>
        static byte[] Pad(string s, int n) { byte[] b = new byte[n]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        /// <summary>
        /// Builds a segment 26 wire touchline, converts it with the given data-info object and
        /// asserts success, so each test works from a class object. The wire MsgCode is left at 0.
        /// </summary>
        static CTickerPlantFIMMDATouchline Convert(CFIMMDADataInfo info, int instType, int ftCode, string sym, int ltp)
        {
            tagInfoFeedFIMMDATouchline st = new tagInfoFeedFIMMDATouchline();
            st.InfoFeedMsgHeader.SegmentId = 26;
            st.InfoFeedMsgHeader.InstrumentType = instType;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = ftCode;
            st.Symbol = Pad(sym, 26);
            st.SymbolDescription = new byte[101];
            st.IndexName = Pad("GOI", 11);
            st.Tenor = new byte[11];
            st.Remarks = new byte[151];
            st.ISIN = new byte[51];
            st.Ratings = new byte[21];
            st.LastTradedPrice = ltp;
            CTickerPlantFIMMDATouchline tl = new CTickerPlantFIMMDATouchline();
            Assert.Equal(0, info.ConvertStructToClassInfo(st, tl));
            return tl;
        }

        [Fact]
        public void BenchmarkTouchline_StoredThenReadBack_DeleteRemovesIt()
        {
            CFIMMDADataInfo info = new CFIMMDADataInfo();
            // Instrument type 2 is the kind this benchmark add accepts.
            Assert.Equal(0, info.AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo(Convert(info, 2, 6186, "GOI10Y", 9900)));

            CTickerPlantFIMMDATouchline back = new CTickerPlantFIMMDATouchline();
            Assert.Equal(0, info.GetFIMMDABenchmarkIndexTouchlineRecord(6186, Pad("GOI10Y", 26), back));
            Assert.Equal(9900, back.m_nLastTradedPrice);
            // Message code 5 comes from the data-info class, since the wire struct left its code
            // at 0.
            Assert.Equal(5, back.m_objTickerPlantMsgHeader.m_nMsgCode);

            Assert.Equal(0, info.DeleteFIMMDABenchmarkIndexTouchlineRecord(6186, Pad("GOI10Y", 26)));
            Assert.Equal(-1, info.GetFIMMDABenchmarkIndexTouchlineRecord(6186, Pad("GOI10Y", 26), back));
        }

        [Fact]
        public void CorporateBondTypeIsRejected_UnknownCodeNotFound()
        {
            CFIMMDADataInfo info = new CFIMMDADataInfo();
            // Type 1 is refused with -1, and the corporate bond look-up does not find it either.
            Assert.Equal(-1, info.AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo(Convert(info, 1, 500, "BOND1", 10100)));
            Assert.Equal(-1, info.GetFIMMDACorporateBondsTouchlineRecord(500, Pad("BOND1", 26), new CTickerPlantFIMMDATouchline()));
            Assert.Equal(-1, info.GetFIMMDABenchmarkIndexTouchlineRecord(999, Pad("X", 26), new CTickerPlantFIMMDATouchline()));
        }

        [Fact]
        public void ScripMasterFile_WholeRecordsOnly()
        {
            CFIMMDADataInfo info = new CFIMMDADataInfo();
            int size = Marshal.SizeOf(typeof(tagInfoFeedFIMMDAScripInfo));
            // One record passes, and one extra byte fails.
            Assert.Equal(0, info.CheckFileSizeIntegrityFIMMDAScrip(size));
            Assert.Equal(-1, info.CheckFileSizeIntegrityFIMMDAScrip(size + 1));
        }
    }
}
