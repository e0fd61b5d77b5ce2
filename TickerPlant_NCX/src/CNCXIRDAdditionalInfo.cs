/*
 * Keeps an in-memory table of additional-information objects for NCX IRD contracts, keyed by the
 * same seven-field '|' string as the FAO table, but with segment 35 and instrument type 2 fixed on
 * its add and touchline paths. ConvertStructToClassInfo only fills a caller's object from a feed
 * structure, and AddOrUpdateNCXIRDAdditionalDetail stores such an object. The touchline overload
 * widens the stored 52-week and lifetime high/low of an existing entry. Get and Delete take
 * caller-supplied key fields, GetDetailHashCount counts entries and CleanUp empties the table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{  
    /*------------------------------------------------------------------
     *                          FUNCTION HEADER                          
     *------------------------------------------------------------------
     * Function Name    :  CNCXIRDAdditionalInfo.cs
     * Description      :  NCXIRD Additional info update class.
     *-----------------------------------------------------------------*/


    class CNCXIRDAdditionalInfo
    {
         /// <summary>
         /// Holds one object per key string, every value being a CTickerPlantNCXFAOAdditional;
         /// writing a key that is already present replaces its object.
         /// </summary>
         Hashtable m_objNCXIRDAdditionalInfoHashtable = new Hashtable();

        public CNCXIRDAdditionalInfo()
        {
        }

        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  AddOrUpdateNCXIRDAdditionalDetail()
        * Description      :  Function to add or update AdditionalInfo Info Message
        * Parameters       :  f_objTickerPlantNCXIRDAdditional
        * Return Value     :   0 on Add and  -1 - on Update or Failure
        *-----------------------------------------------------------------*/
        public short AddOrUpdateNCXIRDAdditionalDetail(CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional)
        {
            String l_strNCXIRDAdditionalKey = "";
            // Segment 35 and instrument type 2 are fixed, so Get or Delete must pass 35 and 2,
            // plus the same remaining fields, to reach entries added here.
            if (-1 == CreateKey(35, 2, f_objTickerPlantNCXIRDAdditional.m_nFTCode, f_objTickerPlantNCXIRDAdditional.m_btInstrument, f_objTickerPlantNCXIRDAdditional.m_nExpiryDate, f_objTickerPlantNCXIRDAdditional.m_nStrikePrice, f_objTickerPlantNCXIRDAdditional.m_btOptionType, ref l_strNCXIRDAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "AddOrUpdateNCXIRDAdditionalDetail()", "CreateKey() Failed.", 16);
                return (-1);
            }
            // Return codes differ from the FAO class: replacing an existing entry returns -1 and
            // only a fresh add returns 0, so -1 from this method can also mean the entry was
            // replaced.
            if (1 == this.IsKeyExist(l_strNCXIRDAdditionalKey))
            {
                m_objNCXIRDAdditionalInfoHashtable[l_strNCXIRDAdditionalKey] = f_objTickerPlantNCXIRDAdditional;               
                return (-1);
            }
            else
            {
               // Add is reached only after the existence check, because Hashtable.Add throws
               // ArgumentException on a duplicate key.
               m_objNCXIRDAdditionalInfoHashtable.Add(l_strNCXIRDAdditionalKey, f_objTickerPlantNCXIRDAdditional);
                return 0;
            }
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  AddOrUpdateNCXIRDAdditionalDetail()
        * Description      :  Function to add or update Touchline Message.
        *                     Touchline is to be updated separately as it does     
        *                     not obey the standard data structure format          
        * Parameters       :  f_stInfoFeedNCXIRDTouchline
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short AddOrUpdateNCXIRDAdditionalDetail(tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline)
        {            
            String l_strNCXIRDAdditionalKey = "";

            // Uses the same fixed 35 and 2 as the object overload, so a touchline reaches only an
            // entry stored under that key.
            if (-1 == CreateKey(35, 2, f_stInfoFeedNCXIRDTouchline.FTCode, f_stInfoFeedNCXIRDTouchline.Instrument, f_stInfoFeedNCXIRDTouchline.ExpiryDate, f_stInfoFeedNCXIRDTouchline.StrikePrice, f_stInfoFeedNCXIRDTouchline.OptionType, ref l_strNCXIRDAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", "AddOrUpdateNCXIRDAdditionalDetail()", "CreateKey() Failed.", 16);
                return (-1);
            }
            // A touchline never creates an entry: without a stored record it falls through to the
            // final return of -1.
            if (1 == this.IsKeyExist(l_strNCXIRDAdditionalKey))
            {
                // The stored object is changed in place, so nothing is written back into the
                // table.
                CTickerPlantNCXFAOAdditional l_objAdditionalInfo = (CTickerPlantNCXFAOAdditional)m_objNCXIRDAdditionalInfoHashtable[l_strNCXIRDAdditionalKey];

                //Updates 52 Week High and 52 week Low

                if (f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice > 0)
                {
                    // A stored 0 counts as unset and stays 0, and a positive touchline high
                    // replaces a stored high only when it is larger. For example, stored lifetime
                    // high 900 with touchline high 950 gives 950.
                    if (l_objAdditionalInfo.m_nWeek52HighPrice != 0 && l_objAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice)
                    {
                        l_objAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice;
                    }
                    if (l_objAdditionalInfo.m_nLifeTimeHighPrice != 0 && l_objAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice)
                    {
                        l_objAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice;
                    }
                }
                if (f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice > 0)
                {
                    // A positive touchline low replaces a non-zero stored low only when it is
                    // smaller. For example, stored 52-week low 120 with touchline low 115 gives
                    // 115, and a low of 0 or less is skipped.
                    if (l_objAdditionalInfo.m_nWeek52LowPrice != 0 && l_objAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice)
                    {
                        l_objAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice;
                    }
                    if (l_objAdditionalInfo.m_nLifeTimeLowPrice != 0 && l_objAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice)
                    {
                        l_objAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice;
                    }
                }
                return 0;

            }
           return (-1);

        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER
        *------------------------------------------------------------------
        * Function Name    :  DeleteNCXIRDAdditionalInfo
        * Description      :  Function to remove the Additional Detail   
        * Parameters       :  Look up key values
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short DeleteNCXIRDAdditionalInfo(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType)
        {
            String l_strNCXIRDAdditionalKey = "";            
            CTickerPlantNCXFAOAdditional l_objAdditionalInfo = new CTickerPlantNCXFAOAdditional();
            
            // Segment and instrument type come from the caller here, so they must equal the values
            // used when the entry was keyed (35 and 2 for the add paths).
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode,f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNCXIRDAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", " DeleteNCXIRDAdditionalInfo()", " CreateKey() Failed.", 16);
                return (-1);
            }
            
            if (1 == this.IsKeyExist(l_strNCXIRDAdditionalKey))
            {
                l_objAdditionalInfo = (CTickerPlantNCXFAOAdditional)m_objNCXIRDAdditionalInfoHashtable[l_strNCXIRDAdditionalKey];
                // A key stored with a null value is not removed, yet 0 is still returned; a
                // missing key gives -1 and changes nothing.
                if (null != l_objAdditionalInfo)
                {
                    m_objNCXIRDAdditionalInfoHashtable.Remove(l_strNCXIRDAdditionalKey);
                }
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
        * Function Name    :   CreateKey()
        * Description      :  This function will create the Look up key value from
        *                     segment, instrument type, FTCode, instrument, expiry date,
        *                     strike price and option type.
        * Parameters       :  key values, f_strNCXIRDScripKey
        * Return Value     :  0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public static short CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType, ref String f_strNCXIRDScripKey)
        {
            // Uses the same seven-field layout as the FAO key, with the byte arrays rendered
            // through RemoveTrailingNullChar. Example: 35, 2, 77, instrument text T, 500, 100 and
            // option text X give "35|2|77|T|500|100|X". Returns 0 on every path.
            f_strNCXIRDScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() +'|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
            return 0;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  IsKeyExist()
        * Description      :  Function to check whether the Info exist in the Hash Table           
        * Parameters       :  f_strNCXIRDAdditionalKey
        * Return Value     :   0 -  Not Exist.   1 - Exist.
        *-----------------------------------------------------------------*/
        private short IsKeyExist(String f_strNCXIRDAdditionalKey)
        {
            // Tests only the key, so a key stored with a null value still counts as present.
            if (!m_objNCXIRDAdditionalInfoHashtable.ContainsKey(f_strNCXIRDAdditionalKey))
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
            // Removes every entry; references already handed out through Get remain with their
            // holders.
            m_objNCXIRDAdditionalInfoHashtable.Clear();
            return 0;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  GetNCXIRDAdditionalDetail()
        * Description      :  Funtion to Get CTickerPlantAdditional detail
        * Parameters       :  Look up key values
        * Return Value     :   0 on Success and  -1 - on Failure
        *-----------------------------------------------------------------*/
        public short GetNCXIRDAdditionalDetail(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType, ref CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional)
        {
            String l_strNCXIRDAdditionalKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strNCXIRDAdditionalKey))
            {
                CErrorLog.WriteLog("NCXFAOAdditionalInfo.cs", " GetNCXIRDAdditionalDetail()", " CreateKey() Failed.", 16);
                return (-1);
            }

            // On a hit, the caller receives the stored object itself, so changes to it alter the
            // table. On a miss, the reference passed in is untouched and -1 is returned.
            if (1 == this.IsKeyExist(l_strNCXIRDAdditionalKey))
            {
                f_objTickerPlantNCXIRDAdditional = (CTickerPlantNCXFAOAdditional)m_objNCXIRDAdditionalInfoHashtable[l_strNCXIRDAdditionalKey];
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
            return m_objNCXIRDAdditionalInfoHashtable.Count;
        }


        /*------------------------------------------------------------------
        *                          FUNCTION HEADER                           
        *------------------------------------------------------------------
        * Function Name    :  ConvertStructToClassInfo()
        * Description      :  Function provided to convert structure to class.
        * Parameters       :
        *               [1]f_stInfoFeedNCXIRDAdditionalInfo
        *               [2]f_objTickerPlantNCXIRDAdditional    
        * Return Value     :   0.     
        *-----------------------------------------------------------------*/
        public short ConvertStructToClassInfo(tagInfoFeedNCXIRDAdditionalInfo f_stInfoFeedNCXIRDAdditionalInfo, CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional)
        {
            // Fills the caller's object from the feed structure without touching the table. The
            // message code is fixed to the IRD additional-information code, and unlike the FAO
            // version, neither the previous-to-previous-day close nor the open interest is set.
            f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXIRDAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXIRDAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXIRDAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (Int32)enumInfoFeedMsgCodes.MC_NCX_IRD_ADDITIONAL_INFORMATION;
            f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXIRDAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Byte fields use fixed counts (12, 3, 16 and 7). If an array on either side is
            // shorter than its count, Buffer.BlockCopy throws ArgumentException, and destination
            // bytes past the count keep their old values.
            Buffer.BlockCopy(f_stInfoFeedNCXIRDAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXIRDAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNCXIRDAdditional.m_nFTCode = f_stInfoFeedNCXIRDAdditionalInfo.FTCode;
            f_objTickerPlantNCXIRDAdditional.m_nExpiryDate = f_stInfoFeedNCXIRDAdditionalInfo.ExpiryDate;
            f_objTickerPlantNCXIRDAdditional.m_nStrikePrice = f_stInfoFeedNCXIRDAdditionalInfo.StrikePrice;
            f_objTickerPlantNCXIRDAdditional.m_btMarketType = f_stInfoFeedNCXIRDAdditionalInfo.MarketType;
            Buffer.BlockCopy(f_stInfoFeedNCXIRDAdditionalInfo.OptionType, 0, f_objTickerPlantNCXIRDAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNCXIRDAdditionalInfo.Symbol, 0, f_objTickerPlantNCXIRDAdditional.m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_stInfoFeedNCXIRDAdditionalInfo.Instrument, 0, f_objTickerPlantNCXIRDAdditional.m_btInstrument, 0, 7);
            f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice = f_stInfoFeedNCXIRDAdditionalInfo.Week52HighPrice;
            f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice = f_stInfoFeedNCXIRDAdditionalInfo.Week52LowPrice;
            f_objTickerPlantNCXIRDAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNCXIRDAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantNCXIRDAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNCXIRDAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantNCXIRDAdditional.m_nPrevOpenInterest = f_stInfoFeedNCXIRDAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantNCXIRDAdditional.m_nPrevHighPrice = f_stInfoFeedNCXIRDAdditionalInfo.PrevHighPrice;
            f_objTickerPlantNCXIRDAdditional.m_nPrevLowPrice = f_stInfoFeedNCXIRDAdditionalInfo.PrevLowPrice;
            f_objTickerPlantNCXIRDAdditional.m_nPrevOpenPrice = f_stInfoFeedNCXIRDAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradedQty = f_stInfoFeedNCXIRDAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradeValue = f_stInfoFeedNCXIRDAdditionalInfo.PrevTotalTradeValue;

            // Returns 0 on every path; storing the filled object takes a separate call.
            return 0;
        }
    }
}
