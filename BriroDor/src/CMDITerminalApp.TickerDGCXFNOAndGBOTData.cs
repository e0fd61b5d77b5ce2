/*
 * Turns one feed quote into a pipe-separated "key=value" text record and hands it to the ticker
 * page in the embedded web browser, with one method each for DGCX F&O, GBOT F&O and GBOT F&O
 * indices quotes. Each method reads the message header and quote fields of the same
 * CCommonFeedDataInfo type and builds the string in a fixed key order. It then writes the string
 * into the hidden page element m_HdnProfileString and passes it to the page's AddOrUpdateHashTable
 * script method on the "Ticker" element. A quote that fails its method's trade-data test produces
 * no record and leaves the page untouched, and every method returns 0 either way.
 */
using System.Text;
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Principal;
using System.Security.Permissions;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using System.Net.Sockets;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_NSECOM;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CBOT;
using TickerPlant_BSECOM;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSEINX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Formats a DGCX F&amp;O quote. Prices and quantities go out exactly as stored, with no
        /// scaling, and key 102 always carries the fixed value 8. The record goes to the page only
        /// when there is a last trade rate or a traded volume. Returns 0 in both cases.
        /// </summary>
        private short ShowTickerDGCXFNODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbFormattedStr = new StringBuilder();

            // "01/01/1980" is read the same way in day-first and month-first cultures, so this
            // base date is always 1 January 1980 and does not depend on the machine's regional
            // settings.
            System.DateTime datFrom = Convert.ToDateTime("01/01/1980");

            System.DateTime mdatSourceTime = datFrom;
            mdatSourceTime = datFrom;
            int iSourceTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            short sExchangeID = 8;

            mdatSourceTime.AddSeconds(iSourceTime);

            // A quote with both last trade rate and traded volume at zero is skipped, so no record
            // is built and the browser is not called. A non-zero value in either field is enough
            // to send the full record.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // Each field is written as its numeric key, "=", the value and then a pipe,
                // because Chr(124) is '|'. The record starts "10=0|11=|12=0|100=" followed by the
                // segment id. Key 11 is sent with an empty value in this method.
                sbFormattedStr.Append(Conversions.ToString(10));
                sbFormattedStr.Append("=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());
                sbFormattedStr.Append(Conversions.ToString(11));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());
                sbFormattedStr.Append(Conversions.ToString(12));
                sbFormattedStr.Append("=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(100));
                // Keys 100, 101, 105 and 104 copy the segment id, message category, instrument
                // type and message length straight from the message header into the record.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(101));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(105));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(102));
                sbFormattedStr.Append("=" + sExchangeID);
                String strTemp = null;
                // The header time stamp is converted by ConvertDate, turned into text with
                // ToString, and sent under key 1011. The separator after the key-102 value comes
                // after this conversion, but the order of the finished record is not affected.
                strTemp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1011));
                sbFormattedStr.Append("=" + strTemp);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(103));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(104));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Key 700 carries the feed's FT code and key 6022 carries the order book id. Both
                // are numbers, so they are written in their default string form.
                sbFormattedStr.Append(Conversions.ToString(700));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nFTCode);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(6022));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nOrderBookId);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2545));
                // For DGCX, key 2545 is filled from the byte field m_btUniqueIdentifier_DGCX,
                // passed through RemoveTrailingNullChar. Key 2548 that follows is sent empty.
                sbFormattedStr.Append("=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btUniqueIdentifier_DGCX));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2548));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2501));
                sbFormattedStr.Append("=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1014));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nExpiryDate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2541));
                // Key 2541 carries the raw strike price. Key 2542 that follows is sent empty, so
                // this method sends no option type.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nStrikePrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2542));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2562));
                // Keys 2562 and 2563 carry the general-feed price multiplier and the strike price
                // multiplier exactly as stored. This differs from the GBOT methods, which send a
                // log-based form under 2562.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPriceMultiplier_GeneralFeed);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2563));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nStrikePriceMultiplier);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2520));
                // The last trade rate is written unscaled. A stored 123456 is sent as "123456",
                // not as 1234.56 as in the GBOT F&O method.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLastTradeRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2519));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLastTradedQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                String strTempLTT = null;

                // The last traded time goes through the same ConvertDate call as the header time
                // stamp and is sent under key 6018.
                strTempLTT = ConvertDate(f_objTickerDataInfo.m_nLastTradedTime).ToString();

                sbFormattedStr.Append(Conversions.ToString(6018));
                sbFormattedStr.Append("=" + strTempLTT);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2534));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nAverageTradedPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2517));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nTradedVolume);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2535));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nOpenInterest);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2512));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nOpenRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2513));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nHighRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2514));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLowRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2515));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nCloseRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2617));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nTradedValue);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2565));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Only the first entry of m_objBestBuySell is read. An empty array throws
                // IndexOutOfRangeException at this point, before anything reaches the browser.
                sbFormattedStr.Append(Conversions.ToString(2509));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2508));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(6023));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nNoOfBuyOrders_DGCX);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2511));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2510));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(6023));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nNoOfSellOrders_DGCX);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(6024));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPreviousOpenInterest);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // From here on the keys carry previous-session values: open, high, low, close,
                // averages, settlement price, open interest, number of trades, volume and total
                // traded value.
                sbFormattedStr.Append(Conversions.ToString(4001));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevOpenPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4002));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevHighPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4003));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevLowPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(6025));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevClosePrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4004));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevATP);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4005));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevWAP);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4015));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevSettlementPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4016));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPreviousOpenInterest);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4006));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevNoOfTrades);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2615));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevVolume);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4007));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPrevTotalTradeValue);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Keys 4008 to 4014 carry weekly traded quantity, traded value, close, high and
                // low, followed by the monthly high and low, all as stored.
                sbFormattedStr.Append(Conversions.ToString(4008));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeekTotalTradedQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4009));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeekTotalTradeValue);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4010));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeekClosePrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4011));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeekHighPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4012));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeekLowPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4013));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nMonthHighPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(4014));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nMonthLowPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Yearly high and low go under 1311 and 1312, and lifetime high and low under 1313
                // and 1314.
                sbFormattedStr.Append(Conversions.ToString(1311));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nYearlyHighRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1312));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nYearlyLowRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1313));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLifeTimeHighPrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1314));
                // The lifetime low is the last field and has no trailing pipe, so the record ends
                // with its value rather than with a separator.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLifeTimeLowPrice);

                // The record is stored in the hidden page field first and then passed as the
                // argument to AddOrUpdateHashTable. The page receives it both ways. If either
                // element id is missing from the page, GetElementById returns null and the call
                // throws.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbFormattedStr.ToString());
                // The script's return value is converted with Convert.ToInt32. A null return
                // becomes 0, while a non-numeric string would throw. The converted value is not
                // used afterwards.
                Int32 rtrn = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { sbFormattedStr.ToString() }));
            }
            // The result is 0 whether or not a record was sent, so a caller cannot tell from it
            // whether the page was updated.
            return 0;
        }
        /// <summary>
        /// Formats a GBOT F&amp;O quote under the same pass test as the DGCX method, but with a
        /// smaller, different set of fields, some values scaled, and the fixed value 1 under key
        /// 102.
        /// </summary>
        private short ShowTickerGBOTFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // An initial capacity of 10240 characters only presizes the buffer. The StringBuilder
            // still grows if the record is longer.
            StringBuilder sbFormattedStr = new StringBuilder(10240);

            System.DateTime datFrom = Convert.ToDateTime("01/01/1980");

            System.DateTime mdatSourceTime = datFrom;
            mdatSourceTime = datFrom;
            int iSourceTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            short sExchangeID = 1;

            mdatSourceTime.AddSeconds(iSourceTime);

            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                sbFormattedStr.Append(Conversions.ToString(10));
                sbFormattedStr.Append("=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Unlike the DGCX method, key 11 is sent here as "=0" rather than empty.
                sbFormattedStr.Append(Conversions.ToString(11));
                sbFormattedStr.Append("=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(12));
                sbFormattedStr.Append("=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());


                sbFormattedStr.Append(Conversions.ToString(100));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(101));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(105));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(102));
                sbFormattedStr.Append("=" + sExchangeID);
                String strTemp = null;
                strTemp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1011));
                sbFormattedStr.Append("=" + strTemp);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(103));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(104));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(700));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nFTCode);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Key 2545 is filled here from the numeric m_nInstrumentIdentifier, and key 2548
                // from the underlying's identifier, instead of being left empty.
                sbFormattedStr.Append(Conversions.ToString(2545));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2548));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2501));
                sbFormattedStr.Append("=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1014));
                // The expiry under key 1014 comes from m_nContractExpiry, not from m_nExpiryDate
                // as in the DGCX method.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nContractExpiry);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2541));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nStrikePrice);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2542));
                // The option type is a byte field passed through RemoveTrailingNullChar and sent
                // under key 2542.
                sbFormattedStr.Append("=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2509));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2508));
                // The best buy rate is divided by 100 and rounded to two decimals. For example,
                // 123456 becomes 1234.56 and 5 becomes 0.05. Quantities are sent unscaled.
                sbFormattedStr.Append("=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100d, 2));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2511));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2510));
                sbFormattedStr.Append("=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100d, 2));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2520));
                // The last trade rate uses the same scaling as the best rates, so 2245075 is sent
                // as 22450.75. Keys 2519 and 1004 that follow are sent empty.
                sbFormattedStr.Append("=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate / 100d, 2));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2519));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(1004));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2534));
                // Key 2534 carries m_nWeightedAverage here, whereas the DGCX method fills it from
                // m_nAverageTradedPrice.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nWeightedAverage);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2517));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nTradedVolume);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2535));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nOpenInterest);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2518));
                sbFormattedStr.Append("=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2549));
                // The rate unit is a byte field passed through RemoveTrailingNullChar. Key 2537
                // carries the quotation size as stored.
                sbFormattedStr.Append("=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2537));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nQuotationSize);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2565));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Open, high and low rates, and the close under 2515, go out unscaled. Only the
                // best buy and sell rates and the last trade rate are divided by 100 in this
                // method.
                sbFormattedStr.Append(Conversions.ToString(2512));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nOpenRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2513));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nHighRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2514));
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nLowRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2562));
                // Key 2562 carries minus the base-10 log of the price multiplier, so 100 gives 2,
                // 1 gives 0 and 1000 gives 3. A multiplier of 0 gives positive infinity and a
                // negative one gives NaN.
                sbFormattedStr.Append("=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(Conversions.ToString(2515));
                // The close rate is the last field and has no trailing pipe.
                sbFormattedStr.Append("=" + f_objTickerDataInfo.m_nCloseRate);
                // Sends the finished record to the page the same way as the DGCX method, through
                // the hidden field and then the script call.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbFormattedStr.ToString());
                Int32 rtrn = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { sbFormattedStr.ToString() }));
            }
            return 0;
        }
        /// <summary>
        /// Formats a GBOT F&amp;O index quote. The record carries index name, symbol and rates, and
        /// the fixed value 3 under key 102. It is sent only when the last trade rate is non-zero.
        /// </summary>
        private short ShowTickerGBOTFAOIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder sbFormattedStr = new StringBuilder();

            System.DateTime datFrom = Convert.ToDateTime("01/01/1980");

            System.DateTime mdatSourceTime = datFrom;
            mdatSourceTime = datFrom;
            int iSourceTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Key 102 carries the fixed value 3 in this method, compared with 8 and 1 in the other
            // two.
            short sExchangeID = 3;

            // The header time stamp is taken as seconds after the 1980 base date, and the shifted
            // date is kept, so key 1011 is formatted here directly instead of through ConvertDate.
            // Negative values give dates before 1980.
            mdatSourceTime = mdatSourceTime.AddSeconds(iSourceTime);

            // Only the last trade rate decides here. Traded volume is not checked, so an index
            // with a zero rate is skipped even if other fields are set.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0)
            {
                // Adding an int to a string concatenates them, so 10 + "=0" yields "10=0". This
                // matches the Conversions.ToString form used by the other two methods.
                sbFormattedStr.Append(10 + "=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(11 + "=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(12 + "=0");
                sbFormattedStr.Append(Strings.Chr(124).ToString());


                sbFormattedStr.Append(100 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(101 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(105 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(102 + "=" + sExchangeID);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Example: a time stamp of 3600 seconds gives "01Jan1980 01:00:00". The "HH"
                // specifier is a 24-hour clock, and "MMM" uses the current
                // culture's month abbreviation.
                sbFormattedStr.Append(1011 + "=" + mdatSourceTime.ToString("ddMMMyyyy HH:mm:ss"));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(103 + "=");
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(104 + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(700 + "=" + f_objTickerDataInfo.m_nFTCode);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Key 2552 carries the instrument byte field, and the symbol goes under 2550 in
                // this method instead of under 2501.
                sbFormattedStr.Append(2552 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(2565 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(2550 + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // The multiplier is written as minus its base-10 log, the same as in the GBOT F&O
                // method, so a multiplier of 100 is sent as 2.
                sbFormattedStr.Append(2562 + "=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // The last trade rate is sent twice: raw under 1301 and divided by 100 under 2520.
                // For example, 1875050 gives "1301=1875050" and "2520=18750.5", because the
                // rounded double drops a trailing zero.
                sbFormattedStr.Append(1301 + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(2520 + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate / 100d, 2));
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // The previous close rate is written again under key 2557, with the same raw value
                // already sent under 2565.
                sbFormattedStr.Append(2557 + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // Open, high, low and close rates are written unscaled, while 2520 carries the
                // scaled last trade rate.
                sbFormattedStr.Append(2512 + "=" + f_objTickerDataInfo.m_nOpenRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(2513 + "=" + f_objTickerDataInfo.m_nHighRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                sbFormattedStr.Append(2514 + "=" + f_objTickerDataInfo.m_nLowRate);
                sbFormattedStr.Append(Strings.Chr(124).ToString());

                // The close rate is the last field and has no trailing pipe.
                sbFormattedStr.Append(2515 + "=" + f_objTickerDataInfo.m_nCloseRate);
                // The page update is the same two-step call as in the other methods. A missing
                // page element or a page that has not loaded causes an exception here.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbFormattedStr.ToString());
                Int32 rtrn = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new object[] { sbFormattedStr.ToString() }));
            }
            // Returns 0 whether or not the record was sent.
            return 0;
        }
    }
}
