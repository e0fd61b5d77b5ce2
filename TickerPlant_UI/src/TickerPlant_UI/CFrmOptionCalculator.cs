/*
 * Shows an option calculator window whose grid is bound by column name to a DataTable of rows with
 * spot, strike, option type, Greeks, dates and rate inputs. The constructor builds that table and
 * the keyed hashtables, then sets the starting size. The Load handler runs SetAttributes only for
 * a fresh window, not one restored from a workspace. SetAttributes loads the column profile, fills
 * both combos, applies visual settings, replays saved workspace keys, and then sets input
 * defaults. SetVisualSetting pushes a settings structure onto the grid and label, and
 * FillSettingStructure reads the same properties back so they can be saved.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using TickerPlant_BSE;
    using TickerPlant_BSECOM;
    using TickerPlant_CCIL;
    using TickerPlant_CME;
    using TickerPlant_COMEX;
    using TickerPlant_Common;
    using TickerPlant_CSE;
    using TickerPlant_CBOT;
    using TickerPlant_DerivativePricer;
    using TickerPlant_DGCX;
    using TickerPlant_ECOIND;
    using TickerPlant_FIMMDA;
    using TickerPlant_Global;
    using TickerPlant_GlobalIndices;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LIFFE;
    using TickerPlant_LME;
    using TickerPlant_MCX;
    using TickerPlant_MCX_SE;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_NMCE;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_NSE;
    using TickerPlant_NSECOM;
    using TickerPlant_NYMEX;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_SGX;
    using TickerPlant_SMX;
    using TickerPlant_TPContributors;
    using TickerPlant_Tullett;
    using FennoRel;
    using TickerPlant_ICE;
    using TickerPlant_ACE;
    using TickerPlant_MutualFund;
    using TickerPlant_ICEX;
    using TickerPlant_BFX;
    using TickerPlant_MoneyMarket;
    using TickerPlant_DCE;
    using TickerPlant_USE;
    using Tickerplant_SpreadSymbol;
    using TickerPlant_BSEINX;
    using TickerPlant_Insurance;

    
    /// <summary>
    /// Option Calculator Window Class
    /// </summary>
    public partial class CFrmOptionCalculator : frmUIBase, TickerPlant_UI.IGeneralUIWindow
    {
        #region " Private Const "

        private string VERSION_NUMBER = "1.1.0.7";

        /// <summary>
        /// User-facing validation and error messages. The ranges in the rate, yield, volatility and
        /// underlying texts are only message text; no check in this part of the class uses them.
        /// </summary>
        private const string INFOFEED_VALIDATE_INTEREST_RATE = "Please enter valid interest rate value within range -1000 to +1000";
        /// <summary>
        /// SetAttributes stores this title in the form's Tag.
        /// </summary>
        private const string m_strFormTitle = "Option Calculator";
        private const string INFOFEED_VALIDATE_DIVIDEND_YIELD = "Please enter valid dividend yield value within range -1000 to +1000";
        private const string INFOFEED_VALIDATE_VOLATILITY = "Please enter valid volatility value within range 0 to +1000, zero is not valid value";
        private const string INFOFEED_VALIDATE_UNDERLYING = "Please enter valid underlying value greater than zero";
        private const string INFOFEED_VALIDATE_SPOT_PRICE = "Please enter correct Spot Price";
        private const string INFOFEED_VALIDATE_MARKET_PRICE = "Please enter correct Market Price";
        private const string INFOFEED_VALIDATE_STRIKE_PRICE = "Please enter correct Strike Price";
        /// <summary>
        /// Row-limit and duplicate-entry messages sit next to the size cap and the
        /// m_objHashTableValidateInput table that is created in the constructor.
        /// </summary>
        private const string INFOFEED_VALIDATE_NO_OF_ROWS = "Max Limit Exceeded.";        
        private const string INFOFEED_VALIDATE_INPUT_PARAMETER = "Entry Already Exists.";
        private const string INFOFEED_UNDERLYING_INPUT_PARAMETER = "Please Enter Underlying Value ";
        /// <summary>
        /// Together these two messages set the date order: traded date, then settlement date, then
        /// expiration date.
        /// </summary>
        private const string ERRORMSG_FOR_TRADEDATE = "Traded Date can't be greater then settlement Date";
        private const string ERRORMSG_FOR_EXPIRY = "Settlement Date can't be greater then expiration Date";


        /// <summary>
        /// The delegate is bound once, when the field is initialized, to the static
        /// frmUIBase.OpenExcelOPRC, so invoking it always reaches that base method.
        /// </summary>
        private CFrmOptionCalculator.DelegateOpenExcelOPRCCalc m_objDelegateOpenExcelOPRCCalc = new DelegateOpenExcelOPRCCalc(frmUIBase.OpenExcelOPRC);
        /// <summary>
        /// These defaults are used only when a workspace load opens the window maximized. The Load
        /// handler copies them into the restore size and location, so restoring brings the window
        /// back to 650 x 407 at the top-left corner.
        /// </summary>
        public System.Drawing.Size m_objDefaultSize = new System.Drawing.Size(650, 407);
        public System.Drawing.Point m_objDefaultLocation = new System.Drawing.Point(0, 0);
        

        int FTCODE_MININIFTY = 5706;
        int FTCODE_NIFTY = 3556;

        #endregion


        #region " Private Members "

        /// <summary>
        /// Starts at -1, not 0.
        /// </summary>
        private int m_nRowCount = -1;
        private string m_strVersionNumber;
        private ArrayList m_ArrEquityForUnderLying = new ArrayList();
        private CFrmCalender m_objFrmCalenderCalculationDate;
        private CFrmCalender m_objFrmCalenderExpirationDate;
        private CFrmDateTimePicker m_objFrmDateTimePickerSettlementdate;
        private System.Data.DataSet m_objDatasetFIMMDARates;
        private System.Data.DataSet m_objDatasetLIBORRates;
        private DataTable m_dtOptionCalculator;
        private DataColumn m_dcSegment;
        private DataColumn m_dcDescription;
        private DataColumn m_dcSpotPrice;
        private DataColumn m_dcStrikePrice;
        private DataColumn m_dcOptionType;
        private DataColumn m_dcAIO;
        private DataColumn m_dcPayOff;
        private DataColumn m_dcTheoreticalPrice;
        private DataColumn m_dcMarketPrice;
        private DataColumn m_dcImpliedVolatility;
        private DataColumn m_dcDelta;
        private DataColumn m_dcGamma;
        private DataColumn m_dcVega;
        private DataColumn m_dcTheta;
        private DataColumn m_dcRho;
        private DataColumn m_dcFRho;
        private DataColumn m_dcCalculationDate;
        private DataColumn m_dcExpirationDate;
        private DataColumn m_dcSettlementDate;
        private DataColumn m_dcDays;
        private DataColumn m_dcVolatilityPercent;
        private DataColumn m_dcRatePercent;
        private DataColumn m_dcYieldPercent;
        private DataColumn m_dcMethodName;
        private string m_strDescription;
        private string m_strOptionType;
        private string m_strExpiryDate;
        private double m_nStrikePrice;
        private double m_nDisplayStrikePrice;
        private int m_nMsgCode;
        private int m_nFTCode;
        private string m_strInstrument;
        private int m_nIdentifierOfUnderlying;
        private string m_strSeries;
        /// <summary>
        /// Keyed lookup tables, each created empty in the constructor. Three of them are exposed
        /// through public properties whose setters replace the whole instance, not its contents.
        /// </summary>
        private Hashtable m_objHashTableEqFAOBroadCastKey;
        private Hashtable m_objHashTableRowIDFTCOde;
        private Hashtable m_objHashTableRowIDFAOKey;
        private Hashtable m_objHashTableRowIDFTCodeMCX;
        private Hashtable m_objHashTableValidateInput;
        private Hashtable m_objHashTableUnderlyingRequest;
        private int m_nRequestCount;
        private string m_strSymbolForKey;
        private string m_strOptionTypeForKey;
        private string m_strExpiryDateForKey;
        private double m_nStrikePriceForKey;
        private int m_nMsgCodeForKey;
        private int m_nFTCodeForKey;
        private string m_strInstrumentForKey;
        private string m_strGroupSeriesForKey;
        private string m_strCalDateForKey;
        private string m_strVolatilityPercentForKey;
        private string m_strInterestRatePercentForKey;
        private string m_strDividendYieldPercentForKey;
        private string m_strSettlementDateforKey;
        /// <summary>
        /// Unlike its neighbours, this table is created where it is declared rather than in the
        /// constructor.
        /// </summary>
        private Hashtable m_objHashKeyMethod = new Hashtable();
        private int m_nTempStamp;
        public int m_bIsUnderLying;

        private double m_nUnderLyingPrice;

        /// <summary>
        /// Plain wrapper with no validation; any double, including zero or a negative value, is
        /// stored as given.
        /// </summary>
        public double UnderLyingPrice
        {
            get
            {
                return m_nUnderLyingPrice;

            }
            set
            {
                m_nUnderLyingPrice = value;
            }
        }


        #endregion

        #region " Events "
        /// <summary>
        /// Public events other components can subscribe to for broadcast add and delete requests.
        /// Nothing in this part of the class raises them.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event SendEventDelBCastForIndices SendEventDelBCastForIndicesRequestEvnt;

        #endregion

        #region " properties "

        /// <summary>
        /// The getter returns the live table held by the form, so changes made through it affect
        /// the form's own state.
        /// </summary>
        public Hashtable HashTableRowIDFAOKey
        {
            get { return m_objHashTableRowIDFAOKey; }
            set { m_objHashTableRowIDFAOKey = value; }
        }

        public Hashtable HashTableEqFAOBroadCastKey
        {
            get { return m_objHashTableEqFAOBroadCastKey; }
            set { m_objHashTableEqFAOBroadCastKey = value; }
        }

        /// <summary>
        /// Same live-instance behaviour as the other Hashtable properties. Assigning null replaces
        /// the table created in the constructor.
        /// </summary>
        public Hashtable HashTableValidateInput
        {
            get { return m_objHashTableValidateInput; }
            set { m_objHashTableValidateInput = value; }
        }

        #endregion

        #region " Properties"

        /// <summary>
        /// Private pass-through properties over the m_str and m_n fields, with no checks. Segment
        /// is backed by m_strSegment, which is declared in the second Private Members region.
        /// </summary>
        private string Segment
        {
            get
            {
                return m_strSegment;
            }
            set
            {
                m_strSegment = value;
            }
        }
        private string Description
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }

        private string OptionType
        {
            get
            {
                return m_strOptionType;
            }
            set
            {
                m_strOptionType = value;
            }
        }
        private string ExpiryDate
        {
            get
            {
                return m_strExpiryDate;
            }
            set
            {
                m_strExpiryDate = value;
            }
        }




        private double StrikePrice
        {
            get
            {
                return m_nStrikePrice;
            }
            set
            {
                m_nStrikePrice = value;
            }
        }
        private double DisplayStrikePrice
        {
            get
            {
                return m_nDisplayStrikePrice;
            }
            set
            {
                m_nDisplayStrikePrice = value;
            }
        }

        private int MessageCode
        {
            get
            {
                return m_nMsgCode;
            }
            set
            {
                m_nMsgCode = value;
            }
        }
        private int FTCode
        {
            get
            {
                return m_nFTCode;
            }
            set
            {
                m_nFTCode = value;
            }
        }
        private int IdentifierOfUnderlying
        {
            get
            {
                return m_nIdentifierOfUnderlying;
            }
            set
            {
                m_nIdentifierOfUnderlying = value;
            }
        }
        private string Instrument
        {
            get
            {
                return m_strInstrument;
            }
            set
            {
                m_strInstrument = value;
            }
        }
        private string Series
        {
            get
            {
                return m_strSeries;
            }
            set
            {
                m_strSeries = value;
            }
        }
        /// <summary>
        /// The constructor starts this as an empty ArrayList. SetAttributes hands it to
        /// ProcessFromWorkSpace only when it is non-null and holds at least one entry, so an empty
        /// or null list is skipped.
        /// </summary>
        public ArrayList KeyCollForWorkSpace
        {
            get
            {
                return m_objArrLstKeyCollForWorkSpace;
            }
            set
            {
                m_objArrLstKeyCollForWorkSpace = value;
            }
        }

        public string VersionNumber
        {
            get { return m_strVersionNumber; }
            set { m_strVersionNumber = value; }
        }

        #endregion

        #region " Private Members "

        /// <summary>
        /// Controls and backing fields used by the form's designer code. components is the
        /// designer's container for non-visual components.
        /// </summary>
        private DateTime l_objDateTimeSettlementDate;
        private ArrayList m_objArrLstKeyCollForWorkSpace;
        private string m_strSegment;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private CTickerPlantLabel m_LblSpotPrice;
        private CTickerPlantLabel m_LblStrikePrice;
        private CTickerPlantLabel m_LblExpirationDate;
        private CTickerPlantLabel m_LblDaysUntilExp;
        private CTickerPlantLabel m_LblCalculationDate;
        private CLorvaDexTextBoxNumeric m_TxtBoxSpotPrice;
        private CLorvaDexTextBoxNumeric m_TxtBoxStrikePrice;
        private CLorvaDexTextBoxNumeric m_TxtBoxDaysUntilExpiration;
        private CTickerPlantLabel m_LblMarketPrice;
        private CTickerPlantLabel m_LblOptionType;
        private CTickerPlantLabel m_LblDividendYield;
        private CTickerPlantLabel m_LblInterestRatePercent;
        private CTickerPlantLabel m_LblVolatilityPercent;
        private CLorvaDexTextBoxNumeric m_TxtBoxVolatilityPercent;
        private CLorvaDexTextBoxNumeric m_TxtBoxInterestRatePercent;
        private CLorvaDexTextBoxNumeric m_TxtboxMarketPrice;
        private CLorvaDexTextBoxNumeric m_TxtboxDividendYieldPercent;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private CTickerPlantButton m_BtnAdd;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private CLorvaDexTextBoxCaps m_TxtBoxExpDate;
        private CLorvaDexTextBoxCaps m_TxtBoxCalDate;
        private CTickerPlantButton m_TPBtnExpDate;
        private CTickerPlantButton m_TPBtnCalDate;
        private CTickerPlantLabel m_LabelCalculationMethod;
        private FennoRel.CTickerPlantComboBox m_ComboCalculationMethod;
        private CTickerPlantComboBox m_ComboOptionType;
        private CTickerPlantButton m_BtnDelete;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantButton m_BtnClear;
        private CTickerPlantCheckBox m_ChkBoxImpliedVolatility;
        private CTickerPlantLabel m_LableSettlementDate;
        private CTickerPlantButton m_TPBtnSettlementDate;
        private CLorvaDexTextBoxCaps m_TextBoxSettlementDate;
        private CTickerPlantLabel m_LabelTimeInfo;
        private CTickerPlantCheckBox m_chkBoxUnderlying;
        private CTickerPlantCheckBox m_chkBoxFutures;

        #endregion


        /// <summary>
        /// Constructor Used to initialize member variables
        /// </summary>
        public CFrmOptionCalculator()
            : base()
        {
            // The designer controls must exist before the grid can be configured. The grid's Y
            // position is read only after SetGridProperties has run.
            InitializeComponent();

            SetGridProperties(m_dgvGridView,false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            // The width is fixed at 650, and the height is 60% of the MDI client height, rounded
            // by Convert.ToInt32. For example, an MDI height of 1000 gives 600, and 1001 gives
            // 600.6, which rounds to 601.
            this.Size = new Size(650, Convert.ToInt32(CUIFunctions.MDISize.Height * 0.60));
            // The starting size is recorded in m_objSavedWindowSize after it is set here, and recorded again in the
            // Load handler, so both copies match the size the window actually opens with.
            m_objSavedWindowSize = this.Size;
            m_dtOptionCalculator = new DataTable();
          // Any exception raised while creating the columns or adding them is caught here, and
          // construction goes on to create the hashtables.
          try
          {
            // Most column names come from shared TERMINAL_COLUMN constants; sDescription and
            // sOptionType are literals. The grid matches columns to this table by these names.
            m_dcSegment = new DataColumn(TERMINAL_COLUMN_SEXCHANGE);
            m_dcDescription = new DataColumn("sDescription");
            m_dcSpotPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);
            m_dcStrikePrice = new DataColumn(TERMINAL_COLUMN_NSTRIKE_PRICE);
            m_dcOptionType = new DataColumn("sOptionType");
            m_dcAIO = new DataColumn(TERMINAL_COLUMN_NAME_SAIO);
            m_dcPayOff = new DataColumn(TERMINAL_COLUMN_NAME_NPAYOFF);
            m_dcTheoreticalPrice = new DataColumn(TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE);
            m_dcMarketPrice = new DataColumn(TERMINAL_COLUMN_NAME_NMARKET_PRICE);
            m_dcImpliedVolatility = new DataColumn(TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY);
            m_dcDelta = new DataColumn(TERMINAL_COLUMN_NAME_NDELTA);
            m_dcGamma = new DataColumn(TERMINAL_COLUMN_NAME_NGAMMA);
            m_dcVega = new DataColumn(TERMINAL_COLUMN_NAME_NVEGA);
            m_dcTheta = new DataColumn(TERMINAL_COLUMN_NAME_NTHETA);
            m_dcRho = new DataColumn(TERMINAL_COLUMN_NAME_NRHO);
            m_dcFRho = new DataColumn(TERMINAL_COLUMN_NAME_NFRHO);
            m_dcCalculationDate = new DataColumn(TERMINAL_COLUMN_NAME_SCALCULATIONDATE);
            m_dcExpirationDate = new DataColumn(TERMINAL_COLUMN_NAME_SEXPDATE);
            m_dcSettlementDate = new DataColumn(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
            m_dcDays = new DataColumn(TERMINAL_COLUMN_NAME_NDAYS);
            m_dcVolatilityPercent = new DataColumn(TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT);
            m_dcRatePercent = new DataColumn(TERMINAL_COLUMN_NAME_NRATE_PERCENT);
            m_dcYieldPercent = new DataColumn(TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT);
            m_dcMethodName = new DataColumn(TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME);

            // The order of the array sets the DataTable's column ordinals. Segment is 0,
            // Description is 1, and so on up to the method name at 23.
            m_dtOptionCalculator.Columns.AddRange(new DataColumn[] 
            {m_dcSegment,m_dcDescription,m_dcSpotPrice,m_dcStrikePrice,m_dcOptionType
            ,m_dcAIO,m_dcPayOff,m_dcTheoreticalPrice,m_dcMarketPrice,m_dcImpliedVolatility
            ,m_dcDelta,m_dcGamma,m_dcVega,m_dcTheta,m_dcRho,m_dcFRho,m_dcCalculationDate
            ,m_dcExpirationDate,m_dcSettlementDate,m_dcDays,m_dcVolatilityPercent,
              m_dcRatePercent,m_dcYieldPercent,m_dcMethodName});

            
          }
          catch (Exception)
          {
          }
           // Every hashtable starts empty here, so the public properties never return null unless
           // a caller assigns null.
           m_objHashTableEqFAOBroadCastKey = new Hashtable();
           m_objHashTableRowIDFTCOde = new Hashtable();
           m_objHashTableRowIDFAOKey = new Hashtable();
           m_objHashTableRowIDFTCodeMCX = new Hashtable();
           m_objHashTableValidateInput = new Hashtable();
           m_objHashTableUnderlyingRequest = new Hashtable();
           
            // With full-row selection, clicking any cell selects the whole row.
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_objArrLstKeyCollForWorkSpace = new ArrayList();
        }

        /// <summary>
        /// Returns the class name as a literal string, so renaming the class does not change what
        /// this returns.
        /// </summary>
        public static string GetOptionCalculatorString()
        {
            return "CFrmOptionCalculator";
        }


        private void FrmOptionCalculator_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Saving the size again here captures any change made between construction and the
                // first display.
                m_objSavedWindowSize = this.Size;

                // A fresh window runs the full setup in SetAttributes. A workspace-restored window
                // skips it, and if it opens maximized it only gets default restore bounds.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // The flag is cleared after it is read, so later code sees this window as no
                // longer loading from a workspace.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                // Errors are written to the log at level 3 and are not rethrown, so the form still
                // opens even if setup fails.
                CErrorLog.WriteLog("CFrmOptionCalculator", "FrmOptionCalculator_Load()", ex.Message, 3);
            }
        }



        private void FillOptionType()
        {
            try
            {
                // PUT is added first, so index 0 makes PUT the default selection.
                m_ComboOptionType.Items.Add("PUT");
                m_ComboOptionType.Items.Add("CALL");
                m_ComboOptionType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
               CErrorLog.WriteLog("CFrmOptionCalculator", "FillOptionType()", ex.Message, 3);
            }
        }
        public void SetAttributes()
        {
            try
            {
                // The form title is placed in Tag.
                this.Tag = m_strFormTitle;

                // The column profile is created and read from the web UI settings, keyed by the
                // form's Name, only when none is held yet. A profile supplied earlier is kept, but
                // in either case it is applied to the grid.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                    UpdateColumnProfileInGridView(m_objColumnInfo); 
               
                // The combos are filled here, so a window whose Load handler skips SetAttributes
                // does not get them from this method.
                FillOptionType();

                FillCalculationMethodCombo();

                // If the base VisualSettings is non-null, the workspace settings field is applied
                // as it is. Otherwise settings are read from the web store, kept as the workspace
                // settings, and applied.
                if (this.VisualSettings != null)
                {
                   CVisualSettingStructure tmp=  m_objVisualSettingWorkSpace;
                   SetVisualSetting(tmp);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // The menu check marks are set to match the base flags for header, title and
                // float, so the menus show the current state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


                // Workspace entries are replayed before the defaults below are set.
                if (KeyCollForWorkSpace != null && KeyCollForWorkSpace.Count != 0)
                {
                    ProcessFromWorkSpace(KeyCollForWorkSpace);
                }

                // These defaults run last, after any workspace replay. Implied volatility ends up
                // checked, and dividend yield and interest rate end up as "0", no matter what was
                // replayed.
                m_ChkBoxImpliedVolatility.Checked = true;
                m_TxtboxDividendYieldPercent.Text="0";
                m_TxtBoxInterestRatePercent.Text="0";

            }
            catch (Exception ex)
            {
               CErrorLog.WriteLog("CFrmOptionCalculator", "SetAttributes()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Set and UI Component according to setting structure
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
               // The even-row colour is used for both the normal rows and the grid background. The
               // alternating rows use the odd colour, and both row styles share one fore colour.
               m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
               m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor =   f_objVisualSettings.m_stColorOddColor;
               m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
               m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor =  f_objVisualSettings.m_stColorForeColor;
               m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
               m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
               m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // The grid font is built from the structure's name, size and style. If the size is
                // zero or less, the Font constructor throws, and the catch below logs the error.
                Font lobjFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = lobjFont;


                // An empty label colour means none was saved, so the shared market-watch default
                // is used for the back and fore colours.
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name, or a size of 0, falls back to Tahoma 12 with style 1,
                // which is FontStyle.Bold. This keeps the Font constructor from getting an invalid
                // size.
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

                // Header colours change only when the saved value is non-empty. Unlike the label
                // colours there is no default here, so the current header colours are kept.
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The text box height follows its font, so the panel is resized after the label
                // font is set and the label fits exactly.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                // Visual-setting failures are logged at level 1. Settings applied before the
                // failure stay in place.
                CErrorLog.WriteLog("CFrmOptionCalculator", "SetVisualSetting()", ex.Message, 1);
            }
        }


        /// <summary>
        /// Fill Setting Structure from Current UI Component
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created before the try block, so the caller always gets an object.
            // If reading fails partway, the fields after the failure keep their default values.
            CVisualSettingStructure lobjSettings = new CVisualSettingStructure();
            try
            {
                // These reads mirror what SetVisualSetting writes, so saving and then re-applying
                // keeps the look. The font name and style come from the grid's Font, and the size
                // comes from DefaultCellStyle.Font.
                lobjSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                lobjSettings.m_stColorOddColor =  m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                lobjSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                lobjSettings.m_strFontName = m_dgvGridView.Font.Name;
                lobjSettings.m_nFontSize =  m_dgvGridView.DefaultCellStyle.Font.Size;
                lobjSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                lobjSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                lobjSettings.m_stGridColor = m_dgvGridView.GridColor;
                lobjSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                lobjSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // The label's current colours and font are saved as they are, including any
                // defaults that SetVisualSetting filled in.
                lobjSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                lobjSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                lobjSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                lobjSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                lobjSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "FillSettingStructure()", ex.Message, 1);
            }
            return lobjSettings;
        }
    }
}
