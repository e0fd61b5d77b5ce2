/*
 * Manages the open-gap filter of the stock trend grid: it blanks zero values in the open-gap
 * column, fills and presets the operator combo (">", ">=", "=", "Between"), shows the single-value
 * or from/to panel that matches the chosen operator, and filters keystrokes typed into the value
 * boxes. A range selection or an Enter key in a value box ends in FormAndProcessRequest, with
 * m_nLastUpdateTime reset to -1 first, but only after the entered values pass their checks.
 * CheckWorkSpaceLoad chooses between keeping saved settings and applying the defaults: ">=" with
 * 2, or 2 to 50 for "Between". Exceptions are caught and written to CErrorLog, so a failed parse
 * ends a handler without a request or a rethrow.
 */
using System;
using System.Linq;
using FennoRel;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// Walks every grid row and looks only at the open-gap cell, skipping null cells. Text of
        /// exactly "0", "0.0" or "0.00" becomes DBNull so the cell shows empty. Any other non-empty
        /// text shorter than five characters is parsed and rewritten with two decimals: "1.5"
        /// becomes "1.50" and "12" becomes "12.00". "123.4" has five characters and is left as it
        /// is.
        /// </summary>
        private void SetZeroToBlank()
        {
            try
            {
                for (int nRowIndex = 0; nRowIndex < m_dgvGridView.Rows.Count; nRowIndex++)
                {
                    if (m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value != null)
                    {
                        if (m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value.ToString() == "0" || m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value.ToString() == "0.0" ||
                            m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value.ToString() == "0.00")
                        {
                            m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value = DBNull.Value;
                        }
                        else if (m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value.ToString() != "" && m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value.ToString().Length < 5)
                        {
                            double val = Convert.ToDouble(m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value);
                            m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NOPEN_GAP].Value = val.ToString("0.00");
                        }
                    }
                }
            }
            catch (Exception _oException)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "SetZeroToBlank()", _oException.Message, CConstants.ERROR_LEVELS.LEVEL_LOW);
            }
        }

        /// <summary>
        /// The first call adds the four operators in a fixed order, so index 1 is "&gt;=", which
        /// the else branch below relies on. Later calls only reset or restore the selection. Every
        /// path returns 0.
        /// </summary>
        private Int16 FillRangeComboBox()
        {
            if (m_ComboBoxRange.Items.Count == 0)
            {
                m_ComboBoxRange.Items.Add(">");
                m_ComboBoxRange.Items.Add(">=");
                m_ComboBoxRange.Items.Add("=");
                m_ComboBoxRange.Items.Add("Between");

                String TemplateComboText = "";

                // Maps the saved Range code to operator text: "1" gives ">", "2" gives ">=", "3"
                // gives "=", and "4" gives "Between". Any other value, including an empty one,
                // falls back to ">=".
                switch (Range)
                {
                    case "1":
                        TemplateComboText = ">";
                        break;
                    case "2":
                        TemplateComboText = ">=";
                        break;
                    case "3":
                        TemplateComboText = "=";
                        break;
                    case "4":
                        TemplateComboText = "Between";
                        break;
                    default:
                        TemplateComboText = ">=";
                        break;
                }
                
                // While a workspace loads, only the gap-type trends take the saved operator. Every
                // other trend text is forced to ">=" with a default value of 2.
                if (CheckWorkSpaceLoad)
                {
                    if (m_TPStockTrendCombo.Text != "Open Gap Up" && m_TPStockTrendCombo.Text != "Open Gap Down" &&
                        m_TPStockTrendCombo.Text != "Gap Up with Low > Prev. High" && m_TPStockTrendCombo.Text != "Gap Up with Low > Prev. High" &&
                        m_TPStockTrendCombo.Text != "Gap Down with High < Prev. Low" && m_TPStockTrendCombo.Text != "Gap Up with Open = Low" &&
                        m_TPStockTrendCombo.Text != "Gap Up with Open = High" && m_TPStockTrendCombo.Text != "Gap Down with Open = Low" &&
                        m_TPStockTrendCombo.Text != "Gap Down with Open = High")
                    {
                        m_ComboBoxRange.Text = ">=";
                        m_TxtBoxDefault.Text = Convert.ToString(2);
                    }
                    else
                    {
                        m_ComboBoxRange.Text = TemplateComboText;
                    }
                }
                else
                {
                    // Index 1 is ">=" because of the order of the Add calls above. The default
                    // value box is set to 2 to match.
                    m_ComboBoxRange.SelectedIndex = 1;
                    m_TxtBoxDefault.Text = Convert.ToString(2); 
                }             
            }
            else if (CheckWorkSpaceLoad == false)
            {
                // The list is already filled and no workspace is loading, so the operator returns
                // to ">=" and the default value to 2 without re-adding the items.
                m_ComboBoxRange.SelectedItem = ">=";
                m_TxtBoxDefault.Text = Convert.ToString(2);
            }
            else
            {
                // The list is already filled and a workspace is loading, so the saved Range code
                // is shown as its operator.
                m_ComboBoxRange.Text = Range == "1" ? ">" : Range == "3" ? "=" : Range == "4" ? "Between" : ">=";
            }
            return 0;
        }

        /// <summary>
        /// Runs when the operator changes. It first lets EnableDisablecontrols arrange the panels.
        /// For "Between", outside a workspace load, it resets the bounds to 2 and 50, checks them
        /// and stores them in m_stFilterCriteria. For any other operator, outside a load, it checks
        /// the single value and stores it. It then issues a new request. Any rejected or empty
        /// value returns early, so no request is sent with a value that failed.
        /// </summary>
        private void m_ComboBoxRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The link/unlink button is raised and placed before anything else, so it stays
                // visible above the panels whichever branch runs next.
                m_ButtonLinkUnlink.BringToFront();
                if (m_TPStockTrendCombo.Text == "At Lower Circuit" || m_TPStockTrendCombo.Text == "At Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                {
                    m_ButtonLinkUnlink.Location = new Point(926,31);
                }
                else
                {
                    m_ButtonLinkUnlink.Location = new Point(926, 31); 
                }
                // Nothing happens until the combo has been filled, because the panel logic and the
                // defaults depend on the operator text.
                if (m_ComboBoxRange.Items.Count > 0)
                {
                    // Called before any values are read, so the matching panel is enabled and
                    // blank boxes already hold their defaults (2, or 2 to 50).
                    EnableDisablecontrols();
                    if (m_ComboBoxRange.Text == "Between")
                    {
                        // Outside a workspace load, "Between" always restarts from From 2 and To
                        // 50. Each bound must lie strictly between 0 and 1000 before it is stored.
                        // With the defaults, 2 and 50 both pass, and both are stored before the
                        // request.
                        if (CheckWorkSpaceLoad == false)
                        {
                            m_TxtBoxFrom.Text = 2.ToString();
                            m_TxtBoxTo.Text = 50.ToString();
                            m_TxtBoxDefault.Text = 2.ToString();
                            string strTempBoxValueFrom = m_TxtBoxFrom.Text;
                            string strTempBoxValueTo = m_TxtBoxTo.Text;
                            if (strTempBoxValueFrom != "")
                            {
                                // Convert.ToDecimal throws on non-numeric text. The handler's
                                // catch logs it and no request is made.
                                decimal nOpenValue = Convert.ToDecimal(strTempBoxValueFrom);
                                if (nOpenValue > 0 && nOpenValue < 1000)
                                {
                                    m_stFilterCriteria.m_nOpenGapFrom = nOpenValue;
                                    if (m_stFilterCriteria.m_nOpenGapFrom == 0)
                                        return;
                                }
                                else
                                {
                                    // Zero and values of 1000 or more each get their own message.
                                    // The offending box is cleared and the handler returns without
                                    // a request.
                                    if (nOpenValue == 0)
                                    {
                                        CTopMostMessageBox.Show("Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        m_TxtBoxFrom.Text = "";
                                        return;
                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        m_TxtBoxFrom.Text = "";
                                        return;
                                    }
                                }
                            }
                            else
                                return;
                            // The To bound goes through the same 0 < value < 1000 rule and is
                            // stored in m_nOpenGapTo only after From was accepted.
                            if (strTempBoxValueTo != "")
                            {
                                decimal nOpenValue = Convert.ToDecimal(strTempBoxValueTo);
                                if (nOpenValue > 0 && nOpenValue < 1000)
                                {
                                    m_stFilterCriteria.m_nOpenGapTo = nOpenValue;
                                    if (m_stFilterCriteria.m_nOpenGapTo == 0)
                                        return;
                                }
                                else
                                {
                                    if (nOpenValue == 0)
                                    {
                                        CTopMostMessageBox.Show("Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        m_TxtBoxTo.Text = "";
                                        return;
                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        m_TxtBoxTo.Text = "";
                                        return;
                                    }
                                }
                            }
                            else
                                return;
                            // Reached only when both bounds were accepted. The button moves to
                            // (390, 31), and control then falls through to the request below.
                            m_ButtonLinkUnlink.BringToFront();
                            m_ButtonLinkUnlink.Enabled = true;	
                            m_ButtonLinkUnlink.Visible = true;
                            m_ButtonLinkUnlink.Location = new Point(390, 31);
                        }
                        else
                        {
                            // During a workspace load the saved From and To texts are kept. The
                            // panel is only brought forward and enabled, and the values are not
                            // checked again here.
                            m_PanelBetween.BringToFront();
                            m_ButtonLinkUnlink.BringToFront();
                            m_ButtonLinkUnlink.Enabled = true;
                            m_ButtonLinkUnlink.Visible = true;
                            m_ButtonLinkUnlink.Location = new Point(926, 31);
                            m_PanelBetween.Enabled = true;
                            m_TxtBoxFrom.Enabled = true;
                            m_TxtBoxTo.Enabled = true;
                        }
                    }
                    else if (CheckWorkSpaceLoad == false)
                    {
                        // Single-value operators outside a workspace load check the default box. A
                        // value strictly between 0 and 1000 is stored in m_nOpenGap. Zero, or 1000
                        // and above, clears the box and aborts, and an empty box aborts silently.
                        String strTempBoxValue = m_TxtBoxDefault.Text;
                        m_ButtonLinkUnlink.BringToFront();
                        m_ButtonLinkUnlink.Location = new Point(926, 31);
                        if (strTempBoxValue != "")
                        {
                            decimal nOpenValue = Convert.ToDecimal(strTempBoxValue);
                            if (nOpenValue > 0 && nOpenValue < 1000)
                            {
                                m_stFilterCriteria.m_nOpenGap = nOpenValue;
                                if (m_stFilterCriteria.m_nOpenGap == 0)
                                    return;
                            }
                            else
                            {
                                if (nOpenValue == 0)
                                {
                                    CTopMostMessageBox.Show("Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    m_TxtBoxDefault.Text = "";
                                    return;
                                }
                                else
                                {
                                    CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    m_TxtBoxDefault.Text = "";
                                    return;
                                }
                            }
                        }
                        else
                            return;
                    }
                    // Reached after accepted Between bounds, after an accepted single value, or in
                    // any workspace-load case. The update time is reset to -1 before the request
                    // is formed.
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception _oException)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ComboBoxRange_SelectedIndexChanged()", _oException.Message, CConstants.ERROR_LEVELS.LEVEL_MEDIUM);
            }
        }

        /// <summary>
        /// Starts with both panels disabled. For the gap-type trends it enables the panel that
        /// matches the operator: the from/to panel for "Between", otherwise the single-value panel.
        /// Blank boxes are filled with 2, or 2 and 50. For any other non-empty trend text the range
        /// combo is disabled and the value box is cleared. An empty trend text leaves both panels
        /// disabled. Returns 0, even after a logged exception.
        /// </summary>
        private Int16 EnableDisablecontrols()
        {
            try
            {
                m_PanelBetween.Enabled = false;
                m_PanelDefault.Enabled = false;

                if (m_TPStockTrendCombo.Text == "Open Gap Up" || m_TPStockTrendCombo.Text == "Open Gap Down" || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High"
                    || m_TPStockTrendCombo.Text == "Gap Up with Low > Prev. High" || m_TPStockTrendCombo.Text == "Gap Down with High < Prev. Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = Low" || m_TPStockTrendCombo.Text == "Gap Up with Open = High" ||
                    m_TPStockTrendCombo.Text == "Gap Down with Open = Low" || m_TPStockTrendCombo.Text == "Gap Down with Open = High")
                {

                    // The two panels are shown and hidden in opposite pairs, so exactly one value
                    // entry area is visible for a gap-type trend.
                    if (m_ComboBoxRange.Text == "Between")
                    {
                        if (m_TxtBoxFrom.Text == "")
                            m_TxtBoxFrom.Text = Convert.ToString(2);
                        if(m_TxtBoxTo.Text == "")
                            m_TxtBoxTo.Text = Convert.ToString(50);

                        this.m_PanelBetween.BringToFront();
                        m_PanelBetween.Enabled = true;
                        m_ButtonLinkUnlink.Enabled = true;
                        m_ButtonLinkUnlink.Visible = true;
                        m_ButtonLinkUnlink.Location = new Point(926, 31);
                        m_TxtBoxFrom.Enabled = true;
                        m_TxtBoxTo.Enabled = true;
                        m_PanelBetween.Visible = true;
                        m_PanelDefault.Visible = false;
                    }
                    else
                    {
                        this.m_PanelDefault.BringToFront();
                        m_PanelDefault.Enabled = true;
                        m_TxtBoxDefault.Enabled = true;
                        m_PanelBetween.Visible = false;
                        m_ButtonLinkUnlink.Enabled = true;
                        m_ButtonLinkUnlink.Visible = true;
                        m_ButtonLinkUnlink.Location = new Point(926, 31);
                        m_PanelDefault.Visible = true;
                        if (m_TxtBoxDefault.Text == "")
                            m_TxtBoxDefault.Text = Convert.ToString(2);
                    }
                }
                else
                {
                    // Trends outside the gap list take no range value, so the operator combo is
                    // locked and the single-value box emptied.
                    if (m_TPStockTrendCombo.Text != "")
                    {
                        m_ComboBoxRange.Enabled = false;
                        this.m_PanelDefault.BringToFront();
                        m_TxtBoxDefault.Text = "";
                    }
                }
            }
            catch (Exception _oException)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "EnableDisablecontrols()", _oException.Message, CConstants.ERROR_LEVELS.LEVEL_MEDIUM);
            }
            return 0;
        }

        /// <summary>
        /// Final check before an Enter-triggered request. For "Between", both boxes must be
        /// non-empty, neither may be the literal text "0", and To must be at least From: From 10
        /// and To 5 is rejected, while 5 and 5 passes. For other operators the default box must be
        /// non-empty and not "0". Text such as "0.0" passes this method; the key handlers catch it
        /// on Enter instead. Any failure shows a message and returns without a request.
        /// </summary>
        private void OpenGapValidation()
        {
            // The operator is compared by object reference. It matches because the combo items
            // were added from the same string literal, and the runtime interns literals.
            if (m_ComboBoxRange.SelectedItem == (object)"Between")
            {
                if ((m_TxtBoxFrom.Text.Length == 0) || (m_TxtBoxTo.Text.Length == 0))
                {
                    CTopMostMessageBox.Show("No Value Field Should Be Blank", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_TxtBoxFrom.Text == "0")
                {
                    CTopMostMessageBox.Show("Value should be Greater than Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TxtBoxFrom.Text = "";
                    return;
                }
                if (m_TxtBoxTo.Text == "0")
                {
                    CTopMostMessageBox.Show("Value should be Greater than Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TxtBoxTo.Text = "";
                    return;
                }
                // Both texts are parsed as decimals here, so non-numeric text throws to the
                // calling key handler's catch, which logs it.
                if (Convert.ToDecimal(m_TxtBoxTo.Text) < Convert.ToDecimal(m_TxtBoxFrom.Text))
                {
                    CTopMostMessageBox.Show("Maximum Range Value Can Not Be Less Than Minimum Range Value", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                if (m_TxtBoxDefault.Text.Length == 0)
                {
                    CTopMostMessageBox.Show("No Value Field Should Be Blank", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_TxtBoxDefault.Text == "0")
                {
                    CTopMostMessageBox.Show("Value should be Greater than Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TxtBoxDefault.Text = "";
                    return;
                }
            }
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Filters keys typed into the single-value box so that only digits, one decimal point,
        /// backspace and Enter get through. Limits are checked against the text before the key is
        /// applied, combined with the caret position. On Enter, once the value has passed, it runs
        /// OpenGapValidation.
        /// </summary>
        private void m_TxtBoxDefault_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The From and To texts are read but play no part in the checks below. Only the
                // default box's own text matters.
                string strString = m_TxtBoxFrom.Text;
                string strString2 = m_TxtBoxTo.Text;
                string strString1 = m_TxtBoxDefault.Text;

                TextBox TxtBox = (TextBox)sender;
                // nChkLen is the 1-based position the typed character would take. For a caret at
                // the end of "12", SelectionStart is 2, so nChkLen is 3.
                int nChkLen = TxtBox.SelectionStart;
                nChkLen = nChkLen + 1;
                int nAsciiKey = Convert.ToInt32(e.KeyChar);

                if (strString1.Length >= 0)
                {
                    // Backspace returns at once, so it is never blocked and never triggers
                    // validation.
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        return;
                    }
                    else if (nAsciiKey < (int)CUIConstants.VAL_ASCII_0 || nAsciiKey > (int)CUIConstants.VAL_ASCII_9)
                    {
                        // Setting Handled to true stops the TextBox from inserting the character.
                        // Letters and other symbols are dropped here, while the point and Enter go
                        // on to later checks.
                        if (nAsciiKey != (int)CUIConstants.VAL_ASCII_Point && nAsciiKey != (int)CUIConstants.VAL_ASCII_ENTER)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    // A second decimal point is refused when the text already contains one.
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_Point && strString1.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                    if (nAsciiKey >= (int)CUIConstants.VAL_ASCII_0 && nAsciiKey <= (int)CUIConstants.VAL_ASCII_9)
                    {
                        int nOpenPointLocation = strString1.IndexOf(".", 0);
                        string strBefDotStr = strString1;
                        if (nOpenPointLocation != -1)
                        {
                            strBefDotStr = strString1.Substring(0, nOpenPointLocation).ToString();
                        }
                        // Without a point, a fourth integer digit is refused when it would land
                        // past position 3. For example, "123" with the caret at the end gives
                        // nChkLen 4, so the key is blocked.
                        if (strString1.Contains(".") == false && strBefDotStr.Length  >= 3 && nChkLen > 3 )
                        {
                            e.Handled = true;
                            return;
                        }

                        if (strString1.Contains("."))
                        {
                            string strAftDotStr = strString1;
                            // With a point present and three or more integer digits, a digit typed
                            // within the first three positions is refused unless the text is
                            // already six characters long.
                            if (strBefDotStr.Length >= 3 && nChkLen <= 3 && strString1.Length != 6)
                            {
                                e.Handled = true;
                                return;
                            }
                            if (nOpenPointLocation != -1)
                            {
                                strAftDotStr = strString1.Substring(nOpenPointLocation).ToString();
                            }
                            if (strAftDotStr.Length > 0)
                            {
                                strAftDotStr = strAftDotStr.Replace(".", "");
                                // Limits the fraction to two digits when typing past position 3.
                                // For "1.25" with the caret at the end, nChkLen is 5 and the
                                // fraction "25" has two digits, so the key is blocked. For "12.5",
                                // the fraction has one digit, so the key is allowed and gives
                                // "12.55".
                                if ((strAftDotStr.Length >= 2) && nChkLen > 3)
                                {
                                    e.Handled = true; 
                                    return;
                                }
                            }
                        }
                    }
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                    {
                        // On Enter, multi-character text whose value is zero, such as "0.0" or
                        // "00", is refused and cleared. A single "0" is left for OpenGapValidation
                        // to reject.
                        if (strString1.Length > 1 && Convert.ToDouble(strString1) == 0)
                        {
                           e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxDefault.Text = "";
                            return;
                        }
                    }
                    if (nAsciiKey >= (int)CUIConstants.VAL_ASCII_0 && nAsciiKey <= (int)CUIConstants.VAL_ASCII_9 || nAsciiKey == (int)CUIConstants.VAL_ASCII_BACKSPACE
                        || nAsciiKey == (int)CUIConstants.VAL_ASCII_Point || nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                    {
                        if (strString1.Contains(".") == true)
                        {
                            int nPointLocation = strString1.IndexOf(".", 0);
                            string strTempBoxValue = strString1;
                            if (nPointLocation != -1)
                            {
                                strTempBoxValue = strString1.Substring(0, nPointLocation).ToString();
                            }

                            if (nAsciiKey.ToString() == "")
                                return;

                            // The whole current text is compared with
                            // STOCK_TRENDS_MAX_NO_OF_RECORDS. If it is larger, the box is cleared
                            // and the key swallowed.
                            if (strString1 != "." && strString1 != "" && Convert.ToDouble(strString1) > STOCK_TRENDS_MAX_NO_OF_RECORDS)
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }

                            // The integer part before the point must not exceed 999. For example,
                            // "1000.5" has integer part 1000, so the box is cleared.
                            if (strTempBoxValue != "" && (Convert.ToDouble(strTempBoxValue) > 999))
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                            string strTempBoxValue1 = strString1;
                            if (nPointLocation != -1)
                            {
                                strTempBoxValue1 = strString1.Substring(nPointLocation).ToString();
                            }
                            if(strTempBoxValue1.Length > 0)
                                strTempBoxValue1 = strTempBoxValue1.Replace(".", "");
                        }
                        else
                        {
                            // Text without a point goes through the same comparison with
                            // STOCK_TRENDS_MAX_NO_OF_RECORDS.
                            if (strString1 != "." && strString1 != "" && Convert.ToDouble(strString1) > STOCK_TRENDS_MAX_NO_OF_RECORDS)
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxDefault.Text = "";
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }


                // Only an Enter key that passed every check above gets here, and it starts the
                // final validation and the request.
                if (nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                {
                    OpenGapValidation();
                }
            }
            catch (Exception _oException)
            {
               CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxDefault_KeyPress()", _oException.Message, CConstants.ERROR_LEVELS.LEVEL_MEDIUM);
            }
        }

        /// <summary>
        /// Applies the same key filtering as the single-value handler, but measures the limits on
        /// the To box's text. The caret position comes from whichever TextBox raised the event. On
        /// Enter it also checks the From text for a zero value before OpenGapValidation runs the
        /// range checks and the request.
        /// </summary>
        private void m_TxtBoxTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string strFrom = m_TxtBoxFrom.Text;
                string strString = m_TxtBoxTo.Text;
                string strString1 = m_TxtBoxDefault.Text;

                TextBox TxtBox = (TextBox)sender;
                int nChkLen = TxtBox.SelectionStart; 
                nChkLen = nChkLen + 1;
               
                int nAsciiKey = Convert.ToInt32(e.KeyChar);

                // The structure mirrors the default box handler: backspace passes, characters that
                // are not digits, a point or Enter are dropped, a second point is refused, and
                // digits are limited to three before and two after the point.
                if (strString.Length >= 0)
                {
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_BACKSPACE)
                    {
                        return;
                    }
                    else if (nAsciiKey < (int)CUIConstants.VAL_ASCII_0 || nAsciiKey > (int)CUIConstants.VAL_ASCII_9)
                    {
                        if (nAsciiKey != (int)CUIConstants.VAL_ASCII_Point && nAsciiKey != (int)CUIConstants.VAL_ASCII_ENTER)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_Point && strString.Contains("."))
                    {
                        e.Handled = true;
                        return;
                    }
                    if (nAsciiKey >= (int)CUIConstants.VAL_ASCII_0 && nAsciiKey <= (int)CUIConstants.VAL_ASCII_9)
                    {
                        int nOpenPointLocation = strString.IndexOf(".", 0);      
                        string strBefDotStr = strString;
                        if (nOpenPointLocation != -1)
                        {
                            strBefDotStr = strString.Substring(0, nOpenPointLocation).ToString();
                        }
                        
                        // Without a point, a digit that would be the fourth integer digit past
                        // position 3 is refused. For example, "999" with the caret at the end
                        // stays "999".
                        if (strString.Contains(".") == false && strBefDotStr.Length >= 3 && nChkLen > 3)
                        {
                            e.Handled = true;
                            return;
                        }

                        if (strString.Contains("."))
                        {
                            string strAftDotStr = strString;
                            if (strBefDotStr.Length >= 3 && nChkLen <= 3 && strString.Length != 6)
                            {
                                e.Handled = true;
                                return;
                            }
                            if (nOpenPointLocation != -1)
                            {
                                strAftDotStr = strString.Substring(nOpenPointLocation).ToString();
                            }
                            if (strAftDotStr.Length > 0)
                            {
                                strAftDotStr = strAftDotStr.Replace(".", "");
                              
                                // A third fraction digit is refused when the caret is past
                                // position 3. For example, "12.34" with the caret at the end
                                // blocks the next digit.
                                if ((strAftDotStr.Length >= 2) && nChkLen > 3)
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                    {
                        // On Enter, a To text of more than one character whose value is zero, such
                        // as "0.00", is refused and cleared.
                        if (strString.Length > 1 && Convert.ToDouble(strString) == 0 )
                        {
                            e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxTo.Text = "";
                            return;
                        }

                        // The From box is checked on the same Enter key, so a zero-valued From
                        // such as "0.0" is cleared from here even though the key was typed in the
                        // To box.
                        if (strFrom.Length > 1 && Convert.ToDouble(strFrom) == 0)
                        {
                            e.Handled = true;
                            CTopMostMessageBox.Show("Minimum Open Range Value Cannot Be Zero", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_TxtBoxFrom.Text = "";
                            return;
                        }
                    }
                    if (nAsciiKey >= (int)CUIConstants.VAL_ASCII_0 && nAsciiKey <= (int)CUIConstants.VAL_ASCII_9 || nAsciiKey == (int)CUIConstants.VAL_ASCII_BACKSPACE
                        || nAsciiKey == (int)CUIConstants.VAL_ASCII_Point || nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                    {
                        if (strString.Contains(".") == true)
                        {
                            int nPointLocation = strString.IndexOf(".", 0);
                            string strTempBoxValue = strString;
                            if (nPointLocation != -1)
                            {
                                strTempBoxValue = strString.Substring(0, nPointLocation).ToString();
                            }

                            if (nAsciiKey.ToString() == "")
                                return;

                            // The To text is checked against STOCK_TRENDS_MAX_NO_OF_RECORDS and
                            // its integer part against 999, as in the default box handler.
                            // Exceeding either clears only the To box.
                            if (strString != "." && strString != "" && Convert.ToDouble(strString) > STOCK_TRENDS_MAX_NO_OF_RECORDS)
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxTo.Text = "";
                                e.Handled = true;
                                return;
                            }

                            if (strTempBoxValue != "" && Convert.ToDouble(strTempBoxValue) > 999)
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxTo.Text = "";
                                e.Handled = true;
                                return;
                            }
                            string strTempBoxValue1 = strString;
                            if (nPointLocation != -1)
                            {
                                strTempBoxValue1 = strString.Substring(nPointLocation).ToString();
                            }
                            if(strTempBoxValue1.Length > 0)
                                strTempBoxValue1 = strTempBoxValue1.Replace(".", "");
                        }
                        else
                        {
                            // A To value without a point is compared whole with
                            // STOCK_TRENDS_MAX_NO_OF_RECORDS.
                            if (strString != "." && strString != "" && Convert.ToDouble(strString) > STOCK_TRENDS_MAX_NO_OF_RECORDS)
                            {
                                CTopMostMessageBox.Show("Maximum Range Exceeded , Range Should be Less Than 1000", "Lorvadex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_TxtBoxTo.Text = "";
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
                // After an accepted Enter, OpenGapValidation checks both bounds, including To not
                // below From, before the request is sent.
                if (nAsciiKey == (int)CUIConstants.VAL_ASCII_ENTER)
                {
                    OpenGapValidation();
                }
            }
            catch (Exception _oException)
            {
                // Any conversion failure above is logged at medium level, and the key is then left
                // to the TextBox unchanged.
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxTo_KeyPress()", _oException.Message, CConstants.ERROR_LEVELS.LEVEL_MEDIUM);
            }
        }

    }
}
