/*
 * Copies feed messages into one display record: NCX and NSECOM FAO open interest, the CCIL CBLO,
 * REPO, FOREX spot and CALL touchlines, and the Tullett FOREX and MM touchlines. Each CopyFrom
 * overload copies the message header, moves rates into this record's fields, picks a price
 * multiplier, builds a readable symbol string into m_btSymbolInfo and sets m_nMsgType to 1. An
 * overload writes only the fields its message carries, so every other field keeps whatever an
 * earlier call on the same instance left there. The open-interest overloads rely on this, since
 * they read close and previous-close rates they never set.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSECOM;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Tullett;
using TickerPlant_USE;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Fills the record from an NCX open-interest message. It also builds a label of symbol,
        /// expiry date, strike and option right for display.
        /// </summary>
        public void CopyFrom(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterest)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCXFAOOpenInterest.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantNCXFAOOpenInterest.m_nFTCode;
            // Fixed-width byte copies of 7, 3 and 11 bytes. Buffer.BlockCopy throws
            // ArgumentException if either array is shorter than the count, so the source and
            // destination arrays must be at least these sizes.
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterest.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objTickerPlantNCXFAOOpenInterest.m_btMarketType;
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterest.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNCXFAOOpenInterest.m_btSymbol, 0, m_btSymbol, 0, 11);
            m_nExpiryDate = f_objTickerPlantNCXFAOOpenInterest.m_nExpiryDate;
            // Contract expiry mirrors the raw expiry value, so both fields hold the same seconds
            // count.
            m_nContractExpiry = m_nExpiryDate;
            // The feed strike is in hundredths. For example, 1234567 / 100.0 gives 12345.67,
            // rounded to two decimals.
            m_nStrikePrice = Math.Round((f_objTickerPlantNCXFAOOpenInterest.m_nStrikePrice / 100.0), 2);
            // A fixed multiplier, not read from the message, unlike the CCIL touchline overloads.
            m_nPriceMultiplier = 0.0001;
            // m_nCloseRate and m_nPreviousCloseRate are not set in this method, so the result
            // depends on values from an earlier call on this instance. The zero check avoids
            // dividing by zero, and the old percentage is kept when previous close is 0. The
            // result is a percentage scaled by 100: close 10500 with previous close 10000 gives
            // 500 / 10000 * 100 * 100 = 500, meaning 5.00%.
            if (m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = (int)((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate * 100 * 100);
            }
            string l_btSymbolInfo = "";
            string l_strRight = "";
            string l_strStrikePrice = "";
            // Expiry dates in the message are seconds counted from midnight on 1 Jan 1980.
            System.DateTime l_dtmBase = new System.DateTime(1980, 1, 1);

            // An option type of "XX" leaves the right empty. Any other trimmed value, such as a
            // call or put code, is appended as is.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCXFAOOpenInterest.m_btOptionType) != "XX")
            {
                l_strRight = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCXFAOOpenInterest.m_btOptionType);
            }
            // A zero strike leaves the strike text empty. The label then has two adjacent spaces
            // where the strike would go.
            if (m_nStrikePrice != 0)
            {
                double l_nStrikePrice = Math.Round((f_objTickerPlantNCXFAOOpenInterest.m_nStrikePrice / 100.0), 2);
                l_strStrikePrice = l_nStrikePrice.ToString("0.00");
            }
            // Label format: symbol, space, expiry as ddMMMyyyy in upper case, space, strike with
            // two decimals, space, right. For example, an expiry of 86400 seconds becomes
            // "02JAN1980". A zero strike with option type "XX" gives "SYM 02JAN1980  " with
            // trailing spaces.
            l_btSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCXFAOOpenInterest.m_btSymbol) + " " + l_dtmBase.AddSeconds(f_objTickerPlantNCXFAOOpenInterest.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePrice + " " + l_strRight;

            // GetBytes allocates a new array sized to the label. m_btSymbolInfo is replaced, not
            // overwritten in place.
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_btSymbolInfo);
            m_nMsgType = 1;
            m_nOpenInterest = f_objTickerPlantNCXFAOOpenInterest.m_nOpenInterest;
        }

        /// <summary>
        /// Same mapping as the NCX open-interest overload, applied to the NSECOM message type. It
        /// builds an identical label and reads close and previous-close rates left by earlier
        /// calls.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterest)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSECOMFAOOpenInterest.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantNSECOMFAOOpenInterest.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterest.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objTickerPlantNSECOMFAOOpenInterest.m_btMarketType;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterest.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOOpenInterest.m_btSymbol, 0, m_btSymbol, 0, 11);
            // Expiry is again seconds from 1 Jan 1980. It is decoded that way when building the
            // label below.
            m_nExpiryDate = f_objTickerPlantNSECOMFAOOpenInterest.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            m_nStrikePrice = Math.Round((f_objTickerPlantNSECOMFAOOpenInterest.m_nStrikePrice / 100.0), 2); ;
            // Percentage scaled by 100, computed only when a previous close is already stored on
            // this instance.
            if (m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = (int)((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate * 100 * 100);
            }
            string l_btSymbolInfo = "";
            string l_strRight = "";
            string l_strStrikePrice = "";
            // Base date for converting the seconds-based expiry into a calendar date for the
            // label.
            System.DateTime l_dtmBase = new System.DateTime(1980, 1, 1);

            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSECOMFAOOpenInterest.m_btOptionType) != "XX")
            {
                l_strRight = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSECOMFAOOpenInterest.m_btOptionType);
            }
            if (m_nStrikePrice != 0)
            {
                double l_nStrikePrice = Math.Round((f_objTickerPlantNSECOMFAOOpenInterest.m_nStrikePrice / 100.0), 2);
                l_strStrikePrice = l_nStrikePrice.ToString("0.00");
            }
            // A zero strike or an "XX" option type leaves empty slots in the label, separated by
            // single spaces.
            l_btSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSECOMFAOOpenInterest.m_btSymbol) + " " + l_dtmBase.AddSeconds(f_objTickerPlantNSECOMFAOOpenInterest.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePrice + " " + l_strRight;

            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_btSymbolInfo);
            // Unlike the NCX overload, m_nPriceMultiplier is not set here, so it keeps its
            // previous value.
            m_nMsgType = 1;
            m_nOpenInterest = f_objTickerPlantNSECOMFAOOpenInterest.m_nOpenInterest;
        }


        /// <summary>
        /// Fills the record from a CCIL CBLO touchline. It takes yield-based OHLC, last trade,
        /// totals and the five-level borrow/lend book, and labels the record with the CBLO ID
        /// alone.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader);
            // Convert.ToInt32 throws OverflowException for numeric values outside the int range
            // instead of wrapping. Every converted field here must therefore fit in 32 bits.
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate);
            // After this assignment the record references the source's array itself. The following
            // BlockCopy copies that array onto itself, and later changes to either object's array
            // are seen by both. The same applies to m_btCBLOID and m_btSettlementIndicator below.
            m_btBookIndicator = f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator;
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            m_btCBLOID = f_objTickerPlantCCILCBLOTouchline.m_btCBLOID;
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btCBLOID, 0, m_btCBLOID, 0, 12);
            // The CCIL market type goes into its own 5-byte field, leaving the single-byte
            // m_btMarketType of other feeds untouched.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btMarketType, 0, m_btMarketTypes_CCIL, 0, 5);
            m_btSettlementIndicator = f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator;
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            m_nFTCode = f_objTickerPlantCCILCBLOTouchline.m_nFTCode;
            m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            // A zero multiplier in the message is replaced by 0.0001. This keeps a nonzero scale
            // for turning the integer rates into display values.
            if (f_objTickerPlantCCILCBLOTouchline.PriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILCBLOTouchline.PriceMultiplier;
            }
            m_nLastTradedTimeStamp = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradedTimeStamp);
            // For CBLO the last traded yield rate stands in for the last trade price and rate, so
            // all three fields hold the same number.
            m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            m_nLastTradedQty = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity);
            m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            // Previous close yield is taken from today's OHLC close, not from a previous-day
            // field. CBLO messages carry no previous-day values in this mapping.
            m_nPreviousCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            // Borrow totals map onto the buy side and lend totals onto the sell side. The borrow
            // quantity lands in m_nTotalBorrowQty, not a buy-quantity field.
            m_nTotalBuyCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowCount);
            m_nTotalBorrowQty = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowQuantity);
            m_nTotalSellCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalLendCount);
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalLendQuantity);
            m_nTotalTradedCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount);
            m_nTotalTradedValue = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedValue);
            m_nTotalTradeQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity);
            m_nTradeSeqNo = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTradeSeqNumber);
            // Assigned without conversion, unlike m_nTotalTradeQuantity two lines above, which
            // goes through Convert.ToInt32.
            m_nTradedVolume_CCIL = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity;
            m_nWeightedAvgYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate);
            // Net change is reset to zero on every CBLO update, since this message supplies none.
            m_nNetChange = 0;
            m_nCCILNetChange = 0;
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, m_btLendBorrowIndicator, 0, 5);

            // Walks exactly five depth levels. Both the source best-five array and
            // m_objBestBuySell must have at least five entries, or indexing throws. Borrow maps to
            // buy and lend to sell, in the CCIL-specific quantity fields.
            for (int l_nLoop = 0; l_nLoop < 5; l_nLoop++)
            {
                m_nBestBorrowCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestBorrowCount);
                m_objBestBuySell[l_nLoop].m_nBuyQty_CCIL = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestBorrowOrderQuantity);
                m_objBestBuySell[l_nLoop].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestBorrowYieldRate);
                m_nBestLendCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestLendCount);
                m_objBestBuySell[l_nLoop].m_nSellQty_CCIL = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestLendOrderQuantity);
                m_objBestBuySell[l_nLoop].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nLoop].m_nBestLendYieldRate); ;
            }
            // The top level's quantities are also copied into the generic buy/sell quantity
            // fields. Views that read only those fields still show the best borrow and lend
            // quantity.
            m_objBestBuySell[0].m_nBuyQty = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[0].m_nBestBorrowOrderQuantity);
            m_objBestBuySell[0].m_nSellQty = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[0].m_nBestLendOrderQuantity);

            string l_strInfo = "";
            // The ID is trimmed from the record's array, which after the assignment above is the
            // source's array.
            string l_btCBLOID = CCommonFunctions.RemoveTrailingNullChar(m_btCBLOID);
            string l_btSettlementIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator);
            if (l_btSettlementIndicator == "T0XX")
            {
                l_btSettlementIndicator = "T+0";
            }
            // The symbol label is just the trimmed CBLO ID.
            l_strInfo = l_btCBLOID;
            m_nMsgType = 1;
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_strInfo);
        }


        /// <summary>
        /// Fills the record from a CCIL REPO touchline. It takes OHLC yields, impact costs, last
        /// and previous-day figures, and labels the record with the trimmed CCIL symbol.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate);
            m_nBorrowingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nBorrowingImpactCost);
            m_nLandingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLandingImpactCost);
            m_nFTCode = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nFTCode);
            // A zero multiplier falls back to 0.0001, as in the other CCIL overloads.
            if (f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier;
            }
            m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate);
            // Copied without Convert.ToInt32, so the source value must already fit the target
            // field's type.
            m_nLastTradedTimeStamp = f_objTickerPlantCCILREPOTouchline.m_nLastTradeTimeStamp;         
            m_nLastYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate);
            // The same net change is stored twice: once as sent, and once widened to Int64 in
            // m_nNetChange for the generic display.
            m_nCCILNetChange = f_objTickerPlantCCILREPOTouchline.m_nNetChange;
            m_nNetChange = Convert.ToInt64(f_objTickerPlantCCILREPOTouchline.m_nNetChange);
            m_nPreviousDayCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            // Previous close is filled from the previous-day close yield. This gives later
            // percentage-change logic that reads m_nPreviousCloseRate a value for REPO.
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            m_nLastTradePrice = f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate;
            // Last trade rate is derived from the last trade price just set, so both carry the
            // last yield rate.
            m_nLastTradeRate = Convert.ToInt32(m_nLastTradePrice);
            m_nPreviousDayVolume = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayVolume);
            m_nPreviousDayWeightAverageYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate);
            m_nTradedVolume_CCIL = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nVolume);
            m_nWeightedAvgYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate);
            string l_strInfo = "";

            // The record takes the source's symbol array by reference, so the BlockCopy that
            // follows copies the array onto itself.
            m_btCCILSymbol = f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol;
            Buffer.BlockCopy(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);
            string l_btCCILInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol);
            l_strInfo = l_btCCILInstrument;
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_strInfo);
            // Total trade quantity mirrors the volume, so REPO volume appears in both the
            // CCIL-specific and the generic fields.
            m_nTotalTradeQuantity = f_objTickerPlantCCILREPOTouchline.m_nVolume;
            m_nMsgType = 1;
        }

        /// <summary>
        /// Fills the record from a CCIL FOREX spot touchline. It copies the identifying byte
        /// arrays, OHLC prices, last and previous close, settlement date and multipliers, and
        /// labels the record with the trimmed composite symbol.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode;
            // These four byte arrays are shared with the source message by reference, not copied.
            // Changes to the message's arrays show through in this record.
            m_btSource = f_objTickerPlantCCILFOREXSpotTouchline.m_btSource;
            m_btTradeType = f_objTickerPlantCCILFOREXSpotTouchline.m_btTradeType;
            m_btExchangeSymbol = f_objTickerPlantCCILFOREXSpotTouchline.m_btExchangeSymbol;
            m_btCompositeSymbol = f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol;
            m_nCCILTradeSeqNumber = f_objTickerPlantCCILFOREXSpotTouchline.m_nTradeSeqNumber;

            // Spot OHLC prices are assigned directly, without the int conversion used for the
            // yield-based CCIL feeds.
            m_nOpenRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nOpenPrice;
            m_nCloseRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nClosePrice;
            m_nHighRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nLowPrice;

            m_nLastTradePrice = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradePrice;
            // Last trade rate is the int conversion of the last trade price. A price outside the
            // int range throws OverflowException.
            m_nLastTradeRate = Convert.ToInt32(m_nLastTradePrice);

            m_nPreviousCloseRate = f_objTickerPlantCCILFOREXSpotTouchline.m_nPreviousClosePrice;
            m_nSettlementDate = f_objTickerPlantCCILFOREXSpotTouchline.m_nSettlementDate;

            // A zero multiplier falls back to 0.0001. Any other value is used as sent.
            if (f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier;
            }
            // The conversion multiplier is copied as is, with no default for zero.
            m_nConversionMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nConversionMultiplier;
            m_nLastTradedTime = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradedTime;

            m_nMsgType = 1;
            string l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol);
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_strCompositeSymbol);
        }


        /// <summary>
        /// Fills the record from a CCIL CALL touchline. The mapping follows the REPO overload: OHLC
        /// yields, impact costs, last yield, net change, previous-day figures and a label from the
        /// trimmed CCIL symbol.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate);
            m_nFTCode = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nFTCode);
            // A zero multiplier is replaced by 0.0001 so rates can still be scaled.
            if (f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier;
            }
            m_nLastTradedYieldRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate);
            // Last yield rate feeds last traded yield, last trade price, last trade rate and
            // m_nLastYieldRate. Only some of these go through Convert.ToInt32.
            m_nLastTradePrice = f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate;
            m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate);
            m_nLandingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nLandingImpactCost;
            m_nBorrowingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nBorrowingImpactCost;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILCALLTouchline.m_nLastTradeTimeStamp;
            m_nLastYieldRate = f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate;
            // Net change kept as sent and also widened to Int64 for the generic net-change field.
            m_nCCILNetChange = f_objTickerPlantCCILCALLTouchline.m_nNetChange;
            m_nNetChange = Convert.ToInt64(f_objTickerPlantCCILCALLTouchline.m_nNetChange);
            m_nPreviousDayCloseYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate;
            m_nPreviousDayVolume = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayVolume;
            m_nPreviousDayWeightAverageYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate;
            // Previous close comes from the previous-day close yield, as on the repo touchline.
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate);
            m_nTradedVolume_CCIL = f_objTickerPlantCCILCALLTouchline.m_nVolume;
            m_nWeightedAvgYieldRate = f_objTickerPlantCCILCALLTouchline.m_nWeightAverageYieldRate;
            // Volume is written to both the CCIL volume and the generic total trade quantity.
            m_nTotalTradeQuantity = f_objTickerPlantCCILCALLTouchline.m_nVolume;
            // Copies 5 bytes into the record's existing symbol array. Unlike the REPO overload,
            // the record keeps its own array here rather than sharing the source's.
            Buffer.BlockCopy(f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);
            string l_strInfo = "";
            string l_btCCILInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol);
            l_strInfo = l_btCCILInstrument;
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_strInfo);
            m_nMsgType = 1;
        }


        /// <summary>
        /// Fills the record from a Tullett FOREX touchline. It takes bid/ask into best level 0,
        /// OHLC, contributor and location codes, computes net change, sets the instrument to "FWD"
        /// and copies the raw description bytes as the label.
        /// </summary>
        public void CopyFrom(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader);
            m_nCityCode = f_objTickerPlantTullettFOREXTouchline.m_nCityCode;
            // Only level 0 of the best buy/sell book is set. Bid maps to buy and ask to sell, and
            // the other levels keep earlier values.
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantTullettFOREXTouchline.m_nBidRate;;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantTullettFOREXTouchline.m_nAskRate;
            m_nContributorCode = f_objTickerPlantTullettFOREXTouchline.m_nContributorCode;
            m_nFTCode = f_objTickerPlantTullettFOREXTouchline.m_nFTCode;
            // Tullett sends no separate last trade, so the OHLC close serves as the last trade
            // rate.
            m_nLastTradeRate = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nLastTradedTime = f_objTickerPlantTullettFOREXTouchline.m_nLastTradedTime;
            m_nPreviousCloseRate = f_objTickerPlantTullettFOREXTouchline.m_nPreviousCloseRate;
            // Tullett sends the multiplier as a power of ten. For example, 4 gives 1 / 10^4 =
            // 0.0001, and 0 gives 1.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantTullettFOREXTouchline.m_nPriceMultiplier);
            m_nRegionCode = f_objTickerPlantTullettFOREXTouchline.m_nRegionCode;
            m_nOpenRate = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            // Net change is computed only when both close and previous close are nonzero.
            // Otherwise it and the percentage keep earlier values. Unlike the open-interest
            // percentage this is not scaled by 100, and the int cast truncates: close 10550 with
            // previous close 10000 gives 5.5, stored as 5.
            if (f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0 && f_objTickerPlantTullettFOREXTouchline.m_nPreviousCloseRate != 0)
            {
                m_nNetChange = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objTickerPlantTullettFOREXTouchline.m_nPreviousCloseRate;
                m_nPercentNetChange = (int)((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate * 100);
            }
            // The instrument is set to a new 3-byte "FWD" array on every call, replacing any
            // earlier array.
            m_btInstrument = ASCIIEncoding.ASCII.GetBytes("FWD");
            Buffer.BlockCopy(f_objTickerPlantTullettFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            // Copies 101 raw description bytes straight into the existing m_btSymbolInfo, trailing
            // nulls included. That array must hold at least 101 bytes, or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantTullettFOREXTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 101);
            m_nMsgType = 1;
        }
        /// <summary>
        /// Fills the record from a Tullett MM touchline with the same mapping as the Tullett FOREX
        /// overload. The label differs: the description is trimmed and re-encoded rather than
        /// block-copied.
        /// </summary>
        public void CopyFrom(CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader);
            m_nCityCode = f_objTickerPlantTullettMMTouchline.m_nCityCode;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantTullettMMTouchline.m_nBidRate;;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantTullettMMTouchline.m_nAskRate;
            m_nContributorCode = f_objTickerPlantTullettMMTouchline.m_nContributorCode;
            m_nFTCode = f_objTickerPlantTullettMMTouchline.m_nFTCode;
            m_nLastTradeRate = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nLastTradedTime = f_objTickerPlantTullettMMTouchline.m_nLastTradedTime;
            m_nPreviousCloseRate = f_objTickerPlantTullettMMTouchline.m_nPreviousCloseRate;
            // The multiplier is again an exponent of ten. For example, 2 yields 0.01.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantTullettMMTouchline.m_nPriceMultiplier);
            m_nRegionCode = f_objTickerPlantTullettMMTouchline.m_nRegionCode;
            m_nOpenRate = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            // Both rates must be nonzero before net change and the truncated whole-number
            // percentage are recomputed.
            if (f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0 && f_objTickerPlantTullettMMTouchline.m_nPreviousCloseRate != 0)
            {
                m_nNetChange = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objTickerPlantTullettMMTouchline.m_nPreviousCloseRate;
                m_nPercentNetChange = (int)((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate * 100);
            }
            // MM records are also tagged with instrument "FWD".
            m_btInstrument = ASCIIEncoding.ASCII.GetBytes("FWD");
            Buffer.BlockCopy(f_objTickerPlantTullettMMTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);

            // The description is trimmed of trailing nulls and re-encoded, so m_btSymbolInfo gets
            // a fresh array sized to the text. The FOREX overload instead copies a fixed 101
            // bytes.
            string l_btSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTullettMMTouchline.m_btDescription);
            m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(l_btSymbolInfo);
            m_nMsgType = 1;
        }
    }
}
