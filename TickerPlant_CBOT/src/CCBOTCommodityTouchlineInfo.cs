/*
 * Keeps an in-memory index of CBOT commodity touchline data, with one
 * CCBOTCommodityTouchlineDetail stored under each key string built from the fixed values 48 and 2
 * plus a record's FTCode. The add, get and delete paths each build the key with CreateKey and
 * check it with IsKeyExist, then hand the work to the detail object stored under that key. This
 * class only routes by FTCode. ConvertStructToClassInfo turns a raw feed structure into the
 * CTickerPlantCBOTTouchline object that the add and update path takes, and CleanUp empties every
 * detail before clearing the table. Methods report status as short codes, 0 for success and -1 for
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using TickerPlant_Common;
/// <summary>
/// TickerPlant_CBOT namespace contains the CBOT classes used in
/// the TickerPlant.
/// </summary>
namespace TickerPlant_CBOT
{
    /// <summary>
    /// Owns the outer Hashtable and never exposes it, so every entry is added and removed through
    /// the methods below.
    /// </summary>
    public class CCBOTCommodityTouchlineInfo
    {

        /// <summary>
        /// Maps each "48|2|FTCode" key string to its CCBOTCommodityTouchlineDetail; the delete path
        /// removes an entry once its detail holds nothing.
        /// </summary>
        System.Collections.Hashtable m_objCBOTCommodityTouchlineInfoHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Adds CBOT Commodity Touchline Information to Hash Table.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTCommodityTouchline">CBOT Commodity Touchline structure containing data.</param>
        /// <returns>0 : If success.</returns>
        /// <returns>-1 : In case of any failure</returns>
        public short AddOrUpdateCBOTCommodityTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            string strCBOTCommodityTouchlineKey = "";
            // The segment and instrument-type parts of the key are fixed at 48 and 2 in every call
            // in this class, so records are grouped by FTCode alone.
            if (-1 == CreateKey(48, 2, f_objTickerPlantCBOTCommodityTouchline.m_nFTCode, ref strCBOTCommodityTouchlineKey))
            {
                CErrorLog.WriteLog("CBOTTouchlineInfo.cs", " AddOrUpdateCBOTCommodityTouchlineInfo()", "CreateKey() Failed.", (short)33);
                return (-1);
            }

            CCBOTCommodityTouchlineDetail objCBOTCommodityTouchlineDetail;
            // Checking first keeps Hashtable.Add below from throwing ArgumentException on a key
            // that is already present.
            if (1 == IsKeyExist(strCBOTCommodityTouchlineKey))
            {
                // An existing detail is updated in place, so the reference already in the table
                // stays valid and nothing is re-added.
                objCBOTCommodityTouchlineDetail = (CCBOTCommodityTouchlineDetail)(m_objCBOTCommodityTouchlineInfoHashtable[(string)strCBOTCommodityTouchlineKey]);
                if (objCBOTCommodityTouchlineDetail != null)
                {
                    objCBOTCommodityTouchlineDetail.UpdateCBOTCommodityOTouchlineDetail(f_objTickerPlantCBOTCommodityTouchline);
                }
            }
            else
            {
                objCBOTCommodityTouchlineDetail = new CCBOTCommodityTouchlineDetail();
                if (objCBOTCommodityTouchlineDetail != null)
                {
                    // The new detail is filled before it goes into the table, so a lookup never
                    // finds an empty detail created here.
                    objCBOTCommodityTouchlineDetail.UpdateCBOTCommodityOTouchlineDetail(f_objTickerPlantCBOTCommodityTouchline);
                    m_objCBOTCommodityTouchlineInfoHashtable.Add((string)strCBOTCommodityTouchlineKey, (CCBOTCommodityTouchlineDetail)objCBOTCommodityTouchlineDetail);
                }
            }

            // Returns 0 whenever the key can be built, whether the record was added or updated.
            return (0);
        }

        /// <summary>
        /// creates Key using given CBOT Commodity Touchline information.
        /// </summary>
        /// <param name="f_nSegmentId">Contains SegmentId.</param>
        /// <param name="f_nInstrumentType">Contains Instrument Type.</param>
        /// <param name="f_nFTCode">Contains FTCode.</param>
        /// <param name="f_strCBOTCommodityTouchlineKey">Contains Key created.</param>
        /// <returns>0 : If success.</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCBOTCommodityTouchlineKey)
        {
            // Joins the three numbers with '|' so that different values cannot run together; for
            // example segment 48, instrument type 2 and FTCode 1234 give "48|2|1234".
            f_strCBOTCommodityTouchlineKey = f_nSegmentId.ToString() + '|' +
                                               f_nInstrumentType.ToString() + '|' +
                                               f_nFTCode.ToString();
            return (0);
        }

        /// <summary>
        /// Checks whether Key is already existing or not.
        /// </summary>
        /// <param name="f_strCBOTCommodityTouchlineKey">Key corresponding to CBOT Commodity Touchline information.</param>
        /// <returns>1 : If key exists.</returns>
        /// <returns>0 : If does not exit.</returns>
        private short IsKeyExist(string f_strCBOTCommodityTouchlineKey)
        {
            // Wraps Hashtable.ContainsKey as 1 or 0 to match the short status codes used across
            // this class.
            if (!m_objCBOTCommodityTouchlineInfoHashtable.ContainsKey((object)(f_strCBOTCommodityTouchlineKey)))
            {
                return (0); ;
            }
            return (1);
        }

        /// <summary>
        /// Gets the CBOT Commodity Touchline Information given by Key from Hash Table.
        /// </summary>
        /// <param name="f_nFTCode">Contains FTCode</param>
        /// <param name="f_btExchangeSymbol">Contains Exchange Symbol </param>
        /// <param name="f_objTickerPlantCBOTCommodityTouchline">CBOT Commodity Touchline structure containing data.</param>
        /// <returns>0 : If Success.</returns>
        /// <returns>-1 : In case of any failure</returns>
        public short GetCBOTCommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            string strCBOTCommodityTouchlineKey = "";
            CCBOTCommodityTouchlineDetail objCBOTCommodityTouchlineDetail = new CCBOTCommodityTouchlineDetail();

            // Uses the same fixed 48 and 2 as the add path, so a lookup finds only records stored
            // through AddOrUpdateCBOTCommodityTouchlineInfo.
            if (-1 == CreateKey(48, 2, f_nFTCode, ref strCBOTCommodityTouchlineKey))
            {
                CErrorLog.WriteLog("CBOTTouchlineInfo.cs", " GetCBOTCommodityTouchlineInfo()", "CreateKey() Failed.", (short)33);
                return (-1);
            }

            if (1 == IsKeyExist(strCBOTCommodityTouchlineKey))
            {
                objCBOTCommodityTouchlineDetail = (CCBOTCommodityTouchlineDetail)(m_objCBOTCommodityTouchlineInfoHashtable[(string)strCBOTCommodityTouchlineKey]);
                if (objCBOTCommodityTouchlineDetail != null)
                {
                    // The detail receives the FTCode, the exchange symbol and the output object,
                    // and its -1 is passed straight back to the caller.
                    if (-1 == objCBOTCommodityTouchlineDetail.GetCBOTCommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTCommodityTouchline))
                        return (-1);
                }
            }
            else
            {
                // An FTCode that was never added, or has already been fully deleted, gives -1 here
                // without writing to the output object.
                return (-1);
            }
            return (0);
        }


        /// <summary>
        /// Deletes given CBOT Commodity information from Hash Table.
        /// </summary>
        /// <param name="f_nFTCode">Contains FTCode</param>
        /// <param name="f_btExchangeSymbol">Contains Exchange Symbol </param>
        /// <returns>0 : If Success.</returns>
        /// <returns>-1 : In case of any failure</returns>
        public short DeleteCBOTCommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strCBOTCommodityTouchlineKey = "";

            if (-1 == CreateKey(48, 2, f_nFTCode, ref strCBOTCommodityTouchlineKey))
            {
                CErrorLog.WriteLog("CBOTTouchlineInfo.cs", " DeleteCBOTCommodityTouchlineInfo()", "CreateKey() Failed.", (short)33);
                return (-1);
            }

            if (1 == IsKeyExist(strCBOTCommodityTouchlineKey))
            {
                CCBOTCommodityTouchlineDetail objCBOTCommodityTouchlineDetail = (CCBOTCommodityTouchlineDetail)(m_objCBOTCommodityTouchlineInfoHashtable[(string)strCBOTCommodityTouchlineKey]);
                if (objCBOTCommodityTouchlineDetail != null)
                {
                    // Only the record matching this FTCode and exchange symbol is removed from the
                    // detail; a -1 from the detail returns at once and leaves the outer entry in
                    // place.
                    if (-1 == objCBOTCommodityTouchlineDetail.DeleteCBOTCommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return (-1);

                    // The outer key is dropped only when its detail has become empty, so a detail
                    // that still holds records stays reachable under the same FTCode.
                    if (objCBOTCommodityTouchlineDetail.GetDetailHashCount() == 0)
                        m_objCBOTCommodityTouchlineInfoHashtable.Remove((object)strCBOTCommodityTouchlineKey);
                }
            }
            else
            {
                // Deleting an FTCode with no entry returns -1, so a repeated delete of the same
                // FTCode fails once the entry is gone.
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Converts Fromly structure to Class structure. 
        /// </summary> 
        /// <param name="f_stInfoFeedCBOTCommodityTouchline">CBOT Commodity Touchline structure containing Fromly data.</param>
        /// <param name="f_objTickerPlantCBOTCommodityTouchline">CBOT Commodity Touchline structure containing Class data.</param>
        /// <returns>0 : If success.</returns>
        public short ConvertStructToClassInfo(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTCommodityTouchline, CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            // Header fields are copied one by one from the feed structure into the object's
            // header, except the message code.
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to 1 here instead of being taken from the feed
            // header.
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.SegmentId;
            // The version bytes are copied only when the feed supplied an array, so a null version
            // leaves the target's existing bytes as they were.
            if (f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                // Buffer.BlockCopy copies exactly 11 bytes, so the source and target arrays must
                // each hold at least 11 bytes, otherwise it throws ArgumentException.
                Buffer.BlockCopy((Array)(f_stInfoFeedCBOTCommodityTouchline.InfoFeedMsgHeader.MsgVersion), 0, (Array)(f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion), 0, 11);
            }
            f_objTickerPlantCBOTCommodityTouchline.m_nAskRate = f_stInfoFeedCBOTCommodityTouchline.AskRate;
            f_objTickerPlantCBOTCommodityTouchline.m_nAskVolume = f_stInfoFeedCBOTCommodityTouchline.AskVolume;
            f_objTickerPlantCBOTCommodityTouchline.m_nBidRate = f_stInfoFeedCBOTCommodityTouchline.BidRate;
            f_objTickerPlantCBOTCommodityTouchline.m_nBidVolume = f_stInfoFeedCBOTCommodityTouchline.BidVolume;
            f_objTickerPlantCBOTCommodityTouchline.m_nContractExpiry = f_stInfoFeedCBOTCommodityTouchline.ContractExpiry;
            f_objTickerPlantCBOTCommodityTouchline.m_nFTCode = f_stInfoFeedCBOTCommodityTouchline.FTCode;
            f_objTickerPlantCBOTCommodityTouchline.m_nLastTradedRate = f_stInfoFeedCBOTCommodityTouchline.LastTradedRate;
            f_objTickerPlantCBOTCommodityTouchline.m_nLastTradedTime = f_stInfoFeedCBOTCommodityTouchline.LastTradedTime;
            f_objTickerPlantCBOTCommodityTouchline.m_nLastTradedVolume = f_stInfoFeedCBOTCommodityTouchline.LastTradedVolume;
            f_objTickerPlantCBOTCommodityTouchline.m_nLimitHighPrice = f_stInfoFeedCBOTCommodityTouchline.LimitHighPrice;
            f_objTickerPlantCBOTCommodityTouchline.m_nLimitLowPrice = f_stInfoFeedCBOTCommodityTouchline.LimitLowPrice;
            f_objTickerPlantCBOTCommodityTouchline.m_nNetChange = f_stInfoFeedCBOTCommodityTouchline.NetChange;
            f_objTickerPlantCBOTCommodityTouchline.m_nOpenInterest = f_stInfoFeedCBOTCommodityTouchline.OpenInterest;
            f_objTickerPlantCBOTCommodityTouchline.m_nPercentNetChange = f_stInfoFeedCBOTCommodityTouchline.PercentNetChange;
            f_objTickerPlantCBOTCommodityTouchline.m_nPreviousCloseRate = f_stInfoFeedCBOTCommodityTouchline.PreviousCloseRate;
            f_objTickerPlantCBOTCommodityTouchline.m_nPriceMultiplier = f_stInfoFeedCBOTCommodityTouchline.PriceMultiplier;
            f_objTickerPlantCBOTCommodityTouchline.m_nSessionIndicator = f_stInfoFeedCBOTCommodityTouchline.SessionIndicator;
            f_objTickerPlantCBOTCommodityTouchline.m_nStrikePrice = f_stInfoFeedCBOTCommodityTouchline.StrikePrice;
            f_objTickerPlantCBOTCommodityTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCBOTCommodityTouchline.StrikePriceMultiplier;
            f_objTickerPlantCBOTCommodityTouchline.m_nTotalVolumeTraded = f_stInfoFeedCBOTCommodityTouchline.TotalVolumeTraded;
            f_objTickerPlantCBOTCommodityTouchline.m_nVWAP = f_stInfoFeedCBOTCommodityTouchline.VWAP;
            // The open, low, high and close rates are copied into the nested OHLC object, which
            // must already exist on the target.
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_stInfoFeedCBOTCommodityTouchline.InfoFeedCBOTOHLC.OpenRate;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate = f_stInfoFeedCBOTCommodityTouchline.InfoFeedCBOTOHLC.LowRate;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate = f_stInfoFeedCBOTCommodityTouchline.InfoFeedCBOTOHLC.HighRate;
            f_objTickerPlantCBOTCommodityTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_stInfoFeedCBOTCommodityTouchline.InfoFeedCBOTOHLC.CloseRate;

            // These three byte copies have no null check, so Symbol and ExchangeSymbol need at
            // least 21 bytes and OptionType at least 3 on both sides, otherwise Buffer.BlockCopy
            // throws.
            Buffer.BlockCopy((Array)(f_stInfoFeedCBOTCommodityTouchline.Symbol), 0, (Array)(f_objTickerPlantCBOTCommodityTouchline.m_btSymbol), 0, 21);
            Buffer.BlockCopy((Array)(f_stInfoFeedCBOTCommodityTouchline.OptionType), 0, (Array)(f_objTickerPlantCBOTCommodityTouchline.m_btOptionType), 0, 3);
            Buffer.BlockCopy((Array)(f_stInfoFeedCBOTCommodityTouchline.ExchangeSymbol), 0, (Array)(f_objTickerPlantCBOTCommodityTouchline.m_btExchangeSymbol), 0, 21);

            return (0);
        }

        /// <summary>
        /// Updates CBOT Commodity information to Hash Table.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTCommodityTouchline">CBOT Commodity Touchline structure containing data.</param>
        /// <returns>0 : If Success.</returns>
        /// <returns>-1 : In case of any failure</returns>
        public short UpdateCBOTCommodityTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            // Update has no separate path: it goes through the add-or-update routine, so updating
            // an unknown FTCode creates a new entry instead of failing.
            if (-1 == AddOrUpdateCBOTCommodityTouchlineInfo(f_objTickerPlantCBOTCommodityTouchline))
            {
                CErrorLog.WriteLog("CBOTTouchlineInfo.cs", "UpdateCBOTCommodityTouchlineInfo()", "AddOrUpdateCBOTCommodityTouchlineInfo() Failed.", (short)33);
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// CleanUp
        /// </summary>
        /// <returns>0 : If Success.</returns>
        /// <returns>-1 : In case of any failure</returns>
        public short CleanUp()
        {
            CCBOTCommodityTouchlineDetail objCBOTCommodityTouchlineDetail;

            //remove all classes added to Detail HashTable first.
            IDictionaryEnumerator objIEnum = m_objCBOTCommodityTouchlineInfoHashtable.GetEnumerator();
            while (objIEnum.MoveNext())
            {
                objCBOTCommodityTouchlineDetail = (CCBOTCommodityTouchlineDetail)objIEnum.Value;
                objCBOTCommodityTouchlineDetail.CleanUp();
            }

            // After Clear the table is empty and can be filled again through
            // AddOrUpdateCBOTCommodityTouchlineInfo.
            m_objCBOTCommodityTouchlineInfoHashtable.Clear();
            return (0);
        }

    }//class CCBOTCommodityTouchlineInfo


}//namespace TickerPlant_CBOT
