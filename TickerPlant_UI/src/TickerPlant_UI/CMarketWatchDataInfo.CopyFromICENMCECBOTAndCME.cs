/*
 * Copies one exchange touchline snapshot into this market-watch record, with one CopyFrom overload
 * for each of four feed types: ICE, NMCE, CBOT and CME. Each overload copies the message header
 * first. It then copies the scalar prices, volumes and statistics, fills best bid/ask level 0 and
 * copies fixed-width byte arrays. Last, it derives display fields: the symbol-info text, the
 * instrument label, the price multipliers and the last-traded-time text. All overloads write into
 * the same fields of this object. A field that an overload does not assign keeps whatever the
 * previous call left in it. The destination byte arrays must already be allocated before any
 * overload runs.
 */
using System;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region "ICE Functions"
        /// <summary>
        /// Maps an ICE futures touchline onto this record. Prices from the two "previous", week,
        /// month, 52-week and lifetime groups are copied as they are. Only the price multipliers
        /// and the text fields are derived here.
        /// </summary>
        public void CopyFrom(TickerPlant_ICE.CTickerPlantICEFuturesTouchline f_objLorvaDexICEFuturesTouchline)
        {
            // The header goes first, so the header fields are current before anything else on this
            // object changes.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objLorvaDexICEFuturesTouchline.m_nFTCode;
            // This is a fixed 21-byte copy. Buffer.BlockCopy throws ArgumentException if either
            // array is shorter than 21 bytes, so both symbol buffers must be at least that long.
            // Bytes past 21 in the destination are left as they were.
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexICEFuturesTouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objLorvaDexICEFuturesTouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objLorvaDexICEFuturesTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexICEFuturesTouchline.m_nTotalVolumeTraded;
            m_nStrikePrice = f_objLorvaDexICEFuturesTouchline.m_nStrikePrice;

            m_nWeightedAverage = f_objLorvaDexICEFuturesTouchline.m_nVWAP;

            // The feed sends the multiplier as a power-of-ten exponent, and this line turns it
            // into a scale factor. For example, an exponent of 2 gives 1 / 10^2 = 0.01, so a raw
            // rate of 12345 reads as 123.45. An exponent of 0 gives 1.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier =  1 / Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nStrikePriceMultiplier);
            
            m_nPercentNetChange = f_objLorvaDexICEFuturesTouchline.m_nPercentNetChange;
            m_nNetChange = f_objLorvaDexICEFuturesTouchline.m_nNetChange;

            // Only depth level 0 is filled. The feed's bid side maps to the buy fields and its ask
            // side maps to the sell fields. Any other levels in m_objBestBuySell keep their
            // earlier values.
            m_objBestBuySell[0].m_nAskOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskOrder;
            m_objBestBuySell[0].m_nBidOrder = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidOrder;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidRate;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nBidVolume;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[0].m_nAskRate;

            m_nContractExpiry = f_objLorvaDexICEFuturesTouchline.m_nContractExpiry;
            // Expiry values are seconds counted from this base date. Both a day-first and a
            // month-first culture parse "01/01/1980" as 1 January 1980, so the base date does not
            // depend on locale.
            DateTime ldtICEDATE = Convert.ToDateTime("01/01/1980");
            String lstrSymbolInfo = "";
            String lstrExchSymbol = "";
            String lstrSessionType = "";
            String lstrSymbol = "";

            // The trailing NUL padding is stripped and the text after the first ':' is kept.
            // IndexOf returns -1 when there is no ':', so Substring(0) keeps the whole string.
            // Backslashes then become spaces. For example, "F:ABC\Z4" becomes "ABC Z4".
            lstrExchSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol);
            lstrExchSymbol = lstrExchSymbol.Substring(lstrExchSymbol.IndexOf(':') + 1);
            lstrExchSymbol = lstrExchSymbol.Replace("\\", " ");
            lstrSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btSymbol);

            // Session indicator 1 gives "RTH" and 2 gives "ETH". Any other value leaves the
            // session text empty.
            if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 1)
                lstrSessionType = "RTH";
            else if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 2)
                lstrSessionType = "ETH";

            // With no symbol, the text is built from the exchange symbol and session, and it
            // starts with a space. For example, an empty symbol with "ABC Z4" and RTH gives " ABC
            // Z4 RTH". With a symbol and a non-zero expiry, the text is the uppercased symbol, the
            // expiry date and a trailing space. For example, "cl" with expiry 86400 gives "CL
            // 02JAN1980 ". Otherwise the text is just the uppercased symbol.
            if (lstrSymbol == "")
            {
                lstrSymbolInfo = lstrSymbol + " " + lstrExchSymbol + " " + lstrSessionType;
                m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbolInfo);
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_nContractExpiry != 0)
                lstrSymbolInfo = lstrSymbol.ToUpper() + " " + ldtICEDATE.AddSeconds((double)f_objLorvaDexICEFuturesTouchline.m_nContractExpiry).ToString("ddMMMyyyy").ToUpper() + " ";
            else
                lstrSymbolInfo = lstrSymbol.ToUpper();

            // All three branches end up here. ASCII encoding writes '?' for any character above
            // 127. The month abbreviation comes from the current culture.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbolInfo);

            // A zero time leaves the previous bytes in place. Otherwise the buffer is cleared and
            // the decimal digits are written at its start.
            if (f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime != 0)
            {
                // The time is written as its decimal digits, for example 93015 becomes the bytes
                // "93015". m_btLastTradedTime must be at least as long as that digit string, or
                // BlockCopy throws.
                byte[] lbtTempLastTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(lbtTempLastTradedTime, 0, m_btLastTradedTime, 0, lbtTempLastTradedTime.Length);
            }


            // The label comes from the header's instrument type. For types 1 and 2, it follows the
            // first letter of the raw exchange symbol, before the ':' is stripped: 'F' gives
            // FUTURE and 'O' gives OPTION. For any other letter, or any other type, m_btInstrument
            // keeps its previous bytes.
            if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("F"))
                {
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
                }
                else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("O"))
                {
                    m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
                }
            }
            
            else if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 3 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 4)
            {
                // For header types 3 and 4, the label comes from the instrument id instead. Id 1
                // gives FUTURE, 2 gives OPTION and 3 gives SPREAD. Any other id leaves the
                // previous label in place.
                switch (f_objLorvaDexICEFuturesTouchline.m_nInstrumentId)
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
            }

            // The exchange symbol is copied as raw bytes, NUL padding included. It is not the
            // stripped text used above. The same 21-byte length rule applies as for the symbol
            // copy.
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            // The precision and settlement fields are set only by the ICE overload in this file.
            m_nTPPrecision = f_objLorvaDexICEFuturesTouchline.m_nTPPrecision;
            m_nSettlementDate = f_objLorvaDexICEFuturesTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objLorvaDexICEFuturesTouchline.m_nSettlementPrice;
            // Every overload in this file sets the message type to 1, whichever exchange the data
            // came from.
            m_nMsgType = 1;
            m_nPrevWAP = f_objLorvaDexICEFuturesTouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objLorvaDexICEFuturesTouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objLorvaDexICEFuturesTouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objLorvaDexICEFuturesTouchline.m_nPrevNoOfTrades;
            m_nPrevVolume = f_objLorvaDexICEFuturesTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objLorvaDexICEFuturesTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objLorvaDexICEFuturesTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objLorvaDexICEFuturesTouchline.m_nWeekTotalTradeValue;
            m_nPreviousOpenInterest = f_objLorvaDexICEFuturesTouchline.m_nPrevOpenInterest;

            // The feed's previous close rate fills both m_nPreviousClosePrice here and
            // m_nPreviousCloseRate earlier.
            m_nPrevOpen = f_objLorvaDexICEFuturesTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objLorvaDexICEFuturesTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objLorvaDexICEFuturesTouchline.m_nPreviousLowRate;
            m_nPreviousClosePrice = f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            m_nWeekClosePrice = f_objLorvaDexICEFuturesTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexICEFuturesTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexICEFuturesTouchline.m_nWeekLowPrice;

            m_nMonthHighPrice = f_objLorvaDexICEFuturesTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexICEFuturesTouchline.m_nMonthLowPrice;
            // The 52-week values go through properties, not fields, so any logic in those setters
            // runs here.
            Week52HighPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeLowPrice;

            m_nLastTradedQty = f_objLorvaDexICEFuturesTouchline.m_nLastTradedVolume;

            // VWAP fills both m_nWeightedAverage, set earlier, and m_nAverageTradedPrice.
            m_nAverageTradedPrice = f_objLorvaDexICEFuturesTouchline.m_nVWAP;

        }
        #endregion
        #region "NMCE Functions"
        /// <summary>
        /// Maps an NMCE touchline onto this record. Unlike the other three overloads, it takes the
        /// price scale as fixed, and it sets the instrument, trading-unit, quotation-unit and
        /// series fields.
        /// </summary>
        public void CopyFrom(TickerPlant_NMCE.CTickerPlantNMCETouchline f_objLorvaDexNMCETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNMCETouchline.m_objTickerPlantMsgHeader);

            LifeTimeHighPrice = f_objLorvaDexNMCETouchline.m_nLifeTimeHighPrice;
            LifeTimeLowPrice = f_objLorvaDexNMCETouchline.m_nLifeTimeLowPrice;
            // NMCE sends the best buy and sell as plain fields. They go into depth level 0, and
            // other levels are left unchanged.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNMCETouchline.m_nBuyPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNMCETouchline.m_nBuyQty;
            m_nContractExpiry = f_objLorvaDexNMCETouchline.m_nContractExpiry;
            m_nFTCode = f_objLorvaDexNMCETouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexNMCETouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objLorvaDexNMCETouchline.m_nInstrumentIdentifier;
            // The last trade rate is taken from the OHLC close rate, because no separate
            // last-traded price is read from this feed.
            m_nLastTradeRate = f_objLorvaDexNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate;
            m_nLastTradedQty = f_objLorvaDexNMCETouchline.m_nLastTradedQty;
            // The scale is fixed at two decimals, so a raw 250075 reads as 2500.75. The feed's own
            // exponent, if any, is not used.
            m_nPriceMultiplier = .01;
            m_nOpenInterest = f_objLorvaDexNMCETouchline.m_nOpenInterest;
            m_nPreviousCloseRate = f_objLorvaDexNMCETouchline.m_nPreviousClosePrice;
            m_nPreviousOpenInterest = f_objLorvaDexNMCETouchline.m_nPreviousDayOpenInterest;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNMCETouchline.m_nSellPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNMCETouchline.m_nSellQty;
            m_nStrikePrice = f_objLorvaDexNMCETouchline.m_nStrikePrice;
            // Total traded quantity fills both m_nTotalTradeQuantity and m_nTradedVolume.
            m_nTotalTradeQuantity = f_objLorvaDexNMCETouchline.m_nTotalQtyTraded;
            m_nTradedVolume = f_objLorvaDexNMCETouchline.m_nTotalQtyTraded;
            m_nTotalTradedValue = Convert.ToInt64(f_objLorvaDexNMCETouchline.m_nTotalTradedValue); 
            // Turnover is expressed in millions. For example, a traded value of 25,000,000 gives
            // 25.0, and 1,500,000 gives 1.5.
            m_nTotalTurnover = Convert.ToDouble(f_objLorvaDexNMCETouchline.m_nTotalTradedValue) / 1000000;

            m_nCloseRate = f_objLorvaDexNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexNMCETouchline.m_objTickerPlantNMCEOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexNMCETouchline.m_objTickerPlantNMCEOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexNMCETouchline.m_objTickerPlantNMCEOHLC.m_nLowRate;

            // These are fixed-length copies: 3 bytes for option type, 11 for each unit and 21 for
            // symbol and series code. Each source and destination array must be at least that
            // long, or BlockCopy throws.
            Buffer.BlockCopy(f_objLorvaDexNMCETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNMCETouchline.m_btPriceQuotationUnit, 0, m_btPriceQuotationUnit, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNMCETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexNMCETouchline.m_btTradingUnit, 0, m_btTradingUnit, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNMCETouchline.SeriesCode, 0, m_btSeriesCode, 0, 21);

            // The market type array is assigned by reference, not copied, so this record and the
            // touchline share one array afterwards.
            m_btMarketType = f_objLorvaDexNMCETouchline.m_btMarketType;

            String SymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNMCETouchline.m_btSymbol);

            String lstrSymbolInfo = "";
            String lstrDate = "";
            DateTime ldtDate = new DateTime(1980, 1, 1);
            // Unlike ICE, the date is always appended here. An expiry of 0 yields "01JAN1980", so
            // the symbol info reads "<symbol> 01JAN1980".
            lstrDate = ldtDate.AddSeconds(f_objLorvaDexNMCETouchline.m_nContractExpiry).ToString("ddMMMyyyy").ToUpper();
            lstrSymbolInfo = SymbolName + " " + lstrDate;
            
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbolInfo);
            // Every NMCE record is labelled FUTCOM, whatever its contract type or option type
            // bytes say.
            m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
            m_nContractType = f_objLorvaDexNMCETouchline.m_nContractType;
            m_nMarketLot = f_objLorvaDexNMCETouchline.m_nMarketLot;
            m_nMsgType = 1;

        }
        #endregion
        #region  "CBOT Functions"
        /// <summary>
        /// Maps a CBOT touchline onto this record. It follows the same field mapping as ICE, but
        /// the best bid and ask come from flat fields. The symbol info is always built from symbol,
        /// exchange symbol and session.
        /// </summary>
        public void CopyFrom(TickerPlant_CBOT.CTickerPlantCBOTTouchline f_objLorvaDexCBOTTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCBOTTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objLorvaDexCBOTTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexCBOTTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexCBOTTouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objLorvaDexCBOTTouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objLorvaDexCBOTTouchline.m_nPreviousCloseRate;
            m_nContractExpiry = f_objLorvaDexCBOTTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexCBOTTouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objLorvaDexCBOTTouchline.m_nLastTradedVolume;

            m_nStrikePrice = f_objLorvaDexCBOTTouchline.m_nStrikePrice;
            m_nAverageTradedPrice = f_objLorvaDexCBOTTouchline.m_nVWAP;            
            // The multiplier uses the same exponent rule as ICE: an exponent n gives 1 / 10^n, so
            // 3 gives 0.001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexCBOTTouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexCBOTTouchline.m_nStrikePriceMultiplier);            

            m_nPercentNetChange = f_objLorvaDexCBOTTouchline.m_nPercentNetChange;
            m_nNetChange = f_objLorvaDexCBOTTouchline.m_nNetChange;

            // Bid maps to buy and ask maps to sell in depth level 0 only.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexCBOTTouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexCBOTTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexCBOTTouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexCBOTTouchline.m_nAskRate;

            m_nContractExpiry = f_objLorvaDexCBOTTouchline.m_nContractExpiry;
            DateTime ldtCBOTDATE = Convert.ToDateTime("01/01/1980");

            String lstrSymbolInfo ="";
            String lstrExchSymbol ="";
            String lstrSessionType ="";
            String lstrSymbol = "";

            // The exchange symbol is cleaned up as in the ICE copy: NUL padding is stripped, the
            // text after the first ':' is kept, and backslashes become spaces.
            lstrExchSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCBOTTouchline.m_btExchangeSymbol);
            lstrExchSymbol = lstrExchSymbol.Substring(lstrExchSymbol.IndexOf(':') + 1);
            lstrExchSymbol = lstrExchSymbol.Replace("\\", " ");
            lstrSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCBOTTouchline.m_btSymbol);

            // CBOT adds a third case: indicator 0 gives "COMP". Values other than 0, 1 and 2 leave
            // the session text empty.
            if (f_objLorvaDexCBOTTouchline.m_nSessionIndicator == 1)
                lstrSessionType = "RTH";
            else if (f_objLorvaDexCBOTTouchline.m_nSessionIndicator == 2)
                lstrSessionType = "ETH";
            else if (f_objLorvaDexCBOTTouchline.m_nSessionIndicator == 0)
                lstrSessionType = "COMP";

            // The text is built the same way whether or not the symbol is empty, and no expiry
            // date is added. For example, "ZC", "ABC Z4" and session 0 give "ZC ABC Z4 COMP". An
            // empty piece still leaves its separating space.
            lstrSymbolInfo = lstrSymbol+ " " + lstrExchSymbol + " " + lstrSessionType;

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbolInfo);

            // The time text follows the ICE handling: a zero time leaves the old bytes, while any
            // other value clears the buffer and writes the digits at its start.
            if (f_objLorvaDexCBOTTouchline.m_nLastTradedTime != 0)
            {
                byte[] lbtTempLastTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexCBOTTouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(lbtTempLastTradedTime, 0, m_btLastTradedTime, 0, lbtTempLastTradedTime.Length);
            }


            // The label depends only on the first letter of the unstripped exchange symbol: 'F'
            // gives FUTURE and 'O' gives OPTION. Anything else keeps the previous label, because
            // CBOT has no instrument-type branch.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCBOTTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCBOTTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            // The exchange symbol is copied as raw bytes, not the cleaned text, under the same
            // 21-byte length rule.
            Buffer.BlockCopy(f_objLorvaDexCBOTTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexCBOTTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            
            m_nSettlementDate = f_objLorvaDexCBOTTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objLorvaDexCBOTTouchline.m_nSettlementPrice;
            m_nMsgType = 1;
            m_nPrevWAP = f_objLorvaDexCBOTTouchline.m_nPrevWAP;

            m_nPrevSettlementPrice = f_objLorvaDexCBOTTouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objLorvaDexCBOTTouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objLorvaDexCBOTTouchline.m_nPrevNoOfTrades;

            m_nPrevVolume = f_objLorvaDexCBOTTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objLorvaDexCBOTTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objLorvaDexCBOTTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objLorvaDexCBOTTouchline.m_nWeekTotalTradeValue;
            m_nPreviousOpenInterest = f_objLorvaDexCBOTTouchline.m_nPrevOpenInterest;

            m_nPrevOpen = f_objLorvaDexCBOTTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objLorvaDexCBOTTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objLorvaDexCBOTTouchline.m_nPreviousLowRate;
            m_nPreviousClosePrice = f_objLorvaDexCBOTTouchline.m_nPreviousCloseRate;
            m_nWeekClosePrice = f_objLorvaDexCBOTTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexCBOTTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexCBOTTouchline.m_nWeekLowPrice;

            m_nMonthHighPrice = f_objLorvaDexCBOTTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexCBOTTouchline.m_nMonthLowPrice;
            Week52HighPrice = f_objLorvaDexCBOTTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexCBOTTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexCBOTTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexCBOTTouchline.m_nLifeTimeLowPrice;

            // This writes the same digits again over the bytes set by the earlier block. There is
            // no Clear here, so any bytes past the digits keep the zeros that the earlier Clear
            // left.
            if (f_objLorvaDexCBOTTouchline.m_nLastTradedTime != 0)
            {
                byte[] lbtTempLastTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexCBOTTouchline.m_nLastTradedTime.ToString().ToUpper());
                Buffer.BlockCopy(lbtTempLastTradedTime, 0, m_btLastTradedTime, 0, lbtTempLastTradedTime.Length);
            }
        }
        #endregion

        #region "CME Functions"

        /// <summary>
        /// Maps a CME touchline onto this record. Unlike ICE and CBOT, it takes the symbol info
        /// from the feed's symbol description and also stores the numeric last traded time.
        /// </summary>
        public void CopyFrom(TickerPlant_CME.CTickerPlantCMETouchline f_objLorvaDexCMETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCMETouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objLorvaDexCMETouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexCMETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexCMETouchline.m_objTickerPlantCMEOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexCMETouchline.m_objTickerPlantCMEOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexCMETouchline.m_objTickerPlantCMEOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexCMETouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objLorvaDexCMETouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objLorvaDexCMETouchline.m_nPreviousCloseRate;
            m_nContractExpiry = f_objLorvaDexCMETouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexCMETouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objLorvaDexCMETouchline.m_nLastTradedVolume;
            // The numeric time is kept here in addition to the text form written further down.
            m_nLastTradedTime = f_objLorvaDexCMETouchline.m_nLastTradedTime;
            m_nStrikePrice = f_objLorvaDexCMETouchline.m_nStrikePrice;

            m_nAverageTradedPrice = f_objLorvaDexCMETouchline.m_nVWAP;
            // An exponent n gives a multiplier of 1 / 10^n, as in the other overloads.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexCMETouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexCMETouchline.m_nStrikePriceMultiplier);   
            
            m_nPercentNetChange = f_objLorvaDexCMETouchline.m_nPercentNetChange;
            m_nNetChange = f_objLorvaDexCMETouchline.m_nNetChange;

            // Bid maps to buy and ask maps to sell, written to depth level 0 only.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexCMETouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexCMETouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexCMETouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexCMETouchline.m_nAskRate;

            DateTime ldtCMEDATE = Convert.ToDateTime("01/01/1980");
            string lstrSymbolInfo = "";
            string lstrExchSymbol = "";
            string lstrSessionType = "";
            string lstrSymbol = "";

            // The exchange symbol and session are derived the same way as in the ICE copy: ':'
            // prefix stripped, backslashes become spaces, 1 gives RTH and 2 gives ETH.
            lstrExchSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCMETouchline.m_btExchangeSymbol);
            lstrExchSymbol = lstrExchSymbol.Substring(lstrExchSymbol.IndexOf(':') + 1);
            lstrExchSymbol = lstrExchSymbol.Replace("\\", " ");
            lstrSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCMETouchline.m_btSymbol);

            if (f_objLorvaDexCMETouchline.m_nSessionIndicator == 2)
                lstrSessionType = "ETH";
            else if (f_objLorvaDexCMETouchline.m_nSessionIndicator == 1)
                lstrSessionType = "RTH";

            // The symbol info is the symbol description with its NUL padding stripped, used as it
            // is. It is not assembled from symbol, exchange symbol and session as in the ICE and
            // CBOT copies.
            lstrSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCMETouchline.m_btSymbolDescription);

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lstrSymbolInfo);

            // A non-zero time clears the text buffer and writes its decimal digits at the start. A
            // zero time leaves the previous text. The buffer must hold all the digits.
            if (f_objLorvaDexCMETouchline.m_nLastTradedTime != 0)
            {
                byte[] lbtTempLastTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objLorvaDexCMETouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(lbtTempLastTradedTime, 0, m_btLastTradedTime, 0, lbtTempLastTradedTime.Length);
            }


            // The label follows the first letter of the unstripped exchange symbol: 'F' gives
            // FUTURE and 'O' gives OPTION. Any other letter keeps the previous label.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCMETouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCMETouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            // These are raw byte copies, 21 bytes for the exchange symbol and 3 for the option
            // type. Both arrays on each side must be at least that long.
            Buffer.BlockCopy(f_objLorvaDexCMETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexCMETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nSettlementDate = f_objLorvaDexCMETouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objLorvaDexCMETouchline.m_nSettlementPrice;
            m_nMsgType = 1;
            m_nPrevWAP = f_objLorvaDexCMETouchline.m_nPrevWAP;

            m_nPrevSettlementPrice = f_objLorvaDexCMETouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objLorvaDexCMETouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objLorvaDexCMETouchline.m_nPrevNoOfTrades;

            m_nPrevVolume = f_objLorvaDexCMETouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objLorvaDexCMETouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objLorvaDexCMETouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objLorvaDexCMETouchline.m_nWeekTotalTradeValue;
            m_nPreviousOpenInterest = f_objLorvaDexCMETouchline.m_nPrevOpenInterest;

            m_nPrevOpen = f_objLorvaDexCMETouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objLorvaDexCMETouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objLorvaDexCMETouchline.m_nPreviousLowRate;
            m_nPreviousClosePrice = f_objLorvaDexCMETouchline.m_nPreviousCloseRate;
            m_nWeekClosePrice = f_objLorvaDexCMETouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexCMETouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexCMETouchline.m_nWeekLowPrice;

            // The month, 52-week and lifetime extremes are copied unchanged. Raw prices are never
            // scaled here; scaling relies on m_nPriceMultiplier set above.
            m_nMonthHighPrice = f_objLorvaDexCMETouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexCMETouchline.m_nMonthLowPrice;
            Week52HighPrice = f_objLorvaDexCMETouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexCMETouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexCMETouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexCMETouchline.m_nLifeTimeLowPrice;
        }
        #endregion
    }
}
