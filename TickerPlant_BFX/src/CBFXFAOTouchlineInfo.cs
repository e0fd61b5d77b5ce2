/*
 * Keeps a table of touchline detail containers keyed by a string built from the feed code, and
 * converts raw feed structs into touchline objects. AddOrUpdate, Get and Delete all build the same
 * key with CreateKey and check it with IsKeyExist, then pass the record to the
 * CBFXFAOTouchlineDetail stored under that key. That container does the finer per-contract work.
 * Delete drops the outer entry once its container reports zero entries, and CleanUp empties every
 * container before clearing the table. The ConvertStructToClassInfo overloads copy feed fields
 * into a caller-supplied touchline object; two of them also merge in stored 52-week and
 * previous-session figures.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Methods return short status codes: 0 when the call is handled and -1 when the key is missing
    /// or a nested call fails. Results are written into objects the caller passes in, not returned.
    /// </summary>
    public class CBFXFAOTouchlineInfo
    {
        #region Variable Declaration(s)

        /// <summary>
        /// Maps a key string such as "56|1|&lt;FTCode&gt;" to a CBFXFAOTouchlineDetail. Every entry
        /// is inserted by AddOrUpdateBFXFAOTouchlineInfo, so each value is a
        /// CBFXFAOTouchlineDetail, which the casts in the other methods rely on.
        /// </summary>
        private Hashtable m_objBFXFAOTouchlineInfoHashtable = new Hashtable();

        #endregion
        #region Function(s)

        /// <summary>
        /// Stores one touchline record under its FTCode key, creating the container the first time
        /// that FTCode appears. Records with different FTCodes go to separate containers; records
        /// that share an FTCode go to the same container, which decides how to hold them. Returns 0
        /// on both the update and the insert path.
        /// </summary>
        public short AddOrUpdateBFXFAOTouchlineInfo(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            string lstrKey = "";
            // The segment and instrument-type parts of the key are fixed at 56 and 1 here and in
            // Get and Delete, so only m_nFTCode varies the key. Any new caller must use the same
            // constants or its lookups will miss these entries.
            if (CreateKey(56, 1, f_objTickerPlantBFXTouchline.m_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("BFXTouchlineInfo.cs", " AddOrUpdateBFXFAOTouchlineInfo()", "CreateKey() Failed.", (short)41);
                return -1;
            }
            CBFXFAOTouchlineDetail lObjBFXFAOTouchlineDetail;
            // The key is checked before Hashtable.Add, because Add throws on a key that is already
            // present.
            if (IsKeyExist(lstrKey) == 1)
            {
                lObjBFXFAOTouchlineDetail = (CBFXFAOTouchlineDetail)m_objBFXFAOTouchlineInfoHashtable[lstrKey];
                if (lObjBFXFAOTouchlineDetail != null)
                {
                    // If the stored value were null, this step is skipped and the method still
                    // returns 0, so the caller cannot tell that nothing was updated.
                    lObjBFXFAOTouchlineDetail.UpdateBFXFAOTouchlineDetail(f_objTickerPlantBFXTouchline);
                }
            }
            else
            {
                // The container is filled before it is added to the table. If
                // UpdateBFXFAOTouchlineDetail throws, no half-filled entry is left behind.
                lObjBFXFAOTouchlineDetail = new CBFXFAOTouchlineDetail();
                if (lObjBFXFAOTouchlineDetail != null)
                {
                    lObjBFXFAOTouchlineDetail.UpdateBFXFAOTouchlineDetail(f_objTickerPlantBFXTouchline);
                    // After this line the key exists, so the next record with the same FTCode
                    // takes the update branch above.
                    m_objBFXFAOTouchlineInfoHashtable.Add(lstrKey, lObjBFXFAOTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|' into the table key. For example, segment 56, instrument
        /// type 1 and FTCode 12345 give "56|1|12345". The result goes out through the ref
        /// parameter, and the method returns 0 with no failure path of its own.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBFXFAOTouchlineKey)
        {

            // The left operand is already a string, so each '|' char is added as text and not
            // summed as a number. The separator keeps keys distinct: without it, (5,61,2) and
            // (56,1,2) would both read "5612".
            f_strBFXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 when it does not. Callers compare against
        /// 1, not a bool.
        /// </summary>
        private short IsKeyExist(string f_strBFXFAOTouchlineKey)
        {
            if (m_objBFXFAOTouchlineInfoHashtable.ContainsKey(f_strBFXFAOTouchlineKey) == false)
                return 0;

            return 1;
        }

        /// <summary>
        /// Looks up the container for f_nFTCode and asks it to fill f_objTickerPlantBFXTouchline
        /// with the entry matching the underlying, expiry, strike and option-type bytes. The outer
        /// table only narrows the search by FTCode; the container does the rest of the matching.
        /// </summary>
        public short GetBFXFAOTouchlineInfo(int f_nFTCode
                                            , int f_nIdentifierOfTheUnderlying
                                            , int f_nExpiryDate
                                            , int f_nStrikePrice
                                            , byte[] f_btOptionType
                                            , CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            string lstrKey = "";
            CBFXFAOTouchlineDetail lObjBFXFAOTouchlineDetail = new CBFXFAOTouchlineDetail();

            // The key must be built exactly as in AddOrUpdateBFXFAOTouchlineInfo, with the same 56
            // and 1, or no stored entry is ever found.
            if (CreateKey(56, 1, f_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("BFXTouchlineInfo.cs", " GetBFXFAOTouchlineInfo()", "CreateKey() Failed.", (short)41);
                return -1;
            }
            // When the key is missing, the else branch returns -1 and the caller's touchline
            // object is left as it was.
            if (IsKeyExist(lstrKey) == 1)
            {
                lObjBFXFAOTouchlineDetail = (CBFXFAOTouchlineDetail)m_objBFXFAOTouchlineInfoHashtable[lstrKey];
                if (lObjBFXFAOTouchlineDetail != null)
                {
                    // A -1 from the container, meaning no match for the finer fields, is passed up
                    // unchanged. On success the caller's object holds the container's copy and the
                    // method falls through to return 0.
                    if (-1 == lObjBFXFAOTouchlineDetail.GetBFXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantBFXTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Removes one contract entry from the container for f_nFTCode and drops the container
        /// itself once it is empty. Returns -1 if the FTCode key is absent or the container refuses
        /// the delete.
        /// </summary>
        public short DeleteBFXFAOTouchlineInfo(int f_nFTCode
                                            , int f_nIdentifierOfTheUnderlying
                                            , int f_nExpiryDate
                                            , int f_nStrikePrice
                                            , byte[] f_btOptionType)
        {
            string lstrKey = "";
            if (CreateKey(56, 1, f_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("BFXTouchlineInfo.cs", " DeleteBFXFAOTouchlineInfo()", "CreateKey() Failed.", (short)41);
                return -1;
            }
            if (IsKeyExist(lstrKey) == 1)
            {
                CBFXFAOTouchlineDetail lObjBFXFAOTouchlineDetail = (CBFXFAOTouchlineDetail)m_objBFXFAOTouchlineInfoHashtable[lstrKey];
                if (lObjBFXFAOTouchlineDetail != null)
                {
                    // The entry is deleted first, and only then is the remaining count checked, so
                    // the container survives while it still holds other contracts with the same
                    // FTCode.
                    if (-1 == lObjBFXFAOTouchlineDetail.DeleteBFXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
                    {
                        return -1;
                    }
                    // A count of zero means the container is empty. It is removed here so
                    // IsKeyExist returns 0 for this FTCode until a new record is added.
                    if (0 == lObjBFXFAOTouchlineDetail.GetDetailHashCount())
                    {
                        // Removing the key while the local reference is still held is fine: only
                        // the table's link to the container is dropped, and nothing else in the
                        // method uses it after this.
                        m_objBFXFAOTouchlineInfoHashtable.Remove(lstrKey);
                    }
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Copies a raw feed struct into the touchline object with no flag check: header, prices,
        /// quantities, OHLC, fixed-length byte fields and all five best buy/sell levels. It then
        /// merges stored figures from f_objTickerPlantBFXFAOAdditionalInfo to set the 52-week high
        /// and low and the previous-session values. The target object and its nested header, OHLC
        /// and five-element best buy/sell array must already exist, or the assignments throw.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline, CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo, CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
        {
            //Msg Header
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the fixed value 1, not copied from the incoming header,
            // so every converted record carries 1 whatever its source message code was.
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId;
            // MsgVersion is the only array checked for null. If it is null, the target's version
            // bytes keep their old contents.
            if (f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                // Buffer.BlockCopy copies exactly 11 bytes. It throws if either array is shorter
                // than 11, so both sides must be at least that long.
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }

            //Touchline Data
            f_objTickerPlantBFXFAOTouchline.m_nATP = f_stInfoFeedBFXFAOTouchline.ATP;
            f_objTickerPlantBFXFAOTouchline.m_nExpiryDate = f_stInfoFeedBFXFAOTouchline.ExpiryDate;
            f_objTickerPlantBFXFAOTouchline.m_nFTCode = f_stInfoFeedBFXFAOTouchline.FTCode;
            f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying;
            f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier;
            f_objTickerPlantBFXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedBFXFAOTouchline.IsSpreadToken;
            f_objTickerPlantBFXFAOTouchline.m_nLTP = f_stInfoFeedBFXFAOTouchline.LTP;
            f_objTickerPlantBFXFAOTouchline.m_nLTQ = f_stInfoFeedBFXFAOTouchline.LTQ;
            f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedBFXFAOTouchline.NumberOfTrades;
            f_objTickerPlantBFXFAOTouchline.m_nOI = f_stInfoFeedBFXFAOTouchline.OI;
            f_objTickerPlantBFXFAOTouchline.m_nPCP = f_stInfoFeedBFXFAOTouchline.PCP;
            f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBFXFAOTouchline.PriceMultiplier;
            f_objTickerPlantBFXFAOTouchline.m_nQL = f_stInfoFeedBFXFAOTouchline.QL;
            f_objTickerPlantBFXFAOTouchline.m_nStrikePrice = f_stInfoFeedBFXFAOTouchline.StrikePrice;
            f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty = f_stInfoFeedBFXFAOTouchline.TotalAskQty;
            f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty = f_stInfoFeedBFXFAOTouchline.TotalBidQty;
            f_objTickerPlantBFXFAOTouchline.m_nTTQ = f_stInfoFeedBFXFAOTouchline.TTQ;
            f_objTickerPlantBFXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedBFXFAOTouchline.UnderlyingExpiryDate;
            f_objTickerPlantBFXFAOTouchline.m_nValue = f_stInfoFeedBFXFAOTouchline.Value;

            //InfoFeedBFXOHLC
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice;
            f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice;

            // These copies have no null check, so a null source array throws
            // ArgumentNullException, and every array must be at least as long as its count (7, 21,
            // 3, 21, 3, 11, 21 bytes).
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InstrumentName, 0, f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.LTT, 0, f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, 21);

            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.OptionType, 0, f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.PQU, 0, f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Series, 0, f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Symbol, 0, f_objTickerPlantBFXFAOTouchline.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantBFXFAOTouchline.m_btUnderlyingContract, 0, 21);

            //Best 5 buy sell
            for (int i = 0; i < 5; i++)
            {
                // Depth levels 0 to 4 are copied one to one. Both the struct array and the target
                // array must hold at least five elements, or indexing throws
                // IndexOutOfRangeException.
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[i].BuyPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[i].BuyQty;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[i].SellPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[i].SellQty;
            }

            // Additional Info
            if (f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice > 0)
            {
                // The OHLC high was copied just above, so this compares the stored 52-week high
                // with today's high. Example: stored 1500 and today 1520 gives 1520 with the
                // current timestamp; today 1480 keeps 1500 and its stored timestamp. A stored high
                // of 0 fails the first test, so 0 is copied through even when today has a high.
                if (f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice)
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                // A non-positive high for today means there is no usable high, so the stored
                // 52-week high and its timestamp are carried over unchanged.
                f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            }

            if (f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice > 0)
            {
                // The low side mirrors the high: a non-zero stored low above today's positive low
                // is replaced. Example: stored 900 and today 880 gives 880 with the current
                // timestamp; today 920 keeps 900. A stored low of 0 is kept, because the != 0 test
                // fails before the comparison.
                if (f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice)
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                // Today's low is zero or negative, so the stored 52-week low and its timestamp
                // pass through untouched.
                f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            }
            // Previous-session open interest, high, low, open, value and volume come only from the
            // additional-info object and are never taken from the feed struct.
            f_objTickerPlantBFXFAOTouchline.m_nPreviousOI = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenInterest;
            f_objTickerPlantBFXFAOTouchline.m_nPrevHigh = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantBFXFAOTouchline.m_nPrevLow = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantBFXFAOTouchline.m_nPrevOpen = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantBFXFAOTouchline.m_nPrevValue = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantBFXFAOTouchline.m_nPrevVolume = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradedQty;
            return 0;
        }

        /// <summary>
        /// Flag-gated copy without the additional-info merge. When f_bNOMDFlag is false, nothing is
        /// written and 0 is still returned, so the caller cannot tell a skipped copy from a done
        /// one by the return value.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline, CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline, bool f_bNOMDFlag)
        {
            // Everything below is inside this test, so a false flag leaves the target's previous
            // contents in place, including any 52-week and previous-session values set by an
            // earlier call.
            if (f_bNOMDFlag)
            {
                //Msg Header
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId;
                if (f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
                }

                //Touchline Data
                f_objTickerPlantBFXFAOTouchline.m_nATP = f_stInfoFeedBFXFAOTouchline.ATP;
                f_objTickerPlantBFXFAOTouchline.m_nExpiryDate = f_stInfoFeedBFXFAOTouchline.ExpiryDate;
                f_objTickerPlantBFXFAOTouchline.m_nFTCode = f_stInfoFeedBFXFAOTouchline.FTCode;
                f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier;
                f_objTickerPlantBFXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedBFXFAOTouchline.IsSpreadToken;
                f_objTickerPlantBFXFAOTouchline.m_nLTP = f_stInfoFeedBFXFAOTouchline.LTP;
                f_objTickerPlantBFXFAOTouchline.m_nLTQ = f_stInfoFeedBFXFAOTouchline.LTQ;
                f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedBFXFAOTouchline.NumberOfTrades;
                f_objTickerPlantBFXFAOTouchline.m_nOI = f_stInfoFeedBFXFAOTouchline.OI;
                f_objTickerPlantBFXFAOTouchline.m_nPCP = f_stInfoFeedBFXFAOTouchline.PCP;
                f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBFXFAOTouchline.PriceMultiplier;
                f_objTickerPlantBFXFAOTouchline.m_nQL = f_stInfoFeedBFXFAOTouchline.QL;
                f_objTickerPlantBFXFAOTouchline.m_nStrikePrice = f_stInfoFeedBFXFAOTouchline.StrikePrice;
                f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty = f_stInfoFeedBFXFAOTouchline.TotalAskQty;
                f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty = f_stInfoFeedBFXFAOTouchline.TotalBidQty;
                f_objTickerPlantBFXFAOTouchline.m_nTTQ = f_stInfoFeedBFXFAOTouchline.TTQ;
                f_objTickerPlantBFXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedBFXFAOTouchline.UnderlyingExpiryDate;
                f_objTickerPlantBFXFAOTouchline.m_nValue = f_stInfoFeedBFXFAOTouchline.Value;

                //InfoFeedBFXOHLC
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice;

                //// Best Buy Sell
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nBuyPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyPrice;
                // Only level 0 of the best buy/sell array is copied, unlike the five-level loop in
                // the first overload. Levels 1 to 4 of the target keep whatever they held before.
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nBuyQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyQty;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nSellPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nSellQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellQty;

                // The same fixed-length byte copies as in the first overload, with the same length
                // limits. A null source array throws here too.
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InstrumentName, 0, f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.LTT, 0, f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.OptionType, 0, f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.PQU, 0, f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Series, 0, f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Symbol, 0, f_objTickerPlantBFXFAOTouchline.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantBFXFAOTouchline.m_btUnderlyingContract, 0, 21);
            }
            return 0;
        }

        /// <summary>
        /// Flag-gated version of the first overload: copies header, touchline, OHLC, level-0 depth
        /// and byte fields, then applies the same 52-week and previous-session merge. A false
        /// f_bNoMDFlag skips all of it and returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline, CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo, CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline, bool f_bNoMDFlag)
        {
            // Both the feed copy and the additional-info merge sit inside this test, so when the
            // flag is false even the 52-week fields are not refreshed.
            if (f_bNoMDFlag)
            {
                //Msg Header
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId;
                if (f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
                }

                //Touchline Data
                f_objTickerPlantBFXFAOTouchline.m_nATP = f_stInfoFeedBFXFAOTouchline.ATP;
                f_objTickerPlantBFXFAOTouchline.m_nExpiryDate = f_stInfoFeedBFXFAOTouchline.ExpiryDate;
                f_objTickerPlantBFXFAOTouchline.m_nFTCode = f_stInfoFeedBFXFAOTouchline.FTCode;
                f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier;
                f_objTickerPlantBFXFAOTouchline.m_nIsSpreadToken = f_stInfoFeedBFXFAOTouchline.IsSpreadToken;
                f_objTickerPlantBFXFAOTouchline.m_nLTP = f_stInfoFeedBFXFAOTouchline.LTP;
                f_objTickerPlantBFXFAOTouchline.m_nLTQ = f_stInfoFeedBFXFAOTouchline.LTQ;
                f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades = f_stInfoFeedBFXFAOTouchline.NumberOfTrades;
                f_objTickerPlantBFXFAOTouchline.m_nOI = f_stInfoFeedBFXFAOTouchline.OI;
                f_objTickerPlantBFXFAOTouchline.m_nPCP = f_stInfoFeedBFXFAOTouchline.PCP;
                f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBFXFAOTouchline.PriceMultiplier;
                f_objTickerPlantBFXFAOTouchline.m_nQL = f_stInfoFeedBFXFAOTouchline.QL;
                f_objTickerPlantBFXFAOTouchline.m_nStrikePrice = f_stInfoFeedBFXFAOTouchline.StrikePrice;
                f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty = f_stInfoFeedBFXFAOTouchline.TotalAskQty;
                f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty = f_stInfoFeedBFXFAOTouchline.TotalBidQty;
                f_objTickerPlantBFXFAOTouchline.m_nTTQ = f_stInfoFeedBFXFAOTouchline.TTQ;
                f_objTickerPlantBFXFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedBFXFAOTouchline.UnderlyingExpiryDate;
                f_objTickerPlantBFXFAOTouchline.m_nValue = f_stInfoFeedBFXFAOTouchline.Value;

                //InfoFeedBFXOHLC
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice;

                //// Best Buy Sell
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nBuyPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyPrice;
                // Only the top depth level is copied here as well, so deeper levels stay stale
                // between calls.
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nBuyQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyQty;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nSellPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellPrice;
                f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[0].m_nSellQty = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellQty;

                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.InstrumentName, 0, f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.LTT, 0, f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.OptionType, 0, f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.PQU, 0, f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Series, 0, f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.Symbol, 0, f_objTickerPlantBFXFAOTouchline.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedBFXFAOTouchline.UnderlyingContract, 0, f_objTickerPlantBFXFAOTouchline.m_btUnderlyingContract, 0, 21);

                // Additional Info
                if (f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice > 0)
                {
                    // Same 52-week high rule as in the first overload, applied to the OHLC high
                    // copied just above. A new high replaces the stored one and gets the current
                    // timestamp; otherwise the stored value and its timestamp are kept.
                    if (f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice)
                    {
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice;
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }

                // Same 52-week low rule. A positive low for today replaces a non-zero stored low
                // only when it is smaller; in every other case the stored low and its timestamp
                // pass through.
                if (f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice > 0)
                {
                    if (f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice)
                    {
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice;
                        f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                // Previous-session figures are copied straight from the additional-info object,
                // just as in the first overload.
                f_objTickerPlantBFXFAOTouchline.m_nPreviousOI = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenInterest;
                f_objTickerPlantBFXFAOTouchline.m_nPrevHigh = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevHighPrice;
                f_objTickerPlantBFXFAOTouchline.m_nPrevLow = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLowPrice;
                f_objTickerPlantBFXFAOTouchline.m_nPrevOpen = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenPrice;
                f_objTickerPlantBFXFAOTouchline.m_nPrevValue = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradeValue;
                f_objTickerPlantBFXFAOTouchline.m_nPrevVolume = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradedQty;
            }
            return 0;
        }

        /// <summary>
        /// Empties every stored container, then the outer table, so the object can be reused from
        /// an empty state. It always returns 0.
        /// </summary>
        public short CleanUp()
        {
            // A plain enumerator is safe here because the table is not changed during the loop;
            // Clear runs only after the loop ends.
            IDictionaryEnumerator idEnum = m_objBFXFAOTouchlineInfoHashtable.GetEnumerator();
            while (idEnum.MoveNext())
            {
                CBFXFAOTouchlineDetail lobjBFXFAOTouchlineDetail = (CBFXFAOTouchlineDetail)idEnum.Value;
                // Each container's own CleanUp runs before the table drops its reference, so the
                // nested tables are emptied and not just left behind. Values are never null
                // because Add inserts only new objects.
                lobjBFXFAOTouchlineDetail.CleanUp();
            }
            // After Clear, IsKeyExist returns 0 for every key, so Get and Delete return -1 until
            // AddOrUpdateBFXFAOTouchlineInfo inserts again.
            m_objBFXFAOTouchlineInfoHashtable.Clear();

            return 0;
        }

        #endregion
    }
}
