/*
 * Partial of the dashboard form. StartProcessing checks that indicators are selected and that the
 * user holds the privilege for the segment and instrument pair, then stores the request and hands
 * it to FormAndProcessRequest. The small handlers show or hide the label and header panels, manage
 * the heading text box's placeholder and edit colours, and step both grids' font size up or down.
 * CalculateSMA_EMAResults and CalculateSMAResults compare two moving averages of a candle table's
 * closing prices and, for one duration, set an up, down or neutral image on a grid row through
 * m_DelSetImage. They also add to the per-duration counters and to the form-wide m_nUpArrowCount
 * and m_nDownArrowCount, which keep growing across calls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Data;


using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TorveZo;


namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for frmDashBoard.
    /// </summary>
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Validates a dashboard request and, if it passes, records it in the form's fields and
        /// starts it. Each refusal ends the method silently, with no message; the only message
        /// shown is the warning for an empty indicator list.
        /// </summary>
        private void StartProcessing(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            // avoid simultaneous calls
            if (l_bIsInProgress)
            {
                // A call made while l_bIsInProgress is set is dropped, not queued, so the caller
                // gets no sign that it was ignored.
                return;
            }

            // With no indicators checked, only the key info is cleared; the stored segment,
            // instrument type and message type keep their previous values.
            if (m_ArrayListCheck.Count == 0)
            {
                m_strActualKeyInfo = "";
                CTopMostMessageBox.Show("Please select Indicator(s).", "DashBoard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The message type is stored before the privilege checks, so it is updated even when a
            // check below refuses the request.
            m_nMsgType = f_nMsgType;

            // For each listed segment the instrument type is checked against the types that
            // segment accepts, and then CUIFunctions.IsUserPrivilegesAllowed(segment, instrument)
            // is called; a result of 0 refuses the request. A segment id with no case here passes
            // straight through to the code below with no privilege call.
            switch (f_nSegmentId)
            {
                // This inner switch has no default, so instrument types other than 1 and 2 leave
                // it without any privilege call and the request goes ahead.
                case 4:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 0)
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 0)
                            {
                                return;
                            }
                            break;
                    }
                    break;
                // Segment 3 accepts only instrument type 1; any other type returns before the
                // privilege call is made.
                case 3:
                    if (f_nInstrumentType != 1)
                    {
                        return;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 0)
                    {
                        return;
                    }
                    break;
                // Segment 2 accepts instrument types 1 and 2; any other type is refused by the
                // default branch.
                case 2:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 0)
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (CUIFunctions.IsUserPrivilegesAllowed(2, 2) == 0)
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                // Segment 34 accepts instrument types 1, 3 and 4; type 2 and every other value
                // fall to the default and are refused.
                case 34:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (CUIFunctions.IsUserPrivilegesAllowed(34, 1) == 0)
                            {
                                return;
                            }
                            break;
                        case 3:
                            if (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 0)
                            {
                                return;
                            }
                            break;
                        case 4:
                            if (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 0)
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                // Same rule as segment 3: only instrument type 1, then the privilege call for (9,
                // 1).
                case 9:
                    if (f_nInstrumentType != 1)
                    {
                        return;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 0)
                    {
                        return;
                    }
                    break;
                // Only instrument type 1, then the privilege call for (5, 1).
                case 5:
                    if (f_nInstrumentType != 1)
                    {
                        return;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(5, 1) == 0)
                    {
                        return;
                    }
                    break;
                // Only instrument type 1, then the privilege call for (8, 1).
                case 8:
                    if (f_nInstrumentType != 1)
                    {
                        return;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(8, 1) == 0)
                    {
                        return;
                    }
                    break;
                // Only instrument type 1, then the privilege call for (35, 1).
                case 35:
                    if (f_nInstrumentType != 1)
                    {
                        return;
                    }
                    if (CUIFunctions.IsUserPrivilegesAllowed(35, 1) == 0)
                    {
                        return;
                    }
                    break;
                // Segment 12 accepts instrument types 1 and 2; the default refuses the rest.
                case 12:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (CUIFunctions.IsUserPrivilegesAllowed(12, 1) == 0)
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (CUIFunctions.IsUserPrivilegesAllowed(12, 2) == 0)
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                // Segment 17 accepts instrument types 1, 2 and 3, each with its own privilege
                // call; the default refuses the rest.
                case 17:
                    switch (f_nInstrumentType)
                    {
                        case 2:
                            if (CUIFunctions.IsUserPrivilegesAllowed(17, 2) == 0)
                            {
                                return;
                            }
                            break;
                        case 3:
                            if (CUIFunctions.IsUserPrivilegesAllowed(17, 3) == 0)
                            {
                                return;
                            }
                            break;
                        case 1:
                            if (CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0)
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
            }

            // The in-progress flag, segment, instrument and key are set only after the checks pass,
            // so a refused request leaves later ones free and FormAndProcessRequest always sees a
            // combination that was allowed here.
            l_bIsInProgress = true;
            m_nSegmentId = f_nSegmentId;
            m_nInstrumentType = f_nInstrumentType;
            m_strActualKeyInfo = f_strKey;
            // FormAndProcessRequest takes no arguments, so the fields set just above are how the
            // segment, instrument type and key reach it.
            this.FormAndProcessRequest();
        }

        /// <summary>
        /// Keeps the label panel's visibility and the m_bIsLabelVisible flag equal to the menu
        /// item's checked state, so code that reads the flag sees what is on screen.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged at medium severity and swallowed, so the menu click
                // never fails visibly; the same pattern is used by every handler in this file.
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// Same as the label toggle, for the header panel and m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                     this.m_bIsHeaderVisible= true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                     this.m_bIsHeaderVisible = false;
                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, CErrorLog.ERR_MED);
            }
        }


        /// <summary>
        /// Mirrors every edit into m_strLabel, so the field holds the heading text as typed,
        /// including the placeholder until the user clears it.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_TxtBoxLabel_TextChanged()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// Return ends editing by moving focus to the body panel. Any other key first clears the
        /// placeholder heading, so the typed character goes into an empty box.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Moving focus away from the text box is what lets m_TxtBoxLabel_LostFocus restore
                // the normal label colours.
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    // KeyDown fires before the character is inserted, so clearing here leaves only
                    // the new key's text. This comparison is exact, with no Trim, unlike the one
                    // in MouseDown, and it matches only the upper-case placeholder.
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_TxtBoxLabel_KeyDown()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// On a click the placeholder is selected so that typing replaces it, and the box switches
        /// to system menu colours to show it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The trimmed compare means the placeholder is still recognised if spaces surround
                // it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // These edit colours stay until the box loses focus, where the workspace label
                // colours are put back.
                m_TxtBoxLabel.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Menu);
                m_TxtBoxLabel.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.MenuText);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_TxtBoxLabel_MouseDown()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// Restores the label colours from the workspace visual settings. Color.Empty in either
        /// setting means "not set" and selects the matching default constant instead.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(System.Object sender, System.EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_TxtBoxLabel_LostFocus()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// Raises both grids' font size by 2 points, with a cap. The current size is read from
        /// m_dgvGridView's cell style, and the same new size is applied to both grids.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 on the float size rounds to the nearest whole number, ties to
                // even, so for example 8.25 becomes 8 before the step is added.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // A size up to 20 may still grow, so the largest size this handler reaches is 22;
                // at 21 or more nothing changes.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new fonts take their name and style from the grid control's own Font,
                    // not from the cell style, so the font size is the only part of the cell style
                    // this handler sets.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The bearish/bullish grid is given the size computed from the main grid,
                    // which keeps the two grids at the same size even if they differed before.
                    m_dgvGridViewBearish_Bullish.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewBearish_Bullish.Font.Name, m_nCurrentFont, m_dgvGridViewBearish_Bullish.Font.Style);
                    m_dgvGridViewBearish_Bullish.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewBearish_Bullish.Font.Name, m_nCurrentFont, m_dgvGridViewBearish_Bullish.Font.Style);
                    // The size is stored in the workspace settings only when those settings exist;
                    // otherwise the change is visual only.
                    if (this.m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_btnZoomIn_Click()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        /// <summary>
        /// Mirror of zoom in: lowers both grids' font size by 2 points. Any size of 10 or more may
        /// shrink, so the smallest result is 8; a size of 9 stays as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewBearish_Bullish.DefaultCellStyle.Font = new Font(m_dgvGridViewBearish_Bullish.Font.Name, m_nCurrentFont, m_dgvGridViewBearish_Bullish.Font.Style);
                    m_dgvGridViewBearish_Bullish.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewBearish_Bullish.Font.Name, m_nCurrentFont, m_dgvGridViewBearish_Bullish.Font.Style);
                    if (this.m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_btnZoomOut_Click()", ex.Message, CErrorLog.ERR_MED);
            }
        }

        #region for Dynamic SMA Calculation

        /// <summary>
        /// Computes a simple moving average of the last f_nSMAMovingAvg1 closes and an exponential
        /// moving average with period f_nEMAMovingAvg2 over the whole candle table. After a swap
        /// further down it marks the row up when the EMA is above the SMA, down when below, and
        /// neutral when they are equal, in the column chosen by f_nDuration.
        /// </summary>
        public void CalculateSMA_EMAResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nSMAMovingAvg1, int f_nEMAMovingAvg2)
        {
            try
            {
                int nUpCount = 0;
                int nDownCount = 0;
                double nLastTradedPrice;

                int nSMAmoving_Average1 = f_nSMAMovingAvg1;
                int nEMAmoving_Average2 = f_nEMAMovingAvg2;
                int nMaxMoving_Average;

                double nEMAMoving_Average1 = 0;

                int nTotalCandles = 0;

                if (f_dtCandle != null)
                {
                    // A null candle table leaves the count at 0, so the averages are computed only
                    // when the larger period is also 0, and both values stay 0.
                    nTotalCandles = f_dtCandle.Rows.Count;
                }       
                
                ArrayList OList = new ArrayList();
                double nSMAMoving_Average1Value = 0;
                double nEMAMoving_Average2Value = 0;

                //create a multiplier for the EMA period
                double multiplier = (double)2 / (nEMAmoving_Average2 + 1);

                if (f_dtCandle != null)
                {
                    nTotalCandles = f_dtCandle.Rows.Count;
                }

                // The larger of the two periods decides whether there are enough candles to
                // compute anything.
                if (nSMAmoving_Average1 > nEMAmoving_Average2)
                {
                    nMaxMoving_Average = nSMAmoving_Average1;
                }
                else
                {
                    nMaxMoving_Average = nEMAmoving_Average2;
                }

                // With fewer candles than the larger period, the loop is skipped and both values
                // stay 0. They then compare equal and the row gets the neutral image, with no
                // counter changes.
                if (nTotalCandles >= nMaxMoving_Average)
                {
                    for (int nIndex = 0; nIndex < nTotalCandles; nIndex++)
                    {
                        DataRow dtRow = f_dtCandle.Rows[nIndex];
                        nLastTradedPrice = Convert.ToDouble(dtRow[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // SMA window: the last N rows are summed, and the sum is divided by N at
                        // the final row. For example, closes 10, 11, 12, 13 with N = 3 give (11 +
                        // 12 + 13) / 3 = 12. With N = 0 no index qualifies, so the SMA stays 0.
                        if (nIndex >= nTotalCandles - nSMAmoving_Average1)
                        {
                            if (nIndex == nTotalCandles - 1)
                            {
                                nSMAMoving_Average1Value = (nSMAMoving_Average1Value + nLastTradedPrice) / nSMAmoving_Average1;
                            }
                            else
                            {
                                nSMAMoving_Average1Value = nSMAMoving_Average1Value + nLastTradedPrice;
                            }
                        }

                        // The multiplier is 2 / (period + 1), so a period of 3 gives 0.5 and a
                        // period of 9 gives 0.2. For the first period rows, nEMAMoving_Average1
                        // builds up close / period, reaching the mean of those rows, and each EMA
                        // value blends the current close with that partial mean. From then on the
                        // EMA blends with its own previous value.
                        if (nIndex < nEMAmoving_Average2)
                        {
                            nEMAMoving_Average1 = nEMAMoving_Average1 + nLastTradedPrice / nEMAmoving_Average2;
                            // Trace with period 3 (multiplier 0.5) and closes 10, 11, 12: the
                            // partial means are 3.333, 7 and 11, and the EMA values are 6.667, 9
                            // and 11.5. A fourth close of 13 then gives 13 × 0.5 + 11.5 × 0.5 =
                            // 12.25.
                            nEMAMoving_Average2Value = (nLastTradedPrice * multiplier) + (nEMAMoving_Average1 * (1 - multiplier));
                            OList.Add(nEMAMoving_Average2Value);
                        }
                        else
                        {
                            nEMAMoving_Average2Value = (nLastTradedPrice * multiplier) + (nEMAMoving_Average2Value * (1 - multiplier));
                            OList.Add(nEMAMoving_Average2Value);
                        }

                    }
                }

                // After this swap nSMAMoving_Average1Value holds the EMA and
                // nEMAMoving_Average2Value holds the SMA, so in the comparisons below "greater"
                // means EMA above SMA. With the traces above, 12.25 > 12 gives "up".
                double nTemp = nSMAMoving_Average1Value;
                nSMAMoving_Average1Value = nEMAMoving_Average2Value;
                nEMAMoving_Average2Value = nTemp;

                m_objDataTablePeriodCount.NewRow();

                // A duration with no matching case changes no counter and sets no image; the local
                // counts then stay 0, and the totals below grow by nothing.
                switch (f_nDuration)
                {
                    case CGlobalVariables.M_Min5:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_n5MinUpCount = m_n5MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            // Invoke runs m_DelSetImage on the form's UI thread and waits for it
                            // to finish. The arguments are the column, the row, an up flag and a
                            // neutral flag: (true, false) means up, (false, false) means down and
                            // (false, true) means equal.
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_n5MinDownCount = m_n5MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // Equal averages, including the 0 = 0 case with too few candles, show
                            // the neutral image and change no counter.
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min10:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_n10MinUpCount = m_n10MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_n10MinDownCount = m_n10MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min15:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_n15MinUpCount = m_n15MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_n15MinDownCount = m_n15MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // Only the 15-minute case in this method clears the column's NullValue
                            // before setting the neutral image; the other durations go straight to
                            // the delegate.
                            m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min30:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_n30MinUpCount = m_n30MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_n30MinDownCount = m_n30MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Hour1:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_n1HourUpCount = m_n1HourUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_n1HourDownCount = m_n1HourDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_DAY1:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_nDailyUpCount = m_nDailyUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_nDailyDownCount = m_nDailyDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_WEEK1:

                        if (nSMAMoving_Average1Value > nEMAMoving_Average2Value)
                        {
                            m_nWeeklyUpCount = m_nWeeklyUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                        }
                        else if (nSMAMoving_Average1Value < nEMAMoving_Average2Value)
                        {
                            m_nWeeklyDownCount = m_nWeeklyDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        }
                        break;
                }

                // Each call adds at most one to either form-wide total, because exactly one
                // duration case runs and it raises at most one local count.
                m_nUpArrowCount = m_nUpArrowCount + nUpCount;
                m_nDownArrowCount = m_nDownArrowCount + nDownCount;

            }
            catch (Exception ex)
            {
                // Errors are logged under the name "CalculateSMAResults", the same name the other
                // method uses, so log entries do not show which of the two failed.
                CErrorLog.WriteLog("Exception", "CalculateSMAResults", ex.Message.ToString(), CErrorLog.ERR_MED);
            }

        }

        /// <summary>
        /// popupating SMA
        /// </summary>
        public void CalculateSMAResults(ref DataGridViewRow f_objDataRow, DataTable f_dtCandle, int f_nDuration, int f_nMovingAvg1, int f_nMovingAvg2)
        {
            // Compares two simple moving averages of the closing prices, over periods
            // f_nMovingAvg1 and f_nMovingAvg2, walking the table backwards from the newest row.
            // The row is marked up when the first average is above the second, down when it is
            // below, and neutral when they are equal.
            try
            {
                int nUpCount = 0;
                int nDownCount = 0;
                double nLastTradedPrice;

                int nMoving_Average1 = f_nMovingAvg1;
                int nMoving_Average2 = f_nMovingAvg2;
                int nMaxMoving_Average;

                double nMoving_Average1Value = 0;
                double nMoving_Average2Value = 0;

                int nTotalCandles = 0;

                if (f_dtCandle != null)
                {
                    nTotalCandles = f_dtCandle.Rows.Count;
                }
                // The larger period sets how many of the newest rows the backward loop visits.
                if (nMoving_Average1 > nMoving_Average2)
                {
                    nMaxMoving_Average = nMoving_Average1;
                }
                else
                {
                    nMaxMoving_Average = nMoving_Average2;
                }

                // With fewer candles than the larger period, both averages stay 0 and the row is
                // marked neutral.
                if (nTotalCandles >= nMaxMoving_Average)
                {
                    // Walks from the newest row down to the oldest row of the larger window. For
                    // example, with 5 rows and periods 2 and 4 it visits indices 4, 3, 2 and 1. If
                    // both periods are 0 the loop condition fails at once and both values stay 0.
                    for (int nIndex = nTotalCandles - 1; nIndex >= nTotalCandles - nMaxMoving_Average; nIndex--)
                    {
                        DataRow dtRow = f_dtCandle.Rows[nIndex];
                        nLastTradedPrice = Convert.ToDouble(dtRow[TERMINAL_COLUMN_NCLOSING_PRICE]);

                        // A first period of 0 means the newest close itself, which is taken at the
                        // first iteration, rather than an average.
                        if (nMoving_Average1 == 0)
                        {
                            if (nIndex == nTotalCandles - 1)
                            {
                                nMoving_Average1Value = nLastTradedPrice;
                            }
                        }
                        else if (nIndex >= nTotalCandles - nMoving_Average1)
                        {
                            // Because the walk runs backwards, the oldest row in the window is
                            // reached last, and that is where the sum is divided. With closes 10,
                            // 11, 12, 13, 14 and period 2, the result is (14 + 13) / 2 = 13.5.
                            if (nIndex == nTotalCandles - nMoving_Average1)
                            {
                                nMoving_Average1Value = (nMoving_Average1Value + nLastTradedPrice) / nMoving_Average1;
                            }
                            else
                            {
                                nMoving_Average1Value = nMoving_Average1Value + nLastTradedPrice;
                            }
                        }
                        // Same windowed sum for the second period. With the closes above and
                        // period 4 it gives (14 + 13 + 12 + 11) / 4 = 12.5, so 13.5 > 12.5 marks
                        // the row up. A second period of 0 matches no index and leaves the value
                        // at 0.
                        if (nIndex >= nTotalCandles - nMoving_Average2)
                        {
                            if (nIndex == nTotalCandles - nMoving_Average2)
                            {
                                nMoving_Average2Value = (nMoving_Average2Value + nLastTradedPrice) / nMoving_Average2;
                            }
                            else
                            {
                                nMoving_Average2Value = nMoving_Average2Value + nLastTradedPrice;
                            }
                        }
                    }
                }

                m_objDataTablePeriodCount.NewRow();

                // The same up, down and neutral dispatch as in CalculateSMA_EMAResults, with the
                // same delegate flags and the same per-duration counters.
                switch (f_nDuration)
                {
                    case CGlobalVariables.M_Min5:

                        if (nMoving_Average1Value > nMoving_Average2Value)
                        {
                            m_n5MinUpCount = m_n5MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                        }
                        else if (nMoving_Average1Value < nMoving_Average2Value)
                        {
                            m_n5MinDownCount = m_n5MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min10:

                        if (nMoving_Average1Value > nMoving_Average2Value)
                        {
                            m_n10MinUpCount = m_n10MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                        }
                        else if (nMoving_Average1Value < nMoving_Average2Value)
                        {
                            m_n10MinDownCount = m_n10MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            // In this method the 10-minute, 1-hour and daily cases clear their
                            // column's NullValue before the neutral image is set; the others do
                            // not.
                            m_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].DefaultCellStyle.NullValue = null;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min15:

                        if (nMoving_Average1Value > nMoving_Average2Value)
                        {
                            m_n15MinUpCount = m_n15MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                        }
                        else if (nMoving_Average1Value < nMoving_Average2Value)
                        {
                            m_n15MinDownCount = m_n15MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Min30:

                        if (nMoving_Average1Value > nMoving_Average2Value)
                        {
                            m_n30MinUpCount = m_n30MinUpCount + 1;
                            nUpCount = nUpCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                        }
                        else if (nMoving_Average1Value < nMoving_Average2Value)
                        {
                            m_n30MinDownCount = m_n30MinDownCount + 1;
                            nDownCount = nDownCount + 1;
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                        }
                        else
                        {
                            this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        }
                        break;

                    case CGlobalVariables.M_Hour1:
                        {
                            if (nMoving_Average1Value > nMoving_Average2Value)
                            {
                                m_n1HourUpCount = m_n1HourUpCount + 1;
                                nUpCount = nUpCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                            }
                            else if (nMoving_Average1Value < nMoving_Average2Value)
                            {
                                m_n1HourDownCount = m_n1HourDownCount + 1;
                                nDownCount = nDownCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                            }
                            else
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].DefaultCellStyle.NullValue = null;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                            }
                        }
                        break;

                    case CGlobalVariables.M_DAY1:
                        {
                            if (nMoving_Average1Value > nMoving_Average2Value)
                            {
                                m_nDailyUpCount = m_nDailyUpCount + 1;
                                nUpCount = nUpCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                            }
                            else if (nMoving_Average1Value < nMoving_Average2Value)
                            {
                                m_nDailyDownCount = m_nDailyDownCount + 1;
                                nDownCount = nDownCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                            }
                            else
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].DefaultCellStyle.NullValue = null;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                            }
                        }
                        break;

                    case CGlobalVariables.M_WEEK1:
                        {
                            if (nMoving_Average1Value > nMoving_Average2Value)
                            {
                                m_nWeeklyUpCount = m_nWeeklyUpCount + 1;
                                nUpCount = nUpCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                            }
                            else if (nMoving_Average1Value < nMoving_Average2Value)
                            {
                                m_nWeeklyDownCount = m_nWeeklyDownCount + 1;
                                nDownCount = nDownCount + 1;
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                            }
                            else
                            {
                                this.Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                            }
                        }
                        break;
                }

                // Adds this call's 0 or 1 to the form-wide up and down totals.
                m_nUpArrowCount = m_nUpArrowCount + nUpCount;
                m_nDownArrowCount = m_nDownArrowCount + nDownCount;

            }
            catch (Exception ex)
            {
                // Any failure, such as a DBNull or a non-numeric close, is logged and swallowed;
                // counters already raised before the failure are kept.
                CErrorLog.WriteLog("Exception", "CalculateSMAResults", ex.Message.ToString(), CErrorLog.ERR_MED);
            }

        }

        #endregion
    }
}
