#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_UI;
using CGlobalVariables = TickerPlant_UI.CGlobalVariables;
using TickerPlant_BSE;
using Excel = Microsoft.Office.Interop.Excel;
using ZALVORIX;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

#endregion NameSpaces
namespace NorviNor
{
    #region FRMFILTEREDNEWSBUZZ

    /// <summary>
    /// <p>
    /// <b>CFrmFilteredNewsBuzz</b> class derived from <b>frmUIBaseAsync</b> is used to show the final filtered news, news loading status, News Attachment and News Data Detail.
    /// </p>
    /// <p>
    /// <code>
    /// CFrmFilteredNewsBuzz l_objFrmFilteredNewsBuzz = new CFrmFilteredNewsBuzz();
    /// l_objFrmFilteredNewsBuzz.MdiParent = this.MdiParent;
    /// l_objFrmFilteredNewsBuzz.BringToFront();
    /// l_objFrmFilteredNewsBuzz.Show();
    /// </code>
    /// </p>
    /// </summary>
    /// <seealso cref="frmUIBaseAsync"/>
    /// <example>
    /// See the example in <c>CFrmFilteredNewsBuzz</c>
    /// </example>

    public partial class CFrmFilteredNewsBuzz : TickerPlant_UI.frmUIBaseAsync
    {
        #region MEMBER VARIABLES

        #region TerminalFileName

        /// <summary>
        /// Stores the Terminal's File Name
        /// </summary>

        public const string TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ = "FrmFilteredNewsBuzz.cs";

        #endregion TerminalFileName

