using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using Microsoft.Office.Interop.Excel;
using FennoRel;
namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        // Returns the stored settings for the given indicator key, or empty values when the
        // settings table holds no entry for it.
        private FrmDashBoardConfig.DashBoardIndicators GetIndicatorSettings(string p_strKey)
        {
            if (m_objHashForIndicators[p_strKey] != null)
                return (FrmDashBoardConfig.DashBoardIndicators)m_objHashForIndicators[p_strKey];
            l_DashBoardIndicators.Reset();
            return l_DashBoardIndicators;
        }

        /// <summary>
        /// Rebuilds the indicator grid from the ticked names in m_ArrayListCheck, in a fixed order,
        /// and appends each ticked indicator to the two save strings. Each ticked indicator is
        /// added as one row, and each unticked one has its row removed. The blocks run in the order
        /// they appear here, and that order decides both the row order and the order of entries in
        /// the save strings.
        /// </summary>
        public void BindRow()
        {
            // Any exception ends the pass at that point with nothing reported. Indicators after
            // the failing block are then neither added nor removed, and the save strings stop at
            // the last indicator that completed.
            try
            {
                // i counts the rows added so far in this pass and is the index each new row is
                // read back from. Rows[i] is the row just added only while no other rows sit in
                // the grid ahead of it, so rows must leave through the else branches before later
                // blocks add theirs.
                int i = 0;
                // Holds the "~a~b~c~d" parameter suffix of the current indicator. It is
                // overwritten in every ticked block, so a value never carries over from one
                // indicator to the next.
                string l_Indicators = "";
                //To set the empty values during every rebidning
                l_DashBoardIndicators.Reset();
                
                #region SMA's
                //Clear the rows- by checking the parameters. add the row-by looping the number
                if (m_ArrayListCheck.Contains("SMA-21"))
                {
                    // m_strIndicator collects the internal names as "NAME|NAME|", with a trailing
                    // "|" after every entry, including the last one.
                    m_strIndicator.Append("SMA-21");
                    m_strIndicator.Append("|");
                    // CreateCells shapes the row to the grid's current columns before it is added,
                    // so the cell index TERMINAL_COLUMN_SINDICATOR exists on it.
                    drSMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drSMA);

                    //Get the newly added rows 
                    drSMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("SMA-21");

                    // The four parameters are joined with "~" and are only saved, not shown. With
                    // parameter values 5, 20, 0 and 0, the suffix is "~5~20~0~0".
                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    // The display name comes from the stored settings when they hold one;
                    // otherwise the fixed key is shown. The fixed key is also written to the save
                    // string in that case, so one entry reads "Name~5~20~0~0|".
                    if (m_objHashForIndicators["SMA-21"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drSMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        // m_strIndicatorValues gets one "displayName~p1~p2~p3~p4|" entry per
                        // ticked indicator, in the same order as m_strIndicator. A reader of the
                        // two strings can pair them by position.
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        // This is the fallback used when no custom name is set. The key text must
                        // match the one used in m_ArrayListCheck and m_objHashForIndicators.
                        drSMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "SMA-21";
                        m_strIndicatorValues.Append("SMA-21" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drSMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "SMA-21";
                    // Incremented only after a row has been added, so i stays equal to the count
                    // of rows placed in this pass.
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    // The Contains check makes removal a no-op for a row that was never added or
                    // was already removed. This lets every pass untick indicators without tracking
                    // their earlier state.
                    if (m_dgvGridView.Rows.Contains(drSMA))
                        m_dgvGridView.Rows.Remove(drSMA);
                }
#endregion

                #region SMA Crosses
                // Each crossover block below repeats the same steps with its own key: add, read
                // back at i, set the display name and the fixed-key Tag, then increment i.
                if (m_ArrayListCheck.Contains("10-20 SMA CROSS"))
                {
                    m_strIndicator.Append("10-20 SMA CROSS");
                    m_strIndicator.Append("|");
                    dr10_20SMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr10_20SMA);

                    //Get the newly added rows 
                    dr10_20SMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("10-20 SMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["10-20 SMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr10_20SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr10_20SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "10-20 SMA CROSS";
                        m_strIndicatorValues.Append("10-20 SMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr10_20SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "10-20 SMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr10_20SMA))
                        m_dgvGridView.Rows.Remove(dr10_20SMA);
                }



                // This key is distinct from "20-50 EMA CROSS", so both can be ticked at once and
                // get separate rows.
                if (m_ArrayListCheck.Contains("20-50 SMA CROSS"))
                {
                    m_strIndicator.Append("20-50 SMA CROSS");
                    m_strIndicator.Append("|");
                    dr20_50SMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr20_50SMA);

                    //Get the newly added rows 
                    dr20_50SMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("20-50 SMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["20-50 SMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr20_50SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr20_50SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "20-50 SMA CROSS";
                        m_strIndicatorValues.Append("20-50 SMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr20_50SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "20-50 SMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr20_50SMA))
                        m_dgvGridView.Rows.Remove(dr20_50SMA);
                }


                // The parameters for this cross come only from the stored settings entry. The
                // numbers in the key are not parsed here.
                if (m_ArrayListCheck.Contains("50-200 SMA CROSS"))
                {
                    m_strIndicator.Append("50-200 SMA CROSS");
                    m_strIndicator.Append("|");
                    dr50_200SMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr50_200SMA);

                    //Get the newly added rows 
                    dr50_200SMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("50-200 SMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["50-200 SMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr50_200SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr50_200SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "50-200 SMA CROSS";
                        m_strIndicatorValues.Append("50-200 SMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr50_200SMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "50-200 SMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr50_200SMA))
                        m_dgvGridView.Rows.Remove(dr50_200SMA);
                }
#endregion

                #region EMA's
                // EMA-21 and EMA-22 are separate keys with separate rows. Only an exact string
                // match in m_ArrayListCheck selects a block.
                if (m_ArrayListCheck.Contains("EMA-21"))
                {
                    m_strIndicator.Append("EMA-21");
                    m_strIndicator.Append("|");
                    drEMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drEMA);

                    //Get the newly added rows 
                    drEMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("EMA-21");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["EMA-21"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drEMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drEMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "EMA-21";
                        m_strIndicatorValues.Append("EMA-21" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drEMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "EMA-21";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drEMA))
                        m_dgvGridView.Rows.Remove(drEMA);
                }



                if (m_ArrayListCheck.Contains("EMA-22"))
                {
                    m_strIndicator.Append("EMA-22");
                    m_strIndicator.Append("|");
                    drEMA_22.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drEMA_22);

                    //Get the newly added rows 
                    drEMA_22 = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("EMA-22");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["EMA-22"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drEMA_22.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drEMA_22.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "EMA-22";
                        m_strIndicatorValues.Append("EMA-22" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drEMA_22.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "EMA-22";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drEMA_22))
                        m_dgvGridView.Rows.Remove(drEMA_22);
                }



                if (m_ArrayListCheck.Contains("EMA-30"))
                {
                    m_strIndicator.Append("EMA-30");
                    m_strIndicator.Append("|");
                    drEMA_30.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drEMA_30);

                    //Get the newly added rows 
                    drEMA_30 = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("EMA-30");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["EMA-30"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drEMA_30.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drEMA_30.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "EMA-30";
                        m_strIndicatorValues.Append("EMA-30" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drEMA_30.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "EMA-30";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drEMA_30))
                        m_dgvGridView.Rows.Remove(drEMA_30);
                }

                if (m_ArrayListCheck.Contains("EMA-50"))
                {
                    m_strIndicator.Append("EMA-50");
                    m_strIndicator.Append("|");
                    drEMA_50.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drEMA_50);

                    //Get the newly added rows 
                    drEMA_50 = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("EMA-50");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["EMA-50"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drEMA_50.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drEMA_50.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "EMA-50";
                        m_strIndicatorValues.Append("EMA-50" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drEMA_50.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "EMA-50";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drEMA_50))
                        m_dgvGridView.Rows.Remove(drEMA_50);
                }
                #endregion

                #region EMA Crosses
                // EMA crossovers are kept in this order. Reordering the blocks changes the row
                // order and the saved order, but not the contents of the entries.
                if (m_ArrayListCheck.Contains("2-22 EMA CROSS"))
                {
                    m_strIndicator.Append("2-22 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr2_22EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr2_22EMA);

                    //Get the newly added rows 
                    dr2_22EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("2-22 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["2-22 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr2_22EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr2_22EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "2-22 EMA CROSS";
                        m_strIndicatorValues.Append("2-22 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr2_22EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "2-22 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr2_22EMA))
                        m_dgvGridView.Rows.Remove(dr2_22EMA);
                }

                if (m_ArrayListCheck.Contains("5-13 EMA CROSS"))
                {
                    m_strIndicator.Append("5-13 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr5_13EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr5_13EMA);

                    //Get the newly added rows 
                    dr5_13EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("5-13 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["5-13 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr5_13EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr5_13EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "5-13 EMA CROSS";
                        m_strIndicatorValues.Append("5-13 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr5_13EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "5-13 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr5_13EMA))
                        m_dgvGridView.Rows.Remove(dr5_13EMA);
                }

                if (m_ArrayListCheck.Contains("5-20 EMA CROSS"))
                {
                    m_strIndicator.Append("5-20 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr5_20EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr5_20EMA);

                    //Get the newly added rows 
                    dr5_20EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("5-20 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["5-20 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr5_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr5_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "5-20 EMA CROSS";
                        m_strIndicatorValues.Append("5-20 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr5_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "5-20 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr5_20EMA))
                        m_dgvGridView.Rows.Remove(dr5_20EMA);
                }

                if (m_ArrayListCheck.Contains("5-50 EMA CROSS"))
                {
                    m_strIndicator.Append("5-50 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr5_50EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr5_50EMA);

                    //Get the newly added rows 
                    dr5_50EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("5-50 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["5-50 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr5_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr5_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "5-50 EMA CROSS";
                        m_strIndicatorValues.Append("5-50 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr5_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "5-50 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr5_50EMA))
                        m_dgvGridView.Rows.Remove(dr5_50EMA);
                }

                if (m_ArrayListCheck.Contains("9-18 EMA CROSS"))
                {
                    m_strIndicator.Append("9-18 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr9_18EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr9_18EMA);

                    //Get the newly added rows 
                    dr9_18EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("9-18 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["9-18 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr9_18EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr9_18EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "9-18 EMA CROSS";
                        m_strIndicatorValues.Append("9-18 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr9_18EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "9-18 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr9_18EMA))
                        m_dgvGridView.Rows.Remove(dr9_18EMA);
                }

                if (m_ArrayListCheck.Contains("10-20 EMA CROSS"))
                {
                    m_strIndicator.Append("10-20 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr10_20EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr10_20EMA);

                    //Get the newly added rows 
                    dr10_20EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("10-20 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["10-20 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr10_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr10_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "10-20 EMA CROSS";
                        m_strIndicatorValues.Append("10-20 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr10_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "10-20 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr10_20EMA))
                        m_dgvGridView.Rows.Remove(dr10_20EMA);
                }
                if (m_ArrayListCheck.Contains("13-20 EMA CROSS"))
                {
                    m_strIndicator.Append("13-20 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr13_20EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr13_20EMA);

                    //Get the newly added rows 
                    dr13_20EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("13-20 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["13-20 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr13_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr13_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "13-20 EMA CROSS";
                        m_strIndicatorValues.Append("13-20 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr13_20EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "13-20 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr13_20EMA))
                        m_dgvGridView.Rows.Remove(dr13_20EMA);
                }


                if (m_ArrayListCheck.Contains("13-21 EMA CROSS"))
                {
                    m_strIndicator.Append("13-21 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr13_21EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr13_21EMA);

                    //Get the newly added rows 
                    dr13_21EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("13-21 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["13-21 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr13_21EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr13_21EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "13-21 EMA CROSS";
                        m_strIndicatorValues.Append("13-21 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr13_21EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "13-21 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr13_21EMA))
                        m_dgvGridView.Rows.Remove(dr13_21EMA);
                }


                if (m_ArrayListCheck.Contains("13-50 EMA CROSS"))
                {
                    m_strIndicator.Append("13-50 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr13_50EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr13_50EMA);

                    //Get the newly added rows 
                    dr13_50EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("13-50 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["13-50 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr13_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr13_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "13-50 EMA CROSS";
                        m_strIndicatorValues.Append("13-50 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr13_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "13-50 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr13_50EMA))
                        m_dgvGridView.Rows.Remove(dr13_50EMA);
                }


                if (m_ArrayListCheck.Contains("20-50 EMA CROSS"))
                {
                    m_strIndicator.Append("20-50 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr20_50EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr20_50EMA);

                    //Get the newly added rows 
                    dr20_50EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("20-50 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["20-50 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr20_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr20_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "20-50 EMA CROSS";
                        m_strIndicatorValues.Append("20-50 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr20_50EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "20-50 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr20_50EMA))
                        m_dgvGridView.Rows.Remove(dr20_50EMA);
                }

                if (m_ArrayListCheck.Contains("52-200 EMA CROSS"))
                {
                    m_strIndicator.Append("52-200 EMA CROSS");
                    m_strIndicator.Append("|");
                    dr52_200EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr52_200EMA);

                    //Get the newly added rows 
                    dr52_200EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("52-200 EMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["52-200 EMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr52_200EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr52_200EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "52-200 EMA CROSS";
                        m_strIndicatorValues.Append("52-200 EMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr52_200EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "52-200 EMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr52_200EMA))
                        m_dgvGridView.Rows.Remove(dr52_200EMA);
                }

                #endregion

                #region EMA AND SMA crosses
                // The row field names the periods in the order 20 then 5, while the key reads "5
                // EMA-20 SMA CROSS". The key string is what is matched and saved.
                if (m_ArrayListCheck.Contains("5 EMA-20 SMA CROSS"))
                {
                    m_strIndicator.Append("5 EMA-20 SMA CROSS");
                    m_strIndicator.Append("|");
                    dr20_5_SMA_EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr20_5_SMA_EMA);

                    //Get the newly added rows 
                    dr20_5_SMA_EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("5 EMA-20 SMA CROSS");



                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["5 EMA-20 SMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr20_5_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr20_5_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "5 EMA-20 SMA CROSS";
                        m_strIndicatorValues.Append("5 EMA-20 SMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr20_5_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "5 EMA-20 SMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr20_5_SMA_EMA))
                        m_dgvGridView.Rows.Remove(dr20_5_SMA_EMA);
                }



                // The row field is named 14_9 while the key reads "9 EMA-14 SMA CROSS". The key
                // governs the lookup, the Tag and the saved entry.
                if (m_ArrayListCheck.Contains("9 EMA-14 SMA CROSS"))
                {
                    m_strIndicator.Append("9 EMA-14 SMA CROSS");
                    m_strIndicator.Append("|");
                    dr14_9_SMA_EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr14_9_SMA_EMA);

                    //Get the newly added rows 
                    dr14_9_SMA_EMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("9 EMA-14 SMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["9 EMA-14 SMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr14_9_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr14_9_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "9 EMA-14 SMA CROSS";
                        m_strIndicatorValues.Append("9 EMA-14 SMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr14_9_SMA_EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "9 EMA-14 SMA CROSS";
                    i++;

                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr14_9_SMA_EMA))
                        m_dgvGridView.Rows.Remove(dr14_9_SMA_EMA);
                }
#endregion

                #region WMA's
                // The WMA crosses use the same four-slot suffix as the SMA and EMA crosses.
                if (m_ArrayListCheck.Contains("5-13 WMA CROSS"))
                {
                    m_strIndicator.Append("5-13 WMA CROSS");
                    m_strIndicator.Append("|");
                    dr5_13WMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr5_13WMA);

                    //Get the newly added rows 
                    dr5_13WMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("5-13 WMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["5-13 WMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr5_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr5_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "5-13 WMA CROSS";
                        m_strIndicatorValues.Append("5-13 WMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr5_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "5-13 WMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr5_13WMA))
                        m_dgvGridView.Rows.Remove(dr5_13WMA);
                }


                if (m_ArrayListCheck.Contains("8-13 WMA CROSS"))
                {
                    m_strIndicator.Append("8-13 WMA CROSS");
                    m_strIndicator.Append("|");
                    dr8_13WMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr8_13WMA);

                    //Get the newly added rows 
                    dr8_13WMA = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("8-13 WMA CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["8-13 WMA CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr8_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr8_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "8-13 WMA CROSS";
                        m_strIndicatorValues.Append("8-13 WMA CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr8_13WMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "8-13 WMA CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr8_13WMA))
                        m_dgvGridView.Rows.Remove(dr8_13WMA);
                }

                #endregion

                
                
                #region RSI's
                if (m_ArrayListCheck.Contains("Relative Strength Index"))
                {
                    m_strIndicator.Append("Relative Strength Index");
                    m_strIndicator.Append("|");
                    dr_RSI.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_RSI);
                    // The RSI blocks read the row back at i straight after adding it, the same way
                    // the commented blocks do.
                    dr_RSI = m_dgvGridView.Rows[i];
                    l_DashBoardIndicators = GetIndicatorSettings("Relative Strength Index");
                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["Relative Strength Index"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_RSI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_RSI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "Relative Strength Index";
                        m_strIndicatorValues.Append("Relative Strength Index" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_RSI.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "Relative Strength Index";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_RSI))
                        m_dgvGridView.Rows.Remove(dr_RSI);
                }
                // The whole text, including the brackets and the "/", is the key. Any change must
                // be matched in m_ArrayListCheck and in the settings table.
                if (m_ArrayListCheck.Contains("RSI 14 (30-50) Upwards / (50-70) Downwards"))
                {
                    m_strIndicator.Append("RSI 14 (30-50) Upwards / (50-70) Downwards");
                    m_strIndicator.Append("|");
                    dr_RSI_Conditional.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_RSI_Conditional);
                    dr_RSI_Conditional = m_dgvGridView.Rows[i];
                    l_DashBoardIndicators = GetIndicatorSettings("RSI 14 (30-50) Upwards / (50-70) Downwards");
                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["RSI 14 (30-50) Upwards / (50-70) Downwards"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_RSI_Conditional.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_RSI_Conditional.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "RSI 14 (30-50) Upwards / (50-70) Downwards";
                        m_strIndicatorValues.Append("RSI 14 (30-50) Upwards / (50-70) Downwards" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_RSI_Conditional.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "RSI 14 (30-50) Upwards / (50-70) Downwards";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_RSI_Conditional))
                        m_dgvGridView.Rows.Remove(dr_RSI_Conditional);
                }
                // The key "RSI 14 - EMA 9 CROSS" is stored as is. The "-" and spaces are part of
                // the match.
                if (m_ArrayListCheck.Contains("RSI 14 - EMA 9 CROSS"))
                {
                    m_strIndicator.Append("RSI 14 - EMA 9 CROSS");
                    m_strIndicator.Append("|");
                    dr_14RSI_9EMA.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_14RSI_9EMA);
                    dr_14RSI_9EMA = m_dgvGridView.Rows[i];
                    l_DashBoardIndicators = GetIndicatorSettings("RSI 14 - EMA 9 CROSS");
                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["RSI 14 - EMA 9 CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_14RSI_9EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_14RSI_9EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "RSI 14 - EMA 9 CROSS";
                        m_strIndicatorValues.Append("RSI 14 - EMA 9 CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_14RSI_9EMA.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "RSI 14 - EMA 9 CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_14RSI_9EMA))
                        m_dgvGridView.Rows.Remove(dr_14RSI_9EMA);
                }
#endregion

                
                
#region MACD

                // The two MACD variants differ only by their last number and are separate keys
                // with separate rows.
                if (m_ArrayListCheck.Contains("MACD 12-26-9"))
                {
                    m_strIndicator.Append("MACD 12-26-9");
                    m_strIndicator.Append("|");
                    dr_MACD_12_26_9.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_MACD_12_26_9);

                    //Get the newly added rows 
                    dr_MACD_12_26_9 = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("MACD 12-26-9");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["MACD 12-26-9"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_MACD_12_26_9.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_MACD_12_26_9.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "MACD 12-26-9";
                        m_strIndicatorValues.Append("MACD 12-26-9" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_MACD_12_26_9.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "MACD 12-26-9";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_MACD_12_26_9))
                        m_dgvGridView.Rows.Remove(dr_MACD_12_26_9);
                }


                if (m_ArrayListCheck.Contains("MACD 12-26-12"))
                {
                    m_strIndicator.Append("MACD 12-26-12");
                    m_strIndicator.Append("|");
                    dr_MACD_12_26_12.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_MACD_12_26_12);

                    //Get the newly added rows 
                    dr_MACD_12_26_12 = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("MACD 12-26-12");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["MACD 12-26-12"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_MACD_12_26_12.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_MACD_12_26_12.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "MACD 12-26-12";
                        m_strIndicatorValues.Append("MACD 12-26-12" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_MACD_12_26_12.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "MACD 12-26-12";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_MACD_12_26_12))
                        m_dgvGridView.Rows.Remove(dr_MACD_12_26_12);
                }

                #endregion

                #region SUPERTREND
                if (m_ArrayListCheck.Contains("SuperTrend (3,10)"))
                {
                    m_strIndicator.Append("SuperTrend (3,10)");
                    m_strIndicator.Append("|");
                    dr_SuperTrend.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr_SuperTrend);
                    dr_SuperTrend = m_dgvGridView.Rows[i];
                    l_DashBoardIndicators = GetIndicatorSettings("SuperTrend (3,10)");
                    // For SuperTrend the first slot of the suffix is l_multiplier instead of
                    // l_movAvg1, and slots two to four stay l_movAvg2 to l_movAvg4. A reader of
                    // the saved string must take slot one as the multiplier for this indicator.
                    // With multiplier 3 and a second value of 10, the suffix starts "~3~10".
                    l_Indicators = "~" + l_DashBoardIndicators.l_multiplier + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["SuperTrend (3,10)"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr_SuperTrend.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr_SuperTrend.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "SuperTrend (3,10)";
                        m_strIndicatorValues.Append("SuperTrend (3,10)" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr_SuperTrend.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "SuperTrend (3,10)";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr_SuperTrend))
                        m_dgvGridView.Rows.Remove(dr_SuperTrend);
                }

                #endregion

                #region (O+H+L+C)/4 averages
                // The (O+H+L+C)/4 variants have their own keys, distinct from the plain SMA-21 and
                // EMA-21 keys. Both forms can appear together.
                if (m_ArrayListCheck.Contains("SMA-21 (O+H+L+C)/4"))
                {
                    m_strIndicator.Append("SMA-21 (O+H+L+C)/4");
                    m_strIndicator.Append("|");
                    drSMA_OHLC.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drSMA_OHLC);

                    //Get the newly added rows 
                    drSMA_OHLC = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("SMA-21 (O+H+L+C)/4");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["SMA-21 (O+H+L+C)/4"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drSMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drSMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "SMA-21 (O+H+L+C)/4";
                        m_strIndicatorValues.Append("SMA-21 (O+H+L+C)/4" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drSMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "SMA-21 (O+H+L+C)/4";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drSMA_OHLC))
                        m_dgvGridView.Rows.Remove(drSMA_OHLC);
                }

                if (m_ArrayListCheck.Contains("EMA-21 (O+H+L+C)/4"))
                {
                    m_strIndicator.Append("EMA-21 (O+H+L+C)/4");
                    m_strIndicator.Append("|");
                    drEMA_OHLC.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drEMA_OHLC);

                    //Get the newly added rows 
                    drEMA_OHLC = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("EMA-21 (O+H+L+C)/4");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["EMA-21 (O+H+L+C)/4"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drEMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drEMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "EMA-21 (O+H+L+C)/4";
                        m_strIndicatorValues.Append("EMA-21 (O+H+L+C)/4" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drEMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "EMA-21 (O+H+L+C)/4";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drEMA_OHLC))
                        m_dgvGridView.Rows.Remove(drEMA_OHLC);
                }

                // This key differs from "10-20 SMA CROSS" only by its suffix. Contains on the list
                // matches whole items, so the two do not select each other.
                if (m_ArrayListCheck.Contains("10-20 SMA CROSS (O+H+L+C)/4"))
                {
                    m_strIndicator.Append("10-20 SMA CROSS (O+H+L+C)/4");
                    m_strIndicator.Append("|");
                    dr10_20SMA_OHLC.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr10_20SMA_OHLC);

                    //Get the newly added rows 
                    dr10_20SMA_OHLC = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("10-20 SMA CROSS (O+H+L+C)/4");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["10-20 SMA CROSS (O+H+L+C)/4"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr10_20SMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr10_20SMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "10-20 SMA CROSS (O+H+L+C)/4";
                        m_strIndicatorValues.Append("10-20 SMA CROSS (O+H+L+C)/4" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr10_20SMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "10-20 SMA CROSS (O+H+L+C)/4";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr10_20SMA_OHLC))
                        m_dgvGridView.Rows.Remove(dr10_20SMA_OHLC);
                }

                if (m_ArrayListCheck.Contains("10-20 EMA CROSS (O+H+L+C)/4"))
                {
                    m_strIndicator.Append("10-20 EMA CROSS (O+H+L+C)/4");
                    m_strIndicator.Append("|");
                    dr10_20EMA_OHLC.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(dr10_20EMA_OHLC);

                    //Get the newly added rows 
                    dr10_20EMA_OHLC = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("10-20 EMA CROSS (O+H+L+C)/4");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["10-20 EMA CROSS (O+H+L+C)/4"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        dr10_20EMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        dr10_20EMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "10-20 EMA CROSS (O+H+L+C)/4";
                        m_strIndicatorValues.Append("10-20 EMA CROSS (O+H+L+C)/4" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    dr10_20EMA_OHLC.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "10-20 EMA CROSS (O+H+L+C)/4";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(dr10_20EMA_OHLC))
                        m_dgvGridView.Rows.Remove(dr10_20EMA_OHLC);
                }

                #endregion

                #region OTHER INDICATORS
                #region PLDI Crosses MIDI
                // The directional index crosses follow, each with its own key. "(+DI)-14 CROSS
                // ADX-14" and "ADX-14 CROSS (+DI)-14" are distinct entries with separate rows.
                if (m_ArrayListCheck.Contains("(+DI)-14 CROSS (-DI)-14"))
                {
                    m_strIndicator.Append("(+DI)-14 CROSS (-DI)-14");
                    m_strIndicator.Append("|");
                    drPLDI_CROSS_MIDI.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drPLDI_CROSS_MIDI);

                    //Get the newly added rows 
                    drPLDI_CROSS_MIDI = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("(+DI)-14 CROSS (-DI)-14");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["(+DI)-14 CROSS (-DI)-14"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drPLDI_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drPLDI_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "(+DI)-14 CROSS (-DI)-14";
                        m_strIndicatorValues.Append("(+DI)-14 CROSS (-DI)-14" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drPLDI_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "(+DI)-14 CROSS (-DI)-14";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drPLDI_CROSS_MIDI))
                        m_dgvGridView.Rows.Remove(drPLDI_CROSS_MIDI);
                }
                #endregion

                #region PLDI Crosses ADX
                if (m_ArrayListCheck.Contains("(+DI)-14 CROSS ADX-14"))
                {
                    m_strIndicator.Append("(+DI)-14 CROSS ADX-14");
                    m_strIndicator.Append("|");
                    drPLDI_CROSS_ADX.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drPLDI_CROSS_ADX);

                    //Get the newly added rows 
                    drPLDI_CROSS_ADX = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("(+DI)-14 CROSS ADX-14");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["(+DI)-14 CROSS ADX-14"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drPLDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drPLDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "(+DI)-14 CROSS ADX-14";
                        m_strIndicatorValues.Append("(+DI)-14 CROSS ADX-14" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drPLDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "(+DI)-14 CROSS ADX-14";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drPLDI_CROSS_ADX))
                        m_dgvGridView.Rows.Remove(drPLDI_CROSS_ADX);
                }
                #endregion

                #region MIDI Crosses ADX
                if (m_ArrayListCheck.Contains("(-DI)-14 CROSS ADX-14"))
                {
                    m_strIndicator.Append("(-DI)-14 CROSS ADX-14");
                    m_strIndicator.Append("|");
                    drMIDI_CROSS_ADX.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drMIDI_CROSS_ADX);

                    //Get the newly added rows 
                    drMIDI_CROSS_ADX = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("(-DI)-14 CROSS ADX-14");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["(-DI)-14 CROSS ADX-14"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drMIDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drMIDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "(-DI)-14 CROSS ADX-14";
                        m_strIndicatorValues.Append("(-DI)-14 CROSS ADX-14" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drMIDI_CROSS_ADX.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "(-DI)-14 CROSS ADX-14";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drMIDI_CROSS_ADX))
                        m_dgvGridView.Rows.Remove(drMIDI_CROSS_ADX);
                }
                #endregion

                #region ADX Crosses PLDI
                // The operand order in the key is significant: this key is not the same as
                // "(+DI)-14 CROSS ADX-14".
                if (m_ArrayListCheck.Contains("ADX-14 CROSS (+DI)-14"))
                {
                    m_strIndicator.Append("ADX-14 CROSS (+DI)-14");
                    m_strIndicator.Append("|");
                    drADX_CROSS_PLDI.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drADX_CROSS_PLDI);

                    //Get the newly added rows 
                    drADX_CROSS_PLDI = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("ADX-14 CROSS (+DI)-14");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["ADX-14 CROSS (+DI)-14"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drADX_CROSS_PLDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drADX_CROSS_PLDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "ADX-14 CROSS (+DI)-14";
                        m_strIndicatorValues.Append("ADX-14 CROSS (+DI)-14" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drADX_CROSS_PLDI.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "ADX-14 CROSS (+DI)-14";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drADX_CROSS_PLDI))
                        m_dgvGridView.Rows.Remove(drADX_CROSS_PLDI);
                }
                #endregion

                #region ADX Crosses MIDI
                if (m_ArrayListCheck.Contains("ADX-14 CROSS (-DI)-14"))
                {
                    m_strIndicator.Append("ADX-14 CROSS (-DI)-14");
                    m_strIndicator.Append("|");
                    drADX_CROSS_MIDI.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drADX_CROSS_MIDI);

                    //Get the newly added rows 
                    drADX_CROSS_MIDI = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("ADX-14 CROSS (-DI)-14");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["ADX-14 CROSS (-DI)-14"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drADX_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drADX_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "ADX-14 CROSS (-DI)-14";
                        m_strIndicatorValues.Append("ADX-14 CROSS (-DI)-14" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drADX_CROSS_MIDI.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "ADX-14 CROSS (-DI)-14";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drADX_CROSS_MIDI))
                        m_dgvGridView.Rows.Remove(drADX_CROSS_MIDI);
                }
                #endregion

                #region Stochastic 14-3-5 K% crosses D%
                // The "%" characters are part of the key text.
                if (m_ArrayListCheck.Contains("STOCHASTIC 14-3-5 K% D% CROSS"))
                {
                    m_strIndicator.Append("STOCHASTIC 14-3-5 K% D% CROSS");
                    m_strIndicator.Append("|");
                    drSTOCH_CROSS_STOCHD.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drSTOCH_CROSS_STOCHD);

                    //Get the newly added rows 
                    drSTOCH_CROSS_STOCHD = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("STOCHASTIC 14-3-5 K% D% CROSS");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["STOCHASTIC 14-3-5 K% D% CROSS"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drSTOCH_CROSS_STOCHD.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drSTOCH_CROSS_STOCHD.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "STOCHASTIC 14-3-5 K% D% CROSS";
                        m_strIndicatorValues.Append("STOCHASTIC 14-3-5 K% D% CROSS" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drSTOCH_CROSS_STOCHD.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "STOCHASTIC 14-3-5 K% D% CROSS";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drSTOCH_CROSS_STOCHD))
                        m_dgvGridView.Rows.Remove(drSTOCH_CROSS_STOCHD);
                }
                #endregion

                #region Comodity Channel Index (CCI-20) crosses EMA of CCI (EMA-20)
                // CCI uses the standard four-slot suffix.
                if (m_ArrayListCheck.Contains("CCI-20 CROSS EMA-20"))
                {
                    m_strIndicator.Append("CCI-20 CROSS EMA-20");
                    m_strIndicator.Append("|");
                    drCCI_20_CROSSOVER.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drCCI_20_CROSSOVER);

                    //Get the newly added rows 
                    drCCI_20_CROSSOVER = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("CCI-20 CROSS EMA-20");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["CCI-20 CROSS EMA-20"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drCCI_20_CROSSOVER.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drCCI_20_CROSSOVER.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "CCI-20 CROSS EMA-20";
                        m_strIndicatorValues.Append("CCI-20 CROSS EMA-20" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drCCI_20_CROSSOVER.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "CCI-20 CROSS EMA-20";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drCCI_20_CROSSOVER))
                        m_dgvGridView.Rows.Remove(drCCI_20_CROSSOVER);
                }
                #endregion

                #region OnBalanceVolume
                // On Balance Volume also uses the standard four-slot suffix.
                if (m_ArrayListCheck.Contains("On Balance Volume Cross Horizontal Line"))
                {
                    m_strIndicator.Append("On Balance Volume Cross Horizontal Line");
                    m_strIndicator.Append("|");
                    drOnBalanceVolume.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drOnBalanceVolume);

                    //Get the newly added rows 
                    drOnBalanceVolume = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("On Balance Volume Cross Horizontal Line");

                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_movAvg3 + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["On Balance Volume Cross Horizontal Line"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drOnBalanceVolume.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drOnBalanceVolume.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "On Balance Volume Cross Horizontal Line";
                        m_strIndicatorValues.Append("On Balance Volume Cross Horizontal Line" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drOnBalanceVolume.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "On Balance Volume Cross Horizontal Line";
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drOnBalanceVolume))
                        m_dgvGridView.Rows.Remove(drOnBalanceVolume);
                }
