/*
 * Keeps the additional index figures (previous-day, week, month, 52-week and lifetime prices) in a
 * private Hashtable keyed "segment|instrumentType|FTCode". ConvertStructToClassInfo turns a
 * marshalled feed record into a CTickerPlantCSEEQIndexAdditionalInfo and fills the header segment,
 * instrument type and FTCode that AddOrUpdateCSEEQIndexAdditionalDetail then keys on, so a record
 * must be converted before it is added. GetCSEEQIndexAdditionalDetail and
 * AddOrUpdateCSEEQIndexAdditionalDetail move values only through CopyFrom, and no method returns a
 * stored object. Results are 0 on success and -1 when a key is absent.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Store of the additional figures of each CSE index, keyed by segment, instrument type and
    /// index code. The index broadcast reads them back when it is converted.
    /// </summary>
    public class CCSEEQIndexAdditionalInfo
    {
        /// <summary>
        /// Keys come only from CreateKey, so Add, Get and Delete meet the same entry whenever they
        /// pass the same three numbers; the stored objects are created here and never handed out.
        /// </summary>
        private Hashtable m_objCSEEQIndexAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores a copy of the record under its header's segment and instrument type; a repeated
        /// index replaces its figures.
        /// </summary>
        public short AddOrUpdateCSEEQIndexAdditionalDetail(CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditionalInfo)
        {
            // The key comes from the record's own header, so Get finds it only with those same
            // values: segment 59, instrument type 1 and code 1234 are stored under "59|1|1234".
            string l_strKey = CreateKey(f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        f_objTickerPlantCSEEQIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        f_objTickerPlantCSEEQIndexAdditionalInfo.m_nFTCode);
            // The Hashtable indexer returns null for a missing key rather than throwing, which the
            // null test below relies on.
            CTickerPlantCSEEQIndexAdditionalInfo l_objStored = (CTickerPlantCSEEQIndexAdditionalInfo)m_objCSEEQIndexAdditionalInfoHashtable[l_strKey];
            // The first record for a key creates the holder. Later records reuse it, so the object
            // in the table stays the same and only its fields are refilled.
            if (l_objStored == null)
            {
                l_objStored = new CTickerPlantCSEEQIndexAdditionalInfo();
                m_objCSEEQIndexAdditionalInfoHashtable.Add(l_strKey, l_objStored);
            }
            // Runs for new and existing entries alike. No path fails, so every record that reaches
            // this line returns 0.
            l_objStored.CopyFrom(f_objTickerPlantCSEEQIndexAdditionalInfo);
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the stored index; -1 when the index is not held.
        /// </summary>
        public short GetCSEEQIndexAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditionalInfo)
        {
            // Uses the same key layout as the add, so callers must pass the header's segment and
            // instrument type, not only the code.
            CTickerPlantCSEEQIndexAdditionalInfo l_objStored = (CTickerPlantCSEEQIndexAdditionalInfo)m_objCSEEQIndexAdditionalInfoHashtable[CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode)];
            if (l_objStored == null)
            {
                // The caller's object is left as it was on this path.
                return -1;
            }
            // The parameter is ref but only its contents are filled and the reference is never
            // replaced. A null argument fails here instead of receiving a new object.
            f_objTickerPlantCSEEQIndexAdditionalInfo.CopyFrom(l_objStored);
            return 0;
        }

        /// <summary>
        /// Removes the CSE equity index with this code; -1 when it is not held.
        /// </summary>
        public short DeleteCSEEQIndexAdditionalInfo(int f_nFTCode)
        {
            // Segment and instrument type are fixed to CSE equity, so records stored under any
            // other pair cannot be removed by this method.
            string l_strKey = CreateKey((int)enumExchangeType.CSE, (int)enumInstrumentType.EQ, f_nFTCode);
            // Hashtable.Remove on a missing key does nothing, so this check is what lets an absent
            // code report -1.
            if (!m_objCSEEQIndexAdditionalInfoHashtable.ContainsKey(l_strKey))
            {
                return -1;
            }
            m_objCSEEQIndexAdditionalInfoHashtable.Remove(l_strKey);
            return 0;
        }

        /// <summary>
        /// Copies a feed record into the caller's object, with the terminal's index additional
        /// message code (90031). Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCSEEQIndexAdditionalInfo f_stInfoFeedCSEEQIndexAdditional, CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditional)
        {
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.MsgCategory;
            // The terminal's own code replaces the feed header's code, so every converted record
            // reports the additional-info code whatever the feed sent.
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCSEEQConstants.TerminalCSEEQIndexAdditionalMsgCode.TERMINAL_CSE_EQ_INDEX_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.MsgTimeStamp;
            // The null guard leaves the target's version bytes unchanged when the struct was built
            // without the array. BlockCopy moves 12 bytes, so source and target must each hold at
            // least 12 or it throws ArgumentException.
            if (f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantCSEEQIndexAdditional.m_nFTCode = f_stInfoFeedCSEEQIndexAdditional.FTCode;
            // Same pattern for the 26-byte name, the SizeConst of IndexName in the feed struct; a
            // shorter target array makes BlockCopy throw.
            if (f_stInfoFeedCSEEQIndexAdditional.IndexName != null)
                Buffer.BlockCopy(f_stInfoFeedCSEEQIndexAdditional.IndexName, 0, f_objTickerPlantCSEEQIndexAdditional.m_btIndexName, 0, 26);
            // PriceMultiplier is a short in the feed struct. The prices below are copied as raw
            // integers with no scaling applied here.
            f_objTickerPlantCSEEQIndexAdditional.m_nPriceMultiplier = f_stInfoFeedCSEEQIndexAdditional.PriceMultiplier;
            f_objTickerPlantCSEEQIndexAdditional.m_nPrevOpenPrice = f_stInfoFeedCSEEQIndexAdditional.PrevOpenPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nPrevHighPrice = f_stInfoFeedCSEEQIndexAdditional.PrevHighPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nPrevLowPrice = f_stInfoFeedCSEEQIndexAdditional.PrevLowPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nPrevClosePrice = f_stInfoFeedCSEEQIndexAdditional.PrevClosePrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeekClosePrice = f_stInfoFeedCSEEQIndexAdditional.WeekClosePrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeekHighPrice = f_stInfoFeedCSEEQIndexAdditional.WeekHighPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeekLowPrice = f_stInfoFeedCSEEQIndexAdditional.WeekLowPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nMonthHighPrice = f_stInfoFeedCSEEQIndexAdditional.MonthHighPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nMonthLowPrice = f_stInfoFeedCSEEQIndexAdditional.MonthLowPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedCSEEQIndexAdditional.Week52HighPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedCSEEQIndexAdditional.Week52LowPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedCSEEQIndexAdditional.Week52HighMsgTimeStamp;
            f_objTickerPlantCSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedCSEEQIndexAdditional.Week52LowMsgTimeStamp;
            f_objTickerPlantCSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedCSEEQIndexAdditional.LifeTimeHighPrice;
            f_objTickerPlantCSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedCSEEQIndexAdditional.LifeTimeLowPrice;
            return 0;
        }

        /// <summary>
        /// "segment|instrumentType|FTCode".
        /// </summary>
        private static string CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            // Example: (59, 1, 1234) gives "59|1|1234". The separators keep (1, 23, 4) and (12, 3,
            // 4) apart, which plain concatenation would merge into "1234".
            return f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
        }
    }
}