        #region DESIGNER CONTROLS

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This combo box holds the news source. It is separate from the multiple-source button and
        /// its context menu declared further down, which offer a multi-select path.
        /// </summary>
        private CTickerPlantComboBox m_ComboNewsSource;
        private CTickerPlantLabel m_LabelSearch;
        private GroupBox m_GroupHeader;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private CTickerPlantButton m_BtnHideHeader;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnLastPosition;
        private CTickerPlantButton m_BtnPositive;
        private CTickerPlantButton m_BtnNegative;
        private ToolTip m_NewsBuzzToolTip;
        private GroupBox m_GroupButtons;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_MenuItemGridline;
        private ToolStripMenuItem m_MenuItemEvenRow;
        private ToolStripMenuItem m_MenuItemOddRow;
        private ToolStripMenuItem m_MenuItemEvenRowForeColor;
        private ToolStripMenuItem m_MenuItemEvenRowBackColor;
        private ToolStripMenuItem m_MenuItemOddRowForeColor;
        private ToolStripMenuItem m_MenuItemOddRowBackColor;
        /// <summary>
        /// This text box shows a news counter, which sits alongside the total item count and page
        /// fields.
        /// </summary>
        private TextBox m_TxtBoxNewsCounter;
        private ToolStripMenuItem m_MenuItemDetailNews;
        private TextBox m_TxtBoxSearch;
        private CTickerPlantButton m_BtnApply;
        private ImageList m_ImageList;
        private CTickerPlantButton m_BtnFilterManager;
        private CTickerPlantCheckBox m_CheckAllowWrap;
        private ToolStripMenuItem m_MenuItemAllowWrap;
        private ToolStripMenuItem m_MenuItemSelectFields;
        private ToolStripMenuItem m_menuItemFlashNewsDetail;
        private ToolStripMenuItem m_menuItemNewsVisualSettings;
        private ToolStripMenuItem m_MenuItemFilterSetting;
        private ToolStripMenuItem m_MenuItemSendMail;
        private Panel m_PanelHeading;
        private Panel m_PanelNews;
        private TextBox m_TxtBoxHeading;
        private Panel m_PanelTempForPaint;
        /// <summary>
        /// Quick search has its own text box and check box, distinct from the main search text box
        /// and from the keyword search controls.
        /// </summary>
        private TextBox m_TxtBoxQuickSearch;
        private CheckBox m_CheckQuickSearch;
        private ToolStripMenuItem m_menuItemSaveQuickSearch;
        private Panel m_PanelGridView;
        private Panel m_PanelHeader;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBar;
        private ToolStripMenuItem m_ToolStripMenuItemColumnHeader;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// This splitter separates the news list from the reading pane. The right, bottom and off
        /// pane menu items change its layout, and the public splitter distance field holds its
        /// position.
        /// </summary>
        private SplitContainer m_SplitContainerNews;
        private ToolStripMenuItem m_ToolStripMenuItemReadingPane;
        private ToolStripMenuItem m_ToolStripMenuItemRightPane;
        private ToolStripMenuItem m_ToolStripMenuItemBottomPane;
        private ToolStripMenuItem m_ToolStripMenuItemOffPane;
        private ToolStripMenuItem m_MenuItemHighlightFlashNews;
        /// <summary>
        /// This second splitter separates the static news grid from the main news grid. Its panel
        /// is toggled by the show/hide static news menu item.
        /// </summary>
        private SplitContainer m_SplitContainerStaticNews;
        private DataGridViewControl m_DataGridViewNews;
        private DataGridViewControl m_DataGridViewStaticNews;
        private ToolStripMenuItem m_ToolStripMenuItemShowHideStaticNewsPanel;
        private ToolStripMenuItem m_MenuItemSearchingType;
        private ToolStripMenuItem m_ToolStripMenuItemExactWording;
        private ToolStripMenuItem m_ToolStripMenuItemMultiple;
        private Button m_BtnMultipleSource;
        private ContextMenuStrip m_ContextMenuMultipleSource;
        private CTickerPlantComboBox m_ComboProfile;
        private Panel m_panelProfileBased;
        private CTickerPlantButton m_BtnApplyProfile;
        private ToolStripMenuItem m_ToolStripMenuItemAlwaysOnTop;
        private Panel m_PanelAttachment;
        private GroupBox m_GroupBoxAttachment;
        private Label m_labelAttachment;
        private ContextMenuStrip m_ContextMenuAttachments;
        private GroupBox m_GroupBoxOptions;
        private Label m_lblCorporateInfo;
        private Label m_lblMarketWatch;
        private Label m_lblTimeAndSales;
        private Label m_lblGetQuote;
        private ComboBox m_ComboSymbol;
        private ComboBox m_ComboExchange;
        private Label m_lblChart;
        private ToolStripMenuItem m_MenuItemStatus;
        private Panel m_PanelSubContainer;
        private Panel m_PanelDownloadStatus;
        private Label m_LabelStatus;
        private Button m_btnCancel;
        private ProgressBar m_ProgressbarDownloading;
        private Panel m_PanelWebBrowser;
        private WebBrowser m_WebBrowserNewsDetail;
        /// <summary>
        /// Keyword search uses its own text box and check box, separate from quick search.
        /// </summary>
        private TextBox m_TxtBoxKeyword;
        private CheckBox m_CheckKeyWordSearch;
        private Button m_BtnDisplayKeywordHeader;
        private CTickerPlantButton m_BtnApplyFilter;
        private CTickerPlantButton m_BtnFromDate;
        private CTickerPlantButton m_BtnToDate;
        /// <summary>
        /// The from-date and to-date text boxes pair with their date buttons and are used when the
        /// enter-date radio button is chosen. The select-period radio button uses the period combo
        /// box instead.
        /// </summary>
        private CTickerPlantTextBoxAlphabet m_TxtBoxToDate;
        private CTickerPlantTextBoxAlphabet m_TxtBoxFromDate;
        private CTickerPlantRadioButton m_RdBtnEnterDate;
        private CTickerPlantComboBox m_ComboSelectPeriod;
        private CTickerPlantRadioButton m_RdBtnSelectPeriod;
        private Panel m_PanelSelectDate;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator1;
        private PictureBox m_PictureBoxLoading;
        private CTickerPlantLabel m_LabelTimeInIST;
        private ToolStripMenuItem m_ToolStripMenuItemTopMostWindow;
        /// <summary>
        /// This check combo box allows more than one filter profile to be chosen at once, unlike
        /// the single profile combo box.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_ComboFilterProfile;
        private ToolStripMenuItem m_MenuItemOnlineFlashNews;
        private Label m_lblQuickSearchText;

        #endregion DESIGNER CONTROLS

        #region SetPredefinedFilters

        /// <summary>
        /// Stores the <c>System.Data.DataSet</c> containing predefined filters
        /// </summary>
        /// <seealso cref="System.Data.DataSet" />
        private DataSet m_objDataSetPredefinedFilter = null;

        /// <summary>
        /// Stores the Applied Filter as string
        /// </summary>
        /// <seealso cref="System.String" />
        private string m_strAppliedFilter = "";

