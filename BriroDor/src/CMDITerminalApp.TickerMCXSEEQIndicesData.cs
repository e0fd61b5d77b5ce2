/*
 * Formats one market-data record for an equity index into a pipe-separated "key=value" string and
 * hands it to the ticker web page hosted in m_WebBrowserTicker. Each key is the integer value of a
 * member of one of the TickerPlant_Common field enums, and each value is taken from the header or
 * body of the incoming CCommonFeedDataInfo. The finished string is written into a hidden page
 * element and then passed to a script function on the page's "Ticker" element.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using Excel=Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_BSE;
using BriroDor;
using System.Configuration.Install;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Builds and sends the page update only for records that show trading activity, and
        /// returns E_SUCCESS whenever it returns, whether or not anything was sent.
        /// </summary>
        private short ShowTickerMCXSEEQIndicesDataInfo(TickerPlant_UI.CCommonFeedDataInfo f_objTickerDataInfo)
        {
            StringBuilder l_stbString = new StringBuilder();
            // Starting point for the header timestamp; the day and month are both 01, so the text
            // reads the same under day-first or month-first parsing.
            DateTime l_objTime = Convert.ToDateTime("01/01/1980");
            int l_nMsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            int l_nInstrumentType = (int)TickerPlant_Common.ENUM_INSTRUMENT_TYPE.ENUM_EQ_INDEX;

            l_objTime.AddSeconds(l_nMsgTimeStamp);
            // The string form of ConvertDate's result is reused as the E_EXPIRY value below, so
            // that field carries the message time rather than a contract expiry.
            string l_strLastTradeTime = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();

            // Convert.ToDateTime throws FormatException if the text is not a date in the current
            // culture, so a bad timestamp stops the method before the page is touched.
            DateTime l_objLastTradeTime = Convert.ToDateTime(l_strLastTradeTime);
            {

                // A record with both last trade rate and traded volume at zero is dropped; for
                // example rate 0 with volume 500 is still sent, and rate 0 with volume 0 is not.
                if (f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
                {

                    // This first field has no leading "|"; like the fields that follow, its key is
                    // the enum member's number.
                    l_stbString.Append((int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_BUY_PRICE + "=0");
                    // Sell price, message timestamp and bid quantity go out with an empty value,
                    // so the key is present but blank.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_SELL_PRICE + "=");
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_VOLUME + "=0");

                    // These keys carry header fields under the enum names as written, such as the
                    // segment id under E_NEWS_STATUS and the message category under E_STATUS.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_NEWS_STATUS + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_STATUS + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_INSTRUMENT_TYPE + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                    // Sends the fixed ENUM_EQ_INDEX number, while the header's own instrument type
                    // goes under E_INSTRUMENT_TYPE just above.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_SYMBOL_STR_NOT_DELETE + "="+l_nInstrumentType);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_EXPIRY + "=" + l_strLastTradeTime);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_MSG_TIME_STAMP + "=");
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_MSG_LENGTH + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);


                    // Index-specific body fields are packed into quote and detail keys; for
                    // example the decimal locator goes under E_Option_Type and the previous close
                    // under E_ASK_QTY.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_FI_CODE + "=" + f_objTickerDataInfo.m_nFTCode);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_EXPIRY_DATE1 + "=" + f_objTickerDataInfo.m_nUniqueIdentifier);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_STRIKE_PRICE + "=" + f_objTickerDataInfo.m_nIndicativeFlag);
                    // The index name arrives as a byte buffer and is passed through
                    // RemoveTrailingNullChar before being appended as text.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_GLOBAL_IND_INDEX + "=" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btIndexName));
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_Option_Type + "=" + f_objTickerDataInfo.m_nDecimalLocator);
                    // Prices are appended as the raw numbers held in the record, with no scaling
                    // applied here.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_LAST + "=" + f_objTickerDataInfo.m_nLastTradePrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_OPEN + "=" + f_objTickerDataInfo.m_nOpenRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_HIGH + "=" + f_objTickerDataInfo.m_nHighRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_LOW + "=" + f_objTickerDataInfo.m_nLowRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_CLOSE + "=" + f_objTickerDataInfo.m_nCloseRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_ASK_QTY + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_BID_QTY + "=");

                    // Open, high and low are sent a second time under the day keys, so the page
                    // receives the same three values under two sets of keys.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_DAY_OPEN + "=" + f_objTickerDataInfo.m_nOpenRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_DAY_HIGH + "=" + f_objTickerDataInfo.m_nHighRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_OUT_MODE_INFORMATION_FIELDS.E_DAY_LOW + "=" + f_objTickerDataInfo.m_nLowRate);

                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_WEEK_CLOSE + "=" + f_objTickerDataInfo.m_nWeekClosePrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_WEEK_HIGH + "=" + f_objTickerDataInfo.m_nWeekHighPrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_WEEK_LOW + "=" + f_objTickerDataInfo.m_nWeeklyLowRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_MONTH_HIGH + "=" + f_objTickerDataInfo.m_nMonthHighPrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_MONTH_LOW + "=" + f_objTickerDataInfo.m_nMonthLowPrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_52WEEK_HIGH + "=" + f_objTickerDataInfo.m_nYearlyHighRate);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_52WEEK_LOW + "=" + f_objTickerDataInfo.m_nYearlyLowRate);
                    // The 52-week high and low dates take their timestamps through the same
                    // ConvertDate call as the header time.
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_52WEEK_HIGH_DATE + "=" + ConvertDate(f_objTickerDataInfo.m_nWeek52HighMsgTimeStamp).ToString());
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_DETAIL_FIELDS.E_52WEEK_LOW_DATE + "=" + ConvertDate(f_objTickerDataInfo.m_nWeek52LowMsgTimeStamp).ToString());
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_LIFE_HIGH + "=" + f_objTickerDataInfo.m_nLifeTimeHighPrice);
                    l_stbString.Append("|" + (int)TickerPlant_Common.ENUM_TICKER_REPORT_QUOTE_FIELDS.E_LIFE_LOW + "=" + f_objTickerDataInfo.m_nLifeTimeLowPrice);

                    // Both page lookups need the document loaded and holding elements with the ids
                    // "m_HdnProfileString" and "Ticker"; the hidden value is set before the script
                    // call.
                    m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", l_stbString.ToString());
                    HtmlElement objTicker = m_WebBrowserTicker.Document.GetElementById("Ticker");
                    // InvokeMember calls the page's AddOrUpdateHashTable script function with the
                    // full string as its one argument.
                    Convert.ToInt32(objTicker.InvokeMember("AddOrUpdateHashTable", new object[] { l_stbString.ToString() }));
                }
            }

            // The same success code comes back for records skipped by the activity check, so
            // callers cannot tell a sent update from a dropped one.
            return (short)TickerPlant_Common.ENUM_RESULT_FLAG.E_SUCCESS;
        }
    }
}
