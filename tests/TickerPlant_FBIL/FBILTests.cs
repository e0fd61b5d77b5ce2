/*
 * Tests the FBIL data-info class. A touchline built from a wire struct is converted, stored as a
 * benchmark index touchline keyed by code and symbol, read back and deleted. Another instrument
 * type or an unknown code is not found, and the scrip file size check accepts only whole records.
 */
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_FBIL;
using Xunit;

namespace Tests.FBIL
{
    public class FBILTests
    {
        /// <summary>
        /// Copies the string's ASCII bytes into a zeroed array of length n; a longer string makes
        /// CopyTo throw.
        /// </summary>
        static byte[] Pad(string s, int n) { byte[] b = new byte[n]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        /// <summary>
        /// Builds a segment 67 wire touchline with every byte-array field set and its text padded
        /// to width. The tests show instrument type 1 being stored while type 2 is not.
        /// </summary>
        static tagInfoFeedFBILTouchline Wire(int instType, int ftCode, string sym, int ltp)
        {
            tagInfoFeedFBILTouchline st = new tagInfoFeedFBILTouchline();
            st.InfoFeedMsgHeader.SegmentId = 67;
            st.InfoFeedMsgHeader.InstrumentType = instType;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = ftCode;
            st.Symbol = Pad(sym, 26);
            st.SymbolDescription = Pad("Overnight MIBOR", 101);
            st.IndexName = Pad("MIBOR", 11);
            st.Tenor = Pad("1D", 11);
            st.Remarks = new byte[151];
            st.ISIN = Pad("IN0000000001", 51);
            st.Ratings = new byte[21];
            st.LastTradedPrice = ltp;
            st.LastUpdateTime = 1234;
            return st;
        }

        [Fact]
        public void BenchmarkTouchline_StoredThenReadBack_DeleteRemovesIt()
        {
            CFBILDataInfo info = new CFBILDataInfo();
            CTickerPlantFBILTouchline tl = new CTickerPlantFBILTouchline();
            Assert.Equal(0, info.ConvertStructToClassInfo(Wire(1, 6186, "MIBOR1D", 512), tl));
            // The wire LastUpdateTime, 1234, becomes the header time stamp of the converted
            // touchline.
            Assert.Equal(1234, tl.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
            Assert.Equal(0, info.AddOrUpdateFBILBenchmarkIndexTouchlineInfo(tl));

            CTickerPlantFBILTouchline back = new CTickerPlantFBILTouchline();
            // The key is the code plus the 26-byte padded symbol, the same width as on the wire.
            Assert.Equal(0, info.GetFBILBenchmarkIndexTouchlineRecord(6186, Pad("MIBOR1D", 26), back));
            Assert.Equal(512, back.m_nLastTradedPrice);
            Assert.Equal("IN0000000001", TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(back.m_btISIN));

            Assert.Equal(0, info.DeleteFBILBenchmarkIndexTouchlineRecord(6186, Pad("MIBOR1D", 26)));
            Assert.Equal(-1, info.GetFBILBenchmarkIndexTouchlineRecord(6186, Pad("MIBOR1D", 26), back));
        }

        [Fact]
        public void UnknownCodeAndOtherInstrumentType_AreNotFound()
        {
            CFBILDataInfo info = new CFBILDataInfo();
            CTickerPlantFBILTouchline tl = new CTickerPlantFBILTouchline();
            info.ConvertStructToClassInfo(Wire(2, 77, "T2", 1), tl);
            // Instrument type 2 still gives return 0 from the add, but the failed look-up shows
            // the touchline was not stored.
            Assert.Equal(0, info.AddOrUpdateFBILBenchmarkIndexTouchlineInfo(tl));   // skipped, not stored
            Assert.Equal(-1, info.GetFBILBenchmarkIndexTouchlineRecord(77, Pad("T2", 26), new CTickerPlantFBILTouchline()));
            Assert.Equal(-1, info.DeleteFBILBenchmarkIndexTouchlineRecord(999, Pad("X", 26)));
        }

        [Fact]
        public void ScripMasterFile_WholeRecordsOnly()
        {
            CFBILDataInfo info = new CFBILDataInfo();
            int size = Marshal.SizeOf(typeof(tagInfoFeedFBILScripInfo));
            // Two whole records pass; seven stray bytes make the size check fail with -1.
            Assert.Equal(0, info.CheckFileSizeIntegrityFBILScrip(2L * size));
            Assert.Equal(-1, info.CheckFileSizeIntegrityFBILScrip(2L * size + 7));
        }
    }
}
