/*
 * Keeps one FOREX additional-statistics record per instrument in a hashtable whose string key
 * CreateKey builds from a segment id, an instrument-type or data-source id, an FT code and a
 * composite symbol. Callers fill a record from a feed struct with ConvertStructToClassInfo and
 * store it with the object overload of AddOrUpdateTPContributorsAdditionalDetail. After that,
 * touchline structs passed to the struct overload only widen that stored record's 52-week and
 * lifetime high and low in place. Every keyed method builds its key through CreateKey and checks
 * it with IsKeyExist before it reads or changes the table. Failures return -1 and success returns
 * Errors.SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace NorbeRa
{
    public class CTPContributorsAdditionalInfo
    {
        /// <summary>
        /// Maps each key string to a CTickerPlantTPContributorsFOREXAdditional reference, so an
        /// object handed in, handed out or changed through this class is the same instance the
        /// table holds.
        /// </summary>
        private Hashtable m_objTPContributorsAdditionalInfoHashtable = new Hashtable();

        //Forex Additional Add or Update Method
        public Int16 AddOrUpdateTPContributorsAdditionalDetail(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline )
        {
            string strTPContributorsAdditionalKey = "";

            // The key uses the FOREX segment and the TPCONTRIBUTORS data source as its first two
            // parts, so only records stored under those same two values are found here.
            if (-1 == CreateKey((int)enuTickerPlantSegments.FOREX,
                                (int)enuTickerPlantDataSource.TPCONTRIBUTORS,
                                f_stInfoFeedTPContributorsFOREXTouchline.FTCode,
                                f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol,
                                ref strTPContributorsAdditionalKey))
            {
                return -1;
            }

            // Only a record that already exists is updated; a touchline for an instrument with no
            // stored record gets -1 and no record is created.
            if (1 == IsKeyExist(strTPContributorsAdditionalKey))
            {
                CTickerPlantTPContributorsFOREXAdditional objTPContributorsFOREXAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[strTPContributorsAdditionalKey];

                // A high of zero or less in the touchline is ignored, so an empty OHLC block
                // leaves both highs untouched.
                if (f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice > 0)
                {
                    // A stored value of zero counts as unset and is never raised here; only a
                    // nonzero stored high below the incoming high moves. Example: stored 1500 and
                    // incoming 1520 gives 1520 with a fresh timestamp, while incoming 1490 leaves
                    // 1500.
                    if (objTPContributorsFOREXAdditional.m_nWeek52HighPrice != 0 && objTPContributorsFOREXAdditional.m_nWeek52HighPrice < f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice)
                    {
                        //New 52 wk High
                        objTPContributorsFOREXAdditional.m_nWeek52HighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
                        // Only the 52-week extremes carry a timestamp; the lifetime extremes below
                        // change without one.
                        objTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }

                    if (objTPContributorsFOREXAdditional.m_nLifeTimeHighPrice != 0 && objTPContributorsFOREXAdditional.m_nLifeTimeHighPrice < f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice)
                    {
                        //New Life Time High
                        objTPContributorsFOREXAdditional.m_nLifeTimeHighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
                    }
                }

                if (f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice > 0)
                {
                    // This mirrors the high case: a nonzero stored low above the incoming low is
                    // lowered. For example, stored 1200 and incoming 1180 gives 1180, while a
                    // stored 0 stays 0.
                    if (objTPContributorsFOREXAdditional.m_nWeek52LowPrice != 0 && objTPContributorsFOREXAdditional.m_nWeek52LowPrice > f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice)
                    {
                        //New 52 wk Low
                        objTPContributorsFOREXAdditional.m_nWeek52LowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
            
                        //Week 52 High/Low timestamps are updated in both High and Low,
                        //because Week 52 High/Low what ever will have the latest timestamp and both updated properly
                        objTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }

                    if (objTPContributorsFOREXAdditional.m_nLifeTimeLowPrice != 0 && objTPContributorsFOREXAdditional.m_nLifeTimeLowPrice > f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice)
                    {
                        //New Life Time Low
                        objTPContributorsFOREXAdditional.m_nLifeTimeLowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
                    }
                }

                // Success is returned whether or not any extreme changed.
                return (int)(Errors.SUCCESS);
            }
            else
            {
                //TPContibutors Additional is not there in hash table. So TP Side changes are not done
                return -1;
            }
        }


        //Forex Additional Add or Update Method
        public Int16 AddOrUpdateTPContributorsAdditionalDetail(CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional )
        {
            string strTPContributorsAdditionalKey = "";

            // The key comes from the record's own FT code and composite symbol, so those fields
            // must be set before the call, as ConvertStructToClassInfo does.
            if (-1 == CreateKey((int)enuTickerPlantSegments.FOREX,
                                (int)enuTickerPlantDataSource.TPCONTRIBUTORS,
                                f_objTickerPlantTPContributorsFOREXAdditional.m_nFTCode,
                                f_objTickerPlantTPContributorsFOREXAdditional.m_btCompositeSymbol,
                                ref strTPContributorsAdditionalKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(strTPContributorsAdditionalKey))
            {
                // An existing entry is replaced by the caller's object, not merged. The old
                // values, including any extremes widened by touchlines, are dropped, and later
                // touchline updates change the caller's object.
                m_objTPContributorsAdditionalInfoHashtable[strTPContributorsAdditionalKey] = (CTickerPlantTPContributorsFOREXAdditional)f_objTickerPlantTPContributorsFOREXAdditional;
                return (int)(Errors.SUCCESS);
            }
            else
            {
                // Add runs only after the key was found absent, so Hashtable.Add cannot hit a
                // duplicate key here.
                m_objTPContributorsAdditionalInfoHashtable.Add(strTPContributorsAdditionalKey, f_objTickerPlantTPContributorsFOREXAdditional);
                return (int)(Errors.SUCCESS);
            }
        }

        // deletes tpcontributor info
        public Int16 DeleteTPContributorsAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string strTPContributorsAdditionalKey = "";
            CTickerPlantTPContributorsFOREXAdditional objTickerPlantTPContributorsFOREXAdditional = new CTickerPlantTPContributorsFOREXAdditional();


            //STEP 1 : Creating Key for the info 
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btCompositeSymbol, ref strTPContributorsAdditionalKey))
            {
                return -1;
            }

            //Check for key existence
            if (1 == IsKeyExist(strTPContributorsAdditionalKey))
            {
                objTickerPlantTPContributorsFOREXAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[strTPContributorsAdditionalKey];
                // If the key maps to a null value, the entry stays in the table and the method
                // still returns success.
                if (objTickerPlantTPContributorsFOREXAdditional != null)
                {
                    m_objTPContributorsAdditionalInfoHashtable.Remove(strTPContributorsAdditionalKey);
                }
            }
            else
            {
                // An unknown key returns -1, so deleting the same instrument twice fails the
                // second time.
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        //TPContributors Additional Key generator method.
        public static Int16 CreateKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,
                                      byte[] f_btCompositeSymbol,
                                      ref string f_strTPContributorsAdditional)
        {
            //This method will concatenate segment ID,Instrument Type and FTCode and Parmitter sign (|)

            //Converting all parameters to string and concating  
            f_strTPContributorsAdditional = f_nSegmentId.ToString() + "|" +
                                     f_nInstrumentType.ToString() + "|" +
                                     f_nFTCode.ToString() + "|" +
                                     CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            // Always succeeds. For example, segment 3, type 7 and FT code 1001 give a key starting
            // "3|7|1001|", followed by whatever RemoveTrailingNullChar yields for the symbol
            // bytes.
            return (int)(Errors.SUCCESS);
        }

        //TPContributors Additional  Key existence checking method
        private Int16 IsKeyExist(string f_strTPContributorsAdditionalKey)
        {
            // Returns 1 or 0 rather than bool, and callers compare against 1. The key comes from
            // string concatenation in CreateKey, so it is never null here.
            if (m_objTPContributorsAdditionalInfoHashtable.ContainsKey(f_strTPContributorsAdditionalKey))
            {
                return 1;  //Found
            }
            else
            {
                return 0;  //Not Found
            }
        }

        //TPContributors Additional  CleanUp the Additional Detail
        public Int16 CleanUp()
        {
            // Removes every entry. Records that callers still hold by reference are not changed.
            m_objTPContributorsAdditionalInfoHashtable.Clear();
            return (int)(Errors.SUCCESS);
        }

        //This method will return the TPContributors Additional Info for the given FT Code and Composite Symbol
        public Int16 GetTPContributorsAdditionalDetail(int f_nFTCode,
                                                       byte[] f_btCompositeSymbol,
                                                       ref CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
                                                       
        {
            string strTPContributorsAdditionalKey = "";

            //Forming the Key
            if (-1 == CreateKey((int)enuTickerPlantSegments.FOREX,
                                (int)enuTickerPlantDataSource.TPCONTRIBUTORS,
                                f_nFTCode,
                                f_btCompositeSymbol,
                                ref strTPContributorsAdditionalKey))
            {
                return -1;
            }

            //Getting TPContributors Additional Info for the corresponding Key
            if (1 == IsKeyExist(strTPContributorsAdditionalKey))
            {
                // The ref argument receives the stored instance itself, so changes made through it
                // alter the record in the table.
                f_objTickerPlantTPContributorsFOREXAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[strTPContributorsAdditionalKey];
            }
            else
            {
                // On a miss the ref argument is left exactly as the caller passed it.
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        public int GetDetailHashCount()
        {
            // Counts entries in the table, including any whose value is null.
            return m_objTPContributorsAdditionalInfoHashtable.Count;
        }


        /// <summary>
        /// Fills the caller's object field by field and does not touch the hashtable. The record is
        /// stored only when it is later passed to the object overload of
        /// AddOrUpdateTPContributorsAdditionalDetail.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXAdditionalInfo f_stInfoFeedTPContributorsFOREXAdditionalInfo,
                                              CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional
                                             )
        {
            //Assigning struct values to Class Members
            f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            // The header object must already exist on the target, or these assignments throw
            // NullReferenceException.
            f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to the TPContributors FOREX additional constant,
            // whatever code the incoming header carries.
            f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enuTckrPlntMsgCode.TCKR_PLNT_TPCON_FOREX_ADDITIONAL;
            f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            
            // Copies TYPE_CHARACTER times MAX_VERSION_LENGTH bytes. Both arrays must already exist
            // and be at least that long, or Buffer.BlockCopy throws.
            Buffer.BlockCopy((System.Byte[])f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgVersion,
                             0,
                             (System.Byte[])f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,
                             0,
                             (int)(MAX_TYPES.TYPE_CHARACTER * MAX_ARRAYS.MAX_VERSION_LENGTH));

            f_objTickerPlantTPContributorsFOREXAdditional.m_nFTCode = f_stInfoFeedTPContributorsFOREXAdditionalInfo.FTCode;
            // Copies TYPE_CHARACTER times MAX_TOUCHLINE_SYMBOL_NAME_LENGTH bytes into the target's
            // existing symbol array. Because trailing nulls are removed when the key is built, a
            // shorter symbol padded with nulls still gives the same key.
            Buffer.BlockCopy((System.Byte[])f_stInfoFeedTPContributorsFOREXAdditionalInfo.CompositeSymbol,
                             0,
                             (System.Byte[])f_objTickerPlantTPContributorsFOREXAdditional.m_btCompositeSymbol,
                             0,
                             (int)(MAX_TYPES.TYPE_CHARACTER * MAX_ARRAYS.MAX_TOUCHLINE_SYMBOL_NAME_LENGTH));

            // The remaining fields are copied one to one with no range checks. Prices keep
            // whatever scale the feed sends, alongside the multiplier copied here.
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PriceMultiplier;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLTP = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLTP;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevOpenPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevHighPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevHighPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLowPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLowPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevClosePrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevClosePrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevNoOfTrades = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradedQty = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradeValue = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradedQty = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradeValue = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekClosePrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekClosePrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekHighPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekHighPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekLowPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekLowPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthHighPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthHighPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthLowPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthLowPrice;
            // These extremes seed the record, and a zero here stays zero under later touchline
            // updates, since those skip unset values.
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeHighPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeLowPrice = f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeLowPrice;
            // The feed's 52-week timestamps are taken as they are; the touchline overload replaces
            // them only when an extreme moves.
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp;           

            // Always succeeds once every copy completes; a failed copy throws instead of returning
            // -1.
            return (int)(Errors.SUCCESS);
        }

        
    }
}
