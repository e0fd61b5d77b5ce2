#region Using directives
//----------------------------------------------------------------------------
// System
//----------------------------------------------------------------------------
using System.Windows.Forms;
using System;

//----------------------------------------------------------------------------
// Application
//----------------------------------------------------------------------------

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using SelveLor;
using TickerPlant_BSE;

#endregion Using directives

namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {
        /// <summary>
        /// Builds, checks, saves and runs a screener query held as an ordered token list in
        /// m_objArrQuery. m_objBracesCountHashTable["("] tracks the parenthesis balance, and
        /// m_RichTextBoxExpression shows the tokens joined by single spaces. The back button pops
        /// the last token, rebuilds the displayed text and undoes that token's effect on the
        /// balance, while the clear button empties the text, the list and the table. The apply
        /// button runs ValidateExpression first, can save the token list under the name in
        /// m_ComboQueryName to m_objQueryHashTable and an XML file, and then passes the displayed
        /// text to FormAndProcessRequest. Each operator combo box swaps a single value box for a
        /// From/To pair when "Between" is chosen, and the KeyPress handlers limit which keys those
        /// value boxes take.
        /// </summary>
        private void m_btnBack_Click(object sender, System.EventArgs e)
        {
            // Any exception is written to CErrorLog with the form name, this handler's name and
            // level 3, and is not rethrown, so the click simply ends.
            try
            {
                // With no tokens the click does nothing, so pressing back on an empty expression
                // leaves the display and the balance untouched.
                if (m_objArrQuery.Count > 0)
                {
                    // The popped token is kept because the brace balance can only be adjusted
                    // after the removal, once its kind is known.
                    string strBracesEntered = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
                    m_objArrQuery.RemoveAt(m_objArrQuery.Count - 1);
                    // The box is blanked before the rebuild. When the removed token was the only
                    // one, the loop below does not run and the box stays empty instead of showing
                    // stale text.
                    m_RichTextBoxExpression.Text = "";
                    int intCount;
                    if (m_objArrQuery.Count != 0)
                    {
                        // The rebuild joins the remaining tokens with single spaces. For example,
                        // popping ")" from ["(", "A", "AND", "B", ")"] leaves "( A AND B". The
                        // apply handler compares this same form with a saved query.
                        for (intCount = 0; intCount < m_objArrQuery.Count; intCount++)
                        {
                            if (intCount == 0)
                            {
                                m_RichTextBoxExpression.Text = Convert.ToString(m_objArrQuery[intCount]);
                            }
                            else
                            {
                                m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + Convert.ToString(m_objArrQuery[intCount]);
                            }

                        }
                    }
                    // Only parenthesis tokens change the balance. Undoing "(" lowers the count by
                    // one and undoing ")" raises it, so the "(" entry holds the number of unclosed
                    // opening parentheses.
                    if (strBracesEntered == "(")
                    {
                        // A missing entry reads as null from the Hashtable indexer, and
                        // Convert.ToInt32 turns null into 0, so this read does not throw before
                        // any "(" has been counted.
                        intCount = Convert.ToInt32(m_objBracesCountHashTable["("]);
                        m_objBracesCountHashTable["("] = intCount - 1;
                    }
                    else if (strBracesEntered == ")")
                    {
                        // The ")" case also writes the "(" entry, because removing a closing
                        // parenthesis reopens one. For example, a balance of 0 for "( A )" becomes
                        // 1 after ")" is popped.
                        intCount = Convert.ToInt32(m_objBracesCountHashTable["("]);
                        m_objBracesCountHashTable["("] = intCount + 1;                 
                    }
                   
                }

            }
            catch (Exception objException)
            {
                // The logged text is only the exception message, tagged with this handler's name.
                CErrorLog.WriteLog(m_strFormName, "m_btnBack_Click()", objException.Message, 3);
            }
        }
        /// <summary>
        /// Resets the builder by clearing the display, the token list and the whole braces table.
        /// Because the "(" key is removed rather than set to 0, ValidateExpression skips its
        /// balance check until a count is stored again.
        /// </summary>
        private void m_BtnClearQuery_Click(object sender, System.EventArgs e)
        {
            m_RichTextBoxExpression.Text = "";
            m_objArrQuery.Clear();
            m_objBracesCountHashTable.Clear();
        }

        /// <summary>
        /// Runs the current expression after validation, offering to save it first. If the name
        /// already holds this exact query, it runs at once. Otherwise the user is asked to
        /// overwrite or save. Yes saves, provided a real name is given, and then runs. No runs
        /// without saving.
        /// </summary>
        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {
            // Exceptions from the prompts, the save or the request are logged under this handler's
            // name and end the click.
            try
            {
                // ValidateExpression returns -1 for an empty list, a trailing connector or an
                // unclosed parenthesis. In that case nothing is saved or run, and only a message
                // is shown.
                if (-1 == ValidateExpression())
                {
                    CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                short intFlag = 0;
                // The combo box text is the key for saved queries. The literal "NEW" and an empty
                // string are refused as save names further down.
                string strQuryName = m_ComboQueryName.Text;
                string strQueryType = "NEW";

                DialogResult dlgResult;

                // A name already in the table either runs unchanged or triggers the overwrite
                // prompt. Any other name triggers the save-as-new prompt.
                if (m_objQueryHashTable.ContainsKey(strQuryName))
                {
                    string strQuery = Convert.ToString(m_objQueryHashTable[strQuryName]);
                    // Saved queries store "^" between tokens, so replacing each "^" with a space
                    // gives the display form. For example, stored "A^AND^B" becomes "A AND B".
                    // This is compared with the box text exactly, including case and spacing.
                    strQuery = strQuery.Replace("^", " ");

                    if (m_RichTextBoxExpression.Text == strQuery)
                    {
                        // An unchanged saved query runs straight away, with no prompt and no file
                        // write.
                        FormAndProcessRequest(m_RichTextBoxExpression.Text.Trim());
                        return;
                    }

                    // The name exists but the tokens differ, so the user chooses whether to
                    // replace the stored query.
                    dlgResult = CTopMostMessageBox.Show("Do You Want To Over Write Query ?", 
                        "Ticker MVT™", MessageBoxButtons.YesNo);

                   
                }
                else
                {
                    // The name is not in the table yet, so the user chooses whether to keep this
                    // query under it.
                    dlgResult = CTopMostMessageBox.Show("Do You Want To Save Query ?", 
                        "Ticker MVT™", MessageBoxButtons.YesNo);

                }


                // On No the whole save block is skipped, but the query still runs at the end of
                // the method.
                if (dlgResult == DialogResult.Yes)
                {
                    // Answering Yes with an empty name or the placeholder "NEW" is refused. Focus
                    // returns to the combo box and the method returns before running, so the user
                    // can type a name and press Apply again.
                    if (strQuryName == "NEW" || strQuryName == "")
                    {
                        CTopMostMessageBox.Show("Please Enter Query Name", 
                            "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        m_ComboQueryName.Focus();
                        return;
                    }

                    string strQueryNew = "";
                    // Joins the tokens with "^", the stored form that the comparison above
                    // reverses. For example, ["(", "A", ")"] becomes "(^A^)", and a single token
                    // is stored without any "^".
                    for (int intCnt = 0; intCnt < m_objArrQuery.Count; intCnt++)
                    {
                        if (intCnt == 0)
                        {
                            strQueryNew = Convert.ToString(m_objArrQuery[intCnt]);
                        }
                        else
                        {
                            strQueryNew = strQueryNew + "^" + Convert.ToString(m_objArrQuery[intCnt]);
                        }
                    }

                    // An existing name has its value replaced in place and is already listed in
                    // the combo box. A new name is added to both the table and the combo box so it
                    // can be picked later.
                    if (m_objQueryHashTable.ContainsKey(strQuryName))
                    {
                        m_objQueryHashTable[strQuryName] = strQueryNew;
                    }
                    else
                    {
                        m_objQueryHashTable.Add(strQuryName, strQueryNew);
                        m_ComboQueryName.Items.Add(strQuryName);
                    }

                    // The whole query table, not just the changed entry, is handed to
                    // WriteXmlScreenerCorpInfo together with the form's Name.
                    WriteXmlScreenerCorpInfo(this.Name, m_objQueryHashTable);
                }

                // This line is reached after a save or after No. The request gets the displayed
                // text trimmed of outer whitespace, not the "^" form.
                FormAndProcessRequest(m_RichTextBoxExpression.Text.Trim());

            }
            catch (Exception objException)
            {
                // The logged text is only the exception message.
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", objException.Message, 3);
            }

        }

        /// <summary>
        /// Returns 0 when the token list may run and -1 otherwise. The apply handler tests only for
        /// -1. There are three checks: the list must not be empty, the last token must not be
        /// "AND", "OR" or "(", and the "(" balance must not be positive.
        /// </summary>
        private short ValidateExpression()
        {
            try
            {
                // An empty list fails at once, and nothing else is checked.
                if (m_objArrQuery.Count == 0)
                {
                    return -1;
                }
                bool blnFlag = true;



                // Only the last token is examined for a trailing connector. Earlier positions are
                // not checked by this method.
                string strLastValue = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);

                // Matching is exact and case-sensitive. For example, "A AND" and "A OR (" fail
                // here, while "A AND B" passes this step.
                if (strLastValue == "AND" || strLastValue == "OR" || strLastValue == "(")
                {
                    blnFlag = false;
                }
                // The key is absent after a clear or before any parenthesis has been counted, and
                // then the balance check is skipped.
                if (m_objBracesCountHashTable.ContainsKey("("))
                {
                    int intCount = Convert.ToInt32(m_objBracesCountHashTable["("]);
                    // A positive count means more "(" than ")" remain. For example, "( A AND B"
                    // leaves 1 and fails, while a count of zero or below passes.
                    if (intCount > 0)
                    {
                        blnFlag = false;
                    }

                }
                // Both failure kinds give the same -1, so the caller cannot tell them apart.
                if (!blnFlag)
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception objException)
            {
                // An exception is logged and treated as invalid, so the apply handler shows
                // "Invalid Expression" instead of running.
                CErrorLog.WriteLog(m_strFormName, "ValidateExpression()", objException.Message, 3);
                return -1;
            }
        }
        /// <summary>
        /// Only the exact text "Between" shows the From/To pair for the income statement. Any other
        /// operator text hides the pair and brings back the single box.
        /// </summary>
        private void m_TPComboBoxIncomeStatementoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {
            // The test reads Text rather than the selected index, so typed text counts as long as
            // it matches exactly.
            if (m_TPComboBoxIncomeStatementoperator.Text == "Between")
            {
                m_TextBoxIncomeStatement.Visible = false;
                m_TextBoxIncomeStatementFrom.Visible = true;
                m_TextBoxIncomeStatementTo.Visible = true;
            }
            else
            {
                m_TextBoxIncomeStatementFrom.Visible = false;
                m_TextBoxIncomeStatementTo.Visible = false;
                m_TextBoxIncomeStatement.Visible = true;
            }
        }

        /// <summary>
        /// Balance sheet version of the same swap: "Between" hides m_TextBoxBalanceSheet and shows
        /// its From and To boxes, and any other choice reverses that.
        /// </summary>
        private void m_TPComboBoxBalanceSheetoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {
            if (m_TPComboBoxBalanceSheetoperator.Text == "Between")
            {
                m_TextBoxBalanceSheet.Visible = false;
                m_TextBoxBalanceSheetFrom.Visible = true;
                m_TextBoxBalanceSheetTo.Visible = true;
            }
            else
            {
                m_TextBoxBalanceSheetFrom.Visible = false;
                m_TextBoxBalanceSheetTo.Visible = false;
                m_TextBoxBalanceSheet.Visible = true;
            }
        }

        /// <summary>
        /// Cash flow version: the two range boxes appear only while the operator text is exactly
        /// "Between".
        /// </summary>
        private void m_TPComboBoxCashFlowoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {
            if (m_TPComboBoxCashFlowoperator.Text == "Between")
            {
                m_TextBoxCashFlow.Visible = false;
                m_TextBoxCashFlowFrom.Visible = true;
                m_TextBoxCashFlowTo.Visible = true;
            }
            else
            {
                m_TextBoxCashFlowFrom.Visible = false;
                m_TextBoxCashFlowTo.Visible = false;
                m_TextBoxCashFlow.Visible = true;
            }
        }

        /// <summary>
        /// Activity ratios version: a range operator needs two bounds, so the single box is hidden
        /// and the From/To boxes are shown, and the reverse happens for every other operator.
        /// </summary>
        private void m_TPComboBoxActivityRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {
            if (m_TPComboBoxActivityRatiosoperator.Text == "Between")
            {
                m_TextBoxActivityRatios.Visible = false;
                m_TextBoxActivityRatiosFrom.Visible = true;
                m_TextBoxActivityRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxActivityRatiosFrom.Visible = false;
                m_TextBoxActivityRatiosTo.Visible = false;
                m_TextBoxActivityRatios.Visible = true;
            }
        }

        /// <summary>
        /// Coverage ratios version of the single-versus-range swap, keyed on the exact text
        /// "Between".
        /// </summary>
        private void m_TPComboBoxCoverageRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxCoverageRatiosoperator.Text == "Between")
            {
                m_TextBoxCoverageRatios.Visible = false;
                m_TextBoxCoverageRatiosFrom.Visible = true;
                m_TextBoxCoverageRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxCoverageRatiosFrom.Visible = false;
                m_TextBoxCoverageRatiosTo.Visible = false;
                m_TextBoxCoverageRatios.Visible = true;
            }
        }

        /// <summary>
        /// Liquidity ratios version: only visibility changes, and any values already typed in the
        /// hidden boxes stay in them.
        /// </summary>
        private void m_TPComboBoxLiquidityRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {
            if (m_TPComboBoxLiquidityRatiosoperator.Text == "Between")
            {
                m_TextBoxLiquidityRatios.Visible = false;
                m_TextBoxLiquidityRatiosFrom.Visible = true;
                m_TextBoxLiquidityRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxLiquidityRatiosFrom.Visible = false;
                m_TextBoxLiquidityRatiosTo.Visible = false;
                m_TextBoxLiquidityRatios.Visible = true;
            }
        }

        /// <summary>
        /// Performance ratios version of the swap between one value box and a From/To pair.
        /// </summary>
        private void m_TPComboBoxPerformanceRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxPerformanceRatiosoperator.Text == "Between")
            {
                m_TextBoxPerformanceRatios.Visible = false;
                m_TextBoxPerformanceRatiosFrom.Visible = true;
                m_TextBoxPerformanceRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxPerformanceRatiosFrom.Visible = false;
                m_TextBoxPerformanceRatiosTo.Visible = false;
                m_TextBoxPerformanceRatios.Visible = true;
            }
        }

        /// <summary>
        /// Profitability ratios version. As in the other handlers, exactly one of the two layouts
        /// is visible after each change.
        /// </summary>
        private void m_TPComboBoxProfitabilityRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxProfitabilityRatiosoperator.Text == "Between")
            {
                m_TextBoxProfitabilityRatios.Visible = false;
                m_TextBoxProfitabilityRatiosFrom.Visible = true;
                m_TextBoxProfitabilityRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxProfitabilityRatiosFrom.Visible = false;
                m_TextBoxProfitabilityRatiosTo.Visible = false;
                m_TextBoxProfitabilityRatios.Visible = true;
            }
        }

        /// <summary>
        /// Solvency ratios version of the swap, driven by the operator combo box text.
        /// </summary>
        private void m_TPComboBoxSolvencyRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxSolvencyRatiosoperator.Text == "Between")
            {
                m_TextBoxSolvencyRatios.Visible = false;
                m_TextBoxSolvencyRatiosFrom.Visible = true;
                m_TextBoxSolvencyRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxSolvencyRatiosFrom.Visible = false;
                m_TextBoxSolvencyRatiosTo.Visible = false;
                m_TextBoxSolvencyRatios.Visible = true;
            }
        }

        /// <summary>
        /// Statistical ratios version: "Between" shows the From/To pair, and anything else shows
        /// the single box.
        /// </summary>
        private void m_TPComboBoxStatisticalRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxStatisticalRatiosoperator.Text == "Between")
            {
                m_TextBoxStatisticalRatios.Visible = false;
                m_TextBoxStatisticalRatiosFrom.Visible = true;
                m_TextBoxStatisticalRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxStatisticalRatiosFrom.Visible = false;
                m_TextBoxStatisticalRatiosTo.Visible = false;
                m_TextBoxStatisticalRatios.Visible = true;
            }
        }

        /// <summary>
        /// Valuation ratios version of the same single-versus-range swap.
        /// </summary>
        private void m_TPComboBoxValuationRatiosoperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxValuationRatiosoperator.Text == "Between")
            {
                m_TextBoxValuationRatios.Visible = false;
                m_TextBoxValuationRatiosFrom.Visible = true;
                m_TextBoxValuationRatiosTo.Visible = true;
            }
            else
            {
                m_TextBoxValuationRatiosFrom.Visible = false;
                m_TextBoxValuationRatiosTo.Visible = false;
                m_TextBoxValuationRatios.Visible = true;
            }
        }

        /// <summary>
        /// Version for the group named Other, with the same rule as the other operator combo boxes.
        /// </summary>
        private void m_TPComboBoxOtheroperator_SelectedIndexChanged
            (object sender, System.EventArgs e)
        {

            if (m_TPComboBoxOtheroperator.Text == "Between")
            {
                m_TextBoxOther.Visible = false;
                m_TextBoxOtherFrom.Visible = true;
                m_TextBoxOtherTo.Visible = true;
            }
            else
            {
                m_TextBoxOtherFrom.Visible = false;
                m_TextBoxOtherTo.Visible = false;
                m_TextBoxOther.Visible = true;
            }
        }

        /// <summary>
        /// Filters keys typed into m_TextBoxActivityRatios. Setting e.Handled to true drops the key
        /// before it reaches the box. Keys from VAL_ASCII_0 to VAL_ASCII_9, VAL_ASCII_Point,
        /// VAL_ASCII_BACKSPACE and VAL_ASCII_MINUS_NUM_PAD can pass, subject to the checks below.
        /// All other keys are dropped.
        /// </summary>
        private void m_TextBoxActivityRatios_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The text is read before this key is applied, so the checks see the box as it was.
            string strText = m_TextBoxActivityRatios.Text;

            int intCharcter = e.KeyChar;

            // This condition is true only when the key is outside the range and is none of the
            // three listed extras.
            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) &&
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                // A point is kept only while the text has no "." yet, so a value holds at most
                // one. The early return skips the minus check, which cannot match this key anyway.
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                // The minus key is taken only into an empty box, so it can only lead. For example,
                // minus then 5 gives "-5", but minus after "5" is dropped. The check covers the
                // whole text, so minus is dropped even with the caret at the start of "5".
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the lower bound of the activity ratios range: digits, one "." and a
        /// leading minus, with backspace always passing.
        /// </summary>
        private void m_TextBoxActivityRatiosFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxActivityRatiosFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                // A lower bound such as "-2.5" can be typed in that order, but a minus added after
                // any character is rejected.
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the upper bound of the activity ratios range.
        /// </summary>
        private void m_TextBoxActivityRatiosTo_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxActivityRatiosTo.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) && 
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                // A second point is refused while the box holds "." anywhere. For example, with
                // "1.2" present the key is dropped.
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for the single balance sheet value box with the same digit, point,
        /// backspace and leading-minus rules.
        /// </summary>
        private void m_TextBoxBalanceSheet_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxBalanceSheet.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the balance sheet lower bound.
        /// </summary>
        private void m_TextBoxBalanceSheetFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxBalanceSheetFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the balance sheet upper bound.
        /// </summary>
        private void m_TextBoxBalanceSheetTo_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxBalanceSheetTo.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for the single cash flow value box.
        /// </summary>
        private void m_TextBoxCashFlow_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCashFlow.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                 (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                 && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the cash flow lower bound.
        /// </summary>
        private void m_TextBoxCashFlowFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCashFlowFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the cash flow upper bound.
        /// </summary>
        private void m_TextBoxCashFlowTo_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCashFlowTo.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for the single coverage ratios value box.
        /// </summary>
        private void m_TextBoxCoverageRatios_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCoverageRatios.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the coverage ratios lower bound.
        /// </summary>
        private void m_TextBoxCoverageRatiosFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCoverageRatiosFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the coverage ratios upper bound.
        /// </summary>
        private void m_TextBoxCoverageRatiosTo_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxCoverageRatiosTo.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for the single income statement value box.
        /// </summary>
        private void m_TextBoxIncomeStatement_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxIncomeStatement.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) &&
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the income statement lower bound.
        /// </summary>
        private void m_TextBoxIncomeStatementFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxIncomeStatementFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the income statement upper bound.
        /// </summary>
        private void m_TextBoxIncomeStatementTo_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxIncomeStatementTo.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for the single liquidity ratios value box.
        /// </summary>
        private void m_TextBoxLiquidityRatios_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxLiquidityRatios.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) && 
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) 
                && intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter for the liquidity ratios lower bound: digits, at most one ".", a minus only
        /// into an empty box, and backspace always.
        /// </summary>
        private void m_TextBoxLiquidityRatiosFrom_KeyPress
            (object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string strText = m_TextBoxLiquidityRatiosFrom.Text;

            int intCharcter = e.KeyChar;

            if ((intCharcter < CUIConstants.VAL_ASCII_0 || intCharcter > CUIConstants.VAL_ASCII_9) &&
                (intCharcter != CUIConstants.VAL_ASCII_Point && intCharcter != CUIConstants.VAL_ASCII_BACKSPACE) && 
                intCharcter != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (intCharcter == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (intCharcter == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
