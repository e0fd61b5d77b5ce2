using System;
using System.Windows.Forms;
using System.Drawing;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;


namespace TickerPlant_UI
{
    public partial class CFrmMarketDepth : System.Windows.Forms.Form, IGeneralUIWindow
    {

        #region Variable declaration

        public int m_nPreHeightOfWindow;
        public int m_nPreWidthOfWindow;
        public Point m_objPreLocationOfWindow;
        public bool m_bRevertBackOperation;
        private FormWindowState m_objwindowstate;
        private Size m_objWindowTitleSize;
        public bool m_bIsKeyBlank;

        public string KeyInfo
        {
            get { return m_strKeyInfo; }
            set { m_strKeyInfo = value; }
        }
        public int ContractTypeInfo
        {
            get { return m_nContractTypeInfo; }
            set { m_nContractTypeInfo = value; }
        }
        public string TempKeyInfo
        {
            get { return m_strTempKeyInfo; }
            set { m_strTempKeyInfo = value; }
        }
        /// <summary>
        /// Static, so the count is shared by all market depth windows and is not kept per window.
        /// </summary>
        public static int InstanceCount
        {
            get { return m_nInstanceCount; }
            set { m_nInstanceCount = value; }
        }
        public bool FormMinimizeState
        {
            get { return m_bFormMinimizeState; }
            set { m_bFormMinimizeState = value; }
        }
        public bool IsTitleBarVisible
        {
            get { return m_bIsTitleBarVisible; }
            set { m_bIsTitleBarVisible = value; }
        }
        public bool IsHeaderVisible
        {
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }
        public bool IsFloat
        {
            get { return m_bIsFloat; }
            set { m_bIsFloat = value; }
        }
        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }
        public bool IsFooterVisible
        {
            get { return m_bIsFooterVisible; }
            set { m_bIsFooterVisible = value; }
        }
        public bool ZoomSelectedRowBuy
        {
            get { return m_bZoomSelectedRowBuy; }
            set { m_bZoomSelectedRowBuy = value; }
        }
        public bool IsLoadWorkSpace
        {
            get { return m_bLoadWorkSpace; }
            set { m_bLoadWorkSpace = value; }
        }
        public bool IsBidAskLabelVisible
        {
            get { return m_bIsBidAskLabelVisible; }
            set { m_bIsBidAskLabelVisible = value; }
        }

        /// <summary>
        /// Name of this source file, kept as a constant for use by other code.
        /// </summary>
        public const string TERMINAL_FILE_NAME_MARKET_DEPTH = "FrmMarketDepth.cs";
        public System.Collections.Hashtable m_objVisibleItemKeys;
        private int m_nContractTypeInfo;
        private string m_strKeyInfo = "";
        private string m_strTempKeyInfo = "";
        private string m_strUserId;

        #endregion

