/*
 * Exercises the ICEX data store. Feed structures are converted into class objects, and a touchline
 * is joined with the additional record (52-week high and low, previous close) stored before it.
 * Touchlines are filed into an FAO or a spot store by instrument type, then read back and deleted
 * under a key of code, unique identifier, symbol, expiry, a zero value and option type. Each test
 * builds its own ICEXDataInfo, and the helpers build fixed-width, zero-padded byte fields and
 * structures that share one key.
 */
using System.Text;
using TickerPlant_Common;
using TickerPlant_ICEX;
using Xunit;

namespace Tests.ICEX
{
    public class ICEXDataInfoTests
    {
        /// <summary>
        /// The same arrays fill the structures and are passed as keys to the look-ups, so stored
        /// and queried keys hold identical bytes.
        /// </summary>
        private static readonly byte[] UID = Bytes("ICEXDIAMOND1CT", 31);
        private static readonly byte[] SYMBOL = Bytes("DIAMOND1CT", 31);
        private static readonly byte[] XX = Bytes("XX", 3);

        /// <summary>
        /// Copies the ASCII bytes into a zero-filled array of the given width; CopyTo throws if the
        /// string is longer than that width.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] l_bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str).CopyTo(l_bt, 0);
            return l_bt;
        }

        /// <summary>
        /// Allocates MsgVersion so the header's byte field is an array and not null.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType)
        {
            tagInfoFeedMsgHeader l_st = new tagInfoFeedMsgHeader();
            l_st.SegmentId = 66;
            l_st.InstrumentType = f_nInstrumentType;
            l_st.MsgVersion = new byte[12];
            return l_st;
        }

        /// <summary>
        /// The instrument type picks the store: 1 goes to FAO and 2 to spot, while 3 is refused in
        /// the tests below. High and low feed the 52-week comparison.
        /// </summary>
        private static tagInfoFeedICEXTouchline Touchline(int f_nInstrumentType, int f_nHigh, int f_nLow)
        {
            tagInfoFeedICEXTouchline l_st = new tagInfoFeedICEXTouchline();
            l_st.InfoFeedMsgHeader = Header(f_nInstrumentType);
            l_st.FTCode = 7;
            l_st.UniqueIdentifier = UID;
            l_st.Symbol = SYMBOL;
            l_st.OptionType = XX;
            l_st.ExpiryDate = 500;
            l_st.LTT = new byte[31];
            l_st.LTP = 5100;
            l_st.InfoFeedICEXOHLC.HighPrice = f_nHigh;
            l_st.InfoFeedICEXOHLC.LowPrice = f_nLow;
            l_st.TotalBidQty = 250.5;
            // Five levels on each side; only the bid at index 4 is set, so the test can check the
            // last level survives conversion and storage.
            l_st.InfoFeedICEXBestBid = new tagInfoFeedICEXBestBid[5];
            l_st.InfoFeedICEXBestAsk = new tagInfoFeedICEXBestAsk[5];
            l_st.InfoFeedICEXBestBid[4].BidPrice = 5090;
            return l_st;
        }

        [Fact]
        public void TouchlineJoinedWithAdditionalStoredAndReadBackByCode()
        {
            // The additional record must be stored before the touchline is converted, because
            // conversion reads it to fill the 52-week and previous-close fields.
            ICEXDataInfo l_objDataInfo = new ICEXDataInfo();
            tagInfoFeedICEXAdditionalInfo l_stAdditional = new tagInfoFeedICEXAdditionalInfo();
            l_stAdditional.InfoFeedMsgHeader = Header(1);
            l_stAdditional.FTCode = 7;
            l_stAdditional.UniqueIdentifier = UID;
            l_stAdditional.Symbol = SYMBOL;
            l_stAdditional.OptionType = XX;
            l_stAdditional.ExpiryDate = 500;
            // Stored values are high 6000, low 4000 and previous close 5000; the touchline below
            // brings high 6100 and low 4500.
            l_stAdditional.Week52HighPrice = 6000;
            l_stAdditional.Week52LowPrice = 4000;
            l_stAdditional.PrevClosePrice = 5000;
            CTickerPlantICEXFAOAdditional l_objAdditional = new CTickerPlantICEXFAOAdditional();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(l_stAdditional, l_objAdditional));
            Assert.Equal(0, l_objDataInfo.AddICEXFAOAdditionalInfo(l_objAdditional));

