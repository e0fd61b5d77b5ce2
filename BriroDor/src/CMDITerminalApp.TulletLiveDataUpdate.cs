/*
 * Applies one live quote to a currency's forward-rate table and pushes the changed values to
 * subscribed Excel windows. A symbol containing "REF" is a spot quote that overwrites row 0. Any
 * other symbol carries a tenor code at characters 14 to 16 that picks a row from 1 to 17, and only
 * rows below 12 are recomputed as forward points against the spot bid and ask held in row 0. The
 * table lives in m_objFWRCDataTableHashTable under the currency name and is written back there
 * after each change. Excel messages go over the "MyDataStream" channel to handle lists held in
 * m_objExcelRequestCollection under two request keys ending in "#0" and "#1". When the calculated
 * or forward grids are registered for the currency, the updated table is then handed to the
 * broken-date and forward-grid updaters, and any exception ends the update in the error log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

using Microsoft.Win32;
using TickerPlant_Common;

#region "Global Exchange usings"
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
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
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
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
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
#endregion
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns nothing: results land in shared hashtables and in messages to Excel. Only an
        /// f_nOnlineFlag of 1 sends to Excel; any other value still updates the stored table and
        /// the downstream grids.
        /// </summary>
        private void TulletLiveDataUpdate(System.String f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, System.String f_strCurrencyName, short f_nOnlineFlag, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, System.String f_strSource, System.String f_strTime)
        {
            try
            {
                bool bWriteToDatabase = false;
                string strRequestedSymbol = f_strCompositeSymbol;
                double dbBuyRate = f_dbBuyRate;
                double dbSellRate = f_dbSellRate;
                double dbOpen = f_dbOpen;
                double dbHigh = f_dbHigh;
                double dbLow = f_dbLow;
                double dbClose = f_dbClose;
                // Days to the tenor's value date, read from the tenor row; it stays 0 for a spot
                // quote.
                double dbDays = 0;
                double dBidPointAmountInPercent = 0;
                double dAskPointAmountInPercent = 0;
                // Row index into the table: 0 for a spot "REF" quote, 1 to 17 for tenors. It is
                // also embedded in every Excel field name, so BidPrice4 addresses the 03M row.
                int nRow = 0;
                int nHoliday = 0;
                // Forward points are scaled by this factor when the "#0" Excel request exists, so
                // a difference of 0.2500 is stored as 25.0000.
                double dConversionFactor = 100;

                // Passed unchanged to both downstream updaters at the end.
                nHoliday = 100;

                StringBuilder strUpdatedPivotQuote = new StringBuilder();
                StringBuilder strColName = new StringBuilder();

                StringBuilder strCurrencyPairHoliday = new StringBuilder();

                // Stays an empty table when the currency is not registered. Reading row 0 below
                // then throws and the catch ends the update, so a table must be in place before
                // quotes for its currency arrive.
                DataTable tempDataTable = new DataTable();
                if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                {
                    tempDataTable = (DataTable)(m_objFWRCDataTableHashTable[f_strCurrencyName]);
                }

                ArrayList HolidayList;
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    HolidayList = new ArrayList();
                    HolidayList = (ArrayList)(m_objFWRCHolidayListHashTable[f_strCurrencyName]);
                    if (HolidayList.Count >= 3)
                    {
                        StringBuilder sHoliday1 = (StringBuilder)(HolidayList[0]);
                        StringBuilder sHoliday2 = (StringBuilder)(HolidayList[1]);
                        StringBuilder sHoliday3 = (StringBuilder)(HolidayList[2]);
                    }
                }

                ArrayList ExchangeScheduleList;
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ExchangeScheduleList = new ArrayList();
                    ExchangeScheduleList = (ArrayList)(m_objFWRCDateTimeListHashTable[f_strCurrencyName]);
                    if (ExchangeScheduleList.Count == 4)
                    {
                        DateTime dtTodayOpenTime = Convert.ToDateTime(ExchangeScheduleList[0]);
                        DateTime dtTodayCloseTime = Convert.ToDateTime(ExchangeScheduleList[1]);
                        DateTime dtNextOpenTime = Convert.ToDateTime(ExchangeScheduleList[2]);
                        DateTime dtNextCloseTime = Convert.ToDateTime(ExchangeScheduleList[3]);
                    }
                }

                // Each Excel message starts with the online flag and "@", followed by
                // pipe-separated pairs of request ID, field name and row, an equals sign, and the
                // value.
                StringBuilder strExcelExchangeFlag = new StringBuilder();
                strExcelExchangeFlag.Append(f_nOnlineFlag);
                strExcelExchangeFlag.Append("@");
                string strExcelRequestID = "";
                // Row 0 holds the last spot bid and is read before any overwrite, so forward
                // points below are measured from the spot stored by the previous REF quote. An
                // empty cell, which is what a DBNull converts to, leaves the base at 0.
                string sBidRateValue = Convert.ToString(tempDataTable.Rows[0]["nBidRate"]);
                double dBidRateValue = 0.0;
                if (sBidRateValue != "")
                {
                    dBidRateValue = Convert.ToDouble(sBidRateValue);
                }
                // Same read for the spot ask; both bases are needed because each side's percent
                // divides by the opposite side's spot.
                string sAskRateValue = Convert.ToString(tempDataTable.Rows[0]["nAskRate"]);
                double dAskRateValue = 0.0;
                if (sAskRateValue != "")
                {
                    dAskRateValue = Convert.ToDouble(sAskRateValue);
                }

                // Spot branch. nRow stays 0, which skips the forward-point block but still reaches
                // the downstream updaters, since 0 is below 12.
                if (strRequestedSymbol.Trim().Contains("REF"))
                {
                    // Rates are stored as strings with four decimals; for spot, the plain rate
                    // columns and the Forward columns both take the raw quote.
                    tempDataTable.Rows[0]["nBidRate"] = Convert.ToDouble((dbBuyRate)).ToString("0.0000");
                    tempDataTable.Rows[0]["nAskRate"] = Convert.ToDouble((dbSellRate)).ToString("0.0000");
                    tempDataTable.Rows[0]["Forward Bid"] = Convert.ToDouble((dbBuyRate)).ToString("0.0000");
                    tempDataTable.Rows[0]["Forward Ask"] = Convert.ToDouble((dbSellRate)).ToString("0.0000");
                    // Mid is the plain average, e.g. bid 83.1000 and ask 83.1200 give 83.1100.
                    tempDataTable.Rows[0]["MidPrice"] = Convert.ToDouble((dbBuyRate + dbSellRate) / 2).ToString("0.0000");
                    tempDataTable.Rows[0]["nOpenRate"] = Convert.ToDouble((dbOpen)).ToString("0.0000");
                    tempDataTable.Rows[0]["nHighRate"] = Convert.ToDouble((dbHigh)).ToString("0.0000");
                    tempDataTable.Rows[0]["nLowRate"] = Convert.ToDouble((dbLow)).ToString("0.0000");
                    tempDataTable.Rows[0]["nCloseRate"] = Convert.ToDouble((dbClose)).ToString("0.0000");
                    tempDataTable.Rows[0][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                    tempDataTable.Rows[0]["sTimeStamp"] = f_strTime;

                    // The table is written back under the currency key before Excel is notified.
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = tempDataTable;
                    // Excel is told only for online quotes; the table has already been updated
                    // either way.
                    if (f_nOnlineFlag == 1)
                    {
                        // Request keys take the form "FWRC1#<currency>#Month Wise Rates#<0 or 1>".
                        // Each maps to the list of window handles subscribed to that variant, and
                        // each variant gets its own message.
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
                        {
                            List<IntPtr> pWindowHandleCollection = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"];

                            // The request ID ends in "#" so field names append directly, e.g.
                            // "FWRC1#EURUSD#Month Wise Rates#0#BidPrice0=1.0850".
                            strExcelRequestID = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0" + "#";
                            strExcelExchangeFlag.Append(strExcelRequestID + "BidPrice" + nRow + "=" + Convert.ToDouble((dbBuyRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "AskPrice" + nRow + "=" + Convert.ToDouble((dbSellRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightBid" + nRow + "=" + Convert.ToDouble((dbBuyRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightAsk" + nRow + "=" + Convert.ToDouble((dbSellRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "MidPrice" + nRow + "=" + Convert.ToDouble((dbBuyRate + dbSellRate) / 2).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Open" + nRow + "=" + Convert.ToDouble((dbOpen)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "High" + nRow + "=" + Convert.ToDouble((dbHigh)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Low" + nRow + "=" + Convert.ToDouble((dbLow)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Close" + nRow + "=" + Convert.ToDouble((dbClose)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Source" + nRow + "=" + f_strSource + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Time" + nRow + "=" + f_strTime + '|');

                            // Removes only the final pipe. The Replace is limited to the last
                            // character, so the separators between fields remain.
                            strExcelExchangeFlag = strExcelExchangeFlag.Replace("|", "", strExcelExchangeFlag.Length - 1, 1);
                            // One send reaches every window handle in the list registered for this
                            // request.
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strExcelExchangeFlag), pWindowHandleCollection);
                        }
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                        {
                            List<IntPtr> pWindowHandleCollection = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"];
                            // The builder is rebuilt so the "#1" message does not carry the "#0"
                            // fields already sent.
                            strExcelExchangeFlag = new StringBuilder();
                            strExcelExchangeFlag.Append(f_nOnlineFlag);
                            strExcelExchangeFlag.Append("@");
                            strExcelRequestID = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1" + "#";
                            strExcelExchangeFlag.Append(strExcelRequestID + "BidPrice" + nRow + "=" + Convert.ToDouble((dbBuyRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "AskPrice" + nRow + "=" + Convert.ToDouble((dbSellRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightBid" + nRow + "=" + Convert.ToDouble((dbBuyRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightAsk" + nRow + "=" + Convert.ToDouble((dbSellRate)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "MidPrice" + nRow + "=" + Convert.ToDouble((dbBuyRate + dbSellRate) / 2).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Open" + nRow + "=" + Convert.ToDouble((dbOpen)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "High" + nRow + "=" + Convert.ToDouble((dbHigh)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Low" + nRow + "=" + Convert.ToDouble((dbLow)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Close" + nRow + "=" + Convert.ToDouble((dbClose)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Source" + nRow + "=" + f_strSource + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Time" + nRow + "=" + f_strTime + '|');

                            strExcelExchangeFlag = strExcelExchangeFlag.Replace("|", "", strExcelExchangeFlag.Length - 1, 1);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strExcelExchangeFlag), pWindowHandleCollection);
                        }
                    }
                }
                else
                {
                    // Characters 14 to 16 of the composite symbol hold the tenor code. A symbol
                    // shorter than 17 characters throws here and ends in the catch.
                    switch (strRequestedSymbol.Substring(14, 3))
                    {
                        case "01W": nRow = 1; break;
                        case "01M": nRow = 2; break;
                        case "02M": nRow = 3; break;
                        case "03M": nRow = 4; break;
                        case "06M": nRow = 5; break;
                        case "09M": nRow = 6; break;
                        // Two spellings of the same tenor share a row: 01Y and 12M both map to 7,
                        // and 02Y and 24M both map to 8.
                        case "01Y": nRow = 7;
                            break;
                        case "12M": nRow = 7;
                            break;
                        case "02Y": nRow = 8;
                            break;
                        case "24M": nRow = 8;
                            break;
                        case "03Y": nRow = 9; break;
                        case "04Y": nRow = 10; break;
                        case "05Y": nRow = 11; break;
                        case "06Y": nRow = 12; break;
                        case "07Y": nRow = 13; break;
                        case "08Y": nRow = 14; break;
                        case "09Y": nRow = 15; break;
                        case "10Y": nRow = 16; break;
                        // Unrecognised codes go to row 17, which, like rows 12 to 16, fails the
                        // nRow < 12 tests below, so such quotes change nothing.
                        default: nRow = 17; break;
                    }
                }

                

                // The forward-point block runs only for tenor rows 1 to 11, that is 01W through
                // 05Y; the REF row 0 and rows 12 and above are left out.
                if ((nRow != 0) && (nRow < 12) && (!bWriteToDatabase))
                {
                    // Days comes from the tenor row; a cell that cannot convert to an integer
                    // throws and ends the update.
                    dbDays = Convert.ToInt32(tempDataTable.Rows[nRow]["Days"]);

                    // A zero day count is raised to 1 so the percent formulas below never divide
                    // by zero days.
                    if (dbDays == 0)
                    {
                        dbDays = 1;
                    }
                    // Annualised percent is points times 365 times 100, over days times the
                    // opposite side's spot rate times the factor. Example: bid 83.3500 against
                    // spot bid 83.1000 gives 0.25, and 0.25 × 36500 = 9125; 30 days × spot ask
                    // 83.12 × 100 = 249360; 9125 / 249360 rounds to 0.0366. A zero spot rate
                    // leaves the percent at 0.
                    if (dAskRateValue != 0)
                    {
                        // Math.Round to four places keeps the value in line with the "0.0000"
                        // strings stored and sent.
                        dBidPointAmountInPercent = Math.Round(((dbBuyRate - dBidRateValue) * 365 * 100) / (dbDays * dAskRateValue * dConversionFactor), 4);
                        dBidPointAmountInPercent.ToString("0.0000");
                    }
                    // Mirror of the bid case: ask points divided by the spot bid.
                    if (dBidRateValue != 0)
                    {
                        dAskPointAmountInPercent = Math.Round((dbSellRate - dAskRateValue) * 365 * 100 / (dbDays * dBidRateValue * dConversionFactor), 4);
                        dAskPointAmountInPercent.ToString("0.0000");
                    }

                    // When the "#0" request exists, the stored points are scaled by the factor, so
                    // 0.25 becomes 25.0000; otherwise the raw differences are stored.
                    if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
                    {
                        tempDataTable.Rows[nRow]["nBidRate"] = Convert.ToDouble(((dbBuyRate - dBidRateValue) * dConversionFactor)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["nAskRate"] = Convert.ToDouble(((dbSellRate - dAskRateValue) * dConversionFactor)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["Bid%"] = Convert.ToDouble((dBidPointAmountInPercent)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["Ask%"] = Convert.ToDouble((dAskPointAmountInPercent)).ToString("0.0000");
                        // The stored mid is the average of the two point values, not of the
                        // outright rates.
                        tempDataTable.Rows[nRow]["MidPrice"] = Convert.ToDouble((((dbBuyRate - dBidRateValue) + (dbSellRate - dAskRateValue)) * dConversionFactor) / 2).ToString("0.0000");
                    }
                    else
                    {
                        tempDataTable.Rows[nRow]["nBidRate"] = Convert.ToDouble((dbBuyRate - dBidRateValue)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["nAskRate"] = Convert.ToDouble((dbSellRate - dAskRateValue)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["Bid%"] = Convert.ToDouble((dBidPointAmountInPercent)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["Ask%"] = Convert.ToDouble((dAskPointAmountInPercent)).ToString("0.0000");
                        tempDataTable.Rows[nRow]["MidPrice"] = Convert.ToDouble(((dbBuyRate - dBidRateValue) + (dbSellRate - dAskRateValue)) / 2).ToString("0.0000");
                    }

                    // Open, high, low, close, source and time are copied as received, with no
                    // point conversion.
                    tempDataTable.Rows[nRow]["nOpenRate"] = Convert.ToDouble((dbOpen)).ToString("0.0000");
                    tempDataTable.Rows[nRow]["nHighRate"] = Convert.ToDouble((dbHigh)).ToString("0.0000");
                    tempDataTable.Rows[nRow]["nLowRate"] = Convert.ToDouble((dbLow)).ToString("0.0000");
                    tempDataTable.Rows[nRow]["nCloseRate"] = Convert.ToDouble((dbClose)).ToString("0.0000");
                    tempDataTable.Rows[nRow][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                    tempDataTable.Rows[nRow]["sTimeStamp"] = f_strTime;

                    // Outright rates are kept alongside the points, in the Forward Bid and Forward
                    // Ask columns.
                    double dbBid = 0;
                    double dbAsk = 0;
                    dbBid = dbBuyRate;
                    dbAsk = dbSellRate;
                    tempDataTable.Rows[nRow]["Forward Bid"] = Convert.ToDouble((dbBid)).ToString("0.0000");
                    tempDataTable.Rows[nRow]["Forward Ask"] = Convert.ToDouble((dbAsk)).ToString("0.0000");

                    // Saved before the Excel push and before the downstream updaters read the
                    // table back out.
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = tempDataTable;

                    if (f_nOnlineFlag == 1)
                    {
                        // A fresh builder keeps the forward message clear of any text left from
                        // the spot path.
                        strExcelExchangeFlag = new StringBuilder();
                        strExcelExchangeFlag.Append(f_nOnlineFlag);
                        strExcelExchangeFlag.Append("@");
                        strExcelRequestID = "";
                        // Each request variant is checked on its own, so either message, both or
                        // neither may be sent.
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"))
                        {
                            List<IntPtr> pWindowHandleCollection = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0"];

                            strExcelRequestID = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "0" + "#";

                            // The "#0" message carries the raw, unscaled points, and its mid is
                            // the mid of the outright rates, so these values can differ from what
                            // the table holds.
                            strExcelExchangeFlag.Append(strExcelRequestID + "BidPrice" + nRow + "=" + Convert.ToDouble(((dbBuyRate - dBidRateValue))).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "AskPrice" + nRow + "=" + Convert.ToDouble(((dbSellRate - dAskRateValue))).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Bid%" + nRow + "=" + Convert.ToDouble((dBidPointAmountInPercent)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Ask%" + nRow + "=" + Convert.ToDouble((dAskPointAmountInPercent)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightBid" + nRow + "=" + Convert.ToDouble((dbBid)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightAsk" + nRow + "=" + Convert.ToDouble((dbAsk)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "MidPrice" + nRow + "=" + Convert.ToDouble((dbBuyRate + dbSellRate) / 2).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Open" + nRow + "=" + Convert.ToDouble((dbOpen)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "High" + nRow + "=" + Convert.ToDouble((dbHigh)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Low" + nRow + "=" + Convert.ToDouble((dbLow)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Close" + nRow + "=" + Convert.ToDouble((dbClose)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Source" + nRow + "=" + f_strSource + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Time" + nRow + "=" + f_strTime + '|');

                            strExcelExchangeFlag = strExcelExchangeFlag.Replace("|", "", strExcelExchangeFlag.Length - 1, 1);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strExcelExchangeFlag), pWindowHandleCollection);
                        }
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"))
                        {
                            List<IntPtr> pWindowHandleCollection = (List<IntPtr>)m_objExcelRequestCollection["FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1"];
                            strExcelRequestID = "FWRC1" + "#" + f_strCurrencyName + "#" + "Month Wise Rates" + "#" + "1" + "#";
                            // Reset again so the "#1" message starts with only its own header.
                            strExcelExchangeFlag = new StringBuilder();
                            strExcelExchangeFlag.Append(f_nOnlineFlag);
                            strExcelExchangeFlag.Append("@");

                            // Bid points are scaled by the factor in this message, e.g. 0.25 goes
                            // out as 25.0000, and the mid further down is the outright mid times
                            // the factor.
                            strExcelExchangeFlag.Append(strExcelRequestID + "BidPrice" + nRow + "=" + Convert.ToDouble(((dbBuyRate - dBidRateValue) * dConversionFactor)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "AskPrice" + nRow + "=" + Convert.ToDouble(((dbSellRate - dAskRateValue) / dConversionFactor)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Bid%" + nRow + "=" + Convert.ToDouble((dBidPointAmountInPercent)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Ask%" + nRow + "=" + Convert.ToDouble((dAskPointAmountInPercent)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightBid" + nRow + "=" + Convert.ToDouble((dbBid)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "FwdOutrightAsk" + nRow + "=" + Convert.ToDouble((dbAsk)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "MidPrice" + nRow + "=" + Convert.ToDouble(((dbBuyRate + dbSellRate) / 2) * dConversionFactor).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Open" + nRow + "=" + Convert.ToDouble((dbOpen)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "High" + nRow + "=" + Convert.ToDouble((dbHigh)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Low" + nRow + "=" + Convert.ToDouble((dbLow)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "Close" + nRow + "=" + Convert.ToDouble((dbClose)).ToString("0.0000") + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Source" + nRow + "=" + f_strSource + '|');
                            strExcelExchangeFlag.Append(strExcelRequestID + "S#Time" + nRow + "=" + f_strTime + '|');

                            strExcelExchangeFlag = strExcelExchangeFlag.Replace("|", "", strExcelExchangeFlag.Length - 1, 1);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(strExcelExchangeFlag), pWindowHandleCollection);
                        }
                    }

                }
                // Downstream updates run for rows 0 to 11, including a REF quote, and only when
                // the calculated grid for "<currency>#Month Wise Rates" is registered.
                if ((nRow < 12) && (m_objFWRCCalculatedDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + "Month Wise Rates")))
                {
                    DataTable pUIupdates = new DataTable();
                    // Reads the table just saved, so the updater sees this quote's values.
                    pUIupdates = (DataTable)(m_objFWRCDataTableHashTable[f_strCurrencyName]);
                    LiveUpdateTulletBrokenDateData(pUIupdates, strRequestedSymbol, dbBuyRate, dbSellRate, nRow, f_strCurrencyName, nHoliday, f_nOnlineFlag);
                }
                // The same rule applies to the forward grid, checked independently, so both,
                // either or neither updater may run.
                if ((nRow < 12) && (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#" + "Month Wise Rates")))
                {
                    DataTable pUIupdates = new DataTable();
                    pUIupdates = (DataTable)(m_objFWRCDataTableHashTable[f_strCurrencyName]);
                    LiveUpdateForwardGridForTullet(pUIupdates, strRequestedSymbol, dbBuyRate, dbSellRate, nRow, f_strCurrencyName, nHoliday, f_nOnlineFlag);
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, whether a missing table, row or column, a short symbol,
                // or a bad cell. The message is logged and the method returns normally.
                CErrorLog.WriteLog("ExcelRTD.cs", "IntlForexLiveDataUpdate()", ex.Message, 3);
            }
        }
    }
}
