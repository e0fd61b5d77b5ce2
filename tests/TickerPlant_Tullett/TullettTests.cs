/*
 * Checks the money-market touchline store of CTullettDataInfo. A feed struct is filled, converted
 * into a touchline object, and that object is added, read back and deleted. Reads and deletes take
 * the FT code and the exchange symbol padded to 21 bytes. Instrument type 3 is stored, while type
 * 4 makes the add fail, after which nothing is found.
 */
using System.Text;
using TickerPlant_Tullett;
using Xunit;

namespace Tests.Tullett
{
    public class TullettTests
    {
        /// <summary>
        /// Copies the ASCII bytes of s into a zero-filled array of n bytes, so "USD" with n = 21
        /// becomes 3 bytes followed by 18 zeros. A string longer than n makes CopyTo throw.
        /// </summary>
        static byte[] Pad(string s, int n) { byte[] b = new byte[n]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        /// <summary>
        /// Asserts that ConvertStructToClassInfo returned 0 before returning the object. The
        /// conversion also succeeds for instrument type 4, so a rejected type only shows at the add
        /// call.
        /// </summary>
        static CTickerPlantTullettMMTouchline Convert(CTullettDataInfo info, int instType, int ftCode, string exch, int bid)
        {
            tagInfoFeedTullettMMTouchline st = new tagInfoFeedTullettMMTouchline();
            st.InfoFeedMsgHeader.SegmentId = 41;
            st.InfoFeedMsgHeader.InstrumentType = instType;
            st.InfoFeedMsgHeader.MsgVersion = new byte[12];
            st.FTCode = ftCode;
            st.Symbol = Pad("USD", 21);
            st.ExchangeSymbol = Pad(exch, 21);
            st.BidRate = bid;
            CTickerPlantTullettMMTouchline tl = new CTickerPlantTullettMMTouchline();
            Assert.Equal(0, info.ConvertStructToClassInfo(st, tl));
            return tl;
        }

        [Fact]
        public void MoneyMarketTouchline_StoredThenReadBack_DeleteRemovesIt()
        {
            CTullettDataInfo info = new CTullettDataInfo();
            Assert.Equal(0, info.AddOrUpdateTullettMMTouchlineInfo(Convert(info, 3, 42, "USD1M", 530)));

            CTickerPlantTullettMMTouchline back = new CTickerPlantTullettMMTouchline();
            // Looks the record up by FT code 42 and the exchange symbol padded the same way it was
            // stored.
            Assert.Equal(0, info.GetTulletMMTouchlineRecord(42, Pad("USD1M", 21), back));
            Assert.Equal(530, back.m_nBidRate);

            Assert.Equal(0, info.DeleteTulletMMTouchlineRecord(42, Pad("USD1M", 21)));
            // After the delete, the same lookup returns -1 and finds no record.
            Assert.Equal(-1, info.GetTulletMMTouchlineRecord(42, Pad("USD1M", 21), back));
        }

        [Fact]
        public void WrongInstrumentTypeIsRejected_UnknownCodeNotFound()
        {
            CTullettDataInfo info = new CTullettDataInfo();
            // The add returns -1 for instrument type 4, so the lookup for FT code 43 has nothing
            // to find.
            Assert.Equal(-1, info.AddOrUpdateTullettMMTouchlineInfo(Convert(info, 4, 43, "X", 1)));
            Assert.Equal(-1, info.GetTulletMMTouchlineRecord(43, Pad("X", 21), new CTickerPlantTullettMMTouchline()));
        }
    }
}
