using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using FennoRel;
using TickerPlant_NSE;

namespace TickerPlant_UI
{
    #region CFrmCommodityOverViewReport

    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        #region member variables

        private System.Threading.Timer m_TimerGrid;                                   //Timer object for updation of the grid
        private System.Threading.TimerCallback m_TimerCallBackGrid;                   //Timer call back object for updation of the grid
        /// <summary>
        /// Used to tell the first call of the grid update apart from later calls.
        /// </summary>
        private bool m_bIsFirstTime;                                                 //Boolean variable indicating whether that is the first call to the function (fix bug 2561)
        private tagInfoFeedRequestStructure m_stRequestStructure;

        public int m_nRowIndexFromMouseDown;
        private DataGridViewRow m_objDataGridViewRow;

        private DataSet m_objDataSet = null;                                                //For storing the local copy of the dataset contents.

        private CGeneralFeedDataInfo m_objGeneralFeedDataInfo = new CGeneralFeedDataInfo();                           //For the requested dataset

        private int m_nCounter;
        private string[] m_strInputs;

        public int ContinuousContractType = 0;

        private int m_nCurrentFont;                                                      //To store the custom font values.
        private CFrmUISelectFields m_objFrmUISelectFields = null;                        //To maintain the Instance of the ClFrmUISelectFields.

        private Size l_ObjRestoreSize;                                                      //to store the restore size of the window
        private Point l_objLocation;                                                        //to store the window location                                       

        private string m_strDescription;
        private string m_strOptionType;
        private string m_strExpiryDate;
        private double m_nStrikePrice;
        private double m_nDisplayStrikePrice;
        private int m_nMsgCode;
        private int m_nFTCode;                                                           //Feed Type code

        private string m_strInstrument;

        private int m_nIdentifierOfUnderlying;

        private string m_strSeries;

        private Hashtable m_objHashTableEqFAOBroadCastKey;

        private Hashtable m_objHashTableRowIDFTCOde;

        private Hashtable m_objHashTableRowIDFAOKey;

        private Hashtable m_objHashTableValidateInput;

        private string m_strSegment;
        private int m_nSegmentId;
      
        private ArrayList m_objArrLstKeyCollForWorkSpace;
        private string m_strVersionNumber;

        private bool m_bOnlineDataSetFlag;

        private string m_strUserID;

        private bool m_bIsEqMarketStatistics;
        private bool m_bCheckFormLoad;
        #endregion

        #region Init Control
        // components: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_PanelHeader: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ContextMenuStrip: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemPrintPreview: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemPint: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemVisualSettings: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemExportExcel: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemSelectField: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemSaveColumnProfile: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBars: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarNone: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarHorizontal: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarVertical: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemScrollBarBoth: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_PanelLabel: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_PanelBody: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_PanelGridView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_TxtBoxLabel: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemExportToMarketWatch: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)

        // m_ToolStripMenuItemChart: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemGetQuote: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemTimeSales: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemShowHide: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemHeader: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemTitle: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemFloat: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemLabel: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemWindowOption: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemClose: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemMinimize: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemMaximize: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemRestore: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)

        // m_ToolStripMenuItemManageObject: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemCopyObject: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_ToolStripMenuItemCutObject, m_LabelMandi: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated them)
        // m_ComboBoxViewType: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_dgvGridView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)

        private System.Collections.ArrayList f_objLinkListMandiScripMaster = new System.Collections.ArrayList();
        private string m_strSearchGrid = "";
        #endregion

        #region Local Variable

        /// <summary>
        /// -1 means no update time has been recorded yet.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        private string m_strSegmentId = "";

        //For locking the dataset contents during updation...
        private Object m_nLockVar = new Object();

        private ArrayList l_arrWorkSpace = new ArrayList();

        public string m_strFormName = "CFrmCommodityOverViewReport";

        private DataSet DataSetds = new DataSet();    // This DataSet will hold the resulting data

        private DataTable dtDetailGridView = new DataTable();

        

        private DataSet m_objReportDataSet = new DataSet();

        private ArrayList l_arrListGroup = new ArrayList();
        private ArrayList l_arrListSector = new ArrayList();
        private ArrayList l_arrListIndex = new ArrayList();
        private DataSet m_objDataSetForExcel = new DataSet();
        public string m_strWorkspace = string.Empty;
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        public string m_strComboFilters = string.Empty;
        #endregion

        #region Constructor
        private string m_strLastUpdateTime = "";
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        private DataTable dtDistinctRows = new DataTable();
        private bool m_bIsHeaderVisible = true;
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        private ToolTip m_objToolTip = new ToolTip();
        // m_dvgFirstContractView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_dgvSecondContractView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // m_dgvThirdContractView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // label1: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // dtFromDate: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // label2: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // dtToDate: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // btnApply: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // tbTabularView: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // tabPage1: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // tabPage2: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)
        // tabPage3: declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.ControlsAndInitializeComponent.cs (this piece repeated it)

