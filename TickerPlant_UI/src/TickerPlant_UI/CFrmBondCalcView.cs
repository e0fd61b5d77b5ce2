using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Drawing.Printing;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI.Properties;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.Services;
namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {

        #region Constants

        /// <summary>
        /// String Const that Holds "BondData" Node
        /// </summary>
        private const string XMLNODE_BOND_DATA = "BondData";
        /// <summary>
        /// The _SC r_ NO t_ SUPPORTE d_ STRING
        /// </summary>
        private const string SCRIP_NOT_SUPPORTED_STRING = "Bond Sensitivity Analysis is not supported currently for selected security";
        /// <summary>
        /// The _SC r_ NO t_ ADDED
        /// </summary>
        private const string SCRIP_NOT_ADDED = "Please select security";// String Const that Holds "Please select security"
        /// <summary>
        /// The FAC e_ VALU e_ RANGE
        /// </summary>
        private const string FACE_VALUE_RANGE = "Please enter Face value";// String Const that Holds "Please enter Face value"
        /// <summary>
        /// The FAC e_ VALU e_ RANG e_ BETWEEN
        /// </summary>
        private const string FACE_VALUE_RANGE_BETWEEN = "Please enter Face value between 10 to 1000000000";// String Const that Holds "Please enter Face value between 10 to 1000000000"
        /// <summary>
        /// The PRIC e_ VALU e_ RANGE
        /// </summary>
        private const string PRICE_VALUE_RANGE = "Please enter Price or Yield";// String Const that Holds "Please enter Price or Yield"
        /// <summary>
        /// The PRIC e_ VALU e_ RANG e_ BETWEEN
        /// </summary>
        private const string PRICE_VALUE_RANGE_BETWEEN = "Please enter Price between 0.0001 to 1000";// String Const that Holds "Please enter Price between 0.0001 to 1000"
        /// <summary>
        /// The YT m_ VALU e_ RANG e_ BETWEEN
        /// </summary>
        private const string YTM_VALUE_RANGE_BETWEEN = "Please enter YTM between -999.99 to 999.99";// String Const that Holds "Please enter YTM between -999.99 to 999.99"
        /// <summary>
        /// The REDEMPTIO n_ VALU e_ RANGE
        /// </summary>
        private const string REDEMPTION_VALUE_RANGE = "Please enter Redemption%";// String Const that Holds "Please enter Redemption%"
        /// <summary>
        /// The REDEMPTIO n_ VALU e_ RANG e_ BETWEEN
        /// </summary>
        private const string REDEMPTION_VALUE_RANGE_BETWEEN = "Please enter Redemption %  between 0 to  1000";// String Const that Holds "Please enter Redemption %  between 0 to  1000"
        /// <summary>
        /// The SETTLEMEN t_ DAT e_ STRING
        /// </summary>
        private const string SETTLEMENT_DATE_STRING = "Please enter valid Settlement Date";// String Const that Holds "Please enter valid Settlement Date"
        /// <summary>
        /// The REDEMPTIO n_ DAT e_ STRING
        /// </summary>
        private const string REDEMPTION_DATE_STRING = "Please enter valid Maturity Date";
        /// <summary>
        /// The REQYL d_ VALU e_ RANGE
        /// </summary>
        private const string REQYLD_VALUE_RANGE = "Please enter Re-investment interest rate";
        /// <summary>
        /// The REQYL d_ VALU e_ RANG e_ BETWEEN
        /// </summary>
        private const string REQYLD_VALUE_RANGE_BETWEEN = "Please enter Required Yield %  between 0 to  1000";// String Const that Holds "Please enter Required Yield %  between 0 to  1000"
        /// <summary>
        /// The  SBM  NL a_ STRING
        /// </summary>
        private const string SBM_NLA_STRING = "Bond Matured or No Longer Available";// String Const that Holds "Bond Matured or No Longer Available"
        /// <summary>
        /// The DEFAUL t_ REQUES t_ PARAMETER
        /// </summary>
        private const int DEFAULT_REQUEST_PARAMETER = 0;// 0 Const that Holds Default Request Parameter while Constructor is called
        /// <summary>
        /// The AD d_ REQUES t_ PARAMETER
        /// </summary>
        private const int ADD_REQUEST_PARAMETER = 1;// 1 Const that Holds Add Request Parameter while Add Button is clicked
        /// <summary>
        /// The REFRES h_ REQUES t_ PARAMETER
        /// </summary>
        private const int REFRESH_REQUEST_PARAMETER = 2;// 2 Const that Holds Refresh Request Parameter while Refresh Button is clicked
        /// <summary>
        /// The MODIF y_ REQUES t_ PARAMETER
        /// </summary>
        private const int MODIFY_REQUEST_PARAMETER = 3;// 3 Const that Holds Modify Request Parameter while Modify Button is clicked in SCALAR Window
        /// <summary>
        /// The TERMINA l_ BON d_ KEY s_ SEPARATO r_ CONSTANTS
        /// </summary>
        private const string TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS = "@@@";

        /// <summary>
        /// The tolerances used by the calculation; cAccuracy1 is much tighter than cAccuracy2.
        /// </summary>
        private const double cAccuracy1 = 0.000000001;
        private const double cAccuracy2 = 0.001;
        private const double cYield = 0.05;    // Yield used to calc 1st guess for the price
        private const double cMlx = 100000;    // Used to convert yield into millions 
        private const double e = 2.718281828;  // Mathematical e
        /// <summary>
        /// 1.0001 and 0.9999 move a value up or down by 0.01 %. For example, 8.00 becomes 8.0008
        /// and 7.9992.
        /// </summary>
        private const double cPVPBu = 1.0001;  // up PVPB factor from the yield curve 
        private const double cPVPBl = 0.9999;  // Down PVPB factor from the yield curve 
        private const double cPVPBf = 0.01;    // Factor adjustment due to the rise in the yield curve
        /// <summary>
        /// Read as a fraction, 9.9999 is 999.99 %, the same bound that YTM_VALUE_RANGE_BETWEEN
        /// states to the user.
        /// </summary>
        private const double cMaxYTM = 9.9999;
        private const double cMinYTM = -9.9999;
        /// <summary>
        /// This gap between yields is used alongside the accuracy constants.
        /// </summary>
        private const double cstYieldDiff = 0.005;

        #endregion


        #region Events Declaration

        /// <summary>
        /// Event Declaration for Delegate GetTimeStamp
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;

         /// <summary>
        /// Event Declaration for Delegate GetEventBCastRequest
        /// </summary>
        public event GetEventBCastRequest GetEventBCastRequestEvnt;

         /// <summary>
        /// Event Declaration for Delegate SendEventBCastRequest
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
       
        /// <summary>
        /// Event Declaration for Delegate SendEventDelBCastRequest
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
     
        /// <summary>
        /// Event Declaration for Delegate GetEventBondScheduleInfo
        /// </summary>
        public event GetEventBondScheduleInfo GetEventBondScheduleInfoEvnt;
    
        /// <summary>
        /// Event Declaration for Delegate EventScheduleDateInfoformShow
        /// </summary>
        public event EventScheduleDateInfoformShow EventScheduleDateInfoformShowEvnt;
 
        /// <summary>
        /// Event Declaration for Delegate GetEventIsBondScheduleKeyExist
        /// </summary>
        public event GetEventIsBondScheduleKeyExist GetEventIsBondScheduleKeyExistEvnt;
  
         /// <summary>
        /// Event Declaration for Delegate GetBondSearchWindow
        /// </summary>
        public event GetBondSearchWindow m_eventGetBondSearchWindow;
        
         /// <summary>
        /// Event Declaration for Delegate GetBondViewSearchWindow
        /// </summary>
        public event GetBondViewSearchWindow m_eventGetBondViewSearchWindow;
        #endregion

        #region Get SET Methods Declaration
        /// <summary>
        /// Gets or sets the Bond Calc Array List.
        /// </summary>
        /// <value>
        /// The Bond Calc Array List
        /// </value>
        public ArrayList BondCalcArrayList
        {
            get
            {
                ArrayList arrBondSensitivityAnalysisList = new ArrayList();
                string strKeyForIsIndex = "";
                string[] strSplittedKeyForIsIndex = null;
                string strTerminalKey = "";

                string strLTPorLTY = "";
                double dLTP = 0;
                double dLTY = 0;

                // One list entry is built per data-table row, in row order, so an empty table
                // gives an empty list. Each entry has the form "<KeyForIndex with live values
                // patched in>@@@<terminal key>".
                for (int nBCalcDataTableRow = 0; nBCalcDataTableRow < m_objDataTable.Rows.Count; nBCalcDataTableRow++)
                {
                    // KeyForIndex is a '|'-separated record. Field 0 is the segment text, field 3
                    // holds the price or yield value, and field 18 holds the "P"/"Y" flag. Any row
                    // that reaches the patch below must therefore have at least 19 fields, or the
                    // indexed writes throw.
                    strKeyForIsIndex = Convert.ToString(m_objDataTable.Rows[nBCalcDataTableRow]["KeyForIndex"]);
                    strTerminalKey = Convert.ToString(m_objDataTable.Rows[nBCalcDataTableRow]["Key"]);
                    strSplittedKeyForIsIndex = strKeyForIsIndex.Split('|');

                    string strSegmentId = "";
                    if (strSplittedKeyForIsIndex.Length > 0)
                    {
                        strSegmentId = strSplittedKeyForIsIndex[0];
                    }

                    // The live price or yield is patched in only for rows whose segment text is
                    // "SB" and whose terminal key has a stored "P"/"Y" flag. All other rows keep
                    // the values saved in the table.
                    if (strSegmentId == "SB" && m_objLTPorLTYStringHashTable.ContainsKey(strTerminalKey))
                    {
                        strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strTerminalKey]);
                        // Field 18 is overwritten with the current flag, so the rebuilt key always
                        // records whether field 3 now carries a price or a yield.
                        strSplittedKeyForIsIndex[18] = strLTPorLTY;

                        // With flag "P", field 3 is replaced only when a last traded price is
                        // stored for this key. Otherwise the old value stays, although field 18
                        // already says "P".
                        if (strLTPorLTY == "P")
                        {
                            if (m_objLTPHashTable.ContainsKey(strTerminalKey))
                            {
                                dLTP = Convert.ToDouble(m_objLTPHashTable[strTerminalKey]);
                                strSplittedKeyForIsIndex[3] = Convert.ToString(dLTP);
                            }
                        }
                        else if (strLTPorLTY == "Y" && m_objLTYHashTable.ContainsKey(strTerminalKey))
                        {
                            // With flag "Y", field 3 takes the last traded yield from its own
                            // table. Any other flag value leaves field 3 untouched.
                            dLTY = Convert.ToDouble(m_objLTYHashTable[strTerminalKey]);
                            strSplittedKeyForIsIndex[3] = Convert.ToString(dLTY);
                        }
                    }

                    // The fields are joined back with '|' in their original order, so the rebuilt
                    // key keeps the same layout as the stored one. For example,
                    // {"SB","x","y","101.5"} becomes "SB|x|y|101.5".
                    strKeyForIsIndex = "";// Resetting Key
                    for (int nSciplitKeyIndex = 0; nSciplitKeyIndex < strSplittedKeyForIsIndex.Length; nSciplitKeyIndex++)
                    {
                        if (strKeyForIsIndex == "")
                            strKeyForIsIndex = strSplittedKeyForIsIndex[nSciplitKeyIndex];
                        else
                            strKeyForIsIndex = strKeyForIsIndex + '|' + strSplittedKeyForIsIndex[nSciplitKeyIndex];
                    }

                    // The terminal key is appended after the "@@@" separator so that readers of
                    // the list can split the index record from the key.
                    string strFinalKey = string.Empty;
                    // When the row has no key of its own, the broadcast key received
                    // asynchronously is used first. Failing that, the key of row 0 is used.
                    if (string.IsNullOrEmpty(strTerminalKey))
                    {
                        if(!string.IsNullOrEmpty(m_strBcastKeyFromAsync))
                        {
                            strFinalKey = strKeyForIsIndex + TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS + m_strBcastKeyFromAsync;
                            // Row 0's empty Key cell is filled with the broadcast key, so the
                            // getter has the side effect of writing into the table. Later reads
                            // then take the else branch with the same value.
                            if (string.IsNullOrEmpty(m_objDataTable.Rows[0]["Key"].ToString()))
                            {
                                m_objDataTable.Rows[0]["Key"] = m_strBcastKeyFromAsync;
                            }
                        }
                        else
                        {
                            strFinalKey = strKeyForIsIndex + TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS + m_objDataTable.Rows[0]["Key"].ToString();
                        }
                    }
                    else
                    {
                        // Example: index key "SB|...|P" and terminal key "K1" give
                        // "SB|...|P@@@K1".
                        strFinalKey = strKeyForIsIndex + TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS + strTerminalKey;
                    }

                    arrBondSensitivityAnalysisList.Add(strFinalKey);
                }
                return arrBondSensitivityAnalysisList;
            }
            // The setter stores into the workspace key list, which the getter never reads.
            // Assigning a list and reading the property back therefore does not return that list.
            set
            {
                m_objArrayListWorkspaceKey = value;
            }
        }

        #endregion


        #region Local variables

        public string m_strFormName = "CFrmBondCalcView";
        private RichTextBox m_objRichTextBox = new RichTextBox();
        private string m_strLastUpdateTime = "";
        private int m_nRowNumber = -1;
        private int m_nRowNumberDeleteToolStrip = -1;
        private string m_strBondSensitivityAnalysisFilePath = "";
        public ArrayList m_objKeyArray = new ArrayList();
        public DataTable m_dtTable = new DataTable();
        public DataSet m_objDataSet = new DataSet();
        StringBuilder m_strHolidayList = new StringBuilder();
        ToolTip m_objToolTip = new ToolTip();
        private string m_strCheckColumnIndex = "";
        private DelegateProcessCompleted m_objDelProcessStatus;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private ArrayList m_ArrKeys = new ArrayList();
        private int m_nSelectedRowIndex;
        private Hashtable m_objLTPHashTable = new Hashtable();
        private Hashtable m_objLTYHashTable = new Hashtable();
        private Hashtable m_objLTPorLTYStringHashTable = new Hashtable();
        private Hashtable m_objScripCountHashTable = new Hashtable();
        private Hashtable m_objNSEWDMPriceMultiplierHashTable = new Hashtable();
        private int m_nCurrentFont;
        private ArrayList m_objArrayListKeyCheck = new ArrayList();
        private int m_nCouponFrequency;
        private Hashtable m_objDayConventionHashTable = new Hashtable();
        private DataTable m_objDataTable;
        public bool m_bIsLinkBondView;
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private string m_strBcastKeyFromAsync;
        //PortFolio
        public ArrayList m_objArrayListWorkspaceKey = new ArrayList();
        private string m_strPortFolioFolderPath = "";
        private string m_strBondPortFolioFolderPath = "";
        private int m_nCheckColumnClickCount;
        private bool m_bIsProfileAddition;
        private CFrmProfileDetails m_objFrmProfileDetails;
        private string m_strProfileName = "";

        /// <summary>
        /// Until a key is supplied, the form assumes a government bond in the bond segment.
        /// </summary>
        private int m_nSegmentId = (int)enumSegment.Bond;
        private int m_nInstrumentType = (int)enumBonds.GOVERNMENT_BOND;

        public bool m_bIsBondFromOtherWindow;// False By Default
        private bool m_bIsProfilePanelVisible;
        private bool m_bIsBondSearch;

        /// <summary>
        /// The event starts non-signalled, so the first wait blocks until something sets it.
        /// </summary>
        private AutoResetEvent m_objAREvent = new AutoResetEvent(false);

        // For calculations
        private string m_strKeyInfo = "";
        private string m_strActualKeyInfo = "";
        public string m_strSymbol = "";
        public string m_strDesc = string.Empty;
        private string m_strIssueDesc = "";
        private string m_strSecurityType = "";
        private string m_strRedemptionType = "";
        public string m_strISIN = "";
        private string m_strCouponFreq = "";
        private string m_strCouponType = "";
        private string m_strDayCountConv = "";
        private int m_nTempCount = 0;
        /// <summary>
        /// The round-off digit count and the format string must agree; four digits match "0.0000".
        /// </summary>
        private int m_nRoundOffConstant = 4;
        private string m_strRoundOffConstant = "0.0000";
        private string m_strExchangeName = "";
        private string m_strOptionType = "";
        Excel.Application xl;

        #region "Declaration module for BSA Project
        private bool m_bIsCalculative = false;
        /// <summary>
        /// This flag is checked in ShowInfoFromQuickWatch to drop new requests while one is
        /// running.
        /// </summary>
        private bool m_bIsRunningWebServiceReq;//True only When the Webservice Request Has been requested and it is running.
        private DateTime m_dtIssueDateOnCalc;
        private DateTime m_dtFirstCouponDateOnCalc;

        // 1.Basic contractual parameters
        // *************************************************************************
        private DateTime m_dtIssueDate;                 // Issue Date
        private DateTime m_dtFirstSettDate;             // First Settlement Date
        private DateTime m_dtFirstAccruedDate;          // First Accrued Interest Date
        private DateTime m_dtFirstCouponDate;
        private DateTime m_dtActualMaturitydate;
        private double m_nCouponRate;                   // Coupon rate in %
        private DateTime m_dtMaturityDate;              // Maturity Date
        private int m_nFrequency;                       // Coupon Frequency

        // 2.Inputs
        // *************************************************************************
        private double m_nLTPAmt;                       // Input amount
        private double m_nRedemAmt;                     // Redemption %

        // Bond Calculator Window results
        private double m_nAccrueddays;
        private double m_nAccruedAmt;
        private double m_nCurrentYield;
        private double m_nAnnualEqYTM;
        private double m_nYTM;
        private double m_nDuration;
        private double m_nMDuration;
        private double m_nConvexity;
        private double m_nPVPB;
        private double m_nPVPBup;
        private double m_nPVPBdn;
        private double m_nRisk;
        private double m_nTotalPrincipal;
        private double m_nPrincipal;
        private double m_nGrossTotal;
        private double m_nNextCouponAmt;
        private double m_nTotalCouponAmt;
        private double m_nProfit;
        private double m_nInterest;
        private DateTime m_dtLastIPDate;
        private DateTime m_dtNextIPDate;
        private int m_nCouponNumber;
        private int m_nTPNTCode;
        private int m_nToken;
        private DateTime m_dtStepDate;
        private double m_nStepRate;

        //SingleTonThread Related

        private SingleTonThread m_objSingleTonThread;
        private ThreadCallback m_objThreadCallback;
        #endregion
        #endregion

        private Type officeType;
        private Bitmap m_objMemoryImage;// Holds print screen of Bond SA window 
        private IContainer components;
        private CTickerPlantButton m_btnSearch;
        private CheckBox m_CheckBoxAutoUpdate;
        private CTickerPlantComboBox m_TPComboBoxDayConvention;
        private Label m_labelISIN;
        private CTickerPlantDateTimePicker m_TPDateTimePickerSettDate;
        private GroupBox m_GroupBoxFixed;
        private Button button1;
        private Label m_labelRedeemDate;
        private TextBox m_TPTextBoxLTP;
        private Label m_labelLTP;
        private CTickerPlantDateTimePicker m_TPDateTimePickerMatDate;
        private Label m_labelSettlementDate;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label m_LabelPaymentFrequency;
        private Label m_LabelCouponRate;
        private GroupBox groupBox1;
        private Label m_LabelCurrentYield;
        private Label m_LabelAnnualEqYield;
        private Label label7;
        private Label label8;
        private Button button2;
        private TextBox m_TPtextBoxYTMValue;
        private Label label10;
        private GroupBox groupBox2;
        private Label m_LabelModDuration;
        private Label m_LabelConvexity;
        private Label m_LabelPVBP1;
        private Label label12;
        private Label m_LabelModDuration1;
        private Label label14;
        private Button button3;
        private Label label15;
        private Label m_LabelPVBPUp1;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private CTickerPlantButton m_btnCalculate;
        private CTickerPlantButton m_btnRefresh;
        private Label m_LabelDuration;
        private Label m_LabelFaceValue;
        private Label m_LabelNextCouponDate;
        private Label m_LabelLastCouponDate;
        private Label m_LabelTotalPrincipal;
        private Label m_LabelAccruedAmt;
        private Label m_LabelAccrueddays;
        private Label m_LabelPVBPDown;
        private Label m_LabelPVBPUp;
        private Label m_LabelPVBP;
        private Label label4;
        private CTickerPlantButton m_ButtonLinkUnlink;
        private ToolTip m_ToolTip;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private CTickerPlantButton m_TPButtonPrint;

        #region Contructor and respective methods



        /// <summary>
        /// CTORs Initializes a new instance of the <see cref="CFrmBondCalcView" /> class.
        /// </summary>
        /// <param name="f_strKey">The f_strKey.</param>
        public CFrmBondCalcView(string f_strKey)
        {
            // Controls must exist before the try block sets picker values and reads the form size.
            InitializeComponent();
            try
            {
                m_bIsSortingAllowed = false;
                m_objDefaultSize = this.Size;
                // This is the fixed location that is restored when the form is opened from a
                // workspace.
                m_objDefaultLocation = new Point(265, 56);
                m_objNormalSize = this.Size;
                // The settlement date defaults to the current date and time.
                m_TPDateTimePickerSettDate.Value = System.DateTime.Now;
                m_strBondSensitivityAnalysisFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserCsvFolder + "\\BondSensitivityAnalysis.xml";
                m_objSingleTonThread = SingleTonThread.GetObjSingleTonThread();
                // An empty or blank key skips parsing, leaving the default segment and instrument
                // with no symbol.
                if (f_strKey.Trim() != "")
                {
                    m_strKeyInfo = f_strKey;
                    // Key layout: field 0 is the segment id, field 1 is the instrument type, and
                    // field 3 is the symbol for the bond and OTC deal types. A non-numeric field 0
                    // or 1 throws and is only logged.
                    string[] arrSplitInfo = f_strKey.Split(new char[] { '|' });
                    m_nSegmentId = Convert.ToInt32(arrSplitInfo[0]);
                    m_nInstrumentType = Convert.ToInt32(arrSplitInfo[1]);

                    // Segments or instruments not listed here keep an empty symbol; construction
                    // still succeeds.
                    switch (m_nSegmentId)
                    {
                        case (int)enumSegment.Bond:
                            switch (m_nInstrumentType)
                            {
                                case (int)enumBonds.GOVERNMENT_BOND:
                                    m_strSymbol = Convert.ToString(arrSplitInfo[3]);
                                    break;

                                case (int)enumBonds.CORPORATE_BOND:
                                    m_strSymbol = Convert.ToString(arrSplitInfo[3]);
                                    break;
                            }
                            break;

                        case (int)enumSegment.INDIAN_OTC:
                            switch (m_nInstrumentType)
                            {
                                case (int)enumIndianOTC.MM2_DEALS:
                                    m_strSymbol = Convert.ToString(arrSplitInfo[3]);
                                    break;
                            }
                            break;

                    }
                }

            }
            catch (Exception objException)
            {
                // Errors in parsing the key are logged and not rethrown, so the window still
                // opens.
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator()", objException.Message, (short)TWEnums.pwGeneralErr);
            }
            // The table is built outside the try block, so it exists even when key parsing failed.
            // The getter and later updates rely on it never being null.
            m_objDataTable = new DataTable();
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_BOND_DESC);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SETT_DATE, typeof(System.DateTime));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NPRICE, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CUR_YLD, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NYTM, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ANN_EQ_YLD, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_DURATION, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_M_DURATION, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CONVEXITY, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_RISK, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB_UP, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PVPB_DN, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ACC_DAYS, typeof(System.Int32));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ACC_AMT, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PRINCIPAL, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_PRINCIPAL, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NXT_CPN_PAY, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_CPN_PAY, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_AMT, typeof(System.Double));
            // This column is added by literal name rather than by a shared constant, so code that
            // reads it must use the same text.
            m_objDataTable.Columns.Add("Reinvest.Int.", typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOT_RECEV, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_INCOME, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_LC_DT, typeof(System.DateTime));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NC_DT, typeof(System.DateTime));
            m_objDataTable.Columns.Add("sISIN");
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ISS_DT, typeof(System.DateTime));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_ISS_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_FACE_VAL, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_DT, typeof(System.DateTime));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_REDEM_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_TYPE);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_FREQ);
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CPN_RATE, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_STEP_DATE, typeof(System.DateTime));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_STEP_RATE, typeof(System.Double));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_DAY_CONV);
            m_objDataTable.Columns.Add("sOptionType");
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CUSTOM);
            // "Key" and "KeyForIndex" are read by BondCalcArrayList to build the list entries.
            m_objDataTable.Columns.Add("Key");
            m_objDataTable.Columns.Add("KeyForIndex");
        }
        #endregion

        /// <summary>
        /// This method Gets the Window  Name
        /// </summary>
        /// <returns>Strin Value</returns>
        public string GetWindowName()
        {
            return "CFrmBondCalcView";
        }

        /// <summary>
        /// Gets the Size and Location of the Windows (called from MDIParent)
        /// </summary>
        /// <returns>Size and Location of the Windows</returns>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        /// <summary>
        /// This method Gets the Current State of the Window
        /// </summary>
        /// <returns>Window State</returns>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Retrieves the Form name
        /// </summary>
        /// <returns></returns>
        public static string GetBondCalculatorViewString()
        {
            return "CFrmBondCalcView";
        }

        #region Windows Handling Methods


        /// <summary>
        /// This is form load event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void CFrmBondCalcView_Load(object sender, EventArgs e)
        {
            try
            {
                // The maturity and settlement pickers are both reset to now on every load,
                // overwriting the constructor's value.
                this.m_TPDateTimePickerMatDate.Value = System.DateTime.Now;
                this.m_TPDateTimePickerSettDate.Value = System.DateTime.Now;
                m_objNormalSize = this.Size;
                // Excel is started only when its ProgID is registered on this machine. Otherwise
                // the Excel application stays null.
                officeType = CUIFunctions.GetExcelApplicationType();
                if (officeType != null)
                {
                    xl = new Excel.ApplicationClass();
                }
                // On a workspace load, SetAttributes is skipped here and the saved default size
                // and location are applied instead.
                if (!this.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    this.m_objRestoreSize = this.m_objDefaultSize;
                    this.m_objLocation = this.m_objDefaultLocation;
                }
                // The flag is cleared after use, so later SetAttributes calls treat the form as an
                // ordinary window.
                this.CheckWorkSpaceLoad = false;
                // The link event is attached in both states; only the button image and tooltip
                // differ. The tooltip names the action that a click will take.
                if (!IsLink)
                {
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLink)
                {
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_Load()", objException.Message, (short)TWEnums.pwGeneralErr);
            }
        }

        /// <summary>
        /// This method Sets Basic Attributes
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // The completion delegate is created before any request is sent, so
                // ProcessCompleted can be reached by the first response.
                m_objDelProcessStatus = new DelegateProcessCompleted(ProcessCompleted);
                if (!this.CheckWorkSpaceLoad)
                {
                    this.Tag = "Bond Sensitivity Analysis";
                }
                else
                {
                    m_strDescr = "WorkSpace";
                }
                m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserCsvFolder + "\\Portfolio\\Market Watch";
                m_strBondPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserCsvFolder + "\\Portfolio\\Bond Sensitivity Analysis";
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                if (this.VisualSettings == null)
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                }
                if (this.CheckWorkSpaceLoad)
                {
                    // On a workspace load, the profile panel is shown only when the saved layout
                    // has no lower gap.
                    m_bIsProfilePanelVisible = (!this.DownSideGap);
                }
                // A form opened from another window sends an add request for the given bond;
                // otherwise the default request is sent.
                if (!this.m_bIsBondFromOtherWindow)
                {
                    FormAndProcessRequest(DEFAULT_REQUEST_PARAMETER);
                }
                else
                {
                    FormAndProcessRequest(ADD_REQUEST_PARAMETER);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, (short)TWEnums.pwGeneralErr);
            }
        }
        #endregion


        #region Menu Strip Events and Selection Methods


        /// <summary>
        /// This method Handles Click Event for PrintPreview item in the MenuStrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method Handles Click Event for Print item in the MenuStrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method Handles Mouse Up Event for DataGridView cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A click on the grid raises this window above its siblings.
            this.BringToFront();
        }

        /// <summary>
        /// This method Handles Select Event for Scroll Bar item in the MenuStrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method Handles Row Enter Event for DataGridView cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// This method Handles KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmBondCalcView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBondCalculator_KeyDown()", objException.Message, (short)TWEnums.pwGeneralErr);
            }
        }

        /// <summary>
        /// This Method Shows The Info from Quick Watch Based on the Key provided
        /// </summary>
        /// <param name="f_nSegmentId">The f_n segment id.</param>
        /// <param name="f_nInstrumentType">Type of the f_n instrument.</param>
        /// <param name="f_strKey">The f_str key.</param>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, string f_strKey)
        {
            try
            {
                // Updates that arrive while a web-service request is running are dropped, not
                // queued, so the current calculation is not replaced midway.
                if (m_bIsRunningWebServiceReq)
                {   //Do not allow Request to get Processed,If a WebService Request has been sent and is under Processing.
                    return;
                }
                // Segment, instrument and key are taken over before the symbol is parsed. For an
                // unlisted type, the old symbol stays while the key changes.
                m_nSegmentId = f_nSegmentId;
                m_nInstrumentType = f_nInstrumentType;
                string[] arrInfo = f_strKey.Split(new char[] { '|' });
                m_strKeyInfo = f_strKey;
                switch (m_nSegmentId)
                {
                    case (int)enumSegment.Bond:
                        switch (m_nInstrumentType)
                        {
                            case (int)enumBonds.GOVERNMENT_BOND:
                                m_strSymbol = Convert.ToString(arrInfo[3]);
                                break;
                            case (int)enumBonds.CORPORATE_BOND:
                                m_strSymbol = Convert.ToString(arrInfo[3]);
                                break;
                        }
                        break;
                    case (int)enumSegment.INDIAN_OTC:
                        switch (m_nInstrumentType)
                        {
                            case (int)enumIndianOTC.MM2_DEALS:
                                m_strSymbol = Convert.ToString(arrInfo[3]);
                                break;
                        }
                        break;
                    case (int)enumSegment.INTL_FOREX:
                        switch (m_nInstrumentType)
                        {
                            case (int)enumIntlForex.INTL_FOREX:
                                // For international forex, the symbol comes from field 6 and the
                                // ISIN from field 3, unlike the bond layout.
                                m_strSymbol = Convert.ToString(arrInfo[6]);
                                m_strISIN = Convert.ToString(arrInfo[3]);
                                break;
                        }
                        break;
                    // Mutual fund keys change no symbol, but the add request below is still sent.
                    case (int)enumSegment.MUTUAL_FUND:
                        break;

                }

                // An add request is issued only for a non-empty key.
                if (m_strKeyInfo != "")
                {
                    FormAndProcessRequest(ADD_REQUEST_PARAMETER);
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowInfoFromQuickWatch()", objException.Message, (short)TWEnums.pwGeneralErr);
            }
        }
    }
}
