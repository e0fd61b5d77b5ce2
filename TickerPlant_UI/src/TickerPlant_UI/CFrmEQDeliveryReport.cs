/*
 * A docked report window that lists equity delivery positions in a grid and lets the user pick
 * exchange, group, portfolio, frequency, filter, dates, a percentage range and a volume before
 * applying the report. The constructor builds the controls and empty data sets, sizes the window
 * and records where the grid starts. Load either applies default attributes or copies
 * workspace-saved selections back into the controls, and then always sets the footnote and runs
 * the Apply handler. Changing the exchange rebuilds the group and portfolio lists, and changing
 * the filter switches which inputs are enabled. Most handlers catch exceptions and write them to
 * the error log instead of rethrowing.
 */
namespace TickerPlant_UI
{
    #region Organiztion Using directive

    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using FennoRel;
    using System.Threading;
    using System.Web;
    using TickerPlant_GlobalIndices;

    #endregion Organiztion Using directive 

    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Point m_objDockedLocation;
        /// <summary>
        /// Kept beside the docked location so the window's size can be stored together with its
        /// position.
        /// </summary>
        private Size m_objFormSize;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";

        #region Private Variable Declaration

        public const string TERMINAL_SOLVELIA_SELECT = "-SELECT-";
        public const string TERMINAL_SOLVELIA_ALL = "-ALL-";

        /// <summary>
        /// Despite DOUBLE in the name, C# escaping turns the literal into a single backslash
        /// character, the same character as the char constant below.
        /// </summary>
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        /// <summary>
        /// Dot separator, a char so it can be passed straight to char-based string methods such as
        /// Split.
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';

        /// <summary>
        /// Frequency choices. The filter handler writes the literal "Daily" into the frequency
        /// combo, which equals the first of these values, so the two must stay in step if either
        /// changes.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DAILY = "Daily";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_WEEKLY = "Weekly";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_MONTHLY = "Monthly";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_QUARTERLY = "Quarterly";

        // Filter Criteria
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY = "% Delivery Qty";
        /// <summary>
        /// Filter labels double as the case labels in m_TPComboBoxFilter_SelectedIndexChanged,
        /// which is why they must be const. The filter combo's item text has to match them exactly,
        /// or the switch matches no case.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE = "% Delivery Qty Vs Trd Qty";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_DAILY = "% Chg in Trd Qty Vs Previous Day";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_DAILY = "Chg in Delivery Ratio Vs Previous Day";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_WEEKLY = "% Chg in Trd Qty Vs Previous Week";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_WEEKLY = "Chg in Delivery Ratio Vs Previous Week";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_MONTHLY = "% Chg in Trd Qty Vs Previous Month";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_MONTHLY = "Chg in Delivery Ratio Vs Previous Month";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_QUART = "% Chg in Trd Qty Vs Previous Quarter";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_QUART = "Chg in Delivery Ratio Vs Previous Quarter";

        /// <summary>
        /// Range labels written as "low&gt;=high". When a workspace is restored, Load turns "&gt;="
        /// into "-" and splits on '-', so "20&gt;=50" becomes "20-50" and fills the min box with 20
        /// and the max box with 50.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_ZERO_GR_EQ_TWENTY = "0>=20";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TWENTY_GR_EQ_FIFTY = "20>=50";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_FIFTY_GR_EQ_SEVENTY_FIVE = "50>=75";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_GR_THAN_SEVENTY_FIVE = ">75";

        /// <summary>
        /// Wider bands, for filters whose values can run past 100.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_FIFTY_GR_EQ_HUNDRED = "50>=100";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_HUNDRED_GR_EQ_THOUSAND = "100>=1000";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_GR_THAN_THOUSAND = ">1000";

        /// <summary>
        /// Bands that include negative values.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_TWENTY_GR_EQ_ZERO = "-20>=0";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_FIFTY_GR_EQ_NEG_TWENTY = "-50>=-20";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_LESS_THAN_EQUAL_NEG_FIFTY = "<=-50";

        /// <summary>
        /// Finer five- and ten-point bands.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_ZERO_GR_EQ_FIVE = "0>=5";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_FIVE_GR_EQ_TEN = "5>=10";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_TEN_GR_EQ_TWENTY = "10>=20";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_GR_THAN_FIFTY = ">50";