        /// <summary>
        /// Initializes the form, its grids and the chart paths.
        /// </summary>
        public CFrmCommodityOverViewReport()
        {
            try
            {
                InitializeComponent();
                // The same grid properties and handlers are applied to the main grid and all three
                // contract tabs so they behave alike. All four grids share one column-reorder
                // handler and one key handler.
                SetGridProperties(m_dgvGridView, false);
                SetGridProperties(m_dvgFirstContractView, false);
                SetGridProperties(m_dgvSecondContractView, false);
                SetGridProperties(m_dgvThirdContractView, false);
                // Sets the window size from the base-class width and height before m_objSavedWindowSize captures it
                // below.
                this.Size = new Size(m_nWidth, m_nHeight);

                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                m_dgvGridView.EnableHeadersVisualStyles = false;
                m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
                m_dgvGridView.KeyDown += new KeyEventHandler(m_dgvGridView_KeyDown);

                m_dvgFirstContractView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dvgFirstContractView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                m_dvgFirstContractView.EnableHeadersVisualStyles = false;
                m_dvgFirstContractView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
                m_dvgFirstContractView.KeyDown += new KeyEventHandler(m_dgvGridView_KeyDown);

                m_dgvSecondContractView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dgvSecondContractView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                m_dgvSecondContractView.EnableHeadersVisualStyles = false;
                m_dgvSecondContractView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
                m_dgvSecondContractView.KeyDown += new KeyEventHandler(m_dgvGridView_KeyDown);

                m_dgvThirdContractView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dgvThirdContractView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                m_dgvThirdContractView.EnableHeadersVisualStyles = false;
                m_dgvThirdContractView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
                m_dgvThirdContractView.KeyDown += new KeyEventHandler(m_dgvGridView_KeyDown);

                IsLink = true;

                // Each assignment overwrites the one before it, so only the third contract grid's
                // Y position is kept as the grid start location.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_nGridViewStartYLocation = m_dvgFirstContractView.Location.Y;
                m_nGridViewStartYLocation = m_dgvSecondContractView.Location.Y;
                m_nGridViewStartYLocation = m_dgvThirdContractView.Location.Y;

                m_objSavedWindowSize = this.Size;

                NameValueCollection l_objAppSettings = ConfigurationSettings.AppSettings;
                // ToString is called on the indexer result, so if ChartWebPathURL is missing from
                // appSettings this throws a NullReferenceException. The catch then skips creating
                // m_objDataSet, which leaves it null.
                m_strChartWebURL = l_objAppSettings["ChartWebPathURL"].ToString();
                m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

                m_objDataSet = new DataSet();
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "CFrmCommodityOverViewReport()", objException.Message,
                                    Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }
        }

        /// <summary>
        /// Gets or sets m_bIsEqMarketStatistics, which is also read and written directly elsewhere
        /// in the form.
        /// </summary>
        public bool IsLinkEqMarketStatistics
        {
            get { return m_bIsEqMarketStatistics; }
            set { m_bIsEqMarketStatistics = value; }
        }

        /// <summary>
        /// For getting and setting the HashTableRowIDFAOKey
        /// </summary>
        public Hashtable HashTableRowIDFAOKey
        {
            get { return m_objHashTableRowIDFAOKey; }
            set { m_objHashTableRowIDFAOKey = value; }
        }

        /// <summary>
        /// For getting and setting the HashTableEqFAOBroadCastKey
        /// </summary>
        public Hashtable HashTableEqFAOBroadCastKey
        {
            get { return m_objHashTableEqFAOBroadCastKey; }
            set { m_objHashTableEqFAOBroadCastKey = value; }
        }

        /// <summary>
        /// For getting and setting the HashTableValidateInput
        /// </summary>
        public Hashtable HashTableValidateInput
        {
            get { return m_objHashTableValidateInput; }
            set { m_objHashTableValidateInput = value; }
        }

        /// <summary>
        /// For getting and setting the Segment
        /// </summary>
        private string Segment
        {
            get { return m_strSegment; }
            set { m_strSegment = value; }
        }

        /// <summary>
        /// For getting and setting the SegmentId
        /// </summary>
        private int SegmentId
        {
            get { return m_nSegmentId; }
            set { m_nSegmentId = value; }
        }

        /// <summary>
        /// For getting and setting the Description
        /// </summary>
        private string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        /// <summary>
        /// For getting and setting the OptionType
        /// </summary>
        private string OptionType
        {
            get { return m_strOptionType; }
            set { m_strOptionType = value; }
        }

        /// <summary>
        /// For getting and setting the ExpiryDate
        /// </summary>
        private string ExpiryDate
        {
            get { return m_strExpiryDate; }
            set { m_strExpiryDate = value; }
        }

