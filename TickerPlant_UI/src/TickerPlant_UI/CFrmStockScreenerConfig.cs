/*
 * Shows a stock screener's filter settings for editing and hands the edited settings back to the
 * caller through a delegate. The constructor stores the given CStockScreenerConfig in
 * m_objStockScreenerConfig, and SetAttributes copies its min/max strings and checkbox flags into
 * the controls and fixes the form layout. When OK is clicked, ValidateFilters must return 0. If a
 * handler is attached through m_eventApplyStockScreenerConfig, a new config is then built from the
 * controls and passed to it, and the form closes. ValidateTextBoxValue checks a single text box by
 * parsing it as a number and returns -1 after showing a message when parsing fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreenerConfig : Form
    {
        #region Member Variable
        /// <summary>
        /// Generic error text shown by ValidateTextBoxValue in the top-most message box when a
        /// box's text cannot be parsed as a number.
        /// </summary>
        private string TICERPLANT_STOCK_INVALID_MSG = "Enter valid input";
        private string TICERPLANT_STOCK_SCREENER_PRECISION_MSG = "Precision should be 4 digits";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_LTP_RANGE_MSG = "LTP is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_MARKET_CAP_RANGE_MSG = "Market Cap is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_TTM_RANGE_MSG = "Net Sales TTM is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_ESP_RANGE_MSG = "EPS is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_PE_RATIO_RANGE_MSG = "P/E Ratio is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_PB_RATIO_RANGE_MSG = "P/B Ratio is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_PS_RATIO_RANGE_MSG = "P/S Ratio is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_FACE_VALUE_RANGE_MSG = "Face Value is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_BOOK_VALUE_RANGE_MSG = "Book Value is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_DEBT_EQUITY_RATION_RANGE_MSG = "Debt Equity Ratio is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_OP_MARGIN_RANGE_MSG = "OP Margin is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NPM_RANGE_MSG = "NPM is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_RONW_RANGE_MSG = "RONW is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_QOQ_MSG = "Net Sales(QOQ)is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NET_PROFIT_AFTER_TAX_QOQ_MSG = "Net Profit After Tax (QOQ) is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NET_SALES_YOY_MSG = "Net Sales(YOY)is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_NET_PROFIT_AFTER_TAX_YOY_MSG = "Net Profit After Tax (YOY) is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_PERCENT_CHANGE_MSG = "Percent Change is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_INDFRGN_MSG = "Indian & Foreign promoter is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_FRGN_MSG = "Foreign is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_INST_MSG = "Institutional is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_GOV_MSG = "Government is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_CORP_MSG = "Corporate is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_PUBLIC_MSG = "Public is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_CURRENT_MSG = "Current is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_52WHIGH_MSG = "52 Week High is not a valid input range";
        private string TICERPLANT_STOCK_SCREENER_INVAILD_52WLOW_MSG = "52 Week Low is not a valid input range";
        #endregion

        #region Constructor
        public CFrmStockScreenerConfig(CStockScreenerConfig f_objStockScreenerConfig)
        {
            // InitializeComponent has to run first because it creates the text boxes and
            // checkboxes that SetAttributes writes into.
            InitializeComponent();
            // Stored before SetAttributes because SetAttributes reads every value from this field.
            // The OK handler later replaces the field with a new instance rather than editing this
            // one.
            m_objStockScreenerConfig = f_objStockScreenerConfig;

            //Set the form attribute
            SetAttributes();
        }
        #endregion

        #region SetAttributes
        /// <summary>
        /// Set the form attribute
        /// </summary>
        private void SetAttributes()
        {
            try
            {
                // Values are copied as raw strings with no parsing or formatting, so whatever text
                // OK saved last time reappears in the boxes unchanged.
                m_txtboxLTPMin.Text        = m_objStockScreenerConfig.m_strLTPMin;
                m_txtboxLTPMax.Text        = m_objStockScreenerConfig.m_strLTPMax;
                m_txtboxMarketCapMin.Text  = m_objStockScreenerConfig.m_strMarketCapMin;
                m_txtboxMarketCapMax.Text  = m_objStockScreenerConfig.m_strMarketCapMax;
                m_txtboxNetSalesTTMMin.Text= m_objStockScreenerConfig.m_strNetSalesTTMMin;
                m_txtboxNetSalesTTMMax.Text= m_objStockScreenerConfig.m_strNetSalesTTMMax;               
                m_txtboxESPMin.Text        = m_objStockScreenerConfig.m_strESPMin;
                m_txtboxESPMax.Text        = m_objStockScreenerConfig.m_strESPMax;
                m_txtboxPERatioMin.Text    = m_objStockScreenerConfig.m_strPERatioMin;
                m_txtboxPERatioMax.Text    = m_objStockScreenerConfig.m_strPERatioMax;
                m_txtboxPBRatioMin.Text    = m_objStockScreenerConfig.m_strPBRatioMin;
                m_txtboxPBRatioMax.Text    = m_objStockScreenerConfig.m_strPBRatioMax;
                m_txtboxPSRatioMin.Text    = m_objStockScreenerConfig.m_strPSRatioMin;
                m_txtboxPSRatioMax.Text    = m_objStockScreenerConfig.m_strPSRatioMax;
                m_txtboxFaceValueMin.Text  = m_objStockScreenerConfig.m_strFaceValueMin;
                m_txtboxFaceValueMax.Text  = m_objStockScreenerConfig.m_strFaceValueMax;
                m_txtboxBookValueMin.Text  = m_objStockScreenerConfig.m_strBookValueMin;
                m_txtboxBookValueMax.Text  = m_objStockScreenerConfig.m_strBookValueMax;
                m_txtboxDebtEquityRatioMin.Text = m_objStockScreenerConfig.m_strDebtEquityRatioMin;
                m_txtboxDebtEquityRatioMax.Text = m_objStockScreenerConfig.m_strDebtEquityRatioMax;
                m_txtboxOPMARGINMin.Text   = m_objStockScreenerConfig.m_strOPMarginMin;
                m_txtboxOPMARGINMax.Text   = m_objStockScreenerConfig.m_strOPMarginMax;
                m_txtboxNPMMin.Text        = m_objStockScreenerConfig.m_strNPMMin;
                m_txtboxNPMMax.Text        = m_objStockScreenerConfig.m_strNPMMax;
                m_txtboxRONWMin.Text        = m_objStockScreenerConfig.m_strRONWMin;
                m_txtboxRONWMax.Text        = m_objStockScreenerConfig.m_strRONWMax;
                m_txtboxNetSalesQOQMin.Text = m_objStockScreenerConfig.m_strNetSalesQOQMin;
                m_txtboxNetSalesQOQMax.Text = m_objStockScreenerConfig.m_strNetSalesQOQMax;
                m_txtboxNetProfitAfterTaxQOQMin.Text = m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin;
                m_txtboxNetProfitAfterTaxQOQMax.Text = m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax;
                m_txtboxNetSalesYOYMin.Text         = m_objStockScreenerConfig.m_strNetSalesYOYMin;
                m_txtboxNetSalesYOYMax.Text         = m_objStockScreenerConfig.m_strNetSalesYOYMax;
                m_txtboxNetProfitAfterTaxYOYMin.Text= m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin;
                m_txtboxNetProfitAfterTaxYOYMax.Text= m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax;
                m_txtboxPercentChangeMin.Text = m_objStockScreenerConfig.m_strPercentChangeMin;
                m_txtboxPercentChangeMax.Text = m_objStockScreenerConfig.m_strPercentChangeMax;
                // Checkbox states come from the config's bool fields. Each of these flags has its
                // own Min/Max text pair, which is filled just below.
                m_ChkIndFrgn.Checked = m_objStockScreenerConfig.m_bIndFrgnInvst;
                m_ChkFrgn.Checked    = m_objStockScreenerConfig.m_bFrgn;
                m_ChkInst.Checked    = m_objStockScreenerConfig.m_bInst;
                m_ChkGov.Checked     = m_objStockScreenerConfig.m_bGov;
                m_ChkCorp.Checked    = m_objStockScreenerConfig.m_bCorp;
                m_ChkPublic.Checked  = m_objStockScreenerConfig.m_bPublic;
                m_TxtIndFrgnMin.Text = m_objStockScreenerConfig.m_strIndFrgnInvstMin;
                m_TxtIndFrgnMax.Text = m_objStockScreenerConfig.m_strIndFrgnInvstMax;
                m_TxtFrgnMin.Text    = m_objStockScreenerConfig.m_strFrgnMin;
                m_TxtFrgnMax.Text    = m_objStockScreenerConfig.m_strFrgnMax;
                m_TxtInstMin.Text    = m_objStockScreenerConfig.m_strInstMin;
                m_TxtInstMax.Text    = m_objStockScreenerConfig.m_strInstMax;
                m_TxtGovMin.Text     = m_objStockScreenerConfig.m_strGovMin;
                m_TxtGovMax.Text     = m_objStockScreenerConfig.m_strGovMax;
                m_TxtCorpMin.Text    = m_objStockScreenerConfig.m_strCorpMin;
                m_TxtCorpMax.Text    = m_objStockScreenerConfig.m_strCorpMax;
                m_TxtPublicMin.Text  = m_objStockScreenerConfig.m_strPublicMin;
                m_TxtPublicMax.Text  = m_objStockScreenerConfig.m_strPublicMax;
                // Current, 52 Week High and 52 Week Low each pair one checkbox with a Min and a
                // Max text box, restored in the same way.
                m_ChkCurrent.Checked = m_objStockScreenerConfig.m_bCurrent;
                m_TxtCurrentMin.Text = m_objStockScreenerConfig.m_strCurrentMin;
                m_TxtCurrentMax.Text = m_objStockScreenerConfig.m_strCurrentMax;
                m_Chk52WHigh.Checked = m_objStockScreenerConfig.m_b52WHigh;
                m_Txt52WHighMin.Text = m_objStockScreenerConfig.m_str52WHighMin;
                m_Txt52WHighMax.Text = m_objStockScreenerConfig.m_str52WHighMax;
                m_Chk52WLow.Checked  = m_objStockScreenerConfig.m_b52WLow;
                m_Txt52WLowMin.Text  = m_objStockScreenerConfig.m_str52WLowMin;
                m_Txt52WLowMax.Text  = m_objStockScreenerConfig.m_str52WLowMax;

                // Fixed window size and control positions are applied after the values, inside the
                // same try block, so they take effect only if every copy above completes. The
                // three buttons share y = 250 at x = 171, 214 and 260, and the two labels sit
                // above them at y = 235.
                this.Size = new Size(513, 310);
                m_btnOK.Location = new System.Drawing.Point(171, 250);
                cLorvaDexButton1.Location = new System.Drawing.Point(214, 250);
                m_btnCancel.Location = new System.Drawing.Point(260, 250);
                m_LabelDY.Location = new System.Drawing.Point(9, 235);
                m_LabellDYCollapse.Location = new System.Drawing.Point(93, 235);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region FrmStockScreenerConfig_Load
        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmStockScreenerConfig_Load(object sender, EventArgs e)
        {
        }
        #endregion
        
        #region m_eventApplyStockScreenerConfig
        /// <summary>
        /// Event is raised when the configuration is applied
        /// </summary>
        public event m_objApplyStockScreenerConfig m_eventApplyStockScreenerConfig
        {
            // Synchronized makes the CLR lock on this form instance during add, so concurrent
            // subscriptions cannot lose a handler while the delegate is being recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Handlers are chained onto a multicast delegate, so several subscribers can each
                // receive the applied config, in the order they subscribed.
                m_delApplyStockScreenerConfig += value;
            }
            // Remove takes the same instance lock as add, so an unsubscribe cannot interleave with
            // a subscribe.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delApplyStockScreenerConfig -= value;
            }
        }
        #endregion

        #region m_btnOK_Click
        /// <summary>
        /// Event is generated when ok is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // The form only acts when ValidateFilters reports 0. Any other result leaves the
            // dialog open with the user's input in place.
            if (ValidateFilters() == 0)
            {
                // Without a subscriber nothing is built or sent, but the dialog still closes below
                // because Close sits outside this check.
                if (m_delApplyStockScreenerConfig != null)
                {

                    // A fresh object is filled, so the instance passed to the constructor is never
                    // modified. Subscribers receive a new config, and the caller's original keeps
                    // its old values.
                    m_objStockScreenerConfig = new CStockScreenerConfig();

                    // Each text box's Text goes back into the matching string field exactly as
                    // typed. Numeric conversion, if any, is left to whoever consumes the config.
                    m_objStockScreenerConfig.m_strLTPMin      = m_txtboxLTPMin.Text;
                    m_objStockScreenerConfig.m_strLTPMax      = m_txtboxLTPMax.Text;
                    m_objStockScreenerConfig.m_strMarketCapMin= m_txtboxMarketCapMin.Text;
                    m_objStockScreenerConfig.m_strMarketCapMax= m_txtboxMarketCapMax.Text;
                    m_objStockScreenerConfig.m_strNetSalesTTMMin=m_txtboxNetSalesTTMMin.Text;
                    m_objStockScreenerConfig.m_strNetSalesTTMMax= m_txtboxNetSalesTTMMax.Text;
                    m_objStockScreenerConfig.m_strESPMin      = m_txtboxESPMin.Text;
                    m_objStockScreenerConfig.m_strESPMax      = m_txtboxESPMax.Text;
                    m_objStockScreenerConfig.m_strPERatioMin  = m_txtboxPERatioMin.Text;
                    m_objStockScreenerConfig.m_strPERatioMax  = m_txtboxPERatioMax.Text;
                    m_objStockScreenerConfig.m_strPBRatioMin  = m_txtboxPBRatioMin.Text;
                    m_objStockScreenerConfig.m_strPBRatioMax  = m_txtboxPBRatioMax.Text;
                    m_objStockScreenerConfig.m_strPSRatioMin  = m_txtboxPSRatioMin.Text;
                    m_objStockScreenerConfig.m_strPSRatioMax  = m_txtboxPSRatioMax.Text;
                    m_objStockScreenerConfig.m_strFaceValueMin= m_txtboxFaceValueMin.Text;
                    m_objStockScreenerConfig.m_strFaceValueMax= m_txtboxFaceValueMax.Text;
                    // Max is assigned before Min for some pairs. The order has no effect because
                    // each field is set independently from its own control.
                    m_objStockScreenerConfig.m_strBookValueMax= m_txtboxBookValueMax.Text;
                    m_objStockScreenerConfig.m_strBookValueMin= m_txtboxBookValueMin.Text;
                    m_objStockScreenerConfig.m_strDebtEquityRatioMax = m_txtboxDebtEquityRatioMax.Text;
                    m_objStockScreenerConfig.m_strDebtEquityRatioMin = m_txtboxDebtEquityRatioMin.Text;
                    m_objStockScreenerConfig.m_strOPMarginMax= m_txtboxOPMARGINMax.Text;
                    m_objStockScreenerConfig.m_strOPMarginMin= m_txtboxOPMARGINMin.Text;
                    m_objStockScreenerConfig.m_strNPMMax     = m_txtboxNPMMax.Text;
                    m_objStockScreenerConfig.m_strNPMMin     = m_txtboxNPMMin.Text;
                    m_objStockScreenerConfig.m_strRONWMin    = m_txtboxRONWMin.Text;
                    m_objStockScreenerConfig.m_strRONWMax    = m_txtboxRONWMax.Text;
                    m_objStockScreenerConfig.m_strNetSalesQOQMax = m_txtboxNetSalesQOQMax.Text;
                    m_objStockScreenerConfig.m_strNetSalesQOQMin = m_txtboxNetSalesQOQMin.Text;
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax = m_txtboxNetProfitAfterTaxQOQMax.Text;
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin = m_txtboxNetProfitAfterTaxQOQMin.Text;
                    m_objStockScreenerConfig.m_strNetSalesYOYMax = m_txtboxNetSalesYOYMax.Text;
                    m_objStockScreenerConfig.m_strNetSalesYOYMin = m_txtboxNetSalesYOYMin.Text;
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax = m_txtboxNetProfitAfterTaxYOYMax.Text;
                    m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin = m_txtboxNetProfitAfterTaxYOYMin.Text;
                    m_objStockScreenerConfig.m_strPercentChangeMin = m_txtboxPercentChangeMin.Text;
                    m_objStockScreenerConfig.m_strPercentChangeMax = m_txtboxPercentChangeMax.Text;
                    // Checkbox states are stored as plain bools, next to the Min/Max strings that
                    // the checkboxes pair with.
                    m_objStockScreenerConfig.m_bIndFrgnInvst = m_ChkIndFrgn.Checked;
                    m_objStockScreenerConfig.m_bFrgn = m_ChkFrgn.Checked;
                    m_objStockScreenerConfig.m_bInst = m_ChkInst.Checked;
                    m_objStockScreenerConfig.m_bGov = m_ChkGov.Checked;
                    m_objStockScreenerConfig.m_bCorp = m_ChkCorp.Checked;
                    m_objStockScreenerConfig.m_bPublic = m_ChkPublic.Checked;
                    m_objStockScreenerConfig.m_strIndFrgnInvstMin = m_TxtIndFrgnMin.Text;
                    m_objStockScreenerConfig.m_strIndFrgnInvstMax = m_TxtIndFrgnMax.Text;
                    m_objStockScreenerConfig.m_strFrgnMin = m_TxtFrgnMin.Text;
                    m_objStockScreenerConfig.m_strFrgnMax = m_TxtFrgnMax.Text;
                    m_objStockScreenerConfig.m_strInstMin = m_TxtInstMin.Text;
                    m_objStockScreenerConfig.m_strInstMax = m_TxtInstMax.Text;
                    m_objStockScreenerConfig.m_strGovMin = m_TxtGovMin.Text;
                    m_objStockScreenerConfig.m_strGovMax = m_TxtGovMax.Text;
                    m_objStockScreenerConfig.m_strCorpMin = m_TxtCorpMin.Text;
                    m_objStockScreenerConfig.m_strCorpMax = m_TxtCorpMax.Text;
                    m_objStockScreenerConfig.m_strPublicMin = m_TxtPublicMin.Text;
                    m_objStockScreenerConfig.m_strPublicMax = m_TxtPublicMax.Text;
                    // The three flags are written first and their Min/Max strings after. Together
                    // they mirror the Current, 52 Week High and 52 Week Low pairs restored in
                    // SetAttributes.
                    m_objStockScreenerConfig.m_bCurrent = m_ChkCurrent.Checked;
                    m_objStockScreenerConfig.m_b52WHigh = m_Chk52WHigh.Checked;
                    m_objStockScreenerConfig.m_b52WLow = m_Chk52WLow.Checked;
                    m_objStockScreenerConfig.m_strCurrentMin = m_TxtCurrentMin.Text;
                    m_objStockScreenerConfig.m_strCurrentMax = m_TxtCurrentMax.Text;
                    m_objStockScreenerConfig.m_str52WHighMin = m_Txt52WHighMin.Text;
                    m_objStockScreenerConfig.m_str52WHighMax = m_Txt52WHighMax.Text;
                    m_objStockScreenerConfig.m_str52WLowMin = m_Txt52WLowMin.Text;
                    m_objStockScreenerConfig.m_str52WLowMax = m_Txt52WLowMax.Text;

                    // The delegate is invoked synchronously, so every subscriber has handled the
                    // new config before the form closes on the next line.
                    m_delApplyStockScreenerConfig(m_objStockScreenerConfig);
                }
                // Reached whenever validation passes, whether or not a handler was invoked.
                Close();
            }
        }
        #endregion

        #region ValidateTextBoxValue
        /// <summary>
        /// Validate the Textbox Value
        /// </summary>
        private short ValidateTextBoxValue(CTickerPlantTextBoxStrikePrice f_TxtBoxCommon)
        {
            // The box's current text is the only input, and nothing on the form is changed unless
            // parsing fails.
            string strValue = f_TxtBoxCommon.Text;
            // Parsing is attempted only when the text contains a minus sign or a dot. Text with
            // neither, such as 12, skips the parse and yields 0. For example, "-1.5" parses and
            // yields 0, while "1.2.3" fails.
            if (strValue.Contains("-") == true || strValue.Contains(".") == true)
            {
                try
                {
                    Convert.ToDouble(strValue).ToString();
                }
                catch (Exception ex)
                {
                    // On a parse failure the user sees the generic invalid-input message in a
                    // top-most box with the product caption and a single OK button.
                    CTopMostMessageBox.Show(TICERPLANT_STOCK_INVALID_MSG, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Focus goes to the failing box so the user can correct it straight away.
                    f_TxtBoxCommon.Focus();
                    // -1 tells the caller this box failed. The message has already been shown, so
                    // the caller does not need to report it again.
                    return -1;
                }
            }

            // 0 means the text was accepted, either because it parsed or because it contained no
            // minus sign or dot.
            return 0;
        }
        #endregion
    }
}
