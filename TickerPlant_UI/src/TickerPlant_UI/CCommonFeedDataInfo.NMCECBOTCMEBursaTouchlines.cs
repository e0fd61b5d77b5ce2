/*
 * Converts touchline snapshots from four exchange feeds into this class's shared quote fields,
 * with one CopyFrom overload per feed type. Each overload first copies the message header. It then
 * moves rates, quantities and the top level of the best buy/sell book, sets a price-scale factor,
 * and builds ASCII bytes for the symbol text, the instrument kind and, where present, the last
 * traded time. The CBOT and CME overloads work out net change from close and previous close, while
 * the Bursa overload stores the values the feed sends. Fields an overload does not write keep
 * their earlier values, so a reused instance can carry data from a previous message.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_DerivativePricer;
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
using ZALVORIX;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        /// <summary>
        /// Fills the shared fields from an NMCE touchline. There is no bid/ask depth beyond the
        /// first level, and the instrument label is always set to the fixed FUTCOM text. The symbol
        /// text is built from the raw symbol plus a formatted expiry date. Fixed byte counts are
        /// used for the buffer copies, so the source and destination arrays must each be at least
        /// that long or Buffer.BlockCopy throws ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline )
        {
            // The header is copied first so the rest of the quote is tied to this message's header
            // data.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader);
            m_nLifeTimeHighPrice = f_objTickerPlantNMCETouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNMCETouchline.m_nLifeTimeLowPrice;
            // Only slot 0 of the best buy/sell array is written; deeper levels stay as they were.
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantNMCETouchline.m_nBuyPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantNMCETouchline.m_nBuyQty;
            m_nContractExpiry = f_objTickerPlantNMCETouchline.m_nContractExpiry;
            m_nFTCode = f_objTickerPlantNMCETouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier;
            // Last traded rate is taken from the OHLC close rather than from a separate trade
            // field, so it always equals m_nCloseRate set further down.
            m_nLastTradeRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate;
            m_nLastTradedQty = f_objTickerPlantNMCETouchline.m_nLastTradedQty;
            // The scale factor is fixed here, whereas the other feeds compute it as 1 /
            // 10^exponent; 0.01 matches an exponent of 2.
            m_nPriceMultiplier = 0.01; 
            m_nOpenInterest = f_objTickerPlantNMCETouchline.m_nOpenInterest;
            // Convert.ToInt64 narrows the previous close to a 64-bit integer; a value outside that
            // range raises OverflowException.
            m_nPreviousCloseRate = Convert.ToInt64(f_objTickerPlantNMCETouchline.m_nPreviousClosePrice);  
            // The same previous-day open interest fills both m_nPreviousOpenInterest and
            // m_nPrevOI, so the two fields stay equal for this feed.
            m_nPreviousOpenInterest = f_objTickerPlantNMCETouchline.m_nPreviousDayOpenInterest;
            m_nPrevOI = f_objTickerPlantNMCETouchline.m_nPreviousDayOpenInterest;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantNMCETouchline.m_nSellPrice;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantNMCETouchline.m_nSellQty;
            m_nStrikePrice = f_objTickerPlantNMCETouchline.m_nStrikePrice;
            m_nTotalTradeQuantity = f_objTickerPlantNMCETouchline.m_nTotalQtyTraded;
            // Convert.ToInt32 throws OverflowException if the total quantity exceeds
            // 2,147,483,647. The unconverted value is also kept in m_nTotalTradeQuantity.
            m_nTradedVolume =Convert.ToInt32( f_objTickerPlantNMCETouchline.m_nTotalQtyTraded);
            // Traded value is written to both m_nTotalTradedValue and m_nTotalTurnover as a
            // double.
            m_nTotalTradedValue = Convert.ToDouble(f_objTickerPlantNMCETouchline.m_nTotalTradedValue);  
            m_nTotalTurnover = Convert.ToDouble(f_objTickerPlantNMCETouchline.m_nTotalTradedValue);
            m_nCloseRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate;
            m_nOpenRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nLowRate;
            // The copy lengths of 3, 11, 21 and 11 bytes set how much of each fixed-width text
            // field carries over. Any bytes past those counts in the destination keep their
            // earlier contents.
            Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btOptionType, 0, m_btOptionType, 0,3);
            Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btPriceQuotationUnit, 0, m_btPriceQuotationUnit, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btTradingUnit, 0, m_btTradingUnit, 0, 11);
            m_btMarketType = f_objTickerPlantNMCETouchline.m_btMarketType;
            // Trailing null characters are removed so that padding does not end up inside the
            // composed display string.
            string strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNMCETouchline.m_btSymbol);
            string strExchangeSymbol = "";
            string strExpiryDate = "";
            // Expiry is stored as seconds counted from 1980-01-01. For example, 86400 seconds
            // gives 02 January 1980, which is formatted as 02JAN1980.
            DateTime objDateTime2 = Convert.ToDateTime("1980-01-01");
            // The ddMMMyyyy format uses the current culture's month abbreviation, and ToUpper
            // makes the whole date uppercase.
            strExpiryDate = objDateTime2.AddSeconds(f_objTickerPlantNMCETouchline.m_nContractExpiry).ToString("ddMMMyyyy").ToUpper();
            // Symbol and expiry are joined with a single space; for example, a symbol ABC expiring
            // as above becomes "ABC 02JAN1980".
            strExchangeSymbol = strSymbolInfo + " " + (strExpiryDate);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol);
            m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
            // Every overload here sets message type 1, marking the data as touchline content
            // regardless of which feed it came from.
            m_nContractType = f_objTickerPlantNMCETouchline.m_nContractType;
             m_nMsgType = 1;
        }

        /// <summary>
        /// Fills the shared fields from a CBOT touchline. It sets net change, scale factors and
        /// session-tagged symbol text, and records week, month, 52-week and lifetime statistics
        /// along with previous-day values. The numeric m_nLastTradedTime field is not written here;
        /// only its text form is set.
        /// </summary>
        public void CopyFrom(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantCBOTTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);

            m_nOpenRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate;
            m_nOpenInterest = f_objTickerPlantCBOTTouchline.m_nOpenInterest;
            // As with NMCE, the last traded rate mirrors the OHLC close.
            m_nLastTradeRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate;
            m_nLastTradedQty = f_objTickerPlantCBOTTouchline.m_nLastTradedVolume;
            m_nContractExpiry = f_objTickerPlantCBOTTouchline.m_nContractExpiry;
            m_nTradedVolume =f_objTickerPlantCBOTTouchline.m_nTotalVolumeTraded;
            m_nStrikePrice = f_objTickerPlantCBOTTouchline.m_nStrikePrice;
            m_nAverageTradedPrice = f_objTickerPlantCBOTTouchline.m_nVWAP;
            // The feed sends a decimal exponent and the field stores its reciprocal power of ten:
            // an exponent of 2 gives 0.01 and 0 gives 1. The strike price scale on the next line
            // is derived the same way.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantCBOTTouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantCBOTTouchline.m_nStrikePriceMultiplier);
            // Net change is close minus previous close; for example, a close of 10500 against
            // 10000 gives 500.
            m_nNetChange = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate - f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate;
            // The ratio is computed only when previous close is nonzero, which avoids division by
            // zero; otherwise m_nPercentNetChange keeps its earlier value.
            if (f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate != 0)
            {
                // The result is the change divided by previous close with no factor of 100, so it
                // is a fraction rather than a percentage.
                m_nPercentNetChange = (f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate - f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate) / f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate;
            }
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantCBOTTouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantCBOTTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantCBOTTouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantCBOTTouchline.m_nAskRate;
            m_nContractExpiry = f_objTickerPlantCBOTTouchline.m_nContractExpiry;
            DateTime objDateTime = Convert.ToDateTime("1980-01-01");

            string strLDMS = "";
            string strExchangeSymbol = "";
            string strSymbolInfo = "";
            string strLastTradedTime="";
            strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTTouchline.m_btExchangeSymbol );
            // Everything up to and including the first colon is dropped. If there is no colon,
            // IndexOf returns -1 and the whole string is kept. Backslashes are then turned into
            // spaces, so "X:AB\CD" becomes "AB CD".
            strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.IndexOf(':') + 1);
            strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
  
           strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTTouchline.m_btSymbol );
            // The session indicator picks a suffix: 1 gives RTH, 2 gives ETH and 0 gives COMP. Any
            // other value leaves the suffix empty, so the composed string ends in a trailing
            // space.
            if(f_objTickerPlantCBOTTouchline.m_nSessionIndicator == 1)
            {
                strLastTradedTime ="RTH";
            }
            else if(f_objTickerPlantCBOTTouchline.m_nSessionIndicator == 2)
            {
                 strLastTradedTime ="ETH";
            }
            else if(f_objTickerPlantCBOTTouchline.m_nSessionIndicator == 0)
            {
                strLastTradedTime ="COMP";
            }

            // The display text is the symbol, the cleaned exchange symbol and the session suffix,
            // each separated by a space.
            strLDMS = strSymbolInfo + " " + strExchangeSymbol + " " + (strLastTradedTime);
           
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strLDMS);
               
           
            // A zero time means no last trade time is present, so in that case m_btLastTradedTime
            // keeps its earlier contents.
            if(f_objTickerPlantCBOTTouchline.m_nLastTradedTime!=0)
            {
             
                byte []bTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantCBOTTouchline.m_nLastTradedTime.ToString().ToUpper());
                // The array is one byte longer than the digits. Since new arrays are zero-filled,
                // the extra byte is a terminating null after the decimal text of the time value.
                m_btLastTradedTime= new byte [bTradedTime.Length+1];
                Buffer.BlockCopy(bTradedTime,0,m_btLastTradedTime,0,bTradedTime.Length);
            }

            // The instrument kind is read from the first character of the raw exchange symbol,
            // before the colon prefix is removed: F gives FUTURE and O gives OPTION. Any other
            // first character leaves m_btInstrument unchanged.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTTouchline.m_btExchangeSymbol ).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTTouchline.m_btExchangeSymbol ).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }
          

            // Unlike the local cleaned string, the stored exchange symbol is the raw 21-byte
            // field, with its prefix and backslashes intact.
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btExchangeSymbol,0,m_btExchangeSymbol,0,21);
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btOptionType,0,m_btOptionType,0,3);
            m_nMsgType = 1;
            // From here on the feed's settlement, previous-day, weekly, monthly, 52-week and
            // lifetime figures are copied one to one with no conversion.
            m_nSettlementPrice = f_objTickerPlantCBOTTouchline.m_nSettlementPrice;
            m_nSettlementDate = f_objTickerPlantCBOTTouchline.m_nSettlementDate;
            m_nPrevATP = f_objTickerPlantCBOTTouchline.m_nPrevATP; 
            m_nPrevWAP = f_objTickerPlantCBOTTouchline.m_nPrevWAP; 
            m_nPrevSettlementPrice = f_objTickerPlantCBOTTouchline.m_nPrevSettlementPrice;   
            m_nPrevLTP = f_objTickerPlantCBOTTouchline.m_nPrevLTP;    
            m_nPrevNoOfTrades = f_objTickerPlantCBOTTouchline.m_nPrevNoOfTrades;   
            m_nPrevTotalVolumeTraded = f_objTickerPlantCBOTTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objTickerPlantCBOTTouchline.m_nPrevTotalTradeValue; 
            m_nWeekTotalTradedQty = f_objTickerPlantCBOTTouchline.m_nWeekTotalTradedQty;   
            m_nWeekTotalTradeValue = f_objTickerPlantCBOTTouchline.m_nWeekTotalTradeValue;   
            m_nPrevOI = f_objTickerPlantCBOTTouchline.m_nPrevOpenInterest;              
            m_nPrevOpenPrice = f_objTickerPlantCBOTTouchline.m_nPreviousOpenRate;
            m_nPrevHighPrice = f_objTickerPlantCBOTTouchline.m_nPreviousHighRate;
            m_nPrevLowPrice = f_objTickerPlantCBOTTouchline.m_nPreviousLowRate; 
            m_nWeekClosePrice = f_objTickerPlantCBOTTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCBOTTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCBOTTouchline.m_nWeekLowPrice;  
            m_nMonthHighPrice= f_objTickerPlantCBOTTouchline.m_nMonthHighPrice; 
            m_nMonthLowPrice= f_objTickerPlantCBOTTouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice =f_objTickerPlantCBOTTouchline.m_nWeek52HighPrice ;
            m_nWeek52LowPrice= f_objTickerPlantCBOTTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantCBOTTouchline.m_nLifeTimeHighPrice; 
            m_nLifeTimeLowPrice = f_objTickerPlantCBOTTouchline.m_nLifeTimeLowPrice;
        }

        /// <summary>
        /// Fills the shared fields from a CME touchline. It follows the CBOT overload's
        /// calculations, except that the symbol text comes straight from the feed's description
        /// field instead of a composed string, and the numeric last traded time is stored as well
        /// as its text form. VWAP fills both m_nWeightedAverage and m_nAverageTradedPrice. No
        /// settlement price or date is copied here.
        /// </summary>
        public void CopyFrom(CTickerPlantCMETouchline f_objTickerPlantCMETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantCMETouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);

            m_nOpenRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate;
            m_nOpenInterest = f_objTickerPlantCMETouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objTickerPlantCMETouchline.m_nPreviousCloseRate;
            m_nContractExpiry = f_objTickerPlantCMETouchline.m_nContractExpiry;
            m_nTradedVolume = f_objTickerPlantCMETouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objTickerPlantCMETouchline.m_nLastTradedVolume;
            m_nLastTradedTime = f_objTickerPlantCMETouchline.m_nLastTradedTime;
            m_nStrikePrice = f_objTickerPlantCMETouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantCMETouchline.m_nVWAP;
            // Scale factors are reciprocal powers of ten of the feed's exponents, as in the CBOT
            // overload.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantCMETouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantCMETouchline.m_nStrikePriceMultiplier);
            m_nNetChange = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate - f_objTickerPlantCMETouchline.m_nPreviousCloseRate;
            // The guard for previous close works as in the CBOT overload, but here the ratio goes
            // into m_nPercentageChange, a different field from the one CBOT fills.
            if (f_objTickerPlantCMETouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = (f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate - f_objTickerPlantCMETouchline.m_nPreviousCloseRate) / f_objTickerPlantCMETouchline.m_nPreviousCloseRate;
            }
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantCMETouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantCMETouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantCMETouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantCMETouchline.m_nAskRate;
            m_nAverageTradedPrice = f_objTickerPlantCMETouchline.m_nVWAP;

            DateTime objDateTime = Convert.ToDateTime("1980-01-01");

            string strExchangeSymbol = "";
            strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMETouchline.m_btExchangeSymbol);
            // The colon prefix is stripped and backslashes become spaces, but the result is not
            // stored anywhere in this overload. The symbol text comes from the description on the
            // next lines instead.
            strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.IndexOf(':') + 1);
            strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");

            string strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMETouchline.m_btSymbolDescription);
            // The description, with trailing nulls removed, becomes the symbol text exactly as
            // sent.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolDescription);


            if (f_objTickerPlantCMETouchline.m_nLastTradedTime != 0)
            {

                byte[] bTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantCMETouchline.m_nLastTradedTime.ToString().ToUpper());
                // The time text gets one extra zero byte at the end, as in the CBOT overload.
                m_btLastTradedTime = new byte[bTradedTime.Length + 1];
                Buffer.BlockCopy(bTradedTime, 0, m_btLastTradedTime, 0, bTradedTime.Length);
            }

            // F gives FUTURE and O gives OPTION, judged on the raw exchange symbol; with any other
            // first character the previous instrument label stays.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMETouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMETouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("OPTION");
            }

            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nMsgType = 1;
            // Previous-day, weekly, monthly, 52-week and lifetime values are copied as sent.
            m_nPrevATP = f_objTickerPlantCMETouchline.m_nPrevATP; 
            m_nPrevWAP = f_objTickerPlantCMETouchline.m_nPrevWAP; 
            m_nPrevSettlementPrice = f_objTickerPlantCMETouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objTickerPlantCMETouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objTickerPlantCMETouchline.m_nPrevNoOfTrades;
            m_nPrevTotalVolumeTraded = f_objTickerPlantCMETouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objTickerPlantCMETouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantCMETouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantCMETouchline.m_nWeekTotalTradeValue;
            m_nPrevOI = f_objTickerPlantCMETouchline.m_nPrevOpenInterest;
            m_nPrevOpenPrice = f_objTickerPlantCMETouchline.m_nPreviousOpenRate;
            m_nPrevHighPrice = f_objTickerPlantCMETouchline.m_nPreviousHighRate;
            m_nPrevLowPrice = f_objTickerPlantCMETouchline.m_nPreviousLowRate; 
            m_nWeekClosePrice = f_objTickerPlantCMETouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCMETouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCMETouchline.m_nWeekLowPrice; 
            m_nMonthHighPrice= f_objTickerPlantCMETouchline.m_nMonthHighPrice;
            m_nMonthLowPrice= f_objTickerPlantCMETouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice= f_objTickerPlantCMETouchline.m_nWeek52HighPrice; 
            m_nWeek52LowPrice = f_objTickerPlantCMETouchline.m_nWeek52LowPrice; 
            m_nLifeTimeHighPrice = f_objTickerPlantCMETouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCMETouchline.m_nLifeTimeLowPrice;
        }

        /// <summary>
        /// Fills the shared fields from a Bursa Malaysia touchline. Its layout matches the CME
        /// overload, except that net change and percentage change are taken from the feed rather
        /// than computed, and S marks a spread instead of O marking an option. It also copies
        /// settlement date and price.
        /// </summary>
        public void CopyFrom(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBURSAMALAYSIATouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate;
            m_nOpenInterest = f_objTickerPlantBURSAMALAYSIATouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate;
            m_nPreviousCloseRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousCloseRate;
            m_nContractExpiry = f_objTickerPlantBURSAMALAYSIATouchline.m_nContractExpiry;
            m_nTradedVolume = f_objTickerPlantBURSAMALAYSIATouchline.m_nTotalVolumeTraded;
            m_nLastTradedQty = f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedVolume;
            m_nLastTradedTime = f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedTime;
            m_nStrikePrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantBURSAMALAYSIATouchline.m_nVWAP;
            // Each exponent becomes a scale factor of 1 / 10^exponent; an exponent of 3 gives
            // 0.001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantBURSAMALAYSIATouchline.m_nPriceMultiplier);
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePriceMultiplier);
            // Both change values come from the message itself, so no previous-close guard is
            // needed and nothing is recomputed from the close.
            m_nPercentageChange = f_objTickerPlantBURSAMALAYSIATouchline.m_nPercentNetChange;
            m_nNetChange = f_objTickerPlantBURSAMALAYSIATouchline.m_nNetChange;

            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantBURSAMALAYSIATouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantBURSAMALAYSIATouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nAskRate;
            // VWAP is stored twice, here and in m_nWeightedAverage, so both fields hold the same
            // value.
            m_nAverageTradedPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nVWAP;
            DateTime objDateTime = Convert.ToDateTime("1980-01-01");

            string strExchangeSymbol = "";
            strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol);
            // As in the CME overload, this cleaned string is not stored; the symbol text on the
            // next lines comes from the description.
            strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.IndexOf(':') + 1);
            strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");

            string strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALAYSIATouchline.m_btSymbolDescription);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolDescription);

            if (f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedTime != 0)
            {

                byte[] bTradedTime = System.Text.Encoding.ASCII.GetBytes(f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedTime.ToString().ToUpper());
                // The trailing zero byte works as in the other overloads; when the time is zero
                // the earlier bytes are kept.
                m_btLastTradedTime = new byte[bTradedTime.Length + 1];
                Buffer.BlockCopy(bTradedTime, 0, m_btLastTradedTime, 0, bTradedTime.Length);
            }

            // F gives FUTURE and S gives SPREAD. Options are not labelled by this overload, and
            // with any other first character the previous label stays.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol).StartsWith("S"))
            {
                m_btInstrument = System.Text.Encoding.ASCII.GetBytes("SPREAD");
            }

            // The raw exchange symbol and option type bytes are stored with fixed 21- and 3-byte
            // lengths, so both source arrays must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nMsgType = 1;
            m_nPrevATP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevATP; 
            m_nPrevWAP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevWAP; 
            m_nPrevSettlementPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevLTP;   
            m_nPrevNoOfTrades = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevNoOfTrades;   
            m_nPrevTotalVolumeTraded = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalTradeValue;  
            m_nWeekTotalTradedQty = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradedQty;   
            m_nWeekTotalTradeValue = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradeValue ; 
            m_nPrevOI = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevOpenInterest;              
            m_nPrevOpenPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousOpenRate;
            m_nPrevHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousHighRate;
            m_nPrevLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousLowRate;
            m_nWeekClosePrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekLowPrice; 
            m_nMonthHighPrice= f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthHighPrice; 
            m_nMonthLowPrice= f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthLowPrice; 
            m_nWeek52HighPrice= f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice   =f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeLowPrice;
            // Settlement values are copied last and do not depend on any of the earlier
            // calculations.
            m_nSettlementDate = f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementPrice;
        }
    }
}
