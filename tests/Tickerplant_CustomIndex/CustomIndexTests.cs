/*
 * Tests of the custom index calculator CCustomIndexDataInfo and of CSpreadSymbolDataInfo, which
 * stores spread values. A definition holding the constituents' share capital, a base market
 * capital and a base index value is registered under the index name. Each tick then sets one
 * constituent's LTP, and CalculateIndexValue works the index out. The value is the sum of LTP
 * times capital, divided by the base market capital and multiplied by the base index value. Mode 1
 * uses total share capital and mode 2 uses free-float capital, and the result is 0 until every
 * constituent has a price. Computed values are stored separately by index name, and spreads by
 * symbol; each test uses a new store.
 */
using System;
using System.Text;
using TickerPlant_Common;
using Tickerplant_CustomIndex;
using Tickerplant_SpreadSymbol;
using Xunit;

namespace Tests.CustomIndex
{
    public class CustomIndexTests
    {
        /// <summary>
        /// The index name, sent as ASCII bytes, keys both the definition and the stored value.
        /// </summary>
        private const string INDEX = "MYBANKS";

        // Two constituents as the main program keys them (segment|instrument|code), with their
        // total and free-float share capital.
        private static CustomIndexCalcDetails Definition(int f_nMode, double f_nBaseMarketCapital, double f_nBaseIndexValue)
        {
            CustomIndexCalcDetails objDetails = new CustomIndexCalcDetails();
            objDetails.IndexName = INDEX;
            // Mode 1 weights prices by CurrentShareCapital and mode 2 by
            // CurrentFreeFloatShareCapital, as the worked figures below show.
            objDetails.CalculationMode = f_nMode;
            objDetails.BaseMarketCapital = f_nBaseMarketCapital;
            // The worked values show the base market capital is counted in millions: 300 stands
            // for 300,000,000.
            objDetails.BaseIndexValue = f_nBaseIndexValue;
            objDetails.m_objIndexDetailsHashTable.Add("4|1|1001", Scrip("4|1|1001", 2000000, 1000000));
            objDetails.m_objIndexDetailsHashTable.Add("3|1|500112", Scrip("3|1|500112", 1000000, 500000));
            return objDetails;
        }

        private static CustomIndexCalcScripDetails Scrip(string f_strKey, double f_nShares, double f_nFreeFloat)
        {
            CustomIndexCalcScripDetails objScrip = new CustomIndexCalcScripDetails();
            objScrip.ScripKey = f_strKey;
            objScrip.CurrentShareCapital = f_nShares;
            objScrip.CurrentFreeFloatShareCapital = f_nFreeFloat;
            return objScrip;
        }

        // A constituent's touchline LTP pushed into the index, as PushDataToCustomIndexCalculation does.
        private static double Tick(CCustomIndexDataInfo f_objDataInfo, string f_strKey, double f_nLTP)
        {
            CustomIndexCalcScripDetails objTick = new CustomIndexCalcScripDetails();
            objTick.ScripKey = f_strKey;
            objTick.CurrentLTP = f_nLTP;
            byte[] btIndex = Encoding.ASCII.GetBytes(INDEX);
            // The update returns 0 even for a scrip that is not in the index.
            Assert.Equal(0, f_objDataInfo.UpdateCustomIndexCalcScripValue(btIndex, objTick));
            // The value starts at -1, so the asserts can tell a written 0 from an untouched
            // variable.
            double nIndexValue = -1;
            Assert.Equal(0, f_objDataInfo.CalculateIndexValue(btIndex, ref nIndexValue));
            return nIndexValue;
        }

