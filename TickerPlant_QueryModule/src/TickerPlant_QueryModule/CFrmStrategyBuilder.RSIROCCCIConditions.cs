/*
 * Handles selection changes in four condition combo boxes of the strategy builder form: one each
 * for RSI, ROC and CCI conditions, and one for report RSI conditions. Each handler acts only when
 * an item is selected. It first resets that indicator's text boxes to default values. It then
 * switches on the item's text to choose the flags passed to the matching visibility helper and
 * where the percentage and bar-count rows sit, moving rows 22 pixels down when a zone row is added
 * above them. Any exception is caught and written to CErrorLog with the class and handler name,
 * and controls changed before the failure keep their new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// This event is triggered when the selected index of ComboBoxRSIConditionsis is changed
        /// </summary>
        /// <param name="sender">Object Sending the Event</param>
        /// <param name="e">Event</param>
        private void m_ComboBoxRSIConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // The whole handler body is wrapped so that a failure while setting control text or
            // positions is logged rather than propagated out of the event handler.
            try
            {
                // Default positions used when no zone row is shown: the percentage row at y 90 and
                // the bar-count row one row lower at y 112. Each text box sits 60 pixels right of
                // its label (84 vs 24) and 4 pixels higher (86 vs 90, 108 vs 112), so keep those
                // offsets if a row is moved.
                Point LabelRSIPercentageLocation = new Point(24, 90); 
                Point TextBoxRSIPercentageZLocation = new Point(84, 86); 
                Point LabelRSINoOfBarsLocation = new Point(24,112); 
                Point TextBoxRSINoOfBarsLocation = new Point(84,108); 
                // With no selected item, for example after the selection is cleared, the handler
                // changes nothing and the text boxes keep their current values.
                if (null != m_ComboBoxRSIConditions.SelectedItem)  
                {
                    // Every selection first resets the RSI inputs: Z% 0, period 14, moving-average
                    // period 20 and bars 1. Values typed for an earlier condition are therefore
                    // overwritten whenever the condition changes, and some cases below override
                    // these defaults again.
                    m_TextBoxRSIPercentageZ.Text = 0.ToString();
                    m_TextBoxRSIPeriod.Text = 14.ToString();
                    m_TextBoxRSIMovAvgPeriod.Text = 20.ToString();
                    m_TextBoxRSINoOfBars.Text = 1.ToString();
                    // Case labels are compared with the item's ToString text exactly, so they must
                    // match the combo box item text character for character. An item that matches
                    // no case keeps the reset defaults but leaves visibility and positions as they
                    // were.
                    switch (m_ComboBoxRSIConditions.SelectedItem.ToString())
                    {
                        // Plain moving-average crossings show no zone row, so the percentage and
                        // bar-count rows take the default positions at y 90 and y 112.
                        case "RSI CrossOver Moving Average by Z%":
                            RSIVisibilityChanges(true, false, false, false, true, false,true);
                            // Locations are set again on every selection because zone cases move
                            // these same controls down; without this, a row would stay shifted
                            // after switching back from a zone condition.
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;

                            break;

                        // Same flags and default positions as the CrossOver case above; the two
                        // differ only in the item text.
                        case "RSI CrossUnder Moving Average by Z%":

                            RSIVisibilityChanges(true, false, false, false, true, false, true);
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;

                            break;                       

                        // Both overbought crossing conditions add a zone row above the percentage
                        // row. The percentage and bar-count rows therefore move 22 pixels down,
                        // from y 90 to 112 and from 112 to 134.
                        case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                        case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                            Point LabelRSIPercentageLocationOB = new Point(24, 112); 
                            Point TextBoxRSIPercentageZLocationOB = new Point(84, 108); 
                            Point LabelRSINoOfBarsLocationOB = new Point(24, 134); 
                            Point TextBoxRSINoOfBarsLocationOB = new Point(84, 130); 

                            RSIVisibilityChanges(true, true, false, false, true, true, true);
                            
                            // One shared label serves the overbought, oversold, value and Z% rows,
                            // so each case retitles it.
                            m_LabelRSIOBOSZone.Text = "OB Zone";                                        
                            // Only the overbought text box receives a default (70) here; the
                            // oversold box is left with whatever it held.
                            m_TextBoxRSIOverBoughtZone.Text = 70.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOB;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOB;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOB;

                            break;
                        
                        // Mirror of the overbought branch with the oversold text box, label "OS
                        // Zone" and default 30. The flag list swaps the second and third arguments
                        // compared with the overbought branch; positions use the same shifted
                        // rows.
                        case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                        case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                            Point LabelRSIPercentageLocationOS = new Point(24, 112); 
                            Point TextBoxRSIPercentageZLocationOS = new Point(84, 108); 
                            Point LabelRSINoOfBarsLocationOS = new Point(24, 134); 
                            Point TextBoxRSINoOfBarsLocationOS = new Point(84, 130); 

                            // Same seven flags as the overbought branch except that the second is
                            // false and the third true.
                            RSIVisibilityChanges(true, false, true, false, true, true, true);
                            
                            m_LabelRSIOBOSZone.Text = "OS Zone";                                        
                            m_TextBoxRSIOverSoldZone.Text = 30.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOS;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOS;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOS;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOS;

                            break;

                        // Entering and exiting the overbought zone use the same zone row, default
                        // 70 and shifted positions as the overbought crossings, but pass false as
                        // the first flag where the crossing cases pass true.
                        case "RSI Entering OverBought Zone by Z%":
                        case "RSI Exiting OverBought Zone by Z%":
                            Point LabelRSIPercentageLocationOB1 = new Point(24, 112);             
                            Point TextBoxRSIPercentageZLocationOB1 = new Point(84, 108); 
                            Point LabelRSINoOfBarsLocationOB1 = new Point(24, 134); 
                            Point TextBoxRSINoOfBarsLocationOB1 = new Point(84, 130); 

                            RSIVisibilityChanges(false, true, false, false, true, true, true);
                            
                            m_LabelRSIOBOSZone.Text = "OB Zone";                                        
                            m_TextBoxRSIOverBoughtZone.Text = 70.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOB1;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOB1;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOB1;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOB1;

                            break;
                        
                        // Oversold counterpart of the entering/exiting branch: label "OS Zone",
                        // default 30, and rows shifted to y 112 and y 134.
                        case "RSI Entering OverSold Zone by Z%":
                        case "RSI Exiting OverSold Zone by Z%":                           
                            Point LabelRSIPercentageLocationOS1 = new Point(24, 112);
                            Point TextBoxRSIPercentageZLocationOS1 = new Point(84, 108);
                            Point LabelRSINoOfBarsLocationOS1 = new Point(24, 134);
                            Point TextBoxRSINoOfBarsLocationOS1 = new Point(84, 130);

                            RSIVisibilityChanges(false, false, true, false, true,true, true);
                            
                            m_LabelRSIOBOSZone.Text = "OS Zone";                                        
                            m_TextBoxRSIOverSoldZone.Text = 30.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOS1;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOS1;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOS1;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOS1;

                            break;

                        // Above/below moving-average conditions keep the default positions and
                        // pass false as the fifth flag, where the crossing cases pass true.
                        case "RSI Above Moving Average by Z%":
                        case "RSI Below Moving Average by Z%":                          
                            RSIVisibilityChanges(true, false, false, false, false, false, true);
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;

                            break;

                        // Same layout and zone default (70) as the overbought crossings, with the
                        // fifth flag false as in the other above/below cases.
                        case "RSI Above Moving Average in OverBought Zone by Z%":
                        case "RSI Below Moving Average in OverBought Zone by Z%":                           
                            Point LabelRSIPercentageLocationOB2 = new Point(24, 112);     
                            Point TextBoxRSIPercentageZLocationOB2 = new Point(84, 108);
                            Point LabelRSINoOfBarsLocationOB2 = new Point(24, 134);
                            Point TextBoxRSINoOfBarsLocationOB2 = new Point(84, 130);

                            RSIVisibilityChanges(true, true, false, false, false, true, true);
                            
                            m_LabelRSIOBOSZone.Text = "OB Zone";                                        
                            m_TextBoxRSIOverBoughtZone.Text = 70.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOB2;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOB2;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOB2;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOB2;


                            break;
                        
                        // Oversold counterpart of the branch above: label "OS Zone", default 30,
                        // rows shifted 22 pixels down.
                        case "RSI Above Moving Average in OverSold Zone by Z%":
                        case "RSI Below Moving Average in OverSold Zone by Z%":                            
                            Point LabelRSIPercentageLocationOS2 = new Point(24, 112);
                            Point TextBoxRSIPercentageZLocationOS2 = new Point(84, 108);
                            Point LabelRSINoOfBarsLocationOS2 = new Point(24, 134);
                            Point TextBoxRSINoOfBarsLocationOS2 = new Point(84, 130);

                            RSIVisibilityChanges(true, false, true, false, false, true, true);                            
                            m_LabelRSIOBOSZone.Text = "OS Zone";                                        
                            m_TextBoxRSIOverSoldZone.Text = 30.ToString();

                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocationOS2;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocationOS2;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocationOS2;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocationOS2;


                            break;

                        // Value comparisons reuse the shared label, retitled "Value", over a value
                        // text box that defaults to 50. The percentage and bar-count rows go back
                        // to the default positions, and the last flag is false, unlike every other
                        // case in this handler.
                        case "RSI Above Value":
                        case "RSI Below Value":
                            RSIVisibilityChanges(false, false, false, true, false, true, false);
                            m_LabelRSIOBOSZone.Text = "Value";
                            m_TextBoxRSIValue.Text = 50.ToString();
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;


                            break;

                        // The four N-bar conditions retitle the shared label "Z %" and override
                        // the bar count reset earlier, setting it to 5 instead of 1.
                        case "RSI Rising For Last N Bars by Z%":
                        case "RSI Falling For Last N Bars by Z%":
                        case "RSI Crossing Highest High in Last N Bars by Z%":
                        case "RSI Crossing Lowest Low in Last N Bars by Z%":
                            RSIVisibilityChanges(false, false, false, false, true, true, true);
                            m_LabelRSIOBOSZone.Text = "Z %";
                            m_TextBoxRSIPercentageZ.Text = 0.ToString(); 
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Text = 5.ToString();
                            // Only the N-bar cases in this handler set the real-time radio
                            // button's visibility directly: hidden for these four conditions and
                            // shown for the two in the next branch.
                            m_RBRSIRealTime.Visible = false;
                            break;

                        // Identical to the branch above except that the real-time radio button is
                        // made visible.
                        case "RSI CrossOver Highest High in Last N Bars by Z%":
                        case "RSI CrossUnder Lowest Low in Last N Bars by Z%":
                            RSIVisibilityChanges(false, false, false, false, true, true, true);
                            m_LabelRSIOBOSZone.Text = "Z %";
                            m_TextBoxRSIPercentageZ.Text = 0.ToString(); 
                            m_LabelRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            m_LabelRSINoOfBars.Location = LabelRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Location = TextBoxRSINoOfBarsLocation;
                            m_TextBoxRSINoOfBars.Text = 5.ToString();
                            m_RBRSIRealTime.Visible = true;
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the class and handler name; the
                // exception is not rethrown.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxRSIConditions_SelectedValueChanged ", ex.Message);
            }
        }
        /// <summary>
        /// This event is triggered when the selected index of ComboBoxReportRSIConditionsis is changed
        /// </summary>
        /// <param name="sender">Object Sending the Event</param>
        /// <param name="e">Event</param>
        private void m_ComboBoxReportRSIConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // As in the RSI handler, any failure is logged and swallowed.
            try
            {
                // The report layout has one movable row, the percentage row: y 90 by default, and
                // y 112 when a zone row is shown.
                Point LabelRSIPercentageLocation = new Point(24, 90);
                Point TextBoxRSIPercentageZLocation = new Point(84, 86);

                // Despite its name, this pair is applied to the report percentage row, moving it
                // 22 pixels down (90 to 112) when a zone row is shown above it.
                Point LabelRSINoOfBarsLocationOB = new Point(24, 112);
                Point TextBoxRSINoOfBarsLocationOB = new Point(84, 108);

                // With nothing selected the report inputs are left untouched.
                if (null != m_ComboBoxReportRSIConditions.SelectedItem)
                {
                    // Resets Z% to 0, period to 14 and moving-average period to 20 on every
                    // selection. This handler resets no bar-count field.
                    m_TextBoxReportRSIPercentageZ.Text = 0.ToString();
                    m_TextBoxReportRSIPeriod.Text = 14.ToString();
                    m_TextBoxReportRSIMovAvgPeriod.Text = 20.ToString();
                    // Exact, case-sensitive match against the report combo box item text;
                    // unmatched items change only the three reset defaults.
                    switch (m_ComboBoxReportRSIConditions.SelectedItem.ToString())
                    {
                        // Report crossings pass six flags and put the percentage row at the
                        // default y 90.
                        case "RSI CrossOver Moving Average by Z%":
                            ReportRSIVisibilityChanges(true, false, false, false, false, true);

                            m_LabelReportRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            break;

                        // Same flags and position as the CrossOver case above.
                        case "RSI CrossUnder Moving Average by Z%":

                            ReportRSIVisibilityChanges(true, false, false, false, false, true);
                            m_LabelReportRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            break;
                        
                        // The overbought crossings show the zone row with default 70 and move the
                        // percentage row down to y 112.
                        case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                        case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                            
                            ReportRSIVisibilityChanges(true, true, false, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OB Zone";
                            m_TextBoxReportRSIOverBoughtZone.Text = 70.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;

                   
                            break;

                        // Oversold counterpart: label "OS Zone", default 30, percentage row at y
                        // 112; the second and third flags swap compared with the overbought
                        // branch.
                        case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                        case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                            
                            ReportRSIVisibilityChanges(true, false, true, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OS Zone";
                            m_TextBoxReportRSIOverSoldZone.Text = 30.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;

                   
                            break;

                        // Entering/exiting overbought: same zone row and position as the
                        // overbought crossings, but the first flag is false.
                        case "RSI Entering OverBought Zone by Z%":
                        case "RSI Exiting OverBought Zone by Z%":
                            
                            ReportRSIVisibilityChanges(false, true, false, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OB Zone";
                            m_TextBoxReportRSIOverBoughtZone.Text = 70.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;

                   
                            break;

                        // Oversold counterpart of the entering/exiting branch, default 30.
                        case "RSI Entering OverSold Zone by Z%":
                        case "RSI Exiting OverSold Zone by Z%":
                            
                            ReportRSIVisibilityChanges(false, false, true, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OS Zone";
                            m_TextBoxReportRSIOverSoldZone.Text = 30.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;

                   
                            break;

                        // Above/below moving average keeps the default percentage position and
                        // passes the same flags as the plain crossings.
                        case "RSI Above Moving Average by Z%":
                        case "RSI Below Moving Average by Z%":
                            
                            ReportRSIVisibilityChanges(true, false, false, false, false, true);
                            m_LabelReportRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            break;

                        // Same flags, zone default (70) and shifted position as the overbought
                        // crossings.
                        case "RSI Above Moving Average in OverBought Zone by Z%":
                        case "RSI Below Moving Average in OverBought Zone by Z%":
                            
                            ReportRSIVisibilityChanges(true, true, false, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OB Zone";
                            m_TextBoxReportRSIOverBoughtZone.Text = 70.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;
                   
                            break;

                        // Oversold counterpart of the branch above, default 30.
                        case "RSI Above Moving Average in OverSold Zone by Z%":
                        case "RSI Below Moving Average in OverSold Zone by Z%":
                            
                            ReportRSIVisibilityChanges(true, false, true, false, true, true);

                            m_LabelReportRSIOBOSZone.Text = "OS Zone";
                            m_TextBoxReportRSIOverSoldZone.Text = 30.ToString();
                            m_LabelReportRSIPercentage.Location = LabelRSINoOfBarsLocationOB;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSINoOfBarsLocationOB;

                            break;

                            
                        
                        // The only report case that passes false as the last flag; the shared
                        // label becomes "Value" over a value box defaulting to 50, and the
                        // percentage row returns to y 90.
                        case "RSI Above Value":
                        case "RSI Below Value":
                            ReportRSIVisibilityChanges(false, false, false, true, true, false);
                            m_LabelReportRSIOBOSZone.Text = "Value";
                            m_TextBoxReportRSIValue.Text = 50.ToString(); 
                            m_LabelReportRSIPercentage.Location = LabelRSIPercentageLocation;
                            m_TextBoxReportRSIPercentageZ.Location = TextBoxRSIPercentageZLocation;
                            break;  
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message only; the exception is not rethrown.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportRSIConditions_SelectedValueChanged ", ex.Message);
            }
        }

        /// <summary>
        /// This event is triggered when the selected index of ComboBoxROCConditionsis is changed
        /// </summary>
        /// <param name="sender">Object Sending the Event</param>
        /// <param name="e">Event</param>
        private void m_ComboBoxROCConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // Failures are logged and swallowed, as in the other handlers.
            try
            {
                // The bar-count row has two positions: y 135 when a moving-average or value row
                // precedes it, and y 113, 22 pixels higher, for the zero-line crossings. Each text
                // box sits 4 pixels above its label.
                Point LabelROCNoOfBarsLocation = new Point(24, 135); 
                Point TextBoxROCNoOfBarsLocation = new Point(84, 131); 

                Point LabelROCNoOfBarsLocationZero = new Point(24, 113); 
                Point TextBoxROCNoOfBarsLocationZero = new Point(84, 109); 
                // Nothing is reset when the selection is empty.
                if (null != m_ComboBoxROCConditions.SelectedItem)
                {
                    // Resets Z% 0, period 12, moving-average period 20, value 0.01 and bars 1 on
                    // every selection.
                    m_TextBoxROCPercentageZ.Text = 0.ToString();
                    m_TextBoxROCPeriod.Text = 12.ToString();
                    m_TextBoxROCMovAvgPeriod.Text = 20.ToString();
                    // double.ToString uses the current culture, so this becomes "0,01" under
                    // cultures with a comma decimal separator; whatever reads this box must parse
                    // with the same culture.
                    m_TextBoxROCValue.Text = 0.01.ToString();
                    m_TextBoxROCNoOfBars.Text = 1.ToString(); 
                    // Exact match against the combo box item text; an unmatched item keeps the
                    // defaults and the previous layout.
                    switch (m_ComboBoxROCConditions.SelectedItem.ToString())
                    {
                        // All six moving-average crossing conditions share one layout: flags
                        // (true, false, true, true) and the bar-count row at y 135. The zero-line
                        // variants differ from the plain ones only in item text.
                        case "ROC CrossOver Moving Average by Z%":
                        case "ROC CrossUnder Moving Average by Z%":
                        case "ROC CrossOver Moving Average Above Zero-Line by Z%":
                        case "ROC CrossOver Moving Average Below Zero-Line by Z%":
                        case "ROC CrossUnder Moving Average Above Zero-Line by Z%":
                        case "ROC CrossUnder Moving Average Below Zero-Line by Z%":
                            ROCVisibilityChanges(true, false, true, true);

                            m_LabelROCNoOfBars.Location = LabelROCNoOfBarsLocation;
                            m_TextBoxROCNoOfBars.Location = TextBoxROCNoOfBarsLocation;
                            break;

                        // Zero-line crossings pass only the last flag as true and move the
                        // bar-count row up to y 113.
                        case "ROC CrossOver Zero-Line":
                        case "ROC CrossUnder Zero-Line":
                            ROCVisibilityChanges(false, false, false, true);
                            m_LabelROCNoOfBars.Location = LabelROCNoOfBarsLocationZero;
                            m_TextBoxROCNoOfBars.Location = TextBoxROCNoOfBarsLocationZero;
                            break;                       

                        // Value crossings swap the first two flags compared with the
                        // moving-average crossings and keep the bar-count row at y 135.
                        case "ROC CrossOver Value by Z%":
                        case "ROC CrossUnder Value by Z%":
                            ROCVisibilityChanges(false, true, true, true);

                            m_LabelROCNoOfBars.Location = LabelROCNoOfBarsLocation;
                            m_TextBoxROCNoOfBars.Location = TextBoxROCNoOfBarsLocation;

                            break;

                        // Above/below moving-average conditions check the open-in-bar radio button
                        // before calling the visibility helper and pass false as the last flag.
                        // The bar-count row is still placed at y 135.
                        case "ROC Above Moving Average by Z%":
                        case "ROC Below Moving Average by Z%":
                        case "ROC Above Moving Average Above Zero-Line by Z%":
                        case "ROC Above Moving Average Below Zero-Line by Z%":
                        case "ROC Below Moving Average Above Zero-Line by Z%":
                        case "ROC Below Moving Average Below Zero-Line by Z%":
                            m_RBROCOpenInBar.Checked = true;  
                            ROCVisibilityChanges(true, false, true, false);
                            m_LabelROCNoOfBars.Location = LabelROCNoOfBarsLocation;
                            m_TextBoxROCNoOfBars.Location = TextBoxROCNoOfBarsLocation;

                           

                            break;

                        // Value comparisons select the same radio button and pass only the second
                        // flag as true.
                        case "ROC Above Value":
                        case "ROC Below Value":
                            m_RBROCOpenInBar.Checked = true;
                            ROCVisibilityChanges(false, true, false, false);
                            m_LabelROCNoOfBars.Location = LabelROCNoOfBarsLocation;
                            m_TextBoxROCNoOfBars.Location = TextBoxROCNoOfBarsLocation;

                            break;

                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message only; the exception is not rethrown.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxROCConditions_SelectedValueChanged ", ex.Message);
            }
        }
        /// <summary>
        /// This event is triggered when the selected index of ComboBoxCCIConditionsis is changed
        /// </summary>
        /// <param name="sender">Object Sending the Event</param>
        /// <param name="e">Event</param>
        private void m_ComboBoxCCIConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // Failures are logged and swallowed, as in the other handlers.
            try
            {
                // Two layouts. Without a zone row, the percentage row is at y 90 and the bar-count
                // row at y 113. With a zone row, both shift 22 pixels down, to y 113 and y 135,
                // and both the overbought and oversold cases use that second layout.
                Point LabelCCIPercentageLocation = new Point(24, 90);
                Point TextBoxCCIPercentageZLocation = new Point(84, 86);
                Point LabelCCINoOfBarsLocation = new Point(24, 113);
                Point TextBoxCCINoOfBarsLocation = new Point(84, 109);
                Point LabelCCIPercentageLocationOB = new Point(24, 113);
                Point TextBoxCCIPercentageZLocationOB = new Point(84, 109);
                Point LabelCCINoOfBarsLocationOB = new Point(24, 135);
                Point TextBoxCCINoOfBarsLocationOB = new Point(84, 131);
                // An empty selection leaves every CCI input unchanged.
                if (null != m_ComboBoxCCIConditions.SelectedItem)
                {
                    // Resets Z% 0, period 20, moving-average period 20 and bars 1 on every
                    // selection.
                    m_TextBoxCCIPercentageZ.Text = 0.ToString();
                    m_TextBoxCCIPeriod.Text = 20.ToString();
                    m_TextBoxCCIMovAvgPeriod.Text = 20.ToString();
                    m_TextBoxCCINoOfBars.Text = 1.ToString();

                    // Exact match against the combo box item text; an unmatched item keeps the
                    // defaults and the previous layout.
                    switch (m_ComboBoxCCIConditions.SelectedItem.ToString())
                    {
                        // Moving-average crossings use the layout without a zone row.
                        case "CCI CrossOver Moving Average by Z%":
                        case "CCI CrossUnder Moving Average by Z%":
                            CCIVisibilityChanges(true, false, false, false, true, false);
                            m_LabelCCIPercentage.Location = LabelCCIPercentageLocation;
                            m_TextBoxCCIPercentageZ.Location = TextBoxCCIPercentageZLocation;
                            m_LabelCCINoOfBars.Location = LabelCCINoOfBarsLocation;
                            m_TextBoxCCINoOfBars.Location = TextBoxCCINoOfBarsLocation;

                            break;

                        // Overbought entering/exiting show the zone row with default 100 and use
                        // the shifted layout.
                        case "CCI Entering OverBought Zone by Z%":
                        case "CCI Exiting OverBought Zone by Z%":
                            CCIVisibilityChanges(false, true, false, false, true, true);

                            m_LabelCCIOBOSZone.Text = "OB Zone";
                            m_TextBoxCCIOverBoughtZone.Text = 100.ToString();
                            m_LabelCCIPercentage.Location = LabelCCIPercentageLocationOB;
                            m_TextBoxCCIPercentageZ.Location = TextBoxCCIPercentageZLocationOB;
                            m_LabelCCINoOfBars.Location = LabelCCINoOfBarsLocationOB;
                            m_TextBoxCCINoOfBars.Location = TextBoxCCINoOfBarsLocationOB;

                            break;

                        // Oversold counterpart: label "OS Zone", default -100, shifted layout,
                        // with the second and third flags swapped.
                        case "CCI Entering OverSold Zone by Z%":
                        case "CCI Exiting OverSold Zone by Z%":
                            CCIVisibilityChanges(false, false, true, false, true, true);

                            m_LabelCCIOBOSZone.Text = "OS Zone";
                            // The parentheses are required: without them the minus would apply to
                            // the string returned by 100.ToString(), which does not compile.
                            m_TextBoxCCIOverSoldZone.Text = (-100).ToString();
                            m_LabelCCIPercentage.Location = LabelCCIPercentageLocationOB;
                            m_TextBoxCCIPercentageZ.Location = TextBoxCCIPercentageZLocationOB;
                            m_LabelCCINoOfBars.Location = LabelCCINoOfBarsLocationOB;
                            m_TextBoxCCINoOfBars.Location = TextBoxCCINoOfBarsLocationOB;


                            break;

                        // Above/below moving average checks the open-in-bar radio button, retitles
                        // the shared label "CCI Value" and defaults the value box to 100. Only the
                        // percentage row is repositioned, so the bar-count row keeps its previous
                        // location.
                        case "CCI Above Moving Average by Z%":
                        case "CCI Below Moving Average by Z%":                           
                            CCIVisibilityChanges(true, false, false, false, false, false);                            
                            m_RBCCIOpenInBar.Checked = true;
                            m_LabelCCIOBOSZone.Text = "CCI Value";
                            m_TextBoxCCIValue.Text = 100.ToString();
                            m_LabelCCIPercentage.Location = LabelCCIPercentageLocation;
                            m_TextBoxCCIPercentageZ.Location = TextBoxCCIPercentageZLocation;

                            break;

                        // Value comparisons set the same radio button, label and default of 100
                        // but reposition neither row, so both keep the positions left by the
                        // earlier selection.
                        case "CCI Above Value":
                        case "CCI Below Value":

                            CCIVisibilityChanges(false, false, false, true, false, true);                            
                            m_RBCCIOpenInBar.Checked = true;
                            m_LabelCCIOBOSZone.Text = "CCI Value";
                            m_TextBoxCCIValue.Text = 100.ToString();

                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                // Logs the message only; the exception is not rethrown.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxCCIConditions_SelectedValueChanged ", ex.Message);
            }
        }
    }

}
