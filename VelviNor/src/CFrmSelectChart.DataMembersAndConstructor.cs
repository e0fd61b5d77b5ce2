/*
 * Builds a chart window's state from a logon response, window dimensions and proxy settings, and
 * lets one chart form send a visibility flag to another chart form's hosted page. The constructor
 * checks export privileges, splits the proxy address, copies its arguments into fields, creates
 * the controls, then loads preferences from a per-user file. The default-chart-load setting then
 * picks the next step: either symbol-search wiring, chart URL lookup and window sizing happen at
 * once, or, for backtest screens, InitializeWorksheetChart does the same work. Exceptions in the
 * constructor and in both visibility calls are logged instead of being passed to the caller.
 */
#region NameSpaces
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Configuration;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

#endregion

namespace VelviNor
{
    public partial class CFrmSelectChart : System.Windows.Forms.Form, IGeneralUIWindow, IChartToolbar
    {
        #region Data Members
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        public string m_strChartScreenString = "";

        public string m_strKeyInfo = "";
        public string m_strSessionId = "";
        private string m_strUserId = "";
        public string m_strChartKey = "";
        public string m_strChartKeynormalChart = "";
        private int m_nUpdatable = -1;
  
        public string m_strViewTpye = "";
        private int m_nWidth = -1;
        private int m_nHeight = -1;
        private bool m_bIsTitileVisible = true;
        private Size m_objDockSize;

        public string m_strLabel = "ENTER HEADING HERE";

        /// <summary>
        /// Fixed fallback size and position, public so other code can read or change them.
        /// </summary>
        public Size m_objDefaultSize = new Size(550, 346);
        public Point m_objDefaultLocation = new Point(234, 107);
        private string m_strChartTitle = "";
        /// <summary>
        /// Starts as the application startup folder; the constructor appends the user id and the
        /// preferences file name.
        /// </summary>
        private string m_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private int m_bIsDataWindowAllowed = CCommonFunctions.IsCommonDataWindowAllowed;
        private string m_strChartDaysIgnoredString = "";
        public bool m_bChartCustomTimingsUseDefaults = true;
      
        private Hashtable m_objChartHashTable = new Hashtable();
        private DateTime m_objReference = new DateTime(1980, 1, 1);
        private string m_strIsChartExist = "";

        public string m_strChartType = "";
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";

        /// <summary>
        /// Argument array with 19 slots, allocated once per form.
        /// </summary>
        private object[] m_objArg = new object[19];
        private string m_strProxyIP = "";
        private string m_strProxyPort = "";
        private string m_strProxyUserId = "";
        private string m_strProxyPasword = "";
        private bool m_bChartNavigating = true;

        #endregion

        #region Constructor (This is basic constructor in linewatch)
        public CFrmSelectChart(tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, String f_strSessionId,
            String f_strKey, int f_nContractType, String f_strChartkey, int f_nSegmentId, string f_strChartTitle,
            string f_strViewType, int f_nMDIWidth, int f_nMDIHeight, string f_strChartScreenString, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure, int f_nIsContractSpeccific, bool f_bUseChartCustomTimings, bool f_bChartCustomTimingsUseDefaults, string f_strChartDaysIgnoredString)
        {
            try
            {

                // Walks the privilege ids from the CSV export value to the TXT export value
                // inclusive; AllowExcel becomes true as soon as any one of them is allowed, and
                // the loop never sets it to false.
                for (int nIndex = (int)ePrivilages.CHART_TOOLBAR_EXCEL_EXPORT_CSV; nIndex <= (int)ePrivilages.CHART_TOOLBAR_EXCEL_EXPORT_TXT; nIndex++)
                {
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)eGroupFunctionId.CHART_TOOLBAR, nIndex))
                    {
                        AllowExcel = true;
                        break;
                    }
                }


                //To get proxy registy values
                if (f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    // Only the first two colon-separated parts are used, so "host:8080" gives IP
                    // "host" and port "8080"; with no colon the array has one element, IP and port
                    // stay empty, but the user id and password below are still copied.
                    string[] ServerIp = f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Split(':');
                    if (ServerIp.Length >= 2)
                    {
                        m_strProxyIP = ServerIp[0];
                        m_strProxyPort = ServerIp[1];
                    }

                    m_strProxyUserId = f_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;
                    m_strProxyPasword = f_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue;
                }

