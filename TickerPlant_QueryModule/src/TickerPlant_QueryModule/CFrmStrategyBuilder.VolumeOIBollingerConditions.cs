/*
 * Event handlers for the strategy-builder form that run when a condition is picked in the
 * Ichimoku, volume, report-volume, open-interest or Bollinger combo boxes. The volume,
 * report-volume, OI and Bollinger handlers first reset their period, percentage and bar-count text
 * boxes to fixed defaults. They then switch on the exact display text of the selected item to
 * choose which inputs are shown, where they sit, and what defaults and length limits they get. The
 * volume and OI handlers hand the show/hide work to VolumeVisibilityChanges and
 * OIVisibilityChanges, then move the controls to a few fixed points so the visible rows stack from
 * the top. Item text that no case matches runs only the reset steps. Exceptions are logged as
 * critical errors and not rethrown, so the form keeps whatever partial changes were made before
 * the failure.
 */
#region :: Class To Create String Using Form To Compare ::

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NCDEX;
namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region :: Events ::

        /// <summary>
        /// Copies the X2 period into the Y period only when X is SENKOU_SPAN_A, Y is SENKOU_SPAN_B
        /// and the chosen condition is not one of the four OHLC "by Z%" ones. Unlike the other
        /// handlers in this file, it has no try/catch, so any exception it raises is not logged
        /// here.
        /// </summary>
        private void m_TextBoxReportIchimokuPeriodX2_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With an empty conditions list the handler does nothing at all.
            if (m_ComboBoxReportIchimokuConditions.Items.Count > 0)
            {
                // For these four condition texts the Y period is never touched, whatever the X and
                // Y selections are.
                if (m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%"
                    && m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%")
                {
                    // The Items.Count and null checks come before the ToString calls, and &&
                    // short-circuits, so an empty combo or a missing selection ends the test
                    // instead of throwing a NullReferenceException.
                    if (m_ComboBoxReportIchimokuY.Items.Count > 0 && m_ComboBoxReportIchimokuX.Items.Count > 0 && m_ComboBoxReportIchimokuX.SelectedItem != null && m_ComboBoxReportIchimokuY.SelectedItem != null && m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxReportIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_B")
                    {
                        // The copy runs one way only. A later edit to the Y period box is not
                        // pushed back into X2, and a later change to X2 overwrites it again.
                        m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX2.Text;
                    }
                }
            }                
        }

        /// <summary>
        /// Rebuilds the volume condition panel for the chosen condition: it resets the periods,
        /// restores the Daily frequency, refills both averaging combos, then shows and positions
        /// the period and percentage rows for that case.
        /// </summary>
        private void m_ComboBoxVolumeConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // There are three layout rows: top (label y=67, box y=63), middle (90/86) and
                // bottom (113/109). Labels sit at x=24 and boxes at x=84, each box 4 pixels above
                // its label. Several of these points share coordinates, for example
                // l_NPointMovAvgX and l_NPointLblZ are both (24, 90).
                Point l_NPointMovAvgX = new Point(24, 90);
                Point l_NPointMovAvgTxt = new Point(84, 86);
                Point l_NPointTimePeriodX = new Point(24, 113);
                Point l_NPointTimePeriodTxt = new Point(84, 109);
                Point l_NPointMovAvgY = new Point(24, 67);
                Point l_NPointMovAvgYTxt = new Point(84, 63);
                Point l_NPointLblZ = new Point(24, 90);
                Point l_NPointTxtZ = new Point(84, 86);

                // With no selection, nothing below runs. That includes the Daily restore and the
                // refill of the averaging combos.
                if (null != m_ComboBoxVolumeConditions.SelectedItem)
                {
                    string l_StrVolumeConditionItem = m_ComboBoxVolumeConditions.SelectedItem.ToString();

                    // Every condition change overwrites any periods the user typed with 8 and 21.
                    m_TextBoxVolumePeriodX.Text = "8";
                    m_TextBoxVolumePeriodY.Text = "21";

                    // Daily is taken out only by the total-volume case further down. It is put
                    // back here on the next change, and the Contains check stops it being added
                    // twice. Items.Add appends, so a restored Daily goes to the end of the list.
                    if (!(m_ComboBoxVolumeDataFreq.Items.Contains("Daily")))
                    {
                        m_ComboBoxVolumeDataFreq.Items.Add("Daily");                        
                    }// Daily end

                    // Both averaging combos are emptied and refilled on every change, so an
                    // earlier averaging choice is lost and the first entry is selected again.
                    m_ComboBoxVolumeMovAvgX.Items.Clear();
                    m_ComboBoxVolumeMovAvgY.Items.Clear();

                    // Only these two conditions get a single "Volume" entry in both combos, and it
                    // is selected.
                    if (l_StrVolumeConditionItem == "Volume X Above Volume Y" || l_StrVolumeConditionItem == "Volume X Below Volume Y")
                    {                        
                        m_ComboBoxVolumeMovAvgX.Items.Add("Volume");
                        m_ComboBoxVolumeMovAvgY.Items.Add("Volume");

                        m_ComboBoxVolumeMovAvgX.SelectedIndex = 0;
                        m_ComboBoxVolumeMovAvgY.SelectedIndex = 0;
                    }
                    else
                    {
                        // Every other text, including ones the switch below does not name, gets
                        // Simple, Weighted and Exponential, with Simple selected.
                        m_ComboBoxVolumeMovAvgX.Items.Add("Simple");
                        m_ComboBoxVolumeMovAvgX.Items.Add("Weighted");
                        m_ComboBoxVolumeMovAvgX.Items.Add("Exponential");
                        m_ComboBoxVolumeMovAvgX.SelectedIndex = 0;

                        m_ComboBoxVolumeMovAvgY.Items.Add("Simple");
                        m_ComboBoxVolumeMovAvgY.Items.Add("Weighted");
                        m_ComboBoxVolumeMovAvgY.Items.Add("Exponential");
                        m_ComboBoxVolumeMovAvgY.SelectedIndex = 0;
                    }


                    // There is no default branch. An unmatched text leaves the visibility and
                    // positions from the previous selection as they were.
                    switch (l_StrVolumeConditionItem)
                    {
                        #region enumVolumeOptions.XAbY
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":

                            // For this group the first four flags of VolumeVisibilityChanges are
                            // all true. Period X moves to the middle row and Z to the bottom row,
                            // which leaves the top row for the controls the flags expose.
                            VolumeVisibilityChanges(true, true, true, true, "Period X", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointLblZ;
                            m_TextBoxVolumePeriodX.Location = l_NPointTxtZ;

                            m_LabelVolumePercent.Location = l_NPointTimePeriodX;
                            m_TextBoxVolumePercentZ.Location = l_NPointTimePeriodTxt;

                            // Z restarts at 0, and MaxLength 5 caps typed input at five
                            // characters, for example "12.50".
                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;

                        #endregion

                        #region enumVolumeOptions.XVQAbBlwVolumeY
                        case "Volume X Above Volume Y":
                        case "Volume X Below Volume Y":
                            // This has the same layout and Z defaults as the X/Y group, but passes
                            // false as the fourth flag.
                            VolumeVisibilityChanges(true, true, true, false, "Period X", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointLblZ;
                            m_TextBoxVolumePeriodX.Location = l_NPointTxtZ;

                            m_LabelVolumePercent.Location = l_NPointTimePeriodX;
                            m_TextBoxVolumePercentZ.Location = l_NPointTimePeriodTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;

                            // No other case in this method sets these two label texts, so they
                            // keep "Volume X" and "Volume Y" after a switch to another condition
                            // unless something else changes them.
                            m_LabelVolumeMovAvgX.Text = "Volume X";
                            m_LabelVolumeMovAvgY.Text = "Volume Y";
                            break;

                        #endregion

                        #region enumVolumeOptions.W3VolMoreThanPrevVol
                        case "Current X Minute Volume > Previous X Minute Volume by Z%":

                            // The first three flags are false, so only the percentage row is
                            // placed, and it moves up to the top row.
                            VolumeVisibilityChanges(false, false, false, true, "Period X", "Z %", false);
                            m_LabelVolumePercent.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgYTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;

                        #endregion

                        #region enumVolumeOptions.RIsingForLastNBarsByZPercent
                        case "Volume Rising For Last N Bars by Z%":                            
                            // The caption argument becomes "N Bars" instead of "Period X". The bar
                            // count takes the top row and Z drops to the middle row.
                            VolumeVisibilityChanges(false, false, true, true, "N Bars", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePeriodX.Location = l_NPointMovAvgYTxt;

                            m_LabelVolumePercent.Location = l_NPointMovAvgX;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;

                        #endregion

                        #region enumVolumeOptions.FallingForLastNBars
                        case "Volume Falling For Last N Bars by Z%":
                            // The layout matches the rising case, but the fourth flag is false and
                            // the open-in-bar radio is forced on.
                            VolumeVisibilityChanges(false, false, true, false, "N Bars", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePeriodX.Location = l_NPointMovAvgYTxt;

                            m_LabelVolumePercent.Location = l_NPointMovAvgX;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;

                            // Only this case and the crossing-lowest group below check this radio
                            // button in this method. The other cases leave it as it was.
                            m_RBVolumeOpenInBar.Checked = true;
                            break;

                        #endregion

                        #region enumVolumeOptions.VolCrossOveryByZPercent ,enumVolumeOptions.VolCrossUnderByZPercent
                        case "Volume CrossOver Y by Z%":
                        case "Volume CrossUnder Y by Z%":
                            // Only the second of the first three flags is true here. Z takes the
                            // top row.
                            VolumeVisibilityChanges(false, true, false, true, "Period X", "Z %", false);

                            m_LabelVolumePercent.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgYTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;

                        #endregion

                        #region enumVolumeOptions.CurrWVolMoreThanTarget
                        case "Current X Minute Volume > Target":
                            // This is the only call that passes "Target" as the caption and true
                            // as the last argument. The same text box holds an absolute target
                            // instead of a percentage.
                            VolumeVisibilityChanges(false, false, false, true, "Period X", "Target", true);

                            m_LabelVolumePercent.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgYTxt;

                            // The default target is 1000. MaxLength 15 allows much larger numbers
                            // than the five characters used for Z percentages.
                            m_TextBoxVolumePercentZ.Text = "1000";
                            m_TextBoxVolumePercentZ.MaxLength = m_TextBoxVolumePercentZ.MaxLength = 15; 
                            break;

                        #endregion

                        #region enumVolumeOptions.W3VolMoreThanTotDaysVol
                        case "Current X Minute Volume > (Total - Current X Minute Volume) by Z%":

                            // This is the only place Daily is removed from the frequency combo.
                            // The reset at the top of the handler restores it on the next
                            // condition change.
                            if (m_ComboBoxVolumeDataFreq.Items.Contains("Daily"))
                            {                                                                
                                m_ComboBoxVolumeDataFreq.Items.Remove("Daily");
                            }

                            // If the combo shows no frequency, for example because the Daily entry
                            // that was selected has just been removed, the first remaining entry
                            // is selected. If the list is empty, setting index 0 throws, and the
                            // catch below logs it.
                            if (m_ComboBoxVolumeDataFreq.Text == "")
                            {                                                                
                                m_ComboBoxVolumeDataFreq.SelectedIndex = 0;
                            }

                            // After the frequency fix-up, the layout matches the other
                            // percentage-only minute cases: Z goes to the top row.
                            VolumeVisibilityChanges(false, false, false, true, "Period X", "Z %", false);
                            m_LabelVolumePercent.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgYTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;
                        #endregion

                        #region enumVolumeOptions.VCrossingHighVolInNBarsByZPercent
                        case "Volume Crossing Highest Volume in Last N Bars by Z%":                            
                            // This uses the same flags and positions as "Volume Rising For Last N
                            // Bars by Z%", without forcing the open-in-bar radio.
                            VolumeVisibilityChanges(false, false, true, true, "N Bars", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePeriodX.Location = l_NPointMovAvgYTxt;

                            m_LabelVolumePercent.Location = l_NPointMovAvgX;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;
                            break;


                        #endregion

                        #region enumVolumeOptions.CrossingLowVolInNBars
                        case "Volume Crossing Lowest Volume in Last N Bars by Z%":
                        case "Volume CrossOver Highest Volume in Last N Bars by Z%":                            
                        case "Volume CrossUnder Lowest Volume in Last N Bars by Z%":
                            // These three conditions share the falling-bars layout: the bar count
                            // on top, Z in the middle, fourth flag false, and the open-in-bar
                            // radio checked.
                            VolumeVisibilityChanges(false, false, true, false, "N Bars", "Z %", false);

                            m_LabelVolumePeriodX.Location = l_NPointMovAvgY;
                            m_TextBoxVolumePeriodX.Location = l_NPointMovAvgYTxt;

                            m_LabelVolumePercent.Location = l_NPointMovAvgX;
                            m_TextBoxVolumePercentZ.Location = l_NPointMovAvgTxt;

                            m_TextBoxVolumePercentZ.Text = "0";
                            m_TextBoxVolumePercentZ.MaxLength = 5;

                            m_RBVolumeOpenInBar.Checked = true;
                            break;
                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, not the stack trace. Controls changed before the
                // failure keep their new values.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxVolumeConditions_SelectedValueChanged ", ex.Message, EnumErrrorLogType.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Sets up the report-volume panel. Unlike the live volume panel, it changes each control's
        /// Visible and Location directly instead of calling a helper, and it records in
        /// m_bVolumeConditionFlag whether a bars-only condition was chosen.
        /// </summary>
        private void m_ComboBoxReportVolumeConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                #region position array
                // l_NPointCntPeriod and l_NPointCntPeriodYN are both the top-row point (24, 67),
                // and their text-box points are both (84, 63). l_NPointX is the middle row and the
                // Z points are the bottom row.
                Point l_NPointX = new Point(24, 90);
                Point l_NPointTxt = new Point(84, 86);
                Point l_NPointCntPeriod = new Point(24, 67);
                Point l_NPointCntPeriodTxt = new Point(84, 63);
                Point l_NPointCntPeriodYN = new Point(24, 67);
                Point l_NPointCntPeriodTxtYN = new Point(84, 63);
                Point l_NPointCntPeriodZ = new Point(24, 113);
                Point l_NPointCntPeriodTxtZ = new Point(84, 109);
                #endregion
                // The flag is cleared on every change, even when nothing is selected. Only the
                // rising/falling case sets it back to true.
                m_bVolumeConditionFlag = false;
                // The label is reset here because the rising/falling case renames it to "N Bars".
                // Without this, the caption would stay "N Bars" after moving to another condition.
                m_LabelReportVolumePeriodX.Text = "Period X";
                // Z is reset before the null check, so it is cleared even when the selection
                // becomes empty.
                m_TextBoxReportVolumePercentZ.Text = "0";
                if (null != m_ComboBoxReportVolumeConditions.SelectedItem)
                {
                    string l_StrReportVolumeConditionItem = m_ComboBoxReportVolumeConditions.SelectedItem.ToString();

                    // These default periods apply to every selected condition. The rising/falling
                    // case then overrides Period X with 3.
                    m_TextBoxReportVolumePeriodX.Text = "8";
                    m_TextBoxReportVolumePeriodY.Text = "21";

                    switch (l_StrReportVolumeConditionItem)
                    {

                        #region enumReportVolumeOptions.XCrsOvrCrsUndrYByZPercen
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                            // All six input rows are shown. Period X goes to the middle row and Z
                            // to the bottom row.
                            m_ComboBoxReportVolumeMovAvgX.Visible = true;
                            m_LabelReportVolumeMovAvgX.Visible = true;
                            m_TextBoxReportVolumePeriodX.Visible = true;
                            m_LabelReportVolumePeriodX.Visible = true;
                            m_LabelReportVolumePeriodX.Location = l_NPointX;
                            m_TextBoxReportVolumePeriodX.Location = l_NPointTxt;

                            m_ComboBoxReportVolumeMovAvgY.Visible = true;
                            m_LabelReportVolumeMovAvgY.Visible = true;
                            m_TextBoxReportVolumePeriodY.Visible = true;
                            m_LabelReportVolumePeriodY.Visible = true;
                            m_TextBoxReportVolumePercentZ.Visible = true;
                            m_LabelReportVolumePercent.Visible = true;
                            m_LabelReportVolumePercent.Location = l_NPointCntPeriodZ;
                            m_TextBoxReportVolumePercentZ.Location = l_NPointCntPeriodTxtZ;
                            break;

                        #endregion

                        #region enumReportVolumeOptions.VolCrsOvrCrsUndrYByZPercent
                        case "Volume CrossOver Y by Z%":
                        case "Volume CrossUnder Y by Z%":
                            // The X side is hidden but still holds fixed values: the first
                            // averaging entry and a period of "1". Code that reads these controls
                            // gets those values, not what the user last entered. SelectedIndex 0
                            // throws if the combo is empty, and the catch logs it.
                            m_ComboBoxReportVolumeMovAvgX.SelectedIndex = 0;
                            m_ComboBoxReportVolumeMovAvgX.Visible = false;
                            m_LabelReportVolumeMovAvgX.Visible = false;
                            m_TextBoxReportVolumePeriodX.Text = "1";
                            m_TextBoxReportVolumePeriodX.Visible = false;
                            m_LabelReportVolumePeriodX.Visible = false;
                            m_LabelReportVolumePeriodX.Location = l_NPointX;
                            m_TextBoxReportVolumePeriodX.Location = l_NPointTxt;

                            m_ComboBoxReportVolumeMovAvgY.Visible = true;
                            m_LabelReportVolumeMovAvgY.Visible = true;
                            m_TextBoxReportVolumePeriodY.Visible = true;
                            m_LabelReportVolumePeriodY.Visible = true;
                            m_TextBoxReportVolumePercentZ.Visible = true;
                            m_LabelReportVolumePercent.Visible = true;
                            // With the X rows hidden, Z moves up to the top row, next to the
                            // visible Y controls.
                            m_LabelReportVolumePercent.Location = l_NPointCntPeriodYN;
                            m_TextBoxReportVolumePercentZ.Location = l_NPointCntPeriodTxtYN;
                            break;

                        #endregion

                        #region enumReportVolumeOptions.RisLstN ,enumReportVolumeOptions.FalngLastN
                        case "Volume Rising For Last N Bars":
                        case "Volume Falling For Last N Bars":
                            // Only the bar-count row stays visible, moved to the top row with the
                            // caption "N Bars". The Y, averaging and Z rows are all hidden.
                            m_LabelReportVolumePeriodX.Text = "N Bars";
                            m_LabelReportVolumePeriodX.Location = l_NPointCntPeriod;
                            m_TextBoxReportVolumePeriodX.Location = l_NPointCntPeriodTxt;

                            m_ComboBoxReportVolumeMovAvgX.Visible = false;
                            m_LabelReportVolumeMovAvgX.Visible = false;
                            m_TextBoxReportVolumePeriodX.Visible = true;
                            m_LabelReportVolumePeriodX.Visible = true;

                            m_ComboBoxReportVolumeMovAvgY.Visible = false;
                            m_LabelReportVolumeMovAvgY.Visible = false;
                            m_TextBoxReportVolumePeriodY.Visible = false;
                            m_LabelReportVolumePeriodY.Visible = false;
                            m_TextBoxReportVolumePercentZ.Visible = false;
                            m_LabelReportVolumePercent.Visible = false;

                            //Add only for volume or opeenIn bar period
                            m_bVolumeConditionFlag = true;
                            // This overwrites the default period of 8 set before the switch, so
                            // these conditions start at 3 bars.
                            m_TextBoxReportVolumePeriodX.Text = "3";
                            break;
                            #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is logged, and the flag and any controls already changed keep their
                // current values.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportVolumeConditions_SelectedValueChanged ", ex.Message, EnumErrrorLogType.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Sets up the open-interest panel. It resets all three text boxes, then uses
        /// OIVisibilityChanges with four flags and a period caption, and moves the period and Z
        /// rows to fixed points.
        /// </summary>
        private void m_ComboBoxOIConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                #region position array
                // Several points share coordinates: l_NPointX and l_NPointX1 are both the top row
                // (24, 67), and l_NPointCntPeriod and l_NPointCntPeriodYN are both the middle row
                // (24, 90). The Z points are the bottom row.
                Point l_NPointX = new Point(24, 67);
                Point l_NPointTxt = new Point(84, 63);

                Point l_NPointCntPeriod = new Point(24, 90);
                Point l_NPointCntPeriodTxt = new Point(84, 86);

                Point l_NPointCntPeriodZ = new Point(24, 113);
                Point l_NPointCntPeriodTxtZ = new Point(84, 109);

                Point l_NPointX1 = new Point(24, 67);
                Point l_NPointTxt1 = new Point(84, 63);

                Point l_NPointCntPeriodYN = new Point(24, 90);
                Point l_NPointCntPeriodTxtYN = new Point(84, 86);
                #endregion

                // Nothing is reset or moved when the selection is empty.
                if (null != m_ComboBoxOIConditions.SelectedItem)
                {
                    string l_StrVolumeConditionItem = m_ComboBoxOIConditions.SelectedItem.ToString();

                    // Unlike the volume handler, Z is reset here for every case before the switch,
                    // so no OI case sets its own Z default.
                    m_TextBoxOIPeriodX.Text = "8";
                    m_TextBoxOIPeriodY.Text = "21";
                    m_TextBoxOIPercentZ.Text = "0";

                    switch (l_StrVolumeConditionItem)
                    {

                        #region enumOIConditions.XCrsOvrByZPercent
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":

                            // All four flags are true. Period X goes to the middle row and Z to
                            // the bottom row, the same arrangement as the volume X/Y cases.
                            OIVisibilityChanges(true, true, true, true, "Period X");
                            m_LabelOIPeriodX.Location = l_NPointCntPeriodYN;
                            m_TextBoxOIPeriodX.Location = l_NPointCntPeriodTxtYN;

                            m_LabelOIPercent.Location = l_NPointCntPeriodZ;
                            m_TextBoxOIPercentZ.Location = l_NPointCntPeriodTxtZ;
                            break;
                        #endregion

                        #region enumOIConditions.CurrMinOIAbvPrvMinOIByZPerc
                        case "Current X Minute OI > Previous X Minute OI by Z%":
                            // Only the fourth flag is true. Z takes the top row and Period X is
                            // not moved.
                            OIVisibilityChanges(false, false, false, true, "Period X");
                            m_LabelOIPercent.Location = l_NPointX1;
                            m_TextBoxOIPercentZ.Location = l_NPointTxt1;
                            break;
                        #endregion

                        #region enumOIConditions.RisingLastN
                        case "OI Rising For Last N Bars by Z%":
                        case "OI Falling For Last N Bars by Z%":
                            // Rising and falling share one branch. The bar count goes on top and Z
                            // in the middle, and neither forces the open-in-bar radio, unlike the
                            // volume falling case.
                            OIVisibilityChanges(false, false, true, true, "N Bars");

                            m_LabelOIPeriodX.Location = l_NPointX1;
                            m_TextBoxOIPeriodX.Location = l_NPointTxt1;

                            m_LabelOIPercent.Location = l_NPointCntPeriod;
                            m_TextBoxOIPercentZ.Location = l_NPointCntPeriodTxt;
                            break;

                        #endregion

                        #region enumOIConditions.CrossOvrCrossUndrYByZPercent
                        case "OI CrossOver Y by Z%":
                        case "OI CrossUnder Y by Z%":

                            // The second and fourth flags are true. Z sits in the top row and
                            // Period X keeps its last position.
                            OIVisibilityChanges(false, true, false, true, "Period X");
                            m_LabelOIPercent.Location = l_NPointX;
                            m_TextBoxOIPercentZ.Location = l_NPointTxt;
                            break;
                        #endregion

                        #region enumOIConditions.OIBlwPrevDayCurrTimeOIByZPercent
                        case "Current X Minute OI Below Previous Day X Minute OI by Z%":
                            // All four flags are false and the open-in-bar radio is forced on. The
                            // Below and Above previous-day cases do the same things in this
                            // method.
                            OIVisibilityChanges(false, false, false, false, "Period X");
                            m_LabelOIPercent.Location = l_NPointX;
                            m_TextBoxOIPercentZ.Location = l_NPointTxt;

                            m_RBOIOpenInBar.Checked = true;
                            break;
                        #endregion

                        #region enumReportVolumeOptions.OIAbvPrevDateCurrTimeOIByZPercent
                        case "Current X Minute OI Above Previous Day X Minute OI by Z%":
                            OIVisibilityChanges(false, false, false, false, "Period X");
                            m_LabelOIPercent.Location = l_NPointX;
                            m_TextBoxOIPercentZ.Location = l_NPointTxt;

                            m_RBOIOpenInBar.Checked = true;
                            break;
                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                // The message is logged, and a partly applied OI layout is left in place.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxOIConditions_SelectedValueChanged ", ex.Message, EnumErrrorLogType.CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// Resets the Bollinger inputs and, based on the condition family, either offers the
        /// real-time mode and bar count (for crossovers) or hides them and forces open-in-bar (for
        /// above/below).
        /// </summary>
        private void m_ComboBoxBollingerConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxBollingerConditions.SelectedItem)
                {
                    // The defaults are a period of 20, a standard deviation of 2, Z of 0 and 1
                    // bar. All of them are overwritten on every condition change.
                    m_TextBoxBolPeriod.Text = "20";
                    m_TextBoxBolStdDev.Text = "2";
                    m_TextBoxBolPercentageZ.Text = "0";
                    m_TextBoxBolNoOfBars.Text = "1";

                    switch (m_ComboBoxBollingerConditions.SelectedItem.ToString())
                    {

                        #region enumBollingerConditions.XCrsOvrCrsUndrUprBandByZPercent ,enumBollingerConditions.XCrsOvrCrsUndrBtmBandByZPercent ,enumBollingerConditions.XCrsOvrCrsUndrMidBandByZPercent
                        case "OHLC CrossOver Bollinger Upper Band by Z%":
                        case "OHLC CrossUnder Bollinger Upper Band by Z%":
                        case "OHLC CrossOver Bollinger Middle Band by Z%":
                        case "OHLC CrossUnder Bollinger Middle Band by Z%":
                        case "OHLC CrossOver Bollinger Lower Band by Z%":
                        case "OHLC CrossUnder Bollinger Lower Band by Z%":
                            // Crossover and crossunder conditions are the only ones that show the
                            // real-time radio and the bar-count row. The open-in-bar selection is
                            // left as it was.
                            m_RBBollRealTime.Visible = true;
                            m_TextBoxBolNoOfBars.Visible = true;
                            m_LabelBolNoOfBars.Visible = true;
                            break;
                        #endregion

                        #region enumBollingerConditions.XAbvUprBandByZPercent ,enumBollingerConditions.XBlwUprBandByZPercent ,enumBollingerConditions.XAbvMidBandByZPercent ,enumBollingerConditions.XBlwMidBandByZPercent ,enumBollingerConditions.XBlwBtmBandByZPercent ,enumBollingerConditions.XAbvBtmBandByZPercent
                        case "OHLC Above Bollinger Upper Band by Z%":
                        case "OHLC Below Bollinger Upper Band by Z%":
                        case "OHLC Above Bollinger Middle Band by Z%":
                        case "OHLC Below Bollinger Middle Band by Z%":
                        case "OHLC Above Bollinger Lower Band by Z%":
                        case "OHLC Below Bollinger Lower Band by Z%":
                            // Open-in-bar is checked before real-time is hidden, so the selected
                            // mode is one the user can still see.
                            m_RBBollOpenInBar.Checked = true;
                            m_RBBollRealTime.Visible = false;
                            m_TextBoxBolNoOfBars.Visible = false;
                            m_LabelBolNoOfBars.Visible = false;
                            break;
                        #endregion

                        #region enumBollingerConditions.XLwBtmBandBy0_Z ,enumBollingerConditions.XAbvBtmBandBy0_Z ,enumBollingerConditions.XAbvMidBandBy0_Z ,enumBollingerConditions.XBlwMidBandBy0_Z ,enumBollingerConditions.XAbvUprBandBy0_Z ,enumBollingerConditions.XBlwUprBandBy0_Z
                        case "OHLC Above Bollinger Lower Band within 0-Z %":
                        case "OHLC Below Bollinger Lower Band within 0-Z %":
                        case "OHLC Above Bollinger Middle Band within 0-Z %":
                        case "OHLC Below Bollinger Middle Band within 0-Z %":
                        case "OHLC Above Bollinger Upper Band within 0-Z %":
                        case "OHLC Below Bollinger Upper Band within 0-Z %":
                            // This is the same as the above/below group, but Z starts at 1 instead
                            // of 0, so the "within 0-Z %" range is not empty from the start.
                            m_RBBollOpenInBar.Checked = true;
                            m_RBBollRealTime.Visible = false;
                            m_TextBoxBolNoOfBars.Visible = false;
                            m_LabelBolNoOfBars.Visible = false;
                            m_TextBoxBolPercentageZ.Text = "1";
                            break;
                            #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is logged, and any default already written to the Bollinger boxes
                // stays in place.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxBollingerConditions_SelectedValueChanged ", ex.Message, EnumErrrorLogType.CRITICAL_ERROR);
            }
        }

        #endregion
    }
}
#endregion