        #region Local variable declaration
        /// <summary>
        /// The previous instrument key, kept so the current key can be compared with it. It starts
        /// empty, which is a value a real key does not have.
        /// </summary>
        string m_strPrevKeyInfo = "";
        int m_nSegmentId;
        int m_nInstrumentType;
        string m_strPrevOIKeyInfo = "";
        int m_nExpiryDate;
        int m_nPrevOI;
        bool m_bIsTitleBarVisible = true;
        bool isUserInitiateChange = true;
        private Font m_objBigFont;
        System.Collections.ArrayList m_objArrLstBidAsk = new System.Collections.ArrayList();
        #endregion
        /// <summary>
        /// Defaults to true, so the list views are cleared unless a caller turns this off first.
        /// </summary>
        public bool m_bClearListViews = true;
        public string m_strQuickWatchSymbol = "";
        private string m_strSymbolDetailInfo = "";
        Size m_objRestoreSize;
        Point m_objLocation;
        public bool m_bMaximize;
        public bool m_bMinimize;
        public bool m_bExchangeFlag;
        public bool m_bInstrumentNameFlag;
        public bool m_bInstrumentTypeFlag;
        public bool m_bSymbolFlag;
        public bool m_bBookIndicatorFlag;
        public bool m_bSettlementIndicatorFlag;
        public bool m_bSymbolTypeFlag;
        public bool m_bMaturityDateFlag;
        private ToolTip m_objToolTip = new ToolTip();
        private CTickerPlantPortFolioInfo m_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
        public bool m_bIsLinkMktDepth;
        /// <summary>
        /// Placeholder shown in the heading box until the user types their own heading.
        /// </summary>
        public string m_strHeading = "ENTER HEADING HERE";
        public System.Collections.Hashtable m_objHashTableUserDefinedPreferences = new System.Collections.Hashtable();
        bool m_bIsHeaderVisible = true;
        private bool m_bIsFooterVisible = true;
        public bool m_bIsShowOrder;
        public bool m_bIsMarketDepthPrecision;
        public bool m_bIsMarketDepthHighlightBidAsk;
        System.Drawing.Size m_objDockSize = new Size();
        private CMarketDepthDataInfo m_objMarketDepthDataInfo = new CMarketDepthDataInfo();
        private string TERMINAL_LABEL_DPR = "DPR :";
        private string TERMINAL_LABEL_Volume = "Volume";
        private string TERMINAL_LABEL_LTY = "LTY :";
        /// <summary>
        /// The field is named LTA but its text is "LTQ :". The name and the text differ, so check
        /// the text before using this field.
        /// </summary>
        private string TERMINAL_LABEL_LTA = "LTQ :";
        private string TERMINAL_LABEL_WAR = "WAR :";
        private string TERMINAL_LABEL_ATP = "ATP :";
        private string TERMINAL_LABEL_WAY = "WAY :";
        private string TERMINAL_LABEL_OI = "OI :";
        private string TERMINAL_LABEL_Trend = "Trend :";
        private string TERMINAL_LABEL_NetChgInOI = "NetChgInOI :";
        private string TERMINAL_LABEL_PerChgInOI = "%ChgInOI :";
        /// <summary>
        /// The field is named WAP but its text is "ATP :", the same text as TERMINAL_LABEL_ATP.
        /// </summary>
        private string TERMINAL_LABEL_WAP = "ATP :";
        private string TERMINAL_LABEL_TTA = "TTA(Crs.)";
        /// <summary>
        /// Ask and bid rows for the virtual-mode list views are held here. The RetrieveVirtualItem
        /// handlers look rows up in these tables.
        /// </summary>
        public System.Collections.Hashtable m_objMarketDepthAskHashforVirtualMode = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_objMarketDepthBidHashforVirtualMode = new System.Collections.Hashtable();
        /// <summary>
        /// Default location and size given to a new or reset window, in pixels.
        /// </summary>
        public System.Drawing.Point m_objDefaultLocation = new System.Drawing.Point(253, 125);
        public System.Drawing.Size m_objDefaultSize = new System.Drawing.Size(514, 300);
        #region Events Defination
        /// <summary>
        /// Window-level requests such as profile search, workspace save, float, copy, cut and link
        /// are raised as events. The owning frame is the one that carries them out.
        /// </summary>
        // delegate m_objMarketDepthProfileSearch: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objMarketDepthProfileSearch m_eventMarketDepthProfileSearch;
        // delegate m_objProcessMenuItemSaveWorkSpace: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        // delegate m_objProcessMenuItemWindow: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        // delegate MarketDepthBcastDeleteRequest: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event MarketDepthBcastDeleteRequest MarketDepthBcastDeleteRequestEvent;

        // delegate m_objGetSymbolFromQuickWatch: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetSymbolFromQuickWatch m_eventGetSymbolFromQuickWatch;
        // delegate UIPictureChange: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event UIPictureChange OnUIPictureChangeEvent;

        // delegate MDIChildrenZOrderChange: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        // delegate BcastDeleteRequest: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event BcastDeleteRequest BcastDeleteRequestevent;
        private TickerPlant_Global.tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;

        // delegate m_objCCILGetSettlementTypeForMarketDepth: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objCCILGetSettlementTypeForMarketDepth m_eventCCILGetSettlementType;

        // delegate m_objCCILGetMaturityDateForMarketDepth: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objCCILGetMaturityDateForMarketDepth m_eventCCILGetMaturityDate;
        // delegate MaximizeWindow: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event MaximizeWindow MaximizeWindowEvent;

        // delegate m_objMCXSEGetExpiryDate: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objMCXSEGetExpiryDate m_eventMCXSEGetExpiryDate;

        // delegate m_objMCXGetExpiryDate: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objMCXGetExpiryDate m_eventMCXGetExpiryDate;

        // delegate m_objGetLMESymbolUniqueInfo: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetLMESymbolUniqueInfo m_eventGetLMESymbolUniqueInfo;


        // delegate m_objGetLMEExpiryDate: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetLMEExpiryDate m_eventGetLMEExpiryDate;

        // delegate m_objFloatWindow: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objFloatWindow m_eventFloatWindow;

        // Event for Copy.
        // delegate m_objCopyObject: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objCopyObject m_eventCopyObject;

        // Event for Cut.
        // delegate m_objCutObject: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objCutObject m_eventCutObject;

