/*
 * Drives the DCE scrip master, strike list and touchline store from end to end. Records are
 * written through the file class's stream into the master file. The data-info class then loads
 * that file, and the tests look records up by FT code and exchange symbol. The file class is
 * fetched through GetObj_CGetDCEScripFromFile, and its stream is truncated with SetLength(0)
 * before each batch of writes and flushed after it, so a test reads only the records it wrote.
 * Touchlines need no file: additional info is stored first, and the touchline read back carries
 * figures from both.
 */
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;
using TickerPlant_DCE;
using Xunit;

namespace Tests.DCE
{
    public class DCETests
    {
        /// <summary>
        /// Copies the ASCII string into a zero-filled buffer of the given length, so "CORN" in 21
        /// bytes is 4 letters followed by 17 nulls; a string longer than the buffer makes GetBytes
        /// throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nLength)
        {
            byte[] bt = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        private static tagInfoFeedMsgHeader Header()
        {
            return new tagInfoFeedMsgHeader { SegmentId = 57, InstrumentType = 1, MsgCode = 1, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// Builds a master record with segment 57, option type "XX", expiry 1900 and session 1,
        /// which are the expiry and session the strike test asks for. The text goes into the
        /// detail's existing byte arrays rather than new ones, so each string must fit the width
        /// those arrays already have.
        /// </summary>
        private static CTickerPlantDCEScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strExchangeSymbol, short f_nRealTime)
        {
            CTickerPlantDCEScripInfo obj = new CTickerPlantDCEScripInfo();
            obj.m_objTickerPlantMsgHeader.m_nSegmentId = 57;
            obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            CTickerPlantDCEScripDetail objDetail = obj.m_objTickerPlantDCEScripDetail;
            objDetail.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol, 0, f_strSymbol.Length, objDetail.m_btSymbol, 0);
            Encoding.ASCII.GetBytes(f_strExchangeSymbol, 0, f_strExchangeSymbol.Length, objDetail.m_btExchangeSymbol, 0);
            Encoding.ASCII.GetBytes("XX", 0, 2, objDetail.m_btOptionType, 0);
            Encoding.ASCII.GetBytes("10 MT", 0, 5, objDetail.m_btTradingUnit, 0);
            objDetail.m_nExpiryDate = 1900;
            objDetail.m_nSessionIndicator = 1;
            objDetail.m_nRealTimeProcessFlag = f_nRealTime;
            return obj;
        }

        [Fact]
        public void ScripMasterWrittenThroughFileClassIsLoadedAndLookedUpByCodeAndExchangeSymbol()
        {
            // The data-info class checks for the file under the start-up path and reads it through
            // the file class's stream, each spelt as the code spells it.
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strDir + "\\DCEFAOScripMaster.dat", "");

            CGetDCEScripFromFile objFile = CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile();
            // Truncating first drops records left by an earlier test; the number passed with each
            // write below is the record number that lookups report back (2 for CORN).
            objFile.l_ReadFileDCE.SetLength(0);
            objFile.WriteStructureFromFileStream(1, Scrip(51, "SOYBEAN", "F:A\\N24", 1));
            objFile.WriteStructureFromFileStream(2, Scrip(52, "CORN", "F:C\\N24", 1));
            // A record the feed marks as not real-time is read but never indexed.
            objFile.WriteStructureFromFileStream(3, Scrip(53, "EGG", "F:JD\\N24", 0));
            // Flushing pushes the buffered records to disk before the data-info class opens the
            // file itself.
            objFile.l_ReadFileDCE.Flush();

            CDCEDataInfo objDataInfo = new CDCEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseDCEScripMasterFileInfo("DCEFAOScripMaster.dat"));

            CTickerPlantDCEScripInfo objRead = new CTickerPlantDCEScripInfo();
            // The key is zero-padded to 21 bytes, as every exchange-symbol key in these tests is.
            Assert.Equal(0, objDataInfo.GetDCEFAOScripInfo(52, Bytes("F:C\\N24", 21), objRead));
            Assert.Equal("CORN", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantDCEScripDetail.m_btSymbol));
            Assert.Equal("10 MT", CCommonFunctions.RemoveTrailingNullChar(objRead.m_objTickerPlantDCEScripDetail.m_btTradingUnit));
            Assert.Equal(2, objRead.m_objTickerPlantDCEScripDetail.m_nRecordNo);

