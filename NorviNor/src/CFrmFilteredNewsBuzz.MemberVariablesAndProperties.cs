/*
 * Holds the field-and-property half of the filtered news window: the public events it exposes, the
 * private state behind filtering, paging, flash news and mail attachments, the constructor, and a
 * block of pass-through properties. The events are only declared here, so a handler attached by
 * the hosting code is the sole way they reach the rest of the program. The constructor builds the
 * designer controls first. It then derives the session date and the per-user filter file path from
 * the logon response, lays out the columns of both grids, and prepares the flash timer and the
 * news thread callback. Every property reads or writes one backing field and does nothing else.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Threading;
using Microsoft.Win32;
using ZALVORIX; 
using TickerPlant_CMOTSNews ;
using Microsoft.Office.Interop.Excel;

#region TickerPlant_NorviNor
using TickerPlant_NorviNor;
#endregion TickerPlant_NorviNor
#region TickerPlant_DowJonesNews
using TickerPlant_DowJonesNews;
#endregion
namespace NorviNor
{
	/// <summary>
	/// This form display News information using various filter parameters.
	/// </summary>
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// Each event below uses a delegate type declared elsewhere, and each starts with no
        /// subscribers. Raising any of them while it is still null would throw, so the window
        /// depends on its host wiring the handlers before they are needed.
        /// </summary>
        public event m_objIsSendMail m_eventIsSendMail;
        public event m_objCalenderProcess m_eventCalenderProcess;
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        public event m_objReadFromHashTable m_eventReadFromHashTable;
        public event m_objWriteFromHashTable m_eventWriteFromHashTable;
        public event m_objNewsFilterTab m_eventNewsFilterTab;
        /// <summary>
        /// The broadcast requests come in matched pairs, one to send and one to delete, for each
        /// feed: TP, DJ, TPContents and CMOTS. A subscriber normally has to handle both events of a
        /// pair.
        /// </summary>
        public event SendTPNewsBCastRequest SendTPNewsBCastRequestEvnt;
        public event m_objNewsSelectFieldProcess m_eventNewsSelectFieldProcess;
        public event m_objNewsDetail m_eventNewsDetail;
        public event SendTPNewsDelBCastRequest SendTPNewsDelBCastRequestEvnt;

        public event SendDJNewsBCastRequest SendDJNewsBCastRequestEvnt;
        public event SendDJNewsDelBCastRequest SendDJNewsDelBCastRequestEvnt;

        public event GetNewsserviceData GetNewsserviceDataEvent;

        public event m_objNewsFilterManager m_eventNewsFilterManager;

        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
		
        public event SetVisualSettings SetVisualSettingsEvent;
        public event m_objSendNewsMail m_eventSendNewsMail;
        public event m_objNewsAttachmentFileNameList m_eventNewsAttachmentFileList;
        public event GetLatestNewsDataSet GetLatestNewsDataSetEvent;
        public event SendTPContentsNewsBCastRequest SendTPContentsNewsBCastRequestEvnt;
        public event SendTPContentsNewsDelBCastRequest SendTPContentsNewsDelBCastRequestEvnt;

        public event SendCMOTSNewsBCastRequest SendCMOTSNewsBCastRequestEvnt;
        public event SendCMOTSNewsDelBCastRequest SendCMOTSNewsDelBCastRequestEvnt;

        public event m_objApplyChart m_eventApplyChart;
        public event GetDetailFromFTCode m_eventGetDetailFromFTCode;
        public event GetNSEDetail m_eventGetNSEDetail;
        public event GetMCXSEDetail m_eventGetMCXSEDetail;
        public event GetCompanyName m_eventGetCompanyName;
        public event GetDetailFromFTCodeForNSE m_eventGetDetailFromFTCodeForNSE;
        public event GetDetailFromFTCodeForMCXSE m_eventGetDetailFromFTCodeForMCXSE;
        public event m_objApplyGetQuote m_eventApplygetQuote;
        public event m_objApplyTimeAndSales m_eventApplyTimeAndSales;

        public event m_objExportToMarketWatch m_eventExportToMarketWatch;

        public event m_objGetCorporateInfo m_eventGetCorporateInfo;
        public event m_objGetProxyRegistryValues m_eventGetProxyRegistryValues;
        public event m_objGetTopNewsFromDeatilWindow m_objEventGetTopNewsFromDeatilWindow;
	   
        /// <summary>
        /// This field is distinct from m_objstrMultipleSource, which backs the MultipleSource
        /// property. The constructor resets only this one, so the property value is not cleared by
        /// construction.
        /// </summary>
        private string m_strMultipleSource ="";
        private System.Collections.ArrayList m_objArrayListMultipleSources = new System.Collections.ArrayList();
        /// <summary>
        /// This is a plain object with no other state, the usual shape for a monitor passed to lock
        /// statements.
        /// </summary>
        private  object m_nLockVar = new object();
        private System.Data.DataSet m_objDataSetTemp = new System.Data.DataSet();        
        private System.Drawing.Size m_objDockSize = new Size();
        private bool m_bScrollable = true;
        private bool m_bColumnHeaderVisible = true;
        private string m_strFormTitle = "Filter Options : ";
        /// <summary>
        /// Paging starts on page 1 with 50 news rows per page. Under this scheme, page 3 would
        /// cover rows 101 to 150.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nNewsPerPage = 50;
        private short m_nFlashNews = 1;
        private int m_nTopItemIndex = 1;
        public string m_strHeading = "ENTER HEADING HERE";
        /// <summary>
        /// The timer is created here, but the constructor only sets its interval and attaches its
        /// Tick handler. It does not tick until something calls Start or sets Enabled.
        /// </summary>
        private System.Windows.Forms.Timer m_objFlashNewsTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// A value of -1 means no row is recorded, because valid grid row indexes start at 0.
        /// </summary>
        private int m_nGridViewStaticIndex = -1;
        private int m_nGridViewIndex = -1;
        private bool m_bFormLoadFirstTime = true;
        private string m_strPortFolioFolderPath = "";
        private System.Collections.ArrayList m_objArrayList = new ArrayList();
        private string m_strProfileName = "";
        private string m_strFTCodeString = "";
        private string m_strIndexName = "";
        private System.Collections.ArrayList m_objKeyCollection = new ArrayList();
        /// <summary>
        /// These two tables are keyed independently, so a symbol removed from one is not removed
        /// from the other automatically.
        /// </summary>
        private System.Collections.Hashtable m_objSymbolFTCodeHashTable = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_objSymbolExchangeHashTable = new System.Collections.Hashtable();
        private System.Collections.ArrayList m_objFTCodeArrayList = new System.Collections.ArrayList();
        private int m_nMsgType  = 1;
        private string m_strViewType = "CompactChart";
        private string m_strTPServerFilePath = "";
        private string m_strTPClientFilePath = "";
        /*EmailByAttachment*/
        private string m_strAttachFolderPath = "";
        private string m_strAttachmentUrl = "";
        /// <summary>
        /// Used to stop the monitor thread
        /// </summary>
        private ManualResetEvent CancelEvent = new ManualResetEvent(false);

        #region Added for CompanyEvents
        private string m_objstrMultipleSource = "";
        private Hashtable m_objHashTableNewsStatus = new Hashtable();
        /// <summary>
        /// The trailing backslash lets a file name be appended directly, for example startup path +
        /// "x.xml".
        /// </summary>
        private string m_strAllNewsCategoryMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\";

        private string m_strMappedCategoryList = "";
        /// <summary>
        /// These start as the string "-1" rather than empty. A check for an empty string therefore
        /// does not treat them as unset.
        /// </summary>
        private string m_strISIN = "-1";
        private string m_StrKeyWord = "-1";

        /// <summary>
        /// This path resolves to the startup folder plus MarketViewTerminalMasters, with a trailing
        /// separator so that file names can be appended.
        /// </summary>
        private string m_strTickerWireNewsKeywordFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
        #endregion

        private   System.Windows.Forms.ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// The default size is 759 by 503 pixels at location 0,0. These fields are public, so
        /// callers can change them without going through a property.
        /// </summary>
        public   System.Drawing.Size m_objDefaultSize = new Size(759, 503);
        public   System.Drawing.Point m_objDefaultLocation = new System.Drawing.Point( 0, 0);
        public System.Collections.ArrayList m_ArrayListCheck = new ArrayList();
        /// <summary>
        /// This field is public and also exposed through IsOnlineFlashNews, so the same flag can
        /// change by either route.
        /// </summary>
        public bool m_IsOneLineFlashNews = true;
        ///<summary>
        ///For Email
        ///</summary>
        private string m_strMailMessage = "";
        /// <summary>
        /// The list and the hashtable of attachments are separate collections, and nothing in this
        /// code keeps their contents in step.
        /// </summary>
        private System.Collections.ArrayList m_objNewsAttachmentFileList = new System.Collections.ArrayList();
        private System.Collections.Hashtable m_objNewsAttachmentFileHashList = new System.Collections.Hashtable();
        private string m_strQuickSearchText = "";
        /// <summary>
        /// As with m_strISIN, the keyword and ISIN search texts default to "-1", while the quick
        /// search text defaults to empty.
        /// </summary>
        private string m_strKeyWordSearchText = "-1";
        private string m_strISINText = "-1";
        private int m_nNewsID = -1;
        private int m_nNewsFTCode = -1;
        private int m_nKeyWordID = -1;
        private string m_strPredefinedFilterName = "";
        #region MHT File Size
        private string m_strTempMhtFilePath = "";
        #endregion

        /// <summary>
        /// Every step runs inside one try block. If any call throws, the remaining assignments are
        /// skipped, the message is logged at level 3, and the form is still returned to the caller
        /// with whatever state was set before the failure.
        /// </summary>
        public CFrmFilteredNewsBuzz(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, System.Data.DataSet f_objDataSetPredefinedFilter)
        {
            try
            {
                // This must come first, because the grid controls configured below are created
                // here.
                InitializeComponent();
                m_objDataSetPredefinedFilter = f_objDataSetPredefinedFilter;
                m_strAppliedPreDefinedFilterPath = "";
                m_strAppliedPreDefinedFilterName = "";
                m_objDataTableTemp = new System.Data.DataTable();
                m_objDataTableStaticNews = new System.Data.DataTable();
                m_strMultipleSource = "";
                // The session date is 1 January 1980 plus the logon message timestamp in seconds.
                // For example, a timestamp of 86400 gives 2 January 1980 at midnight. The day and
                // month are both 01, so the parsed start date is the same in either day-month
                // order.
                m_objCurrentDate = Convert.ToDateTime("01/01/1980");
                m_objCurrentDate = m_objCurrentDate.AddSeconds(f_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);
                m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
                // Trailing null characters are trimmed first because the id is inserted into a
                // folder path. A user id "ab" gives the startup path followed by
                // \ab\NewsFilter.dat.
                m_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
                m_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\NewsFilter.dat";
                m_objColumnInfo = new CUIColumnInfo();
                // Both grids get the base settings before any columns are added. The column info
                // object is filled first and then applied to the static grid and the main grid in
                // turn, so both grids are built from the same object.
                base.SetGridProperties(m_DataGridViewNews, false);
                base.SetGridProperties(m_DataGridViewStaticNews, false);
                InitializeListViewControlColumns(m_objColumnInfo);
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_objDataSetNews = new System.Data.DataSet();
                // The allowed segments come from the privileges in the logon response, together
                // with their record count nNoOfRecord.
                m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
                m_objDJMappedCategoryArrayList = new System.Collections.ArrayList();
                m_objTPMappedCategoryArrayList = new System.Collections.ArrayList();
                // The size is captured after InitializeComponent, so it reflects the designer size
                // rather than any later resize.
                m_objWindowTitleSize = this.Size;
                // The interval is 1000 ms, so once the timer is started the Tick handler runs
                // about once per second on the UI thread.
                m_objFlashNewsTimer.Interval = 1000;
                m_objFlashNewsTimer.Tick += new EventHandler(m_objFlashNewsTimer_Tick);
                m_objDataSetTemp = new System.Data.DataSet();
                // ProcessRoutine is wrapped in a NEWSThreadCallback here. The news thread object
                // is obtained from the static accessor GetObjSingleTonNewsThread rather than
                // constructed.
                m_objNEWSThreadCallback = new NEWSThreadCallback(ProcessRoutine);
                m_objSingleTonNewsThreadForNewsBuzz = SingleTonNewsThread.GetObjSingleTonNewsThread();
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CFrmFilteredNewsBuzz()", e.Message, 3);
            }
        }

        #region Properties of CFrmFilteredNewsBuzz

        /// <summary>
        /// This and the other colour and font properties below only store their value. Setting one
        /// does not repaint the grids or the labels by itself.
        /// </summary>
        public System.Drawing.Color LblBackColor
        {
            get { return m_objLblBackColor; }
            set { m_objLblBackColor = value; }
        }

        public System.Drawing.Color LblForeColor
        {
            get { return m_objLblForeColor; }
            set { m_objLblForeColor = value; }
        }

        /// <summary>
        /// This property reads and writes m_objstrMultipleSource, not m_strMultipleSource.
        /// </summary>
        public string MultipleSource
        {
            get { return m_objstrMultipleSource; }
            set { m_objstrMultipleSource = value; }
        }
        public System.Drawing.Font LblFont
        {
            get { return m_objLblFont; }
            set { m_objLblFont = value; }
        }

        public System.Drawing.Color EvenRowBackColor
        {
            get { return m_objEvenRowBackColor; }
            set { m_objEvenRowBackColor = value; }
        }

        public System.Drawing.Color EvenRowForeColor
        {
            get { return m_objEvenRowForeColor; }
            set { m_objEvenRowForeColor = value; }
        }

        public System.Drawing.Color OddRowBackColor
        {
            get { return m_objOddRowBackColor; }
            set { m_objOddRowBackColor = value; }
        }

        public System.Drawing.Color OddRowForeColor
        {
            get { return m_objOddRowForeColor; }
            set { m_objOddRowForeColor = value; }
        }
        public System.Drawing.Color SpecialNewsBackColor
        {
            get { return m_objSpecialNewsBackColor; }
            set { m_objSpecialNewsBackColor = value; }
        }
        public System.Drawing.Color SpecialNewsForeColor
        {
            get { return m_objSpecialNewsForeColor; }
            set { m_objSpecialNewsForeColor = value; }
        }
        public System.Drawing.Color FlashNewsForeColor
        {
            get { return m_objFlashNewsForeColor; }
            set { m_objFlashNewsForeColor = value; }
        }
        public System.Drawing.Color FlashNewsBackColor
        {
            get { return m_objFlashNewsBackColor; }
            set { m_objFlashNewsBackColor = value; }
        }
        public System.Drawing.Color HighlightFlashNewsBackColor
        {
            get { return m_objHighlightFlashNewsBackColor; }
            set { m_objHighlightFlashNewsBackColor = value; }
        }
        public System.Drawing.Color HighlightFlashNewsForeColor
        {
            get { return m_objHighlightFlashNewsForeColor; }
            set { m_objHighlightFlashNewsForeColor = value; }
        }
        public System.Drawing.Font FontSetting
        {
            get { return m_objFontName; }
            set { m_objFontName = value; }
        }

        public string NewsSource
        {
            get { return m_strNewsSource; }
            set { m_strNewsSource = value; }
        }

        public string WorkSpaceNewsSource
        {
            get { return m_strWorkSpaceNewsSource; }
            set { m_strWorkSpaceNewsSource = value; }
        }

        public string FilterName
        {
            get { return m_strFilterName; }
            set { m_strFilterName = value; }
        }

        /// <summary>
        /// The search properties only store text. Assigning them does not run a search or refresh
        /// the grid.
        /// </summary>
        public string QuickSearchText
        {
            get { return m_strQuickSearchText; }
            set { m_strQuickSearchText = value; }
        }

        public string KeywordSearchText
        {
            get { return m_strKeyWordSearchText; }
            set { m_strKeyWordSearchText = value; }
        }

        public string ISINSearchText
        {
            get { return m_strISINText; }
            set { m_strISINText = value; }
        }

        public int NewsID
        {
            get { return m_nNewsID; }
            set { m_nNewsID = value; }
        }

        public int NewsFTCode
        {
            get { return m_nNewsFTCode; }
            set { m_nNewsFTCode = value; }
        }

        public int KeyWordID
        {
            get { return m_nKeyWordID; }
            set { m_nKeyWordID = value; }
        }

        public bool QuickSearchCheck
        {
            get { return m_bQuickSearch; }
            set { m_bQuickSearch = value; }
        }

        public bool ShowHideKeyWordPanel
        {
            get { return m_bShowKeywords; }
            set { m_bShowKeywords = value; }
        }

        public bool KeyWordSearchCheck
        {
            get { return m_bKeyWordSearch; }
            set { m_bKeyWordSearch = value; }
        }

        /// <summary>
        /// This flag is stored only. Whatever depends on loading from a workspace has to read it
        /// back at the point where it matters.
        /// </summary>
        public bool IsLoadFromWorkSpace
        {
            get { return m_bLoadWorkSpace; }
            set { m_bLoadWorkSpace = value; }
        }

        public bool CheckHidePanel
        {
            get { return m_boolIsClick; }
            set { m_boolIsClick = value; }
        }

        public bool Scrollable
        {
            get { return m_bScrollable; }
            set { m_bScrollable = value; }
        }

        public short GridLine
        {
            get { return m_nShowGridLine; }
            set { m_nShowGridLine = value; }
        }

        public short AllowWrap
        {
            get { return m_nAllowWrap; }
            set { m_nAllowWrap = value; }
        }

        public int ExtraSpacing
        {
            get { return m_nExtraSpacing; }
            set { m_nExtraSpacing = value; }
        }

        public bool ColumnHeaderVisible
        {
            get { return m_bColumnHeaderVisible; }
            set { m_bColumnHeaderVisible = value; }
        }

        /// <summary>
        /// Replacing this object does not rebuild the grid columns, because the setter only swaps
        /// the reference. The constructor applied the columns from the object it created.
        /// </summary>
        public CUIColumnInfo ColumnInfo
        {
            get { return m_objColumnInfo; }
            set { m_objColumnInfo = value; }
        }

        public bool IsHighlightFlashNews
        {
            get { return m_bIsHighlightFlashNews; }
            set { m_bIsHighlightFlashNews = value; }
        }
        /// <summary>
        /// This property wraps the public field m_IsOneLineFlashNews, which defaults to true.
        /// </summary>
        public bool IsOnlineFlashNews
        {
            get { return m_IsOneLineFlashNews; }
            set { m_IsOneLineFlashNews = value; }
        }
        public bool IsIsvisualSettingApplied
        {
            get { return IsvisualSettingApplied; }
            set { IsvisualSettingApplied = value; }
        }

        public ReadingPane NewsDetailReadingPane
        {
            get { return m_objReadingPane; }
            set { m_objReadingPane = value; }
        }

        /// <summary>
        /// Only the stored distance changes here. The splitter control itself is not moved by this
        /// setter.
        /// </summary>
        public int SplitterDistance
        {
            get { return m_nSplitterDistance; }
            set { m_nSplitterDistance = value; }
        }

        /// <summary>
        /// The counter is a plain int with no bounds check, so any value, including a negative one,
        /// is accepted.
        /// </summary>
        public int StaticNewsCounter
        {
            get { return m_nStaticNewsCounter; }
            set { m_nStaticNewsCounter = value; }
        }

        public bool StaticPanelVisible
        {
            get { return m_bIsStaticPanelVisible; }
            set { m_bIsStaticPanelVisible = value; }
        }
        public bool AlwaysOnTop
        {
            get { return m_bAlwaysOnTop; }
            set { m_bAlwaysOnTop = value; }
        }

        public short SearchType
        {
            get { return m_nSearchType; }
            set { m_nSearchType = value; }
        }

        public bool NewsPeriodSelection
        {
            get { return m_bIsNewsPeriodSelected; }
            set { m_bIsNewsPeriodSelected = value; }
        }

        public string NumberOfDays
        {
            get { return m_strPredefinedFilterName; }
            set { m_strPredefinedFilterName = value; }
        }

        public string IndexName
        {
            get { return m_strIndexName ; }
            set { m_strIndexName = value; }
        }

        public string ProfileName
        {
            get { return m_strProfileName ; }
            set { m_strProfileName = value; }
        }

        /// <summary>
        /// This flag is only stored. It is false by default unless it is set before it is read.
        /// </summary>
        public bool IsCopiedObject
        {
            get { return m_isCopiedObject ; }
            set { m_isCopiedObject = value; }
        }

        #endregion Properties of CFrmFilteredNewsBuzz
    }
}
