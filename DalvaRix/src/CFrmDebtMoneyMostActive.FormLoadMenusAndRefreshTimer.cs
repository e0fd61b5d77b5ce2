/*
 * Event handlers and request builders for a window that lists most-active debt instruments for a
 * chosen exchange and instrument type. Changing either combo box resets cached names, shows the
 * matching CCIL or NSE WDM filter panels, and leads to FormAndProcessRequest or
 * FormAndProcessRequestForNSEWDM. Those methods fill m_stRequestStructure with a segment id,
 * instrument type code, message code and sometimes a pipe-delimited filter body, then hand it to
 * StartAsyncProcess. A refresh timer later repeats the request from the values saved in
 * m_stFilterCriteria. The remaining handlers manage view state (title bar, header, scroll bars,
 * floating, grid zoom, column profile) and enable context-menu items by exchange, instrument type,
 * selected row and user privileges.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using TickerPlant_UI;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
         #region form method

        /// <summary>
        /// Runs when the form loads. A normal load applies SetAttributes. A workspace-driven load
        /// keeps the restored attributes, except that a maximized window gets its default restore
        /// size and location. The workspace flag is then cleared, so later combo changes are
        /// treated as user actions.
        /// </summary>
        private void CFrmDebtMoneyMostActive_Load(System.Object sender, System.EventArgs e)
        {
            //Size of window is initilized for window title and header
            try
            {
                // Captures the current size before any attribute changes. The title toggle
                // restores this size, and the context menu refreshes it each time it opens.
                m_objWindowTitleSize = this.Size;
                //If border style is none i e full screen mode then 
                if ((this.CheckWorkSpaceLoad == false))
                {
                    // Runs only when the window is not being rebuilt from a saved workspace.
                    SetAttributes();
                }
                else
                {
                    // Restoring a maximized workspace window has no meaningful saved restore
                    // bounds here, so the defaults are copied in. Un-maximizing then returns to
                    // the default size and location.
                    if ((m_bMaximize == true))
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = this.m_objDefaultLocation;
                    }
                }
                // Cleared after the first load, so the SelectedIndexChanged handlers from here on
                // record the user's instrument type choice instead of treating it as workspace
                // restoration.
                this.CheckWorkSpaceLoad = false;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyMostActive_Load()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }

        }

        /// <summary>
        /// This event is raised when escape key is pressed & closes the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void CFrmDebtMoneyMostActive_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //if esc key pressed close the window
            try
            {
                // Escape closes the window. The zoom checks below still run for the same key
                // event, but they only match Ctrl with plus or minus.
                if ((e.KeyCode == Keys.Escape))
                {
                    this.Close();
                }
                //Increase/decrease the font size of the grid
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    // Both the numeric keypad Add key and the main-keyboard plus key, with Ctrl
                    // held, reuse the zoom-in button handler. Ctrl with either minus key does the
                    // same for zoom-out.
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive",
                                   "CFrmDebtMoneyMostActive_KeyDown()",
                                   ex.Message,
                                   (short)CErrorLog.ErrorLevel.Low);
            }
        }

        /// <summary>
        /// Stops the refresh timer when form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmDebtMoneyMostActive_FormClosed
        (System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Stopping the timer prevents a later tick from building and sending a request for a
            // window that has already closed.
            try
            {
                //Stop refresh timer on form close.
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,
                                   "CFrmDebtMoneyMostActive_FormClosed()",
                                   ex.Message,
                                   (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// When exchange is changed fills the instrument types of the selected exchange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender,
                                                                            System.EventArgs e)
        {
            // Changing the exchange invalidates any instrument choice made under the previous
            // exchange, so the cached exchange, instrument name and type strings are emptied
            // first.
            try
            {
                m_strExchangeName = "";
                m_strInstrumentName = "";
                m_strInstrumentType = "";
                // Marks the next request as coming from a selection change. The refresh tick sets
                // this flag back to false.
                m_bRefreshTimer = true;
                string strSelectedExchange = "";
                int SegmentId = 0;
                strSelectedExchange = this.m_TPComboBoxExchange.Text;
                // Maps the exchange text to the numeric segment id that FillInstrumentComboBox
                // needs to load that exchange's instrument types.
                SegmentId = CUIFunctions.GetSegmentIdForString(strSelectedExchange);
                // Evaluated against the instrument type text still in the combo at this moment,
                // which is the value from before the list is refilled below.
                if ((this.m_TPComboBoxExchange.Text == "CCIL" && this.m_TPComboBoxInstrumentType.Text == "NDSOM"))
                {
                    this.m_PanelCCILPriceYield.Visible = true;
                }
                else
                {
                    this.m_PanelCCILPriceYield.Visible = false;
                }
                // If filling the instrument type list reports -1, the handler returns before
                // recording the segment name. m_stFilterCriteria then keeps the previous exchange,
                // and the refresh tick keeps using it.
                if (-1 == this.FillInstrumentComboBox(SegmentId))
                {
                    return;
                }
                // The refresh timer reads this field, not the combo box text, to decide which
                // request to rebuild on each tick.
                m_stFilterCriteria.m_strSegmentName = strSelectedExchange;
                
                //Remember the selected instrument type
                if (this.CheckWorkSpaceLoad == false)
                {
                    // Only a user-driven change records the instrument type. During workspace
                    // restoration the saved value is left as loaded.
                    this.InstrumentType = this.m_TPComboBoxInstrumentType.Text;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// Handles a new instrument type. For CCIL types it shows the CCIL panels and either fills
        /// the instrument name list (when no name is selected yet) or sends a request. NSE WDM is
        /// then handled separately, and any other non-empty type sends a request. Finally the combo
        /// box is resized to fit the chosen text.
        /// </summary>
        private void m_TPComboBoxInstrumentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same reset as in the exchange handler: cached names are cleared and the request
                // is marked as user-driven instead of timer-driven.
                this.m_bRefreshTimer = true;
                m_strExchangeName = "";
                m_strInstrumentName = "";
                m_strInstrumentType = "";
                // Saved for the refresh tick, which compares this value with "WDM" to choose the
                // NSE WDM request path.
                m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrumentType.Text;
                // CCIL NDSOM shows the price/yield and instrument name panels, hides the REPO
                // panel and defaults the price/yield choice to price.
                if ((this.m_TPComboBoxExchange.Text == "CCIL" && this.m_TPComboBoxInstrumentType.Text == "NDSOM"))
                {
                    this.m_PanelCCILPriceYield.Visible = true;
                    this.m_PanelCCILInstName.Visible = true;
                    this.m_PanelCCILREPO.Visible = false;
                    this.m_RadioButtonByPrice.Checked = true;
                    // With an empty instrument type list there is nothing to fill or request, so
                    // the handler ends here. The NSE WDM and combo-resize steps below are skipped
                    // as well.
                    if (!(this.m_TPComboBoxInstrumentType.Items.Count > 0))
                    {
                        return;
                    }
                    // No instrument name chosen yet: the name list is filled for this type and no
                    // request is sent. Once a name exists, the else branch sends the request
                    // directly.
                    if (this.m_TPComboInstrumentName.SelectedIndex == -1)
                    {
                        if (this.m_TPComboBoxInstrumentType.SelectedIndex != -1)
                        {
                            if (-1 == this.FillInstrumentNameComboBox(this.m_TPComboBoxInstrumentType.Text))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (this.m_TPComboBookIndicator.SelectedIndex != -1)
                        {
                            // NDSOM offers a "SPREAD" entry in the book indicator list. The
                            // Contains check keeps repeated selections from adding it twice.
                            if (!this.m_TPComboBookIndicator.Items.Contains("SPREAD"))
                            {
                                this.m_TPComboBookIndicator.Items.Add("SPREAD");
                            }
                        }
                        // Sends the request with the current exchange and type.
                        // FormAndProcessRequest maps "NDSOM" to an instrument list message.
                        FormAndProcessRequest();
                    }
                }
                else if ((this.m_TPComboBoxExchange.Text == "CCIL" && this.m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR"))
                {
                    // NDSOM-OTCR uses the same panel layout as NDSOM, but below it removes
                    // "SPREAD" from the book indicator list instead of adding it.
                    this.m_PanelCCILPriceYield.Visible = true;
                    this.m_PanelCCILInstName.Visible = true;
                    this.m_PanelCCILREPO.Visible = false;
                    this.m_RadioButtonByPrice.Checked = true;
                    if (!(this.m_TPComboBoxInstrumentType.Items.Count > 0))
                    {
                        return;
                    }
                    if (this.m_TPComboInstrumentName.SelectedIndex == -1)
                    {
                        if (this.m_TPComboBoxInstrumentType.SelectedIndex != -1)
                        {
                            if (-1 == this.FillInstrumentNameComboBox(this.m_TPComboBoxInstrumentType.Text))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (this.m_TPComboBookIndicator.SelectedIndex != -1)
                        {
                            // Removes the "SPREAD" entry that an earlier NDSOM selection may have
                            // added, so it is not offered for NDSOM-OTCR.
                            if (this.m_TPComboBookIndicator.Items.Contains("SPREAD"))
                            {
                                this.m_TPComboBookIndicator.Items.Remove("SPREAD");
                            }
                        }
                        FormAndProcessRequest();
                    }
                }
                else if ((this.m_TPComboBoxExchange.Text == "CCIL" && this.m_TPComboBoxInstrumentType.Text == "CROMS"))
                {
                    // CCIL CROMS swaps in the REPO panel and hides the price/yield and instrument
                    // name panels. It follows the same fill-or-request rule on the instrument name
                    // selection.
                    this.m_PanelCCILREPO.Visible = true;
                    this.m_PanelCCILPriceYield.Visible = false;
                    this.m_PanelCCILInstName.Visible = false;
                    if (!(this.m_TPComboBoxInstrumentType.Items.Count > 0))
                    {
                        return;
                    }
                    if (this.m_TPComboInstrumentName.SelectedIndex == -1)
                    {
                        if (this.m_TPComboBoxInstrumentType.SelectedIndex != -1)
                        {
                            if (-1 == this.FillInstrumentNameComboBox(this.m_TPComboBoxInstrumentType.Text))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        this.FormAndProcessRequest();
                    }
                }
                else
                {
                    // Any non-CCIL combination hides all three CCIL-specific panels.
                    this.m_PanelCCILPriceYield.Visible = false;
                    this.m_PanelCCILInstName.Visible = false;
                    this.m_PanelCCILREPO.Visible = false;
                }

                // NSE WDM gets its own issuer/sector panel. BringToFront places it above the other
                // panels that share its area.
                if (this.m_TPComboBoxExchange.Text == "NSE" && this.m_TPComboBoxInstrumentType.Text == "WDM")
                {
                    this.m_PanelNSEWDM.Visible = true;
                    this.m_PanelNSEWDM.BringToFront();
                    // The sector list is filled before the request because
                    // FormAndProcessRequestForNSEWDM reads the sector combo's SelectedValue. A -1
                    // result stops the handler before any request is sent.
                    if (-1 == this.FillSectorComboBox())
                    {
                        return;
                    }
                    // Passing true builds the short most-active message body instead of the
                    // filtered market-watch body.
                    FormAndProcessRequestForNSEWDM(true);
                }
                else if (this.m_TPComboBoxInstrumentType.Text != "")
                {
                    // Every other non-empty type hides the WDM panel and goes through the general
                    // request builder. Types that builder does not recognise leave the instrument
                    // type at 0, and nothing is sent.
                    this.m_PanelNSEWDM.Visible = false;
                    FormAndProcessRequest();
                }

                // The combo box width follows the length of the selected name: 125 for the long
                // names listed here, 91 for "NDSOM-OTCR" and 81 for the rest, with a height of 21
                // each time.
                if (this.m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" || this.m_TPComboBoxInstrumentType.Text == "NDS CALL MONEY"
                   || this.m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS" || this.m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS"
                    || m_TPComboBoxInstrumentType.Text == "CD DEALT LEVEL" || m_TPComboBoxInstrumentType.Text == "CP DEALT LEVEL")
                {
                    this.m_TPComboBoxInstrumentType.Size = new Size(125, 21);
                }
                else if (this.m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR")
                {
                    this.m_TPComboBoxInstrumentType.Size = new Size(91, 21);
                }
                else
                {
                    this.m_TPComboBoxInstrumentType.Size = new Size(81, 21);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrumentType_SelectedIndexChanged()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }
        /// <summary>
        /// Toggles between floating and docked. FloatChildWindow does the actual move, and the flag
        /// records the mode.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            //if menuitemfloat checked then float the window
            if (this.m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before MdiParent is cleared, because detaching from
                // the MDI parent changes how Location is interpreted. Unchecking the item restores
                // this saved point.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                this.m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            //dock this window into workspace
            else
            {
                // Restores the position saved when the window was floated, then re-docks through
                // FloatChildWindow(false).
                this.Location = this.m_objDockLocation;
                this.m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        #endregion
        #region CONTEXT MENU RELATED EVENTS
        #region TITLE EVENT
        /// <summary>
        /// set titlebarheightvisibitoty in settingworkspace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {

            //If titlebar option checked set controlbox property true
            if (this.m_ToolStripMenuItemTitle.Checked == true)
            {
                // Showing the title restores the caption from Tag and shows the control box.
                // Hiding it blanks the caption and removes the control box. After either branch
                // the form is reset to m_objWindowTitleSize, so the outer size stays the same
                // whichever way the title bar is toggled.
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

            //reset the height of the form at the time windows title height changed
            this.Size = this.m_objWindowTitleSize;
        }
        #endregion
        #region HEADER EVENT
        /// <summary>
        /// set titlebarheightvisibitoty in settingworkspace
        /// IT SET PANELHEADER VISIBLE AND INVISIBLE IN THE FORM IF IT IS  CHECK OR NOT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            //If Header option checked set  panelheader property visible
            if (this.m_ToolStripMenuItemHeader.Checked == true)
            {
                // The panel visibility and the m_bIsHeaderVisible flag are always set together, so
                // the saved workspace setting matches what is on screen.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        #endregion
        #region SCROLLBARS EVENTS
        /// <summary>
        /// set scrollbar visibility of window
        /// SET THE SCROLLBAR VISIBILITY FOR DATAGRIDVIEW
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            try
            {
                // The same ScrollBars value goes to the grid and to the window's own ScrollBars
                // property.
                this.m_dgvGridView.ScrollBars = f_objScrollBar;

                //Uncheck all context menu items related to Scrollbar
                foreach (ToolStripMenuItem objToolStripCtl in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    // Unchecks every item in the scroll bar submenu first, so after the switch
                    // below exactly the item matching the new value is checked.
                    objToolStripCtl.Checked = false;
                }
                //Set window scrollbar according to option selected
                this.ScrollBars = f_objScrollBar;

                //Check corresponding context menuitem as per scrollbar type
                switch (f_objScrollBar)
                {
                    // Each of the four ScrollBars values has its own menu item. Calling, for
                    // example, SetScrollBars(ScrollBars.Vertical) leaves only the Vertical item
                    // checked.
                    case System.Windows.Forms.ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }
        #endregion
        #endregion
        #region OTHER SUB ROUTINES
        /// <summary>
        /// This event increases the grid font size to next available size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Zoom-in raises the grid font by 2 points, but only while the current rounded
                // size is at most 20. The largest size reached this way is 22.
                this.BringToFront();
                // The size is read from the grid's DefaultCellStyle font and rounded to an
                // integer. For example, a size of 8.25 becomes 8 and then 10 after the step below.
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    this.m_dgvGridView.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);//Assign new font to the grid cells
                    // The new size is also stored in the visual-settings workspace object when one
                    // exists, so the zoom level can be saved with the workspace.
                    if (!((m_objVisualSettingWorkSpace == null)))
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// This event decreases the grid font size to previous available size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Zoom-out lowers the size by 2 only when it is at least 10, so 10 becomes 8, and
                // a size of 9 or below is left unchanged.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    this.m_dgvGridView.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (!((m_objVisualSettingWorkSpace == null)))
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,
                                   "m_btnZoomOut_Click()",
                                   ex.Message,
                                   (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// CONTEXT MENU STRIP OPENING EVENT
        /// This event is fired when context menu is opening
        /// context menu items according to recent option selected are checked or enabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs just before the context menu appears. It works out which items are enabled from
            // the exchange, the instrument type, the selected grid row and the user's privileges,
            // then refreshes the saved window size.
            try
            {
                string strInstKey = "";
                // Both default to 1 and are passed by ref to CheckContaxtValueExistance, which can
                // lower them. If that call does not change them, Get Quote and Time and Sales stay
                // enabled.
                short nCount = 1;
                short nHistoricalStatus = 1;
                // Bond sensitivity is disabled up front. Only the CCIL NDSOM branch below can
                // enable it, and only when the DEBT privilege check returns 1.
                this.m_ToolStripMenuItemBondSensitivity.Enabled = false;
                // CCIL TREPS and NDSOM-OTCR disable all four row actions. Other CCIL types decide
                // from the selected row.
                if ((this.m_TPComboBoxExchange.Text == "CCIL"))
                {
                    if (this.m_TPComboBoxInstrumentType.Text == "TREPS")
                    {
                        this.m_ToolStripMenuItemGetQuote.Enabled = false;
                        this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        this.m_ToolStripMenuItemChart.Enabled = false;

                    }
                    else if (this.m_TPComboBoxInstrumentType.Text == "NDSOM-OTCR")
                    {
                        this.m_ToolStripMenuItemGetQuote.Enabled = false;
                        this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        this.m_ToolStripMenuItemChart.Enabled = false;
                    }
                    else
                    {

                        if (this.m_TPComboBoxInstrumentType.Text == "NDSOM")
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.FeatureName.DEBT,
                                                                      CUIFunctions.DebtActions.SHOW_BOND_SENSITIVITY))
                            {
                                this.m_ToolStripMenuItemBondSensitivity.Enabled = true;
                            }
                            else
                                this.m_ToolStripMenuItemBondSensitivity.Enabled = false;
                        }
                        // With an empty grid every row action is disabled. Otherwise the row of
                        // the first selected cell supplies the instrument key.
                        if (m_dgvGridView.RowCount != 0)
                        {
                            int rowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                            // The key is read only when a "Key" column exists. Without one it
                            // stays empty and is still passed to the existence check.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                strInstKey = this.m_dgvGridView.Rows[rowIndex].Cells["Key"].Value.ToString();
                            }

                            // Fills nCount and nHistoricalStatus for this key. A count of 1
                            // enables Get Quote, and a historical status of 1 enables Time and
                            // Sales.
                            CheckContaxtValueExistance(strInstKey, ref nCount, ref nHistoricalStatus);
                            if (nCount == 1)
                            {
                                this.m_ToolStripMenuItemGetQuote.Enabled = true;
                            }
                            else
                            {
                                this.m_ToolStripMenuItemGetQuote.Enabled = false;
                            }
                            //check historical status and enable the menu accordingly
                            if (nHistoricalStatus == 1)
                            {
                                this.m_ToolStripMenuItemTimeAndSales.Enabled = true;
                            }
                            else
                            {
                                this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                            }
                            // For CCIL rows, export to market watch and chart are enabled whenever
                            // a row exists, whatever the two checks above returned.
                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                            this.m_ToolStripMenuItemChart.Enabled = true;
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                            this.m_ToolStripMenuItemChart.Enabled = false;
                            this.m_ToolStripMenuItemGetQuote.Enabled = false;
                            this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        }
                    }
                }
                else if ((this.m_TPComboBoxExchange.Text == "NSE" && this.m_TPComboBoxInstrumentType.Text == "WDM"))
                {
                    // NSE WDM enables market watch export, chart and Get Quote, but never Time and
                    // Sales, and it needs no selected row.
                    this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                    this.m_ToolStripMenuItemChart.Enabled = true;
                    this.m_ToolStripMenuItemGetQuote.Enabled = true;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }
                else if ((this.m_TPComboBoxExchange.Text == "FIMMDA" && (this.m_TPComboBoxInstrumentType.Text == "CD DEALT LEVEL" || this.m_TPComboBoxInstrumentType.Text == "CP DEALT LEVEL")))
                {
                    // FIMMDA CD and CP dealt levels follow the same rule as NSE WDM.
                    this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                    this.m_ToolStripMenuItemChart.Enabled = true;
                    this.m_ToolStripMenuItemGetQuote.Enabled = true;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }                
                else
                {
                    // Every other exchange and type combination disables all four row actions.
                    this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                    this.m_ToolStripMenuItemChart.Enabled = false;
                    this.m_ToolStripMenuItemGetQuote.Enabled = false;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }
                // Excel export needs the privilege (a result of 0 disables it), at least one row,
                // more than three columns, and the global ExportToExcel setting to be true.
                if (CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.FeatureName.DEBT, CUIFunctions.DebtActions.EXPORT_TO_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 3)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if ((CUIFunctions.ExportToExcel))
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }

                    }
                }
                // Refreshes the size the title-bar toggle restores to, so a window resized by the
                // user keeps that size when the title is shown or hidden.
                this.m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }
        #endregion
        #region COLUMN RELATED CONTROL EVENTS
        /// <summary>
        /// Save column profile when new column displayindex is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                // A fresh column profile is built from the grid after each reorder and replaces
                // the stored one. This keeps m_objColumnInfo in the grid's current display order.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile((DataGridView)this.m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }

        #endregion
        #region mOUSE UPDATED EVENTS
        /// <summary>
        /// Bring the active window to front
        /// </summary>
        /// <param name="sender"></param><param name="e"></param>
        private void m_PanelHeader_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking the header panel or the grid raises this window above other child windows
            // in the workspace.
            this.BringToFront();
        }

        /// <summary>
        /// Bring the active window to front
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion
        #region SCROLLBAR RELATED EVENTS
        /// <summary>
        /// call setscrollbars() method for setting no scrollbar visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            // Each scroll bar menu item passes its own ScrollBars value to SetScrollBars, which
            // updates the grid, the window and the menu checks together.
            SetScrollBars(System.Windows.Forms.ScrollBars.None);
        }

        /// <summary>
        /// call setscrollbars() method for setting horizontal scrollbar visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
        }

        /// <summary>
        /// call setscrollbars() method for setting vertical scrollbar visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        }

        /// <summary>
        /// call setscrollbars() method for setting horizontal and vertical scrollbars visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Both);
        }
        #endregion
        /// <summary>
        /// Save new column width in columninfo object, whenever width is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            // The attribute array is indexed by DisplayIndex, matching the display-order profile
            // rebuilt whenever columns are reordered. Only the width of the resized column's entry
            // is updated.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Forms the request for the selected exchange and instrument type and processes it
        /// </summary>
        ///
        public void FormAndProcessRequest()
        {
            try
            {
                // Cleared so the async stage knows this request is not the NSE WDM variant.
                // FormAndProcessRequestForNSEWDM sets it to true.
                m_bIsNSEWDMRequest = false;
                string strSelectedExchange = "";                
                int SegmentId = 0;
                //get the exchange and send proper segment name in request
                int InstrumentType = 0;
                strSelectedExchange = m_TPComboBoxExchange.Text;
                //specifying the segment id
                if (strSelectedExchange != "")
                {
                    // An empty exchange leaves SegmentId at 0, which later blocks sending.
                    SegmentId = CUIFunctions.GetSegmentIdForString(strSelectedExchange);
                }
                string strInstrumentTypeName = "";
                strInstrumentTypeName = m_TPComboBoxInstrumentType.Text.ToString();
                //Assign required symbol to the request structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // A new request structure replaces the previous one even if nothing ends up being
                // sent. User id and key are left null in both request builders.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Each recognised type name sets a numeric instrument type code and a message
                // code. NDSOM and NDSOM-OTCR use the instrument list message, most others the
                // instrument type message, and FIMMDA CD and CP the FIMMDA debt symbol master
                // message.
                if (strInstrumentTypeName == "NDSOM")
                {
                    InstrumentType = 1;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_LIST);
                }
                else if(strInstrumentTypeName == "NDSOM-OTCR")
                {
                    InstrumentType = 9;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_LIST);
                }
                else if (strInstrumentTypeName == "NDS CALL MONEY")
                {
                    InstrumentType = 2;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "TREPS")
                {
                    InstrumentType = 3;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "REPO")
                {
                    InstrumentType = 4;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "CALL")
                {
                    InstrumentType = 5;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "CORPORATE BONDS" && m_TPComboBoxExchange.SelectedItem == "FIMMDA")
                {
                    // "CORPORATE BONDS" gets a different instrument type code depending on the
                    // selected exchange item: FIMMDA 1, NSE 5, BSE 3.
                    InstrumentType = 1;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "CORPORATE BONDS" && m_TPComboBoxExchange.SelectedItem == "NSE")
                {
                    InstrumentType = 5;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "CORPORATE BONDS" && m_TPComboBoxExchange.SelectedItem == "BSE")
                {
                    InstrumentType = 3;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                    // The filter body has the form "|tag=value|": the MESSAGE_TYPE tag number,
                    // "=", the most-active message type value and a closing pipe. It is sent as
                    // ASCII bytes.
                    string f_strMessageBody = '|'.ToString() + Convert.ToInt32(CMessages.MESSAGE_TYPE) + "=" + Convert.ToInt16(CMessages.ENUM_MSG_TYPE.TYPE_DEBT_MOST_ACTIVE) + '|'.ToString();
                    //Converting string format to byte[]
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strMessageBody);
                }                
                else if (strInstrumentTypeName == "CROMS")
                {
                    InstrumentType = 8;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                }
                else if (strInstrumentTypeName == "CD DEALT LEVEL" && m_TPComboBoxExchange.SelectedItem == "FIMMDA")
                {
                    InstrumentType = 2;
                    // CD and CP dealt levels share instrument type 2 and message code. They differ
                    // only in the message type value (TYPE_CD or TYPE_CP) placed in the filter
                    // body.
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_DEBT_SYMBOL_MASTER);
                    string f_strMessageBody = '|'.ToString() + Convert.ToInt32(CMessages.MESSAGE_TYPE) + "=" + Convert.ToInt16(CMessages.ENUM_MSG_TYPE.TYPE_CD) + '|'.ToString();
                    //Converting string format to byte[]
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strMessageBody);
                }
                else if (strInstrumentTypeName == "CP DEALT LEVEL" && m_TPComboBoxExchange.SelectedItem == "FIMMDA")
                {
                    InstrumentType = 2;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMMDA_DEBT_SYMBOL_MASTER);
                    string f_strMessageBody = '|'.ToString() + Convert.ToInt32(CMessages.MESSAGE_TYPE) + "=" + Convert.ToInt16(CMessages.ENUM_MSG_TYPE.TYPE_CP) + '|'.ToString();
                    //Converting string format to byte[]
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strMessageBody);
                }
                //send the request if segment id and instrument type are gt 0
                if (SegmentId > 0 && InstrumentType >0)
                {
                    // A request goes out only when both ids are positive. For example, a type not
                    // matched above, such as "WDM", leaves InstrumentType at 0, and nothing is
                    // sent.
                    m_stRequestStructure.l_nSegmentId = SegmentId;
                    m_stRequestStructure.l_nInstrumentType = InstrumentType;
                    // ProcessWebRequest empties the current data set and last update time before
                    // starting the async fetch.
                    ProcessWebRequest(this, m_stRequestStructure);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }

        }
        /// <summary>
        /// Builds and sends the NSE WDM request. True sends only the most-active message type.
        /// False sends a market-watch request carrying issuer name, issuer type and sector filters.
        /// </summary>
        private void FormAndProcessRequestForNSEWDM(Boolean f_bIsFilter)
        {
            try
            {
                // Panel visibility is updated before the request is built.
                CheckVisibility();
                string strSelectedExchange = "";                
                int SegmentId = 0;
                //get the exchange and send proper segment name in request
                int InstrumentType = 0;
                strSelectedExchange = this.m_TPComboBoxExchange.Text;
                DataSet objDataset = new DataSet();
                //specifying the segment id
                if (strSelectedExchange != "")
                {
                    SegmentId = CUIFunctions.GetSegmentIdForString(strSelectedExchange);
                }
                string strInstrumentTypeName = "";
                strInstrumentTypeName = m_TPComboBoxInstrumentType.Text.ToString();
                //Assign required symbol to the request structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // "-1" is the value sent for a filter with no specific choice. It stays when a
                // combo shows "ALL" or, for the sector, when no value is selected.
                string strIssuerName = "-1";
                string strIssuerType = "-1";
                string strCompanyCode = "-1";
                if (m_TPComboBoxIssuerName.Text != "ALL")
                {
                    strIssuerName = m_TPComboBoxIssuerName.Text;
                }
                if (m_TPComboBoxIssuerType.Text != "ALL")
                {
                    strIssuerType = m_TPComboBoxIssuerType.Text;
                }
                if (m_TPSectorComboBox.SelectedValue != null)
                {
                    strCompanyCode = m_TPSectorComboBox.SelectedValue.ToString();
                }

                // The request is filled in only for NSE with WDM. Any other combination leaves
                // InstrumentType at 0, so the send check below skips it.
                if (strInstrumentTypeName == "WDM" && this.m_TPComboBoxExchange.Text == "NSE")
                {
                    InstrumentType = 4;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.INSTRUMENT_TYPE);
                    string f_strMessageBody = "";
                    //Filling message body with message type as NSE market watch
                    if (f_bIsFilter == true)
                    {
                        // Short form: only the MESSAGE_TYPE tag with the most-active message type,
                        // between pipes.
                        f_strMessageBody = '|'.ToString() + Convert.ToInt32(CMessages.MESSAGE_TYPE) + "=" + Convert.ToInt16(CMessages.ENUM_MSG_TYPE.TYPE_DEBT_MOST_ACTIVE) + '|'.ToString();
                        //Converting string format to byte[]
                        m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strMessageBody);
                    }
                    else
                    {
                        // Long form: the market-watch message type, then three tag=value pairs,
                        // each closed by a pipe. The issuer name goes under the company-code tag,
                        // the issuer type under the issuer-type tag, and the sector value under
                        // the GSEC-code tag.
                        f_strMessageBody = '|'.ToString() + Convert.ToInt32(CMessages.MESSAGE_TYPE) + "=" + ((short)CMessages.ENUM_MSG_TYPE.TYPE_DEBT_MARKET_WATCH) + '|'.ToString()
                                      + (int)CMessages.TAG_NAME.TAG_COMPANY_CODE + "=" + strIssuerName + '|'.ToString()
                                      + (int)CMessages.TAG_NAME.TAG_ISSUER_TYPE + "=" + strIssuerType + '|'.ToString()
                                      + (int)CMessages.TAG_NAME.TAG_GSEC_CODE_ID + "=" + strCompanyCode + '|'.ToString();
                        //Converting string format to byte[]
                        m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(f_strMessageBody);
                    }
                }
                // Stored on the form so the async stage can tell which of the two body forms was
                // requested.
                m_bIsFilter = f_bIsFilter;
                //send the request if segment id and instrument type are gt 0
                if (SegmentId > 0 && InstrumentType >0)
                {
                    m_stRequestStructure.l_nSegmentId = SegmentId;
                    m_stRequestStructure.l_nInstrumentType = InstrumentType;
                    m_bIsNSEWDMRequest = true;
                    // Unlike FormAndProcessRequest, this path calls StartAsyncProcess directly, so
                    // the data set and last update time are not cleared before the fetch.
                    StartAsyncProcess();
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequestForNSEWDM()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// This method clears the last update time and the data set
        /// and starts the asynchronous request processing
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        /// <remarks></remarks>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {

                // The last update time is reset and the shared data set emptied before the new
                // fetch starts, so the grid's data is not mixed with the previous request's rows.
                m_strLastUpdateTime = "";
                // Locking m_objDataSet serializes the Clear with any other code that locks the
                // same object while filling or reading it.
                lock (m_objDataSet)
                {
                    m_objDataSet.Clear();
                }

                //Start GetSnapshot on a new thread
                StartAsyncProcess();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }
        #region refresh timer
        /// <summary>
        /// Attaches the tick handler and sets the refresh interval
        /// </summary>
        /// <remarks></remarks>
        private void StartRefreshTimer()
        {
            try
            {
                ///Set Refresh time
                this.m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // 90000 milliseconds gives a 90-second interval. This method only attaches the
                // handler and sets the interval; it does not call Start.
                this.m_objRefreshTimer.Interval = System.Convert.ToInt32(90000);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, (short)CErrorLog.ErrorLevel.High);
            }
        }

        /// <summary>
        /// This event is fired after every 90sec
        /// it calls FormAndProcessRequest() or FormAndProcessRequestForNSEWDM() method to serve request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            // Marks this request as timer-driven, the opposite of the selection-change handlers,
            // which set the flag to true.
            m_bRefreshTimer = false;
            // Stopped before the request is rebuilt, so no further tick fires until Start is
            // called again.
            m_objRefreshTimer.Stop();
            // The choice uses the segment and type saved in m_stFilterCriteria, not the live combo
            // text.
            if ((m_stFilterCriteria.m_strSegmentName == "NSE" && m_stFilterCriteria.m_strInstrumentType == "WDM"))
            {
                // Timer refreshes of NSE WDM pass false, so they send the filtered market-watch
                // body with the current issuer and sector choices, while a selection change sends
                // the short most-active body.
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