        [Fact]
        public void IndexOnTotalMarketCapMatchesTheValueWorkedByHandAndIsStoredAsTheTerminalStoresIt()
        {
            CCustomIndexDataInfo objDataInfo = new CCustomIndexDataInfo();
            // Mode 1, a base of 300 million and a base value of 1000.
            Assert.Equal(0, objDataInfo.AddorUpdateCustomIndexCalculationRecord(Encoding.ASCII.GetBytes(INDEX), Definition(1, 300, 1000)));

            // Until every constituent has a price the index is 0.
            Assert.Equal(0, Tick(objDataInfo, "4|1|1001", 100));
            // 100 x 2,000,000 + 150 x 1,000,000 = 350 million; 350 / 300 x 1000 = 1166.67
            Assert.Equal(1166.6667, Tick(objDataInfo, "3|1|500112", 150), 4);
            // 110 x 2,000,000 + 150 x 1,000,000 = 370 million; 370 / 300 x 1000 = 1233.33
            double nIndexValue = Tick(objDataInfo, "4|1|1001", 110);
            Assert.Equal(1233.3333, nIndexValue, 4);
            // A scrip outside the index changes nothing.
            Assert.Equal(1233.3333, Tick(objDataInfo, "4|1|2885", 5000), 4);

            // The computed value, stored in hundredths under the index name, is read back by name.
            CTickerPlantTickerCustomIndexInfo objIn = new CTickerPlantTickerCustomIndexInfo();
            // A segment id is set to check that the header is stored with the detail.
            objIn.m_objTickerPlantMsgHeader.m_nSegmentId = 10001;
            byte[] btIndex = Encoding.ASCII.GetBytes(INDEX);
            // The name fills the start of the fixed-width field and the rest stays zero;
            // RemoveTrailingNullChar strips those zeros on the read.
            Buffer.BlockCopy(btIndex, 0, objIn.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, btIndex.Length);
            // 1233.3333 rounds to 1233.33, and 1233.33 x 100 is stored as the int 123333.
            objIn.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue = Convert.ToInt32(Math.Round(nIndexValue, 2) * 100);
            Assert.Equal(0, objDataInfo.AddorUpdateCustomIndexDetail(objIn));

            CTickerPlantTickerCustomIndexInfo objOut = new CTickerPlantTickerCustomIndexInfo();
            Assert.Equal(0, objDataInfo.GetCustomIndexInfo(btIndex, objOut));
            Assert.Equal(123333, objOut.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue);
            Assert.Equal(INDEX, CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName));
            // The segment id comes back from the stored record's header.
            Assert.Equal(10001, objOut.GetSegmentId());
        }

        [Fact]
        public void FreeFloatModeAndARedefinitionThatWaitsForFreshPricesAndAnUnknownIndex()
        {
            CCustomIndexDataInfo objDataInfo = new CCustomIndexDataInfo();
            byte[] btIndex = Encoding.ASCII.GetBytes(INDEX);
            // Mode 2, a base of 175 million free float and a base value of 100.
            Assert.Equal(0, objDataInfo.AddorUpdateCustomIndexCalculationRecord(btIndex, Definition(2, 175, 100)));
            Tick(objDataInfo, "4|1|1001", 100);
            // 100 x 1,000,000 + 150 x 500,000 = 175 million free float; 175 / 175 x 100 = 100
            Assert.Equal(100, Tick(objDataInfo, "3|1|500112", 150), 6);

            // A new definition drops the prices already seen.
            Assert.Equal(0, objDataInfo.AddorUpdateCustomIndexCalculationRecord(btIndex, Definition(2, 350, 100)));
            // Re-registering under the same name cleared the earlier prices, so one tick again
            // gives 0; with both prices the result is 175 / 350 x 100 = 50.
            Assert.Equal(0, Tick(objDataInfo, "4|1|1001", 100));
            Assert.Equal(50, Tick(objDataInfo, "3|1|500112", 150), 6);

            // Once the record is deleted, or for a name never defined, the value is 0.
            Assert.Equal(0, objDataInfo.DeleteCustomIndexCalculationRecord(btIndex));
            double nIndexValue = -1;
            Assert.Equal(0, objDataInfo.CalculateIndexValue(btIndex, ref nIndexValue));
            Assert.Equal(0, nIndexValue);
            // The value is set to -1 again, so 0 for the unknown name comes from the call.
            nIndexValue = -1;
            Assert.Equal(0, objDataInfo.CalculateIndexValue(Encoding.ASCII.GetBytes("NOSUCH"), ref nIndexValue));
            Assert.Equal(0, nIndexValue);
        }

        [Fact]
        public void ADefinitionKeyedByFTCodeAsTheTerminalReadsItIsPricedByScripKey()
        {
            // CMDITerminalApp keys each constituent read from the index file by its FT code; ticks come by scrip key.
            CustomIndexCalcDetails objDetails = Definition(1, 300, 1000);
            // The table keys become bare codes while each entry's ScripKey keeps the full
            // segment|instrument|code form.
            objDetails.m_objIndexDetailsHashTable.Clear();
            objDetails.m_objIndexDetailsHashTable.Add("1001", Scrip("4|1|1001", 2000000, 1000000));
            objDetails.m_objIndexDetailsHashTable.Add("500112", Scrip("3|1|500112", 1000000, 500000));
            CCustomIndexDataInfo objDataInfo = new CCustomIndexDataInfo();
            Assert.Equal(0, objDataInfo.AddorUpdateCustomIndexCalculationRecord(Encoding.ASCII.GetBytes(INDEX), objDetails));
            Tick(objDataInfo, "4|1|1001", 100);
            // Ticks by full scrip key still find both constituents, so matching goes by ScripKey
            // and not the table key; the mode-1 figures give 1166.67 again.
            Assert.Equal(1166.6667, Tick(objDataInfo, "3|1|500112", 150), 4);
        }

