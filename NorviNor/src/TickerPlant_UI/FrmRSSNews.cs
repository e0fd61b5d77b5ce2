/*
 * Shows pages of news headlines in a grid, filtered by source, category, search text and date
 * range, and shows the selected item's full text in an embedded browser. Every trigger ends in
 * FormAndProcessRequest: combo changes, Apply or Enter, the paging buttons, a 50-second timer and
 * row clicks. FormAndProcessRequest packs a pipe-delimited filter into m_stRequestStructure and
 * starts the base class's async process. ProcessFunctionAsync then fills a DataSet through
 * RaiseBaseEvent, and CallBackOnMainThread renders it. Both choose list or detail mode from
 * m_strSID, which FillFilterCriteria sets before each request, and opened items are remembered by
 * key in m_objHashTableNewsStatus.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using ZALVORIX;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class FrmRSSNews : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Receives list results: ProcessFunctionAsync passes it by ref to RaiseBaseEvent whenever
        /// m_strSID is empty, and CallBackOnMainThread reads it afterwards. FillPlattsInGridView
        /// and AddNewsInGridView also clone its schema to build the table bound to the grid.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Receives the detail of one item when m_strSID holds a key. CallBackOnMainThread turns
        /// its first row into HTML through DisplayPlattsNews.
        /// </summary>
        public DataSet m_objDetailedDataSet = new DataSet();
        /// <summary>
        /// Separate dialog objects for the From and To buttons, created once and shown modally on
        /// each click. The picked date is read back from CUIFunctions.CalenderDate, not from these
        /// objects.
        /// </summary>
        CFrmCalender m_ObjCalenderFromDate = new CFrmCalender();
        CFrmCalender m_ObjCalenderToDate = new CFrmCalender();
        /// <summary>
        /// Day, three-letter month name and four-digit year. The date text boxes are written in
        /// this format and FillFilterCriteria parses them back with Convert.ToDateTime, so a format
        /// the current culture cannot parse makes that method fail and no request is sent.
        /// </summary>
        private string INFOFEED_DATE_FORMAT = "dd-MMM-yyyy";
        #region Constants
        /// <summary>
        /// Source name that most handlers in this form pass to CErrorLog.WriteLog.
        /// </summary>
        public const string TERMINAL_FILE_NAME_RSS_NEWS = @"FrmRSSNews.cs";

        public delegate void m_objCalenderProcess(int f_nLocationX, int f_nLocationY);
        public event m_objCalenderProcess m_eventCalenderProcess;
        /// <summary>
        /// The read and write events are raised once each, in that order, during Load. Each gets
        /// the read-status table by ref, so a subscriber may fill it from saved state or swap in
        /// another Hashtable instance, which the form then uses.
        /// </summary>
        public delegate void m_objReadFromHashTable(ref Hashtable f_objHashTableStatus);
        public event m_objReadFromHashTable m_eventReadFromHashTable;
        public delegate void m_objWriteFromHashTable(ref Hashtable f_objHashTableStatus);
        public event m_objWriteFromHashTable m_eventWriteFromHashTable;
        public const int TERMINAL_FILE_ALL_FIELD_NEWS = 0;
        #endregion
        #region public member functions
        #region public member variable
        public int SplitterDistance
        {
            get
            {
                return m_nSplitterDistance;
            }
            set
            {
                m_nSplitterDistance = value;
            }
        }
        public int StaticNewsCounter
        {
            get
            {
                return m_nStaticNewsCounter;
            }
            set
            {
                m_nStaticNewsCounter = value;
            }
        }

        #endregion public
        /// <summary>
        /// One-based page number, sent as tag 1211 whenever it is not 0. Apply and First reset it
        /// to 1, Next and Previous step it, and PageFilter derives the counter text from it. The
        /// combo and timer handlers keep the current value, so their requests ask for the page
        /// already showing.
        /// </summary>
        private int m_nCurrentPage = 1;
        /// <summary>
        /// Rows per page, sent as tag 1212. EnableNEXTButton compares each list result's row count
        /// with it: exactly 50 rows leave Next enabled, and fewer disable it.
        /// </summary>
        private int m_nNewsPerPage = 50;
        /// <summary>
        /// First number shown in the counter box; PageFilter recomputes it together with
        /// m_nLastIndex.
        /// </summary>
        private int m_nFirstIndex = 1;
        /// <summary>
        /// Row count of the latest list result, kept by EnableNEXTButton so that a set with no
        /// tables repeats the previous decision.
        /// </summary>
        int m_nTotalRecordCountBeforeChange = 0;
        #endregion public member functions
        #region private member functions
        #region private member variable
        public int m_nSplitterDistance;
        private int m_nStaticNewsCounter;
        /// <summary>
        /// Index of the row last opened by a click or an arrow key; -1 until then.
        /// </summary>
        private int m_nGridViewStaticIndex = -1;
        /// <summary>
        /// Keys (sKey values) of items the user has opened, each mapped to "Read". The click
        /// handler adds keys, and CellPainting picks the read or unread icon by membership. The
        /// Load events let the host fill or take over the table.
        /// </summary>
        Hashtable m_objHashTableNewsStatus = new Hashtable();
        string m_strUserID;
        DataTable m_objDataTableTemp;
        DataTable m_objDataTableStaticNews;
        /// <summary>
        /// Per-user file path made unique by the tick count at construction. Each row click deletes
        /// this file if it exists.
        /// </summary>
        private string m_strTempMhtFilePath = "";
        string m_strMailMessage = "";
        /// <summary>
        /// Key of the item whose detail was last requested, or empty. FillFilterCriteria sets it on
        /// every request, and both ProcessFunctionAsync and CallBackOnMainThread branch on it, so
        /// it must not change between the start of a request and its callback.
        /// </summary>
        private string m_strSID = "";

        /// <summary>
        /// Request handed to the base class. FormAndProcessRequest resets it before each request,
        /// and ProcessFunctionAsync passes it to RaiseBaseEvent.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();

        /// <summary>
        /// Label colours and font, filled by SetDefaultFontColors through the matching properties.
        /// </summary>
        private Color m_objLblBackColor;
        private Color m_objLblForeColor;
        private Font m_objLblFont;

        /// <summary>
        /// Brushes reassigned for every data cell that CellPainting draws; they carry nothing from
        /// one cell to the next.
        /// </summary>
        Brush m_objNochangeTickBrush;
        Brush m_objForeColorBrush;
        Pen m_objPenGridline;
        Font m_objFontName;
        /// <summary>
        /// Row and news colours set by SetDefaultFontColors and read through the EvenRow and OddRow
        /// properties when the grid is styled and painted.
        /// </summary>
        Color m_objEvenRowForeColor;
        Color m_objEvenRowBackColor;
        Color m_objOddRowForeColor;
        Color m_objOddRowBackColor;
        Color m_objSpecialNewsBackColor;
        Color m_objSpecialNewsForeColor;
        Color m_objFlashNewsForeColor;
        Color m_objFlashNewsBackColor;
        Color m_objHighlightFlashNewsBackColor;
        Color m_objHighlightFlashNewsForeColor;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. The constructor sets its interval
        /// and handler, Load starts it after the first request, and FormClosing stops it.
        /// </summary>
        System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Value of nMsgTimestamp from the second table of the latest list result. Timer requests
        /// send it after tag 1072; every other caller sends 0 there.
        /// </summary>
        int m_nMsgTimeStamp = 0;
        /// <summary>
        /// Set when a detail description arrives as RTF.
        /// </summary>
        Boolean m_bContainsRTF = false;
        Boolean m_bSetPrimaryKey = false;

        /// <summary>
        /// Marks a request raised by the timer. CallBackOnMainThread reads it to merge rather than
        /// rebuild, and clears it once the grid is already bound.
        /// </summary>
        private Boolean m_bFromTimer = false;
        /// <summary>
        /// Second number shown in the counter box, set by PageFilter.
        /// </summary>
        private int m_nLastIndex = 0;
        /// <summary>
        /// Set by Next and cleared by Previous.
        /// </summary>
        private Boolean m_bBtnNextClick = false;

        /// <summary>
        /// The first list result, kept while the grid still has no data source.
        /// </summary>
        DataSet m_dsAllData = new DataSet();
        private int m_nLastPage = 0;
        int m_nTotalItemCount = 0;
        /// <summary>
        /// Source and category last chosen, exposed as WSSource and WSCategory. When a workspace is
        /// being restored, Load writes them back into the combos and turns "ALL" into an empty
        /// filter for its first request.
        /// </summary>
        private string m_sWSSource = "";
        private string m_sWSCategory = "";
        private string m_sWSTextSearch;

        #endregion private member varible
        #endregion private member functions

        private int m_nTopItemIndex = 1;
        /// <summary>
        /// Window name that GetWindowName reports.
        /// </summary>
        public static string GetRSSNewsString()
        {
            return "FrmRSSNews";
        }

        /// <summary>
        /// Order matters here. Columns are described before they are built, and LoadPreferences
        /// sets FontSetting and the row colours that Load applies later. The timer is only
        /// configured here. Filling each combo selects its "ALL" item, which for a standard
        /// ComboBox raises the SelectedIndexChanged handler wired in InitializeComponent. The
        /// source fill therefore sends an unfiltered request while the category combo is still
        /// empty, and the category fill sends another and stores "ALL" in both workspace fields.
        /// </summary>
        public FrmRSSNews(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
        {
            try
            {
                InitializeComponent();
                base.Size = new Size(m_nWidth, m_nHeight);
                // The logon response's UserId may carry trailing null characters. They are
                // stripped before the id is used in the temp file path.
                m_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
                m_objColumnInfo = new CUIColumnInfo();
                base.SetGridProperties(m_DataGridViewStaticNews, false);
                // Must run before UpdateColumnProfileInGridViewForStaticGridView, which builds the
                // grid columns from the count and attributes filled here.
                InitializeListViewControlColumns(m_objColumnInfo);
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);

                m_objWindowTitleSize = this.Size;
                // For example <startup path>\<user id>\<ticks>NewsView.mht; the tick count keeps
                // forms opened by the same user apart.
                m_strTempMhtFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + DateTime.Now.Ticks + "NewsView.mht";

                // 50,000 ms, so a refresh request every 50 seconds once Load starts the timer.
                m_objRefreshTimer.Interval = 50000;
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);

                m_objDataTableStaticNews = new DataTable();
                StaticNewsCounter = 10;
                LoadPreferences();
                // Script errors in the displayed news HTML raise no dialogs.
                m_WebBrowserPlattsDetail.ScriptErrorsSuppressed = true;

                FillNewsSourceCombo();
                FillCategoryCombo();
            }
            catch (Exception a_err)
            {
            }
        }

        /// <summary>
        /// Resends the list for the new category. An empty text and "ALL" both mean no filter, for
        /// the category and the source alike, and the search text is sent trimmed. Example:
        /// category Economy, source ALL and search text " rbi " give FormAndProcessRequest(1, 0,
        /// "", "Economy", "", "rbi"). The page number is not reset here.
        /// </summary>
        private void m_ComboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Blanks the detail pane first, so a detail from the old list is not left next to
                // the new one.
                ClearReadingPane();
                if (m_ComboCategory.Text != "")
                {
                    if (m_ComboCategory.Text != "ALL")
                    {
                        if (m_ComboBoxSource.Text != "")
                        {
                            if (m_ComboBoxSource.Text != "ALL")
                            {
                                if (txtSearch.Text.Trim() != "")
                                {
                                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text.Trim());

                                }
                                else
                                {
                                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                                }
                            }
                            else
                            {
                                if (txtSearch.Text.Trim() != "")
                                {
                                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text.Trim());
                                }
                                else
                                {
                                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                                }
                            }
                        }
                        else
                        {
                            if (txtSearch.Text.Trim() != "")
                            {
                                FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text.Trim());
                            }
                            else
                            {
                                FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                            }
                        }
                    }
                    else
                    {
                        if (m_ComboBoxSource.Text != "")
                        {
                            if (m_ComboBoxSource.Text != "ALL")
                            {
                                if (txtSearch.Text.Trim() != "")
                                {
                                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "","", txtSearch.Text.Trim());
                                }
                                else
                                {
                                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                                }
                            }
                            else
                            {
                                if (txtSearch.Text.Trim() != "")
                                {
                                    FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text.Trim());
                                }
                                else
                                {
                                    FormAndProcessRequest(1, 0, "", "", "", "");
                                }
                            }
                        }
                        else
                        {
                            if (txtSearch.Text.Trim() != "")
                            {
                                FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text.Trim());
                            }
                            else
                            {
                                FormAndProcessRequest(1, 0, "", "", "", "");
                            }
                        }

                    }
                    // Saved only when the combo has text, for the workspace through WSCategory.
                    m_sWSCategory = m_ComboCategory.Text;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                    "m_ComboCategory_SelectedIndexChanged()",
                                                                    ex.Message,
                                                                    3);
            }
        }
        /// <summary>
        /// Asks for updates using the last nMsgTimestamp. m_bFromTimer is set before the request so
        /// the callback merges the result into the grid instead of replacing it. Only the category
        /// and search text act as filters; FillFilterCriteria trims the text. The empty detail key
        /// also switches m_strSID back to list mode if a detail was open.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_bFromTimer = true;

            if(txtSearch.Text.Trim() != "")
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, m_nMsgTimeStamp, "", m_ComboCategory.Text, "", txtSearch.Text);
                }
                else
                {
                    FormAndProcessRequest(1, m_nMsgTimeStamp, "", "", "", txtSearch.Text);
                }

            }
            else
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, m_nMsgTimeStamp, "", m_ComboCategory.Text, "", "");
                }
                else
                {
                    FormAndProcessRequest(1, m_nMsgTimeStamp, "", "", "", "");
                }

            }
        }
       /// <summary>
       /// Items go into the filter verbatim as tag 1148 values, except "ALL", which every handler
       /// turns into no source filter. Returns 0, or -1 after logging a failure.
       /// </summary>
       private short FillNewsSourceCombo()
        {
            try
            {
                m_ComboBoxSource.Items.Add("ALL");
                m_ComboBoxSource.Items.Add("Business Standard");
                m_ComboBoxSource.Items.Add("Economic Times");
                m_ComboBoxSource.Items.Add("Financial Express");
                m_ComboBoxSource.Items.Add("Moneycontrol");
               
                // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, and with it a
                // request, for a standard ComboBox.
                m_ComboBoxSource.SelectedItem = m_ComboBoxSource.Items[0];
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                 "FillNewsSourceCombo()",
                                                                 ex.Message,
                                                                 3);
                return -1;
            }
        }
       /// <summary>
       /// Items are sent as tag 1255 values; "ALL" means no category filter. Returns 0, or -1 after
       /// logging.
       /// </summary>
       private short FillCategoryCombo()
       {
           try
           {
               m_ComboCategory.Items.Add("ALL");
               m_ComboCategory.Items.Add("Stocks");
               m_ComboCategory.Items.Add("Market News");
               m_ComboCategory.Items.Add("Expert Opinion");
               m_ComboCategory.Items.Add("Economy");
               m_ComboCategory.Items.Add("Top Stories");
               

               m_ComboCategory.SelectedItem = m_ComboCategory.Items[0];
               return 0;
           }
           catch (Exception ex)
           {
               TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "FillCategoryCombo()",
                                                                ex.Message,
                                                                3);
               return -1;
           }
       }
      
    /// <summary>
    /// Sends the first request using the saved workspace choices and then sets up the layout,
    /// read-status table, timer and counter. When CheckWorkSpaceLoad is set, the combos get the
    /// saved texts first. The flag is cleared whatever its value. The request uses operation code 0
    /// and carries no search text.
    /// </summary>
    private void FrmRSSNews_Load(object sender, EventArgs e)
    {
        if (this.CheckWorkSpaceLoad == true)
        {
            if (m_bMaximize == true)
            {
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }
                // Setting the text of a drop-down list selects a matching item and can raise that
                // combo's SelectedIndexChanged, which sends a request of its own.
                m_ComboBoxSource.Text = m_sWSSource;
                m_ComboCategory.Text = m_sWSCategory;
        }
        CheckWorkSpaceLoad = false;

        string l_strSource = "";
        string l_strCategory = "";

        // "ALL" becomes an empty value, which FillFilterCriteria leaves out of the filter. Any
        // other saved text, including an empty one, is passed as it is.
        if (m_sWSCategory == "ALL")
        {
            l_strCategory = "";
        }
        else 
        {
            l_strCategory = m_sWSCategory;
        }
        if (m_sWSSource == "ALL")
        {
            l_strSource = "";
        }
        else
        {
            l_strSource = m_sWSSource;
        }


        FormAndProcessRequest(0, 0, l_strSource, l_strCategory, "", "");
        // Puts the list above the detail pane, gives it 200 pixels of height and keeps the detail
        // pane shown.
        this.m_SplitContainerNews.Orientation = Orientation.Horizontal;
        m_SplitContainerNews.SplitterDistance = 200;
        m_SplitContainerNews.Panel2Collapsed = false;
        m_bIsStaticPanelVisible = true;
        // Hides the key, description and category columns. They stay in the bound table, so the
        // click handler can still read sKey.
        EnableDisableButton();
        m_DataGridViewStaticNews.Font = FontSetting;
      
        // Read first, then write, both with the same table by ref.
        if (m_eventReadFromHashTable != null)
        {
            m_eventReadFromHashTable(ref m_objHashTableNewsStatus);
        }
        if (m_eventWriteFromHashTable != null)
        {
            m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
        }
        SetGridViewVisualSettingsForStaticGridView();
        m_DataGridViewStaticNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        // Started only after the first request has gone out, so the first tick follows the initial
        // load.
        m_objRefreshTimer.Start();

        // Page 1 is showing, so there is no earlier page to go to.
        m_BtnFirstPosition.Enabled = false;
        m_BtnPrevious.Enabled = false;

        // FillFilterCriteria has already run PageFilter for page 1, so m_nFirstIndex is 1 and the
        // box reads "1 To 50".
        SetCounterInfo(m_nFirstIndex, m_nNewsPerPage);
    }
    /// <summary>
    /// Stopping the timer here keeps Tick from sending requests for a closing form.
    /// </summary>
    void FrmRSSNews_FormClosing(object sender, FormClosingEventArgs e)
    {
        m_objRefreshTimer.Stop();
    }
    /// <summary>
    /// Despite its name, it touches no buttons. It hides the sKey, sDesc and sCategory columns when
    /// present and turns off wrapping in data cells. Load and SetCounterInfo both call it, so the
    /// columns stay hidden after each counter update.
    /// </summary>
    private void EnableDisableButton()
    {
        try
        {
            if (m_DataGridViewStaticNews.Columns.Contains("sKey"))
            {
                m_DataGridViewStaticNews.Columns["sKey"].Visible = false;
            }
            if (m_DataGridViewStaticNews.Columns.Contains("sDesc"))
            {
                m_DataGridViewStaticNews.Columns["sDesc"].Visible = false;
            }
            if (m_DataGridViewStaticNews.Columns.Contains("sCategory"))
            {
                m_DataGridViewStaticNews.Columns["sCategory"].Visible = false;
            }

            m_DataGridViewStaticNews.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "EnableDisableButton()",
                                                                ex.Message,
                                                                3);
        }
    }

    void m_WebBrowserPlattsDetail_Navigated(object sender, WebBrowserNavigatedEventArgs e)
    {

    }

    void m_WebBrowserPlattsDetail_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
    }
    # region thread process
    /// <summary>
    /// Fetch half of a request. RaiseBaseEvent receives the request and a DataSet by ref, so the
    /// handler may replace the DataSet object; CallBackOnMainThread reads the field again rather
    /// than keeping an earlier reference. m_strSID selects the detail set for a key request and the
    /// list set otherwise.
    /// </summary>
    public override void ProcessFunctionAsync()
    {
        if(m_strSID != "")
        {
            base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDetailedDataSet);
        }
        else
        {
            base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
        }
    }
    /// <summary>
    /// Starts the base class's async process. The request travels in m_stRequestStructure, which
    /// FormAndProcessRequest filled just before this call. A failure is logged at level 1.
    /// </summary>
    private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
    {
        try
        {
            base.StartAsyncProcess();
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                               "ProcessWebRequest()",
                                                ex.Message,
                                                1);
        }
    }

    /// <summary>
    /// Render half of a request. In detail mode (m_strSID set), the first row of
    /// m_objDetailedDataSet becomes HTML in the browser. In list mode, the grid is rebuilt from
    /// m_objDataSet, except that a non-empty timer result over an already bound grid goes to
    /// AddNewsInGridView. Afterwards the second table, when present, supplies m_nMsgTimestamp for
    /// the next tick.
    /// </summary>
    public override void CallBackOnMainThread()
    {
        try
        {
            int rowIndex = 0;
            int lastRowIndex = 0;
            if (m_strSID != "")
            {
                if (m_objDetailedDataSet != null && m_objDetailedDataSet.Tables.Count > 0)
                {
                    string l_strDetailNews = "";
                    // l_strDetailNews stays empty if DisplayPlattsNews fails, and the browser then
                    // shows an empty page.
                    DisplayPlattsNews(m_objDetailedDataSet, ref l_strDetailNews);

                    // With a document loaded, OpenNew discards the old page, and the HTML is both
                    // written into it and set as DocumentText. Without a document, only
                    // DocumentText is set.
                    if (m_WebBrowserPlattsDetail.Document != null)
                    {
                        m_WebBrowserPlattsDetail.WebBrowserShortcutsEnabled = false;
                        m_WebBrowserPlattsDetail.Document.OpenNew(true);
                        m_WebBrowserPlattsDetail.DocumentText = "";
                        m_WebBrowserPlattsDetail.Document.Write(l_strDetailNews);
                        m_WebBrowserPlattsDetail.DocumentText = l_strDetailNews;
                    }
                    else
                    {
                        m_WebBrowserPlattsDetail.DocumentText = l_strDetailNews;
                    }
                    m_WebBrowserPlattsDetail.Refresh();
                }
            }
            else
            {
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                        if (m_DataGridViewStaticNews.DataSource != null)
                        {
                            // A timer result with rows is merged only when the grid holds more
                            // rows than arrived. With 50 shown and 3 new the grid ends with 53
                            // rows; with 50 shown and 50 arriving nothing changes. A user request
                            // or an empty timer result takes the else path. An empty result leaves
                            // the rows as they are, because FillPlattsInGridView needs at least
                            // one row, but still updates the Next button.
                            if (m_objDataSet.Tables[0].Rows.Count != 0 && m_bFromTimer)
                            {
                                if (((DataTable)m_DataGridViewStaticNews.DataSource).Rows.Count > m_objDataSet.Tables[0].Rows.Count)
                                {
                                    AddNewsInGridView(m_objDataSet.Tables[0].Rows.Count, m_objDataSet);
                                }
                            }
                            else
                            {
                                FillPlattsInGridView(1, m_objDataSet.Tables[0].Rows.Count, m_objDataSet, ref rowIndex, ref lastRowIndex);
                            }
                            // Cleared only on this branch. While the grid has no data source yet,
                            // the flag keeps its value until a later callback reaches here.
                            m_bFromTimer = false;

                        }
                        else
                        {
                            FillPlattsInGridView(1, m_objDataSet.Tables[0].Rows.Count, m_objDataSet, ref rowIndex, ref lastRowIndex);
                            // Keeps the first list result that filled an unbound grid.
                            m_dsAllData = m_objDataSet;
                        }                    

                        // Rows[0] of the second table must exist and hold a number. An empty table
                        // or non-numeric text throws, which ends the callback after the grid has
                        // already been updated.
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            m_nMsgTimeStamp = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nMsgTimestamp"].ToString());
                        }
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    #endregion
    
    # region UI update functions

    /// <summary>
    /// Puts newly arrived rows on top of the rows already bound. Each of the first f_nLoopCount
    /// rows is copied into a table with m_objDataSet's schema and inserted at position 0, so the
    /// batch ends up reversed. Arriving rows A, B, C give C, B, A, followed by the previous rows
    /// that Merge brings in. Only title, date, time, key, source and category are copied. Returns
    /// 0, also when there is nothing to add, or -1 after logging.
    /// </summary>
    private short AddNewsInGridView(int f_nLoopCount, DataSet f_DataSetPlatts)
    {
        try
        {
            if (f_DataSetPlatts.Tables.Count > 0)
            {
                if (f_DataSetPlatts.Tables[0].Rows.Count > 0)
                {
                    DataTable l_dtPrevious = (DataTable)m_DataGridViewStaticNews.DataSource;

                    DataSet l_dstempPlattsnews = new DataSet();
                    l_dstempPlattsnews = m_objDataSet.Clone();
                    for (int l_nPlattsCount = 0; l_nPlattsCount < f_nLoopCount; l_nPlattsCount++)
                    {
                        string l_strTime = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sTime"].ToString();
                        string l_strDate = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sDate"].ToString();
                        string l_sHeading = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sTitle"].ToString();
                        string l_sKey = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sKey"].ToString();
                        string l_sSOURCE = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sSource"].ToString();
                        string l_sCategory = f_DataSetPlatts.Tables[0].Rows[l_nPlattsCount]["sCategory"].ToString();

                        DataRow objNewRow = l_dstempPlattsnews.Tables[0].NewRow();
                        objNewRow["sTitle"] = l_sHeading.Trim();
                        objNewRow["sDate"] = l_strDate;
                        objNewRow["sTime"] = l_strTime;
                        objNewRow["sKey"] = l_sKey;
                        objNewRow["sSource"] = l_sSOURCE;
                        objNewRow["sCategory"] = l_sCategory;
                        l_dstempPlattsnews.Tables[0].Rows.InsertAt(objNewRow, 0);
                    }

                    l_dstempPlattsnews.Tables[0].Merge(l_dtPrevious);

                    // Binding the new table replaces the rows shown in the grid.
                    m_DataGridViewStaticNews.DataSource = l_dstempPlattsnews.Tables[0];
                }
            }
            return 0;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                " AddNewsInGridView()",
                                                                ex.Message,
                                                                3);
            return -1;
        }
    }
    /// <summary>
    /// Builds the HTML for the detail pane from the first row of the given set and returns it
    /// through f_strDetailNews. RTF descriptions are converted with the ZALVORIX converter, and the
    /// title goes in as a header inside the body. Plain text gets &lt;br&gt; line breaks, a bold
    /// title, the description and a Read More link to sLink. Both kinds then have common entities
    /// decoded. Returns 0, or -1 after logging, in which case nothing more is built.
    /// </summary>
    private short DisplayPlattsNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
    {
        try
        {
            string l_strDesc = "";
            string l_strTitle = "";
            string l_strTime = "";
            string l_strDate = "";
            string l_strLink = "";

            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    l_strTitle = f_DataViewFilteredNews.Tables[0].Rows[0]["sTitle"].ToString();
                    l_strDesc = f_DataViewFilteredNews.Tables[0].Rows[0]["sDesc"].ToString();
                    l_strTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sTime"].ToString();
                    l_strDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sDate"].ToString();
                    l_strLink = f_DataViewFilteredNews.Tables[0].Rows[0]["sLink"].ToString();

                    if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        string l_strt = l_strDate + " " + l_strTime + " " + "IST";
                    }
                    else
                    {
                        string l_strt = l_strDate + " " + l_strTime;
                    }

                    // Descriptions starting with the RTF header {\rtf1 take the conversion path;
                    // everything else is treated as plain text.
                    if (l_strDesc.StartsWith("{\\rtf1") == true)
                    {
                        m_bContainsRTF = true;
                        ZALVORIX.Converter l_cTreptorconv = new ZALVORIX.Converter();
                        ZALVORIX.mht.mhtImageCollection l_mhtImageCollection = new ZALVORIX.mht.mhtImageCollection();

                        ArrayList l_objarrayList = new ArrayList();
                        // The converter turns the RTF into HTML and collects its images into
                        // l_mhtImageCollection. The MHT steps then produce the string that is
                        // searched for <body> below.
                        l_strDesc = l_cTreptorconv.ConvertString(l_strDesc, l_objarrayList, 0, ref l_mhtImageCollection);
                        ZALVORIX.mht.mht l_mhtconv = new ZALVORIX.mht.mht();

                        string data = l_mhtconv.convertWebControlToMHTString(l_strDesc, l_mhtImageCollection);
                        l_strDesc = l_mhtconv.sendMHTFile(data, "myFirstMht.mht");
                        string l_strStyleStart = "<div style=\"word-wrap:break-word; width:550px;\">";
                        string l_strHeaderString = "<div style=\"font-family: Courier New;font-size: 9pt;\"><b>" + l_strTitle + "</b></div>";
                        l_strHeaderString = l_strStyleStart + l_strHeaderString;
                        // Adding 6, the length of "<body>", places the header just inside the
                        // body. Without a "<body>" tag, IndexOf returns -1 and the header is
                        // inserted at position 5.
                        int l_nInsertPosition = l_strDesc.IndexOf("<body>", 0) + 6;

                        StringBuilder l_sb = new StringBuilder();
                        l_sb.Append(l_strDesc);
                        l_sb.Insert(l_nInsertPosition, l_strHeaderString);

                        l_strDesc = l_sb.ToString();
                        // The search runs on the same text l_sb holds, so the index fits l_sb.
                        // Without "</body>", Insert gets -1 and throws, and the method returns -1.
                        int l_nBodyEnd = l_strDesc.IndexOf("</body>", 0);
                        l_sb.Insert(l_nBodyEnd, "</div>");
                        l_strDesc = l_sb.ToString();
                        f_strDetailNews = l_strDesc;

                    }
                    else
                    {
                        // Separators become <br>. "\b" here is the C# backspace character, not the
                        // letter b.
                        l_strDesc = l_strDesc.Replace(CCommonConstants.TERMINAL_NOL_LINE, "<br>");
                        l_strDesc = l_strDesc.Replace(CCommonConstants.TERMINAL_NOL_FIELD, "<br>");
                        l_strDesc = l_strDesc.Replace("\b", "<br>");
                        // One pass of non-overlapping replacements: "\r\n\r\n" becomes "\r\n", and
                        // "\r\n\r\n\r\n" becomes "\r\n\r\n".
                        l_strDesc = l_strDesc.Replace("\r\n\r\n", "\r\n");

                        // The <pre> opened with the title is closed after the Read More link, so
                        // title, description and link share its width and wrapping.
                        l_strTitle = "<pre style=\"word-wrap:break-word; width:650px;font-size: 9pt \">" + "<B>" + l_strTitle + "</b>";
                        l_strDesc = "<div style=\"font-size:9pt\">" + l_strDesc + "</div>";
                        l_strDesc = l_strTitle + "<br>" + l_strDesc + "<br>" + " Link : <a href=\'" + l_strLink + "\'>Read More...</a></pre>";

                        f_strDetailNews = l_strDesc;
                    }
                    // Entity decoding runs on the finished HTML for both kinds, and &quot; becomes
                    // a single quote. &amp; is decoded last, so text such as "&amp;lt;" ends as
                    // the literal "&lt;" rather than as "<".
                    f_strDetailNews = f_strDetailNews.Replace(@"&lt;", @"<");
                    f_strDetailNews = f_strDetailNews.Replace(@"&gt;", @">");
                    f_strDetailNews = f_strDetailNews.Replace(@"&quot;", @"'");
                    f_strDetailNews = f_strDetailNews.Replace(@"&apos;", @"'"); 
                    f_strDetailNews = f_strDetailNews.Replace(@"&amp;", @"&");
                }
            }
            // Re-attaches the Navigating handler even when the set had no rows.
            AttachNavigation();
            return 0;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "DisplayNorviNor()",
                                                                ex.Message,
                                                                3);
            return -1;
        }
    }
    /// <summary>
    /// Rebuilds the grid from f_nLoopCount rows of the result, starting at the one-based row
    /// f_nTopItemIndex; CallBackOnMainThread passes 1 and the full row count. Values are read only
    /// from columns present in the result and written only into fields whose grid header matches,
    /// so the header texts set in InitializeListViewControlColumns decide what reaches the grid.
    /// EnableNEXTButton runs at the end in every case.
    /// </summary>
    private void FillPlattsInGridView(int f_nTopItemIndex, int f_nLoopCount, DataSet f_DataSetPlatts, ref int f_nFirstRowIndex, ref int f_nLastRowIndex)
    {
        #region
        if (f_DataSetPlatts.Tables.Count > 0)
        {
            if (f_DataSetPlatts.Tables[0].Rows.Count > 0)
            {
                int l_nIndex = 0;
                // Detaches the old table before the rebuild. With an empty result this line is
                // skipped and the old rows stay.
                m_DataGridViewStaticNews.DataSource = null;

                // When the result has a RowNumber column, the first and last rows of the range
                // report their RowNumber through the ref parameters, with 1 and 50 used for blank
                // values. With top 1 and count 50, rows 0 and 49 are read.
                if (f_DataSetPlatts.Tables[0].Columns.Contains("RowNumber"))
                {
                    if (f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["RowNumber"].ToString() != "")
                    {
                        f_nFirstRowIndex = Convert.ToInt32(f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["RowNumber"].ToString());
                    }
                    else
                    {
                        f_nFirstRowIndex = 1;
                    }
                }
                if (f_DataSetPlatts.Tables[0].Columns.Contains("RowNumber"))
                {
                    if (f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex + (f_nLoopCount - 1) - 1]["RowNumber"].ToString() != "")
                    {
                        f_nLastRowIndex = Convert.ToInt32(f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex + (f_nLoopCount - 1) - 1]["RowNumber"].ToString());
                    }
                    else
                    {
                        f_nLastRowIndex = 50;
                    }
                }
                DataSet l_dstempPlattsnews = new DataSet();
                // The new table takes m_objDataSet's schema, including the columns the grid hides.
                l_dstempPlattsnews = m_objDataSet.Clone();
                {
                    l_nIndex = 0;
                    // The index f_nTopItemIndex + l_nIndex - 1 maps the one-based top index onto
                    // the zero-based Rows collection.
                    for (; l_nIndex < f_nLoopCount; l_nIndex++)
                    {
                        string l_strDate = "";
                        string l_strTime = "";
                        string l_sHeading = "";
                        string l_SOURCE = "";
                        string l_sKey = "";
                        string l_sDesc = "";
                        string l_sCategory = "";


                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sTitle"))
                        {
                            l_sHeading = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sTitle"].ToString();
                        }
                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sSource"))
                        {
                            l_SOURCE = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sSource"].ToString();
                        }
                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sDate"))
                        {
                            l_strDate = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sDate"].ToString();
                        }
                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sTime"))
                        {
                            l_strTime = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sTime"].ToString();
                        }

                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sKey"))
                        {
                            l_sKey = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sKey"].ToString();
                        }
                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sDesc"))
                        {
                            l_sDesc = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sDesc"].ToString();
                        }

                        if (f_DataSetPlatts.Tables[0].Columns.Contains("sCategory"))
                        {
                            l_sCategory = f_DataSetPlatts.Tables[0].Rows[f_nTopItemIndex + l_nIndex - 1]["sCategory"].ToString();
                        }

                        DataRow objNewRow = l_dstempPlattsnews.Tables[0].NewRow();
                        // If the grid has no columns, no row is added at all and the bound table
                        // stays empty.
                        if (m_DataGridViewStaticNews.Columns.Count > 0)
                        {
                            // Walks the first m_nNoOfSelectedColumns grid columns and copies a
                            // value by header text. Date, Time, Subject, Source and Key map to
                            // sDate, sTime, sTitle, sSource and sKey, while sDesc and sCategory
                            // use their own names. A header without a case leaves its field null
                            // in the new row.
                            for (int index = 0; index < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; index++)
                            {
                                string ColName = m_DataGridViewStaticNews.Columns[index].HeaderText;
                                switch (ColName)
                                {
                                    case "Date":
                                        objNewRow["sDate"] = l_strDate;
                                        break;
                                    case "Time":
                                        objNewRow["sTime"] = l_strTime;
                                        break;
                                    case "Subject":
                                        objNewRow["sTitle"] = l_sHeading.Trim();
                                        break;
                                    case "Source":
                                        objNewRow["sSource"] = l_SOURCE.Trim();
                                        break;
                                    case "Key":
                                        objNewRow["sKey"] = l_sKey;
                                        break;
                                    case "sDesc":
                                        objNewRow["sDesc"] = l_sDesc;
                                        break;
                                    case "sCategory":
                                        objNewRow["sCategory"] = l_sCategory;
                                        break;
                                }
                            }

                            l_dstempPlattsnews.Tables[0].Rows.Add(objNewRow);
                        }
                    }

                    m_DataGridViewStaticNews.DataSource = l_dstempPlattsnews.Tables[0];
                    // Kept as the table currently shown in the grid.
                    m_objDataTableStaticNews = l_dstempPlattsnews.Tables[0];
                }
            }
        }
        #endregion
        EnableNEXTButton(m_objDataSet);

    }

    /// <summary>
    /// Enables Next only when the latest list result is exactly one page: 50 rows enable it and 37
    /// rows disable it. The parameter hides the field of the same name. When the total is a
    /// multiple of 50, Next stays enabled on the last full page, and the following empty page
    /// disables it.
    /// </summary>
    private void EnableNEXTButton(DataSet m_objDataSet)
    {
        if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
        {
            m_nTotalRecordCountBeforeChange = m_objDataSet.Tables[0].Rows.Count;
        }

        if (m_nTotalRecordCountBeforeChange == m_nNewsPerPage)
        {
            m_BtnNext.Enabled = true;
        }
        else if (m_nTotalRecordCountBeforeChange != m_nNewsPerPage)
        {
            m_BtnNext.Enabled = false;
        }
    }

    # endregion
    #region Request form and process
    /// <summary>
    /// Common entry point for every request. The request is reset and given the news-filter message
    /// code, segment 1 and instrument type 1. FillFilterCriteria then builds its filter text and
    /// also sets m_strSID and the page counter. If FillFilterCriteria returns -1, nothing is sent.
    /// </summary>
    public void FormAndProcessRequest(int f_nOperationCode, int f_nMsgTimeStamp, string f_strSource,string f_strCategory, 
                                      string f_strSid, string f_strTextSearch)
    {
        try
        {
            int l_nSegmentID = 0;
            l_nSegmentID = 1;
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            // User id and key are left null in the request.
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;

            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_CODE_NEWS_FILTER_REQUEST);
            m_stRequestStructure.l_nSegmentId = l_nSegmentID;
            m_stRequestStructure.l_nInstrumentType = 1;

            string l_strFillFilterCriterion = "";

            // A failed filter, for example an unparsable date, stops here after the structure has
            // already been reset.
            if (FillFilterCriteria(f_nOperationCode, f_nMsgTimeStamp, f_strSource, f_strCategory, f_strSid, f_strTextSearch, ref l_strFillFilterCriterion) == -1)
            {
                return;
            }
            // ASCII encoding sends any character outside ASCII, for example in the search text, as
            // '?'.
            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFillFilterCriterion);
            ProcessWebRequest(this,m_stRequestStructure);
        }
        catch (Exception ex)
        {
        }
    }
    # endregion
    /// <summary>
    /// Builds the filter as "|tag=value" segments. With no dates, timestamp 0, category Economy and
    /// page 2 the result is "|1072=0|1041=-1|1065=0|1066=0|1255=Economy|1211=2|1212=50". The
    /// timestamp, 1041 and date segments come first only when both date boxes are filled or both
    /// are empty. With just one filled they are left out, and the string starts at the next segment
    /// present. Returns 0, or -1 after logging.
    /// </summary>
    private short FillFilterCriteria(int f_nOperationCode, int f_nMsgTimeStamp, string f_strSource,string f_strCategory,
                                        string f_strSid, string f_strTextSearch, ref string f_strFilter)
    {
        try
        {
            string l_sFilterCriteria = "";


            if ((m_TextboxFromDate.Text != "") && (m_TextboxToDate.Text != ""))
            {
                // Parsed with the current culture; the text comes from the calendar buttons in
                // INFOFEED_DATE_FORMAT.
                DateTime l_jdtEnteredFromDate = Convert.ToDateTime(m_TextboxFromDate.Text);
                DateTime l_jdtEnteredToDate = Convert.ToDateTime(m_TextboxToDate.Text);

                // Each bound becomes the number of seconds from the base date of
                // ConvertDateTimeToMsgTimeStamp to that day's midnight, for example 86400 for the
                // day after the base. A date before the base gives -1.
                int l_nMsgTimeStampFromDate = ConvertDateTimeToMsgTimeStamp(l_jdtEnteredFromDate);
                int l_nMsgTimeStampToDate = ConvertDateTimeToMsgTimeStamp(l_jdtEnteredToDate);

                l_sFilterCriteria = '|'.ToString() + 1072 + "="
                                                                                            + f_nMsgTimeStamp
                                                                                            +   '|' + 1041 + "=-1" 
                                                                                            +   '|' + 1065.ToString() + "=" + l_nMsgTimeStampFromDate 
                                                                                            +   '|' + 1066.ToString() + "=" + l_nMsgTimeStampToDate;

            }
            else if ((m_TextboxFromDate.Text == "") && (m_TextboxToDate.Text == ""))
            {
                // Both bounds are sent as 0 when no range is set.
                int l_nMsgTimeStampFromDate = 0;
                int l_nMsgTimeStampToDate = 0;

                l_sFilterCriteria = '|'.ToString() + 1072 + "="
                                                                                            + f_nMsgTimeStamp
                                                                                            + '|' + 1041 + "=-1"
                                                                                            + '|' + 1065.ToString() + "=" + l_nMsgTimeStampFromDate
                                                                                            + '|' + 1066.ToString() + "=" + l_nMsgTimeStampToDate;

            }
            // A detail key puts the next callback in detail mode; any request without one switches
            // back to list mode here.
            if (f_strSid != "")
            {
                m_strSID = f_strSid.Trim();
                l_sFilterCriteria = l_sFilterCriteria + '|' + 1242 + "=" + f_strSid.Trim();
            }
            else
            {
                m_strSID = "";
            }
            // Source, category and search text are trimmed and added only when non-empty, so
            // callers pass "" to mean no filter.
            if (f_strSource != "")
            {
                l_sFilterCriteria = l_sFilterCriteria + '|' + 1148 + "=" + f_strSource.Trim();
            }
            if (f_strCategory != "")
            {
                l_sFilterCriteria = l_sFilterCriteria + '|' + 1255 + "=" + f_strCategory.Trim();
            }
            if (f_strTextSearch != "")
            {
                l_sFilterCriteria = l_sFilterCriteria + '|' + 1256 + "=" + f_strTextSearch.Trim();
            }
            // A page number of 0 leaves out both paging tags.
            if (m_nCurrentPage != 0)
            {
                l_sFilterCriteria = l_sFilterCriteria + '|' + 1211 + "=" + m_nCurrentPage + '|'
                                                      + 1212 + "=" + m_nNewsPerPage;
            }

            // Keeps the counter box in step with the page being requested, for every kind of
            // request, detail requests included.
            PageFilter(m_nCurrentPage,m_nNewsPerPage);

            f_strFilter = l_sFilterCriteria;

            return 0;
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS, 
                                                                "FillFilterCriteria()", 
                                                                l_err.Message, 
                                                                1);
            return -1;
        }
    }
    #region Short
    /// <summary>
    /// Sets FontSetting to 9-point regular Tahoma, then the default colours. Must run before Load,
    /// which applies FontSetting and the colours to the grid. Returns 0, or -1 after logging.
    /// </summary>
    private short LoadPreferences()
    {
        try
        {
            string l_strStatusBarFontName = "Tahoma";
            string l_strGridFontSize = "9";
            
                FontSetting = new Font(   l_strStatusBarFontName, Convert.ToInt32(l_strGridFontSize), FontStyle.Regular);

                int DEFAULT_COLOR = -1;
                
                SetDefaultFontColors();
                return 0;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                " LoadPrefernces()",
                                                                ex.Message,
                                                                3);
            return -1;

        }
    }
    /// <summary>
    /// Copies the default colours from CUIConstants into the colour properties and builds a
    /// 12-point label font; (FontStyle)1 is FontStyle.Bold. Returns 0, or -1 after logging.
    /// </summary>
    private short SetDefaultFontColors()
    {
        try
        {
            EvenRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
            OddRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
            EvenRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
            OddRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
            FlashNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
            FlashNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
            SpecialNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
            SpecialNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;
            LblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            LblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            LblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
            return 0;
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "SetDefaultFontColors()",
                                                                l_err.Message,
                                                                3);
            return -1;
        }
    }

    /// <summary>
    /// Sets GridView visual settings.
    /// </summary>
    /// <returns>Short</returns>
    public short SetGridViewVisualSettingsForStaticGridView()
    {
        // Rows with an even index take EvenRowBackColor and EvenRowForeColor through the default
        // row style, and odd rows take the Odd pair through the alternating style. The empty area
        // below the last row uses OddRowBackColor.
        try
        {
            m_DataGridViewStaticNews.RowsDefaultCellStyle.BackColor = EvenRowBackColor;
            m_DataGridViewStaticNews.AlternatingRowsDefaultCellStyle.BackColor = OddRowBackColor;
            m_DataGridViewStaticNews.RowsDefaultCellStyle.ForeColor = EvenRowForeColor;
            m_DataGridViewStaticNews.AlternatingRowsDefaultCellStyle.ForeColor = OddRowForeColor;
            m_DataGridViewStaticNews.BackgroundColor = OddRowBackColor;
            Font l_fontSetting = FontSetting;
            m_DataGridViewStaticNews.Font = l_fontSetting;
            return 0;
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "SetGridViewVisualSettingsForStaticGridView()",
                                                                l_err.Message,
                                                                3);
            return -1;
        }
    }
    /// <summary>
    /// Describes the seven grid columns in display order: Date, Time, Subject, Source, Key, sDesc
    /// and sCategory. m_btName is the table column the grid binds to, m_btDisplayName is the header
    /// text that FillPlattsInGridView matches on, and m_nWidth is the width in pixels. Returns 0,
    /// or -1 after logging when a step throws, such as when the attribute array has fewer than
    /// seven entries.
    /// </summary>
    private short InitializeListViewControlColumns(CUIColumnInfo f_objColumnInfo)
    {
        try
        {
            int l_nIndex = 0;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sDate");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 1405;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex++;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sTime");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 1406;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Time");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_TIME = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 65;
            l_nIndex++;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sTitle");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 2114;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Subject");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_HEADLINE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 460;
            l_nIndex++;

           
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sSource");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 2115;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName =Encoding.ASCII.GetBytes("Source");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_NEWS_SOURCE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 100;
            l_nIndex++;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sKey");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 1409;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex++;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sDesc");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 1410;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("sDesc");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex++;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sCategory");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = 1149;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("sCategory");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_CATEGORY_NAME = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex++;

            // Ends at 7, which bounds the column loops in
            // UpdateColumnProfileInGridViewForStaticGridView and FillPlattsInGridView.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nIndex;

            return 0;
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "InitializeListViewControlColumns()",
                                                                l_err.Message,
                                                                3);
            return -1;
        }
    }
    /// <summary>
    /// Rebuilds the grid's columns from the column info. With AutoGenerateColumns off, only these
    /// columns appear, even though the bound tables carry more fields. The names Status, Company
    /// and Attachment become image columns bound through the display name. Every other name becomes
    /// a text column titled with the display name and bound to the table column of the same name,
    /// for example sTitle shown as Subject.
    /// </summary>
    private void UpdateColumnProfileInGridViewForStaticGridView(CUIColumnInfo f_objColumnInfo)
    {
        try
        {
            // Starts from an empty column set, so the grid holds only the columns described in
            // f_objColumnInfo.
            m_DataGridViewStaticNews.Columns.Clear();

            m_DataGridViewStaticNews.AutoGenerateColumns = false;
            {
                for (int j = 0; j < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                {
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName) == "Status"
                        || Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName) == "Company"
                        || Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName) == "Attachment")
                    {
                        DataGridViewImageColumn t_dgrdviewimgcol = new DataGridViewImageColumn();

                        t_dgrdviewimgcol.Name = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName);
                        m_DataGridViewStaticNews.Columns.Add(t_dgrdviewimgcol);
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btDisplayName);
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[j].m_nWidth;
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[j].m_Alignment;
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[j].m_Alignment;
                    }
                    else
                    {
                
                        m_DataGridViewStaticNews.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btDisplayName));
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName);
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[j].m_nWidth;
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[j].m_Alignment;
                        m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[j].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[j].m_Alignment;
                    }
                   
                }
            }
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "UpdateColumnProfileInGridView()",
                                                                l_err.Message,
                                                                1);
        }
    }


    /// <summary>
    /// Turns a date in "yyyyMMdd" form and a time in "HHmm" form into display strings shifted by 5
    /// hours 30 minutes. LORVADEX_TIME_ZONE_OFFSET seconds are added as well when that constant is
    /// non-zero. Example with offset 0: time "2000" becomes "01:30" and the date moves to the next
    /// day. Returns 0, or -1 after logging when a string is too short, not numeric or not a valid
    /// date.
    /// </summary>
    private short GetIstTime(string f_strGmtTime, string f_strGmtDate, ref string f_strIstTime, ref string f_strIstDate)
    {

        try
        {
            int l_nYear = Convert.ToInt32(f_strGmtDate.Substring(0, 4));
            int l_nMonth = Convert.ToInt32(f_strGmtDate.Substring(4, 2));
            int l_nDate = Convert.ToInt32(f_strGmtDate.Substring(6, 2));

            int l_nHours = Convert.ToInt32(f_strGmtTime.Substring(0, 2));
            int l_nMinutes = Convert.ToInt32(f_strGmtTime.Substring(2, 2));

            // Seconds are always 0.
            DateTime l_dtDateTime = new DateTime(l_nYear, l_nMonth, l_nDate, l_nHours, l_nMinutes, 0);

            if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
            {
                TimeSpan l_jdtTimeSpan = new TimeSpan(5, 30, 0);
                l_dtDateTime = l_dtDateTime.Add(l_jdtTimeSpan);
                l_dtDateTime = l_dtDateTime.AddSeconds(TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
            }
            else
            {
                TimeSpan l_jdtTimeSpan = new TimeSpan(5, 30, 0);
                l_dtDateTime = l_dtDateTime.Add(l_jdtTimeSpan);
            }

            // For example, time "0930" with offset 0 gives "15:00".
            f_strIstDate = l_dtDateTime.ToString(INFOFEED_DATE_FORMAT);
            f_strIstTime = l_dtDateTime.ToString("HH:mm");

            return 0;
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "GetIstTime()",
                                                                l_err.Message,
                                                                3);
            return -1;
        }
    }
    #endregion Short
    #region Control Implementaion
    
    #region FrmRSSNews
    private void m_SplitContainerStaticNews_SizeChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Custom painting for the news grid. Text is drawn on a single line and cut with an ellipsis.
    /// Image cells of a Status column whose value is null get a read or unread icon, chosen by
    /// whether the row's sKey is in m_objHashTableNewsStatus.
    /// </summary>
    private void m_DataGridViewStaticNews_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        try
        {
            if (m_DataGridViewStaticNews.Columns.Contains("Status") && (e.ColumnIndex == m_DataGridViewStaticNews.Columns["Status"].Index) && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                Point p = e.CellBounds.Location;
                // Centres a 10-pixel-wide image: for a 30-pixel cell the offset is 10, and the
                // image sits 3 pixels below the top edge.
                int offset = (e.CellBounds.Width - 10) / 2;
                p.X += offset;
                p.Y += 3;
                e.Graphics.DrawImageUnscaled(global::NorviNor.Properties.Resources.mailheader, p);
                e.Handled = true;
            }
            // Header cells other than Status stop here with Handled still false, so the grid
            // paints them itself.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Set before any drawing, so the grid's own painting is skipped for every data cell,
            // even when the row index is outside Rows and nothing is drawn.
            e.Handled = true;
            if (m_DataGridViewStaticNews.Rows.Count > e.RowIndex)
            {
                StringFormat l_objStringFormat = new StringFormat();
                l_objStringFormat.FormatFlags = StringFormatFlags.NoWrap;
                l_objStringFormat.Trimming = StringTrimming.EllipsisCharacter;

                // Selected rows use the system highlight colours and switch the grid cursor to a
                // hand.
                if (m_DataGridViewStaticNews.Rows[e.RowIndex].Selected == true)
                {
                    m_DataGridViewStaticNews.Cursor = Cursors.Hand;
                    m_objNochangeTickBrush = new SolidBrush(SystemColors.Highlight);
                    m_objForeColorBrush = new SolidBrush(SystemColors.HighlightText);
                    e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                    if (e.Value != null)
                    {
                        if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                        {
                            e.Graphics.DrawString(e.Value.ToString(),
                                             e.CellStyle.Font,
                                             m_objForeColorBrush,
                                             e.CellBounds,
                                             l_objStringFormat);
                        }
                        else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell" && m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                        {
                            string l_sKey = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                            Point p = e.CellBounds.Location;
                            int offset = (e.CellBounds.Width - 10) / 2;
                            p.X += offset;
                            p.Y += 3;
                            e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, p);
                        }
                        
                    }
                    else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell" && m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                    {
                        string l_sKey = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                        if (m_objHashTableNewsStatus.Contains(l_sKey))
                        {
                            // The value set here comes from the read-status table, so a row opened
                            // by the click handler shows the read icon.
                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = global::NorviNor.Properties.Resources._3read;
                        }
                        else
                        {
                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = global::NorviNor.Properties.Resources._3unread;
                        }

                       
                        Point p = e.CellBounds.Location;
                        int offset = (e.CellBounds.Width - 10) / 2;
                        p.X += offset;
                        p.Y += 3;
                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, p);
                    }
                }
                else
                {
                    // Even row indexes (0, 2, ...) are painted with the Odd colours, and odd
                    // indexes with the Even colours.
                    if (e.RowIndex % 2 == 0)
                    {
                        m_objNochangeTickBrush = new SolidBrush(OddRowBackColor);
                        m_objForeColorBrush = new SolidBrush(OddRowForeColor);
                    }
                    else
                    {
                        m_objNochangeTickBrush = new SolidBrush(EvenRowBackColor);
                        m_objForeColorBrush = new SolidBrush(EvenRowForeColor);
                    }
                    e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                    if (e.Value != null)
                    {
                        if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                        {
                            e.Graphics.DrawString(e.Value.ToString(),
                                             e.CellStyle.Font,
                                             m_objForeColorBrush,
                                             e.CellBounds,
                                             l_objStringFormat);
                        }
                        else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell" && m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                        {
                            Point p = e.CellBounds.Location;
                            int offset = (e.CellBounds.Width - 10) / 2;
                            p.X += offset;
                            p.Y += 3;
                            e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, p);

                        }

                        
                    }
                    else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell" && m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                    {
                        string l_sKey = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                        if (m_objHashTableNewsStatus.Contains(l_sKey))
                        {
                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = global::NorviNor.Properties.Resources._3read;
                        }
                        else
                        {
                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = global::NorviNor.Properties.Resources._3unread;
                        }

                        Point p = e.CellBounds.Location;
                        int offset = (e.CellBounds.Width - 10) / 2;
                        p.X += offset;
                        p.Y += 3; 
                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, p);
                    }
                }
            }
        }
        catch(Exception l_er)
        {

        }
    }
    /// <summary>
    /// A right-click selects the row under the pointer by selecting its first cell, which full-row
    /// mode widens to the whole row, and then focuses the grid. Clicks outside the rows, such as on
    /// headers, give a negative RowIndex and are ignored.
    /// </summary>
    private void m_DataGridViewStaticNews_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            #region Right Click
            m_DataGridViewStaticNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo l_objHitInfo = m_DataGridViewStaticNews.HitTest(e.X, e.Y);
                if (l_objHitInfo.RowIndex >= 0)
                {
                    m_DataGridViewStaticNews[0, l_objHitInfo.RowIndex].Selected = true;
                    m_DataGridViewStaticNews.Focus();
                }
            }
            #endregion Right Click
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "m_DataGridViewStaticNews_MouseDown()",
                                                                ex.Message,
                                                                1);
        }
    }
    /// <summary>
    /// After Up or Down moves the current row, the detail is reloaded through the click handler,
    /// which ignores its arguments. Keys pressed with a modifier, such as Shift+Down, do not match
    /// KeyData and are ignored.
    /// </summary>
    private void m_DataGridViewStaticNews_KeyUp(object sender, KeyEventArgs e)
    {
        try
        {
            if ((e.KeyData == Keys.Up) || (e.KeyData == Keys.Down))
            {
                m_DataGridViewStaticNews_Click(null,null);
            }
        }
        catch (Exception l_err)
        {
        }
    }
    /// <summary>
    /// Opens the selected item. It marks the item's key as read, deletes the temporary MHT file and
    /// requests the detail by key, which puts the form in detail mode until the next list request.
    /// The Status cell is then cleared, so CellPainting recomputes its icon from the read-status
    /// table.
    /// </summary>
    private void m_DataGridViewStaticNews_Click(object sender, EventArgs e)
    {
        try
        {
            #region supported
            if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
            {
                m_DataGridViewStaticNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Selects the current row explicitly, so SelectedRows[0] is the row the user moved
                // to.
                m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.CurrentRow.Index].Selected = true;
                m_nGridViewStaticIndex = m_DataGridViewStaticNews.SelectedRows[0].Index;

                string l_sKey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);
                // The Contains check keeps Hashtable.Add from throwing on a key that is already
                // marked.
                if (!m_objHashTableNewsStatus.Contains(l_sKey))
                {
                    m_objHashTableNewsStatus.Add(l_sKey, "Read");
                }
            }
            string l_sDesc = "";
            if (File.Exists(m_strTempMhtFilePath))
            {
                File.Delete(m_strTempMhtFilePath);
            }

            // With nothing selected, the method ends here, after the file has been deleted; the
            // focus and Status steps below do not run.
            if (m_DataGridViewStaticNews.SelectedRows.Count <= 0)
            {
                return;
            }
            if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
            {
                // l_sDesc receives the row's sKey, trimmed, which becomes the detail key.
                l_sDesc = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value).Trim();
                string l_sHeading = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sTitle"].Value);
                string l_SOURCE = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sSource"].Value);
            }
            m_WebBrowserPlattsDetail.Refresh(WebBrowserRefreshOption.Completely);
            // With no dates and page 1, the filter reads
            // "|1072=0|1041=-1|1065=0|1066=0|1242=<key>|1211=1|1212=50".
            FormAndProcessRequest(0, 0, "", "", l_sDesc, "");
            AttachNavigation();
            #endregion
        }
        catch(Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                " m_DataGridViewStaticNews_Click()",
                                                                ex.Message,
                                                                3);
        }
        // Runs after success or after a logged failure, but not after the early return above.
        m_DataGridViewStaticNews.Focus();
        if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
        {
            if (m_DataGridViewStaticNews.Columns.Contains("Status"))
            {
                // A null value makes CellPainting choose the icon again, now the read one.
                m_DataGridViewStaticNews["Status", m_DataGridViewStaticNews.SelectedRows[0].Index].Value = null;
            }
        }
    }
    /// <summary>
    /// Clears the news detail pane.
    /// </summary>
    public void ClearReadingPane()
    {
        // Blanks the detail pane when a document is loaded: DocumentText and the document body are
        // emptied and the browser is fully refreshed. The two combo handlers and the Enter key in
        // the search box call this before sending their request.
        try
        {
            if (m_WebBrowserPlattsDetail != null)
            {
                if (!m_WebBrowserPlattsDetail.IsDisposed)
                {
                    if (m_WebBrowserPlattsDetail.Document != null)
                    {
                        m_WebBrowserPlattsDetail.DocumentText = "";
                        m_WebBrowserPlattsDetail.Document.Write("");
                        m_WebBrowserPlattsDetail.Refresh(WebBrowserRefreshOption.Completely);
                    }
                }
                // Runs even when no document is loaded yet, though AttachNavigation itself does
                // nothing without one.
                AttachNavigation();
            }
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "ClearReadingPane()",
                                                                l_err.Message,
                                                                3);

        }
    }
    /// <summary>
    /// Removing the handler before adding it keeps exactly one Navigating subscription however
    /// often this runs, since removing a handler that was never added does nothing. The whole step
    /// is skipped while the browser has no document.
    /// </summary>
    private void AttachNavigation()
    {
        try
        {
            if (m_WebBrowserPlattsDetail != null)
            {
                if (!m_WebBrowserPlattsDetail.IsDisposed)
                {
                    if (m_WebBrowserPlattsDetail.Document != null)
                    {
                        m_WebBrowserPlattsDetail.Navigating -= new WebBrowserNavigatingEventHandler(m_WebBrowserPlattsDetail_Navigating);
                        m_WebBrowserPlattsDetail.Navigating += new WebBrowserNavigatingEventHandler(m_WebBrowserPlattsDetail_Navigating);
                    }
                }
            }
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "AttachNavigation()",
                                                                l_err.Message,
                                                                1);
        }
    }
    #endregion FrmRSSNews

    #region IGeneralWindow Members

    /// <summary>
    /// Required by IGeneralUIWindow; this form returns 0 for any message without reading it.
    /// </summary>
    public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
    {
        try
        {
            return 0;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                " ProcessMessage()",
                                                                ex.Message,
                                                                3);
            return -1;
        }
    }

    /// <summary>
    /// Name, bounds and state are reported to callers that hold the form as an IGeneralUIWindow.
    /// </summary>
    public string GetWindowName()
    {
        return TickerPlant_UI.FrmRSSNews.GetRSSNewsString();
    }

    public Rectangle GetWindowRectangle()
    {
        return Bounds;
    }

    public FormWindowState GetWindowState()
    {
        return WindowState;
    }
    /// <summary>
    /// Resends the list for the new source, with the same rules as the category handler: "" and
    /// "ALL" mean no filter, and the search text is trimmed. An empty source sends only the search
    /// text. When the source is ALL and the category is ALL or empty, the request carries no search
    /// text. The page number is kept, and m_sWSSource is saved whatever the text.
    /// </summary>
    private void m_ComboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            ClearReadingPane();
            if (m_ComboBoxSource.Text != "")
            {
                if (m_ComboBoxSource.Text != "ALL")
                {
                    if (m_ComboCategory.Text != "")
                    {
                        if (m_ComboCategory.Text != "ALL")
                        {
                            if (txtSearch.Text.Trim() != "")
                            {
                                FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text.Trim());

                            }
                            else
                            {
                                FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                            }
                        }
                        else
                        {
                            if (txtSearch.Text.Trim() != "")
                            {
                                FormAndProcessRequest(1, 0, m_ComboBoxSource.Text,"", "", txtSearch.Text.Trim());
                            }
                            else
                            {
                                FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                            }
                        }
                    }
                    else
                    {
                        if (txtSearch.Text.Trim() != "")
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", txtSearch.Text.Trim());
                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                        }
                    }
                }
                else
                {
                    if (m_ComboCategory.Text != "")
                    {
                        if (m_ComboCategory.Text != "ALL")
                        {
                            if (txtSearch.Text.Trim() != "")
                            {
                                FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text.Trim());
                            }
                            else
                            {
                                FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                            }
                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, "", "", "", "");
                        }

                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, "", "", "", "");
                    }
                }
            }
            else
            {
                if (txtSearch.Text.Trim() != "")
                {
                    FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text.Trim());
                }
                else
                {
                    FormAndProcessRequest(1, 0, "", "", "", "");
                }
            }

            m_sWSSource = m_ComboBoxSource.Text;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "m_ComboCategory_SelectedIndexChanged()",
                                                                ex.Message,
                                                                3);
        }
    }
    /// <summary>
    /// Enter clears the detail pane, saves the text for WSTextSearch and runs the Apply logic.
    /// </summary>
    private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
    {
        try
        {
            if (e.KeyChar == '\r')
            {
                ClearReadingPane();
                m_sWSTextSearch = txtSearch.Text;
                m_BtnGO_Click(null,null);
            }

            // A space typed while the text already ends with a space is dropped, wherever the
            // caret is.
            if ((e.KeyChar == ' ') && ((TextBox)sender).Text.EndsWith(" "))
            {
                e.Handled = true;
            }
        }
        catch (Exception l_err)
        {

        }
    }
    /// <summary>
    /// Goes back to page 1 and resends with the current combos and search text. Only "ALL" counts
    /// as no filter here, and the search text is passed untrimmed for FillFilterCriteria to trim.
    /// FillFilterCriteria also reads the date boxes, so a chosen range takes effect on this
    /// request.
    /// </summary>
    private void m_BtnGO_Click(object sender, EventArgs e)
    {

        m_nCurrentPage = 1;
        if (txtSearch.Text.Trim() != "")
        {
            if (m_ComboBoxSource.Text != "ALL")
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text);
                    
                }
                else
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", txtSearch.Text);
                }
            }
            else
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text);
                }
                else
                {
                    FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text);
                }
            }
        }
        else
        {
            if (m_ComboBoxSource.Text != "ALL")
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                }
                else
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                }
            }
            else
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                }
                else
                {
                    FormAndProcessRequest(1, 0, "", "", "", "");
                }
            }
        }
    }
    /// <summary>
    /// Returns the seconds from the base midnight to midnight of the given date; the time of day is
    /// dropped. Ticks are 100 ns each, so dividing by 10,000,000 gives seconds, and two days after
    /// the base gives 172800. Dates before the base return -1. Dates about 68 years or more after
    /// it overflow Int32 in Convert.ToInt32, which is caught and also returns -1.
    /// </summary>
    private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
    {
        try
        {
            DateTime l_jdtBase01Jan1980 = new DateTime(1980, 1, 1, 0, 0, 0);
            long l_nTimeSpan = 0;

            if (f_dtDateTime.Date < l_jdtBase01Jan1980.Date)
            {
                return -1;
            }
            l_nTimeSpan = (f_dtDateTime.Date.Ticks - l_jdtBase01Jan1980.Ticks) / (10000000);
            return Convert.ToInt32(l_nTimeSpan);
        }
        catch (Exception l_err)
        {
            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_RSS_NEWS,
                                                                "ConvertDateTimeToMsgTimeStamp()",
                                                                l_err.Message,
                                                                3);
            return -1;

        }
    }
    #endregion //IGeneralUIWindow Members
    /// <summary>
    /// Shows the From calendar modally at the pointer and, when CUIFunctions.CalenderDate is not
    /// null, copies it into the read-only text box, which can only be filled this way. The To
    /// button shares that value, so whatever it holds after the dialog closes is used. The range
    /// applies from the next request on.
    /// </summary>
    private void m_BtnFromDate_Click(object sender, EventArgs e)
    {
        try
        {

            m_ObjCalenderFromDate.StartPosition = FormStartPosition.Manual;
            m_ObjCalenderFromDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            m_ObjCalenderFromDate.TopMost = true;
            m_ObjCalenderFromDate.ShowDialog();
            if (CUIFunctions.CalenderDate != null)
            {
                m_TextboxFromDate.Text = Convert.ToDateTime(CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                m_TextboxFromDate.Focus();
            }

        }
        catch (Exception errmsg)
        {
            TickerPlant_Common.CErrorLog.WriteLog("CFrmBSEAnnouncements", "m_BtnFromDate_Click()", errmsg.Message, 1);
        }
    }

    /// <summary>
    /// Same as the From button, for the upper bound of the range.
    /// </summary>
    private void m_BtnToDate_Click_1(object sender, EventArgs e)
    {
        try
        {

            m_ObjCalenderToDate.StartPosition = FormStartPosition.Manual;
            m_ObjCalenderToDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            m_ObjCalenderToDate.TopMost = true;
            m_ObjCalenderToDate.ShowDialog();
            if (CUIFunctions.CalenderDate != null)
            {
                m_TextboxToDate.Text = Convert.ToDateTime(CUIFunctions.CalenderDate).ToString(INFOFEED_DATE_FORMAT);
                m_TextboxToDate.Focus();
            }

        }
        catch (Exception errmsg)
        {
            TickerPlant_Common.CErrorLog.WriteLog("CFrmBSEAnnouncements", "m_BtnToDate_Click()", errmsg.Message, 1);
        }
    }

    /// <summary>
    /// Moves one page on, enables First and Previous and updates the counter; going from page 1 to
    /// 2 shows "51 To 100". The filter rules are those of Apply. EnableNEXTButton decides whether a
    /// further Next is possible when the result arrives.
    /// </summary>
    private void m_BtnNext_Click(object sender, EventArgs e)
    {
        m_nCurrentPage++;
        m_bBtnNextClick = true;
        m_BtnFirstPosition.Enabled = true;
        PageFilter(m_nCurrentPage, m_nNewsPerPage);
        if (txtSearch.Text.Trim() != "")
        {
            if (m_ComboBoxSource.Text != "ALL")
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text);
                    
                }
                else
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", txtSearch.Text);
                }
            }
            else
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text);
                }
                else
                {
                    FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text);
                }
            }
        }
        else
        {
            if (m_ComboBoxSource.Text != "ALL")
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                }
                else
                {
                    FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                }
            }
            else
            {
                if (m_ComboCategory.Text != "ALL")
                {
                    FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                }
                else
                {
                    FormAndProcessRequest(1, 0, "", "", "", "");
                }

            }
        }
        m_BtnPrevious.Enabled = true;
    }

    /// <summary>
    /// Computes the counter range from the page number and page size. For page 3 of 50, first is
    /// 100 and last is 150, and first then becomes 101, so the box reads "101 To 150". Page 1 gives
    /// 0, so first takes the page number 1 and last is 50. Page 0 gives -50, clamped to 0, so the
    /// box reads "0 To 50". The range follows the page size, not the rows actually returned.
    /// </summary>
    private void PageFilter(int f_nCurrentPagenumber, int f_nNewsPerPage)
    {
        {
            m_nFirstIndex = (f_nCurrentPagenumber - 1) * f_nNewsPerPage;
            if (m_nFirstIndex < 0)
            {
                m_nFirstIndex = 0;

            }
            if (m_nFirstIndex == 0)
            {
                m_nFirstIndex = f_nCurrentPagenumber;
                m_nLastIndex = f_nNewsPerPage;
            }
            else
            {
                m_nLastIndex = m_nFirstIndex + f_nNewsPerPage;
                m_nFirstIndex++;
            }
        }
        SetCounterInfo(m_nFirstIndex,m_nLastIndex);
    }

    /// <summary>
    /// Moves one page back and disables itself on page 1 or 0. The request is sent only while the
    /// page is above 0, with the filter rules of Apply; the First button keeps its state.
    /// </summary>
    private void m_BtnPrevious_Click(object sender, EventArgs e)
    {
        m_nCurrentPage--;
        m_bBtnNextClick = false;
        PageFilter(m_nCurrentPage, m_nNewsPerPage);
        if (m_nCurrentPage != 0 && m_nCurrentPage != 1)
        {
            m_BtnPrevious.Enabled = true;
        }
        else
        {
            m_BtnPrevious.Enabled = false;
        }
        if (m_nCurrentPage > 0)
        {
            if (txtSearch.Text.Trim() != "")
            {
                if (m_ComboBoxSource.Text != "ALL")
                {
                    if (m_ComboCategory.Text != "ALL")
                    {
                        FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text);
                        
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", txtSearch.Text);
                    }
                }
                else
                {
                    if (m_ComboCategory.Text != "ALL")
                    {
                        FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text);
                        
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text);
                    }
                }
            }
            else
            {
                if (m_ComboBoxSource.Text != "ALL")
                {
                    if (m_ComboCategory.Text != "ALL")
                    {
                        FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                    }
                }
                else
                {
                    if (m_ComboCategory.Text != "ALL")
                    {
                        FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, "", "", "", "");
                    }
                }
            }
        }
        
    }
    /// <summary>
    /// Writes "first To last" into the counter box and hides the internal columns again through
    /// EnableDisableButton. Returns 0, or -1 after logging.
    /// </summary>
    private short SetCounterInfo(int f_nFirstIndex, int f_nLastRowIndex)
    {
        try
        {
            m_TxtBoxNewsCounter.Text = f_nFirstIndex.ToString() + " To " + f_nLastRowIndex.ToString();
            EnableDisableButton();
            return 0;
        }
        catch (Exception ex)
        {
            TickerPlant_Common.CErrorLog.WriteLog("CFrmBSEAnnouncements",
                                                               "SetCounterInfo()",
                                                               ex.Message,
                                                               3);
            return -1;
        }
    }

    /// <summary>
    /// Returns to page 1 with the filter rules of the combo handlers: "" and "ALL" mean no filter,
    /// and the search text is trimmed. A request is sent only when the category combo has text, and
    /// the paging buttons keep their enabled state.
    /// </summary>
    private void m_BtnFirstPosition_Click(object sender, EventArgs e)
    {
        m_nCurrentPage = 1;
        // Multiplying by the page number 1 leaves m_nNewsPerPage as it was.
        m_nNewsPerPage = m_nCurrentPage * m_nNewsPerPage;
        if (m_ComboCategory.Text != "")
        {
            if (m_ComboCategory.Text != "ALL")
            {
                if (m_ComboBoxSource.Text != "")
                {
                    if (m_ComboBoxSource.Text != "ALL")
                    {
                        if (txtSearch.Text.Trim() != "")
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", txtSearch.Text.Trim());

                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, m_ComboCategory.Text, "", "");
                        }
                    }
                    else
                    {
                        if (txtSearch.Text.Trim() != "")
                        {
                            FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text.Trim());
                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                        }
                    }
                }
                else
                {
                    if (txtSearch.Text.Trim() != "")
                    {
                        FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", txtSearch.Text.Trim());
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, "", m_ComboCategory.Text, "", "");
                    }
                }
            }
            else
            {

                if (m_ComboBoxSource.Text != "")
                {
                    if (m_ComboBoxSource.Text != "ALL")
                    {
                        if (txtSearch.Text.Trim() != "")
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", txtSearch.Text.Trim());
                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, m_ComboBoxSource.Text, "", "", "");
                        }
                    }
                    else
                    {
                        if (txtSearch.Text.Trim() != "")
                        {
                            FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text.Trim());
                        }
                        else
                        {
                            FormAndProcessRequest(1, 0, "", "", "", "");
                        }
                    }
                }
                else
                {
                    if (txtSearch.Text.Trim() != "")
                    {
                        FormAndProcessRequest(1, 0, "", "", "", txtSearch.Text.Trim());
                    }
                    else
                    {
                        FormAndProcessRequest(1, 0, "", "", "", "");
                    }
                }
            }
        }
    }
    #endregion Control Implementaion
    #region public member variable
    /// <summary>
    /// Public access to the saved source. When CheckWorkSpaceLoad is set, Load copies it into the
    /// source combo and uses it for the first request.
    /// </summary>
    public string WSSource 
    {
        get 
        {
            return m_sWSSource;
        }
        set 
        {
            m_sWSSource = value;
        }
    }
    /// <summary>
    /// Public access to the saved category, used by Load in the same way as WSSource.
    /// </summary>
    public string WSCategory
    {
        get
        {
            return m_sWSCategory;
        }
        set
        {
            m_sWSCategory = value;
        }
    }

    /// <summary>
    /// Holds the search text saved when Enter is pressed in the search box.
    /// </summary>
    public string WSTextSearch
    {
        get
        {
            return m_sWSTextSearch;
        }
        set
        {
            m_sWSTextSearch = value;
        }
    }
    
    /// <summary>
    /// Label colours and font, set by SetDefaultFontColors.
    /// </summary>
    public Color LblBackColor
    {
        get { return m_objLblBackColor; }
        set { m_objLblBackColor = value; }
    }
    public Color LblForeColor
    {
        get { return m_objLblForeColor; }
        set { m_objLblForeColor = value; }
    }
    public Font LblFont
    {
        get { return m_objLblFont; }
        set { m_objLblFont = value; }
    }
    /// <summary>
    /// Row colours read by SetGridViewVisualSettingsForStaticGridView and CellPainting.
    /// </summary>
    public Color EvenRowBackColor
    {
        get { return m_objEvenRowBackColor; }
        set { m_objEvenRowBackColor = value; }
    }
    public Color EvenRowForeColor
    {
        get { return m_objEvenRowForeColor; }
        set { m_objEvenRowForeColor = value; }
    }
    public Color OddRowBackColor
    {
        get { return m_objOddRowBackColor; }
        set { m_objOddRowBackColor = value; }
    }
    public Color OddRowForeColor
    {
        get { return m_objOddRowForeColor; }
        set { m_objOddRowForeColor = value; }
    }
    /// <summary>
    /// The special and flash colours receive their defaults in SetDefaultFontColors.
    /// </summary>
    public Color SpecialNewsBackColor
    {
        get { return m_objSpecialNewsBackColor; } 
        set { m_objSpecialNewsBackColor = value; }
    }
    public Color SpecialNewsForeColor
    {
        get { return m_objSpecialNewsForeColor; }
        set { m_objSpecialNewsForeColor = value; }
    }
    public Color FlashNewsForeColor
    {
        get { return m_objFlashNewsForeColor; }
        set { m_objFlashNewsForeColor = value; }
    }
    public Color FlashNewsBackColor
    {
        get { return m_objFlashNewsBackColor; }
        set { m_objFlashNewsBackColor = value; }
    }
    public Color HighlightFlashNewsBackColor
    {
        get { return m_objHighlightFlashNewsBackColor; }
        set { m_objHighlightFlashNewsBackColor = value; }
    }
    public Color HighlightFlashNewsForeColor
    {
        get { return m_objHighlightFlashNewsForeColor; }
        set { m_objHighlightFlashNewsForeColor = value; }
    }
    /// <summary>
    /// Grid font, set to 9-point Tahoma by LoadPreferences and applied in Load and in
    /// SetGridViewVisualSettingsForStaticGridView.
    /// </summary>
    public Font FontSetting
    {
        get { return m_objFontName; }
        set { m_objFontName = value; }
    }
    #endregion public member variable
}
}
