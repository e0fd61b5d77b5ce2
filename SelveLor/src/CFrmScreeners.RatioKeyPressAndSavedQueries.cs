/*
 * Filters keystrokes in the screener's numeric ratio boxes, and lets the user save, load and
 * delete named filter expressions. Each ratio box has its own KeyPress handler with the same
 * rules: digits, VAL_ASCII_Point, backspace, and a numpad minus only as the first character. Saved
 * queries live in m_objQueryHashTable as query name mapped to a '^'-joined token string, and the
 * combo m_ComboQueryName mirrors its keys. Saving joins m_objArrQuery into that string, while
 * selecting a name splits it back into m_objArrQuery and shows it space-separated in
 * m_RichTextBoxExpression. Both saving and removing hand the whole table to
 * WriteXmlScreenerCorpInfo, and a toggle button collapses or expands the query-builder area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;


using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;

/*--------------------------------------Class UICorporateInformation.CFrmScreeners--------------------------------------*/

namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {
        /// <summary>
        /// Filters keys for the liquidity "to" box. The text read is the content before this key is
        /// applied, so every check below looks at what is already typed. Setting Handled to true
        /// drops the key, and leaving it false lets the TextBox insert it.
        /// </summary>
        private void m_TextBoxLiquidityRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxLiquidityRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            // A key passes this first test only if it lies in the range VAL_ASCII_0..VAL_ASCII_9
            // or equals VAL_ASCII_Point, backspace or VAL_ASCII_MINUS_NUM_PAD. Anything else, such
            // as letters or a space, is rejected here.
            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    // Allows only one decimal point: with "12.5" already typed, a further point
                    // key is dropped. The early return skips the minus check, which could not
                    // match anyway.
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    // The minus key is accepted only while the box is empty, so "-3" can be typed
                    // but "3-" cannot. The check uses the whole text, not the caret position.
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same filter to the "other" value box: digits, a single point, backspace, and
        /// minus only into an empty box.
        /// </summary>
        private void m_TextBoxOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxOther.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    // The text already holds a point, for example "0.25", so a second point is
                    // refused.
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    // Any existing text, even a single digit, blocks the numpad minus.
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the "other from" bound box.
        /// </summary>
        private void m_TextBoxOtherFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxOtherFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    // A leading minus is allowed only when nothing has been typed yet.
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the "other to" bound box.
        /// </summary>
        private void m_TextBoxOtherTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxOtherTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    // One point per value. The check reads the whole current text, so a selected
                    // point that is about to be replaced still counts.
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the single performance-ratio box.
        /// </summary>
        private void m_TextBoxPerformanceRatios_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxPerformanceRatios.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    // The minus is accepted only as the very first character. Backspace passes the
                    // first test, so clearing the box lets a minus be typed again.
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the performance "from" bound.
        /// </summary>
        private void m_TextBoxPerformanceRatiosFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxPerformanceRatiosFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the performance "to" bound.
        /// </summary>
        private void m_TextBoxPerformanceRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxPerformanceRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the profitability-ratio box.
        /// </summary>
        private void m_TextBoxProfitabilityRatios_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxProfitabilityRatios.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the profitability "from" bound.
        /// </summary>
        private void m_TextBoxProfitabilityRatiosFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxProfitabilityRatiosFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the profitability "to" bound.
        /// </summary>
        private void m_TextBoxProfitabilityRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxProfitabilityRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the solvency-ratio box.
        /// </summary>
        private void m_TextBoxSolvencyRatios_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxSolvencyRatios.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the solvency "from" bound.
        /// </summary>
        private void m_TextBoxSolvencyRatiosFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxSolvencyRatiosFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the solvency "to" bound.
        /// </summary>
        private void m_TextBoxSolvencyRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxSolvencyRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the statistical-ratio box.
        /// </summary>
        private void m_TextBoxStatisticalRatios_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxStatisticalRatios.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the statistical "from" bound.
        /// </summary>
        private void m_TextBoxStatisticalRatiosFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxStatisticalRatiosFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the statistical "to" bound.
        /// </summary>
        private void m_TextBoxStatisticalRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxStatisticalRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the valuation-ratio box. A change to the accepted
        /// keys has to be made in each of these copies.
        /// </summary>
        private void m_TextBoxValuationRatios_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxValuationRatios.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the valuation "from" bound.
        /// </summary>
        private void m_TextBoxValuationRatiosFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxValuationRatiosFrom.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same numeric filter to the valuation "to" bound.
        /// </summary>
        private void m_TextBoxValuationRatiosTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strText = m_TextBoxValuationRatiosTo.Text;

            int nKeyChar = e.KeyChar;

            if ((nKeyChar < CUIConstants.VAL_ASCII_0 || nKeyChar > CUIConstants.VAL_ASCII_9) &&
    (nKeyChar != CUIConstants.VAL_ASCII_Point && nKeyChar != CUIConstants.VAL_ASCII_BACKSPACE) &&
                    nKeyChar != CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                e.Handled = true;
            }
            else
            {
                if (nKeyChar == CUIConstants.VAL_ASCII_Point)
                {
                    if (strText.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (nKeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    if (strText != "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Stores the current token list under the name typed or selected in the combo. It refuses
        /// an invalid expression or an empty or "NEW" name, and asks before adding or overwriting.
        /// Any exception is written to the error log instead of reaching the user.
        /// </summary>
        private void m_btnSaveQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidateExpression returning -1 means the built expression is invalid, so
                // nothing is saved.
                if (-1 == ValidateExpression())
                {
                    CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string sProfileName = m_ComboQueryName.Text;

                // "NEW" is treated as the placeholder entry and cannot be used as a query name,
                // and an empty name is refused as well. Focus moves back to the combo so the user
                // can type a name.
                if (sProfileName == "NEW" || sProfileName == "")
                {
                    CTopMostMessageBox.Show("Please Enter Query Name", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ComboQueryName.Focus();
                    return;
                }
                DialogResult Response;
                if (m_objQueryHashTable.ContainsKey(sProfileName))
                {
                    // Stored values separate tokens with '^'. Turning them into spaces reproduces
                    // the displayed form, so "PE^>^10" compares as "PE > 10" with the expression
                    // box.
                    string strVal = Convert.ToString(m_objQueryHashTable[sProfileName]);
                    strVal = strVal.Replace("^", " ");
                    // If the displayed expression already matches the stored one, the method
                    // returns silently with no prompt and no write.
                    if (m_RichTextBoxExpression.Text == strVal)
                    {
                        return;
                    }
                    Response = CTopMostMessageBox.Show("Do You Want To Over Write Query ?", "Ticker MVT™", MessageBoxButtons.YesNo);
                }
                else
                {
                    Response = CTopMostMessageBox.Show("Do You Want To Save Query ?", "Ticker MVT™", MessageBoxButtons.YesNo);
                }
                if (Response == DialogResult.Yes)
                {
                    string sTemp = "";
                    // Builds the stored form from m_objArrQuery, not from the rich text box, so
                    // the token list must match what is shown. Tokens ["PE", ">", "10"] become
                    // "PE^>^10", and an empty list gives "".
                    for (int i = 0; i < m_objArrQuery.Count; i++)
                    {
                        if (i == 0)
                        {
                            sTemp = Convert.ToString(m_objArrQuery[i]);
                        }
                        else
                        {
                            sTemp = sTemp + "^" + Convert.ToString(m_objArrQuery[i]);
                        }
                    }
                    // An existing name is overwritten in place. A new name is added both to the
                    // table and to the combo items so the two stay in step.
                    if (m_objQueryHashTable.ContainsKey(sProfileName))
                    {
                        m_objQueryHashTable[sProfileName] = sTemp;
                    }
                    else
                    {
                        m_objQueryHashTable.Add(sProfileName, sTemp);
                        m_ComboQueryName.Items.Add(sProfileName);
                    }
                    // Called only after the table is updated, and it receives the whole table, so
                    // every saved query is passed on each save.
                    WriteXmlScreenerCorpInfo(Name, m_objQueryHashTable);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the form name and method name. The user sees no
                // message.
                CErrorLog.WriteLog(m_strFormName, "m_btnSaveQuery_Click()", ex.Message, (Int16)CUIConstants.EN_MSG_TYPE.MSG_TICKERPLANT_ERROR);

            }
        }

        /// <summary>
        /// Restricts query-name typing: spaces and VAL_ASCII_Point are always blocked, and the
        /// first character must be a letter.
        /// </summary>
        private void m_ComboQueryName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyChar is converted to its numeric code so it can be compared with the
                // CUIConstants values.
                Int32 iKeyValue = Convert.ToInt32(e.KeyChar);
                if (iKeyValue == CUIConstants.VAL_ASCII_Space || iKeyValue == CUIConstants.VAL_ASCII_Point)
                {
                    e.Handled = true;
                    return;
                }

                // && binds tighter than ||, so this holds when a selection starts at position 0 or
                // when the combo is empty. In both cases the key will become the first character.
                if (m_ComboQueryName.SelectionLength > 0 && m_ComboQueryName.SelectionStart == 0 || m_ComboQueryName.Text.Length == 0)
                {
                    // Only keys in the VAL_ASCII_a..z or VAL_ASCII_A..Z ranges are let through at
                    // the start. Every other key, including digits and control keys, is suppressed
                    // in that state. Later positions accept anything except space and point.
                    if ((iKeyValue >= CUIConstants.VAL_ASCII_a && iKeyValue <= CUIConstants.VAL_ASCII_z) || (iKeyValue >= CUIConstants.VAL_ASCII_A && iKeyValue <= CUIConstants.VAL_ASCII_Z))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboQueryName_KeyPress()", ex.Message, (Int16)CUIConstants.EN_MSG_TYPE.MSG_TICKERPLANT_ERROR);

            }
        }

        /// <summary>
        /// Deletes the selected query after confirmation, but only when m_strUserId is not empty.
        /// Otherwise the click does nothing.
        /// </summary>
        private void m_BtnProfileRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_strUserId != "")
                {
                    // "NEW" and an empty name do not refer to a stored query, so a warning is
                    // shown instead.
                    if (m_ComboQueryName.Text == "NEW" || m_ComboQueryName.Text == "")
                    {
                        CTopMostMessageBox.Show("Please Select Query Name To Delete", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    string sProfile = m_ComboQueryName.Text;
                    DialogResult dialogResult = CTopMostMessageBox.Show("Are You Sure,You Want To Remove Query  " + '-' + " " + sProfile + " ?", "Ticker MVT™", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // A name typed into the combo but never saved is not in the table. In that
                        // case nothing is removed, even after the user confirms.
                        if (m_objQueryHashTable.ContainsKey(sProfile))
                        {
                            m_objQueryHashTable.Remove(sProfile);
                            // The table is written out after the removal, then the combo item is
                            // dropped, keeping the list and the stored table consistent.
                            WriteXmlScreenerCorpInfo(Name, m_objQueryHashTable);  
                            m_ComboQueryName.Items.Remove(sProfile);
                            // Selecting index 0 raises SelectedIndexChanged when the index
                            // changes, which reloads the expression box and token list for that
                            // entry.
                            m_ComboQueryName.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnProfileRemove_Click()", ex.Message, (Int16)CUIConstants.EN_MSG_TYPE.MSG_TICKERPLANT_ERROR);

            }
        }

        /// <summary>
        /// When the combo loses focus with blank or whitespace-only text, item 0 is selected, so
        /// the combo never stays empty.
        /// </summary>
        private void m_ComboQueryName_Leave(object sender, EventArgs e)
        {
            if (m_ComboQueryName.Text.Trim() == "")
            {
                m_ComboQueryName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the expression state for the newly selected entry. The token list is always
        /// cleared, and the brace-count table is reset to hold "(" mapped to 0.
        /// </summary>
        private void m_ComboQueryName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_objArrQuery.Clear();
                m_objBracesCountHashTable.Clear();
                m_objBracesCountHashTable.Add("(", 0);
                // For "NEW" the expression box is blanked and the brace table is cleared again, so
                // it ends empty rather than holding the "(" entry.
                if (m_ComboQueryName.Text == "NEW")
                {
                    m_RichTextBoxExpression.Text = "";
                    m_objBracesCountHashTable.Clear();
                }
                else
                {
                    string sQueryName = m_ComboQueryName.Text;
                    // Reads the stored '^' string for the chosen name, and Convert.ToString turns
                    // a null value into "".
                    string sTemp = Convert.ToString(m_objQueryHashTable[sQueryName]);
                    m_RichTextBoxExpression.Text = sTemp.Replace("^", " ");
                    string[] sTempArr;
                    // Splitting restores the tokens that the save handler joined. "PE^>^10" yields
                    // three tokens, while an empty stored value yields a single empty token.
                    sTempArr = sTemp.Split('^');
                    for (int i = 0; i < sTempArr.Length; i++)
                    {
                        m_objArrQuery.Add(sTempArr[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged, and the state cleared above stays cleared.
                CErrorLog.WriteLog(m_strFormName, "m_ComboQueryName_SelectedIndexChanged()", ex.Message, (Int16)CUIConstants.EN_MSG_TYPE.MSG_TICKERPLANT_ERROR);
            }
        }

        /// <summary>
        /// Toggles between a collapsed and an expanded header. The button's own text is the state,
        /// HIDE_STRING meaning the detail area is currently shown.
        /// </summary>
        private void m_btnHideandDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_btnHideandDetail.Text == HIDE_STRING)
                {
                    // Collapses the header to a 1240 by 47 strip and hides the builder, the
                    // expression group and the action buttons. The button then reads
                    // DETAILS_STRING so the next click expands the header.
                    m_PanelHeader.Size = new Size(1240, 47);
                    m_GroupBoxQueryBuilder.Visible = false;
                    m_GroupBoxExpession.Visible = false;
                    m_BtnClearQuery.Visible = false;
                    m_btnBack.Visible = false;
                    m_btnClose.Visible = false;
                    m_btnSaveQuery.Visible = false;
                    m_btnHideandDetail.Text = DETAILS_STRING;
					// Records the collapsed layout as tab index 1 in the filter criteria.
					m_stFilterCriteria.m_nTabIndex = 1;
                }
                else
                {
                    // Restores the 1240 by 360 header and shows the same controls that the other
                    // branch hides. The two branches must stay mirror images, or a control can be
                    // left hidden.
                    m_PanelHeader.Size = new Size(1240, 360);
                    m_GroupBoxQueryBuilder.Visible = true;
                    m_GroupBoxExpession.Visible = true;
                    m_BtnClearQuery.Visible = true;
                    m_btnBack.Visible = true;
                    m_btnClose.Visible = true;
                    m_btnSaveQuery.Visible = true;
                    m_btnHideandDetail.Text = HIDE_STRING;
					// Records the expanded layout as tab index 2, the counterpart of 1 in the
					// collapsed branch.
					m_stFilterCriteria.m_nTabIndex = 2;
                }

            }
            catch (Exception ex)
            {
                // An error leaves the layout partly toggled and is only written to the log.
                CErrorLog.WriteLog(m_strFormName, "m_btnHideandDetail_Click()", ex.Message, (Int16)CUIConstants.EN_MSG_TYPE.MSG_TICKERPLANT_ERROR);
            }
        }
    }
}