        [Fact]
        public void UnknownOrDeletedIndexIsNotFoundAndCleanUpEmptiesTheStore()
        {
            CCustomIndexDataInfo objDataInfo = new CCustomIndexDataInfo();
            byte[] btIndex = Encoding.ASCII.GetBytes(INDEX);
            CTickerPlantTickerCustomIndexInfo objIn = new CTickerPlantTickerCustomIndexInfo();
            Buffer.BlockCopy(btIndex, 0, objIn.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, btIndex.Length);
            objIn.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue = 5000;
            // Its return code is not checked; the stored record is only the setup for the lookups
            // below.
            objDataInfo.AddorUpdateCustomIndexDetail(objIn);

            CTickerPlantTickerCustomIndexInfo objOut = new CTickerPlantTickerCustomIndexInfo();
            // The 7 set here shows that a failed lookup leaves the output object as it was.
            objOut.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue = 7;
            Assert.Equal(-1, objDataInfo.GetCustomIndexInfo(Encoding.ASCII.GetBytes("OTHER"), objOut));
            Assert.Equal(7, objOut.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue);

            Assert.Equal(0, objDataInfo.DeleteCustomIndexRecord(btIndex));
            // After DeleteCustomIndexRecord the stored value is gone, and the lookup fails.
            Assert.Equal(-1, objDataInfo.GetCustomIndexInfo(btIndex, objOut));

            objDataInfo.AddorUpdateCustomIndexDetail(objIn);
            // CleanUp removes every stored value, so the record added just before is not found.
            objDataInfo.CleanUp();
            Assert.Equal(-1, objDataInfo.GetCustomIndexInfo(btIndex, objOut));
        }

        [Fact]
        public void SpreadValuesAreStoredBySymbolReadBackReplacedAndDeleted()
        {
            // A spread of two legs as the terminal works it from their touchlines:
            // near 2450.50 - far 2438.25 = 12.25, and the ratio 2450.50 / 2438.25.
            CTickerPlantTickerSpreadInfo objIn = new CTickerPlantTickerSpreadInfo();
            byte[] btSymbol = Encoding.ASCII.GetBytes("GOLD-NEAR-FAR");
            Buffer.BlockCopy(btSymbol, 0, objIn.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, btSymbol.Length);
            objIn.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = 2450.50 - 2438.25;
            objIn.m_objTickerPlantTickerSpreadDetail.m_nColumn2 = 2450.50 / 2438.25;

            CSpreadSymbolDataInfo objDataInfo = new CSpreadSymbolDataInfo();
            Assert.Equal(0, objDataInfo.AddorUpdateSpreadSymbolDetail(objIn));
            CTickerPlantTickerSpreadInfo objOut = new CTickerPlantTickerSpreadInfo();
            Assert.Equal(0, objDataInfo.GetSpreadSymbolInfo(btSymbol, objOut));
            Assert.Equal(12.25, objOut.m_objTickerPlantTickerSpreadDetail.m_nColumn1, 10);
            // Worked: 2450.50 / 2438.25 = 1.0050241, compared to six places.
            Assert.Equal(1.005024, objOut.m_objTickerPlantTickerSpreadDetail.m_nColumn2, 6);
            Assert.Equal("GOLD-NEAR-FAR", CCommonFunctions.RemoveTrailingNullChar(objOut.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol));

            // A later value replaces the stored one; the stored copy is not the caller's object.
            objIn.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = 9.75;
            Assert.Equal(0, objDataInfo.AddorUpdateSpreadSymbolDetail(objIn));
            // The caller's object is zeroed after the add, and the stored 9.75 is expected below.
            objIn.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = 0;
            Assert.Equal(0, objDataInfo.GetSpreadSymbolInfo(btSymbol, objOut));
            Assert.Equal(9.75, objOut.m_objTickerPlantTickerSpreadDetail.m_nColumn1, 10);

            // A symbol that was never added gives -1.
            Assert.Equal(-1, objDataInfo.GetSpreadSymbolInfo(Encoding.ASCII.GetBytes("SILVER-NEAR-FAR"), objOut));
            Assert.Equal(0, objDataInfo.DeleteSpreadSymbolRecord(btSymbol));
            // After DeleteSpreadSymbolRecord, the same symbol is not found.
            Assert.Equal(-1, objDataInfo.GetSpreadSymbolInfo(btSymbol, objOut));
        }
    }
}