        // delegate m_objUnFloatWindow: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        /// <summary>
        /// Sends the chosen precision, bid/ask highlight and number of depth levels for a symbol to
        /// the subscribers.
        /// </summary>
        // delegate m_objMarketDepthVisualSettingsProcess: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objMarketDepthVisualSettingsProcess m_eventMarketDepthVisualSettingsProcess;

        #endregion

        #region
        /// <summary>
        /// Delegate used to process MarketDepth on Link Symbol
        /// </summary>
        // delegate m_DelLinked: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        /// <summary>
        /// Event for MarketDepth on Link Symbol
        /// </summary>
        public event m_DelLinked m_eventLinked;
        /// <summary>
        /// Delegate used to perform Delete operation for MarketDepth on UnLink Symbol
        /// </summary>
        // delegate m_DelUnlinked: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_DelUnlinked m_eventUnlinked;
        // delegate m_DelProcessMktDepthOnDragDrop: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_DelProcessMktDepthOnDragDrop m_EvntProcessMktDepthOnDragDrop;

        // delegate m_ProcessMktDepthOnSymbolSearch: declared once, in TickerPlant_UI/CFrmMarketDepth.MembersAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        public event m_ProcessMktDepthOnSymbolSearch m_eventProcessMktDepthOnSymbolSearch;
        #endregion
        public bool m_bQuickWatch;
        private int m_nTimeStamp;
        private bool m_bIsFloat;
        private bool m_bIsLabelVisible;
        private bool m_bZoomSelectedRowBuy;
        private bool m_bLoadWorkSpace;
        private bool m_bIsBidAskLabelVisible;

        /// <summary>
        /// variable to hold UP tick and down ticks color.
        /// </summary>
        public Brush m_ObjUpTickBrush;
        public Brush m_ObjDownTickBrush;
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed;
        System.Collections.Hashtable m_objLMEUniqueInfoHash;
        private System.Drawing.Point m_objDockLocation;
        /// <summary>
        /// Enable Disable market precision
        /// </summary>
        public bool m_bEnableMarketDepthPrecision;