        /// <summary>
        /// Finer negative bands, stepping down from zero to -50.
        /// </summary>
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_FIVE_GR_EQ_ZERO = "-5>=0";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_TEN_GR_EQ_NEG_FIVE = "-10>=-5";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_TWENTY_GR_EQ_NEG_TEN = "-20>=-10";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_THIRTY_GR_EQ_NEG_TWENTY = "-30>=-20";
        public const string TERMINAL_EQUITY_DELIVERY_REPORT_NEG_FIFTY_GR_EQ_NEG_THIRTY = "-50>=-30";

        /// <summary>
        /// The host subscribes to these events to supply index names for each exchange, handing
        /// the names over in an ArrayList.
        /// </summary>
        // delegate m_objGetGarnoTecNames: declared once, in CFrmEQDeliveryReport.DeliveryColumnsAndWebRequest.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        // delegate m_objGetNSEIndexNames: declared once, in CFrmEQDeliveryReport.DeliveryColumnsAndWebRequest.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;

        // delegate m_objGetMCXSEIndexNames: declared once, in CFrmEQDeliveryReport.DeliveryColumnsAndWebRequest.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;

        // Handles Portfolio Profiles
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        /// <summary>
        /// The host applies a portfolio profile from the key collection in
        /// m_objProfileKeyCollection.
        /// </summary>
        // delegate ApplyPortfolioProfile: declared once, in CFrmEQDeliveryReport.DeliveryColumnsAndWebRequest.cs (the form 046 fits; this piece repeated it in another form)
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        private System.Threading.Timer m_TimerGrid = null;
        private System.Threading.TimerCallback m_TimerCallBackGrid = null;
        private tagInfoFeedRequestStructure m_stRequestStructure;

        private object m_nLockVar = new object();

        /// <summary>
        /// Font size in whole points. The zoom handlers read it from the grid's default cell style
        /// through Convert.ToInt32, which rounds, so 9.75 becomes 10.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Search text for the grid, empty until something sets it.
        /// </summary>
        private string m_strSearchGrid = "";

        /// <summary>
        /// Main data set, left null here and not created by the constructor.
        /// </summary>
        private DataSet m_objDataSetMain;

        private int m_nSegmentId;
        private int m_nInstrumentId;
        private DataTable m_objDataTable;
        private DataSet m_objDataSetIndex = new DataSet();

        /// <summary>
        /// Created in the constructor as an empty backup data set.
        /// </summary>
        private DataSet m_objDataSetBkp;
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private DataSet m_objDataSet;

        /// <summary>
        /// Form name kept as a public string; it matches the class name used as the source in every
        /// error-log call.
        /// </summary>
        public string m_strFormName = "CFrmEQDeliveryReport";

        /// <summary>
        /// Index display names, public fields rather than const, so other code can change them at
        /// run time.
        /// </summary>
        public string TERMINAL_EQUITY_DELIVERY_REPORT_SP_CNX_500 = "S&P CNX 500";
        public string TERMINAL_EQUITY_DELIVERY_REPORT_BSE_SENSITIVE = "S&P BSE SENSITIVE";
        public string TERMINAL_EQUITY_DELIVERY_REPORT_NEW_NIFTY_50 = "NIFTY 50";

        /// <summary>
        /// Column headings for the grid. The abbreviations are spelled out in the footnote text
        /// below.
        /// </summary>
        public string TERMINAL_EQUITY_COMPANY = "Company";
        public string TERMINAL_EQUITY_DELIVERABLE_QTY = "Deliverable Qty";
        public string TERMINAL_EQUITY_TRADED_QTY = "Traded Qty";
        public string TERMINAL_EQUITY_AVG_DELIVERABLE_QTY = "Avg Deliverable Qty";
        public string TERMINAL_EQUITY_AVG_TRADED_QTY = "Avg Traded Qty";
        public string TERMINAL_EQUITY_DLY_TO_TRADED_QTY = "% Dly Qty To Trd Qty";
        public string TERMINAL_EQUITY_DLY_VS_PREV_DAY = "Chg in Dly Ratio Vs Prev Day";
        public string TERMINAL_EQUITY_DLY_VS_PREV_WEEK = "Chg in Dly Ratio Vs Prev Week";
        public string TERMINAL_EQUITY_DLY_VS_PREV_MONTH = "Chg in Dly Ratio Vs Prev Month";
        public string TERMINAL_EQUITY_DLY_VS_PREV_QUART = "Chg in Dly Ratio Vs Prev Quarter";
        public string TERMINAL_EQUITY_TRADED_OVER_PREV_DAY = "% Chg in Trd Qty over Prev Day";
        public string TERMINAL_EQUITY_TRADED_OVER_PREV_WEEK = "% Chg in Trd Qty over Prev Week";
        public string TERMINAL_EQUITY_TRADED_OVER_PREV_MONTH = "% Chg in Trd Qty over Prev Month";
        public string TERMINAL_EQUITY_TRADED_OVER_PREV_QUART = "% Chg in Trd Qty over Prev Quarter";
        /// <summary>
        /// Tag text naming the report.
        /// </summary>
        public string TERMINAL_EQUITY_DELIVERY_TAG = "Equity - Delivery Positions";

