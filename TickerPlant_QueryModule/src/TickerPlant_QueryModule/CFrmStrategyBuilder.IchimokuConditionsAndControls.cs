using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region Event Handlers

        private void m_TextBoxIchimokuPeriodY1_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_TextBoxIchimokuPeriodY1.Text))
            {
                if (m_ComboBoxIchimokuConditions.Items.Count > 0)
                {
                    if (m_ComboBoxIchimokuConditions.Text != "OHLC CrossOver Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC CrossUnder Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Above Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Below Y by Z%")
                    {
                        if (m_ComboBoxIchimokuY.Items.Count > 0 && m_ComboBoxIchimokuX.Items.Count > 0)
                        {
                            if (null != m_ComboBoxIchimokuX.SelectedItem && null != m_ComboBoxIchimokuY.SelectedItem)
                            {
                                // Both combos' SelectedItem values are null-checked here.
                                // TENKAN_SEN as Y drives X's TS1 period and KIJUN_SEN as Y
                                // drives the X2 period.
                                if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                                {
                                    m_TextBoxIchimokuPeriodX.Text = m_TextBoxIchimokuPeriodY1.Text;
                                }
                                else if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A" && m_ComboBoxIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                                {
                                    m_TextBoxIchimokuPeriodX2.Text = m_TextBoxIchimokuPeriodY1.Text;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the Ichimoku X fields for the chosen line. SENKOU_SPAN_A needs two periods (TS1
        /// 9 and X2 26), while the other lines need one. Afterwards it locks any period that must
        /// match the Y line.
        /// </summary>
        private void m_ComboBoxIchimokuX_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Layout positions. The "20/15" pair places the extra X2 field, the "19/18" and
                // "22/24" pairs push Z% and No. of Bars down one row, and the "21/17" and "23/16"
                // pairs return them to the compact layout. Some values repeat, for example 84,107
                // is used by both loc20 and loc21.
                Point loc19 = new Point(84, 129);
                Point loc18 = new Point(24, 133);
                Point loc21 = new Point(84, 107);
                Point loc17 = new Point(24, 111);
                Point loc23 = new Point(84, 129);
                Point loc16 = new Point(24, 129);
                Point loc22 = new Point(84, 151);
                Point loc24 = new Point(24, 151);
                Point loc20 = new Point(84, 107);
                Point loc15 = new Point(24, 111);
                if (null != m_ComboBoxIchimokuX.SelectedItem)
                {
                    switch (m_ComboBoxIchimokuX.SelectedItem.ToString())
                    {
                        case "SENKOU_SPAN_A":
                            // Default periods for SENKOU_SPAN_A are X2 = 26 and X (TS1) = 9.
                            m_TextBoxIchimokuPeriodX2.Visible = true;
                            m_LabelIchimokuPeriodX2.Visible = true;
                            m_TextBoxIchimokuPeriodX2.Text = 26.ToString();
                            m_TextBoxIchimokuPeriodX.Text = 9.ToString();

                            // The X2 field takes the row at y 107, so Z% moves to y 129 and No. of
                            // Bars to y 151.
                            m_TextBoxIchimokuPeriodX2.Location = loc20;
                            m_LabelIchimokuPeriodX2.Location = loc15;

                            m_TextBoxIchimokuZPercent.Location = loc19;
                            m_LabelIchimokuZPercent.Location = loc18;

                            m_TextBoxIchimokuNoOfBars.Location = loc22;
                            m_LabelIchimokuNoOfBars.Location = loc24;

                            m_LabelIchimokuPeriodX.Text = "Period TS1";
                            break;
                        case "TENKAN_SEN":
                        case "KIJUN_SEN":
                        case "SENKOU_SPAN_B":
                            // Hiding X2 frees its row, so Z% and No. of Bars each move up one row,
                            // from 129 to 107 and from 151 to 129.
                            m_TextBoxIchimokuPeriodX2.Visible = false;
                            m_LabelIchimokuPeriodX2.Visible = false;

                            m_TextBoxIchimokuZPercent.Location = loc21;
                            m_LabelIchimokuZPercent.Location = loc17;

                            m_TextBoxIchimokuNoOfBars.Location = loc23;
                            m_LabelIchimokuNoOfBars.Location = loc16;

                            m_LabelIchimokuPeriodX.Text = "Period X1";

                            // The default single period is 9 for TENKAN_SEN, 26 for KIJUN_SEN and
                            // 52 for SENKOU_SPAN_B.
                            if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                            {
                                m_TextBoxIchimokuPeriodX.Text = 9.ToString();
                            }

                            if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                            {
                                m_TextBoxIchimokuPeriodX.Text = 26.ToString();
                            }

                            if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_B")
                            {
                                m_TextBoxIchimokuPeriodX.Text = 52.ToString();
                            }
                            break;
                    }

                    // All period fields are re-enabled first, except Y1 while Y is CHIKOU_SPAN_CLOSE,
                    // and the linking below then disables
                    // only the field that mirrors the other combo. Without this reset, a field
                    // locked by an earlier selection would stay locked.
                    m_TextBoxIchimokuPeriodY1.Enabled = m_ComboBoxIchimokuY.Text != "CHIKOU_SPAN_CLOSE";
                    m_TextBoxIchimokuPeriodY.Enabled = true;
                    m_TextBoxIchimokuPeriodX.Enabled = true;
                    m_TextBoxIchimokuPeriodX2.Enabled = true;

                    // Linking is skipped under the OHLC "Y by Z%" conditions.
                    if (m_ComboBoxIchimokuConditions.Text != "OHLC CrossOver Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC CrossUnder Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Above Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Below Y by Z%")
                    {
                        // The X combo's selection decides which field is copied. The destination
                        // is always the one that gets disabled, so the user edits only the source.
                        if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = m_TextBoxIchimokuPeriodX.Text;
                                m_TextBoxIchimokuPeriodY1.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxIchimokuPeriodY.Text = m_TextBoxIchimokuPeriodX.Text;
                                m_TextBoxIchimokuPeriodY.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A")
                        {
                            if (m_ComboBoxIchimokuY.Text == "TENKAN_SEN")
                            {
                                // This overwrites the default of 9 set above with the Y1 value, so
                                // the order matters: the defaults must be assigned before the link
                                // is applied.
                                m_TextBoxIchimokuPeriodX.Text = m_TextBoxIchimokuPeriodY1.Text;
                                m_TextBoxIchimokuPeriodX.Enabled = false;
                            }
                            else if (m_ComboBoxIchimokuY.Text == "KIJUN_SEN")
                            {
                                m_TextBoxIchimokuPeriodX2.Text = m_TextBoxIchimokuPeriodY1.Text;
                                m_TextBoxIchimokuPeriodX2.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Write to error log
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, (short)47);
            }
        }

        /// <summary>
        /// Mirror of the X handler for the Y line: sets the default periods, shows or hides the
        /// second Y period field, then applies the same linking rules from the Y side.
        /// </summary>
        private void m_ComboBoxIchimokuY_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != m_ComboBoxIchimokuY.SelectedItem)
                {
                    switch (m_ComboBoxIchimokuY.SelectedItem.ToString())
                    {
                        case "SENKOU_SPAN_A":
                        // The SENKOU_SPAN_A variants show the extra Y period with default 26, and
                        // Y1 (TS2) defaults to 9.
                        case "CHIKOU_SPAN_SENKOU_SPAN_A":
                            m_TextBoxIchimokuPeriodY.Visible = true;
                            m_LabelIchimokuPeriodY.Visible = true;
                            m_TextBoxIchimokuPeriodY.Text = 26.ToString();
                            m_TextBoxIchimokuPeriodY1.Text = 9.ToString();
                            m_LabelIchimokuPeriodY1.Text = "Period TS2";
                            m_TextBoxIchimokuPeriodY1.Enabled = true;
                            break;
                        case "TENKAN_SEN":
                        case "KIJUN_SEN":
                        case "SENKOU_SPAN_B":
                        case "CHIKOU_SPAN_SENKOU_SPAN_B":
                        case "CHIKOU_SPAN_CLOSE":
                            m_TextBoxIchimokuPeriodY.Visible = false;
                            m_LabelIchimokuPeriodY.Visible = false;
                            m_LabelIchimokuPeriodY1.Text = "Period Y1";

                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = Convert.ToString(9);
                            }
                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = Convert.ToString(26);
                            }
                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_B")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = Convert.ToString(52);
                            }
                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "CHIKOU_SPAN_SENKOU_SPAN_B")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = Convert.ToString(52);
                            }
                            // This branch cannot be reached, because CHIKOU_SPAN_SENKOU_SPAN_A is
                            // handled by the first case group.
                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "CHIKOU_SPAN_SENKOU_SPAN_A")
                            {
                                m_TextBoxIchimokuPeriodY1.Text = Convert.ToString(9);
                            }
                            // CHIKOU_SPAN_CLOSE fixes Y1 at 1 and locks it. All other
                            // single-period lines keep Y1 editable.
                            if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "CHIKOU_SPAN_CLOSE")
                            {
                                m_TextBoxIchimokuPeriodY1.Enabled = false;
                                m_TextBoxIchimokuPeriodY1.Text = 1.ToString();
                            }
                            else
                                m_TextBoxIchimokuPeriodY1.Enabled = true;
                            break;
                    }

                    // Y1 is left out of this re-enable so that the CHIKOU_SPAN_CLOSE lock above is
                    // kept.
                    m_TextBoxIchimokuPeriodY.Enabled = true;
                    m_TextBoxIchimokuPeriodX.Enabled = true;
                    m_TextBoxIchimokuPeriodX2.Enabled = true;

                    if (m_ComboBoxIchimokuConditions.Text != "OHLC CrossOver Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC CrossUnder Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Above Y by Z%" &&
                        m_ComboBoxIchimokuConditions.Text != "OHLC Below Y by Z%")
                    {
                        if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxIchimokuPeriodX.Text = m_TextBoxIchimokuPeriodY1.Text;
                                m_TextBoxIchimokuPeriodX.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxIchimokuPeriodX2.Text = m_TextBoxIchimokuPeriodY1.Text;
                                m_TextBoxIchimokuPeriodX2.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxIchimokuY.SelectedItem.ToString() == "SENKOU_SPAN_A")
                        {
                            // The TENKAN_SEN link applies here only when the selected condition
                            // mentions Chikou, compared without regard to case. The Chikou check
                            // calls ToString on the conditions combo's SelectedItem, so a null
                            // selection throws and is sent to the catch.
                            if (m_ComboBoxIchimokuX.Text == "TENKAN_SEN" && m_ComboBoxIchimokuConditions.SelectedItem.ToString().ToUpper().Contains("Chikou".ToUpper()))
                            {
                                m_TextBoxIchimokuPeriodY1.Text = m_TextBoxIchimokuPeriodX.Text;
                                m_TextBoxIchimokuPeriodY1.Enabled = false;
                            }
                            else if (m_ComboBoxIchimokuX.Text == "KIJUN_SEN")
                            {
                                m_TextBoxIchimokuPeriodY.Text = m_TextBoxIchimokuPeriodX.Text;
                                m_TextBoxIchimokuPeriodY.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Write to error log
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, (short)47);
            }
        }

        /// <summary>
        /// Report-mode version of the X handler. Here SENKOU_SPAN_B also uses two periods, and
        /// there is no No. of Bars field to move.
        /// </summary>
        private void m_ComboBoxReportIchimokuX_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Point loc19 = new Point(84, 129);
                Point loc18 = new Point(24, 133);
                Point loc21 = new Point(84, 107);
                Point loc17 = new Point(24, 111);
                Point loc20 = new Point(84, 107);
                Point loc15 = new Point(24, 111);
                if (null != m_ComboBoxReportIchimokuX.SelectedItem)
                {
                    switch (m_ComboBoxReportIchimokuX.SelectedItem.ToString())
                    {
                        case "SENKOU_SPAN_A":
                        case "SENKOU_SPAN_B":
                            m_TextBoxReportIchimokuPeriodX2.Visible = true;
                            m_LabelReportIchimokuPeriodX2.Visible = true;
                            // X2 defaults to 26 for both SENKOU lines. X defaults to 9 for
                            // SENKOU_SPAN_A and 52 for SENKOU_SPAN_B.
                            m_TextBoxReportIchimokuPeriodX2.Text = 26.ToString();

                            if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                            }
                            if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_B")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = 52.ToString();
                            }

                            // In the two-period layout, Z% moves down to y 129 under X2. For the
                            // single-period lines it returns to y 107.
                            m_TextBoxReportIchimokuPeriodX2.Location = loc20;
                            m_LabelReportIchimokuPeriodX2.Location = loc15;

                            m_TextBoxReportIchimokuZPercent.Location = loc19;
                            m_LabelReportIchimokuZPercent.Location = loc18;
                            m_LabelReportIchimokuPeriodX.Text = "Period TS1";
                            break;
                        case "TENKAN_SEN":
                        case "KIJUN_SEN":
                            m_TextBoxReportIchimokuPeriodX2.Visible = false;
                            m_LabelReportIchimokuPeriodX2.Visible = false;

                            m_TextBoxReportIchimokuZPercent.Location = loc21;
                            m_LabelReportIchimokuZPercent.Location = loc17;

                            m_LabelReportIchimokuPeriodX.Text = "Period X1";

                            if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = 9.ToString();
                            }

                            if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = 26.ToString();
                            }
                            break;
                    }

                    // All report period fields are re-enabled before linking, so a lock left by a
                    // previous selection is cleared.
                    m_TextBoxReportIchimokuPeriodY1.Enabled = true;
                    m_TextBoxReportIchimokuPeriodY.Enabled = true;
                    m_TextBoxReportIchimokuPeriodX.Enabled = true;
                    m_TextBoxReportIchimokuPeriodX2.Enabled = true;

                    if (m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossOver Y by Z%" &&
                        m_ComboBoxReportIchimokuConditions.Text != "OHLC CrossUnder Y by Z%" &&
                        m_ComboBoxReportIchimokuConditions.Text != "OHLC Above Y by Z%" &&
                        m_ComboBoxReportIchimokuConditions.Text != "OHLC Below Y by Z%")
                    {
                        if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "TENKAN_SEN")
                        {
                            if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodY1.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY1.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "KIJUN_SEN")
                        {
                            if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                            {
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_B")
                            {
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_A")
                        {
                            if (m_ComboBoxReportIchimokuY.Text == "TENKAN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodX.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuY.Text == "KIJUN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_B")
                            {
                                // The Y period is copied from X2, not from X, because both SENKOU
                                // lines hold their second period there.
                                m_TextBoxReportIchimokuPeriodY.Text = m_TextBoxReportIchimokuPeriodX2.Text;
                                m_TextBoxReportIchimokuPeriodY.Enabled = false;
                            }
                        }
                        else if (m_ComboBoxReportIchimokuX.SelectedItem.ToString() == "SENKOU_SPAN_B")
                        {
                            if (m_ComboBoxReportIchimokuY.Text == "SENKOU_SPAN_A")
                            {
                                // With X as SENKOU_SPAN_B, X2 follows Y's period field when Y is
                                // SENKOU_SPAN_A, or follows Y1 when Y is KIJUN_SEN.
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                            else if (m_ComboBoxReportIchimokuY.Text == "KIJUN_SEN")
                            {
                                m_TextBoxReportIchimokuPeriodX2.Text = m_TextBoxReportIchimokuPeriodY1.Text;
                                m_TextBoxReportIchimokuPeriodX2.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Write to error log
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ComboBoxMovAvgConditions_SelectedValueChanged ", ex.Message, (short)47);
            }
        }
        #endregion

        #region Declarations
        #region Ichimoku
        //Ichimoku Condition Controls
        // The Ichimoku controls below repeat the designer fields of TickerPlant_QueryModule/CFrmStrategyBuilder.cs: that copy is built, this one stays out.
#if STRATEGY_BUILDER_ICHIMOKU_CONTROLS_REPEATED
        private Label m_LabelIchimokuPeriodX2;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodX2;
        private Label m_LabelIchimokuPeriodY1;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodY1;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuNoOfBars;
        private Label m_LabelIchimokuNoOfBars;
        private ComboBox m_ComboBoxIchimokuY;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuZPercent;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodY;
        private CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodX;
        private Label m_LabelIchimokuZPercent;
        private ComboBox m_ComboBoxIchimokuX;
        private Label m_LabelIchimokuPeriodY;
        private Label m_LabelIchimokuPeriodX;
        private ComboBox m_ComboBoxIchimokuConditions;

        private Label m_LabelReportIchimokuPeriodX2;
        private CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodX2;
        private CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodY1;
        private ComboBox m_ComboBoxReportIchimokuY;
        private CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuZPercent;
        private CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodY;
        private CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodX;
        private Label m_LabelReportIchimokuZPercent;
        private ComboBox m_ComboBoxReportIchimokuX;
        private Label m_LabelReportIchimokuPeriodX;
        private ComboBox m_ComboBoxReportIchimokuConditions;
#endif
        #endregion
        #endregion        
    }
}
