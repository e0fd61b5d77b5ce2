/*
 * Tests the mutual fund touchline store and its master-file checks. Each quote is built as a wire
 * struct by Quote, turned into a CTickerPlantMFTouchline by ConvertStructToClassInfo and added
 * with AddOrUpdateMFTouchlineInfo. Reads and deletes then key on fund code plus scheme code,
 * returning 0 and filling the output when found and -1 otherwise. The last test works on a file in
 * the masters folder under the startup path and deletes it first, so it starts from the
 * missing-file case.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_MutualFund;
using Xunit;

namespace Tests.MutualFund
{
    public class MutualFundTests
    {
        /// <summary>
        /// Builds a zero-filled fixed-width field with the ASCII text at the start; text longer
        /// than f_nLength makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMFTouchline Quote(int f_nFTCode, string f_strSchemeCode, string f_strScheme, int f_nNAV)
        {
            tagInfoFeedMFTouchline stQuote = new tagInfoFeedMFTouchline();
            stQuote.InfoFeedMsgHeader.SegmentId = 28;
            stQuote.InfoFeedMsgHeader.InstrumentType = 1;
            stQuote.InfoFeedMsgHeader.MsgCode = 1;
            stQuote.InfoFeedMsgHeader.MsgTimeStamp = 1700000000;
            stQuote.FTCode = f_nFTCode;
            stQuote.MutualFundName = Bytes("ALPHA MUTUAL FUND", 101);
            stQuote.SchemeName = Bytes(f_strScheme, 151);
            stQuote.TPSchemeCode = Bytes(f_strSchemeCode, 8);
            stQuote.ISINCode = Bytes("INF000A01" + f_strSchemeCode, 21);
            // The derived fields follow the NAV so the asserts can check them: previous day NAV is
            // NAV minus 1500 and sell price is NAV plus 200.
            stQuote.PriceMultiplier = 10000;
            stQuote.CurrentNAV = f_nNAV;
            stQuote.PreviousDayNAV = f_nNAV - 1500;
            stQuote.BuyPrice = f_nNAV;
            stQuote.SellPrice = f_nNAV + 200;
            return stQuote;
        }

        /// <summary>
        /// Converts and then adds, asserting that both steps return 0, so a broken setup fails at
        /// the step that broke.
        /// </summary>
        private static void Store(CMutualFundDataInfo f_objDataInfo, tagInfoFeedMFTouchline f_stQuote)
        {
            CTickerPlantMFTouchline objQuote = new CTickerPlantMFTouchline();
            Assert.Equal(0, f_objDataInfo.ConvertStructToClassInfo(f_stQuote, objQuote));
            Assert.Equal(0, f_objDataInfo.AddOrUpdateMFTouchlineInfo(objQuote));
        }

        [Fact]
        public void FundQuotesFromTheWireAreStoredAndReadBackByFundCodeAndSchemeCode()
        {
            CMutualFundDataInfo objDataInfo = new CMutualFundDataInfo();
            Store(objDataInfo, Quote(501, "G01", "ALPHA EQUITY GROWTH", 452500));
            Store(objDataInfo, Quote(501, "D02", "ALPHA DEBT DIVIDEND", 118000));
            // The same fund and scheme again with a higher NAV replaces the stored record, so the
            // read-back shows NAV 455000, previous NAV 453500 and sell price 455200.
            Store(objDataInfo, Quote(501, "G01", "ALPHA EQUITY GROWTH", 455000));

            CTickerPlantMFTouchline objOut = new CTickerPlantMFTouchline();
            Assert.Equal(0, objDataInfo.GetMFTouchlineInfo(501, Bytes("G01", 8), objOut));
            Assert.Equal(455000, objOut.m_nCurrentNAV);
            Assert.Equal(453500, objOut.m_nPreviousDayNAV);
            Assert.Equal(455200, objOut.m_nSellPrice);
            Assert.Equal(10000, objOut.m_nPriceMultiplier);
            Assert.Equal("ALPHA EQUITY GROWTH", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btSchemeName));
            Assert.Equal("INF000A01G01", CCommonFunctions.RemoveTrailingNullChar(objOut.m_btISINCode));
            Assert.Equal(28, objOut.m_objTickerPlantMsgHeader.m_nSegmentId);
            Assert.Equal(28, objOut.GetSegmentId());

            // A 3-byte key finds the record stored from an 8-byte field, so the test expects the
            // lookup not to depend on trailing padding.
            Assert.Equal(0, objDataInfo.GetMFTouchlineInfo(501, Bytes("D02", 3), objOut));
            Assert.Equal(118000, objOut.m_nCurrentNAV);
        }

        [Fact]
        public void UnknownFundOrSchemeIsNotFoundAndDeleteDropsOneSchemeAtATime()
        {
            CMutualFundDataInfo objDataInfo = new CMutualFundDataInfo();
            Store(objDataInfo, Quote(501, "G01", "ALPHA EQUITY GROWTH", 452500));
            Store(objDataInfo, Quote(501, "D02", "ALPHA DEBT DIVIDEND", 118000));

            CTickerPlantMFTouchline objOut = new CTickerPlantMFTouchline();
            // Sentinel value: the failed lookups below must leave the output object untouched.
            objOut.m_nCurrentNAV = 7;
            Assert.Equal(-1, objDataInfo.GetMFTouchlineInfo(502, Bytes("G01", 8), objOut));
            Assert.Equal(-1, objDataInfo.GetMFTouchlineInfo(501, Bytes("X99", 8), objOut));
            Assert.Equal(7, objOut.m_nCurrentNAV);

            Assert.Equal(0, objDataInfo.DeleteMFTouchlineInfo(501, Bytes("G01", 8)));
            Assert.Equal(-1, objDataInfo.GetMFTouchlineInfo(501, Bytes("G01", 8), objOut));
            // Deleting an already deleted scheme returns -1, while the fund's other scheme is
            // still found.
            Assert.Equal(-1, objDataInfo.DeleteMFTouchlineInfo(501, Bytes("G01", 8)));
            Assert.Equal(0, objDataInfo.GetMFTouchlineInfo(501, Bytes("D02", 8), objOut));

            // Clean-up empties the whole store, so the remaining scheme is gone too.
            Assert.Equal(0, objDataInfo.CleanUpMFTouchline());
            Assert.Equal(-1, objDataInfo.GetMFTouchlineInfo(501, Bytes("D02", 8), objOut));
        }

        [Fact]
        public void MissingMasterFileIsCreatedEmptyAndAPartialRecordFailsTheSizeCheck()
        {
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            string strName = "MFTestIncremental.dat";
            File.Delete(strDir + "\\" + strName);

            CMutualFundDataInfo objDataInfo = new CMutualFundDataInfo();
            Assert.Equal(0, objDataInfo.UpdateMFScripMasterIncrementalFile(strName));
            Assert.True(File.Exists(strDir + "\\" + strName));
            Assert.Equal(0, objDataInfo.GetTempMFMaxLastUpdateTime());
            Assert.Equal(0, objDataInfo.GetTempMFMinLastUpdateTime());

            int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedMFScripInfo));
            Assert.Equal(0, objDataInfo.CheckMFFileSizeIntegrity(4 * nRecordSize));
            // Nine spare bytes make a partial record, so the size check fails.
            Assert.Equal(-1, objDataInfo.CheckMFFileSizeIntegrity(4 * nRecordSize + 9));

            // The scheme look-up reads the scrip master table; with no table open it finds nothing.
            CTickerPlantMFScripInfo objScrip = new CTickerPlantMFScripInfo();
            Assert.Equal(-1, objDataInfo.GetMFScripInfo(501, Bytes("G01", 8), ref objScrip));
        }
    }
}
