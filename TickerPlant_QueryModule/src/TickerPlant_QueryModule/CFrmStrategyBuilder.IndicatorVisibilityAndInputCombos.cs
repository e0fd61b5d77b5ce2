/*
 * Shows, hides, fills and repositions the indicator input controls of the strategy builder form as
 * the user picks conditions. The public visibility helpers take one flag per group of related
 * controls and set each label together with its input, so a caller decides a whole layout in one
 * call. The private SelectedValueChanged handlers reset inputs to default text and toggle or move
 * controls by matching the exact text of the selected condition. Other handlers copy a
 * moving-average or input choice from an X combo to its Y partner. Most handlers catch any
 * exception and write it to CErrorLog instead of letting it reach the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder:frmUIBase
    {
        /// <summary>
        /// For visibility changes based on start/end condition
        /// </summary>
        public void VolumeVisibilityChanges(bool f_bMovAvgX , bool f_bMovAvgY , bool f_bPeriodX , bool f_bRealTime , string f_strPeriodX ,string f_strPercentage,bool f_bDisplayLabel)
        {
            // Each flag drives a label and its input together, so no label is left beside a hidden
            // box; for example, (true, false, ...) shows the X average combo but hides the Y
            // average combo and the Y period box.
            m_ComboBoxVolumeMovAvgX.Visible = f_bMovAvgX;
            m_LabelVolumeMovAvgX.Visible = f_bMovAvgX;

            // The Y flag governs both the Y average type and the Y period, so the second average
            // appears or disappears as one unit.
            m_ComboBoxVolumeMovAvgY.Visible = f_bMovAvgY;
            m_LabelVolumeMovAvgY.Visible = f_bMovAvgY;
            m_TextBoxVolumePeriodY.Visible = f_bMovAvgY;
            m_LabelVolumePeriodY.Visible = f_bMovAvgY;

            m_TextBoxVolumePeriodX.Visible = f_bPeriodX;
            m_LabelVolumePeriodX.Visible = f_bPeriodX;

            // Whether the real-time radio button is shown has its own flag, separate from the
            // period flags.
            m_RBVolumeRealTime.Visible = f_bRealTime;
            // Both label texts are assigned whatever the flags are, so a hidden period label still
            // receives the new caption and shows it once made visible.
            m_LabelVolumePeriodX.Text = f_strPeriodX;
            m_LabelVolumePercent.Text = f_strPercentage;
            m_LabelVolumeDisplay.Visible = f_bDisplayLabel;
        }// End of VolumeVisibilityChanges


        /// <summary>
        /// For visibility changes based on start/end condition
        /// </summary>
        public void OIVisibilityChanges(bool f_bMovAvgX, bool f_bMovAvgY, bool f_bPeriodX, bool f_bRealTime, string f_strPeriodX)
        {
            // Same grouping as the volume helper, but with no percentage caption or display label;
            // the period-X caption text is set even when that label is hidden.
            m_ComboBoxOIMovAvgX.Visible = f_bMovAvgX;
            m_LabelOIMovAvgX.Visible = f_bMovAvgX;

            m_ComboBoxOIMovAvgY.Visible = f_bMovAvgY;
            m_LabelOIMovAvgY.Visible = f_bMovAvgY;
            m_TextBoxOIPeriodY.Visible = f_bMovAvgY;
            m_LabelOIPeriodY.Visible = f_bMovAvgY;

            m_TextBoxOIPeriodX.Visible = f_bPeriodX;
            m_LabelOIPeriodX.Visible = f_bPeriodX;
            m_LabelOIPeriodX.Text = f_strPeriodX;

            m_RBOIRealTime.Visible = f_bRealTime;

        }// End of OIVisibilityChanges

        /// <summary>
        /// For visibility changes based on start/end condition
        /// </summary>
        public void RSIVisibilityChanges(bool f_bMovAvg , bool f_bOverBought , bool f_bOverSold , bool f_bRSIValue , bool f_bNoOfBars,bool f_bRSILabel,bool f_bZ)
        {
            // One flag, f_bMovAvg, drives three pairs here: average period, field type and average
            // type, so the average inputs always appear together.
            m_TextBoxRSIMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelRSIMovAvgPeriod.Visible = f_bMovAvg;
            
            m_ComboBoxRSIFieldType.Visible = f_bMovAvg;
            m_LabelRSIFieldType.Visible = f_bMovAvg;

            m_ComboBoxRSIMovAvg.Visible = f_bMovAvg;
            m_LabelRSIMovAvg.Visible = f_bMovAvg;

            // Overbought and oversold boxes take separate flags but share the single zone label
            // shown by f_bRSILabel; this method does not set that label's text, so it keeps
            // whatever caption it already has.
            m_TextBoxRSIOverBoughtZone.Visible = f_bOverBought;
            m_TextBoxRSIOverSoldZone.Visible = f_bOverSold;

            // The value box has its own flag, so a caller can show value and zone boxes in any mix
            // while the one shared label stays under f_bRSILabel.
            m_TextBoxRSIValue.Visible = f_bRSIValue;
            m_LabelRSIOBOSZone.Visible = f_bRSILabel;

            m_TextBoxRSIPercentageZ.Visible = f_bZ;
            m_LabelRSIPercentage.Visible = f_bZ;

            // The bar-count flag also shows the real-time radio button, so the real-time option is
            // only offered when the number-of-bars input is on screen.
            m_TextBoxRSINoOfBars.Visible = f_bNoOfBars;
            m_LabelRSINoOfBars.Visible = f_bNoOfBars;
            m_RBRSIRealTime.Visible = f_bNoOfBars;


        }// End of RSIVisibilityChanges


        /// <summary>
        /// For visibility changes based on start/end condition
        /// </summary>
        public void CMOVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bRSIValue, bool f_bNoOfBars, bool f_bRSILabel, bool f_bZ)
        {
            // Same pattern as the RSI helper except there is no field type combo; the average
            // period and average type pairs follow f_bMovAvg.
            m_TextBoxCMOMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelCMOMovAvgPeriod.Visible = f_bMovAvg;

            m_ComboBoxCMOMovAvg.Visible = f_bMovAvg;
            m_LabelCMOMovingAvg.Visible = f_bMovAvg;

            // The OB and OS boxes follow separate flags while their common label follows
            // f_bRSILabel, mirroring the RSI layout.
            m_TextBoxCMOOBZone.Visible = f_bOverBought;
            m_TextBoxCMOOSZone.Visible = f_bOverSold;

            m_TextBoxCMOValue.Visible = f_bRSIValue;
            m_LabelCMOOBZone.Visible = f_bRSILabel;

            m_TextBoxCMOPercentageZ.Visible = f_bZ;
            m_LabelCMOZIndex.Visible = f_bZ;

            // As in the RSI panel, the bar count, its label and the real-time radio button share
            // one flag.
            m_TextBoxCMONoOfBars.Visible = f_bNoOfBars;
            m_LabelCMONBars.Visible = f_bNoOfBars;
            m_RBCMORealTime.Visible = f_bNoOfBars;

        }// End of CMOVisibilityChanges

        /// <summary>
        /// For visibility changes based on start/end condition
        /// </summary>
        public void AROONVisibilityChanges(bool f_bMovAvg, bool f_bStrong, bool f_bWeak, bool f_bAROONValue, bool f_bNoOfBars, bool f_bAROONLabel, bool f_bZ)
        {
            // The AROON average period and type pairs follow f_bMovAvg; only the strong-zone box,
            // the shared label, the Z% pair and the bar-count group are driven by the other flags.
            m_TextBoxAROONMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelAROONMovAvgPeriod.Visible = f_bMovAvg;

            // These are the RSI panel's field type controls, also set by RSIVisibilityChanges and
            // the report AROON helper, so whichever of those methods runs last decides their
            // visibility.
            m_ComboBoxRSIFieldType.Visible = f_bMovAvg;
            m_LabelRSIFieldType.Visible = f_bMovAvg;

            m_ComboBoxAROONMovAvg.Visible = f_bMovAvg;
            m_LabelAROONMovAvg.Visible = f_bMovAvg;

            m_TextBoxAROONStrongZone.Visible = f_bStrong;
            m_LabelAROONOBOSZone.Visible = f_bAROONLabel;

            m_TextBoxAROONZPer.Visible = f_bZ;
            m_LabelAROONPercentage.Visible = f_bZ;

            // Bar count, its label and the real-time radio button are switched together by
            // f_bNoOfBars.
            m_TextBoxAROONNBars.Visible = f_bNoOfBars;
            m_LabelAROONNoOfBars.Visible = f_bNoOfBars;
            m_RBAROONRealTime.Visible = f_bNoOfBars;


        }// End of AROONVisibilityChanges

        /// <summary>
        /// To handle AROON visibility changes for Report Query
        /// </summary>
        public void ReportAROONVisibilityChanges(bool f_bMovAvg, bool f_bStrong, bool f_bWeak, bool f_bAROONValue, bool f_bNoOfBars, bool f_bAROONLabel, bool f_bZ)
        {
            // Report variant: the period and average type pairs use the report AROON controls, and
            // the strong flag shows the report value box while the label flag shows its caption.
            m_TextBoxReportAROONMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelReportAROONMovAvgPeriod.Visible = f_bMovAvg;
            // The RSI field type pair is shared with RSIVisibilityChanges and
            // AROONVisibilityChanges, so call order decides its final state.
            m_ComboBoxRSIFieldType.Visible = f_bMovAvg;
            m_LabelRSIFieldType.Visible = f_bMovAvg;
            m_ComboBoxReportAROONMovAvg.Visible = f_bMovAvg;
            m_LabelReportAROONMovAvg.Visible = f_bMovAvg;
            m_TextBoxReportAROONValue.Visible = f_bStrong;
            m_LabelReportAROONValue.Visible = f_bAROONLabel;
            m_TextBoxReportAROONPercentageZ.Visible = f_bZ;
            m_LabelReportAROONPercentage.Visible = f_bZ;
            // The bar-count group here is the same set of controls AROONVisibilityChanges sets, so
            // both methods write to them and the later call wins.
            m_TextBoxAROONNBars.Visible = f_bNoOfBars;
            m_LabelAROONNoOfBars.Visible = f_bNoOfBars;
            m_RBAROONRealTime.Visible = f_bNoOfBars;
        }//End of ReportAROONVisibilityChanges

        /// <summary>
        /// For visibility changes based on start/end condition to handle RSI Report query
        /// </summary>
        public void ReportRSIVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bRSIValue, bool f_bRSILabel, bool f_bZ)
        {
            // Report RSI has no bar-count or real-time inputs; the average period, field type
            // combo and average type pair all follow f_bMovAvg.
            m_TextBoxReportRSIMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelReportRSIMovAvgPeriod.Visible = f_bMovAvg;

            m_ComboBoxReportRSIFieldType.Visible = f_bMovAvg;

            m_ComboBoxReportRSIMovAvg.Visible = f_bMovAvg;
            m_LabelReportRSIMovAvg.Visible = f_bMovAvg;

            m_TextBoxReportRSIOverBoughtZone.Visible = f_bOverBought;
            m_TextBoxReportRSIOverSoldZone.Visible = f_bOverSold;

            // As in the non-report panel, one zone label serves the OB, OS and value boxes and is
            // shown by its own flag.
            m_TextBoxReportRSIValue.Visible = f_bRSIValue;
            m_LabelReportRSIOBOSZone.Visible = f_bRSILabel;

            m_TextBoxReportRSIPercentageZ.Visible = f_bZ;
            m_LabelReportRSIPercentage.Visible = f_bZ;
        }// End of ReportRSIVisibilityChanges


        /// <summary>
        /// For visibility changes based on start/end condition to handle CCI Report query
        /// </summary>
        public void ReportCCIVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bCCIValue, bool f_bNoOfBars, bool f_bCCILabel)
        {
            // The CCI average period box and average type combo, each with its label, follow
            // f_bMovAvg as one group.
            m_TextBoxReportCCIMovingAvg.Visible = f_bMovAvg;
            m_LabelReportCCIMovAvgPeriod.Visible = f_bMovAvg;

            m_ComboBoxReportCCIMovingAvg.Visible = f_bMovAvg;
            m_LabelReportCCIMovAvg.Visible = f_bMovAvg;

            // OB and OS boxes are independent, and the shared zone label is controlled separately
            // by f_bCCILabel.
            m_TextBoxReportCCIOBZone.Visible = f_bOverBought;
            m_TextBoxReportCCIOverSoldZone.Visible = f_bOverSold;

            m_TextBoxReportCCIValue.Visible = f_bCCIValue;
            m_LabelReportCCIOBOSZone.Visible = f_bCCILabel;

        }// End of ReportCCIVisibilityChanges

        /// <summary>
        /// For visibility changes based on start/end condition for ROC
        /// </summary>
        public void ROCVisibilityChanges(bool f_bMovAvg, bool f_bValue, bool f_bZ, bool f_bNoOfBars)
        {
            // Average period and average type, each with its label, follow one flag, so the two
            // average inputs are never shown apart.
            m_TextBoxROCMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelROCMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxROCMovAvg.Visible = f_bMovAvg;
            m_LabelROCMovAvg.Visible = f_bMovAvg;

            m_TextBoxROCValue.Visible = f_bValue;
            m_LabelROCValue.Visible = f_bValue;

            m_TextBoxROCPercentageZ.Visible = f_bZ;
            m_LabelROCPercentage.Visible = f_bZ;

            // The bar-count pair and the real-time radio button follow f_bNoOfBars together.
            m_TextBoxROCNoOfBars.Visible = f_bNoOfBars;
            m_LabelROCNoOfBars.Visible = f_bNoOfBars;
            m_RBROCRealTime.Visible = f_bNoOfBars;
        }// End of ROCVisibilityChanges

        /// <summary>
        /// For visibility changes based on start/end condition for ROC
        /// </summary>
        public void ROCReportVisibilityChanges(bool f_bMovAvg, bool f_bValue, bool f_bZ)
        {
            // Report ROC offers only average, value and Z% groups; there are no bar-count or
            // real-time controls to switch.
            m_TextBoxReportROCMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelReportROCMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxReportROCMovAvg.Visible = f_bMovAvg;
            m_LabelReportROCMovAvg.Visible = f_bMovAvg;

            m_TextBoxReportROCValue.Visible = f_bValue;
            m_LabelReportROCValue.Visible = f_bValue;

            m_TextBoxReportROCZIndex.Visible = f_bZ;
            m_LabelReportROCPercentage.Visible = f_bZ;
        }// End of ROCReportVisibilityChanges

        /// <summary>
        /// Picks the Williams input layout from the selected condition text, resets the inputs to
        /// defaults and moves the Z% and bar-count rows to fit the controls left visible.
        /// </summary>
        private void m_ComboBoxWilliamsConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Each pair is a label at x 24 and its text box at x 84, with the box 4 or 5
                // pixels above the label; pL6 and pL7 hold the same points as pL0 and pL1.
                Point pL0 = new Point(24, 113);
                Point pL1 = new Point(84, 108);

                Point pL2 = new Point(24, 90);
                Point pL3 = new Point(84, 86);

                Point pL4 = new Point(24, 134);
                Point pL5 = new Point(84, 130);

                Point pL6 = new Point(24, 113);
                Point pL7 = new Point(84, 108);

                // A null selection skips all resets, so clearing the combo leaves the inputs as
                // they are.
                if (null != m_ComboBoxWilliamsConditions.SelectedItem)
                {
                    // Every new selection overwrites user entries with the defaults Z 0, period
                    // 14, average period 20 and one bar, so values never carry over between
                    // conditions.
                    m_TextBoxWilliamsPercentageZ.Text = 0.ToString();
                    m_TextBoxWilliamsPeriod.Text = 14.ToString();
                    m_TextBoxWilliamsMovAvgPeriod.Text = 20.ToString();
                    m_TextBoxWilliamsNoOfBars.Text = 1.ToString();
                    // Matching is on the exact item text; an item not listed below gets only the
                    // default resets, with no visibility or position change.
                    switch (m_ComboBoxWilliamsConditions.SelectedItem.ToString())
                    {
                        case "Williams CrossOver Moving Average by Z%":
                        case "Williams CrossUnder Moving Average by Z%":
                            WilliamsVisibilityChanges(true, false, false, false, true, false, true);
                            // Crossing conditions put the Z% row at y 90 and the bar-count row at
                            // y 113, directly under it.
                            m_LabelWilliamsPercentage.Location = pL2;
                            m_TextBoxWilliamsPercentageZ.Location = pL3;
                            m_LabelWilliamsNoOfBars.Location = pL6;
                            m_TextBoxWilliamsNoOfBars.Location = pL7;
                            break;
                        case "Williams Entering OverBought Zone by Z%":
                        case "Williams Exiting OverBought Zone by Z%":
                            // For the zone conditions the Z% row moves down to y 113 and bar count
                            // to y 134, one row lower than in the crossing layout.
                            WilliamsVisibilityChanges(false, true, false, false, true, true, true);
                            // One label serves the OB, OS and value boxes, so its caption is
                            // rewritten to match the condition chosen, and the overbought box is
                            // reset to -20.
                            m_LabelWilliamsOBOSZone.Text = "OB Zone";
                            m_TextBoxWilliamsOverBoughtZone.Text = (-20).ToString();
                            m_LabelWilliamsPercentage.Location = pL0;
                            m_TextBoxWilliamsPercentageZ.Location = pL1;
                            m_LabelWilliamsNoOfBars.Location = pL4;
                            m_TextBoxWilliamsNoOfBars.Location = pL5;
                            break;
                        case "Williams Entering OverSold Zone by Z%":
                        case "Williams Exiting OverSold Zone by Z%":
                            WilliamsVisibilityChanges(false, false, true, false, true, true, true);
                            // Same layout as overbought; the shared label reads OS Zone and the
                            // oversold box resets to -80.
                            m_LabelWilliamsOBOSZone.Text = "OS Zone";
                            m_TextBoxWilliamsOverSoldZone.Text = (-80).ToString();
                            m_LabelWilliamsPercentage.Location = pL0;
                            m_TextBoxWilliamsPercentageZ.Location = pL1;
                            m_LabelWilliamsNoOfBars.Location = pL4;
                            m_TextBoxWilliamsNoOfBars.Location = pL5;
                            break;
                        case "Williams Above Moving Average by Z%":
                        case "Williams Below Moving Average by Z%":
                            WilliamsVisibilityChanges(true, false, false, false, false, false, true);
                            // Z% goes back to the y 90 row; the bar-count controls are not moved
                            // in this case and keep their last position.
                            m_LabelWilliamsPercentage.Location = pL2;
                            m_TextBoxWilliamsPercentageZ.Location = pL3;
                            break;
                        case "Williams Above Value":
                        case "Williams Below Value":
                            // The value conditions leave both rows where they are; only the shared
                            // caption becomes Value and the value box resets to -30.
                            WilliamsVisibilityChanges(false, false, false, true, false, true, false);
                            m_LabelWilliamsOBOSZone.Text = "Value";
                            m_TextBoxWilliamsValue.Text = (-30).ToString();
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception message is logged with the class and method names and then
                // dropped, so the form stays open with whatever state was reached before the
                // failure.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxWilliamsConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }

        /// <summary>
        /// The Pivot Point conditions change only the real-time radio button: every CrossOver or
        /// CrossUnder item shows it and every Above or Below item hides it.
        /// </summary>
        private void m_ComboBoxPivotPointConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxPivotPointConditions.SelectedItem)
                {
                    // Z% resets to 0 on any non-null selection, even if the text matches no case.
                    m_TextBoxPivotPointPercentageZ.Text = 0.ToString();
                    switch (m_ComboBoxPivotPointConditions.SelectedItem.ToString())
                    {
                        case "OHLC CrossOver Pivot Point by Z%":
                        case "OHLC CrossUnder Pivot Point by Z%":
                        case "OHLC CrossOver R1 by Z%":
                        case "OHLC CrossUnder R1 by Z%":
                        case "OHLC CrossOver R2 by Z%":
                        case "OHLC CrossUnder R2 by Z%":
                        case "OHLC CrossOver R3 by Z%":
                        case "OHLC CrossUnder R3 by Z%":
                        case "OHLC CrossOver R4 by Z%":
                        case "OHLC CrossUnder R4 by Z%":
                        case "OHLC CrossOver S1 by Z%":
                        case "OHLC CrossUnder S1 by Z%":
                        case "OHLC CrossOver S2 by Z%":
                        case "OHLC CrossUnder S2 by Z%":
                        case "OHLC CrossOver S3 by Z%":
                        case "OHLC CrossUnder S3 by Z%":
                        case "OHLC CrossOver S4 by Z%":
                        case "OHLC CrossUnder S4 by Z%":
                            // Crossing a level, whether pivot, R1 to R4 or S1 to S4, is the only
                            // group that offers real time.
                            m_RBPivotPointRealTime.Visible = true;
                            break;

                        case "OHLC Above Pivot Point by Z%":
                        case "OHLC Below Pivot Point by Z%":
                        case "OHLC Above R1 by Z%":
                        case "OHLC Below R1 by Z%":
                        case "OHLC Above R2 by Z%":
                        case "OHLC Below R2 by Z%":
                        case "OHLC Above R3 by Z%":
                        case "OHLC Below R3 by Z%":
                        case "OHLC Above R4 by Z%":
                        case "OHLC Below R4 by Z%":
                        case "OHLC Above S1 by Z%":
                        case "OHLC Below S1 by Z%":
                        case "OHLC Above S2 by Z%":
                        case "OHLC Below S2 by Z%":
                        case "OHLC Above S3 by Z%":
                        case "OHLC Below S3 by Z%":
                        case "OHLC Above S4 by Z%":
                        case "OHLC Below S4 by Z%":
                            // Above and Below items hide it; an unlisted item leaves its
                            // visibility unchanged.
                            m_RBPivotPointRealTime.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxPivotPointConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }

        /// <summary>
        /// The report variant only resets inputs, setting Z% to 0 and the period to 10, and does
        /// not change visibility.
        /// </summary>
        private void m_ComboBoxReportPivotPointConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxReportPivotPointConditions.SelectedItem)
                {
                    m_TextBoxReportPivotPointPercentageZ.Text = 0.ToString();
                    m_TextBoxReportPivotPointPeriod.Text = 10.ToString();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportPivotPointConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }

        /// <summary>
        /// Chooses between the two Swing layouts by showing or hiding the field type row and moving
        /// the Z% row into the freed space.
        /// </summary>
        private void m_ComboBoxSwingConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Point pL0 = new Point(24, 90);
                Point pL1 = new Point(84, 86);

                Point pL2 = new Point(24, 67);
                Point pL3 = new Point(84, 63);

                if (null != m_ComboBoxSwingConditions.SelectedItem)
                {
                    // Double.ToString drops trailing zeros and uses the current culture, so 0.30
                    // shows as "0.3", or "0,3" where the decimal separator is a comma.
                    m_TextBoxSwingPercent.Text = 0.30.ToString();
                    m_TextBoxSwingPercentageZ.Text = 0.ToString();
                    switch (m_ComboBoxSwingConditions.SelectedItem.ToString())
                    {
                        case "OHLC CrossOver Swing by Z%":
                        case "OHLC CrossUnder Swing by Z%":
                            m_LabelSwingFieldType.Visible = true;
                            m_ComboBoxSwingFieldType.Visible = true;
                            // OHLC crossing shows the field type row and puts Z% at y 90, below
                            // it.
                            m_LabelSwingPercentage.Location = pL0;
                            m_TextBoxSwingPercentageZ.Location = pL1;
                            break;

                        case "Swing Moving Upward by Z%":
                        case "Swing Moving Downward by Z%":
                            // Moving Upward or Downward hides the field type row and moves Z% up
                            // to y 67, where the field type row was.
                            m_LabelSwingFieldType.Visible = false;
                            m_ComboBoxSwingFieldType.Visible = false;
                            m_LabelSwingPercentage.Location = pL2;
                            m_TextBoxSwingPercentageZ.Location = pL3;
                            // The hidden field type combo is set to "Close", so a value read from
                            // it for these conditions is "Close", not a stale choice.
                            m_ComboBoxSwingFieldType.Text = "Close";
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxSwingConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }
        
        /// <summary>
        /// The PVT input layout stays the same for every condition; a new selection only resets Z%
        /// to 0 and the bar count to 1.
        /// </summary>
        private void m_ComboBoxPVTConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxPVTConditions.SelectedItem)
                {
                    m_TextBoxPVTPercentageZ.Text = 0.ToString();
                    m_TextBoxPVTNoOfBars.Text = 1.ToString();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxPVTConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }

        /// <summary>
        /// Copies the X average type to the Y combo, so both averages start with the same type and
        /// Y can still be changed afterwards.
        /// </summary>
        private void m_ComboBoxMovAvgX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMovAvgY.SelectedItem = m_ComboBoxMovAvgX.SelectedItem;
        }

        /// <summary>
        /// The Y input combo takes the selection of the X moving-average input combo.
        /// </summary>
        private void m_ComboBoxInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMovAvgInputY.SelectedItem = m_ComboBoxMovAvgInputX.SelectedItem;
        }

        private void m_ComboBoxReportMovAvgX_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copies X to Y first; if the Y handler below is attached to the Y combo, this
            // assignment runs it as well.
            m_ComboBoxReportMovAvgY.SelectedItem = m_ComboBoxReportMovAvgX.SelectedItem;
            if (m_ComboBoxReportMovAvgX.SelectedItem.ToString() == "Simple" && m_ComboBoxReportMovAvgX.SelectedItem.ToString() == "Simple")
            {
                // Apply-on is enabled only when the selection is Simple; any other type disables
                // it and puts it back on its first entry.
                m_ComboBoxApplyOn.Enabled = true;
            }
            else
            {
                m_ComboBoxApplyOn.Enabled = false;
                m_ComboBoxApplyOn.SelectedIndex = 0;
            }
        }

        private void m_ComboBoxReportMovAvgY_SelectedValueChanged(object sender, EventArgs e)
        {
            // Here both X and Y must be Simple; for example, X Simple with Y Exponential disables
            // apply-on and resets it to its first entry.
            if (m_ComboBoxReportMovAvgY.SelectedItem.ToString() == "Simple" && m_ComboBoxReportMovAvgX.SelectedItem.ToString() == "Simple")
            {
                m_ComboBoxApplyOn.Enabled = true;
            }
            else
            {
                m_ComboBoxApplyOn.Enabled = false;
                m_ComboBoxApplyOn.SelectedIndex = 0;
            }
        }

        private void m_ComboBoxReportMovAvgInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps the report Y input in step with the report X input when X changes.
            m_ComboBoxReportMovAvgInputY.SelectedItem = m_ComboBoxReportMovAvgInputX.SelectedItem;
        }

        private void m_ComboBoxReportDEMAInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same X-to-Y copy for the report DEMA inputs.
            m_comboBoxReportDemaInputY.SelectedItem = m_comboBoxReportDemaInputX.SelectedItem;
        }
        private void m_comboBoxReportTEMAInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same X-to-Y copy for the report TEMA inputs.
            m_comboBoxReportTEMAInputY.SelectedItem = m_comboBoxReportTEMAInputX.SelectedItem;
        }

        private void m_ComboBoxVolumeMovAvgX_SelectedValueChanged(object sender, EventArgs e)
        {
            // The volume Y average type follows the X choice.
            m_ComboBoxVolumeMovAvgY.SelectedItem = m_ComboBoxVolumeMovAvgX.SelectedItem;
        }

        private void m_ComboBoxReportVolumeMovAvgX_SelectedValueChanged(object sender, EventArgs e)
        {
            // The report volume Y average type follows the X choice.
            m_ComboBoxReportVolumeMovAvgY.SelectedItem = m_ComboBoxReportVolumeMovAvgX.SelectedItem;
        }

        private void m_ComboBoxOIMovAvgX_SelectedValueChanged(object sender, EventArgs e)
        {
            // The OI Y average type follows the X choice.
            m_ComboBoxOIMovAvgY.SelectedItem = m_ComboBoxOIMovAvgX.SelectedItem;
        }

        /// <summary>
        /// Any new stock screener condition clears both bounds, so a min or max typed for one
        /// condition is not carried over to the next.
        /// </summary>
        private void m_ComboBoxReportStockScreenerConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxReportStockScreenerConditions.SelectedItem)
                {
                    m_TextBoxReportStockScreenerMin.Text = "";
                    m_TextBoxReportStockScreenerMax.Text = "";
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportStockScreenerConditions_SelectedValueChanged ", Ex.Message, 47);
            }
        }
    }
}
