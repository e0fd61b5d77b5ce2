using System;

namespace TickerPlant_QueryModule {

    partial class CFrmStrategyBuilder {

            /// <summary>
            /// Function to Add a New Condition in the Expression
            /// </summary>
            /// <param name="sender">Button Add Condition in Expression Object</param>
            /// <param name="e">Button Add Condition in Expression EventArgs</param>
            ///             
        private void m_ButtonAddCondInExp_Click(System.Object sender, System.EventArgs e) {
            System.Collections.ArrayList oSelectedConditions    = new System.Collections.ArrayList();
            string                       strCondition        = "";
            string                       strRelation            = "";
            int                        i                    = 0;
            
            m_TextBoxExpression.Text        = "";
            m_TextBoxMessage.Text            = "";
            m_ButtonColor.BackColor        = m_ColorButtonColor;
            m_ButtonExpModify.Enabled        = false;
            
            try {
                if (m_CheckBoxRelation.Checked) {
                    
                    for (i = 0; i < m_DataTableAddCondition.Rows.Count; i++) {
                        if ((bool)m_DataTableAddCondition.Rows[i]["Select"]) {
                            oSelectedConditions.Add(m_DataTableAddCondition.Rows[i]["Condition"]);
                        }
                    }
                
                if (m_RadioBtnAnd.Checked) {
                        strRelation = "AND";
                } else {
                        strRelation = "OR";
                }
            
            if(oSelectedConditions.Count != 0) {
                        strCondition = oSelectedConditions[0].ToString();
                for(i = 1;i<oSelectedConditions.Count;i++) {
                        strCondition = strCondition + " " + strRelation + " " + oSelectedConditions[i];
                }
                m_TextBoxExpression.Text = strCondition;
                        
            } else {
                        TickerPlant_Common.CTopMostMessageBox.Show("Select Some Condition.","Strategy Builder",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            }
            } else {
                    
                    for (i = 0; i < m_DataTableAddCondition.Rows.Count; i++) {
                        if ((bool)m_DataTableAddCondition.Rows[i]["Select"]) {
                            oSelectedConditions.Add(m_DataTableAddCondition.Rows[i]["Condition"]);
                        }
                    }
                    
                    if (oSelectedConditions.Count != 0) {
                        
                        foreach(string strCond in oSelectedConditions) {
                            if (CheckAndAddExpression(strCond,"") == true) {
                                ReDrawDataGridView(m_DataGridViewExpList);
                            } else {
                                if (m_DataTableAddExpression.Rows.Count >= 20) {
                                    break;
                                }
                            }
                        }
                        m_ButtonExpModify.Enabled = false;

                        ResetConditionChecks();
                        
                    } else {
                        TickerPlant_Common.CTopMostMessageBox.Show("Select Some Condition.", "Strategy Builder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
            }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonAddCondInExp_Click ", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Add a New Condition is Strategy Condition Table.
            /// </summary>
            /// <param name="sender">Button Save Condition Object</param>
            /// <param name="e">Button Save Condition EventArgs</param>
            /// 
        private void m_ButtonReportSaveCondition_Click(System.Object sender, System.EventArgs e) {
            try {
                if (m_DataTableReportAddCondition.Rows.Count >= 20) {
                        TickerPlant_Common.CTopMostMessageBox.Show("Maximum Number of Conditions Allowed is 20.", "Strategy Builder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                }
                
                if (ValidateReportConditionData()) {
                    
                    string strCondName = "";
                    if(AddNewConditionInReportDataSet(ref strCondName)) {
                        if (strCondName != "") {
                            AddConditionNamesInListReport(strCondName, "");    
                        }    
                        SaveReportInFile();
                    }
                }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonReportSaveCondition_Click", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Modify A Selected Condition In Strategy Table
            /// </summary>
            /// <param name="sender">Button Modify Report Condition Object</param>
            /// <param name="e">Button Modify Report Condition EventArgs</param>
            ///     
        private void m_ButtonReportConditionModify_Click(System.Object sender, System.EventArgs e) {
            string strOrgCondName         = "";
            string strNewCondName        = "";
            string strCondition            = "";
            int  i                         = 0;

            try {
                if (m_DataGridViewReportConditions.SelectedRows.Count > 0 ) {
                    
                    strCondition     = m_DataGridViewReportConditions["Condition",m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();
                    strOrgCondName     = m_DataGridViewReportConditions["Condition Description",m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();
                            
                    if (ValidateReportConditionData()) {
                        
                                for(i=0;i<m_DataTableReportAddCondition.Rows.Count;i++) {
                            if (m_DataTableReportAddCondition.Rows[i]["Condition Description"].ToString() == strOrgCondName) {
                                        break;
                            }
                        }
                        
                                if (AddNewConditionInReportDataSet(ref strNewCondName)) {
                                    m_DataSetReportConditionNames.Tables.Remove(strOrgCondName);
                                    AddConditionNamesInListReport(strNewCondName, strCondition);    
                                    SaveReportInFile();
                        }
                    }
                }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonReportConditionModify_Click", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Delete A Selected Condition in Strategy Condition Table
            /// </summary>
            /// <param name="sender">Button Delete Report Condition Object</param>
            /// <param name="e">Button Delete Report Condition EventArgs</param>    
            /// 
        private void m_ButtonReportConditionDelete_Click(System.Object sender, System.EventArgs e) {
            try {
                if (m_DataGridViewReportConditions.SelectedRows.Count != 0 ) {
                    
                    string strCondition = m_DataGridViewReportConditions["Condition",m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();            
                    if (m_ArrayListDeleteCheckRelation.Contains(strCondition) == true) {
                        TickerPlant_Common.CTopMostMessageBox.Show("Delete the Relation before Deleting Condition.", "Strategy Builder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    m_ArrayListRelations.Remove(strCondition);
                    String strCondDesc = m_DataGridViewReportConditions["Condition Description", m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();
                    System.Windows.Forms.DialogResult DR = TickerPlant_Common.CTopMostMessageBox.Show("Do you want to Delete Condition \" C \"?".Replace(" C ", strCondDesc), "Strategy Builder", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    
                    if (DR == System.Windows.Forms.DialogResult.Yes) {
                            for (int i = 0; i < m_DataTableReportAddCondition.Rows.Count; i++) {
                                if (m_DataTableReportAddCondition.Rows[i]["Condition Description"].ToString() == strCondDesc) {
                                    m_DataTableReportAddCondition.Rows[i].Delete();
                                }
                            }
                        m_DataSetReportConditionNames.Tables.Remove(strCondDesc);
                        SaveReportInFile();
                    }
                    
                } else {
                        TickerPlant_Common.CTopMostMessageBox.Show("Select a Condition to Delete.", "Strategy Builder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonReportConditionDelete_Click ", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Reset the Report Condition Controls to their Default Values
            /// </summary>
            /// <param name="sender">Button Clear Report Condition Object</param>
            /// <param name="e">Button Clear Report Condition EventArgs</param>
            /// 
        private void m_ButtonReportConditionClear_Click(System.Object sender, System.EventArgs e) {
            try {    
                m_ComboBoxReportMovAvgX.SelectedIndex            = 0;
                m_ComboBoxReportMovAvgY.SelectedIndex            = 0;
                m_ComboBoxReportMovAvgInputX.SelectedIndex        = 3;
                m_ComboBoxReportMovAvgInputY.SelectedIndex        = 3;
                m_ComboBoxApplyOn.SelectedIndex                    = 0;
                
                m_ComboBoxReportAlligatorX.SelectedIndex        = 0;
                m_ComboBoxReportAlligatorY.SelectedIndex        = 0;
                m_ComboBoxReportAlligatorInputX.SelectedIndex    = 3;
                m_ComboBoxReportAlligatorInputY.SelectedIndex    = 3;
                m_ComboReportAlligatorX.SelectedIndex            = 0;
                m_ComboReportAlligatorY.SelectedIndex            = 0;
                m_ComboBoxReportAlligatorDataFreq.SelectedIndex = 0;
                
                m_comboBoxReportDemaInputX.SelectedIndex        = 3;
                m_comboBoxReportDemaInputY.SelectedIndex        = 3;
                m_comboBoxReportDEMADataFreq.SelectedIndex        = 0;
                
                m_comboBoxReportTEMAInputX.SelectedIndex        = 3;
                m_comboBoxReportTEMAInputY.SelectedIndex        = 3;
                m_comboBoxReportTEMADataFreq.SelectedIndex        = 0;
                
                m_comboBoxReportATRFreq.SelectedIndex            = 0;
                m_ComboBoxReportMovAvgDataFreq.SelectedIndex    = 0;
                m_ComboBoxReportVolumeMovAvgX.SelectedIndex        = 0;
                m_ComboBoxReportVolumeMovAvgY.SelectedIndex        = 0;
                m_ComboBoxReportVolumeDataFreq.SelectedIndex    = 0;
                m_ComboBoxReportPriceQueryFieldType.SelectedIndex = 3;
                m_ComboBoxReportPriceQueryDataFreq.SelectedIndex= 0;
                m_ComboBoxReportSuperTrendDataFreq.SelectedIndex= 0;
                m_ComboBoxReportSuperTrendMultiplier.SelectedIndex= 0;
                m_ComboBoxReportRSIFieldType.SelectedIndex        = 3;
                m_ComboBoxReportRSIDataFreq.SelectedIndex        = 0;
                m_ComboBoxReportRSIMovAvg.SelectedIndex            = 0;
                m_ComboBoxReportCMFDataFreq.SelectedIndex        = 0;
                m_ComboBoxReportCMFMovAvg.SelectedIndex            = 0;
                m_ComboBoxReportAROONDataFreq.SelectedIndex        = 0;
                m_ComboBoxReportAROONMovAvg.SelectedIndex        = 0;
                m_ComboBoxReportPivotPointFieldType.SelectedIndex= 3;
                m_ComboBoxReportPivotPointFormulaType.SelectedIndex= 0;
                m_ComboBoxReportMACDFieldType.SelectedIndex        = 3;
                m_ComboBoxReportMACDDataFreq.SelectedIndex        = 0;
                m_ComboBoxReportParaSARFieldType.SelectedIndex    = 3;
                m_ComboBoxReportParaSARDataFreq.SelectedIndex    = 0;
                m_ComboBoxReportParaSARMinAcc.SelectedIndex        = 0;
                m_ComboBoxReportParaSARMaxAcc.SelectedIndex        = 0;
                m_ComboBoxReportADXDataFreq.SelectedIndex        = 0;
                
                InititializeReportConditionTypeValues();
            
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonReportConditionClear_Click", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Clear the Expression, the Message and the Color of the Expression
            /// </summary>
            /// <param name="sender">Button Clear Condition in Exp Object</param>
            /// <param name="e">Button Clear Condition EventArgs</param>
            /// 
        private void m_ButtonExpClear_Click(System.Object sender, System.EventArgs e) {
            try {
            m_TextBoxExpression.Text            = "";
            m_TextBoxMessage.Text                = "";
            m_ButtonColor.BackColor            = m_ColorButtonColor;
            m_ButtonExpModify.Enabled            = false;
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ButtonExpClear_Click ", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Check the CheckBoxRelation Event
            /// </summary>
            /// <param name="sender">CheckBox Relation Object</param>
            /// <param name="e">CheckBox Relation EventArgs</param>
            /// 
        private void m_CheckBoxRelation_CheckedChanged(System.Object sender, System.EventArgs e) {
            try {
                if (((System.Windows.Forms.CheckBox)sender).CheckState == System.Windows.Forms.CheckState.Unchecked) {
                    m_RadioBtnAnd.Checked = true;
                    m_RadioBtnOr.Checked = false;
                    m_GroupBoxRadioAndOr.Enabled = false;
                } else {
                    m_GroupBoxRadioAndOr.Enabled = true;
                }            
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_CheckBoxRelation_CheckedChanged ", ex.Message, 47);
            }
        }

            /// <summary>
            /// Function to Check All the Conditions
            /// </summary>
            /// <param name="sender">Label Object</param>
            /// <param name="e">Label EventArgs</param>        
            /// 
        private void m_LabelAll_Click(System.Object sender, System.EventArgs e) {
            try {
                for (int i = 0; i < m_DataTableAddCondition.Rows.Count; i++) {
                    m_DataTableAddCondition.Rows[i]["Select"] = true;
                }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_LabelAll_Click ", ex.Message, 47);
            }
        }
        
            /// <summary>
            /// Function to Uncheck the Conditions
            /// </summary>
            /// <param name="sender">Label Object</param>
            /// <param name="e">Label EventArgs</param>
            /// 
        private void m_LabelSelectNone_Click(System.Object sender, System.EventArgs e) {
            try {
                for (int i = 0; i < m_DataTableAddCondition.Rows.Count; i++) {
                    m_DataTableAddCondition.Rows[i]["Select"] = false;
                }
            } catch (Exception ex) {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_LabelSelectNone_Click ", ex.Message, 47);
            }
        }
        private void m_LabelAll_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }

        private void m_LabelSelectNone_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }
        
    }
}
