using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Wraps one stored index record; Update and Get copy through CopyFrom, so callers never hold a
    /// reference to the stored copy.
    /// </summary>
    class CMCXSEIndex
    {
        //Touchline Members
        private CTickerPlantMCXSEIndex m_objTickerPlantMCXSEIndex;

        /// <summary>
        /// The inner record is created up front so the first Update has a target to copy into.
        /// </summary>
        public CMCXSEIndex()
        {
            m_objTickerPlantMCXSEIndex = new CTickerPlantMCXSEIndex();
        }

        //Set class method.
        public void Update(CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            // Copies into the stored instance rather than keeping the caller's object, so the
            // caller may reuse its buffer after this returns.
            m_objTickerPlantMCXSEIndex.CopyFrom(f_objTickerPlantMCXSEIndex);
        }

        //Get class method.
        public Int16 Get(CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            // Copies the stored values out into the caller's object; this always reports success.
            f_objTickerPlantMCXSEIndex.CopyFrom(m_objTickerPlantMCXSEIndex);
            return (Constants.SUCCESS);
        }
    }

    /// <summary>
    /// In-memory store of index records keyed by segment id, instrument type and FT code. The
    /// Hashtable has no locking, so concurrent writers need outside synchronisation.
    /// </summary>
    public class CMCXSXIndexInfo
    {
        //This hash table is used to store touchline information.
        //Key of the hash table is string generated from segment id, instrument type and FT code.
        //Value of the hash table is the CMCXSEIndex class.
        private Hashtable m_objInfoHashTable = new Hashtable();

        //This method converts the structure tagInfoFeedMCXSEIndex to CTickerPlantMCXSEIndex class.
        public Int16 ConvertStructToClassInfo(tagInfoFeedMCXSEIndex f_stInfoFeedMCXSEIndex, CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            //Construct message header.
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.SegmentId;
            // The message code is forced to 2 below whatever the feed header carries.
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.MsgTimeStamp;

            //Construct touchline fields.
            f_objTickerPlantMCXSEIndex.m_nFTCode = f_stInfoFeedMCXSEIndex.FTCode;
            // Only header and touchline fields are written here; 52-week and previous-day fields
            // in the target keep whatever they held before.
            f_objTickerPlantMCXSEIndex.UniqueIdentifier = f_stInfoFeedMCXSEIndex.UniqueIdentifier;
            f_objTickerPlantMCXSEIndex.IndicativeFlag = f_stInfoFeedMCXSEIndex.IndicativeFlag;
           
            f_objTickerPlantMCXSEIndex.DecimalLocator = f_stInfoFeedMCXSEIndex.DecimalLocator;
            f_objTickerPlantMCXSEIndex.LTP = f_stInfoFeedMCXSEIndex.LTP;
            f_objTickerPlantMCXSEIndex.PCP = f_stInfoFeedMCXSEIndex.PCP;
            // Fixed copy lengths of 13 and 11 bytes; each source and target array must be at least
            // that long, or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedMCXSEIndex.IndexName, 0, f_objTickerPlantMCXSEIndex.m_btIndexName, 0, 13);
            Buffer.BlockCopy(f_stInfoFeedMCXSEIndex.InstrumentName, 0, f_objTickerPlantMCXSEIndex.InstrumentName, 0, 11);

            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.OpenPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.HighPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.LowPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.ClosePrice;
            
            return (Constants.SUCCESS);
        }

        //This method converts the structure tagInfoFeedMCXSEIndex to CTickerPlantMCXSEIndex class.
        public Int16 ConvertStructToClassInfo(tagInfoFeedMCXSEIndex f_stInfoFeedMCXSEIndex, CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditional,CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            //Construct message header.
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.SegmentId;
            // This overload fills the same fields as the one above and then derives 52-week and
            // previous-day values from the additional record.
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEIndex.InfoFeedMsgHeader.MsgTimeStamp;

            //Construct touchline fields.
            f_objTickerPlantMCXSEIndex.m_nFTCode = f_stInfoFeedMCXSEIndex.FTCode;
            f_objTickerPlantMCXSEIndex.UniqueIdentifier = f_stInfoFeedMCXSEIndex.UniqueIdentifier;
            f_objTickerPlantMCXSEIndex.IndicativeFlag = f_stInfoFeedMCXSEIndex.IndicativeFlag;
            
            f_objTickerPlantMCXSEIndex.DecimalLocator = f_stInfoFeedMCXSEIndex.DecimalLocator;
            f_objTickerPlantMCXSEIndex.LTP = f_stInfoFeedMCXSEIndex.LTP;
            f_objTickerPlantMCXSEIndex.PCP = f_stInfoFeedMCXSEIndex.PCP;
            Buffer.BlockCopy(f_stInfoFeedMCXSEIndex.IndexName, 0, f_objTickerPlantMCXSEIndex.m_btIndexName, 0, 13);
            Buffer.BlockCopy(f_stInfoFeedMCXSEIndex.InstrumentName, 0, f_objTickerPlantMCXSEIndex.InstrumentName, 0, 11);

            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.OpenPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.HighPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.LowPrice;
            f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_stInfoFeedMCXSEIndex.InfoFeedMCXSEEQOHLC.ClosePrice;
            //Calculate Week52 high price
            if (f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate > 0)
            {
                // A zero stored 52-week high is treated as "no history". In that case today's
                // high is taken. Example: stored 0 with today 105
                // gives 105, and stored 100 with today 105 gives 105.
                if (((f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice == 0) || (f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice < f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate)))
                    f_objTickerPlantMCXSEIndex.m_nWeek52HighPrice = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
                else
                    f_objTickerPlantMCXSEIndex.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice;
            }
            else
                f_objTickerPlantMCXSEIndex.m_nWeek52HighPrice = f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52HighPrice;
            //Calculate Week 52 low price
            if (f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate > 0)
            {
                // Mirror of the high rule. A stored low of 0 takes today's low; stored 90 with today
                // 85 gives 85, and stored 80 with today 85 stays at 80.
                if (((f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice == 0) || (f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice > f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate)))
                    f_objTickerPlantMCXSEIndex.m_nWeek52LowPrice = f_objTickerPlantMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
                else
                    f_objTickerPlantMCXSEIndex.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice;
            }
            else
                f_objTickerPlantMCXSEIndex.m_nWeek52LowPrice = f_objTickerPlantMCXSEEQIndexAdditional.m_nWeek52LowPrice;
            // Previous-day values come straight from the additional record with no comparison
            // against today's figures.
            f_objTickerPlantMCXSEIndex.m_nPrevHigh = f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevHighPrice;
            f_objTickerPlantMCXSEIndex.m_nPrevLow = f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevLowPrice;
            f_objTickerPlantMCXSEIndex.m_nPrevOpen = f_objTickerPlantMCXSEEQIndexAdditional.m_nPrevOpenPrice;
            f_objTickerPlantMCXSEIndex.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEEQIndexAdditional.m_nPreviousToPreviousDayClose;
            
            return (Constants.SUCCESS);
        }

        //This method adds or modifies touchline information.
        public Int16 AddorUpdate(CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            // Filled by CreateKey; the empty start value is never used as a key.
            String l_strKey = "";
            CMCXSEIndex l_objMCXSEIndex;

            //Create key from segment id, instrument type and FT code.
            if (CreateKey(Constants.MCXSE_SEGMENTID, Constants.MCXSE_DEBT_INSTRUMENT_TYPE, f_objTickerPlantMCXSEIndex.m_nFTCode, ref l_strKey) == Constants.FAILURE)
            {
                CErrorLog.WriteLog("MCXSE_IndexInfo.cs"," AddorUpdate()", "CreateKey() Failed.", Constants.LOG_ERROR);
                return (Constants.FAILURE);
            }

            //Check whether key is exist or not.
            if (IsKeyExist(l_strKey) == Constants.YES)
            {
                // An existing entry is updated in place, so the count of entries changes only when
                // a new key is added.
                l_objMCXSEIndex = (CMCXSEIndex)m_objInfoHashTable[l_strKey];
                if (l_objMCXSEIndex != null)
                    l_objMCXSEIndex.Update(f_objTickerPlantMCXSEIndex);
            }
            else
            {
                l_objMCXSEIndex = new CMCXSEIndex();
                if (l_objMCXSEIndex != null)
                {
                    l_objMCXSEIndex.Update(f_objTickerPlantMCXSEIndex);
                    // Add throws if the key already exists. It cannot exist here, because this
                    // branch runs only after IsKeyExist reports NO, as long as access is
                    // single-threaded.
                    m_objInfoHashTable.Add(l_strKey, l_objMCXSEIndex);
                }
            }

            return (Constants.SUCCESS);

        }

        //This method creates key by concating - segment id, instrument type and FT code.
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strKey)
        {
            // Example: segment 34, type 3 and FT code 1201 give "34", the separator, "3", the
            // separator, "1201". Negative codes keep their minus sign in the key.
            f_strKey = f_nSegmentId.ToString() + Constants.KEY_SEPERATOR + f_nInstrumentType.ToString() + Constants.KEY_SEPERATOR + f_nFTCode.ToString();
            // Always returns success, so the FAILURE branches at the call sites never run.
            return (Constants.SUCCESS);

        }

        //This method check whether key is already exists in the hash table or not.
        private Int16 IsKeyExist(String f_strKey)
        {
            //Check whether the key is exist or not
            if (m_objInfoHashTable.ContainsKey(f_strKey) == false)
                return Constants.NO;
            else
                return Constants.YES;

        }

        //This method cleans the hash table.
        public Int16 Cleanup()
        {
            //Removes all values from Hash Table.
            m_objInfoHashTable.Clear();
            // Removes every instrument; lookups then return FAILURE until records are added again.
            return (Constants.SUCCESS);
        }

        //This method returns the touchline information from the hash table.
        public Int16 GetMCXSEIndexInfoRecord(int f_nFTCode, CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            String l_strKey = "";
            CMCXSEIndex l_objMCXSEIndex;

            //Create key from segment id, instrument type and FT code.
            if (CreateKey(Constants.MCXSE_SEGMENTID, Constants.MCXSE_DEBT_INSTRUMENT_TYPE, f_nFTCode, ref l_strKey) == Constants.FAILURE)
            {
                CErrorLog.WriteLog("MCXSE_IndexInfo.cs"," GetMCXSEIndexInfoRecord()", "CreateKey() Failed.", Constants.LOG_ERROR);
                return (Constants.FAILURE);
            }

            //Check whether key is exist or not.
            if (IsKeyExist(l_strKey) == Constants.YES)
            {
                //Gets the class object associated with the key.
                l_objMCXSEIndex = (CMCXSEIndex)m_objInfoHashTable[l_strKey];
                //returns the corresponding class object.
                if (l_objMCXSEIndex != null)
                {
                    // Get always returns success, so an existing key always fills the caller's
                    // object.
                    if (l_objMCXSEIndex.Get(f_objTickerPlantMCXSEIndex) == Constants.FAILURE)
                    {
                        return (Constants.FAILURE);
                    }
                }
            }
            else
            {
                // An unknown FT code returns FAILURE and leaves the caller's object untouched.
                return (Constants.FAILURE);
            }

            return (Constants.SUCCESS);

        }

        //This method deletes the touchline information from the hash table.
        public Int16 DeleteMCXSEEIndicesRecord(int f_nFTCode)
        {
            // Deleting a key that is not present is reported as FAILURE rather than ignored.
            String l_strKey = "";

            //Create key from segment id, instrument type and FT code.  
            if (CreateKey(Constants.MCXSE_SEGMENTID, Constants.MCXSE_DEBT_INSTRUMENT_TYPE, f_nFTCode, ref l_strKey) == Constants.FAILURE)
            {
                // The logged method name differs from this method's name, so searching the logs
                // needs that string.
                CErrorLog.WriteLog("MCXSE_IndexInfo.cs"," DeleteMCXSETouchlineInfo()", "CreateKey() Failed.", Constants.LOG_ERROR);
                return (Constants.FAILURE);
            }

            //Check whether the key is exist or not
            if (IsKeyExist(l_strKey) == Constants.YES)
            {
                //Removes object associated with a key in the Hashtable
                m_objInfoHashTable.Remove(l_strKey);
            }
            else
            {
                return (Constants.FAILURE);
            }

            return (Constants.SUCCESS);
        }
    }
}
