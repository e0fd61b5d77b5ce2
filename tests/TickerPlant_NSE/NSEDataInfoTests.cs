/*
 * Checks CNSEDataInfo's in-memory stores for equity touchlines, corporate bond touchlines and
 * derivative open interest. It also checks the scrip-master file size check and the bond search
 * over a master table. Each store test converts or builds a ticker-plant object, adds it, and
 * reads it back into a fresh object by its key. It then checks that a key differing in one part
 * misses with -1. Bytes and Header build the zero-padded fixed-width fields and the message header
 * that the feed structs carry.
 */
using System.Data;
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using Tests.OleDb;
using Xunit;

namespace Tests.NSE
{
    public class NSEDataInfoTests
    {
        /// <summary>
        /// Copies the ASCII text to the front of a zeroed array, so Bytes("EQ", 3) is E, Q, 0. A
        /// string longer than f_nSize makes Encoding.GetBytes throw ArgumentException instead of
        /// being cut short.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header(int f_nSegmentId, int f_nInstrumentType)
        {
            // MsgVersion gets a 12-byte array. Only segment and instrument type vary between the
            // equity (4, 1) and bond (4, 5) messages.
            return new tagInfoFeedMsgHeader { SegmentId = f_nSegmentId, InstrumentType = f_nInstrumentType, MsgCode = 1, MsgVersion = new byte[12] };
        }

        private static tagInfoFeedNSEEQTouchline EQTouchline(int f_nFTCode, int f_nLTP)
        {
            // Only code and last traded price vary. Series EQ and market type N complete the key
            // that GetNSEEQTouchlineRecord uses. Previous close 1500 is a field the second
            // broadcast leaves unchanged.
            return new tagInfoFeedNSEEQTouchline
            {
                InfoFeedMsgHeader = Header(4, 1), FTCode = f_nFTCode, Symbol = Bytes("INFY", 11), Series = Bytes("EQ", 3),
                MarketType = (byte)'N', LastTradedPrice = f_nLTP, PreviousClosePrice = 1500
            };
        }

        [Fact]
        public void EquityTouchlineIsStoredAndReadBackByCodeSeriesAndMarket()
        {
            CNSEDataInfo objDataInfo = new CNSEDataInfo();
            CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(EQTouchline(1594, 1520), objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateNSEEQTouchlineInfo(objTouchline));
            // a second broadcast of the same scrip replaces the first
            objDataInfo.ConvertStructToClassInfo(EQTouchline(1594, 1525), objTouchline);
            objDataInfo.AddOrUpdateNSEEQTouchlineInfo(objTouchline);

            CTickerPlantNSEEQTouchline objRead = new CTickerPlantNSEEQTouchline();
            Assert.Equal(0, objDataInfo.GetNSEEQTouchlineRecord(1594, Bytes("EQ", 3), (byte)'N', objRead));
            // 1525 is the second broadcast's price, so the add replaced the 1520 record instead of
            // keeping the first.
            Assert.Equal(1525, objRead.m_nLastTradedPrice);
            Assert.Equal(1500, objRead.m_nPreviousClosePrice);
            // the symbol comes from the stored additional info (none sent here), the series from the feed
            Assert.Equal("EQ", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSeries));
        }

        [Fact]
        public void UnknownEquityCodeIsNotFoundAndCannotBeDeleted()
        {
            CNSEDataInfo objDataInfo = new CNSEDataInfo();
            CTickerPlantNSEEQTouchline objTouchline = new CTickerPlantNSEEQTouchline();
            objDataInfo.ConvertStructToClassInfo(EQTouchline(1594, 1520), objTouchline);
            objDataInfo.AddOrUpdateNSEEQTouchlineInfo(objTouchline);

            // Code 1595 with the right series misses, and so does code 1594 with series BE: every
            // part of the key has to match.
            Assert.Equal(-1, objDataInfo.GetNSEEQTouchlineRecord(1595, Bytes("EQ", 3), (byte)'N', new CTickerPlantNSEEQTouchline()));
            Assert.Equal(-1, objDataInfo.GetNSEEQTouchlineRecord(1594, Bytes("BE", 3), (byte)'N', new CTickerPlantNSEEQTouchline()));
            // Deleting an absent key fails and deleting the stored one succeeds. After that the
            // record is gone from the lookup.
            Assert.Equal(-1, objDataInfo.DeleteNSEEQTouchlineInfo(1595, Bytes("EQ", 3), (byte)'N'));
            Assert.Equal(0, objDataInfo.DeleteNSEEQTouchlineInfo(1594, Bytes("EQ", 3), (byte)'N'));
            Assert.Equal(-1, objDataInfo.GetNSEEQTouchlineRecord(1594, Bytes("EQ", 3), (byte)'N', new CTickerPlantNSEEQTouchline()));
        }

        [Fact]
        public void CorporateBondTouchlineIsStoredAndReadBackByCode()
        {
            CNSEDataInfo objDataInfo = new CNSEDataInfo();
            // Descriptor is allocated but left empty. The lookup below keys on code 7001 and the
            // 31-byte FIM symbol.
            tagInfoFeedNSECORPBONDTouchline st = new tagInfoFeedNSECORPBONDTouchline
            {
                InfoFeedMsgHeader = Header(4, 5), FTCode = 7001, sFIMSymbol = Bytes("NHAI27", 31), ISIN = Bytes("INE906B07CB9", 26),
                Descriptor = new byte[151], LastTradePrice = 10125, LastTradeYield = 712, PriceMultiplier = 0.01, High = 10140
            };
            CTickerPlantNSECORPBONDTouchline objTouchline = new CTickerPlantNSECORPBONDTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateNSECORPBONDTouchlineInfo(objTouchline));

