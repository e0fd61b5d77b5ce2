/*
 * Maps a touchline snapshot from one of six feed-specific types (LIFFE, SMX FAO, DGCX, DGCX FNO,
 * insurance, mutual fund) onto the common fields of CCommonFeedDataInfo through overloaded
 * CopyFrom methods. Each overload first copies the message header and feed code, then prices,
 * volumes, order-book depth and fixed-width byte fields, and finally builds m_btSymbolInfo as
 * ASCII bytes of a display text. Every overload except the DGCX FNO one sets m_nMsgType to 1. The
 * overloads only assign fields and never reset the rest, so on a reused instance any field an
 * overload does not touch keeps its value from an earlier copy. Destination byte arrays and
 * m_objBestBuySell must already exist and be large enough before any call.
 */
using System;
using System.Text;


namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {

        /// <summary>
        /// Copies a LIFFE touchline; only depth level 0 is filled, and the last trade rate comes
        /// from the OHLC close rather than a separate last-price field.
        /// </summary>
        public void CopyFrom(TickerPlant_LIFFE.CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantLIFFETouchline.m_nFTCode;
            // Buffer.BlockCopy copies a fixed count of bytes, so the source and destination arrays
            // must each hold at least 21 bytes (3 for option type), or an ArgumentException is
            // thrown.
            System.Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            string szInstrumentName = "";
           
            // The feed sends a decimal exponent and this turns it into a scale factor: exponent 2
            // gives 1 / 10^2 = 0.01, exponent 0 gives 1. Math.Pow returns double, so the float
            // literal is widened and the division is done in double.
            this.m_nPriceMultiplier = 1.0F / Math.Pow(10, f_objTickerPlantLIFFETouchline.m_nPriceMultiplier);
            // The strike multiplier is derived the same way from its own exponent, so strike and
            // price can use different scales.
            this.m_nStrikePriceMultiplier = 1.0F / Math.Pow(10, f_objTickerPlantLIFFETouchline.m_nStrikePriceMultiplier);
            this.m_nStrikePrice = f_objTickerPlantLIFFETouchline.m_nStrikePrice;
          
            this.m_nPercentNetChange = f_objTickerPlantLIFFETouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objTickerPlantLIFFETouchline.m_nNetChange;
            // The last trade rate and m_nCloseRate, assigned a few lines below, both take the OHLC
            // close, so they always hold the same value after this call.
            this.m_nLastTradeRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate;
            this.m_nLastTradedVolume = f_objTickerPlantLIFFETouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objTickerPlantLIFFETouchline.m_nLastTradedTime;
            this.m_nTradedVolume = f_objTickerPlantLIFFETouchline.m_nTotalVolumeTraded;
            this.m_nOpenInterest = f_objTickerPlantLIFFETouchline.m_nOpenInterest;
            this.m_nContractType = f_objTickerPlantLIFFETouchline.m_nContractType;
            this.m_nOpenRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate;
            this.m_nPreviousCloseRate = f_objTickerPlantLIFFETouchline.m_nPreviousCloseRate;
            this.m_nCloseRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate;
            this.m_nHighRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate;
            this.m_nLowRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate;
            this.m_nContractExpiry = f_objTickerPlantLIFFETouchline.m_nContractExpiry;
            // The last traded quantity takes the same source as m_nLastTradedVolume above.
            this.m_nLastTradedQty = f_objTickerPlantLIFFETouchline.m_nLastTradedVolume;
            // Only the top of book is mapped; levels 1 and up of m_objBestBuySell keep whatever
            // they held before.
            this.m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nBidRate;
            this.m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nBidVolume;
            this.m_objBestBuySell[0].m_nSellRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nAskRate;
            this.m_objBestBuySell[0].m_nSellQty = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nAskVolume;
            this.m_nSettlementDate = f_objTickerPlantLIFFETouchline.m_nSettlementDate;
            this.m_nSettlementPrice = f_objTickerPlantLIFFETouchline.m_nSettlementPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice;

            // The previous open interest is stored in both m_nPreviousOpenInterest and m_nPrevOI,
            // so readers of either field see the same value.
            this.m_nPreviousOpenInterest = f_objTickerPlantLIFFETouchline.m_nPrevOpenInterest;
            this.m_nPrevOI = f_objTickerPlantLIFFETouchline.m_nPrevOpenInterest;
            this.m_nPrevOpenPrice = f_objTickerPlantLIFFETouchline.m_nPreviousOpenRate;
            this.m_nPrevHigh = f_objTickerPlantLIFFETouchline.m_nPreviousHighRate;
            this.m_nPrevLow = f_objTickerPlantLIFFETouchline.m_nPreviousLowRate;
            // Scales the previous traded value down by one million and keeps two decimals, e.g.
            // 123456789 becomes 123.456789 and then 123.46. Math.Round without a mode rounds
            // midpoints to even.
            this.m_nPrevTotalTradeValue = Math.Round(f_objTickerPlantLIFFETouchline.m_nPrevTotalTradeValue / 1000000.0, 2);

            
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantLIFFETouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevATP = f_objTickerPlantLIFFETouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantLIFFETouchline.m_nPrevWAP;

            string szInstrument = "";
            // Maps instrument ids 1, 2 and 3 to text; any other id leaves szInstrument empty, so
            // m_btInstrument becomes a zero-length array.
            switch (f_objTickerPlantLIFFETouchline.m_nInstrumentId)
            {
                case 1:
                    szInstrument = "FUTURE";
                    break;
                case 2:
                    szInstrument = "OPTION";
                    break;
                case 3:
                    szInstrument = "SPREAD";
                    break;
            }

           // The field is replaced with a new array from GetBytes rather than filled in place, so
           // its length follows the text (0 to 6 bytes). Characters outside ASCII would be encoded
           // as '?'.
           this.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(szInstrument);
           // The description bytes become a string through
           // CCommonFunctions.RemoveTrailingNullChar, and that string is encoded to ASCII as the
           // symbol info text.
           szInstrumentName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantLIFFETouchline.m_btDescription);
           this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(szInstrumentName);
           this.m_nMsgType = 1;
        }

        /// <summary>
        /// Copies an SMX FAO touchline, including five depth levels, and works out net change and
        /// percentage change from the copied prices.
        /// </summary>
        public void CopyFrom(TickerPlant_SMX.CTickerPlantSMXFAOTouchline f_objTickerPlantSMXFAOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantSMXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantSMXFAOTouchline.m_nFTCode;

            m_nHighRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nHighPrice;
            m_nOpenRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nOpenPrice;
            m_nLowRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            // The last trade rate is taken from the OHLC close price, not from m_nLTP, which is
            // used only for the net change below.
            m_nLastTradeRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantSMXFAOTouchline.m_nPCP;
            // The last-traded-time and option-type bytes are copied here and again further down
            // from the same sources, so the second copy rewrites identical bytes.
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantSMXFAOTouchline.m_nExpiryDate;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantSMXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantSMXFAOTouchline.m_nInstrumentIdentifier;
            m_nTotalBuyQty = f_objTickerPlantSMXFAOTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantSMXFAOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantSMXFAOTouchline.m_nNumberOfTrades;
            m_nStrikePrice = f_objTickerPlantSMXFAOTouchline.m_nStrikePrice;
            // The strike multiplier is fixed at 0.01 for this feed instead of being read from the
            // message.
            m_nStrikePriceMultiplier = 0.01;
            m_nWeightedAverage = f_objTickerPlantSMXFAOTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantSMXFAOTouchline.m_nValue;
            // Net change uses the feed's LTP minus previous close, while the percentage below uses
            // the close rate, so the two can disagree when LTP and close differ.
            m_nNetChange = f_objTickerPlantSMXFAOTouchline.m_nLTP - f_objTickerPlantSMXFAOTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantSMXFAOTouchline.m_nLTQ;
            // Relies on m_nCloseRate and m_nPreviousCloseRate being assigned above. The result is
            // the percentage times 100: close 10500 and previous close 10000 give (500 / 10000) *
            // 100 * 100 = 500, meaning 5.00%. The Int32 cast truncates toward zero, and a zero
            // previous close gives 0 instead of dividing by zero.
            m_nPercentageChange = m_nPreviousCloseRate != 0 ? (Int32)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100 * 100) : 0;
            m_nPriceMultiplier = 1.0F / Math.Pow(10, f_objTickerPlantSMXFAOTouchline.m_nPriceMultiplier);
            // Both depth arrays must have at least five entries, or the loop throws
            // IndexOutOfRangeException.
            for (int nCnt = 0; nCnt < 5; nCnt++)
            {
                m_objBestBuySell[nCnt].m_nBuyQty = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[nCnt].m_nBuyQty;
                m_objBestBuySell[nCnt].m_nBuyRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[nCnt].m_nBuyPrice;
                m_objBestBuySell[nCnt].m_nSellQty = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[nCnt].m_nSellQty;
                m_objBestBuySell[nCnt].m_nSellRate = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[nCnt].m_nSellPrice;
            }

            DateTime dtBase = new DateTime(1980, 1, 1);
            string szSymbol = "";

            // The description becomes the symbol info text for this feed.
            szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSMXFAOTouchline.m_btDescription);
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(szSymbol);
            this.m_nMsgType = 1;
            m_nMsgType = 1;

            // Only the first 11 bytes of m_btSymbol are overwritten; any bytes past that keep
            // earlier content.
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 11);
            // Writes 7 bytes into the existing m_btInstrument array, so that array must hold at
            // least 7 bytes at this point.
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btPQU, 0, this.m_btPriceQuotationUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btSeries, 0, this.m_btSeries, 0, 3);
            // The underlying group name is copied with a width of 26 bytes here, while the DGCX
            // overload copies 11.
            System.Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btUnderlyingGroup, 0, this.m_btGroupName, 0, 26);

            // Total traded quantity goes into m_nTradedVolume, matching what the other exchange
            // overloads store there.
            this.m_nTradedVolume = f_objTickerPlantSMXFAOTouchline.m_nTTQ;
            this.m_nOpenInterest = f_objTickerPlantSMXFAOTouchline.m_nOI;
            this.m_nPrevOI = f_objTickerPlantSMXFAOTouchline.m_nPreviousOI;
            this.m_nWeek52LowPrice = f_objTickerPlantSMXFAOTouchline.m_nWeek52LowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantSMXFAOTouchline.m_nWeek52HighPrice;


            this.m_nPrevHigh = f_objTickerPlantSMXFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantSMXFAOTouchline.m_nPrevLow;
            this.m_nPrevOpenPrice = f_objTickerPlantSMXFAOTouchline.m_nPrevOpen;

            // The same ATP value was already stored in m_nWeightedAverage above; both fields carry
            // it.
            this.m_nAverageTradedPrice = f_objTickerPlantSMXFAOTouchline.m_nATP;

        }

        /// <summary>
        /// Copies a DGCX touchline with five depth levels. The layout mirrors the SMX overload,
        /// plus the TP precision and the previous open interest.
        /// </summary>
        public void CopyFrom(TickerPlant_DGCX.CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantDGCXTouchline.m_nFTCode;

            m_nHighRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_nOpenRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            m_nLowRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_nLastTradeRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            // This raw exponent is overwritten further down by the derived 1 / 10^n factor, so
            // only the derived value is left after the call.
            m_nPriceMultiplier = f_objTickerPlantDGCXTouchline.m_nPriceMultiplier;
            // TP precision is copied only by this overload.
            m_nTPPrecision = f_objTickerPlantDGCXTouchline.m_nTPPrecision;
            m_nTradedVolume = f_objTickerPlantDGCXTouchline.m_nTTQ;
            m_nPreviousCloseRate = f_objTickerPlantDGCXTouchline.m_nPCP;

            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantDGCXTouchline.m_nExpiryDate;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantDGCXTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantDGCXTouchline.m_nInstrumentIdentifier;
            m_nTotalBuyQty = f_objTickerPlantDGCXTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantDGCXTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantDGCXTouchline.m_nNumberOfTrades;
            m_nStrikePrice = f_objTickerPlantDGCXTouchline.m_nStrikePrice;
            m_nAverageTradedPrice = f_objTickerPlantDGCXTouchline.m_nATP;
            m_nWeightedAverage = f_objTickerPlantDGCXTouchline.m_nATP;
            m_nTradedValue = f_objTickerPlantDGCXTouchline.m_nValue;
            // Net change is LTP minus previous close, while the percentage below is based on the
            // close rate.
            m_nNetChange = f_objTickerPlantDGCXTouchline.m_nLTP - f_objTickerPlantDGCXTouchline.m_nPCP;
            m_nLastTradedQty = f_objTickerPlantDGCXTouchline.m_nLTQ;
            // Same scaled percentage as in the SMX overload: a close of 10500 against 10000 gives
            // 500, and a zero previous close gives 0.
            m_nPercentageChange = m_nPreviousCloseRate != 0 ? (Int32)(((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate) * 100 * 100) : 0;
            // Replaces the raw exponent assigned earlier, e.g. exponent 4 gives 0.0001.
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantDGCXTouchline.m_nPriceMultiplier);
            m_nOpenInterest  = f_objTickerPlantDGCXTouchline.m_nOI;


            // Copies five buy/sell levels, so both arrays must hold at least five entries.
            for (int nCnt = 0; nCnt < 5; nCnt++)
            {
                m_objBestBuySell[nCnt].m_nBuyQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[nCnt].m_nBuyQty;
                m_objBestBuySell[nCnt].m_nBuyRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[nCnt].m_nBuyPrice;
                m_objBestBuySell[nCnt].m_nSellQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[nCnt].m_nSellQty;
                m_objBestBuySell[nCnt].m_nSellRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuySell[nCnt].m_nSellPrice;
            }

            DateTime dtBase = new DateTime(1980, 1, 1);
            string szSymbol = "";

            szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXTouchline.m_btDescription);
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(szSymbol);
            this.m_nMsgType = 1;
            m_nMsgType = 1;

            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btPQU, 0, this.m_btPriceQuotationUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btSeries, 0, this.m_btSeries, 0,  3);
            // Only 11 bytes of the underlying group are copied for this feed.
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingGroup, 0, this.m_btGroupName, 0, 11);

            this.m_nWeek52HighPrice = f_objTickerPlantDGCXTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantDGCXTouchline.m_nWeek52LowPrice;

            // The previous open interest is written here and again into m_nPrevOI at the end of
            // the method.
            this.m_nPreviousOpenInterest = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;

            this.m_nPrevHigh = f_objTickerPlantDGCXTouchline.m_nPrevHighPrice;
            this.m_nPrevLow = f_objTickerPlantDGCXTouchline.m_nPrevLowPrice;

            this.m_nPrevOpenPrice = f_objTickerPlantDGCXTouchline.m_nPrevOpenPrice;

            


            this.m_nPrevOI = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;
        }

        /// <summary>
        /// Copies a DGCX FNO touchline: depth comes from separate buy and sell arrays that also
        /// carry order counts, and the symbol info text is built from display symbol, expiry,
        /// strike and option type. Unlike the other overloads, it does not set m_nMsgType.
        /// </summary>
        public void CopyFrom(TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantDGCXTouchline.m_nFTCode;
            m_nOrderBookId = f_objTickerPlantDGCXTouchline.m_nOrderBookId;
            m_nContractExpiry = f_objTickerPlantDGCXTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantDGCXTouchline.m_nStrikePrice;

            // Keeps the raw exponent in m_nPriceMultiplier_GeneralFeed next to the derived factor
            // below, so consumers can use either form.
            this.m_nPriceMultiplier_GeneralFeed = f_objTickerPlantDGCXTouchline.m_nPriceMultiplier;

            this.m_nPriceMultiplier = 1.0F / Math.Pow(10, f_objTickerPlantDGCXTouchline.m_nPriceMultiplier);

            this.m_nStrikePriceMultiplier = 1.0F / Math.Pow(10, f_objTickerPlantDGCXTouchline.m_nStrikePriceMultiplier);

            // The bid and ask totals are cast explicitly to long to fit the destination fields.
            this.m_nTotalBuyQty =(long)f_objTickerPlantDGCXTouchline.m_nTotalBidQty;
            this.m_nTotalSellQty = (long)f_objTickerPlantDGCXTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objTickerPlantDGCXTouchline.m_nNumberOfTrades;
            this.m_nLastTradedQty = f_objTickerPlantDGCXTouchline.m_nLTQ;
            this.m_nAverageTradedPrice = f_objTickerPlantDGCXTouchline.m_nATP;
            this.m_nTradedVolume = f_objTickerPlantDGCXTouchline.m_nTTQ;
            this.m_nOpenInterest = f_objTickerPlantDGCXTouchline.m_nOI;

            this.m_nHighRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            this.m_nOpenRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            this.m_nLowRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
           

            this.m_nTradedValue = (long) f_objTickerPlantDGCXTouchline.m_nValue;
            this.m_nPreviousCloseRate = f_objTickerPlantDGCXTouchline.m_nPCP;
            this.m_nLastTradeRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;

            // Buy side first: quantity, price and order count for five levels from the buy array.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[i].m_nBuyQty;
                this.m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[i].m_nBuyPrice;
                this.m_objBestBuySell[i].m_nNoOfBuyOrders_DGCX = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[i].m_nNoOfOrder;
            }

            // Then the sell side of the same five levels from the separate sell array, so each
            // m_objBestBuySell entry pairs buy level i with sell level i.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nSellQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[i].m_nSellQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[i].m_nSellPrice;
                this.m_objBestBuySell[i].m_nNoOfSellOrders_DGCX = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[i].m_nNoOfOrder;
            }

            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            // Symbol and identifier widths here (33 and 65 bytes) are larger than in the other
            // overloads, so the destination arrays must be at least that long.
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 33);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier_DGCX, 0, 65);
            System.Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingUniqueIdentifier, 0, this.m_btUnderlyingUniqueIdentifier, 0, 65);
            string TouchLine = "";
            string strOptionType = "";
            string strStrikePrice = "";
            DateTime dtBase = new DateTime(1980, 1, 1);

            // An option type of "XX" is treated as none and leaves strOptionType empty in the
            // display text.
            if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXTouchline.m_btOptionType) !="XX")
            {
                strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXTouchline.m_btOptionType);
            }
            // Tests the strike stored on this object a few lines earlier, which came from the same
            // source field used in the formatting below.
            if (this.m_nStrikePrice != 0)
            {
                // Scales the strike by 0.01 to two decimals: 12345 divided by 1.0 and rounded to 4
                // places stays 12345, times 0.01 gives 123.45, formatted as "123.45".
                strStrikePrice = (Math.Round(f_objTickerPlantDGCXTouchline.m_nStrikePrice / 1.0, 4) * 0.01).ToString("0.00");
            }



            // The test is on m_btSymbol, but the text uses m_btDisplaySymbol. If the symbol text
            // is empty, TouchLine stays "" and the symbol info becomes an empty array.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXTouchline.m_btSymbol) != "")
            {
                // Expiry is read as seconds after 1 Jan 1980, e.g. 86400 gives "02JAN1980" after
                // ToUpper. The month name comes from the current culture. Empty strike or option
                // type still leave their separating spaces in the text.
                TouchLine = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXTouchline.m_btDisplaySymbol) + " " + dtBase.AddSeconds(f_objTickerPlantDGCXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;
            }

            // Replaces m_btSymbolInfo with a new ASCII array holding the built text.
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(TouchLine);

            this.m_nWeek52HighPrice = f_objTickerPlantDGCXTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantDGCXTouchline.m_nWeek52LowPrice;

            this.m_nPreviousOpenInterest = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;

            this.m_nPrevHigh = f_objTickerPlantDGCXTouchline.m_nPrevHighPrice;
            this.m_nPrevLow = f_objTickerPlantDGCXTouchline.m_nPrevLowPrice;

            this.m_nPrevOpenPrice = f_objTickerPlantDGCXTouchline.m_nPrevOpenPrice;

            // The previous open interest is stored in both fields, as in the other DGCX overload.
            this.m_nPrevOI = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;
        }

        /// <summary>
        /// Copies an insurance touchline: the current NAV fills the last trade and close fields,
        /// and the previous-day NAV fills both previous-close fields.
        /// </summary>
        public void CopyFrom(TickerPlant_Insurance.CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantINSURANCETouchline.m_nFTCode;

            m_nLastTradePrice = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            m_nLastTradeRate = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            m_nCloseRate = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            m_nPreviousCloseRate = f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            m_nPreviousClosePrice = f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            // The multiplier is copied as sent, not converted from an exponent as in the exchange
            // overloads.
            m_nPriceMultiplier = f_objTickerPlantINSURANCETouchline.m_nPriceMultiplier;

            m_nWeek52HighPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52LowPrice;
            // Assigning the array copies only the reference, so this object and the source share
            // one policy-code buffer.
            m_btPolicyCode = f_objTickerPlantINSURANCETouchline.m_btPolicyCode;
            string szInstrumentName = "";

            szInstrumentName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantINSURANCETouchline.m_btPolicyName);
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(szInstrumentName);
            this.m_nMsgType = 1;

            // Net change is set only when the current NAV is non-zero; otherwise the field keeps
            // its earlier value.
            if (f_objTickerPlantINSURANCETouchline.m_nCurrentNAV != 0)
            {
                this.m_nNetChange = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV - f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            }
            // Convert.ToInt64 rounds to the nearest value with midpoints to even, whereas the
            // exchange overloads truncate with an Int32 cast. For example, a NAV of 1025 against
            // 1000 gives 0.025 * 10000 = 250, meaning 2.50%.
            if (f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV != 0)
            {
                this.m_nPercentageChange = Convert.ToInt64(((double)(f_objTickerPlantINSURANCETouchline.m_nCurrentNAV - f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV) / (double)f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV) * 100 * 100);
            }
        }

        /// <summary>
        /// Copies a mutual fund touchline: the NAV becomes last, close and net change, buy and sell
        /// prices fill level 0, and the scheme name becomes the symbol text.
        /// </summary>
        public void CopyFrom(TickerPlant_MutualFund.CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantMFTouchline.m_nFTCode;

            // Both name arrays are assigned by reference, so they share buffers with the source
            // object.
            m_btMutualFundName = f_objTickerPlantMFTouchline.m_btMutualFundName;
            m_btSchemeName = f_objTickerPlantMFTouchline.m_btSchemeName;
            m_nSchemeType = f_objTickerPlantMFTouchline.m_nSchemeType;
            m_nSchemeCategory = f_objTickerPlantMFTouchline.m_nSchemeCategory;
            m_nLaunchDate = f_objTickerPlantMFTouchline.m_nLaunchDate;
            m_nLastTradedDate = f_objTickerPlantMFTouchline.m_nLastTradedDate;
            // This assignment is repeated below, where a zero multiplier is replaced by a default.
            m_nPriceMultiplier = f_objTickerPlantMFTouchline.m_nPriceMultiplier;

            // Only the level 0 rates are set; level 0 quantities and deeper levels are left as
            // they were.
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantMFTouchline.m_nBuyPrice;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantMFTouchline.m_nSellPrice;
            m_nLastTradedTimeStamp = f_objTickerPlantMFTouchline.m_nLastTradeTimeStamp;
            m_btTPSchemeCode = f_objTickerPlantMFTouchline.m_btTPSchemeCode;

            m_nLastTradeRate = f_objTickerPlantMFTouchline.m_nCurrentNAV;
            // A zero current NAV skips the net change, leaving its previous value in place.
            if (f_objTickerPlantMFTouchline.m_nCurrentNAV != 0)
            {
                m_nNetChange = f_objTickerPlantMFTouchline.m_nCurrentNAV - f_objTickerPlantMFTouchline.m_nPreviousDayNAV;
            }
            m_nCloseRate = f_objTickerPlantMFTouchline.m_nCurrentNAV;
            m_nPreviousCloseRate = f_objTickerPlantMFTouchline.m_nPreviousDayNAV;
            m_nPreviousClosePrice = f_objTickerPlantMFTouchline.m_nPreviousDayNAV;
            // A multiplier of 0 would make scaled prices zero, so it falls back to 0.01; a
            // non-zero value such as 0.0001 is kept.
            if (f_objTickerPlantMFTouchline.m_nPriceMultiplier != 0)
            {
                m_nPriceMultiplier = f_objTickerPlantMFTouchline.m_nPriceMultiplier;
            }
            else
            {
                m_nPriceMultiplier = 0.01;
            }

            string szInstrumentName = "";

            // The scheme name bytes, converted through RemoveTrailingNullChar, become the ASCII
            // symbol info.
            szInstrumentName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMFTouchline.m_btSchemeName );
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(szInstrumentName);
            this.m_nMsgType = 1;
        }

    };
}
