/*
 * Converts commodity feed records into this market-watch row: NSECOM and NCX futures-and-options
 * touchlines, NSECOM, BSECOM and NCX open-interest records, and MCX index records. Each CopyFrom
 * overload runs on its own: it copies the message header, copies fixed-length byte fields with
 * Buffer.BlockCopy, and moves or rescales the numeric fields. The touchline overloads also build a
 * readable symbol string and derive 30-minute and one-hour volume and open-interest figures from
 * the record's indicator entries. The NCX touchline also snaps those windows' average prices to
 * the tick size, and the MCX index overload computes moving averages and a 14-period RSI. Each
 * overload overwrites only the fields it assigns, so values set by an earlier call on another
 * record type stay in place.
 */
using System;
using System.Text;
using TickerPlant_Common;
using System.Xml.Serialization;
using System.Data;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_ECOIND;
using TickerPlant_SGX;
using TickerPlant_GlobalIndices;
using TickerPlant_COMEX;
using TickerPlant_NorviNor;
using TickerPlant_ICE;


namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
       #region "Public Method(s)"
        /// <summary>
        /// Fills the row from an NSECOM touchline: header, identity bytes, OHLC, trade and quantity
        /// totals, previous-period figures, the top buy/sell level and a readable symbol, then the
        /// indicator-derived window values. The body is wrapped in a try whose catch does nothing,
        /// so the method returns normally even if a step fails partway.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOTouchline f_objLorvaDexNSECOMFAOTouchline)
        {
            try
            {
                // The header is copied through its own CopyFrom, so m_objLorvaDexMsgHeader must
                // already exist before any overload runs.
                m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantMsgHeader);
                m_nFTCode = f_objLorvaDexNSECOMFAOTouchline.m_nFTCode;
                // The fixed counts (7, 3, 24 and 11 bytes) are copied from the start of each
                // array, so both the source and destination arrays must be at least that long or
                // BlockCopy throws.
                Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
                m_btMarketType = f_objLorvaDexNSECOMFAOTouchline.m_btMarketType;
                Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btCommoditySpecs, 0, m_btCommoditySpecs, 0, 24);
                Buffer.BlockCopy(f_objLorvaDexNSECOMFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
                m_nExpiryDate = f_objLorvaDexNSECOMFAOTouchline.m_nExpiryDate;
                // The contract expiry is kept equal to the expiry date in every contract overload,
                // so both fields carry the same seconds-based value.
                m_nContractExpiry = m_nExpiryDate;
                m_nHighRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
                m_nLowRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
                m_nCloseRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
                m_nOpenRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice;
               
                m_nLastTradeRate = f_objLorvaDexNSECOMFAOTouchline.m_nLastTradedPrice;
                m_nLastTradePrice = f_objLorvaDexNSECOMFAOTouchline.m_nLastTradedPrice;
                // Dividing by 1.0 and rounding to four places keeps the strike at its raw feed
                // scale. The human-readable strike used in the symbol below is scaled separately
                // by 10000.
                m_nStrikePrice = Math.Round((f_objLorvaDexNSECOMFAOTouchline.m_nStrikePrice / 1.0000), 4); 
                m_nPreviousCloseRate = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousClosePrice;
                m_nTradedVolume = f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty;
                m_nTotalBuyQty = f_objLorvaDexNSECOMFAOTouchline.m_nTotalBuyQty;
                m_nTotalSellQty = f_objLorvaDexNSECOMFAOTouchline.m_nTotalSellQty;
                m_nAverageTradedPrice = f_objLorvaDexNSECOMFAOTouchline.m_nAverageTradedPrice;
                // Turnover arrives scaled ten times larger than stored here; for example, a raw
                // 12345 becomes 1234.5. The previous-day value below is scaled the same way.
                m_nTotalTurnover = f_objLorvaDexNSECOMFAOTouchline.m_nTotalTurnover / 10.00000;
                m_nPriceMultiplier = 0.0001;
                m_nPreviousOpenInterest = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousOI;
                Week52HighPrice = f_objLorvaDexNSECOMFAOTouchline.m_nWeek52HighPrice;
                Week52LowPrice = f_objLorvaDexNSECOMFAOTouchline.m_nWeek52LowPrice;
                m_nPrevVolume = f_objLorvaDexNSECOMFAOTouchline.m_nPrevVolume;
                m_nPrevValue = f_objLorvaDexNSECOMFAOTouchline.m_nPrevValue / 10.00000;
                m_nPrevOpen = f_objLorvaDexNSECOMFAOTouchline.m_nPrevOpen;
                m_nPrevLow = f_objLorvaDexNSECOMFAOTouchline.m_nPrevLow;
                m_nPrevHigh = f_objLorvaDexNSECOMFAOTouchline.m_nPrevHigh;
                m_nMarketLot = f_objLorvaDexNSECOMFAOTouchline.m_nMinimumLotQuantity;
                m_nPrevATP = f_objLorvaDexNSECOMFAOTouchline.m_nPrevATP;
                m_nPreviousToPreviousDayClose = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousToPreviousDayClose;
                m_nPreviousToPreviousDayOI = f_objLorvaDexNSECOMFAOTouchline.m_nPreviousToPreviousDayOI;
                m_nMonthHighPrice = f_objLorvaDexNSECOMFAOTouchline.m_nMonthHighPrice;
                m_nMonthLowPrice = f_objLorvaDexNSECOMFAOTouchline.m_nMonthLowPrice;
                m_nWeekClosePrice = f_objLorvaDexNSECOMFAOTouchline.m_nWeekClosePrice;
                m_nWeekHighPrice = f_objLorvaDexNSECOMFAOTouchline.m_nWeekHighPrice;
                m_nWeekLowPrice = f_objLorvaDexNSECOMFAOTouchline.m_nWeekLowPrice;
                m_nPrevSettlementPrice = f_objLorvaDexNSECOMFAOTouchline.m_nPrevSettlementPrice;


                m_nPriceMultiplier = .01;
                LifeTimeLowPrice = f_objLorvaDexNSECOMFAOTouchline.m_nLifeTimeLowPrice;
                LifeTimeHighPrice = f_objLorvaDexNSECOMFAOTouchline.m_nLifeTimeHighPrice;
                m_nMarketLot = f_objLorvaDexNSECOMFAOTouchline.m_nMinimumLotQuantity;
                m_nIssueDate = f_objLorvaDexNSECOMFAOTouchline.m_nIssueStartDate;

                // Only the first depth level of the row's best buy/sell array is filled from this
                // record; any other levels keep whatever they already held.
                m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty;
                m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice;
                m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty;
                m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice;

                #region Symbol
                // The expiry field is read as a count of seconds after this base date and turned
                // into a calendar date for the symbol text.
                DateTime l_BaseDate = new DateTime(1980, 1, 1);
                string l_SymbolInfo = "";
                string l_OptionType = "";
                string l_StrikePrice = "";
                // The option-type text "XX" is left out of the symbol, so futures show no option
                // suffix; any other value is appended as is.
                if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType) != "XX")
                {
                    l_OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btOptionType);
                }

                // This test reads the strike assigned earlier in the method, so that assignment
                // must stay above this block; a zero strike leaves the strike text empty.
                if (m_nStrikePrice != 0)
                {
                    // The raw strike is divided by 10000 and always printed with four decimals;
                    // for example, a raw 1234500 gives "123.4500".
                    double l_StrikePriceTemp = Math.Round((f_objLorvaDexNSECOMFAOTouchline.m_nStrikePrice / 10000.0), 4); 
                    l_StrikePrice = l_StrikePriceTemp.ToString("0.0000");
                }
                // Symbol, expiry date, strike and option type are joined with single spaces. The
                // date uses the "ddMMMyyyy" pattern in upper case, with the month abbreviation
                // taken from the current culture. The separating spaces stay even when the strike
                // or option type is empty.
                l_SymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSECOMFAOTouchline.m_btSymbol) + " " + l_BaseDate.AddSeconds(f_objLorvaDexNSECOMFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_StrikePrice + " " + l_OptionType;
                // ASCII encoding replaces any non-ASCII character in the assembled text with '?'.
                m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_SymbolInfo);
                // Message type 1 marks a contract row; the MCX index overload uses 2.
                m_nMsgType = 1;
                #endregion
                
                //Build indicator values
                #region indicators
                double Delta_Volume = 0.0;
                double Delta_Value = 0.0;
                double Delta_OneHourVol = 0.0;

                // Walks the first m_nNoOfRecords indicator entries, so the indicator array must
                // hold at least that many elements.
                for (int Indicator = 0; Indicator < f_objLorvaDexNSECOMFAOTouchline.m_nNoOfRecords; Indicator++)
                {
                    // A zero indicator value means nothing to apply, and the entry is skipped
                    // entirely.
                    if (f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues != 0)
                    {
                        // A value of -1 is rewritten to 0 inside the caller's record, so the
                        // caller sees the changed entry after this call returns.
                        if (f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues == -1)
                        {
                            f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues = 0.0;
                        }
                        switch (f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorType)
                        {
                            case 1:
                                // The window volume is the current total traded quantity minus the
                                // quantity recorded at the window start. For example, 5000 − 3200
                                // gives 1800. A zero or negative difference leaves the previous
                                // m_nLast30MinVol untouched.
                                Delta_Volume = (f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues);
                                if (Delta_Volume > 0)
                                {
                                    m_nLast30MinVol = Delta_Volume;
                                }

                                break;
                            case 2:
                                // Traded value is quantity times average price, minus the
                                // indicator's recorded value, divided by 10000; for example, (100
                                // × 2500 − 50000) / 10000 = 20.
                                Delta_Value = ((Convert.ToDouble(f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNSECOMFAOTouchline.m_nAverageTradedPrice))
                                    - f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues) / 10000;
                                break;
                            case 3:
                                // The window open interest is taken directly. A stored zero
                                // becomes -1, so an incoming -1 ends up as -1 here after the
                                // rewrite to 0 above.
                                m_nLast30MinOI = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues;
                                if (m_nLast30MinOI == 0)
                                {
                                    m_nLast30MinOI = -1;
                                }
                                break;
                            case 4:
                                // Same subtraction as the 30-minute volume, applied to the
                                // one-hour window and stored only when positive.
                                Delta_OneHourVol = (f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues);
                                if (Delta_OneHourVol > 0)
                                {
                                    m_nLastOneHourVol = Delta_OneHourVol;
                                }
                                break;
                            case 5:
                                Delta_Value = ((Convert.ToDouble(f_objLorvaDexNSECOMFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNSECOMFAOTouchline.m_nAverageTradedPrice))
                                    - f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues) / 10000;
                                break;
                            case 6:
                                m_nLastOneHourOI = f_objLorvaDexNSECOMFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues;
                                if (m_nLastOneHourOI == 0)
                                {
                                    m_nLastOneHourOI = -1;
                                }
                                break;
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {

            }
        }

       
        #endregion
        #region "NSECOM"

        /// <summary>
        /// Fills the row's identity and open-interest fields from an NSECOM open-interest record
        /// and marks it as a contract row; prices and symbol text are not touched.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOOpenInterestInfo f_objLorvaDexNSECOMFAOOpenInterestInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSECOMFAOOpenInterestInfo.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNSECOMFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNSECOMFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_nExpiryDate = f_objLorvaDexNSECOMFAOOpenInterestInfo.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            // Unlike the touchline, this record's strike is divided by 100 and rounded to two
            // places; for example, a raw 123450 becomes 1234.5.
            m_nStrikePrice = Math.Round((f_objLorvaDexNSECOMFAOOpenInterestInfo.m_nStrikePrice / 100.00), 2);
            Buffer.BlockCopy(f_objLorvaDexNSECOMFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nOpenInterest = f_objLorvaDexNSECOMFAOOpenInterestInfo.m_nOpenInterest;
            m_btMarketType = f_objLorvaDexNSECOMFAOOpenInterestInfo.m_btMarketType;
            m_nMsgType = 1;
        }


        #endregion
        #region "BSECOM"

        /// <summary>
        /// Fills identity and open-interest fields from a BSECOM open-interest record, including
        /// its value and change figures.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMOpenInterestDetail f_objLorvaDexBSECOMOpenInterestInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexBSECOMOpenInterestInfo.m_nFTCode;
            // The BSECOM symbol copy takes 13 bytes rather than the 11 used by the other
            // overloads, so m_btSymbol must hold at least 13.
            Buffer.BlockCopy(f_objLorvaDexBSECOMOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexBSECOMOpenInterestInfo.m_btInstrumentType, 0, m_btInstrument, 0, 7);
            m_nExpiryDate = f_objLorvaDexBSECOMOpenInterestInfo.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            m_nStrikePrice = Math.Round((f_objLorvaDexBSECOMOpenInterestInfo.m_nStrikePrice / 100.00), 2);
            Buffer.BlockCopy(f_objLorvaDexBSECOMOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            // The same quantity feeds both m_nOpenInterest and m_nOpenInterestQty, so readers of
            // either field see the same number.
            m_nOpenInterest = f_objLorvaDexBSECOMOpenInterestInfo.m_nOpenInterestQty;
            m_nOpenInterestQty = f_objLorvaDexBSECOMOpenInterestInfo.m_nOpenInterestQty;
            m_nOpenInterestValue = f_objLorvaDexBSECOMOpenInterestInfo.m_nOpenInterestValue;
            m_nOpenInterestchg = f_objLorvaDexBSECOMOpenInterestInfo.m_nOpenInterestchg;
            m_nMsgType = 1;
        }
        #endregion
        #region "NCX"

        /// <summary>
        /// Fills the row from an NCX touchline. It does the same field mapping as the NSECOM
        /// touchline, plus security status, historical figures, five depth levels and the quote
        /// unit. It then derives window volumes, open interest and tick-snapped window average
        /// prices. This overload has no surrounding try, so failures propagate to the caller.
        /// </summary>
        public void CopyFrom(CTickerPlantNCXFAOTouchline f_objLorvaDexNCXFAOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNCXFAOTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objLorvaDexNCXFAOTouchline.m_btMarketType;
            Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNCXFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            // Security status and the price quotation unit further down are copied only by this
            // overload.
            m_btSecurityStatus = f_objLorvaDexNCXFAOTouchline.m_btSecurityStatus;
            m_nExpiryDate = f_objLorvaDexNCXFAOTouchline.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            m_nHighRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
            m_nOpenRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice;
                       
            m_nLastTradeRate = f_objLorvaDexNCXFAOTouchline.m_nLastTradedPrice;
            m_nStrikePrice = Math.Round((f_objLorvaDexNCXFAOTouchline.m_nStrikePrice / 1.0000), 4);
            m_nPreviousCloseRate = f_objLorvaDexNCXFAOTouchline.m_nPreviousClosePrice;
            m_nTradedVolume = f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty;
            m_nTotalBuyQty = f_objLorvaDexNCXFAOTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objLorvaDexNCXFAOTouchline.m_nTotalSellQty;
            m_nAverageTradedPrice = f_objLorvaDexNCXFAOTouchline.m_nAverageTradedPrice;
            m_nTotalTurnover = f_objLorvaDexNCXFAOTouchline.m_nTotalTurnover / 10.00000;
            m_nPriceMultiplier = 0.0001;
            m_nPreviousOpenInterest = f_objLorvaDexNCXFAOTouchline.m_nPreviousOI;
            Week52HighPrice = f_objLorvaDexNCXFAOTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexNCXFAOTouchline.m_nWeek52LowPrice;
            m_nPrevVolume = f_objLorvaDexNCXFAOTouchline.m_nPrevVolume;
            m_nPrevValue = f_objLorvaDexNCXFAOTouchline.m_nPrevValue / 10.00000;
            m_nPrevOpen = f_objLorvaDexNCXFAOTouchline.m_nPrevOpen;
            m_nPrevLow = f_objLorvaDexNCXFAOTouchline.m_nPrevLow;
            m_nPrevHigh = f_objLorvaDexNCXFAOTouchline.m_nPrevHigh;
            m_nMarketLot = f_objLorvaDexNCXFAOTouchline.m_nMarketLot;
            m_nPrevATP = f_objLorvaDexNCXFAOTouchline.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objLorvaDexNCXFAOTouchline.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objLorvaDexNCXFAOTouchline.m_nPreviousToPreviousDayOI;

            
            // Records that strikes from this feed carry four implied decimals, matching the /10000
            // used for the symbol text.
            m_nStrikePriceMultiplier = 0.0001;
            m_nHistoricalLTP = f_objLorvaDexNCXFAOTouchline.m_nHistoricalLTP;
            m_nHistoricalOI = f_objLorvaDexNCXFAOTouchline.m_nHistoricalOI;

            // Copies five depth levels on each side, so both the source best-buy and best-sell
            // arrays and m_objBestBuySell must have at least five entries.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderQty;
                m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderPrice;
            }

            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderQty;
                m_objBestBuySell[i].m_nSellRate = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderPrice;
            }
            m_btPriceQuotationUnit = f_objLorvaDexNCXFAOTouchline.m_btPriceQuotationUnit;

            #region Symbol
            string l_SymbolInfo = "";
            string l_OptionType = "";
            string l_StrikePrice = "";
            DateTime l_BaseDate = new DateTime(1980, 1, 1);
            // Symbol text is built exactly as for the NSECOM touchline: "XX" drops the option
            // type, and a zero strike drops the strike.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btOptionType) != "XX")
            {
                l_OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btOptionType);
            }

            if (m_nStrikePrice != 0)
            {
                double l_StrikePriceTemp = Math.Round((f_objLorvaDexNCXFAOTouchline.m_nStrikePrice / 10000.0), 4);
                l_StrikePrice = l_StrikePriceTemp.ToString("0.0000");
            }
            l_SymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXFAOTouchline.m_btSymbol) + " " + l_BaseDate.AddSeconds(f_objLorvaDexNCXFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_StrikePrice + " " + l_OptionType;
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_SymbolInfo);
            m_nMsgType = 1;
            #endregion
            //Build indicator values
            #region indicators
            double Delta_Volume = 0.0;
            double Delta_Value = 0.0;
            double Delta_OneHourVol = 0.0;
            double Delta_OneHourValue = 0.0;
            int Tick_Size = 5;

            // Indicator types 1, 3, 4 and 6 behave as in the NSECOM touchline; types 2 and 5 feed
            // the average-price calculations below.
            for (int Indicator = 0; Indicator < f_objLorvaDexNCXFAOTouchline.m_nNoOfRecords; Indicator++)
            {
                if (f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues != 0)
                {
                    if (f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues == -1)
                    {
                        f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues = 0.0;
                    }
                    switch (f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorType)
                    {
                        case 1:
                            Delta_Volume = (f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues);
                            if (Delta_Volume > 0)
                            {
                                m_nLast30MinVol = Delta_Volume;
                            }
                            break;
                        case 2:
                             Delta_Value = ((Convert.ToDouble(f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNCXFAOTouchline.m_nAverageTradedPrice))
                                 - f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues) / 10000;
                            break;
                        case 3:
                            m_nLast30MinOI = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues;
                            if (m_nLast30MinOI == 0)
                            {
                                m_nLast30MinOI = -1;
                            }
                            break;
                        case 4:
                            Delta_OneHourVol = (f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty - f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues);
                            if (Delta_OneHourVol > 0)
                            {
                                m_nLastOneHourVol = Delta_OneHourVol;
                            }
                            break;
                        case 5:
                            // The one-hour traded value is kept apart from the 30-minute value so
                            // each window's average price uses its own value.
                            Delta_OneHourValue = ((Convert.ToDouble(f_objLorvaDexNCXFAOTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objLorvaDexNCXFAOTouchline.m_nAverageTradedPrice))
                                - f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues) / 10000;
                            break;
                        case 6:
                            m_nLastOneHourOI = f_objLorvaDexNCXFAOTouchline.m_objTickerPlantIndicatorValues[Indicator].m_nIndicatorValues;
                            if (m_nLastOneHourOI == 0)
                            {
                                m_nLastOneHourOI = -1;
                            }
                            break;
                    }
                }
            }
            // The tick size comes from the record and replaces the initial 5 before either
            // average-price calculation runs.
            Tick_Size =  f_objLorvaDexNCXFAOTouchline.m_nTickSize;
            // The 30-minute average price is window value over window volume. It is computed only
            // when both are positive; otherwise m_nLast30MinATP keeps its earlier value.
            if (m_nLast30MinVol > 0 && Delta_Value > 0)
            {
                m_nLast30MinATP = Delta_Value / m_nLast30MinVol;
                // Formatting with "0.0000" and parsing back rounds the price to four decimals
                // before snapping; for example, 123.45678 becomes 123.4568.
                string l_ATP = m_nLast30MinATP.ToString("0.0000");
                double l_ATP_val = Convert.ToDouble(l_ATP);
                if (l_ATP_val != 0)
                {
                    // Snapping runs only for tick sizes other than 0 and 1 and not above 100. For
                    // those excluded sizes the four-decimal division result stays unchanged.
                    if (Tick_Size != 0 && Tick_Size != 1 && Tick_Size <= 100) // to handle ticksize = 0,1 or more than 2 dgt no,
                    {
                        // Convert.ToInt32 rounds to the nearest integer instead of truncating, so
                        // the fraction below can be negative. The snap still lands on a tick in
                        // that case.
                        Int32 integer_part = Convert.ToInt32(l_ATP_val);
                        // The fraction is expressed in ten-thousandths, divided into ticks,
                        // rounded to whole ticks, and scaled back. For 123.4567 with tick 5: 4567
                        // / 5 = 913.4 → 913 → 4565 → 123.4565. For 123.6543: the integer part is
                        // 124, then −3457 / 5 = −691.4 → −691 → −3455 → 123.6545.
                        l_ATP_val = (l_ATP_val - integer_part) * 10000;
                        l_ATP_val = l_ATP_val / Tick_Size;
                        l_ATP_val = Math.Round(l_ATP_val);
                        l_ATP_val = ((l_ATP_val) * Tick_Size) / 10000;
                        l_ATP_val = integer_part + l_ATP_val;
                        m_nLast30MinATP = l_ATP_val;
                    }
                }
            }
            // The one-hour average price follows the same steps, using the one-hour value and
            // volume and the same tick-size guard.
            if (m_nLastOneHourVol > 0 && Delta_OneHourValue > 0)
            {
                m_nLastOneHourATP = Delta_OneHourValue / m_nLastOneHourVol;
                string l_ATP = m_nLastOneHourATP.ToString("0.0000");
                double l_ATP_val = Convert.ToDouble(l_ATP);
                if (l_ATP_val != 0)
                {
                    if (Tick_Size != 0 && Tick_Size != 1 && Tick_Size <= 100)// to handle ticksize = 0,1 or more than 2 dgt no,
                    {
                        Int32 integer_part = Convert.ToInt32(l_ATP_val);
                        l_ATP_val = (l_ATP_val - integer_part) * 10000;
                        l_ATP_val = l_ATP_val / Tick_Size;
                        l_ATP_val = Math.Round(l_ATP_val);
                        l_ATP_val = ((l_ATP_val) * Tick_Size) / 10000;
                        l_ATP_val = integer_part + l_ATP_val;
                        m_nLastOneHourATP = l_ATP_val;
                    }
                }
            }
            #endregion

        }
        #endregion
        #region "NCX OI"
        /// <summary>
        /// Fills identity and open-interest fields from an NCX open-interest record, with the
        /// strike scaled by 100 as in the other open-interest overloads.
        /// </summary>
        public void CopyFrom(CTickerPlantNCXFAOOpenInterestInfo f_objLorvaDexNCXFAOOpenInterestInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNCXFAOOpenInterestInfo.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNCXFAOOpenInterestInfo.m_btSymbol, 0, m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexNCXFAOOpenInterestInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_nExpiryDate = f_objLorvaDexNCXFAOOpenInterestInfo.m_nExpiryDate;
            m_nContractExpiry = m_nExpiryDate;
            m_nStrikePrice = Math.Round((f_objLorvaDexNCXFAOOpenInterestInfo.m_nStrikePrice / 100.00), 2);
            Buffer.BlockCopy(f_objLorvaDexNCXFAOOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nOpenInterest = f_objLorvaDexNCXFAOOpenInterestInfo.m_nOpenInterest;
            m_btMarketType = f_objLorvaDexNCXFAOOpenInterestInfo.m_btMarketType;

            m_nMsgType = 1;
        }
        #endregion
        #region "MCX"
        #region "Copy From Index"
        /// <summary>
        /// Fills the row from an MCX index record. It copies OHLC, previous-period prices and the
        /// index name, then derives four moving averages and a 14-period RSI from running sums in
        /// the record combined with today's last traded value.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXIndex f_objLorvaDexMCXIndex)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXIndex.m_objTickerPlantMsgHeader);
            m_nOpenRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
            m_nCloseRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
            m_nFTCode = f_objLorvaDexMCXIndex.m_nFTCode;
            m_nPreviousCloseRate = f_objLorvaDexMCXIndex.m_nMCXPreviousClosingIndex;
            m_nHighRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            m_nLowRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            m_nLastTradeRate = f_objLorvaDexMCXIndex.m_nMCXLastTradedPrice;
            // The first 21 bytes of the index name go into both the symbol and the symbol-info
            // arrays, so each must hold at least 21 bytes.
            Buffer.BlockCopy(f_objLorvaDexMCXIndex.m_btMCXIndexName, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexMCXIndex.m_btMCXIndexName, 0, m_btSymbolInfo, 0, 21);
            Week52HighPrice = f_objLorvaDexMCXIndex.m_nWeek52HighPrice;
            Week52LowPrice = f_objLorvaDexMCXIndex.m_nWeek52LowPrice;
            m_nPrevOpen = f_objLorvaDexMCXIndex.m_nPrevOpen;
            m_nPrevLow = f_objLorvaDexMCXIndex.m_nPrevLow;
            m_nPrevHigh = f_objLorvaDexMCXIndex.m_nPrevHigh;
            m_nPreviousToPreviousDayClose = f_objLorvaDexMCXIndex.m_nPreviousToPreviousDayClose;
            
            // Message type 2 marks an index row, as opposed to the contract rows set to 1
            // elsewhere.
            m_nMsgType = 2;
            // Adding today's value to a 19-day sum gives 20 values, and 2000 = 20 × 100, so the
            // result is their mean divided by 100. For example, (1900000 + 100000) / 2000 = 1000.
            // A zero sum or a zero last trade gives 0.
            if (f_objLorvaDexMCXIndex.m_nSumOf19Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf19Days = (Convert.ToDouble(f_objLorvaDexMCXIndex.m_nSumOf19Days) + Convert.ToDouble(m_nLastTradeRate)) / 2000;
            }
            else
            {
                m_nSumOf19Days = 0;
            }
            // The 49-, 99- and 199-day sums follow the same pattern, divided by 50, 100 and 200
            // times 100 respectively.
            if (f_objLorvaDexMCXIndex.m_nSumOf49Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf49Days = (Convert.ToDouble(f_objLorvaDexMCXIndex.m_nSumOf49Days) + Convert.ToDouble(m_nLastTradeRate)) / 5000;
            }
            else
            {
                m_nSumOf49Days = 0;
            }
            if (f_objLorvaDexMCXIndex.m_nSumOf99Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf99Days = (Convert.ToDouble(f_objLorvaDexMCXIndex.m_nSumOf99Days) + Convert.ToDouble(m_nLastTradeRate)) / 10000;
            }
            else
            {
                m_nSumOf99Days = 0;
            }
            if (f_objLorvaDexMCXIndex.m_nSumOf199Days != 0 && m_nLastTradeRate != 0)
            {
                m_nSumOf199Days = (Convert.ToDouble(f_objLorvaDexMCXIndex.m_nSumOf199Days) + Convert.ToDouble(m_nLastTradeRate)) / 20000;
            }
            else
            {
                m_nSumOf199Days = 0;
            }
            // The RSI is computed only when the last trade, previous close, both previous averages
            // and the 13-value RSI sum are all non-zero; otherwise it is 0.
            if (m_nLastTradeRate != 0 && m_nPreviousCloseRate != 0 && f_objLorvaDexMCXIndex.m_nPrevAverageGain != 0 && f_objLorvaDexMCXIndex.m_nPrevAverageLoss != 0 && f_objLorvaDexMCXIndex.m_nRSI13Sum != 0)
            {
                double gain = 0.0;
                double loss = 0.0;
                double averagegain = 0.0;
                double averageloss = 0.0;
                double rsi = 0.0;
                double changePeriods = 14.0;
                // Only one of gain or loss is non-zero, taken as the difference between last trade
                // and previous close after dividing each by 100; equal prices leave both at zero.
                if (m_nLastTradeRate > m_nPreviousCloseRate)
                {
                    gain = (m_nLastTradeRate / 100) - (m_nPreviousCloseRate / 100);
                }
                if (m_nLastTradeRate < m_nPreviousCloseRate)
                {
                    loss = (m_nPreviousCloseRate / 100) - (m_nLastTradeRate / 100);
                }
                // Each new average weights the previous one by 13 and today's move by 1 over 14
                // periods. For example, a previous gain of 2 and today's gain of 4 give (26 + 4) /
                // 14 ≈ 2.14.
                averagegain = (((f_objLorvaDexMCXIndex.m_nPrevAverageGain / 100L) * 13L) + gain) / changePeriods;
                averageloss = (((f_objLorvaDexMCXIndex.m_nPrevAverageLoss / 100L) * 13L) + loss) / changePeriods;
                // With a zero average loss the ratio stays 0, which makes today's RSI term 100 −
                // 100 / 1 = 0.
                if (averageloss != 0)
                {
                    rsi = averagegain / averageloss;
                }
                // Today's RSI term is 100 − 100 / (1 + ratio). It is added to the 13-value sum
                // (stored ×10000) and divided by 14. For example, a ratio of 2 gives a term of
                // about 66.67.
                m_nRSI14 = ((f_objLorvaDexMCXIndex.m_nRSI13Sum / 10000) + (100.0 - (100.0 / (1.0 + rsi)))) / changePeriods;
            }
            else
            {
                m_nRSI14 = 0;
            }
        }
        #endregion


        #endregion
    }
}
