/*
 * Fills a CMarketWatchDataInfo record from four kinds of feed message: two open-interest messages
 * and two MCX-SE touchline variants, each through its own CopyFrom overload. Every overload first
 * copies the message header, then scalar fields, then fixed-length byte fields with
 * Buffer.BlockCopy into arrays the record already holds, so each source and destination array must
 * be at least as long as the counts given. The two touchline overloads also build a readable
 * symbol text from symbol, expiry seconds since the start of 1970, strike and option type, fill
 * five rows of best bids and asks, and turn indicator records into 30-minute and one-hour volume,
 * value, open interest and average price figures, snapping the average to the tick size. Fields an
 * overload does not assign keep whatever the record held before, so a record reused across message
 * kinds can mix values.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_CSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_Insurance;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BFX;
using TickerPlant_DGCX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_NSEL;
using TickerPlant_LIFFE;
using TickerPlant_DCE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_GBOT;
using TickerPlant_SMX;
using TickerPlant_ACE;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Copies a CTickerPlantNSEFAOOpenInterestInfo message, including the highest and
        /// second-highest CE and PE open interest figures and their strikes.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            // The header is copied through its own CopyFrom into the existing header object, so
            // m_objLorvaDexMsgHeader must already be set or this throws NullReferenceException.
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader);
            this.m_nExpiryDate = f_objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate;
            this.m_nFTCode = f_objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode;
            this.m_nOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nOpenInterest;
            this.m_nStrikePrice = f_objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice;
            // Fixed counts are 7 instrument bytes, 3 option-type bytes and 11 symbol bytes;
            // BlockCopy throws ArgumentException if either array is shorter, and destination bytes
            // past these counts keep their earlier contents.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOOpenInterestInfo.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_btMarketType = f_objTickerPlantNSEFAOOpenInterestInfo.m_btMarketType;
            this.m_nHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEOpenInterest;
            // The highest-strike fields are divided by 100.0, which forces floating division, and
            // rounded to two decimals, so a raw 1850050 becomes 18500.5; the plain m_nStrikePrice
            // above stays in raw units.
            this.m_nHighestCEStrikePrice = Math.Round(f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice / 100.0, 2);
            this.m_nSecondHighestCEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEOpenInterest;
            this.m_nSecondHighestCEStrikePrice = Math.Round(f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice / 100.0, 2);
            this.m_nHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEOpenInterest;
            this.m_nHighestPEStrikePrice = Math.Round(f_objTickerPlantNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice / 100.0, 2);
            this.m_nSecondHighestPEOpenInterest = f_objTickerPlantNSEFAOOpenInterestInfo.m_nSecondHighestPEOpenInterest;
            this.m_nsecondHighestPEStrikePrice = Math.Round(f_objTickerPlantNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice / 100.0, 2);
        }

        /// <summary>
        /// Copies the same base fields as the overload above with the same byte counts, but leaves
        /// the highest and second-highest CE and PE fields untouched, so they keep values from any
        /// earlier message.
        /// </summary>
        public void CopyFrom(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader);
            this.m_nExpiryDate = f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate;
            this.m_nFTCode = f_objTickerPlantNCDEXOpenInterest.m_nFTCode;
            this.m_nOpenInterest = f_objTickerPlantNCDEXOpenInterest.m_nOpenInterest;
            this.m_nStrikePrice = f_objTickerPlantNCDEXOpenInterest.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNCDEXOpenInterest.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            this.m_btMarketType = f_objTickerPlantNCDEXOpenInterest.m_btMarketType;
        }

        /// <summary>
        /// Copies a CTickerPlantMCXSETouchline message, whose prices are treated as integers in
        /// ten-thousandths, and derives the display symbol, price quotation unit and time-window
        /// figures from it.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            // The symbol is copied as 21 bytes here, so m_btSymbol must hold at least 21, more
            // than the 11 the open-interest overloads use.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSESymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            this.m_nOpenInterest = f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest;
            this.m_nLowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            this.m_nCloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            this.m_nOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            this.m_nLastTradeRate = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedRate;
            this.m_nOpenInterest = f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantMCXSETouchline.m_nMCXSEPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSELastTradedTime, 0, this.m_btLastTradedTime, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nContractExpiry = f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSETouchline.m_nInstrumentIdentifier;
            this.m_nLastTradeQty = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume;
            this.m_nStrikePrice = f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice;
            this.m_nWeightedAverage = f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate;
            // Convert.ToInt64 rounds a fractional value to the nearest whole number and throws
            // OverflowException outside the Int64 range.
            this.m_nTradedValue = Convert.ToInt64(f_objTickerPlantMCXSETouchline.m_nMCXSEValue);
            this.m_nTradedVolume = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded;
            // Turnover is the traded value divided by one million and kept to two decimals, e.g.
            // 12345678 becomes 12.35.
            this.m_nTotalTurnover = Math.Round(f_objTickerPlantMCXSETouchline.m_nMCXSEValue / 1000000, 2);
            this.m_nLastTradedQty = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume;
            this.m_nAverageTradedPrice = f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate;
            this.m_nNoOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            // Convert.ToInt32 throws OverflowException if a total bid or ask quantity lies outside
            // the Int32 range.
            this.m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTotalBidQty);
            this.m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTotalAskQty);

            // Five depth levels are copied; both source arrays and m_objBestBuySell need at least
            // five entries, and bid level i and ask level i share row i.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                this.m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;
            }

            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                this.m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }

            // Fixed at 0.0001 for this message kind, matching the division by 10000 used for the
            // strike text and the window values below.
            this.m_nPriceMultiplier = 0.0001;

            // Expiry values are added to this base as seconds.
            DateTime lExpiry = new DateTime(1970, 1, 1);
            string lSymbol = ""; string lOptionType = ""; string lStrickePrice = "";

            // An option type of "XX" is left out of the symbol text; any other value is appended
            // as converted.
            if ((CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType)) != "XX")
            {
                lOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType);
            }

            // m_nStrikePrice was set from the same message above, so a zero strike leaves the
            // strike text empty; otherwise a raw 185000000 is shown as 18500.0000, with the
            // current culture's decimal separator.
            if (this.m_nStrikePrice != 0)
            {
                lStrickePrice = (Math.Round(f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice / 10000.0, 4)).ToString("0.0000");
            }

            // With a nonzero expiry the text is display symbol, expiry as ddMMMyyyy in capitals,
            // strike and option type, joined by single spaces; empty parts still leave their
            // spaces, so a row with neither strike nor option ends in two spaces, and month names
            // follow the current culture.
            if (f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry != 0)
            {
                lSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol)
                       + " " + (lExpiry.AddSeconds(f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry)
                                                         .ToString("ddMMMyyyy").ToUpper())
                       + " " + lStrickePrice
                       + " " + lOptionType;
            }
            else
            {
                lSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol);
            }

            // ASCII encoding replaces m_btSymbolInfo with a new array sized to the text, and
            // characters outside ASCII become '?'.
            this.m_btSymbolInfo = (Encoding.ASCII).GetBytes(lSymbol);
            // Only 7 bytes of the instrument name are copied here.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 7);
            this.m_nMsgType = 1;

            {
                // The unit is written in two passes: the raw 6 bytes first, then the combined
                // lot-size text over the start of the same array.
                string lQuotationUnit = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSERateUnit);
                if (lQuotationUnit != "")
                {
                    Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSERateUnit, 0, this.m_btPriceQuotationUnit, 0, 6);
                    // The quotation size is divided by 1000 to give the lot count shown before the
                    // unit, e.g. 5000 gives "5" followed by a space and the unit text; a result
                    // that prints as "0" is shown as "1" instead.
                    string lNewLotSize = (f_objTickerPlantMCXSETouchline.m_nMCXSEQuotationSize / 1000).ToString();
                    if (lNewLotSize == "0")
                    {
                        lNewLotSize = "1";
                    }

                    lQuotationUnit = lNewLotSize + " " + lQuotationUnit;
                    byte[] lPriceQuotationUnit = (Encoding.ASCII).GetBytes(lQuotationUnit);
                    // The combined text is always at least two bytes longer than the converted
                    // unit, so the destination must be large enough for it or BlockCopy throws;
                    // bytes beyond it keep what the first copy or earlier messages left.
                    Buffer.BlockCopy(lPriceQuotationUnit, 0, this.m_btPriceQuotationUnit, 0, lPriceQuotationUnit.Length);
                }
            }

            this.Week52HighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52Highprice;
            this.Week52LowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice;
            this.m_nPreviousOpenInterest = f_objTickerPlantMCXSETouchline.m_nPreviousOI;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, this.m_btMCXSEDisplaySymbol, 0, 21);
            this.m_nPrevHigh = f_objTickerPlantMCXSETouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantMCXSETouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantMCXSETouchline.m_nPrevOpen;
            // The previous-day value uses the same one-million scaling and two decimals as
            // turnover.
            this.m_nPrevValue = Math.Round(f_objTickerPlantMCXSETouchline.m_nPrevValue / 1000000, 2);
            this.m_nPrevVolume = f_objTickerPlantMCXSETouchline.m_nPrevVolume;
            // The strike multiplier is fixed like the price multiplier, matching the 10000 divisor
            // in the strike text.
            this.m_nStrikePriceMultiplier = 0.0001;
            this.m_nMarketLot = f_objTickerPlantMCXSETouchline.m_nMCXSEMarketLot;
            this.m_nPrevATP = f_objTickerPlantMCXSETouchline.m_nPrevATP;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI;

            // These window locals start at zero on every call, so only indicator records in this
            // message can enable the average-price step at the end.
            double lLast30MinValue = 0;
            double lLastOneHourValue = 0;
            double lLast30MinVol = 0;
            double lLastOneHourVol = 0;

            // Reads the first m_nNoOfRecords indicator entries, so that array must hold at least
            // that many; a zero value skips the entry and leaves that window's fields as they
            // were.
            for (int i = 0; i < f_objTickerPlantMCXSETouchline.m_nNoOfRecords; i++)
            {
                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == 0)
                {
                    continue;
                }

                // A value of -1 is rewritten to 0 inside the caller's message object and then used
                // as a zero baseline, so the window figure equals the whole-day total; e.g. total
                // volume 12000 gives a 30-minute volume of 12000.
                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == -1)
                {
                    f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = 0;
                }

                double lIndicatorValue = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;

                // Each indicator value is the baseline at the window start, subtracted from the
                // current total; types 1 to 3 feed the 30-minute window, 4 to 6 the one-hour
                // window, and any other type is ignored.
                switch (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType)
                {
                    case 1:
                        // E.g. total volume 12000 and baseline 9500 give 2500; a result of zero or
                        // less is not stored, so the field keeps its earlier value.
                        lLast30MinVol = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded - lIndicatorValue;
                        if (lLast30MinVol > 0)
                        {
                            this.m_nLast30MinVol = lLast30MinVol;
                        }
                        break;
                    case 2:
                        // Value is total volume times ATP minus the baseline, divided by 10000;
                        // e.g. 12000 × 1500000 − 14250000000 = 3750000000, giving 375000.
                        lLast30MinValue = (Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded) * Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate) - lIndicatorValue) / 10000;
                        break;
                    case 3:
                        // The open interest change is not checked for sign, so a fall in open
                        // interest is stored as a negative number.
                        this.m_nLast30MinOI = this.m_nOpenInterest - lIndicatorValue;
                        break;
                    case 4:
                        lLastOneHourVol = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded - lIndicatorValue;
                        if (lLastOneHourVol > 0)
                        {
                            this.m_nLastOneHourVol = lLastOneHourVol;
                        }
                        break;
                    case 5:
                        lLastOneHourValue = (Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded) * Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate) - lIndicatorValue) / 10000;
                        break;
                    case 6:
                        this.m_nLastOneHourOI = this.m_nOpenInterest - lIndicatorValue;
                        break;
                }
            }

            int lTickSize = f_objTickerPlantMCXSETouchline.m_nMCXSETickSize;

            // The average price is derived only when both the window volume and the window value
            // this message gives are positive, so a volume from an earlier message is never the
            // divisor.
            if (lLast30MinVol > 0 && lLast30MinValue > 0)
            {
                // Divides by the stored field, which equals lLast30MinVol because a positive
                // volume was just written to it; e.g. 375000 / 2500 = 150.
                this.m_nLast30MinATP = lLast30MinValue / this.m_nLast30MinVol;
                // Formatting with "0.0000" and parsing back rounds to four decimals; both steps
                // use the current culture, so the round trip holds.
                double lATP = Convert.ToDouble(this.m_nLast30MinATP.ToString("0.0000"));
                // Snapping runs only for a tick other than 0 and 1 and not above 100, with the
                // tick counted in ten-thousandths.
                if (lATP != 0 && lTickSize != 0 && lTickSize != 1 && lTickSize <= 100)
                {
                    // Convert.ToInt32 rounds to the nearest integer rather than truncating, so the
                    // fraction can be negative, e.g. 150.8 gives 151 and -2000; the sum still
                    // lands on a tick multiple.
                    int lWholePart = Convert.ToInt32(lATP);
                    double lFraction = (lATP - lWholePart) * 10000;
                    // E.g. ATP 150.1237 with tick 5: fraction 1237, 1237 / 5 = 247.4 rounds to
                    // 247, 247 × 5 / 10000 = 0.1235, result 150.1235; Math.Round sends exact
                    // halves to the even neighbour.
                    lFraction = Math.Round(lFraction / lTickSize);
                    lFraction = lFraction * lTickSize / 10000;
                    this.m_nLast30MinATP = lWholePart + lFraction;
                }
            }

            // The one-hour average repeats the 30-minute steps with its own volume and value,
            // including four-decimal rounding and tick snapping.
            if (lLastOneHourVol > 0 && lLastOneHourValue > 0)
            {
                this.m_nLastOneHourATP = lLastOneHourValue / this.m_nLastOneHourVol;
                double lATP = Convert.ToDouble(this.m_nLastOneHourATP.ToString("0.0000"));
                if (lATP != 0 && lTickSize != 0 && lTickSize != 1 && lTickSize <= 100)
                {
                    int lWholePart = Convert.ToInt32(lATP);
                    double lFraction = (lATP - lWholePart) * 10000;
                    lFraction = Math.Round(lFraction / lTickSize);
                    lFraction = lFraction * lTickSize / 10000;
                    this.m_nLastOneHourATP = lWholePart + lFraction;
                }
            }
        }

        /// <summary>
        /// Copies a CTickerPlantMCXSEDERVTouchline message; unlike the overload above, it takes its
        /// price scale from the message's decimal locator and works in hundredths for the window
        /// values and tick snapping.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            // The 13-byte symbol goes into both m_btSymbol and m_btMCXSEDisplaySymbol, the trade
            // time takes 31 bytes, and the sector and company names take 101 bytes each; every
            // destination must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 13);
            this.m_nHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            this.m_nOpenInterest = f_objTickerPlantMCXSETouchline.m_nOI;
            this.m_nLowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            this.m_nCloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            this.m_nOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            this.m_nLastTradeRate = f_objTickerPlantMCXSETouchline.m_nLTP;
            this.m_nPreviousCloseRate = f_objTickerPlantMCXSETouchline.m_nPCP;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSymbol, 0, this.m_btMCXSEDisplaySymbol, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSectorName, 0, this.m_btSectorName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btCompanyName, 0, this.m_btCompanyName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btISIN, 0, this.m_btISIN, 0, 13);
            // The expiry feeds both the contract expiry and the maturity date, and the product
            // start date becomes the issue date.
            this.m_nContractExpiry = f_objTickerPlantMCXSETouchline.m_nExpiryDate;
            this.m_nMaturityDate = f_objTickerPlantMCXSETouchline.m_nExpiryDate;
            this.m_nIssueDate = f_objTickerPlantMCXSETouchline.m_nProductStartDate;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSETouchline.m_nUnderlyingUniqueIdentifier;
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSETouchline.m_nUniqueIdentifier;
            this.m_nLastTradeQty = f_objTickerPlantMCXSETouchline.m_nLTQ;
            this.m_nStrikePrice = f_objTickerPlantMCXSETouchline.m_nStrikePrice;
            this.m_nWeightedAverage = f_objTickerPlantMCXSETouchline.m_nATP;
            this.m_nTradedValue = Convert.ToInt64(f_objTickerPlantMCXSETouchline.m_nValue);
            this.m_nTradedVolume = f_objTickerPlantMCXSETouchline.m_nTTQ;
            this.m_nTotalTurnover = Math.Round(f_objTickerPlantMCXSETouchline.m_nValue / 1000000, 2);
            this.m_nLastTradedQty = f_objTickerPlantMCXSETouchline.m_nLTQ;
            this.m_nAverageTradedPrice = f_objTickerPlantMCXSETouchline.m_nATP;
            this.m_nNoOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            this.m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTBQ);
            this.m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTSQ);

            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                this.m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;
            }

            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                this.m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }

            // A locator of 0 would divide by zero, so both multipliers then keep whatever an
            // earlier message set; e.g. a locator of 100 gives 0.01.
            if (f_objTickerPlantMCXSETouchline.m_nDecimalLocator != 0)
            {
                this.m_nPriceMultiplier = 1 / Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nDecimalLocator);
                this.m_nStrikePriceMultiplier = 1 / Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nDecimalLocator);
            }

            DateTime lExpiry = new DateTime(1970, 1, 1);
            string lSymbol = ""; string lOptionType = ""; string lStrickePrice = "";

            if ((CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btOptionType)) != "XX")
            {
                lOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btOptionType);
            }

            if (this.m_nStrikePrice != 0)
            {
                // The strike is scaled by the multiplier just set, or by the one left from before
                // when the locator was 0; e.g. 1850000 with multiplier 0.01 prints as 18500.00.
                lStrickePrice = ((Math.Round(f_objTickerPlantMCXSETouchline.m_nStrikePrice / 1.0, 4)) * this.m_nStrikePriceMultiplier).ToString("0.00");
            }

            // The symbol text follows the same layout as in the overload above, but starts from
            // m_btSymbol rather than a separate display symbol.
            if (f_objTickerPlantMCXSETouchline.m_nExpiryDate != 0)
            {
                lSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btSymbol)
                       + " " + (lExpiry.AddSeconds(f_objTickerPlantMCXSETouchline.m_nExpiryDate)
                                                         .ToString("ddMMMyyyy").ToUpper())
                       + " " + lStrickePrice
                       + " " + lOptionType;
            }
            else
            {
                lSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btSymbol);
            }

            this.m_btSymbolInfo = (Encoding.ASCII).GetBytes(lSymbol);
            // Eleven instrument-name bytes are copied here, against seven in the other touchline
            // overload.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 11);
            this.m_nMsgType = 1;

            {
                string lQuotationUnit = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btPQU);
            }

            this.Week52HighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52LowPrice;
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52LowMsgTimeStamp;
            this.m_nPrevHigh = f_objTickerPlantMCXSETouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantMCXSETouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantMCXSETouchline.m_nPrevOpen;
            this.m_nPrevValue = Math.Round(f_objTickerPlantMCXSETouchline.m_nPrevValue / 1000000, 2);
            this.m_nPrevVolume = f_objTickerPlantMCXSETouchline.m_nPrevVolume;
            // Convert.ToInt32 throws OverflowException if m_nQL lies outside the Int32 range.
            this.m_nMarketLot = Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nQL);
            this.m_nContractType = f_objTickerPlantMCXSETouchline.m_nContractType;
            this.m_nPrevATP = f_objTickerPlantMCXSETouchline.m_nPrevATP;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI;
            this.m_nPreviousOpenInterest = f_objTickerPlantMCXSETouchline.m_nPreviousOI;

            double lLast30MinValue = 0;
            double lLastOneHourValue = 0;
            double lLast30MinVol = 0;
            double lLastOneHourVol = 0;

            // Indicator records are handled as in the overload above, with the same zero skip and
            // -1 rewrite, but the value windows divide by 100 instead of 10000.
            for (int i = 0; i < f_objTickerPlantMCXSETouchline.m_nNoOfRecords; i++)
            {
                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == 0)
                {
                    continue;
                }

                if (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == -1)
                {
                    f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = 0;
                }

                double lIndicatorValue = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;

                switch (f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType)
                {
                    case 1:
                        lLast30MinVol = f_objTickerPlantMCXSETouchline.m_nTTQ - lIndicatorValue;
                        if (lLast30MinVol > 0)
                        {
                            this.m_nLast30MinVol = lLast30MinVol;
                        }
                        break;
                    case 2:
                        // E.g. TTQ 12000, ATP 15000 and baseline 142500000: 180000000 − 142500000
                        // = 37500000, divided by 100 gives 375000.
                        lLast30MinValue = (Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nTTQ) * Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nATP) - lIndicatorValue) / 100;
                        break;
                    case 3:
                        this.m_nLast30MinOI = this.m_nOpenInterest - lIndicatorValue;
                        break;
                    case 4:
                        lLastOneHourVol = f_objTickerPlantMCXSETouchline.m_nTTQ - lIndicatorValue;
                        if (lLastOneHourVol > 0)
                        {
                            this.m_nLastOneHourVol = lLastOneHourVol;
                        }
                        break;
                    case 5:
                        lLastOneHourValue = (Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nTTQ) * Convert.ToDouble(f_objTickerPlantMCXSETouchline.m_nATP) - lIndicatorValue) / 100;
                        break;
                    case 6:
                        this.m_nLastOneHourOI = this.m_nOpenInterest - lIndicatorValue;
                        break;
                }
            }

            int lTickSize = f_objTickerPlantMCXSETouchline.m_nTickSize;

            // An average is derived only from a positive window volume and value found in this
            // message; e.g. 375000 / 2500 = 150.
            if (lLast30MinVol > 0 && lLast30MinValue > 0)
            {
                this.m_nLast30MinATP = lLast30MinValue / this.m_nLast30MinVol;
                // Rounding here is to two decimals, so the snapping below counts the tick in
                // hundredths.
                double lATP = Convert.ToDouble(this.m_nLast30MinATP.ToString("0.00"));
                if (lATP != 0 && lTickSize != 0 && lTickSize != 1 && lTickSize <= 100)
                {
                    int lWholePart = Convert.ToInt32(lATP);
                    double lFraction = (lATP - lWholePart) * 100;
                    // E.g. ATP 150.37 with tick 5: fraction 37, 37 / 5 = 7.4 rounds to 7, 7 × 5 /
                    // 100 = 0.35, result 150.35.
                    lFraction = Math.Round(lFraction / lTickSize);
                    lFraction = lFraction * lTickSize / 100;
                    this.m_nLast30MinATP = lWholePart + lFraction;
                }
            }

            // The one-hour average follows the same two-decimal steps with the one-hour volume and
            // value.
            if (lLastOneHourVol > 0 && lLastOneHourValue > 0)
            {
                this.m_nLastOneHourATP = lLastOneHourValue / this.m_nLastOneHourVol;
                double lATP = Convert.ToDouble(this.m_nLastOneHourATP.ToString("0.00"));
                if (lATP != 0 && lTickSize != 0 && lTickSize != 1 && lTickSize <= 100)
                {
                    int lWholePart = Convert.ToInt32(lATP);
                    double lFraction = (lATP - lWholePart) * 100;
                    lFraction = Math.Round(lFraction / lTickSize);
                    lFraction = lFraction * lTickSize / 100;
                    this.m_nLastOneHourATP = lWholePart + lFraction;
                }
            }
        }
    }
}
