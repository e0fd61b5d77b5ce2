/*
 * Part of a chart window form: it declares lookup strings, window message and system command
 * codes, state flags, wrapper properties and events, and a WndProc override that takes over window
 * sizing while the form is an MDI child. In that state, WndProc keeps its own maximized and
 * minimized flags. It raises MaximizeWindowEvent instead of letting Windows maximize, and it
 * blocks move, size and restore commands while the maximized flag is set. Before each move or
 * resize from the normal state it saves Size and Location, and a second maximize or a restore puts
 * them back. It also shows and clears a caption tooltip for the minimized window through the
 * shared tooltip in CCommonFunctions, and, in any state, answers WM_CHART_GET_DATA by reading the
 * chart's data from the embedded web browser and passing it to CChartAppletComm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Collections.Concurrent;

using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_Common;
using TickerPlant_COMEX;
using TickerPlant_DGCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MoneyMarket;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;


using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_MCX_SE;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_BSEINX;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_FBIL;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_CCIL;

using TickerPlant_ECOIND;




namespace VelviNor
{
    /// <summary>
    /// Chart Form
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class CFrmSelectChart : Form, IGeneralUIWindow, IChartToolbar
    {
        public const string TERMINAL_FILE_NAME_SELECT_CHART = "FrmSelectChart.cs";
        /// <summary>
        /// These are private compile-time constants, so only code in this class, across its partial
        /// declarations, can use them.
        /// </summary>
        private const string LORVADEX_EXCH_FUTSTK = "FUTSTK";
        private const string LORVADEX_EXCH_FUTIDX = "FUTIDX";
        private const string LORVADEX_EXCH_NSE = "NSE";
        private const string LORVADEX_EXCH_INST_FUT = "F&O";
        private const string LORVADEX_EXCH_INST_EQ = "EQ";
        private const string LORVADEX_EXCH_INST_EQUITY = "EQUITY";
        private const string LORVADEX_EXCH_NSE_EXPIRY_NEAR = "NEAR";
        private const string LORVADEX_EXCH_NSE_EXPIRY_NEXT = "NEXT";
        private const string LORVADEX_EXCH_NSE_EXPIRY_FAR = "FAR";
        private const string LORVADEX_EXCH_NSE_OPTION_TYPE = "XX";
        private const string LORVADEX_EXCH_NSE_OPTION_TYPE_EQ = "N";
        private const string LORVADEX_EXCH_NSE_STRIKE_PRICE = "0";
        private const string LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP = "NSEEQScripMaster";
        private const string LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP_INDEX = "NSEIndexMaster";
        private const string LORVADEX_EXCH_NSE_FUT_TABLE_SCRIP = "NSEFAOScripMaster";
        private const string LORVADEX_EXCH_NSE_OPT_TABLE_SCRIP = "NSEOptionsScripMaster";

        // Window messages handled in WndProc
        private const int WM_SIZE = 0x0005;
        private const int WM_CLOSE = 0x0010;
        private const int WM_NCMOUSEMOVE = 0x00A0;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_NCMOUSELEAVE = 0x02A2;
        /// <summary>
        /// WndProc handles this message in both branches, whether or not the form is an MDI child.
        /// </summary>
        private const int WM_CHART_GET_DATA = 0x0466;
        /// <summary>
        /// This is the hit-test value compared with WParam of WM_NCMOUSEMOVE, so the tooltip logic
        /// reacts only when the pointer is over the caption.
        /// </summary>
        private const int HTCAPTION = 2;
        /// <summary>
        /// This is compared with WParam of WM_SIZE, so the shared tooltip is switched off when the
        /// window returns to normal size.
        /// </summary>
        private const int SIZE_RESTORED = 0;

        // System commands handled in WndProc
        private const int SC_SIZE_LEFT = 0xF001;
        /// <summary>
        /// WndProc compares WParam against these exact values without masking the low four bits
        /// that Windows may set, so each edge and corner needs its own constant.
        /// </summary>
        private const int SC_SIZE_RIGHT = 0xF002;
        private const int SC_SIZE_TOP = 0xF003;
        private const int SC_SIZE_TOPLEFT = 0xF004;
        private const int SC_SIZE_TOPRIGHT = 0xF005;
        private const int SC_SIZE_BOTTOM = 0xF006;
        private const int SC_SIZE_BOTTOMLEFT = 0xF007;
        private const int SC_SIZE_BOTTOMRIGHT = 0xF008;
        private const int SC_DRAGMOVE = 0xF012;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        /// <summary>
        /// This is matched separately from SC_MAXIMIZE because comparisons are exact; WndProc gives
        /// it the same maximize toggle, but it does not appear in the final hide-list switch.
        /// </summary>
        private const int SC_MAXIMIZE_CAPTION = 0xF032;
        private const int SC_RESTORE = 0xF120;
        private const int SC_RESTORE_CAPTION = 0xF122;

        private OleDbDataReader m_objDataReader;
        public int m_nSegmentId = 0, m_nInstrumentType = 0, m_nContractType = 0;
        public Boolean AllowExcel = false;

        private int m_nTimeStamp = 0;

        /// <summary>
        /// This holds the restore size for the form's own maximize. WndProc writes it at the start
        /// of a drag or resize made while neither flag is set, and reads it back on the second
        /// maximize or on a restore.
        /// </summary>
        private Size m_objRestoreSize;

        private int m_nPreviousMsgTimeStamp = 0;

        /// <summary>
        /// This is paired with m_objRestoreSize and is written and read at the same points in
        /// WndProc.
        /// </summary>
        private Point m_objLocation;
        /// <summary>
        /// WndProc sets this to true only on SC_MAXIMIZE or SC_MAXIMIZE_CAPTION, and clears it on
        /// the next such command or on SC_MINIMIZE. While it is true, drag, resize and restore
        /// commands are swallowed. It is public, so other code can change it too.
        /// </summary>
        public bool m_bMaximize = false;
        /// <summary>
        /// WndProc sets this on SC_MINIMIZE and clears it on maximize or restore. While it is true,
        /// drags and resizes do not overwrite the saved restore bounds.
        /// </summary>
        private bool m_bMinimize = false;

        /// <summary>
        /// Whether form is hide or not
        /// </summary>
        public bool m_bIsHide;

        /// <summary>
        /// For checking status of progress bar(updation)
        /// </summary>
        private bool m_bIsChartloaded;

        /// <summary>
        /// For checking whether form is floating or not 
        /// </summary>
        private bool m_bIsFloat;

        /// <summary>
        /// For checking whether form is topmost or not 
        /// </summary>
        private bool m_bIsTopWindow;

        /// <summary>
        /// This is the backing field for IsHeaderVisible.
        /// </summary>
        private bool m_bIsHeaderVisible;

        /// <summary>
        /// Dockable location
        /// </summary>
        private Point m_objDockLocation;

        private Int64 m_nOpenInterest;

        /// <summary>
        /// Label Height
        /// </summary>
        private int m_nLabelHeight;

        /// <summary>
        /// Symbol Search Panel Height
        /// </summary>
        private int m_nSymbolSearchPanelHeight;

        /// <summary>
        /// To check whether Label is visible or not
        /// </summary>
        private bool m_bIsLabelVisible;

        /// <summary>
        /// to check whether continous datais required for that symbol
        /// </summary>
        public bool m_bIscontractSpecificData;

        /// <summary>
        /// to check whether it is Select Chart Link which is calling
        /// </summary>
        public bool m_bIsLinkSelectChart;

        /// <summary>
        /// to check whether Title Change is from Select Chart
        /// </summary>
        public bool m_bIsTitleChngSelChrt;

        /// <summary>
        /// To check whether Symbol Search Panel is visible or not
        /// </summary>
        private bool m_bIsSymblSrchPanelVisible;

        /// <summary>
        /// To check whether to load workspace or not
        /// </summary>
        private bool m_bLoadWorkSpace;

        public bool m_bBacktestCheck;
        /// <summary>
        /// Both this property and the public field m_bBacktestCheck read and write the same value,
        /// so either path sees the other's changes.
        /// </summary>
        public bool BacktestCheck
        {
            get { return m_bBacktestCheck; }
            set { this.m_bBacktestCheck = value; }
        }

        /// <summary>
        /// Backtest parameters of the chart
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> ChartBacktestParameter
        {
            // This property is static, so every chart form reads and replaces the same dictionary;
            // the setter swaps the whole reference rather than merging entries.
            get { return m_objArrChartBacktestParameter; }
            set { m_objArrChartBacktestParameter = value; }
        }

        /// <summary>
        /// IsStrategy
        /// </summary>
        public static bool IsStrategy
        {
            // This flag is static and shared by all instances.
            get { return m_isStrategy; }
            set { m_isStrategy = value; }
        }

        /// <summary>
        /// ChartDataFreq
        /// </summary>
        public static string ChartDataFreq
        {
            // This value is static, so setting it from one chart changes it for every chart.
            get { return m_strChartDataFreq; }
            set { m_strChartDataFreq = value; }
        }
        public bool m_bWindowLoadCheck;
        public bool m_bWindowLoadCheckForPrev;
        public bool m_bPrepublishCheck;
        public bool m_bNSEFAODuration;

        /// <summary>
        /// To check whether chart is using own custom timings or  normal market timings
        /// To check whether the custom timings will be applied or not,
        /// before woking on custom timings settings in FormLoad, have to make sure,
        /// it won't apply the custom timings
        /// </summary>
        private bool m_bChartCustomTimings;

        /// <summary>
        /// To check whether custom timings are loaded or not
        /// </summary>
        private bool m_bChartCustomTimeSettingsApply;

        /// <summary>
        /// Chart cutom time settings window
        /// </summary>
        private FrmChartCustomTimeSettings m_objChartCustomTimeSettings;

        /// <summary>
        /// CDSchart data window
        /// </summary>
        private CDSChartDataWindow m_objCommonChartDataWindow;
        private bool m_bChartCustomTimingsClick;

        /// <summary>
        /// To check whether the chart is initialized or not
        /// </summary>
        public bool m_bChartInitialised = false;



        private FormWindowState m_objwindowstate;

        private Size m_objWindowTitleSize;

        public int m_nMsgCode;

        private System.ComponentModel.IContainer components;
        public Panel m_panelForChart;
        public WebBrowser m_objWebBrowserChart;
        private ToolStrip m_ToolStripChart;
        private ToolStripButton m_ToolStripButtonFloat;
        private ToolStripButton m_ToolStripButtonTitle;
        private Panel m_PanelLabel;
        private Panel m_PanelBrowser;
        private TextBox m_TxtBoxLabel;
        private ToolStripButton m_ToolStripButtonLabel;
        public ToolStripButton m_toolStripButtonContinuousData;
        private ToolStripButton m_ToolStripButtonLinkUnlink;
        private ToolStripButton m_ToolStripDefaultButton;
        private Panel m_PanelSymbolSearch;
        private ToolStripButton m_ToolStripBtnSymblSrch;
        /// <summary>
        /// WndProc hides this panel's SymbolSearchListView before a move, resize, minimize, restore
        /// or swallowed maximize, so the open list does not stay behind over a window that is
        /// changing.
        /// </summary>
        private FennoRel.CTickerPlantPanelSymblSearch m_objLorvaDexPanelSymblSearch;
        private ToolStripDropDownButton m_ToolStripDropDownButtonTradeLineSaving;
        private ToolStripMenuItem m_ToolStripMenuItemSaveSymbol;
        private ToolStripMenuItem m_ToolStripMenuItemClear;
        private ToolStripButton m_ToolStripButtonUseChartCustomTimings;
        private ToolStripButton m_ToolStripButtonTopMostWindow;
        private Button m_buttonW;
        private Button m_buttonM;
        private Button m_buttonI;
        private Button m_buttonD;
        private ToolTip m_ShortcuttoolTip;
        public Button m_btnMinimize;
        public Button m_BtnMaximize;

        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;

        // To store LorvaDexSegmentAllowed
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed;

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet. IntPtr.ToInt32 throws
        /// OverflowException if the handle value does not fit in 32 bits.
        /// </summary>
        public int GetHandle
        {
            get { return this.Handle.ToInt32(); }
        }
        #region ITPPublicInterfaceMembers Members

        /// <summary>
        /// This property wraps m_strViewTpye with no checks; null and empty strings are stored as
        /// given.
        /// </summary>
        public string ViewType
        {
            get
            {
                return m_strViewTpye;
            }
            set
            {
                m_strViewTpye = value;
            }
        }
        #endregion ITPPublicInterfaceMembers Members

        #region IGeneralUIWindow Members


        /// <summary>
        /// IsFloat
        /// </summary>
        public bool IsFloat
        {
            get { return m_bIsFloat; }
            set { m_bIsFloat = value; }
        }

        /// <summary>
        /// Is Title Visible property 
        /// </summary>
        public bool IsTitleVisible
        {
            // This getter returns the field m_bIsTitileVisible.
            get
            {
                return m_bIsTitileVisible;
            }
            set
            {
                m_bIsTitileVisible = value;
            }
        }

        /// <summary>
        /// IsHeaderVisible
        /// </summary>
        public bool IsHeaderVisible
        {
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }

        /// <summary>
        /// IsLabelVisible
        /// </summary>
        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }

        /// <summary>
        /// IsLinkSelectChart
        /// </summary>
        public bool IsLinkSelectChart
        {
            get { return m_bIsLinkSelectChart; }
            set { m_bIsLinkSelectChart = value; }
        }

        /// <summary>
        /// IsTitleChngSelChrt
        /// </summary>
        public bool IsTitleChngSelChrt
        {
            get { return m_bIsTitleChngSelChrt; }
            set { m_bIsTitleChngSelChrt = value; }
        }

        /// <summary>
        /// Is Symbol Search Panel visible
        /// </summary>
        public bool IsSymblSrchPanelVisible
        {
            get { return m_bIsSymblSrchPanelVisible; }
            set { m_bIsSymblSrchPanelVisible = value; }
        }

        /// <summary>
        /// IsLoadWorkSpace
        /// </summary>
        public bool IsLoadWorkSpace
        {
            get { return m_bLoadWorkSpace; }
            set { m_bLoadWorkSpace = value; }
        }

        /// <summary>
        /// UseChartCustomTimings
        /// </summary>
        public bool UseChartCustomTimings
        {
            get { return m_bChartCustomTimings; }
            set { m_bChartCustomTimings = value; }
        }

        /// <summary>
        /// IsTopWindow
        /// </summary>
        public bool IsTopWindow
        {
            get { return m_bIsTopWindow; }
            set { m_bIsTopWindow = value; }
        }

        /// <summary>
        /// public property to have NSE EQ priviledge
        /// </summary>
        public static bool IsNSEEQPriviledge
        {
            // This privilege flag is static, so it is set once for all chart forms rather than per
            // window.
            get { return m_bIsNSEEQPriviledge; }
            set { m_bIsNSEEQPriviledge = value; }
        }

        /// <summary>
        /// public property to have NSE FAO priviledge
        /// </summary>
        public static bool IsNSEFAOPriviledge
        {
            // Like IsNSEEQPriviledge, this flag is static and shared by all instances.
            get { return m_bIsNSEFAOPriviledge; }
            set { m_bIsNSEFAOPriviledge = value; }
        }

        #endregion IGeneralUIWindow Members

        #region IChartInterface Members

        /// <summary>
        /// ChartDaysIgnoredString
        /// </summary>
        public string ChartDaysIgnoredString
        {
            // This property stores whatever string is assigned, with no parsing or validation.
            get { return m_strChartDaysIgnoredString; }
            set { m_strChartDaysIgnoredString = value; }
        }
        #endregion IChartInterface Members


        #region Public Events

        /// <summary>
        /// To handle Menu Events
        /// </summary>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        /// <summary>
        /// To process Menu Item SaveWorkSpace
        /// </summary>
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        public event UIPictureChange OnUIPictureChangeEvent;

        /// <summary>
        /// For Maximizing the window
        /// </summary>
        public event MaximizeWindow MaximizeWindowEvent;

        /// <summary>
        /// Event to delete the symbol from the MktWtch and NewsAnnc
        /// </summary>
        public event BcastDeleteRequest BcastDeleteRequestevent;

        /// <summary>
        /// Event to delete the symbol from the Indices
        /// </summary>
        public event IndicesBcastDeleteRequest IndicesBcastDeleteRequestevent;

        /// <summary>
        /// ChartFormActivated Event
        /// </summary>
        public event ChartFormActivated m_eventChartFormActivated;

        /// <summary>
        /// Floating the Chart 
        /// </summary>
        public event m_objFloatWindow m_eventFloatWindow;
        /// <summary>
        /// For Unfloating the window
        /// </summary>
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        ///<summary>
        ///To add contract specific Data and Subscribe to Server
        ///</summary>
        public event m_objSentAddReqForChart m_objSentAddReqForChartEvent;

        ///<summary>
        ///to get the ContractTypeforChart Type on Right Click in Select Chart
        ///</summary>
        public event m_objGetContractType m_objEventGetContractType;


        /// <summary>
        /// Delegate defined to Assign Chart Link Process
        /// </summary>
        public event m_DelLinked m_eventLinked;

        /// <summary>
        /// Delegate defined to Assign Chart UnLink Process
        /// </summary>
        public event m_DelUnlinked m_eventUnlinked;

        /// <summary>
        /// To check whether chart is in seleced chart if any operation in the symbol search panel happens
        /// </summary>
        public event m_ProcessChartOnSymbolSearch m_eventProcessChartOnSymbolSearch;

        public event m_objGetNSEEQSymbol m_eventGetNSEEQSymbolInfoforShortcutChart;
        public event m_objGetNSEFAOSymbol m_eventGetNSEFAOSymbolInfoforShortcutChart;
        public event m_objGetNSEFAOFTCode m_eventGetNSEFAOFTCodeforShortcut;
        public event m_objGetNSECURSymbol m_eventGetNSECURSymbolForShortcut;
        public event m_objGetMCXSymbol m_eventGetMCXSymbolForShortcut;
        public event m_objCallSelectChartShortcut m_eventCallSelectChartShortcut;
        public event m_objCallMCXSelectChartShortcut m_eventCallMCXSelectChartShortcut;
        public event m_objCallNCDEXSelectChartShortcut m_eventCallNCDEXSelectChartShortcut;
        public event m_objCallNSECURSelectChartShortcut m_eventCallNSECURSelectChartShortcut;
        public event m_objCallSelectExpiryChartShortcut m_eventGetExpiryForShortcut;
        public event m_objProcessAlerts m_eventProcessAlerts;

        #endregion Public Events

        #region WndProc
       
        /// <summary>
        /// For processing windows Messages
        /// </summary>
        /// <param name="m">Windows Message</param>

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // As an MDI child, the form manages sizing, the caption tooltip and chart data here.
            // Otherwise only WM_CHART_GET_DATA gets special handling before the hide switch and
            // base.WndProc.
            if (IsMdiChild)
            {
                switch (m.Msg)
                {
                    // Each SC_ check below either returns early, which skips both the hide switch
                    // and base.WndProc, or breaks, which lets Windows carry out the command.
                    case WM_SYSCOMMAND:
                        // SC_MAXIMIZE works as a toggle. For example, a 400x300 window at (10,20)
                        // is dragged, so 400x300 and (10,20) are saved. A first maximize sets the
                        // flag and raises the event. A second maximize sets Size and Location back
                        // to those saved values.
                        if ((int)m.WParam == SC_MAXIMIZE)
                        {
                            if (!m_bMaximize)
                            {
                                if (m_bMinimize)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                // The event is raised directly with the form as the argument.
                                // Because the method returns below without calling base, Windows
                                // never maximizes the window itself, and any enlarging is left to
                                // the event's handlers.
                                MaximizeWindowEvent(this);
                            }
                            else
                            {
                                // m_objRestoreSize and m_objLocation hold the bounds taken at the
                                // start of the last drag or resize while the window was neither
                                // maximized nor minimized. The form's Load sets them first.
                                this.Size = m_objRestoreSize;
                                this.Location = m_objLocation;
                                m_bMaximize = false;
                            }
                            // The list is hidden here because the return that follows also skips
                            // the hide switch near the end.
                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if ((int)m.WParam == SC_MINIMIZE)
                        {
                            // SC_MINIMIZE does not return. It falls through to the hide switch and
                            // base.WndProc, so Windows performs the minimize. Clearing m_bMaximize
                            // means a later restore is not swallowed.
                            if (!m_bMinimize)
                            {

                                m_bMinimize = true;
                            }
                            m_bMaximize = false;
                        }
                        else if ((int)m.WParam == SC_MAXIMIZE_CAPTION)
                        {
                            // This repeats the SC_MAXIMIZE toggle, but it does not hide the search
                            // list before returning.
                            if (!m_bMaximize)
                            {
                                if (m_bMinimize)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                MaximizeWindowEvent(this);
                            }
                            else
                            {
                                // Unlike the SC_MAXIMIZE branch, the restore path here also clears
                                // m_bMinimize.
                                if (m_bMinimize)
                                {
                                    m_bMinimize = false;
                                }
                                this.Size = m_objRestoreSize;
                                this.Location = m_objLocation;
                                m_bMaximize = false;
                            }
                            return;
                        }
                        else if ((int)m.WParam == SC_DRAGMOVE)
                        {
                            // While the form is maximized, a drag is swallowed so the window stays
                            // in place. Otherwise, unless it is minimized, the current bounds are
                            // saved before Windows moves it. The message then reaches the hide
                            // switch and base.WndProc.
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_TOP)
                        {
                            // Each resize edge and corner repeats the drag rule: block it while
                            // maximized, and save the bounds first when the window is in its
                            // normal state.
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_LEFT)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_RIGHT)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_TOPLEFT)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_TOPRIGHT)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_BOTTOM)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_BOTTOMLEFT)
                        {
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }
                        else if ((int)m.WParam == SC_SIZE_BOTTOMRIGHT)
                        {
                            // SC_ values not listed in this chain skip it with both flags
                            // unchanged and go straight to the hide switch and base.WndProc.
                            if (m_bMaximize) { m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false; return; }
                            else if (!m_bMinimize)
                            {
                                m_objRestoreSize = Size;
                                m_objLocation = Location;
                            }
                        }

                        else if ((int)m.WParam == SC_RESTORE || (int)m.WParam == SC_RESTORE_CAPTION)
                        {
                            // While the maximized flag is set, a restore is swallowed without
                            // hiding the list, so only another maximize command leaves the form's
                            // maximized state. Otherwise the saved bounds are applied before
                            // Windows restores the window.
                            if (m_bMaximize)
                                return;
                            m_bMinimize = false;
                            this.Size = m_objRestoreSize;
                            this.Location = m_objLocation;
                        }

                        break;
                    // The tooltip appears only when the pointer is over the caption of a minimized
                    // window. Checking Active first stops each mouse move from starting the
                    // handler again while the tooltip is shown.
                    case WM_NCMOUSEMOVE:
                        if (m.WParam == (IntPtr)HTCAPTION)
                        {
                            if (WindowState == FormWindowState.Minimized)
                            {
                                if (!((ToolTip)(CCommonFunctions.m_tool)).Active)
                                {
                                    // m_tip is made on the first hover and kept until the leave
                                    // branch below disposes it.
                                    if (m_tip == null)
                                    {
                                        m_tip = new ExToolTip();
                                    }
                                    // The handler delegate is started asynchronously with the
                                    // window text, 3000, the MDI parent and this form's tooltip,
                                    // with no callback or state. The method does not wait for it
                                    // to finish.
                                    CCommonFunctions.m_Tooltiphandler.BeginInvoke(Text, 3000, MdiParent, m_tip, null, null);
                                }
                            }
                        }
                        break;
                    // Cleanup runs only when the window is minimized and the shared tooltip is
                    // active. It switches off both tooltips, clears the shared tooltip's entries
                    // and disposes m_tip, so the next hover builds a fresh one.
                    case WM_NCMOUSELEAVE:
                        if (WindowState == FormWindowState.Minimized)
                        {
                            if (((ToolTip)(CCommonFunctions.m_tool)).Active)
                            {
                                if (m_tip != null)
                                {
                                    ((ExToolTip)m_tip).Active = false;
                                }
                                ((ToolTip)(CCommonFunctions.m_tool)).RemoveAll();
                                ((ToolTip)(CCommonFunctions.m_tool)).Active = false;
                                if (m_tip != null)
                                {
                                    m_tip.Dispose();
                                    m_tip = null;
                                }
                            }
                        }
                        break;
                    // When the window returns to normal size, the shared tooltip is switched off
                    // so the caption tip shown for the minimized state does not stay active.
                    case WM_SIZE:
                        if (m.WParam == (IntPtr)SIZE_RESTORED)
                        {
                            if (((ToolTip)(CCommonFunctions.m_tool)).Active)
                            {
                                ((ToolTip)(CCommonFunctions.m_tool)).Active = false;
                            }
                        }
                        break;
                    // The shared tooltip is switched off before the message reaches base.WndProc,
                    // which handles the close itself.
                    case WM_CLOSE:
                        ((ToolTip)(CCommonFunctions.m_tool)).Active = false;
                        break;
                    // The call invokes getData on the element with id "Chart", so the browser
                    // document must be loaded and contain that element. The object returned is
                    // cast to string. A new data object replaces the field each time, marked with
                    // chart type 0, and is passed to the CChartAppletComm instance. The message
                    // then still reaches base.WndProc.
                    case WM_CHART_GET_DATA:
                        m_objCommonChartDataWindow = new CDSChartDataWindow();
                        string strChartData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData");
                        m_objCommonChartDataWindow.m_nChartType = 0;
                        m_objCommonChartDataWindow.m_strData = strChartData;
                        CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                        break;
                }
            }
            else
            {
                // This is the same chart-data handling as in the MDI branch. All other messages
                // pass on to the hide switch and base.WndProc.
                if (m.Msg == WM_CHART_GET_DATA)
                {
                    m_objCommonChartDataWindow = new CDSChartDataWindow();
                    string strData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData");
                    m_objCommonChartDataWindow.m_nChartType = 0;
                    m_objCommonChartDataWindow.m_strData = strData;
                    CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                }
            }


            // To check whether it is a Sizing Message
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Only commands that were not swallowed above get here. SC_MAXIMIZE reaches this
                // switch only when the form is not an MDI child, and SC_MAXIMIZE_CAPTION is not
                // listed, so it never hides the list here.
                switch ((int)m.WParam)
                {
                    //Mini-Maxi clicks on Minimized Windows are not handled well if dealt WM_NCLBUTTONDOWN,so dealt with SC_ codes
                    case SC_SIZE_LEFT:
                    case SC_SIZE_RIGHT:
                    case SC_SIZE_TOP:
                    case SC_SIZE_TOPLEFT:
                    case SC_SIZE_TOPRIGHT:
                    case SC_SIZE_BOTTOM:
                    case SC_SIZE_BOTTOMLEFT:
                    case SC_SIZE_BOTTOMRIGHT:
                    case SC_DRAGMOVE:
                    case SC_MINIMIZE:
                    case SC_MAXIMIZE:
                    case SC_RESTORE:
                    case SC_RESTORE_CAPTION:
                        m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                        break;
                }
            }

            // Every message that did not return early gets default processing here, including the
            // drags, resizes, minimizes and restores that were let through.
            base.WndProc(ref m);
        }
        #endregion WndProc

    }
}