        /// <summary>
        /// Stores the Collection containing all/favorites predefined filter
        /// </summary>
        /// <seealso cref="System.Collections.Hashtable" />
        private Hashtable m_objHashTablePredefinedFilters = null;

        /// <summary>
        /// Stores the Applied Filter Path
        /// </summary>
        /// <seealso cref="System.String" />
        private string m_strAppliedPreDefinedFilterPath = "";

        /// <summary>
        /// Stores the Applied Filter Name
        /// </summary>
        /// <seealso cref="System.String" />
        private string m_strAppliedPreDefinedFilterName = "";

        /// <summary>
        /// Stores the News Source from predefined filters
        /// </summary>
        /// <seealso cref="System.String" />
        private string m_strNewsSourceFromPredef = "";

        #endregion SetPredefinedFilters

        #region  TPProxyValues

        /// <summary>
        /// Stores the structure containing Proxy Registry Details
        /// </summary>
        /// <seealso cref="LorvaDex_Common.tagProxyRegistryValuesStructure"/>
        private TickerPlant_Common.tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        #endregion TPProxyValues

        #region SetGridColors

        /// <summary>
        /// Stores the <c>System.Drawing.Brush</c> to draw bullet for No Change Trade
        /// </summary>
        /// <seealso cref="System.Drawing.Brush"/>
        private Brush m_objNochangeTickBrush = null;

        /// <summary>
        /// Stores the <c>System.Drawing.Brush</c> for Current Cell ForeColor
        /// </summary>
        /// <seealso cref="System.Drawing.Brush"/>
        private Brush m_objForeColorBrush = null;

        /// <summary>
        /// Stores the <c>System.Drawing.Pen</c> object to draw Gridline
        /// </summary>
        /// <seealso cref="System.Drawing.Pen"/>
        private Pen m_objPenGridline = null;

        #endregion SetGridColors

        #region NEWSVariables

        /// <summary>
        /// Stores the Current Date.
        /// </summary>
        /// <seealso cref="System.DateTime"/>
        private DateTime m_objCurrentDate;

        #endregion NEWSVariables

        #region UserNEWSPreferenceVariables

        /// <summary>
        /// This variable is used to store User ID
        /// </summary>
        private string m_strUserId = "";

        /// <summary>
        /// This variable is used to store News Filter File Path
        /// </summary>
        private string m_strNewsFilterFilePath = "";

        /// <summary>
        /// This variable is used to store News Preferences File Path
        /// </summary>
        private string m_strNewsPreferenceFilePath = "";

        #endregion UserNEWSPreferenceVariables

        #region DataSetMemberVariables

        /// <summary>
        /// This <c>System.Data.DataSet</c> object is used to store the news details
        /// </summary>
        /// <seealso cref="System.Data.DataSet"/>
        private DataSet m_objDataSetNews = new DataSet();

        /// <summary>
        /// This int variable is used to store the Total Item of News
        /// </summary>
        private int m_nTotalItemCount = 0;

        #endregion DataSetMemberVariables

        #region GridMemberVariables

        /// <summary>
        /// This <c>System.Drawing.Size</c> object is used to store the Window size on Screen
        /// </summary>
        /// <seealso cref="System.Drawing.Size"/>
        private Size m_objRestoreSize;

        /// <summary>
        /// This <c>System.Drawing.Point</c> object is used to store the Window's top left corner position
        /// </summary>
        /// <seealso cref="System.Drawing.Point"/>
        private Point m_objLocation;

        /// <summary>
        /// This variable is used to store true if the form is maximized
        /// </summary>
        public bool m_bMaximize = false;

        /// <summary>
        /// This variable is used to store the Number of pages currently in news grid
        /// </summary>
        private int m_nFlagForPages = 0;

        /// <summary>
        /// This <c>System.Drawing.Point</c> object is used to store the window's location on screen
        /// </summary>
        /// <seealso cref="System.Drawing.Point"/>
        private Point m_objDockLocation;

        /// <summary>
        /// This variable is used to know that Grid table's primary key has been set.
        /// </summary>
        private bool m_bSetPrimaryKey = false;

        /// <summary>
        /// This <c>System.Drawing.Size</c> object is used to store the Window Title's size on Screen
        /// </summary>
        /// <seealso cref="System.Drawing.Size"/>
        private Size m_objWindowTitleSize;

