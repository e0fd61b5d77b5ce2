/*
 * Fills this UI market-depth record from one of four exchange messages, with one CopyFrom overload
 * per message type: DGCX, GBOT and BFX touchlines and a BCX market picture. Each overload copies
 * the message header, open/high/low/close rates, totals and five best bid and ask levels into the
 * class's shared fields, then builds an ASCII label in m_btSymbolInfo. The DGCX, GBOT and BFX
 * overloads turn the feed's decimal exponent into a multiplier of 1/10^n and compute a two-decimal
 * percentage change, while BCX uses a fixed multiplier and no percentage. Fields an overload does
 * not assign keep the values from any earlier call on the same instance. The fixed-length byte
 * copies need the destination arrays and header object to exist before any overload runs.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;

namespace TickerPlant_UI
{
    internal partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Copies a DGCX touchline into this record: scalar fields first, then the five depth
        /// levels, then a display label. The label code reads m_nStrikePrice after it has been
        /// copied from the message, so that copy must stay ahead of the label code.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXFNOTouchline)
        {
            //CMDInfo
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantDGCXFNOTouchline.m_nFTCode;	// Touchline/depth/all
            //OHLCinDGCXFNOTLModel
            m_nHighRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_nOpenRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            m_nLowRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            // Last trade rate is taken from the OHLC close, while the net change below uses the
            // message's LTP, so the two can differ.
            m_nLastTradeRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objTickerPlantDGCXFNOTouchline.m_nPCP;
            //contract structure
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btSymbol, 0, m_btSymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingUniqueIdentifier, 0, m_btUnderlyingUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            // The unique identifier goes into the DGCX-specific field rather than a field shared
            // with the other feeds.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier_DGCX, 0, 65);
            m_nContractExpiry = f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate;
            // Totals are cast to long here; the GBOT and BFX overloads assign them without a cast.
            m_nTotalBuyQty = (long)f_objTickerPlantDGCXFNOTouchline.m_nTotalBidQty;
            // The message carries a decimal exponent, and the stored value is 1/10^n: n = 2 gives
            // 0.01 and n = 0 gives 1.
            m_nPriceMultiplier = (1 / (Math.Pow(10, f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier)));

            // A zero additional exponent falls back to the main exponent, so the additional
            // multiplier is 1 only when both exponents are zero.
            if (f_objTickerPlantDGCXFNOTouchline.m_nAdditionalPriceMultiplier != 0)
            {
                m_nAdditionalPriceMultiplier = (1 / (Math.Pow(10, f_objTickerPlantDGCXFNOTouchline.m_nAdditionalPriceMultiplier)));
            }
            else
            {
                m_nAdditionalPriceMultiplier = (1 / (Math.Pow(10, f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier)));
            }
            m_nTotalSellQty = (long)f_objTickerPlantDGCXFNOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantDGCXFNOTouchline.m_nNumberOfTrades;
            m_nStrikePrice = f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice;
            // Both average fields receive the same ATP value from this feed.
            m_nWeightedAverage = f_objTickerPlantDGCXFNOTouchline.m_nATP;
            m_nWeighttedAverageTradePrice = f_objTickerPlantDGCXFNOTouchline.m_nATP;
            m_nTradedValue = (long)f_objTickerPlantDGCXFNOTouchline.m_nValue;
            m_nOpenIntrest = f_objTickerPlantDGCXFNOTouchline.m_nOI;
            m_nPrevOI = f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenInterest;										//from DGCX response
            m_nTradedVolume = f_objTickerPlantDGCXFNOTouchline.m_nTTQ;
            // Net change is LTP minus previous close in the feed's raw integer units, e.g. 10250 -
            // 10000 = 250.
            m_nNetChange = f_objTickerPlantDGCXFNOTouchline.m_nLTP - f_objTickerPlantDGCXFNOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantDGCXFNOTouchline.m_nLTQ;

            // Scaled by 100 twice, so the result is a percentage kept with two implied decimals:
            // close 10500, previous close 10000 gives 0.05 * 10000 = 500, read as 5.00%. A zero
            // previous close gives zero.
            m_nPercentageChange = m_nPreviousCloseRate == 0 ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100 * 100);

            // Five depth levels are copied; the source arrays and m_objBestBuySell must each hold
            // at least five entries or indexing throws IndexOutOfRangeException. This loop writes
            // only buy-side fields and the next only sell-side fields, so together they fill each
            // level.
            for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
            {
                m_objBestBuySell[nLoopCounter].m_nBuyQty = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nLoopCounter].m_nBuyQty;
                m_objBestBuySell[nLoopCounter].m_nBuyRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nLoopCounter].m_nBuyPrice;
                m_objBestBuySell[nLoopCounter].m_nNoOfBuyOrders_DGCX = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nLoopCounter].m_nNoOfOrder;
            }

            for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
            {
                m_objBestBuySell[nLoopCounter].m_nSellQty = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nLoopCounter].m_nSellQty;
                m_objBestBuySell[nLoopCounter].m_nSellRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nLoopCounter].m_nSellPrice;
                m_objBestBuySell[nLoopCounter].m_nNoOfSellOrders_DGCX = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nLoopCounter].m_nNoOfOrder;
            }

            m_n52WeekHighPrice = f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice;
            //set name as:- DISPLAYSYMBOL then EXPDATE then SPprice then optiontype(optional)
            String s_strSymbolInfo = "";
            string m_strOptionType = "";
            string m_strSpPrice = "";
            DateTime dt = new DateTime(1980, 1, 1);
            // When the option type reads "XX" after trailing nulls are stripped, the option text
            // stays empty and is left out of the label.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btOptionType) != "XX")
            {
                m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btOptionType);
            }
            // A zero strike leaves the strike text empty, but the label still keeps the spaces
            // around it.
            if (m_nStrikePrice != 0)
            {
                // Dividing by 1.0 gives a double, which is rounded to four places, scaled by 0.01
                // and shown with two decimals: strike 150000 becomes "1500.00".
                m_strSpPrice = ((Math.Round(f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice / 1.0, 4)) * (.01)).ToString("0.00");//it gives sp in points doesnt multiply pricemultiplier to display in points
            }
            // The label is built only when the symbol bytes are non-empty after trailing nulls are
            // removed; otherwise m_btSymbolInfo becomes an empty array. The text itself comes from
            // the display symbol, not from the symbol tested here.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btSymbol) != "")
            {
                // Expiry is seconds counted from 1 Jan 1980, so 86400 gives "02JAN1980", with the
                // month abbreviation taken from the current culture before upper-casing. The parts
                // are display symbol, expiry, strike text and option type, each separated by one
                // space.
                s_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btDisplaySymbol) + " " + dt.AddSeconds(f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + m_strSpPrice + " " + m_strOptionType;
            }
            // Encoding.ASCII turns any non-ASCII character into '?'.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(s_strSymbolInfo);
            
        }

        /// <summary>
        /// Copies a GBOT touchline. Unlike the DGCX overload, it also fills the underlying and
        /// instrument identifiers and the precision, takes the label straight from the description,
        /// and copies no per-level order counts.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            //CMDInfo
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantGBOTFAOTouchline.m_nFTCode;	// Touchline/depth/all
            //OHLCinGBOTFNOTLModel
            m_nHighRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;
            m_nOpenRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice;
            m_nLowRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_nLastTradeRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            // Same 1/10^n conversion as DGCX. This feed has no additional multiplier, so
            // m_nAdditionalPriceMultiplier keeps whatever it held before.
            m_nPriceMultiplier = (1 / (Math.Pow(10, f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier)));
            //contract structure
            //TL ISO 
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 31);
            m_nContractExpiry = f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier;
            m_nTotalBuyQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades;
            m_nStrikePrice = f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantGBOTFAOTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantGBOTFAOTouchline.m_nValue;
            m_nOpenIntrest = f_objTickerPlantGBOTFAOTouchline.m_nOI;
            m_nPrevOI = f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI;
            m_nTradedVolume = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;
            // Same raw-unit LTP minus previous close as the DGCX overload.
            m_nNetChange = f_objTickerPlantGBOTFAOTouchline.m_nLTP - f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantGBOTFAOTouchline.m_nLTQ;
            m_nInstrumentID = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentId;

            // Same two-decimal percentage as the DGCX overload: close 10500 over previous close
            // 10000 gives 500, that is 5.00%. A zero previous close gives zero.
            m_nPercentageChange = m_nPreviousCloseRate == 0 ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100 * 100);

            // Each source level carries both sides, so one loop fills buy and sell for all five
            // levels. Order counts are not touched and keep their earlier values.
            for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
            {
                m_objBestBuySell[nLoopCounter].m_nBuyQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nLoopCounter].m_nBuyQty;
                m_objBestBuySell[nLoopCounter].m_nBuyRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nLoopCounter].m_nBuyPrice;
                m_objBestBuySell[nLoopCounter].m_nSellQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nLoopCounter].m_nSellQty;
                m_objBestBuySell[nLoopCounter].m_nSellRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[nLoopCounter].m_nSellPrice;
            }
            string s_strSymbolInfo = "";
            // The label is the description with trailing nulls removed; no expiry or strike is
            // appended.
            s_strSymbolInfo=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGBOTFAOTouchline.m_btDescription);
            
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(s_strSymbolInfo);
            m_n52WeekHighPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice;
            // Only the GBOT and BFX overloads set m_nTPPrecision.
            m_nTPPrecision = f_objTickerPlantGBOTFAOTouchline.m_nTPPrecision;
        }

        /// <summary>
        /// Copies a BFX touchline. The field mapping matches the GBOT overload step for step,
        /// including the shared display-symbol copy, the combined depth array and the description
        /// label.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
        {
            //CMDInfo
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBFXFAOTouchline.m_nFTCode;	// Touchline/depth/all
            //OHLCinBFXFNOTLModel
            m_nHighRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;
            m_nOpenRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice;
            m_nLowRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;
            m_nLastTradeRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nPriceMultiplier = (1 / (Math.Pow(10, f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier)));
            //contract structure
            //TL ISO 
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 31);
            m_nContractExpiry = f_objTickerPlantBFXFAOTouchline.m_nExpiryDate;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier;
            m_nTotalBuyQty = f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades;
            m_nStrikePrice = f_objTickerPlantBFXFAOTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantBFXFAOTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantBFXFAOTouchline.m_nValue;
            m_nOpenIntrest = f_objTickerPlantBFXFAOTouchline.m_nOI;
            m_nPrevOI = f_objTickerPlantBFXFAOTouchline.m_nPreviousOI;
            m_nTradedVolume = f_objTickerPlantBFXFAOTouchline.m_nTTQ;
            m_nNetChange = f_objTickerPlantBFXFAOTouchline.m_nLTP - f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantBFXFAOTouchline.m_nLTQ;
            m_nInstrumentID = f_objTickerPlantBFXFAOTouchline.m_nInstrumentId;

            // Same two-decimal percentage as the other overloads: close 10500 over previous close
            // 10000 gives 500, that is 5.00%. A zero previous close gives zero.
            m_nPercentageChange = m_nPreviousCloseRate == 0 ? 0 : (int)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100 * 100);

            // Buy and sell come from one combined array per level, as in the GBOT overload, so the
            // source needs at least five entries.
            for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
            {
                m_objBestBuySell[nLoopCounter].m_nBuyQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nLoopCounter].m_nBuyQty;
                m_objBestBuySell[nLoopCounter].m_nBuyRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nLoopCounter].m_nBuyPrice;
                m_objBestBuySell[nLoopCounter].m_nSellQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nLoopCounter].m_nSellQty;
                m_objBestBuySell[nLoopCounter].m_nSellRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[nLoopCounter].m_nSellPrice;
            }
            string s_strSymbolInfo = "";
            s_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBFXFAOTouchline.m_btDescription);

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(s_strSymbolInfo);
            m_n52WeekHighPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice;
            m_nTPPrecision = f_objTickerPlantBFXFAOTouchline.m_nTPPrecision;
        }

        /// <summary>
        /// Copies a BCX market picture, whose fields sit one level down in the detail object.
        /// Several fields are assigned more than once, and in each case the later assignment is the
        /// one that remains.
        /// </summary>
        public void CopyFrom(TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            //CMDInfo
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode;	// Touchline/depth/all
            // The switch below reads this instrument ID, and the Convert.ToInt32 reassignment
            // further down comes after that switch.
            m_nInstrumentID = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId;
            //contract structure
            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesCode, 0, m_btSymbol, 0, 24);
            //OHLCinBCXFNOTLModel
            m_nHighRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate;
            m_nAssetTokenId = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken;
            m_nContractExpiry = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate;
            m_nPreviousCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;
            m_nBuyWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice;
            m_nOpenRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate;
            m_nLastTradeRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeRate;
            m_nPreviousCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;
            m_nContractExpiry = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate;
            m_nBuyDepth = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth;
            m_nBuyWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyWeightedAveragePrice;
            m_nLastTradedQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;
            m_nStrikePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice;

            m_nSellWeightedAveragePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellWeightedAveragePrice;

            m_nNoOfTrades = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nNoOfTrades;
            //tp treats value in zero decimals and UI in 2 decimals
            m_nTradedValue = (f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedValue) * 100;//BC gives value in full rupees
            m_nTradedVolume = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;
            // IDs 1, 2 and 3 map to fixed ASCII labels; any other ID leaves m_btInstrument as it
            // was.
            switch (m_nInstrumentID)
            {
                case 1:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
                    break;
                case 2:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
                    break;
                case 3:
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("SPREAD");
                    break;
                default:
                    break;
            }
            m_nTradedVolume = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nTradedVolume;

            m_nPreviousCloseRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPreviousCloseRate;

            // Totals come from the buy and sell depth fields. Convert.ToInt32 throws
            // OverflowException if a value lies outside the Int32 range.
            m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth);
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth);

            Buffer.BlockCopy(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType, 0, m_btOptionType, 0, 3);

            m_nInstrumentID = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nInstrumentId);
            m_nStrikePrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice;
            m_nPrevOI = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;

            // Last trade quantity is stored in both m_nLastTradedQty and m_nLastTradeQuantity.
            m_nLastTradeQuantity = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nLastTradeQty;

            // This series name is replaced first by the symbol bytes and then by the built label,
            // so only the final ASCII label remains in m_btSymbolInfo.
            m_btSymbolInfo = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSeriesName;
            m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nBuyDepth);
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nSellDepth);
            // Each level supplies both sides plus buy and ask order counts, which go into the _USE
            // count fields rather than the DGCX ones.
            for (int nLoopCounter = 0; nLoopCounter < 5; nLoopCounter++)
            {
                m_objBestBuySell[nLoopCounter].m_nBuyQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nBuyQty;
                m_objBestBuySell[nLoopCounter].m_nBuyRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nBuyRate;
                m_objBestBuySell[nLoopCounter].m_nNoOfBuyOrders_USE = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nNoOfBuyAtPrice;
                m_objBestBuySell[nLoopCounter].m_nNoOfSellOrders_USE = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nNoOfAskAtPrice;
                m_objBestBuySell[nLoopCounter].m_nSellQty = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nSellQty;
                m_objBestBuySell[nLoopCounter].m_nSellRate = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_objTickerPlantBCXFAOBestBuySell[nLoopCounter].m_nSellRate;
            }

            m_btSymbolInfo = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol;
            m_btInstrumentType = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName;
            m_n52WeekHighPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nWeek52LowPrice;
            m_nPrevOI = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nPrevOpenInterest;
            // The fixed 0.0001 matches the strike scaling below, where the raw strike is divided
            // by 10000.
            m_nPriceMultiplier = 0.0001;
            string strSymbol = "";
            DateTime dt = new DateTime(1980, 1, 1);
            string m_strOptionType = "";
            string m_strSpPrice = "";
            m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType);
            // Strike is divided by 10000 and shown with four decimals: 1234500 becomes "123.4500".
            // The plain ToString result here is replaced by the formatted one right after.
            m_strSpPrice = Convert.ToString(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice / 10000.0);
            //decimals to be attached to SP
            double dbl_SpPrice = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice / 10000.0;
            m_strSpPrice = dbl_SpPrice.ToString("0.0000");

            // Expiry uses the same 1 Jan 1980 seconds base as DGCX and is computed even when the
            // label leaves out strike and option type.
            string s_strExpDate = dt.AddSeconds(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
            // An empty or "XX" option type gives symbol plus expiry only; any other value adds
            // strike text and option type, each after a space. Unlike DGCX, the label is built
            // even when the symbol bytes are empty.
            if ((m_strOptionType == "") || (m_strOptionType == "XX"))
            {
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " + s_strExpDate;
            }
            else
            {
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol) + " " + s_strExpDate + " " + m_strSpPrice + " " + m_strOptionType;
            }
            // Among the four overloads, only this one sets m_nMsgType.
            m_nMsgType = 1;

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
        }

    }
}
