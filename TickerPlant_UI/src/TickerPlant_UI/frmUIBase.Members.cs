using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of frmUIBase that its other pieces use and that no file declared: the constructor and the
    /// designer's fields and handlers (frmUIBase.cs), the fields behind its properties, the per-user settings
    /// files, the Excel export's delegates and the print support the designer's PrintDocument is wired to.
    /// </summary>
    public partial class frmUIBase : Form
    {
        #region Constructor and designer fields

        /// <summary>
        /// Required designer variable; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Prints the grid set by SetPrinterParameters (see m_printDocForGridView_PrintPage).
        /// </summary>
        protected PrintDocument m_printDocForGridView;

        /// <summary>
        /// Whether the window shows a date column: the field chooser (CFrmUISelectFields) offers the date field only then.
        /// </summary>
        public bool m_bShowDateColumn;

        public frmUIBase()
        {
            InitializeComponent();
        }

        #endregion

        #region Window state the derived windows share (used by the windows of the families, by 046 through the public ones)

        /// <summary>
        /// The window's filter (tagFilterCriteria, frmUIBase.DelegatesAndFilterCriteria.cs) and its column profile, read back by the
        /// workspace code of the main program.
        /// </summary>
        public tagFilterCriteria m_stFilterCriteria;

        /// <summary>
        /// Clears the window's filter back to its defaults (null strings, zero numbers); the windows call it when
        /// the user changes exchange or index, but not while a workspace is restoring its saved filter.
        /// </summary>
        protected void ResetFilterCriteria()
        {
            m_stFilterCriteria = new tagFilterCriteria();
        }
        public CUIColumnInfo m_objColumnInfo;
        public CUIColumnInfo m_objColumnInfoSelected;
        protected CVisualSettingStructure m_objVisualSetting;
        public bool m_bMaximize;
        protected bool m_bMinimize;
        protected Point m_objLocation;
        protected Size m_objRestoreSize;
        protected Size m_objDefaultSize;
        protected Point m_objDefaultLocation;
        public string m_strLabel;
        protected bool m_bIsSortingAllowed;
        protected int m_nGridViewStartYLocation;
        // the window's own (its designer's) height: the windows that take "the base-class defaults" (Size = m_nWidth x m_nHeight)
        // keep the size their designer gives them and their controls, not the base form's
        protected int m_nHeight { get { return Height; } }

        /// <summary>
        /// The window's size as last saved (the zoom, title and header toggles of the windows put it back) and
        /// its MDI position before it floats (restored when it docks again).
        /// </summary>
        protected Size m_objSavedWindowSize;
        protected Point m_objLocationBeforeFloat;

        /// <summary>
        /// The logged-on user's folder name under the startup path (CUIFunctions.GetUserId), where the windows
        /// keep their profiles (Portfolio\Market Eye, Portfolio\Bulk Deals …).
        /// </summary>
        protected string m_strUserFolderName
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        /// <summary>
        /// Asks the main program (m_eventGetScripCode, wired by 046 to its GetScripCode) for a symbol's scrip code
        /// and group; with no handler the ref arguments keep what the caller put in them.
        /// </summary>
        public void GetScripCodeData(string f_strSymbol, ref int f_nScripCode, ref string f_strGroup)
        {
            if (m_eventGetScripCode != null)
            {
                m_eventGetScripCode(f_strSymbol, ref f_nScripCode, ref f_strGroup);
            }
        }

        /// <summary>
        /// Moves the dropdown list of each symbol-search panel on the window (FennoRel's CTickerPlantPanelSymblSearch)
        /// from the panel onto the window itself, at the same place, so the list can open over the window's other
        /// controls instead of being clipped by the panel (the panel then sizes and places it against the window:
        /// AddItemsInDropDownListView). The windows with a search box call it once, after InitializeComponent.
        /// </summary>
        public static void ShiftDropDownToThis(Form f_objForm)
        {
            ArrayList l_objPanels = new ArrayList();
            FindSymbolSearchPanels(f_objForm, l_objPanels);
            foreach (FennoRel.CTickerPlantPanelSymblSearch l_objPanel in l_objPanels)
            {
                ListView l_objList = l_objPanel.SymbolSearchListView;
                if (l_objList == null || l_objList.Parent == null || l_objList.Parent == f_objForm)
                {
                    continue;
                }
                // The list's place in window coordinates: its own offset plus that of each container up to the window.
                Point l_objLocation = l_objList.Location;
                for (Control l_objParent = l_objList.Parent; l_objParent != null && l_objParent != f_objForm; l_objParent = l_objParent.Parent)
                {
                    l_objLocation.Offset(l_objParent.Left, l_objParent.Top);
                }
                l_objList.Parent.Controls.Remove(l_objList);
                f_objForm.Controls.Add(l_objList);
                l_objList.Location = l_objLocation;
                l_objList.BringToFront();
            }
        }

        private static void FindSymbolSearchPanels(Control f_objControl, ArrayList f_objPanels)
        {
            foreach (Control l_objChild in f_objControl.Controls)
            {
                if (l_objChild is FennoRel.CTickerPlantPanelSymblSearch)
                {
                    f_objPanels.Add(l_objChild);
                }
                else
                {
                    FindSymbolSearchPanels(l_objChild, f_objPanels);
                }
            }
        }

        /// <summary>
        /// Period of the windows' offline refresh timers, in milliseconds (Timer.Interval); one minute, as
        /// CFrmBangladeshReport's own refresh timer.
        /// </summary>
        protected const long LORVADEX_REFRESH_TIMER_FREQUENCY = 60000;

        /// <summary>
        /// Date-time format of the windows' time columns and date-time pickers (day, month name, year and
        /// 24-hour time to the second).
        /// </summary>
        public const string TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT = "dd-MMM-yyyy HH:mm:ss";

        #endregion

        #region Fields behind the properties of frmUIBase.cs

        protected ScrollBars m_objScrollBars;
        protected bool m_bIsIsLink;
        protected bool m_bIsChartApply;
        protected bool m_bIsPerfChartApply;
        protected bool m_bIsExportToMarketWatch;
        protected bool m_bIsGetQuote;
        protected bool m_bIsTimeNSell;
        protected Point m_objDockLocation;
        protected Size m_objDockSize;
        protected bool m_bIsForexDetail;
        // A window opens with its header and title shown, as its designer checks the Header and Title menu items; the
        // main program sets IsHeaderVisible and IsTitleVisible from the workspace when it restores one.
        protected bool m_bIsHeaderVisible = true;
        protected bool m_bIsTitileVisible = true;
        protected bool m_bIsStaticPanelVisible;
        protected bool m_bIsFloatWindow;
        protected bool m_bISRadioButtonChecked;
        protected bool m_bIsLabelVisible;
        protected CVisualSettingStructure m_objVisualSettingWorkSpace;
        protected CEventTrackerConfig m_objEventTrackerConfigWorkSpace;
        protected CEventTrackerConfig m_objEventTrackerConfigWorkSpaceEQ;
        protected CEventTrackerConfig m_objEventTrackerConfigWorkSpaceFAO;
        protected CEventTrackerConfig m_objEventTrackerConfigWorkSpaceEQIDX;
        protected CBulkDealConfig m_objBulkDealConfigWorkSpace;
        protected bool m_bIsTopWindow;
        protected string m_strGroupBy;
        protected string m_strMonthName;
        protected string m_strYear;
        protected string m_strExchangeName;
        protected string m_strGroupName;
        protected int m_nIndexCode;
        protected int m_nSectorCode;
        protected int m_nNoOfRecords;
        protected int m_nTabIndex;
        protected string m_strVolume;
        protected string m_strSeries;
        protected decimal m_nXpercent;
        protected decimal m_nXpercentLow;
        protected decimal m_nXpercentHigh;
        protected decimal m_nReversalValueLow;
        protected decimal m_nReversalValueHigh;
        protected string m_strInstrumentName;
        protected string m_strSymbol;
        protected string m_strInstrumentType;
        protected string m_strTradingType;
        protected string m_strBuyerSeller;
        protected string m_strRange;
        protected int m_nVolumeFrom;
        protected int m_nVolumeTo;
        protected decimal m_nLTPFrom;
        protected decimal m_nLTPTo;
        protected string m_strSymbolToCompare;
        protected bool m_bCheckWorkSpaceLoad;
        protected string m_strMutualFundName;
        protected string m_strMutualFundSchemeName;
        protected string m_strMutulFundTypeScheme;
        protected string m_strMutulFundMainCategoryName;
        protected string m_strMutulFundPlan;
        protected string m_strMutualFundCategoryName;
        protected string m_strMutualFundPeriod;
        protected string m_strDecimal;
        protected string m_strUnits;
        protected bool m_bPrice;
        protected bool m_bYield;
        protected bool m_bColor;
        protected string m_strBookIndicator;
        protected string m_strREPOIndicator;
        protected string m_strIndexName;
        protected string m_strCurrency;
        protected string m_strValue;
        protected string m_strSpotGroup;
        protected string m_strGrade;
        protected string m_strSpotLocation;
        protected string m_strPeriod;
        protected string m_strFromDate;
        protected string m_strToDate;
        protected string m_strReportType;
        protected int m_nSplitterLeftSplitterDistance;
        protected int m_nSplitterRightSplitterDistance;
        protected int m_nSplitterMainSplitterDistance;
        protected bool m_bIsLeftCollapsed;
        protected bool m_bIsRightCollapsed;
        protected string m_strReport;
        protected string m_strDescr;
        protected string m_strBoardMeetingType;
        protected int m_nSplitterTopSplitterDistance;
        protected int m_nSplitterMiddleSplitterDistance;
        protected string m_strMonthYear;
        protected string m_strBarReversal;
        protected string m_strStockTrend;
        protected int m_nUpSideGapValueFAO;
        protected int m_nDownSideGapValueFAO;
        protected int m_nUpSideGapValueEQIDX;
        protected int m_nDownSideGapValueEQIDX;
        protected string m_strIssuerName;
        protected string m_strIssuerType;
        protected int m_nFTCode;
        protected int m_nRepotyTypeCode;
        protected string m_strSource;
        protected int m_nInsurerSectorCode;
        protected int m_nInsurerTypeCode;
        protected int m_nPremiumTypeCode;
        protected int m_nUnusualCrashersReportByCode;
        protected decimal m_nOpenGapFrom;
        protected decimal m_nOpenGapTo;
        protected decimal m_nOpenGap;
        protected int m_nBPLRSectorCode;
        protected int m_nBPLRFTCode;
        protected double m_nBPLRRate;

        #endregion

        #region Settings files of the logged-on user

        // Each window's column profile, event tracker and bulk deal settings, under a node named after the window
        // (the file the windows name too: CFrmFEDAIReport, 052's CPI and WPI reports).
        protected string m_strColumSettingFilePath = UserSettingsFile("UISettings.xml");
        // Each window's grid and label colours and fonts, beside the main window's own visual settings.
        protected string m_strVisualSettingFilePath = UserSettingsFile("VisualSetting.xml");
        // The column profiles saved with "Set as default".
        protected string m_strSetAsDefaultColumnsFilePath = UserSettingsFile("SetAsDefaultColumns.xml");
        // The screeners' saved queries.
        protected string m_strScreenerCorpInfoFilePath = UserSettingsFile("ScreenerCorpInfo.xml");
        // The parity calculator's gold and silver constants.
        protected string m_strParityCalculatorConstantsFilePath = UserSettingsFile("ParityCalculatorConstants.xml");

        /// <summary>
        /// startup path\user id\file name, the user being the one logged on (CUIFunctions.GetUserId).
        /// </summary>
        private static string UserSettingsFile(string f_strFileName)
        {
            string l_strUserId = "";
            CUIFunctions.GetUserId(ref l_strUserId);
            return CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strUserId + "\\" + f_strFileName;
        }

        #endregion

        #region Export to Excel: filters, footnotes and delegates

        /// <summary>
        /// The screeners' filter texts, written by SetExcelTitle above the exported rows (four to a row).
        /// </summary>
        public static ArrayList m_strFilterArray = new ArrayList();

        /// <summary>
        /// Footnote lines of the US GDP report, one a line (052's CPI report sets it).
        /// </summary>
        public static string m_strUSGDPFootnote = "";

        // Each export runs on a pool thread through one of these (BeginInvoke); the callback starts the next queued one.
        private static DelegateOpenExcel m_objDelegateOpenExcel = new DelegateOpenExcel(OpenExcel);
        private static DelegateOpenExcelWithFooter m_objDelegateOpenExcelWithFooter = new DelegateOpenExcelWithFooter(OpenExcelWithFooter);
        private static DelegateOpenExcelFWDCalc m_objDelegateOpenExcelFWDCalc = new DelegateOpenExcelFWDCalc(OpenExcel);
        private static DelegateOpenExcelForFourgridViews m_objDelegateOpenExcelForFourgridViews = new DelegateOpenExcelForFourgridViews(OpenExcel);
        private static DelegateOpenExcelForSixgridViews m_objDelegateOpenExcelForSixgridViews = new DelegateOpenExcelForSixgridViews(OpenExcel);

        // Pastes the tab-separated text built off the UI thread into the sheet; OpenExcelForCsvvString invokes it on
        // the form's thread, where the clipboard is.
        private static DelegateExcelProcessCompleted m_objExcelProcessCompleted = new DelegateExcelProcessCompleted(GetCallBackWithCSV);

        // Date formats of the exported time and sales and bond calculator columns, in .NET's and Excel's notation
        // (the same as the "Time" columns' "dd-MMM-yyyy hh:mm:ss" in FillExcelSheetRows).
        public const string TERMINAL_TIMENSALES_DATE_TIME_COL_FORMAT = "dd-MMM-yyyy hh:mm:ss";
        public const string TERMINAL_BOND_CALC_DATE_COL_FORMAT = "dd-MMM-yyyy";

        // Headers of the bond calculator's date columns, which the export writes in TERMINAL_BOND_CALC_DATE_COL_FORMAT.
        public const string TERMINAL_COLUMN_DISPLAY_NAME_SETT_DATE = "Sett Date";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_LC_DT = "LC Dt";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NC_DT = "NC Dt";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_ISS_DT = "Iss Dt";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_STEP_DATE = "Step Date";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_MAT_DT = "Mat Dt";

        #endregion

        #region Default column profiles

        /// <summary>
        /// Each window's built-in column profile, by the name the window passes (its Name).
        /// </summary>
        protected static Dictionary<string, CUIColumnInfo> m_objDefaultColumnProfiles = new Dictionary<string, CUIColumnInfo>();

        /// <summary>
        /// Registers the built-in profile of the window f_strFormName, once: each column given as { name (the data's
        /// column), id, caption, alignment, width }, all selected, the first mandatory.
        /// </summary>
        protected static void RegisterDefaultProfile(string f_strFormName, object[][] f_arrColumns)
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (m_objDefaultColumnProfiles.ContainsKey(f_strFormName))
                {
                    return;
                }
                CUIColumnInfo l_objDefault = new CUIColumnInfo();
                for (int l_nCount = 0; l_nCount < f_arrColumns.Length; l_nCount++)
                {
                    l_objDefault.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes((string)f_arrColumns[l_nCount][0]);
                    l_objDefault.m_objColumnAttr[l_nCount].m_nColoumnId = (int)f_arrColumns[l_nCount][1];
                    l_objDefault.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)f_arrColumns[l_nCount][2]);
                    l_objDefault.m_objColumnAttr[l_nCount].m_Alignment = (DataGridViewContentAlignment)f_arrColumns[l_nCount][3];
                    l_objDefault.m_objColumnAttr[l_nCount].m_nWidth = (int)f_arrColumns[l_nCount][4];
                }
                l_objDefault.ColumnProperites.m_nNoOfColumns = f_arrColumns.Length;
                l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = f_arrColumns.Length;
                l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                m_objDefaultColumnProfiles[f_strFormName] = l_objDefault;
            }
        }

        /// <summary>
        /// Fills f_objColumnInfo with the built-in columns of the window f_strFormName, a copy of its entry in
        /// m_objDefaultColumnProfiles. Returns -1 and leaves it with no selected column when the window has none.
        /// </summary>
        public short ReturnDefaultProfile(ref CUIColumnInfo f_objColumnInfo, string f_strFormName)
        {
            CUIColumnInfo l_objDefault;
            if (f_strFormName == null || !m_objDefaultColumnProfiles.TryGetValue(f_strFormName, out l_objDefault))
            {
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = 0;
                return -1;
            }
            int l_nColumns = l_objDefault.ColumnProperites.m_nNoOfSelectedColumns;
            for (int l_nIndex = 0; l_nIndex < l_nColumns; l_nIndex++)
            {
                CUIColumnAttributes l_objFrom = l_objDefault.m_objColumnAttr[l_nIndex];
                CUIColumnAttributes l_objTo = f_objColumnInfo.m_objColumnAttr[l_nIndex];
                l_objTo.m_nColoumnId = l_objFrom.m_nColoumnId;
                l_objTo.m_btName = (byte[])l_objFrom.m_btName.Clone();
                l_objTo.m_btDisplayName = (byte[])l_objFrom.m_btDisplayName.Clone();
                l_objTo.m_nWidth = l_objFrom.m_nWidth;
                l_objTo.m_nWidthinPixels = l_objFrom.m_nWidthinPixels;
                l_objTo.m_Alignment = l_objFrom.m_Alignment;
                l_objTo.m_nType = l_objFrom.m_nType;
                l_objTo.m_nColumnSort = l_objFrom.m_nColumnSort;
                l_objTo.m_nColumnFreezed = l_objFrom.m_nColumnFreezed;
            }
            f_objColumnInfo.ColumnProperites.m_nNoOfColumns = l_objDefault.ColumnProperites.m_nNoOfColumns;
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nColumns;
            f_objColumnInfo.ColumnProperites.m_nNoOfMandatoryColumns = l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns;
            f_objColumnInfo.ColumnProperites.m_nMinNoOfColumnsToSelect = l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect;
            return 0;
        }

        /// <summary>
        /// Name and display name (byte arrays, in that order) of the column f_nColumnId of the window
        /// f_strFormName, from its built-in profile; an empty list when the window has no such column.
        /// </summary>
        public ArrayList GetColumnInfo(string f_strFormName, int f_nColumnId)
        {
            ArrayList l_objColumnInfo = new ArrayList();
            CUIColumnInfo l_objDefault = new CUIColumnInfo();
            if (ReturnDefaultProfile(ref l_objDefault, f_strFormName) == 0)
            {
                for (int l_nIndex = 0; l_nIndex < l_objDefault.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
                {
                    if (l_objDefault.m_objColumnAttr[l_nIndex].m_nColoumnId == f_nColumnId)
                    {
                        l_objColumnInfo.Add(l_objDefault.m_objColumnAttr[l_nIndex].m_btName);
                        l_objColumnInfo.Add(l_objDefault.m_objColumnAttr[l_nIndex].m_btDisplayName);
                        break;
                    }
                }
            }
            return l_objColumnInfo;
        }

        #endregion

        #region Window events wired by InitializeComponent

        // The base has nothing of its own to do at load: its settings files are named when the window is made.
        private void frmUIBase_Load(object sender, EventArgs e)
        {
        }

        // The main window keeps its windows in z-order (and its data pump's subscribers) through these events.
        private void frmUIBase_Activated(object sender, EventArgs e)
        {
            ProcessZOrderChangeOnActivate(this);
        }

        /// <summary>
        /// Tells the main window this window is closing, so that a workspace being closed drops its entry. The
        /// main window also calls it directly (with null arguments) when it tears its windows down.
        /// </summary>
        public void frmUIBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            ProcessWindowStatus(this);
        }

        private void frmUIBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProcessZOrderChangeOnClose(this);
        }

        // The base has no keys of its own: each window handles its keys in its own KeyDown handler.
        private void frmUIBase_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Printing a grid

        private DataGridView m_dgvGridViewToPrint;
        private string m_strPrintTitle = "";
        private string m_strPrintHeader = "";
        private string m_strPrintFooter = "";
        // Next grid row to print; the page handler moves it on from page to page.
        private int m_nPrintRowIndex;

        /// <summary>
        /// The grid that Print and PrintPreview print, with the title and header text above it.
        /// </summary>
        public void SetPrinterParameters(DataGridView f_dgvGridView, string f_strTitle, string f_strHeader)
        {
            SetPrinterParameters(f_dgvGridView, f_strTitle, f_strHeader, "");
        }

        /// <summary>
        /// As above, with footer text printed below the last row.
        /// </summary>
        public void SetPrinterParameters(DataGridView f_dgvGridView, string f_strTitle, string f_strHeader, string f_strFooter)
        {
            m_dgvGridViewToPrint = f_dgvGridView;
            m_strPrintTitle = f_strTitle ?? "";
            m_strPrintHeader = f_strHeader ?? "";
            m_strPrintFooter = f_strFooter ?? "";
        }

        public void Print()
        {
            m_nPrintRowIndex = 0;
            using (PrintDialog l_objPrintDialog = new PrintDialog())
            {
                l_objPrintDialog.Document = m_printDocForGridView;
                if (l_objPrintDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_printDocForGridView.Print();
                }
            }
        }

        public void PrintPreview()
        {
            m_nPrintRowIndex = 0;
            using (PrintPreviewDialog l_objPreviewDialog = new PrintPreviewDialog())
            {
                l_objPreviewDialog.Document = m_printDocForGridView;
                l_objPreviewDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Draws one page: on the first, the title and header; then the grid's visible columns (headers, then as
        /// many rows as fit, widths scaled to the page) and, after the last row, the footer.
        /// </summary>
        private void m_printDocForGridView_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle l_objBounds = e.MarginBounds;
            float l_fTop = l_objBounds.Top;
            using (Font l_objFont = new Font("Tahoma", 8F))
            using (Font l_objBoldFont = new Font("Tahoma", 8F, FontStyle.Bold))
            using (Font l_objTitleFont = new Font("Tahoma", 10F, FontStyle.Bold))
            {
                float l_fLineHeight = l_objFont.GetHeight(e.Graphics) + 4;
                if (m_nPrintRowIndex == 0)
                {
                    if (m_strPrintTitle != "")
                    {
                        e.Graphics.DrawString(m_strPrintTitle, l_objTitleFont, Brushes.Black, l_objBounds.Left, l_fTop);
                        l_fTop += l_objTitleFont.GetHeight(e.Graphics) + 4;
                    }
                    if (m_strPrintHeader != "")
                    {
                        SizeF l_objHeaderSize = e.Graphics.MeasureString(m_strPrintHeader, l_objFont, l_objBounds.Width);
                        e.Graphics.DrawString(m_strPrintHeader, l_objFont, Brushes.Black, new RectangleF(l_objBounds.Left, l_fTop, l_objBounds.Width, l_objHeaderSize.Height));
                        l_fTop += l_objHeaderSize.Height + 4;
                    }
                }
                if (m_dgvGridViewToPrint == null)
                {
                    e.HasMorePages = false;
                    return;
                }

                List<DataGridViewColumn> l_objColumns = new List<DataGridViewColumn>();
                int l_nGridWidth = 0;
                foreach (DataGridViewColumn l_objColumn in m_dgvGridViewToPrint.Columns)
                {
                    if (l_objColumn.Visible)
                    {
                        l_objColumns.Add(l_objColumn);
                        l_nGridWidth += l_objColumn.Width;
                    }
                }
                float l_fScale = (l_nGridWidth > l_objBounds.Width) ? (float)l_objBounds.Width / l_nGridWidth : 1F;

                float l_fLeft = l_objBounds.Left;
                foreach (DataGridViewColumn l_objColumn in l_objColumns)
                {
                    RectangleF l_objCell = new RectangleF(l_fLeft, l_fTop, l_objColumn.Width * l_fScale, l_fLineHeight);
                    e.Graphics.DrawString(l_objColumn.HeaderText, l_objBoldFont, Brushes.Black, l_objCell);
                    l_fLeft += l_objCell.Width;
                }
                l_fTop += l_fLineHeight;
                e.Graphics.DrawLine(Pens.Black, l_objBounds.Left, l_fTop, l_objBounds.Left + l_nGridWidth * l_fScale, l_fTop);

                while (m_nPrintRowIndex < m_dgvGridViewToPrint.Rows.Count)
                {
                    if (l_fTop + l_fLineHeight > l_objBounds.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    DataGridViewRow l_objRow = m_dgvGridViewToPrint.Rows[m_nPrintRowIndex];
                    l_fLeft = l_objBounds.Left;
                    foreach (DataGridViewColumn l_objColumn in l_objColumns)
                    {
                        RectangleF l_objCell = new RectangleF(l_fLeft, l_fTop, l_objColumn.Width * l_fScale, l_fLineHeight);
                        e.Graphics.DrawString(Convert.ToString(l_objRow.Cells[l_objColumn.Index].FormattedValue), l_objFont, Brushes.Black, l_objCell);
                        l_fLeft += l_objCell.Width;
                    }
                    l_fTop += l_fLineHeight;
                    m_nPrintRowIndex++;
                }

                if (m_strPrintFooter != "")
                {
                    e.Graphics.DrawString(m_strPrintFooter, l_objFont, Brushes.Black, new RectangleF(l_objBounds.Left, l_fTop + l_fLineHeight, l_objBounds.Width, l_objBounds.Bottom - l_fTop));
                }
                // Ready for the next Print or preview (a preview's print button prints the document again).
                m_nPrintRowIndex = 0;
                e.HasMorePages = false;
            }
        }

        #endregion
    }
}
