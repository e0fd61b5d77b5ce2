/*
 * Serves the strategy report form's portfolio list, grid type-ahead search, link/unlink toggle and
 * closing. Clicking the portfolio combo rebuilds its items, either from the user's saved XML
 * profiles or from index names supplied through events for the selected exchange, and then
 * restores the earlier choice if it is still listed. Keystrokes in the grid build a search prefix
 * that a one-second timer clears. The timer's callback runs off the UI thread, so it posts its
 * reset back to the form and checks a per-timer token first. The link flag decides whether grid
 * double-clicks are forwarded, and closing the form always raises the unlinked event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;
using Microsoft.Win32;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        /// <summary>
        /// Identity of the most recent search timer; each accepted keystroke replaces it, so a
        /// callback carrying an older token knows it was superseded and does nothing.
        /// </summary>
        private object m_objGridSearchToken;

        /****** Function decleration Started ******/
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {

            /****** variable declaration started ******/

            string strSelectedItem = m_TPComboBoxPortfolio.Text;
            // Items are rebuilt on every click and start with the select placeholder at index 0,
            // which is the fallback selection at the end.
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_QUERY_MODULE_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;

            /****** User defined code Started ******/
            if (m_MenuItemUserDefined.Checked)
            {
                /****** variable declaration started ******/

                string strPortfolioPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + "\\Portfolio\\Market Watch";
                // For user-defined profiles, the parent folder is passed as the directory and the
                // folder name is put into the search pattern, so the files inside the Market Watch
                // folder are listed.
                string[] strTempItemsName = null;
                string strGetProfileName = "";
                System.Xml.XmlDocument dXmlDocument = new XmlDocument();

                /***** Coding for check stored directory exists or not *****/

                if (Directory.Exists(strPortfolioPath))
                {
                    /****** 1. We got file name from the particular user according to to their login id ******/

                    foreach (string sFiles in Directory.GetFiles(Path.GetDirectoryName(strPortfolioPath), Path.GetFileName(strPortfolioPath) + "\\*"))
                    {

                        /*** Now after read the file we need to split the full path into parts ***/

                        strTempItemsName = null;
                        strGetProfileName = "";

                        // The profile name is the file name up to its first dot, e.g.
                        // "Bank.Stocks.xml" gives "Bank".
                        strTempItemsName = System.Convert.ToString(sFiles).Split('\\');
                        strGetProfileName = Convert.ToString(strTempItemsName[strTempItemsName.Length - 1]);

                        string[] strXmlProfileName = null;
                        string strProfileName = "";

                        strXmlProfileName = strGetProfileName.Split('.');
                        strProfileName = strXmlProfileName[0];

                        /***** Now just check that the file is XML file or not ****/

                        try
                        {
                            // A file is listed only if its whole text parses as XML. One
                            // XmlDocument is reused for every file. A file that fails to read or
                            // parse is logged and skipped, so one bad file does not stop the rest.
                            dXmlDocument.LoadXml(File.ReadAllText(sFiles));
                            m_TPComboBoxPortfolio.Items.Add(strProfileName);
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", ex.Message, (short)enumLogFlag.Open);
                            continue;
                        }
                    }
                }
            }
            /****** User defined code ended ******/

            /****** For PreDefined Checked code Started ******/

            else if (m_MenuItemPreDefined.Checked)
            {
                /****** BSE Exchange started ******/
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_BSE_EQUITY)
                {
                    /****** variable declaration started ******/
                    ArrayList arrIndexNames = new ArrayList();
                    // Predefined BSE entries come from names the event handler adds to the list.
                    // They are sorted and shown as '#' + name + the BSE suffix constant.
                    m_eventGetGarnoTecNames(arrIndexNames);           // Function call for get the BSE Index Names
                    arrIndexNames.Sort();
                    foreach (object sIndexNames in arrIndexNames)
                    {
                        string strIndex = (string)sIndexNames;
                        m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strIndex + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                    }
                }
                /****** BSE Exchange ended ******/

                /****** NSE Exchange started ******/
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_NSE_EQUITY)
                {
                    // NSE indices are offered only for the equity instrument. The three "NSE FUT"
                    // entries are dropped after sorting, and each remaining name is decorated the
                    // same way as the BSE ones.
                    if (m_TPComboBoxInstrument.Text == TICKERPLANT_INSTRUMENT_EQUITY)
                    {
                        /****** variable declaration started ******/
                        ArrayList arrIndexNames = new ArrayList();
                        m_eventGetNSEIndexNames(arrIndexNames);               // Function call for get the NSE Index Names

                        arrIndexNames.Sort();
                        if (arrIndexNames.Contains("NSE FUT NEAR")) { arrIndexNames.Remove("NSE FUT NEAR"); }
                        if (arrIndexNames.Contains("NSE FUT NEXT")) { arrIndexNames.Remove("NSE FUT NEXT"); }
                        if (arrIndexNames.Contains("NSE FUT FAR")) { arrIndexNames.Remove("NSE FUT FAR"); }

                        foreach (object sIndexNames in arrIndexNames)
                        {
                            string strIndex = (string)sIndexNames;
                            m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strIndex + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
                        }
                    }
                }
                /****** NSE Exchange ended ******/

                /****** MCXSE Exchange started ******/
                if (m_TPComboBoxExchange.Text == TICKERPLANT_EXCHANGE_MCXSX_EQUITY)
                {
                    // Same flow as NSE, for MCX-SX equity with its own "MCX FUT" entries and
                    // suffix.
                    if (m_TPComboBoxInstrument.Text == TICKERPLANT_INSTRUMENT_EQUITY)
                    {
                        /****** variable declaration started ******/
                        ArrayList arrIndexNames = new ArrayList();
                        m_eventGetMCXSEIndexNames(arrIndexNames);               // Function call for get the MCX-SX Index Names

                        arrIndexNames.Sort();
                        if (arrIndexNames.Contains("MCX FUT NEAR")) { arrIndexNames.Remove("MCX FUT NEAR"); }
                        if (arrIndexNames.Contains("MCX FUT NEXT")) { arrIndexNames.Remove("MCX FUT NEXT"); }
                        if (arrIndexNames.Contains("MCX FUT FAR")) { arrIndexNames.Remove("MCX FUT FAR"); }

                        foreach (object sIndexNames in arrIndexNames)
                        {
                            string strIndex = (string)sIndexNames;
                            m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strIndex + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
                        }
                    }
                }
                /****** MCXSE Exchange ended ******/
            }
            /****** For PreDefined Checked code ended ******/

            if (strSelectedItem != "")
            {
                // The text typed or chosen before the rebuild is kept only if an identical item
                // exists in the new list. Otherwise the placeholder is selected.
                if (m_TPComboBoxPortfolio.Items.Contains((object)(strSelectedItem)))
                    m_TPComboBoxPortfolio.Text = strSelectedItem;
                else
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
            else
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            strSelectedItem = "";
        }

        /// <summary>
        /// Raises the portfolio-profile event with the current portfolio and instrument texts and a
        /// new, empty key list passed by reference.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList arrlistKeys = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_TPComboBoxPortfolio.Text, m_TPComboBoxInstrument.Text, ref arrlistKeys);
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Disposing the previous timer first means only the latest keystroke's timer can clear
            // the search. A non-alphanumeric key also stops it.
            if (m_TimerGrid != null)
                m_TimerGrid.Dispose();

            // The key is upper-cased, so lowercase letters count. The accepted ranges are ASCII
            // 48–57 ('0'–'9') and 65–90 ('A'–'Z'), whatever the variable names say.
            string ch = Convert.ToString(e.KeyChar).ToUpper();

            int nMinUpperAlpha = 65, nMaxUpperAlpha = 90;
            int nMinLowerAlpha = 48, nMaxLowerAlpha = 57;

            int n = Convert.ToChar(ch);
            if ((n >= nMinLowerAlpha && n <= nMaxLowerAlpha) || (n >= nMinUpperAlpha && n <= nMaxUpperAlpha))
            {
                // Fires once after 1000 ms and then every
                // TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND ms. The first firing normally clears
                // the search and disposes this timer. Typing "R" then "E" within a second
                // therefore searches "RE", while a longer pause restarts from "E".
                m_TimerCallBackGrid = new System.Threading.TimerCallback(ResetGridSearchValue);
                m_objGridSearchToken = new object();
                m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken,
                                    1000, TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND);
                // An empty prefix means a fresh search, so the scan start is reset to row 0. It
                // stays empty only after a timer reset or a non-alphanumeric key.
                if (string.IsNullOrEmpty(m_strSearchGrid))
                    m_nIndexCount = 0;
                m_strSearchGrid += ch;
                if (m_dgvGridView.Columns.Contains("sDescription"))
                {
                    if (m_dgvGridView.Columns["sDescription"].Visible)
                    {
                        // A new search starts from the top; while a prefix is typed it goes on from the
                        // row of the last match. Matching uses
                        // StartsWith, which is case- and culture-sensitive.
                        for (int i = m_nIndexCount; i < m_dgvGridView.Rows.Count; i++)
                        {
                            // The cell value is converted with Convert.ToString, so null cells
                            // become empty strings and never match a non-empty prefix.
                            if (Convert.ToString(m_dgvGridView["sDescription", i].Value).StartsWith(m_strSearchGrid))
                            {
                                m_dgvGridView["sDescription", i].Selected = true;
                                // The post-increment stores i itself, the matching row, as the
                                // next start. When no row matches, the start row and the prefix
                                // are left unchanged.
                                m_nIndexCount = i++;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Any other key drops the typed prefix, so the next letter or digit starts a new
                // search from the top.
                m_strSearchGrid = "";
            }
        }

        public void ResetGridSearchValue(Object f_object)
        {
            // This runs on a thread-pool thread, so the reset and the disposal of the timer that
            // raised it are handed to the UI thread, and only if no newer timer has replaced it.
            try
            {
                // BeginInvoke throws InvalidOperationException if the form has no window handle,
                // for example after it closes. That case is swallowed so a late timer does
                // nothing.
                BeginInvoke((MethodInvoker)delegate
                {
                    // Reference comparison with the current token; a newer keystroke has already
                    // disposed this timer and owns the search text.
                    if (f_object == m_objGridSearchToken)
                    {
                        m_strSearchGrid = "";
                        m_TimerGrid.Dispose();
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Toggles the link state and raises the matching event with this form. The icon and
        /// tooltip then show the action the next click will perform: when linked the button shows
        /// Unlink, when unlinked it shows Link.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                #region IF looop Unlink Button...
                if (!IsLinkStrategyReport)
                {
                    IsLinkStrategyReport = true;
                    // The event is raised only when it has subscribers. The flag and button are
                    // updated either way.
                    if (m_eventLinked != null)
                        m_eventLinked(this);

                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                }
                #endregion
                #region ELSE IF looop Link Button...
                else if (IsLinkStrategyReport)
                {
                    IsLinkStrategyReport = false;
                    if (m_eventUnlinked != null)
                        m_eventUnlinked(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }

                #endregion
            }
            catch (Exception r_ex)
            {
                // Failures are logged rather than thrown. A handler exception after the flag was
                // set leaves the flag toggled but the button showing the old action.
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", r_ex.Message, (short)enumLogFlag.Open);
            }
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // Reuses the button handler, which reads neither argument, so the menu item and the
            // button toggle the same state.
            m_ButtonLinkUnlink_Click(null, null);
        }


        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicks reach the shared grid handler only while the report is linked.
                if (IsLinkStrategyReport)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch(Exception r_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", r_ex.Message, (short)enumLogFlag.Open);
            }
        }

        #region FormClosing...
        private void CFrmStrategyReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raised on every close, even if the form was never linked, so subscribers must
            // tolerate an unlink for a form they do not track.
            if (m_eventUnlinked != null)
                m_eventUnlinked(this);
        }
        #endregion

        private void m_TextBoxNoOfDays_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_LabelCondition_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard pattern: designer components are released only on explicit disposal, not from a
        /// finalizer, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
