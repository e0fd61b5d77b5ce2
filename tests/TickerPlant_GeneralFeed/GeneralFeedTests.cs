/*
 * Tests for the general feed stores, split into two parts. Touchline wire structs are converted
 * into class objects, then stored, read back, replaced and deleted under a key of instrument type,
 * code and symbol. The scrip master side is checked without a table (record size, a missing
 * incremental file, code 0) and with tables that hold no rows or receive an incremental file.
 * Bytes and Touchline build the inputs as fixed-width, zero-padded fields. The tests that open the
 * data layer through MasterTable delete their .dbf and incremental files in finally blocks, so
 * each run starts without them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using Tests.OleDb;
using Xunit;

namespace Tests.GeneralFeed
{
    public class GeneralFeedTests
    {
        /// <summary>
        /// Copies the string's ASCII bytes into a zero-filled array of the given length, so the
        /// unused tail stays zero like a padded wire field; a string longer than the length makes
        /// GetBytes throw an ArgumentException.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Derives the other prices from the last traded price: bid is 5 below, ask is 5 above and
        /// the OHLC high is 20 above. For example, 675 gives bid 670 and high 695, which the
        /// read-back asserts expect.
        /// </summary>
        private static tagInfoFeedGeneralFeedTouchline Touchline(int f_nFTCode, string f_strSymbol, int f_nLastTradedPrice)
        {
            tagInfoFeedGeneralFeedTouchline st = new tagInfoFeedGeneralFeedTouchline();
            st.InfoFeedMsgHeader.SegmentId = 47;
            st.InfoFeedMsgHeader.InstrumentType = 5;
            st.InfoFeedMsgHeader.MsgCode = 99;
            st.FTCode = f_nFTCode;
            st.Source = Bytes("FIMMDA", 21);
            st.Symbol = Bytes(f_strSymbol, 26);
            st.Tenor = Bytes("3M", 21);
            st.LastTradedPrice = f_nLastTradedPrice;
            st.BidPrice = f_nLastTradedPrice - 5;
            st.AskPrice = f_nLastTradedPrice + 5;
            st.PriceMultiplier = 100;
            st.InfoFeedGeneralFeedOHLC.HighPrice = f_nLastTradedPrice + 20;
            return st;
        }

        [Fact]
        public void TouchlinesFromTheWireAreStoredPerSymbolUnderTheirCodeReadBackAndDeleted()
        {
            CGeneralFeedTouchlineInfo objStore = new CGeneralFeedTouchlineInfo();
            CTickerPlantGeneralFeedTouchline objIn = new CTickerPlantGeneralFeedTouchline();
            // The conversion does not copy the wire message code: the struct carries 99, and the
            // class header ends up with 1, as the next assert checks.
            objStore.ConvertStructToClassInfo(Touchline(301, "MIBOR", 675), objIn);
            Assert.Equal(1, objIn.m_objTickerPlantMsgHeader.m_nMsgCode);
            // The instrument type is passed separately from the object, and together with code and
            // symbol it forms the key that the later lookups must match; 0 means stored.
            Assert.Equal(0, objStore.AddOrUpdateGeneralFeedTouchlineInfo(objIn, 5));
            CTickerPlantGeneralFeedTouchline objIn2 = new CTickerPlantGeneralFeedTouchline();
            // This has the same code 301 but a different symbol, so it becomes a second entry
            // rather than replacing MIBOR.
            objStore.ConvertStructToClassInfo(Touchline(301, "MIBID", 660), objIn2);
            Assert.Equal(0, objStore.AddOrUpdateGeneralFeedTouchlineInfo(objIn2, 5));

            CTickerPlantGeneralFeedTouchline objOut = new CTickerPlantGeneralFeedTouchline();
            // The lookup symbol must be padded to the same 26 bytes as the stored one. The values
            // 675, 670 and 695 trace back through Touchline(301, "MIBOR", 675).
            Assert.Equal(0, objStore.GetGeneralFeedTouchlineInfo(5, 301, Bytes("MIBOR", 26), objOut));
            Assert.Equal(675, objOut.m_nLastTradedPrice);
            Assert.Equal(670, objOut.m_nBidPrice);
            Assert.Equal(695, objOut.m_objTickerPlantGeneralFeedOHLC.m_nHighPrice);
            Assert.Equal("3M", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btTenor));
            Assert.Equal(47, objOut.GetSegmentId());
            // GetGeneralFeedTouchlineRecord answers from the same store as
            // GetGeneralFeedTouchlineInfo. Reusing objOut shows that its fields are overwritten:
            // 675 becomes 660.
            Assert.Equal(0, objStore.GetGeneralFeedTouchlineRecord(5, 301, Bytes("MIBID", 26), objOut));
            Assert.Equal(660, objOut.m_nLastTradedPrice);

            // A symbol, code or instrument type not stored is not found.
            Assert.Equal(-1, objStore.GetGeneralFeedTouchlineInfo(5, 301, Bytes("LIBOR", 26), new CTickerPlantGeneralFeedTouchline()));
            // Each of these lookups changes one key part alone (symbol, then code, then instrument
            // type), and each fails with -1.
            Assert.Equal(-1, objStore.GetGeneralFeedTouchlineInfo(5, 302, Bytes("MIBOR", 26), new CTickerPlantGeneralFeedTouchline()));
            Assert.Equal(-1, objStore.GetGeneralFeedTouchlineInfo(8, 301, Bytes("MIBOR", 26), new CTickerPlantGeneralFeedTouchline()));

            // A repeat broadcast replaces the stored values.
            objStore.ConvertStructToClassInfo(Touchline(301, "MIBOR", 680), objIn);
            // objIn is reconverted with 680 and added again under the unchanged key. The add still
            // returns 0, and the next read returns 680 instead of 675.
            Assert.Equal(0, objStore.AddOrUpdateGeneralFeedTouchlineInfo(objIn, 5));
            Assert.Equal(0, objStore.GetGeneralFeedTouchlineInfo(5, 301, Bytes("MIBOR", 26), objOut));
            Assert.Equal(680, objOut.m_nLastTradedPrice);

            // A delete succeeds once and then returns -1 for the same key. The MIBID entry under
            // the same code and type survives.
            Assert.Equal(0, objStore.DeleteGeneralFeedTouchlineInfo(5, 301, Bytes("MIBOR", 26)));
            Assert.Equal(-1, objStore.GetGeneralFeedTouchlineInfo(5, 301, Bytes("MIBOR", 26), new CTickerPlantGeneralFeedTouchline()));
            Assert.Equal(-1, objStore.DeleteGeneralFeedTouchlineInfo(5, 301, Bytes("MIBOR", 26)));
            Assert.Equal(0, objStore.GetGeneralFeedTouchlineInfo(5, 301, Bytes("MIBID", 26), objOut));
        }

        [Fact]
        public void CopiedScripRecordTakesTheSourcesNumbersAndCompanyName()
        {
            CTickerPlantGeneralFeedScripInfo objOld = new CTickerPlantGeneralFeedScripInfo();
            objOld.m_objTickerPlantScripDetail.m_nStrikePrice = 5000;
            objOld.m_objTickerPlantScripDetail.m_nExpiryDate = 1100;
            objOld.m_objTickerPlantScripDetail.m_nRegularLot = 50;
            objOld.m_objTickerPlantScripDetail.m_btCompanyName = Bytes("OLD CO", 51);
            CTickerPlantGeneralFeedScripInfo objNew = new CTickerPlantGeneralFeedScripInfo();
            objNew.m_objTickerPlantScripDetail.m_nStrikePrice = 5200;
            objNew.m_objTickerPlantScripDetail.m_nExpiryDate = 1200;
            objNew.m_objTickerPlantScripDetail.m_nRegularLot = 75;
            objNew.m_objTickerPlantScripDetail.m_btCompanyName = Bytes("NEW CO", 51);

            // CopyFrom overwrites the target's scrip detail with the source's strike, expiry, lot
            // and company name, as the four asserts check.
            objOld.CopyFrom(objNew);
            Assert.Equal(5200, objOld.m_objTickerPlantScripDetail.m_nStrikePrice);
            Assert.Equal(1200, objOld.m_objTickerPlantScripDetail.m_nExpiryDate);
            Assert.Equal(75, objOld.m_objTickerPlantScripDetail.m_nRegularLot);
            Assert.Equal("NEW CO", CCommonFunctions.RemoveTrailingNullChar(objOld.m_objTickerPlantScripDetail.m_btCompanyName));
        }

        [Fact]
        public void ScripMasterFileChecksMissingIncrementalFileAndCodeZeroAreHandledBeforeTheTable()
        {
            // The general feed masters are kept in a table (vfpoledb); what runs here without it:
            // the record size check, a missing incremental file, and the refusal of code 0.
            CGeneralFeedScripInfo objStore = new CGeneralFeedScripInfo();
            // The record size comes from the marshalled layout. A file passes the check only when
            // its length is a whole number of records: five records give 0, and one extra byte
            // gives -1.
            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedGeneralFeedScripInfo));
            Assert.Equal(0, objStore.CheckFileSizeIntegrity(5 * nRecordSize));
            Assert.Equal(-1, objStore.CheckFileSizeIntegrity(5 * nRecordSize + 1));

            // The relative path is under the current folder. The file is deleted first so that the
            // update meets a missing file; it returns 0 and creates the file, as the next assert
            // checks.
            File.Delete("MarketViewTerminalMasters\\GeneralFeedTestIncr.dat");
            Assert.Equal(0, objStore.UpdateScripMasterIncrementalFileInfo("GeneralFeedTestIncr.dat"));
            Assert.True(File.Exists("MarketViewTerminalMasters\\GeneralFeedTestIncr.dat"));
            // With no table behind it, the temporary maximum update time reads as 0.
            Assert.Equal(0, objStore.GetMoneyMarketTempMaxLastUpdateTime());

            CTickerPlantGeneralFeedScripInfo objOut = new CTickerPlantGeneralFeedScripInfo();
            // Code 0 is refused with -1 by each of the three master lookups.
            Assert.Equal(-1, objStore.GetGeneralFeedMoneyMarketsScripInfo(0, Bytes("MIBOR", 26), ref objOut));
            Assert.Equal(-1, objStore.GetGeneralFeedRBIRefRateScripInfo(0, Bytes("USDINR", 26), ref objOut));
            Assert.Equal(-1, objStore.GetGeneralFeedCommodityScripInfo(0, Bytes("GOLD", 26), ref objOut));
        }

        [Fact]
        public void EmptyMoneyMarketAndReferenceRateMastersGiveZeroAsTheirFirstAndLastUpdateTimes()
        {
            // On the first start the masters hold no rows yet; max() and min() then give NULL.
            MasterTable.OpenDataLayer();
            // Both masters are created with their columns and no rows.
            MasterTable.Write("GeneralFeedMoneyMarketsScripMaster", "nFTCode N 10 0, sSymbol C 25 0, nLstUpTm N 10 0");
            MasterTable.Write("GeneralFeedRBIREFRATEScripMaster", "nFTCode N 10 0, sSymbol C 25 0, nLstUpTm N 10 0");
            try
            {
                CGeneralFeedMoneyMarketsScripInfo objMoneyMarkets = new CGeneralFeedMoneyMarketsScripInfo();
                // max() and min() over no rows give NULL, which each store returns as 0.
                Assert.Equal(0, objMoneyMarkets.GetMaxLastUpdateTime());
                Assert.Equal(0, objMoneyMarkets.GetMinLastUpdateTime());
                CGeneralFeedRBIRefRateScripInfo objRefRates = new CGeneralFeedRBIRefRateScripInfo();
                Assert.Equal(0, objRefRates.GetMaxLastUpdateTime());
                Assert.Equal(0, objRefRates.GetMinLastUpdateTime());
            }
            finally
            {
                // The tables are removed even when an assert fails, so a later test creates them
                // anew.
                File.Delete(MasterTable.FOLDER + "\\GeneralFeedMoneyMarketsScripMaster.dbf");
                File.Delete(MasterTable.FOLDER + "\\GeneralFeedRBIREFRATEScripMaster.dbf");
            }
        }

        [Fact]
        public void IncrementalRecordOfAnotherInstrumentTypeAddsNoRowToTheMasters()
        {
            // The money market master's columns: segment, instrument type, then the 59 scrip detail values.
            string strFields = "nSegId N 5 0, nInstTyp N 5 0, nFTCode N 10 0";
            // Adds sField4 to sField61, which is 58 text columns. With nFTCode they make the 59
            // scrip detail values, and the table has 61 columns in all.
            for (int nField = 4; nField <= 61; nField++)
                strFields += ", sField" + nField + " C 20 0";
            MasterTable.OpenDataLayer();
            MasterTable.Write("GeneralFeedMoneyMarketsScripMaster", strFields);

            // A money market record (type 5) followed by one of a type the feed's masters do not keep.
            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedGeneralFeedScripInfo));
            // The instrument type's byte position inside a record is the header's offset in the
            // record plus the field's offset in the header. The FTCode position is found the same
            // way through ScripDetail.
            int nTypeOffset = (int)Marshal.OffsetOf(typeof(tagInfoFeedGeneralFeedScripInfo), "InfoFeedMsgHeader") +
                (int)Marshal.OffsetOf(typeof(tagInfoFeedMsgHeader), "InstrumentType");
            int nCodeOffset = (int)Marshal.OffsetOf(typeof(tagInfoFeedGeneralFeedScripInfo), "ScripDetail") +
                (int)Marshal.OffsetOf(typeof(tagInfoFeedGeneralFeedScripDetail), "FTCode");
            // The two records are zero-filled and laid back to back, so the second record's fields
            // sit nRecordSize bytes further on. BitConverter writes in this machine's byte order,
            // which matches what the marshaller reads here.
            byte[] btFile = new byte[2 * nRecordSize];
            BitConverter.GetBytes(CCommonVariables.g_nInstGeneralFEEDTYPEMM).CopyTo(btFile, nTypeOffset);
            BitConverter.GetBytes(301).CopyTo(btFile, nCodeOffset);
            // Instrument type 9 with code 302 is the record whose row must not appear.
            BitConverter.GetBytes(9).CopyTo(btFile, nRecordSize + nTypeOffset);
            BitConverter.GetBytes(302).CopyTo(btFile, nRecordSize + nCodeOffset);
            File.WriteAllBytes("MarketViewTerminalMasters\\GeneralFeedTypesIncr.dat", btFile);
            try
            {
                CGeneralFeedScripInfo objStore = new CGeneralFeedScripInfo();
                Assert.Equal(0, objStore.UpdateScripMasterIncrementalFileInfo("GeneralFeedTypesIncr.dat"));

                // Only the row with code 301 may come back, so the type-9 record was skipped while
                // the type-5 record was stored.
                System.Data.IDataReader objReader = (System.Data.IDataReader)CDataLayer.DataLayer.ExecuteQuery("select nFTCode from GeneralFeedMoneyMarketsScripMaster");
                int nRows = 0;
                while (objReader.Read())
                {
                    Assert.Equal(301, Convert.ToInt32(objReader.GetValue(0)));
                    nRows++;
                }
                objReader.Close();
                Assert.Equal(1, nRows);
            }
            finally
            {
                File.Delete("MarketViewTerminalMasters\\GeneralFeedTypesIncr.dat");
                File.Delete(MasterTable.FOLDER + "\\GeneralFeedMoneyMarketsScripMaster.dbf");
            }
        }
    }
}
