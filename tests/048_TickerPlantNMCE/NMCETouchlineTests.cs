using System.Text;
using TickerPlant_Common;
using TickerPlant_NMCE;
using Xunit;

namespace Tests.NMCE
{
    public class NMCETouchlineTests
    {
        private static tagInfoFeedNMCETouchline Feed(int f_nInstrumentType, int f_nFTCode, int f_nLastTradedPrice)
        {
            tagInfoFeedNMCETouchline l_st = new tagInfoFeedNMCETouchline();
            l_st.InfoFeedMsgHeader.SegmentId = 15;
            l_st.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            l_st.FTCode = f_nFTCode;
            l_st.InstrumentIdentifier = 7;
            l_st.LastTradedPrice = f_nLastTradedPrice;
            l_st.InfoFeedNMCEOHLC.HighRate = 2500;
            l_st.Symbol = new byte[21];
            Encoding.ASCII.GetBytes("PEPPER").CopyTo(l_st.Symbol, 0);
            l_st.OptionType = new byte[3];
            l_st.PriceQuotationUnit = new byte[11];
            l_st.TradingUnit = new byte[11];
            return l_st;
        }

        [Fact]
        public void BroadcastStoredAndReadBackFromTouchlineStore()
        {
            CNMCEDataInfo l_objDataInfo = new CNMCEDataInfo();
            CTickerPlantNMCETouchline l_objTouchline = new CTickerPlantNMCETouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(Feed(1, 501, 2450), l_objTouchline));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objTouchline));
            CTickerPlantNMCETouchline l_objSpot = new CTickerPlantNMCETouchline();
            l_objDataInfo.ConvertStructToClassInfo(Feed(2, 601, 99), l_objSpot);
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objSpot));

            CTickerPlantNMCETouchline l_objBack = new CTickerPlantNMCETouchline();
            Assert.Equal(0, l_objDataInfo.GetNMCEFAOTouchlineRecord(501, 7, 0, l_objTouchline.m_btSymbol, 0, 0, l_objTouchline.m_btOptionType, 0, l_objBack));
            Assert.Equal(2450, l_objBack.m_nLastTradedPrice);
            Assert.Equal(2500, l_objBack.m_objTickerPlantNMCEOHLC.m_nHighRate);
            Assert.Equal("PEPPER", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));

            // The spot store keys on the caller's object: the terminal hands in the contract it shows.
            CTickerPlantNMCETouchline l_objSpotBack = new CTickerPlantNMCETouchline();
            l_objSpotBack.CopyFrom(l_objSpot);
            l_objSpotBack.m_nLastTradedPrice = 0;
            Assert.Equal(0, l_objDataInfo.GetNMCESpotTouchlineRecord(601, 7, l_objSpotBack));
            Assert.Equal(99, l_objSpotBack.m_nLastTradedPrice);
        }

        [Fact]
        public void UnknownCodeOrInstrumentTypeIsRefused()
        {
            CNMCEDataInfo l_objDataInfo = new CNMCEDataInfo();
            CTickerPlantNMCETouchline l_objTouchline = new CTickerPlantNMCETouchline();
            Assert.Equal(-1, l_objDataInfo.ConvertStructToClassInfo(Feed(9, 501, 1), l_objTouchline));
            l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 9;
            Assert.Equal(-1, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objTouchline));
            Assert.Equal(-1, l_objDataInfo.GetNMCESpotTouchlineRecord(12345, 7, new CTickerPlantNMCETouchline()));
            Assert.Equal(-1, l_objDataInfo.DeleteNMCEFAOTouchlineRecord(12345, 7, 0, new byte[21], 0, 0, new byte[3], 0));
        }
    }
}
