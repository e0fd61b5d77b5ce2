/*
 * Lets the user combine named conditions into relations: ticking conditions fills the relation
 * text, Add checks that text and stores it in the relation list, and Delete removes an entry. Both
 * Add and Delete then call SaveReportInFile, which writes the condition tables and every relation
 * entry to one XML file, and then call the Clear handler to reset the inputs. Key handlers send
 * Enter to Add, Escape to closing the form, and the Delete key in the list to Delete. Each handler
 * catches its own exceptions and logs them instead of passing them on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyRelation : Form
    {
        /// <summary>
        /// Rebuilds the relation text from every checked item each time the selection changes. Only
        /// the part of each item before ':' is used, and the parts are joined with the chosen
        /// operator. For example, checked items "A:x" and "B:y" with OR give "A OR B".
        /// </summary>
        private void m_CheckedListBoxConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                string strOper = "";
                string strStartegyName = "";

                // m_RBAnd picks AND; anything else, including the OR default set by Clear, gives
                // OR.
                if (m_RBAnd.Checked)
                {
                    strOper = " AND ";
                }
                else
                {
                    strOper = " OR ";
                }
                ArrayList arrayListSelectedConditions = new ArrayList(m_CheckedListBoxConditions.CheckedItems);

                if (arrayListSelectedConditions.Count > 0)
                {
                    string[] strSelectedCondition = arrayListSelectedConditions[0].ToString().Split(':');
                    strStartegyName = strSelectedCondition[0].Trim();

                    for (int icnt = 1; icnt < arrayListSelectedConditions.Count; icnt++)
                    {
                        strStartegyName = strStartegyName + strOper + arrayListSelectedConditions[icnt].ToString().Split(':')[0].Trim();
                    }

                    // Splitting at parentheses separates a stored "Name(relation)" entry. For
                    // example, "S1(A OR B)" gives ["S1", "A OR B"], which fills the name box with
                    // S1 and the relation box with "A OR B". Text without parentheses comes back
                    // as one piece and only fills the relation box.
                    string[] strStartegy = strStartegyName.Split(new string[] { ")", "(" }, StringSplitOptions.RemoveEmptyEntries);

                    if (strStartegy.Length > 1)
                    {
                        m_TextBoxRelations.Text = strStartegy[1].ToString();
                        m_TextBoxStrategyName.Text = strStartegy[0].ToString();
                    }
                    else
                    {
                        m_TextBoxRelations.Text = strStartegy[0].ToString();
                    }

                }

                m_CheckedListBoxConditions.ClearSelected();
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_CheckedListBoxConditions_SelectedValueChanged", m_Exception.Message, 47);
            }
        }

        /// <summary>
        /// Checks the relation text in stages and shows a message at the first failure. The stages
        /// are: every token is a known condition, AND and OR are not mixed, the helper evaluation
        /// passes, and there are 2 to 15 tokens. It then normalises the text and adds it to the
        /// list if it is not a duplicate and the list is not full.
        /// </summary>
        private void m_ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string strRelation = m_TextBoxRelations.Text.Trim();
                if (strRelation != "")
                {
                    string strInFixRelation = strRelation;
                    // Tokens are found by cutting at the operator words, spaces and parentheses.
                    // Each token must exactly match a Condition value in
                    // m_DataTableReportAddCondition. The match is case-sensitive, which is why the
                    // KeyPress handler upper-cases input.
                    string[] strSplit = strInFixRelation.Split(new string[] { "AND", "OR", " ", ")", "(" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in strSplit)
                    {
                        int Rowfound = 0;
                        for (int m_arr = 0; m_arr < m_DataTableReportAddCondition.Rows.Count; m_arr++)
                        {
                            if (m_DataTableReportAddCondition.Rows[m_arr]["Condition"].ToString() == str.Trim())
                            {
                                Rowfound = 1;
                                break;
                            }
                        }
                        if (Rowfound == 0)
                        {
                            CTopMostMessageBox.Show(INCORRECT_RELATION, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // Turns each operator into one symbol and removes spaces, so mixing can be
                    // detected and the text split by operator. For example, "(A AND B) AND C"
                    // becomes "(A&B)&C".
                    strRelation = strRelation.Replace("AND", "&").Replace("OR", "|").Replace(" ", "");
                    string strRelationToAdd = "";

                    string[] strRelations;
                    if (strRelation.Contains("&"))
                    {
                        if (strRelation.Contains("|"))
                        {
                            CTopMostMessageBox.Show(INCORRECT_RELATION, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        strRelationToAdd = " AND ";
                        strRelations = strRelation.Split(new string[] { "&", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else if (strRelation.Contains("|"))
                    {
                        if (strRelation.Contains("&"))
                        {
                            CTopMostMessageBox.Show(INCORRECT_RELATION, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        strRelationToAdd = " OR ";
                        strRelations = strRelation.Split(new string[] { "|", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else
                    {
                        strRelations = strRelation.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    // The helper receives strRelation by ref and the "R" mode. A false result
                    // rejects the relation. Any change it makes to strRelation is overwritten when
                    // the pieces are rejoined below.
                    if (!CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref strRelation, "R"))
                    {
                        CTopMostMessageBox.Show(INCORRECT_RELATION, "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TextBoxRelations.Focus();
                        return;
                    }

                    // strSplit holds the condition tokens from the first check. For example, "A OR
                    // B OR C" has 3, so it passes the 2 to 15 range.
                    if (strSplit.Length < 2)
                    {
                        CTopMostMessageBox.Show(RELATION_MIN_COUNT, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (strSplit.Length > 15)
                    {
                        CTopMostMessageBox.Show("More than fifteen Conditions are not Allowed.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Rejoins the pieces with the single operator and drops all parentheses. For
                    // example, "(A&B)&C" becomes "A AND B AND C". With no operator the separator
                    // is empty and the pieces join directly.
                    strRelation = strRelations.GetValue(0).ToString();
                    for (int m_i1 = 1; m_i1 < strRelations.Length; m_i1++)
                    {
                        strRelation = strRelation + strRelationToAdd + strRelations.GetValue(m_i1);
                    }

                    strInFixRelation = strRelation;

                    bool boolIfStratergyExist = false;

                    // When a strategy name is given, the entry is stored as "Name(relation)". Any
                    // existing entry whose text before '(' equals that name counts as a duplicate,
                    // even if its relation differs.
                    if (!string.IsNullOrEmpty(m_TextBoxStrategyName.Text))
                    {
                        strInFixRelation = m_TextBoxStrategyName.Text + "(" + strRelation + ")";

                        foreach (object m_Item in m_ListBoxRelations.Items)
                        {
                            string[] strSplit1 = m_Item.ToString().Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);

                            if (strSplit1[0] == m_TextBoxStrategyName.Text)
                                boolIfStratergyExist = true;

                        }
                    }

                    // Without a name, only an exact text match counts as a duplicate. The list
                    // holds at most 10 entries.
                    if (!m_ListBoxRelations.Items.Contains(strInFixRelation) && !boolIfStratergyExist)
                    {
                        if (m_ListBoxRelations.Items.Count < 10)
                        {
                            m_ListBoxRelations.Items.Add(strInFixRelation);
                            // The file is saved before Clear runs, so the file matches the list at
                            // the moment the entry is added.
                            SaveReportInFile();
                            m_BtnClear_Click(null, null);
                        }
                        else
                        {
                            CTopMostMessageBox.Show(QUERY_MODULE_NO_OF_RELATIONS_ALLOWED, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        CTopMostMessageBox.Show(QUERY_MODULE_RELATION_EXISTS, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Selects the existing entry so the user can see which one clashes.
                        // Without a name, this is the exact match.
                        m_ListBoxRelations.SelectedItem = strInFixRelation;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonAdd_Click", Ex.Message, 47);
            }
        }

        //Function to save the reports in hardisk
        public void SaveReportInFile()
        {
            // Builds the whole file again from the current state. This includes the condition
            // tables and one table per relation entry.
            try
            {
                DataTable datatableReportConditions = new DataTable();
                DataSet datasetReport = new DataSet();
                datasetReport.DataSetName = "Strategy_Report";

                // Each table in m_DataSetReportConditionNames is matched by its name against the
                // "Condition Description" column. A matching table is copied and renamed to that
                // row's Condition value.
                for (int iCnt = 0; iCnt < m_DataSetReportConditionNames.Tables.Count; iCnt++)
                {
                    // Reset for each table so a match from an earlier table does not carry over to
                    // a table with no match.
                    datatableReportConditions = null;
                    for (int i = 0; i < m_DataTableReportAddCondition.Rows.Count; i++)
                    {
                        if (m_DataTableReportAddCondition.Rows[i]["Condition Description"].ToString() == m_DataSetReportConditionNames.Tables[iCnt].TableName.ToString())
                        {
                            datatableReportConditions = m_DataSetReportConditionNames.Tables[iCnt].Clone();
                            datatableReportConditions = m_DataSetReportConditionNames.Tables[iCnt].Copy();
                            datatableReportConditions.TableName = m_DataTableReportAddCondition.Rows[i]["Condition"].ToString();
                            break;
                        }
                    }
                    // Tables with no matching description are not saved.
                    if (datatableReportConditions != null)
                        datasetReport.Tables.Add(datatableReportConditions.Copy());
                }

                // Each relation entry is saved in list order as a one-row table named C1, C2 and
                // so on. For example, three entries give C1, C2 and C3.
                int m_NoOfCondition = 1;
                foreach (string StrName in m_ListBoxRelations.Items)
                {
                    datatableReportConditions = new DataTable();
                    datatableReportConditions.Columns.Add("Condition");
                    DataRow m_DRow = datatableReportConditions.NewRow();
                    m_DRow["Condition"] = StrName;
                    datatableReportConditions.Rows.Add(m_DRow);
                    datatableReportConditions.TableName = "C" + m_NoOfCondition;
                    datasetReport.Tables.Add(datatableReportConditions.Copy());
                    m_NoOfCondition = m_NoOfCondition + 1;
                }

                // The DataSet name becomes the XML root element. The file name is fixed inside
                // m_strFolderPath, so each save replaces the previous contents.
                datasetReport.WriteXml(m_strFolderPath + @"\Strategy_Report.dat");
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName,"SaveReportInFile", m_Exception.Message, 47);
            }
        }

        /// <summary>
        /// Does nothing without a selection. It removes the entry only if the user answers Yes,
        /// then saves and clears like Add.
        /// </summary>
        private void m_ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ListBoxRelations.SelectedItem != null)
                {
                    string strSelectedItem = m_ListBoxRelations.SelectedItem.ToString();

                    DialogResult m_DResult = CTopMostMessageBox.Show(RELATION_DELETE + strSelectedItem + " ?", "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (m_DResult == DialogResult.Yes)
                    {
                        m_ListBoxRelations.Items.Remove(strSelectedItem);
                        SaveReportInFile();
                        m_BtnClear_Click(null, null);
                    }
                }
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonDelete_Click", m_Exception.Message, 47);
            }
        }

        /// <summary>
        /// Resets the form to its starting state: no list selection, empty text boxes, OR chosen
        /// and no conditions ticked.
        /// </summary>
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                m_ListBoxRelations.ClearSelected();

                m_TextBoxRelations.Text = "";
                m_TextBoxStrategyName.Text = "";
                m_RBOr.Checked = true;

                for (int iCnt = 0; iCnt < m_CheckedListBoxConditions.Items.Count; iCnt++)
                {
                    m_CheckedListBoxConditions.SetItemChecked(iCnt, false);
                }
                m_CheckedListBoxConditions.ClearSelected();
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnClear_Click", m_Exception.Message, 47);
            }
        }

        /// <summary>
        /// Upper-cases each typed character so that operators typed in lower case still match the
        /// case-sensitive "AND" and "OR" splits in Add.
        /// </summary>
        private void m_TextBoxRelations_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = Convert.ToString(e.KeyChar).ToUpper()[0];
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TextBoxRelations_KeyPress", m_Exception.Message, 47);
            }
        }

        /// <summary>
        /// Enter calls Add with null arguments. This works because Add does not use its sender or
        /// event arguments.
        /// </summary>
        private void CFrmStrategyRelation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    m_ButtonAdd_Click(null, null);
                }
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyRelation_KeyDown", m_Exception.Message, 47);
            }
        }

        private void m_ListBoxRelations_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyValue is compared with the numeric code of the Delete key, so only that key
                // triggers the delete prompt.
                if (e.KeyValue == (char)System.Windows.Forms.Keys.Delete)
                {
                    m_ButtonDelete_Click(null, null);
                }
            }
            catch (Exception m_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ListBoxRelations_KeyDown", m_Exception.Message, 47);
            }
        }

    }
}