        /// <summary>
        /// For getting and setting the StrikePrice
        /// </summary>
        private double StrikePrice
        {
            get { return m_nStrikePrice; }
            set { m_nStrikePrice = value; }
        }

        /// <summary>
        /// For getting and setting the DisplayStrikePrice
        /// </summary>
        private double DisplayStrikePrice
        {
            get { return m_nDisplayStrikePrice; }
            set { m_nDisplayStrikePrice = value; }
        }

        /// <summary>
        /// For getting and setting the MessageCode
        /// </summary>
        private int MessageCode
        {
            get { return m_nMsgCode; }
            set { m_nMsgCode = value; }
        }

        /// <summary>
        /// For getting and setting the FTCode
        /// </summary>
        private int FTCode
        {
            get { return m_nFTCode; }
            set { m_nFTCode = value; }
        }

        private int IdentifierOfUnderlying
        {
            get { return m_nIdentifierOfUnderlying; }
            set { m_nIdentifierOfUnderlying = value; }
        }

        private string Instrument
        {
            get { return m_strInstrument; }
            set { m_strInstrument = value; }
        }

        private string Series
        {
            get { return m_strSeries; }
            set { m_strSeries = value; }
        }

        /// <summary>
        /// For getting and setting the KeyCollForWorkSpace
        /// </summary>
        public System.Collections.ArrayList KeyCollForWorkSpace
        {
            get { return m_objArrLstKeyCollForWorkSpace; }
            set { m_objArrLstKeyCollForWorkSpace = value; }
        }

