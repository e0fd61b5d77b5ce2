/*
 * Hosts an arbitrage watch grid as a form that the main window treats like the other windows
 * behind IGeneralUIWindow. Its events hand work such as workspace saving, floating, linking,
 * symbol lookup and charting to subscribers. Its public properties wrap private state fields that
 * are saved and restored with the workspace. When the form is an MDI child, WndProc intercepts
 * system sizing, move, minimize, maximize and restore commands and keeps its own maximize and
 * minimize flags plus saved restore bounds. The constructor reads chart paths from configuration,
 * applies display properties with default colors and fonts filled in, creates brushes and fonts,
 * and wires the virtual-mode list view events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections;
using TickerPlant_CCIL;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch :System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>Event occurs when save work space in profile or in default.prop</summary>
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        /// <summary>Event occurs when user ID is to be sent</summary>
        public event m_objGetUserId m_eventGetUserId;
        /// <summary>Event occurs when floating is to be called</summary>
        public event m_objFloatWindow m_eventFloatWindow;
        /// <summary>Event occurs when UNFloating is to be called</summary>
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        /// <summary>Event occurs when MarketWatch VisualSettings needs to be changed</summary>
        public event m_objArbitrageWatchVisualSettingsProcess m_eventArbitrageWatchVisualSettingsProcess;
        /// <summary>CallBack for Applying Column profiles</summary>
        public event m_objApplyProfile m_eventApplyProfile;
        /// <summary>Event occurs when Symbol is to be returned</summary>
        public event m_objGetMCXSymbol m_eventGetSymbol;
        /// <summary>Event occurs when Series is to be returned</summary>
        public event m_objGetMCXIdentifierOfTheUnderlying m_eventGetIdentifierOfTheUnderlying;
        /// <summary>Event occurs when Configuration Symbol use to communicate with child form.</summary>
        public event m_objArbitrageWatchConfiguration m_eventArbitrageWatchConfiguration;
        /// <summary>Event occurs when Expiry Date is to be returned</summary>
        public event m_objGetMCXSEExpiryDate m_eventGetExpiryDate;
     
        /// <summary>
        /// Event of the m_objGetNCXExpiryDate delegate type, paired with the NCX symbol event
        /// below; it is declared here with no summary of its own.
        /// </summary>
        public event m_objGetNCXExpiryDate m_eventGetNCXExpiryDate;
        /// <summary>Event occurs when User enters a NCX Symbol in (Arbitrage Watch )</summary>
        public event m_objGetNCXSymbol m_eventGetNCXSymbol;

        /// <summary>
        /// Event of the m_objCallArbitrageCustomChart delegate type; m_strChartWebURL and
        /// m_strChartTemplateURL, read in the constructor, hold the chart paths kept by this
        /// window.
        /// </summary>
        public event m_objCallArbitrageCustomChart m_eventCallArbitrageCustomChart;

        public event m_objCallSelectChart m_eventCallSelectChart;

        /// <summary>Event occurs when Visual Settings are to be changed</summary>
        public event VisualSettingsChanged VisualSettingsChangedEvent;

        /// <summary>Event occurs when MarketWatch is to be Linked</summary>
        public event m_DelLinked m_eventLinked;
        /// <summary>Event occurs when MarketWatch is to be Unlinked</summary>
        public event m_DelUnlinked m_eventUnlinked;
        /// <summary>Event occurs when Market Watch Row is Double Clicked</summary>
        public event m_DelArbitrageRowDoubleClick m_eventArbitrageRowDoubleClick;

        /// <summary>To Know if MarketWatch is Linked or not</summary>
        public bool IsLinkArbitrageWatch
        {
            // Plain pass-through to m_bIsLinkArbitrgWtch; setting it does not itself raise
            // m_eventLinked or m_eventUnlinked.
            get { return m_bIsLinkArbitrgWtch; }
            set { m_bIsLinkArbitrgWtch = value; }
        }
        /// <summary>To know if MarketWatch Sorted(or not sorted)</summary>
        public bool IsSortApply
        {
            get { return m_bIsSortApply; }
            set { m_bIsSortApply = value; }
        }
        /// <summary>To know the Sort Type (If sorted) </summary>
        public bool IsAscending
        {
            get { return m_bIsAscending; }
            set { m_bIsAscending = value; }
        }
        /// <summary>To Know the Column to be Sorted on</summary>
        public int SortColumnId
        {
            // Backed by m_nSortColumnId, which starts at -1, a value below any valid column index.
            get { return m_nSortColumnId; }
            set { m_nSortColumnId = value; }
        }
        /// <summary>Whether the window is scrollable</summary>
        public bool Scrollable
        {
            get { return m_bScrollable; }
            set { m_bScrollable = value; }
        }
        /// <summary>Number of instances</summary>
        public static int InstanceCount
        {
            // Static, so the count is shared by every arbitrage watch window; the constructor
            // increments it only after the column info check passes, and the public setter lets
            // other code change it directly.
            get { return m_nInstanceCount; }
            set { m_nInstanceCount = value; }
        }
        /// <summary>Portfolio Name To Restore MarketWatch Symbols</summary>
        public string PortfolioName
        {
            get { return m_strPortfolioName; }
            set { m_strPortfolioName = value; }
        }
        /// <summary>Profile Name OF MarketWatch</summary>
        public string ColumnProfile
        {
            // Backed by m_strColumnProfileName, which is kept separate from m_strProfileName and
            // m_strPortfolioName.
            get { return m_strColumnProfileName; }
            set { m_strColumnProfileName = value; }
        }
        /// <summary>If changed by user instead of default by software then true</summary>
        public bool AutoFitChanged
        {
            // The constructor sets this from CUIFunctions.AllowSizeColumn, so a new window starts
            // with the application-wide setting.
            set { m_bAutoFitChanged = value; }
            get { return m_bAutoFitChanged; }
        }
        /// <summary>Changesize of the MarketWatch on change in Rectangle Size</summary>
        public int ChangeSize
        {
            // The constructor overwrites the initial value of 1 with the display properties'
            // m_nExtraSpace.
            get { return m_nChangeSize; }
            set { m_nChangeSize = value; }
        }
        /// <summary>Is this MarketWatch converted to ExcelWatch or not</summary>
        public bool IsExcelWatch
        {
            get { return m_bIsExcelWatch; }
            set { m_bIsExcelWatch = value; }
        }
        /// <summary>Is Header of this MarketWatch Visible</summary>
        public bool IsHeaderVisible
        {
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }
        /// <summary>Is Title of this MarketWatch Visible</summary>
        public bool IsTitleVisible
        {
            get { return m_bIsTitileVisible; }
            set { m_bIsTitileVisible = value; }
        }
        /// <summary>Is this MarketWatch Floating</summary>
        public bool IsFloat
        {
            get { return m_bIsFloat; }
            set { m_bIsFloat = value; }
        }
        /// <summary>Are Symbol Labels Visible</summary>
        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }
        /// <summary>Whether TickColor Fore or Back</summary>
        public bool TickColorForBackGround
        {
            // The constructor overwrites this from CUIFunctions.MktWatchTickColorForBackGround, so
            // the field initializer of true only applies if construction stops early.
            get { return m_bTickColorForBackground; }
            set { m_bTickColorForBackground = value; }
        }
        /// <summary>Is the Column Header Visible</summary>
        public bool ColumnHeaderVisible
        {
            get { return m_bColumnHeaderVisible; }
            set { m_bColumnHeaderVisible = value; }
        }
        /// <summary>To Zoom the Selected Row</summary>
        public bool ZoomSelectedRow
        {
            // Read in the constructor before anything in it assigns the field, so the zoom font
            // there follows the field's initial value.
            get { return m_bZoomSelectedRow; }
            set { m_bZoomSelectedRow = value; }
        }
        /// <summary>Floating location of the window</summary>
        public System.Drawing.Point m_bDockLocation
        {
            // Point value despite the m_b prefix; exposes m_objDockLocation.
            get { return m_objDockLocation; }
            set { m_objDockLocation = value; }
        }
        /// <summary>Floating size of the window</summary>
        public System.Drawing.Size m_bDockSize
        {
            get { return m_objDockSize; }
            set { m_objDockSize = value; }
        }
        /// <summary>To Know Its Cursor Location</summary>
        public System.Drawing.Point m_bLocation
        {
            // Despite the summary, WndProc fills m_objLocation with the form's Location (not a
            // cursor position), together with the restore size, and reapplies it when the window
            // is restored.
            get { return m_objLocation; }
            set { m_objLocation = value; }
        }
        /// <summary>The restore size of the Window as Docked</summary>
        public System.Drawing.Size m_bRestoreSize
        {
            // WndProc records this size when a size or drag starts and reapplies it on restore or
            // on a second maximize; the workspace maximize path resets it to m_objDefaultSize.
            get { return m_objRestoreSize; }
            set { m_objRestoreSize = value; }
        }
        /// <summary>The method to return Name of the Window</summary>
        public string GetWindowName()
        {
            // Returns the same literal as the static GetArbitrageWatchString, so callers with or
            // without an instance get the same window name.
            return "CfrmArbitrageWatch";
        }
        /// <summary>Returns the Market Watch ListView Control :</summary>
        public CListViewControl MarketWatchListView
        {
            // Read-only; gives callers direct access to the list view, including its virtual-mode
            // events wired in the constructor.
            get { return m_ListViewControl; }
        }
        /// <summary>Handle the events for window messages.</summary>
        /// <param name="m"> </param>
        protected override void WndProc(ref Message m)
        {
            // Win32 WM_SYSCOMMAND message and system command codes; SC_DRAGMOVE and
            // SC_MAXIMIZE_CAPTION are the move and maximize codes with the caption hit-test value
            // in their low bits, as sent for a caption drag and a caption double-click.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_SIZE = 0xF000;
            const int SC_DRAGMOVE = 0xF012;
            const int SC_MINIMIZE = 0xf020;
            const int SC_MAXIMIZE = 0xf030;
            const int SC_MAXIMIZE_CAPTION = 0xF032;
            const int SC_RESTORE = 0xF120;

            // Only MDI children get the custom handling; a window that is not an MDI child passes
            // every message straight to base.WndProc.
            if (this.IsMdiChild)
            {
                switch (m.Msg)
                {
                    case WM_SYSCOMMAND:
                        // Windows uses the low four bits of a system command internally, so the
                        // restore code is masked to 0xFFF0; the other cases match exact values,
                        // which is why each sizing-edge variant from SC_SIZE+1 to SC_SIZE+8 is
                        // listed separately and plain SC_SIZE is not caught.
                        int Wmsg = (int)m.WParam;
                        if ((Wmsg & 0xFFF0) == SC_RESTORE)
                        {
                            Wmsg = SC_RESTORE;
                        }
                        switch (Wmsg)
                        {
                            case SC_SIZE + 1:
                            case SC_SIZE + 2:
                            case SC_SIZE + 3:
                            case SC_SIZE + 4:
                            case SC_SIZE + 5:
                            case SC_SIZE + 6:
                            case SC_SIZE + 7:
                            case SC_SIZE + 8:
                            case SC_DRAGMOVE:
                                {
                                    // Returning here skips base.WndProc, so the command is dropped
                                    // and a window marked maximized cannot be resized or dragged.
                                    if (m_bMaximize)
                                    {
                                        return;
                                    }
                                    // First size or move after a minimize: the minimize flag is
                                    // cleared and, if the window had been maximized earlier, the
                                    // maximize flag is set again; the restore bounds are not
                                    // overwritten in this case, so the ones saved before the
                                    // minimize remain.
                                    if (m_bMinimize)
                                    {
                                        if (m_bIsMaximized)
                                        {
                                            m_bMaximize = true;
                                        }
                                        m_bMinimize = false;
                                    }
                                    else
                                    {
                                        // Saved before base.WndProc runs the size or move, so the
                                        // restore bounds are those at the start of the most recent
                                        // drag, e.g. a 600x300 window dragged to 800x400 keeps
                                        // 600x300 until the next drag starts.
                                        this.m_objRestoreSize = this.Size;
                                        this.m_objLocation = this.Location;
                                    }
                                    break;
                                }
                            case SC_MAXIMIZE:
                                {
                                    // Every SC_MAXIMIZE path returns without calling base.WndProc,
                                    // so the system's own MDI maximize never runs; this branch
                                    // only raises the save-workspace event and updates flags and
                                    // bounds, without resizing the form.
                                    if (m_bIscomingFromWorkSpace)
                                    {
                                        if (this.m_eventProcessMenuItemSaveWorkSpace != null)
                                            this.m_eventProcessMenuItemSaveWorkSpace(this);
                                        m_bIscomingFromWorkSpace = false;
                                        m_bMaximize = true;
                                        m_bIsMaximized = true;
                                        m_bIsRestored = false;
                                        // On a maximize coming from a workspace load, the restore
                                        // bounds fall back to the defaults, 716x332 at (5,0),
                                        // because no earlier drag has saved real ones.
                                        this.m_objRestoreSize = this.m_objDefaultSize;
                                        this.m_objLocation = this.m_objDefaultLocation;
                                    }
                                    else if (!m_bMaximize)
                                    {
                                        // Maximize from the normal or minimized state: clears
                                        // minimize and sets m_bMaximize, but m_bIsMaximized and
                                        // m_bIsRestored change only when a save-workspace
                                        // subscriber exists.
                                        if (m_bMinimize)
                                        {
                                            m_bMinimize = false;
                                        }
                                        m_bMaximize = true;
                                        if (this.m_eventProcessMenuItemSaveWorkSpace != null)
                                        {
                                            this.m_eventProcessMenuItemSaveWorkSpace(this);
                                            m_bIsMaximized = true;
                                            m_bIsRestored = false;
                                        }
                                    }
                                    else
                                    {
                                        // A maximize request while already marked maximized works
                                        // as a toggle: the saved size and location are reapplied,
                                        // the flags are set to restored and the window is raised
                                        // above its MDI siblings.
                                        this.Size = this.m_objRestoreSize;
                                        this.Location = this.m_objLocation;
                                        this.m_bMaximize = false;
                                        this.m_bIsRestored = true;
                                        this.m_bIsMaximized = false;
                                        BringToFront();
                                    }
                                    // Cleared on every path, so the workspace branch can run at
                                    // most once per workspace request.
                                    m_bIscomingFromWorkSpace = false;
                                    return;
                                }
                            case SC_MAXIMIZE_CAPTION:
                                {
                                    // Caption double-click follows the same toggle as SC_MAXIMIZE
                                    // but has no workspace branch and does not call BringToFront;
                                    // in the restore direction it also clears a leftover minimize
                                    // flag.
                                    if (!m_bMaximize)
                                    {
                                        if (m_bMinimize)
                                        {
                                            m_bMinimize = false;
                                        }
                                        m_bMaximize = true;
                                        if (this.m_eventProcessMenuItemSaveWorkSpace != null)
                                        {
                                            this.m_eventProcessMenuItemSaveWorkSpace(this);
                                            m_bIsMaximized = true;
                                            m_bIsRestored = false;
                                        }
                                    }
                                    else
                                    {
                                        if (m_bMinimize)
                                        {
                                            m_bMinimize = false;
                                        }
                                        this.Size = this.m_objRestoreSize;
                                        this.Location = this.m_objLocation;
                                        this.m_bMaximize = false;
                                        this.m_bIsMaximized = false;
                                        this.m_bIsRestored = true;
                                    }
                                    return;
                                }
                            case SC_MINIMIZE:
                                {
                                    // Minimize clears m_bMaximize but leaves m_bIsMaximized, so
                                    // the first size or move after the minimize (the sizing branch
                                    // above) can mark the window maximized again; break lets
                                    // base.WndProc perform the real minimize.
                                    if (!m_bMinimize)
                                    {
                                        m_bMinimize = true;
                                    }
                                    this.m_bMaximize = false;
                                    break;
                                }
                            case SC_RESTORE:
                                {
                                    // Restore is ignored while the window is marked maximized,
                                    // since the form never entered the system maximized state.
                                    if (m_bMaximize)
                                    {
                                        return;
                                    }
                                    m_bMinimize = false;
                                    // The saved bounds are applied before base.WndProc processes
                                    // the restore, so the window comes back at the size and
                                    // location recorded at the start of the last size or drag.
                                    this.Size = this.m_objRestoreSize;
                                    this.Location = this.m_objLocation;
                                    this.m_bIsMaximized = false;
                                    this.m_bIsRestored = true;
                                    break;
                                }
                        }
                        break;
                    case 0xA0:
                        // Only when WParam is 2, the window is minimized and the shared tooltip is
                        // inactive, the window text is passed to m_Tooltiphandler through
                        // BeginInvoke with 3000, the MDI parent and m_tip; the null callback and
                        // state mean the call returns at once and its result is never collected.
                        if (m.WParam == new IntPtr(2) &&
                                this.WindowState == FormWindowState.Minimized && !CCommonFunctions.m_tool.Active)
                        {
                            CCommonFunctions.m_Tooltiphandler.BeginInvoke(this.Text, 3000, this.MdiParent, m_tip, null, null);
                        }
                        break;
                    case 0x02A2:
                        // For a minimized window this turns off the shared tooltip that the branch
                        // above may have started.
                        if (this.WindowState == FormWindowState.Minimized && CCommonFunctions.m_tool.Active)
                        {
                            CCommonFunctions.m_tool.Active = false;
                        }
                        break;
                    case 0x5:
                        // Deactivates the shared tooltip only when WParam is 0 and it is currently
                        // active.
                        if (m.WParam == new IntPtr(0) && CCommonFunctions.m_tool.Active)
                            CCommonFunctions.m_tool.Active = false;
                        break;
                    case 0x10:
                        // Deactivates the shared tooltip unconditionally for this message.
                        CCommonFunctions.m_tool.Active = false;
                        break;
                    default:
                        break;
                }
            }
            // Reached by every message except the system commands that returned early, so
            // minimize, size, move and unmasked commands still get default processing.
            base.WndProc(ref m);
        }
        /// <summary>The Method Called to return Form bounds:</summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }
        /// <summary>The Method to Get windowstate:</summary>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        /// <summary>Method to return the ArbitrageWatch string</summary>
        public static string GetArbitrageWatchString()
        {
            return "CfrmArbitrageWatch";
        }
        /// <summary>
        /// Public, so the selected configuration name can be read and set by the code that opens
        /// this window.
        /// </summary>
        public string m_strSelectedConfiguration = "";
        string m_strTimeFormat = "";
        string m_strDateTimeFormat = "";
        string m_strSearchInMktWatch = "";
        /// <summary>For Changing MarketWatch Background Color depend on Percentage Change of symbol</summary>
        public int m_nNetchgPerchgColorOn = 1; // 1 - default -  Netchng , 2 - perchng
        DateTime m_objReference = new DateTime(1980, 1, 1);
        /// <summary>collection of the FTCODE And Market</summary>
        public System.Collections.Hashtable m_objHashTableMarketFTCode = new Hashtable();
        /// <summary>For collecting list of FT code and broadcast Key</summary>
        public System.Collections.Hashtable m_objFTCodeAndBroadCastKeyHash = new Hashtable();
        /// <summary>Collection Of Market And Its Piture position.</summary>
        public System.Collections.Hashtable m_objMarketDifferentPictureHash = new Hashtable();
        /// <summary>Collection Of FTCode and Pic for 1 MIN.</summary>
        public System.Collections.Hashtable m_objFTCodeAnd1MHash = new Hashtable();
        /// <summary>Collection Of FTCode and Pic for 2 MIN.</summary>
        public System.Collections.Hashtable m_objFTCodeAnd2MHash = new Hashtable();
        /// <summary>Collection Of FTCode and Series.</summary>
        public System.Collections.Hashtable m_objFTCodeAndSeries = new Hashtable();
        /// <summary>A Hashtable with a key containg the symbol.</summary>
        public System.Collections.Hashtable m_objSymbolAndIdentifierUnderlying = new Hashtable();
        /// <summary>Holds list of contract and type.</summary>
        public System.Collections.Hashtable m_objKeyAndContractType = new System.Collections.Hashtable();
        /// <summary>For handling no price condition</summary>
        public System.Collections.Hashtable m_objMarketPictureHash = new System.Collections.Hashtable();
        /// <summary>For corresponding row number and associated broadcast index class for MKW</summary>
        public System.Collections.Hashtable m_objMarketPictureHashforOwnerDraw = new System.Collections.Hashtable();
        /// <summary>VirtualMode MarketWatch</summary>
        public System.Collections.Hashtable m_objMarketPictureHashforVirtualMode = new System.Collections.Hashtable();
        /// <summary>A Hashtable with a key containg the FTCode of forex and fx contributed symbol(m_objTPContributeForexSpotHash).</summary>
        public System.Collections.Hashtable m_objTPContributeForexSpotHash = new Hashtable();
        /// <summary>A Hashtable with a key containg the symbol and TradeDate.</summary>
        public System.Collections.Hashtable m_objSymbolHashTable = new Hashtable();
        /// <summary>Holds the profile name for MarketWatch.</summary>
        public string m_strProfileName = "";
        /// <summary>Holds the attribute object of the window.</summary>
        public CArbitrageWatchAttribute m_objMarketWatchAttribute = new CArbitrageWatchAttribute();
        /// <summary>This Strng contains the Profile folder path</summary>
        private string m_strPortFolioFolderPath = "";
        /// <summary>To Know Its Size</summary>
        private System.Drawing.Size m_objDockSize = new Size();
        /// <summary>To know if Marketwatch Title is Visible</summary>
        private bool m_bIsTitileVisible = true;
        /// <summary>To know if the Header is Visible</summary>
        private bool m_bIsHeaderVisible = true;
        /// <summary>Default Size of Market Watch Window</summary>
        public System.Drawing.Size m_objDefaultSize = new System.Drawing.Size(716, 332);
        /// <summary>Default Location of Market Watch Window</summary>
        public System.Drawing.Point m_objDefaultLocation = new System.Drawing.Point(5, 0);
        /// <summary>The Default Heading For the Window</summary>
        public string m_strHeading = "ENTER HEADING HERE";
        /// <summary>The Tooltip Control</summary>
        System.Windows.Forms.ToolTip m_objToolTip = new ToolTip();
        /// <summary>The Seperator Pen</summary>
        public System.Drawing.Pen m_objColumnSeperatorPen = new Pen(Color.Silver);
        /// <summary>The Seperator Brush</summary>
        public System.Drawing.Brush m_objSeperatorBrush = new SolidBrush(Color.Gray);
        /// <summary>Changesize of the MarketWatch on change in Rectangle Size</summary>
        int m_nChangeSize = 1;
        /// <summary>The Text for tool tip</summary>
        System.Text.StringBuilder m_strToolTipText = new System.Text.StringBuilder();
        
        /// <summary>Name of associated profile of this control :</summary>
        private string m_strPortfolioName = "";
        
        /// <summary>BlankRowsHashTable</summary>
        private Hashtable m_objBlankRowCollection = new Hashtable();
        /// <summary>True - TickColor For Back Ground, false  - TickColor For Fore Ground</summary>
        bool m_bTickColorForBackground = true;
        /// <summary>Whether to Show Trailing Zeros After DecimalPoint or Not. True - Show, False - Dont Show</summary>
        private bool m_bAllowTrailingZeros = true;
        /// <summary>User Scrollable/Not</summary>
        private bool m_bScrollable = true;
        /// <summary>Which Column to Sort on</summary>
        private int m_nSortColumnId = -1;
        /// <summary>this String contains the webPath of the chart files.</summary>
        public string m_strChartWebURL = "";
        /// <summary>this String contains the template path of the chart files.</summary>
        public string m_strChartTemplateURL = "";
        /// <summary>SpreadSheet Column Profile Name</summary>
        private string m_strColumnProfileName = "";
        /// <summary>
        /// Constructor : Initializes the Arbitrage Watch Window :
        /// </summary>
        /// <param name="f_objColumnInfo">Column Info</param>
        /// <param name="f_objMarketWatchAttribute">Window Attributes</param>
        /// <param name="f_nIsExcelWatch">Is Excel Watch</param>
        /// <param name="f_stMarketWatchProperTies">Display Properties</param>
        /// <param name="f_nArbitrageWatchType">Arbitrage Watch Type</param>
        public CfrmArbitrageWatch(CColumnInfo f_objColumnInfo, CArbitrageWatchAttribute f_objMarketWatchAttribute, short f_nIsExcelWatch, MarketWatchProperties f_stMarketWatchProperTies, short f_nArbitrageWatchType)
        {
            // ConfigurationSettings.AppSettings reads the appSettings section of the application
            // configuration file; the web path is read directly while the template path goes
            // through CCommonFunctions.ConfigurationSettings.
            System.Collections.Specialized.NameValueCollection objConfigAppSettings = System.Configuration.ConfigurationSettings.AppSettings;
            m_strChartWebURL = objConfigAppSettings["ChartWebPathURL"].ToString();
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
            // Both property fields start from the same parameter; every default filled in below is
            // written to both, so they agree on the defaulted values.
            m_stMarketWatchProperties = f_stMarketWatchProperTies;
            m_stLocalMarketWatchProperties = f_stMarketWatchProperTies;
            m_nArbitrageWatchType = f_nArbitrageWatchType;

            // A null column info is logged and construction stops before InitializeComponent, so
            // none of the later setup runs and the instance count is not incremented.
            if (f_objColumnInfo == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "CfrmArbitrageWatch()", "ColumnInfo is Null .", 3);
                return;
            }
            m_nInstanceCount++;

            InitializeComponent();
            // System.Timers.Timer with a 10000 ms interval; setting SynchronizingObject to the
            // form makes Elapsed run on the UI thread through the form's Invoke. The timer is
            // created but not started here.
            m_objTestTimer = new System.Timers.Timer(10000);
            m_objTestTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_objTimer_Tick);
            m_objTestTimer.SynchronizingObject = this;

            // Starts at 70% of the primary screen's working-area width and 45% of its height, e.g.
            // a 1920x1040 working area gives 1344x468.
            this.Width = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * 70) / 100;
            this.Height = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * 45) / 100;

            m_ListViewControl.Font = m_stMarketWatchProperties.m_ObjFont;
            // Zoom font grows with the row padding: extra space above 5 uses 1.33 times the size,
            // 3 to 5 uses 1.15 times, otherwise the same size, each bold; e.g. a 9 pt font with
            // extra space 6 gives 11.97 pt bold. Without zoom the list font itself is reused.
            if (ZoomSelectedRow)
            {
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                }
                else
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                }
            }
            else
            {
                m_objBigFont = m_ListViewControl.Font;
            }
            // Images are 1 pixel wide and as tall as the font height plus the extra space, e.g.
            // font height 14 and extra space 4 give 1x18.
            m_ImageList.ImageSize = new Size(1, m_ListViewControl.Font.Height + m_stMarketWatchProperties.m_nExtraSpace);

            m_ListViewControl.BackColor = m_stMarketWatchProperties.m_ObjBackColor;
            m_ListViewControl.ForeColor = m_stMarketWatchProperties.m_ObjForeColor;
            m_ListViewControl.GridLines = false;
            // Runs after the list view font and colors are set and before the tick and fore-color
            // brushes below are created.
            InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
            m_ObjUpTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjUpTickColor);
            m_ObjDownTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjDownTickColor);
            // The no-change brush uses the background color, so cells without a tick are painted
            // like the grid background.
            m_ObjNochangeTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjBackColor);
            m_ObjForeColorBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjForeColor);

            // Color.IsEmpty is true only for an unset Color; in that case the heading, the display
            // properties and the local properties all take the default label back color, so later
            // saves see a concrete value.
            if (m_stMarketWatchProperties.m_ObjLblBackColor.IsEmpty)
            {
                m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_stMarketWatchProperties.m_ObjLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_stLocalMarketWatchProperties.m_ObjLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            else
            {
                m_TxtBoxHeading.BackColor = m_stMarketWatchProperties.m_ObjLblBackColor;
            }

            if (m_stMarketWatchProperties.m_ObjLblForeColor.IsEmpty)
            {
                m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                m_stMarketWatchProperties.m_ObjLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                m_stLocalMarketWatchProperties.m_ObjLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            else
            {
                m_TxtBoxHeading.ForeColor = m_stMarketWatchProperties.m_ObjLblForeColor;
            }

            if (m_stMarketWatchProperties.m_ObjLblFont != null)
            {
                m_TxtBoxHeading.Font = m_stMarketWatchProperties.m_ObjLblFont;
            }
            else
            {
                // Tahoma 12 with style 1, which is FontStyle.Bold; three separate Font objects are
                // created so the heading and both property sets each hold their own.
                m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                m_stMarketWatchProperties.m_ObjLblFont = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                m_stLocalMarketWatchProperties.m_ObjLblFont = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
            }

            // Same fill-in pattern as the label colors: an unset even-row color is replaced by the
            // default in both property sets, and the brush is built from whichever color applies.
            if (m_stMarketWatchProperties.m_objEvenRowColor.IsEmpty)
            {
                m_objEvenRowBrush = new SolidBrush(CUIConstants.Terminal_MarketWatch_Default_EvenRowColor);
                m_stMarketWatchProperties.m_objEvenRowColor = CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
                m_stLocalMarketWatchProperties.m_objEvenRowColor = CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
            }
            else
            {
                m_objEvenRowBrush = new SolidBrush(m_stMarketWatchProperties.m_objEvenRowColor);
            }

            if (m_stMarketWatchProperties.m_objOddRowColor.IsEmpty)
            {
                m_objOddRowBrush = new SolidBrush(CUIConstants.Terminal_MarketWatch_Default_OddRowColor);
                m_stMarketWatchProperties.m_objOddRowColor = CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
                m_stLocalMarketWatchProperties.m_objOddRowColor = CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
            }
            else
            {
                m_objOddRowBrush = new SolidBrush(m_stMarketWatchProperties.m_objOddRowColor);
            }

            // The property is updated before the brush is built, so both branches produce a brush
            // of the color now stored in the properties.
            if (m_stMarketWatchProperties.m_objColumnBackColor.IsEmpty)
            {
                m_stMarketWatchProperties.m_objColumnBackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
                m_stLocalMarketWatchProperties.m_objColumnBackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
                m_objColumnBackColorBrush = new SolidBrush(m_stMarketWatchProperties.m_objColumnBackColor);
            }
            else
            {
                m_objColumnBackColorBrush = new SolidBrush(m_stMarketWatchProperties.m_objColumnBackColor);
            }

            if (m_stMarketWatchProperties.m_objColumnForeColor.IsEmpty)
            {
                m_stMarketWatchProperties.m_objColumnForeColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
                m_stLocalMarketWatchProperties.m_objColumnForeColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
                m_objColumnForeColorBrush = new SolidBrush(m_stMarketWatchProperties.m_objColumnForeColor);
            }
            else
            {
                m_objColumnForeColorBrush = new SolidBrush(m_stMarketWatchProperties.m_objColumnForeColor);
            }

            // The symbol default comes from CUIFunctions.SymbollForeColor rather than from
            // CUIConstants like the other colors.
            if (m_stMarketWatchProperties.m_objSymbolForeColor.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor);
            }

            // Matches the heading panel to the text box height so the panel fits exactly around
            // the heading after its font has been set.
            m_PanelHeading.Height = m_TxtBoxHeading.Height;
            m_objXMLDocReadFormFile = new XmlDocument();
            m_bPortfolioChanged = false;
            AutoFitChanged = CUIFunctions.AllowSizeColumn;
            ChangeSize = m_stMarketWatchProperties.m_nExtraSpace;

            // ListView raises RetrieveVirtualItem and SearchForVirtualItem only in virtual mode;
            // these handlers supply rows and searches when the list view runs that way.
            m_ListViewControl.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_ListViewControl_RetrieveVirtualItem);
            m_ListViewControl.SearchForVirtualItem += new SearchForVirtualItemEventHandler(m_ListViewControl_SearchForVirtualItem);

            m_strSearchInMktWatch = CUIFunctions.SearchInMktWatch;

            // A -1 result from SizeToFit is logged and construction stops, leaving the timer
            // interval, selection brushes, tick-color and precision settings and the icon at their
            // defaults.
            if (-1 == this.SizeToFit())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "CfrmArbitrageWatch()", "SizeToFit() Failed.", 3);
                return;
            }

            // Sets the interval of m_objTimer, which is separate from the m_objTestTimer created
            // above; neither is started here.
            m_objTimer.Interval = 10000;

            // An empty ContextMenu takes the place of the text box's built-in edit menu, so
            // right-clicking the heading shows no copy or paste items.
            m_TxtBoxHeading.ContextMenu = new System.Windows.Forms.ContextMenu();

            m_bTickColorForBackground = CUIFunctions.MktWatchTickColorForBackGround;
            m_objSelectionBackBrush = new SolidBrush(CUIFunctions.SelBackColorVS);
            m_objSelectionForeBrush = new SolidBrush(CUIFunctions.SelForecolorVS);
            m_bTransparentSelection = CUIFunctions.TransparentSelection;

            // NETCHANGE maps to its enum value; any other setting is treated as percentage change,
            // and either value is stored in the int field through a short cast.
            if (CUIFunctions.NetchgPerchgColorOn == enumNetChangeOnPercentageChange.NETCHANGE)
            {
                this.m_nNetchgPerchgColorOn = (short)enumNetChangeOnPercentageChange.NETCHANGE;
            }
            else
            {
                this.m_nNetchgPerchgColorOn = (short)enumNetChangeOnPercentageChange.PERCENTAGECHANGE;
            }



            m_bEnableTPPrecision = CUIFunctions.EnableTPPrecision;


            // The icon is set last, after every step that could return early.
            this.Icon = CCommonFunctions.GetIcon();
        }
    }
}
