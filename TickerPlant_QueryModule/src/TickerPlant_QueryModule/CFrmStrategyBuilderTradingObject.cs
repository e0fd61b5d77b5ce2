/*
 * Drives the condition pickers of the strategy builder form for the TEMA, ATR, Alligator and
 * report Alligator sections by showing, hiding, moving and refilling the controls each chosen
 * condition needs. Each condition handler writes default numbers into its section's text boxes and
 * then switches on the selected item's text. The TEMA and Alligator handlers then show either the
 * X period controls or the OHLC combo, place the Z% and bar-count rows at fixed pixel points, and
 * sometimes force the open-in-bar radio on. Radio handlers enable a bar-count box only while
 * open-in-bar is checked, and for ATR the bar count also decides whether the bar condition combo
 * is usable. Small handlers copy an X combo's selection to its Y partner and turn a LIPS, TEETH or
 * JAW choice into a period of 5, 8 or 13.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_TPContributors;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        //-------------------------------------------------------------------------- TEMA -------------------------------------------------------- 

        private void m_ComboBoxTEMAConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any exception in the body is logged at Critical level and swallowed, so the panel
            // may be left part-updated instead of the event failing.
            try
            {
                // Fixed pixel points for the Z% row and the bar-count row. Labels sit at x=24 and
                // their text boxes at x=84, 4 pixels higher than the label. The first four are the
                // X layout and the last four the OHLC layout, which is 22 pixels higher: the Z
                // label is at y=135 vs 113 and the bars label at 157 vs 135. In the OHLC layout
                // the bar row takes the Z row's X-layout spot.
                Point pointpercentage = new Point(24, 135);
                Point pointpercentage1 = new Point(84, 131);
                Point pointpercentage2 = new Point(24, 113);
                Point pointpercentage3 = new Point(84, 109);
                Point pointsetbars = new Point(24, 157);
                Point pointsetbars1 = new Point(84, 153);
                Point pointsetbars2 = new Point(24, 135);
                Point pointsetbars3 = new Point(84, 131);

                //Default values
                m_txtTEMAPeriodY.Text = (21).ToString();
                // With the line above, these are written before the selection is checked, so even
                // a cleared combo resets Y to 21, Z to 0 and bars to 1.
                m_txtTEMAPercentageZ.Text = (0).ToString();
                m_txtTEMANoOfBars.Text = (1).ToString();

                // A null selection, for instance a cleared combo, leaves visibility and layout as
                // they were.
                if (null != m_ComboBoxTEMAConditions.SelectedItem)
                {
                    // Matching uses the item's ToString text, so each case string must equal the
                    // combo's item text exactly. Text that matches no case gets only the defaults
                    // above.
                    switch (m_ComboBoxTEMAConditions.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":

                            // Cross conditions show the X period box and X combo, hide the OHLC
                            // combo, and offer the real-time radio and the bar count.
                            m_txtTEMAPeriodX.Show();
                            m_LabelTEMAPeriodX.Show();
                            m_ComboBoxTEMAX.Visible = true;
                            m_ComboBoxTEMAOHLC.Visible = false;
                            m_RBTEMARealTime.Visible = true;
                            m_txtTEMANoOfBars.Visible = true;
                            m_LabelTEMANoOfBars.Visible = true;

                            //Default values
                            m_txtTEMAPeriodX.Text = (8).ToString();


                           
                            // X layout: the Z label goes to (24,135) and the bars label to
                            // (24,157), each box 60 pixels to the right.
                            m_LabelTEMAPercentageZ.Location = pointpercentage;
                            m_txtTEMAPercentageZ.Location = pointpercentage1;
                            m_LabelTEMANoOfBars.Location = pointsetbars;
                            m_txtTEMANoOfBars.Location = pointsetbars1;
                           
                            break;

                        case "X Above Y by Z%":
                        case "X Below Y by Z%":

                            // Above/Below conditions keep the X controls but hide the real-time
                            // radio and the bar count, and force open-in-bar on.
                            m_txtTEMAPeriodX.Show();
                            m_LabelTEMAPeriodX.Show();
                            m_ComboBoxTEMAX.Visible = true;
                            m_ComboBoxTEMAOHLC.Visible = false;

                            // When the radio was not already checked, this raises its
                            // CheckedChanged event; if the handler below is attached, it enables
                            // the bar-count box, which is hidden a few lines later.
                            m_RBTEMAOpenInBar.Checked = true;

                            m_RBTEMARealTime.Visible = false;
                            m_txtTEMANoOfBars.Visible = false;
                            m_LabelTEMANoOfBars.Visible = false;

                            //Default values
                            m_txtTEMANoOfBars.Text = (1).ToString();
                            m_txtTEMAPeriodX.Text = (8).ToString();


                            m_LabelTEMAPercentageZ.Location = pointpercentage;
                            m_txtTEMAPercentageZ.Location = pointpercentage1;
                            m_LabelTEMANoOfBars.Location = pointsetbars;
                            m_txtTEMANoOfBars.Location = pointsetbars1;
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":

                            // OHLC conditions swap the X period box and X combo for the OHLC combo
                            // and keep the real-time radio and the bar count.
                            m_txtTEMAPeriodX.Hide();
                            m_LabelTEMAPeriodX.Hide();
                            m_ComboBoxTEMAX.Visible = false;
                            m_ComboBoxTEMAOHLC.Visible = true;

                            m_RBTEMARealTime.Visible = true;
                            m_txtTEMANoOfBars.Visible = true;
                            m_LabelTEMANoOfBars.Visible = true;

                            //Default values
                            m_txtTEMAPeriodX.Text = (1).ToString();

                            // OHLC layout moves the Z label up to (24,113) and the bars label to
                            // (24,135).
                            m_LabelTEMAPercentageZ.Location = pointpercentage2;
                            m_txtTEMAPercentageZ.Location = pointpercentage3;
                            m_LabelTEMANoOfBars.Location = pointsetbars2;
                            m_txtTEMANoOfBars.Location = pointsetbars3;
                            break;

                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":

                            m_txtTEMAPeriodX.Hide();
                            m_LabelTEMAPeriodX.Hide();
                            m_ComboBoxTEMAX.Visible = false;
                            m_ComboBoxTEMAOHLC.Visible = true;

                            // As in the X Above/Below case, forcing open-in-bar may raise
                            // CheckedChanged before the bar-count controls are hidden.
                            m_RBTEMAOpenInBar.Checked = true;

                            m_RBTEMARealTime.Visible = false;
                            m_txtTEMANoOfBars.Visible = false;
                            m_LabelTEMANoOfBars.Visible = false;

                            //Default Values
                            m_txtTEMANoOfBars.Text = (1).ToString();
                            m_txtTEMAPeriodX.Text = (1).ToString();

                            m_LabelTEMAPercentageZ.Location = pointpercentage2;
                            m_txtTEMAPercentageZ.Location = pointpercentage3;
                            m_LabelTEMANoOfBars.Location = pointsetbars2;
                            m_txtTEMANoOfBars.Location = pointsetbars3;
                            break;

                    }
                }
            }
            catch ( Exception exp )
            {
                // Only the exception message is logged, not its stack.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxTEMAConditions_SelectedValueChanged ", exp.Message, (short) ErrorLevel.Critical);
            }
        }


        /// <summary>
        /// Keeps Y's input in step with X: picking an item in X selects the same item in Y.
        /// </summary>
        private void m_ComboBoxTEMAInputX_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboBoxTEMAInputY.SelectedItem = m_ComboBoxTEMAInputX.SelectedItem;
        }



        /// <summary>
        /// The TEMA bar-count box is editable only while open-in-bar is checked; unchecking
        /// disables it but keeps its text.
        /// </summary>
        private void m_RBTEMAOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBTEMAOpenInBar.Checked)
            {
                m_txtTEMANoOfBars.Enabled = true;
            }
            else
            {
                m_txtTEMANoOfBars.Enabled = false;
            }

        }

        //-------------------------------------------------- ATR ------------------------------------------------------------------   

        private void m_ComboBoxATRConditions_SelectedValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Every ATR case places the Z label at (24,90) and the bars label at (24,112),
                // with each text box at x=84 and 4 pixels higher.
                Point pointpercentage = new Point(24, 90);
                Point pointpercentage1 = new Point(84, 86);
                Point pointpercentage2 = new Point(24, 112);
                Point pointpercentage3 = new Point(84, 108);
                Point pointsetbars = new Point(24, 112);
                Point pointsetbars1 = new Point(84, 108);
                Point pointsetbars2 = new Point(24, 134);
                Point pointsetbars3 = new Point(84, 130);


                // Unlike the TEMA handler, defaults are written only when something is selected: Z
                // 0, ATR period 14, moving average period 20, bars 1.
                if (null != m_ComboBoxATRConditions.SelectedItem)
                {
                    // Default values
                    m_TextBoxATRPercentageZ.Text = (0).ToString();
                    m_TextBoxATRPeriod.Text = (14).ToString();
                    m_TextBoxATRMovAvgPeriod.Text = (20).ToString();
                    // If the TextChanged handler below is attached, writing 1 here resets the bar
                    // condition combo to its first item and disables it, because 1 is not more
                    // than one.
                    m_TextBoxATRNoOfBars.Text = (1).ToString();

                    switch (m_ComboBoxATRConditions.SelectedItem.ToString())
                    {
                        // Cross conditions pass (true, false, false, false, true, false, true):
                        // moving-average controls, the bar-count group and Z are all shown.
                        case "ATR CrossOver Moving Average by Z%":
                        case "ATR CrossUnder Moving Average by Z%":

                            //To be visible
                            ATRVisibilityChanges(true, false, false, false, true, false, true);


                            m_LabelATRPercentage.Location = pointpercentage;
                            m_TextBoxATRPercentageZ.Location = pointpercentage1;
                            m_LabelATRNoOfBars.Location = pointsetbars;
                            m_TextBoxATRNoOfBars.Location = pointsetbars1;
                            break;

                        // Above/Below pass false for the bar count, which hides the bar box,
                        // real-time radio and bar-condition combo, but they keep Z and the
                        // moving-average controls.
                        case "ATR Above Moving Average by Z%":
                        case "ATR Below Moving Average by Z%":

                            //To be visible
                            ATRVisibilityChanges(true, false, false, false, false, false, true);


                            m_LabelATRPercentage.Location = pointpercentage;
                            m_TextBoxATRPercentageZ.Location = pointpercentage1;
                            m_LabelATRNoOfBars.Location = pointsetbars;
                            m_TextBoxATRNoOfBars.Location = pointsetbars1;
                            // Open-in-bar is forced here after positioning; with bars just set to
                            // 1, the radio handler leaves the bar condition combo's Enabled state
                            // as it was.
                            m_RBATROpenInBar.Checked = true;
                            break;


                        // Value conditions pass false for Z and for the bar count, so only the
                        // moving-average controls stay visible from the flagged groups.
                        case "ATR Above Value":
                        case "ATR Below Value":

                            //To be visible
                            ATRVisibilityChanges(true, false, false, false, false, true, false);
                            m_RBATROpenInBar.Checked = true;

                            m_LabelATRPercentage.Location = pointpercentage;
                            m_TextBoxATRPercentageZ.Location = pointpercentage1;
                            m_LabelATRNoOfBars.Location = pointsetbars;
                            m_TextBoxATRNoOfBars.Location = pointsetbars1;
                            break;
                    }
                }

            }
            catch(Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxATRConditions_SelectedValueChanged ", exp.Message, (short) ErrorLevel.Critical);
            }
        }


        /// <summary>
        /// Sets ATR panel visibility in groups. f_bMovAvg drives the moving-average period, field
        /// type and moving-average combos with their labels. f_bZ drives the Z% box and label.
        /// f_bNoOfBars drives the bar-count box and label, the real-time radio, and the
        /// bar-condition label and combo.
        /// </summary>
        public void ATRVisibilityChanges(bool f_bMovAvg, bool f_bOverBought, bool f_bOverSold, bool f_bATRValue, bool f_bNoOfBars, bool f_bATRLabel, bool f_bZ)
        {
            m_TextBoxATRMovAvgPeriod.Visible = f_bMovAvg;
            m_LabelATRMovAvgPeriod.Visible = f_bMovAvg;
            m_ComboBoxATRFieldType.Visible = f_bMovAvg;
            m_LabelATRFieldType.Visible = f_bMovAvg;
            m_ComboBoxATRMovAvg.Visible = f_bMovAvg;
            m_LabelATRMovAvg.Visible = f_bMovAvg;
            m_TextBoxATRPercentageZ.Visible = f_bZ;
            m_LabelATRPercentage.Visible = f_bZ;
            m_TextBoxATRNoOfBars.Visible = f_bNoOfBars;
            m_LabelATRNoOfBars.Visible = f_bNoOfBars;
            m_RBATRRealTime.Visible = f_bNoOfBars;
            m_LabelATRBarCond.Visible = f_bNoOfBars;
            m_ComboBoxATRBarCond.Visible = f_bNoOfBars;
        }

        /// <summary>
        /// Checking open-in-bar enables the bar box and enables the bar condition combo only for a
        /// count above one. For example, "3" enables the combo, while "1" leaves its Enabled state
        /// as it was. Only the else branch and the TextChanged handler disable it.
        /// </summary>
        private void m_RBATROpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBATROpenInBar.Checked)
            {
                m_TextBoxATRNoOfBars.Enabled = true;

                // Blank or non-numeric text is treated as "not more than one" and leaves the combo
                // as it is.
                int nBars;
                if(m_TextBoxATRNoOfBars.Text != "" && int.TryParse(m_TextBoxATRNoOfBars.Text, out nBars) && nBars > 1)
                    m_ComboBoxATRBarCond.Enabled = true;
            }
            else
            {
                // Leaving open-in-bar disables the bar box, moves the bar condition combo back to
                // its first item and disables it, so an earlier choice is not carried over.
                m_TextBoxATRNoOfBars.Enabled = false;

                m_ComboBoxATRBarCond.SelectedIndex = 0;
                m_ComboBoxATRBarCond.Enabled = false;
            }
        }

        private void m_TextBoxATRNoOfBars_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Worked cases: "5" enables the combo. "1", "" or "x" reset it to its first item and
        /// disable it.
        /// </summary>
        private void m_TextBoxATRNoOfBars_TextChanged(object sender, EventArgs e)
        {
            // The same rule as the OpenInBar handler: the bar condition combo only makes sense
            // when more than one bar is counted. Blank or non-numeric text is treated as "not
            // more than one".
            int nBars;
            if(m_TextBoxATRNoOfBars.Text != "" && int.TryParse(m_TextBoxATRNoOfBars.Text, out nBars) && nBars > 1)
            {
                m_ComboBoxATRBarCond.Enabled = true;
            }
            else
            {
                // The count check keeps SelectedIndex = 0 from being set on an empty item list,
                // which would throw.
                if (m_ComboBoxATRBarCond.Items.Count > 0)
                    m_ComboBoxATRBarCond.SelectedIndex = 0;

                m_ComboBoxATRBarCond.Enabled = false;
            }
        }


        private void m_RBMovAvgRealTime_CheckedChanged(object sender, EventArgs e)
        {

        }


        //------------------------------------------- ALLIGATOR Strategy -----------------------------
        
        private void m_ComboBoxAlligatorConditions_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Alligator X layout puts the Z label at (24,160) and the bars label at (24,182).
                // The OHLC layout is again 22 pixels higher, at (24,138) and (24,160).
                Point pointpercentage = new Point(24, 160);
                Point pointpercentage1 = new Point(84, 156);
                Point pointpercentage2 = new Point(24, 138);
                Point pointpercentage3 = new Point(84, 134);
                Point pointsetbars = new Point(24, 182);
                Point pointsetbars1 = new Point(84, 178);
                Point pointsetbars2 = new Point(24, 160);
                Point pointsetbars3 = new Point(84, 156);
        
                //Default values
                m_TextBoxAlligatorPeriodY.Text = (21).ToString();
                // As in TEMA, these run before the selection check, so a null selection still
                // resets Y to 21, Z to 0 and bars to 1.
                m_TextBoxAlligatorPercentageZ.Text = (0).ToString();
                m_TextBoxAlligatorNoOfBars.Text = (1).ToString();

                if (null != m_ComboBoxAlligatorConditions.SelectedItem)
                {
                    // Matches the item text against the same eight condition strings as the TEMA
                    // handler.
                    switch (m_ComboBoxAlligatorConditions.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":

                            m_TextBoxAlligatorPeriodX.Show();
                            m_LabelAlligatorPeriodX.Show();
                            m_ComboBoxAlligatorX.Visible = true;
                            m_ComboBoxAlligatorOHLC.Visible = false;
                            m_RBAlligatorRealTime.Visible = true;
                            m_TextBoxAlligatorNoOfBars.Visible = true;
                            m_LabelAlligatorNoOfBars.Visible = true;

                            //Default values
                            DefaultValuesForAlligator();

                            // DefaultValuesForAlligator runs in each case after visibility is set,
                            // so any line written after that call, such as the bars and X period
                            // values below, overrides what it set.
                            m_LabelAlligatorPercentage.Location = pointpercentage;
                            m_TextBoxAlligatorPercentageZ.Location = pointpercentage1;
                            m_LabelAlligatorNoOfBars.Location = pointsetbars;
                            m_TextBoxAlligatorNoOfBars.Location = pointsetbars1;
                            // X conditions enable the X type combo; its handler then writes 5, 8
                            // or 13 into the X period.
                            m_ComboBoxAlligatorTypeX.Enabled = true;
                            break;

                        case "X Above Y by Z%":
                        case "X Below Y by Z%":

                            m_TextBoxAlligatorPeriodX.Show();
                            m_LabelAlligatorPeriodX.Show();
                            m_ComboBoxAlligatorX.Visible = true;
                            m_ComboBoxAlligatorOHLC.Visible = false;

                            // Forces open-in-bar before the real-time radio and bar count are
                            // hidden, as in the TEMA handler.
                            m_RBAlligatorOpenInBar.Checked = true;

                            m_RBAlligatorRealTime.Visible = false;
                            m_TextBoxAlligatorNoOfBars.Visible = false;
                            m_LabelAlligatorNoOfBars.Visible = false;

                            //Default values
                            DefaultValuesForAlligator();

                            // Written after the defaults call, so bars ends at 1 whatever that
                            // call set.
                            m_TextBoxAlligatorNoOfBars.Text = (1).ToString();
                            
                            m_LabelAlligatorPercentage.Location = pointpercentage;
                            m_TextBoxAlligatorPercentageZ.Location = pointpercentage1;
                            m_LabelAlligatorNoOfBars.Location = pointsetbars;
                            m_TextBoxAlligatorNoOfBars.Location = pointsetbars1;
                            m_ComboBoxAlligatorTypeX.Enabled = true;
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":

                            m_TextBoxAlligatorPeriodX.Hide();
                            m_LabelAlligatorPeriodX.Hide();
                            m_ComboBoxAlligatorX.Visible = false;
                            m_ComboBoxAlligatorOHLC.Visible = true;

                            m_RBAlligatorRealTime.Visible = true;
                            m_TextBoxAlligatorNoOfBars.Visible = true;
                            m_LabelAlligatorNoOfBars.Visible = true;

                            //Default values
                            DefaultValuesForAlligator();

                            // Written after the defaults call, so the hidden X period ends at 1.
                            m_TextBoxAlligatorPeriodX.Text = (1).ToString();
                            
                            m_LabelAlligatorPercentage.Location = pointpercentage2;
                            m_TextBoxAlligatorPercentageZ.Location = pointpercentage3;
                            m_LabelAlligatorNoOfBars.Location = pointsetbars2;
                            m_TextBoxAlligatorNoOfBars.Location = pointsetbars3;
                            // OHLC conditions disable the X type combo, so the user cannot pick
                            // LIPS, TEETH or JAW to overwrite the X period of 1.
                            m_ComboBoxAlligatorTypeX.Enabled = false;
                            break;

                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":

                            m_TextBoxAlligatorPeriodX.Hide();
                            m_LabelAlligatorPeriodX.Hide();
                            m_ComboBoxAlligatorX.Visible = false;
                            m_ComboBoxAlligatorOHLC.Visible = true;

                            m_RBAlligatorOpenInBar.Checked = true;

                            m_RBAlligatorRealTime.Visible = false;
                            m_TextBoxAlligatorNoOfBars.Visible = false;
                            m_LabelAlligatorNoOfBars.Visible = false;

                            //Default Values
                            DefaultValuesForAlligator();

                            m_TextBoxAlligatorNoOfBars.Text = (1).ToString();
                            m_TextBoxAlligatorPeriodX.Text = (1).ToString();

                            m_LabelAlligatorPercentage.Location = pointpercentage2;
                            m_TextBoxAlligatorPercentageZ.Location = pointpercentage3;
                            m_LabelAlligatorNoOfBars.Location = pointsetbars2;
                            m_TextBoxAlligatorNoOfBars.Location = pointsetbars3;
                            m_ComboBoxAlligatorTypeX.Enabled = false;
                            break;

                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxAlligatorConditions_SelectedValueChanged ", exp.Message, (short)ErrorLevel.Critical);
            }
        }




        /// <summary>
        /// The Alligator bar-count box is editable only while open-in-bar is checked.
        /// </summary>
        private void m_RBAlligatorOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBAlligatorOpenInBar.Checked)
            {
                m_TextBoxAlligatorNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxAlligatorNoOfBars.Enabled = false;
            }
        }

        /// <summary>
        /// Maps the X type to the X period: LIPS 5, TEETH 8, JAW 13. Any other item leaves the text
        /// as it was. At most one test can match, since each compares the same text.
        /// </summary>
        private void m_ComboBoxAlligatorTypeX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "LIPS")
            {
                m_TextBoxAlligatorPeriodX.Text = (5).ToString();
            }
            if(m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "TEETH")
            {
                m_TextBoxAlligatorPeriodX.Text = (8).ToString();
            }
            if (m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "JAW")
            {
                m_TextBoxAlligatorPeriodX.Text = (13).ToString();
            }
        }

        /// <summary>
        /// Same mapping for Y. Choosing JAW, for example, replaces the default Y period of 21 with
        /// 13.
        /// </summary>
        private void m_ComboBoxAlligatorTypeY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "LIPS")
            {
                m_TextBoxAlligatorPeriodY.Text = (5).ToString();
            }
            if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "TEETH")
            {
                m_TextBoxAlligatorPeriodY.Text = (8).ToString();
            }
            if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "JAW")
            {
                m_TextBoxAlligatorPeriodY.Text = (13).ToString();
            }

        }

        //------------------------------------------------  Report - Alligator --------------------------

        private void m_ComboBoxReportAlligatorConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Point pointpercentage = new Point(24, 135);
                Point pointpercentage1 = new Point(84, 131);
                Point pointpercentage2 = new Point(24, 114);
                Point pointpercentage3 = new Point(84, 109);



                //Default values
                m_TextBoxReportAlligatorPercentageZ.Text = (0).ToString();


                // Only Z is defaulted here, to 0, before the selection check. This handler moves
                // no controls and sets no bar count.
                if (null != m_ComboBoxReportAlligatorConditions.SelectedItem)
                {
                    switch (m_ComboBoxReportAlligatorConditions.SelectedItem.ToString())
                    {
                        // All four X conditions share one branch: the X period and X combo are
                        // shown, the OHLC combo is hidden and the X type combo is enabled.
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":

                            m_TextBoxReportAlligatorPeriodX.Show();
                            m_LabelReportAlligatorPeriodX.Show();
                            m_ComboBoxReportAlligatorX.Visible = true;
                            m_ComboBoxReportAlligatorOHLC.Visible = false;

                            //Default values
                            DefaultValuesForAlligatorReport();

                            m_ComboReportAlligatorX.Enabled = true;
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":
                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":

                            //Default values
                            DefaultValuesForAlligatorReport();

                            // OHLC conditions disable the X type combo, hide the X period and X
                            // combo, and show the OHLC combo. The X period then ends at 1 because
                            // it is written after the last defaults call.
                            m_ComboReportAlligatorX.Enabled = false;
                            m_TextBoxReportAlligatorPeriodX.Hide();
                            m_LabelReportAlligatorPeriodX.Hide();
                            m_ComboBoxReportAlligatorX.Visible = false;
                            m_ComboBoxReportAlligatorOHLC.Visible = true;

                            //Default Values
                            DefaultValuesForAlligatorReport();

                            m_TextBoxReportAlligatorPeriodX.Text = (1).ToString();
                            break;

                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportAlligatorConditions_SelectedValueChanged ", exp.Message, (short)ErrorLevel.Critical);
            }
        }

        /// <summary>
        /// Report X type mapping: LIPS 5, TEETH 8, JAW 13 into the report X period; other items
        /// change nothing.
        /// </summary>
        private void m_ComboReportAlligatorX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboReportAlligatorX.SelectedItem.ToString() == "LIPS")
            {
                m_TextBoxReportAlligatorPeriodX.Text = (5).ToString();
            }
            if (m_ComboReportAlligatorX.SelectedItem.ToString() == "TEETH")
            {
                m_TextBoxReportAlligatorPeriodX.Text = (8).ToString();
            }
            if (m_ComboReportAlligatorX.SelectedItem.ToString() == "JAW")
            {
                m_TextBoxReportAlligatorPeriodX.Text = (13).ToString();
            }
        }

        /// <summary>
        /// Same mapping for the report Y period.
        /// </summary>
        private void m_ComboReportAlligatorY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboReportAlligatorY.SelectedItem.ToString() == "LIPS")
            {
                m_TextBoxReportAlligatorPeriodY.Text = (5).ToString();
            }
            if (m_ComboReportAlligatorY.SelectedItem.ToString() == "TEETH")
            {
                m_TextBoxReportAlligatorPeriodY.Text = (8).ToString();
            }
            if (m_ComboReportAlligatorY.SelectedItem.ToString() == "JAW")
            {
                m_TextBoxReportAlligatorPeriodY.Text = (13).ToString();
            }

        }

        /// <summary>
        /// Selecting an Alligator X source selects the same item in the Y combo.
        /// </summary>
        private void m_ComboBoxAlligatorX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxAlligatorY.SelectedItem = m_ComboBoxAlligatorX.SelectedItem;
        }

        /// <summary>
        /// Same mirroring for the Alligator input combos.
        /// </summary>
        private void m_ComboBoxAlligatorInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxAlligatorInputY.SelectedItem = m_ComboBoxAlligatorInputX.SelectedItem;
        }

        /// <summary>
        /// Same mirroring for the report Alligator X and Y combos.
        /// </summary>
        private void m_ComboBoxReportAlligatorX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxReportAlligatorY.SelectedItem = m_ComboBoxReportAlligatorX.SelectedItem;
        }

        /// <summary>
        /// Same mirroring for the report Alligator input combos.
        /// </summary>
        private void m_ComboBoxReportAlligatorInputX_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxReportAlligatorInputY.SelectedItem = m_ComboBoxReportAlligatorInputX.SelectedItem;
        }
    }
}