        /// <summary>
        /// Report parameters held as strings, all empty until a selection or a workspace fills
        /// them.
        /// </summary>
        private string m_strLastUpdateTime = "";

        private string m_strExchangeName = "";
        private string m_strIndexName = "";
        private string m_strGroupName = "";
        private string m_strFrequency = "";
        private string m_strFilter = "";
        private string m_strRange = "";
        private string m_strVolume = "";
        private string m_strFromDate = "";
        private string m_strToDate = "";
        private string m_strPortfolioName = "";
        private string m_strUserDefinedPortfolioFTCodes = "";

        /// <summary>
        /// Delivery-quantity data set and table, both created empty in the constructor.
        /// </summary>
        private DataSet m_objDataSetDeliveryQty;
        private DataTable m_objDataTableDeliveryQty;
        /// <summary>
        /// Set true while the exchange handler rebuilds the group and portfolio lists, and cleared
        /// at the end of that handler and at the end of Load.
        /// </summary>
        private bool m_bCheckFormLoad = false;
        /// <summary>
        /// First-time flag, starting false.
        /// </summary>
        private bool m_bIsFirstTime = false;

        /// <summary>
        /// Footnote shown under the grid. The \n escapes break it into lines, and Load copies it
        /// into the rich text box before applying the report.
        /// </summary>
        public string TERMINAL_DELIVERY_REPORT_FOOTNOTE = "Foot Note*\nAvg = Average; Qty = Quantity; Dly = Deliverable; Trd = Traded; Chg = Changed;\nMaximum 30 Days data available for '% Delivery Qty'";

        #endregion Private Variable Declaration
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool m_boolFromCalBack = false;

        #region Control Declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.Panel m_PanelHeader;
        /// <summary>
        /// Grid that shows the report rows. The zoom handlers change its font, and the constructor
        /// records its starting Y position.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFilter;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFrequency;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxGroup;
        private System.Windows.Forms.Label m_LableFilter;
        private System.Windows.Forms.Label m_LableFrequency;
        private System.Windows.Forms.Label m_LabelGroup;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        /// <summary>
        /// Portfolio combo. It is filled by value (index code) when the predefined menu item is
        /// checked, and by item text (index name) otherwise.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private System.Windows.Forms.Button m_BtnPortfolio;
        private FennoRel.CTickerPlantComboBox m_TPComboboxSymbol;
        private System.Windows.Forms.Label m_LabelSymbol;
        /// <summary>
        /// Volume threshold box. Load restores it only when the saved value is not "0", empty, null
        /// or "~".
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxTickVolumeValue;
        private System.Windows.Forms.Label m_LableVolume;
        /// <summary>
        /// Max and min percentage boxes, enabled together for every filter except '% Delivery Qty'.
        /// </summary>
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TxtBoxDeliveryQtyMaxPercentage;
        private System.Windows.Forms.Label m_LableTo;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TxtBoxDeliveryQtyMinPercentage;
        private System.Windows.Forms.Label m_LabelToDate;
        private System.Windows.Forms.Label m_LabelDate;
        /// <summary>
        /// From and to date pickers, enabled only for the '% Delivery Qty' filter.
        /// </summary>
        private FennoRel.CTickerPlantDateTimePicker m_DateTimePickerFromDate;
        private System.Windows.Forms.Label m_LableRange;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        /// <summary>
        /// Portfolio-source menu items. Their checked state is restored from LeftCollapsed (user
        /// defined) and RightCollapsed (predefined).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;
        private FennoRel.CTickerPlantDateTimePicker m_DateTimePickerToDate;

