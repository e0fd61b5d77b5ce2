/*
 * Turns one feed record into a pipe-separated string of tag=value pairs and hands it to the HTML
 * page shown in m_WebBrowserTicker. Each of the three builders writes the string into the page's
 * hidden field m_HdnProfileString. The first builder then clicks m_BtnAppletInit; the other two
 * pass the same string to the script member AddOrUpdateHashTable on the element "Ticker". The
 * builders differ in which tags they write and whether they scale rates. Only the second one skips
 * records with no trade and no volume. All three return 0 whatever they send.
 */
namespace BriroDor
{
    #region  NameSpaces

    using System;
    using System.Configuration.Install;
    using System.Drawing.Drawing2D;
    using System.Net.Sockets;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.Text;
    using System.Windows.Forms;
    using TickerPlant_GlobalIndices;
    using TickerPlant_TPContentsNews ;
    using TickerPlant_Tullett;
    using TickerPlant_Insurance;
    using TickerPlant_Common;
    using TickerPlant_UI;
    using TickerPlant_SGX;
    using TickerPlant_DGCX;
    using TickerPlant_GeneralFeed;
    using TickerPlant_ICE;
    using TickerPlant_NMCE;

    using TickerPlant_NSE;
    using TickerPlant_NCX;
    using TickerPlant_MCX;
    using TickerPlant_NCDEX;
    using TickerPlant_BSE;
    using TickerPlant_COMEX;
    using TickerPlant_NYMEX;
    using TickerPlant_BSEINX;
    using TickerPlant_NSECOM;
    using TickerPlant_BSECOM;
    using TickerPlant_TPContributors;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LME;
    using TickerPlant_DowJonesNews;
    using TickerPlant_NorviNor; 
    using TickerPlant_CMOTSNews;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_LIFFE;
    using TickerPlant_SMX;
    using TickerPlant_GBOT;
    using TickerPlant_BFX;
    using TickerPlant_CCIL;
    using TickerPlant_USE;
    using TickerPlant_ECOIND;
    using TickerPlant_DCE;
    using TickerPlant_CSE;
    using TickerPlant_ACE;
    using TickerPlant_NSEL;
    using TorveZo;
    using TordaVia;
    using SelveLor;
    using VelviNor;
    using NorviNor;
    using DalvaRix;
    using TickerPlant_FIMMDA;
    using TickerPlant_FBIL;
    using TickerPlant_AgriWatch;
    using TickerPlant_MoneyMarket;
    using TickerPlant_MutualFund;
    using TickerPlant_MCX_SE;



    #endregion