        /// <summary>
        /// This variable is used to check weather user is selecting a new stock query while loading workspace
        /// </summary>
        private bool m_bLoadWorkSpace = false;

        /// <summary>
        /// This variable is used to check weather form is loaded completely or not
        /// </summary>
        private bool m_bLoadForm = true;

        /// <summary>
        /// This string variable is used to store price feed source
        /// </summary>
        private string m_strNewsSource = "";

        /// <summary>
        /// This int variable is used to store selected segment's ID
        /// </summary>
        private int m_nSegmentId;

        /// <summary>
        /// This int variable is used to store selected instrument type
        /// </summary>
        private int m_nInstrumentType = 000;

        /// <summary>
        /// This int variable is used to store gridview Extra Spacing
        /// </summary>
        private int m_nExtraSpacing = 0;

        /// <summary>
        /// This int variable is used to store the counter for rows in DataGridViewNews
        /// </summary>
        private int m_nCountRow = 0;

        /// <summary>
        /// This int variable is used to store the last page
        /// </summary>
        private int m_nLastPage = 0;

        /// <summary>
        /// This variable is used to store the flag is used to check weather to track the LiveTick or not
        /// </summary>
        private bool m_bLiveTick = false;

        /// <summary>
        /// This variable is used to check the visual settings has been applied or not
        /// </summary>
        private bool IsvisualSettingApplied;

        /// <summary>
        /// This <c>System.Data.DataTable</c> object is used to store Temporary Data
        /// </summary>
        /// <seealso cref="System.Data.DataTable"/>
        private DataTable m_objDataTableTemp = null;

        /// <summary>
        /// This <c>System.Data.DataTable</c> object is used to store Value for Static News 
        /// </summary>
        /// <seealso cref="System.Data.DataTable"/>
        private DataTable m_objDataTableStaticNews = null;

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store forecolor for even rows
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objEvenRowForeColor = CGlobalVariables.g_ColorFromXML("#0099CC");

        /// <summary>
        /// This <c> System.Drawing.Color</c> object is used to store backcolor for even rows
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objEvenRowBackColor = CGlobalVariables.g_ColorFromXML("#000000");

        /// <summary>
        /// This <c> System.Drawing.Color</c> object is used to store forecolor for odd rows
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objOddRowForeColor = CGlobalVariables.g_ColorFromXML("#0099CC");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store backcolor for odd rows
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objOddRowBackColor = CGlobalVariables.g_ColorFromXML("#000000");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store backcolor for special news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objSpecialNewsBackColor = CGlobalVariables.g_ColorFromXML("#000000");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store forecolor for special news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objSpecialNewsForeColor = CGlobalVariables.g_ColorFromXML("#FF0000");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store forecolor for live flash news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objFlashNewsForeColor = CGlobalVariables.g_ColorFromXML("#00FF00");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store backcolor for live flash news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objFlashNewsBackColor = CGlobalVariables.g_ColorFromXML("#000000");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store backcolor for highlight flash news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objHighlightFlashNewsBackColor = CGlobalVariables.g_ColorFromXML("#000000");

        /// <summary>
        /// This <c>System.Drawing.Color</c> object is used to store forecolor for highlight flash news
        /// </summary>
        /// <seealso cref="System.Drawing.Color"/>
        private Color m_objHighlightFlashNewsForeColor = CGlobalVariables.g_ColorFromXML("#FFFF00");

        /// <summary>
        /// This variable is used to store the counter for static news items
        /// </summary>
        private int m_nStaticNewsCounter = 0;

        /// <summary>
        /// This object[,] variable is used to store the row colors
        /// </summary>
        private Object[,] m_objColorArray;

        /// <summary>
        /// This variable stores the font from UIConfig file
        /// </summary>
        private Font m_objFontName = null;

        /// <summary>
        /// This <c>CLorvaDexSegmentAllowed</c> object is used to store whether the selected segment is allowed or not
        /// </summary>      
        /// <seealso cref="CLorvaDexSegmentAllowed"/>
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed = null;

        /// <summary>
        /// This <c>CFrmUISelectFields</c> object is used to show the ui for Select Fields
        /// </summary>
        /// <seealso cref="CFrmUISelectFields"/>
        private CFrmUISelectFields m_objFrmUISelectFields = null;

        /// <summary>
        /// This dataset variable stores the Live Tick Data
        /// </summary>
        /// <seealso cref="System.Data.DataSet" />
        private DataSet m_objLiveTickDataSet = null;

