using System.Text;
using TickerPlant_Common;
using TickerPlant_PRECIOUSMETAL;
using Xunit;

namespace Tests.PreciousMetal
{
    public class PreciousMetalTouchlineTests
    {
        private static tagInfoFeedPreciousMetalTouchline Feed(int f_nFTCode, string f_strExchange, int f_nLastTradedRate)
        {
            tagInfoFeedPreciousMetalTouchline l_st = new tagInfoFeedPreciousMetalTouchline();
            l_st.InfoFeedMsgHeader.SegmentId = 13;
            l_st.InfoFeedMsgHeader.InstrumentType = 1;
            l_st.FTCode = f_nFTCode;
            l_st.LastTradedRate = f_nLastTradedRate;
            l_st.PriceMultiplier = 1.0;
            l_st.Symbol = Encoding.ASCII.GetBytes("GOLD".PadRight(21, '\0'));
            l_st.ExchangeSymbol = Encoding.ASCII.GetBytes(f_strExchange.PadRight(21, '\0'));
            l_st.SymbolDescription = new byte[51];
            l_st.SourceName = new byte[101];
            l_st.ShortSourceName = new byte[7];
            return l_st;
        }

        [Fact]
        public void BroadcastStoredAndReadBackByCodeAndExchangeSymbol()
        {
            CPRECIOUSMETALDataInfo l_objDataInfo = new CPRECIOUSMETALDataInfo();
            CTickerPlantPreciousMetalTouchline l_objTouchline = new CTickerPlantPreciousMetalTouchline();
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(Feed(42, "LBMA", 185000), l_objTouchline));
            Assert.Equal(0, l_objDataInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(l_objTouchline));
            // Updating the caller's object afterwards leaves the stored copy as it was.
            l_objTouchline.m_nLastTradedRate = 1;

            CTickerPlantPreciousMetalTouchline l_objBack = new CTickerPlantPreciousMetalTouchline();
            Assert.Equal(0, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA"), l_objBack));
            Assert.Equal(185000, l_objBack.m_nLastTradedRate);
            Assert.Equal("GOLD", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));

            Assert.Equal(0, l_objDataInfo.DeletePRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA")));
            Assert.Equal(-1, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("LBMA"), l_objBack));
        }

        [Fact]
        public void UnknownCodeOrExchangeAndShortMasterFileAreRefused()
        {
            CPRECIOUSMETALDataInfo l_objDataInfo = new CPRECIOUSMETALDataInfo();
            CTickerPlantPreciousMetalTouchline l_objTouchline = new CTickerPlantPreciousMetalTouchline();
            l_objDataInfo.ConvertStructToClassInfo(Feed(42, "LBMA", 185000), l_objTouchline);
            l_objDataInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(l_objTouchline);
            Assert.Equal(-1, l_objDataInfo.GetPRECIOUSMETALTouchlineInfo(42, Encoding.ASCII.GetBytes("COMEX"), new CTickerPlantPreciousMetalTouchline()));
            Assert.Equal(-1, l_objDataInfo.DeletePRECIOUSMETALTouchlineInfo(43, Encoding.ASCII.GetBytes("LBMA")));

            int l_nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo));
            Assert.Equal(0, l_objDataInfo.CheckFileSizeIntegrity(l_nRecord * 3));
            Assert.Equal(-1, l_objDataInfo.CheckFileSizeIntegrity(l_nRecord * 3 - 1));
        }
    }
}
