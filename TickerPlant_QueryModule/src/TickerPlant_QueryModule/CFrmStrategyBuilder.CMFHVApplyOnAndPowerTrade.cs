/*
 * Event handlers for a strategy-builder form that reset parameter text boxes and show, hide,
 * enable or preset related controls when the user changes an indicator condition, an apply-on
 * choice, a data frequency or a bar-timing radio button. Each condition-combo handler first writes
 * default values into its text boxes, then returns if nothing is selected, then picks which
 * controls to show by matching the selected item's exact text. Level conditions (above/below) hide
 * the real-time radio button, check open-bar and hide the N-bars box, while crossover conditions
 * show them. The radio-button handlers then enable or disable the N-bars box from the checked
 * state. Some handlers send failures to CErrorLog with code 47, two swallow them silently, and the
 * rest have no try block.
 */
#pragma warning disable 108,114

namespace TickerPlant_QueryModule
{
    using System;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_UI;
    using FennoRel;
    
    
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Rebuilds the CMF panel for the chosen condition. Example: picking "CMF Above Moving
        /// Average by Z%" shows the moving-average label, period box and type combo, hides the
        /// real-time button and N-bars box, and checks open-bar.
        /// </summary>
        private void m_ComboBoxCMFConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The defaults (period 20, Z% 0, N bars 1) are written on every selection change,
                // before the null check, so values typed for the previous condition are always
                // discarded, even when the selection is cleared.
                this.m_TextBoxCMFMovAvgPeriod.Text = ((int)(20)).ToString();
                this.m_TextBoxCMFZPercent.Text = ((int)(0)).ToString();
                this.m_TextBoxCMFNBars.Text = ((int)(1)).ToString();
                // With no selection the text boxes are already reset, but every control keeps the
                // visibility it had before.
                if ((null == this.m_ComboBoxCMFConditions.SelectedItem))
                {
                    return;
                }
                string value = this.m_ComboBoxCMFConditions.SelectedItem.ToString();
                if ((null != value))
                {
                    // Cases match the combo item text exactly. Any other string matches no case
                    // and leaves all visibility unchanged.
                    switch (value)
                    {
                        case "CMF CrossOver Moving Average by Z%":
                        case "CMF CrossUnder Moving Average by Z%":
                        case "CMF Above Moving Average by Z%":
                        case "CMF Below Moving Average by Z%":
                            this.m_LabelCMFMovAvg.Visible = true;
                            this.m_LabelCMFMovAvgPeriod.Visible = true;
                            this.m_TextBoxCMFMovAvgPeriod.Visible = true;
                            this.m_ComboBoxCMFMovAvg.Visible = true;
                            // Re-reads SelectedItem instead of using value. Both give the same
                            // text, so this branch separates the level conditions from the
                            // crossover ones.
                            if (((this.m_ComboBoxCMFConditions.SelectedItem.ToString() == "CMF Above Moving Average by Z%") 
                                        || (this.m_ComboBoxCMFConditions.SelectedItem.ToString() == "CMF Below Moving Average by Z%")))
                            {
                                this.m_RadioButtonCMFRealTime.Visible = false;
                                // Open-bar is checked because the real-time button is about to be
                                // hidden, so the mode that stays selected is one the user can
                                // still see.
                                this.m_RadioButtonCMFOpenBar.Checked = true;
                                this.m_LabelCMFNBars.Visible = false;
                                this.m_TextBoxCMFNBars.Visible = false;
                            }
                            else
                            {
                                // Crossover conditions show real-time and N bars again but do not
                                // change which radio button is checked.
                                this.m_RadioButtonCMFRealTime.Visible = true;
                                this.m_LabelCMFNBars.Visible = true;
                                this.m_TextBoxCMFNBars.Visible = true;
                            }
                            break;
                        case "CMF CrossOver Zero Line by Z%":
                        case "CMF CrossUnder Zero Line by Z%":
                        case "CMF Above Zero Line by Z%":
                        case "CMF Below Zero Line by Z%":
                            // The zero-line group hides all four moving-average controls. Its
                            // inner test repeats the level/crossover split used for the
                            // moving-average group.
                            this.m_LabelCMFMovAvg.Visible = false;
                            this.m_LabelCMFMovAvgPeriod.Visible = false;
                            this.m_TextBoxCMFMovAvgPeriod.Visible = false;
                            this.m_ComboBoxCMFMovAvg.Visible = false;
                            if (((this.m_ComboBoxCMFConditions.SelectedItem.ToString() == "CMF Above Zero Line by Z%") 
                                        || (this.m_ComboBoxCMFConditions.SelectedItem.ToString() == "CMF Below Zero Line by Z%")))
                            {
                                this.m_RadioButtonCMFRealTime.Visible = false;
                                this.m_LabelCMFNBars.Visible = false;
                                this.m_RadioButtonCMFOpenBar.Checked = true;
                                this.m_TextBoxCMFNBars.Visible = false;
                            }
                            else
                            {
                                this.m_RadioButtonCMFRealTime.Visible = true;
                                this.m_LabelCMFNBars.Visible = true;
                                this.m_TextBoxCMFNBars.Visible = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged by message only. Controls may be left partly updated,
                // depending on where the failure happened.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxCMFConditions_SelectedValueChanged ", exception.Message, 
                    ((short)(47)));
            }
        }
        
