/*
 * Lets a user edit the parameters of one dashboard indicator, chosen by the form's caption, and
 * passes the result to a subscriber. The caller sets the caption and the MovAvg1 to MovAvg4 and
 * Multiplier properties before the form is shown. FrmDashBoardConfig_Load copies those values into
 * the four boxes through loadDefaultSettings, disables every box, and then enables and relabels
 * only the boxes the caption uses. Key-press handlers on the first and third boxes limit typing to
 * digits, with a decimal point allowed where that box holds the multiplier. On Apply the boxes are
 * parsed into a DashBoardIndicators value, enabled boxes are checked for zero or out-of-range
 * input, a display name is built from the entered numbers, FillStructureEvent is raised with that
 * value and the form closes; Escape closes it without raising the event.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDashBoardConfig : Form
    {
        #region "Public Declarations"
        
        #region "Terminal Window Constants"

        /// <summary>
        /// Shown by Apply when any enabled box parses to zero or less. Blank or unparsable text
        /// counts as zero, because TryParse leaves 0 behind.
        /// </summary>
        private const string TERMINAL_INDICATOR_VALIDATE_NON_ZERO = "Indicator(s) value should not be zero or blank";
        /// <summary>
        /// Shown by Apply only for the five DI/ADX captions, when the single period in box 1 is
        /// above 40.
        /// </summary>
        private const string TERMINAL_INDICATOR_VALIDATE_DIPERIOD = "Period value can not be more than 40";


        #endregion

        /// <summary>
        /// The value handed to FillStructureEvent subscribers. Apply fills it from the boxes and
        /// sends a copy, so later changes to the form do not reach it.
        /// </summary>
        public struct DashBoardIndicators
        {
            /// <summary>
            /// Integer periods or line levels from boxes 1 to 4, in box order. Their meaning
            /// depends on the caption, as the labels set in FrmDashBoardConfig_Load show.
            /// </summary>
            public int l_movAvg1;
            public int l_movAvg2;
            public int l_movAvg3;
            public int l_movAvg4;
            /// <summary>
            /// Holds the decimal value from box 1 for the SuperTrend caption and from box 3 for the
            /// Awesome Oscillator caption. No caption uses both, so the two never overwrite each
            /// other.
            /// </summary>
            public double l_multiplier;
            public string l_indicatorName;
            /// <summary>
            /// Returns every field to the state of a new DashBoardIndicators(): zero periods, zero
            /// multiplier and a null name.
            /// </summary>
            public void Reset()
            {
                l_movAvg1 = 0;
                l_movAvg2 = 0;
                l_movAvg3 = 0;
                l_movAvg4 = 0;
                l_multiplier = 0.0;
                l_indicatorName = null;
            }
        }
        /// <summary>
        /// Subscribers receive the filled struct by value.
        /// </summary>
        public delegate void FillStructureDeligate( DashBoardIndicators f_DashBoardIndicators );
        /// <summary>
        /// Raised once per successful Apply, just before the form closes. It is not raised when
        /// validation fails or when Escape closes the form.
        /// </summary>
        public event FillStructureDeligate FillStructureEvent;
        /// <summary>
        /// Backing fields for the public properties. The caller writes them before display, and
        /// only loadDefaultSettings reads them. Apply never writes them back; results leave only
        /// through FillStructureEvent.
        /// </summary>
        int movAvg1;
        int movAvg2;
        int movAvg3;
        int movAvg4;
        double multiplier;
        string indicatorName;

        /// <summary>
        /// Preloads box 1 for every caption except SuperTrend, which preloads box 1 from Multiplier
        /// instead.
        /// </summary>
        public int MovAvg1
        {
            get { return movAvg1; }
            set { movAvg1 = value; }
        }
        public int MovAvg2
        {
            get { return movAvg2; }
            set { movAvg2 = value; }
        }
        public int MovAvg3
        {
            get { return movAvg3; }
            set { movAvg3 = value; }
        }
        public int MovAvg4
        {
            get { return movAvg4; }
            set { movAvg4 = value; }
        }
        public string IndicatorName
        {
            get { return indicatorName; }
            set { indicatorName = value; }
        }
        /// <summary>
        /// Preloads box 1 for SuperTrend and box 3 for the Awesome Oscillator caption. It is shown
        /// even when it is zero or negative.
        /// </summary>
        public double Multiplier
        {
            get { return multiplier; }
            set { multiplier = value; }
        }
        #endregion
        /// <summary>
        /// Builds the controls from the designer code. All boxes start disabled until the Load
        /// handler enables the ones the caption needs.
        /// </summary>
        public FrmDashBoardConfig()
        {
            InitializeComponent();
            // Moves focus forward in tab order from box 1, skipping non-tab-stop controls and
            // without wrapping. FrmDashBoardConfig_Load later selects box 1 itself.
            this.SelectNextControl(m_TPTextBoxMovAvg1, true, true, true, false);
        }

        #region "Form Events"
        
        /// <summary>
        /// Wired to the Apply button's Click. That button is also the AcceptButton, so Enter in the
        /// dialog triggers this method too. It parses, validates, names, notifies and then closes,
        /// in that order.
        /// </summary>
        public void m_TPBtnApply_Click(object sender, EventArgs e)
        {
            // Starts with every field at zero and a null name. A box that is skipped or fails to
            // parse leaves its field at 0, and the checks below test for that 0.
            DashBoardIndicators l_DashBoardIndicators = new DashBoardIndicators();
            // Collects zero-or-blank failures across all boxes. It is reported only after the
            // DI/ADX period cap has been checked.
            bool l_indicatorValCheck = false;

            try
            {
                // For SuperTrend, box 1 is the multiplier and is parsed as a double under the
                // current culture; e.g. "2.5" gives l_multiplier 2.5 and leaves l_movAvg1 at 0. An
                // empty SuperTrend box takes the int branch instead, so l_multiplier stays 0 and
                // is flagged below.
                if (m_TPTextBoxMovAvg1.Text != "" && this.Text.Equals("SuperTrend (3,10)"))
                    double.TryParse(m_TPTextBoxMovAvg1.Text, out l_DashBoardIndicators.l_multiplier);
                else
                    int.TryParse(m_TPTextBoxMovAvg1.Text, out l_DashBoardIndicators.l_movAvg1);
                // Empty text is skipped, leaving l_movAvg2 at 0.
                if (m_TPTextBoxMovAvg2.Text != "")
                    int.TryParse(m_TPTextBoxMovAvg2.Text, out l_DashBoardIndicators.l_movAvg2);
                // For the Awesome Oscillator caption, box 3 is the horizontal line and is parsed
                // as a double; e.g. "-0.5" gives l_multiplier -0.5. For every other caption it is
                // an integer period.
                if (m_TPTextBoxMovAvg3.Text != "" && this.Text.Equals("Awesome Oscillator Cross Horizontal Line(5,34)(0)"))
                    double.TryParse(m_TPTextBoxMovAvg3.Text, out l_DashBoardIndicators.l_multiplier);
                else
                    int.TryParse(m_TPTextBoxMovAvg3.Text, out l_DashBoardIndicators.l_movAvg3);
                // Box 4 is enabled only for the RSI Upwards/Downwards caption. For other captions,
                // whatever loadDefaultSettings put there is parsed but not checked.
                if (m_TPTextBoxMovAvg4.Text != "")
                    int.TryParse(m_TPTextBoxMovAvg4.Text, out l_DashBoardIndicators.l_movAvg4);

                // Box 1 is checked against the field it was parsed into: the multiplier for
                // SuperTrend, the first period otherwise. Negative values fail the same as zero.
                if (m_TPTextBoxMovAvg1.Enabled == true && l_DashBoardIndicators.l_multiplier <= 0 && this.Text.Equals("SuperTrend (3,10)"))
                    l_indicatorValCheck = true;
                else if (m_TPTextBoxMovAvg1.Enabled == true && l_DashBoardIndicators.l_movAvg1 <= 0 && !this.Text.Equals("SuperTrend (3,10)"))
                    l_indicatorValCheck = true;
                
                // Disabled boxes are never checked. A caption that enables only box 1 therefore
                // passes with l_movAvg2 to l_movAvg4 left at 0.
                if (m_TPTextBoxMovAvg2.Enabled == true && l_DashBoardIndicators.l_movAvg2 <= 0)
                    l_indicatorValCheck = true;

                // The third box is a period (l_movAvg3) for every indicator but the Awesome
                // Oscillator, whose horizontal line (l_multiplier) may be zero or negative.
                if (m_TPTextBoxMovAvg3.Enabled == true && l_DashBoardIndicators.l_movAvg3 <= 0 && !this.Text.Equals("Awesome Oscillator Cross Horizontal Line(5,34)(0)"))
                    l_indicatorValCheck = true;
                else if (m_TPTextBoxMovAvg3.Enabled == true && string.IsNullOrEmpty(l_DashBoardIndicators.l_multiplier.ToString()) && this.Text.Equals("Awesome Oscillator Cross Horizontal Line(5,34)(0)"))
                    l_indicatorValCheck = true;

                // Only the RSI Upwards/Downwards caption enables box 4, so only that caption
                // reaches this check.
                if (m_TPTextBoxMovAvg4.Enabled == true && l_DashBoardIndicators.l_movAvg4 <= 0)
                    l_indicatorValCheck = true;

                // The period cap is tested before the zero flag is reported. For a DI/ADX caption,
                // "45" shows the period warning, while "0" passes this test and then gets the
                // non-zero warning below.
                if (m_TPTextBoxMovAvg1.Enabled == true && m_TPTextBoxMovAvg1.Text.Trim() != "")
                {
                    // These five captions match the five DI/ADX cases in the Load and naming
                    // switches. A new DI/ADX caption must be added here as well to get the cap.
                    if (this.Text.Equals("(+DI)-14 CROSS (-DI)-14") ||
                        this.Text.Equals("(+DI)-14 CROSS ADX-14") ||
                        this.Text.Equals("(-DI)-14 CROSS ADX-14") ||
                        this.Text.Equals("ADX-14 CROSS (+DI)-14") ||
                        this.Text.Equals("ADX-14 CROSS (-DI)-14"))
                    {
                        // Convert.ToInt32 throws on text it cannot read as an int. Any exception
                        // in this try block is caught below with no action, and control then
                        // continues to the naming step and the event.
                        if (Convert.ToInt32(m_TPTextBoxMovAvg1.Text) > 40)
                        {
                            // On either warning the method returns before FillStructureEvent and
                            // Close, so the dialog stays open with the user's text for correction.
                            CTopMostMessageBox.Show(TERMINAL_INDICATOR_VALIDATE_DIPERIOD, "Dashboard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxMovAvg1.Focus();
                            return;
                        }
                    }
                }

                if (l_indicatorValCheck == true)
                {
                    // Focus goes back to box 1 even when the failing value came from another box.
                    CTopMostMessageBox.Show(TERMINAL_INDICATOR_VALIDATE_NON_ZERO, "Dashboard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TPTextBoxMovAvg1.Focus();
                    return;
                }
            }
            catch (Exception)
            {

            }
            // The caption picks the name template, and the name is built from the entered numbers,
            // not from the defaults written in the caption; e.g. "10-20 SMA CROSS" with 15 and 30
            // gives "15-30 SMA CROSS". A caption with no case here, such as "Relative Strength
            // Index", leaves l_indicatorName null.
            string l_flag = this.Text.ToString();
            switch (l_flag)
            {
                case "SMA-21":
                    l_DashBoardIndicators.l_indicatorName = "SMA-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "EMA-21":
                    l_DashBoardIndicators.l_indicatorName = "EMA-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "10-20 SMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS";
                    break;
                case "10-20 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "20-50 SMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS";
                    break;
                case "20-50 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "50-200 SMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS";
                    break;
                case "9-18 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "13-21 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "52-200 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                // Mixed cross: box 1 is the EMA period and box 2 the SMA period. For example, 8
                // and 21 give "8 EMA-21 SMA CROSS".
                case "5 EMA-20 SMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + " EMA-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS";
                    break;
                case "9 EMA-14 SMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + " EMA-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS";
                    break;
                case "13-20 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "13-50 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "2-22 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "5-13 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "5-20 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;
                case "5-50 EMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS";
                    break;

                case "EMA-22":
                    l_DashBoardIndicators.l_indicatorName = "EMA-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "EMA-30":
                    l_DashBoardIndicators.l_indicatorName = "EMA-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "EMA-50":
                    l_DashBoardIndicators.l_indicatorName = "EMA-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "5-13 WMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " WMA CROSS";
                    break;
                case "8-13 WMA CROSS":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " WMA CROSS";
                    break;
                // Box 1 is the RSI period, boxes 2 and 3 the lower and upper lines, and box 4 the
                // mid line, which both bands share. For example, 14, 30, 70 and 50 give "RSI
                // 14(30-50) Upwards/(50-70) Downwards".
                case "RSI 14 (30-50) Upwards / (50-70) Downwards":
                    l_DashBoardIndicators.l_indicatorName = "RSI " + l_DashBoardIndicators.l_movAvg1 + "(" + l_DashBoardIndicators.l_movAvg2 + "-" + l_DashBoardIndicators.l_movAvg4 + ")" + " Upwards/(" + l_DashBoardIndicators.l_movAvg4 + "-" + l_DashBoardIndicators.l_movAvg3 + ")" + " Downwards";
                    break;
                // Box 2 (labelled RSI Period) comes first in the name and box 1 (EMA Period)
                // second. For example, box 1 = 9 and box 2 = 14 give "RSI +14 - EMA 9 CROSS " with
                // a trailing space.
                case "RSI 14 - EMA 9 CROSS":
                    l_DashBoardIndicators.l_indicatorName = "RSI +" + l_DashBoardIndicators.l_movAvg2 + " - EMA " + l_DashBoardIndicators.l_movAvg1 + " CROSS ";
                    break;
                case "CCI-20 CROSS EMA-20":
                    l_DashBoardIndicators.l_indicatorName = "CCI +" + l_DashBoardIndicators.l_movAvg1 + " - EMA " + l_DashBoardIndicators.l_movAvg2 + " CROSS ";
                    break;
                // Both boxes are disabled for this caption in FrmDashBoardConfig_Load, so the
                // numbers come from the text loadDefaultSettings preloaded. Box 2 is blank when
                // MovAvg2 is zero or less and then contributes 0.
                case "On Balance Volume Cross Horizontal Line":
                    l_DashBoardIndicators.l_indicatorName = "OnBalance Volume +" + l_DashBoardIndicators.l_movAvg1 + " - Horizonal Line " + l_DashBoardIndicators.l_movAvg2 + " CROSS ";
                    break;
                // Short, long and signal periods in box order. For example, 12, 26 and 9 give
                // "MACD 12-26-9".
                case "MACD 12-26-12":
                    l_DashBoardIndicators.l_indicatorName = "MACD " + l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + "-" + l_DashBoardIndicators.l_movAvg3;
                    break;
                case "MACD 12-26-9":
                    l_DashBoardIndicators.l_indicatorName = "MACD " + l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + "-" + l_DashBoardIndicators.l_movAvg3;
                    break;
                // The multiplier is formatted with double.ToString under the current culture. For
                // example, 3 and 10 give "SuperTrend(3,10)", and 2.5 and 10 give
                // "SuperTrend(2.5,10)" where the decimal separator is a point.
                case "SuperTrend (3,10)":
                    l_DashBoardIndicators.l_indicatorName = "SuperTrend(" + l_DashBoardIndicators.l_multiplier + "," + l_DashBoardIndicators.l_movAvg2 + ")";
                    break;
                case "SMA-21 (O+H+L+C)/4":
                    l_DashBoardIndicators.l_indicatorName = "SMA-" + l_DashBoardIndicators.l_movAvg1 + " (O+H+L+C)/4";
                    break;
                case "EMA-21 (O+H+L+C)/4":
                    l_DashBoardIndicators.l_indicatorName = "EMA-" + l_DashBoardIndicators.l_movAvg1 + " (O+H+L+C)/4";
                    break;
                case "10-20 SMA CROSS (O+H+L+C)/4":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " SMA CROSS (O+H+L+C)/4";
                    break;
                case "10-20 EMA CROSS (O+H+L+C)/4":
                    l_DashBoardIndicators.l_indicatorName = l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + " EMA CROSS (O+H+L+C)/4";
                    break;
                // The five DI/ADX cases use the one period from box 1 on both sides of the cross.
                // For example, 20 in the "(+DI)-14 CROSS ADX-14" case gives "(+DI)-20 CROSS
                // ADX-20".
                case "(+DI)-14 CROSS (-DI)-14":
                    l_DashBoardIndicators.l_indicatorName = "(+DI)-" + l_DashBoardIndicators.l_movAvg1 + " CROSS (-DI)- " + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "(+DI)-14 CROSS ADX-14":
                    l_DashBoardIndicators.l_indicatorName = "(+DI)-" + l_DashBoardIndicators.l_movAvg1 + " CROSS ADX-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "(-DI)-14 CROSS ADX-14":
                    l_DashBoardIndicators.l_indicatorName = "(-DI)-" + l_DashBoardIndicators.l_movAvg1 + " CROSS ADX-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "ADX-14 CROSS (+DI)-14":
                    l_DashBoardIndicators.l_indicatorName = "ADX-" + l_DashBoardIndicators.l_movAvg1 + " CROSS (+DI)-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                case "ADX-14 CROSS (-DI)-14":
                    l_DashBoardIndicators.l_indicatorName = "ADX-" + l_DashBoardIndicators.l_movAvg1 + " CROSS (-DI)-" + l_DashBoardIndicators.l_movAvg1;
                    break;
                // K period, K smoothing and D period in box order. For example, 14, 3 and 5 give
                // "STOCHASTIC 14-3-5 K% D% CROSS".
                case "STOCHASTIC 14-3-5 K% D% CROSS":
                    l_DashBoardIndicators.l_indicatorName = "STOCHASTIC " + l_DashBoardIndicators.l_movAvg1 + "-" + l_DashBoardIndicators.l_movAvg2 + "-" + l_DashBoardIndicators.l_movAvg3 + " K% D% CROSS";
                    break;
                // The line level comes from l_multiplier, not l_movAvg3. For example, 5, 34 and
                // -0.5 give "Awesome Oscillator cross horizontal line(5,34)(-0.5)".
                case "Awesome Oscillator Cross Horizontal Line(5,34)(0)":
                    l_DashBoardIndicators.l_indicatorName = "Awesome Oscillator cross horizontal line(" + l_DashBoardIndicators.l_movAvg1 + "," + l_DashBoardIndicators.l_movAvg2 + ")(" + l_DashBoardIndicators.l_multiplier + ")";
                    break;
            }
            // With no subscriber the built value is dropped, but the form still closes.
            if (FillStructureEvent != null)
                FillStructureEvent(l_DashBoardIndicators);
            // Reached only after every check has passed and after all event handlers have
            // returned.
            this.Close();
        }

        /// <summary>
        /// Attached to the form's LocationChanged event in InitializeComponent, so it runs each
        /// time the form's position changes. Each run rewrites all four boxes from the properties,
        /// replacing any text typed so far, and then reselects box 1.
        /// </summary>
        private void FrmDashBoardConfig_Load(object sender, EventArgs e)
        {
            // Must come first. It fills the boxes and disables every box and label, and the switch
            // below turns back on only what the caption needs. Swapping the order would leave
            // every box disabled.
            loadDefaultSettings();
            string l_flag = this.Text.ToString();
            // An unmatched caption leaves all boxes disabled and labelled N/A. Apply's checks then
            // pass, because only enabled boxes are tested, and the event is raised with whatever
            // the preloaded text parses to.
            switch (l_flag)
            {
                case "SMA-21":
                case "SMA-21 (O+H+L+C)/4":
                    m_lblParameter1.Text = "SMA Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "EMA-21":
                case "EMA-21 (O+H+L+C)/4":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "10-20 SMA CROSS":
                case "10-20 SMA CROSS (O+H+L+C)/4":
                    m_lblParameter1.Text = "SMA Period1";
                    m_lblParameter2.Text = "SMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "10-20 EMA CROSS":
                case "10-20 EMA CROSS (O+H+L+C)/4":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "20-50 SMA CROSS":
                    m_lblParameter1.Text = "SMA Period1";
                    m_lblParameter2.Text = "SMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "20-50 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "50-200 SMA CROSS":
                    m_lblParameter1.Text = "SMA Period1";
                    m_lblParameter2.Text = "SMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "9-18 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "13-21 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "52-200 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "5 EMA-20 SMA CROSS":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter2.Text = "SMA Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "9 EMA-14 SMA CROSS":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter2.Text = "SMA Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "13-20 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "13-50 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "2-22 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "5-13 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "5-20 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "5-50 EMA CROSS":
                    m_lblParameter1.Text = "EMA Period1";
                    m_lblParameter2.Text = "EMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;

                case "EMA-22":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "EMA-30":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "EMA-50":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "5-13 WMA CROSS":
                    m_lblParameter1.Text = "WMA Period1";
                    m_lblParameter2.Text = "WMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "8-13 WMA CROSS":
                    m_lblParameter1.Text = "WMA Period1";
                    m_lblParameter2.Text = "WMA Period2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                // Box 1 is a decimal multiplier here. Its MaxLength of 8 and its key filter are
                // set up for that in loadDefaultSettings and m_TPTextBoxMovAvg1_KeyPress.
                case "SuperTrend (3,10)":
                    m_lblParameter1.Text = "Multiplier";
                    m_lblParameter2.Text = "Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "RSI 14 - EMA 9 CROSS":
                    m_lblParameter1.Text = "EMA Period";
                    m_lblParameter2.Text = "RSI Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                case "CCI-20 CROSS EMA-20":
                    m_lblParameter1.Text = "CCI Period";
                    m_lblParameter2.Text = "EMA Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    break;
                // The labels are lit, but both boxes stay disabled. The user cannot edit the
                // values, and Apply skips their checks.
                case "On Balance Volume Cross Horizontal Line":
                    m_lblParameter1.Text = "Volume";
                    m_lblParameter2.Text = "Line Value";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = false;
                    m_TPTextBoxMovAvg2.Enabled = false;
                    break;
                // Enables three boxes, but Apply has no naming case for this caption, so the event
                // carries a null l_indicatorName.
                case "Relative Strength Index":
                    m_lblParameter1.Text = "RSI Period";
                    m_lblParameter2.Text = "Line1";
                    m_lblParameter3.Text = "Line2";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    break;
                // Box 3 holds the horizontal line. loadDefaultSettings preloads it from Multiplier
                // with MaxLength 8, and m_TPTextBoxMovAvg3_KeyPress lets a minus sign and a point
                // through for it.
                case "Awesome Oscillator Cross Horizontal Line(5,34)(0)":
                    m_lblParameter1.Text = "MA1 Period";
                    m_lblParameter2.Text = "MA2 Period";
                    m_lblParameter3.Text = "Horizontal Line";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    break;
                // The only caption that enables all four boxes. The label order here (Line1,
                // Line2, Mid Line in boxes 2 to 4) is the order the Apply naming case reads them
                // in.
                case "RSI 14 (30-50) Upwards / (50-70) Downwards":
                    m_lblParameter1.Text = "RSI Period";
                    m_lblParameter2.Text = "Line1";
                    m_lblParameter3.Text = "Line2";
                    m_lblParameter4.Text = "Mid Line";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_lblParameter4.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    m_TPTextBoxMovAvg4.Enabled = true;
                    break;
                case "MACD 12-26-12":
                    m_lblParameter1.Text = "Short Period";
                    m_lblParameter2.Text = "Long Period";
                    m_lblParameter3.Text = "Signal Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    break;
                case "MACD 12-26-9":
                    m_lblParameter1.Text = "Short Period";
                    m_lblParameter2.Text = "Long Period";
                    m_lblParameter3.Text = "Signal Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    break;
                // A single period in box 1. Apply caps it at 40 and repeats it on both sides of
                // the generated name.
                case "(+DI)-14 CROSS (-DI)-14":
                    m_lblParameter1.Text = "DI/ADX Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "(+DI)-14 CROSS ADX-14":
                    m_lblParameter1.Text = "DI/ADX Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "(-DI)-14 CROSS ADX-14":
                    m_lblParameter1.Text = "DI/ADX Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "ADX-14 CROSS (+DI)-14":
                    m_lblParameter1.Text = "DI/ADX Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "ADX-14 CROSS (-DI)-14":
                    m_lblParameter1.Text = "DI/ADX Period";
                    m_lblParameter1.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    break;
                case "STOCHASTIC 14-3-5 K% D% CROSS":
                    m_lblParameter1.Text = "K Period";
                    m_lblParameter2.Text = "K Smooth";
                    m_lblParameter3.Text = "D Period";
                    m_lblParameter1.Enabled = true;
                    m_lblParameter2.Enabled = true;
                    m_lblParameter3.Enabled = true;
                    m_TPTextBoxMovAvg1.Enabled = true;
                    m_TPTextBoxMovAvg2.Enabled = true;
                    m_TPTextBoxMovAvg3.Enabled = true;
                    break;
            }
            // Focuses box 1 and selects its preloaded value, so the first keystroke replaces it
            // rather than appending to it.
            m_TPTextBoxMovAvg1.Select();
            m_TPTextBoxMovAvg1.SelectAll();
        }
        #endregion

        #region "Utility Functions"
        
        /// <summary>
        /// Copies the property values into the boxes, then resets every label to N/A and disables
        /// every box and label. FrmDashBoardConfig_Load depends on this reset running before its
        /// switch re-enables the boxes the caption uses.
        /// </summary>
        private void loadDefaultSettings()
        {
            // SuperTrend shows the multiplier in box 1. MaxLength 8 leaves room for the longest
            // value the key filter allows, such as "12.345".
            if (this.Text.Equals("SuperTrend (3,10)"))
            {
                m_TPTextBoxMovAvg1.Text = multiplier.ToString();
                m_TPTextBoxMovAvg1.MaxLength = 8;
            }
            else
            {
                // MaxLength is set back to 4 here for other captions, because the SuperTrend
                // branch may have raised it earlier.
                m_TPTextBoxMovAvg1.MaxLength = 4;
                // Box 1 always shows its value, so an unset MovAvg1 appears as "0". Boxes 2 to 4
                // are left blank when their value is zero or less.
                m_TPTextBoxMovAvg1.Text = movAvg1.ToString();
            }
            // A zero or negative MovAvg2 leaves box 2 blank. Apply then skips parsing it and
            // treats it as 0.
            if (movAvg2 > 0)
            {
                m_TPTextBoxMovAvg2.Text = movAvg2.ToString();
            }
            else
            {
                m_TPTextBoxMovAvg2.Text = "";
            }
            // For the Awesome Oscillator caption the multiplier is shown as is, including 0 and
            // negative values, since the horizontal line may be zero.
            if (this.Text.Equals("Awesome Oscillator Cross Horizontal Line(5,34)(0)"))
            {
                m_TPTextBoxMovAvg3.Text = multiplier.ToString();
                m_TPTextBoxMovAvg3.MaxLength = 8;
            }
            else if (movAvg3 > 0)
            {
                m_TPTextBoxMovAvg3.Text = movAvg3.ToString();
            }
            else
            {
                m_TPTextBoxMovAvg3.Text = "";
            }

            // Box 4 follows the same blank-when-not-positive rule as boxes 2 and 3.
            if (movAvg4 > 0)
            {
                m_TPTextBoxMovAvg4.Text = movAvg4.ToString();
            }
            else
            {
                m_TPTextBoxMovAvg4.Text = "";
            }
            // Clears every label and disables every control the caption switch may enable. Any
            // label or box the switch does not touch stays at N/A and disabled.
            m_lblParameter1.Text = "N/A";
            m_lblParameter2.Text = "N/A";
            m_lblParameter3.Text = "N/A";
            m_lblParameter4.Text = "N/A";
            m_lblParameter1.Enabled = false;
            m_lblParameter2.Enabled = false;
            m_lblParameter3.Enabled = false;
            m_lblParameter4.Enabled = false;
            m_TPTextBoxMovAvg1.Enabled = false;
            m_TPTextBoxMovAvg2.Enabled = false;
            m_TPTextBoxMovAvg3.Enabled = false;
            m_TPTextBoxMovAvg4.Enabled = false;
        }
        #endregion

        #region "Control Events"

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even when focus is in
        /// a box. Closing here does not raise FillStructureEvent, so the caller receives nothing.
        /// </summary>
        private void FrmDashBoardConfig_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures while closing are only written to the error log, and the form stays as
                // it is.
                CErrorLog.WriteLog("FrmDashBoard", "FrmDashBoardConfig_KeyDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Filters typing in box 1 by caption: SuperTrend allows a decimal multiplier, while every
        /// other caption allows only digits. Setting e.Handled to true drops the key.
        /// </summary>
        private void m_TPTextBoxMovAvg1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int KeyPress = (int)e.KeyChar;
            switch (this.Text.ToString())
            {
                case "SuperTrend (3,10)":
                    // Allowed keys are the VAL_ASCII_0 to VAL_ASCII_9 range and backspace. The
                    // VAL_ASCII_Point key is allowed only while the text has no point yet, so a
                    // second point is always refused.
                    if ((KeyPress >= CUICommonConstants.VAL_ASCII_0 && KeyPress <= CUICommonConstants.VAL_ASCII_9) ||
                        KeyPress == CUICommonConstants.VAL_ASCII_BACKSPACE ||
                        (!m_TPTextBoxMovAvg1.Text.Contains(".") && KeyPress == CUICommonConstants.VAL_ASCII_Point))
                    {
                        // The key is tested as if appended to the end of the current text. Up to
                        // two digits with no point are accepted, or one to two digits, a point and
                        // up to three decimals. For example, "12" plus "3" gives "123" and is
                        // refused, while "12." plus "5" gives "12.5" and is accepted.
                        if (Regex.IsMatch(m_TPTextBoxMovAvg1.Text + e.KeyChar.ToString(), @"(^([0-9]{0,2})$|([0-9]{1,2}\.\d{0,3})$)"))
                            e.Handled = false;
                        else
                            e.Handled = true;
                        // Backspace appended to the text never matches the pattern, so its result
                        // is overridden here to let deletions through.
                        if (KeyPress == CUICommonConstants.VAL_ASCII_BACKSPACE)
                        {
                            e.Handled = false;
                            return;
                        }
                    }
                    else
                    {
                        // Any other character, including a second point or a minus sign, is
                        // dropped.
                        e.Handled = true;
                        return;
                    }
                    break;
                default:
                    // Non-SuperTrend captions take whole-number periods, so only digits and
                    // backspace pass; a point or minus sign is dropped.
                    if ((KeyPress >= CUICommonConstants.VAL_ASCII_0 && KeyPress <= CUICommonConstants.VAL_ASCII_9) ||
                        KeyPress == CUICommonConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
            }
        }

        private void m_TPTextBoxMovAvg3_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Filters typing in box 3 by caption: the Awesome Oscillator line may be a signed decimal,
        /// while every other caption allows only digits.
        /// </summary>
        private void m_TPTextBoxMovAvg3_KeyPress(object sender, KeyPressEventArgs e)
        {
            int KeyPress = (int)e.KeyChar;
            switch (this.Text.ToString())
            {
                // Digits, backspace, minus and point are all accepted, with no check on their
                // count or position. Text that double.TryParse cannot read becomes 0 in Apply.
                case "Awesome Oscillator Cross Horizontal Line(5,34)(0)":
                    if ((KeyPress >= CUICommonConstants.VAL_ASCII_0 && KeyPress <= CUICommonConstants.VAL_ASCII_9) ||
                        KeyPress == CUICommonConstants.VAL_ASCII_BACKSPACE || KeyPress == CUICommonConstants.VAL_ASCII_Hifen ||
                        KeyPress == CUICommonConstants.VAL_ASCII_Point)
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                default:
                    // Same digits-and-backspace rule as box 1 uses for non-SuperTrend captions.
                    if ((KeyPress >= CUICommonConstants.VAL_ASCII_0 && KeyPress <= CUICommonConstants.VAL_ASCII_9) ||
                        KeyPress == CUICommonConstants.VAL_ASCII_BACKSPACE)
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
            }
        }
        #endregion
    }
}
