/*
 * Drives the primary-issuances window: it sets the form up on load, reacts to keys, combo boxes,
 * the context menu and grid events, and turns the chosen exchange, instrument type and dealt dates
 * into pipe-delimited request filters that are handed to the asynchronous fetch. Choosing an
 * exchange refills the instrument-type combo. Choosing an instrument type then builds and sends
 * the request, either through FormAndProcessRequest or through FormAndProcessRequestForNSEWDM. The
 * shared m_stRequestStructure is rebuilt on every request, and m_stFilterCriteria keeps the last
 * selections. CheckWorkSpaceLoad tells a window restored from a saved workspace apart from one
 * opened by the user, and the load handler clears it. The refresh timer's Tick stops the timer and
 * re-sends the request that matches the stored criteria.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : frmUIBaseAsync
    {

        #region Event Handlers
        /// <summary>
        /// CheckWorkSpaceLoad selects the path: a fresh open resets state and applies attributes,
        /// while a workspace restore only adjusts maximized geometry. The flag is cleared at the
        /// end either way.
        /// </summary>
        private void CFrmPrimaryIssuances_Load(object sender, EventArgs e)
        {
            try
            {
                // On a fresh open the loading picture starts hidden; a restored window leaves it
                // as the workspace set it.
                if (false == CheckWorkSpaceLoad)
                {
                    m_picBoxLoading1.Visible = false;
                }
                // This size is what the title-bar toggle puts back, until the context menu's
                // opening saves a newer one.
                m_objSavedWindowSize = Size;
                if (false == CheckWorkSpaceLoad)
                {
                    // A fresh open resets the buyer flag both on this form and on the form held by
                    // the field-selection dialog, if one exists, so both start in the same mode
                    // before SetAttributes runs.
                    m_bFirstTime = true;

                    if (m_objFrmUISelectFields != null)
                    {
                        ((CFrmPrimaryIssuances)m_objFrmUISelectFields.m_objfrmUIBase).m_bBuyer = false;
                    }

                    m_bBuyer = false;

                    SetAttributes();
                }
                else
                {
                    // A maximized restored window takes its restore size and location from the
                    // defaults, not from the saved values.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Once this is false, later combo and request handlers take the interactive path
                // and read dates from the pickers instead of the saved strings.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f_objException)
            {
                // Load errors are logged at level 3 and swallowed, so the form still opens.
                CErrorLog.WriteLog(m_strFormName, "CFrmPrimaryIssuances_Load()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Escape closes the window, and Ctrl with plus or minus zooms, from either the main
        /// keyboard or the numeric keypad.
        /// </summary>
        private void CFrmPrimaryIssuances_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                // && binds tighter than ||, so each side means Ctrl plus one key; for example,
                // Ctrl+Add zooms in while Add alone does nothing.
                if (e.Control && e.KeyCode == Keys.Oemplus || e.Control && e.KeyCode == Keys.Add)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.OemMinus || e.Control && e.KeyCode == Keys.Subtract)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "CFrmPrimaryIssuances_KeyDown()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Stopping the timer here keeps a pending Tick from sending requests for a window that has
        /// closed.
        /// </summary>
        public void CFrmPrimaryIssuances_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmPrimaryIssuances_FormClosed()", f_objException.Message, 3);
            }
        }

        //Exchange Name
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the cached names and sets m_bRefreshTimer, then maps the exchange text to a
            // segment id and refills the instrument combo for it. A fill result of -1 ends the
            // handler before any filter field changes.
            try
            {
                m_strExchangeName = string.Empty;
                m_strInstrumentName = string.Empty;
                m_strInstrumentType = string.Empty;
                m_bRefreshTimer = true;
                string l_strExchangeName = "";
                int l_nSegmentId = 0;

                l_strExchangeName = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);

                if (FillInstrumentComboBox(l_nSegmentId) == -1)
                {
                    return;
                }

                // The filter's instrument-name field holds the exchange text, the same value
                // FormAndProcessRequest stores there.
                m_stFilterCriteria.m_strInstrumentName = l_strExchangeName;

                // During a workspace restore the saved date strings are checked rather than the
                // pickers. For example, a saved from-date later than the saved to-date shows the
                // message and stops.
                if (CheckWorkSpaceLoad)
                {
                    DateTime l_dtFromDate = Convert.ToDateTime(m_strFromDate);
                    DateTime l_dtToDate = Convert.ToDateTime(m_strToDate);

                    // The dates become message timestamps, so the check compares plain ints.
                    int l_nFromTime = ConvertDateTimeToMsgTimeStamp(l_dtFromDate);
                    int l_nToTime = ConvertDateTimeToMsgTimeStamp(l_dtToDate);

                    if (l_nFromTime > l_nToTime)
                    {
                        CTopMostMessageBox.Show("Dealt From Date is greater than Dealt To Date", "Primary Issuances", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // During a restore the loading picture is moved to its usual spot but kept
                    // hidden.
                    this.m_picBoxLoading1.Location = new System.Drawing.Point(899, 11);
                    this.m_picBoxLoading1.Visible = false;
                }

                // Only the interactive path copies the combo text into the InstrumentType
                // property.
                if (CheckWorkSpaceLoad == false)
                {
                    InstrumentType = m_TPComboBoxInstrumentType.Text;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", f_objException.Message, 3);
            }
        }


        //Instrument Type
        private void m_TPComboBoxInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the group name, then decides whether and how to send a request, and finally
            // sizes the combo to fit the chosen text.
            try
            {
                m_bRefreshTimer = true;
                m_strExchangeName = string.Empty;
                m_strInstrumentName = string.Empty;
                m_strInstrumentType = string.Empty;
                m_stFilterCriteria.m_strGroupName = m_TPComboBoxInstrumentType.Text;

                // For CCIL with NDSOM, NDSOM-OTCR or CROMS, an instrument combo with no items ends
                // the handler before any request is built and before the resize.
                if ((m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM" && m_TPComboBoxInstrumentType.Items.Count <= 0)
                    || (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR" && m_TPComboBoxInstrumentType.Items.Count <= 0)
                    || (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "CROMS" && m_TPComboBoxInstrumentType.Items.Count <= 0))
                {
                    return;
                }

                // NSE with WDM needs its sector combo filled first; a fill result of -1 returns
                // early, which also skips the resize below. That request is sent with the filter
                // flag set to true.
                if ((m_TPComboBoxExchange.Text == "NSE") && (m_TPComboBoxInstrumentType.Text == "WDM"))
                {
                    if (FillSectorComboBox() == -1)
                    {
                        return;
                    }

                    FormAndProcessRequestForNSEWDM(true);
                }
                else if (m_TPComboBoxInstrumentType.Text != "")
                {
                    FormAndProcessRequest();
                }

                // The longer type names get a 125-pixel combo, NDSOM-OTCR gets 91 and every other
                // type gets 81, all 21 pixels high.
                if (m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" || m_TPComboBoxInstrumentType.Text == "NDS CALL MONEY" || m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" || m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" || m_TPComboBoxInstrumentType.Text == "CD DEALT LEVEL" || m_TPComboBoxInstrumentType.Text == "CP DEALT LEVEL")
                {
                    m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(125, 21);
                }
                else if (m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR")
                {
                    m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(91, 21);
                }
                else
                {
                    m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(81, 21);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrumentType_SelectedIndexChanged()", f_objException.Message, 3);
            }
        }

        #endregion

        #region ContextMenu Event Handlers

        /// <summary>
        /// The location is saved before the window leaves its MDI parent, so unchecking can put it
        /// back where it was docked.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Checking shows the control box and takes the caption from Tag; unchecking blanks the
        /// caption and hides the control box.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The size goes back to the value saved at load or on the latest context-menu opening,
            // so toggling the title leaves the window at that size.
            this.Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// The flag is kept equal to the header panel's visibility in both branches.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// The mode is applied to both the grid and the form's ScrollBars property. Every drop-down
        /// item is unchecked before the matching one is checked, so only the current mode shows a
        /// tick; the switch covers all four ScrollBars values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem tsmi in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    tsmi.Checked = false;
                }

                this.ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", f_objException.Message, 3);
            }
        }
        #endregion

        #region Grid Event Hendlers

        /// <summary>
        /// The current size comes from the grid's default cell style font, converted to int. It
        /// grows by 2 only while it is at most 20, so 20 becomes 22 and 22 stays 22. The new font
        /// keeps the grid font's name and style, and the size is copied to the workspace visual
        /// settings when they exist.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f_objException.Message, 3);
            }

        }

        /// <summary>
        /// Shrinks by 2 only while the size is at least 10. For example, 10 becomes 8 and 9 stays
        /// 9, so 8 is the smallest size this step can reach from an even size.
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
                    this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Enables menu items from the exchange and instrument-type combos, the grid contents and
        /// user privileges. Bond Sensitivity starts disabled and is enabled only for CCIL NDSOM
        /// when privilege check (19, 16) returns 1.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                string l_strItemCode = "";
                short nContaxtValue = 1;
                short nContaxtValue1 = 1;
                this.m_ToolStripMenuItemBondSensitivity.Enabled = false;

                //ccil
                if (this.m_TPComboBoxExchange.Text == "CCIL")
                {
                    // For CCIL, TREPS and NDSOM-OTCR disable quote, time-and-sales, market-watch
                    // export and chart regardless of the grid.
                    if (m_TPComboBoxInstrumentType.Text == "TREPS")
                    {
                        m_ToolStripMenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        m_ToolStripMenuItemChart.Enabled = false;
                    }
                    else if (m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR")
                    {
                        m_ToolStripMenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        m_ToolStripMenuItemChart.Enabled = false;
                    }
                    else
                    {
                        if (m_TPComboBoxInstrumentType.Text == "NDSOM")
                        {
                            if (CUIFunctions.IsUserPrivilegesAllowed(19, 16) == 1)
                            {
                                this.m_ToolStripMenuItemBondSensitivity.Enabled = true;
                            }
                            else
                            {
                                this.m_ToolStripMenuItemBondSensitivity.Enabled = false;
                            }
                        }

                        // With rows present, the row of the first selected cell supplies the item
                        // code from the "Key" column, or an empty code if that column is absent.
                        // CheckContaxtValueExistance may lower either flag from its starting value
                        // of 1: the first gates Get Quote and the second gates Time and Sales.
                        if (m_dgvGridView.RowCount != 0)
                        {
                            int SelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;

                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                l_strItemCode = m_dgvGridView.Rows[SelectedRow].Cells["Key"].Value.ToString();
                            }

                            CheckContaxtValueExistance(l_strItemCode, ref nContaxtValue, ref nContaxtValue1);

                            if (nContaxtValue == 1)
                            {
                                m_ToolStripMenuItemGetQuote.Enabled = true;
                            }
                            else
                            {
                                m_ToolStripMenuItemGetQuote.Enabled = false;
                            }
                            if (nContaxtValue1 == 1)
                            {
                                m_ToolStripMenuItemTimeAndSales.Enabled = true;
                            }
                            else
                            {
                                m_ToolStripMenuItemTimeAndSales.Enabled = false;
                            }
                            m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                            m_ToolStripMenuItemChart.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                            m_ToolStripMenuItemChart.Enabled = false;
                            m_ToolStripMenuItemGetQuote.Enabled = false;
                            m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        }
                    }
                }
                //NSE || WDM
                else if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM")
                {
                    m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }

                    //FIMMDA CD DEALT LEVEL || FIMMDA CP DEALT LEVEL
                else if (m_TPComboBoxExchange.Text == "FIMMDA" && (m_TPComboBoxInstrumentType.Text == "CD DEALT LEVEL" || m_TPComboBoxInstrumentType.Text == "CP DEALT LEVEL"))
                {
                    m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemGetQuote.Enabled = false;
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }

                // Excel export needs privilege (19, 21), at least one row, more than three columns
                // and the global ExportToExcel flag. For example, 5 rows and 3 columns leave it
                // disabled.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Saved here so the title toggle can restore the size the window had when the menu
                // opened.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// A click on the header or the grid raises this window above its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Each scroll-bar menu item passes its mode to SetScrollBars, which also updates the check
        /// marks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Column attributes are indexed by display position, so m_objColumnAttr needs an entry for
        /// every display index, and each entry follows the column shown at that position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        #endregion

        #region Member Function

        /// <summary>
        /// In interactive mode the picker dates are validated first. Then the loading picture is
        /// shown and a request for segment 26 is built, with instrument type 2 for exchange text
        /// "CD" or "CP" and 1 for "Corporate Bonds". Any other exchange text sends nothing but
        /// still updates the filter criteria.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                if (CheckWorkSpaceLoad == false)
                {
                    DateTime l_dtFromDate = Convert.ToDateTime(m_DateTimeDealtDate.Text);
                    DateTime l_dtToDate = Convert.ToDateTime(m_DateTimeDealtToDate.Text);

                    int l_nFromTime = ConvertDateTimeToMsgTimeStamp(l_dtFromDate);
                    int l_nToTime = ConvertDateTimeToMsgTimeStamp(l_dtToDate);

                    // If the from-date is later than the to-date, the user is told and the method
                    // returns before the loading picture appears.
                    if (l_nFromTime > l_nToTime)
                    {
                        CTopMostMessageBox.Show("Dealt From Date is greater than Dealt To Date", "Primary Issuances", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                this.m_picBoxLoading1.Location = new System.Drawing.Point(899, 11);
                this.m_picBoxLoading1.Visible = true;
                
                // Clears the flag that FormAndProcessRequestForNSEWDM sets, so it matches the
                // latest request kind.
                m_bIsNSEWDMRequest = false;
                int l_nSelectedInstrumentType = 0;
                int l_nSelectedSegmentType = 0;

                l_nSelectedSegmentType = 26;
                string l_strSegmentName = "";
                l_strSegmentName = m_TPComboBoxExchange.Text.ToString();

                // A fresh structure is built for each request, with the user id and key left null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                if (l_strSegmentName == "CD")
                {
                    l_nSelectedInstrumentType = 2;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_PRIMARY_ISSUANCES_REPORT);
                    // Builds pipe-delimited tag=value pairs; for CD the result looks like
                    // "|1129=1|1128=<from dd-MMM-yyyy>|1002=<type text>|1066=<to dd-MMM-yyyy>|",
                    // and ASCII encoding turns any non-ASCII character into '?'.
                    string l_strString = '|'.ToString() + 1129 + "=1" + '|';
                    l_strString += 1128 + "=" + m_DateTimeDealtDate.Value.ToString("dd-MMM-yyyy") + '|';
                    l_strString += 1002 + "=" + m_TPComboBoxInstrumentType.Text.ToString() + '|';
                    l_strString += 1066 + "=" + m_DateTimeDealtToDate.Value.ToString("dd-MMM-yyyy") + '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strString);
                }
                else if (l_strSegmentName == "CP")
                {
                    l_nSelectedInstrumentType = 2;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_PRIMARY_ISSUANCES_REPORT);
                    // Same layout as CD, with 1129 set to 2.
                    string l_strString = '|'.ToString() + 1129 + "=2" + '|';
                    l_strString += 1128 + "=" + m_DateTimeDealtDate.Value.ToString("dd-MMM-yyyy") + '|';
                    l_strString += 1002 + "=" + m_TPComboBoxInstrumentType.Text.ToString() + '|';
                    l_strString += 1066 + "=" + m_DateTimeDealtToDate.Value.ToString("dd-MMM-yyyy") + '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strString);
                }
                else if (l_strSegmentName == "Corporate Bonds")
                {
                    l_nSelectedInstrumentType = 1;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_PRIMARY_ISSUANCES_REPORT);
                    // Same layout again, with 1129 set to 0.
                    string l_strString = '|'.ToString() + 1129 + "=0" + '|';
                    l_strString += 1128 + "=" + m_DateTimeDealtDate.Value.ToString("dd-MMM-yyyy") + '|';
                    l_strString += 1002 + "=" + m_TPComboBoxInstrumentType.Text.ToString() + '|';
                    l_strString += 1066 + "=" + m_DateTimeDealtToDate.Value.ToString("dd-MMM-yyyy") + '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strString);
                }


                // Only a matched branch sets an instrument type above zero, so only those
                // exchanges reach the web request.
                if (l_nSelectedSegmentType > 0 && l_nSelectedInstrumentType > 0)
                {
                    m_stRequestStructure.l_nSegmentId = l_nSelectedSegmentType;
                    m_stRequestStructure.l_nInstrumentType = l_nSelectedInstrumentType;

                    // ProcessWebRequest clears the last update time and the dataset before
                    // starting the async process, so old rows are gone before the new results
                    // arrive.
                    ProcessWebRequest(this, m_stRequestStructure);
                }

                // Each criteria field is overwritten only when its control has text, so an empty
                // control keeps the previous value.
                if (!string.IsNullOrEmpty(m_DateTimeDealtDate.Text))
                {
                    m_stFilterCriteria.m_strFromdate = Convert.ToString(m_DateTimeDealtDate.Text);
                }
                if (!string.IsNullOrEmpty(m_TPComboBoxExchange.Text))
                {
                    m_stFilterCriteria.m_strInstrumentName = Convert.ToString(m_TPComboBoxExchange.Text);
                }
                if (!string.IsNullOrEmpty(m_TPComboBoxInstrumentType.Text))
                {
                    m_stFilterCriteria.m_strGroupName = Convert.ToString(m_TPComboBoxInstrumentType.Text);
                }
                if (!string.IsNullOrEmpty(m_DateTimeDealtToDate.Text))
                {
                    m_stFilterCriteria.m_strToDate = Convert.ToString(m_DateTimeDealtToDate.Text);
                }
            }
            catch (Exception L_excepection)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", L_excepection.Message, 3);
            }
        }

        /// <summary>
        /// Builds a touchline-data request for NSE WDM with instrument type 4. With f_bIsFilter
        /// true the filter is "|1129=0|"; otherwise it is "|1129=1|1140=-1|1141=-1|1002=-1|". The
        /// async process starts directly, without the dataset clear that ProcessWebRequest
        /// performs.
        /// </summary>
        private void FormAndProcessRequestForNSEWDM(bool f_bIsFilter)
        {
            try
            {

                CheckVisibility();
                string l_strExchange = "";
                int l_nSelectedSegmentType = 0;
                int l_nSelectedInstrumentType = 0;

                l_strExchange = m_TPComboBoxExchange.Text;

                // An empty exchange leaves the segment at 0, which blocks the send further down.
                if (l_strExchange != "")
                {
                    l_nSelectedSegmentType = CUIFunctions.GetSegmentIdForString(l_strExchange);
                }

                string l_strInstrumentType = "";
                l_strInstrumentType = m_TPComboBoxInstrumentType.Text.ToString();

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                string l_strInstrumentName = "-1";
                string l_strMaturituyDate = "-1";
                string l_strTmCode = "-1";
                if (l_strInstrumentType == "WDM" && m_TPComboBoxExchange.Text == "NSE")
                {
                    //////for wdm
                    l_nSelectedInstrumentType = 4;

                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_TOUCHLINE_DATA);

                    if (f_bIsFilter == true)
                    {
                        string l_strFilerString = '|'.ToString() + 1129 + "=0" + '|';

                        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilerString);
                    }
                    else
                    {
                        string l_strFilerString = '|'.ToString() + 1129 + "=1" + '|';
                        l_strFilerString = l_strFilerString + 1140 + "=" + l_strInstrumentName + '|';
                        l_strFilerString = l_strFilerString + 1141 + "=" + l_strMaturituyDate + '|';
                        l_strFilerString = l_strFilerString + 1002 + "=" + l_strTmCode + '|';
                        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilerString);
                    }
                }
                // The filter flag is stored even when no request goes out.
                m_bIsFilter = f_bIsFilter;
                if (l_nSelectedSegmentType > 0 && l_nSelectedInstrumentType > 0)
                {
                    m_stRequestStructure.l_nSegmentId = l_nSelectedSegmentType;
                    m_stRequestStructure.l_nInstrumentType = l_nSelectedInstrumentType;
                    // Set just before the async start, so the request in flight is marked as an
                    // NSE WDM one.
                    m_bIsNSEWDMRequest = true;
                    StartAsyncProcess();
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequestForNSEWDM()", f_objException.Message, 3);
            }
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                m_objDataSet.Clear();
                StartAsyncProcess();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", f_objException.Message, 3);
            }
        }
        #endregion

        #region Refresh timer
        /// <summary>
        /// Attaches the Tick handler and sets the interval from the frequency constant; it does not
        /// call Start itself.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = System.Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Each Tick behaves as one shot: it clears m_bRefreshTimer and stops the timer, then
        /// re-sends a request chosen by the stored segment and instrument type. NSE WDM uses the
        /// unfiltered form, with -1 placeholders; any other combination goes through
        /// FormAndProcessRequest.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_bRefreshTimer = false;
            m_objRefreshTimer.Stop();

            if (m_stFilterCriteria.m_strSegmentName == "NSE" && m_stFilterCriteria.m_strInstrumentType == "WDM")
            {
                FormAndProcessRequestForNSEWDM(false);
            }
            else
            {
                FormAndProcessRequest();
            }
        }
        #endregion
    }
}