#endregion

                #region AwesomeOscillator
                if (m_ArrayListCheck.Contains("Awesome Oscillator Cross Horizontal Line(5,34)(0)"))
                {
                    m_strIndicator.Append("Awesome Oscillator Cross Horizontal Line(5,34)(0)");
                    m_strIndicator.Append("|");
                    drAWESOME_OSC.CreateCells(m_dgvGridView);
                    m_dgvGridView.Rows.Add(drAWESOME_OSC);

                    //Get the newly added rows 
                    drAWESOME_OSC = m_dgvGridView.Rows[i];

                    //To store the parameter values in the label of each row
                    l_DashBoardIndicators = GetIndicatorSettings("Awesome Oscillator Cross Horizontal Line(5,34)(0)");

                    // For Awesome Oscillator the third slot of the suffix is l_multiplier instead
                    // of l_movAvg3. With values 5, 34 and 0 in the first three slots, the suffix
                    // reads "~5~34~0~" followed by l_movAvg4.
                    l_Indicators = "~" + l_DashBoardIndicators.l_movAvg1 + "~" + l_DashBoardIndicators.l_movAvg2 + "~" + l_DashBoardIndicators.l_multiplier + "~" + l_DashBoardIndicators.l_movAvg4;

                    if (m_objHashForIndicators["Awesome Oscillator Cross Horizontal Line(5,34)(0)"] != null && (l_DashBoardIndicators.l_indicatorName != null))
                    {
                        drAWESOME_OSC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = l_DashBoardIndicators.l_indicatorName.ToString();
                        m_strIndicatorValues.Append(l_DashBoardIndicators.l_indicatorName.ToString() + l_Indicators + "|");
                    }
                    else
                    {
                        drAWESOME_OSC.Cells[TERMINAL_COLUMN_SINDICATOR].Value = "Awesome Oscillator Cross Horizontal Line(5,34)(0)";
                        m_strIndicatorValues.Append("Awesome Oscillator Cross Horizontal Line(5,34)(0)" + l_Indicators + "|");
                    }

                    //Set the tag in the column of indicator as the define name
                    drAWESOME_OSC.Cells[TERMINAL_COLUMN_SINDICATOR].Tag = "Awesome Oscillator Cross Horizontal Line(5,34)(0)";
                    // This is the last block, so after it i equals the number of ticked indicators
                    // that were added in this pass.
                    i++;
                }
                else
                { //if the indicator is unchecked , then remove the row
                    if (m_dgvGridView.Rows.Contains(drAWESOME_OSC))
                        m_dgvGridView.Rows.Remove(drAWESOME_OSC);
                }
#endregion
                #endregion

            }
            catch (Exception)
            {
               
            }
        }
    }
}
