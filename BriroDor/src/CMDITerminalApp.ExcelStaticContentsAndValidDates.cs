using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;
using TickerPlant_Global;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// This routine set value to Excel for Forward Rate board .
        /// </summary>
        /// <param name="f_strCurrencyName">Currency pair</param>
        /// <param name="f_strFWRCType">Forward rate board type</param>
        /// <param name="f_objDataTable">Forward rate table</param>
        /// <param name="f_objWindowHandleArrayList">Excel window handles</param>
        /// <param name="f_nOnlineFlag">Online flag</param>
        /// <param name="f_nQuoteFormat">Quote format</param>
        private void SetDataTableStaticContentsToExcel(string f_strCurrencyName, string f_strFWRCType, DataTable f_objDataTable, List<IntPtr> f_objWindowHandleArrayList, short f_nOnlineFlag, int f_nQuoteFormat)
        {
            // Any exception while building or sending ends the call and is written to the error
            // log, and nothing is sent for that call.
            try
            {
                // Rates in every row except row 0 are divided by this value. For example, a raw
                // EURUSD bid of 2550 in quote format 1 becomes 2550 / 10000 = 0.2550. A raw USDINR
                // bid of 45.5 becomes 45.5 / 100 = 0.4550.
                double dblDivideValue = 1;

                // The divisor stays 1 unless the quote format is 1. Even then, only the pairs
                // listed below are scaled. Any other pair, or any other format, passes its rates
                // through unscaled.
                if (f_nQuoteFormat == 1)
                {
                    // These pairs are scaled by 100, so 4550 becomes 45.50.
                    if (f_strCurrencyName == "USDINR" || f_strCurrencyName == "USDJPY" || f_strCurrencyName == "EURINR")
                    {
                        dblDivideValue = 100;
                    }
                    else if (f_strCurrencyName == "EURUSD" ||
                        f_strCurrencyName == "AUDUSD" ||
                        f_strCurrencyName == "USDCHF" ||
                        f_strCurrencyName == "USDCAD" ||
                        f_strCurrencyName == "CHFINR" ||
                        f_strCurrencyName == "AUDINR" ||
                        f_strCurrencyName == "GBPINR" ||
                        f_strCurrencyName == "USDMYR" ||
                        f_strCurrencyName == "CADINR" ||
                        f_strCurrencyName == "NZDINR" ||
                        f_strCurrencyName == "NZDUSD" ||
                        f_strCurrencyName == "JPYINR" ||
                        f_strCurrencyName == "NOKINR" ||
                        f_strCurrencyName == "SGDINR" ||
                        f_strCurrencyName == "USDNOK" ||
                        f_strCurrencyName == "USDSGD" ||
                        f_strCurrencyName == "USDZAR" ||
                        f_strCurrencyName == "USDPLN" ||
                        f_strCurrencyName == "ZARINR" ||
                        f_strCurrencyName == "THBINR" ||
                        f_strCurrencyName == "AEDINR" ||
                        f_strCurrencyName == "CNYINR" ||
                        f_strCurrencyName == "AEDUSD" ||
                        f_strCurrencyName == "USDSEK"
                    )
                    {
                        // These pairs are scaled by 10000.
                        dblDivideValue = 10000;
                    }
                    else if (f_strCurrencyName == "GBPUSD")
                    {
                        // GBPUSD uses the same divisor as the pairs in the list above.
                        dblDivideValue = 10000;
                    }
                }
                StringBuilder objDataReceived = new StringBuilder();
                StringBuilder objData = new StringBuilder();

                // The message is "<online flag>@" followed by the '|'-separated key=value items.
                objData.Append(f_nOnlineFlag);
                objData.Append("@");

                // Every item key starts with "FWRC1#<pair>#<board type>#<quote format>#". For
                // example, a bid in row 3 of a month-end USDINR board in quote format 1 goes out
                // as "FWRC1#USDINR#Month End Rates#1#BidPrice3=...". The receiving sheet matches
                // on this exact text, so the separators and their order must not change.
                string strKey = "FWRC1#" + f_strCurrencyName + "#" + f_strFWRCType + "#" + f_nQuoteFormat + "#";

                // Only USDINR and EURINR month-end boards use this layout. It has a MonthEndDate
                // key and no Days key. Every other pair or board type goes to the general layout
                // below, which sends the date as PillarDate.
                if ((f_strCurrencyName == "USDINR" || f_strCurrencyName == "EURINR") && f_strFWRCType == "Month End Rates")
                {
                    for (int nRowIndex = 0; nRowIndex < f_objDataTable.Rows.Count; nRowIndex++)
                    {
                        for (int nColumnIndex = 0; nColumnIndex < f_objDataTable.Columns.Count; nColumnIndex++)
                        {
                            string strColumnHeader = f_objDataTable.Columns[nColumnIndex].ColumnName;

                            switch (strColumnHeader)
                            {
                                case "Sr No":
                                    // Text fields are sent exactly as Convert.ToString gives them.
                                    // A DBNull value becomes an empty value.
                                    objDataReceived.Append(string.Concat(strKey, "SrNo.", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "sExchangeSymbolCal":
                                    objDataReceived.Append(string.Concat(strKey, "S#Desc.", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "sLastForwardDate":
                                    objDataReceived.Append(string.Concat(strKey, "S#MonthEndDate", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "nBidRate":
                                    double dblBidPrice = 0;
                                    string strBidPrice = "";
                                    // Row 0 is sent as it stands, with no divisor, while every
                                    // later row is scaled. Keep this split if the row order of the
                                    // table changes.
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblBidPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strBidPrice = dblBidPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        // In the month-end layout, bid, ask and mid for rows after
                                        // row 0 are sent only when both Bid% and Ask% are filled
                                        // in. Otherwise the key is still sent, but with an empty
                                        // value. This lookup needs both "Bid%" and "Ask%" columns
                                        // to exist in the table.
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex]["Bid%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex]["Ask%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblBidPrice = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strBidPrice = dblBidPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "BidPrice", nRowIndex, "=", strBidPrice, '|'));
                                    break;

                                case "nAskRate":
                                    double dblAskPrice = 0;
                                    string strAskPrice = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblAskPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strAskPrice = dblAskPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex]["Bid%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex]["Ask%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblAskPrice = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strAskPrice = dblAskPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "AskPrice", nRowIndex, "=", strAskPrice, '|'));
                                    break;

                                case "Bid%":
                                    objDataReceived.Append(string.Concat(strKey, "Bid%", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Ask%":
                                    objDataReceived.Append(string.Concat(strKey, "Ask%", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Forward Bid":
                                    objDataReceived.Append(string.Concat(strKey, "FwdOutrightBid", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Forward Ask":
                                    objDataReceived.Append(string.Concat(strKey, "FwdOutrightAsk", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;

                                case "MidPrice":
                                    double dblMidPrice = 0;
                                    string strMidPrice = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblMidPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strMidPrice = dblMidPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex]["Bid%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex]["Ask%"]) != "" && Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            // The mid is recomputed from the scaled nBidRate and
                                            // nAskRate columns, not read from this column. This
                                            // column is only checked for being non-empty. For
                                            // example, a bid of 2550 and an ask of 2570 in a pair
                                            // scaled by 10000 give (0.2550 + 0.2570) / 2 = 0.2560.
                                            dblMidPrice = (Convert.ToDouble(Convert.ToDouble(f_objDataTable.Rows[nRowIndex]["nBidRate"]) / dblDivideValue) + Convert.ToDouble(Convert.ToDouble(f_objDataTable.Rows[nRowIndex]["nAskRate"]) / dblDivideValue)) / 2;
                                            strMidPrice = dblMidPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "MidPrice", nRowIndex, "=", strMidPrice, '|'));
                                    break;

                                case "nOpenRate":
                                    double dblOpenRate = 0;
                                    string strOpenRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblOpenRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strOpenRate = dblOpenRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        // Open, high, low and close need only their own column to
                                        // be non-empty, even in the month-end layout. They do not
                                        // depend on Bid% or Ask%.
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblOpenRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strOpenRate = dblOpenRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Open", nRowIndex, "=", strOpenRate, '|'));
                                    break;

                                case "nHighRate":
                                    double dblHighRate = 0;
                                    string strHighRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblHighRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strHighRate = dblHighRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblHighRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strHighRate = dblHighRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "High", nRowIndex, "=", strHighRate, '|'));
                                    break;

                                case "nLowRate":
                                    double dblLowRate = 0;
                                    string strLowRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblLowRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strLowRate = dblLowRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblLowRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strLowRate = dblLowRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Low", nRowIndex, "=", strLowRate, '|'));
                                    break;

                                case "nCloseRate":
                                    double dblClose = 0;
                                    string strClose = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblClose = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            strClose = dblClose.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblClose = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            strClose = dblClose.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Close", nRowIndex, "=", strClose, '|'));
                                    break;

                                case WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE:
                                    objDataReceived.Append(string.Concat(strKey, "S#Source", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;

                                // A timestamp item is left out entirely when it is empty, while
                                // the other fields are still sent with an empty value.
                                case "sTimeStamp":
                                    if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                    {
                                        objDataReceived.Append(string.Concat(strKey, "S#Time", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    }
                                    break;

                                // Columns not named here are not sent.
                                default:
                                    break;
                            }
                        }
                    }

                    // A table with no rows, or with no recognised column names, builds nothing,
                    // and in that case nothing is sent at all.
                    if (Convert.ToString(objDataReceived) != "")
                    {
                        objData.Append(Convert.ToString(objDataReceived));
                        // This drops the last character, which is always the '|' after the final
                        // item. Without it, the receiver would see an empty trailing item. Only
                        // the last character is touched, so any '|' inside a value is kept.
                        objData.Replace("|", "", objData.Length - 1, 1);
                        // The message goes to every window handle in the list in a single send on
                        // the "MyDataStream" channel.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(objData), f_objWindowHandleArrayList);
                    }
                }
                else
                {
                    for (int nRowIndex = 0; nRowIndex < f_objDataTable.Rows.Count; nRowIndex++)
                    {
                        for (int nColumnIndex = 0; nColumnIndex < f_objDataTable.Columns.Count; nColumnIndex++)
                        {
                            string strColumnHeader = f_objDataTable.Columns[nColumnIndex].ColumnName;

                            switch (strColumnHeader)
                            {
                                case "Sr No":
                                    objDataReceived.Append(string.Concat(strKey, "SrNo.", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "sExchangeSymbolCal":
                                    objDataReceived.Append(string.Concat(strKey, "S#Desc.", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                // Only the general layout sends a Days item.
                                case "Days":
                                    objDataReceived.Append(string.Concat(strKey, "Days", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "sLastForwardDate":
                                    objDataReceived.Append(string.Concat(strKey, "S#PillarDate", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "nBidRate":
                                    double dblBidPrice = 0;
                                    string strBidPrice = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblBidPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            // Any pair whose name does not contain "INR" is shown
                                            // to five decimals here. INR pairs get four.
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strBidPrice = dblBidPrice.ToString("0.00000");
                                            else
                                                strBidPrice = dblBidPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblBidPrice = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            // For non-INR pairs, five decimals are used in later
                                            // rows only while a month-wise request in quote format
                                            // 1 is registered for the same pair. Otherwise four
                                            // decimals are used. Row 0 of a non-INR pair always
                                            // uses five decimals.
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strBidPrice = dblBidPrice.ToString("0.00000");
                                            else
                                                strBidPrice = dblBidPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "BidPrice", nRowIndex, "=", strBidPrice, '|'));
                                    break;

                                case "nAskRate":
                                    double dblAskPrice = 0;
                                    string strAskPrice = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblAskPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strAskPrice = dblAskPrice.ToString("0.00000");
                                            else
                                                strAskPrice = dblAskPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblAskPrice = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strAskPrice = dblAskPrice.ToString("0.00000");
                                            else
                                                strAskPrice = dblAskPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "AskPrice", nRowIndex, "=", strAskPrice, '|'));
                                    break;

                                case "Bid%":
                                    objDataReceived.Append(string.Concat(strKey, "Bid%", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Ask%":
                                    objDataReceived.Append(string.Concat(strKey, "Ask%", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Forward Bid":
                                    objDataReceived.Append(string.Concat(strKey, "FwdOutrightBid", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;
                                case "Forward Ask":
                                    objDataReceived.Append(string.Concat(strKey, "FwdOutrightAsk", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;

                                case "MidPrice":
                                    double dblMidPrice = 0;
                                    string strMidPrice = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblMidPrice = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strMidPrice = dblMidPrice.ToString("0.00000");
                                            else
                                                strMidPrice = dblMidPrice.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            // As in the month-end layout, the mid comes from
                                            // nBidRate and nAskRate of the same row, scaled the
                                            // same way, so both columns must be present in the
                                            // table.
                                            dblMidPrice = (Convert.ToDouble(Convert.ToDouble(f_objDataTable.Rows[nRowIndex]["nBidRate"]) / dblDivideValue) + Convert.ToDouble(Convert.ToDouble(f_objDataTable.Rows[nRowIndex]["nAskRate"]) / dblDivideValue)) / 2;
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strMidPrice = dblMidPrice.ToString("0.00000");
                                            else
                                                strMidPrice = dblMidPrice.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "MidPrice", nRowIndex, "=", strMidPrice, '|'));
                                    break;

                                case "nOpenRate":
                                    double dblOpenRate = 0;
                                    string strOpenRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblOpenRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strOpenRate = dblOpenRate.ToString("0.00000");
                                            else
                                                strOpenRate = dblOpenRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblOpenRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strOpenRate = dblOpenRate.ToString("0.00000");
                                            else
                                                strOpenRate = dblOpenRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Open", nRowIndex, "=", strOpenRate, '|'));
                                    break;

                                case "nHighRate":
                                    double dblHighRate = 0;
                                    string strHighRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblHighRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strHighRate = dblHighRate.ToString("0.00000");
                                            else
                                                strHighRate = dblHighRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblHighRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strHighRate = dblHighRate.ToString("0.00000");
                                            else
                                                strHighRate = dblHighRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "High", nRowIndex, "=", strHighRate, '|'));
                                    break;

                                case "nLowRate":
                                    double dblLowRate = 0;
                                    string strLowRate = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblLowRate = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strLowRate = dblLowRate.ToString("0.00000");
                                            else
                                                strLowRate = dblLowRate.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblLowRate = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strLowRate = dblLowRate.ToString("0.00000");
                                            else
                                                strLowRate = dblLowRate.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Low", nRowIndex, "=", strLowRate, '|'));
                                    break;

                                case "nCloseRate":
                                    double dblClose = 0;
                                    string strClose = "";
                                    if (nRowIndex == 0)
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblClose = Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]);
                                            if (!f_strCurrencyName.Contains("INR"))
                                                strClose = dblClose.ToString("0.00000");
                                            else
                                                strClose = dblClose.ToString("0.0000");
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                        {
                                            dblClose = (Convert.ToDouble(f_objDataTable.Rows[nRowIndex][nColumnIndex]) / dblDivideValue);
                                            if (!f_strCurrencyName.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                                strClose = dblClose.ToString("0.00000");
                                            else
                                                strClose = dblClose.ToString("0.0000");
                                        }
                                    }
                                    objDataReceived.Append(string.Concat(strKey, "Close", nRowIndex, "=", strClose, '|'));
                                    break;

                                case WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE:
                                    objDataReceived.Append(string.Concat(strKey, "S#Source", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    break;

                                case "sTimeStamp":
                                    if (Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]) != "")
                                    {
                                        objDataReceived.Append(string.Concat(strKey, "S#Time", nRowIndex, "=", Convert.ToString(f_objDataTable.Rows[nRowIndex][nColumnIndex]), '|'));
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    if (Convert.ToString(objDataReceived) != "")
                    {
                        objData.Append(Convert.ToString(objDataReceived));
                        objData.Replace("|", "", objData.Length - 1, 1);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(objData), f_objWindowHandleArrayList);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelRTD.cs", "SetDataTableStaticContentsToExcel()", ex.Message, (short)TickerPlant.ERRORLOG);
            }
        }

        /// <summary>
        /// This routine gets vaid date for monthly contracts without Holiday and weekend
        /// </summary>
        /// <param name="f_objDate">Date</param>
        /// <returns>Valid date</returns>
        private DateTime GetValidDateforMonthlySystem(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // This returns the first business day on or after the given date. If that day falls in
            // the next month, the search instead starts from the day before the given date, using
            // the descending lookup, so the result stays inside the original month. For example,
            // if the last day of a month is a Saturday, the forward search crosses into the next
            // month, so the search starts again from the day before.
            DateTime objTempDate = f_objDate;

            DateTime objValidDate = GetValidDate(f_objDate, f_strHolidayList);

            // Only the month is compared, not the year.
            if (objTempDate.Month == objValidDate.Month)
            {
                return objValidDate;
            }

            //Check For the Valid Date From penultimate day
            DateTime objDate = GetValidDscDateforMonthlySystem(objTempDate.AddDays(-1), f_strHolidayList);
            return objDate;
        }
        private string GetDates(string f_strDateText)
        {
            // The date is normalised to upper-case "dd-MMM-yyyy", the same form as the holiday
            // list entries. The month abbreviation follows the current culture. Text that cannot
            // be parsed throws.
            f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
            return f_strDateText;
        }

        /// <summary>
        /// This routine gets vaid date without Holiday and weekend
        /// </summary>
        /// <param name="f_objDate">Date</param>
        /// <returns>Valid date</returns>
        private DateTime GetValidDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool blnResult = false;
            try
            {
                // The holiday list is '|'-separated, and each entry must be upper-case
                // "dd-MMM-yyyy" to match.
                string holiday = f_strHolidayList.ToString();
                string line = holiday;
                string[] arrFields = line.Split('|');
                string strDate = f_objDate.ToString("dd-MMM-yyyy").ToUpper();

                // Split always returns at least one element, so the weekend test inside this loop
                // always runs once, even when the list is empty.
                for (int i = 0; i < arrFields.Length; i++)
                {
                    // A date is skipped when it is a Saturday or Sunday, or when it equals any
                    // holiday entry exactly, including case and format.
                    if (strDate.Equals(arrFields[i].ToString()) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        blnResult = true;
                        break;
                    }
                    blnResult = false;
                }
            }
            catch (Exception ex)
            {
                // After a failure, the given date is returned unchanged unless a skip was already
                // found.
                CErrorLog.WriteLog("ExcelRTD.cs", "GetValidDate()", ex.Message, (short)TickerPlant.ERRORLOG);
            }
            if (blnResult == true)
            {
                // This moves forward one day at a time by recursion. Each consecutive weekend day
                // or holiday adds one more call, so a long run of listed dates gives a deeper call
                // chain.
                return GetValidDate(f_objDate.AddDays(1), f_strHolidayList);
            }
            return f_objDate;
        }
    }
}
