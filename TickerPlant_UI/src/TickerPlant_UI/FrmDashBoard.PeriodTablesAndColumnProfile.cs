/*
 * Builds and maintains a dashboard grid that shows bullish and bearish counts for each time
 * period. UpdateColumnInfo or ReadDashBoardUISettings fill a CUIColumnInfo with packed column
 * entries and a count. UpdateColumnProfileInGridView turns those entries into grid columns whose
 * DataPropertyName binds them by name to fields such as those of m_objDataTablePeriodCount. The
 * parameterless CreatePeriodTable seeds that table with seven period rows from the form's counter
 * fields, which ClearCounter zeros. The three-argument overload adds one to a single period's row
 * in place. SetVisualSetting applies colors and fonts to the grid, the form's label and the grid
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;

/// <SUMMARY>
///*********************************************************************************************
///TITLE        : FrmDashBoard.CS
///DESCRIPTION  : This Screen displays Dash board of periods with its Up/Down count.
///*********************************************************************************************
/// </SUMMARY>
namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region GridView Function

        /// <summary>
        /// Updating the column info structure with the columns to be displayed in the DataGridView
        /// </summary>
        /// <param name="f_objColumnInfo">Column Info to be updated</param>
        private void UpdateColumnInfo(ref CUIColumnInfo f_objColumnInfo)
        {
            // Slot index for the next column. Each period found in m_objHashForPeriod takes the
            // next free slot, so selected columns are packed from 0 with no gaps, in the fixed
            // order of the checks below. For example, if the hash holds only the indicator,
            // 10-minute and bearish names, they land at 0, 1 and 2, and the count stored at the
            // end is 3. m_objColumnAttr needs a slot for each selected column, up to the eleven
            // checked here.
            int i = 0;

            // Each block stores the column's ASCII name, its fixed id, its ASCII display name,
            // middle-left alignment and a width. The name later becomes both the grid column name
            // and the data field the column binds to.
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_SINDICATOR))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_SINDICATOR);
                // The ids run from 1784 here up to 1794 for the bearish column, one per block in
                // order. The last three match the ids that ReadDashBoardUISettings gives the same
                // columns.
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1784;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_SINDICATOR);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                // This first column is 120 wide; the seven period columns after it take 60 and the
                // last three take 100.
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 120;
                i++;
            }
            //5 Minutes
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_5MINS))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_5MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1785;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_5MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //10 Minutes
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_10MINS))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_10MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1786;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_10MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //15 Minutes
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_15MINS))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_15MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1787;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_15MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //30 Minutes
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_30MINS))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_30MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1788;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_30MINS);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //1 Hour
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_1HOUR))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_1HOUR);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1789;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_1HOUR);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //Daily
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_DAILY))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DAILY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1790;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_DAILY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }
            //Weekly
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_WEEKLY))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_WEEKLY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1791;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 60;
                i++;
            }

            //Different Periods
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD))
            {
                // The period, bullish and bearish names checked from here on are the three fields
                // that CreatePeriodTable writes into m_objDataTablePeriodCount.
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1792;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_SDIFFERENT_PERIOD);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;
            }
            //Bullish
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_BULLISH))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BULLISH);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1793;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BULLISH);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;
            }
            //Bearish
            if (m_objHashForPeriod.Contains(CUIConstants.TERMINAL_COLUMN_BEARISH))
            {
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BEARISH);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1794;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BEARISH);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;
            }
            // The final slot count tells UpdateColumnProfileInGridView how many entries to turn
            // into grid columns, and slots past it keep whatever they held before and are not read
            // there. With an empty hash no entry is written and the count is 0.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
        }//End Of Update_Column_Info +++++

        #endregion GridView Function

        #region Period Counters
        /// <summary>
        /// Createing the DataTable with period's up/down count
        /// </summary>
        private void CreatePeriodTable()
        {
            // Both strings are overwritten for each period. A zero count is shown as an empty cell
            // rather than "0", so a period with an up count of 3 and a down count of 0 gets "3" in
            // the bullish column and "" in the bearish one.
            string strUpCount = "";
            string strDownCount = "";

            // Seven rows are appended in a fixed order from 5 minutes to weekly, each labelled
            // with the period's display name. The table is not cleared first, so rows already
            // present stay and a second call adds a second set of seven.
            DataRow objRow = m_objDataTablePeriodCount.NewRow();
            // This label is what the three-argument overload later searches for with a literal
            // filter. That search finds the row only when this display-name constant equals the
            // literal used there.
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_5MINS;
            strUpCount = Convert.ToString(m_n5MinUpCount);
            strDownCount = Convert.ToString(m_n5MinDownCount);
            if (m_n5MinUpCount == 0)
                strUpCount = "";

            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_n5MinDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_10MINS;
            strUpCount = Convert.ToString(m_n10MinUpCount);
            strDownCount = Convert.ToString(m_n10MinDownCount);
            if (m_n10MinUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_n10MinDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_15MINS;
            strUpCount = Convert.ToString(m_n15MinUpCount);
            strDownCount = Convert.ToString(m_n15MinDownCount);
            if (m_n15MinUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_n15MinDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_30MINS;
            strUpCount = Convert.ToString(m_n30MinUpCount);
            strDownCount = Convert.ToString(m_n30MinDownCount);
            if (m_n30MinUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_n30MinDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_1HOUR;
            strUpCount = Convert.ToString(m_n1HourUpCount);
            strDownCount = Convert.ToString(m_n1HourDownCount);
            if (m_n1HourUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_n1HourDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_DAILY;
            strUpCount = Convert.ToString(m_nDailyUpCount);
            strDownCount = Convert.ToString(m_nDailyDownCount);
            if (m_nDailyUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_nDailyDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;
            m_objDataTablePeriodCount.Rows.Add(objRow);

            objRow = m_objDataTablePeriodCount.NewRow();
            objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY;
            strUpCount = Convert.ToString(m_nWeeklyUpCount);
            strDownCount = Convert.ToString(m_nWeeklyDownCount);
            if (m_nWeeklyUpCount == 0)
                strUpCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
            if (m_nWeeklyDownCount == 0)
                strDownCount = "";
            objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = strDownCount;

            // After this call the periods appear in display order. The overload later removes and
            // re-adds rows one at a time, which changes that order.
            m_objDataTablePeriodCount.Rows.Add(objRow);
        }//End Of Function

        /// <summary>
        /// Setting Up/Down counter to default 
        /// </summary>
        private void ClearCounter()
        {
            // Zeros the two arrow counts and all fourteen period counters (seven up, seven down)
            // that the parameterless CreatePeriodTable reads. Rows already in
            // m_objDataTablePeriodCount are not touched, so the table keeps its old figures until
            // it is rebuilt.
            m_nUpArrowCount = 0;
            m_nDownArrowCount = 0;
            m_n5MinUpCount = 0;
            m_n10MinUpCount = 0;
            m_n15MinUpCount = 0;
            m_n30MinUpCount = 0;
            m_n1HourUpCount = 0;
            m_nDailyUpCount = 0;
            m_nWeeklyUpCount = 0;
            m_n5MinDownCount = 0;
            m_n10MinDownCount = 0;
            m_n15MinDownCount = 0;
            m_n30MinDownCount = 0;
            m_n1HourDownCount = 0;
            m_nDailyDownCount = 0;
            m_nWeeklyDownCount = 0;
        }//End Of Function

        /// <summary>
        /// Creating the DataTable with period's up/down count
        /// </summary>
        /// <param name="f_strPeriod">different period</param>
        /// <param name="f_bIsBullish">Is Bullish</param>
        /// <param name="l_bIsEqual">Is Equal</param>
        private void CreatePeriodTable(string f_strPeriod, bool f_bIsBullish, bool l_bIsEqual)
        {
            // A fresh detached row is made up front. It is used only when the requested period has
            // no row yet, or when f_strPeriod matches no case; in that second case it is added
            // with no period label and counts of 0 or 1.
            DataRow objRow = m_objDataTablePeriodCount.NewRow();
            try
            {
                // Counts start at zero and are replaced by the row's current figures when that
                // period already has a row.
                int nUpCount = 0;
                int nDownCount = 0;
                string strUpCount = "";
                string stDownCount = "";

                DataRow[] foundRow;
                DataRow row;



                // f_strPeriod is compared with the column-name constants, not the display names,
                // while each case looks the row up by a literal period label. A null or unknown
                // value matches no case.
                switch (f_strPeriod)
                {
                    case CUIConstants.TERMINAL_COLUMN_5MINS:
                        // DataTable.Select filters on the row's period label, and only the first
                        // match is used. If duplicate rows exist, the others are left as they are.
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  '5 Min'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            // A blank cell means zero, matching how counts of zero are written.
                            // Non-blank cells are parsed back to integers, and a value that does
                            // not parse throws into the catch below.
                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            // The found row is reused: its counts are read first because Remove
                            // detaches it from the table. Its period, bullish and bearish cells
                            // are then written again, and it is appended at the end, so this
                            // period moves to the bottom of the table's row order.
                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        // The label is set on both paths, so a freshly created row also gets its
                        // period name.
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_5MINS;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_10MINS:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  '10 Min'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_10MINS;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_15MINS:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  '15 Min'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_15MINS;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_30MINS:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  '30 Min'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_30MINS;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_1HOUR:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  '1 Hour'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_1HOUR;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_DAILY:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  'Daily'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_DAILY;
                        break;
                    case CUIConstants.TERMINAL_COLUMN_WEEKLY:
                        foundRow = m_objDataTablePeriodCount.Select("sDifferentPeriod =  'Weekly'");
                        if (foundRow.Length > 0)
                        {
                            row = foundRow[0];

                            if (row[CUIConstants.TERMINAL_COLUMN_BULLISH] != "")
                                nUpCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BULLISH]);
                            if (row[CUIConstants.TERMINAL_COLUMN_BEARISH] != "")
                                nDownCount = Convert.ToInt32(row[CUIConstants.TERMINAL_COLUMN_BEARISH]);

                            objRow = row;

                            m_objDataTablePeriodCount.Rows.Remove(row);
                        }
                        objRow[CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD] = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY;
                        break;
                }//End of switch
                //Upadte Up Down Count
                if (!l_bIsEqual)
                {
                    if (f_bIsBullish)
                        nUpCount++;
                    else
                        nDownCount++;
                }//End of if

                strUpCount = Convert.ToString(nUpCount);
                stDownCount = Convert.ToString(nDownCount);
                // Zero is again written as an empty cell, keeping the blank-means-zero rule that
                // the lookups above rely on.
                if (nUpCount == 0)
                    strUpCount = "";
                objRow[CUIConstants.TERMINAL_COLUMN_BULLISH] = strUpCount;
                if (nDownCount == 0)
                    stDownCount = "";
                objRow[CUIConstants.TERMINAL_COLUMN_BEARISH] = stDownCount;
                // Adds either the reused row or the fresh one. Any exception in this method is
                // dropped without logging. One thrown after Remove and before this Add leaves that
                // period with no row, and the next call for it starts again from a fresh row with
                // zero counts.
                m_objDataTablePeriodCount.Rows.Add(objRow);

            }
            catch (Exception)
            {

            }
        }//End Of Function Createing the DataTable with period's up/down count
        #endregion Period Counters

        /// <summary>
        /// Setting visula settings provided by user 
        /// </summary>
        /// <param name="f_dgvGridView">GridView</param>
        /// <param name="f_objVisualSettings">VisualSettings Structure</param>
        private void SetVisualSetting(DataGridViewControl f_dgvGridView, CVisualSettingStructure f_objVisualSettings)
        {
            // Each step assigns directly, so an exception part way through leaves the earlier
            // settings applied and skips the rest. The error is logged rather than thrown.
            try
            {
                // Even rows and the empty area of the grid both take the even color, alternating
                // rows take the odd color, and both kinds of row share one text color.
                f_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                f_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                f_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                f_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                f_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                f_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                f_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // The grid font has no fallback. Font rejects a size of zero or less with
                // ArgumentException, which lands in the catch and skips every label and header
                // setting below.
                Font ObjFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                f_dgvGridView.Font = ObjFont;

                //Label Visual Settings
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing font name or a zero size selects the fallback label font: Tahoma at 12
                // points with style value 1, which is FontStyle.Bold. Otherwise the three stored
                // label font settings are used together.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = objFont;
                }
                else
                {
                    Font objFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = objFont1;
                }
                //Setting Column Visula Settings
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // This runs after the label font is set, so the panel height follows whatever
                // height the label takes with the new font.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            }
            catch (Exception e)
            {
                // Only the exception message is logged, under this form and method name; the
                // caller gets no sign of the failure.
                CErrorLog.WriteLog("FrmDashBoard", "SetVisualSetting()", e.Message, 0x1);
            }
        }//End Of SetVisualSetting


        /// <summary>
        /// Read the UI profiles
        /// </summary>
        /// <param name="f_objColumnInfo">columninfo</param>
        /// <returns></returns>
        private short ReadDashBoardUISettings(ref CUIColumnInfo f_objColumnInfo)
        {
            // Writes a fixed three-column layout: period, then bullish, then bearish, at slots 0
            // to 2. The ids, names and widths are the same as UpdateColumnInfo gives these
            // columns, so the result equals UpdateColumnInfo run with a hash holding only these
            // three names. Nothing here depends on m_objHashForPeriod.
            try
            {
                int i = 0;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_SDIFFERENT_PERIOD);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1792;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_SDIFFERENT_PERIOD);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BULLISH);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1793;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BULLISH);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BEARISH);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1794;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BEARISH);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                // The count becomes 3, so UpdateColumnProfileInGridView builds exactly these three
                // columns.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                return 0;
            }
            catch (Exception)
            {
                // -1 reports an exception, such as too few slots in m_objColumnAttr. Earlier slots
                // may already have been written while the count was not updated.
                return -1;
            }
        }//End Of Functuion

        /// <summary>
        ///This function catches all the various column profile functions and creates
        ///datagrid view columns dynamically based on the current selection
        /// </summary>
        /// <param name="f_dgvGridView"></param>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(FennoRel.DataGridViewControl f_dgvGridView, CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from scratch on each call, one per packed entry below
            // m_nNoOfSelectedColumns, in slot order.
            try
            {

                // Clearing first stops columns from an earlier profile from remaining. Turning off
                // AutoGenerateColumns keeps a later data source from adding its own columns for
                // fields that were not selected.
                f_dgvGridView.Columns.Clear();
                f_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The ASCII name bytes become the column name, which is also used to look the
                    // column up for the settings that follow. The display-name bytes become the
                    // header text.
                    f_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // Setting DataPropertyName equal to the name ties the column to the
                    // data-source field of the same name, such as the period, bullish and bearish
                    // fields of m_objDataTablePeriodCount.
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    // The same alignment is applied to cells and header, so each header lines up
                    // with its data.
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Indexing by i reaches the column just added, because the collection was
                    // cleared before the loop and columns are appended in slot order.
                    if (this.m_bIsSortingAllowed == false)
                        f_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }//End of the for loop.
            }//End of try
            catch (Exception ex)
            {
                // Columns added before a failure stay in the grid, and the error is only logged.
                CErrorLog.WriteLog("FrmDashBoard", "UpdateColumnProfileInGridView()", ex.Message, 0x1);
            }//End of catch
        }//End Of Function
    }//End of Class
}//End of Namespace
