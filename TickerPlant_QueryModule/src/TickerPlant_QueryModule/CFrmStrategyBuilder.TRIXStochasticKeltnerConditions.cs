using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {

        // The Stochastic, TRIX and Keltner controls below repeat the designer fields of TickerPlant_QueryModule/CFrmStrategyBuilder.cs: that copy is built, this one stays out.
#if STRATEGY_BUILDER_STOCHASTIC_TRIX_KELTNER_CONTROLS_REPEATED
        private CLorvaDexTextBoxNumeric m_TextBoxStochasticOverSoldZone;
        private CLorvaDexTextBoxNumeric m_TextBoxStochasticOverBoughtZone;
        private Label m_LabelStochasticOBOSZone;
        private CTickerPlantTextBoxStrikePrice m_TextBoxStochasticPercentageZ;
        private CLorvaDexTextBoxNumeric m_TextBoxStochasticMovAvgPeriod;
        private CLorvaDexTextBoxNumeric m_TextBoxStochasticPeriod;
        private Label m_LabelStochasticPercentage;
        private ComboBox m_ComboBoxStochasticConditions;
        private CLorvaDexTextBoxNumeric m_TextBoxStochasticSmoothPeriod;
        private CTickerPlantTextBoxStrikePrice m_TextBoxTRIXValue;
        private CLorvaDexTextBoxNumeric m_TextBoxTRIXPercentageZ;
        private CLorvaDexTextBoxNumeric m_TextBoxTRIXMovAvgPeriod;
        private CLorvaDexTextBoxNumeric m_TextBoxTRIXPeriod;
        private ComboBox m_ComboBoxTRIXConditions;
        private RadioButton m_RBTRIXOpenInBar;
        private CTickerPlantTextBoxStrikePrice m_TextBoxKeltnerFactor;
        private CLorvaDexTextBoxNumeric m_TextBoxKeltnerPeriod;
        private CTickerPlantTextBoxStrikePrice m_TextBoxKeltnerPercentageZ;
        private ComboBox m_ComboBoxKeltnerConditions;
        private RadioButton m_RBKeltnerOpenInBar;
        private RadioButton m_RBKeltnerRealTime;
        private CLorvaDexTextBoxNumeric m_TextBoxTRIXNoOfBars;
        private CLorvaDexTextBoxNumeric m_TextBoxKeltnerNoOfBars;
        private Label m_LabelKeltnerNoOfBars;
#endif

        private void m_ComboBoxTRIXConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxTRIXConditions.SelectedItem)
                {
                    // Every TRIX input is reset to its default before the switch, so values carry
                    // over between conditions only through the visibility calls below.
                    m_TextBoxTRIXPercentageZ.Text = 0.ToString();
                    m_TextBoxTRIXPeriod.Text = 15.ToString();
                    m_TextBoxTRIXMovAvgPeriod.Text = 9.ToString();
                    // ToString uses the current culture, so a comma-decimal locale writes "0,01"
                    // into this box.
                    m_TextBoxTRIXValue.Text = (0.01).ToString();
                    m_TextBoxTRIXNoOfBars.Text = 1.ToString();

                    // The case labels must match the combo box item text exactly. An item that
                    // matches no case still gets the default values above, but the visibility of
                    // the inputs stays as the previous condition left it.
                    switch (m_ComboBoxTRIXConditions.SelectedItem.ToString())
                    {
                        case "TRIX CrossOver Signal by Z%":
                        case "TRIX CrossUnder Signal by Z%":
                            TRIXVisibilityChanges(true, false, true, true);
                            break;
                        case "TRIX CrossOver Value by Z%":
                        case "TRIX CrossUnder Value by Z%":
                            TRIXVisibilityChanges(false, true, true, true);
                            break;
                        case "TRIX Above Signal by Z%":
                        case "TRIX Below Signal by Z%":
                            m_RBTRIXOpenInBar.Checked = true;
                            TRIXVisibilityChanges(true, false, true, false);
                            break;
                        case "TRIX Above Value":
                        case "TRIX Below Value":
                            // Above and Below conditions force Open In Bar and pass false as the
                            // last argument, while the CrossOver and CrossUnder conditions leave
                            // the radio choice as it was.
                            m_RBTRIXOpenInBar.Checked = true;
                            TRIXVisibilityChanges(false, true, true, false);
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, and the exception is not rethrown. A
                // failure part way through can leave the form with some fields reset and others
                // not.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxTRIXConditions_SelectedValueChanged ", exp.Message, (Int16)CErrorEnum.LogAll);
            }
        } 

        private void m_ComboBoxStochasticConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The label sits 4 px below its text box so the two line up. Row two is 22 px
                // lower (113 to 135, and 109 to 131) and makes room for the zone row when that row
                // is shown.
                Point m_LabelStochasticPercentLocationOne = new Point(24, 113);
                Point m_TextBoxStochasticPercentageLocationOne = new Point(84, 109);
                Point m_LabelStochasticPercentLocationTwo = new Point(24, 135);
                Point m_TextBoxStochasticPercentageLocationTwo = new Point(84, 131);

                // A null selection, such as a cleared combo box, leaves every field, visibility
                // and position unchanged.
                if (null != m_ComboBoxStochasticConditions.SelectedItem)
                {
                    m_TextBoxStochasticPercentageZ.Text = 0.ToString();
                    m_TextBoxStochasticPeriod.Text = 14.ToString();
                    m_TextBoxStochasticSmoothPeriod.Text = 3.ToString();
                    m_TextBoxStochasticMovAvgPeriod.Text = 5.ToString();

                    switch (m_ComboBoxStochasticConditions.SelectedItem.ToString())
                    {
                        case "Stochastic CrossOver StochD by Z%":
                        case "Stochastic CrossUnder StochD by Z%":
                            StochasticVisibilityChanges(true, false, false);
                            // The crossover-only conditions hide the zone label and move Z% back
                            // up to row one. Without this move, Z% would stay at the lower
                            // position left by an earlier zone condition.
                            m_LabelStochasticOBOSZone.Visible = false;
                            m_LabelStochasticPercentage.Location = m_LabelStochasticPercentLocationOne;
                            m_TextBoxStochasticPercentageZ.Location = m_TextBoxStochasticPercentageLocationOne;
                            break;
                        case "Stochastic CrossOver StochD in OverBought Zone by Z%":
                        case "Stochastic CrossUnder StochD in OverBought Zone by Z%":
                            StochasticVisibilityChanges(true, true, false);
                            m_LabelStochasticOBOSZone.Visible = true;
                            // One label serves both zones, so its text must be set on every zone
                            // case to match the box that is shown.
                            m_LabelStochasticOBOSZone.Text = "OB Zone";
                            // Only the zone box for the chosen condition is reset, to 70 for
                            // overbought or 30 for oversold. The other zone box keeps whatever it
                            // held.
                            m_TextBoxStochasticOverBoughtZone.Text = 70.ToString();
                            m_LabelStochasticPercentage.Location = m_LabelStochasticPercentLocationTwo;
                            m_TextBoxStochasticPercentageZ.Location = m_TextBoxStochasticPercentageLocationTwo;
                            break;
                        case "Stochastic CrossOver StochD in OverSold Zone by Z%":
                        case "Stochastic CrossUnder StochD in OverSold Zone by Z%":
                            StochasticVisibilityChanges(true, false, true);
                            m_LabelStochasticOBOSZone.Visible = true;
                            m_LabelStochasticOBOSZone.Text = "OS Zone";
                            m_TextBoxStochasticOverSoldZone.Text = 30.ToString();
                            m_LabelStochasticPercentage.Location = m_LabelStochasticPercentLocationTwo;
                            m_TextBoxStochasticPercentageZ.Location = m_TextBoxStochasticPercentageLocationTwo;

                            break;
                        case "Stochastic Entering OverBought Zone by Z%":
                        case "Stochastic Exiting OverBought Zone by Z%":
                            StochasticVisibilityChanges(false, true, false);
                            m_LabelStochasticOBOSZone.Visible = true;
                            m_LabelStochasticOBOSZone.Text = "OB Zone";
                            m_TextBoxStochasticOverBoughtZone.Text = 70.ToString();
                            m_LabelStochasticPercentage.Location = m_LabelStochasticPercentLocationTwo;
                            m_TextBoxStochasticPercentageZ.Location = m_TextBoxStochasticPercentageLocationTwo;
                            break;
                        case "Stochastic Entering OverSold Zone by Z%":
                        case "Stochastic Exiting OverSold Zone by Z%":
                            StochasticVisibilityChanges(false, false, true);
                            m_LabelStochasticOBOSZone.Visible = true;
                            m_LabelStochasticOBOSZone.Text = "OS Zone";
                            m_TextBoxStochasticOverSoldZone.Text = 30.ToString();
                            m_LabelStochasticPercentage.Location = m_LabelStochasticPercentLocationTwo;
                            m_TextBoxStochasticPercentageZ.Location = m_TextBoxStochasticPercentageLocationTwo;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, and the exception is not rethrown. The
                // fields and layout may be left half updated.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxStochasticConditions_SelectedValueChanged ", exp.Message, (Int16)CErrorEnum.LogAll);
            }
        } 

        private void m_ComboBoxKeltnerConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection leaves the Keltner inputs and radio buttons untouched.
                if (null != m_ComboBoxKeltnerConditions.SelectedItem)
                {
                    // These defaults are written on every selection change, so any value the user
                    // typed is lost when they pick another condition.
                    m_TextBoxKeltnerPercentageZ.Text = 0.ToString();
                    m_TextBoxKeltnerPeriod.Text = 10.ToString();
                    m_TextBoxKeltnerFactor.Text = 1.ToString();
                    m_TextBoxKeltnerNoOfBars.Text = 1.ToString();

                    switch (m_ComboBoxKeltnerConditions.SelectedItem.ToString())
                    {
                        case "Close CrossOver Keltner Channel UpperBand by Z%":
                        case "Close CrossUnder Keltner Channel UpperBand by Z%":
                        case "Close CrossOver Keltner Channel LowerBand by Z%":
                        case "Close CrossUnder Keltner Channel LowerBand by Z%":
                            // Real Time is shown again here but is not checked, so Open In Bar
                            // stays selected if an Above or Below condition set it before.
                            m_RBKeltnerRealTime.Visible = true;
                            m_TextBoxKeltnerNoOfBars.Visible = true;
                            m_LabelKeltnerNoOfBars.Visible = true;
                            break;
                        case "Close Above Keltner Channel UpperBand by Z%":
                        case "Close Below Keltner Channel UpperBand by Z%":
                        case "Close Above Keltner Channel LowerBand by Z%":
                        case "Close Below Keltner Channel LowerBand by Z%":
                            // Open In Bar is checked before Real Time is hidden, so the hidden
                            // button cannot stay as the checked choice.
                            m_RBKeltnerOpenInBar.Checked = true;
                            m_RBKeltnerRealTime.Visible = false;
                            m_TextBoxKeltnerNoOfBars.Visible = false;
                            m_LabelKeltnerNoOfBars.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, and the exception is not rethrown, so the
                // user sees no error.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxKeltnerConditions_SelectedValueChanged ", exp.Message, (Int16)CErrorEnum.LogAll);
            }
        } 
    }
}
