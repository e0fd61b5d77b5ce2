/*
 * Event handlers for the strategy builder form's indicator-condition combo boxes, for MACD,
 * Parabolic SAR, SuperTrend and Aroon, each with a strategy variant and a report variant. When a
 * selection changes, the handler first resets that indicator's parameter text boxes to fixed
 * defaults. It then matches the selected item's display text against literal condition strings and
 * shows, hides or moves the related labels, text boxes and radio buttons. The handlers share no
 * state beyond the form's controls. Each one catches any exception and writes its message to the
 * error log, so the exception does not escape the event.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        //MACD changes

        private void m_ComboBoxMACDConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // The points below are fixed pixel positions inside the MACD group. The Z% pair and
            // the no-of-bars pair switch between two layouts, depending on whether the Signal row
            // is shown.
            try
            {
                //exit percentage i.e MACD Line=Signal Line  ----->   MACD Line> Or < Signal Line*Exit Percentage
                Point MACDPercentageLabelLoc = new Point(24, 113);
                Point MACDPercentageBoxLoc = new Point(84, 109);
                //entry percentage i.e MACD Line=Signal Line  ----->   MACD Line> Or < Signal Line*Entry Percentage
                Point MACD2PercentageLabelLoc = new Point(24, 90);
                // These are used when the Signal row is hidden: the Z% pair sits 23 pixels higher
                // than its default position at y 113/109.
                Point MACD2PercentageBoxLoc = new Point(84, 86);

                //no of bars
                Point MACDNoOfBarsLabelLoc = new Point(24, 135);
                // This is the default no-of-bars position, directly below the default Z% row.
                Point MACDNoOfBarsBoxLoc = new Point(84, 131);

                //Confirmation
                Point MACDNOPercentageLabelLoc = new Point(24, 113);
                // These are the same coordinates as the default Z% pair. In the signal-less
                // layout, the no-of-bars pair moves up into the slot the Z% pair leaves, which
                // keeps the rows packed.
                Point MACDNOPercentageBoxLoc = new Point(84, 109);
                //
                if (null != m_ComboBoxMACDConditions.SelectedItem)
                {
                    // Every selection change overwrites what the user typed with these defaults,
                    // even when the layout stays the same. The values 12, 26 and 9 are the usual
                    // MACD short, long and signal periods, Z% starts at 0 and bars at 1.
                    m_TextBoxMACDPercentageZ.Text = (0).ToString();
                    m_TextBoxMACDLongPeriod.Text = (26).ToString();
                    m_TextBoxMACDShortPeriod.Text = (12).ToString();
                    m_TextBoxMACDSignal.Text = (9).ToString();
                    m_TextBoxMACDNoOfBars.Text = (1).ToString();

                    // Matching is on the exact display text, so any change to the combo box item
                    // strings must be mirrored here. An item that matches no case still gets the
                    // defaults above but keeps the previous layout.
                    switch (m_ComboBoxMACDConditions.SelectedItem.ToString())
                    {
                        // These are crossing and histogram-entering conditions. The Signal input,
                        // the real-time option and the no-of-bars input are all shown, and the Z%
                        // and bars rows go back to their default positions.
                        case "MACD CrossOver Signal Above Zero line by Z%":                       //0
                        case "MACD CrossUnder Signal Above Zero line by Z%":                              //1
                        case "Signal CrossOver MACD Below Zero line by Z%":                      //2
                        case "Signal CrossUnder MACD Below Zero line by Z%":                               //3
                        case "MACD CrossOver Signal by Z%":                                      //4
                        case "MACD CrossUnder Signal by Z%":                                     //5
                        case "MACD Histogram Entering Above Zero line by Z%":                    //6
                        case "MACD Histogram Entering Below Zero line by Z%":                    //7


                            m_TextBoxMACDSignal.Visible = true;
                            m_LabelMACDSignal.Visible = true;
                            // Only visibility changes here, so whichever of real-time or
                            // open-in-bar was selected before stays selected.
                            m_RBMACDRealTime.Visible = true;
                            m_TextBoxMACDNoOfBars.Visible = true;
                            m_LabelMACDNoOfBars.Visible = true;

                            m_LabelMACDPercentage.Location = MACDPercentageLabelLoc;
                            m_TextBoxMACDPercentageZ.Location = MACDPercentageBoxLoc;
                            m_LabelMACDNoOfBars.Location = MACDNoOfBarsLabelLoc;
                            m_TextBoxMACDNoOfBars.Location = MACDNoOfBarsBoxLoc;

                            break;

                        // These are conditions on the MACD line alone against zero. The Signal row
                        // is hidden and the rows shift up: for example, the Z% label moves from
                        // (24,113) to (24,90) and the bars label from (24,135) to (24,113).
                        case "MACD Entering Above Zero line by Z%":                          //8
                        case "MACD Entering Below Zero line by Z%":                          //9
                            m_TextBoxMACDSignal.Visible = false;
                            m_LabelMACDSignal.Visible = false;
                            m_RBMACDRealTime.Visible = true;
                            m_TextBoxMACDNoOfBars.Visible = true;
                            m_LabelMACDNoOfBars.Visible = true;

                            m_LabelMACDPercentage.Location = MACD2PercentageLabelLoc;
                            m_TextBoxMACDPercentageZ.Location = MACD2PercentageBoxLoc;
                            m_LabelMACDNoOfBars.Location = MACDNOPercentageLabelLoc;
                            m_TextBoxMACDNoOfBars.Location = MACDNOPercentageBoxLoc;
                            break;


                        // These are state conditions that hold on a bar rather than at a crossing.
                        // The no-of-bars input and the real-time option are hidden, and the Signal
                        // row and both pairs use the default layout.
                        case "MACD Above Signal Above Zero line by Z%":                    //10
                        case "MACD Below Signal Above Zero line by Z%":                    //11
                        case "Signal Above MACD Below Zero line by Z%":                    //12
                        case "Signal Below MACD Below Zero line by Z%":                    //13                     
                        case "MACD Above Signal by Z%":          //14
                        case "MACD Below Signal by Z%":                                    //15
                        case "MACD Histogram Above Zero line by Z%":                //16
                        case "MACD Histogram Below Zero line by Z%":     //17
                            m_TextBoxMACDSignal.Visible = true;
                            m_LabelMACDSignal.Visible = true;
                            // Open-in-bar is checked before real-time is hidden, so the selected
                            // timing option is always one the user can still see.
                            m_RBMACDOpenInBar.Checked = true;
                            m_RBMACDRealTime.Visible = false;
                            m_TextBoxMACDNoOfBars.Visible = false;
                            m_LabelMACDNoOfBars.Visible = false;

                            m_LabelMACDPercentage.Location = MACDPercentageLabelLoc;
                            m_TextBoxMACDPercentageZ.Location = MACDPercentageBoxLoc;
                            m_LabelMACDNoOfBars.Location = MACDNoOfBarsLabelLoc;
                            m_TextBoxMACDNoOfBars.Location = MACDNoOfBarsBoxLoc;

                            break;

                        // These MACD-versus-zero state conditions combine both changes: no Signal
                        // row, forced open-in-bar and no bars input. The bars pair is still
                        // repositioned into the packed layout even though it is hidden.
                        case "MACD Above Zero line by Z%":                    //18
                        case "MACD Below Zero line by Z%":                    //19
                            m_TextBoxMACDSignal.Visible = false;
                            m_LabelMACDSignal.Visible = false;
                            m_RBMACDOpenInBar.Checked = true;
                            m_RBMACDRealTime.Visible = false;
                            m_TextBoxMACDNoOfBars.Visible = false;
                            m_LabelMACDNoOfBars.Visible = false;

                            m_LabelMACDPercentage.Location = MACD2PercentageLabelLoc;
                            m_TextBoxMACDPercentageZ.Location = MACD2PercentageBoxLoc;
                            m_LabelMACDNoOfBars.Location = MACDNOPercentageLabelLoc;
                            m_TextBoxMACDNoOfBars.Location = MACDNOPercentageBoxLoc;

                            break;



                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the exception is swallowed. A failure
                // part-way through leaves the controls with whatever defaults, visibility and
                // positions were already applied.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMACDConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }

        /// <summary>
        /// This is the report variant of the MACD handler. It resets the same parameters except
        /// no-of-bars and only toggles the Signal row. No controls are moved and no timing option
        /// is involved.
        /// </summary>
        private void m_ComboBoxReportMACDConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxReportMACDConditions.SelectedItem)
                {
                    m_TextBoxReportMACDPercentageZ.Text = (0).ToString();
                    m_TextBoxReportMACDLongPeriod.Text = (26).ToString();
                    m_TextBoxReportMACDShortPeriod.Text = (12).ToString();
                    m_TextBoxReportMACDSignal.Text = (9).ToString();

                    // The condition strings and grouping are the same as in the strategy handler.
                    // Here the groups differ only in whether the Signal label and box are visible.
                    switch (m_ComboBoxReportMACDConditions.SelectedItem.ToString())
                    {
                        case "MACD CrossOver Signal Above Zero line by Z%":                       //0
                        case "MACD CrossUnder Signal Above Zero line by Z%":                              //1
                        case "Signal CrossOver MACD Below Zero line by Z%":                      //2
                        case "Signal CrossUnder MACD Below Zero line by Z%":                               //3
                        case "MACD CrossOver Signal by Z%":                                      //4
                        case "MACD CrossUnder Signal by Z%":                                     //5
                        case "MACD Histogram Entering Above Zero line by Z%":                    //6
                        case "MACD Histogram Entering Below Zero line by Z%":                    //7
                            m_TextBoxReportMACDSignal.Visible = true;
                            m_LabelReportMACDSignal.Visible = true;
                            break;

                        // MACD compared against zero needs no Signal input, so that row is hidden.
                        case "MACD Entering Above Zero line by Z%":                          //8
                        case "MACD Entering Below Zero line by Z%":                          //9
                            m_TextBoxReportMACDSignal.Visible = false;
                            m_LabelReportMACDSignal.Visible = false;
                            break;


                        case "MACD Above Signal Above Zero line by Z%":                    //10
                        case "MACD Below Signal Above Zero line by Z%":                    //11
                        case "Signal Above MACD Below Zero line by Z%":                    //12
                        case "Signal Below MACD Below Zero line by Z%":                    //13
                        case "MACD Above Signal by Z%":          //14
                        case "MACD Below Signal by Z%":                                    //15
                        case "MACD Histogram Above Zero line by Z%":                //16
                        case "MACD Histogram Below Zero line by Z%":     //17
                            m_TextBoxReportMACDSignal.Visible = true;
                            m_LabelReportMACDSignal.Visible = true;

                            break;

                        // These are MACD-versus-zero state conditions, which likewise hide the
                        // Signal row.
                        case "MACD Above Zero line by Z%":                    //18
                        case "MACD Below Zero line by Z%":                    //19
                            m_TextBoxReportMACDSignal.Visible = false;
                            m_LabelReportMACDSignal.Visible = false;

                            break;



                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportMACDConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }




        //ParaSAR changes
        private void m_ComboBoxParaSARConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxParaSARConditions.SelectedItem)
                {
                    // The defaults are Z% 0, minimum acceleration 0.02, step 0.02, maximum 0.2 and
                    // one bar. The doubles are formatted with the current culture, so the decimal
                    // separator shown follows the user's locale.
                    m_TextBoxParaSARPercentageZ.Text = (0).ToString();
                    m_TextBoxParaSARMinAcc.Text = (0.02).ToString();
                    m_TextBoxParaSARAccStep.Text = (0.02).ToString();
                    m_TextBoxParaSARMaxAcc.Text = (0.2).ToString();
                    m_TextBoxParaSARNoOfBars.Text = (1).ToString();
                    if (null != m_ComboBoxParaSARConditions.SelectedItem)
                    {

                        switch (m_ComboBoxParaSARConditions.SelectedItem.ToString())
                        {
                            // These are price crossings over the current or previous SAR. The
                            // real-time option and the bars input are shown, and the timing
                            // selection the user already made is kept.
                            case "OHLC CrossOver Previous SAR by Z%":       //0
                            case "OHLC CrossUnder Previous SAR by Z%":      //1
                            case "OHLC CrossOver SAR by Z%":                //2
                            case "OHLC CrossUnder SAR by Z%":               //3

                                m_RBParaSARRealTime.Visible = true;
                                m_TextBoxParaSARNoOfBars.Visible = true;
                                m_LabelParaSARNoOfBars.Visible = true;
                                break;

                            // These are position-relative-to-SAR states. Open-in-bar is forced
                            // before the real-time option and bars input are hidden. Nothing in
                            // the ParaSAR group is repositioned, since all its rows keep their
                            // designer positions.
                            case "OHLC Above Previous SAR by Z%":           //4
                            case "OHLC Below Previous SAR by Z%":           //5
                            case "OHLC Above SAR by Z%":                    //6
                            case "OHLC Below SAR by Z%":                    //7
                                m_RBParaSAROpenInBar.Checked = true;
                                m_RBParaSARRealTime.Visible = false;
                                m_TextBoxParaSARNoOfBars.Visible = false;
                                m_LabelParaSARNoOfBars.Visible = false;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxParaSARConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }

        /// <summary>
        /// This is the report variant. On any non-null selection it resets only Z% and the
        /// acceleration step. It has no switch, so every condition leaves the report ParaSAR layout
        /// as it was.
        /// </summary>
        private void m_ComboBoxReportParaSARConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxReportParaSARConditions.SelectedItem)
                {
                    m_TextBoxReportParaSARPercentageZ.Text = (0).ToString();
                    m_TextBoxReportParaSARAccStep.Text = (0.02).ToString();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportParaSARConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }
        //SuperTrend Changes

        private void m_ComboBoxSuperTrendConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxSuperTrendConditions.SelectedItem)
                {
                    // The defaults are period 10, multiplier 3, Z% 0 and one bar, and they are
                    // overwritten on each selection change.
                    m_TextBoxSuperTrendPercentageZ.Text = (0).ToString();
                    m_TextBoxSuperTrendPeriod.Text = (10).ToString();
                    m_TextBoxSuperTrendMultiplier.Text = (3).ToString();
                    m_TextBoxSuperTrendNoOfBars.Text = (1).ToString();

                    switch (m_ComboBoxSuperTrendConditions.SelectedItem.ToString())
                    {
                        // Crossing conditions keep the real-time option and the bars input visible
                        // without touching the current timing choice.
                        case "OHLC CrossOver Super Trend by Z%":        //0
                        case "OHLC CrossUnder Super Trend by Z%":        //1
                            
                            m_RBSuperTrendRealTime.Visible = true;
                            m_TextBoxSuperTrendNoOfBars.Visible = true;
                            m_LabelSuperTrendNoOfBars.Visible = true;
                            
                            break;

                        // State conditions force open-in-bar, then hide real-time and the bars
                        // input. As with ParaSAR, no control is moved.
                        case "OHLC Above Super Trend by Z%":     //2
                        case "OHLC Below Super Trend by Z%":     //3
                            m_RBSuperTrendOpenInBar.Checked = true;
                            m_RBSuperTrendRealTime.Visible = false;
                            m_TextBoxSuperTrendNoOfBars.Visible = false;
                            m_LabelSuperTrendNoOfBars.Visible = false;
                            break;



                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxSuperTrendConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }

        /// <summary>
        /// This is the report variant. It resets Z% to 0 and the period to 10 only, and leaves
        /// visibility and other fields alone.
        /// </summary>
        private void m_ComboBoxReportSuperTrendConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxReportSuperTrendConditions.SelectedItem)
                {
                    m_TextBoxReportSuperTrendPercentZ.Text = (0).ToString();
                    m_TextBoxReportSuperTrendPeriod.Text = (10).ToString();
       
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportSuperTrendConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }

        //Aroon Changes
        private void m_ComboBoxAROONConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // These are fixed positions inside the Aroon group. The zone pair and the bull/bear
            // pair hold identical coordinates, and each text box sits a few pixels above its
            // label's y so the two line up visually.
            try
            {
                //Member+% and Signal+ZPer
                Point AoroonMapLabelLoc = new Point(24, 90);
                Point AoroonMapTxtBoxLoc = new Point(84, 85);

                //ZPer 
                Point AoroonZoneLabelLoc = new Point(24, 112);
                Point AoroonZoneTxtBoxLoc = new Point(84, 107);

                //Member+Zper+Multiplier
                Point AoroonBullBearLabelLoc = new Point(24, 112);
                Point AoroonBullBearBoxLoc = new Point(84, 107);

                //NO of Bars : BarMod
                Point AroonNOBarsLabelLoc = new Point(24, 130);
                // This is the bars row under the zone-layout Z% row, used by the strong and weak
                // zone conditions.
                Point AroonNOBarsBoxLoc = new Point(84, 129);

                if (null != m_ComboBoxAROONConditions.SelectedItem)
                {
                    // The defaults are Z% 0, Aroon period 14, moving-average period 20 and one
                    // bar, reset on every selection change.
                    m_TextBoxAROONZPer.Text = (0).ToString();
                    m_TextBoxAROONPeriod.Text = (14).ToString();
                    m_TextBoxAROONMovAvgPeriod.Text = (20).ToString();
                    m_TextBoxAROONNBars.Text = (1).ToString();
                    

                    switch (m_ComboBoxAROONConditions.SelectedItem.ToString())
                    {
                        // These are Aroon-versus-moving-average crossings. The Z% pair goes to the
                        // upper slot (24,90), and the bars pair takes (24,112), the slot the zone
                        // conditions give to Z%.
                        case "Aroon CrossOver Moving Average by Z% ":       //0
                        case "Aroon CrossUnder Moving Average by Z%":        //1

                            // The seven flags are passed positionally to AROONVisibilityChanges.
                            // The crossing group and the zone groups differ in four of them: the
                            // first, second, fourth and sixth.
                            AROONVisibilityChanges(true, false, false, false, true, false, true);
                            m_LabelAROONPercentage.Location = AoroonMapLabelLoc;
                            m_TextBoxAROONZPer.Location = AoroonMapTxtBoxLoc;
                            m_LabelAROONNoOfBars.Location = AoroonBullBearLabelLoc;
                            m_TextBoxAROONNBars.Location = AoroonBullBearBoxLoc;
                            break;

                        // Strong-zone conditions relabel the zone text box "S Zone" and preset it
                        // to 100. Z% moves down to y 112, with the bars row below it at y 130.
                        case "Aroon Entering Strong Zone by Z%":     //2
                        case "Aroon Exiting Strong Zone by Z%":     //3
                            AROONVisibilityChanges(false, true, false, true, true, true, true);
                            m_LabelAROONOBOSZone.Text = "S Zone";
                            m_TextBoxAROONStrongZone.Text = (100).ToString();
                            m_LabelAROONPercentage.Location = AoroonZoneLabelLoc;
                            m_TextBoxAROONZPer.Location = AoroonZoneTxtBoxLoc;
                            m_LabelAROONNoOfBars.Location = AroonNOBarsLabelLoc;
                            m_TextBoxAROONNBars.Location = AroonNOBarsBoxLoc;
                            break;

                        case "Aroon Entering Weak Zone by Z%":  //4
                        case "Aroon Exiting Weak Zone by Z%":  //5
                            // Weak-zone conditions use the same flags and layout as the strong
                            // zone. Only the label text and the preset value, -100, differ.
                            AROONVisibilityChanges(false, true, false, true, true, true, true);
                            m_LabelAROONOBOSZone.Text = "W Zone";
                            m_TextBoxAROONStrongZone.Text = (-100).ToString();
                            m_LabelAROONPercentage.Location = AoroonZoneLabelLoc;
                            m_TextBoxAROONZPer.Location = AoroonZoneTxtBoxLoc;
                            m_LabelAROONNoOfBars.Location = AroonNOBarsLabelLoc;
                            m_TextBoxAROONNBars.Location = AroonNOBarsBoxLoc;
                            break;




                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxRSIConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }

        /// <summary>
        /// This is the report variant of the Aroon handler, which has no bars input. Its flags
        /// match the strategy handler's, except the fifth flag in the crossing group, which is
        /// false here.
        /// </summary>
        private void m_ComboBoxReportAROONConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                //Member+% and Signal+ZPer
                Point AoroonMapLabelLoc = new Point(24, 90);
                Point AoroonMapTxtBoxLoc = new Point(84, 85);

                //ZPer 
                Point AoroonZoneLabelLoc = new Point(24, 112);
                Point AoroonZoneTxtBoxLoc = new Point(84, 107);

                //Member+Zper+Multiplier
                Point AoroonBullBearLabelLoc = new Point(24, 112);
                Point AoroonBullBearBoxLoc = new Point(84, 107);

                //NO of Bars : BarMod
                Point AroonNOBarsLabelLoc = new Point(24, 130);
                Point AroonNOBarsBoxLoc = new Point(84, 129);

                if (null != m_ComboBoxReportAROONConditions.SelectedItem)
                {
                    // This resets Z% to 0, the period to 14 and the moving-average period to 20 on
                    // every selection change. Unlike the strategy variant, it has no bars default.
                    m_TextBoxReportAROONPercentageZ.Text = (0).ToString();
                    m_TextBoxReportAROONPeriod.Text = (14).ToString();
                    m_TextBoxReportAROONMovAvgPeriod.Text = (20).ToString();


                    switch (m_ComboBoxReportAROONConditions.SelectedItem.ToString())
                    {
                        // Crossing conditions move only the Z% pair, to (24,90) and (84,85).
                        case "Aroon CrossOver Moving Average by Z% ":       //0
                        case "Aroon CrossUnder Moving Average by Z%":        //1

                            ReportAROONVisibilityChanges(true, false, false, false, false, false, true);
                            m_LabelReportAROONPercentage.Location = AoroonMapLabelLoc;
                            m_TextBoxReportAROONPercentageZ.Location = AoroonMapTxtBoxLoc;
                         
                            break;

                        // Zone conditions relabel the shared value box and preset it: "S Zone"
                        // with 100 here and "W Zone" with -100 below. In both cases the Z% pair
                        // goes to (24,112) and (84,107).
                        case "Aroon Entering Strong Zone by Z%":     //2
                        case "Aroon Exiting Strong Zone by Z%":     //3
                            ReportAROONVisibilityChanges(false, true, false, true, true, true, true);
                            m_LabelReportAROONValue.Text = "S Zone";
                            m_TextBoxReportAROONValue.Text = (100).ToString();
                            m_LabelReportAROONPercentage.Location = AoroonZoneLabelLoc;
                            m_TextBoxReportAROONPercentageZ.Location = AoroonZoneTxtBoxLoc;
                   
                            break;

                        case "Aroon Entering Weak Zone by Z%":  //4
                        case "Aroon Exiting Weak Zone by Z%":  //5
                            // This uses the same flag set as the strong zone, so the two zone
                            // groups show identical controls and differ only in text and value.
                            ReportAROONVisibilityChanges(false, true, false, true, true, true, true);
                            m_LabelReportAROONValue.Text = "W Zone";
                            m_TextBoxReportAROONValue.Text = (-100).ToString();
                            m_LabelReportAROONPercentage.Location = AoroonZoneLabelLoc;
                            m_TextBoxReportAROONPercentageZ.Location = AoroonZoneTxtBoxLoc;
                  
                            break;




                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxRSIConditions_SelectedValueChanged ", ex.Message, (Int16)EventLogType.APPLICATIONERROR);
            }
        }


    }
}