        /// <summary>
        /// This <c> ReadingPane</c> object is used to show ReadingPane on right and bottom
        /// </summary>
        /// <seealso cref="ReadingPane"/>
        private ReadingPane m_objReadingPane;

        /// <summary>
        /// This int variable stores the Distance of Splitter in Reading Pane
        /// </summary>
        public int m_nSplitterDistance;

        /// <summary>
        /// This variable stores the Restore Size
        /// </summary>
        private Size l_ObjRestoreSize = new Size();

        /// <summary>
        /// This variable stores the Location Point
        /// </summary>
        private Point l_objLocation = new Point();

        /// <summary>
        /// Stores TRUE is Live Flash News needs to on
        /// </summary>
        /// <seealso cref="System.Boolean"/>
        private bool m_bIsLiveFlashNews;

        /// <summary>
        /// Stores true if Highlight Flash News is ON
        /// </summary>
        /// <seealso cref="System.Boolean"/>
        private bool m_bIsHighlightFlashNews;

        /// <summary>
        /// Stores Flash News Counter, used internally in control only,
        /// </summary>

        private int m_nFlashNewsCounter;

        /// <summary>
        /// Stores if Apply button is clicked is select field
        /// </summary>

        private bool m_bSelectFieldApply;

        #endregion GridMemberVariables

        #region LOGON

        /// <summary>
        /// stores the <c>tagInfoFeedUserLogOnResponse</c> structure containing the logon response result
        /// </summary>
        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;

        #endregion LOGON

        #region CONSTRUCTOR

        #region VARIABLE GLOBAL

        /// <summary>
        /// this variable is used to check whether to keep the control's static area turn on or off
        /// </summary>
        /// <remarks>
        /// If the check value is true then check the status of the static panel of control
        /// if off then turn it on
        /// else
        /// turn it off
        /// increment the Y cordinate of the staicc panel if 
        /// </remarks>
        private bool m_bCheckOnOffStaticPanel = true;

        /// <summary>
        /// User's ID
        /// </summary>
        /// <seealso cref="System.String" />
        private string m_strUserID = "";

        /// <summary>
        /// This is the lower of a pair of int timestamp bounds, paired with the upper bound
        /// declared below. Code that uses both should keep this value no greater than the upper
        /// bound. It defaults to zero until assigned.
        /// </summary>
        private int m_nMinTimeStamp_TW;

        #endregion VARIABLE GLOBAL

        #region  FILTER GLOBAL

        /// <summary>
        /// This is the upper timestamp bound paired with the lower bound above. It also defaults to
        /// zero, so an unassigned pair gives a zero-width range.
        /// </summary>
        private int m_nMaxTimeStamp_TW;

        #endregion FILTER GLOBAL

        /// <summary>
        /// This records the always-on-top choice separately from the form's TopMost property. Keep
        /// it in step with the always-on-top menu item so the item's state and the window's
        /// behaviour agree.
        /// </summary>
        private bool m_bAlwaysOnTop = false;

        /// <summary>
        /// Stores value is TRUE is Objecy is Copied
        /// </summary>
        private bool m_isCopiedObject = false;

        #region PRIVATE DATA MEMBERS

        /// <summary>
        /// Stores the <c>CLorvaDexBSEEQScripInfo</c> object.
        /// </summary>
        /// <seealso cref="CLorvaDexBSEEQScripInfo"/>
        private CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = null;

        /// <summary>
        /// Stores the predefined filter set status.
        /// </summary>
        /// <seealso cref="System.Boolean"/>
        private bool m_bBtnNextClick = false;

        #endregion PRIVATE DATA MEMBERS

        #endregion  CONSTRUCTOR

        #region CALLBACK PATTERN DELEGATES AND ASYNC PATTERN DELEGATES

        #region CALLBACK PATTERN DELEGATES

        #region TPDJ NEWS WINDOW

        #region Event

        /// <summary>
        /// Delegate Variable Declared for BroadCast Request
        /// </summary>
        DelegateType m_objTheDelegate;

        #endregion Event

        #region AsyncCallBackResponseType

        /// <summary>
        /// Delegate declared for News Download Completed
        /// </summary>
        CFrmFilteredNewsBuzz.DelegateDownloadCompleted m_objDelDownloadStatus;

