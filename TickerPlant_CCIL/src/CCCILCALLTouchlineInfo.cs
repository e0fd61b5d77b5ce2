/*
 * Keeps the latest call touchline record for each instrument in a Hashtable keyed by a string
 * built from segment id, instrument type, FT code and the CCIL symbol bytes. Feed structs are
 * first copied into CTickerPlantCCILCALLTouchline objects by ConvertStructToClass.
 * AddorUpdateCCILCALLTouchlineInfo, or its wrapper UpdateCCILCALLTouchlineInfo, then derives the
 * key with CreateKey and stores or refreshes a CCCILCALLTouchline holder under it.
 * GetCCILCALLTouchlineInfo and DeleteCCILCALLTouchlineInfo rebuild the key from an FT code and
 * symbol with segment 24 and instrument type 5 fixed, so they only match records stored with those
 * header values. Outcomes are reported as Int16 CConstants codes.
 */
using System;
using System.Collections;
namespace TickerPlant_CCIL
{
    public class CCCILCALLTouchlineInfo
    {
        /// <summary>
        /// Maps each key string from CreateKey to the single CCCILCALLTouchline holder for that
        /// instrument. Entries are added only by AddorUpdateCCILCALLTouchlineInfo, so every value
        /// in the table is of that type.
        /// </summary>
        private Hashtable m_objCCILCallTouchlineInfoHashTable = new Hashtable();

