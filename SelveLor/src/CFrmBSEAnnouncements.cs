using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncements : frmUIBaseAsync
    {
        /// <summary>
        /// Raised once in SetAttributes with m_stProxyRegistryValuesStructure passed by ref.
        /// Whatever the handler writes into it is handed to every details window this form opens.
        /// With no subscriber the structure keeps whatever value it already had.
        /// </summary>
        public event m_objGetProxyRegistryValues m_eventGetProxyRegistryValues;
        /// <summary>
        /// One-based number of the page on screen. The paging handlers write either this property
        /// or m_nCurrentPage directly; both reach the same field. ChangeCounterInfo pulls the value
        /// back to TotalPage whenever it has run past it.
        /// </summary>
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }

        }
        /// <summary>
        /// Number of 50-row pages in the set being paged. It is set to 1 whenever there are 50 rows
        /// or fewer, including none. EnableDisableButton compares it with CurrentPage to decide
        /// whether Next and Last can be used.
        /// </summary>
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }

        }
        #region CONSTANT DECLARATION

        /// <summary>
        /// Rows per page. Every loader imports at most this many rows into m_objDataSet.Tables[0],
        /// and FillGridViewFromDataSet slices pages of this size, so page 2 covers rows 50 to 99.
        /// </summary>
        public const int TERMINAL_MAX_RECORD_FOR_PAGING = 50;
        public const int TERMINAL_NUMBER_ONE = 1;
        public const int TERMINAL_NUMBER_ZERO = 0;
        public const int TERMINAL_NUMBER_FIFTY = 50;
        /// <summary>
        /// Dividing by this double rather than by an int keeps the fraction so that Math.Ceiling
        /// can round up. For example, 120 rows give 120 / 50.0 = 2.4 and so 3 pages; integer
        /// division would give 2 and lose the last 20 rows.
        /// </summary>
        public const double TERMINAL_NUMBER_DOUBLE_FIFTY = 50.00;
        /// <summary>
        /// Returned by GetWindowName and used as the source name in this form's error-log entries.
        /// </summary>
        public const string m_strFormName = "CFrmBSEAnnouncements";
        /// <summary>
        /// First entry of the portfolio combo. Apply treats index 0, or this text, as meaning no
        /// portfolio is chosen.
        /// </summary>
        public const string TERMINAL_TICKER_PLANT_UI_SELECT = "-SELECT-";
        /// <summary>
        /// Appended to each predefined name from m_eventGetGarnoTecNames, after a leading '#', to
        /// make the portfolio combo entries.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";       
        /// <summary>
        /// Split characters used to get a portfolio's name from its file path: the part after the
        /// last backslash, cut at its first dot.
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = @"\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';


        #endregion

        #region PRIVATE MEMBER VARIABLE

        /// <summary>
        /// Symbol prefix that the last Apply filtered by; empty means no symbol filter.
        /// CallBackOnMainThread and the double-click handler choose their branch by whether it is
        /// blank.
        /// </summary>
        private string m_strSymbol = "";
        /// <summary>
        /// Both page numbers start at 1 and never go below it: the Previous handler only steps down
        /// from page 2 or higher, and a count of 50 rows or fewer sets TotalPage to 1.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;
        /// <summary>
        /// Title suffix built from the MaxDateTime column of response table 1, in the form "   LUT
        /// : &lt;value&gt; IST", or empty. It is appended to the window title, the print subtitle
        /// and the export heading.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private string m_strPortfolioName = "";
        /// <summary>
        /// Time stamp sent as field 1195 of every data request. Responses copy MaxTimeStamp into
        /// it, so each refresh carries the latest stamp. Changing the date, switching View By,
        /// filling the date list or pressing Apply in Symbol view puts it back to -1.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        // bool to check wether the form is loaded for the first time when data arrived as result of re-nag
        private bool m_bIsTimerTick = false;
        /// <summary>
        /// Set by Apply in Symbol view. While it is set, CallBackOnMainThread treats every answer
        /// as the result of a dated symbol query. It is cleared only when m_nCounter drops back to
        /// 0.
        /// </summary>
        private bool m_bIsApply = false;
        /// <summary>
        /// True while the operation-1 request for the date list is outstanding. It makes
        /// CallBackOnMainThread bind the answer to the Date combo instead of the grid. It also
        /// stops that combo's change handler from sending data requests while the combo is being
        /// filled.
        /// </summary>
        private bool m_bIsFillViewHistCombo = false;
        /// <summary>
        /// Full copy of the last data answer. It is the source for paging, symbol filtering and
        /// portfolio filtering. It starts with no tables, so any code that reads Tables[0] before
        /// the first answer arrives throws, and its catch logs the exception.
        /// </summary>
        private System.Data.DataSet m_objDataSetBK;
        /// <summary>
        /// Symbol-filtered copy of table 0 of m_objDataSetBK, built by Apply. GetPagingDataSet
        /// pages this set while m_bIsFilterApply is set.
        /// </summary>
        private System.Data.DataSet m_objFilterDataSet;
        // for attachment info
        public int m_nOperationCode = 0;
        /// <summary>
        /// Target of every data answer, and the lock object shared by ProcessFunctionAsync and
        /// CallBackOnMainThread. After a load its table 0 is cut down to the rows the grid shows,
        /// while the full answer is kept in m_objDataSetBK.
        /// </summary>
        public System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        /// <summary>
        /// Filled through m_eventGetProxyRegistryValues in SetAttributes and passed to every
        /// details window the double-click path opens.
        /// </summary>
        private TickerPlant_Common.tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        public string m_strSelectedDate = "";
        /// <summary>
        /// Request built by FormAndProcessRequest or by RequestForAttachmentInfo.
        /// ProcessFunctionAsync sends whichever of them was built last.
        /// </summary>
        TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// The field chooser kept for the length of one Select Fields dialog; a new one is created
        /// on each click.
        /// </summary>
        TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;

        //for detailed screen data */
        private System.Data.DataSet m_objDataSetDetails = new System.Data.DataSet();
        /// <summary>
        /// Views over copies of an answer, used to apply the symbol prefix filter. The details view
        /// keeps the sStoryData column, which the grid copies drop.
        /// </summary>
        System.Data.DataView m_objBSEAnnouncementsDataView = new System.Data.DataView();
        System.Data.DataView m_objBSEAnnouncementsDetailsDataView = new System.Data.DataView();
        /// <summary>
        /// Font name and size kept in step with the grid font by the visual-settings and zoom
        /// handlers.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;

        /// <summary>
        /// Grid font size rounded to a whole number. The zoom buttons read it, change it by 2 and
        /// apply it back.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// The two calendar dialogs are created once and shown again on every click. The chosen
        /// date is read back from CUIFunctions.CalenderDate after the dialog closes.
        /// </summary>
        private TickerPlant_UI.CFrmCalender m_ObjCalenderFromDate = new TickerPlant_UI.CFrmCalender();
        private TickerPlant_UI.CFrmCalender m_ObjCalenderToDate = new TickerPlant_UI.CFrmCalender();

        //For Search panel
        private bool m_bSetStatusForSelectedIndex = true;
        // The form Text
        string m_strTitle = "BSE Announcements ";
        /// <summary>
        /// Last View By text whose layout was applied. m_ComboViewBy_SelectedIndexChanged does
        /// nothing while the combo text still equals it.
        /// </summary>
        private string m_strText = "";

        //Date String Format
        private string INFOFEED_DATE_FORMAT = "dd-MMM-yyyy";
        /// <summary>
        /// Number of Symbol-view Apply requests still waiting for an answer. Apply adds 1, each
        /// Apply answer takes 1 away, and m_bIsApply is cleared at 0. For example, two quick clicks
        /// give 2, so the first answer leaves the flag set for the second.
        /// </summary>
        private int m_nCounter = 0;
        /// <summary>
        /// Copy of the rows currently bound to the grid. Sorting is off on every column, so grid
        /// row i is row i of this table; this is how the double-click handler finds the clicked
        /// announcement.
        /// </summary>
        private System.Data.DataTable m_objTempDataTable = new System.Data.DataTable();
        /// <summary>
        /// Data given to the export menu. Most load paths replace it with a copy of what was just
        /// loaded rather than only the page on screen.
        /// </summary>
        private System.Data.DataSet m_DataSetForExcel = new System.Data.DataSet();
        /// <summary>
        /// Set when Apply filters by portfolio. GetPagingDataSet then pages m_objDataSet, which at
        /// that point holds every matching row. A fresh load clears it.
        /// </summary>
        private bool m_bIsPortfolioApplied = false;
        /// <summary>
        /// Set when Apply filters by symbol. GetPagingDataSet then pages m_objFilterDataSet.
        /// </summary>
        private bool m_bIsFilterApply = false;
        /// <summary>
        /// Keys of the chosen portfolio. Within this class it is only cleared and read: Apply
        /// clears it, raises the profile event, and then keeps the rows whose Key column is in it.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        #endregion
       
        public delegate void m_objDelegateCorpInfoSearch(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo);
        public event m_objDelegateCorpInfoSearch m_objEventCorpInfoSearch;

        /// <summary>
        /// The caller creates the list, raises the event and then sorts and reads the same list.
        /// Handlers must therefore add their names to the list passed in rather than replace it.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(System.Collections.ArrayList f_ArrayListBSEEQIndexMaster);
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        /// <summary>
        /// Raised by FillKeyInArrayList with this form and the portfolio name, without a null
        /// check. Apply therefore needs a subscriber once a portfolio is chosen; otherwise the call
        /// throws and Apply's catch logs it.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmBSEAnnouncements f_objBSEAnnouncements,string f_strPortfolioName, ref System.Collections.ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        #region CONSTRUCTOR
        /// <summary>
        /// Builds the controls, gives the backup an empty DataSet and sets Tag, the title text that
        /// the Title menu item and the print subtitles use.
        /// </summary>
        public CFrmBSEAnnouncements()
        {
            InitializeComponent();
            m_objDataSetBK = new System.Data.DataSet();
            this.Tag = m_strTitle;
            // The base class's width and height are the window's own, so it keeps its designer's size.
            this.Size = new Size(m_nWidth, m_nHeight);
            // The base grid setup runs first. The two lines after it set header autosizing and
            // header styles again, so these values are the ones that remain after that call.
            SetGridProperties(this.m_dgvGridView, false);
            // Records the grid's top for the base class, taken after the designer layout has
            // placed it below the header panel.
            m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            // Records the size just applied for the base class; the context menu handler records
            // it again each time it opens.
            m_objWindowTitleSize = this.Size;
        }
        #endregion


        /// <summary>
        /// Handlers fill the structure passed by ref. SetAttributes passes
        /// m_stProxyRegistryValuesStructure and keeps whatever comes back.
        /// </summary>
        public delegate void m_objGetProxyRegistryValues(ref TickerPlant_Common.tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure);
        
        #region PRIVATE MEMBER VARIABLES


        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Returns the fixed form name, the same one this form writes in its log entries.
        /// </summary>
        public string GetWindowName()
        {
            return m_strFormName;
        }
        #endregion
        #region PRIVATE FUNCTION
        /// <summary>
        /// Attaches the tick handler and sets an interval of 90 000 ms (90 s), but does not start
        /// the timer. CallBackOnMainThread starts it after each answer and each tick stops it, so
        /// refreshes never overlap and the 90 s are counted from the moment the previous answer was
        /// handled.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Copies the rows of the DataView bound to the grid into m_DataSetForExcel as its only
        /// table. If the cast or the copy fails, the catch logs it and the export set stays as it
        /// was.
        /// </summary>
        private void m_dgvGridView_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                DataView dv = (DataView)m_dgvGridView.DataSource;
                DataTable dtExcel = new DataTable();

                dtExcel = dv.ToTable();
                m_DataSetForExcel.Tables.Clear();
                m_DataSetForExcel.Tables.Add(dtExcel);

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DataSourceChanged()", exc.Message, TERMINAL_NUMBER_ONE);
            }
        }


        /// <summary>
        /// Marks the coming answer as a refresh and stops the timer while the request runs.
        /// CallBackOnMainThread clears the mark and restarts the timer, on its error path as well.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {


                m_bIsTimerTick = true;
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// On a normal open SetAttributes does the whole setup and sends the first requests. When
        /// the form is rebuilt from a saved workspace, SetAttributes is skipped, and a window saved
        /// as maximized gets the default size and position as its restore size.
        /// </summary>
        private void CFrmBSEAnnouncements_Load(object sender, EventArgs e)
        {
            try
            {
                // Tells the VisibleChanged handler that the form is still loading, so the first
                // show does not send a second request on top of the one SetAttributes starts.
                m_bIsFormLoad = true;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // Only a window saved as maximized has its restore size and position replaced;
                    // other workspace windows keep the values they were given.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
    }
                // Cleared after both paths, so later code no longer sees the workspace-load state.
                CheckWorkSpaceLoad = false;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmBSEAnnouncements_Load()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form whichever child control
        /// has focus. Escape closes the window. Ctrl with plus or minus, from the numeric keypad or
        /// the main keyboard, calls the zoom handlers, which change the grid font by 2 points.
        /// </summary>
        void CFrmBSEAnnouncements_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_btnZoomOut_Click(sender, e);
                }

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmBSEAnnouncements_KeyDown()", exc.Message,TERMINAL_NUMBER_ONE);
            }


        }

        /// <summary>
        /// Setup sequence for a normal open, and the order matters. The columns must exist before
        /// any data arrives. The date-list request must go out before the View By combo is filled,
        /// because selecting Date asks for data only once the date list has items. The portfolio
        /// list is built last, from the menu checks as they are set by then.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = m_strTitle;
                // A column profile that is already present came from a saved workspace. That case
                // is marked for the Restore menu instead of reading the stored settings.
                if (null == m_objColumnInfo)
                {

                    m_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);

                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
      
                // Column auto-generation is turned off inside this call, so only the profiled
                // columns appear, and table columns outside the profile, such as sStoryData or
                // Key, stay hidden.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_eventGetProxyRegistryValues != null)
                {
                    m_eventGetProxyRegistryValues(ref m_stProxyRegistryValuesStructure);
                }
                // Sends the operation-1 request. Its answer fills the Date combo, and
                // CallBackOnMainThread then sends the first data request.
                FillViewHistoryComboBox();
                FillViewByCombo();
                // FillViewByCombo has already selected index 0, so this line raises no second
                // change event.
                m_ComboViewBy.SelectedIndex = 0;
                this.m_dgvGridView.Cursor = System.Windows.Forms.Cursors.Hand;
                this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


                this.ContextMenuStrip = m_ContextMenuStrip;
                // Only configures the timer; it first runs once the first answer has been handled.
                StartRefreshTimer();

                // The menu checks follow the base-class visibility flags. When a value changes,
                // setting Checked raises the CheckedChanged handlers below, which apply that state
                // to the window.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Puts back the heading text kept in m_strLabel; the TextChanged handler keeps it
                // current while the user edits.
                m_TxtBoxHeading.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                SetScrollBars(ScrollBars);
                // Settings carried by a workspace take priority. Otherwise they are read from the
                // stored settings for this form name and kept as the workspace copy, which the
                // heading LostFocus handler and the zoom buttons use later.
                if (null != VisualSettings)
                {
                    TickerPlant_UI.CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else  //Read from XMl file
                {

                    m_objVisualSetting = new TickerPlant_UI.CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // FillPortfolioCombo adds the predefined names, and the click handler then
                // rebuilds the list at once to follow the User Defined and Predefined checks,
                // keeping the current choice if it is still listed.
                FillPortfolioCombo();
                m_TPComboBoxPortfolio_Click(null, null);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exc.Message, TERMINAL_NUMBER_ONE);
            }

        }
        /// <summary>
        /// Applies stored settings at startup. Unlike the dialog callback, it keeps the designer's
        /// header colors when the stored ones are empty and leaves the heading colors alone.
        /// </summary>
        private void SetVisualSetting(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The grid font follows the stored name, size and style; the painting fields below
                // are set from the same values.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                Font objLabelFont;
                // A stored label font with no name or with size 0 falls back to a fixed font at
                // size 12, bold; (FontStyle)1 is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                }
                else
                {
                    objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                }
                m_TxtBoxHeading.Font = objLabelFont;

                // Color.Empty means no header color is stored, so the designer's header colors are
                // kept.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The header panel height follows the heading box, whose height changes with its
                // font.
                m_PanelHeader.Height = m_TxtBoxHeading.Height;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exc.Message, TERMINAL_NUMBER_ONE);
            }
        }
        


        /// <summary>
        /// Opens the settings dialog modally with the grid's current look already filled in. The
        /// dialog's apply event calls m_objVisualSettings_SetNewVisualSettings, which closes the
        /// dialog; ShowDialog then returns here and the dialog is disposed.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != m_dgvGridView)
                {

                    m_objVisualSettings = new TickerPlant_UI.CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }
        /// <summary>
        /// Takes a snapshot of the current grid and heading look in the form the settings dialog
        /// expects. The font size is read from the default cell style, while the font name and
        /// style come from the grid font.
        /// </summary>
        private TickerPlant_UI.CVisualSettingStructure FillSettingStructure()
        {
            TickerPlant_UI.CVisualSettingStructure objStructure = new TickerPlant_UI.CVisualSettingStructure();
            objStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objStructure.m_strFontName = this.m_dgvGridView.Font.Name;
            objStructure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
            objStructure.m_nFontStyle = this.m_dgvGridView.Font.Style;
            objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objStructure.m_stGridColor = this.m_dgvGridView.GridColor;
            objStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objStructure.m_stLblBackColor = m_TxtBoxHeading.BackColor;
            objStructure.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
            objStructure.m_strLblFontName = m_TxtBoxHeading.Font.Name;
            objStructure.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
            objStructure.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
            return objStructure;
        }
        /// <summary>
        /// Applies the settings chosen in the dialog to the grid, its cells, its headers and the
        /// heading box, and stores them as the workspace settings. When f_bSave is true they are
        /// also written to the stored settings under this form's name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Unlike SetVisualSetting, the header colors are applied even when they are empty.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelHeader.Height = m_TxtBoxHeading.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here ends the ShowDialog call in the menu handler, which then disposes
                // the dialog.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                // Kept in step with the grid font so that the painting values match what the grid
                // now shows.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Rebuilds the grid columns from a profile. For each of the first m_nNoOfSelectedColumns
        /// entries, the ASCII name bytes become the column name and the DataPropertyName, so
        /// binding matches table columns by that name, and the display-name bytes become the header
        /// text.
        /// </summary>
        private void UpdateColumnProfileInGridView(TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (Int32 nCtr = 0; nCtr < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCtr++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCtr].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCtr].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCtr].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCtr].m_Alignment;
                    // Sorting stays off, so row i of the grid is always row i of the bound table;
                    // m_objTempDataTable and the double-click lookup depend on this.
                    m_dgvGridView.Columns[nCtr].SortMode = DataGridViewColumnSortMode.NotSortable;
                    
                }                              

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// To fill the view history combobox
        /// </summary>
        private short FillViewHistoryComboBox()
        {
            try
            {
                // The flag must be set before the request so that the answer goes to the Date
                // combo. Operation code 1 gives the plain filter "1102=1|1195=<stamp>|". The
                // method returns 0 once the request has been handed off, or -1 if it threw.
                m_bIsFillViewHistCombo = true;
                m_nOperationCode = 1;
                this.FormAndProcessRequest();
            }

            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillViewHistoryComboBox()", exc.Message,TERMINAL_NUMBER_ONE);
                return -1;
            }
            return 0;
        }

        #region FORM REQUEST RESPONSE PROCESSING
        /// <summary>
        /// Builds the data request from the current view and starts it asynchronously. The answer
        /// is handled in CallBackOnMainThread, or in EndApplyResponse when an Apply answer ends
        /// early, and either of them hides the front panel again.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {


                // Shown while the request runs.
                m_PanelFront.Visible = true;
                string strSegmentName = "";

                string strFilter = "";
                int nSegment = 0;
                strSegmentName = "BSE";
                // The segment id is looked up from the fixed name; the instrument type is set only
                // when that id is 3.
                nSegment = TickerPlant_UI.CUIFunctions.GetSegmentIdForString(strSegmentName);


                // A new request is built each time, with the user id and user key left null.
                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.QRY_CORPORATE_ANNOUNCEMENTS);

             
                m_stRequestStructure.l_nSegmentId = nSegment;
               

               
                if (m_stRequestStructure.l_nSegmentId == 3)
                {
                    m_stRequestStructure.l_nInstrumentType = 4;
                }

    


                // The filter is encoded into the request here, so later changes to
                // m_nOperationCode or to the combos do not alter a request that has already been
                // built.
                if (-1 == FillFilterCriteria(ref strFilter))
                {
                    return;
                }
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);


                ProcessWebRequest(this, m_stRequestStructure);
              


            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        #endregion
        /// <summary>
        /// Asks for one announcement's details and reads the answer as soon as RaiseBaseEvent
        /// returns, without going through the async base. With code 4 the filter is
        /// "1102=4|1102=&lt;date item&gt;|1102=&lt;serial&gt;", with no 1195 stamp. It writes the
        /// same m_stRequestStructure and m_nOperationCode that the data requests use;
        /// FillFilterCriteria turns any code other than 1 back into 2 or 3 before the next data
        /// request.
        /// </summary>
        private void RequestForAttachmentInfo(int f_nSerialNo,int f_nOperationCode)
        {
            try
            {
                string strSegmentName = "";

                string strFilter = "";
                int nSegment = 0;
                strSegmentName = "BSE";
                nSegment = TickerPlant_UI.CUIFunctions.GetSegmentIdForString(strSegmentName);


                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.QRY_CORPORATE_ANNOUNCEMENTS);


                m_stRequestStructure.l_nSegmentId = nSegment;



                if (m_stRequestStructure.l_nSegmentId == 3)
                {
                    m_stRequestStructure.l_nInstrumentType = 4;
                }


                m_nOperationCode = f_nOperationCode;
                if (m_nOperationCode == 4)
                {
                    // Second column of the selected Date combo row, the same value that
                    // FillFilterCriteria sends in Date view. With no item selected this throws,
                    // and the catch logs it.
                    string strViewHistoryItem = ((DataRowView)m_ComboViewHistory.SelectedItem).Row.ItemArray[1].ToString();

                    strFilter = "1102" + "=" + m_nOperationCode + '|'.ToString() +
                                "1102" + "=" + strViewHistoryItem
                                + '|'.ToString() + "1102" + "=" + f_nSerialNo;


                }


                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);
                this.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetDetails);
                // A details window opens only when the answer has at least two tables, table 1 has
                // rows and table 0 has an sDetails column. That window sends its attachment
                // requests back through OpenBSEAnnouncementsAttachment.
                if (m_objDataSetDetails != null)
                {
                    if (m_objDataSetDetails.Tables.Count > 1)
                    {
                        if (m_objDataSetDetails.Tables[TERMINAL_NUMBER_ONE].Rows.Count != 0)
                        {
                            CFrmBSEAnnouncementsOnlineDetails objCFrmBSEAnnouncementsOnline = new CFrmBSEAnnouncementsOnlineDetails(m_objDataSetDetails,TERMINAL_NUMBER_ONE,m_stProxyRegistryValuesStructure);
                            objCFrmBSEAnnouncementsOnline.GetWebServiceAttachmentEvent += new CFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachment(OpenBSEAnnouncementsAttachment);
                            if (m_objDataSetDetails.Tables[TERMINAL_NUMBER_ZERO].Columns.Contains("sDetails"))
                            {
                                objCFrmBSEAnnouncementsOnline.StartPosition = FormStartPosition.CenterScreen;
                                objCFrmBSEAnnouncementsOnline.TopMost = true;
                                objCFrmBSEAnnouncementsOnline.ShowDialog();
                            }

                        }
                    }
                }

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "RequestForAttachmentInfo()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        



        /// <summary>
        /// This function constructs the filter criteria for the request from the operation code, the selected date or date range and the last update time.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strFilter = "";

                // Code 1, the date list, needs no date. Any other code, including 4 left behind by
                // RequestForAttachmentInfo, is replaced by 2 in Date view or 3 in Symbol view.
                if (m_nOperationCode == 1)
                {
                    strFilter = "1102" + '='.ToString() + m_nOperationCode.ToString();
                }
                else
                {

                    if (m_ComboViewBy.Text == "Date")
                    {
                        m_nOperationCode = 2;

                        // Example in Date view with stamp -1: "1102=2|1102=<date item>|1195=-1|",
                        // where the date item is the second column of the selected combo row.
                        string strViewHistoryItem = ((DataRowView)m_ComboViewHistory.SelectedItem).Row.ItemArray[1].ToString();
                        strFilter = "1102" + "=" + m_nOperationCode + '|'.ToString() +
                                    "1102" + "=" + strViewHistoryItem;
                                
                    }               
                    else
                    {
                        m_nOperationCode = 3;

                        // The dates go as they stand in the read-only boxes, in dd-MMM-yyyy as the
                        // calendar handlers write them:
                        // "1102=3|1102=<from>|1102=<to>|1195=<stamp>|".
                        string strFromDate = m_TextboxFromDate.Text;
                        string strToDate = m_TextboxToDate.Text;
                        strFilter = "1102" + "=" + m_nOperationCode + '|'.ToString() +
                                   "1102" + "=" + strFromDate + '|'.ToString() +
                                   "1102" + "=" + strToDate;
                    }
                }

                // Every filter ends with the stamp field and a trailing '|'.
                f_strFilter = strFilter + '|'.ToString() + "1195" + "=" + m_nLastUpdateTime + '|'.ToString();
              }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", exc.Message,TERMINAL_NUMBER_ONE);
            }
            // Returns 0 in every case. If an exception stops the method early, f_strFilter keeps
            // its incoming value.
            return 0;
        }
       
        /// <summary>
        /// Starts the async cycle. The overrides ProcessFunctionAsync and CallBackOnMainThread
        /// below are this form's two parts of that cycle; the request sent is the one the caller
        /// has just stored in m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(System.Object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
               
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmTopGainers", "ProcessWebRequest()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// The title is refreshed first. A new date in Date view clears the symbol filter and the
        /// stamp and asks for that date. The same event while the list is being bound, or in Symbol
        /// view, changes nothing else.
        /// </summary>
        private void m_ComboViewHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + " " + m_strLastUpdateTime;
                }
                if (!m_bIsFillViewHistCombo)
                {
                    if (m_ComboViewBy.Text == "Date")
                    {
                    m_nOperationCode = 2;
                    m_TextBoxSrchSymbol.Text = "";
                    m_strSymbol = "";
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                    }		
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ComboViewHistory_SelectedIndexChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
       

        /// <summary>
        /// Turning the title on restores the window text from Tag and shows the control box;
        /// turning it off blanks both. The base flag records the choice.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;

                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// The docked position is saved before the form leaves its MDI parent and is put back
        /// before it docks again, so unchecking returns the window to where it was.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);

                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Wired to the Label menu item in the designer. It shows or hides the heading box and
        /// records the state in m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeading_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with every edit; SetAttributes writes it back into the box when
        /// the form is set up again.
        /// </summary>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxHeading.Text;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_TextChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Ends the editing look that MouseDown set, by restoring the heading colors kept in the
        /// workspace settings.
        /// </summary>
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_LostFocus()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Clicking the untouched placeholder selects all of it, so typing replaces it, and the box
        /// takes menu colors while it is being edited. The box forces upper case, which is why the
        /// text is compared with the upper-cased placeholder.
        /// </summary>
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxHeading.SelectAll();
                m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_MouseDown()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Enter moves focus to the header panel and returns at once. Any other key first clears
        /// the untouched placeholder, so the typed key starts the new heading.
        /// </summary>
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelHeader.Focus();
                    return;
                }

                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxHeading.Text = "";
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_KeyDown()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Builds the print subtitle from the current view. In Symbol view it names whichever dates
        /// are filled: both give "&lt;tag&gt; &gt;&gt; From: &lt;from&gt;&gt;&gt;To: &lt;to&gt;",
        /// one gives just that date, and none gives the tag alone. Any other view gives
        /// "&lt;tag&gt; &gt;&gt; &lt;date&gt;". The LUT text, when present, follows after "
        /// &gt;&gt;".
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                this.Refresh();
                string strDate = "";
                if (m_ComboViewBy.Text == "Symbol")
                {
                    if (Convert.ToString(m_TextboxFromDate.Text) != "" && Convert.ToString(m_TextboxToDate.Text) == "")
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblFromDate.Text) + " " + Convert.ToString(m_TextboxFromDate.Text);
                    }
                    else if (Convert.ToString(m_TextboxFromDate.Text) == "" && Convert.ToString(m_TextboxToDate.Text) != "")
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblToDate.Text) + " " + Convert.ToString(m_TextboxToDate.Text);
                    }
                    else if (Convert.ToString(m_TextboxFromDate.Text) == "" && Convert.ToString(m_TextboxToDate.Text) == "")
                    {
                        strDate = Tag.ToString();
                    }
                    else
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblFromDate.Text) + " " + Convert.ToString(m_TextboxFromDate.Text)
                        + ">>" + Convert.ToString(m_LblToDate.Text) + " " + Convert.ToString(m_TextboxToDate.Text);

                    }
                }
                else
                {
                    strDate = Tag.ToString() + " >> " + Convert.ToString(m_ComboViewHistory.Text);
                }

                if (m_strLastUpdateTime.Trim() != "")
                {
                    strDate = strDate + " >>" + m_strLastUpdateTime;
                }

                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strDate);
                PrintPreview();

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Builds the same subtitle as the preview, except that a View By text other than Symbol or
        /// Date leaves it empty instead of using the Date combo.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strDate = "";
                if (m_ComboViewBy.Text == "Symbol")
                {
                    if (Convert.ToString(m_TextboxFromDate.Text) != "" && Convert.ToString(m_TextboxToDate.Text) == "")
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblFromDate.Text) + " " + Convert.ToString(m_TextboxFromDate.Text);
                    }
                    else if (Convert.ToString(m_TextboxFromDate.Text) == "" && Convert.ToString(m_TextboxToDate.Text) != "")
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblToDate.Text) + " " + Convert.ToString(m_TextboxToDate.Text);
                    }
                    else if (Convert.ToString(m_TextboxFromDate.Text) == "" && Convert.ToString(m_TextboxToDate.Text) == "")
                    {
                        strDate = Tag.ToString();
                    }
                    else
                    {
                        strDate = Tag.ToString() + " >> " + Convert.ToString(m_LblFromDate.Text) + " " + Convert.ToString(m_TextboxFromDate.Text)
                        + ">>" + Convert.ToString(m_LblToDate.Text) + " " + Convert.ToString(m_TextboxToDate.Text);

                    }
                }
                else if (m_ComboViewBy.Text == "Date")
                {
                    strDate = Tag.ToString() + " >> " + Convert.ToString(m_ComboViewHistory.Text);
                }


                if (m_strLastUpdateTime.Trim() != "")
                {
                    strDate = strDate + " >>" + m_strLastUpdateTime;
                }
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strDate);
                Print();

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Export heading. Symbol view names both dates whether they are filled or not; other views
        /// name the Date combo text. The export takes m_DataSetForExcel, not the grid's current
        /// page.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strToolTextInTTCSV = "";
                if (m_ComboViewBy.Text == "Symbol")
                {
                    strToolTextInTTCSV = "Corporate Info >>" + m_strTitle + ">>" + m_LblFromDate.Text + " " +
                       m_TextboxFromDate.Text + ">>" + m_LblToDate.Text + " " + m_TextboxToDate.Text;
                }
                else
                {
                    strToolTextInTTCSV = "Corporate Info >>" + m_strTitle + " >>" + m_ComboViewHistory.Text;
                }
                if (m_strLastUpdateTime.Trim() != "")
                {
                    strToolTextInTTCSV = strToolTextInTTCSV + " >>" + m_strLastUpdateTime;
                }


                l_objExportToExcel_m_objEventGetCSVString(m_DataSetForExcel, m_dgvGridView, this, m_strTitle, strToolTextInTTCSV, "");

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Opens the field chooser with the grid's current columns and the default profile for this
        /// form name. Its apply event rebuilds the grid through
        /// m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                TickerPlant_UI.CUIColumnInfo objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                TickerPlant_UI.CUIColumnInfo objDefaultColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new TickerPlant_UI.CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new TickerPlant_UI.CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Rebuilds the columns from the chosen profile, then reloads page 1 from the backup.
        /// m_objDataSet.Tables[0] is emptied, refilled with the first min(rows, 50) backup rows,
        /// bound, and copied to m_objTempDataTable. Pages are counted over the whole backup, so 75
        /// rows give 2 pages.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                string strFilter = "";
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                CurrentPage = 1;
                int nRowCount = 0;
                int nRecCtr = 0;
                if ((m_objDataSetBK != null) && (m_objDataSetBK.Tables.Count != 0) && (m_objDataSetBK.Tables[0].Rows.Count != 0))
                {
                    System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                    objFilterDataset = m_objDataSetBK.Copy();
                    m_objBSEAnnouncementsDataView = m_objDataSetBK.Tables[0].Copy().DefaultView;
                    if (objFilterDataset.Tables[0].Columns.Contains("sStoryData"))
                    {
                        objFilterDataset.Tables[0].Columns.Remove("sStoryData");
                    }
                    // With a symbol set, the filtered rows are kept as an extra table in the
                    // backup; the page reload below still reads table 0.
                    if (m_strSymbol.Trim() != "")
                    {
                        DataView objFilterDataview = objFilterDataset.Tables[0].Copy().DefaultView;
                        m_objBSEAnnouncementsDetailsDataView = m_objDataSet.Tables[0].Copy().DefaultView;
                        strFilter = "[sSymbol]" + " like '" + m_strSymbol + "%'";
                        objFilterDataview.RowFilter = strFilter;
                        m_objBSEAnnouncementsDetailsDataView.RowFilter = strFilter;
                        // Adds the filtered rows as a further table in the backup set, unless a
                        // table of that name is already there. Paging still reads table 0.
                        if (!m_objDataSetBK.Tables.Contains(Convert.ToString(m_objBSEAnnouncementsDetailsDataView.ToTable())))
                        {
                            m_objDataSetBK.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                        }
                       
                    }

                    nRowCount = m_objDataSetBK.Tables[0].Rows.Count;
                    if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                    {
                        TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                    }
                    else
                    {
                        TotalPage = 1;
                    }
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
                if (m_objDataSet != null && (m_objDataSet.Tables.Count != 0))
                {
                    m_objDataSet.Tables[0].Rows.Clear();
                }

                // Before the first answer the backup has no tables, so this line throws and the
                // outer catch logs it; the new columns are already in place by then.
                if (m_objDataSetBK.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                    nRecCtr = m_objDataSetBK.Tables[0].Rows.Count;
                else
                    nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;
                // Import errors are ignored, so the rows copied before the failure stay.
                try
                {
                    for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                    {
                        m_objDataSet.Tables[0].ImportRow(m_objDataSetBK.Tables[0].Rows[nCtr]);

                    }
                }
                catch
                {
                }
                if (m_objDataSet != null && (m_objDataSet.Tables.Count > 0))
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                }
                // The last-update text comes from the MaxDateTime column of table 1 while the grid
                // has rows; an empty value clears it.
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_dgvGridView.RowCount != 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() + " IST";
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
              
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + " " + m_strLastUpdateTime;
                }
                m_dgvGridView.Refresh();


            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", exc.Message,TERMINAL_NUMBER_ONE);

            }
        }

        /// <summary>
        /// Shows or hides the filter bar and records the state in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Apply. It first narrows the rows already loaded, by symbol prefix, portfolio or both,
        /// without sending a request. It then checks the symbol length and, in Symbol view, the
        /// date range, and sends a dated query whose answer CallBackOnMainThread handles as an
        /// Apply answer.
        /// </summary>
        private void m_BtnGO_Click(object sender, EventArgs e)
        {
            try
            {
                int nRowCount = 0;
                int nRecCtr = 0;
                string strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                string strFilter = "";
                // The first Date combo row is taken as the latest date with data and is checked
                // against the To date below. With an empty list this throws and the catch logs it,
                // so Apply does nothing.
                string strLatestDate = ((DataRowView)m_ComboViewHistory.Items[0]).Row.ItemArray[1].ToString();
#region SEARCH FOR PORTFOLIO AND SYMBOL ENTERED
                // Local filtering runs when a symbol is typed or when a portfolio other than index
                // 0 is chosen.
                if ((strSymbol.Trim() != "") || (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != ""))
                {
                    m_nCurrentPage = 1;
                    // A symbol makes the pager use m_objFilterDataSet; a portfolio alone does not.
                    if (strSymbol.Trim() != "")
                    {
                        m_bIsFilterApply = true;
                    }
                    else
                    {
                        m_bIsFilterApply = false;
                    }
                    m_dgvGridView.DataSource = null;
                    m_objTempDataTable = new DataTable();
                    if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
                    {
                        // The portfolio keys are cleared here and read once the profile event
                        // raised by FillKeyInArrayList has returned.
                        m_objProfileKeyCollection.Clear();
                        m_bIsPortfolioApplied = true;
                        m_strPortfolioName = m_TPComboBoxPortfolio.Text;
                        FillKeyInArrayList();
                       
                        // The choice is also written into the base filter criteria: the group name
                        // and the checks of the two menu items.
                        m_stFilterCriteria.m_strGroupName = m_TPComboBoxPortfolio.Text;
                        m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                        m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;


                    }
                    else
                    {
                        m_bIsPortfolioApplied = false;
                        m_stFilterCriteria.m_strGroupName = "";
                        m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                        m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                    }

                    if (m_objDataSetBK != null && (m_objDataSetBK.Tables.Count != 0) && (m_objDataSetBK.Tables[0].Rows.Count != 0))
                    {
                        // calculate no of pages for total records
                        System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                        objFilterDataset = m_objDataSetBK.Copy();

                        DataView objFilterDataview = objFilterDataset.Tables[0].DefaultView;

                        // Prefix match on sSymbol through a DataView LIKE filter: "AB" gives
                        // "[sSymbol] like 'AB%'" and keeps AB, ABC and so on. The matches become
                        // m_objFilterDataSet and are paged 50 at a time, so 130 matches give 3
                        // pages with the first 50 shown.
                        if (strSymbol.Trim() != "")
                        {
                            strFilter = "[sSymbol]" + " like '" + strSymbol + "%'";
                            objFilterDataview.RowFilter = strFilter;
                            m_objFilterDataSet = new DataSet();
                            m_objFilterDataSet.Tables.Add(objFilterDataview.ToTable().Copy());
                            nRowCount = m_objFilterDataSet.Tables[0].Rows.Count;
                            if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                            {
                                TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                            }
                            else
                            {
                                TotalPage = 1;
                            }
                            ChangeCounterInfo();
                            EnableDisableButton();

                            if (CurrentPage == 1)
                            {
                                if (m_objDataSet != null && (m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0))
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                }
                                nRecCtr = 0;
                                if (m_objFilterDataSet != null && (m_objFilterDataSet.Tables.Count != 0) && (m_objFilterDataSet.Tables[0].Rows.Count != 0))
                                {
                                    if (m_objFilterDataSet.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                        nRecCtr = m_objFilterDataSet.Tables[0].Rows.Count;
                                    else
                                        nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;

                                    // m_objDataSet.Tables[0] is refilled with up to 50 filtered
                                    // rows, and the grid is unbound first so that it picks up the
                                    // refilled table.
                                    for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nCtr]);

                                    }
                                    m_dgvGridView.DataSource = null;
                                    
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    m_objTempDataTable = new DataTable();
                                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                }
                            }
                            else
                            {
                                FillGridViewFromDataSet(m_objFilterDataSet);
                            }
                        }
                        else
                            if (m_TPComboBoxPortfolio.Text != "" && m_TPComboBoxPortfolio.Text != TERMINAL_TICKER_PLANT_UI_SELECT)
                            {
                                // Portfolio without a symbol: the code starts from the first 50
                                // backup rows and counts pages over the whole backup; the key
                                // filter below then replaces these rows.
                                if (m_objDataSet != null && (m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0))
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                }
                                if (m_objDataSetBK.Tables[0].Rows.Count > TERMINAL_MAX_RECORD_FOR_PAGING)
                                {
                                    for (int nCtr = 0; nCtr < TERMINAL_MAX_RECORD_FOR_PAGING; nCtr++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objDataSetBK.Tables[0].Rows[nCtr]);
                                    }
                                }
                                else
                                {
                                    for (int nCtr = 0; nCtr < m_objDataSetBK.Tables[0].Rows.Count; nCtr++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objDataSetBK.Tables[0].Rows[nCtr]);
                                    }
                                }

                                nRowCount = m_objDataSetBK.Tables[0].Rows.Count;
                                if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                                {
                                    TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                }
                                else
                                {
                                    TotalPage = 1;
                                }
                                ChangeCounterInfo();
                                EnableDisableButton();

                                if (CurrentPage == 1)
                                {
                                    if (m_objDataSet != null && (m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0))
                                    {
                                        m_objDataSet.Tables[0].Rows.Clear();
                                        nRecCtr = 0;

                                        if (m_objDataSet.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                            nRecCtr = m_objDataSet.Tables[0].Rows.Count;
                                        else
                                            nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;

                                        for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                                        {
                                            m_objDataSet.Tables[0].ImportRow(m_objDataSet.Tables[0].Rows[nCtr]);

                                        }
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                        m_objTempDataTable = new DataTable();
                                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                    }
                                }
                                else
                                {

                                    FillGridViewFromDataSet(m_objFilterDataSet);
                                }

                            }
                        // The portfolio filter keeps only rows whose "Key" is in
                        // m_objProfileKeyCollection, scanning every row of the filtered backup view. An
                        // empty collection leaves the table cleared.
                        if (m_TPComboBoxPortfolio.Text != "" && m_TPComboBoxPortfolio.Text != TERMINAL_TICKER_PLANT_UI_SELECT)
                        {
                            m_objDataSet.Tables[0].Rows.Clear();
                            if (m_objProfileKeyCollection.Count > 0)
                            {
                                int nCtr = 0;
                                while (nCtr < objFilterDataview.Count)
                                {
                                    string strSymbolKey = Convert.ToString(objFilterDataview[nCtr]["Key"]);
                                    if (!m_objProfileKeyCollection.ContainsKey(strSymbolKey))
                                    {
                                        nCtr += 1;
                                        continue;
                                    }
                                    m_objDataSet.Tables[0].ImportRow(objFilterDataview[nCtr].Row);
                                    nCtr += 1;
                                }
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                m_objTempDataTable = new DataTable();
                                m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                            }
                            nRowCount = m_objDataSet.Tables[0].Rows.Count;
                            if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                            {
                                TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                            }
                            else
                            {
                                TotalPage = 1;
                            }
                            CurrentPage = 1;
                            ChangeCounterInfo();
                            EnableDisableButton();
                        }

                    }
                    // Pages are counted once more from the last row count, which after a portfolio
                    // filter is the number of matching rows, so 51 matches give 2 pages.
                    if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                    {
                        TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                    }
                    else
                    {
                        TotalPage = 1;
                    }
                    ChangeCounterInfo();
                    EnableDisableButton();
                    m_dgvGridView.Refresh();
                }
