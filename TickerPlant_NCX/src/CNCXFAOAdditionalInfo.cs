/*
 * Keeps an in-memory table of additional-information objects for NCX FAO contracts, keyed by a
 * string that CreateKey builds from segment, instrument type, FTCode, instrument bytes, expiry,
 * strike and option type. AddOrUpdateNCXFAOAdditionalDetail stores a whole object, while its
 * touchline overload only widens the 52-week and lifetime high/low of an entry that already
 * exists. ConvertStructToClassInfo copies additional-info feed structures into a caller's object
 * without storing it, and its indicator overload fills indicator values and stores the result.
 * Get, Delete and GetDetailHashCount read or trim the table, and CleanUp empties it. The add and
 * touchline paths always key on segment 35 and instrument type 1, so lookups must pass those same
 * values to reach such entries.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  CNCXFAOAdditionalInfo.cs
        * Description      :  NCXFAO Additional info update class.
        *-----------------------------------------------------------------*/


    class CNCXFAOAdditionalInfo
    {
        /// <summary>
        /// Holds one CTickerPlantNCXFAOAdditional per key string; writing a key that is already
        /// present replaces its object rather than adding a second one.
        /// </summary>
        Hashtable m_objNCXFAOAdditionalInfoHashtable = new Hashtable();               

        public CNCXFAOAdditionalInfo()
        {
        }

        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  AddOrUpdateNCXFAOAdditionalDetail()
        * Description      :  Function to add or update AdditionalInfo Info Message
        * Parameters       :  f_objTickerPlantNCXFAOAdditional
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short AddOrUpdateNCXFAOAdditionalDetail(CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            String l_strNCXFAOAdditionalKey = "";
            // Segment 35 and instrument type 1 are fixed here rather than read from the object's
            // header, so Get and Delete find this entry only when called with 35, 1 and the same
            // remaining fields.
            if (-1 == CreateKey(35, 1, f_objTickerPlantNCXFAOAdditional.m_nFTCode, f_objTickerPlantNCXFAOAdditional.m_btInstrument, f_objTickerPlantNCXFAOAdditional.m_nExpiryDate, f_objTickerPlantNCXFAOAdditional.m_nStrikePrice, f_objTickerPlantNCXFAOAdditional.m_btOptionType, ref l_strNCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "AddOrUpdateNCXFAOAdditionalDetail()", "CreateKey() Failed.", 16);
                return (-1);
            }
            // The existence check chooses between replacing through the indexer and calling Add;
            // Hashtable.Add throws ArgumentException on a duplicate key, so without the check a
            // repeat update would fail.
            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
                //Update
                m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey] = f_objTickerPlantNCXFAOAdditional;
                // Both branches return 0, so the result does not tell an add apart from a
                // replacement.
                return 0;
            }
            else
            {
                //Add
                m_objNCXFAOAdditionalInfoHashtable.Add(l_strNCXFAOAdditionalKey, f_objTickerPlantNCXFAOAdditional);
                return 0;
            }
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  AddOrUpdateNCXFAOAdditionalDetail()
        * Description      :  Function to add or update Touchline Message.
        *                     Touchline is to be updated separately as it does     
        *                     not obey the standard data structure format          
        * Parameters       :  f_stInfoFeedNCXFAOTouchline
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short AddOrUpdateNCXFAOAdditionalDetail(tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline)
        {
            String l_strNCXFAOAdditionalKey = "";

            // Touchline keys use the same fixed 35 and 1 as the object overload, so a touchline
            // reaches only an entry stored under that same key.
            if (-1 == CreateKey(35, 1, f_stInfoFeedNCXFAOTouchline.FTCode, f_stInfoFeedNCXFAOTouchline.Instrument, f_stInfoFeedNCXFAOTouchline.ExpiryDate, f_stInfoFeedNCXFAOTouchline.StrikePrice, f_stInfoFeedNCXFAOTouchline.OptionType, ref l_strNCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "AddOrUpdateNCXFAOAdditionalDetail()", "CreateKey() Failed.", 16);
                return (-1);
            }
            // A touchline never creates an entry: when no record is stored for the key, control
            // falls through to the final return of -1.
            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
                // The stored object is changed in place below, so nothing has to be written back
                // into the table.
                CTickerPlantNCXFAOAdditional l_objAdditionalInfo = (CTickerPlantNCXFAOAdditional)m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey];

                //Updates 52 Week High and 52 week Low

                if (f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice > 0)
                {
                    // A stored value of 0 counts as unset and is never replaced, so a touchline
                    // cannot seed an empty high. Example: stored 52-week high 500 with touchline
                    // high 520 gives 520, while touchline high 480 leaves 500.
                    if (l_objAdditionalInfo.m_nWeek52HighPrice != 0 && l_objAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice)
                    {
                        l_objAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice;
                    }
                    if (l_objAdditionalInfo.m_nLifeTimeHighPrice != 0 && l_objAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice)
                    {
                        l_objAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice;
                    }
                }
                // Lows move the other way: a positive touchline low replaces a non-zero stored low
                // only when it is smaller. For example, stored 300 with touchline low 280 gives
                // 280, and a low of 0 or less is skipped.
                if (f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice > 0)
                {
                    if (l_objAdditionalInfo.m_nWeek52LowPrice != 0 && l_objAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice)
                    {
                        l_objAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice;
                    }
                    if (l_objAdditionalInfo.m_nLifeTimeLowPrice != 0 && l_objAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice)
                    {
                        l_objAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice;
                    }
                }
                return 0;
       
            }
            return (-1);

        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER
        *------------------------------------------------------------------
        * Function Name    :  DeleteNCXFAOAdditionalInfo
        * Description      :  Function to remove the Additional Detail   
        * Parameters       :  Look up key values
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short DeleteNCXFAOAdditionalInfo(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType)
        {
            String l_strNCXFAOAdditionalKey = "";
            CTickerPlantNCXFAOAdditional l_objAdditionalInfo = new CTickerPlantNCXFAOAdditional();

            // Unlike the add paths, segment and instrument type come from the caller here, so they
            // must equal the values the entry was keyed with (35 and 1 for entries stored through
            // AddOrUpdateNCXFAOAdditionalDetail).
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", " DeleteNCXFAOAdditionalInfo()", " CreateKey() Failed.", 16);
                return (-1);
            }

            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
                l_objAdditionalInfo = (CTickerPlantNCXFAOAdditional)m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey];
                // A key whose stored value is null stays in the table, yet the method still
                // reaches the return of 0 below.
                if (null != l_objAdditionalInfo)
                {
                    m_objNCXFAOAdditionalInfoHashtable.Remove(l_strNCXFAOAdditionalKey);
                }
            }
            else
            {
                // A missing key returns -1 and leaves the table unchanged.
                return (-1);
            }

            return 0;
        }

        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :   CreateKey()
        * Description      :  This function will create the Look up key value from
        *                     segment, instrument type, FTCode, instrument, expiry date,
        *                     strike price and option type.
        * Parameters       :  key values, f_strNCXFAOScripKey
        * Return Value     :  0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public static short CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType, ref String f_strNCXFAOScripKey)
        {
            // Joins the seven fields with '|', using the text RemoveTrailingNullChar yields for
            // the two byte arrays. Example: 35, 1, 1234, instrument text T, 1000, 0 and option
            // text X give "35|1|1234|T|1000|0|X". Returns 0 on every path.
            f_strNCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() +'|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
            return 0;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  IsKeyExist()
        * Description      :  Function to check whether the Info exist in the Hash Table           
        * Parameters       :  f_strNCXFAOAdditionalKey
        * Return Value     :   0 -  Not Exist.   1 - Exist.
        *-----------------------------------------------------------------*/
        private short IsKeyExist(String f_strNCXFAOAdditionalKey)
        {
            // Tests only the key, not the value, so a key stored with a null value still counts as
            // existing.
            if (!m_objNCXFAOAdditionalInfoHashtable.ContainsKey(f_strNCXFAOAdditionalKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  CleanUp()
        * Description      :  Function to clean up the Hash Table for Additional info
        * Return Value     :  0
        *-----------------------------------------------------------------*/
        public short CleanUp()
        {
            // Removes every entry; objects already handed out through Get or the indicator
            // overload stay with their holders but are no longer reachable by key.
            m_objNCXFAOAdditionalInfoHashtable.Clear();
            return 0;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  GetNCXFAOAdditionalDetail()
        * Description      :  Funtion to Get CTickerPlantAdditional detail
        * Parameters       :  Look up key values
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short GetNCXFAOAdditionalDetail(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType, ref CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            String l_strNCXFAOAdditionalKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", " GetNCXFAOAdditionalDetail()", " CreateKey() Failed.", 16);
                return (-1);
            }

            // On a hit, the caller's reference is replaced by the stored object itself, so later
            // edits by the caller change the table's entry. On a miss, the reference is left as
            // passed and -1 is returned.
            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
                f_objTickerPlantNCXFAOAdditional = (CTickerPlantNCXFAOAdditional)m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey];
            }
            else
            {
                return (-1);
            }
            return 0;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :   GetDetailHashCount()
        * Description      :  This function will return the number of detail maintaned by this Class.
        * Return Value     :  Count   
        *-----------------------------------------------------------------*/
        public Int32 GetDetailHashCount()
        {
            return m_objNCXFAOAdditionalInfoHashtable.Count;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  ConvertStructToClassInfo()
        * Description      :  Function provided to convert structure to class.
        * Parameters       :
        *               [1]f_stInfoFeedNCXFAOFAOAdditionalInfo
        *               [2]f_objTickerPlantNCXFAOAdditional    
        * Return Value     :   0.     
        *-----------------------------------------------------------------*/
        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOAdditionalInfo f_stInfoFeedNCXFAOFAOAdditionalInfo, CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            // Copies header and contract fields from the feed structure into the caller's object
            // and leaves the table untouched, so the object can be found by key only after it is
            // stored separately.
            f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXFAOFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXFAOFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the FAO additional-information code instead of being
            // copied from the incoming header.
            f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)enumInfoFeedMsgCodes.MC_NCX_FAO_ADDITIONAL_INFORMATION;
            f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Byte fields use fixed counts (12 for the version, 3 for the option type, 16 for the
            // symbol, 7 for the instrument). If an array on either side is shorter than its count,
            // Buffer.BlockCopy throws ArgumentException, and bytes past the count in a longer
            // destination keep their old values.
            Buffer.BlockCopy(f_stInfoFeedNCXFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNCXFAOAdditional.m_nFTCode = f_stInfoFeedNCXFAOFAOAdditionalInfo.FTCode;
            f_objTickerPlantNCXFAOAdditional.m_nExpiryDate = f_stInfoFeedNCXFAOFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantNCXFAOAdditional.m_nStrikePrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.StrikePrice;
            f_objTickerPlantNCXFAOAdditional.m_btMarketType = f_stInfoFeedNCXFAOFAOAdditionalInfo.MarketType;
            Buffer.BlockCopy(f_stInfoFeedNCXFAOFAOAdditionalInfo.OptionType, 0, f_objTickerPlantNCXFAOAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNCXFAOFAOAdditionalInfo.Symbol, 0, f_objTickerPlantNCXFAOAdditional.m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_stInfoFeedNCXFAOFAOAdditionalInfo.Instrument, 0, f_objTickerPlantNCXFAOAdditional.m_btInstrument, 0, 7);
            f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantNCXFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantNCXFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.LifeTimeLowPrice;
            // Previous-day and previous-to-previous-day values are copied as received with no
            // range checks, and the method returns 0 on every path.
            f_objTickerPlantNCXFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantNCXFAOAdditional.m_nPrevHighPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNCXFAOAdditional.m_nPrevLowPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantNCXFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantNCXFAOAdditional.m_nPrevATP = f_stInfoFeedNCXFAOFAOAdditionalInfo.PrevATP;
            f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNCXFAOFAOAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedNCXFAOFAOAdditionalInfo.PreviousToPreviousDayOI;
            return 0;
        }

        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :   ConvertStructToClassInfo()
        * Description      :   Function provided to convert structure to class.
        * Parameters       :   
        *               [1]   f_stInfoFeedNCXFAOIndicatorResponseMsg
        *               [2]   f_objTickerPlantNCXAdditional
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/

        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOIndicatorResponseMsg f_stInfoFeedNCXFAOIndicatorResponseMsg, ref CTickerPlantNCXFAOAdditional f_objTickerPlantNCXAdditional)
        {
            String l_strNCXFAOAdditionalKey = "";

            // Here segment and instrument type come from the message header, so the entry is keyed
            // by whatever the header carries, not by the fixed 35 and 1 of the add paths.
            if (-1 == CreateKey(f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType,
                                            f_stInfoFeedNCXFAOIndicatorResponseMsg.FTCode, f_stInfoFeedNCXFAOIndicatorResponseMsg.Instrument,f_stInfoFeedNCXFAOIndicatorResponseMsg.ExpiryDate,
                                            f_stInfoFeedNCXFAOIndicatorResponseMsg.StrikePrice,f_stInfoFeedNCXFAOIndicatorResponseMsg.OptionType, ref l_strNCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 16);
                return (-1);
            }

            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
               // When the key exists, the caller's reference is swapped for the stored object, so
               // the object passed in is dropped and every later write goes straight into the
               // table's entry.
               f_objTickerPlantNCXAdditional = (CTickerPlantNCXFAOAdditional)(m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey]);
            }
            else
            {
                // For a new key, the caller's object receives the header and contract identity,
                // including MsgLength, which the additional-info overload does not set. If the
                // record-count check below fails, this object is left partly filled.
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)enumInfoFeedMsgCodes.MC_NCX_FAO_ADDITIONAL_INFORMATION;
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantNCXAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantNCXAdditional.m_nFTCode = f_stInfoFeedNCXFAOIndicatorResponseMsg.FTCode;
                f_objTickerPlantNCXAdditional.m_nExpiryDate = f_stInfoFeedNCXFAOIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantNCXAdditional.m_nStrikePrice = f_stInfoFeedNCXFAOIndicatorResponseMsg.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedNCXFAOIndicatorResponseMsg.Instrument, 0, f_objTickerPlantNCXAdditional.m_btInstrument, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedNCXFAOIndicatorResponseMsg.OptionType, 0, f_objTickerPlantNCXAdditional.m_btOptionType, 0, 3);   
            }

            // The record count must fit both arrays before any indicator field is written.
            // Example: NoOfRecords 3 with a source length of 5 and a destination length of 4
            // passes, but NoOfRecords 5 with a destination length of 4 returns -1, stores nothing
            // and leaves an existing entry's indicator fields unchanged.
            if (f_stInfoFeedNCXFAOIndicatorResponseMsg.NoOfRecords < 0 ||
                f_stInfoFeedNCXFAOIndicatorResponseMsg.NCXFAOIndicatorValues == null ||
                f_objTickerPlantNCXAdditional.m_objTickerPlantIndicatorValues == null ||
                f_stInfoFeedNCXFAOIndicatorResponseMsg.NoOfRecords > f_stInfoFeedNCXFAOIndicatorResponseMsg.NCXFAOIndicatorValues.Length ||
                f_stInfoFeedNCXFAOIndicatorResponseMsg.NoOfRecords > f_objTickerPlantNCXAdditional.m_objTickerPlantIndicatorValues.Length)
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "     ConvertStructToClassInfo()", " Invalid NoOfRecords.", 16);
                return (-1);
            }
            
            f_objTickerPlantNCXAdditional.m_nIndicatorType = f_stInfoFeedNCXFAOIndicatorResponseMsg.IndicatorType; 
            f_objTickerPlantNCXAdditional.m_nFrequency = f_stInfoFeedNCXFAOIndicatorResponseMsg.Frequency;
            f_objTickerPlantNCXAdditional.m_nReferenceTimeStamp = f_stInfoFeedNCXFAOIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantNCXAdditional.m_nNoOfRecords = f_stInfoFeedNCXFAOIndicatorResponseMsg.NoOfRecords;

            // Only the first NoOfRecords slots are overwritten, so slots beyond that count keep
            // values from an earlier message, and a count of 0 copies nothing.
            for (int l_nCount = 0; l_nCount < f_objTickerPlantNCXAdditional.m_nNoOfRecords; l_nCount++)
            {
                f_objTickerPlantNCXAdditional.m_objTickerPlantIndicatorValues[l_nCount].m_nIndicatorValues = f_stInfoFeedNCXFAOIndicatorResponseMsg.NCXFAOIndicatorValues[l_nCount].IndicatorValues;
                f_objTickerPlantNCXAdditional.m_objTickerPlantIndicatorValues[l_nCount].m_nIndicatorType = f_stInfoFeedNCXFAOIndicatorResponseMsg.NCXFAOIndicatorValues[l_nCount].IndicatorType;                            
            }

            // For an existing key, the indexer writes back the object it already holds. For a new
            // key, the caller's object is added and is then shared between the caller and the
            // table.
            if (1 == this.IsKeyExist(l_strNCXFAOAdditionalKey))
            {
                m_objNCXFAOAdditionalInfoHashtable[l_strNCXFAOAdditionalKey] = f_objTickerPlantNCXAdditional;
            }
            else
            {
                m_objNCXFAOAdditionalInfoHashtable.Add(l_strNCXFAOAdditionalKey, f_objTickerPlantNCXAdditional);                
            }
            return 0;
        }
    }
}
