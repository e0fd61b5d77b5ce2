/*
 * Fills one shared market-data record from the touchline messages of several exchange feeds, with
 * one CopyFrom overload for each source type. Each overload copies the message header first. It
 * then maps prices, quantities and fixed-length byte fields into this object's fields, unpacks bid
 * and ask depth into m_objBestBuySell, and builds the display text in m_btSymbolInfo from the
 * symbol, an expiry counted in seconds from a base date and, where used, strike and option type.
 * Every overload sets m_nMsgType to 1. Fields an overload does not write keep whatever this
 * instance held before, so a reused instance can carry values from an earlier message.
 */
using System;
using System.Text;
using TickerPlant_Global;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {

       /// <summary>
       /// Maps an ICEX touchline, then derives the strike, the display symbol and the historical
       /// and previous-session values. Every byte array this object copies into must already exist
       /// and be long enough. Buffer.BlockCopy throws ArgumentException when the source or the
       /// destination is shorter than the count given.
       /// </summary>
       public void CopyFrom(TickerPlant_ICEX.CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
       {
           // The header is copied before any field mapping, so the record carries the source's
           // header even if a later copy throws part way through.
           m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader);
           m_nFTCode = f_objTickerPlantICEXTouchline.m_nFTCode;
           // Fixed-length copies: symbol and unique identifier take 31 bytes each. Destination
           // bytes past the count are not cleared.
           Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 31);
           Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 31);

           m_nHighRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
           m_nOpenInterest = f_objTickerPlantICEXTouchline.m_nOI;
           m_nLowRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
           m_nCloseRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate;
           m_nOpenRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate;
           m_nLastTradeRate = f_objTickerPlantICEXTouchline.m_nLTP;
           m_nPreviousCloseRate = f_objTickerPlantICEXTouchline.m_nPCP;
           Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 31);
           Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
           m_nContractExpiry = f_objTickerPlantICEXTouchline.m_nExpiryDate;
           m_nStrikePrice = f_objTickerPlantICEXTouchline.m_nStrikePrice;
           // VWAP fills both the weighted average and the average traded price, so both fields
           // report the same figure for this feed.
           m_nWeightedAverage = f_objTickerPlantICEXTouchline.m_nVWAP;
           m_nAverageTradedPrice = f_objTickerPlantICEXTouchline.m_nVWAP;
           m_nTradedValue = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nValue);
           // Turnover is the traded value divided by one million and rounded to two places. With a
           // floating value of 123456789 it becomes 123.46.
           m_nTotalTurnover = Math.Round(f_objTickerPlantICEXTouchline.m_nValue / 1000000, 2);
           m_nLastTradedQty = f_objTickerPlantICEXTouchline.m_nLTQ;
           m_nTradedVolume = f_objTickerPlantICEXTouchline.m_nTTQ;
           m_nTotalBuyQty = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalBidQty);
           m_nTotalSellQty = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalAskQty);
           m_nNoOfTrades = f_objTickerPlantICEXTouchline.m_nNumberOfTrades;

           // Five depth levels are copied. The source bid and ask arrays and m_objBestBuySell need
           // at least five elements, or indexing throws. This loop fills the buy side and the next
           // loop fills the sell side of the same entries, so entry n pairs bid level n with ask
           // level n.
           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nBuyQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[nBestBuySellIndex].m_nBestBidVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nBuyRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[nBestBuySellIndex].m_nBestBidRate;
           }

           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nSellQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[nBestBuySellIndex].m_nBestAskVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nSellRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[nBestBuySellIndex].m_nBestAskRate;
           }

           // Expiry is stored as seconds added to this base date; for example, 86400 gives the
           // base date plus one day. The MCX and NSEL overloads add their seconds to a different
           // base.
           DateTime objCommonDate = new DateTime(1980, 1, 1);     
           String strShowSymbol = "";
           String strOptionType = "";
           String strStrike = "";

           // The option type "XX" is left out of the display text. Any other value, including an
           // empty one, is appended as it stands.
           if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType) != "XX")
           {
               strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType);
           }

           // The strike arrives in hundredths: 12345 becomes the text "123.45", and m_nStrikePrice
           // is reassigned the parsed 123.45. Formatting and parsing both use the current culture.
           // A zero strike leaves strStrike empty and m_nStrikePrice at zero.
           if (m_nStrikePrice != 0)
           {
               strStrike = Math.Round((f_objTickerPlantICEXTouchline.m_nStrikePrice / 100.0), 2).ToString("0.00");
               m_nStrikePrice = Convert.ToDouble(strStrike);
           }

           // A symbol that is empty once trailing nulls are removed leaves strShowSymbol empty, so
           // m_btSymbolInfo becomes a zero-length array.
           if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) != "")
           {
               if (f_objTickerPlantICEXTouchline.m_nExpiryDate != 0)
               {
                   // The display text is the symbol, the expiry as two-digit day, upper-case month
                   // abbreviation and four-digit year, then strike and option type, joined by
                   // single spaces. With a zero strike and option type XX it still ends in two
                   // spaces. The month abbreviation follows the current culture.
                   strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) + ' ' + objCommonDate.AddSeconds(f_objTickerPlantICEXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + ' ' + strStrike + ' ' + strOptionType;

               }
               else
               {
                   strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol);
               }
           }

           // m_btSymbolInfo is replaced by a new array sized to the text. ASCII encoding turns any
           // non-ASCII character into '?'.
           m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strShowSymbol);

           m_nMsgType = 1;

           // The extended high/low history and previous-session figures are copied unchanged from
           // the feed, without the scaling applied to the strike.
           m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
           m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;
           m_nLifeTimeHighPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice;
           m_nLifeTimeLowPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice;
           m_nMonthHighPrice = f_objTickerPlantICEXTouchline.m_nMonthHighPrice;
           m_nMonthLowPrice = f_objTickerPlantICEXTouchline.m_nMonthLowPrice;
           m_nWeekHighPrice = f_objTickerPlantICEXTouchline.m_nWeekHighPrice;
           m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
           m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;

           m_nPrevOI = f_objTickerPlantICEXTouchline.m_nPrevOpenInterest;
           m_nWeekTotalTradedQty = f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty;
           m_nWeekTotalTradeValue = f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue;

           m_nPrevOpenPrice = f_objTickerPlantICEXTouchline.m_nPrevOpenPrice;
           m_nPrevHigh = f_objTickerPlantICEXTouchline.m_nPrevHighPrice;
           m_nPrevLow = f_objTickerPlantICEXTouchline.m_nPrevLowPrice;
           m_nPrevSettlementPrice = f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice;
           m_nPrevVolume = f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty;
           // The symbol is copied again over the full source length. This rewrites the 31 bytes
           // copied earlier with the same data, plus any further bytes, so m_btSymbol must be at
           // least as long as the source array.
           Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, m_btSymbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol.Length);
           m_nPrevATP = f_objTickerPlantICEXTouchline.m_nPrevATP;
       }


       /// <summary>
       /// Maps an MCX touchline. Besides the common prices and depth, it sets an instrument name
       /// from the instrument type and option type, and copies contract metadata (delivery, tender
       /// and contract dates, tick size, lot size, units) and open-interest aggregates.
       /// </summary>
       public void CopyFrom(TickerPlant_MCX.CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
       {
           m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader);
           m_nFTCode = f_objTickerPlantMCXTouchline.m_nFTCode;
           // Byte lengths for this feed: symbol 21, last traded time 26, option type 3 and rate
           // unit 21.
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, m_btSymbol, 0, 21);
           m_nHighRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
           m_nOpenRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
           m_nOpenInterest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
           m_nLowRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
           m_nCloseRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
           // The last trade rate is taken from the OHLC close. m_nMCXLastTradedRate is used only
           // for m_nNetChange below.
           m_nLastTradeRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
           m_nOpenInterest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
           m_nPreviousCloseRate = f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate;
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, m_btLastTradedTime, 0, 26);
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, m_btOptionType, 0, 3);
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, m_btRateUnit, 0, 21);
           m_nContractExpiry = f_objTickerPlantMCXTouchline.m_nMCXContractExpiry;
           m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying;
           m_nInstrumentIdentifier = f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier;
           m_nTotalBuyQty = f_objTickerPlantMCXTouchline.m_nTotalBidQty;
           m_nTotalSellQty = f_objTickerPlantMCXTouchline.m_nTotalAskQty;
           m_nNoOfTrades = f_objTickerPlantMCXTouchline.m_nNumberOfTrades;
           m_nStrikePrice = f_objTickerPlantMCXTouchline.m_nMCXStrikePrice;
           m_nWeightedAverage = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
           m_nAverageTradedPrice = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
           m_nTradedValue = f_objTickerPlantMCXTouchline.m_nMCXValue;
           // Dividing by 1000000.0 forces floating-point division: a value of 123456789 gives
           // 123.456789, rounded to 123.46.
           m_nTotalTurnover = Math.Round(f_objTickerPlantMCXTouchline.m_nMCXValue / 1000000.0, 2);
           m_nTradedVolume = f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded;
           // Net change is the feed's last traded rate minus the previous close, for example 10500
           // - 10000 = 500.
           m_nNetChange = f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate - f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate;
           m_nLastTradedQty = f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume;
           // Percentage change is kept in hundredths of a percent, computed from the close and
           // previous close. A close of 10500 against 10000 gives 0.05 × 100 × 100 = 500, read as
           // 5.00%. The int cast truncates toward zero, so a -0.01234 ratio becomes -123.
           m_nPercentageChange = (int)((Convert.ToDouble(m_nCloseRate - m_nPreviousCloseRate) / Convert.ToDouble(m_nPreviousCloseRate)) * 100 * 100);

           // The depth is copied the same way as in the ICEX overload: five bid levels, then five
           // ask levels into the same entries.
           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nBuyQty = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[nBestBuySellIndex].m_nBestBidVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nBuyRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[nBestBuySellIndex].m_nBestBidRate;
           }

           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nSellQty = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[nBestBuySellIndex].m_nBestAskVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nSellRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[nBestBuySellIndex].m_nBestAskRate;
           }


           String strOptionType = "";
           String strStrike = "";
           if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType) != "XX")
           {
               strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType);
           }

           // The strike is scaled from hundredths exactly as in the ICEX overload: 250000 becomes
           // "2500.00" and 2500.0.
           if (m_nStrikePrice != 0)
           {
               strStrike = Math.Round((f_objTickerPlantMCXTouchline.m_nMCXStrikePrice / 100.0), 2).ToString("0.00");
               m_nStrikePrice = Convert.ToDouble(strStrike);
           }



           // Expiry seconds here count from an earlier base than the ICEX and NCDEX overloads use,
           // so the same raw number renders as a different date.
           DateTime objCommonDate = new DateTime(1970, 1, 1);
           String strShowSymbol = "";

           // A zero expiry gives the bare symbol with trailing nulls removed. Otherwise the text
           // is symbol, date, strike and option type, joined by spaces.
           if (f_objTickerPlantMCXTouchline.m_nMCXContractExpiry != 0)
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol) + ' ' + objCommonDate.AddSeconds(f_objTickerPlantMCXTouchline.m_nMCXContractExpiry).ToString("ddMMMyyyy").ToUpper() + ' ' + strStrike + ' ' + strOptionType;
           }
           else
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol);
           }

           m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strShowSymbol);


           // The instrument name is written only when the header's instrument type is 1; otherwise
           // m_btInstrument is left unchanged. If the option type is not XX, the name is OPTFUT
           // when the feed says OPTFUT and OPTCOM for any other name. Only the six name bytes are
           // written, so m_btInstrument needs at least six bytes, and its later bytes keep earlier
           // content.
           if (f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
           {
               if ((CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType)) != "XX")
               {
                   if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btInstrumentName) != "OPTFUT")
                   {
                       byte[] strInstrumentName = System.Text.Encoding.ASCII.GetBytes("OPTCOM");
                       Buffer.BlockCopy(strInstrumentName, 0, m_btInstrument, 0, strInstrumentName.Length);
                   }
                   else
                   {
                       byte[] strInstrumentName = System.Text.Encoding.ASCII.GetBytes("OPTFUT");
                       Buffer.BlockCopy(strInstrumentName, 0, m_btInstrument, 0, strInstrumentName.Length);
                   }
               }
               else
               {
                   // With option type XX, a feed name of FUTCOM is kept and any other name becomes
                   // FUTIDX.
                   if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btInstrumentName) != "FUTCOM")
                   {

                       byte[] strInstrumentName = System.Text.Encoding.ASCII.GetBytes("FUTIDX");
                       Buffer.BlockCopy(strInstrumentName, 0, m_btInstrument, 0, strInstrumentName.Length);
                   }
                   else
                   {

                       byte[] strInstrumentName = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
                       Buffer.BlockCopy(strInstrumentName, 0, m_btInstrument, 0, strInstrumentName.Length);
                   }
               }

           }
           // Previous-session values and contract dates are copied as raw numbers; unlike the
           // expiry, they are not turned into text.
           m_nPrevOI = f_objTickerPlantMCXTouchline.m_nPreviousOI;
           m_nPrevHigh = f_objTickerPlantMCXTouchline.m_nPrevHigh;
           m_nPrevLow = f_objTickerPlantMCXTouchline.m_nPrevLow;
           m_nDeliveryStartDate = f_objTickerPlantMCXTouchline.m_nDeliveryStartDate;
           m_nDeliveryEndDate = f_objTickerPlantMCXTouchline.m_nDeliveryEndDate;
           m_nTenderPeriodStartDate = f_objTickerPlantMCXTouchline.m_nTenderPeriodStartDate;
           m_nTenderPeriodEndDate = f_objTickerPlantMCXTouchline.m_nTenderPeriodEndDate;
           m_nContractStartDate = f_objTickerPlantMCXTouchline.m_nContractStartDate;
           m_nTickSize = f_objTickerPlantMCXTouchline.m_nTickSize;
           m_nMinimumLotQuantity = f_objTickerPlantMCXTouchline.m_nLotSize;
           // Delivery, price quotation and trading units take six bytes each.
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btDeliveryUnit, 0, m_btDeliveryUnit, 0, 6);
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, m_btPriceQuotationUnit, 0, 6);
           Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btTradingUnit, 0, m_btTradingUnit, 0, 6);
           m_nMsgType = 1;
           // Open-interest change and the cumulative open interest and volume across expiries are
           // copied unchanged.
           m_nChangeInOI = f_objTickerPlantMCXTouchline.m_nChangeInOI;
           m_nNetChangeInOI = f_objTickerPlantMCXTouchline.m_nNetChangeInOI;
           m_nCumOIForAllExp = f_objTickerPlantMCXTouchline.m_nCumOIForAllExp;
           m_nCumVolForAllExp = f_objTickerPlantMCXTouchline.m_nCumVolForAllExp;

       }

       /// <summary>
       /// Maps an NSEL touchline with the same field shape as the MCX overload. It has no
       /// instrument-name choice or contract metadata, and its display text holds only the symbol
       /// and expiry.
       /// </summary>
       public void CopyFrom(TickerPlant_NSEL.CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
       {
           m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader);
           m_nFTCode = f_objTickerPlantNSELTouchline.m_nFTCode;
           m_nInstrumentIdentifier = f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier;
           // Byte lengths: symbol 21, last traded time 26, option type 3 and rate unit 21.
           Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
           m_nHighRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate;
           m_nOpenRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate;
           m_nOpenInterest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
           m_nLowRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate;
           m_nCloseRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate;
           // As in the MCX overload, the last trade rate comes from the OHLC close, while net
           // change below uses the feed's last traded rate.
           m_nLastTradeRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate;
           m_nOpenInterest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
           m_nPreviousCloseRate = f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;
           Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, m_btLastTradedTime, 0, 26);
           Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
           Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btRateUnit, 0, m_btRateUnit, 0, 21);
           m_nContractExpiry = f_objTickerPlantNSELTouchline.m_nContractExpiry;
           m_nIdentifierOfTheUnderlying = f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying;
           m_nTotalBuyQty = f_objTickerPlantNSELTouchline.m_nTotalBidQty;
           m_nTotalSellQty = f_objTickerPlantNSELTouchline.m_nTotalAskQty;
           m_nNoOfTrades = f_objTickerPlantNSELTouchline.m_nNumberOfTrades;
           m_nStrikePrice = f_objTickerPlantNSELTouchline.m_nStrikePrice;
           m_nWeightedAverage = f_objTickerPlantNSELTouchline.m_nAverageTradedRate;
           m_nAverageTradedPrice = f_objTickerPlantNSELTouchline.m_nAverageTradedRate;
           m_nTradedValue = f_objTickerPlantNSELTouchline.m_nValue;
           m_nTotalTurnover = Math.Round(f_objTickerPlantNSELTouchline.m_nValue / 1000000.0, 2);
           m_nTradedVolume = f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded;
           m_nNetChange = f_objTickerPlantNSELTouchline.m_nLastTradedRate - f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;
           m_nLastTradedQty = f_objTickerPlantNSELTouchline.m_nLastTradedVolume;
           // Hundredths of a percent, computed from close and previous close as in the MCX
           // overload. For example, a close of 9900 against 10000 gives -100.
           m_nPercentageChange = (int)((Convert.ToDouble(m_nCloseRate - m_nPreviousCloseRate) / Convert.ToDouble(m_nPreviousCloseRate)) * 100 * 100);

           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nBuyQty = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[nBestBuySellIndex].m_nBestBidVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nBuyRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[nBestBuySellIndex].m_nBestBidRate;
           }

           for (int nBestBuySellIndex = 0; nBestBuySellIndex < 5; nBestBuySellIndex++)
           {
               m_objBestBuySell[nBestBuySellIndex].m_nSellQty = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[nBestBuySellIndex].m_nBestAskVolume;
               m_objBestBuySell[nBestBuySellIndex].m_nSellRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[nBestBuySellIndex].m_nBestAskRate;
           }

           DateTime objCommonDate = new DateTime(1970, 1, 1);
           String strShowSymbol = "";
           // Strike and option type are not appended here, even though m_nStrikePrice and
           // m_btOptionType are copied above. A nonzero expiry gives the symbol plus the date.
           if (f_objTickerPlantNSELTouchline.m_nContractExpiry != 0)
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSELTouchline.m_btSymbol) + ' ' + objCommonDate.AddSeconds(f_objTickerPlantNSELTouchline.m_nContractExpiry).ToString("ddMMMyyyy").ToUpper();

           }
           else
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSELTouchline.m_btSymbol);
           }

           m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strShowSymbol);
           m_nMsgType = 1;
       }

       /// <summary>
       /// Maps an NCDEX futures-and-options touchline. It carries a single depth level, an 11-byte
       /// symbol and a 7-byte instrument name, an expiry counted from the same base as ICEX, and
       /// contract dates and units from the issue and delivery fields.
       /// </summary>
       public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
       {
           m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader);
           m_btCommodityStatus = f_objTickerPlantNCDEXFAOTouchline.m_btCommodityStatus;
           m_btMarketType = f_objTickerPlantNCDEXFAOTouchline.m_btMarketType;
           m_nCloseRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice;
           m_nContractExpiry = f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate;
           m_nFTCode = f_objTickerPlantNCDEXFAOTouchline.m_nFTCode;
           m_nHighRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
           // The closing price fills both close and last trade rate. m_nLastTradedPrice is used
           // only for the net change.
           m_nLastTradeRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice;
           m_nLowRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
           m_nOpenRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice;
           m_nPreviousCloseRate = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousClosingPrice;
           m_nStrikePrice = f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice;
           m_nTradedVolume = f_objTickerPlantNCDEXFAOTouchline.m_nTotalTradedQty;
           m_nNetChange = f_objTickerPlantNCDEXFAOTouchline.m_nLastTradedPrice - f_objTickerPlantNCDEXFAOTouchline.m_nPreviousClosingPrice;
           // Hundredths of a percent, from close and previous close: 2050 against 2000 gives 250,
           // read as 2.50%.
           m_nPercentageChange = (int)((Convert.ToDouble((m_nCloseRate - m_nPreviousCloseRate)) / Convert.ToDouble(m_nPreviousCloseRate)) * 100 * 100);
           // Only depth entry 0 is written; entries 1 to 4 keep whatever they held before.
           m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderQty;
           m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice;
           m_objBestBuySell[0].m_nSellQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderQty;
           m_objBestBuySell[0].m_nSellRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice;
           // Byte lengths: symbol 11, option type 3 and instrument 7.
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);

           DateTime objCommonDate = new DateTime(1980, 1, 1);
           String strOptionType = "";
           String strStrike = "";
           if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType) != "XX")
           {
               strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType);
           }

           // The strike test uses m_nStrikePrice as copied from the feed, then replaces it with
           // the value scaled from hundredths.
           if (m_nStrikePrice != 0)
           {
               strStrike = Math.Round((f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice / 100.0), 2).ToString("0.00");
               m_nStrikePrice = Convert.ToDouble(strStrike);
           }

           String strShowSymbol = "";

           // The display format is the same as in the ICEX overload, but an empty symbol is not
           // checked first.
           if (f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate != 0)
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol) + ' ' + objCommonDate.AddSeconds(f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + ' ' + strStrike + ' ' + strOptionType;
           }
           else
           {
               strShowSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol);
           }

           m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strShowSymbol);
           m_nPrevOI = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousOI;
           m_nPrevHigh = f_objTickerPlantNCDEXFAOTouchline.m_nPrevHigh;
           m_nPrevLow = f_objTickerPlantNCDEXFAOTouchline.m_nPrevLow;
           // Issue maturity and issue start map to contract end and start. First and last delivery
           // map to delivery start and end.
           m_nContractEndDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueMaturityDate;
           // Unit byte lengths: price quotation 21, delivery 11 and quantity 21.
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btPriceUnit, 0, m_btPriceQuotationUnit, 0, 21);
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btDeliveryUnit, 0, m_btDeliveryUnit, 0, 11);
           Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btQtyUnit, 0, m_btQtyUnit, 0, 21);
           m_nContractStartDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueStartDate;
           m_nTickSize = f_objTickerPlantNCDEXFAOTouchline.m_nTickSize;
           m_nMinimumLotQuantity = f_objTickerPlantNCDEXFAOTouchline.m_nMinimumLotQuantity;
           m_nDeliveryStartDate = f_objTickerPlantNCDEXFAOTouchline.m_nFirstDeliveryDate;
           m_nDeliveryEndDate = f_objTickerPlantNCDEXFAOTouchline.m_nLastDeliveryDate;
           m_nMsgType = 1;
           m_nChangeInOI = f_objTickerPlantNCDEXFAOTouchline.m_nChangeInOI;
           m_nNetChangeInOI = f_objTickerPlantNCDEXFAOTouchline.m_nNetChangeInOI;
           m_nCumOIForAllExp = f_objTickerPlantNCDEXFAOTouchline.m_nCumOIForAllExp;
           m_nCumVolForAllExp = f_objTickerPlantNCDEXFAOTouchline.m_nCumVolForAllExp;
       }

        /// <summary>
        /// Maps an NCDEX spot touchline. The spot price serves as both close and last trade rate,
        /// there is no depth, strike or expiry, and the update timestamp becomes the last traded
        /// time text.
        /// </summary>
        public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader);
            m_btMarketType = f_objTickerPlantNCDEXSpotTouchline.m_btMarketType;
            m_nCloseRate = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice;
            m_nFTCode = f_objTickerPlantNCDEXSpotTouchline.m_nFTCode;
            m_nPreviousCloseRate = f_objTickerPlantNCDEXSpotTouchline.m_nPreviousClosePrice;
            m_nLastTradeRate = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice;
            m_nSpotPriceUpdateTimeStamp = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp;
            m_nNetChange = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice - f_objTickerPlantNCDEXSpotTouchline.m_nPreviousClosePrice;
            // Since close equals the spot price here, the percentage matches the net change above:
            // spot 515 against 500 gives 300, read as 3.00%.
            m_nPercentageChange = (int)((Convert.ToDouble((m_nCloseRate - m_nPreviousCloseRate)) / Convert.ToDouble(m_nPreviousCloseRate)) * 100 * 100);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            // The symbol bytes go straight into the existing m_btSymbolInfo rather than a new
            // array as in the other overloads. The display symbol therefore keeps any trailing
            // nulls, m_btSymbolInfo must already hold at least 11 bytes, and any bytes past 11
            // keep earlier content.
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, m_btSymbolInfo, 0, 11);

            // A zero timestamp leaves m_btLastTradedTime as it was.
            if (f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp != 0)
            {
                DateTime objCommonDate = new DateTime(1980, 1, 1);
                // The timestamp is a count of seconds from the base date, formatted with
                // DateTime's default current-culture ToString, upper-cased and ASCII-encoded.
                Byte[] btUpdateTimeStamp = System.Text.Encoding.ASCII.GetBytes(objCommonDate.AddSeconds(f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp).ToString().ToUpper());
                // The new array is one byte longer than the text, so it ends in a zero byte. Its
                // length follows the text rather than the fixed sizes the other overloads copy
                // into.
                m_btLastTradedTime = new byte[btUpdateTimeStamp.Length + 1];
                Buffer.BlockCopy(btUpdateTimeStamp, 0, m_btLastTradedTime, 0, btUpdateTimeStamp.Length);
            }
            m_nMsgType = 1;
        }


    }
}
