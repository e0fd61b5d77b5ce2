/*
 * Computes one row of a currency's month-end forward-rate table for a given date, writes it into a
 * table kept in a shared hashtable, and passes that row on through SendToExcelBrokenDateData. The
 * single method first gathers context from other shared hashtables: a holiday list, and four month
 * boundary dates for the currency. It then picks a case by where the date falls. On a month
 * boundary it takes swap points from fixed rows. Inside the quoted range it interpolates linearly
 * between quoted contracts. Past the last quoted date it extends the curve from rows 14 and 15.
 * Swap points are scaled down, combined with the row 0 spot quote, formatted to four decimals and
 * stored back; any exception is only logged.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// l_objDataTable is read by row position. Row 0 holds the spot bid and ask, and rows 1 and
        /// 3 feed the boundary-date cases. Rows from 4 onward describe contracts through
        /// sExchangeSymbolCal, sLastForwardDate, nBidRate, nAskRate, Bid% and Ask%. The last row's
        /// sLastForwardDate bounds the quoted range. f_strDate is the target date, f_nRowIndex
        /// selects the row written in the month-end table, and the window handles are only handed
        /// on to SendToExcelBrokenDateData.
        /// </summary>
        private void CalculateFwdRateInTPContributor(DataTable l_objDataTable, string f_strDate, string f_strCurrencyName, int f_nRowIndex,List<IntPtr> f_objArrayListWindowHandle)
        {
            try
            {
                TimeSpan objTimeSpan = new TimeSpan();
                objTimeSpan = new TimeSpan();
                TimeSpan objTimeSpan1 = new TimeSpan();
                objTimeSpan1 = new TimeSpan();
                TimeSpan objTimeSpan2 = new TimeSpan();
                // Convert.ToDateTime parses with the current culture. A date string it cannot read
                // throws straight into the catch block, so nothing is written or sent for that
                // call.
                DateTime currentDate = Convert.ToDateTime(f_strDate);
               // nTenorCount and nSpotDateCount stay 0 unless the contract searches further down
               // find a matching row. They are used as row indexes into l_objDataTable once a
               // search has run.
               int nTenorCount = 0;
                int nSpotDateCount;
                nSpotDateCount = 0;
                string strEndTenor = "";
                string strSpotDate = "";
                string nFutureBidTenor        ;
                string nFutureAskTenor        ;
                double dBidTenor        ;
                double dAskTenor        ;
                double nFutureBidTenor1       =0;
                double nFutureAskTenor1       =0;
                double nFutureBidTenor2       =0;
                double nFutureAskTenor2       =0;
                // Divisor for the interpolated and extrapolated swap points, so that with 100 a
                // quote of 30 points becomes 0.30 in rate terms. The boundary-date cases below
                // ignore it and always divide by a fixed 100.
                double nDaysMultiplier        =100;
                DataTable l_objFWRCMonthEndCalculatedDataTableHashTable= new DataTable();
                
                // Target table, looked up by currency name plus "#Month End Rates". Only the row
                // at f_nRowIndex is written, and the table is put back under the same key after
                // each computed case.
                l_objFWRCMonthEndCalculatedDataTableHashTable = (DataTable)m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month End Rates"];

                // Holiday lists default to empty builders and are replaced only when the currency
                // has a stored list. Only the first of the three is read in this method, by
                // GetValidDateCalculate and GetValidDscDateforMonthlySystem.
                StringBuilder objHolidayList = new StringBuilder();
                StringBuilder objHolidayList1 = new StringBuilder();
                StringBuilder objHolidayList2 = new StringBuilder();
                // Month boundaries default to DateTime.MinValue when no four-entry date list is
                // found. In that case the test against the next month start passes for any date,
                // and the boundary equality tests match no real date.
                DateTime objNextJointFWRCMonthStartDate = new DateTime();
                DateTime objCurrentJointFWRCMonthEndDate = new DateTime();
                DateTime objCurrentJointFWRCMonthStartDate = new DateTime();
                DateTime objPreviousJointFWRCMonthEndDate = new DateTime();
               
                // Only the exact names GBPINR and JPYINR switch the divisor to 10000. This is an
                // equality test, not Contains, so a name such as GBPINRME keeps 100.
                if(f_strCurrencyName == "GBPINR" || f_strCurrencyName == "JPYINR")
                {
                    nDaysMultiplier = 10000;
                }

                string strCurrencyName = "";
                    // Month-end variants, meaning names containing EURINRME, GBPINRME or JPYINRME,
                    // share the holiday list of their base pair. Remove drops the last two
                    // characters, so EURINRME looks up EURINR.
                    if(f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                    {
                        strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                        if (m_objFWRCHolidayListHashTable.ContainsKey(strCurrencyName))
                        {
                            ArrayList l_objFWRCHolidayList = new ArrayList();
                            l_objFWRCHolidayList = (ArrayList)m_objFWRCHolidayListHashTable[strCurrencyName];
                            // Entries are cast to StringBuilder by position. A list with fewer
                            // than three entries leaves all three builders empty rather than
                            // taking a partial set.
                            if (l_objFWRCHolidayList.Count >= 3)
                            {
                                objHolidayList = (StringBuilder)l_objFWRCHolidayList[0];
                                objHolidayList1 = (StringBuilder)l_objFWRCHolidayList[1];
                                objHolidayList2 = (StringBuilder)l_objFWRCHolidayList[2];
                            }
                        }
                    }
                    else
                    {
                        if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                        {
                            ArrayList m_objFWRCHolidayList = new ArrayList();
                            m_objFWRCHolidayList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                            if (m_objFWRCHolidayList.Count >= 3)
                            {
                                objHolidayList = (StringBuilder)m_objFWRCHolidayList[0];
                                objHolidayList1 = (StringBuilder)m_objFWRCHolidayList[1];
                                objHolidayList2 = (StringBuilder)m_objFWRCHolidayList[2];
                            }
                        }
                    }
                    // Date lists for the three INR pairs are stored under the name with "ME"
                    // appended. Contains also matches the month-end variants, so EURINRME looks up
                    // the key EURINRMEME here; any other currency uses its own name.
                    if (f_strCurrencyName.Contains("EURINR") || f_strCurrencyName.Contains("GBPINR") || f_strCurrencyName.Contains("JPYINR"))
                    {
                        if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName + "ME"))
                        {
                            ArrayList l_objFWRCDateTimeList = new ArrayList();
                            l_objFWRCDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName + "ME"];

                            // Entries are read by position: next month start, current month end,
                            // current month start, previous month end. Any count other than
                            // exactly four leaves all four dates at their defaults.
                            if (l_objFWRCDateTimeList.Count == 4)
                            {
                                objNextJointFWRCMonthStartDate = Convert.ToDateTime(l_objFWRCDateTimeList[0]);
                                objCurrentJointFWRCMonthEndDate = Convert.ToDateTime(l_objFWRCDateTimeList[1]);
                                objCurrentJointFWRCMonthStartDate = Convert.ToDateTime(l_objFWRCDateTimeList[2]);
                                objPreviousJointFWRCMonthEndDate = Convert.ToDateTime(l_objFWRCDateTimeList[3]);
                            }
                        }

                    }
                    else
                    {
                        if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                        {
                            ArrayList m_objFWRCDateTimeList = new ArrayList();
                            m_objFWRCDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];

                            if (m_objFWRCDateTimeList.Count == 4)
                            {
                                objNextJointFWRCMonthStartDate = Convert.ToDateTime(m_objFWRCDateTimeList[0]);
                                objCurrentJointFWRCMonthEndDate = Convert.ToDateTime(m_objFWRCDateTimeList[1]);
                                objCurrentJointFWRCMonthStartDate = Convert.ToDateTime(m_objFWRCDateTimeList[2]);
                                objPreviousJointFWRCMonthEndDate = Convert.ToDateTime(m_objFWRCDateTimeList[3]);
                            }
                        }
                    }
                    // GetValidDateCalculate tests currentDate against the first holiday list. The
                    // whole calculation below runs only when it returns false; when it returns
                    // true nothing is written or sent.
                    bool bContinueLoop = GetValidDateCalculate(currentDate,objHolidayList);
                    // The quoted range ends at the sLastForwardDate of the table's last row. Dates
                    // after it take the extrapolation branch, which builds its own later bound
                    // from the month boundaries.
                    string LastForwardDate = l_objDataTable.Rows[l_objDataTable.Rows.Count - 1]["sLastForwardDate"].ToString();
                    DateTime l_objLastForwardDate = System.Convert.ToDateTime(LastForwardDate);

                    // With no spot quote, meaning both row 0 sides are empty, the month-end row is
                    // sent as it currently stands without any calculation, and the method returns.
                    // If only one side is empty the calculation continues: that side is copied as
                    // empty text to the spot cell and counts as 0 wherever it is parsed with an
                    // empty check.
                    if (l_objDataTable.Rows[0]["nBidRate"].ToString() == "" && l_objDataTable.Rows[0]["nAskRate"].ToString()=="")
                    {
                       // Month-end variants are reported under the base pair name with the last
                       // two characters removed. Every later send repeats this same split, so both
                       // paths reach SendToExcelBrokenDateData with the same arguments apart from
                       // the name.
                       if(f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                       {
                         strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                         SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                       }
                       else
                       {
                            SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                       }
                       
                       return;
                    }
                    else
                    {
                    string  strColumnEarliestDate="";
                    string  strColumnLatestDate="";
                    string  strColumnLatestBidPoints="";
                    string  strColumnLatestAskPoints="";
                    string  strColumnEarliestBidPoints="";
                    string  strColumnEarliestAskPoints="";
                    // Month keys take the form of an upper-cased month abbreviation in the current
                    // culture, a hyphen and a four-digit year. They are compared as text against
                    // sExchangeSymbolCal in the contract searches below.
                    string CurrentMonthYear = currentDate.ToString("MMM-yyyy").ToUpper();
                    string objNextJointFWRCMonthStartDateinMMMyyyy = objNextJointFWRCMonthStartDate.ToString("MMM-yyyy").ToUpper();


                    // A date before the next month start falls through every branch, and no cell
                    // is written and nothing is sent.
                    if (currentDate.Date >= objNextJointFWRCMonthStartDate.Date)
                    {
                        if (!bContinueLoop)
                        {
                            // Inside the quoted range four cases are tried in order: next month
                            // start, current month start, current month end, then any later date.
                            // The first match wins. A date that matches none of them still gets
                            // its Date cell set, but nothing is sent.
                            if (currentDate.Date <= l_objLastForwardDate.Date)
                            {
                                // strDays counts calendar days, not business days, from the
                                // current month start to currentDate. It fills the Days cell in
                                // both interpolation cases.
                                objTimeSpan = currentDate.Date - objCurrentJointFWRCMonthStartDate.Date;
                                double strDays = objTimeSpan.TotalDays;
                                l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Date"] = f_strDate;
                                // On the next month start the swap is the sum of the row 3 and row
                                // 1 points divided by a fixed 100. It is subtracted from spot
                                // rather than added, and the Days cell is left blank.
                                if (currentDate.Date == objNextJointFWRCMonthStartDate.Date)
                                {
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = "";
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];

                                    string nCurrentBidAdjustment ="";
                                    string nCurrentAskAdjustment ="";
                                    double dCurrentBidAdjustment = 0;
                                    double dCurrentAskAdjustment = 0;
                                    
                                    // Row 3 contributes only when both its bid and ask are
                                    // non-empty; otherwise it adds 0 to both sides. Row 1 below
                                    // follows the same rule.
                                    if (l_objDataTable.Rows[3]["nBidRate"].ToString() != "" && l_objDataTable.Rows[3]["nAskRate"].ToString() != "")
                                    {
                                        nCurrentBidAdjustment = l_objDataTable.Rows[3]["nBidRate"].ToString();
                                        nCurrentAskAdjustment = l_objDataTable.Rows[3]["nAskRate"].ToString() ;
                                        dCurrentBidAdjustment = System.Convert.ToDouble(nCurrentBidAdjustment);
                                        dCurrentAskAdjustment = System.Convert.ToDouble(nCurrentAskAdjustment);
                                    }
                                    string nPreviousBidAdjustment = "";
                                    string nPreviousAskAdjustment = "";
                                    double dPreviousBidAdjustment = 0;
                                    double dPreviousAskAdjustment = 0;
                                   
                                    if (l_objDataTable.Rows[1]["nBidRate"].ToString() != "" && l_objDataTable.Rows[1]["nAskRate"].ToString() != "")
                                    {
                                        nPreviousBidAdjustment = l_objDataTable.Rows[1]["nBidRate"].ToString();
                                        nPreviousAskAdjustment = l_objDataTable.Rows[1]["nAskRate"].ToString();
                                        dPreviousBidAdjustment = System.Convert.ToDouble(nPreviousBidAdjustment);
                                        dPreviousAskAdjustment = System.Convert.ToDouble(nPreviousAskAdjustment);
                                    }
                                    // Worked example: row 3 at 10/12 and row 1 at 4/6 give
                                    // dBidTenor (10+4)/100 = 0.14 and dAskTenor (12+6)/100 = 0.18.
                                    dAskTenor = (dCurrentAskAdjustment + dPreviousAskAdjustment) / 100;
                                    dBidTenor = (dCurrentBidAdjustment + dPreviousBidAdjustment) / 100;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dBidTenor).ToString("0.0000");
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dAskTenor).ToString("0.0000");

                                    // Spot bid and ask are read again from row 0 and parsed only
                                    // when non-empty, so a missing side counts as 0 in the
                                    // subtraction below.
                                    strColumnEarliestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    strColumnLatestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    if (strColumnEarliestDate != "")
                                    {
                                        nFutureBidTenor1 = System.Convert.ToDouble(strColumnEarliestDate );
                                    }

                                    if (strColumnLatestDate != "")
                                    {
                                        nFutureAskTenor1= System.Convert.ToDouble(strColumnLatestDate);
                                    }
                                    
                                    // The sides cross here: the forward bid subtracts the ask-side
                                    // swap and the forward ask subtracts the bid-side swap. With
                                    // spot 83.0000/83.0200 and the example swaps, the result is
                                    // 82.8200 bid and 82.8800 ask.
                                    nFutureBidTenor2 = nFutureBidTenor1 - dAskTenor;
                                    nFutureAskTenor2 = nFutureAskTenor1 - dBidTenor;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(nFutureBidTenor2).ToString("0.0000");
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFutureAskTenor2).ToString("0.0000");
                                    m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                    if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                    {
                                        strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                    else
                                    {
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                }
                                else if (currentDate.Date == objCurrentJointFWRCMonthStartDate.Date)
                                {
                                    // On the current month start no time has elapsed. The swap is
                                    // written as zero, and the forward cells take the row 0 spot
                                    // text unchanged, without parsing or reformatting.
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = "";
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = "0.0000";
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = "0.0000";
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName +"#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                    if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                    {
                                        strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                    else
                                    {
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                }
                                else if (currentDate.Date == objCurrentJointFWRCMonthEndDate.Date)
                                {
                                    // On the current month end the swap comes from row 3 alone,
                                    // divided by a fixed 100. Cells are written only when row 3's
                                    // Bid% and Ask% are both non-empty, but the row is sent either
                                    // way, with whatever its other cells already hold.
                                    if (Convert.ToString(l_objDataTable.Rows[3]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[3]["Ask%"]) != "")
                                    {
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = "";
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                                        strColumnLatestBidPoints = Convert.ToString(l_objDataTable.Rows[3]["nBidRate"]);
                                        strColumnLatestAskPoints = Convert.ToString(l_objDataTable.Rows[3]["nAskRate"]);
                                        double dColumnLatestBidPoints = 0; double dColumnLatestAskPoints = 0;
                                        if (strColumnLatestBidPoints != "")
                                        {
                                            dColumnLatestBidPoints = System.Convert.ToDouble(strColumnLatestBidPoints);
                                        }
                                        if (strColumnLatestAskPoints != "")
                                        {
                                            dColumnLatestAskPoints = System.Convert.ToDouble(strColumnLatestAskPoints);
                                        }
                                        // dAskTenor holds the row 3 bid points and dBidTenor the
                                        // ask points. They go to SWAP_POINT_BID and SWAP_POINT_ASK
                                        // in that order, so each cell gets the matching side.
                                        dAskTenor = (dColumnLatestBidPoints) / 100;
                                        dBidTenor = (dColumnLatestAskPoints) / 100;
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dAskTenor).ToString("0.0000");
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dBidTenor).ToString("0.0000");
                                        strColumnEarliestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                        strColumnLatestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                        if (strColumnEarliestDate != "")
                                        {
                                            nFutureBidTenor1 = Convert.ToDouble(strColumnEarliestDate);
                                        }
                                        if (strColumnLatestDate != "")
                                        {
                                            nFutureAskTenor1 = Convert.ToDouble(strColumnLatestDate);
                                        }
                                        // The forward bid subtracts dBidTenor (the row 3 ask
                                        // points), and the forward ask subtracts dAskTenor (the
                                        // row 3 bid points). Example: row 3 at 10/12 gives swaps
                                        // 0.1000/0.1200, and with spot 83.0000/83.0200 the
                                        // forwards are 82.8800/82.9200.
                                        nFutureBidTenor2 = nFutureBidTenor1 - dBidTenor;
                                        nFutureAskTenor2 = nFutureAskTenor1 - dAskTenor;
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(nFutureBidTenor2).ToString("0.0000");
                                        l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFutureAskTenor2).ToString("0.0000");
                                        m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                    }
                                    if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                    {
                                        strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                    else
                                    {
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                }
                                else if (currentDate.Date > objCurrentJointFWRCMonthStartDate.Date)
                                {
                                    // For later dates in the month there are two routes. If row
                                    // 4's contract is the current month, the swap is interpolated
                                    // from zero at the current month start up to that contract.
                                    // Otherwise, unless the current month is the month of the next
                                    // month start, it is interpolated between the current month's
                                    // contract and the row before it. If neither test passes,
                                    // nothing is written or sent.
                                    if (CurrentMonthYear == System.Convert.ToString(l_objDataTable.Rows[4]["sExchangeSymbolCal"]))
                                    {
                                        // The loop has no break, so the last row from 4 onward
                                        // whose symbol equals the current month wins. Row 4 itself
                                        // matches, so nSpotDateCount ends at 4 or higher.
                                        for (int i = 4; i < l_objDataTable.Rows.Count; i++)
                                        {
                                            if (System.Convert.ToString(l_objDataTable.Rows[i]["sExchangeSymbolCal"]) == CurrentMonthYear)
                                            {
                                                nSpotDateCount = i;
                                                strSpotDate = Convert.ToString(l_objDataTable.Rows[i]["sLastForwardDate"]);
                                                

                                            }
                                        }
                                        // Cells are filled only when the chosen row's Bid% and
                                        // Ask% are both present. The send that follows happens in
                                        // either case.
                                        if (Convert.ToString(l_objDataTable.Rows[nSpotDateCount]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[nSpotDateCount]["Ask%"]) != "")
                                        {
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = strDays;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                                            // Both start at 0, the swap value assumed at the
                                            // current month start, which is the lower end of this
                                            // interpolation.
                                            dBidTenor = 0;
                                            dAskTenor = 0;
                                            nFutureBidTenor = Convert.ToString(l_objDataTable.Rows[nSpotDateCount]["nBidRate"]);
                                            nFutureAskTenor = Convert.ToString(l_objDataTable.Rows[nSpotDateCount]["nAskRate"]);
                                            double dnFutureBidTenor = 0; double dnFutureAskTenor = 0;
                                            if (nFutureBidTenor != "")
                                            {
                                                dnFutureBidTenor = System.Convert.ToDouble(nFutureBidTenor);
                                            }
                                            if (nFutureAskTenor != "")
                                            {
                                                dnFutureAskTenor = System.Convert.ToDouble(nFutureAskTenor);
                                            }
                                            // strSpotDate is the chosen row's sLastForwardDate,
                                            // the upper end of the interpolation span.
                                            DateTime earlierstrSpotDate = Convert.ToDateTime(strSpotDate);

                                            // objSpotDefintion spans from the current month start
                                            // to the contract date, and objSpotCurrent from the
                                            // current month start to currentDate. The two dates
                                            // must differ, since double division by zero yields
                                            // infinity or NaN instead of throwing.
                                            objTimeSpan = earlierstrSpotDate.Date - objCurrentJointFWRCMonthStartDate.Date;
                                            double objSpotDefintion = objTimeSpan.TotalDays;

                                            objTimeSpan1 = currentDate.Date - objCurrentJointFWRCMonthStartDate.Date;
                                            double objSpotCurrent = objTimeSpan1.TotalDays;
                                            // With dBidTenor still 0 this reduces to points times
                                            // elapsed divided by span. Example: contract bid
                                            // points 30, a 30-day span, 15 days elapsed and
                                            // divisor 100 give 30/30×15 = 15, so 0.1500 goes into
                                            // SWAP_POINT_BID.
                                            dAskTenor = dBidTenor + ((dnFutureBidTenor - dBidTenor) / (objSpotDefintion) * (objSpotCurrent));
                                            dAskTenor = dAskTenor / nDaysMultiplier;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dAskTenor).ToString("0.0000");
                                            // dBidTenor is still 0 at this point, so the ask side
                                            // scales the contract's ask points the same way. The
                                            // bid result lives in dAskTenor and the ask result in
                                            // dBidTenor.
                                            dBidTenor = dBidTenor + ((dnFutureAskTenor - dBidTenor) / (objSpotDefintion) * (objSpotCurrent));
                                            dBidTenor = dBidTenor / nDaysMultiplier;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dBidTenor).ToString("0.0000");
                                            strColumnEarliestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                            strColumnLatestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                            double dblColumnEarliestDate = 0;
                                            double dblColumnLatestDate = 0;
                                            if (strColumnEarliestDate != "")
                                            {
                                                dblColumnEarliestDate = System.Convert.ToDouble(strColumnEarliestDate);
                                            }
                                            if (strColumnLatestDate != "")
                                            {
                                                dblColumnLatestDate = System.Convert.ToDouble(strColumnLatestDate);
                                            }
                                            // The forward is spot plus swap, this time on matching
                                            // sides: bid with the bid-side swap, ask with the
                                            // ask-side swap. Continuing the example, a spot bid of
                                            // 83.0000 gives 83.1500.
                                            nFutureBidTenor1 = dAskTenor + dblColumnEarliestDate;
                                            nFutureAskTenor1 = dBidTenor + dblColumnLatestDate;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(nFutureBidTenor1).ToString("0.0000");
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFutureAskTenor1).ToString("0.0000");
                                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                        }
                                        if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                        {
                                            strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                            SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                        }
                                        else
                                        {
                                            SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                        }
                                    }
                                    else if (CurrentMonthYear != objNextJointFWRCMonthStartDateinMMMyyyy)
                                    {
                                        
                                        double dColumnEarliestBidPoints = 0;
                                        double dColumnEarliestAskPoints = 0;
                                        // The first row from 4 onward whose symbol equals the
                                        // current month ends the search. The row before it
                                        // supplies the earlier bracket date in strEndTenor, and
                                        // the matched row supplies the later one.
                                        for (int i = 4; i < l_objDataTable.Rows.Count; i++)
                                        {
                                            if (System.Convert.ToString(l_objDataTable.Rows[i]["sExchangeSymbolCal"]) == CurrentMonthYear)
                                            {
                                                nTenorCount = i;
                                                strEndTenor = Convert.ToString(l_objDataTable.Rows[i - 1]["sLastForwardDate"]);
                                                strSpotDate = Convert.ToString(l_objDataTable.Rows[i]["sLastForwardDate"]);
                                                break;

                                            }
                                            else 
                                            {
                                                // From row 16 on, a row that is not an exact match
                                                // is also accepted when the text after the hyphen,
                                                // the year, equals the current one. There is no
                                                // break, so each such row overwrites the previous
                                                // choice until an exact match replaces it and ends
                                                // the loop.
                                                if(i >= 16)
                                                {
                                               string  CurrentTenor = CurrentMonthYear.Split('-')[1].ToString();
                              
                                               string CurrentMonth =l_objDataTable.Rows[i]["sExchangeSymbolCal"].ToString().Split('-')[1].ToString();
                                                if(CurrentMonth == CurrentTenor)
                                                {
                                                    nTenorCount = i;
                                                    strEndTenor = l_objDataTable.Rows[i - 1]["sLastForwardDate"].ToString();
                                                    strSpotDate = l_objDataTable.Rows[i]["sLastForwardDate"].ToString();
                                                }
                                                }
                                            

                                            }
                                        }
                                        // Both bracket rows need Bid% and Ask%. The send below
                                        // happens even when this check fails.
                                        if (Convert.ToString(l_objDataTable.Rows[nTenorCount]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[nTenorCount]["Ask%"]) != "" && Convert.ToString(l_objDataTable.Rows[nTenorCount - 1]["Bid%"]) != "" && Convert.ToString(l_objDataTable.Rows[nTenorCount - 1]["Ask%"]) != "")
                                        {
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = strDays;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                                            // The earlier bracket is the row just before the
                                            // matched contract; its points form the lower end of
                                            // the interpolation.
                                            strColumnEarliestBidPoints = l_objDataTable.Rows[(nTenorCount - 1)]["nBidRate"].ToString();
                                            strColumnEarliestAskPoints = l_objDataTable.Rows[(nTenorCount - 1)]["nAskRate"].ToString();

                                            dColumnEarliestBidPoints = Convert.ToDouble(strColumnEarliestBidPoints);
                                            dColumnEarliestAskPoints = Convert.ToDouble(strColumnEarliestAskPoints);

                                            
                                            // The matched contract's points are the upper end,
                                            // likewise parsed without an empty check.
                                            strColumnLatestBidPoints =l_objDataTable.Rows[nTenorCount]["nBidRate"].ToString();
                                            strColumnLatestAskPoints =l_objDataTable.Rows[nTenorCount]["nAskRate"].ToString();
                                            double dColumnLatestBidPoints = Convert.ToDouble(strColumnLatestBidPoints);
                                            double dColumnLatestAskPoints = Convert.ToDouble(strColumnLatestAskPoints);
                                                

                                            // Bracket dates come from sLastForwardDate of the two
                                            // rows, parsed with the current culture.
                                            DateTime earlierstrEndTenor =  Convert.ToDateTime(strEndTenor);
                                            DateTime laterstrSpotDate = Convert.ToDateTime(strSpotDate);

                                            // The span is the day count between the two bracket
                                            // dates, and the elapsed count runs from the earlier
                                            // bracket date to currentDate.
                                            objTimeSpan = laterstrSpotDate.Date - earlierstrEndTenor.Date;
                                            double objSpotDefintion = objTimeSpan.TotalDays;
                                            objTimeSpan1 = currentDate.Date - earlierstrEndTenor.Date;
                                            double objSpotCurrent = objTimeSpan1.TotalDays;

                                            dAskTenor = 0;
                                            // Linear interpolation between the bracket points,
                                            // then scaled. Example: earlier bid 20, later bid 50,
                                            // a 30-day span and 10 days elapsed give 20 +
                                            // (30/30)×10 = 30, which divided by 100 is 0.3000.
                                            dAskTenor = dColumnEarliestBidPoints + ((dColumnLatestBidPoints - dColumnEarliestBidPoints) / (objSpotDefintion) * (objSpotCurrent));
                                            dAskTenor = dAskTenor / nDaysMultiplier;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(dAskTenor).ToString("0.0000");
                                            dBidTenor = 0;
                                            // The same formula is applied to the ask points; the
                                            // result is held in dBidTenor and written to
                                            // SWAP_POINT_ASK.
                                            dBidTenor = dColumnEarliestAskPoints + ((dColumnLatestAskPoints - dColumnEarliestAskPoints) / (objSpotDefintion) * (objSpotCurrent));
                                            dBidTenor = dBidTenor / nDaysMultiplier;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(dBidTenor).ToString("0.0000");

                                            strColumnEarliestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                            strColumnLatestDate = System.Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                            double dblColumnEarliestDate = 0; double dblColumnLatestDate = 0;
                                            if (strColumnEarliestDate != "")
                                            {
                                                dblColumnEarliestDate = System.Convert.ToDouble(strColumnEarliestDate);
                                            }
                                            if (strColumnLatestDate != "")
                                            {
                                                dblColumnLatestDate = System.Convert.ToDouble(strColumnLatestDate);
                                            }
                                            // The forward is spot plus swap on each side, as in
                                            // the single-contract case above; an empty spot side
                                            // counts as 0.
                                            nFutureBidTenor1 = dAskTenor + dblColumnEarliestDate;
                                            nFutureAskTenor1 = dBidTenor + dblColumnLatestDate;
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(nFutureBidTenor1).ToString("0.0000");
                                            l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(nFutureAskTenor1).ToString("0.0000");
                                            m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName +"#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                        }
                                        if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                        {
                                            strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                            SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                        }
                                        else
                                        {
                                            SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                        }
                                    }
                                    
                                }
                                
                            }
                            else 
                            {
                                // Past the quoted range the base date starts as the current month
                                // start. It moves to the day after its month's end when
                                // GetValidDscDateforMonthlySystem maps that month end onto the
                                // current month start itself.
                                DateTime objEarlPreviousFWRCMonthEndDate = objCurrentJointFWRCMonthStartDate;
                                
                                // GetMonthEndDate returns text that is parsed back with
                                // DateTime.Parse, so its format must be readable in the current
                                // culture.
                                string strEarliestDate = GetMonthEndDate(objCurrentJointFWRCMonthStartDate.Month, objEarlPreviousFWRCMonthEndDate.Year);
                                DateTime  objEarlPreviousJointFWRCMonthEndDate = GetValidDscDateforMonthlySystem(DateTime.Parse(strEarliestDate), objHolidayList);
                                
                                if (DateTime.Compare(objEarlPreviousJointFWRCMonthEndDate.Date, objCurrentJointFWRCMonthStartDate.Date) == 0)
                                {
                                    objEarlPreviousFWRCMonthEndDate = DateTime.Parse(strEarliestDate).AddDays(1);
                                }
                                // The extended range runs to the month end 14 months after the
                                // base date. The last quoted date is replaced by this bound, and
                                // dates beyond it are neither written nor sent.
                                string strLastDate = GetMonthEndDate(objEarlPreviousFWRCMonthEndDate.AddMonths(14).Month, objEarlPreviousFWRCMonthEndDate.AddMonths(14).Year);
                                l_objLastForwardDate = System.DateTime.Parse(strLastDate);
                                DateTime strFcLastDate;
                                string lstTenor="";
                                double equalizeNearestCurves=0; 
                                double equalizeNearestCurves1 = 0;
                                double nBidAskAdjustments = 0;
                                double preDeliveryBidPoints = 0;
                                
                                // Date is set for any date in the extended range. The rest needs
                                // rows 14 and 15 to carry both bid and ask, and the row is sent
                                // whether or not they do.
                                if(currentDate.Date <= l_objLastForwardDate.Date)
                                {
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Date"] = f_strDate;
                                    if(Convert.ToString(l_objDataTable.Rows[14]["nBidRate"]) !="" && Convert.ToString (l_objDataTable.Rows[14]["nAskRate"]) !="" && Convert.ToString (l_objDataTable.Rows[15]["nBidRate"])!="" && Convert.ToString(l_objDataTable.Rows[15]["nAskRate"])!="")
                                    {
                                    // strFcLastDate starts as row 15's sLastForwardDate, the start
                                    // of the first extension window. That window ends at the month
                                    // end 12 months after the base date.
                                    lstTenor = Convert.ToString(l_objDataTable.Rows[15]["sLastForwardDate"]);
                                    string strFcLastTenor = GetMonthEndDate(objEarlPreviousFWRCMonthEndDate.AddMonths(12).Month, objEarlPreviousFWRCMonthEndDate.AddMonths(12).Year);
                                    strFcLastDate = System.DateTime.Parse(lstTenor);
                                    l_objLastForwardDate = System.DateTime.Parse(strFcLastTenor);

                                    // Rows 14 and 15 are the last two quoted points. Their
                                    // difference d = nd2 − nd1 is the step added for each further
                                    // window.
                                    double nd1BidFw        = Convert.ToDouble(l_objDataTable.Rows[14]["nBidRate"]);
                                    double nd1AskFw        = Convert.ToDouble(l_objDataTable.Rows[14]["nAskRate"]);
                                    double nd2BidFw        = Convert.ToDouble(l_objDataTable.Rows[15]["nBidRate"]);
                                    double nd2AskFw        = Convert.ToDouble(l_objDataTable.Rows[15]["nAskRate"]);

                                    // There are three windows. Up to the 12-month end the swap
                                    // runs from nd2 to nd2 + d. Up to the 13-month end it runs
                                    // from nd2 + d to nd2 + 2d. Up to the 14-month end it runs
                                    // from nd2 + 2d to nd2 + 3d. Example: nd1 bid 480 and nd2 bid
                                    // 500 give d = 20, so the first window runs from 500 to 520.
                                    if (currentDate.Date <= l_objLastForwardDate.Date)
                                    {
                                        equalizeNearestCurves = nd2BidFw;
                                        equalizeNearestCurves1 = nd2AskFw;
                                        nBidAskAdjustments = nd2BidFw - nd1BidFw + nd2BidFw;
                                        preDeliveryBidPoints = nd2AskFw - nd1AskFw + nd2AskFw;
                                    }
                                    else
                                    {
                                        // The window start moves to the end of the window just
                                        // passed before the next end is computed and tested.
                                        strFcLastDate = l_objLastForwardDate;
                                        string strFcLastTenor1 = GetMonthEndDate(objEarlPreviousFWRCMonthEndDate.AddMonths(13).Month, objEarlPreviousFWRCMonthEndDate.AddMonths(13).Year);
                                        l_objLastForwardDate = System.DateTime.Parse(strFcLastTenor1);
                                        if (currentDate.Date <= l_objLastForwardDate.Date)
                                        {
                                            equalizeNearestCurves = nd2BidFw - nd1BidFw + nd2BidFw;
                                            equalizeNearestCurves1 = nd2AskFw - nd1AskFw + nd2AskFw;
                                            nBidAskAdjustments = 2 * (nd2BidFw - nd1BidFw) + nd2BidFw;
                                            preDeliveryBidPoints = 2 * (nd2AskFw - nd1AskFw) + nd2AskFw;
                                        }
                                        else
                                        {
                                            // Third window: it starts at the 13-month end and
                                            // closes at the same 14-month end that bounds the
                                            // extended range.
                                            strFcLastDate = l_objLastForwardDate;
                                           string strFcLastTenor2 = GetMonthEndDate(objEarlPreviousFWRCMonthEndDate.AddMonths(14).Month, objEarlPreviousFWRCMonthEndDate.AddMonths(14).Year);
                                           l_objLastForwardDate = System.DateTime.Parse(strFcLastTenor2);
                                           if (currentDate.Date <= l_objLastForwardDate.Date)
                                            {
                                                equalizeNearestCurves = 2 * (nd2BidFw - nd1BidFw) + nd2BidFw;
                                                equalizeNearestCurves1 = 2 * (nd2AskFw - nd1AskFw) + nd2AskFw;
                                                nBidAskAdjustments = 3 * (nd2BidFw - nd1BidFw) + nd2BidFw;
                                                preDeliveryBidPoints = 3 * (nd2AskFw - nd1AskFw) + nd2AskFw;
                                            }
                                        }
                                    }
                                    // Days counts from the current month start, while the
                                    // interpolation below counts from the window start.
                                    objTimeSpan = currentDate.Date - objCurrentJointFWRCMonthStartDate.Date;
                                    double objSpotDefintioncurrent =objTimeSpan.TotalDays;
                                    
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["Days"] = objSpotDefintioncurrent;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_BID"] = l_objDataTable.Rows[0]["nBidRate"];
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SPOT_RATE_ASK"] = l_objDataTable.Rows[0]["nAskRate"];
                                   

                                    // objSpotDefintion is the window length in days, and
                                    // strSpotDefintion the days from the window start to
                                    // currentDate.
                                    objTimeSpan = l_objLastForwardDate.Date - strFcLastDate.Date;
                                    double objSpotDefintion = (objTimeSpan.TotalDays);
                                    objTimeSpan = currentDate.Date - strFcLastDate.Date;
                                    double strSpotDefintion = (objTimeSpan.TotalDays);
                                    
                                    // Linear step within the window, then scaled. Example: a
                                    // window from 500 to 520 over 30 days, with 15 days elapsed,
                                    // gives 500 + 20/30×15 = 510, which divided by 100 is 5.1000.
                                    equalizeNearestCurves += (nBidAskAdjustments - equalizeNearestCurves) / (objSpotDefintion) * (strSpotDefintion);
                                    equalizeNearestCurves /= nDaysMultiplier;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_BID"] = Convert.ToDouble(equalizeNearestCurves).ToString("0.0000");
                                    // The same step is applied to the ask side with its own start
                                    // and end values.
                                    equalizeNearestCurves1 += (preDeliveryBidPoints - equalizeNearestCurves1) / (objSpotDefintion) * (strSpotDefintion);
                                    equalizeNearestCurves1 /= nDaysMultiplier;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["SWAP_POINT_ASK"] = Convert.ToDouble(equalizeNearestCurves1).ToString("0.0000");

                                    
                                    // Spot is read again from row 0, and an empty side counts as 0
                                    // in the forward sum.
                                    string CalcColEarliestBidPoints = Convert.ToString(l_objDataTable.Rows[0]["nBidRate"]);
                                    string CalcColEarliestAskPoints = Convert.ToString(l_objDataTable.Rows[0]["nAskRate"]);
                                    double dCalcColEarliestBidPoints = 0; double dCalcColEarliestAskPoints = 0;
                                    if (CalcColEarliestBidPoints != "")
                                    {
                                        dCalcColEarliestBidPoints = System.Convert.ToDouble(CalcColEarliestBidPoints);
                                    }
                                    if (CalcColEarliestAskPoints != "")
                                    {
                                        dCalcColEarliestAskPoints = System.Convert.ToDouble(CalcColEarliestAskPoints);

                                    }
                                   
                                    // The forward is spot plus the scaled swap on each side. With
                                    // a spot bid of 83.0000 the example gives 88.1000.
                                    double dBidTenor1 = equalizeNearestCurves + dCalcColEarliestBidPoints;
                                    double dAskTenor1 = equalizeNearestCurves1 + dCalcColEarliestAskPoints;
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_BID"] = Convert.ToDouble(dBidTenor1).ToString("0.0000");
                                    l_objFWRCMonthEndCalculatedDataTableHashTable.Rows[f_nRowIndex]["FORWARD_RATE_ASK"] = Convert.ToDouble(dAskTenor1).ToString("0.0000");
                                    m_objFWRCCalculatedDataTableHashTable[f_strCurrencyName + "#Month End Rates"] = l_objFWRCMonthEndCalculatedDataTableHashTable;
                                    }
                                    if (f_strCurrencyName.Contains("EURINRME") || f_strCurrencyName.Contains("GBPINRME") || f_strCurrencyName.Contains("JPYINRME"))
                                    {
                                        strCurrencyName = f_strCurrencyName.Remove(f_strCurrencyName.Length - 2, 2);
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                    else
                                    {
                                        SendToExcelBrokenDateData(l_objFWRCMonthEndCalculatedDataTableHashTable, f_nRowIndex, 0, f_strDate, f_strCurrencyName, "Month End Rates", f_objArrayListWindowHandle);
                                    }
                                }
                            }
                        }
                       
                                               
                    }
                    }
                    
                }
            catch (Exception ex)
            {
                // Log the error message
                CErrorLog.WriteLog("ExcelRTD.cs", "CalculateFwdRateInTPContributor()", ex.Message, (short)CErrorLogType.EnmLogType.Error);
            }
    }
        
    }
}
