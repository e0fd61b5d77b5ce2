/*
 * Shows research reports in a grid, loaded through a request-based feed, and lets the user open
 * report attachments from a cell menu. SetAttributes prepares the five-column m_objDataTable and
 * calls FormAndProcessRequest, which builds a pipe-separated filter into m_stRequestStructure.
 * ProcessFunctionAsync fills m_objDataSet under its lock, and CallBackOnMainThread then loads
 * table 1 into the source combo and default dates and table 0 into one grid row per story. Apply
 * validates the date range against the server time stamp before sending the next request. Picking
 * an attachment stores its server and client paths, which ProcessRoutine reads to download and
 * open the file before DownloadingCompleted re-enables the menu on the window's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Data;
using System.Collections;

using TickerPlant_Common;

using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmResearchReport : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Point m_objFloatLocation;
        /// <summary>
        /// Size recorded at construction, at load and at each context-menu opening; the title
        /// toggle puts it back so that hiding or showing the caption does not leave the window
        /// resized.
        /// </summary>
        private Size m_objFormSize;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;

        #region Events

        /// <summary>
        /// Raised to fetch the server time stamp, in seconds, into m_nTimeStamp. With no subscriber
        /// the last stored value is used, which is zero until something sets it, for both the
        /// default dates and the date checks.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public event m_objGetTimeStamp m_eventGetTimeStamp;

        /// <summary>
        /// Raised once, at the end of SetAttributes, to fill m_stProxyRegistryValuesStructure,
        /// which ProcessRoutine later reads for the proxy address, user id and password.
        /// </summary>
        public delegate void m_objGetProxyRegistryValues(ref tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure);
        public event m_objGetProxyRegistryValues m_eventGetProxyRegistryValues;

        /// <summary>
        /// Signature of DownloadingCompleted; an instance is posted through BeginInvoke so the
        /// completion work runs on the window's own thread rather than on the download thread.
        /// </summary>
        private delegate void DelegateDownloadCompleted();
    
        #endregion


        #region Variables

        /// <summary>
        /// Passed as the source name to every error log entry written by this window.
        /// </summary>
        public System.String m_strFormName = "CFrmResearchReport";
        /// <summary>
        /// Holds the latest response: table 0 has the report rows, possibly several per story id,
        /// and table 1 the list of sources. The object is also the lock that keeps the async fill,
        /// the UI fill and the attachment lookup from touching it at the same time.
        /// </summary>
        System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private System.String m_strLastUpdateTime = "";
        public System.String l_strInfoForCutPaste = "";
        /// <summary>
        /// Last date picked in the From calendar; cleared when the calendar opens and set again
        /// only if a date comes back.
        /// </summary>
        private System.String m_strSelectedFromDate = "";
        private System.String m_strSelectedToDate = "";
        /// <summary>
        /// Display text of the chosen source, recorded when sources are loaded and again on each
        /// Apply.
        /// </summary>
        private System.String m_strSourceName = "";
        private System.String TERMINAL_DATE_SELECTION_MESSAGE = "Invalid Date";
        private System.String TERMINAL_DATE_COMPARE_MESSAGE = "From date cannot be greater than To date";
        private System.String TERMINAL_TO_DATE_COMPARE_MESSAGE = "To date cannot be greater than Current date";
        /// <summary>
        /// The 15 days are counted inclusively: with server day D, ValidationCheck allows From from
        /// D-14 up to D, which is 15 calendar days.
        /// </summary>
        private System.String TERMINAL_FROM_DATE_COMPARE_MESSAGE = "From date should be in last 15 days";

        //SET INTO REQUEST WHEN APPLY BUTTON CLICKED
        tagInfoFeedRequestStructure m_stRequestStructure;

        //required for proxy user name and password
        private tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        //to hold select fields window reference
        CFrmUISelectFields m_objFrmUISelectFields;

        //hold the list of story id
        System.Collections.ArrayList m_objStoryIdArrlist = new System.Collections.ArrayList();

        //create new datatable to store report data
        DataTable m_objDataTable = new DataTable();

        //store attachments path on lorvadex servers
        private String m_strTPServerFilePath = "";
        //store the attachments downloaded path on client side
        private String m_strTPClientFilePath = "";

        //root path for attachment directory on client's machine
        private String m_strAttachFolderPath = "";  

        //for storing thread access lock
        private static int LockData = 1;
        /// <summary>
        /// Static, so every research report window locks the same object and only one
        /// ProcessRoutine download runs at a time across all of them.
        /// </summary>
        private static Object LockObjResearchReport = LockData;
        /// <summary>
        /// Created in SetAttributes; ProcessRoutine posts it through BeginInvoke from its finally
        /// block when a download ends, succeeds or fails.
        /// </summary>
        private DelegateDownloadCompleted m_objDelDownloadStatus;

        /// <summary>
        /// Grid cell font size in whole points as last computed by the zoom buttons.
        /// </summary>
        private Int32 m_nCurrentFont;

        private Int32 m_nSelectedRowIndex;

        private Size l_ObjRestoreSize;

        private Point l_objLocation;

        /// <summary>
        /// A new calendar dialog is created on each click of the From button and kept here.
        /// </summary>
        private CFrmCalender m_objFrmCalenderFrom;

        private CFrmCalender m_objFrmCalenderTo;

        /// <summary>
        /// Server time in seconds counted from a fixed origin; FillControlls and ValidationCheck
        /// add it to that origin, so 86400 gives the day after the origin.
        /// </summary>
        private System.Int32 m_nTimeStamp;

        //to hold url of attachement service
        String m_strAttachmentUrl = "";

        //for industry report sector code
        private Int32 m_nReportSegmentType;

        //identify request is for attachment or apply
        private Boolean m_bIsAttachmentRequest = false;

        private System.Net.HttpWebResponse m_objHttpWebResponse;

        /// <summary>
        /// True only while SetAttributes runs, which makes FormAndProcessRequest send the initial
        /// command 0 with no dates instead of the user's filter.
        /// </summary>
        private Boolean m_bIsFirstTime = false;

        /// <summary>
        /// Cleared when a download finishes or fails; on closing, a set value also clears the
        /// shared frmUIBase flag that disables attachment menus in every window.
        /// </summary>
        Boolean m_bIsDownloadRunning = false;

        private SingleTonThread m_objSingleTonThread;

        /// <summary>
        /// Callback that wraps ProcessRoutine, built in the constructor next to the shared
        /// singleton thread.
        /// </summary>
        private ThreadCallback m_objThreadCallback;
        /// <summary>
        /// Set inside the lock while ProcessRoutine works and cleared in its finally block; a call
        /// that finds it already set writes a concurrency entry to the log before waiting on the
        /// lock.
        /// </summary>
        private Boolean FlagConCurrency = false;

        #endregion


        #region constructors...

        /// <summary>
        /// Stores the segment type before anything else, because SetAttributes, the request and the
        /// titles read it, then builds the controls before any line touches them. The hidden temp
        /// grid receives the same grid setup as the visible grid so printed copies look alike. An
        /// exception at any step is only logged, leaving the window partly set up.
        /// </summary>
        public CFrmResearchReport(Int32 f_nReportSegmentType)
        {
            try
            {
                m_nReportSegmentType = f_nReportSegmentType;
                InitializeComponent();
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetGridProperties(m_dgvTempGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objFormSize = this.Size;
                SetUIChartAndMarketWatchProperties(false, true, false, false);
                m_objThreadCallback = new ThreadCallback(ProcessRoutine);
                m_objSingleTonThread = SingleTonThread.GetObjSingleTonThread();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmResearchReport()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        #endregion


        #region form events...

        /// <summary>
        /// Computes the attachment folder under the startup settings folder and reads the download
        /// address from the DownloadAttachments setting; without that key the address stays empty
        /// and ProcessRoutine stops before any request. A normal open calls SetAttributes here,
        /// while a workspace load skips it and, when maximized, resets the restore size and
        /// location to the defaults. The workspace flag is cleared at the end so later code treats
        /// the window as normally opened.
        /// </summary>
        private void CFrmResearchReport_Load(object sender, EventArgs e)
        {
            try
            {
                m_strAttachFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CUIConstants.TERMINAL_STARTUP_SETTINGS_FOLDER + "\\ResearchAttachments\\";

                NameValueCollection l_objAppSetting = System.Configuration.ConfigurationSettings.AppSettings;
                if (l_objAppSetting["DownloadAttachments"] != null)
                {
                    m_strAttachmentUrl = CCommonFunctions.ConfigurationSettings("DownloadAttachments");
                }
                m_objFormSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                {
                    this.SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmResearchReport_Load()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }


        #endregion


        #region public functions...

        /// <summary>
        /// Sets the window up in order: column profile, data table columns, first request, menu
        /// check states, visual settings, scroll bars, label text and title. The first request is
        /// sent while m_bIsFirstTime is true, so it carries command 0 with no dates; the flag is
        /// cleared near the end, after which Apply sends command 1. Any exception is logged and
        /// skips every later step.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_objDelDownloadStatus = new DelegateDownloadCompleted(DownloadingCompleted);
                this.Tag = "Reports";
                m_bIsFirstTime = true;
                // A saved column profile is read only when none is set yet, so a profile supplied
                // before this call is kept as it is.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // The five columns are added without checking for existing ones, so a second call
                // on the same window would throw on the duplicate names and the catch would skip
                // everything after this point.
                DataColumn l_ColDate = new DataColumn(TERMINAL_COLUMN_SDATE);
                DataColumn l_ColSNewsTypeName = new DataColumn(TERMINAL_COLUMN_SNEWSTYPENAME);
                DataColumn l_ColSTitle = new DataColumn(TERMINAL_COLUMN_STITLE);
                DataColumn l_ColAttachment = new DataColumn(TERMINAL_COLUMN_ATTACHMENT_FLAG);
                DataColumn l_ColNStoryid = new DataColumn(TERMINAL_COLUMN_NSTORYID);
                m_objDataTable.Columns.Add(l_ColDate);
                m_objDataTable.Columns.Add(l_ColSNewsTypeName);
                m_objDataTable.Columns.Add(l_ColSTitle);
                m_objDataTable.Columns.Add(l_ColAttachment);
                m_objDataTable.Columns.Add(l_ColNStoryid);

                // A restored workspace may carry a sector code; 0 and -1 are ignored and the
                // constructor's segment type stays. The segment then picks which privilege is
                // checked before the first request: without that privilege no request goes out and
                // the grid stays empty, segment 6 needs no check, and any other value sends
                // nothing.
                if (CheckWorkSpaceLoad == true)
                {
                    if (Convert.ToString(SectorCode) != "")
                    {
                        if (SectorCode != 0 && SectorCode != -1 && Convert.ToString(SectorCode) != "~")
                        {
                            m_stFilterCriteria.m_nSectorCode = SectorCode;
                            m_nReportSegmentType = SectorCode;
                        }
                    }
                    //with premium content main window ine equal equity from workspace then it's giving some error
                    //so added switch case for it like CFrmUIMessageRoll.cs'SetAttributes() function
                    switch (m_nReportSegmentType)
                    {
                        case 1:
                            if ((int)GROUP_MEMBER_PRIVILEGE.ALLOW != CUIFunctions.IsUserPrivilegesAllowed((int)GROUP_APPS_SYSTEM.GROUP_INDUSTRY_REPORT, (int)WINDOW_NAME.EQ_RESEARCH_REPORT))
                            {
                                break;//for case 1
                            }
                            FormAndProcessRequest();
                            break;
                        case 2:
                            if ((int)GROUP_MEMBER_PRIVILEGE.ALLOW != CUIFunctions.IsUserPrivilegesAllowed((int)GROUP_APPS_SYSTEM.GROUP_INDUSTRY_REPORT, (int)WINDOW_NAME.COMM_RESEARCH_REPORT))
                            {
                                break;//for case 2
                            }
                            FormAndProcessRequest();
                            break;
                        case 3:
                            if ((int)GROUP_MEMBER_PRIVILEGE.ALLOW != CUIFunctions.IsUserPrivilegesAllowed((int)GROUP_APPS_SYSTEM.GROUP_INDUSTRY_REPORT, (int)WINDOW_NAME.FORX_RESEARCH_REPORT))
                            {
                                break;//for case 3
                            }
                            FormAndProcessRequest();
                            break;
                        case 4:
                            if ((int)GROUP_MEMBER_PRIVILEGE.ALLOW != CUIFunctions.IsUserPrivilegesAllowed((int)GROUP_APPS_SYSTEM.GROUP_FIMM_REPORTS, (int)WINDOW_NAME.FIMM_RESEARCH_REPORT))
                            {
                                break;//for case 4
                            }
                            FormAndProcessRequest();
                            break;
                        case 5:
                            if ((int)GROUP_MEMBER_PRIVILEGE.ALLOW != CUIFunctions.IsExchangePrivilegeAllowed((int)Exchange.MFSS))
                            {
                                break;//for case 5
                            }
                            FormAndProcessRequest();
                            break;
                        case 6:
                            FormAndProcessRequest();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }
                // Setting Checked fires each item's CheckedChanged handler whenever the value
                // changes, so these lines also show or hide the header panel, set the caption and
                // float the window to match the saved state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // When VisualSettings is set the workspace copy is applied; otherwise the stored
                // defaults are read and also kept in m_objVisualSettingWorkSpace, which the zoom
                // buttons and the label's LostFocus handler read later.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    //set default settings to visual settings works space variable on form load to get the settings even  before openeing visual setting window
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Applies the inherited ScrollBars value to the grid and ticks the matching
                // submenu item.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // create local variable
                String l_strText = "";
                // Picks the caption for the segment; a segment not listed leaves the caption as
                // designed and Tag as "Reports", which print and preview pass on as the page
                // title.
                switch (m_nReportSegmentType)
                {
                    case (int)GROUP_APPS_SYSTEM.GROUP_EQUITY:
                        l_strText = "Equity - Reports";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_COMMODITY:
                        l_strText = "Commodity - Reports";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FOREX:
                        l_strText = "Forex - Reports";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FIMM:
                        l_strText = "FI&MM - Reports";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_REPORTS_MF:
                        l_strText = "MF - Reports";
                        break; 
                    //premium content
                    case (int)GROUP_APPS_SYSTEM.GROUP_PREMIUM_CONTENT:
                        l_strText = "Premium Content - Reports";
                        break; 
                    default:
                        break;
                }
                if (l_strText != "")
                {
                    if (IsTitleVisible)
                    {
                        this.Text = l_strText;
                    }
                    // Tag is set even while the title is hidden, so the title toggle can later
                    // restore the caption from it.
                    this.Tag = l_strText;
                }
                
                m_bIsFirstTime = false;
                // The proxy values are fetched only here, once the window is set up, and stay as
                // fetched for every later download.
                if (m_eventGetProxyRegistryValues != null)
                {
                    m_eventGetProxyRegistryValues(ref m_stProxyRegistryValuesStructure);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Returns the same fixed class name that m_strFormName holds.
        /// </summary>
        public String GetWindowName()
        {
            return "CFrmResearchReport";
        }

        #endregion


        #region private funs...

        /// <summary>
        /// Opens the settings dialog modally, seeded with the grid's current look from
        /// FillSettingStructure. The apply handler closes the dialog itself, after which ShowDialog
        /// returns and the dialog is disposed. Each click creates a new dialog with a new
        /// subscription.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {


                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    //bug id 54081    Whencslicking visual settings from the right click, control goes to vitual setting but blocks control for topmost
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Applies a stored settings structure to grid and label, falling back to fixed defaults
        /// when the label colors are empty or when the label font name is null or its size is 0,
        /// the latter giving bold 12-point Tahoma. The grid background takes the even-row color so
        /// the empty area below the rows matches them. The label panel is resized last so it fits
        /// the new label font.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_Font;

                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font l_lblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32(FontStyle.Bold));
                    m_TxtBoxLabel.Font = l_lblFont;
                }
                else
                {
                    System.Drawing.Font l_Font1 = new Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_Font1;
                }
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Snapshots the current look for the settings dialog. Font size is read from
        /// DefaultCellStyle, which the zoom buttons change, while name and style come from the grid
        /// Font, so after zooming from 8 to 10 points the dialog shows 10. If any read throws, the
        /// partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objStructure = new CVisualSettingStructure();
            try
            {               
                l_objStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objStructure.m_strFontName = m_dgvGridView.Font.Name;
                l_objStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objStructure.m_stGridColor = m_dgvGridView.GridColor;
                l_objStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, freeze.CONSTANT_EXTREAM);
            }

            return l_objStructure;
        }

        /// <summary>
        /// Applies the dialog's settings without SetVisualSetting's fallbacks, and also sets the
        /// cell and header fonts so sizes left by earlier zooming are replaced. The structure
        /// becomes the workspace copy, the dialog opened by the menu handler is closed, and the
        /// settings are written to XML only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                //to prevent blink effect
                System.Drawing.Font l_Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_Font;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing here is what ends the modal ShowDialog call in the menu handler, which
                // then disposes the dialog.
                m_objVisualSettings.Close();
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Builds the export heading from the segment name and the filter controls, then exports
        /// the visible grid. Equity with source ABC gives "Equity &gt;&gt; Reports
        /// &gt;&gt;Source:ABC &gt;&gt; From Date:&lt;from&gt; &gt;&gt; To Date:&lt;to&gt;", with no
        /// space after the second "&gt;&gt;" because the label text follows directly. A segment
        /// with no case here, such as premium content, starts the heading with " &gt;&gt; Reports
        /// &gt;&gt;".
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strHeader = "";
                String l_sector = "";
                switch (m_nReportSegmentType)
                {
                    case (int)GROUP_APPS_SYSTEM.GROUP_EQUITY:
                        l_sector = "Equity";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_COMMODITY:
                        l_sector = TERMINAL_COLUMN_DISPLAY_NAME_MANDI_COMMODITY;
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FOREX:
                        l_sector = "Forex";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FIMM:
                        l_sector = "FIMM";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_REPORTS_MF:
                        l_sector = "MF";
                        break;
                }


                l_strHeader = l_sector + " >> Reports >>" + m_LabelSource.Text + m_TPSourceComboBox.Text + " >> " +
                            m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " +
                            m_LabelTo.Text + m_TPTextBoxToDate.Text;
                // The title is a static field on frmUIBase, so it is set right before the export
                // call that reads it.
                frmUIBase.m_strExportToExcelTitle = "CFrmResearchReport";
                SetExcelDataForProcess(m_dgvGridView, "Reports", l_strHeader);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Builds the hidden temp grid from the current column profile, leaving out the attachment
        /// image column, binds it to m_objDataTable and passes it to the preview with Tag as the
        /// page title. Widths and order come from m_objColumnInfo, so they are those last recorded
        /// by the width and reorder handlers. The heading has the same format as the Excel export.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                //Prepare the temp grid with the different columns and then pass it to 
                m_dgvTempGridView.Columns.Clear();
                m_dgvTempGridView.AutoGenerateColumns = false;
                for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName) != TERMINAL_COLUMN_ATTACHMENT)
                    {
                        m_dgvTempGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = m_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = m_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = m_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        //this line is added to avoid selection of any column during printing
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                m_dgvTempGridView.DataSource = m_objDataTable;
                this.Refresh();

                String m_strHeader = "";
                String l_sector = "";
                switch (m_nReportSegmentType)
                {
                    case (int)GROUP_APPS_SYSTEM.GROUP_EQUITY:
                        l_sector = "Equity";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_COMMODITY:
                        l_sector = TERMINAL_COLUMN_DISPLAY_NAME_MANDI_COMMODITY;
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FOREX:
                        l_sector = "Forex";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FIMM:
                        l_sector = "FIMM";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_REPORTS_MF:
                        l_sector = "MF";
                        break;
                }

                m_strHeader = l_sector + " >> Reports >>" + m_LabelSource.Text + m_TPSourceComboBox.Text + " >> " +
                            m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " +
                            m_LabelTo.Text + m_TPTextBoxToDate.Text;
                SetPrinterParameters(m_dgvTempGridView, this.Tag.ToString(), m_strHeader);
                PrintPreview();
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Same preparation as the preview, ending in Print instead of PrintPreview; a change to
        /// the column loop or to the heading belongs in both handlers.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                m_dgvTempGridView.Columns.Clear();
                m_dgvTempGridView.AutoGenerateColumns = false;
                for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName) != TERMINAL_COLUMN_ATTACHMENT)
                    {
                        m_dgvTempGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = m_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = m_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = m_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        //this line is added to avoid selection of any column during printing
                        m_dgvTempGridView.Columns[ASCIIEncoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                m_dgvTempGridView.DataSource = m_objDataTable;
                this.Refresh();

                String m_strHeader = "";
                String l_sector = "";
                switch (m_nReportSegmentType)
                {
                    case (int)GROUP_APPS_SYSTEM.GROUP_EQUITY:
                        l_sector = "Equity";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_COMMODITY:
                        l_sector = TERMINAL_COLUMN_DISPLAY_NAME_MANDI_COMMODITY;
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FOREX:
                        l_sector = "Forex";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_FIMM:
                        l_sector = "FIMM";
                        break;
                    case (int)GROUP_APPS_SYSTEM.GROUP_REPORTS_MF:
                        l_sector = "MF";
                        break;
                }
                
                m_strHeader = l_sector + " >> Reports >>" + m_LabelSource.Text + m_TPSourceComboBox.Text + " >> " +
                            m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " +
                            m_LabelTo.Text + m_TPTextBoxToDate.Text;
                SetPrinterParameters(m_dgvTempGridView, this.Tag.ToString(), m_strHeader);
                Print();
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Checking saves the current location and detaches the window from its MDI parent before
        /// floating it; unchecking puts the window back at that saved location. The flag that
        /// SetAttributes restores from is updated before FloatChildWindow runs.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Hiding the title clears the caption and the control box; showing it again takes the
        /// caption from Tag. The size recorded at the last menu opening is put back afterwards
        /// because changing the caption and control box changes the frame.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Hides or shows the filter panel and stores the choice; the grid panel is docked to fill,
        /// so it takes over the freed space.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, freeze.CONSTANT_LOW);
            }
        }

        /// <summary>
        /// Escape closes the window; Ctrl with the keypad or main-row plus or minus key runs the
        /// zoom handlers, the same keys CFrmResearchReport_KeyDown handles.
        /// </summary>
        private void CFrmTopGainers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Add) || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract) || e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTopGainers_KeyDown()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Rounds the cell font to whole points and, while it is 20 or less, adds 2 to both cell
        /// and header fonts: 8.25 rounds to 8 and becomes 10, and 21 or more is left alone, so 22
        /// is the largest size reachable. Name and style come from the grid Font rather than the
        /// cell font. The new size is also recorded in m_objVisualSettingWorkSpace when one exists.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Reduces cell and header fonts by 2 only from 10 points up, so 10 becomes 8 while 9 or
        /// less is left alone, and 8 is the smallest size this button produces. The size is rounded
        /// to whole points first and recorded in m_objVisualSettingWorkSpace like zoom in.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Records the size for the title toggle and hides Export Excel, Print and Print Preview on
        /// each opening. A right click on the grid calls this directly with null arguments, so the
        /// body must not read sender or e.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objFormSize = this.Size;
                m_ToolStripMenuItemExportExcel.Visible = false;
                m_ToolStripMenuItemPint.Visible = false;
                m_ToolStripMenuItemPrintPreview.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form from any child control. Escape closes the
        /// window; Ctrl with the keypad or main-row plus or minus key runs the zoom handlers.
        /// </summary>
        private void CFrmResearchReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Add) || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract) || e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTopGainers_KeyDown()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Stores the new width in the profile slot at the column's display position, which print
        /// and preview read; a position outside the profile arrays throws and is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Clicking the header panel raises this window above its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Releasing the mouse over the grid raises this window above its siblings.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Applies the choice to the grid, stores it in the inherited ScrollBars property, and
        /// leaves one submenu item ticked for each of the four values; any other value leaves none
        /// ticked.
        /// </summary>
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_obj in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_obj.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Rebuilds the whole profile from the grid after a column is moved, so later width
        /// changes, print and preview follow the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo ();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Shows or hides the editable heading panel and stores the choice for SetAttributes to
        /// restore.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Keeps the heading text in m_strLabel, which SetAttributes copies back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends the edit and fires LostFocus. Any other
        /// key first clears the placeholder heading, so typing replaces it instead of adding to it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Selects the whole placeholder so the first keystroke overwrites it, and switches to menu
        /// colors while the heading is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Restores the heading colors from the workspace settings when editing ends, undoing the
        /// colors set in MouseDown.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// A right click first runs the opening logic so the three menu items are hidden before the
        /// form's menu appears. A click on a data cell then selects the cell under the pointer.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                }

                DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                {
                    // A column index of -1, from clicking a row header, selects nothing.
                    m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Raises the base copy event with this window as the object to copy.
        /// </summary>
        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemCopyObject_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Raises the base cut event with this window as the object to move.
        /// </summary>
        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
            this.fireEventCutObject(this);
        }

        /// <summary>
        /// Opens a calendar modally at the mouse position; the date boxes are read-only, so this is
        /// how their text changes. The picked date is read from the static
        /// CUIFunctions.CalenderDate after the dialog closes, and a null value leaves the box
        /// unchanged even though m_strSelectedFromDate has already been cleared.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedFromDate = "";
                m_objFrmCalenderFrom = new CFrmCalender();

                m_objFrmCalenderFrom.Focus();
                m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderFrom.Location = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                m_objFrmCalenderFrom.TopMost = true;
                m_objFrmCalenderFrom.ShowDialog();
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();


                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, freeze.CONSTANT_EXTREAM);

            }

        }

        /// <summary>
        /// Same as the From button for the To box: modal calendar at the pointer, then the static
        /// CUIFunctions.CalenderDate copied into the box and field unless it is null.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                m_objFrmCalenderTo = new CFrmCalender();

                m_objFrmCalenderTo.Focus();
                m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderTo.Location = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                m_objFrmCalenderTo.TopMost = true;
                m_objFrmCalenderTo.ShowDialog();
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", ex.Message, freeze.CONSTANT_EXTREAM);

            }

        }

        /// <summary>
        /// Rebuilds the grid columns from a profile: the attachment column becomes an image column
        /// without header text, each other column a text column with its display name. Every column
        /// binds to the data field of its own name and takes the saved width and alignment.
        /// Columns[i] is the column just added because the collection was cleared and columns are
        /// appended in loop order; with sorting off, grid rows stay in m_objDataTable order, which
        /// CellPainting and CellContentClick rely on when they index the table by grid row.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //bug id-53761 to display otherExchangeSymbol
                //to remove duplicate columns from the datagridview//
                //without setting autogeneratecolumns property to false it is still showing the default columns from survillience window
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == TERMINAL_COLUMN_ATTACHMENT)
                    {
                        DataGridViewImageColumn attachmentColumn = new DataGridViewImageColumn();
                        attachmentColumn.Name = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridView.Columns.Add(attachmentColumn);
                    }
                    else
                    {
                        m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    }
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    //this line is added to avoid selection of any column during printing
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Captures the grid's current layout as the profile, then opens the field dialog with both
        /// the default profile for this window and the current one; the apply event rebuilds the
        /// grid columns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo dflt = new CUIColumnInfo();
                ReturnDefaultProfile(ref dflt, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(dflt, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Captures the grid's current layout, writes it to the XML settings for this window and
        /// shows a confirmation.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Unbinds before replacing the columns, then rebinds only when rows exist, leaving the
        /// grid unbound rather than bound to an empty table.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                //if condition added to avoid exception to be raised
                if (m_objDataTable.Rows.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataTable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Builds a pipe-separated list of tag=value pairs and stores it as ASCII bytes in
        /// m_stRequestStructure, which ProcessFunctionAsync later sends. The first request uses
        /// command 0, source -1 and dates -1, taking a saved workspace source when one is set;
        /// later calls send command 1 with the chosen source and the date box texts. A first
        /// request for segment 1 on a normal open gives
        /// "|1129=0|1181=-1|1182=1|1127=-1|1128=-1|1221=&lt;offset&gt;|1131= 1|".
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                String l_strRequestFilter = null;
                int l_SegmentType = 0;
                int l_Command = -1;
                int l_FilterSource = -1;
                int l_nSectorCode = -1;
                String l_FromDate = "-1", l_ToDate = "-1";

                l_SegmentType = (int)GROUP_APPS_SYSTEM.GROUP_INDUSTRY_REPORT;
                l_SegmentType.ToString();

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_RESEARCH_REPORT_INFO);
                //the segment type will be depend on market watch not on the file downloaded.
                m_stRequestStructure.l_nSegmentId = l_SegmentType;
                m_stRequestStructure.l_nInstrumentType = m_nReportSegmentType;

                if (m_bIsFirstTime)
                {
                    l_Command = 0;
                    l_nSectorCode = m_nReportSegmentType;
                    // The saved workspace source must be numeric; any other text makes ToInt32
                    // throw, and the catch re-enables Apply without sending.
                    if (CheckWorkSpaceLoad == true && Source != "" && Source != null && Source != "~")
                    {
                        l_FilterSource = Convert.ToInt32(Source);
                    }
                }
                else
                {
                    l_Command = 1;
                    l_nSectorCode = m_nReportSegmentType;
                    // A null selected value converts to 0 rather than throwing.
                    l_FilterSource = Convert.ToInt32(m_TPSourceComboBox.SelectedValue);
                    l_FromDate = m_TPTextBoxFromDate.Text;
                    l_ToDate = m_TPTextBoxToDate.Text;

                }


                l_strRequestFilter = "|" + 1129 + "="
                                        + l_Command + '|'
                                        + 1181 + "="
                                        + l_FilterSource + '|' + 1182 + "="
                                        + l_nSectorCode + '|'
                                        + 1127 + "="
                                        + l_FromDate + '|'
                                        + 1128 + "="
                                        + l_ToDate + '|'
                                        + 1221 + "="
                                        + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET + '|'
                                        + 1131
                                        + "= 1" + '|'; //page is hardcoded as 1

                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strRequestFilter.ToCharArray());
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                // Re-enables Apply, which m_btnApply_Click disabled, because the request was never
                // started and no callback will do it.
                m_btnApply.Enabled = true;
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Neither argument is read; the request used is the m_stRequestStructure field set just
        /// before, and the attachment flag is cleared so the next response is treated as a report
        /// list.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                m_bIsAttachmentRequest = false;
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                m_btnApply.Enabled = true;
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Runs the base request with the stored structure and fills m_objDataSet while holding its
        /// lock, so CallBackOnMainThread and the attachment lookup cannot read the data set
        /// half-filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Unbinds the grid, then loads sources and default dates from table 1 when present and
        /// report rows from table 0. The footer text is set on each response. Apply is re-enabled
        /// on success and on failure, ending the disabled state started in m_btnApply_Click.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        FillControlls();
                    }
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        FillGridView();
                    }

                    m_RichTextBoxFootNotes.Text = "Disclaimer: " + '\n' +
                    "The contents of the information makes no representation or warranty regarding the correctness, authenticity, accuracy or completeness, non-infringement, merchantability and fitness of any information, contents and material for a particular purpose and LorvaDex is not responsible for errors of any kind though the information obtained from the sources, which is believed to be true and  reliable. The information contained herein is strictly confidential and is meant for the intended recipients. " +
                    "Any alteration, transmission, photocopied distribution in part or in whole or reproduction of any form of the information without prior consent of LorvaDex is prohibited. Neither LorvaDex nor any of its director, employees accepts any liability whatsoever, for any loss arising from the use of this report or contents thereof. " +
                    "LorvaDex disclaims any and all liabilities for the acts, error and omissions, conduct of any third party in connection with or related to your use.";



                    m_btnApply.Enabled = true;
                }
            }
            catch (Exception)
            {
                m_btnApply.Enabled = true;
            }
        }

        

        /// <summary>
        /// Binds the source combo to table 1 and selects its first entry, then a saved workspace
        /// source if one matches; an unmatched value leaves empty text and falls back to the first
        /// entry. Dates default to the last 15 days by server time: with server day D, From is D-14
        /// and To is D, each written as a two-digit day, a capital three-letter month and a
        /// four-digit year. Nothing changes when table 1 has no rows.
        /// </summary>
        private void FillControlls()
        {
            try
            {
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    m_TPSourceComboBox.DisplayMember = "sContributorName";
                    m_TPSourceComboBox.ValueMember = "nContributorCode";
                    m_TPSourceComboBox.DataSource = m_objDataSet.Tables[1].DefaultView;
                    m_TPSourceComboBox.SelectedIndex = 0;
                    if (Source != "" && Source != null && Source != "~")
                    {
                        m_TPSourceComboBox.SelectedValue = Source;

                        //if selectedvalue is not found then set selected index to 0
                        if (m_TPSourceComboBox.Text == "")
                        {
                            m_TPSourceComboBox.SelectedIndex = 0;
                        }
                    }

                    //get the server time stamp
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    }

                    //convert timestamp to datetime object
                    DateTime l_dtOrigin = DateTime.Parse("01/01/1980");
                    DateTime l_dtServerDateTime = l_dtOrigin.AddSeconds(m_nTimeStamp);

                    m_TPTextBoxFromDate.Text = l_dtServerDateTime.AddDays(-14).ToString("ddMMMyyyy").ToUpper();
                    m_TPTextBoxToDate.Text = l_dtServerDateTime.ToString("ddMMMyyyy").ToUpper();
                    m_strSourceName = m_TPSourceComboBox.Text;

                    // The chosen source and the segment are copied into m_stFilterCriteria along
                    // with the default dates.
                    m_stFilterCriteria.m_strSource = m_TPSourceComboBox.SelectedValue.ToString();
                    m_stFilterCriteria.m_nSectorCode = m_nReportSegmentType;

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillControlls()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// A failed check returns with Apply still enabled; otherwise Apply is disabled until the
        /// callback or an error re-enables it, the source is recorded, and command 1 is sent with
        /// the current filter.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            if (ValidationCheck() == -1)
            {
                return;
            }
            m_btnApply.Enabled = false;
            m_strSourceName = m_TPSourceComboBox.Text;
            m_stFilterCriteria.m_strSource = m_TPSourceComboBox.SelectedValue.ToString();
            m_stFilterCriteria.m_nSectorCode = m_nReportSegmentType;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Returns 0 when the filter may be sent and -1 otherwise. An empty source fails without a
        /// message; then, in order, an empty date, a From or To later than the server day, From
        /// after To, and From before D-14 each show a message and focus the box concerned. With
        /// server day D, From D-15 is refused while D-14 through D pass. A date that fails to
        /// parse, or any other exception, is logged and also returns -1.
        /// </summary>
        private Int16 ValidationCheck()
        {
            try
            {

                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                DateTime l_dtOrigin = DateTime.Parse("01/01/1980");
                DateTime l_dtServerDateTime = l_dtOrigin.AddSeconds(m_nTimeStamp);

                DateTime l_dtFromDate = new DateTime();
                DateTime l_dtToDate = new DateTime();

                if (Convert.ToString(m_TPSourceComboBox.Text) == "")
                {
                    return -1;
                }

                if (m_TPTextBoxToDate.Text.Trim() == "" || m_TPTextBoxFromDate.Text.Trim() == "")
                {
                    CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                if (m_TPTextBoxToDate.Text.Trim() != "" && m_TPTextBoxFromDate.Text.Trim() != "")
                {
                    l_dtFromDate = DateTime.Parse(m_TPTextBoxFromDate.Text.Trim());
                    l_dtToDate = DateTime.Parse(m_TPTextBoxToDate.Text.Trim());

                    //comparing with servertime instead of local system time
                    if (DateTime.Compare(l_dtFromDate.Date, l_dtServerDateTime.Date) > 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TPTextBoxFromDate.Focus();
                        return -1;
                    }

                    //comparing with servertime instead of local system time
                    if (DateTime.Compare(l_dtToDate.Date, l_dtServerDateTime.Date) > 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TPTextBoxToDate.Focus();
                        return -1;
                    }
                    if (DateTime.Compare(l_dtFromDate.Date, l_dtToDate.Date) > 0)
                    {

                        CTopMostMessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TPTextBoxFromDate.Focus();
                        return -1;
                    }
                    //comparing with servertime instead of local system time
                    if (DateTime.Compare(l_dtFromDate.Date, l_dtServerDateTime.AddDays(-14).Date) < 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_FROM_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_TPTextBoxFromDate.Focus();
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidationCheck()", ex.Message, freeze.CONSTANT_EXTREAM);
                return -1;
            }
        }

        /// <summary>
        /// Maps an upper-case extension with its dot, such as ".PDF", to an icon; lower-case or
        /// unknown values get the generic attachment icon, so callers upper-case the extension
        /// first.
        /// </summary>
        private void GetAttachentImage(String f_strAttachmentExt, ref System.Drawing.Image f_objAttachmentImg)
        {
            try
            {
                //get attachment image according to image extension
                switch (f_strAttachmentExt)
                {
                    case ".TXT":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.text;
                        break;
                    case ".XLS":
                    case ".XLSX":
                    case ".CSV":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.excel;
                        break;
                    case ".DOC":
                    case ".DOCX":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.word;
                        break;
                    case ".PDF":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.pdf;
                        break;
                    case ".JPEG":
                    case ".JPG":
                    case ".GIF":
                    case ".BMP":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.image;
                        break;
                    case ".HTML":
                    case ".HTM":
                    case ".XHTML":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.html;
                        break;
                    case ".PPS":
                    case ".PPT":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.powerpoint;
                        break;
                    case ".MP3":
                    case ".MP4":
                    case ".3GP":
                    case ".MPEG":
                    case ".AVI":
                    case ".WMV":
                    case ".RM":
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.MediaFile;
                        break;
                    default:
                        f_objAttachmentImg = global::TickerPlant_UI.Properties.Resources.attach_Y;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetAttachentImage()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Merges table 0 into one grid row per story id, in first-seen order, keeping date, type
        /// name and title from that story's first row. The attachment flag is "1" when any row of
        /// the story has a non-empty extn: three rows for story 42 with extensions "", ".PDF" and
        /// "" give one row flagged "1". When table 0 is empty nothing is cleared, so m_objDataTable
        /// keeps the previous rows while the grid stays unbound.
        /// </summary>
        private void FillGridView()
        {
            try
            {
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_objDataTable.Rows.Clear();
                    // The id list is cleared together with the table so it always names exactly
                    // the stories now in m_objDataTable.
                    m_objStoryIdArrlist.Clear();
                    Boolean l_bIsAttachmentExist = false;
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        string l_strStoryId = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTORYID]).Trim();
                        DataRow l_objDataRow = m_objDataTable.NewRow();

                        if (!(m_objStoryIdArrlist.Contains(l_strStoryId)))
                        {
                            l_bIsAttachmentExist = false;
                            //attachment column set empty
                            m_objStoryIdArrlist.Add(l_strStoryId);
                            l_objDataRow[TERMINAL_COLUMN_SDATE] = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SDATE]).Trim();
                            l_objDataRow[TERMINAL_COLUMN_SNEWSTYPENAME] = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SNEWSTYPENAME]).Trim();
                            l_objDataRow[TERMINAL_COLUMN_STITLE] = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STITLE]).Trim();
                            // A non-numeric story id throws here, stopping the fill with the rows
                            // added so far and leaving the grid unbound.
                            l_objDataRow[TERMINAL_COLUMN_NSTORYID] = Convert.ToInt32(l_strStoryId);
                            l_objDataRow[TERMINAL_COLUMN_ATTACHMENT_FLAG] = "0";
                            DataView l_objDefView = new DataView();
                            DataSet l_objNewdata = new DataSet();
                            // Filtering a copy leaves the RowFilter of m_objDataSet's own
                            // DefaultView untouched; CellContentClick sets and reads that filter
                            // separately.
                            l_objNewdata = m_objDataSet.Copy();
                            l_objDefView = l_objNewdata.Tables[0].DefaultView;
                            l_objDefView.RowFilter = "[nStoryId] = " + Convert.ToInt32(l_strStoryId);
                            //get the attachment count
                            l_objNewdata = new DataSet();
                            l_objNewdata.Tables.Add(l_objDefView.ToTable());

                            for (int j = 0; j < l_objNewdata.Tables[0].Rows.Count; j++)
                            {
                                if (Convert.ToString(l_objNewdata.Tables[0].Rows[j]["extn"]) != "")
                                {
                                    l_bIsAttachmentExist = true;
                                }
                            }
                            if (l_bIsAttachmentExist == true)
                            {
                                l_objDataRow[TERMINAL_COLUMN_ATTACHMENT_FLAG] = "1";
                            }
                            m_objDataTable.Rows.Add(l_objDataRow);




                        }
                    }
                    m_dgvGridView.DataSource = m_objDataTable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillGridView()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Custom paint only for the attachment image column on data rows; other cells are painted
        /// normally. Grid row indexes are used directly as m_objDataTable row indexes. A flagged
        /// row with a value draws that value's icon; an unflagged row with no value gets a 1x1
        /// bitmap, so later paints of that cell take the non-null branch and draw no attachment
        /// icon.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            //check for atleast one record in the grid
            if (e.RowIndex < 0)
            {
                return;
            }

            //get attachment column from the grid
            if (m_dgvGridView.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell" && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_ATTACHMENT))
            {
                if (e.Value != null)
                {

                    //draw image if it is not null
                    if (e.ColumnIndex == m_dgvGridView[TERMINAL_COLUMN_ATTACHMENT, e.RowIndex].ColumnIndex)
                    {
                        if (Convert.ToString(m_objDataTable.Rows[e.RowIndex][TERMINAL_COLUMN_ATTACHMENT_FLAG]) == "1")
                        {
                            e.Graphics.DrawImageUnscaled(((Image)e.FormattedValue), e.CellBounds);
                            return;
                        }
                    }

                }
                else
                {
                    if (e.ColumnIndex == m_dgvGridView[TERMINAL_COLUMN_ATTACHMENT, e.RowIndex].ColumnIndex)
                    {
                        if (Convert.ToString(m_objDataTable.Rows[e.RowIndex][TERMINAL_COLUMN_ATTACHMENT_FLAG]) == "1")
                        {
                            // A null cell gets the generic attachment icon the first time it is
                            // painted, and the icon is drawn (the event's formatted value is still
                            // that of the null cell). Later paints take the non-null branch above.
                            m_dgvGridView[TERMINAL_COLUMN_ATTACHMENT, e.RowIndex].Value = global::TickerPlant_UI.Properties.Resources.attach_Y;
                            e.Graphics.DrawImageUnscaled((Image)m_dgvGridView[TERMINAL_COLUMN_ATTACHMENT, e.RowIndex].Value, e.CellBounds);
                            return;
                        }
                        else
                        {
                            //create invisible image to remove the drawed image from the cell
                            m_dgvGridView[TERMINAL_COLUMN_ATTACHMENT, e.RowIndex].Value = new System.Drawing.Bitmap(1, 1);

                        }
                    }

                }
            }

        }

        /// <summary>
        /// Rebuilds the attachment menu from scratch on every content click and creates the local
        /// attachment folder if needed. On a flagged attachment cell it filters table 0 by story id
        /// under the data set lock, adds one item per matching row with an extension icon, stores
        /// the server path in the item's Name, and shows the menu at the pointer. The menu is
        /// enabled only while no research download is running in any window, since the flag is
        /// static on frmUIBase.
        /// </summary>
        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            /*---remove any previously added items to the context menu---*/
            m_ContextMenuAttachments.Items.Clear();
            m_ContextMenuAttachments.Visible = true;

            //create path if it does not exist at client's desktop
            if (!System.IO.Directory.Exists(m_strAttachFolderPath))
            {
                System.IO.Directory.CreateDirectory(m_strAttachFolderPath);
            }

            //if click on attachment image, show the context menu            
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if ((m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_ATTACHMENT) &&
                        (Convert.ToString(m_objDataTable.Rows[e.RowIndex][TERMINAL_COLUMN_ATTACHMENT_FLAG]) == "1"))
                {
                    // The attachment menu is attached to this cell so a right click on the same
                    // cell also shows it.
                    m_dgvGridView[e.ColumnIndex, e.RowIndex].ContextMenuStrip = m_ContextMenuAttachments;
                    //create viewand dataset on click of attachment image
                    lock (m_objDataSet)
                    {
                    DataView l_objDefView = m_objDataSet.Tables[0].DefaultView;

                    //this is need to be declared as local variable from m_objDataTable else it will get cleared in multithread environment
                    int l_nStoryId = Convert.ToInt32(m_objDataTable.Rows[e.RowIndex][TERMINAL_COLUMN_NSTORYID]);

                    //reset filter if there exist any prior filtering as dataview is dependent on dataset
                    if (l_objDefView.RowFilter != "")
                    {
                        l_objDefView.RowFilter = "";
                    }

                    // filter the data view using storyd to get the attachments info in the dataset
                    l_objDefView.RowFilter = "[nStoryId] = " + l_nStoryId;

                    //if data view has rows
                    if (l_objDefView.ToTable().Rows.Count > 0)
                    {
                        //add menu item with attachments downloaded from lorvadex server
                        for (int j = 0; j < l_objDefView.ToTable().Rows.Count; j++)
                        {
                            String l_strFileName = "";
                            String l_strFilePath = "";
                            System.Drawing.Image l_objAttachmentImg = null;
                            l_strFileName = l_objDefView.ToTable().Rows[j]["sUploadFileName"].ToString();
                            l_strFilePath = l_objDefView.ToTable().Rows[j]["sUploadFilePath"].ToString();
                            //get attachhment image
                            int l_nExtensionIndex = l_strFileName.LastIndexOf('.');
                            // Takes the text from the last dot, so "q1.summary.pdf" gives ".pdf"
                            // and then ".PDF"; a name with no dot gives "" and the generic icon.
                            // Items[j] below is the item just added because the menu was cleared
                            // before the loop.
                            String l_strAttachmentExtension = l_nExtensionIndex >= 0 ? l_strFileName.Substring(l_nExtensionIndex) : "";
                            GetAttachentImage(l_strAttachmentExtension.ToUpper(), ref l_objAttachmentImg);

                            //menu item with image, and attach click event handler
                            m_ContextMenuAttachments.Items.Add(l_strFileName, l_objAttachmentImg, new EventHandler(m_ContextMenuAttachments_ItemClicked));

                            //store server path in hidden property (NAME)
                            m_ContextMenuAttachments.Items[j].Name = l_strFilePath;
                        }
                        //set the menu location
                        m_ContextMenuAttachments.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    }
                    }
                }

            }

            //avoid opening another attachement while one is under download in proces
            if (frmUIBase.m_bIsResearchReportDownloadRunning == true)
            {
                m_ContextMenuAttachments.Enabled = false;

            }
            else
            {
                m_ContextMenuAttachments.Enabled = true;
            }
        }

        /// <summary>
        /// The clicked item's text is the file name; GetFileName drops any directory part, so
        /// "..\a.pdf" becomes "a.pdf", and the full path must still start with the attachment
        /// folder and be longer than it, or the click is logged and ignored. The client and server
        /// paths are then stored in fields, the menu is disabled until DownloadingCompleted, and a
        /// second request with the server path is sent through RaiseBaseEvent, whose returned data
        /// set is not read here.
        /// </summary>
        private void m_ContextMenuAttachments_ItemClicked(Object sender, EventArgs e)
        {
            try
            {
                //prepare attachment server and client file path
                String l_strClientFileName = Path.GetFileName(sender.ToString());
                String l_strAttachFolderFullPath = Path.GetFullPath(m_strAttachFolderPath);
                // Ending the folder path with a separator keeps a sibling folder whose name merely
                // starts the same way from passing the StartsWith check.
                if (!l_strAttachFolderFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    l_strAttachFolderFullPath += Path.DirectorySeparatorChar;
                }
                String l_strClientFilePath = Path.GetFullPath(Path.Combine(l_strAttachFolderFullPath, l_strClientFileName));
                if (String.IsNullOrEmpty(l_strClientFileName) ||
                    !l_strClientFilePath.StartsWith(l_strAttachFolderFullPath, StringComparison.OrdinalIgnoreCase) ||
                    l_strClientFilePath.Length <= l_strAttachFolderFullPath.Length)
                {
                    CErrorLog.WriteLog(m_strFormName, "m_ContextMenuAttachments_ItemClicked()", "Invalid attachment file name", freeze.CONSTANT_EXTREAM);
                    return;
                }
                m_strTPClientFilePath = l_strClientFilePath;
                // DropDown.OwnerItem resolves back to the clicked item, whose Name holds the
                // server path stored when the menu was built.
                m_strTPServerFilePath = ((ToolStripDropDownItem)sender).DropDown.OwnerItem.Name;
                m_ContextMenuAttachments.Enabled = false;

                String l_strRequestFilter = "";
                int l_nSegType = 0;

                l_nSegType = (int)GROUP_APPS_SYSTEM.GROUP_INDUSTRY_REPORT;
                l_nSegType.ToString();

                //prepare request
                tagInfoFeedRequestStructure l_stRequestStructure;
                l_stRequestStructure = new tagInfoFeedRequestStructure();
                l_stRequestStructure.l_btUserId = null;
                l_stRequestStructure.l_btUserKey = null;
                l_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_RESEARCH_REPORT_INFO);
                l_stRequestStructure.l_nSegmentId = l_nSegType;
                l_stRequestStructure.l_nInstrumentType = m_nReportSegmentType;

                // Produces "|1091=<server path>|1131= 2|", with the same trailing tag the report
                // request uses but the value 2.
                l_strRequestFilter = "|" + "1091" + "=" + m_strTPServerFilePath + '|'
                                        + 1131
                                        + "= 2" + '|';

                l_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strRequestFilter.ToCharArray());
                DataSet l_objDataSet = new DataSet();
                base.RaiseBaseEvent(this, l_stRequestStructure, ref l_objDataSet);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuAttachments_ItemClicked()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        /// <summary>
        /// Downloads the attachment named by m_strTPServerFilePath to m_strTPClientFilePath and
        /// opens it with its associated program, holding the static lock for the whole transfer.
        /// The server path is encrypted into the ReportsAttachmentPath query value of the
        /// configured address. A proxy built from the registry values is used when an address is
        /// set. The finally block closes the request, streams and file, posts DownloadingCompleted
        /// to the window and clears FlagConCurrency.
        /// </summary>
        private void ProcessRoutine(Form f_objForm, object[] f_obj)
        {
            HttpWebRequest l_objHttpWebRequest = null;
            Stream l_objResponseStream = null;
            HttpWebResponse l_objHttpWebResponse = null;
            FileStream l_objFileStream = null;
            if (FlagConCurrency ==true)
                  CErrorLog.WriteLog(m_strFormName, " ProcessRoutine()", "Concurrency case occure", freeze.CONSTANT_EXTREAM);
            try
            {
                lock (LockObjResearchReport)
                {
                    FlagConCurrency = true;
                    string l_strDownloadUrl = "ReportsAttachmentPath=" + CCommonFunctions.Encrypt(m_strTPServerFilePath);
                    string l_strProcess = m_strAttachmentUrl;

                    // With no download address configured nothing is requested; returning here
                    // still runs the finally block, which posts the completion again.
                    if (l_strProcess == "")
                    {
                        f_objForm.BeginInvoke(m_objDelDownloadStatus);
                        return;
                    }

                    l_objHttpWebRequest = (HttpWebRequest)WebRequest.Create(l_strProcess + "?" + l_strDownloadUrl);
                    l_objHttpWebRequest.KeepAlive = false;
                    l_objHttpWebRequest.UseDefaultCredentials = true;

                    // Authenticate for proxy
                    String l_strProxyUserId = "";
                    String l_strProxyUserPassword = "";

                    //if the user name and password is getting parsed with null
                    if (m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue != null)
                    {
                        l_strProxyUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                    }
                    if (m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue != null)
                    {
                        l_strProxyUserPassword = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();    
                    }


                    if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue != null && m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                    {
                        int l_index = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                        //declared string for storing ip address required according to actual address of proxy server
                        String l_strIpAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, l_index);
                        String l_strProxyQueryString = "http://" + l_strIpAddress + "/";
                        try
                        {
                            // Authenticate with Proxy 
                            System.Net.WebProxy l_ObjectWebProxy = new System.Net.WebProxy(l_strProxyQueryString, true);
                            l_ObjectWebProxy.Credentials = new System.Net.NetworkCredential(l_strProxyUserId, l_strProxyUserPassword);
                            l_objHttpWebRequest.UseDefaultCredentials = false;
                            l_objHttpWebRequest.Proxy = l_ObjectWebProxy;
                        }
                        catch (Exception) { }
                    }

                    //start downloading attachment
                    try
                    {
                        // Only FileNotFoundException is handled here, showing a message and
                        // clearing both download flags; any other failure reaches the outer catch,
                        // which only logs.
                        l_objHttpWebResponse = (HttpWebResponse)l_objHttpWebRequest.GetResponse();
                    }
                    catch (FileNotFoundException ex1)
                    {
                        m_bIsDownloadRunning = false;
                        frmUIBase.m_bIsResearchReportDownloadRunning = false;
                        CTopMostMessageBox.Show("File Doesn't Exist");
                        CErrorLog.WriteLog(m_strFormName, " ProcessRoutine()", ex1.Message, freeze.CONSTANT_EXTREAM);
                    }

                    if (l_objHttpWebResponse != null)
                    {
                        //get the response stream
                        l_objResponseStream = l_objHttpWebResponse.GetResponseStream();

                        // ContentLength is -1 when the server sends no length. The buffer below
                        // then grows as the data comes.
                        Int64 l_nStreamLength = l_objHttpWebResponse.ContentLength;
                        Int64 l_nLocalFileLength = 0;

                        //following code block is written to facilitate the only new attachments to be downloaded
                        if (System.IO.File.Exists(m_strTPClientFilePath))
                        {
                            System.IO.FileInfo l_objLocalFileName = new System.IO.FileInfo(m_strTPClientFilePath);
                            l_nLocalFileLength = l_objLocalFileName.Length;
                        }

                        //download and write to local disc only if the existing file length differs from the response stream length
                        if (l_nStreamLength != l_nLocalFileLength)
                        {
                            if (System.IO.File.Exists(m_strTPClientFilePath))
                            {
                                System.IO.File.Delete(m_strTPClientFilePath);
                            }
                            l_objFileStream = new FileStream(m_strTPClientFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                            // The whole body is gathered in memory before one write; a known
                            // length sizes the buffer up front, otherwise the buffer starts empty
                            // and grows.
                            byte[] l_objReadBuffer = new byte[l_nStreamLength > 0 ? l_nStreamLength : 0];

                            //create a buffer with 1kb for download attachment
                            int l_nBytesCount = 0;
                            byte[] l_objBuffer = new byte[1024];
                            // A length of 0 skips both the loop and the write, leaving an empty
                            // file; -1 still reads, since only 0 is tested.
                            if (l_nStreamLength != 0)
                            {
                                l_nBytesCount = l_objBuffer.Length;
                            }
                            int l_nBuffSize = 0;

                            while (l_nBytesCount > 0)
                            {
                                // Each Read asks for at most as many bytes as the previous one
                                // returned, starting at 1024; the loop ends when Read returns 0.
                                l_nBytesCount = l_objResponseStream.Read(l_objBuffer, 0, l_nBytesCount);
                                // The copy offset l_nBuffSize grows by each chunk's length. For
                                // 1024 + 1024 + 300 it ends at 2348.
                                if (l_nBuffSize + l_nBytesCount > l_objReadBuffer.Length)
                                    Array.Resize(ref l_objReadBuffer, Math.Max(l_objReadBuffer.Length * 2, l_nBuffSize + l_nBytesCount));
                                Buffer.BlockCopy(l_objBuffer, 0, l_objReadBuffer, l_nBuffSize, l_nBytesCount);//to hold read buffers
                                l_nBuffSize += l_nBytesCount;
                            }
                            if (l_nStreamLength != 0)
                            {
                                l_objFileStream.Write(l_objReadBuffer, 0, l_nBuffSize);
                            }


                        }
                        // Opens the file whether it was just written or already present with a
                        // matching length.
                        if (System.IO.File.Exists(m_strTPClientFilePath))
                        {
                            //open the file with its default extension
                            System.Diagnostics.Process.Start(m_strTPClientFilePath);
                        }
                    }
                }
            }                
            
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, " ProcessRoutine()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
            finally
            {
                //avoid getting model connection to be closed on repeated attachment download request
                if (l_objHttpWebRequest != null)
                {
                    l_objHttpWebRequest.Abort();
                }
                if (l_objResponseStream != null)
                {
                    l_objResponseStream.Close();
                }
                if (l_objHttpWebResponse != null)
                {
                    l_objHttpWebResponse.Close();
                }
                if (l_objFileStream != null)
                {
                    l_objFileStream.Close();
                }
                f_objForm.BeginInvoke(m_objDelDownloadStatus);
                FlagConCurrency = false;
            }

        }
        /// <summary>
        /// Acts only when already on the window's thread, which the BeginInvoke in ProcessRoutine
        /// ensures; a direct call from another thread does nothing. It re-enables the attachment
        /// menu, hides the loading image and clears both download flags, so attachment menus in
        /// other windows are enabled again on their next click.
        /// </summary>
        private void DownloadingCompleted()
        {
            try
            {
                if (!InvokeRequired)
                {
                    m_bIsDownloadRunning = false;
                    m_ContextMenuAttachments.Enabled = true;
                    //close loader image
                    m_PictureBoxLoading.Visible = false;
                    frmUIBase.m_bIsResearchReportDownloadRunning = false;
                
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "DownloadingCompleted()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }

        //delete attachments from client's machine when the window closes
        public void CFrmResearchReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //delete currently opened attachment file from the client's machine
                if (System.IO.File.Exists(m_strTPClientFilePath))
                {
                    // Only the last opened attachment path is kept, so this deletes that one file
                    // and leaves others in the attachment folder.
                    System.IO.File.Delete(m_strTPClientFilePath);
                }
                // The shared download flag is cleared here only when this window's own flag is
                // set.
                if (m_bIsDownloadRunning == true)
                {
                    frmUIBase.m_bIsResearchReportDownloadRunning = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmResearchReport_FormClosing()", ex.Message, freeze.CONSTANT_EXTREAM);
            }
        }
        #endregion


    }
}
