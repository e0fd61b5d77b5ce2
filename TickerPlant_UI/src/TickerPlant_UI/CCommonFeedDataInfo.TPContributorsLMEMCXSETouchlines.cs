/*
 * Fills this shared quote record from four feed-specific touchline messages: contributor FOREX,
 * LME, MCX-SE and MCX-SE derivatives, with one CopyFrom overload for each. Each overload copies
 * the message header, the OHLC rates, the first best bid/ask level and the fixed-width symbol byte
 * arrays. It also derives the values the message does not carry directly: net change, percentage
 * change, the price multiplier and, for most overloads, a text description written into
 * m_btSymbolInfo. Any field an overload does not assign keeps whatever value it held before, so a
 * reused record can still hold values from an earlier message. The first three overloads set
 * m_nMsgType to 1; the derivatives overload leaves it unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Maps a contributor FOREX touchline onto the record. It copies the header, the OHLC
        /// prices and byte arrays sized by their source lengths, defaults a zero multiplier, and
        /// computes net change itself while taking percentage change as sent.
        /// </summary>
        public void CopyFrom(TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline f_objLorvaDexTPContributorsFOREXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
            m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
            // Copies exactly 65 bytes into the existing m_btSymbolInfo array; both arrays must
            // hold at least 65 bytes, or Buffer.BlockCopy throws ArgumentException. The LME and
            // MCX overloads instead replace this array with a new one.
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 65);
            m_nHighRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;
            m_nOpenRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
            // The last trade rate mirrors the OHLC close, so both fields always match after this
            // overload.
            m_nLastTradeRate = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;
            m_nLastTradedTime = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedTime;
            m_nPreviousCloseRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate;
            // These copies use the source array's length, so each destination must be at least as
            // long as its source.
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, f_objLorvaDexTPContributorsFOREXTouchline.m_btExchangeSymbol.Length);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btSource, 0, m_btSource, 0, f_objLorvaDexTPContributorsFOREXTouchline.m_btSource.Length);
            // The composite symbol fills both m_btSymbol and m_btCompositeSymbol.
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btSymbol, 0, f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol.Length);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btCompositeSymbol, 0, f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol.Length);

            // A zero multiplier from the feed is replaced by 0.0001, so m_nPriceMultiplier is
            // never left at zero by this overload.
            if (f_objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = .0001;
            }
            else
            {
                m_nPriceMultiplier = f_objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier;
            }

            // Net change is raw close minus raw previous close, not scaled by the multiplier; for
            // example, close 10500 and previous close 10000 give 500.
            m_nNetChange = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice - f_objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate;
            m_nPercentageChange = f_objLorvaDexTPContributorsFOREXTouchline.m_nPercentNetChange;
            m_nLastTradedQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedQty;
            m_nTradedVolume = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty;

            // Only level 0 of the best buy/sell array is written; deeper levels keep their prior
            // contents.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderQty;
            m_nLastUpdateTime = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastUpdateTime;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice;
            m_nMsgType = 1;
            m_nWeek52HighPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Highprice;
            m_nWeek52LowPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Lowprice;
            m_nPrevHigh = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevOpen;
        }

        /// <summary>
        /// Maps an LME touchline. It renames forward instrument types, builds text arrays for the
        /// instrument and description, and derives change figures only when a previous close
        /// exists.
        /// </summary>
        public void CopyFrom(TickerPlant_LME.CTickerPlantLMETouchline f_objLorvaDexLMETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexLMETouchline.m_nFTCode;
            // Fixed copy lengths: 21 bytes for the symbol and 3 for the option type; both source
            // and destination must be at least that long.
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, f_objLorvaDexLMETouchline.m_btExchangeSymbol.Length);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nCloseRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate;

            m_nHighRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate;
            m_nPercentNetChange = f_objLorvaDexLMETouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objLorvaDexLMETouchline.m_nPreviousCloseRate;
            // The feed sends the multiplier as a power of ten, and this converts it to a scale
            // factor: 4 gives 1/10^4 = 0.0001, and 0 gives 1.
            m_nPriceMultiplier = 1 / (Math.Pow(10, f_objLorvaDexLMETouchline.m_nPriceMultiplier));
            m_nSessionIndicator = f_objLorvaDexLMETouchline.m_nSessionIndicator;
            m_nStrikePriceMultiplier = f_objLorvaDexLMETouchline.m_nStrikePriceMultiplier;
            m_nStrikePrice = f_objLorvaDexLMETouchline.m_nStrikePrice;
            m_nTradedVolume = f_objLorvaDexLMETouchline.m_nTotalVolumeTraded;
            m_nLastTradeRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate;
            m_nLastTradedTime = f_objLorvaDexLMETouchline.m_nLastTradedTime;
            m_nLastTradedQty = f_objLorvaDexLMETouchline.m_nLastTradedVolume;

            // The guard prevents division by a zero previous close. When the previous close is
            // zero, net and percentage change keep their earlier values.
            if (f_objLorvaDexLMETouchline.m_nPreviousCloseRate != 0)
            {
                m_nNetChange = (f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate - f_objLorvaDexLMETouchline.m_nPreviousCloseRate);
                // Stored as the plain ratio (close − previous) / previous, with no ×100, unlike
                // the hundredths-of-a-percent value in the MCX-SE overload.
                m_nPercentageChange = ((f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate - f_objLorvaDexLMETouchline.m_nPreviousCloseRate) / f_objLorvaDexLMETouchline.m_nPreviousCloseRate);
            }

            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume;
            // The tick indicator byte is stored as the trend.
            m_btTrend = f_objLorvaDexLMETouchline.m_btTickIndicator;
            m_nOpenInterest = f_objLorvaDexLMETouchline.m_nOpenInterest;

            // Trailing null bytes are stripped so the string comparisons below can match exactly.
            string strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btInstrumentName);
            // Contract expiry is copied only for non-forward instruments; for the three forward
            // names, m_nContractExpiry keeps its previous value.
            if (!(strInstrumentName.Equals("FWD OFFICIAL")
                || strInstrumentName.Equals("FWD UNOFFICIAL")
                || strInstrumentName.Equals("FWD OUTRIGHT")
                ))
            {
                m_nContractExpiry = f_objLorvaDexLMETouchline.m_nContractExpiry;
            }

            string strContractDesc = "";
            string strSymbolDetailInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btSymbolDetailInfo);

            // Drops the "FWD " prefix, so "FWD OFFICIAL" is stored as "OFFICIAL"; other names pass
            // through unchanged.
            if ("FWD OFFICIAL".Equals(strInstrumentName))
            {
                strInstrumentName = "OFFICIAL";
            }
            else if ("FWD UNOFFICIAL".Equals(strInstrumentName))
            {
                strInstrumentName = "UNOFFICIAL";
            }
            else if ("FWD OUTRIGHT".Equals(strInstrumentName))
            {
                strInstrumentName = "OUTRIGHT";
            }

            // The description is the symbol detail text as received, with trailing nulls removed.
            strContractDesc = strSymbolDetailInfo;

            // Both arrays are replaced by new ASCII arrays sized to their strings, not padded to a
            // fixed width.
            m_btInstrument = Encoding.ASCII.GetBytes(strInstrumentName);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strContractDesc);

            m_nPrevOI = f_objLorvaDexLMETouchline.m_nPrevOpenInterest;
            m_nWeek52HighPrice = f_objLorvaDexLMETouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexLMETouchline.m_nWeek52LowPrice;
            m_nMsgType = 1;


            m_nPrevOI = f_objLorvaDexLMETouchline.m_nPrevOpenInterest;
            m_nOpenInterest = f_objLorvaDexLMETouchline.m_nOpenInterest;

        }

        /// <summary>
        /// Maps an MCX-SE touchline. It copies rates and fixed-width text, scales the strike,
        /// builds a display description from symbol, expiry, strike and option, and formats a
        /// quotation-unit string.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSETouchline f_objLorvaDexMCXSETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
            // Fixed copy lengths in this overload: 21 bytes for the symbol, 26 for last traded
            // time, 3 for option type and 6 for rate unit. The sources must be at least that long.
            Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btMCXSESymbol, 0, m_btSymbol, 0, 21);

            m_nHighRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nOpenInterest = f_objLorvaDexMCXSETouchline.m_nMCXSEOpenInterest;
            m_nLowRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_nLastTradeRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenInterest = f_objLorvaDexMCXSETouchline.m_nMCXSEOpenInterest;

            m_nPreviousCloseRate = f_objLorvaDexMCXSETouchline.m_nMCXSEPreviousCloseRate;

            Buffer.BlockCopy((f_objLorvaDexMCXSETouchline.m_btMCXSELastTradedTime), 0, (m_btLastTradedTime), 0, 26);
            Buffer.BlockCopy((f_objLorvaDexMCXSETouchline.m_btMCXSEOptionType), 0, (m_btOptionType), 0, 3);
            Buffer.BlockCopy((f_objLorvaDexMCXSETouchline.m_btMCXSERateUnit), 0, (m_btRateUnit), 0, 6);

            m_nContractExpiry = f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXSETouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objLorvaDexMCXSETouchline.m_nInstrumentIdentifier;

            m_nLastTradedQty = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;
            // Divides by the double literal 10000.00, so the division is floating point, then
            // rounds to 4 places; a raw strike of 1250000 gives 125.0000.
            m_nStrikePrice = Math.Round((f_objLorvaDexMCXSETouchline.m_nMCXSEStrikePrice / 10000.00), 4);
            m_nWeightedAverage = f_objLorvaDexMCXSETouchline.m_nMCXSEAverageTradedRate;
            m_nAverageTradedPrice = f_objLorvaDexMCXSETouchline.m_nMCXSEAverageTradedRate;
            m_nLastTradedQty = f_objLorvaDexMCXSETouchline.m_nMCXSELastTradedVolume;

            // Convert.ToInt64 throws OverflowException if the value does not fit in a long.
            m_nTradedValue = Convert.ToInt64(f_objLorvaDexMCXSETouchline.m_nMCXSEValue);

            m_nTradedVolume = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;

            m_nNoOfTrades = f_objLorvaDexMCXSETouchline.m_nNumberOfTrades;
            // Convert.ToInt32 throws OverflowException for totals outside the Int32 range.
            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexMCXSETouchline.m_nTotalBidQty);
            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexMCXSETouchline.m_nTotalAskQty);

            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate;

            // This feed always uses a fixed 0.0001 multiplier, whatever the message carries.
            m_nPriceMultiplier = .0001;
            string strOption = "", strStrike = "";
            // An option type of "XX" is treated as none and leaves the option text empty.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEOptionType) != "XX")
            {
                strOption = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEOptionType);
            }
            // Strike text is produced only when the scaled strike is non-zero, formatted as
            // "0.0000", for example "125.0000".
            if (m_nStrikePrice != 0)
            {
                strStrike = Math.Round((f_objLorvaDexMCXSETouchline.m_nMCXSEStrikePrice / 10000.00), 4).ToString("0.0000");
            }

            // Expiry is read as seconds after 1970-01-01 with no time-zone conversion; 86400
            // formats as "02JAN1970". The month abbreviation comes from the current culture.
            DateTime objDateTime = new DateTime(1970, 1, 1);
            String strData4 = "";

            if (f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry != 0)
            {
                // The parts are joined with single spaces, so an empty strike or option still
                // leaves its separating space in the text.
                strData4 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol) + " " + objDateTime.AddSeconds(f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper() + " " + strStrike + " " + strOption;
            }
            else
            {
                strData4 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol);
            }
            // The description replaces m_btSymbolInfo with a new array sized to the string.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strData4);

            // Only the first 7 bytes of the instrument name are copied.
            Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            m_nMsgType = 1;

            // Net change is computed even when the previous close is zero; only the percentage
            // below needs the guard.
            m_nNetChange = (m_nCloseRate - f_objLorvaDexMCXSETouchline.m_nMCXSEPreviousCloseRate);

            // The percentage is stored as an integer in hundredths of a percent. For close 10500
            // and previous 10000: 500 / 10000 × 100 × 100 = 500, meaning 5.00%. Math.Abs keeps the
            // sign of the change when the previous close is negative.
            if (m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = (Int32)Math.Round((m_nCloseRate - m_nPreviousCloseRate) / Math.Abs((double)m_nPreviousCloseRate) * 100.00 * 100.00);
            }
            m_nPrevOI = f_objLorvaDexMCXSETouchline.m_nPreviousOI;

            String strQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSERateUnit);
            // The quotation-unit bytes are written only when the rate unit is non-empty.
            if (strQuoteUnit != "")
            {
                // The raw 6-byte unit is copied first. The formatted text then overwrites it from
                // the start, so any bytes past the end of that text remain from this raw copy.
                Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btMCXSERateUnit, 0, m_btPriceQuotationUnit, 0, 6);
                string strQuoteUnitQ;
                String strQuoteUnitQuoteSize;
                Byte[] m_btQuoteSize;
                // The quotation size is shown in thousands, and a result of "0" is raised to "1".
                // Size 1000 with unit "KG" yields "1 KG".
                strQuoteUnitQ = (f_objLorvaDexMCXSETouchline.m_nMCXSEQuotationSize / 1000).ToString();
                if (strQuoteUnitQ == "0")
                {
                    strQuoteUnitQ = "1";
                }
                strQuoteUnitQuoteSize = strQuoteUnitQ + " " + strQuoteUnit;
                m_btQuoteSize = Encoding.ASCII.GetBytes(strQuoteUnitQuoteSize);
                Buffer.BlockCopy(m_btQuoteSize, 0, m_btPriceQuotationUnit, 0, m_btQuoteSize.Length);
            }

            Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol, 0, m_btMCXSEDisplaySymbol, 0, 21);

            m_nPrevHigh = f_objLorvaDexMCXSETouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMCXSETouchline.m_nPrevLow;
        }

        /// <summary>
        /// Maps an MCX-SE derivatives touchline. It derives the price multiplier from the decimal
        /// locator, builds the description whenever a symbol is present, converts turnover and
        /// quantities, and scales the strike by the multiplier.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline f_objLorvaDexMCXSETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXSETouchline.m_nUnderlyingUniqueIdentifier;
            m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
            m_nContractType = f_objLorvaDexMCXSETouchline.m_nContractType;
            // Only 13 bytes of symbol are copied here, compared with 21 in the other MCX-SE
            // overload.
            Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btSymbol, 0, m_btSymbol, 0, 13);

            // A zero decimal locator leaves m_nPriceMultiplier at whatever value it already held.
            if (f_objLorvaDexMCXSETouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = (1 / f_objLorvaDexMCXSETouchline.m_nDecimalLocator);
            }
            String strData4 = "";
            DateTime objDateTime = new DateTime(1970, 1, 1);
            string strOption = "", strStrike = "";
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btOptionType) != "XX")
            {
                strOption = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btOptionType);
            }
            if (f_objLorvaDexMCXSETouchline.m_nStrikePrice != 0)
            {
                // The strike text is the raw strike rounded to 2 places, times the multiplier,
                // then formatted as "0.00". It depends on m_nPriceMultiplier having been set
                // above.
                strStrike = (Math.Round((f_objLorvaDexMCXSETouchline.m_nStrikePrice / 1.00), 2) * m_nPriceMultiplier).ToString("0.00");
            }
            // With an empty symbol, strData4 stays empty and m_btSymbolInfo becomes a zero-length
            // array. Expiry is not checked for zero here, so an expiry of 0 formats as
            // "01JAN1970".
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btSymbol) != "")
            {
                strData4 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btSymbol) + " " + objDateTime.AddSeconds(f_objLorvaDexMCXSETouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrike + " " + strOption;
            }

            m_nDecimalLocator = f_objLorvaDexMCXSETouchline.m_nDecimalLocator;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strData4);

            m_nHighRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nOpenRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_nLowRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            // Turnover is the raw value divided by 10,000,000 in double arithmetic; 25,000,000
            // becomes 2.5.
            m_nTotalTurnover = (Convert.ToDouble(f_objLorvaDexMCXSETouchline.m_nValue) / 10000000.00);
            // Convert.ToInt32 throws OverflowException when the lot quantity is outside the Int32
            // range.
            m_nMinimumLotQuantity = Convert.ToInt32(f_objLorvaDexMCXSETouchline.m_nQL);
            m_nPreviousCloseRate = f_objLorvaDexMCXSETouchline.m_nPCP;
            m_nTotalBuyQty = Convert.ToInt64(f_objLorvaDexMCXSETouchline.m_nTBQ);
            m_nTotalSellQty = Convert.ToInt64(f_objLorvaDexMCXSETouchline.m_nTSQ);
            m_nOpenInterest = f_objLorvaDexMCXSETouchline.m_nOI;

            // This overload copies 31 bytes of last-traded-time text, compared with 26 in the
            // other MCX-SE overload.
            Buffer.BlockCopy((f_objLorvaDexMCXSETouchline.m_btLTT), 0, (m_btLastTradedTime), 0, 31);
            Buffer.BlockCopy((f_objLorvaDexMCXSETouchline.m_btOptionType), 0, (m_btOptionType), 0, 3);
            m_nContractExpiry = f_objLorvaDexMCXSETouchline.m_nExpiryDate;
            m_nContractStartDate = f_objLorvaDexMCXSETouchline.m_nProductStartDate;
            m_nUniqueIdentifier = f_objLorvaDexMCXSETouchline.m_nUniqueIdentifier;
            m_nUnderlyingUniqueIdentifier = f_objLorvaDexMCXSETouchline.m_nUnderlyingUniqueIdentifier;
            // The stored strike is scaled by the same multiplier used for the description text,
            // but is rounded to 4 places instead of 2.
            m_nStrikePrice = Math.Round((f_objLorvaDexMCXSETouchline.m_nStrikePrice / 1.00), 4) * m_nPriceMultiplier;

            m_nAverageTradedPrice = f_objLorvaDexMCXSETouchline.m_nATP;
            m_nLastTradedQty = f_objLorvaDexMCXSETouchline.m_nLTQ;

            m_nLastTradeRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

            m_nTotalTradeQuantity = f_objLorvaDexMCXSETouchline.m_nTTQ;
            m_nWeek52HighPrice = f_objLorvaDexMCXSETouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objLorvaDexMCXSETouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objLorvaDexMCXSETouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objLorvaDexMCXSETouchline.m_nWeek52LowMsgTimeStamp;
            m_nNoOfTrades = f_objLorvaDexMCXSETouchline.m_nNumberOfTrades;


            // As in the other overloads, only the first best bid and ask entries are read.
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate;
            Buffer.BlockCopy(f_objLorvaDexMCXSETouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            m_nPrevHigh = f_objLorvaDexMCXSETouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMCXSETouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objLorvaDexMCXSETouchline.m_nPrevOpen;
            m_nPrevValue = f_objLorvaDexMCXSETouchline.m_nPrevValue;
            m_nPrevVolume = f_objLorvaDexMCXSETouchline.m_nPrevVolume;
            // Traded volume and total trade quantity both take the same source value.
            m_nTradedVolume = f_objLorvaDexMCXSETouchline.m_nTTQ;
            m_nPrevOI = f_objLorvaDexMCXSETouchline.m_nPreviousOI;
        }
    }
}
