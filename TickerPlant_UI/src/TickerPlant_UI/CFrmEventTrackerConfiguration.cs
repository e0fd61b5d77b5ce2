/*
 * Edits the filter thresholds held in a CEventTrackerConfiguration: an LTP range, a minimum volume
 * and, for some calling forms, a contracts-traded minimum. The constructor decides which inputs
 * are shown, using the calling form's name and a flag in the configuration. The Load handler fills
 * the boxes from the configuration and shows stored zero defaults as blank. Apply checks the boxes
 * in a fixed order and stops at the first failure with a message and focus on that box; otherwise
 * it writes normalized strings back into the configuration, hands it to the subscribers and
 * closes. With KeyPreview on, Enter runs Apply and Escape closes.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;

    public class CFrmEventTrackerConfiguration : System.Windows.Forms.Form
    {
          /// <summary>
          /// Subscribers receive the configuration object the form was built with, after Apply has
          /// written the new values into its fields.
          /// </summary>
          public delegate void m_objConfigurationApply(CEventTrackerConfiguration f_objEventTrackerConfiguration);
    private System.ComponentModel.IContainer components;
 
    private System.Windows.Forms.GroupBox m_GBFilter;
    private System.Windows.Forms.Button m_BtnCancel;
    private System.Windows.Forms.Button m_BtnApply;
    private System.Windows.Forms.Label m_LabelLTPLessThan;
    private System.Windows.Forms.Label m_LabelVolume;
    private CLorvaDexTextBoxNumeric m_TextBoxVolume;
    private CTickerPlantTextBoxStrikePrice m_TextBoxLTPMoreThan;
    private CTickerPlantTextBoxStrikePrice m_TextBoxLTPLessThan;
    private System.Windows.Forms.Label m_LabelLTPGreaterThan;
    private System.Windows.Forms.Label m_LabelConTractsTradedGreaterThan;
    private CTickerPlantTextBoxStrikePrice m_TextBoxContractTrdLessThan;
    private CEventTrackerConfiguration m_objEventTrackerConfiguration;
    private m_objConfigurationApply m_delConfApply;
      /// <summary>
      /// Set only by the constructor; it gates loading, validating and saving the contracts box, so
      /// that box is ignored unless the calling form enabled it.
      /// </summary>
      private bool m_bIsContractTradedApplicable=false;
 
    public const string STRATEGY_LTP_DISPLAY_TEXT = "LTP range is not correct. Enter a greater LTP";
    public const string STRATEGY_LTP_NON_NEGATIVE_TEXT = "LTP cannot be Negative"; 
    public const string STRATEGY_CONTRD_NON_NEGATIVE_TEXT = "Contract Traded cannot be Negative"; 
    public const string STRATEGY_PERCENT_CHANGE_DISPLAY_TEXT = "%Change range is not correct. Enter a greater %Change";
    private const string STRATEGY_PERCENT_CHANGE_VALIDATION_TEXT = "%Chg is not in Correct Format";
    private const string STRATEGY_LTP_VALIDATION_TEXT = "LTP is not in Correct Format";
    private const string STRATEGY_CONTRD_VALIDATION_TEXT = "Contract Traded is not in Correct Format";
    private const string STRATEGY_VOLUME_VALIDATION_TEXT = "Volume is not in Correct Format";
   
    public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
    /// <summary>
    /// "0.00" is both the save format and the no-bound value: a blank LTP box is saved as "0.00",
    /// and "0.00" loads back as a blank box.
    /// </summary>
    public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
    public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
    public const string CONFIG_TITLE = "Filter";
    
    /// <summary>
    /// Leaves the configuration unset, but the Load handler reads it, so a shown form needs the
    /// two-argument constructor.
    /// </summary>
    public CFrmEventTrackerConfiguration() {
      this.InitializeComponent();
    }

    public CFrmEventTrackerConfiguration(Object f_objForm,CEventTrackerConfiguration f_objEventTrackerConfiguration)
    {
       this.InitializeComponent();

       // f_objForm is cast to Form, so it must be one; only these two form names turn on the
       // contracts-traded input.
       if (((Form)f_objForm).Name == "CFrmFAOBulkDeal" || ((Form)f_objForm).Name == "CFrmOnlineBulkDeal")
       {
           m_LabelConTractsTradedGreaterThan.Visible=true;
           m_TextBoxContractTrdLessThan.Visible = true;
           m_bIsContractTradedApplicable=true;
       }
       // When the flag is "1", the volume input is hidden and both buttons move up to y=51 to
       // close the gap; the hidden box is still loaded, validated and saved.
       if(f_objEventTrackerConfiguration.m_strPercentChangeMoreThan=="1")
       {
             m_LabelVolume.Visible=false;  
             m_TextBoxVolume.Visible=false;
             m_BtnApply.Location=new Point(63,51);
             m_BtnCancel.Location=new Point(118,51);
       }
      m_objEventTrackerConfiguration = f_objEventTrackerConfiguration;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmEventTrackerConfiguration));
            this.m_GBFilter = new System.Windows.Forms.GroupBox();
            this.m_TextBoxContractTrdLessThan = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelConTractsTradedGreaterThan = new System.Windows.Forms.Label();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LabelLTPLessThan = new System.Windows.Forms.Label();
            this.m_LabelVolume = new System.Windows.Forms.Label();
            this.m_LabelLTPGreaterThan = new System.Windows.Forms.Label();
            this.m_TextBoxVolume = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxLTPMoreThan = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxLTPLessThan = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_GBFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GBFilter
            // 
            this.m_GBFilter.Controls.Add(this.m_TextBoxContractTrdLessThan);
            this.m_GBFilter.Controls.Add(this.m_LabelConTractsTradedGreaterThan);
            this.m_GBFilter.Controls.Add(this.m_BtnCancel);
            this.m_GBFilter.Controls.Add(this.m_BtnApply);
            this.m_GBFilter.Controls.Add(this.m_LabelLTPLessThan);
            this.m_GBFilter.Controls.Add(this.m_LabelVolume);
            this.m_GBFilter.Controls.Add(this.m_LabelLTPGreaterThan);
            this.m_GBFilter.Controls.Add(this.m_TextBoxVolume);
            this.m_GBFilter.Controls.Add(this.m_TextBoxLTPMoreThan);
            this.m_GBFilter.Controls.Add(this.m_TextBoxLTPLessThan);
            this.m_GBFilter.Location = new System.Drawing.Point(9, 25);
            this.m_GBFilter.Name = "m_GBFilter";
            this.m_GBFilter.Size = new System.Drawing.Size(263, 150);
            this.m_GBFilter.TabIndex = 9;
            this.m_GBFilter.TabStop = false;
            // 
            // m_TextBoxContractTrdLessThan
            // 
            this.m_TextBoxContractTrdLessThan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxContractTrdLessThan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxContractTrdLessThan.Location = new System.Drawing.Point(203, 55);
            this.m_TextBoxContractTrdLessThan.MaxLength = 10;
            this.m_TextBoxContractTrdLessThan.Name = "m_TextBoxContractTrdLessThan";
            this.m_TextBoxContractTrdLessThan.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxContractTrdLessThan.TabIndex = 6;
            this.m_TextBoxContractTrdLessThan.Visible = false;
            // 
            // m_LabelConTractsTradedGreaterThan
            // 
            this.m_LabelConTractsTradedGreaterThan.AutoSize = true;
            this.m_LabelConTractsTradedGreaterThan.Location = new System.Drawing.Point(125, 57);
            this.m_LabelConTractsTradedGreaterThan.Name = "m_LabelConTractsTradedGreaterThan";
            this.m_LabelConTractsTradedGreaterThan.Size = new System.Drawing.Size(74, 13);
            this.m_LabelConTractsTradedGreaterThan.TabIndex = 13;
            this.m_LabelConTractsTradedGreaterThan.Text = "ConTraded > ";
            this.m_LabelConTractsTradedGreaterThan.Visible = false;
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
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.button1_Click);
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
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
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
            this.m_LabelVolume.Location = new System.Drawing.Point(8, 57);
            this.m_LabelVolume.Name = "m_LabelVolume";
            this.m_LabelVolume.Size = new System.Drawing.Size(44, 13);
            this.m_LabelVolume.TabIndex = 11;
            this.m_LabelVolume.Text = "Vol. >=";
            // 
            // m_LabelLTPGreaterThan
            // 
            this.m_LabelLTPGreaterThan.AutoSize = true;
            this.m_LabelLTPGreaterThan.Location = new System.Drawing.Point(6, 18);
            this.m_LabelLTPGreaterThan.Name = "m_LabelLTPGreaterThan";
            this.m_LabelLTPGreaterThan.Size = new System.Drawing.Size(46, 13);
            this.m_LabelLTPGreaterThan.TabIndex = 10;
            this.m_LabelLTPGreaterThan.Text = "LTP >= ";
            // 
            // m_TextBoxVolume
            // 
            this.m_TextBoxVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolume.Location = new System.Drawing.Point(63, 49);
            this.m_TextBoxVolume.MaxLength = 9;
            this.m_TextBoxVolume.Name = "m_TextBoxVolume";
            this.m_TextBoxVolume.Size = new System.Drawing.Size(56, 21);
            this.m_TextBoxVolume.TabIndex = 5;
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
            // CFrmEventTrackerConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(284, 198);
            this.Controls.Add(this.m_GBFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmEventTrackerConfiguration";
            this.ShowInTaskbar = false;
            this.Text = CONFIG_TITLE;
            this.Load += new System.EventHandler(this.CFrmEventTrackerConfiguration_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmEventTrackerConfiguration_KeyDown);
            this.m_GBFilter.ResumeLayout(false);
            this.m_GBFilter.PerformLayout();
            this.ResumeLayout(false);

    }

    /// <summary>
    /// Handlers are combined into m_delConfApply by hand; Apply calls m_delConfApply directly, so at least one must be
    /// attached before Apply is pressed.
    /// </summary>
    public event m_objConfigurationApply m_EventConfApply 
    {
      add 
      {
              // Combining adds the handler to the invocation list; adding the same handler twice
              // makes it run twice per Apply.
              this.m_delConfApply =  (m_objConfigurationApply) System.Delegate.Combine(this.m_delConfApply, value);
      }
           
      
      remove 
      {
               // Removing a handler that is not in the list leaves the list unchanged; removing
               // the last one leaves the field null.
               this.m_delConfApply = (m_objConfigurationApply)System.Delegate.Remove(this.m_delConfApply, value);
      }
      

                     
    }

    private void CFrmEventTrackerConfiguration_Load(object sender, System.EventArgs e)
    {
        // The comparisons are exact string matches, so a stored "0" or "0.00" shows as blank,
        // while text such as "0.0" is shown as it is.
        m_TextBoxVolume.Text=(m_objEventTrackerConfiguration.m_strVolume=="0")?"":m_objEventTrackerConfiguration.m_strVolume;
        m_TextBoxLTPMoreThan.Text = (m_objEventTrackerConfiguration.m_strLTPMoreThan == TERMINAL_QUERY_MODULE_PRECISION_TWO) ? "" : m_objEventTrackerConfiguration.m_strLTPMoreThan;
        m_TextBoxLTPLessThan.Text = (m_objEventTrackerConfiguration.m_strLTPLessThan == TERMINAL_QUERY_MODULE_PRECISION_TWO) ? "" : m_objEventTrackerConfiguration.m_strLTPLessThan;
        if (m_bIsContractTradedApplicable == true)
        {
            m_TextBoxContractTrdLessThan.Text = (m_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan == "0") ? "" : m_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan;
        }
    }

    /// <summary>
    /// The checks run in this order: LTP lower bound, LTP upper bound, contracts, volume, then the
    /// LTP range; the first failure returns before anything is saved.
    /// </summary>
    private void m_BtnApply_Click(object sender, System.EventArgs e)
    {
      try
      {
        try
        {
            if (m_TextBoxLTPMoreThan.Text != "" && Convert.ToDouble(m_TextBoxLTPMoreThan.Text) < 0)
            {
                CTopMostMessageBox.Show(STRATEGY_LTP_NON_NEGATIVE_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxLTPMoreThan.Focus();
                return;
            }
        }
        catch (Exception)
        {
            CTopMostMessageBox.Show(STRATEGY_LTP_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            m_TextBoxLTPMoreThan.Focus();
            return;
        }

        try
        {
            if (m_TextBoxLTPLessThan.Text != "" && Convert.ToDouble(m_TextBoxLTPLessThan.Text) < 0)
            {
                CTopMostMessageBox.Show(STRATEGY_LTP_NON_NEGATIVE_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxLTPLessThan.Focus();
                return;
            }
        }
        catch (Exception)
        {
            CTopMostMessageBox.Show(STRATEGY_LTP_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            m_TextBoxLTPLessThan.Focus();
            return;
        }

        if (m_bIsContractTradedApplicable == true)
        {

            try
            {
                // The negativity test comes first, so "-5" gets the negative message; the later
                // ToInt32 call then rejects text such as "2.5" or values beyond Int32.
                if (m_TextBoxContractTrdLessThan.Text != "" && Convert.ToDouble(m_TextBoxContractTrdLessThan.Text) < 0)
                {
                    CTopMostMessageBox.Show(STRATEGY_CONTRD_NON_NEGATIVE_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TextBoxContractTrdLessThan.Focus();
                    return;
                }
                if (m_TextBoxContractTrdLessThan.Text != "")
                    Convert.ToInt32(m_TextBoxContractTrdLessThan.Text);
            }
            catch (Exception)
            {
                CTopMostMessageBox.Show(STRATEGY_CONTRD_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxContractTrdLessThan.Focus();
                return;
            }
        }

        // Volume is only parsed here to catch bad text; a value that does not parse as
        // Int32 (e.g. "1.5") gets the format message.
        try
        {
            if (m_TextBoxVolume.Text != "")
                Convert.ToInt32(m_TextBoxVolume.Text);
        }
        catch (Exception)
        {
            CTopMostMessageBox.Show(STRATEGY_VOLUME_VALIDATION_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            m_TextBoxVolume.Focus();
            return;
        }

            // Blank boxes become 0.0, which the range check treats as an open side.
            double fLTPFrom = Convert.ToDouble((m_TextBoxLTPMoreThan.Text == "") ? TERMINAL_QUERY_MODULE_PRECISION_TWO : m_TextBoxLTPMoreThan.Text);
            double fLTPTo = Convert.ToDouble((m_TextBoxLTPLessThan.Text == "") ? TERMINAL_QUERY_MODULE_PRECISION_TWO : m_TextBoxLTPLessThan.Text);


            // For example, 100 and 50 fail, but 100 and blank pass, because 0 on either side means
            // no bound; a typed 0 is treated the same way.
            if ((fLTPFrom > fLTPTo) && (fLTPFrom != Convert.ToDouble(TERMINAL_QUERY_MODULE_PRECISION_TWO)) && (fLTPTo != Convert.ToDouble(TERMINAL_QUERY_MODULE_PRECISION_TWO)))
            {
                CTopMostMessageBox.Show(STRATEGY_LTP_DISPLAY_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxLTPLessThan.Focus();
                return;
            }
        
       
      
        // Round-tripping through Int32 normalizes the text: "007" is saved as "7", and a blank box
        // is saved as "0", which Load shows as blank.
        m_objEventTrackerConfiguration.m_strVolume = Convert.ToInt32((m_TextBoxVolume.Text == "") ? "0" : m_TextBoxVolume.Text).ToString();
        // Two-decimal formatting, so 12.5 is saved as "12.50".
        m_objEventTrackerConfiguration.m_strLTPMoreThan = fLTPFrom.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
        m_objEventTrackerConfiguration.m_strLTPLessThan = fLTPTo.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
        if (m_bIsContractTradedApplicable == true)
        {
            double fContractsTradedMoreThan;
            fContractsTradedMoreThan = Convert.ToDouble((m_TextBoxContractTrdLessThan.Text == "") ? "0" : m_TextBoxContractTrdLessThan.Text);
            if ((fContractsTradedMoreThan > fContractsTradedMoreThan) && (fContractsTradedMoreThan != Convert.ToDouble("0")))
            {
                CTopMostMessageBox.Show(STRATEGY_PERCENT_CHANGE_DISPLAY_TEXT, CONFIG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TextBoxContractTrdLessThan.Focus();
                return;
            }
            // The contracts value is stored as an integer string; decimal text is rejected
            // during validation above.
            m_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan = Convert.ToInt32((m_TextBoxContractTrdLessThan.Text == "") ? "0" : m_TextBoxContractTrdLessThan.Text).ToString();

        }
      }
      catch (Exception ex)
      {
        // Any exception after validation is logged and the form stays open without notifying
        // the subscribers.
        CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, 47);
        return;
      }
       
      // Reached only when the try block finishes; every validation return above leaves the
      // configuration's fields unchanged and skips both the notification and the close.
      m_delConfApply(m_objEventTrackerConfiguration);
      this.Close();
    }

    private void CFrmEventTrackerConfiguration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Escape)
        {
          // Closes without notifying subscribers, as Cancel does.
          this.Close();
        }
        else if (e.KeyCode == Keys.Return)
        {
          // Runs the same validation and apply path as the button; the handler does not use the
          // null sender and args.
          this.m_BtnApply_Click(null, null);
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(m_strFormName, "CFrmEventTrackerConfiguration_KeyDown()", ex.Message, 47);
      }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Used as the source name in this form's error log entries.
    /// </summary>
    public string m_strFormName = "CEventTrackerConfiguration";

   
    }
}
