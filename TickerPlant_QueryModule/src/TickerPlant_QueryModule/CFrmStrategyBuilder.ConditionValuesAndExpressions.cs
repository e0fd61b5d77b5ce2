/*
 * Validates indicator condition inputs, translates combo captions into numeric codes and short
 * file tags, and keeps the strategy builder's two tables: numbered conditions (C1, C2, ...) and
 * the expressions (E1, E2, ...) that combine them. The Validate methods stop at the first bad
 * field and move focus to it; the Get methods then turn validated text into the values a condition
 * is built from. AddConditionNamesInList writes each condition to both m_ListBoxConditons and
 * m_DataTableAddCondition, and CheckAndAddExpression accepts only expressions whose tokens name
 * rows of that table. CheckConditionExistsInExpression blocks deleting a condition that an
 * expression still uses, and ReDrawDataGridView recolours expression messages.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Checks only the stochastic inputs that the three flags switch on, and returns false at
        /// the first failure after focusing that text box. The argument lists ask for zones of at
        /// most 100 that are not zero, with no lower bound, and for a D period between 2 and 30.
        /// </summary>
        public bool ValidateStochasticConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold)
        {
            if (f_bOverBought)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxStochasticOverBoughtZone.Text, "Over Bought Zone cannot be Blank.", true, 100d, "Maximum Over Bought Zone Allowed is 100.", false, 0d, "", true, "Over Bought Zone cannot be zero."))
                {
                    m_TextBoxStochasticOverBoughtZone.Focus();
                    // Returning here means later fields are not checked until this one is
                    // corrected, so the user sees one problem at a time.
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxStochasticOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 100d, "Maximum Over Sold Zone Allowed is 100.", false, 0d, "", true, "Over Sold Zone cannot be zero."))
                {
                    m_TextBoxStochasticOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxStochasticMovAvgPeriod.Text, "D Period cannot be Blank.", true, 30d, "Maximum D Period Allowed is 30.", true, 2d, "Minimum D Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxStochasticMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With the moving average switched off, the combo goes back to its first entry and
                // the period goes to 2. That is the minimum the D period check above is given, so
                // the hidden field keeps a value within the enabled range.
                m_ComboBoxStochasticMovAvg.SelectedIndex = 0;
                m_TextBoxStochasticMovAvgPeriod.Text = "2";
            }
            return true;
        }

        /// <summary>
        /// Validates the Williams inputs the flags select, in the order over bought, over sold,
        /// value, moving average and Z%, and returns false at the first failure with focus on that
        /// box. Zones and the value must lie between -100 and 0 and be whole numbers. The period is
        /// capped at 40 and may not be zero, and Z% lies between 0 and 500.
        /// </summary>
        public bool ValidateWilliamsConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsOverBoughtZone.Text, "Over Bought Zone cannot be Blank.", true, 0d, "Maximum Over Bought Zone Allowed is 0.", true, -100d, "Minimum Over Bought Zone Allowed is -100.", false, ""))
                {
                    m_TextBoxWilliamsOverBoughtZone.Focus();
                    return false;
                }
                // The decimal check runs only after the range check has passed. A value such as
                // -20.5 gets past the range test and is rejected here with its own message, which
                // keeps the zone to whole numbers.
                if (m_TextBoxWilliamsOverBoughtZone.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxWilliamsOverBoughtZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 0d, "Maximum Over Sold Zone Allowed is 0.", true, -100d, "Minimum Over Sold Zone Allowed is -100.", false, ""))
                {
                    m_TextBoxWilliamsOverSoldZone.Focus();
                    return false;
                }
                if (m_TextBoxWilliamsOverSoldZone.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxWilliamsOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsValue.Text, "Williams Value cannot be Blank.", true, 0d, "Maximum Williams Value Allowed is 0.", true, -100d, "Minimum Williams Value Allowed is -100.", false, ""))
                {
                    m_TextBoxWilliamsValue.Focus();
                    return false;
                }
                if (m_TextBoxWilliamsValue.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxWilliamsValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40d, "Maximum Moving Average Period Allowed is 40.", false, 0d, "", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxWilliamsMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // Unlike the stochastic reset to 2, the disabled Williams period is set to 0,
                // which the enabled check above rejects as zero. This reset state is therefore
                // only consistent while f_bMovAvg stays false.
                m_ComboBoxWilliamsMovAvg.SelectedIndex = 0;
                m_TextBoxWilliamsMovAvgPeriod.Text = "0";
            }
            if (f_bZ)
            {
                // Z% is given 0 as its minimum with the negative message and no zero check, unlike
                // the moving average period, so the arguments bound it to 0..500 rather than
                // excluding zero.
                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsPercentageZ.Text, "Z% cannot be Blank.", true, 500d, "Maximum Z% Allowed is 500.", true, 0d, "Z% cannot be Negative", false, ""))
                {
                    m_TextBoxWilliamsPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the same Williams rules as ValidateWilliamsConditionData, field for field, to
        /// the report tab's controls. A limit changed in one method needs the same change in the
        /// other for the two tabs to agree.
        /// </summary>
        public bool ValidateReportWilliamsConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCOBZone.Text, "Over Bought Zone cannot be Blank.", true, 0d, "Maximum Over Bought Zone Allowed is 0.", true, -100d, "Minimum Over Bought Zone Allowed is -100.", false, ""))
                {
                    m_TextBoxReportWPCOBZone.Focus();
                    return false;
                }
                if (m_TextBoxReportWPCOBZone.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxReportWPCOBZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 0d, "Maximum Over Sold Zone Allowed is 0.", true, -100d, "Minimum Over Sold Zone Allowed is -100.", false, ""))
                {
                    m_TextBoxReportWPCOverSoldZone.Focus();
                    return false;
                }
                if (m_TextBoxReportWPCOverSoldZone.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxReportWPCOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCValue.Text, "Williams Value cannot be Blank.", true, 0d, "Maximum Williams Value Allowed is 0.", true, -100d, "Minimum Williams Value Allowed is -100.", false, ""))
                {
                    m_TextBoxReportWPCValue.Focus();
                    return false;
                }
                if (m_TextBoxReportWPCValue.Text.Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxReportWPCValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCMovingAvg.Text, "Moving Average Period cannot be Blank.", true, 40d, "Maximum Moving Average Period Allowed is 40.", false, 0d, "", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxReportWPCMovingAvg.Focus();
                    return false;
                }
            }
            else
            {
                // Same reset as on the non-report Williams inputs: first combo entry and a period
                // of 0.
                m_ComboBoxReportWPCMovAvg.SelectedIndex = 0;
                m_TextBoxReportWPCMovingAvg.Text = "0";
            }
            if (f_bZ)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCZIndex.Text, "Z% cannot be Blank.", true, 500d, "Maximum Z% Allowed is 500.", true, 0d, "Z% cannot be Negative", false, ""))
                {
                    m_TextBoxReportWPCZIndex.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Translates a data frequency caption into a bar length in minutes, plus the caption
        /// reused as a file name part. Tick by Tick maps to 0, 1 Hour to 60 and Daily to 1440,
        /// which is 24 × 60 minutes. An unlisted caption matches no case and leaves both ref
        /// arguments as the caller passed them.
        /// </summary>
        public void GetFrequencyForCondition(string f_strDataFreq, ref int f_nDurationPeriod, ref string f_strFileNameDataFreq)
        {
            try
            {
                // Captions must match the combo text exactly, case and spacing included, or no
                // value is assigned.
                switch (f_strDataFreq)
                {
                    case "1 Min":
                        f_nDurationPeriod = 1;
                        f_strFileNameDataFreq = "1 Min";
                        break;
                    case "3 Min":
                        f_nDurationPeriod = 3;
                        f_strFileNameDataFreq = "3 Min";
                        break;
                    case "5 Min":
                        f_nDurationPeriod = 5;
                        f_strFileNameDataFreq = "5 Min";
                        break;
                    case "10 Min":
                        f_nDurationPeriod = 10;
                        f_strFileNameDataFreq = "10 Min";
                        break;
                    case "15 Min":
                        f_nDurationPeriod = 15;
                        f_strFileNameDataFreq = "15 Min";
                        break;
                    case "30 Min":
                        f_nDurationPeriod = 30;
                        f_strFileNameDataFreq = "30 Min";
                        break;
                    case "45 Min":
                        f_nDurationPeriod = 45;
                        f_strFileNameDataFreq = "45 Min";
                        break;
                    case "75 Min":
                        f_nDurationPeriod = 75;
                        f_strFileNameDataFreq = "75 Min";
                        break;
                    case "Tick by Tick":
                        f_nDurationPeriod = 0;
                        f_strFileNameDataFreq = "Tick by Tick";
                        break;
                    case "1 Hour":
                        f_nDurationPeriod = 60;
                        f_strFileNameDataFreq = "1 Hour";
                        break;
                    case "Daily":
                        f_nDurationPeriod = 1440;
                        f_strFileNameDataFreq = "Daily";
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFrequencyForCondition ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Report frequencies use ordinal codes 0 to 5 instead of minutes, so Daily here yields 0
        /// while GetFrequencyForCondition yields 1440. A code has to be read back with the mapping
        /// that produced it. An unknown caption leaves both ref values unchanged.
        /// </summary>
        public void GetReportFrequencyForCondition(string f_strDataFreq, ref int f_nDurationPeriod, ref string f_strFileNameDataFreq)
        {
            try
            {
                switch (f_strDataFreq)
                {
                    case "Daily":
                        f_nDurationPeriod = 0;
                        f_strFileNameDataFreq = "Daily";
                        break;
                    case "Weekly":
                        f_nDurationPeriod = 1;
                        f_strFileNameDataFreq = "Weekly";
                        break;
                    case "Monthly":
                        f_nDurationPeriod = 2;
                        f_strFileNameDataFreq = "Monthly";
                        break;
                    case "Quarterly":
                        f_nDurationPeriod = 3;
                        f_strFileNameDataFreq = "Quarterly";
                        break;
                    case "Half Yearly":
                        f_nDurationPeriod = 4;
                        f_strFileNameDataFreq = "Half Yearly";
                        break;
                    case "Yearly":
                        f_nDurationPeriod = 5;
                        f_strFileNameDataFreq = "Yearly";
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetReportFrequencyForCondition ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Maps a price field caption to a numeric field code and a short file tag. Open, High, Low
        /// and Close take 1 to 4 and Volume takes 5, while the three Donchian options reuse 1 to 3
        /// with their own tags. The code alone therefore does not identify the caption, and Open
        /// and Open Donchian even share the tag O. Unlisted captions leave the ref values
        /// untouched.
        /// </summary>
        public void GetFieldTypeForCondition(string f_strFieldType, ref int f_nFieldType, ref string f_strFileNameInput)
        {
            try
            {
                switch (f_strFieldType)
                {
                    case "Open":
                        f_nFieldType = 1;
                        f_strFileNameInput = "O";
                        break;
                    case "High":
                        f_nFieldType = 2;
                        f_strFileNameInput = "H";
                        break;
                    case "Low":
                        f_nFieldType = 3;
                        f_strFileNameInput = "L";
                        break;
                    case "Close":
                        f_nFieldType = 4;
                        f_strFileNameInput = "C";
                        break;
                    case "High Low Donchian":
                        f_nFieldType = 1;
                        f_strFileNameInput = "HL";
                        break;
                    case "Open High Low Donchian":
                        f_nFieldType = 2;
                        f_strFileNameInput = "OHL";
                        break;
                    case "Open Donchian":
                        f_nFieldType = 3;
                        f_strFileNameInput = "O";
                        break;
                    case "Volume":
                        f_nFieldType = 5;
                        f_strFileNameInput = "V";
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFieldTypeForCondition ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Parses a whole-number period and returns it with its normalised text; for example, "05"
        /// becomes 5 and "5". Blank input skips the parse and leaves both ref values as they were.
        /// Text that is not an integer makes Convert.ToInt32 throw before either assignment, so the
        /// catch logs it and both values are again left unchanged.
        /// </summary>
        public void GetValuesForCondition(string f_strPeriod, ref int f_nPeriod, ref string f_strFileNamePeriod)
        {
            try
            {
                if (f_strPeriod != "")
                {
                    f_nPeriod = Convert.ToInt32(f_strPeriod);
                    f_strFileNamePeriod = Convert.ToString(f_nPeriod);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetValuesForCondition ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Double counterpart of GetValuesForCondition: "2.50" becomes 2.5 with the tag "2.5". Both
        /// conversions use the current culture, so the decimal separator that is accepted and
        /// written follows the machine's settings.
        /// </summary>
        public void GetValuesForConditionDouble(string f_strPeriod, ref double f_dPeriod, ref string f_strFileNamePeriod)
        {
            try
            {
                if (f_strPeriod != "")
                {
                    f_dPeriod = Convert.ToDouble(f_strPeriod);
                    f_strFileNamePeriod = Convert.ToString(f_dPeriod);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetValuesForConditionDouble ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Maps each of the three averaging formula captions to a code from 1 to 3 and a compact
        /// tag of field initials; for example, Avg(High + Low + Close) gives 1 and Avg(H+L+C).
        /// Matching is exact, spacing included: the first and third captions have spaces around
        /// each plus and the second has none.
        /// </summary>
        public void GetFormulaTypeForCondition(string f_strFormulaType, ref int f_nFormulaType, ref string f_strFileNameFormula)
        {
            try
            {
                switch (f_strFormulaType)
                {
                    case "Avg(High + Low + Close)":
                        f_nFormulaType = 1;
                        f_strFileNameFormula = "Avg(H+L+C)";
                        break;
                    case "Avg(High+Low+Close+Today Open)":
                        f_nFormulaType = 2;
                        f_strFileNameFormula = "Avg(H+L+C+O)";
                        break;
                    case "Avg(High + Low + Today Open)":
                        f_nFormulaType = 3;
                        f_strFileNameFormula = "Avg(H+L+O)";
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFieldTypeForCondition ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Inverse of GetFrequencyForCondition: turns a stored minute count back into its caption,
        /// so 60 gives 1 Hour. Report codes must not be passed here, since 0 and 1 would come back
        /// as Tick by Tick and 1 Min. Any value without a case returns an empty string.
        /// </summary>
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
                    case 45:
                        strFrequency = "45 Min";
                        break;
                    case 75:
                        strFrequency = "75 Min";
                        break;
                    case 60:
                        strFrequency = "1 Hour";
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

        /// <summary>
        /// Adds a condition name to m_ListBoxConditons and a matching row to
        /// m_DataTableAddCondition, or rewrites an existing row. Nothing happens when the list box
        /// already holds the same name. A blank f_strConditionCount means a new condition that gets
        /// the next free number. Otherwise the given id, such as C5, is reused: f_nSelectedIndex
        /// places the list entry, and f_nModifyCount chooses between appending a row (-1) and
        /// overwriting the row at that index.
        /// </summary>
        public void AddConditionNamesInList(string f_strConditionName, string f_strConditionCount, int f_nSelectedIndex, int f_nModifyCount)
        {
            try
            {
                int nRowCount = 1;
                DataRow row;
                if (!m_ListBoxConditons.Items.Contains(f_strConditionName))
                {
                    if (f_strConditionCount == "")
                    {
                        m_ListBoxConditons.Items.Add(f_strConditionName);
                        ArrayList listRowCounts = new ArrayList();
                        // Collects the numbers already in use, so that a gap left by a deleted
                        // condition is filled before the sequence grows.
                        for (int nIndex = 0; nIndex < m_DataTableAddCondition.Rows.Count; nIndex++)
                        {
                            listRowCounts.Add(m_DataTableAddCondition.Rows[nIndex]["RowCount"]);
                        }
                        listRowCounts.Sort();
                        // Walks the sorted numbers while they match 1, 2, 3, ...; the first
                        // mismatch marks the lowest free number. With rows numbered 1, 2 and 4,
                        // the loop stops at 4 and the new condition becomes C3. With no rows it
                        // stays C1.
                        foreach (int nExisting in listRowCounts)
                        {
                            if (nExisting == nRowCount)
                            {
                                nRowCount++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        row = m_DataTableAddCondition.NewRow();
                        row["Select"] = false;
                        row["Condition"] = "C" + nRowCount;
                        row["Condition Description"] = f_strConditionName;
                        row["RowCount"] = nRowCount;
                        // InsertAt with the current row count places the new row at the end of the
                        // table.
                        m_DataTableAddCondition.Rows.InsertAt(row, m_DataTableAddCondition.Rows.Count);
                    }
                    else
                    {
                        // Index 0 appends; any other index is treated as one-based, so 3 inserts
                        // the name at list position 2.
                        if (f_nSelectedIndex == 0)
                        {
                            m_ListBoxConditons.Items.Add(f_strConditionName);
                        }
                        else
                        {
                            m_ListBoxConditons.Items.Insert(f_nSelectedIndex - 1, f_strConditionName);
                        }
                        if (f_nModifyCount == -1)
                        {
                            row = m_DataTableAddCondition.NewRow();
                            row["Select"] = false;
                            row["Condition"] = f_strConditionCount;
                            row["Condition Description"] = f_strConditionName;
                            // Replace removes every C, turning C5 into 5 for the RowCount column
                            // that the numbering loop reads.
                            row["RowCount"] = f_strConditionCount.Replace("C", "");
                            m_DataTableAddCondition.Rows.InsertAt(row, m_DataTableAddCondition.Rows.Count);
                        }
                        else
                        {
                            // Overwrites the row in place, so its position in the table stays the
                            // same.
                            m_DataTableAddCondition.Rows[f_nModifyCount]["Select"] = false;
                            m_DataTableAddCondition.Rows[f_nModifyCount]["Condition"] = f_strConditionCount;
                            m_DataTableAddCondition.Rows[f_nModifyCount]["Condition Description"] = f_strConditionName;
                            m_DataTableAddCondition.Rows[f_nModifyCount]["RowCount"] = f_strConditionCount.Replace("C", "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "AddConditionNamesInList ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Validates an expression typed over condition ids. It either appends the expression as a
        /// new E row or, when f_strExpressionName is given, rewrites the row with that name. On the
        /// first failed rule it shows a message, focuses the relevant box and returns false. On
        /// success it stores a normalised expression, a sort key that detects reordered duplicates,
        /// the chosen colour and the message, then clears the inputs.
        /// </summary>
        public bool CheckAndAddExpression(string f_strExpression, string f_strExpressionName)
        {
            try
            {
                DataRow rowExpression;
                bool bFound;
                int nIndex;
                int nModifyIndex = 0;
                string strExpression = f_strExpression.ToUpper();
                string strSeparator = "";
                string[] arrConditions;
                string strSortKey = "";

                // The cap of 20 applies only to new expressions; editing an existing one is still
                // allowed when the table is full.
                if (m_DataTableAddExpression.Rows.Count >= 20 && f_strExpressionName.Trim() == "")
                {
                    CTopMostMessageBox.Show("Maximum Number of Expressions Allowed is 20.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (strExpression == "")
                {
                    CTopMostMessageBox.Show("Expression cannot be Blank.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxExpression.Focus();
                    return false;
                }

                // Upper-casing first lets and/or typed in any case become the single-character
                // operators. Spaces are dropped, so c1 and c2 becomes C1&C2.
                strExpression = strExpression.Replace("AND", "&").Replace("OR", "|").Replace(" ", "");
                // Only one operator kind is split on. A mixed input such as C1&(C2|C3) splits into
                // C1 and C2|C3, and the second token matches no condition row below, so mixed
                // AND/OR expressions end as invalid.
                if (strExpression.Contains("&"))
                {
                    strSeparator = " AND ";
                    // Parentheses are separators too, so they are discarded and the stored
                    // expression carries no grouping.
                    arrConditions = strExpression.Split(new string[] { "&", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else if (strExpression.Contains("|"))
                {
                    strSeparator = " OR ";
                    arrConditions = strExpression.Split(new string[] { "|", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    arrConditions = strExpression.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (m_DataTableAddCondition.Rows.Count == 0)
                {
                    CTopMostMessageBox.Show("Create Some Conditions.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxExpression.Focus();
                    return false;
                }
                // The fifteen-condition limit counts tokens after splitting, so a repeated
                // condition counts each time it appears.
                if (arrConditions.Length > 15)
                {
                    CTopMostMessageBox.Show("More than fifteen Conditions are not Allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxExpression.Focus();
                    return false;
                }

                // Every token must equal a Condition value such as C3 exactly; an id with no row,
                // or any leftover text, ends validation.
                foreach (string strCondition in arrConditions)
                {
                    bFound = false;
                    for (nIndex = 0; nIndex < m_DataTableAddCondition.Rows.Count; nIndex++)
                    {
                        if (m_DataTableAddCondition.Rows[nIndex]["Condition"].ToString() == strCondition)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        CTopMostMessageBox.Show("Invalid Expression.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextBoxExpression.Focus();
                        return false;
                    }
                }

                // Only the success flag is used from this call. strExpression is rebuilt from
                // arrConditions just below, so anything the call writes back into it is discarded.
                if (!CQueryModuleFunctions.InfixToPostFixAndEvaluation(ref strExpression, "C"))
                {
                    CTopMostMessageBox.Show("Invalid Expression.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxExpression.Focus();
                    return false;
                }

                // Rebuilds the stored form by joining the tokens with the separator, so C3 and C1
                // becomes C3 AND C1. A condition that appears twice, as in C1 AND C1, is rejected.
                ArrayList listItems = new ArrayList();
                strExpression = arrConditions[0];
                listItems.Add(strExpression);
                for (nIndex = 1; nIndex < arrConditions.Length; nIndex++)
                {
                    strExpression = strExpression + strSeparator + arrConditions[nIndex];
                    if (listItems.Contains(arrConditions[nIndex]))
                    {
                        CTopMostMessageBox.Show("Invalid Expression.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextBoxExpression.Focus();
                        return false;
                    }
                    listItems.Add(arrConditions[nIndex]);
                }
                // Sorting the ids makes the key independent of order: C3 AND C1 and C1 AND C3 both
                // give the key " AND C1C3". An OR of the same ids gives " OR C1C3", so the two
                // stay distinct. A single condition has an empty separator, and its key is just
                // its id.
                listItems.Sort();
                foreach (string strCondition in listItems)
                {
                    strSortKey += strCondition;
                }
                strSortKey = strSeparator + strSortKey;

                // There are two duplicate checks, one by sort key and one by exact expression
                // text. Each ignores the row being edited, so saving an expression unchanged is
                // not reported as a duplicate.
                for (nIndex = 0; nIndex < m_DataTableAddExpression.Rows.Count; nIndex++)
                {
                    if (m_DataTableAddExpression.Rows[nIndex]["Sort"].ToString() == strSortKey && m_DataTableAddExpression.Rows[nIndex]["Name"].ToString() != f_strExpressionName)
                    {
                        CTopMostMessageBox.Show("Expression  E  Already Exists.".Replace(" E ", f_strExpression), "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TextBoxExpression.Focus();
                        return false;
                    }
                }
                for (nIndex = 0; nIndex < m_DataTableAddExpression.Rows.Count; nIndex++)
                {
                    if (m_DataTableAddExpression.Rows[nIndex]["Expression"].ToString() == strExpression && m_DataTableAddExpression.Rows[nIndex]["Name"].ToString() != f_strExpressionName)
                    {
                        CTopMostMessageBox.Show("Expression  E  Already Exists.".Replace(" E ", f_strExpression), "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextBoxExpression.Focus();
                        return false;
                    }
                }

                // With no message typed, an expression of several conditions is refused, while a
                // single condition borrows its condition description as the message.
                if (m_TextBoxMessage.Text.Trim() == "")
                {
                    if (arrConditions.Length > 1)
                    {
                        CTopMostMessageBox.Show("Provide message for Relation.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextBoxMessage.Focus();
                        return false;
                    }
                    for (nIndex = 0; nIndex < m_DataTableAddCondition.Rows.Count; nIndex++)
                    {
                        if (m_DataTableAddCondition.Rows[nIndex]["Condition"].ToString() == strExpression)
                        {
                            m_TextBoxMessage.Text = m_DataTableAddCondition.Rows[nIndex]["Condition Description"].ToString();
                            break;
                        }
                    }
                }

                // For an edit, this finds the row whose Name equals f_strExpressionName, and that
                // name has to exist. A search that runs off the end leaves nModifyIndex equal to
                // the row count, and the row access further down then throws into the catch, which
                // returns false.
                if (f_strExpressionName != "")
                {
                    bFound = false;
                    for (nIndex = 0; nIndex < m_DataTableAddExpression.Rows.Count; nIndex++)
                    {
                        if (m_DataTableAddExpression.Rows[nIndex]["Expression"].ToString() == strExpression && m_DataTableAddExpression.Rows[nIndex]["Name"].ToString() != f_strExpressionName)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        for (nIndex = 0; nIndex < m_DataTableAddExpression.Rows.Count; nIndex++)
                        {
                            if (m_DataTableAddExpression.Rows[nIndex]["Name"].ToString() == f_strExpressionName)
                            {
                                break;
                            }
                        }
                        nModifyIndex = nIndex;
                    }
                }

                // Color.ToString gives text such as Color [Red], and stripping the wrapper leaves
                // Red. ReDrawDataGridView later turns this back into a colour through
                // GetColorFromName. A colour without a name keeps its A=..., R=... component list
                // instead.
                string strColor = m_ButtonColor.BackColor.ToString().Replace("Color ", "").Replace("[", "").Replace("]", "");
                if (f_strExpressionName == "")
                {
                    // Same gap-filling numbering as for conditions: with E1 and E3 present, the
                    // new expression becomes E2.
                    int nRowCount = 1;
                    listItems.Clear();
                    for (nIndex = 0; nIndex < m_DataTableAddExpression.Rows.Count; nIndex++)
                    {
                        listItems.Add(m_DataTableAddExpression.Rows[nIndex]["RowCount"]);
                    }
                    listItems.Sort();
                    foreach (int nExisting in listItems)
                    {
                        if (nExisting == nRowCount)
                        {
                            nRowCount++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    rowExpression = m_DataTableAddExpression.NewRow();
                    rowExpression["Name"] = "E" + nRowCount;
                    rowExpression["Expression"] = strExpression;
                    rowExpression["Color"] = strColor;
                    rowExpression["Message"] = m_TextBoxMessage.Text.Trim();
                    rowExpression["RowCount"] = nRowCount;
                    rowExpression["Sort"] = strSortKey;
                    m_DataTableAddExpression.Rows.InsertAt(rowExpression, m_DataTableAddExpression.Rows.Count);
                }
                else
                {
                    m_DataTableAddExpression.Rows[nModifyIndex]["Name"] = f_strExpressionName;
                    m_DataTableAddExpression.Rows[nModifyIndex]["Expression"] = strExpression;
                    m_DataTableAddExpression.Rows[nModifyIndex]["Color"] = strColor;
                    m_DataTableAddExpression.Rows[nModifyIndex]["Message"] = m_TextBoxMessage.Text.Trim();
                    // RowCount is taken from the name by removing every E, so E4 stores 4.
                    m_DataTableAddExpression.Rows[nModifyIndex]["RowCount"] = f_strExpressionName.Replace("E", "");
                    m_DataTableAddExpression.Rows[nModifyIndex]["Sort"] = strSortKey;
                }

                // The inputs are cleared and the default button colour restored only after a
                // successful save. Every failed path above leaves the user's text in place for
                // correction.
                m_TextBoxExpression.Text = "";
                m_TextBoxMessage.Text = "";
                m_ButtonExpModify.Enabled = false;
                m_ButtonColor.BackColor = m_ColorButtonColor;
                ResetConditionChecks();
                return true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "CheckAndAddExpression ", ex.Message, 47);
                return false;
            }
        }

        /// <summary>
        /// Colours each row's Message cell with the colour named in its Color cell. Both the normal
        /// and the selected foreground are set, so the text keeps its colour when the row is
        /// highlighted. A null Color value makes ToString throw; the catch logs it, and the rows
        /// after it are left as they were.
        /// </summary>
        public void ReDrawDataGridView(DataGridView f_DataGridView)
        {
            try
            {
                for (int nRow = 0; nRow < f_DataGridView.Rows.Count; nRow++)
                {
                    Color color = GetColorFromName(f_DataGridView["Color", nRow].Value.ToString());
                    f_DataGridView["Message", nRow].Style.ForeColor = color;
                    f_DataGridView["Message", nRow].Style.SelectionForeColor = color;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ReDrawDataGridView", ex.Message, 47);
            }
        }

        /// <summary>
        /// Returns false, after telling the user, when any stored expression still uses the named
        /// condition, and true when none does. Stored expressions have their spaces removed and are
        /// split on AND and OR, so C1 AND C12 yields C1 and C12. The comparison is exact, so
        /// checking C1 does not match C12. An exception also returns false, which blocks the
        /// deletion.
        /// </summary>
        public bool CheckConditionExistsInExpression(string f_strConditonName)
        {
            try
            {
                for (int nRow = 0; nRow < m_DataTableAddExpression.Rows.Count; nRow++)
                {
                    string[] arrConditions = m_DataTableAddExpression.Rows[nRow]["Expression"].ToString().Replace(" ", "").Split(new string[] { "AND", "OR" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int nIndex = 0; nIndex < arrConditions.Length; nIndex++)
                    {
                        if (arrConditions[nIndex] == f_strConditonName)
                        {
                            CTopMostMessageBox.Show("Delete the Expression before Deleting Condition.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "CheckConditionExistsInExpression ", ex.Message, 47);
                return false;
            }
        }
    }
}
