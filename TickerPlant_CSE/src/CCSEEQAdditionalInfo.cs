/*
 * Keeps one additional-info record per CSE equity scrip in a Hashtable under a string key built
 * from the FT code and symbol. Feed structs are turned into CTickerPlantCSEAdditionalInfo objects
 * by ConvertStructToClassInfo, and the first AddOrUpdate overload then copies that object into an
 * entry the class creates and owns. Touchlines passed to the second overload only widen the
 * 52-week and lifetime highs and lows of a scrip already stored, so a scrip's record must be added
 * before its touchlines can move those figures. Reads copy out into the caller's object, and every
 * lookup returns 0 on success or -1 when the scrip is not held.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Store of the additional figures (previous day, week, month, 52-week, lifetime) of each CSE
    /// scrip, keyed by segment 59, instrument type 1, FT code and symbol. The touchline reads them
    /// back when it is converted.
    /// </summary>
    public class CCSEEQAdditionalInfo
    {
        /// <summary>
        /// Maps the key string from CreateKey to a CTickerPlantCSEAdditionalInfo that was created
        /// inside this class, never to an object a caller passed in.
        /// </summary>
        private Hashtable m_objCSEEQAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores a copy of the record; a repeated scrip replaces its figures.
        /// </summary>
        public short AddOrUpdateCSEEQAdditionalDetail(CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditionalInfo)
        {
            // Because the key is built from the trimmed symbol, two symbol buffers that differ
            // only in trailing null bytes share one entry.
            string l_strKey = CreateKey(f_objTickerPlantCSEAdditionalInfo.m_nFTCode, f_objTickerPlantCSEAdditionalInfo.m_btSymbol);
            // The Hashtable indexer gives null for a missing key instead of throwing, and the null
            // test below relies on that.
            CTickerPlantCSEAdditionalInfo l_objTickerPlantCSEAdditionalInfo = (CTickerPlantCSEAdditionalInfo)m_objCSEEQAdditionalInfoHashtable[l_strKey];
            if (l_objTickerPlantCSEAdditionalInfo == null)
            {
                // A new object is stored rather than the argument, so the table never holds the
                // caller's reference.
                l_objTickerPlantCSEAdditionalInfo = new CTickerPlantCSEAdditionalInfo();
                m_objCSEEQAdditionalInfoHashtable.Add(l_strKey, l_objTickerPlantCSEAdditionalInfo);
            }
            // For a scrip already held, the same stored object is overwritten in place, so a
            // repeated record also replaces any highs and lows that earlier touchlines widened.
            l_objTickerPlantCSEAdditionalInfo.CopyFrom(f_objTickerPlantCSEAdditionalInfo);
            return 0;
        }

        /// <summary>
        /// Widens the stored 52-week and lifetime ranges with the day's high and low of a touchline.
        /// A stored figure of zero counts as not yet known and stays; a high or low of zero or less
        /// carries no value. An unknown scrip returns -1 and nothing is stored.
        /// </summary>
        public short AddOrUpdateCSEEQAdditionalDetail(tagInfoFeedCSEEQTouchline f_stInfoFeedCSEEQTouchline)
        {
            // The touchline's FTCode and Symbol must match a stored record's key exactly (apart
            // from trailing nulls), or the method returns -1.
            CTickerPlantCSEAdditionalInfo l_objAdditional = (CTickerPlantCSEAdditionalInfo)m_objCSEEQAdditionalInfoHashtable[CreateKey(f_stInfoFeedCSEEQTouchline.FTCode, f_stInfoFeedCSEEQTouchline.Symbol)];
            if (l_objAdditional == null)
            {
                return -1;
            }

            int l_nHighPrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.HighPrice;
            int l_nLowPrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.LowPrice;
            // Example: the stored 52-week high is 500, the lifetime high is 0, and the day's high
            // is 520, so the 52-week high becomes 520 while the lifetime high stays 0. A high of
            // 480 would change neither figure.
            if (l_nHighPrice > 0)
            {
                if (l_objAdditional.m_nWeek52HighPrice != 0 && l_objAdditional.m_nWeek52HighPrice < l_nHighPrice)
                    l_objAdditional.m_nWeek52HighPrice = l_nHighPrice;
                if (l_objAdditional.m_nLifeTimeHighPrice != 0 && l_objAdditional.m_nLifeTimeHighPrice < l_nHighPrice)
                    l_objAdditional.m_nLifeTimeHighPrice = l_nHighPrice;
            }
            // Example: the stored 52-week low is 300 and the day's low is 280, so it becomes 280.
            // A touchline low of 0 skips this block, so neither low is pulled down to zero.
            if (l_nLowPrice > 0)
            {
                if (l_objAdditional.m_nWeek52LowPrice != 0 && l_objAdditional.m_nWeek52LowPrice > l_nLowPrice)
                    l_objAdditional.m_nWeek52LowPrice = l_nLowPrice;
                if (l_objAdditional.m_nLifeTimeLowPrice != 0 && l_objAdditional.m_nLifeTimeLowPrice > l_nLowPrice)
                    l_objAdditional.m_nLifeTimeLowPrice = l_nLowPrice;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the stored scrip; -1 when the scrip is not held.
        /// </summary>
        public short GetCSEEQAdditionalDetail(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditionalInfo)
        {
            CTickerPlantCSEAdditionalInfo l_objAdditional = (CTickerPlantCSEAdditionalInfo)m_objCSEEQAdditionalInfoHashtable[CreateKey(f_nFTCode, f_btSymbol)];
            if (l_objAdditional == null)
            {
                return -1;
            }
            // The caller's object must already exist, because it is filled in place. The ref
            // parameter is never reassigned here.
            f_objTickerPlantCSEAdditionalInfo.CopyFrom(l_objAdditional);
            return 0;
        }

        /// <summary>
        /// Removes the scrip's figures; -1 when the scrip is not held.
        /// </summary>
        public short DeleteCSEEQAdditionalInfo(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strKey = CreateKey(f_nFTCode, f_btSymbol);
            // Hashtable.Remove does nothing for a missing key, so this check is what makes an
            // unknown scrip return -1 instead of 0.
            if (!m_objCSEEQAdditionalInfoHashtable.ContainsKey(l_strKey))
            {
                return -1;
            }
            m_objCSEEQAdditionalInfoHashtable.Remove(l_strKey);
            return 0;
        }

        /// <summary>
        /// Copies a feed record into the caller's object, with the terminal's additional message
        /// code (90028). Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCSEAdditionalInfo f_stInfoFeedCSEAdditionalInfo, CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditionalInfo)
        {
            // The header fields are copied one by one from the feed header, except the message
            // code, which is replaced by the terminal's additional-info code.
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCSEEQConstants.TerminalCSEEQAdditionalMsgCode.INFOFEED_USER_CSE_EQ_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // When MsgVersion is null, the target's version bytes keep their previous contents. A
            // non-null source or a target buffer shorter than 12 bytes makes BlockCopy throw
            // ArgumentException.
            if (f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedCSEAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCSEAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The FT code and symbol copied here later form the storage key, so they must be set
            // before the object is passed to AddOrUpdateCSEEQAdditionalDetail.
            f_objTickerPlantCSEAdditionalInfo.m_nFTCode = f_stInfoFeedCSEAdditionalInfo.FTCode;
            // This copies the symbol length plus its terminating null byte, with no null check.
            // Both arrays must hold at least that many bytes or BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedCSEAdditionalInfo.Symbol, 0, f_objTickerPlantCSEAdditionalInfo.m_btSymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1);
            f_objTickerPlantCSEAdditionalInfo.m_nPrevLTP = f_stInfoFeedCSEAdditionalInfo.PrevLTP;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedCSEAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedCSEAdditionalInfo.PrevHighPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedCSEAdditionalInfo.PrevLowPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevClosePrice = f_stInfoFeedCSEAdditionalInfo.PrevClosePrice;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevNoOfTrades = f_stInfoFeedCSEAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedCSEAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantCSEAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedCSEAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantCSEAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedCSEAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantCSEAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedCSEAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantCSEAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedCSEAdditionalInfo.WeekClosePrice;
            f_objTickerPlantCSEAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedCSEAdditionalInfo.WeekHighPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedCSEAdditionalInfo.WeekLowPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedCSEAdditionalInfo.MonthHighPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedCSEAdditionalInfo.MonthLowPrice;
            // The 52-week and lifetime figures are taken as sent, zeros included. A zero here
            // stops the touchline overload from widening that figure until a later record replaces
            // it.
            f_objTickerPlantCSEAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedCSEAdditionalInfo.Week52HighPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedCSEAdditionalInfo.Week52LowPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedCSEAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedCSEAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantCSEAdditionalInfo.m_nNoOfShare = f_stInfoFeedCSEAdditionalInfo.NoOfShare;
            f_objTickerPlantCSEAdditionalInfo.m_nBookValue = f_stInfoFeedCSEAdditionalInfo.BookValue;
            f_objTickerPlantCSEAdditionalInfo.m_nNetSalesTTM = f_stInfoFeedCSEAdditionalInfo.NetSalesTTM;
            f_objTickerPlantCSEAdditionalInfo.m_nWeek52HighMsgTimeStamp = f_stInfoFeedCSEAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantCSEAdditionalInfo.m_nWeek52LowMsgTimeStamp = f_stInfoFeedCSEAdditionalInfo.Week52LowMsgTimeStamp;
            f_objTickerPlantCSEAdditionalInfo.m_nFaceValue = f_stInfoFeedCSEAdditionalInfo.FaceValue;
            f_objTickerPlantCSEAdditionalInfo.m_nAllTimeNoOfTrades = f_stInfoFeedCSEAdditionalInfo.AllTimeNoOfTrades;
            f_objTickerPlantCSEAdditionalInfo.m_nAllTimeTurnover = f_stInfoFeedCSEAdditionalInfo.AllTimeTurnover;
            f_objTickerPlantCSEAdditionalInfo.m_nAllTimeVolume = f_stInfoFeedCSEAdditionalInfo.AllTimeVolume;
            return 0;
        }

        /// <summary>
        /// "59|1|FTCode|symbol", trailing nulls trimmed from the symbol.
        /// </summary>
        private static string CreateKey(int f_nFTCode, byte[] f_btSymbol)
        {
            // The key joins the integer values of the CSE segment and Equity instrument enums,
            // then the FT code, then the symbol without its trailing nulls. Example: FT code 1234
            // with symbol bytes "ABC" followed by nulls gives a key ending in "|1234|ABC".
            return (int)tagTickerPlantMsgHeader.enumSegmentID.CSE + "|" + (int)tagTickerPlantMsgHeader.enumInstumentType.Equity + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
        }
    }
}
