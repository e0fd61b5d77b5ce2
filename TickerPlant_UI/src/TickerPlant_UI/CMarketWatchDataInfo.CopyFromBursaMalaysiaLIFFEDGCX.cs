/*
 * Four CopyFrom overloads fill this market-watch record from a touchline message of one of four
 * exchange feeds, whose types come from the TickerPlant_BURSAMALAYSIA, TickerPlant_LIFFE,
 * TickerPlant_SMX and TickerPlant_DGCX namespaces. Each overload first copies the message header,
 * then the scalar price and volume fields, the OHLC sub-object and one or five best bid/ask
 * levels. Fixed-width byte fields are copied with Buffer.BlockCopy, and text fields are re-encoded
 * as ASCII. Each overload stamps m_nMsgType as TOUCHLINE. Nothing resets the instance first, so
 * any field an overload does not assign keeps whatever an earlier call left in it.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Text;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Maps a CTickerPlantBURSAMALAYSIATouchline onto this record. Only the first best bid/ask
        /// level is filled here, and the instrument type is inferred from the first letter of the
        /// exchange symbol.
        /// </summary>
        public void CopyFrom(TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline f_objLorvaDexBURSAMALAYSIATouchline)
        {
            // The header goes first, through its own CopyFrom, so the header object already held
            // in m_objLorvaDexMsgHeader is updated in place; it must be non-null before any
            // overload runs.
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexBURSAMALAYSIATouchline.m_nFTCode;
            // This copies exactly 21 bytes, so both the source and destination symbol arrays must
            // be at least 21 long, or BlockCopy throws ArgumentException. Bytes past index 20 in
            // the destination are left as they were.
            System.Buffer.BlockCopy(f_objLorvaDexBURSAMALAYSIATouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            // Open, high, low and close come from the nested OHLC object, which must be non-null,
            // while the remaining rates sit directly on the touchline.
            this.m_nOpenRate = f_objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate;
            this.m_nHighRate = f_objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate;
            this.m_nOpenInterest = f_objLorvaDexBURSAMALAYSIATouchline.m_nOpenInterest;
            this.m_nLastTradeRate = f_objLorvaDexBURSAMALAYSIATouchline.m_nLastTradedRate;
            this.m_nPreviousCloseRate = f_objLorvaDexBURSAMALAYSIATouchline.m_nPreviousCloseRate;
            this.m_nContractExpiry = f_objLorvaDexBURSAMALAYSIATouchline.m_nContractExpiry;
            this.m_nTradedVolume = f_objLorvaDexBURSAMALAYSIATouchline.m_nTotalVolumeTraded;
            this.m_nLastTradedQty = f_objLorvaDexBURSAMALAYSIATouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objLorvaDexBURSAMALAYSIATouchline.m_nLastTradedTime;
            this.m_nStrikePrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nStrikePrice;
            this.m_nAverageTradedPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nVWAP;
            // The feed sends the multiplier as a power of ten, and here it becomes a scale factor
            // of 10 to the minus n. For example, n = 2 gives 1 / 100 = 0.01, and n = 0 gives 1.
            // The result is a double because Math.Pow returns one.
            this.m_nPriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexBURSAMALAYSIATouchline.m_nPriceMultiplier));
            // Strike prices get their own exponent, turned into a scale factor the same way as the
            // price multiplier. For example, n = 3 gives 0.001.
            this.m_nStrikePriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexBURSAMALAYSIATouchline.m_nStrikePriceMultiplier));
            this.m_nPercentNetChange = f_objLorvaDexBURSAMALAYSIATouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objLorvaDexBURSAMALAYSIATouchline.m_nNetChange;
            // This overload fills only depth level 0, so levels 1 to 4 of m_objBestBuySell keep
            // values from any earlier update. The bid maps to buy and the ask to sell.
            this.m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexBURSAMALAYSIATouchline.m_nBidVolume;
            this.m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexBURSAMALAYSIATouchline.m_nBidRate;
            this.m_objBestBuySell[0].m_nSellQty = f_objLorvaDexBURSAMALAYSIATouchline.m_nAskVolume;
            this.m_objBestBuySell[0].m_nSellRate = f_objLorvaDexBURSAMALAYSIATouchline.m_nAskRate;

            string l_strDescription = "";
            // The description is turned into a string first, so m_btSymbolInfo is replaced with a
            // new array sized to that string rather than written into a fixed buffer. The
            // empty-string initial value is always overwritten.
            l_strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBURSAMALAYSIATouchline.m_btSymbolDescription);
            // Encoding.ASCII turns any character outside 7-bit ASCII into '?'.
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strDescription);

            // A last-traded time of zero is treated as "no trade", and the time buffer is then
            // left untouched. Otherwise the decimal digits of the number are written as ASCII at
            // the start of m_btLastTradedTime, and that buffer must be at least as long as the
            // digit string. The buffer is cleared first, so a shorter value leaves no tail of an
            // older one in place.
            if (f_objLorvaDexBURSAMALAYSIATouchline.m_nLastTradedTime != 0)
            {
                Byte[] l_btLastTradedTime_l;
                // The number's decimal text is what gets stored, so a value such as 93015 becomes
                // the five ASCII bytes of "93015". ToUpper has no effect on digits.
                l_btLastTradedTime_l = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexBURSAMALAYSIATouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                System.Buffer.BlockCopy(l_btLastTradedTime_l, 0, m_btLastTradedTime, 0, l_btLastTradedTime_l.Length);
            }

            // The text form of the exchange symbol is tested before the raw bytes are copied
            // below, so the test reads the incoming message, not this record. A leading "F" gives
            // FUTURE and a leading "S" gives SPREAD. Any other start leaves m_btInstrument
            // unchanged from before.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol).StartsWith("F"))
                this.m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol).StartsWith("S"))
                this.m_btInstrument = Encoding.ASCII.GetBytes("SPREAD");
            // The exchange symbol, option type and ISIN are raw fixed-width copies of 21, 3 and 21
            // bytes. Both sides must be at least that long.
            System.Buffer.BlockCopy(f_objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexBURSAMALAYSIATouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexBURSAMALAYSIATouchline.m_btISIN, 0, this.m_btISIN, 0, 21);

            // m_nMsgType is set to TOUCHLINE by each of the four overloads, whatever the source
            // exchange.
            m_nMsgType = (int)TP_UI_MESSAGE_TYPES.TOUCHLINE;
            this.m_nPrevWAP = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevNoOfTrades;
            this.m_nPrevVolume = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevTotalTradeValue = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeekTotalTradeValue;
            this.m_nPreviousOpenInterest = f_objLorvaDexBURSAMALAYSIATouchline.m_nPrevOpenInterest;
            this.m_nPrevOpen = f_objLorvaDexBURSAMALAYSIATouchline.m_nPreviousOpenRate;
            this.m_nPrevHigh = f_objLorvaDexBURSAMALAYSIATouchline.m_nPreviousHighRate;
            this.m_nPrevLow = f_objLorvaDexBURSAMALAYSIATouchline.m_nPreviousLowRate;
            this.m_nWeekClosePrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nMonthLowPrice;
            // Week52HighPrice and Week52LowPrice are written through these members rather than
            // m_n-prefixed fields. The same pair is set in every overload.
            this.Week52HighPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nLifeTimeLowPrice;
            // Settlement date and price are copied as sent, with no scaling applied.
            this.m_nSettlementDate = f_objLorvaDexBURSAMALAYSIATouchline.m_nSettlementDate;
            this.m_nSettlementPrice = f_objLorvaDexBURSAMALAYSIATouchline.m_nSettlementPrice;
        }

        /// <summary>
        /// Maps a CTickerPlantLIFFETouchline onto this record. Unlike the first overload, it fills
        /// five depth levels and takes the instrument type from a numeric id.
        /// </summary>
        public void CopyFrom(TickerPlant_LIFFE.CTickerPlantLIFFETouchline f_objLorvaDexLIFFETouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexLIFFETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexLIFFETouchline.m_nFTCode;

            // The symbol, exchange symbol and option type are copied as fixed 21-, 21- and 3-byte
            // blocks. Each source and destination array must be at least that long.
            System.Buffer.BlockCopy(f_objLorvaDexLIFFETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexLIFFETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexLIFFETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            // The same power-of-ten conversion is used as in the other overloads. A negative
            // exponent would give a factor above 1, for example n = -1 gives 10.
            this.m_nPriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexLIFFETouchline.m_nPriceMultiplier));
            this.m_nStrikePriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexLIFFETouchline.m_nStrikePriceMultiplier));
            this.m_nContractExpiry = f_objLorvaDexLIFFETouchline.m_nContractExpiry;
            this.m_nStrikePrice = f_objLorvaDexLIFFETouchline.m_nStrikePrice;
            this.m_nPercentNetChange = f_objLorvaDexLIFFETouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objLorvaDexLIFFETouchline.m_nNetChange;
            this.m_nLastTradeRate = f_objLorvaDexLIFFETouchline.m_nLastTradedRate;
            this.m_nLastTradedVolume = f_objLorvaDexLIFFETouchline.m_nLastTradedVolume;
            this.m_nTotalVolumeTraded = f_objLorvaDexLIFFETouchline.m_nTotalVolumeTraded;
            // Total volume is written to both m_nTotalVolumeTraded and m_nTradedVolume, so either
            // field reflects the feed's cumulative volume.
            this.m_nTradedVolume = f_objLorvaDexLIFFETouchline.m_nTotalVolumeTraded;
            this.m_nOpenInterest = f_objLorvaDexLIFFETouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objLorvaDexLIFFETouchline.m_nPreviousCloseRate;
            this.m_nContractType = f_objLorvaDexLIFFETouchline.m_nContractType;
            this.m_nOpenRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate;
            this.m_nHighRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate;
            // Exactly five levels are copied. Both m_objBestBuySell and the incoming bid/ask array
            // must have at least five entries, or indexing throws IndexOutOfRangeException.
            for (int l_nBestBidAskCount = 0;
                 l_nBestBidAskCount < 5;
                 l_nBestBidAskCount++)
            {
                // Each level maps bid rate and volume to buy, and ask rate and volume to sell,
                // index for index.
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[l_nBestBidAskCount].m_nBidRate;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyQty = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[l_nBestBidAskCount].m_nBidVolume;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellRate = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[l_nBestBidAskCount].m_nAskRate;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellQty = f_objLorvaDexLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[l_nBestBidAskCount].m_nAskVolume;
            }
            this.m_nSettlementDate = f_objLorvaDexLIFFETouchline.m_nSettlementDate;
            this.m_nSettlementPrice = f_objLorvaDexLIFFETouchline.m_nSettlementPrice;

            string l_strInstrument = "";
            // Instrument ids 1, 2 and 3 map to FUTURE, OPTION and SPREAD. Any other id falls
            // through with the empty string still in place.
            switch (f_objLorvaDexLIFFETouchline.m_nInstrumentId)
            {
                case 1:
                    l_strInstrument = "FUTURE";
                    break;
                case 2:
                    l_strInstrument = "OPTION";
                    break;
                case 3:
                    l_strInstrument = "SPREAD";
                    break;
            }
            // For an unmapped id this assigns a zero-length array, so m_btInstrument is cleared
            // rather than kept, unlike the prefix test in the first overload.
            this.m_btInstrument = Encoding.ASCII.GetBytes(l_strInstrument);

            string l_strDescription = "";
            // The description field here is m_btDescription, not m_btSymbolDescription as in the
            // first overload, and it is re-encoded into a new array the same way.
            l_strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLIFFETouchline.m_btDescription);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(l_strDescription);
            // Last traded volume lands in both m_nLastTradedVolume and m_nLastTradedQty.
            this.m_nLastTradedQty = f_objLorvaDexLIFFETouchline.m_nLastTradedVolume;
            m_nMsgType = (int)TP_UI_MESSAGE_TYPES.TOUCHLINE;
            this.Week52HighPrice = f_objLorvaDexLIFFETouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objLorvaDexLIFFETouchline.m_nWeek52LowPrice;
            this.m_nPreviousOpenInterest = f_objLorvaDexLIFFETouchline.m_nPrevOpenInterest;
            this.m_nPrevOpen = f_objLorvaDexLIFFETouchline.m_nPreviousOpenRate;
            this.m_nPrevHigh = f_objLorvaDexLIFFETouchline.m_nPreviousHighRate;
            this.m_nPrevLow = f_objLorvaDexLIFFETouchline.m_nPreviousLowRate;
            this.m_nPrevVolume = f_objLorvaDexLIFFETouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevWAP = f_objLorvaDexLIFFETouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objLorvaDexLIFFETouchline.m_nPrevSettlementPrice;
            // This is the same rule as for the Bursa Malaysia message: zero skips the update, and
            // otherwise the buffer is cleared and the ASCII digits are written at its start.
            if (f_objLorvaDexLIFFETouchline.m_nLastTradedTime != 0)
            {
                Byte[] l_btLastTradedTime_l;
                // The digits are written the same way as in the first overload. For example,
                // 143000 writes six ASCII bytes and clears the rest of the buffer.
                l_btLastTradedTime_l = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexLIFFETouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                System.Buffer.BlockCopy(l_btLastTradedTime_l, 0, m_btLastTradedTime, 0, l_btLastTradedTime_l.Length);
            }
        }

        /// <summary>
        /// Maps a CTickerPlantSMXFAOTouchline onto this record, including the instrument
        /// identifiers, the underlying's details, five depth levels and several fixed-width text
        /// fields taken from the feed as raw bytes.
        /// </summary>
        public void CopyFrom(TickerPlant_SMX.CTickerPlantSMXFAOTouchline f_objLorvaDexSMXFAOTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexSMXFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexSMXFAOTouchline.m_nFTCode;
            //Assigning values
            this.m_nInstrumentIdentifier = f_objLorvaDexSMXFAOTouchline.m_nInstrumentIdentifier;
            // The underlying identifier and expiry are stored alongside the contract's own, so the
            // record can relate a derivative to its underlying.
            this.m_nIdentifierOfTheUnderlying = f_objLorvaDexSMXFAOTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nContractExpiry = f_objLorvaDexSMXFAOTouchline.m_nExpiryDate;
            this.m_nStrikePrice = f_objLorvaDexSMXFAOTouchline.m_nStrikePrice;
            // Here the strike multiplier is fixed at 0.01 instead of being derived from the
            // message, so strike prices are always scaled down by 100.
            this.m_nStrikePriceMultiplier = 0.01;
            // The price multiplier is still derived from the message exponent. For example, n = 4
            // gives 0.0001.
            this.m_nPriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexSMXFAOTouchline.m_nPriceMultiplier));
            this.m_nTotalBuyQty = f_objLorvaDexSMXFAOTouchline.m_nTotalBidQty;
            this.m_nTotalSellQty = f_objLorvaDexSMXFAOTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objLorvaDexSMXFAOTouchline.m_nNumberOfTrades;
            this.m_nLastTradePrice = f_objLorvaDexSMXFAOTouchline.m_nLTP;
            this.m_nLastTradedQty = f_objLorvaDexSMXFAOTouchline.m_nLTQ;
            // Total traded quantity (TTQ) fills m_nLastTradedVolume, m_nTotalTradeQuantity and,
            // below, m_nTradedVolume, while the last trade's own quantity (LTQ) goes to
            // m_nLastTradedQty.
            this.m_nLastTradedVolume = f_objLorvaDexSMXFAOTouchline.m_nTTQ;
            this.m_nAverageTradedPrice = f_objLorvaDexSMXFAOTouchline.m_nATP;
            this.m_nTotalTradeQuantity = f_objLorvaDexSMXFAOTouchline.m_nTTQ;
            this.m_nOpenInterest = f_objLorvaDexSMXFAOTouchline.m_nOI;
            this.m_nValue = f_objLorvaDexSMXFAOTouchline.m_nValue;
            this.m_nQL = f_objLorvaDexSMXFAOTouchline.m_nQL;
            // The previous close price is written to both m_nPreviousClosePrice and
            // m_nPreviousCloseRate, so readers of either field see the same value.
            this.m_nPreviousClosePrice = f_objLorvaDexSMXFAOTouchline.m_nPCP;
            this.m_nUnderlyingExpiryDate = f_objLorvaDexSMXFAOTouchline.m_nUnderlyingExpiryDate;
            this.m_nIsSpreadToken = f_objLorvaDexSMXFAOTouchline.m_nIsSpreadToken;
            this.m_nContractType = f_objLorvaDexSMXFAOTouchline.m_nContractType;
            this.m_nHighRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nHighPrice;
            this.m_nLowRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            this.m_nPreviousCloseRate = f_objLorvaDexSMXFAOTouchline.m_nPCP;
            this.m_nOpenRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nOpenPrice;
            // The loop copies five levels, so both arrays need at least five entries. The buy
            // price and sell price map onto the buy rate and sell rate.
            for (int l_nBestBidAskCount = 0;
                 l_nBestBidAskCount < 5;
                 l_nBestBidAskCount++)
            {
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyQty = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[l_nBestBidAskCount].m_nBuyQty;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[l_nBestBidAskCount].m_nBuyPrice;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellQty = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[l_nBestBidAskCount].m_nSellQty;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[l_nBestBidAskCount].m_nSellPrice;
            }
            this.m_nTradedVolume = f_objLorvaDexSMXFAOTouchline.m_nTTQ;
            string l_strDescription = "";
            l_strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSMXFAOTouchline.m_btDescription);
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strDescription);

            this.m_nMsgType = (int)TP_UI_MESSAGE_TYPES.TOUCHLINE;
            // The display symbol copies 31 bytes, not the 21 used by the other two overloads, so
            // m_btSymbol must hold at least 31 bytes for this path.
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 31);
            // The instrument name is copied into the existing m_btInstrument array, so that array
            // must already be at least 7 bytes long. An earlier overload may have left it as a
            // shorter array from GetBytes.
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 7);
            // The last traded time arrives as bytes and is copied unconditionally, 21 bytes, with
            // no zero check or clearing. Bytes past index 20 stay as they were.
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btPQU, 0, this.m_btPriceQuotationUnit, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btSeries, 0, this.m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btUnderlyingContract, 0, this.m_btUnderlyingContract, 0, 21);
            // The underlying group copies 26 bytes into m_btGroupName here, while the DGCX
            // overload copies 21.
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btUnderlyingGroup, 0, this.m_btGroupName, 0, 26);
            System.Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btContractMonth, 0, this.m_btContractMonth, 0, 11);
            this.m_nTPPrecision = f_objLorvaDexSMXFAOTouchline.m_nTPPrecision;
            this.Week52HighPrice = f_objLorvaDexSMXFAOTouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objLorvaDexSMXFAOTouchline.m_nWeek52LowPrice;
            this.m_nPrevOpen = f_objLorvaDexSMXFAOTouchline.m_nPrevOpen;
            this.m_nPrevHigh = f_objLorvaDexSMXFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objLorvaDexSMXFAOTouchline.m_nPrevLow;
            this.m_nPrevVolume = f_objLorvaDexSMXFAOTouchline.m_nPrevVolume;
            this.m_nPreviousOpenInterest = f_objLorvaDexSMXFAOTouchline.m_nPreviousOI;
            this.m_nAverageTradedPrice = f_objLorvaDexSMXFAOTouchline.m_nATP;
            this.m_nInstrumentId = f_objLorvaDexSMXFAOTouchline.m_nInstrumentId;
            // Turnover is the raw value in millions, rounded to two decimals. For example,
            // 12,345,678 becomes 12.345678 and then 12.35. Dividing by 1000000.0 forces
            // floating-point division, and Math.Round's default rounds exact midpoints to the even
            // digit.
            this.m_nTotalTurnover = Math.Round(f_objLorvaDexSMXFAOTouchline.m_nValue / 1000000.0, 2);
            this.m_nMarketLot = f_objLorvaDexSMXFAOTouchline.m_nMarketLot;
        }

        /// <summary>
        /// Maps a CTickerPlantDGCXTouchline onto this record. It follows the same pattern as the
        /// SMX overload but reads differently named fields, and it stores the instrument name as
        /// trimmed text.
        /// </summary>
        public void CopyFrom(TickerPlant_DGCX.CTickerPlantDGCXTouchline f_objLorvaDexDGCXFAOTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexDGCXFAOTouchline.m_nFTCode;
            //Assigning Values
            this.m_nTPPrecision = f_objLorvaDexDGCXFAOTouchline.m_nTPPrecision;
            this.m_nInstrumentIdentifier = f_objLorvaDexDGCXFAOTouchline.m_nInstrumentIdentifier;
            this.m_nIdentifierOfTheUnderlying = f_objLorvaDexDGCXFAOTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nContractExpiry = f_objLorvaDexDGCXFAOTouchline.m_nExpiryDate;
            this.m_nStrikePrice = f_objLorvaDexDGCXFAOTouchline.m_nStrikePrice;
            // Only the price multiplier is derived here, so m_nStrikePriceMultiplier keeps the
            // value from any earlier call.
            this.m_nPriceMultiplier = (1 / Math.Pow(10, f_objLorvaDexDGCXFAOTouchline.m_nPriceMultiplier));
            this.m_nTotalBuyQty = f_objLorvaDexDGCXFAOTouchline.m_nTotalBidQty;
            this.m_nTotalSellQty = f_objLorvaDexDGCXFAOTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objLorvaDexDGCXFAOTouchline.m_nNumberOfTrades;
            this.m_nLastTradePrice = f_objLorvaDexDGCXFAOTouchline.m_nLTP;
            this.m_nLastTradedQty = f_objLorvaDexDGCXFAOTouchline.m_nLTQ;
            this.m_nLastTradedVolume = f_objLorvaDexDGCXFAOTouchline.m_nTTQ;
            this.m_nAverageTradedPrice = f_objLorvaDexDGCXFAOTouchline.m_nATP;
            this.m_nTotalTradeQuantity = f_objLorvaDexDGCXFAOTouchline.m_nTTQ;
            this.m_nOpenInterest = f_objLorvaDexDGCXFAOTouchline.m_nOI;
            this.m_nValue = f_objLorvaDexDGCXFAOTouchline.m_nValue;
            this.m_nQL = f_objLorvaDexDGCXFAOTouchline.m_nQL;
            // The previous close price fills only m_nPreviousCloseRate here, so
            // m_nPreviousClosePrice keeps its earlier value.
            this.m_nPreviousCloseRate = f_objLorvaDexDGCXFAOTouchline.m_nPCP;
            this.m_nUnderlyingExpiryDate = f_objLorvaDexDGCXFAOTouchline.m_nUnderlyingExpiryDate;
            this.m_nIsSpreadToken = f_objLorvaDexDGCXFAOTouchline.m_nIsSpreadToken;
            this.m_nContractType = f_objLorvaDexDGCXFAOTouchline.m_nContractType;
            this.m_nHighRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            this.m_nOpenRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            // Turnover uses the same conversion as in the SMX overload. For example, 500,000
            // becomes 0.5.
            this.m_nTotalTurnover =  Math.Round(f_objLorvaDexDGCXFAOTouchline.m_nValue / 1000000.0, 2);
            this.m_nPrevVolume = f_objLorvaDexDGCXFAOTouchline.m_nPrevTotalTradedQty;
            // Five depth levels are copied, with the same bounds requirement on both arrays as in
            // the other five-level overloads.
            for (int l_nBestBidAskCount = 0;
                 l_nBestBidAskCount < 5;
                 l_nBestBidAskCount++)
            {
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyQty = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[l_nBestBidAskCount].m_nBuyQty;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nBuyRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[l_nBestBidAskCount].m_nBuyPrice;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellQty = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[l_nBestBidAskCount].m_nSellQty;
                this.m_objBestBuySell[l_nBestBidAskCount].m_nSellRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[l_nBestBidAskCount].m_nSellPrice;
            }
            // Traded volume, like m_nLastTradedVolume and m_nTotalTradeQuantity above, comes from
            // the total traded quantity.
            this.m_nTradedVolume = f_objLorvaDexDGCXFAOTouchline.m_nTTQ;
            string l_strDescription = "";
            l_strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDGCXFAOTouchline.m_btDescription);
            this.m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strDescription);
            
            this.m_nMsgType = (int)TP_UI_MESSAGE_TYPES.TOUCHLINE;
            // The 31-byte display-symbol copy requires m_btSymbol to be at least 31 bytes long.
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 31);
            // This copy writes into a new 7-byte array held in m_btInstrument; the copy is then
            // superseded by the trimmed array assigned further down.
            this.m_btInstrument = new byte[7];
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 7);
            // The last traded time is copied as 21 raw bytes, with no zero check, the same as in
            // the SMX overload.
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btPQU, 0, this.m_btPriceQuotationUnit, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btSeries, 0, this.m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btUnderlyingContract, 0, this.m_btUnderlyingContract, 0, 21);
            // The underlying group takes 21 bytes here, so the bytes from index 21 onward in
            // m_btGroupName keep older data.
            System.Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btUnderlyingGroup, 0, this.m_btGroupName, 0, 21);
            string l_strInstrumentName = "";
            // The trimmed name sets the final length of m_btInstrument, so a name shorter than 7
            // characters gives a shorter array than the one allocated above.
            l_strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDGCXFAOTouchline.m_btInstrumentName);
            this.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrumentName);
            this.Week52HighPrice = f_objLorvaDexDGCXFAOTouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objLorvaDexDGCXFAOTouchline.m_nWeek52LowPrice;
            this.m_nPreviousOpenInterest = f_objLorvaDexDGCXFAOTouchline.m_nPrevOpenInterest;
            this.m_nPrevHigh = f_objLorvaDexDGCXFAOTouchline.m_nPrevHighPrice;
            this.m_nPrevLow = f_objLorvaDexDGCXFAOTouchline.m_nPrevLowPrice;
            this.m_nPrevOpen = f_objLorvaDexDGCXFAOTouchline.m_nPrevOpenPrice;
            this.m_nInstrumentId = f_objLorvaDexDGCXFAOTouchline.m_nInstrumentId;
            // The market lot is copied as sent. The SMX overload is the only other one that sets
            // it.
            this.m_nMarketLot = f_objLorvaDexDGCXFAOTouchline.m_nMarketLot;
        }
    }


}
