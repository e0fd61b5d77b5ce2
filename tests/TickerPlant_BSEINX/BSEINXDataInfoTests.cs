/*
 * Tests CBSEINXDataInfo, whose contract records are keyed by contract token, asset code, symbol,
 * FTCode, instrument name, two numeric parts passed as 0 here, and option type. A market picture
 * merges the 52-week range and previous open interest from an additional record added before it;
 * without one, the stored 52-week high stays 0. Open interest has its own conversion and a lookup
 * taking the key parts in another order. One test writes two rows into the BSEINXScripMaster table
 * through Tests.OleDb.MasterTable and checks the look-up returns the index row. The last test
 * checks the scrip file size against the marshalled record size.
 */
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_BSEINX;
using TickerPlant_Common;
using Xunit;

namespace Tests.BSEINX
{
    public class BSEINXDataInfoTests
    {
        /// <summary>
        /// Zero-fills a buffer of the field's width and copies the ASCII text into its start; text
        /// longer than the size makes GetBytes throw.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Segment 64 and instrument type 1 are used for every header; only the message code
        /// varies.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nMsgCode)
        {
            return new tagInfoFeedMsgHeader { SegmentId = 64, InstrumentType = 1, MsgCode = f_nMsgCode, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// The token is the first key part and the high is chosen per test. AssetCode 7, FTCode 2,
        /// "IDX" and a zeroed 3-byte option type complete the key that the lookups in this file
        /// use.
        /// </summary>
        private static tagInfoFeedBSEINXMarketPictureInfo MarketPicture(int f_nToken, int f_nHigh)
        {
            tagInfoFeedBSEINXMarketPictureInfo st = new tagInfoFeedBSEINXMarketPictureInfo();
            st.InfoFeedMsgHeader = Header(5);
            st.ScripDetail.ContractTokenNo = f_nToken;
            st.ScripDetail.AssetCode = 7;
            st.ScripDetail.AssetSymbol = Bytes("SENSEX", 13);
            st.ScripDetail.FTCode = 2;
            st.ScripDetail.InstrumentName = Bytes("IDX", 7);
            st.ScripDetail.OptionType = new byte[3];
            st.ScripDetail.LastTradeRate = 1240;
            st.ScripDetail.InfoFeedBSEINXOHLC.HighRate = f_nHigh;
            st.ScripDetail.InfoFeedBSEINXOHLC.LowRate = 1100;
            // Five depth levels with only the last buy rate set, which is read back as 1235 from
            // index 4.
            st.ScripDetail.BestBuySell = new tagInfoFeedBSEINXBestBuySell[5];
            st.ScripDetail.BestBuySell[4].BuyRate = 1235;
            return st;
        }

        [Fact]
        public void MarketPictureIsStoredWithItsAdditionalInfoAndReadBack()
        {
            CBSEINXDataInfo objDataInfo = new CBSEINXDataInfo();
            // The additional record uses the same token 500, asset code 7, FTCode 2, symbol,
            // instrument and option type as the picture, so the later add can match it.
            tagInfoFeedBSEINXAdditionalInfo stAdditional = new tagInfoFeedBSEINXAdditionalInfo
            {
                InfoFeedMsgHeader = Header(90044), ContractTokenNo = 500, AssetCode = 7, FTCode = 2,
                AssetSymbol = Bytes("SENSEX", 13), InstrumentName = Bytes("IDX", 7), OptionType = new byte[3],
                Week52HighPrice = 1200, Week52LowPrice = 900, PrevOpenInterest = 33
            };
            CTickerPlantBSEINXAdditionalInfo objAdditional = new CTickerPlantBSEINXAdditionalInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddBSEINXAdditionalInfo(objAdditional));

            CTickerPlantBSEINXMarketPictureInfo objPicture = new CTickerPlantBSEINXMarketPictureInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(MarketPicture(500, 1250), objPicture));
            Assert.Equal(0, objDataInfo.AddorUpdateBSEINXMarketPictureDetail(objPicture));

            CTickerPlantBSEINXMarketPictureInfo objRead = new CTickerPlantBSEINXMarketPictureInfo();
            // Argument order: token, asset code, symbol, FTCode, instrument, two numeric key parts
            // passed as 0, then option type.
            Assert.Equal(0, objDataInfo.GetBSEINXMarketPictureInfo(500, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3], objRead));
            Assert.Equal(1240, objRead.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate);
            Assert.Equal(1235, objRead.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[4].m_nBuyRate);
            // today's high 1250 passes the stored 52-week high 1200; the low 1100 does not pass 900
            Assert.Equal(1250, objRead.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice);
            Assert.Equal(900, objRead.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice);
            // GetPreviousInterest takes the same key and returns the PrevOpenInterest of 33 from
            // the additional record.
            Assert.Equal(33, objDataInfo.GetPreviousInterest(500, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3]));
        }

        [Fact]
        public void UnknownContractIsNotFoundAndCannotBeDeleted()
        {
            CBSEINXDataInfo objDataInfo = new CBSEINXDataInfo();
            CTickerPlantBSEINXMarketPictureInfo objPicture = new CTickerPlantBSEINXMarketPictureInfo();
            // These two results are not asserted; the later read of token 500 shows the picture
            // was stored.
            objDataInfo.ConvertStructToClassInfo(MarketPicture(500, 1250), objPicture);
            objDataInfo.AddorUpdateBSEINXMarketPictureDetail(objPicture);

            // Token 501 differs from the stored 500, so both the read and the delete return -1.
            Assert.Equal(-1, objDataInfo.GetBSEINXMarketPictureInfo(501, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3], new CTickerPlantBSEINXMarketPictureInfo()));
            Assert.Equal(-1, objDataInfo.DeleteBSEINXMarketPictureInfo(501, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3]));
            // An unknown contract gives 0 previous interest, not -1.
            Assert.Equal(0, objDataInfo.GetPreviousInterest(501, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3]));
            // without additional info the 52-week high stays the stored 0
            CTickerPlantBSEINXMarketPictureInfo objRead = new CTickerPlantBSEINXMarketPictureInfo();
            objDataInfo.GetBSEINXMarketPictureInfo(500, 7, Bytes("SENSEX", 13), 2, Bytes("IDX", 7), 0, 0, new byte[3], objRead);
            Assert.Equal(0, objRead.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice);
        }

        [Fact]
        public void OpenInterestBroadcastIsStoredAndReadBack()
        {
            CBSEINXDataInfo objDataInfo = new CBSEINXDataInfo();
            tagInfoFeedBSEINXOpenInterestBroadCastInfo st = new tagInfoFeedBSEINXOpenInterestBroadCastInfo();
            st.InfoFeedMsgHeader = Header(8);
            // The key fields sit inside the nested OpenInterestBroadCast struct rather than at the
            // top level.
            st.OpenInterestBroadCast.ContractTokenNo = 500;
            st.OpenInterestBroadCast.FTCode = 2;
            st.OpenInterestBroadCast.AssetCode = 7;
            st.OpenInterestBroadCast.OptionType = new byte[3];
            st.OpenInterestBroadCast.AssetSymbol = Bytes("SENSEX", 13);
            st.OpenInterestBroadCast.InstrumentName = Bytes("IDX", 7);
            st.OpenInterestBroadCast.OpenInterestQty = 4000;
            // A negative change keeps its sign and is read back as -25.
            st.OpenInterestBroadCast.OpenInterestchg = -25;
            CTickerPlantBSEINXOpenInterestInfo objOI = new CTickerPlantBSEINXOpenInterestInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClass(st, objOI));
            Assert.Equal(0, objDataInfo.AddOrUpdateBSEINXOpenInterestInfo(objOI));

            CTickerPlantBSEINXOpenInterestInfo objRead = new CTickerPlantBSEINXOpenInterestInfo();
            // This lookup takes FTCode first, then asset code, option type, instrument, symbol and
            // two zeros. It takes no contract token, and its order differs from
            // GetBSEINXMarketPictureInfo.
            Assert.Equal(0, objDataInfo.GetBSEINXOpenInterestInfo(2, 7, new byte[3], Bytes("IDX", 7), Bytes("SENSEX", 13), 0, 0, objRead));
            Assert.Equal(4000, objRead.m_nOpenInterestQty);
            Assert.Equal(-25, objRead.m_nOpenInterestChg);
            // Changing only FTCode from 2 to 3 makes the lookup miss.
            Assert.Equal(-1, objDataInfo.GetBSEINXOpenInterestInfo(3, 7, new byte[3], Bytes("IDX", 7), Bytes("SENSEX", 13), 0, 0, new CTickerPlantBSEINXOpenInterestInfo()));
        }

        /// <summary>
        /// Lists 41 fields, the first 30 typed N and the last 11 typed C, in the order Scrip fills
        /// its row.
        /// </summary>
        private const string SCRIP_FIELDS = "nInstype N 5 0, nFtcode N 10 0, nConttokno N 10 0, nAsetcode N 10 0, nPrdctid N 10 0, " +
            "nExpdate N 10 0, nStrikepr N 10 0, nBaseprice N 10 0, nQuotqty N 10 0, nCapgrpid N 10 0, nSsdinstid N 10 0, nPartid N 10 0, " +
            "nTradlot N 10 0, nNrmcontno N 10 0, nFrmncntno N 10 0, nCnstdtti N 10 0, nCnenddttm N 10 0, nDelstst N 10 0, nDelenddt N 10 0, " +
            "nMatdttm N 10 0, nLotnum N 10 0, nLotden N 10 0, nDeclocat N 10 0, nDelweight N 10 0, nConmonth N 10 0, nDlconsize N 10 0, " +
            "nCmpinstty N 10 0, nTicksize N 10 0, nCretime N 10 0, nLut N 10 0, sInstname C 6 0, sAsetsymb C 12 0, sOpttype C 2 0, " +
            "sAssetcls C 10 0, sUndrlgast C 10 0, sUngastgrp C 10 0, sAstdesc C 20 0, sQuotunit C 5 0, sConname C 20 0, sTradcurr C 3 0, sDelunit C 5 0";

        /// <summary>
        /// Builds one 41-value row: 0 for each N field and an empty string for each C field. It
        /// then sets nInstype to 1, nFtcode, nConttokno and nAsetcode to 7 at positions 0 to 3, and
        /// sInstname and sAsetsymb at 30 and 31.
        /// </summary>
        private static object[] Scrip(int f_nToken, int f_nFTCode, string f_strSymbol, string f_strInstrument)
        {
            object[] arrRecord = new object[41];
            for (int nField = 0; nField < 41; nField++)
            {
                arrRecord[nField] = nField < 30 ? (object)0 : "";
            }
            arrRecord[0] = 1; arrRecord[1] = f_nFTCode; arrRecord[2] = f_nToken; arrRecord[3] = 7;
            arrRecord[30] = f_strInstrument; arrRecord[31] = f_strSymbol;
            return arrRecord;
        }

        // An index contract's look-up (as its touchline's) gives that contract, not the master's FX row read after it.
        [Fact]
        public void IndexContractIsLookedUpWithoutTheMastersFXRows()
        {
            Tests.OleDb.MasterTable.OpenDataLayer();
            // After this the table holds two rows: token 500 with FTCode 2 and instrument "INDEX",
            // and token 600 with FTCode 3 and "FX".
            Tests.OleDb.MasterTable.Write("BSEINXScripMaster", SCRIP_FIELDS, Scrip(500, 2, "SENSEX", "INDEX"), Scrip(600, 3, "USDINR", "FX"));
            CTickerPlantBSEINXScripInfo objScrip = new CTickerPlantBSEINXScripInfo();
            // The key is token 500, asset code 7, FTCode 2 and the 7-byte "INDEX" name, which
            // match only the first row. FTCode and token come back as 2 and 500, not the FX row's
            // 3 and 600.
            Assert.Equal(0, new CBSEINXDataInfo().GetBSEINXScripInfo(500, 7, Bytes("SENSEX", 13), 2, Bytes("INDEX", 7), 0, 0, new byte[3], objScrip));
            Assert.Equal(2, objScrip.m_objTickerPlantBSEINXScripDetail.m_nFTCode);
            Assert.Equal(500, objScrip.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo);
        }

        [Fact]
        public void ScripMasterFileMustHoldWholeRecords()
        {
            CBSEINXDataInfo objDataInfo = new CBSEINXDataInfo();
            // With record size r, a length of 3r passes, and 3r − 1, one byte short of three
            // records, returns -1.
            long nRecord = Marshal.SizeOf(typeof(tagInfoFeedBSEINXScripInfo));
            Assert.Equal(0, objDataInfo.CheckFileSizeIntegrityBSEINXScrip(3 * nRecord));
            Assert.Equal(-1, objDataInfo.CheckFileSizeIntegrityBSEINXScrip(3 * nRecord - 1));
        }
    }
}
