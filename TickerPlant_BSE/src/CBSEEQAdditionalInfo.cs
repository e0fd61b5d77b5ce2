/*
 * Keeps an in-memory cache of per-instrument additional equity records, keyed by a string built
 * from segment id, instrument type and FTCode. Feed structs are copied into record objects by
 * ConvertStructToClassInfo, and full records are stored through AddOrUpdateBSEEQAdditionalDetail.
 * Market picture ticks then only widen the 52-week and lifetime highs and lows of a record that is
 * already cached. Indicator responses are merged into the cached record, or into the caller's
 * object, which is then stored. Lookups and deletes by FTCode alone build the key with segment 3
 * and instrument type 1. Methods return 0 on success and -1 on failure.
 */
using TickerPlant_Common;

namespace TickerPlant_BSE
{
    /// <summary>
    /// Owns the cache and every method that reads or changes it. This class takes no lock around
    /// the table.
    /// </summary>
    class CBSEEQAdditionalInfo
    {
        /// <summary>
        /// Maps a key of the form "segment|instrumentType|FTCode" to a CTickerPlantBSEEQAdditional.
        /// The table holds references, so an object a caller keeps after storing it or after
        /// getting it is the same object the cache holds.
        /// </summary>
        private System.Collections.Hashtable m_objBSEEQAdditionalInfoHashtable = new System.Collections.Hashtable();
        /// <summary>
        /// Stores a full record under a key built from the record's own header segment, instrument
        /// type and FTCode. For example, segment 3, instrument type 1 and FTCode 500 give
        /// "3|1|500". An existing entry under that key is replaced; otherwise a new entry is added.
        /// </summary>
        public short AddOrUpdateBSEEQAdditionalDetail(CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
        {
            System.String lv_strBSEEQAdditionalKey = "";
            if (0 - 1 == CreateKey(f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantBSEEQAdditional.m_nFTCode, ref lv_strBSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("BSEEQAdditionalInfo.cs", "     AddOrUpdateBSEEQAdditionalDetail()", " CreateKey() Failed.", 5);
                return -1;
            }
            // Hashtable.Add throws ArgumentException on a duplicate key, so a key that already
            // exists is written through the indexer instead, which replaces the stored reference.
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey] = f_objTickerPlantBSEEQAdditional;
                return 0;
            }
            m_objBSEEQAdditionalInfoHashtable.Add(lv_strBSEEQAdditionalKey, f_objTickerPlantBSEEQAdditional);
            return 0;
        }
        /// <summary>
        /// Applies a market picture tick to a record that is already cached and never adds one.
        /// Highs only move up and lows only move down, so the stored values stay the extremes seen
        /// so far. For example, with a stored 52-week high of 1500, a HighRate of 1520 sets the
        /// high to 1520, while a HighRate of 1490 changes nothing.
        /// </summary>
        public short AddOrUpdateBSEEQAdditionalDetail(tagInfoFeedBSEEQMarketPictureInfo f_stInfoFeedBSEEQMarketPictureInfo)
        {
            System.String lv_strBSEEQAdditionalKey = "";
            if (0 - 1 == CreateKey(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId, f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode, ref lv_strBSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("BSEEQAdditionalInfo.cs", "     AddOrUpdateBSEEQAdditionalDetail()", " CreateKey() Failed.", 5);
                return -1;
            }
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                // The record is changed in place through this reference, so the table needs no
                // write-back.
                CTickerPlantBSEEQAdditional lv_objTickerPlantBSEEQAdditional = (CTickerPlantBSEEQAdditional)m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey];
                // A HighRate of zero or below is taken as carrying no high, and the stored highs
                // are left alone.
                if (f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate > 0)
                {
                    // A stored high of 0 is never replaced from a tick. ConvertStructToClassInfo
                    // clamps negative feed values to 0, so a record that arrived without a valid
                    // high keeps 0 here.
                    if (lv_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice != 0 && (lv_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice < f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate))
                    {
                        lv_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
                        // The timestamp is the local current time from CCommonFunctions, not the
                        // feed message's own time.
                        lv_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (lv_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice != 0 && (lv_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice < f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate))
                    {
                        lv_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
                        lv_objTickerPlantBSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                // This mirrors the high logic with the comparison reversed. For example, a stored
                // low of 900 and a LowRate of 880 give a new low of 880; a zero stored low is
                // again left at zero.
                if (f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate > 0)
                {
                    if (lv_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice != 0 && (lv_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice > f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate))
                    {
                        lv_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
                        lv_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    if (lv_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice != 0 && (lv_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice > f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate))
                    {
                        lv_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
                        lv_objTickerPlantBSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                }
                // Returns 0 whenever the record exists, even when no extreme changed.
                return 0;
            }

            // Without a cached record the tick is dropped. The additional info must be stored
            // first for highs and lows to be tracked.
            return -1;
        }
        /// <summary>
        /// Removes the record for an FTCode, using the fixed segment 3 and instrument type 1 to
        /// build the key. A record stored under any other segment or type is not found, and -1 is
        /// returned.
        /// </summary>
        public short DeleteBSEEQAdditionalInfo(System.Int32 f_nFTCode)
        {
            System.String lv_strBSEEQAdditionalKey = "";
            CTickerPlantBSEEQAdditional lv_objTickerPlantBSEEQAdditional = new CTickerPlantBSEEQAdditional();
            if (0 - 1 == CreateKey(3, 1, f_nFTCode, ref lv_strBSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("BSEEQAdditionalInfo.cs", " DeleteBSEEQAdditionalInfo()", " CreateKey() Failed.", 5);
                return -1;
            }
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                lv_objTickerPlantBSEEQAdditional = (CTickerPlantBSEEQAdditional)m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey];
                // Hashtable allows null values. A key mapped to null is therefore left in the
                // table, yet 0 is still returned.
                if (lv_objTickerPlantBSEEQAdditional != null)
                {
                    m_objBSEEQAdditionalInfoHashtable.Remove(lv_strBSEEQAdditionalKey);
                }
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Joins the three numbers as decimal strings separated by '|'. The separator keeps
        /// different combinations apart: 3, 11, 5 gives "3|11|5", while 31, 1, 5 gives "31|1|5".
        /// Negative numbers keep their minus sign. This method returns 0 for any input.
        /// </summary>
        public short CreateKey(System.Int32 f_nSegmentId, System.Int32 f_nInstrumentType, System.Int32 f_nFTCode, ref System.String f_strBSEEQMarketPictureKey)
        {
            f_strBSEEQMarketPictureKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 when it is absent. Callers compare the result
        /// against 1.
        /// </summary>
        private short IsKeyExist(System.String f_strBSEEQAdditionalKey)
        {
            if (false == m_objBSEEQAdditionalInfoHashtable.ContainsKey(f_strBSEEQAdditionalKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Drops every record. After this, market picture updates return -1 until records are added
        /// again.
        /// </summary>
        public short CleanUp()
        {
            m_objBSEEQAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Fetches the record for an FTCode under the fixed segment 3 and instrument type 1. On a
        /// hit, the ref argument receives the cached reference itself, so edits by the caller
        /// change the cache. On a miss the argument is left untouched and -1 is returned.
        /// </summary>
        public short GetBSEEQAdditionalDetail(System.Int32 f_nFTCode, ref CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
        {
            System.String lv_strBSEEQAdditionalKey = "";
            if (0 - 1 == CreateKey(3, 1, f_nFTCode, ref lv_strBSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("BSEEQAdditionalInfo.cs", " GetBSEEQAdditionalDetail()", " CreateKey() Failed.", 5);
                return -1;
            }
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                f_objTickerPlantBSEEQAdditional = (CTickerPlantBSEEQAdditional)m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Counts every cached record, whatever its segment or instrument type.
        /// </summary>
        public System.Int32 GetDetailHashCount()
        {
            return m_objBSEEQAdditionalInfoHashtable.Count;
        }
        /// <summary>
        /// Copies an additional-info feed struct field by field into an object the caller supplies;
        /// the cache is not touched. The header's message code is always set to 90000, whatever the
        /// feed carries. The target's header and byte arrays must be allocated beforehand.
        /// BlockCopy throws if either array is null or shorter than the fixed counts of 12, 21, 13,
        /// 3 and 26 bytes used below.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSEEQAdditionalInfo f_stInfoFeedBSEEQAdditionalInfo,
                CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
        {
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90000;
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            System.Buffer.BlockCopy(f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantBSEEQAdditional.m_nFTCode = f_stInfoFeedBSEEQAdditionalInfo.FTCode;
            f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice = f_stInfoFeedBSEEQAdditionalInfo.Week52HighPrice;
            f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice = f_stInfoFeedBSEEQAdditionalInfo.Week52LowPrice;
            f_objTickerPlantBSEEQAdditional.m_nFaceValue = f_stInfoFeedBSEEQAdditionalInfo.FaceValue;
            System.Buffer.BlockCopy(f_stInfoFeedBSEEQAdditionalInfo.ISIN, 0, f_objTickerPlantBSEEQAdditional.m_btISIN, 0, 21);
            f_objTickerPlantBSEEQAdditional.m_nEPSTTM = f_stInfoFeedBSEEQAdditionalInfo.EPSTTM;
            f_objTickerPlantBSEEQAdditional.m_nNoOfShare = f_stInfoFeedBSEEQAdditionalInfo.NoOfShare;
            f_objTickerPlantBSEEQAdditional.m_nBookValue = f_stInfoFeedBSEEQAdditionalInfo.BookValue;
            f_objTickerPlantBSEEQAdditional.m_nNetSalesTTM = f_stInfoFeedBSEEQAdditionalInfo.NetSalesTTM;
            f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.Week52LowMsgTimeStamp;
            // Negative extremes are clamped to 0 after copying. For example, a feed Week52LowPrice
            // of -1 becomes 0, and the market picture update then never moves that value.
            if (f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice = 0;
            }

            // Previous-day values are copied as-is, with no clamping.
            f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty = f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue = f_stInfoFeedBSEEQAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice = f_stInfoFeedBSEEQAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice = f_stInfoFeedBSEEQAdditionalInfo.PrevHighPrice;
            f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice = f_stInfoFeedBSEEQAdditionalInfo.PrevLowPrice;
            f_objTickerPlantBSEEQAdditional.m_nPrevATP = f_stInfoFeedBSEEQAdditionalInfo.PrevATP;
            f_objTickerPlantBSEEQAdditional.m_nPrevLTP = f_stInfoFeedBSEEQAdditionalInfo.PrevLTP;
            f_objTickerPlantBSEEQAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedBSEEQAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantBSEEQAdditional.m_nPrevImpliedVolatility = f_stInfoFeedBSEEQAdditionalInfo.PrevImpliedVolatility;
            f_objTickerPlantBSEEQAdditional.m_nPrevDelta = f_stInfoFeedBSEEQAdditionalInfo.PrevDelta;
            f_objTickerPlantBSEEQAdditional.m_nPrevDeliverableQuantity = f_stInfoFeedBSEEQAdditionalInfo.PrevDeliverableQuantity;
            f_objTickerPlantBSEEQAdditional.m_nPrevBeta = f_stInfoFeedBSEEQAdditionalInfo.PrevBeta;
            // Scrip id and group name are fixed-width raw bytes, copied without any text decoding
            // or trimming.
            System.Buffer.BlockCopy(f_stInfoFeedBSEEQAdditionalInfo.ScripId, 0, f_objTickerPlantBSEEQAdditional.m_btScripId, 0, 13);
            System.Buffer.BlockCopy(f_stInfoFeedBSEEQAdditionalInfo.GroupName, 0, f_objTickerPlantBSEEQAdditional.m_btGroupName, 0, 3);
            f_objTickerPlantBSEEQAdditional.m_nMarketLot = f_stInfoFeedBSEEQAdditionalInfo.MarketLot;
            f_objTickerPlantBSEEQAdditional.m_nScripCode = f_stInfoFeedBSEEQAdditionalInfo.ScripCode;
            f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedBSEEQAdditionalInfo.LifeTimeLowMsgTimeStamp;
            f_objTickerPlantBSEEQAdditional.m_nBuyVolume = f_stInfoFeedBSEEQAdditionalInfo.BuyVolume;
            f_objTickerPlantBSEEQAdditional.m_nSellVolume = f_stInfoFeedBSEEQAdditionalInfo.SellVolume;
            f_objTickerPlantBSEEQAdditional.m_nDivExDate = f_stInfoFeedBSEEQAdditionalInfo.DivExDate;
            f_objTickerPlantBSEEQAdditional.m_nDivRecordDate = f_stInfoFeedBSEEQAdditionalInfo.DivRecordDate;
            f_objTickerPlantBSEEQAdditional.m_nDivDeclaredDate = f_stInfoFeedBSEEQAdditionalInfo.DivDeclaredDate;
            f_objTickerPlantBSEEQAdditional.m_nLastFYDPS = f_stInfoFeedBSEEQAdditionalInfo.LastFYDPS;
            f_objTickerPlantBSEEQAdditional.m_nLastDPS = f_stInfoFeedBSEEQAdditionalInfo.LastDPS;
            System.Buffer.BlockCopy(f_stInfoFeedBSEEQAdditionalInfo.NextCorpType, 0, f_objTickerPlantBSEEQAdditional.m_btNextCorpType, 0, 26);
            f_objTickerPlantBSEEQAdditional.m_nNextCorpDate = f_stInfoFeedBSEEQAdditionalInfo.NextCorpDate;
            f_objTickerPlantBSEEQAdditional.m_nNetProfitQ1 = f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ1;
            f_objTickerPlantBSEEQAdditional.m_nNetProfitQ2 = f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ2;
            f_objTickerPlantBSEEQAdditional.m_nNetProfitQ3 = f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ3;
            f_objTickerPlantBSEEQAdditional.m_nNetProfitQ4 = f_stInfoFeedBSEEQAdditionalInfo.NetProfitQ4;
            f_objTickerPlantBSEEQAdditional.m_nPerGPMQ1 = f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ1;
            f_objTickerPlantBSEEQAdditional.m_nPerGPMQ2 = f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ2;
            f_objTickerPlantBSEEQAdditional.m_nPerGPMQ3 = f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ3;
            f_objTickerPlantBSEEQAdditional.m_nPerGPMQ4 = f_stInfoFeedBSEEQAdditionalInfo.PerGPMQ4;
            f_objTickerPlantBSEEQAdditional.m_nPerNPMQ1 = f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ1;
            f_objTickerPlantBSEEQAdditional.m_nPerNPMQ2 = f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ2;
            f_objTickerPlantBSEEQAdditional.m_nPerNPMQ3 = f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ3;
            f_objTickerPlantBSEEQAdditional.m_nPerNPMQ4 = f_stInfoFeedBSEEQAdditionalInfo.PerNPMQ4;
            f_objTickerPlantBSEEQAdditional.m_nNetSalesQ1 = f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ1;
            f_objTickerPlantBSEEQAdditional.m_nNetSalesQ2 = f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ2;
            f_objTickerPlantBSEEQAdditional.m_nNetSalesQ3 = f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ3;
            f_objTickerPlantBSEEQAdditional.m_nNetSalesQ4 = f_stInfoFeedBSEEQAdditionalInfo.NetSalesQ4;
            f_objTickerPlantBSEEQAdditional.m_nEPSQ1 = f_stInfoFeedBSEEQAdditionalInfo.EPSQ1;
            f_objTickerPlantBSEEQAdditional.m_nEPSQ2 = f_stInfoFeedBSEEQAdditionalInfo.EPSQ2;
            f_objTickerPlantBSEEQAdditional.m_nEPSQ3 = f_stInfoFeedBSEEQAdditionalInfo.EPSQ3;
            f_objTickerPlantBSEEQAdditional.m_nEPSQ4 = f_stInfoFeedBSEEQAdditionalInfo.EPSQ4;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPPromoter = f_stInfoFeedBSEEQAdditionalInfo.PerSHPPromoter;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPInstitutions = f_stInfoFeedBSEEQAdditionalInfo.PerSHPInstitutions;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPMF = f_stInfoFeedBSEEQAdditionalInfo.PerSHPMF;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPInsurance = f_stInfoFeedBSEEQAdditionalInfo.PerSHPInsurance;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPGOI = f_stInfoFeedBSEEQAdditionalInfo.PerSHPGOI;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPFII = f_stInfoFeedBSEEQAdditionalInfo.PerSHPFII;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPIndividual = f_stInfoFeedBSEEQAdditionalInfo.PerSHPIndividual;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPCorporates = f_stInfoFeedBSEEQAdditionalInfo.PerSHPCorporates;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPNRIOCB = f_stInfoFeedBSEEQAdditionalInfo.PerSHPNRIOCB;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPFDI = f_stInfoFeedBSEEQAdditionalInfo.PerSHPFDI;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPCustodians = f_stInfoFeedBSEEQAdditionalInfo.PerSHPCustodians;
            f_objTickerPlantBSEEQAdditional.m_nPerSHPOther = f_stInfoFeedBSEEQAdditionalInfo.PerSHPOther;
            f_objTickerPlantBSEEQAdditional.m_nDivPayDate = f_stInfoFeedBSEEQAdditionalInfo.DivPayDate;
            // The weekly and monthly close fields take the feed's previous-week and previous-month
            // close values, while open, high and low come from the current-period fields.
            f_objTickerPlantBSEEQAdditional.m_nCalnWkOpenPrice = f_stInfoFeedBSEEQAdditionalInfo.CalnWkOpenPrice;
            f_objTickerPlantBSEEQAdditional.m_nCalnWkHighPrice = f_stInfoFeedBSEEQAdditionalInfo.CalnWkHighPrice;
            f_objTickerPlantBSEEQAdditional.m_nCalnWkLowPrice = f_stInfoFeedBSEEQAdditionalInfo.CalnWkLowPrice;
            f_objTickerPlantBSEEQAdditional.m_nCalnWkClosePrice = f_stInfoFeedBSEEQAdditionalInfo.CalnPrevWkClosePrice;
            f_objTickerPlantBSEEQAdditional.m_nMonthOpenPrice = f_stInfoFeedBSEEQAdditionalInfo.MonthOpenPrice;
            f_objTickerPlantBSEEQAdditional.m_nMonthClosePrice = f_stInfoFeedBSEEQAdditionalInfo.PrevMonthClosePrice;
            f_objTickerPlantBSEEQAdditional.m_nMonthHighPrice = f_stInfoFeedBSEEQAdditionalInfo.MonthHighPrice;
            f_objTickerPlantBSEEQAdditional.m_nMonthLowPrice = f_stInfoFeedBSEEQAdditionalInfo.MonthLowPrice;
            // The running sums over 19, 49, 99 and 199 days are copied unchanged.
            f_objTickerPlantBSEEQAdditional.m_nSumOf19Days = f_stInfoFeedBSEEQAdditionalInfo.SumOf19Days;
            f_objTickerPlantBSEEQAdditional.m_nSumOf49Days = f_stInfoFeedBSEEQAdditionalInfo.SumOf49Days;
            f_objTickerPlantBSEEQAdditional.m_nSumOf99Days = f_stInfoFeedBSEEQAdditionalInfo.SumOf99Days;
            f_objTickerPlantBSEEQAdditional.m_nSumOf199Days = f_stInfoFeedBSEEQAdditionalInfo.SumOf199Days;
            return 0;
        }
        /// <summary>
        /// Merges an indicator response into the cache. If a record exists for the response's key,
        /// the ref argument is redirected to the cached object and the indicator fields are written
        /// into it. Otherwise the caller's object gets the header and FTCode from the response and
        /// is stored as a new entry. On a miss the caller's object must be non-null and its header
        /// allocated.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSEIndicatorResponseMsg f_stInfoFeedBSEEQIndicatorResponseMsg,
                ref CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
        {
            System.String lv_strBSEEQAdditionalKey = "";
            if (0 - 1 == CreateKey(f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId, f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedBSEEQIndicatorResponseMsg.FTCode, ref lv_strBSEEQAdditionalKey))
            {
                CErrorLog.WriteLog("BSEEQAdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 5);
                return -1;
            }
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                // The caller's passed-in object is dropped here, and the cached one is updated in
                // its place.
                f_objTickerPlantBSEEQAdditional = (CTickerPlantBSEEQAdditional)m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey];
            }
            else
            {
                // Only the header and FTCode are set on a new object. Its other fields keep
                // whatever the caller's object already held.
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90000;
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                System.Buffer.BlockCopy(f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBSEEQAdditional.m_nFTCode = f_stInfoFeedBSEEQIndicatorResponseMsg.FTCode;
            }
            // These indicator fields overwrite any values from an earlier response.
            f_objTickerPlantBSEEQAdditional.m_nIndicatorType = f_stInfoFeedBSEEQIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantBSEEQAdditional.m_nFrequency = f_stInfoFeedBSEEQIndicatorResponseMsg.Frequency;
            f_objTickerPlantBSEEQAdditional.m_nReferenceTimeStamp = f_stInfoFeedBSEEQIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantBSEEQAdditional.m_nNoOfRecords = f_stInfoFeedBSEEQIndicatorResponseMsg.NoOfRecords;
            // NoOfRecords bounds the copy, so a count of 3 fills entries 0, 1 and 2. A zero or
            // negative count copies nothing. Both arrays must hold at least that many entries, or
            // an IndexOutOfRangeException is thrown. Entries beyond the count keep their older
            // values.
            for (System.Int32 lv_nLoopCounter = 0; lv_nLoopCounter < f_objTickerPlantBSEEQAdditional.m_nNoOfRecords; lv_nLoopCounter++)
            {
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[lv_nLoopCounter].m_nIndicatorValues = f_stInfoFeedBSEEQIndicatorResponseMsg.BSEIndicatorValues[lv_nLoopCounter].IndicatorValues;
                f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[lv_nLoopCounter].m_nIndicatorType = f_stInfoFeedBSEEQIndicatorResponseMsg.BSEIndicatorValues[lv_nLoopCounter].IndicatorType;
            }
            // The key is checked again because the miss case still has to add the new entry. On a
            // hit, the cached reference is written back onto itself.
            if (1 == IsKeyExist(lv_strBSEEQAdditionalKey))
            {
                m_objBSEEQAdditionalInfoHashtable[lv_strBSEEQAdditionalKey] = f_objTickerPlantBSEEQAdditional;
            }
            else
            {
                m_objBSEEQAdditionalInfoHashtable.Add(lv_strBSEEQAdditionalKey, f_objTickerPlantBSEEQAdditional);
            }
            // Returns 0 after the store; the record is reachable both through the cache and
            // through the ref argument.
            return 0;
        }
    }
}
