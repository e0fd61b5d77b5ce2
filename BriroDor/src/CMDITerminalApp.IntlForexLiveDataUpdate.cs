/*
 * Applies one live international forex tick to the per-currency rate table kept in
 * m_objFWRCDataTableHashTable, then pushes the changed values to any Excel subscribers. The
 * composite symbol decides whether the tick is spot (row 0) or a forward tenor. A tenor is mapped
 * to a table row through one of two layouts, chosen by currency pair. Forward ticks get percentage
 * and outright values worked out from the stored spot row. The rows are written in place, and
 * '|'-separated key=value messages go out on the "MyDataStream" channel for each subscribed "#0"
 * and "#1" request key. Afterwards the same table goes to the broken-date and forward-grid
 * updaters, and any exception ends the tick with a log entry.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;

using TickerPlant_Common;
using VelviNor;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Data.OleDb;
using System.Runtime.Remoting.Messaging;

namespace BriroDor
{
    /// <summary>
    /// Main MDI Parent class for this application
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
		#region Private Memnbers

        #region IntlForexLiveDataUpdate

        /// <summary>
        /// Handles one tick. f_dbBuyRate and f_dbSellRate are the incoming bid and ask; for forward
        /// tenors they are divided by a per-pair key count and combined with the stored spot.
        /// f_nOnlineFlag equal to 1 enables sending to Excel; any other value still updates the
        /// table. Nothing is returned. Rows are changed through the shared table reference, so a
        /// failure part way through leaves every earlier write in place.
        /// </summary>
        private void IntlForexLiveDataUpdate(System.String f_strCompositeSymbol, System.Double f_dbBuyRate,
            System.Double f_dbSellRate, System.String f_strCurrencyName, System.Int16 f_nOnlineFlag, double f_dbOpen, double f_dbHigh, double f_dbLow,
            double f_dbClose,string f_strSource,string f_strTime)
        {
            // One try block covers the whole method. A currency with no stored table, a missing
            // row, a non-numeric cell or a failed date conversion each raise an exception that
            // lands in the catch at the bottom.
            try
            {
                // Set only by the TN case. It is true when the date GetValidDate returns for T0
                // plus one day equals the stored T2 date, and in that case the TN tick leaves the
                // table and Excel untouched.
                bool l_bDateMatch = false;
                // Set only by the ON case from GetValidDateCalculate. When true, the ON tick
                // writes no row and sends no message, though the month-wise updaters at the end
                // are still called.
                bool l_bYesterday = false;

                // Local copies of the inputs, together with working values that are reset on every
                // call; nothing here survives between ticks.
                string g_strCompositeSymbol = f_strCompositeSymbol;
                double g_dbBuyRate = f_dbBuyRate;
                double g_dbSellRate = f_dbSellRate;
                double g_dbOpen = f_dbOpen;
                double g_dbHigh = f_dbHigh;
                double g_dbLow = f_dbLow;
                double g_dbClose = f_dbClose;
                // Day count read from the target row's "Days" column. A zero is replaced by 1
                // before it is used as a divisor.
                double g_dbDays = 0;
                // Percentage values worked out from the incoming bid or ask against the stored
                // spot, scaled by 365/days and by 100. Each stays 0 when the spot side it divides
                // by is 0.
                double g_dbBid = 0;
                double g_dbAsk = 0;
                // Row of the rate table this tick targets: 0 for spot, 1 to 30 for known tenors,
                // 31 for anything unmatched. It is also appended to every outgoing field name, so
                // a 01M tick sends keys such as BidPrice7.
                int g_nIndex = 0;
                // Holds the trimmed symbol length that marks a spot tick: 10 for symbols
                // containing "COMP", 7 for all others.
                int g_nRunningSeconds = 0;
                // Tenor code cut from the end of the symbol, such as "ON", "01M" or "05Y". It
                // stays empty when the symbol is too short to carry one.
                string g_strTenor = "";
                // Divisor applied to forward values before they are added to or subtracted from
                // spot, and a factor in the percentage formula. It is set by currency name below,
                // and any name not listed stays at 0.
                int g_nNoOfSplittingKeys = 0;
                // Divisor applied only to the prices, mid and OHLC in the "#1" Excel message. It
                // keeps the default of 100 for any name not listed below.
                double g_dbRateValue = 100;              

                // USDJPY and EURINR use a key count of 100, so a forward value of 45 moves spot by
                // 0.45.
                if ((f_strCurrencyName == "USDJPY") || (f_strCurrencyName == "EURINR"))
                {
                    g_nNoOfSplittingKeys = 100;
                }
                else if ((f_strCurrencyName == "EURUSD") || (f_strCurrencyName == "AUDUSD") ||
                   (f_strCurrencyName == "AEDUSD") || (f_strCurrencyName == "USDCHF") || (f_strCurrencyName == "USDCAD")||(f_strCurrencyName=="JPYINR")
                   || (f_strCurrencyName == "CHFINR") || (f_strCurrencyName == "AUDINR") || (f_strCurrencyName == "GBPINR") || (f_strCurrencyName == "CADINR") || (f_strCurrencyName == "USDMYR")
                   || (f_strCurrencyName == "NZDINR") || (f_strCurrencyName == "NZDUSD") || (f_strCurrencyName == "NOKINR") || (f_strCurrencyName == "SGDINR") || (f_strCurrencyName == "USDNOK") || (f_strCurrencyName == "USDSGD") || (f_strCurrencyName == "USDZAR") || (f_strCurrencyName == "USDPLN") || (f_strCurrencyName == "ZARINR") || (f_strCurrencyName == "THBINR") ||
                    (f_strCurrencyName == "AEDINR") || (f_strCurrencyName == "CNYINR") || (f_strCurrencyName == "USDSEK"))
                {
                    // The long list of pairs uses the shared ticker plant constant as its key
                    // count.
                    g_nNoOfSplittingKeys = INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS;
                    
                }
                else if (f_strCurrencyName == "GBPUSD")
                {
                    // GBPUSD is tested on its own but ends up with the same key count as the list
                    // above.
                    g_nNoOfSplittingKeys = INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS;
                }

                //rate values to convert
                if ((f_strCurrencyName == "USDINR") || (f_strCurrencyName == "USDJPY") || (f_strCurrencyName == "EURINR"))
                {
                    // USDINR, USDJPY and EURINR divide by 100 in the "#1" message, so a buy value
                    // of 45 is sent as 0.45 (0.45000 when the symbol has no "INR").
                    g_dbRateValue = 100;
                }
                else if ((f_strCurrencyName == "EURUSD") || (f_strCurrencyName == "AUDUSD") ||
                   (f_strCurrencyName == "AEDUSD") || (f_strCurrencyName == "USDCHF") || (f_strCurrencyName == "USDCAD")
                   || (f_strCurrencyName == "CHFINR") || (f_strCurrencyName == "AUDINR") || (f_strCurrencyName == "GBPINR") || (f_strCurrencyName == "NZDINR") || (f_strCurrencyName == "NZDUSD")
                    || (f_strCurrencyName == "JPYINR") || (f_strCurrencyName == "CADINR") || (f_strCurrencyName == "USDMYR") || (f_strCurrencyName == "NOKINR") || (f_strCurrencyName == "SGDINR") || (f_strCurrencyName == "USDNOK") || (f_strCurrencyName == "USDSGD")
                    || (f_strCurrencyName == "USDZAR") || (f_strCurrencyName == "USDPLN") || (f_strCurrencyName == "ZARINR") || (f_strCurrencyName == "THBINR") ||
                    (f_strCurrencyName == "AEDINR") || (f_strCurrencyName == "CNYINR") || (f_strCurrencyName == "USDSEK"))
                {
                    // These pairs divide by 10000 in the "#1" message, so a buy value of 12.5 is
                    // sent as 0.00125.
                    g_dbRateValue = 10000;
                }
                else if (f_strCurrencyName == "GBPUSD")
                {
                    // GBPUSD is tested separately but gets the same 10000 divisor as the list
                    // above.
                    g_dbRateValue = 10000;
                }

                // Holiday data for the pair. Day1 feeds the TN date check and Day2 the ON check.
                // All three stay empty builders when the currency has no holiday entry.
                StringBuilder l_objDay1List = new StringBuilder();
                StringBuilder l_objDay2List = new StringBuilder();
                StringBuilder l_objHolidayDates = new StringBuilder();

                // T0 and T2 stay at DateTime.MinValue when no usable date list is stored, and the
                // ON and TN checks then run against that value.
                DateTime l_objT0Date = default(DateTime);
                DateTime l_objT2Date = default(DateTime);

                // Starts as an empty table with no rows or columns. A currency with no stored
                // table therefore fails at the Rows[0] read below and goes to the catch.
                DataTable l_objFWRCDatatable = new DataTable();

                // The fetched object is the shared instance held in the hashtable, so every row
                // write below is visible to other readers of that table at once.
                if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                {
                    l_objFWRCDatatable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                }

                // The holiday entry is an ArrayList of StringBuilders in the order Day1, Day2,
                // holiday dates.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    var l_objHolDayList1List=new ArrayList();
                    l_objHolDayList1List = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    // At least three entries are needed; a shorter list leaves the empty defaults
                    // in place, and extra entries are ignored.
                    if (l_objHolDayList1List.Count >= 3)
                    {
                        l_objDay1List = (StringBuilder)l_objHolDayList1List[0];
                        l_objDay2List = (StringBuilder)l_objHolDayList1List[1];
                        l_objHolidayDates = (StringBuilder)l_objHolDayList1List[2];  
                    }
                }
                // Per-currency date list, expected to hold T0 to T3 in order.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    var l_objDateTimelist = new ArrayList();
                    l_objDateTimelist = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    // The dates are used only when the list has exactly four entries; any other
                    // count keeps the default dates. Each entry goes through Convert.ToDateTime,
                    // so a value that cannot be converted throws.
                    if (l_objDateTimelist.Count == 4)
                    {
                        // T0 is the base for both the ON and the TN check; T2 is the date the TN
                        // check compares against.
                        l_objT0Date = Convert.ToDateTime(l_objDateTimelist[0]);
                        var l_objT1Date = Convert.ToDateTime(l_objDateTimelist[1]);
                         l_objT2Date = Convert.ToDateTime(l_objDateTimelist[2]);
                        var  l_objT3Date = Convert.ToDateTime(l_objDateTimelist[3]); 
                    }
                }

                //PREPARING THE DATA STRING
                StringBuilder m_objSqlBulkUpdateString = new StringBuilder();
                // Every outgoing message starts with the online flag and '@', for example "1@",
                // followed by key=value pairs separated by '|'.
                m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                m_objSqlBulkUpdateString.Append("@");

                // Prefix shared by every key in one message: the request key plus '#', for example
                // "FWRC1#EURUSD#Month Wise Rates#0#".
                string g_strMultipleExcelRequestKey = "";

                // Row 0 holds spot. Its bid and ask are read before this tick writes anything, so
                // forward ticks always work from the last stored spot. A DBNull cell converts to
                // an empty string here.
                string l_strBidRate = Convert.ToString(l_objFWRCDatatable.Rows[0]["nBidRate"]);

                double l_dbBidRate = 0;
                if (l_strBidRate != "")
                {
                    l_dbBidRate = Convert.ToDouble(l_strBidRate);
                }

                string l_strAskRate = Convert.ToString(l_objFWRCDatatable.Rows[0]["nAskRate"]);

                double l_dbAskRate = 0;
                // A blank spot ask leaves 0 here and keeps Bid% at 0 below.
                if (l_strAskRate != "")
                {
                    l_dbAskRate = Convert.ToDouble(l_strAskRate);
                }

                // Symbols containing "COMP" carry their tenor from position 15 and count as spot
                // at exactly 10 characters. Example: a 10-character COMP symbol is spot, while a
                // 17-character one yields a 2-character tenor such as "ON".
                if (g_strCompositeSymbol.Trim().Contains("COMP"))
                {
                    g_nRunningSeconds = 10;
                    if (g_strCompositeSymbol.Trim().Length > 15)
                    {
                        // Everything from index 15 to the end of the trimmed symbol. At length 15
                        // or less the tenor stays empty.
                        g_strTenor = g_strCompositeSymbol.Trim().Substring(15, g_strCompositeSymbol.Trim().Length - 15);
                    }
                }
                else
                {
                    // Other symbols count as spot when their trimmed length is exactly 7.
                    g_nRunningSeconds = 7;
                    if (g_strCompositeSymbol.Trim().Length > 9)
                    {
                        // The tail from index 8 becomes the tenor, so an 11-character symbol gives
                        // a 3-character code such as "01M". A symbol of 8 or 9 characters is
                        // neither spot nor tenor-bearing, and the empty tenor sends it to row 31.
                        g_strTenor = g_strCompositeSymbol.Trim().Substring(8, g_strCompositeSymbol.Trim().Length - 8);
                    }           
                }

                // Spot branch. It overwrites row 0 and sends index-0 keys. g_nIndex stays 0, which
                // skips the forward row blocks below but still passes the index tests for the
                // broken-date and forward-grid calls at the end.
                if (g_strCompositeSymbol.Trim().Length == g_nRunningSeconds)
                {
                    // The INR test checks the untrimmed symbol. Symbols without "INR" are stored
                    // with five decimals and INR symbols with four. For spot, Forward Bid and
                    // Forward Ask are set equal to the plain bid and ask.
                    if (!g_strCompositeSymbol.Contains("INR"))
                    {
                        l_objFWRCDatatable.Rows[0]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["Forward Bid"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["Forward Ask"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.00000");
                        // Mid is the plain average: bid 1.08500 and ask 1.08520 give 1.08510.
                        l_objFWRCDatatable.Rows[0]["MidPrice"] = (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.00000");
                        l_objFWRCDatatable.Rows[0]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.00000");
                    }
                    else
                    {
                        // INR symbols keep four decimals, so a bid of 83.1234567 is stored as
                        // "83.1235".
                        l_objFWRCDatatable.Rows[0]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["Forward Bid"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["Forward Ask"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["MidPrice"] = (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.0000");
                        l_objFWRCDatatable.Rows[0]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.0000");
                    }
                    // Source and time stamp go to row 0 whichever decimal format was used.
                    l_objFWRCDatatable.Rows[0][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                    l_objFWRCDatatable.Rows[0]["sTimeStamp"] = f_strTime; 

                    // Puts the table back under the currency key. The rows were already changed in
                    // place through the shared reference.
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = l_objFWRCDatatable;

                    // Only online ticks (flag 1) are pushed to Excel; any other flag stops after
                    // the table update.
                    if (f_nOnlineFlag == 1)
                    {
                        // Each request key, "FWRC1#<pair>#Month Wise Rates#0" or "#1", maps to a
                        // List<IntPtr> that Send receives as its target list. A message is built
                        // only when that key is present.
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                        {
                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];

                            // The trailing '#' lets field names follow directly, giving keys such
                            // as "...#0#BidPrice0".
                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                            // g_nIndex is always 0 in this branch, so only the currency name picks
                            // the format: a name without "INR" gives five decimals. This test
                            // looks at the currency name, while the row writes above tested the
                            // symbol.
                            if (f_strCurrencyName.Contains("INR") == false && g_nIndex == 0)
                            {
                                // Nine value fields follow, each written as prefix, field name,
                                // index, '=' and value, then '|': BidPrice0=1.08500| and so on
                                // through Close0.
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbOpen).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbHigh).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbLow).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbClose).ToString("0.00000")) + '|');
                            }
                            else
                            {
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbOpen).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbHigh).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbLow).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbClose).ToString("0.0000")) + '|');

                            }

                            // Source and time use the "S#" field prefix and carry the raw input
                            // strings without formatting.
                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                            + f_strSource + '|');
                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                            + f_strTime + '|');

                            // Removes the final character, which is always the '|' after S#Time,
                            // so the message ends on a value.
                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                            // Sends the finished text on the Excel pump's "MyDataStream" channel
                            // to the list stored for the "#0" key.
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString),l_objFullList);
                        }
                        // The "#1" key gets a separate message of its own. In the spot branch it
                        // carries the same unscaled values; only forward ticks divide prices by
                        // g_dbRateValue for "#1".
                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                        {
                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];

                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";

                            // A new builder drops the "#0" text, so the "#1" message starts again
                            // from "flag@".
                            m_objSqlBulkUpdateString = new StringBuilder();
                            m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                            m_objSqlBulkUpdateString.Append("@");

                            // Same format choice as for "#0". The missing index test makes no
                            // difference here because g_nIndex is 0.
                            if (f_strCurrencyName.Contains("INR") == false)
                            {
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbOpen).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbHigh).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbLow).ToString("0.00000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbClose).ToString("0.00000")) + '|');
                            }
                            else
                            {
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbOpen).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbHigh).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbLow).ToString("0.0000")) + '|');
                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                + (Convert.ToDouble(g_dbClose).ToString("0.0000")) + '|');

                            }

                            // Source and time are appended raw, as in the "#0" message.
                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                + f_strSource + '|');
                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                + f_strTime + '|');

                            // Trailing '|' removed before sending.
                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                            // Sends to the list held under the "#1" key. When neither key is
                            // present, a spot tick only updates the table.
                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                        }
                    }
                }
                else
                {
                    // Forward tick: the tenor picks the row. These eight pairs use a layout where
                    // 02Y to 05Y follow 01Y directly (rows 19 to 22) and 15M, 18M and 21M sit at
                    // 23 to 25.
                    if ((f_strCurrencyName == "JPYINR") || (f_strCurrencyName == "EURUSD") || (f_strCurrencyName == "GBPUSD") ||
                         (f_strCurrencyName == "USDJPY") || (f_strCurrencyName == "USDCHF") || (f_strCurrencyName == "AUDUSD") || (f_strCurrencyName == "GBPINR")|| (f_strCurrencyName == "EURINR"))
                    {
                        // Tenor codes are matched exactly and are case-sensitive; anything else
                        // falls to the default row.
                        switch (g_strTenor)
                        {
                            // ON always targets row 1.
                            case "ON":
                                // GetValidDateCalculate on T0 and the Day2 list decides whether
                                // the ON row is skipped later; true means skip.
                                l_bYesterday = GetValidDateCalculate(l_objT0Date, l_objDay2List);
                                g_nIndex = 1;
                                break;
                            // TN always targets row 2.
                            case "TN":
                                // The date GetValidDate returns for T0 plus one day, checked
                                // against the Day1 list, is compared with T2 by date only.
                                // Equality sets l_bDateMatch, and the TN row is then skipped.
                                DateTime l_objFWRCT1DatePlusOne = GetValidDate(l_objT0Date.AddDays(1), l_objDay1List);
                                if (DateTime.Compare(l_objFWRCT1DatePlusOne.Date, l_objT2Date.Date) == 0)
                                {
                                    l_bDateMatch = true;
                                }
                                g_nIndex = 2;
                                break;
                            // From SN onward each tenor only sets a row index; there are no date
                            // checks.
                            case "SN":
                                g_nIndex = 3;
                                break;
                            case "01W":
                                g_nIndex = 4;
                                break;
                            case "02W":
                                g_nIndex = 5;
                                break;
                            case "03W":
                                g_nIndex = 6;
                                break;
                            case "01M":
                                g_nIndex = 7;
                                break;
                            case "02M":
                                g_nIndex = 8;
                                break;
                            case "03M":
                                g_nIndex = 9;
                                break;
                            case "04M":
                                g_nIndex = 10;
                                break;
                            case "05M":
                                g_nIndex = 11;
                                break;
                            case "06M":
                                g_nIndex = 12;
                                break;
                            case "07M":
                                g_nIndex = 13;
                                break;
                            case "08M":
                                g_nIndex = 14;
                                break;
                            case "09M":
                                g_nIndex = 15;
                                break;
                            case "10M":
                                g_nIndex = 16;
                                break;
                            case "11M":
                                g_nIndex = 17;
                                break;
                            // 01Y and 12M share row 18.
                            case "01Y":
                            case "12M":
                                g_nIndex = 18;
                                break;
                            case "02Y":
                                g_nIndex = 19;
                                break;
                            case "03Y":
                                g_nIndex = 20;
                                break;
                            case "04Y":
                                g_nIndex = 21;
                                break;
                            case "05Y":
                                g_nIndex = 22;
                                break;
                            // 06Y jumps to 26 because rows 23 to 25 hold 15M, 18M and 21M in this
                            // layout.
                            case "06Y":
                                g_nIndex = 26;
                                break;
                            case "07Y":
                                g_nIndex = 27;
                                break;
                            case "08Y":
                                g_nIndex = 28;
                                break;
                            case "09Y":
                                g_nIndex = 29;
                                break;
                            case "10Y":
                                g_nIndex = 30;
                                break;
                            // The month tenors past a year come after 05Y here: 15M at 23, 18M at
                            // 24 and 21M at 25.
                            case "15M":
                                g_nIndex = 23;
                                break;
                            case "18M":
                                g_nIndex = 24;
                                break;
                            case "21M":
                                g_nIndex = 25;
                                break;
                            // Any other tenor, including the empty one from a short symbol, goes
                            // to row 31.
                            default:
                                g_nIndex = 31;
                                break;
                        }
                    }
                    else
                    {
                        // All other pairs use the second layout: 15M, 18M and 21M at 19 to 21
                        // right after 01Y, then 02Y to 05Y at 22 to 25. From 06Y both layouts
                        // agree (26 to 30).
                        switch (g_strTenor)
                        {

                            // Same ON date check and row as in the first layout.
                            case "ON":
                                l_bYesterday = GetValidDateCalculate(l_objT0Date, l_objDay2List);
                                g_nIndex = 1;
                                break;
                            // Same TN date comparison and row as in the first layout.
                            case "TN":
                                DateTime l_objFWRCT1DatePlusOne = GetValidDate(l_objT0Date.AddDays(1), l_objDay1List);
                                if (DateTime.Compare(l_objFWRCT1DatePlusOne.Date, l_objT2Date.Date) == 0)
                                {
                                    l_bDateMatch = true;
                                }
                                g_nIndex = 2;
                                break;
                            case "SN":
                                g_nIndex = 3;
                                break;
                            case "01W":
                                g_nIndex = 4;
                                break;
                            case "02W":
                                g_nIndex = 5;
                                break;
                            case "03W":
                                g_nIndex = 6;
                                break;
                            case "01M":
                                g_nIndex = 7;
                                break;
                            case "02M":
                                g_nIndex = 8;
                                break;
                            case "03M":
                                g_nIndex = 9;
                                break;
                            case "04M":
                                g_nIndex = 10;
                                break;
                            case "05M":
                                g_nIndex = 11;
                                break;
                            case "06M":
                                g_nIndex = 12;
                                break;
                            case "07M":
                                g_nIndex = 13;
                                break;
                            case "08M":
                                g_nIndex = 14;
                                break;
                            case "09M":
                                g_nIndex = 15;
                                break;
                            case "10M":
                                g_nIndex = 16;
                                break;
                            case "11M":
                                g_nIndex = 17;
                                break;
                            case "01Y":
                            case "12M":
                                g_nIndex = 18;
                                break;
                            // 15M, 18M and 21M take rows 19 to 21 in this layout.
                            case "15M":
                                g_nIndex = 19;
                                break;
                            case "18M":
                                g_nIndex = 20;
                                break;
                            case "21M":
                                g_nIndex = 21;
                                break;
                            // 02Y to 05Y move to rows 22 to 25 to make room for the month tenors.
                            case "02Y":
                                g_nIndex = 22;
                                break;
                            case "03Y":
                                g_nIndex = 23;
                                break;
                            case "04Y":
                                g_nIndex = 24;
                                break;
                            case "05Y":
                                g_nIndex = 25;
                                break;
                            // From 06Y onward the rows match the first layout.
                            case "06Y":
                                g_nIndex = 26;
                                break;
                            case "07Y":
                                g_nIndex = 27;
                                break;
                            case "08Y":
                                g_nIndex = 28;
                                break;
                            case "09Y":
                                g_nIndex = 29;
                                break;
                            case "10Y":
                                g_nIndex = 30;
                                break;                          
                          
                            // Unmatched or empty tenors go to row 31 here as well.
                            default:
                                g_nIndex = 31;
                                break;
                        }
                    }

                }

                    // These six pairs run this first block. GBPINR and EURINR are not listed here,
                    // so they take their row index from the first layout but run through the else
                    // block below.
                    if ((f_strCurrencyName == "JPYINR") || (f_strCurrencyName == "EURUSD") || (f_strCurrencyName == "GBPUSD") ||
                         (f_strCurrencyName == "USDJPY") || (f_strCurrencyName == "USDCHF") || (f_strCurrencyName == "AUDUSD"))
                    {
                        
                    // Only rows 1 to 22 are updated here, which in the first layout means ON
                    // through 05Y. Spot (0) and rows 23 and up (15M, 18M, 21M, 06Y to 10Y and the
                    // default 31) leave the table and Excel untouched for these pairs.
                    if ((g_nIndex != 0) && (g_nIndex < 23))
                    {
                        // An ON tick flagged by GetValidDateCalculate, or a TN tick whose dates
                        // matched, falls into an empty branch: no row write and no message.
                        if ((g_nIndex == 1) && (l_bYesterday == true))
                        {

                        }
                        else if ((g_nIndex == 2) && (l_bDateMatch == true))
                        {

                        }
                        else
                        {

                            // Days for the target row come from the table. A DBNull or non-numeric
                            // cell makes Convert.ToInt32 throw, which ends the tick in the catch.
                            g_dbDays = Convert.ToInt32(l_objFWRCDatatable.Rows[g_nIndex]["Days"]);

                            // A zero day count becomes 1 so the division below stays finite.
                            if (g_dbDays == 0)
                            {
                                g_dbDays = 1;
                            }

                            if (l_dbAskRate != 0)
                            {
                                // Bid% = buy × 365 × 100 / (days × spot ask × key count), rounded
                                // to 4 places; note the bid side divides by the spot ask. Example
                                // for USDJPY (key count 100): buy 12, days 30, spot ask 150 gives
                                // 438000 / 450000 = 0.9733.
                                g_dbBid = Math.Round((g_dbBuyRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbAskRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbBid.ToString("0.0000");

                            if (l_dbBidRate != 0)
                            {
                                // Ask% mirrors it with the sell value over the spot bid. Sell 14,
                                // days 30, spot bid 150 with key count 100 gives 511000 / 450000 =
                                // 1.1356.
                                g_dbAsk = Math.Round((g_dbSellRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbBidRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbAsk.ToString("0.0000");

                            // Five decimals only when the symbol lacks "INR" and the "#1" request
                            // key is present; otherwise four. The same rule decides the format of
                            // the Forward Bid and Forward Ask writes further down.
                            if (g_strCompositeSymbol.Contains("INR") == false && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.00000");
                                // Mid is the average of the incoming bid and ask before any
                                // key-count division, so 12 and 14 give 13.00000.
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.00000");
                            }
                            else
                            {
                                // The four-decimal variant stores the same fields; for example a
                                // Bid% of 0.97333 is stored as "0.9733".
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.0000");
                            }
                            // Source and time are recorded on the target row whatever the format.
                            l_objFWRCDatatable.Rows[g_nIndex][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                            l_objFWRCDatatable.Rows[g_nIndex]["sTimeStamp"] = f_strTime;
                           
                            // Outright forward values for this row, worked out from the stored
                            // spot and the row values divided by the key count. How they are
                            // combined depends on the tenor.
                            double l_dSpotOnlyBidValue = 0;
                            double l_dSpotOnlyAskValue = 0;
                            // ON (row 1): the outright reaches back from spot, so both ON and TN
                            // values are subtracted. The bid side uses the ask values and the ask
                            // side uses the bid values.
                            if (g_nIndex == 1)
                            {
                                double dSpotAskBidValue_for_on1 = 0;
                                double dSpotBidAskValue_for_on1 = 0;

                                // Reads back the strings just written to row 1, so the values
                                // already carry the rounding of the chosen format.
                                string l_strT1Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT1Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                // Example for USDJPY with key count 100: an ON bid of 1 and ask of
                                // 2 give 0.01 and 0.02.
                                double dOnHighValue = Convert.ToDouble(l_strT1Ask) / g_nNoOfSplittingKeys;
                                double dOnLowValue = Convert.ToDouble(l_strT1Bid) / g_nNoOfSplittingKeys;

                                // TN values are added only when row 2 has both a bid and an ask. A
                                // DBNull cell prints as "" and leaves the TN share at 0.
                                if ((l_objFWRCDatatable.Rows[2]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[2]["nAskRate"].ToString() != ""))
                                {

                                    string t2bidString = l_objFWRCDatatable.Rows[2]["nBidRate"].ToString();
                                    string t2AskString = l_objFWRCDatatable.Rows[2]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_on1 = (Convert.ToDouble(t2AskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_on1 = (Convert.ToDouble(t2bidString) / g_nNoOfSplittingKeys);

                                }

                                // Adds the TN share: with a TN bid of 1 and ask of 2 the totals
                                // become 0.02 + 0.02 = 0.04 on the high side and 0.01 + 0.01 =
                                // 0.02 on the low side.
                                dOnHighValue = dOnHighValue + dSpotAskBidValue_for_on1;
                                dOnLowValue = dOnLowValue + dSpotBidAskValue_for_on1;

                                // With spot 150.00/150.02 the results are bid 150.00 − 0.04 =
                                // 149.96 and ask 150.02 − 0.02 = 150.00.
                                l_dSpotOnlyBidValue = l_dbBidRate - dOnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dOnLowValue;
                            }
                            else if (g_nIndex == 2)
                            {
                                // TN (row 2) produces up to two outrights. When row 1 holds ON
                                // values, the combined ON plus TN outright is worked out again and
                                // written to row 1. The TN-only outright for row 2 is then set
                                // after this block.
                                double dSpotAskBidValue_for_tn2 = 0;
                                double dSpotBidAskValue_for_tn2 = 0;

                                string l_strT2Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT2Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                // TN values divided by the key count: a TN bid of 1 and ask of 2
                                // with key count 100 give 0.01 and 0.02.
                                double dTnHighValue = Convert.ToDouble(l_strT2Ask) / g_nNoOfSplittingKeys;
                                double dTnLowValue = Convert.ToDouble(l_strT2Bid) / g_nNoOfSplittingKeys;

                                // When row 1 has no ON values, row 1 is left as it is and no row-1
                                // message is sent.
                                if ((l_objFWRCDatatable.Rows[1]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[1]["nAskRate"].ToString() != ""))
                                {

                                    string t1bidString = l_objFWRCDatatable.Rows[1]["nBidRate"].ToString();
                                    string t1AskString = l_objFWRCDatatable.Rows[1]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_tn2 = (Convert.ToDouble(t1AskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_tn2 = (Convert.ToDouble(t1bidString) / g_nNoOfSplittingKeys);

                                    // Adds the ON share to the TN share, giving the same totals
                                    // the ON case builds.
                                    dSpotAskBidValue_for_tn2 = dSpotAskBidValue_for_tn2 + dTnHighValue;
                                    dSpotBidAskValue_for_tn2 = dSpotBidAskValue_for_tn2 + dTnLowValue;

                                    // Same arithmetic as the ON case, so a TN tick refreshes row
                                    // 1's outright with the latest TN values: 149.96/150.00 in the
                                    // running example.
                                    l_dSpotOnlyBidValue = l_dbBidRate - dSpotAskBidValue_for_tn2;
                                    l_dSpotOnlyAskValue = l_dbAskRate - dSpotBidAskValue_for_tn2;

                                    // Row 1 follows the same five-or-four decimal rule as the
                                    // other row writes.
                                    if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                                    }
                                    //PREPARING THE DATA STRING
                                    if (f_nOnlineFlag == 1)
                                    {
                                        // Fresh builder for the row-1 update; only FwdOutrightBid1
                                        // and FwdOutrightAsk1 are sent.
                                        m_objSqlBulkUpdateString = new StringBuilder();
                                        m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                        m_objSqlBulkUpdateString.Append("@");

                                        g_strMultipleExcelRequestKey = "";

                                        // Sent only when the "#0" key is present; the "#1" check
                                        // below is independent, so either, both or neither message
                                        // may go out.
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                            // The "#0" row-1 message always uses four decimals,
                                            // whatever the pair.
                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');

                                            // Trailing '|' removed, as for every message.
                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                        // The "#1" row-1 message picks five decimals when the
                                        // currency name lacks "INR". These outrights are not
                                        // divided by g_dbRateValue.
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                            m_objSqlBulkUpdateString = new StringBuilder();
                                            m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                            m_objSqlBulkUpdateString.Append("@");

                                            // Here the format choice tests the currency name, not
                                            // the symbol.
                                            if (f_strCurrencyName.Contains("INR") == false)
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                            }
                                            else
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                            }

                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            // Sends the row-1 outright to the "#1" list, ahead of
                                            // the full row-2 message further down.
                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                    }
                                }

                                // TN-only outright for row 2: spot minus the TN values, so 150.00
                                // − 0.02 = 149.98 and 150.02 − 0.01 = 150.01. It runs even when
                                // row 1 was blank.
                                l_dSpotOnlyBidValue = l_dbBidRate - dTnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dTnLowValue;
                            }
                            else
                            {
                                // SN and longer tenors add the values to spot. For USDJPY, a 01M
                                // buy of 40 and sell of 45 with spot 150.00/150.02 give 150.40 and
                                // 150.47.
                                l_dSpotOnlyBidValue = (g_dbBuyRate / g_nNoOfSplittingKeys) + l_dbBidRate;
                                l_dSpotOnlyAskValue = (g_dbSellRate / g_nNoOfSplittingKeys) + l_dbAskRate;
                            }

                            //Update Forward Bid & Ask

                            if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                // Writes the target row's own Forward Bid and Forward Ask.
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                            }
                            else
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                            }

                            // Puts the table back under the currency key before messaging; the
                            // rows were already changed in place.
                            m_objFWRCDataTableHashTable[f_strCurrencyName] = l_objFWRCDatatable;

                            // Online ticks send a full row update to each subscribed key.
                            if (f_nOnlineFlag == 1)
                            {
                                m_objSqlBulkUpdateString = new StringBuilder();
                                m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                m_objSqlBulkUpdateString.Append("@");

                                g_strMultipleExcelRequestKey = "";

                                // The "#0" message sends unscaled values, all with four decimals:
                                // prices, Bid%, Ask%, outrights, mid, OHLC, then source and time.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];


                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                    // Bid% and Ask% go out exactly as computed, with no division.
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                    // Outrights go out as worked out above, for example
                                    // FwdOutrightBid7=150.4000 for a USDJPY 01M tick.
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbOpen).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbHigh).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbLow).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbClose).ToString("0.0000")) + '|');

                                    // Source and time close the message, as in the spot branch.
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');

                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                                // The "#1" message uses a fresh builder and its own scaling.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];


                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                    m_objSqlBulkUpdateString = new StringBuilder();
                                    m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                    m_objSqlBulkUpdateString.Append("@");

                                    // Prices, mid and OHLC are divided by g_dbRateValue, while
                                    // Bid%, Ask% and the outrights go out unscaled. Example for
                                    // EURUSD (divisor 10000): buy 12.5 is sent as
                                    // BidPrice=0.00125. Five decimals when the symbol lacks "INR".
                                    if (g_strCompositeSymbol.Contains("INR") == false)
                                    {
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                        // Mid is the average of the two scaled values: (12.5 +
                                        // 13.5) / 2 / 10000 = 0.00130.
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.00000")) + '|');
                                    }
                                    else
                                    {
                                        // INR symbols get the same scaling with four decimals;
                                        // USDINR divides by 100, so a buy of 45 becomes 0.4500.
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.0000")) + '|');
                                        
                                    }

                                    // Source and time are appended unscaled.
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');
                                    
                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    // Sends the scaled row to the "#1" list. Both messages use the
                                    // same g_nIndex suffix, so the "#0" and "#1" keys stay aligned
                                    // by row.
                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                            }

                        }
                        }
                    }
                    else
                    {

                        // For the other pairs the work is split at row 19. The body below covers
                        // rows 1–18. The later branch covers rows from 19 upward and the
                        // default row 31, and it runs the same steps.
                        if (g_nIndex != 0 && g_nIndex < 19)
                        {
                            // Same skip rule as the first block: a flagged ON tick or a matched TN
                            // tick changes nothing.
                            if ((g_nIndex == 1) && (l_bYesterday == true))
                        {

                        }
                        else if ((g_nIndex == 2) && (l_bDateMatch == true))
                        {

                        }
                        else
                        {
                            // From here the steps follow the first block: day count, Bid% and
                            // Ask%, row write, outright, then messages. Only the row range
                            // differs.
                            g_dbDays = Convert.ToInt32(l_objFWRCDatatable.Rows[g_nIndex]["Days"]);

                            if (g_dbDays == 0)
                            {
                                g_dbDays = 1;
                            }

                            // As before, a zero spot ask leaves Bid% at 0.
                            if (l_dbAskRate != 0)
                            {
                                // Example for EURINR (key count 100): buy 30, days 31, spot ask
                                // 90.12 gives 1095000 / 279372 = 3.9195.
                                g_dbBid = Math.Round((g_dbBuyRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbAskRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbBid.ToString("0.0000");

                            if (l_dbBidRate != 0)
                            {
                                // Sell 32, days 31, spot bid 90.10 gives 1168000 / 279310 =
                                // 4.1817.
                                g_dbAsk = Math.Round((g_dbSellRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbBidRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbAsk.ToString("0.0000");

                            // The five-decimal format again needs both a symbol without "INR" and
                            // a present "#1" key.
                            if (g_strCompositeSymbol.Contains("INR") == false && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.00000");
                            }
                            else
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.0000");
                            }
                            l_objFWRCDatatable.Rows[g_nIndex][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                            l_objFWRCDatatable.Rows[g_nIndex]["sTimeStamp"] = f_strTime;

                            // Outright values for rows 1 to 18 of this layout, worked out the same
                            // way as in the first block.
                            double l_dSpotOnlyBidValue = 0;
                            double l_dSpotOnlyAskValue = 0;
                            // ON: spot minus the ON and TN values. For EURINR with spot
                            // 90.10/90.12, ON and TN both at bid 1 and ask 1.5 with key count 100:
                            // bid 90.10 − 0.03 = 90.07, ask 90.12 − 0.02 = 90.10.
                            if (g_nIndex == 1)
                            {
                                double dSpotAskBidValue_for_on2 = 0;
                                double dSpotBidAskValue_for_on2 = 0;

                                string l_strT2Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT2Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                // ON values read back from the freshly written row and divided by
                                // the key count.
                                double dOnHighValue = Convert.ToDouble(l_strT2Ask) / g_nNoOfSplittingKeys;
                                double dOnLowValue = Convert.ToDouble(l_strT2Bid) / g_nNoOfSplittingKeys;

                                // TN values count only when both row-2 cells are non-empty.
                                if ((l_objFWRCDatatable.Rows[2]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[2]["nAskRate"].ToString() != ""))
                                {

                                    string TNbidString = l_objFWRCDatatable.Rows[2]["nBidRate"].ToString();
                                    string TNAskString = l_objFWRCDatatable.Rows[2]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_on2 = (Convert.ToDouble(TNAskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_on2 = (Convert.ToDouble(TNbidString) / g_nNoOfSplittingKeys);
                                }

                                dOnHighValue = dOnHighValue + dSpotAskBidValue_for_on2;
                                dOnLowValue = dOnLowValue + dSpotBidAskValue_for_on2;

                                // Bid is taken down by the ask totals and ask by the bid totals.
                                l_dSpotOnlyBidValue = l_dbBidRate - dOnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dOnLowValue;
                            }
                            else if (g_nIndex == 2)
                            {
                                // TN: rewrites row 1's combined outright when ON values exist,
                                // then sets row 2's TN-only value.
                                double dSpotAskBidValue_for_tn2 = 0;
                                double dSpotBidAskValue_for_tn2 = 0;

                                string l_strT2Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT2Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                double dTnHighValue = Convert.ToDouble(l_strT2Ask) / g_nNoOfSplittingKeys;
                                double dTnLowValue = Convert.ToDouble(l_strT2Bid) / g_nNoOfSplittingKeys;

                                // With no ON values in row 1, row 1 is neither rewritten nor sent.
                                if ((l_objFWRCDatatable.Rows[1]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[1]["nAskRate"].ToString() != ""))
                                {

                                    string t1bidString = l_objFWRCDatatable.Rows[1]["nBidRate"].ToString();
                                    string t1AskString = l_objFWRCDatatable.Rows[1]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_tn2 = (Convert.ToDouble(t1AskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_tn2 = (Convert.ToDouble(t1bidString) / g_nNoOfSplittingKeys);

                                    dSpotAskBidValue_for_tn2 = dSpotAskBidValue_for_tn2 + dTnHighValue;
                                    dSpotBidAskValue_for_tn2 = dSpotBidAskValue_for_tn2 + dTnLowValue;

                                    // Combined ON plus TN outright, the same figure an ON tick
                                    // would store: 90.07/90.10 in the EURINR example.
                                    l_dSpotOnlyBidValue = l_dbBidRate - dSpotAskBidValue_for_tn2;
                                    l_dSpotOnlyAskValue = l_dbAskRate - dSpotBidAskValue_for_tn2;

                                    if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                                    }
                                    //PREPARING THE DATA STRING
                                    if (f_nOnlineFlag == 1)
                                    {
                                        // Row-1 refresh message, sent only for online ticks.
                                        m_objSqlBulkUpdateString = new StringBuilder();
                                        m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                        m_objSqlBulkUpdateString.Append("@");

                                        g_strMultipleExcelRequestKey = "";

                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                            // The "#0" row-1 values always use four decimals.
                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');

                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                            m_objSqlBulkUpdateString = new StringBuilder();
                                            m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                            m_objSqlBulkUpdateString.Append("@");

                                            // The "#1" row-1 format follows the currency name.
                                            if (f_strCurrencyName.Contains("INR") == false)
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                            }
                                            else
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                            }

                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                    }
                                }

                                // TN-only outright for row 2: 90.10 − 0.015 = 90.085 and 90.12 −
                                // 0.01 = 90.11 in the EURINR example.
                                l_dSpotOnlyBidValue = l_dbBidRate - dTnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dTnLowValue;
                            }
                            else
                            {
                                // SN through 12M: values added to spot. A EURINR 01M buy of 30 and
                                // sell of 32 with spot 90.10/90.12 give 90.40 and 90.44.
                                l_dSpotOnlyBidValue = (g_dbBuyRate / g_nNoOfSplittingKeys) + l_dbBidRate;
                                l_dSpotOnlyAskValue = (g_dbSellRate / g_nNoOfSplittingKeys) + l_dbAskRate;
                            }

                            //Update Forward Bid & Ask

                            if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                // Row's own Forward Bid and Forward Ask, formatted by the symbol
                                // and "#1" rule.
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                            }
                            else
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                            }

                            // Table reassigned under its key; the rows already hold the changes.
                            m_objFWRCDataTableHashTable[f_strCurrencyName] = l_objFWRCDatatable;

                            if (f_nOnlineFlag == 1)
                            {
                                m_objSqlBulkUpdateString = new StringBuilder();
                                m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                m_objSqlBulkUpdateString.Append("@");

                                g_strMultipleExcelRequestKey = "";

                                // Full "#0" row message, unscaled, four decimals.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];


                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbOpen).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbHigh).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbLow).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbClose).ToString("0.0000")) + '|');

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');

                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                                // Full "#1" row message with prices, mid and OHLC scaled by
                                // g_dbRateValue.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];


                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                    m_objSqlBulkUpdateString = new StringBuilder();
                                    m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                    m_objSqlBulkUpdateString.Append("@");

                                    // Five decimals when the symbol lacks "INR", four otherwise.
                                    if (g_strCompositeSymbol.Contains("INR") == false)
                                    {
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.00000")) + '|');
                                    }
                                    else
                                    {
                                        // For EURINR (divisor 100), a buy of 30 is sent as 0.3000
                                        // when the symbol contains "INR".
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.0000")) + '|');
                                    }

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');

                                    // Trailing '|' removed before the "#1" send.
                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                            }

                        }
                        }
                        else if (g_nIndex != 0)
                            
                        {
                            // Spot ticks (index 0) for these pairs do not enter this branch, so
                            // row 0 keeps the spot values written above.
                            if((g_nIndex == 1) && (l_bYesterday == true))
                            {

                            }
                        else if ((g_nIndex == 2) && (l_bDateMatch == true))
                        {

                        }
                        else
                        {
                            // Rows 19 and up cover 15M to 21M and 02Y to 10Y in the second layout,
                            // the 02Y to 10Y and 15M to 21M rows for GBPINR and EURINR, and row 31
                            // for unmatched tenors. The table must therefore reach row 31, or
                            // indexing throws.
                            g_dbDays = Convert.ToInt32(l_objFWRCDatatable.Rows[g_nIndex]["Days"]);

                            if (g_dbDays == 0)
                            {
                                g_dbDays = 1;
                            }

                            // A zero spot ask again leaves Bid% at 0.
                            if (l_dbAskRate != 0)
                            {
                                // Long tenors give small percentages. For EURINR, buy 250, days
                                // 730, spot ask 90.12 gives 9125000 / 6578760 = 1.3870.
                                g_dbBid = Math.Round((g_dbBuyRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbAskRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbBid.ToString("0.0000");

                            if (l_dbBidRate != 0)
                            {
                                // Ask% uses the sell value over the spot bid, as in the other
                                // blocks.
                                g_dbAsk = Math.Round((g_dbSellRate * 365 * 100) / ((Convert.ToInt32(g_dbDays)) * l_dbBidRate * g_nNoOfSplittingKeys), 4);
                            }

                            g_dbAsk.ToString("0.0000");

                            // Same format rule: five decimals only for a symbol without "INR" with
                            // the "#1" key present.
                            if (g_strCompositeSymbol.Contains("INR") == false && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.00000");
                            }
                            else
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"] = (Convert.ToDouble(g_dbBuyRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"] = (Convert.ToDouble(g_dbSellRate)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Bid%"] = (Convert.ToDouble(g_dbBid)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Ask%"] = (Convert.ToDouble(g_dbAsk)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["MidPrice"] = (Convert.ToDouble(g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nOpenRate"] = (Convert.ToDouble(g_dbOpen)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nHighRate"] = (Convert.ToDouble(g_dbHigh)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nLowRate"] = (Convert.ToDouble(g_dbLow)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["nCloseRate"] = (Convert.ToDouble(g_dbClose)).ToString("0.0000");
                            }
                            // Source and time stamp recorded on the long-tenor row.
                            l_objFWRCDatatable.Rows[g_nIndex][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                            l_objFWRCDatatable.Rows[g_nIndex]["sTimeStamp"] = f_strTime;

                            double l_dSpotOnlyBidValue = 0;
                            double l_dSpotOnlyAskValue = 0;
                            if (g_nIndex == 1)
                            {
                                double dSpotAskBidValue_for_on2 = 0;
                                double dSpotBidAskValue_for_on2 = 0;

                                string l_strT2Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT2Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                double dOnHighValue = Convert.ToDouble(l_strT2Ask) / g_nNoOfSplittingKeys;
                                double dOnLowValue = Convert.ToDouble(l_strT2Bid) / g_nNoOfSplittingKeys;

                                if ((l_objFWRCDatatable.Rows[2]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[2]["nAskRate"].ToString() != ""))
                                {

                                    string TNbidString = l_objFWRCDatatable.Rows[2]["nBidRate"].ToString();
                                    string TNAskString = l_objFWRCDatatable.Rows[2]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_on2 = (Convert.ToDouble(TNAskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_on2 = (Convert.ToDouble(TNbidString) / g_nNoOfSplittingKeys);
                                }

                                dOnHighValue = dOnHighValue + dSpotAskBidValue_for_on2;
                                dOnLowValue = dOnLowValue + dSpotBidAskValue_for_on2;

                                l_dSpotOnlyBidValue = l_dbBidRate - dOnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dOnLowValue;
                            }
                            else if (g_nIndex == 2)
                            {
                                double dSpotAskBidValue_for_tn2 = 0;
                                double dSpotBidAskValue_for_tn2 = 0;

                                string l_strT2Bid = l_objFWRCDatatable.Rows[g_nIndex]["nBidRate"].ToString();
                                string l_strT2Ask = l_objFWRCDatatable.Rows[g_nIndex]["nAskRate"].ToString();

                                double dTnHighValue = Convert.ToDouble(l_strT2Ask) / g_nNoOfSplittingKeys;
                                double dTnLowValue = Convert.ToDouble(l_strT2Bid) / g_nNoOfSplittingKeys;

                                if ((l_objFWRCDatatable.Rows[1]["nBidRate"].ToString() != "") && (l_objFWRCDatatable.Rows[1]["nAskRate"].ToString() != ""))
                                {

                                    string t1bidString = l_objFWRCDatatable.Rows[1]["nBidRate"].ToString();
                                    string t1AskString = l_objFWRCDatatable.Rows[1]["nAskRate"].ToString();

                                    dSpotAskBidValue_for_tn2 = (Convert.ToDouble(t1AskString) / g_nNoOfSplittingKeys);
                                    dSpotBidAskValue_for_tn2 = (Convert.ToDouble(t1bidString) / g_nNoOfSplittingKeys);

                                    dSpotAskBidValue_for_tn2 = dSpotAskBidValue_for_tn2 + dTnHighValue;
                                    dSpotBidAskValue_for_tn2 = dSpotBidAskValue_for_tn2 + dTnLowValue;

                                    l_dSpotOnlyBidValue = l_dbBidRate - dSpotAskBidValue_for_tn2;
                                    l_dSpotOnlyAskValue = l_dbAskRate - dSpotBidAskValue_for_tn2;

                                    if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                                    }
                                    else
                                    {
                                        l_objFWRCDatatable.Rows[1]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                        l_objFWRCDatatable.Rows[1]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                                    }
                                    //PREPARING THE DATA STRING
                                    if (f_nOnlineFlag == 1)
                                    {
                                        m_objSqlBulkUpdateString = new StringBuilder();
                                        m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                        m_objSqlBulkUpdateString.Append("@");

                                        g_strMultipleExcelRequestKey = "";

                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                            m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                            + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');

                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                        {
                                            var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];

                                            g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                            m_objSqlBulkUpdateString = new StringBuilder();
                                            m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                            m_objSqlBulkUpdateString.Append("@");

                                            if (f_strCurrencyName.Contains("INR") == false)
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                            }
                                            else
                                            {
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                                m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + "1" + "="
                                                + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                            }

                                            m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                        }
                                    }
                                }

                                l_dSpotOnlyBidValue = l_dbBidRate - dTnHighValue;
                                l_dSpotOnlyAskValue = l_dbAskRate - dTnLowValue;
                            }
                            else
                            {
                                // Long tenors add the values to spot. For EURINR 02Y, a buy of 250
                                // with spot bid 90.10 and key count 100 gives 2.50 + 90.10 =
                                // 92.60.
                                l_dSpotOnlyBidValue = (g_dbBuyRate / g_nNoOfSplittingKeys) + l_dbBidRate;
                                l_dSpotOnlyAskValue = (g_dbSellRate / g_nNoOfSplittingKeys) + l_dbAskRate;
                            }

                            //Update Forward Bid & Ask

                            if (!g_strCompositeSymbol.Contains("INR") && m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                            {
                                // Forward Bid and Forward Ask written to the long-tenor row.
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.00000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.00000");
                            }
                            else
                            {
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Bid"] = (Convert.ToDouble(l_dSpotOnlyBidValue)).ToString("0.0000");
                                l_objFWRCDatatable.Rows[g_nIndex]["Forward Ask"] = (Convert.ToDouble(l_dSpotOnlyAskValue)).ToString("0.0000");
                            }

                            // Table reassigned under its key before messaging.
                            m_objFWRCDataTableHashTable[f_strCurrencyName] = l_objFWRCDatatable;

                            // Online ticks send full row updates with index suffixes from 19 up,
                            // for example BidPrice22.
                            if (f_nOnlineFlag == 1)
                            {
                                m_objSqlBulkUpdateString = new StringBuilder();
                                m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                m_objSqlBulkUpdateString.Append("@");

                                g_strMultipleExcelRequestKey = "";

                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];

                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                    // "#0" values go out unscaled with four decimals.
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBuyRate).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbSellRate).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                    + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                    + (Convert.ToDouble((g_dbBuyRate + g_dbSellRate) / 2).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbOpen).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbHigh).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbLow).ToString("0.0000")) + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                    + (Convert.ToDouble(g_dbClose).ToString("0.0000")) + '|');

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');

                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                                // The "#1" message scales prices, mid and OHLC exactly as for the
                                // shorter rows.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    var l_objFullList = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];

                                    g_strMultipleExcelRequestKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";
                                    m_objSqlBulkUpdateString = new StringBuilder();
                                    m_objSqlBulkUpdateString.Append(f_nOnlineFlag);
                                    m_objSqlBulkUpdateString.Append("@");

                                    if (g_strCompositeSymbol.Contains("INR") == false)
                                    {
                                        // Five-decimal variant for symbols without "INR".
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.00000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.00000")) + '|');
                                    }
                                    else
                                    {
                                        // Four-decimal variant for INR symbols.
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "BidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBuyRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "AskPrice" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbSellRate / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Bid%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbBid).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Ask%" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbAsk).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightBid" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyBidValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "FwdOutrightAsk" + g_nIndex + "="
                                        + (Convert.ToDouble(l_dSpotOnlyAskValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "MidPrice" + g_nIndex + "="
                                        + (Convert.ToDouble((g_dbBuyRate / g_dbRateValue + g_dbSellRate / g_dbRateValue) / 2).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Open" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbOpen / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "High" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbHigh / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Low" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbLow / g_dbRateValue).ToString("0.0000")) + '|');
                                        m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "Close" + g_nIndex + "="
                                        + (Convert.ToDouble(g_dbClose / g_dbRateValue).ToString("0.0000")) + '|');
                                        
                                    }

                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Source" + g_nIndex + "="
                                    + f_strSource + '|');
                                    m_objSqlBulkUpdateString.Append(g_strMultipleExcelRequestKey + "S#Time" + g_nIndex + "="
                                    + f_strTime + '|');

                                    // Trailing '|' removed.
                                    m_objSqlBulkUpdateString.Replace("|", "", m_objSqlBulkUpdateString.Length - 1, 1);

                                    // Sends the long-tenor row to the "#1" list.
                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(m_objSqlBulkUpdateString), l_objFullList);
                                }
                            }

                        }
                        }
                    }


                    // JPYINR, GBPINR and EURINR pass rows up to 22 (ON through 05Y in the first
                    // layout) on to the month-wise views; all other pairs pass rows up to 18 (ON
                    // through 12M or 01Y). Spot ticks (index 0) and skipped ON or TN ticks pass
                    // these tests as well.
                    if ((f_strCurrencyName == "JPYINR") || (f_strCurrencyName == "GBPINR") || (f_strCurrencyName == "EURINR")) 
                    {
                        //Update Forward Bid & Ask

                        if ((g_nIndex < 23) && (m_objFWRCCalculatedDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates")))
                        {

                            // Only a placeholder; it is replaced at once by the stored table.
                            DataTable l_objBrokenDateDataTable = new DataTable();

                            // The shared table, including every write this tick made.
                            l_objBrokenDateDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];

                            // Runs only when a calculated table exists under "<pair>#Month Wise
                            // Rates". It receives the raw buy and sell values, the derived index
                            // and key count, and the online flag.
                            LiveUpdateBrokenDateData(l_objBrokenDateDataTable, g_strCompositeSymbol, g_dbBuyRate, g_dbSellRate, g_nIndex, f_strCurrencyName, g_nNoOfSplittingKeys, f_nOnlineFlag);
                        }

                        // Checked separately from the calculated-table test, so both updaters may
                        // run for one tick.
                        if ((g_nIndex < 23) && (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates")))
                        {

                            DataTable l_objBrokenDateDataTable = new DataTable();

                            l_objBrokenDateDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                            
                            // The forward grid gets the same table and arguments as the
                            // broken-date update.
                            LiveUpdateForwardGridForIntlForex(l_objBrokenDateDataTable, g_strCompositeSymbol, g_dbBuyRate, g_dbSellRate, g_nIndex, f_strCurrencyName, g_nNoOfSplittingKeys, f_nOnlineFlag);
                        }
                    }
                    else
                    {
                        // Other pairs stop at row 18, so their rows 19 and up reach only the main
                        // table and Excel.
                        if ((g_nIndex < 19) && (m_objFWRCCalculatedDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates")))
                        {

                            DataTable l_objBrokenDateDataTable = new DataTable();

                            // Same shared table as in the three-pair branch.
                            l_objBrokenDateDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                            
                            // Same call and arguments as the three-pair branch, reached with the
                            // lower row limit.
                            LiveUpdateBrokenDateData(l_objBrokenDateDataTable, g_strCompositeSymbol, g_dbBuyRate, g_dbSellRate, g_nIndex, f_strCurrencyName, g_nNoOfSplittingKeys, f_nOnlineFlag);
                        }

                        // Forward-grid table test, independent of the one above.
                        if ((g_nIndex < 19) && (m_objFWRCForwardDataTableHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates")))
                        {

                            DataTable l_objBrokenDateDataTable = new DataTable();

                            l_objBrokenDateDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                            
                            // Forward-grid update for the remaining pairs.
                            LiveUpdateForwardGridForIntlForex(l_objBrokenDateDataTable, g_strCompositeSymbol, g_dbBuyRate, g_dbSellRate, g_nIndex, f_strCurrencyName, g_nNoOfSplittingKeys, f_nOnlineFlag);
                        }
                    }

            }
            catch (Exception excep)
            {
                // Logs the message under the "ExcelRTD.cs" label with the method name and level 3.
                // Nothing is rethrown, so the caller sees no error, and the table keeps whatever
                // rows were written before the failure.
                CErrorLog.WriteLog("ExcelRTD.cs", "IntlForexLiveDataUpdate()", excep.Message, 3);
            }
        }


        #endregion IntlForexLiveDataUpdate
		#endregion Private Memnbers			
    }
}
