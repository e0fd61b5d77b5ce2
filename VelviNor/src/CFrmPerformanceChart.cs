/*
 * Hosts a performance chart inside an embedded WebBrowser as an MDI child or floating form, and
 * keeps its own maximize and minimize state by taking over system commands in WndProc. The
 * constructor reads proxy settings, checks the user's chart Excel privileges, sizes the window as
 * a fraction of the MDI area by view type and reads chart URLs from configuration. It initialises
 * the chart at once when the default-load setting is 0; otherwise InitializeWorksheetChart can do
 * it later. Chart data leaves through WM_CHARTDATA, which calls getData on the page element with
 * id "Chart" and hands the result to CChartAppletComm. Visibility is pushed to that same element
 * as "1" or "0" through PushVisibilityStatus.
 */
#region --------------------START OF USER NAMESPACES------------------
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.Security;
using System.Security.Permissions;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;

#endregion --------------------END OF USER NAMESPACES--------------------

namespace VelviNor
{
    [ComVisibleAttribute(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]

    public partial class CFrmPerformanceChart : Form, IGeneralUIWindow, IChartToolbar
    {
        /// <summary>
        /// Passed to CErrorLog.WriteLog as the source name by the catch blocks of
        /// PrePushvisiblityCall and PushVisiblityFor0.
        /// </summary>
        public const string TERMINAL_FILE_NAME_SELECT_CHART = "FrmPerformanceChart.cs";

        private int m_nMaxCount;
        /// <summary>
        /// Set by WndProc when it takes over a maximize or restore command. While it is true, move
        /// and size commands are consumed and the saved restore bounds are left as they were.
        /// </summary>
        public bool m_bMaximize;
        /// <summary>
        /// Set by SC_MINIMIZE and cleared by maximize, restore and close handling. While it is
        /// true, move and size commands do not overwrite the saved restore bounds.
        /// </summary>
        private bool m_bMinimize;
        private bool m_bIsChartloaded;
        private bool m_bIsFloat;
        private bool m_bIsTopWindow;
        private bool m_bIsHeaderVisible;
        public bool m_bIsHide;
        private Point m_objDockLocation;
        private bool m_bIsLabelVisible;
        /// <summary>
        /// Replaced by a new object on each WM_CHARTDATA message, then filled with chart type 2 and
        /// the page's data.
        /// </summary>
        private CDSChartDataWindow m_objCommonChartDataWindow;
        private bool m_bLoadWorkSpace;
        /// <summary>
        /// Captured from the label panel's height in the constructor.
        /// </summary>
        private int m_nLabelHeight;
        public bool m_bNSEFAODuration;
        private bool m_bChartCustomTimings;
        public bool m_bChartInitialised;
        private FormWindowState m_objwindowstate;
        private Size m_objWindowTitleSize;
        public bool m_bWindowLoad;
        /// <summary>
        /// Kept from the constructor; the user id and segment privileges are read from it.
        /// </summary>
        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
        /// <summary>
        /// Built in the constructor from the segment-allowed list and its record count in the logon
        /// response.
        /// </summary>
        private CLorvaDexSegmentAllowed m_objTickerPlantSegmentAllowed;

        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public event UIPictureChange OnUIPictureChangeEvent;
        /// <summary>
        /// Raised by WndProc with this form as argument whenever it takes over a maximize or a
        /// restore from the non-maximized state.
        /// </summary>
        public event MaximizeWindow MaximizeWindowEvent;
        public event BcastDeleteRequest BcastDeleteRequestevent;
        public event IndicesBcastDeleteRequest IndicesBcastDeleteRequestevent;
        public event ChartFormActivated m_eventChartFormActivated;
        public event m_objFloatWindow m_eventFloatWindow;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        public event m_objSentAddReqForChart m_objSentAddReqForChartEvent;
        public event m_ProcessChartOnSymbolSearch m_eventProcessPerformanceChartOnSymbolSearch;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel m_panelForChart;
        private System.Windows.Forms.Panel m_PanelBrowser;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolTip m_ShortcuttoolTip;
        private System.Windows.Forms.Button m_btnMinimize;
        private System.Windows.Forms.Button m_btnMaximize;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Panel m_PanelSymbolSearch;
        /// <summary>
        /// Symbol search control. The constructor subscribes to its m_EventDataProcess, and WndProc
        /// hides its SymbolSearchListView on maximize handling and on move or size commands while
        /// maximized.
        /// </summary>
        private FennoRel.CTickerPlantPanelSymblSearch m_objTickerPlantPanelSymblSearch;
        private System.Windows.Forms.Button m_buttonW;
        private System.Windows.Forms.Button m_buttonM;
        private System.Windows.Forms.Button m_buttonI;
        private System.Windows.Forms.Button m_buttonD;
        private System.Windows.Forms.ToolStrip m_ToolStripChart;
        private System.Windows.Forms.ToolStripButton m_ToolStripBtnSymblSrch;
        private System.Windows.Forms.ToolStripButton m_ToolStripButtonFloat;
        private System.Windows.Forms.ToolStripButton m_ToolStripButtonTitle;
        private System.Windows.Forms.ToolStripButton m_ToolStripButtonLabel;
        private System.Windows.Forms.ToolStripButton m_ToolStripButtonUseChartCustomTimings;
        private System.Windows.Forms.ToolStripButton m_ToolStripButtonTopMostWindow;
        public System.Windows.Forms.ToolStripButton m_toolStripButtonContinuousData;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Embedded browser whose document must contain an element with id "Chart"; WM_CHARTDATA
        /// and both visibility methods invoke script members on that element.
        /// </summary>
        public System.Windows.Forms.WebBrowser m_objWebBrowserChart;

        /// <summary>
        /// Exposes the same list object as the public field m_objArrayListNew.
        /// </summary>
        public ArrayList m_ArrayListWorkSplaceLoad
        {
            get { return m_objArrayListNew; }
            set { m_objArrayListNew = value; }
        }
        public NameValueCollection SpreadWatchNVC
        {
            get { return m_objSpreadWatchNVC; }
            set { m_objSpreadWatchNVC = value; }
        }
        long m_nOpenInterest = 0;
        public string m_strChartScreenString = "" ;        
        public Hashtable FormulaHashTable
        {
            get { return m_objFormulaHashTable; }
            set { m_objFormulaHashTable = value; }
        }
        public string ViewType
        {
            get { return m_strViewTpye; }
            set { m_strViewTpye = value; }
        }
        public int m_nSegmentId = 0;

        public int GetHandle
        {
            get { return this.Handle.ToInt32(); }
        }

        public string m_strKeyInfo = "";
        public string m_strSessionId = "";
        private string m_strUserId = "";
        public string m_strChartKey = "";
        public string m_strViewTpye = "";
        public string m_strCompareKeys = "";
        public string m_strBasicSecuritySymbol = "";

        public bool IsFloat
        {
            get { return m_bIsFloat; }
            set { m_bIsFloat = value; }
        }
        public bool IsTitleVisible
        {
            // Backed by m_bIsTitileVisible, which starts true.
            get { return m_bIsTitileVisible; }
            set { m_bIsTitileVisible = value; }
        }
        public bool IsHeaderVisible
        {
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }
        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }

        public bool IsLoadWorkSpace
        {
            get { return m_bLoadWorkSpace; }
            set { m_bLoadWorkSpace = value; }
        }
        public bool UseChartCustomTimings
        {
            get { return m_bChartCustomTimings; }
            set { m_bChartCustomTimings = value; }
        }
        public bool IsTopWindow
        {
            get { return m_bIsTopWindow; }
            set { m_bIsTopWindow = value; }
        }
        public bool IsSymblSrchPanelVisible
        {
            // Backed by m_bIsSymblSrchPanelVisible, which starts false; the constructor also hides
            // the panel control itself.
            get { return m_bIsSymblSrchPanelVisible; }
            set { m_bIsSymblSrchPanelVisible = value; }
        }
        /// <summary>
        /// Set to true by the constructor when the user holds any chart privilege in the range from
        /// ePRI_PF_CHART_ALLOW_EXCEL_FEED_REQUEST to ePRI_PF_CHART_ALLOW_EXCEL_GRAPH_PUBLISHER.
        /// </summary>
        public bool AllowExcel = false;
        /// <summary>
        /// Stay at -1 unless the constructor receives the view type "NormalChart" or
        /// "CompactChart".
        /// </summary>
        private int m_nWidth = -1; private int m_nHeight = -1;
        private bool m_bIsSymblSrchPanelVisible = false;
        private bool m_bIsTitileVisible = true;
        private int m_nSymbolSearchPanelHeight;
        Size m_objDockSize = new Size();

        public string m_strLabel = "ENTER HEADING HERE";

        public int m_nInstrumentType = 0;
        public int m_nContractType = 0;
        public bool m_bWindowLoadCheck = false;
        public bool m_bWindowLoadCheckForPrev = false;
        private Hashtable m_objFeedDataHashTable = new Hashtable();
        Hashtable m_objScripDetailsHashTable = new Hashtable();

        public Size m_objDefaultSize = new Size(550, 346);
        public Point m_objDefaultLocation = new Point(234, 107);

        public string m_strFormula = "";
        public ArrayList m_objArrayListNew = new ArrayList();
        private NameValueCollection m_objSpreadWatchNVC = new NameValueCollection();
        /// <summary>
        /// With empty key info the title and tag are set to "Performance Chart" before the chart is
        /// initialised; with key info the instance counter is incremented first. The constructor
        /// repeats these same two paths when the default-load setting is 0.
        /// </summary>
        public void InitializeWorksheetChart(string f_strtitle)
        {
            if (m_strKeyInfo == "")
            {
                this.Text = "Performance Chart";
                this.Tag = "Performance Chart";
                InitializeChartComponent();
                return;
            }
            // Only charts that carry key info add to the instance counter.
            m_nInstanceCount++;
            InitializeChartComponent();
        }


        private Hashtable m_objChartTitleHashTable = new Hashtable();
        Hashtable m_objContractTypeHashTable = new Hashtable();
        public StringBuilder m_stbChatrTemplate = new StringBuilder();
        StringBuilder m_stbPreviousChartKeyWithStar = new StringBuilder();
        StringBuilder m_stbCurrentChartKeyWithStar = new StringBuilder();

        public String m_strChartTemplate = "";

        public int m_nCount = 0;

        private Hashtable m_objFormulaHashTable = new Hashtable();

        private List <String>  m_objFormulaList = new List<String>();
       
        public bool m_bIsBasicSecurityTicker = false;

        private bool m_bIsBasicSecurity = false;
		 
        /// <summary>
        /// Static, so one table is shared by every chart form.
        /// </summary>
        public static Hashtable m_objScripTickerHasTable;
        public static Hashtable m_objSpreadTickerSymbolHasTable;
        /// <summary>
        /// Read once when the instance is created, so later changes to the common setting are not
        /// seen by this form.
        /// </summary>
        int m_bIsDataWindowAllowed = CCommonFunctions.IsCommonDataWindowAllowed;


        /// <summary>
        /// Restore bounds. WndProc saves them on move and size commands while the window is neither
        /// maximized nor minimized, and puts them back when leaving the maximized state and before
        /// a close.
        /// </summary>
        Size m_objRestoreSize;
        Point m_objLocation;

        public Hashtable m_objChartHashTable = new Hashtable();
        public Hashtable m_objChartTypeHashTable = new Hashtable();
        DateTime m_objReference = new DateTime(1980, 1, 1);

        private string m_strIsChartExist = "";
        public string m_strChartType = "";
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        public string m_strChartTitle = "";

        /// <summary>
        /// MDI children get custom handling of system commands, non-client mouse tooltips, WM_SIZE,
        /// WM_CLOSE and WM_CHARTDATA. Floating windows handle only WM_CHARTDATA. Branches that
        /// return consume the message, so base.WndProc never acts on it; every other message still
        /// reaches base.WndProc at the end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (IsMdiChild)
            {
                if (m.Msg == (int)TickerPlant_UI.WindowsMessages.WM_SYSCOMMAND)
                {
                    // SC_MAXIMIZE works as a toggle. From a non-maximized state it clears the
                    // minimized flag, sets the maximized flag and raises MaximizeWindowEvent; when
                    // already maximized it reapplies the saved size and location. Both paths
                    // return, so Windows itself never performs the maximize.
                    if ((int)m.WParam == (int)WindowsMessages.SC_MAXIMIZE)
                    {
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
                            Size = m_objRestoreSize;
                            Location = m_objLocation;
                            m_bMaximize = false;
                        }
                        // The symbol search list is hidden after either toggle branch, before the
                        // message is consumed.
                        m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                        return;
                    }
                    else if ((int)m.WParam == (int)WindowsMessages.SC_MINIMIZE)
                    {
                        // Only the flags change here. The message falls through to base.WndProc,
                        // which performs the real minimize.
                        if (!m_bMinimize)
                        {
                            m_bMinimize = true;
                        }
                        m_bMaximize = false;
                    }
                    else if ((int)m.WParam == (int)WindowsMessages.SC_RESTORE)
                    {
                        // Uses the same toggle as SC_MAXIMIZE, so the result depends on
                        // m_bMaximize and not on the window's state. For example, restoring a
                        // minimized window whose maximized flag is false sets the flag and raises
                        // MaximizeWindowEvent. Unlike maximize, this branch does not hide the
                        // symbol search list.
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
                            if (m_bMinimize)
                            {
                                m_bMinimize = false;
                            }
                            Size = m_objRestoreSize;
                            Location = m_objLocation;
                            m_bMaximize = false;
                        }
                        return;
                    }
                    else if ((int)m.WParam == (int)WindowsMessages.SC_MOVE)
                    {
                        // While maximized, the move is consumed so the window stays put. Otherwise
                        // the current size and location are saved before base.WndProc runs the
                        // move, so the saved bounds are the ones from before it.
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_SIZE)
                    {
                        // Sizing follows the same rule as moving: consumed while maximized, and
                        // bounds saved first when the window is neither maximized nor minimized.
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_MINIMIZE_RIGHT)
                    {
                        // This and the following directional size and snap commands repeat the
                        // SC_MOVE rule exactly: consume while maximized, otherwise save the bounds
                        // before base handling.
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_MAXIMIZE_RIGHT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_MINIMIZE_LEFT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_MAXIMIZE_LEFT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_SIZE_LEFT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_SIZE_UPPER_LEFT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_SIZE_UPPER_RIGHT)
                    {
                        if (m_bMaximize)
                        {
                            m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            return;
                        }
                        else if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = Location;
                        }
                    }

