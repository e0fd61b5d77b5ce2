/*
 * Provides the intraday history window's scrip listing for the DCE futures-and-options and CSE
 * equity segments, and handles its label, window-state and context-menu behaviour. Both Display
 * methods walk a linked list of scrip nodes and append one row per shown scrip to m_objDataTable,
 * and add the caller's key to m_objArrayGridViewDataList at the same time, so the two collections
 * grow in step. SetAttributes prepares the form: visual settings, combo boxes, column order and
 * label. The label handlers keep m_strLabel and m_bIsLabelVisible in line with the on-screen text
 * box and panel. The menu handlers change size and location, driven by the m_bMinimize and
 * m_bMaximize flags.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayHistory : frmUIBase
    {
        /// <summary>
        /// Adds a grid row for each DCE scrip in the list that has a non-zero FT code and has not
        /// yet expired. Every row added in one call carries the same f_strKey. It returns 0 in
        /// every case, including for an empty list.
        /// </summary>
        private short DisplayDCEFAOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListDCEFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strDescription = "";
            string strCategory = "";
            string strProduct = "";
            string strExpiryDate = "";
            string strStrikePrice = "";
            string strOptionType = "";

            // Fields are re-read per node, but exchange, category and product stay at their
            // initial values until a row is actually added.
            for (int nCnt = 0; nCnt < f_objLinkListDCEFAOScripInfo.GetNoOfNodes(); nCnt++)
            {
                object f_objNode = f_objLinkListDCEFAOScripInfo.GetNode(nCnt);
                TickerPlant_DCE.CTickerPlantDCEScripInfo objTickerPlantDCEScripInfo = new TickerPlant_DCE.CTickerPlantDCEScripInfo();
                DateTime dtOriginalExpiryDate = Convert.ToDateTime("01/01/1980");
                DateTime dtGenerateDateTime = Convert.ToDateTime("01/01/1980");
                double m_dbMultiFactoredStrikePrice = 0;
                int nTimeStamp = 0; string strDate = "";
                // With no timestamp subscriber, nTimeStamp stays 0, so the generation date is the
                // 1980 base itself and only scrips expiring before that base are treated as
                // expired.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref nTimeStamp);
                }
                // The node is cast without a type check, so the list is expected to hold only DCE
                // scrip info objects.
                objTickerPlantDCEScripInfo = (TickerPlant_DCE.CTickerPlantDCEScripInfo)f_objNode;

                // Option type and strike are cleared for each node and only set when present, so a
                // future without an option type or strike shows them blank.
                strOptionType = "";
                strStrikePrice = "";
                // An option type of "XX" is shown as blank rather than as the literal code.
                if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType) != "XX")
                {
                    strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);

                }
                // A zero strike is left blank. Otherwise the stored integer is scaled down by ten
                // to the power of the multiplier, for example strike 125000 with multiplier 2
                // gives 1250 and is shown as "1250.0000".
                if (objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0)
                {
                    m_dbMultiFactoredStrikePrice = objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
                    // With a zero multiplier the raw strike is used unscaled.
                    if (objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        m_dbMultiFactoredStrikePrice = Math.Round(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 / Math.Pow(10, objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier);
                    }
                    strStrikePrice = m_dbMultiFactoredStrikePrice.ToString("0.0000");
                }
                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);

                strDescription = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription);

                // Scrips with a zero FT code are skipped entirely.
                if (objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode != 0)
                {
                    #region Display

                    DateTime dtCurrentExpiryDate;
                    int nIntCondition; // compare the values of the expiry dates
                    // Expiry is stored as seconds counted from the 1980 base date, so adding them
                    // to that base gives the calendar expiry.
                    dtOriginalExpiryDate = dtOriginalExpiryDate.AddSeconds(objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate);

                    // The grid shows only the upper-cased month abbreviation and year of the
                    // expiry, not the day.
                    strExpiryDate = dtOriginalExpiryDate.ToString("MMM yyyy").ToUpper();

                    // Round-tripping through a day-month-year string drops the time of day,
                    // leaving a midnight value for the date comparison.
                    dtCurrentExpiryDate = Convert.ToDateTime(dtOriginalExpiryDate.ToString("ddMMMyyyy").ToUpper());

                    // The current timestamp uses the same 1980-based seconds scale as the expiry.
                    dtGenerateDateTime = dtGenerateDateTime.AddSeconds(nTimeStamp);
                    DateTime dtResultDate = dtGenerateDateTime.Date;
                    strDate = dtResultDate.ToString();
                    Convert.ToDateTime(strDate);
                    // compare both the dates
                    nIntCondition = dtGenerateDateTime.Date.CompareTo(dtCurrentExpiryDate.Date);
                    //If symbol is not expired, insert symbol detail as following
                    //0 means if date are equal 
                    //<0 means if earlier date is first date
                    //>0 means if later date is first date
                    if (nIntCondition < 0 || nIntCondition == 0)// 0 means if the date are equal
                    {
                        // DCE rows are labelled with a fixed exchange name and "F&O" category and
                        // no product.
                        strExchangeName = "DCE";
                        strCategory = "F&O";
                        strProduct = "";

                        // The argument order must match the column order of m_objDataTable:
                        // exchange, description, category, product, expiry, strike, option type.
                        m_objDataTable.Rows.Add(strExchangeName, strDescription, strCategory, strProduct, strExpiryDate, strStrikePrice, strOptionType);
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                    #endregion Display
                }
            }
            return 0;
        }
        /// <summary>
        /// Adds a row for each CSE equity scrip with a non-zero FT code, always with the same
        /// f_strKey, and returns 0 in every case.
        /// </summary>
        private short DisplayCSEEQScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCSEEQScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strDescription = "";
            string strCategory = "";
            string strProduct = "";
            string strExpiryDate = "";
            string strStrikePrice = "";
            string strOptionType = "";

            for (int nCount = 0; nCount < f_objLinkListCSEEQScripInfo.GetNoOfNodes(); nCount++)
            {
                object objNode = f_objLinkListCSEEQScripInfo.GetNode(nCount);
                TickerPlant_CSE.CTickerPlantCSEEQScripInfo objTickerPlantCSEEQScripInfo = new TickerPlant_CSE.CTickerPlantCSEEQScripInfo();

                // Only nodes whose runtime type is exactly the CSE equity scrip info type are
                // used. Any other node is skipped, including a derived type.
                if (objNode.GetType() == objTickerPlantCSEEQScripInfo.GetType())
                {
                    objTickerPlantCSEEQScripInfo = (TickerPlant_CSE.CTickerPlantCSEEQScripInfo)objNode;
                    if (objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode != 0)
                    {
                        // The exchange name is the name of the CSE member of the segment enum.
                        strExchangeName = ((ENUM_TICKERPLANT_SEGMENT_ID)(int)(ENUM_TICKERPLANT_SEGMENT_ID.CSE)).ToString();
                        // The symbol, trimmed of trailing null characters, fills the description
                        // column.
                        strDescription = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol);
                        strCategory = "EQ";
                        strOptionType = "";
                        strExpiryDate = "";
                        strStrikePrice = "";
                        // Equity rows leave product, option type, expiry and strike empty.
                        m_objDataTable.Rows.Add(strExchangeName, strDescription, strCategory, strProduct, strOptionType, strExpiryDate, strStrikePrice);
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            return 0;
        }
        #region Event Handling Functions
        public delegate void m_objEnableIntraDayHistoryToolStrip();
        /// <summary>
        /// Raises the enable-toolstrip event when the window closes.
        /// </summary>
        public void CFrmIntradayHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_eventEnableIntraDayHistoryToolStrip();
        }

        /// <summary>
        /// The profile list is rebuilt on every click, so profiles added since the last click
        /// appear.
        /// </summary>
        private void m_TPComboBoxSelectProfile_Click(object sender, EventArgs e)
        {
            AddInProfileComboBox();
        }
        #endregion
        #region UserDefined Functions

        public delegate void m_objGetProfileData(System.Collections.ArrayList f_objArraySearhKey, CFrmIntradayHistory f_objIntradayHistory, ref System.Collections.ArrayList f_objArrayPrevilagedList);
        /// <summary>
        /// Applies the stored settings and fills the form's controls. If any of the three Fill
        /// methods returns -1, the remaining steps are skipped, leaving the profile list, column
        /// order, scroll bars and label unset.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "IntraDay History";
            m_ToolStripMenuItemHeader.Checked = base.m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = base.m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = base.m_bIsFloatWindow;
            // When settings were already supplied, the workspace copy is applied. Otherwise
            // settings are read for this form's name and also kept as the workspace settings, so
            // the label colours restored on LostFocus come from them.
            if (base.VisualSettings != null)
            {
                CVisualSettingStructure objVisualSetting = base.m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSetting);
            }
            else
            {
                base.m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(this.Name, ref base.m_objVisualSetting);
                base.m_objVisualSettingWorkSpace = base.m_objVisualSetting;
                SetVisualSetting(base.m_objVisualSetting);
            }
            this.ContextMenuStrip = m_ContextMenuStrip;

            // Portfolio files sit under startup path\m_strUserFolderName\Portfolio\Market Watch.
            m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + @"\Portfolio\Market Watch";
            if (FillTimeComboBoxes() == -1)
            {
                return;
            }
            // Both date combos start with a single "-" entry selected until real dates are loaded.
            m_TPComboBoxFromDate.Items.Add("-");
            m_TPComboBoxFromDate.SelectedIndex = 0;
            m_TPComboBoxToDate.Items.Add("-");
            m_TPComboBoxToDate.SelectedIndex = 0;

            // The scrip-days panel starts disabled.
            m_PanelScripsDaysDetails.Enabled = false;
            if (FillColumnDelayComboBoxes() == -1)
            {
                return;
            }
            if (FillColumnSortComboBoxes() == -1)
            {
                return;
            }
            AddInProfileComboBox();
            // Needs at least three columns: select goes first, and delay and sort become the last
            // two display positions.
            if (m_dgvGridView.Columns.Count >= 3)
            {
                m_ColumnSelect.DisplayIndex = 0;
                m_ColumnDelay.DisplayIndex = m_dgvGridView.Columns.Count - 2;
                m_ColumnSort.DisplayIndex = m_dgvGridView.Columns.Count - 1;
            }
            // SET THE SCROLL BARS
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }
        /// <summary>
        /// Keeps the label panel's visibility and the m_bIsLabelVisible flag in line with the menu
        /// check mark. Setting Checked in SetAttributes also fires this.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// If the text is the upper-cased placeholder, it is selected so typing replaces it. The
        /// box switches to menu colours while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }
        /// <summary>
        /// Return moves focus to the body panel, which ends editing and triggers LostFocus. Any
        /// other key first clears an exact, untrimmed placeholder.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }

        }
        /// <summary>
        /// Puts back the label colours from the workspace visual settings after editing.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        #endregion
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        #region Context Menu Events
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Records the minimized state and clears the maximized flag, so Restore will maximize the
        /// window again.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// Clears the minimized flag, marks the form maximized and calls Maximise on it.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;

            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns to the default size and location and
        /// clears the flag. Later, a minimized form that is not maximized is maximized, and a
        /// maximized form goes back to the saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        /// <summary>
        /// Raises the copy-object event for this form. Any exception is logged at level 1 and
        /// swallowed, so the menu click does not propagate it.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception exceptionObject)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntradayHistory", "m_MenuItemCopyObject_Click()", exceptionObject.Message, 1);
            }
        }
        /// <summary>
        /// Raises the cut-object event for this form, logging and swallowing exceptions in the same
        /// way as copy.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exceptionObject)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntradayHistory", "m_ToolStripMenuItemCutObjet_Click()", exceptionObject.Message, 1);
            }
        }
        #endregion
    }
}
