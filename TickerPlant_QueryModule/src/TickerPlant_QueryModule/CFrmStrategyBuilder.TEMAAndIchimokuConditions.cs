/*
 * Handlers that reconfigure the TEMA and Ichimoku condition panels of the strategy builder form
 * whenever a condition is picked. Each condition handler maps the selected condition text to an
 * index through a local dictionary. It switches on groups of indices to show or hide the X period,
 * X line, OHLC and input controls and to fill in default periods. It then moves the Z% and bar
 * count rows to fixed coordinates so the visible rows stack without gaps. The Ichimoku handler
 * refills its lists through FillOtherDropdown or FillChikouList, and the X period text handler
 * keeps the SENKOU_SPAN_A periods on Y in step with a TENKAN_SEN or KIJUN_SEN period on X.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder :frmUIBase
    {                 
        #region "Combo Boxes changed Event"

        /// <summary>
        /// Switches the TEMA panel between two layouts. Conditions 0 to 3 compare two averages:
        /// they show the X period row and the X combo and default the periods to X=8 and Y=21.
        /// Conditions 4 to 7 compare price with Y: they hide the X period row, show the OHLC combo
        /// and move Z% up into the freed row. Z% is reset to 0 on every change, including when
        /// nothing is selected or the text matches no key.
        /// </summary>
        private void m_ComboBoxReportTEMACondition_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {          
                // Starts at 0 so the Z% reset below writes "0". TryGetValue later overwrites it
                // with the condition index, or with 0 when the key is missing.
                int l_iSelected = 0;

                //No need for Z%
                Point p1 = new Point(24, 135);
                Point p2 = new Point(84, 131);

                // p1/p2 place the Z% label and textbox below a visible X period row. p3/p4 lift
                // them by about 21 pixels (label y 135 to 114, textbox y 131 to 109) into the row
                // left empty when X period is hidden.
                Point p3 = new Point(24, 114);
                Point p4 = new Point(84, 109);
                // Runs before any selection check, so even a cleared or unknown selection leaves
                // Z% at 0.
                m_TextBoxReportTEMAPercentZ.Text = l_iSelected.ToString();

                // SelectedItem is null when the combo has no current selection; in that case only
                // the Z% reset above takes effect and the layout is left as it was.
                if (null != m_ComboBoxReportTEMACondition.SelectedItem)
                {
                    string l_StrSelectedCondition = m_ComboBoxReportTEMACondition.SelectedItem.ToString();

                    // Guards against an item whose ToString returns null, which would make the
                    // dictionary lookup throw.
                    if (null != l_StrSelectedCondition)
                    {
                        // Rebuilt on every call. Keys must match the combo item text exactly,
                        // since the default comparer is case-sensitive, so an item whose text
                        // differs even slightly falls through with no layout change.
                        Dictionary<string, int> l_DictConditions = new Dictionary<string, int>(8)
                        {
                            { "X CrossOver Y by Z%" , 0},
                            { "X CrossUnder Y by Z%" , 1 },
                            { "X Above Y by Z%" , 2 },
                            { "X Below Y by Z%" , 3 },
                            { "OHLC CrossOver Y by Z%", 4 },
                            { "OHLC CrossUnder Y by Z%", 5 },
                            { "OHLC Above Y by Z%", 6 },
                            { "OHLC Below Y by Z%" , 7}
                        };

                        if (l_DictConditions.TryGetValue(l_StrSelectedCondition, out l_iSelected))
                        {
                            // Groups indices by layout, not by operator: crossover, crossunder,
                            // above and below share one branch for X-versus-Y and one for
                            // OHLC-versus-Y.
                            switch (l_iSelected)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    {
                                        // Shown explicitly because the OHLC branch hides these two
                                        // controls, and they would otherwise stay hidden after
                                        // switching back.
                                        m_TextBoxReportTEMAPeriodX.Show();
                                        m_labelReportTEMAPeriodX.Show();

                                        m_comboBoxReportTemaX.Visible = true;
                                        m_comboBoxReportTEMAOHLC.Visible = false;

                                        // Overwrites any period the user typed. For example, X=10
                                        // becomes 8 again when switching from one X-versus-Y
                                        // condition to another.
                                        m_TextBoxReportTEMAPeriodX.Text = (8).ToString();
                                        m_TextBoxReportTEMAPeriodY.Text = (21).ToString();

                                        // Z% sits at the lower row because the X period row above
                                        // it is visible in this layout.
                                        m_labelReportTEMAPercentZ.Location = p1;
                                        m_TextBoxReportTEMAPercentZ.Location = p2;
                                    }
                                    break;

                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    {
                                        // Price is compared directly in this layout, so the X
                                        // period row is hidden and Z% moves up into its place
                                        // below.
                                        m_TextBoxReportTEMAPeriodX.Hide();
                                        m_labelReportTEMAPeriodX.Hide();

                                        m_comboBoxReportTemaX.Visible = false;
                                        m_comboBoxReportTEMAOHLC.Visible = true;

                                        // The hidden X period is forced to 1 so it never carries a
                                        // moving-average period left over from an X-versus-Y
                                        // condition.
                                        m_TextBoxReportTEMAPeriodX.Text = (1).ToString();
                                        m_TextBoxReportTEMAPeriodY.Text = (21).ToString();

                                        // Moves Z% into the row the hidden X period occupied, so
                                        // no gap is left in the panel.
                                        m_labelReportTEMAPercentZ.Location = p3;
                                        m_TextBoxReportTEMAPercentZ.Location = p4;
                                    }
                                    break;

                            }
                        }
                    }
                }             
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so controls changed before the failure
                // keep their new state while the rest of the layout stays as it was.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxReportMovAvgConditions_SelectedValueChanged ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Drives the Ichimoku panel through six pairs of conditions: X line crosses Y (0,1), X
        /// line above/below Y (2,3), OHLC crosses Y (4,5), OHLC above/below Y (6,7), CHIKOU_SPAN
        /// crosses Y (8,9) and CHIKOU_SPAN above/below Y (10,11). Crossing groups keep the
        /// real-time option and bar count visible. Above/below groups force the open bar option and
        /// hide both. Price and CHIKOU_SPAN groups reuse the OHLC combo as a fixed, disabled X and
        /// move it to where the X combo normally sits.
        /// </summary>
        private void m_ComboBoxIchimokuConditions_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Written to Z% before the lookup, so every condition change resets Z% to 0.
                int l_iSelected = 0;

                //Set point for Z% visibility
                Point p1 = new Point(84, 86);
                // Odd-numbered points sit in the control column at x=84 and even-numbered ones in
                // the label column at x=24. Rows step down about 21 pixels: 63/67, 86/90, 107/111,
                // 129 and 151. p11 is a label spot at y=133 used only for Z% under SENKOU_SPAN_A
                // in the above/below group.
                Point p2 = new Point(24, 90);

                Point p3 = new Point(84, 107);
                Point p4 = new Point(24, 111);

                Point p5 = new Point(84, 129);
                Point p6 = new Point(24, 129);

                Point p7 = new Point(84, 151);
                Point p8 = new Point(24, 151);

                Point p9 = new Point(84, 63);
                Point p10 = new Point(24, 67);

                Point p11 = new Point(24, 133);

                //No need for Z%
                m_TextBoxIchimokuZPercent.Text = l_iSelected.ToString();

                // Bar count is reset to 1 before branching. Groups that keep the field visible
                // leave it at 1, and the above/below groups set it to 1 again.
                m_TextBoxIchimokuNoOfBars.Text = (1).ToString();


                if (null != m_ComboBoxIchimokuConditions.SelectedItem)
                {
                    string l_StrSelectedCondition = m_ComboBoxIchimokuConditions.SelectedItem.ToString();

                    if (null != l_StrSelectedCondition)
                    {
                        // Twelve keys, one per condition. Any other text leaves the panel
                        // untouched apart from the Z% and bar count resets above.
                        Dictionary<string, int> l_DictConditions = new Dictionary<string, int>(12)
                        {
                            { "X CrossOver Y by Z%" , 0},
                            { "X CrossUnder Y by Z%" , 1 },
                            { "X Above Y by Z%" , 2 },
                            { "X Below Y by Z%" , 3 },
                            { "OHLC CrossOver Y by Z%", 4 },
                            { "OHLC CrossUnder Y by Z%", 5 },
                            { "OHLC Above Y by Z%", 6 },
                            { "OHLC Below Y by Z%" , 7},
                            { "CHIKOU_SPAN CrossOver Y by Z%", 8 },
                            { "CHIKOU_SPAN CrossUnder Y by Z%", 9 },
                            { "CHIKOU_SPAN Above Y by Z%", 10 },
                            { "CHIKOU_SPAN Below Y by Z%" , 11}
                        };

                        if (l_DictConditions.TryGetValue(l_StrSelectedCondition, out l_iSelected))
                        {
                            switch (l_iSelected)
                            {
                                // X line crosses Y line: X combo and X period are shown, and
                                // real-time and bar count stay available.
                                case 0:
                                case 1:
                                    {
                                        m_TextBoxIchimokuPeriodX.Show();
                                        m_LabelIchimokuPeriodX.Show();

                                        m_ComboBoxIchimokuX.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Visible = false;

                                        m_RadioButtonRealTime.Visible = true;
                                        m_TextBoxIchimokuNoOfBars.Visible = true;
                                        m_LabelIchimokuNoOfBars.Visible = true;

                                        // Called before the X and Y texts are read, so the period
                                        // defaults below follow whatever those combos show after
                                        // it runs.
                                        FillOtherDropdown();

                                        // Independent ifs on exact text set X to the conventional
                                        // Ichimoku periods: TENKAN_SEN 9, KIJUN_SEN 26,
                                        // SENKOU_SPAN_B 52. SENKOU_SPAN_A takes two periods, 9 in
                                        // X and 26 in the second X field. Any other text leaves
                                        // the X period unchanged.
                                        if (m_ComboBoxIchimokuX.Text == "TENKAN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (9).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "KIJUN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (9).ToString();
                                            m_TextBoxIchimokuPeriodX2.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_B")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (52).ToString();
                                        }
                                        // For Y the main period goes to PeriodY1, and
                                        // SENKOU_SPAN_A's second period goes to PeriodY. For
                                        // example, Y=SENKOU_SPAN_A gives Y1=9 and Y=26.
                                        if (m_ComboBoxIchimokuY.Text == "TENKAN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (9).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "KIJUN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (9).ToString();
                                            m_TextBoxIchimokuPeriodY.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_B")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (52).ToString();
                                        }

                                        // The input selector is used only when price is the X
                                        // side, so it is hidden for line-versus-line conditions.
                                        m_ComboBoxIchimokuInputX.Visible = false;
                                        m_LabelIchimokuInputX.Visible = false;

                                        // X period takes the first row under the X combo in every
                                        // line-versus-line layout.
                                        m_TextBoxIchimokuPeriodX.Location = p1;
                                        m_LabelIchimokuPeriodX.Location = p2;

                                        // SENKOU_SPAN_A needs its second period row at p3/p4. This
                                        // pushes Z% to p5/p6 and bar count to p7/p8, one row lower
                                        // each than in the else branch.
                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodX2.Visible = true;
                                            m_LabelIchimokuPeriodX2.Visible = true;

                                            m_TextBoxIchimokuPeriodX2.Location = p3;
                                            m_LabelIchimokuPeriodX2.Location = p4;

                                            m_TextBoxIchimokuZPercent.Location = p5;
                                            m_LabelIchimokuZPercent.Location = p6;

                                            m_TextBoxIchimokuNoOfBars.Location = p7;
                                            m_LabelIchimokuNoOfBars.Location = p8;
                                        }
                                        else
                                        {
                                            m_TextBoxIchimokuZPercent.Location = p3;
                                            m_LabelIchimokuZPercent.Location = p4;

                                            m_TextBoxIchimokuNoOfBars.Location = p5;
                                            m_LabelIchimokuNoOfBars.Location = p6;

                                            // Puts the X combo back at p9/p10, the spot the OHLC
                                            // combo takes in the price and CHIKOU_SPAN groups.
                                            m_ComboBoxIchimokuX.Location = p9;
                                            m_LabelIchmokuX.Location = p10;
                                        }

                                    }
                                    break;

                                // X line above/below Y: same defaults as the crossing group, but
                                // evaluated only on the open bar.
                                case 2:
                                case 3:
                                    {
                                        m_TextBoxIchimokuPeriodX.Show();
                                        m_LabelIchimokuPeriodX.Show();

                                        m_ComboBoxIchimokuX.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Visible = false;

                                        // Open bar is checked before the real-time button is
                                        // hidden, so the strategy is not left on the real-time
                                        // option once it can no longer be seen.
                                        m_RadioButtonOpenBar.Checked = true;

                                        m_RadioButtonRealTime.Visible = false;
                                        m_TextBoxIchimokuNoOfBars.Visible = false;
                                        m_LabelIchimokuNoOfBars.Visible = false;

                                        m_ComboBoxIchimokuInputX.Visible = false;
                                        m_LabelIchimokuInputX.Visible = false;

                                        FillOtherDropdown();

                                        if (m_ComboBoxIchimokuX.Text == "TENKAN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (9).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "KIJUN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (9).ToString();
                                            m_TextBoxIchimokuPeriodX2.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_B")
                                        {
                                            m_TextBoxIchimokuPeriodX.Text = (52).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "TENKAN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (9).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "KIJUN_SEN")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (9).ToString();
                                            m_TextBoxIchimokuPeriodY.Text = (26).ToString();
                                        }
                                        if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_B")
                                        {
                                            m_TextBoxIchimokuPeriodY1.Text = (52).ToString();
                                        }

                                        // Bar count is pinned to 1 for open bar evaluation even
                                        // though the field is hidden.
                                        m_TextBoxIchimokuNoOfBars.Text = (1).ToString(); //Set for open bar

                                        m_TextBoxIchimokuPeriodX.Location = p1;
                                        m_LabelIchimokuPeriodX.Location = p2;

                                        if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                                        {
                                            m_TextBoxIchimokuPeriodX2.Visible = true;
                                            m_LabelIchimokuPeriodX2.Visible = true;

                                            m_TextBoxIchimokuPeriodX2.Location = p3;
                                            m_LabelIchimokuPeriodX2.Location = p4;

                                            // Bar count is hidden in this group and so is not
                                            // repositioned. The Z% label uses p11 (y=133) rather
                                            // than p6 (y=129) here.
                                            m_TextBoxIchimokuZPercent.Location = p5;
                                            m_LabelIchimokuZPercent.Location = p11;
                                        }
                                        else
                                        {
                                            // Without a second X period, Z% takes the row directly
                                            // under X period, and the hidden bar count is still
                                            // placed at p5/p6.
                                            m_TextBoxIchimokuZPercent.Location = p3;
                                            m_LabelIchimokuZPercent.Location = p4;

                                            m_TextBoxIchimokuNoOfBars.Location = p5;
                                            m_LabelIchimokuNoOfBars.Location = p6;

                                            m_ComboBoxIchimokuX.Location = p9;
                                            m_LabelIchmokuX.Location = p10;
                                        }
                                    }
                                    break;

                                // OHLC crosses Y: the OHLC combo is refilled with the single item
                                // "OHLC" and disabled, fixing X to price. The input combo is shown
                                // and enabled so the user can pick which price is used.
                                case 4:
                                case 5:
                                    {
                                        m_TextBoxIchimokuPeriodX.Hide();
                                        m_LabelIchimokuPeriodX.Hide();

                                        m_ComboBoxIchimokuX.Visible = false;
                                        m_ComboBoxIchimokuOHLC.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Items.Clear();
                                        m_ComboBoxIchimokuOHLC.Items.Add("OHLC");
                                        m_ComboBoxIchimokuOHLC.Text = "OHLC";

                                        m_RadioButtonRealTime.Visible = true;
                                        m_TextBoxIchimokuNoOfBars.Visible = true;
                                        m_LabelIchimokuNoOfBars.Visible = true;

                                        // X period is made visible only for the duration of
                                        // FillOtherDropdown. The lines after that call hide it and
                                        // the second X period again, so whatever that call
                                        // changes, both end hidden.
                                        m_TextBoxIchimokuPeriodX.Visible = true;
                                        m_LabelIchimokuPeriodX.Visible = true;

                                        FillOtherDropdown();
                                        m_LabelIchimokuPeriodX.Visible = false;
                                        m_TextBoxIchimokuPeriodX.Visible = false;

                                        m_LabelIchimokuPeriodX2.Visible = false;
                                        m_TextBoxIchimokuPeriodX2.Visible = false;

                                        m_ComboBoxIchimokuOHLC.Enabled = false;

                                        m_ComboBoxIchimokuInputX.Visible = true;
                                        m_LabelIchimokuInputX.Visible = true;
                                        m_ComboBoxIchimokuInputX.Enabled = true;
                                        // The hidden X period is fixed at 1 for price-based
                                        // conditions.
                                        m_TextBoxIchimokuPeriodX.Text = (1).ToString();

                                        // With no X period row, Z% and bar count take the first
                                        // two rows, p3/p4 and p5/p6. The OHLC combo takes the X
                                        // combo's spot at p9/p10.
                                        m_TextBoxIchimokuZPercent.Location = p3;
                                        m_LabelIchimokuZPercent.Location = p4;

                                        m_TextBoxIchimokuNoOfBars.Location = p5;
                                        m_LabelIchimokuNoOfBars.Location = p6;

                                        m_ComboBoxIchimokuOHLC.Location = p9;
                                        m_LabelIchmokuX.Location = p10;
                                    }
                                    break;

                                // OHLC above/below Y: same as the crossing group but with open bar
                                // forced and the real-time and bar count controls hidden.
                                case 6:
                                case 7:
                                    {
                                        m_TextBoxIchimokuPeriodX.Hide();
                                        m_LabelIchimokuPeriodX.Hide();

                                        m_ComboBoxIchimokuX.Visible = false;
                                        m_ComboBoxIchimokuOHLC.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Items.Clear();
                                        m_ComboBoxIchimokuOHLC.Items.Add("OHLC");
                                        m_ComboBoxIchimokuOHLC.Text = "OHLC";


                                        m_RadioButtonOpenBar.Checked = true;

                                        m_RadioButtonRealTime.Visible = false;
                                        m_TextBoxIchimokuNoOfBars.Visible = false;
                                        m_LabelIchimokuNoOfBars.Visible = false;

                                        // Made visible and then hidden straight away, so the net
                                        // result is that both X period controls are hidden.
                                        m_TextBoxIchimokuPeriodX.Visible = true;
                                        m_LabelIchimokuPeriodX.Visible = true;

                                        m_LabelIchimokuPeriodX.Visible = false;
                                        m_TextBoxIchimokuPeriodX.Visible = false;

                                        m_LabelIchimokuPeriodX2.Visible = false;
                                        m_TextBoxIchimokuPeriodX2.Visible = false;

                                        m_ComboBoxIchimokuOHLC.Enabled = false;

                                        m_ComboBoxIchimokuInputX.Visible = true;
                                        m_LabelIchimokuInputX.Visible = true;
                                        m_ComboBoxIchimokuInputX.Enabled = true;

                                        // Runs after the visibility and enabled settings here,
                                        // unlike the OHLC crossing group, where it runs before the
                                        // X period is hidden.
                                        FillOtherDropdown();

                                        m_TextBoxIchimokuNoOfBars.Text = (1).ToString(); //Set for open bar
                                        m_TextBoxIchimokuPeriodX.Text = (1).ToString();

                                        // Only Z% needs a row, because bar count is hidden in this
                                        // group and keeps whatever position it last had.
                                        m_TextBoxIchimokuZPercent.Location = p3;
                                        m_LabelIchimokuZPercent.Location = p4;

                                        m_ComboBoxIchimokuOHLC.Location = p9;
                                        m_LabelIchmokuX.Location = p10;
                                    }
                                    break;

                                // CHIKOU_SPAN crosses Y: the OHLC combo is reused to show the
                                // single fixed item "CHIKOU_SPAN". FillChikouList replaces
                                // FillOtherDropdown for the remaining lists.
                                case 8:
                                case 9:
                                    {
                                        m_TextBoxIchimokuPeriodX.Hide();
                                        m_LabelIchimokuPeriodX.Hide();

                                        m_ComboBoxIchimokuX.Visible = false;
                                        m_ComboBoxIchimokuOHLC.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Items.Clear();
                                        m_ComboBoxIchimokuOHLC.Items.Add("CHIKOU_SPAN");
                                        m_ComboBoxIchimokuOHLC.Text = "CHIKOU_SPAN";

                                        m_RadioButtonRealTime.Visible = true;
                                        m_TextBoxIchimokuNoOfBars.Visible = true;
                                        m_LabelIchimokuNoOfBars.Visible = true;

                                        m_TextBoxIchimokuPeriodX.Visible = true;
                                        m_LabelIchimokuPeriodX.Visible = true;

                                        FillChikouList();                                    
                                        m_LabelIchimokuPeriodX.Visible = false;
                                        m_TextBoxIchimokuPeriodX.Visible = false;

                                        m_LabelIchimokuPeriodX2.Visible = false;
                                        m_TextBoxIchimokuPeriodX2.Visible = false;

                                        m_ComboBoxIchimokuOHLC.Enabled = false;

                                        m_ComboBoxIchimokuInputX.Visible = true;
                                        // The input is set to "Close" and disabled, so the user
                                        // cannot change it for CHIKOU_SPAN conditions.
                                        m_ComboBoxIchimokuInputX.Text = "Close";
                                        m_ComboBoxIchimokuInputX.Enabled = false;
                                        m_LabelIchimokuInputX.Visible = true;

                                        // X period stays at 1 while hidden, as in the OHLC groups.
                                        m_TextBoxIchimokuPeriodX.Text = (1).ToString();

                                        m_TextBoxIchimokuZPercent.Location = p3;
                                        m_LabelIchimokuZPercent.Location = p4;

                                        // Same row layout as the OHLC crossing group: Z% at p3/p4
                                        // and bar count at p5/p6.
                                        m_TextBoxIchimokuNoOfBars.Location = p5;
                                        m_LabelIchimokuNoOfBars.Location = p6;

                                        m_ComboBoxIchimokuOHLC.Location = p9;
                                        m_LabelIchmokuX.Location = p10;                               
                                    }
                                    break;

                                // CHIKOU_SPAN above/below Y: combines the fixed CHIKOU_SPAN X with
                                // open bar only.
                                case 10:
                                case 11:
                                    {
                                        m_TextBoxIchimokuPeriodX.Hide();
                                        m_LabelIchimokuPeriodX.Hide();

                                        m_ComboBoxIchimokuX.Visible = false;
                                        m_ComboBoxIchimokuOHLC.Visible = true;
                                        m_ComboBoxIchimokuOHLC.Items.Clear();
                                        m_ComboBoxIchimokuOHLC.Items.Add("CHIKOU_SPAN");
                                        m_ComboBoxIchimokuOHLC.Text = "CHIKOU_SPAN";

                                        // Forced before the real-time option is hidden, matching
                                        // the other above/below groups.
                                        m_RadioButtonOpenBar.Checked = true;

                                        m_RadioButtonRealTime.Visible = false;
                                        m_TextBoxIchimokuNoOfBars.Visible = false;
                                        m_LabelIchimokuNoOfBars.Visible = false;

                                        m_TextBoxIchimokuPeriodX.Visible = true;
                                        m_LabelIchimokuPeriodX.Visible = true;

                                        m_LabelIchimokuPeriodX.Visible = false;
                                        m_TextBoxIchimokuPeriodX.Visible = false;

                                        m_LabelIchimokuPeriodX2.Visible = false;
                                        m_TextBoxIchimokuPeriodX2.Visible = false;

                                        m_ComboBoxIchimokuOHLC.Enabled = false;

                                        m_ComboBoxIchimokuInputX.Visible = true;
                                        m_LabelIchimokuInputX.Visible = true;
                                        m_ComboBoxIchimokuInputX.Text = "Close";
                                        m_ComboBoxIchimokuInputX.Enabled = false;

                                        // Runs after the input is locked to "Close", unlike the
                                        // crossing group, where it runs before.
                                        FillChikouList();

                                        // Bar count is pinned to 1 for open bar even though the
                                        // field is hidden.
                                        m_TextBoxIchimokuNoOfBars.Text = (1).ToString(); //Set for open bar
                                        m_TextBoxIchimokuPeriodX.Text = (1).ToString();

                                        m_TextBoxIchimokuZPercent.Location = p3;
                                        m_LabelIchimokuZPercent.Location = p4;

                                        m_ComboBoxIchimokuOHLC.Location = p9;
                                        m_LabelIchmokuX.Location = p10;
                                    }
                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the exception, so a partly applied layout stays on screen.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, 47);
            }
        }

        /// <summary>
        /// Mirrors the X period into a matching Y period when Y is SENKOU_SPAN_A. With X=TENKAN_SEN
        /// the value goes to PeriodY1, SENKOU_SPAN_A's first period (default 9). With X=KIJUN_SEN
        /// it goes to PeriodY, its second period (default 26). For example, typing 10 with
        /// X=TENKAN_SEN and Y=SENKOU_SPAN_A sets PeriodY1 to 10. Any other pairing leaves Y
        /// untouched.
        /// </summary>
        private void m_TextBoxIchimokuPeriodX_TextChanged(object sender,EventArgs e)
        {
            // Does nothing until the conditions combo has been filled.
            if (m_ComboBoxIchimokuConditions.Items.Count > 0)
            {
                // The four OHLC conditions are skipped because X is price there and its period is
                // fixed at 1.
                if (m_ComboBoxIchimokuConditions.Text != "OHLC CrossOver Y by Z%" && m_ComboBoxIchimokuConditions.Text != "OHLC CrossUnder Y by Z%" &&
                    m_ComboBoxIchimokuConditions.Text != "OHLC Above Y by Z%" && m_ComboBoxIchimokuConditions.Text != "OHLC Below Y by Z%")
                {
                    // Both X and Y must have items and a selection before SelectedItem is read below.
                    if (m_ComboBoxIchimokuY.Items.Count > 0 && m_ComboBoxIchimokuX.Items.Count > 0 && m_ComboBoxIchimokuY.SelectedItem != null && m_ComboBoxIchimokuX.SelectedItem != null)
                    {                         
                        // The condition is matched through the combo's Text, but X and Y are
                        // compared through SelectedItem, so an X or Y typed without a matching
                        // selection does not sync.
                        if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            m_TextBoxIchimokuPeriodY1.Text = m_TextBoxIchimokuPeriodX.Text;
                        }

                        else if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            // Copied into PeriodY, not PeriodY1, because KIJUN_SEN lines up with
                            // SENKOU_SPAN_A's second period.
                            m_TextBoxIchimokuPeriodY.Text = m_TextBoxIchimokuPeriodX.Text;
                        }
                    }
                }
            }
        }
        #endregion        
    }
}