    public partial class CMDITerminalApp : System.Windows.Forms.Form{
        /// <summary>
        /// Builds the profile string for a record using tags 2501, 2561 and 2542 (symbol, exchange
        /// symbol and option type), plus expiry, strike, the first best buy and sell level, limits,
        /// open interest and the session rates. It writes the string into the page's hidden field,
        /// then raises the onclick event of m_BtnAppletInit. It never skips a record, even one with
        /// no trades. It reads m_objBestBuySell[0], so the record must carry at least one best buy
        /// and sell entry, or the index access throws.
        /// </summary>
        private short ShowTickerDCEFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo){
            StringBuilder strBufProfileString = new System.Text.StringBuilder();
            // The day and month are both 01, so the parse gives 1 January 1980 whether the current
            // culture reads day first or month first.
            System.DateTime objLorvaDexStartTime = System.Convert.ToDateTime("01/01/1980");
            System.DateTime objLocalTime = objLorvaDexStartTime ;
            objLocalTime = objLorvaDexStartTime ;
            Int32 lMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // This constant goes out as tag 102. The two other builders in this class send 102 and
            // 110 in its place.
            Int32 lNetworkChange = 1;
            // objLocalTime is message seconds past the 1980 epoch, e.g. 86400 gives 02-Jan-1980
            // 00:00:00. In this method tag 1011 comes from ConvertDate instead, and this value is
            // written out as tag 1004.
            objLocalTime = objLocalTime.AddSeconds(lMsgTime);
            // Here tags 10, 11, 12 and 103 are each sent as "0". The other two builders send 11
            // and 103 with no value.
            strBufProfileString.Append("10=0");
            strBufProfileString.Append("|11=0");
            strBufProfileString.Append("|12=0");
            strBufProfileString.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            strBufProfileString.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            strBufProfileString.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            strBufProfileString.Append("|102=" + lNetworkChange);
            string strMessageTimeStamp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
            strBufProfileString.Append("|1011=" + strMessageTimeStamp);
            strBufProfileString.Append("|103=0");
            strBufProfileString.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            strBufProfileString.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
            strBufProfileString.Append("|2501=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
            strBufProfileString.Append("|2561=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol));
            strBufProfileString.Append("|2542=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
            // Tags 2562 and 2563 are the negated base-10 logarithm of the multiplier. A multiplier
            // of 100 gives -2 and 0.01 gives 2. A multiplier of 0 gives positive infinity, and a
            // negative one gives NaN.
            strBufProfileString.Append("|2562=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
            strBufProfileString.Append("|2563=" + (-Math.Log10(f_objTickerDataInfo.m_nStrikePriceMultiplier)));
            strBufProfileString.Append("|1014=" + f_objTickerDataInfo.m_nContractExpiry);
            strBufProfileString.Append("|2541=" + f_objTickerDataInfo.m_nStrikePrice);
            strBufProfileString.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
            // Rates are divided by 100 and rounded to two decimals, so a raw 12345 is sent as
            // 123.45. Only tags 2508, 2510 and 2520 are scaled here. The other rate tags below go
            // out raw.
            strBufProfileString.Append("|2508=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0,2));
            strBufProfileString.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
            strBufProfileString.Append("|2510=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0,2));
            strBufProfileString.Append("|2539=" + f_objTickerDataInfo.m_nPercentageChange);
            strBufProfileString.Append("|2529=" + f_objTickerDataInfo.m_nWeightedAverage);
            strBufProfileString.Append("|2564=" + f_objTickerDataInfo.m_nNetChange);
            // Tag 2520 is the close rate scaled by 100, while tag 2515 further down sends the same
            // close rate unscaled. So a raw 50025 appears as both 500.25 and 50025.
            strBufProfileString.Append("|2520=" + Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0,2));
            // Tag 2519 is written with an empty value, so the key is present but carries nothing.
            strBufProfileString.Append("|2519=");
            // Tag 1004 is the feed message's header time stamp.
            strBufProfileString.Append("|1004=" + objLocalTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            strBufProfileString.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);
            strBufProfileString.Append("|2527=" + f_objTickerDataInfo.m_nUpperCircuitLimit);
            strBufProfileString.Append("|2528=" + f_objTickerDataInfo.m_nLowerCircuitLimit);
            strBufProfileString.Append("|2535=" + f_objTickerDataInfo.m_nOpenInterest);
            strBufProfileString.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            strBufProfileString.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate);
            strBufProfileString.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);
            strBufProfileString.Append("|2514=" + f_objTickerDataInfo.m_nLowRate);
            strBufProfileString.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);
            strBufProfileString.Append("|2567=" + f_objTickerDataInfo.m_nSessionIndicator);         
            // The hidden field must hold the new string before the click is raised, because the
            // click is the only signal sent to the page here. The page must contain both element
            // ids. Otherwise GetElementById returns null and the next call throws.
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strBufProfileString.ToString());
            // RaiseEvent runs whatever onclick handler the page has attached to m_BtnAppletInit.
            m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            // The result is always 0, so callers cannot tell from it whether the page accepted the
            // data.
            return 0;



        }


        /// <summary>
        /// Builds the profile string for one quote record with unscaled rates and hands it to the
        /// page script. A record whose last trade rate and traded volume are both 0 is dropped
        /// without touching the page.
        /// </summary>
        private short ShowTickerCSEEQDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder strBufProfileString = new StringBuilder();
            System.DateTime objLorvaDexStartTime = System.Convert.ToDateTime("01/01/1980");
            System.DateTime objLocalTime = objLorvaDexStartTime;
            objLocalTime = objLorvaDexStartTime;            
            Int32 lMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // This value is sent as tag 102 for this record type.
            Int32 lNetworkChange = 102;
            objLocalTime = objLocalTime.AddSeconds(lMsgTime);
            // A record is skipped only when both values are 0. A quote with volume but a 0 rate,
            // or the reverse, is still sent.
            if (f_objTickerDataInfo.m_nLastTradeRate == 0 && f_objTickerDataInfo.m_nTradedVolume == 0)
            {

            }
            else
            {
                strBufProfileString.Append("10=0");                
                // Tags 11 and 103 are sent with empty values, unlike the "0" written for them by
                // the first builder.
                strBufProfileString.Append("|11=");
                strBufProfileString.Append("|12=0");
                strBufProfileString.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strBufProfileString.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strBufProfileString.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strBufProfileString.Append("|102=" + lNetworkChange);
                string strMessageTimeStamp = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
                strBufProfileString.Append("|1011=" + strMessageTimeStamp);
                strBufProfileString.Append("|103=");
                strBufProfileString.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                strBufProfileString.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
                strBufProfileString.Append("|2501=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                strBufProfileString.Append("|2562=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
                // Here tag 2520 carries the raw last trade rate. The first builder uses the same
                // tag for the close rate divided by 100, so the page receives different meanings
                // and scales under tag 2520 depending on the builder.
                strBufProfileString.Append("|2520=" + (f_objTickerDataInfo.m_nLastTradeRate));
                strBufProfileString.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);               
                // Tag 2546 is written with no value.
                strBufProfileString.Append("|2546=");
                strBufProfileString.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate );
                strBufProfileString.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);
                strBufProfileString.Append("|2514=" + f_objTickerDataInfo.m_nLowRate );
                strBufProfileString.Append("|2515=" + f_objTickerDataInfo.m_nCloseRate);
                // The best buy and sell rates go out unscaled here. A raw 12345 stays 12345, where
                // the first builder would send 123.45.
                strBufProfileString.Append("|2508=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
                strBufProfileString.Append("|2509=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                strBufProfileString.Append("|2510=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
                strBufProfileString.Append("|2511=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                strBufProfileString.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // Tag 1306 repeats the close rate already sent as tag 2515.
                strBufProfileString.Append("|1306=" + f_objTickerDataInfo.m_nCloseRate);
                // The string is stored in the hidden field and also passed directly as the script
                // argument on the next line, so the page can read it either way.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strBufProfileString.ToString());
                // The built string is passed as the argument. Convert.ToInt32
                // throws if the script returns something that cannot be converted, and the
                // converted result is discarded.
                Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", strBufProfileString.ToString()));
                return 0;

            }
            // A skipped record reaches this return and also yields 0, exactly like a record that
            // was sent.
            return 0;

        }

        /// <summary>
        /// Builds the profile string for one index record and passes it to the same script member
        /// as the quote builder. Unlike the quote builder, it has no zero filter, so records with
        /// no trades are sent as well.
        /// </summary>
        private short ShowTickerCSEEQIndexDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder strBufProfileString = new StringBuilder();
            System.DateTime objLorvaDexStartTime = System.Convert.ToDateTime("01/01/1980");
            System.DateTime objLocalTime = objLorvaDexStartTime;
            objLocalTime = objLorvaDexStartTime;
            Int32 lMsgTime = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            // This value is sent as tag 102 for index records.
            Int32 lNetworkChange = 110;
            objLocalTime = objLocalTime.AddSeconds(lMsgTime);
            strBufProfileString.Append("10=0");
            strBufProfileString.Append("|11=");
            strBufProfileString.Append("|12=0");
            strBufProfileString.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
            strBufProfileString.Append("|101=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
            strBufProfileString.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
            strBufProfileString.Append("|102=" + lNetworkChange);
            // Unlike the other two builders, the timestamp is formatted here from the 1980 epoch.
            // "HH" is a 24-hour clock, so 01:00 and 13:00 print differently.
            // "MMM" follows the current culture.
            string strMessageTimeStamp = objLocalTime.ToString("ddMMMyyyy HH:mm:ss");
            strBufProfileString.Append("|1011=" + strMessageTimeStamp);
            strBufProfileString.Append("|103=");
            strBufProfileString.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            strBufProfileString.Append("|700=" + f_objTickerDataInfo.m_nFTCode);
            strBufProfileString.Append("|2517=" + f_objTickerDataInfo.m_nTradedVolume);
            // The instrument goes under tag 2552 and the symbol under tag 2550, whereas the other
            // builders put the symbol under tag 2501.
            strBufProfileString.Append("|2552=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument) );
            strBufProfileString.Append("|2565=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            strBufProfileString.Append("|2550=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol) );
            strBufProfileString.Append("|2562=" + (-Math.Log10(f_objTickerDataInfo.m_nPriceMultiplier)));
            // Tag 1301 is the raw last trade rate and tag 2520 is the same rate divided by 100 and
            // rounded to two places. A raw 254075 is sent as 254075 and as 2540.75.
            strBufProfileString.Append("|1301=" + f_objTickerDataInfo.m_nLastTradeRate);
            strBufProfileString.Append("|2520=" +Math.Round(f_objTickerDataInfo.m_nLastTradeRate/100.0,2));
            // Tag 2557 repeats the previous close already sent as tag 2565. Tag 1306 below is the
            // only tag that carries the close rate.
            strBufProfileString.Append("|2557=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            strBufProfileString.Append("|2512=" + f_objTickerDataInfo.m_nOpenRate);
            strBufProfileString.Append("|2513=" + f_objTickerDataInfo.m_nHighRate);
            strBufProfileString.Append("|2514=" + f_objTickerDataInfo.m_nLowRate);
            strBufProfileString.Append("|1306=" + f_objTickerDataInfo.m_nCloseRate);
            m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strBufProfileString.ToString());
            // The same call as in the quote builder: the script receives the whole string, and any
            // returned value is converted and then discarded.
            Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", strBufProfileString.ToString()));
            // The result is always 0.
            return 0;

        }

        
        

    }
}
