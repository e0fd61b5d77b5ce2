/*
 * Builds the tenor schedule for one currency pair as a DataTable, one row per tenor from SPOT
 * through 12M and, for some pairs, 2Y to 5Y. It also records each tenor's value date in a
 * caller-supplied hashtable. Week, month and year dates start from the spot date plus a calendar
 * offset. Each is passed with the holiday list through GetValidDateforMonthlySystem, and its day
 * count is measured back to spot. The pair name decides which tenors appear: NDFINR drops the
 * short and odd-month tenors, and a fixed list of pairs adds the multi-year ones. Hashtable.Add
 * throws on a key that already exists, so the hashtable passed in must not already hold any of
 * these tenor keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Collections;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Used as the header of the "Source" column, so other code can reach that column through
        /// the same constant.
        /// </summary>
        public const string WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE = "Source";

        /// <summary>
        /// Returns a table whose column 0 is a running serial number, column 1 the tenor label,
        /// column 2 the day count and column 3 the value date as dd-MMM-yyyy. The hashtable gets
        /// the same dates keyed by label. With NDFINR the table has 12 rows, with the other listed
        /// multi-year pairs 23, and with any other name 19.
        /// </summary>
        private DataTable GetMonthWiseDataTable(string @f_strCurrencyName,
            string @f_strFWRCType,
            DateTime @f_dtCalculateCurrentDate,
            DateTime @f_dtCalculateSpotdate,
            DateTime @f_dtCalculateT1date,
            DateTime @f_dtCalculateT3date,
            StringBuilder @f_strHolidayList,
            List<IntPtr> @f_objWindowHandleArrayList, ref Hashtable @l_objTempHashTable)
        {
            //variable initialisation in function
            int l_nLookupIndex = 1;
            TimeSpan l_ts = new TimeSpan();
            DateTime l_dtspotDate = f_dtCalculateSpotdate;
            DateTime l_dtT1Date = f_dtCalculateT1date;
            // This is the same StringBuilder object the caller passed, not a copy, and every date
            // adjustment below reads it.
            StringBuilder l_strHolidayList = f_strHolidayList;
            DateTime l_dtCalculateValueDate = new DateTime();
            // The columns are added with no type, so each cell holds its value as a string; the
            // integer day counts are stored as text.
            DataTable l_objLookupHolidayData = new DataTable();
            //END

            l_objLookupHolidayData.Columns.Add("Sr No");
            l_objLookupHolidayData.Columns.Add("sExchangeSymbolCal");
            l_objLookupHolidayData.Columns.Add("Days");
            l_objLookupHolidayData.Columns.Add("sLastForwardDate");
            l_objLookupHolidayData.Columns.Add("nBidRate");
            l_objLookupHolidayData.Columns.Add("nAskRate");
            l_objLookupHolidayData.Columns.Add("Bid%");
            l_objLookupHolidayData.Columns.Add("Ask%");
            l_objLookupHolidayData.Columns.Add("Forward Bid");
            l_objLookupHolidayData.Columns.Add("Forward Ask");
            l_objLookupHolidayData.Columns.Add("MidPrice");
            l_objLookupHolidayData.Columns.Add("nOpenRate");
            l_objLookupHolidayData.Columns.Add("nHighRate");
            l_objLookupHolidayData.Columns.Add("nLowRate");
            l_objLookupHolidayData.Columns.Add("nCloseRate");
            l_objLookupHolidayData.Columns.Add(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
            l_objLookupHolidayData.Columns.Add("sTimeStamp");
            l_objLookupHolidayData.Columns.Add("nInstrumentType");
            l_objLookupHolidayData.Columns.Add("sSymbol");

            // Each Rows.Add call supplies twelve values, which fill the first twelve columns in
            // order and leave the rest unset. The SPOT row has an empty day count because every
            // other tenor is measured from it.
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "SPOT", "", l_dtspotDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            // ON days run from the current date to T1; for example, a current date of 10-Jan and
            // T1 of 11-Jan give 1. TimeSpan.Days counts whole days only, so a difference in time
            // of day can drop a partial day.
            l_ts = l_dtT1Date - f_dtCalculateCurrentDate;

            // The name is compared exactly and case-sensitively, so only the literal "NDFINR"
            // skips these rows.
            if(@f_strCurrencyName  != "NDFINR")
            {
                // l_nLookupIndex grows only when a row is added, so serial numbers stay continuous
                // when tenors are skipped.
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "ON", l_ts.Days, l_dtT1Date.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("ON", l_dtT1Date.ToString("dd-MMM-yyyy"));
                // TN spans T1 to spot, so ON plus TN together cover current date to spot.
                l_ts = l_dtspotDate - l_dtT1Date;
                
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "TN", l_ts.Days, l_dtspotDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("TN", l_dtspotDate.ToString("dd-MMM-yyyy"));
                // SN spans spot to T3 and is stored under the T3 date as passed in, without a
                // holiday adjustment.
                l_ts = f_dtCalculateT3date - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "SN", l_ts.Days, f_dtCalculateT3date.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("SN", f_dtCalculateT3date.ToString("dd-MMM-yyyy"));
            }
            // Week tenors add whole days to spot before the holiday adjustment. If spot is 15-Mar
            // and the helper turns 22-Mar into 25-Mar, the 1W row shows 10 days.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddDays(7), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "1W", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("1W", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            if (@f_strCurrencyName != "NDFINR")
            {
                // 2W and 3W follow the same pattern as 1W, with offsets of 14 and 21 days.
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddDays(14), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "2W", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("2W", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddDays(21), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "3W", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("3W", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            }

            // AddMonths clamps to the last day of a shorter month, so a spot of 31-Jan-2024
            // becomes 29-Feb-2024 before the holiday adjustment.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(1), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "1M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("1M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(2), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "2M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("2M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            // Every month tenor is offset from the original spot date rather than chained from the
            // previous tenor. As a result, a month-end clamp or holiday shift in one tenor does
            // not carry into the next.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(3), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "3M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("3M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            
            if (@f_strCurrencyName != "NDFINR")
            {
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(4), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "4M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("4M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(5), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "5M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("5M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            }

            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(6), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "6M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("6M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            // The 7M date is worked out for every pair; only the row and the hashtable entry
            // depend on the pair name. For NDFINR the value is replaced at the 9M step.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(7), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            if (@f_strCurrencyName != "NDFINR")
            {
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "7M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("7M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                // 8M, like the other odd months, is added only for pairs other than NDFINR.
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(8), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "8M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("8M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            }

            // 9M appears for every pair, so NDFINR keeps the quarterly points 3M, 6M, 9M and 12M.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(9), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "9M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("9M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            if (@f_strCurrencyName != "NDFINR")
            {
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(10), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "10M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("10M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddMonths(11), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "11M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("11M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            }

            // AddYears keeps the month and day but moves 29-Feb to 28-Feb in a non-leap year.
            l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddYears(1), l_strHolidayList);
            l_ts = l_dtCalculateValueDate - l_dtspotDate;
            l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "12M", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
            l_objTempHashTable.Add("12M", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            // One date goes into the hashtable under both "12M" and "1Y", but the table gets a
            // single row labelled "12M".
            l_objTempHashTable.Add("1Y", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

            // Only these exact names get the 2Y to 5Y tenors; NDFINR is among them even though it
            // skips several shorter tenors.
            if (@f_strCurrencyName == "NDFINR"
                || @f_strCurrencyName == "JPYINR"
                || @f_strCurrencyName == "EURINR"
                || @f_strCurrencyName == "GBPINR"
                || @f_strCurrencyName == "EURUSD"
                || @f_strCurrencyName == "GBPUSD"
                || @f_strCurrencyName == "USDJPY"
                || @f_strCurrencyName == "USDCHF"
                || @f_strCurrencyName == "AUDUSD")
            {
                // Year tenors are offset from spot in whole years and adjusted for holidays the
                // same way as the month tenors.
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddYears(2), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "2Y", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("2Y", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddYears(3), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "3Y", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("3Y", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddYears(4), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "4Y", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("4Y", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));

                // 5Y is the last row, so for the listed pairs the table always ends at five years.
                l_dtCalculateValueDate = GetValidDateforMonthlySystem(l_dtspotDate.AddYears(5), l_strHolidayList);
                l_ts = l_dtCalculateValueDate - l_dtspotDate;
                l_objLookupHolidayData.Rows.Add(l_nLookupIndex++, "5Y", l_ts.Days, l_dtCalculateValueDate.ToString("dd-MMM-yyyy"), "", "", "", "", "", "", "", "");
                l_objTempHashTable.Add("5Y", l_dtCalculateValueDate.ToString("dd-MMM-yyyy"));
            }

            // The hashtable entries were added along the way through the ref parameter, so the
            // caller gets them even though only the table is returned.
            return l_objLookupHolidayData;
        }
    }
}