        /// <summary>
        /// HV has no switch. Every non-null selection shows the moving-average controls, and only
        /// the two exact strings tested below count as level conditions.
        /// </summary>
        private void m_ComboBoxHVConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Defaults are moving-average period 20, HV period 20, Z% 0, N bars 1 and
                // annualization factor 252, reset on every change, including a cleared selection.
                this.m_TextBoxHVMovAvgPeriod.Text = ((int)(20)).ToString();
                this.m_TextBoxHVPeriod.Text = ((int)(20)).ToString();
                this.m_TextBoxHVPercentageZ.Text = ((int)(0)).ToString();
                this.m_TextBoxHVNBar.Text = ((int)(1)).ToString();
                this.m_TextBoxHVAnnualizationFactor.Text = ((int)(252)).ToString();
                if ((null == this.m_ComboBoxHVConditions.SelectedItem))
                {
                    return;
                }
                this.m_LabelHVMovAvg.Visible = true;
                this.m_LabelHVMovAvgPeriod.Visible = true;
                this.m_TextBoxHVMovAvgPeriod.Visible = true;
                this.m_ComboBoxHVMovAvg.Visible = true;
                // Any item other than these two strings, including one not listed here, takes the
                // else branch and shows real-time and N bars.
                if (((this.m_ComboBoxHVConditions.SelectedItem.ToString() == "HV Above Moving Average by Z%") 
                            || (this.m_ComboBoxHVConditions.SelectedItem.ToString() == "HV Below Moving Average by Z%")))
                {
                    this.m_RadioButtonHVRealTime.Visible = false;
                    this.m_RadioButtonHVOpenBar.Checked = true;
                    this.m_LabelHVNBars.Visible = false;
                    this.m_TextBoxHVNBar.Visible = false;
                }
                else
                {
                    this.m_RadioButtonHVRealTime.Visible = true;
                    this.m_LabelHVNBars.Visible = true;
                    this.m_TextBoxHVNBar.Visible = true;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxHVConditions_SelectedValueChanged ", exception.Message, 
                    ((short)(47)));
            }
        }
        
        /// <summary>
        /// Report version of the CMF handler. It resets only the period (20) and Z% (0) and toggles
        /// only the four moving-average controls. It has no N-bars box or real-time button to
        /// manage.
        /// </summary>
        private void m_ComboBoxReportCMFConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_TextBoxReportCMFMovAvgPeriod.Text = ((int)(20)).ToString();
                this.m_TextBoxReportCMFPercentageZ.Text = ((int)(0)).ToString();
                if ((null == this.m_ComboBoxReportCMFConditions.SelectedItem))
                {
                    return;
                }
                string value = this.m_ComboBoxReportCMFConditions.SelectedItem.ToString();
                if ((null != value))
                {
                    switch (value)
                    {
                        case "CMF CrossOver Moving Average by Z%":
                        case "CMF CrossUnder Moving Average by Z%":
                        case "CMF Above Moving Average by Z%":
                        case "CMF Below Moving Average by Z%":
                            this.m_LabelReportCMFMovAvg.Visible = true;
                            this.m_LabelReportCMFMovAvgPeriod.Visible = true;
                            this.m_TextBoxReportCMFMovAvgPeriod.Visible = true;
                            this.m_ComboBoxReportCMFMovAvg.Visible = true;
                            break;
                        case "CMF CrossOver Zero Line by Z%":
                        case "CMF CrossUnder Zero Line by Z%":
                        case "CMF Above Zero Line by Z%":
                        case "CMF Below Zero Line by Z%":
                            this.m_LabelReportCMFMovAvg.Visible = false;
                            this.m_LabelReportCMFMovAvgPeriod.Visible = false;
                            this.m_TextBoxReportCMFMovAvgPeriod.Visible = false;
                            this.m_ComboBoxReportCMFMovAvg.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // The logged method name is the same text used by the CMF conditions handler, so
                // entries from the two handlers read alike in the log.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxCMFConditions_SelectedValueChanged ", exception.Message, 
                    ((short)(47)));
            }
        }
        
        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so the N-bars box follows the real-time
        /// button's state in both directions.
        /// </summary>
        private void m_RadioButtonCMFRealTime_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.m_RadioButtonCMFRealTime.Checked)
            {
                this.m_TextBoxCMFNBars.Enabled = true;
            }
            else
            {
                this.m_TextBoxCMFNBars.Enabled = false;
            }
        }
        
        /// <summary>
        /// For HV the N-bars box follows the open-bar button, not the real-time button as on the
        /// CMF panel. The HV conditions handler checks open-bar for level conditions, which raises
        /// this event and enables the box even while it is hidden.
        /// </summary>
        private void m_RadioButtonHVOpenBar_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_RadioButtonHVOpenBar.Checked)
            {
                this.m_TextBoxHVNBar.Enabled = true;
            }
            else
            {
                this.m_TextBoxHVNBar.Enabled = false;
            }
        }
        
        /// <summary>
        /// Empty designer-wired click handlers. They do nothing.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
        }
        
        private void m_LabelReportIchimokuPeriodY_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Index 1 disables the report data-frequency combo. Every other index, including -1 for no
        /// selection, enables it. The catch block discards any exception.
        /// </summary>
        private void m_ComboBoxIchimokuApplyOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.m_ComboBoxIchimokuApplyOn.SelectedIndex == 1))
                {
                    this.m_ComboBoxReportIchimokuDataFreq.Enabled = false;
                }
                else
                {
                    this.m_ComboBoxReportIchimokuDataFreq.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Same rule as the Ichimoku handler, applied to the moving-average report frequency combo.
        /// </summary>
        private void m_ComboBoxApplyOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.m_ComboBoxApplyOn.SelectedIndex == 1))
                {
                    this.m_ComboBoxReportMovAvgDataFreq.Enabled = false;
                }
                else
                {
                    this.m_ComboBoxReportMovAvgDataFreq.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Index 1 first resets the SuperTrend frequency to its first item, then locks it. Other
        /// indexes unlock it but keep whatever item is selected. Setting SelectedIndex can raise
        /// that combo's own change event.
        /// </summary>
        private void m_ComboBoxApplyOnSuperTrend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.m_ComboBoxApplyOnSuperTrend.SelectedIndex == 1))
            {
                this.m_ComboBoxReportSuperTrendDataFreq.SelectedIndex = 0;
                this.m_ComboBoxReportSuperTrendDataFreq.Enabled = false;
            }
            else
            {
                this.m_ComboBoxReportSuperTrendDataFreq.Enabled = true;
            }
        }
        
        private void m_ComboBoxReportBollingerDataFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "Monthly" shows the exact-date checkbox. SelectedItem is
            // dereferenced without a null check here.
            if ((this.m_ComboBoxReportBollingerDataFreq.SelectedItem.ToString() == "Monthly"))
            {
                this.m_CheckBoxBollingerExactDate.Visible = true;
            }
            else
            {
                this.m_CheckBoxBollingerExactDate.Visible = false;
                // Unchecking raises the checkbox's CheckedChanged, which re-enables the OHLC and
                // input combos if they had been locked.
                this.m_CheckBoxBollingerExactDate.Checked = false;
            }
        }
        
        private void m_CheckBoxBollingerExactDate_CheckedChanged(object sender, EventArgs e)
        {
            // Exact-date mode forces both the OHLC and input combos to index 3 and locks them.
            // Unchecking unlocks them but leaves index 3 selected.
            if (this.m_CheckBoxBollingerExactDate.Checked)
            {
                this.m_ComboBoxReportBollingerOHLC.Enabled = false;
                this.m_ComboBoxReportBollingerOHLC.SelectedIndex = 3;
                this.m_ComboBoxReportBollingerInput.SelectedIndex = 3;
                this.m_ComboBoxReportBollingerInput.Enabled = false;
            }
            else
            {
                this.m_ComboBoxReportBollingerOHLC.Enabled = true;
                this.m_ComboBoxReportBollingerInput.Enabled = true;
            }
        }
        
        /// <summary>
        /// No try block here, so an exception from this handler propagates to the caller. Both
        /// condition groups reset N bars to 1.
        /// </summary>
        private void m_ComboBoxPowerTradeCondition_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((null == this.m_ComboBoxPowerTradeCondition.SelectedItem))
            {
                return;
            }
            string value = this.m_ComboBoxPowerTradeCondition.SelectedItem.ToString();
            if ((null != value))
            {
                switch (value)
                {
                    case "Power Trade CrossOver Power Trade Up":
                    case "Power Trade CrossOver Power Trade Down":
                    case "Power Trade CrossUnder Power Trade Up":
                    case "Power Trade CrossUnder Power Trade Down":
                        // Crossover conditions show and enable the N-bars box, its label and the
                        // real-time button. They leave the checked radio button as it was.
                        this.m_RadioButtonRealTimePowerTrade.Visible = true;
                        this.m_TextBoxNBarPowerTrade.Text = ((int)(1)).ToString();
                        this.m_TextBoxNBarPowerTrade.Enabled = true;
                        this.m_TextBoxNBarPowerTrade.Visible = true;
                        this.label6.Visible = true;
                        break;
                    case "Power Trade Above Power Trade Up":
                    case "Power Trade Above Power Trade Down":
                    case "Power Trade Below Power Trade Up":
                    case "Power Trade Below Power Trade Down":
                        // Checking open-in-bar first raises its CheckedChanged, which enables the
                        // N-bars box before the box and real-time button are hidden.
                        this.m_RadioButtonOpenInBarPowerTrade.Checked = true;
                        this.m_RadioButtonRealTimePowerTrade.Visible = false;
                        this.m_TextBoxNBarPowerTrade.Text = ((int)(1)).ToString();
                        this.m_TextBoxNBarPowerTrade.Visible = false;
                        this.label6.Visible = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// The N-bars box is editable only while open-in-bar is checked. Selecting real-time
        /// unchecks it through this event and disables the box.
        /// </summary>
        private void m_RadioButtonOpenInBarPowerTrade_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_RadioButtonOpenInBarPowerTrade.Checked)
            {
                this.m_TextBoxNBarPowerTrade.Enabled = true;
            }
            else
            {
                this.m_TextBoxNBarPowerTrade.Enabled = false;
            }
        }
        
        /// <summary>
        /// Index 0 shows both offset labels and both offset boxes. Any other index, including -1
        /// for no selection, hides all four.
        /// </summary>
        private void m_ComboBoxMovAvgTrackerApplyOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex == 0))
            {
                this.m_LabelOffset1.Visible = true;
                this.m_LabelOffset2.Visible = true;
                this.cLorvaDexTextBoxOffsetValue2.Visible = true;
                this.cLorvaDexTextBoxOffset1Value1.Visible = true;
            }
            else
            {
                this.m_LabelOffset1.Visible = false;
                this.m_LabelOffset2.Visible = false;
                this.cLorvaDexTextBoxOffsetValue2.Visible = false;
                this.cLorvaDexTextBoxOffset1Value1.Visible = false;
            }
        }
    }
}
