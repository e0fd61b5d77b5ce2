/*
 * Fills this shared feed-data object from one of three exchange touchline types, with one CopyFrom
 * overload per type, and overwrites only the fields that overload assigns. Each overload copies
 * the header, feed code, symbol bytes, OHLC, previous close and the top best buy/sell level. Each
 * one derives a net change, builds a space-joined symbol-info text stored as ASCII bytes, and sets
 * the message type to 1. The COMEX and NYMEX overloads also classify the instrument by the
 * exchange symbol's first letter, label the session, and render the last traded time from a
 * seconds count. The NSE overload fills every depth level, rescales turnover and face value, and
 * copies fundamentals only when a privilege check passes. Fields an overload skips, or leaves
 * unset on a branch, keep values from earlier calls on the same object.
 */
using System;
using System.Text;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Maps a COMEX touchline onto the common fields. The Buffer.BlockCopy calls need at least
        /// 21 symbol bytes and 3 option-type bytes in both the source and destination arrays, or
        /// they throw ArgumentException.
        /// </summary>
        public void CopyFrom(TickerPlant_COMEX.CTickerPlantCOMEXTouchline f_objLorvaDexCOMEXTouchline)
        {
            //Header
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCOMEXTouchline.m_objTickerPlantMsgHeader);

            //Feed Code
            m_nFTCode = f_objLorvaDexCOMEXTouchline.m_nFTCode;

            //Token (Symbol)
            System.Buffer.BlockCopy(f_objLorvaDexCOMEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);

            //OHLC Details
            m_nHighRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate;
            m_nCloseRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate;

            //O.I Details
            m_nOpenInterest = f_objLorvaDexCOMEXTouchline.m_nOpenInterest;

            //Last Traded Details
            m_nLastTradeRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate;

            //Previous Close Details
            m_nPreviousCloseRate = f_objLorvaDexCOMEXTouchline.m_nPreviousCloseRate;

            //Last Traded Qty
            m_nLastTradedQty = f_objLorvaDexCOMEXTouchline.m_nLastTradedVolume;

            //Net Change - Adding based on percentage Change
            m_nNetChange = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate - f_objLorvaDexCOMEXTouchline.m_nPreviousCloseRate;
            // Net change is close minus previous close, for example 10500 - 10000 = 500. The
            // percentage value divides that difference by the previous close with no scaling by
            // 100. The guard prevents a divide by zero, so when the previous close is 0
            // m_nPercentageChange keeps whatever an earlier call left.
            if (f_objLorvaDexCOMEXTouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = System.Convert.ToInt64((f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate - f_objLorvaDexCOMEXTouchline.m_nPreviousCloseRate) / f_objLorvaDexCOMEXTouchline.m_nPreviousCloseRate);
            }

            //Option Type
            System.Buffer.BlockCopy(f_objLorvaDexCOMEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);

            //Contract Expiry
            m_nContractExpiry = f_objLorvaDexCOMEXTouchline.m_nContractExpiry;

            //Traded Volume
            m_nTradedVolume = f_objLorvaDexCOMEXTouchline.m_nTotalVolumeTraded;

            //Strike Price
            m_nStrikePrice = f_objLorvaDexCOMEXTouchline.m_nStrikePrice;

            //Average Traded Price
            m_nWeightedAverage = f_objLorvaDexCOMEXTouchline.m_nVWAP;

            //Price Multiplier
            m_nPriceMultiplier = f_objLorvaDexCOMEXTouchline.m_nPriceMultiplier;

            //Strike Price Multiplier
            m_nStrikePriceMultiplier = f_objLorvaDexCOMEXTouchline.m_nStrikePriceMultiplier;

            //Best Buy - Buy
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidVolume;
            // Only level 0 of the best buy/sell ladder is filled from a COMEX touchline; higher
            // levels keep their earlier contents.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidRate;

            //Best Buy - Sell
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskRate;

            //Last Traded Time
            DateTime tmefromOrgTime = new DateTime(1980, 01, 01);
            // These locals build the display text stored in m_btSymbolInfo below. The session
            // label stays empty unless the session indicator is 1 or 2.
            string sAppendedSymbolInfo = "";
            string sTradeTypeDesc = "";
            string sExchangeSym = "";

            // Trailing null padding is removed first. m_btExchangeSymbol is then replaced by a new
            // array sized to the trimmed text, instead of being copied into a fixed buffer as
            // m_btSymbol is.
            sExchangeSym = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCOMEXTouchline.m_btExchangeSymbol);
            m_btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(sExchangeSym);
            m_nSessionIndicator = f_objLorvaDexCOMEXTouchline.m_nSessionIndicator;
            
            //m_btInstrument 
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCOMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                // The instrument comes from the first letter of the trimmed exchange symbol. If it
                // starts with neither F nor O, m_btInstrument is left as it was.
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCOMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            // The feed's VWAP lands in three fields (weighted average above, VWAP here, and
            // average traded price next), so all three hold the same number.
            m_nVWAP = f_objLorvaDexCOMEXTouchline.m_nVWAP;
            
            m_nAverageTradedPrice = f_objLorvaDexCOMEXTouchline.m_nVWAP;

            if (f_objLorvaDexCOMEXTouchline.m_nSessionIndicator == 1)
            {
                sTradeTypeDesc = "RTH";
            }
            else if (f_objLorvaDexCOMEXTouchline.m_nSessionIndicator == 2)
            {
                sTradeTypeDesc = "ETH";
            }

            // Joins the trimmed symbol, exchange symbol and session label with single spaces; for
            // example ABC, XABC and session 1 give "ABC XABC RTH". With any other session value
            // the label is empty and the text ends in a trailing space.
            sAppendedSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCOMEXTouchline.m_btSymbol) + " " + sExchangeSym + " " + sTradeTypeDesc;
            
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(sAppendedSymbolInfo);

            // A zero time means no trade time is present, and m_btLastTradedTime then keeps its
            // earlier value.
            if (f_objLorvaDexCOMEXTouchline.m_nLastTradedTime != 0)
            {
                // The feed time is a count of seconds added to the origin DateTime built above.
                // The text comes from DateTime.ToString in the current culture's format, is
                // upper-cased, and is then ASCII-encoded.
                byte[] bytLastTradedTime = System.Text.Encoding.ASCII.GetBytes(tmefromOrgTime.AddSeconds(f_objLorvaDexCOMEXTouchline.m_nLastTradedTime).ToString().ToUpper());
                // The array is one byte longer than the text. New arrays are zero-filled, so after
                // the copy the last byte stays 0 as a terminator.
                m_btLastTradedTime = new byte[bytLastTradedTime.Length + 1];
                System.Buffer.BlockCopy(bytLastTradedTime, 0, m_btLastTradedTime, 0, bytLastTradedTime.Length);
            }

            m_nMsgType = 1;//For COMEX it always touchline data

            m_nSettlementPrice = f_objLorvaDexCOMEXTouchline.m_nSettlementPrice;
            m_nSettlementDate = f_objLorvaDexCOMEXTouchline.m_nSettlementDate;
            m_nWeek52HighPrice = f_objLorvaDexCOMEXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexCOMEXTouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objLorvaDexCOMEXTouchline.m_nPrevOpenInterest;
            // Previous open interest is stored in two fields with the same value.
            m_nPrevOI = f_objLorvaDexCOMEXTouchline.m_nPrevOpenInterest;
            m_nPrevOpenPrice = f_objLorvaDexCOMEXTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objLorvaDexCOMEXTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objLorvaDexCOMEXTouchline.m_nPreviousLowRate;
            // Previous total trade value is divided by one million and rounded to two decimals;
            // for example 123456789 becomes 123.46.
            m_nPrevTotalTradeValue = System.Math.Round((f_objLorvaDexCOMEXTouchline.m_nPrevTotalTradeValue / 1000000.0), 2);
            m_nPrevTotalVolumeTraded = f_objLorvaDexCOMEXTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevATP = f_objLorvaDexCOMEXTouchline.m_nPrevATP;
            m_nPrevWAP = f_objLorvaDexCOMEXTouchline.m_nPrevWAP;
        }

        /// <summary>
        /// Maps a NYMEX touchline, assigning the same fields as the COMEX overload in a different
        /// order. The 21-byte symbol copy and 3-byte option-type copy have the same array-length
        /// requirement.
        /// </summary>
        public void CopyFrom(TickerPlant_NYMEX.CTickerPlantNYMEXTouchline f_objLorvaDexNYMEXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNYMEXTouchline.m_objTickerPlantMsgHeader);//Header
            m_nFTCode = f_objLorvaDexNYMEXTouchline.m_nFTCode;//Feed Code
            System.Buffer.BlockCopy(f_objLorvaDexNYMEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);//Token (Symbol)
            m_nHighRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;//OHLC Details
            m_nOpenRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate;//OHLC Details
            m_nLowRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate;//OHLC Details
            m_nCloseRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate;//OHLC Details
            m_nOpenInterest = f_objLorvaDexNYMEXTouchline.m_nOpenInterest;//O.I Details
            m_nLastTradeRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate;//Last Traded Details
            m_nPreviousCloseRate = f_objLorvaDexNYMEXTouchline.m_nPreviousCloseRate;//Previous Close Details
            System.Buffer.BlockCopy(f_objLorvaDexNYMEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);//Option Type
            m_nContractExpiry = f_objLorvaDexNYMEXTouchline.m_nContractExpiry;//Contract Expiry
            m_nTradedVolume = f_objLorvaDexNYMEXTouchline.m_nTotalVolumeTraded;//Traded Volume
            m_nStrikePrice = f_objLorvaDexNYMEXTouchline.m_nStrikePrice;//Strike Price
            m_nWeightedAverage = f_objLorvaDexNYMEXTouchline.m_nVWAP;//Weighted Average Price
            m_nLastTradedQty = f_objLorvaDexNYMEXTouchline.m_nLastTradedVolume;//Last Traded Quantity
            // Average traded price is taken from VWAP here, whereas the NSE overload reads the
            // feed's own average traded price field.
            m_nAverageTradedPrice = f_objLorvaDexNYMEXTouchline.m_nVWAP;
            m_nPriceMultiplier = f_objLorvaDexNYMEXTouchline.m_nPriceMultiplier;//Price Multiplier
            m_nStrikePriceMultiplier = f_objLorvaDexNYMEXTouchline.m_nStrikePriceMultiplier;//Strike Price Multiplier

            //Net Change - Adding based on percentage Change
            m_nNetChange = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate - f_objLorvaDexNYMEXTouchline.m_nPreviousCloseRate;
            // As in the COMEX path, the zero check avoids division by zero and leaves the earlier
            // percentage change in place. Here the quotient is assigned directly, without
            // Convert.ToInt64.
            if (f_objLorvaDexNYMEXTouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = ((f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate - f_objLorvaDexNYMEXTouchline.m_nPreviousCloseRate) / f_objLorvaDexNYMEXTouchline.m_nPreviousCloseRate);
            }

            // Only level 0 is filled; deeper levels are not touched by this overload.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidVolume;//Best Buy - Buy
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidRate;//Best Buy - Buy
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskVolume;//Best Buy - Sell
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskRate;//Best Buy - Sell
            m_nVWAP = f_objLorvaDexNYMEXTouchline.m_nVWAP;

            //Last Traded Time
            DateTime tmefromOrgTime = new DateTime(1980, 01, 01);
            string sAppendedSymbolInfo = "";
            string sTradeTypeDesc = "";
            string sExchangeSym = "";

            // The exchange symbol has its nulls removed once, and that text feeds both the
            // replacement byte array and the symbol info below.
            sExchangeSym = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNYMEXTouchline.m_btExchangeSymbol);
            m_btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(sExchangeSym);
            m_nSessionIndicator = f_objLorvaDexNYMEXTouchline.m_nSessionIndicator;

            if (f_objLorvaDexNYMEXTouchline.m_nSessionIndicator == 1)
            {
                sTradeTypeDesc = "RTH";
            }
            else if (f_objLorvaDexNYMEXTouchline.m_nSessionIndicator == 2)
            {
                sTradeTypeDesc = "ETH";
            }

            // Built the same way as the COMEX symbol info: trimmed symbol, exchange symbol and
            // RTH/ETH label, joined by single spaces.
            sAppendedSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNYMEXTouchline.m_btSymbol) + " " + sExchangeSym + " " + sTradeTypeDesc;

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(sAppendedSymbolInfo);

            //m_btInstrument 
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNYMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                // F gives FUTURE and O gives OPTION; any other first letter leaves the earlier
                // instrument bytes unchanged.
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNYMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            // The same seconds-from-origin conversion as the COMEX path; a zero value leaves the
            // earlier time bytes in place.
            if (f_objLorvaDexNYMEXTouchline.m_nLastTradedTime != 0)
            {
                byte[] bytLastTradedTime = System.Text.Encoding.ASCII.GetBytes(tmefromOrgTime.AddSeconds(f_objLorvaDexNYMEXTouchline.m_nLastTradedTime).ToString().ToUpper());
                m_btLastTradedTime = new byte[bytLastTradedTime.Length + 1];
                System.Buffer.BlockCopy(bytLastTradedTime, 0, m_btLastTradedTime, 0, bytLastTradedTime.Length);
            }

            m_nMsgType = 1;//For NYMEX it always touchline data

            m_nSettlementPrice = f_objLorvaDexNYMEXTouchline.m_nSettlementPrice;
            m_nSettlementDate = f_objLorvaDexNYMEXTouchline.m_nSettlementDate;
            m_nWeek52HighPrice = f_objLorvaDexNYMEXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexNYMEXTouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objLorvaDexNYMEXTouchline.m_nPrevOpenInterest;
            m_nPrevOI = f_objLorvaDexNYMEXTouchline.m_nPrevOpenInterest;
            m_nPrevOpenPrice = f_objLorvaDexNYMEXTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objLorvaDexNYMEXTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objLorvaDexNYMEXTouchline.m_nPreviousLowRate;
            // Divided by one million and rounded to two decimals, matching the COMEX overload.
            m_nPrevTotalTradeValue = System.Math.Round((f_objLorvaDexNYMEXTouchline.m_nPrevTotalTradeValue / 1000000.0), 2);
            m_nPrevTotalVolumeTraded = f_objLorvaDexNYMEXTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevATP = f_objLorvaDexNYMEXTouchline.m_nPrevATP;
            m_nPrevWAP = f_objLorvaDexNYMEXTouchline.m_nPrevWAP;
        }

        /// <summary>
        /// Maps an NSE equity touchline. Unlike the other two overloads, it copies series and
        /// security description, fills every best buy/sell level, and gates the fundamentals block
        /// on a user privilege. The byte copies need at least 3, 11, 26 and 26 bytes in the series,
        /// symbol, description and next-corporate-type arrays on both sides.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEEQTouchline f_objLorvaDexNSEEQTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);//Header
            m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;//Feed Code
            m_btMarketType = f_objLorvaDexNSEEQTouchline.m_btMarketType;//MarketType
            System.Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btSeries, 0, m_btSeries, 0, 3);//Series
            System.Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);//Token (Symbol)
            System.Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btSecurityDescr, 0, m_btSecurityDescr, 0, 26);//SecurityDescr
            m_btSecurityStatus = f_objLorvaDexNSEEQTouchline.m_btSecurityStatus;                       /** Security Status */
            m_nOnlineIndex = f_objLorvaDexNSEEQTouchline.m_nOnlineIndex;                               //OnlineIndex
            m_nHighRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;//High Price      
            m_nLowRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;//Low Price      
            m_nCloseRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice;//Closing Price      
            m_nOpenRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;//Opening Price      
            // The closing price also serves as the last traded rate, as in the other two
            // overloads.
            m_nLastTradeRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice;   //Last Traded Details  
            m_nPreviousCloseRate = f_objLorvaDexNSEEQTouchline.m_nPreviousClosePrice;         //Previous Close Price
            m_nTradedVolume = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;               /** Traded Volume of the Token    */
            m_nLastTradedQty = f_objLorvaDexNSEEQTouchline.m_nLastTradedQty;               /** Last Traded Qty (Time & Sales' ticks) */
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty;       /** Best Buy Order Qty   **/
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice;     /** Best Buy Order Price	**/
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty;      /** Best Sell Order Qty **/
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice;    /** Best Sell Order Price**/
            // The further levels (a depth touchline's, kept in the extended entries) fill the rest, as the MCX
            // overload fills its five: level i is extended entry i-1.
            for (int nLevel = 1; nLevel < m_objBestBuySell.Length; nLevel++)
            {
                // With five levels, nLevel runs 1 to 4 and reads extended entries 0 to 3. The
                // extended array therefore needs at least m_objBestBuySell.Length - 1 entries, or
                // an IndexOutOfRangeException is thrown.
                m_objBestBuySell[nLevel].m_nBuyQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLevel - 1].m_nBestBuyOrderQty;
                m_objBestBuySell[nLevel].m_nBuyRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLevel - 1].m_nBestBuyOrderPrice;
                m_objBestBuySell[nLevel].m_nSellQty = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLevel - 1].m_nBestSellOrderQty;
                m_objBestBuySell[nLevel].m_nSellRate = f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[nLevel - 1].m_nBestSellOrderPrice;
            }

            // Series and description are read back from this object's own buffers, so these lines
            // depend on the BlockCopy calls above having already run.
            string sAppendedSymbolInfo = "";
            string sSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();
            string sSecurityDescr = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();
            // When the symbol is empty after removing nulls, the symbol info stays empty and
            // m_btSymbolInfo becomes a zero-length array.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEEQTouchline.m_btSymbol) != "")
            {
                // The comparison uses the space-trimmed series. Series EQ, BE, DR, MB and BZ show
                // only symbol and series, for example "ABC EQ". Any other series also appends the
                // trimmed security description.
                if (sSeries == "EQ" || sSeries == "BE" || sSeries=="DR" || sSeries =="MB" || sSeries == "BZ")
                {
                    sAppendedSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEEQTouchline.m_btSymbol) + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries);
                }
                else
                {
                    // The appended series has only its nulls removed, not spaces, so padding
                    // spaces in the series bytes appear in the text.
                    sAppendedSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEEQTouchline.m_btSymbol) + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries) + " " + sSecurityDescr;
                }
            }
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(sAppendedSymbolInfo);//Symbol Info

            m_nMsgType = 1;//For NSE CM it always touchline data

            m_nWeek52HighPrice = f_objLorvaDexNSEEQTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexNSEEQTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexNSEEQTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexNSEEQTouchline.m_nLifeTimeLowPrice;
            m_nBuyVolume = f_objLorvaDexNSEEQTouchline.m_nBuyVolume;
            m_nSellVolume = f_objLorvaDexNSEEQTouchline.m_nSellVolume;
            m_nAverageTradedPrice = f_objLorvaDexNSEEQTouchline.m_nAverageTradedPrice;
            // Turnover is divided by 100 without rounding, for example 123456 becomes 1234.56.
            // Face value on the next line is divided by 100 and rounded to two decimals, for
            // example 1000 becomes 10.
            m_nTotalTurnover = f_objLorvaDexNSEEQTouchline.m_nTotalTurnover / 100.0;
            m_nFaceValue = System.Math.Round((f_objLorvaDexNSEEQTouchline.m_nFaceValue / 100.0), 2);
            m_nPrevHigh = f_objLorvaDexNSEEQTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexNSEEQTouchline.m_nPrevLow;
            m_nMinimumLotQuantity = f_objLorvaDexNSEEQTouchline.m_nMarketLot;
            m_nTickSize = f_objLorvaDexNSEEQTouchline.m_nPriceTick;
            m_nIssuedCapital = f_objLorvaDexNSEEQTouchline.m_nIssuedCapital;
            m_nFreezePercent = f_objLorvaDexNSEEQTouchline.m_nFreezePercent;
            m_nDivExDate = f_objLorvaDexNSEEQTouchline.m_nDivExDate;
            m_nDivRecordDate = f_objLorvaDexNSEEQTouchline.m_nDivRecordDate;
            m_nDivDeclaredDate = f_objLorvaDexNSEEQTouchline.m_nDivDeclaredDate;
            m_nLastFYDPS = f_objLorvaDexNSEEQTouchline.m_nLastFYDPS;
            m_nLastDPS = f_objLorvaDexNSEEQTouchline.m_nLastDPS;
            System.Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btNextCorpType, 0, m_btNextCorpType, 0, 26);
            m_nNextCorpDate = f_objLorvaDexNSEEQTouchline.m_nNextCorpDate;
            m_nCalnWkOpenPrice = f_objLorvaDexNSEEQTouchline.m_nCalnWkOpenPrice;
            m_nCalnWkHighPrice = f_objLorvaDexNSEEQTouchline.m_nCalnWkHighPrice;
            m_nCalnWkLowPrice = f_objLorvaDexNSEEQTouchline.m_nCalnWkLowPrice;
            m_nCalnWkClosePrice = f_objLorvaDexNSEEQTouchline.m_nCalnWkClosePrice;
            m_nMonthOpenPrice = f_objLorvaDexNSEEQTouchline.m_nMonthOpenPrice;
            m_nMonthClosePrice = f_objLorvaDexNSEEQTouchline.m_nMonthClosePrice;
            m_nMonthHighPrice = f_objLorvaDexNSEEQTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexNSEEQTouchline.m_nMonthLowPrice;
            m_nDivPayDate = f_objLorvaDexNSEEQTouchline.m_nDivPayDate;

            // Fundamentals are copied only when the privilege check returns exactly 1; any other
            // return value takes the zeroing branch.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 28) == 1)
            {
                m_nNetProfitQ1 = f_objLorvaDexNSEEQTouchline.m_nNetProfitQ1;
                m_nNetProfitQ2 = f_objLorvaDexNSEEQTouchline.m_nNetProfitQ2;
                m_nNetProfitQ3 = f_objLorvaDexNSEEQTouchline.m_nNetProfitQ3;
                m_nNetProfitQ4 = f_objLorvaDexNSEEQTouchline.m_nNetProfitQ4;
                m_nPerGPMQ1 = f_objLorvaDexNSEEQTouchline.m_nPerGPMQ1;
                m_nPerGPMQ2 = f_objLorvaDexNSEEQTouchline.m_nPerGPMQ2;
                m_nPerGPMQ3 = f_objLorvaDexNSEEQTouchline.m_nPerGPMQ3;
                m_nPerGPMQ4 = f_objLorvaDexNSEEQTouchline.m_nPerGPMQ4;
                m_nPerNPMQ1 = f_objLorvaDexNSEEQTouchline.m_nPerNPMQ1;
                m_nPerNPMQ2 = f_objLorvaDexNSEEQTouchline.m_nPerNPMQ2;
                m_nPerNPMQ3 = f_objLorvaDexNSEEQTouchline.m_nPerNPMQ3;
                m_nPerNPMQ4 = f_objLorvaDexNSEEQTouchline.m_nPerNPMQ4;
                m_nNetSalesQ1 = f_objLorvaDexNSEEQTouchline.m_nNetSalesQ1;
                m_nNetSalesQ2 = f_objLorvaDexNSEEQTouchline.m_nNetSalesQ2;
                m_nNetSalesQ3 = f_objLorvaDexNSEEQTouchline.m_nNetSalesQ3;
                m_nNetSalesQ4 = f_objLorvaDexNSEEQTouchline.m_nNetSalesQ4;
                m_nEPSQ1 = f_objLorvaDexNSEEQTouchline.m_nEPSQ1;
                m_nEPSQ2 = f_objLorvaDexNSEEQTouchline.m_nEPSQ2;
                m_nEPSQ3 = f_objLorvaDexNSEEQTouchline.m_nEPSQ3;
                m_nEPSQ4 = f_objLorvaDexNSEEQTouchline.m_nEPSQ4;
                m_nPerSHPPromoter = f_objLorvaDexNSEEQTouchline.m_nPerSHPPromoter;
                m_nPerSHPInstitutions = f_objLorvaDexNSEEQTouchline.m_nPerSHPInstitutions;
                m_nPerSHPMF = f_objLorvaDexNSEEQTouchline.m_nPerSHPMF;
                m_nPerSHPInsurance = f_objLorvaDexNSEEQTouchline.m_nPerSHPInsurance;
                m_nPerSHPGOI = f_objLorvaDexNSEEQTouchline.m_nPerSHPGOI;
                m_nPerSHPFII = f_objLorvaDexNSEEQTouchline.m_nPerSHPFII;
                m_nPerSHPIndividual = f_objLorvaDexNSEEQTouchline.m_nPerSHPIndividual;
                m_nPerSHPCorporates = f_objLorvaDexNSEEQTouchline.m_nPerSHPCorporates;
                m_nPerSHPNRIOCB = f_objLorvaDexNSEEQTouchline.m_nPerSHPNRIOCB;
                m_nPerSHPFDI = f_objLorvaDexNSEEQTouchline.m_nPerSHPFDI;
                m_nPerSHPCustodians = f_objLorvaDexNSEEQTouchline.m_nPerSHPCustodians;
                m_nPerSHPOther = f_objLorvaDexNSEEQTouchline.m_nPerSHPOther;
            }
            else
            {
                // Without the privilege every fundamental field is set to 0. This keeps values
                // from an earlier privileged copy into this same object from remaining visible.
                m_nNetProfitQ1 = 0;
                m_nNetProfitQ2 = 0;
                m_nNetProfitQ3 = 0;
                m_nNetProfitQ4 = 0;
                m_nPerGPMQ1 = 0;
                m_nPerGPMQ2 = 0;
                m_nPerGPMQ3 = 0;
                m_nPerGPMQ4 = 0;
                m_nPerNPMQ1 = 0;
                m_nPerNPMQ2 = 0;
                m_nPerNPMQ3 = 0;
                m_nPerNPMQ4 = 0;
                m_nNetSalesQ1 = 0;
                m_nNetSalesQ2 = 0;
                m_nNetSalesQ3 = 0;
                m_nNetSalesQ4 = 0;
                m_nEPSQ1 = 0;
                m_nEPSQ2 = 0;
                m_nEPSQ3 = 0;
                m_nEPSQ4 = 0;
                m_nPerSHPPromoter = 0;
                m_nPerSHPInstitutions = 0;
                m_nPerSHPMF = 0;
                m_nPerSHPInsurance = 0;
                m_nPerSHPGOI = 0;
                m_nPerSHPFII = 0;
                m_nPerSHPIndividual = 0;
                m_nPerSHPCorporates = 0;
                m_nPerSHPNRIOCB = 0;
                m_nPerSHPFDI = 0;
                m_nPerSHPCustodians = 0;
                m_nPerSHPOther = 0;
            }
        }
    }
}
