/*
 * Fills this market-watch record from one feed's touchline message, with one CopyFrom overload
 * each for NCDEX futures and options, NCDEX spot, COMEX and NYMEX. Each overload copies the
 * message header, prices and fixed-width byte fields into the instance fields and builds readable
 * symbol text in m_btSymbolInfo. The NCDEX overloads also turn the feed's price-unit text into a
 * normalised quotation unit. The futures-and-options overload also rescales the strike price and
 * works out moving averages and an RSI from the sums the message carries. The overloads share only
 * the instance fields, and a field an overload does not assign keeps its earlier value.
 */
using System;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Market Watch Data Info.
    /// </summary>
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Copy Ncdex Fao Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantNCDEXFAOTouchline">The f_obj ticker plant NCDEXFAO touchline.</param>
        public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
        {
            //Header
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader);
            // The OHLC prices come from the nested OHLC block. The strike price copied here is
            // still raw and is rescaled further down. The market lot set below is replaced by the
            // minimum lot quantity when both unit strings are present.
            m_btCommodityStatus = f_objTickerPlantNCDEXFAOTouchline.m_btCommodityStatus;
            m_btMarketType = f_objTickerPlantNCDEXFAOTouchline.m_btMarketType;
            m_nCloseRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice;
            m_nContractExpiry = f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantNCDEXFAOTouchline.m_nFTCode;
            m_nHighRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
            m_nLastTradeRate = f_objTickerPlantNCDEXFAOTouchline.m_nLastTradedPrice;
            m_nLowRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
            m_nOpenRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice;
            m_nPreviousCloseRate = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousClosingPrice;
            m_nStrikePrice = f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice;
            m_nTradedVolume = f_objTickerPlantNCDEXFAOTouchline.m_nTotalTradedQty;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantNCDEXFAOTouchline.m_nIdentifierOfUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantNCDEXFAOTouchline.m_nInstrumentIdentifier;

            m_nMarketLot = f_objTickerPlantNCDEXFAOTouchline.m_nMarketLot;
            //Best Buy Sell
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderQty;
            // Only slot 0 of m_objBestBuySell is written, because this message has a single best
            // buy/sell block.
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice;

            //Scalar Fields
            Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            // Fixed copy lengths are 11 bytes for the symbol, 3 for the option type and 7 for the
            // instrument. Source and destination arrays must each hold at least that many bytes,
            // or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNCDEXFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);

            // The 52-week extremes are set through properties rather than directly on fields.
            Week52HighPrice = f_objTickerPlantNCDEXFAOTouchline.m_nWeeek52HighPrice;
            Week52LowPrice = f_objTickerPlantNCDEXFAOTouchline.m_nWeeek52LowPrice;

            // The previous-session figures and the issue dates are copied unchanged for use
            // elsewhere.
            m_nPrevLow = f_objTickerPlantNCDEXFAOTouchline.m_nPrevLow;
            m_nPrevHigh = f_objTickerPlantNCDEXFAOTouchline.m_nPrevHigh;
            m_nPrevOpen = f_objTickerPlantNCDEXFAOTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantNCDEXFAOTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantNCDEXFAOTouchline.m_nPrevVolume;
            m_nPreviousOpenInterest = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousOI;
            m_nMaturityDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueMaturityDate;
            m_nIssueDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueStartDate;

            // The previous average traded price and the two-sessions-back close and open interest
            // are also passed through as they are.
            m_nPrevATP = f_objTickerPlantNCDEXFAOTouchline.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousToPreviousDayOI;

            // Expiry dates in this message are seconds counted from this reference time.
            DateTime l_objRefernceTime = new DateTime(1980, 01, 01);
            String l_strOptionType = "";
            String l_strStrikePrice = "";
            // An option type of "XX" is treated as absent, so it adds nothing to the symbol text.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType) != "XX")
            {
                l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btOptionType);
            }
            // A zero strike leaves both the field and its text empty-valued. Otherwise the raw
            // value is divided by 100 and rounded to two places: raw 150050 gives "1500.50", which
            // is parsed back into m_nStrikePrice.
            if (m_nStrikePrice != 0)
            {
                l_strStrikePrice = Math.Round((Double)(f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice / 100.00), 2).ToString("0.00");

                // From here on m_nStrikePrice holds the scaled value, not the raw one from the
                // message.
                m_nStrikePrice = Convert.ToDouble(l_strStrikePrice);
            }
            String l_objSymbolInfo = "";
            // With an empty symbol the text stays empty and m_btSymbolInfo becomes a zero-length
            // array.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol) != "")
            {
                if (f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate != 0)
                {
                    // The text is the symbol, the expiry as a two-digit day, three-letter month
                    // and four-digit year in upper case, then strike and option type. Each part is
                    // separated by one space, so an empty strike or option type still leaves its
                    // spaces.
                    l_objSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol) + " " + l_objRefernceTime.AddSeconds(f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePrice + " " + l_strOptionType;
                }
                else
                {
                    l_objSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btSymbol);
                }
            }
            // The array is replaced rather than written into, so its length always equals the text
            // length.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_objSymbolInfo);
            // Every overload sets the message type to 1.
            m_nMsgType = 1;

            string l_strPriceQuotationUnit = "";
            // The price unit and the quantity unit arrive as null-padded byte fields.
            string l_strPriceQuotationUnitTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btPriceUnit);
            string l_strQtyUnit = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXFAOTouchline.m_btQtyUnit);

            // The quantity unit is only a gate here: both strings must be non-empty before the
            // price unit is parsed, and only the text after the first separator is used.
            if (l_strPriceQuotationUnitTemp != "" && l_strQtyUnit != "")
            {
                string[] l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('/');
                // '/' is used as the separator when present; otherwise a backslash is tried.
                if (l_strPriceQuotationUnitTemp.Contains("/"))
                {
                    l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('/');
                }
                else if (l_strPriceQuotationUnitTemp.Contains("\\"))
                {
                    l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('\\');
                }
                // The part after the separator is scanned as a leading count followed by a unit
                // name.
                char[] l_objSz = l_objPriceUnit[1].ToCharArray();
                int i = 0;
                // When the first non-blank character lies strictly between 'A' and 'Z' or between
                // 'a' and 'z', there is no count. A count of 1 is prefixed: "Rs/QTL" gives "1
                // QTL", which later becomes "1 QUINTAL".
                if (((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) > ((char)'A')) && ((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) < ((char)'Z')) || (((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) > ((char)'a')) && ((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) < ((char)'z'))))
                    l_strPriceQuotationUnit = "1 " + l_objPriceUnit[1].ToUpper();
                else
                {
                    // The scan stops at the first non-digit, so i is the length of the leading
                    // count. For "10KGS", i is 2.
                    while ((i < l_objSz.Length) && (l_objSz[i] >= ((char)'0')) && (l_objSz[i] <= ((char)'9')))
                    {
                        ++i;
                    }
                    // A space is put between the count and the unit only when one is not already
                    // there: "10KGS" becomes "10 KGS", then "10 KG" below. "10 KGS", and a count
                    // alone such as "10", are kept as they are.
                    if ((i < l_objSz.Length) && (l_objSz[i] != ' '))
                    {
                        String l_strFirstValue = l_objPriceUnit[1].Substring(0, i);
                        l_strPriceQuotationUnit = l_strFirstValue + " " + l_objPriceUnit[1].Substring(i);
                        l_strPriceQuotationUnit = l_strPriceQuotationUnit.ToUpper();
                    }
                    else
                    {
                        l_strPriceQuotationUnit = l_objPriceUnit[1].ToUpper();
                    }
                }
                // Dots become spaces and trailing blanks are trimmed: "10 KGS." becomes "10 KGS",
                // then "10 KG".
                if (l_strPriceQuotationUnit.Contains("."))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace(".", " ").TrimEnd();
                }
                // The rewrites run in this order. "GMS" is turned into "GRMS" before the "GM" rule
                // runs, and "GRMS" contains no "GM", so the result is not rewritten twice. A bare
                // "1 GM" also ends as "1 GRMS".
                if (l_strPriceQuotationUnit.Contains("KGS"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("KGS", "KG");
                }
                if (l_strPriceQuotationUnit.Contains("GMS"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("GMS", "GRMS");
                }
                if (l_strPriceQuotationUnit.Contains("GM"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("GM", "GRMS");
                }
                if (l_strPriceQuotationUnit.Contains("QTL"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("QTL", "QUINTAL");
                }

                // The unit text is written from offset 0 into the existing quotation-unit buffer,
                // which must be at least as long as the text.
                byte[] l_Buffer = System.Text.Encoding.ASCII.GetBytes(l_strPriceQuotationUnit);
                Buffer.BlockCopy(l_Buffer, 0, m_btPriceQuotationUnit, 0, l_Buffer.Length);
                // The market lot is overwritten only on this path; without both unit strings the
                // value copied earlier stays.
                m_nMarketLot = f_objTickerPlantNCDEXFAOTouchline.m_nMinimumLotQuantity;
            }




            // Each average is worked out only when its sum, the close and the traded volume are
            // all non-zero; otherwise it is 0. The close is added to the N-day sum, and the total
            // is divided by 100 times (N+1).
            if (f_objTickerPlantNCDEXFAOTouchline.m_nSumOf19Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                // With a 19-day sum of 190000 and a close of 10000, the result is 200000 / 2000 =
                // 100.
                m_nSumOf19Days = ((Double)(((Double)f_objTickerPlantNCDEXFAOTouchline.m_nSumOf19Days + (Double)m_nCloseRate)) / 2000.00);
            }
            else
            {
                m_nSumOf19Days = 0;
            }
            // The 49-day sum plus the close is divided by 5000.
            if (f_objTickerPlantNCDEXFAOTouchline.m_nSumOf49Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf49Days = ((Double)(((Double)f_objTickerPlantNCDEXFAOTouchline.m_nSumOf49Days + (Double)m_nCloseRate)) / 5000.00);
            }
            else
            {
                m_nSumOf49Days = 0;
            }
            // The 99-day sum plus the close is divided by 10000.
            if (f_objTickerPlantNCDEXFAOTouchline.m_nSumOf99Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf99Days = ((Double)(((Double)f_objTickerPlantNCDEXFAOTouchline.m_nSumOf99Days + (Double)m_nCloseRate)) / 10000.00);
            }
            else
            {
                m_nSumOf99Days = 0;
            }
            // The 199-day sum plus the close is divided by 20000.
            if (f_objTickerPlantNCDEXFAOTouchline.m_nSumOf199Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf199Days = ((Double)(((Double)f_objTickerPlantNCDEXFAOTouchline.m_nSumOf199Days + (Double)m_nCloseRate)) / 20000.00);
            }
            else
            {
                m_nSumOf199Days = 0;
            }

            // The RSI needs a close, a previous close, both previous averages and the RSI13 sum to
            // be non-zero; otherwise it is 0.
            if (m_nCloseRate != 0 && m_nPreviousCloseRate != 0 && f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageGain != 0 && f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageLoss != 0 && f_objTickerPlantNCDEXFAOTouchline.m_nRSI13Sum != 0)
            {
                Double l_nGain = 0.00;
                Double l_nRSGain = 0.00;
                Double l_nLoss = 0.00;
                Double l_nAverageGain = 0.00;
                Double l_nAverageLoss = 0.00;
                Double l_nPeroid14 = 14.00;

                // Prices are divided by 100 before taking the difference. At most one of gain and
                // loss is non-zero, and both stay 0 when the close is unchanged.
                if (m_nCloseRate > m_nPreviousCloseRate)
                    l_nGain = (m_nCloseRate / 100) - (m_nPreviousCloseRate / 100);
                if (m_nCloseRate < m_nPreviousCloseRate)
                    l_nLoss = (m_nPreviousCloseRate / 100) - (m_nCloseRate / 100);
                // Each average is smoothed as (previous x 13 + today) / 14. A previous average
                // gain of 200 (2 after scaling) and a gain of 5 give 31/14, about 2.214.
                l_nAverageGain = ((f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageGain / 100) * 13 + l_nGain) / l_nPeroid14;
                l_nAverageLoss = ((f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageLoss / 100) * 13 + l_nLoss) / l_nPeroid14;

                // If the average loss is zero, RS stays 0, so the day's term 100 - 100/(1+RS) is
                // 0.
                if (l_nAverageLoss != 0)
                    l_nRSGain = l_nAverageGain / l_nAverageLoss;
                // The RSI13 sum is scaled by 10000 and added to the day's RSI, then divided by 14.
                // For example, with RS = 31/13 the day's RSI is about 70.45; an RSI13 sum of 80000
                // adds 8, giving (8 + 70.45) / 14, about 5.60.
                m_nRSI14 = ((f_objTickerPlantNCDEXFAOTouchline.m_nRSI13Sum / 10000) + (100 - (100 / (1 + l_nRSGain)))) / l_nPeroid14;
            }
            else
            {
                m_nRSI14 = 0;
            }
        }

        /// <summary>
        /// Copy Ncdex Spot Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantNCDEXSpotTouchline">The f_obj ticker plant NCDEX spot touchline.</param>
        public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            //Header
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader);
            // The spot message has no OHLC, strike or expiry fields, so those fields keep their
            // earlier values. The spot price is stored as the close rate.
            m_btMarketType = f_objTickerPlantNCDEXSpotTouchline.m_btMarketType;
            m_nCloseRate = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice;
            m_nFTCode = f_objTickerPlantNCDEXSpotTouchline.m_nFTCode;
            m_nPreviousCloseRate = f_objTickerPlantNCDEXSpotTouchline.m_nPreviousClosePrice;
            // The traded value field receives the message's close price.
            m_nTradedValue = f_objTickerPlantNCDEXSpotTouchline.m_nClosePrice;

            //Scalar Fields
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            // The first 11 symbol bytes are also written into m_btSymbolInfo, which must already
            // hold at least 11 bytes.
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, m_btSymbolInfo, 0, 11);
            // A zero timestamp leaves the last-traded-time field as it was.
            if (f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp != 0)
            {
                DateTime l_objRefernceTime = new DateTime(1980, 01, 01);
                // The timestamp is seconds from the reference time. It is turned into text with
                // DateTime.ToString() in the current culture's default format and upper-cased.
                byte[] l_Buffer = System.Text.Encoding.ASCII.GetBytes(l_objRefernceTime.AddSeconds(f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp).ToString().ToUpper());
                // The field is cleared and the time is copied over its start.
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(l_Buffer, 0, m_btLastTradedTime, 0, l_Buffer.Length);
            }
            // Every overload sets the message type to 1.
            m_nMsgType = 1;

            string l_strPriceQuotationUnit = "";
            // This is the same unit parsing and rewriting as in the futures-and-options overload,
            // except that the market lot is not changed here.
            string l_strPriceQuotationUnitTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXSpotTouchline.m_btPriceUnit);
            string l_strQtyUnit = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNCDEXSpotTouchline.m_btQtyUnit);

            if (l_strPriceQuotationUnitTemp != "" && l_strQtyUnit != "")
            {
                string[] l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('/');
                if (l_strPriceQuotationUnitTemp.Contains("/"))
                {
                    l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('/');
                }
                else if (l_strPriceQuotationUnitTemp.Contains("\\"))
                {
                    l_objPriceUnit = l_strPriceQuotationUnitTemp.Split('\\');
                }
                char[] l_objSz = l_objPriceUnit[1].ToCharArray();
                int i = 0;
                if (((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) > ((char)'A')) && ((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) < ((char)'Z')) || (((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) > ((char)'a')) && ((char)l_objPriceUnit[1].TrimStart().ToCharArray().GetValue(0) < ((char)'z'))))
                    l_strPriceQuotationUnit = "1 " + l_objPriceUnit[1].ToUpper();
                else
                {
                    while ((i < l_objSz.Length) && (l_objSz[i] >= ((char)'0')) && (l_objSz[i] <= ((char)'9')))
                    {
                        ++i;
                    }
                    if ((i < l_objSz.Length) && (l_objSz[i] != ' '))
                    {
                        String l_strFirstValue = l_objPriceUnit[1].Substring(0, i);
                        l_strPriceQuotationUnit = l_strFirstValue + " " + l_objPriceUnit[1].Substring(i);
                        l_strPriceQuotationUnit = l_strPriceQuotationUnit.ToUpper();
                    }
                    else
                    {
                        l_strPriceQuotationUnit = l_objPriceUnit[1].ToUpper();
                    }
                }
                if (l_strPriceQuotationUnit.Contains("."))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace(".", " ").TrimEnd();
                }
                if (l_strPriceQuotationUnit.Contains("KGS"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("KGS", "KG");
                }
                if (l_strPriceQuotationUnit.Contains("GMS"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("GMS", "GRMS");
                }
                if (l_strPriceQuotationUnit.Contains("GM"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("GM", "GRMS");
                }
                if (l_strPriceQuotationUnit.Contains("QTL"))
                {
                    l_strPriceQuotationUnit = l_strPriceQuotationUnit.Replace("QTL", "QUINTAL");
                }

                byte[] l_Buffer = System.Text.Encoding.ASCII.GetBytes(l_strPriceQuotationUnit);
                // The unit text is written from offset 0 into the existing quotation-unit buffer.
                Buffer.BlockCopy(l_Buffer, 0, m_btPriceQuotationUnit, 0, l_Buffer.Length);

            }
            // The 52-week and previous-session figures are copied after the unit handling and do
            // not depend on it.
            Week52HighPrice = f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52HighPrice;
            Week52LowPrice = f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52LowPrice;

            m_nPrevLow = f_objTickerPlantNCDEXSpotTouchline.m_nPrevLow;
            m_nPrevHigh = f_objTickerPlantNCDEXSpotTouchline.m_nPrevHigh;
            m_nPrevOpen = f_objTickerPlantNCDEXSpotTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantNCDEXSpotTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantNCDEXSpotTouchline.m_nPrevVolume;
            m_nPreviousOpenInterest = f_objTickerPlantNCDEXSpotTouchline.m_nPreviousOI;
        }
        /// <summary>
        /// Copy Comex Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantCOMEXTouchline">The f_obj ticker plant COMEX touchline.</param>
        public void CopyFrom(TickerPlant_COMEX.CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            //Header
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader);
            // COMEX symbols are copied with 21 bytes, not the 11 used by NCDEX, so both arrays
            // must hold at least 21 bytes.
            m_nFTCode = f_objTickerPlantCOMEXTouchline.m_nFTCode;
            //Scalar Fields
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            // OHLC values come from the nested COMEX OHLC block.
            m_nHighRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
            m_nOpenRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate;
            m_nCloseRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate;
            m_nOpenInterest = f_objTickerPlantCOMEXTouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objTickerPlantCOMEXTouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate;
            // The option type is a 3-byte copy, as in the NCDEX overload.
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantCOMEXTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume;
            m_nStrikePrice = f_objTickerPlantCOMEXTouchline.m_nStrikePrice;
            // The VWAP fills both the weighted-average and the average-traded-price fields.
            m_nWeightedAverage = f_objTickerPlantCOMEXTouchline.m_nVWAP;
            m_nAverageTradedPrice = f_objTickerPlantCOMEXTouchline.m_nVWAP;
            m_nPriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier;
            m_nPercentNetChange = f_objTickerPlantCOMEXTouchline.m_nPercentNetChange;
            m_nNetChange = f_objTickerPlantCOMEXTouchline.m_nNetChange;
            // Ten depth levels are copied one by one, so both the source and destination arrays
            // need at least 10 entries.
            for (int i = 0; i < 10; i++)
            {

                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder;
            }
            String l_strOptionType = "";
            String l_strSymbol = "";
            String l_strTemp = "";


            // The readable symbol is built from the exchange symbol with nulls stripped.
            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol);
            // The text after the first ':' is kept. With no colon, IndexOf gives -1 and the whole
            // string is kept. "X:AB\CD" ends as "AB CD" after the backslash replacement below.
            l_strSymbol = l_strSymbol.Substring(l_strSymbol.IndexOf(':') + 1);
            l_strSymbol = l_strSymbol.Replace("\\", " ");
            //Security type
            if (f_objTickerPlantCOMEXTouchline.m_nSessionIndicator == 1)
                l_strTemp = "RTH";
            else if (f_objTickerPlantCOMEXTouchline.m_nSessionIndicator == 2)
                l_strTemp = "ETH";
            // The session tag is "RTH" for indicator 1, "ETH" for 2 and empty otherwise. The text
            // joins symbol, exchange symbol and tag with single spaces.
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btSymbol) + " " + l_strSymbol + " " + l_strTemp;
            // m_btSymbolInfo is replaced by a new array sized to the text.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strOptionType);
            // The instrument is chosen from the exchange symbol's first letter: "F" gives FUTURE
            // and "O" gives OPTION. For any other first letter this overload leaves m_btInstrument
            // unchanged.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }
            // The numeric last-traded time is written as its decimal digits. The field is cleared
            // first so shorter text leaves no old bytes, and a zero time leaves the field
            // unchanged.
            if (f_objTickerPlantCOMEXTouchline.m_nLastTradedTime != 0)
            {
                byte[] l_Buffer = System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantCOMEXTouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(l_Buffer, 0, m_btLastTradedTime, 0, l_Buffer.Length);
            }
            // The raw exchange symbol is kept as a 21-byte copy beside the readable text.
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            // Precision, settlement and previous-session values are copied unchanged.
            m_nTPPrecision = f_objTickerPlantCOMEXTouchline.m_nTPPrecision;
            m_nSettlementDate = f_objTickerPlantCOMEXTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objTickerPlantCOMEXTouchline.m_nSettlementPrice;
            m_nPrevSettlementPrice = f_objTickerPlantCOMEXTouchline.m_nPrevSettlementPrice;
            m_nMsgType = 1;
            // The 52-week extremes and previous-session figures are copied last.
            Week52HighPrice = f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objTickerPlantCOMEXTouchline.m_nPrevOpenInterest;
            m_nPrevOpen = f_objTickerPlantCOMEXTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objTickerPlantCOMEXTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objTickerPlantCOMEXTouchline.m_nPreviousLowRate;
            m_nPrevVolume = f_objTickerPlantCOMEXTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevWAP = f_objTickerPlantCOMEXTouchline.m_nPrevWAP;
        }
        /// <summary>
        /// Copy Nymex Touchline.
        /// </summary>
        /// <param name="f_objTickerPlantNYMEXTouchline">The f_obj ticker plant NYMEX touchline.</param>
        public void CopyFrom(TickerPlant_NYMEX.CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            //Header
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader);
            // This mirrors the COMEX overload field for field, reading from the NYMEX message
            // types.
            m_nFTCode = f_objTickerPlantNYMEXTouchline.m_nFTCode;
            //Scalar Fields
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate;
            m_nOpenInterest = f_objTickerPlantNYMEXTouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objTickerPlantNYMEXTouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantNYMEXTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume;
            m_nStrikePrice = f_objTickerPlantNYMEXTouchline.m_nStrikePrice;

            // The VWAP fills both the weighted-average and the average-traded-price fields.
            m_nWeightedAverage = (f_objTickerPlantNYMEXTouchline.m_nVWAP);

            m_nAverageTradedPrice = (f_objTickerPlantNYMEXTouchline.m_nVWAP);
            m_nPriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier;
            m_nPercentNetChange = f_objTickerPlantNYMEXTouchline.m_nPercentNetChange;
            m_nNetChange = f_objTickerPlantNYMEXTouchline.m_nNetChange;
            // Ten depth levels are copied, so both arrays need at least 10 entries.
            for (int i = 0; i < 10; i++)
            {

                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].AskOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder;
                m_objInfofeedCOMEXNYMEXBestBidAsk[i].BidOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder;
            }
            String l_strOptionType = "";
            String l_strSymbol = "";
            String l_strTemp = "";

            // The text after the first ':' is kept, or the whole string when there is no colon,
            // with backslashes turned into spaces.
            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol);
            l_strSymbol = l_strSymbol.Substring(l_strSymbol.IndexOf(':') + 1);
            l_strSymbol = l_strSymbol.Replace("\\", " ");
            //Security type
            if (f_objTickerPlantNYMEXTouchline.m_nSessionIndicator == 1)
                l_strTemp = "RTH";
            else if (f_objTickerPlantNYMEXTouchline.m_nSessionIndicator == 2)
                l_strTemp = "ETH";
            // The session tag is "RTH" for indicator 1, "ETH" for 2 and empty otherwise.
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btSymbol) + " " + l_strSymbol + " " + l_strTemp;
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strOptionType);

            // A zero last-traded time leaves the field as it was. Otherwise the field is cleared
            // and the time's decimal digits are written over its start.
            if (f_objTickerPlantNYMEXTouchline.m_nLastTradedTime != 0)
            {
                byte[] l_Buffer = System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantNYMEXTouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(l_Buffer, 0, m_btLastTradedTime, 0, l_Buffer.Length);
            }

            // Unlike the COMEX overload, the instrument defaults to "FAO" here. The F/O test below
            // then replaces it with FUTURE or OPTION.
            m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FAO");
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            // The raw 21-byte exchange symbol is kept alongside the readable text.
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            m_nTPPrecision = f_objTickerPlantNYMEXTouchline.m_nTPPrecision;
            m_nSettlementDate = f_objTickerPlantNYMEXTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objTickerPlantNYMEXTouchline.m_nSettlementPrice;
            m_nPrevSettlementPrice = f_objTickerPlantNYMEXTouchline.m_nPrevSettlementPrice;
            // Every overload sets the message type to 1.
            m_nMsgType = 1;
            Week52HighPrice = f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objTickerPlantNYMEXTouchline.m_nPrevOpenInterest;
            m_nPrevOpen = f_objTickerPlantNYMEXTouchline.m_nPreviousOpenRate;
            m_nPrevHigh = f_objTickerPlantNYMEXTouchline.m_nPreviousHighRate;
            m_nPrevLow = f_objTickerPlantNYMEXTouchline.m_nPreviousLowRate;
            m_nPrevVolume = f_objTickerPlantNYMEXTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevWAP = f_objTickerPlantNYMEXTouchline.m_nPrevWAP;
        }
    }
}
