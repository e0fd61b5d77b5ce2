/*
 * Builds a pipe-delimited tag=value string from one CCommonFeedDataInfo record and hands it to the
 * page shown in m_WebBrowserTicker. Two private methods on the CMDITerminalApp form do this, one
 * named for futures-and-options records and one for spreads, and their bodies are identical. Each
 * emits the same tags in the same order, taken from header fields, instrument fields, the first
 * best-buy/sell level and the trade statistics. Each then writes the string into the hidden
 * element m_HdnProfileString and raises onclick on m_BtnAppletInit, so the page receives one
 * record per call.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Text;
using System.Data.SqlClient;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using SelveLor;
using DalvaRix;
using TordaVia;
using TorveZo;

namespace BriroDor
{
    /// <summary>
    ///  Summary description for CMDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        /// <summary>
        ///  ShowTickerBURSAMALAYSIACOMMODITYFAODataInfo
        /// </summary>
        private short ShowTickerBURSAMALAYSIACOMMODITYFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Pairs are appended as tag=value, with Convert.ToChar(124), the '|' character, placed
            // before every pair but the first. A record therefore reads
            // "100=<segment>|101=<category>|105=...|2567=<session>", with no leading or trailing
            // separator.
            System.Text.StringBuilder strTickerData = new System.Text.StringBuilder();
            DateTime UnixStarDate = System.Convert.ToDateTime("01/01/1980");
            int nMsgTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nStatus = 1;
            UnixStarDate.AddSeconds(nMsgTimeStamp);


            // The header timestamp goes through ConvertDate and is rendered as a two-digit day,
            // the current culture's abbreviated month, a four-digit year and 24-hour time; this
            // text becomes tag 1011.
            string strLastTradedTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("ddMMMyyyy HH:mm:ss");
            Convert.ToDateTime(strLastTradedTime);

            // Header fields lead the record, with segment id and message length cast to int so
            // their integer values are printed.
            strTickerData.Append("100" + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            strTickerData.Append(Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            strTickerData.Append(Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            // Tag 102 is always 1 here, since nStatus is never changed, and tag 103 below is
            // always sent with an empty value.
            strTickerData.Append(Convert.ToChar(124) + "102" + "=" + nStatus);
            strTickerData.Append(Convert.ToChar(124) + "1011" + "=" + strLastTradedTime);
            strTickerData.Append(Convert.ToChar(124) + "103" + "=");
            strTickerData.Append(Convert.ToChar(124) + "104" + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            strTickerData.Append(Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
            strTickerData.Append(Convert.ToChar(124) + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            strTickerData.Append(Convert.ToChar(124) + "2561" + "=" + (CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol)));
            strTickerData.Append(Convert.ToChar(124) + "2542" + "=" + (CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType)));
            // Multipliers are sent as negated base-10 logarithms, so a multiplier of 100 gives -2
            // and one of 0.01 gives 2. A multiplier of 0 yields positive infinity and a negative
            // one yields NaN, and either is written as text without any check.
            strTickerData.Append(Convert.ToChar(124) + "2562" + "=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
            strTickerData.Append(Convert.ToChar(124) + "2563" + "=" + -Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier));
            strTickerData.Append(Convert.ToChar(124) + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
            strTickerData.Append(Convert.ToChar(124) + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Only index 0 of m_objBestBuySell is read, and an empty array throws
            // IndexOutOfRangeException before anything reaches the page.
            strTickerData.Append(Convert.ToChar(124) + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            strTickerData.Append(Convert.ToChar(124) + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            strTickerData.Append(Convert.ToChar(124) + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            strTickerData.Append(Convert.ToChar(124) + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            strTickerData.Append(Convert.ToChar(124) + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
            strTickerData.Append(Convert.ToChar(124) + "2529" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            strTickerData.Append(Convert.ToChar(124) + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
            strTickerData.Append(Convert.ToChar(124) + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            strTickerData.Append(Convert.ToChar(124) + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            // Tag 1004 comes from the record's own byte field, unlike tag 1011, which is derived
            // from the header timestamp.
            strTickerData.Append(Convert.ToChar(124) + "1004" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            strTickerData.Append(Convert.ToChar(124) + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
            strTickerData.Append(Convert.ToChar(124) + "2527" + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            strTickerData.Append(Convert.ToChar(124) + "2528" + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            strTickerData.Append(Convert.ToChar(124) + "2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
            strTickerData.Append(Convert.ToChar(124) + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            strTickerData.Append(Convert.ToChar(124) + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
            strTickerData.Append(Convert.ToChar(124) + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
            strTickerData.Append(Convert.ToChar(124) + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
            strTickerData.Append(Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
            strTickerData.Append(Convert.ToChar(124) + "2567" + "=" + f_objTickerDataInfo.m_nSessionIndicator);


            // The value is written before the click is raised so that whatever handles onclick
            // sees this record rather than the previous one. GetElementById returns null when the
            // page lacks the id, so a missing element or an unloaded document throws
            // NullReferenceException here.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strTickerData.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            // Always 0; failures surface only as exceptions, never as another return value.
            return 0;
        }

        /// <summary>
        /// Builds and delivers a spread record exactly as
        /// ShowTickerBURSAMALAYSIACOMMODITYFAODataInfo does, with the same tags, order, multiplier
        /// encoding and delivery through m_HdnProfileString and m_BtnAppletInit. Any change to the
        /// tag layout in one method has to be copied to the other if both record kinds must keep
        /// one format for the page.
        /// </summary>
        private short ShowTickerBURSAMALAYSIACOMMODTYSPREADDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            System.Text.StringBuilder strTickerData = new System.Text.StringBuilder();
            DateTime UnixStarDate = System.Convert.ToDateTime("01/01/1980");
            int nMsgTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int nStatus = 1;
            UnixStarDate.AddSeconds(nMsgTimeStamp);


            string strLastTradedTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("ddMMMyyyy HH:mm:ss");
            Convert.ToDateTime(strLastTradedTime);

            strTickerData.Append("100" + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            strTickerData.Append(Convert.ToChar(124) + "101" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            strTickerData.Append(Convert.ToChar(124) + "105" + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            strTickerData.Append(Convert.ToChar(124) + "102" + "=" + nStatus);
            strTickerData.Append(Convert.ToChar(124) + "1011" + "=" + strLastTradedTime);
            strTickerData.Append(Convert.ToChar(124) + "103" + "=");
            strTickerData.Append(Convert.ToChar(124) + "104" + "=" + (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            strTickerData.Append(Convert.ToChar(124) + "700" + "=" + f_objTickerDataInfo.m_nFTCode);
            strTickerData.Append(Convert.ToChar(124) + "2501" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            strTickerData.Append(Convert.ToChar(124) + "2561" + "=" + (CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol)));
            strTickerData.Append(Convert.ToChar(124) + "2542" + "=" + (CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType)));
            // As in the other method, a zero multiplier produces infinity text and a negative one
            // produces NaN in tags 2562 and 2563.
            strTickerData.Append(Convert.ToChar(124) + "2562" + "=" + -Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier));
            strTickerData.Append(Convert.ToChar(124) + "2563" + "=" + -Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier));
            strTickerData.Append(Convert.ToChar(124) + "1014" + "=" + f_objTickerDataInfo.m_nContractExpiry);
            strTickerData.Append(Convert.ToChar(124) + "2541" + "=" + f_objTickerDataInfo.m_nStrikePrice);
            // Only the first best-buy/sell level is sent, and any deeper levels in the array are
            // ignored.
            strTickerData.Append(Convert.ToChar(124) + "2509" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            strTickerData.Append(Convert.ToChar(124) + "2508" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
            strTickerData.Append(Convert.ToChar(124) + "2511" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            strTickerData.Append(Convert.ToChar(124) + "2510" + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
            strTickerData.Append(Convert.ToChar(124) + "2539" + "=" + f_objTickerDataInfo.m_nPercentageChange);
            strTickerData.Append(Convert.ToChar(124) + "2529" + "=" + f_objTickerDataInfo.m_nWeightedAverage);
            strTickerData.Append(Convert.ToChar(124) + "2564" + "=" + f_objTickerDataInfo.m_nNetChange);
            strTickerData.Append(Convert.ToChar(124) + "2520" + "=" + f_objTickerDataInfo.m_nLastTradeRate);
            strTickerData.Append(Convert.ToChar(124) + "2519" + "=" + f_objTickerDataInfo.m_nLastTradedQty);
            strTickerData.Append(Convert.ToChar(124) + "1004" + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime));
            strTickerData.Append(Convert.ToChar(124) + "2517" + "=" + f_objTickerDataInfo.m_nTradedVolume);
            strTickerData.Append(Convert.ToChar(124) + "2527" + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            strTickerData.Append(Convert.ToChar(124) + "2528" + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            strTickerData.Append(Convert.ToChar(124) + "2535" + "=" + f_objTickerDataInfo.m_nOpenInterest);
            strTickerData.Append(Convert.ToChar(124) + "2565" + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            strTickerData.Append(Convert.ToChar(124) + "2512" + "=" + f_objTickerDataInfo.m_nOpenRate);
            strTickerData.Append(Convert.ToChar(124) + "2513" + "=" + f_objTickerDataInfo.m_nHighRate);
            strTickerData.Append(Convert.ToChar(124) + "2514" + "=" + f_objTickerDataInfo.m_nLowRate);
            strTickerData.Append(Convert.ToChar(124) + "2515" + "=" + f_objTickerDataInfo.m_nCloseRate);
            strTickerData.Append(Convert.ToChar(124) + "2567" + "=" + f_objTickerDataInfo.m_nSessionIndicator);


            // Same delivery order as the other method: the value is set first and the click
            // second, or the page would act on the previous record.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strTickerData.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            return 0;
        }
    }
}
