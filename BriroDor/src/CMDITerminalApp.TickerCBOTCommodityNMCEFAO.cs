/*
 * Builds a pipe-separated list of "tag=value" pairs from one CCommonFeedDataInfo record and hands
 * it to the page shown in m_WebBrowserTicker. One method uses a CBOT commodity layout and the
 * other an NMCE layout. Both write the same header tags first (100, 101, 105, 102, 1011, 103, 104,
 * 700), then fields specific to their layout. Both store the finished string in the hidden element
 * m_HdnProfileString and then raise onclick on m_BtnAppletInit, so the page script can read the
 * new value from that field.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;

using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews   ;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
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

using TickerPlant_AgriWatch;

using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;

using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

//Chart Main using statements
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;



namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /* Function             : ShowTickerCBOTCommodityDataInfo
                * Description          : This function assigns data values to a string which is 
                render on to the browser.

                */
        private short ShowTickerCBOTCommodityDataInfo(CCommonFeedDataInfo f_objTickerDataInfo ) 
        {
            // Pairs accumulate here: the first pair has no leading separator and every later one
            // starts with "|", so the result looks like "100=5|101=2|...".
            System.Text.StringBuilder l_objStringBuilder = new System.Text.StringBuilder(); 

            System.DateTime l_objTime = System.Convert.ToDateTime("01/01/1980");
            int l_nMsgTimestamp =(int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Field 102 is always written as 1 by this method.
            int nSet=1;
            l_objTime.AddSeconds(l_nMsgTimestamp); 
           
            string ltTime;
            System.DateTime l_objDatetime;
            
            // ConvertDate turns the header timestamp into the DateTime that becomes tag 1011.
            l_objDatetime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            // "HH" is the 24-hour clock, so 01:00 and 13:00 render as "01" and "13". "MMM" takes
            // its month abbreviation from the current culture.
            ltTime   =l_objDatetime .ToString("ddMMMyyyy HH:mm:ss");
            System.DateTime.Parse( ltTime);

            string lbCode= CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);

            //Appending Segment ID
            l_objStringBuilder.Append("100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId ); 

            //Appending l_nMessage Type
            l_objStringBuilder.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory); 

            //Appending Instrument Type
            l_objStringBuilder.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType  );  

            //Appending Set Information
            l_objStringBuilder.Append("|102=" + nSet );  

            //Appending Ticker Date & Time
            l_objStringBuilder.Append("|1011=" + ltTime); 

            // Tag 103 is sent with an empty value, so the text holds "|103=" followed directly by
            // "|104=".
            l_objStringBuilder.Append("|103=");

            // Tag 104 carries the message length from the feed header, not the length of the
            // string built here.
            l_objStringBuilder.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength );  

            //Appending SM key
            l_objStringBuilder.Append("|700=" + f_objTickerDataInfo.m_nFTCode); 

            //Appending Symbol
            l_objStringBuilder.Append("|2501=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo .m_btSymbol)); 

            // Exchange symbol bytes go out as text with trailing null characters trimmed, as the
            // symbol under 2501 does.
            l_objStringBuilder.Append("|2561=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol)); 

            l_objStringBuilder.Append("|2542=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType  )); 

            //Appending Multiplier
            l_objStringBuilder.Append("|2562=" + (-1) *((double)Math.Log10( f_objTickerDataInfo.m_nPriceMultiplier ))); 

            // Tags 2562 and 2563 send the negated base-10 logarithm of each multiplier, so 100 is
            // sent as -2 and 1000 as -3. A multiplier that is not a power of ten gives a fraction,
            // and a zero multiplier gives infinity rather than an exception. The double is turned
            // into text using the current culture.
            l_objStringBuilder.Append("|2563=" + (-1) *( (double)Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier ))); 
            //Appending Exp Date
            l_objStringBuilder.Append("|1014=" + f_objTickerDataInfo.m_nExpiryDate );  

            // Strike price is appended as its stored number; no multiplier is applied here.
            l_objStringBuilder.Append("|2541=" + f_objTickerDataInfo.m_nStrikePrice ); 

            // Only entry 0 of m_objBestBuySell is read, so that entry must be present for the
            // method to finish. Tags 2509, 2508, 2511 and 2510 hold buy quantity, buy rate, sell
            // quantity and sell rate.
            l_objStringBuilder.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty); 

            l_objStringBuilder.Append("|2508=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate); 

            l_objStringBuilder.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty); 

            l_objStringBuilder.Append("|2510=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate ); 

            // The remaining numeric fields are appended as their raw stored values, with default
            // formatting and no scaling.
            l_objStringBuilder.Append("|2539=" + f_objTickerDataInfo.m_nPercentNetChange ); 

            l_objStringBuilder.Append("|2529=" + f_objTickerDataInfo.m_nWeightedAverage ); 

            l_objStringBuilder.Append("|2564=" + f_objTickerDataInfo.m_nNetChange ); 

            l_objStringBuilder.Append("|2520=" + f_objTickerDataInfo.m_nLastTradeRate ); 

            l_objStringBuilder.Append("|2519=" + f_objTickerDataInfo.m_nLastTradedQty ); 

            // Last traded time comes from a byte buffer, so it is trimmed of trailing nulls and
            // sent as text instead of as a number.
            l_objStringBuilder.Append("|1004=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btLastTradedTime)); 

            l_objStringBuilder.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume );  

            l_objStringBuilder.Append("|2527=" + f_objTickerDataInfo.m_nUpperCircuitLimit ); 

            l_objStringBuilder.Append("|2528=" + f_objTickerDataInfo.m_nLowerCircuitLimit ); 

            l_objStringBuilder.Append("|2535=" + f_objTickerDataInfo.m_nOpenInterest ); 

            l_objStringBuilder.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate ); 

            l_objStringBuilder.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate ); 

            l_objStringBuilder.Append("|2513=" + f_objTickerDataInfo.m_nHighRate ); 

            l_objStringBuilder.Append("|2514=" + f_objTickerDataInfo.m_nLowRate ); 

            l_objStringBuilder.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate ); 

            l_objStringBuilder.Append("|2567=" + f_objTickerDataInfo.m_nSessionIndicator ); 

            // The page must already be loaded and must contain both elements; if either is
            // missing, GetElementById returns null and this line or the next throws.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute ("value",l_objStringBuilder.ToString() );
            // The value is set before the click is raised, so the page handler reads the string
            // built by this call.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent ("onclick");
           
            // Returns 0 on every path that reaches this line.
            return  0 ;
        }
        /* Function             : ShowTickerNMCEFAODatainfo
 * Description          : This function assigns data values to a string which is 
 render on to the browser.

 */
        private short ShowTickerNMCEFAODatainfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {

            // Same accumulation scheme as the CBOT method: the first pair has no separator and
            // each later pair starts with "|".
            System.Text.StringBuilder l_objStringBuilder = new System.Text.StringBuilder();

            System.DateTime l_objTime = System.Convert.ToDateTime("01/01/1980");
            int l_nMsgTimestamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // Field 102 is always written as 1 here too.
            int nSet = 1;
            l_objTime.AddSeconds(l_nMsgTimestamp);
            
            string ltTime;
            System.DateTime l_objDatetime;
         
            // Field 1011 uses the same "ddMMMyyyy HH:mm:ss" text as the CBOT path, so the page can
            // read both layouts the same way.
            l_objDatetime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
            ltTime = l_objDatetime.ToString("ddMMMyyyy HH:mm:ss");
            System.DateTime.Parse(ltTime);
            



            //Appending Segment ID
            l_objStringBuilder.Append("100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);

            //Appending Message Type
            l_objStringBuilder.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);

            //Appending Instrument Type
            l_objStringBuilder.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);

            //Appending Set Information
            l_objStringBuilder.Append("|102=" + nSet);

            //Appending Ticker Date & Time
            l_objStringBuilder.Append("|1011=" + ltTime);

            // Tag 103 stays empty, matching the CBOT layout.
            l_objStringBuilder.Append("|103=");

            l_objStringBuilder.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


            //Appending SM key
            l_objStringBuilder.Append("|700=" + f_objTickerDataInfo.m_nFTCode);

            // Instrument identifier and the identifier of the underlying, under tags 2545 and
            // 2548, appear only in this layout.
            l_objStringBuilder.Append("|2545=" + f_objTickerDataInfo.m_nInstrumentIdentifier);

            l_objStringBuilder.Append("|2548=" + f_objTickerDataInfo.m_nIdentifierOfTheUnderlying);

            //Appending Symbol
            l_objStringBuilder.Append("|2501=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));

            // Series code bytes are sent as text with trailing nulls trimmed.
            l_objStringBuilder.Append("|2575=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSeriesCode));


            // Contract expiry reuses tag 1014, which the CBOT method fills from m_nExpiryDate, so
            // the page reads expiry from one tag for both layouts.
            l_objStringBuilder.Append("|1014=" + f_objTickerDataInfo.m_nContractExpiry);

            l_objStringBuilder.Append("|2541=" + f_objTickerDataInfo.m_nStrikePrice);

            l_objStringBuilder.Append("|2542=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));

            // When m_btMarketType holds a numeric code, Convert.ToChar turns it into the character
            // with that code, so 78 is sent as "N" rather than "78".
            l_objStringBuilder.Append("|2540=" + Convert.ToString(Convert.ToChar(f_objTickerDataInfo.m_btMarketType)));



            // Only entry 0 of m_objBestBuySell is used, so it must exist. The four tags follow the
            // same buy and sell order as in the CBOT method.
            l_objStringBuilder.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);

            l_objStringBuilder.Append("|2508=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);

            l_objStringBuilder.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);

            l_objStringBuilder.Append("|2510=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);

            l_objStringBuilder.Append("|2520=" + f_objTickerDataInfo.m_nLastTradeRate);

            l_objStringBuilder.Append("|2519=" + f_objTickerDataInfo.m_nLastTradedQty);

            l_objStringBuilder.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);

            l_objStringBuilder.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate);

            l_objStringBuilder.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);

            l_objStringBuilder.Append("|2514=" + f_objTickerDataInfo.m_nLowRate);

            l_objStringBuilder.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);

            // Price quotation unit and trading unit, under 2549 and 2572, are byte buffers sent as
            // trimmed text.
            l_objStringBuilder.Append("|2549=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btPriceQuotationUnit));

            l_objStringBuilder.Append("|2572=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btTradingUnit));

            // Total traded value goes under tag 2518; the CBOT layout has no equivalent field.
            l_objStringBuilder.Append("|2518=" + f_objTickerDataInfo.m_nTotalTradedValue);

            l_objStringBuilder.Append("|2535=" + f_objTickerDataInfo.m_nOpenInterest);

            // Previous-day open interest under 2573 sits beside current open interest under 2535,
            // so the page can compare the two.
            l_objStringBuilder.Append("|2573=" + f_objTickerDataInfo.m_nPreviousDayOpenInterest);

            // Lifetime high and low prices go under tags 1313 and 1314.
            l_objStringBuilder.Append("|1313=" + f_objTickerDataInfo.m_nLifeTimeHighPrice);

            l_objStringBuilder.Append("|1314=" + f_objTickerDataInfo.m_nLifeTimeLowPrice);

            // Unlike the CBOT method, the price multiplier is sent unchanged under tag 2574, so
            // 100 appears as "100" and not as -2.
            l_objStringBuilder.Append("|2574=" + f_objTickerDataInfo.m_nPriceMultiplier);

            l_objStringBuilder.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);


            // The hand-off is the same as in the CBOT method: it needs the loaded page and both
            // elements, and the value is written before the click is raised.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_objStringBuilder.ToString());
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            // Returns 0 on every path that reaches this line.
            return 0;
        }
    }

    
}
