/*
 * Drives a chart form whose HTML page, hosted in a WebBrowser control, sends commands by changing
 * its document title, and keeps the form's subscription tables in step with the keys those titles
 * carry. The title handler recognises duration, panel toggle, minimise/maximise, quick-watch open
 * ("CIC"), symbol-set ("ST") and plain key titles. Symbol-set and '#' titles then feed a
 * reconciliation pass that deletes subscriptions for keys that left the chart and sends add
 * requests for keys that joined it. m_objChartHashTable, m_objChartTitleHashTable,
 * m_objContractTypeHashTable and m_objChartTypeHashTable move together: a dropped key leaves all
 * four, and membership in m_objChartTypeHashTable decides whether an add request is sent.
 * InitializeChartComponent wires the browser events and loads the local page, the Load handler
 * restores toolbar and window state, and the location and size handlers keep the saved restore
 * bounds and the chart element's size current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Collections;
using System.Security.Permissions;

namespace VelviNor
{
    public partial class CFrmCustomIndexChart : System.Windows.Forms.Form, TickerPlant_UI.IGeneralUIWindow, TickerPlant_Common.IChartToolbar
    {
        /// <summary>
        /// Runs each time the hosted page changes its title, so the title acts as a one-way command
        /// channel from script to the form. Several checks are independent ifs rather than one
        /// chain, so one title can trigger more than one block; the '#' and symbol-set branches
        /// fill l_objWithoutCompleteDetList, and only then does the subscription reconciliation at
        /// the end run.
        /// </summary>
        private void m_objWebBrowserChart_DocumentTitleChanged(object sender, EventArgs e)
        {

            // Trimmed copy used for the command branches further down; it may be rewritten by the
            // "---" replacement, while the duration, panel and min/max checks read DocumentTitle
            // again directly.
            String l_strTitle = m_objWebBrowserChart.DocumentTitle.Trim();

            // Working lists: l_objNewKeys holds the "key;symbol" entries of a symbol-set title,
            // l_strKeys the chart keys still carrying any '<' suffix, l_objContractDetailsList
            // those keys after the near-month rewrite, and l_objWithoutCompleteDetList the keys
            // with the '<' suffix cut off, which drives the reconciliation.
            ArrayList l_objNewKeys = new ArrayList();
            ArrayList l_objContractDetailsList = new ArrayList();
            ArrayList l_objWithoutCompleteDetList = new ArrayList();
            ArrayList l_strKeys = new ArrayList();
            string l_strKey = "";
            string l_strSymbol = "";
            Int32 l_ncount = 0;


            #region NSE FAO DURATION
            if ((m_objWebBrowserChart.DocumentTitle.Trim()).Contains("DURATION"))
            {
                // Leading '=' characters are dropped and the rest is split on '=', so element 1 is
                // the text after the first remaining '='. For "DURATION=WK" the parts are
                // "DURATION" and "WK" and the flag becomes true; any value other than D, WK, MT or
                // YR sets it false.
                string l_NSEFAOHtmlDuration = m_objWebBrowserChart.DocumentTitle.Trim().TrimStart('=');
                string[] l_strarNSEFAODurationFormationKeyValue = l_NSEFAOHtmlDuration.Split('=');
                if (l_strarNSEFAODurationFormationKeyValue[1] == "D" || l_strarNSEFAODurationFormationKeyValue[1] == "WK" || l_strarNSEFAODurationFormationKeyValue[1] == "MT" || l_strarNSEFAODurationFormationKeyValue[1] == "YR")
                {
                    m_bNSEFAODuration = true;
                }
                else
                {
                    m_bNSEFAODuration = false;
                }
            }
            #endregion

            // Show/Hide From Web On Chart Resize
            if ((m_objWebBrowserChart.DocumentTitle.Trim()).Contains("ShowHidePanel"))
            {
                // m_bIsHide toggles on every "ShowHidePanel" title. Hiding collapses the toolbar
                // to zero height and hides the four shortcut buttons; showing restores height 25
                // and leaves button visibility to EnableDisableshortcutButtons.
                if (!m_bIsHide)
                {
                    m_ToolStripChart.Visible = false;
                    m_ToolStripChart.Height = 0;
                    m_bIsHide = true;

                    m_buttonM.Visible = false;
                    m_buttonD.Visible = false;
                    m_buttonI.Visible = false;
                    m_buttonW.Visible = false;

                }
                else
                {
                    m_ToolStripChart.Visible = true;
                    m_ToolStripChart.Height = 25;
                    m_bIsHide = false;

                    EnableDisableshortcutButtons();

                }
                // The chart element is resized after the toolbar height changes, so the height
                // below reflects the new layout and the chart takes over or gives back the 25
                // toolbar pixels.
                if (m_objWebBrowserChart != null)
                {
                    try
                    {
                        if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                        {
                            try
                            {
                                // Width is the form width less 8 pixels. Each attribute is set in
                                // its own try so a failure on width does not stop the height
                                // update.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                            }
                            catch (Exception ex)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "FrmCustomIndexChart()", "111111 " + ex.Message, 3);
                            }
                            try
                            {

                                // Height is the client height less the toolbar, label and symbol
                                // search panel heights and 5 more pixels. With client height 600,
                                // toolbar 25, label 20 and panel 30 the chart gets 520; with the
                                // toolbar hidden (height 0) it gets 545.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                            }
                            catch (Exception ex)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "FrmCustomIndexChart()", "222222 " + ex.Message, 3);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "FrmCustomIndexChart()", "333333 " + ex.Message, 3);
                    }
                }
            }


            #region Custom Title
            // TitleChange
            if (l_strTitle.Contains("---"))
            {
                // A "---" sequence in the title is turned into a single backslash before any of
                // the command prefixes below are tested.
                l_strTitle = l_strTitle.Replace("---", "\\");
            }
            #endregion
            #region minimize/Maximize

            // The raw title only has to contain "min" or "max" to enter, but nothing happens
            // unless the trimmed title is exactly "max" or "min".
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("min") || m_objWebBrowserChart.DocumentTitle.Trim().Contains("max"))
            {
                if (l_strTitle == "max")
                {
                    // "max" toggles: the first one maximises, the next one restores the saved
                    // bounds. The flag is set before MaximizeWindowEvent is raised, so if that
                    // event resizes or moves the form, the SizeChanged and LocationChanged
                    // handlers see it and leave the saved restore bounds untouched.
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)//MinToMax
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;// MaxToMin
                        MaximizeWindowEvent(this);
                    }
                    else
                    {
                        // Restores the bounds last recorded while the form was in normal state;
                        // m_bMaximize is still true while Size and Location are assigned, so these
                        // assignments do not overwrite the saved values either.
                        Size = m_objRestoreSize;    // Back and Forth
                        Location = m_objLocation;
                        m_bMaximize = false;
                    }

                }
                else if (l_strTitle == "min")
                {
                    if (!m_bMinimize)
                    {
                        // m_bMinimize stays true until a later "max" title clears it, and while it
                        // is true the location and size handlers stop recording restore bounds.
                        m_bMinimize = true;
                    }
                    m_bMaximize = false;
                    WindowState = FormWindowState.Minimized;
                }
            }

            #endregion
            // Quick-watch open: fields are separated by ';', field 3 is the chart key, field 4 the
            // symbol and field 19, present only when there are at least 20 fields, the expiry
            // date. All three outcomes return, so these titles never reach the reconciliation at
            // the end; a "CIC" title without ';' does nothing.
            if (l_strTitle.StartsWith("CIC"))
            {
                if (l_strTitle.Contains(";"))
                {
                    string[] l_strChartDetails = l_strTitle.Split(';');
                    string l_strKeyForChartData = l_strChartDetails[3];

                    // When the key carries a '<' suffix, only the text before the first '<' is
                    // kept. If the text after the last '<' is not a whole number, Convert throws
                    // before the key is reassigned, the exception is swallowed and the key keeps
                    // its suffix.
                    if (l_strKeyForChartData.Contains('<'))
                    {
                        try
                        {
                            Int32 l_nContractType = Convert.ToInt32(l_strKeyForChartData.Split('<')[(l_strKeyForChartData.Split('<').Length - 1)]);
                            l_strKeyForChartData = l_strKeyForChartData.Split('<')[0];
                            for (Int32 p = 1; p < l_strKeyForChartData.Split('<').Length - 1; p++)
                            {
                                l_strKeyForChartData += '<' + l_strKeyForChartData.Split('<')[p];
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    string l_strChartSymbol = l_strChartDetails[4];
                    Int32 l_nExpirydate = 0;
                    // GetKeyFromChartKey returns a '|'-separated market key; its field 0 and field
                    // 2 decide below whether the chart is opened here.
                    string l_strKeyForMarket = GetKeyFromChartKey(l_strKeyForChartData);
                    if (l_strChartDetails.Length > 19)
                    {
                        l_nExpirydate = Convert.ToInt32(l_strChartDetails[19]);
                    }
                    string[] l_arrStrKeyForMarket = l_strKeyForMarket.Split('|');
                    int l_nContractTypeOfData = 0;
                    // An empty field 2 leaves the data type at 0.
                    if (l_arrStrKeyForMarket[2] != null && l_arrStrKeyForMarket[2] != "")
                    {
                        l_nContractTypeOfData = Convert.ToInt32(l_arrStrKeyForMarket[2]);
                    }
                    // Titles whose market field 0 is 38, or whose field 2 is a key of
                    // CCommonFunctions.m_objMBSymbolsHashTable, return without opening a chart.
                    if (l_arrStrKeyForMarket[0] != null && l_arrStrKeyForMarket[0] != "" && Convert.ToInt32(l_arrStrKeyForMarket[0]) == 38)
                    {
                        #region Check for EUREX in Toolbox
                        return;
                        #endregion
                    }
                    else if (CCommonFunctions.m_objMBSymbolsHashTable.ContainsKey(Convert.ToInt32(l_nContractTypeOfData)))
                    {
                        #region Check for MB in Toolbox
                        return;
                        #endregion
                    }
                    else
                    { 
                        // For every symbol it may be contract specific or continuous                    
                        OpenChartFromQuickWatch(l_strKeyForMarket, l_strKeyForChartData, l_strChartSymbol, 1, l_nExpirydate);
                        // Every other key opens through OpenChartFromQuickWatch, with 1 passed
                        // before the expiry date.
                        return;
                    }
                }

            }
            else if (l_strTitle.StartsWith("ST"))
            {
                // Symbol-set title, shaped like "ST#key1;SYM1#key2;SYM2#formula#Yes". The three
                // joined strings are rebuilt from scratch for every symbol-set title.
                m_strUpdatedKeyWithStarToReplace = "";
                m_strUpdatedKeyToReplace = "";
                m_srtUpdatedSymbolToReplace = "";

                if (l_strTitle.Contains("#"))
                {
                    if (l_strTitle.EndsWith("#Yes"))
                    {
                        // "Yes" means the symbol set is replaced, so the old details are dropped
                        // first. With "No", a symbol already present has its details replaced
                        // below.
                        m_objScripDetailsHashTable.Clear();
                    }
                    // For "ST#A|1|0;abc#B|2|1<1;xyz#ABC+XYZ#No" the split gives ST, two entries,
                    // the formula and No; after the removals below the formula is "ABC+XYZ" and
                    // two "key;symbol" entries remain.
                    l_objNewKeys.AddRange(l_strTitle.Split('#'));
                    l_objNewKeys.RemoveAt(0);//removing first elemrnt ST
                    l_objNewKeys.RemoveAt(l_objNewKeys.Count - 1);//removing Last element either Yes or No
                    m_strFormula = l_objNewKeys[l_objNewKeys.Count - 1].ToString();
                    l_objNewKeys.RemoveAt(l_objNewKeys.Count - 1);//removing last chart key element
                    m_objArrayListNew = new ArrayList();
                    foreach (String strKey in l_objNewKeys)
                    {
                        // Each entry is split on ';': field 0 is the chart key, possibly with a
                        // '<' suffix, and field 1 is the symbol, upper-cased so it can be matched
                        // against the formula.
                        String[] split = strKey.Split(';');
                        String sKeyForChartData = split[0];
                        String sKeyWithStarToReplace = split[0];
                        Int32 l_nContractType = 1;
                        // The number after the last '<' becomes the scrip's data type and defaults
                        // to 1 when there is no '<'. The key is cut back to the text before the
                        // first '<' when that number parses; if it does not, the exception is
                        // swallowed and both the default type and the full key are kept.
                        if (sKeyForChartData.Contains('<'))
                        {
                            try
                            {
                                l_nContractType = Convert.ToInt32(sKeyForChartData.Split('<')[(sKeyForChartData.Split('<').Length - 1)]);
                                sKeyForChartData = sKeyForChartData.Split('<')[0];
                                for (Int32 p = 1; p < sKeyForChartData.Split('<').Length - 1; p++)
                                {
                                    sKeyForChartData += '<' + sKeyForChartData.Split('<')[p];
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                        String sSymbol = split[1].ToUpper();
                        String l_strKeyForMarket = GetKeyFromChartKey(sKeyForChartData);
                        CScripDetails l_objScripDetails = new CScripDetails();
                        l_objScripDetails.m_strChartTitle = sSymbol;
                        l_objScripDetails.m_strChartKey = sKeyForChartData;
                        // l_strKey keeps the key exactly as received, suffix included, while the
                        // scrip details hold the suffix-free key.
                        l_strKey = sKeyWithStarToReplace;
                        l_strSymbol = sSymbol;

                        // Builds the key with every '|' replaced by '*'; m_strPreviousKeyWithStar
                        // takes this form of the first key only when it is still empty.
                        m_stbPreviousChartKeyWithStar = new StringBuilder();
                        m_stbPreviousChartKeyWithStar.Append(l_strKey);
                        m_stbPreviousChartKeyWithStar.Replace('|', '*');

                        if (m_strPreviousKeyWithStar == "")
                        {
                            m_strPreviousKeyWithStar = m_stbPreviousChartKeyWithStar.ToString();
                        }


                        // The first entry starts each string and later entries are prefixed with
                        // "<KEY>" or "<SYMBOL>". Keys "A|1|0" and "B|2|1<1" give
                        // "A|1|0<KEY>B|2|1<1", "A*1*0<KEY>B*2*1<1" and "ABC<SYMBOL>XYZ".
                        if (l_ncount == 0)
                        {
                            m_strUpdatedKeyWithStarToReplace += m_stbPreviousChartKeyWithStar.ToString();

                            m_strUpdatedKeyToReplace += l_strKey;

                            m_srtUpdatedSymbolToReplace += l_strSymbol;
                        }
                        else
                        {
                            m_strUpdatedKeyWithStarToReplace += "<KEY>" + m_stbPreviousChartKeyWithStar.ToString();

                            m_strUpdatedKeyToReplace += "<KEY>" + l_strKey;

                            m_srtUpdatedSymbolToReplace += "<SYMBOL>" + l_strSymbol;

                        }
                        l_ncount++;



                        l_objScripDetails.m_strKey = l_strKeyForMarket;
                        l_objScripDetails.m_nContractType = 0; // Without 3*,*,*a,*b,odd
                        l_objScripDetails.m_nTypeOfData = l_nContractType;//0-EOD,1-Intraday,2-Line
                        m_objArrayListNew.Add(l_objScripDetails);//

                        // Keyed by the upper-cased symbol, so a repeated symbol replaces the
                        // earlier details instead of adding a second entry.
                        m_objScripDetailsHashTable[l_strSymbol] = l_objScripDetails;
                    }
                    #region   Preciousmetal check only to prevent crash dont delete
                    // The joined strings are copied into both the live and the workspace "previous
                    // dropped" fields; the chart formula fields take m_strChartFormula as it
                    // stands, not m_strFormula.
                    m_strPreviousDroppedChartKey = m_strUpdatedKeyToReplace;
                    m_strPreviousDroppedChartKeyForWorkSpace = m_strUpdatedKeyToReplace;
                    m_strPreviousDroppedChartTitle = m_srtUpdatedSymbolToReplace;
                    m_strPreviousDroppedChartTitleWorkSpace = m_srtUpdatedSymbolToReplace;
                    m_strPreviousKeyWithStar = m_strUpdatedKeyWithStarToReplace;
                    m_strPreviousKeyWithStarWorkSplace = m_strUpdatedKeyWithStarToReplace;
                    m_strPreviousChartFormula = m_strChartFormula;
                    m_strPreviousChartFormulaWorkSplace = m_strChartFormula;
                    #endregion
                    // Collects field 0 of every non-empty entry, keeping any '<' suffix; these
                    // keys are what the chart-type lists hold.
                    foreach (string l_strSymbols in l_objNewKeys)
                    {
                        if (l_strSymbols != "")
                        {
                            string[] split = l_strSymbols.Split(';');
                            string l_strKeyForChart = split[0];
                            l_strKeys.Add(l_strKeyForChart);
                        }
                    }
                    bool l_bIsNearMonth = false;
                    string l_strContinousKey = "";
                    // Each key is tested with IsNearMonthContract. The continuous-data button only
                    // changes while it is hidden, so the first near-month key shows it and fixes
                    // its caption, and later keys leave it alone.
                    foreach (string l_strKeyItem in l_strKeys)
                    {
                        try
                        {
                            // A failure anywhere in this step (for example a near-month key with
                            // fewer than three '|' fields) is swallowed and that key is left out
                            // of l_objContractDetailsList.
                            l_strContinousKey = l_strKeyItem;

                            // below code Is used when the first symbol is EOD symbol then default it will set to continous so that it will avoid changing the last contract of it
                            #region   seting near month and parameter key.
                            l_bIsNearMonth = IsNearMonthContract(l_strContinousKey);
                            if (m_toolStripButtonContinuousData.Visible != true)
                            {
                                m_toolStripButtonContinuousData.Visible = l_bIsNearMonth;
                                if (m_bIscontractSpecificData == false)
                                {
                                    m_toolStripButtonContinuousData.Text = "Contract";
                                    m_toolStripButtonContinuousData.Image = Properties.Resources.ContractSpecific;
                                }
                                else
                                {
                                    m_toolStripButtonContinuousData.Text = "Continuous";
                                    m_toolStripButtonContinuousData.Image = Properties.Resources.continuosData;
                                }
                            }
                            if (l_bIsNearMonth == true)
                            {
                                // Near-month keys get field 2 rewritten, to "5" when
                                // m_bIscontractSpecificData is true and to "0" otherwise, and are
                                // rejoined with '|'. "12|345|0|7" becomes "12|345|5|7". Because
                                // the key itself changes, switching mode makes the reconciliation
                                // below delete the old key and request the new one.
                                string[] l_lstrSymbolInfo = l_strContinousKey.Split('|');
                                if (m_bIscontractSpecificData) // if button is "continous" then make it cont.
                                {
                                    l_lstrSymbolInfo[2] = "5";
                                    l_strContinousKey = "";
                                    foreach (var item in l_lstrSymbolInfo)
                                    {
                                        l_strContinousKey += item + '|';
                                    }
                                }
                                else if (l_strContinousKey.ToString() != "") // if it is "Contarct" then make it continous.
                                {
                                    l_lstrSymbolInfo[2] = "0";
                                    l_strContinousKey = "";
                                    foreach (var item in l_lstrSymbolInfo)
                                    {
                                        l_strContinousKey += item + '|';
                                    }

                                }
                                // The rejoin loop leaves a trailing '|', which this trim removes.
                                l_strContinousKey = l_strContinousKey.Trim('|');

                                l_objContractDetailsList.Add(l_strContinousKey);
                            }
                            else
                            {
                                l_objContractDetailsList.Add(l_strKeyItem);
                            }
                            #endregion
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // If Contract or continous is true then add the key to list
                    if (l_objContractDetailsList.Count > 0)
                    {
                        // The rewritten list replaces the raw keys only when at least one key
                        // survived the step above; otherwise the raw keys are kept.
                        l_strKeys = l_objContractDetailsList;
                    }
                    //TO get the Key for Indicator.
                    string l_strActualKey = (string)l_strKeys[0];
                    if (l_strActualKey.Contains('<'))
                    {
                        l_strActualKey = l_strActualKey.Remove(l_strActualKey.IndexOf('<'));
                    }
                    // just to remove check box indices 

                    foreach (string l_strSymbols in l_strKeys)
                    {
                        if (l_strSymbols != "")
                        {
                            string l_strKeyForChart = l_strSymbols;
                            if (l_strSymbols.Contains('<'))
                            {
                                l_strKeyForChart = l_strSymbols.Remove(l_strSymbols.IndexOf('<'));
                            }
                            l_objWithoutCompleteDetList.Add(l_strKeyForChart);
                        }
                    }

                    l_strActualKey = GetKeyFromChartKey(l_strActualKey);
                    if (m_strChartKey != l_strActualKey)
                    {
                        m_strChartKey = l_strActualKey;
                        m_strChartTitle = "";
                    }
                }


            }
            else
            {
                // Any other '#' title: its keys are joined by the keys split from
                // l_strDroppedChartTitle, and the first key decides the main chart key, as in the
                // symbol-set branch.
                string l_strTitlewithKeyandTitle = l_strTitle;

                if (l_strTitlewithKeyandTitle.Contains("#"))
                {
                    l_strKeys.AddRange(l_strTitlewithKeyandTitle.Split('#'));
                    l_strKeys.AddRange(l_strDroppedChartTitle.Split('#'));

                    string l_strActualKey = (string)l_strKeys[0];
                    if (l_strActualKey.Contains('<'))
                    {
                        l_strActualKey = l_strActualKey.Remove(l_strActualKey.IndexOf('<'));
                    }
                    // just to remove check box indices 

                    foreach (string l_strSymbols in l_strKeys)
                    {
                        if (l_strSymbols != "")
                        {
                            string l_strKeyForChart = l_strSymbols;
                            if (l_strSymbols.Contains('<'))
                            {
                                l_strKeyForChart = l_strSymbols.Remove(l_strSymbols.IndexOf('<'));
                            }
                            l_objWithoutCompleteDetList.Add(l_strKeyForChart);
                        }
                    }

                    l_strActualKey = GetKeyFromChartKey(l_strActualKey);
                    if (m_strChartKey != l_strActualKey)
                    {
                        m_strChartKey = l_strActualKey;
                        m_strChartTitle = "";
                    }
                }
                else  if (l_strTitle.Contains(";"))
                {
                 
                    // Single-key title split on ';': field 2 is the chart key, field 3 the symbol
                    // and field 18 the contract type. l_strOriginalChartKey keeps any '<' suffix
                    // for the chart-type list. This branch leaves l_objWithoutCompleteDetList
                    // empty, so no reconciliation follows it.
                    string[] l_strActualKey = l_strTitle.Split(';');
                    string l_strKeyForChartData = l_strActualKey[2];
                    string l_strOriginalChartKey = l_strKeyForChartData;
                    if (l_strKeyForChartData.Contains('<'))
                    {
                        try
                        {
                            Int32 l_nContractType = Convert.ToInt32(l_strKeyForChartData.Split('<')[(l_strKeyForChartData.Split('<').Length - 1)]);
                            l_strKeyForChartData = l_strKeyForChartData.Split('<')[0];
                            for (Int32 p = 1; p < l_strKeyForChartData.Split('<').Length - 1; p++)
                            {
                                l_strKeyForChartData += '<' + l_strKeyForChartData.Split('<')[p];
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                  string  l_strSymbols = l_strActualKey[3];
                    // An add request is sent only for keys not yet in m_objChartHashTable. The
                    // first such key while m_strChartTitle is empty becomes the main chart; later
                    // ones only get title and contract-type entries.
                    if (!m_objChartHashTable.Contains(l_strKeyForChartData))
                    {
                        m_SentAddReqForChartHandler(this, l_strKeyForChartData, l_strSymbols);
                        if (m_strChartTitle == "")
                        {
                            m_strChartTitle = l_strSymbols;
                            m_strChartKey = l_strKeyForChartData;
                            // This reads the chart table right after m_SentAddReqForChartHandler. The value
                            // found is whatever the load handler stored by then, or null if
                            // nothing was stored.
                            m_strKeyInfo = (string)m_objChartHashTable[l_strKeyForChartData];
                            // The window caption is set to the tag only when the title is meant to
                            // be visible; the tag is set either way.
                            this.Tag = "Custom Chart";
                            if (IsTitleVisible)
                            {
                                this.Text = this.Tag.ToString();
                            }
                            m_nContractType = Convert.ToInt32(l_strActualKey[18]);
                        }
                        else if (!m_objChartTitleHashTable.Contains(l_strKeyForChartData))
                        {
                            m_objChartTitleHashTable.Add(l_strKeyForChartData, l_strSymbols);
                            if (!m_objContractTypeHashTable.Contains(l_strKeyForChartData))
                            {
                                m_objContractTypeHashTable.Add(l_strKeyForChartData, Convert.ToInt32(l_strActualKey[18]));
                            }
                        }
                        CCommonFunctions.SetProcessWorkingSetToMinMemory();
                    }
                    // m_objChartTypeHashTable maps each suffix-free key to the list of suffixed
                    // keys dropped for it, with no duplicates in a list; the list object is stored
                    // back under the same key.
                    if (!m_objChartTypeHashTable.Contains(l_strKeyForChartData))
                    {

                        ArrayList l_objNormalChartList = new ArrayList();
                        l_objNormalChartList.Add(l_strOriginalChartKey);
                        m_objChartTypeHashTable.Add(l_strKeyForChartData, l_objNormalChartList);
                    }
                    else
                    {
                        ArrayList l_objChartType = (ArrayList)m_objChartTypeHashTable[l_strKeyForChartData];
                        if (!l_objChartType.Contains(l_strOriginalChartKey))
                        {
                            l_objChartType.Add(l_strOriginalChartKey);
                        }
                        m_objChartTypeHashTable[l_strKeyForChartData] = l_objChartType;
                    }
                   
                }
                
            }
         

            // Reconciliation: compares every key now in m_objChartHashTable with the keys the
            // title carried, unsubscribes keys that are gone and requests keys that are new.
            if (l_objWithoutCompleteDetList.Count > 0)
            {
                #region
                EnableDisableshortcutButtons();
                ArrayList l_objHashTableKeys = new ArrayList();
                // The keys are copied from a clone, so entries can be removed from
                // m_objChartHashTable inside the loop without breaking its enumeration.
                l_objHashTableKeys.AddRange(((Hashtable)m_objChartHashTable.Clone()).Keys);

                for (int i = 0; i < l_objHashTableKeys.Count; i++)
                {
                    string l_strChartKey = Convert.ToString(l_objHashTableKeys[i]);
                    if (l_objWithoutCompleteDetList.Contains(l_strChartKey) == false)
                    {
                        // The stored value for the key is passed as a one-element array. Field 2
                        // of the key picks the delete event: 0 raises BcastDeleteRequestevent, 1
                        // raises IndicesBcastDeleteRequestevent, and any other value raises
                        // neither, though the key is still removed from all four tables.
                        string[] l_objMinduration = new string[1];
                        l_objMinduration[0] = Convert.ToString(m_objChartHashTable[l_strChartKey]);
                        string[] l_chartkeyForMarket = l_strChartKey.Split('|');
                        int l_nDataTypeIntraDay = Convert.ToInt32(l_chartkeyForMarket[2]);
                        if (m_objChartTypeHashTable.Contains(l_strChartKey))
                        {
                            m_objChartTypeHashTable.Remove(l_strChartKey);
                        }
                        if (l_nDataTypeIntraDay == 0)//EOD
                        {
                            if (BcastDeleteRequestevent != null)
                            {
                                BcastDeleteRequestevent(l_objMinduration, 1);
                            }
                        }
                        else if (l_nDataTypeIntraDay == 1)//Intraday
                        {
                            if (IndicesBcastDeleteRequestevent != null)
                            {
                                IndicesBcastDeleteRequestevent(l_objMinduration, 1);
                            }

                        }
                        m_objChartHashTable.Remove(l_strChartKey);

                        if (m_objChartTitleHashTable.Contains(l_strChartKey))
                        {
                            m_objChartTitleHashTable.Remove(l_strChartKey);
                        }
                        if (m_objContractTypeHashTable.Contains(l_strChartKey))
                        {
                            m_objContractTypeHashTable.Remove(l_strChartKey);
                        }
                        if (m_objChartTypeHashTable.Contains(l_strChartKey))
                        {
                            m_objChartTypeHashTable.Remove(l_strChartKey);
                        }
                       
                    }
                    else
                    {
                        // For a key that stays, suffixed variants no longer in l_strKeys are
                        // removed from its chart-type list; the list is walked through a clone
                        // because the original is changed inside the loop.
                        if (m_objChartTypeHashTable.Contains(l_strChartKey))
                        {
                            ArrayList l_objChartType = new ArrayList();
                            l_objChartType = (ArrayList)((ArrayList)m_objChartTypeHashTable[l_strChartKey]).Clone();
                            foreach (string l_strDroppedKey in l_objChartType)
                            {
                                if (!l_strKeys.Contains(l_strDroppedKey))
                                {
                                    ArrayList l_objCharttype = (ArrayList)m_objChartTypeHashTable[l_strChartKey];
                                    l_objCharttype.Remove(l_strDroppedKey);
                                    m_objChartTypeHashTable[l_strChartKey] = l_objCharttype;
                                }
                            }
                        }
                       
                    }

                }
                l_objHashTableKeys.Clear();
                l_objHashTableKeys.AddRange(((Hashtable)m_objChartHashTable.Clone()).Keys);
                // Every key that came with the title is checked for registration. A key missing
                // from m_objChartTypeHashTable counts as new and gets an add request, and the key
                // is then recorded in its chart-type list.
                foreach (string l_strDroppedKey in l_strKeys)
                {
                    if (l_strDroppedKey != "")
                    {
                        // The registered key is the text before the first '<'; the suffixed form
                        // is what goes into the chart-type list.
                        string l_strActualKey = l_strDroppedKey;
                        if (l_strDroppedKey.Contains('<'))
                        {
                            l_strActualKey = l_strDroppedKey.Split('<')[0];
                            Int32 l_nContractType = Convert.ToInt32(l_strDroppedKey.Split('<')[1]);

                        }
                        if (!m_objChartTypeHashTable.Contains(l_strActualKey))
                        {
                            // The first key in l_objWithoutCompleteDetList gets no placeholder
                            // entries; every other new key gets an empty title and contract type 0
                            // unless entries already exist.
                            if (l_strActualKey != Convert.ToString(l_objWithoutCompleteDetList[0]))
                            {

                                if (!m_objChartTitleHashTable.Contains(l_strActualKey))
                                {
                                    m_objChartTitleHashTable.Add(l_strActualKey, "");
                                }
                                if (!m_objContractTypeHashTable.Contains(l_strActualKey))
                                {
                                    m_objContractTypeHashTable.Add(l_strActualKey, 0);
                                }
                            }

                            // The add request is sent with an empty symbol and only when a handler
                            // is attached.
                            if (m_SentAddReqForChartHandler != null)
                            {
                                m_SentAddReqForChartHandler(this, l_strActualKey, "");
                            }
                        }
                        if (!m_objChartTypeHashTable.Contains(l_strActualKey))
                        {
                            ArrayList l_objNormalChartList = new ArrayList();
                            l_objNormalChartList.Add(l_strDroppedKey);
                            m_objChartTypeHashTable.Add(l_strActualKey, l_objNormalChartList);
                        }
                        else
                        {
                            ArrayList l_objNormalChartList = (ArrayList)m_objChartTypeHashTable[l_strActualKey];
                            if (!l_objNormalChartList.Contains(l_strDroppedKey))
                            {
                                l_objNormalChartList.Add(l_strDroppedKey);
                            }
                            m_objChartTypeHashTable[l_strActualKey] = l_objNormalChartList;
                        }
                    }
                }
                #endregion
            }

         
        }

        /// <summary>
        /// Crearte webbrowser control and load form html file
        /// </summary>
        private void InitializeChartComponent()
        {

            // Both handlers are attached here, so this method should run once per browser instance
            // to avoid duplicate title handling.
            if (m_objWebBrowserChart != null)
            {
                m_objWebBrowserChart.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objWebBrowserChart_DocumentCompleted);
                m_objWebBrowserChart.DocumentTitleChanged += new EventHandler(m_objWebBrowserChart_DocumentTitleChanged);
            }

            #region LocalChart Code
            if (m_strChartType == "LocalChart")
            {
                // The flag is set before navigating and, when m_strKeyInfo is not empty, the loop
                // spins until m_bChartNavigating is set false elsewhere. Application.DoEvents
                // keeps messages flowing meanwhile, so browser events, including the
                // DocumentCompleted handler attached above, can fire.
                m_bChartNavigating = true;
                m_objWebBrowserChart.Url = new Uri(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TickerCustomIndexChart.html");


                CCommonFunctions.SetProcessWorkingSetToMinMemory();
                if (m_strKeyInfo != "")
                {
                    while (m_bChartNavigating == true)
                    {
                        Application.DoEvents();
                    }
                }
            }
            #endregion

            #region ITFinanceChart Code
            else if (m_strChartType == "ITFinanceChart")
            {
            }
            #endregion
            // Only logs when no document or URL is present after setup; the method does not retry.
            if (m_objWebBrowserChart.Document == null || null == m_objWebBrowserChart.Document.Url)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "InitializeChartComponent()", "TickerNormalChart.URL NULL Found .", 3);
            }
        }

        /// <summary>
        /// Static count shared by every instance; the Load handler increments it.
        /// </summary>
        public static int InstanceCount
        {
            get
            {
                return m_nInstanceCount;
            }
            set
            {
                m_nInstanceCount = value;
            }
        }

        /// <summary>
        /// Returns a fixed class-name string rather than reading the type at run time.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCustomIndexChart";
        }

        /// <summary>
        /// Get the size of form to check whether normal minimized or maximized.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            // Bounds gives both position and size in screen coordinates of the parent.
            return Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        /// <summary>
        /// Return name of this class as identifier
        /// </summary>
        /// <returns></returns>
        public static string GetCustomChartString()
        {
            // Same literal as GetWindowName, available without an instance.
            return "CFrmCustomIndexChart";
        }

        private void CFrmCustomIndexChart_Load(object sender, EventArgs e)
        {
            // m_bWindowLoadCheck ensures the worksheet chart is initialised at most once, and only
            // when CCommonFunctions.IsDefaultChartLoadConfig is not 0.
            if (!m_bWindowLoadCheck)
            {
                if (CCommonFunctions.IsDefaultChartLoadConfig != 0)
                {
                    InitializeWorksheetChart(m_strChartTitle);
                    m_bWindowLoadCheck = true;
                    m_bPrepublishCheck = true;
                }
            }

            // An empty day-ignore string falls back to the shared CUIFunctions setting.
            if (ChartDaysIgnoredString == "")
            {
                ChartDaysIgnoredString = CUIFunctions.ChartDaysIgnoredSetting;
            }

            m_ToolStripButtonTopMostWindow.Enabled = false;
            m_objDockSize = Size;
            m_objWindowTitleSize = Size;
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }

            // Restore bounds are captured before the location and size handlers are attached, so
            // the first values come from the form's initial state.
            m_objRestoreSize = Size;
            m_objLocation = Location;

            this.LocationChanged += new EventHandler(CFrmCustomIndexChart_LocationChanged);
            this.SizeChanged += new EventHandler(CFrmCustomIndexChart_SizeChanged);

            m_nInstanceCount++;
            m_ToolStripButtonFloat.Checked = m_bIsFloat;
            m_ToolStripButtonTitle.Checked = m_bIsTitileVisible;

            // Lets script in the hosted page call the form's public members through
            // window.external.
            m_objWebBrowserChart.ObjectForScripting = this;
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripButtonLabel.Checked = m_bIsLabelVisible;
            // Workspace settings apply once: a maximised workspace chart restores to the default
            // size at the origin, and the toolbar follows the saved hidden state. IsLoadWorkSpace
            // is cleared right after.
            if (IsLoadWorkSpace)
            {
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = new Point(0, 0);
                }
                if (m_bIsHide)
                {
                    m_ToolStripChart.Visible = false;
                    m_ToolStripChart.Height = 0;
                }
                else
                {
                    m_ToolStripChart.Visible = true;
                    m_ToolStripChart.Height = 25;
                }
            }
            IsLoadWorkSpace = false;

            #region near month working code 
            // The continuous-data button starts hidden, then only scrips whose upper-cased title
            // appears in m_strFormula are checked. The test is a substring match, so title "ABC"
            // also matches formula "ABCD+X".
            IDictionaryEnumerator enumHashtable = m_objScripDetailsHashTable.GetEnumerator();
            ArrayList l_strList = new ArrayList();
            CScripDetails l_strScrip = new CScripDetails();
            bool l_bNearMonth = false;
            m_toolStripButtonContinuousData.Visible = l_bNearMonth;
            while (enumHashtable.MoveNext())
            {
                l_strScrip = (CScripDetails)enumHashtable.Value;
                if (m_strFormula.Contains(l_strScrip.m_strChartTitle.ToUpper()))
                {
                    l_bNearMonth = false;
                    l_bNearMonth = IsNearMonthContract(l_strScrip.m_strChartKey);
                    // Once a near-month scrip has shown the button, later scrips cannot change its
                    // caption; "Contract" is shown when m_bIscontractSpecificData is false and
                    // "Continuous" when it is true.
                    if (m_toolStripButtonContinuousData.Visible != true)
                    {
                        m_toolStripButtonContinuousData.Visible = l_bNearMonth;
                        if (l_bNearMonth == true)
                        {
                            if (m_bIscontractSpecificData == false)
                            {
                                m_toolStripButtonContinuousData.Text = "Contract";
                                m_toolStripButtonContinuousData.Image = Properties.Resources.ContractSpecific;
                            }
                            else
                            {
                                m_toolStripButtonContinuousData.Text = "Continuous";
                                m_toolStripButtonContinuousData.Image = Properties.Resources.continuosData;
                            }
                        }
                    }
                }
            }
            #endregion
            // The button image and tooltip name the action available next, so a linked chart shows
            // "Unlink"; a linked chart also raises m_LinkedHandler with this form.
            if (IsLinkCustomChart)
            {
                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Unlink;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Unlink";
                if (m_LinkedHandler != null)
                {
                    m_LinkedHandler(this);
                }
            }
            else
            {
                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Link;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Link";
            }
            // Same pattern for chart timings: when custom timings are in use the tooltip offers to
            // undo them.
            if (UseChartCustomTimings)
            {
                m_ToolStripButtonUseChartCustomTimings.Image = Properties.Resources.ChartTimings_True;
                m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Undo Chart Time Settings";
            }
            else
            {
                m_ToolStripButtonUseChartCustomTimings.Image = Properties.Resources.ChartTimings_False;
                m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
            }
        }

        private void CFrmCustomIndexChart_LocationChanged(object sender, EventArgs e)
        {
            // Restore bounds are only recorded in normal state, so maximising or minimising never
            // overwrites the size and location a later "max" title restores.
            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = Size;    // Back and Forth
                m_objLocation = Location;
            }
        }

        private void CFrmCustomIndexChart_SizeChanged(object sender, EventArgs e)
        {
            #region try
            // Each resize step has its own try, so a failure setting the width still lets the
            // height and the restore bounds update, and every failure is only logged.
            try
            {
                if (m_objWebBrowserChart != null)
                {
                    try
                    {
                        if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                        {
                            try
                            {
                                // Same width and height rule as the panel toggle: form width less
                                // 8, and client height less toolbar, label, search panel and 5
                                // pixels.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                            }
                            catch (Exception ex)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "CFrmCustomIndexChart()", "111111 " + ex.Message, 3);
                            }
                            try
                            {

                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                            }
                            catch (Exception ex)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "CFrmCustomIndexChart()", "222222 " + ex.Message, 3);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "CFrmCustomIndexChart()", "333333 " + ex.Message, 3);
                    }
                }
                try
                {
                    // Same normal-state rule as the location handler, so resizes caused by
                    // maximising keep the earlier restore size.
                    if (!m_bMaximize && !m_bMinimize)
                    {
                        m_objRestoreSize = Size;    // Back and Forth
                        m_objLocation = Location;
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "CFrmCustomIndexChart()", "444444 " + ex.Message, 3);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "CFrmCustomIndexChart()", "555Exception caught on CFrmCustomIndexChart_SizeChanged " + ex.Message, 3);
            }
            #endregion
        }

    }
}
