/*
 * Filters keystrokes for a numeric range field so that only digits, one decimal point, Backspace
 * and Enter get through, with at most three digits before the point and two after it. Three
 * KeyPress handlers run nearly the same checks. Each one reads the current value from
 * m_TPTextBoxX, takes the caret position from the sending TextBox, and suppresses a key by setting
 * e.Handled. A value that fails the zero or range check raises a top-most message box and clears
 * m_TxtBoxDefault. Only m_TPTextBoxX_KeyPress goes on to call FormAndProcessRequest when Enter
 * passes every check, and Dispose releases the form's component container.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// KeyPress fires before the typed character is put into the box, so txt_String holds the
        /// value as it was before this key. Every check below therefore judges the old text
        /// together with the caret position where the new character would land.
        /// </summary>
        private void m_txtboxValueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string txt_String = m_TPTextBoxX.Text;
                TextBox txt = (TextBox)sender;

                // One-based slot the new character will take. With the caret at the very start,
                // SelectionStart is 0 and the index is 1; with the caret after three characters,
                // the index is 4.
                int Key_pressed_Cusrsor_Index = (txt.SelectionStart) + 1;   //position of the key pressed
                int keyEntered = e.KeyChar;
                if (txt_String.Length >= 0)
                {
                    // Backspace returns without setting Handled, so the deletion always goes
                    // through and none of the checks below run for it.
                    if (keyEntered == CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        return;
                    }
                    else if (((keyEntered < CUIConstants.VAL_ASCII_0) || (keyEntered > CUIConstants.VAL_ASCII_9)) && (keyEntered != CUIConstants.VAL_ASCII_Point) && (keyEntered != CUIConstants.VAL_ASCII_ENTER))
                    {
                        // Any key that is not a digit, the point or Enter is swallowed here.
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered == CUIConstants.VAL_ASCII_Point) && ((txt_String.Contains(".") == true)))
                    {
                        // A second decimal point is swallowed, so the text never holds more than
                        // one.
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9))
                    {
                        // The integer part is the text before the point, or the whole text when
                        // there is no point.
                        int index_Dot = txt_String.IndexOf(".", 0);
                        string sub_string = txt_String;
                        if (index_Dot != -1)
                        {
                            sub_string = txt_String.Substring(0, index_Dot).ToString();
                        }
                        // Without a point, a digit typed past the third position of a three-digit
                        // value is refused. For example, text "123" with the caret at the end
                        // gives index 4, which is over 3.
                        if (((txt_String.Contains(".")) == false) && (sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index > 3))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (txt_String.Contains(".") == true)
                        {
                            string sub_Decimal = txt_String;
                            // With a point and three integer digits, a digit typed within the
                            // first three positions is refused unless the text is six characters
                            // long. For example, "123.4" (length 5) with the caret at the start
                            // gives index 1, so the digit is swallowed.
                            if (((sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index <= 3)) && (txt_String.Length != 6))  //+ 1 was incremented to 999. as input should not exceed 6 positions
                            {
                                e.Handled = true;
                                return;
                            }
                            if (index_Dot != -1)
                                sub_Decimal = txt_String.Substring(index_Dot).ToString();

                            //Decimal position should only be 2
                            if (sub_Decimal.Length > 0)
                            {
                                sub_Decimal = sub_Decimal.Replace(".", "");
                                // After the point is stripped only the fractional digits remain;
                                // once there are two, a digit past position 3 is refused. For
                                // example, "12.34" with the caret at the end gives index 6.
                                if ((sub_Decimal.Length >= 2) && (Key_pressed_Cusrsor_Index > 3))
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (keyEntered == CUIConstants.VAL_ASCII_ENTER)
                    {
                        // On Enter, a value that parses to zero is rejected with a message and
                        // m_TxtBoxDefault is cleared. The length guard skips one-character text
                        // such as "0" or ".", so that text is not parsed here.
                        if ((txt_String.Length > 1) && (Convert.ToDouble(txt_String) == 0.0))
                        {
                            e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            return;
                        }
                    }
                    // The range checks look at the text before this key. A value that is already
                    // over the limit is therefore reported, and the digit, point or Enter pressed
                    // after it is swallowed.
                    if (((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9)) || ((keyEntered == CUIConstants.VAL_ASCII_BACKSPACE) || (keyEntered == CUIConstants.VAL_ASCII_Point) || keyEntered == CUIConstants.VAL_ASCII_ENTER))
                    {
                        if (txt_String.Contains(".") == true)
                        {
                            int index_Dot = txt_String.IndexOf(".", 0);
                            string sub_string = txt_String;
                            if (index_Dot != -1)
                            {
                                sub_string = txt_String.Substring(0, index_Dot).ToString();
                            }
                            //For at the pointers decimal divider and when cursor is placed at prior partin of the number.
                            if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String, CultureInfo.InvariantCulture) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                            {
                                // The whole value is compared with STOCK_TRENDS_MAX_NO_OF_RECORDS,
                                // parsed with the invariant culture so that "." is read as the
                                // decimal separator.
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else if ((sub_string != "") && (Convert.ToDouble(sub_string) > 999))
                            {
                                // Reached when the integer part alone is above 999. An empty
                                // integer part, as in ".5", is not parsed.
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                string sub_Decimal = txt_String;
                                if (index_Dot != -1)
                                    sub_Decimal = txt_String.Substring(index_Dot).ToString();

                                //Decimal position should only be 2
                                if (sub_Decimal.Length > 0)
                                {
                                    sub_Decimal = sub_Decimal.Replace(".", "");
                                }
                            }
                        }
                        //If decimal is not present.
                        else if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                        {
                            // Without a point the whole text is the integer part, so it is
                            // compared with STOCK_TRENDS_MAX_NO_OF_RECORDS directly.
                            CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception excep)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxDefault_KeyPress()", excep.Message, 1);
            }
        }

        /// <summary>
        /// Runs the same checks as the handler above: it reads m_TPTextBoxX, takes the caret from
        /// the sender and clears m_TxtBoxDefault when it rejects a value. An Enter that passes
        /// every check causes no further action here.
        /// </summary>
        private void m_txtBoxX_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string txt_String = m_TPTextBoxX.Text;
                TextBox txt = (TextBox)sender;
                // This is the same one-based landing slot of the new character that the first
                // handler uses.
                int Key_pressed_Cusrsor_Index = (txt.SelectionStart) + 1;   //position of the key pressed
                int keyEntered = e.KeyChar;

                if (txt_String.Length >= 0)
                {
                    if (keyEntered == CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        return;
                    }
                    else if (((keyEntered < CUIConstants.VAL_ASCII_0) || (keyEntered > CUIConstants.VAL_ASCII_9)) && (keyEntered != CUIConstants.VAL_ASCII_Point) && (keyEntered != CUIConstants.VAL_ASCII_ENTER))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered == CUIConstants.VAL_ASCII_Point) && ((txt_String.Contains(".") == true)))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9))
                    {
                        int index_Dot = txt_String.IndexOf(".", 0);
                        string sub_string = txt_String;
                        if (index_Dot != -1)
                        {
                            sub_string = txt_String.Substring(0, index_Dot).ToString();
                        }
                        // Like the first handler, it refuses a fourth integer digit typed after
                        // the third position when the text has no point.
                        if (((txt_String.Contains(".")) == false) && (sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index > 3))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (txt_String.Contains(".") == true)
                        {
                            string sub_Decimal = txt_String;
                            if (((sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index <= 3)) && (txt_String.Length != 6))  //+ 1 was incremented to 999. as input should not exceed 6 positions
                            {
                                e.Handled = true;
                                return;
                            }
                            if (index_Dot != -1)
                                sub_Decimal = txt_String.Substring(index_Dot).ToString();

                            //Decimal position should only be 2
                            if (sub_Decimal.Length > 0)
                            {
                                sub_Decimal = sub_Decimal.Replace(".", "");
                                // Two fractional digits already present block any further digit
                                // typed past position 3.
                                if ((sub_Decimal.Length >= 2) && (Key_pressed_Cusrsor_Index > 3))
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (keyEntered == CUIConstants.VAL_ASCII_ENTER)
                    {
                        // Text of one character, such as "0", is not checked for zero in this
                        // handler.
                        if ((txt_String.Length > 1) && (Convert.ToDouble(txt_String) == 0.0))
                        {
                            e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            return;
                        }
                    }
                    // The range limits apply to the text as it was before this key.
                    if (((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9)) || ((keyEntered == CUIConstants.VAL_ASCII_BACKSPACE) || (keyEntered == CUIConstants.VAL_ASCII_Point) || keyEntered == CUIConstants.VAL_ASCII_ENTER))
                    {
                        if (txt_String.Contains(".") == true)
                        {
                            int index_Dot = txt_String.IndexOf(".", 0);
                            string sub_string = txt_String;
                            if (index_Dot != -1)
                            {
                                sub_string = txt_String.Substring(0, index_Dot).ToString();
                            }
                            //For at the pointers decimal divider and when cursor is placed at prior partin of the number.
                            if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String, CultureInfo.InvariantCulture) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else if ((sub_string != "") && (Convert.ToDouble(sub_string) > 999))
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                string sub_Decimal = txt_String;
                                if (index_Dot != -1)
                                    sub_Decimal = txt_String.Substring(index_Dot).ToString();

                                //Decimal position should only be 2
                                if (sub_Decimal.Length > 0)
                                {
                                    sub_Decimal = sub_Decimal.Replace(".", "");
                                }
                            }
                        }
                        //If decimal is not present.
                        else if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                        {
                            CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception excep)
            {
                // Parse errors are logged, and the key goes through unsuppressed.
                CErrorLog.WriteLog("CFrmStockTrend", "m_txtBoxX_KeyPress()", excep.Message, 1);
            }
        }

        /// <summary>
        /// Applies the same filter with two differences. The two-decimal limit also covers a caret
        /// placed just after the point, and the zero check on Enter also covers one-character text.
        /// When Enter passes every check, the value is submitted through FormAndProcessRequest.
        /// </summary>
        private void m_TPTextBoxX_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string txt_String = m_TPTextBoxX.Text;
                TextBox txt = (TextBox)sender;
                // The caret slot is read from the sending box, while the value itself comes from
                // m_TPTextBoxX.
                int Key_pressed_Cusrsor_Index = (txt.SelectionStart) + 1;   //position of the key pressed
                int keyEntered = e.KeyChar;

                if (txt_String.Length >= 0)
                {
                    if (keyEntered == CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        return;
                    }
                    else if (((keyEntered < CUIConstants.VAL_ASCII_0) || (keyEntered > CUIConstants.VAL_ASCII_9)) && (keyEntered != CUIConstants.VAL_ASCII_Point) && (keyEntered != CUIConstants.VAL_ASCII_ENTER))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered == CUIConstants.VAL_ASCII_Point) && ((txt_String.Contains(".") == true)))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if ((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9))
                    {
                        int index_Dot = txt_String.IndexOf(".", 0);
                        string sub_string = txt_String;
                        if (index_Dot != -1)
                        {
                            sub_string = txt_String.Substring(0, index_Dot).ToString();
                        }
                        if (((txt_String.Contains(".")) == false) && (sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index > 3))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (txt_String.Contains(".") == true)
                        {
                            string sub_Decimal = txt_String;
                            if (((sub_string.Length >= 3) && (Key_pressed_Cusrsor_Index <= 3)) && (txt_String.Length != 6))  //+ 1 was incremented to 999. as input should not exceed 6 positions
                            {
                                e.Handled = true;
                                return;
                            }
                            if (index_Dot != -1)
                                sub_Decimal = txt_String.Substring(index_Dot).ToString();

                            //Decimal position should only be 2
                            if (sub_Decimal.Length > 0)
                            {
                                sub_Decimal = sub_Decimal.Replace(".", "");
                                // At most two decimals are allowed once the caret is past position
                                // 3 or after the point.
                                if ((sub_Decimal.Length >= 2) && ((Key_pressed_Cusrsor_Index > 3) || (Key_pressed_Cusrsor_Index > index_Dot + 1)))
                                {
                                    // For example, "1.23" with the caret just after the point
                                    // gives index 3. That is not over 3, but it is over index_Dot
                                    // + 1 = 2, so the digit is refused. With the caret before the
                                    // point the index is 2, and the digit goes into the integer
                                    // part.
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (keyEntered == CUIConstants.VAL_ASCII_ENTER)
                    {
                        // Unlike the two handlers above, a lone "0" is parsed and rejected here.
                        // "." is excluded because it cannot be parsed as a number.
                        if ((txt_String.Length > 0) && (txt_String != ".") && (Convert.ToDouble(txt_String) == 0.0))
                        {
                            e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            return;
                        }
                    }
                    if (((keyEntered >= CUIConstants.VAL_ASCII_0) && (keyEntered <= CUIConstants.VAL_ASCII_9)) || ((keyEntered == CUIConstants.VAL_ASCII_BACKSPACE) || (keyEntered == CUIConstants.VAL_ASCII_Point) || keyEntered == CUIConstants.VAL_ASCII_ENTER))
                    {
                        // Here too the range limits are applied to the text as it stood before the
                        // key.
                        if (txt_String.Contains(".") == true)
                        {
                            int index_Dot = txt_String.IndexOf(".", 0);
                            string sub_string = txt_String;
                            if (index_Dot != -1)
                            {
                                sub_string = txt_String.Substring(0, index_Dot).ToString();
                            }
                            //For at the pointers decimal divider and when cursor is placed at prior partin of the number.
                            if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String, CultureInfo.InvariantCulture) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else if ((sub_string != "") && (Convert.ToDouble(sub_string) > 999))
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                string sub_Decimal = txt_String;
                                if (index_Dot != -1)
                                    sub_Decimal = txt_String.Substring(index_Dot).ToString();

                                //Decimal position should only be 2
                                if (sub_Decimal.Length > 0)
                                {
                                    sub_Decimal = sub_Decimal.Replace(".", "");
                                }
                            }
                        }
                        //If decimal is not present.
                        else if ((txt_String != ".") && (txt_String != "") && (Convert.ToDouble(txt_String) > STOCK_TRENDS_MAX_NO_OF_RECORDS))
                        {
                            // Without a point, the whole value is compared with
                            // STOCK_TRENDS_MAX_NO_OF_RECORDS.
                            CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Tickerplant", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
                // This is reached only when no check returned or threw, so FormAndProcessRequest
                // runs only for an Enter whose text passed the zero and range checks. Empty text
                // skips both checks and also reaches this call.
                if (keyEntered == CUIConstants.VAL_ASCII_ENTER)
                {
                    FormAndProcessRequest();
                }
            }
            catch (Exception excep)
            {
                // A parse error also skips FormAndProcessRequest, because the call sits inside the
                // try block.
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxDefault_KeyPress()", excep.Message, 1);
            }
        }

        #region Clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call, where disposing is true, releases the component
            // container. During finalization, managed objects are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Dispose always runs last, so the form's own resources are released whether
            // or not there is a component container.
            base.Dispose(disposing);
        }
        #endregion
    }
}
