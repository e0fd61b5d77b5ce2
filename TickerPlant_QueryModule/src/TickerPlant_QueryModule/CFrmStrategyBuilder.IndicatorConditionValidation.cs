/*
 * Checks the parameters a user has typed for indicator conditions before they are used. Each
 * method takes flags for the parts of one condition that are in use and passes each enabled text
 * box to ValidateTextBoxDataDouble with that field's bounds and messages. The checks run in a
 * fixed order and stop at the first failure, which focuses the failing box and returns false. Some
 * fields must also be whole numbers, which is tested by looking for a period in the text after the
 * range check. When moving averages are off, a method writes reset values into the moving-average
 * controls, so validation changes form state as well as reading it.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region Validation Logic
        /// <summary>
        /// Checks RSI inputs in this order: over-bought, over-sold, value, moving-average period,
        /// Z%. It returns true only if every enabled check passes. A part whose flag is false is
        /// not read, except the moving-average part, whose controls are reset when its flag is
        /// false.
        /// </summary>
        public bool ValidateRSIConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The over-bought zone is given a maximum of 100 and no lower bound, and zero is
                // rejected. For example, 0 fails, 70 passes and 120 fails on the maximum.
                if (!ValidateTextBoxDataDouble(m_TextBoxRSIOverBoughtZone.Text, "Over Bought Zone cannot be Blank.", true, 100, "Maximum Over Bought Zone Allowed is 100.",
                    false, 0, "", true, "Over Bought Zone cannot be zero."))
                {
                    // Focusing the failing box puts the cursor where the fix is needed. Returning
                    // at once means later fields are not checked, so the user sees at most one
                    // problem per attempt.
                    m_TextBoxRSIOverBoughtZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                // The over-sold zone has the same bounds as the over-bought zone: at most 100, no
                // minimum, and zero rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxRSIOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 100, "Maximum Over Sold Zone Allowed is 100.",
                    false, 0, "", true, "Over Sold Zone cannot be zero."))
                {
                    m_TextBoxRSIOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The RSI value has both bounds, 0 to 100. Zero is not rejected here, unlike in
                // the two zones.
                if (!ValidateTextBoxDataDouble(m_TextBoxRSIValue.Text, "RSI Value cannot be Blank.", true, 100, "Maximum RSI Value Allowed is 100.",
                    true, 0, "Minimum RSI Value Allowed is 0.", false, ""))
                {
                    // When the value check fails, focus goes to the value box, and the
                    // moving-average and Z% parts are never reached.
                    m_TextBoxRSIValue.Focus();
                    return false;
                }

                // The whole-number rule is a text search for a period and runs only after the
                // range check passes. "150.5" fails on the maximum first. "50.0" passes the range
                // and is then rejected here, even though it equals a whole number.
                if (Convert.ToString(m_TextBoxRSIValue.Text).Contains("."))
                {
                    // This warning is shown directly, not through ValidateTextBoxDataDouble, and
                    // uses the same caption as the rest of the form.
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxRSIValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                // The period must lie from 2 to 40, and zero is rejected as well. For example, 1
                // fails the minimum, 41 fails the maximum and 14 passes.
                if (!ValidateTextBoxDataDouble(m_TextBoxRSIMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxRSIMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the field-type combo is set to index 3, the
                // moving-average combo to its first entry and the period to "0". This reset runs
                // before the Z% check, so it stays in place even if Z% then fails. The "0" would
                // fail the period check above, which only runs when the flag is on.
                m_ComboBoxRSIFieldType.SelectedIndex = 3;
                m_ComboBoxRSIMovAvg.SelectedIndex = 0;
                m_TextBoxRSIMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // Z% has a maximum of 500, and neither a minimum nor a zero check is requested.
                if (!ValidateTextBoxDataDouble(m_TextBoxRSIPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxRSIPercentageZ.Focus();
                    return false;
                }
            }
            // Reaching this line means every enabled field passed. Any moving-average reset above
            // has already been applied.
            return true;
        }

        /// <summary>
        /// Runs the same sequence as the RSI checks on the CMO controls. The over-sold zone here
        /// may be negative.
        /// </summary>
        public bool ValidateCMOConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The CMO over-bought zone has a maximum of 100, no minimum, and zero rejected,
                // the same as the RSI zones.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMOOBZone.Text, "Over Bought Zone cannot be Blank.", true, 100, "Maximum Over Bought Zone Allowed is 100.",
                    false, 0, "", true, "Over Bought Zone cannot be zero."))
                {
                    m_TextBoxCMOOBZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                // The over-sold zone runs from -100 to 100 and zero is allowed. For example, -30
                // and 0 pass, and -101 fails on the minimum.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMOOSZone.Text, "Over Sold Zone cannot be Blank.", true, 100, "Maximum Over Sold Zone Allowed is 100.",
                    true, -100, "Minimum Over Sold Zone Allowed is -100.", false, ""))
                {
                    m_TextBoxCMOOSZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The CMO value has both bounds, 0 to 100, and is then held to whole numbers by
                // the period search that follows.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMOValue.Text, "CMO Value cannot be Blank.", true, 100, "Maximum CMO Value Allowed is 100.",
                    true, 0, "Minimum CMO Value Allowed is 0.", false, ""))
                {
                    m_TextBoxCMOValue.Focus();
                    return false;
                }
                // The period test comes after the range test, so "-5" fails on the minimum before
                // the text is searched, and "20.0" fails here.
                if (Convert.ToString(m_TextBoxCMOValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxCMOValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                // The period must lie from 2 to 40 and zero is rejected, the same as for RSI.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMOMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxCMOMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the CMO field-type combo is set to index 3, its
                // moving-average combo to the first entry and the period text to "0". This happens
                // before the Z% check.
                m_ComboBoxCMOFieldType.SelectedIndex = 3;
                m_ComboBoxCMOMovAvg.SelectedIndex = 0;
                m_TextBoxCMOMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // CMO Z% has a maximum of 500, with no minimum and no zero check requested.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMOPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxCMOPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only the moving-average period and Z% for CMF. There are no zone or value
        /// parameters to check.
        /// </summary>
        public bool ValidateCMFConditionData(bool f_bMovAvg, bool f_bZ)
        {
            if (f_bMovAvg)
            {
                // The CMF period must lie from 2 to 40, with zero also rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMFMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxCMFMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the combo boxes shown here are moved to fixed indexes
                // and the CMF period text becomes "0". These writes happen even if the Z% check
                // below then fails.
                m_ComboBoxCMOFieldType.SelectedIndex = 3;
                m_ComboBoxCMFMovAvg.SelectedIndex = 0;
                m_TextBoxCMFMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // CMF Z% has a maximum of 500 only.
                if (!ValidateTextBoxDataDouble(m_TextBoxCMFZPercent.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxCMFZPercent.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only the HV moving-average period and Z%. Unlike RSI and CMO, its reset touches
        /// no field-type combo.
        /// </summary>
        public bool ValidateHVConditionData(bool f_bMovAvg, bool f_bZ)
        {
            if (f_bMovAvg)
            {
                // The HV period range is 2 to 40, with zero also rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxHVMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxHVMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // Turning moving averages off resets the HV combo to its first entry and the
                // period text to "0".
                m_ComboBoxHVMovAvg.SelectedIndex = 0;
                m_TextBoxHVMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // HV Z% has a maximum of 500, with no minimum and no zero check requested.
                if (!ValidateTextBoxDataDouble(m_TextBoxHVPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxHVPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the AROON checks in this order: strong zone, weak zone, value, moving-average
        /// period, Z%. Each zone or value check is a range test followed by a whole-number test.
        /// </summary>
        public bool ValidateAROONConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The strong zone must lie from -500 to 500 and zero is allowed. A failed range
                // check returns before the period search runs.
                if (!ValidateTextBoxDataDouble(m_TextBoxAROONStrongZone.Text, "Strong Zone cannot be Blank.", true, 500, "Maximum Strong Zone Allowed is 500.",
                    true, -500, "Minimum Strong Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
                // For example, "-20" passes and "12.5" is rejected here as a decimal.
                if (Convert.ToString(m_TextBoxAROONStrongZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                // The weak-zone limits match the strong zone, -500 to 500, but are reported with
                // weak-zone messages.
                if (!ValidateTextBoxDataDouble(m_TextBoxAROONStrongZone.Text, "Weak Zone cannot be Blank.", true, 500, "Maximum Weak Zone Allowed is 500.",
                    true, -500, "Minimum Weak Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxAROONStrongZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The value limits narrow to 0 to 100. A negative entry that would pass the zone
                // checks fails here on the minimum.
                if (!ValidateTextBoxDataDouble(m_TextBoxAROONStrongZone.Text, "AROON Period cannot be Blank.", true, 100, "Maximum AROON Value Allowed is 100.",
                    true, 0, "Minimum AROON Value Allowed is 0.", false, ""))
                {
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxAROONStrongZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxAROONStrongZone.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                // The AROON period must lie from 2 to 40, with zero also rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxAROONMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxAROONMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // Turning moving averages off resets only the AROON moving-average combo and
                // writes "0" to the period. No field-type combo is changed.
                m_ComboBoxAROONMovAvg.SelectedIndex = 0;
                m_TextBoxAROONMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // AROON Z% has a maximum of 500 only.
                if (!ValidateTextBoxDataDouble(m_TextBoxAROONZPer.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxAROONZPer.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only the ATR moving-average period and Z%, in that order.
        /// </summary>
        public bool ValidateATRConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bMovAvg)
            {
                // The ATR period range is 2 to 40, with zero also rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxATRMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxATRMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the ATR field-type combo goes to index 3, the
                // moving-average combo to its first entry and the period text to "0".
                m_ComboBoxATRFieldType.SelectedIndex = 3;
                m_ComboBoxATRMovAvg.SelectedIndex = 0;
                m_TextBoxATRMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // ATR Z% has a maximum of 500 only.
                if (!ValidateTextBoxDataDouble(m_TextBoxATRPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxATRPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Repeats the RSI checks on the report-side controls with the same order and limits. The
        /// one difference is that Z% here also has a lower bound.
        /// </summary>
        public bool ValidateReportRSIConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The report over-bought zone allows at most 100, passes no minimum, and rejects
                // zero.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIOverBoughtZone.Text, "Over Bought Zone cannot be Blank.", true, 100, "Maximum Over Bought Zone Allowed is 100.",
                    false, 0, "", true, "Over Bought Zone cannot be zero."))
                {
                    m_TextBoxReportRSIOverBoughtZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 100, "Maximum Over Sold Zone Allowed is 100.",
                    false, 0, "", true, "Over Sold Zone cannot be zero."))
                {
                    m_TextBoxReportRSIOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The report RSI value must lie from 0 to 100 and must then pass the whole-number
                // test below.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIValue.Text, "RSI Value cannot be Blank.", true, 100, "Maximum RSI Value Allowed is 100.",
                    true, 0, "Minimum RSI Value Allowed is 0.", false, ""))
                {
                    m_TextBoxReportRSIValue.Focus();
                    return false;
                }
                // A value such as "30.0" passes the range check and fails here.
                if (Convert.ToString(m_TextBoxReportRSIValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportRSIValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxReportRSIMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the report RSI field-type combo goes to index 3, the
                // moving-average combo to its first entry and the period text to "0".
                m_ComboBoxReportRSIFieldType.SelectedIndex = 3;
                m_ComboBoxReportRSIMovAvg.SelectedIndex = 0;
                m_TextBoxReportRSIMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // Z% here must lie from 0 to 500. For example, -5 fails with the negative message
                // and 600 fails on the maximum.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    true, 0, "Z% cannot be Negative", false, ""))
                {
                    m_TextBoxReportRSIPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the report CCI fields. Over-bought zone, over-sold zone and value all run from
        /// -500 to 500 and must be whole numbers.
        /// </summary>
        public bool ValidateReportCCIConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The over-bought zone may be negative and zero is allowed, unlike the RSI zones.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIOBZone.Text, "Over Bought Zone cannot be Blank.", true, 500, "Maximum Over Bought Zone Allowed is 500.",
                    true, -500, "Minimum Over Bought Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxReportCCIOBZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportCCIOBZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportCCIOBZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                // The over-sold zone uses the same -500 to 500 range and the same whole-number
                // test as the over-bought zone.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 500, "Maximum Over Sold Zone Allowed is 500.",
                    true, -500, "Minimum Over Sold Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxReportCCIOverSoldZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportCCIOverSoldZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportCCIOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The CCI value has the widest range in this method, -500 to 500. For example,
                // "-250" passes and "-250.5" fails the period test.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIValue.Text, "CCI Value cannot be Blank.", true, 500, "Maximum CCI Value Allowed is 500.",
                    true, -500, "Minimum CCI Value Allowed is -500.", false, ""))
                {
                    m_TextBoxReportCCIValue.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportCCIValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportCCIValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                // No minimum is passed for the CCI period, only a maximum of 40 and a zero check.
                // So 1 passes here, where most other indicators require at least 2.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIMovingAvg.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    false, 0, "", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxReportCCIMovingAvg.Focus();
                    return false;
                }
            }
            else
            {
                // Turning moving averages off resets the CCI combo to its first entry and writes
                // "0" to the period box.
                m_ComboBoxReportCCIMovingAvg.SelectedIndex = 0;
                m_TextBoxReportCCIMovingAvg.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // Report CCI Z% has a maximum of 500 only.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIZIndex.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxReportCCIZIndex.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only the report CMF moving-average period and Z%.
        /// </summary>
        public bool ValidateReportCMFConditionData(bool f_bMovAvg, bool f_bZ)
        {
            if (f_bMovAvg)
            {
                // The report CMF period must lie from 2 to 40, with zero also rejected.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCMFMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxReportCMFMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, only the report CMF combo and period text are reset.
                m_ComboBoxReportCMFMovAvg.SelectedIndex = 0;
                m_TextBoxReportCMFMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportCMFPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxReportCMFPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the AROON checks on the report-side controls with the same order, limits and
        /// whole-number tests.
        /// </summary>
        public bool ValidateReportAROONConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The strong-zone limits are -500 to 500, with a period in the text rejected
                // afterwards.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONValue.Text, "Strong Zone cannot be Blank.", true, 500, "Maximum Strong Zone Allowed is 500.",
                    true, -500, "Minimum Strong Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportAROONValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONValue.Text, "Weak Zone cannot be Blank.", true, 500, "Maximum Weak Zone Allowed is 500.",
                    true, -500, "Minimum Weak Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportAROONValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The value limits narrow to 0 to 100, reported with AROON-specific messages.
                if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONValue.Text, "AROON Period cannot be Blank.", true, 100, "Maximum AROON Value Allowed is 100.",
                    true, 0, "Minimum AROON Value Allowed is 0.", false, ""))
                {
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxReportAROONValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxReportAROONValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    true, 2, "Minimum Moving Average Period Allowed is 2.", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxReportAROONMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // Turning moving averages off resets the report AROON combo and writes "0" to its
                // period.
                m_ComboBoxReportAROONMovAvg.SelectedIndex = 0;
                m_TextBoxReportAROONMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxReportAROONPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the CCI condition on the main controls with the same ranges as the report CCI
        /// checks. The zones and value run from -500 to 500 and must be whole numbers.
        /// </summary>
        public bool ValidateCCIConditionData(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bValue, bool f_bZ)
        {
            if (f_bOverBought)
            {
                // The over-bought zone may be negative. For example, -100 passes and -600 fails on
                // the minimum.
                if (!ValidateTextBoxDataDouble(m_TextBoxCCIOverBoughtZone.Text, "Over Bought Zone cannot be Blank.", true, 500, "Maximum Over Bought Zone Allowed is 500.",
                    true, -500, "Minimum Over Bought Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxCCIOverBoughtZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxCCIOverBoughtZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxCCIOverBoughtZone.Focus();
                    return false;
                }
            }
            if (f_bOverSold)
            {
                if (!ValidateTextBoxDataDouble(m_TextBoxCCIOverSoldZone.Text, "Over Sold Zone cannot be Blank.", true, 500, "Maximum Over Sold Zone Allowed is 500.",
                    true, -500, "Minimum Over Sold Zone Allowed is -500.", false, ""))
                {
                    m_TextBoxCCIOverSoldZone.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxCCIOverSoldZone.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxCCIOverSoldZone.Focus();
                    return false;
                }
            }
            if (f_bValue)
            {
                // The CCI value must lie from -500 to 500 and must then pass the period test
                // below.
                if (!ValidateTextBoxDataDouble(m_TextBoxCCIValue.Text, "CCI Value cannot be Blank.", true, 500, "Maximum CCI Value Allowed is 500.",
                    true, -500, "Minimum CCI Value Allowed is -500.", false, ""))
                {
                    m_TextBoxCCIValue.Focus();
                    return false;
                }
                if (Convert.ToString(m_TextBoxCCIValue.Text).Contains("."))
                {
                    CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxCCIValue.Focus();
                    return false;
                }
            }
            if (f_bMovAvg)
            {
                // As in the report version, the CCI period has a maximum of 40 and a zero check
                // but no minimum, so 1 is accepted.
                if (!ValidateTextBoxDataDouble(m_TextBoxCCIMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40, "Maximum Moving Average Period Allowed is 40.",
                    false, 0, "", true, "Moving Average Period cannot be zero."))
                {
                    m_TextBoxCCIMovAvgPeriod.Focus();
                    return false;
                }
            }
            else
            {
                // With moving averages off, the CCI combo goes to its first entry and the period
                // text to "0". No field-type combo is reset.
                m_ComboBoxCCIMovAvg.SelectedIndex = 0;
                m_TextBoxCCIMovAvgPeriod.Text = 0.ToString();
            }
            if (f_bZ)
            {
                // CCI Z% has a maximum of 500, with no minimum and no zero check requested.
                if (!ValidateTextBoxDataDouble(m_TextBoxCCIPercentageZ.Text, "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                    false, 0, "", false, ""))
                {
                    m_TextBoxCCIPercentageZ.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
