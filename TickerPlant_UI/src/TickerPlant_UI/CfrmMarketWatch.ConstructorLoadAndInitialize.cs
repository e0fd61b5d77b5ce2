/*
 * Builds and runs a market watch window. The constructor reads the chart URLs from configuration
 * and copies the given display properties. It then creates the controls and fills each unset
 * colour or font with a default, writing that default back to both property sets. It also sizes
 * the columns and fills the column picker. InitializeMarketWatch, called from the constructor,
 * loads the columns, sort state, formats and attribute object; Load then builds per-user paths,
 * works out the restore geometry and menu checks, and only then hooks the size and location
 * handlers. Those handlers keep the last normal geometry and, for Excel RTD export, request
 * touch-line data again after a minimize; the rest sets the title, raises the data-needed event
 * and handles the portfolio menu items.
 */
#region Namespace Declerations
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Specialized;
using System.Configuration;
using System.Text;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI.Properties;
#endregion


namespace TickerPlant_UI
{
    #region Class Decleration
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        #region Private Variables

        private string m_strTimeFormat = "";
        private string m_strDateTimeFormat = "";

        /// <summary>
        /// Copied from CUIFunctions.SearchInMktWatch in the constructor, after the list view's
        /// virtual-item handlers are attached.
        /// </summary>
        private string m_strSearchInMktWatch = "";

        /// <summary>
        /// The constructor sets this to 1 when CUIFunctions.NetchgPerchgColorOn is 1 and to 2 for
        /// any other value, so only these two values occur after construction.
        /// </summary>
        public int m_nNetchgPerchgColorOn = 1;

        private DateTime m_objReference = new DateTime(1980, 1, 1);

        public Hashtable m_objHashTableMarketFTCode = new Hashtable();

        //News Button
        public Hashtable m_objHashTableNewsKey = new Hashtable();
        // Symbol Key, List of News Buttons
        private ArrayList m_objArrListOfNewsBtn = new ArrayList();

        /// <summary>
        /// Among these three tables, only the owner-draw one is read here: its keys are the scrips
        /// whose touch-line data is requested again when the window comes back from minimized.
        /// </summary>
        public Hashtable m_objMarketPictureHash = new Hashtable();
        public Hashtable m_objMarketPictureHashforOwnerDraw = new Hashtable();
        public Hashtable m_objMarketPictureHashforVirtualMode = new Hashtable();

        public string m_strProfileName = "";

        /// <summary>
        /// Starts as an empty attribute object; InitializeMktWatchattribute replaces it with the
        /// one passed to the constructor, and SetMarketWatchTitle writes the portfolio name back
        /// into it.
        /// </summary>
        public CMarketWatchAttribute m_objMarketWatchAttribute = new CMarketWatchAttribute();
        // A member the window (and the list view, on a drag or drop of rows) uses:
        // set when the user changes the watch's scrips, so that closing asks to save the portfolio.
        public bool m_bPortfolioChanged;
        /// <summary>
        /// Built in Load as the startup path plus the user ID plus "Portfolio\Market Watch", so it
        /// is empty until Load has run.
        /// </summary>
        private string m_strPortFolioFolderPath = "";

        /// <summary>
        /// Set to the form's size when Load runs.
        /// </summary>
        private Size m_objDockSize = new Size();

        /// <summary>
        /// When false, SetMarketWatchTitle stores the title only in Tag and leaves the caption
        /// unchanged.
        /// </summary>
        private bool m_bIsTitileVisible = true;
        private bool m_bIsHeaderVisible = true;

        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        /// <summary>
        /// Used as the restore size and location, together with the default location below, when a
        /// maximized window is loaded from a workspace.
        /// </summary>
        public Size m_objDefaultSize = new Size(716, 332);
        public Point m_objDefaultLocation = new Point(5, 0);
        /// <summary>
        /// Placeholder text that Load writes into the heading text box.
        /// </summary>
        public string m_strHeading = "ENTER HEADING HERE";

        //Preferences for Add data field       
        private Hashtable m_objPreferedUserDefinedHashTable = new Hashtable();