                // Any nonzero value marks the data as contract specific.
                if (f_nIsContractSpeccific == 0)
                   m_bIscontractSpecificData = false;
                else
                   m_bIscontractSpecificData = true;

              
                m_strChartTitle = f_strChartTitle;
                m_nWidth = f_nMDIWidth;
                m_nHeight = f_nMDIHeight;
                //use custom timings
                UseChartCustomTimings = f_bUseChartCustomTimings;
                m_bChartCustomTimingsUseDefaults = f_bChartCustomTimingsUseDefaults;
                ChartDaysIgnoredString = f_strChartDaysIgnoredString;
                m_strChartScreenString = f_strChartScreenString;
                m_strViewTpye = f_strViewType;
                m_stInfoFeedLogOnResponse = f_stInfoFeedLogOnResponse;
                m_strSessionId = f_strSessionId;
                // Trailing null characters are stripped from the fixed-length user id, because
                // this id becomes part of the preferences path.
                m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
                m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(
                m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed,
                m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
                m_strKeyInfo = f_strKey;
                m_nContractType = f_nContractType;
                m_strChartKey = f_strChartkey;
                m_nSegmentId = f_nSegmentId;

                // Controls must exist before the title, preferences and panels below are touched.
                InitializeComponent();
                this.Text = f_strChartTitle;
                this.Tag = f_strChartTitle;
                m_strPreferencesFilePath = m_strPreferencesFilePath + "\\" + m_strUserId + "\\Preferences.dat";
                LoadPreference();
                // A value of 0 runs the full chart setup now; any other value sets up only
                // backtest screens, through InitializeWorksheetChart.
                if (CCommonFunctions.IsDefaultChartLoadConfig == 0)
                {
                    m_bWindowLoadCheckForPrev = true;
                    // The handler is added in exactly one of the two branches, so the constructor
                    // subscribes at most once.
                    m_objLorvaDexPanelSymblSearch.m_EventDataProcess += new CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);
                    ShiftDropDownToThis();
                    //Getting the chart configuration settings
                    NameValueCollection oAppSettings = ConfigurationManager.AppSettings;
                    // If the "EmbeddedChart" key is absent the indexer yields null and ToString
                    // throws; the catch below logs it and the remaining setup is skipped.
                    m_strChartType = oAppSettings["EmbeddedChart"].ToString();
                    m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
                    m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

                    // With no key, the window shows a prompt title, rebuilds the user id and
                    // segment object, hides the search panel and returns early, so the instance
                    // count and sizing below are skipped.
                    if (m_strKeyInfo == "") //Initial chart window will be without any script
                    {
                        this.Text = "Chart: Please select scrip from Quick Watch to view chart";
                        this.Tag = "Chart: Please select scrip from Quick Watch to view chart";
                        m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
                        m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(
                        m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed,
                        m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
                        InitializeChartComponent();
                        m_PanelSymbolSearch.Visible = false;
                        // Set here because the early return skips the icon assignment at the end
                        // of the constructor.
                        this.Icon = CCommonFunctions.GetIcon();
                        return;
                    }
                    // Counted only for windows opened with a key.
                    m_nInstanceCount++;
                    m_objwindowstate = this.WindowState;
                    InitializeChartComponent();
                    //For MDI child form create 
                    if (m_strViewTpye == "NormalChart")
                    {
                        m_strViewTpye = "NormalChart";
                        // For an MDI area of 1000 by 800 a normal chart gets 800 by 560; a compact
                        // chart below gets 700 by 360; any other view type keeps the full MDI
                        // size.
                        m_nWidth = Convert.ToInt32(m_nWidth * 0.8);
                        m_nHeight = Convert.ToInt32(m_nHeight * 0.7);
                    }
                    else if (m_strViewTpye == "CompactChart")
                    {
                        m_strViewTpye = "CompactChart";
                        m_nWidth = Convert.ToInt32(m_nWidth * 0.7);
                        m_nHeight = Convert.ToInt32(m_nHeight * 0.45);
                    }

                    // Read after InitializeChartComponent so the label panel has its final height.
                    m_nLabelHeight = m_PanelLabel.Height;
                    m_PanelSymbolSearch.Visible = false;
                    m_nSymbolSearchPanelHeight = 0;
                }
                else
                {
                    // Both the screen marker and the BacktestCheck flag are required; otherwise
                    // the form stays without chart setup.
                    if (f_strChartScreenString.Contains("<PROBACKTEST>") && (this.BacktestCheck == true))
                    {
                        this.InitializeWorksheetChart(f_strChartTitle);
                        this.m_bWindowLoadCheck = true;
                    }

                }
                // Runs after either branch, but not after the early return or an exception.
                m_nSymbolSearchPanelHeight = 0;
            }
            catch (Exception objException)
            {
                // The constructor still completes, so the caller receives a form that may be only
                // partly set up.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "Exception caught on Chart constructor " + objException.Message, (int)CErrorLog.eSeverity.E_IMPORTANT);
            }


