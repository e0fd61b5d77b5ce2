/*
 * Keeps the latest MCX index additional info record for each FT code in memory.
 * ConvertStructToClassInfo turns a feed structure into a CTickerPlantMCXIndexAdditional.
 * AddOrUpdateMCXIndexAdditionalDetail then copies that object into one owned by the store, and
 * GetMCXIndexAdditionalDetail copies the stored record back out, so callers never hold a reference
 * to stored state. Records leave one FT code at a time through DeleteMCXIndexAdditionalInfo, or
 * all at once through CleanUp. Convert and add catch and log exceptions, while get and delete let
 * them reach the caller.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    /// <summary>
    /// Store of the MCX index additional info (message 90006), one record per FT code. Every
    /// method returns 0 on success and -1 on failure.
    /// </summary>
    internal class CMCXIndexAdditionalInfo
    {
        // Log level passed to CErrorLog.WriteLog()
        private const short LOG_BOTH = 6;

        /// <summary>
        /// Keyed by the FT code of each record; each value is an object created and owned by this
        /// store, never the caller's instance.
        /// </summary>
        private Hashtable m_objMCXIndexAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Copies the header and every price field of the feed structure onto the caller's object,
        /// field by field, so the caller must pass an object whose header and byte arrays already
        /// exist. If a step throws part way, the fields assigned before it keep their new values
        /// and -1 is returned, leaving the object with a mix of old and new data.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXIndexAdditionalInfo f_stInfoFeedMCXIndexAdditionalInfo, CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional)
        {
            try
            {
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgCode;
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
                // A null version array is skipped, which leaves the destination's previous version
                // bytes in place rather than clearing them.
                if (f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion != null)
                {
                    // Exactly 12 bytes are copied; a source or destination shorter than that makes
                    // BlockCopy throw, which lands in the catch below.
                    Buffer.BlockCopy(f_stInfoFeedMCXIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantMCXIndexAdditional.m_nFTCode = f_stInfoFeedMCXIndexAdditionalInfo.FTCode;
                if (f_stInfoFeedMCXIndexAdditionalInfo.IndexName != null)
                {
                    // The index name is copied as a fixed 21 bytes; a shorter array throws the
                    // same way, while a null source keeps the old name.
                    Buffer.BlockCopy(f_stInfoFeedMCXIndexAdditionalInfo.IndexName, 0, f_objTickerPlantMCXIndexAdditional.m_btIndexName, 0, 21);
                }
                f_objTickerPlantMCXIndexAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXIndexAdditionalInfo.PrevOpenPrice;
                f_objTickerPlantMCXIndexAdditional.m_nPrevHighPrice = f_stInfoFeedMCXIndexAdditionalInfo.PrevHighPrice;
                f_objTickerPlantMCXIndexAdditional.m_nPrevLowPrice = f_stInfoFeedMCXIndexAdditionalInfo.PrevLowPrice;
                f_objTickerPlantMCXIndexAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXIndexAdditionalInfo.PreviousToPreviousDayClose;
                f_objTickerPlantMCXIndexAdditional.m_nWeekClosePrice = f_stInfoFeedMCXIndexAdditionalInfo.WeekClosePrice;
                f_objTickerPlantMCXIndexAdditional.m_nWeekHighPrice = f_stInfoFeedMCXIndexAdditionalInfo.WeekHighPrice;
                f_objTickerPlantMCXIndexAdditional.m_nWeekLowPrice = f_stInfoFeedMCXIndexAdditionalInfo.WeekLowPrice;
                f_objTickerPlantMCXIndexAdditional.m_nMonthHighPrice = f_stInfoFeedMCXIndexAdditionalInfo.MonthHighPrice;
                f_objTickerPlantMCXIndexAdditional.m_nMonthLowPrice = f_stInfoFeedMCXIndexAdditionalInfo.MonthLowPrice;
                f_objTickerPlantMCXIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXIndexAdditionalInfo.Week52HighPrice;
                f_objTickerPlantMCXIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXIndexAdditionalInfo.Week52LowPrice;
                f_objTickerPlantMCXIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedMCXIndexAdditionalInfo.Week52HighMsgTimeStamp;
                f_objTickerPlantMCXIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedMCXIndexAdditionalInfo.Week52LowMsgTimeStamp;
                f_objTickerPlantMCXIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXIndexAdditionalInfo.LifeTimeHighPrice;
                f_objTickerPlantMCXIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXIndexAdditionalInfo.LifeTimeLowPrice;
                f_objTickerPlantMCXIndexAdditional.m_nSumOf19Days = f_stInfoFeedMCXIndexAdditionalInfo.SumOf19Days;
                f_objTickerPlantMCXIndexAdditional.m_nSumOf49Days = f_stInfoFeedMCXIndexAdditionalInfo.SumOf49Days;
                f_objTickerPlantMCXIndexAdditional.m_nSumOf99Days = f_stInfoFeedMCXIndexAdditionalInfo.SumOf99Days;
                f_objTickerPlantMCXIndexAdditional.m_nSumOf199Days = f_stInfoFeedMCXIndexAdditionalInfo.SumOf199Days;
                f_objTickerPlantMCXIndexAdditional.m_nPrevAverageGain = f_stInfoFeedMCXIndexAdditionalInfo.PrevAverageGain;
                f_objTickerPlantMCXIndexAdditional.m_nPrevAverageLoss = f_stInfoFeedMCXIndexAdditionalInfo.PrevAverageLoss;
                f_objTickerPlantMCXIndexAdditional.m_nRSI13Sum = f_stInfoFeedMCXIndexAdditionalInfo.RSI13Sum;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXIndexAdditionalInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed. Exception : " + ex.Message, LOG_BOTH);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Keeps its own copy of the record under its FT code, so a caller reusing its object
        /// does not change what is stored.
        /// </summary>
        public short AddOrUpdateMCXIndexAdditionalDetail(CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional)
        {
            try
            {
                // The Hashtable indexer returns null for a missing key instead of throwing, which
                // is how a first record for an FT code is detected.
                CTickerPlantMCXIndexAdditional objStored = (CTickerPlantMCXIndexAdditional)m_objMCXIndexAdditionalInfoHashtable[f_objTickerPlantMCXIndexAdditional.m_nFTCode];
                if (null == objStored)
                {
                    objStored = new CTickerPlantMCXIndexAdditional();
                    // Add runs only when the key was absent, so it cannot raise the duplicate-key
                    // exception; the empty object is stored before it is filled.
                    m_objMCXIndexAdditionalInfoHashtable.Add(f_objTickerPlantMCXIndexAdditional.m_nFTCode, objStored);
                }
                // Filling the stored object rather than storing the argument updates an existing
                // entry in place: two calls for FT code 5 leave one entry holding the second
                // call's values. If this copy throws for a new key, the empty object added above
                // stays in the table.
                objStored.CopyFrom(f_objTickerPlantMCXIndexAdditional);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXIndexAdditionalInfo.cs", "AddOrUpdateMCXIndexAdditionalDetail()", "AddOrUpdateMCXIndexAdditionalDetail() Failed. Exception : " + ex.Message, LOG_BOTH);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies the stored record of the FT code into the caller's object; -1 when none is
        /// stored. The segment and instrument type do not enter the key, as in
        /// DeleteMCXIndexAdditionalInfo.
        /// </summary>
        public short GetMCXIndexAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional)
        {
            CTickerPlantMCXIndexAdditional objStored = (CTickerPlantMCXIndexAdditional)m_objMCXIndexAdditionalInfoHashtable[f_nFTCode];
            // For an unknown FT code the caller's object is left untouched and -1 is returned.
            if (null == objStored)
            {
                return -1;
            }
            // No try block here, so a null caller object or a failing CopyFrom raises to the
            // caller instead of returning -1.
            f_objTickerPlantMCXIndexAdditional.CopyFrom(objStored);
            return 0;
        }

        public short DeleteMCXIndexAdditionalInfo(int f_nFTCode)
        {
            // Hashtable.Remove ignores absent keys, so this check exists only to report -1 for an
            // FT code never stored or already deleted.
            if (!m_objMCXIndexAdditionalInfoHashtable.ContainsKey(f_nFTCode))
            {
                return -1;
            }
            m_objMCXIndexAdditionalInfoHashtable.Remove(f_nFTCode);
            return 0;
        }

        /// <summary>
        /// Empties the whole store at once; afterwards every get and delete returns -1 until
        /// records are added again.
        /// </summary>
        public void CleanUp()
        {
            m_objMCXIndexAdditionalInfoHashtable.Clear();
        }
    }
}
