/*
 * Manages the FEDAI report form's layout and user-entry state. SetAttributes loads or accepts six
 * grid column profiles, applies visual settings, fills the exchange combo and starts the refresh
 * timer, then copies the five splitter distances into m_stFilterCriteria. The splitter Moving and
 * Moved handlers keep those distances current. When the form comes from a workspace, each Moved
 * handler applies its saved distance once and then unhooks itself. The collapse buttons and
 * VisibleChanged handlers store the left and right panel visibility in the same structure, and the
 * column handlers keep the stored profiles in step with the grids. The date button opens a
 * calendar, checks the picked date against the current time and then calls FormAndProcessRequest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        /// <summary>
        /// Sets up the form in a fixed order. All steps share one try block, so an exception is
        /// logged and every later step is skipped, including the splitter snapshot at the end.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // The print handler places this title in front of the selected exchange name.
                this.Tag = "FOREX - FEDAI Report";
                // Cleared so that the first main SplitterMoved event after setup can apply a saved
                // workspace distance.
                m_bSetMainSplitDistance = false;
                CUIFunctions.GetUserId(ref m_strUserId);
                m_strColumSettingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\" + "UISettings.xml";
                // If all six profiles are null, nothing was supplied in advance, so each profile
                // is created and read from saved settings. If even one profile is non-null, the
                // form is treated as restored from a workspace and no profile is read.
                if ((null == m_objColumnInfoAvgATMVol) && (null == m_objColumnInfoCalculateUSD) && (null == m_objColumnInfoFEDAIFixingRate) && (null == m_objColumnInfoIndicativeRate) && (null == m_objColumnInfoMidATMVol) && (null == m_objColumnInfoVarRate))
                {
                    m_objColumnInfoAvgATMVol = new CUIColumnInfo();
                    m_objColumnInfoCalculateUSD = new CUIColumnInfo();
                    m_objColumnInfoFEDAIFixingRate = new CUIColumnInfo();
                    m_objColumnInfoIndicativeRate = new CUIColumnInfo();
                    m_objColumnInfoMidATMVol = new CUIColumnInfo();
                    m_objColumnInfoVarRate = new CUIColumnInfo();

                    // These keys must match the ones passed to UpdateColumnProfileInGridView
                    // below. The VarRate profile uses the key "VarRateRate" in both places.
                    ReadFEDAIUISettings("AvgATMVol", ref m_objColumnInfoAvgATMVol);
                    ReadFEDAIUISettings("CalculateUSD", ref m_objColumnInfoCalculateUSD);
                    ReadFEDAIUISettings("FEDAIFixingRate", ref m_objColumnInfoFEDAIFixingRate);
                    ReadFEDAIUISettings("IndicativeRate", ref m_objColumnInfoIndicativeRate);
                    ReadFEDAIUISettings("MidATMVol", ref m_objColumnInfoMidATMVol);
                    ReadFEDAIUISettings("VarRateRate", ref m_objColumnInfoVarRate);
                }
                else
                {
                    // These flags make the splitter Moved handlers apply saved distances and make
                    // the code below send an initial request.
                    m_bIsComingFromWorkSpace = true;
                    m_bIsSpliiterFromWorkSpace = true;
                }

                // Applies each profile to its grid, whether it was just read or came from the
                // workspace.
                UpdateColumnProfileInGridView("AvgATMVol", m_objColumnInfoAvgATMVol);
                UpdateColumnProfileInGridView("CalculateUSD", m_objColumnInfoCalculateUSD);
                UpdateColumnProfileInGridView("FEDAIFixingRate", m_objColumnInfoFEDAIFixingRate);
                UpdateColumnProfileInGridView("IndicativeRate", m_objColumnInfoIndicativeRate);
                UpdateColumnProfileInGridView("MidATMVol", m_objColumnInfoMidATMVol);
                UpdateColumnProfileInGridView("VarRateRate", m_objColumnInfoVarRate);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // The timer starts before the exchange check, so it runs even when
                // FillExchangeComboBox returns -1 below.
                StartRefreshTimer();
                m_ToolStripMenuItemHeader.Checked = IsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // If workspace visual settings exist, the workspace copy is applied as it is.
                // Otherwise settings are read under the form's Name and kept as the workspace
                // copy, which m_TxtBoxLabel_LostFocus later uses to restore the label colours.
                if (VisualSettings != null)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // -1 means no exchange could be listed. Returning here skips the initial request,
                // the label restore and the splitter snapshot.
                if (FillExchangeComboBox() == -1)
                {
                    return;
                }
                // Only a form restored from a workspace requests data at once, with m_bIsGetLUT
                // cleared first. The flag is then reset so later code treats the form normally.
                if (m_bIsComingFromWorkSpace == true)
                {
                    m_bIsGetLUT = false;
                    FormAndProcessRequest();
                }
                m_bIsComingFromWorkSpace = false;
                SetScrollBars(ScrollBars);

                // m_TxtBoxLabel_TextChanged keeps m_strLabel up to date, so this line restores the
                // last heading typed.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Records the current splitter positions so m_stFilterCriteria holds real
                // distances even if the user never drags a splitter. The Moving and Moved handlers
                // update them afterwards.
                m_stFilterCriteria.m_nSplitterTopSpliterDistance = m_SplitContainerTopGrids.SplitterDistance;
                m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = m_SplitContainerMiddleGrids.SplitterDistance;
                m_stFilterCriteria.m_nSplitterLeftSplitterDistance = m_SplitContainerLeftRates.SplitterDistance;
                m_stFilterCriteria.m_nSplitterRightSplitterDistance = m_SplitContainerRightRates.SplitterDistance;
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerGrids.SplitterDistance;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Lists the exchange the user may use and picks the first selection. Returns -1 when the
        /// combo is left empty and 0 in every other case, including after a logged exception.
        /// </summary>
        private short FillExchangeComboBox()
        {
            const string L_METHOD = "FillExchangeComboBox()";

            try
            {
                m_TPComboBoxExchange.Items.Clear();
                // Stays -1 unless the listed entry equals the preferred exchange. It only marks a
                // match and is never used as a combo index.
                short inIndexOfPreferredExchange = -1;
                string strExchangeString = "";

                // The entry is added only when the privilege check returns exactly 1. Any other
                // result leaves the combo empty and leads to the -1 return.
                if (CUIFunctions.IsExchangePrivilegeAllowed(33) == 1)
                {
                    strExchangeString = CCommonFunctions.GetStringForSegment(33);
                    m_TPComboBoxExchange.Items.Add(strExchangeString);
                    if (strExchangeString.CompareTo(m_strPreferredExchange) == 0)
                    {
                        inIndexOfPreferredExchange = 33;
                    }
                }

                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }

                // If any Exchange name is set through Work Space then set it on m_TPComboBoxExchange;

                if (ExchangeName != "" && ExchangeName != null)
                {
                    // A non-empty exchange name from the workspace takes priority over the
                    // preferred exchange.
                    m_TPComboBoxExchange.Text = ExchangeName;
                }

                else if (inIndexOfPreferredExchange == (Int16)(-1))
                {
                    // The preferred exchange did not match the listed entry, so the first entry is
                    // selected.
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    // This branch runs only after a match. An empty preferred name that matched an
                    // empty entry therefore still selects the first entry.
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange != null)
                {
                    // The preferred name matched the listed entry, so it is selected by its text.
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, objException.Message, 3);
            }
            return 0;
        }


        /// <summary>
        /// Selects the placeholder heading so that the first key pressed replaces it, and shows
        /// menu colours until focus leaves. This check trims the text before comparing; the KeyDown
        /// check does not.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            const string L_METHOD = "m_TxtBoxLabel_MouseDown()";
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == ("ENTER HEADING HERE").ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            const string L_METHOD = "m_TxtBoxLabel_KeyDown()";
            try
            {
                // Enter moves focus to the body panel. This ends editing and lets
                // m_TxtBoxLabel_LostFocus restore the label colours.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // Any other key clears the placeholder, but only when the text is exactly the
                    // upper-case heading with no surrounding spaces.
                    if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE").ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with the box so that SetAttributes can put the heading back
            // when the form is set up again.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            const string L_METHOD = "m_TxtBoxLabel_LostFocus()";
            try
            {
                // Restores the label colours from the workspace visual settings that SetAttributes
                // fills in.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Forces a repaint before Print so the printed output matches what is shown on screen.
            this.Refresh();
            string f_strReportTitle = this.Tag + " >> " + m_TPComboBoxExchange.Text;
            Print();
        }

        /// <summary>
        /// Returns whole seconds since 1980-01-01 00:00:00. DateTime ticks are 100 ns, so dividing
        /// by 10,000,000 gives seconds. For example, 1980-01-02 00:00:30 gives 86,430. Any date
        /// before 1980 returns -1. Values beyond int range, about 68 years after 1980, make
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            DateTime dt1980 = new DateTime(1980, 1, 1, 0, 0, 0);
            long f_lTicks = 0;

            // Only the date parts are compared, so any time on 1980-01-01 is accepted and gives a
            // small non-negative result.
            if (f_dtDateTime.Date < dt1980.Date)
            {
                return -1;
            }
            else
                f_lTicks = (f_dtDateTime.Date.Ticks + f_dtDateTime.TimeOfDay.Ticks - dt1980.Ticks) / 10000000;

            return Convert.ToInt32(f_lTicks);
        }

        /// <summary>
        /// Shows the calendar. After it closes, loads the report for the picked date or falls back
        /// to the last traded date. Text that is not a valid date makes Convert.ToDateTime throw;
        /// the exception is caught and logged.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the calendar opens. It is set again only when a picked date is
                // accepted below.
                m_strSelectedDate = "";
                // If the box already holds a date, a new calendar opened on that date replaces any
                // existing one, and the old calendar is disposed first.
                if (m_TPTextBoxSelectedDate.Text != "")
                {
                    CFrmCalender f_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxSelectedDate.Text));
                    if (m_objFrmCalenderSelectedDate != null)
                    {
                        m_objFrmCalenderSelectedDate.Dispose();
                    }
                    m_objFrmCalenderSelectedDate = f_objFrmCalender;
                }
                // If no calendar exists yet, one is created on the last traded date, or with the
                // default constructor when that date is empty.
                if (m_objFrmCalenderSelectedDate != null)
                {
                    m_objFrmCalenderSelectedDate.Focus();
                    m_objFrmCalenderSelectedDate.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderSelectedDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderSelectedDate.TopMost = true;
                    m_objFrmCalenderSelectedDate.ShowDialog();
                }
                else
                {
                    if (m_strLastTradedDate != "")
                    {
                        m_objFrmCalenderSelectedDate = new CFrmCalender(Convert.ToDateTime(m_strLastTradedDate));
                    }
                    else m_objFrmCalenderSelectedDate = new CFrmCalender();
                    m_objFrmCalenderSelectedDate.Focus();
                    m_objFrmCalenderSelectedDate.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderSelectedDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderSelectedDate.TopMost = true;
                    m_objFrmCalenderSelectedDate.ShowDialog();
                }
                // The result in CUIFunctions.CalenderDate is used only when both static frmUIBase
                // flags are true. Otherwise the box reverts to the last traded date.
                if (frmUIBase.m_bCalenderDate == true && frmUIBase.m_bCalenderDateFrom == true)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedDate = CUIFunctions.CalenderDate;
                        int days = 0;
                        m_TPTextBoxSelectedDate.Text = m_strSelectedDate;
                        DateTime f_dFromDate = Convert.ToDateTime(m_TPTextBoxSelectedDate.Text);
                        DateTime f_dtCurrentDate = System.DateTime.Now;
                        // The picked date is checked against the current time. An invalid pick
                        // puts the last traded date back in the box, but data is still requested.
                        if (ValidateDate(f_dFromDate, f_dtCurrentDate, ref days) == 0)
                        {
                            FormAndProcessRequest();
                        }
                        else
                        {
                            m_TPTextBoxSelectedDate.Text = m_strLastTradedDate;
                            FormAndProcessRequest();
                        }
                    }
                    else
                    {
                        // A null calendar date reverts the box without sending a request.
                        m_TPTextBoxSelectedDate.Text = m_strLastTradedDate;
                    }
                }
                else
                {
                    m_TPTextBoxSelectedDate.Text = m_strLastTradedDate;
                    // If no pick was accepted, data is requested only when a last traded date is
                    // known.
                    if (m_strLastTradedDate != "")
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Returns 0 when the from date is later than neither the to date nor the current time.
        /// Returns -1 otherwise, or on any exception. Both checks compare the seconds values from
        /// ConvertDateTimeToMsgTimeStamp.
        /// </summary>
        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            try
            {
                int f_nFromDate = ConvertDateTimeToMsgTimeStamp(f_dtFromDate);
                int f_nToDate = ConvertDateTimeToMsgTimeStamp(f_dtToDate);
                int f_nDateTime = 0;
                // The current time is converted to a string and back, which drops fractions of a
                // second before the conversion to seconds.
                string f_strDateTime = Convert.ToString(System.DateTime.Now);
                if (f_strDateTime != "")
                {
                    f_nDateTime = ConvertDateTimeToMsgTimeStamp(Convert.ToDateTime(f_strDateTime));
                }
                // A later from date shows a warning and resets m_DTPSelectDate to the last traded
                // date. For example, tomorrow at 00:00 against now gives from > to, so the result
                // is -1.
                if (f_nFromDate > f_nToDate)
                {
                    CTopMostMessageBox.Show("Selected Date Cannot Be Greater Than Current Date", "FOREX - FEDAI Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_DTPSelectDate.Value = Convert.ToDateTime(m_strLastTradedDate);
                    return -1;
                }
                // A second check against the current time. Unlike the first check, it returns -1
                // without showing a message.
                if (f_nFromDate > f_nDateTime)
                {
                    return -1;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", f_objException.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Toggles the left rates panel and records the collapsed state in m_stFilterCriteria. The
        /// VisibleChanged handler subscribed afterwards keeps that flag matched to the panel's
        /// visibility.
        /// </summary>
        private void m_BtnCollapseSignFixingIndicativeRate_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_PanelFEDAIFixingInicativeRates.Visible)
                {
                    m_PanelFEDAIFixingInicativeRates.Visible = false;
                    m_stFilterCriteria.m_bIsLeftCollapsed = true;
                }
                else if (!m_PanelFEDAIFixingInicativeRates.Visible)
                {
                    m_PanelFEDAIFixingInicativeRates.Visible = true;
                    m_stFilterCriteria.m_bIsLeftCollapsed = false;
                }

                m_PanelFEDAIFixingInicativeRates.VisibleChanged += new EventHandler(m_PanelFEDAIFixingInicativeRates_VisibleChanged);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnCollapseSignFixingIndicativeRate_Click()", f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Sets m_bIsLeftCollapsed from Visible. Control.Visible is also false while any parent is
        /// hidden, so the flag follows that case as well.
        /// </summary>
        private void m_PanelFEDAIFixingInicativeRates_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_PanelFEDAIFixingInicativeRates.Visible)
                {
                    m_stFilterCriteria.m_bIsLeftCollapsed = true;
                }
                else
                {
                    m_stFilterCriteria.m_bIsLeftCollapsed = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelFEDAIFixingInicativeRates_VisibleChanged()", f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Works the same way as the left collapse button, for the right panel and
        /// m_bIsRightCollapsed.
        /// </summary>
        private void m_BtnCollapseSignVarRatesCalcUSD_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_PanelVarRatesCalcUSD.Visible)
                {
                    m_PanelVarRatesCalcUSD.Visible = false;
                    m_stFilterCriteria.m_bIsRightCollapsed = true;
                }
                else if (!m_PanelVarRatesCalcUSD.Visible)
                {
                    m_PanelVarRatesCalcUSD.Visible = true;
                    m_stFilterCriteria.m_bIsRightCollapsed = false;
                }

                m_PanelVarRatesCalcUSD.VisibleChanged += new EventHandler(m_PanelVarRatesCalcUSD_VisibleChanged);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnCollapseSignVarRatesCalcUSD_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Copies the right panel's visibility into m_bIsRightCollapsed, with the same
        /// parent-visibility rule as the left handler.
        /// </summary>
        private void m_PanelVarRatesCalcUSD_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_PanelVarRatesCalcUSD.Visible)
                {
                    m_stFilterCriteria.m_bIsRightCollapsed = true;
                }
                else
                {
                    m_stFilterCriteria.m_bIsRightCollapsed = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelVarRatesCalcUSD_VisibleChanged()", f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Records SplitX on every move, then restores a saved workspace distance once. For
        /// example, a MainSplitterDistance of 300 on an 800-wide form is applied, while 0 or 900 is
        /// ignored.
        /// </summary>
        private void m_SplitContainerGrids_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitX;
                if (m_bSetMainSplitDistance == true)
                {
                    // After the saved distance is applied, the Moved event raised by that
                    // assignment reaches this branch and unhooks the handler. A new delegate
                    // removes it because delegates for the same instance method compare equal.
                    // From then on only the Moving handler updates the criteria.
                    m_SplitContainerGrids.SplitterMoved -= new SplitterEventHandler(m_SplitContainerGrids_SplitterMoved);
                }
                else if (m_bIsSpliiterFromWorkSpace == true)
                {
                    // 0 means no distance was saved. A value not below the form width is skipped.
                    // The flag is set before the assignment so that the Moved event it raises
                    // takes the unhook branch.
                    if (MainSplitterDistance != 0 && MainSplitterDistance < this.Width)
                    {
                        m_bSetMainSplitDistance = true;
                        m_SplitContainerGrids.SplitterDistance = MainSplitterDistance;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerGrids_SplitterMoved()", f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Same one-time restore as the main splitter, but this splitter moves vertically, so it
        /// uses SplitY and checks against the form height.
        /// </summary>
        private void m_SplitContainerLeftRates_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterLeftSplitterDistance = e.SplitY;
                if (m_bSetLeftSplitDistance == true)
                {
                    m_SplitContainerLeftRates.SplitterMoved -= new SplitterEventHandler(m_SplitContainerLeftRates_SplitterMoved);
                }
                else if (m_bIsSpliiterFromWorkSpace == true)
                {
                    if (LeftSplitterDistance != 0 && LeftSplitterDistance < this.Height)
                    {
                        m_bSetLeftSplitDistance = true;
                        m_SplitContainerLeftRates.SplitterDistance = LeftSplitterDistance;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerLeftRates_SplitterMoved()", f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Same one-time restore for the right rates splitter, using SplitY and the form height.
        /// </summary>
        private void m_SplitContainerRightRates_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterRightSplitterDistance = e.SplitY;
                if (m_bSetRightSplitDistance == true)
                {
                    m_SplitContainerRightRates.SplitterMoved -= new SplitterEventHandler(m_SplitContainerRightRates_SplitterMoved);
                }
                else
                    if (m_bIsSpliiterFromWorkSpace == true)
                    {
                        if (RightSplitterDistance != 0 && RightSplitterDistance < this.Height)
                        {
                            m_bSetRightSplitDistance = true;
                            m_SplitContainerRightRates.SplitterDistance = RightSplitterDistance;
                        }
                    }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerRightRates_SplitterMoved()", f_objException.Message, 3);
            }
        }
        #region CellPainting
        /// <summary>
        /// Raised for each cell being painted. For data rows (the header row has index -1), colours
        /// the first cell of every row BurlyWood and clears the selection, so no selection
        /// highlight stays visible. An empty grid is left unchanged.
        /// </summary>
        private void m_dgvGridViewFEDAIFixingRate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewFEDAIFixingRate.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewFEDAIFixingRate.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewFEDAIFixingRate.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewFEDAIFixingRate.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewFEDAIFixingRate_CellPainting()", f_objException.Message, 3);
            }

        }

        /// <summary>
        /// Same recolouring and selection clearing as the FEDAI fixing-rate grid, applied to the
        /// indicative-rate grid.
        /// </summary>
        private void m_dgvGridViewIndicativeRate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewIndicativeRate.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewIndicativeRate.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewIndicativeRate.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewIndicativeRate.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewIndicativeRate_CellPainting()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Same recolouring and selection clearing as the FEDAI fixing-rate grid, applied to the
        /// VarRateRate grid.
        /// </summary>
        private void m_dgvGridViewVarRateRate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewVarRateRate.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewVarRateRate.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewVarRateRate.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewVarRateRate.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVarRateRate_CellPainting()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Same recolouring and selection clearing as the FEDAI fixing-rate grid, applied to the
        /// calculate-USD grid.
        /// </summary>
        private void m_dgvGridViewCalculateUSD_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewCalculateUSD.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewCalculateUSD.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewCalculateUSD.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewCalculateUSD.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewCalculateUSD_CellPainting()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Same recolouring and selection clearing as the FEDAI fixing-rate grid, applied to the
        /// mid ATM volatility grid.
        /// </summary>
        private void m_dgvGridViewMidATMVol_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewMidATMVol.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewMidATMVol.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewMidATMVol.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewMidATMVol.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewMidATMVol_CellPainting()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Same recolouring and selection clearing as the FEDAI fixing-rate grid, applied to the
        /// average ATM volatility grid.
        /// </summary>
        private void m_dgvGridViewAvgATMVol_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && m_dgvGridViewAvgATMVol.Rows.Count > 0)
                {
                    for (int rowCount = 0; rowCount < m_dgvGridViewAvgATMVol.Rows.Count; rowCount++)
                    {
                        m_dgvGridViewAvgATMVol.Rows[rowCount].Cells[0].Style.ForeColor = Color.BurlyWood;
                        m_dgvGridViewAvgATMVol.ClearSelection();
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewAvgATMVol_CellPainting()", f_objException.Message, 3);
            }
        }
        #endregion

        private void CFrmFEDAIReport_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void CFrmFEDAIReport_MaximumSizeChanged(object sender, EventArgs e)
        {
        }

        private void CFrmFEDAIReport_MaximizeWindowEvent(object f_objWindow)
        {
        }

        private void CFrmFEDAIReport_MaximizedBoundsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the main distance current during a drag, including after the Moved handler has
        /// unhooked itself.
        /// </summary>
        private void m_SplitContainerGrids_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitX;
        }

        /// <summary>
        /// Keeps the left distance current during a drag, using the vertical SplitY position.
        /// </summary>
        private void m_SplitContainerLeftRates_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterLeftSplitterDistance = e.SplitY;
        }

        /// <summary>
        /// Keeps the right distance current during a drag, using the vertical SplitY position.
        /// </summary>
        private void m_SplitContainerRightRates_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterRightSplitterDistance = e.SplitY;
        }

        /// <summary>
        /// Same one-time workspace restore for the top grids splitter, using SplitY and the form
        /// height.
        /// </summary>
        private void m_SplitContainerTopGrids_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterTopSpliterDistance = e.SplitY;
                if (m_bSetTopSplitDistance == true)
                {
                    m_SplitContainerTopGrids.SplitterMoved -= new SplitterEventHandler(m_SplitContainerTopGrids_SplitterMoved);
                }
                else
                    if (m_bIsSpliiterFromWorkSpace == true)
                    {
                        if (TopSplitterDistance != 0 && TopSplitterDistance < this.Height)
                        {
                            m_bSetTopSplitDistance = true;
                            m_SplitContainerTopGrids.SplitterDistance = TopSplitterDistance;
                        }
                    }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerTopGrids_SplitterMoved()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Keeps the top distance current during a drag, including after the Moved handler has
        /// unhooked itself.
        /// </summary>
        private void m_SplitContainerTopGrids_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterTopSpliterDistance = e.SplitY;
        }

        /// <summary>
        /// Same one-time workspace restore for the middle grids splitter, using SplitY and the form
        /// height.
        /// </summary>
        private void m_SplitContainerMiddleGrids_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = e.SplitY;
                if (m_bSetMiddleSplitDistance == true)
                {
                    m_SplitContainerMiddleGrids.SplitterMoved -= new SplitterEventHandler(m_SplitContainerMiddleGrids_SplitterMoved);
                }
                else
                    if (m_bIsSpliiterFromWorkSpace == true)
                    {
                        if (MiddleSplitterDistance != 0 && MiddleSplitterDistance < this.Height)
                        {
                            m_bSetMiddleSplitDistance = true;
                            m_SplitContainerMiddleGrids.SplitterDistance = MiddleSplitterDistance;
                        }
                    }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerMiddleGrids_SplitterMoved()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Keeps the middle distance current during a drag, including after the Moved handler has
        /// unhooked itself.
        /// </summary>
        private void m_SplitContainerMiddleGrids_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            m_stFilterCriteria.m_nSplitterMiddleSpliterDistance = e.SplitY;
        }

        /// <summary>
        /// After a column is reordered, builds a new profile from the grid through
        /// FillColumnProfile and replaces the stored one. m_objColumnInfo is first pointed at the
        /// existing AvgATMVol profile.
        /// </summary>
        private void m_dgvGridViewAvgATMVol_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            const string L_METHOD = "m_dgvGridViewAvgATMVol_ColumnDisplayIndexChanged()";
            try
            {
                CUIColumnInfo f_objColumnInfo1 = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoAvgATMVol;
                FillColumnProfile(m_dgvGridViewAvgATMVol, ref f_objColumnInfo1);
                m_objColumnInfoAvgATMVol = f_objColumnInfo1;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Stores the width at the column's display index, so m_objColumnAttr is ordered by display
        /// position; that is why reordering rebuilds the profile. For example, resizing the third
        /// shown column to 120 sets m_objColumnAttr[2].m_nWidth to 120. There is no try/catch, so
        /// an index past the array's end propagates.
        /// </summary>
        private void m_dgvGridViewAvgATMVol_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoAvgATMVol.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Rebuilds the mid ATM volatility profile after a reorder, first pointing m_objColumnInfo
        /// at the existing profile, as the AvgATMVol handler does.
        /// </summary>
        private void m_dgvGridViewMidATMVol_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            const string L_METHOD = "m_dgvGridViewMidATMVol_ColumnDisplayIndexChanged()";
            try
            {
                CUIColumnInfo f_objColumnInfo2 = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoMidATMVol;
                FillColumnProfile(m_dgvGridViewMidATMVol, ref f_objColumnInfo2);
                m_objColumnInfoMidATMVol = f_objColumnInfo2;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Stores the width by display index in the mid ATM volatility profile, following the same
        /// indexing rule as the AvgATMVol handler.
        /// </summary>
        private void m_dgvGridViewMidATMVol_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoMidATMVol.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Rebuilds the FEDAI fixing-rate profile after a reorder. Unlike the two ATM volatility
        /// handlers, it does not set m_objColumnInfo first.
        /// </summary>
        private void m_dgvGridViewFEDAIFixingRate_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            const string L_METHOD = "m_dgvGridViewFEDAIFixingRate_ColumnDisplayIndexChanged()";
            try
            {
                CUIColumnInfo f_objColumnInfo4 = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridViewFEDAIFixingRate, ref f_objColumnInfo4);
                m_objColumnInfoFEDAIFixingRate = f_objColumnInfo4;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Stores the width by display index in the FEDAI fixing-rate profile.
        /// </summary>
        private void m_dgvGridViewFEDAIFixingRate_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoFEDAIFixingRate.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Rebuilds the VarRate profile from the VarRateRate grid after a reorder, without setting
        /// m_objColumnInfo first.
        /// </summary>
        private void m_dgvGridViewVarRateRate_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            const string L_METHOD = "m_dgvGridViewVarRateRate_ColumnDisplayIndexChanged()";
            try
            {
                CUIColumnInfo f_objColumnInfo5 = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridViewVarRateRate, ref f_objColumnInfo5);
                m_objColumnInfoVarRate = f_objColumnInfo5;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, L_METHOD, f_objException.Message, 3);
            }
        }
        /// <summary>
        /// Stores the width by display index in the VarRate profile.
        /// </summary>
        private void m_dgvGridViewVarRateRate_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoVarRate.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Stores the width by display index. The indicative-rate grid has no reorder handler here,
        /// so its profile keeps the order loaded in SetAttributes.
        /// </summary>
        private void m_dgvGridViewIndicativeRate_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoIndicativeRate.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Stores the width by display index. The calculate-USD grid also has no reorder handler
        /// here, so its profile keeps the order loaded in SetAttributes.
        /// </summary>
        private void m_dgvGridViewCalculateUSD_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfoCalculateUSD.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
    }
}
