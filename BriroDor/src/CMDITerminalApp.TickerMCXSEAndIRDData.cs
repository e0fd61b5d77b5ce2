/*
 * Turns one feed record into a pipe-delimited tag=value string and hands it to the page loaded in
 * the ticker web browser control. The two builders are the same except for the market-type tag 102
 * (209 versus 3) and whether the strike price is scaled. Each builder writes the string into a
 * hidden page element and then raises onclick on an init button, so the page's handler reads the
 * value just set. Records with neither a last trade rate nor a traded volume are skipped, and both
 * methods return 0 on every path.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.MemoryMappedFiles;
using System.Reflection.Emit;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Configuration.Install;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Builds and pushes the profile string for the MCXSE feed, tagging it as market type 209
        /// and multiplying the strike price by 10000 before sending it.
        /// </summary>
        short ShowTickerMCXSEDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder lobjStringBuilder = new StringBuilder();
            DateTime lDateTime = System.Convert.ToDateTime("01/01/1980");
            int lValue = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Sent as tag 102; this constant is one of the two points where this method differs
            // from the IRD builder below.
            int lMarketType = 209;
            lDateTime.AddSeconds(lValue);
            // The ConvertDate result is turned into text and then parsed back with
            // Convert.ToDateTime, which uses the current culture, so that text must parse under it
            // or a FormatException is thrown before anything is sent.
            string lDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime lLastUpdateTime = System.Convert.ToDateTime(lDate);
            // Both the rate and the volume must be zero for the record to be skipped; in that case
            // the page is not touched and the method still returns 0.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // Only the first pair has no leading pipe; every later pair starts with "|",
                // giving a string such as "10=0|11=|12=0|100=...".
                lobjStringBuilder.Append("10" + "=" + "0");
                // Tags 11, 103 and 2518 are written with an empty value, so the tag is present in
                // the string but carries no data.
                lobjStringBuilder.Append("|" + "11" + "=");
                lobjStringBuilder.Append("|" + "12" + "=" + "0");
                lobjStringBuilder.Append("|" + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                lobjStringBuilder.Append("|" + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                lobjStringBuilder.Append("|" + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                lobjStringBuilder.Append("|" + "102" + "=" + lMarketType);
                // Tag 1011 carries the date text exactly as ConvertDate produced it, while tag
                // 1004 below carries the same moment re-rendered in a fixed pattern.
                lobjStringBuilder.Append("|" + "1011" + "=" + lDate);
                lobjStringBuilder.Append("|" + "103" + "=");
                lobjStringBuilder.Append("|" + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                lobjStringBuilder.Append("|" + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                lobjStringBuilder.Append("|2545" + "=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
                lobjStringBuilder.Append("|2548" + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                lobjStringBuilder.Append("|2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                lobjStringBuilder.Append("|1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
                // The strike is scaled here, so a strike of 12 is sent as 120000; the IRD builder
                // sends it unscaled.
                lobjStringBuilder.Append("|2541" + "=" + f_objTickerDataInfo.m_nStrikePrice * 10000);
                lobjStringBuilder.Append("|2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                // Only the first entry of the best buy/sell array is read, so the array must hold
                // at least one element or indexing throws.
                lobjStringBuilder.Append("|2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                lobjStringBuilder.Append("|2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                lobjStringBuilder.Append("|2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                lobjStringBuilder.Append("|2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                lobjStringBuilder.Append("|2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                lobjStringBuilder.Append("|2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                // InvariantCulture with an explicit pattern keeps this field's layout the same
                // whatever regional settings the machine has, e.g. "2024-03-05 14:07:09".
                lobjStringBuilder.Append("|1004" + "=" + lLastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                lobjStringBuilder.Append("|2534" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                lobjStringBuilder.Append("|2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
                lobjStringBuilder.Append("|2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
                lobjStringBuilder.Append("|2518" + "=");
                lobjStringBuilder.Append("|2549" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                lobjStringBuilder.Append("|2537" + "=" + f_objTickerDataInfo.m_nQuotationSize);
                lobjStringBuilder.Append("|2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                lobjStringBuilder.Append("|2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                lobjStringBuilder.Append("|2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                lobjStringBuilder.Append("|2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                lobjStringBuilder.Append("|2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
              
                // The hidden value must be set before the click is raised, because the page's
                // click handler reads this field when it runs.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lobjStringBuilder.ToString()); ;

                // RaiseEvent fires the element's onclick handler in the loaded page, which is how
                // the new string reaches the page's script.
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            return 0;
        }

        /// <summary>
        /// IRD variant of the builder above: it writes the same tags in the same order, but sends
        /// market type 3 and passes the strike price through unscaled.
        /// </summary>
        short ShowTickerMCXSEIRDDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder lobjStringBuilder = new StringBuilder();
            DateTime lDateTime = System.Convert.ToDateTime("01/01/1980");
            int lValue = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // The only constant that differs from the MCXSE builder; it is sent as tag 102.
            int lMarketType = 3;
            lDateTime.AddSeconds(lValue);
            string lDate = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            DateTime lLastUpdateTime = System.Convert.ToDateTime(lDate);
            // The same gate as the MCXSE builder: a record with a zero last trade rate and zero
            // traded volume is dropped without any change to the page.
            if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                lobjStringBuilder.Append("10" + "=" + "0");
                lobjStringBuilder.Append("|" + "11" + "=");
                lobjStringBuilder.Append("|" + "12" + "=" + "0");
                lobjStringBuilder.Append("|" + "100" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                lobjStringBuilder.Append("|" + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                lobjStringBuilder.Append("|" + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                lobjStringBuilder.Append("|" + "102" + "=" + lMarketType);
                lobjStringBuilder.Append("|" + "1011" + "=" + lDate);
                lobjStringBuilder.Append("|" + "103" + "=");
                lobjStringBuilder.Append("|" + "104" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                lobjStringBuilder.Append("|" + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
                lobjStringBuilder.Append("|2545" + "=" + f_objTickerDataInfo.m_nInstrumentIdentifier);
                lobjStringBuilder.Append("|2548" + "=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);
                lobjStringBuilder.Append("|2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                lobjStringBuilder.Append("|1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
                // Sent as stored, so a strike of 12 goes out as 12, unlike the ×10000 scaling in
                // the MCXSE builder.
                lobjStringBuilder.Append("|2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
                lobjStringBuilder.Append("|2542" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                lobjStringBuilder.Append("|2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                lobjStringBuilder.Append("|2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                lobjStringBuilder.Append("|2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                lobjStringBuilder.Append("|2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                lobjStringBuilder.Append("|2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                lobjStringBuilder.Append("|2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
                lobjStringBuilder.Append("|1004" + "=" + lLastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                lobjStringBuilder.Append("|2534" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
                lobjStringBuilder.Append("|2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
                lobjStringBuilder.Append("|2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
                lobjStringBuilder.Append("|2518" + "=");
                lobjStringBuilder.Append("|2549" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btRateUnit));
                lobjStringBuilder.Append("|2537" + "=" + f_objTickerDataInfo.m_nQuotationSize);
                lobjStringBuilder.Append("|2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                lobjStringBuilder.Append("|2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
                lobjStringBuilder.Append("|2513" + "=" + f_objTickerDataInfo.m_nHighRate);
                lobjStringBuilder.Append("|2514" + "=" + f_objTickerDataInfo.m_nLowRate);
                lobjStringBuilder.Append("|2515" + "=" + f_objTickerDataInfo.m_nCloseRate);

                // As in the MCXSE builder, the value is stored before the button click so the
                // handler sees this record rather than the previous one.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", lobjStringBuilder.ToString()); ;

                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // The return value carries no status; 0 is returned whether or not anything was sent
            // to the page.
            return 0;
        }
    }
}
