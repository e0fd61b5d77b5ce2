/*
 * Checks the condition parameters typed into the strategy builder for whichever study is selected
 * in the study tree. It returns true only when every field the chosen study and condition need
 * passes, and false at the first field that does not. ValidateConditionData reads the selected
 * node's text and switches on it. For each study it calls ValidateTextBoxDataDouble, or a
 * per-study helper such as ValidateRSIConditionData, on the matching text boxes in a fixed order,
 * and on a failure it focuses the box and returns at once. Along the way it writes fixed values
 * such as "1", "21" or "0" into some boxes, so calling it changes the form even when validation
 * passes. Any exception is logged through CErrorLog and reported as a failed validation.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_QueryModule;
using System.Drawing;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Returns true only after the selected study's case finishes without an early return. A
        /// study text that matches no case also reaches the final return true. Almost every field
        /// check has the same argument layout: the text, a blank message, then three groups of
        /// flag, limit and message in the order seen in the calls (maximum, minimum, zero). A false
        /// flag is paired with placeholders such as 0f and an empty string. This method shows a
        /// message box itself only for the Volume decimal check and the Parabolic SAR ordering
        /// check.
        /// </summary>
        public bool ValidateConditionData()
        {
            // Everything below runs inside one try block. A failing Convert call, a missing tree
            // selection or an exception from a validator becomes a logged false result instead of
            // reaching the caller.
            try
            {
                // If no node is selected, SelectedNode is null and reading Text throws
                // NullReferenceException. The catch block turns that into a log entry and a false
                // result.
                string lStrSelectedStudy = m_TreeViewStudyType.SelectedNode.Text;
                // Read once here but used only in the Moving Average case. There it picks which
                // wording the second offset's messages use; the limits are the same either way.
                string OffsetLabels = m_LabelOffset2.Text;
                // These three node texts are refused before the switch and give false with no
                // message. Every other text, including an empty one, goes to the switch. If it
                // matches no case there, it reaches the final return true.
                if (lStrSelectedStudy == "Studies" || lStrSelectedStudy == "Indicators" || lStrSelectedStudy == "Ticker")
                {
                    // No focus change and no message box on this path. The caller gets false with
                    // nothing shown to the user by this method.
                    return false;
                }
                else
                {
                    // Each case checks only the controls of its own study, so bad text left in
                    // another study's boxes does not affect the result. Case labels use exact,
                    // case-sensitive string equality. A tree node whose text changes needs the
                    // same change here, or its study reaches return true with no checks.
                    switch (lStrSelectedStudy)
                    {
                        // The Alligator block has the same shape as the TEMA, DEMA and Ichimoku
                        // blocks. It forces Period X for two conditions, checks X, Y and Z%, and
                        // then checks or resets N Bars depending on the open-in-bar radio button.
                        case "Alligator":
                            // For the two OHLC crossing conditions, Period X is overwritten with
                            // "1" before it is validated. The X check below then always gets "1"
                            // for them, whatever the user typed. Other conditions keep the user's
                            // value.
                            switch (m_ComboBoxAlligatorConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    m_TextBoxAlligatorPeriodX.Text = "1";
                                    break;
                                // Any other selection, including an empty combo text, leaves
                                // Period X as typed, so it goes through the normal blank, 299
                                // ceiling and zero checks.
                                default:
                                    break;
                            }
                            // Period X is passed with a 299 maximum and the zero flag set. The
                            // minimum group is switched off with false, 0f and an empty message,
                            // so no separate lower limit is requested.
                            if (!ValidateTextBoxDataDouble(m_TextBoxAlligatorPeriodX.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                            {
                                // Focus moves to the box that failed and the method returns at
                                // once. Period Y, Z% and N Bars are not looked at on this call, so
                                // only the first failing field is reported.
                                m_TextBoxAlligatorPeriodX.Focus();
                                return false;
                            }
                            // Period Y has the same 299 ceiling and zero flag as Period X. It is
                            // never overwritten, not even for the OHLC crossing conditions that
                            // force X.
                            if (!ValidateTextBoxDataDouble(m_TextBoxAlligatorPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxAlligatorPeriodY.Focus();
                                return false;
                            }
                            // Z% has a 500 ceiling and both the minimum and zero flags off. That
                            // differs from the periods, which ask for the zero check.
                            if (!ValidateTextBoxDataDouble(m_TextBoxAlligatorPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxAlligatorPercentageZ.Focus();
                                return false;
                            }
                            // N Bars is checked only when m_RBAlligatorOpenInBar is checked.
                            // Otherwise it is reset to "1" below, so an unchecked radio button
                            // never causes a failure here.
                            if (m_RBAlligatorOpenInBar.Checked)
                            {
                                // The maximum message is built by substitution. LABEL becomes the
                                // text of m_LabelMovAvgNoOfBars and VALUE becomes "10", so a label
                                // reading "N Bars" gives "Maximum N Bars Allowed is 10." The TEMA,
                                // DEMA and Moving Average blocks read the same label.
                                if (!ValidateTextBoxDataDouble(m_TextBoxAlligatorNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelMovAvgNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxAlligatorNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // With the radio button unchecked, N Bars is set to "1" instead of
                                // being checked, and anything the user typed there is replaced.
                                m_TextBoxAlligatorNoOfBars.Text = "1";
                            }
                            break;

                        // TEMA repeats the Alligator sequence on its own m_txtTEMA controls:
                        // forced Period X for the two OHLC crossing conditions, then X, Y and Z%,
                        // then the open-in-bar N Bars rule.
                        case "TEMA":
                            switch (m_ComboBoxTEMAConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    // As in the Alligator block, this write comes before the X
                                    // check, so for these two conditions the check always gets
                                    // "1".
                                    m_txtTEMAPeriodX.Text = "1";
                                    break;
                                default:
                                    break;
                            }
                            // Each check names its own box in the Focus call that follows it. A
                            // new field added to this block needs a matching Focus line, or focus
                            // will land on the wrong control.
                            if (!ValidateTextBoxDataDouble(m_txtTEMAPeriodX.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                            {
                                m_txtTEMAPeriodX.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_txtTEMAPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                            {
                                m_txtTEMAPeriodY.Focus();
                                return false;
                            }
                            // TEMA Z% has the same 500 ceiling as the other moving-average style
                            // blocks, with the minimum and zero flags off.
                            if (!ValidateTextBoxDataDouble(m_txtTEMAPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_txtTEMAPercentageZ.Focus();
                                return false;
                            }
                            // m_RBTEMAOpenInBar decides whether N Bars is checked against 10 or
                            // reset to "1". The message label still comes from
                            // m_LabelMovAvgNoOfBars.
                            if (m_RBTEMAOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_txtTEMANoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelMovAvgNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_txtTEMANoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // Resetting to "1" means a TEMA condition evaluated with the radio
                                // button unchecked always carries one bar, whatever the box showed
                                // before.
                                m_txtTEMANoOfBars.Text = "1";
                            }
                            break;

                        // DEMA is the same sequence again on the m_txtDEMA controls. A change to
                        // the shared limits of 299, 500 or 10 has to be repeated in each of these
                        // parallel blocks to keep the studies consistent.
                        case "DEMA":
                            switch (m_ComboBoxDEMAConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    // Same override as in the Alligator and TEMA blocks. It only
                                    // happens for the two OHLC crossing texts, matched exactly.
                                    m_txtDEMAPeriodX.Text = "1";
                                    break;
                                default:
                                    break;
                            }
                            // Period X for DEMA: at most 299 with the zero flag on. On failure,
                            // m_txtDEMAPeriodX takes focus.
                            if (!ValidateTextBoxDataDouble(m_txtDEMAPeriodX.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                            {
                                m_txtDEMAPeriodX.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_txtDEMAPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                            {
                                m_txtDEMAPeriodY.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_txtDEMAPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_txtDEMAPercentageZ.Focus();
                                return false;
                            }
                            // When m_RBDEMAOpenInBar is checked, the DEMA N Bars box must be
                            // present, non-zero and at most 10. When it is unchecked, the box is
                            // reset to "1" further down.
                            if (m_RBDEMAOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_txtDEMANoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelMovAvgNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_txtDEMANoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_txtDEMANoOfBars.Text = "1";
                            }
                            break;

                        // Moving Average adds two offset fields, checked between Period X and
                        // Period Y, and a Z% floor that depends on the chosen condition. The order
                        // of checks is X, Offset1, Offset2, Y, Z%, N Bars, and that is the order
                        // in which failures are reported.
                        case "Moving Average":
                            switch (m_ComboBoxMovAvgConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    // The two OHLC crossing conditions force Period X to "1" here,
                                    // as in the other moving-average style studies.
                                    m_TextBoxMovAvgPeriodX.Text = "1";
                                    break;
                                default:
                                    break;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxMovAvgPeriodX.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxMovAvgPeriodX.Focus();
                                return false;
                            }
                            // Offset1 has a ceiling of 20. Its minimum group is on, with 0f and a
                            // message about zero, while the separate zero flag stays false. So 0f
                            // goes in as the floor value rather than through the zero check.
                            if (!ValidateTextBoxDataDouble(cLorvaDexTextBoxOffset1Value1.Text, "Offset1 cannot be Blank.", true, 20f, "Maximum Offset1 Period Allowed is 20", true, 0f, "Offset1 Period  cannot be zero.", false, ""))
                            {
                                cLorvaDexTextBoxOffset1Value1.Focus();
                                return false;
                            }
                            // The second offset box is checked on both branches with the same
                            // limits, at most 20 and 0f as the minimum. OffsetLabels only picks
                            // the wording: "Offset2" here when the label text is anything other
                            // than exactly "Offset".
                            if (OffsetLabels != "Offset")
                            {
                                if (!ValidateTextBoxDataDouble(cLorvaDexTextBoxOffsetValue2.Text, "Offset2 cannot be Blank.", true, 20f, "Maximum Offset2 Period Allowed is 20", true, 0f, "Offset2 Period  cannot be zero.", false, ""))
                                {
                                    cLorvaDexTextBoxOffsetValue2.Focus();
                                    return false;
                                }
                            }
                            else if (OffsetLabels == "Offset")
                            {
                                // Reached only when m_LabelOffset2 reads exactly "Offset". The box
                                // and limits are the same; only the message text differs.
                                if (!ValidateTextBoxDataDouble(cLorvaDexTextBoxOffsetValue2.Text, "offset cannot be blank.", true, 20f, "Maximum Offset Period Allowed is 20", true, 0f, "Offset Period  cannot be zero.", false, ""))
                                {
                                    cLorvaDexTextBoxOffsetValue2.Focus();
                                    return false;
                                }
                            }
                            // Period Y is checked after both offsets, so with a bad offset and a
                            // bad Period Y, only the offset is reported and focused.
                            if (!ValidateTextBoxDataDouble(m_TextBoxMovAvgPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxMovAvgPeriodY.Focus();
                                return false;
                            }
                            // The four "within 0-Z %" conditions need Z% to be at least 1, and
                            // every other condition uses 0 as the floor. These strings must match
                            // the combo items character for character, including the double space
                            // in "X Below Y  within 0-Z %".
                            if (m_ComboBoxMovAvgConditions.Text == "X Above Y within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "X Below Y  within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "OHLC Below Y within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "OHLC Above Y within 0-Z %")
                            {
                                // Example: with "OHLC Above Y within 0-Z %" selected, the call
                                // passes 1f with "Minimum Z% allowed is 1". With any condition
                                // outside the four, the else branch below passes 0f. Both share
                                // the 500 ceiling.
                                if (!ValidateTextBoxDataDouble(m_TextBoxMovAvgPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 1f, "Minimum Z% allowed is 1", false, ""))
                                {
                                    m_TextBoxMovAvgPercentageZ.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // Non-"within" conditions enable the minimum group with 0f, so Z%
                                // has a floor of zero. The zero flag stays off.
                                if (!ValidateTextBoxDataDouble(m_TextBoxMovAvgPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Minimum Z% allowed is 0", false, ""))
                                {
                                    m_TextBoxMovAvgPercentageZ.Focus();
                                    return false;
                                }
                            }
                            // The N Bars rule for Moving Average is the same as for the other
                            // blocks: checked against 10 when m_RBMovAvgOpenInBar is checked,
                            // otherwise reset to "1".
                            if (m_RBMovAvgOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxMovAvgNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelMovAvgNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxMovAvgNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // The reset runs even when the user typed a valid value, so the
                                // box always shows "1" after validation with the radio button
                                // unchecked.
                                m_TextBoxMovAvgNoOfBars.Text = "1";
                            }
                            break;

                        // Bollinger checks its period, then Z% with a floor that depends on the
                        // condition, then the standard deviation, and finally N Bars.
                        case "Bollinger":
                            // Declared inside the case section. The switch shares one scope across
                            // all sections, so this name cannot be reused as a local in another
                            // case.
                            int MinZValAllowed;

                            // Starts at 0 and is raised to 1 only for the six band-proximity
                            // conditions tested below. It is an int and is widened to float when
                            // passed as the minimum.
                            MinZValAllowed = 0;

                            // Bollinger Period: at most 299, zero flag on, no separate minimum.
                            if (!ValidateTextBoxDataDouble(m_TextBoxBolPeriod.Text, "Bol. Period cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Bol. Period cannot be zero."))
                            {
                                m_TextBoxBolPeriod.Focus();
                                return false;
                            }

                            // Equals here is an exact, case-sensitive comparison. The six strings
                            // cover above and below for the lower, middle and upper bands, all
                            // ending in "within 0-Z %".
                            if (m_ComboBoxBollingerConditions.Text.Equals("OHLC Above Bollinger Lower Band within 0-Z %") || m_ComboBoxBollingerConditions.Text.Equals("OHLC Below Bollinger Lower Band within 0-Z %") || m_ComboBoxBollingerConditions.Text.Equals("OHLC Above Bollinger Middle Band within 0-Z %") || m_ComboBoxBollingerConditions.Text.Equals("OHLC Below Bollinger Middle Band within 0-Z %") || m_ComboBoxBollingerConditions.Text.Equals("OHLC Above Bollinger Upper Band within 0-Z %") || m_ComboBoxBollingerConditions.Text.Equals("OHLC Below Bollinger Upper Band within 0-Z %"))
                            {
                                MinZValAllowed = 1;
                            }
                            // Example: with "OHLC Below Bollinger Upper Band within 0-Z %"
                            // selected, the minimum passed is 1. With any other condition it is 0.
                            // The minimum message is the same fixed text in both cases.
                            if (!ValidateTextBoxDataDouble(m_TextBoxBolPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, MinZValAllowed, "Minimum Z% Allowed is 1.", false, ""))
                            {
                                m_TextBoxBolPercentageZ.Focus();
                                return false;
                            }

                            // Standard deviation has a 500 ceiling and no minimum. The zero flag
                            // is false, so the message in the zero slot comes with the check
                            // switched off.
                            if (!ValidateTextBoxDataDouble(m_TextBoxBolStdDev.Text, "Std. Dev. cannot be Blank.", true, 500f, "Maximum Std. Dev. Allowed is 500.", false, 0f, "", false, "Std. Dev. cannot be Blank."))
                            {
                                m_TextBoxBolStdDev.Focus();
                                return false;
                            }
                            if (m_RBBollOpenInBar.Checked)
                            {
                                // The message label comes from m_LabelBolNoOfBars. The Donchian
                                // block below reads the same label.
                                if (!ValidateTextBoxDataDouble(m_TextBoxBolNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelBolNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxBolNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // Unchecked m_RBBollOpenInBar resets Bollinger N Bars to "1".
                                m_TextBoxBolNoOfBars.Text = "1";
                            }
                            break;
                        // Donchian checks its period (299 maximum, zero flag on), Z% (500 maximum,
                        // no floor or zero flag) and, when m_RBDonChianOpenInBar is checked, N
                        // Bars up to 10.
                        case "Donchian":
                            if (!ValidateTextBoxDataDouble(m_TextBoxDonPeriod.Text, "Bol. Period cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Donchian Period cannot be zero."))
                            {
                                m_TextBoxDonPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxDonPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxDonPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBDonChianOpenInBar.Checked)
                            {
                                // Donchian N Bars uses m_LabelBolNoOfBars as the LABEL
                                // substitution for its maximum message.
                                if (!ValidateTextBoxDataDouble(m_TextBoxDonNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelBolNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxDonNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // Unchecked radio button: Donchian N Bars becomes "1" without a
                                // check.
                                m_TextBoxDonNoOfBars.Text = "1";
                            }
                            break;
                        // Both MACD studies share this block: long and short periods capped at 40,
                        // a signal period handled according to the condition, then Z% and N Bars.
                        // The long and short periods are each checked only against their own
                        // limits and never compared with each other here.
                        case "MACD":
                        case "MACD Histogram":
                            if (!ValidateTextBoxDataDouble(m_TextBoxMACDLongPeriod.Text, "Long Term Period cannot be Blank.", true, 40f, "Maximum Long Term Period Allowed is 40.", false, 0f, "", true, "Long Term Period cannot be zero."))
                            {
                                m_TextBoxMACDLongPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxMACDShortPeriod.Text, "Short Term Period cannot be Blank.", true, 40f, "Maximum Short Term Period Allowed is 40.", false, 0f, "", true, "Short Term Period cannot be zero."))
                            {
                                m_TextBoxMACDShortPeriod.Focus();
                                return false;
                            }
                            // The sixteen signal and histogram conditions require a signal period
                            // of at most 60 with the zero flag on. The four zero-line conditions
                            // in the second group overwrite the box. Any condition in neither list
                            // leaves the signal box unchecked and unchanged.
                            switch (m_ComboBoxMACDConditions.Text)
                            {
                                case "MACD CrossOver Signal Above Zero line by Z%":
                                case "MACD CrossUnder Signal Above Zero line by Z%":
                                case "Signal CrossOver MACD Below Zero line by Z%":
                                case "Signal CrossUnder MACD Below Zero line by Z%":
                                case "MACD CrossOver Signal by Z%":
                                case "MACD CrossUnder Signal by Z%":
                                case "MACD Histogram Entering Above Zero line by Z%":
                                case "MACD Histogram Entering Below Zero line by Z%":
                                case "MACD Above Signal Above Zero line by Z%":
                                case "MACD Below Signal Above Zero line by Z%":
                                case "Signal Above MACD Below Zero line by Z%":
                                case "Signal Below MACD Below Zero line by Z%":
                                case "MACD Above Signal by Z%":
                                case "MACD Below Signal by Z%":
                                case "MACD Histogram Above Zero line by Z%":
                                case "MACD Histogram Below Zero line by Z%":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxMACDSignal.Text, "Signal Period cannot be Blank.", true, 60f, "Maximum Signal Period Allowed is 60.", false, 0f, "", true, "Signal Period cannot be zero."))
                                    {
                                        m_TextBoxMACDSignal.Focus();
                                        return false;
                                    }
                                    break;
                                case "MACD Entering Above Zero line by Z%":
                                case "MACD Entering Below Zero line by Z%":
                                case "MACD Above Zero line by Z%":
                                case "MACD Below Zero line by Z%":
                                    // For these four conditions the signal box is set to "0"
                                    // instead of being validated, so the user's text is replaced
                                    // before the method returns.
                                    m_TextBoxMACDSignal.Text = "0";
                                    break;
                            }
                            // Z% is checked for every MACD condition, after the signal handling:
                            // 500 maximum, no floor or zero flag.
                            if (!ValidateTextBoxDataDouble(m_TextBoxMACDPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxMACDPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBMACDOpenInBar.Checked)
                            {
                                // MACD N Bars uses m_LabelMACDNoOfBars for the message label. The
                                // 10 limit is the same as in the other studies.
                                if (!ValidateTextBoxDataDouble(m_TextBoxMACDNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelMACDNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxMACDNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // With m_RBMACDOpenInBar unchecked, MACD N Bars is reset to "1".
                                m_TextBoxMACDNoOfBars.Text = "1";
                            }
                            break;
                        // Volume uses a Z% ceiling of 10000 instead of the 500 most studies use.
                        // Several conditions force Period X, Period Y or both to fixed values
                        // before the remaining fields are checked. The inner switch has no
                        // default, so an unlisted condition passes with no Volume field checked.
                        case "Volume":
                            // The combo text is copied once so every case compares the same value.
                            // The brace block after it only adds a nested scope and has no effect
                            // on control flow.
                            string lstrValue = m_ComboBoxVolumeConditions.Text;
                            {
                                switch (lstrValue)
                                {
                                    // The four X-versus-Y conditions check both periods (299
                                    // maximum, zero flag on) and Z% (10000 maximum, floor 0), in
                                    // that order.
                                    case "X Above Y by Z%":
                                    case "X Below Y by Z%":
                                    case "X CrossOver Y by Z%":
                                    case "X CrossUnder Y by Z%":
                                        {
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePeriodX.Text, "Period X cannot be Blank.", true, 299f,
                                                "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                                            {
                                                m_TextBoxVolumePeriodX.Focus();
                                                return false;
                                            }
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePeriodY.Text, "Period Y cannot be Blank.", true, 299f,
                                                "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                                            {
                                                m_TextBoxVolumePeriodY.Focus();
                                                return false;
                                            }
                                            // The Z% minimum group is on with 0f and a "cannot be
                                            // Negative" message, so zero is the floor, and the
                                            // zero flag stays off.
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePercentZ.Text, "Z% cannot be Blank.", true, 10000f,
                                                "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                            {
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                        }
                                        break;
                                    // For the two minute-volume comparisons, X is forced to 1 and
                                    // Y to 21. Only Z% is then checked, so neither period can fail
                                    // here.
                                    case "Current X Minute Volume > Previous X Minute Volume by Z%":
                                    case "Current X Minute Volume > (Total - Current X Minute Volume) by Z%":
                                        {
                                            // Convert.ToString(1) gives "1". The value is written
                                            // into the box and becomes part of the form state
                                            // after this call.
                                            m_TextBoxVolumePeriodX.Text = Convert.ToString(1);
                                            m_TextBoxVolumePeriodY.Text = Convert.ToString(21);
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePercentZ.Text, "Z% cannot be Blank.", true, 10000f,
                                                "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                            {
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                            break;
                                        }
                                    // The six N-bar conditions fix Period Y at 21 and check Period
                                    // X against a 20 ceiling instead of 299, then check Z% with
                                    // the 10000 ceiling.
                                    case "Volume Falling For Last N Bars by Z%":
                                    case "Volume Rising For Last N Bars by Z%":
                                    case "Volume Crossing Highest Volume in Last N Bars by Z%":
                                    case "Volume Crossing Lowest Volume in Last N Bars by Z%":
                                    case "Volume CrossOver Highest Volume in Last N Bars by Z%":
                                    case "Volume CrossUnder Lowest Volume in Last N Bars by Z%":
                                        {
                                            m_TextBoxVolumePeriodY.Text = Convert.ToString(21);

                                            // The text of m_LabelVolumePeriodX is substituted into
                                            // all three messages of the check that follows. For
                                            // example, a label reading "N Bars" gives "Maximum N
                                            // Bars Allowed is 20." and "N Bars cannot be zero.".
                                            string lStrVolumePeriodX = m_TextBoxVolumePeriodX.Text;
                                            // lStrVolumePeriodX should be non blank and at most 20
                                            if (!ValidateTextBoxDataDouble(lStrVolumePeriodX, "LABEL cannot be Blank.".Replace("LABEL", m_LabelVolumePeriodX.Text), true, 20f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelVolumePeriodX.Text).Replace("VALUE", Convert.ToString(20)), false, 0f, "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelVolumePeriodX.Text)))
                                            {
                                                m_TextBoxVolumePeriodX.Focus();
                                                return false;
                                            }

                                            // Z% for the N-bar conditions: floor 0, ceiling 10000,
                                            // zero flag off.
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePercentZ.Text, "Z% cannot be Blank.", true, 10000f, "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                            {
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                            break;
                                        }
                                    // The two Volume-versus-Y crossing conditions force Period X
                                    // to 1, then check only Period Y (299 maximum, non-zero) and
                                    // Z%.
                                    case "Volume CrossOver Y by Z%":
                                    case "Volume CrossUnder Y by Z%":
                                        {
                                            //Filling 1
                                            m_TextBoxVolumePeriodX.Text = Convert.ToString(1);

                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                                            {
                                                m_TextBoxVolumePeriodY.Focus();
                                                return false;
                                            }
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePercentZ.Text, "Z% cannot be Blank.", true, 10000f, "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                            {
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                            break;
                                        }
                                    // Here the Z% box holds a target. Both periods are fixed at 1
                                    // and 21. The call passes false as the first flag, a minimum
                                    // of 1000 with its own message, and the 10000 ceiling.
                                    case "Current X Minute Volume > Target":
                                        {
                                            m_TextBoxVolumePeriodX.Text = Convert.ToString(1);
                                            m_TextBoxVolumePeriodY.Text = Convert.ToString(21);
                                            if (!ValidateTextBoxDataDouble(m_TextBoxVolumePercentZ.Text, "Target cannot be Blank.", false, 10000f, "Maximum Z% allowed is 10000.", true, 1000f, "Minimum Target Allowed is 1000.", false, ""))
                                            {
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                            // A separate check rejects any text containing a
                                            // period character. So "1500" passes, while "1500.0"
                                            // and "1500.5" are both refused even though the first
                                            // is a whole number. Convert.ToString on a string
                                            // returns it unchanged, and only '.' is looked for.
                                            if ((Convert.ToString(m_TextBoxVolumePercentZ.Text)).Contains("."))
                                            {
                                                // This is one of the two places where the method
                                                // shows a message itself. It uses the exclamation
                                                // icon with "Strategy Builder" as the caption, then
                                                // focuses the box.
                                                CTopMostMessageBox.Show("Decimal Value is not allowed.", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                m_TextBoxVolumePercentZ.Focus();
                                                return false;
                                            }
                                            break;
                                        }
                                    // The two Volume X-versus-Y conditions take periods from 1 to
                                    // 250 in both boxes, with the zero flag on. Z% is not checked
                                    // for them.
                                    case "Volume X Above Volume Y":
                                    case "Volume X Below Volume Y":
                                        if (!ValidateTextBoxDataDouble(m_TextBoxVolumePeriodX.Text, "Period cannot be Blank.", true, 250f, "Maximum Period Allowed is 250.", true, 1f, "Minimum Period Allowed is 1.", true, "Price Period cannot be zero."))
                                        {
                                            m_TextBoxVolumePeriodX.Focus();
                                            return false;
                                        }
                                        if (!ValidateTextBoxDataDouble(m_TextBoxVolumePeriodY.Text, "Period cannot be Blank.", true, 250f, "Maximum Period Allowed is 250.", true, 1f, "Minimum Period Allowed is 1.", true, "Price Period cannot be zero."))
                                        {
                                            m_TextBoxVolumePeriodY.Focus();
                                            return false;
                                        }
                                        break;

                                }
                            }
                            // Ends the Volume case. A condition matched by none of the inner cases
                            // arrives here having changed and checked nothing.
                            break;
                        // Open Interest checks periods according to the condition. After the inner
                        // switch it checks Z% once for every OI selection, including selections
                        // that match no inner case.
                        case "Open Interest":
                        switch (m_ComboBoxOIConditions.Text)
                        {
                            case "X CrossOver Y by Z%":
                            case "X CrossUnder Y by Z%":
                                // The OI X period builds all three messages by replacing the
                                // OIPERIODX token with the text of m_LabelOIPeriodX. Its limits
                                // are 299 maximum with the zero flag on.
                                if (!ValidateTextBoxDataDouble(m_TextBoxOIPeriodX.Text, "OIPERIODX cannot be Blank.".Replace("OIPERIODX", m_LabelOIPeriodX.Text), true, 299f, "Maximum OIPERIODX Allowed is 299.".Replace("OIPERIODX", m_LabelOIPeriodX.Text), false, 0f, "", true, "OIPERIODX cannot be zero.".Replace("OIPERIODX", m_LabelOIPeriodX.Text)))
                                {
                                    m_TextBoxOIPeriodX.Focus();
                                    return false;
                                }
                                // Period Y for the two X-versus-Y crossing conditions uses fixed
                                // wording and the same 299 ceiling.
                                if (!ValidateTextBoxDataDouble(m_TextBoxOIPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                                {
                                    m_TextBoxOIPeriodY.Focus();
                                    return false;
                                }
                                break;
                            // This condition only fixes X at 1 and Y at 21. Neither period is
                            // checked, and only the Z% check after the switch applies.
                            case "Current X Minute OI > Previous X Minute OI by Z%":
                                m_TextBoxOIPeriodX.Text = Convert.ToString(1);
                                m_TextBoxOIPeriodY.Text = Convert.ToString(21);
                                break;
                            case "OI Falling For Last N Bars by Z%":
                            case "OI Rising For Last N Bars by Z%":
                                // The N-bar OI conditions fix Y at 21 and check X with the 299
                                // ceiling, which differs from Volume's 20 for the matching
                                // conditions.
                                m_TextBoxOIPeriodY.Text = Convert.ToString(21);

                                if (!ValidateTextBoxDataDouble(m_TextBoxOIPeriodX.Text, "OIPERIODX cannot be Blank.".Replace("OIPERIODX", m_LabelOIPeriodX.Text), true, 299f, "Maximum OIPERIODX Allowed is 299.".Replace("OIPERIODX", m_LabelOIPeriodX.Text), false, 0f, "", true, "OIPERIODX cannot be zero.".Replace("OIPERIODX", m_LabelOIPeriodX.Text)))
                                {
                                    m_TextBoxOIPeriodX.Focus();
                                    return false;
                                }
                                break;
                            case "OI CrossOver Y by Z%":
                            case "OI CrossUnder Y by Z%":
                                // The OI crossing-Y conditions force X to 1 and then check only
                                // Period Y.
                                m_TextBoxOIPeriodX.Text = Convert.ToString(1);
                                if (!ValidateTextBoxDataDouble(m_TextBoxOIPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                                {
                                    m_TextBoxOIPeriodY.Focus();
                                    return false;
                                }
                                break;
                        }
                        // Runs after the inner switch whatever OI condition is chosen: 500
                        // ceiling, 0 floor with a "cannot be Negative" message, zero flag off.
                        if (!ValidateTextBoxDataDouble(m_TextBoxOIPercentZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                        {
                            m_TextBoxOIPercentZ.Focus();
                            return false;
                        }
                        break;
                        // Each of the three acceleration values must be present, at most 999, not
                        // negative and non-zero. Z% follows, and then a check that compares two of
                        // the fields.
                        case "Parabolic SAR":
                            if (!ValidateTextBoxDataDouble(m_TextBoxParaSARMinAcc.Text, "Min. Acc. cannot be Blank.", true, 999f, "Maximum Min. Acc. Allowed is 999.", true, 0f, "Min. Acc. cannot be Negative.", true, "Min. Acc. cannot be zero."))
                            {
                                m_TextBoxParaSARMinAcc.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxParaSARAccStep.Text, "Acc. Step Period cannot be Blank.", true, 999f, "Maximum Acc. Step Allowed is 999.", true, 0f, "Acc. Step cannot be Negative.", true, "Acc. Step cannot be zero."))
                            {
                                m_TextBoxParaSARAccStep.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxParaSARMaxAcc.Text, "Max. Acc. cannot be Blank.", true, 999f, "Maximum Max. Acc. Allowed is 999.", true, 0f, "Max. Acc. cannot be Negative.", true, "Max. Acc. cannot be zero."))
                            {
                                m_TextBoxParaSARMaxAcc.Focus();
                                return false;
                            }
                            // Parabolic SAR Z% has the usual 500 ceiling with the minimum and zero
                            // flags off.
                            if (!ValidateTextBoxDataDouble(m_TextBoxParaSARPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxParaSARPercentageZ.Focus();
                                return false;
                            }
                            if (Convert.ToDouble(m_TextBoxParaSARMinAcc.Text) > Convert.ToDouble(m_TextBoxParaSARMaxAcc.Text))
                            {
                                CTopMostMessageBox.Show("Min Acc cannot be greater than Max Acc", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                m_TextBoxParaSARMinAcc.Focus();
                                return false;
                            }
                            break;
                        // Super Trend checks its period (at most 40, non-zero), the multiplier (at
                        // most 999, non-zero), Z% (500 maximum) and then N Bars under
                        // m_RBSuperTrendOpenInBar.
                        case "Super Trend":
                            if (!ValidateTextBoxDataDouble(m_TextBoxSuperTrendPeriod.Text, "SuperTrend Period cannot be Blank.", true, 40f, "Maximum Super Trend Period allowed is 40.", false, 0f, "", true, "SuperTrend Period cannot be zero."))
                            {
                                m_TextBoxSuperTrendPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxSuperTrendMultiplier.Text, "Multiplier cannot be Blank.", true, 999f, "Maximum Multiplier Allowed is 999.", false, 0f, "", true, "Multiplier cannot be zero."))
                            {
                                m_TextBoxSuperTrendMultiplier.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxSuperTrendPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxSuperTrendPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBSuperTrendOpenInBar.Checked)
                            {
                                // N Bars for Super Trend takes its label from
                                // m_LabelSuperTrendNoOfBars. When the radio button is unchecked,
                                // the box is reset to "1" below.
                                if (!ValidateTextBoxDataDouble(m_TextBoxSuperTrendNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelSuperTrendNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxSuperTrendNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxSuperTrendNoOfBars.Text = "1";
                            }
                            break;
                        // The Aroon period has a minimum of 1 and the zero flag on, within a 40
                        // ceiling. The condition then decides which five booleans
                        // ValidateAROONConditionData receives.
                        case "Aroon Oscillator":
                            if (!ValidateTextBoxDataDouble(m_TextBoxAROONPeriod.Text, "AROON Period cannot be Blank.", true, 40f, "Maximum AROON Period Allowed is 40.", true, 1f, "Minimum AROON Period Allowed is 1.", true, "AROON Period cannot be zero."))
                            {
                                m_TextBoxAROONPeriod.Focus();
                                return false;
                            }
                            // When the helper returns false, this method returns false without
                            // moving focus itself. A condition not listed calls no helper and goes
                            // straight to N Bars.
                            switch (m_ComboBoxAROONConditions.Text)
                            {
                                // This label ends with a trailing space and is matched only by
                                // combo text that ends the same way. Its CrossUnder partner has no
                                // trailing space.
                                case "Aroon CrossOver Moving Average by Z% ":
                                case "Aroon CrossUnder Moving Average by Z%":
                                    if (!ValidateAROONConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Aroon Entering Strong Zone by Z%":
                                case "Aroon Exiting Strong Zone by Z%":
                                    // Zone conditions pass true in the second position; weak zone
                                    // conditions below pass it in the third. Both keep the last
                                    // flag true and the first false.
                                    if (!ValidateAROONConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Aroon Entering Weak Zone by Z%":
                                case "Aroon Exiting Weak Zone by Z%":
                                    if (!ValidateAROONConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            // Aroon N Bars follows the shared open-in-bar rule, with
                            // m_LabelAROONNoOfBars as the message label.
                            if (m_RBAROONOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxAROONNBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelAROONNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxAROONNBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxAROONNBars.Text = "1";
                            }
                            break;

                        // The RSI period must be between 2 and 40. The inner switch maps each
                        // condition to five flags for ValidateRSIConditionData. Moving-average
                        // conditions set the first flag, OverBought variants add the second and
                        // OverSold variants the third. Value, N-bar and highest/lowest conditions
                        // set only the fourth and pass false last.
                        case "Relative Strength Index [RSI]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxRSIPeriod.Text, "RSI Period cannot be Blank.", true, 40f, "Maximum RSI Period Allowed is 40.", true, 2f, "Minimum RSI Period Allowed is 2.", true, "RSI Period cannot be zero."))
                            {
                                m_TextBoxRSIPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxRSIConditions.Text)
                            {
                                case "RSI CrossOver Moving Average by Z%":
                                case "RSI CrossUnder Moving Average by Z%":
                                    // Crossing the moving average and being above or below it
                                    // (further down) use the same flag pattern (true, false,
                                    // false, false, true). The helper cannot tell them apart from
                                    // these arguments.
                                    if (!ValidateRSIConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                                case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                                    // OverBought moving-average conditions pass true in the first
                                    // two positions. The matching OverSold cases below pass true
                                    // in the first and third.
                                    if (!ValidateRSIConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                                case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                                    if (!ValidateRSIConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Entering OverBought Zone by Z%":
                                case "RSI Exiting OverBought Zone by Z%":
                                    // Entering or exiting a zone without a moving average leaves
                                    // the first flag false and sets only the zone flag and the
                                    // last flag.
                                    if (!ValidateRSIConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Entering OverSold Zone by Z%":
                                case "RSI Exiting OverSold Zone by Z%":
                                    if (!ValidateRSIConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Above Moving Average by Z%":
                                case "RSI Below Moving Average by Z%":
                                    if (!ValidateRSIConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Above Moving Average in OverBought Zone by Z%":
                                case "RSI Below Moving Average in OverBought Zone by Z%":
                                    if (!ValidateRSIConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Above Moving Average in OverSold Zone by Z%":
                                case "RSI Below Moving Average in OverSold Zone by Z%":
                                    if (!ValidateRSIConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Above Value":
                                case "RSI Below Value":
                                    // Value conditions pass the pattern (false, false, false,
                                    // true, false). The N-bar and highest/lowest conditions below
                                    // pass the same pattern.
                                    if (!ValidateRSIConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Falling For Last N Bars by Z%":
                                case "RSI Rising For Last N Bars by Z%":
                                    if (!ValidateRSIConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                                case "RSI Crossing Highest High in Last N Bars by Z%":
                                case "RSI Crossing Lowest Low in Last N Bars by Z%":
                                case "RSI CrossOver Highest High in Last N Bars by Z%":
                                case "RSI CrossUnder Lowest Low in Last N Bars by Z%":
                                    if (!ValidateRSIConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            // RSI N Bars: at most 10 and non-zero when m_RBRSIOpenInBar is
                            // checked. Otherwise it is reset to "1".
                            if (m_RBRSIOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxRSINoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelRSINoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxRSINoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxRSINoOfBars.Text = "1";
                            }
                            break;

                        // The label contains two spaces before the bracket and must equal the tree
                        // node text exactly. CMO uses the same 2 to 40 period range and the same
                        // flag patterns as RSI, without the N-bar and highest/lowest conditions.
                        case "Chande Momentum Oscillator  [CMO]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxCMOPeriod.Text, "CMO Period cannot be Blank.", true, 40f, "Maximum CMO Period Allowed is 40.", true, 2f, "Minimum CMO Period Allowed is 2.", true, "CMO Period cannot be zero."))
                            {
                                m_TextBoxCMOPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxCMOConditions.Text)
                            {
                                case "CMO CrossOver Moving Average by Z%":
                                case "CMO CrossUnder Moving Average by Z%":
                                    // ValidateCMOConditionData gets the moving-average pattern for
                                    // both crossing and above/below conditions, as in the RSI
                                    // block.
                                    if (!ValidateCMOConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CMO CrossOver Moving Average in OverBought Zone by Z%":
                                case "CMO CrossUnder Moving Average in OverBought Zone by Z%":
                                    if (!ValidateCMOConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO CrossOver Moving Average in OverSold Zone by Z%":
                                case "CMO CrossUnder Moving Average in OverSold Zone by Z%":
                                    if (!ValidateCMOConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Entering OverBought Zone by Z%":
                                case "CMO Exiting OverBought Zone by Z%":
                                    if (!ValidateCMOConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Entering OverSold Zone by Z%":
                                case "CMO Exiting OverSold Zone by Z%":
                                    if (!ValidateCMOConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Above Moving Average by Z%":
                                case "CMO Below Moving Average by Z%":
                                    if (!ValidateCMOConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Above Moving Average in OverBought Zone by Z%":
                                case "CMO Below Moving Average in OverBought Zone by Z%":
                                    if (!ValidateCMOConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Above Moving Average in OverSold Zone by Z%":
                                case "CMO Below Moving Average in OverSold Zone by Z%":
                                    if (!ValidateCMOConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;

                                case "CMO Above Value":
                                case "CMO Below Value":
                                    // The CMO Value conditions are the only CMO conditions that
                                    // pass false as the last flag.
                                    if (!ValidateCMOConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBCMOOpenInBar.Checked)
                            {
                                // CMO N Bars takes its label from m_LabelCMONBars.
                                if (!ValidateTextBoxDataDouble(m_TextBoxCMONoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelCMONBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxCMONoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxCMONoOfBars.Text = "1";
                            }
                            break;

                        // CMF checks its period (40 maximum, non-zero). It then calls
                        // ValidateCMFConditionData with two flags: true, true for the
                        // moving-average conditions and false, true for the zero-line conditions.
                        case "Chaikin Money Flow(CMF)":
                            if (!ValidateTextBoxDataDouble(m_TextBoxCMFPeriod.Text, "CMF Period cannot be Blank.", true, 40f, "Maximum CMF Period Allowed is 40.", false, 0f, "", true, "CMF Period cannot be zero."))
                            {
                                m_TextBoxCMFPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxCMFConditions.Text)
                            {
                                case "CMF CrossOver Moving Average by Z%":
                                case "CMF CrossUnder Moving Average by Z%":
                                    if (!ValidateCMFConditionData(true, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CMF Above Moving Average by Z%":
                                case "CMF Below Moving Average by Z%":
                                    if (!ValidateCMFConditionData(true, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CMF Above Zero Line by Z%":
                                case "CMF Below Zero Line by Z%":
                                    if (!ValidateCMFConditionData(false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CMF CrossOver Zero Line by Z%":
                                case "CMF CrossUnder Zero Line by Z%":
                                    if (!ValidateCMFConditionData(false, true))
                                    {
                                        return false;
                                    }
                                    break;

                            }
                            // For CMF the open-in-bar decision comes from m_RadioButtonCMFOpenBar,
                            // with the same 10 limit and the same "1" reset.
                            if (m_RadioButtonCMFOpenBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxCMFNBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelCMFNBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxCMFNBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxCMFNBars.Text = "1";
                            }
                            break;

                        // Historical Volatility checks its period (40 maximum) and an
                        // annualization factor with a ceiling of 100000, both with the zero flag
                        // on. Only the four moving-average conditions call
                        // ValidateHVConditionData.
                        case "Historical Volatility [HV]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxHVPeriod.Text, "HV Period cannot be Blank.", true, 40f, "Maximum HV Period Allowed is 40.", false, 0f, "", true, "HV Period cannot be zero."))
                            {
                                m_TextBoxHVPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxHVAnnualizationFactor.Text, "HV Annualization Factor cannot be Blank.", true, 100000f, "Maximum HV Annualization Factor Allowed is 100000.", false, 0f, "", true, "HV Annualization Factor cannot be zero."))
                            {
                                m_TextBoxHVAnnualizationFactor.Focus();
                                return false;
                            }
                            // Any HV condition other than the four listed calls no helper and
                            // moves straight on to N Bars.
                            switch (m_ComboBoxHVConditions.Text)
                            {
                                case "HV CrossOver Moving Average by Z%":
                                case "HV CrossUnder Moving Average by Z%":
                                    if (!ValidateHVConditionData(true, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "HV Above Moving Average by Z%":
                                case "HV Below Moving Average by Z%":
                                    if (!ValidateHVConditionData(true, true))
                                    {
                                        return false;
                                    }
                                    break;
                            }

                            if (m_RadioButtonHVOpenBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxHVNBar.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelHVNBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxHVNBar.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxHVNBar.Text = "1";
                            }
                            break;

                        // The ATR period must be between 2 and 40. The condition mapping onto
                        // ValidateATRConditionData uses the same five-flag patterns as RSI and
                        // CMO.
                        case "Average True Range [ATR]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxATRPeriod.Text, "ATR Period cannot be Blank.", true, 40f, "Maximum ATR Period Allowed is 40.", true, 2f, "Minimum ATR Period Allowed is 2.", true, "ATR Period cannot be zero."))
                            {
                                m_TextBoxATRPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxATRConditions.Text)
                            {
                                case "ATR CrossOver Moving Average by Z%":
                                case "ATR CrossUnder Moving Average by Z%":
                                    if (!ValidateATRConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR CrossOver Moving Average in OverBought Zone by Z%":
                                case "ATR CrossUnder Moving Average in OverBought Zone by Z%":
                                    if (!ValidateATRConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR CrossOver Moving Average in OverSold Zone by Z%":
                                case "ATR CrossUnder Moving Average in OverSold Zone by Z%":
                                    if (!ValidateATRConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Entering OverBought Zone by Z%":
                                case "ATR Exiting OverBought Zone by Z%":
                                    if (!ValidateATRConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Entering OverSold Zone by Z%":
                                case "ATR Exiting OverSold Zone by Z%":
                                    if (!ValidateATRConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Above Moving Average by Z%":
                                case "ATR Below Moving Average by Z%":
                                    if (!ValidateATRConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Above Moving Average in OverBought Zone by Z%":
                                case "ATR Below Moving Average in OverBought Zone by Z%":
                                    if (!ValidateATRConditionData(true, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Above Moving Average in OverSold Zone by Z%":
                                case "ATR Below Moving Average in OverSold Zone by Z%":
                                    if (!ValidateATRConditionData(true, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "ATR Above Value":
                                case "ATR Below Value":
                                    // ATR Value conditions pass false as the last flag, like the
                                    // Value conditions of the other oscillators.
                                    if (!ValidateATRConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBATROpenInBar.Checked)
                            {
                                // ATR N Bars is checked against 10 with m_LabelATRNoOfBars as the
                                // label, and reset to "1" when m_RBATROpenInBar is unchecked.
                                if (!ValidateTextBoxDataDouble(m_TextBoxATRNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelATRNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxATRNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxATRNoOfBars.Text = "1";
                            }
                            break;

                        // ROC checks its period (40 maximum, non-zero) and then fields chosen by
                        // the condition. Conditions not listed in the inner switch add no checks.
                        case "Rate Of Change [ROC]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxROCPeriod.Text, "ROC Period cannot be Blank.", true, 40f, "Maximum ROC Period Allowed is 40.", false, 0f, "", true, "ROC Period cannot be zero."))
                            {
                                m_TextBoxROCPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxROCConditions.Text)
                            {
                                case "ROC CrossOver Moving Average by Z%":
                                case "ROC CrossUnder Moving Average by Z%":
                                case "ROC CrossOver Moving Average Above Zero-Line by Z%":
                                case "ROC CrossOver Moving Average Below Zero-Line by Z%":
                                case "ROC CrossUnder Moving Average Above Zero-Line by Z%":
                                case "ROC CrossUnder Moving Average Below Zero-Line by Z%":
                                case "ROC Above Moving Average by Z%":
                                case "ROC Below Moving Average by Z%":
                                case "ROC Above Moving Average Above Zero-Line by Z%":
                                case "ROC Above Moving Average Below Zero-Line by Z%":
                                case "ROC Below Moving Average Above Zero-Line by Z%":
                                case "ROC Below Moving Average Below Zero-Line by Z%":
                                    // All twelve moving-average conditions require the
                                    // moving-average period (40 maximum, non-zero) and Z% (500
                                    // maximum). The Value box is ignored for them.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxROCMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40f, "Maximum Moving Average Period Allowed is 40.", false, 0f, "", true, "Moving Average Period cannot be zero."))
                                    {
                                        m_TextBoxROCMovAvgPeriod.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxROCPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                                    {
                                        m_TextBoxROCPercentageZ.Focus();
                                        return false;
                                    }
                                    break;
                                case "ROC CrossOver Value by Z%":
                                case "ROC CrossUnder Value by Z%":
                                    // The minimum group carries -999f, so negative values fit the
                                    // range passed. For example, -50 lies within -999 to 999. The
                                    // zero flag is off, so 0 is not singled out.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxROCValue.Text, "Value cannot be Blank.", true, 999f, "Maximum Value Allowed is 999.", true, -999f, "Minimum Value Allowed is -999.", false, ""))
                                    {
                                        m_TextBoxROCValue.Focus();
                                        return false;
                                    }
                                    // The crossing-value conditions also need Z%. The two
                                    // Above/Below Value conditions below check only the value.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxROCPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                                    {
                                        m_TextBoxROCPercentageZ.Focus();
                                        return false;
                                    }
                                    break;
                                case "ROC Above Value":
                                case "ROC Below Value":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxROCValue.Text, "Value cannot be Blank.", true, 999f, "Maximum Value Allowed is 999.", true, -999f, "Minimum Value Allowed is -999.", false, ""))
                                    {
                                        m_TextBoxROCValue.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBROCOpenInBar.Checked)
                            {
                                // ROC N Bars uses m_LabelROCNoOfBars and the shared 10 limit.
                                if (!ValidateTextBoxDataDouble(m_TextBoxROCNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelROCNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxROCNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxROCNoOfBars.Text = "1";
                            }
                            break;
                        // CCI checks its period (40 maximum) and passes the five flags to
                        // ValidateCCIConditionData. It has no combined zone-and-moving-average
                        // conditions.
                        case "Commodity Channel Index [CCI]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxCCIPeriod.Text, "CCI Period cannot be Blank.", true, 40f, "Maximum CCI Period Allowed is 40.", false, 0f, "", true, "CCI Period cannot be zero."))
                            {
                                m_TextBoxCCIPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxCCIConditions.Text)
                            {
                                case "CCI CrossOver Moving Average by Z%":
                                case "CCI CrossUnder Moving Average by Z%":
                                    if (!ValidateCCIConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CCI Entering OverBought Zone by Z%":
                                case "CCI Exiting OverBought Zone by Z%":
                                    if (!ValidateCCIConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CCI Entering OverSold Zone by Z%":
                                case "CCI Exiting OverSold Zone by Z%":
                                    if (!ValidateCCIConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CCI Above Moving Average by Z%":
                                case "CCI Below Moving Average by Z%":
                                    if (!ValidateCCIConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "CCI Above Value":
                                case "CCI Below Value":
                                    // CCI Value conditions pass (false, false, false, true,
                                    // false), the same as the Value conditions of the other
                                    // oscillators.
                                    if (!ValidateCCIConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBCCIOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxCCINoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelCCINoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxCCINoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxCCINoOfBars.Text = "1";
                            }
                            break;

                        // TRIX has a period ceiling of 60. The signal period is checked against 50
                        // for the signal and value conditions alike. Z% is checked for every
                        // condition after the inner switch.
                        case "TRIX":

                            if (!ValidateTextBoxDataDouble(m_TextBoxTRIXPeriod.Text, "TRIX Period cannot be Blank.", true, 60f, "Maximum TRIX Period Allowed is 60.", false, 0f, "", true, "TRIX Period cannot be zero."))
                            {
                                m_TextBoxTRIXPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxTRIXConditions.Text)
                            {
                                case "TRIX CrossOver Signal by Z%":
                                case "TRIX CrossUnder Signal by Z%":
                                case "TRIX Above Signal by Z%":
                                case "TRIX Below Signal by Z%":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxTRIXMovAvgPeriod.Text, "Signal Period cannot be Blank.", true, 50f, "Maximum Signal Period Allowed is 50.", false, 0f, "", true, "Signal Period cannot be zero."))
                                    {
                                        m_TextBoxTRIXMovAvgPeriod.Focus();
                                        return false;
                                    }
                                    break;
                                case "TRIX CrossOver Value by Z%":
                                case "TRIX CrossUnder Value by Z%":
                                case "TRIX Above Value":
                                case "TRIX Below Value":
                                    // For the value conditions the signal period is checked with
                                    // the same limits, but its zero message names the TRIX period.
                                    // The Value box follows with the -999 to 999 range.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxTRIXMovAvgPeriod.Text, "Signal Period cannot be Blank.", true, 50f, "Maximum Signal Period Allowed is 50.", false, 0f, "", true, "TRIX Period cannot be zero."))
                                    {
                                        m_TextBoxTRIXMovAvgPeriod.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxTRIXValue.Text, "Value cannot be Blank.", true, 999f, "Maximum Value Allowed is 999.", true, -999f, "Minimum Value Allowed is -999.", false, ""))
                                    {
                                        m_TextBoxTRIXValue.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            // Runs for every TRIX condition, listed or not: 500 ceiling, with the
                            // minimum and zero flags off.
                            if (!ValidateTextBoxDataDouble(m_TextBoxTRIXPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxTRIXPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBTRIXOpenInBar.Checked)
                            {
                                // TRIX N Bars uses m_LabelTRIXNoOfBars. Unchecked
                                // m_RBTRIXOpenInBar resets the box to "1".
                                if (!ValidateTextBoxDataDouble(m_TextBoxTRIXNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelTRIXNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxTRIXNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxTRIXNoOfBars.Text = "1";
                            }
                            break;
                        // Stochastic's K period must be 2 to 30 and the smooth period 1 to 5, both
                        // with the zero flag on. ValidateStochasticConditionData takes three
                        // flags: the StochD comparison, OverBought and OverSold.
                        case "Stochastic":
                            if (!ValidateTextBoxDataDouble(m_TextBoxStochasticPeriod.Text, "K Period cannot be Blank.", true, 30f, "Maximum K Period Allowed is 30.", true, 2f, "Minimum K Period Allowed is 2.", true, "K Period cannot be zero."))
                            {
                                m_TextBoxStochasticPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxStochasticSmoothPeriod.Text, "Smooth Period cannot be Blank.", true, 5f, "Maximum Smooth Period Allowed is 5.", true, 1f, "Minimum Smooth Period Allowed is 1.", true, "Smooth Period cannot be zero."))
                            {
                                m_TextBoxStochasticSmoothPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxStochasticConditions.Text)
                            {
                                case "Stochastic CrossOver StochD by Z%":
                                case "Stochastic CrossUnder StochD by Z%":
                                    if (!ValidateStochasticConditionData(true, false, false))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Stochastic CrossOver StochD in OverBought Zone by Z%":
                                case "Stochastic CrossUnder StochD in OverBought Zone by Z%":
                                    if (!ValidateStochasticConditionData(true, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Stochastic CrossOver StochD in OverSold Zone by Z%":
                                case "Stochastic CrossUnder StochD in OverSold Zone by Z%":
                                    if (!ValidateStochasticConditionData(true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Stochastic Entering OverBought Zone by Z%":
                                case "Stochastic Exiting OverBought Zone by Z%":
                                    if (!ValidateStochasticConditionData(false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Stochastic Entering OverSold Zone by Z%":
                                case "Stochastic Exiting OverSold Zone by Z%":
                                    if (!ValidateStochasticConditionData(false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                            }

                            // Stochastic ends with Z% (500 maximum, floor 0). This block has no
                            // open-in-bar step, so no Stochastic N Bars box is checked or reset
                            // here.
                            if (!ValidateTextBoxDataDouble(m_TextBoxStochasticPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxStochasticPercentageZ.Focus();
                                return false;
                            }
                            break;
                        // Keltner checks its period (40 maximum), factor (50 maximum), Z% (500
                        // maximum, floor 0) and then the usual N Bars rule with
                        // m_LabelKeltnerNoOfBars.
                        case "Keltner Channel":
                            if (!ValidateTextBoxDataDouble(m_TextBoxKeltnerPeriod.Text, "Keltner Period cannot be Blank.", true, 40f, "Maximum Keltner Period allowed is 40.", false, 0f, "", true, "Keltner Period cannot be zero."))
                            {
                                m_TextBoxKeltnerPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxKeltnerFactor.Text, "Factor cannot be Blank.", true, 50f, "Maximum Factor Allowed is 50.", false, 0f, "", true, "Factor cannot be zero."))
                            {
                                m_TextBoxKeltnerFactor.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxKeltnerPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxKeltnerPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBKeltnerOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxKeltnerNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelKeltnerNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxKeltnerNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxKeltnerNoOfBars.Text = "1";
                            }
                            break;
                        // Price conditions reuse the Z% and period boxes with limits that vary by
                        // condition. Conditions not listed in the inner switch check nothing.
                        case "Price":
                            switch (m_ComboBoxPriceQueryConditions.Text)
                            {
                                case "OHLC Rising For Last N Bars by Y Value in Rs.":
                                case "OHLC Falling For Last N Bars by Y Value in Rs.":
                                    // For the two "Value in Rs." conditions the Z% box holds an
                                    // amount of at most 1000, not negative and non-zero.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPercentageZ.Text, "Price Value cannot be Blank.", true, 1000f, "Maximum Price Value Allowed is 1000.", true, 0f, "Value cannot be Negative", true, "Price Value cannot be zero."))
                                    {
                                        m_TextBoxPriceQueryPercentageZ.Focus();
                                        return false;
                                    }
                                    // The period is capped at 55 and non-zero, and all three
                                    // messages carry the text of m_LabelPriceQueryPeriod in place
                                    // of LABEL.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPeriod.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelPriceQueryPeriod.Text), true, 55f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPriceQueryPeriod.Text).Replace("VALUE", Convert.ToString(55)), false, 0f, "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelPriceQueryPeriod.Text)))
                                    {
                                        m_TextBoxPriceQueryPeriod.Focus();
                                        return false;
                                    }
                                    break;
                                case "OHLC Rising For Last N Bars by Z%":
                                case "OHLC Falling For Last N Bars by Z%":
                                case "OHLC Crossing Highest High in Last N Bars by Z%":
                                case "OHLC Crossing Lowest Low in Last N Bars by Z%":
                                case "OHLC CrossOver Highest High in Last N Bars by Z%":
                                case "OHLC CrossUnder Lowest Low in Last N Bars by Z%":
                                case "OHLC CrossOver Previous Day High":
                                case "OHLC CrossUnder Previous Day High":
                                case "OHLC CrossOver Previous Day Close":
                                case "OHLC CrossUnder Previous Day Close":
                                case "OHLC CrossOver Previous Day Low":
                                case "OHLC CrossUnder Previous Day Low":
                                case "OHLC Above Previous Day High":
                                case "OHLC Below Previous Day High":
                                case "OHLC Above Previous Day Close":
                                case "OHLC Below Previous Day Close":
                                case "OHLC Above Previous Day Low":
                                case "OHLC Below Previous Day Low":
                                    // The percentage, N-bar and previous-day conditions share this
                                    // path: Z% from 0 to 10000 with no zero check, then the 55
                                    // period cap.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPercentageZ.Text, "Z% cannot be Blank.", true, 10000f, "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxPriceQueryPercentageZ.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPeriod.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelPriceQueryPeriod.Text), true, 55f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPriceQueryPeriod.Text).Replace("VALUE", Convert.ToString(55)), false, 0f, "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelPriceQueryPeriod.Text)))
                                    {
                                        m_TextBoxPriceQueryPeriod.Focus();
                                        return false;
                                    }
                                    break;
                                case "Close Crossing HighestHigh Once In A Day":

                                    // This condition needs a period of at least 10 and at most
                                    // 250, and leaves Z% unchecked.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPeriod.Text, "Period cannot be Blank.", true, 250f, "Maximum Period Allowed is 250.", true, 10f, "Minimum Period Allowed is 10.", true, "Price Period cannot be zero."))
                                    {
                                        m_TextBoxPriceQueryPeriod.Focus();
                                        return false;
                                    }
                                    break;
                                case "OHLC X Above OHLC Y":
                                case "OHLC X Below OHLC Y":
                                    // OHLC X-versus-Y checks the first period box and
                                    // m_Period2Textbox, each from 1 to 250.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPeriod.Text, "Period cannot be Blank.", true, 250f, "Maximum Period Allowed is 250.", true, 1f, "Minimum Period Allowed is 1.", true, "Price Period cannot be zero."))
                                    {
                                        m_TextBoxPriceQueryPeriod.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_Period2Textbox.Text, "Period cannot be Blank.", true, 250f, "Maximum Period Allowed is 250.", true, 1f, "Minimum Period Allowed is 1.", true, "Price Period cannot be zero."))
                                    {
                                        m_Period2Textbox.Focus();
                                        return false;
                                    }
                                    break;

                                case "OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%":
                                case "OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%":
                                    // The N1/N2 reversal conditions check four boxes in order: the
                                    // Z% box (floor 0, ceiling 10000), the period box and
                                    // m_TextBoxN2Value (each 55 maximum, non-zero), then
                                    // m_Period2Textbox with the Z% limits.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPercentageZ.Text, "Z% cannot be Blank.", true, 10000f, "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxPriceQueryPercentageZ.Focus();
                                        return false;
                                    }
                                    // The blank and zero messages take their label from
                                    // m_LabelPriceQueryPeriod, while the maximum message uses
                                    // m_LabelPeriod1.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxPriceQueryPeriod.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelPriceQueryPeriod.Text), true, 55f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPeriod1.Text).Replace("VALUE", Convert.ToString(55)), false, 0f, "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelPriceQueryPeriod.Text)))
                                    {
                                        m_TextBoxPriceQueryPeriod.Focus();
                                        return false;
                                    }
                                    // The maximum message for m_TextBoxN2Value uses
                                    // m_LabelPriceInput2. The blank and zero messages reuse
                                    // m_LabelPriceQueryPeriod.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxN2Value.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelPriceQueryPeriod.Text), true, 55f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPriceInput2.Text).Replace("VALUE", Convert.ToString(55)), false, 0f, "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelPriceQueryPeriod.Text)))
                                    {
                                        m_TextBoxN2Value.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_Period2Textbox.Text, "Z% cannot be Blank.", true, 10000f, "Maximum Z% allowed is 10000.", true, 0f, "Z% cannot be Negative", false, ""))
                                    {
                                        m_Period2Textbox.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            break;
                        // ADX and DMI share one block: their period, labelled from
                        // m_LabelADXPeriod through the ADXPERIOD token, and a moving-average
                        // period are both capped at 40 with the zero flag on.
                        case "Average Directional Index [ADX]":
                        case "Directional Moving Index [DMI]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxADXPeriod.Text, "ADXPERIOD cannot be Blank.".Replace("ADXPERIOD", m_LabelADXPeriod.Text), true, 40f, "Maximum ADXPERIOD Allowed is 40.".Replace("ADXPERIOD", m_LabelADXPeriod.Text), false, 0f, "", true, "ADXPERIOD cannot be zero.".Replace("ADXPERIOD", m_LabelADXPeriod.Text)))
                            {
                                m_TextBoxADXPeriod.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxADXMovAvgPeriod.Text, "Moving Average Period cannot be Blank.", true, 40f, "Maximum Moving Average Period Allowed is 40.", false, 0f, "", true, "Moving Average Period cannot be zero."))
                            {
                                m_TextBoxADXMovAvgPeriod.Focus();
                                return false;
                            }
                            // ToString on a string returns the same text, so this switch compares
                            // the combo text exactly as the other switches do.
                            switch (m_ComboBoxADXConditions.Text.ToString())
                            {
                                case "ADX CrossOver Value by Z%":
                                case "ADX CrossUnder Value by Z%":
                                    // Crossing-value conditions need the Value box (-999 to 999)
                                    // and Z% (500 maximum, floor 0). Above/Below Value conditions
                                    // need only the Value box.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxADXValue.Text, "Value cannot be Blank.", true, 999f, "Maximum Value Allowed is 999.", true, -999f, "Minimum Value Allowed is -999.", false, ""))
                                    {
                                        m_TextBoxADXValue.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxADXPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxADXPercentageZ.Focus();
                                        return false;
                                    }
                                    break;
                                case "ADX Above Value":
                                case "ADX Below Value":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxADXValue.Text, "Value cannot be Blank.", true, 999f, "Maximum Value Allowed is 999.", true, -999f, "Minimum Value Allowed is -999.", false, ""))
                                    {
                                        m_TextBoxADXValue.Focus();
                                        return false;
                                    }
                                    break;
                                case "(+)DI CrossOver (-)DI by Z%":
                                case "(+)DI CrossUnder (-)DI by Z%":
                                case "(+)DI CrossOver ADX by Z%":
                                case "(+)DI CrossUnder ADX by Z%":
                                case "(-)DI CrossOver ADX by Z%":
                                case "(-)DI CrossUnder ADX by Z%":
                                case "(+)DI Above (-)DI by Z%":
                                case "(+)DI Below (-)DI by Z%":
                                case "(+)DI Above ADX by Z%":
                                case "(+)DI Below ADX by Z%":
                                case "(-)DI Above ADX by Z%":
                                case "(-)DI Below ADX by Z%":
                                    // The twelve DI conditions check only Z%. The Value box is
                                    // ignored for them.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxADXPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxADXPercentageZ.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBADXOpenInBar.Checked)
                            {
                                // ADX N Bars uses m_LabelADXNoOfBars, and reset to "1" applies
                                // when m_RBADXOpenInBar is unchecked.
                                if (!ValidateTextBoxDataDouble(m_TextBoxADXNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelADXNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxADXNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxADXNoOfBars.Text = "1";
                            }
                            break;
                        // Williams checks its period (40 maximum) and passes five flags to
                        // ValidateWilliamsConditionData, with the same patterns as CCI.
                        case "Williams Per Rate":
                            if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsPeriod.Text, "Williams Period cannot be Blank.", true, 40f, "Maximum Williams Period Allowed is 40.", false, 0f, "", true, "Williams Period cannot be zero."))
                            {
                                m_TextBoxWilliamsPeriod.Focus();
                                return false;
                            }
                            switch (m_ComboBoxWilliamsConditions.Text)
                            {
                                case "Williams CrossOver Moving Average by Z%":
                                case "Williams CrossUnder Moving Average by Z%":
                                    if (!ValidateWilliamsConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Williams Entering OverBought Zone by Z%":
                                case "Williams Exiting OverBought Zone by Z%":
                                    if (!ValidateWilliamsConditionData(false, true, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Williams Entering OverSold Zone by Z%":
                                case "Williams Exiting OverSold Zone by Z%":
                                    if (!ValidateWilliamsConditionData(false, false, true, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Williams Above Moving Average by Z%":
                                case "Williams Below Moving Average by Z%":
                                    if (!ValidateWilliamsConditionData(true, false, false, false, true))
                                    {
                                        return false;
                                    }
                                    break;
                                case "Williams Above Value":
                                case "Williams Below Value":
                                    if (!ValidateWilliamsConditionData(false, false, false, true, false))
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            if (m_RBWilliamsOpenInBar.Checked)
                            {
                                // Williams N Bars uses m_LabelWilliamsNoOfBars and the shared 10
                                // limit.
                                if (!ValidateTextBoxDataDouble(m_TextBoxWilliamsNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelWilliamsNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxWilliamsNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxWilliamsNoOfBars.Text = "1";
                            }
                            break;
                        // Pivot Point has a single field to check: Z% from 0 to 500.
                        case "Pivot Point":
                            if (!ValidateTextBoxDataDouble(m_TextBoxPivotPointPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxPivotPointPercentageZ.Focus();
                                return false;
                            }
                            break;
                        case "Swing":
                            // Swing % has the zero flag on as well as the zero floor, so it is the
                            // stricter of the two Swing checks. Z% after it has only the floor.
                            if (!ValidateTextBoxDataDouble(m_TextBoxSwingPercent.Text, "Swing % cannot be Blank.", true, 500f, "Maximum Swing % Allowed is 500.", true, 0f, "Swing % cannot be Negative", true, "Swing % cannot be zero."))
                            {
                                m_TextBoxSwingPercent.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxSwingPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxSwingPercentageZ.Focus();
                                return false;
                            }
                            break;

                        // PVT has no period fields. It checks Z% and then N Bars under
                        // m_RBPVTOpenInBar, labelled from m_LabelPVTNoOfBars.
                        case "Price Volume Theory [PVT]":
                            if (!ValidateTextBoxDataDouble(m_TextBoxPVTPercentageZ.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxPVTPercentageZ.Focus();
                                return false;
                            }
                            if (m_RBPVTOpenInBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxPVTNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPVTNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxPVTNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxPVTNoOfBars.Text = "1";
                            }
                            break;

                        // Power Trade checks Z% and then N Bars under
                        // m_RadioButtonOpenInBarPowerTrade. Its N Bars message borrows
                        // m_LabelPVTNoOfBars for the label.
                        case "Power Trade":
                            if (!ValidateTextBoxDataDouble(m_TextBoxZPercentPowerTrade.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", true, 0f, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxZPercentPowerTrade.Focus();
                                return false;
                            }
                            if (m_RadioButtonOpenInBarPowerTrade.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxNBarPowerTrade.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelPVTNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxNBarPowerTrade.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxNBarPowerTrade.Text = "1";
                            }
                            break;
                        // These two studies have no parameters checked here and always pass,
                        // provided nothing above has thrown.
                        case "Open Price Movement [OPM]":
                        case "Power Blaster":
                            break;
                        // Ichimoku forces Period X for the OHLC crossing conditions, checks up to
                        // four period boxes, then Z% and N Bars.
                        case "Ichimoku":
                            switch (m_ComboBoxIchimokuConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    m_TextBoxIchimokuPeriodX.Text = "1";
                                    break;
                                default:
                                    break;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuPeriodX.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxIchimokuPeriodX.Focus();
                                return false;
                            }
                            // Visible on a WinForms control is false when the control or any of
                            // its parents is hidden. A hidden second X box is skipped, and
                            // anything typed in it is never checked.
                            if (m_TextBoxIchimokuPeriodX2.Visible)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuPeriodX2.Text, "Period X cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period X cannot be zero."))
                                {
                                    m_TextBoxIchimokuPeriodX2.Focus();
                                    return false;
                                }
                            }
                            // Period Y is checked only when its box is visible, by the same rule
                            // as the second X box.
                            if (m_TextBoxIchimokuPeriodY.Visible)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuPeriodY.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                                {
                                    m_TextBoxIchimokuPeriodY.Focus();
                                    return false;
                                }
                            }
                            // Y1 is checked whatever the visibility state, with the usual 299
                            // ceiling and zero flag.
                            if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuPeriodY1.Text, "Period Y cannot be Blank.", true, 299f, "Maximum Period Allowed is 299.", false, 0f, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxIchimokuPeriodY1.Focus();
                                return false;
                            }
                            if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuZPercent.Text, "Z% cannot be Blank.", true, 500f, "Maximum Z% Allowed is 500.", false, 0f, "", false, ""))
                            {
                                m_TextBoxIchimokuZPercent.Focus();
                                return false;
                            }
                            // The radio button is m_RadioButtonOpenBar. N Bars uses
                            // m_LabelIchimokuNoOfBars and is reset to "1" when the button is
                            // unchecked.
                            if (m_RadioButtonOpenBar.Checked)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxIchimokuNoOfBars.Text, "N Bars cannot be Blank.", true, 10f, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelIchimokuNoOfBars.Text).Replace("VALUE", Convert.ToString(10)), false, 0f, "", true, "N Bars cannot be zero."))
                                {
                                    m_TextBoxIchimokuNoOfBars.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                m_TextBoxIchimokuNoOfBars.Text = "1";
                            }
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception message is logged with the class and method names and the
                // UnManagedException code converted to Int16. No message box is shown from here.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ValidateConditionData()", Ex.Message, Convert.ToInt16(CErrorLog.EnumExceptionCode.UnManagedException));
                // Any exception counts as a failed validation, so the caller cannot tell a thrown
                // error from a field that failed a check.
                return false;
            }
            // Reached after any case's break, and also when the study text matches no case, so
            // unknown studies count as valid.
            return true;

        }
    }


}
