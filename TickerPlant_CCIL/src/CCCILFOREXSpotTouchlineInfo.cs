/*
 * Keeps the latest FOREX spot touchline record per instrument in a Hashtable keyed by segment id,
 * instrument type, FT code and composite symbol, with a CCILFOREXSpotTouchline holder for each
 * key. ConvertStructToClassInfo copies a feed struct into a CTickerPlantCCILFOREXSpotTouchline.
 * AddorUpdateCCILFOREXSpotTouchlineInfo then builds the key with CreateKey and refreshes or
 * inserts the holder. GetCCILFOREXSpotTouchlineInfo copies a stored record back out, and
 * DeleteCCILFOREXSpotTouchlineInfo removes one. Both rebuild the key with segment 24 and
 * instrument type 7 fixed, so they find only records stored with those header values. Results are
 * Int16 CConstants codes.
 */
using System;
using System.Collections;
namespace TickerPlant_CCIL
{
    public class CCCILFOREXSpotTouchlineInfo
    {

        //Hash Table object holds the index for the SpotTouchline object
        Hashtable m_objCCILFOREXSpotTouchlineInfoHashTable = new Hashtable();


        //This function copies the structure passed to it to an equivalent class
        public Int16 ConvertStructToClassInfo(tagInfoFeedCCILFOREXSpotTouchline f_stInfoFeedCCILFOREXSpotTouchline, CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {

            // The ticker plant header must already be allocated on the target. Each header field
            // is copied as received.
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed at 20 here rather than copied from the feed header.
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 20;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.SegmentId;
            // Copies 12 version bytes. Buffer.BlockCopy throws ArgumentException when either array
            // is shorter than 12 bytes, and ArgumentNullException when either is null.
            Buffer.BlockCopy(f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Each of the four symbol and text fields is copied as exactly 11 bytes, so every
            // source and target array needs at least 11. m_btCompositeSymbol is the one later used
            // in the key.
            Buffer.BlockCopy(f_stInfoFeedCCILFOREXSpotTouchline.CompositeSymbol, 0, f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCCILFOREXSpotTouchline.ExchangeSymbol, 0, f_objTickerPlantCCILFOREXSpotTouchline.m_btExchangeSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCCILFOREXSpotTouchline.TradeType, 0, f_objTickerPlantCCILFOREXSpotTouchline.m_btTradeType, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCCILFOREXSpotTouchline.Source, 0, f_objTickerPlantCCILFOREXSpotTouchline.m_btSource, 0, 11);

            // Numeric fields are assigned as received, with no scaling by ConversionMultiplier or
            // PriceMultiplier.
            f_objTickerPlantCCILFOREXSpotTouchline.m_nConversionMultiplier = f_stInfoFeedCCILFOREXSpotTouchline.ConversionMultiplier;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode = f_stInfoFeedCCILFOREXSpotTouchline.FTCode;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradeDate = f_stInfoFeedCCILFOREXSpotTouchline.LastTradeDate;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradedTime = f_stInfoFeedCCILFOREXSpotTouchline.LastTradedTime;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradePrice = f_stInfoFeedCCILFOREXSpotTouchline.LastTradePrice;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nPreviousClosePrice = f_stInfoFeedCCILFOREXSpotTouchline.PreviousClosePrice;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier = f_stInfoFeedCCILFOREXSpotTouchline.PriceMultiplier;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nSettlementDate = f_stInfoFeedCCILFOREXSpotTouchline.SettlementDate;
            f_objTickerPlantCCILFOREXSpotTouchline.m_nTradeSeqNumber = f_stInfoFeedCCILFOREXSpotTouchline.TradeSeqNumber;

            // OHLC prices go into the nested OHLC object, which must be non-null on the target.
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nClosePrice = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.ClosePrice;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nHighPrice = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.HighPrice;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nLowPrice = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.LowPrice;
            f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nOpenPrice = f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.OpenPrice;

            // Returns SUCCESS once every field is copied. A failed block copy surfaces as an
            // exception, not as a FAILURE code.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of ConvertStructToClassInfo


        //This function Adds/Updates the FOREX SpotTouchline Info
        public Int16 AddorUpdateCCILFOREXSpotTouchlineInfo(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // Set by CreateKey through its ref parameter.
            String lstrCCILFOREXSpotTouchlineInfoKey = "";
            CCILFOREXSpotTouchline lobjCCILFOREXSpotTouchline;


            //Creates a Key To Identify SpotTouchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode, f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol, ref lstrCCILFOREXSpotTouchlineInfoKey))
            {
                // Logs under EC_CALLTOUCHLINE_FAILURE and returns FAILURE, leaving the table
                // unchanged.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "AddorUpdateCCILFOREXSpotTouchlineInfo()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorCodes.EC_CALLTOUCHLINE_FAILURE);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }


            //Checks whether the Key Exists otherwise to creates a new one
            if ((int) TickerPlant_Common.CConstants.TRUE == IsKeyExist(lstrCCILFOREXSpotTouchlineInfoKey))
            {
                // Existing key: the stored holder is refreshed in place, so the table keeps the
                // same object.
                lobjCCILFOREXSpotTouchline = (CCILFOREXSpotTouchline)m_objCCILFOREXSpotTouchlineInfoHashTable[lstrCCILFOREXSpotTouchlineInfoKey];

                if (lobjCCILFOREXSpotTouchline != null)
                {
                    lobjCCILFOREXSpotTouchline.UpdateCCILFOREXSpotTouchline(f_objTickerPlantCCILFOREXSpotTouchline);
                }
            }
            else
            {
                // New key: the holder is filled before it is added, so no empty holder is stored.
                lobjCCILFOREXSpotTouchline = new CCILFOREXSpotTouchline();

                if (lobjCCILFOREXSpotTouchline != null)
                {
                    lobjCCILFOREXSpotTouchline.UpdateCCILFOREXSpotTouchline(f_objTickerPlantCCILFOREXSpotTouchline);
                    // The IsKeyExist check above keeps Hashtable.Add from meeting a duplicate key,
                    // which would throw ArgumentException.
                    m_objCCILFOREXSpotTouchlineInfoHashTable.Add(lstrCCILFOREXSpotTouchlineInfoKey, lobjCCILFOREXSpotTouchline);
                }
            }

            // SUCCESS covers both the update path and the insert path.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of AddorUpdateCCILFOREXSpotTouchlineInfo


        //Creates Key To Identify SpotTouchline Information
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strCCILFOREXSpotTouchlineKey)
        {
            // Uses the same format as the call touchline key: the leading int + "" makes the
            // expression a string, so each '|' is appended as text. Segment 24, instrument type 7
            // and FT code 100 give "24|7|100|" followed by the text RemoveTrailingNullChar returns
            // for the composite symbol.
            f_strCCILFOREXSpotTouchlineKey = f_nSegmentId + "" + '|' + "" + f_nInstrumentType + "" + '|' + "" + f_nFTCode + "" + '|' + "" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            // Always returns SUCCESS.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of CreateKey


        //Checks Whether the SpotTouchline key Exist
        Int16 IsKeyExist(string f_strCCILFOREXSpotTouchlineInfoKey)
        {
            // Private to this class, and returns a CConstants TRUE or FALSE code instead of a
            // bool.
            if (!m_objCCILFOREXSpotTouchlineInfoHashTable.ContainsKey(f_strCCILFOREXSpotTouchlineInfoKey))
            {
                return (Int16)TickerPlant_Common.CConstants.FALSE;
            }
            else
            {
                return (Int16)TickerPlant_Common.CConstants.TRUE;
            }
        }//End of IsKeyExist


        //Deletes all the Objects
        public Int16 CleanUp()
        {
            // Skips Clear when the table is null. Otherwise every stored holder is dropped, and
            // later lookups fail until records are added again.
            if (m_objCCILFOREXSpotTouchlineInfoHashTable != null)
            {
            m_objCCILFOREXSpotTouchlineInfoHashTable.Clear();
            }

            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of CleanUp


        //This function gets the SpotTouchline Info
        public Int16 GetCCILFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            String lstrCCILFOREXSpotTouchlineInfoKey = "";
            CCILFOREXSpotTouchline lobjCCILFOREXSpotTouchline = new CCILFOREXSpotTouchline();


            //Creates a Key To Identify SpotTouchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(24, 7, f_nFTCode, f_btCompositeSymbol, ref lstrCCILFOREXSpotTouchlineInfoKey))
            {
                // Logs with the literal error code 18 and returns FAILURE.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "GetCCILFOREXSpotTouchlineInfo()", "CreateKey() Failed.", (Int16)18);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }



            //Checks whether the Key Exists
            if ((int) TickerPlant_Common.CConstants.TRUE == IsKeyExist(lstrCCILFOREXSpotTouchlineInfoKey))
            {
                //Gets the SpotTouchline Info
                lobjCCILFOREXSpotTouchline = (CCILFOREXSpotTouchline)m_objCCILFOREXSpotTouchlineInfoHashTable[lstrCCILFOREXSpotTouchlineInfoKey];

                // FAILURE is returned only when a non-null holder fails to copy its record out. A
                // null stored entry falls through to SUCCESS with the caller's object unchanged.
                if (lobjCCILFOREXSpotTouchline != null && (short) TickerPlant_Common.CConstants.FAILURE == lobjCCILFOREXSpotTouchline.GetCCILFOREXSpotTouchline(f_objTickerPlantCCILFOREXSpotTouchline))
                {
                    return (Int16)TickerPlant_Common.CConstants.FAILURE;
                }
            }
            else
            {
                //Key Does Not Exist
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }

            // Reached after the stored record has been copied into
            // f_objTickerPlantCCILFOREXSpotTouchline.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of GetCCILFOREXSpotTouchlineInfo


        //This function will be called when market closes to remove the records
        public Int16 DeleteCCILFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            String lstrSpotTouchlineInfoKey = "";
            CCILFOREXSpotTouchline lobjForexSpotTouchline = new CCILFOREXSpotTouchline();


            //Creates a Key To Identify SpotTouchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(24, 7, f_nFTCode, f_btCompositeSymbol, ref lstrSpotTouchlineInfoKey))
            {
                // Logs with code 18 and returns FAILURE.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "DeleteCCILFOREXSpotTouchlineInfo()", "CreateKey() Failed.", (Int16)18);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }


            //Checks whether the Key Exists
            if (IsKeyExist(lstrSpotTouchlineInfoKey) == (Int16)TickerPlant_Common.CConstants.FALSE)
            {
                // An unknown key returns FAILURE without logging.
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }

            // The holder is fetched only to check that it is non-null before the key is removed,
            // so a null entry stays in the table.
            lobjForexSpotTouchline = (CCILFOREXSpotTouchline)m_objCCILFOREXSpotTouchlineInfoHashTable[lstrSpotTouchlineInfoKey];
            if (lobjForexSpotTouchline != null)
            {
                m_objCCILFOREXSpotTouchlineInfoHashTable.Remove(lstrSpotTouchlineInfoKey);
            }

            // SUCCESS is returned whether or not a removal happened.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of DeleteCCILFOREXSpotTouchlineInfo

    }//End of CCCILFOREXSpotTouchlineInfo
}