        /// <summary>
        /// Delegate declared for News Download Progress Bar Status
        /// </summary>
        CFrmFilteredNewsBuzz.DelegateSetProgressBarValues m_objDelProgressBarStatus;

        #endregion AsyncCallBackResponseType

        #endregion TPDJ NEWS WINDOW

        #endregion CALLBACK PATTERN DELEGATES

        #region ASYNC PATTERN  DELEGATES

        #region FOR NAGIOS INTEGRATION - NEWS WINDOW - NTIC

        #region FOR NAGIOS INFO

        /// <summary>
        /// Stores the SingleTonNewsThread.
        /// </summary>
        /// <seealso cref="SingleTonNewsThread" />
        private SingleTonNewsThread m_objSingleTonNewsThreadForNewsBuzz = null;

        /// <summary>
        /// Object of <c>NEWSThreadCallback</c> class which will handle the End of Send NEWS BroadCast
        /// </summary>
        /// <seealso cref="NEWSThreadCallback" />
        private NEWSThreadCallback m_objNEWSThreadCallback = null;

        #endregion FOR NAGIOS INFO

        #endregion FOR NAGIOS INTEGRATION - NEWS WINDOW - NTIC

        #endregion ASYNC PATTERN  DELEGATES

        #endregion CALLBACK PATTERN DELEGATES AND ASYNC PATTERN DELEGATES

        #region MultipleFilterLogic

        #region CompleteNewsCategory

        /// <summary>
        /// Stores the All News Category in Dataset
        /// </summary>
        /// <seealso cref="System.Data.DataSet" />
        private DataSet m_DataSetAllNewsMappedCategory = null;

        #endregion CompleteNewsCategory

        #region MapNewsCategory

        /// <summary>
        /// Stores the All Mapped News Category in hashtable
        /// </summary>
        /// <seealso cref="System.Collections.Hashtable" />
        private Hashtable m_hashMappedCategoryForMultiFilter = null;

        /// <summary>
        /// Stores the Applied DJ News Category in hashtable
        /// </summary>
        /// <seealso cref="System.Collections.ArrayList" />
        private ArrayList m_objDJMappedCategoryArrayList = null;

        /// <summary>
        /// Stores the Applied TP News Category in hashtable
        /// </summary>
        /// <seealso cref="System.Collections.ArrayList" />
        private ArrayList m_objTPMappedCategoryArrayList = null;

        #endregion MapNewsCategory

        #endregion MultipleFilterLogic

        #region SearchViaNewsID

        /// <summary>
        /// This flag has no initializer, so it starts false. It is grouped with searching by news
        /// ID, which is therefore off until explicitly set.
        /// </summary>
        private bool m_bisNewsID;

        #endregion SearchViaNewsID

        #region SearchViaKeyWord

        /// <summary>
        /// Stores News Detail based on Keyword in DataSet
        /// </summary>
        /// <seealso cref="System.Data.DataSet" />
        private DataSet m_objDatasetNewsKeyWord = null;

        #endregion SearchViaKeyWord

        #region ForNSE

        /// <summary>
        /// Flag for NSEEQ
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bIsFoundInNSE;

        #endregion ForNSE

        #region ForBSE

        /// <summary>
        /// Flag for BSEEQ
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bIsFoundInBSE;

        #endregion ForBSE

        #region ForMCXSE

        /// <summary>
        /// Flag for MCXSE
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bIsFoundInMCXSE;

        #endregion ForMCXSE

        #region ColumnHeaderClick

        /// <summary>
        /// this flag is used to check whether the header is clicked/pressed or not.
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bIsColumnHeaderClick = true;

        #endregion ColumnHeaderClick

        /// <summary>
        /// This calendar form is held in a field so that one instance can be reused for the
        /// from-date and to-date buttons. It stays null until first created.
        /// </summary>
        private TickerPlant_UI.CFrmCalender m_objFrmCalender;

        #region AsyncMethods

        /// <summary>
        /// The delegate fields below hold delegates of types nested in this class. They all start
        /// null, so each must be assigned before it is invoked; calling an unassigned one throws
        /// NullReferenceException.
        /// </summary>
        private m_objIsSendMail m_delIsSendMail;

        private m_objCalenderProcess m_delCalenderProcess;

        private m_objProcessMenuItemSaveWorkSpace m_delProcessMenuItemSaveWorkSpace;