#endregion
                #region SEARCH FOR SYMBOL
                // A typed symbol must have at least 2 characters: "A" is refused with a message,
                // while "AB" passes.
                if (m_TextBoxSrchSymbol.Text != "")
                {
                    if (m_TextBoxSrchSymbol.Text.Length < 2)
                    {
                        CTopMostMessageBox.Show("Symbol length can not be less than 2 characters", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextBoxSrchSymbol.Focus();
                        ClearLUT();
                        return;
                    }
                }
                // Validate Symbol
                if (m_ComboViewBy.Text == "Symbol")
                {
                    // Symbol view needs both dates; a missing one is reported and focused, and
                    // nothing is sent.
                    if (m_TextboxFromDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Please Enter From Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextboxFromDate.Focus();
                        ClearLUT();
                        return;
                    }
                    if (m_TextboxToDate.Text == "")
                    {
                        CTopMostMessageBox.Show("Please Enter To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextboxToDate.Focus();
                        ClearLUT();
                        return;
                    }
                    // To Check validation date
                    if (Convert.ToDateTime(m_TextboxFromDate.Text) > Convert.ToDateTime(m_TextboxToDate.Text))
                    {
                        CTopMostMessageBox.Show("From Date should not be greater than To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextboxFromDate.Focus();
                        ClearLUT();
                        return;
                    }

                    DateTime d1 = Convert.ToDateTime(m_TextboxFromDate.Text);
                    DateTime d2 = Convert.ToDateTime(m_TextboxToDate.Text);
                    //To check Date range
                    TimeSpan objTimeSpanDateDiff = (Convert.ToDateTime(m_TextboxToDate.Text)) - (Convert.ToDateTime(m_TextboxFromDate.Text));
                    // Ranges longer than 365 whole days are refused: a span of exactly 365 days
                    // passes, while 366 days does not.
                    if (objTimeSpanDateDiff.Days > 365)
                    {
                        CTopMostMessageBox.Show("Date range should not exceed 1 year", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextboxFromDate.Focus();
                        ClearLUT();
                        return;
                    }

                    //To Format date
                    if (Convert.ToDateTime(strLatestDate) < Convert.ToDateTime(m_TextboxToDate.Text))
                    {
                        // The To date may not come after the latest date in the Date combo; the
                        // message shows that date in dd-MMM-yyyy.
                        System.DateTime dtLatestDate = Convert.ToDateTime(strLatestDate);
                        String strMaxDate = dtLatestDate.ToString(INFOFEED_DATE_FORMAT);
                        CTopMostMessageBox.Show("Data Available till " + strMaxDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TextboxToDate.Focus();
                        ClearLUT();
                        return;
                    }
                    // All checks have passed. The symbol is kept for filtering the answer, one
                    // more outstanding Apply is counted, the stamp goes back to -1 and the code-3
                    // request is sent.
                    m_strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                    m_nOperationCode = 3;
                    m_bIsApply = true;
                    m_nCounter += 1;
                    m_nLastUpdateTime = -1;
                    this.FormAndProcessRequest();
                    
                }

                #endregion
                #region FOR ALL AND SYMBOL ONLY
               else if ((m_TPComboBoxPortfolio.Text == "" && m_TPComboBoxPortfolio.Text == TERMINAL_TICKER_PLANT_UI_SELECT))
                {
                    m_strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                if (m_objDataSetBK != null)
                {
                    if (m_objDataSetBK.Tables.Count > 0)
                    {
                        if (m_objDataSetBK.Tables[0].Rows.Count > 0)
                        {
                            System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                            objFilterDataset = m_objDataSetBK.Copy();
                            m_objBSEAnnouncementsDetailsDataView = m_objDataSetBK.Tables[0].Copy().DefaultView;
                            if (objFilterDataset.Tables[0].Columns.Contains("sStoryData"))
                            {
                                objFilterDataset.Tables[0].Columns.Remove("sStoryData");
                            }
                            if (m_strSymbol.Trim() != "")
                            {
 
                                DataView objFilterDataview = objFilterDataset.Tables[0].Copy().DefaultView;
                                m_objBSEAnnouncementsDetailsDataView = m_objDataSetBK.Tables[0].Copy().DefaultView;
                                strFilter = "[sSymbol]" + " like '" + m_strSymbol + "%'";
                                objFilterDataview.RowFilter = strFilter;
                                m_objBSEAnnouncementsDetailsDataView.RowFilter = strFilter;

                                DataTable dtExcel = new DataTable();
                                m_DataSetForExcel.Tables.Clear();
                                dtExcel = m_objBSEAnnouncementsDetailsDataView.ToTable();
                                m_DataSetForExcel.Tables.Add(dtExcel);
                                objFilterDataset = new DataSet();
                               objFilterDataset.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                               
                                CurrentPage = 1;
                                nRowCount = objFilterDataset.Tables[0].Rows.Count;
                                if (nRowCount > TERMINAL_MAX_RECORD_FOR_PAGING)
                                {
                                    TotalPage = Convert.ToInt32(Math.Ceiling(nRowCount / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                }
                                else
                                {
                                    TotalPage = 1;
                                }
                                ChangeCounterInfo();
                                EnableDisableButton();
                                if (CurrentPage == 1)
                                {
                                    if (m_objDataSetBK != null && (m_objDataSetBK.Tables.Count > 0))
                                    {
                                        m_objDataSetBK.Tables[0].Rows.Clear();

                                        if (objFilterDataset.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                            nRecCtr = objFilterDataset.Tables[0].Rows.Count;
                                        else
                                            nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;

                                        for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                                        {
                                            m_objDataSetBK.Tables[0].ImportRow(objFilterDataset.Tables[0].Rows[nCtr]);

                                        }
                                        m_dgvGridView.DataSource = m_objDataSetBK.Tables[0];
                                        m_objTempDataTable = m_objDataSetBK.Tables[0].Copy();

                                    }
                                }
                                else
                                {
                                    FillGridViewFromDataSet(objFilterDataset);
                                }
                                
                            }
                            else
                            {

                                m_dgvGridView.DataSource = objFilterDataset.Tables[0];
                                m_objTempDataTable = objFilterDataset.Tables[0].Copy();
                                m_DataSetForExcel.Tables.Clear();
                                m_DataSetForExcel= objFilterDataset.Copy();
                            }




                            if (m_dgvGridView.RowCount == 0)
                            {
                                CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                ClearLUT();
                                
                            }
                        }
                        else
                        {
                            CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ClearLUT();
                            
                        }
                    }
                    else
                    {
                        CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ClearLUT();
                                
                    }

                }
                }
                #endregion
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnGO_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }

        /// <summary>
        /// Rewrites the window title from m_strTitle and the current LUT text while the title is
        /// shown; it changes no stored value.
        /// </summary>
        private void ClearLUT()
        {
            try
            {
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + " " + m_strLastUpdateTime;
                    
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ClearLUT()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }    

        /// <summary>
        /// Enter in the symbol box acts like the Apply button.
        /// </summary>
        private void m_TextBoxSrchSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    m_BtnGO_Click(null, null);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TextBoxSrchSymbol_KeyDown()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Takes the grid's current columns into a new profile, keeps it as m_objColumnInfo, saves
        /// it under this form's name and confirms with a message.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {

            TickerPlant_UI.CUIColumnInfo objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
            FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position, not at its
        /// index in the Columns collection. That profile is what Select Fields and Save Column
        /// Profile start from.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSaveColumnProfile_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }



        /// <summary>
        /// The four scroll-bar menu items differ only in the mode they pass to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Applies a scroll-bar mode to the grid, stores it in the base ScrollBars property and
        /// leaves exactly one of the four menu items checked. SetAttributes also calls it to
        /// restore the saved mode.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {

                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objScrollBarMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objScrollBarMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case (ScrollBars.Both):
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case (ScrollBars.None):
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case (ScrollBars.Horizontal):
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case (ScrollBars.Vertical):
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }
        /// <summary>
        /// Export is enabled only when the privilege check returns non-zero, the grid has rows and
        /// CUIFunctions.ExportToExcel is true. The window size is also recorded each time the menu
        /// opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else if (TickerPlant_UI.CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                m_objWindowTitleSize = this.Size;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }


        /// <summary>
        /// Stops the refresh timer so that no tick sends a request after the window has closed.
        /// </summary>
        public void CFrmBSEAnnouncements_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmBSEAnnouncements_FormClosed()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Opens the details of the double-clicked announcement. The clicked grid row is looked up
        /// by position in m_objTempDataTable and then found again with a row filter on scrip code,
        /// headline and serial number. With attachments the details come from
        /// RequestForAttachmentInfo; without them the matched row itself is passed to the details
        /// window.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row give index -1 and are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                int nAttachmentCount = 0;
                int nSerialNo = 0;
                byte[] btStoryData = null;
                DataView dvBSEAnnouncement = new DataView();
                DataView dvTemp = new DataView();
                DataSet dsBSEAnnouncement = new DataSet();
                if (m_dgvGridView.Rows[e.RowIndex].Selected == true)
                {
                    this.m_dgvGridView.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                // The two branches differ mainly in the headline column used in the filter:
                // sHeadLine without a symbol filter and sCaption with one.
                if (m_strSymbol.Trim() == "")
                {
                    if (m_objTempDataTable != null)
                    {
                        dvTemp = m_objTempDataTable.DefaultView;
                       
                        if (m_objTempDataTable.Rows.Count > e.RowIndex)
                        {
                            string strHeading = Convert.ToString(m_objTempDataTable.Rows[e.RowIndex]["sHeadline"].ToString());
                            int nBSEScripCode = Convert.ToInt32(m_objTempDataTable.Rows[e.RowIndex]["nBSEScripCode"].ToString());
                            // Single quotes are doubled for the filter expression, so Co's becomes
                            // Co''s and the quote does not end the string literal.
                            strHeading = strHeading.Replace("'", "''");
                            nSerialNo = Convert.ToInt32(m_objTempDataTable.Rows[e.RowIndex]["nSerialNo"].ToString());
                            string strFilterOnBSEAnnouncements = "nBSEScripCode" + " = '" + nBSEScripCode + "'" + " and [" + "sHeadLine" + "]='" + strHeading
                                                                + "' and [" + "nSerialNo" + "] = " + nSerialNo;
                            dvTemp.RowFilter = strFilterOnBSEAnnouncements;
                            if (dvTemp.Count > 0)
                            {
                                // Some display copies drop sStoryData, so both values are read
                                // only when their columns exist; with no match the attachment
                                // count stays 0.
                                if (dvTemp.Table.Columns.Contains("sStoryData")) btStoryData = (byte[])dvTemp[0]["sStoryData"];
                                if (dvTemp.Table.Columns.Contains("nNoOfAttachments")) nAttachmentCount = Convert.ToInt32(dvTemp[0]["nNoOfAttachments"].ToString());
                            }



                            if (nAttachmentCount != 0)
                            {
                                // Code 4 asks for this announcement's details.
                                // RequestForAttachmentInfo itself shows them when table 1 of the
                                // answer has rows; the check below covers an answer whose table 1
                                // is empty.
                                RequestForAttachmentInfo(nSerialNo, 4);
                                if (m_objDataSetDetails != null)
                                {
                                    if (m_objDataSetDetails.Tables.Count > 1)
                                    {
                                        // RequestForAttachmentInfo has already shown the details when table 1 has rows.
                                        if (m_objDataSetDetails.Tables[0].Rows.Count != 0 && m_objDataSetDetails.Tables[1].Rows.Count == 0)
                                        {
                                            CFrmBSEAnnouncementsOnlineDetails objCFrmBSEAnnouncementsOnlineDetails = new CFrmBSEAnnouncementsOnlineDetails(m_objDataSetDetails,TERMINAL_NUMBER_ONE,m_stProxyRegistryValuesStructure);
                                            objCFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachmentEvent += new CFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachment(OpenBSEAnnouncementsAttachment);
                                            if (m_objDataSetDetails.Tables[0].Columns.Contains("sDetails"))
                                            {
                                                objCFrmBSEAnnouncementsOnlineDetails.StartPosition = FormStartPosition.CenterScreen;

                                                objCFrmBSEAnnouncementsOnlineDetails.TopMost = true;
                                                objCFrmBSEAnnouncementsOnlineDetails.ShowDialog();
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No attachments: the matched row goes to the details window as a
                                // one-table set, which is shown only if the row still has its
                                // sStoryData column.
                                if (dvTemp.Count != 0)
                                {
                                    System.Data.DataSet objTempDataset = new System.Data.DataSet();
                                    objTempDataset.Tables.Add(dvTemp.ToTable());
                                    CFrmBSEAnnouncementsOnlineDetails objCFrmBSEAnnouncementsOnlineDetails = new CFrmBSEAnnouncementsOnlineDetails(objTempDataset,TERMINAL_NUMBER_ONE,m_stProxyRegistryValuesStructure);

                                    if (dvTemp[0].DataView.Table.Columns.Contains("sStoryData"))
                                    {
                                        objCFrmBSEAnnouncementsOnlineDetails.StartPosition = FormStartPosition.CenterScreen;
                                        objCFrmBSEAnnouncementsOnlineDetails.TopMost = true;
                                        objCFrmBSEAnnouncementsOnlineDetails.ShowDialog();
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    dvBSEAnnouncement = new DataView();
                    dvBSEAnnouncement.RowFilter = "";

                    if (m_objTempDataTable != null)
                    {
                        // With a symbol filter, the row comes from the filtered table that the
                        // Apply answer bound, and that table keeps sStoryData.
                        dvBSEAnnouncement = m_objTempDataTable.DefaultView;
                        if (m_objTempDataTable.Rows.Count != 0)
                        {
                            if (m_objTempDataTable.Rows.Count > e.RowIndex)
                            {
                                string strDate = Convert.ToString(m_objTempDataTable.Rows[e.RowIndex]["dtDateTime"].ToString());
                                int nBSEScripCode = Convert.ToInt32(m_objTempDataTable.Rows[e.RowIndex]["nBSEScripCode"].ToString());
                                string strHeading = Convert.ToString(m_objTempDataTable.Rows[e.RowIndex]["sHeadline"].ToString());
                                strHeading = strHeading.Replace("'", "''");
                                string strSymbol = Convert.ToString(m_objTempDataTable.Rows[e.RowIndex]["sSymbol"].ToString());
                                nSerialNo = Convert.ToInt32(m_objTempDataTable.Rows[e.RowIndex]["nSerialNo"].ToString());
                               

                                string strFilterNSE = "nBSEScripCode" + " = '" + nBSEScripCode + "'" + " and [" + "sCaption" + "]='" + strHeading
                                                        + "' and [" + "nSerialNo" + "] = " + nSerialNo;
                                dvBSEAnnouncement.RowFilter = strFilterNSE;
                                if (dvBSEAnnouncement.Count > 0)
                                {
                                    btStoryData = (byte[])dvBSEAnnouncement[0]["sStoryData"];
                                    nSerialNo = Convert.ToInt32(dvBSEAnnouncement[0]["nSerialNo"].ToString());
                                    nAttachmentCount = Convert.ToInt32(dvBSEAnnouncement[0]["nNoOfAttachments"].ToString());

                                }
                            }
                        }
                        // When there are attachments, a window opens here if table 1 of the
                        // details answer has rows and table 0 has sStoryData.
                        if (nAttachmentCount != 0)
                        {
                            RequestForAttachmentInfo(nSerialNo, 4);
                            if (m_objDataSetDetails != null)
                            {
                                if (m_objDataSetDetails.Tables.Count > 1)
                                {
                                    if (m_objDataSetDetails.Tables[1].Rows.Count != 0)
                                    {
                                        CFrmBSEAnnouncementsOnlineDetails objCFrmBSEAnnouncementsOnlineDetails = new CFrmBSEAnnouncementsOnlineDetails(m_objDataSetDetails,TERMINAL_NUMBER_ONE,m_stProxyRegistryValuesStructure);
                                        objCFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachmentEvent += new CFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachment(OpenBSEAnnouncementsAttachment);

                                        if (m_objDataSetDetails.Tables[0].Columns.Contains("sStoryData"))
                                        {
                                            objCFrmBSEAnnouncementsOnlineDetails.StartPosition = FormStartPosition.CenterScreen;
                                            objCFrmBSEAnnouncementsOnlineDetails.TopMost = true;
                                            objCFrmBSEAnnouncementsOnlineDetails.ShowDialog();
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            if (dvBSEAnnouncement.Count != 0)
                            {
                                System.Data.DataSet objTempDataset = new System.Data.DataSet();
                                objTempDataset.Tables.Add(dvBSEAnnouncement.ToTable());

                                CFrmBSEAnnouncementsOnlineDetails objCFrmBSEAnnouncementsOnlineDetails = new CFrmBSEAnnouncementsOnlineDetails(objTempDataset,TERMINAL_NUMBER_ONE,m_stProxyRegistryValuesStructure);

                                if (dvBSEAnnouncement[0].DataView.Table.Columns.Contains("sStoryData"))
                                {
                                    objCFrmBSEAnnouncementsOnlineDetails.StartPosition = FormStartPosition.CenterScreen;
                                    objCFrmBSEAnnouncementsOnlineDetails.TopMost = true;
                                    objCFrmBSEAnnouncementsOnlineDetails.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// Passes a details window's attachment request on to the base event unchanged, filling
        /// f_objDataSet by ref.
        /// </summary>
        private void OpenBSEAnnouncementsAttachment(System.Object f_objWindow,TickerPlant_UI.tagInfoFeedRequestStructure f_stWebRequestStructure, ref System.Data.DataSet f_objDataSet)
        {
            RaiseBaseEvent(f_objWindow,f_stWebRequestStructure, ref f_objDataSet);
        }
        /// <summary>
        /// Reads the cell font size rounded to a whole number and adds 2 while it is 20 or less:
        /// 8.25 reads as 8 and becomes 10, and 20 becomes 22. Sizes above 20 are left alone. The
        /// new size is also stored in the workspace settings.
        /// </summary>
        private void m_btnZoomIn_Click(Object sender, EventArgs e)
        {

            try
            {
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0.0f;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                this.BringToFront();

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Takes 2 off the rounded size while it is 10 or more, so 10 becomes 8. Sizes below 10,
        /// including the designer's 8.25, are left alone.
        /// </summary>
        private void m_btnZoomOut_Click(Object sender, EventArgs e)
        {
            try
            {
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0.0f;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                this.BringToFront();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Raises the base copy-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        /// <summary>
        /// Raises the base cut-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        public string GetSelectedDate()
        {
            return m_strSelectedDate;
        }

        /// <summary>
        /// Any column drag rebuilds m_objColumnInfo from the grid, so later width changes and saves
        /// see the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                TickerPlant_UI.CUIColumnInfo objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing also clears the maximized flag, so Restore later takes its not-maximized
        /// path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;

            }
            m_bMaximize = false;
        }

        /// <summary>
        /// The flag is cleared just before it is tested, so every click clears a minimized state
        /// and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;

            }
        }

        /// <summary>
        /// After a workspace load, the first Restore returns to the default size and position.
        /// Otherwise a maximized window goes back to its saved size and position, and a window that
        /// is minimized but was not maximized is maximized.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {

                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }

        }

        /// <summary>
        /// The two portfolio sources exclude each other: checking one unchecks the other and resets
        /// the combo to -SELECT-. The list itself is rebuilt when the pointer leaves the menu.
        /// </summary>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Shows the calendar at the pointer. A non-null CalenderDate after the calendar closes is
        /// written as dd-MMM-yyyy. The box is read-only, so this is the only way to fill it.
        /// </summary>
        private void m_BtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_ObjCalenderFromDate.StartPosition = FormStartPosition.Manual;
                m_ObjCalenderFromDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);

                m_ObjCalenderFromDate.TopMost = true;
                m_ObjCalenderFromDate.ShowDialog();
                if (null != TickerPlant_UI.CUIFunctions.CalenderDate)
                {
                    m_TextboxFromDate.Text = Convert.ToDateTime(TickerPlant_UI.CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                    m_TextboxFromDate.Focus();

                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnFromDate_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }
        /// <summary>
        /// Works like the From button, for the To box.
        /// </summary>
        private void m_BtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_ObjCalenderToDate.StartPosition = FormStartPosition.Manual;
                m_ObjCalenderToDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_ObjCalenderToDate.TopMost = true;
                m_ObjCalenderToDate.ShowDialog();
                if (null != TickerPlant_UI.CUIFunctions.CalenderDate)
                {
                    m_TextboxToDate.Text = Convert.ToDateTime(TickerPlant_UI.CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                    m_TextboxToDate.Focus();

                }

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnToDate_Click()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }

        /// <summary>
        /// Switches between Date view, which hides the date range and asks for the selected date,
        /// and Symbol view, which shows the range and leaves the grid empty until Apply. m_strText
        /// makes repeated events for the same text do nothing, and m_bSetStatusForSelectedIndex
        /// lets each layout be applied once per switch.
        /// </summary>
        private void m_ComboViewBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_strText != m_ComboViewBy.Text)
                {
                    m_strSymbol = "";
                    m_TextBoxSrchSymbol.Text = "";
                    m_strLastUpdateTime = "";
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + " " + m_strLastUpdateTime;
                    }

                    int nRecordForPaging = 0;
                    // Selecting the first date can itself raise the Date combo's change event.
                    if (m_ComboViewHistory.Items.Count > 0)
                    {
                        m_ComboViewHistory.SelectedIndex = 0;
                    }
                    CurrentPage = 1;
                    // The rows currently in m_objDataSet become the paging backup, and their count
                    // sets the number of pages.
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count != 0)
                            {
                                m_objDataSetBK = m_objDataSet.Copy();
                                nRecordForPaging = m_objDataSetBK.Tables[0].Rows.Count;
                                if (nRecordForPaging > 50)
                                {
                                    TotalPage = Convert.ToInt32(Math.Ceiling(nRecordForPaging / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                }
                                else
                                {
                                    TotalPage = 1;
                                }
                            }
                        }
                        else
                        {
                            TotalPage = 1;
                        }

                    }
                    ChangeCounterInfo();
                    EnableDisableButton();
                    // The places below are the designer's, scaled as the form scaled its controls
                    // from the designer's font (AutoScaleDimensions 6 x 13) to its own.
                    System.Drawing.SizeF objScale = new System.Drawing.SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F);
                    // Scaling example: if the current dimensions were 7.5 by 16.25, both factors
                    // would be 1.25 and the symbol label would move to (453, 10).
                    if (m_ComboViewBy.Text == "Date" && m_bSetStatusForSelectedIndex)
                    {
                        m_strText = m_ComboViewBy.Text;
                        m_PanelDateRange.Visible = false;
                        m_LabelSymbol.Location = new System.Drawing.Point((int)(363 * objScale.Width), (int)(8 * objScale.Height));
                        m_TextBoxSrchSymbol.Location = new System.Drawing.Point((int)(412 * objScale.Width), (int)(4 * objScale.Height));
                        m_BtnGO.Location = new System.Drawing.Point((int)(848 * objScale.Width), (int)(3 * objScale.Height));
                        m_bSetStatusForSelectedIndex = false;
                        // Date view asks for the first date, but only once the Date combo has
                        // items. At startup the list has not arrived yet, so CallBackOnMainThread
                        // sends the first request instead.
                        m_nOperationCode = 2;
                        m_TextBoxSrchSymbol.Text = "";
                        m_strSymbol = "";
                        if (m_ComboViewHistory.Items.Count > 0)
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                    }
                    else
                    {
                        // Symbol view shows nothing until Apply: the grid and m_objTempDataTable
                        // get an empty table, and both date boxes are cleared.
                        if (m_ComboViewBy.Text == "Symbol" && !m_bSetStatusForSelectedIndex)
                        {
                            m_strText = m_ComboViewBy.Text;
                            m_TextboxFromDate.Text = "";
                            m_TextboxToDate.Text = "";
                            DataTable dtTemp = new DataTable();
                            m_dgvGridView.DataSource = dtTemp;
                            m_objTempDataTable = dtTemp.Copy();
                            m_PanelDateRange.Visible = true;
                            m_LabelSymbol.Location = new System.Drawing.Point((int)(468 * objScale.Width), (int)(8 * objScale.Height));
                            m_TextBoxSrchSymbol.Location = new System.Drawing.Point((int)(517 * objScale.Width), (int)(4 * objScale.Height));
                            m_BtnGO.Location = new System.Drawing.Point((int)(848 * objScale.Width), (int)(3 * objScale.Height));
                            m_bSetStatusForSelectedIndex = true;
                        }


                    }
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ComboViewBy_SelectedIndexChanged()", exc.Message,TERMINAL_NUMBER_ONE);
            }

        }

        /// <summary>
        /// Adds the two View By entries. Selecting index 0 runs the change handler once and puts
        /// the form in Date view.
        /// </summary>
        private void FillViewByCombo()
        {
            try
            {
                m_ComboViewBy.Items.Add("Date");
                m_ComboViewBy.Items.Add("Symbol");
                m_ComboViewBy.SelectedIndex = 0;

            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillViewByCombo()", exc.Message,TERMINAL_NUMBER_ONE);
            }
        }

        #region CFRMASYNCBASE's Implementation
        /// <summary>
        /// Fills m_objDataSet through the base event while holding its lock. CallBackOnMainThread
        /// takes the same lock before reading, so filling and reading the same object never
        /// overlap.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Handles every data answer, with the flags choosing the case: m_bIsApply for a dated
        /// symbol query, m_bIsFillViewHistCombo for the date list, m_bIsTimerTick for a refresh,
        /// and otherwise a fresh load. The local bIsApply records that the backup has already been
        /// updated, so the shared paging code below skips its reload. The tail clears the refresh
        /// flag, hides the front panel, starts the timer and sets the title; the catch does the
        /// same except for the title.
        /// </summary>
        public override void CallBackOnMainThread()
        {

            try
            {
                bool bIsApply = false;
                int nRecordForPaging = 0;
                int nRecCtr = 0;
                lock (m_objDataSet)
                {
                    // Apply answer: it is filtered by the m_strSymbol prefix and bound whole
                    // rather than paged. The filtered rows are added to the backup as another
                    // table unless a table of that name is already there.
                    if (m_bIsApply)
                    {
                        string strFilter = "";
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                                    objFilterDataset = m_objDataSet.Copy();
                                    m_objBSEAnnouncementsDataView = m_objDataSet.Tables[0].Copy().DefaultView;
                                    if (objFilterDataset.Tables[0].Columns.Contains("sStoryData"))
                                    {
                                        objFilterDataset.Tables[0].Columns.Remove("sStoryData");
                                    }
                                    if (m_strSymbol.Trim() != "")
                                    {
                                        // The grid gets the filtered details view, which keeps
                                        // sStoryData, so the double-click handler's symbol branch
                                        // can read the story.
                                        m_dgvGridView.DataSource = null;
                                        DataView objFilterDataview = objFilterDataset.Tables[0].Copy().DefaultView;
                                        m_objBSEAnnouncementsDetailsDataView = m_objDataSet.Tables[0].Copy().DefaultView;
                                        strFilter = "[sSymbol]" + " like '" + m_strSymbol + "%'";
                                        objFilterDataview.RowFilter = strFilter;
                                        m_objBSEAnnouncementsDetailsDataView.RowFilter = strFilter;

                                        DataTable dtExcel = new DataTable();
                                        m_DataSetForExcel.Tables.Clear();
                                        dtExcel = m_objBSEAnnouncementsDetailsDataView.ToTable();
                                        m_DataSetForExcel.Tables.Add(dtExcel);

                                        m_dgvGridView.DataSource = m_objBSEAnnouncementsDetailsDataView.ToTable();
                                        m_objTempDataTable = m_objBSEAnnouncementsDetailsDataView.ToTable().Copy();
                                    }
                                    else
                                    {

                                        // No symbol: the whole answer is bound without sStoryData.
                                        m_dgvGridView.DataSource = objFilterDataset.Tables[0];
                                        m_objTempDataTable = objFilterDataset.Tables[0].Copy();
                                        m_DataSetForExcel.Tables.Clear();
                                        m_DataSetForExcel = objFilterDataset.Copy();
                                    }
                                    if (m_dgvGridView.RowCount == 0)
                                    {
                                        CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        bIsApply = true;
                                        if (!m_objDataSetBK.Tables.Contains(Convert.ToString(m_objBSEAnnouncementsDetailsDataView.ToTable())))
                                        {
                                            m_objDataSetBK.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                                            m_DataSetForExcel.Tables.Clear();
                                            m_DataSetForExcel = m_objDataSetBK.Copy();
                                        }
                                        // These early returns skip the tail below, so
                                        // EndApplyResponse settles the counter, timer and front
                                        // panel first.
                                        EndApplyResponse();
                                        return;

                                    }
                                    else
                                    {
                                        bIsApply = true;
                                        if (!m_objDataSetBK.Tables.Contains(Convert.ToString(m_objBSEAnnouncementsDetailsDataView.ToTable())))
                                        {
                                            m_objDataSetBK.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                                            m_DataSetForExcel.Tables.Clear();
                                            m_DataSetForExcel = m_objDataSetBK.Copy();
                                        }
                                    }
                                }
                                else
                                {
                                    CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    bIsApply = true;
                                    if (!m_objDataSetBK.Tables.Contains(Convert.ToString(m_objBSEAnnouncementsDetailsDataView.ToTable())))
                                    {
                                        m_objDataSetBK.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                                        m_DataSetForExcel.Tables.Clear();
                                        m_DataSetForExcel = m_objDataSetBK.Copy();
                                    }
                                    EndApplyResponse();
                                    return;
                                }

                            }
                            else
                            {
                                CTopMostMessageBox.Show("No Announcement Found!", m_strTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                bIsApply = true;
                                if (!m_objDataSetBK.Tables.Contains(Convert.ToString(m_objBSEAnnouncementsDetailsDataView.ToTable())))
                                {
                                    m_objDataSetBK.Tables.Add(m_objBSEAnnouncementsDetailsDataView.ToTable());
                                    m_DataSetForExcel.Tables.Clear();
                                    m_DataSetForExcel = m_objDataSetBK.Copy();
                                }
                                EndApplyResponse();
                                return;
                            }

                        }
                        // Each Apply answer takes one from the outstanding count, and the flag is
                        // cleared only once every answer has arrived.
                        m_nCounter = m_nCounter - 1;
                        if (m_nCounter == 0)
                        {
                            m_bIsApply = false;
                        }
                    }
                    else
                    {
                        // Date-list answer: it is bound with dtDateTime as both display and value
                        // member while the flag is still set, so any change event the binding
                        // raises sends nothing. The flag is then cleared and the data for the
                        // selected date is requested.
                        if (m_bIsFillViewHistCombo)
                        {
                            if (m_objDataSet != null)
                            {
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    m_ComboViewHistory.DisplayMember = "dtDateTime";
                                    this.m_ComboViewHistory.ValueMember = "dtDateTime";
                                    m_ComboViewHistory.DataSource = m_objDataSet.Tables[0];
                                }
                            }
                            m_bIsFillViewHistCombo = false;
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();

                        }
                        else
                        {
                            // Fresh load, not a refresh: the answer is bound without sStoryData
                            // until the paging code below cuts it down to one page.
                            if (!m_bIsTimerTick)
                            {
                                m_dgvGridView.DataSource = null;
                                if (m_objDataSet != null && m_objDataSet.Tables.Count>0 && m_objDataSet.Tables[0].Rows.Count>0)
                                {
                                    System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                                    objFilterDataset = m_objDataSet.Copy();
                                    if (objFilterDataset.Tables[0].Columns.Contains("sStoryData"))
                                    {
                                        objFilterDataset.Tables[0].Columns.Remove("sStoryData");
                                    }
                                    m_dgvGridView.DataSource = objFilterDataset.Tables[0];
                                    m_objTempDataTable = objFilterDataset.Tables[0].Copy();
                                    m_DataSetForExcel.Tables.Clear();
                                    m_DataSetForExcel = objFilterDataset.Copy();



                                }




                            }


                        }
                    }

                    // Refresh with data: the backup is replaced here, and the code further down
                    // redraws the grid from it.
                    if (m_bIsTimerTick)
                    {
                        if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (!bIsApply)
                            {
                                m_objDataSetBK = m_objDataSet.Copy();
                                m_DataSetForExcel.Tables.Clear();
                                m_DataSetForExcel = m_objDataSetBK.Copy();
                                bIsApply = true;
                            }
                        }

                    }
                    // Fresh load: the symbol and portfolio paging flags are cleared, the answer is
                    // copied to the backup, the pages are counted, and the first 50 backup rows
                    // are put back into m_objDataSet.Tables[0] for the grid. For example, 120 rows
                    // give 3 pages with rows 0 to 49 on screen.
                    if (!m_bIsTimerTick)
                    {
                        if (m_dgvGridView.DataSource != null)
                        {
                            if (!bIsApply)
                            {
                                nRecCtr = 0;
                                if (m_objDataSet != null && ((m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0)))
                                {
                                    CurrentPage = 1;
                                    m_bIsFilterApply = false;
                                    m_bIsPortfolioApplied = false;
                                    m_objDataSetBK = m_objDataSet.Copy();
                                    m_DataSetForExcel.Tables.Clear();
                                    m_DataSetForExcel = m_objDataSetBK.Copy();
                                    nRecordForPaging = m_objDataSetBK.Tables[0].Rows.Count;
                                    if (nRecordForPaging > TERMINAL_MAX_RECORD_FOR_PAGING)
                                    {
                                        TotalPage = Convert.ToInt32(Math.Ceiling(nRecordForPaging / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                    }
                                    else
                                    {
                                        TotalPage = 1;
                                    }
                                    ChangeCounterInfo();
                                    EnableDisableButton();
                                    if (CurrentPage == 1)
                                    {
                                        m_objDataSet.Tables[0].Rows.Clear();

                                        if (m_objDataSetBK.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                            nRecCtr = m_objDataSetBK.Tables[0].Rows.Count;
                                        else
                                            nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;

                                        for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                                        {
                                            m_objDataSet.Tables[0].ImportRow(m_objDataSetBK.Tables[0].Rows[nCtr]);
                                           
                                        }
                                       
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                        m_DataSetForExcel.Tables.Clear();
                                        m_DataSetForExcel = m_objDataSetBK.Copy();
                                    }
                                    else
                                    {
                                        FillGridViewFromDataSet(m_objDataSet);
                                    }
                                }
                            }
                        }
                        // Pages are counted again from the backup, whether or not it was just
                        // reloaded.
                        if (m_objDataSetBK != null && ((m_objDataSetBK.Tables.Count != 0) && (m_objDataSetBK.Tables[0].Rows.Count != 0)))
                        {
                            nRecordForPaging = m_objDataSetBK.Tables[0].Rows.Count;
                            if (nRecordForPaging > TERMINAL_MAX_RECORD_FOR_PAGING)
                            {
                                TotalPage = Convert.ToInt32(Math.Ceiling(nRecordForPaging / TERMINAL_NUMBER_DOUBLE_FIFTY));
                            }
                            else
                            {
                                TotalPage = 1;
                            }
                        }

                        ChangeCounterInfo();
                        EnableDisableButton();
                    }
                    else
                    {
                        // Refresh without a symbol: page 1 is rebuilt from the new backup and the
                        // portfolio key filter is applied again. On a later page the same page
                        // number is refilled, so the user keeps their place. A refresh with a
                        // symbol only replaces the backup and, while the grid has rows, the
                        // last-update values.
                        if (m_strSymbol == "")
                        {
                            if (CurrentPage == 1)
                            {
                                m_bIsFilterApply = false;
                                nRecordForPaging = m_objDataSetBK.Tables[0].Rows.Count;
                                if (nRecordForPaging > TERMINAL_MAX_RECORD_FOR_PAGING)
                                {
                                    TotalPage = Convert.ToInt32(Math.Ceiling(nRecordForPaging / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                }
                                else
                                {
                                    TotalPage = 1;
                                }
                                ChangeCounterInfo();
                                EnableDisableButton();
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                    if (m_objDataSetBK.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                        nRecCtr = m_objDataSetBK.Tables[0].Rows.Count;
                                    else
                                        nRecCtr = TERMINAL_MAX_RECORD_FOR_PAGING;

                                    for (int nCtr = 0; nCtr < nRecCtr; nCtr++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objDataSetBK.Tables[0].Rows[nCtr]);
                                    }
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                }

                                // With a portfolio still chosen, every backup row whose Key is in
                                // m_objProfileKeyCollection goes into m_objDataSet.Tables[0], and
                                // all of those rows are bound. Pages are then counted from the
                                // matches.
                                if (m_TPComboBoxPortfolio.Text != "" && m_TPComboBoxPortfolio.Text != TERMINAL_TICKER_PLANT_UI_SELECT)
                                {


                                    DataSet dsCloneOnline = new DataSet();
                                    dsCloneOnline = m_objDataSetBK.Copy();
                                    DataView dv = dsCloneOnline.Tables[0].DefaultView;
                                    m_objDataSet.Tables[0].Rows.Clear();

                                    if (m_objProfileKeyCollection.Count > 0)
                                    {
                                        int nCtr = 0;
                                        while (nCtr < dv.Table.Rows.Count)
                                        {
                                            string strSymbolKey = Convert.ToString(dv[nCtr]["Key"]);
                                            if (!m_objProfileKeyCollection.ContainsKey(strSymbolKey))
                                            {
                                                nCtr += 1;
                                                continue;
                                            }
                                            m_objDataSet.Tables[0].ImportRow(dv[nCtr].Row);
                                            nCtr += 1;
                                        }
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                        m_objTempDataTable = new DataTable();
                                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                    }


                                    nRecordForPaging = m_objDataSet.Tables[0].Rows.Count;
                                    if (nRecordForPaging > TERMINAL_MAX_RECORD_FOR_PAGING)
                                    {
                                        TotalPage = Convert.ToInt32(Math.Ceiling(nRecordForPaging / TERMINAL_NUMBER_DOUBLE_FIFTY));
                                    }
                                    else
                                    {
                                        TotalPage = 1;
                                    }
                                    CurrentPage = 1;
                                    ChangeCounterInfo();
                                    EnableDisableButton();
                                }

                            }
                            else
                            {
                                // A later page is refilled from the refreshed backup; bIsApply is
                                // true here when that backup has just been replaced.
                                if (bIsApply)
                                {
                                    FillGridViewFromDataSet(m_objDataSetBK);
                                }
                                else
                                {
                                    FillGridViewFromDataSet(m_objDataSet);
                                }
                            }
                        }
                    }

                    // When the grid has rows and the answer has a table 1 with rows, MaxTimeStamp
                    // becomes the stamp sent with the next request and MaxDateTime becomes the
                    // title suffix "   LUT : <value> IST".
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_dgvGridView.RowCount != 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                        }
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                            {
                                                m_strLastUpdateTime = m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() + " IST";
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Shared tail: the refresh flag is cleared for the next answer and the timer
                // restarts, so the next refresh comes 90 s after this answer was handled.
                m_bIsTimerTick = false;

                base.CheckWorkSpaceLoad = false;
                // For clear flickring
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start();
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + " " + m_strLastUpdateTime;
                }    
            }
            catch (Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", exc.Message, TERMINAL_NUMBER_ONE);
                m_bIsTimerTick = false;
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start();
            }
        }


        /// <summary>
        /// Closing steps for Apply answers that return early: one fewer outstanding Apply, the
        /// refresh flag cleared, the front panel hidden and the timer restarted. The title is left
        /// as it was.
        /// </summary>
        private void EndApplyResponse()
        {
            m_nCounter = m_nCounter - 1;
            if (m_nCounter == 0)
            {
                m_bIsApply = false;
            }
            m_bIsTimerTick = false;
            m_PanelFront.Visible = false;
            m_objRefreshTimer.Start();
        }

        /// <summary>
        /// To update the page counter information
        /// </summary>
        /// <returns>Status</returns>
        private short ChangeCounterInfo()
        {
            try
            {
                // A page past the end is pulled back first, so page 4 of 3 shows "3 Of 3". The
                // method returns 0, or -1 after logging an exception.
                if (CurrentPage > TotalPage)
                    CurrentPage = TotalPage;
                string strCounterInfo = Convert.ToString(CurrentPage) + " Of " + Convert.ToString(TotalPage);
                m_TxtBoxCounter.Text = strCounterInfo;
                return (TERMINAL_NUMBER_ZERO);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
                return (-1);
            }
        }
        /// <summary>
        /// Shows one page of table 0 of the given set: rows (page-1)*50 to page*50-1, cut off at
        /// the last row. For page 3 of 120 rows, the upper index 149 is cut to 119 and the lower
        /// index is 100, so 20 rows show. The rows are imported into a schema-only clone, which is
        /// bound and copied to m_objTempDataTable. A null or empty set leaves the grid unchanged,
        /// and a page past the end binds an empty table.
        /// </summary>
        private short FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            try
            {
                if ((f_DataSetBkp != null) && (f_DataSetBkp.Tables.Count != 0) && (f_DataSetBkp.Tables[0].Rows.Count != 0))
                {
                    System.Data.DataSet objFilterDataset = new System.Data.DataSet();
                    objFilterDataset = f_DataSetBkp.Copy();
                    int nRowCount = objFilterDataset.Tables[0].Rows.Count;
                    int nUpperRecCtr = (CurrentPage) * TERMINAL_MAX_RECORD_FOR_PAGING - TERMINAL_NUMBER_ONE;
                    int nLowerRecCtr = nUpperRecCtr - TERMINAL_MAX_RECORD_FOR_PAGING + TERMINAL_NUMBER_ONE;
                    if (nUpperRecCtr >= nRowCount)
                    {
                        nUpperRecCtr = nRowCount - TERMINAL_NUMBER_ONE;
                    }
                    if (objFilterDataset.Tables.Count > 0)
                    {
                        if (nRowCount > 0)
                        {
                            System.Data.DataSet objClonedDataSet = objFilterDataset.Clone();
                            for (int nCtr = nLowerRecCtr; nCtr <= nUpperRecCtr; nCtr++)
                            {
                                objClonedDataSet.Tables[0].ImportRow(objFilterDataset.Tables[0].Rows[nCtr]);
                            }
                            m_dgvGridView.DataSource = objClonedDataSet.Tables[0];
                            m_objTempDataTable = objClonedDataSet.Tables[0].Copy();
                        }
                    }
                }
                return (TERMINAL_NUMBER_ZERO);
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
                return (-1);
            }
        }

        /// <summary>
        /// Empty counter text resets both page numbers to 1 and disables all four buttons.
        /// Otherwise Next and Last are off on the last page and First and Previous are off on page
        /// 1, so with a single page all four are off.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                if (m_TxtBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    if (CurrentPage == TotalPage)
                    {
                        m_BtnNext.Enabled = false;
                        m_BtnLastPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnNext.Enabled = true;
                        m_BtnLastPosition.Enabled = true;
                    }
                    if (CurrentPage == 1)
                    {
                        m_BtnPrevious.Enabled = false;
                        m_BtnFirstPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnPrevious.Enabled = true;
                        m_BtnFirstPosition.Enabled = true;
                    }
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
            }
        }

        private void m_dgvGridViewForDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Returns to page 1 by binding m_objDataSet.Tables[0] again instead of slicing. Previous,
        /// Next and Last bind clones, so that table still holds the rows the last load put into it,
        /// which after a plain load is the first page.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    m_nCurrentPage = 1;
                    if (m_objDataSet != null && (m_objDataSet.Tables.Count != 0) && (m_objDataSet.Tables[0].Rows.Count != 0))
                    {
                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
            }
        }

        /// <summary>
        /// Chooses the set the pager slices: the portfolio matches in m_objDataSet first, then the
        /// symbol-filtered set, and otherwise the whole backup.
        /// </summary>
        private System.Data.DataSet GetPagingDataSet()
        {
            if (m_bIsPortfolioApplied)
            {
                return m_objDataSet;
            }
            if (m_bIsFilterApply && m_objFilterDataSet != null)
            {
                return m_objFilterDataSet;
            }
            return m_objDataSetBK;
        }

        /// <summary>
        /// Each of the three slicing buttons changes the page number, slices the set returned by
        /// GetPagingDataSet and updates the counter; the button states are refreshed even when the
        /// page did not change.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    CurrentPage = CurrentPage - 1;
                    FillGridViewFromDataSet(GetPagingDataSet());
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
            }
        }

        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = m_nCurrentPage + 1;
                    FillGridViewFromDataSet(GetPagingDataSet());
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
            }
        }

        /// <summary>
        /// Jumps straight to TotalPage: with 3 pages of 120 rows, rows 100 to 119 are shown.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;
                    FillGridViewFromDataSet(GetPagingDataSet());
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", exc.Message, (short)TickerPlant_Common.CONFIG_LOG_LEVEL._ERROR_LEVEL);
            }
        }
        /// <summary>
        /// Whenever the window is shown again, it sends a refresh at once and restarts the timer;
        /// hiding it stops the timer. The load flag is cleared afterwards, so only the show that
        /// follows Load is skipped.
        /// </summary>
        private void CFrmBSEAnnouncements_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (!m_bIsFormLoad)
                {
                    // Treated as a refresh, so the answer replaces the backup and the current page
                    // is kept.
                    m_bIsTimerTick = true;
                    FormAndProcessRequest();
                    m_objRefreshTimer.Start();

                }
            }
            else
            {
                m_objRefreshTimer.Stop();
            }

            m_bIsFormLoad = false;
        }
        /// <summary>
        /// Typed characters go to the shared grid search on the Symbol column; any exception that
        /// search throws is ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(this.m_dgvGridView, e, "Symbol");
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// A left click opens the portfolio-source menu at the click point, relative to the button.
        /// AutoClose is off, so the menu stays open while the items are checked; moving the pointer
        /// off it closes the menu and rebuilds the list.
        /// </summary>
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;
                Point point = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;


                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, point);
            }
        }
        /// <summary>
        /// Resets the combo to -SELECT- followed by one "#&lt;name&gt;.B" entry for each name from
        /// m_eventGetGarnoTecNames, in sorted order. With no subscriber only -SELECT- remains.
        /// </summary>
        private void FillPortfolioCombo()
        {
            string strPortfolioName = m_TPComboBoxPortfolio.Text;
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_TICKER_PLANT_UI_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;         
            if (m_eventGetGarnoTecNames != null)
            {
                ArrayList ArrayListBSEEQIndexMaster = new ArrayList();
                m_eventGetGarnoTecNames(ArrayListBSEEQIndexMaster);
                ArrayListBSEEQIndexMaster.Sort();
                foreach (string strIndexName in ArrayListBSEEQIndexMaster)
                {
                    m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strIndexName + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
           
                }
                
            }
        }
        /// <summary>
        /// Closes the menu and rebuilds the portfolio list for whichever source is now checked.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);

        }
        /// <summary>
        /// Raises the portfolio-profile event for m_strPortfolioName, passing this form and a new
        /// empty list. Apply reads m_objProfileKeyCollection once this returns.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList ObjModifiedKeyCollection= new ArrayList();
            m_eventApplyPorfolioProfile(this,m_strPortfolioName, ref ObjModifiedKeyCollection);
        }
        /// <summary>
        /// Rebuilds the portfolio list on each click: -SELECT- first, then either the user's
        /// portfolio files or the predefined names, depending on which menu item is checked, and
        /// nothing more if neither is checked.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is read before index 0 is selected, so the earlier selection can be
                // restored below.
                string strPortfolio = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_TICKER_PLANT_UI_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                if (m_MenuItemUserDefined.Checked)
                {
                    // User portfolios are the files in <startup path>\<user id>\Portfolio\Market
                    // Watch. Each entry is the file name up to its first dot, so Tech.xml appears
                    // as Tech. A file whose text does not load as XML is logged and left out.
                    string strDirectoryPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserId + @"\Portfolio\Market Watch";
                    string[] strSplitFileName = null;
                    string strFileNameWithXMLExtension = "";
                    XmlDocument objXmlDocument = new XmlDocument();
                    if (System.IO.Directory.Exists(strDirectoryPath))
                    {
                        foreach (string strFile in System.IO.Directory.GetFiles(strDirectoryPath))
                        {
                            string[] strSplitXMLExtension = null;
                            string strActualFileName = "";
                            strSplitFileName = strFile.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                            strFileNameWithXMLExtension = strSplitFileName[strSplitFileName.Length - 1];
                            strSplitXMLExtension = strFileNameWithXMLExtension.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT);
                            strActualFileName = strSplitXMLExtension[0];
                            try
                            {
                                objXmlDocument.LoadXml(System.IO.File.ReadAllText(strFile));
                                m_TPComboBoxPortfolio.Items.Add(strActualFileName);
                            }
                            catch(System.Exception exc)
                            {
                                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_Click()", exc.Message, (short)CONFIG_LOG_LEVEL._ERROR_LEVEL);
                            }
                           
                        }
                    }
                }
                else if (m_MenuItemPreDefined.Checked)
                {
                    if (m_eventGetGarnoTecNames != null)
                    {
                        ArrayList ArrayListBSEEQIndexMaster = new ArrayList();
                        m_eventGetGarnoTecNames(ArrayListBSEEQIndexMaster);
                        ArrayListBSEEQIndexMaster.Sort();
                        foreach (string strIndexName in ArrayListBSEEQIndexMaster)
                        {
                            // Predefined entries use the same "#<name>.B" form as
                            // FillPortfolioCombo.
                            m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strIndexName + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);

                        }

                    }
                }



                // The earlier choice is selected again if the new list still contains it;
                // otherwise the combo falls back to -SELECT-.
                if (strPortfolio != "")
                {
                    if (m_TPComboBoxPortfolio.Items.Contains(strPortfolio))
                    {
                        m_TPComboBoxPortfolio.Text = strPortfolio;
                    }
                    else
                    {
                        m_TPComboBoxPortfolio.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
                strPortfolio = "";
            }
            catch (System.Exception exc)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_Click()", exc.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion
        #endregion
    }
}
