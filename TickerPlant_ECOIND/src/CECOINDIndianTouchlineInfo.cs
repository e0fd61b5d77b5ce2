/*
 * Keeps one CECOINDIndianTouchlineDetail per key in a Hashtable. CreateKey builds each key from a
 * fixed segment id 38, instrument type 1, the FT code and the symbol bytes.
 * AddOrUpdateECOINDIndianTouchlineInfo creates or refreshes the entry for an incoming
 * CTickerPlantECONDayIndianTouchline, and GetECOINDIndianTouchlineInfo reads an entry back into an
 * object the caller supplies. DeleteECOINDIndianTouchlineInfo removes data and drops the entry
 * once its detail reports zero items. ConvertStructToClassInfo turns a raw
 * tagInfoFeedECONDayIndiaTouchline feed struct into the class form the add method takes, and
 * Cleanup releases every stored detail and empties the table.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;


namespace TickerPlant_ECOIND
{
    public class CECOINDIndianTouchlineInfo
    {
        /// <summary>
        /// Maps the key string from CreateKey to its CECOINDIndianTouchlineDetail. Only non-null
        /// details are ever added, so Cleanup can cast and call each value without a null check.
        /// </summary>
        Hashtable m_objECOINDIndianTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the touchline under the key built from its FT code and symbol. An existing detail
        /// is updated in place; otherwise a new detail is filled first and then added, so this path
        /// never stores an unfilled detail. Returns 0 even when the stored value for an existing
        /// key is null and nothing is updated.
        /// </summary>
        public Int16 AddOrUpdateECOINDIndianTouchlineInfo(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            string lstrECOINDIndianKey = "";
            CECOINDIndianTouchlineDetail lobjECOINDIndianTouchlineDetail;

            // The segment id 38 and instrument type 1 passed here must match those used in the Get
            // and Delete methods, or entries written here cannot be found by them.
            if (-1 == CreateKey(38, 1, f_objTickerPlantECONDayIndianTouchline.m_nFTCode,
                                f_objTickerPlantECONDayIndianTouchline.m_btSymbol, ref lstrECOINDIndianKey))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", " AddOrUpdateECOINDIndianTouchlineInfo()", " CreateKey() Failed.", 
                                    (Int16)43);
                return -1;
            }


            // Checking for the key first keeps the Hashtable.Add call below from throwing
            // ArgumentException on a duplicate key.
            if (1 == IsKeyExist(lstrECOINDIndianKey))
            {
                //scrip exist
                lobjECOINDIndianTouchlineDetail = (CECOINDIndianTouchlineDetail)m_objECOINDIndianTouchlineInfoHashtable[lstrECOINDIndianKey];

                if (null != lobjECOINDIndianTouchlineDetail)
                {
                    lobjECOINDIndianTouchlineDetail.UpdateECOINDIndianTouchlineDetail(f_objTickerPlantECONDayIndianTouchline);
                }
            }
            else
            {
                //new
                lobjECOINDIndianTouchlineDetail = new CECOINDIndianTouchlineDetail();

                if (null != lobjECOINDIndianTouchlineDetail)
                {
                    lobjECOINDIndianTouchlineDetail.UpdateECOINDIndianTouchlineDetail(f_objTickerPlantECONDayIndianTouchline);
                    //add scrip details to Hashtable
                    m_objECOINDIndianTouchlineInfoHashtable.Add(lstrECOINDIndianKey, lobjECOINDIndianTouchlineDetail);
                }
            }

            return 0;
        }


        #region Cleanup
        /// <summary>
        /// Lets each detail release its own data before the table is cleared; clearing first would
        /// drop the only references to those details.
        /// </summary>
        public Int16 Cleanup()
        {
            CECOINDIndianTouchlineDetail lobjECOINDIndianTouchlineDetail;

            IDictionaryEnumerator objEnumerator = m_objECOINDIndianTouchlineInfoHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                lobjECOINDIndianTouchlineDetail = (CECOINDIndianTouchlineDetail)objEnumerator.Value;
                lobjECOINDIndianTouchlineDetail.Cleanup();
            }

            m_objECOINDIndianTouchlineInfoHashtable.Clear();

            return 0;
        }
        #endregion


        /// <summary>
        /// Copies the stored data for the FT code and symbol into
        /// f_objTickerPlantECONDayIndianTouchline through the detail's
        /// GetECOINDIndianTouchlineDetail, which gets the same FT code and symbol. Returns -1 when
        /// no entry has the key or the detail's lookup returns -1. Returns 0 when the lookup
        /// succeeds, and also when the stored value is null, in which case the output object is
        /// left untouched.
        /// </summary>
        public Int16 GetECOINDIndianTouchlineInfo(Int32 f_nFTCode, byte[] f_btSymbol, CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            string lstrECOINDIndianKey = "";
            CECOINDIndianTouchlineDetail lobjECOINDIndianTouchlineDetail = new CECOINDIndianTouchlineDetail();

            if (-1 == CreateKey(38, 1, f_nFTCode,
                                f_btSymbol, ref lstrECOINDIndianKey))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", " GetECOINDIndianTouchlineInfo()", " CreateKey() Failed.",
                                    (Int16)43);
                return -1;
            }

            if (1 == IsKeyExist(lstrECOINDIndianKey))
            {
                //scrip exist
                lobjECOINDIndianTouchlineDetail = (CECOINDIndianTouchlineDetail)m_objECOINDIndianTouchlineInfoHashtable[lstrECOINDIndianKey];

                if (null != lobjECOINDIndianTouchlineDetail)
                {
                    if (-1 == lobjECOINDIndianTouchlineDetail.GetECOINDIndianTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantECONDayIndianTouchline))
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
        /// Deletes the FT code and symbol inside the matching detail, then removes the whole table
        /// entry when GetDetailHashCount reports 0, so an empty detail is not left for later
        /// lookups. Returns -1 if the key is absent or the detail's delete returns -1; in that
        /// second case the entry is kept even if it is empty.
        /// </summary>
        public Int16 DeleteECOINDIndianTouchlineInfo(Int32 f_nFTCode, byte[] f_btSymbol)
        {
            string lstrECOINDIndianKey = "";
            CECOINDIndianTouchlineDetail lobjECOINDIndianTouchlineDetail;

            if (-1 == CreateKey(38, 1, f_nFTCode,
                                f_btSymbol, ref lstrECOINDIndianKey))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", " DeleteECOINDIndianTouchlineInfo()", " CreateKey() Failed.", 
                                    (Int16)43);
                return -1;
            }

            if (1 == IsKeyExist(lstrECOINDIndianKey))
            {
                //scrip exist
                lobjECOINDIndianTouchlineDetail = (CECOINDIndianTouchlineDetail)m_objECOINDIndianTouchlineInfoHashtable[lstrECOINDIndianKey];

                if (null != lobjECOINDIndianTouchlineDetail)
                {
                    if (-1 == lobjECOINDIndianTouchlineDetail.DeleteECOINDIndianTouchlineDetail(f_nFTCode, f_btSymbol))
                    {
                        return -1;
                    }

                    //if all the indian ecoind is deleted remove this from the infostd
                    if (0 == lobjECOINDIndianTouchlineDetail.GetDetailHashCount())
                    {
                        m_objECOINDIndianTouchlineInfoHashtable.Remove(lstrECOINDIndianKey);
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
        /// Returns 1 when the key is present and 0 otherwise; callers compare the result against 1.
        /// </summary>
        Int16 IsKeyExist(string f_strECOINDIndianKey)
        {
            if (!m_objECOINDIndianTouchlineInfoHashtable.ContainsKey(f_strECOINDIndianKey))
                return 0;
            else
                return 1;
        }


        /// <summary>
        /// Joins the segment id, instrument type, FT code and the symbol text from
        /// CCommonFunctions.RemoveTrailingNullChar with '|'. For example, 38, 1 and FT code 500
        /// give a key that begins "38|1|500|" and ends with the symbol text. Being static, it needs
        /// no instance. Returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btSymbol, ref string f_strECOINDIndiaTouchlineKey)
        {
            f_strECOINDIndiaTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
                                            + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }


        #region Convert Struct to Ticker Plant Class
        /// <summary>
        /// Copies the feed struct into f_objTickerPlantECONDayIndiaTouchline field by field and
        /// sets the header message code to 1 instead of taking it from the feed. Byte arrays are
        /// copied with fixed lengths: 11 for the version, 33 for the symbol, 31 for the period name
        /// and 51 for the frequency name. Every source and destination array must exist and be at
        /// least that long, or Buffer.BlockCopy throws. Only the version copy is skipped when its
        /// source is null, and no destination array is allocated here.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedECONDayIndiaTouchline f_stInfoFeedECONDayIndiaTouchline,
                                                CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndiaTouchline)
        {

            /*--------------------------------------------Copy Structure to Class---------------------------------------------------*/
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory  = f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.SegmentId;
            if(null != f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.MsgVersion)
                Buffer.BlockCopy(f_stInfoFeedECONDayIndiaTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantECONDayIndiaTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            f_objTickerPlantECONDayIndiaTouchline.m_nFTCode                 = f_stInfoFeedECONDayIndiaTouchline.FTCode;
            f_objTickerPlantECONDayIndiaTouchline.m_nIndicatorActual        = f_stInfoFeedECONDayIndiaTouchline.IndicatorActual;
            f_objTickerPlantECONDayIndiaTouchline.m_nIndicatorForecast      = f_stInfoFeedECONDayIndiaTouchline.IndicatorForecast;
            f_objTickerPlantECONDayIndiaTouchline.m_nIndicatorPrevious      = f_stInfoFeedECONDayIndiaTouchline.IndicatorPrevious;
            f_objTickerPlantECONDayIndiaTouchline.m_nNetChange              = f_stInfoFeedECONDayIndiaTouchline.NetChange;
            f_objTickerPlantECONDayIndiaTouchline.m_nPercentChange          = f_stInfoFeedECONDayIndiaTouchline.PercentChange;
            f_objTickerPlantECONDayIndiaTouchline.m_nPriceMultiplier        = f_stInfoFeedECONDayIndiaTouchline.PriceMultiplier;
            f_objTickerPlantECONDayIndiaTouchline.m_nIndicatorCode          = f_stInfoFeedECONDayIndiaTouchline.IndicatorCode;
            f_objTickerPlantECONDayIndiaTouchline.m_nLastUpdateTime         = f_stInfoFeedECONDayIndiaTouchline.LastUpdateTime;
            Buffer.BlockCopy(f_stInfoFeedECONDayIndiaTouchline.Symbol, 0, f_objTickerPlantECONDayIndiaTouchline.m_btSymbol, 0, 
                                33);
            Buffer.BlockCopy(f_stInfoFeedECONDayIndiaTouchline.IndicatorPeriodName, 0, f_objTickerPlantECONDayIndiaTouchline.m_btIndicatorPeriodName, 0,
                                31);
            Buffer.BlockCopy(f_stInfoFeedECONDayIndiaTouchline.IndicatorFrequencyName, 0, f_objTickerPlantECONDayIndiaTouchline.m_btIndicatorFrequencyName, 0,
                                51);

            return 0;
        }
        #endregion

    }
}
