/*
 * Fills this market-depth record from three kinds of feed touchline: an ACE touchline, a CCIL
 * NDS-OM touchline and a CCIL call money touchline. Each CopyFrom overload writes scalar fields
 * straight across or through Convert, which throws OverflowException when a value does not fit the
 * target type. Fixed-length byte fields are moved with Buffer.BlockCopy, which needs the source
 * and destination arrays to exist and hold at least the stated count of bytes. Each overload also
 * builds a readable description in m_btSymbolInfo from trimmed text fields, and turns dates
 * counted in seconds from 1 Jan 1980 into ddMMMyyyy form. The overloads share no state beyond this
 * object's fields, so a field that one overload does not set keeps whatever an earlier call left
 * in it.
 */
using System.Text;
using TickerPlant_DerivativePricer;
using ZALVORIX;
using TickerPlant_Global;
using System.Windows.Forms;
using System.Web;
using System;
using System.Data;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_DGCX;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Copies an ACE touchline. The identifier, symbol and traded-time buffers move 31 bytes
        /// each and the option type moves 3, so m_btUniqueIdentifier, m_btSymbol and m_btOptionType
        /// must already hold at least that many bytes, or BlockCopy throws ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantACETouchline f_objLorvaDexACETouchline)
        {
            // A fresh 31-byte buffer is allocated on every call so that the traded-time BlockCopy
            // below always has a destination of the right size.
            m_btLastTradedTime = new byte[31];
            m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexACETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexACETouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexACETouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_objLorvaDexACETouchline.m_btACESymbol, 0, m_btSymbol, 0, 31);
            m_nContractExpiry = f_objLorvaDexACETouchline.m_nACEContractExpiry;
            m_nStrikePrice = f_objLorvaDexACETouchline.m_nACEStrikePrice;
            Buffer.BlockCopy(f_objLorvaDexACETouchline.m_btACEOptionType, 0, m_btOptionType, 0, 3);
            // The source multiplier is a power-of-ten exponent, not a factor. An exponent of 2
            // gives 1/100 = 0.01, an exponent of 0 gives 1, and a negative exponent gives a factor
            // above 1.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexACETouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = f_objLorvaDexACETouchline.m_nStrikePriceMultiplier;
            m_nLastTradeRate = f_objLorvaDexACETouchline.m_nACELastTradedRate;
            m_nLastTradeQuantity = f_objLorvaDexACETouchline.m_nACELastTradedVolume;
            Buffer.BlockCopy(f_objLorvaDexACETouchline.m_btACELastTradedTime, 0, m_btLastTradedTime, 0, 31);
            m_nVWAP = f_objLorvaDexACETouchline.m_nACEVWAP;
            // The ACE VWAP feeds both the VWAP field and the weighted-average field, so the two
            // always match after this copy.
            m_nWeightedAverage = f_objLorvaDexACETouchline.m_nACEVWAP;
            m_nTradedVolume = f_objLorvaDexACETouchline.m_nACETotalVolumeTraded;
            m_nOpenIntrest = f_objLorvaDexACETouchline.m_nACEOpenInterest;
            m_nTradedValue = f_objLorvaDexACETouchline.m_nACEValue;
            m_nHighRate = f_objLorvaDexACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
            m_nOpenRate = f_objLorvaDexACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate;
            m_nLowRate = f_objLorvaDexACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
            m_nCloseRate = f_objLorvaDexACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;
            // m_nValue and m_nTradedValue are both taken from the same ACE value field.
            m_nValue = f_objLorvaDexACETouchline.m_nACEValue;
            m_nHighestBidPrice = f_objLorvaDexACETouchline.m_nHighestBidPrice;
            m_nLowestAskPrice = f_objLorvaDexACETouchline.m_nLowestAskPrice;
            m_nHighLimitPrice = f_objLorvaDexACETouchline.m_nHighLimitPrice;
            m_nLowLimitPrice = f_objLorvaDexACETouchline.m_nLowLimitPrice;
            m_nPreviousCloseRate = f_objLorvaDexACETouchline.m_nACEPreviousCloseRate;
            m_nSettlementDate = f_objLorvaDexACETouchline.m_nSettlelementDate;
            m_nSettlementPrice = f_objLorvaDexACETouchline.m_nSettlelementPrice;
            m_nTotalBuyQty = f_objLorvaDexACETouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objLorvaDexACETouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objLorvaDexACETouchline.m_nNumberOfTrades;
            // Exactly five bid levels and then five ask levels are copied. The source and
            // destination arrays must each have at least five entries, or indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedACEBestBid[i].BestBidVolume = f_objLorvaDexACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidVolume;
                m_objInfoFeedACEBestBid[i].BestBidRate = f_objLorvaDexACETouchline.m_objTickerPlantACEBestBid[i].m_nBestBidRate;
            }
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedACEBestAsk[i].BestAskVolume = f_objLorvaDexACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskVolume;
                m_objInfoFeedACEBestAsk[i].BestAskRate = f_objLorvaDexACETouchline.m_objTickerPlantACEBestAsk[i].m_nBestAskRate;
            }
            m_n52WeekHighPrice = f_objLorvaDexACETouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objLorvaDexACETouchline.m_nWeek52LowPrice;
            m_nPrevOI = f_objLorvaDexACETouchline.m_nPreviousOI;
            m_nPrevHigh = f_objLorvaDexACETouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexACETouchline.m_nPrevLow;
            m_nPrevOpen = f_objLorvaDexACETouchline.m_nPrevOpen;
            m_nPrevValue = f_objLorvaDexACETouchline.m_nPrevValue;
            m_nPrevVolume = f_objLorvaDexACETouchline.m_nPrevVolume;
            m_nSettlementDate = f_objLorvaDexACETouchline.m_nSettlelementDate;
            m_nSettlementPrice = f_objLorvaDexACETouchline.m_nSettlelementPrice;
            // The base date is 1 Jan 1980, and the expiry is a count of seconds after it. For
            // example, 86400 seconds lands on the next day and formats as 02JAN1980. The month
            // abbreviation comes from the current culture before it is upper-cased.
            DateTime dteTempLastTradedTime = new DateTime(1980, 1, 1);
            string strSymboleInfo = "";
            // A zero expiry means the contract has no expiry, so the description is just the
            // trimmed symbol with no date suffix.
            if (f_objLorvaDexACETouchline.m_nACEContractExpiry != 0)
            {
                strSymboleInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexACETouchline.m_btACESymbol) + " " + dteTempLastTradedTime.AddSeconds(f_objLorvaDexACETouchline.m_nACEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            }
            else
            {
                strSymboleInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexACETouchline.m_btACESymbol);
            }
            // The previous description array is replaced with a new one sized to the string. ASCII
            // encoding turns any non-ASCII character into '?'.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymboleInfo);
        }
        /// <summary>
        /// Copies a CCIL NDS-OM touchline. Prices, rates and quantities that the display keeps as
        /// Int32 pass through Convert.ToInt32, which rounds fractional values to the nearest even
        /// integer and throws OverflowException outside the Int32 range.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSOMTouchline f_objLorvaDexCCILRBINDSOMTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader);
            m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice);
            m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice);
            m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice);
            m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice);
            m_nFTCode = f_objLorvaDexCCILRBINDSOMTouchline.m_nFTCode;
            // Array assignment copies the reference, so from here on this field and the source
            // share one array, and later changes to either are seen by both. The following
            // BlockCopy needs that array to hold at least 101 bytes. The same pattern repeats for
            // the other text fields below, with 21 or 5 bytes.
            m_btISIN = f_objLorvaDexCCILRBINDSOMTouchline.m_btISIN;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btISIN, 0, m_btISIN, 0, 101);
            m_btInstrumentShortDescription = f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0, m_btInstrumentShortDescription, 0, 21);
            m_btInstrument = f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrument;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrument, 0, m_btInstrument, 0, 5);
            m_btSettlementIndicator = f_objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            // A zero multiplier is replaced by 0.0001, so a raw price of 1234500 still scales to
            // 123.45. A non-zero value is taken as the factor itself, unlike the ACE overload,
            // which treats its multiplier as an exponent.
            if (f_objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier == 0d)
            {
                m_nPriceMultiplier = 0.0001d;
            }
            else
            {
                m_nPriceMultiplier = f_objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier;
            }
            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalBuyQuantity);
            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalSellQuantity);
            m_nLastTradePrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradePrice);
            m_nLastTradedYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradeYieldRate);
            m_nLastTradedQty = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradeQuantity);
            // This value is provisional; the total trade quantity overwrites it at the end of the
            // method.
            m_nTotalTradeQuantity = f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradeQuantity;
            m_nTotalTradedCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedCount;
            m_nTotalTradedValue = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedValue);
            m_nWeighttedAverageTradePrice = f_objLorvaDexCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice;
            m_nWeightedAvgYieldRate = f_objLorvaDexCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate;
            m_nLastTradedTimeStamp = f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradedTimeStamp;
            m_nTotalBuyCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalBuyCount;
            m_nTotalSellCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalSellCount;
            m_btMarketTypes_CCIL = f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketType;
            m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousClosePrice);
            // The total yield fields take only the top (index 0) level of each best-five side.
            m_nTotalSellYieldRate = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellYieldRate;
            m_nTotalBuyYieldRate = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyYieldRate;
            // Net change uses the raw source prices and the source multiplier rather than the
            // defaulted m_nPriceMultiplier, so a zero source multiplier gives a net change of 0.
            // Example: last 1005000 and previous close 1000000 with multiplier 0.0001 give (5000)
            // * 0.0001 = 0.5.
            m_nCCILNetChange = (f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradePrice - f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousClosePrice) * f_objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketType, 0, m_btMarketTypes_CCIL, 0, 5);
            m_btBookIndicator = f_objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            m_btMarketWatchType = f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketWatchType;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketWatchType, 0, m_btMarketWatchType, 0, 5);
            m_btInstrumentIssueFlag = f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentIssueFlag;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentIssueFlag, 0, m_btInstrumentIssueFlag, 0, 5);
            m_nTradeSeqNo = f_objLorvaDexCCILRBINDSOMTouchline.m_nTradeSeqNumber;
            m_nPreviousCloseYieldRate = f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate;
            m_btSymbolType = f_objLorvaDexCCILRBINDSOMTouchline.m_btSymbolType;
            m_nMaturityDate = f_objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate;
            m_nTradedVolume_CCIL = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradeQuantity;
            m_btBuySellIndicator = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator, 0, m_btBuySellIndicator, 0, 5);
            m_btMBPType = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType;
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType, 0, m_btMBPType, 0, 5);
            m_nPriceQNo = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber;
            string strInstrumentShortDescription = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription);
            m_nLastTradeRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradePrice);
            // Every NDS-OM record carries this fixed segment label in its description.
            string strSymbol = "NDSOM";
            // The symbol-type text acts as a when-issued flag. Only the exact string "Y" counts,
            // and it adds a Y after the short description in both the description and the symbol.
            string strWhenIssued = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btSymbolType);
            string strInstruments = "";
            string strSymbolInfo = "";
            // The description is built only when there is a maturity date. Otherwise strSymbolInfo
            // stays empty, and the guard further down leaves the existing m_btSymbolInfo
            // untouched.
            if (f_objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate != 0)
            {
                // Both day and month are 1, so parsing gives 1 Jan 1980 whichever day/month order
                // the current culture uses.
                DateTime dteMaturityDate = Convert.ToDateTime("01/01/1980");
                // This reads m_nMaturityDate, which was already copied from the same source field
                // above, so it must stay after that assignment.
                dteMaturityDate = dteMaturityDate.AddSeconds(m_nMaturityDate);
                string strMaturityDate = dteMaturityDate.Date.ToString("ddMMMyyyy").ToUpper();
                // Only the first two characters of the instrument are kept. Substring throws
                // ArgumentOutOfRangeException if the trimmed text is shorter than two characters,
                // and the same holds for the settlement indicator below.
                strInstruments = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrument).Substring(0, 2);
                string strMarketType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketType);
                string strBookIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator);
                string strSettlementIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator).Substring(0, 2);
                // Only T1 and T2 are mapped, to T+1 and T+2. Any other two-character code becomes
                // blank, so the description then ends with a trailing space.
                if (strSettlementIndicator == "T1")
                {
                    strSettlementIndicator = "T+1";
                }
                else if (strSettlementIndicator == "T2")
                {
                    strSettlementIndicator = "T+2";
                }
                else
                {
                    strSettlementIndicator = "";
                }
                // Example: description XYZ, when-issued, instrument GS and settlement T1 give
                // "XYZY NDSOM GS <maturity> <market> <book> T+1".
                if (strWhenIssued == "Y")
                {
                    strSymbolInfo = strInstrumentShortDescription + "Y " + strSymbol + " " + strInstruments + " " + strMaturityDate + " " + strMarketType + " " + strBookIndicator + " " + strSettlementIndicator;
                }
                else
                {
                    strSymbolInfo = strInstrumentShortDescription + " " + strSymbol + " " + strInstruments + " " + strMaturityDate + " " + strMarketType + " " + strBookIndicator + " " + strSettlementIndicator;
                }
            }
            // An empty string means no description was built, so the previous bytes are kept
            // rather than cleared.
            if (strSymbolInfo != "" && strSymbolInfo != null)
            {
                m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            }
            // m_btSymbol is replaced by a new array sized to the text, unlike the ACE overload,
            // which copies 31 bytes into the existing buffer.
            if (strWhenIssued == "Y")
            {
                m_btSymbol = Encoding.ASCII.GetBytes(strInstrumentShortDescription + "Y");
            }
            else
            {
                m_btSymbol = Encoding.ASCII.GetBytes(strInstrumentShortDescription);
            }
            // Five levels are copied on each side. Quantities are stored as double, while prices
            // and yields are converted to Int32 with the same rounding and overflow rules as
            // above.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyQuantity);
                m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyPrice);
                m_objBestBuySell[i].m_nBuyYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyYieldRate);
                m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellQuantity);
                m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellPrice);
                m_objBestBuySell[i].m_nSellYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellYieldRate);
            }
            // Both CCIL overloads set the message type to 1.
            m_nMsgType = 1;
            m_nTradedValue = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedValue);
            // This overwrites the last-trade quantity stored earlier, so after the copy this field
            // holds the total traded quantity.
            m_nTotalTradeQuantity = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradeQuantity;

        }
        /// <summary>
        /// Copies a CCIL call money touchline. The borrow side is written into the buy fields and
        /// the lend side into the sell fields, so code that reads buy and sell fields works
        /// unchanged for this segment.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objLorvaDexCCILRBINDSCALLMONEYTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader);
            m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate);
            m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate);
            m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate);
            m_nFTCode = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nFTCode;
            m_nMaturityDate = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nMaturityDate;
            m_nSettlementDate = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nSettlementDate;
            // The identity, instrument-indicator, deal-indicator and settlement-indicator buffers
            // receive 21, 5, 6 and 5 bytes. Each destination must already hold at least that many
            // bytes.
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, m_btInstrumentIdentity, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, m_btInstrumentIndicator, 0, 5);
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btDealIndicator, 0, m_btDealIndicator, 0, 6);
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            // Unlike the NDS-OM overload, a zero multiplier is not defaulted here and passes
            // through as 0.
            m_nPriceMultiplier = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier;
            m_nLastTradedQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity);
            m_nTotalTradeQuantity = Convert.ToDouble(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity);
            m_nTotalTradedCount = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount);
            // A single weighted-average rate fills both the yield field and the price field.
            m_nWeightedAvgYieldRate = Convert.ToInt64(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate);
            m_nWeighttedAverageTradePrice = Convert.ToInt64(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate);
            // The OHLC close rate serves as both the last trade price and the close rate.
            m_nLastTradePrice = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate;
            // Borrow and lend quantities are written into both the count fields and the quantity
            // fields, so the counts here hold quantities, not numbers of orders.
            m_nTotalBuyCount = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity);
            m_nTotalSellCount = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity);
            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity);
            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity);
            m_nContractSeqNumber = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber;
            m_nDealSeqNumber = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber;
            m_nTotalBorrowQuantity = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity;
            m_nTotalLendQuantity = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity;
            m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate);
            m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            m_nTradedVolume_CCIL = f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity;
            m_nMsgType = 1;
            string strSymbol = "NDS CALL MONEY";
            // Substring(0, 2) throws ArgumentOutOfRangeException if the trimmed indicator is
            // shorter than two characters.
            string strSettleIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator).Substring(0, 2);
            string strSymbolInfo;
            string strInstrumentIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator);
            string strInstrumentIdentity = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity);
            // T0 and T1 are expanded to T+0 and T+1. Any other code is kept as its two characters,
            // unlike the NDS-OM overload, which blanks unknown codes.
            if (strSettleIndicator == "T0")
            {
                strSettleIndicator = "T+0";
            }
            else if (strSettleIndicator == "T1")
            {
                strSettleIndicator = "T+1";
            }
            // The description is always rebuilt here. Example: identity ABC, indicator XY and T1
            // give "ABC NDS CALL MONEY XY T+1".
            strSymbolInfo = strInstrumentIdentity + " " + strSymbol + " " + strInstrumentIndicator + " " + strSettleIndicator;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);

            // The symbol is the fixed segment label, so every call money record has the same
            // symbol bytes, and only the description tells instruments apart.
            m_btSymbol = Encoding.ASCII.GetBytes(strSymbol);
            m_btInstrument = Encoding.ASCII.GetBytes(strInstrumentIndicator);
            m_nRateSerialNumber = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber);
            // Five bytes of the borrow/lend indicator are copied into the existing destination
            // buffer.
            Buffer.BlockCopy(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, m_btBorrowLendIndicator, 0, 5);
            // Each of the five levels stores its borrow rate as both buy rate and buy yield, and
            // its lend rate as both sell rate and sell yield.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowQuantity);
                m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowRate);
                m_objBestBuySell[i].m_nBuyYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowRate);
                m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendQuantity);
                m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendRate);
                m_objBestBuySell[i].m_nSellYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendRate);
            }

        }
    }
}
