/*
 * Checks the report-condition inputs of the strategy builder form before they are used, choosing a
 * set of checks from the study type shown in m_ListBoxReportStudyTypes. Most checks go through
 * ValidateTextBoxDataDouble, which receives a text box's text along with a blank message, an upper
 * limit, an optional lower limit and an optional zero check, each with its own message. RSI, CCI,
 * Aroon, Williams and CMF conditions hand their condition-specific fields to their own
 * ValidateReport…ConditionData methods, with flags chosen from the condition combo's text. The
 * first failing check focuses its control and ends the method with false, so later fields are not
 * looked at. Some branches write fixed values into text boxes ("1" for Period X, "0" for the MACD
 * signal) before checking, so calling this method can change what the form shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_TPContributors;

using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NSE;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region Validate Report Condition Data

        /// <summary>
        /// Returns true only when the selected study's branch runs to the end with no failed check
        /// and no exception. A study type that matches no case skips the switch and also returns
        /// true.
        /// </summary>
        public bool ValidateReportConditionData()
        {
            try
            {
                // Each cap below starts at 0 and each message starts empty. If a moving-average
                // combo's text matches none of its three cases, these starting values are what get
                // passed to the period check.
                string ErrorMsgAlligator = "";
                int IdAlligator = 0;
                string ErrorMsgAlligatorY = "";
                int IdAlligatorY = 0;

                // The Moving Average caps are also reused by the ATR, DEMA and TEMA branches,
                // which set them to the exponential limit of 100 before use.
                string ErrorMsgMovAvg = "";
                int IdMovAvg = 0;
                string ErrorMsgMovAvgY = "";
                int IdMovAvgY = 0;

                // The Volume branch has its own pair of caps, because its X/Y combos use the fixed
                // 300/200/100 table and do not depend on the data frequency.
                string ErrorMsgVolumeMovAvg = "";
                int IdVolumeMovAvg = 0;
                string ErrorMsgVolumeMovAvgY = "";
                int IdVolumeMovAvgY = 0;

                // The branch is chosen by the exact list box text, so the case labels must match
                // the list entries character for character, including spaces and brackets.
                switch (m_ListBoxReportStudyTypes.Text)
                {
                    // For Alligator, the X and Y periods are capped by the moving-average type
                    // picked for each: 300 for Simple, 200 for Weighted and 100 for Exponential.
                    // Z% is allowed from 0 to 500.
                    case "Alligator":
                        {
                            // For example, choosing Weighted here with Period X set to 250 gives
                            // IdAlligator = 200, so the X check below fails with the Weighted
                            // message.
                            switch (m_ComboBoxReportAlligatorX.Text)
                            {
                                case "Simple":
                                    ErrorMsgAlligator = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                    IdAlligator = 300;
                                    break;
                                case "Weighted":
                                    ErrorMsgAlligator = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdAlligator = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgAlligator = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdAlligator = 100;
                                    break;
                            }

                            // The Y cap is worked out separately from X, so X and Y may use
                            // different moving-average types and end up with different limits.
                            switch (m_ComboBoxReportAlligatorY.Text)
                            {
                                case "Simple":
                                    ErrorMsgAlligatorY = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                    IdAlligatorY = 300;
                                    break;
                                case "Weighted":
                                    ErrorMsgAlligatorY = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdAlligatorY = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgAlligatorY = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdAlligatorY = 100;
                                    break;
                            }

                            // These four OHLC conditions compare price against line Y. Period X is
                            // forced to "1" before validation, so the X check that follows always
                            // sees a valid value for them, whatever the user typed.
                            switch (m_ComboBoxReportAlligatorConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                case "OHLC Above Y by Z%":
                                case "OHLC Below Y by Z%":
                                    m_TextBoxReportAlligatorPeriodX.Text = "1";
                                    break;
                            }

                            // The arguments pair each switch with its limit and message: the blank
                            // message, then true with the cap and its message, then false with 0
                            // and no text for the minimum, then true with the zero message. On
                            // failure the box gets focus so the user lands on the field at fault.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportAlligatorPeriodX.Text, "Period X cannot be Blank.", 
                                true, IdAlligator, ErrorMsgAlligator, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportAlligatorPeriodX.Focus();
                                return false;
                            }

                            // Period Y is only checked once X has passed, so at most one field is
                            // reported per call.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportAlligatorPeriodY.Text, "Period Y cannot be Blank.", true, 
                                IdAlligatorY, ErrorMsgAlligatorY, false, 0, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxReportAlligatorPeriodY.Focus();
                                return false;
                            }

                            // Z% is capped at 500, and this call turns the minimum check on with a
                            // limit of 0 and the "cannot be Negative" message. The zero check is
                            // off, so 0 is passed through.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportAlligatorPercentageZ.Text, "Z% cannot be Blank.", true,
                               500, "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxReportAlligatorPercentageZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // For Moving Average, the Simple cap depends on the data-frequency combo: 1100
                    // when it reads exactly "Daily" and 300 for any other frequency. Weighted and
                    // Exponential keep 200 and 100.
                    case "Moving Average":
                        {
                            // Example: Simple with frequency "Daily" and Period X = 1000 gives
                            // IdMovAvg = 1100 and passes. The same 1000 with frequency "Weekly"
                            // gives a cap of 300 and fails.
                            switch (m_ComboBoxReportMovAvgX.Text)
                            {
                                case "Simple":
                                    {
                                        // Equals is an ordinal, case-sensitive comparison, so only
                                        // the exact text "Daily" unlocks the 1100 limit.
                                        if (m_ComboBoxReportMovAvgDataFreq.Text.Equals("Daily"))
                                        {
                                            ErrorMsgMovAvg = "Maximum Simple Mov.Avg. Period Allowed is 1100.";
                                            IdMovAvg = 1100;
                                        }
                                        else
                                        {
                                            ErrorMsgMovAvg = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                            IdMovAvg = 300;
                                        }

                                        break;
                                    }
                                case "Weighted":
                                    ErrorMsgMovAvg = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdMovAvg = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdMovAvg = 100;
                                    break;
                            }

                            // This is the same frequency-dependent table as for X, applied to the
                            // Y combo and stored in the separate Y variables.
                            switch (m_ComboBoxReportMovAvgY.Text)
                            {
                                case "Simple":
                                    {
                                        if (m_ComboBoxReportMovAvgDataFreq.Text.Equals("Daily"))
                                        {
                                            ErrorMsgMovAvgY = "Maximum Simple Mov.Avg. Period Allowed is 1100.";
                                            IdMovAvgY = 1100;
                                        }
                                        else
                                        {
                                            ErrorMsgMovAvgY = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                            IdMovAvgY = 300;
                                        }

                                        break;
                                    }
                                case "Weighted":
                                    ErrorMsgMovAvgY = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdMovAvgY = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgMovAvgY = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdMovAvgY = 100;
                                    break;
                            }

                            // As with Alligator, the OHLC-versus-Y conditions overwrite Period X
                            // with "1" before it is validated.
                            switch (m_ComboBoxReportMovAvgConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                case "OHLC Above Y by Z%":
                                case "OHLC Below Y by Z%":
                                    m_TextBoxReportMovAvgPeriodX.Text = "1";
                                    break;
                            }

                            // X is checked against the cap chosen from the X combo and the
                            // frequency. An unmatched X type leaves a cap of 0 with an empty
                            // message.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMovAvgPeriodX.Text, "Period X cannot be Blank.", true,
                                    IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportMovAvgPeriodX.Focus();
                                return false;
                            }

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMovAvgPeriodY.Text, "Period Y cannot be Blank.", true,
                                    IdMovAvgY, ErrorMsgMovAvgY, false, 0, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxReportMovAvgPeriodY.Focus();
                                return false;
                            }

                            // The Z% rule is the same as elsewhere here: blank is rejected, at
                            // most 500, and the minimum of 0 is turned on.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMovAvgPercentageZ.Text, "Z% cannot be Blank.", true,
                                    500, "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxReportMovAvgPercentageZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // For Volume, which fields are checked depends on the condition. X/Y crossings
                    // check X, Y and Z. Volume-versus-Y crossings fix X at 1 and check Y and Z.
                    // Rising/falling conditions check only the bar count in the X box, capped at
                    // 20.
                    case "Volume":
                        {
                            // The X and Y caps are computed for every Volume condition, but they
                            // are only used by the crossing conditions below.
                            switch (m_ComboBoxReportVolumeMovAvgX.Text)
                            {
                                case "Simple":
                                    ErrorMsgVolumeMovAvg = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                    IdVolumeMovAvg = 300;
                                    break;
                                case "Weighted":
                                    ErrorMsgVolumeMovAvg = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdVolumeMovAvg = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgVolumeMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdVolumeMovAvg = 100;
                                    break;
                            }

                            switch (m_ComboBoxReportVolumeMovAvgY.Text)
                            {
                                case "Simple":
                                    ErrorMsgVolumeMovAvgY = "Maximum Simple Mov.Avg. Period Allowed is 300.";
                                    IdVolumeMovAvgY = 300;
                                    break;
                                case "Weighted":
                                    ErrorMsgVolumeMovAvgY = "Maximum Weighted Mov.Avg. Period Allowed is 200.";
                                    IdVolumeMovAvgY = 200;
                                    break;
                                case "Exponential":
                                    ErrorMsgVolumeMovAvgY = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                    IdVolumeMovAvgY = 100;
                                    break;
                            }

                            // A condition text that matches none of these cases validates nothing
                            // further, and the branch ends successfully.
                            switch (m_ComboBoxReportVolumeConditions.Text)
                            {
                                // Both moving averages and the percentage matter for X-versus-Y
                                // crossings, so all three fields are checked in order X, Y, Z.
                                case "X CrossOver Y by Z%":
                                case "X CrossUnder Y by Z%":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePeriodX.Text, "Period X cannot be Blank.", true, IdVolumeMovAvg,
                                        ErrorMsgVolumeMovAvg, false, 0, "", true, "Period X cannot be zero."))
                                    {
                                        m_TextBoxReportVolumePeriodX.Focus();
                                        return false;
                                    }
                                    // Y uses its own cap from the Y combo, not the X cap.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePeriodY.Text, "Period Y cannot be Blank.", true,
                                            IdVolumeMovAvgY, ErrorMsgVolumeMovAvgY, false, 0, "", true, "Period Y cannot be zero."))
                                    {
                                        m_TextBoxReportVolumePeriodY.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePercentZ.Text, "Z% cannot be Blank.", true,
                                                500, "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxReportVolumePercentZ.Focus();
                                        return false;
                                    }
                                    break;
                                // These conditions compare raw volume with moving average Y, so X
                                // has no user value: it is set to "1" and not validated.
                                case "Volume CrossOver Y by Z%":
                                case "Volume CrossUnder Y by Z%":
                                    // Writing "1" here leaves the X box showing 1 after
                                    // validation, even if the condition check on Y or Z then
                                    // fails.
                                    m_TextBoxReportVolumePeriodX.Text = "1";
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePeriodY.Text, "Period Y cannot be Blank.", true,
                                            IdVolumeMovAvgY, ErrorMsgVolumeMovAvgY, false, 0, "", true, "Period Y cannot be zero."))
                                    {
                                        m_TextBoxReportVolumePeriodY.Focus();
                                        return false;
                                    }
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePercentZ.Text, "Z% cannot be Blank.", true,
                                                500, "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxReportVolumePercentZ.Focus();
                                        return false;
                                    }
                                    break;
                                // For rising/falling over N bars, the X box holds N. Its messages
                                // are built from the caption of m_LabelReportVolumePeriodX, so the
                                // text shown follows whatever that label currently reads.
                                case "Volume Rising For Last N Bars":
                                case "Volume Falling For Last N Bars":
                                    // The message templates swap the placeholders LABEL and VALUE.
                                    // For example, a label reading "N Bars" gives "Maximum N Bars
                                    // Allowed is 20." The Y and Z boxes are not checked for these
                                    // conditions.
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportVolumePeriodX.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelReportVolumePeriodX.Text),
                                        true, 20, "Maximum LABEL Allowed is VALUE.".Replace("LABEL",
                                        m_LabelReportVolumePeriodX.Text).Replace("VALUE", 20.ToString()), false, 0, "", true,
                                        "LABEL cannot be zero.".Replace("LABEL", m_LabelReportVolumePeriodX.Text)))
                                    {
                                        m_TextBoxReportVolumePeriodX.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            break;
                        }
                    // For Price, the query period (cap 20, not zero, label-based messages) is
                    // always checked first. Z% is checked only for the two crossing-highest/lowest
                    // conditions.
                    case "Price":
                        {
                            // As in the Volume N-bars case, the three messages are built from
                            // m_LabelReportPriceQueryPeriod's caption by replacing LABEL and
                            // VALUE.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportPriceQueryPeriod.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelReportPriceQueryPeriod.Text),
                                        true, 20, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelReportPriceQueryPeriod.Text).Replace("VALUE", 20.ToString()), false, 0, "", true,
                                        "LABEL cannot be zero.".Replace("LABEL", m_LabelReportPriceQueryPeriod.Text)))
                            {
                                m_TextBoxReportPriceQueryPeriod.Focus();
                                return false;
                            }

                            // Price conditions other than these two need no Z%, so any other
                            // condition text leaves the percentage box unchecked.
                            switch (m_ComboBoxReportPriceQueryConditions.Text)
                            {
                                case "OHLC Crossing Highest High in Last N Bars by Z%":
                                case "OHLC Crossing Lowest Low in Last N Bars by Z%":
                                    if (!ValidateTextBoxDataDouble(m_TextBoxReportPriceQueryPercentZ.Text,
                                        "Z% cannot be Blank.", true, 500,
                                        "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                                    {
                                        m_TextBoxReportPriceQueryPercentZ.Focus();
                                        return false;
                                    }
                                    break;
                            }
                            break;
                        }
                    // For Super Trend, the period must be non-blank, non-zero and at most 40, and
                    // Z% must be from 0 to 500.
                    case "Super Trend":
                        {
                            // No minimum is requested for the Super Trend period, so the only
                            // lower guard is the zero check.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportSuperTrendPeriod.Text,
                                        "SuperTrend Period cannot be Blank.", true, 40,
                                        "Maximum Super Trend Period allowed is 40.", false, 0, "",
                                        true, "SuperTrend Period cannot be zero."))
                            {
                                m_TextBoxReportSuperTrendPeriod.Focus();
                                return false;
                            }

                            // This is the same Z% rule as the other branches, with the lower limit
                            // of 0 turned on.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportSuperTrendPercentZ.Text,
                                "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                                true, 0, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxReportSuperTrendPercentZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // For RSI, the period is checked first and then the condition's extra fields
                    // are delegated to ValidateReportRSIConditionData.
                    case "Relative Strength Index [RSI]":
                        {
                            // Unlike most period checks here, this one also turns on a minimum of
                            // 2, so an RSI period of 1 fails with the minimum message before the
                            // zero rule matters.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportRSIPeriod.Text, "RSI Period cannot be Blank.",
                                    true, 40, "Maximum RSI Period Allowed is 40.",
                                    true, 2, "Minimum RSI Period Allowed is 2.",
                                    true, "RSI Period cannot be zero."))
                            {
                                m_TextBoxReportRSIPeriod.Focus();
                                return false;
                            }

                            // The five flags line up with the condition text: the first is true
                            // for moving-average conditions, the second for OverBought, the third
                            // for OverSold, the fourth for the "Value" conditions, and the fifth
                            // for every "by Z%" condition. Focus handling on failure is left to
                            // the helper, since this method only returns false.
                            switch (m_ComboBoxReportRSIConditions.Text)
                            {
                                case "RSI CrossOver Moving Average by Z%":
                                case "RSI CrossUnder Moving Average by Z%":
                                    // A crossing of the moving average outside any zone only sets
                                    // the moving-average and Z% flags.
                                    if (!ValidateReportRSIConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                                case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                                    if (!ValidateReportRSIConditionData(true, true, false, false, true)) { return false; }
                                    break;
                                case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                                case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                                    if (!ValidateReportRSIConditionData(true, false, true, false, true)) { return false; }
                                    break;
                                case "RSI Entering OverBought Zone by Z%":
                                case "RSI Exiting OverBought Zone by Z%":
                                    // Entering or exiting a zone involves no moving average, so
                                    // only the OverBought and Z% flags are set.
                                    if (!ValidateReportRSIConditionData(false, true, false, false, true)) { return false; }
                                    break;
                                case "RSI Entering OverSold Zone by Z%":
                                case "RSI Exiting OverSold Zone by Z%":
                                    if (!ValidateReportRSIConditionData(false, false, true, false, true)) { return false; }
                                    break;
                                case "RSI Above Moving Average by Z%":
                                case "RSI Below Moving Average by Z%":
                                    if (!ValidateReportRSIConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "RSI Above Moving Average in OverBought Zone by Z%":
                                case "RSI Below Moving Average in OverBought Zone by Z%":
                                    if (!ValidateReportRSIConditionData(true, true, false, false, true)) { return false; }
                                    break;
                                case "RSI Above Moving Average in OverSold Zone by Z%":
                                case "RSI Below Moving Average in OverSold Zone by Z%":
                                    if (!ValidateReportRSIConditionData(true, false, true, false, true)) { return false; }
                                    break;
                                case "RSI Above Value":
                                case "RSI Below Value":
                                    // The plain "Value" conditions are the only RSI ones with the
                                    // fourth flag set, and the only ones with the Z% flag cleared.
                                    if (!ValidateReportRSIConditionData(false, false, false, true, false)) { return false; }
                                    break;
                            }
                            break;
                        }
                    // For CCI, the period is checked (cap 40, not zero) and the condition fields
                    // are then delegated with the same flag layout as RSI.
                    case "Commodity Channel Index [CCI]":
                        {
                            // No minimum is turned on for the CCI period, unlike RSI and Aroon.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportCCIPeriod.Text, "CCI Period cannot be Blank.",
                                true, 40, "Maximum CCI Period Allowed is 40.", false, 0, "",
                                true, "CCI Period cannot be zero."))
                            {
                                m_TextBoxReportCCIPeriod.Focus();
                                return false;
                            }

                            // The flags follow the RSI pattern exactly: moving average,
                            // OverBought, OverSold, Value, Z%. Unmatched condition text delegates
                            // nothing.
                            switch (m_ComboBoxReportCCICondition.Text)
                            {
                                case "CCI CrossOver Moving Average by Z%":
                                case "CCI CrossUnder Moving Average by Z%":
                                    if (!ValidateReportCCIConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "CCI CrossOver Moving Average in OverBought Zone by Z%":
                                case "CCI CrossUnder Moving Average in OverBought Zone by Z%":
                                    if (!ValidateReportCCIConditionData(true, true, false, false, true)) { return false; }
                                    break;
                                case "CCI CrossOver Moving Average in OverSold Zone by Z%":
                                case "CCI CrossUnder Moving Average in OverSold Zone by Z%":
                                    if (!ValidateReportCCIConditionData(true, false, true, false, true)) { return false; }
                                    break;
                                case "CCI Entering OverBought Zone by Z%":
                                case "CCI Exiting OverBought Zone by Z%":
                                    if (!ValidateReportCCIConditionData(false, true, false, false, true)) { return false; }
                                    break;
                                case "CCI Entering OverSold Zone by Z%":
                                case "CCI Exiting OverSold Zone by Z%":
                                    if (!ValidateReportCCIConditionData(false, false, true, false, true)) { return false; }
                                    break;
                                case "CCI Above Moving Average by Z%":
                                case "CCI Below Moving Average by Z%":
                                    if (!ValidateReportCCIConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "CCI Above Moving Average in OverBought Zone by Z%":
                                case "CCI Below Moving Average in OverBought Zone by Z%":
                                    if (!ValidateReportCCIConditionData(true, true, false, false, true)) { return false; }
                                    break;
                                case "CCI Above Moving Average in OverSold Zone by Z%":
                                case "CCI Below Moving Average in OverSold Zone by Z%":
                                    if (!ValidateReportCCIConditionData(true, false, true, false, true)) { return false; }
                                    break;
                                case "CCI Above Value":
                                case "CCI Below Value":
                                    if (!ValidateReportCCIConditionData(false, false, false, true, false)) { return false; }
                                    break;
                            }
                            break;
                        }
                    // For Aroon, the period must be from 1 to 40, and only crossing and zone
                    // conditions delegate further checks.
                    case "Aroon Oscillator":
                        {
                            // With a minimum of 1 turned on, a period of 0 also falls below the
                            // minimum as well as hitting the zero rule.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportAROONPeriod.Text, "AROON Period cannot be Blank.",
                                true, 40, "Maximum AROON Period Allowed is 40.",
                                true, 1, "Minimum AROON Period Allowed is 1.",
                                true, "AROON Period cannot be zero."))
                            {
                                m_TextBoxReportAROONPeriod.Focus();
                                return false;
                            }

                            // Case labels are matched exactly, so a combo entry that differs in
                            // any character, including trailing spaces, falls through with no
                            // delegated check. The Strong zone uses the second flag and the Weak
                            // zone the third.
                            switch (m_ComboBoxReportAROONConditions.Text)
                            {
                                case "Aroon CrossOver Moving Average by Z% ":
                                case "Aroon CrossUnder Moving Average by Z%":
                                    if (!ValidateReportAROONConditionData(true, false, false, false, true)) { return false; }
                                    break;

                                case "Aroon Entering Strong Zone by Z%":
                                case "Aroon Exiting Strong Zone by Z%":
                                    if (!ValidateReportAROONConditionData(false, true, false, false, true)) { return false; }
                                    break;

                                case "Aroon Entering Weak Zone by Z%":
                                case "Aroon Exiting Weak Zone by Z%":
                                    if (!ValidateReportAROONConditionData(false, false, true, false, true)) { return false; }
                                    break;
                            }
                            break;
                        }
                    // For Pivot Point, the period is capped at 30 with label-based messages,
                    // followed by the usual Z% rule.
                    case "Pivot Point":
                        {
                            // Messages are built from m_LabelReportPivotPointPeriod's caption,
                            // with LABEL replaced by the caption and VALUE by 30.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportPivotPointPeriod.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelReportPivotPointPeriod.Text),
                                        true, 30, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelReportPivotPointPeriod.Text).Replace("VALUE", 30.ToString()), false, 0,
                                        "", true, "LABEL cannot be zero.".Replace("LABEL", m_LabelReportPivotPointPeriod.Text)))
                            {
                                m_TextBoxReportPivotPointPeriod.Focus();
                                return false;
                            }

                            // Z% uses blank, max 500 and min 0 with the "Negative" message, and no
                            // zero check.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportPivotPointPercentageZ.Text,
                                "Z% cannot be Blank.", true, 500,
                                "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxReportPivotPointPercentageZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // MACD and MACD Histogram share one branch. Both periods (each capped at 40
                    // and not zero) are checked, then the signal period when the condition uses a
                    // signal line, then Z% for every condition.
                    case "MACD":
                    case "MACD Histogram":
                        {
                            // The long and short periods are checked independently. Nothing here
                            // compares them, so a short period larger than the long one passes
                            // this method.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMACDLongPeriod.Text, "Long Term Period cannot be Blank.", true,
                                    40, "Maximum Long Term Period Allowed is 40.", false, 0, "", true, "Long Term Period cannot be zero."))
                            {
                                m_TextBoxReportMACDLongPeriod.Focus();
                                return false;
                            }

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMACDShortPeriod.Text, "Short Term Period cannot be Blank.", true, 40,
                                    "Maximum Short Term Period Allowed is 40.", false, 0, "", true, "Short Term Period cannot be zero."))
                            {
                                m_TextBoxReportMACDShortPeriod.Focus();
                                return false;
                            }

                            // Conditions that compare against the signal line need a valid signal
                            // period. Zero-line conditions for MACD alone replace the signal box's
                            // text with "0" instead of checking it.
                            switch (m_ComboBoxReportMACDConditions.Text)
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
                                    {
                                        // The signal period allows up to 60, higher than the limit
                                        // of 40 on the long and short periods.
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportMACDSignal.Text, "Signal Period cannot be Blank.", true, 60, "Maximum Signal Period Allowed is 60.",
                                                false, 0, "", true, "Signal Period cannot be zero."))
                                        {
                                            m_TextBoxReportMACDSignal.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                                // These conditions involve MACD against zero only, so no signal
                                // period applies.
                                case "MACD Entering Above Zero line by Z%":
                                case "MACD Entering Below Zero line by Z%":
                                case "MACD Above Zero line by Z%":
                                case "MACD Below Zero line by Z%":
                                    {
                                        // Writing "0" means the signal box shows 0 afterwards,
                                        // even if the Z% check below then fails.
                                        m_TextBoxReportMACDSignal.Text = "0";
                                        break;
                                    }
                            }

                            // This Z% check runs for every MACD condition, including ones matched
                            // by neither case above.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportMACDPercentageZ.Text, "Z% cannot be Blank.", true, 500,
                                    "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                            {
                                m_TextBoxReportMACDPercentageZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // For Parabolic SAR, the acceleration step must lie from 0.02 to 0.1, the
                    // minimum acceleration must not exceed the maximum, and Z% must be no more
                    // than 500.
                    case "Parabolic SAR":
                        {
                            // The step is a fraction, not a period, so both bounds are turned on
                            // and the zero check is off. The messages are built from the step
                            // label's caption and the bounds' ToString text.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportParaSARAccStep.Text, "LABEL cannot be Blank.".Replace("LABEL", m_LabelReportParaSARAccStep.Text),
                                true, 0.1, "Maximum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelReportParaSARAccStep.Text).Replace("VALUE", 0.1.ToString()),
                                true, 0.02, "Minimum LABEL Allowed is VALUE.".Replace("LABEL", m_LabelReportParaSARAccStep.Text).Replace("VALUE", 0.02.ToString())
                                , false, ""))
                            {
                                m_TextBoxReportParaSARAccStep.Focus();
                                return false;
                            }

                            // Both combo texts are parsed directly, outside the helper. A text
                            // that does not parse throws, reaches the outer catch, is logged, and
                            // returns false with no message. Example: Min 0.2 with Max 0.1 fails
                            // here.
                            if (Convert.ToDouble(m_ComboBoxReportParaSARMinAcc.Text) > Convert.ToDouble(m_ComboBoxReportParaSARMaxAcc.Text))
                            {
                                CTopMostMessageBox.Show("Min Acc cannot be greater than Max Acc", 
                                    "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                m_ComboBoxReportParaSARMinAcc.Focus();
                                return false;
                            }

                            // This Z% call turns off both the minimum and the zero check and
                            // passes only the blank rule and the cap of 500.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportParaSARPercentageZ.Text, "Z% cannot be Blank.", true,
                                500, "Maximum Z% Allowed is 500.", false, 0, "", false, ""))
                            {
                                m_TextBoxReportParaSARPercentageZ.Focus();
                                return false;
                            }
                            break;
                        }
                    // ADX and DMI share one branch. The period must be from 2 to 40, and the
                    // condition decides whether Value, Z% or both are checked.
                    case "Average Directional Index [ADX]":
                    case "Directional Moving Index [DMI]":
                        {
                            // The messages swap ADXPERIOD for the caption of the period label. The
                            // maximum text already contains 40, so its VALUE replacement changes
                            // nothing, while the minimum text gets 2 through VALUE.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportADXPeriod.Text, "ADXPERIOD cannot be Blank.".Replace("ADXPERIOD", m_LabelReportADXPeriod.Text),
                                true, 40, "Maximum ADXPERIOD Allowed is 40.".Replace("ADXPERIOD", m_LabelReportADXPeriod.Text).Replace("VALUE", 40.ToString()), true, 2,
                                "Minimum ADXPERIOD Allowed is VALUE.".Replace("ADXPERIOD", m_LabelReportADXPeriod.Text).Replace("VALUE", 2.ToString()),true, "ADXPERIOD cannot be zero.".Replace("ADXPERIOD", m_LabelADXPeriod.Text)))
                            {
                                m_TextBoxReportADXPeriod.Focus();
                                return false;
                            }

                            // ToString on a string returns the same string, so this matches on the
                            // combo text just as the other switches do.
                            switch (m_ComboBoxReportADXConditions.Text.ToString()) 
                            { 
                                case "ADX CrossOver Value by Z%":
                                case "ADX CrossUnder Value by Z%":
                                    {
                                        // Value crossings need both a threshold from -999 to 999
                                        // and a Z%. The value is checked first, so a bad value is
                                        // reported even when Z% is also bad.
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportADXValue.Text, "Value cannot be Blank.", true, 999, "Maximum Value Allowed is 999.", true, -999, "Minimum Value Allowed is -999.", false, ""))
                                        {
                                            m_TextBoxReportADXValue.Focus();
                                            return false;
                                        }

                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportADXPercentageZ.Text,
                                            "Z% cannot be Blank.", true, 500,
                                            "Maximum Z% Allowed is 500.", true, 0, "Z% cannot be Negative", false, ""))
                                        {
                                            m_TextBoxReportADXPercentageZ.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                                // Above/below a value has no percentage, so only the threshold
                                // range -999 to 999 is checked.
                                case "ADX Above Value":
                                case "ADX Below Value":
                                    {
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportADXValue.Text, "Value cannot be Blank.", 
                                            true, 999, "Maximum Value Allowed is 999.", true, -999, 
                                            "Minimum Value Allowed is -999.", false, ""))
                                        {
                                            m_TextBoxReportADXValue.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                                // DI-against-DI and DI-against-ADX comparisons need no threshold,
                                // only Z% from 0 to 500.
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
                                    {
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportADXPercentageZ.Text,
                                            "Z% cannot be Blank.", true, 500, "Maximum Z% Allowed is 500.",
                                            true, 0, "Z% cannot be Negative", false, ""))
                                        {
                                            m_TextBoxReportADXPercentageZ.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // For Fundamentals, the min and max screener boxes may each be blank, but not
                    // both. Any filled box must parse as a double with at most 4 digits after the
                    // "." and, when both are filled, min must be strictly less than max.
                    case "Fundamentals":
                        {
                            // These are reused for the min box and then the max box. They are only
                            // read inside the Contains(".") blocks, which assign them first.
                            int decimalIndex = 0;
                            string Decimals = "";
                            try
                            {
                                // A blank min is allowed here. The both-blank case is caught after
                                // the try block.
                                if (m_TextBoxReportStockScreenerMin.Text != "")
                                {
                                    // The parsed value is discarded. The call only makes
                                    // non-numeric text throw so the catch below can report
                                    // "Incorrect Value".
                                    Convert.ToDouble(m_TextBoxReportStockScreenerMin.Text);
                                    if (m_TextBoxReportStockScreenerMin.Text.Contains("."))
                                    {
                                        // The decimals are counted as the characters after the
                                        // first ".". Example: "12.34567" gives index 2 and
                                        // Substring(3, 8 − 2 − 1 = 5) = "34567", whose 5
                                        // characters exceed 4 and are rejected.
                                        decimalIndex = m_TextBoxReportStockScreenerMin.Text.IndexOf(".");
                                        // This failure shows its own message but does not move
                                        // focus, unlike the range failures below.
                                        Decimals = m_TextBoxReportStockScreenerMin.Text.Substring(decimalIndex + 1, m_TextBoxReportStockScreenerMin.Text.Length - decimalIndex - 1);
                                        if (Decimals.Length > 4)
                                        {
                                            CTopMostMessageBox.Show("More Than 4 Decimals is not allowed", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }
                                    }
                                }

                                // The max box gets the same parse and 4-decimal rule as the min
                                // box, and is only reached when the min box passed.
                                if (m_TextBoxReportStockScreenerMax.Text != "")
                                {
                                    Convert.ToDouble(m_TextBoxReportStockScreenerMax.Text);
                                    if (m_TextBoxReportStockScreenerMax.Text.Contains("."))
                                    {
                                        decimalIndex = m_TextBoxReportStockScreenerMax.Text.IndexOf(".");
                                        Decimals = m_TextBoxReportStockScreenerMax.Text.Substring(decimalIndex + 1, m_TextBoxReportStockScreenerMax.Text.Length - decimalIndex - 1);
                                        if (Decimals.Length > 4)
                                        {
                                            CTopMostMessageBox.Show("More Than 4 Decimals is not allowed", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // This inner catch handles only parse failures of the two screener
                                // boxes, so they get a user message instead of reaching the
                                // logging catch outside.
                                CTopMostMessageBox.Show("Incorrect Value", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }

                            // The ordering rule applies only when both bounds are filled. With
                            // just one filled, for example min "5" and max blank, the branch
                            // succeeds.
                            if (m_TextBoxReportStockScreenerMin.Text != "" && m_TextBoxReportStockScreenerMax.Text != "")
                            {
                                // Min is checked to be strictly less than max by two tests:
                                // greater fails, and equal fails with its own message. Example: 10
                                // and 10 fails as "Same", and 10 and 9 fails as "greater".
                                if (Convert.ToDouble(m_TextBoxReportStockScreenerMin.Text) > Convert.ToDouble(m_TextBoxReportStockScreenerMax.Text))
                                {
                                    CTopMostMessageBox.Show("Min Value cannot be greater than Max Value", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    m_TextBoxReportStockScreenerMin.Focus();
                                    return false;
                                }
                                else if (Convert.ToDouble(m_TextBoxReportStockScreenerMin.Text) == Convert.ToDouble(m_TextBoxReportStockScreenerMax.Text))
                                {
                                    CTopMostMessageBox.Show("Min Value and Max Value cannot be Same", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    m_TextBoxReportStockScreenerMin.Focus();
                                    return false;
                                }
                            }
                            else if (m_TextBoxReportStockScreenerMin.Text == "" && m_TextBoxReportStockScreenerMax.Text == "")
                            {
                                // Both boxes blank is the only emptiness rejected, and focus goes
                                // to the min box.
                                CTopMostMessageBox.Show("Min Value and Max Value cannot be Blank", "Strategy Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                m_TextBoxReportStockScreenerMin.Focus();
                                return false;
                            }
                            break;
                        }
                    // For Ichimoku, all periods are capped at 299 and must not be zero. The second
                    // X box and the first Y box are only checked while visible, and Z% gets only
                    // the blank rule and the cap of 500.
                    case "Ichimoku":
                        {
                            // The two OHLC crossing conditions compare price with line Y, so
                            // Period X is forced to "1" before validation, as in the Alligator
                            // branch.
                            switch (m_ComboBoxReportIchimokuConditions.Text)
                            {
                                case "OHLC CrossOver Y by Z%":
                                case "OHLC CrossUnder Y by Z%":
                                    m_TextBoxReportIchimokuPeriodX.Text = "1";
                                    break;
                            }

                            // Period X is checked whether or not it was just set to "1"; a forced
                            // value of 1 always passes.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportIchimokuPeriodX.Text, "Period X cannot be Blank.",
                                true, 299, "Maximum Period Allowed is 299.", false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportIchimokuPeriodX.Focus();
                                return false;
                            }

                            // Visibility decides whether the second X field is part of the
                            // condition. A hidden box keeps whatever text it holds without being
                            // checked.
                            if (m_TextBoxReportIchimokuPeriodX2.Visible)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxReportIchimokuPeriodX2.Text, "Period X cannot be Blank.",
                                true, 299, "Maximum Period Allowed is 299.", false, 0, "", true, "Period X cannot be zero."))
                                {
                                    m_TextBoxReportIchimokuPeriodX2.Focus();
                                    return false;
                                }
                            }

                            // The Y box is also skipped while hidden, while Y1 below is always
                            // checked, whatever is visible.
                            if (m_TextBoxReportIchimokuPeriodY.Visible)
                            {
                                if (!ValidateTextBoxDataDouble(m_TextBoxReportIchimokuPeriodY.Text, "Period Y cannot be Blank.",
                                true, 299, "Maximum Period Allowed is 299.", false, 0, "", true, "Period Y cannot be zero."))
                                {
                                    m_TextBoxReportIchimokuPeriodY.Focus();
                                    return false;
                                }
                            }

                            // Y1 reuses the "Period Y" messages, so a failure here reads the same
                            // as one on the Y box, though focus goes to Y1.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportIchimokuPeriodY1.Text, "Period Y cannot be Blank.",
                                true, 299, "Maximum Period Allowed is 299.", false, 0, "", true, "Period Y cannot be zero."))
                            {
                                m_TextBoxReportIchimokuPeriodY1.Focus();
                                return false;
                            }

                            // This call passes false for both the minimum and the zero check, so
                            // only blank and above-500 are rejected.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportIchimokuZPercent.Text, "Z% cannot be Blank.",
                                true, 500, "Maximum Z% Allowed is 500.", false, 0, "", false, ""))
                            {
                                m_TextBoxReportIchimokuZPercent.Focus();
                                return false;
                            }
                            break;
                        }
                    // For ROC, the period is checked (cap 40, not zero), and then the condition
                    // chooses between moving-average, value-crossing and value-only checks.
                    case "Rate Of Change [ROC]":
                        {
                            // No minimum is turned on, so the lower guard is the zero check alone.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportROCPeriod.Text, "ROC Period cannot be Blank.",
                                true, 40, "Maximum ROC Period Allowed is 40.", false, 0, "", true, "ROC Period cannot be zero."))
                            {
                                m_TextBoxReportROCPeriod.Focus();
                                return false;
                            }

                            // Condition text outside these three groups adds no checks beyond the
                            // period.
                            switch (m_ComboBoxReportROCConditions.Text)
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
                                    {
                                        // The moving-average period has the same limits as the ROC
                                        // period: at most 40 and not zero.
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportROCMovAvgPeriod.Text, "Moving Average Period cannot be Blank.",
                                            true, 40, "Maximum Moving Average Period Allowed is 40.", false, 0, "", true,
                                            "Moving Average Period cannot be zero."))
                                        {
                                            m_TextBoxReportROCMovAvgPeriod.Focus();
                                            return false;
                                        }

                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportROCZIndex.Text, "Z% cannot be Blank.",
                                            true, 500, "Maximum Z% Allowed is 500.", false, 0, "", false, ""))
                                        {
                                            m_TextBoxReportROCZIndex.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                                // Crossing a fixed value needs the threshold in -999..999 and then
                                // Z%. The threshold is checked first.
                                case "ROC CrossOver Value by Z%":
                                case "ROC CrossUnder Value by Z%":
                                    {
                                        // The minimum of -999 is turned on here, so negative
                                        // thresholds are accepted down to that limit.
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportROCValue.Text, "Value cannot be Blank.",
                                            true, 999, "Maximum Value Allowed is 999.", true, -999,
                                            "Minimum Value Allowed is -999.", false, ""))
                                        {
                                            m_TextBoxReportROCValue.Focus();
                                            return false;
                                        }

                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportROCZIndex.Text, "Z% cannot be Blank.",
                                            true, 500, 
                                            "Maximum Z% Allowed is 500.", false, 0, "", false, ""))
                                        {
                                            m_TextBoxReportROCZIndex.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                                // Above/below a value takes no percentage, so only the threshold
                                // range is checked.
                                case "ROC Above Value":
                                case "ROC Below Value":
                                    {
                                        if (!ValidateTextBoxDataDouble(m_TextBoxReportROCValue.Text, "Value cannot be Blank.", 
                                            true, 999, "Maximum Value Allowed is 999.", true, -999, "Minimum Value Allowed is -999.", false, ""))
                                        {
                                            m_TextBoxReportROCValue.Focus();
                                            return false;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // For Williams, the period is checked (cap 40, not zero), and the condition's
                    // fields are delegated with the same five-flag layout as RSI and CCI.
                    case "Williams Per Rate":
                        {
                            // As with CCI, no minimum is turned on for this period.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportWPCPeriod.Text, "Williams Period cannot be Blank.",
                                true, 40, "Maximum Williams Period Allowed is 40.", false, 0, "", true, "Williams Period cannot be zero."))
                            {
                                m_TextBoxReportWPCPeriod.Focus();
                                return false;
                            }

                            // Williams has no zone-with-moving-average conditions, so the second
                            // or third flag is only ever set alongside Z% for entering and exiting
                            // zones.
                            switch (m_ComboBoxReportWPCConditions.Text)
                            {
                                case "Williams CrossOver Moving Average by Z%":
                                case "Williams CrossUnder Moving Average by Z%":
                                    if (!ValidateReportWilliamsConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "Williams Entering OverBought Zone by Z%":
                                case "Williams Exiting OverBought Zone by Z%":
                                    if (!ValidateReportWilliamsConditionData(false, true, false, false, true)) { return false; }
                                    break;
                                case "Williams Entering OverSold Zone by Z%":
                                case "Williams Exiting OverSold Zone by Z%":
                                    if (!ValidateReportWilliamsConditionData(false, false, true, false, true)) { return false; }
                                    break;
                                case "Williams Above Moving Average by Z%":
                                case "Williams Below Moving Average by Z%":
                                    if (!ValidateReportWilliamsConditionData(true, false, false, false, true)) { return false; }
                                    break;
                                case "Williams Above Value":
                                case "Williams Below Value":
                                    if (!ValidateReportWilliamsConditionData(false, false, false, true, false)) { return false; }
                                    break;
                            }
                            break;
                        }
                    // For Bollinger, the period (cap 299, not zero), Z% (blank and cap 500) and
                    // standard deviation (blank and cap 500) are checked in that order.
                    case "Bollinger":
                        {
                            // The period allows up to 299, the same cap as Ichimoku.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportBollingerPeriod.Text, "Bol. Period cannot be Blank.", true,
                                299, "Maximum Period Allowed is 299.", false, 0, "", true, "Bol. Period cannot be zero."))
                            {
                                m_TextBoxReportBollingerPeriod.Focus();
                                return false;
                            }

                            // The Bollinger Z% call turns off the minimum and zero checks, as in
                            // the Ichimoku and ROC branches.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportBollingerPercentageZ.Text, "Z% cannot be Blank.", true,
                                500, "Maximum Z% Allowed is 500.", false, 0, "", false, ""))
                            {
                                m_TextBoxReportBollingerPercentageZ.Focus();
                                return false;
                            }

                            // The standard deviation's zero check is switched off, so the blank
                            // text passed in that slot is never used for it.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportBollingerStdDev.Text, "Std. Dev. cannot be Blank.", true,
                                500, "Maximum Std. Dev. Allowed is 500.", false, 0, "", false, "Std. Dev. cannot be Blank."))
                            {
                                m_TextBoxReportBollingerStdDev.Focus();
                                return false;
                            }
                            break;
                        }
                    // For CMF, the period is checked (cap 40, not zero), and then every listed
                    // condition delegates with the Z% flag set. The first flag is set only for
                    // moving-average conditions.
                    case "Chaikin Money Flow(CMF)":
                        {
                            // The CMF period shares the 40 cap and zero rule with most other
                            // oscillator periods here.
                            if (!ValidateTextBoxDataDouble(m_TextBoxReportCMFPeriod.Text, "CMF Period cannot be Blank.", true,
                                40, "Maximum CMF Period Allowed is 40.", false, 0, "", true, "CMF Period cannot be zero."))
                            {
                                m_TextBoxReportCMFPeriod.Focus();
                                return false;
                            }

                            // The crossing and above/below pairs pass identical flags, so the
                            // condition's wording, not its kind of comparison, decides the flags.
                            switch (m_ComboBoxReportCMFConditions.Text)
                            {
                                case "CMF CrossOver Moving Average by Z%":
                                case "CMF CrossUnder Moving Average by Z%":
                                    // Moving-average conditions set both flags, so the callee also
                                    // receives the moving-average request.
                                    if (!ValidateReportCMFConditionData(true, true)) { return false; }
                                    break;
                                case "CMF Above Moving Average by Z%":
                                case "CMF Below Moving Average by Z%":
                                    if (!ValidateReportCMFConditionData(true, true)) { return false; }
                                    break;
                                case "CMF Above Zero Line by Z%":
                                case "CMF Below Zero Line by Z%":
                                    // Zero-line conditions clear the first flag, since no moving
                                    // average is involved.
                                    if (!ValidateReportCMFConditionData(false, true)) { return false; }
                                    break;
                                case "CMF CrossOver Zero Line by Z%":
                                case "CMF CrossUnder Zero Line by Z%":
                                    if (!ValidateReportCMFConditionData(false, true)) { return false; }
                                    break;
                            }
                            break;
                        }
                    // For ATR, a check runs only when the moving-average combo reads
                    // "Exponential". The period is then capped at 100 and must not be zero. Any
                    // other type leaves the ATR fields unchecked.
                    case "Average True Range [ATR]":
                        {
                            // This is an exact-text comparison, so Simple, Weighted or an empty
                            // combo skip validation entirely.
                            if (m_comboBoxReportATRMovAvg.Text == "Exponential")
                            {
                                ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                                IdMovAvg = 100;

                                if (!ValidateTextBoxDataDouble(m_TextBoxReportATRMovAvgPeriod.Text, "Period X cannot be Blank.",
                                    true, IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                                {
                                    m_TextBoxReportATRMovAvgPeriod.Focus();
                                    return false;
                                }
                            }
                            break;
                        }
                    // For DEMA, both periods are checked against the exponential cap of 100 and
                    // must not be zero. They reuse the Moving Average cap variables, which no
                    // other branch has set during this call.
                    case "DEMA":
                        {
                            // The cap and message are set here because this branch never passes
                            // through the Moving Average combos that normally fill them.
                            ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                            IdMovAvg = 100;

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportDEMAPeriodX.Text, "Period X cannot be Blank.",
                                true, IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportDEMAPeriodX.Focus();
                                return false;
                            }

                            // Re-assigning the same cap before the second check leaves its value
                            // unchanged at 100.
                            ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                            IdMovAvg = 100;

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportDEMAPeriodY.Text, "Period X cannot be Blank.",
                                true, IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportDEMAPeriodY.Focus();
                                return false;
                            }
                            break;
                        }
                    // TEMA follows the DEMA pattern: two periods, each capped at 100 and not zero,
                    // checked X first and then Y.
                    case "TEMA":
                        {
                            // The cap is set directly to the exponential limit, independent of any
                            // combo selection.
                            ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                            IdMovAvg = 100;

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportTEMAPeriodX.Text, "Period X cannot be Blank.",
                                true, IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportTEMAPeriodX.Focus();
                                return false;
                            }

                            ErrorMsgMovAvg = "Maximum Exponential Mov.Avg. Period Allowed is 100.";
                            IdMovAvg = 100;

                            if (!ValidateTextBoxDataDouble(m_TextBoxReportTEMAPeriodY.Text, "Period X cannot be Blank.",
                                true, IdMovAvg, ErrorMsgMovAvg, false, 0, "", true, "Period X cannot be zero."))
                            {
                                m_TextBoxReportTEMAPeriodY.Focus();
                                return false;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception's message is logged through CErrorLog under this class and method
                // name. The user sees no message from this path, only the false result.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "ValidateReportConditionData ", ex.Message,
                    (short)CLogMessage.eMessageType.Exception);
                return false;
            }
            // Reaching this point means the selected branch finished, or no branch matched,
            // without any check failing.
            return true;
        }

        #endregion
    }
}
