/*
 * Groups the CBOT scrip-master stores, the touchline store and the additional-detail store behind
 * one object, and passes most calls straight to the matching store. A master file can be loaded
 * into its store at once. It can also be read into a temporary list, whose earliest and latest
 * last-update times are recorded, and then merged later by the matching AddOrUpdateTempToMain
 * method. Each merge first hands the pending records to the store's AddInChangeRecordsHash and
 * then loads them. A second download before the merge replaces the pending list. FX IDX and
 * commodity data follow parallel paths with separate temporary lists and time fields.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// CBOT instrument types as the main program names them; the values are those of the store keys
    /// (CCBOTConstants.InfoFeedCBOTInstrumentTypes).
    /// </summary>
    public enum CBOTInstrumentTypes : short
    {
        /// <summary>
        /// Each member takes its value from the store-key constant, so casting a member to int
        /// gives the number that GetExpiryDates compares against.
        /// </summary>
        FXIDX = (short)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
        COMMODITY = (short)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_COMMODITY_INST
    }

    /// <summary>
    /// The main program's front for the CBOT stores: the FX IDX and commodity scrip masters
    /// (CCBOTFXIDXScripInfo, CCBOTCommodityScripInfo), their touchlines (CCBOTTouchlineInfo) and the additional
    /// details (CBOTAdditionalInfo). A master downloaded by FTP waits in its temporary list until the
    /// AddOrUpdateTempToMain call merges it; the latest and earliest update times of the downloaded records are
    /// kept for the caller to compare with the loaded master. Methods return 0 on success and -1 on failure.
    /// </summary>
    public class CCBOTDataInfo
    {
        private readonly CCBOTFXIDXScripInfo m_objCBOTFXIDXScripInfo;
        private readonly CCBOTCommodityScripInfo m_objCBOTCommodityScripInfo;
        private readonly CCBOTTouchlineInfo m_objCBOTTouchlineInfo;
        private readonly CBOTAdditionalInfo m_objCBOTAdditionalInfo;
        /// <summary>
        /// Downloaded records wait here between an FTP initialise call and the matching
        /// AddOrUpdateTempToMain call, which empties the list after a successful merge.
        /// </summary>
        private readonly CLINKLIST m_objLinkListForTempFXIDXRecords;
        private readonly CLINKLIST m_objLinkListForTempCommodityRecords;
        /// <summary>
        /// These describe the latest download only. Both stay 0 until a download has been read, and
        /// a failed download leaves the previous values.
        /// </summary>
        private int m_nFXIDXTempMaxLastUpdateTime;
        private int m_nFXIDXTempMinLastUpdateTime;
        private int m_nCommodityTempMaxLastUpdateTime;
        private int m_nCommodityTempMinLastUpdateTime;

        public CCBOTDataInfo()
        {
            m_objCBOTFXIDXScripInfo = new CCBOTFXIDXScripInfo();
            m_objCBOTCommodityScripInfo = new CCBOTCommodityScripInfo();
            m_objCBOTTouchlineInfo = new CCBOTTouchlineInfo();
            m_objCBOTAdditionalInfo = new CBOTAdditionalInfo();
            m_objLinkListForTempFXIDXRecords = new CLINKLIST();
            m_objLinkListForTempCommodityRecords = new CLINKLIST();
        }

        // the latest and earliest last-update time among the records of a downloaded master
        private static void GetTimeRange(CLINKLIST f_objList, out int f_nMaxTime, out int f_nMinTime)
        {
            // Both results start at 0, so an empty list reports 0 for each. The node at index 0
            // seeds both: for times 300, 100, 200 the loop gives max 300 and min 100. If the first
            // node is null, no seeding happens and later times are compared with the starting 0.
            f_nMaxTime = 0;
            f_nMinTime = 0;
            int l_nNodeCount = f_objList.GetNoOfNodes();
            for (int l_nIndex = 0; l_nIndex < l_nNodeCount; l_nIndex++)
            {
                // The list is walked through its first/next calls rather than by position, so the
                // first pass must call GetFirstNode before any GetNextNode.
                CTickerPlantCBOTScripInfo l_objScripInfo = (CTickerPlantCBOTScripInfo)(l_nIndex == 0 ? f_objList.GetFirstNode() : f_objList.GetNextNode());
                if (l_objScripInfo == null)
                    continue;
                int l_nTime = l_objScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                if (l_nIndex == 0 || l_nTime > f_nMaxTime)
                    f_nMaxTime = l_nTime;
                if (l_nIndex == 0 || l_nTime < f_nMinTime)
                    f_nMinTime = l_nTime;
            }
        }

        #region FX IDX scrip master

        /// <summary>
        /// Loads a master straight into the main store. The HTTP transfer type makes the store
        /// restart its record counter and number each flagged record by its 1-based position in the
        /// list. WriteCBOTFXIDXScrip later turns that number into a byte offset.
        /// </summary>
        public short InitialiseCBOTFXIDXScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objCBOTFXIDXScripInfo.GetCBOTFXIDXScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTFXIDXScripMasterFileInfo()", "GetCBOTFXIDXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            if (-1 == m_objCBOTFXIDXScripInfo.LoadCBOTFXIDXScripMasterFileInfo(l_objLinkList, TransferType.HTTP))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTFXIDXScripMasterFileInfo()", "LoadCBOTFXIDXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Reads a downloaded master without touching the main store. Its records replace any
        /// still-pending ones, and their time range is kept for comparison with
        /// GetFXIDXMaxLastUpdateTime.
        /// </summary>
        public short InitialiseCBOTFXIDXScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objCBOTFXIDXScripInfo.GetCBOTFXIDXScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTFXIDXScripMasterFTPFileInfo()", "GetCBOTFXIDXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // Clearing first means a second download before a merge discards the first download's
            // records instead of appending to them.
            m_objLinkListForTempFXIDXRecords.DeleteAllNodes();
            m_objLinkListForTempFXIDXRecords.CopyList(l_objLinkList);
            // The range is taken from the local list before that list is emptied below; afterwards
            // it would come out as 0 and 0.
            GetTimeRange(l_objLinkList, out m_nFXIDXTempMaxLastUpdateTime, out m_nFXIDXTempMinLastUpdateTime);
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Merges the pending FX IDX records. They are first queued in the store's change set,
        /// keyed by FTCode and exchange symbol. They are then loaded with the MULTICAST type, which
        /// stamps each flagged record with record number 0. On either failure, -1 is returned
        /// without a log and the pending list is kept.
        /// </summary>
        public short AddOrUpdateTempToMainCBOTFXIDXScripFileInfo()
        {
            // Records whose real-time flag is 0 are queued here too, although the load below skips
            // them.
            if (-1 == m_objCBOTFXIDXScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFXIDXRecords))
                return -1;
            if (-1 == m_objCBOTFXIDXScripInfo.LoadCBOTFXIDXScripMasterFileInfo(m_objLinkListForTempFXIDXRecords, TransferType.MULTICAST))
                return -1;
            m_objLinkListForTempFXIDXRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Writes each queued change into the shared master stream at the slot taken from the
        /// stored detail, then empties the change set. Any failure or exception gives -1.
        /// </summary>
        public short WriteCBOTFXIDXScrip()
        {
            return m_objCBOTFXIDXScripInfo.WriteCBOTFXIDXScrip();
        }

        /// <summary>
        /// Returns 0 only when the size is a whole number of records, with 0 bytes included. With a
        /// 100-byte record, 250 bytes gives -1.
        /// </summary>
        public short CheckFileSizeIntegrityFXIDX(long f_nFileSize)
        {
            return m_objCBOTFXIDXScripInfo.CheckFileSizeIntegrityFXIDX(f_nFileSize);
        }

        /// <summary>
        /// The store's figure covers everything loaded so far and never shrinks, while the Temp
        /// getters below describe only the latest download.
        /// </summary>
        public int GetFXIDXMaxLastUpdateTime()
        {
            return m_objCBOTFXIDXScripInfo.GetFXIDXMaxLastUpdateTime();
        }

        public int GetFXIDXTempMaxLastUpdateTime()
        {
            return m_nFXIDXTempMaxLastUpdateTime;
        }

        public int GetFXIDXTempMinLastUpdateTime()
        {
            return m_nFXIDXTempMinLastUpdateTime;
        }

        /// <summary>
        /// Empties the store's indexes and change set but not its time range or record counter, and
        /// leaves the pending temporary list untouched.
        /// </summary>
        public void CleanUpFXIDX()
        {
            m_objCBOTFXIDXScripInfo.Cleanup();
        }

        /// <summary>
        /// Fills the caller's object with the one record for this FTCode and exchange-symbol bytes,
        /// or returns -1 when either is unknown.
        /// </summary>
        public short GetCBOTFXIDXScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo)
        {
            return m_objCBOTFXIDXScripInfo.GetCBOTFXIDXScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTScripInfo);
        }

        /// <summary>
        /// Appends every record matching the portfolio row to the caller's list; finding nothing
        /// still returns 0.
        /// </summary>
        public short GetCBOTFXIDXScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTFXIDXScripMaster)
        {
            return m_objCBOTFXIDXScripInfo.GetCBOTFXIDXScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCBOTFXIDXScripMaster);
        }

        /// <summary>
        /// Adds display symbols made of symbol, space and series text, for example "AB CD",
        /// skipping any already in the list.
        /// </summary>
        public short GetCBOTFXIDXSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            return m_objCBOTFXIDXScripInfo.GetCBOTFXIDXSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol);
        }

        /// <summary>
        /// Only OPTION requests produce strikes, and the symbol must contain a space because the
        /// store cuts the product code at the first space. Strikes are added as doubles scaled down
        /// by ten to the multiplier, so 12345 with multiplier 2 gives 123.45.
        /// </summary>
        public short GetCBOTFXIDXStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            return m_objCBOTFXIDXScripInfo.GetCBOTFXIDXStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices);
        }

        /// <summary>
        /// When the FTCode or the exchange-symbol bytes are unknown, -1 is returned and the ref
        /// value is left unchanged.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            return m_objCBOTFXIDXScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate);
        }

        /// <summary>
        /// The exchange symbol must contain ':'. The sorted list is keyed by expiry, and each value
        /// holds the exchange symbol and the first delivery date. An expiry already present is not
        /// added again.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            return m_objCBOTFXIDXScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates);
        }

        /// <summary>
        /// Only records whose option type equals the request's option type contribute, with an
        /// empty type compared as "XX". Each expiry appears once.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            return m_objCBOTFXIDXScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates);
        }

        /// <summary>The expiry dates of a symbol in the master of the given instrument type (FX IDX or commodity).</summary>
        public short GetExpiryDates(string f_strSymbol, int f_nInstrumentType, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Any instrument type other than COMMODITY, unknown values included, falls through to
            // the FX IDX store. There, an exact match also needs the series text to equal the last
            // word of the symbol, and finding no candidate FTCode returns -1.
            if (f_nInstrumentType == (int)CBOTInstrumentTypes.COMMODITY)
                return m_objCBOTCommodityScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates);
            return m_objCBOTFXIDXScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates);
        }

        #endregion

        #region Commodity scrip master

        /// <summary>
        /// Loads the commodity master straight into its store with the Initial transfer type, where
        /// the FX IDX path uses HTTP.
        /// </summary>
        public short InitialiseCBOTCommodityScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objCBOTCommodityScripInfo.GetCBOTCommodityScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTCommodityScripMasterFileInfo()", "GetCBOTCommodityScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            if (-1 == m_objCBOTCommodityScripInfo.LoadCBOTCommodityScripMasterFileInfo(l_objLinkList, TransferType.Initial))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTCommodityScripMasterFileInfo()", "LoadCBOTCommodityScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Follows the FX IDX download path: replace the pending records, record their time range
        /// from the local list, then empty that list.
        /// </summary>
        public short InitialiseCBOTCommodityScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objCBOTCommodityScripInfo.GetCBOTCommodityScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTDATAINFO, "InitialiseCBOTCommodityScripMasterFTPFileInfo()", "GetCBOTCommodityScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            m_objLinkListForTempCommodityRecords.DeleteAllNodes();
            m_objLinkListForTempCommodityRecords.CopyList(l_objLinkList);
            GetTimeRange(l_objLinkList, out m_nCommodityTempMaxLastUpdateTime, out m_nCommodityTempMinLastUpdateTime);
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Queues the pending records in the commodity change set and loads them with the Period
        /// type. The pending list is emptied only if both steps succeed.
        /// </summary>
        public short AddOrUpdateTempToMainCBOTCommodityScripFileInfo()
        {
            if (-1 == m_objCBOTCommodityScripInfo.AddInChangeRecordsHash(m_objLinkListForTempCommodityRecords))
                return -1;
            if (-1 == m_objCBOTCommodityScripInfo.LoadCBOTCommodityScripMasterFileInfo(m_objLinkListForTempCommodityRecords, TransferType.Period))
                return -1;
            m_objLinkListForTempCommodityRecords.DeleteAllNodes();
            return 0;
        }

        public short WriteCBOTCommodityScrip()
        {
            return m_objCBOTCommodityScripInfo.WriteCBOTCommodityScrip();
        }

        public short CheckFileSizeIntegrityCommodity(long f_nFileSize)
        {
            return m_objCBOTCommodityScripInfo.CheckFileSizeIntegrityCommodity(f_nFileSize);
        }

        /// <summary>
        /// These are the commodity counterparts of the FX IDX time getters: the store's running
        /// maximum against the range of the latest download only.
        /// </summary>
        public int GetCommodityMaxLastUpdateTime()
        {
            return m_objCBOTCommodityScripInfo.GetCommodityMaxLastUpdateTime();
        }

        public int GetCommodityTempMaxLastUpdateTime()
        {
            return m_nCommodityTempMaxLastUpdateTime;
        }

        public int GetCommodityTempMinLastUpdateTime()
        {
            return m_nCommodityTempMinLastUpdateTime;
        }

        /// <summary>
        /// Clears only the commodity store; pending commodity records in the temporary list stay.
        /// </summary>
        public void CleanUpCommodity()
        {
            m_objCBOTCommodityScripInfo.Cleanup();
        }

        public short GetCBOTCommodityScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo)
        {
            return m_objCBOTCommodityScripInfo.GetCBOTCommodityScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTScripInfo);
        }

        public short GetCBOTCommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTCommodityScripMaster)
        {
            return m_objCBOTCommodityScripInfo.GetCBOTCommodityScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCBOTCommodityScripMaster);
        }

        public short GetCBOTCommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            return m_objCBOTCommodityScripInfo.GetCBOTCommoditySymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol);
        }

        public short GetCBOTCommoditySymbolAndFTCode(ref ArrayList f_strArrayListSymbol)
        {
            return m_objCBOTCommodityScripInfo.GetCBOTCommoditySymbolAndFTCode(ref f_strArrayListSymbol);
        }

        public short GetCBOTCommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            return m_objCBOTCommodityScripInfo.GetCBOTCommodityStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices);
        }

        /// <summary>
        /// Each of these forwards to the commodity store's GetExpiryDate or GetExpiryDates,
        /// although the names here carry a Commodity prefix.
        /// </summary>
        public short GetCommodityExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            return m_objCBOTCommodityScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate);
        }

        public short GetCommodityExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            return m_objCBOTCommodityScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates);
        }

        public short GetCommodityExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            return m_objCBOTCommodityScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates);
        }

        #endregion

        #region Touchlines and additional details

        /// <summary>
        /// One touchline store serves both FX IDX and commodity records. The getters and deleters
        /// below pick the kind by method, keyed by FTCode and exchange-symbol bytes.
        /// </summary>
        public short AddOrUpdateCBOTTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            return m_objCBOTTouchlineInfo.AddOrUpdateCBOTTouchlineInfo(f_objTickerPlantCBOTTouchline);
        }

        public short GetCBOTFXIDXTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            return m_objCBOTTouchlineInfo.GetCBOTFXIDXTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTTouchline);
        }

        public short GetCBOTCommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            return m_objCBOTTouchlineInfo.GetCBOTCommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTTouchline);
        }

        public short DeleteCBOTFXIDXTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Forwards to the store's DeleteCBOFXIDXTouchlineRecord, the name used there.
            return m_objCBOTTouchlineInfo.DeleteCBOFXIDXTouchlineRecord(f_nFTCode, f_btExchangeSymbol);
        }

        public short DeleteCBOTCommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            return m_objCBOTTouchlineInfo.DeleteCBOTCommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol);
        }

        /// <summary>
        /// Unlike the touchline deletes, this one passes the segment and instrument type as well as
        /// the FTCode and exchange-symbol bytes.
        /// </summary>
        public short DeleteCBOTAdditionalRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            return m_objCBOTAdditionalInfo.DeleteCBOTAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol);
        }

        #endregion
    }
}
