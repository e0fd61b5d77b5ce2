/*
 * Hosts the FAO bulk deal window: a grid of deals with exchange, LTP and filter combos, volume and
 * value boxes, and menus for visual settings, column choice, Excel export and printing. The
 * constructor sets the starting size and default text box values, and SetAttributes then restores
 * the column profile, the volume, value and report type, the visual settings and the combos. The
 * settings dialogs work in two steps: the menu handler hands the window's current state to a modal
 * dialog, and that dialog's callback applies the result back to the grid. m_objColumnInfo and
 * m_objVisualSettingWorkSpace hold the state these steps share. m_bInitializeFlag records whether
 * the current profile shows the buy/sell indicator column.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Collections;

using Excel = Microsoft.Office.Interop.Excel;

using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    {
        #region CONSTANTS: TERMINAL

        /// <summary>
        /// Column names of the deals table, kept as strings so that grid columns and table columns
        /// can be matched by name.
        /// </summary>
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";

        /// <summary>
        /// Pieces used when building query and display text. The two format strings give two or
        /// four decimals, so 12.34567 formats as "12.35" and "12.3457". The "-1000.00" default has
        /// the same number that the percent change filters below start from.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";

        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;

        #endregion

        #region CONSTANTS: INFOFEED

        /// <summary>
        /// The event number of FAO bulk deals on the information feed.
        /// </summary>
        public const int INFOFEED_FAO_BULK_DEAL_EVENT_ID = 1;
        #endregion

        #region PRIVATE MEMBER VARIABLES


        /// <summary>
        /// Holds the filter codes chosen for the request. It is public, so code outside the form
        /// can read it.
        /// </summary>
        public ArrayList m_ArrReqFilterList = new ArrayList();
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// m_strLastUpdateTime ends the Excel export's subheader, and an empty value leaves that
        /// subheader ending in " &gt;&gt;".
        /// </summary>
        private string m_strComboExchangeName = "";
        private string m_strLastUpdateTime = "";
        private bool m_bAlwaysOnTopFlag = true;
        /// <summary>
        /// The source name written with every CErrorLog.WriteLog call in this file. It is the same
        /// string that GetFAOIntraDayBlockDealsString returns.
        /// </summary>
        public string m_strFormName = "CFrmFAOBulkDeal";

        /// <summary>
        /// The select-fields callback rebinds the grid to this set's first table, and only when the
        /// set holds at least one table.
        /// </summary>
        private System.Data.DataSet m_objDataSet = new DataSet();
        private System.Data.DataTable m_objDataTable = new DataTable("BULKDEAL");

        public string m_strFilters;
        private string m_strFilterString = "";

        /// <summary>
        /// The message type, segment and instrument of the request.
        /// </summary>
        private int m_nMsgType = 1;
        private int m_nSegmentID;
        private int m_nInstrumentType;
        /// <summary>
        /// The view type name, "CompactChart" unless changed.
        /// </summary>
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Request bookkeeping: key lists, the checked exchanges and the requests per exchange.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private ArrayList m_ArrayListCheck = new ArrayList();
        private Hashtable m_objHashRequest = new Hashtable();
        private ArrayList m_ArrayListRequest = new ArrayList();

        /// <summary>
        /// SetAttributes puts this title into Tag, and the print and print preview handlers use Tag
        /// as their header.
        /// </summary>
        private string m_strTitle = "FAO - Bulk Deals";
        public string m_strSegmentID = "";

        private int m_nCurrentFont;
        private int m_nColumnIndex;
        private int m_nVolume;
        private int m_nValue;

        /// <summary>
        /// Row and tick colours. SetVisualSetting and the visual settings callback set them, and
        /// FillSettingStructure reads the tick colours back.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;

        /// <summary>
        /// FillSettingStructure copies the tick colours here just before the dialog opens, so these
        /// hold the colours as they were before the user edited them.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;

        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// True while the grid's column profile includes the buy/sell indicator column.
        /// SetAttributes and the select-fields callback recompute it each time the columns change.
        /// </summary>
        private bool m_bInitializeFlag = false;

        private System.Windows.Forms.ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();

        private int m_nSelectedRowIndex = 0;

        #region filter
        /// <summary>
        /// Outbound hooks: handlers attached from outside receive the broadcast subscribe and
        /// unsubscribe requests and the expiry-list lookup.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event GetDelEventExpiryListForNearNextFar GetEventExpiryListForNearNextFar;

        /// <summary>
        /// Report and filter switches. Of these, SetAttributes sets only m_nFlag, taking it from
        /// ReportTypeCode and copying it into the filter criteria.
        /// </summary>
        bool m_bAll = false;
        bool m_bOnlyLTPGreater = false;
        bool m_bOnlyLTPLesser = false;
        bool m_bBothLTP = false;
        bool m_bBothVolContractTraded = false;
        int m_nFlag = 0;
        private bool m_bOnlyVolGreater;
        private bool m_bVolLTPGreater;
        private bool m_bVolLTPLesser;
        private bool m_bVolBothLTP;
        private bool m_bOnlyContractTradedGreater;
        private bool m_bContractTradedLTPGreater;
        private bool m_bContractTradedLTPLesser;
        private bool m_bContractTradedBothLTP;
        private bool m_bvolContractTradedLTPGreater;
        private bool m_bvolContractTradedLTPLesser;
        private bool m_bNone;
        private string m_strLTP = "";


        #endregion

        /// <summary>
        /// Restore size and location, kept for the window's own restore. m_bIsComingFromWorkSpace
        /// turns true in SetAttributes when a column profile was already in place before the window
        /// was set up.
        /// </summary>
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private bool m_bIsComingFromWorkSpace = false;


        /// <summary>
        /// Backing field of IsLinkFAOBulkDeal. It is public as well, so it can be set directly
        /// without the property.
        /// </summary>
        public bool m_bIsLinkFAOBulkDeal = false;
        private bool m_bStartStopTracker;

        private CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration;

        public bool IsLinkFAOBulkDeal
        {
            get { return m_bIsLinkFAOBulkDeal; }
            set { m_bIsLinkFAOBulkDeal = value; }
        }

        #region UpdateFilterValue
        /// <summary>
        /// Filter values kept as the text the user entered.
        /// </summary>
        public string m_strFilterSymbol = "";
        public string m_strFilterVolume = "";
        public string m_strFilterLTPLessThan = "";
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";
        public string m_strFilterStrikePriceMoreThan = "";

        /// <summary>
        /// Both percent change limits start at -1000, the number that TERMINAL_QUERY_MODULE_DEFAULT
        /// also spells out.
        /// </summary>
        private double m_dFilterPercentChangeLessThan = -1000;
        private double m_dFilterPercentChangeMoreThan = -1000;

        private double m_dFilterLTPLessThan;
        private double m_dFilterLTPMoreThan;
        private int m_nFilterContractPrice;
        public string m_strFilterConfiguration = "";

        private string l_strFilter = "";
        #endregion

        /// <summary>
        /// The volume filter as a number.
        /// </summary>
        private int m_nFilterVolume;
        #endregion

        #region Event Declarations

        // delegate SendEventBCastRequest: declared once, in TickerPlant_UI/CFrmFAOBulkDeal.FilterAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        // delegate SendEventDelBCastRequest: declared once, in TickerPlant_UI/CFrmFAOBulkDeal.FilterAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        // delegate GetDelEventExpiryListForNearNextFar: declared once, in TickerPlant_UI/CFrmFAOBulkDeal.FilterAndDelegates.cs (the form 046 fits; this piece repeated it in another form)

        #endregion

        #region COMMON FUNCTIONS

        public static string GetFAOIntraDayBlockDealsString()
        {
            // Returns "CFrmFAOBulkDeal", the same key under which the static constructor registers
            // this window's default columns.
            string f_strFAOIntraDayBlockDealsString;
            f_strFAOIntraDayBlockDealsString = "CFrmFAOBulkDeal";
            return f_strFAOIntraDayBlockDealsString;
        }

        /// <summary>
        /// InitializeComponent runs outside the try, so a failure in it reaches the caller. A
        /// failure in the setup after it is only logged.
        /// </summary>
        public CFrmFAOBulkDeal()
        {
            InitializeComponent();
            try
            {
                // Applies the base form's grid, chart and market watch settings before the window
                // is sized.
                SetGridProperties(this.m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // Marks the window as linkable.
                this.IsLink = true;
                
                // m_nWidth and m_nHeight come from the base form. The resulting size is kept in m_objSavedWindowSize
                // after the grid's starting Y position is recorded.
                this.Size = new Size(this.m_nWidth, this.m_nHeight);

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
                // Each window gets its own event tracker configuration.
                m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
                // Starting values of 1 and 5000000. SetAttributes replaces them with saved values
                // and falls back to these same numbers.
                this.m_TPTextBoxVolume.Text = System.Convert.ToString(1);
                this.m_TPTextBoxValue.Text = System.Convert.ToString(5000000);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmFAOBulkDeal()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
        }

        /// <summary>
        /// Must run after construction and after any workspace values (column info, Volume, Value,
        /// visual settings) are set. The order inside matters: the columns are rebuilt first, then
        /// the text boxes are filled, and only then does the filter criteria copy the text boxes,
        /// so it sees the restored values.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = m_strTitle;

                // A null profile means a fresh window, and the saved profile is read under the
                // window's Name. A profile that is already set comes from a restored workspace,
                // and it is used as it is.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = m_ContextMenuStrip;
                // Only empty, "~" or null fall back to "1". For example, a Volume of "500" shows
                // as "500", and a Volume of "~" shows as "1".
                if (Volume != "" && Volume != "~" && Volume != null)
                {
                    this.m_TPTextBoxVolume.Text = Volume;
                }
                else
                {
                    this.m_TPTextBoxVolume.Text = System.Convert.ToString(1);
                }
                // Here only empty or null fall back to "5000000". A "~" is shown as it is.
                if (Value != "" && Value != null)
                {
                    this.m_TPTextBoxValue.Text = Value;
                }
                else
                {
                    this.m_TPTextBoxValue.Text = System.Convert.ToString(5000000);
                }

                this.m_nFlag = ReportTypeCode;

                // The criteria take the text box contents after the fallbacks above, so a null
                // Volume arrives as m_strVolume "1".
                this.m_stFilterCriteria.m_strVolume = this.m_TPTextBoxVolume.Text;
                this.m_stFilterCriteria.m_strValue = this.m_TPTextBoxValue.Text;
                this.m_stFilterCriteria.m_nTabIndex = m_nTabIndex;
                this.m_stFilterCriteria.m_nReportTypeCode = this.m_nFlag;

                // The test is on VisualSettings, but the settings applied are those in
                // m_objVisualSettingWorkSpace. Otherwise the saved settings are read under the
                // window's Name and kept as the workspace copy, so later dialogs and saves start
                // from them.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure f_objVisualSettings = m_objVisualSettingWorkSpace;

                    SetVisualSetting(f_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                
                // Restores scroll bars, label, the header, title and float menu checks, and fills
                // the LTP, and/or, filter and exchange combos.
                this.SetScrollBars(ScrollBars);
                this.m_TxtBoxLabel.Text = this.m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                this.FillLTPComboBox();
                this.FillAndOrCombo();
                this.FillFilter();                
                this.FillExchangeComboBox();
                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Sets the flag true and stops at the first column whose decoded ASCII name equals
                // TERMINAL_COLUMN_BUY_SELL_INDICATOR exactly. Each column that does not match sets
                // it false. For columns [Symbol, indicator, Qty], index 0 sets false and index 1
                // sets true and breaks. With no selected columns the loop does not run and the
                // flag keeps its earlier value.
                for (int f_nCount = 0; f_nCount < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; f_nCount++)
                {
                    if ((ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[f_nCount].m_btName)) == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                    {
                        m_bInitializeFlag = true;
                        break;
                    }
                    else
                    {
                        m_bInitializeFlag = false;
                    }
                    
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
        }

        /// <summary>
        /// Does nothing when there is no grid. The dialog is stored in m_objVisualSettings so that
        /// the callback can close it. ShowDialog blocks until then, and the dialog is disposed
        /// afterwards.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this as Form;
                    // Hands the dialog a snapshot of the grid's current look, which also records
                    // the old tick colours.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();

                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f_objException.Message, (short)ErrorLevel.HIGH);

            }


        }

        /// <summary>
        /// To set Visual Setting .This method is getting called time time when visual setting modified.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies settings read at startup. Unlike the dialog callback, it falls back to
            // defaults for empty label colours and a missing label font, and it leaves the header
            // colours alone when they are empty.
            try
            {                
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                // Odd rows share the even rows' text colour, and the grid background takes the
                // even row colour.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A font size of 0 makes the Font constructor throw. The remaining steps are then
                // skipped and the error is logged.
                Font f_objFont = new Font(f_objVisualSettings.m_strFontName,f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = f_objFont;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;


                #region Label Members Color and Font
                //To set Label back color
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                //To set Label fore color
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                //To set Label font
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font f_objLabelFont = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = f_objLabelFont;
                }
                else
                {
                    Font f_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = f_objLabelFont;
                }

                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                #endregion

                // Runs last so that the panel matches the label's height after the new font has
                // set it.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", f_objException.Message, (short)ErrorLevel.HIGH);
            }

        }

        /// <summary>
        /// This method is filling local visual setting structure and return same
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Returns the window's current look as a settings structure. If a step throws, the
            // structure is returned with only the fields filled before the failure.
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();

            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor; ;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle's font, while the name and style come from
                // the grid's Font.
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_stColorDownTick = m_DownTickColor;
                f_objVisualSettings.m_stColorUpTick = m_UpTickColor;
                // Remembers the tick colours as they were before the dialog, while the dialog
                // works on the structure.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
            return f_objVisualSettings;

        }

        /// <summary>
        /// This method is calling every time when new visual setting applayed
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Called by the visual settings dialog. It applies every field as given, with no
            // fallback for empty colours, then repaints through GridColorChange. It keeps the
            // settings as the workspace copy, closes the dialog, and writes them under the
            // window's Name only when f_bSave is true.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor; ;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                System.Drawing.Font f_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = f_objFont;


                #region Label Members Color and Font
                //To set back color
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                //To set fore color
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                //To set label font
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Repaints the existing rows with the new colours. The default cell styles set
                // above govern new rows.
                GridColorChange();

                #endregion
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here lets the click handler's ShowDialog return and dispose the dialog.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
        }


        /// <summary>
        /// This method is used for render time setting of columns
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds the grid's columns from the profile. With AutoGenerateColumns off,
                // binding a table adds no columns of its own. Each column's DataPropertyName
                // equals its name, so it binds to the table column with that name.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
               
                // Only the first m_nNoOfSelectedColumns entries of the profile become columns, in
                // profile order.
                for (int f_nCount = 0; f_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; f_nCount++)
                {
                   
                    m_dgvGridView.Columns.Add((ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName)), (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btDisplayName)));
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName))].DataPropertyName = (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName));
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[f_nCount].m_nWidth;
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName))].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[f_nCount].m_Alignment;
                    m_dgvGridView.Columns[(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_nCount].m_btName))].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[f_nCount].m_Alignment;
                    // Indexing by f_nCount reaches the column just added, because the columns were
                    // cleared and are added in the same order.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[f_nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
               
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
        }

        /// <summary>
        /// Snapshots the grid, including widths the user has dragged, into a new profile and makes
        /// it current. It then opens the field chooser with both the default profile for this
        /// window's Name and that snapshot.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", f_objException.Message, (short)ErrorLevel.HIGH);

            }

        }

        /// <summary>
        /// Saves the grid's columns as they stand now, not as they were last applied, under the
        /// window's Name, then confirms with a top-most message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", f_objException.Message, (short)ErrorLevel.HIGH);
            }

        }

        /// <summary>
        /// Using delegate of select fields win callback funk &  implemented
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Called by the field chooser. The grid is unbound first so that its columns can be
            // rebuilt, then rebound to the first table if there is one.
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                // The helper columns Key, SymbolForChart and SeriesForChart stay hidden when the
                // chosen profile includes them.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // The same buy/sell indicator test as in SetAttributes, made here by grid column
                // name.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                {
                  
                    m_bInitializeFlag = true;
                }
                else
                {
                    m_bInitializeFlag = false;
                }
                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objException.Message, (short)ErrorLevel.HIGH);
            }
        }

        /// <summary>
        /// To export grid view data to excel
        /// </summary>
        /// <param name="sender"> 
        /// Sender object represents an object to which event has occurred.
        /// </param>
        /// <param name="e">
        /// Describes the type of event.
        /// </param>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {            
            // This handler has no try of its own. With exchange text "NSE" and no update time yet,
            // the subheader reads "Online Bulk Deals >>FAO>>NSE >>".
            SetExcelDataForProcess(m_dgvGridView, "FAO - Online Bulk Deals","Online Bulk Deals >>FAO>>"+this.m_TPComboBoxExchange.Text+" >>"+m_strLastUpdateTime);
        }
       
        /// <summary>
        /// To print preview grid data
        /// </summary>
        /// <param name="sender"> 
        /// Sender object represents an object to which event has occurred.
        /// </param>
        /// <param name="e">
        /// Describes the type of event.
        /// </param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Refreshes first so that the grid is painted before the preview. The header and
                // subheader are both the title held in Tag.
                this.Refresh();
                string f_strSubHeader = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strSubHeader);
                PrintPreview();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", f_objException.Message, (short)ErrorLevel.HIGH);

            }


        }

        /// <summary>
        /// To print data
        /// </summary>
        /// <param name="sender"> 
        /// Sender object represents an object to which event has occurred.
        /// </param>
        /// <param name="e">
        /// Describes the type of event.
        /// </param>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Appends the selected exchange, for example "FAO - Bulk Deals >> NSE". With no
                // item selected, SelectedItem is null, the call throws, the error is logged and
                // nothing prints.
                string f_strSubHeader = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strSubHeader);
                Print();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", f_objException.Message, (short)ErrorLevel.HIGH);

            }
        }
          
        #endregion
     
        #region WINFORMS DESIGNER

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        /// <summary>
        /// The value and volume boxes. Their text is what SetAttributes copies into the filter
        /// criteria.
        /// </summary>
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxValue;
        private FennoRel.CTickerPlantLabel m_LabelValue;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxVolume;
        private FennoRel.CTickerPlantLabel m_LabelVolume;
        private FennoRel.CTickerPlantLabel m_LabelExchange;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private DataGridView m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_contextMenuAlwaysOnTop;
        
        #endregion

        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
     
        private System.Windows.Forms.Button m_BtnClear;   
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;        
        /// <summary>
        /// The exchange check combo. Its Text goes into the Excel subheader and its SelectedItem
        /// into the print subheader.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxLTP;
        private FennoRel.CTickerPlantLabel m_LabelLTP;
        private FennoRel.CTickerPlantLabel m_LabelAnd1;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxFilter;
        private FennoRel.CTickerPlantLabel m_TPLabelNote;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private FennoRel.CTickerPlantButton m_BtnStart;
        private FennoRel.CTickerPlantButton m_BtnStop;
        private FennoRel.CTickerPlantButton m_BtnConfig;        
        private FennoRel.CTickerPlantComboBox m_TPComboBoxAndOr;
        private CheckBox m_chkSetForeColor;
    }
}
