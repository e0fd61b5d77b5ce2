/*
 * Formats one row of a forward-rate DataTable into text messages and pushes them through the
 * "MyDataStream" channel of m_objMasterPumpForExcel to every window handle in the given list. Each
 * message is a leading digit, an '@', and then '|'-separated entries of the form header + key "="
 * + value, where the header repeats the row's identifying fields. The broken-date method uses an
 * "FWRC2" header. The forward-forward method and its Tullet variant use an "FWRC3" header, and
 * they first rescale and reformat the FFBid and FFAsk cells. When the online flag is 0, a "0@"
 * message goes out first, and a "1@" message follows in every case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Sockets;

using TickerPlant_UI;
using VelviNor;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_DCE;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_CBOT;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_DGCX;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_GlobalIndices;
using Tickerplant_SpreadSymbol;
using TickerPlant_INTL_FOREX;
using System.Web;
using NorviNor;
using SelveLor;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using DalvaRix;
using TickerPlant_BFX;
using TickerPlant_USE;
using System.Security.Cryptography;
using TickerPlant_ACE;
using TickerPlant_ECOIND;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Excel Methods

        /// <summary>
        /// Sends one broken-date row as up to two messages. If f_nOnlineFlag is 0, a "0@" message
        /// is sent first and its Date entry is marked with "S#". A "1@" message is then always
        /// built, with the Date entry left unmarked. f_nRowNumber must be a valid row index, and
        /// every column named below must exist in the table, or the row or column lookup throws
        /// before anything is sent.
        /// </summary>
        private void SendToExcelBrokenDateData(DataTable f_objDataTable, int f_nRowNumber, short f_nOnlineFlag, string f_strDate, string f_strCurrencyName, string f_strFWRCType, List<IntPtr> f_objArrayListWindowHandle)
        {
            // The same builder variable is assigned twice: once for the optional "0@" message and
            // once for the "1@" message.
            StringBuilder lstrSendMsg;

            // Every entry starts with this prefix. For example, currency "EURUSD", date value "D"
            // and type "T" make entries like "FWRC2#EURUSD#D#T#Days=<value>".
            string lstrCopyDataHeader = "FWRC2#" + f_strCurrencyName + "#" + f_strDate + "#" + f_strFWRCType + "#";
            // Any flag value other than 0 skips this block, so only the "1@" message below is
            // sent.
            if (f_nOnlineFlag == 0)
            {
                lstrSendMsg = new StringBuilder();
                // Inside this branch the flag is always 0, so the message begins with "0@".
                lstrSendMsg.Append(f_nOnlineFlag);

                lstrSendMsg.Append("@");
                // Only this message inserts "S#" between the header and the Date key. The "1@"
                // message below writes the Date entry without it. Cells holding DBNull come
                // through Convert.ToString as empty values.
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Date" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "SpotRateBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SPOT_RATE_BID"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "SpotRateAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SPOT_RATE_ASK"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "SwapPointBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SWAP_POINT_BID"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "SwapPointAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SWAP_POINT_ASK"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FORWARD_RATE_BID"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FORWARD_RATE_ASK"]) + '|');
                // With no target handles nothing is sent, and the built string is discarded.
                if (f_objArrayListWindowHandle.Count > 0)
                {
                    // Removes only the final character, which is the '|' appended after the last
                    // entry, so the message ends with a value rather than a separator.
                    lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
                }
            }
            // This second message is built and sent whatever the flag value, so a flag of 0
            // produces two sends for the same row.
            lstrSendMsg = new StringBuilder();
            lstrSendMsg.Append(1);

            lstrSendMsg.Append("@");
            // Unlike the "0@" message, the Date key has no "S#" marker here. The remaining seven
            // entries match the first message.
            lstrSendMsg.Append(lstrCopyDataHeader + "Date" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "SpotRateBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SPOT_RATE_BID"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "SpotRateAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SPOT_RATE_ASK"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "SwapPointBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SWAP_POINT_BID"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "SwapPointAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["SWAP_POINT_ASK"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FORWARD_RATE_BID"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FORWARD_RATE_ASK"]) + '|');
            if (f_objArrayListWindowHandle.Count > 0)
            {
                // Same trailing-separator trim as in the first message, done just before the send.
                lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
            }
        }
        /// <summary>
        /// Sends one forward-forward row. FFBid and FFAsk are rescaled when f_nQuoteFormat is 0 and
        /// rounded according to whether the currency name contains "INR". Entries share an "FWRC3"
        /// header that carries both leg symbols, the FWRC type and the quote format. As with the
        /// broken-date method, a "0@" message goes out only when f_nOnlineFlag is 0, followed by a
        /// "1@" message in every case.
        /// </summary>
        private void SendToExcelFwdFwdDateData(DataTable f_objDataTable, int f_nRowNumber, short f_nOnlineFlag, string f_strCurrencyName, string f_strFWRCType, int f_nQuoteFormat, List<IntPtr> f_objArrayListWindowHandle, int f_nFormatConverter)
        {
            StringBuilder lstrSendMsg;
            // These values feed only the header. The message body reads the Symbol1 and Symbol2
            // columns again, unchanged.
            string lstrSymbol1 = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]);
            string lstrSymbol2 = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]);
            // Only an exact, case-sensitive match on "Custom" appends the leg's date. For example,
            // "Custom" with Date1 "X" gives "CustomX" in the header, while the Symbols1 entry
            // still carries plain "Custom".
            if (lstrSymbol1 == "Custom")
            {
                lstrSymbol1 += Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]);
            }

            if (lstrSymbol2 == "Custom")
            {
                lstrSymbol2 += Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]);
            }
            // Change FFBid and FFAsk scaling
            string lstrFFBidProperty = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFBid"]);
            string lstrFFAskProperty = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFAsk"]);
            double lnFFBid = 0.00;
            double lnFFAsk = 0.00;
            if (lstrFFBidProperty != "")
            {
                lnFFBid = Convert.ToDouble(lstrFFBidProperty);
                // Quote format 0 multiplies by the integer f_nFormatConverter. For example, FFBid
                // "0.25" with converter 100 becomes 25. Any other quote format leaves the parsed
                // value unscaled.
                if (f_nQuoteFormat == 0)
                {
                    lnFFBid = lnFFBid * f_nFormatConverter;
                }

                // The check is a case-sensitive substring match on "INR". Names containing it get
                // four decimals, and all others get five. Continuing the example, 25 becomes
                // "25.0000" for "USDINR" and "25.00000" for "EURUSD".
                if (!(f_strCurrencyName.Contains("INR")))
                {
                    lstrFFBidProperty = lnFFBid.ToString("0.00000");
                }
                else
                {
                    lstrFFBidProperty = lnFFBid.ToString("0.0000");
                }


            }

            // Applies the same parse, scaling and rounding rules to the ask side, independently of
            // the bid. An empty bid does not stop a non-empty ask from being converted.
            if (lstrFFAskProperty != "")
            {
                lnFFAsk = Convert.ToDouble(lstrFFAskProperty);
                if (f_nQuoteFormat == 0)
                {
                    lnFFAsk = lnFFAsk * f_nFormatConverter;
                }
                if (!(f_strCurrencyName.Contains("INR")))
                {
                    lstrFFAskProperty = lnFFAsk.ToString("0.00000");
                }
                else
                {
                    lstrFFAskProperty = lnFFAsk.ToString("0.0000");
                }

            }
            // f_nQuoteFormat sent to Excel.
            string lstrCopyDataHeader = "FWRC3#" + f_strCurrencyName + "#" + lstrSymbol1 + "#" + lstrSymbol2 + "#" + f_strFWRCType + "#" + f_nQuoteFormat + "#";

            // A flag of 0 adds a leading "0@" message. Any other flag sends only the "1@" message
            // that follows.
            if (f_nOnlineFlag == 0)
            {
                lstrSendMsg = new StringBuilder();

                lstrSendMsg.Append(f_nOnlineFlag);

                lstrSendMsg.Append("@");
                // Both leg symbols and both leg dates carry the "S#" marker. The symbol values
                // come from the raw columns, not from the "Custom"-extended header symbols.
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightAsk"]) + '|');

                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightAsk"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
                // FFBid and FFAsk use the reformatted strings from above. Every other value is
                // passed through Convert.ToString exactly as stored in the row.
                lstrSendMsg.Append(lstrCopyDataHeader + "FFBid" + "=" + lstrFFBidProperty + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFAsk" + "=" + lstrFFAskProperty + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightAsk"]) + '|');
                if (f_objArrayListWindowHandle.Count > 0)
                {
                    // Drops the last '|' so the receiver sees no empty trailing entry. This
                    // happens only when there is at least one handle to send to.
                    lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
                }
            }
            // The "1@" message repeats the "0@" layout entry for entry, with the same "S#"
            // markers. Only the leading digit differs.
            lstrSendMsg = new StringBuilder();

            lstrSendMsg.Append(1);

            lstrSendMsg.Append("@");
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightAsk"]) + '|');

            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightAsk"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFBid" + "=" + lstrFFBidProperty + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFAsk" + "=" + lstrFFAskProperty + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightAsk"]) + '|');
            if (f_objArrayListWindowHandle.Count > 0)
            {
                lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                // The full handle list is passed in one call, so each listed window is targeted
                // with the same string.
                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
            }


        }
        /// <summary>
        /// Has the same message layout and send sequence as SendToExcelFwdFwdDateData. FFBid and
        /// FFAsk are only parsed and rounded to four decimals, with no rescaling and no check on
        /// the currency name. f_nQuoteFormat still appears in the header exactly as passed.
        /// </summary>
        private void SendToExcelFwdFwdDateDataTullet(DataTable f_objDataTable, int f_nRowNumber, short f_nOnlineFlag, string f_strCurrencyName, string f_strFWRCType, int f_nQuoteFormat, List<IntPtr> f_objArrayListWindowHandle, int f_nFormatConverter)
        {
            StringBuilder lstrSendMsg;
            string lstrSymbol1 = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]);
            string lstrSymbol2 = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]);
            if (lstrSymbol1 == "Custom")
            {
                lstrSymbol1 += Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]);
            }

            if (lstrSymbol2 == "Custom")
            {
                lstrSymbol2 += Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]);
            }
            // Change FFBid and FFAsk scaling
            string lstrFFBidProperty = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFBid"]);
            string lstrFFAskProperty = Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFAsk"]);
            double lnFFBid = 0.00;
            double lnFFAsk = 0.00;
            // The conversion ignores f_nQuoteFormat, so a stored "0.25" is sent as "0.2500". As in
            // the other method, empty cells stay empty, and non-numeric text throws a
            // FormatException.
            if (lstrFFBidProperty != "")
            {
                lnFFBid = Convert.ToDouble(lstrFFBidProperty);

                lstrFFBidProperty = lnFFBid.ToString("0.0000");
            }

            if (lstrFFAskProperty != "")
            {
                lnFFAsk = Convert.ToDouble(lstrFFAskProperty);

                lstrFFAskProperty = lnFFAsk.ToString("0.0000");
            }
            // f_nQuoteFormat sent to Excel.
            string lstrCopyDataHeader = "FWRC3#" + f_strCurrencyName + "#" + lstrSymbol1 + "#" + lstrSymbol2 + "#" + f_strFWRCType + "#" + f_nQuoteFormat + "#";

            // Sends the "0@" message only when the flag is 0. The entry order and "S#" markers
            // match the forward-forward method, so the receiver can parse both the same way.
            if (f_nOnlineFlag == 0)
            {
                lstrSendMsg = new StringBuilder();

                lstrSendMsg.Append(f_nOnlineFlag);

                lstrSendMsg.Append("@");
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightAsk"]) + '|');

                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightAsk"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFBid" + "=" + lstrFFBidProperty + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFAsk" + "=" + lstrFFAskProperty + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightBid"]) + '|');
                lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightAsk"]) + '|');
                if (f_objArrayListWindowHandle.Count > 0)
                {
                    lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
                }
            }
            // Always sends the "1@" copy of the row, whether or not the "0@" message was sent
            // above.
            lstrSendMsg = new StringBuilder();

            lstrSendMsg.Append(1);

            lstrSendMsg.Append("@");
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol1"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date1"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk1" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF1OutrightAsk"]) + '|');

            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "Symbols2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Symbol2"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "S#" + "FwdDate2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Date2"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightBid2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FwdOutrightAsk2" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FF2OutrightAsk"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "Days" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["Days"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFBid" + "=" + lstrFFBidProperty + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFAsk" + "=" + lstrFFAskProperty + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightBid" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightBid"]) + '|');
            lstrSendMsg.Append(lstrCopyDataHeader + "FFOutrightAsk" + "=" + Convert.ToString(f_objDataTable.Rows[f_nRowNumber]["FFOutrightAsk"]) + '|');
            if (f_objArrayListWindowHandle.Count > 0)
            {
                lstrSendMsg.Replace("|", "", lstrSendMsg.Length - 1, 1);
                // Nothing is sent when the handle list is empty. A non-empty list receives this
                // second message after the first when the flag is 0.
                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(lstrSendMsg), f_objArrayListWindowHandle);
            }


        }
        #endregion
    }
}
