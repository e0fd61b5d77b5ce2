/*
 * Dialog that edits a strategy tracker filter kept in a CStrategyTrackerConfig: lower and upper
 * LTP bounds, lower and upper %Chg bounds, and a minimum volume. Load copies the stored strings
 * into the text boxes and shows a sentinel value ("0", "0.00" or "-1000.00") as an empty box.
 * Apply checks the boxes in order and turns empty boxes back into those sentinels. It then writes
 * the formatted strings into the same config object and passes that object to m_EventConfApply
 * before closing. Enter runs Apply and Escape closes because the form previews key presses; Cancel
 * and Escape close without touching the config.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

#endregion // USING DIRECTIVES

namespace TickerPlant_QueryModule
{
    public class CFrmStrategyTrackerConfiguration : TickerPlant_UI.frmUIBase
    {

        #region DATAMEMBERS

        #region CONSTANTS

        /// <summary>
        /// Stored volume meaning no volume filter; Apply writes it for an empty box and Load shows
        /// it as empty.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        /// <summary>
        /// Serves both as the LTP "not set" sentinel and as the number format for every stored LTP
        /// and %Chg string.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        public const string STRATEGY_LTP_DISPLAY_TEXT = "LTP range is not correct. Enter a greater LTP";
        public const string STRATEGY_LTP_NON_NEGATIVE_TEXT = "LTP cannot be Negative";
        public const string STRATEGY_PERCENT_CHANGE_DISPLAY_TEXT = "%Change range is not correct. Enter a greater %Change";
        private const string STRATEGY_PERCENT_CHANGE_VALIDATION_TEXT = "%Chg is not in Correct Format";
        private const string STRATEGY_LTP_VALIDATION_TEXT = "LTP is not in Correct Format";
        private const string STRATEGY_VOLUME_VALIDATION_TEXT = "Volume is not in Correct Format";
        /// <summary>
        /// %Chg "not set" sentinel. A user who types -1000 gets the same result as leaving the box
        /// empty.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        /// <summary>
        /// Used as the form caption and as the caption of every warning box.
        /// </summary>
        public const string CONFIG_TITLE = "Filter";

        
        #endregion // CONSTANTS

        #region GUI COMPONENTS
        private CLorvaDexTextBoxNumeric m_TextBoxVolume;
        private CTickerPlantTextBoxStrikePrice m_TextBoxLTPLessThan;
        private CTickerPlantTextBoxStrikePrice m_TextBoxLTPMoreThan;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.GroupBox m_GBFilter;
        private System.Windows.Forms.Button m_BtnCancel;
        private System.Windows.Forms.Label m_LabelLTPLessThan;
        private System.Windows.Forms.Label m_LabelVolume;
        private System.Windows.Forms.Label m_LabelLTPGreaterThan;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.Label m_LabelPercentChangeLessThan;
        private System.Windows.Forms.Label m_LabelPercentChangeGreaterThan;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentChangeMoreThan;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentChangeLessThan;

        //Define the Event handler
        public event m_objConfigurationApply m_EventConfApply;

        //Delegate
        public delegate void m_objConfigurationApply(CStrategyTrackerConfig f_objStrategyTrackerConfig);

        #endregion // GUI COMPONENTS

        /// <summary>
        /// Holds the ToolTip, which InitializeComponent creates with this container, so Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Source name written with each error log entry from this form.
        /// </summary>
        public string m_strFormName = "CStrategyTrackerConfig";
        /// <summary>
        /// Apply writes its fields directly into this object, which is the instance the caller
        /// passed in, and then hands the same instance to the event.
        /// </summary>
        private CStrategyTrackerConfig m_objStrategyTrackerConfig;

        #endregion // DATAMEMBERS

        #region CONSTRUCTOR

        public CFrmStrategyTrackerConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's config. Load fills the boxes from it and Apply writes back into it.
        /// </summary>
        public CFrmStrategyTrackerConfiguration(CStrategyTrackerConfig f_objStrategyTrackerConfig)
        {
            InitializeComponent();
            m_objStrategyTrackerConfig = f_objStrategyTrackerConfig;

        }

        #endregion // CONSTRUCTOR

        #region DISPOSE CODE

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Releases the ToolTip. The controls are released by the base class through
                    // the form's control tree.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion // DISPOSE CODE

        #region WINDOWS FORM LOAD

        private void CFrmStrategyTrackerConfiguration_Load(object sender, EventArgs e)
        {
            //Show the previously selected Values in Control with which form was closed.
            m_TextBoxVolume.Text = m_objStrategyTrackerConfig.m_strVolume == TERMINAL_QUERY_MODULE_STRING_ZERO ? "" : m_objStrategyTrackerConfig.m_strVolume;
            // An LTP bound stored as "0.00" shows as blank. This means an explicit 0 typed earlier
            // also comes back blank.
            m_TextBoxLTPMoreThan.Text = m_objStrategyTrackerConfig.m_strLTPMoreThan == TERMINAL_QUERY_MODULE_PRECISION_TWO ? "" : m_objStrategyTrackerConfig.m_strLTPMoreThan;
            m_TextBoxLTPLessThan.Text = m_objStrategyTrackerConfig.m_strLTPLessThan == TERMINAL_QUERY_MODULE_PRECISION_TWO ? "" : m_objStrategyTrackerConfig.m_strLTPLessThan;
            // %Chg bounds use -1000.00 as their blank marker, so a stored 0.00 is still shown.
            m_TextBoxPercentChangeMoreThan.Text = m_objStrategyTrackerConfig.m_strPercentChangeMoreThan == TERMINAL_QUERY_MODULE_DEFAULT ? "" : m_objStrategyTrackerConfig.m_strPercentChangeMoreThan;
            m_TextBoxPercentChangeLessThan.Text = m_objStrategyTrackerConfig.m_strPercentChangeLessThan == TERMINAL_QUERY_MODULE_DEFAULT ? "" : m_objStrategyTrackerConfig.m_strPercentChangeLessThan;
        }

        /// <summary>
        /// The checks run from top to bottom. The first failure shows a warning, focuses that box
        /// and returns. The config is not changed and the form stays open.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (m_TextBoxLTPMoreThan.Text != "")
                    {
                        // Only the lower LTP bound is checked for sign here. The range check
                        // further down compares the two bounds.
                        if (Convert.ToDouble(m_TextBoxLTPMoreThan.Text) < 0)
                        {
                            CTopMostMessageBox.Show(STRATEGY_LTP_NON_NEGATIVE_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TextBoxLTPMoreThan.Focus();
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    CTopMostMessageBox.Show(STRATEGY_LTP_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxLTPMoreThan.Focus();
                    return;
                }
                try
                {
                    if (m_TextBoxLTPLessThan.Text != "")
                    {
                        if (Convert.ToDouble(m_TextBoxLTPLessThan.Text) < 0)
                        {
                            CTopMostMessageBox.Show(STRATEGY_LTP_NON_NEGATIVE_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TextBoxLTPLessThan.Focus();
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    CTopMostMessageBox.Show(STRATEGY_LTP_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxLTPLessThan.Focus();
                    return;
                }
                try
                {
                    if (m_TextBoxPercentChangeMoreThan.Text != "")
                    {
                        // Only the conversion matters here. Text that is not a number throws into
                        // the catch below, which shows the %Chg format warning.
                        if (Convert.ToDouble(m_TextBoxPercentChangeMoreThan.Text) == 0)
                        { }
                    }
                }
                catch (Exception)
                {
                    CTopMostMessageBox.Show(STRATEGY_PERCENT_CHANGE_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxPercentChangeMoreThan.Focus();
                    return;
                }
                try
                {
                    if (m_TextBoxPercentChangeLessThan.Text != "")
                    {
                        if (Convert.ToDouble(m_TextBoxPercentChangeLessThan.Text) == 0)
                        { }
                    }
                }
                catch (Exception)
                {
                    CTopMostMessageBox.Show(STRATEGY_PERCENT_CHANGE_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxPercentChangeLessThan.Focus();
                    return;
                }
                try
                {
                    if (m_TextBoxVolume.Text != "")
                    {
                        // Volume is checked with the same Convert.ToInt32 used later, so a value
                        // such as "12.5" is rejected here with the format warning.
                        if (Convert.ToInt32(m_TextBoxVolume.Text) == 0)
                        { }
                    }
                }
                catch (Exception)
                {
                    CTopMostMessageBox.Show(STRATEGY_VOLUME_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxVolume.Focus();
                    return;
                }
                // Every non-empty box has already parsed above, so these conversions reuse the
                // same text. An empty LTP box becomes 0.
                double l_dblLtpMoreThan = Convert.ToDouble(m_TextBoxLTPMoreThan.Text == "" ? TERMINAL_QUERY_MODULE_PRECISION_TWO : m_TextBoxLTPMoreThan.Text);
                double l_dblLtpLessThan = Convert.ToDouble(m_TextBoxLTPLessThan.Text == "" ? TERMINAL_QUERY_MODULE_PRECISION_TWO : m_TextBoxLTPLessThan.Text);

                // An empty %Chg box becomes -1000, the value that the range check below skips.
                double l_dblPercentChangeMoreThan = Convert.ToDouble(m_TextBoxPercentChangeMoreThan.Text == "" ? TERMINAL_QUERY_MODULE_DEFAULT : m_TextBoxPercentChangeMoreThan.Text);
                double l_dblPercentChangeLessThan = Convert.ToDouble(m_TextBoxPercentChangeLessThan.Text == "" ? TERMINAL_QUERY_MODULE_DEFAULT : m_TextBoxPercentChangeLessThan.Text);

                // Fires only when both bounds were given and neither is 0. Example: LTP >= 150 and
                // LTP <= 100 gives a warning. Leaving the <= box empty gives 0, so it passes.
                // Equal bounds such as 100 and 100 pass because the test is strict.
                if (l_dblLtpMoreThan > l_dblLtpLessThan && l_dblLtpMoreThan != Convert.ToDouble(TERMINAL_QUERY_MODULE_PRECISION_TWO) && l_dblLtpLessThan != Convert.ToDouble(TERMINAL_QUERY_MODULE_PRECISION_TWO))
                {
                    CTopMostMessageBox.Show(STRATEGY_LTP_DISPLAY_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxLTPLessThan.Focus();
                    return;
                }
                // Works the same way for %Chg with -1000 as the unset value. Example: -5 and -10
                // gives a warning because -5 > -10. Setting only one side never gives this
                // warning.
                if (l_dblPercentChangeMoreThan > l_dblPercentChangeLessThan && l_dblPercentChangeMoreThan != Convert.ToDouble(TERMINAL_QUERY_MODULE_DEFAULT) && l_dblPercentChangeLessThan != Convert.ToDouble(TERMINAL_QUERY_MODULE_DEFAULT))
                {
                    CTopMostMessageBox.Show(STRATEGY_PERCENT_CHANGE_DISPLAY_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxPercentChangeLessThan.Focus();
                    return;
                }

                // Stores the volume normalised, so "007" becomes "7" and an empty box becomes "0".
                // The box allows at most 9 characters, so any digit string fits in Int32.
                m_objStrategyTrackerConfig.m_strVolume = Convert.ToInt32(m_TextBoxVolume.Text == "" ? "0" : m_TextBoxVolume.Text).ToString();

                // Reformats to two decimals, so 12.5 is stored as "12.50" and an unset bound as
                // "0.00". These are the strings Load compares against.
                m_objStrategyTrackerConfig.m_strLTPMoreThan = l_dblLtpMoreThan.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                m_objStrategyTrackerConfig.m_strLTPLessThan = l_dblLtpLessThan.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);

                m_objStrategyTrackerConfig.m_strPercentChangeMoreThan = l_dblPercentChangeMoreThan.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                m_objStrategyTrackerConfig.m_strPercentChangeLessThan = l_dblPercentChangeLessThan.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
            }
            catch (Exception ex)
            {
                // A failure after validation is only logged. The dialog stays open and the event
                // is not raised.
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, (short)CErrorType.ERetVal.ERROR_CAUGHT_EXCEPTION);
                return;
            }

            // Validation failures return before this point. An exception caught by the outer
            // handler is logged and also returns before this call.
            m_EventConfApply(m_objStrategyTrackerConfig);
            // Closes only after the subscriber has received the updated config.
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
        /// text box does.
        /// </summary>
        private void CFrmStrategyTrackerConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes without applying, like Cancel. The config keeps its previous
                    // values.
                    this.Close();
                    return;
                }

                if (e.KeyCode == Keys.Enter)
                {
                    // Apply ignores its sender and event arguments, so null is passed for both. On
                    // a validation failure the form stays open with focus on the bad box.
                    m_BtnApply_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyTrackerConfiguration_KeyDown()", ex.Message, (short)CErrorType.ERetVal.ERROR_CAUGHT_EXCEPTION);
            }

        }

        /// <summary>
        /// Click handler of the Cancel button. It closes without writing to the config or raising
        /// the event.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion // WINDOWS FORM LOAD

        #region WINDOWS FORM DESIGNER GENERATED CODE
        /// <summary>
        /// Builds the layout. The tab order runs LTP &gt;=, LTP &lt;=, %Chg &gt;=, %Chg &lt;=, Vol,
        /// Apply, Cancel. This method also wires the Apply, Cancel, Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmStrategyTrackerConfiguration));
            this.m_TextBoxVolume = new CLorvaDexTextBoxNumeric();
            this.m_TextBoxLTPLessThan = new CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxLTPMoreThan = new CTickerPlantTextBoxStrikePrice();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_GBFilter = new System.Windows.Forms.GroupBox();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_LabelLTPLessThan = new System.Windows.Forms.Label();
            this.m_LabelVolume = new System.Windows.Forms.Label();
            this.m_LabelLTPGreaterThan = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_LabelPercentChangeLessThan = new System.Windows.Forms.Label();
            this.m_LabelPercentChangeGreaterThan = new System.Windows.Forms.Label();
            this.m_TextBoxPercentChangeMoreThan = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxPercentChangeLessThan = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_GBFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TextBoxVolume
            // 
            this.m_TextBoxVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolume.Location = new System.Drawing.Point(65, 60);
            this.m_TextBoxVolume.MaxLength = 9;
            this.m_TextBoxVolume.Name = "m_TextBoxVolume";
            this.m_TextBoxVolume.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxVolume.TabIndex = 5;
            // 
            // m_TextBoxLTPLessThan
            // 
            this.m_TextBoxLTPLessThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxLTPLessThan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxLTPLessThan.Location = new System.Drawing.Point(203, 16);
            this.m_TextBoxLTPLessThan.MaxLength = 10;
            this.m_TextBoxLTPLessThan.Name = "m_TextBoxLTPLessThan";
            this.m_TextBoxLTPLessThan.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxLTPLessThan.TabIndex = 2;
            // 
            // m_TextBoxLTPMoreThan
            // 
            this.m_TextBoxLTPMoreThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxLTPMoreThan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxLTPMoreThan.Location = new System.Drawing.Point(65, 16);
            this.m_TextBoxLTPMoreThan.MaxLength = 10;
            this.m_TextBoxLTPMoreThan.Name = "m_TextBoxLTPMoreThan";
            this.m_TextBoxLTPMoreThan.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxLTPMoreThan.TabIndex = 1;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.Color.White;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.ForeColor = System.Drawing.Color.Black;
            this.m_BtnApply.Location = new System.Drawing.Point(63, 93);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(52, 23);
            this.m_BtnApply.TabIndex = 6;
            this.m_BtnApply.Text = "Apply";
            this.m_ToolTip.SetToolTip(this.m_BtnApply, "Apply Filter");
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_GBFilter
            // 
            this.m_GBFilter.Controls.Add(this.m_TextBoxPercentChangeLessThan);
            this.m_GBFilter.Controls.Add(this.m_TextBoxPercentChangeMoreThan);
            this.m_GBFilter.Controls.Add(this.m_LabelPercentChangeLessThan);
            this.m_GBFilter.Controls.Add(this.m_LabelPercentChangeGreaterThan);
            this.m_GBFilter.Controls.Add(this.m_BtnCancel);
            this.m_GBFilter.Controls.Add(this.m_BtnApply);
            this.m_GBFilter.Controls.Add(this.m_LabelLTPLessThan);
            this.m_GBFilter.Controls.Add(this.m_LabelVolume);
            this.m_GBFilter.Controls.Add(this.m_LabelLTPGreaterThan);
            this.m_GBFilter.Controls.Add(this.m_TextBoxVolume);
            this.m_GBFilter.Controls.Add(this.m_TextBoxLTPMoreThan);
            this.m_GBFilter.Controls.Add(this.m_TextBoxLTPLessThan);
            this.m_GBFilter.Location = new System.Drawing.Point(9, 2);
            this.m_GBFilter.Name = "m_GBFilter";
            this.m_GBFilter.Size = new System.Drawing.Size(266, 127);
            this.m_GBFilter.TabIndex = 8;
            this.m_GBFilter.TabStop = false;
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.Color.White;
            this.m_BtnCancel.ForeColor = System.Drawing.Color.Black;
            this.m_BtnCancel.Location = new System.Drawing.Point(118, 93);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(53, 23);
            this.m_BtnCancel.TabIndex = 7;
            this.m_BtnCancel.Text = "Cancel";
            this.m_ToolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.button1_Click);
            // 
            // m_LabelLTPLessThan
            // 
            this.m_LabelLTPLessThan.AutoSize = true;
            this.m_LabelLTPLessThan.Location = new System.Drawing.Point(157, 18);
            this.m_LabelLTPLessThan.Name = "m_LabelLTPLessThan";
            this.m_LabelLTPLessThan.Size = new System.Drawing.Size(46, 13);
            this.m_LabelLTPLessThan.TabIndex = 12;
            this.m_LabelLTPLessThan.Text = "LTP <= ";
            // 
            // m_LabelVolume
            // 
            this.m_LabelVolume.AutoSize = true;
            this.m_LabelVolume.Location = new System.Drawing.Point(18, 62);
            this.m_LabelVolume.Name = "m_LabelVolume";
            this.m_LabelVolume.Size = new System.Drawing.Size(44, 13);
            this.m_LabelVolume.TabIndex = 11;
            this.m_LabelVolume.Text = "Vol. >=";
            // 
            // m_LabelLTPGreaterThan
            // 
            this.m_LabelLTPGreaterThan.AutoSize = true;
            this.m_LabelLTPGreaterThan.Location = new System.Drawing.Point(19, 18);
            this.m_LabelLTPGreaterThan.Name = "m_LabelLTPGreaterThan";
            this.m_LabelLTPGreaterThan.Size = new System.Drawing.Size(46, 13);
            this.m_LabelLTPGreaterThan.TabIndex = 10;
            this.m_LabelLTPGreaterThan.Text = "LTP >= ";
            // 
            // m_LabelPercentChangeLessThan
            // 
            this.m_LabelPercentChangeLessThan.AutoSize = true;
            this.m_LabelPercentChangeLessThan.Location = new System.Drawing.Point(145, 40);
            this.m_LabelPercentChangeLessThan.Name = "m_LabelPercentChangeLessThan";
            this.m_LabelPercentChangeLessThan.Size = new System.Drawing.Size(59, 13);
            this.m_LabelPercentChangeLessThan.TabIndex = 16;
            this.m_LabelPercentChangeLessThan.Text = "%Chg <= ";
            // 
            // m_LabelPercentChangeGreaterThan
            // 
            this.m_LabelPercentChangeGreaterThan.AutoSize = true;
            this.m_LabelPercentChangeGreaterThan.Location = new System.Drawing.Point(6, 42);
            this.m_LabelPercentChangeGreaterThan.Name = "m_LabelPercentChangeGreaterThan";
            this.m_LabelPercentChangeGreaterThan.Size = new System.Drawing.Size(59, 13);
            this.m_LabelPercentChangeGreaterThan.TabIndex = 15;
            this.m_LabelPercentChangeGreaterThan.Text = "%Chg >= ";
            // 
            // m_TextBoxPercentChangeMoreThan
            // 
            this.m_TextBoxPercentChangeMoreThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPercentChangeMoreThan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPercentChangeMoreThan.Location = new System.Drawing.Point(65, 38);
            this.m_TextBoxPercentChangeMoreThan.MaxLength = 10;
            this.m_TextBoxPercentChangeMoreThan.Name = "m_TextBoxPercentChangeMoreThan";
            this.m_TextBoxPercentChangeMoreThan.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxPercentChangeMoreThan.TabIndex = 3;
            // 
            // m_TextBoxPercentChangeLessThan
            // 
            this.m_TextBoxPercentChangeLessThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPercentChangeLessThan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPercentChangeLessThan.Location = new System.Drawing.Point(203, 38);
            this.m_TextBoxPercentChangeLessThan.MaxLength = 10;
            this.m_TextBoxPercentChangeLessThan.Name = "m_TextBoxPercentChangeLessThan";
            this.m_TextBoxPercentChangeLessThan.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxPercentChangeLessThan.TabIndex = 4;
            // 
            // CFrmStrategyTrackerConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(279, 134);
            this.Controls.Add(this.m_GBFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStrategyTrackerConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = CONFIG_TITLE;
            this.Load += new System.EventHandler(this.CFrmStrategyTrackerConfiguration_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmStrategyTrackerConfiguration_KeyDown);
            this.m_GBFilter.ResumeLayout(false);
            this.m_GBFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion // WINDOWS FORM DESIGNER GENERATED CODE

    }

}
