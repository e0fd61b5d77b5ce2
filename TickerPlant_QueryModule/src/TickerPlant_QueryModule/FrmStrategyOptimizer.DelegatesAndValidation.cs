/*
 * Defines the optimizer form's callback delegate types and the helper logic around a strategy run.
 * FindFormingCandleDateTime uses the HHmmss market start in m_strStartTime and the duration type
 * to find the start of the candle still forming, capped at the requested To time. ValidateForm
 * checks the form's controls in a fixed order and stops at the first failure with its message; it
 * can be called from any thread because it re-enters itself on the UI thread.
 * CheckSegmentIDForOptimizer sets a ref flag from segment, instrument type and message type. The
 * heading textbox handlers clear or select the "ENTER HEADING HERE" placeholder.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_QueryModule.Indicators;
using System.Data;
using System.Timers;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        public delegate void SendEventBCastRequest(CFrmScripWatch f_objfrmScripWatch, string f_arrKeys);
        public delegate void SendEventDelBCastRequest(string[] f_arrKeys, short f_nControlBCastType);
        public delegate ArrayList GetEventBCastRequest();
        public delegate void DelegateOpenExcelTickWatch(string f_strTitle, DataGridView f_dgvGridView, string f_strKeyInfo);
        public delegate void GetSymbolDetailFromKey(CFrmScripWatch f_objfrmScripWatch, string f_arrKeys);
        public delegate void m_DelProcessStrategyOptimizerOnDragDrop(Form f_objForm, string f_strKey, int f_nContractType);
        /// <summary>
        /// The ref collections in these delegates are filled by whichever method the delegate
        /// points to, so callers pass in a list and read it back after the call.
        /// </summary>
        public delegate void m_objGetArrExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, int f_nFTCode, ref ArrayList f_objArrList);
        public delegate void m_objGetSortedExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, ref SortedList f_objSortedList);
        public delegate void m_objGetExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, int f_nFTCode, ref SortedList f_objSortedList);
        public delegate short m_objGetChartTitle(string f_strKey, ref string f_strSymbolInfo);
        public delegate void m_objCalculateMovAvg(DataTable f_objDataTable, int f_nStartPoint, int f_nEndPoint, int f_nStepValue);
        public delegate void m_objGetCSVString(object[] f_objValue, ref string f_strCSVString, CMarketWatchDataInfo l_objMarKetWatchDataInfo);
        public delegate void m_objFormCandle();
        /// <summary>
        /// Has the same signature as ValidateForm, so ValidateForm can pass itself to
        /// Control.Invoke when it is called off the UI thread.
        /// </summary>
        private delegate bool Validate(out string f_strMessage);

        private enum NOOFDAYS : int
        {
            CURRENTDAY_STRING = 1,
            PREVIOUSDAY_STRING = 2
        }

        #region GetDateTimeFormat

        /// <summary>
        /// Returns the start of the candle that contains the current time, or f_dtToDateTime if
        /// that is earlier, so a chart never reaches past the requested end. f_nDuration is used
        /// only for minute candles.
        /// </summary>
        private DateTime FindFormingCandleDateTime(string f_strDurationString, DateTime f_dtToDateTime, int f_nDuration)
        {
            int l_nDurationInMin = 0;
            DateTime l_objDateTimeNow = DateTime.Now;
            // m_strStartTime is read as HHmmss; with "091500" and today's date this builds e.g.
            // "05 Mar 2024 09:15:00", which DateTime.Parse reads using the current culture.
            string l_strMarketStartTime = l_objDateTimeNow.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
            // Minute candles are laid from today's market start. Day and week candles keep the
            // year-one origin (1 Jan 0001 is a Monday), which lands them on midnight and on Monday,
            // as CreateCandlefromData stamps them.
            DateTime l_objMarketStartDateTime = f_strDurationString == MINUTES_STRING ? DateTime.Parse(l_strMarketStartTime) : DateTime.MinValue;
            DateTime l_objMarketFormingCandle = DateTime.MinValue;
            // Starts from today's market start rather than the origin above; only the monthly
            // branch returns this value directly.
            l_objMarketFormingCandle = DateTime.Parse(l_strMarketStartTime);

            // For minute candles this is the time since today's open; for the other durations it
            // is the time since the year-one origin, which still fits in a long as seconds.
            TimeSpan l_objElapsedTime = l_objDateTimeNow.Subtract(l_objMarketStartDateTime);
            long l_nElapsedSeconds = Convert.ToInt64(l_objElapsedTime.TotalSeconds);
            long l_nJumpPoints;

            switch (f_strDurationString)
            {
                case MINUTES_STRING:
                    l_nDurationInMin = f_nDuration;
                    break;
                case DAILY_STRING:
                    l_nDurationInMin = 24 * 60;
                    break;
                case WEEKLY_STRING:
                    l_nDurationInMin = 7 * 24 * 60;
                    break;
                case MONTHLY_STRING:
                    // Subtracting the day-of-month steps back to the last day of the previous
                    // month at market start time; e.g. the 15th of March gives the last day of
                    // February. This branch returns at once and skips the To-time cap below.
                    l_objMarketFormingCandle = l_objMarketFormingCandle.AddDays(-l_objMarketFormingCandle.Day);
                    return l_objMarketFormingCandle;
            }

            // Integer division drops the part of the candle already elapsed. With a 09:15:00 open,
            // 15-minute candles and now 10:07:30: 3150 s / 900 = 3, so the candle starts at 09:15
            // + 2700 s = 10:00:00. Before the open the elapsed time is negative and truncates
            // toward zero, giving the open itself.
            l_nJumpPoints = l_nElapsedSeconds / (l_nDurationInMin * 60);
            l_objMarketFormingCandle = l_objMarketStartDateTime.AddSeconds(l_nJumpPoints * l_nDurationInMin * 60);

            // Returns the earlier of the two times: the forming candle's start, or the requested
            // To time when that is not later.
            if (f_dtToDateTime > l_objMarketFormingCandle)
                return l_objMarketFormingCandle;
            else
                return f_dtToDateTime;
        }

        #endregion

        #region ValidateForm

        /// <summary>
        /// Each check returns false with a user message on the first failure; true means every rule
        /// below passed and f_strErrorMessage is empty.
        /// </summary>
        private bool ValidateForm(out string f_strErrorMessage)
        {
            // Reading control text must happen on the UI thread, so a call from another thread is
            // marshalled through the duration combo box.
            if (m_TPComboBoxDuration.InvokeRequired)
            {
                f_strErrorMessage = "";
                object[] l_objArgs = new object[] { f_strErrorMessage };
                bool l_bResult = (bool)m_TPComboBoxDuration.Invoke(new Validate(ValidateForm), l_objArgs);
                // The out value travels through the argument array; Invoke leaves the inner call's
                // message in slot 0, and it is copied back here.
                f_strErrorMessage = (string)l_objArgs[0];
                return l_bResult;
            }
            else
            {
                f_strErrorMessage = "";

                // Only an empty minute field is rejected here; the field's numeric value is not
                // checked in this method.
                if (m_TPComboBoxDuration.Text == MINUTES_STRING && m_MinuteTextBox.Text == "")
                {
                    f_strErrorMessage = "Duration must be greater than zero";
                    return false;
                }


                if (m_FromDateTimePicker.Value > m_ToDateTimePicker.Value)
                {
                    f_strErrorMessage = "FromDate must be less than or equal to ToDate";
                    return false;
                }

                if (m_FromDateTimePicker.Value.Date > DateTime.Now.Date || m_ToDateTimePicker.Value.Date > DateTime.Now.Date)
                {
                    f_strErrorMessage = "Date must be less than or equal to current date";
                    return false;
                }

                // Both the enter strategy and the long exit strategy must be chosen before their
                // condition combos are checked; if either strategy is blank the message is "Select
                // Strategy".
                if (m_StrategyEnterComboBox.Text != "" && m_LongExitComboBox.Text != "")
                {
                    if (m_ParameterEnterComboBox.Text == "" || m_ParameterExitComboBox.Text == "")
                    {
                        f_strErrorMessage = "Selct condition";
                        return false;
                    }
                }
                else
                {
                    f_strErrorMessage = "Select Strategy";
                    return false;
                }

                if (m_Const1ComboBox.Text == "" || m_Const2ComboBox.Text == "")
                {
                    f_strErrorMessage = "Select Constants";
                    return false;
                }

                if (m_Const1ComboBox.Text == m_Const2ComboBox.Text)
                {
                    f_strErrorMessage = "Constants cannot be same";
                    return false;
                }

                // All three fields for the first constant must be filled, but only Minimum and
                // Maximum are compared; equal values pass, e.g. 5 and 5.
                if (m_txtMinEnLngC1.Text != "" && m_txtMaxEnLngC1.Text != "" && m_txtStepsEnLngC1.Text != "")
                {
                    if (Convert.ToInt32(m_txtMinEnLngC1.Text) > Convert.ToInt32(m_txtMaxEnLngC1.Text))
                    {
                        f_strErrorMessage = "Minimum should be less or equal to Maximum";
                        return false;
                    }
                }
                else
                {
                    f_strErrorMessage = "Enter Minimum, Maximum and Step textbox";
                    return false;
                }

                if (m_txtMinEnLngC2.Text != "" && m_txtMaxEnLngC2.Text != "" && m_txtStepsEnLngC2.Text != "")
                {
                    if (Convert.ToInt32(m_txtMinEnLngC2.Text) > Convert.ToInt32(m_txtMaxEnLngC2.Text))
                    {
                        f_strErrorMessage = "Minimum should be less or equal to Maximum";
                        return false;
                    }
                }
                else
                {
                    f_strErrorMessage = "Enter Minimum, Maximum and Step textbox";
                    return false;
                }


                // Each enabled option needs its value. The slippage option also needs its minimum
                // rate. Trailing stop loss is checked separately further down.
                if ((m_chkSlipPer.Checked && (m_txtSlipPer.Text == "" || m_txtMinSlipRate.Text == ""))
                    || (m_chkStopLoss.Checked && (m_txtStopLoss.Text == ""))
                    || (m_chkTargetProfit.Checked && (m_txtTargetProfit.Text == ""))
                    || (m_chkNoActivity.Checked && (m_txtNoActivity.Text == "")))
                {
                    f_strErrorMessage = "Invalid Additional Settings";
                    return false;
                }

                if (m_chkNoActivity.Checked && m_txtNoActivity.Text != "" && Convert.ToInt32(m_txtNoActivity.Text) <= 0)
                {
                    f_strErrorMessage = "Number of InActivity bar must be greater than zero";
                    return false;
                }
                // The percentage fields have only an upper bound of 100 here; with the text
                // already known to be non-empty, 100 passes and 100.5 fails.
                if (m_chkSlipPer.Checked && m_txtSlipPer.Text != "" && Convert.ToDouble(m_txtSlipPer.Text) > 100)
                {
                    f_strErrorMessage = "Commision % should be less than or equal to 100";
                    return false;
                }
                if (m_chkStopLoss.Checked && m_txtStopLoss.Text != "" && Convert.ToDouble(m_txtStopLoss.Text) > 100)
                {
                    f_strErrorMessage = "Stoploss % should be less than or equal to 100";
                    return false;
                }
                if (m_chkTrailingStopLoss.Checked && m_txtTrailingStopLoss.Text != "" && Convert.ToDouble(m_txtTrailingStopLoss.Text) > 100)
                {
                    f_strErrorMessage = "TrailingStopLoss % should be less than or equal to 100";
                    return false;
                }
                // Minimum profit is tied to the trailing stop loss option, not to target profit.
                if (m_chkTrailingStopLoss.Checked && m_txtMinProfit.Text != "" && Convert.ToDouble(m_txtMinProfit.Text) > 100)
                {
                    f_strErrorMessage = "Minimum profit % should be less than or equal to 100";
                    return false;
                }
                if (m_chkTargetProfit.Checked && m_txtTargetProfit.Text != "" && Convert.ToDouble(m_txtTargetProfit.Text) > 100)
                {
                    f_strErrorMessage = "Target profit % should be less than or equal to 100";
                    return false;
                }

                if (m_chkTrailingStopLoss.Checked && m_txtTrailingStopLoss.Text == "")
                {
                    f_strErrorMessage = "Trailing stop loss cannot be Empty";
                    return false;
                }

                // By this point an enabled target profit is known to be non-empty because of the
                // additional settings check, so both values can be converted. A target of 2 with a
                // minimum profit of 2 is rejected because the target must be strictly greater.
                if (m_chkTrailingStopLoss.Checked && m_txtTrailingStopLoss.Text != "")
                    if (m_chkTargetProfit.Checked && m_txtMinProfit.Text != "" && Convert.ToDouble(m_txtTargetProfit.Text) <= Convert.ToDouble(m_txtMinProfit.Text))
                    {
                        f_strErrorMessage = "Target profit should be greater than Minimum profit";
                        return false;
                    }

                // Uses the m_strDurationString field, not the combo text read in the first check,
                // to choose the range limit.
                if (m_strDurationString == MINUTES_STRING)
                {
                    // Six calendar months are added to From: starting on the 10th, a To value on
                    // the 10th six months later passes and the 11th fails.
                    if ((m_FromDateTimePicker.Value.AddMonths(6) < m_ToDateTimePicker.Value))
                    {
                        f_strErrorMessage = "For minutes, Selected date range should not be greater than 6 months";
                        return false;
                    }
                }
                else
                {
                    // Other durations allow m_nDurationLimit years between From and To, measured
                    // the same way.
                    if (m_FromDateTimePicker.Value.AddYears(m_nDurationLimit) < m_ToDateTimePicker.Value)
                    {
                        f_strErrorMessage = "Selected date range should not be greater than 10 years";
                        return false;
                    }
                }

                // At least one of the long and short settings must be ticked for the run to have a
                // side to trade.
                if (!m_chkLongSetting.Checked && !m_chkShortSetting.Checked)
                {
                    f_strErrorMessage = "Select atleast one setting(Long/Short)";
                    return false;
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Writes the result only through the ref flag: true disables the optimizer, false enables
        /// it. The switch rejects a pair of segment and instrument type first, then message type 2
        /// disables it for every segment; only a pair that passes both gets false.
        /// </summary>
        public void CheckSegmentIDForOptimizer(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, ref bool f_bIsDisableOptimizer)
        {
            try
            {
                switch (f_nSegmentId)
                {
                    case 4:
                        if (f_nInstrumentType == 4)
                        {
                            f_bIsDisableOptimizer = true;
                            return;
                        }
                        break;
                    case 3:
                        // Segment 3 is the only case that allows exactly one instrument type, 1;
                        // segments 2, 4 and 9 each block one type.
                        if (f_nInstrumentType != 1)
                        {
                            f_bIsDisableOptimizer = true;
                            return;
                        }
                        break;

                    case 2:
                        if (f_nInstrumentType == 2)
                        {
                            f_bIsDisableOptimizer = true;
                            return;
                        }
                        break;

                    case 9:
                        if (f_nInstrumentType == 2)
                        {
                            f_bIsDisableOptimizer = true;
                            return;
                        }
                        break;
                    // Any segment not listed above disables the optimizer, whatever the instrument
                    // type.
                    default:
                        {
                            f_bIsDisableOptimizer = true;
                            return;
                        }
                }
                if (f_nMsgType == 2)
                {
                    f_bIsDisableOptimizer = true;
                    return;
                }

                f_bIsDisableOptimizer = false;
                return;
            }
            catch (Exception l_objException)
            {
                // On an exception the flag keeps whatever value the caller passed in; the error is
                // only logged.
                CErrorLog.WriteLog(m_strFormName, "CheckSegmentIDForOptimizer()", l_objException.Message, (short)E_SEVERITY.ERROR);
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData equals Keys.Enter only when Enter is pressed without modifiers; moving
                // focus to the body panel ends editing and keeps the text.
                if (e.KeyData == Keys.Enter)
                {
                    this.m_panelBody.Focus();
                    return;
                }
                // Any other key clears the placeholder first, so the typed character starts an
                // empty heading.
                if (this.m_TextBoxLabel.Text == "ENTER HEADING HERE")
                    this.m_TextBoxLabel.Text = "";


            }
            catch (Exception L_Ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_KeyDown()", L_Ex.Message, (short)E_SEVERITY.EXCEPTION);
            }
        }
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Trimmed comparison, so the placeholder is selected even with extra spaces and a
                // typed key replaces it.
                if (m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                    this.m_TextBoxLabel.SelectAll();
                // Switches to menu colours on click, whether or not the placeholder was present.
                m_TextBoxLabel.BackColor = SystemColors.Menu;
                m_TextBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception L_Ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_MouseDown()", L_Ex.Message, (short)E_SEVERITY.EXCEPTION);
            }
        }

        /// <summary>
        /// Static, so the form's name string is available without creating the form.
        /// </summary>
        public static string GetStrategyOptimizerString()
        {
            return "FrmStrategyOptimizer";
        }
    }
}
