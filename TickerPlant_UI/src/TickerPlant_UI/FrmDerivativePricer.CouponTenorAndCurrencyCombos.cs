/*
 * Handles the pricer form's leg inputs, date pickers, exchange-rate requests and result display.
 * The fill methods load the combos with a "--Select--" placeholder at index 0, and the selection
 * handlers turn the chosen labels into numeric codes and strings kept in form fields. The date
 * buttons store each picked date three ways: as text, as a DateTime, and as whole seconds since 1
 * January 1980. Currency and reference-date changes set request flags and call GetExchangeRate,
 * which sends only once a reference date exists. DealType, set by the deal-type combo, decides how
 * the currency handlers react. BindDataToGrid turns the computed rows in m_dtComputeValue into the
 * formatted summary grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {
        /// <summary>
        /// Fills both coupon frequency combos with the same labels and the placeholder first.
        /// Selecting index 0 can raise the frequency handlers, but "--Select--" matches none of
        /// their cases, so the stored frequencies stay as they were.
        /// </summary>
        private void FillPayingReceivingFrequencyCombobox()
        {
            m_ComboReceivingCPNFreq.Items.Insert(0, "--Select--");
            m_ComboReceivingCPNFreq.Items.Add("Monthly");
            m_ComboReceivingCPNFreq.Items.Add("Quarterly");
            m_ComboReceivingCPNFreq.Items.Add("Half Yrly");
            m_ComboReceivingCPNFreq.Items.Add("Annually");
            m_ComboReceivingCPNFreq.SelectedIndex = 0;
            m_ComboPayingCPNFreq.Items.Insert(0, "--Select--");
            m_ComboPayingCPNFreq.Items.Add("Monthly");
            m_ComboPayingCPNFreq.Items.Add("Quarterly");
            m_ComboPayingCPNFreq.Items.Add("Half Yrly");
            m_ComboPayingCPNFreq.Items.Add("Annually");
            m_ComboPayingCPNFreq.SelectedIndex = 0;
        }

        /// <summary>
        /// Resets the form. When an amortization table exists, it also empties both amortization
        /// tables and swaps in a fresh amortization form, so the next deal does not see the old
        /// schedule.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            Reset();
            if (frm_Amortization.m_dtAmmortization != null)
            {

                frm_Amortization.m_dtAmmortization.Clear();
                frm_Amortization.m_dtGridViewAmmortization.Clear();
                frm_Amortization = new FrmDerivativePricer_Amortization();
            }
        }

        /// <summary>
        /// Shows a calendar dialog at the mouse position and reads the picked date from
        /// CUIFunctions.CalenderDate once the dialog closes. It then asks again for exchange rates,
        /// because GetExchangeRate sends nothing while sRefDate is empty. Any currencies chosen
        /// before the reference date therefore only get a rate now.
        /// </summary>
        private void m_TickerbtnDealDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmCalenderRefDate = new CFrmCalender();
                m_objFrmCalenderRefDate.Focus();

                m_objFrmCalenderRefDate.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_objFrmCalenderRefDate.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderRefDate.TopMost = true;
                m_objFrmCalenderRefDate.ShowDialog();
                m_objFrmCalenderRefDate.Dispose();
                string sCalenderDate = CUIFunctions.CalenderDate;
                DateTime dtStartDate = new DateTime(1980, 1, 1);
                // The text box and sRefDate are set before the string is parsed. An empty or
                // unparseable date makes Convert.ToDateTime throw, so these two keep the new value
                // while RefDate keeps the old one, and the exception is logged.
                m_txtRefDate.Text = CUIFunctions.CalenderDate;
                sRefDate = CUIFunctions.CalenderDate;
                m_dtobjRefDate = Convert.ToDateTime(sCalenderDate);
                // Seconds since the 1980 epoch are truncated to int; for example 2 Jan 1980 gives
                // 86400. An int holds only about 68 years of seconds, so this encoding is limited
                // to dates before early 2048.
                TimeSpan dtDifference = m_dtobjRefDate.Subtract(dtStartDate);
                RefDate = (int)dtDifference.TotalSeconds;
                // Takes this branch only when both currencies are chosen. Each non-INR leg gets
                // its rate box cleared and its change flag set, then a single request goes out
                // with request type 1, while the single-currency handlers use type 0.
                if ((!string.IsNullOrEmpty(m_ComboReceivingCurrencyCode.SelectedItem.ToString())) && (m_ComboReceivingCurrencyCode.SelectedIndex != 0) && (!string.IsNullOrEmpty(m_ComboPayingCurrencyCode.SelectedItem.ToString())) && (m_ComboPayingCurrencyCode.SelectedIndex != 0))
                {
                    if (m_ComboReceivingCurrencyCode.SelectedItem.ToString() != "INR")
                    {
                        ReceivingCurrency = m_ComboReceivingCurrencyCode.SelectedItem.ToString();
                        m_txtReceivingCurrExchRate.Text = "";
                        m_bIsReceivingCurrencyChange = true;
                    }
                    if (m_ComboPayingCurrencyCode.SelectedItem.ToString() != "INR")
                    {
                        PayingCurrency = m_ComboPayingCurrencyCode.SelectedItem.ToString();
                        m_txtPayingCurrExchRate.Text = "";
                        m_bIsPayingCurrencyChange = true;
                    }
                    m_bIsExchangeRateRequest = true;
                    m_nOperationCode = 1;
                    m_nRequestType = 1;
                    GetExchangeRate();
                }
                else if (m_ComboReceivingCurrencyCode.SelectedIndex != 0)
                {
                    m_ComboReceivingCurrencyCode_SelectedIndexChanged(null, null);
                }
                else if (m_ComboPayingCurrencyCode.SelectedIndex != 0)
                {
                    m_ComboPayingCurrencyCode_SelectedIndexChanged(null, null);
                }
                FromDate = CUIFunctions.CalenderDate;
                // The amortization form is rebuilt after the reference date changes. The maturity
                // date does the same, but the issue date does not.
                frm_Amortization = new FrmDerivativePricer_Amortization();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TickerbtnDealDate_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Uses the same calendar flow and seconds-since-1980 encoding as the reference date, but
        /// stores the result as the issue date. It sends no exchange-rate request and leaves the
        /// amortization form untouched.
        /// </summary>
        private void m_TickerbtnIssueDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmCalenderIssueDate = new CFrmCalender();
                m_objFrmCalenderIssueDate.Focus();

                m_objFrmCalenderIssueDate.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_objFrmCalenderIssueDate.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderIssueDate.TopMost = true;
                m_objFrmCalenderIssueDate.ShowDialog();
                m_objFrmCalenderIssueDate.Dispose();
                string sCalenderDate = CUIFunctions.CalenderDate;
                DateTime dtStartDate = new DateTime(1980, 1, 1);
                m_txtIssueDate.Text = CUIFunctions.CalenderDate;
                sIssueDate = CUIFunctions.CalenderDate;
                m_dtobjIssueDate = Convert.ToDateTime(sCalenderDate);
                TimeSpan dtDifference = m_dtobjIssueDate.Subtract(dtStartDate);
                IssueDate = (int)dtDifference.TotalSeconds;
                FromDate = CUIFunctions.CalenderDate;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TickerbtnIssueDate_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Stores the maturity date with the same calendar flow and encoding, then replaces the
        /// amortization form.
        /// </summary>
        private void m_TickerbtnMaturityDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmCalenderMaturityDate = new CFrmCalender();
                m_objFrmCalenderMaturityDate.Focus();

                m_objFrmCalenderMaturityDate.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_objFrmCalenderMaturityDate.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderMaturityDate.TopMost = true;
                m_objFrmCalenderMaturityDate.ShowDialog();
                m_objFrmCalenderMaturityDate.Dispose();
                string sCalenderDate = CUIFunctions.CalenderDate;
                DateTime dtStartDate = new DateTime(1980, 1, 1);
                sMaturityDate = CUIFunctions.CalenderDate;
                m_dtobjMaturityDate = Convert.ToDateTime(sCalenderDate);
                TimeSpan dtDifference = m_dtobjMaturityDate.Subtract(dtStartDate);
                MaturityDate = (int)dtDifference.TotalSeconds;
                m_txtMaturityDate.Text = CUIFunctions.CalenderDate;
                FromDate = CUIFunctions.CalenderDate;
                frm_Amortization = new FrmDerivativePricer_Amortization();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TickerbtnMaturityDate_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// DealType is assigned before any combo index is changed. Setting SelectedIndex to a new
        /// value raises the currency handlers, and they branch on DealType, so they must already
        /// see the new deal type.
        /// </summary>
        private void m_comboDealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_comboDealType.SelectedItem.ToString())
            {
                // IRS locks the paying currency combo and both rate boxes, turns off amortization
                // and drops all cached exchange rates. The paying currency is later copied from
                // the receiving selection.
                case "IRS":
                    DealType = "IRS";
                    m_ComboReceivingCurrencyCode.SelectedIndex = 0;
                    m_txtReceivingCurrExchRate.Text = "";
                    m_txtReceivingCurrExchRate.Enabled = false;
                    m_ComboPayingCurrencyCode.Enabled = false;
                    m_ComboPayingCurrencyCode.SelectedIndex = 0;
                    m_txtPayingCurrExchRate.Text = "";
                    m_txtPayingCurrExchRate.Enabled = false;
                    m_btnAmotization.Enabled = false;
                    m_dtExchangeRate.Clear();
                    m_bIsDealTypeChangeForAmortization = true;
                    break;
                // CCS unlocks the paying currency and its rate box. The receiving rate box stays
                // off until a non-INR receiving currency is chosen.
                case "CCS":
                    DealType = "CCS";
                    m_ComboReceivingCurrencyCode.SelectedIndex = 0;
                    m_txtReceivingCurrExchRate.Text = "";
                    m_txtReceivingCurrExchRate.Enabled = false;
                    m_ComboPayingCurrencyCode.SelectedIndex = 0;
                    m_ComboPayingCurrencyCode.Enabled = true;
                    m_txtPayingCurrExchRate.Text = "";
                    m_txtPayingCurrExchRate.Enabled = true;
                    m_btnAmotization.Enabled = true;
                    m_dtExchangeRate.Clear();
                    m_bIsDealTypeChangeForAmortization = false;
                    break;
                // OIS only records the deal type and leaves every currency control as it was.
                case "OIS":
                    DealType = "OIS";
                    break;
            }

        }

        /// <summary>
        /// Rebuilds m_dtCurrencyDerivativePricer from m_dtComputeValue, one display row per
        /// computed row. It then binds it and the four cash-flow and curve tables to their grids
        /// and reformats the summary cells for display.
        /// </summary>
        private void BindDataToGrid()
        {
            try
            {
                // Both columns are added only if missing, so repeated calls on the same table do
                // not throw on duplicate column names.
                if (!m_dtComputeValue.Columns.Contains("DealId"))
                {
                    m_dtComputeValue.Columns.Add("DealId");
                }
                if (!m_dtComputeValue.Columns.Contains("sCouponFreq"))
                {
                    m_dtComputeValue.Columns.Add("sCouponFreq");
                }
                if (m_dtCurrencyDerivativePricer.Rows.Count > 0)
                {
                    m_dtCurrencyDerivativePricer.Rows.Clear();
                }
                string sCpnFreq = "";
                for (int i = 0; i < m_dtComputeValue.Rows.Count; i++)
                {

                    // The numeric frequency is turned into its label, for example 4 becomes
                    // "Quarterly". The label is written back into the source row as well as the
                    // display row.
                    sCpnFreq = GetCpnFreq(Convert.ToInt32(m_dtComputeValue.Rows[i]["iCouponFreq"]));
                    m_dtComputeValue.Rows[i]["sCouponFreq"] = sCpnFreq;
                    // Every value is copied as its ToString() text, so the display table gets no
                    // numbers, only strings.
                    DataRow dtRow = m_dtCurrencyDerivativePricer.NewRow();
                    dtRow["sCurrency"] = m_dtComputeValue.Rows[i]["sCurrency"].ToString();
                    dtRow["sLegType"] = m_dtComputeValue.Rows[i]["sLegType"].ToString();
                    dtRow["dblMarketValue"] = m_dtComputeValue.Rows[i]["dblMarketValue"].ToString();
                    dtRow[TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE] = m_dtComputeValue.Rows[i][TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE].ToString();
                    dtRow[TERMINAL_COLUMN_NCOUPON] = m_dtComputeValue.Rows[i][TERMINAL_COLUMN_NCOUPON].ToString();
                    dtRow["nSpread"] = m_dtComputeValue.Rows[i]["nSpread"].ToString();
                    dtRow["bIsFixed"] = m_dtComputeValue.Rows[i]["bIsFixed"].ToString();
                    dtRow["dblYTM"] = m_dtComputeValue.Rows[i]["dblYTM"].ToString();
                    dtRow["dblDuration"] = m_dtComputeValue.Rows[i]["dblDuration"].ToString();
                    dtRow["dblMD"] = m_dtComputeValue.Rows[i]["dblMD"].ToString();
                    dtRow["dblPVo1"] = m_dtComputeValue.Rows[i]["dblPVo1"].ToString();
                    dtRow["sCouponFreq"] = m_dtComputeValue.Rows[i]["sCouponFreq"].ToString();
                    m_dtCurrencyDerivativePricer.Rows.Add(dtRow);
                }

                m_dgvGridView.DataSource = m_dtCurrencyDerivativePricer;
                m_dgvGridViewReceivingCashFlow.DataSource = m_dtReceiveCashFlow;
                m_dgvGridViewPayingCashFlow.DataSource = m_dtPayingCashFlow;
                m_dgvGridViewReceivingCurve.DataSource = m_dtReceiveCurve;
                m_dgvGridViewPayingCurve.DataSource = m_dtPayingCurve;
                m_dgvGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                m_dgvGridViewReceivingCashFlow.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                m_dgvGridViewPayingCashFlow.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                m_dgvGridViewReceivingCurve.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                m_dgvGridViewPayingCurve.CellBorderStyle = DataGridViewCellBorderStyle.Single;

                // Runs after binding and changes the grid cells in place. Numbers get four
                // decimals, for example 1234.5 becomes "1234.5000".
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    m_dgvGridView.Rows[i].Cells["dblMarketValue"].Value = Convert.ToDouble(m_dgvGridView.Rows[i].Cells["dblMarketValue"].Value).ToString("0.0000");
                    m_dgvGridView.Rows[i].Cells["dblYTM"].Value = Convert.ToDouble(m_dgvGridView.Rows[i].Cells["dblYTM"].Value).ToString("0.0000");
                    m_dgvGridView.Rows[i].Cells["dblMD"].Value = Convert.ToDouble(m_dgvGridView.Rows[i].Cells["dblMD"].Value).ToString("0.0000");
                    m_dgvGridView.Rows[i].Cells["dblPVo1"].Value = Convert.ToDouble(m_dgvGridView.Rows[i].Cells["dblPVo1"].Value).ToString("0.0000");
                    if (m_dgvGridView.Rows[i].Cells["sLegType"].Value.ToString() == "Receive")
                    {
                        m_dgvGridView.Rows[i].Cells["sLegType"].Value = "Receiving";
                    }
                    // bIsFixed holds the text "True" or "False" copied above. Convert.ToBoolean
                    // reads that back, and the cell then shows "Fixed" or "Float".
                    if (Convert.ToBoolean(m_dgvGridView.Rows[i].Cells["bIsFixed"].Value))
                    {
                        m_dgvGridView.Rows[i].Cells["bIsFixed"].Value = "Fixed";
                    }
                    else
                    {
                        m_dgvGridView.Rows[i].Cells["bIsFixed"].Value = "Float";
                    }
                }
                // Clears the validation flag after each bind, so a new validation is needed before
                // the next computation.
                m_bIsValidationSuccess = false;
                FormatGrid();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER, " BindDataToGrid()", ex.Message, 51);
            }
        }

        /// <summary>
        /// Maps coupons per year back to the labels used in the frequency combos: 1 is "Annually",
        /// 2 is "Half Yrly", 4 is "Quarterly" and 12 is "Monthly". Any other value, such as 0 or 3,
        /// gives an empty string.
        /// </summary>
        private string GetCpnFreq(int f_nCpnFreq)
        {
            string sCpnFreq = "";
            switch (f_nCpnFreq)
            {
                case 2:
                    sCpnFreq = "Half Yrly";
                    break;
                case 4:
                    sCpnFreq = "Quarterly";
                    break;
                case 1:
                    sCpnFreq = "Annually";
                    break;
                case 12:
                    sCpnFreq = "Monthly";
                    break;
            }
            return sCpnFreq;
        }

        public void FrmCurrencyDerivativePricer_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Converts the paying frequency label into coupons per year and stores it in both paying
        /// fields. Choosing "--Select--" matches no case and keeps the previous value.
        /// </summary>
        private void m_ComboPayingCPNFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_ComboPayingCPNFreq.SelectedItem.ToString())
            {
                case "Half Yrly":
                    nPayingLegCouponFreq = 2;
                    m_nPayingCpnFreq = 2;
                    break;
                case "Quarterly":
                    nPayingLegCouponFreq = 4;
                    m_nPayingCpnFreq = 4;
                    break;
                case "Annually":
                    nPayingLegCouponFreq = 1;
                    m_nPayingCpnFreq = 1;
                    break;
                case "Monthly":
                    nPayingLegCouponFreq = 12;
                    m_nPayingCpnFreq = 12;
                    break;
            }
        }
        /// <summary>
        /// Does the same for the receiving leg: for example "Quarterly" stores 4 in both receiving
        /// fields, and the placeholder leaves them unchanged.
        /// </summary>
        private void m_ComboReceivingCPNFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_ComboReceivingCPNFreq.SelectedItem.ToString())
            {
                case "Half Yrly":
                    nReceivingLegCouponFreq = 2;
                    m_nRecvCpnFreq = 2;
                    break;
                case "Quarterly":
                    nReceivingLegCouponFreq = 4;
                    m_nRecvCpnFreq = 4;
                    break;
                case "Annually":
                    nReceivingLegCouponFreq = 1;
                    m_nRecvCpnFreq = 1;
                    break;
                case "Monthly":
                    nReceivingLegCouponFreq = 12;
                    m_nRecvCpnFreq = 12;
                    break;
            }
        }
        /// <summary>
        /// Fills both day-count combos. Their list order, with ACT/365 before ACT/360, differs from
        /// the codes the handlers assign, so the numeric code is never the combo index.
        /// </summary>
        private void FillTenorCombobox()
        {
            m_comboReceivingTenor.Items.Insert(0, "--Select--");
            m_comboReceivingTenor.Items.Add("30/360");
            m_comboReceivingTenor.Items.Add("ACT/ACT");
            m_comboReceivingTenor.Items.Add("ACT/365");
            m_comboReceivingTenor.Items.Add("ACT/360");
            m_comboReceivingTenor.SelectedIndex = 0;


            m_comboPayingTenor.Items.Insert(0, "--Select--");
            m_comboPayingTenor.Items.Add("30/360");
            m_comboPayingTenor.Items.Add("ACT/ACT");
            m_comboPayingTenor.Items.Add("ACT/365");
            m_comboPayingTenor.Items.Add("ACT/360");
            m_comboPayingTenor.SelectedIndex = 0;
        }
        /// <summary>
        /// Stores the paying day-count as a code from 2 to 5 plus its label: 30/360 is 2, ACT/ACT
        /// is 3, ACT/360 is 4 and ACT/365 is 5. The placeholder keeps the previous values.
        /// </summary>
        private void m_comboPayingTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_comboPayingTenor.SelectedItem.ToString())
            {
                case "30/360":
                    m_nPayingTenor = 2;
                    PayingTenor = "30/360";
                    break;
                case "ACT/ACT":
                    m_nPayingTenor = 3;
                    PayingTenor = "ACT/ACT";
                    break;
                case "ACT/360":
                    m_nPayingTenor = 4;
                    PayingTenor = "ACT/360";
                    break;
                case "ACT/365":
                    m_nPayingTenor = 5;
                    PayingTenor = "ACT/365";
                    break;
            }
        }
        /// <summary>
        /// Uses the same label-to-code table for the receiving leg.
        /// </summary>
        private void m_comboReceivingTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_comboReceivingTenor.SelectedItem.ToString())
            {
                case "30/360":
                    m_nReceivingTenor = 2;
                    ReceivingTenor = "30/360";
                    break;
                case "ACT/ACT":
                    m_nReceivingTenor = 3;
                    ReceivingTenor = "ACT/ACT";
                    break;
                case "ACT/360":
                    m_nReceivingTenor = 4;
                    ReceivingTenor = "ACT/360";
                    break;
                case "ACT/365":
                    m_nReceivingTenor = 5;
                    ReceivingTenor = "ACT/365";
                    break;
            }
        }

        /// <summary>
        /// Sends a request only when a reference date has been picked. Each caller sets
        /// m_bIsExchangeRateRequest, m_nOperationCode, m_nRequestType and a currency-change flag
        /// just before calling, so those fields describe the request being sent.
        /// </summary>
        private void GetExchangeRate()
        {
            try
            {
                if (!string.IsNullOrEmpty(sRefDate))
                {
                    ProcessRequestSend();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetExchangeRate()", ex.Message, 3);
            }
        }

        /// <summary>
        /// The previous ReceivingCurrency is still stored when this runs, so its cached rate row
        /// can be found and removed before the new currency replaces it. Only the first matching
        /// row is removed.
        /// </summary>
        private void m_ComboReceivingCurrencyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DealType == "CCS")
            {
                if (m_ComboReceivingCurrencyCode.SelectedIndex != 0)
                {
                    if (m_dtExchangeRate.Rows.Count > 0)
                    {
                        DataRow[] drow = m_dtExchangeRate.Select("sCurrency1 = '" + ReceivingCurrency + "'");
                        if (drow.Length > 0)
                        {
                            m_dtExchangeRate.Rows.Remove(drow[0]);
                        }
                    }
                    ReceivingCurrency = m_ComboReceivingCurrencyCode.SelectedItem.ToString();
                    // Under CCS, INR gets no rate request and its rate box is cleared and
                    // disabled. Any other currency enables the box and asks for a rate with
                    // request type 0.
                    if ((!string.IsNullOrEmpty(m_ComboReceivingCurrencyCode.SelectedItem.ToString())) && (ReceivingCurrency != "INR"))
                    {
                        m_txtReceivingCurrExchRate.Enabled = true;
                        m_bIsExchangeRateRequest = true;
                        m_nOperationCode = 1;
                        m_nRequestType = 0;
                        m_bIsReceivingCurrencyChange = true;
                        GetExchangeRate();

                    }
                    else
                    {
                        m_txtReceivingCurrExchRate.Text = "";
                        m_txtReceivingCurrExchRate.Enabled = false;
                    }
                }
                else
                {
                    m_txtReceivingCurrExchRate.Text = "";
                    m_txtReceivingCurrExchRate.Enabled = false;
                }
            }
            else if (DealType == "IRS")
            {
                if (m_ComboReceivingCurrencyCode.SelectedIndex != 0)
                {
                    if (m_dtExchangeRate.Rows.Count > 0)
                    {
                        DataRow[] drow = m_dtExchangeRate.Select("sCurrency1 = '" + ReceivingCurrency + "'");
                        if (drow.Length > 0)
                        {
                            m_dtExchangeRate.Rows.Remove(drow[0]);
                        }
                    }
                    ReceivingCurrency = m_ComboReceivingCurrencyCode.SelectedItem.ToString();
                    // Under IRS, a rate is requested even for INR. Both rate boxes are then
                    // cleared and the paying combo is set to the receiving index. This raises the
                    // paying handler, which disables the paying rate box again for IRS.
                    if (!string.IsNullOrEmpty(m_ComboReceivingCurrencyCode.SelectedItem.ToString()))
                    {
                        m_txtReceivingCurrExchRate.Enabled = true;
                        m_bIsExchangeRateRequest = true;
                        m_nOperationCode = 1;
                        m_nRequestType = 0;
                        m_bIsReceivingCurrencyChange = true;
                        GetExchangeRate();
                        m_txtReceivingCurrExchRate.Text = "";
                        m_txtPayingCurrExchRate.Text = "";
                        m_txtPayingCurrExchRate.Enabled = false;
                        m_ComboPayingCurrencyCode.SelectedIndex = m_ComboReceivingCurrencyCode.SelectedIndex;
                    }
                    else
                    {
                        m_txtReceivingCurrExchRate.Text = "";
                        m_txtReceivingCurrExchRate.Enabled = false;
                        m_txtPayingCurrExchRate.Text = "";
                        m_txtPayingCurrExchRate.Enabled = false;
                    }
                }
                else
                {
                    m_txtReceivingCurrExchRate.Text = "";
                    m_txtReceivingCurrExchRate.Enabled = false;
                    m_txtPayingCurrExchRate.Text = "";
                    m_txtPayingCurrExchRate.Enabled = false;
                    // Going back to the placeholder under IRS also resets the paying combo to
                    // index 0, so both legs stay on the same currency.
                    m_ComboPayingCurrencyCode.SelectedIndex = m_ComboReceivingCurrencyCode.SelectedIndex;

                }
            }
        }

        /// <summary>
        /// Follows the receiving handler's pattern for every deal type: it drops the old
        /// PayingCurrency rate row, stores the new currency and requests a rate unless it is INR.
        /// </summary>
        private void m_ComboPayingCurrencyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboPayingCurrencyCode.SelectedIndex != 0)
            {
                if (m_dtExchangeRate.Rows.Count > 0)
                {
                    DataRow[] drow = m_dtExchangeRate.Select("sCurrency1 = '" + PayingCurrency + "'");
                    if (drow.Length > 0)
                    {
                        m_dtExchangeRate.Rows.Remove(drow[0]);
                    }
                }
                PayingCurrency = m_ComboPayingCurrencyCode.SelectedItem.ToString();
                if ((!string.IsNullOrEmpty(m_ComboPayingCurrencyCode.SelectedItem.ToString())) && (PayingCurrency != "INR"))
                {
                    m_txtPayingCurrExchRate.Enabled = true;
                    m_bIsExchangeRateRequest = true;
                    m_nOperationCode = 1;
                    m_nRequestType = 0;
                    m_bIsPayingCurrencyChange = true;
                    GetExchangeRate();
                }
                else
                {
                    m_txtPayingCurrExchRate.Text = "";
                    m_txtPayingCurrExchRate.Enabled = false;
                }
            }
            else
            {
                m_txtPayingCurrExchRate.Text = "";
                m_txtPayingCurrExchRate.Enabled = false;
            }
            // Checked last so that IRS leaves the paying rate box disabled whatever the branches
            // above did. The IRS paying currency only mirrors the receiving one.
            if (DealType == "IRS")
            {
                m_txtPayingCurrExchRate.Enabled = false;
            }
        }
        /// <summary>
        /// Returns a day count between two dates for the convention code f_nDaysConv. For codes 3
        /// and 4, any f_strDiffType other than "D" returns a fixed period length instead of the
        /// count. An unmatched code, or an exception, which is logged, returns 0.
        /// </summary>
        private double GetDaysDifference(DateTime f_dtFromDate, DateTime f_dtToDate, int f_nDaysConv, string f_strDiffType, int f_nCpnFreq)
        {
            double dret = 0;
            try
            {
                int strYrStart = f_dtFromDate.Year;
                int strYrEnd = f_dtToDate.Year;
                int strMonthStart = f_dtFromDate.Month;
                int strMonthEnd = f_dtToDate.Month;
                int strDayStart = f_dtFromDate.Day;
                int strDayEnd = f_dtToDate.Day;
                switch (f_nDaysConv)
                {
                    case 1:
                        TimeSpan objDateDiff = f_dtToDate - f_dtFromDate;
                        dret = objDateDiff.TotalDays;
                        break;
                    // For a period, the result is 360 divided by the coupons per year; for example
                    // a frequency of 4 gives 90. The division is done in double, so a frequency of
                    // 0 gives infinity rather than an exception.
                    case 3:
                        if (f_strDiffType == "D")
                        {
                            objDateDiff = f_dtToDate - f_dtFromDate;
                            dret = objDateDiff.TotalDays;
                        }
                        else
                            dret = 360.0 / (f_nCpnFreq * 1.0);
                        break;
                    // Order matters in this 30/360 variant. A start on the 31st becomes the 30th
                    // first, and an end on the 31st is cut only when the start is then the 30th.
                    // The February rule comes last, so 28 Feb to 31 Mar 2021 gives 30*1 + (31-30)
                    // = 31. Likewise 31 Jan to 31 Mar 2020 gives 60.
                    case 2:
                        if (strDayStart == 31)
                            strDayStart = 30;
                        if (strDayStart == 30 && strDayEnd == 31)
                            strDayEnd = 30;
                        if ((strDayStart == 28 || strDayStart == 29) && (strMonthStart == 2))
                            strDayStart = 30;
                        dret = 360 * (strYrEnd - strYrStart) + 30 * (strMonthEnd - strMonthStart) + (strDayEnd - strDayStart);
                        break;
                    // For a period, the result is 365 divided by the coupons per year; for example
                    // a frequency of 2 gives 182.5.
                    case 4:
                        objDateDiff = f_dtToDate - f_dtFromDate;
                        if (f_strDiffType == "D")
                            dret = objDateDiff.TotalDays;
                        else
                            dret = 365.0 / (f_nCpnFreq * 1.0);
                        break;
                    // Cuts both 31sts to 30 on their own and has no February rule. So 28 Feb to 31
                    // Mar 2021 gives 30*1 + (30-28) = 32, against 31 under code 2.
                    case 5:
                        if (strDayStart == 31)
                            strDayStart = 30;
                        if (strDayEnd == 31)
                            strDayEnd = 30;
                        dret = 360 * (strYrEnd - strYrStart) + 30 * (strMonthEnd - strMonthStart) + (strDayEnd - strDayStart);
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetDaysDifference()", ex.Message, 3);
            }
            return dret;
        }

        /// <summary>
        /// On a right click, it refreshes the export menu state, then selects the cell under the
        /// pointer. Header hits return a negative row or column index and select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo htInfo;
                    htInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (htInfo.RowIndex >= 0 && htInfo.ColumnIndex >= 0)
                        m_dgvGridView[htInfo.ColumnIndex, htInfo.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Enables Export to Excel only when three things hold:
        /// CUIFunctions.IsUserPrivilegesAllowed(19, 21) returns non-zero, the grid has rows and
        /// more than three columns, and CUIFunctions.ExportToExcel is set. It also records the
        /// current window size in m_objSavedWindowSize.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_objSavedWindowSize = this.Size;
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    exportToExcelToolStripMenuItem.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                    {
                        exportToExcelToolStripMenuItem.Enabled = false;
                    }
                    else if (CUIFunctions.ExportToExcel)
                        exportToExcelToolStripMenuItem.Enabled = true;
                    else
                        exportToExcelToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }
        }
    }
}
