/*
 * Keeps DCE touchlines in a two-level store. The outer Hashtable is keyed by "57|1|FTCode" and
 * maps to a CDCEFAOTouchlineDetail, whose own Hashtable is keyed by "57|1|FTCode|ExchangeSymbol"
 * and holds one CDCEFAOTouchline per symbol. AddOrUpdateDCEFAOTouchlineInfo creates the outer
 * bucket the first time an FTCode is seen. Get and Delete resolve the outer key first and then let
 * the detail object resolve the symbol. Delete also drops an outer bucket once its inner table is
 * empty. The two ConvertStructToClassInfo overloads fill a caller-supplied touchline from a feed
 * structure; the second also merges additional information and extends the 52-week and lifetime
 * high and low values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
    /// <summary>
    /// Groups touchlines by FTCode, so several exchange symbols that share one FTCode sit in the
    /// same CDCEFAOTouchlineDetail bucket, and every operation here needs an FTCode to find its
    /// bucket.
    /// </summary>
    public class CDCEFAOTouchlineInfo
    {
        #region Variable

         /// <summary>
        /// Stores DCE Touchline details in a hashtable
        /// </summary>
        Hashtable m_objDCEFAOTouchlineInfoHashtable = new Hashtable();

        #endregion

        #region Public Function

         /// <summary>
        /// Add or Updates DCE Touchline structure in information Hashtable
        /// </summary>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information</param>
        /// <returns>Returns  0 = success</returns>
        public Int16 AddOrUpdateDCEFAOTouchlineInfo(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            //Create Key of Filter
            String l_strKey = "";

            // Holds either the existing bucket for this FTCode or a newly created one, depending
            // on which branch runs.
            CDCEFAOTouchlineDetail l_objDCEFAOTouchlineDetail;
            // The outer key uses only FTCode, e.g. FTCode 1234 gives "57|1|1234"; the exchange
            // symbol is left to the inner key, so the fixed 57 and 1 here must match those passed
            // inside CDCEFAOTouchlineDetail.
            if (-1 == CreateKey(57, 1, f_objTickerPlantDCETouchline.m_nFTCode, ref l_strKey))
            {
                // Logs the failure and gives up before any hashtable is touched, so no partial
                // bucket is created.
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " AddOrUpdateDCEFAOTouchlineInfo()", " CreateKey() Failed.", 44);
                return -1;
            }

            //Checks for key in hashtable
            if (1 == IsKeyExist(l_strKey))
            {
                // The Hashtable stores values as object, so the entry is cast back to the bucket
                // type before use.
                l_objDCEFAOTouchlineDetail = (CDCEFAOTouchlineDetail)m_objDCEFAOTouchlineInfoHashtable[l_strKey];
                // Skips the update when the stored value is null, and the method still returns 0
                // in that case.
                if (null != l_objDCEFAOTouchlineDetail)
                {
                    // The bucket adds or overwrites the entry for this touchline's exchange symbol
                    // by calling CopyFrom into a CDCEFAOTouchline it owns, so two updates for the
                    // same FTCode and symbol leave one entry holding the later values.
                    l_objDCEFAOTouchlineDetail.UpdateDCEFAOTouchlineDetail(f_objTickerPlantDCETouchline);
                }
            }
            //if key doesnot exist. add key 
            else
            {
                //Create new member in Hashtable with Key and Class DCE Touchline object
                l_objDCEFAOTouchlineDetail = new CDCEFAOTouchlineDetail();
                // A null check on a freshly constructed object; the new-bucket path runs whenever
                // the key was absent.
                if (null != l_objDCEFAOTouchlineDetail)
                {
                    // Fills the bucket before it is added, so the outer table never holds an empty
                    // bucket as a result of this call.
                    l_objDCEFAOTouchlineDetail.UpdateDCEFAOTouchlineDetail(f_objTickerPlantDCETouchline);
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check just above
                    // ensures this branch runs only for a key not yet present.
                    this.m_objDCEFAOTouchlineInfoHashtable.Add(l_strKey, l_objDCEFAOTouchlineDetail);
                }
            }

            // Returns 0 on both the update and the insert path; the return value of the inner
            // update is not checked here.
            return 0;
        }

         /// <summary>
        /// Creates Key for DCE Touchline
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type </param>
        /// <param name="f_nFTCode">FT Code </param>
        /// <param name="f_strDCEFAOTouchlineKey">DCE Touchline Key </param>
        /// <returns>Returns 0 = success</returns>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref String f_strDCEFAOTouchlineKey)
        {
            // Builds the FTCode-level key with '|' separators, e.g. segment 57, type 1, FTCode
            // 1234 gives "57|1|1234"; this key does not depend on any byte array input.
            f_strDCEFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            // Always returns 0, since string concatenation here has no failure path.
            return 0;
        }

         /// <summary>
        /// Checks DCE Touchline Key Existence
        /// </summary>
        /// <param name="f_strDCEFAOTouchlineKey">DCE Touchline Key</param>
        /// <returns>Returns 0 = not exist or 1 = exist</returns>
         private Int16 IsKeyExist(String f_strDCEFAOTouchlineKey)
        {
            // Returns 0 or 1 instead of a bool, and callers compare against those exact values.
            if (false == m_objDCEFAOTouchlineInfoHashtable.ContainsKey(f_strDCEFAOTouchlineKey))
            {
                // 0 means the FTCode has no bucket yet; AddOrUpdate then creates one, while Get
                // and Delete return -1.
                return 0;
            }
            else
                return 1;
        }

         /// <summary>
        /// Cleans up hashtable(s) members and removes touchline objects
        /// </summary>
        /// <returns>Returns  0 = success</returns>
        public Int16 Cleanup()
        {
            // Receives each bucket in turn while the outer table is enumerated.
            CDCEFAOTouchlineDetail l_objDCEFAOTouchlineDetail;

            // Walks every outer entry so that each inner table is emptied before the outer table
            // drops its references.
            IDictionaryEnumerator l_objFaoTouchlineInfoHashtableEnum = m_objDCEFAOTouchlineInfoHashtable.GetEnumerator();
            // The outer table is not changed inside this loop; changing a Hashtable while it is
            // being enumerated makes MoveNext throw InvalidOperationException.
            while (l_objFaoTouchlineInfoHashtableEnum.MoveNext())
            {
                // The cast assumes every stored value is a CDCEFAOTouchlineDetail; a null value
                // would make the following Cleanup call throw.
                l_objDCEFAOTouchlineDetail = (CDCEFAOTouchlineDetail)l_objFaoTouchlineInfoHashtableEnum.Value;
                // Empties the bucket's own Hashtable of per-symbol touchlines.
                l_objDCEFAOTouchlineDetail.Cleanup();
            }

            // Cleared only after the loop has finished, for the enumeration reason above; after
            // this every FTCode lookup returns -1 until new adds arrive.
            m_objDCEFAOTouchlineInfoHashtable.Clear();

            // Returns 0 once every bucket and the outer table are empty, including when the table
            // was already empty.
            return 0;
        }

         /// <summary>
        /// Reads a DCE Touchline
        /// </summary>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information</param>
        /// <returns>Returns 0 = success</returns>
        public Int16 GetDCEFAOTouchlineInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            //Create Key of Filter
            String l_strKey = "";
            CDCEFAOTouchlineDetail l_objDCEFAOTouchlineDetail = new CDCEFAOTouchlineDetail();

            // Only the FTCode goes into the outer key; the exchange symbol is passed through to
            // the bucket below.
            if (-1 == CreateKey(57, 1, f_nFTCode, ref l_strKey))
            {
                // Logs and returns -1 without writing anything to the caller's touchline.
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " GetDCEFAOTouchlineInfo()", " CreateKey() Failed.", 44);
                // The caller's touchline object is left as it was on this path.
                return -1;
            }

            //Checks for key in hashtable
            if (1 == IsKeyExist(l_strKey))
            {
                // Replaces the local variable with the stored bucket for this FTCode.
                l_objDCEFAOTouchlineDetail = (CDCEFAOTouchlineDetail)m_objDCEFAOTouchlineInfoHashtable[l_strKey];
                // A null bucket is skipped and the method falls through to return 0 without
                // filling the caller's object.
                if (null != l_objDCEFAOTouchlineDetail)
                {
                    //Get DCE Touchline from key
                    if (-1 == l_objDCEFAOTouchlineDetail.GetDCEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantDCETouchline))
                    {
                        // The bucket returns -1 when the symbol is not stored under this FTCode;
                        // on success it has already copied the stored values into the caller's
                        // object with CopyFrom.
                        return -1;
                    }
                }
            }
            //if key doesnot exist
            else
            {
                // An FTCode never added, or removed once its last symbol was deleted, takes this
                // path.
                return -1;
            }
            // Reaching here on the found path means the caller's touchline now holds the stored
            // values for this FTCode and symbol.
            return 0;
        }

         /// <summary>
        /// Deletes DCE Touchline struture from the hashtable
        /// </summary>
        /// <returns>Returns  0 = success</returns>
        public Int16 DeleteDCEFAOTouchlineInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            // Starts empty and is filled by CreateKey with the FTCode-level key.
            String l_strKey = "";   //Create Key of Filter
            // Set only when a bucket exists for the FTCode.
            CDCEFAOTouchlineDetail l_objDCEFAOTouchlineDetail;

            // Deletion needs the same outer key as insertion, so the segment and type values must
            // stay in step with AddOrUpdate.
            if (-1 == CreateKey(57, 1, f_nFTCode, ref l_strKey))
            {
                // Logs and returns before any entry is removed.
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " DeleteDCEFAOTouchlineInfo()", " CreateKey() Failed.", 44);
                // Nothing is removed on this path.
                return -1;
            }

            //Checks for key in hashtable
            if (1 == IsKeyExist(l_strKey))
            {
                // The bucket is read from the outer table before anything inside it is deleted.
                l_objDCEFAOTouchlineDetail = (CDCEFAOTouchlineDetail)m_objDCEFAOTouchlineInfoHashtable[l_strKey];
                // With a null bucket nothing is deleted and the method still returns 0.
                if (null != l_objDCEFAOTouchlineDetail)
                {
                    //Delete DCE Touchline structure from detail hashtable
                    if (-1 == l_objDCEFAOTouchlineDetail.DeleteDCEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        // The bucket returns -1 when this symbol is not present; the bucket itself
                        // is kept even if it holds other symbols.
                        return -1;
                    }

                    //If no Detail is present in the detail hashtable then delete 
                    if (0 == l_objDCEFAOTouchlineDetail.GetDetailHashCount())
                    {
                        // Drops a bucket that has become empty. Example: FTCode 1234 holds symbols
                        // A and B; deleting A leaves a count of 1 and the bucket stays, deleting B
                        // leaves 0 and "57|1|1234" is removed, so a later add for 1234 builds a
                        // fresh bucket.
                        m_objDCEFAOTouchlineInfoHashtable.Remove(l_strKey);
                    }
                }
            }
            //if key doesnot exist
            else
            {
                // An FTCode with no bucket cannot contain the symbol, so -1 is returned without
                // looking further.
                return -1;
            }

            // Returns 0 after the symbol entry was removed, and the bucket too if it was left
            // empty.
            return 0;
        }

         /// <summary>
        /// Converts structure to DCETouchline object
        /// </summary>
        /// <param name="f_stInfoFeedDCETouchline">DCE Touchline structure</param>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information</param>
        /// <returns>Returns 0 = success</returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedDCETouchline f_stInfoFeedDCETouchline, CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            // Copies the feed values into the caller's object field by field; the hashtable is not
            // touched, so storing the result takes a separate AddOrUpdateDCEFAOTouchlineInfo call.
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to 1, whatever the feed header carries.
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.SegmentId;
            // Version bytes are copied only when the feed supplies an array, so a null version
            // leaves the target's existing bytes unchanged.
            if (null != f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgVersion)
            {
                // Copies 11 bytes; Buffer.BlockCopy throws ArgumentException if the source or the
                // target array is shorter than that.
                Buffer.BlockCopy(f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }
            // The scalar market fields are copied one to one with no scaling or checks.
            f_objTickerPlantDCETouchline.m_nContractExpiry = f_stInfoFeedDCETouchline.ContractExpiry;
            f_objTickerPlantDCETouchline.m_nFTCode = f_stInfoFeedDCETouchline.FTCode;
            f_objTickerPlantDCETouchline.m_nLastTradedRate = f_stInfoFeedDCETouchline.LastTradedRate;
            f_objTickerPlantDCETouchline.m_nLastTradedTime = f_stInfoFeedDCETouchline.LastTradedTime;
            f_objTickerPlantDCETouchline.m_nLastTradedVolume = f_stInfoFeedDCETouchline.LastTradedVolume;
            f_objTickerPlantDCETouchline.m_nLimitHighPrice = f_stInfoFeedDCETouchline.LimitHighPrice;
            f_objTickerPlantDCETouchline.m_nLimitLowPrice = f_stInfoFeedDCETouchline.LimitLowPrice;
            f_objTickerPlantDCETouchline.m_nNetChange = f_stInfoFeedDCETouchline.NetChange;
            f_objTickerPlantDCETouchline.m_nOpenInterest = f_stInfoFeedDCETouchline.OpenInterest;
            f_objTickerPlantDCETouchline.m_nPercentNetChange = f_stInfoFeedDCETouchline.PercentNetChange;
            f_objTickerPlantDCETouchline.m_nPreviousCloseRate = f_stInfoFeedDCETouchline.PreviousCloseRate;
            f_objTickerPlantDCETouchline.m_nPriceMultiplier = f_stInfoFeedDCETouchline.PriceMultiplier;
            f_objTickerPlantDCETouchline.m_nSessionIndicator = f_stInfoFeedDCETouchline.SessionIndicator;
            f_objTickerPlantDCETouchline.m_nStrikePrice = f_stInfoFeedDCETouchline.StrikePrice;
            f_objTickerPlantDCETouchline.m_nStrikePriceMultiplier = f_stInfoFeedDCETouchline.StrikePriceMultiplier;
            f_objTickerPlantDCETouchline.m_nTotalVolumeTraded = f_stInfoFeedDCETouchline.TotalVolumeTraded;
            f_objTickerPlantDCETouchline.m_nVWAP = f_stInfoFeedDCETouchline.VWAP;
            f_objTickerPlantDCETouchline.m_nValue = f_stInfoFeedDCETouchline.Value;

            // The open, high, low and close rates go into the nested OHLC object rather than onto
            // the touchline itself.
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nOpenRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.OpenRate;
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate;
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate;
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.CloseRate;

            // The symbol arrays are copied without null checks, so a null feed array makes
            // Buffer.BlockCopy throw ArgumentNullException; 21, 3 and 21 bytes are copied.
            Buffer.BlockCopy(f_stInfoFeedDCETouchline.Symbol, 0, f_objTickerPlantDCETouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedDCETouchline.OptionType, 0, f_objTickerPlantDCETouchline.m_btOptionType, 0, 3);
            // The exchange symbol bytes copied here are what the inner key later uses once
            // trailing null characters are removed.
            Buffer.BlockCopy(f_stInfoFeedDCETouchline.ExchangeSymbol, 0, f_objTickerPlantDCETouchline.m_btExchangeSymbol, 0, 21);

            // Top-of-book bid and ask values are copied after the byte arrays; the order of these
            // plain assignments does not affect the result.
            f_objTickerPlantDCETouchline.m_nAskRate = f_stInfoFeedDCETouchline.AskRate;
            f_objTickerPlantDCETouchline.m_nAskVolume = f_stInfoFeedDCETouchline.AskVolume;
            f_objTickerPlantDCETouchline.m_nBidRate = f_stInfoFeedDCETouchline.BidRate;
            f_objTickerPlantDCETouchline.m_nBidVolume = f_stInfoFeedDCETouchline.BidVolume;
            // Settlement date and price are the last fields copied.
            f_objTickerPlantDCETouchline.m_nSettlementDate = f_stInfoFeedDCETouchline.SettlementDate;
            f_objTickerPlantDCETouchline.m_nSettlementPrice = f_stInfoFeedDCETouchline.SettlementPrice;
            // Always returns 0; a failure shows up only as an exception thrown from a BlockCopy
            // call.
            return 0;
        }

         /// <summary>
        /// Converts stucture to TickerPlantDCETouchline object
        /// </summary>
        /// <param name="f_stInfoFeedDCETouchline">DCE Touchline structure</param>
        /// <param name="f_objTickerPlantDCEAdditionalInfo">DCE Additional Information</param>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information</param>
        /// <returns>Returns 0 = success</returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedDCETouchline f_stInfoFeedDCETouchline, CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo, CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            // Fills the same header fields as the two-argument overload, and also merges values
            // from the additional information object.
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDCETouchline.InfoFeedMsgHeader.SegmentId;
            // As in the other overload, the version bytes are skipped when the feed gives no
            // array.
            if (null != f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgVersion)
            {
                // Copies 12 bytes of version data, so both the feed array and the target array
                // must hold at least 12 bytes.
                Buffer.BlockCopy(f_stInfoFeedDCETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            //Copy OHLC
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nOpenRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.OpenRate;
            // The OHLC values must be in place before the high and low comparisons below, which
            // read them back from the touchline.
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate;
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate;
            f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.CloseRate;

            // Scalar fields are copied one to one, the same way as in the other overload.
            f_objTickerPlantDCETouchline.m_nFTCode = f_stInfoFeedDCETouchline.FTCode;
            f_objTickerPlantDCETouchline.m_nAskRate = f_stInfoFeedDCETouchline.AskRate;
            f_objTickerPlantDCETouchline.m_nAskVolume = f_stInfoFeedDCETouchline.AskVolume;
            f_objTickerPlantDCETouchline.m_nBidRate = f_stInfoFeedDCETouchline.BidRate;
            f_objTickerPlantDCETouchline.m_nBidVolume = f_stInfoFeedDCETouchline.BidVolume;
            f_objTickerPlantDCETouchline.m_nContractExpiry = f_stInfoFeedDCETouchline.ContractExpiry;
            f_objTickerPlantDCETouchline.m_nLastTradedRate = f_stInfoFeedDCETouchline.LastTradedRate;
            f_objTickerPlantDCETouchline.m_nLastTradedTime = f_stInfoFeedDCETouchline.LastTradedTime;
            f_objTickerPlantDCETouchline.m_nLastTradedVolume = f_stInfoFeedDCETouchline.LastTradedVolume;
            f_objTickerPlantDCETouchline.m_nLimitHighPrice = f_stInfoFeedDCETouchline.LimitHighPrice;
            f_objTickerPlantDCETouchline.m_nLimitLowPrice = f_stInfoFeedDCETouchline.LimitLowPrice;
            f_objTickerPlantDCETouchline.m_nNetChange = f_stInfoFeedDCETouchline.NetChange;
            f_objTickerPlantDCETouchline.m_nOpenInterest = f_stInfoFeedDCETouchline.OpenInterest;
            f_objTickerPlantDCETouchline.m_nPercentNetChange = f_stInfoFeedDCETouchline.PercentNetChange;
            f_objTickerPlantDCETouchline.m_nPreviousCloseRate = f_stInfoFeedDCETouchline.PreviousCloseRate;
            f_objTickerPlantDCETouchline.m_nPriceMultiplier = f_stInfoFeedDCETouchline.PriceMultiplier;
            f_objTickerPlantDCETouchline.m_nSessionIndicator = f_stInfoFeedDCETouchline.SessionIndicator;
            f_objTickerPlantDCETouchline.m_nStrikePrice = f_stInfoFeedDCETouchline.StrikePrice;
            f_objTickerPlantDCETouchline.m_nStrikePriceMultiplier = f_stInfoFeedDCETouchline.StrikePriceMultiplier;
            f_objTickerPlantDCETouchline.m_nTotalVolumeTraded = f_stInfoFeedDCETouchline.TotalVolumeTraded;
            f_objTickerPlantDCETouchline.m_nVWAP = f_stInfoFeedDCETouchline.VWAP;
            f_objTickerPlantDCETouchline.m_nValue = f_stInfoFeedDCETouchline.Value;
            f_objTickerPlantDCETouchline.m_nSettlementDate = f_stInfoFeedDCETouchline.SettlementDate;
            f_objTickerPlantDCETouchline.m_nSettlementPrice = f_stInfoFeedDCETouchline.SettlementPrice;

            // The option type and exchange symbol arrays are copied without null checks.
            Buffer.BlockCopy(f_stInfoFeedDCETouchline.OptionType, 0, f_objTickerPlantDCETouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedDCETouchline.ExchangeSymbol, 0, f_objTickerPlantDCETouchline.m_btExchangeSymbol, 0, 21);

            //Comapre 52 week high with high rate (if high rate > 0)
            //if high rate is negative. no need to do anything. make high rage as 52 week high price

            if (f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate > 0)
            {
                // With a positive high rate, a nonzero stored 52-week high below it is replaced.
                // Example: stored 500, HighRate 520 gives 520; stored 530 gives 530; stored 0
                // gives 0, because a zero stored value is kept.
                if (f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate)
                {
                    // Today's high becomes the new 52-week high.
                    f_objTickerPlantDCETouchline.m_nWeek52HighPrice = f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate;
                }
                else
                {
                    // The stored 52-week high is kept, including when it is 0.
                    f_objTickerPlantDCETouchline.m_nWeek52HighPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice;
                }
                // The lifetime high follows the same rule as the 52-week high, each checked
                // against the stored value of its own field.
                if (f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice != 0 && f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice < f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate)
                {
                    f_objTickerPlantDCETouchline.m_nLifeTimeHighPrice = f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate;
                }
                else
                {
                    // The stored lifetime high is kept when it is 0 or already at or above today's
                    // high.
                    f_objTickerPlantDCETouchline.m_nLifeTimeHighPrice = f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice;
                }
            }
            else
            {
                // A high rate of zero or below is never compared, and both stored highs are passed
                // through unchanged.
                f_objTickerPlantDCETouchline.m_nWeek52HighPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantDCETouchline.m_nLifeTimeHighPrice = f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice;
            }

            //Compaer 52 week low with low rate (if low rate > 0)
            if (f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate > 0)
            {
                // With a positive low rate, a nonzero stored 52-week low above it is replaced.
                // Example: stored 400, LowRate 380 gives 380; LowRate 410 keeps 400; stored 0
                // stays 0.
                if (f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate)
                {
                    // Today's low becomes the new 52-week low.
                    f_objTickerPlantDCETouchline.m_nWeek52LowPrice = f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate;
                }
                else
                {
                    // The stored 52-week low is kept when it is 0 or already at or below today's
                    // low.
                    f_objTickerPlantDCETouchline.m_nWeek52LowPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice;
                }
                // The lifetime low follows the same rule, compared against the stored lifetime
                // low.
                if (f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice != 0 && f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice > f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate)
                {
                    f_objTickerPlantDCETouchline.m_nLifeTimeLowPrice = f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate;
                }
                else
                {
                    // Falls back to the stored lifetime low.
                    f_objTickerPlantDCETouchline.m_nLifeTimeLowPrice = f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice;
                }
            }
            else
            {
                // A low rate of zero or below leaves both stored lows as they are.
                f_objTickerPlantDCETouchline.m_nWeek52LowPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantDCETouchline.m_nLifeTimeLowPrice = f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice;
            }

            //Copy Additional Information
            //Add Month High Price and Month Low Price
            f_objTickerPlantDCETouchline.m_nMonthHighPrice = f_objTickerPlantDCEAdditionalInfo.m_nMonthHighPrice;
            // The remaining month, week and previous-session values are copied straight from the
            // additional information and are not compared with today's rates.
            f_objTickerPlantDCETouchline.m_nMonthLowPrice = f_objTickerPlantDCEAdditionalInfo.m_nMonthLowPrice;
            //Add Previous ATP
            f_objTickerPlantDCETouchline.m_nPrevATP = f_objTickerPlantDCEAdditionalInfo.m_nPrevATP;
            //Add Previous High Rate
            f_objTickerPlantDCETouchline.m_nPreviousHighRate = f_objTickerPlantDCEAdditionalInfo.m_nPreviousHighRate;
            //Add Previous Low Rate
            f_objTickerPlantDCETouchline.m_nPreviousLowRate = f_objTickerPlantDCEAdditionalInfo.m_nPreviousLowRate;
            //Add Previous Open Rate
            f_objTickerPlantDCETouchline.m_nPreviousOpenRate = f_objTickerPlantDCEAdditionalInfo.m_nPreviousOpenRate;
            //Add Previous LTP
            f_objTickerPlantDCETouchline.m_nPrevLTP = f_objTickerPlantDCEAdditionalInfo.m_nPrevLTP;
            //Add Previous No of Trades
            f_objTickerPlantDCETouchline.m_nPrevNoOfTrades = f_objTickerPlantDCEAdditionalInfo.m_nPrevNoOfTrades;
            //Add Previous open interest
            f_objTickerPlantDCETouchline.m_nPrevOpenInterest = f_objTickerPlantDCEAdditionalInfo.m_nPrevOpenInterest;
            //Add Prev settlement price
            f_objTickerPlantDCETouchline.m_nPrevSettlementPrice = f_objTickerPlantDCEAdditionalInfo.m_nPrevSettlementPrice;
            //Add Prev Total trade value
            f_objTickerPlantDCETouchline.m_nPrevTotalTradeValue = f_objTickerPlantDCEAdditionalInfo.m_nPrevTotalTradeValue;
            //Add Prev Total Volume traded
            f_objTickerPlantDCETouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantDCEAdditionalInfo.m_nPrevTotalVolumeTraded;
            //Add Prev WAP
            f_objTickerPlantDCETouchline.m_nPrevWAP = f_objTickerPlantDCEAdditionalInfo.m_nPrevWAP;
            //Add Week Close Price
            f_objTickerPlantDCETouchline.m_nWeekClosePrice = f_objTickerPlantDCEAdditionalInfo.m_nWeekClosePrice;
            //Add Week High
            f_objTickerPlantDCETouchline.m_nWeekHighPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeekHighPrice;
            //Add Week low
            f_objTickerPlantDCETouchline.m_nWeekLowPrice = f_objTickerPlantDCEAdditionalInfo.m_nWeekLowPrice;
            //Add Week total traded qty
            f_objTickerPlantDCETouchline.m_nWeekTotalTradedQty = f_objTickerPlantDCEAdditionalInfo.m_nWeekTotalTradedQty;
            //Add Week Total Trade value
            f_objTickerPlantDCETouchline.m_nWeekTotalTradeValue = f_objTickerPlantDCEAdditionalInfo.m_nWeekTotalTradeValue;

            // Always returns 0; as in the other overload, the only failure is an exception from a
            // BlockCopy call.
            return 0;
        }

       

        #endregion

    }
}