            Assert.Equal(-1, objDataInfo.GetDCEFAOScripInfo(53, Bytes("F:JD\\N24", 21), new CTickerPlantDCEScripInfo()));
            // Code 52 with the exchange symbol of record 1 fails, so the lookup is keyed on the
            // pair and not on either half alone.
            Assert.Equal(-1, objDataInfo.GetDCEFAOScripInfo(52, Bytes("F:A\\N24", 21), new CTickerPlantDCEScripInfo()));
        }

        [Fact]
        public void StrikeListNamesAStrikeSharedByContractsOfTheMonthOnce()
        {
            string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strDir + "\\DCEFAOScripMaster.dat", "");

            CGetDCEScripFromFile objFile = CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile();
            objFile.l_ReadFileDCE.SetLength(0);
            // Two contracts share strike 3000 under different exchange symbols; the third has
            // 3100.
            string[] strExchangeSymbols = { "O:M\\N24-C-3000", "O:M\\N24W-C-3000", "O:M\\N24-C-3100" };
            int[] nStrikes = { 3000, 3000, 3100 };
            for (int nIndex = 0; nIndex < 3; nIndex++)
            {
                CTickerPlantDCEScripInfo objCall = Scrip(61, "SOYMEAL", strExchangeSymbols[nIndex], 1);
                // Overwrites the two bytes Scrip set to "XX", turning each record into the "CA"
                // option type the strike query asks for.
                Encoding.ASCII.GetBytes("CA", 0, 2, objCall.m_objTickerPlantDCEScripDetail.m_btOptionType, 0);
                objCall.m_objTickerPlantDCEScripDetail.m_nStrikePrice = nStrikes[nIndex];
                objFile.WriteStructureFromFileStream(nIndex + 1, objCall);
            }
            objFile.l_ReadFileDCE.Flush();

            CDCEDataInfo objDataInfo = new CDCEDataInfo();
            Assert.Equal(0, objDataInfo.InitialiseDCEScripMasterFileInfo("DCEFAOScripMaster.dat"));

            ArrayList objStrikes = new ArrayList();
            // Symbol, instrument name, option type, session 1 and expiry 1900 all match the
            // records built above; the strikes come back as text with four decimals.
            Assert.Equal(0, objDataInfo.GetDCEFAOStrikePrice("SOYMEAL", "OPTION", "CA", 1, 1900, ref objStrikes));
            // Sorting makes the check independent of the order in which the strikes were
            // collected.
            objStrikes.Sort();
            Assert.Equal(new object[] { "3000.0000", "3100.0000" }, objStrikes.ToArray());
        }

        [Fact]
        public void MissingMasterFileLoadsNothingAndAPartialRecordFailsTheSizeCheck()
        {
            CDCEDataInfo objDataInfo = new CDCEDataInfo();
            // A master file that does not exist still initialises with 0, but it leaves nothing to
            // look up.
            Assert.Equal(0, objDataInfo.InitialiseDCEScripMasterFileInfo("DCETestMissing.dat"));
            Assert.Equal(-1, objDataInfo.GetDCEFAOScripInfo(51, Bytes("F:A\\N24", 21), new CTickerPlantDCEScripInfo()));

            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedDCEScripInfo));
            // A length that is a whole number of records passes: four records gives 0, while three
            // bytes short of four gives -1.
            Assert.Equal(0, objDataInfo.CheckDCEFAOFileSizeIntegrity(4 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckDCEFAOFileSizeIntegrity(4 * nRecord - 3));
        }

        [Fact]
        public void TouchlineCarriesThePreviousSessionFiguresAndIsReadBackByExchangeSymbol()
        {
            CDCEDataInfo objDataInfo = new CDCEDataInfo();
            tagInfoFeedDCEAdditionalInfo stAdditional = new tagInfoFeedDCEAdditionalInfo
            {
                InfoFeedMsgHeader = Header(), FTCode = 51, Symbol = Bytes("SOYBEAN", 21), ExchangeSymbol = Bytes("F:A\\N24", 21),
                OptionType = Bytes("XX", 3), PreviousHighRate = 4550, PrevOpenInterest = 61000
            };
            // Additional info is converted and stored before the touchline, so the touchline read
            // back carries the previous-session figures (4550 and 61000) alongside its own.
            CTickerPlantDCEAdditionalInfo objAdditional = new CTickerPlantDCEAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddDCEAdditionalInfo(objAdditional));

            tagInfoFeedDCETouchline st = new tagInfoFeedDCETouchline
            {
                InfoFeedMsgHeader = Header(), FTCode = 51, Symbol = Bytes("SOYBEAN", 21), ExchangeSymbol = Bytes("F:A\\N24", 21),
                OptionType = Bytes("XX", 3), LastTradedRate = 4512, BidRate = 4511, Value = 1.5e9,
                InfoFeedDCEOHLC = new tagInfoFeedDCEOHLC { HighRate = 4530, LowRate = 4470 }
            };
            CTickerPlantDCETouchline objTouchline = new CTickerPlantDCETouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateDCEFAOTouchlineInfo(objTouchline));

            CTickerPlantDCETouchline objRead = new CTickerPlantDCETouchline();
            Assert.Equal(0, objDataInfo.GetDCEFAOTouchlineInfo(51, Bytes("F:A\\N24", 21), objRead));
            Assert.Equal(4512, objRead.m_nLastTradedRate);
            Assert.Equal(4511, objRead.m_nBidRate);
            Assert.Equal(1.5e9, objRead.m_nValue);
            Assert.Equal(4530, objRead.m_objTickerPlantDCEOHLC.m_nHighRate);
            Assert.Equal(4550, objRead.m_nPreviousHighRate);
            Assert.Equal(61000, objRead.m_nPrevOpenInterest);

            // The same FT code with another exchange symbol is not found.
            Assert.Equal(-1, objDataInfo.GetDCEFAOTouchlineInfo(51, Bytes("F:A\\U24", 21), new CTickerPlantDCETouchline()));
            // Deleting removes the entry, so the lookup that just succeeded now answers -1.
            Assert.Equal(0, objDataInfo.DeleteDCEFAOTouchlineInfo(51, Bytes("F:A\\N24", 21)));
            Assert.Equal(-1, objDataInfo.GetDCEFAOTouchlineInfo(51, Bytes("F:A\\N24", 21), new CTickerPlantDCETouchline()));
        }
    }
}
