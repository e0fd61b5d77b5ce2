/*
 * Shows and hides the strategy builder's indicator panels, and rearranges the condition fields of
 * some of them when a condition is picked. The two PanelVisibility overloads split the backtesting
 * panels into two groups. Each overload shows its own group from its flags and hides the other
 * group, so whichever overload ran last decides what is visible. PanelReportVisibility sets the
 * report-mode panels from its flags alone. The SelectedValueChanged handlers reset default values,
 * swap an X-period input for an OHLC picker and move the Z% row; exceptions are logged, not
 * rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder
    {
        #region Strategy Backtesting Panel Visibility

        /// <summary>
        /// This function is used to set the visibility of panel respective to their checkboxes selected in the dynamic panel
        /// </summary>
        /// <param name="f_bMovAvg">DMA checkbox state</param>
        /// <param name="f_bVolume">Volume checkbox state</param>
        /// <param name="f_bOI">OI checkbox state</param>
        /// <param name="f_bBollinger">Bollinger checkbox state</param>
        /// <param name="f_bMACD">MACD checkbox state</param>
        /// <param name="f_bParaSAR">PSAR checkbox state</param>
        /// <param name="f_bSuperTrend">Super Trend checkbox state</param>
        /// <param name="f_bRSI">RSI checkbox state</param>
        /// <param name="f_bROC">ROC checkbox state</param>
        /// <param name="f_bCCI">CCI checkbox state</param>
        /// <param name="f_bTRIX">TRIX checkbox state</param>
        /// <param name="f_bStochastic">Stocastic checkbox state</param>
        /// <param name="f_bKeltner">Keltner checkbox state</param>
        /// <param name="f_bPriceQuery">Price checkbox state</param>
        /// <param name="f_bADX">ADX checkbox state</param>
        /// <param name="f_bWilliams">Williams checkbox state</param>
        /// <param name="f_bPivotPoint">Pivot Point checkbox state</param>
        public void PanelVisibility(bool f_bMovAvg, bool f_bVolume, bool f_bOI, bool f_bBollinger, bool f_bMACD, bool f_bParaSAR, bool f_bSuperTrend, bool f_bRSI,
                                    bool f_bROC, bool f_bCCI, bool f_bTRIX, bool f_bStochastic, bool f_bKeltner, bool f_bPriceQuery, bool f_bADX, bool f_bWilliams,
                                    bool f_bPivotPoint, bool f_bSwing, bool f_bPVT, bool f_bOPM, bool f_bPowerBlaster, bool f_Ichimoku, bool f_Donchian, bool f_CMO,
                                    bool f_CMF, bool f_HV, bool f_PowerTrade)
        {
            // Shows or hides each backtesting panel from its flag. DEMA, TEMA, Alligator, ATR and
            // AROON are always hidden here, whatever was shown before.
            m_PanelMovAvg.Visible = f_bMovAvg;
            m_PanelVolume.Visible = f_bVolume;
            m_PanelOI.Visible = f_bOI;
            m_PanelBollinger.Visible = f_bBollinger;
            m_PanelMACD.Visible = f_bMACD;
            m_PanelParabolicSAR.Visible = f_bParaSAR;
            m_PanelSuperTrend.Visible = f_bSuperTrend;
            m_PanelRSI.Visible = f_bRSI;
            m_PanelROC.Visible = f_bROC;
            m_PanelCCI.Visible = f_bCCI;
            m_PanelTRIX.Visible = f_bTRIX;
            m_PanelStochastic.Visible = f_bStochastic;
            m_PanelKeltner.Visible = f_bKeltner;
            m_PanelPriceQuery.Visible = f_bPriceQuery;
            m_PanelADX.Visible = f_bADX;
            m_PanelWilliams.Visible = f_bWilliams;
            m_PanelPivotPoint.Visible = f_bPivotPoint;
            m_PanelSwing.Visible = f_bSwing;
            m_PanelPVT.Visible = f_bPVT;
            m_PanelOPM.Visible = f_bOPM;
            m_PanelPowerBlaster.Visible = f_bPowerBlaster;
            m_panelIchimoku.Visible = f_Ichimoku;
            // These five assignments keep the overloads exclusive. Calling this overload after the
            // five-flag one hides whatever that one showed, in the same way the other overload
            // hides this whole group.
            m_PanelDEMA.Visible = false;
            m_PanelTEMA.Visible = false;
            m_PanelAlligator.Visible = false;
            m_PanelATR.Visible = false;
            m_PanelAROON.Visible = false;
            m_PanelDonchian.Visible = f_Donchian;
            m_PanelCMO.Visible = f_CMO;
            m_PanelCMF.Visible = f_CMF;
            m_PanelHV.Visible = f_HV;
            m_PanelPowerTrade.Visible = f_PowerTrade;
        }

        /// <summary>
        /// This function is used to set the visibility of panel respective to their checkboxes selected in the dynamic panel
        /// </summary>
        /// <param name="f_TEMA">TEMA checkbox state</param>
        /// <param name="f_DEMA">DEMA checkbox state</param>
        /// <param name="f_ATR">ATR checkbox state</param>
        /// <param name="f_Alligator">Alligator checkbox state</param>
        /// <param name="f_Aroon">AROON checkbox state</param>
        public void PanelVisibility(bool f_TEMA, bool f_DEMA, bool f_ATR, bool f_Alligator, bool f_Aroon)
        {
            // This overload is the counterpart for the second group. Every panel of the first
            // group is forced hidden.
            m_PanelMovAvg.Visible = false;
            m_PanelVolume.Visible = false;
            m_PanelOI.Visible = false;
            m_PanelBollinger.Visible = false;
            m_PanelMACD.Visible = false;
            m_PanelParabolicSAR.Visible = false;
            m_PanelSuperTrend.Visible = false;
            m_PanelRSI.Visible = false;
            m_PanelROC.Visible = false;
            m_PanelCCI.Visible = false;
            m_PanelTRIX.Visible = false;
            m_PanelStochastic.Visible = false;
            m_PanelKeltner.Visible = false;
            m_PanelPriceQuery.Visible = false;
            m_PanelADX.Visible = false;
            m_PanelWilliams.Visible = false;
            m_PanelPivotPoint.Visible = false;
            m_PanelSwing.Visible = false;
            m_PanelPVT.Visible = false;
            m_PanelOPM.Visible = false;
            m_PanelPowerBlaster.Visible = false;
            m_panelIchimoku.Visible = false;
            m_PanelDonchian.Visible = false;
            m_PanelCMO.Visible = false;
            m_PanelCMF.Visible = false;
            m_PanelHV.Visible = false;
            m_PanelPowerTrade.Visible = false;
            // Only these five panels take their state from the flags. For example,
            // PanelVisibility(true, false, false, false, false) leaves TEMA as the only visible
            // panel among those either overload manages.
            m_PanelDEMA.Visible = f_DEMA;
            m_PanelTEMA.Visible = f_TEMA;
            m_PanelATR.Visible = f_ATR;
            m_PanelAlligator.Visible = f_Alligator;
            m_PanelAROON.Visible = f_Aroon;
        }

        #endregion

        #region Report Panel Visibility
                                 
        /// <summary>
        /// This function is used to set PanelVisibility when srategy builder opens in report mode
        /// </summary>
        /// <param name="f_bMovAvg">DMA Tab Visiblility</param>
        /// <param name="f_bVolume">Volume Tab Visiblility</param>
        /// <param name="f_bPrice">Price Visibility Tab</param>
        /// <param name="f_bSuperTrend">Super trend Tab Visibility</param>
        /// <param name="f_bRSI">RSI Tab Visibility</param>
        /// <param name="f_bPivotPoint">Pivot Point Tab Visibility</param>
        /// <param name="f_bMACD">MACD Tab Visibility</param>
        /// <param name="f_bADX">ADX Tab Visibility</param>
        /// <param name="f_bParaSAR">ParaSAR Tab Visibility</param>
        /// <param name="f_bStockScreener">StockScreener Tab Visibility</param>
        public void PanelReportVisibility(bool f_bMovAvg, bool f_bVolume, bool f_bPrice, bool f_bSuperTrend, bool f_bRSI, bool f_bPivotPoint, bool f_bMACD, bool f_bADX, bool f_bParaSAR, bool f_bStockScreener, bool f_bDEMA, bool f_bTEMA, bool f_bATR, bool f_bALLI, bool f_bARN, bool f_Ichimoku, bool f_bCCI, bool f_bROC, bool f_bWilliams, bool f_bBollinger, bool f_bCMF)
        {
            
            // Each report panel follows its own flag one to one, and there is no forced-hidden
            // group, so the backtesting panels keep whatever visibility they had. The Williams
            // flag drives the panel named WPC.
            m_PanelReportMovAvg.Visible = f_bMovAvg;
            m_PanelReportVolume.Visible = f_bVolume;
            m_PanelReportPriceQuery.Visible = f_bPrice;
            m_PanelReportSuperTrend.Visible = f_bSuperTrend;
            m_PanelReportRSI.Visible = f_bRSI;
            m_PanelReportPivotPoint.Visible = f_bPivotPoint;
            m_PanelReportMACD.Visible = f_bMACD;
            m_PanelReportADX.Visible = f_bADX;
            m_PanelReportParabolicSAR.Visible = f_bParaSAR;
            m_PanelReportStockScreener.Visible = f_bStockScreener;
            m_PanelReportDEMA.Visible = f_bDEMA;
            m_PanelReportTEMA.Visible = f_bTEMA;
            m_panelReportATR.Visible = f_bATR;
            m_PanelReportAlligator.Visible = f_bALLI;
            m_PanelReportAROON.Visible = f_bARN;
            m_panelReportIchimoku.Visible = f_Ichimoku;
            m_PanelReportCCI.Visible = f_bCCI;
            m_PanelReportROC.Visible = f_bROC;
            m_PanelReportWPC.Visible = f_bWilliams;
            m_PanelReportBollinger.Visible = f_bBollinger;
            m_PanelReportCMF.Visible = f_bCMF;
            
        }

        #endregion

        #region MovAvg Conditions Selection

        /// <summary>
        /// This function is used to change layout of the panel as per the conditions selected in the MovAvg combobox
        /// </summary>
        private void m_ComboBoxMovAvgConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // These are fixed layout slots in panel coordinates, and each label sits 4 pixels
                // below its box. The plain pair puts the Z% row at 135/131. The _Y pair moves it
                // 22 pixels up to 113/109, into the row the hidden X period leaves free. The 1 and
                // 2 pairs hold the bar-count row: 157/153 under Z% for X conditions, or 135/131
                // for OHLC conditions.
                Point startPointLabelPercentZ = new Point(24, 135);
                Point startPointBoxPercentZ = new Point(84, 131);

                Point startPointLabelPercentZ_Y = new Point(24, 113);
                Point startPointBoxPercentZ_Y = new Point(84, 109);

                Point startPointLabelPercentZ1 = new Point(24, 157);
                Point startPointBoxPercentZ1 = new Point(84, 153);

                Point startPointLabelPercentZ2 = new Point(24, 135);
                Point startPointBoxPercentZ2 = new Point(84, 131);
                // Defaults are reset before the selection is checked. Even a cleared selection
                // zeroes both offsets and Z%, sets the Y period to 21 and the bar count to 1, and
                // drops whatever the user had typed there.
                cLorvaDexTextBoxOffset1Value1.Text = 0.ToString();
                cLorvaDexTextBoxOffsetValue2.Text = 0.ToString();
                m_TextBoxMovAvgPeriodY.Text = 21.ToString();
                m_TextBoxMovAvgPercentageZ.Text = 0.ToString();
                m_TextBoxMovAvgNoOfBars.Text = 1.ToString();

                // With no selected item, nothing is moved, shown or hidden, and the layout of the
                // previous condition stays.
                if (null == m_ComboBoxMovAvgConditions.SelectedItem)
                {
                    //do nothing
                }
                else
                {
                    // Cases match the item text exactly. If an item in the combo box is renamed
                    // without changing its case label, spacing included, that condition falls
                    // through and only the defaults set above apply.
                    switch (m_ComboBoxMovAvgConditions.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                            //show and scale
                            m_TextBoxMovAvgPeriodX.Show();
                            m_LabelMovAvgPeriodX.Show();
                            m_ComboBoxMovAvgX.Visible = true;
                            m_ComboBoxMovAvgOHLC.Visible = false;
                            m_RBMovAvgRealTime.Visible = true;
                            m_TextBoxMovAvgNoOfBars.Visible = true;
                            m_LabelMovAvgNoOfBars.Visible = true;
                            m_TextBoxMovAvgPercentageZ.Text = 0.ToString();
                            // The X period defaults to 8, against the Y default of 21 set above.
                            m_TextBoxMovAvgPeriodX.Text = 8.ToString();
                            m_LabelMovAvgPercentage.Location = startPointLabelPercentZ;
                            m_TextBoxMovAvgPercentageZ.Location = startPointBoxPercentZ;
                            m_LabelMovAvgNoOfBars.Location = startPointLabelPercentZ1;
                            m_TextBoxMovAvgNoOfBars.Location = startPointBoxPercentZ1;
                            // Offset2 keeps this same spot for every condition. Offset1 goes to
                            // the row under the bar count, with its box at y 175.
                            m_LabelOffset2.Location = new Point(333, 166);
                            cLorvaDexTextBoxOffsetValue2.Location = new Point(384, 158);
                            cLorvaDexTextBoxOffset1Value1.Location = new Point(84, 175);
                            m_LabelOffset1.Location = new Point(25, 180);
                            // The offset inputs appear only when the apply-on combo is at index 0.
                            // Any other index, including -1 when nothing is selected there, hides
                            // all four offset controls.
                            if (m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex == 0)
                            {
                                // Both offsets are shown here, so the second label reads Offset2.
                                m_LabelOffset2.Text = "Offset2";
                                m_LabelOffset1.Visible = true;
                                m_LabelOffset2.Visible = true;
                                cLorvaDexTextBoxOffsetValue2.Visible = true;
                                cLorvaDexTextBoxOffset1Value1.Visible = true;
                            }
                            else
                            {
                                m_LabelOffset1.Visible = false;
                                m_LabelOffset2.Visible = false;
                                cLorvaDexTextBoxOffsetValue2.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                            }
                            break;
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                        case "X Above Y within 0-Z %":
                        case "X Below Y  within 0-Z %":
                            //show and scale
                            m_TextBoxMovAvgPeriodX.Show();
                            m_LabelMovAvgPeriodX.Show();
                            m_ComboBoxMovAvgX.Visible = true;
                            m_ComboBoxMovAvgOHLC.Visible = false;
                            // Open-in-bar is checked before the real-time option is hidden, so a
                            // button that stays visible is the checked one.
                            m_RBMovAvgOpenInBar.Checked = true;
                            m_RBMovAvgRealTime.Visible = false;
                            // Above/below conditions drop the bar-count row, but its text is still
                            // reset to 1 below.
                            m_TextBoxMovAvgNoOfBars.Visible = false;
                            m_LabelMovAvgNoOfBars.Visible = false;
                            // The within-range conditions default Z to 1 instead of 0. For
                            // example, X Above Y within 0-Z % puts 1 in the Z% box, while X Above
                            // Y by Z% leaves 0. This test reads the combo's Text, not
                            // SelectedItem, against the same strings as the case labels.
                            if (m_ComboBoxMovAvgConditions.Text == "X Above Y within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "X Below Y  within 0-Z %")
                                m_TextBoxMovAvgPercentageZ.Text = 1.ToString();
                            else
                                m_TextBoxMovAvgPercentageZ.Text = 0.ToString();
                            m_TextBoxMovAvgNoOfBars.Text = 1.ToString();
                            m_TextBoxMovAvgPeriodX.Text = 8.ToString();
                            m_LabelMovAvgPercentage.Location = startPointLabelPercentZ;
                            m_TextBoxMovAvgPercentageZ.Location = startPointBoxPercentZ;
                            m_LabelMovAvgNoOfBars.Location = startPointLabelPercentZ1;
                            m_TextBoxMovAvgNoOfBars.Location = startPointBoxPercentZ1;
                            m_LabelOffset2.Location = new Point(333, 166);
                            cLorvaDexTextBoxOffsetValue2.Location = new Point(384, 158);
                            // Offset1 takes the 153/157 slot that the hidden bar-count row would
                            // use, so no gap is left under Z%.
                            cLorvaDexTextBoxOffset1Value1.Location = new Point(84, 153);
                            m_LabelOffset1.Location = new Point(24, 157);
                            if (m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex == 0)
                            {
                                m_LabelOffset2.Text = "Offset2";
                                m_LabelOffset1.Visible = true;
                                m_LabelOffset2.Visible = true;
                                cLorvaDexTextBoxOffsetValue2.Visible = true;
                                cLorvaDexTextBoxOffset1Value1.Visible = true;
                            }
                            else
                            {
                                m_LabelOffset1.Visible = false;
                                m_LabelOffset2.Visible = false;
                                cLorvaDexTextBoxOffsetValue2.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                            }
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":
                            //hide
                            m_TextBoxMovAvgPeriodX.Hide();
                            m_LabelMovAvgPeriodX.Hide();
                            m_ComboBoxMovAvgX.Visible = false;
                            m_ComboBoxMovAvgOHLC.Visible = true;
                            m_RBMovAvgRealTime.Visible = true;
                            m_TextBoxMovAvgNoOfBars.Visible = true;
                            m_LabelMovAvgNoOfBars.Visible = true;
                            m_TextBoxMovAvgPercentageZ.Text = 0.ToString();
                            m_TextBoxMovAvgPeriodX.Text = 1.ToString();
                            // Z% moves up into the freed X-period row, and the bar count takes the
                            // 135/131 slot that Z% used for X conditions.
                            m_LabelMovAvgPercentage.Location = startPointLabelPercentZ_Y;
                            m_TextBoxMovAvgPercentageZ.Location = startPointBoxPercentZ_Y;
                            m_LabelMovAvgNoOfBars.Location = startPointLabelPercentZ2;
                            m_TextBoxMovAvgNoOfBars.Location = startPointBoxPercentZ2;
                            m_LabelOffset2.Location = new Point(333, 166);
                            cLorvaDexTextBoxOffsetValue2.Location = new Point(384, 158);
                            // Against OHLC only one offset is offered. Offset1 stays hidden in
                            // both branches and its location is not set here, and the second label
                            // is renamed Offset.
                            if (m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex == 0)
                            {
                                m_LabelOffset2.Text = "Offset";
                                m_LabelOffset1.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                                m_LabelOffset2.Visible = true;
                                cLorvaDexTextBoxOffsetValue2.Visible = true;
                            }
                            else
                            {
                                m_LabelOffset1.Visible = false;
                                m_LabelOffset2.Visible = false;
                                cLorvaDexTextBoxOffsetValue2.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                            }
                            break;

                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":
                        case "OHLC Above Y within 0-Z %":
                        case "OHLC Below Y within 0-Z %":
                            //hide
                            m_TextBoxMovAvgPeriodX.Hide();
                            m_LabelMovAvgPeriodX.Hide();
                            m_ComboBoxMovAvgX.Visible = false;
                            m_ComboBoxMovAvgOHLC.Visible = true;
                            // As in the X above/below case, open-in-bar is checked and real-time
                            // is hidden along with the bar-count row.
                            m_RBMovAvgOpenInBar.Checked = true;
                            m_RBMovAvgRealTime.Visible = false;
                            m_TextBoxMovAvgNoOfBars.Visible = false;
                            m_LabelMovAvgNoOfBars.Visible = false;
                            // Within-range OHLC conditions also default Z to 1, and the others
                            // default it to 0.
                            if (m_ComboBoxMovAvgConditions.Text == "OHLC Above Y within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "OHLC Below Y within 0-Z %")
                                m_TextBoxMovAvgPercentageZ.Text = 1.ToString();
                            else
                                m_TextBoxMovAvgPercentageZ.Text = 0.ToString();
                            m_TextBoxMovAvgPeriodX.Text = 1.ToString();
                            m_LabelMovAvgPercentage.Location = startPointLabelPercentZ_Y;
                            m_TextBoxMovAvgPercentageZ.Location = startPointBoxPercentZ_Y;
                            m_LabelMovAvgNoOfBars.Location = startPointLabelPercentZ2;
                            m_TextBoxMovAvgNoOfBars.Location = startPointBoxPercentZ2;
                            m_LabelOffset2.Location = new Point(333, 166);
                            cLorvaDexTextBoxOffsetValue2.Location = new Point(384, 158);
                            // Offset handling matches the OHLC crossing case: one offset labelled
                            // Offset, shown only at apply-on index 0.
                            if (m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex == 0)
                            {
                                m_LabelOffset2.Text = "Offset";
                                m_LabelOffset1.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                                m_LabelOffset2.Visible = true;
                                cLorvaDexTextBoxOffsetValue2.Visible = true;
                            }
                            else
                            {
                                m_LabelOffset1.Visible = false;
                                m_LabelOffset2.Visible = false;
                                cLorvaDexTextBoxOffsetValue2.Visible = false;
                                cLorvaDexTextBoxOffset1Value1.Visible = false;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the error log with the generic-catch code and then
                // swallowed, so the panel can be left part way through its rearrangement.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, (short)EnumTPErrorCodes.eGENERIC_CATCH_EXCEPTION);
            }
        }

        #endregion

        #region Report MovAvg Conditions Selection

        /// <summary>
        /// This function is used to change layout of the panel as per the conditions selected in the MovAvg combobox
        /// </summary>
        private void m_ComboBoxReportMovAvgConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            // This is the report-mode counterpart, with fewer parts: no offsets, bar count or
            // real-time option. Any item other than the eight listed only resets Z% to 0.
            try
            {
                Point startPointLabelPercentZ = new Point(24, 135);
                Point startPointBoxPercentZ = new Point(84, 131);

                // In report mode the OHLC slot puts the label at y 114, one pixel lower than the
                // backtesting panel's 113. Its box stays at 109.
                Point startPointLabelPercentZ_Y = new Point(24, 114);
                Point startPointBoxPercentZ_Y = new Point(84, 109);
                // Z% is reset to 0 before the null check, so it is cleared on every change, even
                // when the selection becomes empty.
                m_TextBoxReportMovAvgPercentageZ.Text = 0.ToString();

                if (null == m_ComboBoxReportMovAvgConditions.SelectedItem)
                {
                    //do nothing
                }
                else
                {
                    // As above, matching is exact on the item text, and each group of four shares
                    // one layout.
                    switch (m_ComboBoxReportMovAvgConditions.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                            //show and scale
                            m_TextBoxReportMovAvgPeriodX.Show();
                            m_LabelReportMovAvgPeriodX.Show();
                            m_ComboBoxReportMovAvgX.Visible = true;
                            m_ComboBoxReportMovAvgOHLC.Visible = false;
                            // Both periods are reset on each change to an X condition: X to 8 and
                            // Y to 21.
                            m_TextBoxReportMovAvgPeriodX.Text = 8.ToString();
                            m_TextBoxReportMovAvgPeriodY.Text = 21.ToString();
                            m_LabelReportMovAvgPercentage.Location = startPointLabelPercentZ;
                            m_TextBoxReportMovAvgPercentageZ.Location = startPointBoxPercentZ;
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":
                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":
                            //hide
                            m_TextBoxReportMovAvgPeriodX.Hide();
                            m_LabelReportMovAvgPeriodX.Hide();
                            m_ComboBoxReportMovAvgX.Visible = false;
                            m_ComboBoxReportMovAvgOHLC.Visible = true;
                            // The X period is hidden but set to 1, while Y still resets to 21. Z%
                            // moves up into the 114/109 slot.
                            m_TextBoxReportMovAvgPeriodX.Text = 1.ToString();
                            m_TextBoxReportMovAvgPeriodY.Text = 21.ToString();
                            m_LabelReportMovAvgPercentage.Location = startPointLabelPercentZ_Y;
                            m_TextBoxReportMovAvgPercentageZ.Location = startPointBoxPercentZ_Y;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportMovAvgConditions_SelectedValueChanged ", ex.Message, (short)EnumTPErrorCodes.eGENERIC_CATCH_EXCEPTION);
            }
        }
        #endregion

        #region Report DEMA Conditions Selection

        /// <summary>
        /// This function is used to change layout of the panel as per the conditions selected in the DEMA combobox
        /// </summary>
        private void m_ComboBoxReportDEMACondition_SelectedValueChanged(object sender, EventArgs e)
        {
            // This follows the same rules as the report moving-average handler, applied to the
            // DEMA report controls. X conditions show the X period (default 8) and the X combo.
            // OHLC conditions show the OHLC picker, set the hidden X period to 1 and move Z% up.
            try
            {
                Point startPointLabelPercentZ = new Point(24, 135);
                Point startPointBoxPercentZ = new Point(84, 131);

                Point startPointLabelPercentZ_Y = new Point(24, 114);
                Point startPointBoxPercentZ_Y = new Point(84, 109);
                // The DEMA Z% is cleared on every change, before the null check.
                m_TextBoxReportDEMAPercentZ.Text = 0.ToString();

                // An empty selection leaves the DEMA layout as it was.
                if (null == m_ComboBoxReportDEMACondition.SelectedItem)
                {
                    //do nothing
                }
                else
                {
                    switch (m_ComboBoxReportDEMACondition.SelectedItem.ToString())
                    {
                        case "X CrossOver Y by Z%":
                        case "X CrossUnder Y by Z%":
                        case "X Above Y by Z%":
                        case "X Below Y by Z%":
                            //show and scale
                            m_TextBoxReportDEMAPeriodX.Show();
                            m_labelReportPeriodX.Show();
                            m_comboBoxReportDemaX.Visible = true;
                            m_comboBoxReportDEMAOHLC.Visible = false;
                            m_TextBoxReportDEMAPeriodX.Text = 8.ToString();
                            m_TextBoxReportDEMAPeriodY.Text = 21.ToString();
                            m_labelReportDEMAPercentZ.Location = startPointLabelPercentZ;
                            m_TextBoxReportDEMAPercentZ.Location = startPointBoxPercentZ;
                            break;

                        case "OHLC CrossOver Y by Z%":
                        case "OHLC CrossUnder Y by Z%":
                        case "OHLC Above Y by Z%":
                        case "OHLC Below Y by Z%":
                            //hide
                            m_TextBoxReportDEMAPeriodX.Hide();
                            m_labelReportPeriodX.Hide();
                            m_comboBoxReportDemaX.Visible = false;
                            m_comboBoxReportDEMAOHLC.Visible = true;
                            m_TextBoxReportDEMAPeriodX.Text = 1.ToString();
                            m_TextBoxReportDEMAPeriodY.Text = 21.ToString();
                            m_labelReportDEMAPercentZ.Location = startPointLabelPercentZ_Y;
                            m_TextBoxReportDEMAPercentZ.Location = startPointBoxPercentZ_Y;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, as in the other handlers.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportMovAvgConditions_SelectedValueChanged ", ex.Message, (short)EnumTPErrorCodes.eGENERIC_CATCH_EXCEPTION);
            }
        }
        #endregion

        #region Report ATR Conditions Selection

        /// <summary>
        /// This function is used to reset the default periods as per the conditions selected in the ATR combobox
        /// </summary>
        private void m_comboBoxReportATRCondition_SelectedValueChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one moves no controls; it only resets values.
            try
            {
                Point startPointLabelAtrPercentZ = new Point(24, 135);
                Point startPointBoxAtrPercentZ = new Point(84, 131);

                Point startPointLabelAtrPercentZ_Y = new Point(24, 114);
                Point startPointBoxAtrPercentZ_Y = new Point(84, 109);
                // Z% is cleared to 0 on every change, including when the selection becomes empty.
                m_TextBoxReportATRZPercent.Text = 0.ToString();

                if (null == m_comboBoxReportATRCondition.SelectedItem)
                {
                    //do nothing
                }
                else
                {
                    switch (m_comboBoxReportATRCondition.SelectedItem.ToString())
                    {
                        // Each of the four ATR-against-moving-average conditions resets the ATR
                        // period to 14 and the moving-average period to 20. Any other item keeps
                        // the periods the user entered and only loses Z%.
                        case "ATR CrossOver Moving Average by Z%":
                        case "ATR CrossUnder Moving Average by Z%":
                        case "ATR Above Moving Average by Z%":
                        case "ATR Below Moving Average by Z%":
                            m_TextBoxReportATRPeriod.Text = 14.ToString();
                            m_TextBoxReportATRMovAvgPeriod.Text = 20.ToString();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the generic-catch code and not rethrown.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportMovAvgConditions_SelectedValueChanged ", ex.Message, (short)EnumTPErrorCodes.eGENERIC_CATCH_EXCEPTION);
            }
        }
        #endregion
    }
}
