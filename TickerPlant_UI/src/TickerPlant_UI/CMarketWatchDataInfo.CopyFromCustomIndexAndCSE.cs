/*
 * Fills one market watch row from five kinds of feed message: a custom index, a CSE equity
 * touchline, a CSE index record, an ACE touchline and an NSEL touchline, each through its own
 * CopyFrom overload. Every overload first copies the message header into m_objLorvaDexMsgHeader,
 * then maps rates, counts and fixed-length byte buffers into the row's fields, and ends by setting
 * m_nMsgType (1 for the custom index and the touchlines, 2 for the CSE index). m_btSymbolInfo is
 * rebuilt in each overload as the symbol text the row shows. Fields an overload does not assign
 * keep whatever values the row already held.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region Public Functions Declarations

        #region :- Copy From Tickerplnat_CustomIndex
        /// <summary>
        /// Copy From TickerPlantTickerCustomeIndex
        /// </summary>
        /// <param name="f_objTickerPlantTickerCustomIndex">Ticker Plant Ticker CustomeIndex</param>
        public void CopyFrom(Tickerplant_CustomIndex.CTickerPlantTickerCustomIndexInfo f_objTickerPlantTickerCustomIndex)
        {
            // The header object must already exist; its own CopyFrom takes the source header's
            // values.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantTickerCustomIndex.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode;
            // The count is the length of m_btSymbol, so the index name array must be at least that
            // long or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, this.m_btSymbol, 0, m_btSymbol.Length);
            string l_strSymbl = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName);
            // Trailing null bytes are removed first, so the display bytes hold only the name;
            // ASCII encoding turns any non-ASCII character into '?'.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbl);
            m_nMsgType = 1;

            m_nHighRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nHighIndexValue;
            m_nLowRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nLowIndexValue;
            m_nOpenRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nOpenIndexValue;
            // The single current index value serves as both the close rate and the last trade
            // rate.
            m_nCloseRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue;
            m_nLastTradeRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue;
            m_nPreviousCloseRate = f_objTickerPlantTickerCustomIndex.m_objTickerPlantTickerCustomIndexDetail.m_nPrevCloseIndexValue;
        }
        #endregion

        #region :- Copy From Tickerplnat_CSE
        /// <summary>
        /// Copy From CTickerPlantCSETouchline
        /// </summary>
        /// <param name="f_objTickerPlantCSETouchline">Ticker Plant CSE Touchline</param>
        public void CopyFrom(TickerPlant_CSE.CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchline)
        {
            #region "EQOHLC"
            string l_strSymbl = "";
            string l_sSymb = "";
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCSETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCSETouchline.m_nFTCode;
            // Exactly 26 bytes are copied, so both symbol arrays must hold at least 26 bytes.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 26);
            
            m_nHighRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
            m_nOpenRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nOpenPrice;
            m_nCloseRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice ;
            m_nLastTradeRate = f_objTickerPlantCSETouchline.m_nLTP;
            m_nPreviousCloseRate = f_objTickerPlantCSETouchline.m_nPreviousClosePrice; 
            m_nValue =  f_objTickerPlantCSETouchline.m_nTotalTradedValue ;
            m_nTotalTurnover = f_objTickerPlantCSETouchline.m_nTotalTurnover;
            // ISIN is copied as a fixed 51 bytes into the row's existing array.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btISIN , 0, this.m_btISIN, 0, 51);
            // The issue type description is stored in the row's group name buffer, 26 bytes.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btIssueTypeDescription , 0, this.m_btGroupName, 0, 26);

            m_nNoOfTrades = f_objTickerPlantCSETouchline.m_nNoOfTrades;
            m_nTradedVolume = f_objTickerPlantCSETouchline.m_nTotalTradedVolume;
            m_nLastTradedQty = f_objTickerPlantCSETouchline.m_nLTQ;
            // The exponent becomes a reciprocal power of ten: an exponent of 2 gives 0.01, so a
            // raw price of 12345 reads as 123.45; an exponent of 0 gives 1.0.
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantCSETouchline.m_nPriceMultiplier);
            #region Best 
            // Only level 0 of the depth array is set here, from the source's leaves quantities;
            // levels 1 and up keep their previous contents.
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellPrice;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellLeavesQty;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyLeavesQty;
            #endregion

            #region  Symbol, Series
            // Text after the first ':' is kept, with backslashes turned into spaces; IndexOf
            // returns -1 when there is no colon, so Substring(0) keeps the whole string. For
            // example "AB:CD\E" becomes "CD E".
            l_sSymb = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSETouchline.m_btSymbol);
            l_sSymb = l_sSymb.Substring(l_sSymb.IndexOf(':')+1);
            l_sSymb = l_sSymb.Replace("\\", " ");
            // The display symbol is the full trimmed symbol, including any prefix before a colon.
            l_strSymbl = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSETouchline.m_btSymbol);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbl);

            #endregion

            #region Time
            // A zero time leaves m_btLastTradedTime as it was. A non-zero time is written as
            // decimal digits at the start of the buffer, and any bytes after those digits are
            // cleared.
            if (f_objTickerPlantCSETouchline.m_nLastTradedTime != 0)
            {
                // The time value is written as its decimal digits, e.g. 93015 becomes the five
                // bytes "93015"; m_btLastTradedTime must be at least as long as the digit string
                // or the copy throws.
                byte[] l_sDate = System.Text.ASCIIEncoding.ASCII.GetBytes(f_objTickerPlantCSETouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(this.m_btLastTradedTime, 0, this.m_btLastTradedTime.Length);
                Buffer.BlockCopy(l_sDate, 0, this.m_btLastTradedTime, 0, l_sDate.Length);
            }

            #endregion         
            
            
            #region "MKTSTATS"
            m_nPrevHigh = f_objTickerPlantCSETouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantCSETouchline.m_nPrevLowPrice ;
            m_nPrevOpen = f_objTickerPlantCSETouchline.m_nPrevOpenPrice ;
            m_nPrevVolume = f_objTickerPlantCSETouchline.m_nPrevTotalTradedQty ;
            // The share count is held as a 64-bit integer so the guard below and later uses read a
            // whole number.
            m_nNoOfShares = Convert.ToInt64(f_objTickerPlantCSETouchline.m_nNoOfShare );
            
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSETouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSETouchline.m_nWeek52LowMsgTimeStamp;
            #region "CSEEQWEEK52MAXMINPRICEREQUEST"
            Week52HighPrice = f_objTickerPlantCSETouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantCSETouchline.m_nWeek52LowPrice;
            
            #endregion

            #region "CSEEQNETSALESTTM"
            // Zero net sales means no update: m_nNetSalesTTM and m_nPSRatio keep their earlier
            // values, and the division below can never be by zero. Net sales arrive scaled by
            // 10000, so 1234567 is stored as 123.46.
            if (f_objTickerPlantCSETouchline.m_nNetSalesTTM != 0)
            {

                m_nNetSalesTTM = Math.Round( f_objTickerPlantCSETouchline.m_nNetSalesTTM / 10000.0, 2);
                if (m_nNoOfShares != 0)
                {
                    // Price over sales: close price is scaled by 100 and net sales by 10000, then
                    // multiplied by 10,000,000. Example: close 2500 (25.00) times 4,000,000 shares
                    // is 100,000,000; net sales 50000 is 5.0, times 10,000,000 is 50,000,000; the
                    // ratio is 2.00.
                    m_nPSRatio = Math.Round( ((f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice / 100.0) * (f_objTickerPlantCSETouchline.m_nNoOfShare)) / ((f_objTickerPlantCSETouchline.m_nNetSalesTTM / 10000.0) * (10000 * 1000)), 2);
                }
            }
            #endregion

            #region "CSEEQBOOK"
            // A zero book value skips both fields, keeping earlier values and avoiding division by
            // zero.
            if (f_objTickerPlantCSETouchline.m_nBookValue != 0)
            {
                m_nBookValue = Math.Round( f_objTickerPlantCSETouchline.m_nBookValue / 10000.0, 2);
                // Price over book: close 2500 gives 25.00, book value 125000 gives 12.5, so the
                // ratio is 2.00.
                m_nPriceBook = Math.Round( (f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice / 100.0) / (f_objTickerPlantCSETouchline.m_nBookValue / 10000.0), 2);
            }
            #endregion

            #region "CSEEQMKTCAP"
            // The guard reads the source share count, the same number already converted into
            // m_nNoOfShares.
            if (f_objTickerPlantCSETouchline.m_nNoOfShare != 0)
            {
                // Market capitalisation in millions: close 2500 gives 25.00, times 4,000,000
                // shares is 100,000,000, divided by 1,000,000 gives 100.00.
                m_nMarketCap = Math.Round((f_objTickerPlantCSETouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice / 100.0) * (f_objTickerPlantCSETouchline.m_nNoOfShare) / 1000000, 2);
            }
            #endregion
            #endregion

            // Multiplying by 1.0 gives a double, which Math.Round then cuts to two decimal places.
            m_nFacevalue = Math.Round((f_objTickerPlantCSETouchline.m_nFaceValue * 1.0), 2);
            // This copy uses the full source ISIN length, so the row's ISIN array must be at least
            // that long.
            Buffer.BlockCopy(f_objTickerPlantCSETouchline.m_btISIN, 0, this.m_btISIN, 0, f_objTickerPlantCSETouchline.m_btISIN.Length);


            m_nMsgType = 1;
            // The reference is assigned, so the row and the source share one company name array;
            // later writes into the source buffer show up in the row.
            m_btCompanyName = f_objTickerPlantCSETouchline.m_btSymbolDescription;
            #endregion
        }
        #endregion

        #region :- Copy From Tickerplnat_CSE Index
        /// <summary>
        /// Copy Form Ticker Plant CSE EQ Index Information
        /// </summary>
        /// <param name="f_objTickerPlantCSEEQIndexInformation">Ticker Plant CSE EQ Index Information</param>
        public void CopyFrom(TickerPlant_CSE.CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
        {
            // Same header step as the other overloads: the row's header object must exist before
            // this call.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCSEEQIndexInformation.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCSEEQIndexInformation.m_nFTCode;
            // The first 26 bytes of the index name go into both the symbol buffer and the current
            // m_btSymbolInfo array, which must hold at least 26 bytes at this point.
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, this.m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantCSEEQIndexInformation.m_btIndexName, 0, this.m_btSymbolInfo, 0, 26);
            // The closing index supplies both the last trade rate and the close rate.
            m_nLastTradeRate = f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex;
            m_nPreviousCloseRate = f_objTickerPlantCSEEQIndexInformation.m_nPreviousClosingIndex;
            m_nOpenRate = f_objTickerPlantCSEEQIndexInformation.m_nOpeningIndex;
            m_nCloseRate = f_objTickerPlantCSEEQIndexInformation.m_nClosingIndex;
            m_nHighRate = f_objTickerPlantCSEEQIndexInformation.m_nHighIndex;
            m_nLowRate = f_objTickerPlantCSEEQIndexInformation.m_nLowIndex;
            // Index values use a fixed scale of 1/10000, so a raw value of 123456 reads as
            // 12.3456.
            m_nPriceMultiplier = 1.0 / 10000.0;
            // From here m_btSymbolInfo and m_btSymbol are the same array, so the display symbol
            // keeps any trailing null bytes and changes whenever m_btSymbol is written.
            m_btSymbolInfo = this.m_btSymbol;
            m_nNoOfTrades=f_objTickerPlantCSEEQIndexInformation.m_nTotalTrades;
            m_nTotalTurnover=f_objTickerPlantCSEEQIndexInformation.m_nTotalTurnover;
            m_nTradedVolume = f_objTickerPlantCSEEQIndexInformation.m_nTotalVolume;
            m_nPrevHigh = f_objTickerPlantCSEEQIndexInformation.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantCSEEQIndexInformation.m_nPrevLowPrice;
            m_nPrevOpen = f_objTickerPlantCSEEQIndexInformation.m_nPrevOpenPrice;
            Week52HighPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSEEQIndexInformation.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSEEQIndexInformation.m_nWeek52LowMsgTimeStamp;
            
            // Type 2 marks the row as holding an index record rather than a traded instrument.
            m_nMsgType = 2;
        }
        #endregion

        #region :- Copy From Tickerplnat_ACE
        /// <summary>
        /// Copy From TickerPlantACETouchline
        /// </summary>
        /// <param name="f_objTickerPlantACETouchline">Ticker Plant ACE Touchline</param>
        public void CopyFrom(TickerPlant_ACE.CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantACETouchline.m_nFTCode;
            // Exactly 31 bytes of the ACE symbol are copied, so both arrays need at least 31
            // bytes.
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACESymbol, 0, m_btSymbol, 0, 31);
            m_nHighRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
            m_nOpenInterest = f_objTickerPlantACETouchline.m_nACEOpenInterest;
            m_nLowRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
            m_nCloseRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;
            m_nOpenRate = f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate;
            m_nLastTradeRate = f_objTickerPlantACETouchline.m_nACELastTradedRate;
            m_nOpenInterest = f_objTickerPlantACETouchline.m_nACEOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantACETouchline.m_nACEPreviousCloseRate;
            // A fresh 31-byte buffer is made on each call, replacing the row's array, so any
            // earlier reference to it keeps the old bytes.
            m_btLastTradedTime = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACELastTradedTime, 0, m_btLastTradedTime, 0, 31);
            // Option type takes 3 bytes and the unique identifier 31 bytes; the row's arrays must
            // be at least that long.
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACEOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 31);
            m_nContractExpiry = f_objTickerPlantACETouchline.m_nACEContractExpiry;
            m_nLastTradeQty = f_objTickerPlantACETouchline.m_nACELastTradedVolume;
            m_nStrikePrice = f_objTickerPlantACETouchline.m_nACEStrikePrice;
            m_nTradedValue = f_objTickerPlantACETouchline.m_nACEValue;
            // Turnover is the traded value in millions, rounded to two places: 123456789 becomes
            // 123.46.
            m_nTotalTurnover = Math.Round(f_objTickerPlantACETouchline.m_nACEValue / 1000000.0, 2);
            m_nLastTradedQty = f_objTickerPlantACETouchline.m_nACELastTradedVolume;
            m_nTradedVolume = f_objTickerPlantACETouchline.m_nACETotalVolumeTraded;
            m_nTotalBuyQty = f_objTickerPlantACETouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantACETouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantACETouchline.m_nNumberOfTrades;
            m_nPriceMultiplier = 1.0 / Math.Pow(10, f_objTickerPlantACETouchline.m_nPriceMultiplier);
            m_nExpiryDate = f_objTickerPlantACETouchline.m_nACEContractExpiry;

            // Five depth levels are copied, bids into the buy side and asks into the sell side, so
            // the row's depth array and both source arrays must have at least five entries.
            for (int l_nIndex = 0; l_nIndex < 5; l_nIndex++)
            {
                m_objBestBuySell[l_nIndex].m_nBuyQty = f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[l_nIndex].m_nBestBidVolume;
                m_objBestBuySell[l_nIndex].m_nBuyRate = f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid[l_nIndex].m_nBestBidRate;
            }

            for (int l_nIndex = 0; l_nIndex < 5; l_nIndex++)
            {
                m_objBestBuySell[l_nIndex].m_nSellQty = f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[l_nIndex].m_nBestAskVolume;
                m_objBestBuySell[l_nIndex].m_nSellRate = f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk[l_nIndex].m_nBestAskRate;
            }

            // Contract expiry counts seconds from 1 January 1980; for example 86400 formats as
            // "02JAN1980". The month abbreviation comes from the current culture before
            // upper-casing.
            DateTime BaseDate = new DateTime(1980, 1, 1);
            string l_sSymb = "";

            // An empty symbol leaves the display text empty. A non-zero expiry adds the expiry
            // date; otherwise security type 0 adds the base delivery centre, or stays empty when
            // that centre is blank; any other security type shows the symbol alone.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol) != "")
            {
                if (f_objTickerPlantACETouchline.m_nACEContractExpiry != 0)
                {
                    l_sSymb = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol) + " " + BaseDate.AddSeconds(f_objTickerPlantACETouchline.m_nACEContractExpiry).ToString("ddMMMyyyy").ToUpper();
                }
                else if (f_objTickerPlantACETouchline.m_nSecurityType == 0)
                {
                    if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btBaseDeliveryCenter) != "")
                    {
                        l_sSymb = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btBaseDeliveryCenter).ToUpper();
                    }
                }
                else
                {
                    l_sSymb = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACETouchline.m_btACESymbol) ;
                }
            }

            // When no branch set l_sSymb, this yields a zero-length array.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sSymb);

            m_nMsgType = 1;
            #region Added Extra Parameter.
            Week52HighPrice = f_objTickerPlantACETouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantACETouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objTickerPlantACETouchline.m_nPreviousOI;
            
            #region PrevData.

            m_nPrevOpen = f_objTickerPlantACETouchline.m_nPrevOpen;
            m_nPrevHigh = f_objTickerPlantACETouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantACETouchline.m_nPrevLow;

            m_nPrevVolume = f_objTickerPlantACETouchline.m_nPrevVolume;
            #endregion

            m_nSettlementDate = f_objTickerPlantACETouchline.m_nSettlelementDate;
            m_nSettlementPrice = f_objTickerPlantACETouchline.m_nSettlelementPrice;
            m_nSecurityType = f_objTickerPlantACETouchline.m_nSecurityType;
            m_nContractType = f_objTickerPlantACETouchline.m_nContractType;
            // Both copies use the full source lengths, so the row's delivery centre and symbol
            // arrays must be at least as long as the source arrays.
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btBaseDeliveryCenter, 0, m_btBaseDeliveryCenter, 0, f_objTickerPlantACETouchline.m_btBaseDeliveryCenter.Length);
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACESymbol, 0, m_btSymbol, 0, f_objTickerPlantACETouchline.m_btACESymbol.Length);
            #endregion

            // The volume-weighted average price from the feed becomes the row's average traded
            // price.
            m_nAverageTradedPrice = f_objTickerPlantACETouchline.m_nACEVWAP;
            m_nMarketLot = f_objTickerPlantACETouchline.m_nMarketLot;
            // The first 26 bytes of the instrument name are copied into the row's instrument
            // buffer.
            Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btInstrumentName, 0, m_btInstrument, 0, 26);
        }
        #endregion

        #region :- Copy From Tickerplnat_NSEL
        /// <summary>
        /// Copy From TickerPlantNSELTouchline
        /// </summary>
        /// <param name="f_objTickerPlantNSELTouchline">Ticker Plant NSEL Tocuhline</param>
        public void CopyFrom(TickerPlant_NSEL.CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // Header copy first, as in the other overloads; the row's header object must already
            // exist.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader);
            m_nHighRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate;
            m_nOpenInterest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
            m_nLowRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate;
            m_nCloseRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate;
            m_nOpenRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate;
            m_nFTCode = f_objTickerPlantNSELTouchline.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying;
            m_nContractExpiry = f_objTickerPlantNSELTouchline.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantNSELTouchline.m_nStrikePrice;
            m_nLastTradeRate = f_objTickerPlantNSELTouchline.m_nLastTradedRate;
            m_nLastTradedVolume = f_objTickerPlantNSELTouchline.m_nLastTradedVolume;
            m_nAverageTradedPrice = f_objTickerPlantNSELTouchline.m_nAverageTradedRate;
            m_nLastTradedVolume = f_objTickerPlantNSELTouchline.m_nLastTradedVolume;
            m_nTradedVolume = f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded;
            m_nOpenInterest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
            m_nTotalTurnover = f_objTickerPlantNSELTouchline.m_nValue;
            m_nPreviousCloseRate = f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;
            m_nTotalBuyQty = f_objTickerPlantNSELTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantNSELTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantNSELTouchline.m_nNumberOfTrades;
            // Fixed-length copies: symbol 21 bytes, option type 3, rate unit 21 into the price
            // quotation unit, last traded time 26; each destination must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btRateUnit, 0, m_btPriceQuotationUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, m_btLastTradedTime, 0, 26);           

            // Five depth levels, bids to the buy side and asks to the sell side, as in the ACE
            // overload.
            for (int l_nIndex = 0; l_nIndex < 5; l_nIndex++)
            {
                m_objBestBuySell[l_nIndex].m_nBuyQty = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[l_nIndex].m_nBestBidVolume;
                m_objBestBuySell[l_nIndex].m_nBuyRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[l_nIndex].m_nBestBidRate;
            }

            for (int l_nIndex = 0; l_nIndex < 5; l_nIndex++)
            {
                m_objBestBuySell[l_nIndex].m_nSellQty = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[l_nIndex].m_nBestAskVolume;
                m_objBestBuySell[l_nIndex].m_nSellRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[l_nIndex].m_nBestAskRate;
            }

            string l_sSymb = "";

            // The display text is the symbol with trailing nulls removed, or empty when nothing is
            // left after trimming.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSELTouchline.m_btSymbol) != "")
            {
                l_sSymb = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSELTouchline.m_btSymbol);
            }

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_sSymb);
            m_nMsgType = 1;
            // A final full-length copy of the source symbol; m_btSymbol must be at least as long
            // as the source array.
            Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btSymbol, 0, m_btSymbol, 0, f_objTickerPlantNSELTouchline.m_btSymbol.Length);
        }
        #endregion

        #endregion
    }
}
