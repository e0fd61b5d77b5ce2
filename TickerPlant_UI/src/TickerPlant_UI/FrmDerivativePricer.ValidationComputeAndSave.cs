/*
 * Checks the derivative deal entry form, copies its values into the deal properties, clears the
 * screen, and handles the Compute and Save clicks. DealInfoValidation returns nothing and reports
 * its result only through m_bIsValidationSuccess, which the Compute and Save handlers read right
 * after calling it. Compute sends a request through ProcessRequestSend only when validation
 * passes; otherwise it blanks the result tables and curve labels. Save acts only once
 * m_bIsComputeSuccess is set, validates again, then writes and reads the file. The fill methods
 * put a "--Select--" placeholder at index 0 of the deal type and currency combos, and validation
 * treats index 0 as no choice made.
 */
#region NameSpaces..
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

#endregion
namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {
        #region Control Events
        #region Validation
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing a warning and
        /// usually focusing the offending control. Deal properties are assigned as each check
        /// passes, so after a failure the properties read earlier in the order hold the new form
        /// values, while those read later keep whatever they held before.
        /// </summary>
        private void DealInfoValidation()
        {
            try
            {
                // Cleared first so every early return, and the catch, leave the flag false; it
                // becomes true only at the last step.
                m_bIsValidationSuccess = false;
                // Only the presence of the text is checked here; the date comparisons below use
                // the m_dtobjRefDate, m_dtobjIssueDate and m_dtobjMaturityDate fields, not parsed
                // text.
                if (!string.IsNullOrEmpty(m_txtRefDate.Text.ToString()))
                {
                    // The comparison is strict, so 1 Jan 2014 itself is accepted and 31 Dec 2013
                    // is rejected.
                    DateTime dtCutOffDate = new DateTime(2014, 1, 1);
                    if (dtCutOffDate > m_dtobjRefDate)
                    {
                        CTopMostMessageBox.Show("Reference Date should be greater than 01-JAN-2014", "Derivative Pricer",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_bIsValidationSuccess = false;
                        return;

                    }

                    // Issue date is inclusive and maturity exclusive: with issue 10 Mar 2015 and
                    // maturity 10 Mar 2020, a reference date of 10 Mar 2015 passes but 10 Mar 2020
                    // fails. These fields are compared before the issue and maturity text boxes
                    // are checked for presence further down.
                    if (m_dtobjRefDate >= m_dtobjIssueDate && m_dtobjRefDate < m_dtobjMaturityDate)
                    {
                        // DateTime.Now carries the time of day, so the reference date fails only
                        // when it is at or after the current moment.
                        DateTime dtCurrentDate = DateTime.Now;
                        if (m_dtobjRefDate >= dtCurrentDate)
                        {
                            // The flag is already false from the start, so this return counts as a
                            // failure; clearing the text box and sRefDate makes the user pick the
                            // date again.
                            CTopMostMessageBox.Show("Reference Date should be less than Current Date", "Derivative Pricer",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TickerbtnDealDate.Focus();
                            m_txtRefDate.Text = "";
                            sRefDate = "";
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the reference date is before the issue date or on or after
                        // maturity; the date is cleared the same way as in the branch above.
                        CTopMostMessageBox.Show("Reference Date Should be greater than Deal Date and less than Maturity Date", "Derivative Pricer",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TickerbtnDealDate.Focus();
                        m_txtRefDate.Text = "";
                        sRefDate = "";
                        m_bIsValidationSuccess = false;
                        return;
                    }
                }
                else
                {
                    // An empty reference date stops validation before any other field is read.
                    CTopMostMessageBox.Show("Please Select Reference Date" , "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TickerbtnDealDate.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Index 0 is the "--Select--" placeholder added by FillDealTypeCombobox, so any
                // other index is "CCS" or "IRS" and its text becomes DealType.
                if (m_comboDealType.SelectedIndex != 0)
                {
                    DealType = m_comboDealType.SelectedItem.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Select Deal Type", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_comboDealType.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Any non-empty text is accepted as the deal ID; its content is not checked
                // further.
                if (!string.IsNullOrEmpty(m_txtDealID.Text.ToString()))
                {
                    DealID = m_txtDealID.Text.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Enter Deal ID", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtDealID.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // The issue and maturity text boxes are only checked for presence; their dates
                // were already used from the date fields in the window check above.
                if (string.IsNullOrEmpty(m_txtIssueDate.Text.ToString()))
                {
                    CTopMostMessageBox.Show("Please Select Deal Date", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TickerbtnIssueDate.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                if (string.IsNullOrEmpty(m_txtMaturityDate.Text.ToString()))
                {
                    CTopMostMessageBox.Show("Please Select Maturity Date", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TickerbtnMaturityDate.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Same placeholder rule as the deal type: index 0 means no currency chosen, and
                // the chosen code text is stored.
                if (m_ComboPayingCurrencyCode.SelectedIndex != 0)
                {
                    PayingCurrency = m_ComboPayingCurrencyCode.SelectedItem.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Select Paying Currency", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboPayingCurrencyCode.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                if (m_ComboReceivingCurrencyCode.SelectedIndex != 0)
                {
                    ReceivingCurrency = m_ComboReceivingCurrencyCode.SelectedItem.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Select Receiving Currency", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboReceivingCurrencyCode.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }

                // The rate code combos have no placeholder and Reset leaves them on "Fixed", so
                // their text is normally non-empty; SetLegRateCode turns that text into the stored
                // leg rate code, which Reset sets to 0.
                if (!string.IsNullOrEmpty(m_ComboPayingRateCode.Text.ToString()))
                {
                    PayingLegRateCode = SetLegRateCode(m_ComboPayingRateCode.Text);
                }
                if (!string.IsNullOrEmpty(m_ComboReceivingRateCode.Text.ToString()))
                {
                    ReceivingLegRateCode = SetLegRateCode(m_ComboReceivingRateCode.Text);
                }
                if (!string.IsNullOrEmpty(m_txtPayingNotionalAmt.Text.ToString()) && Convert.ToDouble(m_txtPayingNotionalAmt.Text) != 0)
                {
                    PayingNotionalPrincipalAmt = Convert.ToDouble(m_txtPayingNotionalAmt.Text.ToString());

                }
                else
                {
                    CTopMostMessageBox.Show("Please Enter Paying Notional Principal Amount", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtPayingNotionalAmt.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtReceivingNotionalAmt.Text.ToString()) && Convert.ToDouble(m_txtReceivingNotionalAmt.Text) != 0)
                {
                    ReceivingNotionalPrincipalAmt = Convert.ToDouble(m_txtReceivingNotionalAmt.Text.ToString());
                }
                else
                {
                    CTopMostMessageBox.Show("Please Enter Receiving Notional Principal Amount", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtReceivingNotionalAmt.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Interest rates are optional: a blank box becomes 0 and "0" is written back into
                // the box so the form shows the value used. Rates are stored as entered, with no
                // scaling.
                if (!string.IsNullOrEmpty(m_txtPayingLegIntRate.Text.ToString()))
                {
                    PayingLegInterestRate = Convert.ToDouble(m_txtPayingLegIntRate.Text.ToString());
                }
                else
                {
                    m_txtPayingLegIntRate.Text = "0";
                    PayingLegInterestRate = 0;
                }
                if (!string.IsNullOrEmpty(m_txtReceivingLegIntRate.Text.ToString()))
                {
                    ReceivingLegInterestRate = Convert.ToDouble(m_txtReceivingLegIntRate.Text.ToString());
                }
                else
                {
                    ReceivingLegInterestRate = 0;
                    m_txtReceivingLegIntRate.Text = "0";
                }
                // Coupon frequency uses the same index 0 placeholder rule; the selected text is
                // stored as is.
                if (m_ComboPayingCPNFreq.SelectedIndex != 0)
                {
                    PayingLegCouponFreq = m_ComboPayingCPNFreq.SelectedItem.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Select Paying Leg Coupon Freq", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboPayingCPNFreq.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                if (m_ComboReceivingCPNFreq.SelectedIndex != 0)
                {
                    ReceivingLegCouponFreq = m_ComboReceivingCPNFreq.SelectedItem.ToString();
                }
                else
                {
                    CTopMostMessageBox.Show("Please Select Receiving Leg Coupon Freq", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboReceivingCPNFreq.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Spreads are entered in basis points and stored as a fraction: an entry of 25
                // gives 25 / 10000 = 0.0025.
                if (!string.IsNullOrEmpty(m_txtPayingLegSpread.Text.ToString()))
                {
                    PayingLegSpread = Convert.ToDouble(m_txtPayingLegSpread.Text.ToString()) / 10000;
                }
                else
                {
                    m_txtPayingLegSpread.Text = "0";
                    PayingLegSpread = 0;
                }
                if (!string.IsNullOrEmpty(m_txtReceivingSpread.Text.ToString()))
                {
                    ReceivingLegSpread = Convert.ToDouble(m_txtReceivingSpread.Text.ToString()) / 10000;
                }
                else
                {
                    m_txtReceivingSpread.Text = "0";
                    ReceivingLegSpread = 0;
                }
                // An exchange rate is demanded only for a currency other than "INR"; the text is
                // neither parsed nor stored here. This return and the next one show no focus
                // change and leave the flag false.
                if (string.IsNullOrEmpty(m_txtPayingCurrExchRate.Text.ToString()) && PayingCurrency != "INR")
                {
                    CTopMostMessageBox.Show("Please Provide Paying Currency Exchange Rate", "Derivative Pricer",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (string.IsNullOrEmpty(m_txtReceivingCurrExchRate.Text.ToString()) && ReceivingCurrency != "INR")
                {
                    CTopMostMessageBox.Show("Please Provide Receiving Currency Exchange Rate", "Derivative Pricer",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Tenors are checked only for a non-placeholder selection; their values are not
                // copied into properties in this method.
                if (m_comboPayingTenor.SelectedIndex == 0)
                {
                    CTopMostMessageBox.Show("Please Select Paying Tenor", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_comboPayingTenor.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                if (m_comboReceivingTenor.SelectedIndex == 0)
                {
                    CTopMostMessageBox.Show("Please Select Receiving Tenor", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_comboReceivingTenor.Focus();
                    m_bIsValidationSuccess = false;
                    return;
                }
                // Checked last, after both currencies were read: a CCS deal needs two different
                // currencies, while IRS accepts the same currency on both legs.
                if (DealType == "CCS" && PayingCurrency == ReceivingCurrency)
                {
                    CTopMostMessageBox.Show("Paying/Receiving currency should not be same for CCS", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_bIsValidationSuccess = false;
                    return;

                }
                // The only place the flag becomes true, reached once every check above has passed.
                m_bIsValidationSuccess = true;
            }
            catch (Exception)
            {
                // Any exception, not only a failed number conversion, ends up with this message;
                // the flag stays false because it was cleared at the start.
                CTopMostMessageBox.Show("Please Enter Valid Numeric Values", "Derivative Pricer",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region Reset...
        /// <summary>
        /// Returns the form to its empty state: clears every data table and the dataset, resets the
        /// click and status flags, zeroes the deal properties, blanks the text boxes and labels,
        /// and puts the combos back on index 0. For the rate code combos index 0 is "Fixed", not a
        /// placeholder.
        /// </summary>
        private void Reset()
        {
            m_dtPortfolio.Clear();
            m_dtCurveConfig.Clear();
            m_dtCurve.Clear();
            m_dtHoliday.Clear();
            m_dtAmortizationPricer.Clear();
            m_dtExchangeRate.Clear();
            m_dtError.Clear();
            m_dtComputeValue.Clear();
            m_dtListOfDealInfoFromFile.Clear();
            m_dtCurrencyDerivativePricer.Clear();
            m_dtAuditCashFlow.Clear();
            m_dtReceiveCashFlow.Clear();
            m_dtPayingCashFlow.Clear();
            m_dtReceiveCurve.Clear();
            m_dtPayingCurve.Clear();
            m_objdsData.Clear();
            m_bRefdateClick = false;
            m_bIssueDateClick = false;
            m_bMaturityDateClick = false;
            m_strSelectedFromDate = "";
            m_bIsDateChange = false;
            m_bIsComputeSuccess = false;
            m_bIsValidationSuccess = false;

            RefDate = 0;
            DealID = string.Empty;
            PayingNotionalPrincipalAmt = 0;
            ReceivingNotionalPrincipalAmt = 0;
            IssueDate = 0;
            MaturityDate = 0;
            PayingCurrency = string.Empty;
            ReceivingCurrency = string.Empty;
            PayingLegCouponFreq = string.Empty;
            ReceivingLegCouponFreq = string.Empty;
            PayingLegRateCode = 0;
            ReceivingLegRateCode = 0;
            PayingLegSpread = 0;
            ReceivingLegSpread = 0;
            DealPosition = string.Empty;
            DealType = string.Empty;
            sRefDate = string.Empty;
            sIssueDate = string.Empty;
            sMaturityDate = string.Empty;
            nPayingTenor = 0;
            nReceivingTenor = 0;
            nPayingLegCouponFreq = 0;
            nReceivingLegCouponFreq = 0;
            m_txtIssueDate.Text = "";
            m_txtMaturityDate.Text = "";
            m_txtReceivingNotionalAmt.Text = "";
            m_txtReceivingLegIntRate.Text = "";
            m_txtPayingLegIntRate.Text = "";
            m_txtPayingNotionalAmt.Text = "";
            m_ComboReceivingRateCode.SelectedIndex = 0;
            m_txtReceivingSpread.Text = "";
            m_txtPayingLegSpread.Text = "";
            m_ComboPayingRateCode.SelectedIndex = 0;
            m_txtDealID.Text = "";
            m_txtRefDate.Text = "";
            m_txtPayingCurrExchRate.Text = "";
            m_txtReceivingCurrExchRate.Text = "";
            m_ComboPayingCPNFreq.SelectedIndex = 0;
            m_comboDealType.SelectedIndex = 0;
            m_ComboPayingCurrencyCode.Enabled = true;
            m_ComboPayingCurrencyCode.SelectedIndex = 0;
            m_ComboReceivingCPNFreq.SelectedIndex = 0;
            m_ComboReceivingCurrencyCode.SelectedIndex = 0;
            m_dgvGridView.DataSource = null;
            m_dgvGridViewReceivingCashFlow.DataSource = null;
            m_dgvGridViewPayingCashFlow.DataSource = null;
            m_dgvGridViewReceivingCurve.DataSource = null;
            // The exchange rate boxes stay disabled after a reset; FillPayingReceivingCombobox is
            // the method here that enables them again.
            m_txtPayingCurrExchRate.Enabled = false;
            m_txtReceivingCurrExchRate.Enabled = false;
            m_txtPayingCurrExchRate.Text = "";
            m_txtReceivingCurrExchRate.Text = "";
            m_comboPayingTenor.SelectedIndex = 0;
            m_comboReceivingTenor.SelectedIndex = 0;
            m_lbCurveRecCurrencyValue.Text = "";
            m_lbCurveReceivingExchRateValue.Text = "";
            m_lbCurveReceivingSourceValue.Text = "";
            m_lbCurveReceivingDayCountValue.Text = "";
            m_lbCurvePayingCurrencyValue.Text = "";
            m_lbCurvePayingExchRateValue.Text = "";
            m_lbCurvePayingSourceValue.Text = "";
            m_lbCurvePayingDayCountValue.Text = "";
            // Runs after the grid data sources were set to null, so the grids show their default
            // empty column layout.
            FillDefaultColumnsInDataGridView();
        }
        #endregion
        /// <summary>
        /// A blank deal ID is caught here with a general message before DealInfoValidation runs, so
        /// none of the other fields are checked in that case.
        /// </summary>
        private void m_btnCompute_Click(object sender, EventArgs e)
        {
            try
            {
                // The curve table and the exchange rate request flag are cleared on every click,
                // before validation, so no curve rows from an earlier compute remain.
                m_dtCurve.Clear();
                m_bIsExchangeRateRequest = false;
                if (m_txtDealID.Text != "")
                {
                    DealInfoValidation();
                    if (m_bIsValidationSuccess)
                    {
                        // ProcessRequestSend is reached only after validation passed, with
                        // m_nOperationCode set to 0 just before it.
                        m_nOperationCode = 0;
                        ProcessRequestSend();
                    }
                    else
                    {
                        // On a failed validation the tables, curve labels and grids are emptied so
                        // results from an earlier compute are not shown next to input that did not
                        // pass.
                        DataTableClear();
                        m_lbCurveRecCurrencyValue.Text = "";
                        m_lbCurveReceivingExchRateValue.Text = "";
                        m_lbCurveReceivingSourceValue.Text = "";
                        m_lbCurveReceivingDayCountValue.Text = "";
                        m_lbCurvePayingCurrencyValue.Text = "";
                        m_lbCurvePayingExchRateValue.Text = "";
                        m_lbCurvePayingSourceValue.Text = "";
                        m_lbCurvePayingDayCountValue.Text = "";
                        FillDefaultColumnsInDataGridView();
                        return;
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Please Enter all the details", "Derivative Pricer",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception oEx)
            {
                // Exceptions are only written to the error log with code 51; the user sees no
                // message.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " m_btnCompute_Click_1()", oEx.Message, 51);
            }
        }
        /// <summary>
        /// Does nothing unless a compute has succeeded. Validation runs again because the form may
        /// have been edited since the compute, and the file is written before it is read back.
        /// </summary>
        private void m_btnSave_Click(object sender, EventArgs e)
        {
            if (m_bIsComputeSuccess)
            {
                // DealInfoValidation re-reads the form into the deal properties before writing.
                // The write goes ahead only when every check passes.
                DealInfoValidation();
                if (!m_bIsValidationSuccess)
                    return;
                WriteDataToFile();
                ReadDataFromFile();

            }
        }
        /// <summary>
        /// The placeholder is put at index 0 before the real types, which is what lets
        /// DealInfoValidation read index 0 as no selection.
        /// </summary>
        private void FillDealTypeCombobox()
        {
            m_comboDealType.Items.Insert(0, "--Select--");
            m_comboDealType.Items.Add("CCS");
            m_comboDealType.Items.Add("IRS");
            m_comboDealType.SelectedIndex = 0;

        }
        /// <summary>
        /// Clears the items first so repeated calls do not duplicate entries, and enables the
        /// currency, rate code and exchange rate controls that Reset may have disabled.
        /// </summary>
        private void FillPayingReceivingCombobox()
        {
            #region Clear
            m_ComboPayingCurrencyCode.Items.Clear();
            m_ComboReceivingCurrencyCode.Items.Clear();
            m_ComboReceivingRateCode.Items.Clear();
            m_ComboPayingRateCode.Items.Clear();

            m_txtPayingCurrExchRate.Enabled = true;
            m_txtReceivingCurrExchRate.Enabled = true;
            m_ComboPayingCurrencyCode.Enabled = true;
            m_ComboReceivingCurrencyCode.Enabled = true;
            m_ComboReceivingRateCode.Enabled = true;
            m_ComboPayingRateCode.Enabled = true;
            #endregion
            #region Pay
            // Both currency combos list the same six codes in the same order behind the
            // placeholder, so a given index means the same currency on either leg.
            m_ComboPayingCurrencyCode.Items.Insert(0, "--Select--");
            m_ComboPayingCurrencyCode.Items.Add("INR");
            m_ComboPayingCurrencyCode.Items.Add("EUR");
            m_ComboPayingCurrencyCode.Items.Add("USD");
            m_ComboPayingCurrencyCode.Items.Add("GBP");
            m_ComboPayingCurrencyCode.Items.Add("JPY");
            m_ComboPayingCurrencyCode.Items.Add("CHF");
            m_ComboPayingCurrencyCode.SelectedIndex = 0;
            #endregion
            #region Receive
            m_ComboReceivingCurrencyCode.Items.Insert(0, "--Select--");
            m_ComboReceivingCurrencyCode.Items.Add("INR");
            m_ComboReceivingCurrencyCode.Items.Add("EUR");
            m_ComboReceivingCurrencyCode.Items.Add("USD");
            m_ComboReceivingCurrencyCode.Items.Add("GBP");
            m_ComboReceivingCurrencyCode.Items.Add("JPY");
            m_ComboReceivingCurrencyCode.Items.Add("CHF");
            m_ComboReceivingCurrencyCode.SelectedIndex = 0;

            #endregion
            #region Add Currency List
            // Holds the same six codes as the combos but without the placeholder, so its positions
            // are one lower than the combo indexes: "INR" is 0 here and 1 in the combos.
            m_ListOfCurr.Clear();
            m_ListOfCurr.Add("INR");
            m_ListOfCurr.Add("EUR");
            m_ListOfCurr.Add("USD");
            m_ListOfCurr.Add("GBP");
            m_ListOfCurr.Add("JPY");
            m_ListOfCurr.Add("CHF");
            #endregion
            #region Categories
            // No placeholder is added here, so index 0 selects "Fixed" as the default rate code
            // for both legs.
            m_ComboReceivingRateCode.Items.Add("Fixed");
            m_ComboReceivingRateCode.Items.Add("Float");
            m_ComboReceivingRateCode.SelectedIndex = 0;
            m_ComboPayingRateCode.Items.Add("Fixed");
            m_ComboPayingRateCode.Items.Add("Float");
            m_ComboPayingRateCode.SelectedIndex = 0;
            #endregion
        }
        #endregion
        #region Interface Methods..

        /// <summary>
        /// Locks m_objDataSet so other code locking the same object cannot run while the event is
        /// raised. A fresh response structure is created first, then the request structure and the
        /// dataset are passed on; the dataset goes by ref, so the handler can replace the object
        /// the field points to.
        /// </summary>
        public override void ProcessFunctionAsync()
        {

            lock (m_objDataSet)
            {
                m_stResponseStructure = new tagInfoFeedRequestStructure();
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        #endregion
    }
}
