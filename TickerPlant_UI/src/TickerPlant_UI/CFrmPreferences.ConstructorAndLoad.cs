/*
 * Sets up the Preferences dialog. The constructor builds the per-user folder and file paths from
 * the logged-on user id, creates the toolbar list entries, names the tooltip field items and
 * presets several option flags. When the form loads, Preferences_Load gets expiry and trading
 * dates from the host through events, then fills each combo box in a fixed order. It then applies
 * default colours and visual settings, and only after that reads saved preferences, so those land
 * on top of the defaults. Most fill steps report -1 on failure, which is logged and stops the rest
 * of the load; the properties expose the chosen settings to the host.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the multiple-source setting text. Preferences_Load clears it just before
        /// LoadPreferencesSettings runs and passes whatever it holds afterwards to
        /// FillMultipleSourceFromPreference.
        /// </summary>
        private string m_strMultipleSources = "";
        System.Collections.ArrayList m_objArrayListMultipleSources = new System.Collections.ArrayList();                
        
        System.Data.DataSet m_objDataSetTradingDates = new System.Data.DataSet();

        private string m_strIndexToolBarItems = "";
        public string m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        public string m_strTickerPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        public string m_strWorkSpaceFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strColumnProfileFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        /// <summary>
        /// Replaced as a whole by the DataSet the host returns through m_eventGetTradingDates in
        /// FillTradingDates.
        /// </summary>
        DataSet m_DataSetTradingDays = new DataSet();

        /// <summary>
        /// Trading dates as strings, taken from the first column of each row of the first table;
        /// FillTradingDates appends to this list without clearing it first.
        /// </summary>
        ArrayList l_arrTradingDays = new ArrayList();  

        private string m_strMktWatchToolTipFields = "";
        private bool m_bIsFirstTime = true;
        /// <summary>
        /// The reading pane position, stored as the integer value of the ReadingPane enum and
        /// starting at the right-side pane; NewsDetailReadingPane reads and writes it.
        /// </summary>
        private int m_nReadingPane = Convert.ToInt32(ReadingPane.ReadingPaneRightSide);
        /// <summary>
        /// Starts as true; the host can change it through IsChartContinuous.
        /// </summary>
        private bool m_bIsChartContinuous = true;

        private System.Windows.Forms.ColorDialog l_objColorDialog = new System.Windows.Forms.ColorDialog();
        private ArrayList m_ArrayListCheck = new ArrayList();
        private ArrayList m_ArrayListSelectedReports = new ArrayList();
        private ArrayList m_ArrayListSelectedportfolio = new ArrayList();
        /// <summary>
        /// Builds the form for one logged-on user. The logon response is kept and its segment
        /// privileges are wrapped in CLorvaDexSegmentAllowed before the user id is checked, so
        /// those two fields are set even when the constructor exits early.
        /// </summary>
        public CFrmPreferences( tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
        {
            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, 
                                               m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);

            // With no user id, the error is logged and the constructor returns before the paths
            // are made user-specific and before InitializeComponent runs, so none of the controls
            // or list items below are set up.
            if (f_stInfoFeedUserLogOnResponse.UserId == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "CFrmPreferences()", "User Id is Null.", (byte)enumLogLevel.SEVERE);
                return;
            }
            // The user id, after RemoveTrailingNullChar, names the per-user subfolder under the
            // startup path that every path below is built on.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
            m_strPortFolioFolderPath = m_strPortFolioFolderPath + @"\" + m_strUserId +
                                           @"\Portfolio\Market Watch";
            m_strTickerPortFolioFolderPath = m_strTickerPortFolioFolderPath + @"\" + m_strUserId + @"\Portfolio\Ticker";
            m_strWorkSpaceFolderPath = m_strWorkSpaceFolderPath + @"\" + m_strUserId + @"\WorkSpace";
            // Unlike the folder paths around it, this one points at a file, Preferences.dat,
            // inside the user's folder.
            m_strPreferencesFilePath = m_strPreferencesFilePath + @"\" + m_strUserId + @"\Preferences.dat";
            m_strColumnProfileFolderPath = m_strColumnProfileFolderPath + @"\" + m_strUserId + @"\COLUMNPROFILE";
                        
            try
            {
                InitializeComponent();
                
            }
            catch (Exception)
            {

            }
            TextBox l_objTxtBox = new System.Windows.Forms.TextBox();
            l_objTxtBox.KeyPress += new KeyPressEventHandler(m_TxtBoxCell_KeyPress);

            // The text given here is what the toolbar list shows. The Name set below is a separate
            // key, and for several entries it differs from the text; for example, the item shown
            // as Chart is keyed Chart ToolBar.
            m_ListViewItemModuleList = new ListViewItem("ModuleList");
            m_ListViewItemChart = new ListViewItem("Chart");
            m_ListViewItemQuickWatch = new ListViewItem("QuickWatch");
            m_ListViewItemMessageBar = new ListViewItem("Message Bar");
            m_ListViewItemStatusBar = new ListViewItem("Status Bar");
            m_ListViewItemTimeWatch = new ListViewItem("Time Watch");
            m_ListViewItemIndexWatch = new ListViewItem("Index Watch");

            // Every toolbar entry starts on state image 0 of the list view's state image list.
            m_ListViewItemModuleList.StateImageIndex = 0;
            m_ListViewItemChart.StateImageIndex = 0;
            m_ListViewItemQuickWatch.StateImageIndex = 0;
            m_ListViewItemStatusBar.StateImageIndex = 0;
            m_ListViewItemMessageBar.StateImageIndex = 0;
            m_ListViewItemTimeWatch.StateImageIndex = 0;
            m_ListViewItemIndexWatch.StateImageIndex = 0;

            m_ListViewItemModuleList.Name = "ModuleList ToolBar";
            m_ListViewItemChart.Name = "Chart ToolBar";
            m_ListViewItemQuickWatch.Name = "Quick Watch";
            m_ListViewItemMessageBar.Name = "Message Bar";
            m_ListViewItemStatusBar.Name = "Status Bar";
            m_ListViewItemTimeWatch.Name = "TimeWatch ToolBar";
            m_ListViewItemIndexWatch.Name = "Index Watch";

            // Items are added in a different order from the one they were created in: ModuleList,
            // Chart, QuickWatch, TimeWatch, IndexWatch, Message Bar, Status Bar. Index positions
            // in m_ListViewToolBars follow this order.
            m_ListViewToolBars.Items.AddRange(new ListViewItem[] { m_ListViewItemModuleList, m_ListViewItemChart, 
                                                                          m_ListViewItemQuickWatch,   m_ListViewItemTimeWatch, 
                                                                          m_ListViewItemIndexWatch,   m_ListViewItemMessageBar,
                                                                          m_ListViewItemStatusBar
                                                                        });

            // Keys the designer-created tooltip field items by position, so the list must already
            // hold at least nine items in exactly this order; fewer items would throw
            // ArgumentOutOfRangeException.
            m_ListViewTooltipFields.Items[0].Name = "LTP";
            m_ListViewTooltipFields.Items[1].Name = "Bid";
            m_ListViewTooltipFields.Items[2].Name = "Ask";
            m_ListViewTooltipFields.Items[3].Name = "Open";
            m_ListViewTooltipFields.Items[4].Name = "High";
            m_ListViewTooltipFields.Items[5].Name = "Low";
            m_ListViewTooltipFields.Items[6].Name = "Close";
            m_ListViewTooltipFields.Items[7].Name = "NetChg";
            m_ListViewTooltipFields.Items[8].Name = "PercentChg";

            // Option values preset before any saved preferences are read: the column profile
            // starts at 1, the other flags at 0 and the preferred exchange for corporate info at
            // -1.
            m_nShowDate = 0;
            m_nLockWorkStn = 0;
            m_nColumnProfile = 1;
            m_nShowGrid = 0;
            m_nAllowSizeColumn = 0;
            m_nPreferredExcForCorpInfo = -1;
            // A ColorDialog separate from l_objColorDialog, created here for the filter option
            // colour.
            m_ColorDialogFilterOption = new ColorDialog();
            Icon = CCommonFunctions.GetIcon();
        }

        #region events
        
        /// <summary>
        /// Events through which the form reaches the host. The Get events return data, such as
        /// expiry and trading dates, as DataSets, and the others carry notifications. The uses in
        /// this file check for a subscriber first, so an unwired event is simply skipped.
        /// </summary>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
        public event m_objProcessToolBarPreferences m_eventProcessToolBarPreferences;
        public event m_objProcessToolBarProperties m_eventProcessToolBarProperties;
        public event m_objGetToolBarProperties m_eventGetToolBarProperties;
        public event m_objGetToolBarSequence m_eventGetToolBarSequence;
        public event m_objLastWorkSpaceSave m_eventLastWorkSpaceSave;
        public event m_objFrmPreferencesSettingProcess m_eventPreferencesSettingProcess;
        public event m_objCallHistoricalEOD m_eventCallHistoricalEOD;
        public event m_objCallDatedColumn m_eventCallDatedColumn;
        public event m_objGetFAOExpiryDates m_eventGetFAOExpiryDates;
        public event m_objGetTradingDates m_eventGetTradingDates;

        #endregion

        /// <summary>
        /// These properties are plain get and set wrappers over the visual-settings fields, with no
        /// validation or change notification, so the host reads back exactly what was last
        /// assigned.
        /// </summary>
        public Font ButtonFontVS
        {
            get
            {
                return m_objButtonFontVS;
            }
            set
            {
                m_objButtonFontVS = value;
            }
        }

        public Color GridcolorVS
        {
            get
            {
                return m_objGridcolorVS;
            }
            set
            {
                m_objGridcolorVS = value;
            }
        }

        public Color ForecolorVS
        {
            get
            {
                return m_objForeColorVS;
            }
            set
            {
                m_objForeColorVS = value;
            }
        }

        public Color UptickVS
        {
            get
            {
                return m_objUptickVS;
            }
            set
            {
                m_objUptickVS = value;
            }
        }
        public Color DownTickVS
        {
            get
            {
                return m_objDownTickVS;
            }
            set
            {
                m_objDownTickVS = value;
            }
        }
        public Color EvenRowVS
        {
            get
            {
                return m_objEvenRowVS;
            }
            set
            {
                m_objEvenRowVS = value;
            }
        }
        public Color OddRowVS
        {
            get
            {
                return m_objOddRowVS;
            }
            set
            {
                m_objOddRowVS = value;
            }
        }
        public Font LblButtonFontVS
        {
            get
            {
                return m_objLblButtonFontVS;
            }
            set
            {
                m_objLblButtonFontVS = value;
            }
        }

        public Color LblForecolorVS
        {
            get
            {
                return m_objLblForeColorVS;
            }
            set
            {
                m_objLblForeColorVS = value;
            }
        }

        public Color LblBackcolorVS
        {
            get
            {
                return m_objLblBackColorVS;
            }
            set
            {
                m_objLblBackColorVS = value;
            }
        }
        public Color LblBackColorNewsLabel
        {
            get
            {
                return m_objLblBackColorNewsLabel;
            }
            set
            {
                m_objLblBackColorNewsLabel = value;
            }
        }
        public Color LblForeColorNewsLabel
        {
            get
            {
                return m_objLblForeColorNewsLabel;
            }
            set
            {
                m_objLblForeColorNewsLabel = value;
            }
        }

        /// <summary>
        /// Returns the pane as the integer value of ReadingPane; the setter accepts any int.
        /// </summary>
        public int NewsDetailReadingPane
        {
            get
            {
                return m_nReadingPane;
            }
            set
            {
                m_nReadingPane = value;
            }
        }

        public short NewsSearchType
        {
            get
            {
                return m_nNewsSearchType;
            }
            set
            {
                m_nNewsSearchType = value;
            }
        }

        public string TimeFormatInMktWatch
        {
            get
            {
                return m_StrTimeFormatInMktWatch;
            }
            set
            {
                m_StrTimeFormatInMktWatch = value;
            }

        }

        public Font LblButtonFontNewsLabel
        {
            get
            {
                return m_objLblButtonFontNewsLabel;
            }
            set
            {
                m_objLblButtonFontNewsLabel = value;
            }
        }
        public Color SelBackcolorVS
        {
            get
            {
                return m_objSelBackColorVS;
            }
            set
            {
                m_objSelBackColorVS = value;
            }

        }

        public Color SelForecolorVS
        {
            get
            {
                return m_objSelForeColorVS;
            }
            set
            {
                m_objSelForeColorVS = value;
            }
        }

        /// <summary>
        /// Static, so it reads and writes a static field shared by every instance of this form;
        /// setting it on one dialog changes it for all of them.
        /// </summary>
        public static bool TransparentSelection
        {
            get
            {
                return m_bTransparentSelection;
            }
            set
            {
                m_bTransparentSelection = value;
            }
        }

        public Color ColBackColor
        {
            get
            {
                return m_objColBackColor;
            }
            set
            {
                m_objColBackColor = value;
            }
        }

        public Color ColForeColor
        {
            get
            {
                return m_objColForeColor;
            }
            set
            {
                m_objColForeColor = value;
            }
        }
        public Color SymbolForeColor
        {
            get
            {
                return m_objSymbolForeColor;
            }
            set
            {
                m_objSymbolForeColor = value;
            }
        }

        /// <summary>
        /// Static like TransparentSelection, so chart signal permission is a single value across
        /// the application domain.
        /// </summary>
        public static bool ChartSignalAllowed
        {
            get
            {
                return m_bChartSignalAllowed;
            }
            set
            {
                m_bChartSignalAllowed = value;
            }
        }

        public bool ChartColorAllowed
        {
            get
            {
                return m_bChartColorAllowed;
            }
            set
            {
                m_bChartColorAllowed = value;
            }
        }
        public Color ChartBuyColor
        {
            get
            {
                return m_objChartBuyBackColor;
            }
            set
            {
                m_objChartBuyBackColor = value;
            }
        }

        public Color ChartSellColor
        {
            get
            {
                return m_objChartSellBackColor;
            }
            set
            {
                m_objChartSellBackColor = value;
            }
        }
        public Color ChartShortColor
        {
            get
            {
                return m_objChartShortColor;
            }
            set
            {
                m_objChartShortColor = value;
            }
        }
        public Color ChartExitShortColor
        {
            get
            {
                return m_objChartExitShortColor;
            }
            set
            {
                m_objChartExitShortColor = value;
            }
        }

        public Color ChartStopLossColor
        {
            get
            {
                return m_objChartStopLossColor;
            }
            set
            {
                m_objChartStopLossColor = value;
            }
        }
        public Color ChartProfitStopColor
        {
            get
            {
                return m_objChartProfitStopColor;
            }
            set
            {
                m_objChartProfitStopColor = value;
            }
        }

        public Color ChartTrailingStopColor
        {
            get
            {
                return m_objChartTrailingStopColor;
            }
            set
            {
                m_objChartTrailingStopColor = value;
            }
        }

        public Color ChartInActivityStopColor
        {
            get
            {
                return m_objChartInActivityStopColor;
            }
            set
            {
                m_objChartInActivityStopColor = value;
            }
        }

        /// <summary>
        /// Also static, so the active-worksheet choice is shared by every instance of the form.
        /// </summary>
        public static bool LoadActiveWorksheet
        {
            get
            {
                return m_bLoadActiveWorksheet;
            }
            set
            {
                m_bLoadActiveWorksheet = value;
            }
        }

        public bool IsChartContinuous
        {
            get
            {
                return m_bIsChartContinuous;
            }
            set
            {
                m_bIsChartContinuous = value;
            }
        }

        public bool IsChartContract
        {
            get
            {
                return m_bIsChartContract;
            }
            set
            {
                m_bIsChartContract = value;
            }
        }

        public bool IsLTPColorChange
        {
            get
            {
                return m_bIsLTPColorChange;
            }
            set
            {
                m_bIsLTPColorChange = value;
            }
        }

        public bool IsLastWorkSpaceSave
        {
            get
            {
                return m_bIsLastWorkSpaceSave;
            }
            set
            {
                m_bIsLastWorkSpaceSave = value;
            }
        }
        /// <summary>
        /// Fills the dialog in a set order: date data from the host first, then the combo boxes,
        /// then the defaults, and last the saved preferences and email settings, so later steps
        /// overwrite earlier defaults.
        /// </summary>
        private void Preferences_Load(object sender, System.EventArgs e)
        {
            // A failure in either of the two date fetches is only logged, and loading carries on.
            if (-1 == FillFAOExpiryDates())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillFAOExpiryDates() Historical EOD Failed .", (byte)enumLogLevel.SEVERE);
            }
            if (-1 == FillTradingDates())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillFAOExpiryDates() Historical EOD Failed .", (byte)enumLogLevel.SEVERE);
            }

            // Caps the historical EOD pickers and the five dated-column pickers at the day before
            // today, so the latest selectable date is always the previous calendar day, whether or
            // not it was a trading day.
            m_TPDTNSEFAODate.MaxDate = m_TPDTNCXFAODate.MaxDate = m_TPDTMCXDate.MaxDate = DateTime.Today.AddDays(-1);
            this.cLorvaDexDateTimePickerColumn1.MaxDate = this.cLorvaDexDateTimePickerColumn2.MaxDate = this.cLorvaDexDateTimePickerColumn3.MaxDate =
                   this.cLorvaDexDateTimePickerColumn4.MaxDate = this.cLorvaDexDateTimePickerColumn5.MaxDate = DateTime.Today.AddDays(-1);

            // Both status labels start with this prompt; setDataStusForHistoricalEOD and
            // setDataStatusForHistoricalDatedColumn replace it later with the host's status text.
            m_TPlblStatus.Text = "Click Apply to load historical data";
            m_LabelDatedColumn.Text = "Click Apply to load historical data";
            m_TextBox1.Enabled = false;
            m_TextBox2.Enabled = false;
            m_TextBox3.Enabled = false;
            m_TextBox4.Enabled = false;
            m_TextBox5.Enabled = false;
            // Raises m_eventProcessMenutItemWindow with true only when a handler is attached.
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            } 
            // From here on, any fill step that returns -1 is logged and ends the load, which
            // leaves the later controls unfilled and the saved preferences unread.
            if (-1 == FillCombo(m_ComboMarketWatch, m_strPortFolioFolderPath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillCombo() Market Watch Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            // The portfolio combo is filled from the same Market Watch folder as the combo above.
            if (-1 == FillCombo(m_ComboMarketWatchPortfolio, m_strPortFolioFolderPath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillCombo() Market Watch Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillCombo(m_ComboEquityTicker, m_strTickerPortFolioFolderPath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillCombo() Equity Ticker Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            // CreateFolder runs after the portfolio and ticker combos but before the workspace
            // combo is filled from m_strWorkSpaceFolderPath.
            if (-1 == CreateFolder())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "CreateFolder() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillCombo(m_ComboWorkSpace, m_strWorkSpaceFolderPath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillCombo() Work Space Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillPreferredExchangeCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillPreferredExchangeCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillPreferredExchangeForCorpInfoCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillPreferredExchangeForCorpInfoCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillTimeFormatComboForMktWatch())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillTimeFormatComboForMktWatch() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillDateTimeFormatComboForMktWatch())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillDateTimeFormatComboForMktWatch() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }


            // CreateFile comes before FillColumnProfileComboBox, so a failure here also leaves the
            // column profile list unfilled.
            if (-1 == CreateFile())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "CreateFile() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillColumnProfileComboBox())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillColumnProfileComboBox() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillNewsFontCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNewsFontCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillNewsFontSizeCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNewsFontSizeCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillNewsStaticNewsCountCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNewsStaticNewsCountCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillFWDRateCalcQuoteFormatCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillFWDRateCalcQuoteFormatCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillNetchgPerchgColorCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNetchgPerchgColorCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillSearchMktWatchCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillSearchMktWatchCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            // Shows the worksheet rotation interval held in CUIFunctions.
            m_TxtBoxRotationInterval.Text = CUIFunctions.WorkSheetRotationInterval.ToString();

            if (-1 == FillMultipleSource())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillMultipleSource() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillNewsDeatilHeaderFontSizeCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNewsDetailNewsCountCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillNewsDeatilBodyFontSizeCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "FillNewsDetailNewsCountCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }

            if (-1 == FillMarketDepthLevelsCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillPreferredExchangeCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            if (-1 == FillSelectReportExcelDumpCombo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()", "FillSelectReportExcelDumpCombo() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            
            // Defaults are applied before LoadPreferencesSettings, so any setting it reads
            // replaces the default instead of being overwritten by it.
            SetDefaultColors();

            SetDefaultVisualSettings();

            // Reflects whatever IsLastWorkSpaceSave held when the form loaded.
            m_CheckBoxSaveLastWrkSpace.Checked = m_bIsLastWorkSpaceSave;
            // Cleared so that the value later passed to FillMultipleSourceFromPreference comes
            // only from what LoadPreferencesSettings leaves in it.
            m_strMultipleSources = "";
            
            if (-1 == LoadPreferencesSettings())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "LoadPreferencesSettings() Failed .", (byte)enumLogLevel.SEVERE);
                return;
            }
            FillMultipleSourceFromPreference(m_strMultipleSources);

            // These three fills run only when every step above, including loading the saved
            // preferences, returned without -1.
            FillDaysToIgnoreComboBox();
            FillSegmentForChartSettings();
            FillDescriptionForUserDefinedSetting();

            // The checkboxes below mirror shared static settings from this class and from
            // CUIFunctions rather than per-form fields.
            m_ChkBoxTransparentSelection.Checked = TransparentSelection;

            m_ListViewTooltipFields.Scrollable = false;

            m_ChkBoxTPPrecision.Checked = CUIFunctions.EnableTPPrecision;

            m_ChkBoxMDepthTPPrecision.Checked = CUIFunctions.MarketDepthPrecision;
            m_TPCheckBoxLTPColorChange.Checked = CUIFunctions.IsLTPColorChange;

            // Email preferences are loaded last, so a failure here is only logged; there is
            // nothing after it to skip.
            if (-1 == LoadEmailPreferences())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES, "Preferences_Load()",
                                   "LoadPreferences() Failed .", (byte)enumLogLevel.SEVERE);
            }
        }

        /// <summary>
        /// Re-enables the EOD Apply button and shows the given status text unchanged, so an empty
        /// string leaves the label blank.
        /// </summary>
        public void setDataStusForHistoricalEOD(string f_strDataStatus)
        {
            m_TPbtnApply.Enabled = true;
            m_TPlblStatus.Text = f_strDataStatus;
        }

        /// <summary>
        /// Works like the EOD variant but for the dated-column panel, except that an empty status
        /// is shown as Data is Loaded.
        /// </summary>
        public void setDataStatusForHistoricalDatedColumn(string f_strDataStatus)
        {
            cLorvaDexButtonDatedColumnApply.Enabled = true;
            if (f_strDataStatus == "")
            {
                f_strDataStatus = "Data is Loaded";
            }
            m_LabelDatedColumn.Text = f_strDataStatus;
        }

        /// <summary>
        /// Asks the host for trading dates and copies the first column of each row in the first
        /// table, as text, into l_arrTradingDays. It returns 0 on every path, including when no
        /// handler is attached or the read throws, and any rows added before an exception stay in
        /// the list.
        /// </summary>
        private short FillTradingDates()
        {
            try
            {
                if (m_eventGetTradingDates != null)
                {
                    // A null result, or a DataSet with no tables, throws at Tables[0]; the catch
                    // absorbs it and the method still returns 0.
                    m_DataSetTradingDays = m_eventGetTradingDates();
                    foreach (DataRow l_objDataRowTradingdate in m_DataSetTradingDays.Tables[0].Rows)
                    {
                        l_arrTradingDays.Add(l_objDataRowTradingdate.ItemArray[0].ToString()); 

                    }                    
                }
            }
            catch (Exception)
            {

            }
            return 0;
        }
        /// <summary>
        /// Reads one row per exchange from the host's expiry DataSet: column 0 holds the exchange
        /// code and column 1 the expiry date text. For the two handled exchanges it labels the On
        /// Expiry radio button and, when that exchange's checkbox is ticked, moves its date picker
        /// to the expiry. Returns 0 when done or when there is nothing to read, and -1 when a row
        /// fails to convert, which also leaves the later rows unprocessed.
        /// </summary>
        private  short FillFAOExpiryDates()
        {
            try
            {
             
                if (m_eventGetFAOExpiryDates != null)
                {
                    DataSet DS = m_eventGetFAOExpiryDates();
                    // A null DataSet, or one with no tables, is treated as nothing to show rather
                    // than as an error.
                    if (DS != null && DS.Tables.Count > 0)
                    {
                        int l_nExchangeCode = 0;
                        string l_strExpiryDate = "";
                        foreach (DataRow l_objdr in DS.Tables[0].Rows)
                        {
                            // Convert.ToInt32 throws on a database null or on non-numeric text;
                            // the catch then returns -1.
                            l_nExchangeCode = Convert.ToInt32(l_objdr.ItemArray[0]);
                            l_strExpiryDate = l_objdr.ItemArray[1].ToString();
                            switch (l_nExchangeCode)
                            {
                                case (short)TickerPlant_Global.Exchange.NSECM:
                                    // The expiry text goes into the brackets exactly as received,
                                    // so the label shows the host's own date format.
                                    m_TPRadioNSEFAOLastExpiry.Text = "On Expiry (" + l_strExpiryDate + ")";
                                    if (m_TPCheckNSEFAO.Checked)
                                    {
                                       // Convert.ToDateTime parses the same text with the current
                                       // culture. Text it cannot parse throws, and the method
                                       // returns -1 after the radio label has already changed.
                                       m_TPDTNSEFAODate.Value = Convert.ToDateTime(l_strExpiryDate);
                                    }
                                    break;
                                case (short)TickerPlant_Global.Exchange.NCSECD:
                                   m_TPRadioNCXFAOLastExpiry.Text = "On Expiry (" + l_strExpiryDate + ")";
                                    // The NCX date picker moves only when the NSE currency
                                    // checkbox, m_TPCheckNSECUR, is ticked.
                                    if (m_TPCheckNSECUR.Checked)
                                    {
                                        m_TPDTNCXFAODate.Value = Convert.ToDateTime(l_strExpiryDate);
                                    }
                                    break;
                                // MCX rows and any code not listed are read but change nothing.
                                case (short)TickerPlant_Global.Exchange.MCX:
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Adds three .NET custom time formats: HH:mm:ss is a 24-hour time with seconds, H:mm drops
        /// the hour's leading zero and HH:mm keeps it. So five past nine in the morning shows as
        /// 09:05:00, 9:05 and 09:05. No item is selected here, and the method returns 0 every time.
        /// </summary>
        private short FillTimeFormatComboForMktWatch()
        {
            m_ComboTimeFormatInMktWatch.Items.Add("HH:mm:ss");
            m_ComboTimeFormatInMktWatch.Items.Add("H:mm");
            m_ComboTimeFormatInMktWatch.Items.Add("HH:mm");
           
            return 0;
        }
        
        /// <summary>
        /// Offers 5, 10 or 20 market depth rows and selects the first entry, so 5 Rows shows until
        /// something else changes the selection. Returns 0 every time.
        /// </summary>
        private short FillMarketDepthLevelsCombo()
        {
            m_ComboBoxMarketDepth.Items.Add("5 Rows");
            m_ComboBoxMarketDepth.Items.Add("10 Rows");
            m_ComboBoxMarketDepth.Items.Add("20 Rows");          
            m_ComboBoxMarketDepth.SelectedIndex = 0;
            return 0;
        }
    }
}
