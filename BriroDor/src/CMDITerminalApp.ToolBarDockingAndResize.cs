/*
 * Handles the main MDI form's toolbar menu commands, opens intraday history windows and computes
 * the screen space left for child windows. Most menu handlers first check that m_nLoginStatus (and
 * for intraday history, m_nAppInitialised) is non-zero, log through CErrorLog and return
 * otherwise. SetScreenLastPoint and GetWorkstationClientHeight both start from the desktop working
 * area height and subtract the bars shown at the bottom of the form. The size handlers stretch the
 * ticker and news ticker strips to follow the form's width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// For each of the six toolbars, only one that is currently floating on its docking form is
        /// closed. CloseOnDoubleClick is set to true and DialogResult to OK before Close, so the
        /// docking form's close handling sees those values. Toolbars with no docking form, or
        /// already docked, are skipped.
        /// </summary>
        private void m_MenuItemDockAllToolBar_Click(object sender, EventArgs e)
        {
            // The null check comes first, so DockMode is only compared when a docking form exists.
            if (m_ToolStripModuleListTools.DockingForm != null && m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripModuleListTools.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripModuleListTools.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripModuleListTools.DockingForm.Close();
            }
            if (m_ToolStripTickerTools.DockingForm != null && m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripTickerTools.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripTickerTools.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripTickerTools.DockingForm.Close();
            }
            if (m_ToolStripQuickWatch.DockingForm != null && m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripQuickWatch.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripQuickWatch.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripQuickWatch.DockingForm.Close();
            }
            if (m_ToolStripTimeWatch.DockingForm != null && m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripTimeWatch.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripTimeWatch.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripTimeWatch.DockingForm.Close();
            }
            if (m_ToolStripIndexWatch.DockingForm != null && m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripIndexWatch.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripIndexWatch.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripIndexWatch.DockingForm.Close();
            }
            if (m_ToolStripChartTools.DockingForm != null && m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM)
            {
                m_ToolStripChartTools.DockingForm.CloseOnDoubleClick = true;
                m_ToolStripChartTools.DockingForm.DialogResult = DialogResult.OK;
                m_ToolStripChartTools.DockingForm.Close();
            }
            // The menu item is disabled even when no toolbar was floating.
            m_MenuItemDockAllToolBar.Enabled = false;
        }

        /// <summary>
        /// Makes the index watch toolbar's visibility follow the menu item's Checked state, once
        /// the user is logged in.
        /// </summary>
        private void m_MenuItemIndexWatch_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                if (0 == m_nLoginStatus)
                {
                    // A zero login status means not logged in, so the toolbar is left as it is.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexWatch_Click()", " m_nLoginStatus Failed.", (short)ERROR_LEVEL.EXCEPTION);
                    return;
                }
                if (m_MenuItemIndexWatch.Checked == true)
                {
                    m_ToolStripIndexWatch.Visible = true;
                }
                else
                {
                    m_ToolStripIndexWatch.Visible = false;
                }

                // Item tooltips are shown only when the tooltip option is on and the toolbar has
                // no docking form. A toolbar on a docking form always has them switched off.
                if (m_bShowToolBarToolTips == true && m_ToolStripIndexWatch.DockingForm == null)
                    m_ToolStripIndexWatch.ShowItemToolTips = true;
                else
                    m_ToolStripIndexWatch.ShowItemToolTips = false;

            }
            catch (Exception Err)
            {
                // Exceptions are logged and not rethrown, so a failure never escapes the menu
                // click.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexWatch_Click()", Err.Message, (short)ERROR_LEVEL.EXCEPTION);
            }
        }


        /// <summary>
        /// Unchecking hides the time watch toolbar and stops m_objWatchTimer. Checking sizes its
        /// images (22x22 with large icons, else 16x16) and shows it. Unlike the index watch
        /// handler, there is no try/catch here.
        /// </summary>
        private void m_MenuItemTimeWatch_Click(object sender, EventArgs e)
        {
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTimeWatch_Click()", " m_nLoginStatus Failed.", (short)ERROR_LEVEL.EXCEPTION);
                return;
            }
            if (m_ToolStripTimeWatch != null)
            {
                if (m_MenuItemTimeWatch.Checked == false)
                {
                    m_ToolStripTimeWatch.Visible = false;
                    m_MenuItemTimeWatch.Checked = false;
                    // The timer is stopped whenever the toolbar is hidden from this menu.
                    m_objWatchTimer.Stop();
                }
                else
                {
                    if (m_bUseLargeIcons == true)
                    {
                        m_ToolStripTimeWatch.ImageScalingSize = new Size(22, 22);
                    }
                    else
                    {
                        m_ToolStripTimeWatch.ImageScalingSize = new Size(16, 16);
                    }

                    m_ToolStripTimeWatch.Visible = true;
                    m_MenuItemTimeWatch.Checked = true;
                }
                // Uses the same tooltip rule as the index watch toolbar: on only when enabled and
                // not on a docking form.
                if (m_bShowToolBarToolTips == true && m_ToolStripTimeWatch.DockingForm == null)
                    m_ToolStripTimeWatch.ShowItemToolTips = true;
                else
                    m_ToolStripTimeWatch.ShowItemToolTips = false;
            }
        }

        /// <summary>
        /// Opens a new intraday history MDI child after three guards, in order: the application is
        /// initialised, the user is logged in, and the worksheet window limit allows another
        /// window.
        /// </summary>
        private void m_MenuItemsintraDayHistory_Click(object sender, EventArgs e)
        {
            Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemsintraDayHistory_Click()", " Application not initialised.", (short)ERROR_LEVEL.EXCEPTION);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemsintraDayHistory_Click()", " m_nLoginStatus Failed.", (short)ERROR_LEVEL.EXCEPTION);
                return;
            }
            // A return of -1 means the worksheet is already at its window limit, so nothing is
            // created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmIntradayHistory objfrmIntradayHistory =new CFrmIntradayHistory();
            objfrmIntradayHistory.StartPosition = FormStartPosition.CenterScreen;
            // The shared UI events are attached first, then the three events specific to this
            // form, all before Show.
            AttachUIFormEvents(objfrmIntradayHistory);
            objfrmIntradayHistory.m_objEventGetProfileData += new CFrmIntradayHistory.m_objGetProfileData(l_ObjFrmIntradayHistory_m_objEventGetProfileData);
            objfrmIntradayHistory.m_eventGetTimeStamp += new CFrmIntradayHistory.m_objGetTimeStamp(m_objfrmIntradayHistory_m_eventGetTimeStamp);
            objfrmIntradayHistory.m_eventEnableIntraDayHistoryToolStrip += new CFrmIntradayHistory.m_objEnableIntraDayHistoryToolStrip(m_objfrmIntradayHistory_m_eventEnableIntraDayHistoryToolStrip);
            // The parent is set before Show, so the form opens inside this MDI container.
            objfrmIntradayHistory.MdiParent = (Form)this;
            objfrmIntradayHistory.Show();
            // The counter rises on every open. The intraday toolstrip menu item is disabled only
            // when the count becomes exactly 1.
            m_nIntraDayHistoryWindowCount++;
            if (m_nIntraDayHistoryWindowCount == 1)
            {
                this.m_MenuItemIntraDayHistoryToolStrip.Enabled = false;
            }

        }

       
        /// <summary>
        /// Stores in m_nScreenLastPoint the lowest usable screen Y. It starts at the working area
        /// height and subtracts the visible status list, the visible status bar and a bottom-docked
        /// news ticker. For example, a working area of 1040, a list of 120 and a status bar of 22
        /// give 898. A 25-high news ticker at the bottom then gives 873.
        /// </summary>
        public void SetScreenLastPoint()
        {

            // Set outside the try, so a value exists even if a later step throws. Because each
            // call starts from the working area again, repeated calls give the same result.
            m_nScreenLastPoint = SystemInformation.WorkingArea.Height;

            try
            {
                // Heights of zero or less are only logged. They are still subtracted, so the value
                // can stay unchanged or grow.
                if (m_nScreenLastPoint <= 0)
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetScreenLastPoint()", "Scrrenheight less than or equal to zero" + "m_nScreenLastPoint ::" + m_nScreenLastPoint.ToString()+ "    m_ListViewShowStatus.Height :::" + m_ListViewShowStatus.Height.ToString()+ "  m_StatBar.Height :: " + m_StatBar.Height, (short)ERROR_LEVEL.EXCEPTION);

                if (true == m_ListViewShowStatus.Visible)
                {
                    if (true == m_StatBar.Visible)
                    {
                        m_nScreenLastPoint = m_nScreenLastPoint - (m_ListViewShowStatus.Height + m_StatBar.Height);

                        if (m_StatBar.Height <= 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetScreenLastPoint()", "  m_nScreenLastPoint ::" + m_nScreenLastPoint.ToString() + "  m_ListViewShowStatus.Height :::" + m_ListViewShowStatus.Height.ToString() + "  m_StatBar.Height :: " + m_StatBar.Height, (short)ERROR_LEVEL.EXCEPTION);
                        }
                    }
                    else
                    {
                        m_nScreenLastPoint = m_nScreenLastPoint - m_ListViewShowStatus.Height;
                        if (m_ListViewShowStatus.Height <= 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetScreenLastPoint()", "  m_nScreenLastPoint ::" + m_nScreenLastPoint.ToString() + "  m_ListViewShowStatus.Height :::" + m_ListViewShowStatus.Height.ToString() + "   m_StatBar.Height :: " + m_StatBar.Height, (short)ERROR_LEVEL.EXCEPTION);

                        }
                    }

                }
                else
                {
                    if (true == m_StatBar.Visible)
                    {
                        m_nScreenLastPoint = m_nScreenLastPoint - (m_StatBar.Height);
                        if (m_StatBar.Height <= 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetScreenLastPoint()", "   m_nScreenLastPoint ::" + m_nScreenLastPoint.ToString() + "   m_ListViewShowStatus.Height :::" + m_ListViewShowStatus.Height.ToString() + "   m_StatBar.Height :: " + m_StatBar.Height, (short)ERROR_LEVEL.EXCEPTION);
                        }
                    }
                }

                // The news ticker is subtracted only when it is visible, not floating on a docking
                // form, and its original panel is docked at the bottom.
                if (m_ToolStripNewsTickerTools.Visible == true && m_ToolStripNewsTickerTools.DockMode != DockingMode.ONDOCKFORM && m_ToolStripNewsTickerTools.OriginalPanel.Dock == DockStyle.Bottom)
                {
                        m_nScreenLastPoint = m_nScreenLastPoint - m_ToolStripNewsTickerTools.Height;
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetScreenLastPoint()", Err.Message, (short)ERROR_LEVEL.EXCEPTION);
            }
        }

        /// <summary>
        /// Returns the height left below the worksheet tab control. This is the working area height
        /// minus the tab control's bottom (relative to the form's top) and the visible status list
        /// and status bar. For example, with the form at Y=0, the tab bottom at screen Y 80, a
        /// working area of 1040, a list of 120 and a bar of 22, the result is 818.
        /// </summary>
        public int GetWorkstationClientHeight()
        {
            // A minimized form has no meaningful on-screen position, so the form is maximized as a
            // side effect before measuring.
            if (WindowState == FormWindowState.Minimized)//maximize
                WindowState = FormWindowState.Maximized;
            
            int nTopMostPoint = 0;
            int nTabControlBounderyInClient = 0;
            Point objPnt_MainForm = this.Location;
            nTopMostPoint = objPnt_MainForm.Y;

            // The tab control's bottom is converted to screen Y and then made relative to the
            // form's top edge.
            nTabControlBounderyInClient = (this.PointToScreen(new Point(0, m_TabControlWorkSheet.Bottom)).Y) - nTopMostPoint;
            if (nTabControlBounderyInClient < 0)
            {
                // A negative result is replaced by the tab bottom plus the caption height, minus
                // the form's top.
                nTabControlBounderyInClient = m_TabControlWorkSheet.Bottom + System.Windows.Forms.SystemInformation.CaptionHeight - nTopMostPoint;
            }
            if (true == m_ListViewShowStatus.Visible)
            {
                if (true == m_StatBar.Visible)
                {
                    return System.Windows.Forms.SystemInformation.WorkingArea.Height - (m_ListViewShowStatus.Height + m_StatBar.Height + nTabControlBounderyInClient);
                }
                else
                {
                    return System.Windows.Forms.SystemInformation.WorkingArea.Height - (m_ListViewShowStatus.Height + nTabControlBounderyInClient);
                }
            }
            else
            {
                if (true == m_StatBar.Visible)
                {
                    return System.Windows.Forms.SystemInformation.WorkingArea.Height - (m_StatBar.Height + nTabControlBounderyInClient);
                }
                else
                {
                    return System.Windows.Forms.SystemInformation.WorkingArea.Height - (nTabControlBounderyInClient);
                }
            }
           
        }

        /// <summary>
        /// Recomputes the usable screen bottom when the status list moves, but only if MDI children
        /// or float windows exist. When both exist it runs twice with the same result.
        /// </summary>
        private void m_ListViewShowStatus_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                if (MdiChildren.GetLength(0) != 0)
                {
                    SetScreenLastPoint();
                }
                if (null != m_objFloatWindowsCollection && false == (m_objFloatWindowsCollection.Count == 0))
                {
                    SetScreenLastPoint();
                }
               
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ListViewShowStatus_LocationChanged()", Err.Message, (short)ERROR_LEVEL.EXCEPTION);
            }
        }

        /// <summary>
        /// Updates the window status by the lookup form's name, then drops the reference to the
        /// closed form. This is skipped if the application was never initialised.
        /// </summary>
        private void m_objfrmSymbolLookup_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objfrmSymbolLookup_FormClosed()", " Application not initialised.", (short)ERROR_LEVEL.EXCEPTION);
                return;
            }
            if (null != m_objfrmSymbolLookup)
            {
                CheckAndUpdateWindowStatus(m_objfrmSymbolLookup.Name);
                m_objfrmSymbolLookup = null;
            }

        }

        /// <summary>
        /// The ticker browser gets the form width minus the three button widths minus 33. The strip
        /// becomes the browser plus the buttons, which is the form width minus 33. For example, a
        /// width of 1280 with 30-wide buttons gives a browser of 1157 and a strip of 1247. The news
        /// strip works out to exactly the form width.
        /// </summary>
        private void CMDITerminalApp_ResizeEnd(object sender, EventArgs e)
        {
            m_WebBrowserTicker.Width = this.Width - (m_BtnCreateTickerProfile.Width + m_BtnProfileTicker.Width + m_BtnTickerOff.Width) - (33);
            m_ToolStripTickerTools.Width = m_WebBrowserTicker.Width + m_BtnCreateTickerProfile.Width + m_BtnProfileTicker.Width + m_BtnTickerOff.Width;
            m_LabelNewsTicker.Width = this.Width - (m_BtnNewsTicker.Width) - 50;
            m_ToolStripNewsTickerTools.Width = m_LabelNewsTicker.Width + m_BtnNewsTicker.Width + 50;
        }

        /// <summary>
        /// Does the same width calculation as ResizeEnd on every size change, and also publishes
        /// the client size.
        /// </summary>
        private void CMDITerminalApp_SizeChanged(object sender, EventArgs e)
        {
            // The MDI area's size, which the calculators and market watches size themselves from.
            CUIFunctions.MDISize = this.ClientSize;
            // The null checks skip the widths when the ticker controls have not been created yet.
            if (m_WebBrowserTicker != null)
            {
                m_WebBrowserTicker.Width = this.Width - (m_BtnCreateTickerProfile.Width + m_BtnProfileTicker.Width + m_BtnTickerOff.Width) - (33);
                m_ToolStripTickerTools.Width = m_WebBrowserTicker.Width + m_BtnCreateTickerProfile.Width + m_BtnProfileTicker.Width + m_BtnTickerOff.Width;
            }
            if (m_ToolStripNewsTickerTools != null)
            {
                m_LabelNewsTicker.Width = this.Width - (m_BtnNewsTicker.Width) - 50;
                m_ToolStripNewsTickerTools.Width = m_LabelNewsTicker.Width + m_BtnNewsTicker.Width + 50;
            }
        }

        private void m_MenuItemQuickWatch_DropDownOpening(object sender, EventArgs e)
        {

        }

       
    }


}
