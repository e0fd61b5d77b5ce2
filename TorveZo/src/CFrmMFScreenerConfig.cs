/*
 * Dialog for editing a set of mutual-fund screener filters, each a Min/Max pair of text boxes:
 * latest NAV, AUM, and returns over periods from 1 day to 20 years. The constructor copies the
 * string fields of a CMFScreenerConfig into the boxes. OK runs ValidateFilters, and only when it
 * returns 0 does the form build a new config from the box texts, hand it to subscribers of
 * m_eventApplyMFScreenerConfig, and close. Validation makes three passes in a fixed order (parse,
 * decimal precision, From-not-above-To) and stops at the first failing box, which gets a message
 * and the focus. Clear blanks the held config and every box without closing the form, and Cancel
 * closes without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;


namespace TorveZo
{
    /// <summary>
    /// Filter values stay as raw text in the boxes and in the config object; numbers are parsed
    /// only to check them. Subscribers therefore receive exactly what was typed, blanks included,
    /// and a blank bound is skipped by the range pass rather than rejected.
    /// </summary>
    public class CFrmMFScreenerConfig : System.Windows.Forms.Form
    {
        #region "Member Variables"

        #region "Messages"
        /// <summary>
        /// Shown by ValidateTextBoxValue when a box that contains '-' or '.' cannot be converted to
        /// a double, for example "-" on its own or "1.2.3".
        /// </summary>
        private const string TICERPLANT_MF_INVALID_MSG = "Enter valid input";
        /// <summary>
        /// Shown by the precision pass of ValidateFilters when more than four characters follow the
        /// first '.' in a box, for example "12.34567", which has five.
        /// </summary>
        private const string TICERPLANT_MF_PRECISION_MSG = "Precision should be 4 digits";
        /// <summary>
        /// Each range message from here down is shown by the last pass of ValidateFilters when its
        /// pair's From value is greater than its To value; equal values are accepted.
        /// </summary>
        private const string TICERPLANT_MF_NAV_RANGE_MSG = "Not a valid NAV range";
        private const string TICERPLANT_MF_1W_RANGE_MSG = "Not a valid 1 Week returns range";
        private const string TICERPLANT_MF_1M_RANGE_MSG = "Not a valid 1 Month returns range";
        private const string TICERPLANT_MF_3M_RANGE_MSG = "Not a valid 3 Month returns range";
        private const string TICERPLANT_MF_6M_RANGE_MSG = "Not a valid 6 Month returns range";
        private const string TICERPLANT_MF_1Y_RANGE_MSG = "Not a valid 1 Year returns range";
        private const string TICERPLANT_MF_3Y_RANGE_MSG = "Not a valid 3 Year returns range";
        private const string TICERPLANT_MF_5Y_RANGE_MSG = "Not a valid 5 Year returns range";
        private const string TICERPLANT_MF_10Y_RANGE_MSG = "Not a valid 10 Year returns range";
        private const string TICERPLANT_MF_15Y_RANGE_MSG = "Not a valid 15 Year returns range";
        private const string TICERPLANT_MF_20Y_RANGE_MSG = "Not a valid 20 Year returns range";
        private const string TICERPLANT_MF_1D_RANGE_MSG = "Not a valid  1 DAY returns range";
        private const string TICERPLANT_MF_3D_RANGE_MSG = "Not a valid  3 DAY returns range";
        /// <summary>
        /// Used for the AUM pair, which is the second range check, right after the NAV pair.
        /// </summary>
        private const string TICERPLANT_MF_AUM_RANGE_MSG = "Not a valid  AUM returns range";
       #endregion

        /// <summary>
        /// Signature that subscribers implement. The argument is a newly created config, filled
        /// from the text boxes at the moment OK passed validation.
        /// </summary>
        public delegate void m_objApplyMFScreenerConfig(CMFScreenerConfig f_objMFScreenerConfig);
        /// <summary>
        /// Raised only from m_btnOK_Click and only after ValidateFilters returned 0. If no handler
        /// is attached, OK still closes the form and the entered values are not passed anywhere.
        /// </summary>
        public event m_objApplyMFScreenerConfig m_eventApplyMFScreenerConfig;
        /// <summary>
        /// Starts as the object passed to the constructor and is replaced by a new instance on a
        /// successful OK with a subscriber, or on Clear. SetAttributes reads from it once at
        /// construction, and m_BtnClear_Click blanks it.
        /// </summary>
        private CMFScreenerConfig m_objMFScreenerConfig;
        /// <summary>
        /// The CTickerPlantTextBoxStrikePrice fields come in From/To pairs, one pair per filter.
        /// From is the lower bound and To the upper bound, and the two are compared numerically in
        /// the range pass of ValidateFilters.
        /// </summary>
        private CTickerPlantTextBoxStrikePrice m_TxtBox1YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1MRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1YRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1MRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox6MRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox6MRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1WRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1WRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3MRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3MRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBoxLatestNAVTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBoxLatestNAVFrom;
        private Label m_Label1YReturns;
        private Label m_Label3MReturns;
        private Label m_Label6MReturns;
        private Label m_Label1WReturns;
        private Label m_Label1MReturns;
        private Label m_LabelLatestNAV;
        /// <summary>
        /// groupBox1 holds every filter box, every label and the Min/Max column headings set up in
        /// InitializeComponent.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// InitializeComponent adds OK, Clear and Cancel to groupBox1 and afterwards to the form's
        /// own Controls. A WinForms control belongs to only one parent, so the later Add moves
        /// these buttons onto the form itself.
        /// </summary>
        private Button m_btnOK;
        private Button m_BtnClear;
        private Label m_LabelMin;
        private Label m_LabelMax;
        private Button m_BtnCancel;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3YRFrom;
        private Label m_Label3YReturns;
        private CTickerPlantTextBoxStrikePrice m_TxtBox10YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox10YRFrom;
        private Label m_Label10YReturns;
        private CTickerPlantTextBoxStrikePrice m_TxtBox5YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox5YRFrom;
        private Label m_Label5YReturns;
        private CTickerPlantTextBoxStrikePrice m_TxtBox20YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox15YRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox20YRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox15YRFrom;
        /// <summary>
        /// In InitializeComponent, label2 gets the caption "20 Year Returns %" and
        /// m_Label20YReturns gets "15 Year Returns %". Edit captions by looking at the control's
        /// text, not at the field name.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private Label m_Label20YReturns;
        private Label m_Label1DAYReturns;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1DRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox1DRFrom;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3DRTo;
        private CTickerPlantTextBoxStrikePrice m_TxtBox3DRFrom;
        private Label m_Label3DAYReturns;
        private CTickerPlantTextBoxStrikePrice m_TxtBoxAUMTo;
        /// <summary>
        /// m_TxtAUMRFrom is the lower AUM bound paired with m_TxtBoxAUMTo, despite the different
        /// prefix. SetAttributes, the OK handler, validation and Clear all refer to it by this
        /// name.
        /// </summary>
        private CTickerPlantTextBoxStrikePrice m_TxtAUMRFrom;
        private Label m_LabelAUMReturns;
        #region "Components"

        /// <summary>
        /// Designer container for components; it stays null unless the designer adds components,
        /// and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #endregion

        #region "Constructor"
        /// <summary>
        /// Takes the current filter settings, builds the controls, and shows the settings in the
        /// boxes. The passed object is kept until OK or Clear replaces it.
        /// </summary>
        public CFrmMFScreenerConfig(CMFScreenerConfig f_objMFScreenerConfig)
		{
			// This call must come first, because it creates the text boxes that SetAttributes
			// writes to; calling SetAttributes earlier would dereference null fields.
			InitializeComponent ();
            m_objMFScreenerConfig = f_objMFScreenerConfig;
            // Fills the boxes from the config just stored, so the dialog opens showing the filters
            // that are currently in effect.
            SetAttributes();
		}
        #endregion

        #region "Private methods"

        /// <summary>
        /// Copies each From/To string of m_objMFScreenerConfig into its matching box with no
        /// parsing or checks. Values saved earlier therefore reappear exactly as typed, and blank
        /// strings give empty boxes.
        /// </summary>
        private void SetAttributes()
        {
            m_TxtBoxLatestNAVFrom.Text = m_objMFScreenerConfig.m_strLatestNAVFrom;
            m_TxtBoxLatestNAVTo.Text = m_objMFScreenerConfig.m_strLatestNAVTo;

            m_TxtBoxAUMTo.Text = m_objMFScreenerConfig.m_strAUMTo;
            m_TxtAUMRFrom.Text = m_objMFScreenerConfig.m_strAUMFrom;

            m_TxtBox1DRFrom.Text = m_objMFScreenerConfig.m_str1DRFrom;
            m_TxtBox1DRTo.Text = m_objMFScreenerConfig.m_str1DRTo;

            m_TxtBox3DRFrom.Text = m_objMFScreenerConfig.m_str3DRFrom;
            m_TxtBox3DRTo.Text = m_objMFScreenerConfig.m_str3DRTo;

            m_TxtBox1WRFrom.Text = m_objMFScreenerConfig.m_str1WRFrom;
            m_TxtBox1WRTo.Text = m_objMFScreenerConfig.m_str1WRTo;

            m_TxtBox1MRFrom.Text = m_objMFScreenerConfig.m_str1MRFrom;
            m_TxtBox1MRTo.Text = m_objMFScreenerConfig.m_str1MRTo;

            m_TxtBox3MRFrom.Text = m_objMFScreenerConfig.m_str3MRFrom;
            m_TxtBox3MRTo.Text = m_objMFScreenerConfig.m_str3MRTo;

            m_TxtBox6MRFrom.Text = m_objMFScreenerConfig.m_str6MRFrom;
            m_TxtBox6MRTo.Text = m_objMFScreenerConfig.m_str6MRTo;

            m_TxtBox1YRFrom.Text = m_objMFScreenerConfig.m_str1YRFrom;
            m_TxtBox1YRTo.Text = m_objMFScreenerConfig.m_str1YRTo;

            m_TxtBox3YRFrom.Text = m_objMFScreenerConfig.m_str3YRFrom;
            m_TxtBox3YRTo.Text = m_objMFScreenerConfig.m_str3YRTo;

            m_TxtBox5YRFrom.Text = m_objMFScreenerConfig.m_str5YRFrom;
            m_TxtBox5YRTo.Text = m_objMFScreenerConfig.m_str5YRTo;

            m_TxtBox10YRFrom.Text = m_objMFScreenerConfig.m_str10YRFrom;
            m_TxtBox10YRTo.Text = m_objMFScreenerConfig.m_str10YRTo;

            m_TxtBox15YRFrom.Text = m_objMFScreenerConfig.m_str15YRFrom;
            m_TxtBox15YRTo.Text = m_objMFScreenerConfig.m_str15YRTo;

            m_TxtBox20YRFrom.Text = m_objMFScreenerConfig.m_str20YRFrom;
            m_TxtBox20YRTo.Text = m_objMFScreenerConfig.m_str20YRTo;
        }


        /// <summary>
        /// Applies the filters only if every box passes ValidateFilters. On failure the form stays
        /// open, because ValidateFilters has already shown a message and focused the offending box.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            // A result of 0 means all three validation passes succeeded; -1 means one of them
            // stopped at a box and reported it.
            if (0 == ValidateFilters())
            {
                // The new config is built only when someone is listening. Without a subscriber,
                // the form closes and the typed values are discarded.
                if (null != m_eventApplyMFScreenerConfig)
                {
                    // A fresh instance is created rather than the held one being updated in place,
                    // so the object passed to the constructor keeps its old field values after OK.
                    m_objMFScreenerConfig = new CMFScreenerConfig();
                    // Each pair is copied in the same From/To order that SetAttributes uses, so a
                    // later dialog built from this config shows the same boxes filled.
                    m_objMFScreenerConfig.m_strLatestNAVFrom = m_TxtBoxLatestNAVFrom.Text;
                    m_objMFScreenerConfig.m_strLatestNAVTo = m_TxtBoxLatestNAVTo.Text;

                    m_objMFScreenerConfig.m_strAUMFrom = m_TxtAUMRFrom.Text;
                    m_objMFScreenerConfig.m_strAUMTo = m_TxtBoxAUMTo.Text;

                    m_objMFScreenerConfig.m_str1DRFrom = m_TxtBox1DRFrom.Text;
                    m_objMFScreenerConfig.m_str1DRTo = m_TxtBox1DRTo.Text;

                    m_objMFScreenerConfig.m_str3DRFrom = m_TxtBox3DRFrom.Text;
                    m_objMFScreenerConfig.m_str3DRTo = m_TxtBox3DRTo.Text;

                    m_objMFScreenerConfig.m_str1WRFrom = m_TxtBox1WRFrom.Text;
                    m_objMFScreenerConfig.m_str1WRTo = m_TxtBox1WRTo.Text;

                    m_objMFScreenerConfig.m_str1MRFrom = m_TxtBox1MRFrom.Text;
                    m_objMFScreenerConfig.m_str1MRTo = m_TxtBox1MRTo.Text;

                    m_objMFScreenerConfig.m_str3MRFrom = m_TxtBox3MRFrom.Text;
                    m_objMFScreenerConfig.m_str3MRTo = m_TxtBox3MRTo.Text;

                    m_objMFScreenerConfig.m_str6MRFrom = m_TxtBox6MRFrom.Text;
                    m_objMFScreenerConfig.m_str6MRTo = m_TxtBox6MRTo.Text;

                    m_objMFScreenerConfig.m_str1YRFrom = m_TxtBox1YRFrom.Text;
                    m_objMFScreenerConfig.m_str1YRTo = m_TxtBox1YRTo.Text;

                    m_objMFScreenerConfig.m_str3YRFrom = m_TxtBox3YRFrom.Text;
                    m_objMFScreenerConfig.m_str3YRTo = m_TxtBox3YRTo.Text;

                    m_objMFScreenerConfig.m_str5YRFrom = m_TxtBox5YRFrom.Text;
                    m_objMFScreenerConfig.m_str5YRTo = m_TxtBox5YRTo.Text;

                    m_objMFScreenerConfig.m_str10YRFrom = m_TxtBox10YRFrom.Text;
                    m_objMFScreenerConfig.m_str10YRTo = m_TxtBox10YRTo.Text;

                    m_objMFScreenerConfig.m_str15YRFrom = m_TxtBox15YRFrom.Text;
                    m_objMFScreenerConfig.m_str15YRTo = m_TxtBox15YRTo.Text;

                    m_objMFScreenerConfig.m_str20YRFrom = m_TxtBox20YRFrom.Text;
                    m_objMFScreenerConfig.m_str20YRTo = m_TxtBox20YRTo.Text;


                    // Subscribers get the new object synchronously, before the form closes, while
                    // the dialog is still on screen.
                    m_eventApplyMFScreenerConfig(m_objMFScreenerConfig);
                }

                // Reached whenever validation passed, whether or not the event had a subscriber.
                this.Close();

            }

        }
        /// <summary>
        /// Returns 0 when every box passes, otherwise -1. It runs three passes over all boxes:
        /// convertibility, at most four decimal places, and From not greater than To. The first
        /// failing box in any pass gets a message box and the focus, and nothing after it is
        /// checked. Because the passes run in this order, a box that fails conversion is reported
        /// before any precision or range problem in a box above it.
        /// </summary>
        private short ValidateFilters()
        {
            // Reused by every precision check to hold the position of the first '.' in the current
            // box, or -1 when there is none.
            int l_iIndex = 0;
            // Holds the text after the first '.' of the box being checked; its length is the
            // decimal count compared with 4.
            string l_strDecimalString = "";

            //Validating whether the values are correct
            if (-1 == ValidateTextBoxValue(m_TxtBoxLatestNAVFrom))
            {
                // ValidateTextBoxValue has already shown the message and focused the box, so this
                // only stops the chain. The order follows the screen from top to bottom (NAV, AUM,
                // 1D, 3D, 1W, 1M, 3M, 6M, 1Y, 3Y, 5Y, 10Y, 15Y, 20Y), with From before To in every
                // pair.
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBoxLatestNAVTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtAUMRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBoxAUMTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1DRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1DRTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox3DRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox3DRTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1WRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1WRTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1MRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1MRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox3MRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox3MRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox6MRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox6MRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox1YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox1YRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox3YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox3YRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox5YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox5YRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox10YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox10YRTo))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox15YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox15YRTo))
            {
                return -1;
            }

            else if (-1 == ValidateTextBoxValue(m_TxtBox20YRFrom))
            {
                return -1;
            }
            else if (-1 == ValidateTextBoxValue(m_TxtBox20YRTo))
            {
                return -1;
            }



            //checking if precision is more than 4 digits for not
            l_iIndex = m_TxtBoxLatestNAVFrom.Text.IndexOf(".");
            // Boxes without a '.' skip the check entirely. For "12.3456" the index is 2 and the
            // substring "3456" has length 4, which passes; "12.34567" gives length 5, which fails.
            if (l_iIndex > -1)
            {
                // Everything after the first '.', so a trailing "." gives an empty string of
                // length 0, which passes this check.
                l_strDecimalString = m_TxtBoxLatestNAVFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    // CTopMostMessageBox is used for every message here with the same caption, OK
                    // button and information icon; only the text constant differs between checks.
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Focus goes to the box that failed, so the user can correct it directly while
                    // the dialog stays open.
                    m_TxtBoxLatestNAVFrom.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBoxLatestNAVTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBoxLatestNAVTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBoxLatestNAVTo.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtAUMRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtAUMRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtAUMRFrom.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBoxAUMTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBoxAUMTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBoxAUMTo.Focus();
                    return -1;
                }
            }

            // The 1-day and 3-day pairs follow the same rule as NAV and AUM: more than four digits
            // after the first '.' rejects the box.
            l_iIndex = m_TxtBox1DRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1DRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1DRFrom.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBox1DRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1DRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1DRTo.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBox3DRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3DRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3DRFrom.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBox3DRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3DRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3DRTo.Focus();
                    return -1;
                }
            }

            l_iIndex = m_TxtBox1WRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1WRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1WRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox1WRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1WRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1WRTo.Focus();
                    return -1;
                }
            } l_iIndex = m_TxtBox1MRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1MRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1MRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox1MRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1MRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1MRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox3MRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3MRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3MRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox3MRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3MRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3MRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox6MRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox6MRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox6MRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox6MRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox6MRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox6MRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox1YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1YRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox1YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox1YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1YRTo.Focus();
                    return -1;
                }
            }
            // From the 3-year pair onwards, this pass checks To before From. If both boxes of one
            // of these pairs have too many decimals, the To box is reported and focused, whereas
            // earlier pairs report From first.
            l_iIndex = m_TxtBox3YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3YRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox3YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox3YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3YRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox5YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox5YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox5YRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox5YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox5YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox5YRFrom.Focus();
                    return -1;
                }
            }
            // The 10-, 15- and 20-year pairs keep the same To-then-From order as the 3- and 5-year
            // pairs above.
            l_iIndex = m_TxtBox10YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox10YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox10YRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox10YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox10YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox10YRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox15YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox15YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox15YRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox15YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox15YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox15YRFrom.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox20YRTo.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox20YRTo.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox20YRTo.Focus();
                    return -1;
                }
            }
            l_iIndex = m_TxtBox20YRFrom.Text.IndexOf(".");
            if (l_iIndex > -1)
            {
                l_strDecimalString = m_TxtBox20YRFrom.Text.Substring(l_iIndex + 1);
                if (l_strDecimalString.Length > 4)
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_PRECISION_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox20YRFrom.Focus();
                    return -1;
                }
            }



            //Validatin ranges for nav filters
            if ("" != m_TxtBoxLatestNAVFrom.Text.Trim() && "" != m_TxtBoxLatestNAVTo.Text.Trim())
            {
                // The range check runs only when neither box of the pair is empty after trimming,
                // so a whitespace-only box counts as an open bound. For example, From "10" and To
                // "5" fails, From "5" and To "5" passes, and From "10" with an empty To is not
                // compared at all.
                if (Convert.ToDouble(m_TxtBoxLatestNAVFrom.Text) > Convert.ToDouble(m_TxtBoxLatestNAVTo.Text))
                {
                    // The NAV range message is shown and the From box, not the To box, receives
                    // focus, as in every range check.
                    CTopMostMessageBox.Show(TICERPLANT_MF_NAV_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBoxLatestNAVFrom.Focus();
                    return -1;
                }
            }

            //Validating range for AUM filter
            if ("" != m_TxtAUMRFrom.Text.Trim() && "" != m_TxtBoxAUMTo.Text.Trim())
            {
                // The AUM bounds are compared the same way as NAV: a greater From rejects the
                // pair, while equal values or a blank side pass.
                if (Convert.ToDouble(m_TxtAUMRFrom.Text) > Convert.ToDouble(m_TxtBoxAUMTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_AUM_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtAUMRFrom.Focus();
                    return -1;
                }
            }
           
            //Validating range for 1D filter
            if ("" != m_TxtBox1DRFrom.Text.Trim() && "" != m_TxtBox1DRTo.Text.Trim())
            {
                // Negative returns are allowed here, so From "-5" and To "2" passes because -5 is
                // not greater than 2.
                if (Convert.ToDouble(m_TxtBox1DRFrom.Text) > Convert.ToDouble(m_TxtBox1DRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_1D_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1DRFrom.Focus();
                    return -1;
                }
            }

            //Validating range for 3D filter
            if ("" != m_TxtBox3DRFrom.Text.Trim() && "" != m_TxtBox3DRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox3DRFrom.Text) > Convert.ToDouble(m_TxtBox3DRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_3D_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3DRFrom.Focus();
                    return -1;
                }
            }

            //Validating range for 1W filter
            if ("" != m_TxtBox1WRFrom.Text.Trim() && "" != m_TxtBox1WRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox1WRFrom.Text) > Convert.ToDouble(m_TxtBox1WRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_1W_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1WRFrom.Focus();
                    return -1;
                }
            }

            //Validating range for 1M filter
            if ("" != m_TxtBox1MRFrom.Text.Trim() && "" != m_TxtBox1MRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox1MRFrom.Text) > Convert.ToDouble(m_TxtBox1MRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_1M_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1MRFrom.Focus();
                    return -1;
                }
            }

            //Validating range for 3M filter
            if ("" != m_TxtBox3MRFrom.Text.Trim() && "" != m_TxtBox3MRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox3MRFrom.Text) > Convert.ToDouble(m_TxtBox3MRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_3M_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3MRFrom.Focus();
                    return -1;
                }
            }
            // The 6-month through 20-year pairs have no heading comment but apply the identical
            // rule: skip when either side is blank, and fail when From is greater than To.
            if ("" != m_TxtBox6MRFrom.Text.Trim() && "" != m_TxtBox6MRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox6MRFrom.Text) > Convert.ToDouble(m_TxtBox6MRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_6M_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox6MRFrom.Focus();
                    return -1;
                }
            }
            if ("" != m_TxtBox1YRFrom.Text.Trim() && "" != m_TxtBox1YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox1YRFrom.Text) > Convert.ToDouble(m_TxtBox1YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_1Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox1YRFrom.Focus();
                    return -1;
                }
            }

            // The 3-year range is checked From first, like every range check, even though the
            // precision pass above checked this pair To first.
            if ("" != m_TxtBox3YRFrom.Text.Trim() && "" != m_TxtBox3YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox3YRFrom.Text) > Convert.ToDouble(m_TxtBox3YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_3Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox3YRFrom.Focus();
                    return -1;
                }
            }
            if ("" != m_TxtBox5YRFrom.Text.Trim() && "" != m_TxtBox5YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox5YRFrom.Text) > Convert.ToDouble(m_TxtBox5YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_5Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox5YRFrom.Focus();
                    return -1;
                }
            }

            if ("" != m_TxtBox10YRFrom.Text.Trim() && "" != m_TxtBox10YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox10YRFrom.Text) > Convert.ToDouble(m_TxtBox10YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_10Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox10YRFrom.Focus();
                    return -1;
                }
            }

            if ("" != m_TxtBox15YRFrom.Text.Trim() && "" != m_TxtBox15YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox15YRFrom.Text) > Convert.ToDouble(m_TxtBox15YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_15Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox15YRFrom.Focus();
                    return -1;
                }
            }

            if ("" != m_TxtBox20YRFrom.Text.Trim() && "" != m_TxtBox20YRTo.Text.Trim())
            {
                if (Convert.ToDouble(m_TxtBox20YRFrom.Text) > Convert.ToDouble(m_TxtBox20YRTo.Text))
                {
                    CTopMostMessageBox.Show(TICERPLANT_MF_20Y_RANGE_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TxtBox20YRFrom.Focus();
                    return -1;
                }
            }
            // Reached only when no box failed any of the three passes; m_btnOK_Click treats this 0
            // as permission to apply the filters and close.
            return 0;
        }


        /// <summary>
        /// Returns -1 after showing the invalid-input message and focusing the box when its text
        /// cannot be converted to a double; otherwise returns 0. Only text that contains '-' or '.'
        /// is actually converted.
        /// </summary>
        short ValidateTextBoxValue(CTickerPlantTextBoxStrikePrice f_TxtBoxCommon)
        {
            
            string l_Unicode = f_TxtBoxCommon.Text;
            string l_UnicodeValue = "";
            // Plain text with neither character, including an empty box, skips conversion. This
            // means this method alone never rejects text such as "" or "12".
            if (l_Unicode.Contains("-") || l_Unicode.Contains("."))
            {
                try
                {
                    // The conversion only serves as a test: success means the text is a valid
                    // number, and any exception means it is not. For example, "-3.5" converts,
                    // while "-" or "1.2.3" throws.
                    l_UnicodeValue = Convert.ToDouble(l_Unicode).ToString();

                }
                catch (Exception)
                {

                    // The catch handles every exception type from the conversion in the same way,
                    // with one generic message that does not name the filter.
                    CTopMostMessageBox.Show(TICERPLANT_MF_INVALID_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    f_TxtBoxCommon.Focus();
                    // A -1 here makes ValidateFilters stop at this box before any precision or
                    // range check runs.
                    return -1;

                }

            }


            // Reached for text that converted successfully and for text with no '-' or '.', which
            // was not parsed.
            return 0;
        }



        #endregion

        /// <summary>
        /// Resets every filter to empty, both in the held config and in the boxes. It neither
        /// raises the apply event nor closes the form, so empty filters reach subscribers only if
        /// the user then presses OK.
        /// </summary>
        private void m_BtnClear_Click(object sender, System.EventArgs e)
        {

            // These assignments blank the fields of the object the form holds at this moment,
            // which before any OK or Clear is the object given to the constructor.
            m_objMFScreenerConfig.m_strLatestNAVFrom = "";
            m_objMFScreenerConfig.m_strLatestNAVTo = "";
            m_objMFScreenerConfig.m_strAUMFrom = "";
            m_objMFScreenerConfig.m_strAUMTo = "";
            m_objMFScreenerConfig.m_str1DRFrom = "";
            m_objMFScreenerConfig.m_str1DRTo = "";
            m_objMFScreenerConfig.m_str3DRFrom = "";
            m_objMFScreenerConfig.m_str3DRTo = "";

            m_objMFScreenerConfig.m_str1WRFrom = "";
            m_objMFScreenerConfig.m_str1WRTo = "";
            m_objMFScreenerConfig.m_str1MRFrom = "";
            m_objMFScreenerConfig.m_str1MRTo = "";
            m_objMFScreenerConfig.m_str3MRFrom = "";
            m_objMFScreenerConfig.m_str3MRTo = "";
            m_objMFScreenerConfig.m_str6MRFrom = "";
            m_objMFScreenerConfig.m_str6MRTo = "";
            m_objMFScreenerConfig.m_str1YRFrom = "";
            m_objMFScreenerConfig.m_str1YRTo = "";
            m_objMFScreenerConfig.m_str3YRFrom = "";
            m_objMFScreenerConfig.m_str3YRTo = "";
            m_objMFScreenerConfig.m_str5YRFrom = "";
            m_objMFScreenerConfig.m_str5YRTo = "";
            m_objMFScreenerConfig.m_str10YRFrom = "";
            m_objMFScreenerConfig.m_str10YRTo = "";
            m_objMFScreenerConfig.m_str15YRFrom = "";
            m_objMFScreenerConfig.m_str15YRTo = "";
            m_objMFScreenerConfig.m_str20YRFrom = "";
            m_objMFScreenerConfig.m_str20YRTo = "";
            m_objMFScreenerConfig.m_str1DRFrom = "";
            m_objMFScreenerConfig.m_str1DRTo = "";
            m_objMFScreenerConfig.m_str3DRFrom = "";
            m_objMFScreenerConfig.m_str3DRTo = "";

            // The held reference is then replaced with a new instance, so later code in this form
            // works with the new object, not the one just blanked.
            m_objMFScreenerConfig = new CMFScreenerConfig();
            // Blanking the boxes is what OK later reads, so pressing OK after Clear sends a config
            // whose bounds are all empty strings.
            m_TxtBoxLatestNAVFrom.Text = "";
            m_TxtBoxLatestNAVTo.Text = "";
            m_TxtAUMRFrom.Text = "";
            m_TxtBoxAUMTo.Text = "";
            m_TxtBox1DRFrom.Text = "";
            m_TxtBox1DRTo.Text = "";
            m_TxtBox3DRFrom.Text = "";
            m_TxtBox3DRTo.Text = "";
            m_TxtBox1WRFrom.Text = "";
            m_TxtBox1WRTo.Text = "";
            m_TxtBox1MRFrom.Text = "";
            m_TxtBox1MRTo.Text = "";
            m_TxtBox3MRFrom.Text = "";
            m_TxtBox3MRTo.Text = "";
            m_TxtBox6MRFrom.Text = "";
            m_TxtBox6MRTo.Text = "";
            m_TxtBox1YRFrom.Text = "";
            m_TxtBox1YRTo.Text = "";
            m_TxtBox3YRFrom.Text = "";
            m_TxtBox3YRTo.Text = "";
            m_TxtBox5YRFrom.Text = "";
            m_TxtBox5YRTo.Text = "";
            m_TxtBox10YRFrom.Text = "";
            m_TxtBox10YRTo.Text = "";
            m_TxtBox15YRFrom.Text = "";
            m_TxtBox15YRTo.Text = "";
            m_TxtBox20YRFrom.Text = "";
            m_TxtBox20YRTo.Text = "";
        }

        /// <summary>
        /// Closes the form without validating and without raising m_eventApplyMFScreenerConfig, so
        /// any edits made in the boxes are dropped.
        /// </summary>
        private void m_BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Wired only to the NAV From box in InitializeComponent. Key character 45 is '-', so a
        /// typed minus sign is rejected here, while the return and AUM boxes accept it.
        /// </summary>
        private void m_TxtBoxLatestNAVFrom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 45)
            {
                // Marking the key press as handled stops the TextBox from inserting the character
                // into the text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the NAV To box, so neither NAV bound accepts a typed minus sign.
        /// </summary>
        private void m_TxtBoxLatestNAVTo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 45)
            {
                e.Handled = true;
            }
        }

        #region "Dispose"
        //overriden method Dispose
		//  cleans up the components 
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					// Releases whatever the designer put into the components container.
					components.Dispose();
				}
			}
			// The base Form then disposes the controls and the window handle.
			base.Dispose(disposing);
		}
		#endregion

		#region "Windows Form Designer generated code"
		//Forms Designer requirement method
		//Do not modify the contents of this method with 
		//code editor
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMFScreenerConfig));
            this.m_TxtBox1YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1MRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1MRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox6MRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox6MRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1WRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1WRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox3MRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox3MRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBoxLatestNAVTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBoxLatestNAVFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label1YReturns = new System.Windows.Forms.Label();
            this.m_Label3MReturns = new System.Windows.Forms.Label();
            this.m_Label6MReturns = new System.Windows.Forms.Label();
            this.m_Label1WReturns = new System.Windows.Forms.Label();
            this.m_Label1MReturns = new System.Windows.Forms.Label();
            this.m_LabelLatestNAV = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxAUMTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtAUMRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelAUMReturns = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_BtnClear = new System.Windows.Forms.Button();
            this.m_TxtBox3DRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox3DRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label3DAYReturns = new System.Windows.Forms.Label();
            this.m_TxtBox1DRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox1DRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label1DAYReturns = new System.Windows.Forms.Label();
            this.m_TxtBox20YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox15YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox20YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox15YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.label2 = new System.Windows.Forms.Label();
            this.m_Label20YReturns = new System.Windows.Forms.Label();
            this.m_TxtBox10YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox10YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label10YReturns = new System.Windows.Forms.Label();
            this.m_TxtBox5YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox5YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label5YReturns = new System.Windows.Forms.Label();
            this.m_TxtBox3YRTo = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtBox3YRFrom = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Label3YReturns = new System.Windows.Forms.Label();
            this.m_LabelMax = new System.Windows.Forms.Label();
            this.m_LabelMin = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // m_TxtBox1YRTo
            this.m_TxtBox1YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1YRTo.Location = new System.Drawing.Point(185, 311);
            this.m_TxtBox1YRTo.MaxLength = 10;
            this.m_TxtBox1YRTo.Name = "m_TxtBox1YRTo";
            this.m_TxtBox1YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1YRTo.TabIndex = 16;
            this.m_TxtBox1YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1MRTo
            this.m_TxtBox1MRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1MRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1MRTo.Location = new System.Drawing.Point(186, 210);
            this.m_TxtBox1MRTo.MaxLength = 10;
            this.m_TxtBox1MRTo.Name = "m_TxtBox1MRTo";
            this.m_TxtBox1MRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1MRTo.TabIndex = 18;
            this.m_TxtBox1MRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1YRFrom
            this.m_TxtBox1YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1YRFrom.Location = new System.Drawing.Point(106, 311);
            this.m_TxtBox1YRFrom.MaxLength = 10;
            this.m_TxtBox1YRFrom.Name = "m_TxtBox1YRFrom";
            this.m_TxtBox1YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1YRFrom.TabIndex = 17;
            this.m_TxtBox1YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1MRFrom
            this.m_TxtBox1MRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1MRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1MRFrom.Location = new System.Drawing.Point(108, 210);
            this.m_TxtBox1MRFrom.MaxLength = 10;
            this.m_TxtBox1MRFrom.Name = "m_TxtBox1MRFrom";
            this.m_TxtBox1MRFrom.Size = new System.Drawing.Size(70, 21);
            this.m_TxtBox1MRFrom.TabIndex = 11;
            this.m_TxtBox1MRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox6MRTo
            this.m_TxtBox6MRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox6MRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox6MRTo.Location = new System.Drawing.Point(186, 275);
            this.m_TxtBox6MRTo.MaxLength = 10;
            this.m_TxtBox6MRTo.Name = "m_TxtBox6MRTo";
            this.m_TxtBox6MRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox6MRTo.TabIndex = 16;
            this.m_TxtBox6MRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox6MRFrom
            this.m_TxtBox6MRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox6MRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox6MRFrom.Location = new System.Drawing.Point(107, 275);
            this.m_TxtBox6MRFrom.MaxLength = 10;
            this.m_TxtBox6MRFrom.Name = "m_TxtBox6MRFrom";
            this.m_TxtBox6MRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox6MRFrom.TabIndex = 15;
            this.m_TxtBox6MRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1WRTo
            this.m_TxtBox1WRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1WRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1WRTo.Location = new System.Drawing.Point(186, 173);
            this.m_TxtBox1WRTo.MaxLength = 10;
            this.m_TxtBox1WRTo.Name = "m_TxtBox1WRTo";
            this.m_TxtBox1WRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1WRTo.TabIndex = 10;
            this.m_TxtBox1WRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1WRFrom
            this.m_TxtBox1WRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1WRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1WRFrom.Location = new System.Drawing.Point(107, 173);
            this.m_TxtBox1WRFrom.MaxLength = 10;
            this.m_TxtBox1WRFrom.Name = "m_TxtBox1WRFrom";
            this.m_TxtBox1WRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1WRFrom.TabIndex = 9;
            this.m_TxtBox1WRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox3MRTo
            this.m_TxtBox3MRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3MRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3MRTo.Location = new System.Drawing.Point(186, 243);
            this.m_TxtBox3MRTo.MaxLength = 10;
            this.m_TxtBox3MRTo.Name = "m_TxtBox3MRTo";
            this.m_TxtBox3MRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3MRTo.TabIndex = 14;
            this.m_TxtBox3MRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox3MRFrom
            this.m_TxtBox3MRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3MRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3MRFrom.Location = new System.Drawing.Point(107, 242);
            this.m_TxtBox3MRFrom.MaxLength = 10;
            this.m_TxtBox3MRFrom.Name = "m_TxtBox3MRFrom";
            this.m_TxtBox3MRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3MRFrom.TabIndex = 13;
            this.m_TxtBox3MRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBoxLatestNAVTo
            this.m_TxtBoxLatestNAVTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxLatestNAVTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxLatestNAVTo.Location = new System.Drawing.Point(186, 33);
            this.m_TxtBoxLatestNAVTo.MaxLength = 10;
            this.m_TxtBoxLatestNAVTo.Name = "m_TxtBoxLatestNAVTo";
            this.m_TxtBoxLatestNAVTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBoxLatestNAVTo.TabIndex = 2;
            this.m_TxtBoxLatestNAVTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxLatestNAVTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxLatestNAVTo_KeyPress);
            // m_TxtBoxLatestNAVFrom
            this.m_TxtBoxLatestNAVFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxLatestNAVFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxLatestNAVFrom.Location = new System.Drawing.Point(107, 33);
            this.m_TxtBoxLatestNAVFrom.MaxLength = 10;
            this.m_TxtBoxLatestNAVFrom.Name = "m_TxtBoxLatestNAVFrom";
            this.m_TxtBoxLatestNAVFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBoxLatestNAVFrom.TabIndex = 1;
            this.m_TxtBoxLatestNAVFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxLatestNAVFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxLatestNAVFrom_KeyPress);
            // m_Label1YReturns
            this.m_Label1YReturns.AutoSize = true;
            this.m_Label1YReturns.Location = new System.Drawing.Point(5, 313);
            this.m_Label1YReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label1YReturns.Name = "m_Label1YReturns";
            this.m_Label1YReturns.Size = new System.Drawing.Size(89, 13);
            this.m_Label1YReturns.TabIndex = 47;
            this.m_Label1YReturns.Text = "1 Year Returns %";
            // m_Label3MReturns
            this.m_Label3MReturns.AutoSize = true;
            this.m_Label3MReturns.Location = new System.Drawing.Point(4, 247);
            this.m_Label3MReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label3MReturns.Name = "m_Label3MReturns";
            this.m_Label3MReturns.Size = new System.Drawing.Size(97, 13);
            this.m_Label3MReturns.TabIndex = 46;
            this.m_Label3MReturns.Text = "3 Month Returns %";
            // m_Label6MReturns
            this.m_Label6MReturns.AutoSize = true;
            this.m_Label6MReturns.Location = new System.Drawing.Point(4, 279);
            this.m_Label6MReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label6MReturns.Name = "m_Label6MReturns";
            this.m_Label6MReturns.Size = new System.Drawing.Size(97, 13);
            this.m_Label6MReturns.TabIndex = 45;
            this.m_Label6MReturns.Text = "6 Month Returns %";
            // m_Label1WReturns
            this.m_Label1WReturns.AutoSize = true;
            this.m_Label1WReturns.Location = new System.Drawing.Point(6, 177);
            this.m_Label1WReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label1WReturns.Name = "m_Label1WReturns";
            this.m_Label1WReturns.Size = new System.Drawing.Size(96, 13);
            this.m_Label1WReturns.TabIndex = 44;
            this.m_Label1WReturns.Text = "1 Week Returns %";
            // m_Label1MReturns
            this.m_Label1MReturns.AutoSize = true;
            this.m_Label1MReturns.Location = new System.Drawing.Point(4, 214);
            this.m_Label1MReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label1MReturns.Name = "m_Label1MReturns";
            this.m_Label1MReturns.Size = new System.Drawing.Size(97, 13);
            this.m_Label1MReturns.TabIndex = 43;
            this.m_Label1MReturns.Text = "1 Month Returns %";
            // m_LabelLatestNAV
            this.m_LabelLatestNAV.AutoSize = true;
            this.m_LabelLatestNAV.Location = new System.Drawing.Point(15, 41);
            this.m_LabelLatestNAV.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelLatestNAV.Name = "m_LabelLatestNAV";
            this.m_LabelLatestNAV.Size = new System.Drawing.Size(61, 13);
            this.m_LabelLatestNAV.TabIndex = 42;
            this.m_LabelLatestNAV.Text = "Latest NAV";
            // groupBox1
            this.groupBox1.Controls.Add(this.m_TxtBoxAUMTo);
            this.groupBox1.Controls.Add(this.m_TxtAUMRFrom);
            this.groupBox1.Controls.Add(this.m_LabelAUMReturns);
            this.groupBox1.Controls.Add(this.m_btnOK);
            this.groupBox1.Controls.Add(this.m_BtnCancel);
            this.groupBox1.Controls.Add(this.m_BtnClear);
            this.groupBox1.Controls.Add(this.m_TxtBox3DRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox3DRFrom);
            this.groupBox1.Controls.Add(this.m_Label3DAYReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox1DRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox1DRFrom);
            this.groupBox1.Controls.Add(this.m_Label1DAYReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox20YRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox15YRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox20YRFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox15YRFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_Label20YReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox10YRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox10YRFrom);
            this.groupBox1.Controls.Add(this.m_Label10YReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox5YRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox5YRFrom);
            this.groupBox1.Controls.Add(this.m_Label5YReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox3YRTo);
            this.groupBox1.Controls.Add(this.m_TxtBox3YRFrom);
            this.groupBox1.Controls.Add(this.m_Label3YReturns);
            this.groupBox1.Controls.Add(this.m_LabelMax);
            this.groupBox1.Controls.Add(this.m_LabelMin);
            this.groupBox1.Controls.Add(this.m_TxtBox1YRFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox6MRFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox3MRFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox1MRFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox1WRFrom);
            this.groupBox1.Controls.Add(this.m_Label1MReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox1YRTo);
            this.groupBox1.Controls.Add(this.m_LabelLatestNAV);
            this.groupBox1.Controls.Add(this.m_TxtBox1MRTo);
            this.groupBox1.Controls.Add(this.m_Label1WReturns);
            this.groupBox1.Controls.Add(this.m_Label6MReturns);
            this.groupBox1.Controls.Add(this.m_Label3MReturns);
            this.groupBox1.Controls.Add(this.m_TxtBox6MRTo);
            this.groupBox1.Controls.Add(this.m_Label1YReturns);
            this.groupBox1.Controls.Add(this.m_TxtBoxLatestNAVFrom);
            this.groupBox1.Controls.Add(this.m_TxtBox1WRTo);
            this.groupBox1.Controls.Add(this.m_TxtBoxLatestNAVTo);
            this.groupBox1.Controls.Add(this.m_TxtBox3MRTo);
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(374, 547);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            // m_TxtBoxAUMTo
            this.m_TxtBoxAUMTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxAUMTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxAUMTo.Location = new System.Drawing.Point(186, 71);
            this.m_TxtBoxAUMTo.MaxLength = 10;
            this.m_TxtBoxAUMTo.Name = "m_TxtBoxAUMTo";
            this.m_TxtBoxAUMTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBoxAUMTo.TabIndex = 4;
            this.m_TxtBoxAUMTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtAUMRFrom
            this.m_TxtAUMRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtAUMRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtAUMRFrom.Location = new System.Drawing.Point(107, 71);
            this.m_TxtAUMRFrom.MaxLength = 10;
            this.m_TxtAUMRFrom.Name = "m_TxtAUMRFrom";
            this.m_TxtAUMRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtAUMRFrom.TabIndex = 3;
            this.m_TxtAUMRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_LabelAUMReturns
            this.m_LabelAUMReturns.AutoSize = true;
            this.m_LabelAUMReturns.Location = new System.Drawing.Point(15, 73);
            this.m_LabelAUMReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelAUMReturns.Name = "m_LabelAUMReturns";
            this.m_LabelAUMReturns.Size = new System.Drawing.Size(50, 13);
            this.m_LabelAUMReturns.TabIndex = 65;
            this.m_LabelAUMReturns.Text = "AUM (Cr)";
            // m_btnOK
            this.m_btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(204, 518);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(39, 22);
            this.m_btnOK.TabIndex = 13;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // m_BtnCancel
            this.m_BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.Location = new System.Drawing.Point(301, 517);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(49, 25);
            this.m_BtnCancel.TabIndex = 15;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // m_BtnClear
            this.m_BtnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnClear.Location = new System.Drawing.Point(249, 518);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(47, 22);
            this.m_BtnClear.TabIndex = 14;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // m_TxtBox3DRTo
            this.m_TxtBox3DRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3DRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3DRTo.Location = new System.Drawing.Point(186, 139);
            this.m_TxtBox3DRTo.MaxLength = 10;
            this.m_TxtBox3DRTo.Name = "m_TxtBox3DRTo";
            this.m_TxtBox3DRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3DRTo.TabIndex = 8;
            this.m_TxtBox3DRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox3DRFrom
            this.m_TxtBox3DRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3DRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3DRFrom.Location = new System.Drawing.Point(107, 139);
            this.m_TxtBox3DRFrom.MaxLength = 10;
            this.m_TxtBox3DRFrom.Name = "m_TxtBox3DRFrom";
            this.m_TxtBox3DRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3DRFrom.TabIndex = 7;
            this.m_TxtBox3DRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_Label3DAYReturns
            this.m_Label3DAYReturns.AutoSize = true;
            this.m_Label3DAYReturns.Location = new System.Drawing.Point(7, 144);
            this.m_Label3DAYReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label3DAYReturns.Name = "m_Label3DAYReturns";
            this.m_Label3DAYReturns.Size = new System.Drawing.Size(89, 13);
            this.m_Label3DAYReturns.TabIndex = 64;
            this.m_Label3DAYReturns.Text = "3 DAY Returns %";
            // m_TxtBox1DRTo
            this.m_TxtBox1DRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1DRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1DRTo.Location = new System.Drawing.Point(186, 104);
            this.m_TxtBox1DRTo.MaxLength = 10;
            this.m_TxtBox1DRTo.Name = "m_TxtBox1DRTo";
            this.m_TxtBox1DRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1DRTo.TabIndex = 6;
            this.m_TxtBox1DRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox1DRFrom
            this.m_TxtBox1DRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox1DRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox1DRFrom.Location = new System.Drawing.Point(107, 104);
            this.m_TxtBox1DRFrom.MaxLength = 10;
            this.m_TxtBox1DRFrom.Name = "m_TxtBox1DRFrom";
            this.m_TxtBox1DRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox1DRFrom.TabIndex = 5;
            this.m_TxtBox1DRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_Label1DAYReturns
            this.m_Label1DAYReturns.AutoSize = true;
            this.m_Label1DAYReturns.Location = new System.Drawing.Point(7, 108);
            this.m_Label1DAYReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label1DAYReturns.Name = "m_Label1DAYReturns";
            this.m_Label1DAYReturns.Size = new System.Drawing.Size(89, 13);
            this.m_Label1DAYReturns.TabIndex = 61;
            this.m_Label1DAYReturns.Text = "1 DAY Returns %";
            // m_TxtBox20YRTo
            this.m_TxtBox20YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox20YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox20YRTo.Location = new System.Drawing.Point(186, 480);
            this.m_TxtBox20YRTo.MaxLength = 10;
            this.m_TxtBox20YRTo.Name = "m_TxtBox20YRTo";
            this.m_TxtBox20YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox20YRTo.TabIndex = 26;
            this.m_TxtBox20YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox15YRTo
            this.m_TxtBox15YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox15YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox15YRTo.Location = new System.Drawing.Point(185, 447);
            this.m_TxtBox15YRTo.MaxLength = 10;
            this.m_TxtBox15YRTo.Name = "m_TxtBox15YRTo";
            this.m_TxtBox15YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox15YRTo.TabIndex = 24;
            this.m_TxtBox15YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox20YRFrom
            this.m_TxtBox20YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox20YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox20YRFrom.Location = new System.Drawing.Point(106, 481);
            this.m_TxtBox20YRFrom.MaxLength = 10;
            this.m_TxtBox20YRFrom.Name = "m_TxtBox20YRFrom";
            this.m_TxtBox20YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox20YRFrom.TabIndex = 28;
            this.m_TxtBox20YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox15YRFrom
            this.m_TxtBox15YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox15YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox15YRFrom.Location = new System.Drawing.Point(106, 447);
            this.m_TxtBox15YRFrom.MaxLength = 10;
            this.m_TxtBox15YRFrom.Name = "m_TxtBox15YRFrom";
            this.m_TxtBox15YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox15YRFrom.TabIndex = 27;
            this.m_TxtBox15YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 483);
            this.label2.Margin = new System.Windows.Forms.Padding(30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "20 Year Returns %";
            // m_Label20YReturns
            this.m_Label20YReturns.AutoSize = true;
            this.m_Label20YReturns.Location = new System.Drawing.Point(3, 449);
            this.m_Label20YReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label20YReturns.Name = "m_Label20YReturns";
            this.m_Label20YReturns.Size = new System.Drawing.Size(95, 13);
            this.m_Label20YReturns.TabIndex = 59;
            this.m_Label20YReturns.Text = "15 Year Returns %";
            // m_TxtBox10YRTo
            this.m_TxtBox10YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox10YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox10YRTo.Location = new System.Drawing.Point(185, 413);
            this.m_TxtBox10YRTo.MaxLength = 10;
            this.m_TxtBox10YRTo.Name = "m_TxtBox10YRTo";
            this.m_TxtBox10YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox10YRTo.TabIndex = 24;
            this.m_TxtBox10YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox10YRFrom
            this.m_TxtBox10YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox10YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox10YRFrom.Location = new System.Drawing.Point(106, 413);
            this.m_TxtBox10YRFrom.MaxLength = 10;
            this.m_TxtBox10YRFrom.Name = "m_TxtBox10YRFrom";
            this.m_TxtBox10YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox10YRFrom.TabIndex = 23;
            this.m_TxtBox10YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_Label10YReturns
            this.m_Label10YReturns.AutoSize = true;
            this.m_Label10YReturns.Location = new System.Drawing.Point(1, 417);
            this.m_Label10YReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label10YReturns.Name = "m_Label10YReturns";
            this.m_Label10YReturns.Size = new System.Drawing.Size(95, 13);
            this.m_Label10YReturns.TabIndex = 56;
            this.m_Label10YReturns.Text = "10 Year Returns %";
            // m_TxtBox5YRTo
            this.m_TxtBox5YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox5YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox5YRTo.Location = new System.Drawing.Point(185, 378);
            this.m_TxtBox5YRTo.MaxLength = 10;
            this.m_TxtBox5YRTo.Name = "m_TxtBox5YRTo";
            this.m_TxtBox5YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox5YRTo.TabIndex = 22;
            this.m_TxtBox5YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox5YRFrom
            this.m_TxtBox5YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox5YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox5YRFrom.Location = new System.Drawing.Point(106, 378);
            this.m_TxtBox5YRFrom.MaxLength = 10;
            this.m_TxtBox5YRFrom.Name = "m_TxtBox5YRFrom";
            this.m_TxtBox5YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox5YRFrom.TabIndex = 21;
            this.m_TxtBox5YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_Label5YReturns
            this.m_Label5YReturns.AutoSize = true;
            this.m_Label5YReturns.Location = new System.Drawing.Point(4, 384);
            this.m_Label5YReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label5YReturns.Name = "m_Label5YReturns";
            this.m_Label5YReturns.Size = new System.Drawing.Size(89, 13);
            this.m_Label5YReturns.TabIndex = 53;
            this.m_Label5YReturns.Text = "5 Year Returns %";
            // m_TxtBox3YRTo
            this.m_TxtBox3YRTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3YRTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3YRTo.Location = new System.Drawing.Point(185, 344);
            this.m_TxtBox3YRTo.MaxLength = 10;
            this.m_TxtBox3YRTo.Name = "m_TxtBox3YRTo";
            this.m_TxtBox3YRTo.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3YRTo.TabIndex = 20;
            this.m_TxtBox3YRTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_TxtBox3YRFrom
            this.m_TxtBox3YRFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBox3YRFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBox3YRFrom.Location = new System.Drawing.Point(106, 344);
            this.m_TxtBox3YRFrom.MaxLength = 19;
            this.m_TxtBox3YRFrom.Name = "m_TxtBox3YRFrom";
            this.m_TxtBox3YRFrom.Size = new System.Drawing.Size(71, 21);
            this.m_TxtBox3YRFrom.TabIndex = 19;
            this.m_TxtBox3YRFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // m_Label3YReturns
            this.m_Label3YReturns.AutoSize = true;
            this.m_Label3YReturns.Location = new System.Drawing.Point(3, 349);
            this.m_Label3YReturns.Margin = new System.Windows.Forms.Padding(30);
            this.m_Label3YReturns.Name = "m_Label3YReturns";
            this.m_Label3YReturns.Size = new System.Drawing.Size(89, 13);
            this.m_Label3YReturns.TabIndex = 50;
            this.m_Label3YReturns.Text = "3 Year Returns %";
            // m_LabelMax
            this.m_LabelMax.AutoSize = true;
            this.m_LabelMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMax.Location = new System.Drawing.Point(204, 11);
            this.m_LabelMax.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMax.Name = "m_LabelMax";
            this.m_LabelMax.Size = new System.Drawing.Size(27, 13);
            this.m_LabelMax.TabIndex = 49;
            this.m_LabelMax.Text = "Max";
            // m_LabelMin
            this.m_LabelMin.AutoSize = true;
            this.m_LabelMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMin.Location = new System.Drawing.Point(132, 11);
            this.m_LabelMin.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMin.Name = "m_LabelMin";
            this.m_LabelMin.Size = new System.Drawing.Size(24, 13);
            this.m_LabelMin.TabIndex = 48;
            this.m_LabelMin.Text = "Min";
            // CFrmMFScreenerConfig
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 561);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_BtnClear);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmMFScreenerConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

    }
}
