using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Implements FairValueCalculatorWindow
    /// <para>
    /// ClassName : CFrmFairValueCalculator.
    ///</para>
    ///<para>
    ///FileName : CFrmFairValueCalculator.cs
    /// </para> 
    /// <para>
    /// Description: 
    /// <para>
    /// Holds the FairValueCalculatorWindow.
    /// </para>
    /// <para>
    /// Global variables:
    /// </para>
    /// <para>
    /// No Global Variables.
    /// </para>
    /// </para>
    /// <para>
    /// Date of creation : 11/02/2008
    /// </para>
    /// </summary>
    
    public partial class CFrmFairValueCalculator : frmUIBase
    {
        #region Private Constant Variables

        /// <summary>
        /// The rate and the yield are both limited to -1000..+1000 whole percent. These messages
        /// state that range.
        /// </summary>
        private const string INFOFEED_VALIDATE_INTEREST_RATE = "Please enter valid interest rate value within range -1000 to +1000" ;
        /// <summary>
        /// Holds Form Title.
        /// </summary>
        private const string m_strFormTitle = "Fair Value Calculator";
        private const string INFOFEED_VALIDATE_DIVIDEND_YIELD = "Please enter valid dividend yield value within range -1000 to +1000";
        private const string INFOFEED_VALIDATE_PRESENT_VALUE = "Please enter valid Present Value";

        /// <summary>
        /// Holds Date Time Format.
        /// </summary>        
        public const string INFOFEED_DATE_TIME_FORMAT  = "dd-MMM-yyyy HH:mm";

        /// <summary>
        /// Holds Calculation Date validate message.
        /// </summary>
        private const string INFOFEED_CALCULATION_DATE_VALIDATE = "Trade Date cannot be greater than Settlement Date.";

        /// <summary>
        /// Holds Trade Date Selection Validate message.
        /// </summary>
        private const string INFOFEED_TRADE_DATE_SELECTION_VALIDATE = "Please select Trade Date";

        /// <summary>
        /// Holds Settlement Date Selection Validate message.
        /// </summary>
        private const string INFOFEED_SETTLEMENT_DATE_SELECTION_VALIDATE = "Please select Settlement Date";

        /// <summary>
        /// Form FairValueCalculatorWindow Width.
        /// </summary>
        private const short INFOFEED_FAIR_VALUE_CALC_WIDTH = 274;

        /// <summary>
        /// Form FairValueCalculatorWindow Height.
        /// </summary>
        private const short INFOFEED_FAIR_VALUE_CALC_HEIGHT = 256;

        #endregion
        #region private Variables

        /// <summary>
        /// The picker forms are kept in fields, and a new one is created on each button click.
        /// </summary>
        private CFrmDateTimePicker m_objFrmCalenderSettlementDate;
        private CFrmDateTimePicker m_objFrmCalenderTradeDate;
        /// <summary>
        /// These hold the date strings used for the days calculation. They must stay in the
        /// INFOFEED_DATE_TIME_FORMAT layout so that Convert.ToDateTime can read them back.
        /// </summary>
        private string m_strSettlementDateForKey;
        private string m_strTradeDateForKey;
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns the fixed class-name string that identifies this window type.
        /// </summary>
        public static string GetFairValueCalculatorString()
        {
            return "CFrmFairValueCalculator";
        }
        
         /// <summary>
        /// Calls FrmFairValueCalculator_Load event
        /// <para>
        /// FunctionName : CFrmFairValueCalculator_Load.
        /// </para>
        /// <para>
        /// Description:
        /// FrmFairValueCalculator_Load event is called automatically when the form is loaded.
        /// It sets the FairValueCalculator window attributes.In End catch exception is generated. 
        /// </para>
        /// <param name="f_sender"> Holds the sender object.</param>
        /// <param name="f_ceEventArgs">Holds the EventArgs information.</param>       
        /// </summary>
        private void FrmFairValueCalculator_Load(Object sender, System.EventArgs e)
        {
            try
            {
                // m_objSavedWindowSize keeps the size at load time. It is set again here after the constructor.
                m_objSavedWindowSize = this.Size;
                // When a workspace is being loaded, the attributes are not reset here. The flag is
                // then cleared, so later loads do set them.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "FrmFairValueCalculator_Load()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }
        /// <summary>
        /// Function to set the FairValueCalculatorWindow attributes.
        /// <para>
        /// FunctionName : SetAttributes.
        /// </para>
        /// <para>
        /// Description:
        /// Sets the FairValueCalculatorWindow attributes.In End catch exception is generated. 
        /// </para>       
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                
                this.Tag = m_strFormTitle;
                
                //read Column Info From DB and WebConfig(OFF LINE)
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    // Column info is read only once. Later calls keep the object already built.
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                //Read Visual Setting From DB
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
               
                // These menu checks mirror the stored flags. Setting them raises the
                // CheckedChanged handlers, which in turn apply the panel, title and float state.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(this.ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
              

                //DefaultDate
                m_TxtboxDividendYieldPercent.Text = "0" ;
                m_TxtBoxTradeDate.Text = DateTime.Now.ToString(INFOFEED_DATE_TIME_FORMAT);

                // The trade date key holds the same default text as the box.
                // GetDaysUntilExpiration reads the key, not the box.
                m_strTradeDateForKey = DateTime.Now.ToString(INFOFEED_DATE_TIME_FORMAT);
                // The default settlement date is one calendar month after now, so the initial days
                // come out at about 28 to 31.
                m_TxtBoxSettlementDate.Text =  DateTime.Now.AddMonths(1).ToString(INFOFEED_DATE_TIME_FORMAT) ;
                // DateTime.Now is read again here. A minute rollover between the two reads could
                // make the key differ from the box by one minute.
                m_strSettlementDateForKey = DateTime.Now.AddMonths(1).ToString(INFOFEED_DATE_TIME_FORMAT) ;
                
                // Fills the days box from the default dates, so Calculate works without picking
                // any dates.
                GetDaysUntilExpiration();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "SetAttributes()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Sets the visual settings of FairValueCalculator window
        /// <para>
        /// FunctionName : SetVisualSetting.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function sets the FairValueCalculator window visualsettings.The function takes 
        /// FairValueCalculatorWindow objects as parameter and sets new values.
        /// In End catch exception is generated.
        /// </para>       
        /// <param name="f_objVisualSettings">Holds the VisualSettingStructure <see cref="CVisualSettingStructure"/></param>
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {


                // This font is built from the general font fields, and only the label font is
                // applied below.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
              
                // An empty colour means "not set", so the terminal's default label colours are
                // used instead.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null name or a zero size falls back to 12pt Tahoma Bold, the same as the
                // designer default for the label.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }

                // The panel is resized to the textbox, whose height follows its font, so a larger
                // font is not clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "SetVisualSetting()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        
        /// <summary>
        /// Fills the visual settings of FairValueCalculator window
        /// <para>
        /// FunctionName : FillSettingStructure.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function Fills the FairValueCalculator window visualsettings.The function takes 
        /// FairValueCalculatorWindow objects as parameter and fills  values into the structure.
        /// In End catch exception is generated.
        /// </para>       
        /// <returns>
        /// <para>
        /// Holds the VisualSettingStructure.
        /// </para>       
        /// <see cref="CVisualSettingStructure"/></returns>
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Created before the try block, so a partly filled structure is still returned if
            // reading the label fails.
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            try
            {

                objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                
                objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "FillSettingStructure()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
            return objVisualSettings;
        }

        /// <summary>
        /// Sets the new visual settings of FairValueCalculator window
        /// <para>
        /// FunctionName : m_objVisualSettings_SetNewVisualSettings.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function sets the new FairValueCalculator window visualsettings.The function takes 
        /// FairValueCalculatorWindow objects as parameter and sets new values.
        /// In End catch exception is generated.
        /// </para>       
        /// <param name="f_objVisualSettings">Holds the VisualSettingStructure <see cref="CVisualSettingStructure"/></param>
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {

                // This general font is built from the incoming structure but not applied here.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // Unlike SetVisualSetting, there is no fallback here. A null font name or a zero
                // size throws, and the error is only logged.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The workspace copy is what LostFocus restores from, so it must be updated before
                // the dialog closes.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                // Without f_bSave, the change lasts only for this window's lifetime.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        /// <summary>
        /// Sets the scroll bars for FairValueCalculator window
        /// <para>
        /// FunctionName : SetScrollBars.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function sets the FairValueCalculator window Scroll bars.The function takes 
        /// Scrollbars enum as parameter and sets it.
        /// In End catch exception is generated.
        /// </para>       
        /// <param name="f_objScrollBar">Holds the ScrollBar <see cref="ScrollBar"/></param>
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                //Reset all dropdown item to false.
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                
                //set applicable item to true
                this.ScrollBars = f_objScrollBar;
                // Every ScrollBars value has its own case, so one item is always checked.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "SetScrollBars()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Gets name of the FairValueCalculatorWindow.
        /// <para>
        /// FunctionName : GetWindowName.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This method return the name of the FairValueCalculatorWindow form.
        /// </para>       
        /// <returns>
        /// <para>
        /// .Returns Fair Value Calculator form name.
        /// </para>
        /// </returns>
        /// </summary>
        public string GetWindowName()
        {
            // The window name is the fixed class-name string, not the form's Name property.
            return GetFairValueCalculatorString();           
        }

        /// <summary>
        /// Gets size and location of the FairValueCalculatorWindow.
        /// <para>
        /// FunctionName : GetWindowRectangle.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This method return size and location of FairValueCalculatorWindow.
        /// </para>       
        /// <returns>
        /// <para>
        /// .Returns Rectangle object contains size and location of form.
        /// </para>
        /// <seealso cref="Rectangle"/>
        /// </returns>
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        /// <summary>
        /// Gets state of the FairValueCalculatorWindow.
        /// <para>
        /// FunctionName : GetWindowState.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This method returns state of FairValueCalculatorWindow.
        /// </para>       
        /// <returns>
        /// <para>
        /// .Returns state of form as FormWindowState object.
        /// </para>
        /// <seealso cref="FormWindowState"/>
        /// </returns>
        /// </summary>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        #endregion

        #region Private Event Handlers/Methods

        /// <summary>
        /// Validate Entry of Field.
        /// <para>
        /// FunctionName : ValidateEntry.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function validates Entry of Field.
        /// </para>       
        /// </summary>
        private Int16 ValidateEntry()
        {
            try
            {
                //Present Value
                if (m_TxtBoxPresentValue.Text != "")
                {
                    try
                    {
                        string strPV = m_TxtBoxPresentValue.Text;
                        string[] strPVData = strPV.Split('.');
                        // More than one decimal point splits into more than two parts. For
                        // example, "1.2.3" gives three parts.
                        if (strPVData.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle,MessageBoxButtons.OK);
                            m_TxtBoxPresentValue.Text = "";
                            m_TxtBoxPresentValue.Focus();
                            
                                                     
                            return -1;
                        }

                        // valid data in text are -,-., . (single char) so below check is added
                        if (strPV.Length == 1)
                        {
                            if (strPV == "." || strPV == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle,MessageBoxButtons.OK);
                                m_TxtBoxPresentValue.Text = "";
                                m_TxtBoxPresentValue.Focus();
                               
                                return -1;
                            }
                        }

                        //check for two characters string
                        //string "5-" and "-5" cases are covered below
                        if ((strPV.Length > 1))
                        {
                            // A minus sign is allowed only at the very start. "5-" fails the end
                            // check, and "12-3" has its minus at index 2.
                            if (strPV.EndsWith("-") || strPV.IndexOf('-') > 1)
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                                m_TxtBoxPresentValue.Text = "";
                                m_TxtBoxPresentValue.Focus();
                                return -1;
                            }
                        }

                        //if (strPV -. or strPV contains character other than numbers or string is empty
                        //Cases covered are -., 5.-, .-, 55-55 and any accidental string
                        if ((strPV.IndexOf(".-") > 0) || (strPV.IndexOf("-") > 0) || ((strPV.Length == 2) && strPV.Contains("-.")))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                            m_TxtBoxPresentValue.Text = "";
                            m_TxtBoxPresentValue.Focus();
                            return -1;
                        }
                        
                    }
                    catch (Exception er)
                    {
                        // Any error during these checks clears the box and fails validation.
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle,MessageBoxButtons.OK);
                        m_TxtBoxPresentValue.Text = "";
                        m_TxtBoxPresentValue.Focus();
                        CErrorLog.WriteLog("CFrmFairValueCalculator", "ValidateEntry():PresentValue", er.Message, (Int16)CErrorLog.SEVERITY.Error);
                        return -1;
                    }
                }
                else
                {
                    // An empty present value is refused. Present value has no range limit, only a
                    // format check.
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_PRESENT_VALUE, m_strFormTitle,MessageBoxButtons.OK);
                    m_TxtBoxPresentValue.Text = "";
                    m_TxtBoxPresentValue.Focus();
                   
                    return -1;
                }

                //Interest Rate
                if (this.m_TxtBoxInterestRatePercent.Text != "")
                {
                    try
                    {
                        string strPV = m_TxtBoxInterestRatePercent.Text;
                        string[] strPVData = strPV.Split('.');
                        if (strPVData.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();                            
                            return -1;
                        }

                        // valid data in text are -,-., . (single char) so below check is added
                        if (strPV.Length == 1)
                        {
                            if (strPV == "." || strPV == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtBoxInterestRatePercent.Text = "";
                                m_TxtBoxInterestRatePercent.Focus();
                               
                                return -1;
                            }

                        }

                        //check for two characters string
                        //string "5-" and "-5" cases are covered below
                        if ((strPV.Length > 1))
                        {
                            if (strPV.EndsWith("-") || strPV.IndexOf('-') > 1)
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                                m_TxtBoxInterestRatePercent.Text = "";
                                m_TxtBoxInterestRatePercent.Focus();
                                return -1;
                            }
                        }

                        //if (strPV -. or strPV contains character other than numbers or string is empty
                        //Cases covered are -., 5.-, .-, 55-55 and any accidental string
                        if ((strPV.IndexOf(".-") > 0) || (strPV.IndexOf("-") > 0) || ((strPV.Length == 2) && strPV.Contains("-.")))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();
                            return -1;
                        }

                        // The range is checked on the whole-percent value. For example, 1000 means
                        // 1000%, or 10.0 once scaled.
                        double nIRValue = Convert.ToDouble(m_TxtBoxInterestRatePercent.Text);
                        // Both ends, -1000 and +1000, are allowed.
                        if (nIRValue < -1000 || nIRValue > 1000)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();
                            return -1;
                        }
                    }
                    catch (Exception er)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle,MessageBoxButtons.OK);
                        m_TxtBoxInterestRatePercent.Text = "";
                        m_TxtBoxInterestRatePercent.Focus();
                        CErrorLog.WriteLog("CFrmFairValueCalculator", "ValidateEntry():InterestRate", er.Message, (Int16)CErrorLog.SEVERITY.Error);
                        return -1;
                    }
                }
                else
                {
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle,MessageBoxButtons.OK);
                    m_TxtBoxInterestRatePercent.Text = "";
                    m_TxtBoxInterestRatePercent.Focus();
                   
                    return -1;
                }

                //Dividend Yield(%)
                if (this.m_TxtboxDividendYieldPercent.Text != "")
                {
                    try
                    {
                        string strPV = m_TxtboxDividendYieldPercent.Text;
                        string[] strPVData = strPV.Split('.');
                        if (strPVData.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();                            
                            return -1;
                        }

                        // valid data in text are -,-., . (single char) so below check is added
                        if (strPV.Length == 1)
                        {
                            if (strPV == "." || strPV == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtboxDividendYieldPercent.Text = "";
                                m_TxtboxDividendYieldPercent.Focus();
                                
                                return -1;
                            }
                        }


                        //check for two characters string
                        //string "5-" and "-5" cases are covered below
                        if ((strPV.Length > 1))
                        {
                            if (strPV.EndsWith("-") || strPV.IndexOf('-') > 1)
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                                m_TxtboxDividendYieldPercent.Text = "";
                                m_TxtboxDividendYieldPercent.Focus();
                                return -1;
                            }
                        }

                        //if (strPV -. or strPV contains character other than numbers or string is empty
                        //Cases covered are -., 5.-, .-, 55-55 and any accidental string
                        if ((strPV.IndexOf(".-") > 0) || (strPV.IndexOf("-") > 0) || ((strPV.Length == 2) && strPV.Contains("-.")))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, System.Windows.Forms.MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();
                            return -1;
                        }
                        // Uses the same ±1000 whole-percent limits as the interest rate.
                        double nDYValue = Convert.ToDouble(m_TxtboxDividendYieldPercent.Text);
                        if (nDYValue < -1000 || nDYValue > 1000)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();
                            return -1;
                        }
                    }
                    catch (Exception er)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtboxDividendYieldPercent.Text = "";
                        m_TxtboxDividendYieldPercent.Focus();
                        CErrorLog.WriteLog("CFrmFairValueCalculator", "ValidateEntry():DividendYield", er.Message, (Int16)CErrorLog.SEVERITY.Error);
                        return -1;
                    }
                }
                else
                {
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtboxDividendYieldPercent.Text = "";
                    m_TxtboxDividendYieldPercent.Focus();
                    
                    return -1;
                }


                //Trade Date
                if (m_TxtBoxTradeDate.Text == "")
                {
                    CTopMostMessageBox.Show(INFOFEED_TRADE_DATE_SELECTION_VALIDATE, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtBoxTradeDate.Text = "";
                    m_TPBtnTradeDate.Focus();
                    
                    return -1;
                }

                //Settlement Date
                if (m_TxtBoxSettlementDate.Text == "")
                {
                    CTopMostMessageBox.Show(INFOFEED_SETTLEMENT_DATE_SELECTION_VALIDATE, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtBoxSettlementDate.Text = "";
                    m_TPBtnSettlementDate.Focus();
                   
                    return -1;
                }

                //Check for Calculation Date and Expiration Date                
                if (m_TxtBoxDays.Text != null && m_TxtBoxDays.Text.Trim() != "")
                {
                    if (Convert.ToDouble(m_TxtBoxDays.Text) < 0)
                    {
                        CTopMostMessageBox.Show(INFOFEED_CALCULATION_DATE_VALIDATE, m_strFormTitle, MessageBoxButtons.OK);
                        m_TPBtnTradeDate.Focus();                        
                        return -1;
                    }
                }
               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "ValidateEntry()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
            // -1 is returned on the first failed field. The message shown names only that field.
            return 0;
        }

        /// <summary>
        /// Calculates Number Of Days.
        /// <para>
        /// FunctionName : GetDaysUntilExpiration.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function calculates Number Of Days.
        /// </para>       
        /// </summary>
        private void GetDaysUntilExpiration()
        {
            try
            {
                // If either date box is blank, the days box is cleared. ValidateEntry then skips
                // its negative-days check.
                if (m_TxtBoxTradeDate.Text.Trim()!="" && m_TxtBoxSettlementDate.Text.Trim()!="")
                {
                    // The days are worked out from the stored key strings, not from the text
                    // boxes. The boxes are only checked for being non-empty.
                    if (m_strTradeDateForKey != "" && m_strSettlementDateForKey!="")
                    {
                        DateTime dtSettlementDate = Convert.ToDateTime(m_strSettlementDateForKey);
                        DateTime dtTradeDate = Convert.ToDateTime(m_strTradeDateForKey);
                        // The difference keeps hours and minutes, because both strings carry
                        // HH:mm. So a fraction of a day shows up in the days box, for example
                        // 30.5000 for a 12-hour gap.
                        TimeSpan oDiff = dtSettlementDate - dtTradeDate;
                        // For example, 01-Jan-2020 10:00 to 01-Feb-2020 10:00 gives 31.0000. When
                        // the settlement date is before the trade date, the result is negative,
                        // and ValidateEntry rejects it.
                        double dDays = Convert.ToDouble(oDiff.TotalDays);
                        // ValidateEntry reads this text back to reject negative spans, and
                        // CalculateFairValue reads it to get T.
                        m_TxtBoxDays.Text = dDays.ToString("0.0000");
                    }
                }
                else
                    m_TxtBoxDays.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "GetDaysUntilExpiration()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Handles TxtBoxCalDate_Leave event
        /// <para>
        /// FunctionName : m_TxtBoxCalDate_Leave.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function recalculates the number of days when the trade date box loses focus.
        /// 
        /// </para>       
        /// <param name="sender">Holds the sender information</param>  
        /// <param name="e">Holds the EventArgs information.</param> 
        /// </summary>
        private void m_TxtBoxCalDate_Leave(Object sender, EventArgs e)
        {
            try
            {
                GetDaysUntilExpiration();
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxCalDate_Leave()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Handles TxtBoxExpDate_Leave event
        /// <para>
        /// FunctionName : m_TxtBoxExpDate_Leave.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function recalculates the number of days when the settlement date box loses focus.
        /// 
        /// </para>       
        /// <param name="sender">Holds the sender information</param>  
        /// <param name="e">Holds the EventArgs information.</param>  
        /// </summary>
        private void m_TxtBoxExpDate_Leave(Object sender, EventArgs e)
        {
            try
            {
                GetDaysUntilExpiration();
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxExpDate_Leave()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Handles TPBtnExpDate_Click event
        /// <para>
        /// FunctionName : m_TPBtnExpDate_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function lets the user pick the Settlement Date from a calendar.
        /// 
        /// </para>       
        /// <param name="sender">Holds the sender information</param>  
        /// <param name="e">Holds the EventArgs information.</param>  
        /// </summary>
        private void m_TPBtnExpDate_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_TxtBoxSettlementDate.Text.Trim() != "")
                {
                    m_objFrmCalenderSettlementDate = new CFrmDateTimePicker(Convert.ToDateTime(m_TxtBoxSettlementDate.Text));
                }
                else
                {
                    m_objFrmCalenderSettlementDate = new CFrmDateTimePicker(DateTime.Now);
                }
                // The picker opens at the mouse pointer and stays on top. ShowDialog blocks until
                // a date is picked or the picker is closed.
                m_objFrmCalenderSettlementDate.Focus();
                m_objFrmCalenderSettlementDate.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderSettlementDate.Location = new Point(MousePosition.X, MousePosition.Y);
                m_objFrmCalenderSettlementDate.Size = new Size(182, 212);
                m_objFrmCalenderSettlementDate.TopMost = true;
                m_objFrmCalenderSettlementDate.ShowDialog();
                m_objFrmCalenderSettlementDate.Dispose();
              
				// The picked date is shared through CUIFunctions.CalenderDate. Null means nothing
				// was picked, and everything is left as it was.
				if(CUIFunctions.CalenderDate!=null)
				{
					DateTime dtSettlementDate = Convert.ToDateTime(CUIFunctions.CalenderDate);
					if (m_TxtBoxTradeDate.Text != "")
					{

						DateTime dtTradeDate = Convert.ToDateTime(m_TxtBoxTradeDate.Text);
						// A settlement date before the trade date shows a warning.
						if (dtSettlementDate <   dtTradeDate)
						{
                            CTopMostMessageBox.Show(INFOFEED_CALCULATION_DATE_VALIDATE, m_strFormTitle, MessageBoxButtons.OK);
                            return;
							
						}
						else
						{
							m_TxtBoxSettlementDate.Text = CUIFunctions.CalenderDate;
							m_TxtBoxSettlementDate.Focus();
						}
					}
					else
					{
						m_TxtBoxSettlementDate.Text = CUIFunctions.CalenderDate;
						m_TxtBoxSettlementDate.Focus();
					}
					m_TxtBoxSettlementDate.Text=CUIFunctions.CalenderDate;
					// The key is updated together with the text, and the days are recomputed from
					// the key.
					m_strSettlementDateForKey = m_TxtBoxSettlementDate.Text;

                    GetDaysUntilExpiration();
				}
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TPBtnExpDate_Click", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of m_TxtBoxInterestRatePercent_KeyPress event.
        /// <para>
        /// Function Name : m_TxtBoxInterestRatePercent_KeyPress.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function validates Interest Rate TxtBox Key Press.
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">KeyPressEventArgs object.</param>
        /// </summary>
        private void m_TxtBoxInterestRatePercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int nKeya = (int)e.KeyChar;
                // Allows only digits, backspace, the decimal point and the minus constant.
                // Anything else is dropped before it reaches the box. The format is still checked
                // in ValidateEntry, because keys can be typed in any order.
                if (((nKeya >= CUICommonConstants.VAL_ASCII_0 && nKeya <= CUICommonConstants.VAL_ASCII_9) || nKeya == CUICommonConstants.VAL_ASCII_BACKSPACE || nKeya == CUICommonConstants.VAL_ASCII_Point ||nKeya==CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
                {
                    e.Handled = false;                 
                }
                else
                {
                    e.Handled = true;                   
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxInterestRatePercent_KeyPress()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of m_TxtboxDividendYieldPercent_KeyPress event.
        /// <para>
        /// Function Name : m_TxtboxDividendYieldPercent_KeyPress.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function validates Dividend Yield TxtBox Key Press.
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">KeyPressEventArgs object.</param>
        /// </summary>
        private void m_TxtboxDividendYieldPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int nKeyb = (int)e.KeyChar;
                if (((nKeyb >= CUICommonConstants.VAL_ASCII_0 && nKeyb <= CUICommonConstants.VAL_ASCII_9) || nKeyb == CUICommonConstants.VAL_ASCII_BACKSPACE || nKeyb == CUICommonConstants.VAL_ASCII_Point||nKeyb==CUICommonConstants.VAL_ASCII_MINUS_NUM_PAD))
                {
                    e.Handled = false;                 
                }
                else
                {
                    e.Handled = true;                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtboxDividendYieldPercent_KeyPress()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of CalculateFairValue.
        /// <para>
        /// Function Name : CalculateFairValue.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function Calculates Fair Value.
        /// </para>       
        /// </summary>
        private void CalculateFairValue()
        {
            try
            {
                // These conversions rely on ValidateEntry having run first (m_BtnCalculate_Click
                // makes sure of that). Any text that still fails to parse is logged, and the
                // result box keeps its old value.
                double nPresentValue = Convert.ToDouble(m_TxtBoxPresentValue.Text);
                // The percent boxes hold whole percents, so 5 becomes 0.05 here. The dividend
                // yield below is scaled the same way.
                double nInterestRate = (Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) / 100);
                double nDividendYield = (Convert.ToDouble(m_TxtboxDividendYieldPercent.Text) / 100);
                // Days are turned into years on a fixed 365-day basis, whatever the calendar year.
                // For example, 73 days give T = 0.2.
                double nT = Convert.ToDouble(Convert.ToDouble(m_TxtBoxDays.Text) / 365);
                // Fair value by continuous compounding: PV × e^((r − q) × T). With a present value
                // of 100, rate 10%, yield 2% and 36.5 days, T is 0.1, the exponent is 0.008 and
                // the result shows as 100.8032.
                double nRes = Convert.ToDouble(nPresentValue * Math.Exp((nInterestRate - nDividendYield) * nT));
                // Four decimals, matching the format of the days box.
                m_TxtBoxFairValueValue.Text = nRes.ToString("0.0000");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "CalculateFairValue()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// This is event implemntation of Header.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemHeader_CheckedChanged.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Shows/Hides Header when Header menuitem is changed;
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Implementation of m_ToolStripMenuItemTitle_CheckedChanged event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemTitle_CheckedChanged.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Shows/Hides Title Bar when menuitem state changes.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    // The title is restored from Tag, which SetAttributes sets to the form title.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // With an empty title and no control box, Windows Forms drops the caption bar.
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Implementation of m_ToolStripMenuItemFloat_CheckedChanged event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemFloat_CheckedChanged.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Show as float and stay floating even when mouse is not on it.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The current location is stored before detaching from the MDI parent.
                    // Unchecking Float restores it.
                    loc = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = loc;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        /// <summary>
        /// This is event implemntation of m_ToolStripMenuItemLabel_CheckedChanged.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemLabel_CheckedChanged.
        /// </para>      
        /// <para>       
        /// Description:       
        /// operate the hiding and showing of the lblHeading visibilty depending on the 
        /// ToolStripMenuItemLabel Check Changed.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                    // The full size is used while the label is shown.
                    this.Size = new Size(INFOFEED_FAIR_VALUE_CALC_WIDTH, INFOFEED_FAIR_VALUE_CALC_HEIGHT);
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                    // Without the label, the window shrinks by the label panel's height. For
                    // example, with a 29 px panel, the height goes from 256 to 227.
                    this.Size = new Size(INFOFEED_FAIR_VALUE_CALC_WIDTH, (INFOFEED_FAIR_VALUE_CALC_HEIGHT - m_PanelLabel.Height));
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }

        }
        /// <summary>
        /// This is event implemntation of m_TxtBoxLabel_KeyDown.
        /// <para>
        /// FunctionName : m_TxtBoxLabel_KeyDown.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Texbox KeyDown event.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">KeyEventArgs object.</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends heading editing by moving focus to the header panel, which also
                // triggers the colour restore in LostFocus.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelHeader.Focus();
                }
                else
                {
                    // The box uppercases its input, so the placeholder is compared in upper case.
                    // It is cleared on the first key other than Enter.
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxLabel_KeyDown()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// This is event implemntation of m_TxtBoxLabel_LostFocus.
        /// <para>
        /// FunctionName : m_TxtBoxLabel_LostFocus.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Repaint the lblHeading back to the visual settings colors when lost it's focus.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_TxtBoxLabel_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // Colours come from the workspace settings. MouseDown swaps in menu colours while
                // the heading is being edited.
                this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxLabel_LostFocus()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        /// <summary>
        /// Implementation of m_TxtBoxLabel_MouseDown event.
        /// <para>
        /// FunctionName : m_TxtBoxLabel_MouseDown.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Repaint the lblHeading to menu colors when mouse down.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">MouseEventArgs object.</param>
        private void m_TxtBoxLabel_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the placeholder selects it all, so typing replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxLabel_MouseDown()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        /// <summary>
        /// Implementation of m_ToolStripMenuItemScrollBarNone_Click event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemScrollBarNone_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Hide Scroll Bar when ScrollBar None menuitem click.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }
        /// <summary>
        /// Implementation of m_ToolStripMenuItemScrollBarHorizontal_Click event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemScrollBarHorizontal.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Show Horizotal Scroll Bar when ScrollBar Horizontal menuitem click.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Implementation of m_ToolStripMenuItemScrollBarVertical_Click event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemScrollBarVertical_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Show Vertical Scroll Bar when ScrollBar Vertical menuitem click.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Implementation of m_ToolStripMenuItemScrollBarBoth_Click event.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemScrollBarBoth_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        ///  Show Both Scroll Bar when ScrollBar Both menuitem click.
        /// </para>       
        /// </summary>
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(Object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// Implementation of m_BtnCalculate_Click event.
        /// <para>
        /// FunctionName : m_BtnCalculate_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function validates entered data.
        /// After successfull validation calculates Fair value.
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        /// </summary>
        private void m_BtnCalculate_Click(Object sender, EventArgs e)
        {
            try
            {
                // Calculation runs only after every field passes.
                if (-1 == ValidateEntry())
                {
                    return;
                }                
                CalculateFairValue();
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_BtnCalculate_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of FrmFairValueCalculator_FormClosing event.
        /// <para>
        /// FunctionName : CFrmFairValueCalculator_FormClosing.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Handles the form closing event.
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">FormClosingEventArgs object.</param>
        /// </summary>
        private void CFrmFairValueCalculator_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Implementation of CFrmFairValueCalculator_KeyDown event.
        /// <para>
        /// FunctionName : CFrmFairValueCalculator_KeyDown.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Closes the window when Escape is pressed.
        /// </para>       
        ///<param name="sender">sender object of event.</param>
        ///<param name="e">KeyEventArgs object.</param>
        /// </summary>
        private void CFrmFairValueCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form from any focused control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
      
        
        private void m_TxtBoxPresentValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int nKeyb = (int)e.KeyChar;
                // Unlike the rate and yield boxes, the present value box does not accept the minus
                // key.
                if (((nKeyb >= CUICommonConstants.VAL_ASCII_0 && nKeyb <= CUICommonConstants.VAL_ASCII_9) || nKeyb == CUICommonConstants.VAL_ASCII_BACKSPACE || nKeyb == CUICommonConstants.VAL_ASCII_Point))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxPresentValue_KeyPress()", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of m_TPBtnTradeDate_Click event.
        /// <para>
        /// Function Name : m_TPBtnTradeDate_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function lets the user pick the Trade Date from a calendar.
        /// 
        /// </para>       
        /// <param name="sender">Holds the sender information</param>  
        /// <param name="e">Holds the EventArgs information.</param>  
        /// </summary>
        private void m_TPBtnTradeDate_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_TxtBoxTradeDate.Text.Trim() != "")
                {
                    m_objFrmCalenderTradeDate = new CFrmDateTimePicker(Convert.ToDateTime(m_TxtBoxTradeDate.Text));
                }
                else
                {
                    m_objFrmCalenderTradeDate = new CFrmDateTimePicker(DateTime.Now);
                }
                m_objFrmCalenderTradeDate.Focus();
                m_objFrmCalenderTradeDate.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderTradeDate.Location = new Point(MousePosition.X, MousePosition.Y);
                m_objFrmCalenderTradeDate.Size = new Size(182, 212);
                m_objFrmCalenderTradeDate.TopMost = true;
                m_objFrmCalenderTradeDate.ShowDialog();
                m_objFrmCalenderTradeDate.Dispose();

                // Uses the same shared CalenderDate handoff as the settlement picker.
                if (CUIFunctions.CalenderDate != null)
                {
                    DateTime dtSettlementDate = Convert.ToDateTime(CUIFunctions.CalenderDate);
                    if (m_TxtBoxSettlementDate.Text != "")
                    {

                        DateTime dtTradeDate = Convert.ToDateTime(m_TxtBoxSettlementDate.Text);
                        if (dtSettlementDate > dtTradeDate)
                        {
                            CTopMostMessageBox.Show(INFOFEED_CALCULATION_DATE_VALIDATE, m_strFormTitle, MessageBoxButtons.OK);
                            return;

                        }
                        else
                        {
                            m_TxtBoxTradeDate.Text = CUIFunctions.CalenderDate;
                            m_TxtBoxTradeDate.Focus();
                        }
                    }
                    else
                    {
                        m_TxtBoxTradeDate.Text = CUIFunctions.CalenderDate;
                        m_TxtBoxTradeDate.Focus();
                    }
                    m_TxtBoxTradeDate.Text = CUIFunctions.CalenderDate;
                    // The trade key follows the box text, and the days are recomputed from the
                    // key.
                    m_strTradeDateForKey = m_TxtBoxTradeDate.Text;

                    GetDaysUntilExpiration();
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TPBtnExpDate_Click", ex.Message, (Int16)CErrorLog.SEVERITY.Error);
            }
        }

        /// <summary>
        /// Implementation of m_BtnClear_Click event.
        /// <para>
        /// Function Name : m_BtnClear_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// This function clears fields.
        /// 
        /// </para>       
        /// <param name="sender">Holds the sender information</param>  
        /// <param name="e">Holds the EventArgs information.</param>  
        /// </summary>
        private void m_BtnClear_Click(Object sender, EventArgs e)
        {
            m_TxtBoxPresentValue.Text = "";
            m_TxtBoxInterestRatePercent.Text = "";
            m_TxtboxDividendYieldPercent.Text = "0";
            // The dates are reset to now and to one month ahead, the same as at load. The keys
            // must be reset too, because the days are computed from them.
            m_TxtBoxTradeDate.Text = DateTime.Now.ToString(INFOFEED_DATE_TIME_FORMAT);
            m_strTradeDateForKey = DateTime.Now.ToString(INFOFEED_DATE_TIME_FORMAT);
            m_TxtBoxSettlementDate.Text = DateTime.Now.AddMonths(1).ToString(INFOFEED_DATE_TIME_FORMAT);
            m_strSettlementDateForKey = DateTime.Now.AddMonths(1).ToString(INFOFEED_DATE_TIME_FORMAT);
            m_TxtBoxDays.Text = "";
            m_TxtBoxFairValueValue.Text = "";
            // Recomputes the days from the reset keys right after the box is blanked.
            GetDaysUntilExpiration();
        }

        /// <summary>
        /// This is event implemntation of m_TxtBoxLabel_TextChanged.
        /// <para>
        /// FunctionName : m_TxtBoxLabel_TextChanged.
        /// </para>      
        /// <para>       
        /// Description:       
        /// set the m_strLabel as the text being in the textbox.
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // m_strLabel holds the heading text, and SetAttributes writes it back into the
                // box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFairValueCalculator", "m_TxtBoxLabel_TextChanged()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        /// <summary>
        /// This is event implemntation of m_ToolStripMenuItemVisualSettings_Click.
        /// <para>
        /// FunctionName : m_ToolStripMenuItemVisualSettings_Click.
        /// </para>      
        /// <para>       
        /// Description:       
        /// It opens a new dialog box (VisualSettings)
        /// </para>       
        ///<param name="f_sender">sender object of event.</param>
        ///<param name="f_ceEventArgs">EventArgs object.</param>
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(Object sender, EventArgs e)
        {
            try
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // The dialog opens with the current label colours and font. Applying a choice goes
                // through m_objVisualSettings_SetNewVisualSettings, which also closes the dialog.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (Int16)CErrorLog.SEVERITY.Informational);
            }
        }

        #endregion

        #region Constructor Variables
        /// <summary>
        /// Constructor of CFrmFairValueCalculator.
        /// <para>
        /// Method Name : CFrmFairValueCalculator.
        /// </para>      
        /// <para>       
        /// Description:       
        /// Constructor implementation of CFrmFairValueCalculator window.
        /// It initializes the components and sets the default window size.
        /// </para>
        /// </summary>
        public CFrmFairValueCalculator()
        {
            InitializeComponent();
            // The fixed window size. The Label toggle uses the same width and height.
            this.Size = new Size(INFOFEED_FAIR_VALUE_CALC_WIDTH, INFOFEED_FAIR_VALUE_CALC_HEIGHT);
            //set base defult size
            m_objSavedWindowSize = this.Size;
           
        }
        #endregion
    }
}

/// <summary>
///  This file implements Fair Value Calculator.
/// <para>
///     Classes  : CFrmFairValueCalculator       - Fair Value Calculator Class.
/// </para>   
/// <para>
///     Interfaces: -- no interface --           - no interface.
/// </para>   
/// </summary>