        //This functions copies the structure passed to it to an equivalent class
        public Int16 ConvertStructToClass(tagInfoFeedCCILCALLTouchline f_stInfoFeedCCILCALLTouchline, CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // Header fields are copied from the feed header into the ticker plant header, which
            // must already be allocated on the target object.
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the fixed value 13 instead of being taken from the feed
            // header, so every converted call touchline carries it.
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 13;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 version bytes. Buffer.BlockCopy throws ArgumentException if either
            // array holds fewer than 12 bytes, and ArgumentNullException if either is null.
            Buffer.BlockCopy(f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Touchline values are assigned as received, with no scaling by PriceMultiplier or any
            // other conversion.
            f_objTickerPlantCCILCALLTouchline.m_nFTCode = f_stInfoFeedCCILCALLTouchline.FTCode;
            f_objTickerPlantCCILCALLTouchline.m_nLandingImpactCost = f_stInfoFeedCCILCALLTouchline.LandingImpactCost;
            f_objTickerPlantCCILCALLTouchline.m_nBorrowingImpactCost = f_stInfoFeedCCILCALLTouchline.BorrowingImpactCost;
            f_objTickerPlantCCILCALLTouchline.m_nLastTradeTimeStamp = f_stInfoFeedCCILCALLTouchline.LastTradeTimeStamp;
            f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate = f_stInfoFeedCCILCALLTouchline.LastYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_nNetChange = f_stInfoFeedCCILCALLTouchline.NetChange;
            f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate = f_stInfoFeedCCILCALLTouchline.PreviousDayCloseYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_nPreviousDayVolume = f_stInfoFeedCCILCALLTouchline.PreviousDayVolume;
            f_objTickerPlantCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate = f_stInfoFeedCCILCALLTouchline.PreviousDayWeightAverageYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier = f_stInfoFeedCCILCALLTouchline.PriceMultiplier;
            f_objTickerPlantCCILCALLTouchline.m_nVolume = f_stInfoFeedCCILCALLTouchline.Volume;
            f_objTickerPlantCCILCALLTouchline.m_nWeightAverageYieldRate = f_stInfoFeedCCILCALLTouchline.WeightAverageYieldRate;
            // Copies 5 symbol bytes into m_btCCILSymbol, the array that
            // AddorUpdateCCILCALLTouchlineInfo later passes to CreateKey as the last key part.
            Buffer.BlockCopy(f_stInfoFeedCCILCALLTouchline.CCILSymbol, 0, f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol, 0, 5);

            // The OHLC yield rates go into the nested OHLC object, which must be non-null on the
            // target.
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate = f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.CloseYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate = f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.HighYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate = f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.LowYieldRate;
            f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate = f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.OpenYieldRate;

            return 0;
        }//End of ConvertStructToClass


        //This function Adds/Updates the Call Touchline Info
        public Int16 AddorUpdateCCILCALLTouchlineInfo(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // Filled by CreateKey through its ref parameter.
            String lstrCCILCallTouchlineInfoKey = "";
            CCCILCALLTouchline lobjCCCILCallTouchline;


            //Creates a Key To Identify Call Touchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCCILCALLTouchline.m_nFTCode, f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol, ref lstrCCILCallTouchlineInfoKey))
            {
                // Logs and returns FAILURE without touching the table when the key cannot be
                // built.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "AddorUpdateCCILCALLTouchlineInfo()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorCodes.EC_CALLTOUCHLINE_FAILURE);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }


            //Checks whether the Key Exists otherwise to creates a new one
            if ((int) TickerPlant_Common.CConstants.TRUE == IsKeyExist(lstrCCILCallTouchlineInfoKey))
            {
                // For an existing key the stored holder is fetched and refreshed in place, so the
                // table keeps the same object for this key.
                lobjCCCILCallTouchline = (CCCILCALLTouchline)m_objCCILCallTouchlineInfoHashTable[lstrCCILCallTouchlineInfoKey];
                if (lobjCCCILCallTouchline != null)
                {
                    lobjCCCILCallTouchline.UpdateCCILCALLTouchline(f_objTickerPlantCCILCALLTouchline);
                }
            }
            else
            {
                // First record for this key: a fresh holder is filled before it is added, so the
                // table never holds an empty one.
                lobjCCCILCallTouchline = new CCCILCALLTouchline();
                if (lobjCCCILCallTouchline != null)
                {
                    lobjCCCILCallTouchline.UpdateCCILCALLTouchline(f_objTickerPlantCCILCALLTouchline);
                    // Hashtable.Add throws ArgumentException on a duplicate key. The IsKeyExist
                    // check above limits this branch to new keys.
                    m_objCCILCallTouchlineInfoHashTable.Add(lstrCCILCallTouchlineInfoKey, lobjCCCILCallTouchline);
                }
            }

            // SUCCESS is returned for both the update path and the insert path.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of AddorUpdateCCILCALLTouchlineInfo


        //Creates Key To Identify Calll  Touchline Information
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCCILSymbol, ref string f_strCCILCALLTouchlineInfoKey)
        {
            // Joins the parts with '|' separators. The leading int + "" turns the expression into
            // a string before any char is added; without it, int + '|' would be numeric addition.
            // For example, segment 24, instrument type 5 and FT code 100 give "24|5|100|" followed
            // by the text RemoveTrailingNullChar returns for the symbol bytes.
            f_strCCILCALLTouchlineInfoKey = f_nSegmentId + "" + '|' + "" + f_nInstrumentType + "" + '|' + "" + f_nFTCode + "" + '|' + "" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btCCILSymbol);
            // Always returns SUCCESS, and string concatenation here never produces null.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of CreateKey


        //Checks Whether the CallTouchlineInfo key Exist
        public Int16 IsKeyExist(string f_strCCILCALLTouchlineInfoKey)
        {
            // Returns the CConstants TRUE or FALSE code rather than a bool; callers cast and
            // compare it.
            if (false == m_objCCILCallTouchlineInfoHashTable.ContainsKey(f_strCCILCALLTouchlineInfoKey))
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
            // Drops every stored holder. Later Get calls return FAILURE until records are added
            // again.
            m_objCCILCallTouchlineInfoHashTable.Clear();
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of CleanUp


        //This function gets the Call Touchline Info
        public Int16 GetCCILCALLTouchlineInfo(int f_nFTCode, byte[] f_btCCILSymbol, CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {

            String lstrCCILCallTouchlineInfoKey = "";
            CCCILCALLTouchline lobjCCCILCallTouchline = new CCCILCALLTouchline();


            //Creates a Key To Identify Call Touchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(24, 5, f_nFTCode, f_btCCILSymbol, ref lstrCCILCallTouchlineInfoKey))
            {
                // Logs under EC_CALLTOUCHLINE_FAILURE and returns FAILURE.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "GetCCILCALLTouchlineInfo()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorCodes.EC_CALLTOUCHLINE_FAILURE);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }


            //Checks whether the Key Exists
            if ((int) TickerPlant_Common.CConstants.TRUE == IsKeyExist(lstrCCILCallTouchlineInfoKey))
            {
                // Reads the stored holder for this FT code and symbol under the fixed segment and
                // instrument type.
                lobjCCCILCallTouchline = (CCCILCALLTouchline)m_objCCILCallTouchlineInfoHashTable[lstrCCILCallTouchlineInfoKey];

                //Gets the Call Touchline Info
                if (lobjCCCILCallTouchline != null && (short) TickerPlant_Common.CConstants.FAILURE == lobjCCCILCallTouchline.GetCCILCALLTouchline(f_objTickerPlantCCILCALLTouchline))
                {
                    // FAILURE is passed on when the holder cannot copy its record into the
                    // caller's object.
                    return (Int16)TickerPlant_Common.CConstants.FAILURE;
                }
            }
            else
            {
                //Key Does Not Exist
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }

            // Reached when the holder copied its record into f_objTickerPlantCCILCALLTouchline. A
            // null stored entry also reaches here and leaves that object unchanged.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of GetCCILCALLTouchlineInfo


        //This functions updates the call Touchline info
        public Int16 UpdateCCILCALLTouchlineInfo(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // Delegates the whole add-or-update to AddorUpdateCCILCALLTouchlineInfo and writes a
            // log entry of its own when that fails, so a key failure is logged twice.
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == AddorUpdateCCILCALLTouchlineInfo(f_objTickerPlantCCILCALLTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "UpdateCCILCALLTouchlineInfo()", "AddorUpdateCCILCALLTouchlineInfo() Failed.", (Int16)TickerPlant_Common.CErrorCodes.EC_CALLTOUCHLINE_FAILURE);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }

            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of UpdateCCILCALLTouchlineInfo


        //This function will be called when market closes to remove the records
        public Int16 DeleteCCILCALLTouchlineInfo(int f_nFTCode, byte[] f_btCCILSymbol, CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {

            String lstrCallTouchlineInfoKey = "";
            CCCILCALLTouchlineInfo lobjCCILCallTouchlineInfo = new CCCILCALLTouchlineInfo();


            //Creates a Key To Identify Call Touchline Information
            if ((Int16)TickerPlant_Common.CConstants.FAILURE == CreateKey(24, 5, f_nFTCode, f_btCCILSymbol, ref lstrCallTouchlineInfoKey))
            {
                // Logs and returns FAILURE when the key cannot be built.
                TickerPlant_Common.CErrorLog.WriteLog("CCILTouchlineInfo.cs", "DeleteCCILCALLTouchlineInfo()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorCodes.EC_CALLTOUCHLINE_FAILURE);
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }


            //Checks whether the Key Exists
            if (IsKeyExist(lstrCallTouchlineInfoKey) == (Int16)TickerPlant_Common.CConstants.FALSE)
            {
                // A key that is not in the table returns FAILURE without a log entry.
                return (Int16)TickerPlant_Common.CConstants.FAILURE;
            }

            //Hash table count is zero then remove the Key for that Exchange
            if (lobjCCILCallTouchlineInfo.GetCCILCALLDetailHashCount() == 0)
            {
                // Hashtable.Remove drops the entry for this key and does nothing if the key is
                // absent.
                m_objCCILCallTouchlineInfoHashTable.Remove(lstrCallTouchlineInfoKey);
            }

            // SUCCESS is returned whether or not the entry was removed.
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of DeleteCCILCALLTouchlineInfo

        //This function returns the Hash Count
        public int GetCCILCALLDetailHashCount()
        {
            // Number of distinct keys currently stored in the table.
            return m_objCCILCallTouchlineInfoHashTable.Count;
        }//End of GetCCILCALLDetailHashCount 
    }
}
