/*
 * Keeps touchline data for the DGCX futures-and-options segment in a Hashtable of
 * CDGCXFAOTouchlineDetail objects. Each key is built from the fixed FAO segment id, the fixed
 * futures instrument type and the FTCode, so every record with the same FTCode lands in one detail
 * object. Incoming touchlines enter through AddOrUpdateDGCXTouchlineInfo, which passes only
 * futures-typed messages on to UpdateDGCXFAOTouchlineInfo and then to the private add-or-update
 * step. Reads and deletes rebuild the same key and hand the remaining contract fields to the
 * detail object. A delete removes the outer key once its detail reports zero entries, and CleanUp
 * empties everything. The ConvertStructToClassInfo overloads copy a raw feed struct, sometimes
 * merged with stored additional data, into a touchline object.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    public class CDGCXFAOTouchlineInfo
    {
        /// <summary>
        /// Outer map from a CreateKey string to the CDGCXFAOTouchlineDetail that holds every
        /// contract for that FTCode. Values are cast back to CDGCXFAOTouchlineDetail on every read,
        /// so only that type may be stored here.
        /// </summary>
        Hashtable m_objDGCXFAOTouchlineInfoHashtable = new Hashtable();


        // This function is used to add the DGCXFAOTouchline Detail information.
        // 1] Function will get the Hash key of the DGCXFAOtouchline Detail, which has to be added.
        // 2] If the Hash key exists. It will call the Update functionality of the DGCXFAOTouchline info
        // 3] If the hash key is not present then it will create the DGCXFAOtouchline info and add the info to the hashtable
        private Int16 AddOrUpdateDGCXFAOTouchlineInfo(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            // Filled by CreateKey through its ref parameter. Segment and instrument type are fixed
            // below, so only the FTCode of the incoming touchline varies between keys. For
            // example, two touchlines with FTCode 1234 but different strike prices map to the same
            // detail object.
            String strDGCXFAOTouchlineKey = "";


            //Create the hashkey
                        
            if (-1 == CreateKey((Int32)enmSegmentIDs.enmDGCXFAOSegmentID,
                                (Int32)enmInstrumentType.enmDGCXFutures,
                                f_objTickerPlantDGCXTouchline.m_nFTCode,
                                ref strDGCXFAOTouchlineKey))
            {
                // The failure is logged as critical and reported as -1, and
                // UpdateDGCXFAOTouchlineInfo logs it again before passing it up.
                CErrorLog.WriteLog("DGCXTouchLine.cs", "AddOrUpdateDGCXFAOTouchlineInfo()", "CreateKey() Failed.", FormCommon.LOG_CRITICAL);
                return -1;
            }

            // Declared before the branch because both paths assign it: one fetches the existing
            // entry and the other creates a new one.
            CDGCXFAOTouchlineDetail objDGCXFAOTouchlineInfo;

            //Check if the hashkey is present
            if ((Int16)enmHashKeyExists.KEY_EXISTS == IsKeyExist(strDGCXFAOTouchlineKey))
            {
                // Existing key: the stored detail is updated in place. The Hashtable holds a
                // reference to that same object, so no reassignment into the table is needed.
                objDGCXFAOTouchlineInfo = (CDGCXFAOTouchlineDetail)m_objDGCXFAOTouchlineInfoHashtable[strDGCXFAOTouchlineKey];
                if (null != objDGCXFAOTouchlineInfo)
                {
                    objDGCXFAOTouchlineInfo.UpdateDGCXFAOTouchlineDetail(f_objTickerPlantDGCXTouchline);
                }
            }
            else
            {
                // New key: the detail is filled from the touchline before it is inserted, so it is
                // never stored empty. Add succeeds here because IsKeyExist just reported the key
                // absent; Hashtable.Add throws ArgumentException on a duplicate key.
                objDGCXFAOTouchlineInfo = new CDGCXFAOTouchlineDetail();
                if (null != objDGCXFAOTouchlineInfo)
                {
                    objDGCXFAOTouchlineInfo.UpdateDGCXFAOTouchlineDetail(f_objTickerPlantDGCXTouchline);
                    //Add the FAOTouchlineInfo at key in the hashtable 
                    m_objDGCXFAOTouchlineInfoHashtable.Add(strDGCXFAOTouchlineKey, objDGCXFAOTouchlineInfo);
                }
            }
            // Returns 0 whether the entry was updated or created, so callers cannot tell the two
            // cases apart from the result.
            return 0;
        }

        // Function to create the key. Concatenate 3 parameters - SegmentId, InstrumentType, FTCode to get the FAOKey
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strDGCXFAOTouchlineKey)
        {
            //create key as concatination of SegmentId, InstrumentType, FTCode
            f_strDGCXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            // Returns 0 in every case; the key itself comes back through the ref parameter.
            // Example: segment 5, instrument type 2 and FTCode 1234 give "5|2|1234". The '|'
            // separators keep the parts apart, so segment 1 with type 23 ("1|23|...") cannot
            // collide with segment 12 with type 3 ("12|3|...").
            return 0;
        }

        //Function to check whether key exists or not in the hashtable
        private Int16 IsKeyExist(string f_strDGCXFAOTouchlineKey)
        {
            // Returns an enmHashKeyExists code cast to Int16 rather than a bool, so callers
            // compare the result against KEY_EXISTS. A null key would make ContainsKey throw
            // ArgumentNullException, but CreateKey always builds a non-null string.
            if (false == m_objDGCXFAOTouchlineInfoHashtable.ContainsKey(f_strDGCXFAOTouchlineKey))
            {
                return (Int16)enmHashKeyExists.KEY_DNT_EXISTS;
            }
            else
            {
                return (Int16)enmHashKeyExists.KEY_EXISTS;
            }
        }

        //Function to get the DGCXFAOTouchline info
        public Int16 GetDGCXFAOTouchlineInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            // The lookup key ignores the underlying identifier, expiry, strike and option type.
            // Those four values select the contract inside the detail object.
            String strDGCXFAOTouchlineKey = "";
            CDGCXFAOTouchlineDetail objDGCXFAOTouchlineInfo = new CDGCXFAOTouchlineDetail();

            //Create the hashkey            
            if (-1 == CreateKey((Int32)enmSegmentIDs.enmDGCXFAOSegmentID, (Int32)enmInstrumentType.enmDGCXFutures, f_nFTCode, ref strDGCXFAOTouchlineKey))
            {
                // Logs under the name GetDGCXFAOTouchlineDetail rather than this method's name, so
                // search the log for that string when tracing lookup failures here.
                CErrorLog.WriteLog("DGCXTouchLine.cs", "GetDGCXFAOTouchlineDetail()", "CreateKey() Failed.", FormCommon.LOG_CRITICAL);
                return -1;
            }

            //Check if the hashkey is present
            if ((Int16)enmHashKeyExists.KEY_EXISTS == IsKeyExist(strDGCXFAOTouchlineKey))
            {
                // Results reach the caller only through f_objTickerPlantDGCXTouchline. That object
                // is handed to the detail's GetDGCXFAOTouchlineDetail together with the full set
                // of contract fields.
                objDGCXFAOTouchlineInfo = (CDGCXFAOTouchlineDetail)m_objDGCXFAOTouchlineInfoHashtable[strDGCXFAOTouchlineKey];
                if (null != objDGCXFAOTouchlineInfo)
                {
                    // A -1 from the detail means its inner lookup by underlying, expiry, strike
                    // and option type failed. It is passed up without logging.
                    if (-1 == objDGCXFAOTouchlineInfo.GetDGCXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantDGCXTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // An FTCode with no entry returns -1 without any log line, unlike a key-creation
                // failure.
                return -1;
            }
            // Also reached when the stored value is null; in that case no detail lookup happens
            // and 0 is still returned.
            return 0;
        }

        //Function to update the FAOTouchlineInfo
        public Int16 UpdateDGCXFAOTouchlineInfo(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            // Public entry for storing a touchline. It writes its own log line on top of the one
            // from the key step, so a key failure produces two critical log entries.
            if (-1 == AddOrUpdateDGCXFAOTouchlineInfo(f_objTickerPlantDGCXTouchline))
            {
                CErrorLog.WriteLog("DGCXTouchLine.cs", "UpdateDGCXFAOTouchlineInfo()", "AddOrUpdateDGCXFAOTouchlineInfo() Failed.", FormCommon.LOG_CRITICAL);
                return -1;
            }
            return 0;
        }

        //Function to delete the DGCXFAOTouchlineInfo
        public Int16 DeleteDGCXFAOTouchlineInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            // Same key rule as the lookup: the FTCode alone picks the detail object, and the other
            // four arguments pick the record inside it.
            String strDGCXFAOTouchlineKey = "";

            //Create the hashkey
           
            if (-1 == CreateKey((Int32)enmSegmentIDs.enmDGCXFAOSegmentID, (Int32)enmInstrumentType.enmDGCXFutures, f_nFTCode, ref strDGCXFAOTouchlineKey))
            {
                CErrorLog.WriteLog("DGCXTouchLine.cs", "DeleteDGCXFAOTouchlineInfo()", "CreateKey() Failed.", FormCommon.LOG_CRITICAL);
                return -1;
            }

            //Check if the Key exists
            if ((Int16)enmHashKeyExists.KEY_EXISTS == IsKeyExist(strDGCXFAOTouchlineKey))
            {
                CDGCXFAOTouchlineDetail objDGCXFAOTouchlineInfo = (CDGCXFAOTouchlineDetail)m_objDGCXFAOTouchlineInfoHashtable[strDGCXFAOTouchlineKey];

                // A null stored value skips the delete and falls through to return 0.
                if (null != objDGCXFAOTouchlineInfo)
                {
                    // A -1 from the detail's delete is returned before the count check, so the
                    // outer key stays in place even if that detail has become empty.
                    if (-1 == objDGCXFAOTouchlineInfo.DeleteDGCXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
                    {
                        return -1;
                    }

                    // If the info in the hash count is 0 then delete the key as well
                    if (0 == objDGCXFAOTouchlineInfo.GetDetailHashCount())
                    {
                        // Dropping the key once its detail holds no records keeps empty details
                        // out of the outer table. The next touchline for that FTCode then creates
                        // a fresh detail through the add path.
                        m_objDGCXFAOTouchlineInfoHashtable.Remove(strDGCXFAOTouchlineKey);
                    }
                }
            }
            else
            {
                // A delete for an FTCode with no entry reports -1 without logging.
                return -1;
            }
            return 0;
        }

        // Function to clear the major info
        public Int16 CleanUp()
        {
            // Each detail is cleaned before the table is cleared, because the references are gone
            // once Clear runs. Clearing inside the loop would also break enumeration: a Hashtable
            // enumerator throws InvalidOperationException after the table is modified.
            foreach (DictionaryEntry item in m_objDGCXFAOTouchlineInfoHashtable)
            {
                // There is no null check before the call, so every stored value must be a non-null
                // CDGCXFAOTouchlineDetail. The add path only stores non-null details.
                CDGCXFAOTouchlineDetail obj = (CDGCXFAOTouchlineDetail)item.Value;
                obj.CleanUp();
            }
            // Clear individual information
            m_objDGCXFAOTouchlineInfoHashtable.Clear();
            return 0;
        }

        //This function is used to copy the all the information from the structure to the class 
        public Int16 ConvertStructToClassInfo(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline, CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditionalInfo, CTickerPlantDGCXTouchline f_objTickerPlantDGCXFAOTouchline)
        {
            // Header fields are copied from the feed struct, except the message code, which is set
            // to enmTouchLineReqRes whatever the struct carries.
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            //TD 466
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enmMsgCode.enmTouchLineReqRes;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.SegmentId;
            // MsgVersion is the only source array checked for null. Every other Buffer.BlockCopy
            // below needs a non-null source and destination at least as long as its enmSizeOfArray
            // count. Otherwise it throws ArgumentNullException or ArgumentException.
            if (null != f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (Int32)enmSizeOfArray.enmMsgVersion);
            }
            //TD 466
            f_objTickerPlantDGCXFAOTouchline.m_nATP = f_stInfoFeedDGCXFAOTouchline.ATP;
            // Scalar fields are plain value copies. Prices and quantities are stored exactly as
            // the feed sends them, with no scaling by PriceMultiplier in this method.
            f_objTickerPlantDGCXFAOTouchline.m_nExpiryDate = f_stInfoFeedDGCXFAOTouchline.ExpiryDate;
            f_objTickerPlantDGCXFAOTouchline.m_nFTCode = f_stInfoFeedDGCXFAOTouchline.FTCode;
            f_objTickerPlantDGCXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying;
            f_objTickerPlantDGCXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedDGCXFAOTouchline.InstrumentIdentifier;
            f_objTickerPlantDGCXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedDGCXFAOTouchline.IsSpreadToken;
            f_objTickerPlantDGCXFAOTouchline.m_nLTP = f_stInfoFeedDGCXFAOTouchline.LTP;
            f_objTickerPlantDGCXFAOTouchline.m_nLTQ = f_stInfoFeedDGCXFAOTouchline.LTQ;
            f_objTickerPlantDGCXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedDGCXFAOTouchline.NumberOfTrades;
            f_objTickerPlantDGCXFAOTouchline.m_nOI = f_stInfoFeedDGCXFAOTouchline.OI;
            f_objTickerPlantDGCXFAOTouchline.m_nPCP = f_stInfoFeedDGCXFAOTouchline.PCP;
            f_objTickerPlantDGCXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedDGCXFAOTouchline.PriceMultiplier;
            f_objTickerPlantDGCXFAOTouchline.m_nQL = f_stInfoFeedDGCXFAOTouchline.QL;
            f_objTickerPlantDGCXFAOTouchline.m_nStrikePrice = f_stInfoFeedDGCXFAOTouchline.StrikePrice;
            f_objTickerPlantDGCXFAOTouchline.m_nTotalAskQty = f_stInfoFeedDGCXFAOTouchline.TotalAskQty;
            f_objTickerPlantDGCXFAOTouchline.m_nTotalBidQty = f_stInfoFeedDGCXFAOTouchline.TotalBidQty;
            f_objTickerPlantDGCXFAOTouchline.m_nTTQ = f_stInfoFeedDGCXFAOTouchline.TTQ;
            f_objTickerPlantDGCXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedDGCXFAOTouchline.UnderlyingExpiryDate;
            f_objTickerPlantDGCXFAOTouchline.m_nValue = f_stInfoFeedDGCXFAOTouchline.Value;
            // These OHLC copies must stay above the 52-week calculation further down. That
            // calculation reads m_nHighRate and m_nLowRate from the destination object, not from
            // the struct.
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.OpenPrice;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice;
            f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.ClosePrice;
            // Byte fields are copied with the fixed lengths from enmSizeOfArray, not the source
            // array's own length. Only the first count bytes of a longer source are taken.
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InstrumentName, 0, f_objTickerPlantDGCXFAOTouchline.m_btInstrumentName, 0, (Int32)enmSizeOfArray.enmInstrumentName);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.LTT, 0, f_objTickerPlantDGCXFAOTouchline.m_btLTT, 0, (Int32)enmSizeOfArray.enmLTT);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.OptionType, 0, f_objTickerPlantDGCXFAOTouchline.m_btOptionType, 0, (Int32)enmSizeOfArray.enmOptionTypeSizeOf);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.PQU, 0, f_objTickerPlantDGCXFAOTouchline.m_btPQU, 0, (Int32)enmSizeOfArray.enmPQU);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Series, 0, f_objTickerPlantDGCXFAOTouchline.m_btSeries, 0, (Int32)enmSizeOfArray.enmSeries);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Symbol, 0, f_objTickerPlantDGCXFAOTouchline.m_btSymbol, 0, (Int32)enmSizeOfArray.enmSymbol);
            Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantDGCXFAOTouchline.m_btUnderlyingContract, 0, (Int32)enmSizeOfArray.enmUnderLyingContract);

            // This overload copies every best buy/sell level, enmInfoFeedDGCXBestBuySell of them,
            // while both flag-taking overloads copy only level 0. Each destination slot must
            // already hold an object, because fields are written into it.
            for (int Count = 0; Count < (int)enmSizeOfArray.enmInfoFeedDGCXBestBuySell; Count++)
            {
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[Count].m_nBuyPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[Count].BuyPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[Count].m_nBuyQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[Count].BuyQty;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[Count].m_nSellPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[Count].SellPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[Count].m_nSellQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[Count].SellQty;
            }

            // 52-week high: a positive day high replaces the stored value only when the stored
            // value is non-zero and lower. Stored 1500 with high 1520 gives 1520, and stored 1500
            // with high 1480 gives 1500. Stored 0 with high 1520 gives 0, because the stored value
            // is kept. A high of 0 or below always keeps the stored value.
            if (f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate > 0)
            {
                if ((f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice != 0) && (f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate))
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice;
            }

            // 52-week low mirrors the high with the comparison reversed. Stored 1000 with low 980
            // gives 980, and stored 1000 with low 1010 gives 1000. A stored 0, or a day low of 0
            // or below, keeps the stored value.
            if (f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate > 0)
            {
                if ((f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice != 0) && (f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate))
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice;
            }
            // Previous-session figures come only from the additional-info object; nothing in the
            // feed struct overrides them.
            f_objTickerPlantDGCXFAOTouchline.m_nPrevOpenInterest = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenInterest;
            f_objTickerPlantDGCXFAOTouchline.m_nPrevHighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantDGCXFAOTouchline.m_nPrevLowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantDGCXFAOTouchline.m_nPrevOpenPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantDGCXFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantDGCXFAOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradedQty;
            // There is no failure return; problems in the copies above surface only as exceptions.
            return 0;
        }

        //This function is used to copy the all the information from the structure to the class
        public Int16 ConvertStructToClassInfo(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline, CTickerPlantDGCXTouchline f_objTickerPlantDGCXFAOTouchline, bool f_bNOMDFlag)
        {
            //LOT 1 - DFCT_1137
            if (true == f_bNOMDFlag)
            {
                // Runs only when f_bNOMDFlag is true. It copies the same header and scalar fields
                // as the three-argument overload, with the message code again forced to
                // enmTouchLineReqRes. The 52-week and previous-session fields are left untouched.
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                //TD 466
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enmMsgCode.enmTouchLineReqRes;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.SegmentId;
                if (null != f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (Int32)enmSizeOfArray.enmMsgVersion);
                }
                //TD 466
                f_objTickerPlantDGCXFAOTouchline.m_nATP = f_stInfoFeedDGCXFAOTouchline.ATP;
                f_objTickerPlantDGCXFAOTouchline.m_nExpiryDate = f_stInfoFeedDGCXFAOTouchline.ExpiryDate;
                f_objTickerPlantDGCXFAOTouchline.m_nFTCode = f_stInfoFeedDGCXFAOTouchline.FTCode;
                f_objTickerPlantDGCXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantDGCXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedDGCXFAOTouchline.InstrumentIdentifier;
                f_objTickerPlantDGCXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedDGCXFAOTouchline.IsSpreadToken;
                f_objTickerPlantDGCXFAOTouchline.m_nLTP = f_stInfoFeedDGCXFAOTouchline.LTP;
                f_objTickerPlantDGCXFAOTouchline.m_nLTQ = f_stInfoFeedDGCXFAOTouchline.LTQ;
                f_objTickerPlantDGCXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedDGCXFAOTouchline.NumberOfTrades;
                f_objTickerPlantDGCXFAOTouchline.m_nOI = f_stInfoFeedDGCXFAOTouchline.OI;
                f_objTickerPlantDGCXFAOTouchline.m_nPCP = f_stInfoFeedDGCXFAOTouchline.PCP;
                f_objTickerPlantDGCXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedDGCXFAOTouchline.PriceMultiplier;
                f_objTickerPlantDGCXFAOTouchline.m_nQL = f_stInfoFeedDGCXFAOTouchline.QL;
                f_objTickerPlantDGCXFAOTouchline.m_nStrikePrice = f_stInfoFeedDGCXFAOTouchline.StrikePrice;
                f_objTickerPlantDGCXFAOTouchline.m_nTotalAskQty = f_stInfoFeedDGCXFAOTouchline.TotalAskQty;
                f_objTickerPlantDGCXFAOTouchline.m_nTotalBidQty = f_stInfoFeedDGCXFAOTouchline.TotalBidQty;
                f_objTickerPlantDGCXFAOTouchline.m_nTTQ = f_stInfoFeedDGCXFAOTouchline.TTQ;
                f_objTickerPlantDGCXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedDGCXFAOTouchline.UnderlyingExpiryDate;
                f_objTickerPlantDGCXFAOTouchline.m_nValue = f_stInfoFeedDGCXFAOTouchline.Value;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.OpenPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.ClosePrice;
                // Only best buy/sell level 0 is written here, so any deeper levels in the
                // destination keep their earlier values.
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nBuyPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nBuyQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyQty;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nSellPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nSellQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellQty;
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InstrumentName, 0, f_objTickerPlantDGCXFAOTouchline.m_btInstrumentName, 0, (Int32)enmSizeOfArray.enmInstrumentName);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.LTT, 0, f_objTickerPlantDGCXFAOTouchline.m_btLTT, 0, (Int32)enmSizeOfArray.enmLTT);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.OptionType, 0, f_objTickerPlantDGCXFAOTouchline.m_btOptionType, 0, (Int32)enmSizeOfArray.enmOptionTypeSizeOf);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.PQU, 0, f_objTickerPlantDGCXFAOTouchline.m_btPQU, 0, (Int32)enmSizeOfArray.enmPQU);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Series, 0, f_objTickerPlantDGCXFAOTouchline.m_btSeries, 0, (Int32)enmSizeOfArray.enmSeries);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Symbol, 0, f_objTickerPlantDGCXFAOTouchline.m_btSymbol, 0, (Int32)enmSizeOfArray.enmSymbol);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantDGCXFAOTouchline.m_btUnderlyingContract, 0, (Int32)enmSizeOfArray.enmUnderLyingContract);
            }
            // Returns 0 for both flag values. With the flag false, the destination is left exactly
            // as it was.
            return 0;
        }

        //This function is used to copy the all the information from the structure to the class
        // Based on the flag bNoMDFlag it will update additional touchline information into the class
        public Int16 ConvertStructToClassInfo(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline, CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditionalInfo, CTickerPlantDGCXTouchline f_objTickerPlantDGCXFAOTouchline, bool f_bNoMDFlag)
        {
            // With the flag true, this does the full copy of the two-argument overload plus the
            // 52-week and previous-session merge of the first overload. With the flag false, the
            // destination is not touched.
            if (true == f_bNoMDFlag)
            {
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                //TD 466
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enmMsgCode.enmTouchLineReqRes;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgLength;

                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.SegmentId;
                if (null != f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (Int32)enmSizeOfArray.enmMsgVersion);
                }
                //TD 466
                f_objTickerPlantDGCXFAOTouchline.m_nATP = f_stInfoFeedDGCXFAOTouchline.ATP;
                f_objTickerPlantDGCXFAOTouchline.m_nExpiryDate = f_stInfoFeedDGCXFAOTouchline.ExpiryDate;
                f_objTickerPlantDGCXFAOTouchline.m_nFTCode = f_stInfoFeedDGCXFAOTouchline.FTCode;
                f_objTickerPlantDGCXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantDGCXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedDGCXFAOTouchline.InstrumentIdentifier;
                f_objTickerPlantDGCXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedDGCXFAOTouchline.IsSpreadToken;
                f_objTickerPlantDGCXFAOTouchline.m_nLTP = f_stInfoFeedDGCXFAOTouchline.LTP;
                f_objTickerPlantDGCXFAOTouchline.m_nLTQ = f_stInfoFeedDGCXFAOTouchline.LTQ;
                f_objTickerPlantDGCXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedDGCXFAOTouchline.NumberOfTrades;
                f_objTickerPlantDGCXFAOTouchline.m_nOI = f_stInfoFeedDGCXFAOTouchline.OI;
                f_objTickerPlantDGCXFAOTouchline.m_nPCP = f_stInfoFeedDGCXFAOTouchline.PCP;
                f_objTickerPlantDGCXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedDGCXFAOTouchline.PriceMultiplier;
                f_objTickerPlantDGCXFAOTouchline.m_nQL = f_stInfoFeedDGCXFAOTouchline.QL;                                
                f_objTickerPlantDGCXFAOTouchline.m_nStrikePrice = f_stInfoFeedDGCXFAOTouchline.StrikePrice;
                f_objTickerPlantDGCXFAOTouchline.m_nTotalAskQty = f_stInfoFeedDGCXFAOTouchline.TotalAskQty;
                f_objTickerPlantDGCXFAOTouchline.m_nTotalBidQty = f_stInfoFeedDGCXFAOTouchline.TotalBidQty;
                f_objTickerPlantDGCXFAOTouchline.m_nTTQ = f_stInfoFeedDGCXFAOTouchline.TTQ;
                f_objTickerPlantDGCXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedDGCXFAOTouchline.UnderlyingExpiryDate;                
                f_objTickerPlantDGCXFAOTouchline.m_nValue = f_stInfoFeedDGCXFAOTouchline.Value;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.OpenPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.ClosePrice;
                // Unlike the first overload, only level 0 of the best buy/sell data is copied.
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nBuyPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nBuyQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyQty;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nSellPrice = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellPrice;
                f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[0].m_nSellQty = f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellQty;
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.InstrumentName, 0, f_objTickerPlantDGCXFAOTouchline.m_btInstrumentName, 0, (Int32)enmSizeOfArray.enmInstrumentName);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.LTT, 0, f_objTickerPlantDGCXFAOTouchline.m_btLTT, 0, (Int32)enmSizeOfArray.enmLTT);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.OptionType, 0, f_objTickerPlantDGCXFAOTouchline.m_btOptionType, 0, (Int32)enmSizeOfArray.enmOptionTypeSizeOf);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.PQU, 0, f_objTickerPlantDGCXFAOTouchline.m_btPQU, 0, (Int32)enmSizeOfArray.enmPQU);                
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Series, 0, f_objTickerPlantDGCXFAOTouchline.m_btSeries, 0, (Int32)enmSizeOfArray.enmSeries);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.Symbol, 0, f_objTickerPlantDGCXFAOTouchline.m_btSymbol, 0, (Int32)enmSizeOfArray.enmSymbol);
                Buffer.BlockCopy(f_stInfoFeedDGCXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantDGCXFAOTouchline.m_btUnderlyingContract, 0, (Int32)enmSizeOfArray.enmUnderLyingContract);

                // Uses the same merge rule as the first overload and depends on the OHLC values
                // just copied above, so those assignments must stay before this block. For
                // example, a stored high of 1500 with a day high of 1520 yields 1520.
                if (f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate > 0)
                {
                    if ((f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice != 0) && (f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate))
                    {
                        f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
                    }
                    else
                    {
                        f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice;
                }

                // Stored low 1000 with day low 980 yields 980; a day low of 0 keeps the stored
                // 1000.
                if (f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate > 0)
                {
                    if ((f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice != 0) && (f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate))
                    {
                        f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
                    }
                    else
                    {
                        f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    f_objTickerPlantDGCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice;
                }
                // Previous-session fields are copied only inside the flag block, so with the flag
                // false they keep their earlier values.
                f_objTickerPlantDGCXFAOTouchline.m_nPrevOpenInterest = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenInterest;
                f_objTickerPlantDGCXFAOTouchline.m_nPrevHighPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevHighPrice;
                f_objTickerPlantDGCXFAOTouchline.m_nPrevLowPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevLowPrice;
                f_objTickerPlantDGCXFAOTouchline.m_nPrevOpenPrice = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenPrice;
                f_objTickerPlantDGCXFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradeValue;
                f_objTickerPlantDGCXFAOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradedQty;
            }
            // Returns 0 whether or not the flag was set.
            return 0;
        }

        // This function is used to delete the DGCXFAOTouchline record .
        public Int16 DeleteDGCXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            // Thin public wrapper that passes -1 on without logging. To the caller, an FTCode with
            // no entry looks the same as a failed inner delete.
            if (-1 == DeleteDGCXFAOTouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;
        }

        // This function adds or updates the TickerPlantDGCXTouchline Info based on the instrument type.
        public Int16 AddOrUpdateDGCXTouchlineInfo(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            // Only touchlines whose header instrument type is futures are stored. The key is
            // always built with the futures type, so this check keeps other instrument types from
            // being filed under a futures key.
            if (f_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)enmInstrumentType.enmDGCXFutures)
            {
                if (-1 == UpdateDGCXFAOTouchlineInfo(f_objTickerPlantDGCXTouchline))
                {
                    CErrorLog.WriteLog("DGCXTouchLine.cs", "AddOrUpdateDGCXTouchlineInfo()", "UpdateDGCXFAOTouchlineInfo() Failed.", FormCommon.LOG_CRITICAL);
                    return -1;
                }
            }
            else
            {
                // Any other instrument type is rejected with a critical log line and -1, and
                // nothing is added to the table.
                CErrorLog.WriteLog("DGCXTouchLine.cs", "AddOrUpdateDGCXTouchlineInfo()", "AddOrUpdateDGCXTouchlineInfo() Failed.", FormCommon.LOG_CRITICAL);
                return -1;
            }
            return 0;
        }
    }
}
