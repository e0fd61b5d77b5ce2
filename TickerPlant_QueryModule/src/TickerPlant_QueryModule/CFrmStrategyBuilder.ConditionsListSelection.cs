/*
 * Loads a saved strategy condition back into the builder's editing panels when the user picks it
 * in the conditions list. The selected list text names a DataTable in m_DataSetConditionNames. Row
 * 0 of that table holds the stored settings, and its STUDYTYPEX value chooses which study panel is
 * filled. Each branch points the study list box and study tree at the right study, turns the
 * stored CONDITIONTYPE code back into condition combo text, copies periods, percentages and inputs
 * into that panel's controls, and sets the open-in-bar or real-time radio button. Optional columns
 * are probed with Columns.Contains so tables without them fall back to defaults, and any exception
 * is written to the error log rather than shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Class which provides the User Interface to Build Strategies 
    /// </summary>
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
	{
        /// <summary>
        /// Handles SelectedValueChanged on the conditions list box. Every stored value comes from
        /// row 0 of the table named by the selected item, so each condition table is expected to
        /// hold one row and later rows are ignored. The work runs in a fixed order: study list and
        /// tree selection, then the condition combo, then the parameter controls, then the radio
        /// buttons, and last the reselection and the Modify button. If a step throws, the controls
        /// already set keep their new values and every later step, including enabling Modify, is
        /// skipped.
        /// </summary>
        private void m_ListBoxConditons_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Almost every lookup below can throw. A name with no matching table gives null and a
            // NullReferenceException, an empty table fails at Rows[0], a column missing from the
            // row's table fails in the row indexer with ArgumentException, and a DBNull cell fails
            // in Convert.ToInt32 with InvalidCastException. All of these land in the single catch
            // at the end, which logs them.
            try
            {
                // The event can also fire while no item is selected. In that case nothing is
                // loaded, the panels keep their current contents, and the Modify button keeps
                // whatever enabled state it had.
                if (null != m_ListBoxConditons.SelectedItem)
                {
                    // Keeps the tree's selected node highlighted while keyboard focus stays on the
                    // conditions list, so the study node chosen below stays visible as the owner
                    // of the loaded condition.
                    m_TreeViewStudyType.HideSelection = false;
                    // The list entry's text doubles as the DataTable name, so the list items and
                    // the table names in m_DataSetConditionNames must correspond. The same string
                    // is written back to the list when loading finishes.
                    String sStudyType = Convert.ToString(m_ListBoxConditons.SelectedItem);
                    // STUDYTYPEX in row 0 chooses the branch below and must exist in every
                    // condition table, because it is read without a Contains check. In the X/Y
                    // studies (Alligator, TEMA, DEMA, Moving Average, Ichimoku) the same column is
                    // read again to fill the X study combo, so one stored value serves both as the
                    // dispatch key and as a user setting.
                    int nStudyTypeCode = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]);
                    // There is no default section. A study code not listed here fills no panel,
                    // yet execution still reaches the reselection after the switch and enables the
                    // Modify button.
                    switch(nStudyTypeCode)
                    {
                        // Three Alligator codes share one body, so a condition stored with any of
                        // them opens the same Alligator panel. Which of the three was stored still
                        // reaches the user through the X study combo, filled from this same
                        // STUDYTYPEX value.
                        case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA1:
                        case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA2:
                        case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA3:
                            // Puts the study list box and the study tree on Alligator before the
                            // panel is filled. The tree node is looked up by key under the
                            // Indicators root. If the root key is missing, the chained .Nodes call
                            // throws NullReferenceException; if only the child key is missing,
                            // SelectedNode is set to null and no tree node stays selected.
                            m_ListBoxStudyTypes.SelectedItem = "Alligator";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Alligator"];
                            // nConditionChoice is declared in this first switch section, but C#
                            // scopes it to the whole switch block. Every later section therefore
                            // assigns it without declaring it, and removing or moving this section
                            // would need the declaration placed elsewhere.
                            int nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Turns the stored CONDITIONTYPE code back into the Alligator
                            // condition combo text. The strings must equal entries already in that
                            // combo. A code with no case here assigns nothing, so the combo keeps
                            // its previous selection.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    // Only the presence of an OHLC column is tested, never its
                                    // value. For example, a table with CONDITIONTYPE XABOVEYBYZPER
                                    // and an OHLC column selects "OHLC Above Y by Z%", and the
                                    // same table without that column selects "X Above Y by Z%".
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "OHLC Above Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "X Above Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "OHLC Below Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "X Below Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "X CrossOver Y by Z%";
                                    }
                                    break;
                                // Crossunder follows the same column test. A table holding
                                // XCROSSUNDERYBYZPER and no OHLC column, for example, shows "X
                                // CrossUnder Y by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxAlligatorConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    }
                                    break;
                            }
                            // ALLIGATORX and ALLIGATORY are separate from the study columns. They
                            // pass through GetAlligatorTypeFromCondition to pick the two line-type
                            // combos, while the X and Y study combos below use
                            // GetStudyTypeFromCondition with an empty second argument. Both
                            // columns are read without a Contains check, so an Alligator table
                            // must carry them.
                            m_ComboBoxAlligatorTypeX.SelectedItem = CQueryModuleFunctions.GetAlligatorTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ALLIGATORX"]));
                            m_ComboBoxAlligatorTypeY.SelectedItem = CQueryModuleFunctions.GetAlligatorTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ALLIGATORY"]));
                            // STUDYTYPEX is read a second time. It is the same value that chose
                            // this branch, so the X combo shows which Alligator code the condition
                            // was saved with. STUDYTYPEY has no such tie to the dispatch and fills
                            // the Y combo on its own.
                            m_ComboBoxAlligatorX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]), "");
                            m_ComboBoxAlligatorY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            // GetFrequencyFromCondition is an instance method of this form, unlike
                            // the static CQueryModuleFunctions helpers. It turns the stored
                            // DATADURATION code into the item selected in the frequency combo.
                            // Every branch except Ichimoku reads DATADURATION unguarded.
                            m_ComboBoxAlligatorDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The X and Y field codes become input combo items through
                            // GetFieldValueFromCondition with an empty second argument. Both
                            // columns are read without checks, so a missing FIELDTYPEX or
                            // FIELDTYPEY stops the load here.
                            m_ComboBoxAlligatorInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            m_ComboBoxAlligatorInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            // Periods and the Z percentage are copied as text through the cell's
                            // ToString. A DBNull cell therefore shows as an empty box instead of
                            // throwing, unlike the Convert.ToInt32 reads above.
                            m_TextBoxAlligatorPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_TextBoxAlligatorPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY"].ToString();
                            m_TextBoxAlligatorPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // NOOFBARS is optional. Without the column the bar-count box shows
                            // "1". With it, the stored value is shown even when the cell is
                            // DBNull, which gives an empty box.
                            m_TextBoxAlligatorNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // QUERYINDICATOR is optional. When the column is absent, neither radio
                            // button is set, so the panel keeps whichever of open-in-bar or
                            // real-time was checked before this condition was picked.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                 // Only an exact numeric match with OPEN_IN_BAR checks the
                                 // open-in-bar button. Every other stored number, including
                                 // unknown ones, checks real-time. Both sides are converted to
                                 // int, so the enum is compared by its underlying value.
                                 if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBAlligatorOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBAlligatorRealTime.Checked = true;
                                }
                            }
                            break;
                        // TEMA has a single study code and no Alligator line types. Otherwise its
                        // condition mapping and field loading follow the Alligator branch, writing
                        // into the TEMA panel's own controls.
                        case (int)CQueryModuleConstants.STUDYTYPE.TEMA:
                            // The TEMA node sits under the Indicators root, like Alligator, DEMA
                            // and Moving Average. The Studies and Ticker roots hold the other
                            // groups selected further down.
                            m_ListBoxStudyTypes.SelectedItem = "TEMA";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["TEMA"];
                            // Assigned, not declared, because the declaration in the Alligator
                            // section is in scope for the whole switch block.
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // The same four generic codes as Alligator, mapped to the TEMA
                            // condition combo under the same OHLC-column rule. Any other code
                            // leaves the TEMA combo as it was.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "OHLC Above Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "X Above Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "OHLC Below Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "X Below Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "X CrossOver Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxTEMAConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    }
                                    break;
                            }
                            // For a table that reached this branch, STUDYTYPEX is the TEMA code
                            // itself, so the X combo is set from the dispatch value. STUDYTYPEY is
                            // read unguarded and must exist.
                            m_ComboBoxTEMAX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]), "");
                            m_ComboBoxTEMAY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxTEMAFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxTEMAInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            m_ComboBoxTEMAInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            // TEMA's text boxes use the m_txt prefix rather than m_TextBox, but
                            // they receive the same PERIODX, PERIODY and PERCENTAGEZ columns as
                            // the Alligator and Moving Average panels.
                            m_txtTEMAPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_txtTEMAPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY"].ToString();
                            m_txtTEMAPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // The bar count falls back to "1" when NOOFBARS is absent, the same
                            // default used by the other X/Y studies.
                            m_txtTEMANoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();

                            // The TEMA radio pair, m_RBTEMAOpenInBar and m_RBTEMARealTime, is
                            // touched only when QUERYINDICATOR exists. Otherwise its previous
                            // state carries over.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBTEMAOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBTEMARealTime.Checked = true;
                                }
                            }
                            break;
                        // DEMA follows TEMA line for line and reads the same columns. Only the
                        // list entry, tree key and m_...DEMA controls differ, so a change to
                        // column handling in one of these two branches has a direct counterpart in
                        // the other.
                        case (int)CQueryModuleConstants.STUDYTYPE.DEMA:
                            m_ListBoxStudyTypes.SelectedItem = "DEMA";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["DEMA"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Four generic codes map to DEMA texts. For example, an OHLC column
                            // with XABOVEYBYZPER shows "OHLC Above Y by Z%", and without that
                            // column the same code shows "X Above Y by Z%".
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "OHLC Above Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "X Above Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "OHLC Below Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "X Below Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "X CrossOver Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxDEMAConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    }
                                    break;
                            }
                            // X and Y study types for DEMA come from STUDYTYPEX and STUDYTYPEY;
                            // the X value is always the DEMA code that chose this branch.
                            m_ComboBoxDEMAX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]), "");
                            m_ComboBoxDEMAY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxDEMAFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxDEMAInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            m_ComboBoxDEMAInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            // DEMA periods and percentage are copied as text, so DBNull cells show
                            // as empty boxes.
                            m_txtDEMAPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_txtDEMAPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY"].ToString();
                            m_txtDEMAPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_txtDEMANoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The DEMA radio pair follows the same rule: it is set only when
                            // QUERYINDICATOR exists, and only the OPEN_IN_BAR value selects
                            // open-in-bar.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBDEMAOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBDEMARealTime.Checked = true;
                                }
                            }
                            break;
                        // Three moving-average codes open one panel. This panel maps six
                        // conditions, adding the within-0-Z% above and below forms that the
                        // Alligator, TEMA and DEMA branches do not map.
                        case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE:
                        case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE2:
                        case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE3:
                            // The list entry and the tree key both contain a space ("Moving
                            // Average"), and the tree node is found under the Indicators root.
                            m_ListBoxStudyTypes.SelectedItem = "Moving Average";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Moving Average"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Six codes map here. The two within-0-Z% codes sit between the by-Z%
                            // pairs, but each case ends in break, so their order has no effect on
                            // the result.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC Above Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X Above Y by Z%";
                                    }
                                    break;
                                // The within forms use the same OHLC-column test.
                                // XABOVEYWITHINZPER with no OHLC column, for example, selects "X
                                // Above Y within 0-Z %".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYWITHINZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC Above Y within 0-Z %";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X Above Y within 0-Z %";
                                    }
                                    break;
                                // The below-within case also tests for the OHLC column; with it,
                                // the text is "OHLC Below Y within 0-Z %".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYWITHINZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC Below Y within 0-Z %";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X Below Y  within 0-Z %";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC Below Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X Below Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X CrossOver Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxMovAvgConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    }
                                    break;
                            }
                            // The moving-average type combos for X and Y come from STUDYTYPEX and
                            // STUDYTYPEY. X is always one of the three moving-average codes that
                            // led here.
                            m_ComboBoxMovAvgX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]), "");
                            m_ComboBoxMovAvgY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            // The frequency combo for this panel is m_ComboBoxMovAvgDataFreq; the
                            // value comes from DATADURATION as in the other branches.
                            m_ComboBoxMovAvgDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxMovAvgInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            m_ComboBoxMovAvgInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            // PERIODX, PERIODY and PERCENTAGEZ are required columns for
                            // moving-average tables, copied as text into the three boxes.
                            m_TextBoxMovAvgPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_TextBoxMovAvgPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY"].ToString();
                            m_TextBoxMovAvgPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxMovAvgNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The two offset boxes default to "0" when their columns are absent,
                            // unlike NOOFBARS, which defaults to "1". These offset boxes use a
                            // cLorvaDex prefix rather than the m_ prefix of the other controls.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OFFSET1"))
                                cLorvaDexTextBoxOffset1Value1.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OFFSET1"].ToString();
                            else
                                cLorvaDexTextBoxOffset1Value1.Text = (0).ToString();
                            // OFFSET2 is tested on its own. A table with OFFSET1 but no OFFSET2
                            // shows the stored first offset and "0" for the second.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OFFSET2"))
                                cLorvaDexTextBoxOffsetValue2.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OFFSET2"].ToString();
                            else
                                cLorvaDexTextBoxOffsetValue2.Text = (0).ToString();

                            // HA holds the apply-on combo's index directly; without the column,
                            // index 0 is selected. Convert.ToInt16 throws OverflowException above
                            // 32767, and an index outside the combo's items makes the
                            // SelectedIndex setter throw ArgumentOutOfRangeException, ending the
                            // load in the catch block.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("HA"))
                                m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex = (Int16)Convert.ToInt16(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["HA"]);
                            else
                                m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex = 0;

                            // The Moving Average radio pair is set only when QUERYINDICATOR
                            // exists; any value other than OPEN_IN_BAR checks real-time.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBMovAvgOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBMovAvgRealTime.Checked = true;
                                }
                            }
                            break;
                        // Bollinger conditions all compare a price field with a band, so the
                        // mapping has no OHLC-column test. Eighteen codes cover crossover,
                        // crossunder, above, below and within-0-Z% against the lower, middle and
                        // upper bands.
                        case (int)CQueryModuleConstants.STUDYTYPE.BOLLINGER:
                            m_ListBoxStudyTypes.SelectedItem = "Bollinger";
                            // The Bollinger node is looked up under the Indicators root.
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Bollinger"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted CONDITIONTYPE leaves m_ComboBoxBollingerConditions on
                            // its previous item.
                            switch (nConditionChoice)
                            {
                                // The cross forms come first, a crossover and a crossunder for
                                // each band. For example, OHLCXCROSSUNDERBOLLINGERMIDDLEBANDBYZPER
                                // selects "OHLC CrossUnder Bollinger Middle Band by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERLOWERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERLOWERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERMIDDLEBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERMIDDLEBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERUPPERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Upper Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERUPPERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Upper Band by Z%";
                                    break;
                                // Position forms by Z% follow, one above and one below for each
                                // band.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Upper Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDBYZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Upper Band by Z%";
                                    break;
                                // The within-0-Z% codes close the list and select texts ending in
                                // "within 0-Z %" instead of "by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Lower Band within 0-Z %";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Lower Band within 0-Z %";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Middle Band within 0-Z %";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Middle Band within 0-Z %";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Above Bollinger Upper Band within 0-Z %";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDWITHINZPER:
                                    m_ComboBoxBollingerConditions.SelectedItem = "OHLC Below Bollinger Upper Band within 0-Z %";
                                    break;
                            }
                            // Bollinger uses one input field, FIELDTYPEX, converted with an empty
                            // second argument.
                            m_ComboBoxBolDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxBolInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            // Bollinger reads PERIODX for its single period box; no PERIODY is
                            // read in this branch.
                            m_TextBoxBolPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_TextBoxBolPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // STDDEVPERIOD is required and fills the standard-deviation box as
                            // text.
                            m_TextBoxBolStdDev.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STDDEVPERIOD"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxBolNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // When FIELDTYPEY is present, it chooses the OHLC input combo. Without
                            // it, the combo falls back to the CLOSE_INDEX field, so the control
                            // still receives a value.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("FIELDTYPEY"))
                            {
                                m_ComboBoxBolOHLCInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            }
                            else
                            {
                                m_ComboBoxBolOHLCInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition((int)CQueryModuleConstants.FIELDTYPE.CLOSE_INDEX, "");
                            }
                            // The Bollinger radio pair, m_RBBollOpenInBar and m_RBBollRealTime,
                            // follows the usual QUERYINDICATOR rule.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBBollOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBBollRealTime.Checked = true;
                                }
                            }
                            break;
                        // Donchian is laid out like Bollinger but has no within-0-Z% forms and no
                        // standard-deviation box.
                        case (int)CQueryModuleConstants.STUDYTYPE.DONCHIAN:
                            m_ListBoxStudyTypes.SelectedItem = "Donchian";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Donchian"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Twelve codes map here: crossover and crossunder against each band,
                            // then above and below each band.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANLOWERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossOver Donchian Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANLOWERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossUnder Donchian Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANMIDDLEBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossOver Donchian Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANMIDDLEBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossUnder Donchian Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANUPPERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossOver Donchian Upper Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANUPPERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC CrossUnder Donchian Upper Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANLOWERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Above Donchian Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANLOWERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Below Donchian Lower Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANMIDDLEBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Above Donchian Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANMIDDLEBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Below Donchian Middle Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANUPPERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Above Donchian Upper Band by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANUPPERBANDBYZPER:
                                    m_ComboBoxDonchianConditions.SelectedItem = "OHLC Below Donchian Upper Band by Z%";
                                    break;
                            }
                            // The Donchian frequency combo is filled from DATADURATION like every
                            // other branch.
                            m_ComboBoxDonchianDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The Donchian input lookups pass "DONCHIAN" as the second argument,
                            // where the other branches pass an empty string.
                            m_ComboBoxDonInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "DONCHIAN");
                            // PERIODX and PERCENTAGEZ are required and copied as text.
                            m_TextBoxDonPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            m_TextBoxDonPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxDonNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // When FIELDTYPEY is absent, the fallback passes CLOSE_INDEX with an
                            // empty second argument rather than "DONCHIAN", so the default is
                            // converted the same way as in the Bollinger branch.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("FIELDTYPEY"))
                            {
                                m_ComboBoxDonOHLCInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "DONCHIAN");
                            }
                            else
                            {
                                m_ComboBoxDonOHLCInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition((int)CQueryModuleConstants.FIELDTYPE.CLOSE_INDEX, "");
                            }
                            // The Donchian radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBDonChianOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBDonChianRealTime.Checked = true;
                                }
                            }
                            break;
                        // MACD and MACD Histogram share one study code and one set of MACD
                        // controls. Only the list entry and tree node differ, and both nodes sit
                        // under the Studies root.
                        case (int)CQueryModuleConstants.STUDYTYPE.MACD:
                            // The HISTOGRAM column only has to exist; its value is never read. A
                            // table with the column selects "MACD Histogram", and one without it
                            // selects "MACD".
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("HISTOGRAM"))
                            {
                                m_ListBoxStudyTypes.SelectedItem = "MACD Histogram";
                                m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["MACD Histogram"];
                            }
                            else
                            {
                                m_ListBoxStudyTypes.SelectedItem = "MACD";
                                m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["MACD"];
                            }
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Twenty codes map here, grouped by the source's own comments into
                            // crossing forms and position forms, ten each.
                            switch (nConditionChoice)
                            {
                                //CrossOver
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALABOVEZEROLINEBYZPER:
                                    // Crossing forms: for example, XCROSSOVERSIGNALBYZPER selects
                                    // "MACD CrossOver Signal by Z%", and the two histogram-zone
                                    // codes select "MACD Histogram Entering Above Zero line by Z%"
                                    // or its Below counterpart.
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD CrossOver Signal Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALABOVEZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD CrossUnder Signal Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBELOWZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "Signal CrossOver MACD Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBELOWZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "Signal CrossUnder MACD Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERABOVEZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Entering Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERBELOWZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Entering Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD CrossOver Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD CrossUnder Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERBOUGHTHISTOGRAMZONEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Histogram Entering Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERSOLDHISTOGRAMZONEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Histogram Entering Below Zero line by Z%";
                                    break;
                                //ABOVE
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALABOVEZEROLINEBYZPER:
                                    // The position forms follow the crossing ones.
                                    // XABOVEBYZPERINZEROLINE and XBELOWBYZPERINZEROLINE select the
                                    // plain zero-line texts, and the two ZONE codes select the
                                    // histogram texts.
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Above Signal Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALABOVEZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Below Signal Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBELOWZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "Signal Above MACD Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBELOWZEROLINEBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "Signal Below MACD Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Below Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Above Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBYZPER:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Below Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINOVERBOUGHTHISTOGRAMZONE:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Histogram Above Zero line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINOVERSOLDHISTOGRAMZONE:
                                    m_ComboBoxMACDConditions.SelectedItem = "MACD Histogram Below Zero line by Z%";
                                    break;
                            }
                            // MACD frequency comes from DATADURATION.
                            m_ComboBoxMACDDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // MACD reads FIELDTYPE, not FIELDTYPEX, for its single input; the
                            // column is required.
                            m_ComboBoxMACDFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            m_TextBoxMACDPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // LONGPERIOD, SHORTPERIOD and SIGNALPERIOD are required and copied as
                            // text, so a DBNull cell shows empty rather than throwing.
                            m_TextBoxMACDLongPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["LONGPERIOD"].ToString();
                            m_TextBoxMACDShortPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["SHORTPERIOD"].ToString();
                            m_TextBoxMACDSignal.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["SIGNALPERIOD"].ToString();
                            m_TextBoxMACDNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();

                            // HA follows the same rule as in the Moving Average branch: the stored
                            // number is the combo index, and without the column index 0 is
                            // selected.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("HA"))
                                m_ComboBoxMACDTrackerApplyOn.SelectedIndex = (Int16)Convert.ToInt16(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["HA"]);
                            else
                                m_ComboBoxMACDTrackerApplyOn.SelectedIndex = 0;
                            // The MACD radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBMACDOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBMACDRealTime.Checked = true;
                                }
                            }
                            break;
                        // Volume conditions are mixed. Several reuse the generic X/Y codes from
                        // the moving-average studies, and two of them branch on the stored MOVAVGX
                        // text instead of on whether a column exists.
                        case (int)CQueryModuleConstants.STUDYTYPE.VOLUMEINDICES:
                            m_ListBoxStudyTypes.SelectedItem = "Volume";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Volume"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Fifteen codes map to volume texts; any other code leaves
                            // m_ComboBoxVolumeConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    // MOVAVGX is compared as text with "5". A stored integer 5
                                    // gives "5" and selects "Volume X Above Volume Y"; any other
                                    // value selects "X Above Y by Z%".
                                    if (m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGX"].ToString() == "5")
                                    {
                                        m_ComboBoxVolumeConditions.SelectedItem = "Volume X Above Volume Y";
                                    }
                                    else
                                        m_ComboBoxVolumeConditions.SelectedItem = "X Above Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    // The below form uses the same "5" test on MOVAVGX. Any other
                                    // text, including the empty string from a DBNull cell, selects
                                    // "X Below Y by Z%".
                                    if (m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGX"].ToString() == "5")
                                        m_ComboBoxVolumeConditions.SelectedItem = "Volume X Below Volume Y";
                                    else
                                        m_ComboBoxVolumeConditions.SelectedItem = "X Below Y by Z%";
                                    break;
                                // The remaining volume codes select their texts directly, with no
                                // column or value test.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "X CrossOver Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Current X Minute Volume > Previous X Minute Volume by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume Rising For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume Falling For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume CrossOver Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume CrossUnder Y by Z%";
                                    break;
                                // CURRENTVOLABOVETARGETVOL is the only volume code whose text
                                // mentions no Z%. The percentage box below is still loaded for it,
                                // as for every volume condition.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETARGETVOL:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Current X Minute Volume > Target";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETOTALVOLANDCURRENTVOLBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Current X Minute Volume > (Total - Current X Minute Volume) by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLUMEINPERIODBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume Crossing Lowest Volume in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLUMEINPERIODBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume Crossing Highest Volume in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLCROSSUNDERBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume CrossUnder Lowest Volume in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLCROSSOVERBYZPER:
                                    m_ComboBoxVolumeConditions.SelectedItem = "Volume CrossOver Highest Volume in Last N Bars by Z%";
                                    break;



                            }
                            // The X period and the Z percentage each try a volume-specific column
                            // first and then a shared VOLOI column. For example, a table with
                            // VOLOIPERIODX but no VOLPERIODX shows the VOLOI value. If neither
                            // column exists, the row indexer throws and the load stops.
                            m_TextBoxVolumePeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("VOLPERIODX") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLPERIODX"].ToString() : m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLOIPERIODX"].ToString();
                            m_TextBoxVolumePercentZ.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERCENTAGEZ") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString() : m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLOIPERCENTZ"].ToString();
                            // MOVAVGX and MOVAVGY are read without checks and converted with
                            // Convert.ToInt32, so a DBNull cell in either throws
                            // InvalidCastException.
                            m_ComboBoxVolumeMovAvgX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGX"]), "");
                            m_ComboBoxVolumeMovAvgY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGY"]), "");
                            // Volume frequency comes from DATADURATION.
                            m_ComboBoxVolumeDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // VOLPERIODY has no fallback column, unlike VOLPERIODX, so it must be
                            // present in every volume table that gets this far.
                            m_TextBoxVolumePeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLPERIODY"].ToString();
                            // The Volume radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBVolumeOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBVolumeRealTime.Checked = true;
                                }
                            }
                            break;
                        // Open Interest reuses several volume condition codes, such as
                        // CURRENTVOLABOVEPREVVOLBPER and XRISINGBYZPER, but maps them to OI
                        // wording in m_ComboBoxOIConditions.
                        case (int)CQueryModuleConstants.STUDYTYPE.OPENINTERESTINDICES:
                            m_ListBoxStudyTypes.SelectedItem = "Open Interest";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Open Interest"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Nine codes map here, with no column tests.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "X CrossOver Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER:
                                    m_ComboBoxOIConditions.SelectedItem = "Current X Minute OI > Previous X Minute OI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "OI Rising For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "OI Falling For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "OI CrossOver Y by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER:
                                    m_ComboBoxOIConditions.SelectedItem = "OI CrossUnder Y by Z%";
                                    break;
                                // The previous-day pair, CURRENTVOLABOVEPREVDAYSVOLBPER and
                                // CURRENTVOLBELOWPREVDAYSVOLBPER, is mapped only in this OI
                                // branch.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVDAYSVOLBPER:
                                    m_ComboBoxOIConditions.SelectedItem = "Current X Minute OI Above Previous Day X Minute OI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLBELOWPREVDAYSVOLBPER:
                                    m_ComboBoxOIConditions.SelectedItem = "Current X Minute OI Below Previous Day X Minute OI by Z%";
                                    break;
                            }
                            // OIPERIODX falls back to VOLOIPERIODX, and PERCENTAGEZ falls back to
                            // VOLOIPERCENTZ. These are the same shared columns the volume branch
                            // uses.
                            m_TextBoxOIPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OIPERIODX") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OIPERIODX"].ToString() : m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLOIPERIODX"].ToString();
                            m_TextBoxOIPercentZ.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERCENTAGEZ") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString() : m_DataSetConditionNames.Tables[sStudyType].Rows[0]["VOLOIPERCENTZ"].ToString();
                            // MOVAVGX and MOVAVGY are required here too, converted with
                            // Convert.ToInt32.
                            m_ComboBoxOIMovAvgX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGX"]), "");
                            m_ComboBoxOIMovAvgY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MOVAVGY"]), "");
                            m_ComboBoxOIDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // OIPERIODY has no fallback and is read unguarded.
                            m_TextBoxOIPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OIPERIODY"].ToString();
                            // The OI radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBOIOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBOIRealTime.Checked = true;
                                }
                            }
                            break;
                        // Parabolic SAR maps eight price-against-SAR codes. Every form compares a
                        // price field, so there is no OHLC-column test.
                        case (int)CQueryModuleConstants.STUDYTYPE.PSAR:
                            m_ListBoxStudyTypes.SelectedItem = "Parabolic SAR";
                            // The Parabolic SAR node sits under the Indicators root.
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Parabolic SAR"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Previous-SAR and current-SAR forms have separate codes.
                            switch (nConditionChoice)
                            {
                                // For example, OHLCXABOVEPREVSARBYZPER, further down, selects
                                // "OHLC Above Previous SAR by Z%", while OHLCXABOVESARBYZPER
                                // selects "OHLC Above SAR by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERPREVSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC CrossOver Previous SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERPREVSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC CrossUnder Previous SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC CrossOver SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC CrossUnder SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEPREVSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC Above Previous SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWPREVSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC Below Previous SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC Above SAR by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSARBYZPER:
                                    m_ComboBoxParaSARConditions.SelectedItem = "OHLC Below SAR by Z%";
                                    break;

                            }
                            // SAR frequency comes from DATADURATION.
                            m_ComboBoxParaSARDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The SAR input field comes from the required FIELDTYPE column.
                            m_ComboBoxParaSARFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            m_TextBoxParaSARPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // MINACC, MAXACC and ACCSTEP are copied as plain text. None has a
                            // default, so all three columns must exist.
                            m_TextBoxParaSARMinAcc.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MINACC"].ToString();
                            m_TextBoxParaSARMaxAcc.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MAXACC"].ToString();
                            m_TextBoxParaSARAccStep.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ACCSTEP"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxParaSARNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The SAR radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBParaSAROpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBParaSARRealTime.Checked = true;
                                }
                            }
                            break;
                        // Super Trend maps four codes: crossover, crossunder, above and below.
                        case (int)CQueryModuleConstants.STUDYTYPE.SUPERTREND:
                            m_ListBoxStudyTypes.SelectedItem = "Super Trend";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Super Trend"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxSuperTrendConditions on its
                            // previous item.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSUPERTRENDBYZPER:
                                    m_ComboBoxSuperTrendConditions.SelectedItem = "OHLC CrossOver Super Trend by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSUPERTRENDBYZPER:
                                    m_ComboBoxSuperTrendConditions.SelectedItem = "OHLC CrossUnder Super Trend by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESUPERTRENDBYZPER:
                                    m_ComboBoxSuperTrendConditions.SelectedItem = "OHLC Above Super Trend by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSUPERTRENDBYZPER:
                                    m_ComboBoxSuperTrendConditions.SelectedItem = "OHLC Below Super Trend by Z%";
                                    break;
                            }
                            // Super Trend frequency and field come from DATADURATION and
                            // FIELDTYPE.
                            m_ComboBoxSuperTrendDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxSuperTrendFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            // PERIOD and MULTIPLIER are both required and copied as text.
                            m_TextBoxSuperTrendPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxSuperTrendMultiplier.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["MULTIPLIER"].ToString();
                            m_TextBoxSuperTrendPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxSuperTrendNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The Super Trend radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBSuperTrendOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBSuperTrendRealTime.Checked = true;
                                }
                            }
                            break;
                        // CMO selects a node under the Studies root, not Indicators.
                        case (int)CQueryModuleConstants.STUDYTYPE.CMO:
                            m_ListBoxStudyTypes.SelectedItem = "Chande Momentum Oscillator  [CMO]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Chande Momentum Oscillator  [CMO]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Eighteen CMO codes map here. The last two reuse the generic
                            // XABOVEBYZPERINZEROLINE and XBELOWBYZPERINZEROLINE codes, which the
                            // MACD, ROC, CCI and Williams branches map to their own texts.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Entering OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Entering OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Exiting OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Exiting OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossOver Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossOver Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossUnder Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO CrossUnder Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Above Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Above Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Below Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Below Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                                    m_ComboBoxCMOConditions.SelectedItem = "CMO Below Value";
                                    break;
                            }
                            // The CMO moving-average type is taken from STUDYTYPEY. STUDYTYPEX
                            // here is the CMO code that chose this branch, so it is not read
                            // again.
                            m_ComboBoxCMOMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxCMODataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxCMOFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            // The CMO period is read from the RSIPERIOD column, which the RSI
                            // branch also uses, while PERIOD holds the moving-average period.
                            m_TextBoxCMOPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["RSIPERIOD"].ToString();
                            m_TextBoxCMOMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // One OVERBOUGHTSOLD value fills the overbought, oversold and value
                            // boxes alike. For example, a stored 70 shows 70 in all three, because
                            // the table keeps a single threshold per condition.
                            m_TextBoxCMOOBZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxCMOOSZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxCMOValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            // PERCENTAGEZ is required and shown as text.
                            m_TextBoxCMOPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxCMONoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The CMO radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBCMOOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBCMORealTime.Checked = true;
                                }
                            }
                            break;
                        // RSI has the largest oscillator mapping here, twenty-four codes. It adds
                        // rising, falling and highest-high or lowest-low forms to the set CMO
                        // uses.
                        case (int)CQueryModuleConstants.STUDYTYPE.RSI:
                            m_ListBoxStudyTypes.SelectedItem = "Relative Strength Index [RSI]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Relative Strength Index [RSI]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxRSIConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Entering OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Entering OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Exiting OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Exiting OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossOver Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossOver Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossUnder Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossUnder Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Above Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Above Moving Average in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Below Moving Average in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERSOLDZONEBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Below Moving Average in OverSold Zone by Z%";
                                    break;
                                // RSI uses its own RSIXABOVEBYZPERINZEROLINE and
                                // RSIXBELOWBYZPERINZEROLINE codes for the value forms, while CMO,
                                // CCI, ROC and Williams use the generic XABOVEBYZPERINZEROLINE
                                // pair.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEBYZPERINZEROLINE:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWBYZPERINZEROLINE:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Below Value";
                                    break;
                                // The rising, falling and highest-high or lowest-low forms appear
                                // only for RSI among the oscillator branches.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXRISINGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Rising For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXFALINGBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Falling For Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTHIGHERHIGHINPREVPERIODBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Crossing Highest High in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTLOWERLOWINPREVPERIODBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI Crossing Lowest Low in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERHIGHERHIGHINPREVPERIODBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossOver Highest High in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERLOWERLOWINPREVPERIODBYZPER:
                                    m_ComboBoxRSIConditions.SelectedItem = "RSI CrossUnder Lowest Low in Last N Bars by Z%";
                                    break;
                            }
                            // RSI has the same column layout as CMO: STUDYTYPEY for the
                            // moving-average type, RSIPERIOD and PERIOD for the two periods, and
                            // one OVERBOUGHTSOLD value copied into three boxes.
                            m_ComboBoxRSIMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxRSIDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxRSIFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            m_TextBoxRSIPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["RSIPERIOD"].ToString();
                            m_TextBoxRSIMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxRSIOverBoughtZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxRSIOverSoldZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxRSIValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxRSIPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxRSINoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The RSI radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBRSIOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBRSIRealTime.Checked = true;
                                }
                            }
                            break;
                        // Aroon maps six codes: crossing the moving average, and entering or
                        // exiting the strong and weak zones.
                        case (int)CQueryModuleConstants.STUDYTYPE.AROONOSCILLATOR:
                            m_ListBoxStudyTypes.SelectedItem = "Aroon Oscillator";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Aroon Oscillator"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxAROONConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon CrossOver Moving Average by Z% ";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGSTRONGBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon Entering Strong Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGWEAKBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon Entering Weak Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGSTRONGBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon Exiting Strong Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGWEAKBYZPER:
                                    m_ComboBoxAROONConditions.SelectedItem = "Aroon Exiting Weak Zone by Z%";
                                    break;
                            }
                            // The Aroon moving-average type comes from STUDYTYPEY, and no field
                            // type is read for Aroon.
                            m_ComboBoxAROONMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxAROONDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // AROONPERIOD sets the Aroon period, PERIOD the moving-average period,
                            // and OVERBOUGHTSOLD the strong-zone threshold. All three are required
                            // columns.
                            m_TextBoxAROONPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["AROONPERIOD"].ToString();
                            m_TextBoxAROONMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxAROONStrongZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            // Aroon's Z% and bar-count boxes are named ZPer and NBars, but they
                            // take PERCENTAGEZ and NOOFBARS like the other branches.
                            m_TextBoxAROONZPer.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxAROONNBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The Aroon radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBAROONOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBAROONRealTime.Checked = true;
                                }
                            }
                            break;
                        // ATR maps four codes, all relative to the moving average.
                        case (int)CQueryModuleConstants.STUDYTYPE.ATR:
                            m_ListBoxStudyTypes.SelectedItem = "Average True Range [ATR]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Average True Range [ATR]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // These generic moving-average codes are distinct from the CMO-, RSI-
                            // and CCI-prefixed ones.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxATRConditions.SelectedItem = "ATR CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxATRConditions.SelectedItem = "ATR CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBYZPER:
                                    m_ComboBoxATRConditions.SelectedItem = "ATR Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBYZPER:
                                    m_ComboBoxATRConditions.SelectedItem = "ATR Below Moving Average by Z%";
                                    break;
                            }
                            // The ATR moving-average type comes from STUDYTYPEY, and its field
                            // comes from FIELDTYPE.
                            m_ComboBoxATRMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxATRDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxATRFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            // ATRPERIOD and PERIOD are required and shown as text.
                            m_TextBoxATRPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ATRPERIOD"].ToString();
                            m_TextBoxATRMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxATRPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxATRNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // ATRBARCONDITION is used directly as the bar-condition combo's index.
                            // No Contains check guards it, and a value beyond the combo's items
                            // makes SelectedIndex throw, which the catch block logs.
                            m_ComboBoxATRBarCond.SelectedIndex = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ATRBARCONDITION"]);
                            // The ATR radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBATROpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBATRRealTime.Checked = true;
                                }
                            }
                            break;
                        // ROC maps eighteen codes. They cover moving-average crossings split by
                        // zero line, zero-line crossings, value crossings, and above or below
                        // forms.
                        case (int)CQueryModuleConstants.STUDYTYPE.ROC:
                            m_ListBoxStudyTypes.SelectedItem = "Rate Of Change [ROC]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Rate Of Change [ROC]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxROCConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSOVERMOVAVGABOVEZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSUNDERMOVAVGBELOWZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERABOVEZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossOver Moving Average Above Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERBELOWZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossOver Moving Average Below Zero-Line by Z%";
                                    break;

                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWABOVEZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossUnder Moving Average Above Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWBELOWZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossUnder Moving Average Below Zero-Line by Z%";
                                    break;
                                // XCROSSOVERZEROLINE and XCROSSUNDERZEROLINE select zero-line
                                // texts with no Z%. The two Y codes after them select the
                                // value-crossing texts.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERZEROLINE:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossOver Zero-Line";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERZEROLINE:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossUnder Zero-Line";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSOVERZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossOver Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSUNDERZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC CrossUnder Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXABOVEMOVAVGBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXBELOWMOVAVGBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGABOVEZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Above Moving Average Above Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBELOWZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Above Moving Average Below Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGABOVEZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Below Moving Average Above Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBELOWZEROLINEBYZPER:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Below Moving Average Below Zero-Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                                    m_ComboBoxROCConditions.SelectedItem = "ROC Below Value";
                                    break;
                            }
                            // The ROC moving-average type comes from STUDYTYPEY.
                            m_ComboBoxROCMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxROCDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // ROC's field, period and value come from the ROC-specific columns
                            // ROCFIELDTYPE, ROCPERIOD and ROCVALUE, not from the generic FIELDTYPE
                            // and PERIOD pair. PERIOD still supplies the moving-average period.
                            m_ComboBoxROCFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ROCFIELDTYPE"]), "");
                            m_TextBoxROCPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ROCPERIOD"].ToString();
                            m_TextBoxROCMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // ROCVALUE fills the value box used by the value-crossing and
                            // above/below-value conditions.
                            m_TextBoxROCValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ROCVALUE"].ToString();
                            m_TextBoxROCPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxROCNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The ROC radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBROCOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBROCRealTime.Checked = true;
                                }
                            }
                            break;
                        // CCI maps ten codes: moving-average crossing and position, zone entry and
                        // exit, and the generic above/below-value pair.
                        case (int)CQueryModuleConstants.STUDYTYPE.CCI:
                            m_ListBoxStudyTypes.SelectedItem = "Commodity Channel Index [CCI]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Commodity Channel Index [CCI]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxCCIConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Entering OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Entering OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Exiting OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Exiting OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXABOVEMOVAVGBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXBELOWMOVAVGBYZPER:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                                    m_ComboBoxCCIConditions.SelectedItem = "CCI Below Value";
                                    break;
                            }
                            // The CCI moving-average type comes from STUDYTYPEY, and no field type
                            // is read for CCI.
                            m_ComboBoxCCIMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxCCIDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // CCIPERIOD holds the CCI period, and PERIOD holds the moving-average
                            // period.
                            m_TextBoxCCIPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CCIPERIOD"].ToString();
                            m_TextBoxCCIMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // As in CMO and RSI, one OVERBOUGHTSOLD value fills the overbought,
                            // oversold and value boxes.
                            m_TextBoxCCIOverBoughtZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxCCIOverSoldZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxCCIValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxCCIPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxCCINoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The CCI radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBCCIOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBCCIRealTime.Checked = true;
                                }
                            }
                            break;
                        // TRIX maps eight codes against its signal line or a fixed value.
                        case (int)CQueryModuleConstants.STUDYTYPE.TRIX:
                            m_ListBoxStudyTypes.SelectedItem = "TRIX";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["TRIX"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxTRIXConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERSIGNALBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX CrossOver Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERSIGNALBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX CrossUnder Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERVALUEBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX CrossOver Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERVALUEBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX CrossUnder Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXABOVESIGNALBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX Above Signal by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXBELOWSIGNALBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX Below Signal by Z%";
                                    break;
                                // The TRIX value forms use XABOVEVALUEBYZPER and
                                // XBELOWVALUEBYZPER, a different code pair from the zero-line one
                                // the CMO, CCI, ROC and Williams branches use.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEVALUEBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWVALUEBYZPER:
                                    m_ComboBoxTRIXConditions.SelectedItem = "TRIX Below Value";
                                    break;
                            }
                            // The TRIX signal moving-average type comes from STUDYTYPEY.
                            m_ComboBoxTRIXMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxTRIXDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // TRIX reads its own TRIXFIELDTYPE and TRIXPERIOD columns, plus PERIOD
                            // for the moving average.
                            m_ComboBoxTRIXFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["TRIXFIELDTYPE"]), "");
                            m_TextBoxTRIXPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["TRIXPERIOD"].ToString();
                            m_TextBoxTRIXMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // TRIXVALUE fills the value box used by the value conditions.
                            m_TextBoxTRIXValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["TRIXVALUE"].ToString();
                            m_TextBoxTRIXPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxTRIXNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The TRIX radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBTRIXOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBTRIXRealTime.Checked = true;
                                }
                            }
                            break;
                        // Stochastic maps ten codes against StochD and the overbought and oversold
                        // zones.
                        case (int)CQueryModuleConstants.STUDYTYPE.STOCHASTIC:
                            m_ListBoxStudyTypes.SelectedItem = "Stochastic";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Stochastic"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxStochasticConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossOver StochD by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossUnder StochD by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic Entering OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic Entering OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic Exiting OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic Exiting OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossOver StochD in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERSOLDZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossOver StochD in OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossUnder StochD in OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERSOLDZONEBYZPER:
                                    m_ComboBoxStochasticConditions.SelectedItem = "Stochastic CrossUnder StochD in OverSold Zone by Z%";
                                    break;
                            }
                            // The Stochastic moving-average type comes from STUDYTYPEY.
                            m_ComboBoxStochasticMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxStochasticDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // Stochastic needs STOCHASTICPERIOD, SMOOTHPERIOD and PERIOD. Unlike
                            // most branches, it reads no NOOFBARS column.
                            m_TextBoxStochasticPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STOCHASTICPERIOD"].ToString();
                            m_TextBoxStochasticSmoothPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["SMOOTHPERIOD"].ToString();
                            m_TextBoxStochasticMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // The same OVERBOUGHTSOLD value fills both zone boxes. Stochastic has
                            // no separate value box.
                            m_TextBoxStochasticOverBoughtZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxStochasticOverSoldZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxStochasticPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // The Stochastic radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBStochasticOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBStochasticRealTime.Checked = true;
                                }
                            }
                            break;
                        // Keltner Channel maps eight crossing and position codes against the upper
                        // and lower bands. Its node sits under Indicators.
                        case (int)CQueryModuleConstants.STUDYTYPE.KELTNERCHANNEL:
                            m_ListBoxStudyTypes.SelectedItem = "Keltner Channel";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Keltner Channel"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxKeltnerConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERUPBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close CrossOver Keltner Channel UpperBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERUPBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close CrossUnder Keltner Channel UpperBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERLOWBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close CrossOver Keltner Channel LowerBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERLOWBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close CrossUnder Keltner Channel LowerBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERUPBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close Above Keltner Channel UpperBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERUPBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close Below Keltner Channel UpperBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERLOWBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close Above Keltner Channel LowerBand by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERLOWBANDBYZPER:
                                    m_ComboBoxKeltnerConditions.SelectedItem = "Close Below Keltner Channel LowerBand by Z%";
                                    break;
                            }
                            // Keltner reads no field-type column, only the frequency, period,
                            // factor, percentage and optional bar count.
                            m_ComboBoxKeltnerDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_TextBoxKeltnerPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // FACTOR is required and shown as text.
                            m_TextBoxKeltnerFactor.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FACTOR"].ToString();
                            m_TextBoxKeltnerPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxKeltnerNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The Keltner radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBKeltnerOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBKeltnerRealTime.Checked = true;
                                }
                            }
                            break;
                        // Price conditions give XRISINGBYZPER and XFALINGBYZPER two meanings each,
                        // told apart by whether a PERIODY column exists.
                        case (int)CQueryModuleConstants.STUDYTYPE.PRICEQUERY:
                            m_ListBoxStudyTypes.SelectedItem = "Price";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Price"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // Twenty-four codes map here; an unlisted code leaves
                            // m_ComboBoxPriceQueryConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                                    // With no PERIODY column, the code selects the
                                    // rising-for-N-bars form. A table that has PERIODY, even with
                                    // an empty cell, selects "OHLC X Above OHLC Y" instead.
                                    if (!m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODY"))
                                        m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Rising For Last N Bars by Z%";
                                    else
                                        m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC X Above OHLC Y";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                                    // Falling uses the same PERIODY test. With that column
                                    // present, the text becomes "OHLC X Below OHLC Y".
                                    if (!m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODY"))
                                        m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Falling For Last N Bars by Z%";
                                    else
                                        m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC X Below OHLC Y";
                                    break;
                                // The "by Y Value in Rs." forms have their own XRISINGBYVALUE and
                                // XFALINGBYVALUE codes and need no column test.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYVALUE:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Rising For Last N Bars by Y Value in Rs.";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYVALUE:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Falling For Last N Bars by Y Value in Rs.";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTHIGHERHIGHINPREVPERIODBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Crossing Highest High in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTLOWERLOWINPREVPERIODBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Crossing Lowest Low in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERHIGHERHIGHINPREVPERIODBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossOver Highest High in Last N Bars by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERLOWERLOWINPREVPERIODBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossUnder Lowest Low in Last N Bars by Z%";
                                    break;
                                // The previous-day crossing and position forms each have their own
                                // code for high, close and low.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossOver Previous Day High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossUnder Previous Day High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYCLOSEBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossOver Previous Day Close";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYCLOSEBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossUnder Previous Day Close";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYLOWBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossOver Previous Day Low";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYLOWBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC CrossUnder Previous Day Low";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYHIGHBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Above Previous Day High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYHIGHBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Below Previous Day High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYCLOSEBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Above Previous Day Close";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYCLOSEBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Below Previous Day Close";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYLOWBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Above Previous Day Low";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYLOWBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Below Previous Day Low";
                                    break;
                                // The two reversal codes select texts naming N1/Z1 and N2/Z2. N2
                                // is loaded from the N2BAR column further down.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER_YFALLINGBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XFALLINGBYZPER_YRISINGBYZPER:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%";
                                    break;
                                // XOYVALUE and XOLVALUE select "Open = High" and "Open = Low", and
                                // DAYHIGH and DAYLOW select the day high and day low texts.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XOYVALUE:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "Open = High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XOLVALUE:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "Open = Low";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DAYHIGH:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "Day High";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DAYLOW:
                                    m_ComboBoxPriceQueryConditions.SelectedItem = "Day Low";
                                    break;
                            }
                            // Price frequency comes from DATADURATION.
                            m_ComboBoxPriceQueryDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // FIELDTYPE is required and sets the first price input.
                            m_ComboBoxPriceQueryFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            // FIELDTYPEX is optional and sets the second price input only when
                            // present. Without it, m_ComboboxPriceInput2 keeps its previous
                            // selection.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("FIELDTYPEX"))
                                m_ComboboxPriceInput2.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            // PERIOD is required and fills the first period box.
                            m_TextBoxPriceQueryPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // XOFPERIOD1 is optional. When the column is absent, m_Period2Textbox
                            // keeps its previous text instead of being cleared.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("XOFPERIOD1"))
                                m_Period2Textbox.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["XOFPERIOD1"].ToString();
                            m_TextBoxPriceQueryPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // N2BAR is read without a check, so every price table must carry this
                            // column whatever its condition.
                            m_TextBoxN2Value.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["N2BAR"].ToString();
                            // HA follows the same rule as the Moving Average and MACD branches:
                            // the stored number is the combo index, and index 0 is used when the
                            // column is absent.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("HA"))
                                m_ComboBoxPriceTrackerApplyOn.SelectedIndex = (Int16)Convert.ToInt16(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["HA"]);
                            else
                                m_ComboBoxPriceTrackerApplyOn.SelectedIndex = 0;
                            // The Price radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBPriceQueryOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBPriceQueryRealTime.Checked = true;
                                }
                            }
                            break;
                        // ADX and DMI share one study code. Unlike every other branch, the list
                        // entry and tree node are chosen inside the condition switch: DMI for the
                        // DI codes and ADX for the ADX value codes.
                        case (int)CQueryModuleConstants.STUDYTYPE.ADX:
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code selects neither the list entry nor the tree node,
                            // yet the fields after the switch are still filled.
                            switch (nConditionChoice)
                            {
                                // Each DI case sets all three controls itself: list entry, tree
                                // node and condition text. For example,
                                // DIPLUSXCROSSOVERDIMINUSBYZPER selects the DMI entry and "(+)DI
                                // CrossOver (-)DI by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERDIMINUSBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];    
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI CrossOver (-)DI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERDIMINUSBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI CrossUnder (-)DI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI CrossOver ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI CrossUnder ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSOVERADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI CrossOver ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSUNDERADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI CrossUnder ADX by Z%";
                                    break;
                                // The ADX value codes switch the list and tree to the Average
                                // Directional Index entry instead. The condition combo is the same
                                // m_ComboBoxADXConditions for both groups.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSOVERVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Average Directional Index [ADX]"];
                                    m_ComboBoxADXConditions.SelectedItem = "ADX CrossOver Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSUNDERVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Average Directional Index [ADX]"];
                                    m_ComboBoxADXConditions.SelectedItem = "ADX CrossUnder Value by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEDIMINUSBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Above (-)DI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWDIMINUSBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"]; 
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Below (-)DI by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Above ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Below ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI Above ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWADXBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI Below ADX by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXABOVEVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Average Directional Index [ADX]"];
                                    m_ComboBoxADXConditions.SelectedItem = "ADX Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXBELOWVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Average Directional Index [ADX]"];
                                    m_ComboBoxADXConditions.SelectedItem = "ADX Below Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(+)DI Below Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWVALUEBYZPER:
                                    m_ListBoxStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Directional Moving Index [DMI]"];
                                    m_ComboBoxADXConditions.SelectedItem = "(-)DI Below Value";
                                    break;
                            }
                            // ADX reads STUDYTYPEY, ADXPERIOD, ADXVALUE and PERIOD unguarded for
                            // both the ADX and DMI forms, so a DMI table still needs the ADXVALUE
                            // column.
                            m_ComboBoxADXMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxADXDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_TextBoxADXPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ADXPERIOD"].ToString();
                            m_TextBoxADXValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["ADXVALUE"].ToString();
                            m_TextBoxADXMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxADXPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxADXNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The ADX radio pair serves both the ADX and DMI entries.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBADXOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBADXRealTime.Checked = true;
                                }
                            }
                            break;
                        // Williams maps ten codes, laid out like CCI.
                        case (int)CQueryModuleConstants.STUDYTYPE.WILLIAMSPERRATE:
                            m_ListBoxStudyTypes.SelectedItem = "Williams Per Rate";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Williams Per Rate"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxWilliamsConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Entering OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERBOUGHTZONEBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Exiting OverBought Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Entering OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERSOLDZONEBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Exiting OverSold Zone by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXABOVEMOVAVGBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXBELOWMOVAVGBYZPER:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Above Value";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                                    m_ComboBoxWilliamsConditions.SelectedItem = "Williams Below Value";
                                    break;
                            }
                            // The Williams moving-average type comes from STUDYTYPEY, and no field
                            // type is read.
                            m_ComboBoxWilliamsMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxWilliamsDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // WILLIAMSPERIOD holds the indicator period, and PERIOD holds the
                            // moving-average period.
                            m_TextBoxWilliamsPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["WILLIAMSPERIOD"].ToString();
                            m_TextBoxWilliamsMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // One OVERBOUGHTSOLD value again fills the overbought, oversold and
                            // value boxes.
                            m_TextBoxWilliamsOverBoughtZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxWilliamsOverSoldZone.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxWilliamsValue.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["OVERBOUGHTSOLD"].ToString();
                            m_TextBoxWilliamsPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            m_TextBoxWilliamsNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The Williams radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBWilliamsOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBWilliamsRealTime.Checked = true;
                                }
                            }
                            break;
                        // Pivot Point maps thirty-six codes, one combo text each, under the
                        // Indicators root.
                        case (int)CQueryModuleConstants.STUDYTYPE.PIVOTPOINT:
                            m_ListBoxStudyTypes.SelectedItem = "Pivot Point";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Pivot Point"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxPivotPointConditions unchanged.
                            switch (nConditionChoice)
                            {
                                // The first eighteen codes select the crossover and crossunder
                                // texts for the pivot point and the R1 to R4 and S1 to S4 levels.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTBYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver Pivot Point by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTBYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder Pivot Point by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR1BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver R1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR1BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder R1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR2BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver R2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR2BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder R2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR3BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver R3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR3BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder R3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR4BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver R4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR4BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder R4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS1BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver S1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS1BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder S1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS2BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver S2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS2BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder S2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS3BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver S3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS3BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder S3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS4BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossOver S4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS4BYZPER:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC CrossUnder S4 by Z%";
                                    break;
                                // The last eighteen codes select the Above and Below texts, one
                                // per code, in the order written here.
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR1:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above Pivot Point by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below Pivot Point by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR3:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above R1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below R1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS1:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above R2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS2:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below R2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS3:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above R3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below R3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR1:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above R4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below R4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR3:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above S1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below S1 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS1:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above S2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS2:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below S2 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS3:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above S3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below S3 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2R3R4S2S3S4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Above S4 by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2R3R4S2S3S4:
                                    m_ComboBoxPivotPointConditions.SelectedItem = "OHLC Below S4 by Z%";
                                    break;
                            }
                            // Pivot frequency comes from DATADURATION.
                            m_ComboBoxPivotPointDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The pivot input field comes from its own PIVOTPOINTFIELDTYPE column.
                            m_ComboBoxPivotPointFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PIVOTPOINTFIELDTYPE"]), "");
                            // This is the only branch that uses GetFormulaTypeFromCondition,
                            // turning FORMULATYPE into the formula combo's item.
                            m_ComboBoxPivotPointFormulaType.SelectedItem = CQueryModuleFunctions.GetFormulaTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FORMULATYPE"]), "");
                            // Pivot Point reads only a percentage, with no period or bar-count
                            // column.
                            m_TextBoxPivotPointPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // The Pivot Point radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBPivotPointOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBPivotPointRealTime.Checked = true;
                                }
                            }
                            break;
                        // Swing maps four codes: crossing the swing line and the swing moving up
                        // or down.
                        case (int)CQueryModuleConstants.STUDYTYPE.SWING:
                            m_ListBoxStudyTypes.SelectedItem = "Swing";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Swing"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxSwingConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSWINGBYZPER:
                                    m_ComboBoxSwingConditions.SelectedItem = "OHLC CrossOver Swing by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSWINGBYZPER:
                                    m_ComboBoxSwingConditions.SelectedItem = "OHLC CrossUnder Swing by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGUPBYZPER:
                                    m_ComboBoxSwingConditions.SelectedItem = "Swing Moving Upward by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGDOWNBYZPER:
                                    m_ComboBoxSwingConditions.SelectedItem = "Swing Moving Downward by Z%";
                                    break;
                            }
                            // Swing frequency comes from DATADURATION.
                            m_ComboBoxSwingDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // Swing reads its input field from SWINGFIELDTYPE.
                            m_ComboBoxSwingFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["SWINGFIELDTYPE"]), "");
                            // SWINGPERCENT and PERCENTAGEZ are both required and shown as text.
                            m_TextBoxSwingPercent.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["SWINGPERCENT"].ToString();
                            m_TextBoxSwingPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // The Swing radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBSwingOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBSwingRealTime.Checked = true;
                                }
                            }
                            break;
                        // Power Trade maps eight codes against the Power Trade Up and Down lines.
                        case (int)CQueryModuleConstants.STUDYTYPE.POWERTRADEINDICATORS:
                            m_ListBoxStudyTypes.SelectedItem = "Power Trade";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Power Trade"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxPowerTradeCondition unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEUP:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade CrossOver Power Trade Up";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEUP:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade CrossUnder Power Trade Up";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEDOWN:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade CrossOver Power Trade Down";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEDOWN:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade CrossUnder Power Trade Down";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEUP:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade Above Power Trade Up";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEUP:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade Below Power Trade Up";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEDOWN:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade Above Power Trade Down";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEDOWN:
                                    m_ComboBoxPowerTradeCondition.SelectedItem = "Power Trade Below Power Trade Down";
                                    break;
                            }
                            // The Power Trade controls put the study name last, as in
                            // m_ComboBoxDataFreqPowerTrade, unlike the study-first names in the
                            // other panels.
                            m_ComboBoxDataFreqPowerTrade.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_TextBoxZPercentPowerTrade.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // NOOFBARS is read here without a Contains check, unlike in most
                            // branches, so a Power Trade table without it throws ArgumentException
                            // and ends the load.
                            m_TextBoxNBarPowerTrade.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString();

                            // The radio pair here is m_RadioButtonOpenInBarPowerTrade and
                            // m_RadioButtonRealTimePowerTrade.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RadioButtonOpenInBarPowerTrade.Checked = true;
                                }
                                else
                                {
                                    m_RadioButtonRealTimePowerTrade.Checked = true;
                                }
                            }
                            break;
                        // PVT selects a node under the Ticker root, the third tree group after
                        // Indicators and Studies.
                        case (int)CQueryModuleConstants.STUDYTYPE.PVT:
                            m_ListBoxStudyTypes.SelectedItem = "Price Volume Theory [PVT]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Ticker"].Nodes["Price Volume Theory [PVT]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // PVT has only BUY and SELL codes, which select the combo texts "BUY"
                            // and "SELL".
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XPVTBUY:
                                    m_ComboBoxPVTConditions.SelectedItem = "BUY";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XPVTSELL:
                                    m_ComboBoxPVTConditions.SelectedItem = "SELL";
                                    break;
                            }
                            // PVT frequency comes from DATADURATION.
                            m_ComboBoxPVTDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_TextBoxPVTPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // NOOFBARS is read unguarded here too, so PVT tables must carry it.
                            m_TextBoxPVTNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString();
                            // The PVT radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBPVTOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBPVTRealTime.Checked = true;
                                }
                            }
                            break;
                        // OPM loads only its BUY or SELL condition, the frequency and the radio
                        // choice; it has no periods or percentages.
                        case (int)CQueryModuleConstants.STUDYTYPE.OPM:
                            m_ListBoxStudyTypes.SelectedItem = "Open Price Movement [OPM]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Ticker"].Nodes["Open Price Movement [OPM]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxOPMConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XOPMBUY:
                                    m_ComboBoxOPMConditions.SelectedItem = "BUY";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XOPMSELL:
                                    m_ComboBoxOPMConditions.SelectedItem = "SELL";
                                    break;
                            }
                            // OPM frequency comes from DATADURATION.
                            m_ComboBoxOPMDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The OPM radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBOPMOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBOPMRealTime.Checked = true;
                                }
                            }
                            break;
                        // Power Blaster has the same shape as OPM, with a BUY or SELL condition,
                        // the frequency and the radio choice.
                        case (int)CQueryModuleConstants.STUDYTYPE.POWERBLASTER:
                            m_ListBoxStudyTypes.SelectedItem = "Power Blaster";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Ticker"].Nodes["Power Blaster"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxPowerBlasterConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERBUY:
                                    m_ComboBoxPowerBlasterConditions.SelectedItem = "BUY";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERSELL:
                                    m_ComboBoxPowerBlasterConditions.SelectedItem = "SELL";
                                    break;
                            }
                            // Power Blaster frequency comes from DATADURATION.
                            m_ComboBoxPowerBlasterDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // The Power Blaster radio pair is set only when QUERYINDICATOR exists.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RBPowerBlasterOpenInBar.Checked = true;
                                }
                                else
                                {
                                    m_RBPowerBlasterRealTime.Checked = true;
                                }
                            }
                            break;
                        // Five Ichimoku component codes share one panel, so the X study combo
                        // filled from STUDYTYPEX is what shows which component was stored.
                        case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_CHIKOUSPAN:
                        case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_KIJUNSEN:
                        case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_SENKOUSPAN_A:
                        case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_SENKOUSPAN_B:
                        case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_TENKANSEN:
                            // The Ichimoku node sits under the Indicators root.
                            m_ListBoxStudyTypes.SelectedItem = "Ichimoku";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Indicators"].Nodes["Ichimoku"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxIchimokuConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                                    // This is a three-way test, and OHLC is checked first. A table
                                    // carrying both OHLC and CHIKOU columns therefore selects the
                                    // OHLC text, CHIKOU alone selects the CHIKOU_SPAN text, and
                                    // neither selects the X text.
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {

                                        m_ComboBoxIchimokuConditions.SelectedItem = "OHLC Above Y by Z%";
                                    }
                                    else if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("CHIKOU"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "CHIKOU_SPAN Above Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "X Above Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {

                                        m_ComboBoxIchimokuConditions.SelectedItem = "OHLC Below Y by Z%";
                                    }
                                    else if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("CHIKOU"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "CHIKOU_SPAN Below Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "X Below Y by Z%";
                                    }
                                    break;
                                // Crossover and crossunder make the same three-way choice. A table
                                // with CHIKOU and no OHLC column, for example, selects
                                // "CHIKOU_SPAN CrossOver Y by Z%".
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                    }
                                    else if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("CHIKOU"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "CHIKOU_SPAN CrossOver Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "X CrossOver Y by Z%";
                                    }
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                                    if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("OHLC"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                    }
                                    else if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("CHIKOU"))
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "CHIKOU_SPAN CrossUnder Y by Z%";
                                    }
                                    else
                                    {
                                        m_ComboBoxIchimokuConditions.SelectedItem = "X CrossUnder Y by Z%";
                                    }
                                    break;
                            }
                            // Unlike the other branches, each Ichimoku field after the condition
                            // is guarded by Columns.Contains. A table lacking one of these columns
                            // leaves that control unchanged instead of throwing.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("STUDYTYPEX"))
                            {
                                m_ComboBoxIchimokuX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEX"]), "");
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("STUDYTYPEY"))
                            {
                                m_ComboBoxIchimokuY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            }
                            // Even DATADURATION is guarded here, while every other branch reads it
                            // unconditionally.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("DATADURATION"))
                            {
                                m_ComboBoxIchimokuDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("FIELDTYPEX"))
                            {
                                m_ComboBoxIchimokuInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEX"]), "");
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("FIELDTYPEY"))
                            {
                                m_ComboBoxIchimokuInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPEY"]), "");
                            }
                            // Four period columns feed four boxes: PERIODX to PeriodX, PERIODY to
                            // PeriodY1, PERIODX2 to PeriodX2 and PERIODY2 to PeriodY, following
                            // the pairing written in these blocks.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODX"))
                            {
                                m_TextBoxIchimokuPeriodX.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX"].ToString();
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODY"))
                            {
                                m_TextBoxIchimokuPeriodY1.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY"].ToString();
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODX2"))
                            {
                                m_TextBoxIchimokuPeriodX2.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODX2"].ToString();
                            }
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERIODY2"))
                            {
                                m_TextBoxIchimokuPeriodY.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIODY2"].ToString();
                            }
                            // The Z percentage is optional here, so a table without it keeps the
                            // previous text in m_TextBoxIchimokuZPercent.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("PERCENTAGEZ"))
                            {
                                m_TextBoxIchimokuZPercent.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            }
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxIchimokuNoOfBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The Ichimoku radio buttons have no study prefix:
                            // m_RadioButtonOpenBar and m_RadioButtonRealTime.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RadioButtonOpenBar.Checked = true;
                                }
                                else
                                {
                                    m_RadioButtonRealTime.Checked = true;
                                }
                            }
                            break;
                        // CMF maps eight codes against its moving average and the zero line.
                        case (int)CQueryModuleConstants.STUDYTYPE.CMF:
                            m_ListBoxStudyTypes.SelectedItem = "Chaikin Money Flow(CMF)";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Chaikin Money Flow(CMF)"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxCMFConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEMOVAVGBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWMOVAVGBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF Below Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERZEROLINEBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF CrossOver Zero Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERZEROLINEBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF CrossUnder Zero Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEZEROLINEBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF Above Zero Line by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWZEROLINEBYZPER:
                                    m_ComboBoxCMFConditions.SelectedItem = "CMF Below Zero Line by Z%";
                                    break;
                            }
                            // The CMF moving-average type comes from STUDYTYPEY.
                            m_ComboBoxCMFMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxCMFDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            m_ComboBoxCMOFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["FIELDTYPE"]), "");
                            // CMFPERIOD holds the CMF period, and PERIOD holds the moving-average
                            // period; both are required.
                            m_TextBoxCMFPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CMFPERIOD"].ToString();
                            m_TextBoxCMFMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            // PERCENTAGEZ is required and goes to m_TextBoxCMFZPercent.
                            m_TextBoxCMFZPercent.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxCMFNBars.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();

                            // The CMF radio pair is m_RadioButtonCMFOpenBar and
                            // m_RadioButtonCMFRealTime.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RadioButtonCMFOpenBar.Checked = true;
                                }
                                else
                                {
                                    m_RadioButtonCMFRealTime.Checked = true;
                                }
                            }
                            break;
                        // Historical Volatility maps four codes against its moving average.
                        case (int)CQueryModuleConstants.STUDYTYPE.HV:
                            m_ListBoxStudyTypes.SelectedItem = "Historical Volatility [HV]";
                            m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes["Historical Volatility [HV]"];
                            nConditionChoice = Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["CONDITIONTYPE"]);
                            // An unlisted code leaves m_ComboBoxHVConditions unchanged.
                            switch (nConditionChoice)
                            {
                                case (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSOVERMOVAVGBYZPER:
                                    m_ComboBoxHVConditions.SelectedItem = "HV CrossOver Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSUNDERMOVAVGBYZPER:
                                    m_ComboBoxHVConditions.SelectedItem = "HV CrossUnder Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.HVXABOVEMOVAVGBYZPER:
                                    m_ComboBoxHVConditions.SelectedItem = "HV Above Moving Average by Z%";
                                    break;
                                case (int)CQueryModuleConstants.CONDITIONTYPE.HVXBELOWMOVAVGBYZPER:
                                    m_ComboBoxHVConditions.SelectedItem = "HV Below Moving Average by Z%";
                                    break;
                            }
                            // The HV moving-average type comes from STUDYTYPEY, and no field type
                            // is read.
                            m_ComboBoxHVMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["STUDYTYPEY"]), "");
                            m_ComboBoxHVDataFreq.SelectedItem = this.GetFrequencyFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["DATADURATION"]));
                            // HVPERIOD and PERIOD give the volatility and moving-average periods.
                            m_TextBoxHVPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["HVPERIOD"].ToString();
                            // HVANNUALIZATIONFACTOR is required and shown as text.
                            m_TextBoxHVAnnualizationFactor.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["HVANNUALIZATIONFACTOR"].ToString();
                            m_TextBoxHVMovAvgPeriod.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERIOD"].ToString();
                            m_TextBoxHVPercentageZ.Text = m_DataSetConditionNames.Tables[sStudyType].Rows[0]["PERCENTAGEZ"].ToString();
                            // Bar count defaults to "1" without a NOOFBARS column.
                            m_TextBoxHVNBar.Text = m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("NOOFBARS") ? m_DataSetConditionNames.Tables[sStudyType].Rows[0]["NOOFBARS"].ToString() : (1).ToString();
                            // The HV radio pair is m_RadioButtonHVOpenBar and
                            // m_RadioButtonHVRealTime.
                            if (m_DataSetConditionNames.Tables[sStudyType].Columns.Contains("QUERYINDICATOR"))
                            {
                                if (Convert.ToInt32(m_DataSetConditionNames.Tables[sStudyType].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                {
                                    m_RadioButtonHVOpenBar.Checked = true;
                                }
                                else
                                {
                                    m_RadioButtonHVRealTime.Checked = true;
                                }
                            }
                            break;
                    }
                    // Writes the table name captured at the start back as the selected item, so
                    // the conditions list ends on the condition whose settings were just loaded
                    // into the panel.
                    m_ListBoxConditons.SelectedItem = sStudyType;
                    // Modify is enabled only after every step above has run. If any lookup threw,
                    // the catch skips this line and Modify keeps its previous state.
                    m_ButtonCondModify.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The log entry records the class name, the handler name and the exception
                // message, and the exception is then swallowed. The user sees no message, and the
                // panel may be left partly filled.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ListBoxConditons_SelectedValueChanged ", ex.Message, 47);
            }
        }
    }
}
