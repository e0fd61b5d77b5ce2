/*
 * Keeps an in-memory table of equity index broadcast records and converts incoming feed structs
 * into the ticker-plant class form. A feed struct is first mapped by one of the
 * ConvertStructToClassInfo overloads. The second overload also merges running highs, lows and
 * history from a previously held additional record. AddOrUpdateNSEEQIndexInfo then stores the
 * result under a segment|instrument|FT-code key in the one shared Hashtable. GetNSEEQIndexRecord
 * copies a stored record back out, DeleteNSEEQIndexInfoRecord drops one, and Cleanup empties the
 * table. Methods return 0 on success and -1 where the key has no record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Stored records are reached only through keys built by CreateKey, so a caller must pass the
    /// same segment, instrument type and FT code that were used when the record was stored.
    /// </summary>
    public class CNSEEQMultipleIndicesBcast
    {
        //Creating HashTable for mapping NSE EQ Index Values.
        private Hashtable m_objMultipleIndexHashTable = new Hashtable();
        /// <summary>
        /// Copies header and index values field by field from the feed struct into the caller's
        /// object and returns 0. Nothing is stored in the table here, so AddOrUpdateNSEEQIndexInfo
        /// must be called afterwards to keep the result.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEEQMultipleIndicesBcast f_stInfoFeedNSEEQMultipleIndicesBcast, CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            //ticker Plant Header Info.
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to a fixed value instead of being copied from the feed
            // header like the other header fields.
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgLength;
            // When the feed has no version bytes, the target's version array is left as it was.
            // Otherwise exactly 12 bytes are copied, so both arrays must hold at least 12 bytes or
            // Buffer.BlockCopy throws.
            if (f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgVersion != null)
            {
                System.Buffer.BlockCopy(f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            // Ticker Plant Multiple Index FIdelity Info
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode = f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCloseIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.CloseIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCurrentIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.CurrentIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPercentChange = f_stInfoFeedNSEEQMultipleIndicesBcast.PercentChange;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nOpenIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.OpenIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex = f_stInfoFeedNSEEQMultipleIndicesBcast.PreviousClosingIndex;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nYearlyHighIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyHighIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nYearlyLowIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyLowIndexValue;
            // There is no null check here: IndexName must be non-null and both arrays at least 18
            // bytes long, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedNSEEQMultipleIndicesBcast.IndexName, 0, f_objTickerPlantNSEEQMultipleIndicesBcast.m_btIndexName, 0, 18);
            return (0);
        }
        /// <summary>
        /// Does the same header and index mapping as the first overload, then folds in the
        /// previously held additional record. 52-week and lifetime extremes are raised or lowered
        /// by today's high and low, and the remaining history fields are copied across unchanged.
        /// Returns 0.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEEQMultipleIndicesBcast f_stInfoFeedNSEEQMultipleIndicesBcast,CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional, CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            //ticker Plant Header Info.
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgLength;
            if (f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgVersion != null)
            {
                System.Buffer.BlockCopy(f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            // Ticker Plant Multiple Index FIdelity Info
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode = f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCloseIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.CloseIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCurrentIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.CloseIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPercentChange = f_stInfoFeedNSEEQMultipleIndicesBcast.PercentChange;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nOpenIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.OpenIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex = f_stInfoFeedNSEEQMultipleIndicesBcast.PreviousClosingIndex;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nYearlyHighIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyHighIndexValue;
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nYearlyLowIndexValue = f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyLowIndexValue;
            Buffer.BlockCopy(f_stInfoFeedNSEEQMultipleIndicesBcast.IndexName, 0, f_objTickerPlantNSEEQMultipleIndicesBcast.m_btIndexName, 0, 18);

            //NSE EQ Additional Fields
            //Week52High
            if (f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue > 0)
            {
                // A stored 52-week high of 0 fails the test and is kept as 0 rather than replaced.
                // Example: stored 1500 with today's high 1600 gives 1600, while stored 1700 keeps
                // 1700.
                if (f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue)
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52HighPrice = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue;
                }
                else
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52HighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice;
                }

                // The lifetime high follows the same rule, but a new high also stamps the current
                // time. When the stored value is kept, its stamp is carried over with it.
                if (f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice != 0 && f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice < f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue)
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nHighIndexValue;
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;

                }
                else
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice;
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                // In this branch the lifetime high timestamp is not assigned, so it keeps whatever
                // value the target object already held.
                f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52HighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighPrice;
                f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeHighPrice;
            }


            //Week52Low
            if (f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue > 0)
            {
                // Mirrors the high logic with the comparison reversed: the stored 52-week low is
                // replaced only when it is non-zero and above today's low. Example: stored 900
                // with today's low 850 gives 850, while stored 800 stays 800.
                if (f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue)
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52LowPrice = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                }
                else
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52LowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice;
                }


                // A new lifetime low takes the current time as its timestamp; otherwise the stored
                // low and its stamp are carried over.
                if (f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice != 0 && f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice > f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue)
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLowIndexValue;
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice;
                    f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                // As with the highs, the lifetime low timestamp is left untouched when today's low
                // is not positive.
                f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52LowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowPrice;
                f_objTickerPlantNSEEQMultipleIndicesBcast.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nLifeTimeLowPrice;
            }

            //PreHigh
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevHigh = f_objTickerPlantNSEEQIndexAdditional.m_nPrevHigh;
            //PreLow
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevLow = f_objTickerPlantNSEEQIndexAdditional.m_nPrevLow;
            //PreOpen
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevOpen = f_objTickerPlantNSEEQIndexAdditional.m_nPrevOpen;
            //Week52HighMsgTimeStamp
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52HighMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp;
            //Week52LowMsgTimeStamp
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nWeek52LowMsgTimeStamp = f_objTickerPlantNSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp;
            //PreviousToPreviousDayClose
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEEQIndexAdditional.m_nPreviousToPreviousDayClose;
            //Current Week Open Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCalnWkOpenPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkOpenPrice;
            //Current Week High Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCalnWkHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkHighPrice;
            //Current Week Close Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCalnWkClosePrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnPrevWkClosePrice;
           //Current Week Low Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nCalnWkLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nCalnWkLowPrice;
           //Month Open Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nMonthOpenPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthOpenPrice;
            //Month High Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nMonthHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthHighPrice;
            //Month Low Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nMonthLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nMonthLowPrice;
            //Month Close Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nMonthClosePrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthClosePrice;
            //Sum Of 19 Days
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nSumOf19Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf19Days;
            //Sum Of 49 Days
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nSumOf49Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf49Days;
            //Sum Of 99 Days
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nSumOf99Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf99Days;
            //Sum Of 199 Days
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nSumOf199Days = f_objTickerPlantNSEEQIndexAdditional.m_nSumOf199Days;
            //Prev Week High Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevWeekHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekHighPrice;
            //Prev Week Low Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevWeekLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevWeekLowPrice;
            //Prev Month High Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevMonthHighPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthHighPrice;
            //Prev Month Low Price
            f_objTickerPlantNSEEQMultipleIndicesBcast.m_nPrevMonthLowPrice = f_objTickerPlantNSEEQIndexAdditional.m_nPrevMonthLowPrice;
            // This copy runs last, so the index name held in the additional record replaces the
            // name taken from the feed struct above.
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexAdditional.m_btIndexName, 0, f_objTickerPlantNSEEQMultipleIndicesBcast.m_btIndexName, 0, 18);

            return (0);
        }
        /// <summary>
        /// Stores the converted object under its segment|instrument|FT-code key. An existing holder
        /// is refreshed in place; otherwise a new holder is filled and added. The table keeps the
        /// holder, not the caller's object. Returns 0 once stored.
        /// </summary>
        public Int16 AddOrUpdateNSEEQIndexInfo(CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            string strNSEIndexKey = "";
            if (-1 == CreateKey(f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode, ref strNSEIndexKey))
            {
                CErrorLog.WriteLog("NSEEQMultipleIndicesBcast.cs", "AddOrUpdateNSEEQIndexInfo()", " CreateKey() Failed.", (short)CConstants.LogLevel.CRITICAL);
                return (-1);
            }

            // Checking first keeps Hashtable.Add below from throwing on a key that is already
            // present.
            if (1 == IsKeyExist(strNSEIndexKey))
            {
                CNSEEQMultipleIndicesBcastInfo objMultipleIndicesBcastInfo = ((CNSEEQMultipleIndicesBcastInfo)m_objMultipleIndexHashTable[strNSEIndexKey]);
                if (objMultipleIndicesBcastInfo != null)
                {
                    objMultipleIndicesBcastInfo.UpdateNSEEQIndex(f_objTickerPlantNSEEQMultipleIndicesBcast);
                }
            }
            else
            {
                CNSEEQMultipleIndicesBcastInfo objMultipleIndicesBcastInfo = new CNSEEQMultipleIndicesBcastInfo();
                if (objMultipleIndicesBcastInfo != null)
                {
                    objMultipleIndicesBcastInfo.UpdateNSEEQIndex(f_objTickerPlantNSEEQMultipleIndicesBcast);
                    m_objMultipleIndexHashTable.Add(strNSEIndexKey, objMultipleIndicesBcastInfo);
                }
            }
            return (0);
        }
        /// <summary>
        /// Joins the three numbers with '|' so that different inputs cannot run together: 1 and 23
        /// give "1|23" while 12 and 3 give "12|3". Being static, it can build the same key without
        /// an instance.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strNSEIndexKey)
        {
            f_strNSEIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return (0);
        }
        /// <summary>
        /// Returns 1 when the key is in the table and 0 when it is not, matching the 1 and 0 checks
        /// in the callers.
        /// </summary>
        private Int16 IsKeyExist(string f_strNSEIndexKey)
        {
            if (m_objMultipleIndexHashTable.ContainsKey(f_strNSEIndexKey) == false)
            {
                return (0);
            }

            return (1);
        }
        /// <summary>
        /// Removes every stored record. Later GetNSEEQIndexRecord calls return -1 until records are
        /// added again.
        /// </summary>
        public Int16 Cleanup()
        {
            //Clearing Hash Table.
            m_objMultipleIndexHashTable.Clear();
            return (0);
        }
        /// <summary>
        /// Copies the stored record for the given FT code into the caller's object and returns 0.
        /// It returns -1 when no record exists or the holder reports failure.
        /// </summary>
        public Int16 GetNSEEQIndexRecord(Int32 f_nFtCode, CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            //Creating HashTable Key.
            string strNSEIndexKey = "";
            // Segment and instrument type are fixed at 4 and 1 here, so this method finds only
            // records that were stored with those header values.
            if (-1 == CreateKey(4, 1, f_nFtCode, ref strNSEIndexKey))
            {
                CErrorLog.WriteLog("NSEEQMultipleIndicesBcast.cs", "GetNSEEQIndexRecord()", "CreateKey() Failed.", (short)CConstants.LogLevel.CRITICAL);
                return (-1);
            }

            //Taking HashTable
            if (1 == IsKeyExist(strNSEIndexKey))
            {
                CNSEEQMultipleIndicesBcastInfo objMultipleIndicesBcastInfo = ((CNSEEQMultipleIndicesBcastInfo)m_objMultipleIndexHashTable[strNSEIndexKey]);

                // If the key maps to null, the caller's object is left untouched and 0 is still
                // returned.
                if (objMultipleIndicesBcastInfo != null)
                {
                    if (-1 == objMultipleIndicesBcastInfo.GetNSEEQIndex(f_objTickerPlantNSEEQMultipleIndicesBcast))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// Removes the record for the given key parts. Returns -1 when no such record exists and 0
        /// after removal.
        /// </summary>
        public Int16 DeleteNSEEQIndexInfoRecord(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode)
        {
            string strNSEIndexKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref strNSEIndexKey))
            {
                CErrorLog.WriteLog("NSEEQMultipleIndicesBcast.cs", " DeleteNSEEQIndexInfoRecord()", " CreateKey() Failed.", (short)CConstants.LogLevel.CRITICAL);
                return (-1);
            }

            if(0 == IsKeyExist(strNSEIndexKey))
            {
                return (-1);
            }

            m_objMultipleIndexHashTable.Remove(strNSEIndexKey);
            return (0);
        }
    }
}
