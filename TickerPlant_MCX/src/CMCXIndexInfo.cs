/*
 * Keeps the latest MCX index record for each segment, instrument type and FT code in a Hashtable
 * of CMCXIndex objects, keyed by the private CreateKey string. A record is built either from a
 * feed struct plus its additional info, or by applying newly arrived additional info onto the
 * record already stored for that key. AddOrUpdateMCXIndexInfo then saves it, GetMCXIndexInfoRecord
 * reads it back into a caller's object, and DeleteMCXIndexInfoRecord and Cleanup remove entries.
 * Both conversion paths end in SetAdditionalValues, which merges the previous-day figures and
 * works out the 52-week high and low against today's OHLC.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    /// <summary>
    /// Store of the MCX index broadcasts: one CMCXIndex per segment, instrument type and FT code.
    /// Every method returns 0 on success and -1 on failure. Public: the main program (046) keys its MCX index
    /// broadcasts, alerts and toolbar entries with CreateKey.
    /// </summary>
    public class CMCXIndexInfo
    {
        // Log level passed to CErrorLog.WriteLog()
        private const short LOG_BOTH = 6;

        /// <summary>
        /// Values are CMCXIndex objects under CreateKey strings. Entries leave only through
        /// DeleteMCXIndexInfoRecord or Cleanup.
        /// </summary>
        private Hashtable m_objMCXIndexInfoHashtable = new Hashtable();

        /// <summary>
        /// Fills the index record from the feed, then takes the previous-day and 52-week values
        /// from the additional info; the 52-week high and low move to today's high and low when
        /// these pass them.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXIndex f_stInfoFeedMCXIndex, CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            // Any exception is logged and turned into -1. The target object may by then be partly
            // overwritten.
            try
            {
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgCode;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgTimeStamp;
                // The version bytes are copied only when the feed supplies them. Exactly 12 bytes
                // are copied, so a shorter source or destination array makes BlockCopy throw, and
                // the method returns -1.
                if (f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedMCXIndex.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantMCXIndex.m_nFTCode = f_stInfoFeedMCXIndex.FTCode;
                // Same pattern for the name, with a fixed 21-byte copy.
                if (f_stInfoFeedMCXIndex.MCXIndexName != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedMCXIndex.MCXIndexName, 0, f_objTickerPlantMCXIndex.m_btMCXIndexName, 0, 21);
                }
                f_objTickerPlantMCXIndex.m_nMCXLastTradedPrice = f_stInfoFeedMCXIndex.MCXLastTradedPrice;
                f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXOpenRate;
                f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXHighRate;
                f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXLowRate;
                f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXCloseRate;
                f_objTickerPlantMCXIndex.m_nMCXPreviousClosingIndex = f_stInfoFeedMCXIndex.MCXPreviousClosingIndex;

                // This must run after the OHLC fields above are set, because the 52-week high and
                // low are compared against today's high and low rates.
                SetAdditionalValues(f_objTickerPlantMCXIndexAdditional, f_objTickerPlantMCXIndex);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXIndexInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed. Exception : " + ex.Message, LOG_BOTH);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies newly received additional info to the stored index record of the same FT code
        /// (left as passed in when none is stored).
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            try
            {
                // The return code is ignored. On a miss, the caller's object keeps what it already
                // held, including its OHLC, which SetAdditionalValues compares against. The
                // header, FT code and name written next override whatever the lookup loaded.
                GetMCXIndexInfoRecord(f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantMCXIndexAdditional.m_nFTCode, f_objTickerPlantMCXIndex);

                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
                f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
                f_objTickerPlantMCXIndex.m_nFTCode = f_objTickerPlantMCXIndexAdditional.m_nFTCode;
                // Unlike the feed overload, there is no null check here. A null or short name
                // array throws, and the catch returns -1.
                Buffer.BlockCopy(f_objTickerPlantMCXIndexAdditional.m_btIndexName, 0, f_objTickerPlantMCXIndex.m_btMCXIndexName, 0, 21);

                SetAdditionalValues(f_objTickerPlantMCXIndexAdditional, f_objTickerPlantMCXIndex);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXIndexInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed. Exception : " + ex.Message, LOG_BOTH);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The first record for a key creates the CMCXIndex entry. Every record, first or later, is
        /// then passed to UpdateMCXIndex on that stored object.
        /// </summary>
        public short AddOrUpdateMCXIndexInfo(CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            try
            {
                string strKey = CreateKey(f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantMCXIndex.m_nFTCode);
                CMCXIndex objMCXIndex = (CMCXIndex)m_objMCXIndexInfoHashtable[strKey];
                if (null == objMCXIndex)
                {
                    objMCXIndex = new CMCXIndex();
                    m_objMCXIndexInfoHashtable.Add(strKey, objMCXIndex);
                }
                objMCXIndex.UpdateMCXIndex(f_objTickerPlantMCXIndex);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXIndexInfo.cs", "AddOrUpdateMCXIndexInfo()", "AddOrUpdateMCXIndexInfo() Failed. Exception : " + ex.Message, LOG_BOTH);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// There is no try block here, so exceptions reach the caller. A missing key gives -1;
        /// otherwise the stored object's GetMCXIndex result is returned.
        /// </summary>
        public short GetMCXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            CMCXIndex objMCXIndex = (CMCXIndex)m_objMCXIndexInfoHashtable[CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode)];
            if (null == objMCXIndex)
            {
                return -1;
            }
            return objMCXIndex.GetMCXIndex(f_objTickerPlantMCXIndex);
        }

        /// <summary>
        /// Returns -1 when the key is absent, so deleting the same record twice fails the second
        /// time.
        /// </summary>
        public short DeleteMCXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            string strKey = CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode);
            if (!m_objMCXIndexInfoHashtable.ContainsKey(strKey))
            {
                return -1;
            }
            m_objMCXIndexInfoHashtable.Remove(strKey);
            return 0;
        }

        public void Cleanup()
        {
            m_objMCXIndexInfoHashtable.Clear();
        }

        /// <summary>
        /// Joins the three numbers with '|', e.g. 5, 1, 4944 gives "5|1|4944". The separator keeps
        /// 1, 23 and 12, 3 from both becoming "123".
        /// </summary>
        private static string CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            return f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
        }

        /// <summary>
        /// The same key, in the form the main program (046) asks for it (the key through ref, 0 for success), so its
        /// broadcast, alert and toolbar keys match this store's.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXIndexKey)
        {
            // Always returns 0; the key is built by the private overload, so both forms give the
            // same string.
            f_strMCXIndexKey = CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode);
            return 0;
        }

        private static void SetAdditionalValues(CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            // Today's high replaces the 52-week high only when both are non-zero and today's is
            // greater. For example, a high of 5200 against a stored 52-week high of 5000 gives
            // 5200. A zero on either side keeps the additional-info value as it is.
            if (f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate > 0 && 0 != f_objTickerPlantMCXIndexAdditional.m_nWeek52HighPrice && f_objTickerPlantMCXIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate)
            {
                f_objTickerPlantMCXIndex.m_nWeek52HighPrice = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            }
            else
            {
                f_objTickerPlantMCXIndex.m_nWeek52HighPrice = f_objTickerPlantMCXIndexAdditional.m_nWeek52HighPrice;
            }
            // This mirrors the high check with the comparison reversed. For example, a low of 4800
            // against a 52-week low of 4900 gives 4800.
            if (f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate > 0 && 0 != f_objTickerPlantMCXIndexAdditional.m_nWeek52LowPrice && f_objTickerPlantMCXIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate)
            {
                f_objTickerPlantMCXIndex.m_nWeek52LowPrice = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            }
            else
            {
                f_objTickerPlantMCXIndex.m_nWeek52LowPrice = f_objTickerPlantMCXIndexAdditional.m_nWeek52LowPrice;
            }
            // The previous-day prices, moving sums, average gain and loss and the RSI sum are
            // copied unchanged from the additional info.
            f_objTickerPlantMCXIndex.m_nPrevOpen = f_objTickerPlantMCXIndexAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXIndex.m_nPrevHigh = f_objTickerPlantMCXIndexAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXIndex.m_nPrevLow = f_objTickerPlantMCXIndexAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXIndex.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXIndexAdditional.m_nPreviousToPreviousDayClose;
            f_objTickerPlantMCXIndex.m_nSumOf19Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf19Days;
            f_objTickerPlantMCXIndex.m_nSumOf49Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf49Days;
            f_objTickerPlantMCXIndex.m_nSumOf99Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf99Days;
            f_objTickerPlantMCXIndex.m_nSumOf199Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf199Days;
            f_objTickerPlantMCXIndex.m_nPrevAverageGain = f_objTickerPlantMCXIndexAdditional.m_nPrevAverageGain;
            f_objTickerPlantMCXIndex.m_nPrevAverageLoss = f_objTickerPlantMCXIndexAdditional.m_nPrevAverageLoss;
            f_objTickerPlantMCXIndex.m_nRSI13Sum = f_objTickerPlantMCXIndexAdditional.m_nRSI13Sum;
        }
    }
}
