/*
 * Shows a volume profile for one instrument: it sends a market-profile request through the
 * asynchronous base form, binds the first returned table to the grid, fills the quote header from
 * the second table and takes the last update time from the third. An instrument reaches the window
 * in one of four ways: a drop from a list view, a quick-watch call, a workspace restore through
 * Descr, or the Apply button and Enter key. Each of these ends in StartProcessing, which records
 * the segment, instrument type, message type and key in shared fields. FormAndProcessRequest then
 * builds the pipe-delimited filter string and starts the asynchronous work, and
 * CallBackOnMainThread updates the screen and starts the refresh timer. Each tick of that timer
 * runs FormAndProcessRequest again, and m_bIsRunningWebServiceReq stays set while a request is in
 * flight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_MCX_SE;
using TickerPlant_CME;

namespace TickerPlant_UI
{
    public partial class CFrmMarketProfile : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Used as the log source name by a few handlers and by the dataset builders; most handlers
        /// pass the literal class name instead.
        /// </summary>
        public string m_strFormName = "CFrmMarketProfile";
        /// <summary>
        /// Holds the last response. Table 0 has the profile rows, table 1 the one-row quote for the
        /// header, and table 2 the message time stamp. ProcessFunctionAsync fills it under a lock
        /// and CallBackOnMainThread reads it under the same lock. The paging buttons and the
        /// select-fields dialog read table 0 afterwards.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Scratch list used only by the export-to-market-watch handler, which clears it before and
        /// after each use, so no entries carry over between calls.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Formatted "dd-MMMM-yyyy HH:mm" text for the window title. It is reset to empty at the
        /// start of each callback, so a response without a usable table 2 shows an empty time after
        /// the LUT marker.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private Int64 m_nLastUpdateTime = -1;
        /// <summary>
        /// The current instrument key as "seg|instru|..." with an optional "subscriberId@@" prefix.
        /// An empty string means no instrument is loaded, and the refresh, Apply and Enter paths
        /// all check for that before sending anything.
        /// </summary>
        private string m_strActualKeyInfo = "", m_strActualKeyInfoForCompare = "";
        /// <summary>
        /// IsHashKeyExist expects three entries: a key limit at index 0, the number of keys already
        /// subscribed at index 1 and a Hashtable of those keys at index 2.
        /// </summary>
        private ArrayList m_objArrayListKeyCheck = new ArrayList();
        private int m_TEXTBOXNOOFRECORDS = 500;
        /// <summary>
        /// Starts at 500, but FormAndProcessRequest overwrites it with 0, 1, 2 or 3 from the day
        /// check boxes before every request, so the initial value never reaches the server.
        /// </summary>
        private int m_NOOFDAYS = DEFAULT_NO_OF_RECORDS;
        /// <summary>
        /// Uses the same 1980-01-01 epoch that ConvertToDateTime and ConvertToDate parse from text.
        /// </summary>
        DateTime m_objReference = new DateTime(1980, 1, 1);
        private bool m_bAlwaysOnTopStatusFlag = true;
        private string m_strFormTitle = "";
        /// <summary>
        /// Sent as the record-count tag of every request.
        /// </summary>
        private const int DEFAULT_NO_OF_RECORDS = 500;
        private const string CURRENTDAY_STRING = "Current Day";
        private const string PREVIOUSDAY_STRING = "Previous Day";
        /// <summary>
        /// Holds the interval sent under the chart-interval tag. It is "0" when the duration box is
        /// empty and the box text otherwise.
        /// </summary>
        private string m_strDurationString = "";
        private const string MINUTES_TEXTBOX_BLANK_STRING = "Please enter Duration value";
        private const string MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN = "Please enter Duration value between 1 to 60";
        /// <summary>
        /// Format that ConvertToDateTime uses for its output. CallBackOnMainThread parses that
        /// output again before reformatting it for the title.
        /// </summary>
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";
        /// <summary>
        /// Separator put between the instrument name and the last update time in the title built by
        /// CallBackOnMainThread.
        /// </summary>
        private const string SOLVELIA_LUT = " - LUT : ";
        /// <summary>
        /// Set by FormAndProcessRequest from the chart start-time table as six digits, with "00"
        /// appended for the seconds.
        /// </summary>
        private string m_strStartTime = "000000";
        private string m_strEndTime = "000000";
        /// <summary>
        /// Timer interval in milliseconds. StartRefreshTimer converts it to int for Timer.Interval.
        /// </summary>
        protected const long LORVADEX_MARKET_PROFILE_REFRESH_TIMER_FREQUENCY = 90000;
        private DateTime m_dtPreDayDateTime = new DateTime();
        /// <summary>
        /// A single bar-graph column instance. UpdateColumnProfileInGridView adds it at position 4
        /// each time it rebuilds the columns. Columns.Clear detaches it first, so adding the same
        /// instance again does not fail.
        /// </summary>
        private DataGridViewBarGraphColumn col = new DataGridViewBarGraphColumn();

        private ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();
        Random m_objRand = new Random();
        private List<int> m_objExcelIdList = new List<int>();
        private CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();
        private CMCXDataInfo m_objMCXDataInfo = new CMCXDataInfo();
        private CNCDEXDataInfo m_objNCDEXDataInfo = new CNCDEXDataInfo();

        /// <summary>
        /// Built on the UI thread by FormAndProcessRequest and read by ProcessFunctionAsync. A new
        /// request replaces it, so it always describes the most recently sent request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        public int m_nContractInfo;
        private int m_nSegmentID;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        private int m_nSelectedRowIndex;
        private DataTable m_objDataTable;
        private int m_nSegmentId;
        private int m_nInstrumentType;
        private int m_nMsgType;
        private CCommonFeedDataInfo m_objPrevCommonFeedDataInfo;
        /// <summary>
        /// Set just before a request is dispatched and cleared in the finally block of
        /// CallBackOnMainThread. While it is set, drops and quick-watch calls are ignored.
        /// </summary>
        private bool m_bIsRunningWebServiceReq;
        /// <summary>
        /// Used by the paging buttons together with m_nCurrentPage. CallBackOnMainThread resets
        /// both to 0, and Next only moves forward while the current page is below this count.
        /// </summary>
        private int m_nTotalPageCount;
        private int m_nCurrentPage;
        private bool m_bIsOnlineCheckBoxChecked;
        private int m_nCurrentOI;
        private int m_nFormType;
        private int m_nDurationValue;
        private bool m_bIsFilterCollapsed;
        private bool m_bIsLinkMarketProfile;

        /// <summary>
        /// Events raised toward the hosting application. GetBcastKey calls the expiry-date events
        /// directly, and the title and export paths call m_objEventGetChartTitle only after a null
        /// check.
        /// </summary>
        public event DelegateOpenExcelMarketProfile m_objDelegateOpenExcelMarketProfile;
        public event GetSymbolDetailFromKey GetEventSymbolDetailFromKey;
        public event GetEventBCastRequest GetEventBCastRequestEvnt;
        public event m_objGetExpiryDates m_objEventGetExpiryDates;
        /// <summary>
        /// GetBcastKey calls this without a null check for most segments, so a handler must be
        /// attached before a workspace with a keyed Descr is loaded. If none is attached, the
        /// resulting exception is absorbed by the catch in SetAttributes.
        /// </summary>
        public event m_objGetSortedExpiryDates m_objEventGetSortedExpiryDates;
        public event m_objGetArrExpiryDates m_objEventGetArrExpiryDates;
        public event m_objGetCSVString m_objEventGetCSVString;
        public event m_objGetChartTitle m_objEventGetChartTitle;

        /// <summary>
        /// Exposes the raw key, including any "subscriberId@@" prefix. Setting it does not send a
        /// request, and the refresh timer uses the new value only on its next tick.
        /// </summary>
        public string KeyInfo
        {
            get
            {
                return m_strActualKeyInfo;
            }
            set
            {
                m_strActualKeyInfo = value;
            }
        }

        /// <summary>
        /// Read during Load and SetAttributes to decide whether the link or the unlink event is
        /// attached, so callers must set it before the form is shown.
        /// </summary>
        public bool IsLinkMarketProfile
        {
            get
            {
                return m_bIsLinkMarketProfile;
            }
            set
            {
                m_bIsLinkMarketProfile = value;
            }
        }

        /// <summary>
        /// The form type is stored and later written to m_stFilterCriteria.m_nReportTypeCode by
        /// SetAttributes. The grid's start Y and the current size are recorded so the base form can
        /// lay out against them.
        /// </summary>
        public CFrmMarketProfile(int f_nFormType)
        {
            InitializeComponent();
            this.m_nFormType = f_nFormType;
            Size = new Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, true);
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvGridView.AllowUserToOrderColumns = false;
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objFormSize = Size;
        }

        /// <summary>
        /// On a fresh window SetAttributes runs here. On a workspace load it does not run from
        /// Load, and a maximized window is given its default size and location to restore to.
        /// </summary>
        private void CFrmMarketProfile_Load(object sender, EventArgs e)
        {
            try
            {
                m_objLoad = true;
                m_objFormSize = Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // In the fresh-window path this runs after SetAttributes, so the 75-pixel height
                // replaces the 40 that EnableDisableControls set.
                m_PanelHeader.Size = new Size(938, 75);
                //if Link MarketProfile
                if (IsLinkMarketProfile)
                {
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                }
                else if (!IsLinkMarketProfile)
                {
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
                // Cleared here so that any later SetAttributes call takes the fresh-window branch,
                // which uses filter tab index 0 and ignores Descr.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "CFrmMarketProfile_Load()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// These accessors expose the header controls to the owning code. TextBoxDuration returns
        /// the same control that the interval handler writes to.
        /// </summary>
        public CLorvaDexTextBoxDecimal TextBoxDuration
        {
            get
            {
                return m_TPTextBoxDuration;
            }
        }

        public CTickerPlantCheckBox CheckBoxPreviousDayData
        {
            get
            {
                return m_CheckBoxPreviousDayData;
            }
        }

        public CTickerPlantCheckBox CheckBoxIntraDayData
        {
            get
            {
                return m_CheckBoxIntraDayData;
            }
        }

        public CTickerPlantCheckBox CheckBoxInterval
        {
            get
            {
                return m_CheckBoxInterval;
            }
        }

        /// <summary>
        /// Builds the columns, applies the header state and visual settings, and on a workspace
        /// load restores the instrument from Descr. It also wires the refresh timer. Every step
        /// runs inside one try, so an exception skips all the steps after it, including wiring the
        /// timer.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // A window without a saved column profile gets the five default columns from
                // ReturnMarketProfileDefaultProfile.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReturnMarketProfileDefaultProfile(ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = m_ContextMenuStrip;

                EnableDisableControls();

                this.Tag = m_strFormTitle;
                this.Text = m_strFormTitle;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                if (CheckWorkSpaceLoad)
                {
                    // Descr has the form "[subscriber@@]key::msgType", with '#' in place of '|';
                    // StartProcessing writes it in that form. "~" and the empty string both mean
                    // that no instrument was saved.
                    if (Descr != "" && Descr != "~")
                    {
                        try
                        {
                            int l_nSubscriberId = 0;
                            // The value after "::" is passed on as the message type, whatever the
                            // local name says. For example "5@@1#2#X::3" gives message type 3,
                            // subscriber 5 and key "1|2|X". Any parse failure is swallowed by the
                            // empty catch, and the window then opens with no instrument.
                            int m_strTabIndex = Convert.ToInt32(Descr.Split(new string[] { "::" }, StringSplitOptions.None)[1]);
                            string l_strTempKey = Convert.ToString(Descr.Split(new string[] { "::" }, StringSplitOptions.None)[0]).Trim();
                            if (l_strTempKey.Contains("@@".ToString()))
                            {
                                l_nSubscriberId = Convert.ToInt32(l_strTempKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                l_strTempKey = l_strTempKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            // Replace hash with pipe
                            l_strTempKey = l_strTempKey.Replace('#', '|');
                            // A positive number before "@@" is passed to GetBcastKey as its
                            // contract type, which picks the current, next or further expiry again
                            // so that a saved rolling contract points at today's series. An empty
                            // result from GetBcastKey skips the restore.
                            if (l_nSubscriberId > 0)
                            {
                                l_strTempKey = GetBcastKey(l_nSubscriberId, l_strTempKey);
                                if (l_strTempKey != "")
                                {
                                    string l_strDescr = l_nSubscriberId.ToString() + "@@" + l_strTempKey;
                                    // The first two pipe fields of the key are always the segment
                                    // id and the instrument type. StartProcessing uses them to
                                    // decide whether the user may view the instrument.
                                    int nSegId = Convert.ToInt32(l_strTempKey.Split(new char[] { '|' })[0]);
                                    int nInstruType = Convert.ToInt32(l_strTempKey.Split(new char[] { '|' })[1]);
                                    StartProcessing(nSegId, nInstruType, m_strTabIndex, l_strDescr);
                                }
                            }
                            else
                            {
                                int nSegId = Convert.ToInt32(l_strTempKey.Split(new char[] { '|' })[0]);
                                int nInstruType = Convert.ToInt32(l_strTempKey.Split(new char[] { '|' })[1]);
                                StartProcessing(nSegId, nInstruType, m_strTabIndex, l_strTempKey);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // On a workspace load, the window's TabIndex of 0 or 1 selects the
                    // always-on-top check state. The same number is copied into the filter
                    // criteria so that it is saved again.
                    if (TabIndex == 0)
                    {
                        m_stFilterCriteria.m_nTabIndex = 0;
                        m_toolstrimMenuItemAlwaysOnTop.Checked = true;
                    }
                    else if (TabIndex == 1)
                    {
                        m_stFilterCriteria.m_nTabIndex = 1;
                        m_toolstrimMenuItemAlwaysOnTop.Checked = false;
                    }
                }
                else
                {
                    m_stFilterCriteria.m_nTabIndex = 0;
                    m_toolstrimMenuItemAlwaysOnTop.Checked = true;
                }
                // The form type from the constructor is stored as the report type code, so a saved
                // workspace records which kind of window this was.
                m_stFilterCriteria.m_nReportTypeCode = m_nFormType;
                if (IsLinkMarketProfile)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");

                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
                // A workspace load reapplies m_objVisualSettingWorkSpace. A fresh window reads its
                // settings through ReadWebVisualSettings and keeps that result as the workspace
                // copy, which the label's LostFocus handler later reads.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Reapplies the scroll-bar choice stored in the base ScrollBars property, which
                // also updates the check marks in the menu.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Only the Tick handler and the interval are set here. The timer first starts at
                // the end of CallBackOnMainThread, so no refresh happens before the first
                // response.
                StartRefreshTimer();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "SetAttributes()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Fixes the title text to "Volume Profile" and shows the duration box and the Apply
        /// button. SetAttributes copies the title into Tag and Text right after this call.
        /// </summary>
        private void EnableDisableControls()
        {
            m_strFormTitle = "Volume Profile";
            m_PanelHeader.Height = 40;

            m_TPTextBoxDuration.Visible = true;
            m_BtnApply.Visible = true;
        }

        /// <summary>
        /// Name by which the window identifies itself to the IGeneralUIWindow host;
        /// GetMarketProfileString returns the same text without needing an instance.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMarketProfile";
        }

        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        public static string GetMarketProfileString()
        {
            return "CFrmMarketProfile";
        }

        /// <summary>
        /// Opens the visual settings dialog modally, seeded with the current grid and label styles.
        /// Its apply event calls m_objVisualSettings_SetNewVisualSettings, which closes the dialog
        /// from inside the event; after ShowDialog returns, the dialog is disposed here.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemVisualSettings_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Applies a saved setting set to the grid and the label. Even and odd rows share one fore
        /// color, and the grid background uses the even-row color so that empty space matches the
        /// rows.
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

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                // textbox settings

                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A missing label font name or a size of 0 gives Tahoma 12 with style 1, which is
                // FontStyle.Bold, the same font the designer sets on the label.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objLabelFonr = new Font("Tahoma",
                        Convert.ToSingle("12"),
                        (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objLabelFonr;
                }
                else
                {
                    Font l_objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLblFont;
                }
                // Header colors are set only when present, so an empty value leaves the designer's
                // header style unchanged.
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel is resized to the text box, because a new label font can change
                // the height of the text box.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "SetVisualSetting()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Copies the live styles into a new settings record for the dialog. The font name and
        /// style come from the grid's Font, but the size comes from DefaultCellStyle, because the
        /// zoom buttons change only the latter. On an exception the record is returned partly
        /// filled.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();
            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //TextBox Commnad settings

                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "FillSettingStructure()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
            return f_objVisualSettings;
        }

        // set new visual setting
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, this applies every value as given, without empty-color
            // fallbacks. It sets the grid, cell and header fonts all to the same font, so it
            // undoes any zoom step.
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

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // textbox command settings
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The applied set becomes the workspace copy. The label's LostFocus handler and
                // the zoom buttons read and update this copy.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from inside its own apply event. The modal call in
                // m_ToolStripMenuItemVisualSettings_Click then returns and disposes it.
                m_objVisualSettings.Close();

                // The settings are written to the XML store only when the dialog asks for a save,
                // so an apply without a save lasts only for this window.
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_objVisualSettings_SetNewVisualSettings()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Rebuilds all grid columns from a profile. Names and captions are stored as ASCII bytes
        /// and decoded each time. Because AutoGenerateColumns is off, only profiled columns appear,
        /// and each one binds to the table column of the same name through DataPropertyName.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int columnCount = 0; columnCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; columnCount++)
                {
                    // Position 4 always gets the shared bar-graph column. In the default profile
                    // that position holds the volume percentage. The bar column gets only a header
                    // alignment; its cell style is left to the column type.
                    if(columnCount==4)
                    {
                        col.Name = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName);
                        col.DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName);
                        col.Width = f_objColumnInfo.m_objColumnAttr[columnCount].m_nWidth;
                        col.HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[columnCount].m_Alignment;
                        col.HeaderText = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btDisplayName);
                        m_dgvGridView.Columns.Add(col);
                    }
                    else
                    {
                        // Ordinary text columns are added by name and caption and then looked up
                        // by name to set binding, width and both alignments. This assumes that no
                        // two profile entries share a name.
                        m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btDisplayName));
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[columnCount].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[columnCount].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[columnCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[columnCount].m_Alignment;
                    }
                        // Sorting is switched off by position, so it applies to whichever column
                        // was just added at that index.
                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns[columnCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                }

            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "UpdateColumnProfileInGridView()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }

        }

        /// <summary>
        /// The current grid layout is captured first, so the dialog starts from what the user sees,
        /// including any reordered or resized columns, and not from a stale profile.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoTemp);
                m_objColumnInfo = l_objColumnInfoTemp;
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnMarketProfileDefaultProfile(ref l_objDefaultColumnInfo);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(this.m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_MenuItemSelectFields_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Writes the captured layout under the form's name, so later windows of this type load it.
        /// The designer hides this menu item.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoTemp);
                m_objColumnInfo = l_objColumnInfoTemp;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_MenuItemSaveColumnProfile_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// The new column set is bound again to table 0 of the last response, so the rebuilt
        /// columns fill at once without waiting for the next refresh.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_objFrmUISelectFields_m_eventApplySelectFields()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strDurationString = "";
                string strKey = "";
                string sInterval = "";
                string l_strKeyInfoForExport = this.m_strActualKeyInfo;
                if (m_strActualKeyInfo != "")
                {
                    if (m_strActualKeyInfo.Contains("@@".ToString()))
                    {
                         l_strKeyInfoForExport = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    if (m_objEventGetChartTitle != null)
                    {
                        strKey = l_strKeyInfoForExport + "@@" + m_nMsgType;
                        m_objEventGetChartTitle(strKey, ref sInterval);
                    }
                }
                // The heading records the interval only when the Interval box is checked, so the
                // export says how the ranges were bucketed.
                if (m_CheckBoxInterval.Checked == true)
                {
                    l_strDurationString = " >> Interval : " + m_TPTextBoxDuration.Text;
                }
                // The two day boxes choose the day text. With neither box checked the else branch
                // still writes "Previous Day", even though such a request sends 0 days.
                if (m_CheckBoxIntraDayData.Checked == true && m_CheckBoxPreviousDayData.Checked == true)
                {
                    l_strDurationString += " >> Current Day And Previous Day ";
                }
                else if (m_CheckBoxIntraDayData.Checked == true)
                {
                    l_strDurationString += " >> Current Day ";
                }
                else
                {
                    l_strDurationString += " >> Previous Day ";
                }
                // For example, with instrument text "ABC", interval 5 and only Current Day
                // checked, the heading is "Volume Profile : ABC >> Interval : 5 >> Current Day ".
                l_strDurationString = m_strFormTitle + " : " + sInterval + l_strDurationString;
                OpenExcelForCsvvString(m_dgvGridView, this, "Volume Profile", l_strDurationString, "");
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "exportToExcelToolStripMenuItem_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Refresh runs before the grid is handed to the printer settings so that pending paint
        /// work is finished. The heading uses the window text, which already holds the instrument
        /// and update time when the title is visible.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string l_strDurationString = "";
                if (m_CheckBoxInterval.Checked == true)
                {
                    l_strDurationString = " >> Interval : " + m_TPTextBoxDuration.Text;
                }
                if (m_CheckBoxIntraDayData.Checked == true && m_CheckBoxPreviousDayData.Checked == true)
                {
                    l_strDurationString += " >> Current Day And Previous Day ";
                }
                else if (m_CheckBoxIntraDayData.Checked == true)
                {
                    l_strDurationString += " >> Current Day ";
                }
                else
                {
                    l_strDurationString += " >> Previous Day ";
                }
                l_strDurationString = this.Text + l_strDurationString;
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strDurationString);
                PrintPreview();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemPrintPreview_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Plain printing uses the Tag text for both the title and the heading, so it shows no
        /// interval or day information.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strFormTitle = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strFormTitle);
                Print();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemPint_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Floating remembers the docked location, clears MdiParent and asks the base form to float
        /// the window. Docking again puts back the remembered location.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objFormLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFormLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemFloat_CheckedChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Toggling ControlBox changes the window's outer size, so the size saved when the context
        /// menu opened is put back afterwards. The title text is restored from Tag, which
        /// CallBackOnMainThread keeps current.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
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
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemTitle_CheckedChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// The visibility is also kept in m_bIsHeaderVisible, which SetAttributes copies back into
        /// the menu check mark.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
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
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemHeader_CheckedChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Converting the size to int rounds it, so 8.25 becomes 8, and one step sets 10. Sizes up
        /// to 20 grow by 2, so the largest result is 22. The new size is written into the workspace
        /// settings so that it is saved.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2; m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_btnZoomIn_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Sizes of 10 or more shrink by 2, so the smallest result is 8; for example 9 stays 9.
        /// Only the cell and header fonts change, and the grid's own Font is left as it was.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_btnZoomOut_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid does. Escape closes the
        /// window. Ctrl with plus or minus, from either the keypad or the main keys, calls the zoom
        /// buttons.
        /// </summary>
        private void CFrmMarketProfile_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape) { this.Close(); }

                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus) { m_btnZoomIn_Click(sender, e); }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus) { m_btnZoomOut_Click(sender, e); }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "CFrmMarketProfile_KeyDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// The form itself only stores this value for the owning code to read.
        /// </summary>
        public int ContractInfo
        {
            get { return m_nContractInfo; }
            set { m_nContractInfo = value; }
        }

        /// <summary>
        /// Runs each time the menu opens, and also by hand from a right click in the grid. Select
        /// Fields and Always on Top are hidden every time. Export is enabled only when the user has
        /// the privilege, the grid has rows and columns, and the global export switch is on.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_ToolStripMenuItemSelectField.Visible = false;
                m_toolstrimMenuItemAlwaysOnTop.Visible = false;

                // The size is captured here so that the title toggle, which is reached through
                // this menu, can restore it after the control box changes.
                m_objFormSize = this.Size;
                if (CUIFunctions.IsUserPrivilegesAllowed((int)TERMINAL_MENU_ID.TERMINAL_MENU_ID_VOLUMEPROFILE, (int)TERMINAL_MENU_ITEM_ID.TERMINAL_MENU_ITEM_ID_CONTEXT_MENU_EXPORT_TO_EXCEL) == (int)PRIVILEFGES.FALSE)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ContextMenuStrip_Opening()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// The profile is indexed by display position, not by column Index.
        /// ColumnDisplayIndexChanged captures the profile again so that the two stay in step after
        /// a drag.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_dgvGridView_ColumnWidthChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Clicking the header or the grid raises the window above its MDI siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_PanelHeader_MouseUp()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_dgvGridView_MouseUp()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemScrollBarNone_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemScrollBarHorizontal_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemScrollBarVertical_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemScrollBarBoth_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// All four menu marks are cleared before the chosen one is set, so only one is ever
        /// checked. The choice is also stored in the base ScrollBars property, which SetAttributes
        /// reapplies.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;

                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;

                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;

                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "SetScrollBars()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Dragging a column to a new position rebuilds the profile from the grid, so later width
        /// changes and saves follow the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoTemp);
                m_objColumnInfo = l_objColumnInfoTemp;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_dgvGridView_ColumnDisplayIndexChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Hides or shows the heading panel. The flag is kept in m_bIsLabelVisible so that
        /// SetAttributes can restore the menu mark.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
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
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemLabel_CheckedChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Every edit is copied into m_strLabel, which SetAttributes writes back to the box when a
        /// window is restored.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_TxtBoxLabel_TextChanged()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Return moves focus to the body panel, which ends editing and fires LostFocus. Any other
        /// key first clears the upper-case placeholder heading so that typing replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_TxtBoxLabel_KeyDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// A click on the placeholder selects it so that typing overwrites it. Menu colors mark
        /// edit mode until focus leaves.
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
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_TxtBoxLabel_MouseDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Restores the colors from the workspace settings. This needs m_objVisualSettingWorkSpace,
        /// which SetAttributes always sets.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_TxtBoxLabel_LostFocus()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        public void CFrmMarketProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if(m_strActualKeyInfo != "")
                {
                    string strkeyInfo = m_strActualKeyInfo;
                    if (m_strActualKeyInfo.Contains("@@".ToString()))
                    {
                        strkeyInfo = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    string[] dispKeys = { strkeyInfo };
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "CFrmMarketProfile_KeyDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }
        

        /// <summary>
        /// Passes the current key, prefix included, to the market-watch export as a one-entry list.
        /// InsertMsgCode may rewrite the list through the ref parameter before the event is raised.
        /// The list is emptied afterwards.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objKeyArrayList.Clear();
                m_objKeyArrayList.Add(m_strActualKeyInfo);
                if (m_objKeyArrayList.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
                m_objKeyArrayList.Clear();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemExportToMarketWatch_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 0)
                {
                    return;
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_ToolStripMenuItemChart_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// F6 is also the shortcut of the chart menu item. The grid passes it on to the same
        /// handler.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                {
                    m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_dgvGridView_KeyDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Right-click runs the menu's enabling logic first, then selects the cell under the
        /// pointer. Header hits, which have a row or column index of -1, select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo test = m_dgvGridView.HitTest(e.X, e.Y);
                    if (test.RowIndex >= 0 && test.ColumnIndex >= 0)
                    {
                        m_dgvGridView[test.ColumnIndex, test.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_dgvGridView_MouseDown()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 0)
            {
                return;
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing clears the maximized flag, so the next Restore takes its maximize path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (this.m_bMinimize == false)
            {
                this.m_bMinimize = true;
            }
            this.m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    this.m_bMinimize = false;
                }
                this.m_bMaximize = true;
                Maximise(this);
            }

            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                this.m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first Restore after a workspace load goes back to the default size and location and
        /// clears the workspace flag. After that, a minimized window that was not maximized is
        /// maximized, and a maximized one returns to its saved size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Requests from the quick-watch view are dropped while a request is still in flight, so
        /// the shared fields that describe it are not overwritten.
        /// </summary>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            try
            {
                if (m_bIsRunningWebServiceReq == true)
                {
                    return;
                }
                StartProcessing(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "ShowInfoFromQuickWatch()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Accepts only NSE equity instruments and futures, BSE equity instruments and MCX futures,
        /// and each needs the user's privilege. Any other pair, or a missing privilege, returns
        /// without changing any state or sending a request.
        /// </summary>
        public void StartProcessing(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            switch (f_nSegmentId)
            {
                case (int)CCommonConstants.ContractType.NSEEQ:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.ContractType.NSEEQ_INSTRU:
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ContractType.NSEEQ, (int)CCommonConstants.ContractType.NSEEQ_INSTRU) == (int)PRIVILEFGES.FALSE)
                            {
                                return;
                            }
                            break;

                        case (int)CCommonConstants.ContractType.NSEEQ_FUTURE:
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ContractType.NSEEQ, (int)CCommonConstants.ContractType.NSEEQ_FUTURE) == (int)PRIVILEFGES.FALSE)
                            {
                                return;
                            }
                            break;

                        default:
                            return;
                    }
                    break;

                case (int)CCommonConstants.ContractType.BSEEQ:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.ContractType.BSEEQ_INSTRU:
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ContractType.BSEEQ, (int)CCommonConstants.ContractType.BSEEQ_INSTRU) == (int)PRIVILEFGES.FALSE)
                            {
                                return;
                            }
                            break;

                        default:
                            return;
                    }
                    break;

                case (int)CCommonConstants.ContractType.MCXFO:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.ContractType.MCXFO_FUTURE:
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ContractType.MCXFO, (int)CCommonConstants.ContractType.MCXFO_FUTURE) == (int)PRIVILEFGES.FALSE)
                            {
                                return;
                            }
                            break;

                        default:
                            return;
                    }
                    break;

                default:
                    return;
            }
            ArrayList l_objKeys = new ArrayList();
            if (f_strKey.Contains("@@".ToString()))
            {
                l_objKeys.Add(f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1]);
            }
            else
            {
                l_objKeys.Add(f_strKey);
            }
            // These fields become the current instrument. Apply, Enter and the refresh timer reuse
            // them to repeat the request.
            m_nSegmentId = f_nSegmentId;
            m_nInstrumentType = f_nInstrumentType;
            m_strActualKeyInfo = f_strKey;
            m_nMsgType = f_nMsgType;
            // Saved in the form read back by SetAttributes: '|' becomes '#' and the message type
            // follows "::". For example "5@@1|2|X" with message type 3 is saved as "5@@1#2#X::3".
            m_stFilterCriteria.m_strDescr = f_strKey.Replace('|', '#') + "::" + f_nMsgType;
            // An empty key never reaches the server. A non-empty key sends a request at once.
            if (m_strActualKeyInfo != "")
            {
                m_strActualKeyInfoForCompare = "";
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Reports whether the given keys fit under the key limit. If the current subscriptions are
        /// within the limit minus the batch size, the answer is true at once. Otherwise only keys
        /// not already in the table count as new. With a limit of 10, 8 current keys and a batch of
        /// 3: 2 new keys give 10-(8+2)=0 and true, and 3 new keys give -1 and false.
        /// </summary>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            Int32 l_nNoOfKeys = Convert.ToInt32(this.m_objArrayListKeyCheck[0].ToString());
            Int32 l_TotalSubs = (Int32)this.m_objArrayListKeyCheck[1];
            Hashtable l_objHashKey = new Hashtable();

            l_objHashKey = (Hashtable)this.m_objArrayListKeyCheck[2];
            Int32 l_nTotalKeyCount = 0;
            if (l_TotalSubs > (l_nNoOfKeys - ((Int32)f_arrayKey.Count)))
            {
                foreach (String l_strKey in f_arrayKey)
                {
                    if (!l_objHashKey.Contains(l_strKey))
                    {
                        l_nTotalKeyCount++;
                    }
                }
            }
            else
            {
                return true;
            }
            if ((l_nNoOfKeys - (l_TotalSubs + l_nTotalKeyCount)) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the filter string from the shared fields and the header controls, then starts the
        /// asynchronous request. Any exception is logged, and in that case the running flag may
        /// already be set; only CallBackOnMainThread clears it.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                m_strStartTime = "000000";
                m_strEndTime = "000000";
                // A segment with a configured chart start time gets it as six digits: the
                // character at index 2 is removed and "00" is appended, so "09:15" becomes
                // "091500".
                if (CUIFunctions.m_objHashTableChartStartTime.Contains(m_nSegmentId))
                {
                    m_strStartTime = (string)CUIFunctions.m_objHashTableChartStartTime[m_nSegmentId];
                    m_strStartTime = m_strStartTime.Remove(2, 1) + "00";
                }
                m_PanelFront.Visible = true;
                m_nCurrentOI = 0;

                int l_nSubscriberId = 0;
                // An empty duration box sends interval "0". The callback can then fill the box
                // from the width of the first returned range.
                if (m_TPTextBoxDuration.Text.Equals(""))
                {
                    m_strDurationString = "0";
                }
                else
                {
                    m_strDurationString = m_TPTextBoxDuration.Text;
                }
                // The key without a prefix is taken from the text after "@@". The number before it
                // is sent as the message code, and it is 0 when there is no prefix.
                string l_strActualKeyInfo = m_strActualKeyInfo.Replace('|', '#');
                if (m_strActualKeyInfo.Contains("@@".ToString()))
                {
                    l_nSubscriberId = Convert.ToInt32(m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    l_strActualKeyInfo = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                // Day choice as sent: both boxes give 3, Current Day alone gives 1, Previous Day
                // alone gives 2, and neither gives 0.
                if (m_CheckBoxIntraDayData.Checked == true && m_CheckBoxPreviousDayData.Checked == true)
                {
                    m_NOOFDAYS = (int)(NOOFDAYS.BOTHDAY_STRING);
                }
                else if (m_CheckBoxIntraDayData.Checked == true)
                {
                    m_NOOFDAYS = (int)(NOOFDAYS.CURRENTDAY_STRING);
                }
                else if (m_CheckBoxPreviousDayData.Checked == true)
                {
                    m_NOOFDAYS = (int)(NOOFDAYS.PREVIOUSDAY_STRING);
                }
                else
                {
                    m_NOOFDAYS = 0;
                }
                // Repeated because the "@@" branch took its key from the original string, which
                // still contains '|'. The key must not contain the pipe that separates the tags of
                // the filter string.
                l_strActualKeyInfo = l_strActualKeyInfo.Replace('|', '#');

                // Per-segment delay, sent with the local time-zone offset so that the server can
                // align the times it returns.
                int l_nOffset = CCommonFunctions.GetDelay(m_nSegmentId, m_nInstrumentType);
                // Each tag is written as "|id=value", and the whole string begins and ends with
                // '|'. The record count is fixed at 500 and the user id at 0.
                string l_strBcastKey = '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_SEGMENTID + "="
                             + m_nSegmentId
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_INSTRUMENT_TYPE + "="
                             + m_nInstrumentType
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_RECORD_NO_FROM_TILL_DAY + "="
                             + DEFAULT_NO_OF_RECORDS
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_USER_ID + "="
                             + 0
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_RICKEY + "="
                             + l_strActualKeyInfo
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_NOOF_INTRADAYS + "="
                             + m_NOOFDAYS.ToString()
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_LOCALTIME + "="
                             + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString()
                             + '|'.ToString()
                             + (int)TERMINAL_TAG_ID.TERMINAL_TAG_OFFSET + "="
                             + l_nOffset
                             + '|'.ToString()
                            + (int)TERMINAL_TAG_ID.TERMINAL_TAG_MSG_CODE + "="
                            + l_nSubscriberId.ToString()
                            + '|'.ToString()
                            + (int)TERMINAL_TAG_ID.TERMINAL_TAG_CHART_INTERVAL + "="
                            + m_strDurationString.ToString()
                            + '|'.ToString();

                // User id and key are left null, and segment and instrument are fixed at 1. The
                // real instrument travels only inside the ASCII-encoded filter bytes under the
                // market-profile message code.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_PROFILE_DATA);
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_nInstrumentType = 1;
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strBcastKey);
                // Set before dispatch so that drops or quick-watch calls arriving during the
                // request are refused.
                m_bIsRunningWebServiceReq = true;
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "FormAndProcessRequest()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Both arguments are ignored. The request already sits in m_stRequestStructure, and the
        /// base class's StartAsyncProcess is left to run the two overrides below.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "ProcessWebRequest()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// The dataset is filled by reference under its own lock. The exception is swallowed, so a
        /// failed fill leaves the dataset as it was and the callback shows it again.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            try
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs after the asynchronous fill. It clears the paging state and the counter, binds
        /// table 0, fills the header from table 1, takes the update time from table 2, restarts the
        /// timer and finally rebuilds the title.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        // The old binding and the paging state are dropped before the new tables
                        // are read, so a response without tables leaves an empty grid.
                        m_TxtBoxCounter.Text = "";
                        m_dgvGridView.DataSource = null;
                        m_nTotalPageCount = 0;
                        m_nCurrentPage = 0;
                        m_strLastUpdateTime = "";
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // When the duration box is empty, Interval is checked and the first
                            // row has a "low-high" Range, the box gets the range width. For
                            // example "100-102.5" gives "2.50", and later refreshes send that
                            // value.
                            if (m_TPTextBoxDuration.Text.Equals("") && m_objDataSet.Tables[0].Rows.Count > 0 && Convert.ToString(m_objDataSet.Tables[0].Rows[0]["Range"]) != "")
                            {
                                string l_strRange = m_objDataSet.Tables[0].Rows[0]["Range"].ToString();
                                if (m_CheckBoxInterval.Checked == true)
                                {
                                    m_TPTextBoxDuration.Text = (Convert.ToDouble(l_strRange.Split('-')[1]) - Convert.ToDouble(l_strRange.Split('-')[0])).ToString("0.00");
                                }
                            }


                            // Each header value is shown only when its column exists and its value
                            // is not zero. A zero value leaves the previous text in place. A
                            // missing column clears the label, and a table with no rows clears
                            // them all. DBNull cannot be converted to double, so a null value ends
                            // the update in the catch.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NOPENING_PRICE]) != 0)
                                        {
                                            m_labelOpenPriceValue.Text = m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NOPENING_PRICE].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelOpenPriceValue.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nHighPrice"))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["nHighPrice"]) != 0)
                                        {
                                            m_labelHighPriceValue.Text = m_objDataSet.Tables[1].Rows[0]["nHighPrice"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelHighPriceValue.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nLowPrice"))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["nLowPrice"]) != 0)
                                        {
                                            m_labelLowPriceValue.Text = m_objDataSet.Tables[1].Rows[0]["nLowPrice"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelLowPriceValue.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nLastTradedPrice"))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["nLastTradedPrice"]) != 0)
                                        {
                                            m_labelLTPValue.Text = (m_objDataSet.Tables[1].Rows[0]["nLastTradedPrice"]).ToString();
                                            // A value that prints as "0" is blanked even though it
                                            // passed the numeric check, so the price label never
                                            // shows a bare zero.
                                            if ((m_objDataSet.Tables[1].Rows[0]["nLastTradedPrice"]).ToString() == "0")
                                            {
                                                m_labelLTPValue.Text = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_labelLTPValue.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("%Change"))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["%Change"]) != 0)
                                        {
                                            m_labelPercentChangeValue.Text = m_objDataSet.Tables[1].Rows[0]["%Change"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelPercentChangeValue.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nTradedVolume"))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["nTradedVolume"]) != 0)
                                        {
                                            m_labelTotalTradedVolume.Text = m_objDataSet.Tables[1].Rows[0]["nTradedVolume"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelTotalTradedVolume.Text = "";
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE))
                                    {
                                        if (Convert.ToDouble(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE]) != 0)
                                        {
                                            m_labelPreviousClosePriceValue.Text = m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE].ToString();
                                        }
                                    }
                                    else
                                    {
                                        m_labelPreviousClosePriceValue.Text = "";
                                    }
                                }
                                else
                                {
                                    m_labelOpenPriceValue.Text = "";
                                    m_labelHighPriceValue.Text = "";
                                    m_labelLowPriceValue.Text = "";
                                    m_labelLTPValue.Text = "";
                                    m_labelPercentChangeValue.Text = "";
                                    m_labelTotalTradedVolume.Text = "";
                                    m_labelPreviousClosePriceValue.Text = "";
                                }
                            }


                            // Table 2 is read only when the response holds it. A response with
                            // fewer than three tables leaves the update time empty.
                            if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                            {
                                if (m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                {
                                    // The stamp is seconds since 1980-01-01. For example 90061
                                    // seconds is 1 day, 1 hour, 1 minute and 1 second, which
                                    // ConvertToDateTime shows in an English culture as "02Jan1980
                                    // 01:01:01". That text is parsed again and shown as
                                    // "dd-MMMM-yyyy HH:mm".
                                    Int32 l_nLastUpdateTime = Convert.ToInt32((m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]));
                                    m_strLastUpdateTime = ConvertToDateTime(l_nLastUpdateTime);
                                    m_strLastUpdateTime = (Convert.ToDateTime(m_strLastUpdateTime)).ToString("dd-MMMM-yyyy HH:mm");
                                }
                                else
                                {
                                    m_strLastUpdateTime = "";
                                }
                            }
                        }
                        else
                        {
                            // A response with no tables unbinds the grid. The header labels keep
                            // their previous values, because only the branch with tables touches
                            // them.
                            m_dgvGridView.DataSource = null;
                        }
                    }
                }
                // The refresh timer is started after each update, including a failed one, and is
                // stopped at the start of each tick. At most one scheduled refresh is therefore pending, and
                // requests never overlap on the timer. The interval is 90000 ms, or 90 s.
                m_objRefreshTimer.Start();
            }
            catch (Exception objEx)
            {
                // The timer is restarted on the error path too, so a failure in one response does
                // not stop later refreshes.
                CErrorLog.WriteLog("CFrmMarketProfile", "CallBackOnMainThread()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
                m_objRefreshTimer.Start();
            }
            finally
            {
                // Cleared in finally so that the window accepts new instruments even when the
                // update threw.
                m_bIsRunningWebServiceReq = false;
                string strMessage = m_strActualKeyInfo;
                if (m_strActualKeyInfo != "")
                {
                    if (m_strActualKeyInfo.Contains("@@".ToString()))
                    {
                        strMessage = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    if (m_objEventGetChartTitle != null)
                    {
                        string l_strKey = strMessage + "@@" + m_nMsgType;
                        string l_strInstrumentName = "";
                        m_objEventGetChartTitle(l_strKey, ref l_strInstrumentName);

                        // For example, with instrument text "ABC" and update time "02-January-1980
                        // 01:01" the title reads "Volume Profile : ABC - LUT : 02-January-1980
                        // 01:01 IST". Tag always gets it, and the visible text gets it only while
                        // the title is shown.
                        string strTitleName = m_strFormTitle + " : " + l_strInstrumentName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                        if (IsTitleVisible)
                        {
                            this.Text = strTitleName;
                        }
                        this.Tag = strTitleName;
                    }
                }
            }
        }

        /// <summary>
        /// DateTime.Parse of the epoch text gives the same date under day-first and month-first
        /// cultures, because both fields are 01. The seconds are added and formatted with the
        /// six-pattern, whose month abbreviation follows the current culture.
        /// </summary>
        private string ConvertToDateTime(Double f_dblSeconds)
        {
            String l_strTimeStamp = "01/01/1980 00:00:00";
            DateTime l_objReference = DateTime.Parse(l_strTimeStamp);
            string l_strConvert = l_objReference.AddSeconds(f_dblSeconds).ToString(TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6);
            return l_strConvert.Trim();
        }

        /// <summary>
        /// Live messages are acknowledged with success but never read. The window changes only
        /// through its periodic requests.
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_OnlineFlag)
        {
            return CCommonConstants.LORVADEX_RETURN_SUCCESS;
        }

        /// <summary>
        /// Replaces the dataset with an empty one-table schema of quote and volume columns. Columns
        /// created by name alone are string-typed.
        /// </summary>
        private void GetDataSet()
        {
            try
            {
                DataTable l_objDataTable = new DataTable();
                l_objDataTable.Columns.AddRange(new DataColumn[]{new DataColumn("dtDateTime"), 
            new DataColumn("nBestBuyQty"), new DataColumn("nBestBuyPrice"),
            new DataColumn("nLTP"),new DataColumn("nBestSellPrice"), new DataColumn("nBestSellQty"),
            new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE), new DataColumn("nHighPrice"),new DataColumn("nLowPrice"), 
            new DataColumn(TERMINAL_COLUMN_NCLOSING_PRICE),new DataColumn("Volume"), new DataColumn("nOpenInterest"),
            new DataColumn("TickVolume")});
                m_objDataSet = new DataSet();
                m_objDataSet.Tables.Add(l_objDataTable);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetDataSet()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Same pattern as GetDataSet with the bar-style market-movement columns. It also replaces
        /// m_objDataSet, so its lock object changes.
        /// </summary>
        private void GetMarketMovementDataSet()
        {
            try
            {
                DataTable l_objDataTable1 = new DataTable();
                l_objDataTable1.Columns.AddRange(new DataColumn[]{new DataColumn("dtDateTime"),
            new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE), new DataColumn("nHighPrice"),
            new DataColumn("nLowPrice"),new DataColumn(TERMINAL_COLUMN_NCLOSING_PRICE),
            new DataColumn("Volume"), new DataColumn(TERMINAL_COLUMN_TOTALVOLUME),
            new DataColumn("nOpenInterest"), new DataColumn(TERMINAL_COLUMN_NBID_RATE),new DataColumn(TERMINAL_COLUMN_NASK_RATE)});
                m_objDataSet = new DataSet();
                m_objDataSet.Tables.Add(l_objDataTable1);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(this.m_strFormName, "GetDataSet()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Same epoch as ConvertToDateTime but with a spaced format, so 0 seconds gives "01 Jan
        /// 1980 00:00:00" in an English culture. Any failure returns an empty string instead of
        /// throwing.
        /// </summary>
        private string ConvertToDate(Double f_dblSeconds)
        {
            try
            {
                String l_strTimeStamp = "01/01/1980 00:00:00";
                DateTime l_objReference = DateTime.Parse(l_strTimeStamp);
                Double dblSeconds = Convert.ToDouble(f_dblSeconds);
                string l_strConvert = l_objReference.AddSeconds(dblSeconds).ToString("dd MMM yyyy HH:mm:ss");
                return l_strConvert.Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        // gets the key for the exchange on side message cone
        private string GetKeyInfoForWindowMessages(CGeneralMessage f_objGeneralMessage)
        {
            // Casts the message to the class that matches its segment, instrument and code, and
            // asks that detail class for the key. Both the early return and the final return give
            // back the text that CreateKey wrote, so unhandled combinations yield an empty string.
            int nSegId = f_objGeneralMessage.GetSegmentId();
            int nInstruType = f_objGeneralMessage.GetInstrumentType();
            int nMsgCode = f_objGeneralMessage.GetMsgCode();
            String l_strInstrumentName = "";
            switch (nSegId)
            {
                case (int)CCommonConstants.ContractType.NSEEQ:
                    switch (nInstruType)
                    {
                        case (int)CCommonConstants.ContractType.NSEEQ_INSTRU:
                            switch (nMsgCode)
                            {
                                case (int)CCommonConstants.ProjectProtocolMsgCode.PR_PPC_TOUCHLINE:
                                    CTickerPlantNSEEQTouchline l_objLorvaDexNSEEQTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                              l_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                              l_objLorvaDexNSEEQTouchline.m_nFTCode,
                                                                              l_objLorvaDexNSEEQTouchline.m_btSeries,
                                                                              l_objLorvaDexNSEEQTouchline.m_btMarketType,
                                                                              ref l_strInstrumentName))
                                    {
                                        return l_strInstrumentName;
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.ContractType.NSEEQ_FUTURE:
                            switch (nMsgCode)
                            {
                                case (int)CCommonConstants.ProjectProtocolMsgCode.PR_PPC_TOUCHLINE:
                                    CTickerPlantNSEFAOTouchline l_objLorvaDexNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                               l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                               l_objLorvaDexNSEFAOTouchline.m_nFTCode,
                                                                               l_objLorvaDexNSEFAOTouchline.m_btInstrument,
                                                                               l_objLorvaDexNSEFAOTouchline.m_nExpiryDate,
                                                                               l_objLorvaDexNSEFAOTouchline.m_nStrikePrice,
                                                                               l_objLorvaDexNSEFAOTouchline.m_btOptionType,
                                                                               ref l_strInstrumentName))
                                    {
                                        return l_strInstrumentName;
                                    }
                                    break;

                                case (int)CCommonConstants.ProjectProtocolMsgCode.PR_PPC_OPENINTEREST:
                                    CTickerPlantNSEFAOOpenInterestInfo l_objLorvaDexNSEFAOOpenInterestInfo = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_nFTCode,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_btInstrument,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_nExpiryDate,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_nStrikePrice,
                                                                               l_objLorvaDexNSEFAOOpenInterestInfo.m_btOptionType,
                                                                               ref l_strInstrumentName))
                                    {
                                        return l_strInstrumentName;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.ContractType.MCXFO:
                    switch (nInstruType)
                    {
                        case (int)CCommonConstants.ContractType.MCXFO_FUTURE:
                            switch (nMsgCode)
                            {
                                case (int)CCommonConstants.ProjectProtocolMsgCode.PR_PPC_TOUCHLINE:
                                    CTickerPlantMCXTouchline l_objLorvaDexMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;
                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                               l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                               l_objLorvaDexMCXTouchline.m_nFTCode,
                                                                               l_objLorvaDexMCXTouchline.m_nIdentifierOfTheUnderlying,
                                                                               l_objLorvaDexMCXTouchline.m_nMCXContractExpiry,
                                                                               l_objLorvaDexMCXTouchline.m_nMCXStrikePrice,
                                                                               l_objLorvaDexMCXTouchline.m_btMCXOptionType,
                                                                               ref l_strInstrumentName))
                                    {
                                        return l_strInstrumentName;
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.ContractType.MCXFO_SPOT:
                            switch (nMsgCode)
                            {
                                case (int)CCommonConstants.ProjectProtocolMsgCode.PR_PPC_TOUCHLINE:
                                    CTickerPlantMCXTouchline l_objLorvaDexMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;
                                    if (-1 == CMCXSpotTouchlineDetail.CreateKey(l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                l_objLorvaDexMCXTouchline.m_nFTCode,
                                                                                l_objLorvaDexMCXTouchline.m_nInstrumentIdentifier,
                                                                                ref l_strInstrumentName))
                                    {
                                        return l_strInstrumentName;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return l_strInstrumentName;
        }

        /// <summary>
        /// Completion callback for an asynchronous delegate call. EndInvoke releases the call's
        /// resources and rethrows any exception the invoked method raised, and that exception is
        /// logged here.
        /// </summary>
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                AsyncResult l_objAsyncResult = (AsyncResult)f_objCallBackResult;
                DelegateOpenExcelMarketProfile l_objInvokedMethod = (DelegateOpenExcelMarketProfile)l_objAsyncResult.AsyncDelegate;
                l_objInvokedMethod.EndInvoke(f_objCallBackResult);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "ExcelInvokeEnd()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Signature for opening the profile in Excel with a title, the source grid and the key.
        /// </summary>
        public delegate void DelegateOpenExcelMarketProfile(string f_strTitle, DataGridView f_dgvGridView, string f_strKeyInfo);

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The menu item and the button share one toggle, so both leave the flag, the event and the
        /// icon in the same state.
        /// </summary>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }

        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggling flips the flag and attaches the matching event. The icon always offers
                // the opposite action.
                if (!IsLinkMarketProfile)
                {
                    IsLinkMarketProfile = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkMarketProfile)
                {
                    IsLinkMarketProfile = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Shows up to the first 100 rows of table 0; with 40 rows it shows rows 1 to 40. Nothing
        /// happens when the first page is already shown or the table is empty.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    int nrcount = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > 100)
                    {
                        nrcount = 100;
                    }
                    else
                    {
                        nrcount = m_objDataSet.Tables[0].Rows.Count;
                    }
                    if (nrcount > 0 && m_nCurrentPage != 1)
                    {
                        this.m_nCurrentPage = 1;
                        FillDataGrid(0, nrcount);
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_BtnFirstPosition_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Steps back one page and shows its rows. Going from page 3 to page 2 shows indexes 100 to
        /// 199, "101 To 200".
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nCurrentPage > 1)
                {
                    m_nCurrentPage = m_nCurrentPage - 1;
                    FillDataGrid((m_nCurrentPage - 1) * 100, (m_nCurrentPage) * 100);
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_BtnPrevious_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Moves forward only when rows remain past the current page and the page count allows it.
        /// With 250 rows, page 1 leads to rows 100 to 199 and page 2 to rows 200 to 249; the end
        /// index is capped at the row count.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                int nrcount = 0;
                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > (100 * m_nCurrentPage))
                {
                    if (m_objDataSet.Tables[0].Rows.Count > (100 * (m_nCurrentPage + 1)))
                    {
                        nrcount = 100 * (m_nCurrentPage + 1);
                    }
                    else
                    {
                        nrcount = m_objDataSet.Tables[0].Rows.Count;
                    }
                    if (m_nCurrentPage < m_nTotalPageCount)
                    {
                        m_nCurrentPage = m_nCurrentPage + 1;
                        FillDataGrid((m_nCurrentPage - 1) * 100, nrcount);
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_BtnNext_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Jumps to the page given by m_nTotalPageCount and shows from the start of that page to
        /// the last row.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (m_nCurrentPage != m_nTotalPageCount)
                    {
                        this.m_nCurrentPage = m_nTotalPageCount;
                        FillDataGrid((m_nTotalPageCount - 1) * 100, m_objDataSet.Tables[0].Rows.Count);
                    }
                }
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "m_BtnLastPosition_Click()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Copies rows in the default-view order from start to end-1 into an empty clone of the
        /// dataset and binds that clone. The counter shows start+1, the end index and the total;
        /// for 250 rows and page 2 that is "101 To 200 Of 250". The full dataset is left unchanged.
        /// </summary>
        private void FillDataGrid(int l_nStartCount, int l_nLastCount)
        {
            try
            {
                DataView l_objDataView = new DataView();
                l_objDataView = m_objDataSet.Tables[0].DefaultView;
                DataSet l_objDataSet = new DataSet();
                l_objDataSet = m_objDataSet.Clone();

                for (int rcount = l_nStartCount; rcount < l_nLastCount; rcount++)
                {
                    l_objDataSet.Tables[0].Rows.Add(l_objDataView[rcount].Row.ItemArray);
                }
                m_dgvGridView.DataSource = l_objDataSet.Tables[0];
                string l_strCounter = Convert.ToString(l_nStartCount + 1) + " To " + Convert.ToString(l_nLastCount) + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);
                m_TxtBoxCounter.Text = l_strCounter;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "FillDataGrid()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Dropped items carry the key in Name and "msgType[:subscriberId]" in Tag. A positive
        /// subscriber id is put in front of the key as "id@@", which is the form StartProcessing
        /// and the restore code expect.
        /// </summary>
        private void CFrmMarketProfile_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (m_bIsRunningWebServiceReq == true)
                {
                    return;
                }
                string l_strData = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;
                // The drag source handle is cleared at once, even when the drop is then refused.
                CListViewControl.m_objHandle = System.IntPtr.Zero;
                if (l_strData == null || l_strData == "")
                {
                    return;
                }
                string l_strTag = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();
                int l_nMessageType = Convert.ToInt32(l_strTag.Split(new char[] { ':' })[0].ToString());
                string[] l_strArray = l_strData.Split(new char[] { '|' });
                int l_nSegmentId = Convert.ToInt32(l_strArray[0]);
                int l_nInstrumentType = Convert.ToInt32(l_strArray[1]);

                int l_nSubscriberId = 0;
                if (l_strTag.Split(new char[] { ':' }).Length > 1)
                {
                    l_nSubscriberId = Convert.ToInt32(l_strTag.Split(new char[] { ':' })[1].ToString());
                    if (l_nSubscriberId > 0)
                    {
                        l_strData = l_nSubscriberId.ToString() + "@@" + l_strData;
                    }
                }
                // First filter on the pair. BSE equity needs a message type other than 2.
                // StartProcessing then checks the user's privileges.
                switch (l_nSegmentId)
                {
                    case (int)CCommonConstants.ContractType.NSEEQ:
                        if (l_nInstrumentType == (int)CCommonConstants.ContractType.NSEEQ_INSTRU || l_nInstrumentType == (int)CCommonConstants.ContractType.NSEEQ_FUTURE)
                        {

                        }
                        else
                        {
                            return;
                        }
                        break;
                    case (int)CCommonConstants.ContractType.BSEEQ:
                        if (l_nInstrumentType == (int)CCommonConstants.ContractType.BSEEQ_INSTRU && l_nMessageType != 2)
                        {
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case (int)CCommonConstants.ContractType.MCXFO:
                        if (l_nInstrumentType == (int)CCommonConstants.ContractType.MCXFO_FUTURE)
                        {
                        }
                        else
                        {
                            return;
                        }
                        break;
                    default:
                        return;
                }
                StartProcessing(l_nSegmentId, l_nInstrumentType, l_nMessageType, l_strData);
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "CFrmBondCalculator_DragDrop()", objEx.Message, 3);
            }
        }

        /// <summary>
        /// Both the form and the grid accept any drag as a move. The type check happens only on
        /// drop.
        /// </summary>
        private void CFrmMarketProfile_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The grid fills the form, so drops on it are passed to the form handler.
        /// </summary>
        private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            CFrmMarketProfile_DragDrop(sender, e);
        }

        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_CheckBoxIsOnline_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Last clicked cell. Header clicks report -1 and leave the stored indexes as they were.
        /// </summary>
        private int m_nColumnIndex = 0;
        private int m_nRowIndex = 0;


        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (-1 != e.ColumnIndex)
            {
                m_nColumnIndex = e.ColumnIndex;
            }
            if (-1 != e.RowIndex)
            {
                m_nRowIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// Writes the highlight status into the filter tab index that the workspace saves, and
        /// selects the first row when turned on. Both CheckedChanged and Click are wired to the
        /// same logic, so a click runs it twice with the same result.
        /// </summary>
        private void m_toolstrimMenuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (m_toolstrimMenuItemAlwaysOnTop.Checked == true)
            {
                m_bAlwaysOnTopStatusFlag = true;
                m_stFilterCriteria.m_nTabIndex = (int)(CCommonConstants.HighLightStatus.YES);
                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                {
                    m_dgvGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
                m_stFilterCriteria.m_nTabIndex = (int)(CCommonConstants.HighLightStatus.NO);
            }
        }

        private void m_toolstrimMenuItemAlwaysOnTop_Click(object sender, EventArgs e)
        {
            if (m_toolstrimMenuItemAlwaysOnTop.Checked == true)
            {
                m_bAlwaysOnTopStatusFlag = true;
                m_stFilterCriteria.m_nTabIndex = (int)(CCommonConstants.HighLightStatus.YES);
                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                {
                    m_dgvGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
                m_stFilterCriteria.m_nTabIndex = (int)(CCommonConstants.HighLightStatus.NO);
            }
        }

        /// <summary>
        /// Fills five entries: Range 120 centered, Volume 100, buy volume 100, sell volume 100 and
        /// volume percentage 150, all right-aligned except Range. The last entry sits at position
        /// 4, which gets the bar-graph column. The selected count is set to 5 and the method always
        /// returns success.
        /// </summary>
        private Int16 ReturnMarketProfileDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            Int16 l_nCount = 0;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Range");
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = (int)TERMINAL_BGVIEW_COLUMN_ID.TERMINAL_COLUMN_RANGE_ID;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Range");
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_RANGE = l_nCount;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 120;
            l_nCount++;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = (int)TERMINAL_BGVIEW_COLUMN_ID.TERMINAL_COLUMN_VOLUME_ID;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Volume");
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME = l_nCount;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
            l_nCount++;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BUYVOLUME);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = (int)TERMINAL_BGVIEW_COLUMN_ID.TERMINAL_COLUMN_BUYVOLUME_ID;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BUYVOLUME);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BUYVOLUME = l_nCount;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
            l_nCount++;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SELLVOLUME);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = (int)TERMINAL_BGVIEW_COLUMN_ID.TERMINAL_COLUMN_SELLVOLUME_ID;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SELLVOLUME);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SELLVOLUME = l_nCount;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
            l_nCount++;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_VOLUME_PERCENTAGE);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = (int)TERMINAL_BGVIEW_COLUMN_ID.TERMINAL_COLUMN_VOLUME_PERCENTAGE_ID;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_VOLUME_PERCENTAGE);
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME_PERCENTAGE = l_nCount;
            f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 150;
            l_nCount++;
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
            return CCommonConstants.LORVADEX_RETURN_SUCCESS;
        }
        
        //To Get BCast Request
        private string GetBcastKey(int f_nContractType, string f_strKey)
        {
            // Splits a pipe key, finds the expiry list for the segment through the host events and
            // rebuilds the key. The contract type picks the first, second or third expiry for
            // CURRENT, NEXT or FURTHER. When that entry does not exist, the expiry taken from the
            // key stays.
            string l_strKey = "";
            int l_nSegId = 0;
            int l_nInstruType = 0;
            SortedList l_objSortedList = new SortedList();
            // The first two fields are always the segment and the instrument type. The remaining
            // positions differ by segment, as each case below reads them.
            String[] l_astrParam = f_strKey.Split(new char[] { '|' });
            l_nSegId = Convert.ToInt32(l_astrParam[0]);
            l_nInstruType = Convert.ToInt32(l_astrParam[1]);
            switch (l_nSegId)
            {
                case (int)CCommonConstants.ContractType.NSEEQ:
                    switch (l_nInstruType)
                    {
                        // NSE futures: expiry, instrument, strike, option type and symbol come
                        // from fields 2 to 6. The expiry list comes from the array-style event,
                        // and its entries are the expiry numbers themselves.
                        case (int)CCommonConstants.ContractType.NSEEQ_FUTURE:
                            ArrayList l_objArrayList = new ArrayList();
                            int l_nExpiryDate = Convert.ToInt32(l_astrParam[2]);
                            byte[] l_btIntrument = System.Text.Encoding.ASCII.GetBytes(l_astrParam[3]);
                            int l_nStrikePrice = Convert.ToInt32(l_astrParam[4]);
                            int l_nOptionType = Convert.ToInt32(l_astrParam[5]);
                            byte[] l_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_astrParam[6]);
                            m_objEventGetArrExpiryDates(l_nSegId, l_nInstruType, CCommonFunctions.RemoveTrailingNullChar(l_btIntrument), l_nExpiryDate, ref l_objArrayList);
                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objArrayList.Count > 0)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrayList[0]);
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objArrayList.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrayList[1]);
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objArrayList.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrayList[2]);
                                    }
                                }
                            }
                            // A result other than -1 returns at once. Otherwise execution falls
                            // through to the final return, which gives back whatever CreateKey
                            // left in the key.
                            if (-1 != CNSEFAOTouchlineDetail.CreateKey(l_nSegId,
                                                   l_nInstruType,
                                                   l_nExpiryDate,
                                                   l_btIntrument,
                                                   l_nStrikePrice,
                                                   l_nOptionType,
                                                   l_btSymbol,
                                                   ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.ContractType.MCXFO:
                    switch (l_nInstruType)
                    {
                        // MCX futures read FT code, underlying id, expiry, strike and option type.
                        // The sorted expiry list is keyed by expiry, so GetKey gives the expiry at
                        // each position.
                        case (int)CCommonConstants.ContractType.MCXFO_FUTURE:
                            int l_nFTCode = Convert.ToInt32(l_astrParam[2]);
                            int l_nIdentifierOfTheUnderlying = Convert.ToInt32(l_astrParam[3]);
                            int l_nContractExpiry = Convert.ToInt32(l_astrParam[4]);
                            int l_nMCXStrikePrice = Convert.ToInt32(l_astrParam[5]);
                            byte[] l_btMCXOptionType = System.Text.Encoding.ASCII.GetBytes(l_astrParam[6]);
                            SortedList l_objSortedListTmp = new SortedList();
                            m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_nIdentifierOfTheUnderlying.ToString(), ref l_objSortedListTmp);
                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objSortedListTmp.Count > 0)
                                    {
                                        l_nContractExpiry = Convert.ToInt32(l_objSortedListTmp.GetKey(0));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objSortedListTmp.Count > 1)
                                    {
                                        l_nContractExpiry = Convert.ToInt32(l_objSortedListTmp.GetKey(1));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objSortedListTmp.Count > 2)
                                    {
                                        l_nContractExpiry = Convert.ToInt32(l_objSortedListTmp.GetKey(2));
                                    }
                                }
                            }
                            if (-1 != CMCXFAOTouchlineDetail.CreateKey(l_nSegId,
                                                        l_nInstruType,
                                                        l_nFTCode,
                                                        l_nIdentifierOfTheUnderlying,
                                                        l_nContractExpiry,
                                                        l_nMCXStrikePrice,
                                                        l_btMCXOptionType,
                                                        ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.ContractType.NCDEXFO:
                    {
                        switch (l_nInstruType)
                        {
                            // NCDEX futures always use the predefined no-strike value, and the
                            // market type is read from field 8, so the key needs at least nine
                            // fields.
                            case (int)CCommonConstants.ContractType.NCDEXFO_FUTURE:
                                int l_nExpiryDate = Convert.ToInt32(l_astrParam[2]);
                                byte[] l_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_astrParam[3]);
                                int l_nFOInstrumentType = Convert.ToInt32(l_astrParam[4]);
                                int l_nFOOptionType = Convert.ToInt32(l_astrParam[5]);
                                byte[] l_btFOExchangeCode = System.Text.Encoding.ASCII.GetBytes(l_astrParam[6]);
                                int l_nFOStrikePrice = Convert.ToInt32(CCommonConstants.PREDEFINE_VALUE_FOR_NO_STRIKE_PRICE);
                                string l_strMarketType = l_astrParam[8];
                                l_objSortedList = new SortedList();
                                m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_strMarketType, ref l_objSortedList);
                                if (f_nContractType > 0)
                                {
                                    if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                    {
                                        if (l_objSortedList.Count > 0)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(0));
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                    {
                                        if (l_objSortedList.Count > 1)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(1));
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                    {
                                        if (l_objSortedList.Count > 2)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(2));
                                        }
                                    }
                                }
                                if (-1 != CNCDEXFAOTouchlineDetail.CreateKey(l_nSegId,
                                                                         l_nInstruType,
                                                                         l_nExpiryDate,
                                                                         l_btSymbol,
                                                                         l_nFOStrikePrice,
                                                                         l_nFOOptionType,
                                                                         l_btFOExchangeCode,
                                                                         CCommonConstants.PREDEFINE_VALUE_FOR_NORMAL_INSTRUMENT_TYPE,
                                                                         System.Text.Encoding.ASCII.GetBytes(l_strMarketType),
                                                                         ref l_strKey))
                                {
                                    return l_strKey;
                                }
                                break;
                        }
                    }
                    break;
                case (int)CCommonConstants.ContractType.CBOTFO:
                    switch (l_nInstruType)
                    {
                        // CBOT keeps only the first character of the product field; "AB" becomes
                        // "A". Here the expiry is the sorted list's value, read by GetByIndex. It
                        // starts at 0, not at the key's field, so it stays 0 when no contract type
                        // matches.
                        case (int)CCommonConstants.ContractType.CBOTFO_FUTURE:
                            int l_nExpiryDAte = 0;
                            SortedList l_objSortedList1 = new SortedList();
                            int l_nContractExpiry = Convert.ToInt32(l_astrParam[2]);
                            String l_strProductCode = l_astrParam[3];
                            l_strProductCode = l_strProductCode[0].ToString();
                            byte[] l_btMarketType1 = System.Text.Encoding.ASCII.GetBytes(l_strProductCode);
                            m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_strProductCode, ref l_objSortedList1);

                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objSortedList1.Count > 0)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(0));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objSortedList1.Count > 1)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(1));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objSortedList1.Count > 2)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(2));
                                    }
                                }
                            }
                            if (-1 != CCBOTCommodityTouchlineDetail.CreateKey(l_nSegId,
                                                                    l_nInstruType,
                                                                    l_nExpiryDAte,
                                                                    l_btMarketType1,
                                                                    ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;

                    }
                    break;
                case (int)CCommonConstants.ContractType.COMEXFO:
                    switch (l_nInstruType)
                    {
                        // COMEX repeats the CBOT steps with its own detail class: one-character
                        // product code, expiry from the sorted list's values and 0 when nothing is
                        // picked.
                        case (int)CCommonConstants.ContractType.COMEXFO_FUTURE:
                            int l_nExpiryDAte = 0;
                            SortedList l_objSortedList1 = new SortedList();
                            int l_nContractExpiry = Convert.ToInt32(l_astrParam[2]);
                            String l_strProductCode = l_astrParam[3];
                            l_strProductCode = l_strProductCode[0].ToString();
                            byte[] l_btMarketType1 = System.Text.Encoding.ASCII.GetBytes(l_strProductCode);
                            m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_strProductCode, ref l_objSortedList1);

                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objSortedList1.Count > 0)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(0));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objSortedList1.Count > 1)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(1));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objSortedList1.Count > 2)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(2));
                                    }
                                }
                            }
                            if (-1 != CCOMEXFAOTouchlineDetail.CreateKey(l_nSegId,
                                                                    l_nInstruType,
                                                                    l_nExpiryDAte,
                                                                    l_btMarketType1,
                                                                    ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;

                    }
                    break;
                case (int)CCommonConstants.ContractType.NYMEXFO:
                    switch (l_nInstruType)
                    {
                        // NYMEX follows the same steps as CBOT and COMEX with the NYMEX detail
                        // class.
                        case (int)CCommonConstants.ContractType.NYMEXFO_FUTURE:
                            int l_nExpiryDAte = 0;
                            SortedList l_objSortedList1 = new SortedList();
                            int l_nContractExpiry = Convert.ToInt32(l_astrParam[2]);
                            String l_strProductCode = l_astrParam[3];
                            l_strProductCode = l_strProductCode[0].ToString();
                            byte[] l_btMarketType1 = System.Text.Encoding.ASCII.GetBytes(l_strProductCode);
                            m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_strProductCode, ref l_objSortedList1);

                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objSortedList1.Count > 0)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(0));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objSortedList1.Count > 1)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(1));
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objSortedList1.Count > 2)
                                    {
                                        l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetByIndex(2));
                                    }
                                }
                            }
                            if (-1 != CNYMEXFAOTouchlineDetail.CreateKey(l_nSegId,
                                                                    l_nInstruType,
                                                                    l_nExpiryDAte,
                                                                    l_btMarketType1,
                                                                    ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;

                    }
                    break;
                case (int)CCommonConstants.ContractType.NCEXFO:
                    switch (l_nInstruType)
                    {
                        // Futures and options share one path. The expiry list comes from the
                        // array-style event keyed by instrument and expiry. Instrument type,
                        // strike and option type are read from fields 4 to 6.
                        case (int)CCommonConstants.ContractType.NCEXFO_FUTURE:
                        case (int)CCommonConstants.ContractType.NCEXFO_OPTION:
                            //To get expiry date
                            ArrayList l_objArrylist = new ArrayList();
                            int l_nExpiryDate = Convert.ToInt32(l_astrParam[2]);
                            byte[] l_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_astrParam[3]);
                            m_objEventGetArrExpiryDates(l_nSegId, l_nInstruType, CCommonFunctions.RemoveTrailingNullChar(l_btInstrument), l_nExpiryDate, ref l_objArrylist);

                            int l_nInstrumentType = Convert.ToInt32(l_astrParam[4]);
                            int l_nStrikePrice = Convert.ToInt32(l_astrParam[5]);
                            byte[] l_btOptionType = System.Text.Encoding.ASCII.GetBytes(l_astrParam[6]);
                            l_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_astrParam[3]);

                            if (f_nContractType > 0)
                            {
                                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                {
                                    if (l_objArrylist.Count > 0)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrylist[0]);
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                {
                                    if (l_objArrylist.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrylist[1]);
                                    }
                                }
                                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                {
                                    if (l_objArrylist.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_objArrylist[2]);
                                    }
                                }
                            }


                            if (-1 != CNCXFAOTouchlineDetail.CreateKey(l_nSegId,
                                                     l_nInstruType,
                                                     l_nExpiryDate,
                                                     l_btInstrument,
                                                     l_nInstrumentType,
                                                     l_nStrikePrice,
                                                     l_btOptionType,
                                                     ref l_strKey))
                            {
                                return l_strKey;
                            }
                            break;
                    }
                    break;



                case (int)CCommonConstants.ContractType.MCXSE:
                    switch (l_nInstruType)
                    {
                        // MCX-SE futures take the product number from field 3 and its text from
                        // field 4. Each sorted-list value is an object array whose first entry is
                        // the product number for that expiry, so picking an expiry also updates
                        // the product.
                        case (int)CCommonConstants.ContractType.MCXSEFO_FUTURE:
                            {
                                int l_nIntrumentType = Convert.ToInt32(l_astrParam[2]);
                                int l_nProduct = Convert.ToInt32(l_astrParam[3]);
                                int l_nExpiryDate = Convert.ToInt32(l_astrParam[5]);
                                int l_nOptionType = Convert.ToInt32(l_astrParam[6]);
                                byte[] l_btProduct = System.Text.Encoding.ASCII.GetBytes(l_astrParam[4]);

                                l_objSortedList = new SortedList();
                                m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_nProduct.ToString(), ref l_objSortedList);

                                if (f_nContractType > 0)
                                {
                                    if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                    {
                                        if (l_objSortedList.Count > 0)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(0));
                                            l_nProduct = Convert.ToInt32(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                    {
                                        if (l_objSortedList.Count > 1)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(1));
                                            l_nProduct = Convert.ToInt32(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                    {
                                        if (l_objSortedList.Count > 2)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(2));
                                            l_nProduct = Convert.ToInt32(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                        }
                                    }
                                }

                                if (-1 != CMCXSEFAOTouchlineDetail.CreateKey(l_nSegId,
                                                       l_nInstruType,
                                                       l_nIntrumentType,
                                                       l_nProduct,
                                                       l_btProduct,
                                                       l_nExpiryDate,
                                                       l_nOptionType,
                                                       ref l_strKey))
                                {
                                    return l_strKey;
                                }
                            }
                            break;


                        // MCX-SE derivatives pick a new expiry the same way but keep the product
                        // number from the key.
                        case (int)CCommonConstants.ContractType.MCXSE_DERIVATIVE:
                            {
                                int l_nIntrumentType = Convert.ToInt32(l_astrParam[2]);
                                int l_nProduct = Convert.ToInt32(l_astrParam[3]);
                                int l_nExpiryDate = Convert.ToInt32(l_astrParam[5]);
                                int l_nOptionType = Convert.ToInt32(l_astrParam[6]);
                                byte[] l_btProduct = System.Text.Encoding.ASCII.GetBytes(l_astrParam[4]);

                                l_objSortedList = new SortedList();
                                m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, l_nProduct.ToString(), ref l_objSortedList);

                                if (f_nContractType > 0)
                                {
                                    if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                    {
                                        if (l_objSortedList.Count > 0)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(0));
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                    {
                                        if (l_objSortedList.Count > 1)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(1));
                                        }
                                    }
                                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                                    {
                                        if (l_objSortedList.Count > 2)
                                        {
                                            l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(2));
                                        }
                                    }
                                }


                                if (-1 != CMCXSEDERVTouchlineDetail.CreateKey(l_nSegId,
                                                       l_nInstruType,
                                                       l_nIntrumentType,
                                                       l_nProduct,
                                                       l_btProduct,
                                                       l_nExpiryDate,
                                                       l_nOptionType,
                                                       ref l_strKey))
                                {
                                    return l_strKey;
                                }
                            }
                            break;
                    }
                    break;

            case (int)CCommonConstants.ContractType.DGCXFO:
                switch (l_nInstruType)
                {
                    // DGCX looks up expiries by product with trailing nulls removed. Picking an
                    // expiry replaces the product bytes with the first entry of that expiry's
                    // value array. The underlying from field 4 stays as it is.
                    case (int)CCommonConstants.ContractType.DGCXFO_FUTURE:
                        int l_nExpiryDate = Convert.ToInt32(l_astrParam[2]);
                        byte[] l_btProduct = System.Text.Encoding.ASCII.GetBytes(l_astrParam[3]);
                        byte[] l_btUnderlying = System.Text.Encoding.ASCII.GetBytes(l_astrParam[4]);
                  
                        l_objSortedList = new SortedList();
                        m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, CCommonFunctions.RemoveTrailingNullChar(l_btProduct), ref l_objSortedList);
         
                        if (f_nContractType > 0)
                        {
                            if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                            {
                                if (l_objSortedList.Count > 0)
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(0));
                                    l_btProduct = System.Text.Encoding.ASCII.GetBytes(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                }
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                            {
                                if (l_objSortedList.Count > 1)
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(1));
                                    l_btProduct = System.Text.Encoding.ASCII.GetBytes(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                }
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                            {
                                if (l_objSortedList.Count > 2)
                                {
                                    l_nExpiryDate = Convert.ToInt32(l_objSortedList.GetKey(2));
                                    l_btProduct = System.Text.Encoding.ASCII.GetBytes(((object[])l_objSortedList[l_nExpiryDate])[0].ToString());
                                }
                            }
                        }


                         if (-1 != TickerPlant_DGCX.CDGCXFNOTouchlineDetail.CreateKey(l_nSegId,
                                                                                l_nInstruType,
                                                                                l_nExpiryDate,
                                                                                l_btProduct,
                                                                                l_btUnderlying,
                                                                                ref l_strKey))
                        {
                            return l_strKey;
                        }
                   break;
                }
                break;

            case (int)CCommonConstants.ContractType.CMEFO:
                switch (l_nInstruType)
                {
                    // CME futures start at expiry 0. Once a contract type is given, the product is
                    // always replaced from the value array stored under the chosen expiry.
                    case (int)CCommonConstants.ContractType.CMEFO_FUTURE:
                        int l_nExpiryDAte = 0;
                        SortedList l_objSortedList1 = new SortedList();
                        int l_nContractExpiry = Convert.ToInt32(l_astrParam[2]);
                        byte[] l_btProduct = Encoding.ASCII.GetBytes(l_astrParam[3]);
                        m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, CCommonFunctions.RemoveTrailingNullChar(l_btProduct), ref l_objSortedList1);
                        
                        if (f_nContractType > 0)
                        {
                            if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                            {
                                if (l_objSortedList1.Count > 0)
                                {
                                    l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetKey(0));
                                }
                                l_btProduct = Encoding.ASCII.GetBytes(((object[])l_objSortedList1[l_nExpiryDAte])[0].ToString());
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                            {
                                if (l_objSortedList1.Count > 1)
                                {
                                    l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetKey(1));
                                }
                                l_btProduct = Encoding.ASCII.GetBytes(((object[])l_objSortedList1[l_nExpiryDAte])[0].ToString());
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                            {
                                if (l_objSortedList1.Count > 2)
                                {
                                    l_nExpiryDAte = Convert.ToInt32(l_objSortedList1.GetKey(2));
                                }
                                l_btProduct = Encoding.ASCII.GetBytes(((object[])l_objSortedList1[l_nExpiryDAte])[0].ToString());
                            }
                        }
                        if (-1 != CCMECURFAOTouchlineDetail.CreateKey(l_nSegId,
                                                                l_nInstruType,
                                                                l_nExpiryDAte,
                                                                l_btProduct,
                                                                ref l_strKey))
                        {
                            return l_strKey;
                        }
                        break;
                    // CME options read the expiry, product and indicator from fields 3 to 5. An
                    // indicator of 0 takes entry 0 of the expiry's value array, 1 takes entry 1,
                    // and any other value keeps the product from the key.
                    case (int)CCommonConstants.ContractType.CMEFO_OPTION:
                        int l_nOptionExpiryDAte = 0;
                        SortedList l_objOptionSortedList = new SortedList();
                        int l_nOptionContractExpiry = Convert.ToInt32(l_astrParam[3]);
                        byte[] l_btOptionProduct = Encoding.ASCII.GetBytes(l_astrParam[4]);
                        int l_nOptioIndicator = Convert.ToInt32(l_astrParam[5]);
                        m_objEventGetSortedExpiryDates(l_nSegId, l_nInstruType, CCommonFunctions.RemoveTrailingNullChar(l_btOptionProduct), ref l_objOptionSortedList);
                        
                        if (f_nContractType > 0)
                        {
                            if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                            {
                                if (l_objOptionSortedList.Count > 0)
                                {
                                    l_nOptionExpiryDAte = Convert.ToInt32(l_objOptionSortedList.GetKey(0));
                                }
                                if (l_nOptioIndicator == 0)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[0].ToString());
                                }
                                else if (l_nOptioIndicator == 1)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[1].ToString());
                                }
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                            {
                                if (l_objOptionSortedList.Count > 1)
                                {
                                    l_nOptionExpiryDAte = Convert.ToInt32(l_objOptionSortedList.GetKey(1));
                                }
                                if (l_nOptioIndicator == 0)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[0].ToString());
                                }
                                else if (l_nOptioIndicator == 1)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[1].ToString());
                                }
                            }
                            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FURTHER))
                            {
                                if (l_objOptionSortedList.Count > 2)
                                {
                                    l_nOptionExpiryDAte = Convert.ToInt32(l_objOptionSortedList.GetKey(2));
                                }
                                if (l_nOptioIndicator == 0)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[0].ToString());
                                }
                                else if (l_nOptioIndicator == 1)
                                {
                                    l_btOptionProduct = Encoding.ASCII.GetBytes(((object[])l_objOptionSortedList[l_nOptionExpiryDAte])[1].ToString());
                                }
                            }
                        }
                        if (-1 != CCMECURFAOTouchlineDetail.CreateKey(l_nSegId,
                                                                l_nInstruType,
                                                                l_nOptionExpiryDAte,
                                                                l_btOptionProduct,
                                                                ref l_strKey))
                        {
                            return l_strKey;
                        }
                        break;
                }
                break;
        }
            // Unhandled segments or instrument types return an empty string, and SetAttributes
            // then skips the restore.
            return l_strKey;
        }

        private void m_TPComboBoxDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Always reports success, because the try holds only the return.
        /// </summary>
        private Int16 Validation()
        {
            try
            {
                return CCommonConstants.LORVADEX_RETURN_SUCCESS;
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmMarketProfile", "CFrmBondCalculator_DragDrop()", objEx.Message, CErrorLog.LOG_LEVEL_ERROR);
                return CCommonConstants.LORVADEX_RETURN_FAILURE;
            }
        }

        /// <summary>
        /// Enter repeats the last request with the stored state, so a new duration takes effect
        /// without pressing Apply.
        /// </summary>
        private void m_TPComboBoxDuration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (m_strActualKeyInfo != "")
                {
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
                }
            }
        }

        private void m_TPTextBoxDuration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (m_strActualKeyInfo != "")
                {
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
                }
            }
        }

        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only for the listed segment and instrument pairs with a key loaded. The NCEX future
        /// pair passes this check, but StartProcessing's own check then stops it.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            if ((m_nSegmentId == (int)(CCommonConstants.ContractType.NSEEQ) && m_nInstrumentType == (int)(CCommonConstants.ContractType.NSEEQ_INSTRU)) ||
                (m_nSegmentId == (int)(CCommonConstants.ContractType.NSEEQ) && m_nInstrumentType == (int)(CCommonConstants.ContractType.NSEEQ_FUTURE)) ||
                (m_nSegmentId == (int)(CCommonConstants.ContractType.BSEEQ) && m_nInstrumentType == (int)(CCommonConstants.ContractType.BSEEQ_INSTRU)) ||
                (m_nSegmentId == (int)(CCommonConstants.ContractType.NCEXFO) && m_nInstrumentType == (int)(CCommonConstants.ContractType.NCEXFO_FUTURE)) ||
                (m_nSegmentId == (int)(CCommonConstants.ContractType.MCXFO) && m_nInstrumentType == (int)(CCommonConstants.ContractType.MCXFO_FUTURE)))
            {
                if (m_strActualKeyInfo.Equals(""))
                {
                    return;
                }
                string l_strActualKeyinfo = m_strActualKeyInfo;
                if (m_strActualKeyInfo != "")
                {
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, l_strActualKeyinfo);
                }
            }
        }

        /// <summary>
        /// Checking the box makes the duration editable. TextBoxDuration is the same control, so a
        /// positive value stays and anything else becomes "1". Non-numeric text throws inside the
        /// try and is left as it is. Unchecking disables and clears the box, so the next request
        /// sends "0".
        /// </summary>
        private void m_checkBoxInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (m_CheckBoxInterval.Checked == true)
            {
                m_TPTextBoxDuration.ReadOnly = false;
                m_TPTextBoxDuration.Enabled = true;
                try
                {
                    if (!(TextBoxDuration.Text.Equals("")) && Convert.ToDecimal(TextBoxDuration.Text) > 0)
                    {
                        m_TPTextBoxDuration.Text = TextBoxDuration.Text;
                    }
                    else
                    {
                        m_TPTextBoxDuration.Text = "1";
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                m_TPTextBoxDuration.Enabled = false;
                m_TPTextBoxDuration.Text = "";
            }
        }

        /// <summary>
        /// Each call adds another Tick handler, and SetAttributes makes this call. The timer is
        /// started by the callback, not here.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_MARKET_PROFILE_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception)
            {
            }
        }

        private void StopRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("FrmDashBoard", "StopRefreshTimer()", objEx.Message, 1);
            }
        }

        /// <summary>
        /// The timer is stopped first, so the request below cannot be followed by another tick
        /// before its response restarts the timer.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                if (m_strActualKeyInfo != "")
                {
                    m_strActualKeyInfoForCompare = "";
                    FormAndProcessRequest();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegate types for the public events above. Their parameters by reference let the host
        /// return expiry lists, CSV text or title text to this window.
        /// </summary>
        public delegate void GetSymbolDetailFromKey(CFrmMarketProfile f_objfrmMarketProfile, string f_arrKeys);

        public delegate ArrayList GetEventBCastRequest();

        /// <summary>
        /// Day-choice codes sent under the intraday-count tag. The value 0, meaning no day box
        /// checked, has no member here.
        /// </summary>
        private enum NOOFDAYS
        {
            CURRENTDAY_STRING = 1,
            PREVIOUSDAY_STRING = 2,
            BOTHDAY_STRING = 3
        }

        /// <summary>
        /// Expiry lookup keyed by symbol and FT code, returning a SortedList.
        /// </summary>
        public delegate void m_objGetExpiryDates(Int32 f_nSegmentId, Int32 f_nInstrumentType, String f_strSymbol, Int32 f_nFTCode, ref SortedList f_objSortedList);

        /// <summary>
        /// GetBcastKey calls this for the sorted-list segments. Depending on the segment, the
        /// list's keys or its values hold the expiry numbers.
        /// </summary>
        public delegate void m_objGetSortedExpiryDates(Int32 f_nSegmentId, Int32 f_nInstrumentType, String f_strSymbol, ref SortedList f_objSortedList);

        /// <summary>
        /// Array form used for NSE and NCEX, in which the entries themselves are the expiries in
        /// order.
        /// </summary>
        public delegate void m_objGetArrExpiryDates(Int32 f_nSegmentId, Int32 f_nInstrumentType, String f_strSymbol, Int32 f_nFTCode, ref ArrayList f_objArrList);

        public delegate void m_objGetCSVString(object[] f_objValue, ref string f_strCSVString, CMarketWatchDataInfo l_objMarKetWatchDataInfo);

        public delegate Int16 m_objGetChartTitle(string f_strKey, ref string f_strSymbolInfo);

        /// <summary>
        /// Disposes the designer container and then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolstrimMenuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_CheckBoxInterval = new FennoRel.CTickerPlantCheckBox();
            this.m_TPTextBoxDuration = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_CheckBoxPreviousDayData = new FennoRel.CTickerPlantCheckBox();
            this.m_CheckBoxIntraDayData = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_groupBoxForHeader = new System.Windows.Forms.GroupBox();
            this.m_labelTotalTradedVolume = new System.Windows.Forms.Label();
            this.m_labelVolume = new System.Windows.Forms.Label();
            this.m_labelPreviousClosePriceValue = new System.Windows.Forms.Label();
            this.m_labelPrevClose = new System.Windows.Forms.Label();
            this.m_lableLTP = new System.Windows.Forms.Label();
            this.m_labelLTPValue = new System.Windows.Forms.Label();
            this.m_labelPercentChangeValue = new System.Windows.Forms.Label();
            this.m_labelPercentChange = new System.Windows.Forms.Label();
            this.m_labelLowPriceValue = new System.Windows.Forms.Label();
            this.m_labelLowPrice = new System.Windows.Forms.Label();
            this.m_labelOpenPrice = new System.Windows.Forms.Label();
            this.m_labelOpenPriceValue = new System.Windows.Forms.Label();
            this.m_labelHighPriceValue = new System.Windows.Forms.Label();
            this.m_labelHighPrice = new System.Windows.Forms.Label();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_groupBoxForHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(938, 189);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Controls.Add(this.m_panelFooter);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 80);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(938, 229);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 189);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(938, 40);
            this.m_panelFooter.TabIndex = 15;
            this.m_panelFooter.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(467, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 39);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(195, 13);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(46, 13);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(6, 13);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 7;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::TickerPlant_UI.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(26, 13);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = global::TickerPlant_UI.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(175, 13);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_toolstrimMenuItemAlwaysOnTop,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 334);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_toolstrimMenuItemAlwaysOnTop
            // 
            this.m_toolstrimMenuItemAlwaysOnTop.Checked = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckOnClick = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolstrimMenuItemAlwaysOnTop.Name = "m_toolstrimMenuItemAlwaysOnTop";
            this.m_toolstrimMenuItemAlwaysOnTop.Size = new System.Drawing.Size(199, 22);
            this.m_toolstrimMenuItemAlwaysOnTop.Text = "Always on Top ";
            this.m_toolstrimMenuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_CheckedChanged);
            this.m_toolstrimMenuItemAlwaysOnTop.Click += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Visible = false;
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Visible = false;
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Visible = false;
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(938, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(938, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(938, 309);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.panel1);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(938, 80);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.m_groupBoxForHeader);
            this.panel1.Controls.Add(this.m_btnZoomIn);
            this.panel1.Controls.Add(this.m_btnZoomOut);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(938, 78);
            this.panel1.TabIndex = 45;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.m_ButtonLinkUnlink);
            this.groupBox1.Controls.Add(this.m_CheckBoxInterval);
            this.groupBox1.Controls.Add(this.m_TPTextBoxDuration);
            this.groupBox1.Controls.Add(this.m_CheckBoxPreviousDayData);
            this.groupBox1.Controls.Add(this.m_CheckBoxIntraDayData);
            this.groupBox1.Controls.Add(this.m_BtnApply);
            this.groupBox1.Location = new System.Drawing.Point(514, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(257, 72);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(176, 12);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 21);
            this.m_ButtonLinkUnlink.TabIndex = 49;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = false;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_CheckBoxInterval
            // 
            this.m_CheckBoxInterval.AutoSize = true;
            this.m_CheckBoxInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckBoxInterval.Location = new System.Drawing.Point(9, 10);
            this.m_CheckBoxInterval.Name = "m_CheckBoxInterval";
            this.m_CheckBoxInterval.Size = new System.Drawing.Size(69, 17);
            this.m_CheckBoxInterval.TabIndex = 48;
            this.m_CheckBoxInterval.Text = "Interval";
            this.m_CheckBoxInterval.UseVisualStyleBackColor = true;
            this.m_CheckBoxInterval.CheckedChanged += new System.EventHandler(this.m_checkBoxInterval_CheckedChanged);
            // 
            // m_TPTextBoxDuration
            // 
            this.m_TPTextBoxDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDuration.Location = new System.Drawing.Point(113, 11);
            this.m_TPTextBoxDuration.MaxLength = 5;
            this.m_TPTextBoxDuration.Name = "m_TPTextBoxDuration";
            this.m_TPTextBoxDuration.ReadOnly = true;
            this.m_TPTextBoxDuration.Size = new System.Drawing.Size(45, 21);
            this.m_TPTextBoxDuration.TabIndex = 44;
            this.m_TPTextBoxDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxDuration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxDuration_KeyDown);
            // 
            // m_CheckBoxPreviousDayData
            // 
            this.m_CheckBoxPreviousDayData.AutoSize = true;
            this.m_CheckBoxPreviousDayData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxPreviousDayData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckBoxPreviousDayData.Location = new System.Drawing.Point(9, 52);
            this.m_CheckBoxPreviousDayData.Name = "m_CheckBoxPreviousDayData";
            this.m_CheckBoxPreviousDayData.Size = new System.Drawing.Size(97, 17);
            this.m_CheckBoxPreviousDayData.TabIndex = 47;
            this.m_CheckBoxPreviousDayData.Text = "Previous Day";
            this.m_CheckBoxPreviousDayData.UseVisualStyleBackColor = true;
            // 
            // m_CheckBoxIntraDayData
            // 
            this.m_CheckBoxIntraDayData.AutoSize = true;
            this.m_CheckBoxIntraDayData.Checked = true;
            this.m_CheckBoxIntraDayData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxIntraDayData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxIntraDayData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckBoxIntraDayData.Location = new System.Drawing.Point(9, 31);
            this.m_CheckBoxIntraDayData.Name = "m_CheckBoxIntraDayData";
            this.m_CheckBoxIntraDayData.Size = new System.Drawing.Size(91, 17);
            this.m_CheckBoxIntraDayData.TabIndex = 46;
            this.m_CheckBoxIntraDayData.Text = "Current Day";
            this.m_CheckBoxIntraDayData.UseVisualStyleBackColor = true;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_BtnApply.Location = new System.Drawing.Point(174, 42);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(71, 23);
            this.m_BtnApply.TabIndex = 45;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_groupBoxForHeader
            // 
            this.m_groupBoxForHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxForHeader.Controls.Add(this.m_labelTotalTradedVolume);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelVolume);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPreviousClosePriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPrevClose);
            this.m_groupBoxForHeader.Controls.Add(this.m_lableLTP);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLTPValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPercentChangeValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPercentChange);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLowPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLowPrice);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelOpenPrice);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelOpenPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelHighPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelHighPrice);
            this.m_groupBoxForHeader.Location = new System.Drawing.Point(71, -2);
            this.m_groupBoxForHeader.Name = "m_groupBoxForHeader";
            this.m_groupBoxForHeader.Size = new System.Drawing.Size(439, 72);
            this.m_groupBoxForHeader.TabIndex = 44;
            this.m_groupBoxForHeader.TabStop = false;
            // 
            // m_labelTotalTradedVolume
            // 
            this.m_labelTotalTradedVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalTradedVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelTotalTradedVolume.Location = new System.Drawing.Point(349, 9);
            this.m_labelTotalTradedVolume.Name = "m_labelTotalTradedVolume";
            this.m_labelTotalTradedVolume.Size = new System.Drawing.Size(80, 19);
            this.m_labelTotalTradedVolume.TabIndex = 55;
            this.m_labelTotalTradedVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelVolume
            // 
            this.m_labelVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelVolume.Location = new System.Drawing.Point(282, 9);
            this.m_labelVolume.Name = "m_labelVolume";
            this.m_labelVolume.Size = new System.Drawing.Size(58, 19);
            this.m_labelVolume.TabIndex = 54;
            this.m_labelVolume.Text = "Volume";
            this.m_labelVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPreviousClosePriceValue
            // 
            this.m_labelPreviousClosePriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPreviousClosePriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelPreviousClosePriceValue.Location = new System.Drawing.Point(196, 47);
            this.m_labelPreviousClosePriceValue.Name = "m_labelPreviousClosePriceValue";
            this.m_labelPreviousClosePriceValue.Size = new System.Drawing.Size(77, 18);
            this.m_labelPreviousClosePriceValue.TabIndex = 53;
            this.m_labelPreviousClosePriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPrevClose
            // 
            this.m_labelPrevClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPrevClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelPrevClose.Location = new System.Drawing.Point(129, 47);
            this.m_labelPrevClose.Name = "m_labelPrevClose";
            this.m_labelPrevClose.Size = new System.Drawing.Size(68, 19);
            this.m_labelPrevClose.TabIndex = 52;
            this.m_labelPrevClose.Text = TERMINAL_COLUMN_DISPLAY_NAME_PREV_CLOSE;
            this.m_labelPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lableLTP
            // 
            this.m_lableLTP.BackColor = System.Drawing.SystemColors.Control;
            this.m_lableLTP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_lableLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lableLTP.Location = new System.Drawing.Point(129, 9);
            this.m_lableLTP.Name = "m_lableLTP";
            this.m_lableLTP.Size = new System.Drawing.Size(68, 19);
            this.m_lableLTP.TabIndex = 22;
            this.m_lableLTP.Text = "LTP";
            this.m_lableLTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLTPValue
            // 
            this.m_labelLTPValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelLTPValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLTPValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelLTPValue.Location = new System.Drawing.Point(196, 9);
            this.m_labelLTPValue.Name = "m_labelLTPValue";
            this.m_labelLTPValue.Size = new System.Drawing.Size(77, 19);
            this.m_labelLTPValue.TabIndex = 23;
            this.m_labelLTPValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPercentChangeValue
            // 
            this.m_labelPercentChangeValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPercentChangeValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelPercentChangeValue.Location = new System.Drawing.Point(196, 29);
            this.m_labelPercentChangeValue.Name = "m_labelPercentChangeValue";
            this.m_labelPercentChangeValue.Size = new System.Drawing.Size(77, 17);
            this.m_labelPercentChangeValue.TabIndex = 27;
            this.m_labelPercentChangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPercentChange
            // 
            this.m_labelPercentChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPercentChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelPercentChange.Location = new System.Drawing.Point(129, 28);
            this.m_labelPercentChange.Name = "m_labelPercentChange";
            this.m_labelPercentChange.Size = new System.Drawing.Size(68, 19);
            this.m_labelPercentChange.TabIndex = 25;
            this.m_labelPercentChange.Text = "%Change";
            this.m_labelPercentChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLowPriceValue
            // 
            this.m_labelLowPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLowPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelLowPriceValue.Location = new System.Drawing.Point(46, 50);
            this.m_labelLowPriceValue.Name = "m_labelLowPriceValue";
            this.m_labelLowPriceValue.Size = new System.Drawing.Size(80, 19);
            this.m_labelLowPriceValue.TabIndex = 6;
            this.m_labelLowPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLowPrice
            // 
            this.m_labelLowPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLowPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelLowPrice.Location = new System.Drawing.Point(7, 49);
            this.m_labelLowPrice.Name = "m_labelLowPrice";
            this.m_labelLowPrice.Size = new System.Drawing.Size(40, 19);
            this.m_labelLowPrice.TabIndex = 5;
            this.m_labelLowPrice.Text = "Low";
            this.m_labelLowPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOpenPrice
            // 
            this.m_labelOpenPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelOpenPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelOpenPrice.Location = new System.Drawing.Point(7, 9);
            this.m_labelOpenPrice.Name = "m_labelOpenPrice";
            this.m_labelOpenPrice.Size = new System.Drawing.Size(40, 19);
            this.m_labelOpenPrice.TabIndex = 3;
            this.m_labelOpenPrice.Text = "Open";
            this.m_labelOpenPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOpenPriceValue
            // 
            this.m_labelOpenPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelOpenPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelOpenPriceValue.Location = new System.Drawing.Point(46, 9);
            this.m_labelOpenPriceValue.Name = "m_labelOpenPriceValue";
            this.m_labelOpenPriceValue.Size = new System.Drawing.Size(80, 19);
            this.m_labelOpenPriceValue.TabIndex = 2;
            this.m_labelOpenPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHighPriceValue
            // 
            this.m_labelHighPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelHighPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_labelHighPriceValue.Location = new System.Drawing.Point(46, 30);
            this.m_labelHighPriceValue.Name = "m_labelHighPriceValue";
            this.m_labelHighPriceValue.Size = new System.Drawing.Size(80, 19);
            this.m_labelHighPriceValue.TabIndex = 3;
            this.m_labelHighPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHighPrice
            // 
            this.m_labelHighPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelHighPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelHighPrice.Location = new System.Drawing.Point(7, 29);
            this.m_labelHighPrice.Name = "m_labelHighPrice";
            this.m_labelHighPrice.Size = new System.Drawing.Size(40, 19);
            this.m_labelHighPrice.TabIndex = 4;
            this.m_labelHighPrice.Text = "High";
            this.m_labelHighPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 6);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(36, 6);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // CFrmMarketProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 336);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "CFrmMarketProfile";
            this.Text = "Volume Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmMarketProfile_FormClosing);
            this.Load += new System.EventHandler(this.CFrmMarketProfile_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmMarketProfile_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmMarketProfile_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMarketProfile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_groupBoxForHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The profile grid. It allows drops and selects whole rows; its columns come only from the
        /// column profile, never from the bound table.
        /// </summary>
        private DataGridViewControl m_dgvGridView;
        private Panel m_PanelDataGrid;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview, m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch, m_ToolStripMenuItemChart, m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel, m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Paging footer. The designer hides it, so the page buttons in it are not on screen unless
        /// other code shows it.
        /// </summary>
        private Panel m_panelFooter;
        private GroupBox groupBox2;
        private CTickerPlantButton m_BtnLastPosition;
        /// <summary>
        /// Read-only counter text, such as "101 To 200 Of 250", written by FillDataGrid and cleared
        /// by each callback.
        /// </summary>
        private TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        /// <summary>
        /// Checked at design time, and CheckOnClick lets the user toggle it. SetAttributes and the
        /// workspace tab index set it again.
        /// </summary>
        private ToolStripMenuItem m_toolstrimMenuItemAlwaysOnTop;
        private Panel m_PanelHeader;
        private Panel panel1;
        private GroupBox groupBox1;
        private CTickerPlantButton m_ButtonLinkUnlink;
        /// <summary>
        /// Switches between interval buckets chosen by the user and the server's default range
        /// width.
        /// </summary>
        private CTickerPlantCheckBox m_CheckBoxInterval;
        /// <summary>
        /// Accepts up to five characters and stays read-only until Interval is checked.
        /// </summary>
        private CLorvaDexTextBoxDecimal m_TPTextBoxDuration;
        /// <summary>
        /// Previous Day starts unchecked and Current Day starts checked, so a new window asks only
        /// for the current day, code 1.
        /// </summary>
        private CTickerPlantCheckBox m_CheckBoxPreviousDayData;
        private CTickerPlantCheckBox m_CheckBoxIntraDayData;
        private Button m_BtnApply;
        private GroupBox m_groupBoxForHeader;
        private Label m_labelTotalTradedVolume;
        private Label m_labelVolume;
        private Label m_labelPreviousClosePriceValue;
        private Label m_labelPrevClose;
        private Label m_lableLTP;
        /// <summary>
        /// The price label can be cleared even when its column is present, because a value that
        /// prints as "0" is blanked.
        /// </summary>
        private Label m_labelLTPValue;
        private Label m_labelPercentChangeValue;
        private Label m_labelPercentChange;
        private Label m_labelLowPriceValue;
        private Label m_labelLowPrice;
        private Label m_labelOpenPrice;
        private Label m_labelOpenPriceValue;
        private Label m_labelHighPriceValue;
        private Label m_labelHighPrice;
        /// <summary>
        /// The A+ and A- buttons change the font by 2 points between 8 and 22, and the keyboard
        /// shortcuts call the same buttons.
        /// </summary>
        private Button m_btnZoomIn;
        private Button m_btnZoomOut;
    }
}
