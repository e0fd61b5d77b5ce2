/*
 * Xunit facts for CNMCEDataInfo's touchline store and its contract-master lookup. Feed builds a
 * wire-format touchline struct. ConvertStructToClassInfo turns it into a
 * CTickerPlantNMCETouchline, AddOrUpdateNMCETouchlineInfo stores it, and the FAO or spot getter
 * reads it back by code and identifier. Instrument type 9 is expected to give -1 at each step. The
 * master test writes a two-row NMCEScripMaster table, opens the data layer and queries it with
 * GetNMCEFAOScripInfo, and the finally block deletes the table file even when an assertion fails.
 */
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NMCE;
using Xunit;

namespace Tests.NMCE
{
    public class NMCETouchlineTests
    {
        /// <summary>
        /// Only the code and the instrument type vary; identifier 7, high rate 2500 and the symbol
        /// PEPPER are fixed. The arrays are sized first because CopyTo needs a target at least as
        /// long as the encoded text, here 6 bytes into 21.
        /// </summary>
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
            // The type-1 record is later found by the FAO getter and the type-2 record by the spot
            // getter, so the two adds are checked against different stores.
            Assert.Equal(0, l_objDataInfo.ConvertStructToClassInfo(Feed(1, 501, 2450), l_objTouchline));
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objTouchline));
            CTickerPlantNMCETouchline l_objSpot = new CTickerPlantNMCETouchline();
            l_objDataInfo.ConvertStructToClassInfo(Feed(2, 601, 99), l_objSpot);
            Assert.Equal(0, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objSpot));

            CTickerPlantNMCETouchline l_objBack = new CTickerPlantNMCETouchline();
            // The key repeats code 501 and identifier 7 from Feed and passes the converted
            // object's own symbol and option-type arrays, so the lookup compares exactly the bytes
            // that were stored.
            Assert.Equal(0, l_objDataInfo.GetNMCEFAOTouchlineRecord(501, 7, 0, l_objTouchline.m_btSymbol, 0, 0, l_objTouchline.m_btOptionType, 0, l_objBack));
            Assert.Equal(2450, l_objBack.m_nLastTradedPrice);
            Assert.Equal(2500, l_objBack.m_objTickerPlantNMCEOHLC.m_nHighRate);
            Assert.Equal("PEPPER", CCommonFunctions.RemoveTrailingNullChar(l_objBack.m_btSymbol));

            // The spot store keys on the caller's object: the terminal hands in the contract it shows.
            CTickerPlantNMCETouchline l_objSpotBack = new CTickerPlantNMCETouchline();
            // Copying and then zeroing the price means the 99 asserted below can only have come
            // from the store, not from the copy.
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
            // The type is set by hand because the failed conversion is not relied on to have
            // filled the header; the add must then refuse the object on its type alone.
            l_objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 9;
            Assert.Equal(-1, l_objDataInfo.AddOrUpdateNMCETouchlineInfo(l_objTouchline));
            // Code 12345 was never added, so both the spot lookup and the FAO delete report -1.
            Assert.Equal(-1, l_objDataInfo.GetNMCESpotTouchlineRecord(12345, 7, new CTickerPlantNMCETouchline()));
            Assert.Equal(-1, l_objDataInfo.DeleteNMCEFAOTouchlineRecord(12345, 7, 0, new byte[21], 0, 0, new byte[3], 0));
        }

        // Two contracts of the NMCE master looked up one after the other into the same object, as a caller that keeps its
        // object does: the first, looked up again (now from the lookup's cache), is still the first contract.
        [Fact]
        public void ContractLookedUpAgainAfterAnotherIntoTheSameObjectIsStillItself()
        {
            // The two rows differ in code (501, 502), series id (7, 8), market lot (10, 25) and
            // symbol, so each assertion below can tell which contract landed in the object.
            Tests.OleDb.MasterTable.Write("NMCEScripMaster", "nFTCode N 10 0, nProdId N 10 0, sProdTyp C 3 0, nAssertId N 10 0, sProdCode C 7 0, " +
                "sSeriesNm C 20 0, sSeriesCod C 20 0, nSeriesId N 10 0, cSeriesTyp C 1 0, nPriceMul N 10 0, nDecLocat N 10 0, nMrktLot N 10 0, " +
                "nCeilDpt N 10 0, sOptType C 2 0, nStkPrice N 10 0, nNearSerId N 10 0, nFarSerId N 10 0, nSerStrtDt N 10 0, nSerExpDt N 10 0, " +
                "sConMonth C 7 0, sSeIdStkPr C 20 0, nLstUpTm N 10 0, nCreatTm N 10 0, nLstModTm N 10 0, sSymbol C 20 0",
                new object[] { 501, 1, "FUT", 3, "PEPPER", "PEPPER JAN", "PEPPERJAN", 7, "N", 1, 2, 10, 5, "XX", 0, 0, 0, 1000, 2000, "JAN", "PEPPERJAN", 100, 100, 100, "PEPPER" },
                new object[] { 502, 1, "FUT", 3, "CARDAM", "CARDAMOM JAN", "CARDAMOMJAN", 8, "N", 1, 2, 25, 5, "XX", 0, 0, 0, 1000, 2000, "JAN", "CARDAMOMJAN", 100, 100, 100, "CARDAMOM" });
            Tests.OleDb.MasterTable.OpenDataLayer();
            try
            {
                CNMCEDataInfo l_objDataInfo = new CNMCEDataInfo();
                CTickerPlantNMCEScripInfo l_objScrip = new CTickerPlantNMCEScripInfo();
                // The arguments match the first row's values: code 501, series id 7, nAssertId 3,
                // the symbol, expiry 2000, strike 0, option type XX and series type N.
                Assert.Equal(0, l_objDataInfo.GetNMCEFAOScripInfo(501, 7, 3, Encoding.ASCII.GetBytes("PEPPER"), 2000, 0, Encoding.ASCII.GetBytes("XX"), (byte)'N', ref l_objScrip));
                Assert.Equal(10, l_objScrip.m_objTickerPlantNMCEScripDetail.m_nMarketLot);
                Assert.Equal(0, l_objDataInfo.GetNMCEFAOScripInfo(502, 8, 3, Encoding.ASCII.GetBytes("CARDAMOM"), 2000, 0, Encoding.ASCII.GetBytes("XX"), (byte)'N', ref l_objScrip));
                Assert.Equal(25, l_objScrip.m_objTickerPlantNMCEScripDetail.m_nMarketLot);

                // A fresh object after the CARDAMOM lookup. Code 501, lot 10 and PEPPER must all
                // hold here, where 502, 25 and CARDAMOM would mean the second contract leaked into
                // the first one's result.
                CTickerPlantNMCEScripInfo l_objAgain = new CTickerPlantNMCEScripInfo();
                Assert.Equal(0, l_objDataInfo.GetNMCEFAOScripInfo(501, 7, 3, Encoding.ASCII.GetBytes("PEPPER"), 2000, 0, Encoding.ASCII.GetBytes("XX"), (byte)'N', ref l_objAgain));
                Assert.Equal(501, l_objAgain.m_objTickerPlantNMCEScripDetail.m_nFTCode);
                Assert.Equal(10, l_objAgain.m_objTickerPlantNMCEScripDetail.m_nMarketLot);
                Assert.Equal("PEPPER", CCommonFunctions.RemoveTrailingNullChar(l_objAgain.m_objTickerPlantNMCEScripDetail.m_btSymbol));
            }
            finally
            {
                // Removes the written table so its rows do not outlive this test.
                File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\NMCEScripMaster.dbf");
            }
        }
    }
}
