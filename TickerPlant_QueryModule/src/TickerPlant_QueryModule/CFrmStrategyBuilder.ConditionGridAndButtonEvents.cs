/*
 * Handles the strategy builder's grid, key and button events: it shows or hides each study's input
 * controls, deletes and edits conditions and expressions, and saves a strategy to disk. Conditions
 * are held in two linked stores. The rows of m_DataTableAddCondition pair a Condition code with
 * its Condition Description, and the tables of m_DataSetConditionNames are named by that
 * description; m_ListBoxConditons lists the same descriptions. Expressions are rows of
 * m_DataTableAddExpression, shown in m_DataGridViewExpList and edited through the expression text
 * box, message box and color button. Saving a strategy copies the expression rows and condition
 * tables into one DataSet and writes it as XML to a .dat file named after the strategy. Most
 * handlers only log exceptions, so a failure partway through leaves the earlier steps applied.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region Commonly Used Methods

        /// <summary>
        /// Each flag shows or hides one group of CCI controls. The number-of-bars flag also
        /// controls the real-time radio button. The label flag controls only the
        /// overbought/oversold zone label, so the zone text boxes can be shown without it.
        /// </summary>
        public void CCIVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bCCIValue, bool f_bNoOfBars,
            bool f_bCCILabel)
        {
            m_TextBoxCCIMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelCCIMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxCCIMovAvg.Visible = f_bMovAvg;
            m_LabelCCIMovAvg.Visible = f_bMovAvg;
            m_TextBoxCCIOverBoughtZone.Visible = f_bOverBought;
            m_TextBoxCCIOverSoldZone.Visible = f_bOverSold;
            m_TextBoxCCIValue.Visible = f_bCCIValue;
            m_TextBoxCCINoOfBars.Visible = f_bNoOfBars;
            m_LabelCCINoOfBars.Visible = f_bNoOfBars;
            m_RBCCIRealTime.Visible = f_bNoOfBars;
            m_LabelCCIOBOSZone.Visible = f_bCCILabel;
        }
        /// <summary>
        /// Same pattern for TRIX: the moving-average flag covers the period box, the average-type
        /// combo and both their labels, and the number-of-bars flag also drives m_RBTRIXRealTime.
        /// </summary>
        public void TRIXVisibilityChanges(bool f_bMovAvg, bool f_bValue, bool f_bZ, bool f_bNoOfBars)
        {
            m_TextBoxTRIXMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelTRIXMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxTRIXMovAvg.Visible = f_bMovAvg;
            m_LabelTRIXMovAvg.Visible = f_bMovAvg;
            m_TextBoxTRIXValue.Visible = f_bValue;
            m_LabelTRIXValue.Visible = f_bValue;
            m_TextBoxTRIXPercentageZ.Visible = f_bZ;
            m_LabelTRIXPercentage.Visible = f_bZ;
            m_TextBoxTRIXNoOfBars.Visible = f_bNoOfBars;
            m_LabelTRIXNoOfBars.Visible = f_bNoOfBars;
            m_RBTRIXRealTime.Visible = f_bNoOfBars;
        }
        /// <summary>
        /// Only four controls change here: the moving-average flag shows the period box and its
        /// label, while the two zone boxes are toggled without any label.
        /// </summary>
        public void StochasticVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold)
        {
            m_TextBoxStochasticMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelStochasticMovAvgPeriod.Visible = f_bMovAvg;
            m_TextBoxStochasticOverBoughtZone.Visible = f_bOverBought;
            m_TextBoxStochasticOverSoldZone.Visible = f_bOverSold;
        }
        /// <summary>
        /// The number-of-bars flag drives the bars box, its label and m_RBADXRealTime together, so
        /// the real-time option is visible only when a bar count can be entered.
        /// </summary>
        public void ADXVisibilityChanges(bool f_bValue, bool f_bNoOfBars, bool f_bZ)
        {
            m_TextBoxADXValue.Visible = f_bValue;
            m_LabelADXValue.Visible = f_bValue;
            m_TextBoxADXNoOfBars.Visible = f_bNoOfBars;
            m_LabelADXNoOfBars.Visible = f_bNoOfBars;
            m_TextBoxADXPercentageZ.Visible = f_bZ;
            m_LabelADXPercentage.Visible = f_bZ;
            m_RBADXRealTime.Visible = f_bNoOfBars;
        }
        /// <summary>
        /// Report-tab counterpart of ADXVisibilityChanges, with only the value and percentage pairs
        /// to toggle.
        /// </summary>
        public void ReportADXVisibilityChanges(bool f_bValue, bool f_bZ)
        {
            m_TextBoxReportADXValue.Visible = f_bValue;
            m_LabelReportADXValue.Visible = f_bValue;
            m_TextBoxReportADXPercentageZ.Visible = f_bZ;
            m_LabelReportADXPercentage.Visible = f_bZ;
        }
        /// <summary>
        /// Same grouping as the CCI method, plus the percentage (Z) box and its label under f_bZ.
        /// </summary>
        public void WilliamsVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bWilliamsValue,
            bool f_bNoOfBars, bool f_bWilliamsLabel, bool f_bZ)
        {
            m_TextBoxWilliamsMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelWilliamsMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxWilliamsMovAvg.Visible = f_bMovAvg;
            m_LabelWilliamsMovAvg.Visible = f_bMovAvg;
            m_TextBoxWilliamsOverBoughtZone.Visible = f_bOverBought;
            m_TextBoxWilliamsOverSoldZone.Visible = f_bOverSold;
            m_TextBoxWilliamsValue.Visible = f_bWilliamsValue;
            m_TextBoxWilliamsNoOfBars.Visible = f_bNoOfBars;
            m_LabelWilliamsNoOfBars.Visible = f_bNoOfBars;
            m_RBWilliamsRealTime.Visible = f_bNoOfBars;
            m_LabelWilliamsOBOSZone.Visible = f_bWilliamsLabel;
            m_TextBoxWilliamsPercentageZ.Visible = f_bZ;
            m_LabelWilliamsPercentage.Visible = f_bZ;
        }
        /// <summary>
        /// Report-tab Williams controls: the moving-average, zone, value, label and Z flags map
        /// onto the ReportWPC controls.
        /// </summary>
        public void WilliamsReportVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bWilliamsValue,
            bool f_bNoOfBars, bool f_bWilliamsLabel, bool f_bZ)
        {
            m_TextBoxReportWPCMovingAvg.Visible = f_bMovAvg;
            m_LabelReportWPCMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxReportWPCMovAvg.Visible = f_bMovAvg;
            m_LabelReportWPCMovAvg.Visible = f_bMovAvg;
            m_TextBoxReportWPCOBZone.Visible = f_bOverBought;
            m_TextBoxReportWPCOverSoldZone.Visible = f_bOverSold;
            m_TextBoxReportWPCValue.Visible = f_bWilliamsValue;
            m_LabelReportWPCOBOSZone.Visible = f_bWilliamsLabel;
            m_TextBoxReportWPCZIndex.Visible = f_bZ;
            m_labelReportZPercent.Visible = f_bZ;
        }

        #endregion

        #region DataGridView Delete Events
        #region Conditions Delete Event
        /// <summary>
        /// Acts only on the Delete key and only when a row is selected. The row's Condition code
        /// appears in the confirmation and is passed to CheckConditionExistsInExpression. Its
        /// description is what the list box holds, so the description is used to remove the list
        /// entry.
        /// </summary>
        private void m_DataGridViewConditions_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 46 is Keys.Delete.
                if (e.KeyValue == 46)
                {
                    if (m_DataGridViewConditions.SelectedRows.Count != 0)
                    {
                        // Cells are looked up by column name, so the Condition Description and
                        // Condition columns must exist; a null cell value throws here and is only
                        // logged.
                        string strConditionDesc = m_DataGridViewConditions["Condition Description", m_DataGridViewConditions.SelectedRows[0].Index].Value.ToString();
                        string strCondition = m_DataGridViewConditions["Condition", m_DataGridViewConditions.SelectedRows[0].Index].Value.ToString();

                        // The template's " C " (with both spaces) is replaced by the code. For
                        // example, code C1 produces: Do you want to Delete Condition "C1"?
                        DialogResult objDialogResult = CTopMostMessageBox.Show("Do you want to Delete Condition \" C \"?".Replace(" C ", strCondition),
                            "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (objDialogResult == DialogResult.Yes)
                        {
                            // The list entry is removed only when CheckConditionExistsInExpression
                            // returns true. Otherwise, as with a No answer, e.Handled is set so
                            // the grid treats the key as consumed.
                            if (CheckConditionExistsInExpression(strCondition))
                            {
                                m_ListBoxConditons.Items.Remove(strConditionDesc);
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                // The exception is logged with the class and handler name and not rethrown, so a
                // failing key press simply has no further effect.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewConditions_KeyDown ", objException.Message, 47);
            }
        }
        #endregion

        #region Report Conditions Delete Event
        /// <summary>
        /// Delete-key handler for the report conditions grid. A condition still listed in
        /// m_ArrayListDeleteCheckRelation is refused with a warning. Otherwise, after a Yes, its
        /// table leaves m_DataSetReportConditionNames, its code leaves m_ArrayListConditionList,
        /// and SaveReportInFile writes the result.
        /// </summary>
        private void m_DataGridViewReportConditions_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 46)
                {
                    if (m_DataGridViewReportConditions.SelectedRows.Count != 0)
                    {
                        string strCondition = m_DataGridViewReportConditions["Condition", m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();

                        // The relation check is made on the Condition code, not on the
                        // description.
                        if (m_ArrayListDeleteCheckRelation.Contains(strCondition))
                        {
                            CTopMostMessageBox.Show("Delete the Relation before Deleting Condition.",
                                "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Handled = true;
                        }
                        else
                        {
                            // The condition is taken out of m_ArrayListConditionList only after
                            // the user answers Yes, so answering No leaves both the list entry
                            // and its table in place.

                            string strConditionDescription = m_DataGridViewReportConditions["Condition Description", m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();

                            DialogResult objDialogResult = CTopMostMessageBox.Show("Do you want to Delete Condition \" C \"?".Replace(" C ", strConditionDescription),
                                "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (objDialogResult == DialogResult.Yes)
                            {
                                // The table is removed by name, so its name must equal the row's
                                // description. DataTableCollection.Remove(string) throws when no
                                // such table exists, and then m_ArrayListConditionList and the
                                // file are left untouched.
                                m_DataSetReportConditionNames.Tables.Remove(strConditionDescription);
                                m_ArrayListConditionList.Remove(strCondition);

                                // Saving after both removals keeps the report file in step with
                                // the in-memory lists.
                                SaveReportInFile();
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // Unlike the conditions grid, pressing Delete with no row selected gives a
                        // warning here.
                        CTopMostMessageBox.Show("Select a Condition to Delete.",
                                "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewReportConditions_KeyDown", objException.Message, 47);
            }
        }
        #endregion
        #endregion

        #region DataGridView Row Double Click Event
        #region Conditions Row Double Click
        /// <summary>
        /// Double-clicking a data row selects the matching description in the condition list and
        /// switches to the Condition Builder tab, where m_ButtonCondModify_Click can replace it.
        /// Header double-clicks (RowIndex -1) are ignored.
        /// </summary>
        private void m_DataGridViewConditions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (m_DataGridViewConditions.SelectedRows.Count != 0)
                    {
                        // The description is used, not the code, because the list box items are
                        // descriptions.
                        m_ListBoxConditons.SelectedItem = m_DataGridViewConditions["Condition Description", m_DataGridViewConditions.SelectedRows[0].Index].Value.ToString();
                        m_TabControlStrategyModule.SelectedTab = m_TabPageConditionBuilder;
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewConditions_CellDoubleClick ", objException.Message, 47);
            }
        }
        #endregion
        #endregion

        #region DataGridView Row Click Event
        #region Conditions Row Click Event
        /// <summary>
        /// Clicking the first column (the Select check box) of a data row flips that condition's
        /// Select flag.
        /// </summary>
        private void m_DataGridViewConditions_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        int nRowIndex = e.RowIndex;

                        // The grid row index is used directly as the index into
                        // m_DataTableAddCondition. The cast requires Select to hold a bool, so a
                        // DBNull value throws and is logged.
                        if ((bool)m_DataTableAddCondition.Rows[nRowIndex]["Select"])
                        {
                            m_DataTableAddCondition.Rows[nRowIndex]["Select"] = false;
                        }
                        else
                        {
                            m_DataTableAddCondition.Rows[nRowIndex]["Select"] = true;
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewConditions_CellContentClick ", objException.Message, 47);
            }
        }
        #endregion

        #region Expression Row Click Event
        /// <summary>
        /// Copies the selected row's Expression, Message and Color into the editing controls and
        /// enables Modify, so a later Modify click rewrites that row. Header clicks copy as well,
        /// from whichever row is still selected.
        /// </summary>
        private void m_DataGridViewExpList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (m_DataGridViewExpList.SelectedRows.Count != 0)
                {
                    int nRowIndex = m_DataGridViewExpList.SelectedRows[0].Index;

                    m_ButtonExpModify.Enabled = true;

                    m_TextBoxExpression.Text = m_DataGridViewExpList["Expression", nRowIndex].Value.ToString();
                    m_TextBoxMessage.Text = m_DataGridViewExpList["Message", nRowIndex].Value.ToString();
                    // The stored color name is converted back to a Color through GetColorFromName
                    // before being shown on the button.
                    m_ButtonColor.BackColor = GetColorFromName(m_DataGridViewExpList["Color", nRowIndex].Value.ToString());

                    // A click on the header of column 0 sorts by RowCount: descending while
                    // m_nExpressionClickCount is 0 and ascending otherwise. The grid is then
                    // redrawn.
                    if (e.RowIndex == -1)
                    {
                        if (e.ColumnIndex == 0)
                        {
                            if (m_nExpressionClickCount == 0)
                            {
                                this.SortExpressions("RowCount DESC", 1);
                            }
                            else
                            {
                                this.SortExpressions("RowCount", 0);
                            }

                            this.ReDrawDataGridView(m_DataGridViewExpList);
                        }
                    }

                    // Condition checks are reset after every click that finds a selected row,
                    // header clicks included.
                    this.ResetConditionChecks();
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewExpList_CellClick ", objException.Message, 47);
            }
        }
        #endregion
        #endregion

        #region DataGridView Key Down Events
        #region Expression Delete Event
        /// <summary>
        /// Delete-key handler for the expression grid. After a Yes it only clears the editor and
        /// restores the default color m_ColorButtonColor, and it leaves e.Handled false so the grid
        /// continues its own key processing. A No marks the key handled.
        /// </summary>
        private void m_DataGridViewExpList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 46)
                {
                    if (m_DataGridViewExpList.SelectedRows.Count != 0)
                    {
                        string strExpressionName = m_DataGridViewExpList["Name", m_DataGridViewExpList.SelectedRows[0].Index].Value.ToString();
                        DialogResult objDialogResult = CTopMostMessageBox.Show("Do you want to Delete Expression \" E \"?".Replace(" E ", strExpressionName),
                            "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (objDialogResult == DialogResult.Yes)
                        {
                            this.m_TextBoxExpression.Text = "";
                            this.m_TextBoxMessage.Text = "";
                            // Modify is disabled because no expression row is loaded in the editor
                            // any more.
                            this.m_ButtonExpModify.Enabled = false;
                            this.m_ButtonColor.BackColor = this.m_ColorButtonColor;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewExpList_KeyDown ", objException.Message, 47);
            }
        }
        #endregion
        #endregion

        #region DataGridView Sorting Events
        #region Conditions Sorting
        /// <summary>
        /// A header click on column 1 sorts the conditions by RowCount: descending while
        /// m_nCondtionClickCount is 0 and ascending otherwise. Unlike the expression grid, no
        /// redraw is requested here.
        /// </summary>
        private void m_DataGridViewConditions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    if (e.ColumnIndex == 1)
                    {
                        if (m_nCondtionClickCount == 0)
                        {
                            this.SortConditions("RowCount DESC", 1);
                        }
                        else
                        {
                            this.SortConditions("RowCount", 0);
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewConditions_CellClick ", objException.Message, 47);
            }
        }
        #endregion
        #endregion

        #region Buttons Click Events
        #region Condition Modify Click Even
        /// <summary>
        /// Replaces the condition selected in the list box with the one currently built in the
        /// editor. The old row's code and table index are found by description, and the new
        /// condition is added through AddNewConditionInDataSet. Only when that add succeeds are the
        /// old table and list entry removed. AddConditionNamesInList then gets the new code, the
        /// old code, the list position and the table index.
        /// </summary>
        private void m_ButtonCondModify_Click(object sender, EventArgs e)
        {
            try
            {
                int nIndex = 0;
                int nListIndex = 0;
                string strConditionDescription = "";
                string strConditionToDelete = "";
                string strConditionToAssign = "";
                int nTableIndex = 0;

                if (null != m_ListBoxConditons.SelectedItem)
                {
                    strConditionDescription = m_ListBoxConditons.SelectedItem.ToString();

                    // Nothing changes unless ValidateConditionData accepts the editor's inputs.
                    if (ValidateConditionData())
                    {
                        // Linear search for the first row whose description matches. If none
                        // matches, strConditionToDelete stays empty and nTableIndex stays 0.
                        for (nIndex = 0; nIndex < m_DataTableAddCondition.Rows.Count; nIndex++)
                        {
                            if (m_DataTableAddCondition.Rows[nIndex]["Condition Description"].ToString() == strConditionDescription)
                            {
                                strConditionToDelete = m_DataTableAddCondition.Rows[nIndex]["Condition"].ToString();
                                nTableIndex = nIndex;
                                break;
                            }
                        }

                        // Read before the item is removed. For example, editing the third item
                        // (index 2) gives nListIndex 3.
                        nListIndex = m_ListBoxConditons.SelectedIndex + 1;

                        // strConditionToAssign receives the new condition's code through the ref
                        // parameter.
                        if (AddNewConditionInDataSet(ref strConditionToAssign))
                        {
                            // Removal comes after the add, so a failed add leaves the old
                            // condition fully in place.
                            m_DataSetConditionNames.Tables.Remove(strConditionDescription);
                            m_ListBoxConditons.Items.Remove(strConditionDescription);
                            this.AddConditionNamesInList(strConditionToAssign, strConditionToDelete, nListIndex, nTableIndex);
                            this.InititializeConditionTypeValues();
                        }
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonCondModify_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Condition Save Click Event
        /// <summary>
        /// Adds the condition built in the editor as a new condition. Two limits are checked first.
        /// There can be at most 15 strategies, unless the name in the strategy text box is already
        /// listed. There can be at most 20 condition rows.
        /// </summary>
        private void m_BtnSaveCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, with 15 strategies listed and the text box holding one of their
                // names the check passes, while a new name is refused.
                if (m_ListBoxStrategyList.Items.Count >= 15 && !m_ListBoxStrategyList.Items.Contains(this.m_TextBoxStrategy.Text.Trim()))
                {
                    CTopMostMessageBox.Show("Select or Delete a Strategy before Adding Condition." +
                        "Maximum Number of Strategies Allowed is 15.", "Strategy Builder",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The limit counts rows of m_DataTableAddCondition, so 20 existing rows block the
                // 21st.
                if ((this.m_DataTableAddCondition.Rows.Count >= 20))
                {
                    CTopMostMessageBox.Show("Maximum Number of Conditions Allowed is 20.",
                        "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if ((this.ValidateConditionData()))
                {
                    string strCondition = "";

                    if ((this.AddNewConditionInDataSet(ref strCondition)))
                    {
                        // An empty code from AddNewConditionInDataSet skips the list update but
                        // still resets the editor. Here no old code is passed, and 0 and -1 stand
                        // where m_ButtonCondModify_Click supplies the list and table positions.
                        if (strCondition != "")
                        {
                            this.AddConditionNamesInList(strCondition, "", 0, -1);
                            // Clearing the selection leaves no stale item for
                            // m_ButtonCondModify_Click, which acts only on a selected item.
                            this.m_ListBoxConditons.SelectedItems.Clear();
                        }

                        this.InititializeConditionTypeValues();
                    }
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_BtnSaveCondition_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Expression Save Click Event
        /// <summary>
        /// An empty name makes this an add; m_ButtonExpModify_Click passes the selected row's name
        /// instead. The grid is redrawn only when CheckAndAddExpression reports success.
        /// </summary>
        private void m_BtnAddExp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckAndAddExpression(m_TextBoxExpression.Text, ""))
                {
                    this.ReDrawDataGridView(m_DataGridViewExpList);
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_BtnAddExp_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Expression Color Click Event
        private void m_ButtonColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's BackColor is both the color passed in and where the chosen color is
                // stored, so the button itself holds the expression's current color.
                m_ButtonColor.BackColor = this.GetColorFromButton(m_ButtonColor.BackColor);
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonColor_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Expression Modify Button Event 
        /// <summary>
        /// Rewrites the selected expression with the text box contents. The name is taken from the
        /// row selected at click time, so the text goes to that row. Without a selection nothing
        /// happens.
        /// </summary>
        private void m_ButtonExpModify_Click(object sender, EventArgs e)
        {
            try
            {
                string strName = "";
                string strExpression = "";

                if (m_DataGridViewExpList.SelectedRows.Count > 0)
                {
                    strExpression = m_TextBoxExpression.Text;
                    strName = m_DataGridViewExpList["Name", m_DataGridViewExpList.SelectedRows[0].Index].Value.ToString();

                    if (this.CheckAndAddExpression(strExpression, strName))
                        this.ReDrawDataGridView(m_DataGridViewExpList);
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonExpModify_Click ", objException.Message, 47);
            }
        }
        #endregion
        
        #region Strategy Save Click Event
        /// <summary>
        /// Saves the current expressions and conditions as a strategy file, then clears the
        /// builder. The checks run in order: the strategy limit, at least one condition, a
        /// non-blank name, no invalid file-name characters, and a confirmation when overwriting an
        /// existing strategy.
        /// </summary>
        private void m_ButtonAddStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable objDataTableTemp;

                string strStrategy = m_TextBoxStrategy.Text.Trim();
                int nTableIndex = 0;
                DialogResult objDialogResult;

                // For example, 15 strategies and an already listed name passes and overwrites that
                // strategy; a new name at that point reaches the else branch.
                if (m_ListBoxStrategyList.Items.Count < 15 || m_ListBoxStrategyList.Items.Contains(strStrategy))
                {
                    if (m_DataTableAddCondition.Rows.Count == 0)
                    {
                        CTopMostMessageBox.Show("Create Some Conditions.", "Strategy Builder",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (strStrategy == "")
                    {
                        CTopMostMessageBox.Show("Strategy cannot be Blank.", "Strategy Builder",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TextBoxStrategy.Focus();
                        return;
                    }

                    // For example, a name such as "a/b" is refused because it contains a character
                    // not allowed in a file name.
                    if (strStrategy.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        CTopMostMessageBox.Show("Strategy name contains invalid characters.", "Strategy Builder",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TextBoxStrategy.Focus();
                        return;
                    }

                    if (m_ListBoxStrategyList.Items.Contains(strStrategy))
                    {
                        objDialogResult = CTopMostMessageBox.Show("Modifying an existing Strategy will affect any workspace containing this Strategy." +
                            "Do you still want to modify?", "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (objDialogResult == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // A fresh DataSet is built for each save, so tables from earlier saves are not
                    // carried over.
                    m_DataSetStrategyNames = new DataSet();
                    m_DataSetStrategyNames.DataSetName = "Strategy";

                    // Each expression row becomes its own table: a clone of the expression schema
                    // holding that one row, named after the row's first column value. Two rows
                    // with the same first value give a duplicate table name, which Tables.Add
                    // rejects with an exception before any file is written.
                    foreach (DataRow objDataRow in m_DataTableAddExpression.Rows)
                    {
                        objDataTableTemp = new DataTable();
                        objDataTableTemp = m_DataTableAddExpression.Clone();
                        objDataTableTemp.ImportRow(objDataRow);
                        objDataTableTemp.TableName = objDataRow.ItemArray[0].ToString();

                        m_DataSetStrategyNames.Tables.Add(objDataTableTemp.Copy());
                    }

                    // Condition tables are renamed from their description to the code found in
                    // m_DataTableAddCondition. For example, a table named "Close above MA" whose
                    // row holds code "C1" is saved as "C1". The rename changes the table inside
                    // m_DataSetConditionNames itself, not just the copy. A table with no matching
                    // row keeps its name.
                    foreach (DataTable objDataTable in m_DataSetConditionNames.Tables)
                    {
                        for (nTableIndex = 0; nTableIndex < m_DataTableAddCondition.Rows.Count; nTableIndex++)
                        {
                            if (m_DataTableAddCondition.Rows[nTableIndex]["Condition Description"].ToString() == objDataTable.TableName.ToString())
                            {
                                objDataTable.TableName = m_DataTableAddCondition.Rows[nTableIndex]["Condition"].ToString();
                                break;
                            }
                        }
                        m_DataSetStrategyNames.Tables.Add(objDataTable.Copy());
                    }

                    // The strategy name becomes the file name; names containing characters not
                    // allowed in a file name are rejected above. If WriteXml still throws, the
                    // error is only logged and the data is not cleared.
                    m_DataSetStrategyNames.WriteXml(m_strFolderPath + "\\" + strStrategy + ".dat");

                    string strFileName;
                    string strListItem;

                    // If a different strategy is selected, the user may rename it: the old .dat
                    // file is deleted and its name removed from the list. The new file is already
                    // written by this point, so answering No keeps both files.
                    if (m_ListBoxStrategyList.SelectedItems.Count != 0)
                    {
                        strListItem = m_ListBoxStrategyList.SelectedItem.ToString();

                        if (strListItem != strStrategy)
                        {
                            objDialogResult = CTopMostMessageBox.Show("Rename Strategy \" S \" to \" NEWS \"?".Replace(" S ", strListItem).Replace(" NEWS ", strStrategy),
                                "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (objDialogResult == DialogResult.Yes)
                            {
                                // The old path is built the same way as the saved one, folder plus
                                // name plus ".dat".
                                strFileName = this.m_strFolderPath + "\\" + strListItem + ".dat";

                                if (File.Exists(strFileName))
                                {
                                    File.Delete(strFileName);
                                }

                                m_ListBoxStrategyList.Items.Remove(strListItem);
                            }
                        }
                    }
                    // ClearAllData runs after every completed save, whether or not a rename was
                    // offered.
                    ClearAllData();
                }
                else
                {
                    CTopMostMessageBox.Show("Maximum Number of Strategies Allowed is 15.",
                        "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonAddStrategy_Click ", objException.Message, 47);
            }
        }
        #endregion
        
        #region Strategy Clear Click Event
        /// <summary>
        /// Resets the study type list to its first item and selects the first child of the tree's
        /// "Studies" node, then clears all builder data. Setting HideSelection to false keeps that
        /// node highlighted when the tree loses focus. If no "Studies" node exists, Nodes[...]
        /// returns null, and the exception is logged with ClearAllData skipped.
        /// </summary>
        private void m_ButtonStrategyClear_Click(object sender, EventArgs e)
        {
            try
            {
                m_ListBoxStudyTypes.SelectedIndex = 0;
                m_TreeViewStudyType.HideSelection = false;
                m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes[0];
                this.ClearAllData();
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonStrategyClear_Click", objException.Message, 47);
            }
        }
        #endregion

        #region Condition Clear Click Event
        /// <summary>
        /// Returns every study's combo boxes to their default positions: input and field-type
        /// combos go to index 3, frequency, moving-average, type and apply-on combos to index 0.
        /// The current-candle offsets are set to "0". Any SelectedIndex beyond a combo's item count
        /// throws, which skips the remaining resets and is logged.
        /// </summary>
        private void m_ButtonConditionClear_Click(object sender, EventArgs e)
        {
            try
            {
                //Moving Avg.
                m_ComboBoxMovAvgX.SelectedIndex = 0;
                m_ComboBoxMovAvgY.SelectedIndex = 0;
                m_ComboBoxMovAvgInputX.SelectedIndex = 3;
                m_ComboBoxMovAvgInputY.SelectedIndex = 3;
                m_ComboBoxMovAvgDataFreq.SelectedIndex = 0;
                //Alligator
                m_ComboBoxAlligatorX.SelectedIndex = 0;
                m_ComboBoxAlligatorY.SelectedIndex = 0;
                m_ComboBoxAlligatorInputX.SelectedIndex = 3;
                m_ComboBoxAlligatorInputY.SelectedIndex = 3;
                m_ComboBoxAlligatorDataFreq.SelectedIndex = 0;
                m_ComboBoxAlligatorTypeX.SelectedIndex = 0;
                m_ComboBoxAlligatorTypeY.SelectedIndex = 0;
                //Bollinger
                m_ComboBoxBolInput.SelectedIndex = 3;
                m_ComboBoxBolOHLCInput.SelectedIndex = 3;
                m_ComboBoxBolDataFreq.SelectedIndex = 0;
                //MACD
                m_ComboBoxMACDFieldType.SelectedIndex = 3;
                m_ComboBoxMACDDataFreq.SelectedIndex = 0;
                //Volume
                m_ComboBoxVolumeMovAvgX.SelectedIndex = 0;
                m_ComboBoxVolumeMovAvgY.SelectedIndex = 0;
                m_ComboBoxVolumeDataFreq.SelectedIndex = 0;
                //OI
                m_ComboBoxOIMovAvgX.SelectedIndex = 0;
                m_ComboBoxOIMovAvgY.SelectedIndex = 0;
                m_ComboBoxOIDataFreq.SelectedIndex = 0;
                //Parabolic SAR
                m_ComboBoxParaSARFieldType.SelectedIndex = 3;
                m_ComboBoxParaSARDataFreq.SelectedIndex = 0;
                //Supertrend
                m_ComboBoxSuperTrendFieldType.SelectedIndex = 3;
                m_ComboBoxSuperTrendDataFreq.SelectedIndex = 0;
                //RSI
                m_ComboBoxRSIFieldType.SelectedIndex = 3;
                m_ComboBoxRSIDataFreq.SelectedIndex = 0;
                m_ComboBoxRSIMovAvg.SelectedIndex = 0;
                //Rate Of Change
                m_ComboBoxROCFieldType.SelectedIndex = 3;
                m_ComboBoxROCDataFreq.SelectedIndex = 0;
                m_ComboBoxROCMovAvg.SelectedIndex = 0;
                //CCI
                m_ComboBoxCCIDataFreq.SelectedIndex = 0;
                m_ComboBoxCCIMovAvg.SelectedIndex = 0;
                //TRIX
                m_ComboBoxTRIXFieldType.SelectedIndex = 3;
                m_ComboBoxTRIXDataFreq.SelectedIndex = 0;
                m_ComboBoxTRIXMovAvg.SelectedIndex = 0;
                //Stochastics
                m_ComboBoxStochasticDataFreq.SelectedIndex = 0;
                m_ComboBoxStochasticMovAvg.SelectedIndex = 0;
                //Keltner Channel
                m_ComboBoxKeltnerDataFreq.SelectedIndex = 0;
                //Price Query
                m_ComboBoxPriceQueryFieldType.SelectedIndex = 3;
                m_ComboBoxPriceQueryDataFreq.SelectedIndex = 0;
                //ADX
                m_ComboBoxADXDataFreq.SelectedIndex = 0;
                m_ComboBoxADXMovAvg.SelectedIndex = 0;
                //Williams
                m_ComboBoxWilliamsDataFreq.SelectedIndex = 0;
                m_ComboBoxWilliamsMovAvg.SelectedIndex = 0;
                //Current Candle
                this.cLorvaDexTextBoxOffset1Value1.Text = 0.ToString();
                this.cLorvaDexTextBoxOffsetValue2.Text = 0.ToString();
                //Pivot Point
                m_ComboBoxPivotPointFieldType.SelectedIndex = 3;
                m_ComboBoxPivotPointFormulaType.SelectedIndex = 0;
                m_ComboBoxPivotPointDataFreq.SelectedIndex = 0;
                //Swing
                m_ComboBoxSwingFieldType.SelectedIndex = 3;
                m_ComboBoxPVTDataFreq.SelectedIndex = 0;
                m_ComboBoxOPMDataFreq.SelectedIndex = 0;
                m_ComboBoxPowerBlasterDataFreq.SelectedIndex = 0;
                m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex = 0;
                m_ComboBoxMACDTrackerApplyOn.SelectedIndex = 0;
                m_ComboBoxPriceTrackerApplyOn.SelectedIndex = 0;

                // Only after the controls are reset are the condition type values reinitialized
                // and the list selection cleared, so no item stays selected for
                // m_ButtonCondModify_Click.
                this.InititializeConditionTypeValues();
                this.m_ListBoxConditons.SelectedItems.Clear();
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonConditionClear_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Expression Delete Click Event
        /// <summary>
        /// Button version of expression delete. After a Yes it clears the editor and deletes every
        /// m_DataTableAddExpression row whose Name matches, redrawing the grid after each match.
        /// Without a selection it shows a warning instead.
        /// </summary>
        private void m_ButtonExpressionDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_DataGridViewExpList.SelectedRows.Count != 0)
                {
                    string strExpressionName = m_DataGridViewExpList["Name", m_DataGridViewExpList.SelectedRows[0].Index].Value.ToString();
                    DialogResult objDialogResult = CTopMostMessageBox.Show("Do you want to Delete Expression \" E \"?".Replace(" E ", strExpressionName),
                        "Strategy Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (objDialogResult == DialogResult.Yes)
                    {
                        this.m_TextBoxExpression.Text = "";
                        this.m_TextBoxMessage.Text = "";
                        this.m_ButtonExpModify.Enabled = false;
                        this.m_ButtonColor.BackColor = this.m_ColorButtonColor;

                        // The match is made on the table's Name column rather than the grid index,
                        // so the row is found whatever order the grid shows.
                        for (int nColIndex = 0; nColIndex < m_DataTableAddExpression.Rows.Count; nColIndex++)
                        {
                            if (m_DataTableAddExpression.Rows[nColIndex]["Name"].ToString() == strExpressionName)
                            {
                                m_DataTableAddExpression.Rows[nColIndex].Delete();

                                this.ReDrawDataGridView(m_DataGridViewExpList);
                            }
                        }
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Select an Expression to Delete.", "Strategy Builder",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonExpressionDelete_Click ", objException.Message, 47);
            }
        }
        #endregion

        #region Strategy Delete Click Event
        private void m_ButtonStrategyDelete_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteStrategy, with no try block of its own.
            DeleteStrategy();
        }
        #endregion

        #region Condition Delete Click Event
        private void m_ButtonConditionDelete_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteCondition, with no try block of its own.
            DeleteCondition();
        }
        #endregion
        #endregion
    }
}
