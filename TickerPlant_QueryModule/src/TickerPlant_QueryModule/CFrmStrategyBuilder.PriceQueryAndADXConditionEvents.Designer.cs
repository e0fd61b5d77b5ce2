using System;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    partial class CFrmStrategyBuilder
    {
        private void m_ComboBoxPriceQueryConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == m_ComboBoxPriceQueryConditions.SelectedItem) return;

                m_TextBoxPriceQueryPercentageZ.Text = 0.ToString();
                m_TextBoxPriceQueryPeriod.Text = 5.ToString();


                m_TextBoxPriceQueryPercentageZ.Visible = true;
                m_ComboBoxPriceQueryFieldType.Enabled = true;
                m_TextBoxPriceQueryPercentageZ.Visible = true;
                m_TextBoxPriceQueryPeriod.Visible = true;
                m_TextBoxPriceQueryPeriod.Visible = true;
                m_ComboBoxPriceTrackerApplyOn.Enabled = true;

                
                m_LabelPriceQueryDataFreq.Visible = true;
                m_ComboBoxPriceTrackerApplyOn.Visible = true;
                m_ComboBoxPriceQueryFieldType.Visible = true;
                m_LabelPriceQueryFieldType.Visible = true;
                m_GBPriceQueryIndicator.Visible = true;
                m_ComboBoxPriceQueryDataFreq.Visible = true;
                m_LabelApplyOnPriceTracker.Visible = true;


                String strPriceQueryConditions = m_ComboBoxPriceQueryConditions.SelectedItem.ToString();
                enum_PriceIndicators eTempCond;
                if (m_dictPriceIndicator.TryGetValue(strPriceQueryConditions, out eTempCond))
                {
                    switch (eTempCond)
                    {
                        case enum_PriceIndicators.enumOHLCRisingforNBarsbySlashZ:
                        case enum_PriceIndicators.enumOHLCFallingforNBarsbySlashZ:
                        case enum_PriceIndicators.enumOHLCCrossingHighestHighinLastNBarsbySlashPlusMinusZ:
                        case enum_PriceIndicators.enumOHLCCrossingLowestLowinLastNBarsbySlashPlasMinusZ:
                        case enum_PriceIndicators.enumOHLCCrossOverHighestHighinLastNBarsbySlashPlusMinusZ:
                        case enum_PriceIndicators.enumOHLCCrossUnderLowestLowinLastNBarsbySlashPlusMinusZ:

                            m_RBPriceQueryRealTime.Visible = true; m_RBPriceQueryOpenInBar.Visible = true;
                            m_LabelPriceQueryPercentage.Text = "Z%".ToString();
                            m_TextBoxPriceQueryPeriod.Text = 5.ToString();
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = true;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_LabelPriceQueryPercentage.Visible = true;
                            m_LabelPriceQueryPeriod.Visible = true;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_TextBoxPriceQueryPercentageZ.Visible = true;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(119, 8);
                            m_TextBoxN2Value.Visible = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);
                            break;

                        case enum_PriceIndicators.enumOHLCRisingforNBarsbyYValueInRs:
                        case enum_PriceIndicators.enumOHLCFallingforNBarsbyYValueInRs:
                            m_RBPriceQueryRealTime.Visible = true; m_RBPriceQueryOpenInBar.Visible = true;
                            m_TextBoxPriceQueryPercentageZ.Text = 1.ToString();
                            m_TextBoxPriceQueryPeriod.Text = 5.ToString();
                            m_LabelPriceQueryPercentage.Text = "Y in Rs".ToString();
                            m_TextBoxPriceQueryPeriod.Enabled = true;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_LabelPriceQueryPercentage.Visible = true;
                            m_LabelPriceQueryPeriod.Visible = true;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_TextBoxPriceQueryPercentageZ.Visible = true;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(119, 8);
                            m_TextBoxN2Value.Visible = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);
                            break;

                        case enum_PriceIndicators.enumOHLCCrossOverPrevDayHigh:
                        case enum_PriceIndicators.enumOHLCCrossUnderPrevDayHigh:
                        case enum_PriceIndicators.enumOHLCCrossOverPrevDayClose:
                        case enum_PriceIndicators.enumOHLCCrossUnderPrevDayClose:
                        case enum_PriceIndicators.enumOHLCCrossOverPrevDayLow:
                        case enum_PriceIndicators.enumOHLCCrossUnderPrevDayLow:
                        case enum_PriceIndicators.enumOHLCAbovePrevDayHigh:
                        case enum_PriceIndicators.enumOHLCBelowPrevDayHigh:
                        case enum_PriceIndicators.enumOHLCAbovePrevDayClose:
                        case enum_PriceIndicators.enumOHLCBelowPrevDayClose:
                        case enum_PriceIndicators.enumOHLCAbovePrevDayLow:
                        case enum_PriceIndicators.enumOHLCBelowPrevDayLow:

                            m_LabelPriceQueryPercentage.Text = "Z%".ToString();
                            m_RBPriceQueryRealTime.Visible = false; m_RBPriceQueryOpenInBar.Visible = true;
                            m_RBPriceQueryOpenInBar.Checked = true;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_TextBoxPriceQueryPeriod.Text = 1.ToString();
                            m_TextBoxPriceQueryPeriod.Enabled = false;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_LabelPriceQueryPercentage.Visible = true;
                            m_LabelPriceQueryPeriod.Visible = true;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_TextBoxPriceQueryPercentageZ.Visible = true;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(119, 8);
                            m_TextBoxN2Value.Visible = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);
                            break;

                        case enum_PriceIndicators.enumOHLCCrossOverHighestHighinOnceInADay:
                            m_RBPriceQueryOpenInBar.Visible = false;
                            m_RBPriceQueryRealTime.Visible = true;
                            m_RBPriceQueryRealTime.Checked = true;
                            m_TextBoxPriceQueryPercentageZ.Visible = false;
                            m_LabelPriceQueryFieldType.Text = "Period".ToString();
                            m_ComboBoxPriceQueryFieldType.Visible = false;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_LabelPriceQueryPercentage.Visible = false;
                            m_LabelPriceQueryPeriod.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = true;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 63);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(10, 8);
                            m_TextBoxPriceQueryPeriod.Text = 21.ToString();
                            m_TextBoxN2Value.Visible = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);
                            break;

                        case enum_PriceIndicators.enumOHLCXAboveOHLCY:
                        case enum_PriceIndicators.enumOHLCXBelowOHLCY:
                            m_RBPriceQueryOpenInBar.Visible = true;
                            m_RBPriceQueryRealTime.Visible = false;
                            m_RBPriceQueryOpenInBar.Checked = true;
                            m_TextBoxPriceQueryPercentageZ.Visible = true;
                            m_LabelPriceQueryFieldType.Text = "Period".ToString();
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 3;
                            m_ComboboxPriceInput2.SelectedIndex = 3;
                            m_ComboboxPriceInput2.Visible = true;
                            m_LabelPriceInput1.Visible = true;
                            m_LabelPriceInput2.Visible = true;
                            m_LabelPriceInput1.Text = "Price Input1".ToString();
                            m_LabelPriceInput2.Text = "Price Input2".ToString();
                            m_LabelPeriod1.Visible = true;
                            m_LabelPeriod2.Visible = true;
                            m_Period2Textbox.Visible = true;
                            m_LabelPriceQueryPercentage.Visible = true;
                            m_LabelPriceQueryPeriod.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = true;
                            m_TextBoxPriceQueryPeriod.Text = 8.ToString();
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_Period2Textbox.Text = 21.ToString();
                            m_LabelPriceQueryPercentage.Text = "Z%".ToString();
                            m_LabelPeriod2.Text = "Period2".ToString();
                            m_LabelPeriod1.Text = "Period1".ToString();
                            m_TextBoxN2Value.Visible = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(196, 116);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(248, 109);
                            break;

                        case enum_PriceIndicators.enumOHLCRisingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2:
                        case enum_PriceIndicators.enumOHLCFallingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2:
                            m_LabelPriceQueryPercentage.Text = "Z1%".ToString();
                            m_RBPriceQueryOpenInBar.Visible = true;
                            m_RBPriceQueryRealTime.Visible = true;
                            m_RBPriceQueryOpenInBar.Checked = true;
                            m_TextBoxPriceQueryPercentageZ.Visible = true;
                            m_LabelPriceQueryFieldType.Visible = true;
                            m_ComboBoxPriceQueryFieldType.Visible = false;
                            m_LabelPeriod1.Visible = true;
                            m_TextBoxN2Value.Visible = true;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_TextBoxN2Value.Text = 1.ToString();
                            m_TextBoxN2Value.Location = new System.Drawing.Point(332, 64);
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 3;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = true;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_LabelPriceInput2.Text = "N2 Bar".ToString();
                            m_LabelPeriod1.Text = "N1 Bar".ToString();
                            m_LabelPeriod2.Text = "Z2%".ToString();
                            m_LabelPeriod2.Visible = true;
                            m_Period2Textbox.Visible = true;
                            m_LabelPriceQueryPercentage.Visible = true;
                            m_LabelPriceQueryPeriod.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = true;
                            m_TextBoxPriceQueryPeriod.Text = 5.ToString();
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_Period2Textbox.Text = 0.ToString();
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(196, 116);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(248, 109);
                            break;

                        case enum_PriceIndicators.enumOHLCOpenisEqualToHigh:
                        case enum_PriceIndicators.enumOHLCOpenisEqualToLow:
                            m_RBPriceQueryRealTime.Visible = false;
                            m_RBPriceQueryOpenInBar.Visible = true;
                            m_LabelPriceQueryPercentage.Text = "Z%".ToString();
                            m_TextBoxPriceQueryPeriod.Visible = false;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = false;
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 0;
                            m_ComboBoxPriceTrackerApplyOn.SelectedIndex = 0;
                            m_ComboBoxPriceQueryFieldType.Enabled = false;
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 0;
                            m_LabelPriceQueryPercentage.Visible = false;
                            m_LabelPriceQueryPeriod.Visible = false;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_TextBoxPriceQueryPercentageZ.Visible = false;
                            m_ComboBoxPriceQueryFieldType.Visible = true;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(119, 8);
                            m_TextBoxN2Value.Visible = false;
                            m_ComboBoxPriceTrackerApplyOn.Enabled = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);
                            break;

                        case enum_PriceIndicators.enumOHLCPrevDayHigh:
                        case enum_PriceIndicators.enumOHLCPrevDayLow:

                            m_RBPriceQueryRealTime.Visible = false;
                            m_RBPriceQueryOpenInBar.Visible = false;

                            m_LabelPriceQueryPercentage.Text = "Z%".ToString();
                            m_TextBoxPriceQueryPeriod.Visible = false;
                            m_ComboboxPriceInput2.Visible = false;
                            m_LabelPriceInput1.Visible = false;
                            m_LabelPriceInput2.Visible = false;
                            m_LabelPeriod1.Visible = false;
                            m_LabelPeriod2.Visible = false;
                            m_Period2Textbox.Visible = false;
                            m_TextBoxPriceQueryPeriod.Enabled = false;
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 0;
                            m_ComboBoxPriceTrackerApplyOn.SelectedIndex = 0;
                            m_ComboBoxPriceQueryFieldType.Enabled = false;
                            m_ComboBoxPriceQueryFieldType.SelectedIndex = 0;
                            m_LabelPriceQueryPercentage.Visible = false;
                            m_LabelPriceQueryPeriod.Visible = false;
                            m_LabelPriceQueryFieldType.Text = "Price Input".ToString();
                            m_TextBoxPriceQueryPercentageZ.Visible = false;
                            m_ComboBoxPriceQueryFieldType.Visible = false;
                            m_TextBoxPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
                            m_RBPriceQueryRealTime.Location = new System.Drawing.Point(119, 8);
                            m_TextBoxN2Value.Visible = false;
                            m_ComboBoxPriceTrackerApplyOn.Enabled = false;
                            m_LabelApplyOnPriceTracker.Location = new System.Drawing.Point(247, 67);
                            m_ComboBoxPriceTrackerApplyOn.Location = new System.Drawing.Point(301, 64);

                            m_LabelPriceQueryDataFreq.Visible = false;
                            m_ComboBoxPriceTrackerApplyOn.Visible = false;
                            m_ComboBoxPriceQueryFieldType.Visible = false;
                            m_LabelPriceQueryFieldType.Visible = false;
                            m_GBPriceQueryIndicator.Visible = false;
                            m_ComboBoxPriceQueryDataFreq.Visible = false;
                            m_LabelApplyOnPriceTracker.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxPriceQueryConditions_SelectedValueChanged ", ex.Message,
                            (short)EnumStrategyCommandType.ErrorLogGeneral);

            }
        }

        private void m_ComboBoxReportPriceQueryConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == m_ComboBoxReportPriceQueryConditions.SelectedItem) return;

                m_TextBoxReportPriceQueryPeriod.Text = 5.ToString();
                m_TextBoxReportPriceQueryPercentZ.Text = 0.ToString();

                m_TextBoxReportPriceQueryPercentZ.Visible = false;
                m_LabelReportPriceQueryPercent.Visible = false;                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportPriceQueryConditions_SelectedValueChanged ", ex.Message,
                            (short)EnumStrategyCommandType.ErrorLogGeneral);

            }
        }

        private void m_ComboBoxADXConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == m_ComboBoxADXConditions.SelectedItem) return;
                m_TextBoxADXPercentageZ.Text = 0.ToString();
                m_TextBoxADXPeriod.Text = 14.ToString();
                m_TextBoxADXValue.Text = 25.ToString();
                m_TextBoxADXMovAvgPeriod.Text = 20.ToString();
                m_TextBoxADXNoOfBars.Text = 1.ToString();


                String strADXConditions = m_ComboBoxADXConditions.SelectedItem.ToString();
                
                enum_ADXIndicators eTempCond;
                if (m_dictADXIndicator.TryGetValue(strADXConditions, out eTempCond))
                {
                    switch (eTempCond)
                    {
                        case enum_ADXIndicators.enumDIPlusCrossOverDIMinusByZ:
                        case enum_ADXIndicators.enumDIPlusCrossUnderDIMinusByZ:
                        case enum_ADXIndicators.enumDIMinusCrossOverADXByZ:
                        case enum_ADXIndicators.enumDIMinusCrossUnderADXByZ:
                        case enum_ADXIndicators.enumDIPlusCrossOverADXByZ:
                        case enum_ADXIndicators.enumDIPlusCrossUnderADXByZ:
                            ADXVisibilityChanges(false, true, true);
                            m_LabelADXPeriod.Text = "DMI Period".ToString();
                            break;

                        case enum_ADXIndicators.enumDIPlusAboveDIMinusByZ:
                        case enum_ADXIndicators.enumDIPlusBelowDIMinusByZ:
                        case enum_ADXIndicators.enumDIMinusAboveADXByZ:
                        case enum_ADXIndicators.enumDIMinusBelowADXByZ:
                        case enum_ADXIndicators.enumDIPlusAboveADXByZ:
                        case enum_ADXIndicators.enumDIPlusBelowADXByZ:
                            ADXVisibilityChanges(false, false, true);
                            m_RBADXOpenInBar.Checked = true;
                            m_LabelADXPeriod.Text = "DMI Period".ToString();
                            break;

                        case enum_ADXIndicators.enumADXCrossOverValueByZ:
                        case enum_ADXIndicators.enumADXCrossUnderValueByZ:
                            ADXVisibilityChanges(true, true, true);
                            m_LabelADXPeriod.Text = "ADX Period".ToString();
                            break;

                        case enum_ADXIndicators.enumADXAboveValue:
                        case enum_ADXIndicators.enumADXBelowValue:
                            ADXVisibilityChanges(true, false, false);
                            m_RBADXOpenInBar.Checked = true;
                            m_LabelADXPeriod.Text = "ADX Period".ToString();
                            break;

                        case enum_ADXIndicators.enumDIPlusAboveValue:
                        case enum_ADXIndicators.enumDIPlusBelowValue:
                        case enum_ADXIndicators.enumDIMinusAboveValue:
                        case enum_ADXIndicators.enumDIMinusBelowValue:
                            ADXVisibilityChanges(true, false, false);
                            m_RBADXOpenInBar.Checked = true;
                            m_LabelADXPeriod.Text = "DMI Period".ToString();
                            break;
                    }
                }         
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxADXConditions_SelectedValueChanged ", ex.Message,
                            (short)EnumStrategyCommandType.ErrorLogGeneral);

            }
        }

        private void m_ComboBoxReportADXConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == m_ComboBoxReportADXConditions.SelectedItem) return;

                m_TextBoxReportADXPercentageZ.Text = 0.ToString();
                m_TextBoxReportADXPeriod.Text = 14.ToString();
                m_TextBoxReportADXValue.Text = 25.ToString();

                String strReportADXConditions = m_ComboBoxReportADXConditions.SelectedItem.ToString();

                enum_ADXIndicators eTempCond;
                if (m_dictReportADXIndicator.TryGetValue(strReportADXConditions, out eTempCond))
                {
                    switch (eTempCond)
                    {
                        case enum_ADXIndicators.enumDIPlusCrossOverDIMinusByZ:
                        case enum_ADXIndicators.enumDIPlusCrossUnderDIMinusByZ:
                        case enum_ADXIndicators.enumDIMinusCrossOverADXByZ:
                        case enum_ADXIndicators.enumDIMinusCrossUnderADXByZ:
                        case enum_ADXIndicators.enumDIPlusCrossOverADXByZ:
                        case enum_ADXIndicators.enumDIPlusCrossUnderADXByZ:
                        case enum_ADXIndicators.enumDIPlusAboveDIMinusByZ:
                        case enum_ADXIndicators.enumDIPlusBelowDIMinusByZ:
                        case enum_ADXIndicators.enumDIMinusAboveADXByZ:
                        case enum_ADXIndicators.enumDIMinusBelowADXByZ:
                        case enum_ADXIndicators.enumDIPlusAboveADXByZ:
                        case enum_ADXIndicators.enumDIPlusBelowADXByZ:
                            ReportADXVisibilityChanges(false, true);
                            m_LabelReportADXPeriod.Text = "DMI Period".ToString();
                            break;

                        case enum_ADXIndicators.enumADXCrossOverValueByZ:
                        case enum_ADXIndicators.enumADXCrossUnderValueByZ:
                            ReportADXVisibilityChanges(true, true);
                            m_LabelReportADXPeriod.Text = "ADX Period".ToString();
                            break;

                        case enum_ADXIndicators.enumADXAboveValue:
                        case enum_ADXIndicators.enumADXBelowValue:
                            ReportADXVisibilityChanges(true, false);
                            m_LabelReportADXPeriod.Text = "ADX Period".ToString();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportADXConditions_SelectedValueChanged ", ex.Message,
                            (short)EnumStrategyCommandType.ErrorLogGeneral);

            }
        }
    }
}
