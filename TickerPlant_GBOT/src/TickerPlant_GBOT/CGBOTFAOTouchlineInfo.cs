/*
 * Keeps the latest touchline for each futures-and-options contract in a two-level store, and
 * converts raw feed structs into the ticker-plant touchline object. Feed data is first mapped by
 * ConvertStructToClassInfo, which also merges the running 52-week high/low and previous-day
 * figures from a separate additional-info object. The result is then stored via
 * AddOrUpdateGBOTFAOTouchlineInfo. The outer Hashtable is keyed by a string built from the FTCode
 * alone, with segment 55 and instrument type 1 fixed, and each value is a CGBOTFAOTouchlineDetail
 * with its own entries, so get and delete pass the remaining contract fields down to it. Delete
 * drops the outer key once its detail is empty, and CleanUp empties every detail before clearing
 * the outer table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Store of the latest GBOT touchline per contract, after the BFX part's CBFXFAOTouchlineInfo.
    /// </summary>
    public class CGBOTFAOTouchlineInfo
    {
        #region Variable Declaration(s)

        /// <summary>
        /// Outer map from key strings such as "55|1|1234" to CGBOTFAOTouchlineDetail objects.
        /// Entries are added only by AddOrUpdateGBOTFAOTouchlineInfo and removed by
        /// DeleteGBOTFAOTouchlineInfo or CleanUp.
        /// </summary>
        private Hashtable m_objGBOTFAOTouchlineInfoHashtable = new Hashtable();

        #endregion
        #region Function(s)

        /// <summary>
        /// Stores one touchline under a key built from its FTCode alone. An existing detail is
        /// updated in place; otherwise a new detail is filled and then added, so Hashtable.Add
        /// never meets a duplicate key. Returns 0 on both paths, including when the stored value is
        /// null and nothing is updated.
        /// </summary>
        public short AddOrUpdateGBOTFAOTouchlineInfo(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
        {
            string lstrKey = "";
            // Segment and instrument type are passed as the fixed values 55 and 1, not taken from
            // the touchline header, so every touchline with the same FTCode lands on one outer
            // entry. Example: FTCode 1234 gives key "55|1|1234".
            if (CreateKey(55, 1, f_objTickerPlantGBOTTouchline.m_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " AddOrUpdateGBOTFAOTouchlineInfo()", "CreateKey() Failed.", (short)40);
                return -1;
            }
            CGBOTFAOTouchlineDetail lObjGBOTFAOTouchlineDetail;
            // The existence test picks between update and insert. Indexing a Hashtable with a
            // missing key yields null rather than throwing, so this test is what separates the two
            // paths.
            if (IsKeyExist(lstrKey) == 1)
            {
                lObjGBOTFAOTouchlineDetail = (CGBOTFAOTouchlineDetail)m_objGBOTFAOTouchlineInfoHashtable[lstrKey];
                if (lObjGBOTFAOTouchlineDetail != null)
                {
                    lObjGBOTFAOTouchlineDetail.UpdateGBOTFAOTouchlineDetail(f_objTickerPlantGBOTTouchline);
                }
            }
            else
            {
                lObjGBOTFAOTouchlineDetail = new CGBOTFAOTouchlineDetail();
                if (lObjGBOTFAOTouchlineDetail != null)
                {
                    // The detail is filled before it is added, so this path never puts an empty
                    // detail into the table.
                    lObjGBOTFAOTouchlineDetail.UpdateGBOTFAOTouchlineDetail(f_objTickerPlantGBOTTouchline);
                    m_objGBOTFAOTouchlineInfoHashtable.Add(lstrKey, lObjGBOTFAOTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three integers with '|' into the key shared by add, get and delete. The
        /// separator keeps (5, 51, 2) and (55, 1, 2) apart as "5|51|2" and "55|1|2"; without it
        /// both would read "5512". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGBOTFAOTouchlineKey)
        {

            f_strGBOTFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, which matches the 1/0 tests made by
        /// the callers.
        /// </summary>
        private short IsKeyExist(string f_strGBOTFAOTouchlineKey)
        {
            if (m_objGBOTFAOTouchlineInfoHashtable.ContainsKey(f_strGBOTFAOTouchlineKey) == false)
                return 0;

            return 1;
        }

        /// <summary>
        /// Copies the stored touchline for one contract into the caller-supplied object. The outer
        /// lookup uses only FTCode; the underlying identifier, expiry, strike and option type go to
        /// the detail, which picks the entry. Returns -1 when the outer key is missing or the
        /// detail lookup returns -1, and 0 otherwise.
        /// </summary>
        public short GetGBOTFAOTouchlineInfo(int f_nFTCode
                                            , int f_nIdentifierOfTheUnderlying
                                            , int f_nExpiryDate
                                            , int f_nStrikePrice
                                            , byte[] f_btOptionType
                                            , CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
        {
            string lstrKey = "";
            CGBOTFAOTouchlineDetail lObjGBOTFAOTouchlineDetail = new CGBOTFAOTouchlineDetail();

            if (CreateKey(55, 1, f_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " GetGBOTFAOTouchlineInfo()", "CreateKey() Failed.", (short)40);
                return -1;
            }
            if (IsKeyExist(lstrKey) == 1)
            {
                lObjGBOTFAOTouchlineDetail = (CGBOTFAOTouchlineDetail)m_objGBOTFAOTouchlineInfoHashtable[lstrKey];
                if (lObjGBOTFAOTouchlineDetail != null)
                {
                    // A -1 from the detail is passed straight back. A null stored value skips this
                    // call, and the method still returns 0 with the output object untouched.
                    if (-1 == lObjGBOTFAOTouchlineDetail.GetGBOTFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantGBOTTouchline))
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
        /// Removes one contract's entry from the detail found by FTCode. When that leaves the
        /// detail empty, the outer key is removed as well, so a later add for the same FTCode
        /// starts a new detail. Returns -1 when the outer key is missing or the detail delete
        /// fails.
        /// </summary>
        public short DeleteGBOTFAOTouchlineInfo(int f_nFTCode
                                            , int f_nIdentifierOfTheUnderlying
                                            , int f_nExpiryDate
                                            , int f_nStrikePrice
                                            , byte[] f_btOptionType)
        {
            string lstrKey = "";
            if (CreateKey(55, 1, f_nFTCode, ref lstrKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " DeleteGBOTFAOTouchlineInfo()", "CreateKey() Failed.", (short)40);
                return -1;
            }
            if (IsKeyExist(lstrKey) == 1)
            {
                CGBOTFAOTouchlineDetail lObjGBOTFAOTouchlineDetail = (CGBOTFAOTouchlineDetail)m_objGBOTFAOTouchlineInfoHashtable[lstrKey];
                if (lObjGBOTFAOTouchlineDetail != null)
                {
                    if (-1 == lObjGBOTFAOTouchlineDetail.DeleteGBOTFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
                    {
                        return -1;
                    }
                    // Checked only after a successful inner delete; a detail that still has
                    // entries keeps its outer key.
                    if (0 == lObjGBOTFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objGBOTFAOTouchlineInfoHashtable.Remove(lstrKey);
                    }
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Maps a raw feed touchline struct into the ticker-plant touchline object field by field,
        /// then fills the 52-week and previous-day fields from the additional-info object. The
        /// target and its nested header, OHLC and five best buy/sell objects must already exist,
        /// since they are written to, not created. Always returns 0. A null or too-short byte array
        /// other than MsgVersion makes Buffer.BlockCopy throw.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline, CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo, CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 rather than copied from the feed header.
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.SegmentId;
            // Only MsgVersion is null-checked; when it is null the target keeps its previous
            // version bytes.
            if (f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                // Copies a fixed 11 bytes; Buffer.BlockCopy throws ArgumentException if either
                // array is shorter.
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }

            // Scalar fields are copied as they arrive with no scaling; PriceMultiplier is stored
            // alongside the prices, not applied to them.
            f_objTickerPlantGBOTFAOTouchline.m_nATP = f_stInfoFeedGBOTFAOTouchline.ATP;
            f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate = f_stInfoFeedGBOTFAOTouchline.ExpiryDate;
            f_objTickerPlantGBOTFAOTouchline.m_nFTCode = f_stInfoFeedGBOTFAOTouchline.FTCode;
            f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying;
            f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedGBOTFAOTouchline.InstrumentIdentifier;
            f_objTickerPlantGBOTFAOTouchline.m_nIsSpreadToken = f_stInfoFeedGBOTFAOTouchline.IsSpreadToken;
            f_objTickerPlantGBOTFAOTouchline.m_nLTP = f_stInfoFeedGBOTFAOTouchline.LTP;
            f_objTickerPlantGBOTFAOTouchline.m_nLTQ = f_stInfoFeedGBOTFAOTouchline.LTQ;
            f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades = f_stInfoFeedGBOTFAOTouchline.NumberOfTrades;
            f_objTickerPlantGBOTFAOTouchline.m_nOI = f_stInfoFeedGBOTFAOTouchline.OI;
            f_objTickerPlantGBOTFAOTouchline.m_nPCP = f_stInfoFeedGBOTFAOTouchline.PCP;
            f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier = f_stInfoFeedGBOTFAOTouchline.PriceMultiplier;
            f_objTickerPlantGBOTFAOTouchline.m_nQL = f_stInfoFeedGBOTFAOTouchline.QL;
            f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice = f_stInfoFeedGBOTFAOTouchline.StrikePrice;
            f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty = f_stInfoFeedGBOTFAOTouchline.TotalAskQty;
            f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty = f_stInfoFeedGBOTFAOTouchline.TotalBidQty;
            f_objTickerPlantGBOTFAOTouchline.m_nTTQ = f_stInfoFeedGBOTFAOTouchline.TTQ;
            f_objTickerPlantGBOTFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedGBOTFAOTouchline.UnderlyingExpiryDate;
            f_objTickerPlantGBOTFAOTouchline.m_nValue = f_stInfoFeedGBOTFAOTouchline.Value;

            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.OpenPrice;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice;
            f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.ClosePrice;

            // Each text field is copied as a fixed byte count (7, 21, 3, 21, 3, 11, 21). Both the
            // struct array and the target array must be at least that long.
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.InstrumentName, 0, f_objTickerPlantGBOTFAOTouchline.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.LTT, 0, f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, 21);

            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.OptionType, 0, f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.PQU, 0, f_objTickerPlantGBOTFAOTouchline.m_btPQU, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.Series, 0, f_objTickerPlantGBOTFAOTouchline.m_btSeries, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.Symbol, 0, f_objTickerPlantGBOTFAOTouchline.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.UnderlyingContract, 0, f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingContract, 0, 21);

            // Copies all five depth levels, so this overload always overwrites levels 0 through 4.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[i].BuyPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyQty = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[i].BuyQty;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[i].SellPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellQty = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[i].SellQty;
            }

            // This must run after the OHLC copy, because it compares against the high just written
            // to the target. Today's high replaces the stored 52-week high only when the high is
            // positive and the stored value is non-zero and lower; the timestamp is then the
            // current time. Example: stored 500, high 520 gives 520 with a new timestamp. Stored
            // 500, high 480 keeps 500 and its stored timestamp, and a stored 0 is carried over as
            // 0.
            if (f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice > 0)
            {
                if (f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice)
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            }

            // Mirror of the high rule with the comparison reversed: a positive low replaces a
            // non-zero stored low only when it is lower. Example: stored 300, low 290 gives 290
            // and the current time. Stored 300, low 310 keeps 300, and a low of 0 keeps the stored
            // value and timestamp.
            if (f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice > 0)
            {
                if (f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice)
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            }
            // Previous-day figures are copied unchanged from the additional info and do not depend
            // on the feed struct.
            f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenInterest;
            f_objTickerPlantGBOTFAOTouchline.m_nPrevHigh = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantGBOTFAOTouchline.m_nPrevLow = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantGBOTFAOTouchline.m_nPrevOpen = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantGBOTFAOTouchline.m_nPrevValue = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantGBOTFAOTouchline.m_nPrevVolume = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradedQty;
            return 0;
        }

        /// <summary>
        /// Same mapping as the overload above, applied only when f_bNoMDFlag is true. When it is
        /// false nothing in the target is written, and the method still returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline, CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo, CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline, bool f_bNoMDFlag)
        {
            // Everything down to the previous-day fields sits inside this branch.
            if (f_bNoMDFlag)
            {
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.SegmentId;
                if (f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
                }

                f_objTickerPlantGBOTFAOTouchline.m_nATP = f_stInfoFeedGBOTFAOTouchline.ATP;
                f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate = f_stInfoFeedGBOTFAOTouchline.ExpiryDate;
                f_objTickerPlantGBOTFAOTouchline.m_nFTCode = f_stInfoFeedGBOTFAOTouchline.FTCode;
                f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier = f_stInfoFeedGBOTFAOTouchline.InstrumentIdentifier;
                f_objTickerPlantGBOTFAOTouchline.m_nIsSpreadToken = f_stInfoFeedGBOTFAOTouchline.IsSpreadToken;
                f_objTickerPlantGBOTFAOTouchline.m_nLTP = f_stInfoFeedGBOTFAOTouchline.LTP;
                f_objTickerPlantGBOTFAOTouchline.m_nLTQ = f_stInfoFeedGBOTFAOTouchline.LTQ;
                f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades = f_stInfoFeedGBOTFAOTouchline.NumberOfTrades;
                f_objTickerPlantGBOTFAOTouchline.m_nOI = f_stInfoFeedGBOTFAOTouchline.OI;
                f_objTickerPlantGBOTFAOTouchline.m_nPCP = f_stInfoFeedGBOTFAOTouchline.PCP;
                f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier = f_stInfoFeedGBOTFAOTouchline.PriceMultiplier;
                f_objTickerPlantGBOTFAOTouchline.m_nQL = f_stInfoFeedGBOTFAOTouchline.QL;
                f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice = f_stInfoFeedGBOTFAOTouchline.StrikePrice;
                f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty = f_stInfoFeedGBOTFAOTouchline.TotalAskQty;
                f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty = f_stInfoFeedGBOTFAOTouchline.TotalBidQty;
                f_objTickerPlantGBOTFAOTouchline.m_nTTQ = f_stInfoFeedGBOTFAOTouchline.TTQ;
                f_objTickerPlantGBOTFAOTouchline.m_nUnderlyingExpiryDate = f_stInfoFeedGBOTFAOTouchline.UnderlyingExpiryDate;
                f_objTickerPlantGBOTFAOTouchline.m_nValue = f_stInfoFeedGBOTFAOTouchline.Value;

                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.OpenPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.ClosePrice;

                // Unlike the other overload, only best buy/sell level 0 is copied here, so levels
                // 1 to 4 of the target keep whatever they held before.
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[0].m_nBuyPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].BuyPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[0].m_nBuyQty = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].BuyQty;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[0].m_nSellPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].SellPrice;
                f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[0].m_nSellQty = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].SellQty;

                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.InstrumentName, 0, f_objTickerPlantGBOTFAOTouchline.m_btInstrumentName, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.LTT, 0, f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.OptionType, 0, f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.PQU, 0, f_objTickerPlantGBOTFAOTouchline.m_btPQU, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.Series, 0, f_objTickerPlantGBOTFAOTouchline.m_btSeries, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.Symbol, 0, f_objTickerPlantGBOTFAOTouchline.m_btSymbol, 0, 11);
                Buffer.BlockCopy(f_stInfoFeedGBOTFAOTouchline.UnderlyingContract, 0, f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingContract, 0, 21);

                // Same 52-week high rule as the other overload, again reading the OHLC high copied
                // a few lines earlier.
                if (f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice > 0)
                {
                    if (f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice)
                    {
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice;
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }

                // Same 52-week low rule as the other overload, reading the OHLC low copied above.
                if (f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice > 0)
                {
                    if (f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice)
                    {
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                    }
                    else
                    {
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice;
                        f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                    }
                }
                else
                {
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenInterest;
                f_objTickerPlantGBOTFAOTouchline.m_nPrevHigh = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevHighPrice;
                f_objTickerPlantGBOTFAOTouchline.m_nPrevLow = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLowPrice;
                f_objTickerPlantGBOTFAOTouchline.m_nPrevOpen = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenPrice;
                f_objTickerPlantGBOTFAOTouchline.m_nPrevValue = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradeValue;
                f_objTickerPlantGBOTFAOTouchline.m_nPrevVolume = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradedQty;
            }
            return 0;
        }

        /// <summary>
        /// Calls CleanUp on every stored detail first, then clears the outer table. The clear comes
        /// after the loop because changing a Hashtable while its enumerator is in use invalidates
        /// the enumerator. Always returns 0.
        /// </summary>
        public short CleanUp()
        {
            IDictionaryEnumerator idEnum = m_objGBOTFAOTouchlineInfoHashtable.GetEnumerator();
            while (idEnum.MoveNext())
            {
                // The cast expects each value to be a CGBOTFAOTouchlineDetail, which is what
                // AddOrUpdateGBOTFAOTouchlineInfo stores.
                CGBOTFAOTouchlineDetail lobjGBOTFAOTouchlineDetail = (CGBOTFAOTouchlineDetail)idEnum.Value;
                lobjGBOTFAOTouchlineDetail.CleanUp();
            }
            m_objGBOTFAOTouchlineInfoHashtable.Clear();

            return 0;
        }

        #endregion
    }
}
