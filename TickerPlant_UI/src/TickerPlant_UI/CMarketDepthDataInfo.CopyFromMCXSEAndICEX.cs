/*
 * Fills one market-depth record from any of four exchange touchline messages, one overload per
 * message type (MCX-SE, ICEX, MCX-SE IRD and MCX-SE equity). Each overload copies the header,
 * prices, quantities and five bid/ask levels, then builds a readable symbol string and stores it
 * as ASCII bytes in m_btSymbolInfo. The overloads write into the same fields of this partial
 * class, but each sets only the fields its message carries, so fields it skips keep whatever an
 * earlier call left there. The first three overloads set m_nMsgType to 1; the equity overload
 * leaves it unchanged.
 */
using System;
using System.Text;

namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Copies an MCX-SE touchline into this record; the price multiplier is fixed at 0.0001
        /// rather than taken from the message, and the symbol string is the display symbol plus an
        /// optional expiry date.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {

            // The header is copied through its own CopyFrom, so this record keeps its own header
            // object rather than sharing the touchline's.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode; 
            // Buffer.BlockCopy copies exactly 21 bytes and throws ArgumentException if either
            // array is shorter, so m_btSymbol must be sized for at least 21 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSESymbol, 0, m_btSymbol, 0, 21);
            m_nHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_nLastTradeRate = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedRate;
            m_nOpenIntrest = f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantMCXSETouchline.m_nMCXSEPreviousCloseRate;
            // The last-traded-time text is 26 bytes here but 31 bytes in the ICEX overload, so
            // m_btLastTradedTime must hold at least 31 bytes for both to work.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSELastTradedTime, 0, m_btLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantMCXSETouchline.m_nInstrumentIdentifier;
            m_nTotalTradeQuantity = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded;
            m_nStrikePrice = f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice;
            m_nWeightedAverage = f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate;
            // Traded value is scaled down by 100,000 and Convert.ToInt64 rounds to the nearest
            // integer, with ties going to the even value: 250,000 becomes 2.5, which becomes 2,
            // and 350,000 becomes 4.
            m_nTradedValue = System.Convert.ToInt64(f_objTickerPlantMCXSETouchline.m_nMCXSEValue / 100000d);
            m_nTradedVolume = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded;
            m_nLastTradeQuantity = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume;
            m_nNoOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            // Convert.ToInt32 throws OverflowException if the source total is outside the Int32
            // range, so very large bid or ask totals stop the copy partway through.
            m_nTotalBuyQty = System.Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTotalBidQty);
            m_nTotalSellQty = System.Convert.ToInt32(f_objTickerPlantMCXSETouchline.m_nTotalAskQty);
            m_nWeightedAverage = f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate;

            // Fills five depth levels, bid side first; both source arrays and m_objBestBuySell
            // must have at least five entries or indexing throws.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;

            }
            // The ask loop writes into the same five entries as the bid loop, so entry i pairs bid
            // level i with ask level i.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }
            
            //set Price Multipler
            m_nPriceMultiplier = 0.0001;

            // Expiry is counted in seconds from 1 January 1970 here, whereas the ICEX overload
            // counts from 1980. For example, an expiry of 86400 gives 02JAN1970.
            System.DateTime objSPDate = new System.DateTime(1970, 1, 1);
            string strSymbolInfo = "";

            // An expiry of zero means no date is appended, so the symbol string is just the
            // display symbol with trailing nulls removed.
            if (f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry != 0)
            {
                strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol) + " " + objSPDate.AddSeconds(f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            }
            else
            {
                strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol);
            }
            // ASCII.GetBytes returns a new array sized to the string, replacing non-ASCII
            // characters with '?', so m_btSymbolInfo's length varies per message.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo.ToCharArray());
            // Copies 7 bytes of instrument name into m_btInstrument; the IRD and ICEX overloads
            // instead write fixed six-letter codes into the same buffer.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            m_nMsgType = 1;
            m_n52WeekHighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52Highprice;
            m_n52WeekLowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice;
            m_nPrevOI = f_objTickerPlantMCXSETouchline.m_nPreviousOI;
            // Copies the display symbol bytes into this record's own buffer, so later changes to
            // the touchline do not reach it.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, m_btMCXSEDisplaySymbol, 0, 21);
        }

        /// <summary>
        /// Copies an ICEX touchline; unlike the MCX-SE overloads it rescales the strike price,
        /// appends strike and option type to the symbol string, and sets the instrument code from
        /// the header's instrument type.
        /// </summary>
        public void CopyFrom(TickerPlant_ICEX.CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantICEXTouchline.m_nFTCode;
            // Symbol and last-traded-time copies are 31 bytes for this feed, longer than the 21
            // and 26 used by MCX-SE, so the destination arrays must fit the larger size.
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 31);
            m_nHighRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
            m_nLowRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
            m_nCloseRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate;
            m_nOpenRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate;
            m_nPreviousCloseRate = f_objTickerPlantICEXTouchline.m_nPCP;
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantICEXTouchline.m_nExpiryDate;
            m_nOpenIntrest = f_objTickerPlantICEXTouchline.m_nOI;
            m_nPrevOI = f_objTickerPlantICEXTouchline.m_nPrevOpenInterest;
            m_nLastTradedQty = f_objTickerPlantICEXTouchline.m_nLTQ;
            m_nStrikePrice = f_objTickerPlantICEXTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantICEXTouchline.m_nVWAP;
            // Traded value is copied without the 100,000 scaling used for MCX-SE; Convert.ToInt64
            // still rounds any fraction to the nearest integer.
            m_nTradedValue = System.Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nValue);
            m_nLastTradedQty = f_objTickerPlantICEXTouchline.m_nLTQ;
            m_nTradedVolume = f_objTickerPlantICEXTouchline.m_nTTQ;
            // Totals go through Convert.ToInt64 here, unlike the Int32 conversion in the MCX-SE
            // overloads, so larger totals do not overflow.
            m_nTotalBuyQty = System.Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalBidQty);
            m_nTotalSellQty = System.Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalAskQty);
            m_nNoOfTrades = f_objTickerPlantICEXTouchline.m_nNumberOfTrades;

            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[i].m_nBestBidVolume;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[i].m_nBestBidRate;

            }
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[i].m_nBestAskVolume;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[i].m_nBestAskRate;
            }
            // ICEX expiry seconds are counted from 1 January 1980; an expiry of 86400 gives
            // 02JAN1980.
            System.DateTime objSPDate = new System.DateTime(1980, 1, 1);
            string strSymbolInfo = "";
            string l_strOpType = "";
            string l_Strike = "";
            // An option type of "XX" is left out of the symbol string, and the same test later
            // chooses FUTCOM over OPTFUT.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType) != "XX")
            {
                l_strOpType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType);
            }
            // This tests the strike just copied from the message; when it is zero l_Strike stays
            // empty and the symbol string gets two spaces in a row.
            if (m_nStrikePrice != 0)
            {
                // The strike is divided by 100 and formatted to two places, then parsed back and
                // rounded to an integer. For example, 123456 gives "1234.56" and a stored strike
                // of 1235, and 150000 gives "1500.00" and 1500. The string is formatted and parsed
                // in the current culture, so the decimal separator matches.
                l_Strike = System.Math.Round((f_objTickerPlantICEXTouchline.m_nStrikePrice / 100.0), 2).ToString("0.00");
                m_nStrikePrice = System.Convert.ToInt32(System.Convert.ToDouble(l_Strike));
            }

            // An empty symbol leaves strSymbolInfo as "", so m_btSymbolInfo becomes a zero-length
            // array.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) != "")
            {
                if (f_objTickerPlantICEXTouchline.m_nExpiryDate != 0)
                {
                    strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) + " " + objSPDate.AddSeconds(f_objTickerPlantICEXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_Strike + " " + l_strOpType;
                }
                else
                {
                    strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol);
                }
            }
            // The symbol string, for example "SYM 02JAN1980 1500.00 CE", is stored as ASCII bytes.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo.ToCharArray());
            // Only instrument type 1 writes an instrument code; for any other type m_btInstrument
            // keeps its previous bytes.
            if (f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType) != "XX")
                {
                    byte[] l_btInstrumentType = System.Text.Encoding.ASCII.GetBytes("OPTFUT");
                    // Only the six code bytes are overwritten, so any bytes past index 5 in
                    // m_btInstrument keep earlier content.
                    System.Buffer.BlockCopy(l_btInstrumentType, 0, m_btInstrument, 0, l_btInstrumentType.Length);
                }
                else
                {
                    byte[] l_btInstrumentType = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
                    System.Buffer.BlockCopy(l_btInstrumentType, 0, m_btInstrument, 0, l_btInstrumentType.Length);
                }
            }
            m_nMsgType = 1;
            m_n52WeekHighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;
            // Previous-session open, high, low and volume are filled only by this overload and the
            // equity overload.
            m_nPrevOpen = f_objTickerPlantICEXTouchline.m_nPrevOpenPrice;
            m_nPrevHigh = f_objTickerPlantICEXTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantICEXTouchline.m_nPrevLowPrice;
            m_nPrevVolume = f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty;
        }

        /// <summary>
        /// Copies an MCX-SE IRD touchline; it follows the MCX-SE overload step for step except for
        /// how the instrument code and display symbol are stored.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {

            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantMCXSEIRDTouchline.m_nFTCode;
            // As in the MCX-SE overload, this copies 21 bytes and throws ArgumentException if
            // either array is shorter.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSESymbol, 0, m_btSymbol, 0, 21);
            m_nHighRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate;
            m_nLastTradeRate = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedRate;
            m_nOpenIntrest = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, m_btLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantMCXSEIRDTouchline.m_nInstrumentIdentifier;
            m_nTotalTradeQuantity = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            m_nStrikePrice = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice;
            m_nWeightedAverage = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            // Traded value is scaled by 100,000 and rounded to the nearest integer, with ties
            // going to the even value, exactly as in the MCX-SE overload.
            m_nTradedValue = System.Convert.ToInt64(f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEValue / 100000d);
            m_nTradedVolume = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            m_nLastTradeQuantity = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedVolume;
            m_nNoOfTrades = f_objTickerPlantMCXSEIRDTouchline.m_nNumberOfTrades;
            m_nTotalBuyQty = System.Convert.ToInt32(f_objTickerPlantMCXSEIRDTouchline.m_nTotalBidQty);
            m_nTotalSellQty = System.Convert.ToInt32(f_objTickerPlantMCXSEIRDTouchline.m_nTotalAskQty);
            m_nWeightedAverage = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;

            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidVolume;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidRate;

            }
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskVolume;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskRate;
            }
            //set Price Multipler
            m_nPriceMultiplier = 0.0001;

            // Expiry seconds are again counted from 1970, so a nonzero expiry formats the same way
            // as in the MCX-SE overload.
            System.DateTime objSPDate = new System.DateTime(1970, 1, 1);
            string strSymbolInfo = "";

            if (f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry != 0)
            {
                strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEDisplaySymbol) + " " + objSPDate.AddSeconds(f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            }
            else
            {
                strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEDisplaySymbol);
            }
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo.ToCharArray());
            // Only instrument type 2 writes the FUTIRD code; for other types m_btInstrument keeps
            // its earlier bytes.
            if (f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {

                byte[] l_btInstrumentType = System.Text.Encoding.ASCII.GetBytes("FUTIRD");
                System.Buffer.BlockCopy(l_btInstrumentType, 0, m_btInstrument, 0, l_btInstrumentType.Length);
            }
            m_nMsgType = 1;
            m_n52WeekHighPrice = f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice;
            m_n52WeekLowPrice = f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice;
            m_nPrevOI = f_objTickerPlantMCXSEIRDTouchline.m_nPreviousOI;
            // This assigns the array itself rather than copying bytes, so the record and the
            // touchline share one buffer and later writes to either show in both.
            m_btMCXSEDisplaySymbol = f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEDisplaySymbol;
        }

        /// <summary>
        /// Copies an MCX-SE equity touchline; the price multiplier comes from the message's decimal
        /// locator, and the symbol string is built from symbol, series and description.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantMCXSEEQTouchline.m_nFTCode;
            // Market type, unique identifier, series and indicative flag are filled only by this
            // overload.
            m_nMarketType = f_objTickerPlantMCXSEEQTouchline.m_nMarketType;
            m_nUniqueIdentifier = f_objTickerPlantMCXSEEQTouchline.m_nUniqueIdentifier;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
            m_nIndicativeFlag = f_objTickerPlantMCXSEEQTouchline.m_nIndicativeFlag;
            // A nonzero locator sets the multiplier to its reciprocal, for example 100 gives 0.01;
            // zero leaves the previous multiplier so there is no division by zero.
            if (f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1d / f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator;
            }

            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;

            }
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }

            string strSymbolInfo = "";
            // The 26-byte description is copied first because the symbol string below reads it
            // back from m_btSecurityDescr.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btDescription, 0, m_btSecurityDescr, 0, 26);

            // Trimmed copies of description and series are used for the comparison and the
            // appended text below.
            string strSymbolDes = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();

            string strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();

            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEEQTouchline.m_btSymbol) != "")
            {
                // Series EQ, BE, DR and MB show as symbol plus series; any other series also
                // appends the description. For example, symbol ABC with series N1 becomes "ABC N1
                // " followed by the description.
                if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR" || strSeries == "MB")
                {
                    // The series appended here is not trimmed, so any spaces it holds stay in the
                    // symbol string.
                    strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEEQTouchline.m_btSymbol) + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries);
                }
                else
                {
                    strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEEQTouchline.m_btSymbol) + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_btSeries) + " " + strSymbolDes;
                }
            }
            // With an empty symbol, strSymbolInfo stays "" and m_btSymbolInfo becomes a
            // zero-length array.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo.ToCharArray());
            m_nLastTradePrice = f_objTickerPlantMCXSEEQTouchline.m_nLTP;
            m_nLastTradeQuantity = f_objTickerPlantMCXSEEQTouchline.m_nLTQ;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btLTT, 0, m_btLTT, 0, 31);
            m_nWeightedAverage = f_objTickerPlantMCXSEEQTouchline.m_nATP;
            m_nTradedVolume = f_objTickerPlantMCXSEEQTouchline.m_nTTQ;
            m_nHighRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            // The last trade rate is taken from the OHLC close rate, while the message's own last
            // traded price is stored separately in m_nLastTradePrice.
            m_nLastTradeRate = f_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            // Value stays a double scaled down by 10,000,000, so 25,000,000 becomes 2.5, with no
            // rounding and no Int64 conversion as in the other overloads.
            m_nValue = (f_objTickerPlantMCXSEEQTouchline.m_nValue / 10000000d);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);
            m_nQL = f_objTickerPlantMCXSEEQTouchline.m_nQL;
            m_nPreviousCloseRate = f_objTickerPlantMCXSEEQTouchline.m_nPCP;
            // Convert.ToInt32 throws OverflowException if a total is outside the Int32 range,
            // which stops the copy before the remaining fields are set.
            m_nTotalBuyQty = System.Convert.ToInt32(f_objTickerPlantMCXSEEQTouchline.m_nTBQ);
            m_nTotalSellQty = System.Convert.ToInt32(f_objTickerPlantMCXSEEQTouchline.m_nTSQ);
            m_nNoOfTrades = f_objTickerPlantMCXSEEQTouchline.m_nNumberOfTrades;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEEQTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 11);
            m_n52WeekHighPrice = f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEEQTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEEQTouchline.m_nWeek52LowMsgTimeStamp;
            m_nPrevHigh = f_objTickerPlantMCXSEEQTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantMCXSEEQTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantMCXSEEQTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantMCXSEEQTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantMCXSEEQTouchline.m_nPrevVolume;
            m_nEPSTTM = f_objTickerPlantMCXSEEQTouchline.m_nEPSTTM;
            m_nNoOfShare = f_objTickerPlantMCXSEEQTouchline.m_nNoOfShare;
            m_nBookValue = f_objTickerPlantMCXSEEQTouchline.m_nBookValue;
            m_nNetSalesTTM = f_objTickerPlantMCXSEEQTouchline.m_nNetSalesTTM;
            // This repeats the earlier locator step with the same input, so the multiplier ends up
            // the same as it was set above.
            if (f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1d / f_objTickerPlantMCXSEEQTouchline.m_nDecimalLocator;
            }
            // Circuit limits, share data and 52-week timestamps are set only by this overload; the
            // other overloads leave them unchanged.
            m_nLowerCircuitLimit = f_objTickerPlantMCXSEEQTouchline.m_nLowerCircuitLimit;
            m_nUpperCircuitLimit = f_objTickerPlantMCXSEEQTouchline.m_nUpperCircuitLimit;
        }
    }
}