        /// <summary>
        /// For getting and setting the VersionNumber
        /// </summary>
        public string VersionNumber
        {
            get { return m_strVersionNumber; }
            set { m_strVersionNumber = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// To get the Commodity Overview window string.
        /// </summary>
        /// <returns></returns>
        public static string GetCommodityOverviewString()
        {
            // This same string is returned as the window name and stored as m_strFormName, so all
            // three must be kept equal.
            return "CFrmCommodityOverViewReport";
        }

        /// <summary>
        /// To set the Visual Setting.
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure object containing visual settings</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies one set of colours and fonts to the main grid and all three contract grids.
            // Any exception is logged and the rest of the settings are skipped, so the grids can
            // be left partly styled.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even row colour, so the empty area below the last
                // row matches the first row.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                m_dvgFirstContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dvgFirstContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dvgFirstContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dvgFirstContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dvgFirstContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dvgFirstContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dvgFirstContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                m_dgvSecondContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvSecondContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvSecondContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvSecondContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvSecondContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvSecondContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvSecondContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                m_dgvThirdContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvThirdContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvThirdContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvThirdContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvThirdContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvThirdContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvThirdContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // A single Font instance is shared by all four grids.
                System.Drawing.Font f_objFont = new Font(f_objVisualSettings.m_strFontName,
                                                            f_objVisualSettings.m_nFontSize,
                                                            f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = f_objFont;
                m_dvgFirstContractView.Font = f_objFont;
                m_dgvSecondContractView.Font = f_objFont;
                m_dgvThirdContractView.Font = f_objFont;

                // Kept for custom painting, which draws text outside the grids' own Font property.
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                // An empty colour in the settings means no colour was chosen, so the label falls
                // back to the terminal defaults.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or a zero font size counts as no label font chosen, and the
                // label falls back to 12 pt Tahoma with style value 1.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font f_objGridFontCurrent = new Font("Tahoma", System.Convert.ToSingle("12"),
                                                                (System.Drawing.FontStyle)(System.Convert.ToInt32("1")));

                    this.m_TxtBoxLabel.Font = f_objGridFontCurrent;
                }
                else
                {
                    System.Drawing.Font f_objGridFontCurrent = new Font(f_objVisualSettings.m_strLblFontName,
                                                                    f_objVisualSettings.m_nLblFontSize,
                                                                    f_objVisualSettings.m_nLblFontStyle);

                    this.m_TxtBoxLabel.Font = f_objGridFontCurrent;
                }

                // The column header colours change only when a value was given. Otherwise the
                // existing header style is left as it is.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                    this.m_dvgFirstContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                    this.m_dgvSecondContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                    this.m_dgvThirdContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                    this.m_dvgFirstContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                    this.m_dgvSecondContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                    this.m_dgvThirdContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                //Fix for PRD Bug no:5713 
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "SetVisualSetting()", objException.Message,
                                    Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }
        }

        /// <summary>
        /// To get the WindowName.
        /// </summary>
        /// <returns>Returns the WindowName as string.</returns>
        public string GetWindowName()
        {
            return "CFrmCommodityOverViewReport";
        }


        /// <summary>
        /// This Function is called while the form is loaded
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void CFrmMandiSpotMarketReport_Load(object sender, EventArgs e)
        {
            try
            {
                #region Init
                // m_objSavedWindowSize is also set in the constructor. It is set again here because the size can
                // change between construction and load.
                bFormLoadFlag = true;
                m_objSavedWindowSize = this.Size;
                BindViewType();

                // A fresh window with no workspace defaults to the last three months. For example,
                // opened on 15 June it shows 15 March to 15 June.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                    dtFromDate.Value = DateTime.Now.AddMonths(-3);
                    dtToDate.Value = DateTime.Now;
                }
                else
                {
                    if (!string.IsNullOrEmpty(m_strWorkspace))
                    {
                        string[] parms;
                        // Workspace string layout split on '~': index 1 view type, 2 segment, 3
                        // segment id, 4 symbol, 5 feed type code, 6 instrument, 7 from date, 8 to
                        // date, 9 insurer type code. Index 0 is not read here. Each index is read
                        // only when the split has more parts than that index, so a short string
                        // just leaves the later settings unchanged. For example "a~Chart~MCX~5"
                        // sets the view type, the segment and the segment id, and nothing else.
                        parms = m_strWorkspace.Split('~');
                        if (parms.Length > 1)
                        {
                            m_ComboBoxViewType.Text = parms[1].ToString();
                        }
                        if (parms.Length > 2)
                        {
                            Segment = parms[2].ToString();
                        }
                        if (parms.Length > 3)
                        {
                            // Convert.ToInt32 throws on text that is not a number. The catch below
                            // then logs the error and skips every later step of the load,
                            // including re-enabling Apply and clearing the workspace flags.
                            SegmentId = Convert.ToInt32(parms[3].ToString());
                        }
                        if (parms.Length > 4)
                        {
                            Symbol = parms[4].ToString();
                        }
                        if (parms.Length > 5)
                        {
                            FTCode = Convert.ToInt32(parms[5].ToString());
                        }
                        if (parms.Length > 6)
                        {
                            Instrument = parms[6].ToString();
                        }
                        if (parms.Length > 7)
                        {
                            // Convert.ToDateTime parses with the current culture, so a date saved
                            // under a different regional format can throw or be read with day and
                            // month swapped.
                            dtFromDate.Value = Convert.ToDateTime(parms[7].ToString());
                        }

                        if (parms.Length > 8)
                        {
                            dtToDate.Value = Convert.ToDateTime(parms[8].ToString());
                        }
                        // An empty insurer type field gives 0 and is not treated as a parse error.
                        if (parms.Length > 9)
                        {
                            if (!string.IsNullOrEmpty(parms[9].ToString()))
                            {
                                InsurerTypeCode = Convert.ToInt32(parms[9].ToString());
                            }
                            else
                            {
                                InsurerTypeCode = 0;
                            }
                        }

                        // Runs only after the fields above are parsed from the workspace, so it
                        // uses the restored segment, symbol, feed type code, instrument and
                        // segment id. A field missing from a short string keeps its previous
                        // value.
                        ShowInfoFromQuickWatch(Segment, Symbol, "XX", 0, 296, FTCode, Instrument, "0", SegmentId);
                    }
                    // A maximized window restores to the default size and location, not the
                    // maximized bounds.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                CUIFunctions.GetUserId(ref m_strUserID);

                btnApply.Enabled = true;
                // Cleared after use so that a later load of this same instance takes the
                // fresh-window path.
                CheckWorkSpaceLoad = false;

                m_bCheckFormLoad = false;

                #endregion
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "CFrmMandiSpotMarketReport_Load()", f_objException.Message, Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }
        }

        #region Events

        /// <summary>
        /// This event is called when Print Preview option is clicked
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                // Tag is dereferenced directly. A window with no Tag throws here, and the
                // exception is only logged.
                string strTag = this.Tag.ToString();
                // Printing and preview cover only the main grid. The contract tabs are not
                // included.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTag);

                PrintPreview();
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemPrintPreview_Click()", objException.Message,
                                    Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }
        }

        /// <summary>
        /// This event is called when Print option is clicked
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strTag = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTag);

                Print();
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemPint_Click()", objException.Message,
                                    Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }
        }

        /// <summary>
        /// This event is called when ExportToExcel option is clicked
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The sheet name is built from the current segment and symbol, and the last update
                // time is added to it when the export runs.
                string strExcelSheetName = "Commodity Overview - " + Segment + "(" + Symbol + ")";
                // Exports m_objDataSetForExcel together with the main grid, not the contract tabs.
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetForExcel, m_dgvGridView,this, "Commodity - Mandi Spot Report",
                                                                                                        strExcelSheetName + m_strLastUpdateTime,"");
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemExportExcel_Click()", objException.Message,
                                        Convert.ToInt16(eLogType.LOG_EXCEPTION));
            }

        }

        #endregion
        #endregion
    }

    #endregion
}
