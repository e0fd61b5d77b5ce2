/*
 * Forward rate calculator window that builds a feed request from the chosen currency pair and
 * month-rate option, and keeps two tables of forward-forward date pairs that other code can read
 * or load as pipe-delimited strings. The constructor sets up the main grid and gives both date
 * tables their four string columns, which the two ArrayList properties depend on by name. On Load,
 * a workspace load restores saved splitter distances; otherwise SetAttributes is called, and in
 * both cases the splitter handlers are attached afterwards. FormAndProcessRequest fills a fresh
 * request structure from the combo box text and hands it to ProcessWebRequest, which starts the
 * asynchronous process.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

using TickerPlant_Common;
using FennoRel;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_Global;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Variables

        #region Constant Variables

        private const string TERMINAL_NA_STRING = "NA";
        /// <summary>
        /// Passed as the source name to the CErrorLog.WriteLog calls in this class's catch blocks,
        /// so their log entries can be traced to this window.
        /// </summary>
        private const string TERMINAL_FWDCALCULATOR_APP_FILENAME = "FrmFWDRateCalculator.cs";

        #endregion Constant

        /// <summary>
        /// Replaced with a new structure on each FormAndProcessRequest call, so no segment,
        /// instrument type or filter carries over from an earlier currency choice.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUIVisualSettings m_objVisualSettings;

        #region Public Delegates & Events

        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        public event GetEventBCastRequest GetEventBCastRequestEvnt;

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        public event UIPictureChange OnUIPictureChangeEvent;

        #endregion

        /// <summary>
        /// Created once per form and bound to OpenExcel; because a field initializer cannot refer
        /// to instance members, OpenExcel has to be static for this line to compile.
        /// </summary>
        private DelegateOpenExcelFWDCalc m_objDelegateOpenExcelFWDCalc = new DelegateOpenExcelFWDCalc(OpenExcel);

        #region Private Variables

        private bool m_bIsFirstTime;
        private string m_strFWDCalcCurrencyName = "";
        private string m_strFWDCalcMonthRates = "";
        private int m_nDefaultDivisionFactor;
        private int m_nDefaultFormatConverter;
        private DataSet m_objDataSet = new DataSet();
        private StringBuilder m_strHolidayList = new StringBuilder();
        private StringBuilder m_strUSDHolidayList = new StringBuilder();
        private StringBuilder m_strINRHolidayList = new StringBuilder();
        private StringBuilder m_strSecondCountryHolidayList = new StringBuilder();
        private DataView l_objFwdDataView = new DataView();
        private string m_strLastUpdateTime = "";
        private DataTable m_objDataTableNew;
        private int m_nCurrentFont;
        private CFrmCalender m_objCalender;
        private double m_db1WeekDaysDifference;
        private double m_dbDaysDifferenceForSN;
        private System.Windows.Forms.ListView l_ListView = new ListView();
        private DateTime m_dtCalculateCurrentDate = new DateTime();
        private DateTime m_dtCalculateT2date = new DateTime();
        private DateTime m_dtCalculateT1date = new DateTime();
        private DateTime m_dtCalculateT3date = new DateTime();
        private DateTime m_dtCalculateSpotdate = new DateTime();
        private int m_nRowIndex;
        private bool m_bShowCalendar;
        private ArrayList l_nBuySellRate = new ArrayList();
        private ArrayList m_arrKeys = new ArrayList();
        private ArrayList m_arrSpotKey = new ArrayList();
        private ArrayList m_arrFwdKey = new ArrayList();
        private System.Collections.Hashtable l_objHashKeyCheck = new Hashtable();
        private ArrayList m_objArrayListKeyCheck = new ArrayList();
        private ArrayList l_ArrayGridBitValue = new ArrayList();
        private ArrayList l_ArrayGridAskValue = new ArrayList();
        private DataTable m_dtUSDINRCOMPmonthEndDataTable;
        private bool l_bGridCellPaint;
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        private System.Drawing.Color m_UpTickColor = Color.Green;
        private System.Drawing.Color m_DownTickColor = Color.Red;
        private System.Drawing.Color m_DefaultColor;
        private System.Drawing.Color m_DefaultOldColor;
        private bool m_bIsCalculatedGridSelected = false;
        private bool m_bIsCalculatedGridSelectedByKeyDown = false;
        private bool m_bIsForwardGridSelected = false;
        private bool m_bIsForwardGridSelectedByKeyDown = false;
        /// <summary>
        /// Starts at -1, below any valid grid row index, so no row counts as selected until one is
        /// chosen.
        /// </summary>
        private int m_nRowNumber = -1;
        /// <summary>
        /// Same -1 starting value as m_nRowNumber, kept separately for selections made with the
        /// keyboard.
        /// </summary>
        private int m_nRowNumberByKeyDown = -1;
        private bool m_bIsForwardGridAddLastRow = true;
        private bool m_bIsBrokenDateGridAddLastRow = true;
        private int l_bGridSpotRateLiveData;
        private double l_nSpotRateBidPriceLive;
        private double l_nSpotRateAskPriceLive;
        private ArrayList l_ArrayGridBitLiveValue = new ArrayList();
        private ArrayList l_ArrayGridAskLiveValue = new ArrayList();
        /// <summary>
        /// Backing table for FwdFwdsCalcMonthEndDateArrayList; its BaseSymbol, BaseDate, FwdSymbol
        /// and FwdDate columns are added in the constructor, not here.
        /// </summary>
        private DataTable m_objMonthEndFwdDateDataTable = new DataTable();
        /// <summary>
        /// Backing table for FwdFwdsCalcMonthWiseDateArrayList, with the same four columns added in
        /// the constructor.
        /// </summary>
        private DataTable m_objMonthWiseFwdDateDataTable = new DataTable();
        private bool m_bSetMainSplitDistance;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        private Hashtable m_objSymbolAndDateHashTable = new Hashtable();
        private ArrayList m_objCalclatedDatesArrList = new ArrayList();
        /// <summary>
        /// Set by FormAndProcessRequest to mirror CheckWorkSpaceLoad at the time the request is
        /// built.
        /// </summary>
        private bool m_bIsLoadWorkSpace;
        /// <summary>
        /// Backs IsMIDChecked and starts as true.
        /// </summary>
        private bool m_IsMidCheck = true;
        private string m_strTempLUT = "";
        private System.Windows.Forms.ComboBox m_objComboBox;
        private CFrmUISelectFields m_objFrmUISelectFields;
        #endregion

        #region Public Variables

        /// <summary>
        /// Plain read/write access to m_IsMidCheck; no validation or side effect on set.
        /// </summary>
        public bool IsMIDChecked
        {
            get
            {
                return m_IsMidCheck;
            }
            set
            {
                m_IsMidCheck = value;
            }
        }

        /// <summary>
        /// Returns the form's own list, not a copy, so items a caller adds or removes change the
        /// list the form holds.
        /// </summary>
        public ArrayList CalclatedDatesArrList
        {
            get
            {
                return m_objCalclatedDatesArrList;
            }
        }

        /// <summary>
        /// The getter builds a new list on every call, one string per table row in
        /// BaseSymbol|BaseDate|FwdSymbol|FwdDate order; an empty table yields an empty list, not
        /// null.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthEndDateArrayList
        {
            get
            {
                ArrayList l_objarrOfMonthEndDateFwdDates = new ArrayList();
                if (m_objMonthEndFwdDateDataTable.Rows.Count > 0)
                {
                    for (int l_nCount = 0; l_nCount < m_objMonthEndFwdDateDataTable.Rows.Count; l_nCount++)
                    {
                        // Bsymbol|BaseDate|FwdSymbol|FwdDate 
                        string l_strOfMonthEndDateFwdDates = Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[l_nCount]["BaseSymbol"]) + '|' + Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[l_nCount]["BaseDate"]) + '|' + Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[l_nCount]["FwdSymbol"]) + '|' + Convert.ToString(m_objMonthEndFwdDateDataTable.Rows[l_nCount]["FwdDate"]);
                        // A row with BaseSymbol X, BaseDate P, FwdSymbol Y and FwdDate Q becomes
                        // "X|P|Y|Q", the same shape the setter splits back into four parts.
                        l_objarrOfMonthEndDateFwdDates.Add(l_strOfMonthEndDateFwdDates);
                    }
                }
                return l_objarrOfMonthEndDateFwdDates;
            }
            // The setter appends rows and never clears the table, so assigning the same list twice
            // leaves each row in the table twice; a null value throws at the Count check, which
            // sits outside the try.
            set
            {
                ArrayList l_objarrOfMonthEndDateFwdDates = new ArrayList();
                // The new ArrayList created just above is replaced by value, so the loop reads the
                // caller's list directly.
                l_objarrOfMonthEndDateFwdDates = value;
                if (l_objarrOfMonthEndDateFwdDates.Count > 0)
                {
                    for (int l_nCount = 0; l_nCount < l_objarrOfMonthEndDateFwdDates.Count; l_nCount++)
                    {
                        string l_strOfMonthEndDateFwdDates = Convert.ToString(l_objarrOfMonthEndDateFwdDates[l_nCount]);
                        // Only entries that split into exactly four parts are added; "A|B|C"
                        // (three parts) or "A|B|C|D|E" (five parts) are passed over without any
                        // message, and a symbol that itself contains '|' shifts every later field.
                        string[] strSplit = l_strOfMonthEndDateFwdDates.Split('|');
                        // Each entry has its own try, so an exception while adding one row is
                        // swallowed and the remaining entries are still loaded.
                        try
                        {
                            if (strSplit.Length == 4)
                            {
                                string l_strBaseSymbol = strSplit[0];
                                string l_strBaseDate = strSplit[1];
                                string l_strFwdSymbol = strSplit[2];
                                string l_strFwdDate = strSplit[3];
                                DataRow l_ObjMonthEndNewRow;
                                l_ObjMonthEndNewRow = m_objMonthEndFwdDateDataTable.NewRow();
                                l_ObjMonthEndNewRow["BaseSymbol"] = l_strBaseSymbol;
                                l_ObjMonthEndNewRow["BaseDate"] = l_strBaseDate;
                                l_ObjMonthEndNewRow["FwdSymbol"] = l_strFwdSymbol;
                                l_ObjMonthEndNewRow["FwdDate"] = l_strFwdDate;
                                // The columns were added without a type, so they hold strings;
                                // dates stay in whatever text form the caller supplied.
                                m_objMonthEndFwdDateDataTable.Rows.Add(l_ObjMonthEndNewRow);

                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same round trip as FwdFwdsCalcMonthEndDateArrayList, but over
        /// m_objMonthWiseFwdDateDataTable.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthWiseDateArrayList
        {
            get
            {
                // A fresh list on every call; editing it does not change the table.
                ArrayList l_objarrOfMonthWiseDateFwdDates = new ArrayList();
                if (m_objMonthWiseFwdDateDataTable.Rows.Count > 0)
                {
                    for (int l_nCount = 0; l_nCount < m_objMonthWiseFwdDateDataTable.Rows.Count; l_nCount++)
                    {
                        // Bsymbol|BaseDate|FwdSymbol|FwdDate 
                        string l_strOfMonthWiseDateFwdDates = Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[l_nCount]["BaseSymbol"]) + '|' + Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[l_nCount]["BaseDate"]) + '|' + Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[l_nCount]["FwdSymbol"]) + '|' + Convert.ToString(m_objMonthWiseFwdDateDataTable.Rows[l_nCount]["FwdDate"]);
                        // Same four-part "BaseSymbol|BaseDate|FwdSymbol|FwdDate" order as the
                        // month-end property, so a list read here can be assigned back to this
                        // property.
                        l_objarrOfMonthWiseDateFwdDates.Add(l_strOfMonthWiseDateFwdDates);
                    }
                }
                return l_objarrOfMonthWiseDateFwdDates;
            }
            // Appends without clearing, like the month-end setter; a null value throws at the
            // Count check outside the try.
            set
            {
                ArrayList l_objarrOfMonthWiseDateFwdDates = new ArrayList();
                l_objarrOfMonthWiseDateFwdDates = value;
                if (l_objarrOfMonthWiseDateFwdDates.Count > 0)
                {
                    for (int l_nCount = 0; l_nCount < l_objarrOfMonthWiseDateFwdDates.Count; l_nCount++)
                    {
                        string l_strOfMonthWiseDateFwdDates = Convert.ToString(l_objarrOfMonthWiseDateFwdDates[l_nCount]);
                        string[] strSplit = l_strOfMonthWiseDateFwdDates.Split('|');
                        try
                        {
                            // Entries with any other part count are skipped silently, as in the
                            // month-end setter.
                            if (strSplit.Length == 4)
                            {
                                string l_strBaseSymbol = strSplit[0];
                                string l_strBaseDate = strSplit[1];
                                string l_strFwdSymbol = strSplit[2];
                                string l_strFwdDate = strSplit[3];
                                DataRow l_ObjMonthWiseNewRow;
                                l_ObjMonthWiseNewRow = m_objMonthWiseFwdDateDataTable.NewRow();
                                l_ObjMonthWiseNewRow["BaseSymbol"] = l_strBaseSymbol;
                                l_ObjMonthWiseNewRow["BaseDate"] = l_strBaseDate;
                                l_ObjMonthWiseNewRow["FwdSymbol"] = l_strFwdSymbol;
                                l_ObjMonthWiseNewRow["FwdDate"] = l_strFwdDate;
                                // Stored as strings, because the constructor adds these columns
                                // without a type.
                                m_objMonthWiseFwdDateDataTable.Rows.Add(l_ObjMonthWiseNewRow);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        #endregion

        #region Private DataMembers

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.SplitContainer m_SplitContainerMain;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_LabelCurrencyName;
        private CTickerPlantComboBox m_TPComboBoxCurrencyName;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private CTickerPlantComboBox m_TPComboBoxMonthRates;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelete;
        private CTickerPlantComboBox m_TPComboBoxFormat;
        private System.Windows.Forms.Label m_LabelFormat;

        private System.Windows.Forms.SplitContainer m_splitContainerCalculation;
        private System.Windows.Forms.DataGridView m_dgvGridViewCalculator;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.DataGridView m_dgvGridViewForwards;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItembrokenFwd;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemfwdFwd;
        private DataGridViewImageColumn Column1;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Days;
        private DataGridViewTextBoxColumn SPOT_RATE_BID;
        private DataGridViewTextBoxColumn SPOT_RATE_ASK;
        private DataGridViewTextBoxColumn SWAP_POINT_BID;
        private DataGridViewTextBoxColumn SWAP_POINT_ASK;
        private DataGridViewTextBoxColumn FORWARD_RATE_BID;
        private DataGridViewTextBoxColumn FORWARD_RATE_ASK;
        private DataGridViewComboBoxColumn BaseDateSymbolsColumn;
        private DataGridViewImageColumn BaseDateImageColumn;
        private DataGridViewTextBoxColumn BaseDate;
        private DataGridViewTextBoxColumn FF1OutrightBid;
        private DataGridViewTextBoxColumn FF1OutrightAsk;
        private DataGridViewComboBoxColumn ForwardDateSymbolsCoulmn;
        private DataGridViewImageColumn ForwardDateImageColumn;
        private DataGridViewTextBoxColumn ForwardDate;
        private DataGridViewTextBoxColumn FF2OutrightBid;
        private DataGridViewTextBoxColumn FF2OutrightAsk;
        private DataGridViewTextBoxColumn DaysColumn;
        private DataGridViewTextBoxColumn FFBid;
        private DataGridViewTextBoxColumn FFAsk;
        private DataGridViewTextBoxColumn FFOutrightBid;
        private DataGridViewTextBoxColumn FFOutrightAsk;
        private DataGridViewTextBoxColumn SpotBid;
        private DataGridViewTextBoxColumn SpotAsk;
        private DataGridViewTextBoxColumn FF1Bid;
        private DataGridViewTextBoxColumn FF1Ask;
        private DataGridViewTextBoxColumn FF2Bid;
        private DataGridViewTextBoxColumn FF2Ask;
        private CheckBox m_checkBoxMid;
        private ToolStripMenuItem selectFieldsToolStripMenuItem;
        #endregion

        #endregion Variables

        #region Constructor

        /// <summary>
        /// InitializeComponent runs outside the try, so a failure building the controls reaches the
        /// caller, while failures in the setup after it are only logged.
        /// </summary>
        public CFrmFWDRateCalculator()
        {
            InitializeComponent();
            try
            {
                SetGridProperties(m_dgvGridView, false);
                this.m_dgvGridView.AllowUserToOrderColumns = false;
                // The form is sized from m_nWidth and m_nHeight, and that size is recorded as the
                // saved window size; Load records it again later.
                Size = new Size(m_nWidth, m_nHeight);
                // Remembers where the grid starts vertically before any resizing changes its
                // position.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
                // Column names must match the strings used by the two ArrayList properties; if
                // anything above throws first, these columns are never added and later setter
                // calls fail inside their per-entry try blocks.
                m_objMonthEndFwdDateDataTable.Columns.Add("BaseSymbol");
                m_objMonthEndFwdDateDataTable.Columns.Add("BaseDate");
                m_objMonthEndFwdDateDataTable.Columns.Add("FwdSymbol");
                m_objMonthEndFwdDateDataTable.Columns.Add("FwdDate");

                m_objMonthWiseFwdDateDataTable.Columns.Add("BaseSymbol");
                m_objMonthWiseFwdDateDataTable.Columns.Add("BaseDate");
                m_objMonthWiseFwdDateDataTable.Columns.Add("FwdSymbol");
                m_objMonthWiseFwdDateDataTable.Columns.Add("FwdDate");
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; construction still completes, with
                // whatever setup ran before the failure.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CFrmFWDRateCalculator()", ex.Message, 3);
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Restores layout only when a workspace is being loaded, otherwise applies default
        /// attributes, and in both cases attaches the splitter handlers at the end.
        /// </summary>
        private void CFrmFWDRateCalculator_Load(object sender, EventArgs e)
        {
            try
            {
                // Captured again here because the size may have changed between construction and
                // Load.
                this.m_objSavedWindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A saved distance is applied only when it lies strictly between 0 and the
                    // form height; for example, 250 with a height of 400 is applied, while 0 or
                    // 450 keeps the designer's distance.
                    if (MainSplitterDistance > 0 && MainSplitterDistance < this.Height)
                    {
                        // Records that a saved main splitter distance was restored, set just
                        // before the assignment.
                        m_bSetMainSplitDistance = true;
                        this.m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                    }
                    // The middle splitter is checked against the form height as well, not against
                    // the size of its own container.
                    if (MiddleSplitterDistance > 0 && MiddleSplitterDistance < this.Height)
                    {
                        this.m_splitContainerCalculation.SplitterDistance = MiddleSplitterDistance;
                    }
                    // For a window saved maximized, the restore size and location come from the
                    // default values, so restoring later returns it to the default bounds rather
                    // than a saved normal size.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = (Size)m_objDefaultSize;
                        m_objLocation = (Point)m_objDefaultLocation;

                    }
                }
                // The handlers are attached only after the distances are set, so the programmatic
                // SplitterDistance assignments above do not run them.
                this.m_SplitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                this.m_SplitContainerMain.SizeChanged += new EventHandler(m_SplitContainerMain_SizeChanged);
                this.m_splitContainerCalculation.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(m_splitContainerCalculation_SplitterMoved);
                this.m_splitContainerCalculation.SizeChanged += new EventHandler(m_splitContainerCalculation_SizeChanged);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CFrmFWDRateCalculator_Load()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds the request from m_TPComboBoxCurrencyName and m_TPComboBoxMonthRates text and
        /// sends it through ProcessWebRequest; the message code is the same for every pair, and
        /// only segment, instrument type and filter vary.
        /// </summary>
        public void FormAndProcessRequest()
        {
            string l_strFilterdata = "";
            string l_strSymbolName = "";
            try
            {
                // Records whether this request comes from a workspace load.
                if (CheckWorkSpaceLoad)
                {
                    m_bIsLoadWorkSpace = true;
                }
                else
                {
                    m_bIsLoadWorkSpace = false;
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FWD_RATE_CALCULATOR_USDINR);
                string l_strData = m_TPComboBoxCurrencyName.Text;
                // Matching is exact and case-sensitive on the displayed text; text not listed
                // falls to default, which leaves segment and instrument type as the new structure
                // set them and the filter empty.
                switch (l_strData)
                {
                    // USDINR sets segment and type but no filter, so an empty filter byte array is
                    // sent.
                    case "USDINR":
                        m_stRequestStructure.l_nSegmentId = 17;
                        m_stRequestStructure.l_nInstrumentType = 2;
                        break;
                    case "EURINR":
                    case "GBPINR":
                    case "JPYINR":
                    case "AUDINR":
                    case "CHFINR":
                    case "NZDINR":
                    case "SGDINR":
                    case "NOKINR":
                    case "CADINR":
                    case "THBINR":
                    case "ZARINR":
                        case "AEDINR":
                        case "CNYINR":
                        // The symbol is the trimmed pair name with "COMP" appended, for example
                        // "EURINR" becomes "EURINRCOMP".
                        l_strSymbolName = m_TPComboBoxCurrencyName.Text.Trim() + "COMP";
                        m_stRequestStructure.l_nSegmentId = 17;
                        m_stRequestStructure.l_nInstrumentType = 2;
                        // Only the "Month End Rates" choice changes the first filter value, and
                        // only for EURINR, GBPINR and JPYINR.
                        if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                        {
                            if (m_TPComboBoxCurrencyName.Text == "EURINR")
                            {
                                // For EURINR with month-end rates the filter is "|1079=
                                // 2|1081=EURINRCOMP|"; note the space after the first '=' and none
                                // after the second.
                                l_strFilterdata = "|" + 1079 + "= 2" + "|" + 1081 + "=" + l_strSymbolName + "|";
                            }
                            else if (m_TPComboBoxCurrencyName.Text == "GBPINR")
                            {
                                l_strFilterdata = "|" + 1079 + "= 3" + "|" + 1081 + "=" + l_strSymbolName + "|";
                            }
                            else if (m_TPComboBoxCurrencyName.Text == "JPYINR")
                            {
                                l_strFilterdata = "|" + 1079 + "= 4" + "|" + 1081 + "=" + l_strSymbolName + "|";
                            }
                            else
                            {
                                // Every other listed INR pair under month-end rates gets the same
                                // value 1 used when month-end rates are not chosen.
                                l_strFilterdata = "|" + 1079 + "= 1" + "|" + 1081 + "=" + l_strSymbolName + "|";
                            }
                        }
                        else
                        {
                            // For example, GBPINR with any other month-rate choice yields "|1079=
                            // 1|1081=GBPINRCOMP|".
                            l_strFilterdata = "|" + 1079 + "= 1" + "|" + 1081 + "=" + l_strSymbolName + "|";
                        }
                        break;
                    case "EURUSD":
                    case "AUDUSD":
                    case "GBPUSD":
                    case "USDCHF":
                    case "USDCAD":
                    case "USDJPY":
                    case "NZDUSD":
                    case "USDSGD":
                    case "USDNOK":
                    case "USDMYR":
                    case "USDZAR":
                    case "USDPLN":
                    case "USDSEK":
                    case "AEDUSD":
                        // Cross pairs use segment 12 and instrument type 1, and the filter carries
                        // only the raw pair name, for example "|1081=EURUSD|".
                        m_stRequestStructure.l_nSegmentId = 12;
                        m_stRequestStructure.l_nInstrumentType = 1;
                        l_strFilterdata = "|" + 1081 + "=" + this.m_TPComboBoxCurrencyName.Text.Trim() + "|";
                        break;
                        // NDFINR keeps its name without the "COMP" suffix, giving "|1079=
                        // 1|1081=NDFINR|".
                        case "NDFINR":
                        l_strSymbolName = this.m_TPComboBoxCurrencyName.Text.Trim();
                        m_stRequestStructure.l_nSegmentId = 17;
                        m_stRequestStructure.l_nInstrumentType = 2;
                        l_strFilterdata = "|" + 1079 + "= 1" + "|" + 1081 + "=" + l_strSymbolName + "|";
                        break;
                    default:
                        break;
                }
                // ASCII encoding turns any non-ASCII character into '?', and an empty filter
                // becomes an empty byte array.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterdata);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                // An exception before ProcessWebRequest means no request is sent; it is only
                // logged here.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FormAndProcessRequest()", ex.Message, 3);
            }
        }

        #region Web Service Callback Functions
        /// <summary>
        /// Processes the Web Request asynchronously.
        /// </summary>
        /// <param name="f_objWindow">Object representing the window from which the request is originating.</param>
        /// <param name="f_stInfoFeedRequestStructure">Structure containing Message Code and other data for the request.</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        #endregion

        #endregion Methods
    }
}