        private short m_nMarketDepthPrecision;
        private bool m_bFormMinimizeState;
        private int m_nMarketDepthLevels;
        public tagMarketDepthVisualSetting m_stMarketDepthVisualSetting;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip m_ToolTipMarketDepth;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripMarketDepth;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemFooter;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemZoomSelectedRow;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemZoomRowBuy;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemZoomRowSell;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemZoomRowBoth;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemVisualSettings;
        private System.Windows.Forms.Panel m_PanelMain;
        private FennoRel.CTickerPlantLabel m_LabelVolume;
        private FennoRel.CTickerPlantLabel m_LabelLTP;
        private FennoRel.CTickerPlantLabel m_LabelVolumeValue;
        private FennoRel.CTickerPlantLabel m_LabelLTPPrice;
        private System.Windows.Forms.Panel m_PanelBidAsk;
        private CListViewControl m_ListViewAsk;
        private CListViewControl m_ListViewBid;
        private FennoRel.CTickerPlantLabel m_LabelTBQText;
        private FennoRel.CTickerPlantLabel m_LabelTAQ;
        private FennoRel.CTickerPlantLabel m_LabelTBQ;
        private FennoRel.CTickerPlantLabel m_LabelTAQText;
        private System.Windows.Forms.Panel m_PanelHeading;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
        private System.Windows.Forms.Panel m_PanelTBQTAQ;
        private System.Windows.Forms.Panel m_PanelASK;
        private System.Windows.Forms.Panel m_PanelBid;
        private System.Windows.Forms.Panel m_PanelTBQ;
        private System.Windows.Forms.Panel m_PanelTAQ;
        private System.Windows.Forms.Panel m_PanelTBQText;
        private System.Windows.Forms.Panel m_PanelTBQVal;
        private System.Windows.Forms.Panel m_PanelTAQText;
        private System.Windows.Forms.Panel m_PanelTAQVal;
        private System.Windows.Forms.Panel m_PanelVolumeLTP;
        private System.Windows.Forms.Panel m_PanelVolume;
        private System.Windows.Forms.Panel m_PanelLTP;
        private System.Windows.Forms.Panel m_PanelVolumeText;
        private System.Windows.Forms.Panel m_PanelVolumeVal;
        private System.Windows.Forms.Panel m_PanelLTPText;
        private System.Windows.Forms.Panel m_PanelLTPVal;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemTitleBar;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private System.Windows.Forms.Panel m_PanelFilter;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        public FennoRel.CTickerPlantPanelSymblSearch m_objLorvaDexPanelSymblSearch;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemBidAskLabel;
        private CListViewControl m_SingleListViewBid;
        private CListViewControl m_SingleListViewAsk;
        private System.Windows.Forms.Panel m_PanelPrices;
        private FennoRel.CTickerPlantLabel m_LabelLifeTimeLowValue;
        private FennoRel.CTickerPlantLabel m_LabelLifeTimeHighValue;
        private FennoRel.CTickerPlantLabel m_LabelLifeTimeLow;
        private FennoRel.CTickerPlantLabel m_LabelLifeTimeHigh;
        private FennoRel.CTickerPlantLabel m_LabelWAYText;
        private FennoRel.CTickerPlantLabel m_LabelATPOrWARText;
        private FennoRel.CTickerPlantLabel m_LabelWAYValue;
        private FennoRel.CTickerPlantLabel m_LabelPercentageChange;
        private FennoRel.CTickerPlantLabel m_LabelOpen;
        private FennoRel.CTickerPlantLabel m_LabelDPROrNetChgOIVal;
        private FennoRel.CTickerPlantLabel m_Label52WeekLowValue;
        private FennoRel.CTickerPlantLabel m_LabelDPROrNetChgOIText;
        private FennoRel.CTickerPlantLabel m_LabelTrendOrOIText;
        private FennoRel.CTickerPlantLabel m_LabelATPOrWARVal;
        private FennoRel.CTickerPlantLabel m_LabelTradedValueOrLTYText;
        private FennoRel.CTickerPlantLabel m_LabelClose;
        private FennoRel.CTickerPlantLabel m_LabelNoOfTrades;
        private FennoRel.CTickerPlantLabel m_LabelTrendOrOIVal;
        private FennoRel.CTickerPlantLabel m_LabelNetChangeImage;
        private FennoRel.CTickerPlantLabel m_LabelClosePrice;
        private FennoRel.CTickerPlantLabel m_LabelHigh;
        private FennoRel.CTickerPlantLabel m_Label52WHValue;
        private FennoRel.CTickerPlantLabel m_LabelTradedValueOrLTY;
        private FennoRel.CTickerPlantLabel m_LabelOpenPrice;
        private FennoRel.CTickerPlantLabel m_LabelNetChangeText;
        private FennoRel.CTickerPlantLabel m_LabelPercentageChangeText;
        private FennoRel.CTickerPlantLabel m_LabelWAPOrPerChgInOIVal;
        private FennoRel.CTickerPlantLabel m_LabelLow;
        private FennoRel.CTickerPlantLabel m_Label52WeekLow;
        private FennoRel.CTickerPlantLabel m_LabelWAPOrPerChgInOI;
        private FennoRel.CTickerPlantLabel m_LabelNoOfTradesText;
        private FennoRel.CTickerPlantLabel m_LabelLTAValue;
        private FennoRel.CTickerPlantLabel m_LabelLTA;
        private FennoRel.CTickerPlantLabel m_LabelPercentageChangeImage;
        private FennoRel.CTickerPlantLabel m_LabelLowPrice;
        private FennoRel.CTickerPlantLabel m_Label52WeekHigh;
        private FennoRel.CTickerPlantLabel m_LabelHighPrice;
        private FennoRel.CTickerPlantLabel m_LabelNetChange;
        private System.Windows.Forms.Panel m_PanelWABPWASP;
        private System.Windows.Forms.Panel m_PanelWASP;
        private System.Windows.Forms.Panel m_PanelWASPVal;
        private FennoRel.CTickerPlantLabel m_LabelWASPValue;
        private System.Windows.Forms.Panel m_PanelWASPText;
        private FennoRel.CTickerPlantLabel m_LabelWASP;
        private System.Windows.Forms.Panel m_PanelWABP;
        private System.Windows.Forms.Panel m_PanelWABPText;
        private FennoRel.CTickerPlantLabel m_LabelWABP;
        private System.Windows.Forms.Panel m_PanelWABPVal;
        private FennoRel.CTickerPlantLabel m_LabelWABPValue;
        private System.Windows.Forms.Panel m_PanelTBQ20TAQ20;
        private System.Windows.Forms.Panel m_PanelTAQ20;
        private System.Windows.Forms.Panel m_PanelTAQ20Val;
        private FennoRel.CTickerPlantLabel m_LabelTAQ20;
        private System.Windows.Forms.Panel m_PanelTAQ20Text;
        private FennoRel.CTickerPlantLabel m_LabelTAQ20Text;
        private System.Windows.Forms.Panel m_PanelTBQ20;
        private System.Windows.Forms.Panel m_PanelTBQ20Text;
        private FennoRel.CTickerPlantLabel m_LabelTBQ20Text;
        private System.Windows.Forms.Panel m_PanelTBQ20Val;
        private FennoRel.CTickerPlantLabel m_LabelTBQ20;

