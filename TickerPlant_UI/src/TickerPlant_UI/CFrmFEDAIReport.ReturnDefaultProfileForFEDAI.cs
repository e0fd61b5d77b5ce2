/*
 * Fills a caller-supplied column profile with the default column layout for one named grid of the
 * report form. A string switch picks one of six fixed layouts. Each layout writes consecutive
 * slots of m_objColumnAttr starting at 0, setting an internal name, a column id, a display name,
 * an alignment and a width for each slot. It also records each slot's index in the matching field
 * of m_objColumnPos. It then stores the number of slots written in
 * ColumnProperites.m_nNoOfSelectedColumns. Failures are logged and swallowed, and the method
 * returns 0 in every case.
 */
using System;
using System.Text;
using FennoRel;
using TickerPlant_Common;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;


namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// Builds the default layout by writing straight into f_objColumnInfo, which arrives by
        /// ref; the parameter itself is never reassigned, only its members. The precondition is
        /// that m_objColumnAttr already holds at least as many entries as the chosen grid needs: 17
        /// for AvgATMVol, 9 for MidATMVol, 3 for FEDAIFixingRate and IndicativeRate, and 2 for
        /// VarRateRate and CalculateUSD. Slots past that count are not touched, so any values left
        /// there from earlier use stay as they were.
        /// </summary>
        private short ReturnDefaultProfileForFEDAI(ref CUIColumnInfo f_objColumnInfo, string f_strGridName)
        {
            // The whole switch sits inside this try. An index past the end of m_objColumnAttr, or
            // a null f_objColumnInfo, ends in the catch below instead of reaching the caller. In
            // that case the slots written before the failure keep their new values, but the column
            // count is not updated.
            try
            {
                // C# compares string switch labels exactly and case-sensitively, so "avgatmvol"
                // matches nothing. A null f_strGridName matches no label and falls to default.
                switch (f_strGridName)
                {
                    // AvgATMVol holds one heading column followed by a Bid and an Ask column for
                    // each of eight tenors, 1Week to 5Years, giving 17 columns in all.
                    case "AvgATMVol":
                        // Each case declares its own counter (m, i, k, l, n, o) because in C# a
                        // local declared in one switch section is in scope for the whole switch
                        // block, so reusing a name would not compile. The counter is both the slot
                        // being written and, at the end, the number of columns filled.
                        int m = 0;                        
                        // The first slot is a row-label column: its display name is a single
                        // space, so its header shows blank, and it is 100 wide against 75 for the
                        // rate columns.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("AVG_ATM_VOL_HEADING");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_AVG_ATM_VOL;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes(" ");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Each m_objColumnPos field stores the slot index for one column id. Other
                        // code can then find a column through this field instead of searching the
                        // attribute slots. If columns are reordered or inserted, the slot written
                        // and the position recorded must move together, or the two will point at
                        // different columns.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_AVG_ATM_VOL = m;                        
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 100;
                        // Moving to the next slot happens only after all of a column's attributes
                        // are set. Here m goes from 0 to 1, so the 1WeekBid column lands in slot
                        // 1.
                        m++;

                        // Every tenor is written as a Bid column immediately followed by its Ask
                        // column, so the Bid of a tenor sits at an odd slot and its Ask at the
                        // next even one: 1WeekBid is 1 and 1WeekASK is 2.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("1WeekBid");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1WEEKBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("1WeekBid");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1WEEKBID = m;                        
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("1WeekASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1WEEKASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("1WeekASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1WEEKASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        // The 1Month pair takes slots 3 and 4; the same pattern continues to the
                        // 5Years pair in slots 15 and 16.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("1MonthBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1MONTHBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("1MonthBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1MONTHBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("1MonthASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1MONTHASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("1MonthASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1MONTHASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        // The internal name and the display name are set from the same literal for
                        // every rate column here, so the header text equals the internal name.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("3MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("3MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("3MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("3MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        // From the 6Months pair onward the alignment is MiddleLeft, while the
                        // heading and the 1Week to 3Months columns use MiddleCenter. Widths stay
                        // at 75.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("6MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("6MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("6MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("6MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("12MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("12MonthsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("12MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("12MonthsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("2YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_2YEARSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("2YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_2YEARSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("2YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_2YEARSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("2YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_2YEARSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("3YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3YEARSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("3YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3YEARSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("3YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3YEARSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("3YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3YEARSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        // The 5Years pair takes the last two slots, 15 and 16. Adding a tenor
                        // after it needs an eighteenth entry in m_objColumnAttr.
                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("5YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_5YEARSBID;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("5YearsBID");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_5YEARSBID = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;

                        f_objColumnInfo.m_objColumnAttr[m].m_btName = Encoding.ASCII.GetBytes("5YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_5YEARSASK;
                        f_objColumnInfo.m_objColumnAttr[m].m_btDisplayName = Encoding.ASCII.GetBytes("5YearsASK");
                        f_objColumnInfo.m_objColumnAttr[m].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_5YEARSASK = m;
                        f_objColumnInfo.m_objColumnAttr[m].m_nWidth = 75;
                        m++;
                        // After 17 increments m is 17, so the stored count equals exactly the
                        // number of slots written: indices 0 to 16.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m;
                        break;
                    // MidATMVol has one heading column and a single column per tenor for the same
                    // eight tenors, with no Bid/Ask split. That gives 9 columns, all 100 wide.
                    case "MidATMVol":
                        int i = 0;
                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("MID_ATM_VO_HEADING");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_MID_ATM_VOL;
                        // As in AvgATMVol, the heading column gets a single-space display name and
                        // MiddleCenter alignment, while every tenor column after it is MiddleLeft.
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(" ");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Heading and tenor columns here use their own column ids and
                        // m_objColumnPos fields. The two volatility grids therefore keep separate
                        // position records even though their tenors overlap.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_MID_ATM_VOL = i;                        
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        // The 1Week column takes slot 1; each following tenor takes the next slot,
                        // up to 5Year in slot 8.
                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("1Week");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1WEEK;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("1Week");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1WEEK = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("1Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_1MONTH;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("1Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_1MONTH = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("3Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3MONTH;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("3Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3MONTH = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("6Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_6MONTH;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("6Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_6MONTH = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("12Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_12MONTH;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("12Month");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_12MONTH = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("2Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_2YEAR;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("2Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_2YEAR = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("3Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_3YEAR;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("3Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_3YEAR = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;

                        f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("5Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_5YEAR;
                        f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("5Year");
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_5YEAR = i;
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                        i++;
                        // Nine increments leave i at 9, which becomes this grid's column count.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                        break;
                    // FEDAIFixingRate has three columns: a currency column, MiddleCenter, followed
                    // by Rate1 and Rate2, both MiddleLeft. All three are 100 wide.
                    case "FEDAIFixingRate":
                        int k = 0;
                        f_objColumnInfo.m_objColumnAttr[k].m_btName = Encoding.ASCII.GetBytes("Curr");
                        f_objColumnInfo.m_objColumnAttr[k].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_CURR_FEDAI_FIXING;
                        f_objColumnInfo.m_objColumnAttr[k].m_btDisplayName = Encoding.ASCII.GetBytes("Curr");
                        f_objColumnInfo.m_objColumnAttr[k].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The currency column records slot 0 in its own position field, distinct
                        // from the IndicativeRate currency column's field, even though both carry
                        // the name "Curr".
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_CURR_FEDAI_FIXING = k;
                        f_objColumnInfo.m_objColumnAttr[k].m_nWidth = 100;
                        k++;

                        f_objColumnInfo.m_objColumnAttr[k].m_btName = Encoding.ASCII.GetBytes("Rate1");
                        f_objColumnInfo.m_objColumnAttr[k].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_RATE1_FEDAI_FIXING;
                        f_objColumnInfo.m_objColumnAttr[k].m_btDisplayName = Encoding.ASCII.GetBytes("Rate1");
                        f_objColumnInfo.m_objColumnAttr[k].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_RATE1_FEDAI_FIXING = k;
                        f_objColumnInfo.m_objColumnAttr[k].m_nWidth = 100;
                        k++;

                        f_objColumnInfo.m_objColumnAttr[k].m_btName = Encoding.ASCII.GetBytes("Rate2");
                        f_objColumnInfo.m_objColumnAttr[k].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_RATE2_FEDAI_FIXING;
                        f_objColumnInfo.m_objColumnAttr[k].m_btDisplayName = Encoding.ASCII.GetBytes("Rate2");
                        f_objColumnInfo.m_objColumnAttr[k].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_RATE2_FEDAI_FIXING = k;
                        f_objColumnInfo.m_objColumnAttr[k].m_nWidth = 100;
                        k++;
                        // k ends at 3, covering slots 0, 1 and 2.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = k;
                        break;
                    // VarRateRate takes its name text from the members
                    // TERMINAL_COLUMN_DISPLAY_NAME_SMONTH and TERMINAL_COLUMN_DISPLAY_NAME_RATE
                    // instead of literals. Changing one of those members renames both the internal
                    // name and the header of that column.
                    case "VarRateRate":
                        int l = 0;
                        // Encoding.ASCII replaces any character outside 7-bit ASCII in the
                        // member's text with '?', so non-ASCII text in these members would not
                        // round-trip.
                        f_objColumnInfo.m_objColumnAttr[l].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SMONTH);
                        f_objColumnInfo.m_objColumnAttr[l].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_MONTH;
                        f_objColumnInfo.m_objColumnAttr[l].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SMONTH);
                        f_objColumnInfo.m_objColumnAttr[l].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_MONTH = l;
                        f_objColumnInfo.m_objColumnAttr[l].m_nWidth = 100;
                        l++;

                        f_objColumnInfo.m_objColumnAttr[l].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_RATE);
                        f_objColumnInfo.m_objColumnAttr[l].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_RATE;
                        f_objColumnInfo.m_objColumnAttr[l].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_RATE);
                        f_objColumnInfo.m_objColumnAttr[l].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_RATE = l;
                        f_objColumnInfo.m_objColumnAttr[l].m_nWidth = 100;
                        l++;
                        // Two columns, month then rate, so l ends at 2.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l;
                        break;
                    // IndicativeRate has the same shape, names, alignments and widths as
                    // FEDAIFixingRate. It differs only in column ids and m_objColumnPos fields,
                    // which keeps the two grids' columns apart despite identical headers.
                    case "IndicativeRate":
                        int n = 0;
                        f_objColumnInfo.m_objColumnAttr[n].m_btName = Encoding.ASCII.GetBytes("Curr");
                        f_objColumnInfo.m_objColumnAttr[n].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_CURR_INDICATIVE_RATE;
                        f_objColumnInfo.m_objColumnAttr[n].m_btDisplayName = Encoding.ASCII.GetBytes("Curr");
                        f_objColumnInfo.m_objColumnAttr[n].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Slot 0 is recorded in the indicative-rate currency field; Rate1 and
                        // Rate2 follow in slots 1 and 2.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_CURR_INDICATIVE_RATE = n;
                        f_objColumnInfo.m_objColumnAttr[n].m_nWidth = 100;
                        n++;

                        f_objColumnInfo.m_objColumnAttr[n].m_btName = Encoding.ASCII.GetBytes("Rate1");
                        f_objColumnInfo.m_objColumnAttr[n].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_RATE1_INDICATIVE_RATE;
                        f_objColumnInfo.m_objColumnAttr[n].m_btDisplayName = Encoding.ASCII.GetBytes("Rate1");
                        f_objColumnInfo.m_objColumnAttr[n].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_RATE1_INDICATIVE_RATE = n;
                        f_objColumnInfo.m_objColumnAttr[n].m_nWidth = 100;
                        n++;

                        f_objColumnInfo.m_objColumnAttr[n].m_btName = Encoding.ASCII.GetBytes("Rate2");
                        f_objColumnInfo.m_objColumnAttr[n].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_RATE2_INDICATIVE_RATE;
                        f_objColumnInfo.m_objColumnAttr[n].m_btDisplayName = Encoding.ASCII.GetBytes("Rate2");
                        f_objColumnInfo.m_objColumnAttr[n].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_RATE2_INDICATIVE_RATE = n;
                        f_objColumnInfo.m_objColumnAttr[n].m_nWidth = 100;
                        n++;
                        // n ends at 3, matching the three slots written.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = n;
                        break;
                    // CalculateUSD has two MiddleLeft columns. The first is 120 wide, the only
                    // width of that size in any layout here; the second is 100.
                    case "CalculateUSD":
                        int o = 0;
                        f_objColumnInfo.m_objColumnAttr[o].m_btName = Encoding.ASCII.GetBytes("USDSpotRate");
                        f_objColumnInfo.m_objColumnAttr[o].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_USDSPOTRATE;
                        f_objColumnInfo.m_objColumnAttr[o].m_btDisplayName = Encoding.ASCII.GetBytes("USDSpotRate");
                        f_objColumnInfo.m_objColumnAttr[o].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_USDSPOTRATE = o;
                        f_objColumnInfo.m_objColumnAttr[o].m_nWidth = 120;
                        o++;

                        // USDRate takes slot 1 and records it in its own position field.
                        f_objColumnInfo.m_objColumnAttr[o].m_btName = Encoding.ASCII.GetBytes("USDRate");
                        f_objColumnInfo.m_objColumnAttr[o].m_nColoumnId = TI_COLUMN.TERMINAL_COLUMN_FEDAI_REPORT_USDRATE;
                        f_objColumnInfo.m_objColumnAttr[o].m_btDisplayName = Encoding.ASCII.GetBytes("USDRate");
                        f_objColumnInfo.m_objColumnAttr[o].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEDAI_REPORT_USDRATE = o;
                        f_objColumnInfo.m_objColumnAttr[o].m_nWidth = 100;
                        o++;
                        // o ends at 2, so only slots 0 and 1 count as selected.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = o;
                        break;
                    // An unrecognised or null grid name leaves f_objColumnInfo exactly as passed
                    // in, including whatever count it already held, and the method still returns
                    // 0.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the exception message is written to the log, along with the form name and
                // this method's name; the exception is not rethrown. The profile may be left
                // part-written, with some new slots set and the count unchanged.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileForFEDAI()", e.Message, EnumValues.INTERNAL);
            }
            // The return value is 0 whether a layout was written in full, stopped partway by an
            // exception, or no grid name matched. Callers cannot use it to detect failure and must
            // inspect the profile itself.
            return 0;
        }
    }
}
