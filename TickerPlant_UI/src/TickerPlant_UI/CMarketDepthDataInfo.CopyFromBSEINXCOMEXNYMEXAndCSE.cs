/*
 * Fills one market-depth record from feed messages of several exchange formats, with one CopyFrom
 * overload per source message type. Each overload first copies the message header, then prices,
 * quantities and fixed-length byte fields. The market-picture and touchline overloads also copy a
 * fixed number of order-book levels: five for BSEINX and CSE, ten for COMEX and NYMEX. Each
 * overload then builds a readable symbol string and stores it as ASCII bytes in m_btSymbolInfo. An
 * overload writes only the fields it lists, so a record reused across messages keeps earlier
 * values in every field the current overload skips.
 */
using System;
using System.Text;
using System.Data;
using TickerPlant_BSEINX;
using TickerPlant_Common;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_USE;
using TickerPlant_CSE;

namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        #region BSEINX

        /// <summary>
        /// Maps a BSEINX market picture onto this record and builds a display symbol whose shape
        /// depends on the instrument name and option type. Most values are read from the nested
        /// detail object, so that object and its OHLC and best-buy/sell members must be non-null.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            //Header
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader);

            //MessageInfo
            this.m_nFTCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode;
            this.m_nInstrumentID = 1;
            // Copies exactly 13 bytes of the asset symbol. Buffer.BlockCopy throws
            // ArgumentException if either array is shorter than 13 bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, 0, this.m_btSymbol, 0, 13);
            this.m_nHighRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
            this.m_nLowRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate;
            this.m_nAssetTokenId = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode;
            this.m_nContractExpiry = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
            this.m_nPreviousCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
            this.m_nOpenRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate;
            this.m_nLastTradeRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate;
            this.m_nPreviousCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
            this.m_nContractExpiry = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate;
            this.m_nBuyDepth = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalBuyQty;
            this.m_nLastTradedQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
            this.m_nStrikePrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice;
            this.m_nNoOfTrades = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
            // The traded value is scaled up by 100 on the way in. For example, a source value of
            // 25 is stored as 2500.
            this.m_nTradedValue = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue * 100;
            this.m_nTradedVolume = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
            this.m_nContractTokenNo = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo;
            this.m_btInstrument = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
            this.m_nTradedVolume = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
            this.m_nPreviousCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
            // Copies exactly three option-type bytes. Both arrays must hold at least three bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nStrikePrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice;
            this.m_nPrevOI = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest;
            this.m_nLastTradeQuantity = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty; 
            this.m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalBuyQty);
            this.m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalSellQty);

            // Copies five book levels by index. Both the source and destination level arrays must
            // have at least five entries, or the loop throws IndexOutOfRangeException partway
            // through, leaving the earlier levels already written.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyQty;
                this.m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyRate;
                // The per-level buy and ask order counts go into the fields suffixed _USE. The CSE
                // overload does not set these fields.
                this.m_objBestBuySell[i].m_nNoOfBuyOrders_USE = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfBuyAtPrice;
                this.m_objBestBuySell[i].m_nNoOfSellOrders_USE = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfAskAtPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellRate;
            }


            // This value is only interim, because m_btSymbolInfo is replaced by the composed
            // symbol text at the end of the method.
            this.m_btSymbolInfo = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol;

            this.m_btInstrumentType = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName;
            this.m_n52WeekHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice;
            this.m_nPrevOI = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest;

            this.m_nPriceMultiplier = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier;

            string Symbol = "";
            DateTime d1 = new DateTime(1980, 1, 1);
            string sOptionType = "";
            string sStrikePrice = "";
            // Trailing null bytes are removed before the comparisons below. An all-null option
            // type therefore becomes "" and takes the plain-symbol branch.
            sOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType);

            // The strike is divided by 10000.0 and formatted with four decimals. For example, a
            // raw strike of 1234500 becomes 123.45 and is shown as "123.4500".
            double value = (f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice / 10000.0);
            sStrikePrice = value.ToString("0.0000");
            // The expiry is treated as a number of seconds added to the fixed base date d1. The
            // result is formatted as a two-digit day, a three-letter month and a four-digit year,
            // and upper-cased so the month letters are capitals.
            string sExDate = d1.AddSeconds(Convert.ToDouble(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate)).ToString("ddMMMyyyy").ToUpper();

            // The branches are checked in order. An instrument name of exactly "EQUITY" wins
            // regardless of option type. Otherwise, an empty option type gives the bare symbol,
            // "XX" adds only the expiry date, and any other option type adds the expiry, the
            // strike and the option type, each separated by a single space.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName) == "EQUITY") //EQUITY
            {
                Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " EQ";
            }
            else if (sOptionType == "")
            {
                Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol);
            }
            else if (sOptionType == "XX")
            {
                Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " " + sExDate;
            }
            else
            {
                Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol) + " " + sExDate + " " + sStrikePrice + " " + sOptionType;

            }
            this.m_nMsgType = 1;
            // Overwrites the raw asset symbol bytes assigned earlier with the ASCII encoding of
            // the composed symbol. The array length equals the text length.
            this.m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(Symbol);

        }

        #endregion


        /// <summary>
        /// Maps a COMEX touchline onto this record. It keeps the exchange symbol and symbol bytes,
        /// copies ten bid/ask levels into the COMEX/NYMEX level array, and derives three things
        /// from the exchange symbol text: a long display symbol, a shortened symbol for m_btSymbol,
        /// and the instrument kind.
        /// </summary>
        public void CopyFrom(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            //Header
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader);

            //MessageInfo
            this.m_nFTCode = f_objTickerPlantCOMEXTouchline.m_nFTCode;
            // Copies exactly 21 bytes for each of the two symbol arrays. Every source and
            // destination array here must be at least 21 bytes long.
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
            this.m_nOpenRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate;
            this.m_nLowRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate;
            this.m_nLastTradeRate = f_objTickerPlantCOMEXTouchline.m_nLastTradedRate;
            this.m_nOpenIntrest = f_objTickerPlantCOMEXTouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nContractExpiry = f_objTickerPlantCOMEXTouchline.m_nContractExpiry;
            this.m_nLastTradeQuantity = f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume;
            this.m_nStrikePrice = f_objTickerPlantCOMEXTouchline.m_nStrikePrice;
            this.m_nTradedVolume = f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded;
            // Copies ten levels by index. Both level arrays need at least ten entries.
            for (int i = 0; i < 10; i++)
            {
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder;
            }

            string Symbol = "";
            string ExchangeSymbol = "";
            string SessionIndicator ="";

            ExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol);            
            // Keeps the text after the first colon. If there is no colon, IndexOf returns -1, the
            // start index becomes 0 and the whole string is kept. Backslashes then become spaces,
            // so "P:ABC\DEF" becomes "ABC DEF".
            ExchangeSymbol = ExchangeSymbol.Substring(ExchangeSymbol.IndexOf(':') + 1);
            ExchangeSymbol = ExchangeSymbol.Replace ("\\" , " ");


            // Only indicator values 1 and 2 get a label. Any other value leaves the label empty,
            // and the composed symbol then ends in a trailing space.
            if (f_objTickerPlantCOMEXTouchline.m_nSessionIndicator == 1)
            {
                SessionIndicator = "RTH";
            }
            else if (f_objTickerPlantCOMEXTouchline.m_nSessionIndicator == 2) 
            {
                SessionIndicator = "ETH";
            }
           

            // Joins the symbol, the cleaned exchange symbol and the session label with single
            // spaces. For example, "S", "ABC DEF" and "RTH" give "S ABC DEF RTH".
            Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btSymbol) + " " + ExchangeSymbol + " "+ SessionIndicator;
            this.m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(Symbol);

            //*Copy m_btSymbol without Expiry,Strike and Option type on m_btSymbol for UI*//

            string Symbol1 = "";
            
            Symbol1 = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol);
            Symbol1 = Symbol1.Substring(Symbol1.IndexOf(':') + 1);
            // The slice in the next step uses an index taken before replacement. This works
            // because replacing one backslash with one space keeps every position unchanged. For
            // example, "ABC\DEF" has its backslash at index 3, so the result is "ABC". Text
            // without a backslash is kept whole.
            int iIndex = Symbol1.IndexOf("\\");
            if (iIndex != -1)
            {
                Symbol1 = Symbol1.Replace("\\", " ").Substring(0, iIndex);
            }


            // The shortened symbol is written only when the symbol has text after trailing nulls
            // are removed. Otherwise m_btSymbol keeps the 21 bytes copied above.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btSymbol) != "")
            {
                string symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btSymbol);
                symbol = symbol + " " + Symbol1;
                // This assigns a new array at least as long as the old buffer, with the text at
                // its start and nulls after it.
                byte[] btSymbolText = ASCIIEncoding.ASCII.GetBytes(symbol);
                this.m_btSymbol = new byte[Math.Max(this.m_btSymbol.Length, btSymbolText.Length)];
                Buffer.BlockCopy(btSymbolText, 0, this.m_btSymbol, 0, btSymbolText.Length);
            }


            // The instrument kind comes from the first character of the raw exchange symbol,
            // before the colon is stripped. Any other first character leaves m_btInstrument as it
            // was.
            if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                this.m_btInstrument = ASCIIEncoding.ASCII.GetBytes("FUTURE");
            }
            else if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                this.m_btInstrument = ASCIIEncoding.ASCII.GetBytes("OPTION");
            }
             
            // A last-traded time of zero leaves the buffer untouched. Otherwise the number's
            // decimal digits are written as ASCII from index 0. Bytes beyond the written digits
            // keep whatever they held before, and the buffer must be at least as long as the digit
            // string.
            if (f_objTickerPlantCOMEXTouchline.m_nLastTradedTime != 0)
            {
                byte[] arr = ASCIIEncoding.ASCII.GetBytes(f_objTickerPlantCOMEXTouchline.m_nLastTradedTime.ToString().ToUpper());
                Buffer.BlockCopy(arr, 0, this.m_btLastTradedTime, 0, arr.Length);
            }
            this.m_nSessionIndicator = f_objTickerPlantCOMEXTouchline.m_nSessionIndicator;
            this.m_nTPPrecision = f_objTickerPlantCOMEXTouchline.m_nTPPrecision;
            this.m_nPriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier;
            this.m_nPercentageChange = f_objTickerPlantCOMEXTouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objTickerPlantCOMEXTouchline.m_nNetChange;
            this.m_nWeightedAverage = f_objTickerPlantCOMEXTouchline.m_nVWAP;
            this.m_nPrevOI = f_objTickerPlantCOMEXTouchline.m_nPrevOpenInterest;
        }

        /// <summary>
        /// Maps a NYMEX touchline onto this record. It follows the COMEX overload step for step,
        /// with the same 21-byte copies, ten levels, colon and backslash handling, session labels
        /// and instrument test.
        /// </summary>
        public void CopyFrom(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            //Header
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader);

            //MessageInfo
            this.m_nFTCode = f_objTickerPlantNYMEXTouchline.m_nFTCode;
            // Both 21-byte copies require source and destination arrays of at least 21 bytes.
            // Otherwise Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;
            this.m_nOpenRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate;
            this.m_nLowRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate;
            this.m_nLastTradeRate = f_objTickerPlantNYMEXTouchline.m_nLastTradedRate;
            this.m_nOpenIntrest = f_objTickerPlantNYMEXTouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nContractExpiry = f_objTickerPlantNYMEXTouchline.m_nContractExpiry;
            this.m_nLastTradeQuantity = f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume;
            this.m_nStrikePrice = f_objTickerPlantNYMEXTouchline.m_nStrikePrice;
            this.m_nTradedVolume = f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded;
            // Fills the shared COMEX/NYMEX level array by index. Both arrays need at least ten
            // entries.
            for (int i = 0; i < 10; i++)
            {
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder;
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder;
            }

            string Symbol = "";
            string ExchangeSymbol = "";
            string SessionIndicator ="";

            ExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol);            
            // If there is no colon, the whole exchange symbol is kept, because IndexOf returns -1
            // and the start index becomes 0.
            ExchangeSymbol = ExchangeSymbol.Substring(ExchangeSymbol.IndexOf(':') + 1);
            ExchangeSymbol = ExchangeSymbol.Replace ("\\" , " ");


            // Indicator values other than 1 or 2 leave the label empty, so the display symbol ends
            // with a space.
            if (f_objTickerPlantNYMEXTouchline.m_nSessionIndicator == 1)
            {
                SessionIndicator = "RTH";
            }
            else if (f_objTickerPlantNYMEXTouchline.m_nSessionIndicator == 2) 
            {
                SessionIndicator = "ETH";
            }
           

            Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btSymbol) + " " + ExchangeSymbol + " "+ SessionIndicator;
            this.m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(Symbol);

            //*Copy m_btSymbol without Expiry,Strike and Option type on m_btSymbol for UI*//

            string Symbol1 = "";
            
            Symbol1 = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol);
            Symbol1 = Symbol1.Substring(Symbol1.IndexOf(':') + 1);
            // Cutting at the original backslash index keeps only the part before the first
            // backslash. The index stays valid after replacement because the replacement keeps the
            // length. Without a backslash the whole text is used.
            int iIndex = Symbol1.IndexOf("\\");
            if (iIndex != -1)
            {
                Symbol1 = Symbol1.Replace("\\", " ").Substring(0, iIndex);
            }


            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btSymbol) != "")
            {
                string symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btSymbol);
                symbol = symbol + " " + Symbol1;
                byte[] btSymbolText = ASCIIEncoding.ASCII.GetBytes(symbol);
                // A longer text grows the array to fit. A shorter text leaves zero bytes after it,
                // up to the previous length.
                this.m_btSymbol = new byte[Math.Max(this.m_btSymbol.Length, btSymbolText.Length)];
                Buffer.BlockCopy(btSymbolText, 0, this.m_btSymbol, 0, btSymbolText.Length);
            }


            // The instrument kind is taken from the first character of the raw exchange symbol.
            // With any first character other than F or O, m_btInstrument is left unchanged.
            if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                this.m_btInstrument = ASCIIEncoding.ASCII.GetBytes("FUTURE");
            }
            else if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                this.m_btInstrument = ASCIIEncoding.ASCII.GetBytes("OPTION");
            }
             
            // A zero time leaves m_btLastTradedTime as it was. Otherwise the digits overwrite only
            // its leading bytes.
            if (f_objTickerPlantNYMEXTouchline.m_nLastTradedTime != 0)
            {
                byte[] arr = ASCIIEncoding.ASCII.GetBytes(f_objTickerPlantNYMEXTouchline.m_nLastTradedTime.ToString().ToUpper());
                Buffer.BlockCopy(arr, 0, this.m_btLastTradedTime, 0, arr.Length);
            }
            m_nSessionIndicator = f_objTickerPlantNYMEXTouchline.m_nSessionIndicator;
            this.m_nTPPrecision = f_objTickerPlantNYMEXTouchline.m_nTPPrecision;
            this.m_nPriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier;
            this.m_nPercentageChange = f_objTickerPlantNYMEXTouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objTickerPlantNYMEXTouchline.m_nNetChange;
            this.m_nWeightedAverage = f_objTickerPlantNYMEXTouchline.m_nVWAP;
            this.m_nPrevOI = f_objTickerPlantNYMEXTouchline.m_nPrevOpenInterest;
        }



        /// <summary>
        /// Fills this record from a BCX open-interest message. It sets the identity fields, the
        /// expiry, the strike, a composed display symbol and the open-interest quantity. No prices
        /// or book levels are touched.
        /// </summary>
        public void CopyFrom(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            //Header
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader);


            //MessageInfo
            this.m_nFTCode = (Int16)f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode;
            this.m_nAssetTokenId = f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken;
            // Copies exactly three option-type bytes, and then 11 symbol bytes into
            // m_btInstrumentType. Each array in these copies must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol, 0, this.m_btInstrumentType, 0, 11);
            this.m_nContractExpiry = f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate;

            // The raw strike is divided by 100, rounded to four places and then truncated by the
            // Int32 cast. For example, 12345 becomes 123.45 and is stored as 123.
            this.m_nStrikePrice = (Int32)Math.Round((double)f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice / 100, 4);

            string Symbol = "";
            string sOptionType = "";
            string sStrikePrice = "";
            DateTime d1 = new DateTime(1980, 1, 1);
            // An option type of "XX" is replaced by an empty string, so the symbol then carries no
            // option type.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType) != "XX")
            {
                sOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType);
            }

            // The test uses the truncated integer strike. A raw strike below 100, such as 50,
            // gives 0.5, which is stored as 0, so no strike text is added. A raw 12345 adds
            // "123.4500".
            if (this.m_nStrikePrice != 0)
            {
                double value = System.Math.Round((double)f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice / 100, 4);
                sStrikePrice = value.ToString("0.0000");
            }

            // Joins the symbol, the expiry (seconds after d1, formatted as day, month letters and
            // year in upper case), the strike and the option type with single spaces. Empty parts
            // still leave their separating spaces.
            Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol) + " " + d1.AddSeconds(Convert.ToDouble(f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper() + " " + sStrikePrice + " " + sOptionType;
            this.m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(Symbol);

            this.m_nMsgType = 1;

            this.m_nOpenIntrest =f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestQty;
        }


        #region CSE

        /// <summary>
        /// Maps a CSE touchline onto this record. It copies prices, totals, five book levels, the
        /// ISIN and 52-week range, and uses the trimmed symbol as the display symbol. No option or
        /// expiry fields are set.
        /// </summary>
        public void CopyFrom(CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchline)
        {
            //Header
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCSETouchline.m_objTickerPlantMsgHeader);

            //MessageInfo
            this.m_nFTCode = f_objTickerPlantCSETouchline.m_nFTCode;
            // Copies exactly 26 symbol bytes, so both arrays must be at least 26 bytes long.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 26);
            this.m_nHighRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
            this.m_nLowRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
            this.m_nOpenRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nOpenPrice;
            this.m_nCloseRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
            this.m_nLastTradeRate = f_objTickerPlantCSETouchline.m_nLTP;
            this.m_nPreviousCloseRate = f_objTickerPlantCSETouchline.m_nPreviousClosePrice;
            // Copies the first 51 ISIN bytes. The whole ISIN array is copied again further down.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btISIN, 0, this.m_btISIN, 0, 51);
            this.m_nNoOfTrades = f_objTickerPlantCSETouchline.m_nNoOfTrades;
            this.m_nTradedValue = f_objTickerPlantCSETouchline.m_nTotalTurnover;
            this.m_nTradedVolume = f_objTickerPlantCSETouchline.m_nTotalTradedVolume;
            this.m_nLastTradedQty = f_objTickerPlantCSETouchline.m_nLTQ;
            // The stored multiplier is the reciprocal of ten raised to the source exponent. For
            // example, an exponent of 2 gives 0.01, and an exponent of 0 gives 1.
            this.m_nPriceMultiplier =1/Math.Pow(10,f_objTickerPlantCSETouchline.m_nPriceMultiplier);
            this.m_nTotalBuyQty = f_objTickerPlantCSETouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objTickerPlantCSETouchline.m_nTotalSellQty;

            // Copies rates and leaves quantities for five levels. Both level arrays need at least
            // five entries. Order counts per level are not set here.
            for (int i = 0; i < 5;i++ )
            {
                this.m_objBestBuySell[i].m_nSellRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty;
                this.m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice;
                this.m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty;

            }

            string Symbol = "";

            // The display symbol is just the symbol with trailing nulls removed.
            Symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSETouchline.m_btSymbol);
            this.m_btSymbolInfo = ASCIIEncoding.ASCII.GetBytes(Symbol);


            // A zero time leaves m_btLastTradedTime unchanged. Otherwise the number's digits are
            // written as ASCII into its leading bytes.
            if (f_objTickerPlantCSETouchline.m_nLastTradedTime != 0)
            {
                byte[] arr = ASCIIEncoding.ASCII.GetBytes(f_objTickerPlantCSETouchline.m_nLastTradedTime.ToString().ToUpper());
                Buffer.BlockCopy(arr, 0, this.m_btLastTradedTime, 0, arr.Length);
            }

            this.m_btTrend = f_objTickerPlantCSETouchline.m_btTrend;
            this.m_n52WeekHighPrice = f_objTickerPlantCSETouchline.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objTickerPlantCSETouchline.m_nWeek52LowPrice;

            // This copy uses the source ISIN's full length, so m_btISIN must be at least that
            // long, or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btISIN, 0, this.m_btISIN,0, f_objTickerPlantCSETouchline.m_btISIN.Length);

            this.m_nMsgType = 1;
        }
        #endregion
    }
}