            CTickerPlantNSECORPBONDTouchline objRead = new CTickerPlantNSECORPBONDTouchline();
            Assert.Equal(0, objDataInfo.GetNSECORPBONDTouchlineRecord(7001, Bytes("NHAI27", 31), objRead));
            Assert.Equal(10125, objRead.m_nLastTradePrice);
            // The high is read from the nested OHLC object, so conversion moved the struct's flat
            // High field into it.
            Assert.Equal(10140, objRead.m_objTickerPlantNSECORPBONDOHLC.m_nHigh);
            Assert.Equal("INE906B07CB9", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btISIN));
            // The same symbol with code 7002 misses, so the code is part of the key.
            Assert.Equal(-1, objDataInfo.GetNSECORPBONDTouchlineRecord(7002, Bytes("NHAI27", 31), new CTickerPlantNSECORPBONDTouchline()));
        }

        [Fact]
        public void OpenInterestIsStoredAndReadBackByContract()
        {
            CNSEDataInfo objDataInfo = new CNSEDataInfo();
            // Built directly as a ticker-plant object with no feed struct, so the add is tested
            // without ConvertStructToClassInfo.
            CTickerPlantNSEFAOOpenInterestInfo objOI = new CTickerPlantNSEFAOOpenInterestInfo();
            objOI.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objOI.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objOI.m_nFTCode = 35001;
            objOI.m_btInstrument = Bytes("OPTIDX", 7);
            objOI.m_btSymbol = Bytes("NIFTY", 11);
            objOI.m_nExpiryDate = 1400000000;
            objOI.m_nStrikePrice = 2200000;
            objOI.m_btOptionType = Bytes("CE", 3);
            objOI.m_nOpenInterest = 125000;
            Assert.Equal(0, objDataInfo.AddOrUpdateNSEFAOOpenInterestInfo(objOI));

            CTickerPlantNSEFAOOpenInterestInfo objRead = new CTickerPlantNSEFAOOpenInterestInfo();
            // The lookup passes code, instrument, expiry, strike, option type and 0, but no
            // symbol. NIFTY is still read back, so the symbol comes from the stored record.
            Assert.Equal(0, objDataInfo.GetNSEFAOOpenInterestInfo(35001, Bytes("OPTIDX", 7), 1400000000, 2200000, Bytes("CE", 3), 0, objRead));
            Assert.Equal(125000, objRead.m_nOpenInterest);
            Assert.Equal("NIFTY", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btSymbol));
            // Only the option type changes, CE to PE, and the lookup misses.
            Assert.Equal(-1, objDataInfo.GetNSEFAOOpenInterestInfo(35001, Bytes("OPTIDX", 7), 1400000000, 2200000, Bytes("PE", 3), 0, new CTickerPlantNSEFAOOpenInterestInfo()));
        }
        [Fact]
        public void ScripMasterFileOfWholeRecordsPassesTheSizeCheckAndAShortOneFails()
        {
            CNSEDataInfo objDataInfo = new CNSEDataInfo();
            // Marshal.SizeOf gives the struct's unmanaged size, the record width. Three whole
            // records pass; cutting 7 bytes leaves a partial record and fails.
            long nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedNSEEQScripInfo));
            Assert.Equal(0, objDataInfo.CheckNSEEQFileSizeIntegrity(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckNSEEQFileSizeIntegrity(3 * nRecord - 7));
            long nFAORecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedNSEFAOScripInfo));
            // The FAO check follows the same rule: two records pass, one record plus a byte fails.
            Assert.Equal(0, objDataInfo.CheckNSEFAOFileSizeIntegrity(2 * nFAORecord));
            Assert.Equal(-1, objDataInfo.CheckNSEFAOFileSizeIntegrity(nFAORecord + 1));
        }

        // Tools > Bond Sensitivity Analysis, NSE bonds searched by category: CG asks for the central government bonds
        // (index name GOI(D)) alone.
        [Fact]
        public void CorporateBondSearchByCategoryListsOnlyThatCategory()
        {
            MasterTable.OpenDataLayer();
            // Only GS2033 has index name GOI(D); the other row has CBATS. A category filter that
            // works therefore returns one row.
            MasterTable.Write("NSECORPBONDBCASTScripMaster", "nFTCode N 10 0, sFIMsymbol C 20 0, sISIN C 12 0, sFIMsymbds C 40 0, " +
                "sFIMinname C 10 0, sFIMindxid C 15 0, sFIMfreq C 10 0, nFIMmatydt N 12 0, nFIMcpnrte N 10 0",
                new object[] { 7101, "GS2033", "IN0020230085", "7.18% GS 2033FIM", "GOI(D)", "CG10", "Daily", 1700000000, 71800 },
                new object[] { 7102, "NHAI27", "INE906B07CB9", "7.35% NHAI 2027FIM", "CBATS", "CB05", "Daily", 1500000000, 73500 });
            try
            {
                DataTable objTable = new DataTable();
                // The result table gets six unnamed columns before the call. The method fills rows
                // into it through ref, and the ISIN is asserted at column index 1.
                for (int nColumn = 0; nColumn < 6; nColumn++)
                    objTable.Columns.Add();
                Assert.Equal(0, new CNSEDataInfo().GetNSECorporateBondsBondSearch("NSE|CG|%%|%%|0~0|0||0~0", ref objTable));
                Assert.Single(objTable.Rows);
                Assert.Equal("IN0020230085", objTable.Rows[0][1]);
            }
            finally
            {
                // Deletes the table file even when an assertion fails.
                File.Delete(MasterTable.FOLDER + "\\NSECORPBONDBCASTScripMaster.dbf");
            }
        }
    }
}