        public Pen m_objColumnSeperatorPen = new Pen(Color.Silver);
        public Brush m_objSeperatorBrush = new SolidBrush(Color.Gray);

        //For adding or decreasing the Symbol font&Row height
        private int m_nChangeSize = 1;

        //ToolTip text
        private StringBuilder m_strToolTipText = new StringBuilder();

        private Hashtable m_objChartHashtable = new Hashtable();

        /*ExcelWatch Variables*/
        private ArrayList m_objExcelKeys = new ArrayList();
        private string m_strPortfolioName = "";
        #region Members for Excel Layer
        // contain the the key an their rownumber to be sended to Excel 
        private Hashtable m_objExcelRowCollection = new Hashtable();
        private Hashtable m_objBlankRowCollection = new Hashtable();
        #endregion

        private string m_strItemForToolTip = "";

        private bool m_bAllowExportingToExcel = true;

        private bool m_bTickColorForBackground = true;
        private bool m_bColumnHeaderVisible = true;

        //Flag For Fractional
        private bool m_bAllowTrailingZeros = true;

        private bool m_bScrollable = true;

        /// <summary>
        /// Shows "Link" or "Unlink" on the link button, depending on IsLinkMktWatch at load time.
        /// </summary>
        private ToolTip m_objToolTip = new ToolTip();

        public string m_strPivotPointCalcKey = "";

        /// <summary>
        /// Filled by CColumnProfileReader.GetAvailableColumns in the constructor and copied into
        /// the column-name combo box after its "-SELECT-" entry.
        /// </summary>
        private ArrayList m_objArrayAvailableColumns = new ArrayList();

        private string m_strColumnProfileName = "";
        #endregion

        /// <summary>
        /// Toggled in CfrmMarketWatch_SizeChanged only when Excel RTD export is on: false while the
        /// window is minimized, true once it is restored.
        /// </summary>
        private bool m_bIsMDIMaximised = true;