                    else if ((int)m.WParam == (int)WindowsMessages.SC_CLOSE)
                    {
                        // While maximized, the maximized flag is cleared and the close command
                        // passes on to base.WndProc. In any other state the window is put back at its
                        // restore bounds before closing, so the closing size and location are the
                        // normal ones.
                        if (m_bMaximize)
                        {
                            m_bMaximize = false;
                        }
                        else
                        {
                            m_bMinimize = false;
                            Size = m_objRestoreSize;
                            Location = m_objLocation;
                        }
                    }
                }

                else if (m.Msg == (int)WindowsMessages.WM_NCMOUSEMOVE)
                {
                    // Hit-test code 2 in wParam is the caption (HTCAPTION). A minimized child
                    // whose caption is hovered shows its Text through the shared tooltip handler,
                    // called asynchronously with BeginInvoke, and only when the shared tooltip is
                    // inactive.
                    if (m.WParam == new IntPtr(2) && WindowState == FormWindowState.Minimized && CCommonFunctions.m_tool.Active == false)
                    {
                        // The per-window tip is created on first use and kept until the
                        // mouse-leave branch disposes it.
                        if (m_tip == null)
                        {
                            m_tip = new ExToolTip();
                        }
                        CCommonFunctions.m_Tooltiphandler.BeginInvoke(Text, 3000, MdiParent, m_tip, null, null);
                    }
                }
                else if (m.Msg == (int)WindowsMessages.WM_NCMOUSELEAVE)
                {
                    // On leaving a minimized caption with the shared tooltip active, the
                    // per-window tip is deactivated and disposed, and the shared tooltip is
                    // cleared and deactivated.
                    if (WindowState == FormWindowState.Minimized && CCommonFunctions.m_tool.Active == true)
                    {
                        if (m_tip != null)
                        {
                            m_tip.Active = false;
                        }
                        CCommonFunctions.m_tool.RemoveAll();
                        CCommonFunctions.m_tool.Active = false;
                        if (m_tip != null)
                        {
                            m_tip.Dispose();
                            m_tip = null;
                        }
                    }
                }
                else if (m.Msg == (int)WindowsMessages.WM_SIZE)
                {
                    // wParam 0 is SIZE_RESTORED; a restore deactivates the shared tooltip.
                    if (m.WParam == new IntPtr(0))
                    {
                        if (CCommonFunctions.m_tool.Active == true)
                        {
                            CCommonFunctions.m_tool.Active = false;
                        }
                    }
                }
                else if (m.Msg == (int)WindowsMessages.WM_CLOSE)
                {
                    {
                        CCommonFunctions.m_tool.Active = false;
                    }
                }
                else if (m.Msg == (int)WindowsMessages.WM_CHARTDATA)
                {
                    m_objCommonChartDataWindow = new CDSChartDataWindow();
                    m_objCommonChartDataWindow.m_nChartType = 2;
                    // Requires a loaded document that contains the "Chart" element; if either is
                    // absent the access throws, and this method does not catch it.
                    m_objCommonChartDataWindow.m_strData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData");
                    CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                }
            }
            else
            {
                // Floating windows still answer chart data requests in the same way as MDI
                // children.
                if (m.Msg == (int)WindowsMessages.WM_CHARTDATA)
                {
                    m_objCommonChartDataWindow = new CDSChartDataWindow();
                    m_objCommonChartDataWindow.m_nChartType = 2;
                    m_objCommonChartDataWindow.m_strData = ((string)(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData")));
                    CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                }
            }
            // Reached by every message that no branch above consumed with return.
            base.WndProc(ref m);
        }
        public string Exchange
        {
            get { return m_strExchange; }
            set { m_strExchange = value; }
        }
        public string Symbol
        {
            get { return m_strSymbol; }
            set { m_strSymbol = value; }
        }

        /// <summary>
        /// Backing fields for Exchange and Symbol; both start empty.
        /// </summary>
        string m_strExchange = string.Empty;
        string m_strSymbol = string.Empty;
        object[] m_objArg = new object[16];

        /// <summary>
        /// Filled by the constructor from the proxy registry values; they stay empty when no proxy
        /// address is configured.
        /// </summary>
        string m_strProxyIP = "";
        string m_strProxyPort = "";
        string m_strProxyUserId = "";
        string m_strProxyPasword = "";

        public Hashtable m_objTempHashForContractType = new Hashtable();
        public Hashtable m_objTempHashForTitle = new Hashtable();

        private bool m_bChartNavigating = true;

        /// <summary>
        /// Proxy settings and privileges are read before InitializeComponent. Designer controls are
        /// touched only after it, because they do not exist before that call.
        /// </summary>
        public CFrmPerformanceChart(tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, string f_strSessionId, string f_strKey, int f_nContractType, string f_strChartkey, int f_nSegmentId, string f_strChartTitle, string f_strViewType, int f_nMDIWidth, int f_nMDIHeight, string f_strChartScreenString, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure,bool f_bUseChartCustomTimings)
        {
            UseChartCustomTimings = false;
            // The address is split on ':' into host and port, so "host:8080" gives "host" and
            // "8080". With fewer than two pieces the host and port stay empty, but the user id and
            // password are still copied; pieces after the second are ignored.
            if (f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
            {
                string[] l_stProxyNames;
                l_stProxyNames = f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Split(new char[] { ':' });
                if (l_stProxyNames.Length >= 2)
                {
                    m_strProxyIP = l_stProxyNames[0];
                    m_strProxyPort = l_stProxyNames[1];
                }
                m_strProxyUserId = f_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;
                m_strProxyPasword = f_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue;
            }
            // Stops at the first privilege for which IsUserPrivilegesAllowed returns 1. AllowExcel
            // stays false if none in the range is granted.
            for (int l_nCount = (int)UserPrivilegesType.ePRI_PF_CHART_ALLOW_EXCEL_FEED_REQUEST; l_nCount <= (int)UserPrivilegesType.ePRI_PF_CHART_ALLOW_EXCEL_GRAPH_PUBLISHER; l_nCount++)
            {
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt32(UserPrivilegesCheckType.e_CHECK_CHART), l_nCount))
                {
                    AllowExcel = true;
                    break;
                }
            }

            InitializeComponent();
            m_nSymbolSearchPanelHeight = 0;
            // A title containing "Performance Chart" keeps only the trimmed text after its first
            // ':'. For example, "Performance Chart : ABC" gives "ABC". With no colon, IndexOf
            // returns -1, so Substring(0) keeps the whole title, trimmed.
            if (f_strChartTitle.Contains("Performance Chart"))
            {
                m_strChartTitle = f_strChartTitle.Substring(f_strChartTitle.IndexOf(":") + 1).Trim();
            }
            else
            {
                m_strChartTitle = f_strChartTitle;
            }
            m_strChartScreenString = f_strChartScreenString;
            m_stInfoFeedLogOnResponse = f_stInfoFeedLogOnResponse;
            m_strSessionId = f_strSessionId;
            m_strKeyInfo = f_strKey;
            m_nContractType = f_nContractType;
            m_strChartKey = f_strChartkey;
            m_nSegmentId = f_nSegmentId;
            // The size is a fraction of the MDI area: NormalChart uses 80% by 70%, so a 1000 x 800
            // area gives 800 x 560. CompactChart uses 70% by 45%, giving 700 x 360. Any other view
            // type leaves the view type empty and both sizes at -1.
            if (f_strViewType == "NormalChart")
            {
                m_strViewTpye = "NormalChart";
                m_nWidth = Convert.ToInt32(f_nMDIWidth * 0.80);
                m_nHeight = Convert.ToInt32(f_nMDIHeight * 0.70);
            }
            else if (f_strViewType == "CompactChart")
            {
                m_strViewTpye = "CompactChart";
                m_nWidth = Convert.ToInt32(f_nMDIWidth * 0.70);
                m_nHeight = Convert.ToInt32(f_nMDIHeight * 0.45);
            }


            m_objTickerPlantPanelSymblSearch.m_EventDataProcess += new FennoRel.CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);
            System.Collections.Specialized.NameValueCollection l_objAppSettings;
            l_objAppSettings = System.Configuration.ConfigurationSettings.AppSettings;

            // The EmbeddedChart app setting must exist. A missing key returns null, and ToString
            // then throws in the constructor.
            m_strChartType = l_objAppSettings["EmbeddedChart"].ToString();
            ShiftDropDownToThis();
            this.m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
            this.m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
            // The logon response user id is cleaned of trailing null characters before it is
            // stored.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);

            m_objTickerPlantSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            m_PanelSymbolSearch.Visible = false;
            m_nSymbolSearchPanelHeight = 0;

            #region Label

            // Captures the starting window state and label panel height after InitializeComponent
            // has created the controls.
            m_objwindowstate = this.WindowState;
            m_nLabelHeight = m_PanelLabel.Height;
           
            #endregion
            m_nSymbolSearchPanelHeight = 0;
            this.Text = "Performance Chart";
            this.Tag = "Performance Chart";

            // When the default-load setting is 0, the chart is initialised right away, using the
            // same rules as InitializeWorksheetChart. The basic-security flag and the window icon
            // are set in every case.
            if (CCommonFunctions.IsDefaultChartLoadConfig == 0)
            {
                // Marks the chart as loaded during construction; PrePushvisiblityCall accepts this
                // flag in place of m_bWindowLoadCheck.
                m_bWindowLoadCheckForPrev = true;
                if (m_strKeyInfo == "")
                {
                    this.Text = "Performance Chart";
                    this.Tag = "Performance Chart";
                    InitializeChartComponent();
                }
                else
                {
                    m_nInstanceCount++;
                    InitializeChartComponent();
                }
            }
            #region Added For  BasicSecurity Ticker
            // Set to true on every construction, whichever load path was taken.
            m_bIsBasicSecurity = true;
            #endregion
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
           
        }

        /// <summary>
        /// The load flags are read from this instance, while the browser checks and the call act on
        /// the form passed in. "1" is pushed only when a load flag is set and the browser, its
        /// document and the document's active element all exist. Any exception, such as a missing
        /// "Chart" element, is logged rather than thrown.
        /// </summary>
        public void PrePushvisiblityCall(CFrmPerformanceChart l_objPerformanceChart)
        {
            try
            {
                if (m_bWindowLoadCheck == true || m_bWindowLoadCheckForPrev == true)
                {
                    if (l_objPerformanceChart.m_objWebBrowserChart != null)
                    {
                        if (l_objPerformanceChart.m_objWebBrowserChart.Document != null)
                        {
                            if (l_objPerformanceChart.m_objWebBrowserChart.Document.ActiveElement != null)
                            {
                                l_objPerformanceChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                            }
                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "PrePushvisiblityCall()", l_objException.Message, (short)TickerPlant_Global.EnumErrorLogType.e_ERR_ERROR);
            }

        }
        /// <summary>
        /// Pushes "0" after checking only that the document exists. A null browser or a missing
        /// "Chart" element throws, and the catch block logs the exception instead of passing it to
        /// the caller.
        /// </summary>
        public void PushVisiblityFor0(CFrmPerformanceChart l_objPerformanceChart)
        {
            try
            {
                if (l_objPerformanceChart.m_objWebBrowserChart.Document != null)
                {
                    l_objPerformanceChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "0" });
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "PushVisiblityFor0()", l_objException.Message, (short)TickerPlant_Global.EnumErrorLogType.e_ERR_ERROR);
            }
        }

    }
}