            CTickerPlantICEXTouchline l_objTouchline = new CTickerPlantICEXTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(Touchline(1, 6100, 4500), l_objTouchline));
            // Today's high passes the stored 52 week high, today's low does not pass the stored low.
            Assert.Equal(6100, l_objTouchline.m_nWeek52HighPrice);
            Assert.Equal(4000, l_objTouchline.m_nWeek52LowPrice);
            // The previous close is taken unchanged from the stored additional record.
            Assert.Equal(5000, l_objTouchline.m_nPrevClosePrice);
            // Instrument type 1 puts the record in the FAO store.
            Assert.Equal(0, l_objDataInfo.AddOrUpdateMCXTouchlineInfo(l_objTouchline));

            CTickerPlantICEXTouchline l_objBack = new CTickerPlantICEXTouchline();
            Assert.Equal(0, l_objDataInfo.GetICEXFAOTouchlineRecord(7, UID, SYMBOL, 500, 0, XX, l_objBack));
            Assert.Equal(5100, l_objBack.m_nLTP);
            // A fractional quantity survives the round trip, so the field keeps its double value.
            Assert.Equal(250.5, l_objBack.m_nTotalBidQty);
            Assert.Equal(5090, l_objBack.m_objTickerPlantICEXBestBid[4].m_nBestBidRate);
            Assert.Equal("DIAMOND1CT", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));

            // Only the code differs (8 instead of 7), which is enough for the look-up to miss.
            Assert.Equal(-1, l_objDataInfo.GetICEXFAOTouchlineRecord(8, UID, SYMBOL, 500, 0, XX, new CTickerPlantICEXTouchline()));
            Assert.Equal(0, l_objDataInfo.DeleteICEXFAOTouchlineRecord(7, UID, SYMBOL, 500, 0, XX));
            Assert.Equal(-1, l_objDataInfo.GetICEXFAOTouchlineRecord(7, UID, SYMBOL, 500, 0, XX, l_objBack));
            Assert.Equal(0, l_objDataInfo.DeleteICEXFAOAdditionalRecord(7, UID, SYMBOL, 500, 0, XX));
            // A second delete of the same additional record fails with -1.
            Assert.Equal(-1, l_objDataInfo.DeleteICEXFAOAdditionalRecord(7, UID, SYMBOL, 500, 0, XX));
        }

        [Fact]
        public void SpotTouchlineGoesToTheSpotStoreAndOtherTypesAreRefused()
        {
            ICEXDataInfo l_objDataInfo = new ICEXDataInfo();
            CTickerPlantICEXTouchline l_objSpot = new CTickerPlantICEXTouchline();
            // The conversion result is not checked here; only the store chosen by instrument type
            // 2 is.
            l_objDataInfo.ConvertStructToClassInfo(Touchline(2, 0, 0), l_objSpot);
            Assert.Equal(0, l_objDataInfo.AddOrUpdateMCXTouchlineInfo(l_objSpot));
            CTickerPlantICEXTouchline l_objBack = new CTickerPlantICEXTouchline();
            Assert.Equal(0, l_objDataInfo.GetICEXSpotTouchlineRecord(7, UID, SYMBOL, 500, 0, XX, l_objBack));
            Assert.Equal(5100, l_objBack.m_nLTP);
            // A spot record is not visible through the FAO look-up.
            Assert.Equal(-1, l_objDataInfo.GetICEXFAOTouchlineRecord(7, UID, SYMBOL, 500, 0, XX, new CTickerPlantICEXTouchline()));

            CTickerPlantICEXTouchline l_objOther = new CTickerPlantICEXTouchline();
            l_objDataInfo.ConvertStructToClassInfo(Touchline(3, 0, 0), l_objOther);
            // Instrument type 3 is neither FAO nor spot, so the add returns -1.
            Assert.Equal(-1, l_objDataInfo.AddOrUpdateMCXTouchlineInfo(l_objOther));
        }

        [Fact]
        public void ScripLookUpWithoutMasterOrCodeGivesMinusOne()
        {
            // The scrip master is an OleDb table; with none open, look-ups fail with -1 and do not throw.
            ICEXDataInfo l_objDataInfo = new ICEXDataInfo();
            CTickerPlantICEXScripInfo l_objScrip = new CTickerPlantICEXScripInfo();
            // Both a zero code and a real code fail, and so does the spot look-up below.
            Assert.Equal(-1, l_objDataInfo.GetICEXFAOScripInfo(0, UID, SYMBOL, 500, 0, XX, ref l_objScrip));
            Assert.Equal(-1, l_objDataInfo.GetICEXFAOScripInfo(7, UID, SYMBOL, 500, 0, XX, ref l_objScrip));
            Assert.Equal(-1, l_objDataInfo.GetICEXSpotScripInfo(7, UID, SYMBOL, 500, 0, XX, ref l_objScrip));
        }
    }
}