        #region Constuctor
        /// <summary>
        /// The properties argument is assigned to both the shared and the local property fields,
        /// and every default filled in below is written to both. The constructor stops early in two
        /// cases: null column info, and a SizeToFit failure. Either way the form is left partly set
        /// up.
        /// </summary>
        public CfrmMarketWatch(CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute, short f_nIsExcelWatch, MarketWatchProperties f_stMarketWatchProperTies)
        {
            NameValueCollection appSettings = ConfigurationSettings.AppSettings;
            // The ChartWebPathURL key must exist in app settings, because its value is
            // dereferenced directly; the template URL is read through CCommonFunctions instead.
            m_strChartWebURL = appSettings["ChartWebPathURL"].ToString();
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
            // This is a static setting of Control, so it turns off the cross-thread check for
            // every control in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            //Initailising Delegates..
            m_objDelegateForExcelLocal = new m_objDelegateForExcel(ProcesExcelWhileOpening);
            m_objCallBackObjectForExcel = new AsyncCallback(MyFunCtionForExcel);
            m_stMarketWatchProperties = f_stMarketWatchProperTies;
            m_stLocalMarketWatchProperties = f_stMarketWatchProperTies;
            if (f_objColumnInfo == null)
            {
                // Returning here comes before InitializeComponent and before the instance count
                // goes up, so the form has no designer controls. The delegates and property fields
                // set above stay assigned.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch()", "ColumnInfo is Null .", CErrorType.Critical);
                return;
            }
            //Counting Market Watch instances
            m_nInstanceCount += 1;

            InitializeComponent();

            // The symbol-search panel reports its data through this event; the panel itself is
            // hidden at the end of the constructor.
            m_objTickerPlantPanelSymblSearch.m_EventDataProcess += new CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objLorvaDexPanelSymblSearch_m_EventDataProcess);
            frmUIBase.ShiftDropDownToThis(this);
            if (m_objPreferedUserDefinedHashTable != null && CUIFunctions.m_objHashTableUserDefinedPreferences != null)
            {
                m_objPreferedUserDefinedHashTable = (Hashtable)CUIFunctions.m_objHashTableUserDefinedPreferences.Clone();
            }
            // Integer arithmetic multiplies before dividing, so a 1920 by 1040 working area gives
            // a 1344 by 468 window.
            this.Width = (Screen.PrimaryScreen.WorkingArea.Width) * 70 / 100;
            this.Height = (Screen.PrimaryScreen.WorkingArea.Height) * 45 / 100;
            m_ListViewControl.Font = m_stMarketWatchProperties.m_ObjFont;
            // The zoomed-row font grows with the extra row spacing. With a 9 pt list font, spacing
            // of 6 gives 9 × 1.33 = 11.97 pt bold, spacing of 3 gives 10.35 pt bold, and 2 or less
            // gives 9 pt bold. Without zoom the list font itself is reused.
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
            // The image is one pixel wide and as tall as the list font plus the extra spacing; a
            // 14-pixel font with spacing 3 gives 17.
            m_ImageList.ImageSize = new Size(1, m_ListViewControl.Font.Height + m_stMarketWatchProperties.m_nExtraSpace);
            m_ListViewControl.BackColor = m_stMarketWatchProperties.m_ObjBackColor;
            m_ListViewControl.ForeColor = m_stMarketWatchProperties.m_ObjForeColor;
            m_ListViewControl.GridLines = false;
            // Must run after InitializeComponent and the font setup, because it rebuilds the list
            // view's columns and starts or stops the sort timer.
            InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
            m_ObjUpTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjUpTickColor);
            m_ObjDownTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjDownTickColor);
            // The no-change brush uses the background colour, so an unchanged tick draws as plain
            // background.
            m_ObjNochangeTickBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjBackColor);
            m_ObjForeColorBrush = new SolidBrush(m_stMarketWatchProperties.m_ObjForeColor);
            // Color.IsEmpty is true for an unset Color value. Each block below uses the same
            // pattern: an empty colour takes a default, and that default is stored in both
            // property sets so that later reads see a real colour.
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
                // FontStyle value 1 is Bold, so the default heading font is 12 pt Tahoma Bold;
                // each of the three assignments builds its own Font object.
                m_TxtBoxHeading.Font = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                m_stMarketWatchProperties.m_ObjLblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                m_stLocalMarketWatchProperties.m_ObjLblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
            }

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
            // All six symbol foreground colours fall back to the same
            // CUIFunctions.SymbollForeColor, each getting its own brush.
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
            if (m_stMarketWatchProperties.m_objSymbolForeColor1.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor1 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor1 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush1 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush1 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor1);
            }
            if (m_stMarketWatchProperties.m_objSymbolForeColor2.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor2 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor2 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush2 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush2 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor2);
            }
            if (m_stMarketWatchProperties.m_objSymbolForeColor3.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor3 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor3 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush3 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush3 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor3);
            }
            if (m_stMarketWatchProperties.m_objSymbolForeColor4.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor4 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor4 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush4 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush4 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor4);
            }
            if (m_stMarketWatchProperties.m_objSymbolForeColor5.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor5 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor5 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush5 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush5 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor5);
            }
            if (m_stMarketWatchProperties.m_objSymbolForeColor6.IsEmpty)
            {
                m_stMarketWatchProperties.m_objSymbolForeColor6 = CUIFunctions.SymbollForeColor;
                m_stLocalMarketWatchProperties.m_objSymbolForeColor6 = CUIFunctions.SymbollForeColor;
                m_objSymbolForeBrush6 = new SolidBrush(CUIFunctions.SymbollForeColor);
            }
            else
            {
                m_objSymbolForeBrush6 = new SolidBrush(m_stMarketWatchProperties.m_objSymbolForeColor6);
            }
            m_bLTPChange = m_stMarketWatchProperties.m_nLTPChange;
            // The heading panel is sized to the text box after the heading font is chosen, so the
            // panel fits that font.
            m_PanelHeading.Height = m_TxtBoxHeading.Height;
            m_objXMLDocReadFormFile = new XmlDocument();
            m_bPortfolioChanged = false;
            // Starts disabled because no scrip changes have been made yet.
            m_ToolStripMenuItemSavePortfolio.Enabled = false;
            AutoFitChanged = CUIFunctions.AllowSizeColumn;
            ChangeSize = m_stMarketWatchProperties.m_nExtraSpace;

            // These handlers supply rows and search results to the list view when it runs in
            // virtual mode.
            m_ListViewControl.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_ListViewControl_RetrieveVirtualItem);
            m_ListViewControl.SearchForVirtualItem += new SearchForVirtualItemEventHandler(m_ListViewControl_SearchForVirtualItem);

            //To check by which source Key Search is done
            m_strSearchInMktWatch = CUIFunctions.SearchInMktWatch;

            // A return value of -1 means failure; the rest of the setup is skipped, including the
            // timer interval, selection brushes and column picker.
            if (-1 == SizeToFit())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch()", "SizeToFit() Failed.", CErrorType.Critical);
                return;
            }
            // The timer was already started or stopped in InitializeMarketWatch depending on the
            // sort column; this only sets its period to 2000 ms.
            m_objTimer.Interval = 2000;
            //Destroying the context menu of TB_Heading
            m_TxtBoxHeading.ContextMenu = new ContextMenu();

            m_bTickColorForBackground = CUIFunctions.MktWatchTickColorForBackGround;
            m_objSelectionBackBrush = new SolidBrush(CUIFunctions.SelBackColorVS);
            m_objSelectionForeBrush = new SolidBrush(CUIFunctions.SelForecolorVS);
            m_bTransparentSelection = CUIFunctions.TransparentSelection;

            if (CUIFunctions.NetchgPerchgColorOn == 1)
            {
                m_nNetchgPerchgColorOn = 1;
            }
            else
            {
                m_nNetchgPerchgColorOn = 2;
            }

            m_bEnableTPPrecision = CUIFunctions.EnableTPPrecision;

            CColumnProfileReader.GetAvailableColumns(ref m_objArrayAvailableColumns);
            // Trim turns the padded text into "-SELECT-", which becomes the first entry, ahead of
            // the available column names.
            m_ComboColName.Items.Add(" -SELECT- ".Trim());
            m_ComboColName.Items.AddRange(m_objArrayAvailableColumns.ToArray());

            m_PanelSymbolSearch.Visible = false;

            // to Set the Icon
            Icon = CCommonFunctions.GetIcon();
        }
        #endregion

        #region PRIVATE METHODS
        //Onload of Market Watch
        #region Form Load
        /// <summary>
        /// Onload of Market Watch
        /// </summary>
        /// <param name="sender">Market Watch Instance</param>
        /// <param name="e">Event Info</param>
        private void CfrmMarketWatch_Load(object sender, EventArgs e)
        {
            // Both sizes record the form's size at the moment it first loads.
            m_objWindowTitleSize = this.Size;
            m_objDockSize = this.Size;
            m_ToolStripMenuItemTopMostWindow.Enabled = false;
            if (m_delProcessMenutItemWindow != null)
            {
                m_delProcessMenutItemWindow(true);
            }
            // All three paths below depend on the user ID supplied by this event, so it is raised
            // first.
            if (m_eventGetUserId != null)
            {
                m_eventGetUserId(ref m_strUserID);
            }
            // All three paths depend on the user ID returned by m_eventGetUserId. If nobody handles
            // that event, the user ID keeps its current value and the paths are built from it.
            m_strColumnProfileFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\COLUMNPROFILE";
            m_strDefaultProfileFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Default.dat";
            m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Portfolio\\Market Watch";
            // SizeToFit runs again now that the form is loaded; on failure the rest of Load is
            // skipped, including the size and location handlers.
            if (-1 == SizeToFit())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "CfrmMarketWatch_Load()", "SizeToFit() Failed.", CErrorType.Critical);
                return;
            }
            // A workspace load sets a one-shot flag that the normal-state branch below clears; any
            // other load marks the window as restored.
            if (m_bLoadedFromWorkSpace)
            {
                m_bIscomingFromWorkSpace = true;
            }
            else
            {
                m_bIsRestored = true;
            }

            // A new window follows the global LTP colour setting and saves it locally; a workspace
            // window keeps the value it was saved with.
            if (!m_bLoadedFromWorkSpace)
            {
                if (CUIFunctions.IsLTPColorChange)
                {
                    m_stLocalMarketWatchProperties.m_nLTPChange = true;
                    m_bLTPChange = true;
                }
                else
                {
                    m_stLocalMarketWatchProperties.m_nLTPChange = false;
                    m_bLTPChange = false;
                }
            }
            else
            {
                m_bLTPChange = m_stLocalMarketWatchProperties.m_nLTPChange;
            }
            // A window that loads minimized has no usable size of its own, so its restore size
            // becomes 45% by 20% of the MDI area; 1600 by 900 gives 720 by 180.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Size objMDISize = CUIFunctions.MDISize;
                int MDIWidth = objMDISize.Width;
                int MDIHieght = CUIFunctions.MDISize.Height;
                int wid = Convert.ToInt32(MDIWidth * 0.45);
                int ht = Convert.ToInt32(MDIHieght * 0.2);
                m_objRestoreSize = new Size(wid, ht);
                // The handlers are attached only here, after the restore values are set, so moves
                // and resizes before Load are not recorded.
                this.LocationChanged += new EventHandler(CfrmMarketWatch_LocationChanged);
                this.SizeChanged += new EventHandler(CfrmMarketWatch_SizeChanged);

            }
            else
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
                this.LocationChanged += new EventHandler(CfrmMarketWatch_LocationChanged);
                this.SizeChanged += new EventHandler(CfrmMarketWatch_SizeChanged);
                if (m_bIscomingFromWorkSpace)
                {
                    m_bIscomingFromWorkSpace = false;
                    // A window maximized in its workspace gets the default 716 by 332 size at (5,
                    // 0) as its restore geometry.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                    //Check in the menustrip for Ascending and Descending order
                    if (IsSortApply)
                    {
                        if (!IsAscending)
                        {
                            m_ToolStripMenuItemSortDesc.Checked = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemSortAsc.Checked = true;
                        }
                    }
                }
            }
            // These menu checks mirror the current visibility and zoom state, so they must follow
            // any workspace settings applied before Load.
            AddInMktWatchComboBox();
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemHeading.Checked = m_bIsLabelVisible;
            m_ToolStripMenuItemColumnHearder.Checked = ColumnHeaderVisible;
            m_TxtBoxHeading.Text = m_strHeading;
            m_ToolStripMenuItemScrollBar.Checked = Scrollable;
            m_ToolStripMenuItemZoomRow.Checked = ZoomSelectedRow;
            SetMarketWatchTitle(m_objMarketWatchAttribute.PortFolioName);
            // Cleared again here, because the flag was cleared on the earlier attribute object
            // before InitializeMktWatchattribute replaced it.
            m_objMarketWatchAttribute.ColumnSettingsChanged = false;
            m_ListViewControl.Focus();

            //Link
            if (IsLinkMktWatch)
            {
                m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                if (onAddInMktWatchCombo != null)
                {
                    onAddInMktWatchCombo(this);
                }
            }
            else
            {
                m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }

            //Symbol Search
            m_ToolStripMenuItemSymbolSearch.Checked = IsSymblSrchPanelVisible;
        }

        /// <summary>
        /// Changes the top-most check only while the window is floating; otherwise the check stays
        /// as it is.
        /// </summary>
        public void SetTopMostCheck()
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_ToolStripMenuItemTopMostWindow.Checked = m_bIsTopWindow;
            }
        }

        /// <summary>
        /// Floating resets the dock location to (0, 0). A minimized floating window is resized to
        /// 45% of the MDI width and 20% of its height, the same rule Load uses.
        /// </summary>
        public void SetFloatCheck()
        {
            m_ToolStripMenuItemFloat.Checked = m_bIsFloat;
            if (m_bIsFloat)
            {
                m_objDockLocation = new Point(0, 0);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    Size objMDISize = CUIFunctions.MDISize;
                    int MDIWidth = objMDISize.Width;
                    int MDIHieght = CUIFunctions.MDISize.Height;
                    int wid = Convert.ToInt32(MDIWidth * 0.45);
                    int ht = Convert.ToInt32(MDIHieght * 0.2);
                    m_objRestoreSize = new Size(wid, ht);
                    this.Size = m_objRestoreSize;
                }
            }
        }
        #endregion

        #region Event Handler To Capture Size And Location Changed
        /// <summary>
        /// Event handler To Capture Location Changed
        /// </summary>
        /// <param name="sender">Monitoring Object</param>
        /// <param name="e">EventArgs</param>
        private void CfrmMarketWatch_LocationChanged(object sender, EventArgs e)
        {
            // Geometry is recorded only while the window is neither maximized nor minimized, so
            // the stored values always describe the last normal state.
            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
            }
        }

        //Stores the restore size and resubscribes the data when restored from minimised
        private void CfrmMarketWatch_SizeChanged(object sender, EventArgs e)
        {

            if (!m_bMaximize && !m_bMinimize)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
            }
            // Minimize tracking applies only when both Excel RTD export and the TP Excel RTD
            // utility are on. When the window comes back, the owner-draw keys pass through
            // InsertMsgCode and then go to m_delGetTouchLine.
            if (CUIFunctions.ExportToExcelRTD && CUIFunctions.UseTPExcelRTDUtil)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    m_bIsMarketWatchMinimised = true;
                    m_bIsMDIMaximised = false;
                }
                else
                {
                    if (m_bIsMarketWatchMinimised)
                    {
                        m_bIsMarketWatchMinimised = false;
                        m_bIsMDIMaximised = true;
                        if (m_delGetTouchLine != null)
                        {
                            // The list is built fresh from the owner-draw table's keys each time,
                            // so it holds exactly the scrips shown when the window is restored.
                            ArrayList ls = new ArrayList();
                            ls.AddRange(m_objMarketPictureHashforOwnerDraw.Keys);
                            InsertMsgCode(ref ls);
                            m_delGetTouchLine(this, ls);
                        }
                    }
                }
            }

        }

        #endregion

        #endregion

        #region MARKETWATCH INITIALIZATION
        /// <summary>
        /// The order of steps matters. Columns are rebuilt before the sort check, because the timer
        /// state depends on the list view's sort column (-1 means none). The attribute object is
        /// replaced after that, and SortedColumn is reset to -1 before the default select columns
        /// are loaded.
        /// </summary>
        public void InitializeMarketWatch(CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute)
        {
            //Intialising column
            IntializeMktWatchColumnInfo(f_objColumnInfo);
            IsSortApply = f_objMarketWatchAttribute.IsSortApply;
            if (m_ListViewControl.m_nSortOnColumn == -1)
            {
                m_objTimer.Stop();
            }
            else
            {
                m_objTimer.Start();
            }

            if (IsSortApply)
            {
                //Check in the menustrip for Ascending and Descending order
                if (IsAscending)
                {
                    m_ToolStripMenuItemSortAsc.Checked = true;
                }
                else
                {
                    m_ToolStripMenuItemSortDesc.Checked = true;
                }
            }
            else
            {
                m_ToolStripMenuItemSortAsc.Checked = false;
                m_ToolStripMenuItemSortDesc.Checked = false;
            }
            LoadFormulaHash();
            //Intitalizing market watch attribues.
            InitializeMktWatchattribute(f_objMarketWatchAttribute);
            // Grid visibility is copied only to the local property set.
            m_stLocalMarketWatchProperties.m_bGridAllowed = f_objMarketWatchAttribute.ShowGrid;

            //Getting time format for time fields
            m_strTimeFormat = CUIFunctions.TimeFormatInMktWatch;

            //Getting Date Time format for date time fields
            m_strDateTimeFormat = CUIFunctions.DateTimeFormatInMktWatch;
            m_bAllowTrailingZeros = CUIFunctions.AllowTrailingZeros;
            m_ListViewControl.SortedColumn = -1;
            LoadDefaultSelectColumns();
        }

        #region Initialize Market watch Attributes
        //Initializing Market watch Attributes .
        private void InitializeMktWatchattribute(CMarketWatchAttribute f_objMarketWatchAttribute)
        {
            m_strPortfolioName = f_objMarketWatchAttribute.PortFolioName;
            m_strColumnProfileName = f_objMarketWatchAttribute.ColumnProfileName;
            m_objMarketWatchAttribute = f_objMarketWatchAttribute;
        }
        #endregion

        #region Setting Market Watch Title
        //Setiing Markte Watch Title
        public void SetMarketWatchTitle(string f_strProfileName)
        {
            string strTitle = "";
            if (f_strProfileName != null)
            {
                if (f_strProfileName.Trim().Length > 0)
                {
                    if (IsExcelWatch)
                    {
                        strTitle = "Excel Watch - " + f_strProfileName;
                    }
                    else
                    {
                        strTitle = f_strProfileName;
                    }
                    m_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                }
                else
                {
                    if (IsExcelWatch)
                    {
                        strTitle = "Excel Watch";
                    }
                    else
                    {
                        strTitle = "Market Watch";
                    }
                }
            }
            // Tag always gets the title, so it can be shown again later; the caption changes only
            // while the title is visible.
            if (m_bIsTitileVisible)
            {
                this.Text = strTitle;
                this.Tag = strTitle;
            }
            else
            {
                this.Tag = strTitle;
            }
        }
        #endregion
        #endregion



        #region PRIVATE METHOD AND EVENTS

        #region DATA NEEDED EVENT GENERATOR
        /// <summary>
        /// Raises DataNeededEvent for one key and message type, with this window as the last
        /// argument.
        /// </summary>
        public void DataNeededEventGenerator(string f_strKey, int f_nMsgType)
        {
            DataNeededEvent(f_strKey, f_nMsgType, this);
        }
        #endregion

        #region REINIT COLUM AND ATTRIBUTE

        #region Reinitialize Column Information
        //Intializes the market watch column information 
        private void IntializeMktWatchColumnInfo(CColumnInfo f_objColumnInfo)
        {
            //Clearing the Columns
            m_ListViewControl.Columns.Clear();
            m_objColumnInfo = f_objColumnInfo;
            m_ListViewControl.AddColumns(f_objColumnInfo, this.GetType().Name);
            m_objMarketWatchAttribute.ColumnSettingsChanged = false;
        }
        #endregion

        #endregion

        #region MENU TOOL STRIP EVENTS
        /// <summary>
        /// Does nothing unless a handler is attached. If there are unsaved scrip changes, the user
        /// is asked first: Yes saves (a failed save is only logged), No discards the flag. Either
        /// way the handler is raised and auto-fit is switched off.
        /// </summary>
        private void m_ToolStripMenuItemScripPortfolio_Click(object sender, EventArgs e)
        {
            if (m_eventFilteredScripPortfolioProcess != null)
            {
                Activate();
                if (m_bPortfolioChanged)
                {
                    DialogResult dialogResult = CTopMostMessageBox.Show("Portfolio Profile Changed. Do You Want To Save Changes?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (-1 == SavePortfolio())
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ToolStripMenuItemScripPortfolio_Click()", " SavePortFolio() Failed .", CErrorType.Critical);
                        }
                    }
                    else
                    {
                        // Saying No drops the pending changes, so closing the window will not ask
                        // again.
                        m_bPortfolioChanged = false;
                    }
                }
                m_eventFilteredScripPortfolioProcess(this, null, "Market Watch", new System.EventArgs());
                m_bAutoFitChanged = false;
                m_ToolStripMenuItemSizeTofit.Checked = false;
            }
        }
        /// <summary>
        /// Saves only when scrip changes are pending; a failed save is logged and nothing else
        /// happens.
        /// </summary>
        private void m_ToolStripMenuItemSavePortfolio_Click(object sender, EventArgs e)
        {
            if (m_bPortfolioChanged)
            {
                if (-1 == SavePortfolio())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ToolStripMenuItemSavePortfolio_Click()", "SavePortfolio() Failed.", CErrorType.Critical);
                }
            }
        }
        #endregion
        #endregion

        #region EXCEL LAYER


        #endregion


    }
    #endregion
}
