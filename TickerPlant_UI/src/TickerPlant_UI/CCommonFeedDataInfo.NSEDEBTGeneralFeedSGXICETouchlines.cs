/*
 * Fills one shared CCommonFeedDataInfo object from four kinds of touchline message, using one
 * CopyFrom overload per source type. Each overload first copies the message header, then copies
 * scalar fields directly, copies fixed-width byte fields with Buffer.BlockCopy and copies best
 * bid/ask levels into m_objBestBuySell. Along the way they derive values: a price multiplier
 * turned into a reciprocal, net and relative change against the previous close, and an ASCII
 * symbol description in m_btSymbolInfo. No field is reset first, so anything an overload does not
 * write keeps the value from an earlier call. Every overload except the NSEDEBT one sets
 * m_nMsgType to 1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_NMCE;
using TickerPlant_Common;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_COMEX;
using TickerPlant_ACE;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_FIMMDA;
using TickerPlant_MCX_SE;
using TickerPlant_NSEL;
using TickerPlant_LME;
using TickerPlant_FBIL;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_CSE;
using TickerPlant_MutualFund;
using TickerPlant_BSECOM;
using TickerPlant_DCE;
using TickerPlant_Tullett;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_PRECIOUSMETAL;
namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Copies an NSEDEBT touchline: instrument and issue identity, a single best buy/sell
        /// level, OHLC, traded totals, bond details and price statistics over several periods.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEDEBTTouchline f_objLorvaDexNSEDEBTTouchline)
        {
            // The header is copied first, before any field that comes from the message body.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEDEBTTouchline.m_nFTCode;
            // The byte counts are fixed, so both the source and destination arrays must hold at
            // least that many bytes; otherwise Buffer.BlockCopy throws ArgumentException. The same
            // holds for every BlockCopy below.
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);

            m_nMaturityDate = f_objLorvaDexNSEDEBTTouchline.m_nMaturityDate;
            m_nIssueDate = f_objLorvaDexNSEDEBTTouchline.m_nIssueDate;
            m_nSettlementDay = f_objLorvaDexNSEDEBTTouchline.m_nSettlementDay;
            m_btMarketType = f_objLorvaDexNSEDEBTTouchline.m_btMarketType;
            // This feed fills only level 0 of the book, taking buy values from the best-buy entry
            // and sell values from the best-sell entry. Any deeper levels keep their earlier
            // contents.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderQty;
            m_nLastTradedPrice = f_objLorvaDexNSEDEBTTouchline.m_nLastTradedPrice;
            m_nTotalTradedQty = f_objLorvaDexNSEDEBTTouchline.m_nTotalTradedQty;
            m_btSecurityStatus = f_objLorvaDexNSEDEBTTouchline.m_btSecurityStatus;
            // Open, high, low and close come from the nested OHLC object rather than from
            // top-level fields.
            m_nOpenRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice;
            m_nHighRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice;
            m_nAverageTradedPrice = f_objLorvaDexNSEDEBTTouchline.m_nAverageTradedPrice;
            m_nTotalBuyQty = f_objLorvaDexNSEDEBTTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objLorvaDexNSEDEBTTouchline.m_nTotalSellQty;
            m_nTotalTurnover = f_objLorvaDexNSEDEBTTouchline.m_nTotalTurnover;
            m_nPreviousClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nPreviousClosePrice;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btIssueName, 0, m_btIssueName, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btIssueDesc, 0, m_btIssueDesc, 0, 101);

            m_nLastIPDate = f_objLorvaDexNSEDEBTTouchline.m_nLastIPDate;
            m_nNextIPDate = f_objLorvaDexNSEDEBTTouchline.m_nNextIPDate;
            // This raw copy is later replaced by its reciprocal if it is nonzero.
            m_nPriceMultiplier = f_objLorvaDexNSEDEBTTouchline.m_nPriceMultiplier;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCouponFrequency, 0, m_btCouponFrequency, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btISIN, 0, m_btISIN, 0, 26);

            m_nFaceValue = f_objLorvaDexNSEDEBTTouchline.m_nFaceValue;
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCreditRatings, 0, m_btCreditRatings, 0, 151);
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btCompanyName, 0, m_btCompanyName, 0, 51);

            // Previous-session, week, month, 52-week and lifetime statistics are copied one to
            // one. No conversion or scaling is applied.
            m_nPrevLTP = f_objLorvaDexNSEDEBTTouchline.m_nPrevLTP;
            m_nPrevOpenPrice = f_objLorvaDexNSEDEBTTouchline.m_nPrevOpenPrice;
            m_nPrevHigh = f_objLorvaDexNSEDEBTTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objLorvaDexNSEDEBTTouchline.m_nPrevLowPrice;
            m_nPreviousClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nPrevClosePrice;
            m_nPrevTotalTradeValue = f_objLorvaDexNSEDEBTTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradeValue = f_objLorvaDexNSEDEBTTouchline.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexNSEDEBTTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexNSEDEBTTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexNSEDEBTTouchline.m_nLifeTimeLowPrice;
            // The unique symbol, not the issue name, fills the first 101 bytes of m_btSymbolInfo.
            // Any bytes beyond 101 in that array are left unchanged.
            Buffer.BlockCopy(f_objLorvaDexNSEDEBTTouchline.m_btUniqueSymbol, 0, m_btSymbolInfo, 0, 101);
            // A zero multiplier stays 0 so that no division by zero takes place.
            if (f_objLorvaDexNSEDEBTTouchline.m_nPriceMultiplier != 0)
            {
                // For example, a multiplier of 100 is stored as 0.01, which replaces the raw value
                // copied above.
                m_nPriceMultiplier = 1.0 / f_objLorvaDexNSEDEBTTouchline.m_nPriceMultiplier;
            }
        }
        /// <summary>
        /// Copies a general-feed touchline: source and symbol names, bond terms, a price-scaling
        /// exponent, OHLC, last trade, yields, open interest and the top bid/ask. It then builds
        /// the symbol description from the long description.
        /// </summary>
        public void CopyFrom(CTickerPlantGeneralFeedTouchline f_objLorvaDexGeneralFeedTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexGeneralFeedTouchline.m_nFTCode;
            // The source, the three symbol forms and the tenor are copied as fixed-width byte
            // blocks of 21, 26, 26, 11 and 21 bytes.
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btSource, 0, m_btSource, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btShortSymbol, 0, m_btShortSymbol, 0, 11);

            m_nCouponRate = f_objLorvaDexGeneralFeedTouchline.m_nCouponRate;
            m_nMaturityDate = f_objLorvaDexGeneralFeedTouchline.m_nMaturityDate;
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btTenor, 0, m_btGeneralFeedTenor, 0, 21);

            m_nMsgSequenceNo = f_objLorvaDexGeneralFeedTouchline.m_nMsgSequenceNo;
            // In this feed the multiplier is a power-of-ten exponent. An exponent of 2 gives 1 /
            // 10^2 = 0.01, 0 gives 1, and -1 gives 10. The raw exponent is kept separately in
            // m_nPriceMultiplier_GeneralFeed.
            m_nPriceMultiplier = 1.0 / (Math.Pow(10, f_objLorvaDexGeneralFeedTouchline.m_nPriceMultiplier));
            m_nPriceMultiplier_GeneralFeed = f_objLorvaDexGeneralFeedTouchline.m_nPriceMultiplier;
            m_nBidVolume = f_objLorvaDexGeneralFeedTouchline.m_nBidVolume;
            m_nAskVolume = f_objLorvaDexGeneralFeedTouchline.m_nAskVolume;

            m_nOpenRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nOpenPrice;
            m_nHighRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice;
            // The last traded price is written to both m_nLastTradePrice and m_nLastTradeRate.
            m_nLastTradePrice = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedPrice;
            m_nLastTradeRate = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedPrice;
            m_nLastTradedQty = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedVolume;
            m_nTradedVolume = f_objLorvaDexGeneralFeedTouchline.m_nTotalTradedVolume;
            m_nLastTradedTime = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedTime;
            m_nNetChange = f_objLorvaDexGeneralFeedTouchline.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexGeneralFeedTouchline.m_nPercentNetChange;
            m_nLastTradeYield = f_objLorvaDexGeneralFeedTouchline.m_nLastTradeYield;
            m_nMidYield = f_objLorvaDexGeneralFeedTouchline.m_nMidYield;
            m_nBidYield = f_objLorvaDexGeneralFeedTouchline.m_nBidYield;
            m_nAskYield = f_objLorvaDexGeneralFeedTouchline.m_nAskYield;
            m_nPreviousCloseRate = f_objLorvaDexGeneralFeedTouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYieldRate = f_objLorvaDexGeneralFeedTouchline.m_nPreviousCloseYield;
            m_nWeighttedAverageTradePrice = f_objLorvaDexGeneralFeedTouchline.m_nWeightedAveragePrice;
            m_nWeightedAvgYieldRate = f_objLorvaDexGeneralFeedTouchline.m_nWeightedAverageYield;
            m_nWeek52HighPrice = f_objLorvaDexGeneralFeedTouchline.m_nWeek52High;
            m_nWeek52LowPrice = f_objLorvaDexGeneralFeedTouchline.m_nWeek52Low;

            m_nOpenInterest = f_objLorvaDexGeneralFeedTouchline.m_nOpenInterest;
            m_nPreviousOpenInterest = f_objLorvaDexGeneralFeedTouchline.m_nPrevOpenInterest;
            // Only the level-0 rates are set here. The bid and ask sizes go to m_nBidVolume and
            // m_nAskVolume, so the quantities in m_objBestBuySell[0] keep their earlier values.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexGeneralFeedTouchline.m_nBidPrice;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexGeneralFeedTouchline.m_nAskPrice;
            m_nLastUpdateTime = f_objLorvaDexGeneralFeedTouchline.m_nLastUpdateTime;

            string strSymbolDescription = "";

            // Trailing null characters are removed, and the text is ASCII-encoded into a new array
            // sized to the text. This replaces m_btSymbolInfo instead of copying into it, and any
            // non-ASCII character becomes '?'.
            strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexGeneralFeedTouchline.m_btLongDescription);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolDescription);
            m_nMsgType = 1;
            // This value is computed separately from the feed-supplied m_nNetChange, as the OHLC
            // close minus the previous close. For example, a close of 10250 and a previous close
            // of 10000 give 250, in the same raw units as the prices.
            m_nNetChange_GeneralFeed = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice - f_objLorvaDexGeneralFeedTouchline.m_nPreviousClosePrice;
            m_nLastTradedYieldRate = f_objLorvaDexGeneralFeedTouchline.m_nLastTradeYield;
        }

        /// <summary>
        /// Copies an SGX touchline: OHLC, open interest, contract terms and the top bid/ask. It
        /// derives the change against the previous close, sets the instrument kind from the
        /// exchange symbol and builds a symbol description that carries the session label.
        /// </summary>
        public void CopyFrom(CTickerPlantSGXTouchline f_objLorvaDexSGXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexSGXTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objLorvaDexSGXTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexSGXTouchline.m_nOpenInterest;
            // The last trade rate is taken from the OHLC close, because this message has no
            // separate last-price field.
            m_nLastTradeRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objLorvaDexSGXTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objLorvaDexSGXTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexSGXTouchline.m_nTotalVolumeTraded;
            m_nStrikePrice = f_objLorvaDexSGXTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objLorvaDexSGXTouchline.m_nVWAP;
            // Both multipliers are power-of-ten exponents turned into scale factors. For example,
            // a price exponent of 2 gives 0.01.
            m_nPriceMultiplier = 1.0 / (Math.Pow(10, f_objLorvaDexSGXTouchline.m_nPriceMultiplier));
            m_nStrikePriceMultiplier = 1.0 / (Math.Pow(10, f_objLorvaDexSGXTouchline.m_nStrikePriceMultiplier));
            // The net change is the close minus the previous close. It is computed even when the
            // previous close is zero.
            m_nNetChange = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate - f_objLorvaDexSGXTouchline.m_nPreviousCloseRate;
            // If the previous close is zero, the two change fields keep whatever value they
            // already held. Otherwise both receive the same quotient, (close − previous close) /
            // previous close.
            if (f_objLorvaDexSGXTouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentNetChange = (f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate - f_objLorvaDexSGXTouchline.m_nPreviousCloseRate) / (f_objLorvaDexSGXTouchline.m_nPreviousCloseRate);
                m_nPercentageChange = (f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate - f_objLorvaDexSGXTouchline.m_nPreviousCloseRate) / (f_objLorvaDexSGXTouchline.m_nPreviousCloseRate);
            }
            // Only level 0 of the book is filled from this message.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexSGXTouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexSGXTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexSGXTouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexSGXTouchline.m_nAskRate;

            DateTime objTime = Convert.ToDateTime("01/01/1980");

            string strSymbolDescription = "";
            string strSymDisplay = "";
            string strSessionInd = "";
            // The exchange symbol with trailing nulls removed is the display part of the
            // description built below.
            strSymDisplay = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol);
            // The session codes map as follows: 1 to "RTH", 2 to "ETH" and 3 to "COMP". Any other
            // code leaves the label empty, which leaves a trailing space in the description.
            if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 1)
                strSessionInd = "RTH";
            else if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 2)
                strSessionInd = "ETH";
            else if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 3)
                strSessionInd = "COMP";
            // A zero time leaves m_btLastTradedTime unchanged. Otherwise the number is written as
            // decimal ASCII digits into an array one byte longer, so the zero-initialised last
            // byte ends the text. For example, 93015 becomes the 5 digits plus a 0 byte.
            if (f_objLorvaDexSGXTouchline.m_nLastTradedTime != 0)
            {
                byte[] btTemp = Encoding.ASCII.GetBytes(f_objLorvaDexSGXTouchline.m_nLastTradedTime.ToString().ToUpper());
                m_btLastTradedTime = new byte[btTemp.Length + 1];
                Buffer.BlockCopy(btTemp, 0, m_btLastTradedTime, 0, btTemp.Length);
            }
            // The instrument kind comes from the first letter of the exchange symbol: F gives
            // FUTURE and O gives OPTION. Any other letter leaves m_btInstrument as it was.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {

                m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {

                m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
            }
           
            // The exchange symbol and option type are copied after the instrument check, which
            // reads from the source message rather than from these copies.
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btSymbol);
            // When a colon is present anywhere, the first three characters are dropped, whatever
            // the colon's position. For example, "AB:XYZ" becomes "XYZ". A string shorter than
            // three characters makes Remove throw ArgumentOutOfRangeException.
            if (strSymDisplay.Contains(":"))
                strSymDisplay = strSymDisplay.Remove(0, 3);
            // Backslashes in the display part become spaces. For example, symbol "ABC", display
            // "XY\Z1" and session 1 give "ABC XY Z1 RTH".
            strSymbolDescription = strSymbol + " " + strSymDisplay.Replace("\\", " ")  + " " + strSessionInd;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolDescription);
            m_nMsgType = 1;
        }

        

        /// <summary>
        /// Copies an ICE futures touchline: OHLC, five book levels and contract terms. It derives
        /// the change against the previous close and builds an expiry-based description. It chooses
        /// the instrument kind from the header's instrument type, and copies settlement and
        /// previous-period statistics.
        /// </summary>
        public void CopyFrom(CTickerPlantICEFuturesTouchline f_objLorvaDexICEFuturesTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objLorvaDexICEFuturesTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexICEFuturesTouchline.m_nOpenInterest;
            // As in the SGX overload, the last trade rate is the OHLC close.
            m_nLastTradeRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objLorvaDexICEFuturesTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexICEFuturesTouchline.m_nTotalVolumeTraded;
            m_nStrikePrice = f_objLorvaDexICEFuturesTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objLorvaDexICEFuturesTouchline.m_nVWAP;
            // The VWAP fills both m_nWeightedAverage and m_nAverageTradedPrice.
            m_nAverageTradedPrice = f_objLorvaDexICEFuturesTouchline.m_nVWAP;
            m_nPriceMultiplier = 1.0 / (Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nPriceMultiplier));
            m_nStrikePriceMultiplier = 1.0 / (Math.Pow(10, f_objLorvaDexICEFuturesTouchline.m_nStrikePriceMultiplier));
            // If the previous close is zero, both relative-change fields keep their earlier
            // values, so no division by zero takes place.
            if (f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate - f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate) / (f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate);
                m_nPercentNetChange = (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate - f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate) / (f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate);
            }
            // All five levels are copied, so both the source array and m_objBestBuySell must have
            // at least five entries. Otherwise the loop throws IndexOutOfRangeException.
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                m_objBestBuySell[nIndex].m_nBuyQty = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nBidVolume;
                m_objBestBuySell[nIndex].m_nBuyRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nBidRate;
                m_objBestBuySell[nIndex].m_nSellQty = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nAskVolume;
                m_objBestBuySell[nIndex].m_nSellRate = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nAskRate;
            }
            m_nNetChange = f_objLorvaDexICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate - f_objLorvaDexICEFuturesTouchline.m_nPreviousCloseRate;

            DateTime objTime = Convert.ToDateTime("01/01/1980");

            string strSymbolDescription = "";
            string strSymDisplay = "";
            string strSymbol = "";
            string strSessionInd = "";
            strSymDisplay = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol);
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btSymbol);
            // Only codes 1 and 2 are labelled here. Code 3 and any other code leave the label
            // empty.
            if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 1)
                strSessionInd = "RTH";
            else if (f_objLorvaDexICEFuturesTouchline.m_nSessionIndicator == 2)
                strSessionInd = "ETH";
                           
            // With an empty symbol, the description is a leading space, then the display symbol, a
            // space and the session label.
            if (strSymbol == "")
            {
                strSymbolDescription = strSymbol + " " + strSymDisplay  + " " + strSessionInd;
                m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolDescription);
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_nContractExpiry != 0)
            {
                // The contract expiry is read as seconds after 01/01/1980 and formatted as day,
                // abbreviated month and year, then upper-cased. For example, an expiry of 86400
                // gives "02JAN1980", followed by a trailing space.
                strSymbolDescription = strSymbol.ToUpper() + " " + (objTime.AddSeconds(f_objLorvaDexICEFuturesTouchline.m_nContractExpiry)).ToString("ddMMMyyyy").ToUpper() + " " 
                    ;
            }
            else
            {
                // With a symbol but no expiry, the description is just the upper-cased symbol.
                strSymbolDescription = strSymbol.ToUpper(); 
            }
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolDescription);
            // This encodes the last traded time the same way as the SGX overload does: decimal
            // ASCII digits plus one trailing zero byte. A zero time leaves the previous bytes in
            // place.
            if (f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime != 0)
            {
                byte[] btTemp = Encoding.ASCII.GetBytes(f_objLorvaDexICEFuturesTouchline.m_nLastTradedTime.ToString().ToUpper());
                m_btLastTradedTime = new byte[btTemp.Length + 1];
                Buffer.BlockCopy(btTemp, 0, m_btLastTradedTime, 0, btTemp.Length);
            }
            // For instrument types 1 and 2, the kind comes from the first letter of the exchange
            // symbol. For types 3 and 4, it comes from m_nInstrumentId. Any other type leaves
            // m_btInstrument unchanged.
            if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("F"))
                   
                {
                    
                    m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
                }
                else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol).StartsWith("O"))
                {
               
                    m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
                }
            }
            else if (f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 3 || f_objLorvaDexICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 4)
            {
                // An instrument id of 1 gives FUTURE, 2 gives OPTION and 3 gives SPREAD. Any other
                // id falls through and leaves the previous value.
                switch (f_objLorvaDexICEFuturesTouchline.m_nInstrumentId)
                {
                    case 1:
                        m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
                         break;
                    case 2:
                         m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
                        break;
                    case 3:
                        m_btInstrument = Encoding.ASCII.GetBytes("SPREAD");
                        break;                           

                }
            }
            // The exchange symbol is copied as a fixed 21-byte block, so m_btExchangeSymbol must
            // hold at least 21 bytes.
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexICEFuturesTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolDescription);
            m_nMsgType = 1;
            // The remaining settlement, previous-session, week, month, 52-week and lifetime fields
            // are copied one to one. Some of them land in fields with different names, such as
            // m_nPrevOpenInterest into m_nPrevOI.
            m_nSettlementDate = f_objLorvaDexICEFuturesTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objLorvaDexICEFuturesTouchline.m_nSettlementPrice;
            m_nLastTradedQty = f_objLorvaDexICEFuturesTouchline.m_nLastTradedVolume;
            m_nPrevATP = f_objLorvaDexICEFuturesTouchline.m_nPrevATP;
            m_nPrevWAP = f_objLorvaDexICEFuturesTouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objLorvaDexICEFuturesTouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objLorvaDexICEFuturesTouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objLorvaDexICEFuturesTouchline.m_nPrevNoOfTrades;
            m_nPrevTotalVolumeTraded = f_objLorvaDexICEFuturesTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objLorvaDexICEFuturesTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objLorvaDexICEFuturesTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objLorvaDexICEFuturesTouchline.m_nWeekTotalTradeValue;
            m_nPrevOI = f_objLorvaDexICEFuturesTouchline.m_nPrevOpenInterest;
            m_nPrevOpenPrice = f_objLorvaDexICEFuturesTouchline.m_nPreviousOpenRate;
            m_nPrevHighPrice = f_objLorvaDexICEFuturesTouchline.m_nPreviousHighRate;
            m_nPrevLowPrice = f_objLorvaDexICEFuturesTouchline.m_nPreviousLowRate;
            m_nWeekClosePrice = f_objLorvaDexICEFuturesTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexICEFuturesTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexICEFuturesTouchline.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objLorvaDexICEFuturesTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexICEFuturesTouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexICEFuturesTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexICEFuturesTouchline.m_nLifeTimeLowPrice;
        }     
    }
}
