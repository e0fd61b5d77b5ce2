/*
 * Writes one option-calculator result row into m_dgvGridView and handles the date pickers and
 * numeric text boxes that feed the calculator. UpdateRecordsInGridView compares each new number
 * with the text already in its cell before overwriting it. A fall turns the cell red, a rise
 * green, and no change or a first value uses m_objVisualSettingWorkSpace.m_stColorForeColor. Cells
 * are blanked when the inputs are zero or a result is NaN or Infinity. The two calendar buttons
 * share the static CUIFunctions.CalenderDate with the calendar form; only the calculation-date
 * picker checks against m_TxtBoxExpDate, so that check applies only once an expiration date is
 * already in its box. Each handler catches every exception and logs it through CErrorLog, so a
 * failure leaves the UI partly updated instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FennoRel;

using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Constants

       
        #endregion

        #region Globals

       

        #region Calender Controls


        #endregion
     

        #region Ctrls

      




       
        #endregion

        #endregion

        #region Private Functions


 
        /// <summary>
        /// Fills row f_nRowCount, which must already exist, or Rows[] throws and the catch only
        /// logs it. The strike, option type, AIO and result columns are written only when
        /// f_nSpotPrice is non-zero; with a zero spot those cells keep whatever they showed before.
        /// The market price, implied volatility, date, days and rate columns are handled after that
        /// branch on every call. If a cell's Value is null when ToString() is called on it, the
        /// exception stops the method there, and any later cells keep their old contents.
        /// </summary>
        private void UpdateRecordsInGridView(int f_nRowCount, string f_strDescription, double f_nSpotPrice,
                                  double f_nStrikePrice, string f_strOptionType, string f_strAIO, double f_nPayOff,
            double f_nTheoreticalPrice, double f_nMarketPrice, double f_nImpliedVolatility, double f_nDelta,
            double f_nGamma, double f_nVega, double f_nTheta, double f_nRho, double f_nFRho, string f_strCalculatioDate
            , string f_strExpirationDate, double f_nDays, double f_nVolatilityPercent, double f_nRatePercent, double f_nDividendYieldPercent)
        {
            // One try covers the whole row, so an exception in any cell skips every cell after it
            // but never reaches the caller.
            try
            {


                if (f_nSpotPrice == 0)
                {
                    f_nPayOff = 0;
                    f_nTheoreticalPrice = 0;
                    f_nDelta = 0;
                    f_nGamma = 0;
                    f_nVega = 0;
                    f_nTheta = 0;
                    f_nRho = 0;
                    f_strAIO = "";
                    f_nFRho = 0;
                }


                else
                {
                    // A zero strike is shown as an empty cell rather than "0".
                    if (f_nStrikePrice == 0)
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = "";
                    }
                    else
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = f_nStrikePrice;
                    }


                    m_dgvGridView.Rows[f_nRowCount].Cells["sOptionType"].Value = f_strOptionType;

                    // When market price and volatility percent are both zero, the row has no
                    // pricing input. The AIO cell, like the payoff and Greek cells below, is then
                    // shown empty instead of a number.
                    if(f_nMarketPrice == 0 && f_nVolatilityPercent == 0)
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = "";
                    }
                    else
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = f_strAIO;
                    }

                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0)
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = "";
                    }
                    else
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value == (object)"")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // The old value is parsed back from the "0.0000" text written on the
                            // last update. The colour is therefore judged against the rounded
                            // figure. Example: an old payoff of 1.25004 was stored as "1.2500", so
                            // a new payoff of 1.25003 compares as greater than 1.25 and turns
                            // green.
                            double f_nOldPayOff = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value);
                            // Red marks a drop, green a rise and the workspace fore colour an
                            // unchanged value. The same three-way rule is repeated below for each
                            // Greek and for implied volatility.
                            if (f_nPayOff < f_nOldPayOff)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Style.ForeColor = Color.Red;
                            }
                            else if (f_nPayOff > f_nOldPayOff)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }

                        // The new value is written only after the colour is chosen, because the
                        // comparison reads the previous text from this same cell. Four decimals
                        // are kept, e.g. 3.14159 becomes "3.1416".
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = f_nPayOff.ToString("0.0000");
                    }


                   

                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nTheoreticalPrice) || Double.IsInfinity(f_nTheoreticalPrice))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value = "";
                    }
                    else
                    {
                        // An empty cell means there is no earlier value to compare with, so the
                        // default colour is used instead of red or green.
                        if(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // This parse succeeds only because the cell holds either "" (handled
                            // above) or text this method formatted as a number.
                            double f_nOldOldTheoreticalPrize = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value);
                            if (f_nTheoreticalPrice < f_nOldOldTheoreticalPrize)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Style.ForeColor = Color.Red;
                            }
                            else if (f_nTheoreticalPrice > f_nOldOldTheoreticalPrize)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value = f_nTheoreticalPrice.ToString("0.0000");
                    }


                    

                    // Delta uses the same blanking rule as the theoretical price: no market price
                    // and no volatility, or a non-finite result.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nDelta) || Double.IsInfinity(f_nDelta))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                    }
                    else
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // Previous delta is read back from its four-decimal text before
                            // comparing. Example: old "0.5000" and new 0.49 gives red.
                            double f_nOldDelta = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value);
                            if (f_nDelta < f_nOldDelta)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Style.ForeColor = Color.Red;
                            }
                            else if (f_nDelta > f_nOldDelta)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }

                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = f_nDelta.ToString("0.0000");
                    }

                    // Gamma follows the same blank, compare and write sequence as delta.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nGamma) || Double.IsInfinity(f_nGamma))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                    }
                    else
                    {

                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // A gamma change smaller than the fourth decimal can still colour the
                            // cell, because the raw new value is compared with the rounded old
                            // one.
                            double f_nOldGamma = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value);
                            if (f_nGamma < f_nOldGamma)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Style.ForeColor = Color.Red;
                            }
                            else if (f_nGamma > f_nOldGamma)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = f_nGamma.ToString("0.0000");
                    }

                    // Vega follows the same blank, compare and write sequence.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nVega) || Double.IsInfinity(f_nVega))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                    }
                    else
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // Previous vega is parsed from the cell; example: old "12.3400" and
                            // new 12.34 leaves the default colour.
                            double f_nOldVega = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value);
                            if (f_nVega < f_nOldVega)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Style.ForeColor = Color.Red;
                            }
                            else if (f_nVega > f_nOldVega)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }

                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = f_nVega.ToString("0.0000");
                    }

                    // Theta follows the same blank, compare and write sequence. A negative theta
                    // becoming more negative counts as a fall and shows red.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nTheta) || Double.IsInfinity(f_nTheta))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                    }
                    else
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // Previous theta is parsed from the cell; example: old "-0.0500" and
                            // new -0.06 gives red.
                            double f_nOldTheta = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value);
                            if (f_nTheta < f_nOldTheta)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Style.ForeColor = Color.Red;
                            }
                            else if (f_nTheta > f_nOldTheta)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }
                        }
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = f_nTheta.ToString("0.0000");
                    }

                    // Rho follows the same blank, compare and write sequence.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nRho) || Double.IsInfinity(f_nRho))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                    }
                    else 
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // Previous rho is parsed from its four-decimal text before the
                            // three-way comparison.
                            double f_nOldRho = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Value);
                            if (f_nRho < f_nOldRho)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Style.ForeColor = Color.Red;
                            }
                            else if (f_nRho > f_nOldRho)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }

                        }
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = f_nRho.ToString("0.0000");
                    }

                    // FRho follows the same blank, compare and write sequence.
                    if (f_nMarketPrice == 0 && f_nVolatilityPercent == 0 || Double.IsNaN(f_nFRho) || Double.IsInfinity(f_nFRho))
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = "";
                    }
                    else
                    {
                        if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value.ToString() == "")
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                        else
                        {
                            // Previous FRho is parsed from the cell; example: old "0.0100" and new
                            // 0.02 gives green.
                            double f_nOldFRho = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value);
                            if (f_nFRho < f_nOldFRho)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Style.ForeColor = Color.Red;
                            }
                            else if (f_nFRho > f_nOldFRho)
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                            }

                        }
                        
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = f_nFRho.ToString("0.0000");
                    }
                }

                // This block runs whatever the spot price. A zero market price blanks both the
                // market price and implied volatility cells. This method never writes a non-zero
                // market price into its column.
                if (f_nMarketPrice == 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                }
                else if(f_nSpotPrice == 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                }
                else
                {
                    // Implied volatility uses the same colouring as the Greeks. Its only blanking
                    // cases are the zero market price and zero spot checked just above.
                    if (m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value.ToString() == "")
                    {
                        m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                    }
                    else
                    {
                        double f_nOldImpliedVol = Convert.ToDouble(m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value);
                        if (f_nImpliedVolatility < f_nOldImpliedVol)
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Style.ForeColor = Color.Red;
                        }
                        else if (f_nImpliedVolatility > f_nOldImpliedVol)
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Style.ForeColor = Color.Green;
                        }
                        else
                        {
                            m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Style.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        }
                    }
                    // Written with four decimals, like the other result columns, so the next
                    // comparison can parse it.
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = f_nImpliedVolatility.ToString("0.0000");
                }


                // The dates and day count are copied unchanged on every call, even when the spot
                // price is zero.
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value = f_strCalculatioDate;
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value = f_strExpirationDate;
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value = f_nDays;
                // A zero volatility percent is shown as empty. Rate and dividend yield below are
                // written as numbers even when zero.
                if(f_nVolatilityPercent == 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = "";
                }
                else
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = f_nVolatilityPercent;
                }

                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value = f_nRatePercent;
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value = f_nDividendYieldPercent;



            }
            catch (Exception e)
            {
                // Logs only the exception message, so cells already updated in this call stay
                // updated.
                CErrorLog.WriteLog("CFrmOptionCalculator", "UpdateRecordsInGridView()", e.Message, CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }

        /// <summary>
        /// Returns the signed, fractional number of days from the trade timestamp to the settlement
        /// date. Example: a settlement 36 hours after the trade gives 1.5. A settlement earlier
        /// than the trade gives a negative result. DateTime subtraction ignores the Kind of each
        /// value.
        /// </summary>
        private double GetDaysUntilExpiration(DateTime f_objTradeDateTimeStamp , DateTime f_objSettlementDate)
        {
            // Starts at 0.0, so if anything in the try fails the caller receives zero days.
            double f_daysUntilExpiration = 0.0;
            try
            {
                f_daysUntilExpiration = (f_objSettlementDate - f_objTradeDateTimeStamp).TotalDays;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "GetDaysUntilExpiration()", e.Message, CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }

            return f_daysUntilExpiration;
        }
        #endregion

        #region Event Handlers
      
        private void m_TxtBoxCalDate_Leave(object sender, EventArgs e)
        {
        }

        private void m_TxtBoxExpDate_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a modal calendar for the calculation date and copies the chosen date into
        /// m_TxtBoxCalDate. When an expiration date is already present, a date later than it is
        /// refused with a message and the text box is left unchanged.
        /// </summary>
        private void m_TPBtnCalDate_Click(object sender, EventArgs e)
        {
            try
            {
                // A new calendar form is created on each click, and the field holds the latest
                // one.
                m_objFrmCalenderCalculationDate = new CFrmCalender();
                m_objFrmCalenderCalculationDate.Focus();
                m_objFrmCalenderCalculationDate.StartPosition = FormStartPosition.Manual;
                // Adds the button's offset inside this form to the locations of this form and its
                // Parent, so the calendar opens near the button. A null Parent throws here and the
                // click ends in the catch without showing a calendar.
                m_objFrmCalenderCalculationDate.Location = new Point(this.Location.X + m_TPBtnCalDate.Location.X + this.Parent.Location.X
                    , this.Location.Y + m_TPBtnCalDate.Location.Y + this.Parent.Location.Y);
                m_objFrmCalenderCalculationDate.TopMost = true;
                // ShowDialog blocks until the calendar closes, so CUIFunctions.CalenderDate is
                // read only after the user has finished. The form is disposed straight afterwards,
                // and the field then refers to a disposed form.
                m_objFrmCalenderCalculationDate.ShowDialog();
                m_objFrmCalenderCalculationDate.Dispose();
                // The chosen date arrives through the shared static CUIFunctions.CalenderDate, not
                // through the calendar instance. A null value leaves the text box untouched.
                if (CUIFunctions.CalenderDate != null)
                {
                    // Convert.ToDateTime parses with the current culture. Text it cannot parse
                    // throws, and the exception is logged with no message shown.
                    DateTime f_dtCalendarDate = Convert.ToDateTime(CUIFunctions.CalenderDate);
                    if (m_TxtBoxExpDate.Text != "")
                    {
                        DateTime f_dtExpDate = Convert.ToDateTime(m_TxtBoxExpDate.Text);
                        // Only the date part of the picked value is compared, against the full
                        // expiration value parsed from the text box. Example: a calculation date
                        // one day after the expiration date shows
                        // INFOFEED_CALCULATION_DATE_VALIDATE. The same day as the expiration date
                        // is accepted.
                        if (f_dtCalendarDate.Date > f_dtExpDate)
                        {
                            CTopMostMessageBox.Show(INFOFEED_CALCULATION_DATE_VALIDATE,
                                                    m_strFormTitle,
                                                    MessageBoxButtons.OK);
                        }
                        else
                        {
                            // The raw picked string is stored, not the parsed DateTime, so the
                            // text box keeps the calendar's own format.
                            this.m_TxtBoxCalDate.Text = CUIFunctions.CalenderDate;
                            this.m_TxtBoxCalDate.Focus();
                        }
                    }
                    else
                    {
                        // With no expiration date entered yet, any picked date is accepted without
                        // a check.
                        this.m_TxtBoxCalDate.Text = CUIFunctions.CalenderDate;
                        this.m_TxtBoxCalDate.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TPBtnCalDate_Click", exception.Message, CUIConstants.TERMINAL_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }

        /// <summary>
        /// Opens the calendar for the expiration date, positioned from m_TPBtnExpDate in the same
        /// way as the calculation-date picker. The picked value is copied in without any comparison
        /// to the calculation date.
        /// </summary>
        private void m_TPBtnExpDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFrmCalenderExpirationDate = new CFrmCalender();
                m_objFrmCalenderExpirationDate.Focus();
                m_objFrmCalenderExpirationDate.StartPosition = FormStartPosition.Manual;
                // Screen position is this form's location plus the button's offset plus the
                // Parent's location. This needs a non-null Parent, just like the calculation-date
                // button.
                m_objFrmCalenderExpirationDate.Location = new Point(this.Location.X + m_TPBtnExpDate.Location.X + this.Parent.Location.X, this.Location.Y + m_TPBtnExpDate.Location.Y + this.Parent.Location.Y);
                m_objFrmCalenderExpirationDate.TopMost = true;
                m_objFrmCalenderExpirationDate.ShowDialog();
                // The dialog has already closed here, so disposing it before reading
                // CUIFunctions.CalenderDate does not affect the value.
                m_objFrmCalenderExpirationDate.Dispose();
                // Only a non-null shared date replaces the expiration text.
                if (CUIFunctions.CalenderDate != null)
                {
                    this.m_TxtBoxExpDate.Text = CUIFunctions.CalenderDate;
                    this.m_TxtBoxExpDate.Focus();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_TPBtnExpDate_Click", exception.Message, CUIConstants.TERMINAL_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }


        /// <summary>
        /// Checks the spot price when focus leaves its box. An empty box is allowed. A negative
        /// value shows INFOFEED_VALIDATE_SPOT_PRICE, but the text stays as typed and focus still
        /// moves on.
        /// </summary>
        private void m_TxtBoxSpotPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.m_TxtBoxSpotPrice.Text != "")
                {
                    // Convert.ToSingle uses the current culture. Text such as "." or "1.2.3",
                    // which the key filter lets through, throws and is only logged.
                    float f_SpotPriceAmt = Convert.ToSingle(m_TxtBoxSpotPrice.Text);
                    if (f_SpotPriceAmt < 0)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_SPOT_PRICE,
                                                m_strFormTitle,
                                                MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                               "m_TxtBoxSpotPrice_Leave()",
                                               exception.Message,
                                               CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }

        /// <summary>
        /// Accepts a typed character only if it falls in the VAL_ASCII_0 to VAL_ASCII_9 range or
        /// equals VAL_ASCII_BACKSPACE or VAL_ASCII_Point. Setting Handled to true drops any other
        /// character before it reaches the box. Each keystroke is checked alone, without looking at
        /// the text already entered.
        /// </summary>
        private void m_TxtBoxSpotPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyChar is compared as its integer code against the CUICommonConstants values.
                int f_nAsciiValue = (int)e.KeyChar;
                if (((f_nAsciiValue >= CUICommonConstants.VAL_ASCII_0 &&
                       f_nAsciiValue <= CUICommonConstants.VAL_ASCII_9)) || f_nAsciiValue == CUICommonConstants.VAL_ASCII_BACKSPACE
                    || f_nAsciiValue == CUICommonConstants.VAL_ASCII_Point)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                              "m_TxtBoxSpotPrice_KeyPress()",
                                              exception.Message,
                                              CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }
        /// <summary>
        /// The strike price box uses the same accepted set as the spot price box, so neither can
        /// take a minus sign.
        /// </summary>
        private void m_TxtBoxStrikePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int f_nAsciiValue = (int)e.KeyChar;
                if (((f_nAsciiValue >= CUICommonConstants.VAL_ASCII_0 &&
                       f_nAsciiValue <= CUICommonConstants.VAL_ASCII_9)) || f_nAsciiValue == CUICommonConstants.VAL_ASCII_BACKSPACE
                    || f_nAsciiValue == CUICommonConstants.VAL_ASCII_Point)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                              "m_TxtBoxStrikePrice_KeyPress()",
                                              exception.Message,
                                              CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }

        /// <summary>
        /// Volatility also accepts VAL_ASCII_MINUS_NUM_PAD, so unlike the price boxes it can
        /// receive a minus sign.
        /// </summary>
        private void m_TxtBoxVolatilityPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int f_nAsciiValue = (int)e.KeyChar;
                if (((f_nAsciiValue >= CUICommonConstants.VAL_ASCII_0 &&
                       f_nAsciiValue <= CUICommonConstants.VAL_ASCII_9)) || f_nAsciiValue == CUICommonConstants.VAL_ASCII_BACKSPACE
                    || f_nAsciiValue == CUICommonConstants.VAL_ASCII_Point || f_nAsciiValue == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                              "m_TxtBoxVolatilityPercent_KeyPress()",
                                              exception.Message,
                                              CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }
        /// <summary>
        /// The interest rate box accepts the same characters as the volatility box, including
        /// VAL_ASCII_MINUS_NUM_PAD.
        /// </summary>
        private void m_TxtBoxInterestRatePercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // As in the other filters, only the single character being typed is checked.
                int f_nAsciiValue = (int)e.KeyChar;
                if (((f_nAsciiValue >= CUICommonConstants.VAL_ASCII_0 &&
                       f_nAsciiValue <= CUICommonConstants.VAL_ASCII_9)) || f_nAsciiValue == CUICommonConstants.VAL_ASCII_BACKSPACE
                    || f_nAsciiValue == CUICommonConstants.VAL_ASCII_Point || f_nAsciiValue == CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                              "m_TxtBoxInterestRatePercent_KeyPress()",
                                              exception.Message,
                                              CUIConstants.OPTIONS_CONSTANTS.ERROR_TYPE_3_CLEAN_ERROR_QUE);
            }
        }
        #endregion
    }



}
