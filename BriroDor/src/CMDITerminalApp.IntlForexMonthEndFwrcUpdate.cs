/*
 * Applies one live quote for a month-end INR cross rate to a cached rate table and pushes the
 * changed cells to subscribed spreadsheet clients. The composite symbol picks a row. Row 0 holds
 * the spot quote. Other rows get annualised percentages from the date spans held for the currency,
 * plus forward outright prices built from the spot bid and ask stored in row 0. The cached tables,
 * holiday lists and date lists in the m_objFWRC hashtables must be filled before a tick arrives,
 * and m_objExcelRequestCollection decides which client groups receive data. After the main row,
 * the same tick is passed on to broken-date and forward-grid updaters when those views are
 * registered.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;

using System.Collections.Generic;
using System.Configuration.Install;
using System.Drawing.Imaging;
using System.Resources;
using System.Timers;
using System.Net.Mail;





namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Updates the cached table for f_strCurrencyName from one tick and, when f_nOnlineFlag is
        /// 1, streams the changed fields to clients. Rates are stored as strings with four
        /// decimals. Any exception, including a missing table or an unparsable date, is logged by
        /// the catch at the end and the tick is dropped; rows already written keep their new
        /// values.
        /// </summary>
        private void IntlForexMonthEndLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, string f_strCurrencyName, short f_nOnlineFlag, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
        {
            try
            {
                bool bCashTomHoliday = false;
                bool bTomSpotHoliday = false;
                bool bSpotRow = false;
                // The mid of the incoming quote, used for row 0's MidPrice and for the MidPrice
                // sent to clients.
                double dbMidRate = (f_dbBuyRate + f_dbSellRate) / 2d;
                // Scale for the bid, ask and mid sent to the second client key. It is 100 unless
                // the base currency is GBP or JPY, which set it to 10000 further down.
                double dbExcelDivisor = 100d;
                // Stays 0 for spot symbols and for unknown symbols; 0 means no forward row is
                // computed.
                int nRowIndex = 0;
                // Both lists stay empty unless the holiday hashtable supplies them below.
                StringBuilder sbHolidayCheckList = new StringBuilder();
                StringBuilder sbHolidaySkipList = new StringBuilder();
                // These stay at default(DateTime) when the date list is missing or does not hold
                // exactly four entries, so day spans then measure from year 1.
                DateTime dtCashDate = default(DateTime);
                DateTime dtTomDate = default(DateTime);
                DateTime dtSpotDate = default(DateTime);
                // Replaced by the cached table when one exists. If none exists, this empty table
                // has no rows and the Rows[0] read below throws into the catch.
                DataTable dtRates = new DataTable();

                // Drops the last two characters of the currency name, so a name of the form
                // "GBPINR" plus two characters gives "GBPINR". The comparison with "GBPINRCOMP"
                // and "JPYINRCOMP" further down depends on this.
                string strBaseCurrency = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                // The two request keys a client group can subscribe to. They differ only in the
                // trailing 0 or 1, and key 1 receives scaled bid, ask and mid values for forward
                // rows.
                string strExcelKey0 = "FWRC1#" + strBaseCurrency + "#Month End Rates#0";
                string strExcelKey1 = "FWRC1#" + strBaseCurrency + "#Month End Rates#1";

                // Holiday lists are keyed by the shortened base currency, while tables and dates
                // use the full currency name.
                if (m_objFWRCHolidayListHashTable.ContainsKey(strBaseCurrency))
                {
                    ArrayList arrHolidayLists = (ArrayList)m_objFWRCHolidayListHashTable[strBaseCurrency];
                    // Entries 1 and 2 are the check list and the skip list; entry 0 is not read
                    // here.
                    if (arrHolidayLists.Count >= 3)
                    {
                        sbHolidayCheckList = (StringBuilder)arrHolidayLists[1];
                        sbHolidaySkipList = (StringBuilder)arrHolidayLists[2];
                    }
                }

                if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                {
                    dtRates = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                }

                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList arrDates = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    // Only a list of exactly four dates is used; entries 0 to 2 are cash, tom and
                    // spot, and entry 3 is not read here.
                    if (arrDates.Count == 4)
                    {
                        dtCashDate = Convert.ToDateTime(arrDates[0]);
                        dtTomDate = Convert.ToDateTime(arrDates[1]);
                        dtSpotDate = Convert.ToDateTime(arrDates[2]);
                    }
                }

                // Spot bid and ask come from row 0 as stored before this tick. Forward rows
                // therefore use the last spot received. An empty cell gives 0, which later turns
                // off the percentage calculation for that side.
                string strSpotBid = Convert.ToString(dtRates.Rows[0]["nBidRate"]);
                double dbSpotBid = 0d;
                if (strSpotBid != "")
                {
                    dbSpotBid = Convert.ToDouble(strSpotBid);
                }
                string strSpotAsk = Convert.ToString(dtRates.Rows[0]["nAskRate"]);
                double dbSpotAsk = 0d;
                if (strSpotAsk != "")
                {
                    dbSpotAsk = Convert.ToDouble(strSpotAsk);
                }

                // Every client payload starts with the online flag and "@", followed by
                // "|"-separated name=value pairs.
                StringBuilder sbExcelData = new StringBuilder();
                sbExcelData.Append(f_nOnlineFlag);
                sbExcelData.Append("@");
                string strExcelPrefix = "";

                // Maps each of the three currencies' symbols to the same table row. Row 16 is
                // never chosen. Forwards from 02Y onward jump to rows 17 to 20, and an unmatched
                // symbol leaves nRowIndex at 0 with bSpotRow false.
                switch (f_strCompositeSymbol)
                {
                    case "EURINRCOMP":
                    case "GBPINRCOMP":
                    case "JPYINRCOMP":
                        bSpotRow = true;
                        break;
                    case "EURINRCOMP CASH/TOM":
                    case "GBPINRCOMP CASH/TOM":
                    case "JPYINRCOMP CASH/TOM":
                        // A true result from the check against the cash date blocks the cash/tom
                        // row update below.
                        bCashTomHoliday = GetValidDateCalculate(dtCashDate, sbHolidayCheckList);
                        nRowIndex = 1;
                        break;
                    case "EURINRCOMP CASH/SPOT":
                    case "GBPINRCOMP CASH/SPOT":
                    case "JPYINRCOMP CASH/SPOT":
                        nRowIndex = 2;
                        break;
                    case "EURINRCOMP TOM/SPOT":
                    case "GBPINRCOMP TOM/SPOT":
                    case "JPYINRCOMP TOM/SPOT":
                        // The tom date is checked as the day after cash, adjusted by GetValidDate
                        // against the skip list. A true result from the holiday check then blocks
                        // the tom/spot row update.
                        DateTime dtValidTomDate = GetValidDate(dtCashDate.AddDays(1d), sbHolidaySkipList);
                        bTomSpotHoliday = GetValidDateCalculate(dtValidTomDate, sbHolidayCheckList);
                        nRowIndex = 3;
                        break;
                    case "EURINRCOMP Fwd ME 1M":
                    case "GBPINRCOMP Fwd ME 1M":
                    case "JPYINRCOMP Fwd ME 1M":
                        nRowIndex = 4;
                        break;
                    case "EURINRCOMP Fwd ME 2M":
                    case "GBPINRCOMP Fwd ME 2M":
                    case "JPYINRCOMP Fwd ME 2M":
                        nRowIndex = 5;
                        break;
                    case "EURINRCOMP Fwd ME 3M":
                    case "GBPINRCOMP Fwd ME 3M":
                    case "JPYINRCOMP Fwd ME 3M":
                        nRowIndex = 6;
                        break;
                    case "EURINRCOMP Fwd ME 4M":
                    case "GBPINRCOMP Fwd ME 4M":
                    case "JPYINRCOMP Fwd ME 4M":
                        nRowIndex = 7;
                        break;
                    case "EURINRCOMP Fwd ME 5M":
                    case "GBPINRCOMP Fwd ME 5M":
                    case "JPYINRCOMP Fwd ME 5M":
                        nRowIndex = 8;
                        break;
                    case "EURINRCOMP Fwd ME 6M":
                    case "GBPINRCOMP Fwd ME 6M":
                    case "JPYINRCOMP Fwd ME 6M":
                        nRowIndex = 9;
                        break;
                    case "EURINRCOMP Fwd ME 7M":
                    case "GBPINRCOMP Fwd ME 7M":
                    case "JPYINRCOMP Fwd ME 7M":
                        nRowIndex = 10;
                        break;
                    case "EURINRCOMP Fwd ME 8M":
                    case "GBPINRCOMP Fwd ME 8M":
                    case "JPYINRCOMP Fwd ME 8M":
                        nRowIndex = 11;
                        break;
                    case "EURINRCOMP Fwd ME 9M":
                    case "GBPINRCOMP Fwd ME 9M":
                    case "JPYINRCOMP Fwd ME 9M":
                        nRowIndex = 12;
                        break;
                    case "EURINRCOMP Fwd ME 10M":
                    case "GBPINRCOMP Fwd ME 10M":
                    case "JPYINRCOMP Fwd ME 10M":
                        nRowIndex = 13;
                        break;
                    case "EURINRCOMP Fwd ME 11M":
                    case "GBPINRCOMP Fwd ME 11M":
                    case "JPYINRCOMP Fwd ME 11M":
                        nRowIndex = 14;
                        break;
                    case "EURINRCOMP Fwd ME 1Y":
                    case "GBPINRCOMP Fwd ME 1Y":
                    case "JPYINRCOMP Fwd ME 1Y":
                        nRowIndex = 15;
                        break;
                    case "EURINRCOMP Fwd 02Y":
                    case "GBPINRCOMP Fwd 02Y":
                    case "JPYINRCOMP Fwd 02Y":
                        nRowIndex = 17;
                        break;
                    case "EURINRCOMP Fwd 03Y":
                    case "GBPINRCOMP Fwd 03Y":
                    case "JPYINRCOMP Fwd 03Y":
                        nRowIndex = 18;
                        break;
                    case "EURINRCOMP Fwd 04Y":
                    case "GBPINRCOMP Fwd 04Y":
                    case "JPYINRCOMP Fwd 04Y":
                        nRowIndex = 19;
                        break;
                    case "EURINRCOMP Fwd 05Y":
                    case "GBPINRCOMP Fwd 05Y":
                    case "JPYINRCOMP Fwd 05Y":
                        nRowIndex = 20;
                        break;
                    default:
                        break;
                }

                // Spot ticks write row 0 directly. Both forward columns take the raw bid and ask,
                // since spot has no points to add.
                if (bSpotRow)
                {
                    DataRow drSpot = dtRates.Rows[0];
                    drSpot["nBidRate"] = f_dbBuyRate.ToString("0.0000");
                    drSpot["nAskRate"] = f_dbSellRate.ToString("0.0000");
                    drSpot["MidPrice"] = dbMidRate.ToString("0.0000");
                    drSpot["Forward Bid"] = f_dbBuyRate.ToString("0.0000");
                    drSpot["Forward Ask"] = f_dbSellRate.ToString("0.0000");
                    drSpot["nOpenRate"] = f_dbOpen.ToString("0.0000");
                    drSpot["nHighRate"] = f_dbHigh.ToString("0.0000");
                    drSpot["nLowRate"] = f_dbLow.ToString("0.0000");
                    drSpot["nCloseRate"] = f_dbClose.ToString("0.0000");
                    drSpot[WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = f_strSource;
                    drSpot["sTimeStamp"] = f_strTime;
                    // The table is stored back under the same key; it is the same instance, so
                    // later reads see these writes.
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = dtRates;

                    // Field names carry row suffix 0 here. A bid of 90.1 for key 0 is sent as
                    // "FWRC1#GBPINR#Month End Rates#0#BidPrice0=90.1000".
                    if (f_nOnlineFlag == 1)
                    {
                        if (m_objExcelRequestCollection.ContainsKey(strExcelKey0))
                        {
                            strExcelPrefix = strExcelKey0 + "#";
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "BidPrice", nRowIndex, f_dbBuyRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "AskPrice", nRowIndex, f_dbSellRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightBid", nRowIndex, f_dbBuyRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightAsk", nRowIndex, f_dbSellRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "MidPrice", nRowIndex, dbMidRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Source", nRowIndex, f_strSource);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Time", nRowIndex, f_strTime);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Open", nRowIndex, f_dbOpen.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "High", nRowIndex, f_dbHigh.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Low", nRowIndex, f_dbLow.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Close", nRowIndex, f_dbClose.ToString("0.0000"));
                            SendFwrcExcelData(sbExcelData, strExcelKey0);
                        }
                        if (m_objExcelRequestCollection.ContainsKey(strExcelKey1))
                        {
                            strExcelPrefix = strExcelKey1 + "#";
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "BidPrice", nRowIndex, f_dbBuyRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "AskPrice", nRowIndex, f_dbSellRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightBid", nRowIndex, f_dbBuyRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightAsk", nRowIndex, f_dbSellRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "MidPrice", nRowIndex, dbMidRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Source", nRowIndex, f_strSource);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Time", nRowIndex, f_strTime);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Open", nRowIndex, f_dbOpen.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "High", nRowIndex, f_dbHigh.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Low", nRowIndex, f_dbLow.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Close", nRowIndex, f_dbClose.ToString("0.0000"));
                            SendFwrcExcelData(sbExcelData, strExcelKey1);
                        }
                    }
                }

                // Forward rows are updated unless this is a cash/tom or tom/spot tick whose
                // holiday flag was set in the switch.
                if (nRowIndex != 0 && !(nRowIndex == 1 && bCashTomHoliday) && !(nRowIndex == 3 && bTomSpotHoliday))
                {
                    DataRow drRow = dtRates.Rows[nRowIndex];
                    // Stores the raw points, mid, OHLC, source and time; Bid%, Ask% and the
                    // forward columns are filled below.
                    SetFwrcRowRates(drRow, f_dbBuyRate, f_dbSellRate, f_dbOpen, f_dbHigh, f_dbLow, f_dbClose, f_strSource, f_strTime);

                    // Each computed row must hold a parsable sLastForwardDate, or the tick goes to
                    // the catch. Only rows 4 and above use it.
                    DateTime dtLastForwardDate = Convert.ToDateTime(drRow["sLastForwardDate"].ToString());
                    TimeSpan tsPeriod;
                    // Day span for the percentage: cash to tom, cash to spot and tom to spot for
                    // rows 1 to 3, and spot to the row's last forward date for all later rows.
                    if (nRowIndex == 1)
                    {
                        tsPeriod = dtTomDate.Date - dtCashDate.Date;
                    }
                    else if (nRowIndex == 2)
                    {
                        tsPeriod = dtSpotDate.Date - dtCashDate.Date;
                    }
                    else if (nRowIndex == 3)
                    {
                        tsPeriod = dtSpotDate.Date - dtTomDate.Date;
                    }
                    else
                    {
                        tsPeriod = dtLastForwardDate.Date - dtSpotDate.Date;
                    }

                    // Points are divided by 100 to turn them into rate units, except for GBP and
                    // JPY bases, which use the named constant and switch the key-1 scale to 10000.
                    int nPointDivisor = 100;
                    if ("GBPINRCOMP" == strBaseCurrency + "COMP" || "JPYINRCOMP" == strBaseCurrency + "COMP")
                    {
                        nPointDivisor = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                        dbExcelDivisor = 10000d;
                    }

                    double dbDays = tsPeriod.TotalDays;
                    // A zero-day span is treated as one day so the percentage division cannot
                    // divide by zero.
                    if (dbDays == 0d)
                    {
                        dbDays = 1d;
                    }

                    double dbBidPercent = 0d;
                    double dbAskPercent = 0d;
                    // Annualised percentage = points × 365 × 100 / (days × spot × divisor), with
                    // the bid crossed against the spot ask and the ask against the spot bid. Bid
                    // 25, 30 days, spot ask 90, divisor 100 gives 912500 / 270000 = 3.3796. A zero
                    // spot side leaves its percentage at 0.
                    if (dbSpotAsk != 0d)
                    {
                        dbBidPercent = Math.Round(f_dbBuyRate * 365d * 100d / (dbDays * dbSpotAsk * nPointDivisor), 4);
                    }
                    if (dbSpotBid != 0d)
                    {
                        dbAskPercent = Math.Round(f_dbSellRate * 365d * 100d / (dbDays * dbSpotBid * nPointDivisor), 4);
                    }
                    drRow["Bid%"] = dbBidPercent.ToString("0.0000");
                    drRow["Ask%"] = dbAskPercent.ToString("0.0000");

                    double dbForwardBid = 0d;
                    double dbForwardAsk = 0d;
                    // Cash/tom forward: spot minus its own points, plus the tom/spot points once
                    // that row has percentages. With spot bid 90.00, own ask 5, tom/spot ask 10
                    // and divisor 100, the ask points are 0.15 and the forward bid is 89.85; ask
                    // points reduce the bid and bid points reduce the ask.
                    if (nRowIndex == 1)
                    {
                        double dbAskPoints = f_dbSellRate / nPointDivisor;
                        double dbBidPoints = f_dbBuyRate / nPointDivisor;
                        DataRow drTomSpot = dtRates.Rows[3];
                        // An empty Bid% or Ask% on the tom/spot row means it has not been computed
                        // yet, so only the cash/tom points are used.
                        if (drTomSpot["Bid%"].ToString() != "" && drTomSpot["Ask%"].ToString() != "")
                        {
                            dbAskPoints += Convert.ToDouble(drTomSpot["nAskRate"].ToString()) / nPointDivisor;
                            dbBidPoints += Convert.ToDouble(drTomSpot["nBidRate"].ToString()) / nPointDivisor;
                        }
                        dbForwardBid = dbSpotBid - dbAskPoints;
                        dbForwardAsk = dbSpotAsk - dbBidPoints;
                    }
                    else if (nRowIndex == 3)
                    {
                        double dbAskPoints = f_dbSellRate / nPointDivisor;
                        double dbBidPoints = f_dbBuyRate / nPointDivisor;
                        DataRow drCashTom = dtRates.Rows[1];
                        if (drCashTom["Bid%"].ToString() != "" && drCashTom["Ask%"].ToString() != "")
                        {
                            double dbCashTomAsk = Convert.ToDouble(drCashTom["nAskRate"].ToString()) / nPointDivisor + dbAskPoints;
                            double dbCashTomBid = Convert.ToDouble(drCashTom["nBidRate"].ToString()) / nPointDivisor + dbBidPoints;
                            dbForwardBid = dbSpotBid - dbCashTomAsk;
                            dbForwardAsk = dbSpotAsk - dbCashTomBid;
                            drCashTom["Forward Bid"] = dbForwardBid.ToString("0.0000");
                            drCashTom["Forward Ask"] = dbForwardAsk.ToString("0.0000");

                            if (f_nOnlineFlag == 1)
                            {
                                // Sends the refreshed cash/tom forward as FwdOutrightBid1 and
                                // FwdOutrightAsk1 fields, in a fresh payload of its own.
                                sbExcelData = new StringBuilder();
                                sbExcelData.Append(f_nOnlineFlag);
                                sbExcelData.Append("@");
                                strExcelPrefix = "";
                                if (m_objExcelRequestCollection.ContainsKey(strExcelKey0))
                                {
                                    strExcelPrefix = strExcelKey0 + "#";
                                    sbExcelData.Append(strExcelPrefix + "FwdOutrightBid1=" + dbForwardBid.ToString("0.0000") + "|");
                                    sbExcelData.Append(strExcelPrefix + "FwdOutrightAsk1=" + dbForwardAsk.ToString("0.0000") + "|");
                                    SendFwrcExcelData(sbExcelData, strExcelKey0);
                                }
                                if (m_objExcelRequestCollection.ContainsKey(strExcelKey1))
                                {
                                    strExcelPrefix = strExcelKey1 + "#";
                                    sbExcelData.Append(strExcelPrefix + "FwdOutrightBid1=" + dbForwardBid.ToString("0.0000") + "|");
                                    sbExcelData.Append(strExcelPrefix + "FwdOutrightAsk1=" + dbForwardAsk.ToString("0.0000") + "|");
                                    SendFwrcExcelData(sbExcelData, strExcelKey1);
                                }
                            }
                        }
                        // The tom/spot row's own forward subtracts only its own points from spot.
                        dbForwardBid = dbSpotBid - dbAskPoints;
                        dbForwardAsk = dbSpotAsk - dbBidPoints;
                    }
                    else if (nRowIndex == 2)
                    {
                        // The cash/spot forward is the spot quote itself, whatever points arrived.
                        dbForwardBid = dbSpotBid;
                        dbForwardAsk = dbSpotAsk;
                    }
                    else
                    {
                        // Outright forward for month-end and yearly rows = spot + points /
                        // divisor. Spot bid 90 with 50 points and divisor 100 gives 90.5000.
                        dbForwardBid = f_dbBuyRate / nPointDivisor + dbSpotBid;
                        dbForwardAsk = f_dbSellRate / nPointDivisor + dbSpotAsk;
                    }

                    drRow["Forward Bid"] = dbForwardBid.ToString("0.0000");
                    drRow["Forward Ask"] = dbForwardAsk.ToString("0.0000");
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = dtRates;

                    // A fresh payload carries the computed row's full field set. Key 0 gets the
                    // raw points; key 1 divides bid, ask and mid by dbExcelDivisor, so 50 points
                    // become 0.5000 for EUR and 0.0050 for GBP or JPY.
                    if (f_nOnlineFlag == 1)
                    {
                        sbExcelData = new StringBuilder();
                        sbExcelData.Append(f_nOnlineFlag);
                        sbExcelData.Append("@");
                        strExcelPrefix = "";
                        if (m_objExcelRequestCollection.ContainsKey(strExcelKey0))
                        {
                            strExcelPrefix = strExcelKey0 + "#";
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "BidPrice", nRowIndex, f_dbBuyRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "AskPrice", nRowIndex, f_dbSellRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "MidPrice", nRowIndex, dbMidRate.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Bid%", nRowIndex, dbBidPercent.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Ask%", nRowIndex, dbAskPercent.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Open", nRowIndex, f_dbOpen.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "High", nRowIndex, f_dbHigh.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Low", nRowIndex, f_dbLow.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Close", nRowIndex, f_dbClose.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Source", nRowIndex, f_strSource);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Time", nRowIndex, f_strTime);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightBid", nRowIndex, dbForwardBid.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightAsk", nRowIndex, dbForwardAsk.ToString("0.0000"));
                            SendFwrcExcelData(sbExcelData, strExcelKey0);
                        }
                        if (m_objExcelRequestCollection.ContainsKey(strExcelKey1))
                        {
                            strExcelPrefix = strExcelKey1 + "#";
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "BidPrice", nRowIndex, (f_dbBuyRate / dbExcelDivisor).ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "AskPrice", nRowIndex, (f_dbSellRate / dbExcelDivisor).ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "MidPrice", nRowIndex, ((f_dbBuyRate / dbExcelDivisor + f_dbSellRate / dbExcelDivisor) / 2d).ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Bid%", nRowIndex, dbBidPercent.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Ask%", nRowIndex, dbAskPercent.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Open", nRowIndex, f_dbOpen.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "High", nRowIndex, f_dbHigh.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Low", nRowIndex, f_dbLow.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "Close", nRowIndex, f_dbClose.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Source", nRowIndex, f_strSource);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "S#Time", nRowIndex, f_strTime);
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightBid", nRowIndex, dbForwardBid.ToString("0.0000"));
                            AppendFwrcExcelField(sbExcelData, strExcelPrefix, "FwdOutrightAsk", nRowIndex, dbForwardAsk.ToString("0.0000"));
                            SendFwrcExcelData(sbExcelData, strExcelKey1);
                        }
                    }
                }

                // Broken-date views are found by base currency plus "#Month End Rates", forward
                // grids by full currency name plus the same suffix. Both receive the table as it
                // stands after the writes above.
                if (m_objFWRCBrokenDatesHashTable.ContainsKey(strBaseCurrency + "#Month End Rates"))
                {
                    dtRates = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                    LiveUpdateBrokenDateDataInTPContributor(dtRates, f_strCompositeSymbol, f_dbBuyRate, f_dbSellRate, nRowIndex, f_nOnlineFlag);
                }
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month End Rates"))
                {
                    dtRates = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                    LiveUpdateForwardGridForTPContributor(dtRates, f_strCompositeSymbol, f_dbBuyRate, f_dbSellRate, nRowIndex, f_strCurrencyName, f_nOnlineFlag);
                }

                // Writes the raw rates again after the broken-date updaters. This also happens for
                // a holiday-blocked row, which gets new raw rates while its percentage and forward
                // columns keep their earlier values.
                if (nRowIndex != 0)
                {
                    SetFwrcRowRates(dtRates.Rows[nRowIndex], f_dbBuyRate, f_dbSellRate, f_dbOpen, f_dbHigh, f_dbLow, f_dbClose, f_strSource, f_strTime);
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = dtRates;
                }
                else
                {
                    // Spot and unmatched symbols update the month-wise tables instead, passing
                    // "USDINR" and a divisor of 100 to the month-wise updaters.
                    if (m_objFWRCBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates"))
                    {
                        dtRates = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
                        LiveUpdateBrokenDateData(dtRates, f_strCompositeSymbol, f_dbBuyRate, f_dbSellRate, nRowIndex, "USDINR", 100, f_nOnlineFlag);
                    }
                    if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates"))
                    {
                        dtRates = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
                        LiveUpdateForwardGridForIntlForex(dtRates, f_strCompositeSymbol, f_dbBuyRate, f_dbSellRate, nRowIndex, "USDINR", 100, f_nOnlineFlag);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message at level 3 and returns without rethrowing, so the caller never
                // sees the failure.
                TickerPlant_Common.CErrorLog.WriteLog("ExcelRTD.cs", "TPContributerLiveDataUpdate()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Writes one row's raw quote fields as four-decimal strings, with mid = (bid + ask) / 2.
        /// Bid% and Ask% and the forward columns are left untouched.
        /// </summary>
        private void SetFwrcRowRates(DataRow drRow, double dbBid, double dbAsk, double dbOpen, double dbHigh, double dbLow, double dbClose, string strSource, string strTime)
        {
            drRow["nBidRate"] = dbBid.ToString("0.0000");
            drRow["nAskRate"] = dbAsk.ToString("0.0000");
            drRow["MidPrice"] = ((dbBid + dbAsk) / 2d).ToString("0.0000");
            drRow["nOpenRate"] = dbOpen.ToString("0.0000");
            drRow["nHighRate"] = dbHigh.ToString("0.0000");
            drRow["nLowRate"] = dbLow.ToString("0.0000");
            drRow["nCloseRate"] = dbClose.ToString("0.0000");
            drRow[WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = strSource;
            drRow["sTimeStamp"] = strTime;
        }

        /// <summary>
        /// Appends one "prefix + field + row = value|" pair. Prefix "K#", field "Bid%", row 3 and
        /// value "1.2500" give "K#Bid%3=1.2500|".
        /// </summary>
        private static void AppendFwrcExcelField(StringBuilder sbData, string strPrefix, string strField, int nRowIndex, string strValue)
        {
            sbData.Append(strPrefix + strField + nRowIndex + "=" + strValue + "|");
        }

        /// <summary>
        /// Sends a payload to the client handles registered under the key. Callers check the key
        /// first, and the builder must be non-empty.
        /// </summary>
        private void SendFwrcExcelData(StringBuilder sbData, string strRequestKey)
        {
            List<IntPtr> lstClients = (List<IntPtr>)m_objExcelRequestCollection[strRequestKey];
            // Removes the trailing "|" only when it is the last character, so the payload ends on
            // the last value.
            sbData.Replace("|", "", sbData.Length - 1, 1);
            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(sbData.ToString(), lstClients);
        }
    }
}