        private m_objReadFromHashTable m_delReadFromHashTable;

        private m_objWriteFromHashTable m_delWriteFromHashTable;

        private m_objNewsFilterTab m_delNewsFilterTab;

        /// <summary>
        /// Each news source has its own pair of delegates: one sends a broadcast request and the
        /// matching Del delegate withdraws it. Keep each pair together so a subscription can always
        /// be undone for the same source.
        /// </summary>
        private SendTPNewsBCastRequest m_delSendTPNewsBCastRequest;

        private m_objNewsSelectFieldProcess m_delNewsSelectFieldProcess;

        private m_objNewsDetail m_delNewsDetail;

        /// <summary>
        /// This is the withdraw counterpart to the send delegate declared above.
        /// </summary>
        private SendTPNewsDelBCastRequest m_delSendTPNewsDelBCastRequest;

        /// <summary>
        /// This is the send delegate for this source; its withdraw counterpart follows directly.
        /// </summary>
        private SendDJNewsBCastRequest m_delSendDJNewsBCastRequest;

        /// <summary>
        /// This is the withdraw counterpart to the send delegate declared above.
        /// </summary>
        private SendDJNewsDelBCastRequest m_delSendDJNewsDelBCastRequest;

        private GetNewsserviceData m_delGetNewsserviceData;

        private m_objNewsFilterManager m_delNewsFilterManager;

        private m_objProcessMenuItemWindow m_delProcessMenuItemWindow;

        private SetVisualSettings m_delSetVisualSettings;

        private m_objSendNewsMail m_delSendNewsMail;

        private m_objNewsAttachmentFileNameList m_delNewsAttachmentFileNameList;

        private GetLatestNewsDataSet m_delGetLatestNewsDataSet;

        /// <summary>
        /// This is the send delegate for this source; its withdraw counterpart follows directly.
        /// </summary>
        private SendTPContentsNewsBCastRequest m_delSendTPContentsNewsBCastRequest;

        /// <summary>
        /// This is the withdraw counterpart to the send delegate declared above.
        /// </summary>
        private SendTPContentsNewsDelBCastRequest m_delSendTPContentsNewsDelBCastRequest;

        /// <summary>
        /// This is the send delegate for this source; its withdraw counterpart follows directly.
        /// </summary>
        private SendCMOTSNewsBCastRequest m_delSendCMOTSNewsBCastRequest;

        /// <summary>
        /// This is the withdraw counterpart to the send delegate declared above.
        /// </summary>
        private SendCMOTSNewsDelBCastRequest m_delSendCMOTSNewsDelBCastRequest;

        private m_objApplyChart m_delApplyChart;

        /// <summary>
        /// The lookup delegates come in per-exchange variants, named for BSE, NSE and MCXSE. They
        /// correspond to the found-in flags declared for each exchange, so a change for one
        /// exchange usually needs the matching change for the others.
        /// </summary>
        private GetDetailFromFTCode m_delGetDetailFromFTCode;

        private GetNSEDetail m_delGetNSEDetail;

        private GetMCXSEDetail m_delGetMCXSEDetail;

        private GetCompanyName m_delGetCompanyName;

        /// <summary>
        /// This is the NSE variant of the code lookup declared above.
        /// </summary>
        private GetDetailFromFTCodeForNSE m_delGetDetailFromFTCodeForNSE;

        /// <summary>
        /// This is the MCXSE variant of the code lookup declared above.
        /// </summary>
        private GetDetailFromFTCodeForMCXSE m_delGetDetailFromFTCodeForMCXSE;

        /// <summary>
        /// These delegates back the quote, time and sales, market watch and corporate info labels
        /// in the options group box.
        /// </summary>
        private m_objApplyGetQuote m_delApplyGetQuote;

        private m_objApplyTimeAndSales m_delApplyTimeAndSales;

        private m_objExportToMarketWatch m_delExportToMarketWatch;

        private m_objGetCorporateInfo m_delGetCorporateInfo;

        /// <summary>
        /// This holds a delegate that reads proxy registry values. Its result type matches the
        /// proxy structure field declared earlier.
        /// </summary>
        private m_objGetProxyRegistryValues m_delGetProxyRegistryValues;

        #endregion AsyncMethods

        #endregion MEMBER VARIABLES

        #region APPLYPROFILE BASED FILTER TOP BAR

