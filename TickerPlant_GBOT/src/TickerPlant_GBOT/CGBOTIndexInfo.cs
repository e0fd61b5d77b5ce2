/*
 * Keeps the latest index broadcast for each index in a Hashtable, and converts raw feed index
 * structs into the ticker-plant index object. ConvertStructToClassInfo maps the struct and merges
 * the 52-week high/low and previous-day prices from an additional-info object.
 * AddOrUpdateGBOTIndexInfo then stores the result under a key of segment id, instrument type and
 * FTCode taken from the object itself. Get, delete and Cleanup work on that same key or on the
 * whole table, with each entry a CGBOTIndex.
 */
using System;
using System.Collections.Generic;
using ecc = System.Collections;
using pct = TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Store of the latest GBOT index broadcast per index, after the BFX part's CBFXIndexInfo.
    /// </summary>
    public class CGBOTIndexInfo
    {
        /// <summary>
        /// Map from "segment|instrumentType|FTCode" strings to CGBOTIndex objects, one per index.
        /// </summary>
        ecc::Hashtable m_objGBOTIndexInfoHashtable = new ecc::Hashtable();

        /// <summary>
        /// Copies the header, OHLC, price fields and fixed-length names from the struct into the
        /// target index object, then derives the 52-week values. The target and its nested header
        /// and OHLC objects must already exist. Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTIndex f_stInfoFeedGBOTIndex,
            CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTIndexAdditional, CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.MsgCategory;
            // The message code comes from the GBOT index constant, not from the feed header.
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CGBOTConstants.InfoFeedGBOTMsgCode.INFOFEED_GBOT_INDEX_MSG_CODE;
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nOpenPrice = f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.OpenPrice;
            f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice = f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.HighPrice;
            f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice = f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.LowPrice;
            f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice = f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.ClosePrice;

            f_objTickerPlantGBOTIndex.m_nFTCode = f_stInfoFeedGBOTIndex.FTCode;

            f_objTickerPlantGBOTIndex.m_nLTP = f_stInfoFeedGBOTIndex.LTP;
            f_objTickerPlantGBOTIndex.m_nInstrumentIdentifier = f_stInfoFeedGBOTIndex.InstrumentIdentifier;
            f_objTickerPlantGBOTIndex.m_nPCI = f_stInfoFeedGBOTIndex.PCI;
            f_objTickerPlantGBOTIndex.m_nPriceMultiplier = f_stInfoFeedGBOTIndex.PriceMultiplier;

            // Fixed copies of 51 and 7 bytes; Buffer.BlockCopy throws if either array is null or
            // shorter than the count.
            Buffer.BlockCopy(f_stInfoFeedGBOTIndex.IndexName, 0, f_objTickerPlantGBOTIndex.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedGBOTIndex.InstrumentName, 0, f_objTickerPlantGBOTIndex.m_btInstrumentName, 0, 7);

            // Today's high is adopted when it is positive and the stored 52-week high is either 0
            // or lower, so here a stored 0 counts as no value yet. Example: stored 0, high 18000
            // gives 18000 with the current time. Stored 18500, high 18000 keeps 18500 and its
            // timestamp. This reads the high copied above, so it must follow the OHLC copy.
            if ((0 < f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice) &&
                        ((0 == f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighPrice) ||
                        (f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice)))
            {
                f_objTickerPlantGBOTIndex.m_nWeek52HighPrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice;
                f_objTickerPlantGBOTIndex.m_nWeek52HighMsgTimeStamp = pct::CCommonFunctions.CurrentTimeStamp;
            }
            else
            {
                f_objTickerPlantGBOTIndex.m_nWeek52HighPrice = f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighPrice;
                f_objTickerPlantGBOTIndex.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighMsgTimeStamp;
            }

            // Same rule for the low: a positive low replaces a stored 0 or a higher stored low.
            // Example: stored 17500, low 17200 gives 17200 with the current time.
            if ((0 < f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice) &&
                        ((0 == f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowPrice) ||
                        (f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice)))
            {
                f_objTickerPlantGBOTIndex.m_nWeek52LowPrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice;
                f_objTickerPlantGBOTIndex.m_nWeek52LowMsgTimeStamp = pct::CCommonFunctions.CurrentTimeStamp;

            }
            else
            {
                f_objTickerPlantGBOTIndex.m_nWeek52LowPrice = f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowPrice;
                f_objTickerPlantGBOTIndex.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowMsgTimeStamp;
            }

            f_objTickerPlantGBOTIndex.m_nPrevOpenPrice = f_objTickerPlantGBOTIndexAdditional.m_nPrevOpenPrice;
            f_objTickerPlantGBOTIndex.m_nPrevLowPrice = f_objTickerPlantGBOTIndexAdditional.m_nPrevLowPrice;
            f_objTickerPlantGBOTIndex.m_nPrevHighPrice = f_objTickerPlantGBOTIndexAdditional.m_nPrevHighPrice;

            return 0;
        }

        /// <summary>
        /// The key uses the segment id and instrument type from the object's own header, not fixed
        /// values. An existing CGBOTIndex is updated in place; otherwise a new one is filled and
        /// added. Returns 0 on both paths.
        /// </summary>
        public short AddOrUpdateGBOTIndexInfo(CTickerPlantGBOTIndex f_objTickerPlantGBOTindex)
        {
            string l_strGBOTIndexKey = "";
            if (-1 == CreateKey(f_objTickerPlantGBOTindex.m_objTickerPlantMsgHeader.m_nSegmentId, 
                f_objTickerPlantGBOTindex.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                f_objTickerPlantGBOTindex.m_nFTCode, 
                ref l_strGBOTIndexKey))
            {
                pct::CErrorLog.WriteLog(CGBOTIndexInfo.TERMINAL_FILE_NAME_GBOTINDEXINFO, " AddOrUpdateGBOTIndexInfo()", " CreateKey() Failed.", 40);
                return -1;
            }

            CGBOTIndex l_objGBOTIndex;
            if (1 == IsKeyExist(l_strGBOTIndexKey))
            {
                l_objGBOTIndex = (CGBOTIndex)m_objGBOTIndexInfoHashtable[l_strGBOTIndexKey];
                if (l_objGBOTIndex != null)
                {
                    l_objGBOTIndex.UpdateGBOTIndex(f_objTickerPlantGBOTindex);
                }
            }
            else
            {
                l_objGBOTIndex = new CGBOTIndex();
                if (l_objGBOTIndex != null)
                {
                    l_objGBOTIndex.UpdateGBOTIndex(f_objTickerPlantGBOTindex);
                    m_objGBOTIndexInfoHashtable.Add(l_strGBOTIndexKey, l_objGBOTIndex);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three integers with '|', so (1, 2, 300) gives "1|2|300". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGBOTIndexKey)
        {
            f_strGBOTIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        private short IsKeyExist(string f_strGBOTIndexKey)
        {
            if (false == m_objGBOTIndexInfoHashtable.ContainsKey(f_strGBOTIndexKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Clears the table without calling any per-entry cleanup. Always returns 0.
        /// </summary>
        public short Cleanup()
        {
            m_objGBOTIndexInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Copies the stored index into the caller's object. Returns -1 when the key is missing or
        /// GetGBOTIndex returns -1, and 0 otherwise, including when the stored value is null.
        /// </summary>
        public short GetGBOTIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            string l_strGBOTIndexKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strGBOTIndexKey))
            {
                pct::CErrorLog.WriteLog(CGBOTIndexInfo.TERMINAL_FILE_NAME_GBOTINDEXINFO, " GetGBOTIndexInfoRecord()", " CreateKey() Failed.", 40);
                return -1;
            }
            if (1 == IsKeyExist(l_strGBOTIndexKey))
            {
                CGBOTIndex l_objGBOTIndex = (CGBOTIndex)m_objGBOTIndexInfoHashtable[l_strGBOTIndexKey];
                if (l_objGBOTIndex != null)
                {
                    if (-1 == l_objGBOTIndex.GetGBOTIndex(f_objTickerPlantGBOTIndex))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns -1 when the key is absent; otherwise removes the entry and returns 0.
        /// </summary>
        public short DeleteGBOTIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            string l_strGBOTIndexKey = "";

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strGBOTIndexKey))
            {
                pct::CErrorLog.WriteLog(CGBOTIndexInfo.TERMINAL_FILE_NAME_GBOTINDEXINFO, " DeleteGBOTIndexInfoRecord()", " CreateKey() Failed.", 40);
                return -1;
            }
            if (0 == IsKeyExist(l_strGBOTIndexKey))
            {
                return -1;
            }

            m_objGBOTIndexInfoHashtable.Remove(l_strGBOTIndexKey);

            return 0;
        }

        /// <summary>
        /// Source name written to the error log by this class's methods.
        /// </summary>
        public const string TERMINAL_FILE_NAME_GBOTINDEXINFO = "GBOTIndexInfo.cs";

    }

}
