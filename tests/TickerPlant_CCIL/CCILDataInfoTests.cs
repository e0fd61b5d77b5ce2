/*
 * Drives CCCILDataInfo through the CCIL touchline kinds, CROMS, CALL, CBLO and call money, by
 * filling the feed structs and converting them to their classes. Each converted record is stored,
 * read back by its key fields, updated or deleted. Further tests check the whole-record size
 * checks, an incremental master load of an absent file, rejection of code 0, and an incremental
 * call master update that goes through a dBase master table. The last test checks copying a call
 * scrip. Each test makes its own CCCILDataInfo, except the table test, which also opens a shared
 * data layer and deletes its table afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_CCIL;
using Xunit;

namespace Tests.CCIL
{
    public class CCILDataInfoTests
    {
        /// <summary>
        /// Zero-pads a string to n bytes. CopyTo throws if the string is longer than n.
        /// </summary>
        static byte[] Pad(string s, int n) { byte[] b = new byte[n]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

        /// <summary>
        /// Every CCIL struct here uses segment 24. The instrument type and message code vary by
        /// kind, and the conversions may set a message code of their own.
        /// </summary>
        static TickerPlant_Common.tagInfoFeedMsgHeader Header(int instrumentType, int msgCode)
        {
            TickerPlant_Common.tagInfoFeedMsgHeader h = new TickerPlant_Common.tagInfoFeedMsgHeader();
            h.SegmentId = 24;
            h.InstrumentType = instrumentType;
            h.MsgCode = msgCode;
            h.MsgVersion = new byte[12];
            return h;
        }

        /// <summary>
        /// Depth is derived from the last price: level i buys at ltp - i and sells at ltp + i, with
        /// sell quantity 100 * (i + 1). For ltp 100.25, level 4 buys at 96.25 and sells 500, and
        /// the high trade price is 101.25.
        /// </summary>
        static tagInfoFeedCCILCROMSTouchline Croms(int ftCode, string id, double ltp)
        {
            tagInfoFeedCCILCROMSTouchline st = new tagInfoFeedCCILCROMSTouchline();
            st.InfoFeedMsgHeader = Header(8, 28);
            st.FTCode = ftCode;
            st.InstrumentIdentifier = Pad(id, 21);
            st.REPOIndicator = Pad("SPCL", 5);
            st.SettlementIndicator = Pad("T1XX", 5);
            st.BookIndicator = Pad("RGLR", 5);
            st.MarketIndicator = Pad("CONT", 5);
            st.InstrumentIndicator = Pad("GSXX", 5);
            st.TenorIdentifier = Pad("1D", 31);
            st.LastTradePrice = ltp;
            st.LastTradeYieldRate = 6.25;
            st.LastTradedTimeStamp = 777;
            st.InfoFeedCCILCROMSTradeOHLC.HighTradePrice = ltp + 1;
            st.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = Pad("BOTH", 5);
            // Both arrays get exactly five entries, one per depth level the loop fills.
            st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive = new tagInfoFeedCCILCROMSBuyBestFive[5];
            st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive = new tagInfoFeedCCILCROMSSellBestFive[5];
            for (int i = 0; i < 5; i++)
            {
                st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyPrice = ltp - i;
                // 10.0 keeps the division in floating point, giving 6.0, 5.9, 5.8 and so on;
                // integer i / 10 would be 0 for every level.
                st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[i].BuyRepoRate = 6.0 - i / 10.0;
                st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellPrice = ltp + i;
                st.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[i].SellQuantity = 100 * (i + 1);
            }
            return st;
        }

        [Fact]
        public void CromsTouchline_FiveLevelsStoredAndReadBackByKey_UpdatedInPlace_DeletedIsGone()
        {
            CCCILDataInfo info = new CCCILDataInfo();
            CTickerPlantCCILCROMSTouchline tl = new CTickerPlantCCILCROMSTouchline();
            Assert.Equal(0, info.ConvertStructToClassInfo(Croms(501, "IN0020210012", 99.5), tl));
            Assert.Equal(0, info.AddorUpdateCCILCROMSTouchlineInfo(tl));
            // The same object is refilled with 100.25, and UpdateCCILCROMSTouchlineInfo replaces
            // the stored record under the same key.
            Assert.Equal(0, info.ConvertStructToClassInfo(Croms(501, "IN0020210012", 100.25), tl));
            Assert.Equal(0, info.UpdateCCILCROMSTouchlineInfo(tl));

            CTickerPlantCCILCROMSTouchline back = new CTickerPlantCCILCROMSTouchline();
            // The key is code, instrument identifier, REPO indicator, settlement indicator and
            // instrument indicator. Book, market and tenor are not part of it.
            Assert.Equal(0, info.GetCCILCROMSTouchlineInfo(501, Pad("IN0020210012", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));
            Assert.Equal(100.25, back.m_nLastTradePrice);
            Assert.Equal(101.25, back.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice);
            // The struct's LastTradedTimeStamp of 777 comes back as the header's message
            // timestamp.
            Assert.Equal(777, back.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
            Assert.Equal("1D", TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(back.m_btTenorIdentifier));
            Assert.Equal(96.25, back.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[4].m_nBuyPrice);
            Assert.Equal(500, back.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[4].m_nSellQuantity);

            Assert.Equal(0, info.DeleteCCILCROMSTouchlineInfo(501, Pad("IN0020210012", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5)));
            Assert.Equal(-1, info.GetCCILCROMSTouchlineInfo(501, Pad("IN0020210012", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));
            // Deleting again finds nothing and returns -1.
            Assert.Equal(-1, info.DeleteCCILCROMSTouchlineInfo(501, Pad("IN0020210012", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5)));
        }

        [Fact]
        public void CromsWithoutDepth_TakesCode25AndBestLevelOnly_FlagOffCopiesNothing()
        {
            CCCILDataInfo info = new CCCILDataInfo();
            CTickerPlantCCILCROMSTouchline tl = new CTickerPlantCCILCROMSTouchline();
            // Level 1 is preset to 42 to show whether the conversion overwrites levels other than
            // the best.
            tl.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[1].m_nBuyPrice = 42;

            // With false nothing is copied: the code stays 0 instead of 7.
            Assert.Equal(0, info.ConvertStructToClassInfo(Croms(7, "X", 90), tl, false));
            Assert.Equal(0, tl.m_nFTCode);

            // With true the message code becomes 25, not the 28 in the header. Level 0 gets 90
            // (ltp - 0), while level 1 keeps 42, so only the best level is copied.
            Assert.Equal(0, info.ConvertStructToClassInfo(Croms(7, "X", 90), tl, true));
            Assert.Equal(25, tl.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(90, tl.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyPrice);
            Assert.Equal(42, tl.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[1].m_nBuyPrice);
        }

        [Fact]
        public void CromsLookups_UnknownCodeNotFound_CleanUpEmptiesTheStore()
        {
            CCCILDataInfo info = new CCCILDataInfo();
            CTickerPlantCCILCROMSTouchline tl = new CTickerPlantCCILCROMSTouchline();
            info.ConvertStructToClassInfo(Croms(610, "IN0099", 98), tl);
            Assert.Equal(0, info.AddorUpdateCCILCROMSTouchlineInfo(tl));

            CTickerPlantCCILCROMSTouchline back = new CTickerPlantCCILCROMSTouchline();
            // A different code, or a different REPO indicator (FREE for SPCL), misses the record;
            // only the exact key returns 0.
            Assert.Equal(-1, info.GetCCILCROMSTouchlineInfo(611, Pad("IN0099", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));
            Assert.Equal(-1, info.GetCCILCROMSTouchlineInfo(610, Pad("IN0099", 21), Pad("FREE", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));
            Assert.Equal(0, info.GetCCILCROMSTouchlineInfo(610, Pad("IN0099", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));

            // After CleanUp the same exact key misses as well, so the store is empty.
            info.CleanUp();
            Assert.Equal(-1, info.GetCCILCROMSTouchlineInfo(610, Pad("IN0099", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), back));
        }

        [Fact]
        public void CallTouchline_StoredAndReadBackBySymbol_UnknownSymbolNotFound()
        {
            // Instrument type 5 with message code 15; the conversion sets code 13 in its place.
            tagInfoFeedCCILCALLTouchline st = new tagInfoFeedCCILCALLTouchline();
            st.InfoFeedMsgHeader = Header(5, 15);
            st.FTCode = 301;
            st.CCILSymbol = Pad("CALL", 5);
            st.LastYieldRate = 6.55;
            st.Volume = 12000;
            st.InfoFeedCCILCALLOHLC.LowYieldRate = 6.1;

            CCCILDataInfo info = new CCCILDataInfo();
            CTickerPlantCCILCALLTouchline tl = new CTickerPlantCCILCALLTouchline();
            Assert.Equal(0, info.ConvertStructToClass(st, tl));
            Assert.Equal(13, tl.m_objTickerPlantMsgHeader.m_nMsgCode);
            Assert.Equal(0, info.AddorUpdateCCILCALLTouchlineInfo(tl));

            CTickerPlantCCILCALLTouchline back = new CTickerPlantCCILCALLTouchline();
            // The CALL key is just the code and the 5-byte symbol.
            Assert.Equal(0, info.GetCCILCALLTouchlineInfo(301, Pad("CALL", 5), back));
            Assert.Equal(6.55, back.m_nLastYieldRate);
            Assert.Equal(12000, back.m_nVolume);
            Assert.Equal(6.1, back.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate);

            Assert.Equal(-1, info.GetCCILCALLTouchlineInfo(301, Pad("TERM", 5), back));
            // The delete takes an output object too. The second delete returns -1 because the
            // record is gone.
            Assert.Equal(0, info.DeleteCCILCALLTouchlineInfo(301, Pad("CALL", 5), back));
            Assert.Equal(-1, info.DeleteCCILCALLTouchlineInfo(301, Pad("CALL", 5), back));
        }

        [Fact]
        public void CbloTouchline_LendBorrowLevelsReadBackByCbloIdAndSettlement()
        {
            tagInfoFeedCCILCBLOTouchline st = new tagInfoFeedCCILCBLOTouchline();
            st.InfoFeedMsgHeader = Header(3, 10);
            st.FTCode = 401;
            st.CBLOID = Pad("CBLO0101", 12);
            st.MarketType = Pad("NORM", 5);
            st.BookIndicator = Pad("RGLR", 5);
            st.SettlementIndicator = Pad("T0XX", 5);
            st.InfoFeedCCILCBLOMarketByYield.LendBorrowIndicator = Pad("LB", 5);
            // Only level 4 of the five is set, so reading it back checks that the whole array is
            // copied, not just the best level.
            st.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive = new tagInfoFeedCCILCBLOBestFive[5];
            st.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[4].BestBorrowYieldRate = 5.75;
            st.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[4].BestLendCount = 3;

            CCCILDataInfo info = new CCCILDataInfo();
            CTickerPlantCCILCBLOTouchline tl = new CTickerPlantCCILCBLOTouchline();
            Assert.Equal(0, info.ConvertStructToClass(st, tl));
            Assert.Equal(0, info.AddOrUpdateCCILCBLOTouchlineInfo(tl));

            CTickerPlantCCILCBLOTouchline back = new CTickerPlantCCILCBLOTouchline();
            // The key is code, 12-byte CBLO id and settlement indicator; T1XX in place of T0XX
            // misses.
            Assert.Equal(0, info.GetCCILCBLOTouchlineInfo(401, Pad("CBLO0101", 12), Pad("T0XX", 5), back));
            Assert.Equal(5.75, back.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[4].m_nBestBorrowYieldRate);
            Assert.Equal(3, back.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[4].m_nBestLendCount);
            Assert.Equal(-1, info.GetCCILCBLOTouchlineInfo(401, Pad("CBLO0101", 12), Pad("T1XX", 5), back));
        }

        [Fact]
        public void ScripMasterFiles_WholeRecordsOnly_MissingFileLoadsNothing_ZeroCodeRejected()
        {
            CCCILDataInfo info = new CCCILDataInfo();
            int nCroms = Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSScripInfo));
            int nCall = Marshal.SizeOf(typeof(tagInfoFeedCCILCALLScripInfo));
            // The size checks take a long. Three whole CROMS records pass and one byte fewer
            // fails; four whole CALL records pass and three extra bytes fail.
            Assert.Equal(0, info.CheckCCILCROMSFileSizeIntegrity(3L * nCroms));
            Assert.Equal(-1, info.CheckCCILCROMSFileSizeIntegrity(3L * nCroms - 1));
            Assert.Equal(0, info.CheckCCILCALLScripFileSizeIntegrity(4L * nCall));
            Assert.Equal(-1, info.CheckCCILCALLScripFileSizeIntegrity(4L * nCall + 3));

            // A fresh GUID makes a name no earlier run has created. Loading it returns 0 but
            // leaves the temporary last-update times at 0, since nothing was read.
            string name = "ccil_croms_missing_" + Guid.NewGuid().ToString("N") + ".dat";
            Assert.Equal(0, info.UpdateScripMasterIncrementalFileInfo(name));
            Assert.Equal(0, info.GetCCILCROMSTempMaxLastUpdateTime());
            Assert.Equal(0, info.GetCCILCROMSTempMinLastUpdateTime());

            // nExist starts at 1 so the assertion can see it reset to 0 when code 0 is rejected
            // with -1.
            short nExist = 1;
            CTickerPlantCCILCROMSScripInfo scrip = new CTickerPlantCCILCROMSScripInfo();
            Assert.Equal(-1, info.GetCCILCROMSScrip(0, Pad("IN0099", 21), Pad("SPCL", 5), Pad("T1XX", 5), Pad("GSXX", 5), ref nExist, ref scrip));
            Assert.Equal(0, nExist);
        }

        // A call master update: a record of another instrument type after a call record is passed
        // over, not taken as the call record again.
        [Fact]
        public void CallMasterUpdate_RecordOfOtherTypeAfterCallRecord_StoredOnce()
        {
            // The column list gives each column a name, a type letter and sizes; these columns
            // receive the call master records.
            Tests.OleDb.MasterTable.OpenDataLayer();
            Tests.OleDb.MasterTable.Write("CCILCALLScripMaster", "nSegId N 5 0, nMsgCat N 5 0, nInstType N 5 0, nMsgCode N 5 0, " +
                "nMsgTime N 10 0, sMsgVer C 12 0, nMsgLen N 5 0, nFTCode N 10 0, sCCILSymbl C 5 0, nPrcMulti N 10 0, " +
                "nLstUpdTim N 10 0, nCreatTim N 10 0");
            try
            {
                // Two records are marshalled back to back in one buffer at offsets 0 and nRecord.
                // The first has instrument type 5 and code 3101; the second has type 7 and code
                // 3102, with the same symbol and time.
                int nRecord = Marshal.SizeOf(typeof(tagInfoFeedCCILCALLScripInfo));
                byte[] btFile = new byte[2 * nRecord];
                for (int i = 0; i < 2; i++)
                {
                    tagInfoFeedCCILCALLScripInfo st = new tagInfoFeedCCILCALLScripInfo();
                    st.InfoFeedMsgHeader = Header(i == 0 ? 5 : 7, 0);
                    st.ScripDetail.FTCode = 3101 + i;
                    st.ScripDetail.CCILSymbol = Pad("CALL", 5);
                    st.ScripDetail.PriceMultiplier = 1;
                    st.ScripDetail.LastUpdateTime = 500;
                    IntPtr ptr = Marshal.AllocCoTaskMem(nRecord);
                    Marshal.StructureToPtr(st, ptr, false);
                    Marshal.Copy(ptr, btFile, i * nRecord, nRecord);
                    Marshal.FreeCoTaskMem(ptr);
                }
                // The download file is placed in the table's folder under the name the update is
                // given.
                System.IO.File.WriteAllBytes(Tests.OleDb.MasterTable.FOLDER + "\\CCILCALLDownload.dat", btFile);

                CCCILDataInfo info = new CCCILDataInfo();
                Assert.Equal(0, info.UpdateCCILCALLScripMasterIncrementalFileInfo("CCILCALLDownload.dat"));
                // Call scrips are fetched by the portfolio's code symbol. One node means only the
                // type 5 record was stored, and stored once.
                TickerPlant_Common.CTickerPlantPortFolioInfo portfolio = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                Encoding.ASCII.GetBytes("CALL").CopyTo(portfolio.m_btCodeSymbol, 0);
                TickerPlant_Common.CLINKLIST list = new TickerPlant_Common.CLINKLIST();
                Assert.Equal(0, info.GetCCILCALLScripInfo(portfolio, ref list));
                Assert.Equal(1, list.GetNoOfNodes());
            }
            finally
            {
                // The table file is deleted even when an assertion fails, so the next run starts
                // without it.
                System.IO.File.Delete(Tests.OleDb.MasterTable.FOLDER + "\\CCILCALLScripMaster.dbf");
            }
        }

        // A call money touchline without depth still carries both totals of the book.
        [Fact]
        public void CallMoneyWithoutDepth_TakesTotalLendAndBorrowQuantity()
        {
            tagInfoFeedCCILRBINDSCALLMONEYTouchline st = new tagInfoFeedCCILRBINDSCALLMONEYTouchline();
            // The header is type 6, code 6. The deal indicator is six zero bytes. The best-five
            // array has five entries left at zero, so only the totals carry values.
            st.InfoFeedMsgHeader = Header(6, 6);
            st.InstrumentIdentity = Pad("CALL", 21);
            st.InstrumentIndicator = Pad("CALL", 5);
            st.SettlementIndicator = Pad("T0XX", 5);
            st.DealIndicator = Pad("", 6);
            st.InfoFeedCCILRBINDSCALLMONEYMarketByRate.BorrowLendIndicator = Pad("BL", 5);
            st.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive = new tagInfoFeedCCILRBINDSCALLMONEYBestFive[5];
            st.TotalLendQuantity = 2500;
            st.TotalBorrowQuantity = 1500;

            CTickerPlantCCILRBINDSCALLMONEYTouchline tl = new CTickerPlantCCILRBINDSCALLMONEYTouchline();
            // true selects the conversion without depth. Both totals must still come through, each
            // in its own field, borrow 1500 and lend 2500.
            Assert.Equal(0, new CCCILDataInfo().ConvertStructToClassInfo(st, tl, true));
            Assert.Equal(1500, tl.m_nTotalBorrowQuantity);
            Assert.Equal(2500, tl.m_nTotalLendQuantity);
        }

        // A copy of a call scrip takes its market lot and record number with the rest of its detail.
        [Fact]
        public void CallScripCopy_TakesMarketLotAndRecordNumber()
        {
            CTickerPlantCCILCALLScripInfo scrip = new CTickerPlantCCILCALLScripInfo();
            scrip.m_objCCILCALLScripDetail.m_nFTCode = 301;
            scrip.m_objCCILCALLScripDetail.m_nMarketLot = 50;
            scrip.m_objCCILCALLScripDetail.m_nRecordNo = 3;
            CTickerPlantCCILCALLScripInfo copy = new CTickerPlantCCILCALLScripInfo();
            // The copy starts empty and CopyFrom fills it from the source's detail, so each value
            // read back came from the source.
            copy.CopyFrom(scrip);
            Assert.Equal(301, copy.m_objCCILCALLScripDetail.m_nFTCode);
            Assert.Equal(50, copy.m_objCCILCALLScripDetail.m_nMarketLot);
            Assert.Equal(3, copy.m_objCCILCALLScripDetail.m_nRecordNo);
        }
    }
}
