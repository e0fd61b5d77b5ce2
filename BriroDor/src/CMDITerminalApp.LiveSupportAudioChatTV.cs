/*
 * Handles menu, toolbar and keyboard events of the main MDI terminal window. Most handlers that
 * open a report window run the same guards in the same order: application initialised, user logged
 * in, parent menu and item usable, worksheet window limit not reached. They then build a new child
 * form, wire it through AttachUIFormEvents, parent it to this window and show it. Audio, chat and
 * TV windows live in fields that their FormClosed handlers reset to null, so the next click builds
 * a fresh window. The key-down handler keeps the previous key time and a flag between calls to
 * spot a two-key sequence, and restores certain chart windows on Alt+A.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


using TickerPlant_Common;

using VelviNor;
using NorviNor;
using TickerPlant_UI;
using DalvaRix;




using BelbeNor;
using TordaVia;

using TickerPlant_NYMEX;

using TickerPlant_MCX;
using TickerPlant_NCDEX;

using TickerPlant_ICEX;
using SelveLor;

using Microsoft.Win32;

namespace BriroDor
{
    //=========Events====================
    partial class CMDITerminalApp
    {
        /// <summary>
        /// Runs only while the menu item is enabled and reads its Checked state at the time of the
        /// click; the visibility flag, the toolbar strip and the refresh timer are always switched
        /// together, so they stay in step.
        /// </summary>
        private void m_ToolStripMenuItemNewsTicker_Click(System.Object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemNewsTicker.Enabled)
            {
                if (m_ToolStripMenuItemNewsTicker.Checked)
                {
                    m_bIsNewsTickerVisible = true;
                    // Latest news is fetched and the news counter cleared before the strip becomes
                    // visible.
                    GetLatestFlareNews();
                    m_nNewsCount = 0;
                    m_ToolStripNewsTickerTools.Visible = true;
                    // Under Mono the panel keeps a strip where its Location (the preferences' top-panel place, 3,24) puts
                    // it, and the window docks the panel by the height it had with the strip hidden: the strip goes to the
                    // panel's row and the window is laid out again, as Windows' panel and the Full Screen exit do.
                    m_ToolStripNewsTickerTools.Location = Point.Empty;
                    PerformLayout();
                    // Calling the tick handler directly fills the ticker at once instead of after
                    // one timer interval; null sender and arguments are passed because no timer
                    // event exists here.
                    m_objNewsTickerTimer_Tick(null, null);
                    m_objNewsTickerTimer.Start();
                }
                else
                {
                    // Hiding also stops the timer, so no ticks run against a hidden strip; the
                    // news counter is left as it was until the next show resets it.
                    m_ToolStripNewsTickerTools.Visible = false;
                    m_bIsNewsTickerVisible = false;
                    m_objNewsTickerTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Opens a new derivatives turnover window after the guard sequence; each click that passes
        /// the guards adds another window.
        /// </summary>
        private void m_MenuItemDerivativesMarketTurnOver_Click(Object sender, System.EventArgs e)
        {
            // Forces an immediate repaint of the main window before any guard runs, so pending
            // drawing finishes before a new child form appears.
            this.Refresh();

            // Only the initialisation and login failures are logged; the menu and worksheet checks
            // below return without a log entry.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesMarketTurnOver_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesMarketTurnOver_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The parent menu must be visible and enabled and the item itself enabled, so a call
            // arriving by any route does nothing while the menu is unavailable.
            if (m_MenuItemDerivatives.Visible == false)
                return;
            if (m_MenuItemDerivatives.Enabled == false)
                return;
            if (m_MenuItemDerivativesMarketTurnOver.Enabled == false)
                return;
            // A return of -1 means the worksheet already holds its maximum number of windows; any
            // other value lets the form open.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())//WorkSheet is full
                return;

            //Enable column profile to be associated with the current app
            EnableColumnProfile(false);

            CFrmDerivativeMarketTurnOver objDerivativeMarketTurnOver = new CFrmDerivativeMarketTurnOver();          
            objDerivativeMarketTurnOver.StartPosition = FormStartPosition.CenterScreen;
            // Events are attached before MdiParent and Show, so the form is wired to the main
            // window before it first appears.
            AttachUIFormEvents(objDerivativeMarketTurnOver);
            objDerivativeMarketTurnOver.MdiParent = this;
            objDerivativeMarketTurnOver.Show();
        }

        /// <summary>
        /// Same guard-and-open flow as the derivatives turnover handler, checked against the
        /// commodities menu and opening the commodity turnover form.
        /// </summary>
        private void m_ToolStripMenuItemCommodityMarketTurnOver_Click(Object sender, System.EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketTurnOver_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemCommodityMarketTurnOver_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemCommodities.Visible == false)
                return;
            if (m_MenuItemCommodities.Enabled == false)
                return;
            if (m_ToolStripMenuItemCommodityMarketTurnOver.Enabled == false)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())//WorkSheet is full
                return;

            //Enable column profile to be associated with the current app
            EnableColumnProfile(false);

            CFrmCommodityMarketTurnOver objCommodityMarketTurnOver = new CFrmCommodityMarketTurnOver();
            objCommodityMarketTurnOver.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objCommodityMarketTurnOver);
            objCommodityMarketTurnOver.MdiParent = this;
            objCommodityMarketTurnOver.Show();
        }

        /// <summary>
        /// Marks the live support menu item red and hands a fixed web address to the shell, which
        /// opens it with the system's default handler.
        /// </summary>
        private void m_MenuItemLiveSupport_Click(System.Object sender, System.EventArgs e)
        {
            m_MenuItemLiveSupport.ForeColor = Color.Red;
            System.Diagnostics.Process.Start("http://www.gotoassist.com/ph/LorvaDex");
        }

        /// <summary>
        /// Opens the same address as the live support menu item but leaves the item's colour
        /// unchanged.
        /// </summary>
        private void m_ToolStripLabelLiveSupport_Click(System.Object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.gotoassist.com/ph/LorvaDex");
        }

        

        /// <summary>
        /// Uses the derivatives menu guards but skips this item's own Enabled check and the
        /// column-profile call. The key-down handler also calls it, passing key arguments, so
        /// keyboard use passes the same guards.
        /// </summary>
        private void m_ToolStripMenuItemDerivativePutCallRatio_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesMarketTurnOver_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemDerivativesMarketTurnOver_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemDerivatives.Visible == false)
                return;
            if (m_MenuItemDerivatives.Enabled == false)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())//WorkSheet is full
                return;

            FrmPutCallRatio objPutCallRatio = new FrmPutCallRatio();
            objPutCallRatio.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objPutCallRatio);
            objPutCallRatio.MdiParent = this;
            objPutCallRatio.Show();
        }

        /// <summary>
        /// Opens the life insurers first-year premium window with the same guard flow as the other
        /// report handlers.
        /// </summary>
        private void m_ToolStripMenuItemLifeInsurersfirstYrPremium_Click(Object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemLifeInsurersfirstYrPremium_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemLifeInsurersfirstYrPremium_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemCommodities.Enabled == false)
                return;
            if (m_MenuItemCommodities.Enabled == false)
                return;
            // Opening depends on m_ToolStripMenuItemBombayMetalExchnage being enabled.
            if (m_ToolStripMenuItemBombayMetalExchnage.Enabled == false)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())//WorkSheet is full
                return;

            //Enable column profile to be associated with the current app
            EnableColumnProfile(false);

            CFrmLifeInsurersFirstYrPremium objCFrmLifeInsurersFirstYrPremium = new CFrmLifeInsurersFirstYrPremium();
            objCFrmLifeInsurersFirstYrPremium.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objCFrmLifeInsurersFirstYrPremium);
            objCFrmLifeInsurersFirstYrPremium.MdiParent = this;
            objCFrmLifeInsurersFirstYrPremium.Show();
        }     

        /// <summary>
        /// Runs on every key press in the main window. Shift+A followed by Shift+B within one
        /// second opens the put/call ratio window. Alt+A restores a chart window that sits at
        /// z-order key 1.
        /// </summary>
        private void CMDITerminalApp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                m_nCurrentKeyPressTime = DateTime.Now;
                TimeSpan nTs = m_nCurrentKeyPressTime - m_nPreviousKeyPressTime;
                double nTimeInterval = nTs.TotalMilliseconds;
                // A press more than 1000 ms after the previous one only clears the flag, so
                // Shift+A arms it only when it follows another key within a second; for example
                // Shift pressed, then A 300 ms later, then B 400 ms after that opens the window.
                if (nTimeInterval > 1000)
                {
                    m_bIsAPressed = false;
                }
                else if (e.Control == false && e.Alt == false && e.Shift == true)
                {
                    if (e.KeyCode == Keys.A)
                    {
                        m_bIsAPressed = true;
                    }

                    if (e.KeyCode == Keys.B && m_bIsAPressed == true)
                    {
                        m_ToolStripMenuItemDerivativePutCallRatio_Click(sender, e);
                        m_bIsAPressed = false;
                    }
                }

                // Maps each visible MDI child to its key in m_objMDIChildrenInZOrder. The first
                // form found for a key wins, and nCurentZOrder ends up holding the key of the last
                // match the scan found.
                Hashtable mdiOrderWiseForms = new Hashtable();
                int nCurentZOrder = 0;
                foreach (Form frmChild in this.MdiChildren)
                {
                    if (frmChild.Visible == true)
                    {
                        IDictionaryEnumerator enumerator = m_objMDIChildrenInZOrder.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            if (frmChild.Visible == true && frmChild == (Form)enumerator.Value)
                            {
                                nCurentZOrder = ((int)enumerator.Key);
                                // Duplicate keys are skipped so the map keeps one form per key;
                                // nCurentZOrder is already overwritten before this test.
                                if (mdiOrderWiseForms.Contains(nCurentZOrder) == false)
                                {
                                    mdiOrderWiseForms.Add(nCurentZOrder, frmChild);
                                    break;
                                }
                            }
                        }
                    }
                }

                //--Chart change
                if (mdiOrderWiseForms[1] is CFrmSelectChart)
                {
                    // When the last matched key is 1, Alt+A restores the chart whatever Ctrl and
                    // Shift are doing; otherwise Alt must be the only modifier held with A.
                    if (nCurentZOrder == 1)
                    {
                        if ((e.KeyCode == Keys.A && e.Alt == true))
                        {
                            m_objfrmSelectChart = mdiOrderWiseForms[1] as CFrmSelectChart;
                            m_objfrmSelectChart.WindowState = FormWindowState.Normal;
                        }
                    }
                    else
                        if (e.Control == false && e.Alt == true && e.Shift == false && e.KeyCode == Keys.A)
                        {
                            m_objfrmSelectChart = mdiOrderWiseForms[1] as CFrmSelectChart;
                            m_objfrmSelectChart.WindowState = FormWindowState.Normal;
                        }
                }


                // Same Alt+A restore rule applied to a performance chart at key 1.
                if (mdiOrderWiseForms[1] is CFrmPerformanceChart)
                {
                    if (nCurentZOrder == 1)
                    {
                        if ((e.KeyCode == Keys.A && e.Alt == true))
                        {
                            m_objfrmPerformanceChart = mdiOrderWiseForms[1] as CFrmPerformanceChart;
                            m_objfrmPerformanceChart.WindowState = FormWindowState.Normal;
                        }
                    }
                    else
                        if (e.Control == false && e.Alt == true && e.Shift == false && e.KeyCode == Keys.A)
                        {
                            m_objfrmPerformanceChart = mdiOrderWiseForms[1] as CFrmPerformanceChart;
                            m_objfrmPerformanceChart.WindowState = FormWindowState.Normal;
                        }
                }


                // Same Alt+A restore rule applied to a custom index chart at key 1.
                if (mdiOrderWiseForms[1] is CFrmCustomIndexChart)
                {
                    if (nCurentZOrder == 1)
                    {
                        if ((e.KeyCode == Keys.A && e.Alt == true))
                        {
                            m_objfrmCustomIndexChart = mdiOrderWiseForms[1] as CFrmCustomIndexChart;
                            m_objfrmCustomIndexChart.WindowState = FormWindowState.Normal;
                        }
                    }
                    else
                        if (e.Control == false && e.Alt == true && e.Shift == false && e.KeyCode == Keys.A)
                        {
                            m_objfrmCustomIndexChart = mdiOrderWiseForms[1] as CFrmCustomIndexChart;
                            m_objfrmCustomIndexChart.WindowState = FormWindowState.Normal;
                        }
                }


                // Stored only at the end of the try block, so a key press that throws leaves the
                // old time in place for the next interval check.
                m_nPreviousKeyPressTime = m_nCurrentKeyPressTime;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CMDITerminalApp_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows a single audio window as an MDI child after the initialisation, login and enabled
        /// checks.
        /// </summary>
        private void m_MenuItemAudio_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAudio_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAudio_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                if (m_MenuItemAudio.Enabled == false)
                    return;

                // A hidden audio form is closed and dropped so a new one is built below. A visible
                // one is kept, and a click while it shows does nothing further.
                if (m_objFrmAudio != null)
                {
                    if (m_objFrmAudio.Visible == false)
                    {
                        m_objFrmAudio.Close();
                        m_objFrmAudio = null;
                    }
                }

                if (m_objFrmAudio == null)
                {
                    m_objFrmAudio = new FrmSelectAudio();
                    // Web service requests raised by the audio form are routed to
                    // GetMessageFromWebServiceInterface in the main window.
                    m_objFrmAudio.GetWebServiceDataEvent += new TickerPlant_UI.frmUIBase.GetWebServiceData(GetMessageFromWebServiceInterface);
                    m_objFrmAudio.FormClosed += new FormClosedEventHandler(m_objFrmAudio_FormClosed);
                    AttachUIFormEvents(m_objFrmAudio);
                    m_objFrmAudio.MdiParent = this;
                    m_objFrmAudio.Show();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemAudio_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Clearing the field when the audio form closes lets the next menu click create a new one.
        /// </summary>
        private void m_objFrmAudio_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_objFrmAudio != null)
            {
                m_objFrmAudio = null;
            }
        }

        /// <summary>
        /// Keeps one chat form, which runs outside the MDI area and is built with the logon
        /// response and proxy settings.
        /// </summary>
        private void m_MenuItemChat_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemChat_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemChat_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                if (m_MenuItemChat.Enabled == false)
                    return;


                if (m_objFrmChat != null)
                {
                    if (m_objFrmChat.Visible == false)
                    {
                        // For a hidden chat form, logging in is tried again. A result of -1
                        // discards the form so a new one is built; any other result keeps the
                        // hidden form and nothing more happens on this click.
                        if (-1 == m_objFrmChat.CallLogIn())
                        {
                            m_objFrmChat.Close();
                            m_objFrmChat = null;
                        }
                    }
                }

                if (m_objFrmChat == null)
                {
                    // Not parented to this window and not passed through AttachUIFormEvents. Show
                    // followed by Visible = false creates the window but leaves it hidden.
                    m_objFrmChat = new FrmSelectChat(m_stInfoFeedUserLogOnResponse, 0, 0, m_stProxyRegistryValuesStructure);
                    m_objFrmChat.FormClosed += new FormClosedEventHandler(m_objFrmChat_FormClosed);
                    m_objFrmChat.Show();
                    m_objFrmChat.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemChat_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Has no login or initialisation guard. A click while the TV window already exists does
        /// nothing, not even bringing it to the front.
        /// </summary>
        private void m_MenuItemTV_Click(object sender, EventArgs e)
        {
            if (m_objFrmTV == null)
            {
                m_objFrmTV = new FrmTickerTV();
                m_objFrmTV.FormClosed += new FormClosedEventHandler(m_objFrmTV_FormClosed);
                m_objFrmTV.Show();
                m_objFrmTV.Focus();
                m_objFrmTV.Activate();
            }

        }

        /// <summary>
        /// Clearing the field when the TV form closes lets the next click open a fresh one.
        /// </summary>
        private void m_objFrmTV_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_objFrmTV != null)
            {
                m_objFrmTV = null;
            }
        }
        /// <summary>
        /// Clearing the field when the chat form closes lets the next click build a new chat form.
        /// </summary>
        private void m_objFrmChat_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_objFrmChat != null)
            {
                m_objFrmChat = null;
            }
        }

        /// <summary>
        /// Opens the insurance compare-policies window with the insurance menu guards; unlike the
        /// turnover handlers it leaves the column profile untouched.
        /// </summary>
        private void m_ToolStripMenuItemComparePolicies_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemComparePolicies_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemComparePolicies_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemInsurance.Visible == false)
                return;
            if (m_MenuItemInsurance.Enabled == false)
                return;
            if (m_ToolStripMenuItemComparePolicies.Enabled == false)
                return;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())//WorkSheet is full
                return;

            CFrmInsuranceComparePolicies objPolicies = new CFrmInsuranceComparePolicies();
            objPolicies.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(objPolicies);
            objPolicies.MdiParent = this;
            objPolicies.Show();
        }
    }
}
