/*
 * Turns one feed record into a pipe-delimited "key=value" string and hands it to the page hosted
 * in m_WebBrowserTicker. Each method first writes the string into the hidden element
 * m_HdnProfileString and then raises onclick on m_BtnAppletInit. Both methods send nothing unless
 * the last trade rate or the net change is nonzero. They build the same fields in the same order
 * and differ in only two places: the feed type value (3 or 14) and whether the strike price is
 * scaled.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using Tullett = TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using Foirbil = TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using SGX = TickerPlant_SGX;
using DGCX = TickerPlant_DGCX;
using GeneralFeed = TickerPlant_GeneralFeed;
using ICE = TickerPlant_ICE;
using NMCE = TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using CBOT = TickerPlant_CBOT;
using CME = TickerPlant_CME;
using ECOIND = TickerPlant_ECOIND;
using BMY = TickerPlant_BURSAMALAYSIA;
using LIFFE = TickerPlant_LIFFE;
using SMX = TickerPlant_SMX;
using GBOT = TickerPlant_GBOT;
using BFX = TickerPlant_BFX;
using USE = TickerPlant_USE;
using DCE = TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Builds the profile string for a record, with feed type 3 and the strike price multiplied
        /// by 10000, and pushes it to the browser page. It returns 0 whether or not anything was
        /// sent.
        /// </summary>
        private short ShowTickerNCXFAODataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbProfileString = new StringBuilder();
            // This is the base date that header timestamps count from. The string reads as 1
            // January 1980 whether the current culture puts the day or the month first.
            DateTime l_objFromDate = System.Convert.ToDateTime("01/01/1980");
            // The header timestamp is taken as whole seconds after the 1980 base. For example,
            // 3600 gives 01 Jan 1980 01:00:00 AM.
            int l_nTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            DateTime l_FormatTimestamp;
            // This constant goes into the FeedType field. The InstrumentType field is filled
            // separately from the message header.
            short l_nInstrumentType = 3;
            l_objFromDate = l_objFromDate = System.Convert.ToDateTime("01/01/1980");
            l_FormatTimestamp = l_objFromDate.AddSeconds(l_nTimeStamp);

            // A record whose last trade rate and net change are both 0 is dropped without output.
            // A record with rate 0 and net change 5 still passes.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0))
            {

                // Only the first field has no leading "|". Every later field starts with one, so
                // the string has no trailing separator. The header's segment id is written under
                // the exchange code key.
                l_sbProfileString.Append(FieldId.f_ExchangeCode + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbProfileString.Append("|" + FieldId.f_MsgCategory + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_sbProfileString.Append("|" + FieldId.f_InstrumentType + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_sbProfileString.Append("|" + FieldId.f_FeedType + "=" + l_nInstrumentType);
                // "hh" is a 12-hour clock and "tt" adds the AM/PM designator after a colon. The
                // 3600-second example prints as "01Jan1980 01:00:00:AM". The month abbreviation
                // follows the current culture.
                l_sbProfileString.Append("|" + FieldId.f_LocalTimestamp + "=" + l_FormatTimestamp.ToString("ddMMMyyyy hh:mm:ss:tt"));
                // The key is written with an empty value, so the string keeps the same set of keys
                // even when there is no value.
                l_sbProfileString.Append("|" + FieldId.f_ExchangeTimestamp + "=");
                l_sbProfileString.Append("|" + FieldId.f_MessageLength + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_sbProfileString.Append("|" + FieldId.f_FTCode + "=" + f_objTickerDataInfo.m_nFTCode);
                l_sbProfileString.Append("|" + FieldId.f_INSTRUMENT_ID + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                l_sbProfileString.Append("|" + FieldId.f_SYMBOL + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbProfileString.Append("|" + FieldId.f_EXPIRLEY_DATE + "=" + f_objTickerDataInfo.m_nContractExpiry);
                // Only this method scales the strike price; for example, 25 is sent as 250000.
                // ShowTickerNCXIRDDataInfo sends it unchanged.
                l_sbProfileString.Append("|" + FieldId.f_STRIKE_PRICE + "=" + f_objTickerDataInfo.m_nStrikePrice * 10000);
                l_sbProfileString.Append("|" + FieldId.f_OPTION_TYPE + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                // The literal char 'N' is appended as text, so every record reports "N" for block
                // deal.
                l_sbProfileString.Append("|" + FieldId.f_BLOCK_DEAL + "=" + 'N');
                // Last, open, high, low, close, average and previous-close rates go out as raw
                // integers. Only the best buy and sell rates are divided by 100.
                l_sbProfileString.Append("|" + FieldId.f_LAST_RATE + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_sbProfileString.Append("|" + FieldId.f_LAST_QTY + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_sbProfileString.Append("|" + FieldId.f_LAST_TIME + "=");
                l_sbProfileString.Append("|" + FieldId.f_OPEN_RATE + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_sbProfileString.Append("|" + FieldId.f_HIGH_RATE + "=" + f_objTickerDataInfo.m_nHighRate);
                l_sbProfileString.Append("|" + FieldId.f_LOW_RATE + "=" + f_objTickerDataInfo.m_nLowRate);
                l_sbProfileString.Append("|" + FieldId.f_CLOSE_RATE + "=" + f_objTickerDataInfo.m_nCloseRate);
                l_sbProfileString.Append("|" + FieldId.f_ATP + "=" + f_objTickerDataInfo.m_nAverageTradedPrice);

                l_sbProfileString.Append("|" + FieldId.f_TOTAL_BUY_QTY + "=" + f_objTickerDataInfo.m_nTotalBuyQty);
                l_sbProfileString.Append("|" + FieldId.f_TOTAL_SELL_QTY + "=" + f_objTickerDataInfo.m_nTotalSellQty);
                // Open interest is always sent as 0 and does not come from the record.
                l_sbProfileString.Append("|" + FieldId.f_OPEN_INTEREST + "=" + 0);
                l_sbProfileString.Append("|" + FieldId.f_PREVIOUS_CLOSE + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // The rate is divided by 100.0 before rounding to two places, so 12345 gives
                // 123.45. Only the first depth level is read, so m_objBestBuySell must hold at
                // least one entry.
                l_sbProfileString.Append("|" + FieldId.f_BEST_BUY_RATE + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0, 2));
                l_sbProfileString.Append("|" + FieldId.f_BEST_BUY_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_sbProfileString.Append("|" + FieldId.f_BEST_SELL_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_sbProfileString.Append("|" + FieldId.f_BEST_SELL_RATE + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0, 2));

                // The hidden value is set before the click is raised, so anything reacting to the
                // click finds the new string already in place. HtmlDocument.GetElementById returns
                // null when the id is absent, which would throw here. The page must therefore be
                // loaded and contain both elements.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbProfileString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");
            }
            // The return value is 0 in every path, so callers cannot use it to tell whether the
            // record was sent.
            return 0;
        }

        /// <summary>
        /// Builds the same profile string as ShowTickerNCXFAODataInfo, in the same field order, but
        /// with feed type 14 and an unscaled strike price. It pushes the string to the browser page
        /// the same way and returns 0.
        /// </summary>
        private short ShowTickerNCXIRDDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_sbProfileString = new StringBuilder();
            DateTime l_objFromDate = System.Convert.ToDateTime("01/01/1980");
            int l_nTimeStamp = (int)f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            DateTime l_FormatTimestamp;
            // This is the FeedType value for this path; ShowTickerNCXFAODataInfo uses 3 instead.
            short l_nInstrumentType = 14;
            l_objFromDate = l_objFromDate = System.Convert.ToDateTime("01/01/1980");
            l_FormatTimestamp = l_objFromDate.AddSeconds(l_nTimeStamp);

            // The same filter applies: a record with both last trade rate and net change at 0
            // produces no string and no click.
            if ((f_objTickerDataInfo.m_nLastTradeRate != 0) || (f_objTickerDataInfo.m_nNetChange != 0))
            {

                l_sbProfileString.Append(FieldId.f_ExchangeCode + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                l_sbProfileString.Append("|" + FieldId.f_MsgCategory + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                l_sbProfileString.Append("|" + FieldId.f_InstrumentType + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                l_sbProfileString.Append("|" + FieldId.f_FeedType + "=" + l_nInstrumentType);
                // The timestamp has the same 12-hour layout as the other method. For example,
                // 86400 seconds prints as "02Jan1980 12:00:00:AM".
                l_sbProfileString.Append("|" + FieldId.f_LocalTimestamp + "=" + l_FormatTimestamp.ToString("ddMMMyyyy hh:mm:ss:tt"));
                l_sbProfileString.Append("|" + FieldId.f_ExchangeTimestamp + "=");
                l_sbProfileString.Append("|" + FieldId.f_MessageLength + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
                l_sbProfileString.Append("|" + FieldId.f_FTCode + "=" + f_objTickerDataInfo.m_nFTCode);
                l_sbProfileString.Append("|" + FieldId.f_INSTRUMENT_ID + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument));
                l_sbProfileString.Append("|" + FieldId.f_SYMBOL + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
                l_sbProfileString.Append("|" + FieldId.f_EXPIRLEY_DATE + "=" + f_objTickerDataInfo.m_nContractExpiry);
                // The strike price is passed through as received, without the ×10000 factor
                // applied in ShowTickerNCXFAODataInfo.
                l_sbProfileString.Append("|" + FieldId.f_STRIKE_PRICE + "=" + f_objTickerDataInfo.m_nStrikePrice);
                l_sbProfileString.Append("|" + FieldId.f_OPTION_TYPE + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType));
                l_sbProfileString.Append("|" + FieldId.f_BLOCK_DEAL + "=" + 'N');
                l_sbProfileString.Append("|" + FieldId.f_LAST_RATE + "=" + f_objTickerDataInfo.m_nLastTradeRate);
                l_sbProfileString.Append("|" + FieldId.f_LAST_QTY + "=" + f_objTickerDataInfo.m_nTradedVolume);
                l_sbProfileString.Append("|" + FieldId.f_LAST_TIME + "=");
                l_sbProfileString.Append("|" + FieldId.f_OPEN_RATE + "=" + f_objTickerDataInfo.m_nOpenRate);
                l_sbProfileString.Append("|" + FieldId.f_HIGH_RATE + "=" + f_objTickerDataInfo.m_nHighRate);
                l_sbProfileString.Append("|" + FieldId.f_LOW_RATE + "=" + f_objTickerDataInfo.m_nLowRate);
                l_sbProfileString.Append("|" + FieldId.f_CLOSE_RATE + "=" + f_objTickerDataInfo.m_nCloseRate);
                l_sbProfileString.Append("|" + FieldId.f_ATP + "=" + f_objTickerDataInfo.m_nAverageTradedPrice);

                l_sbProfileString.Append("|" + FieldId.f_TOTAL_BUY_QTY + "=" + f_objTickerDataInfo.m_nTotalBuyQty);
                l_sbProfileString.Append("|" + FieldId.f_TOTAL_SELL_QTY + "=" + f_objTickerDataInfo.m_nTotalSellQty);
                // As in the other method, open interest is fixed at 0.
                l_sbProfileString.Append("|" + FieldId.f_OPEN_INTEREST + "=" + 0);
                l_sbProfileString.Append("|" + FieldId.f_PREVIOUS_CLOSE + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                // As in the other method, only depth entry 0 is read and the rate is divided by
                // 100.0 and rounded to two places. For example, 9875 becomes 98.75.
                l_sbProfileString.Append("|" + FieldId.f_BEST_BUY_RATE + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate / 100.0, 2));
                l_sbProfileString.Append("|" + FieldId.f_BEST_BUY_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
                l_sbProfileString.Append("|" + FieldId.f_BEST_SELL_QTY + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
                l_sbProfileString.Append("|" + FieldId.f_BEST_SELL_RATE + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate / 100.0, 2));

                // The hidden value must be set before onclick is raised, the same ordering as in
                // ShowTickerNCXFAODataInfo. A missing element id makes GetElementById return null
                // and these calls throw.
                m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_sbProfileString.ToString());
                m_WebBrowserTicker.Document.GetElementById("m_BtnAppletInit").RaiseEvent("onclick");

            }
            // The method returns 0 whether the record was shown or skipped.
            return 0;
        }

    }
}
