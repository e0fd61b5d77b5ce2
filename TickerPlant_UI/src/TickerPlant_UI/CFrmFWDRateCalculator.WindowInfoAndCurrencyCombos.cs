/*
 * Provides the window identity, grid default images, key checks, setup sequence and the currency
 * and report-type combo boxes of the CFrmFWDRateCalculator form, plus static helpers that turn a
 * count of seconds into a date string. SetAttributes loads the column and visual profiles, adds
 * one row to the calculator grid, then fills the quote-format and currency combos. Choosing a
 * currency sets m_nDefaultDivisionFactor and m_nDefaultFormatConverter and refills the month-rates
 * combo. A selection change in that combo rebuilds the column profile and ends with
 * SendCurrencyBcastRequest. m_bIsFirstTime is true while setup runs. m_arrKeys holds the keys that
 * IsKeyExist checks and that are passed on when the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Drawing;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using ZedGraph;
using TickerPlant_Global;
namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Get Document String
        // function to give the document name
        public string GetWindowName()
        {
            // Returns the same text as the static GetFWDCalculatorString, so a caller holding an
            // instance and a caller without one get the same identifier.
            return "CFrmFWDRateCalculator";
        }
        public Rectangle GetWindowRectangle()
        {
            // Bounds and WindowState are read from the form at the time of the call, so they
            // report its current position and state.
            return this.Bounds;
        }
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        public static string GetFWDCalculatorString()
        {
            return "CFrmFWDRateCalculator";
        }
        #endregion


        #region Event Handlers
        #region Click Event

        /// <summary>
        /// The grid raises this when a user enters its new row, and SetAttributes calls it directly
        /// for row 0; it puts the resource image into the first cell.
        /// </summary>
        private void m_dgvGridViewCalculator_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // The resource manager is built from the form's own resources on every call;
                // GetObject returns null for a missing name, and the cell is then left empty.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmFWDRateCalculator));
                e.Row.Cells[0].Value = (Image)resources.GetObject("Column1.Image");
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                    "m_dgvGridViewCalculator_DefaultValuesNeeded()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// Both image columns are looked up by name in order; if the first name is missing the
        /// indexer throws, the second cell is never set, and the error is logged at medium level.
        /// </summary>
        private void m_dgvGridViewForward_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmFWDRateCalculator));
                e.Row.Cells["BaseDateImageColumn"].Value = (Image)resources.GetObject("BaseDateImageColumn.Image");
                e.Row.Cells["ForwardDateImageColumn"].Value = (Image)resources.GetObject("ForwardDateImageColumn.Image");
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                    "m_dgvGridViewForward_DefaultValuesNeeded()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        public void CFrmFWDRateCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The keys held by this window are passed to SendEventDelBCastRequestEvnt with 1 when the form closes.
            SendEventDelBCastRequestEvnt(m_arrKeys, 1);
        }
        /// <summary>
        /// An empty m_arrKeys answers false without searching; otherwise the answer is
        /// ArrayList.Contains, which uses Equals and so needs an exact, case-sensitive string
        /// match.
        /// </summary>
        public bool IsKeyExist(string f_strKey)
        {
            if (m_arrKeys.Count > 0)
            {
                if (m_arrKeys.Contains(f_strKey) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Decides whether the given keys still fit, using m_objArrayListKeyCheck as a three-slot
        /// list of row limit, rows already in use, and a Hashtable of keys already held; keys
        /// already in the table cost nothing.
        /// </summary>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            // Slot 0 goes through ToString and Convert, slot 1 is unboxed directly and must hold a
            // boxed int, and slot 2 must be a Hashtable; with no try block, a short list or wrong
            // type throws to the caller.
            int nTotalRows = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
            int nGroundTotal = (int)m_objArrayListKeyCheck[1];
            Hashtable objArrayListKeys = new Hashtable();
            objArrayListKeys = (Hashtable)m_objArrayListKeyCheck[2];

            int nPossible = 0;
            // If the used count is at most the limit minus the number of keys asked for, all of
            // them fit even if each one is new, and true comes back without a lookup. For example,
            // with a limit of 100, 90 in use and 3 keys, 90 is not above 97, so the answer is
            // true.
            if (nGroundTotal > nTotalRows - f_arrayKey.Count)
            {
                foreach (string strKey in f_arrayKey)
                {
                    if (objArrayListKeys.Contains(strKey) == false)
                    {
                        nPossible = nPossible + 1;
                    }
                }
            }
            else
            {
                return true;
            }
            // Only new keys add to the count. With a limit of 100, 98 in use and 3 keys of which 1
            // is new, i is 100 minus 99, which is 1, so the answer is true. If all 3 are new, i is
            // -1 and the answer is false.
            int i = (nTotalRows - (nGroundTotal + nPossible));
            if (i >= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Any click on the main grid hides the month calendar and closes m_objCalender, so a
        /// calendar left open from a date cell does not stay on screen.
        /// </summary>
        private void m_dgvGridView_MouseClick(object sender, MouseEventArgs e)
        {
            monthCalendar1.Visible = false;
            m_objCalender.Close();
        }

        private void CFrmFWDRateCalculator_Activated(object sender, EventArgs e)
        {
            // MDIChildrenZOrderChangeEvent is an optional callback, and it is raised only when something has subscribed.
            if (MDIChildrenZOrderChangeEvent!=null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }
        #endregion Events

        #region Private Method
        /// <summary>
        /// Clicking a column header of m_dgvGridView then no longer reorders its rows; a failure
        /// part way leaves the earlier columns changed and is logged.
        /// </summary>
        private void DisableSorting()
        {
            try
            {
                for (int i = 0; (i < m_dgvGridView.Columns.Count); i++)
                {
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "DisableSorting()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// Does the same for every column of m_dgvGridViewCalculator.
        /// </summary>
        private void DisableSortingCalc()
        {
            try
            {
                for (int i = 0; (i < m_dgvGridViewCalculator.Columns.Count); i++)
                {
                    m_dgvGridViewCalculator.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "DisableSortingCalc()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// Runs the form's setup in order: column profile, menu check states, visual settings,
        /// label, the calculator grid's first row, and then the combo boxes. The combo fills come
        /// last because setting a currency starts the chain of selection handlers that relies on
        /// the profiles loaded above.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // m_bIsFirstTime is set back to false only by the last line of the try block, so
                // an exception anywhere in setup leaves it true.
                m_bIsFirstTime = true;
                this.Tag = "FWD-Rate Calc";

                // The saved web settings are read only when no column profile exists yet, so a
                // profile set before this call is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                if (m_objColumnInfoSelected == null)
                {
                    // On a workspace load with no selected profile, the saved profile becomes the
                    // selected one and m_objColumnInfo is replaced with the default profile.
                    // Outside a workspace load, both stay as they are here.
                    if (CheckWorkSpaceLoad == true)
                    {
                        this.m_objColumnInfoSelected = this.m_objColumnInfo;
                        m_objColumnInfo = new CUIColumnInfo();
                        ReturnFwdRateCalcDefaultProfile(ref m_objColumnInfo);
                    }
                }
                else
                {
                    this.UpdateColumnProfileInGridView(m_objColumnInfoSelected, m_objColumnInfo);
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;
                // The broken and forward menu checks show the opposite of the LeftCollapsed and
                // RightCollapsed flags, and the Mid check box copies IsMIDChecked; these are
                // restored only on a workspace load.
                if (CheckWorkSpaceLoad == true)
                {
                    if (LeftCollapsed == false)
                    {
                        this.m_ToolStripMenuItembrokenFwd.Checked = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItembrokenFwd.Checked = false;
                    }
                    if (RightCollapsed == false)
                    {
                        this.m_ToolStripMenuItemfwdFwd.Checked = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItemfwdFwd.Checked = false;
                    }
                    if (IsMIDChecked == true)
                    {
                        this.m_checkBoxMid.Checked = true;
                    }
                    else
                    {
                        this.m_checkBoxMid.Checked = false;
                    }
                   
                }
               
                if (VisualSettings != null)
                {
                    // This branch declares a local of the same name that holds the workspace copy
                    // and applies it; the field m_objVisualSetting is not assigned here.
                    CVisualSettingStructure m_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(m_objVisualSetting);
                }
                else
                {
                    // Without saved visual settings, they are read from the web settings and also
                    // stored as the workspace copy, so both hold the same object.
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                SetScrollBars(ScrollBars);
                this.m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                monthCalendar1.Visible = false;
                this.m_dgvGridViewCalculator.RowHeadersVisible = false;
                this.m_dgvGridViewForwards.RowHeadersVisible = false;
                // Rows.Add does not raise DefaultValuesNeeded, so the handler is called directly
                // for row 0 with a null sender to put its image in place.
                m_dgvGridViewCalculator.Rows.Add();
                DataGridViewRowEventArgs e = new DataGridViewRowEventArgs(m_dgvGridViewCalculator.Rows[0]);
                m_dgvGridViewCalculator_DefaultValuesNeeded(null, e);

                FillQuoteFormatComboBox();
                FillCurrencyNameComboBox();
               
                m_bIsFirstTime = false;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "SetAttributes()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// Adds only the pairs the user's exchange privileges allow. Pairs ending in INR other than
        /// USDINR need both the IML and NSE privileges, USDINR needs only NSE, NDFINR needs only
        /// LME, and the USD-based pairs need only IML.
        /// </summary>
        public void FillCurrencyNameComboBox()
        {
            try
            {
                bool IsMCXSXCurrencyAllowed = false;
                bool IsNSELimitedAllowed = false;
                bool IsLMENSELimitedAllowed = false;
                // A privilege counts only when IsExchangePrivilegeAllowed returns exactly 1; any
                // other value leaves the flag false.
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)EXCHANGEINDEX.IML))
                {
                    IsMCXSXCurrencyAllowed = true;
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)EXCHANGEINDEX.NSE))
                {
                    IsNSELimitedAllowed = true;
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)EXCHANGEINDEX.LME))
                {
                    IsLMENSELimitedAllowed = true;
                }
                if (IsMCXSXCurrencyAllowed)
                {
                    if (IsNSELimitedAllowed) m_TPComboBoxCurrencyName.Items.Add("AUDINR");
                }
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("AUDUSD");
                if (IsMCXSXCurrencyAllowed)
                {
                    if (IsNSELimitedAllowed)
                    {
                        m_TPComboBoxCurrencyName.Items.Add("CADINR");
                        m_TPComboBoxCurrencyName.Items.Add("CHFINR");
                        m_TPComboBoxCurrencyName.Items.Add("EURINR");
                    }
                }
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("EURUSD");
                if (IsMCXSXCurrencyAllowed)
                {
                    if (IsNSELimitedAllowed) m_TPComboBoxCurrencyName.Items.Add("GBPINR");
                }
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("GBPUSD");
                if (IsMCXSXCurrencyAllowed)
                {
                    if (IsNSELimitedAllowed)
                    {
                        m_TPComboBoxCurrencyName.Items.Add("JPYINR");
                        m_TPComboBoxCurrencyName.Items.Add("NOKINR");
                    }
                }
                if (IsLMENSELimitedAllowed) m_TPComboBoxCurrencyName.Items.Add("NDFINR");
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("USDCAD");
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("USDCHF");
                if (IsNSELimitedAllowed) m_TPComboBoxCurrencyName.Items.Add("USDINR");
                if (IsMCXSXCurrencyAllowed)
                {
                    m_TPComboBoxCurrencyName.Items.Add("USDJPY");
                    m_TPComboBoxCurrencyName.Items.Add("USDMYR");
                    m_TPComboBoxCurrencyName.Items.Add("USDNOK");
                    m_TPComboBoxCurrencyName.Items.Add("USDZAR");
                    //For Polish Zloty December 31, 2009
                    m_TPComboBoxCurrencyName.Items.Add("USDPLN");
                    //To Have Swedish Krona July 27, 2010
                    m_TPComboBoxCurrencyName.Items.Add("USDSEK");
                }
                if (IsMCXSXCurrencyAllowed)
                {
                    if (IsNSELimitedAllowed)
                    {
                        m_TPComboBoxCurrencyName.Items.Add("SGDINR");
                        m_TPComboBoxCurrencyName.Items.Add("THBINR");
                        m_TPComboBoxCurrencyName.Items.Add("ZARINR");
                        m_TPComboBoxCurrencyName.Items.Add("AEDINR");
                        m_TPComboBoxCurrencyName.Items.Add("CNYINR");
                        m_TPComboBoxCurrencyName.Items.Add("NZDINR");
                    }
                }
                if (IsMCXSXCurrencyAllowed) m_TPComboBoxCurrencyName.Items.Add("AEDUSD");
                // Sorted puts the list in alphabetical order, so the order of the Add calls above
                // does not decide what the user sees.
                m_TPComboBoxCurrencyName.Sorted = true;
                // A stored Currency value is restored first. Without one, USDINR is chosen when
                // the NSE privilege added it, and otherwise the first sorted entry is used.
                if (Currency != "" && Currency != null)
                {
                    m_TPComboBoxCurrencyName.Text = Currency;

                }
                else if (m_TPComboBoxCurrencyName.Items.Contains("USDINR") == true)
                {
                    m_TPComboBoxCurrencyName.Text = "USDINR";
                }
                else
                {
                    // When no privilege is granted the list is empty, index 0 raises an exception,
                    // and the catch below logs it with nothing selected.
                    m_TPComboBoxCurrencyName.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillCurrencyNameComboBox()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }

        /// <summary>
        /// Stores the chosen pair in the filter criteria and m_strFWDCalcCurrencyName, sets the two
        /// scaling factors, then refills the month-rates combo, which in turn runs the report-type
        /// handler.
        /// </summary>
        private void m_TPComboBoxCurrencyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strCurrency = m_TPComboBoxCurrencyName.Text;
                m_strFWDCalcCurrencyName = m_TPComboBoxCurrencyName.Text;
                m_dgvGridView.Focus();

                    this.m_TPComboBoxMonthRates.Enabled = true;
                    // Each pair added by FillCurrencyNameComboBox gets a value here. USDINR,
                    // USDJPY and EURINR get 100, the long list and GBPUSD get 10000, and a name in
                    // no list leaves the previous factor unchanged.
                    if (m_TPComboBoxCurrencyName.Text == "USDINR" || m_TPComboBoxCurrencyName.Text == "USDJPY" || m_TPComboBoxCurrencyName.Text == "EURINR")
                    {
                        m_nDefaultDivisionFactor = 100;
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "EURUSD" || m_TPComboBoxCurrencyName.Text == "AUDUSD"
                        || m_TPComboBoxCurrencyName.Text == "AEDUSD" || m_TPComboBoxCurrencyName.Text == "USDCHF" || m_TPComboBoxCurrencyName.Text == "USDCAD" || m_TPComboBoxCurrencyName.Text == "JPYINR"
                        || m_TPComboBoxCurrencyName.Text == "CHFINR" || m_TPComboBoxCurrencyName.Text == "AUDINR" || m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "CADINR"
                        || m_TPComboBoxCurrencyName.Text == "USDMYR" || m_TPComboBoxCurrencyName.Text == "NZDINR" || m_TPComboBoxCurrencyName.Text == "NZDUSD" || m_TPComboBoxCurrencyName.Text == "NOKINR" || m_TPComboBoxCurrencyName.Text == "SGDINR" || m_TPComboBoxCurrencyName.Text == "USDNOK" || m_TPComboBoxCurrencyName.Text == "USDSGD" || m_TPComboBoxCurrencyName.Text == "ZARINR"
                        || m_TPComboBoxCurrencyName.Text == "THBINR" || m_TPComboBoxCurrencyName.Text == "USDZAR" || m_TPComboBoxCurrencyName.Text == "USDPLN" || m_TPComboBoxCurrencyName.Text == "AEDINR"
                        || m_TPComboBoxCurrencyName.Text == "CNYINR" || m_TPComboBoxCurrencyName.Text == "USDSEK")
                    {
                        m_nDefaultDivisionFactor = 10000;
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "GBPUSD")
                    {
                        m_nDefaultDivisionFactor = 10000;
                    }
                    // The converter lists hold the same pairs as the division-factor lists above,
                    // so for those pairs both fields end up equal, for example 100 and 100 for
                    // USDINR.
                    if (m_TPComboBoxCurrencyName.Text == "USDINR" || m_TPComboBoxCurrencyName.Text == "USDJPY" || m_TPComboBoxCurrencyName.Text == "EURINR")
                    {
                        m_nDefaultFormatConverter = 100;
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "EURUSD" || m_TPComboBoxCurrencyName.Text == "AUDUSD"
                        || m_TPComboBoxCurrencyName.Text == "AEDUSD" || m_TPComboBoxCurrencyName.Text == "USDCHF" || m_TPComboBoxCurrencyName.Text == "USDCAD"
                        || m_TPComboBoxCurrencyName.Text == "CHFINR" || m_TPComboBoxCurrencyName.Text == "AUDINR" || m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "CADINR"
                        || m_TPComboBoxCurrencyName.Text == "NZDINR" || m_TPComboBoxCurrencyName.Text == "NZDUSD"
                        || m_TPComboBoxCurrencyName.Text == "JPYINR" || m_TPComboBoxCurrencyName.Text == "NOKINR" || m_TPComboBoxCurrencyName.Text == "SGDINR" || m_TPComboBoxCurrencyName.Text == "USDMYR" || m_TPComboBoxCurrencyName.Text == "USDNOK" || m_TPComboBoxCurrencyName.Text == "USDSGD" || m_TPComboBoxCurrencyName.Text == "ZARINR"
                        || m_TPComboBoxCurrencyName.Text == "THBINR" || m_TPComboBoxCurrencyName.Text == "USDZAR" || m_TPComboBoxCurrencyName.Text == "USDPLN" || m_TPComboBoxCurrencyName.Text == "AEDINR"
                        || m_TPComboBoxCurrencyName.Text == "CNYINR" || m_TPComboBoxCurrencyName.Text == "USDSEK")
                    {
                        m_nDefaultFormatConverter = 10000;
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "GBPUSD")
                    {
                        m_nDefaultFormatConverter = 10000;
                    }
                    //For CurrencyDec2_0813, that 1000 Multiplication factor will be used
                    else if (m_TPComboBoxCurrencyName.Text == "NDFINR")
                    {
                        m_nDefaultDivisionFactor = 100;
                        m_nDefaultFormatConverter = 1000;
                    }
                    
                FillMonthRatesComboBox();
                    UpdateColumnProfileInGridView(m_objColumnInfoSelected, m_objColumnInfo);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                    "m_TPComboBoxCurrencyName_SelectedIndexChanged()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// The list is rebuilt from scratch on every currency change, so it always holds exactly
        /// these two entries.
        /// </summary>
        private void FillMonthRatesComboBox()
        {
            try
            {
                m_TPComboBoxMonthRates.Items.Clear();
                m_TPComboBoxMonthRates.Items.Add("Month End Rates");
                m_TPComboBoxMonthRates.Items.Add("Month Wise Rates");
                if (CheckWorkSpaceLoad == true)
                {
                    // On a workspace load a saved ReportType wins. Otherwise USDINR, EURINR,
                    // GBPINR and JPYINR start on Month End Rates and every other pair starts on
                    // Month Wise Rates; for example, USDSEK selects index 1.
                    if (ReportType != "" && ReportType!=null)
                    {
                        m_TPComboBoxMonthRates.Text = ReportType;
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "USDINR" || m_TPComboBoxCurrencyName.Text == "EURINR" || m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
                    {
                        m_TPComboBoxMonthRates.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboBoxMonthRates.SelectedIndex = 1;
                    }
                }
                else
                {
                    if (m_TPComboBoxCurrencyName.Text == "USDINR" || m_TPComboBoxCurrencyName.Text == "EURINR" || m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "JPYINR")
                    {
                        m_TPComboBoxMonthRates.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboBoxMonthRates.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillMonthRatesComboBox()", exp.Message, (short)(eLogLevel.eMedium));
            }
        }

        /// <summary>
        /// Records the report type, rebuilds the default column profile, applies the selected
        /// profile over it, and then asks for currency data with SendCurrencyBcastRequest.
        /// </summary>
        private void m_TPComboBoxMonthRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strReportType = m_TPComboBoxMonthRates.Text;
                m_strFWDCalcMonthRates = m_TPComboBoxMonthRates.Text;
                // m_objColumnInfo is replaced with a fresh default profile on every change, so
                // column settings held there before are dropped.
                m_objColumnInfo = new CUIColumnInfo();
                ReturnFwdRateCalcDefaultProfile(ref m_objColumnInfo);
                // With no selected profile yet, the grid first gets the full default, then a
                // default selected profile is built and applied on top; later changes call
                // UpdateField before applying the existing selection.
                if (m_objColumnInfoSelected == null)
                {
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    m_objColumnInfoSelected = new CUIColumnInfo();
                    ReturnFwdRateCalcDefaultSelectedProfile(ref m_objColumnInfoSelected);
                    this.UpdateColumnProfileInGridView(m_objColumnInfoSelected, m_objColumnInfo);
                }
                else
                {
                    UpdateField();
                    this.UpdateColumnProfileInGridView(m_objColumnInfoSelected, m_objColumnInfo);
                }
                m_dgvGridView.Focus();
                // The request is sent last, after the filter criteria and the column layout have
                // been updated for the new report type.
                SendCurrencyBcastRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_TPComboBoxMonthRates_SelectedIndexChanged()",
                    exp.Message, (short)(eLogLevel.eMedium));
            }
        }
        /// <summary>
        /// Returns the base date string for a market segment id. Only the three BSEFO segments use
        /// the earlier base; the named group and the default share the same later base.
        /// </summary>
        public static string GetBaseLineDate(string f_strMktSegId)
        {
            string strSentDate = "";
            try
            {
                // A null string converts to 0 and falls to the default, while non-numeric text
                // throws and is logged, and the empty initial value is then returned.
                int MktSegmentID = Convert.ToInt32(f_strMktSegId);
                switch (MktSegmentID)
                {
                    case (int)eMasterMktSegment.MCXCO:
                    case (int)eMasterMktSegment.MCXXX_O:
                    case (int)eMasterMktSegment.NCXCO:
                    case (int)eMasterMktSegment.NCXXX_O:
                    case (int)eMasterMktSegment.NSEFO:
                    case (int)eMasterMktSegment.NSECO:
                    case (int)eMasterMktSegment.NSECOMFUT:
                    case (int)eMasterMktSegment.NSECOMOPT:
                    case (int)eMasterMktSegment.MCXCDS:
                    case (int)eMasterMktSegment.MCXSXCO:
                    case (int)eMasterMktSegment.NCDEX:
                        strSentDate = "01/01/1980" + " " + "00:00:00";
                        break;
                    case (int)eMasterMktSegment.BSEFO:
                    case (int)eMasterMktSegment.BSEFO_COM:
                    case (int)eMasterMktSegment.BSEFO_CDS:
                        strSentDate = "01/01/1970" + " " + "00:00:00";
                        break;
                    default:
                        strSentDate = "01/01/1980" + " " + "00:00:00";
                        break;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "GetBaseLineDate()", exp.Message, (short)(eLogLevel.eMedium));
            }
            return strSentDate;
        }
        /// <summary>
        /// Adds the given seconds to the segment's base and formats the result; an empty base or a
        /// result outside the DateTime range throws, is logged, and yields an empty string.
        /// </summary>
        public static string ConvertToDateTime(double f_dblSeconds, string f_strMktSegId)
        {
            string strdate;
            DateTime objdate;
            double dblsec;
            string strretdate;
            string convertedDateTime;
            try
            {
                strdate = GetBaseLineDate(f_strMktSegId);
                // Day and month in the base string are both one, so the culture's day-month order
                // does not change what Parse reads.
                objdate = DateTime.Parse(strdate);
                dblsec = Convert.ToDouble(f_dblSeconds);
                // For example, 86400 seconds on a 1980 segment gives "02-January-1980 00:00:00
                // IST". The HH format is a 24-hour clock, so the morning and the evening of the
                // same hour read differently. IST is appended as text and no
                // time-zone conversion is done.
                strretdate = objdate.AddSeconds(dblsec).ToString("dd-MMMM-yyyy HH:mm:ss") + " IST";
                convertedDateTime = strretdate.Trim();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ConvertToDateTime()", exp.Message, (short)(eLogLevel.eMedium));
                // Callers get an empty string instead of an exception, so an empty result is the
                // sign that the conversion failed.
                convertedDateTime = "";
            }
            return convertedDateTime;
        }
        #endregion Private Method
        #endregion
    }
}
