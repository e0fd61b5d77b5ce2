/*
 * Hosts a chart page in an embedded web browser and keeps the form and its key tables in step with
 * commands the page sends by changing its document title. The title-changed handler tests the
 * title against several patterns. These patterns toggle the toolbar, minimize or maximize the
 * form, add a symbol from a ';'-separated record, or remove symbols from a '#', '<KEY>' or
 * DelCompareSec list. Added symbols are recorded across m_objChartHashTable, the title,
 * contract-type and chart-type hashtables. A removal walks a snapshot of the charted keys and
 * raises broadcast delete events by instrument type. InitializeChartComponent wires the browser
 * events and loads the local page, while the Load and LocationChanged handlers capture the sizes
 * and bounds that the maximize toggle later restores.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
namespace VelviNor
{
    public partial class CFrmPerformanceChart : System.Windows.Forms.Form, IGeneralUIWindow, IChartToolbar
    {
        /// <summary>
        /// Each branch below runs in sequence rather than as one switch, so a single title can
        /// match more than one test. For example, it can set the DURATION flag and then also fall
        /// into the ';' add branch. The PTC branch can return early, before the removal block at
        /// the end.
        /// </summary>
        private void m_objWebBrowserChart_DocumentTitleChanged(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("DURATION"))
            {
                // For a title such as "=DURATION=WK", TrimStart gives "DURATION=WK" and the split
                // gives ["DURATION","WK"], so the flag becomes true. A value must follow '=',
                // because element 1 is read without a length check.
                string domainName = m_objWebBrowserChart.DocumentTitle.Trim().TrimStart('=');
                string[] splitDomainName;
                splitDomainName = domainName.Split('=');
                if (splitDomainName[1] == "D" || splitDomainName[1] == "WK" || splitDomainName[1] == "MT" || splitDomainName[1] == "YR")
                {
                    m_bNSEFAODuration = true;
                }
                else
                {
                    m_bNSEFAODuration = false;
                }

            }
            // The trimmed copy is used for the exact and prefix comparisons, while several tests
            // below still read the raw DocumentTitle. lstWhole and lstTrimmed are filled only by
            // the '#'/DelCompareSec branch. The final block at the end of this method runs only
            // when lstWhole is non-empty.
            string strChangeTitle = m_objWebBrowserChart.DocumentTitle.Trim();
            string strSecurity = "";
            string strChannel = "";
            ArrayList lstTrimmed = new ArrayList();
            ArrayList lstList = new ArrayList();
            ArrayList lstWhole = new ArrayList();
            if (strChangeTitle.Contains("---"))
            {
                // Only this working copy gets the backslash substitution; later checks on
                // DocumentTitle itself still see "---".
                strChangeTitle = strChangeTitle.Replace("---", "\\");
            }
            // ShowHidePanel acts as a toggle on m_bIsHide. Hiding zeroes the toolbar height so the
            // chart height computed below gains that space, and showing restores 25 and
            // re-evaluates the shortcut buttons.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("ShowHidePanel"))
            {
                if (!m_bIsHide)
                {
                    m_ToolStripChart.Visible = false;
                    m_ToolStripChart.Height = 0;
                    m_bIsHide = true;
                    //Disable the Shorcut buttons in hide mode
                    m_buttonM.Visible = false;
                    m_buttonD.Visible = false;
                    m_buttonI.Visible = false;
                    m_buttonW.Visible = false;

                    //changes for extending chart to whole screen if symbol search panel is hidden

                    if (IsSymblSrchPanelVisible)
                    {
                        // Calls the symbol-search button handler directly with null arguments to
                        // flip the panel, as the comment above describes.
                        this.m_ToolStripBtnSymblSrch_Click(null, null);
                    }
                }
                else
                {
                    m_ToolStripChart.Visible = true;
                    m_ToolStripChart.Height = 25;
                    m_bIsHide = false;
                    EnableDisableshortcutButtons();
                }

                if (m_objWebBrowserChart != null)
                {
                    try
                    {
                        if ((m_objWebBrowserChart.Document != null) && (m_objWebBrowserChart.Document.GetElementById("Chart") != null))
                        {
                            try
                            {
                                // Width and height are set in separate try blocks, so a failure
                                // setting the width still lets the height be applied. Each failure
                                // is logged with its own numeric prefix.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                            }
                            catch (System.Exception err)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "111111 " + err.Message, 3);
                            }
                            try
                            {
                                // Height is the client height minus the toolbar, label,
                                // symbol-search panel and 5 pixels. Example: 600 - (25 + 20 + 0 +
                                // 5) = 550, which becomes 575 once the toolbar is hidden and its
                                // height is 0.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                            }
                            catch (System.Exception err)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "222222 " + err.Message, 3);
                            }
                        }
                    }
                    catch (System.Exception err)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmPerformanceChart()", "333333 " + err.Message, 3);
                    }
                }
            }
            // The contains test is loose, but an action is taken only when the trimmed title is
            // exactly "max" or exactly "min".
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("min") || m_objWebBrowserChart.DocumentTitle.Trim().Contains("max"))
            {
                if (strChangeTitle == "max")
                {
                    // "max" toggles. The first press clears the minimized flag and raises
                    // MaximizeWindowEvent. The next press restores m_objRestoreSize and
                    // m_objLocation, which LocationChanged stops updating while m_bMaximize is
                    // set, so they hold the pre-maximize bounds.
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;
                        if (MaximizeWindowEvent != null)
                        {
                            MaximizeWindowEvent(this);
                        }
                    }
                    else
                    {
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                    }
                }
                else if (strChangeTitle == "min")
                {
                    if (!m_bMinimize)
                    {
                        // Minimizing always clears m_bMaximize, so a later "max" is treated as a
                        // first press again.
                        m_bMinimize = true;
                    }
                    m_bMaximize = false;
                    WindowState = FormWindowState.Minimized;
                }

            }
            // PTC records are processed only while m_nMaxCount is below 5. The counter advances
            // here only when it is already above zero.
            if (strChangeTitle.StartsWith("PTC"))
            {
                if (m_nMaxCount < 5)
                {
                    if (m_nMaxCount > 0)
                    {
                        m_nMaxCount++;
                    }
                    if (strChangeTitle.Contains(";"))
                    {
                        // Field layout used here: [3] key with optional '<' suffix, [4]
                        // description, [18] contract type, [19] found value and [24] exchange.
                        // Index 24 is read unconditionally, so the record needs at least 25
                        // fields, while [19] is guarded by the length check below.
                        string[] ressult = strChangeTitle.Split(';');
                        string WholeKey = ressult[3];
                        string Key = WholeKey;
                        Exchange = ressult[24];
                        //Z       DOF|99999|0|1<<B1|GUJARATGAS|2008-06-11
                        if (WholeKey.Contains("<"))
                        {
                            try
                            {
                                // The suffix after the last '<' must parse as an integer; chInt
                                // itself is not used. Example: "A|1|2<5" gives Key "A|1|2". With
                                // "A|1|2<X" the conversion throws, the exception is swallowed and
                                // Key stays whole.
                                int chInt = (Convert.ToInt32(Key.Split('<')[Key.Split('<').Length - 1]));
                                Key = Key.Split('<')[0];

                                for (int i = 1; i < Key.Split('<').Length - 1; i++)
                                {
                                    Key = Key + '<' + Key.Split('<')[i];
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        string KeyDesc = ressult[4];
                        // The mapped key is split on '|' and needs at least three parts. Field 0
                        // equal to 38, or a token in field 2 found in the shared
                        // m_objMBSymbolsHashTable, ends the handler before anything is charted.
                        string KeyFromChartKey = GetKeyFromChartKey(Key);
                        int nFound = 0;
                        if (ressult.Length > 19)
                        {
                            nFound = Convert.ToInt32(ressult[19]);
                        }

                        //Performance Chart Token Change 16/09/2010
                        string[] strSplit = KeyFromChartKey.Split('|');
                        int nToken = 0;
                        if (strSplit[2] != null && strSplit[2] != "")
                        {
                            nToken = Convert.ToInt32(strSplit[2]);
                        }
                        if (strSplit[0] != null && strSplit[0] != "" && Convert.ToInt32(strSplit[0]) == 38)
                        {
                            return;
                        }
                        if (CCommonFunctions.m_objMBSymbolsHashTable.ContainsKey(Convert.ToInt32(nToken)))    //Changes 16/09/2010
                            return;
                        OpenChartFromQuickWatch(KeyFromChartKey, Key, KeyDesc, 1, nFound); //added the extra 1 for mouse clicked .

                        if (strChangeTitle.Contains(";"))
                        {
                            // Registration runs only for a key not yet in m_objChartHashTable. It
                            // raises the add-request event, and the first key charted while
                            // m_strChartTitle is empty becomes the primary key and title. Later
                            // keys go into the title and contract-type tables instead.
                            if (!m_objChartHashTable.Contains(Key) && Key != "")
                            {
                                if (m_objSentAddReqForChartEvent != null)
                                {
                                    m_objSentAddReqForChartEvent(this, Key, KeyDesc);
                                }
                                m_nContractType = Convert.ToInt32(ressult[18]);
                                if (m_strChartTitle == "")
                                {
                                    m_strChartTitle = KeyDesc;
                                    m_strChartKey = Key;
                                    m_strKeyInfo = (string)m_objChartHashTable[Key];
                                    this.Tag = "Performance Chart";
                                    if (IsTitleVisible)
                                    {
                                        this.Text = this.Tag.ToString();
                                    }
                                    m_nContractType = Convert.ToInt32(ressult[18]);
                                }
                                else
                                {
                                    if (!m_objChartTitleHashTable.Contains(Key))
                                    {
                                        m_objChartTitleHashTable.Add(Key, KeyDesc);
                                        if (!m_objContractTypeHashTable.Contains(Key))
                                        {
                                            // When the key is the current primary key, the
                                            // contract type already stored for it is reused
                                            // instead of the record's field 18.
                                            if (m_strChartKey == Key)
                                            {
                                                m_objContractTypeHashTable.Add(Key, m_nContractType);
                                            }
                                            else
                                            {
                                                m_objContractTypeHashTable.Add(Key, Convert.ToInt32(ressult[18]));
                                            }
                                        }
                                    }
                                }
                                CCommonFunctions.SetProcessWorkingSetToMinMemory();
                            }
                            // m_objChartTypeHashTable maps a base key to the list of full keys,
                            // with chart-type suffixes, charted for it. A new base key starts its
                            // list with WholeKey even if it carries '<'. An existing list only
                            // gains suffix-free, non-empty keys, and never gains duplicates.
                            if (!m_objChartTypeHashTable.Contains(Key) && Key != "")
                            {
                                ArrayList lstTemp = new ArrayList();
                                lstTemp.Add(WholeKey);
                                m_objChartTypeHashTable.Add(Key, lstTemp);
                            }
                            else
                            {
                                if (!(WholeKey.Contains("<")) && WholeKey != "")
                                {
                                    ArrayList lstTempHharray = (ArrayList)m_objChartTypeHashTable[Key];
                                    if (!lstTempHharray.Contains(WholeKey))
                                    {
                                        lstTempHharray.Add(WholeKey);
                                    }
                                    m_objChartTypeHashTable[Key] = lstTempHharray;
                                }
                            }
                            // The page must contain an element with id "Chart". After every add,
                            // this form's GetHandle value is passed to that element's
                            // setWindowHandler script member.
                            System.Windows.Forms.HtmlElement element = m_objWebBrowserChart.Document.GetElementById("Chart");
                            element.InvokeMember("setWindowHandler", new object[] { this.GetHandle });
                        }
                    }
                }
            }
            else if (strChangeTitle.Contains("#") || m_objWebBrowserChart.DocumentTitle.Trim().Contains("DelCompareSec"))
            {
                // Removal branch. The counter is decremented but never goes below zero.
                if (m_nMaxCount > 0)
                {
                    m_nMaxCount--;
                }
                // With '=' present, strSecurity is the text between the first and second '=';
                // otherwise it is the whole raw title.
                if (m_objWebBrowserChart.DocumentTitle.Contains("="))
                {
                    strSecurity = m_objWebBrowserChart.DocumentTitle.Split('=')[1];
                }
                else
                {
                    strSecurity = m_objWebBrowserChart.DocumentTitle;
                }
                // Check for a blank
                if (!string.IsNullOrEmpty(strSecurity) && strSecurity.Contains(" "))
                {
                    // The first word is the symbol and the second is a spread removed from that
                    // symbol's comma list. Example: "X A,B,C" minus "B" builds ",A,C" and stores
                    // "A,C". If that was the only spread, an empty string is stored.
                    string strSymbl = strSecurity.Split(' ')[0];
                    string strSpread = strSecurity.Split(' ')[1];
                    if (m_objSpreadWatchNVC[strSymbl] != null)
                    {
                        foreach (string spread in m_objSpreadWatchNVC[strSymbl].Split(','))
                        {
                            if (!spread.Equals(strSpread))
                            {
                                strChannel = strChannel + "," + spread;
                            }
                        }
                        m_objSpreadWatchNVC[strSymbl] = strChannel.Trim(',');
                    }
                    // The formula entry is keyed by the text before '@', and the current formula
                    // is cleared whenever a spaced security is removed.
                    if (m_objFormulaHashTable.Contains((strSecurity.Split('@')[0])))
                    {
                        m_objFormulaHashTable.Remove(strSecurity.Split('@')[0]);
                    }
                    m_strFormula = "";
                }
                EnableDisableshortcutButtons();

                string strKeyToChart = "";
                // Builds a '#'-separated key list. A '#' title is used as is. In the '<KEY>' form,
                // each piece after '@' is cut at its last '|'; for example
                // "Del@A|1|0|x<KEY>B|2|0|y" gives "A|1|0#B|2|0#". Otherwise the text after the
                // first '@' is used. Non-'#' titles must contain '@', and '<KEY>' pieces must
                // contain '|'.
                if (strChangeTitle.Contains("#"))
                {
                    strKeyToChart = strChangeTitle;
                }
                else if (strChangeTitle.Contains("<KEY>"))
                {
                    string strNewKey = strChangeTitle.Split('@')[1];
                    string[] tempKeys = strNewKey.Split(new string[] { "<KEY>" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < tempKeys.Length; i++)
                    {
                        strKeyToChart = strKeyToChart + tempKeys[i].Substring(0, tempKeys[i].LastIndexOf('|')) + "#";
                    }
                }
                else
                {
                    strKeyToChart = strChangeTitle.Split('@')[1] + '#';
                }
                // The trailing '#' leaves an empty last entry, which the later loops skip through
                // their empty-string checks.
                lstList.AddRange(strKeyToChart.Split('#'));
                string DelSym = "";
                string strTrimmedKey = "";

                // Shorten chart type suffixes to the symbol key with the first chart type character
                foreach (string strLSTItem in lstList)
                {
                    // A suffix longer than 5 characters, counting '<', is shortened to its first
                    // character. Example: "A|1|0<Candle" has the suffix "<Candle" of length 7, so
                    // it becomes "A|1|0<C". "A|1|0<12" is kept whole.
                    if (strLSTItem.Contains("<") && !strLSTItem.Contains("<KEY>"))
                    {
                        strTrimmedKey = strLSTItem.Substring(strLSTItem.IndexOf('<'), strLSTItem.Length - strLSTItem.IndexOf('<'));
                        if (strTrimmedKey.Length > 5)
                        {
                            strTrimmedKey = strLSTItem.Substring(0, strLSTItem.IndexOf('<') + 2);
                            lstTrimmed.Add(strTrimmedKey);
                        }
                        else
                        {
                            lstTrimmed.Add(strLSTItem);
                        }
                    }
                    else if (strLSTItem.Contains("<KEY>"))
                    {
                        string[] strKeyParts = strLSTItem.Split(new string[] { "<KEY>" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string strKeyPart in strKeyParts)
                        {
                            if (strKeyPart.Contains("<"))
                            {
                                strTrimmedKey = strKeyPart.Substring(strKeyPart.IndexOf('<'), strKeyPart.Length - strKeyPart.IndexOf('<'));
                                if (strTrimmedKey.Length > 5)
                                {
                                    strTrimmedKey = strKeyPart.Substring(0, strKeyPart.IndexOf('<') + 2);
                                }
                                else
                                {
                                    strTrimmedKey = strKeyPart;
                                }
                                lstTrimmed.Add(strTrimmedKey);
                            }
                        }
                    }
                }
                // If anything was trimmed, the trimmed list replaces lstList. Entries without '<'
                // are then dropped from the list that the pruning and re-adding steps below
                // compare against.
                if (lstTrimmed.Count > 0)
                {
                    lstList = lstTrimmed;
                }
                // The first entry, minus its '<' suffix and mapped through GetKeyFromChartKey,
                // becomes the primary key. When that differs from the current key, the title is
                // cleared so the next add can set a new one.
                DelSym = (string)lstList[0];
                if (DelSym.Contains("<"))
                {
                    DelSym = DelSym.Remove(DelSym.IndexOf('<'));
                }

                // lstWhole collects every non-empty entry with its '<' suffix removed. The final
                // block fully removes those base keys.
                foreach (string strLSTItem in lstList)
                {
                    if (strLSTItem != "")
                    {
                        string strSym = strLSTItem;
                        if (strLSTItem.Contains("<"))
                        {
                            strSym = strLSTItem.Remove(strLSTItem.IndexOf('<'));
                        }
                        lstWhole.Add(strSym);
                    }
                }
                DelSym = GetKeyFromChartKey(DelSym);
                if (m_strChartKey != DelSym)
                {
                    m_strChartKey = DelSym;
                    m_strChartTitle = "";
                }

            }
            else if (strChangeTitle.Contains(";"))
            {
                // Add branch for records without the PTC prefix. The counter is incremented unless
                // exactly 5 keys are already charted.
                if (m_objChartHashTable.Count != 5)
                {
                    m_nMaxCount++;
                }
                //Added to enable selected to full screen button for 1st symbol to be charted
                EnableDisableshortcutButtons();


                string[] ressult = strChangeTitle.Split(';');
                // Field layout here is shifted by one from the PTC form: [2] key, [3] description
                // and [18] contract type.
                string WholeKey = ressult[2];
                string Key = WholeKey;
                if (Key.Contains("<"))
                {
                    try
                    {
                        // The conversions only validate that the last '<' segment, before any '|',
                        // is numeric; their results are discarded. Example: "A|1|0<3|x" gives Key
                        // "A|1|0", while a non-numeric segment leaves Key whole.
                        string strLastPart = Key.Split('<')[Key.Split('<').Length - 1];
                        if (strLastPart.Contains("|"))
                        {
                            Convert.ToInt32(strLastPart.Split('|')[0]);
                        }
                        else
                        {
                            Convert.ToInt32(strLastPart);
                        }
                        Key = Key.Split('<')[0];

                        for (int i = 1; i < Key.Split('<').Length - 1; i++)
                        {
                            Key = Key + '<' + Key.Split('<')[i];
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                string KeyDesc = ressult[3];
                // Same registration rules as the PTC branch, except that m_nContractType is set
                // only when this key becomes the primary one.
                if (!m_objChartHashTable.Contains(Key) && Key != "")
                {
                    if (m_objSentAddReqForChartEvent != null)
                    {
                        m_objSentAddReqForChartEvent(this, Key, KeyDesc);
                    }
                    if (m_strChartTitle == "")
                    {
                        m_strChartTitle = KeyDesc;
                        m_strChartKey = Key;
                        m_strKeyInfo = (string)m_objChartHashTable[Key];
                        this.Tag = "Performance Chart";
                        if (IsTitleVisible)
                        {
                            this.Text = this.Tag.ToString();
                        }
                        m_nContractType = Convert.ToInt32(ressult[18]);
                    }
                    else
                    {
                        if (!m_objChartTitleHashTable.Contains(Key))
                        {
                            m_objChartTitleHashTable.Add(Key, KeyDesc);
                            if (!m_objContractTypeHashTable.Contains(Key))
                            {
                                if (m_strChartKey == Key)
                                {
                                    m_objContractTypeHashTable.Add(Key, m_nContractType);
                                }
                                else
                                {
                                    m_objContractTypeHashTable.Add(Key, Convert.ToInt32(ressult[18]));
                                }
                            }
                        }
                    }
                    CCommonFunctions.SetProcessWorkingSetToMinMemory();
                }


                // Add Chart Type
                if (!m_objChartTypeHashTable.Contains(Key) && Key != "")
                {
                    ArrayList lstTemp = new ArrayList();
                    lstTemp.Add(WholeKey);
                    m_objChartTypeHashTable.Add(Key, lstTemp);
                }
                else
                {
                    if (!(WholeKey.Contains("<")) && WholeKey != "")
                    {
                        ArrayList lstTempHharray = (ArrayList)m_objChartTypeHashTable[Key];
                        if (!lstTempHharray.Contains(WholeKey))
                        {
                            lstTempHharray.Add(WholeKey);
                        }
                        m_objChartTypeHashTable[Key] = lstTempHharray;
                    }
                }
                // As in the PTC branch, the page's Chart element must exist; this form's GetHandle
                // value is handed to its setWindowHandler script member.
                System.Windows.Forms.HtmlElement element = m_objWebBrowserChart.Document.GetElementById("Chart");
                element.InvokeMember("setWindowHandler", new object[] { this.GetHandle });
            }
            //To Alert Worksheet that Symbol has been removed from Chart		
            if (lstWhole.Count > 0)
            {
                // The loop iterates over keys copied from a clone because entries are removed from
                // m_objChartHashTable inside it. Removing while enumerating the live Keys
                // collection would throw.
                ArrayList lstSoftwareKeyRemove = new ArrayList();
                lstSoftwareKeyRemove.AddRange(((Hashtable)m_objChartHashTable.Clone()).Keys);
                for (int i = 0; i < lstSoftwareKeyRemove.Count; i++)
                {
                    string strtemp = Convert.ToString(lstSoftwareKeyRemove[i]);
                    if (lstWhole.Contains(strtemp))
                    {
                        string[] args = new string[1];
                        // The delete events receive the value stored for the key. The key must
                        // have at least three '|' fields, with a numeric third field selecting the
                        // event.
                        args[0] = Convert.ToString(m_objChartHashTable[strtemp]);
                        string[] strHole = strtemp.Split('|');
                        int ntype = Convert.ToInt32(strHole[2]);
                        if (m_objChartTypeHashTable.Contains(strtemp))
                        {
                            m_objChartTypeHashTable.Remove(strtemp);
                        }
                        // Types 0, 3 and 4 raise BcastDeleteRequestevent and type 1 raises
                        // IndicesBcastDeleteRequestevent. Any other type raises nothing but is
                        // still removed from every table below. Example: "A|123|1" goes to the
                        // indices event.
                        switch (ntype)
                        {
                            case 0:
                            case 3:
                            case 4:
                                if (BcastDeleteRequestevent != null)
                                {
                                    BcastDeleteRequestevent(args, 1);
                                }
                                break;
                            default:
                                if (ntype == 1 && IndicesBcastDeleteRequestevent != null)
                                {
                                    IndicesBcastDeleteRequestevent(args, 1);
                                }
                                break;
                        }
                        m_objChartHashTable.Remove(strtemp);
                        if (m_objChartTitleHashTable.Contains(strtemp))
                        {
                            m_objChartTitleHashTable.Remove(strtemp);
                        }
                        if (m_objContractTypeHashTable.Contains(strtemp))
                        {
                            m_objContractTypeHashTable.Remove(strtemp);
                        }
                        if (m_objChartTypeHashTable.Contains(strtemp))
                        {
                            m_objChartTypeHashTable.Remove(strtemp);
                        }
                    }
                    else
                    {
                        //remove chart type
                        if (m_objChartTypeHashTable.Contains(strtemp))
                        {
                            // Keys that stay charted lose every chart type not named in lstList.
                            // Example: a list of ["A|1|0<C","A|1|0<L"] checked against a lstList
                            // holding only "A|1|0<C" drops "A|1|0<L". A cloned list is enumerated
                            // because the live list is edited.
                            ArrayList lstCType = new ArrayList();
                            lstCType = (ArrayList)((ArrayList)m_objChartTypeHashTable[strtemp]).Clone();
                            foreach (string cType in lstCType)
                            {
                                if ((!lstList.Contains(cType)))
                                {
                                    ArrayList lstCharts = (ArrayList)m_objChartTypeHashTable[strtemp];
                                    lstCharts.Remove(cType);
                                    m_objChartTypeHashTable[strtemp] = lstCharts;
                                }
                            }
                        }
                    }
                }
                //To Alert Worksheet that Chart Type Added for Symbol
                lstSoftwareKeyRemove.Clear();
                lstSoftwareKeyRemove.AddRange(((Hashtable)m_objChartHashTable.Clone()).Keys);
                foreach (string strTemp in lstList)
                {
                    if (strTemp != "")
                    {
                        //added to make chart key for chart with all chart types
                        string Key = strTemp;
                        if (strTemp.Contains("<"))
                        {
                            try
                            {
                                int chInt = (Convert.ToInt32(strTemp.Split('<')[strTemp.Split('<').Length - 1]));
                                Key = strTemp.Split('<')[0];

                                for (int i = 1; i < strTemp.Split('<').Length - 1; i++)
                                {
                                    Key = Key + '<' + strTemp.Split('<')[i];
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // For ordinary removal titles, each listed entry raises the counter. A key
                        // with no chart-type list yet is registered: its title comes from
                        // m_objTempHashForTitle, which also fills an empty chart title, or else
                        // "". Its contract type comes from m_objTempHashForContractType, or else
                        // 0. An add request with an empty description is then raised.
                        if (!(strChangeTitle.Contains("DelCompareSec")))
                        {
                            m_nMaxCount++;
                            if (!m_objChartTypeHashTable.Contains(Key))
                            {
                                if (!m_objChartTitleHashTable.Contains(Key))
                                {
                                    if (m_objTempHashForTitle.Contains(Key))
                                    {
                                        if (m_strChartTitle == "")
                                        {
                                            m_strChartTitle = Convert.ToString(m_objTempHashForTitle[Key]);
                                        }
                                        m_objChartTitleHashTable.Add(Key, m_objTempHashForTitle[Key]);
                                    }
                                    else
                                    {
                                        m_objChartTitleHashTable.Add(Key, "");
                                    }
                                }
                                if (!m_objContractTypeHashTable.Contains(Key))
                                {
                                    if (m_objTempHashForContractType.Contains(Key))
                                    {
                                        m_objContractTypeHashTable.Add(Key, m_objTempHashForContractType[Key]);
                                    }
                                    else
                                    {
                                        m_objContractTypeHashTable.Add(Key, 0);
                                    }
                                }
                                if (m_objSentAddReqForChartEvent != null)
                                {
                                    m_objSentAddReqForChartEvent(this, Key, "");
                                }
                            }
                            // The full entry is then appended to the key's chart-type list,
                            // skipping duplicates.
                            if (!m_objChartTypeHashTable.Contains(Key))
                            {
                                ArrayList lstTemp = new ArrayList();
                                lstTemp.Add(strTemp);
                                m_objChartTypeHashTable.Add(Key, lstTemp);
                            }
                            else
                            {
                                ArrayList lstTempHharray = (ArrayList)m_objChartTypeHashTable[Key];
                                if (!lstTempHharray.Contains(strTemp))
                                {
                                    lstTempHharray.Add(strTemp);
                                }
                                m_objChartTypeHashTable[Key] = lstTempHharray;
                            }
                        }
                        else
                        {
                            // DelCompareSec titles leave the counter alone, and they fill the
                            // title and contract tables and raise the add request only for keys
                            // that already have a chart-type list.
                            if (m_objChartTypeHashTable.Contains(Key))
                            {
                                if (!m_objChartTitleHashTable.Contains(Key))
                                {
                                    if (m_objTempHashForTitle.Contains(Key))
                                    {
                                        if (m_strChartTitle == "")
                                        {
                                            m_strChartTitle = Convert.ToString(m_objTempHashForTitle[Key]);
                                        }
                                        m_objChartTitleHashTable.Add(Key, m_objTempHashForTitle[Key]);

                                    }
                                    else
                                    {
                                        m_objChartTitleHashTable.Add(Key, "");
                                    }

                                }
                                if (!m_objContractTypeHashTable.Contains(Key))
                                {
                                    if (m_objTempHashForContractType.Contains(Key))
                                    {
                                        m_objContractTypeHashTable.Add(Key, m_objTempHashForContractType[Key]);
                                    }
                                    else
                                    {
                                        m_objContractTypeHashTable.Add(Key, 0);
                                    }
                                }

                                if (m_objSentAddReqForChartEvent != null)
                                {
                                    m_objSentAddReqForChartEvent(this, Key, "");
                                }
                            }
                            if (!m_objChartTypeHashTable.Contains(Key))
                            {
                                ArrayList lstTemp = new ArrayList();
                                lstTemp.Add(strTemp);
                                m_objChartTypeHashTable.Add(Key, lstTemp);
                            }
                            else
                            {
                                ArrayList lstTempHharray = (ArrayList)m_objChartTypeHashTable[Key];
                                if (!lstTempHharray.Contains(strTemp))
                                {
                                    lstTempHharray.Add(strTemp);
                                }
                                m_objChartTypeHashTable[Key] = lstTempHharray;
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Subscribes to the browser's completion and title events so page commands reach the
        /// handler above. For the "LocalChart" type, it loads TickerPerformanceChart.html from the
        /// startup path and waits for it.
        /// </summary>
        private void InitializeChartComponent()
        {
            if (m_objWebBrowserChart != null)
            {
                m_objWebBrowserChart.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objWebBrowserChart_DocumentCompleted);
                m_objWebBrowserChart.DocumentTitleChanged += new System.EventHandler(m_objWebBrowserChart_DocumentTitleChanged);
            }
            if (m_strChartType == "LocalChart")
            {
                m_bChartNavigating = true;
                m_objWebBrowserChart.Url = new Uri(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TickerPerformanceChart.html");
                TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
                // The loop ends only once m_bChartNavigating is set false by other code.
                // Application.DoEvents keeps the message queue, and so the browser's events,
                // running while it spins.
                while (m_bChartNavigating)
                {
                    Application.DoEvents();
                }
            }
            // If the page did not load, this only logs; no exception is raised.
            if (m_objWebBrowserChart.Document == null || null == m_objWebBrowserChart.Document.Url)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "InitializeChartComponent()", "TickerNormalChart.URL NULL Found .", 3);
            }
        }
        /// <summary>
        /// The backing field is static, so the count is shared by every form of this class; the
        /// Load handler adds one per loaded form.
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
        /// Returns the same fixed name as GetPerformanceChartString, which callers can use without
        /// an instance.
        /// </summary>
        public string GetWindowName()
        {
            return (System.Convert.ToString("CFrmPerformanceChart"));
        }

        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return (this.Bounds);
        }

        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            return (this.WindowState);
        }

        public static string GetPerformanceChartString()
        {
            return ("CFrmPerformanceChart");
        }


        /// <summary>
        /// The worksheet chart is initialized at most once per form, guarded by m_bWindowLoadCheck,
        /// and only when the shared default-chart config is nonzero. Exchange and Symbol are
        /// cleared first.
        /// </summary>
        private void CFrmPerformanceChart_Load(object sender, EventArgs e)
        {
            if (!m_bWindowLoadCheck && TickerPlant_Common.CCommonFunctions.IsDefaultChartLoadConfig != 0)
            {
                Exchange = "";
                Symbol = "";

                m_bWindowLoadCheck = true;
                // Initialize Worksheet Performance Chart
                InitializeWorksheetChart(m_strChartTitle);
            }

            // The current size seeds the dock, title and restore sizes, and the current location
            // seeds the restore location used by the "max" toggle.
            m_objDockSize = this.Size;
            m_objWindowTitleSize = this.Size;
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }
            m_ToolStripButtonTopMostWindow.Enabled = false;
            m_objRestoreSize = this.Size;
            m_objLocation = this.Location;
            // The move and resize handlers are attached only here, so bounds changes before Load
            // never update the restore values.
            this.LocationChanged += new EventHandler(CFrmPerformanceChart_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.CFrmPerformanceChart_SizeChanged);
            m_nInstanceCount++;
            m_ToolStripButtonFloat.Checked = m_bIsFloat;
            m_ToolStripButtonTitle.Checked = m_bIsTitileVisible;
            // Exposes this form to the page's script as window.external, which lets the page call
            // the form's public members.
            m_objWebBrowserChart.ObjectForScripting = this;
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripButtonLabel.Checked = m_bIsLabelVisible;
            // When a workspace is loaded, a saved maximized state restores to the default size at
            // the origin, and the toolbar follows the saved hide flag. The flag is reset
            // afterwards, so this applies only to the first load.
            if (IsLoadWorkSpace)
            {
                if (this.m_bMaximize)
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
            if (IsSymblSrchPanelVisible)
            {
                this.m_ToolStripBtnSymblSrch_Click(null, null);
            }
            // The button image and tooltip reflect the current custom-timings setting, offering
            // the opposite action.
            if (UseChartCustomTimings)
            {
                m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_True;
                m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Undo Chart Time Settings";
            }
            else
            {
                m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_False;
                m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
            }
        }


        /// <summary>
        /// Bounds are recorded only while the form is neither maximized nor minimized, so the "max"
        /// toggle returns to the last normal size and position.
        /// </summary>
        private void CFrmPerformanceChart_LocationChanged(object sender, System.EventArgs e)
        {
            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
            }
        }
    }
}
