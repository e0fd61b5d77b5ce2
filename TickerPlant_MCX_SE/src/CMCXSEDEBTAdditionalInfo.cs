/*
 * Caches extra market statistics for debt instruments in a hashtable, keyed by a pipe-separated
 * string. ConvertStructToClassInfo copies a feed struct field by field into a ticker plant object
 * and sets negative 52-week and lifetime prices to zero. Callers then store that object with
 * AddOrUpdateMCXSEDEBTAdditionalDetail and read it back with GetMCXSEAdditionalDetail. Both store
 * and lookup build the key through CreateKey with segment 34 and instrument type 5, so a record is
 * found only by the same FT code and unique instrument identifier. Methods return 0 for success
 * and -1 for failure.
 */
using TickerPlant_Common;
using System;

namespace TickerPlant_MCX_SE
{
    class CMCXSEDEBTAdditionalInfo
    {
        #region Member Variable..

        #region Private..

        /// <summary>
        /// Holds key strings from CreateKey mapped to CTickerPlantMCXSEDEBTAdditional entries;
        /// written only by AddOrUpdateMCXSEDEBTAdditionalDetail.
        /// </summary>
        private System.Collections.Hashtable m_objAdditionalInfoHashtable = new System.Collections.Hashtable();


        #endregion Private..

        #endregion Member Variable..

        #region Member Methods..

        #region Public..

        public short DeleteAdditionalInfo(int f_nFTCode, int f_nInstrumentuniqueIdentifier)
        {
            return 0;
        }

        /// <summary>
        /// Builds the key from the record's own FT code and identifier, so those fields must be
        /// filled (for example by ConvertStructToClassInfo) before this call. A second call with
        /// the same pair replaces the earlier entry, and both add and replace return 0.
        /// </summary>
        public short AddOrUpdateMCXSEDEBTAdditionalDetail(CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            string l_strAdditionalKey = "";

            if (-1 == CreateKey(34, 5, f_objTickerPlantMCXSEDEBTAdditional.m_nFTCode, f_objTickerPlantMCXSEDEBTAdditional.m_nUniqueInstrumentIdentifier, ref l_strAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " AddOrUpdateMCXSEAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }

            // Checking first is needed because Hashtable.Add throws ArgumentException on a key
            // that is already present, while the indexer overwrites.
            if (1 == IsKeyExist(l_strAdditionalKey))
            {//Already Exist so Update Hastable..
                m_objAdditionalInfoHashtable[l_strAdditionalKey] = f_objTickerPlantMCXSEDEBTAdditional;
                return 0;
            }
            else
            {//Not Exist..
                m_objAdditionalInfoHashtable.Add(l_strAdditionalKey, f_objTickerPlantMCXSEDEBTAdditional);
            }

            return 0;

        }

        /// <summary>
        /// Joins the four numbers with '|', for example segment 34, type 5, FT code 7 and
        /// identifier 1001 give "34|5|7|1001". It is static, so it can be called without an
        /// instance, and it always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUniqueInstrumentIdentifier, ref string f_strScripKey)
        {
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nUniqueInstrumentIdentifier;

            return 0;
        }

        #endregion Public..

        #region Private..

        /// <summary>
        /// Returns 1 when the key is present and 0 when it is absent; callers compare against 1
        /// rather than using a bool.
        /// </summary>
        private short IsKeyExist(string f_strMCXSEAdditionalKey)
        {
            if (!m_objAdditionalInfoHashtable.ContainsKey(f_strMCXSEAdditionalKey))
                return 0;
            else
                return 1;
        }

        #endregion Private..

        #region Others..

        /// <summary>
        /// On a hit, sets the ref argument to the stored object and returns 0. On a miss, returns
        /// -1 and leaves the ref argument as the caller passed it, so the return value must be
        /// checked before the argument is used.
        /// </summary>
        public short GetMCXSEAdditionalDetail(int f_nFTCode, int f_nInstrumentUniqueIdentifier, ref CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            string l_strAdditionalKey = "";


            if (-1 == CreateKey(34, 5, f_nFTCode, f_nInstrumentUniqueIdentifier, ref l_strAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetMCXSEEQAdditionalDetail()", " CreateKey() Failed.", 17);
                return -1;
            }

            if (1 == IsKeyExist(l_strAdditionalKey))
            {//Exist..
                // The cast is needed because Hashtable hands back object; every value stored comes
                // from AddOrUpdateMCXSEDEBTAdditionalDetail, so it is always this type.
                f_objTickerPlantMCXSEDEBTAdditional = (CTickerPlantMCXSEDEBTAdditional)m_objAdditionalInfoHashtable[(object)l_strAdditionalKey];
            }
            else
            {//Not Exist..
                return -1;
            }

            return 0;
        }

        #endregion Others..

        #endregion Member Methods..


        /// <summary>
        /// Fills the object passed in from the feed struct and returns 0; it does not touch the
        /// hashtable, so the caller stores the result separately.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDEBTAdditionalInfo f_stInfoFeedMCXSEDEBTAdditionalInfo, CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 rather than taken from the feed header.
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies 12 version bytes; Buffer.BlockCopy throws if either array is shorter than 12
            // bytes or is null.
            Buffer.BlockCopy(f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantMCXSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nFTCode = f_stInfoFeedMCXSEDEBTAdditionalInfo.FTCode;
            f_objTickerPlantMCXSEDEBTAdditional.m_nUniqueInstrumentIdentifier = f_stInfoFeedMCXSEDEBTAdditionalInfo.UniqueInstrumentIdentifier;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowPrice;

            // Clamping happens after the copy and covers only the four 52-week and lifetime
            // prices; for example, a feed Week52HighPrice of -5 is stored as 0, while a negative
            // yield stays negative.
            if (0 > f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice)
                f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighPrice = 0;

            if (0 > f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice)
                f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowPrice = 0;

            if (0 > f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighPrice)
                f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighPrice = 0;

            if (0 > f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowPrice)
                f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowPrice = 0;

            // Previous, weekly and monthly prices, yields and trade values, along with 52-week and
            // lifetime yields, are copied as they arrive, with no clamping.
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLTP = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLTP;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLowPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevHighPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevClosePrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevClosePrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevOpenYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevHighYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevLowYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevCloseYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevCloseYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nPrevTotalTradeValue = f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekTotalTradeValue = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekClosePrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekClosePrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekHighPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekLowPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekCloseYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekCloseYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekHighYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeekLowYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nMonthHighPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nMonthHighYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nMonthLowPrice = f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowPrice;
            f_objTickerPlantMCXSEDEBTAdditional.m_nMonthLowYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52HighYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nWeek52LowYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeHighYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighYield;
            f_objTickerPlantMCXSEDEBTAdditional.m_nLifeTimeLowYield = f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowYield;

            return 0;
        }
    }
}
