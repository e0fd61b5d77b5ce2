/*
 * Event handlers and helpers for the strategy builder form's indicator condition panels (CCI,
 * Donchian, ROC, Williams, Bollinger, CMO) and its Ichimoku Y list. Each condition handler first
 * resets its indicator's parameter boxes to default numbers. It then matches the selected
 * condition text and calls a per-indicator visibility helper with a fixed flag pattern, retitles a
 * shared zone label, seeds a threshold and moves controls to hard-coded pixel positions. Errors
 * are caught and passed to CErrorLog so the form stays usable. The Donchian handler and the
 * Donchian radio handler work as a pair: setting the radio's Checked raises CheckedChanged, which
 * enables or disables the bar-count box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Rebuilds the CCI report panel when the condition changes. Any parameter the user typed
        /// is overwritten with defaults on every change, even when the same group of conditions is
        /// picked again. A null selection, such as after the combo's items are cleared, changes
        /// nothing.
        /// </summary>
        private void m_ComboBoxReportCCICondition_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The first pair is used by the moving-average layouts and the second by the zone
                // layouts. Each text box sits 60 px right of and 4 px above its label, and the
                // zone layout moves both down by 22 px (90 to 112 for the label, 86 to 108 for the
                // box).
                System.Drawing.Point pZIndexNewPosition = new System.Drawing.Point(24, 90);
                System.Drawing.Point pTxtZIndexNewPosition = new System.Drawing.Point(84, 86);

                System.Drawing.Point pZIndexNewPosition2 = new System.Drawing.Point(24, 112);
                System.Drawing.Point pTxtZIndexNewPosition2 = new System.Drawing.Point(84, 108);

                if (null != m_ComboBoxReportCCICondition.SelectedItem)
                {
                    // Defaults are written before the switch, so the threshold each case seeds
                    // below is applied on top of them: Z% 0, period 20, moving-average period 20.
                    m_TextBoxReportCCIZIndex.Text = 0.ToString();
                    m_TextBoxReportCCIPeriod.Text = 20.ToString();
                    m_TextBoxReportCCIMovingAvg.Text = 20.ToString();

                    string sCondition = m_ComboBoxReportCCICondition.SelectedItem.ToString();

                    // Matching is exact and case-sensitive on the item's ToString text. Text that
                    // matches no case still gets the defaults above, but visibility, labels and
                    // positions stay as the previous selection left them.
                    switch (sCondition)
                    {
                        case "CCI CrossOver Moving Average by Z%":
                        case "CCI CrossUnder Moving Average by Z%":
                            {
                                // CrossOver and CrossUnder share one flag pattern and layout, so
                                // the two conditions differ only in their text and not in their
                                // inputs.
                                ReportCCIVisibilityChanges(true, false, false, false, true, false);
                                m_LabelReportCCIPercentage.Location = pZIndexNewPosition;
                                m_TextBoxReportCCIZIndex.Location = pTxtZIndexNewPosition;

                                break;
                            }
                        case "CCI Entering OverBought Zone by Z%":
                        case "CCI Exiting OverBought Zone by Z%":
                            { 
                                // OverBought conditions seed 100 in the OB box, and the shared
                                // label m_LabelReportCCIOBOSZone is retitled to match. Z% moves
                                // down one row to the second position pair.
                                ReportCCIVisibilityChanges(false, true, false, false, true, true); 
                                m_LabelReportCCIOBOSZone.Text = "OB Zone";
                                m_TextBoxReportCCIOBZone.Text = 100.ToString();
                                m_LabelReportCCIPercentage.Location = pZIndexNewPosition2;
                                m_TextBoxReportCCIZIndex.Location = pTxtZIndexNewPosition2;

                                break;
                            }
                        case "CCI Entering OverSold Zone by Z%":
                        case "CCI Exiting OverSold Zone by Z%":
                            {
                                // OverSold writes -100 to a separate box,
                                // m_TextBoxReportCCIOverSoldZone, but reuses the same label as the
                                // OB case and only changes its text to "OS Zone".
                                ReportCCIVisibilityChanges(false, false, true, false, true, true); 
                                m_LabelReportCCIOBOSZone.Text = "OS Zone";
                                m_TextBoxReportCCIOverSoldZone.Text = (-100).ToString();
                                m_LabelReportCCIPercentage.Location = pZIndexNewPosition2;
                                m_TextBoxReportCCIZIndex.Location = pTxtZIndexNewPosition2;

                                break;
                            }
                        case "CCI Above Moving Average by Z%":
                        case "CCI Below Moving Average by Z%":
                            {
                                // Above and Below moving average seed a CCI value of 100 and
                                // retitle the shared label, and they place Z% at the first
                                // position pair, like the crossover conditions.
                                ReportCCIVisibilityChanges(true, false, false, false, false, false);
                                m_LabelReportCCIOBOSZone.Text = "CCI Value";
                                m_TextBoxReportCCIValue.Text = 100.ToString();
                                m_LabelReportCCIPercentage.Location = pZIndexNewPosition;
                                m_TextBoxReportCCIZIndex.Location = pTxtZIndexNewPosition;

                                break;
                            }
                        case "CCI Above Value":
                        case "CCI Below Value":
                            { ReportCCIVisibilityChanges(false, false, false, true, false, true);
                                m_LabelReportCCIOBOSZone.Text = "CCI Value";
                                m_TextBoxReportCCIValue.Text = 100.ToString();
                                
                                break;
                            }
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, together with the class and handler name.
                // Any step after the failing one is skipped, so the panel can be left partly
                // updated.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportCCICondition_SelectedValueChanged ", exp.Message);
            }
        }

        private void m_LabelReportCCIOBOSZone_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the Ichimoku Y items with the three Chikou-span choices. Clearing first keeps
        /// repeated calls from stacking duplicates. Setting SelectedIndex to 0 makes sure one item
        /// is always selected, and it raises the combo's selection events whenever the index
        /// actually changes.
        /// </summary>
        private void FillChikouList()
        {
            m_ComboBoxIchimokuY.Items.Clear();

            m_ComboBoxIchimokuY.Items.Add("CHIKOU_SPAN_CLOSE");
            m_ComboBoxIchimokuY.Items.Add("CHIKOU_SPAN_SENKOU_SPAN_A");
            m_ComboBoxIchimokuY.Items.Add("CHIKOU_SPAN_SENKOU_SPAN_B");

            m_ComboBoxIchimokuY.SelectedIndex = 0;
        }

        /// <summary>
        /// Does the same as FillChikouList but loads the four line choices. Both methods write into
        /// the same combo, so whichever runs last decides what it lists.
        /// </summary>
        private void FillOtherDropdown()
        {
            m_ComboBoxIchimokuY.Items.Clear();

            m_ComboBoxIchimokuY.Items.Add("TENKAN_SEN");
            m_ComboBoxIchimokuY.Items.Add("KIJUN_SEN");
            m_ComboBoxIchimokuY.Items.Add("SENKOU_SPAN_A");
            m_ComboBoxIchimokuY.Items.Add("SENKOU_SPAN_B");

            m_ComboBoxIchimokuY.SelectedIndex = 0;
        }

        /// <summary>
        /// The bar-count box is editable only while the open-in-bar radio is checked. WinForms
        /// raises CheckedChanged for both the radio that gains the check and the one that loses it,
        /// so this keeps the box in step either way.
        /// </summary>
        private void m_RBDonChianOpenInBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RBDonChianOpenInBar.Checked)
            {
                m_TextBoxDonNoOfBars.Enabled = true;
            }
            else
            {
                m_TextBoxDonNoOfBars.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the Donchian inputs and shows or hides the real-time option and the bar-count
        /// input by condition group. Unlike the other indicator handlers, it changes visibility
        /// directly rather than through a helper.
        /// </summary>
        private void m_ComboBoxDonchianConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxDonchianConditions.SelectedItem)
                {
                    // Defaults are period 20, Z% 0 and one bar. They are rewritten on every
                    // selection change, so values the user entered earlier are lost.
                    m_TextBoxDonPeriod.Text = 20.ToString();
                    m_TextBoxDonPercentageZ.Text = 0.ToString();
                    m_TextBoxDonNoOfBars.Text = 1.ToString();

                    string sCondition = m_ComboBoxDonchianConditions.SelectedItem.ToString();

                    // All six CrossOver and CrossUnder variants (upper, middle and lower band)
                    // share one branch, and so do all six Above and Below variants. The band named
                    // in the text does not affect the layout.
                    switch (sCondition)
                    {
                        case "OHLC CrossOver Donchian Upper Band by Z%":
                        case "OHLC CrossUnder Donchian Upper Band by Z%":
                        case "OHLC CrossOver Donchian Middle Band by Z%":
                        case "OHLC CrossUnder Donchian Middle Band by Z%":
                        case "OHLC CrossOver Donchian Lower Band by Z%":
                        case "OHLC CrossUnder Donchian Lower Band by Z%":
                            {
                                // These lines only make the controls visible again. They do not
                                // change which radio is checked, so after an Above or Below
                                // condition has forced open-in-bar, that choice carries over.
                                m_RBDonChianRealTime.Visible = true;
                                m_TextBoxDonNoOfBars.Visible = true;
                                m_LabelDonNoOfBars.Visible = true;

                                break;
                            }
                        case "OHLC Above Donchian Upper Band by Z%":
                        case "OHLC Below Donchian Upper Band by Z%":
                        case "OHLC Above Donchian Middle Band by Z%":
                        case "OHLC Below Donchian Middle Band by Z%":
                        case "OHLC Above Donchian Lower Band by Z%":
                        case "OHLC Below Donchian Lower Band by Z%":
                            { 
                                // Checked is set before hiding the controls. If this changes the
                                // state, CheckedChanged runs and enables the bar-count box even
                                // though it is hidden right after. The real-time option is hidden,
                                // so open-in-bar is the only timing these conditions can keep.
                                m_RBDonChianOpenInBar.Checked = true;
                                m_RBDonChianRealTime.Visible = false;
                                m_TextBoxDonNoOfBars.Visible = false;
                                m_LabelDonNoOfBars.Visible = false;
                                
                                break;
                            }
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged with the handler name, and any changes made before the
                // failure stay in place.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxDonchianConditions_SelectedValueChanged ", exp.Message);
            }
        }

        /// <summary>
        /// Rebuilds the ROC report panel. Crossover and position conditions against the moving
        /// average share one layout, and value conditions share another.
        /// </summary>
        private void m_ComboBoxReportROCConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point pZIndexNewPosition = new System.Drawing.Point(24, 135);
                System.Drawing.Point pTxtZIndexNewPosition = new System.Drawing.Point(84, 131);

                System.Drawing.Point pZIndexNewPosition2 = new System.Drawing.Point(24, 113);
                System.Drawing.Point pTxtZIndexNewPosition2 = new System.Drawing.Point(84, 109);

                if (null != m_ComboBoxReportROCConditions.SelectedItem)
                {
                    m_TextBoxReportROCZIndex.Text = 0.ToString();
                    // Defaults are Z% 0, ROC period 12, moving-average period 20 and value 0.01.
                    m_TextBoxReportROCPeriod.Text = 12.ToString();
                    m_TextBoxReportROCMovAvgPeriod.Text = 20.ToString();
                    // The double is formatted with the current culture, so in cultures that use a
                    // comma as the decimal separator the box shows "0,01".
                    m_TextBoxReportROCValue.Text = (0.01).ToString();

                    string sCondition = m_ComboBoxReportROCConditions.SelectedItem.ToString();

                    // The Zero-Line variants use the same layout as plain moving-average
                    // crossings. The zero line adds no input here, which is also why the pure
                    // zero-line crossings need no extra fields.
                    switch (sCondition)
                    {
                        case "ROC CrossOver Moving Average by Z%":
                        case "ROC CrossUnder Moving Average by Z%":
                        case "ROC CrossOver Moving Average Above Zero-Line by Z%":
                        case "ROC CrossOver Moving Average Below Zero-Line by Z%":
                        case "ROC CrossUnder Moving Average Above Zero-Line by Z%":
                        case "ROC CrossUnder Moving Average Below Zero-Line by Z%":
                            {
                                // The moving-average period label and box are moved to row y 69/65
                                // at x 300/384 each time this case runs. The positions are set
                                // here and not kept from an earlier selection.
                                ROCReportVisibilityChanges(true, false, true);
                                m_LabelReportROCMovAvgPeriod.Location = new System.Drawing.Point(300, 69);
                                m_TextBoxReportROCMovAvgPeriod.Location = new System.Drawing.Point(384, 65);

                                break;
                            }
                        case "ROC CrossOver Zero-Line":
                        case "ROC CrossUnder Zero-Line":
                            {
                                // Passes all flags false, for the zero-line crossings that take
                                // only the period and none of the conditional inputs.
                                ROCReportVisibilityChanges(false, false, false);

                                break;
                            }
                        case "ROC CrossOver Value by Z%":
                        case "ROC CrossUnder Value by Z%":
                            {
                                ROCReportVisibilityChanges(false, true, true);
                                // The value label and box are placed at the top row (y 43/41). The
                                // crossing-by-Z% variant passes true as its third flag, like the
                                // moving-average cases, while the plain Above and Below Value case
                                // passes false.
                                m_LabelReportROCValue.Location = new System.Drawing.Point(325, 43);
                                m_TextBoxReportROCValue.Location = new System.Drawing.Point(384, 41);
                                
                                break;
                            }
                        case "ROC Above Moving Average by Z%":
                        case "ROC Below Moving Average by Z%":
                        case "ROC Above Moving Average Above Zero-Line by Z%":
                        case "ROC Above Moving Average Below Zero-Line by Z%":
                        case "ROC Below Moving Average Above Zero-Line by Z%":
                        case "ROC Below Moving Average Below Zero-Line by Z%":
                            {
                                // Above and Below moving average repeat the crossover branch
                                // exactly, with the same flags and positions.
                                ROCReportVisibilityChanges(true, false, true);
                                m_LabelReportROCMovAvgPeriod.Location = new System.Drawing.Point(300, 69);
                                m_TextBoxReportROCMovAvgPeriod.Location = new System.Drawing.Point(384, 65);

                                break;
                            }
                        case "ROC Above Value":
                        case "ROC Below Value":
                            {
                                // This uses the same value positions as the crossing case but with
                                // the third flag false, the only difference between the two value
                                // branches.
                                ROCReportVisibilityChanges(false, true, false);
                                m_LabelReportROCValue.Location = new System.Drawing.Point(325, 43);
                                m_TextBoxReportROCValue.Location = new System.Drawing.Point(384, 41);

                                break;
                            }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportROCConditions_SelectedValueChanged ", exp.Message);
            }
        }

        /// <summary>
        /// Rebuilds the Williams report panel using the same pattern as the CCI handler, with a
        /// seven-flag helper. Only pZIndexNewPosition and pZIndexNewPosition2 and their text-box
        /// partners are applied below.
        /// </summary>
        private void m_ComboBoxReportWPCConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point pZIndexNewPosition = new System.Drawing.Point(24, 113);
                System.Drawing.Point pTxtZIndexNewPosition = new System.Drawing.Point(84, 108);

                System.Drawing.Point pZIndexNewPosition2 = new System.Drawing.Point(24, 90);
                System.Drawing.Point pTxtZIndexNewPosition2 = new System.Drawing.Point(84, 86);

                System.Drawing.Point pZIndexNewPosition3 = new System.Drawing.Point(24, 134);
                System.Drawing.Point pTxtZIndexNewPosition3 = new System.Drawing.Point(84, 130);

                System.Drawing.Point pZIndexNewPosition4 = new System.Drawing.Point(24, 113);
                System.Drawing.Point pTxtZIndexNewPosition4 = new System.Drawing.Point(84, 108);

                // A null selection leaves the panel unchanged.
                if (null != m_ComboBoxReportWPCConditions.SelectedItem)
                {
                    // Defaults are Z% 0, period 14 and moving-average period 20, reset on every
                    // change.
                    m_TextBoxReportWPCZIndex.Text = 0.ToString();
                    m_TextBoxReportWPCPeriod.Text = 14.ToString();
                    m_TextBoxReportWPCMovingAvg.Text = 20.ToString();

                    string sCondition = m_ComboBoxReportWPCConditions.SelectedItem.ToString();

                    switch (sCondition)
                    {
                        case "Williams CrossOver Moving Average by Z%":
                        case "Williams CrossUnder Moving Average by Z%":
                            {
                                // Crossover conditions place Z% in the upper slot (y 90/86).
                                // BringToFront raises the Z% box above any control that overlaps
                                // that spot in the container's z-order.
                                WilliamsReportVisibilityChanges(true, false, false, false, true, false, true);

                                m_LabelReportWPCZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxReportWPCZIndex.Location = pTxtZIndexNewPosition2;
                                m_TextBoxReportWPCZIndex.BringToFront();
                                break;
                            }
                        case "Williams Entering OverBought Zone by Z%":
                        case "Williams Exiting OverBought Zone by Z%":
                            { 
                                WilliamsReportVisibilityChanges(false, true, false, false, true, true, true);
                                m_LabelReportWPCOBOSZone.Text = "OB Zone";
                                // Zone thresholds are negative because this panel works on the
                                // Williams %R scale of -100 to 0. OB is seeded at -20 and, below,
                                // OS at -80. Both zone cases move Z% down to y 113/108.
                                m_TextBoxReportWPCOBZone.Text = (-20).ToString();

                                m_LabelReportWPCZIndex.Location = pZIndexNewPosition;
                                m_TextBoxReportWPCZIndex.Location = pTxtZIndexNewPosition;

                                break;
                            }
                        case "Williams Entering OverSold Zone by Z%":
                        case "Williams Exiting OverSold Zone by Z%":
                            { 
                                WilliamsReportVisibilityChanges(false, false, true, false, true, true, true);
                                m_LabelReportWPCOBOSZone.Text = "OS Zone";
                                // OverSold writes a separate box from OverBought but retitles the
                                // same shared label.
                                m_TextBoxReportWPCOverSoldZone.Text = (-80).ToString();

                                m_LabelReportWPCZIndex.Location = pZIndexNewPosition;
                                m_TextBoxReportWPCZIndex.Location = pTxtZIndexNewPosition;

                                break;
                            }
                        case "Williams Above Moving Average by Z%":
                        case "Williams Below Moving Average by Z%":
                            { 
                                // Above and Below moving average use the crossover Z% slot, but
                                // the flags differ from the crossover case in the fifth position.
                                WilliamsReportVisibilityChanges(true, false, false, false, false, false, true);

                                m_LabelReportWPCZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxReportWPCZIndex.Location = pTxtZIndexNewPosition2;

                                break;
                            }
                        case "Williams Above Value":
                        case "Williams Below Value":
                            { 
                                // The last flag is false only here, and Z% is not moved, so it
                                // keeps its previous position. The shared label is retitled
                                // "Value" and the box is seeded with -30.
                                WilliamsReportVisibilityChanges(false, false, false, true, false, true, false);
                                m_LabelReportWPCOBOSZone.Text = "Value";
                                m_TextBoxReportWPCValue.Text = (-30).ToString();
                                // Raises the value box in the z-order so it shows above any
                                // overlapping control at its position.
                                m_TextBoxReportWPCValue.BringToFront();
                                break;
                            }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportWPCConditions_SelectedValueChanged ", exp.Message);
            }
        }

        /// <summary>
        /// For Bollinger, only the defaults are reset: period 20, 2 standard deviations and Z% 0.
        /// The condition text is not read, so every condition shares one layout.
        /// </summary>
        private void m_ComboBoxReportBollingerConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The defaults are skipped when no item is selected, which matches the other
                // handlers.
                if (null != m_ComboBoxReportBollingerConditions.SelectedItem)
                {
                    m_TextBoxReportBollingerPeriod.Text = 20.ToString();
                    m_TextBoxReportBollingerStdDev.Text = 2.ToString();
                    m_TextBoxReportBollingerPercentageZ.Text = 0.ToString();
                }
            }
            catch (Exception exp)
            {
                // The error is logged and nothing else happens.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportBollingerConditions_SelectedValueChanged ", exp.Message);
            }
        }

        /// <summary>
        /// Rebuilds the CMO panel, which has the most layouts. Both the Z% input and a bar-count
        /// input move together, and the second and third position pairs hold the same coordinates.
        /// </summary>
        private void m_ComboBoxCMOConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Non-zone layouts place Z% at y 90 and bars at y 112. Zone layouts shift both
                // down one 22 px row, to y 112 and y 134, to make room for the zone input above
                // them.
                System.Drawing.Point pZIndexNewPosition = new System.Drawing.Point(24, 90);
                System.Drawing.Point pTxtZIndexNewPosition = new System.Drawing.Point(84, 86);

                System.Drawing.Point pZIndexNewPosition2 = new System.Drawing.Point(24, 112);
                System.Drawing.Point pTxtZIndexNewPosition2 = new System.Drawing.Point(84, 108);

                System.Drawing.Point pZIndexNewPosition3 = new System.Drawing.Point(24, 112);
                System.Drawing.Point pTxtZIndexNewPosition3 = new System.Drawing.Point(84, 108);

                System.Drawing.Point pZIndexNewPosition4 = new System.Drawing.Point(24, 134);
                System.Drawing.Point pTxtZIndexNewPosition4 = new System.Drawing.Point(84, 130);

                // When nothing is selected, defaults and layout stay as they are.
                if (null != m_ComboBoxCMOConditions.SelectedItem)
                {
                    m_TextBoxCMOPercentageZ.Text = 0.ToString();
                    m_TextBoxCMOPeriod.Text = 14.ToString();
                    m_TextBoxCMOMovAvgPeriod.Text = 20.ToString();
                    // Defaults are Z% 0, period 14, moving-average period 20 and one bar.
                    m_TextBoxCMONoOfBars.Text = 1.ToString();

                    string sCondition = m_ComboBoxCMOConditions.SelectedItem.ToString();

                    // There are nine branches, each pairing two conditions. Moving-average
                    // crossing and position each come in plain, OverBought and OverSold forms,
                    // plus Entering and Exiting zone forms and Above and Below Value.
                    switch (sCondition)
                    {
                        case "CMO CrossOver Moving Average by Z%":
                        case "CMO CrossUnder Moving Average by Z%":
                            { 
                                // Plain crossover layout: Z% in the top slot and bars in the slot
                                // below it. The zone-related flags are false, so no OB or OS value
                                // is seeded.
                                CMOVisibilityChanges(true, false, false, false, true, false, true);
                                m_LabelCMOZIndex.Location = pZIndexNewPosition;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition;

                                m_LabelCMONBars.Location = pZIndexNewPosition3;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition3;

                                break;
                            }
                        case "CMO CrossOver Moving Average in OverBought Zone by Z%":
                        case "CMO CrossUnder Moving Average in OverBought Zone by Z%":
                            { 
                                // Crossing inside the OverBought zone turns on the moving-average
                                // flag and the OB flag together. OB is seeded at 70 and both
                                // inputs move down one row.
                                CMOVisibilityChanges(true, true, false, false, true, true, true);
                                m_LabelCMOOBZone.Text = "OB Zone";
                                 m_TextBoxCMOOBZone.Text = (70).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        case "CMO CrossOver Moving Average in OverSold Zone by Z%":
                        case "CMO CrossUnder Moving Average in OverSold Zone by Z%":
                            {
                                // OverSold mirrors OverBought but seeds 30 in the separate OS box,
                                // while the one shared label is retitled "OS Zone".
                                CMOVisibilityChanges(true, false, true, false, true, true, true);
                                m_LabelCMOOBZone.Text = "OS Zone";
                                m_TextBoxCMOOSZone.Text = (30).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        case "CMO Entering OverBought Zone by Z%":
                        case "CMO Exiting OverBought Zone by Z%":
                            {
                                // Entering and Exiting zone conditions use the zone layout but
                                // pass false as the first flag, so they differ from the in-zone
                                // crossings only in that flag.
                                CMOVisibilityChanges(false, true, false, false, true, true, true);
                                m_LabelCMOOBZone.Text = "OB Zone";
                                m_TextBoxCMOOBZone.Text = (70).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        case "CMO Entering OverSold Zone by Z%":
                        case "CMO Exiting OverSold Zone by Z%":
                            {
                                CMOVisibilityChanges(false, false, true, false, true, true, true);
                                m_LabelCMOOBZone.Text = "OS Zone";
                                m_TextBoxCMOOSZone.Text = (30).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        // Above and Below moving average use the same positions as the crossover
                        // case, and their flags differ from it only in the fifth position.
                        case "CMO Above Moving Average by Z%":
                        case "CMO Below Moving Average by Z%":
                            { CMOVisibilityChanges(true, false, false, false, false, false, true);

                                m_LabelCMOZIndex.Location = pZIndexNewPosition;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition;

                                m_LabelCMONBars.Location = pZIndexNewPosition3;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition3;

                                break;
                            }
                        case "CMO Above Moving Average in OverBought Zone by Z%":
                        case "CMO Below Moving Average in OverBought Zone by Z%":
                            {
                                // The in-zone Above and Below variants match the in-zone crossings
                                // except for the fifth flag, and they seed the same 70 and 30
                                // thresholds.
                                CMOVisibilityChanges(true, true, false, false, false, true, true);
                                m_LabelCMOOBZone.Text = "OB Zone";
                                m_TextBoxCMOOBZone.Text = (70).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        case "CMO Above Moving Average in OverSold Zone by Z%":
                        case "CMO Below Moving Average in OverSold Zone by Z%":
                            { 
                                CMOVisibilityChanges(true, false, true, false, false, true, true);
                                m_LabelCMOOBZone.Text = "OS Zone";
                                m_TextBoxCMOOSZone.Text = (30).ToString();

                                m_LabelCMOZIndex.Location = pZIndexNewPosition2;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition2;

                                m_LabelCMONBars.Location = pZIndexNewPosition4;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition4;

                                break;
                            }
                        case "CMO Above Value":
                        case "CMO Below Value":
                            { CMOVisibilityChanges(false, false, false, true, false, true, false);

                                m_LabelCMOOBZone.Text = "Value";
                                m_TextBoxCMOValue.Text = (50).ToString();
                                m_LabelCMOZIndex.Location = pZIndexNewPosition;
                                m_TextBoxCMOPercentageZ.Location = pTxtZIndexNewPosition;

                                m_LabelCMONBars.Location = pZIndexNewPosition3;
                                m_TextBoxCMONoOfBars.Location = pTxtZIndexNewPosition3;

                                break;
                            }
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception message is logged with the handler name. Controls changed before
                // the failure keep their new state.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxCMOConditions_SelectedValueChanged ", exp.Message);
            }
        }

        
    }
}
