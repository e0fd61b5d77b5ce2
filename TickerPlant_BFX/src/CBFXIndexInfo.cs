/*
 * Keeps the latest snapshot of each index, each inside a CBFXIndex wrapper, in a Hashtable keyed
 * by a "segment|instrumentType|FTCode" string. A feed struct is first converted into a
 * CTickerPlantBFXIndex by one of the ConvertStructToClassInfo overloads. The second overload also
 * merges 52-week extremes and previous-day prices from an additional-info record.
 * AddOrUpdateBFXIndexInfo copies the result into the wrapper for its key, and
 * GetBFXIndexInfoRecord copies a stored snapshot back into a caller's object. Each short-returning
 * method returns 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using ecc = System.Collections;
using pct = TickerPlant_Common;

namespace TickerPlant_BFX
{
    public class CBFXIndexInfo
    {
        /// <summary>
        /// Maps the key string built by CreateKey to a CBFXIndex wrapper. Each wrapper owns its own
        /// snapshot object.
        /// </summary>
        ecc::Hashtable m_objBFXIndexInfoHashtable = new ecc::Hashtable();

        /// <summary>
        /// Copies the header, OHLC, prices and names of a feed struct into a caller-supplied
        /// object. The message code is set to the index message-code constant instead of being read
        /// from the feed header.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXIndex f_stInfoFeedBFXIndex, CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBFXConstants.InfoFeedBFXMsgCode.INFOFEED_BFX_INDEX_MSG_CODE;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgLength;


            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nOpenPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.OpenPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.ClosePrice;
            f_objTickerPlantBFXIndex.m_nPriceMultiplier = f_stInfoFeedBFXIndex.PriceMultiplier;
            f_objTickerPlantBFXIndex.m_nFTCode = f_stInfoFeedBFXIndex.FTCode;
            f_objTickerPlantBFXIndex.m_nInstrumentIdentifier = f_stInfoFeedBFXIndex.InstrumentIdentifier;
            f_objTickerPlantBFXIndex.m_nLTP = f_stInfoFeedBFXIndex.LTP;
            f_objTickerPlantBFXIndex.m_nPCI = f_stInfoFeedBFXIndex.PCI;

            // Buffer.BlockCopy copies 51 index-name bytes and 7 instrument-name bytes. It throws
            // if the source or destination array is null or shorter than that.
            Buffer.BlockCopy(f_stInfoFeedBFXIndex.IndexName, 0, f_objTickerPlantBFXIndex.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedBFXIndex.InstrumentName, 0, f_objTickerPlantBFXIndex.m_btInstrumentName, 0, 7);

            return 0;
        }

        /// <summary>
        /// Does the same conversion as the first overload, then fills the 52-week high and low and
        /// the previous-day prices from the additional-info record passed in. That record is only
        /// read here, never updated.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXIndex f_stInfoFeedBFXIndex,
            CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditional, CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBFXConstants.InfoFeedBFXMsgCode.INFOFEED_BFX_INDEX_MSG_CODE;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXIndex.InfoFeedMsgHeader.MsgLength;


            // The OHLC values must be written before the checks below, because those checks read
            // the tick high and low back from the destination object.
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nOpenPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.OpenPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice;
            f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice = f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.ClosePrice;

            f_objTickerPlantBFXIndex.m_nFTCode = f_stInfoFeedBFXIndex.FTCode;

            f_objTickerPlantBFXIndex.m_nLTP = f_stInfoFeedBFXIndex.LTP;
            f_objTickerPlantBFXIndex.m_nInstrumentIdentifier = f_stInfoFeedBFXIndex.InstrumentIdentifier;
            f_objTickerPlantBFXIndex.m_nPCI = f_stInfoFeedBFXIndex.PCI;
            f_objTickerPlantBFXIndex.m_nPriceMultiplier = f_stInfoFeedBFXIndex.PriceMultiplier;

            Buffer.BlockCopy(f_stInfoFeedBFXIndex.IndexName, 0, f_objTickerPlantBFXIndex.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedBFXIndex.InstrumentName, 0, f_objTickerPlantBFXIndex.m_btInstrumentName, 0, 7);

            // The tick high replaces the 52-week high only if it is positive and the stored value
            // is zero (no history) or the tick exceeds it. Then the time is stamped now; otherwise
            // the stored value and its timestamp carry over.
            if ((0 < f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice) &&
                        ((0 == f_objTickerPlantBFXIndexAdditional.m_nWeek52HighPrice) ||
                        (f_objTickerPlantBFXIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice)))
            {
                f_objTickerPlantBFXIndex.m_nWeek52HighPrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice;
                f_objTickerPlantBFXIndex.m_nWeek52HighMsgTimeStamp = pct::CCommonFunctions.CurrentTimeStamp;
            }
            else
            {
                // When the tick loses, the stored value and its timestamp are carried over
                // together. Example: stored 5200 with tick high 5150, or with tick high 0, keeps
                // 5200 and its timestamp.
                f_objTickerPlantBFXIndex.m_nWeek52HighPrice = f_objTickerPlantBFXIndexAdditional.m_nWeek52HighPrice;
                f_objTickerPlantBFXIndex.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXIndexAdditional.m_nWeek52HighMsgTimeStamp;
            }

            // Same rule for lows. Example: stored 4800 and tick low 4700 gives 4700 with the
            // current time; a stored 0 takes the tick low.
            if ((0 < f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice) &&
                        ((0 == f_objTickerPlantBFXIndexAdditional.m_nWeek52LowPrice) ||
                        (f_objTickerPlantBFXIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice)))
            {
                f_objTickerPlantBFXIndex.m_nWeek52LowPrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice;
                f_objTickerPlantBFXIndex.m_nWeek52LowMsgTimeStamp = pct::CCommonFunctions.CurrentTimeStamp;

            }
            else
            {
                // The stored low and its timestamp are carried over as a pair, as for the high.
                f_objTickerPlantBFXIndex.m_nWeek52LowPrice = f_objTickerPlantBFXIndexAdditional.m_nWeek52LowPrice;
                f_objTickerPlantBFXIndex.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXIndexAdditional.m_nWeek52LowMsgTimeStamp;
            }

            // Previous-day open, low and high always come from the additional-info record and
            // never from the tick.
            f_objTickerPlantBFXIndex.m_nPrevOpenPrice = f_objTickerPlantBFXIndexAdditional.m_nPrevOpenPrice;
            f_objTickerPlantBFXIndex.m_nPrevLowPrice = f_objTickerPlantBFXIndexAdditional.m_nPrevLowPrice;
            f_objTickerPlantBFXIndex.m_nPrevHighPrice = f_objTickerPlantBFXIndexAdditional.m_nPrevHighPrice;

            return 0;
        }

        /// <summary>
        /// Inserts or refreshes the snapshot for the record's key. The key uses the record's header
        /// segment and instrument type, so the header must be set before calling. The record is
        /// copied into the wrapper's own instance, so the caller may reuse its object afterwards.
        /// </summary>
        public short AddOrUpdateBFXIndexInfo(CTickerPlantBFXIndex f_objTickerPlantBFXindex)
        {
            string l_strBFXIndexKey = "";
            if (-1 == CreateKey(f_objTickerPlantBFXindex.m_objTickerPlantMsgHeader.m_nSegmentId, 
                f_objTickerPlantBFXindex.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                f_objTickerPlantBFXindex.m_nFTCode, 
                ref l_strBFXIndexKey))
            {
                pct::CErrorLog.WriteLog(CBFXIndexInfo.TERMINAL_FILE_NAME_BFXINDEXINFO, " AddOrUpdateBFXIndexInfo()", " CreateKey() Failed.", 41);
                return -1;
            }

            CBFXIndex l_objBFXIndex;
            if (1 == IsKeyExist(l_strBFXIndexKey))
            {
                l_objBFXIndex = (CBFXIndex)m_objBFXIndexInfoHashtable[l_strBFXIndexKey];
                // A null value stored under the key is skipped: nothing is updated and the call
                // still returns 0.
                if (l_objBFXIndex != null)
                {
                    l_objBFXIndex.UpdateBFXIndex(f_objTickerPlantBFXindex);
                }
            }
            else
            {
                // A new key gets a new wrapper, which is filled before it is added. A lookup
                // therefore never finds an empty snapshot for a key that was added here.
                l_objBFXIndex = new CBFXIndex();
                if (l_objBFXIndex != null)
                {
                    l_objBFXIndex.UpdateBFXIndex(f_objTickerPlantBFXindex);
                    m_objBFXIndexInfoHashtable.Add(l_strBFXIndexKey, l_objBFXIndex);
                }
            }
            return 0;
        }

        /// <summary>
        /// Static, so keys can be built without an instance. It produces the same format as the
        /// additional-info class, so one index maps to the same key string in both tables. Example:
        /// (1, 2, 305) gives "1|2|305". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBFXIndexKey)
        {
            f_strBFXIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 if the key is present and 0 if not. Callers compare the result against those
        /// numbers.
        /// </summary>
        private short IsKeyExist(string f_strBFXIndexKey)
        {
            if (false == m_objBFXIndexInfoHashtable.ContainsKey(f_strBFXIndexKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every stored snapshot. Later lookups return -1 until records are added again.
        /// </summary>
        public short Cleanup()
        {
            m_objBFXIndexInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Copies the stored snapshot into the caller's object rather than returning a reference,
        /// so changes to that object do not reach the table. A missing key returns -1 and leaves
        /// the object untouched. A null stored value also leaves it untouched but returns 0.
        /// </summary>
        public short GetBFXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            string l_strBFXIndexKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strBFXIndexKey))
            {
                pct::CErrorLog.WriteLog(CBFXIndexInfo.TERMINAL_FILE_NAME_BFXINDEXINFO, " GetBFXIndexInfoRecord()", " CreateKey() Failed.", 41);
                return -1;
            }
            if (1 == IsKeyExist(l_strBFXIndexKey))
            {
                CBFXIndex l_objBFXIndex = (CBFXIndex)m_objBFXIndexInfoHashtable[l_strBFXIndexKey];
                if (l_objBFXIndex != null)
                {
                    if (-1 == l_objBFXIndex.GetBFXIndex(f_objTickerPlantBFXIndex))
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
        /// Removes the snapshot for the three key parts. It returns -1 when the key is absent and 0
        /// after removal.
        /// </summary>
        public short DeleteBFXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            string l_strBFXIndexKey = "";

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strBFXIndexKey))
            {
                pct::CErrorLog.WriteLog(CBFXIndexInfo.TERMINAL_FILE_NAME_BFXINDEXINFO, " DeleteBFXIndexInfoRecord()", " CreateKey() Failed.", 41);
                return -1;
            }
            if (0 == IsKeyExist(l_strBFXIndexKey))
            {
                return -1;
            }

            m_objBFXIndexInfoHashtable.Remove(l_strBFXIndexKey);

            return 0;
        }

        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by this class's methods.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BFXINDEXINFO = "BFXIndexInfo.cs";

    }

}
