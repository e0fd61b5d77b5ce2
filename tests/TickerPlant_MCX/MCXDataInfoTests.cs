/*
 * Tests CMCXDataInfo by turning a feed struct into its ticker-plant class with
 * ConvertStructToClassInfo, adding it to the store, then reading it back by key into a fresh
 * object; 0 means success and -1 a miss. Index additional info is stored before the index, and the
 * read-back carries its 52-week and previous-day values, with the day's high and low merged in.
 * The last test must copy a futures master into the OLE DB layer's folder and open the layer
 * before any scrip look-up.
 */
using System.IO;
using System.Text;
using TickerPlant_Common;
using TickerPlant_MCX;
using Xunit;

namespace Tests.MCX
{
    public class MCXDataInfoTests
    {
        /// <summary>
        /// Segment 2 and the instrument type set here become the first two keys of the index
        /// look-ups and deletes below.
        /// </summary>
        private static tagInfoFeedMsgHeader Header(int f_nInstrumentType, int f_nMsgCode)
        {
            return new tagInfoFeedMsgHeader { SegmentId = 2, InstrumentType = f_nInstrumentType, MsgCode = f_nMsgCode, MsgVersion = new byte[12] };
        }

        [Fact]
        public void IndexIsStoredWithItsAdditionalInfoAndReadBack()
        {
            CMCXDataInfo objDataInfo = new CMCXDataInfo();
            tagInfoFeedMCXIndexAdditionalInfo stAdditional = new tagInfoFeedMCXIndexAdditionalInfo
            {
                InfoFeedMsgHeader = Header(1, 90006), FTCode = 4944, IndexName = new byte[21],
                Week52HighPrice = 9000, Week52LowPrice = 7000, PrevOpenPrice = 8100, RSI13Sum = 13
            };
            // The additional info is added before the index, and the index read-back carries its
            // 52-week, previous-open and RSI values.
            CTickerPlantMCXIndexAdditional objAdditional = new CTickerPlantMCXIndexAdditional();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stAdditional, objAdditional));
            Assert.Equal(0, objDataInfo.AddMCXIndexAdditionalRecord(objAdditional));

