/*
 * Part of a Windows Forms window that calculates parity between a base contract and a future
 * contract and shows the results in a grid. It defines the instrument codes, exchange symbols and
 * underlying identifiers the window works with, plus the state it keeps between calls: expiry-date
 * lists, broadcast-key tables, online-value tables, colours and per-exchange privilege flags. The
 * constructor sizes the window from the MDI area, records that size as the reset default, and
 * builds a ten-column DataTable that pairs a base contract and a future contract with their
 * values, broadcast keys and a base currency. The public events let outside code supply expiry
 * dates and a timestamp, and send, fetch or delete broadcast requests. On Load the window either
 * applies its own attributes or, when a saved workspace is being restored, only resets its restore
 * bounds; either way it then clears the workspace flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;


namespace TickerPlant_UI
{
    /// <summary>
    /// Parity Price Calculation
    /// </summary>
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Constant
        /// <summary>
        /// The FTCODE constants are integer instrument codes, each kept next to the exchange-symbol
        /// string for the same instrument where one exists. In every symbol string the escaped \\
        /// is a single backslash at run time.
        /// </summary>
        private const int BASE_GOLD_SPOT_FTCODE = 4907;
        private const string BASE_LONDON_GOLD_SPOT_EXCHANGE_SYMBOL = "C:SXAUUSDOZ\\SP";
        private const int BASE_SILVER_SPOT_FTCODE = 4929;
        private const string BASE_SILVER_SPOT_EXCHANGE_SYMBOL = "C:SXAGUSDOZ\\SP";
        /// <summary>
        /// Copper has only an FTCODE here, while gold, silver and platinum each have both a code
        /// and a spot symbol string.
        /// </summary>
        private const int BASE_COPPER_SPOT_FTCODE = 4900;

        private const int BASE_PLATINUM_SPOT_FTCODE = 5122;
        private const string BASE_PLATINUM_SPOT_EXCHANGE_SYMBOL = "C:SXPTUSDOZ\\SP";
     
        /// <summary>
        /// These four symbols end in a bare backslash with nothing after it, unlike the LME symbols
        /// below, which end in 3M.
        /// </summary>
        private const string NYMEX_CRUDEOIL_SYMBOL = "F2:CL\\";
        private const string NYMEX_GASOLINE_SYMBOL = "F2:RB\\";
        private const string NYMEX_HEATINGOIL_SYMBOL = "F2:HO\\";
        private const string NYMEX_NATURALGAS_SYMBOL = "F2:NG\\";
        private const int CRUDEOIL_FTCODE = 4904;
        private const int GASOLINE_FTCODE = 5120;
        private const int HEATINGOIL_FTCODE = 5118;
        private const int NATURALGAS_FTCODE = 5054;

        /// <summary>
        /// Each of these metal codes has a matching group of three symbol strings further down;
        /// copper's code is BASE_COPPER_SPOT_FTCODE above.
        /// </summary>
        private const int ALUMINIUM_FTCODE = 4894; 
        private const int ZINC_FTCODE = 4990;
        private const int TIN_FTCODE = 4936;
        private const int LEAD_FTCODE = 4993;
        private const int NICKEL_FTCODE = 4920;

        /// <summary>
        /// Each metal has three symbols that differ only in the F1, F2 or F3 prefix, and the ring
        /// form adds a trailing \RO. The same pattern repeats for aluminium, zinc, tin, lead and
        /// nickel.
        /// </summary>
        private const string BASE_LME_METAL_COPPER_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:CA\\3M";
        private const string BASE_LME_METAL_COPPER_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:CA\\3M\\RO";
        private const string BASE_LME_METAL_COPPER_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:CA\\3M";

        private const string BASE_LME_METAL_ALUMINIUM_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:AH\\3M";
        private const string BASE_LME_METAL_ALUMINIUM_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:AH\\3M\\RO";
        private const string BASE_LME_METAL_ALUMINIUM_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:AH\\3M";

        private const string BASE_LME_METAL_ZINC_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:ZS\\3M";
        private const string BASE_LME_METAL_ZINC_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:ZS\\3M\\RO";
        private const string BASE_LME_METAL_ZINC_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:ZS\\3M";

        private const string BASE_LME_METAL_TIN_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:SN\\3M";
        private const string BASE_LME_METAL_TIN_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:SN\\3M\\RO";
        private const string BASE_LME_METAL_TIN_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:SN\\3M";

        private const string BASE_LME_METAL_LEAD_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:PB\\3M";
        private const string BASE_LME_METAL_LEAD_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:PB\\3M\\RO";
        private const string BASE_LME_METAL_LEAD_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:PB\\3M";

        private const string BASE_LME_METAL_NICKEL_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL = "F2:NI\\3M";
        private const string BASE_LME_METAL_NICKEL_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL = "F1:NI\\3M\\RO";
        private const string BASE_LME_METAL_NICKEL_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL = "F3:NI\\3M";

        /// <summary>
        /// Integer code for the USD/INR spot instrument, kept separate from the MCX SX and DGCX
        /// currency identifiers below.
        /// </summary>
        private const int INTL_FOREX_USDINR_SPOT_FTCODE = 6069;

        /// <summary>
        /// Underlying identifiers are plain integers, so a typo here produces no compile error and
        /// simply matches a different underlying.
        /// </summary>
        private const int MCX_GOLD_IDENTIFIEROFUNDERLYING = 114;
        private const int MCX_SILVER_IDENTIFIEROFUNDERLYING = 115;
        private const int MCX_GOLDM_IDENTIFIEROFUNDERLYING = 117;
        private const int MCX_COPPER_IDENTIFIEROFUNDERLYING = 152;
        private const int MCX_CRUDEOIL_IDENTIFIEROFUNDERLYING = 294;
        private const int MCX_GASOLINE_IDENTIFIEROFUNDERLYING = 475;
        private const int MCX_NATURALGAS_IDENTIFIEROFUNDERLYING = 401;
        private const int MCX_HEATINGOIL_IDENTIFIEROFUNDERLYING = 453;
        private const int MCX_PLATINUM_IDENTIFIEROFUNDERLYING = 430;

        /// <summary>
        /// MCX_SX_USDINR_IDENTIFIEROFUNDERLYING and SMX_WTI_IDENTIFIEROFUNDERLYING both equal 200,
        /// so the number alone does not tell them apart; the exchange must be known as well.
        /// </summary>
        private const int MCX_SX_USDINR_IDENTIFIEROFUNDERLYING = 200;
        private const int DGCX_INDIANRUPEE_IDENTIFIEROFUNDERLYING = 5970;
        private const int MCX_ALUMINIUM_IDENTIFIEROFUNDERLYING = 358;
        private const int MCX_ZINC_IDENTIFIEROFUNDERLYING = 378;
        private const int MCX_TIN_IDENTIFIEROFUNDERLYING = 154;
        private const int MCX_LEAD_IDENTIFIEROFUNDERLYING = 383;
        private const int MCX_NICKEL_IDENTIFIEROFUNDERLYING = 153;
        private const int SMX_GOLD_IDENTIFIEROFUNDERLYING = 202;
        private const int SMX_WTI_IDENTIFIEROFUNDERLYING = 200;

        private const string SMX_WTI_STRING = "WTI";
        #endregion

        #region Declaration

        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Get's COMEX FAO Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetCOMEXFAOExpiryDates m_objEventGetCOMEXFAOExpiryDates;
        /// <summary>
        /// Get's SMX FAO Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetSMXFAOExpiryDates m_objEventGetSMXFAOExpiryDates;
        /// <summary>
        /// Get's FAO Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetMCXFAOExpiryDates m_objEventGetMCXFAOExpiryDates;
        /// <summary>
        /// Get's FAO Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetNCDEXFAOExpiryDates m_objEventGetNCDEXFAOExpiryDates;
        /// <summary>
        /// Get's MCX SX Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetMCXSXExpiryDates m_objEventGetMCXSXExpiryDates;

        /// <summary>
        /// Get's DGCX Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetDGCXExpiryDates m_objEventGetDGCXExpiryDates;

        /// <summary>
        /// Get's NYMEX FAO Expiry dates from ManageExpiryDates class
        /// </summary>
        public event m_objGetNYMEXFAOExpiryDates m_objEventGetNYMEXFAOExpiryDates;
        /// <summary>
        /// Sends Broadcast Device Request
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        /// <summary>
        /// Gets Broadcast Device Request
        /// </summary>
        public event GetEventBCastRequest GetEventBCastRequestEvnt;
        /// <summary>
        /// Sends Broadcast Device Delete Request
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Both start at 0 by default; the selected row index is therefore 0 before any row is
        /// chosen.
        /// </summary>
        private int m_nSelectedRowIndex;
        private int m_nCurrentFont;

        /// <summary>
        /// Up-tick and down-tick colours are kept apart from the row back and fore colours declared
        /// below, so changing one set leaves the other untouched.
        /// </summary>
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;

        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_AlternatingForeColor;

        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;

        /// <summary>
        /// Each SortedList keeps its expiry entries in key order. SortedList.Add throws on a
        /// duplicate key, so each expiry may appear only once per list.
        /// </summary>
        private SortedList m_objCOMEXFAOExpiryDatesSortedList;
        private SortedList m_objSMXFAOExpiryDatesSortedList;
        private SortedList m_objMCXFAOExpiryDatesSortedList;
        private SortedList m_objNCDEXFAOExpiryDatesSortedList;
        private SortedList m_objMCXSXExpiryDatesSortedList;

        private SortedList m_objDGCXExpiryDatesSortedList;
        private SortedList m_objNYMEXFAOExpiryDatesSortedList;

        /// <summary>
        /// One Hashtable per exchange. A Hashtable indexer returns null for a missing key rather
        /// than throwing, but a null key throws.
        /// </summary>
        private Hashtable m_objCOMEXBCastKeyHashTable;
        private Hashtable m_objSMXBCastKeyHashTable;
        private Hashtable m_objMCXBCastKeyHashTable;
        private Hashtable m_objNCDEXBCastKeyHashTable;
        private Hashtable m_objMCXSXExpiryHashTable;
        private Hashtable m_objDGCXExpiryHashTable;
        private Hashtable m_objNYMEXFAOBCastKeyHashTable;
        /// <summary>
        /// Broadcast keys start as empty strings rather than null, so they can be compared or
        /// concatenated before any key has been assigned.
        /// </summary>
        private string m_strBCastKeyforUSDINRSpot = "";
        private string m_strBCastKeyforUSDINRCOMPSpot = "";
        private string m_strBCastKeyforMCXSX = "";
        private string m_strBCastKeyforDGCX = "";
        private string m_strPreviousBCastKeyforMCXSX = "";
        private string m_strBCastKeyforPreciousMetalSpot = "";
        /// <summary>
        /// Starts false, so a contract counts as gold only after this flag is set.
        /// </summary>
        private bool m_bIsGoldContract = false;
        private string m_strBaseContractBCastKey = "";
        private string m_strFutureContractBCastKey = "";

        /// <summary>
        /// Set-as-default and spot broadcast keys also start empty, separately for gold, silver and
        /// platinum.
        /// </summary>
        private string m_strGoldSetAsDefaultKey = "";
        private string m_strGoldSPOTBCASTKey = "";
        private string m_strSilverSetAsDefaultKey = "";
        private string m_strSilverSPOTBCASTKey = "";
        private string m_strPlatinumSPOTBCASTKey = "";

        /// <summary>
        /// These lists and tables are created at declaration, so they already exist when the
        /// constructor body runs; code that uses them does not depend on the constructor's try
        /// block succeeding.
        /// </summary>
        private ArrayList m_arrKeys = new ArrayList();
        private ArrayList m_arrCurrencyKeys = new ArrayList();
        private ArrayList m_objArrayListKeyCheck = new ArrayList();
        /// <summary>
        /// Request-count tables, one for contract keys and one for currency keys, kept apart so the
        /// two kinds of request are counted separately.
        /// </summary>
        private Hashtable m_objBCastrequestCountHashTable = new Hashtable();
        private Hashtable m_objCurrencyBCastrequestCountHashTable = new Hashtable();
        //Is online Currency Flag set.
        private bool m_bIsOnlineUSDINR = true;
        /// <summary>
        /// Public event for obtaining a timestamp, unlike the private fields around it.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        /// <summary>
        /// Starts true, so the first row handled counts as a new addition.
        /// </summary>
        private bool m_bIsNewRowAddition = true;
        /// <summary>
        /// Default fineness value as a double; 999.9 keeps one decimal place.
        /// </summary>
        double m_dbDefaultBaseFineness = 999.9;
        /// <summary>
        /// Every privilege flag starts false, so each market stays disallowed until its flag is set
        /// to true.
        /// </summary>
        private bool m_bIsIntlSpotPrivilegeAllowed = false;
        private bool m_bIsCOMEXPrivilegeAllowed = false;
        private bool m_bIsMCXPrivilegeAllowed = false;
        private bool m_bIsNCDEXPrivilegeAllowed = false;
        private bool m_bIsNYMEXPrivilegeAllowed = false;
        private bool m_bIsSMXPrivilegeAllowed = false;
        private bool m_bIsLMEMetalPrivilegeAllowed = false;

        /// <summary>
        /// Row number and check-column click count start at zero, and the column index starts as an
        /// empty string, so nothing counts as clicked before the first click.
        /// </summary>
        private int m_nRowNumber = 0;
        private string m_strCheckColumnIndex = "";
        private int m_nCheckColumnClickCount = 0;

        /// <summary>
        /// Named as kilograms per troy ounce; multiplying by it turns a per-ounce figure into a
        /// larger one, e.g. 2000 × 32.1507425 = 64301.485.
        /// </summary>
        private double m_dbKgPerTroyOz = 32.1507425;
        /// <summary>
        /// Gold and silver constant strings start empty until filled.
        /// </summary>
        private string m_strGoldConstants = "";
        private string m_strSilverConstants = "";
        /// <summary>
        /// Online values are kept in separate tables for precious metal, COMEX, MCX, general
        /// instruments and currencies, so a lookup in one never returns another table's entries.
        /// </summary>
        private Hashtable m_objPreciousMetalOnlineValuesHashTable = new Hashtable();

        private Hashtable m_objCOMEXOnlineValuesHashTable = new Hashtable();
        private Hashtable m_objMCXOnlineValuesHashTable = new Hashtable();


        private Hashtable m_objOnlineValuesHashTable = new Hashtable();
        private Hashtable m_objOnlineCurrencyValuesHashTable = new Hashtable();

        /// <summary>
        /// Both USD/INR values start at 0.0, so any product that uses either one is zero until it
        /// is set.
        /// </summary>
        private double m_dbOnlineUSDINRValue = 0.0;
        private double m_dbManualUSDINRValue = 0.0;

        /// <summary>
        /// new DateTime() is the default, minimum DateTime value, not the current date.
        /// </summary>
        private DateTime m_dtCurrentDate = new DateTime();
        private DataTable m_objDataTable;
        /// <summary>
        /// Fixed factor named for copper; for example 100 × 2.204623 gives 220.4623.
        /// </summary>
        double m_dbCopperMultiplyConst = 2.204623;
        #endregion

        /// <summary>
        /// Passed as the first argument to CErrorLog.WriteLog in both catch blocks. It matches the
        /// text returned by GetWindowName and GetParityCalculatorString, so all three should change
        /// together.
        /// </summary>
        public string m_strFormName = "CFrmParityCalculator";
        private string m_strLastUpdateTime = "";

        Size l_ObjRestoreSize;
        Point l_objLocation;
        /// <summary>
        /// Default height and width to reset parity window
        /// </summary>
        public Size m_objDefaultSize = new Size(560, 427);
        /// <summary>
        /// Default Location to reset parity window
        /// </summary>
        public Point m_objDefaultLocation = new Point(0, 0);

        /// <summary>
        /// required by the windows Forms Designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region windows Forms Controls.

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.GroupBox groupBox4;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxUSDINRValue;
        private System.Windows.Forms.RadioButton m_rdoBtnManualUSDINRValue;
        private System.Windows.Forms.RadioButton m_rdoBtnValuefromBCast;
        private System.Windows.Forms.GroupBox m_GroupBoxEditable;
        private System.Windows.Forms.Button m_BtnSetAsDefault;
        private System.Windows.Forms.Button m_BtnRestore;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Button m_BtnEdit;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomDuty;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxBankCost;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCIF;
        private System.Windows.Forms.Label m_LabelFinenessValue;
        private CLorvaDexComboBoxNumeric m_TPComboBoxFineness;
        private System.Windows.Forms.Label m_LabelCIFValue;
        private System.Windows.Forms.Label m_LabelCustomDutyValue;
        private System.Windows.Forms.Label m_LabelBankCost;
        private System.Windows.Forms.Label m_LabelFineness;
        private System.Windows.Forms.Label m_LabelBankCostValue;
        private System.Windows.Forms.Label m_LabelCIF;
        private System.Windows.Forms.GroupBox m_GroupBoxFixed;
        private System.Windows.Forms.GroupBox groupBox3;
        private CTickerPlantComboBox m_TPComboBoxFutureSymbol;
        private CTickerPlantComboBox m_TPComboBoxFuture;
        private System.Windows.Forms.GroupBox groupBox2;
        private CTickerPlantComboBox m_TPComboBoxBaseSymbol;
        private CTickerPlantComboBox m_TPComboBoxBase;
        private System.Windows.Forms.GroupBox groupBox1;
        private CTickerPlantComboBox m_TPComboBoxSymbol;
        private System.Windows.Forms.Panel m_PanelGridView;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelete;
        private System.Windows.Forms.RadioButton m_rdobtnUSDINRCOMP;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.RadioButton m_rdobtnMCXSX;
        private CTickerPlantComboBox m_TPComboBoxMCXSXExpiry;
        private System.Windows.Forms.CheckBox m_CheckBoxMultiCurrency;
        private System.Windows.Forms.RadioButton m_rdobtnCustomDutyRs;
        private System.Windows.Forms.RadioButton m_rdobtnCustomDutyPercent;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomValuePercent;
        private System.Windows.Forms.Label m_LabelCustomDutyPercentValue;
        private System.Windows.Forms.GroupBox m_GroupBoxCustomDuty;
        private System.Windows.Forms.RadioButton m_rdobtnDGCX;
        private CTickerPlantComboBox m_TPComboBoxDGCXExpiry;
        #endregion

        /// <summary>
        /// Constructor to initialize variables and required windows Form Designer support.
        /// </summary>
        public CFrmParityCalculator()
		{
            // required for windows Form Designer support
            InitializeComponent();

            // Any exception is logged and swallowed, so the form is still constructed even if a
            // later step fails, possibly with a DataTable that has only some of its columns.
            try
            {
               
                // Grid setup comes first, before sizing, and runs after InitializeComponent has
                // created m_dgvGridView.
                this.SetGridProperties(m_dgvGridView, false);
                // Width is fixed at 630; height is 60% of the MDI height, rounded by
                // Convert.ToInt32 to the nearest integer with ties going to even. For example, a
                // height of 1001 gives 600.6 and so 601.
                this.Size = new System.Drawing.Size(630, System.Convert.ToInt32(CUIFunctions.MDISize.Height * 0.6));
                // Records the grid's starting Y position as InitializeComponent placed it, before
                // anything else can move it.
                this.m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Default size of window Reset.
                m_objDefaultSize = this.Size;
                // The reset location is the top-left corner of the parent area, overriding nothing
                // because the field already held (0, 0).
                m_objDefaultLocation = new Point(0, 0);
                // The current size is recorded in m_objSavedWindowSize here and again on Load, because the workspace
                // may change Size between construction and Load.
                m_objSavedWindowSize = Size;
                // A new table is built on every construction. Columns added without a type hold
                // strings; the value, parity and currency-value columns are typed Double, so they
                // hold numbers and sort numerically.
                this.m_objDataTable = new System.Data.DataTable();
                this.m_objDataTable.Columns.Add("BaseContract");
                this.m_objDataTable.Columns.Add(TERMINAL_COLUMN_BASE_CONTRACT_VALUE, System.Type.GetType("System.Double"));
                this.m_objDataTable.Columns.Add("FutureContract");
                this.m_objDataTable.Columns.Add(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE, System.Type.GetType("System.Double"));
                this.m_objDataTable.Columns.Add("Parity/DisParity", System.Type.GetType("System.Double"));
                // These key columns hold the broadcast keys for the row's two contracts and its
                // base currency, stored as strings beside the display columns.
                this.m_objDataTable.Columns.Add("BaseContractKey");
                this.m_objDataTable.Columns.Add("FutureContractKey");
                this.m_objDataTable.Columns.Add("BaseCurrency");
                this.m_objDataTable.Columns.Add("BaseCurrencyValue", System.Type.GetType("System.Double"));
                this.m_objDataTable.Columns.Add(TERMINAL_COLUMN_BASE_CURRENCY_KEY);
            }
            catch (Exception excep)
            {
                // Only the exception message is logged; the stack trace and exception type are not
                // kept.
                CErrorLog.WriteLog(m_strFormName, "CFrmParityCalculator()", excep.Message, (short)BL_LOG_LEVEL.ERROR);
            }
        }

        #region IGeneralUIWindow Members
		/// <summary>
		/// Returns the same literal as GetParityCalculatorString and the initial value of
		/// m_strFormName.
		/// </summary>
		public string GetWindowName()
		{
            return "CFrmParityCalculator";
        }

        /// <summary>
        /// Bounds is the form's position and size in its parent's coordinates, including the
        /// border.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        /// <summary>
        /// Reports the current state, which can be Normal, Minimized or Maximized.
        /// </summary>
        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        #endregion

        /// <summary>
        /// Returns Parity Calculator
        /// </summary>
        /// <returns></returns>
        public static string GetParityCalculatorString()
        {
            // Static, so callers can get the window name without creating a form.
            return "CFrmParityCalculator";
        }
        /// <summary>
        /// loads UI for Parity Claculator.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmParityCalculator_Load(object sender, System.EventArgs e)
		{
			try 
			{
                // Size is recorded again here because a workspace may have resized the window
                // after the constructor ran.
                m_objSavedWindowSize = Size;

                // When the window is opened normally rather than restored from a saved workspace,
                // it applies its own attributes.
                if (!this.CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else
                {
                    // A window restored as maximized gets the default size and top-left location
                    // as its restore bounds, so leaving the maximized state lands it at the
                    // constructor's size.
                    if (this.m_bMaximize == true)
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = this.m_objDefaultLocation;
                    }
                }
                // The flag is cleared after either branch, so it applies only to the Load that
                // follows a workspace restore.
                this.CheckWorkSpaceLoad = false;               
            }
			catch (Exception excep)
			{
				// Errors during Load are logged by message under this method's name and do not
				// stop the form from showing.
				CErrorLog.WriteLog(m_strFormName,"CFrmParityCalculator_Load()",excep.Message,(short)BL_LOG_LEVEL.ERROR);
			}
		}
    }
}