            // Reached even after a logged exception, so the window keeps its icon.
            this.Icon = CCommonFunctions.GetIcon();
        }
        /// <summary>
        /// Repeats the constructor's full setup for backtest screens; because it is public, each
        /// further call adds another event handler and raises the instance count again.
        /// </summary>
        public void InitializeWorksheetChart(string f_strtitle)
        {
            m_objLorvaDexPanelSymblSearch.m_EventDataProcess += new CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);
            ShiftDropDownToThis();
            //Getting the chart configuration settings
            NameValueCollection oAppSettings = ConfigurationManager.AppSettings;
            m_strChartType = oAppSettings["EmbeddedChart"].ToString();
            m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

            // Unlike the constructor's copy of this branch, this path does not set the icon.
            if (m_strKeyInfo == "") //Initial chart window will be without any script
            {
                this.Text = "Chart: Please select scrip from Quick Watch to view chart";
                this.Tag = "Chart: Please select scrip from Quick Watch to view chart";
                m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
                m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(
                m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed,
                m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
                InitializeChartComponent();
                m_PanelSymbolSearch.Visible = false;
                return;
            }
            m_nInstanceCount++;
            m_objwindowstate = this.WindowState;
            InitializeChartComponent();
            //For MDI child form create 
            if (m_strViewTpye == "NormalChart")
            {
                m_strViewTpye = "NormalChart";
                m_nWidth = Convert.ToInt32(m_nWidth * 0.8);
                m_nHeight = Convert.ToInt32(m_nHeight * 0.7);
            }
            else if (m_strViewTpye == "CompactChart")
            {
                m_strViewTpye = "CompactChart";
                m_nWidth = Convert.ToInt32(m_nWidth * 0.7);
                m_nHeight = Convert.ToInt32(m_nHeight * 0.45);
            }

            m_nLabelHeight = m_PanelLabel.Height;
            m_PanelSymbolSearch.Visible = false;
            m_nSymbolSearchPanelHeight = 0;
        }
        #endregion
     
        #region PREPUBLISH
        /// <summary>
        /// Sends "1" to the other form's page only when this form's prepublish flag is set; the
        /// target form must have a loaded document with an active element.
        /// </summary>
        public void PrePushvisiblityCall(CFrmSelectChart l_objSelectChart)
        {

            try
            {
                if (m_bPrepublishCheck && l_objSelectChart.m_objWebBrowserChart != null && l_objSelectChart.m_objWebBrowserChart.Document != null &&
                      (l_objSelectChart.m_objWebBrowserChart.Document.ActiveElement != null))
                {

                    // GetElementById returns null when the page has no "Chart" element, and the
                    // resulting exception is caught and logged below.
                    l_objSelectChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new String[] { "1" });

                }

            }

            catch (Exception oException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "PrePushvisiblityCall()",
                                      "Exception caught on Chart constructor " + oException.Message, (int)CErrorLog.eSeverity.E_IMPORTANT);
            }
        }
        /// <summary>
        /// Sends "0" under the same document checks as the method above, but without looking at the
        /// prepublish flag.
        /// </summary>
        public void PushVisiblityFor0(CFrmSelectChart l_objSelectChart)
        {

            try
            {
                if (l_objSelectChart.m_objWebBrowserChart != null &&
                      l_objSelectChart.m_objWebBrowserChart.Document != null
                      && (l_objSelectChart.m_objWebBrowserChart.Document.ActiveElement != null))
                {

                    // The status is passed as a one-element string array, the argument form
                    // InvokeMember expects for a page script method.
                    l_objSelectChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new String[] { "0" });
                }
            }

            catch (Exception oException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "PushVisiblityFor0()",
                                      "Exception caught on Chart constructor " + oException.Message, (int)CErrorLog.eSeverity.E_IMPORTANT);
            }
        }

        #endregion
    }
}
