/*
 * Holds the inputs and results of a two-leg deal-pricing window, where one leg is paying and one
 * is receiving, each with its own currency, tenor, coupon frequency, notional, interest rate, rate
 * code and spread, plus shared issue, maturity and reference dates. Plain fields store that state,
 * and public get/set properties expose most of it to other code. The constructor runs
 * InitializeComponent, creates named DataTables, an amortization sub-form and a CDealInfo, then
 * configures five grids and fills their default columns. On load, five privilege checks decide the
 * next step: all passing fills the combo boxes and attaches the context menu, and any failing
 * disables the action buttons.
 */
using System;
using System.Collections;
using System.Web;
using System.Data;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_DerivativePricer;
using TickerPlant_Common;

using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Global;
using ZedGraph;
using TorveZo;
using TickerPlant_TPContributors;
using System.Drawing.Drawing2D;


namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {
 /// <summary>
 /// Public constant equal to this source file's name; because it is const, its value is compiled
 /// into any code that reads it.
 /// </summary>
 public const string TERMINAL_FILE_NAME_FRMDERIVATIVEPRICER ="FrmDerivativePricer.cs";

        #region Fields
        /// <summary>
        /// Created once in the constructor, so each pricer window owns a single amortization form;
        /// the constructor only creates it and does not show it. The field is public, so other code
        /// can reach or replace it.
        /// </summary>
        public FrmDerivativePricer_Amortization frm_Amortization;
        /// <summary>
        /// These eight tables have no initializer and stay null until the constructor assigns them,
        /// each with a TableName; any code that runs before the constructor finishes would see
        /// null.
        /// </summary>
        private DataTable m_dtPortfolio;
        private DataTable m_dtCurveConfig;
        private DataTable m_dtCurve;
        private DataTable m_dtHoliday;
        private DataTable m_dtAmortizationPricer;
        private DataTable m_dtExchangeRate;
        private DataTable m_dtError;
        private DataTable m_dtComputeValue;
        /// <summary>
        /// All these flags start false by language default; nothing shown here sets them.
        /// </summary>
        private bool m_bIsComputeSuccess;
        private bool m_bIsValidationSuccess;
        private bool m_bIsExchangeRateRequest;
        private bool m_bIsPayingCurrencyChange;
        private bool m_bIsReceivingCurrencyChange;
        /// <summary>
        /// These numeric fields start at zero, so a zero day count or frequency is
        /// indistinguishable from an unset one unless other code tracks that.
        /// </summary>
        private int m_nRecvDaysConv;
        private int m_nReceivingDaysConv;
        private int m_nRecvCpnFreq;
        private int m_nPayingCpnFreq;
        private DateTime l_dtFromDate;
        private DateTime l_dtToDate;
        private double m_nRecvDaysDifference;
        private double m_nReceivingDaysDifference;
        /// <summary>
        /// Defaults to the binary file type; m_objFileIOFactory below has no initializer and stays
        /// null until something assigns it.
        /// </summary>
        private TickerPlant_DerivativePricer.FileType m_nFileType = TickerPlant_DerivativePricer.FileType.BINARY;
        private TickerPlant_DerivativePricer.FileIOFactory m_objFileIOFactory;
        /// <summary>
        /// Assigned in the constructor, so the deal-info object exists for the whole life of the
        /// form.
        /// </summary>
        private TickerPlant_DerivativePricer.CDealInfo l_objCDealInfo;
        private int m_nPayingTenor;
        private int m_nReceivingTenor;
        private int m_nPayingLegCouponFreq;
        private int m_nReceivingLegCouponFreq;
        private double m_nPayingNotionalPrincipalAmt;
        private double m_nReceivingNotionalPrincipalAmt;
        /// <summary>
        /// Integer form of the issue, maturity and reference dates; the string properties
        /// sIssueDate etc. and the DateTime fields m_dtobj* hold the same dates separately, and
        /// setting one never updates the others.
        /// </summary>
        private int m_nIssueDate;
        private int m_nMaturityDate;
        private int m_nRefDate;
        private double m_nPayingLegInterestRate;
        private double m_nReceivingLegInterestRate;
        private int m_nPayingLegRateCode;
        private int m_nReceivingLegRateCode;
        private double m_nPayingLegSpread;
        private double m_nReceivingLegSpread;
        private double m_nMarketValue;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private tagInfoFeedRequestStructure m_stResponseStructure;
        public int m_nTodate;
        public int m_nFromDate;
        public int m_nOperationCode;
        public int m_nRequestType;
        /// <summary>
        /// None of the four calendar fields is created here; each stays null until assigned
        /// elsewhere.
        /// </summary>
        private CFrmCalender m_objFrmCalenderBaseDate;
        /// <summary>
        /// Public flags that other code can read and set directly, bypassing any property.
        /// </summary>
        public bool m_bIssueDateClick;
        public bool m_bRefdateClick;
        public bool m_bMaturityDateClick;
        public bool m_bIsDateChange;
        private CFrmCalender m_objFrmCalenderMaturityDate;
        private CFrmCalender m_objFrmCalenderRefDate;
        private CFrmCalender m_objFrmCalenderIssueDate;
        private bool m_IsCheckWorkSpace;

        /// <summary>
        /// Unlike the tables above, these are created at declaration, before the constructor body
        /// runs; m_dtAuditCashFlow is then replaced in the constructor by a new table named
        /// "dtAuditCashFlow", so the initializer's instance is discarded.
        /// </summary>
        private DataTable m_dtListOfDealInfoFromFile = new DataTable();
        private DataTable m_dtCurrencyDerivativePricer = new DataTable();
        private DataTable m_dtAuditCashFlow = new DataTable();
        private DataTable m_dtReceiveCashFlow = new DataTable();
        private DataTable m_dtPayingCashFlow = new DataTable();
        private DataTable m_dtReceiveCurve = new DataTable();
        private DataTable m_dtPayingCurve = new DataTable();
        /// <summary>
        /// m_objdsData and m_objDataSet (below) are two distinct DataSet instances; adding a table
        /// to one does not make it visible in the other.
        /// </summary>
        private DataSet m_objdsData = new DataSet();
        private string l_strDiffType = "";
        private string m_strDealID = string.Empty;
        private string m_strPayingCurrency = string.Empty;
        private string m_strReceivingCurrency = string.Empty;
        private string m_strPayingLegCouponFreq = string.Empty;
        private string m_strReceivingLegCouponFreq = string.Empty;
        private string m_strDealPosition = string.Empty;
        private string m_strDealType = string.Empty;
        private string m_sRefDate = string.Empty;
        private string m_sIssueDate = string.Empty;
        private string m_sMaturityDate = string.Empty;
        private string m_strPayingTenor = string.Empty;
        private string m_strReceivingTenor = string.Empty;
        /// <summary>
        /// Untyped ArrayList, so items come back as object and need a cast when read.
        /// </summary>
        private ArrayList m_ListOfCurr = new ArrayList();
        private DataSet m_objDataSet = new DataSet();
        public string l_strFilter = "";
        public string m_strCurrencyName = "";
        public string m_strSelectedBaseDate = "";
        private string m_strSelectedFromDate = "";
        /// <summary>
        /// These three dates start at the fixed date constructed here instead of the DateTime
        /// default, so they always hold a valid value; being public, other code may overwrite them
        /// without touching the integer or string date fields.
        /// </summary>
        public DateTime m_dtobjMaturityDate = new DateTime(1980, 1, 1);
        public DateTime m_dtobjRefDate = new DateTime(1980, 1, 1);
        public DateTime m_dtobjIssueDate = new DateTime(1980, 1, 1);
        #endregion

        #region Controls
        /// <summary>
        /// Designer-style container field; the control fields below have no initializers and are
        /// null until InitializeComponent creates them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CTickerPlantButton m_TPBtnFromDate;
        private System.Windows.Forms.Label m_lbDealID;
        private System.Windows.Forms.Button m_btnCompute;
        private System.Windows.Forms.Button m_btnSave;
        private CLorvaDexTextBoxAlphaNum m_txtDealID;
        private CTickerPlantButton m_TickerbtnDealDate;
        private CTickerPlantComboBox m_ComboPayingCurrencyCode;
        private CTickerPlantButton m_TickerbtnIssueDate;
        private System.Windows.Forms.Label m_lblRefDate;
        private CTickerPlantButton m_TickerbtnMaturityDate;
        private System.Windows.Forms.TextBox m_txtRefDate;
        private System.Windows.Forms.TextBox m_txtMaturityDate;
        private CTickerPlantComboBox m_ComboReceivingCPNFreq;
        private System.Windows.Forms.Label m_lbMaturityDate;
        private System.Windows.Forms.TextBox m_txtIssueDate;
        private System.Windows.Forms.Label m_lbReceivingLegRateCode;
        private System.Windows.Forms.Label m_lbPayingCurrency;
        private System.Windows.Forms.Label m_lbReceivingCPNFreq;
        private System.Windows.Forms.Label m_lbPayingNotionalAmt;
        private System.Windows.Forms.Label m_lbReceivingSpread;
        private System.Windows.Forms.Label m_lbReceivingLegInterestRate;
        private System.Windows.Forms.Label m_lbDealType;
        private System.Windows.Forms.Label m_lbIssueDate;
        private System.Windows.Forms.Label m_lbReceivingNotionalAmt;
        private CTickerPlantComboBox m_comboDealType;
        private CTickerPlantComboBox m_ComboReceivingCurrencyCode;
        private System.Windows.Forms.Label m_lbReceivingCurrency;
        private CTickerPlantComboBox m_ComboPayingCPNFreq;
        private System.Windows.Forms.Label m_lblPayingLegRateCode;
        private System.Windows.Forms.Label m_lblPayingLegIntrestrate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_lbPayingCPNFreq;
        private System.Windows.Forms.Button m_btnClear;
        private CLorvaDexTextBoxDecimal m_txtPayingLegIntRate;
        private CLorvaDexTextBoxDecimal m_txtReceivingLegIntRate;
        private CLorvaDexTextBoxDecimal m_txtReceivingNotionalAmt;
        private CLorvaDexTextBoxDecimal m_txtPayingNotionalAmt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel2;
        private CLorvaDexTextBoxNumeric m_txtReceivingSpread;
        private CLorvaDexTextBoxNumeric m_txtPayingLegSpread;
        private System.Windows.Forms.Label m_lblReceivingTenor;
        private CTickerPlantComboBox m_comboReceivingTenor;
        private System.Windows.Forms.Label m_lblPayingTenor;
        private CTickerPlantComboBox m_comboPayingTenor;
        private CLorvaDexTextBoxDecimal m_txtReceivingCurrExchRate;
        private CLorvaDexTextBoxDecimal m_txtPayingCurrExchRate;
        private System.Windows.Forms.TabControl m_tbcMarkrt_Value;
        private System.Windows.Forms.TabPage m_tbcMarketValue;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.TabPage m_tbcCashFlow;
        private System.Windows.Forms.Button m_btnAmotization;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private CTickerPlantComboBox m_ComboReceivingRateCode;
        private CTickerPlantComboBox m_ComboPayingRateCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn sLegType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dblMarketValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn nFaceValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dblYTM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dblDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn dblMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dblPVo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nCoupon;
        private System.Windows.Forms.DataGridViewTextBoxColumn nSpread;
        private System.Windows.Forms.DataGridViewTextBoxColumn bIsFixed;
        private System.Windows.Forms.DataGridViewTextBoxColumn iCouponFreq;
        private System.Windows.Forms.TabPage m_tbcCurve;
        private DataGridViewControl m_dgvGridViewPayingCashFlow;
        private System.Windows.Forms.GroupBox m_GrpBoxPaying;
        private System.Windows.Forms.GroupBox m_grpboxPayingCurve;
        private System.Windows.Forms.Panel m_pnlPayingCurve;
        private DataGridViewControl m_dgvGridViewPayingCurve;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label m_lbCurvePayingSourceValue;
        private System.Windows.Forms.Label m_lbCurvePayingExchRateValue;
        private System.Windows.Forms.Label m_lbCurvePayingSource;
        private System.Windows.Forms.Label m_lbCurvePayingDayCountValue;
        private System.Windows.Forms.Label m_lbCurvePayingDayCount;
        private System.Windows.Forms.Label m_lbCurvePayingExchRate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label m_lbCurvePayingCurrencyValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label m_lbCurvePayingCurrency;
        private System.Windows.Forms.GroupBox m_GrpBoxReceiving;
        private DataGridViewControl m_dgvGridViewReceivingCashFlow;
        private System.Windows.Forms.GroupBox m_grpboxReceivingCurve;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label m_lbCurveRecCurrencyValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label m_lbCurveRecCurrency;
        private System.Windows.Forms.Label m_lbCurveReceivingExchRateValue;
        private System.Windows.Forms.Label m_lbCurveReceivingDayCountValue;
        private System.Windows.Forms.Label m_lbCurveReceivingSourceValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label m_lbCurveReceivingExchRate;
        private System.Windows.Forms.Label m_lbCurveReceivingDayCount;
        private System.Windows.Forms.Label m_lbCurveReceivingSource;
        private System.Windows.Forms.Panel m_pnlRecevingCurve;
        private DataGridViewControl m_dgvGridViewReceivingCurve;
        #endregion

        #region Properties
        /// <summary>
        /// Each property below reads or writes its backing field directly, with no validation,
        /// range check or change notification; a negative tenor or zero frequency is stored as
        /// given.
        /// </summary>
        public int nPayingTenor
        {
            get { return m_nPayingTenor; }
            set { m_nPayingTenor = value; }
        }

        public int nReceivingTenor
        {
            get { return m_nReceivingTenor; }
            set { m_nReceivingTenor = value; }
        }

        /// <summary>
        /// The integer coupon frequency is kept apart from the string PayingLegCouponFreq and from
        /// m_nPayingCpnFreq; writing through this property changes only m_nPayingLegCouponFreq.
        /// </summary>
        public int nPayingLegCouponFreq
        {
            get { return m_nPayingLegCouponFreq; }
            set { m_nPayingLegCouponFreq = value; }
        }

        public int nReceivingLegCouponFreq
        {
            get { return m_nReceivingLegCouponFreq; }
            set { m_nReceivingLegCouponFreq = value; }
        }

        public string DealID
        {
            get { return m_strDealID; }
            set { m_strDealID = value; }
        }

        public string PayingCurrency
        {
            get { return m_strPayingCurrency; }
            set { m_strPayingCurrency = value; }
        }

        public string ReceivingCurrency
        {
            get { return m_strReceivingCurrency; }
            set { m_strReceivingCurrency = value; }
        }

        /// <summary>
        /// Stored as double, so notional amounts are subject to binary floating-point rounding when
        /// read back.
        /// </summary>
        public double PayingNotionalPrincipalAmt
        {
            get { return m_nPayingNotionalPrincipalAmt; }
            set { m_nPayingNotionalPrincipalAmt = value; }
        }

        public double ReceivingNotionalPrincipalAmt
        {
            get { return m_nReceivingNotionalPrincipalAmt; }
            set { m_nReceivingNotionalPrincipalAmt = value; }
        }

        /// <summary>
        /// Integer date properties; nothing here converts between them and sIssueDate,
        /// sMaturityDate or sRefDate.
        /// </summary>
        public int IssueDate
        {
            get { return m_nIssueDate; }
            set { m_nIssueDate = value; }
        }

        public int MaturityDate
        {
            get { return m_nMaturityDate; }
            set { m_nMaturityDate = value; }
        }

        public int RefDate
        {
            get { return m_nRefDate; }
            set { m_nRefDate = value; }
        }

        public double PayingLegInterestRate
        {
            get { return m_nPayingLegInterestRate; }
            set { m_nPayingLegInterestRate = value; }
        }

        public double ReceivingLegInterestRate
        {
            get { return m_nReceivingLegInterestRate; }
            set { m_nReceivingLegInterestRate = value; }
        }

        /// <summary>
        /// String form of the coupon frequency, held independently of the integer
        /// nPayingLegCouponFreq property.
        /// </summary>
        public string PayingLegCouponFreq
        {
            get { return m_strPayingLegCouponFreq; }
            set { m_strPayingLegCouponFreq = value; }
        }

        public string ReceivingLegCouponFreq
        {
            get { return m_strReceivingLegCouponFreq; }
            set { m_strReceivingLegCouponFreq = value; }
        }

        public int PayingLegRateCode
        {
            get { return m_nPayingLegRateCode; }
            set { m_nPayingLegRateCode = value; }
        }

        public int ReceivingLegRateCode
        {
            get { return m_nReceivingLegRateCode; }
            set { m_nReceivingLegRateCode = value; }
        }

        public double PayingLegSpread
        {
            get { return m_nPayingLegSpread; }
            set { m_nPayingLegSpread = value; }
        }

        public double ReceivingLegSpread
        {
            get { return m_nReceivingLegSpread; }
            set { m_nReceivingLegSpread = value; }
        }

        public string DealPosition
        {
            get { return m_strDealPosition; }
            set { m_strDealPosition = value; }
        }

        public string DealType
        {
            get { return m_strDealType; }
            set { m_strDealType = value; }
        }

        /// <summary>
        /// String copies of the three dates; an empty string is the initial value, since the
        /// backing fields start as string.Empty.
        /// </summary>
        public string sRefDate
        {
            get { return m_sRefDate; }
            set { m_sRefDate = value; }
        }

        public string sIssueDate
        {
            get { return m_sIssueDate; }
            set { m_sIssueDate = value; }
        }

        public string sMaturityDate
        {
            get { return m_sMaturityDate; }
            set { m_sMaturityDate = value; }
        }

        /// <summary>
        /// Only stores a value; nothing in this class computes the market value, so it stays zero
        /// until some caller sets it.
        /// </summary>
        public double MarketValue
        {
            get { return m_nMarketValue; }
            set { m_nMarketValue = value; }
        }

        public string PayingTenor
        {
            get { return m_strPayingTenor; }
            set { m_strPayingTenor = value; }
        }

        public string ReceivingTenor
        {
            get { return m_strReceivingTenor; }
            set { m_strReceivingTenor = value; }
        }

        /// <summary>
        /// Exposes m_IsCheckWorkSpace, which defaults to false.
        /// </summary>
        public bool CheckWorkSpace
        {
            get { return m_IsCheckWorkSpace; }
            set { m_IsCheckWorkSpace = value; }
        }
        #endregion

        /// <summary>
        /// Returns a fixed literal, so renaming the class or changing the form's Name property
        /// leaves this value unchanged.
        /// </summary>
        public string GetWindowName()
        {
            return "FrmDerivativePricer";
        }

        #region Constructor
        /// <summary>
        /// InitializeComponent must come first: the grid fields passed to SetGridProperties are
        /// null until it creates them.
        /// </summary>
        public FrmDerivativePricer()
        {
            InitializeComponent();

            // Creates the amortization form and the tables in a fixed order; the table names given
            // here are what TableName reports later.
            frm_Amortization = new FrmDerivativePricer_Amortization();
            m_dtPortfolio = new DataTable("dtPortfolio");
            m_dtCurveConfig = new DataTable("dtCurveConfig");
            m_dtCurve = new DataTable("dtCurve");
            m_dtHoliday = new DataTable("dtHoliday");
            m_dtAmortizationPricer = new DataTable("dtAmortization");
            m_dtExchangeRate = new DataTable("dtExchangeRate");
            m_dtError = new DataTable("dtError");
            m_dtComputeValue = new DataTable("dtComputeValue");
            // Replaces the unnamed table created by the field initializer with one named
            // "dtAuditCashFlow".
            m_dtAuditCashFlow = new DataTable("dtAuditCashFlow");            
            l_objCDealInfo = new CDealInfo();
            // The same call, with the same false argument, is applied to the market-value grid,
            // both cash-flow grids and both curve grids, so all five start with identical
            // settings.
            SetGridProperties(m_dgvGridView,false);
            SetGridProperties(m_dgvGridViewReceivingCashFlow,false);
            SetGridProperties(m_dgvGridViewPayingCashFlow,false);
            SetGridProperties(m_dgvGridViewReceivingCurve,false);
            SetGridProperties(m_dgvGridViewPayingCurve,false);

            // Runs after the grid setup, so default columns are added to grids that have already
            // been configured.
            FillDefaultColumnsInDataGridView();
        }
        #endregion

        #region Loadevent        

        /// <summary>
        /// Every one of the five privilege pairs must return exactly 1; &amp;&amp; short-circuits,
        /// so if for example (17, 1) returns 0, the checks for (17, 3), (47, 5) and (26, 2) are
        /// never called and the else branch runs.
        /// </summary>
        private void Derivative_Optimiser_Load(object sender, EventArgs e)
        {
            if ( CUIFunctions.IsUserPrivilegesAllowed (19, 25) == 1 &&
                    CUIFunctions.IsUserPrivilegesAllowed (17, 1) == 1 &&
                    CUIFunctions.IsUserPrivilegesAllowed (17, 3) == 1 &&
                    CUIFunctions.IsUserPrivilegesAllowed (47, 5) == 1 &&
                    CUIFunctions.IsUserPrivilegesAllowed (26, 2) == 1 )

                {
                    // The combo boxes are filled only on this path; when the privilege check fails
                    // they stay empty.
                    FillPayingReceivingCombobox();
                    FillDealTypeCombobox();
                    FillPayingReceivingFrequencyCombobox();
                    FillTenorCombobox();
                    // Attaches the context menu, which holds the export-to-Excel item, only for a
                    // privileged user; otherwise the form has no context menu from this handler.
                    this.ContextMenuStrip = m_ContextMenuStrip;
                }
            else
            {
                // Only these three buttons are disabled; m_btnSave and the input controls keep
                // their existing state.
                m_btnAmotization.Enabled = false;
                m_btnCompute.Enabled = false;
                m_btnClear.Enabled = false;
            }
        }
        #endregion

    }

}
