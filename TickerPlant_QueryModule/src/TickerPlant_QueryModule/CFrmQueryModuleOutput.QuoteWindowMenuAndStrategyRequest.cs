using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.IO;
using System.Drawing;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_QueryModule
{
    ////TERMINAL QUERY MODULE COMPLETE OUTPUT CLASS
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        // These constants and fields repeat those of CFrmQueryModuleOutput.cs (constants, controls, hashes) and CFrmQueryModuleOutput.ConstructorLoadAndViewMenus.cs
        // (filters, applied strategies, folder path, which give them their first values): those copies are built, this one stays out.
#if QUERY_OUTPUT_FIELDS_REPEATED
        #region constants for validation and settings
        /// <summary>
        /// Two-decimal zero. For the LTP filters it also counts as "no limit set", so a saved
        /// config holding this value is treated as empty during workspace load.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        /// <summary>
        /// Default for both percent-change filters when a workspace loads. A saved value equal to
        /// this counts as unset, so the default is kept rather than read back.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        public const string TERMINAL_QUERY_MODULE_TITLE_TAG = "Strategy Tracker";
        public const string TERMINAL_QUERY_MODULE_SPACE_OPEN_BRACE = " (";
        public const string TERMINAL_QUERY_MODULE_SEPERATOR_COMMA_SPACE = ", ";
        /// <summary>
        /// Placeholder inside TERMINAL_QUERY_MODULE_STRATEGY_NOT_FOUND_MSG that is replaced with
        /// the strategy key before the message is shown.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRAT_NAME_CONST = "<<strategyname>>";
        /// <summary>
        /// Must match the column name of table 0 in m_objDataSetAppliedStrategy. Rows are written
        /// to that column by name.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_APPLIED_STRAT_COLUMN_NAME = "Applied Strategies";
        public const string TERMINAL_QUERY_MODULE_STRATEGY_NOT_FOUND_MSG = "Strategy <<strategyname>> has been modified/deleted by the user. See Strategy Builder for more details";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";
        #endregion

        CheckedListBox m_chkExchange = null;
        DataGridViewControl m_dgvGridView = null; //datagrid for showing the rows
        RadioButton m_rbExchangeBased = null;
        DataGridView m_dgvAppliedStrategy = null;
        ComboBox m_CmbStrategy = null;
        ComboBox m_CmbExchange = null;
        ComboBox m_CmbMessage = null;
        CTickerPlantRichTextBox m_RichTextBoxConfig = null;
        ComboBox m_CmbSymbol = null;
        ComboBox m_CmbInstrument = null;
        ComboBox m_CmbOptType = null;
        private CFrmStrategyManager m_objfrmStrategyManager = null;
        private Hashtable m_objExpressionHash = null;
        private Hashtable m_objConditionHash = null;
        private Hashtable m_objKeyStratCondPosHash = null;
        private Hashtable m_objStrategyExpHash = null;
        private Hashtable m_objStrategyDisplayHash = null;
        public string m_strFilterVolume;
        public string m_strFilterLTPLessThan;
        public string m_strFilterLTPMoreThan;
        public string m_strFilterPercentChangeLessThan;
        public string m_strFilterPercentChangeMoreThan;
        /// <summary>
        /// Applied strategy names in display order. The applied-strategies grid and m_CmbStrategy
        /// are filled in this order.
        /// </summary>
        private ArrayList m_objAppliedStrats = null;
        private DataSet m_objDataSetAppliedStrategy = null;
        private Hashtable m_objReferenceHash = null;
        private string m_strStrategyFolderPath = null;
        public string m_strFormName = null;
        /// <summary>
        /// Scratch list of row keys for the market watch export. It is filled and cleared within
        /// one click.
        /// </summary>
        private ArrayList m_objKeyArrayList;
        private ArrayList m_objArrayKeyCollection;
        private bool m_bStartStopTracker = false;
        /// <summary>
        /// One DataSet per strategy file, sized to the number of strategies. A strategy whose file
        /// is missing does not advance the index, so its slot is reused by the next strategy.
        /// </summary>
        private DataSet[] m_objDataSetStrategy = null;
#endif
        ////ASSIGN THE FREQUENCY BASED ON ITS CORRESPONDING VALUE
        public string GetFrequencyFromCondition(int f_nFrequencyValue)
        {
            string strFrequency = "";
            try
            {
                switch (f_nFrequencyValue)
                {
                    case 0:
                        strFrequency = "Tick by Tick";
                        break;
                    case 1:
                        strFrequency = "1 Min";
                        break;
                    case 3:
                        strFrequency = "3 Min";
                        break;
                    case 5:
                        strFrequency = "5 Min";
                        break;
                    case 10:
                        strFrequency = "10 Min";
                        break;
                    case 15:
                        strFrequency = "15 Min";
                        break;
                    case 30:
                        strFrequency = "30 Min";
                        break;
                    case 60:
                        strFrequency = "1 Hour";
                        break;
                    case 240:
                        strFrequency = "4 Hour";
                        break;
                    case 1440:
                        strFrequency = "Daily";
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFrequencyFromCondition ", ex.Message, 47);
            }
            return strFrequency;
        }
      
        #region EXPORT TO MARKET WATCH
        void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is exported for an empty grid. Keys already in the list are not added
                // twice, so each instrument reaches the market watch once even if several strategy
                // rows share a key.
                if (m_dgvGridView.RowCount > 0)
                {
                    m_objArrayKeyCollection.Clear();//TO CLEAR MULTIPLE EVENT RAISING IN MARKETWATCH
                    for (int nIndex = 0; nIndex < m_dgvGridView.Rows.Count; nIndex++)
                    {
                        if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[nIndex].Cells["Key"].Value)))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[nIndex].Cells["Key"].Value);
                        }
                    }

                    // The list is passed by ref, so InsertMsgCode may change its contents before
                    // it is fired.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                    // Cleared after firing so the next export starts from an empty list rather
                    // than resending these keys.
                    m_objKeyArrayList.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 47);
            }

        }        

        void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click first refreshes the context menu. It then selects the cell under
                // the cursor, so Get Quote and Time & Sales, which read SelectedCells[0], act on
                // the row that was clicked. A header hit gives RowIndex or ColumnIndex -1 and is
                // skipped.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 47);
            }
        }

        void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button held reach the drag handler. Moves without a button
            // are ignored.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        #endregion

        #region GET QUOTE
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than four columns before the selected row's "Key"
            // cell is read. An empty or null key ends the click without raising the event.
            if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 4)
            {
                int nIndex = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nIndexForRowNo = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nIndexForRowNo].Cells["Key"].Value);
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                AttachGetQuoteEvent(this, strKey, nIndex);
            }
        }

        #endregion

        #region TIMEANDSALES REGION
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            // Same guard as Get Quote. An empty or null key raises no Time & Sales event.
            if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 4)
            {
                int nIndex = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nIndexForRowNo = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nIndexForRowNo].Cells["Key"].Value);
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                AttachTimeAndSalesEvent(strKey,nIndex);
            }
        }
        #endregion

        #region GRID CONTROL EVENTS
        void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by DisplayIndex, so the saved column layout follows the
                // on-screen order after the user reorders columns.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, 47);
            }
        }

        #endregion
        #region MAXIMISE,MINIMISE AND CLOSE

        #region MENU ITEM CLICK EVENTS
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            // m_bMinimize and m_bMaximize record the window state that Restore later reverses.
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns the window to its default size and
            // location. Later Restores toggle between maximised and the remembered size.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #endregion
        #endregion

        #region Strategy Button Routines
        private void m_btnStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                // A new manager is built on each click from the current strategy hash. Its apply
                // event is wired before ShowDialog so an apply made inside the dialog reaches this
                // form.
                m_objfrmStrategyManager = new CFrmStrategyManager(m_objStrategyExpHash);
                m_objfrmStrategyManager.m_eventStrategyApply += new CFrmStrategyManager.m_objStrategytApply(m_objfrmStrategyManager_m_eventStrategyApply);
                m_objfrmStrategyManager.TopMost = true;
                m_objfrmStrategyManager.ShowDialog();
                m_objfrmStrategyManager.Dispose();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "m_btnStrategy_Click()", err.Message, 47);

            }
        }

        private void m_objfrmStrategyManager_m_eventStrategyApply(Hashtable f_objStrategyHash, ArrayList f_objAppliedStrats)
        {
            try
            {
                // Nothing is applied when the strategy folder does not exist, because every
                // strategy file is read from it.
                if (Directory.Exists(m_strStrategyFolderPath) == false)
                {
                    return;
                }
                // Clones are taken so later changes made by the manager do not alter this form's
                // lists. The workspace copy is kept separately.
                m_objAppliedStrats = (ArrayList)f_objAppliedStrats.Clone();
                m_objStrategyExpHash = (Hashtable)f_objStrategyHash.Clone();
                m_objStrategyHashForWorkspace = (Hashtable)f_objStrategyHash.Clone();
                // The rules are re-run at once only in exchange-based mode with at least one
                // exchange checked. Otherwise the new strategies wait for the next Apply.
                if (m_rbExchangeBased.Checked)
                {
                    if (m_chkExchange.CheckedItems.Count > 0)
                    {
                        m_BtnApply_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objfrmStrategyManager_m_eventStrategyApply()", ex.Message, 47);

            }
        }
        #endregion

        /// <summary>
        /// Rebuilds all strategy state from m_objStrategyExpHash, which maps a strategy name to its
        /// condition names joined by '|'. Each strategy is read from
        /// "&lt;folder&gt;\&lt;name&gt;.dat" as an XML DataSet. In that DataSet, tables whose names
        /// start with "E" each hold one row with Name, Expression, Color and Message. Strategies or
        /// conditions that no longer exist are dropped from the lists and from the hash used
        /// afterwards.
        /// </summary>
        private void ProcessStrategyModuleRequest()
        {
            try
            {
                string strStratName = "";
                // Counted across all strategies, not reset for each one. The "not found" message
                // for a missing condition is shown once per run, however many conditions are
                // missing.
                short nFailedCount = 0;
                string strStrategyNames = "";
                string strConcatenatedString = "";
                string strMessage = "";
                if (m_objStrategyExpHash != null)
                {
                    m_nIndexCode = 0;
                    m_objExpressionHash = new Hashtable();
                    m_objConditionHash = new Hashtable();
                    m_objKeyStratCondPosHash = new Hashtable();
                    m_objStrategyDisplayHash = new Hashtable();
                    m_objDataSetStrategy = new DataSet[m_objStrategyExpHash.Count];
                    short nDataSetIndex = 0;
                    // Removals and edits go to this copy because the original hashtable is being
                    // enumerated. Changing it inside the foreach would throw.
                    Hashtable objStrategyExpHashTemp = (Hashtable)m_objStrategyExpHash.Clone();
                    foreach (DictionaryEntry kvp in m_objStrategyExpHash)
                    {
                        m_objDataSetStrategy[nDataSetIndex] = new DataSet();
                        if (File.Exists(m_strStrategyFolderPath + @"\" + Convert.ToString(kvp.Key) + ".dat") == false)
                        {
                            strStratName = TERMINAL_QUERY_MODULE_STRATEGY_NOT_FOUND_MSG;
                            strStratName = strStratName.Replace(TERMINAL_QUERY_MODULE_STRAT_NAME_CONST, Convert.ToString(kvp.Key));
                            CTopMostMessageBox.Show(strStratName, TERMINAL_QUERY_MODULE_TITLE_TAG, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // A strategy whose file is gone is left out of the copy. The
                            // applied-strategies loop then skips it.
                            objStrategyExpHashTemp.Remove(kvp.Key);
                        }
                        else
                        {
                            // through a stream: ReadXml(path) takes the path as a URI, where the backslashes of the
                            // name the builder wrote would be separators
                            using (FileStream objStrategyStream = File.OpenRead(m_strStrategyFolderPath + @"\" + Convert.ToString(kvp.Key) + ".dat"))
                            {
                                m_objDataSetStrategy[nDataSetIndex].ReadXml(objStrategyStream);
                            }
                            strConcatenatedString = Convert.ToString(kvp.Value);
                            string[] strConditions = strConcatenatedString.Split('|');
                            // Kept in step with strConditions. A missing condition is blanked
                            // here, and the array replaces the string value in the temp hash. For
                            // this reason the later loop accepts either a string or a string[].
                            string[] strConditionsForIndex = (string[])strConditions.Clone();
                            strStrategyNames = strConcatenatedString;
                            Hashtable objExpHash = new Hashtable();
                            Hashtable objConditionHash = new Hashtable();
                            for (int nIndex = 0; nIndex < strConditions.Length; nIndex++)
                            {
                                strStratName = "";
                                for (int nStratIndex = 0; nStratIndex < m_objDataSetStrategy[nDataSetIndex].Tables.Count; nStratIndex++)
                                {
                                    // Only tables whose names start with "E" hold conditions. The
                                    // first one whose Name matches the requested condition gives
                                    // the table name.
                                    if (Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[nStratIndex].TableName).StartsWith("E"))
                                    {
                                        if (Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[nStratIndex].Rows[0]["Name"]) == strConditions[nIndex])
                                        {
                                            strStratName = Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[nStratIndex].TableName);
                                            break;
                                        }
                                    }
                                }
                                if (strStratName == "")
                                {
                                    nFailedCount++;
                                    if (nFailedCount == 1)
                                    {
                                        strStratName = TERMINAL_QUERY_MODULE_STRATEGY_NOT_FOUND_MSG;
                                        strStratName = strStratName.Replace(TERMINAL_QUERY_MODULE_STRAT_NAME_CONST, Convert.ToString(kvp.Key));
                                        CTopMostMessageBox.Show(strStratName, TERMINAL_QUERY_MODULE_TITLE_TAG, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    strConditionsForIndex[nIndex] = "";
                                    strStrategyNames = strStrategyNames.Replace(strConditions[nIndex], "");
                                    objStrategyExpHashTemp[kvp.Key] = strConditionsForIndex;
                                }
                                else
                                {
                                    // One entry per distinct "Expression:Color:Message". For
                                    // example, "LTP > 100:Red:Breakout" is stored once even if two
                                    // conditions share it.
                                    if (objExpHash.ContainsKey(Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Expression"]) + ":" + Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Color"]) + ":" + Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Message"])) == false)
                                    {
                                        objExpHash.Add(Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Expression"]) + ":" + Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Color"]) + ":" + Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Message"]), 0);
                                    }

                                    string strExpression = Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Expression"]);
                                    // Splits the expression into its simple conditions on AND and
                                    // OR. For example, "LTP > 100 AND Volume > 5000" gives "LTP >
                                    // 100 " and " Volume > 5000". The parts are trimmed before
                                    // they are stored.
                                    string[] strConditionsForANDOR = strExpression.Split(new string[] { "AND", "OR" }, StringSplitOptions.RemoveEmptyEntries);
                                    strMessage = Convert.ToString(m_objDataSetStrategy[nDataSetIndex].Tables[strStratName].Rows[0]["Message"]);
                                    // Builds the tooltip text for this strategy, one
                                    // "TableName:Message" line per found condition, each ending in
                                    // "\n".
                                    if (!(m_objStrategyDisplayHash.ContainsKey(kvp.Key)))
                                    {
                                        strConcatenatedString = "";
                                        strConcatenatedString = strConcatenatedString + strStratName + ":" + strMessage + "\n";
                                        m_objStrategyDisplayHash.Add(kvp.Key, strConcatenatedString);
                                    }
                                    else
                                    {
                                        strConcatenatedString = Convert.ToString(m_objStrategyDisplayHash[kvp.Key]);
                                        strConcatenatedString = strConcatenatedString + strStratName + ":" + strMessage + "\n";
                                        m_objStrategyDisplayHash[kvp.Key] = strConcatenatedString;
                                    }
                                    for (int nCondition = 0; nCondition < strConditionsForANDOR.Length; nCondition++)
                                    {
                                        // Called for every part, including ones already seen, so
                                        // each strategy and position gets its own key.
                                        CreateKeyAndKeepInHash(nDataSetIndex, Convert.ToString(kvp.Key), strConditionsForANDOR[nCondition]);
                                        if (!(objConditionHash.ContainsKey(strConditionsForANDOR[nCondition].Trim())))
                                        {
                                            objConditionHash.Add(strConditionsForANDOR[nCondition].Trim(), 0);
                                        }
                                    }//end for nCondition
                                }//end else
                            }//end for nIndex
                            if (!(m_objExpressionHash.ContainsKey(kvp.Key)))
                            {
                                m_objExpressionHash.Add(kvp.Key, objExpHash);
                            }
                            if (!(m_objConditionHash.ContainsKey(kvp.Key)))
                            {
                                m_objConditionHash.Add(kvp.Key, objConditionHash);
                            }
                            nDataSetIndex++;
                        }//end else File.Exist
                    }//end foreach kevalpair in m_objStrategyExpHash
                    // The applied-strategies table is cleared and refilled only when
                    // m_objReferenceHash is not empty. When it is empty, just the filters are
                    // refreshed and the table is cleared.
                    SendControlBCastRequest();
                    ArrayList strAppliedStrategyList = new ArrayList();
                    if (m_objReferenceHash != null)
                    {
                        if (m_objReferenceHash.Count != 0)
                        {
                            m_objDataSetAppliedStrategy.Tables[0].Rows.Clear();
                            Hashtable objTempStrategyHash = new Hashtable();
                            string strAppliedStrategyText = "";
                            int nTemp = 0;
                            int nMaxLength = 1;
                            foreach (string strAppliedStrategy in m_objAppliedStrats)
                            {
                                // Skips strategies whose file was missing and strategies that are
                                // no longer in the temp hash.
                                if (!(objStrategyExpHashTemp.ContainsKey(strAppliedStrategy)))
                                {
                                    continue;
                                }
                                strAppliedStrategyText = strAppliedStrategy;
                                string sCondition = "";
                                string[] m_strStrategyNames = null;
                                Type objType = objStrategyExpHashTemp[strAppliedStrategy].GetType();
                                // The value is either the original '|'-joined string or the
                                // string[] written when a condition was missing.
                                if (objType.Name == "StringBuilder" || objType.Name == "String")
                                {
                                    string strValue = Convert.ToString(objStrategyExpHashTemp[strAppliedStrategy]);
                                    m_strStrategyNames = strValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                }
                                else
                                {
                                    m_strStrategyNames = (string[])objStrategyExpHashTemp[strAppliedStrategy];
                                }
                                if (m_strStrategyNames.Length != 0)
                                {
                                    for (int nCondition = 0; nCondition < m_strStrategyNames.Length; nCondition++)
                                    {
                                        if (m_strStrategyNames[nCondition] != "")
                                        {
                                            // Blank entries left by missing conditions are
                                            // skipped. The result is "A,B," before the trailing
                                            // comma is cut and ", " is put in. For example, { "A",
                                            // "", "B" } gives "A, B".
                                            sCondition = sCondition + m_strStrategyNames[nCondition] + Convert.ToChar(',');
                                        }
                                    }
                                    if (sCondition == "")
                                    {
                                        continue;
                                    }
                                    sCondition = sCondition.Substring(0, sCondition.Length - 1);
                                    sCondition = sCondition.Replace(",", TERMINAL_QUERY_MODULE_SEPERATOR_COMMA_SPACE);
                                    DataRow row = m_objDataSetAppliedStrategy.Tables[0].NewRow();
                                    row[TERMINAL_QUERY_MODULE_APPLIED_STRAT_COLUMN_NAME] = strAppliedStrategyText + TERMINAL_QUERY_MODULE_SPACE_OPEN_BRACE + sCondition + ")";
                                    m_objDataSetAppliedStrategy.Tables[0].Rows.Add(row);
                                    // Stores the surviving conditions rejoined with '|', for
                                    // example "A|B". This becomes m_objStrategyExpHash below, so
                                    // dropped conditions do not come back on later runs or in the
                                    // saved workspace.
                                    objTempStrategyHash.Add(strAppliedStrategyText, sCondition.Replace(TERMINAL_QUERY_MODULE_SEPERATOR_COMMA_SPACE, Convert.ToString('|')));
                                    sCondition = Convert.ToString(m_objStrategyDisplayHash[strAppliedStrategyText]);
                                    // Cuts the trailing newline. For example, "E1:Up\nE2:Down\n"
                                    // becomes "E1:Up\nE2:Down".
                                    sCondition = sCondition.Substring(0, sCondition.LastIndexOf("\n"));
                                    // Depends on grid row nTemp matching the table row just added,
                                    // since rows are added in the same order.
                                    m_dgvAppliedStrategy.Rows[nTemp].Cells[0].ToolTipText = sCondition;
                                    nTemp++;
                                    strAppliedStrategyList.Add(strAppliedStrategyText);
                                    if (strAppliedStrategyText.Length > nMaxLength)
                                    {
                                        nMaxLength = strAppliedStrategyText.Length;
                                    }
                                }
                            }//end foreach strAppliedStrategy
                            m_CmbStrategy.Items.Clear();
                            m_CmbStrategy.Items.Add("ALL");
                            m_CmbStrategy.Items.AddRange(strAppliedStrategyList.ToArray());
                            // Roughly 6 pixels per character of the longest name. For example, a
                            // 20-character name gives 120 pixels. nMaxLength starts at 1, so the
                            // width is never 0.
                            m_CmbStrategy.DropDownWidth = nMaxLength * 6;
                            m_objStrategyExpHash = (Hashtable)objTempStrategyHash.Clone();
                            m_objStrategyHashForWorkspace = (Hashtable)m_objStrategyExpHash.Clone();
                            GetFilterCriterias();
                        }
                        else
                        {
                            GetFilterCriterias();
                            m_objDataSetAppliedStrategy.Tables[0].Rows.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessStrategyModuleRequest()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Rebuilds the filter values and the filter combos, then shows them in the config box.
        /// During a workspace load, saved values are used. Otherwise the current UI values are put
        /// back, because the combo items may have been refilled. An empty value, a null value or
        /// "~" counts as "not set" and falls back to a default.
        /// </summary>
        public void GetFilterCriterias()
        {
            try
            {

                // The current selections are captured first so they can be put back after the
                // lists are refilled.
                string strExchange = m_CmbExchange.Text.ToString();
                string strSymbol = m_CmbSymbol.Text.ToString();
                string strStrategy = m_CmbStrategy.Text.ToString();
                string strMessage = m_CmbMessage.Text.ToString();
                string strInstrument = m_CmbInstrument.Text.ToString();
                string strOptType = m_CmbOptType.Text.ToString();
                string strVolume = m_strFilterVolume;
                string strLTPLessThan = m_strFilterLTPLessThan;
                string strLTPMoreThan = m_strFilterLTPMoreThan;
                string strPercentChangeGreaterThan = m_strFilterPercentChangeMoreThan;
                string strPercentChangeLessThan = m_strFilterPercentChangeLessThan;

                if (m_bCheckWorkSpaceLoad)
                {
                    if (m_objStrategyTrackerConfig != null)
                    {
                        // The saved volume is used unless it is unset or "0". Otherwise
                        // base.Volume is used and also written back into the config. If neither is
                        // set, the volume filter falls back to "0".
                        if (m_objStrategyTrackerConfig.m_strVolume != null
                            && m_objStrategyTrackerConfig.m_strVolume != "0"
                            && m_objStrategyTrackerConfig.m_strVolume != ""
                            && m_objStrategyTrackerConfig.m_strVolume != "~")
                        {
                            m_strFilterVolume = m_objStrategyTrackerConfig.m_strVolume;
                        }
                        else
                        {
                            if (base.Volume != null
                                                    && base.Volume != ""
                                                    && base.Volume != "~")
                            {
                                m_strFilterVolume = Volume;
                                m_objStrategyTrackerConfig.m_strVolume = Volume;
                            }
                            else
                            {
                                m_strFilterVolume = "0";
                            }
                        }

                        // The saved LTP more-than value is used unless it equals "0.00" or is
                        // unset. Otherwise base.Value is used and written back into the config.
                        if (m_objStrategyTrackerConfig.m_strLTPMoreThan != null
                            && m_objStrategyTrackerConfig.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO
                            && m_objStrategyTrackerConfig.m_strLTPMoreThan != ""
                            && m_objStrategyTrackerConfig.m_strLTPMoreThan != "~")
                        {
                            m_strFilterLTPMoreThan = m_objStrategyTrackerConfig.m_strLTPMoreThan;
                        }
                        else
                        {
                            if (base.Value != null
                                                    && base.Value != ""
                                                    && base.Value != "~")
                            {
                                m_strFilterLTPMoreThan = Value;
                                m_objStrategyTrackerConfig.m_strLTPMoreThan = Value;
                            }
                            else
                            {
                                m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                            }
                        }

                        // The LTP less-than value has no base fallback. An unset or "0.00" value
                        // stays "0.00".
                        if (m_objStrategyTrackerConfig.m_strLTPLessThan != null
                            && m_objStrategyTrackerConfig.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO
                            && m_objStrategyTrackerConfig.m_strLTPLessThan != ""
                            && m_objStrategyTrackerConfig.m_strLTPLessThan != "~")
                        {
                            m_strFilterLTPLessThan = m_objStrategyTrackerConfig.m_strLTPLessThan;
                        }
                        else
                        {
                            m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }

                        // In this branch an unset percent change becomes "-1000.00". In the
                        // non-workspace branch below it becomes "0.00".
                        if (m_objStrategyTrackerConfig.m_strPercentChangeLessThan != null
                            && m_objStrategyTrackerConfig.m_strPercentChangeLessThan != TERMINAL_QUERY_MODULE_DEFAULT
                            && m_objStrategyTrackerConfig.m_strPercentChangeLessThan != ""
                            && m_objStrategyTrackerConfig.m_strPercentChangeLessThan != "~")
                        {
                            m_strFilterPercentChangeLessThan = m_objStrategyTrackerConfig.m_strPercentChangeLessThan;
                        }
                        else
                        {
                            m_strFilterPercentChangeLessThan = TERMINAL_QUERY_MODULE_DEFAULT;
                        }

                        if (m_objStrategyTrackerConfig.m_strPercentChangeMoreThan != null
                            && m_objStrategyTrackerConfig.m_strPercentChangeMoreThan != TERMINAL_QUERY_MODULE_DEFAULT
                            && m_objStrategyTrackerConfig.m_strPercentChangeMoreThan != ""
                            && m_objStrategyTrackerConfig.m_strPercentChangeMoreThan != "~")
                        {
                            m_strFilterPercentChangeMoreThan = m_objStrategyTrackerConfig.m_strPercentChangeMoreThan;
                        }
                        else
                        {
                            m_strFilterPercentChangeMoreThan = TERMINAL_QUERY_MODULE_DEFAULT;
                        }
                    }

                    // In exchange-based mode, the saved exchange is selected only if it is among
                    // the checked exchanges.
                    if (m_rbExchangeBased.Checked)
                    {
                        if (m_chkExchange.CheckedItems.Contains(Source))
                        {
                            m_CmbExchange.Text = Source;
                        }
                    }
                    else
                    {
                        if (m_CmbExchange.Items.Contains(Source))
                        {
                            m_CmbExchange.Text = Source;
                        }
                    }

                    // The saved symbol is restored only when the saved exchange was actually
                    // selected. In every other case the first symbol entry is used.
                    if (Symbol != null)
                    {
                        if (m_CmbExchange.Text == Source)
                        {
                            if (m_CmbSymbol.Items.Contains(Symbol))
                            {
                                m_CmbSymbol.Text = Symbol;
                            }
                            else
                            {
                                m_CmbSymbol.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_CmbSymbol.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_CmbSymbol.SelectedIndex = 0;
                    }

                    // When the saved strategy is not in the list, index 0 is used, which is "ALL"
                    // once ProcessStrategyModuleRequest has filled the combo.
                    if (SpotGroup != null)
                    {
                        if (m_CmbStrategy.Items.Contains(SpotGroup))
                        {
                            m_CmbStrategy.Text = SpotGroup;
                        }
                        else
                        {
                            m_CmbStrategy.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_CmbStrategy.SelectedIndex = 0;
                    }

                    if (SpotLocation != null)
                    {
                        if (m_CmbMessage.Items.Contains(SpotLocation))
                        {
                            m_CmbMessage.Text = SpotLocation;
                        }
                        else
                        {
                            m_CmbMessage.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_CmbMessage.SelectedIndex = 0;
                    }

                    if (InstrumentName != null)
                    {
                        if (m_CmbInstrument.Items.Contains(InstrumentName))
                        {
                            m_CmbInstrument.Text = InstrumentName;
                        }
                        else
                        {
                            m_CmbInstrument.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_CmbInstrument.SelectedIndex = 0;
                    }

                    if (TradingType != null)
                    {
                        if (m_CmbOptType.Items.Contains(TradingType))
                        {
                            m_CmbOptType.Text = TradingType;
                        }
                        else
                        {
                            m_CmbOptType.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_CmbOptType.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Non-workspace path. The filter fields are kept if they hold a value.
                    // Otherwise each falls back to its default: "0" for volume and "0.00" for the
                    // others.
                    if (strVolume != null
                        && strVolume != ""
                        && strVolume != "~")
                    {
                        m_strFilterVolume = strVolume;
                    }
                    else
                    {
                        m_strFilterVolume = "0";
                    }

                    if (strLTPMoreThan != null
                        && strLTPMoreThan != ""
                        && strLTPMoreThan != "~")
                    {
                        m_strFilterLTPMoreThan = strLTPMoreThan;
                    }
                    else
                    {
                        m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }

                    if (strLTPLessThan != null
                        && strLTPLessThan != ""
                        && strLTPLessThan != "~")
                    {
                        m_strFilterLTPLessThan = strLTPLessThan;
                    }
                    else
                    {
                        m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }

                    if (strPercentChangeGreaterThan != null
                        && strPercentChangeGreaterThan != ""
                        && strPercentChangeGreaterThan != "~")
                    {
                        m_strFilterPercentChangeMoreThan = strPercentChangeGreaterThan;
                    }
                    else
                    {
                        m_strFilterPercentChangeMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }

                    if (strPercentChangeLessThan != null
                        && strPercentChangeLessThan != ""
                        && strPercentChangeLessThan != "~")
                    {
                        m_strFilterPercentChangeLessThan = strPercentChangeLessThan;
                    }
                    else
                    {
                        m_strFilterPercentChangeLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }

                    // The exchange and symbol are restored only when still present. Otherwise the
                    // combo keeps whatever it holds now.
                    if (m_CmbExchange.Items.Contains(strExchange))
                    {
                        m_CmbExchange.Text = strExchange;
                    }

                    if (m_CmbSymbol.Items.Contains(strSymbol))
                    {
                        m_CmbSymbol.Text = strSymbol;
                    }

                    if (m_CmbStrategy.Items.Contains(strStrategy))
                    {
                        m_CmbStrategy.Text = strStrategy;
                    }
                    else
                    {
                        m_CmbStrategy.SelectedIndex = 0;
                    }

                    if (m_CmbMessage.Items.Contains(strMessage))
                    {
                        m_CmbMessage.Text = strMessage;
                    }
                    else
                    {
                        m_CmbMessage.SelectedIndex = 0;
                    }

                    // An empty instrument or option type leaves its combo untouched. A value that
                    // is no longer listed resets the combo to the first entry.
                    if (strInstrument != "")
                    {
                        if (m_CmbInstrument.Items.Contains(strInstrument))
                        {
                            m_CmbInstrument.Text = strInstrument;
                        }
                        else
                        {
                            m_CmbInstrument.SelectedIndex = 0;
                        }
                    }

                    if (strOptType != "")
                    {
                        if (m_CmbOptType.Items.Contains(strOptType))
                        {
                            m_CmbOptType.Text = strOptType;
                        }
                        else
                        {
                            m_CmbOptType.SelectedIndex = 0;
                        }
                    }
                }

                m_RichTextBoxConfig.Text = GetConfigurationFilterString();
                // Cleared so the saved workspace values are used only on the first call after a
                // load.
                m_bCheckWorkSpaceLoad = false;

                // If the tracker is running, it is restarted so the new filters take effect.
                if (m_bStartStopTracker)
                {
                    m_BtnStart_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilterCriterias()", ex.Message, 47);
            }
        }
    }
}
