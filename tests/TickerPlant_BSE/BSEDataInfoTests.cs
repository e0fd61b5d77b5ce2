/*
 * Exercises CBSEDataInfo, an in-memory store for one segment's broadcast records. Each test builds
 * a wire struct, turns it into a class object with ConvertStructToClassInfo, adds it with an Add
 * or AddorUpdate call, and reads it back with a Get call keyed by codes set in the struct. The
 * market-picture tests add the additional record first, because the 52-week figures and ISIN read
 * back come from it, merged with the day's high and low. The last test writes marshalled scrip
 * records to a temp file and checks only the size check on the file's length.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_BSE;
using TickerPlant_Common;
using Xunit;

namespace Tests.BSE
{
    public class BSEDataInfoTests
    {
        /// <summary>
        /// Copies the ASCII bytes of the text into a zero-filled buffer of the width the struct
        /// field expects, so "A" with size 3 becomes 'A', 0, 0. Text longer than the size makes
        /// GetBytes throw ArgumentException.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Only the message code changes between records. Segment 3 and instrument type 1 are the
        /// same for every header, and MsgVersion gets a 12-byte buffer so the array is not null.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nMsgCode)
        {
            return new tagInfoFeedMsgHeader { SegmentId = 3, InstrumentType = 1, MsgCode = f_nMsgCode, MsgVersion = new byte[12] };
        }

        /// <summary>
        /// FTCode is the store key and the day high is chosen by each test, so a test can put it
        /// above or below the stored 52-week high.
        /// </summary>
        private static tagInfoFeedBSEEQMarketPictureInfo MarketPicture(int f_nFTCode, int f_nHigh)
        {
            tagInfoFeedBSEEQMarketPictureInfo st = new tagInfoFeedBSEEQMarketPictureInfo();
            st.InfoFeedMsgHeader = Header(1);
            st.MarketPictureDetail.FTCode = f_nFTCode;
            st.MarketPictureDetail.ScripCode = 500325;
            st.MarketPictureDetail.ScripId = Bytes("RELIANCE", 13);
            st.MarketPictureDetail.GroupName = Bytes("A", 3);
            st.MarketPictureDetail.LastTradeRate = 245000;
            st.MarketPictureDetail.InfoFeedBSEOHLC.HighRate = f_nHigh;
            st.MarketPictureDetail.InfoFeedBSEOHLC.LowRate = 240000;
            // All five depth levels exist, but only the last buy rate is set, so reading 244900
            // back from index 4 shows the whole array is carried through conversion.
            st.MarketPictureDetail.BestBuySell = new tagInfoFeedBSEEQBestBuySell[5];
            st.MarketPictureDetail.BestBuySell[4].BuyRate = 244900;
            return st;
        }

        /// <summary>
        /// Both calls must return 0, so a failure in this setup stops the test before its own
        /// checks.
        /// </summary>
        private static CBSEDataInfo WithAdditionalInfo(int f_nFTCode, int f_nWeek52High, int f_nWeek52Low)
        {
            CBSEDataInfo objDataInfo = new CBSEDataInfo();
            tagInfoFeedBSEEQAdditionalInfo st = new tagInfoFeedBSEEQAdditionalInfo
            {
                InfoFeedMsgHeader = Header(90000), FTCode = f_nFTCode, ScripCode = 500325, ScripId = Bytes("RELIANCE", 13),
                GroupName = Bytes("A", 3), ISIN = Bytes("INE002A01018", 21), NextCorpType = new byte[26],
                Week52HighPrice = f_nWeek52High, Week52LowPrice = f_nWeek52Low, MarketLot = 1
            };
            CTickerPlantBSEEQAdditional objAdditional = new CTickerPlantBSEEQAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objAdditional));
            Assert.Equal(0, objDataInfo.AddBSEEQAdditionalInfo(objAdditional));
            return objDataInfo;
        }

        [Fact]
        public void MarketPictureIsStoredWithItsAdditionalInfoAndReadBack()
        {
            CBSEDataInfo objDataInfo = WithAdditionalInfo(101, 250000, 200000);
            CTickerPlantBSEEQMarketPictureInfo objPicture = new CTickerPlantBSEEQMarketPictureInfo();
            // The picture uses FTCode 101, the same as the additional record, so the add can find
            // that record and merge its 52-week and ISIN values.
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(MarketPicture(101, 251000), objPicture));
            Assert.Equal(0, objDataInfo.AddorUpdateBSEEQMarketPictureDetail(objPicture));

            short nExist = 0;
            CTickerPlantBSEEQMarketPictureInfo objRead = new CTickerPlantBSEEQMarketPictureInfo();
            Assert.Equal(0, objDataInfo.GetBSEEQMarketPictureRecord(101, ref nExist, objRead));
            Assert.Equal((short)EnumBSEValidity.ACTIVE, nExist);
            CTickerPlantBSEEQMarketPictureDetail objDetail = objRead.m_objTickerPlantBSEEQMarketPictureDetail;
            Assert.Equal(245000, objDetail.m_nLastTradeRate);
            Assert.Equal(244900, objDetail.m_objTickerPlantBSEEQBestBuySell[4].m_nBuyRate);
            // The picture struct has no ISIN field set; it arrives through the additional record,
            // and RemoveTrailingNullChar drops the zero padding of the 21-byte field.
            Assert.Equal("INE002A01018", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btISIN));
            // today's high 251000 passes the stored 52-week high 250000; the low 240000 does not pass 200000
            Assert.Equal(251000, objDetail.m_nWeek52HighPrice);
            Assert.Equal(200000, objDetail.m_nWeek52LowPrice);
        }

        [Fact]
        public void UnknownScripCodeIsNotFoundAndCannotBeDeleted()
        {
            CBSEDataInfo objDataInfo = WithAdditionalInfo(101, 250000, 200000);
            CTickerPlantBSEEQMarketPictureInfo objPicture = new CTickerPlantBSEEQMarketPictureInfo();
            objDataInfo.ConvertStructToClassInfo(MarketPicture(101, 251000), objPicture);
            objDataInfo.AddorUpdateBSEEQMarketPictureDetail(objPicture);

            // nExist is set before each call, so the INACTIVE read afterwards is what that call
            // wrote for code 102, which was never added.
            short nExist = 1;
            objDataInfo.GetBSEEQMarketPictureRecord(102, ref nExist, new CTickerPlantBSEEQMarketPictureInfo());
            Assert.Equal((short)EnumBSEValidity.INACTIVE, nExist);
            // The additional record exists only for code 101, so asking for 102 returns -1.
            Assert.Equal(-1, objDataInfo.GetBSEEQAdditionalRecord(102, new CTickerPlantBSEEQAdditional()));
            nExist = 1;
            // For a code that is not stored, delete reports INACTIVE through nExist; its return
            // value is not checked here.
            objDataInfo.DeleteBSEEQMarketPictureRecord(102, ref nExist);
            Assert.Equal((short)EnumBSEValidity.INACTIVE, nExist);
        }

        [Fact]
        public void MultipleIndexBroadcastIsStoredAndReadBackByIndexCode()
        {
            CBSEDataInfo objDataInfo = new CBSEDataInfo();
            tagInfoFeedBSEEQMultipleIndex st = new tagInfoFeedBSEEQMultipleIndex { InfoFeedMsgHeader = Header(2), TimeStamp = 1000, NumberOfRecords = 2 };
            // The array has 50 slots, but NumberOfRecords says only the first 2 are in use.
            st.Index = new tagInfoFeedBSEEQIndex[50];
            // Every slot gets its 9-byte time buffer, not only the two counted, so no element
            // carries a null array into conversion.
            for (int i = 0; i < 50; i++) st.Index[i].IndexTime = new byte[9];
            st.Index[0].FTCode = 1; st.Index[0].IndexCode = 1; st.Index[0].IndexValue = 7250000;
            st.Index[1].FTCode = 2; st.Index[1].IndexCode = 2; st.Index[1].IndexValue = 3100000;
            CTickerPlantBSEEQMultipleIndex objIndex = new CTickerPlantBSEEQMultipleIndex();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objIndex));
            Assert.Equal(0, objDataInfo.AddorUpdateBSEEQMultipleIndexDetail(objIndex));

            short nExist = 0;
            CTickerPlantBSEEQIndex objRead = new CTickerPlantBSEEQIndex();
            Assert.Equal(0, objDataInfo.GetBSEEQIndex(2, ref nExist, objRead));
            Assert.Equal(3100000, objRead.m_nIndexValue);
            nExist = 1;
            // Index code 3 was not in the broadcast, so nExist becomes INACTIVE.
            objDataInfo.GetBSEEQIndex(3, ref nExist, new CTickerPlantBSEEQIndex());
            Assert.Equal((short)EnumBSEValidity.INACTIVE, nExist);
        }
        [Fact]
        public void IndexBroadcastIsStoredWithItsLiveValueNotTheClose()
        {
            CBSEDataInfo objDataInfo = new CBSEDataInfo();
            tagInfoFeedBSEEQIndicesInfo st = new tagInfoFeedBSEEQIndicesInfo { InfoFeedMsgHeader = Header(3) };
            st.IndicesInfoReply.FTCode = 658;
            st.IndicesInfoReply.IndexCode = 1;
            st.IndicesInfoReply.IndexName = Bytes("SENSEX", 21);
            st.IndicesInfoReply.IndexValue = 8130000;
            st.IndicesInfoReply.CloseIndexValue = 8125050;
            CTerminalBSEEQIndicesInfo objIndices = new CTerminalBSEEQIndicesInfo();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objIndices));
            Assert.Equal(0, objDataInfo.AddorUpdateBSEIndicesInfo(objIndices));

            short nExist = 0;
            CTerminalBSEEQIndicesInfo objRead = new CTerminalBSEEQIndicesInfo();
            // The key is the header's message code 3, index code 1 and FTCode 658, all set above.
            // The read shows IndexValue and CloseIndexValue are kept apart.
            Assert.Equal(0, objDataInfo.GetBSEIndicesInfoRecord(3, 1, 658, ref nExist, objRead));
            Assert.Equal(8130000, objRead.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue);
            Assert.Equal(8125050, objRead.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue);
        }

        [Fact]
        public void ScripMasterFileOfWholeRecordsPassesTheSizeCheckAndAShortOneFails()
        {
            tagInfoFeedBSEEQScripInfo st = new tagInfoFeedBSEEQScripInfo { InfoFeedMsgHeader = Header(37) };
            st.ScripDetail.FTCode = 101;
            st.ScripDetail.ScripCode = 500325;
            st.ScripDetail.ScripId = Bytes("RELIANCE", 13);
            st.ScripDetail.ScripName = Bytes("RELIANCE INDUSTRIES", 33);
            st.ScripDetail.GroupName = Bytes("A", 3);
            st.ScripDetail.Isin = Bytes("INE002A01018", 21);
            // Marshal.SizeOf gives the record's wire length, and StructureToPtr followed by Copy
            // gives its byte image.
            int nSize = Marshal.SizeOf(typeof(tagInfoFeedBSEEQScripInfo));
            byte[] btRecord = new byte[nSize];
            System.IntPtr ptr = Marshal.AllocHGlobal(nSize);
            Marshal.StructureToPtr(st, ptr, false);
            Marshal.Copy(ptr, btRecord, 0, nSize);
            Marshal.FreeHGlobal(ptr);

            string strFile = Path.Combine(Path.GetTempPath(), "BSEScripMaster_test.dat");
            using (FileStream objStream = new FileStream(strFile, FileMode.Create))
            {
                objStream.Write(btRecord, 0, nSize);
                // Two whole records make the file 2 × nSize bytes long, which the check accepts
                // with 0.
                objStream.Write(btRecord, 0, nSize);
            }
            CBSEDataInfo objDataInfo = new CBSEDataInfo();
            Assert.Equal(0, objDataInfo.CheckBSEScripFileSizeIntegrity(new FileInfo(strFile).Length));
            // a transfer cut off inside the second record
            using (FileStream objStream = new FileStream(strFile, FileMode.Open)) { objStream.SetLength(nSize + 10); }
            // Cut to nSize + 10 bytes, the length is no longer a whole number of records, so the
            // check returns -1.
            Assert.Equal(-1, objDataInfo.CheckBSEScripFileSizeIntegrity(new FileInfo(strFile).Length));
            // The delete runs only when both asserts pass. A leftover file is overwritten by
            // FileMode.Create on the next run.
            File.Delete(strFile);
        }
    }
}
