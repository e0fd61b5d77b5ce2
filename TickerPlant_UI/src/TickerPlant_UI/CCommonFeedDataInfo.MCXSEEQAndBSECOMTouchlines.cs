///<Summary>
/// Class CCommonFeedDataInfo defines common feed format which combines all feed data received in messages from all exchanges.
///</Summary>
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSECOM;
using TickerPlant_MCX_SE;

namespace TickerPlant_UI
{
	public partial class CCommonFeedDataInfo
	{
        // This method will copy TPMCXSETouchline message to Feed message.
        public void CopyFrom(CTickerPlantMCXSEEQTouchline f_objLorvaDexMCXSEEQTouchline)
        {
            //  Message Header.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMsgHeader);

            // Feed Type
            m_nFTCode = f_objLorvaDexMCXSEEQTouchline.m_nFTCode;

            //Market Type(EQ or PT)
            m_nMarketType = f_objLorvaDexMCXSEEQTouchline.m_nMarketType;

            //Unique Identifier for instrument
            m_nUniqueIdentifier = f_objLorvaDexMCXSEEQTouchline.m_nUniqueIdentifier;

            // Series
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSeries, 0, m_btSeries, 0, 3);

            // Symbol
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);

            // Security Description.
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btDescription, 0, m_btSecurityDescr, 0, 26);

            //Indicative Closing flag
            m_nIndicativeFlag = f_objLorvaDexMCXSEEQTouchline.m_nIndicativeFlag;

            //DecimalLocator
            m_nDecimalLocator = f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator;

            // Best Buy Feeds.
            for (Int32 nBestBottomBuyFeedCount = 0; nBestBottomBuyFeedCount < 5; nBestBottomBuyFeedCount++)
            {
                // Level i of the bid side goes into slot i of the shared m_objBestBuySell array.
                // Both the source bid array and the destination must hold at least five entries,
                // because the loop bound is fixed at 5 and not taken from either array's length.
                m_objBestBuySell[nBestBottomBuyFeedCount].m_nBuyQty = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[nBestBottomBuyFeedCount].m_nBestBidVolume;
                m_objBestBuySell[nBestBottomBuyFeedCount].m_nBuyRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[nBestBottomBuyFeedCount].m_nBestBidRate;
            }
            // Best Sell Feeds.
            for (Int32 nBestBottomSellFeedCount = 0; nBestBottomSellFeedCount < 5; nBestBottomSellFeedCount++)
            {
                // This loop fills only the sell fields of the same five slot objects. The buy
                // quantity and rate written by the previous loop stay in place, so each slot ends
                // up holding one depth level with both its bid and its ask.
                m_objBestBuySell[nBestBottomSellFeedCount].m_nSellQty = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[nBestBottomSellFeedCount].m_nBestAskVolume;
                m_objBestBuySell[nBestBottomSellFeedCount].m_nSellRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[nBestBottomSellFeedCount].m_nBestAskRate;
            }
            // Create Symbol Information.
            string strSymbolInfo = "";
            // Series and description are read back from this object's own buffers, which the
            // BlockCopy calls above just filled. Trailing nulls are removed first, then Trim drops
            // surrounding spaces before the series comparison below.
            string strSeriesName = CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();
            string strDescription = CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();
            // The symbol label is rebuilt only when the incoming symbol is non-empty after its
            // trailing nulls are removed. Otherwise m_btSymbolInfo keeps whatever bytes it held
            // before this call.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btSymbol) != "")
            {
                // For the series EQ, BE, DR and MB the label is just the symbol and the series;
                // any other series also gets the description appended. For example, symbol "ABC"
                // with series "EQ" gives "ABC EQ", while a different series gives "ABC <series>
                // <description>".
                if (strSeriesName == "EQ" || strSeriesName == "BE" || strSeriesName == "DR" || strSeriesName == "MB")
                {
                    // The series here is only stripped of trailing nulls and is not trimmed, so
                    // any spaces stored in the series bytes appear in the label even though the
                    // comparison above ignored them.
                    strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(m_btSeries);
                }
                else
                {
                    strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(m_btSeries) + " " + strDescription;
                }
                // Copy Symbol Name + Series.
                m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            }
            //Price Multiplier
            if (f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator != 0)
            {
                // The nonzero check above keeps both the division and Math.Log10 away from zero.
                // When the locator is 0, m_nPriceMultiplier and m_nTPPrecision keep their earlier
                // values.
                m_nPriceMultiplier = 1 / f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator;
                // Precision is the base-10 exponent of the locator. For example, a locator of 100
                // gives Math.Log10 = 2.0, and Convert.ToInt16 turns that into 2.
                m_nTPPrecision = Convert.ToInt16(Math.Log10(f_objLorvaDexMCXSEEQTouchline.m_nDecimalLocator));
            }
            // Last Trade Price.
            m_nLastTradePrice = f_objLorvaDexMCXSEEQTouchline.m_nLTP;
            // The last traded quantity is copied next to the last traded price, so both describe
            // the same trade.
            m_nLastTradedQty = f_objLorvaDexMCXSEEQTouchline.m_nLTQ;
            //Last Trade Time
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btLTT, 0, m_btLTT, 0, 31);
            // Average Traded Price.
            m_nAverageTradedPrice = f_objLorvaDexMCXSEEQTouchline.m_nATP;
            //  Total Traded Quantity
            m_nTotalTradeQuantity = f_objLorvaDexMCXSEEQTouchline.m_nTTQ;
            // m_nTradedVolume holds the same total traded quantity, stored as an Int32 through an
            // explicit cast.
            m_nTradedVolume = (Int32)m_nTotalTradeQuantity;

            // Day High Low Close Open.
            m_nHighRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            // Last trade rate is taken from the close rate in the OHLC block, not from m_nLTP, so
            // these two fields can differ.
            m_nLastTradeRate = f_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            // Turnover is the traded value divided by 10,000,000. For example, a value of
            // 250,000,000 gives 25. The unscaled value is kept separately in m_nTotalTradedValue
            // further down.
            m_nTotalTurnover = f_objLorvaDexMCXSEEQTouchline.m_nValue / 10000000;

            // Price Quotation Unit
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);

            //Quotation Lot
            m_nQL = f_objLorvaDexMCXSEEQTouchline.m_nQL;
            // Previous close rate.
            m_nPreviousCloseRate = f_objLorvaDexMCXSEEQTouchline.m_nPCP;

            //Total Buy Quantity
            m_nTBQ = f_objLorvaDexMCXSEEQTouchline.m_nTBQ;

            // Total Sell Quantity
            m_nTSQ = f_objLorvaDexMCXSEEQTouchline.m_nTSQ;

            // number of trades
            m_nNoOfTrades = f_objLorvaDexMCXSEEQTouchline.m_nNumberOfTrades;

            //Old Instrument name
            Buffer.BlockCopy(f_objLorvaDexMCXSEEQTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 11);

            // Added code to handle new 52week high and low fields
            m_nWeek52HighPrice = f_objLorvaDexMCXSEEQTouchline.m_nWeek52HighPrice;
            // The 52-week high and low prices and their message timestamps are copied as they
            // arrive, with no scaling.
            m_nWeek52LowPrice = f_objLorvaDexMCXSEEQTouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objLorvaDexMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objLorvaDexMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp;

            // Added code to handle previous close and previous total traded value to handle turnover calculations
            m_nPrevHigh = f_objLorvaDexMCXSEEQTouchline.m_nPrevHigh;
            // The previous session's high, low, open, value and volume are copied as they arrive,
            // for turnover calculations.
            m_nPrevLow = f_objLorvaDexMCXSEEQTouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objLorvaDexMCXSEEQTouchline.m_nPrevOpen;
            m_nPrevValue = f_objLorvaDexMCXSEEQTouchline.m_nPrevValue;
            m_nPrevVolume = f_objLorvaDexMCXSEEQTouchline.m_nPrevVolume;
            //Added for Screener Enhancement
            m_nEPSTTM = f_objLorvaDexMCXSEEQTouchline.m_nEPSTTM;
            // Share count, book value and trailing net sales are copied without any conversion.
            m_nNoOfShare = f_objLorvaDexMCXSEEQTouchline.m_nNoOfShare;
            m_nBookValue = f_objLorvaDexMCXSEEQTouchline.m_nBookValue;
            m_nNetSalesTTM = f_objLorvaDexMCXSEEQTouchline.m_nNetSalesTTM;
            // This is the raw traded value, the same source field that was divided by 10,000,000
            // for m_nTotalTurnover above.
            m_nTotalTradedValue = f_objLorvaDexMCXSEEQTouchline.m_nValue;

            //Face Value
            m_nFaceValue = f_objLorvaDexMCXSEEQTouchline.m_nFaceValue;

        }

        /// <summary>
        /// Copies an MCX-SE debt touchline into this common feed record. It follows the equity
        /// overload, with these differences. Each depth level also carries a buy and sell yield.
        /// The symbol label is description then series. The maturity date goes into
        /// m_nContractExpiry. The quotation lot also fills m_nMinimumLotQuantity. Previous-day and
        /// lifetime price and yield figures are copied as well. Market type and the indicative flag
        /// are not touched here.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDEBTTouchline f_objLorvaDexMCXSEDEBTTouchline)
        {
            //  Message Header.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMsgHeader);

            // Feed Type
            m_nFTCode = f_objLorvaDexMCXSEDEBTTouchline.m_nFTCode;

            //Unique Identifier for Instrument
            m_nUniqueIdentifier = f_objLorvaDexMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier;

            // Series
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSeries, 0, m_btSeries, 0, 3);

            // Symbol
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);

            // Security Description.
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btDescription, 0, m_btSecurityDescr, 0, 26);

            //DecimalLocator
            m_nDecimalLocator = f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator;

            // Best Buy Feeds.
            for (Int32 nBestBottomBuyFeedCount = 0; nBestBottomBuyFeedCount < 5; nBestBottomBuyFeedCount++)
            {
                // Level i of the debt buy side fills slot i's buy quantity and price. Here the
                // source arrays are the debt-specific buy and sell arrays, not the best bid and
                // ask arrays used for equity.
                m_objBestBuySell[nBestBottomBuyFeedCount].m_nBuyQty = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nBestBottomBuyFeedCount].m_nBuyQty;
                m_objBestBuySell[nBestBottomBuyFeedCount].m_nBuyRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nBestBottomBuyFeedCount].m_nBuyPrice;
                // Yield is copied per depth level along with quantity and price, so a consumer can
                // show either one for the same level.
                m_objBestBuySell[nBestBottomBuyFeedCount].m_nBuyYieldRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[nBestBottomBuyFeedCount].m_nBuyYield;
            }
            // Best Sell Feeds.
            for (Int32 nBestBottomSellFeedCount = 0; nBestBottomSellFeedCount < 5; nBestBottomSellFeedCount++)
            {
                // Sell quantity, price and yield fill the same slot objects, leaving the buy
                // values from the previous loop untouched.
                m_objBestBuySell[nBestBottomSellFeedCount].m_nSellQty = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nBestBottomSellFeedCount].m_nSellQty;
                m_objBestBuySell[nBestBottomSellFeedCount].m_nSellRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nBestBottomSellFeedCount].m_nSellPrice;
                m_objBestBuySell[nBestBottomSellFeedCount].m_nSellYieldRate = f_objLorvaDexMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[nBestBottomSellFeedCount].m_nSellYield;
            }
            // Create Symbol Information.
            string strSymbolInfo = "";
            // These values come from this object's buffers, which were just filled by the
            // BlockCopy calls above, then trimmed.
            string strSeriesName = CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();
            string strDescription = CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();
            // As in the equity overload, the label is rebuilt only for a non-empty symbol.
            // Otherwise the previous m_btSymbolInfo stays.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEDEBTTouchline.m_btSymbol) != "")
            {
                // Debt instruments are labelled description first, then series, with no
                // series-based choice. For example, description "DESC" and series "S1" give "DESC
                // S1".
                strSymbolInfo = strDescription + " " + strSeriesName;
                // Copy Description + Series.
                m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            }
            //Price Multiplier
            if (f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator != 0)
            {
                // This uses the same guard and rule as the equity overload: a zero locator leaves
                // the multiplier and precision unchanged.
                m_nPriceMultiplier = 1 / f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator;
                m_nTPPrecision = Convert.ToInt16(Math.Log10(f_objLorvaDexMCXSEDEBTTouchline.m_nDecimalLocator));
            }
            // Last Trade Price.
            m_nLastTradePrice = f_objLorvaDexMCXSEDEBTTouchline.m_nLTP;
            // The last traded quantity comes from the debt message's m_nLTQ.
            m_nLastTradedQty = f_objLorvaDexMCXSEDEBTTouchline.m_nLTQ;
            //Last Trade Time
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btLTT, 0, m_btLTT, 0, 31);
            // Average Traded Price.
            m_nAverageTradedPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nATP;

            //  Total Traded Quantity
            m_nTotalTradeQuantity = f_objLorvaDexMCXSEDEBTTouchline.m_nTTQ;
            // Traded volume mirrors the total traded quantity, narrowed to Int32 by the explicit
            // cast.
            m_nTradedVolume = (Int32)m_nTotalTradeQuantity;

            // Day High Low Close Open.
            m_nHighRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
            // Debt OHLC fields are named with "Price" rather than the "MCXSE...Rate" names used in
            // the equity OHLC block.
            m_nLowRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;
            m_nOpenRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nOpenPrice;
            // As with equity, the last trade rate is set from the close price, not from m_nLTP.
            m_nLastTradeRate = f_objLorvaDexMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;
            // This uses the same 10,000,000 divisor as the equity overload, and the raw value is
            // not kept separately here.
            m_nTotalTurnover = f_objLorvaDexMCXSEDEBTTouchline.m_nValue / 10000000;

            // Price Quotation Unit
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);

            //Total Buy Quantity
            m_nTBQ = f_objLorvaDexMCXSEDEBTTouchline.m_nTBQ;

            // Total Sell Quantity
            m_nTSQ = f_objLorvaDexMCXSEDEBTTouchline.m_nTSQ;

            // number of trades
            m_nNoOfTrades = f_objLorvaDexMCXSEDEBTTouchline.m_nNumberOfTrades;

            //Quotation Lot
            m_nQL = f_objLorvaDexMCXSEDEBTTouchline.m_nQL;

            //Minimum Lot Quantity
            m_nMinimumLotQuantity = (Int32)f_objLorvaDexMCXSEDEBTTouchline.m_nQL;

            //Maturity Date
            m_nContractExpiry = f_objLorvaDexMCXSEDEBTTouchline.m_nMaturityDate;

            //Old Instrument name
            Buffer.BlockCopy(f_objLorvaDexMCXSEDEBTTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 11);

            // Added code to handle new 52week high and low fields
            m_nWeek52HighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52HighPrice;
            // On top of the 52-week price range, debt also carries a 52-week high and low yield.
            m_nWeek52LowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52LowPrice;
            m_nWeek52HighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52HighYield;
            m_nWeek52LowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nWeek52LowYield;

            // Added code to handle previous close and previous total traded value to handle turnover calculations
            m_nPrevHigh = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevHighPrice;
            // Previous-day high, low and open go into the same fields that the equity overload
            // uses.
            m_nPrevLow = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevOpenPrice;
            // Here the previous close rate comes from m_nPrevClosePrice, whereas the equity
            // overload takes it from m_nPCP.
            m_nPreviousCloseRate = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevClosePrice;
            // Previous-day yields are kept in fields of their own, apart from the previous-day
            // prices.
            m_nPrevHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevHighYield;
            m_nPrevLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevLowYield;
            m_nPrevOpenYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevOpenYield;
            m_nPrevCloseYield = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevCloseYield;
            // The previous and weekly total traded values are copied unscaled.
            m_nPrevTotalTradeValue = f_objLorvaDexMCXSEDEBTTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradeValue = f_objLorvaDexMCXSEDEBTTouchline.m_nWeekTotalTradeValue;

            // Lifetime high and low prices and yields are copied as they arrive, to end the debt
            // mapping.
            m_nLifeTimeHighPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeHighYield = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeHighYield;
            m_nLifeTimeLowPrice = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeLowPrice;
            m_nLifeTimeLowYield = f_objLorvaDexMCXSEDEBTTouchline.m_nLifeTimeLowYield;
        }

        /// <summary>
        /// Copies a BSE commodity market picture (header, symbol, option and instrument type, OHLC,
        /// five depth levels with order counts, traded figures and totals) into this record. It
        /// also builds a label from symbol, expiry, strike and option type. It does not set
        /// m_nStrikePrice or m_nExpiryDate.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMMarketPictureDetail f_objLorvaDexBSECOMMarketPictureInfo)
        {
            //  Copy market Picture Info.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader);

            //  Copy Symbol , Option Type, Instrument Type and Feed Code Info.
            m_nFTCode = f_objLorvaDexBSECOMMarketPictureInfo.m_nFTCode;
            // The option type is needed below to build the label, where the value "XX" is treated
            // as no option.
            Buffer.BlockCopy(f_objLorvaDexBSECOMMarketPictureInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexBSECOMMarketPictureInfo.m_btInstrumentType, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexBSECOMMarketPictureInfo.m_btSymbol, 0, m_btSymbol, 0, 13);

            // Copy High , Low , Close and Open rate.
            m_nHighRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate;
            // Low, close and open rates come from the BSE commodity OHLC block, with the same
            // field names as on this class.
            m_nLowRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nOpenRate;

            // copy last trade rate.
            m_nLastTradeRate = f_objLorvaDexBSECOMMarketPictureInfo.m_nLastTradeRate;

            // copy previous close rate.
            m_nPreviousCloseRate = f_objLorvaDexBSECOMMarketPictureInfo.m_nPreviousCloseRate;
            //Added for BSECOM functionality
            m_nPreviousClosePrice = f_objLorvaDexBSECOMMarketPictureInfo.m_nPrevClosePrice;
            // Expiry is stored only in m_nContractExpiry here. m_nExpiryDate is left as it was.
            m_nContractExpiry = f_objLorvaDexBSECOMMarketPictureInfo.m_nExpiryDate;
            // The asset token and scrip code are copied for lookups by code.
            m_nAssetToken = f_objLorvaDexBSECOMMarketPictureInfo.m_nAssetToken;
            m_nScripCode = f_objLorvaDexBSECOMMarketPictureInfo.m_nScripCode;
            // Array assignment copies the reference, so after this line m_btInstrument is the
            // message's own array, and later writes to that array show through this field.
            m_btInstrument = f_objLorvaDexBSECOMMarketPictureInfo.m_btInstrumentType;
            // Create Symbol Information.
            string strSymbolInfo = "";
            // The option and strike parts stay empty strings unless the checks below fill them,
            // which leaves extra spaces in the label.
            string strOption = "";
            string strStrikePrice = "";
            // Expiry is counted in seconds from 1 January 1980. For example, 86400 gives 2 January
            // 1980, which formats as "02JAN1980".
            DateTime objExpiryDate = new DateTime(1980, 1, 1);
            // An option type of "XX" counts as no option, so it is left out of the label.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMMarketPictureInfo.m_btOptionType) != "XX")
            {
                strOption = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMMarketPictureInfo.m_btOptionType);
            }
            // This check reads the strike from the incoming message, because this method does
            // not assign m_nStrikePrice.
            if (f_objLorvaDexBSECOMMarketPictureInfo.m_nStrikePrice != 0)
            {
                // The strike is divided by 100 and rounded to two decimals, then printed with four
                // decimals. For example, 12345 becomes 123.45 and then "123.4500".
                Double n = Math.Round(f_objLorvaDexBSECOMMarketPictureInfo.m_nStrikePrice / 100.00, 2);
                strStrikePrice = n.ToString("0.0000");
            }
            // Unlike the MCX overloads, the label is always rebuilt, with no empty-symbol check.
            // Month abbreviation and decimal separator follow the current culture. With no strike
            // and option "XX", the label ends in two trailing spaces.
            strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMMarketPictureInfo.m_btSymbol) + " " + objExpiryDate.AddSeconds(f_objLorvaDexBSECOMMarketPictureInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOption;
            // Encoding.ASCII turns any non-ASCII character in the label into '?'.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            
            // Feeds of five buy sell rate.
            for (Int32 nFiveBuySellLevelCount = 0; nFiveBuySellLevelCount < 5; nFiveBuySellLevelCount++)
            {
                // Feed for buy rate and Quantity.
                m_objBestBuySell[nFiveBuySellLevelCount].m_nBuyQty = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nBuyQty;
                // Each source element carries both sides of one level, so buy and sell for level i
                // come from the same element.
                m_objBestBuySell[nFiveBuySellLevelCount].m_nBuyRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nBuyRate;

                //Added for BSECOM functionality
                m_objBestBuySell[nFiveBuySellLevelCount].m_nNoOfBuyOrders_USE = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nNoOfBuyAtPrice;
                m_objBestBuySell[nFiveBuySellLevelCount].m_nNoOfSellOrders_USE = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nNoOfAskAtPrice;
                // Feed for sell rate and Quantity.
                m_objBestBuySell[nFiveBuySellLevelCount].m_nSellQty = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nSellQty;
                // The sell rate completes level i; the loop copies exactly five levels.
                m_objBestBuySell[nFiveBuySellLevelCount].m_nSellRate = f_objLorvaDexBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[nFiveBuySellLevelCount].m_nSellRate;
            }
			
			// Copy Traded Quantity and Value.
            m_nTradedVolume = f_objLorvaDexBSECOMMarketPictureInfo.m_nTradedVolume;
            // The weighted average price is stored as the average traded price.
            m_nAverageTradedPrice = f_objLorvaDexBSECOMMarketPictureInfo.m_nWeightedAverage;
            // Traded value is stored twice: in m_nTradedValue and, unscaled, in m_nTotalTurnover
            // on the next line. The MCX overloads divide their turnover by 10,000,000.
            m_nTradedValue = f_objLorvaDexBSECOMMarketPictureInfo.m_nTradedValue;
            // Because this turnover is unscaled, its units differ from the turnover the MCX
            // overloads produce.
            m_nTotalTurnover = f_objLorvaDexBSECOMMarketPictureInfo.m_nTradedValue;
            
            //Feed for Open Interest
            m_nPrevOI = f_objLorvaDexBSECOMMarketPictureInfo.m_nPrevOpenInterest;

        // Copy last traded Quantity.
            m_nLastTradedQty = f_objLorvaDexBSECOMMarketPictureInfo.m_nLastTradeQty;
			
		// Copy last traded Rate.
            m_nLastTradeRate = f_objLorvaDexBSECOMMarketPictureInfo.m_nLastTradeRate;
			
		// Copy Total Buy and Sell quantity.
            m_nTotalBuyQty = f_objLorvaDexBSECOMMarketPictureInfo.m_nTotalBuyQty;
            // The total buy and sell quantities go into m_nTotalBuyQty and m_nTotalSellQty, not
            // the m_nTBQ and m_nTSQ fields the MCX overloads use.
            m_nTotalSellQty = f_objLorvaDexBSECOMMarketPictureInfo.m_nTotalSellQty;
        }

        // Copy Open Interest info to CCommonFeedDataInfo.
        public void CopyFrom(CTickerPlantBSECOMOpenInterestDetail f_objLorvaDexBSECOMOpenInterestInfo)
        {
            // Message Header.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader);

            // Feed Type.
            m_nFTCode = f_objLorvaDexBSECOMOpenInterestInfo.m_nFTCode;

            // Asset Token.
            m_nAssetToken = f_objLorvaDexBSECOMOpenInterestInfo.m_nAssetToken;

            // Option Type
            Buffer.BlockCopy(f_objLorvaDexBSECOMOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);

            //  Copy Symbol.
            Buffer.BlockCopy(f_objLorvaDexBSECOMOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 13);
            

            // Expiry Date.
            m_nExpiryDate = f_objLorvaDexBSECOMOpenInterestInfo.m_nExpiryDate;
            // The contract expiry mirrors m_nExpiryDate, so both expiry fields agree after this
            // call.
            m_nContractExpiry = m_nExpiryDate;

            // Strike Price.
            m_nStrikePrice = f_objLorvaDexBSECOMOpenInterestInfo.m_nStrikePrice;

            // Create Symbol Information.
            string strSymbolInfo = "";
            // These locals default to empty, so a missing option or strike leaves a blank between
            // the label's spaces.
            string strOption = "";
            string strStrikePrice = "";
            // This uses the same 1 January 1980 base as the market picture label, with expiry
            // counted in seconds.
            DateTime objExpiryDate = new DateTime(1980,1,1);
            // As in the market picture overload, "XX" means no option type.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMOpenInterestInfo.m_btOptionType) != "XX")
            {
                strOption = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMOpenInterestInfo.m_btOptionType);
            }
            // This checks m_nStrikePrice, which was set from the message just above, so it is
            // equivalent to checking the incoming strike.
            if (m_nStrikePrice != 0)
            {
                // Here the strike is printed as its raw value, with no division by 100. A strike
                // of 12345 shows as "12345", not "123.4500" as in the market picture label.
                strStrikePrice = (f_objLorvaDexBSECOMOpenInterestInfo.m_nStrikePrice).ToString();
            }
            // The label order is symbol, expiry as ddMMMyyyy in upper case, strike, then option,
            // matching the market picture overload.
            strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSECOMOpenInterestInfo.m_btSymbol) + " " + objExpiryDate.AddSeconds(f_objLorvaDexBSECOMOpenInterestInfo.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOption;
            // The ASCII bytes replace m_btSymbolInfo on every call, because this label has no
            // empty-symbol check either.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);

            // Message Type
            m_nMsgType = 1;

            // The open interest quantity is the last field written, after the message type is set
            // to 1.
            m_nOpenInterest = f_objLorvaDexBSECOMOpenInterestInfo.m_nOpenInterestQty;
        }

	}
}