        public CFrmMarketDepth(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse)
        {
            // Counts every window created through this constructor. The counter is static and
            // shared, so it goes up once per window; nothing shown here lowers it again when a
            // window closes.
            m_nInstanceCount++;
            this.m_stInfoFeedLogOnResponse = f_stInfoFeedLogOnResponse;
            // The time stamp is taken from the header of the logon response. It is read once here
            // and is never refreshed for the life of this window.
            m_nTimeStamp = m_stInfoFeedLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
            // Removes the trailing null characters left in the fixed-length user id field of the
            // logon response. The id can then be used as a normal string.
            m_strUserId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(this.m_stInfoFeedLogOnResponse.UserId);
            // Builds the allowed-segment list from the privileges in the logon response. It is
            // given the array and its record count together, so only the first nNoOfRecord entries
            // describe real segments.
            m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            m_objVisibleItemKeys = new System.Collections.Hashtable();

            // InitializeComponent must run before any control field is used. The event hook, list
            // view settings and panel widths below would all fail with a null reference if they
            // ran first.
            InitializeComponent();

            // Subscribes to the symbol search panel. A search result made there is then passed
            // back into this window for processing.
            m_objLorvaDexPanelSymblSearch.m_EventDataProcess += new FennoRel.CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);


            // Runs the shared base helper on this form. It has to come after InitializeComponent
            // so that the controls it works on already exist.
            frmUIBase.ShiftDropDownToThis(this);
            m_ListViewAsk.GridLines = false;
            m_ListViewBid.GridLines = false;
            m_SingleListViewAsk.GridLines = false;
            m_SingleListViewBid.GridLines = false;
            // Records the designer height, width, location, window state and size as the starting
            // "previous" values. Later restore or revert steps then always have a valid layout to
            // go back to.
            m_nPreHeightOfWindow = this.Height;
            m_nPreWidthOfWindow = this.Width;
            m_objPreLocationOfWindow = this.Location;
            m_objwindowstate = this.WindowState;
            m_objWindowTitleSize = this.Size;

            // Turns on user painting with all painting in WM_PAINT and double buffering. This cuts
            // flicker when the depth lists repaint often. UpdateStyles makes the new styles take
            // effect at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            // The ask and bid list views get their rows on demand through RetrieveVirtualItem.
            // Each handler must return an item for every index below the list's VirtualListSize,
            // or the list view throws.
            this.m_ListViewAsk.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_ListViewAsk_RetrieveVirtualItem);
            this.m_ListViewBid.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_ListViewBid_RetrieveVirtualItem);
            // Splits the bid/ask panel into two equal halves by integer division. For example, a
            // width of 501 gives 250 to each side, leaving 1 pixel unused.
            m_PanelASK.Width = m_PanelBidAsk.Width / 2;
            m_PanelBid.Width = m_PanelBidAsk.Width / 2;
            // Takes a copy of the global precision setting at construction time. Changing the
            // global value later does not reach a window that is already open.
            m_bEnableMarketDepthPrecision = CUIFunctions.MarketDepthPrecision;
            // Copies the shared user preferences only when they exist. Otherwise the window keeps
            // its own empty table, so the field is never null. Hashtable.Clone is a shallow copy:
            // the window can add or remove keys without touching the shared table, but it shares
            // the same value objects.
            if (m_objHashTableUserDefinedPreferences != null && CUIFunctions.m_objHashTableUserDefinedPreferences != null)
            {
                this.m_objHashTableUserDefinedPreferences = (System.Collections.Hashtable)CUIFunctions.m_objHashTableUserDefinedPreferences.Clone();
            }
            // Gives every market depth window the common application icon.
            Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
        }

        /// <summary>
        /// Returns a fixed identifier for this window type rather than the form's Text. A heading
        /// set by the user therefore never changes it.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMarketDepth";
        }

        /// <summary>
        /// Static form of the same identifier. It can be compared with GetWindowName without
        /// needing an instance, so the two strings must be kept the same.
        /// </summary>
        public static string GetMarketDepthString()
        {
            return "CFrmMarketDepth";
        }
        /// <summary>
        /// Returns the current bounds in parent coordinates. These are the location and size of the
        /// window as it is right now.
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }
        /// <summary>
        /// Reports the live window state, not the state saved in m_objwindowstate at construction.
        /// </summary>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
    }
}