        #endregion Control Declaration

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmEQDeliveryReport()
        {
            // Construction errors are logged and swallowed, so the form is still created even if a
            // step below fails, with the later steps skipped.
            try
            {
                // Must run first: every following line uses controls or sizes that
                // InitializeComponent creates.
                InitializeComponent();

                m_objDataSetBkp = new DataSet();
                m_objDataTable = new DataTable();
                m_objDataSet = new DataSet();

                m_objDataTableDeliveryQty = new DataTable();
                m_objDataSetDeliveryQty = new DataSet();

                // Applies the shared grid settings to this window's grid.
                SetGridProperties(m_dgvGridView, true);

                SetUIChartAndMarketWatchProperties(false, true, false, false);

                // Sizes the window from the base class's width and height before that size is
                // taken as the default.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Remembers where the grid starts vertically, so layout code can use it when
                // panels above it show or hide.
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;

                // Captured after the resize, so the default size is the sized window and not the
                // designer size.
                m_objDefaultSize = this.Size;
            }
            catch (Exception objException)
            {
                // Logged under the constructor's name. The message goes to the log and is not
                // shown to the user.
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "CFrmEQDeliveryReport()", objException.Message, ((short)3));
            }
        }

        #endregion Constructor

        #region Event Handling
        #region Form Properties

        /// <summary>
        /// This event is called when the form is loaded.
        /// It applies the attributes or restores the saved workspace selections and then applies the report.
        /// </summary>        
        private void CFrmEQDeliveryReport_Load(object sender, EventArgs e)
        {

            try
            {
                // Load takes the current size as the default again, because the window may have
                // been resized between construction and load.
                m_objDefaultSize = this.Size;

                // A fresh window gets default attributes. A workspace load instead restores the
                // saved selections, in the order below.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // For a maximized workspace window, the restore size and location fall back to
                    // the defaults, so leaving maximized returns to the default bounds rather than
                    // the maximized ones.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }

                    if (CheckWorkSpaceLoad == true)
                    {
                        // "~" is treated like empty, as meaning no value saved. The exchange is
                        // applied only if the combo holds that item, so a stale saved name leaves
                        // the current selection.
                        if ((ExchangeName != "") && (ExchangeName != null) && (ExchangeName != "~") && (this.m_TPComboBoxExchange.Items.Contains(ExchangeName) == true))
                        {
                            m_TPComboBoxExchange.Text = ExchangeName;
                        }
                        // The collapsed flags are reused to carry which portfolio source was
                        // checked: left for user defined, right for predefined.
                        if (LeftCollapsed)
                        {
                            m_MenuItemUserDefined.Checked = LeftCollapsed;
                        }
                        if (RightCollapsed)
                        {
                            m_MenuItemPreDefined.Checked = RightCollapsed;
                        }
                        // Called after the menu checks are restored, so that state is in place
                        // when the portfolio list is rebuilt.
                        m_TPComboBoxPortfolio_Click(null, null);
                        
                        // The group is restored after the exchange, because the exchange handler
                        // rebuilds the group list and would otherwise wipe this choice.
                        if ((GroupName != "") && (GroupName != null) && (GroupName != "~") && (this.m_TPComboBoxGroup.Items.Contains(GroupName) == true))
                        {
                            m_TPComboBoxGroup.SelectedItem = GroupName;
                        }

                        // Dates are set from the saved strings as text, so the pickers parse them.
                        m_DateTimePickerFromDate.Text = FromDate;
                        m_DateTimePickerToDate.Text = ToDate;
                        // A predefined portfolio is selected by code through SelectedValue, and a
                        // user-defined one by its name. FindStringExact returns -1 when not found,
                        // and the "> 0" test also skips a match on the first item, at index 0.
                        if (m_MenuItemPreDefined.Checked == true)
                        {
                            if (m_TPComboBoxPortfolio.FindStringExact(IndexName) > 0)
                            {
                                m_TPComboBoxPortfolio.SelectedValue = IndexCode;
                            }
                        }
                        else
                        {
                            if (m_TPComboBoxPortfolio.FindStringExact(IndexName) > 0)
                            {
                                m_TPComboBoxPortfolio.SelectedItem = IndexName;
                            }
                        }
                        // A saved volume of "0" counts as no volume, so the box keeps its current
                        // text.
                        if ((Volume != "0") && (Volume != "") && (Volume != null) && (Volume != "~"))
                        {
                            m_TxtBoxTickVolumeValue.Text = Convert.ToString(Volume);
                        }
                        // Trace: "50>=75" becomes "50-75", splits into {"50","75"}, and fills min
                        // 50 and max 75. A range with no separator would have no second element,
                        // and the resulting exception is caught and logged below.
                        if ((Range != "") && (Range != null) && (Range != "~"))
                        {
                            if (Range.Contains(">=") == true)
                            {
                                Range = Range.Replace(">=", "-");
                            }
                            string[] strRange = Range.Split('-');
                            m_TxtBoxDeliveryQtyMinPercentage.Text = strRange[0].ToString();
                            m_TxtBoxDeliveryQtyMaxPercentage.Text = strRange[1].ToString();

                        }

                    }
                }
                // Shows the grid, then clears the workspace flag so that later exchange changes by
                // the user reset the filters again.
                this.m_dgvGridView.Show();
                CheckWorkSpaceLoad = false;
                this.m_bCheckFormLoad = false;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "CFrmEQDeliveryReport_Load()", objException.Message, ((short)3));
            }

            // These two calls sit outside the try, so the footnote is set and the report is
            // applied even when restoring the workspace throws.
            m_RichTextBoxFootNotes.Text = TERMINAL_DELIVERY_REPORT_FOOTNOTE.ToString();
            m_BtnApply_Click(null, null);
        }

        /// <summary>
        /// This event is called when the form is closed
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmEQDeliveryReport_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// KeyDown event handler for all controls on the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmEQDeliveryReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window. The zoom checks still run afterwards, but with Escape
                // they cannot match.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the numeric-pad plus or the main-keyboard plus zooms in, and
                // Ctrl with either minus zooms out. These reuse the button handlers, so the limits
                // there apply.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "CFrmEQMarketStatistic_KeyDown()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This method is used to Zoom In the font size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Brings the window to the front first, because a zoom can come from a key or a
                // button while another docked window overlaps.
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Grows the font by 2 points only up to 20, so the largest size reached is 22. For
                // example 20 becomes 22, while 21 or 22 stays unchanged.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // Builds a new Font from the grid's current name and style, so only the size
                    // changes.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }

                // Stores the size in the workspace visual settings when they exist, so a saved
                // workspace reopens at this zoom. It is written even when the limit kept the size
                // unchanged.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_BtnZoomIn_Click()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This method is used to Shrink the Font size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinks the font by 2 points only from 10 up, so the smallest size reached is 8.
                // For example 10 becomes 8, while 9 stays 9.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_BtnZoomOut_Click()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This event is rised when the Exchange combo box gets selected value changed
        /// It refills the group combobox and the portfolio list
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Marks that the lists are being rebuilt. During a workspace load the filters are
                // not reset, so the values Load restores afterward are not cleared.
                m_bCheckFormLoad = true;
                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }
                // The group list always restarts with just "ALL" selected. Only BSE enables the
                // group combo and adds its groups, and every other exchange is locked to "ALL".
                m_TPComboBoxGroup.Items.Clear();
                m_TPComboBoxGroup.Items.Add("ALL");
                m_TPComboBoxGroup.Text = "ALL";
                if (m_TPComboBoxExchange.Text == "BSE")
                {
                    m_TPComboBoxGroup.Enabled = true;
                    this.FillGroupComboBox();
                }
                else
                {
                    m_TPComboBoxGroup.SelectedIndex = 0;
                    m_TPComboBoxGroup.Enabled = false;
                }
                // With no exchange chosen, the handler stops here, before the portfolio list is
                // refilled.
                if (m_TPComboBoxExchange.Text == "")
                {
                    return;
                }

                // Clears the data binding first so the portfolio combo can be refilled for the new
                // exchange.
                m_TPComboBoxPortfolio.DataSource = null;
                m_TPComboBoxPortfolio_Click(null, null);
                m_bCheckFormLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_TPComboBoxExchange_SelectedIndexChanged()", objException.Message, ((short)3));
            }
        }


        /// <summary>
        /// This event is handled when the selection of frequency combobox is changed.
        /// This will call the FillFilterComboBox() for filling filter
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the filter list whenever the frequency changes. Unlike the other handlers,
            // this one has no try block of its own.
            FillFilterComboBox();
        }

        /// <summary>
        /// This event is handled when the selection of filter combobox is changed.
        /// It enables or disables the frequency, date, range and volume controls.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only these four filters change control states. Choosing any other filter leaves
                // every control as the previous choice left it.
                switch (m_TPComboBoxFilter.Text)
                {
                    // '% Delivery Qty' is a daily-only, date-based filter, matching the footnote's
                    // 30-day limit. It forces Daily, locks the frequency, enables the dates, and
                    // turns off the range and volume inputs.
                    case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY:
                        m_TPComboBoxFrequency.Text = "Daily";
                        m_TPComboBoxFrequency.Enabled = false;

                        m_DateTimePickerToDate.Enabled = true;
                        m_DateTimePickerFromDate.Enabled = true;

                        m_TxtBoxDeliveryQtyMinPercentage.Enabled = false;
                        m_TxtBoxDeliveryQtyMaxPercentage.Enabled = false;
                        m_TxtBoxTickVolumeValue.Enabled = false;
                        break;
                    // Ratio and change filters work the other way round: the frequency is chosen
                    // freely, the dates are off, and the range and volume inputs are on.
                    case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_TRADE:
                        m_TPComboBoxFrequency.Enabled = true;

                        m_DateTimePickerToDate.Enabled = false;
                        m_DateTimePickerFromDate.Enabled = false;

                        m_TxtBoxDeliveryQtyMinPercentage.Enabled = true;
                        m_TxtBoxDeliveryQtyMaxPercentage.Enabled = true;
                        m_TxtBoxTickVolumeValue.Enabled = true;
                        break;
                    case TERMINAL_EQUITY_DELIVERY_REPORT_TRADE_VS_PREV_DAILY:
                        m_TPComboBoxFrequency.Enabled = true;

                        m_DateTimePickerToDate.Enabled = false;
                        m_DateTimePickerFromDate.Enabled = false;

                        m_TxtBoxDeliveryQtyMinPercentage.Enabled = true;
                        m_TxtBoxDeliveryQtyMaxPercentage.Enabled = true;
                        m_TxtBoxTickVolumeValue.Enabled = true;
                        break;
                    case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY_VS_PREV_DAILY:
                        m_TPComboBoxFrequency.Enabled = true;

                        m_DateTimePickerToDate.Enabled = false;
                        m_DateTimePickerFromDate.Enabled = false;

                        m_TxtBoxDeliveryQtyMinPercentage.Enabled = true;
                        m_TxtBoxDeliveryQtyMaxPercentage.Enabled = true;
                        m_TxtBoxTickVolumeValue.Enabled = true;
                        break;

                }
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// This event is rised when the mouse is released over the header panel
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Bringing the window to the front on header click lets the user raise an
                // overlapped docked window.
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_PanelHeader_MouseUp()", objException.Message, ((Int16)3));
            }
        }



        #endregion Form Properties

        #region Control Properties
        #region Event handling for the label textbox

        /// <summary>
        /// This method is used to move focus from the label TextBox to any of the other controls on the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the heading box by moving focus to the body panel. Any other key
                // first clears the placeholder text, so typing starts from an empty heading.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        this.m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_TxtBoxLabel_KeyDown()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This method is used to capture the Left Mouse Click on the Label Textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking while the placeholder is showing selects all of it, so the first
                // keystroke replaces it. The menu colors mark the box as being edited until it
                // loses focus.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_TxtBoxLabel_MouseDown()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This method is used to keep track of what is written in the Label TextBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the base class's label string in step with every edit, so it always holds
                // the current heading.
                this.m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_TxtBoxLabel_TextChanged()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This event is invoked when the Label TextBox loses focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Returns to the workspace label colors, undoing the editing colors set on mouse
                // down. If the visual settings are null, the exception is logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_TxtBoxLabel_LostFocus()", objException.Message, ((Int16)3));
            }
        }

        #endregion Event handling for the label textbox

        /// <summary>
        /// This event is rised when the mouse is released over the grid
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_dgvGridView_MouseUp()", objException.Message, ((Int16)3));
            }
        }

        /// <summary>
        /// This method is used to Selected column Cell of GridView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // On right-click, the context-menu opening handler is run first with null
                    // arguments, so the menu items are prepared before the menu appears.
                    m_ContextMenuStrip_Opening(null, null);
                    System.Windows.Forms.DataGridView.HitTestInfo ht = this.m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest returns -1 for a header row or column or for empty space, so only a
                    // real cell is selected under the pointer.
                    if (ht.RowIndex >= 0 && ht.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[ht.ColumnIndex, ht.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_dgvGridView_MouseDown()", objException.Message, ((Int16)3));
            }
        }
    }
    #endregion Control Properties
    #endregion Event Handling
}
