/*
 * Turns chart titles and '|'-separated instrument keys into CScripDetails entries, selects those
 * whose upper-case titles occur in a custom formula, and drives a chart page in
 * m_objWebBrowserChart through InvokeMember calls. CalculateScriptData and CalculateScriptDataLINK
 * build m_objScripDetailsHashTable and hand off to ParseFormula, while ApplyFormula and
 * ApplyFormulaLink take a ready table and do their own selection. On a formula or mode change the
 * order is SetFormulabeforeChartTerminate, then SendDeleteBCast (release subscriptions, save the
 * template, reload the page), then a new selection passed to LoadChart. Shared state includes
 * m_strFormula, m_nCount, m_objArrayListNew and m_bIscontractSpecificData, which sets the third
 * chart-key field of near-month entries.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;

namespace VelviNor
{
    public partial class CFrmCustomIndexChart : Form, IGeneralUIWindow, IChartToolbar
    {
        #region GetKeyFromChartKey
        /// <summary>
        /// Rebuilds a chart key into another field layout. It keeps the first two fields, drops the
        /// third, and reorders or trims the rest depending on the exchange and instrument codes.
        /// The first two fields must parse as integers, or Convert.ToInt32 throws.
        /// </summary>
        private string GetKeyFromChartKey(string f_strChartKey)
        {
            // The first two fields are kept as the exchange and instrument codes and are put back
            // in front of the result at the end.
            string[] arrChartKey;
            arrChartKey = f_strChartKey.Split('|');
            string m_strExchange = arrChartKey[0];
            string m_strInstrument = arrChartKey[1];
            // Each Remove(0, IndexOf('|') + 1) strips one leading field with its separator. This
            // first call and the two that follow strip three fields, so "A|B|0|X|Y|Z|W" leaves
            // "X|Y|Z|W". The third field does not appear in the returned key.
            string strAfterRemoveExchInst = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);

            strAfterRemoveExchInst = strAfterRemoveExchInst.Remove(0, strAfterRemoveExchInst.IndexOf('|') + 1);
            strAfterRemoveExchInst = strAfterRemoveExchInst.Remove(0, strAfterRemoveExchInst.IndexOf('|') + 1);

            // For ESPEED, except the two EXT_ATOM option types, the last field moves in front of
            // the third remaining field. Tracing "X|Y|Z|W": strPart is "|W", removing it leaves
            // "X|Y|Z", the second '|' is at index 3, and inserting there gives "X|Y|W|Z". The
            // remainder must still hold at least two '|' after the last field is removed;
            // otherwise IndexOf returns -1 and Insert throws.
            if (Convert.ToInt32(m_strExchange) == (int)Exchange.ESPEED && Convert.ToInt32(m_strInstrument) != (int)InstrumentTypeOption.EXT_ATOM_OPTSTK && Convert.ToInt32(m_strInstrument) != (int)InstrumentTypeOption.EXT_ATOM_OPTIDX)
            {
                string strPart = strAfterRemoveExchInst.Substring(strAfterRemoveExchInst.LastIndexOf('|')); //Gets the last key part, the instrument type key
                strAfterRemoveExchInst = strAfterRemoveExchInst.Remove(strAfterRemoveExchInst.LastIndexOf('|')); //Removes The Instrumet type key from The Generated Key.
                strAfterRemoveExchInst = strAfterRemoveExchInst.Insert(strAfterRemoveExchInst.IndexOf('|', strAfterRemoveExchInst.IndexOf('|') + 1), strPart); // inserts key before expiry key 
            }
            // For NSE FUTCUR the last two characters of the remainder are cut off, whatever they
            // are. A remainder shorter than two characters makes Substring throw.
            if (Convert.ToInt32(m_strExchange) == (int)Exchange.NSE && Convert.ToInt32(m_strInstrument) == (int)InstrumentTypeOption.FUTCUR)
            {
                strAfterRemoveExchInst = strAfterRemoveExchInst.Substring(0, strAfterRemoveExchInst.Length - 2);
            }

            // For CME FUTCUR the first remaining field is dropped. If the remainder has no '|',
            // IndexOf returns -1, so Substring(0) keeps it whole.
            if (Convert.ToInt32(m_strExchange) == (int)Exchange.CME && Convert.ToInt32(m_strInstrument) == (int)InstrumentTypeOption.FUTCUR)
            {
                strAfterRemoveExchInst = strAfterRemoveExchInst.Substring(strAfterRemoveExchInst.IndexOf('|') + 1);
            }
            // The result is exchange|instrument|remainder. For the plain case "A|B|0|X|Y|Z|W" it
            // is "A|B|X|Y|Z|W".
            f_strChartKey = m_strExchange + '|' + m_strInstrument + '|' + strAfterRemoveExchInst;
            return f_strChartKey;
        }
        #endregion

        #region m_ToolStripButtonConfig_Click
        /// <summary>
        /// Opens the configuration dialog with the current entry table and formula. ShowDialog
        /// blocks until the dialog closes, so any formula the dialog raises is processed while this
        /// click is still running. Each click builds a new dialog and attaches a fresh handler.
        /// </summary>
        private void m_ToolStripButtonConfig_Click(object sender, EventArgs e)
        {
            CFrmConfiguration m_objFrmConfig = new CFrmConfiguration(m_objScripDetailsHashTable, m_strFormula);
            m_objFrmConfig.StartPosition = FormStartPosition.CenterParent;
            // The dialog reports the edited formula and its contract count through this event,
            // which drives the rebuild in l_objFrmConfig_m_eventProcessFormula.
            m_objFrmConfig.m_eventProcessFormula += new CFrmConfiguration.m_objProcessFormula(l_objFrmConfig_m_eventProcessFormula);
            m_objFrmConfig.TopMost = true;
            m_objFrmConfig.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the chart only when the formula text really changed; an identical formula does
        /// nothing. The order matters: the new expression goes to the current page first,
        /// SendDeleteBCast then releases subscriptions, saves the template and reloads the page,
        /// and ParseFormula selects entries and loads the chart. An empty formula still pushes the
        /// empty expression and resets the page but loads nothing.
        /// </summary>
        private void l_objFrmConfig_m_eventProcessFormula(string f_strFormula, int l_nCount)
        {
            if (m_strFormula != f_strFormula)
            {
                m_strFormula = f_strFormula;
                SetFormulabeforeChartTerminate(m_strFormula, l_nCount);
                SendDeleteBCast();
                if (m_strFormula != "")
                {
                    ParseFormula(m_strFormula, l_nCount);
                }
            }

        }
        #endregion

        /// <summary>
        /// Stores the formula in chart form with every underscore turned into a dot, for example
        /// "ABC_FUT" becomes "ABC.FUT". It sends the upper-case text and the count to the page's
        /// "Chart" element. Callers run it before SendDeleteBCast, so the call reaches the page
        /// that is about to be reloaded.
        /// </summary>
        private void SetFormulabeforeChartTerminate(string f_strFormula, int l_nCount)
        {
            m_strChartFormula = f_strFormula;
            m_strChartFormula = m_strChartFormula.Replace("_", ".");
            m_nCount = l_nCount;
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setCustomFormulaExpression", new object[] { m_strChartFormula.ToUpper(), l_nCount });
            // Called after each push of the expression to the page, as in the other methods here.
            TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
        }

        #region ParseFormula
        /// <summary>
        /// Loads Custom chart With formula input
        /// </summary>
        /// <param name="f_strFormula">Formula entered by the user</param>
        /// <param name="l_nCount">Number of contracts used in the formula</param>
        private void ParseFormula(string f_strFormula, int l_nCount)
        {
            // The first five steps repeat SetFormulabeforeChartTerminate, so the page gets the
            // expression again before the selection runs.
            m_strChartFormula = f_strFormula;
            m_strChartFormula = m_strChartFormula.Replace("_", ".");
            m_nCount = l_nCount;
            m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setCustomFormulaExpression", new object[] { m_strChartFormula.ToUpper(), l_nCount });
            TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
            // m_objParseFormulaOrderNew collects only this pass's matches. m_objArrayListNew is a
            // field that keeps entries between calls, and it is what finally goes to LoadChart.
            IDictionaryEnumerator EnumOfScripDetailsHashTable = m_objScripDetailsHashTable.GetEnumerator();
            ArrayList m_objParseFormulaOrderNew = new ArrayList();
            bool m_bFlagLinesAndValues = false;
            CScripDetails objScripDetails = new CScripDetails();
            // The data-mode button is hidden first and shown again further down only if some
            // selected entry is a near-month contract.
            m_toolStripButtonContinuousData.Visible = false;
            // Hashtable enumeration order is not defined, so the order of entries in both lists
            // depends on the table, not on the formula.
            while (EnumOfScripDetailsHashTable.MoveNext())
            {
                m_bFlagLinesAndValues = false;
                objScripDetails = (CScripDetails)EnumOfScripDetailsHashTable.Value;
                // Matching is a substring test of the upper-case title against the raw formula.
                // Any title that occurs inside a longer word of the formula also counts as used.
                if (f_strFormula.Contains(objScripDetails.m_strChartTitle.ToUpper()))
                {
                    m_objParseFormulaOrderNew.Add(objScripDetails);
                    // ArrayList.Contains compares with the object's Equals, so an entry already
                    // accumulated by an earlier call is not added twice.
                    if (!m_objArrayListNew.Contains(objScripDetails))
                    {
                        // This second test uses the underscore-to-dot form. A title that contains
                        // an underscore passes the first test but not this one, so it is collected
                        // for this pass without being accumulated.
                        if (m_strChartFormula.Contains(objScripDetails.m_strChartTitle.ToUpper()))
                        {

                            // Looks for an accumulated entry that stands for the same series. The
                            // keys must agree in their first three characters and from character 6
                            // onward, and the titles must end in the same last word. For example,
                            // keys "1|2|5|K" and "1|2|0|K" differ only at characters 3 to 5, so
                            // they count as the same.
                            foreach (CScripDetails objScripdetails in m_objArrayListNew)
                            {
                                // Both keys must be longer than six characters before the
                                // Substring calls, which would otherwise run past the end.
                                if (objScripdetails.m_strChartKey.Length > 6 && objScripDetails.m_strChartKey.Length > 6)
                                {
                                    if (objScripdetails.m_strChartKey.Substring(0, 3) == objScripDetails.m_strChartKey.Substring(0, 3))
                                        if (objScripdetails.m_strChartKey.Substring(6, objScripdetails.m_strChartKey.Length - 6) == objScripDetails.m_strChartKey.Substring(6, objScripDetails.m_strChartKey.Length - 6))
                                        {
                                            // Takes each title from its last space onward, such as
                                            // " LTP", so a match also needs the same trailing
                                            // word.
                                            string m_strLastPartOfStrChartTitle = objScripdetails.m_strChartTitle.Substring(objScripdetails.m_strChartTitle.LastIndexOf(' '));
                                            string m_strLastPartOfScripDetailsChartTitle = objScripDetails.m_strChartTitle.Substring(objScripdetails.m_strChartTitle.LastIndexOf(' '));

                                            if (m_strLastPartOfStrChartTitle == m_strLastPartOfScripDetailsChartTitle)
                                            {
                                                m_bFlagLinesAndValues = true;
                                                break;
                                            }

                                        }
                                }
                            }
                            // The entry is added only when no accumulated entry matched on key
                            // parts and title suffix.
                            if (m_bFlagLinesAndValues == false)
                            {
                                m_objArrayListNew.Add(objScripDetails);
                            }
                        }
                    }
                }

                // When an entry's title is not in the formula, the accumulated list is pruned of
                // every entry not yet matched during this pass. Entries from an earlier formula
                // drop out this way.
                if (!f_strFormula.Contains(objScripDetails.m_strChartTitle.ToUpper()))
                {
                    CScripDetails m_objScipDetails = new CScripDetails();
                    for (int i = 0; i < m_objArrayListNew.Count; i++)
                    {
                        m_objScipDetails = (CScripDetails)m_objArrayListNew[i];
                        if (!m_objParseFormulaOrderNew.Contains(m_objScipDetails))
                        {
                            m_objArrayListNew.Remove(m_objScipDetails);
                        }
                    }

                }
            }

            // For each accumulated entry, checks whether it is a near-month contract. If it is,
            // the entry's chart key is rewritten for the current data mode.
            foreach (CScripDetails objScripDetailsLoop in m_objArrayListNew)
            {
                m_bFlagLinesAndValues = false;
                m_bFlagLinesAndValues = IsNearMonthContract(objScripDetailsLoop.m_strChartKey);
                // Once one near-month entry has made the button visible, later entries leave its
                // text and image alone.
                if (m_toolStripButtonContinuousData.Visible == false)
                {
                    m_toolStripButtonContinuousData.Visible = m_bFlagLinesAndValues;
                    // The button label follows the mode: "Contract" when m_bIscontractSpecificData
                    // is false, "Continuous" when it is true.
                    if (m_bIscontractSpecificData == false)
                    {
                        m_toolStripButtonContinuousData.Text = "Contract";
                        m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.ContractSpecific;
                    }
                    else
                    {
                        m_toolStripButtonContinuousData.Text = "Continuous";
                        m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.continuosData;
                    }
                }
                if (m_bFlagLinesAndValues == true)
                {
                    // The key is split so that only its third field is replaced. The objects are
                    // shared with m_objScripDetailsHashTable, because assigning a field through a
                    // foreach variable compiles only for reference types, so the table sees the
                    // rewrite too.
                    string[] arrChartKeyParts = objScripDetailsLoop.m_strChartKey.Split('|');
                    if (m_bIscontractSpecificData == true)
                    {
                        if (objScripDetailsLoop.m_strChartKey.ToString() != "")
                        {
                            // In contract-specific mode the third field becomes "5". For example
                            // "1|2|0|A|B" is rebuilt as "1|2|5|A|B|", and the trailing pipe is
                            // then trimmed away.
                            arrChartKeyParts[2] = "5";
                            objScripDetailsLoop.m_strChartKey = "";
                            foreach (string strChartKeyPart in arrChartKeyParts)
                            {
                                objScripDetailsLoop.m_strChartKey = objScripDetailsLoop.m_strChartKey + strChartKeyPart + '|';
                            }
                            // Trim('|') removes every leading and trailing pipe, so a key ending
                            // in empty fields, such as "1|2|0|A|", comes back as "1|2|5|A" one
                            // field shorter.
                            objScripDetailsLoop.m_strChartKey = objScripDetailsLoop.m_strChartKey.Trim('|');
                        }

                    }
                    else
                    {
                        if (objScripDetailsLoop.m_strChartKey.ToString() != "")
                        {
                            // Otherwise the third field is set back to "0", so pressing the mode
                            // button twice returns near-month keys to their first form.
                            arrChartKeyParts[2] = "0";
                            objScripDetailsLoop.m_strChartKey = "";
                            foreach (string strChartKeyPart in arrChartKeyParts)
                            {
                                objScripDetailsLoop.m_strChartKey = objScripDetailsLoop.m_strChartKey + strChartKeyPart + '|';
                            }
                            objScripDetailsLoop.m_strChartKey = objScripDetailsLoop.m_strChartKey.Trim('|');
                        }
                    }

                }
            }
            // With no near-month entry the button stays hidden, and the mode falls back to
            // non-contract-specific so a later formula starts from "0" keys.
            if (m_toolStripButtonContinuousData.Visible == false)
            {
                m_bIscontractSpecificData = false;
            }
            // Loads only if this pass matched something. It passes the accumulated
            // m_objArrayListNew together with the template saved by SendDeleteBCast.
            if (m_objParseFormulaOrderNew.Count > 0)
            {
                LoadChart(m_objArrayListNew, m_strChartTemplate);
            }

        }
        #endregion

        #region ApplyFormula
        /// <summary>
        /// Replaces the entry table and both formula fields, selects the entries whose upper-case
        /// titles occur in the formula, rewrites near-month keys for the current mode, and loads
        /// the chart. Unlike ParseFormula, it does not touch m_objArrayListNew, does no duplicate
        /// check, and does not reset the page through SendDeleteBCast. Any exception is caught and
        /// discarded, so state set before the failing step stays as it is.
        /// </summary>
        public void ApplyFormula(Hashtable f_objScripDetailsHashTable, string f_strFormula)
        {
            try
            {
                m_objScripDetailsHashTable = f_objScripDetailsHashTable;
                m_strChartFormula = f_strFormula;
                m_strFormula = f_strFormula;
                // m_strFormula keeps the raw text, while m_strChartFormula gets the dotted form
                // that is sent to the page.
                m_strChartFormula = m_strChartFormula.Replace("_", ".");
                IDictionaryEnumerator EnumOfScripDetailsHashTable = m_objScripDetailsHashTable.GetEnumerator();
                ArrayList m_objParseFormulaOrderNew = new ArrayList();
                bool m_bNearMonthContract = false;
                // m_bNearMonthContract is still false here, so this hides the mode button until a
                // near-month entry is found.
                m_toolStripButtonContinuousData.Visible = m_bNearMonthContract;

                while (EnumOfScripDetailsHashTable.MoveNext())
                {
                    CScripDetails objScripDetails = (CScripDetails)EnumOfScripDetailsHashTable.Value;
                    if (f_strFormula.Contains(objScripDetails.m_strChartTitle.ToUpper()))
                    {
                        m_bNearMonthContract = false;
                        // Same near-month handling as in ParseFormula. The first near-month match
                        // shows the button and sets its label from m_bIscontractSpecificData.
                        m_bNearMonthContract = IsNearMonthContract(objScripDetails.m_strChartKey);
                        if (m_toolStripButtonContinuousData.Visible == false)
                        {
                            m_toolStripButtonContinuousData.Visible = m_bNearMonthContract;
                            if (m_bIscontractSpecificData == false)
                            {
                                m_toolStripButtonContinuousData.Text = "Contract";
                                m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.ContractSpecific;
                            }
                            else
                            {
                                m_toolStripButtonContinuousData.Text = "Continuous";
                                m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.continuosData;
                            }
                        }

                        if (m_bNearMonthContract == true)
                        {
                            // Rewrites the third key field to "5" in contract-specific mode or "0"
                            // otherwise, then joins the fields again and trims the pipes at both
                            // ends.
                            string[] arrChartKeyParts = objScripDetails.m_strChartKey.Split('|');
                            if (m_bIscontractSpecificData == true)
                            {
                                if (objScripDetails.m_strChartKey.ToString() != "")
                                {
                                    arrChartKeyParts[2] = "5";
                                    objScripDetails.m_strChartKey = "";
                                    foreach (string strChartKeyPart in arrChartKeyParts)
                                    {
                                        objScripDetails.m_strChartKey = objScripDetails.m_strChartKey + strChartKeyPart + '|';
                                    }
                                    objScripDetails.m_strChartKey = objScripDetails.m_strChartKey.Trim('|');
                                }
                            }
                            else
                            {
                                if (objScripDetails.m_strChartKey.ToString() != "")
                                {
                                    arrChartKeyParts[2] = "0";
                                    objScripDetails.m_strChartKey = "";
                                    foreach (string strChartKeyPart in arrChartKeyParts)
                                    {
                                        objScripDetails.m_strChartKey = objScripDetails.m_strChartKey + strChartKeyPart + '|';
                                    }
                                    objScripDetails.m_strChartKey = objScripDetails.m_strChartKey.Trim('|');
                                }
                            }
                        }
                        // Every matched entry is collected, near-month or not. Its position
                        // follows the table's enumeration order.
                        m_objParseFormulaOrderNew.Add(objScripDetails);
                    }
                }
                if (m_toolStripButtonContinuousData.Visible == false)
                {
                    m_bIscontractSpecificData = false;
                }
                // The count sent to the page is the number of matched entries, not the size of the
                // table. For example, 5 entries of which 2 occur in the formula give 2.
                m_nCount = m_objParseFormulaOrderNew.Count;
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setCustomFormulaExpression", new object[] { m_strChartFormula.ToUpper(), m_objParseFormulaOrderNew.Count });
                TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
                if (m_objParseFormulaOrderNew.Count > 0)
                {
                    LoadChart(m_objParseFormulaOrderNew, m_strChartTemplate);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion ApplyFormula

        #region ApplyFormulaLink
        /// <summary>
        /// Takes a ready table and formula, always pushes the dotted expression with the matched
        /// count, and then picks one of three paths. With no stored formula yet, it stores the
        /// formula and loads without a reset. With a different stored formula, it clears the
        /// accumulated list, resets the page through SendDeleteBCast and loads. With the same
        /// formula, the push is all that happens. Exceptions are caught and discarded.
        /// </summary>
        public void ApplyFormulaLink(Hashtable f_objScripDetailsHashTable, string f_strFormula)
        {
            try
            {
                m_objScripDetailsHashTable = f_objScripDetailsHashTable;
                m_strChartFormula = f_strFormula;
                m_strChartFormula = m_strChartFormula.Replace("_", ".");
                IDictionaryEnumerator EnumOfScripDetailsHashTable = m_objScripDetailsHashTable.GetEnumerator();
                ArrayList m_objParseFormulaOrderNew = new ArrayList();
                while (EnumOfScripDetailsHashTable.MoveNext())
                {
                    CScripDetails objScripDetails = (CScripDetails)EnumOfScripDetailsHashTable.Value;
                    // Plain substring selection with no near-month rewrite and no duplicate check.
                    // The button state is left as it was.
                    if (f_strFormula.Contains(objScripDetails.m_strChartTitle.ToUpper()))
                    {
                        m_objParseFormulaOrderNew.Add(objScripDetails);
                    }
                }
                m_nCount = m_objParseFormulaOrderNew.Count;

                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setCustomFormulaExpression", new object[] { m_strChartFormula.ToUpper(), m_objParseFormulaOrderNew.Count });
                TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
                // After this branch stores the formula, the next condition compares equal strings
                // and is skipped, so at most one load happens per call.
                if (m_strFormula == "")
                {
                    m_strFormula = f_strFormula;
                    if (m_objParseFormulaOrderNew.Count > 0)
                    {
                        LoadChart(m_objParseFormulaOrderNew, m_strChartTemplate);
                    }
                }
                // A changed formula needs the old subscriptions released and the page reloaded
                // before LoadChart, so the accumulated list is cleared first to keep stale entries
                // out of later ParseFormula calls.
                if (m_strFormula != f_strFormula && m_strFormula != "")
                {
                    m_objArrayListNew.Clear();
                    m_strFormula = f_strFormula;
                    SetFormulabeforeChartTerminate(m_strFormula, m_nCount);
                    SendDeleteBCast();
                    if (m_objParseFormulaOrderNew.Count > 0)
                    {
                        LoadChart(m_objParseFormulaOrderNew, m_strChartTemplate);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion ApplyFormulaLink

        #region CalculateScriptData
        /// <summary>
        /// Calculates the ScriptDetails from the Details we have from the Custom Chart Window
        /// </summary>
        /// <param name="f_objCustomChartHashtable">Hashtable Containing ChartTitle as Key And other typdetails as Vale</param>
        /// <param name="f_strCustomFormula">Formula as Input By The user</param>
        /// <param name="f_objKeyAndContractType">Hashtable containing the contract type per key</param>
        /// <param name="f_objInstrumentTypeHashtable">Hashtable containing the chart instrument type per chart title</param>
        public void CalculateScriptData(Hashtable f_objCustomChartHashtable, string f_strCustomFormula, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable)
        {
            // The local m_nCount hides the field of the same name until it is copied across with
            // this.m_nCount near the end.
            int m_nCount = 0;
            // Each key of the input table is a chart title and each value is a '|'-separated
            // instrument key whose first field is the instrument type. Every recognised type adds
            // one CScripDetails to m_objScripDetailsHashTable, which this method does not clear.
            IDictionaryEnumerator EnumOfCustomChartHashtable = f_objCustomChartHashtable.GetEnumerator();
            int m_nIntrumentType = 0;
            #region HashTable CustomChart Loop
            // Declared outside the loop, so a title whose last word is not LTP, BID or ASK takes
            // the data type of the entry before it, or 0 for the first entry.
            int m_nTypeOfData = 0;
            while (EnumOfCustomChartHashtable.MoveNext())
            {

                // Spaces are treated as separators, so the last space- or pipe-separated token of
                // the title decides the data type. For example "ABC FUT ltp" gives "LTP", which
                // maps to LAST_REC.
                string[] arrCharttitleParts = EnumOfCustomChartHashtable.Key.ToString().Replace(" ", "|").Split('|');
                switch (arrCharttitleParts[arrCharttitleParts.Length - 1].ToUpper())
                {
                    case "LTP":
                        m_nTypeOfData = (int)TYPE_OF_DATA.LAST_REC;
                        break;

                    case "BID":
                        m_nTypeOfData = (int)TYPE_OF_DATA.BID_REC;
                        break;

                    case "ASK":
                        m_nTypeOfData = (int)TYPE_OF_DATA.OFFER_REC;
                        break;
                }

                // The first key field must be an integer or Convert.ToInt32 throws. A type not
                // handled below adds nothing for that title.
                string[] string_array = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                switch (Convert.ToInt32(string_array[0]))
                {
                    #region PRICE,VOLUME NSE EQ,BSE EQ
                    // Equity: the chart key puts "0" in as the third field and keeps only the next
                    // two key fields, so "a|b|c|d|e" becomes "a|b|0|c|d".
                    case (int)InstrumentTypeOption.EQ:
                        CScripDetails m_objScripDetailsNSEEQ;
                        m_objScripDetailsNSEEQ = new CScripDetails();
                        m_objScripDetailsNSEEQ.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsNSEEQ.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsNSEEQ.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailsNSEEQ.m_nContractType = 0;
                        string[] arrKeyNSEEQ = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsNSEEQ.m_strChartKey = arrKeyNSEEQ[0] + '|' + arrKeyNSEEQ[1] + '|' + "0" + '|' + arrKeyNSEEQ[2] + '|' + arrKeyNSEEQ[3];
                        // The table key is the title with each pair of spaces turned into one
                        // space. Replace works on pairs that do not overlap, so four spaces become
                        // two. m_strChartTitle keeps the title as it was given. Hashtable.Add
                        // throws on a key that is already present, and this method does not clear
                        // the table, so calling it again with the same titles throws.
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsNSEEQ);

                        break;
                    #endregion

                    #region PRICE,VOLUME NSE CDS
                    // Currency futures: m_strKey is rebuilt from the first seven fields, dropping
                    // any fields after them. The chart key puts "0" in after the second field,
                    // giving eight fields.
                    case (int)InstrumentTypeOption.FUTCUR:
                        CScripDetails m_objScripDetailsNSECDS;
                        m_objScripDetailsNSECDS = new CScripDetails();
                        m_objScripDetailsNSECDS.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsNSECDS.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        string[] CDSNSEFUT2 = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsNSECDS.m_strKey = CDSNSEFUT2[0] + '|' + CDSNSEFUT2[1] + '|' + CDSNSEFUT2[2] + '|' + CDSNSEFUT2[3] + '|' + CDSNSEFUT2[4] + '|' + CDSNSEFUT2[5] + '|' + CDSNSEFUT2[6];
                        // The contract type is looked up by the full value string. A missing entry
                        // returns null, and unboxing it to int throws.
                        m_objScripDetailsNSECDS.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        m_objScripDetailsNSECDS.m_strChartKey = CDSNSEFUT2[0] + '|' + CDSNSEFUT2[1] + '|' + "0" + '|' + CDSNSEFUT2[2] + '|' + CDSNSEFUT2[3] + '|' + CDSNSEFUT2[4] + '|' + CDSNSEFUT2[5] + '|' + CDSNSEFUT2[6];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsNSECDS);
                        break;
                    #endregion

                    #region PRICE,VOLUME MCX_SX CDS
                    // This chart key also reorders the fields. For "a|b|c|d|e|f|g" it is
                    // "a|b|0|c|d|f|g|e", with field 4 moved to the end.
                    case (int)InstrumentTypeOption.STKCUR:
                        CScripDetails m_objScripDetailsMCX_SXCDX;
                        m_objScripDetailsMCX_SXCDX = new CScripDetails();
                        m_objScripDetailsMCX_SXCDX.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsMCX_SXCDX.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsMCX_SXCDX.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailsMCX_SXCDX.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        string[] arrKeyMCXSX = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsMCX_SXCDX.m_strChartKey = arrKeyMCXSX[0] + '|' + arrKeyMCXSX[1] + '|' + "0" + '|' + arrKeyMCXSX[2] + '|' + arrKeyMCXSX[3] + '|' + arrKeyMCXSX[5] + '|' + arrKeyMCXSX[6] + '|' + arrKeyMCXSX[4];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsMCX_SXCDX);

                        break;
                    #endregion

                    #region PRICE,VOLUME MCX_SX INDICES
                    // Indices have a short key: "a|b|c" becomes "a|b|0|c", and any fields after
                    // the third are dropped.
                    case (int)InstrumentTypeOption.IDX:
                        CScripDetails m_objScripDetailsMCX_SXIDX;
                        m_objScripDetailsMCX_SXIDX = new CScripDetails();
                        m_objScripDetailsMCX_SXIDX.m_nContractType = 0;
                        m_objScripDetailsMCX_SXIDX.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsMCX_SXIDX.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsMCX_SXIDX.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        string[] arrKeyMCXSXIDX = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsMCX_SXIDX.m_strChartKey = arrKeyMCXSXIDX[0] + '|' + arrKeyMCXSXIDX[1] + '|' + "0" + '|' + arrKeyMCXSXIDX[2];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsMCX_SXIDX);
                        break;
                    #endregion

                    #region PRICE,VOLUME BSE NRI,CME FUTURES
                    // FUT keys are split further by the chart instrument type stored per title. A
                    // sub-type other than BSENRI or CME adds nothing, and a title missing from
                    // that table makes the unboxing throw.
                    case (int)InstrumentTypeOption.FUT:

                        m_nIntrumentType = (int)f_objInstrumentTypeHashtable[EnumOfCustomChartHashtable.Key.ToString()];
                        switch (m_nIntrumentType)
                        {
                            case (int)ChartInstrumentType.BSENRI:
                                CScripDetails m_objScripDetailsBSENRI;
                                m_objScripDetailsBSENRI = new CScripDetails();
                                m_objScripDetailsBSENRI.m_nContractType = 0;
                                m_objScripDetailsBSENRI.m_nTypeOfData = m_nTypeOfData;
                                m_objScripDetailsBSENRI.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                                m_objScripDetailsBSENRI.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                                string[] arrKeyBSENRI = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                                // BSENRI keeps five key fields after the inserted "0", for example
                                // "a|b|c|d|e" becomes "a|b|0|c|d|e". Its contract type is fixed at
                                // 0.
                                m_objScripDetailsBSENRI.m_strChartKey = arrKeyBSENRI[0] + '|' + arrKeyBSENRI[1] + '|' + "0" + '|' + arrKeyBSENRI[2] + '|' + arrKeyBSENRI[3] + '|' + arrKeyBSENRI[4];
                                m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsBSENRI);
                                break;
                            case (int)ChartInstrumentType.CME:
                                CScripDetails m_objScripDetailsCME;
                                m_objScripDetailsCME = new CScripDetails();
                                m_objScripDetailsCME.m_nTypeOfData = m_nTypeOfData;
                                m_objScripDetailsCME.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                                m_objScripDetailsCME.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                                m_objScripDetailsCME.m_nContractType = (int)f_objKeyAndContractType[m_objScripDetailsCME.m_strKey];
                                string[] arrKeyCMEFUT = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                                // CME keeps seven key fields and adds a literal "N" as the ninth
                                // chart-key field. Its contract type comes from the key lookup
                                // table.
                                m_objScripDetailsCME.m_strChartKey = arrKeyCMEFUT[0] + '|' + arrKeyCMEFUT[1] + '|' + "0" + '|' + arrKeyCMEFUT[2] + '|' + arrKeyCMEFUT[3] + '|' + arrKeyCMEFUT[4] + '|' + arrKeyCMEFUT[5] + '|' + arrKeyCMEFUT[6] + '|' + "N";
                                m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsCME);
                                break;
                        }
                        break;
                    #endregion

                    #region PRICE,VOlUME MCX,NCDEX FUTures,Options
                    // Commodity futures and options keep nine key fields, so the value must have
                    // at least nine fields or the indexing throws.
                    case (int)InstrumentTypeOption.OPTFUT:
                        CScripDetails m_objScripDetailsComOPTFUT;
                        m_objScripDetailsComOPTFUT = new CScripDetails();
                        m_objScripDetailsComOPTFUT.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsComOPTFUT.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsComOPTFUT.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        m_objScripDetailsComOPTFUT.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        string[] arrKeyCOMOPTFUT = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsComOPTFUT.m_strChartKey = arrKeyCOMOPTFUT[0] + '|' + arrKeyCOMOPTFUT[1] + '|' + "0" + '|' + arrKeyCOMOPTFUT[2] + '|' + arrKeyCOMOPTFUT[3] + '|' + arrKeyCOMOPTFUT[4] + '|' + arrKeyCOMOPTFUT[5] + '|' + arrKeyCOMOPTFUT[6] + '|' + arrKeyCOMOPTFUT[7] + '|' + arrKeyCOMOPTFUT[8];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailsComOPTFUT);
                        break;
                    #endregion

                    // The spread-terminal case compares against a different enum, cast to int like
                    // the others. It builds the same seven-field-plus-"N" layout as CME.
                    case (int)InstrumentTypeSpreadTerminal.EQUEntitySpreadTerminal:
                        CScripDetails m_objScripDetailssp;
                        m_objScripDetailssp = new CScripDetails();
                        m_objScripDetailssp.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailssp.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailssp.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailssp.m_nContractType = 0;
                        string[] arrKeyMCXEQMCX_SXEQSP = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailssp.m_strChartKey = arrKeyMCXEQMCX_SXEQSP[0] + '|' + arrKeyMCXEQMCX_SXEQSP[1] + '|' + "0" + '|' + arrKeyMCXEQMCX_SXEQSP[2] + '|' + arrKeyMCXEQMCX_SXEQSP[3] + '|' + arrKeyMCXEQMCX_SXEQSP[4] + '|' + arrKeyMCXEQMCX_SXEQSP[5] + '|' + arrKeyMCXEQMCX_SXEQSP[6] + '|' + "N";
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString().Replace("  ", " "), m_objScripDetailssp);
                        break;
                }

            }
            #endregion HashTable CustomChart Loop

            EnumOfCustomChartHashtable = null;
            // The count passed on is the whole table size, which includes titles that are not in
            // the formula.
            m_nCount = m_objScripDetailsHashTable.Count;
            // m_strFormula is stored in dotted form, but ParseFormula receives the raw formula and
            // matches titles against it.
            m_strFormula = f_strCustomFormula.Replace("_", ".");
            this.m_nCount = m_nCount;
            ParseFormula(f_strCustomFormula, m_nCount);
            return;


        }
        #endregion CalculateScriptData

        #region CalculateScriptDataLINK
        /// <summary>
        /// Same entry building as CalculateScriptData, except that the table and the accumulated
        /// list are cleared first, and titles are used as table keys without collapsing double
        /// spaces. The chart is rebuilt only when the formula differs from the stored one;
        /// otherwise the new table is kept and the page is left alone.
        /// </summary>
        public void CalculateScriptDataLINK(Hashtable f_objCustomChartHashtable, string f_strCustomFormula, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable)
        {
            int m_nCount = 0;
            IDictionaryEnumerator EnumOfCustomChartHashtable = f_objCustomChartHashtable.GetEnumerator();
            int m_nIntrumentType = 0;
            #region HashTable CustomChart Loop
            int m_nTypeOfData = 0;
            // Clearing here lets repeated calls with the same titles avoid the duplicate-key
            // exception from Hashtable.Add and drops stale accumulated entries.
            m_objScripDetailsHashTable.Clear();
            m_objArrayListNew.Clear();
            while (EnumOfCustomChartHashtable.MoveNext())
            {

                string[] arrCharttitleParts = EnumOfCustomChartHashtable.Key.ToString().Replace(" ", "|").Split('|');
                // Same last-token rule as above: LTP, BID or ASK sets the data type, and any other
                // word keeps the value from the previous entry.
                switch (arrCharttitleParts[arrCharttitleParts.Length - 1].ToUpper())
                {
                    case "LTP":
                        m_nTypeOfData = (int)TYPE_OF_DATA.LAST_REC;
                        break;

                    case "BID":
                        m_nTypeOfData = (int)TYPE_OF_DATA.BID_REC;
                        break;

                    case "ASK":
                        m_nTypeOfData = (int)TYPE_OF_DATA.OFFER_REC;
                        break;
                }
                string[] string_array = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                // The first key field chooses the chart-key layout, exactly as in
                // CalculateScriptData.
                switch (Convert.ToInt32(string_array[0]))
                {
                    #region PRICE,VOLUME NSE EQ,BSE EQ
                    case (int)InstrumentTypeOption.EQ:
                        CScripDetails m_objScripDetailsNSEEQ;
                        m_objScripDetailsNSEEQ = new CScripDetails();
                        m_objScripDetailsNSEEQ.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsNSEEQ.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsNSEEQ.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailsNSEEQ.m_nContractType = 0;
                        string[] arrKeyNSEEQ = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsNSEEQ.m_strChartKey = arrKeyNSEEQ[0] + '|' + arrKeyNSEEQ[1] + '|' + "0" + '|' + arrKeyNSEEQ[2] + '|' + arrKeyNSEEQ[3];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsNSEEQ);

                        break;
                    #endregion
                    #region PRICE,VOLUME NSE CDS
                    case (int)InstrumentTypeOption.FUTCUR:
                        CScripDetails m_objScripDetailsNSECDS;
                        m_objScripDetailsNSECDS = new CScripDetails();
                        m_objScripDetailsNSECDS.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsNSECDS.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        string[] CDSNSEFUT2 = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsNSECDS.m_strKey = CDSNSEFUT2[0] + '|' + CDSNSEFUT2[1] + '|' + CDSNSEFUT2[2] + '|' + CDSNSEFUT2[3] + '|' + CDSNSEFUT2[4] + '|' + CDSNSEFUT2[5] + '|' + CDSNSEFUT2[6];
                        m_objScripDetailsNSECDS.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        m_objScripDetailsNSECDS.m_strChartKey = CDSNSEFUT2[0] + '|' + CDSNSEFUT2[1] + '|' + "0" + '|' + CDSNSEFUT2[2] + '|' + CDSNSEFUT2[3] + '|' + CDSNSEFUT2[4] + '|' + CDSNSEFUT2[5] + '|' + CDSNSEFUT2[6];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsNSECDS);
                        break;
                    #endregion

                    #region PRICE,VOLUME MCX_SX CDS
                    case (int)InstrumentTypeOption.STKCUR:
                        CScripDetails m_objScripDetailsMCX_SXCDX;
                        m_objScripDetailsMCX_SXCDX = new CScripDetails();
                        m_objScripDetailsMCX_SXCDX.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsMCX_SXCDX.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsMCX_SXCDX.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailsMCX_SXCDX.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        string[] arrKeyMCXSX = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsMCX_SXCDX.m_strChartKey = arrKeyMCXSX[0] + '|' + arrKeyMCXSX[1] + '|' + "0" + '|' + arrKeyMCXSX[2] + '|' + arrKeyMCXSX[3] + '|' + arrKeyMCXSX[5] + '|' + arrKeyMCXSX[6] + '|' + arrKeyMCXSX[4];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsMCX_SXCDX);

                        break;
                    #endregion

                    #region PRICE,VOLUME MCX_SX INDICES
                    case (int)InstrumentTypeOption.IDX:
                        CScripDetails m_objScripDetailsMCX_SXIDX;
                        m_objScripDetailsMCX_SXIDX = new CScripDetails();
                        m_objScripDetailsMCX_SXIDX.m_nContractType = 0;
                        m_objScripDetailsMCX_SXIDX.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsMCX_SXIDX.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsMCX_SXIDX.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        string[] arrKeyMCXSXIDX = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsMCX_SXIDX.m_strChartKey = arrKeyMCXSXIDX[0] + '|' + arrKeyMCXSXIDX[1] + '|' + "0" + '|' + arrKeyMCXSXIDX[2];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsMCX_SXIDX);
                        break;
                    #endregion

                    #region PRICE,VOLUME BSE NRI,CME FUTURES
                    case (int)InstrumentTypeOption.FUT:

                        m_nIntrumentType = (int)f_objInstrumentTypeHashtable[EnumOfCustomChartHashtable.Key.ToString()];
                        switch (m_nIntrumentType)
                        {
                            case (int)ChartInstrumentType.BSENRI:
                                CScripDetails m_objScripDetailsBSENRI;
                                m_objScripDetailsBSENRI = new CScripDetails();
                                m_objScripDetailsBSENRI.m_nContractType = 0;
                                m_objScripDetailsBSENRI.m_nTypeOfData = m_nTypeOfData;
                                m_objScripDetailsBSENRI.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                                m_objScripDetailsBSENRI.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                                string[] arrKeyBSENRI = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                                m_objScripDetailsBSENRI.m_strChartKey = arrKeyBSENRI[0] + '|' + arrKeyBSENRI[1] + '|' + "0" + '|' + arrKeyBSENRI[2] + '|' + arrKeyBSENRI[3] + '|' + arrKeyBSENRI[4];
                                m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsBSENRI);
                                break;
                            case (int)ChartInstrumentType.CME:
                                CScripDetails m_objScripDetailsCME;
                                m_objScripDetailsCME = new CScripDetails();
                                m_objScripDetailsCME.m_nTypeOfData = m_nTypeOfData;
                                m_objScripDetailsCME.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                                m_objScripDetailsCME.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                                m_objScripDetailsCME.m_nContractType = (int)f_objKeyAndContractType[m_objScripDetailsCME.m_strKey];
                                string[] arrKeyCMEFUT = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                                m_objScripDetailsCME.m_strChartKey = arrKeyCMEFUT[0] + '|' + arrKeyCMEFUT[1] + '|' + "0" + '|' + arrKeyCMEFUT[2] + '|' + arrKeyCMEFUT[3] + '|' + arrKeyCMEFUT[4] + '|' + arrKeyCMEFUT[5] + '|' + arrKeyCMEFUT[6] + '|' + "N";
                                m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsCME);
                                break;
                        }
                        break;
                    #endregion

                    #region PRICE,VOlUME MCX,NCDEX FUTures,Options
                    case (int)InstrumentTypeOption.OPTFUT:
                        CScripDetails m_objScripDetailsComOPTFUT;
                        m_objScripDetailsComOPTFUT = new CScripDetails();
                        m_objScripDetailsComOPTFUT.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailsComOPTFUT.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailsComOPTFUT.m_nContractType = (int)f_objKeyAndContractType[EnumOfCustomChartHashtable.Value.ToString()];
                        m_objScripDetailsComOPTFUT.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        string[] arrKeyCOMOPTFUT = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailsComOPTFUT.m_strChartKey = arrKeyCOMOPTFUT[0] + '|' + arrKeyCOMOPTFUT[1] + '|' + "0" + '|' + arrKeyCOMOPTFUT[2] + '|' + arrKeyCOMOPTFUT[3] + '|' + arrKeyCOMOPTFUT[4] + '|' + arrKeyCOMOPTFUT[5] + '|' + arrKeyCOMOPTFUT[6] + '|' + arrKeyCOMOPTFUT[7] + '|' + arrKeyCOMOPTFUT[8];
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailsComOPTFUT);
                        break;
                    #endregion

                    case (int)InstrumentTypeSpreadTerminal.EQUEntitySpreadTerminal:
                        CScripDetails m_objScripDetailssp;
                        m_objScripDetailssp = new CScripDetails();
                        m_objScripDetailssp.m_strChartTitle = EnumOfCustomChartHashtable.Key.ToString();
                        m_objScripDetailssp.m_nTypeOfData = m_nTypeOfData;
                        m_objScripDetailssp.m_strKey = EnumOfCustomChartHashtable.Value.ToString();
                        m_objScripDetailssp.m_nContractType = 0;
                        string[] arrKeyMCXEQMCX_SXEQSP = EnumOfCustomChartHashtable.Value.ToString().Split('|');
                        m_objScripDetailssp.m_strChartKey = arrKeyMCXEQMCX_SXEQSP[0] + '|' + arrKeyMCXEQMCX_SXEQSP[1] + '|' + "0" + '|' + arrKeyMCXEQMCX_SXEQSP[2] + '|' + arrKeyMCXEQMCX_SXEQSP[3] + '|' + arrKeyMCXEQMCX_SXEQSP[4] + '|' + arrKeyMCXEQMCX_SXEQSP[5] + '|' + arrKeyMCXEQMCX_SXEQSP[6] + '|' + "N";
                        m_objScripDetailsHashTable.Add(EnumOfCustomChartHashtable.Key.ToString(), m_objScripDetailssp);
                        break;
                }

            }
            #endregion HashTable CustomChart Loop

            // CalculateScriptData stores the dotted form, so after it ran, a formula containing
            // underscores compares unequal here even when the text is the same, and the rebuild
            // goes ahead.
            if (m_strFormula != f_strCustomFormula)
            {
                EnumOfCustomChartHashtable = null;
                m_nCount = m_objScripDetailsHashTable.Count;
                // m_strFormula ends up holding the raw formula, because it is overwritten two
                // lines below.
                m_strFormula = f_strCustomFormula.Replace("_", ".");
                this.m_nCount = m_nCount;
                m_strFormula = f_strCustomFormula;
                // Same rebuild order as the configuration handler: push the expression, release
                // and reload through SendDeleteBCast, then parse if the formula is not empty.
                SetFormulabeforeChartTerminate(m_strFormula, m_nCount);
                SendDeleteBCast();
                if (m_strFormula != "")
                {
                    ParseFormula(m_strFormula, m_nCount);
                }
                return;
            }
        }
        #endregion CalculateScriptDataLINK

        /// <summary>
        /// Releases every subscription held in m_objChartHashTable and reports the released values
        /// through two delete events. If there were any keys, it saves the chart template,
        /// terminates the chart and reloads the page, then pumps messages until m_bChartNavigating
        /// becomes false. It always returns 0.
        /// </summary>
        private short SendDeleteBCast()
        {
            // Both arrays are sized to the full key count, so unused slots stay null when the
            // events are raised.
            string[] sArrDeleteTokenDataFOConnected = new string[m_objChartHashTable.Count];
            string[] sArrDeleteTokenDataFOConnectedIndices = new string[m_objChartHashTable.Count];
            int i = 0;
            int m_nIndexCount = 0;
            // The keys are copied into an ArrayList first, so entries can be removed from
            // m_objChartHashTable inside the loop.
            ArrayList m_objArray = new ArrayList(m_objChartHashTable.Keys);
            for (int j = 0; j < m_objArray.Count; j++)
            {
                string m_strKey = (string)m_objArray[j];
                if (m_strKey != "")
                {
                    string[] m_strArray = m_strKey.Split('|');
                    // Each key needs at least three fields, the first and third of them integers,
                    // or Convert.ToInt32 or the indexing throws.
                    int m_ntype = Convert.ToInt32(m_strArray[2]);
                    int ncChartInVal = Convert.ToInt32(m_strArray[0]);
                    // LME chart keys go to the first list whatever their data type. Real-time keys
                    // also go there, and contract-specific keys go to the indices list.
                    if (ncChartInVal == (int)ChartInstrumentType.LME_CHART)
                    {
                        sArrDeleteTokenDataFOConnected[i] = (string)m_objChartHashTable[m_strKey];
                        i++;
                    }
                    else if (m_ntype == (int)DataTypeOption.RT_REAL_TIME)
                    {
                        sArrDeleteTokenDataFOConnected[i] = (string)m_objChartHashTable[m_strKey];
                        i++;
                    }
                    else if (m_ntype == (int)DataTypeOption.RT_CONTRACT_SPECIFIC)
                    {
                        sArrDeleteTokenDataFOConnectedIndices[m_nIndexCount] = (string)m_objChartHashTable[m_strKey];
                        m_nIndexCount++;
                    }

                    // Every non-empty key is removed, including keys of other data types that are
                    // not reported. m_strChartKey is cleared each time.
                    m_objChartHashTable.Remove(m_strKey);
                    m_strChartKey = "";

                }
            }



            // Both events are raised even when the arrays hold only nulls. The second argument is
            // always 1.
            if (BcastDeleteRequestevent != null)
                BcastDeleteRequestevent(sArrDeleteTokenDataFOConnected, 1);

            if (IndicesBcastDeleteRequestevent != null)
                IndicesBcastDeleteRequestevent(sArrDeleteTokenDataFOConnectedIndices, 1);

            // The count includes an empty-string key, so such a key alone still triggers the page
            // reset.
            if (m_objArray.Count > 0)
            {
                try{
                m_stbChatrTemplate = new StringBuilder();
                // The template is saved before Terminate, so the next LoadChart call can pass it
                // back in m_strChartTemplate.
                m_strChartTemplate = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");
                m_stbChatrTemplate.Append(m_strChartTemplate);
                // Terminate is called only when the page has an "m_HdnSearchKey" element. Any
                // exception here is logged at INFO level, and the reload below still runs.
                if (m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") != null)
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "SendDeleteBCast()", "" + ex.Message, (short)TickerPlant_Global.ErrorLogEnumeration.LogLevel.INFO);
                }

                // The flag is set before Url is assigned, so the loop below waits for this
                // navigation to finish.
                m_bChartNavigating = true;
                m_objWebBrowserChart.Url = new Uri(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TickerCustomIndexChart.html");
                TickerPlant_Common.CCommonFunctions.SetProcessWorkingSetToMinMemory();
                // The loop spins until m_bChartNavigating becomes false. Application.DoEvents
                // processes queued UI messages, other clicks included, inside this call, so
                // handlers can run before SendDeleteBCast returns.
                while (m_bChartNavigating)
                {
                    Application.DoEvents();
                }
            }

            return 0;
        }
        /// <summary>
        /// Switches custom chart timings on or off and reloads the chart with them. It does nothing
        /// until m_strChartTemplate is set. Switching on needs the settings dialog to end with
        /// m_bChartCustomTimeSettingsApply true; switching off needs no dialog.
        /// </summary>
        private void m_ToolStripButtonUseChartCustomTimings_Click(object sender, EventArgs e)
        {
            if (m_strChartTemplate != null)
            {
                if (!UseChartCustomTimings)
                {
                    // A new dialog with fresh handlers is made on each click. ShowDialog blocks
                    // until it closes, and the handlers decide m_bChartCustomTimeSettingsApply.
                    m_objChartCustomTimeSettings = new FrmChartCustomTimeSettings(ChartDaysIgnoredString, m_bChartCustomTimingsUseDefaults);
                    m_objChartCustomTimeSettings.m_evtSetChartTimeSettings += new FrmChartCustomTimeSettings.m_delSetChartTimeSettings(m_objChartCustomTimeSettings_m_evtSetChartTimeSettins);
                    m_objChartCustomTimeSettings.m_evtSetChartTimeSettingsClose += new FrmChartCustomTimeSettings.m_delSetChartTimeSettingsClose(m_objChartCustomTimeSettings_m_evtSetChartTimeSettingsClose);
                    m_objChartCustomTimeSettings.TopMost = true;
                    m_objChartCustomTimeSettings.ShowDialog();
                    // If the dialog was not applied, the method returns before the template is
                    // saved or the chart is reloaded, so the timings stay off.
                    if (!m_bChartCustomTimeSettingsApply)
                    {
                        return;
                    }
                    UseChartCustomTimings = true;
                    m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_True;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Undo Chart Time Settings";
                }
                else
                {
                    UseChartCustomTimings = false;
                    m_ToolStripButtonUseChartCustomTimings.Image = VelviNor.Properties.Resources.ChartTimings_False;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
                }
                // The current template is taken from the page before Terminate, and the chart is
                // reloaded through the single-key LoadChart overload with the stored key, title
                // and contract type.
                m_strChartTemplate = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                LoadChart(m_strChartKey, m_strChartTitle, m_nContractType, m_strChartTemplate);
            }
        }

        /// <summary>
        /// Flips between contract-specific and continuous data. On the way in it sets
        /// m_nOpenInterest to 0. It then rebuilds the chart, and ParseFormula rewrites the third
        /// chart-key field of near-month entries to "5" or "0" to match the new mode.
        /// </summary>
        private void m_toolStripButtonContinuousData_Click(object sender, EventArgs e)
        {
            if (m_bIscontractSpecificData == false)
            {
                m_bIscontractSpecificData = true;
                m_toolStripButtonContinuousData.Text = "Continuous";
                m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.continuosData;
                m_nOpenInterest = 0;
            }
            else
            {
                m_bIscontractSpecificData = false;
                m_toolStripButtonContinuousData.Image = VelviNor.Properties.Resources.ContractSpecific;
                m_toolStripButtonContinuousData.Text = "Contract";
            }

            // Same rebuild order as a formula change: push the expression, release subscriptions
            // and reload the page, then re-parse.
            SetFormulabeforeChartTerminate(m_strFormula, m_nCount);
            SendDeleteBCast();
            if (m_strFormula != "")
            {
                // The count passed here is 1, so the page receives 1 and m_nCount is set to 1 by
                // ParseFormula, whatever the previous count was.
                ParseFormula(m_strFormula, 1);
            }
        }
    }
}
