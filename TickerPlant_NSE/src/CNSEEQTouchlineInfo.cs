/*
 * Builds one CTickerPlantNSEEQTouchline snapshot per security and keeps those snapshots in a
 * string-keyed table. Three overloads of ConvertStructToClassInfo take a feed struct, in one of
 * three layouts, and merge it with a CTickerPlantNSEEQAdditional object of per-security reference
 * and history data. A fourth overload builds the snapshot from the additional data alone, starting
 * from whatever is already stored. AddOrUpdateNSEEQTouchlineInfo, GetNSEEQTouchlineInfo and
 * DeleteNSEEQTouchlineInfo all reach the table through CreateKey, which joins segment, instrument
 * type and FTCode. Series and market type are handed on to the CNSEEQTouchlineDetail held under
 * each key. Every short-returning method uses 0 for success and -1 for failure.
 */
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Holds the per-security touchline store and the conversion routines that fill a
    /// CTickerPlantNSEEQTouchline before it is stored. Callers usually convert first, then pass the
    /// filled object to AddOrUpdateNSEEQTouchlineInfo or UpdateNSEEQTouchlineInfo.
    /// </summary>
    public class CNSEEQTouchlineInfo
    {
        /// <summary>
        /// Maps a "segment|instrumentType|FTCode" string to a CNSEEQTouchlineDetail. Add, get and
        /// delete all build their keys with CreateKey, so every entry uses one key format. Values
        /// are cast back to CNSEEQTouchlineDetail on every read, so anything else stored here fails
        /// the cast.
        /// </summary>
        System.Collections.Hashtable m_objNSEEQTouchlineInfoHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Merges the plain touchline feed layout with the additional data into the caller's object
        /// and always returns 0. Live market fields come from the struct. Reference, fundamental
        /// and period fields come from the additional object. The period highs and lows are
        /// recomputed from today's OHLC, so the OHLC block must be copied before those comparisons
        /// run.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQTouchline f_stInfoFeedNSEEQTouchline,
                                              CTickerPlantNSEEQAdditional f_objNSEEQAdditionalInfo,
                                              CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            // The header fields come straight from the feed header; the message code is then
            // forced to a fixed value instead of being taken from the feed.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
            // Every conversion path in this class stamps the same message code, whichever feed
            // layout it started from.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The length is copied only when MsgVersion is non-null. Otherwise the target keeps
            // the length it already had, which may come from an earlier message.
            if (f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgLength;
            }
            // Only the single top level of the book is in this layout; the other two struct
            // overloads add extended depth on top of it.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty;

            // Traded and total buy/sell quantities are copied as they arrive, with no checks on
            // range or sign.
            f_objTickerPlantNSEEQTouchline.m_nLastTradedQty = f_stInfoFeedNSEEQTouchline.LastTradedQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalBuyQty = f_stInfoFeedNSEEQTouchline.TotalBuyQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalSellQty = f_stInfoFeedNSEEQTouchline.TotalSellQty;

            // The target's OHLC must be filled here, before the 52-week, lifetime, calendar-week
            // and month comparisons below. Those comparisons read today's high and low from the
            // target object, not from the struct.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.OpeningPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.ClosingPrice;

            // FTCode is the third part of the store key built in AddOrUpdateNSEEQTouchlineInfo, so
            // it must be set before the object is stored.
            f_objTickerPlantNSEEQTouchline.m_nFTCode = f_stInfoFeedNSEEQTouchline.FTCode;

            f_objTickerPlantNSEEQTouchline.m_nLastTradedPrice = f_stInfoFeedNSEEQTouchline.LastTradedPrice;
            f_objTickerPlantNSEEQTouchline.m_nOnlineIndex = f_stInfoFeedNSEEQTouchline.OnlineIndex;
            f_objTickerPlantNSEEQTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEEQTouchline.PreviousClosePrice;
            f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty = f_stInfoFeedNSEEQTouchline.TotalTradedQty;
            // Market type is a single byte here; GetNSEEQTouchlineInfo and
            // DeleteNSEEQTouchlineInfo pass it on to the detail object together with FTCode and
            // series.
            f_objTickerPlantNSEEQTouchline.m_btMarketType = f_stInfoFeedNSEEQTouchline.MarketType;
            f_objTickerPlantNSEEQTouchline.m_nTotalTurnover = f_stInfoFeedNSEEQTouchline.TotalTurnover;
            f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEEQTouchline.AverageTradedPrice;

            f_objTickerPlantNSEEQTouchline.m_btSecurityStatus = f_stInfoFeedNSEEQTouchline.SecurityStatus;

            // The feed symbol is written first, so the additional-data symbol below can overwrite
            // it.
            if (f_stInfoFeedNSEEQTouchline.Symbol != null)
            {
                // BlockCopy counts bytes, so exactly 11 bytes go over. Either array shorter than
                // 11 makes it throw ArgumentException.
                System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Symbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            // The additional-data symbol wins whenever it is non-null and not blank after
            // RemoveTrailingNullChar. An all-null buffer keeps the feed symbol written just above.
            if (f_objNSEEQAdditionalInfo.m_btSymbol != null && CCommonFunctions.RemoveTrailingNullChar(f_objNSEEQAdditionalInfo.m_btSymbol) != "")
            {
                System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSymbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            
            // Series has no null guard, unlike Symbol, so a null Series array on either side makes
            // BlockCopy throw ArgumentNullException. Three bytes are copied.
            System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Series, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSeries, 0, 3);

            // A high of zero or below counts as no trade today. In that case the stored extremes
            // pass through unchanged in the else branch.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                // A new 52-week high is taken only when a stored high exists and today's high
                // beats it. Example: stored 1500, today 1520 gives 1520 with a fresh timestamp.
                // Stored 1500, today 1480 keeps 1500. A stored value of 0 is kept as 0, since the
                // non-zero test fails.
                if (f_objNSEEQAdditionalInfo.m_nWeek52HighPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    // The timestamp marks when this process saw the new high, not the feed's
                    // message timestamp.
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    // When today's high does not beat the stored one, price and timestamp are
                    // copied together so the pair stays consistent.
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
                // The lifetime high follows the same rule as the 52-week high but is tested on its
                // own. Today's high can raise one of them without the other.
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                // With no positive high today, all four high fields mirror the additional data
                // exactly.
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            }

            // The lows mirror the highs with the comparison reversed. A low of zero or below means
            // no low today, so the stored lows are used.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                // A stored low is replaced only when it is non-zero and above today's low.
                // Example: stored 900, today 880 gives 880 with a fresh timestamp. Stored 900,
                // today 910 keeps 900. A stored 0 stays 0.
                if (f_objNSEEQAdditionalInfo.m_nWeek52LowPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                // The lifetime low is tested separately from the 52-week low, using the same
                // non-zero-and-greater rule.
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                // Without a positive low today, the 52-week and lifetime lows and their timestamps
                // come straight from the additional data.
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            }

            // The previous-session values are copied with no reference to today's feed.
            f_objTickerPlantNSEEQTouchline.m_nPrevHigh = f_objNSEEQAdditionalInfo.m_nPrevHigh;
            f_objTickerPlantNSEEQTouchline.m_nPrevLow = f_objNSEEQAdditionalInfo.m_nPrevLow;
            f_objTickerPlantNSEEQTouchline.m_nPrevOpen = f_objNSEEQAdditionalInfo.m_nPrevOpen;
            f_objTickerPlantNSEEQTouchline.m_nPrevValue = f_objNSEEQAdditionalInfo.m_nPrevValue;
            f_objTickerPlantNSEEQTouchline.m_nPrevVolume = f_objNSEEQAdditionalInfo.m_nPrevVolume;
            f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility = f_objNSEEQAdditionalInfo.m_nPrevImpliedVolatility;
            f_objTickerPlantNSEEQTouchline.m_nPrevDelta = f_objNSEEQAdditionalInfo.m_nPrevDelta;
            f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity = f_objNSEEQAdditionalInfo.m_nPrevDeliverableQuantity;
            f_objTickerPlantNSEEQTouchline.m_nPrevBeta = f_objNSEEQAdditionalInfo.m_nPrevBeta;
            f_objTickerPlantNSEEQTouchline.m_nEPSTTM = f_objNSEEQAdditionalInfo.m_nEPSTTM;
            f_objTickerPlantNSEEQTouchline.m_nBookValue = f_objNSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM = f_objNSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantNSEEQTouchline.m_nNoOfShare = f_objNSEEQAdditionalInfo.m_nNoOfShare;

            // ISIN is copied as a raw 20-byte block with no null or length check, so both buffers
            // must hold at least 20 bytes.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btISIN, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btISIN, 0, 20);
            f_objTickerPlantNSEEQTouchline.m_nFaceValue = f_objNSEEQAdditionalInfo.m_nFaceValue;

            // The security description is a 25-byte block copy; the target must hold at least 25
            // bytes.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSecurityDescr, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, 25);
            // The target's market lot is filled from the additional object's regular-lot field.
            f_objTickerPlantNSEEQTouchline.m_nMarketLot = f_objNSEEQAdditionalInfo.m_nRegularLot;
            f_objTickerPlantNSEEQTouchline.m_nPriceTick = f_objNSEEQAdditionalInfo.m_nPriceTick;
            f_objTickerPlantNSEEQTouchline.m_nIssuedCapital = f_objNSEEQAdditionalInfo.m_nIssuedCapital;
            f_objTickerPlantNSEEQTouchline.m_nFreezePercent = f_objNSEEQAdditionalInfo.m_nFreezePercent;

            // The additional object's PrevATP field feeds the target's PreviousATP; the two fields
            // have different names.
            f_objTickerPlantNSEEQTouchline.m_nPreviousATP = f_objNSEEQAdditionalInfo.m_nPrevATP;
            f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose = f_objNSEEQAdditionalInfo.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEEQTouchline.m_nIndicatorType = f_objNSEEQAdditionalInfo.m_nIndicatorType;
            f_objTickerPlantNSEEQTouchline.m_nFrequency = f_objNSEEQAdditionalInfo.m_nFrequency;
            f_objTickerPlantNSEEQTouchline.m_nReferenceTimeStamp = f_objNSEEQAdditionalInfo.m_nReferenceTimeStamp;
            f_objTickerPlantNSEEQTouchline.m_nNoOfRecords = f_objNSEEQAdditionalInfo.m_nNoOfRecords;

            f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell;
            // When buy and sell volume are both -1, the holiday flag becomes -1; any other pair
            // gives 0. The flag is written into the additional object as well as the target, so
            // this conversion changes its input and later readers of that object see the new flag.
            if (f_objNSEEQAdditionalInfo.m_nBuyVolume == -1 && f_objNSEEQAdditionalInfo.m_nSellVolume == -1)
            {
                //Holiday Block
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = -1;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = -1;
            }
            else
            {
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = 0;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = 0;
            }

            // Copies all 50 indicator slots element by element. Both arrays must have at least 50
            // entries and no null slots in that range, or this throws.
            for (int nLoopIndex = 0; nLoopIndex < 50; nLoopIndex++)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType;
            }

            // Dividend and corporate-action dates are copied only in this overload and the
            // additional-only one. The two extended-depth overloads leave these target fields as
            // they were.
            f_objTickerPlantNSEEQTouchline.m_nDivDeclaredDate = f_objNSEEQAdditionalInfo.m_nDivDeclaredDate;
            f_objTickerPlantNSEEQTouchline.m_nDivRecordDate = f_objNSEEQAdditionalInfo.m_nDivRecordDate;
            f_objTickerPlantNSEEQTouchline.m_nDivExDate = f_objNSEEQAdditionalInfo.m_nDivExDate;
            f_objTickerPlantNSEEQTouchline.m_nLastFYDPS = f_objNSEEQAdditionalInfo.m_nLastFYDPS;
            f_objTickerPlantNSEEQTouchline.m_nLastDPS = f_objNSEEQAdditionalInfo.m_nLastDPS;
            f_objTickerPlantNSEEQTouchline.m_nNextCorpDate = f_objNSEEQAdditionalInfo.m_nNextCorpDate;

            // The quarterly figures for Q1 to Q4 pass through unchanged; nothing is derived from
            // them.
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ1 = f_objNSEEQAdditionalInfo.m_nNetProfitQ1;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ2 = f_objNSEEQAdditionalInfo.m_nNetProfitQ2;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ3 = f_objNSEEQAdditionalInfo.m_nNetProfitQ3;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ4 = f_objNSEEQAdditionalInfo.m_nNetProfitQ4;

            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ1 = f_objNSEEQAdditionalInfo.m_nPerGPMQ1;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ2 = f_objNSEEQAdditionalInfo.m_nPerGPMQ2;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ3 = f_objNSEEQAdditionalInfo.m_nPerGPMQ3;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ4 = f_objNSEEQAdditionalInfo.m_nPerGPMQ4;

            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ1 = f_objNSEEQAdditionalInfo.m_nPerNPMQ1;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ2 = f_objNSEEQAdditionalInfo.m_nPerNPMQ2;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ3 = f_objNSEEQAdditionalInfo.m_nPerNPMQ3;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ4 = f_objNSEEQAdditionalInfo.m_nPerNPMQ4;

            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ1 = f_objNSEEQAdditionalInfo.m_nNetSalesQ1;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ2 = f_objNSEEQAdditionalInfo.m_nNetSalesQ2;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ3 = f_objNSEEQAdditionalInfo.m_nNetSalesQ3;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ4 = f_objNSEEQAdditionalInfo.m_nNetSalesQ4;

            f_objTickerPlantNSEEQTouchline.m_nEPSQ1 = f_objNSEEQAdditionalInfo.m_nEPSQ1;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ2 = f_objNSEEQAdditionalInfo.m_nEPSQ2;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ3 = f_objNSEEQAdditionalInfo.m_nEPSQ3;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ4 = f_objNSEEQAdditionalInfo.m_nEPSQ4;

            // The shareholding percentages are copied as-is; nothing checks that they add up to
            // any total.
            f_objTickerPlantNSEEQTouchline.m_nPerSHPPromoter = f_objNSEEQAdditionalInfo.m_nPerSHPPromoter;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPInstitutions = f_objNSEEQAdditionalInfo.m_nPerSHPInstitutions;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPMF = f_objNSEEQAdditionalInfo.m_nPerSHPMF;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPInsurance = f_objNSEEQAdditionalInfo.m_nPerSHPInsurance;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPGOI = f_objNSEEQAdditionalInfo.m_nPerSHPGOI;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPFII = f_objNSEEQAdditionalInfo.m_nPerSHPFII;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPIndividual = f_objNSEEQAdditionalInfo.m_nPerSHPIndividual;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPCorporates = f_objNSEEQAdditionalInfo.m_nPerSHPCorporates;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPNRIOCB = f_objNSEEQAdditionalInfo.m_nPerSHPNRIOCB;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPFDI = f_objNSEEQAdditionalInfo.m_nPerSHPFDI;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPCustodians = f_objNSEEQAdditionalInfo.m_nPerSHPCustodians;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPOther = f_objNSEEQAdditionalInfo.m_nPerSHPOther;

            f_objTickerPlantNSEEQTouchline.m_nDivPayDate = f_objNSEEQAdditionalInfo.m_nDivPayDate;

            // The calendar-week open is copied even when it is zero. The additional-only overload
            // below falls back to today's open instead.
            f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice = f_objNSEEQAdditionalInfo.m_nCalnWkOpenPrice;
            // The calendar-week high uses the same rule as the 52-week high but records no
            // timestamp.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                // Example: stored week high 210, today's high 215 gives 215. Stored 0 gives 0,
                // because an empty week high is not seeded from today here.
                if (f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice;
            }
            // The calendar-week low is replaced only when a non-zero stored low is above today's
            // positive low.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice;
            }
            // The week close and the month open and close are copied with no fallback, so zeros in
            // the additional data reach the target unchanged.
            f_objTickerPlantNSEEQTouchline.m_nCalnWkClosePrice = f_objNSEEQAdditionalInfo.m_nCalnWkClosePrice;
            f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice = f_objNSEEQAdditionalInfo.m_nMonthOpenPrice;
            f_objTickerPlantNSEEQTouchline.m_nMonthClosePrice = f_objNSEEQAdditionalInfo.m_nMonthClosePrice;
            // The month high follows the week-high rule. With today's high at 0, the stored month
            // high passes through.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nMonthHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nMonthHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objNSEEQAdditionalInfo.m_nMonthHighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objNSEEQAdditionalInfo.m_nMonthHighPrice;
            }
            // Example: stored month low 480, today's low 470 gives 470. Stored 480, today 0 keeps
            // 480, since a non-positive low skips the comparison.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nMonthLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nMonthLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objNSEEQAdditionalInfo.m_nMonthLowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objNSEEQAdditionalInfo.m_nMonthLowPrice;
            }

            // The next corporate-action type is a 25-byte block copy; either buffer below 25 bytes
            // makes BlockCopy throw.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btNextCorpType, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btNextCorpType, 0, 25);

            // The rolling sums are passed through unchanged for whatever computes averages from
            // them later.
            f_objTickerPlantNSEEQTouchline.m_nSumOf19Days = f_objNSEEQAdditionalInfo.m_nSumOf19Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf49Days = f_objNSEEQAdditionalInfo.m_nSumOf49Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf99Days = f_objNSEEQAdditionalInfo.m_nSumOf99Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf199Days = f_objNSEEQAdditionalInfo.m_nSumOf199Days;
            f_objTickerPlantNSEEQTouchline.m_nVarRates = f_objNSEEQAdditionalInfo.m_nVarRates;

            // The previous week and month extremes and the volume average are copied with no
            // comparison against today's data.
            f_objTickerPlantNSEEQTouchline.m_nPrevWeekHighPrice = f_objNSEEQAdditionalInfo.m_nPrevWeekHighPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevWeekLowPrice = f_objNSEEQAdditionalInfo.m_nPrevWeekLowPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevMonthHighPrice = f_objNSEEQAdditionalInfo.m_nPrevMonthHighPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevMonthLowPrice = f_objNSEEQAdditionalInfo.m_nPrevMonthLowPrice;
            f_objTickerPlantNSEEQTouchline.m_nAverageVolumeDays4 = f_objNSEEQAdditionalInfo.m_nAverageVolumeDays4;

            // Returns 0 on every path; any failure shows up as an exception from BlockCopy or an
            // array index, not as -1.
            return 0;
        }

        /// <summary>
        /// Handles the layout that adds aggregate depth figures and four extended book levels.
        /// Together with the top level copied first, that gives five levels on each side. This
        /// overload does not copy the dividend, quarterly, shareholding, calendar-week, month,
        /// rolling-sum or previous-period fields, so those keep their earlier values in the target.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQMD5Touchline f_stInfoFeedNSEEQTouchline,
                                              CTickerPlantNSEEQAdditional f_objNSEEQAdditionalInfo,
                                              CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgLength;
            }
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty;

            f_objTickerPlantNSEEQTouchline.m_nLastTradedQty = f_stInfoFeedNSEEQTouchline.LastTradedQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalBuyQty = f_stInfoFeedNSEEQTouchline.TotalBuyQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalSellQty = f_stInfoFeedNSEEQTouchline.TotalSellQty;

            // The four aggregate depth figures exist only in the two extended-depth layouts; the
            // plain-layout overload never writes them.
            f_objTickerPlantNSEEQTouchline.m_nTBQ20 = f_stInfoFeedNSEEQTouchline.TBQ20;
            f_objTickerPlantNSEEQTouchline.m_nTAQ20 = f_stInfoFeedNSEEQTouchline.TAQ20;
            f_objTickerPlantNSEEQTouchline.m_nWABP20 = f_stInfoFeedNSEEQTouchline.WABP20;
            f_objTickerPlantNSEEQTouchline.m_nWASP20 = f_stInfoFeedNSEEQTouchline.WASP20;

            // The loop is skipped if the struct carries no extended array, so the target's
            // extended levels keep their old values.
            if (f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended != null)
            {
                // Copies exactly four levels, indexes 0 to 3. The source array must have at least
                // four entries and the target at least four non-null ones.
                for (int nLoopIndex = 0; nLoopIndex < 4; ++nLoopIndex)
                {
                    // Each level is copied field by field into objects that already exist in the
                    // target array. This overload never allocates them.
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestBuyOrderPrice;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestBuyOrderQty;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestSellOrderPrice;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestSellOrderQty;
                }
            }

            // As in the plain overload, OHLC has to land in the target before the period high and
            // low comparisons further down.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.OpeningPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.ClosingPrice;

            f_objTickerPlantNSEEQTouchline.m_nFTCode = f_stInfoFeedNSEEQTouchline.FTCode;

            f_objTickerPlantNSEEQTouchline.m_nLastTradedPrice = f_stInfoFeedNSEEQTouchline.LastTradedPrice;
            f_objTickerPlantNSEEQTouchline.m_nOnlineIndex = f_stInfoFeedNSEEQTouchline.OnlineIndex;
            f_objTickerPlantNSEEQTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEEQTouchline.PreviousClosePrice;
            f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty = f_stInfoFeedNSEEQTouchline.TotalTradedQty;
            f_objTickerPlantNSEEQTouchline.m_btMarketType = f_stInfoFeedNSEEQTouchline.MarketType;
            f_objTickerPlantNSEEQTouchline.m_nTotalTurnover = f_stInfoFeedNSEEQTouchline.TotalTurnover;
            f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEEQTouchline.AverageTradedPrice;

            f_objTickerPlantNSEEQTouchline.m_btSecurityStatus = f_stInfoFeedNSEEQTouchline.SecurityStatus;

            // Symbol handling matches the plain overload: feed bytes first, then the
            // additional-data symbol if it is not blank.
            if (f_stInfoFeedNSEEQTouchline.Symbol != null)
            {
                System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Symbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            if (f_objNSEEQAdditionalInfo.m_btSymbol != null && CCommonFunctions.RemoveTrailingNullChar(f_objNSEEQAdditionalInfo.m_btSymbol) != "")
            {
                System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSymbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            
            // Series is copied with no null guard here as well.
            System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Series, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSeries, 0, 3);

            // Same 52-week and lifetime high rule as the plain overload, driven by the OHLC just
            // copied from this struct.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52HighPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            }

            // Lows use the reversed comparison; a non-positive low today leaves the stored lows
            // and timestamps in place.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52LowPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            }

            // Previous-session and fundamental values come from the additional object, as in the
            // plain overload.
            f_objTickerPlantNSEEQTouchline.m_nPrevHigh = f_objNSEEQAdditionalInfo.m_nPrevHigh;
            f_objTickerPlantNSEEQTouchline.m_nPrevLow = f_objNSEEQAdditionalInfo.m_nPrevLow;
            f_objTickerPlantNSEEQTouchline.m_nPrevOpen = f_objNSEEQAdditionalInfo.m_nPrevOpen;
            f_objTickerPlantNSEEQTouchline.m_nPrevValue = f_objNSEEQAdditionalInfo.m_nPrevValue;
            f_objTickerPlantNSEEQTouchline.m_nPrevVolume = f_objNSEEQAdditionalInfo.m_nPrevVolume;
            f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility = f_objNSEEQAdditionalInfo.m_nPrevImpliedVolatility;
            f_objTickerPlantNSEEQTouchline.m_nPrevDelta = f_objNSEEQAdditionalInfo.m_nPrevDelta;
            f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity = f_objNSEEQAdditionalInfo.m_nPrevDeliverableQuantity;
            f_objTickerPlantNSEEQTouchline.m_nPrevBeta = f_objNSEEQAdditionalInfo.m_nPrevBeta;
            f_objTickerPlantNSEEQTouchline.m_nEPSTTM = f_objNSEEQAdditionalInfo.m_nEPSTTM;
            f_objTickerPlantNSEEQTouchline.m_nBookValue = f_objNSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM = f_objNSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantNSEEQTouchline.m_nNoOfShare = f_objNSEEQAdditionalInfo.m_nNoOfShare;
            // Of the period fields, only the variance rate is copied here; the rolling sums are
            // not.
            f_objTickerPlantNSEEQTouchline.m_nVarRates = f_objNSEEQAdditionalInfo.m_nVarRates;

            // ISIN and description use the same 20- and 25-byte copies as the plain overload.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btISIN, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btISIN, 0, 20);
            f_objTickerPlantNSEEQTouchline.m_nFaceValue = f_objNSEEQAdditionalInfo.m_nFaceValue;

            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSecurityDescr, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, 25);
            f_objTickerPlantNSEEQTouchline.m_nMarketLot = f_objNSEEQAdditionalInfo.m_nRegularLot;
            f_objTickerPlantNSEEQTouchline.m_nPriceTick = f_objNSEEQAdditionalInfo.m_nPriceTick;
            f_objTickerPlantNSEEQTouchline.m_nIssuedCapital = f_objNSEEQAdditionalInfo.m_nIssuedCapital;
            f_objTickerPlantNSEEQTouchline.m_nFreezePercent = f_objNSEEQAdditionalInfo.m_nFreezePercent;

            f_objTickerPlantNSEEQTouchline.m_nPreviousATP = f_objNSEEQAdditionalInfo.m_nPrevATP;
            f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose = f_objNSEEQAdditionalInfo.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEEQTouchline.m_nIndicatorType = f_objNSEEQAdditionalInfo.m_nIndicatorType;
            f_objTickerPlantNSEEQTouchline.m_nFrequency = f_objNSEEQAdditionalInfo.m_nFrequency;
            f_objTickerPlantNSEEQTouchline.m_nReferenceTimeStamp = f_objNSEEQAdditionalInfo.m_nReferenceTimeStamp;
            f_objTickerPlantNSEEQTouchline.m_nNoOfRecords = f_objNSEEQAdditionalInfo.m_nNoOfRecords;

            // The holiday flag is again written into both the target and the additional object,
            // from the -1/-1 volume test.
            f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell;
            if (f_objNSEEQAdditionalInfo.m_nBuyVolume == -1 && f_objNSEEQAdditionalInfo.m_nSellVolume == -1)
            {
                //Holiday Block
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = -1;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = -1;
            }
            else
            {
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = 0;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = 0;
            }

            // The 50 indicator slots are copied, with the same array-size precondition as in the
            // plain overload.
            for (int nLoopIndex = 0; nLoopIndex < 50; nLoopIndex++)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType;
            }

            // Always returns 0; failures surface only as exceptions.
            return 0;
        }

        /// <summary>
        /// Handles the deepest layout: aggregate figures plus 19 extended levels, which with the
        /// top level makes twenty per side. Apart from the loop count it follows the previous
        /// overload, and it likewise leaves the dividend, fundamental-detail and period fields of
        /// the target untouched.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQMD20Touchline f_stInfoFeedNSEEQTouchline,
                                              CTickerPlantNSEEQAdditional f_objNSEEQAdditionalInfo,
                                              CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader.MsgLength;
            }
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty;

            f_objTickerPlantNSEEQTouchline.m_nLastTradedQty = f_stInfoFeedNSEEQTouchline.LastTradedQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalBuyQty = f_stInfoFeedNSEEQTouchline.TotalBuyQty;
            f_objTickerPlantNSEEQTouchline.m_nTotalSellQty = f_stInfoFeedNSEEQTouchline.TotalSellQty;

            // The aggregate buy/sell quantities and weighted average prices are copied straight
            // from the struct.
            f_objTickerPlantNSEEQTouchline.m_nTBQ20 = f_stInfoFeedNSEEQTouchline.TBQ20;
            f_objTickerPlantNSEEQTouchline.m_nTAQ20 = f_stInfoFeedNSEEQTouchline.TAQ20;
            f_objTickerPlantNSEEQTouchline.m_nWABP20 = f_stInfoFeedNSEEQTouchline.WABP20;
            f_objTickerPlantNSEEQTouchline.m_nWASP20 = f_stInfoFeedNSEEQTouchline.WASP20;

            // A null extended array skips the depth copy and leaves all target levels as they
            // were.
            if (f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended != null)
            {
                // Indexes 0 to 18 are copied, so both the source and target extended arrays must
                // have at least 19 entries, and the target's must be non-null objects.
                for (int nLoopIndex = 0; nLoopIndex < 19; ++nLoopIndex)
                {
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestBuyOrderPrice;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestBuyOrderQty;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestSellOrderPrice;
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderQty = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySellExtended[nLoopIndex].BestSellOrderQty;
                }
            }

            // Today's OHLC is set here and drives every period high and low choice below.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.OpeningPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.ClosingPrice;

            f_objTickerPlantNSEEQTouchline.m_nFTCode = f_stInfoFeedNSEEQTouchline.FTCode;

            f_objTickerPlantNSEEQTouchline.m_nLastTradedPrice = f_stInfoFeedNSEEQTouchline.LastTradedPrice;
            f_objTickerPlantNSEEQTouchline.m_nOnlineIndex = f_stInfoFeedNSEEQTouchline.OnlineIndex;
            f_objTickerPlantNSEEQTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEEQTouchline.PreviousClosePrice;
            f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty = f_stInfoFeedNSEEQTouchline.TotalTradedQty;
            f_objTickerPlantNSEEQTouchline.m_btMarketType = f_stInfoFeedNSEEQTouchline.MarketType;
            f_objTickerPlantNSEEQTouchline.m_nTotalTurnover = f_stInfoFeedNSEEQTouchline.TotalTurnover;
            f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEEQTouchline.AverageTradedPrice;

            f_objTickerPlantNSEEQTouchline.m_btSecurityStatus = f_stInfoFeedNSEEQTouchline.SecurityStatus;

            // The feed symbol is copied if present, then replaced by the additional-data symbol
            // when that is not blank.
            if (f_stInfoFeedNSEEQTouchline.Symbol != null)
            {
                System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Symbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            if (f_objNSEEQAdditionalInfo.m_btSymbol != null && CCommonFunctions.RemoveTrailingNullChar(f_objNSEEQAdditionalInfo.m_btSymbol) != "")
            {
                System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSymbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
            }
            
            // Series is a 3-byte copy with no null check.
            System.Buffer.BlockCopy((System.Array)f_stInfoFeedNSEEQTouchline.Series, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSeries, 0, 3);

            // Uses the 52-week and lifetime high rules described in the plain overload; a zero
            // stored high is never replaced.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52HighPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            }

            // Uses the low rules with the reversed comparison; a zero stored low is never
            // replaced.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52LowPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            }

            // The previous-day and fundamental fields are copied as in the other struct overloads.
            f_objTickerPlantNSEEQTouchline.m_nPrevHigh = f_objNSEEQAdditionalInfo.m_nPrevHigh;
            f_objTickerPlantNSEEQTouchline.m_nPrevLow = f_objNSEEQAdditionalInfo.m_nPrevLow;
            f_objTickerPlantNSEEQTouchline.m_nPrevOpen = f_objNSEEQAdditionalInfo.m_nPrevOpen;
            f_objTickerPlantNSEEQTouchline.m_nPrevValue = f_objNSEEQAdditionalInfo.m_nPrevValue;
            f_objTickerPlantNSEEQTouchline.m_nPrevVolume = f_objNSEEQAdditionalInfo.m_nPrevVolume;
            f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility = f_objNSEEQAdditionalInfo.m_nPrevImpliedVolatility;
            f_objTickerPlantNSEEQTouchline.m_nPrevDelta = f_objNSEEQAdditionalInfo.m_nPrevDelta;
            f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity = f_objNSEEQAdditionalInfo.m_nPrevDeliverableQuantity;
            f_objTickerPlantNSEEQTouchline.m_nPrevBeta = f_objNSEEQAdditionalInfo.m_nPrevBeta;
            f_objTickerPlantNSEEQTouchline.m_nEPSTTM = f_objNSEEQAdditionalInfo.m_nEPSTTM;
            f_objTickerPlantNSEEQTouchline.m_nBookValue = f_objNSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM = f_objNSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantNSEEQTouchline.m_nNoOfShare = f_objNSEEQAdditionalInfo.m_nNoOfShare;

            // ISIN is a 20-byte copy and the description a 25-byte copy below.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btISIN, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btISIN, 0, 20);
            f_objTickerPlantNSEEQTouchline.m_nFaceValue = f_objNSEEQAdditionalInfo.m_nFaceValue;

            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSecurityDescr, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, 25);
            f_objTickerPlantNSEEQTouchline.m_nMarketLot = f_objNSEEQAdditionalInfo.m_nRegularLot;
            f_objTickerPlantNSEEQTouchline.m_nPriceTick = f_objNSEEQAdditionalInfo.m_nPriceTick;
            f_objTickerPlantNSEEQTouchline.m_nIssuedCapital = f_objNSEEQAdditionalInfo.m_nIssuedCapital;
            f_objTickerPlantNSEEQTouchline.m_nFreezePercent = f_objNSEEQAdditionalInfo.m_nFreezePercent;

            f_objTickerPlantNSEEQTouchline.m_nPreviousATP = f_objNSEEQAdditionalInfo.m_nPrevATP;
            f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose = f_objNSEEQAdditionalInfo.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEEQTouchline.m_nIndicatorType = f_objNSEEQAdditionalInfo.m_nIndicatorType;
            f_objTickerPlantNSEEQTouchline.m_nFrequency = f_objNSEEQAdditionalInfo.m_nFrequency;
            f_objTickerPlantNSEEQTouchline.m_nReferenceTimeStamp = f_objNSEEQAdditionalInfo.m_nReferenceTimeStamp;
            f_objTickerPlantNSEEQTouchline.m_nNoOfRecords = f_objNSEEQAdditionalInfo.m_nNoOfRecords;

            f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell;
            // Both buy and sell volume at -1 set the shared holiday flag to -1 on both objects;
            // otherwise both are set to 0.
            if (f_objNSEEQAdditionalInfo.m_nBuyVolume == -1 && f_objNSEEQAdditionalInfo.m_nSellVolume == -1)
            {
                //Holiday Block
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = -1;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = -1;
            }
            else
            {
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = 0;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = 0;
            }

            // Fifty indicator entries are copied, so both arrays need at least 50 non-null
            // elements.
            for (int nLoopIndex = 0; nLoopIndex < 50; nLoopIndex++)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType;
            }

            // Returns 0 whenever no exception is thrown.
            return 0;
        }

        /// <summary>
        /// Builds the snapshot from additional data alone, for when no feed struct is at hand. It
        /// first tries to load the stored snapshot for the additional object's FTCode, series and
        /// market type into the target, so live prices and depth from the last feed update stay. It
        /// then overlays reference data and recomputes the period extremes against the OHLC the
        /// target now holds. This is the only overload that copies buy/sell volume and the DPR
        /// rating. It also falls back to today's open for an empty week or month open.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEEQAdditional f_objNSEEQAdditionalInfo,
                                              CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            // A -1 result means no stored snapshot exists under the fixed-segment key, or the
            // detail lookup failed. The target then keeps whatever the caller passed in, and only
            // description and symbol are seeded.
            if (-1 == GetNSEEQTouchlineInfo(f_objNSEEQAdditionalInfo.m_nFTCode,
                                            f_objNSEEQAdditionalInfo.m_btSeries,
                                            f_objNSEEQAdditionalInfo.m_btMarketType,
                                            f_objTickerPlantNSEEQTouchline))
            {
                // Seeds the description only when nothing was found in the store. It is copied
                // again, with a different length, further down regardless of the lookup result.
                System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSecurityDescr, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, 25);
                // The symbol is seeded only when the additional data has a non-blank one;
                // otherwise the target's symbol is left as it was.
                if (f_objNSEEQAdditionalInfo.m_btSymbol != null && CCommonFunctions.RemoveTrailingNullChar(f_objNSEEQAdditionalInfo.m_btSymbol) != "")
                {
                    System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSymbol, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, 11);
                }
            }
            // The header comes from the additional object's own header, overwriting any header
            // loaded from the store.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objNSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objNSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objNSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // This path never sets the message timestamp, so the target keeps the one loaded from
            // the store or passed in by the caller.
            f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

            // The length is taken only when the additional header's version array is non-null,
            // matching the guard in the struct overloads.
            if (f_objNSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objNSEEQAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            }

            // FTCode, market type and series come from the additional object, so the target is
            // identified by the same values used in the lookup above.
            f_objTickerPlantNSEEQTouchline.m_nFTCode = f_objNSEEQAdditionalInfo.m_nFTCode;
            f_objTickerPlantNSEEQTouchline.m_btMarketType = f_objNSEEQAdditionalInfo.m_btMarketType;
            // Three series bytes are copied; a null series array on either side makes BlockCopy
            // throw.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSeries, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSeries, 0, 3);

            // The DPR rating is written only by this overload, as a 24-byte block.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btDPRRating, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btDPRRating, 0, 24);

            // Here today's high is whatever the target already held: the stored snapshot if the
            // lookup succeeded, or the caller's values if it failed. A fresh target with zero OHLC
            // therefore just mirrors the additional-data highs.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52HighPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice = f_objNSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeHighPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            }

            // The low side applies the reversed comparison to the target's existing low. A
            // non-positive low copies the stored lows and timestamps.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nWeek52LowPrice != 0 && f_objNSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
                if (f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                    f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice = f_objNSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice = f_objNSEEQAdditionalInfo.m_nLifeTimeLowPrice;
                f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp = f_objNSEEQAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            }

            // The previous-session values are copied before the holiday check, in the same way as
            // in the struct overloads.
            f_objTickerPlantNSEEQTouchline.m_nPrevHigh = f_objNSEEQAdditionalInfo.m_nPrevHigh;
            f_objTickerPlantNSEEQTouchline.m_nPrevLow = f_objNSEEQAdditionalInfo.m_nPrevLow;
            f_objTickerPlantNSEEQTouchline.m_nPrevOpen = f_objNSEEQAdditionalInfo.m_nPrevOpen;
            f_objTickerPlantNSEEQTouchline.m_nPrevValue = f_objNSEEQAdditionalInfo.m_nPrevValue;
            f_objTickerPlantNSEEQTouchline.m_nPrevVolume = f_objNSEEQAdditionalInfo.m_nPrevVolume;
            f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility = f_objNSEEQAdditionalInfo.m_nPrevImpliedVolatility;
            f_objTickerPlantNSEEQTouchline.m_nPrevDelta = f_objNSEEQAdditionalInfo.m_nPrevDelta;
            f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity = f_objNSEEQAdditionalInfo.m_nPrevDeliverableQuantity;
            f_objTickerPlantNSEEQTouchline.m_nPrevBeta = f_objNSEEQAdditionalInfo.m_nPrevBeta;

            f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell;
            // Example: buy volume -1 and sell volume -1 set the flag to -1 on both objects. Buy
            // volume -1 with sell volume 500 sets it to 0.
            if (f_objNSEEQAdditionalInfo.m_nBuyVolume == -1 && f_objNSEEQAdditionalInfo.m_nSellVolume == -1)
            {
                //Holiday Block
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = -1;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = -1;
            }
            else
            {
                f_objNSEEQAdditionalInfo.m_nHolidayCheckForBuySell = 0;
                f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell = 0;
            }

            // Buy and sell volume are copied only in this overload. The -1/-1 pair tested just
            // above therefore reaches the target too.
            f_objTickerPlantNSEEQTouchline.m_nBuyVolume = f_objNSEEQAdditionalInfo.m_nBuyVolume;
            f_objTickerPlantNSEEQTouchline.m_nSellVolume = f_objNSEEQAdditionalInfo.m_nSellVolume;

            // The trailing-twelve-month figures, book value and share count come straight from the
            // additional object.
            f_objTickerPlantNSEEQTouchline.m_nEPSTTM = f_objNSEEQAdditionalInfo.m_nEPSTTM;
            f_objTickerPlantNSEEQTouchline.m_nBookValue = f_objNSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM = f_objNSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantNSEEQTouchline.m_nNoOfShare = f_objNSEEQAdditionalInfo.m_nNoOfShare;

            // ISIN is a 20-byte block copy, the same as in the other overloads.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btISIN, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btISIN, 0, 20);
            f_objTickerPlantNSEEQTouchline.m_nFaceValue = f_objNSEEQAdditionalInfo.m_nFaceValue;

            // Copies 26 bytes here, so both description buffers must hold at least 26 bytes or
            // BlockCopy throws ArgumentException.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btSecurityDescr, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, 26);
            f_objTickerPlantNSEEQTouchline.m_nMarketLot = f_objNSEEQAdditionalInfo.m_nRegularLot;
            f_objTickerPlantNSEEQTouchline.m_nPriceTick = f_objNSEEQAdditionalInfo.m_nPriceTick;
            f_objTickerPlantNSEEQTouchline.m_nIssuedCapital = f_objNSEEQAdditionalInfo.m_nIssuedCapital;
            f_objTickerPlantNSEEQTouchline.m_nFreezePercent = f_objNSEEQAdditionalInfo.m_nFreezePercent;

            // The indicator header fields and record count are taken as-is from the additional
            // object.
            f_objTickerPlantNSEEQTouchline.m_nPreviousATP = f_objNSEEQAdditionalInfo.m_nPrevATP;
            f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose = f_objNSEEQAdditionalInfo.m_nPreviousToPreviousDayClose;
            f_objTickerPlantNSEEQTouchline.m_nIndicatorType = f_objNSEEQAdditionalInfo.m_nIndicatorType;
            f_objTickerPlantNSEEQTouchline.m_nFrequency = f_objNSEEQAdditionalInfo.m_nFrequency;
            f_objTickerPlantNSEEQTouchline.m_nReferenceTimeStamp = f_objNSEEQAdditionalInfo.m_nReferenceTimeStamp;
            f_objTickerPlantNSEEQTouchline.m_nNoOfRecords = f_objNSEEQAdditionalInfo.m_nNoOfRecords;

            // The 50 indicator values and types are copied; both arrays need at least 50 non-null
            // entries.
            for (int nLoopIndex = 0; nLoopIndex < 50; nLoopIndex++)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorValues;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType = f_objNSEEQAdditionalInfo.m_objTickerPlantIndicatorValues[nLoopIndex].m_nIndicatorType;
            }

            for (int nLoopIndex = 0; nLoopIndex < 19; ++nLoopIndex)
            {
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderPrice;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestBuyOrderQty;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderPrice;
                f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLoopIndex].m_nBestSellOrderQty;
            }

            // The dividend dates and per-share figures are copied here in a different order from
            // the plain overload, with the same result.
            f_objTickerPlantNSEEQTouchline.m_nDivExDate = f_objNSEEQAdditionalInfo.m_nDivExDate;
            f_objTickerPlantNSEEQTouchline.m_nDivRecordDate = f_objNSEEQAdditionalInfo.m_nDivRecordDate;
            f_objTickerPlantNSEEQTouchline.m_nDivDeclaredDate = f_objNSEEQAdditionalInfo.m_nDivDeclaredDate;
            f_objTickerPlantNSEEQTouchline.m_nLastFYDPS = f_objNSEEQAdditionalInfo.m_nLastFYDPS;
            f_objTickerPlantNSEEQTouchline.m_nLastDPS = f_objNSEEQAdditionalInfo.m_nLastDPS;

            // The next corporate-action type is a 25-byte block, followed by its date.
            System.Buffer.BlockCopy((System.Array)f_objNSEEQAdditionalInfo.m_btNextCorpType, 0, (System.Array)f_objTickerPlantNSEEQTouchline.m_btNextCorpType, 0, 25);

            f_objTickerPlantNSEEQTouchline.m_nNextCorpDate = f_objNSEEQAdditionalInfo.m_nNextCorpDate;

            // The quarterly profit, margin, sales and EPS figures are copied field by field.
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ1 = f_objNSEEQAdditionalInfo.m_nNetProfitQ1;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ2 = f_objNSEEQAdditionalInfo.m_nNetProfitQ2;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ3 = f_objNSEEQAdditionalInfo.m_nNetProfitQ3;
            f_objTickerPlantNSEEQTouchline.m_nNetProfitQ4 = f_objNSEEQAdditionalInfo.m_nNetProfitQ4;

            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ1 = f_objNSEEQAdditionalInfo.m_nPerGPMQ1;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ2 = f_objNSEEQAdditionalInfo.m_nPerGPMQ2;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ3 = f_objNSEEQAdditionalInfo.m_nPerGPMQ3;
            f_objTickerPlantNSEEQTouchline.m_nPerGPMQ4 = f_objNSEEQAdditionalInfo.m_nPerGPMQ4;

            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ1 = f_objNSEEQAdditionalInfo.m_nPerNPMQ1;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ2 = f_objNSEEQAdditionalInfo.m_nPerNPMQ2;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ3 = f_objNSEEQAdditionalInfo.m_nPerNPMQ3;
            f_objTickerPlantNSEEQTouchline.m_nPerNPMQ4 = f_objNSEEQAdditionalInfo.m_nPerNPMQ4;

            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ1 = f_objNSEEQAdditionalInfo.m_nNetSalesQ1;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ2 = f_objNSEEQAdditionalInfo.m_nNetSalesQ2;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ3 = f_objNSEEQAdditionalInfo.m_nNetSalesQ3;
            f_objTickerPlantNSEEQTouchline.m_nNetSalesQ4 = f_objNSEEQAdditionalInfo.m_nNetSalesQ4;

            f_objTickerPlantNSEEQTouchline.m_nEPSQ1 = f_objNSEEQAdditionalInfo.m_nEPSQ1;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ2 = f_objNSEEQAdditionalInfo.m_nEPSQ2;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ3 = f_objNSEEQAdditionalInfo.m_nEPSQ3;
            f_objTickerPlantNSEEQTouchline.m_nEPSQ4 = f_objNSEEQAdditionalInfo.m_nEPSQ4;

            // The shareholding-pattern percentages pass through unchanged.
            f_objTickerPlantNSEEQTouchline.m_nPerSHPPromoter = f_objNSEEQAdditionalInfo.m_nPerSHPPromoter;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPInstitutions = f_objNSEEQAdditionalInfo.m_nPerSHPInstitutions;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPMF = f_objNSEEQAdditionalInfo.m_nPerSHPMF;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPInsurance = f_objNSEEQAdditionalInfo.m_nPerSHPInsurance;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPGOI = f_objNSEEQAdditionalInfo.m_nPerSHPGOI;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPFII = f_objNSEEQAdditionalInfo.m_nPerSHPFII;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPIndividual = f_objNSEEQAdditionalInfo.m_nPerSHPIndividual;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPCorporates = f_objNSEEQAdditionalInfo.m_nPerSHPCorporates;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPNRIOCB = f_objNSEEQAdditionalInfo.m_nPerSHPNRIOCB;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPFDI = f_objNSEEQAdditionalInfo.m_nPerSHPFDI;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPCustodians = f_objNSEEQAdditionalInfo.m_nPerSHPCustodians;
            f_objTickerPlantNSEEQTouchline.m_nPerSHPOther = f_objNSEEQAdditionalInfo.m_nPerSHPOther;

            f_objTickerPlantNSEEQTouchline.m_nDivPayDate = f_objNSEEQAdditionalInfo.m_nDivPayDate;

            // A zero week open in the additional data falls back to today's opening price.
            // Example: stored 0 and today's open 312 gives 312; stored 305 keeps 305 whatever
            // today's open is.
            if (f_objNSEEQAdditionalInfo.m_nCalnWkOpenPrice != 0)
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice = f_objNSEEQAdditionalInfo.m_nCalnWkOpenPrice;
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            }
            // The week high uses the target's existing OHLC, with the same non-zero-and-lower
            // replacement rule as elsewhere.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice = f_objNSEEQAdditionalInfo.m_nCalnWkHighPrice;
            }
            // The week low is replaced by today's low only when the stored week low is non-zero
            // and higher.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice = f_objNSEEQAdditionalInfo.m_nCalnWkLowPrice;
            }

            // The week close has no fallback; a zero stays zero.
            f_objTickerPlantNSEEQTouchline.m_nCalnWkClosePrice = f_objNSEEQAdditionalInfo.m_nCalnWkClosePrice;

            // Same open fallback as the week: a zero month open takes today's opening price from
            // the target's OHLC.
            if (f_objNSEEQAdditionalInfo.m_nMonthOpenPrice != 0)
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice = f_objNSEEQAdditionalInfo.m_nMonthOpenPrice;
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            }

            // The month close is copied straight through with no fallback.
            f_objTickerPlantNSEEQTouchline.m_nMonthClosePrice = f_objNSEEQAdditionalInfo.m_nMonthClosePrice;
            // The month high is raised to today's high only when a stored month high exists and is
            // lower.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nMonthHighPrice != 0 && f_objNSEEQAdditionalInfo.m_nMonthHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objNSEEQAdditionalInfo.m_nMonthHighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice = f_objNSEEQAdditionalInfo.m_nMonthHighPrice;
            }
            // The month low drops to today's low only when a stored month low exists and is higher
            // than today's positive low.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objNSEEQAdditionalInfo.m_nMonthLowPrice != 0 && f_objNSEEQAdditionalInfo.m_nMonthLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objNSEEQAdditionalInfo.m_nMonthLowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice = f_objNSEEQAdditionalInfo.m_nMonthLowPrice;
            }

            // The rolling sums and variance rate come from the additional data, as in the plain
            // overload.
            f_objTickerPlantNSEEQTouchline.m_nSumOf19Days = f_objNSEEQAdditionalInfo.m_nSumOf19Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf49Days = f_objNSEEQAdditionalInfo.m_nSumOf49Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf99Days = f_objNSEEQAdditionalInfo.m_nSumOf99Days;
            f_objTickerPlantNSEEQTouchline.m_nSumOf199Days = f_objNSEEQAdditionalInfo.m_nSumOf199Days;
            f_objTickerPlantNSEEQTouchline.m_nVarRates = f_objNSEEQAdditionalInfo.m_nVarRates;

            // The previous-period extremes and the volume average are copied last and are not
            // compared with today.
            f_objTickerPlantNSEEQTouchline.m_nPrevWeekHighPrice = f_objNSEEQAdditionalInfo.m_nPrevWeekHighPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevWeekLowPrice = f_objNSEEQAdditionalInfo.m_nPrevWeekLowPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevMonthHighPrice = f_objNSEEQAdditionalInfo.m_nPrevMonthHighPrice;
            f_objTickerPlantNSEEQTouchline.m_nPrevMonthLowPrice = f_objNSEEQAdditionalInfo.m_nPrevMonthLowPrice;
            f_objTickerPlantNSEEQTouchline.m_nAverageVolumeDays4 = f_objNSEEQAdditionalInfo.m_nAverageVolumeDays4;
            // Returns 0 even when the initial lookup failed. A missing stored snapshot is not an
            // error for this overload.
            return 0;
        }

        /// <summary>
        /// Stores a copy of the touchline under its segment, instrument type and FTCode. An
        /// existing CNSEEQTouchlineDetail is updated in place; otherwise a new one is created,
        /// updated and added. Series and market type are not part of the key, so they are handled
        /// inside the detail object.
        /// </summary>
        public short AddOrUpdateNSEEQTouchlineInfo(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            // Filled by CreateKey through the ref parameter before it is used.
            string strKey = "";

            // The key uses the object's own header segment and instrument type.
            // GetNSEEQTouchlineInfo and DeleteNSEEQTouchlineInfo build theirs from fixed values
            // instead, so an object stored with another segment or instrument type cannot be found
            // by those two methods.
            if (-1 == CreateKey(f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                    f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                    f_objTickerPlantNSEEQTouchline.m_nFTCode,
                    ref strKey))
            {
                // The log call takes a file tag, a method tag, a message and a numeric level.
                CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " AddOrUpdateNSEEQTouchlineInfo()", " CreateKey() Failed.",
                                    10);
                return -1;
            }
            // Checking first avoids Hashtable.Add, which throws ArgumentException on a duplicate
            // key.
            if (1 == IsKeyExist(strKey))
            {
                // The stored detail object is updated in place, so no reinsert is needed.
                CNSEEQTouchlineDetail objNSEEQTouchlineDetail = (CNSEEQTouchlineDetail)m_objNSEEQTouchlineInfoHashtable[strKey];
                if (null != objNSEEQTouchlineDetail)
                {
                    // All merging for an existing key happens inside the detail object.
                    objNSEEQTouchlineDetail.UpdateNSEEQTouchlineDetail(f_objTickerPlantNSEEQTouchline);
                }
            }
            else
            {
                // A new detail is filled before it goes into the table, so readers never see an
                // empty entry for a new key.
                CNSEEQTouchlineDetail objNSEEQTouchlineDetail = new CNSEEQTouchlineDetail();
                if (null != objNSEEQTouchlineDetail)
                {
                    objNSEEQTouchlineDetail.UpdateNSEEQTouchlineDetail(f_objTickerPlantNSEEQTouchline);
                    // The Add is reached only when IsKeyExist returned 0 just above.
                    m_objNSEEQTouchlineInfoHashtable.Add(strKey, objNSEEQTouchlineDetail);
                }
            }
            // Returns 0 on both the update and insert paths.
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type and FTCode with '|' into the table key. It returns 0 on
        /// every call as written, and the result comes back through the ref parameter.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                    int f_nInstrumentType,
                                    int f_nFTCode,
                                    ref string f_strNSEEQTouchlineKey)
        {
            // Example: segment 4, instrument type 1 and FTCode 2885 give "4|1|2885". The separator
            // keeps 4,12,3 and 41,2,3 from producing the same key.
            f_strNSEEQTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is in the table and 0 otherwise, to fit the class's short-code
        /// style.
        /// </summary>
        private short IsKeyExist(string f_strNSEEQTouchlineKey)
        {
            if (false == m_objNSEEQTouchlineInfoHashtable.ContainsKey(f_strNSEEQTouchlineKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Calls CleanUp on every stored detail, then empties the table. Afterwards any lookup
        /// returns -1 until new entries are added.
        /// </summary>
        public short Cleanup()
        {
            // Each detail must be cleaned up before Clear, since Clear drops the only references
            // this class holds.
            System.Collections.IDictionaryEnumerator objDictionaryEnumerator = m_objNSEEQTouchlineInfoHashtable.GetEnumerator();
            while (objDictionaryEnumerator.MoveNext())
            {
                CNSEEQTouchlineDetail objNSEEQTouchlineDetail = (CNSEEQTouchlineDetail)objDictionaryEnumerator.Value;
                // Clearing is left until after the loop, because changing a Hashtable while
                // enumerating it throws InvalidOperationException.
                objNSEEQTouchlineDetail.CleanUp();
            }
            // Removes all keys and leaves the table ready for reuse.
            m_objNSEEQTouchlineInfoHashtable.Clear();

            return 0;
        }

        /// <summary>
        /// Copies the stored snapshot for an FTCode, series and market type into the caller's
        /// object. It returns -1 when the key is absent or the detail lookup fails, and 0
        /// otherwise. If the key maps to a null value, it returns 0 without filling the target.
        /// </summary>
        public short GetNSEEQTouchlineInfo(int f_nFTCode,
                                            byte[] f_btSeries,
                                            byte   f_btMarketType,
                                            CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            string strKey = "";
            CNSEEQTouchlineDetail objNSEEQTouchlineDetail = new CNSEEQTouchlineDetail();

            // The segment and instrument type are fixed at 4 and 1, so this finds only entries
            // stored under "4|1|FTCode". Example: FTCode 2885 looks up "4|1|2885".
            if (-1 == CreateKey(4,
                                1,
                                f_nFTCode,
                                ref strKey))
            {
                CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " GetNSEEQTouchlineInfo()", " CreateKey() Failed.",
                                10);
                return -1;
            }
            // When the key is absent, the caller's object is left untouched and -1 comes back.
            if (1 == IsKeyExist(strKey))
            {
                objNSEEQTouchlineDetail = (CNSEEQTouchlineDetail)m_objNSEEQTouchlineInfoHashtable[strKey];
                if (null != objNSEEQTouchlineDetail)
                {
                    // Series and market type are resolved inside the detail object, which does the
                    // actual copy into the caller's object.
                    if (-1 == objNSEEQTouchlineDetail.GetNSEEQTouchlineDetail(f_nFTCode,
                                                                            f_btSeries,
                                                                            f_btMarketType,
                                                                            f_objTickerPlantNSEEQTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A missing key is reported as failure without writing to the error log.
                return -1;
            }
            // Success means the detail object copied the snapshot into the caller's object.
            return 0;
        }

        /// <summary>
        /// Wraps AddOrUpdateNSEEQTouchlineInfo and logs when it returns -1, so a caller can use the
        /// same method whether or not the entry exists.
        /// </summary>
        public short UpdateNSEEQTouchlineInfo(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            if (-1 == AddOrUpdateNSEEQTouchlineInfo(f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineInfo()", " AddOrUpdateNSEEQTouchlineInfo() Failed.",
                                    10);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one series and market-type entry from the detail under "4|1|FTCode". The outer
        /// key is dropped only when the detail reports no entries left. It returns -1 when the key
        /// is absent or the inner delete fails.
        /// </summary>
        public short DeleteNSEEQTouchlineInfo(int f_nFTCode,
                                                byte[] f_btSeries,
                                                byte f_btMarketType)
        {
            string strKey = "";
            CNSEEQTouchlineDetail objNSEEQTouchlineDetail = new CNSEEQTouchlineDetail();

            // Uses the same fixed 4 and 1 as GetNSEEQTouchlineInfo, so it can delete only what
            // that method can find.
            if (-1 == CreateKey(4,
                                1,
                                f_nFTCode,
                                ref strKey))
            {
                CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " DeleteNSEEQTouchlineInfo()", " CreateKey() Failed.",
                                10);
                return -1;
            }
            if (1 == IsKeyExist(strKey))
            {
                objNSEEQTouchlineDetail = (CNSEEQTouchlineDetail)m_objNSEEQTouchlineInfoHashtable[strKey];
                if (null != objNSEEQTouchlineDetail)
                {
                    // On an inner failure the method returns at once and the outer entry stays.
                    if (-1 == objNSEEQTouchlineDetail.DeleteNSEEQouchlineDetail(f_nFTCode, 
                                                                                f_btSeries, 
                                                                                f_btMarketType))
                    {
                        return -1;
                    }
                    // Other series or market types for the same FTCode keep the outer entry alive;
                    // only an empty detail is removed.
                    if (0 == objNSEEQTouchlineDetail.GetDetailHashCount())
                    {
                        // Removing the key here is safe because no enumeration of the table is in
                        // progress.
                        m_objNSEEQTouchlineInfoHashtable.Remove(strKey);
                    }
                }
            }
            else
            {
                // Deleting an absent key is reported as -1 rather than treated as done.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Calls CleanUp on every stored detail but, unlike Cleanup, leaves all keys and detail
        /// objects in the table.
        /// </summary>
        public short CleanUp()
        {
            CNSEEQTouchlineDetail objNSEEQTouchlineDetail;
            System.Collections.IDictionaryEnumerator objDictionaryEnumerator = m_objNSEEQTouchlineInfoHashtable.GetEnumerator();
            while (objDictionaryEnumerator.MoveNext())
            {
                objNSEEQTouchlineDetail = (CNSEEQTouchlineDetail)objDictionaryEnumerator.Value;
                objNSEEQTouchlineDetail.CleanUp();
            }
            // Returns 0 with the table still populated; the entries now hold whatever state their
            // own CleanUp leaves.
            return 0;
        }
    }
}