            tagInfoFeedMCXIndex stIndex = new tagInfoFeedMCXIndex
            {
                InfoFeedMsgHeader = Header(1, 2), FTCode = 4944, MCXIndexName = Encoding.ASCII.GetBytes("MCXCOMDEX".PadRight(21, '\0')),
                MCXLastTradedPrice = 8500
            };
            // The day's high and low go in the nested OHLC struct, and they are what gets compared
            // with the 52-week range.
            stIndex.InfoFeedMCXOHLC.MCXHighRate = 8600;
            stIndex.InfoFeedMCXOHLC.MCXLowRate = 6900;
            CTickerPlantMCXIndex objIndex = new CTickerPlantMCXIndex();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(stIndex, objIndex));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXIndexInfo(objIndex));

            CTickerPlantMCXIndex objRead = new CTickerPlantMCXIndex();
            // The key is segment 2, instrument type 1 and FT code 4944, matching the header and
            // struct above.
            Assert.Equal(0, objDataInfo.GetMCXIndexInfoRecord(2, 1, 4944, objRead));
            Assert.Equal(8500, objRead.m_nMCXLastTradedPrice);
            Assert.Equal("MCXCOMDEX", CCommonFunctions.RemoveTrailingNullChar(objRead.m_btMCXIndexName));
            // high 8600 stays under the 52-week high 9000; low 6900 passes the 52-week low 7000
            Assert.Equal(9000, objRead.m_nWeek52HighPrice);
            Assert.Equal(6900, objRead.m_nWeek52LowPrice);
            Assert.Equal(8100, objRead.m_nPrevOpen);
            Assert.Equal(13, objRead.m_nRSI13Sum);
        }

        [Fact]
        public void UnknownIndexIsNotFoundAndDeletedIndexIsGone()
        {
            CMCXDataInfo objDataInfo = new CMCXDataInfo();
            CTickerPlantMCXIndex objIndex = new CTickerPlantMCXIndex();
            objDataInfo.ConvertStructToClassInfo(new tagInfoFeedMCXIndex { InfoFeedMsgHeader = Header(1, 2), FTCode = 4944, MCXIndexName = new byte[21] }, objIndex);
            objDataInfo.AddOrUpdateMCXIndexInfo(objIndex);

            // FT code 4945 misses even though segment and type match.
            Assert.Equal(-1, objDataInfo.GetMCXIndexInfoRecord(2, 1, 4945, new CTickerPlantMCXIndex()));
            Assert.Equal(0, objDataInfo.DeleteMCXIndexInfoRecord(2, 1, 4944));
            Assert.Equal(-1, objDataInfo.GetMCXIndexInfoRecord(2, 1, 4944, new CTickerPlantMCXIndex()));
            // A second delete finds nothing and returns -1, as does deleting additional info that
            // was never added.
            Assert.Equal(-1, objDataInfo.DeleteMCXIndexInfoRecord(2, 1, 4944));
            Assert.Equal(-1, objDataInfo.DeleteMCXIndexAdditionalInfoRecord(2, 1, 4944));
        }

        [Fact]
        public void SpotTouchlineDepthIsStoredAndReadBack()
        {
            CMCXDataInfo objDataInfo = new CMCXDataInfo();
            tagInfoFeedMCXTouchline st = new tagInfoFeedMCXTouchline
            {
                InfoFeedMsgHeader = Header(2, 1), FTCode = 11, InstrumentIdentifier = 77,
                MCXSymbol = new byte[21], MCXOptionType = new byte[3], MCXLastTradedTime = new byte[26], MCXRateUnit = new byte[21],
                InfoFeedMCXBestBid = new tagInfoFeedMCXBestBid[5], InfoFeedMCXBestAsk = new tagInfoFeedMCXBestAsk[5],
                MCXLastTradedRate = 5100
            };
            // Only depth level 2 is set, so the read-back shows that each level keeps its slot in
            // the five-element arrays.
            st.InfoFeedMCXBestBid[2].BestBidRate = 5090;
            st.InfoFeedMCXBestAsk[2].BestAskVolume = 40;
            CTickerPlantMCXTouchline objTouchline = new CTickerPlantMCXTouchline();
            Assert.Equal(0, objDataInfo.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, objDataInfo.AddOrUpdateMCXTouchlineInfo(objTouchline));

            CTickerPlantMCXTouchline objRead = new CTickerPlantMCXTouchline();
            Assert.Equal(0, objDataInfo.GetMCXSpotTouchlineRecord(11, 77, objRead));
            Assert.Equal(5100, objRead.m_nMCXLastTradedRate);
            Assert.Equal(5090, objRead.m_objTickerPlantMCXBestBid[2].m_nBestBidRate);
            Assert.Equal(40, objRead.m_objTickerPlantMCXBestAsk[2].m_nBestAskVolume);
            // Spot touchlines are keyed by FT code and instrument identifier, so identifier 78
            // misses.
            Assert.Equal(-1, objDataInfo.GetMCXSpotTouchlineRecord(11, 78, new CTickerPlantMCXTouchline()));
        }

        [Fact]
        public void LookingUpAnotherContractWithTheSameObjectLeavesTheFirstCached()
        {
            // the shipped MCX futures master: GOLD of 31 JAN and 28 FEB 2027; the second lookup
            // reuses the object that the first one got from the cache
            string strMaster = Path.GetFullPath(Path.Combine(System.Windows.Forms.Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters/MCXFAOScripMaster.dbf"));
            Directory.CreateDirectory(Tests.OleDb.MasterTable.FOLDER);
            File.Copy(strMaster, Tests.OleDb.MasterTable.FOLDER + "\\MCXFAOScripMaster.dbf", true);
            Tests.OleDb.MasterTable.OpenDataLayer();
            CMCXDataInfo objDataInfo = new CMCXDataInfo();
            byte[] btXX = Encoding.ASCII.GetBytes("XX");

            CTickerPlantMCXScripInfo objScrip = new CTickerPlantMCXScripInfo();
            // objScrip is filled for the first expiry, then passed again by ref for the second.
            Assert.Equal(0, objDataInfo.GetMCXFAOScripInfo(234230, 114, btXX, 1801353600, 0, ref objScrip));
            Assert.Equal(0, objDataInfo.GetMCXFAOScripInfo(234230, 114, btXX, 1803772800, 0, ref objScrip));
            CTickerPlantMCXScripInfo objJanuary = new CTickerPlantMCXScripInfo();
            // A fresh object asking for the first expiry still gets it, so the reused object took
            // the second record without altering the first.
            Assert.Equal(0, objDataInfo.GetMCXFAOScripInfo(234230, 114, btXX, 1801353600, 0, ref objJanuary));
            Assert.Equal(1801353600, objJanuary.m_objScripDetail.m_nOriginalExpiryDate);
            Assert.Equal(1803772800, objScrip.m_objScripDetail.m_nOriginalExpiryDate);
        }
    }
}
