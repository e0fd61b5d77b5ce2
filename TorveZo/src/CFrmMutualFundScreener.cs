/*
 * Implements a mutual fund screener window on top of the asynchronous base form, with check combo
 * boxes for fund name, scheme type, plan and scheme category, an order-by combo and a paging grid
 * of results. The constructor builds the controls, blanks every range bound in a fresh
 * CMFScreenerConfig and wires the inner grid's events. Load either applies default attributes or
 * restores the saved check state from a workspace. A data request is built in
 * FormAndProcessRequest and started through ProcessWebRequest. FillFilterCriteria turns the
 * selections into a pipe-delimited key=value string and switches between a list mode and a detail
 * mode on m_bCheckRequestNAVReportDetail.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Resources;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_UI.Properties;
using FennoRel;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;



namespace TorveZo
{
    public partial class CFrmMutualFundScreener : TickerPlant_UI.frmUIBaseAsync
    {
        #region UserDefined Delegates

        #endregion

        #region UserDefined Delegate Instances

        #endregion

        #region UserDefined Attributes

        #region Constants

        /// <summary>
        /// Captions for the plan check combo; the first one is the entry that stands for every plan
        /// at once.
        /// </summary>
        private const string TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM = "Select All";
        private const string TICKERPLANT_MF_PLAN_COMBO_SECOND_ITEM = "Regular";
        private const string TICKERPLANT_MF_PLAN_COMBO_THIRD_ITEM = "Direct";
        
        /// <summary>
        /// Captions for the order-by combo, one per column the results can be sorted on, from the
        /// scheme name through each return period.
        /// </summary>
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_FIRST_ITEM = "Scheme Name";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_SECOND_ITEM = "Latest NAV";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_THIRD_ITEM = "Chg on 1 Wk";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_FOURTH_ITEM = "Chg on 1 Month";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_FIFTH_ITEM = "Chg on 3 Month";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_SIXTH_ITEM = "Chg on 6 Month";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_SEVENTH_ITEM = "Chg on 1 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_EIGHT_ITEM = "Chg on 3 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_NINE_ITEM = "Chg on 5 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_TEN_ITEM = "Chg on 10 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_ELEVEN_ITEM = "Chg on 15 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_TWELVE_ITEM = "Chg on 20 Year";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_ONE_DAY = "Chg on 1 Day";
        private const string TICKERPLANT_MF_ORDER_BY_COMBO_THREE_DAY = "Chg on 3 Day";

        /// <summary>
        /// Label prefixes that read a range bound back to the user, each followed by the value it
        /// describes.
        /// </summary>
        private const string TICKERPLANT_MF_NAV_MIN_CONST = "Latest NAV (Min): ";
        private const string TICKERPLANT_MF_NAV_MAX_CONST = "Latest NAV (Max): ";
        private const string TICKERPLANT_MF_1WR_MIN_CONST = "1 Week Returns % (Min): ";
        private const string TICKERPLANT_MF_1WR_MAX_CONST = "1 Week Returns % (Max): ";
        private const string TICKERPLANT_MF_1MR_MIN_CONST = "1 Month Returns % (Min): ";
        private const string TICKERPLANT_MF_1MR_MAX_CONST = "1 Month Returns % (Max): ";
        private const string TICKERPLANT_MF_3MR_MIN_CONST = "3 Month Returns % (Min): ";
        private const string TICKERPLANT_MF_3MR_MAX_CONST = "3 Month Returns % (Max): ";
        private const string TICKERPLANT_MF_6MR_MIN_CONST = "6 Month Returns % (Min): ";
        private const string TICKERPLANT_MF_6MR_MAX_CONST = "6 Month Returns % (Max): ";
        private const string TICKERPLANT_MF_1YR_MIN_CONST = "1 Year Returns % (Min): ";
        private const string TICKERPLANT_MF_1YR_MAX_CONST = "1 Year Returns % (Max): ";

        /// <summary>
        /// Prefix placed before the chosen order-by caption when the current settings are shown as
        /// text.
        /// </summary>
        private const string TICKERPLANT_MF_ORDER_BY_CONST = "Order By: ";

        #endregion

        #region Variables

        /// <summary>
        /// Snapshot of the rows the grid shows, rebuilt by m_dgvGridView_DataSourceChanged each
        /// time the grid gets a new data view.
        /// </summary>
        private DataTable m_objDataTableMain=null;
        /// <summary>
        /// Request sent by FormAndProcessRequest; it is replaced with a new structure on every
        /// call, so no field carries over from an earlier request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Working copy of the screener settings, kept apart from m_objMFScreenerConfig, which the
        /// constructor creates.
        /// </summary>
        private CMFScreenerConfig m_objMFScreenerConfigTemp = null;
        private CFrmUISelectFields m_objFrmUISelectFields;


        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        #endregion

        #region UI Components

        #region UI Components

        #region ListItems

        #region UI Components Controls

        #region Header
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Label m_LabelSchemeType;
        private System.Windows.Forms.Label m_LabelMutualFundName;
        #endregion

        private FennoRel.TickerPlantPagingDataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        
        private System.Windows.Forms.ToolTip m_ToolTipCompareFunds;

        private System.Windows.Forms.Button m_BtnApply;

        #region Panel
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;

        #endregion

        #region Menu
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        #endregion

        private System.Windows.Forms.Label m_LabelOrderBy;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxOrderBy;
        private System.Windows.Forms.Button m_btnFilters;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxMutualFundName;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxSchemeType;

        private System.Windows.Forms.Label m_LabelPlan;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxPlan;

        private System.Windows.Forms.Label m_LabelMainSchemeCategory;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMainSchemeCategory;

        private System.Windows.Forms.Label m_LabelSubSchemeCategory;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxSchemeCategory;

        private System.Windows.Forms.Label m_LabelSchemeName;
        private System.Windows.Forms.TextBox m_TextBoxSchemeName;

        #endregion

        #endregion

        #endregion

        #endregion

        #region ConfigProperty Variables

        /// <summary>
        /// Backs the scheme name text box; on a workspace load, CFrmMutualFundScreener_Load writes
        /// this value into m_TextBoxSchemeName.
        /// </summary>
        public string SchemeName
        {
            get { return m_strSchemeNameTextBox; }
            set { m_strSchemeNameTextBox = value; }
        }
        #endregion

        #region Other Variables
        /// <summary>
        /// Check state of the fund name combo; the value "ALL" makes Load show "ALL" as the combo
        /// text, and FillFilterCriteria copies it into m_strMutualFundNames.
        /// </summary>
        public string ItemCheck
        {
            get { return m_strItemCheck; }
            set { m_strItemCheck = value; }
        }
        /// <summary>
        /// Check state of the category combo, copied into m_strSchemeCategoryName by
        /// FillFilterCriteria in list mode.
        /// </summary>
        public string ItemCheckCategory
        {
            get { return m_strItemCheckCategory; }
            set { m_strItemCheckCategory = value; }
        }
        /// <summary>
        /// Check state of the scheme type combo; "ALL" sets the combo text to "ALL" on load, and
        /// FillFilterCriteria copies the value into m_strSchemeType.
        /// </summary>
        public string ItemCheckSchemeType
        {
            get { return m_strItemCheckSchemeType; }
            set { m_strItemCheckSchemeType = value; }
        }
        /// <summary>
        /// Scheme type and category codes for a detail request; FillFilterCriteria builds a detail
        /// filter only when both the category code and the scheme type code are above zero.
        /// </summary>
        private int m_nSchemeTypeForDetail = 0;
        private int m_nSchemeCategoryCodeForDetail = 0;
        private string m_strSchemeTypeForDetail = "";
        private string m_strSchemeCategoryCodeForDetail = "";
        /// <summary>
        /// Views and flags for the two request kinds; m_bCheckRequestNAVReportDetail picks the
        /// detail branch in FillFilterCriteria, which clears it again after use.
        /// </summary>
        private DataView m_DataViewNAVReport = new DataView();
        private bool m_bCheckRequestNAVReportDetail = false;
        private bool m_bCheckRequestNAVReportLoad = false;
        private bool m_bIsComingFromWorkSpace = false;

        private string m_strMainSchemeCategory = "";
        /// <summary>
        /// Plan entries for the plan combo, and the plans currently checked.
        /// </summary>
        private ArrayList m_PlanArrayList = new ArrayList();
        private ArrayList m_PlanArrayListCheck = new ArrayList();

        /// <summary>
        /// Category lists: one for the main categories and one sub-category list per main category,
        /// so the sub-category combo can be refilled from the list that matches the main choice.
        /// </summary>
        private ArrayList m_CategoryArrayList = new ArrayList();
        private ArrayList m_SubAllCategoryArrayList = new ArrayList();
        private ArrayList m_SubEquityCategoryArrayList = new ArrayList();
        private ArrayList m_SubHybridCategoryArrayList = new ArrayList();
        private ArrayList m_SubDebtCategoryArrayList = new ArrayList();
        private ArrayList m_SubSolutionOrientedCategoryArrayList = new ArrayList();
        private ArrayList m_SubOtherCategoryArrayList = new ArrayList();

        private ArrayList m_SchemeCategoryArrayListCheck = new ArrayList();
        private bool m_bCheckRequestNAVReportPortfolioDetails = false;
        private DataView m_DataViewNAVReportDetails = new DataView();

        private string m_strSchemeDetails = "";

        /// <summary>
        /// Lower and upper bound pairs for the latest NAV, each return period and AUM, all starting
        /// at zero.
        /// </summary>
        private double m_dLatestNAVFrom = 0.00;
        private double m_dLatestNAVTo = 0.00;
        private double m_d1WFrom = 0.00;
        private double m_d1WTo = 0.00;
        private double m_d1MFrom = 0.00;
        private double m_d1MTo = 0.00;
        private double m_d3MFrom = 0.00;
        private double m_d3MTo = 0.00;
        private double m_d6MFrom = 0.00;
        private double m_d6MTo = 0.00;
        private double m_d1YFrom = 0.00;
        private double m_d1YTo = 0.00;
        private double m_d3YFrom = 0.00;
        private double m_d3YTo = 0.00;
        private double m_d5YFrom = 0.00;
        private double m_d5YTo = 0.00;
        private double m_d10YFrom = 0.00;
        private double m_d10YTo = 0.00;
        private double m_d15YFrom = 0.00;
        private double m_d15YTo = 0.00;
        private double m_d20YFrom = 0.00;
        private double m_d20YTo = 0.00;
        private double m_d1DFrom = 0.00;
        private double m_d1DTo = 0.00;
        private double m_d3DFrom = 0.00;
        private double m_d3DTo = 0.00;
        private double m_dAUMFrom = 0.00;
        private double m_dAUMTo = 0.00;

        /// <summary>
        /// Data set that holds the filter values.
        /// </summary>
        private DataSet m_objDataSetFilter = new DataSet();

        private int m_nMFSchemeType = 0;
        private string m_strOrderBy = "";
        private int m_nSchemeCategory = 0;

        private int m_nMsgType = 1;//1-NAV Report Load OR 2-NAV Report Detail
        /// <summary>
        /// View mode name kept as a string, starting as "CompactChart".
        /// </summary>
        private string m_strViewType = "CompactChart";
        public string m_strFormName = "CFrmMutualFundScreener";
        private System.Data.DataSet m_objDataSet = new DataSet();
        private string m_strMutualFundNames = "";
        private string m_strSchemeCategoryName = "";
        private string m_strPlan = "";
        private string m_strSchemeNameTextBox = "";
        /// <summary>
        /// Names, types and keys of the fund and scheme in use; m_strSchemeName becomes the 1043
        /// value of a detail filter.
        /// </summary>
        private string m_strMutualFundKey = "";
        private string m_strSchemeType = "";
        private string m_strSchemeName = "";

        /// <summary>
        /// Codes resolved from the lookup tables: FillSchemeType leaves its result in m_nSchemeType
        /// and FillSchemeCategory leaves its result in m_nSchemeCategoryCode.
        /// </summary>
        private int m_nSchemeType = 0;
        private int m_nSchemeCategoryCode = 0;

        /// <summary>
        /// Lookup tables for scheme types and categories; each is expected to have a name column
        /// and a code column, and the views are set to their tables' default views when a code is
        /// looked up.
        /// </summary>
        private System.Data.DataSet m_objDataSetSchemeType = new DataSet();
        private System.Data.DataSet m_objDataSetSchemeCategory = new DataSet();
        private System.Data.DataView m_objDataViewSchemeType = new DataView();
        private System.Data.DataView m_objDataViewSchemeCategory = new DataView();

        private DataSet m_objDataSetDetails = new DataSet();

        /// <summary>
        /// Entries of the fund name list have at least three pipe-separated fields;
        /// FillMutualFundNameComboBox shows the third. The hashtable is keyed on fund name and
        /// scheme name.
        /// </summary>
        private ArrayList m_ArrayListCheck = new ArrayList();
        private ArrayList m_ArrayListCheckCategory = new ArrayList();
        private ArrayList m_ArrayListCheckSchemetype = new ArrayList();
        private ArrayList m_objArrayListMutualFundNames = new ArrayList();
        private string m_strSelectedSchemeNames = "";
        /// <summary>
        /// Scheme names sent as the 1043 value of a list filter; when empty, the list-mode filter
        /// stays an empty string.
        /// </summary>
        private System.Collections.Hashtable m_objHashtableMutualFundNameAndSchemeName = new System.Collections.Hashtable();

        private string m_strLastUpdate = "";
        /// <summary>
        /// Operation code written into the 1042 key of the filter: FillFilterCriteria sets 3 in
        /// list mode and 2 in detail mode.
        /// </summary>
        private int m_nCurrentFont = 0;
        private int m_nOperationCode = 0;
        private string m_strTitle = "Mutual Funds - MF Screener";
        public string m_strSBIMutualFundName = "SBI Mutual Fund";

        public String m_strActualKeyInfo = "";
        public String m_strActualKeyInfoCategory = "";
        public String m_strActualKeyInfoSchemeType = "";
        public string m_strItemCheck = "";
        public string m_strItemCheckCategory = "";
        public string m_strItemCheckSchemeType = "";
        #endregion

        #region Components

        private System.ComponentModel.IContainer components = null;

        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, sizes the window, records the grid's starting position and the
        /// window size, creates the screener settings with every range bound empty and attaches the
        /// grid handlers.
        /// </summary>
        public CFrmMutualFundScreener()
        {
            InitializeComponent();
            // The base class supplies the width and height: the window's own, as InitializeComponent
            // left it, so it keeps the designer size.
            base.Size = new Size(m_nWidth, m_nHeight);

            // Grid and chart options come from the base class, applied to the DataGridView inside
            // the paging control, not to the paging control itself.
            base.SetGridProperties(m_dgvGridView.m_dgvGridView, true);
            base.SetUIChartAndMarketWatchProperties(true, false, false, false);

            // The grid's first Y position is kept so the base class can work out later moves of
            // the grid from where it began.
            m_nGridViewStartYLocation = m_dgvGridView.m_dgvGridView.Location.Y;

            // Taken after the resize above, so it holds the size set from the base width and
            // height.
            m_objWindowTitleSize = Size;

            // Every From and To string starts empty, one pair each for latest NAV, AUM and each
            // return period from 1 day to 20 years.
            m_objMFScreenerConfig = new CMFScreenerConfig();
            m_objMFScreenerConfig.m_strLatestNAVFrom = "";
            m_objMFScreenerConfig.m_strLatestNAVTo = "";
            m_objMFScreenerConfig.m_strAUMFrom = "";
            m_objMFScreenerConfig.m_strAUMTo = "";
            m_objMFScreenerConfig.m_str1DRFrom = "";
            m_objMFScreenerConfig.m_str1DRTo = "";
            m_objMFScreenerConfig.m_str3DRFrom = "";
            m_objMFScreenerConfig.m_str3DRTo = "";
            m_objMFScreenerConfig.m_str1WRFrom = "";
            m_objMFScreenerConfig.m_str1WRTo = "";
            m_objMFScreenerConfig.m_str1MRFrom = "";
            m_objMFScreenerConfig.m_str1MRTo = "";
            m_objMFScreenerConfig.m_str3MRFrom = "";
            m_objMFScreenerConfig.m_str3MRTo = "";
            m_objMFScreenerConfig.m_str6MRFrom = "";
            m_objMFScreenerConfig.m_str6MRTo = "";
            m_objMFScreenerConfig.m_str1YRFrom = "";
            m_objMFScreenerConfig.m_str1YRTo = "";
            m_objMFScreenerConfig.m_str3YRFrom = "";
            m_objMFScreenerConfig.m_str3YRTo = "";
            m_objMFScreenerConfig.m_str5YRFrom = "";
            m_objMFScreenerConfig.m_str5YRTo = "";
            m_objMFScreenerConfig.m_str10YRFrom = "";
            m_objMFScreenerConfig.m_str10YRTo = "";
            m_objMFScreenerConfig.m_str15YRFrom = "";
            m_objMFScreenerConfig.m_str15YRTo = "";
            m_objMFScreenerConfig.m_str20YRFrom = "";
            m_objMFScreenerConfig.m_str20YRTo = "";

            // Header height grows with the header text, so headers that wrap onto several lines
            // are shown in full.
            m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // With visual styles off, header colours and fonts set on the grid's own styles take
            // effect in place of the system theme.
            m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;
            // Handlers are added to the inner DataGridView, because that is the control that
            // raises mouse, sort, column and data source events.
            m_dgvGridView.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(m_dgvGridView_MouseDown);
            m_dgvGridView.m_dgvGridView.Sorted += new System.EventHandler(m_dgvGridView_Sorted);
            m_dgvGridView.m_dgvGridView.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvGridView_CellDoubleClick);

            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
            m_dgvGridView.m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);
            m_dgvGridView.m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged);
            m_dgvGridView.m_dgvGridView.DataSourceChanged += new System.EventHandler(m_dgvGridView_DataSourceChanged);
        }

        #endregion

        #region UserDefined Events

        #region Grid View Events

        /// <summary>
        /// Keeps m_objDataTableMain in step with what the grid shows: whenever the data source
        /// changes, the current view is copied to a new table.
        /// </summary>
        void m_dgvGridView_DataSourceChanged(object sender, EventArgs e)
        {
            DataView objDataView = (DataView)m_dgvGridView.m_dgvGridView.DataSource;
            if (objDataView != null)
            {
                // ToTable copies only the rows and columns the view currently exposes, with its
                // filter and sort applied, so a view filtered to 10 of 50 rows gives a 10-row
                // table.
                m_objDataTableMain = new DataTable();
                m_objDataTableMain = objDataView.ToTable();
            }
        }

        #endregion

        #region Delegate Events

        #endregion

        #region Async Events

        #endregion

        #region Timer Events

        #endregion

        #region Workspace Events

        #endregion

        #region Form Events

        #region General Tab

        /// <summary>
        /// Returns a constant window name that matches the default of m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMutualFundScreener";
        }
        /// <summary>
        /// Runs once when the window opens: picks fresh or workspace-restored settings, hides
        /// helper columns and sets the placeholder text of the fund name and scheme type combos.
        /// </summary>
        private void CFrmMutualFundScreener_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;
                // A fresh window takes its default attributes; a window rebuilt from a saved
                // workspace instead restores the scheme name text and the combo check state from
                // the saved fields.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    m_TextBoxSchemeName.Text = m_strSchemeNameTextBox;
                    ItemCheckForWorkspace();
                    // A window saved as maximized gets the default size and location as its
                    // restore values, so restoring it later gives a normal window rather than the
                    // maximized bounds.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;                        
                    }
                }
                // Cleared after use so the workspace path applies only to this load.
                CheckWorkSpaceLoad = false;
                // Hide the "Key" column of the DataGridView
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }
                // No need to display extra column which is required for chart plotting
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                // The combo text only shows the state: "ALL" when that value was saved, otherwise
                // a prompt to choose.
                if (ItemCheck == "ALL")
                {
                    m_TPComboBoxMutualFundName.Text = "ALL";
                }
                else
                {
                    m_TPComboBoxMutualFundName.Text = "  Select Option";
                }

                if (ItemCheckSchemeType == "ALL")
                {
                    m_TPComboBoxSchemeType.Text = "ALL";
                }
                else
                {
                    m_TPComboBoxSchemeType.Text = "Select Option";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "CFrmMutualFundScreener_Load()", ex.Message, enuErrorStatus.ERROR);
            }
        }
        /// <summary>
        /// Fills the fund name check combo: an "ALL" entry first at index 0, then the third
        /// pipe-separated field of each stored entry, and checks "ALL" when no fund name is set
        /// yet.
        /// </summary>
        private void FillMutualFundNameComboBox()
        {
            try
            {
                // The list is sorted as whole strings, so the order comes from the first field of
                // each entry and not from the name shown.
                m_objArrayListMutualFundNames.Sort();

                string strName = "";
                m_TPComboBoxMutualFundName.Items.Clear();

                // Each item object is built, but only its Tag string is added to the combo, so the
                // combo holds plain strings.
                CTPCheckComboBoxItemMVT item = new CTPCheckComboBoxItemMVT("ALL", m_TPComboBoxMutualFundName.Items.Count);
                item.Tag = "ALL";
                m_TPComboBoxMutualFundName.Items.Add(item.Tag);

                for (int i = 0; i < m_objArrayListMutualFundNames.Count; i++)
                {
                    string[] strFullName;
                    // For an entry "a|b|Fund X", the split gives three parts and "Fund X" is
                    // shown; an entry with fewer than three parts throws, the catch logs it and
                    // the entries after it are not added.
                    strFullName = Convert.ToString(m_objArrayListMutualFundNames[i]).Split('|');

                    strName = Convert.ToString(strFullName[2]);
                    
                    item = new CTPCheckComboBoxItemMVT(strName, m_TPComboBoxMutualFundName.Items.Count);
                    item.Tag = strName;
                    m_TPComboBoxMutualFundName.Items.Add(item.Tag);        
                }
               
                // With "ALL" added first the count is at least one here, so the check on item 0
                // needs only an empty or null MutualFundName.
                if(m_TPComboBoxMutualFundName.Items.Count > 0)
                {
                    if (MutualFundName == "" || MutualFundName == null)
                    {
                        m_TPComboBoxMutualFundName.SetItemChecked(0, true);
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "FillMutualFundNameComboBox()", ex.Message, enuErrorStatus.ERROR);
            }
        }
        #endregion

        #region KeyDown Event
        /// <summary>
        /// Keyboard shortcuts: Escape closes the window, Ctrl with either plus key zooms in and
        /// Ctrl with either minus key zooms out.
        /// </summary>
        private void CFrmMutualFundScreener_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Escape is checked on its own, and the zoom checks below still run after Close in
                // the same call.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                // Keys.Add is the numeric keypad plus and Keys.Oemplus the main keyboard plus key,
                // so both give the same zoom.
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "CFrmMutualFundScreener_KeyDown()", ex.Message, enuErrorStatus.ERROR);
            }
        }
        #endregion

        #region Form and Process Request
        /// <summary>
        /// Builds a new NAV report request and starts the asynchronous fetch; any failure is logged
        /// and the window stays as it is.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                #region Set Request Structure

                // User id, user key and filter criteria are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // The message code is narrowed to Int16 to match the field in the request
                // structure.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NAV_REPORT);

                // Segment 28 and instrument type 1 are fixed for every request this form sends.
                m_stRequestStructure.l_nSegmentId = 28;

                m_stRequestStructure.l_nInstrumentType = 1;

                m_stRequestStructure.l_btFilterCriteria = null;

                #endregion

                // The request is passed along with this window as the caller.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "FormAndProcessRequest()", ex.Message, enuErrorStatus.ERROR);
            }
        }
        #endregion

        #region Fill Filter Criteria
        /// <summary>
        /// Looks up the code of the scheme type named in the combo text and leaves it in
        /// m_nSchemeType; the return value is always 0.
        /// </summary>
        private Int16 FillSchemeType()
        {
            try
            {
                // Reset first so that a missing table, missing columns or no matching row all
                // leave the code at 0.
                m_nSchemeType = 0;
                m_strSchemeType = m_TPComboBoxSchemeType.Text;

                if (m_objDataSetSchemeType != null)
                {
                    if (m_objDataSetSchemeType.Tables.Count != 0)
                    {
                        // The table needs at least two columns, and both the name and code columns
                        // must be present, before any lookup is made.
                        if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                        {
                            if ((m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName")) &&
                                (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode")))
                            {
                                m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;

                                // With empty combo text the row filter is left as it is, and the
                                // code is read from the first row of the view as it already
                                // stands.
                                if (m_strSchemeType != "")
                                {
                                    if (m_objDataViewSchemeType.Table.Columns.Contains("SchemeTypeName"))
                                    {
                                        m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]='" + m_strSchemeType + "'";
                                    }
                                }

                                // For combo text "Equity" matching a row with code " 12 ", the
                                // view has one row and the trimmed text gives 12.
                                if (m_objDataViewSchemeType.Count != 0)
                                {
                                    if (m_objDataViewSchemeType.Table.Columns.Contains("SchemeTypeCode"))
                                    {
                                        m_nSchemeType = System.Convert.ToInt32(m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "FillSchemeType()", ex.Message, enuErrorStatus.ERROR);
            }

            return 0;
        }
        /// <summary>
        /// Looks up the code of the category in m_strSchemeCategoryName and leaves it in
        /// m_nSchemeCategoryCode; the return value is always 0.
        /// </summary>
        private Int16 FillSchemeCategory()
        {
            try
            {
                if (m_objDataSetSchemeCategory != null)
                {
                    if (m_objDataSetSchemeCategory.Tables.Count != 0)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                        {
                            if ((m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName")) &&
                                (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode")))
                            {
                                // The filter is cleared first, so an empty category name reads the
                                // code from the first row of the whole table.
                                m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                                m_objDataViewSchemeCategory.RowFilter = "";

                                if (m_strSchemeCategoryName != "")
                                {
                                    if (m_objDataViewSchemeCategory.Table.Columns.Contains("SchemeCategoryName"))
                                    {
                                        // Single quotes in the name are doubled so that the
                                        // filter expression parses.
                                        m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]='" + m_strSchemeCategoryName.Replace("'", "''") + "'";
                                    }
                                }

                                // The code is not reset before the lookup, so when no row matches,
                                // m_nSchemeCategoryCode keeps whatever value it had.
                                if (m_objDataViewSchemeCategory.Count != 0)
                                {
                                    if (m_objDataViewSchemeCategory.Table.Columns.Contains("SchemeCategoryCode"))
                                    {
                                        m_nSchemeCategoryCode = System.Convert.ToInt32(m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "FillSchemeCategory()", ex.Message, enuErrorStatus.ERROR);
            }

            return 0;
        }
        /// <summary>
        /// Writes the request filter into f_strFilter as pipe-delimited key=value pairs, in list
        /// mode or in detail mode; the return value is always 0.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strFilter = "";

                // List mode copies the check state of the three combos into the fields that
                // describe the current selection.
                if (!m_bCheckRequestNAVReportDetail)
                {
                    m_strMutualFundNames = ItemCheck;
                    m_strSchemeType = ItemCheckSchemeType;
                    m_strSchemeCategoryName = ItemCheckCategory;

                    // In list mode the filter carries only the operation code and the selected
                    // scheme names; with names "A,B" it is "|1042=3|1043=A,B|", and with no names
                    // it is an empty string.
                    m_nOperationCode = 3;
                    if (m_nOperationCode == 3 && m_strSelectedSchemeNames != "")
                    {
                        strFilter = '|'.ToString() + "1042" + "=" +
                                    m_nOperationCode + '|' + "1043" + "=" + m_strSelectedSchemeNames + '|';
                    }

                    f_strFilter = strFilter;
                }
                else
                {
                    // Detail mode clears both resolved codes and uses operation code 2.
                    strFilter = "";
                    m_nSchemeType = 0;
                    m_nSchemeCategoryCode = 0;
                    m_nOperationCode = 0;

                    m_nOperationCode = 2;
                    // All of the category code, scheme type code and fund name are needed; if any
                    // is missing, the filter stays empty.
                    if (m_nSchemeCategoryCodeForDetail > 0 && m_nSchemeTypeForDetail > 0 && m_strMutualFundName != "" && m_nOperationCode > 0)
                    {
                        // With fund "X", scheme type 4 and scheme "Y" this gives
                        // "|1034=X|1035=4|1042=2|1043=Y|".
                        strFilter = '|'.ToString() + "1034" + "=" +
                                    m_strMutualFundName + '|' + "1035" + "=" +
                                    m_nSchemeTypeForDetail + '|' + "1042" + "=" + m_nOperationCode + '|'
                                    + "1043" + "=" + m_strSchemeName + '|';
                    }

                    f_strFilter = strFilter;
                    // The detail flag is cleared so the next call builds a list filter unless the
                    // flag is set again.
                    m_bCheckRequestNAVReportDetail = false;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "FillFilterCriteria()", ex.Message, enuErrorStatus.ERROR);
            }

            return 0;
        }
        #endregion

        #region Process Web Request
        /// <summary>
        /// Clears the last update text, hides the front panel and starts the base class's
        /// asynchronous process; a failure is logged.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Emptied so no update time is shown from an earlier load while the new one is
                // running.
                m_strLastUpdate = "";
                m_PanelFront.Visible = false;
                base.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "ProcessWebRequest()", ex.Message, enuErrorStatus.ERROR);
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
