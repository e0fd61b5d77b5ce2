/*
 * Converts LME touchline data, taken from either a raw feed structure or a stored
 * additional-information record, into a CTickerPlantLMETouchline object, and routes those objects
 * into one of three stores chosen by instrument type. The first ConvertStructToClassInfo overload
 * copies the feed structure and derives instrument and currency names from characters of the
 * exchange symbol. It then overlays fields from the additional record and works out the 52-week
 * extremes. The second overload builds a touchline from the additional record, after first trying
 * to fill it from the metal store; the third repeats the feed copy, in a reduced form, only when
 * its flag is set. AddOrUpdateLMETouchlineInfo picks a store from the header's instrument type,
 * and the Get and Delete wrappers forward to one named store, reducing its result to 0 or -1. The
 * constructor creates the three stores together and CleanUp releases them together.
 */
using System;
using System.Text;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// Wraps three touchline stores behind a single object; every status-returning method here uses
    /// -1 for failure and 0 for success.
    /// </summary>
    public class CLMETouchlineInfo
    {
        /// <summary>
        /// Store for instrument type 1. It is reached by AddOrUpdateLMETouchlineInfo, by the metal
        /// Get and Delete wrappers, and by the lookup at the start of the second conversion
        /// overload.
        /// </summary>
        CLMEMetalTouchlineInfo m_objLMEMetalTouchlineInfo;
        /// <summary>
        /// Store for instrument type 2, reached through AddOrUpdateLMETouchlineInfo and the plastic
        /// Get and Delete wrappers.
        /// </summary>
        CLMEPlasticTouchlineInfo m_objLMEPlasticTouchlineInfo;
        /// <summary>
        /// Store for instrument type 3, reached through AddOrUpdateLMETouchlineInfo and the steel
        /// Get and Delete wrappers.
        /// </summary>
        CLMESteelTouchlineInfo m_objLMESteelTouchlineInfo;



        /// <summary>
        /// All three stores are created here, so the routing and wrapper methods call into them
        /// without checking for null; only CleanUp checks.
        /// </summary>
        public CLMETouchlineInfo()
        {
            m_objLMEMetalTouchlineInfo = new CLMEMetalTouchlineInfo();
            m_objLMEPlasticTouchlineInfo = new CLMEPlasticTouchlineInfo();
            m_objLMESteelTouchlineInfo = new CLMESteelTouchlineInfo();
        }



        /// <summary>
        /// Fills the target touchline from a raw feed structure plus the additional record. All
        /// three arguments must be non-null. Buffer.BlockCopy throws ArgumentException if any
        /// source or destination array below is shorter than the count it copies, so the fixed
        /// lengths used here (12, 3, 21 and 101 bytes) are preconditions on both sides. No path in
        /// this overload reports failure: it always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedLMETouchline f_stInfoFeedLMETouchline, CTickerPlantLMEAdditional f_objLMEAdditional , CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            int nCounter;
            char chExchSymbolType = ' ';
            char chExpiry;
            // Both name buffers start as 26 zero bytes. A buffer that no switch case replaces is
            // copied whole, so the target name field then gets 26 zero bytes and must hold at
            // least 26.
            byte [] btOptionType =  new byte[26];
            byte [] btCurrencyType = new byte[26];

            //OptionType
            string sExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedLMETouchline.ExchangeSymbol);
            // The symbol must have at least two characters, because its second character carries
            // the type code. A trimmed symbol of length 0 or 1 leaves chExchSymbolType as a space,
            // and the currency switch below then also falls to its default.
            if (sExchangeSymbol != "" && sExchangeSymbol.Length > 1)
            {   
                // Index 1 is the symbol's second character. For example, a symbol whose second
                // character is 'O' selects "FWD OFFICIAL" as the instrument name.
                chExchSymbolType = Convert.ToChar(sExchangeSymbol.Substring(1, 1));
                switch (chExchSymbolType)
                {
                    // The codes Q, R and V are matched but set no name. They end up exactly like
                    // unknown codes, with the zero-filled buffer.
                    case 'Q':
                        break;
                    case 'R':
                        break;
                    case 'V':
                        break;
                    case 'F':
                        // GetBytes replaces the 26-byte array with a new one exactly as long as
                        // the text (12 bytes here). That length sets the copy into
                        // m_btInstrumentName further down.
                        btOptionType = Encoding.ASCII.GetBytes("FWD OUTRIGHT");
                        break;
                    case 'O':
                        btOptionType = Encoding.ASCII.GetBytes("FWD OFFICIAL");
                        break;
                    case 'U':
                        btOptionType = Encoding.ASCII.GetBytes("FWD UNOFFICIAL");
                        break;
                    case 'P':
                        btOptionType = Encoding.ASCII.GetBytes("OPTION");
                        break;
                    case 'T':
                        btOptionType = Encoding.ASCII.GetBytes("TAPO");
                        break;
                    case 'W':
                        btOptionType = Encoding.ASCII.GetBytes("WAREHOUSE");
                        break;
                    case 'S':
                        btOptionType = Encoding.ASCII.GetBytes("SPREAD 3M");
                        break;
                    case 'E':
                        btOptionType = Encoding.ASCII.GetBytes("SPREADS");
                        break;
                    default:
                        break;
                }
            }



            //CurrencyName
            switch (chExchSymbolType)
            {
                // A currency is derived only for these seven type codes. W, Q, R, V, unknown codes
                // and the space left for short symbols all skip it and keep the zero-filled
                // currency buffer.
                case 'F':
                case 'O':
                case 'U':
                case 'P':
                case 'T':
                case 'S':
                case 'E':
                    // The fifth character (index 4) selects the currency. For example, a second
                    // character 'F' with a fifth character 'D' gives the instrument name "FWD
                    // OUTRIGHT" and the currency "USD". Substring throws
                    // ArgumentOutOfRangeException for symbols shorter than five characters, so
                    // these type codes require at least five.
                    chExpiry = Convert.ToChar(sExchangeSymbol.Substring(4, 1));
                    switch (chExpiry)
                    {
                        case 'S':
                            btCurrencyType = Encoding.ASCII.GetBytes("STERLING");
                            break;
                        case 'D':
                            btCurrencyType = Encoding.ASCII.GetBytes("USD");
                            break;
                        case 'Y':
                            btCurrencyType = Encoding.ASCII.GetBytes("JPY");
                            break;
                        case 'E':
                            btCurrencyType = Encoding.ASCII.GetBytes("EURO");
                            break;
                        case 'T':
                            // Code 'T' in this position gives an aggregate-total label instead of
                            // a currency name, and it is copied into the same currency field.
                            btCurrencyType = Encoding.ASCII.GetBytes("AGG.TOTAL");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            

            //Updating Ticker Plant Touchline Structure
            
            //Updating Ticker Plant Msg Header
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.SegmentId;

            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType;

            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgCategory;

            // The message code is fixed at 1 for every touchline built by any of the three
            // conversion overloads, whatever code the incoming header carried.
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgTimeStamp;

            // Copies exactly 12 version bytes, so both the feed header's array and the target
            // header's array must hold at least 12.
            Buffer.BlockCopy(f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgLength;



            //Updating Ticker Plant OHLC Structure
            f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.OpenRate;
            // OHLC must be copied before the 52-week step further down, which compares the stored
            // extremes against these high and low rates.
            f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.HighRate;
            f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.LowRate;
            f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.CloseRate;

            // FTCode and the exchange symbol are the two values that the Get and Delete wrappers
            // pass to the stores.
            f_objTickerPlantLMETouchline.m_nFTCode = f_stInfoFeedLMETouchline.FTCode;



            //Updating Ticker Plant LMETouchline Structure
            for (nCounter = 0; nCounter < 5; nCounter++)
            {
                // All five depth levels are copied one to one, so both the feed array and the
                // target array need at least five elements.
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nCounter].m_nAskRate = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[nCounter].AskRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nCounter].m_nAskVolume = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[nCounter].AskVolume;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nCounter].m_nBidRate = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[nCounter].BidRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[nCounter].m_nBidVolume = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[nCounter].BidVolume;
            }


            f_objTickerPlantLMETouchline.m_btTickIndicator = f_stInfoFeedLMETouchline.TickIndicator;
            f_objTickerPlantLMETouchline.m_nNetChange = f_stInfoFeedLMETouchline.NetChange;
            f_objTickerPlantLMETouchline.m_nPercentNetChange = f_stInfoFeedLMETouchline.PercentNetChange;
            f_objTickerPlantLMETouchline.m_nPriceMultiplier = f_stInfoFeedLMETouchline.PriceMultiplier;
            f_objTickerPlantLMETouchline.m_nSessionIndicator = f_stInfoFeedLMETouchline.SessionIndicator;
            // Stores the reciprocal power of ten instead of the raw exponent. An exponent of 2
            // gives 1/10^2 = 0.01, an exponent of 0 gives 1.0, and -1 gives 10.0.
            f_objTickerPlantLMETouchline.m_nStrikePriceMultiplier = (1.0 / Math.Pow(10, f_stInfoFeedLMETouchline.StrikePriceMultiplier));
            // This contract expiry, and the strike price below, are assigned again later from the
            // additional record, and those later values are the ones kept.
            f_objTickerPlantLMETouchline.m_nContractExpiry = f_stInfoFeedLMETouchline.ContractExpiry;
            f_objTickerPlantLMETouchline.m_nLastTradedRate = f_stInfoFeedLMETouchline.LastTradedRate;
            f_objTickerPlantLMETouchline.m_nLastTradedVolume = f_stInfoFeedLMETouchline.LastTradedVolume;
            f_objTickerPlantLMETouchline.m_nOpenInterest = f_stInfoFeedLMETouchline.OpenInterest;
            f_objTickerPlantLMETouchline.m_nPreviousCloseRate = f_stInfoFeedLMETouchline.PreviousCloseRate;
            f_objTickerPlantLMETouchline.m_nStrikePrice = f_stInfoFeedLMETouchline.StrikePrice;
            f_objTickerPlantLMETouchline.m_nTotalVolumeTraded = f_stInfoFeedLMETouchline.TotalVolumeTraded;
            f_objTickerPlantLMETouchline.m_nLastTradedTime = f_stInfoFeedLMETouchline.LastTradedTime;

            // The copy length follows the source buffer: the length of the chosen text, or all 26
            // bytes when nothing matched. The currency copy on the next line follows the same
            // rule.
            Buffer.BlockCopy(btOptionType, 0, f_objTickerPlantLMETouchline.m_btInstrumentName, 0, btOptionType.Length);
            Buffer.BlockCopy(btCurrencyType, 0, f_objTickerPlantLMETouchline.m_btCurrencyName, 0, btCurrencyType.Length);
            // Copies three option-type bytes, then 21 bytes each of exchange symbol and symbol, as
            // raw bytes that include any trailing null padding.
            Buffer.BlockCopy(f_stInfoFeedLMETouchline.OptionType, 0, f_objTickerPlantLMETouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedLMETouchline.ExchangeSymbol, 0, f_objTickerPlantLMETouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedLMETouchline.Symbol, 0, f_objTickerPlantLMETouchline.m_btSymbol, 0, 21);


            //Updating Additional Information to LMETouchline Structure
            f_objTickerPlantLMETouchline.m_nContractExpiry = f_objLMEAdditional.m_nContractExpiry;
            f_objTickerPlantLMETouchline.m_nStrikePrice = f_objLMEAdditional.m_nStrikePrice;
            f_objTickerPlantLMETouchline.m_nPrevATP = f_objLMEAdditional.m_nPrevATP;
            f_objTickerPlantLMETouchline.m_nPrevWAP = f_objLMEAdditional.m_nPrevWAP;
            f_objTickerPlantLMETouchline.m_nPrevSettlementPrice = f_objLMEAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantLMETouchline.m_nPrevLTP = f_objLMEAdditional.m_nPrevLTP;
            f_objTickerPlantLMETouchline.m_nPrevNoOfTrades = f_objLMEAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantLMETouchline.m_nPrevTotalVolumeTraded = f_objLMEAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantLMETouchline.m_nPrevTotalTradeValue = f_objLMEAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantLMETouchline.m_nWeekTotalTradedQty = f_objLMEAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantLMETouchline.m_nPrevOpenInterest = f_objLMEAdditional.m_nPrevOpenInterest;
            f_objTickerPlantLMETouchline.m_nPreviousOpenRate = f_objLMEAdditional.m_nPreviousOpenRate;
            f_objTickerPlantLMETouchline.m_nPreviousHighRate = f_objLMEAdditional.m_nPreviousHighRate;
            f_objTickerPlantLMETouchline.m_nPreviousLowRate = f_objLMEAdditional.m_nPreviousLowRate;
            f_objTickerPlantLMETouchline.m_nWeekClosePrice = f_objLMEAdditional.m_nWeekClosePrice;
            f_objTickerPlantLMETouchline.m_nWeekHighPrice = f_objLMEAdditional.m_nWeekHighPrice;
            f_objTickerPlantLMETouchline.m_nWeekLowPrice = f_objLMEAdditional.m_nWeekLowPrice;
            f_objTickerPlantLMETouchline.m_nMonthHighPrice = f_objLMEAdditional.m_nMonthHighPrice;
            f_objTickerPlantLMETouchline.m_nMonthLowPrice = f_objLMEAdditional.m_nMonthLowPrice;
            
            // The stored 52-week high is replaced by today's high only when today's high is
            // positive and the stored value is nonzero and lower. For example, stored 2500 with a
            // high of 2600 gives 2600, and stored 2700 keeps 2700. A stored 0 stays 0 even against
            // 2600, and a high of 0 keeps the stored value.
            if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate > 0)
            {
                if (f_objLMEAdditional.m_nWeek52HighPrice != 0 && f_objLMEAdditional.m_nWeek52HighPrice < f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate)
                    f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
                else
                    f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;
            }
            else
                f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;

            // The low side mirrors this. A stored 1800 with today's low of 1750 gives 1750, and a
            // stored 1700 keeps 1700. A stored 0 stays 0, and a low of zero or less keeps the
            // stored value.
            if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate > 0)
            {
                if (f_objLMEAdditional.m_nWeek52LowPrice != 0 && f_objLMEAdditional.m_nWeek52LowPrice > f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate)
                    f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
                else
                    f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;
            }
            else
                f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;

            // Copies 101 bytes of symbol detail last, so both arrays need at least 101 bytes.
            Buffer.BlockCopy(f_objLMEAdditional.m_btSymbolDetail, 0, f_objTickerPlantLMETouchline.m_btSymbolDetailInfo, 0, 101);

            return 0;
        }


        /// <summary>
        /// Builds a touchline from the additional record alone. It first asks the type-1 store to
        /// fill the target. When that lookup returns -1, the symbol detail and the exchange symbol
        /// come from the additional record instead; when it succeeds, the stored values stay. In
        /// both cases the header, symbol, multipliers and statistics are then overwritten from the
        /// record. Fields the record does not supply, such as OHLC and best bid/ask, keep whatever
        /// the lookup or the caller left in the target. Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantLMEAdditional f_objLMEAdditional, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {           


            // Only the type-1 store is asked here, whatever instrument type the additional
            // record's header carries.
            if(-1 == GetLMEMetalTouchlineInfo(f_objLMEAdditional.m_nFTCode, f_objLMEAdditional.m_btExchangeSymbol, f_objTickerPlantLMETouchline))
            {
                Buffer.BlockCopy(f_objLMEAdditional.m_btSymbolDetail, 0, f_objTickerPlantLMETouchline.m_btSymbolDetailInfo, 0, 101);
                
                Buffer.BlockCopy(f_objLMEAdditional.m_btExchangeSymbol, 0, f_objTickerPlantLMETouchline.m_btExchangeSymbol, 0, 21);
            }


            //Updating Ticker Plant Touchline Structure
            
            //Updating Ticker Plant Msg Header
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

            string strKey = CCommonFunctions.RemoveTrailingNullChar(f_objLMEAdditional.m_btExchangeSymbol);



            // The header fields come from the additional record's own header, not from a feed
            // structure. This overload assigns no timestamp.
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objLMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objLMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            

            Buffer.BlockCopy(f_objLMEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_objLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;



            f_objTickerPlantLMETouchline.m_nFTCode = f_objLMEAdditional.m_nFTCode;

            Buffer.BlockCopy(f_objLMEAdditional.m_btSymbol, 0, f_objTickerPlantLMETouchline.m_btSymbol, 0, 21);
            f_objTickerPlantLMETouchline.m_nPriceMultiplier = f_objLMEAdditional.m_nPriceMultiplier;
            // Same reciprocal conversion as in the feed overloads; for example, an exponent of 3
            // gives 0.001.
            f_objTickerPlantLMETouchline.m_nStrikePriceMultiplier = (1.0 / Math.Pow(10, f_objLMEAdditional.m_nStrikePriceMultiplier));
            f_objTickerPlantLMETouchline.m_nContractExpiry = f_objLMEAdditional.m_nContractExpiry;
            f_objTickerPlantLMETouchline.m_nStrikePrice = f_objLMEAdditional.m_nStrikePrice;
            f_objTickerPlantLMETouchline.m_nPrevATP = f_objLMEAdditional.m_nPrevATP;
            f_objTickerPlantLMETouchline.m_nPrevWAP = f_objLMEAdditional.m_nPrevWAP;
            f_objTickerPlantLMETouchline.m_nPrevSettlementPrice = f_objLMEAdditional.m_nPrevSettlementPrice;
            f_objTickerPlantLMETouchline.m_nPrevLTP = f_objLMEAdditional.m_nPrevLTP;
            f_objTickerPlantLMETouchline.m_nPrevNoOfTrades = f_objLMEAdditional.m_nPrevNoOfTrades;
            f_objTickerPlantLMETouchline.m_nPrevTotalVolumeTraded = f_objLMEAdditional.m_nPrevTotalVolumeTraded;
            f_objTickerPlantLMETouchline.m_nPrevTotalTradeValue = f_objLMEAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantLMETouchline.m_nWeekTotalTradedQty = f_objLMEAdditional.m_nWeekTotalTradedQty;
            f_objTickerPlantLMETouchline.m_nPrevOpenInterest = f_objLMEAdditional.m_nPrevOpenInterest;
            f_objTickerPlantLMETouchline.m_nPreviousOpenRate = f_objLMEAdditional.m_nPreviousOpenRate;
            f_objTickerPlantLMETouchline.m_nPreviousHighRate = f_objLMEAdditional.m_nPreviousHighRate;
            f_objTickerPlantLMETouchline.m_nPreviousLowRate = f_objLMEAdditional.m_nPreviousLowRate;
            // Unlike the feed overloads, the previous close here comes from the additional
            // record's m_nPrevClosePrice.
            f_objTickerPlantLMETouchline.m_nPreviousCloseRate = f_objLMEAdditional.m_nPrevClosePrice;
            f_objTickerPlantLMETouchline.m_nWeekClosePrice = f_objLMEAdditional.m_nWeekClosePrice;
            f_objTickerPlantLMETouchline.m_nWeekHighPrice = f_objLMEAdditional.m_nWeekHighPrice;
            f_objTickerPlantLMETouchline.m_nWeekLowPrice = f_objLMEAdditional.m_nWeekLowPrice;
            f_objTickerPlantLMETouchline.m_nMonthHighPrice = f_objLMEAdditional.m_nMonthHighPrice;
            f_objTickerPlantLMETouchline.m_nMonthLowPrice = f_objLMEAdditional.m_nMonthLowPrice;
            // The session indicator also comes from the additional record here, whereas both feed
            // overloads take it from the feed structure.
            f_objTickerPlantLMETouchline.m_nSessionIndicator = f_objLMEAdditional.m_nSessionIndicator;

            // The 52-week step compares against whatever OHLC is already in the target. That is
            // the value the type-1 lookup filled in, or else what the caller passed. With a high
            // of 0, the stored 52-week high is used unchanged.
            if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate > 0)
            {
                if (f_objLMEAdditional.m_nWeek52HighPrice != 0 && f_objLMEAdditional.m_nWeek52HighPrice < f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate)
                    f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
                else
                    f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;
            }
            else
                f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;

            // The low side follows the same rule. For example, a target low of 1750 with a stored
            // 52-week low of 1800 gives 1750.
            if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate > 0)
            {
                if (f_objLMEAdditional.m_nWeek52LowPrice != 0 && f_objLMEAdditional.m_nWeek52LowPrice > f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate)
                    f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
                else
                    f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;
            }
            else
                f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;

            return 0;
        }


        /// <summary>
        /// A variant of the feed conversion that does all its work only when f_bNoMDFlag is true.
        /// When the flag is false, the target is left untouched and 0 is returned. Compared with
        /// the first overload, it copies only the first best bid/ask level and derives no
        /// instrument or currency names.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedLMETouchline f_stInfoFeedLMETouchline, CTickerPlantLMEAdditional f_objLMEAdditional, CTickerPlantLMETouchline f_objTickerPlantLMETouchline, Boolean f_bNoMDFlag)
        {
            if (f_bNoMDFlag == true)
            {
                string sExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedLMETouchline.ExchangeSymbol);


                //Updating Ticker Plant Touchline Structure

                //Updating Ticker Plant Msg Header
                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.SegmentId;

                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType;

                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgCategory;

                // Same fixed message code of 1 as in the other overloads.
                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgTimeStamp;

                Buffer.BlockCopy(f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgLength;

                //Updating Ticker Plant OHLC Structure
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.OpenRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.HighRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.LowRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate = f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.CloseRate;

                f_objTickerPlantLMETouchline.m_nFTCode = f_stInfoFeedLMETouchline.FTCode;

                //Updating Ticker Plant LMETouchline Structure
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].AskRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].AskVolume;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].BidRate;
                f_objTickerPlantLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume = f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].BidVolume;

                f_objTickerPlantLMETouchline.m_btTickIndicator = f_stInfoFeedLMETouchline.TickIndicator;
                f_objTickerPlantLMETouchline.m_nNetChange = f_stInfoFeedLMETouchline.NetChange;
                f_objTickerPlantLMETouchline.m_nPercentNetChange = f_stInfoFeedLMETouchline.PercentNetChange;
                f_objTickerPlantLMETouchline.m_nPriceMultiplier = f_stInfoFeedLMETouchline.PriceMultiplier;
                f_objTickerPlantLMETouchline.m_nSessionIndicator = f_stInfoFeedLMETouchline.SessionIndicator;
                // Same reciprocal power-of-ten conversion: for example, an exponent of 1 gives
                // 0.1.
                f_objTickerPlantLMETouchline.m_nStrikePriceMultiplier = (1.0 / Math.Pow(10, f_stInfoFeedLMETouchline.StrikePriceMultiplier));
                f_objTickerPlantLMETouchline.m_nContractExpiry = f_stInfoFeedLMETouchline.ContractExpiry;
                f_objTickerPlantLMETouchline.m_nLastTradedRate = f_stInfoFeedLMETouchline.LastTradedRate;
                f_objTickerPlantLMETouchline.m_nLastTradedVolume = f_stInfoFeedLMETouchline.LastTradedVolume;
                f_objTickerPlantLMETouchline.m_nOpenInterest = f_stInfoFeedLMETouchline.OpenInterest;
                f_objTickerPlantLMETouchline.m_nPreviousCloseRate = f_stInfoFeedLMETouchline.PreviousCloseRate;
                f_objTickerPlantLMETouchline.m_nStrikePrice = f_stInfoFeedLMETouchline.StrikePrice;
                f_objTickerPlantLMETouchline.m_nTotalVolumeTraded = f_stInfoFeedLMETouchline.TotalVolumeTraded;
                f_objTickerPlantLMETouchline.m_nLastTradedTime = f_stInfoFeedLMETouchline.LastTradedTime;


                //Updating Additional Information to LMETouchline Structure
                f_objTickerPlantLMETouchline.m_nContractExpiry = f_objLMEAdditional.m_nContractExpiry;
                f_objTickerPlantLMETouchline.m_nStrikePrice = f_objLMEAdditional.m_nStrikePrice;
                f_objTickerPlantLMETouchline.m_nPrevATP = f_objLMEAdditional.m_nPrevATP;
                f_objTickerPlantLMETouchline.m_nPrevWAP = f_objLMEAdditional.m_nPrevWAP;
                f_objTickerPlantLMETouchline.m_nPrevSettlementPrice = f_objLMEAdditional.m_nPrevSettlementPrice;
                f_objTickerPlantLMETouchline.m_nPrevLTP = f_objLMEAdditional.m_nPrevLTP;
                f_objTickerPlantLMETouchline.m_nPrevNoOfTrades = f_objLMEAdditional.m_nPrevNoOfTrades;
                f_objTickerPlantLMETouchline.m_nPrevTotalVolumeTraded = f_objLMEAdditional.m_nPrevTotalVolumeTraded;
                f_objTickerPlantLMETouchline.m_nPrevTotalTradeValue = f_objLMEAdditional.m_nPrevTotalTradeValue;
                f_objTickerPlantLMETouchline.m_nWeekTotalTradedQty = f_objLMEAdditional.m_nWeekTotalTradedQty;
                f_objTickerPlantLMETouchline.m_nPrevOpenInterest = f_objLMEAdditional.m_nPrevOpenInterest;
                f_objTickerPlantLMETouchline.m_nPreviousOpenRate = f_objLMEAdditional.m_nPreviousOpenRate;
                f_objTickerPlantLMETouchline.m_nPreviousHighRate = f_objLMEAdditional.m_nPreviousHighRate;
                f_objTickerPlantLMETouchline.m_nPreviousLowRate = f_objLMEAdditional.m_nPreviousLowRate;
                f_objTickerPlantLMETouchline.m_nWeekClosePrice = f_objLMEAdditional.m_nWeekClosePrice;
                f_objTickerPlantLMETouchline.m_nWeekHighPrice = f_objLMEAdditional.m_nWeekHighPrice;
                f_objTickerPlantLMETouchline.m_nWeekLowPrice = f_objLMEAdditional.m_nWeekLowPrice;
                f_objTickerPlantLMETouchline.m_nMonthHighPrice = f_objLMEAdditional.m_nMonthHighPrice;
                f_objTickerPlantLMETouchline.m_nMonthLowPrice = f_objLMEAdditional.m_nMonthLowPrice;
                
                // Same 52-week rule as in the other overloads, applied to the OHLC just copied
                // from the feed.
                if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate > 0)
                {
                    if (f_objLMEAdditional.m_nWeek52HighPrice != 0 && f_objLMEAdditional.m_nWeek52HighPrice < f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate)
                        f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
                    else
                        f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;
                }
                else
                    f_objTickerPlantLMETouchline.m_nWeek52HighPrice = f_objLMEAdditional.m_nWeek52HighPrice;

                if (f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate > 0)
                {
                    if (f_objLMEAdditional.m_nWeek52LowPrice != 0 && f_objLMEAdditional.m_nWeek52LowPrice > f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate)
                        f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objTickerPlantLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
                    else
                        f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;
                }
                else
                    f_objTickerPlantLMETouchline.m_nWeek52LowPrice = f_objLMEAdditional.m_nWeek52LowPrice;

                // This overload does not write m_btInstrumentName or m_btCurrencyName, so those
                // fields keep their earlier contents.
                Buffer.BlockCopy(f_stInfoFeedLMETouchline.OptionType, 0, f_objTickerPlantLMETouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_stInfoFeedLMETouchline.ExchangeSymbol, 0, f_objTickerPlantLMETouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedLMETouchline.Symbol, 0, f_objTickerPlantLMETouchline.m_btSymbol, 0, 21);

                Buffer.BlockCopy(f_objLMEAdditional.m_btSymbolDetail, 0, f_objTickerPlantLMETouchline.m_btSymbolDetailInfo, 0, 101);

            }
            // Returns 0 both when the copy ran and when the flag was false, so callers cannot tell
            // the two apart from the result.
            return 0;            
        }




        /// <summary>
        /// Sends a converted touchline to a store chosen by the header's instrument type: 1, 2 or
        /// 3. The instrument type must therefore be set before the call; the conversion overloads
        /// set it. It returns -1, after logging, when the chosen store's update returns -1. Any
        /// other instrument type reaches no store and still returns 0.
        /// </summary>
        public short AddOrUpdateLMETouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            if (f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (-1 == m_objLMEMetalTouchlineInfo.UpdateLMEMetalTouchlineInfo(f_objTickerPlantLMETouchline))
                {
                    // Logs the failing call, with the same code 13 that the other two branches
                    // use, and then reports -1 to the caller.
                    CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMETouchlineInfo()", "UpdateLMEMetalTouchlineInfo() Failed.", (short)13);
                    return -1;
                }
            }
            else if (f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                if (-1 == m_objLMEPlasticTouchlineInfo.UpdateLMEPlasticTouchlineInfo(f_objTickerPlantLMETouchline))
                {
                    CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMETouchlineInfo()", "UpdateLMEPlasticTouchlineInfo() Failed.", (short)13);
                    return -1;
                }
            }
            else if(f_objTickerPlantLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 3)
            {
                if (-1 == m_objLMESteelTouchlineInfo.UpdateLMESteelTouchlineInfo(f_objTickerPlantLMETouchline))
                {
                    CErrorLog.WriteLog("LMETouchlineInfo.cs", "AddOrUpdateLMETouchlineInfo()", "UpdateLMESteelTouchlineInfo() Failed.", (short)13);
                    return -1;
                }
            }    
            
            return 0;

        }



        /// <summary>
        /// Forwards the lookup to the type-1 store. Only -1 from the store becomes -1; any other
        /// value becomes 0. The second conversion overload uses this to prefill its target.
        /// </summary>
        public short GetLMEMetalTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if(-1 == m_objLMEMetalTouchlineInfo.GetLMEMetalTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                return -1;

            return 0;
        }

        /// <summary>
        /// Same forwarding and result mapping as the metal lookup, against the type-2 store.
        /// </summary>
        public short GetLMEPlasticTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMEPlasticTouchlineInfo.GetLMEPlasticTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                return -1;

            return 0;
        }

        /// <summary>
        /// Same forwarding and result mapping, against the type-3 store.
        /// </summary>
        public short GetLMESteelTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            if (-1 == m_objLMESteelTouchlineInfo.GetLMESteelTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                return -1;

            return 0;
        }


        /// <summary>
        /// Removes an entry from the type-1 store by FTCode and exchange symbol. Only -1 from the
        /// store becomes -1; any other value becomes 0.
        /// </summary>
        public short DeleteLMEMetalTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMEMetalTouchlineInfo.DeleteLMEMetalTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;

            return 0;
        }

        /// <summary>
        /// Same delete forwarding and result mapping, against the type-2 store.
        /// </summary>
        public short DeleteLMEPlasticTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMEPlasticTouchlineInfo.DeleteLMEPlasticTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;

            return 0;
        }

        /// <summary>
        /// Same delete forwarding and result mapping, against the type-3 store.
        /// </summary>
        public short DeleteLMESteelTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objLMESteelTouchlineInfo.DeleteLMESteelTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;

            return 0;
        }

        /// <summary>
        /// Calls CleanUp on each store that is not null, in the order metal, plastic, steel. The
        /// class holds no other state.
        /// </summary>
        public void CleanUp()
        {
            if (m_objLMEMetalTouchlineInfo != null)
                m_objLMEMetalTouchlineInfo.CleanUp();
            if (m_objLMEPlasticTouchlineInfo != null)
                m_objLMEPlasticTouchlineInfo.CleanUp();
            if (m_objLMESteelTouchlineInfo != null)
                m_objLMESteelTouchlineInfo.CleanUp();
        }


    }
}