        /// <summary>
        /// This stores the multiple-source selection as a single string rather than a list. It
        /// starts null, not empty, so check it for null before reading it.
        /// </summary>
        private string m_objstrListMultipleSource;

        #endregion APPLYPROFILE BASED FILTER TOP BAR

        #region OVERRIDE

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <seealso cref="System.Windows.Forms.Form"/>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on the disposing path. When the
            // finalizer runs instead (disposing is false), other managed objects may already be
            // gone and must not be touched. A null container means the designer added no
            // components, so there is nothing to release.
            if (disposing && (components != null))
            {
                // This releases every component registered with the container, such as the tool
                // tip and image list. Controls placed in the form's control tree are released by
                // the base class instead.
                components.Dispose();
            }

            // The base class must run last and on both paths, so that its own handles and child
            // controls are freed after this form's components. Returning early before this call
            // would leak the form's window resources.
            base.Dispose(disposing);
        }

        #endregion OVERRIDE

        #region WORKSPACE MEMBERS

        /// <summary>
        /// News Source, for setting menuitem in settings menu; null until a workspace sets it (the source list then
        /// selects the source the main program set, NewsSource).
        /// </summary>
        private string m_strWorkSpaceNewsSource = null;

        /// <summary>
        /// Applied filter name from filter profile for Workspace
        /// </summary>
        private string m_strFilterName = "";

        #endregion WORKSPACE MEMBERS

        #region FILTERS MEMBERS

        /// <summary>
        /// True if Quick Search is On
        /// </summary>
        private bool m_bQuickSearch = false;

        /// <summary>
        /// Stores if show keyword button is visible
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bShowKeywords;

        /// <summary>
        /// Stores if to search and filter news on basis of present keyword textbox
        /// </summary>
        /// <seealso cref="System.Boolean" />
        private bool m_bKeyWordSearch;

        #endregion FILTERS MEMBERS

        #region FilterProfileFlag

        /// <summary>
        /// This flag has no initializer and starts false. It is grouped with the filter profile
        /// code.
        /// </summary>
        private bool m_boolIsClick;

        #endregion FilterProfileFlag

        #region LABEL AND FONT MEMBERS

        /// <summary>
        /// Stores the back color for all labels
        /// </summary>
        /// <seealso cref="System.Drawing.Color" />
        private Color m_objLblBackColor;

        /// <summary>
        /// Store the fore color for all lables
        /// </summary>
        /// <seealso cref="System.Drawing.Color" />
        private Color m_objLblForeColor;

        /// <summary>
        /// Stores the font for all labels
        /// </summary>
        /// <seealso cref="System.Drawing.Font" />
        private Font m_objLblFont;

        #endregion LABEL AND FONT MEMBERS

        #region Workspace Member

        /// <summary>
        /// This variable is used to check whether the Show gridline should be checked or not.
        /// </summary>
        private short m_nShowGridLine = 0;

        /// <summary>
        /// This variable is used to check whether the Allow Wrap should be checked or not.
        /// </summary>
        private short m_nAllowWrap = 0;

        #endregion Workspace Member

        #region Searching type for workspace

        /// <summary>
        /// Store the Search Type value
        /// </summary>
        /// <seealso cref="System.Int16"/>
        private short m_nSearchType = 0;

        #endregion Searching type for workspace

        #region SELECT DATE

        /// <summary>
        /// Stores true if News Period is Selected
        /// </summary>
        private bool m_bIsNewsPeriodSelected;

        #endregion SELECT DATE

        #region CONTAINS RTF


        // <summary>
        // Stores true if current news contains RTF
        // </summary>
        private bool m_bContainsRTF = false;

        #endregion CONTAINS RTF

        #region STORING DETAILS OF NEWS

        // <summary>
        // Stores the current Headline
        // </summary>
        /// <seealso cref="System.String" />
        private string m_strNewsHeadline;

        #endregion STORING DETAILS OF NEWS

        #region GET PRICE FEED COMPANY NAME FUNCTIONALITY

        /// <summary>
        /// This delegate type is nested in this class. The field stays null until assigned, so
        /// check it before invoking.
        /// </summary>
        private CFrmFilteredNewsBuzz.m_objGetTopNewsFromDeatilWindow m_delGetTopNewsFromDeatilWindow;
        #endregion GET PRICE FEED COMPANY NAME FUNCTIONALITY
    }

    #endregion FRMFILTEREDNEWSBUZZ
}
