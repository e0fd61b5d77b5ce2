/*
 * Sets up a custom-index chart form and drives its embedded web chart. The constructor copies
 * login, proxy, privilege and chart settings into fields and builds the preferences path. It then
 * calls LoadPreference, which decides m_bBacktestCheck, and only after that takes one of two
 * chart-initialization paths, or shows a prompt when no formula key was given. While the form is
 * an MDI child, WndProc tracks maximize and minimize in its own flags and saved size and location,
 * and it shows or clears a caption tooltip. The remaining methods call scripts on the page's
 * "Chart" element to fetch data or push a visibility status.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Collections;
using System.Configuration;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Drawing;
using System.Collections.Specialized;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_UI;
using System.Xml;
using System.Security.Cryptography;
using System.Security;
namespace VelviNor
{
    public partial class CFrmCustomIndexChart : System.Windows.Forms.Form, IGeneralUIWindow, IChartToolbar
    {
        #region Member(s)

        /// <summary>
        /// Screen string passed to the constructor; it is also copied into
        /// m_strChartScreenStringForIsWorkSpaceLoad.
        /// </summary>
        public string m_strChartScreenString = "";
        /// <summary>
        /// Formula key set by the constructor. An empty value makes both initialization paths show
        /// the "Please configure formula" caption.
        /// </summary>
        public string m_strKeyInfo = "";
        public string m_strSessionId = "";
        private string m_strUserId = "";

        public string m_strChartKey = "";
        public string m_strViewTpye = "";
        public string m_strCompareKeys = "";
        public string m_strChartTemplate = "";
        public System.Text.StringBuilder m_stbChatrTemplate = new System.Text.StringBuilder();
        private System.Text.StringBuilder m_stbPreviousChartKeyWithStar = new System.Text.StringBuilder();
        private System.Text.StringBuilder m_stbCurrentChartKeyWithStar = new System.Text.StringBuilder();
        public string m_strPreviousDroppedChartKey = "";
        public string m_strPreviousDroppedChartTitle = "";
        public string m_strUpdatedKeyToReplace = "";
        public string m_strCurrentKeyWithStar = "";

        public string m_strPreviousDroppedChartKeyForWorkSpace = "";
        public string m_strPreviousDroppedChartTitleWorkSpace = "";
        public string m_strPreviousKeyWithStarWorkSplace = "";
        public string m_strPreviousChartFormulaWorkSplace = "";
        public string m_srtUpdatedSymbolToReplace = "";
        public string m_strUpdatedKeyWithStarToReplace = "";
        public string m_strPreviousKeyWithStar = "";
        public string l_strDroppedChartKey = "";
        public string l_strDroppedChartTitle = "";


        /// <summary>
        /// Lookup tables start empty here and are filled by code elsewhere in the class.
        /// </summary>
        private Hashtable m_objChartTitleHashTable = new Hashtable();

        private Hashtable m_objContractTypeHashTable = new Hashtable();

        /// <summary>
        /// Stay -1 until the constructor sets them to 70% and 45% of the MDI client size.
        /// </summary>
        int m_nWidth = -1;
        int m_nHeight = -1;

        //bool variable to check whether t display the title or not
        bool m_bIsTitileVisible = true;

        /// <summary>
        /// Empty size until assigned.
        /// </summary>
        Size m_objDockSize = new Size();

        /// <summary>
        /// Placeholder heading text shown until the user supplies a title.
        /// </summary>
        public string m_strLabel = "ENTER HEADING HERE";

        Hashtable m_objFeedDataHashTable = new Hashtable();
        Hashtable m_objScripDetailsHashTable = new Hashtable();

        public string m_strFormula = "";

        public string m_strChartFormula = "";

        public string m_strPreviousChartFormula = "";

        /// <summary>
        /// Fallback size and location values for the form.
        /// </summary>
        public System.Drawing.Size m_objDefaultSize = new System.Drawing.Size(550, 346);
        public System.Drawing.Point m_objDefaultLocation = new System.Drawing.Point(234, 107);

        public System.Collections.ArrayList m_objArrayListNew = new System.Collections.ArrayList();

        public string m_strChartScreenStringForIsWorkSpaceLoad = "";

        // Data window Status(Enabled/Disabled)
        int m_bIsDataWindowAllowed = CCommonFunctions.IsCommonDataWindowAllowed;
        private string m_strChartDaysIgnoredString = "";
        public bool m_bChartCustomTimingsUseDefaults = true;


        public Hashtable m_objChartHashTable = new Hashtable();
        public Hashtable m_objChartTypeHashTable = new Hashtable();
       
        /// <summary>
        /// Fixed reference date of 1 January 1980.
        /// </summary>
        System.DateTime m_objReference = new System.DateTime(1980, 01, 01);

        string m_strIsChartExist = "";

        public string m_strChartType = "";

        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";

        public string m_strChartTitle = "";

        /// <summary>
        /// Stays true unless LoadPreference finds ChartBacktestAllowed set to "True" while
        /// m_bActiveBacktestCheck is false. The constructor's backtest branch needs it true.
        /// </summary>
        public bool m_bBacktestCheck=true;

        /// <summary>
        /// Holds only the startup folder until the constructor appends the user id and
        /// "Preferences.dat".
        /// </summary>
        string m_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
              
        /// <summary>
        /// Argument array with 17 slots, all initially null.
        /// </summary>
        object[] m_objArg = new object[17];

        /// <summary>
        /// Filled from the "host:port" proxy registry value in the constructor; stays empty when no
        /// proxy is configured.
        /// </summary>
        string m_strProxyIP = "";
        string m_strProxyPort = "";
        string m_strProxyUserId = "";
        string m_strProxyPasword = "";
        bool m_bChartNavigating = true;

        System.Windows.Forms.ToolTip m_ttTitle = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Each event's add and remove forward to a delegate field, so subscribers are kept on that
        /// field, and that field is what raises the event.
        /// </summary>
        public event ChartFormActivated m_eventChartFormActivated
        {
            add { m_ChartFormActivatedHandler += value; }
            remove { m_ChartFormActivatedHandler -= value; }
        }

        public event m_objFloatWindow m_eventFloatWindow
        {
            add { m_FloatWindowHandler += value; }
            remove { m_FloatWindowHandler -= value; }
        }

        public event m_objUnFloatWindow m_eventUnFloatWindow
        {
            add { m_UnFloatWindowHandler += value; }
            remove { m_UnFloatWindowHandler -= value; }
        }

        public event m_objSentAddReqForChart m_objSentAddReqForChartEvent
        {
            add { m_SentAddReqForChartHandler += value; }
            remove { m_SentAddReqForChartHandler -= value; }
        }

        public event m_DelLinked m_eventLinked
        {
            add { m_LinkedHandler += value; }
            remove { m_LinkedHandler -= value; }
        }

        public event m_DelUnlinked m_eventUnlinked
        {
            add { m_UnlinkedHandler += value; }
            remove { m_UnlinkedHandler -= value; }
        }

        public event m_objGetContractType m_objEventGetContractType
        {
            add { m_GetContractTypeHandler += value; }
            remove { m_GetContractTypeHandler -= value; }
        }

        /// <summary>
        /// Windows Message
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The system-command handling and tooltip handling below apply only to an MDI child. A
            // top-level form handles only the chart-data message.
            if (this.IsMdiChild)
            {
                // 0x112 is WM_SYSCOMMAND, and WParam carries the command. The maximize and restore
                // commands are handled with m_bMaximize, m_bMinimize and the saved
                // m_objRestoreSize and m_objLocation.
                if (m.Msg == 0x112)
                {

                    // 61488 is the maximize command. The first press marks the form maximized and
                    // hands sizing to MaximizeWindowEvent. A second press puts back the saved size
                    // and location. Both paths return early, so default maximize never runs.
                    if (((int)m.WParam) == 61488)
                    {
                        if (!m_bMaximize)
                        {
                            if (m_bMinimize)
                            {
                                m_bMinimize = false;
                            }
                            m_bMaximize = true;
                            // Subscribers of MaximizeWindowEvent do the actual enlarging; the form
                            // itself is not resized here.
                            MaximizeWindowEvent.Invoke(this);
                            return;
                        }
                        // Already maximized, so the command acts as a restore using the bounds
                        // saved by the last move or size command.
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                        return;
                    }
                    else if (((int)m.WParam) == 61472)
                    {
                        if (!m_bMinimize)
                        {
                            m_bMinimize = true;
                        }
                        m_bMaximize = false;
                    }
                    else if (((int)m.WParam) == 61490)
                    {
                        if (!m_bMaximize)
                        {
                            if (m_bMinimize)
                            {
                                m_bMinimize = false;
                            }
                            m_bMaximize = true;
                            MaximizeWindowEvent.Invoke(this);
                            return;
                        }
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                        return;
                    }
                    else if (((int)m.WParam) == 61458)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61443)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61441)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61442)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61444)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61445)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61446)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61447)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61448)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        if (!m_bMinimize)
                        {
                            m_objRestoreSize = this.Size;
                            m_objLocation = this.Location;
                        }
                    }
                    else if (((int)m.WParam) == 61728)
                    {
                        if (m_bMaximize)
                        {
                            return;
                        }
                        m_bMinimize = false;
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                    }
                }

                switch (m.Msg)
                {
                    // 160 with WParam 2 is a mouse move over the caption. When the form is
                    // minimized and the shared tooltip is idle, this shows m_strFormula as a tip
                    // over the MDI parent.
                    case 160:
                        if (m.WParam == (IntPtr)2)
                        {

                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                if (!CCommonFunctions.m_tool.Active)
                                {
                                    // The tip object is created lazily and reused until the
                                    // mouse-leave case disposes it.
                                    if (m_tip == null)
                                    {
                                        m_tip = new ExToolTip();
                                    }
                                    // BeginInvoke runs the tooltip handler asynchronously, so the
                                    // message loop is not blocked. The arguments are the formula
                                    // text, 1000, the MDI parent and this form's tip.
                                    CCommonFunctions.m_Tooltiphandler.BeginInvoke(m_strFormula, 1000, this.MdiParent, m_tip, null, null);
                                }
                            }
                        }

                        break;
                    // 674 fires when the mouse leaves the non-client area. While minimized, it
                    // clears the shared tool and deactivates it. It also disposes this window's
                    // tip, so the next caption hover creates a fresh one.
                    case 674:
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            if (CCommonFunctions.m_tool.Active)
                            {
                                // m_tip was created by the caption hover; it is null when the
                                // shared tool was turned on by another window's tip.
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

                        break;

                    // A size message with WParam 0, and the close message (16) below, switch off
                    // the shared tooltip so it does not linger after the window changes.
                    case 5:
                        if (m.WParam == (IntPtr)0)
                        {
                            if (CCommonFunctions.m_tool.Active)
                            {
                                CCommonFunctions.m_tool.Active = false;
                            }
                        }

                        break;
                    case 16:
                        if (CCommonFunctions.m_tool.Active)
                        {
                            CCommonFunctions.m_tool.Active = false;
                        }
                        break;
                    // Message 1126 asks for the chart's data. The page's "Chart" element returns
                    // it through its "getData" script. The result is wrapped in a data-window
                    // object with chart type 1 and handed to the CChartAppletComm singleton. This
                    // throws if the browser document or element is not available.
                    case 1126:
                        m_objCommonChartDataWindow = new CDSChartDataWindow();
                        m_objCommonChartDataWindow.m_nChartType = 1;
                        m_objCommonChartDataWindow.m_strData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData");
                        CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                        break;
                }

            }
            else
            {
                // Outside MDI only this message is handled, with the same steps as the MDI case.
                if (m.Msg == 1126)
                {
                    m_objCommonChartDataWindow = new CDSChartDataWindow();
                    m_objCommonChartDataWindow.m_nChartType = 1;
                    m_objCommonChartDataWindow.m_strData = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getData");
                    CChartAppletComm.GetInstance.WndDataReceived(m_objCommonChartDataWindow);
                }
            }

            // Reached by every message that was not returned early above, so default processing
            // still runs.
            base.WndProc(ref m);
        }

        #endregion

        #region Constructor

       
        /// <summary>
        /// The constructor sets fields before InitializeComponent and the rest after it. The late
        /// steps rely on created controls: m_PanelLabel.Height and WindowState.
        /// </summary>
        public CFrmCustomIndexChart(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, string f_strSessionId, string f_strKey, int f_nContractType, string f_strChartkey, int f_nSegmentId, string f_strChartTitle, string f_strViewType,
            int f_nMDIWidth, int f_nMDIHeight, string f_strChartScreenString, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure, bool f_bUseChartCustomTimings, bool f_bChartCustomTimingsUseDefaults, string f_strChartDaysIgnoredString, int f_nIsContractSpeccific)
        {
            // Copy the strategy on which Chart plotting is going to be done (specified by the user) to 'ChartDaysIgnoredString' member used for plotting (uses this class also for other things though..!)
            // Also copy the requirement regarding whether Custom Timings are to be ON/OFF by default, then construct the Windows form
       
                if (f_nIsContractSpeccific == 0)
                {
                    this.m_bIscontractSpecificData = false;
                }
                else
                {
                    this.m_bIscontractSpecificData = true;
                }
                this.UseChartCustomTimings = f_bUseChartCustomTimings;
                this.m_bLoadWorkSpace = true;
                this.m_strChartScreenStringForIsWorkSpaceLoad = f_strChartScreenString;
                this.m_bChartCustomTimingsUseDefaults = f_bChartCustomTimingsUseDefaults;
                this.ChartDaysIgnoredString = f_strChartDaysIgnoredString;
                
                
                // The proxy value is split on ':'. For example, "proxyhost:8080" gives IP
                // "proxyhost" and port "8080". With fewer than two parts, IP and port stay empty,
                // but the user id and password are still copied. An empty or blank value skips the
                // proxy setup entirely.
                if (f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    string[] l_strArr = f_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Split(':');

                    if (l_strArr.Length >= 2)
                    {
                        m_strProxyIP = l_strArr[0];
                        m_strProxyPort = l_strArr[1];
                    }

                    m_strProxyUserId = f_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;
                    m_strProxyPasword = f_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue;
                }
                // Checks IsUserPrivilegesAllowed(19, n) for n = 21, 22 and 23. The first n that
                // returns 1 turns AllowExcel on and stops the loop. If none returns 1, AllowExcel
                // is left as it was.
                for (int l_nLoopCounter = 21; l_nLoopCounter <= 23; l_nLoopCounter++)
                {
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, l_nLoopCounter))
                    {
                        AllowExcel = true;
                        break;
                    }

                }
                // The controls must exist before the code below reads m_PanelLabel.Height and
                // WindowState.
                InitializeComponent();

                m_strViewTpye = "CompactChart";
                m_strChartScreenString = f_strChartScreenString;
                NameValueCollection l_objNameValueColl = ConfigurationSettings.AppSettings;

                // Indexing AppSettings returns null for a missing "EmbeddedChart" key, so ToString
                // would throw here.
                m_strChartType = l_objNameValueColl["EmbeddedChart"].ToString();
                m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
                m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");

                // Keeps only the text after the first colon of a "Custom Chart" title. For
                // example, "Custom Chart: NIFTY MIX" gives "NIFTY MIX". Without a colon, IndexOf
                // returns -1, so Substring(0) keeps the whole title trimmed.
                if (f_strChartTitle.Contains("Custom Chart"))
                {
                    m_strChartTitle = f_strChartTitle.Substring(f_strChartTitle.IndexOf(":") + 1).Trim();
                }
                else
                {
                    m_strChartTitle = f_strChartTitle;
                }

                this.m_stInfoFeedLogOnResponse = f_stInfoFeedLogOnResponse;
                
                this.m_strSessionId = f_strSessionId;
                // The logon response's user id may carry trailing null characters, which are
                // removed before the id is used in the preferences path.
                this.m_strUserId = CCommonFunctions.RemoveTrailingNullChar(this.m_stInfoFeedLogOnResponse.UserId);
                m_objTickerPlantSegmentAllowed = new CLorvaDexSegmentAllowed(this.m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, this.m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
               
                // Counts how many times this form has been constructed.
                m_nInstanceCount++;

                this.m_strKeyInfo = f_strKey;
                this.m_nContractType = f_nContractType;
                this.m_strChartKey = f_strChartkey;

                this.m_nSegmentId = f_nSegmentId;
                m_objwindowstate = this.WindowState;

                // Default dimensions come from the MDI client. For example, a 1000×800 client
                // gives 700×360. Convert.ToInt32 rounds exact halves to even.
                m_nWidth = Convert.ToInt32(f_nMDIWidth * 0.70);
                m_nHeight = Convert.ToInt32(f_nMDIHeight * 0.45);
                m_nLabelHeight = m_PanelLabel.Height;
                m_nSymbolSearchPanelHeight = 0;

                this.Text = "Custom Chart";
                this.Tag = "Custom Chart";

                // Produces "<startup path>\<user id>\Preferences.dat", so each user has separate
                // preferences.
                m_strPreferencesFilePath = m_strPreferencesFilePath + "\\" + m_strUserId + "\\Preferences.dat";
                // Must run before the branch below, because the backtest path depends on the
                // m_bBacktestCheck value this call sets.
                LoadPreference();
                // When IsDefaultChartLoadConfig is 0, the chart is always initialized. An empty
                // key also sets the prompt caption and leaves early. Otherwise only a screen
                // string containing "<PROBACKTEST>", with backtesting still allowed, initializes
                // the worksheet chart here. In any other case the constructor initializes no chart
                // component.
                if (CCommonFunctions.IsDefaultChartLoadConfig == 0)
                {
                    m_bWindowLoadCheckForPrev = true;
                    m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
                    m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
                    if (m_strKeyInfo == "")
                    {
                        this.Text = "Custom Chart: Please configure formula to view chart";
                        this.Tag = "Custom Chart: Please configure formula to view chart";
                        InitializeChartComponent();
                        // The icon is set here because this return skips the end of the
                        // constructor.
                        Icon = CCommonFunctions.GetIcon();
                        return;
                    }
                    else
                    {
                        InitializeChartComponent();
                       
                    }
                }
                else if (f_strChartScreenString.Contains("<PROBACKTEST>") && m_bBacktestCheck == true)
                {
                    InitializeWorksheetChart(f_strChartTitle);
                    m_bWindowLoadCheck = true;
                }
                Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            

        }
        #endregion
        /// <summary>
        /// To load the preferences
        /// </summary>
        private void LoadPreference()
        {
            // XmlResolver set to null means external references in the preferences file are not
            // resolved while loading.
            System.Xml.XmlDocument l_objXmlProfileDoc = new XmlDocument();
            l_objXmlProfileDoc.XmlResolver = null;
            // A missing preferences file leaves m_bBacktestCheck at its current value.
            if (!File.Exists(m_strPreferencesFilePath))
            {
                return;
            }
            // Read through a stream: Load(string) takes the name as a URL, which under Mono turns the Windows spelling
            // "<folder>\<user>\Preferences.dat" into another file (as 046 reads it, CMDITerminalApp.LoadPreferences.cs).
            using (FileStream l_objStream = File.OpenRead(m_strPreferencesFilePath))
            {
                l_objXmlProfileDoc.Load(l_objStream);
            }
            // Only the children of a root "Chart" node are looked at, and among those only
            // "ChartColors" nodes that carry a ChartBacktestAllowed attribute.
            XmlElement l_objXmlRoot = l_objXmlProfileDoc.DocumentElement;
            if (l_objXmlRoot.ChildNodes.Count > 0)
            {
                foreach (XmlNode l_objXmlSubNode in l_objXmlRoot.ChildNodes)
                {
                    if (l_objXmlSubNode.Name == "Chart")
                    {
                        foreach (XmlNode l_objChartNode in l_objXmlSubNode.ChildNodes)
                        {
                            if (l_objChartNode.Name == "ChartColors" && l_objChartNode.Attributes["ChartBacktestAllowed"] != null)
                            {
                                // The value is compared with true.ToString(), which is "True", so
                                // the comparison is case-sensitive: "true" or "1" counts as not
                                // allowed and changes nothing.
                                if (l_objChartNode.Attributes["ChartBacktestAllowed"].Value == true.ToString())
                                {
                                    // Backtest loading is allowed once per set
                                    // m_bActiveBacktestCheck. The first load that finds it set
                                    // consumes it by clearing it. Later loads with the attribute
                                    // "True" then turn m_bBacktestCheck off.
                                    if (m_bActiveBacktestCheck)
                                    {
                                        m_bBacktestCheck = true;
                                        m_bActiveBacktestCheck = false;
                                    }
                                    else
                                    {
                                        m_bBacktestCheck = false;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }
    }
    #region Chart Enhancement
    public partial class CFrmCustomIndexChart : System.Windows.Forms.Form, TickerPlant_Common.IChartToolbar
    {
        #region IChartToolbar Members
        /// <summary>
        /// Re-reads both chart URLs from configuration and then initializes the chart component.
        /// When no formula key is set, it first puts the prompt caption on the form. The title
        /// argument is not used.
        /// </summary>
        public void InitializeWorksheetChart(string f_strtitle)
        {
            m_strChartWebURL = CCommonFunctions.ConfigurationSettings("ChartWebPathURL");
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
            if (m_strKeyInfo == "")
            {
                this.Text = "Custom Chart: Please configure formula to view chart";
                this.Tag = "Custom Chart: Please configure formula to view chart";
                InitializeChartComponent();
            }
            else
            {
                InitializeChartComponent();
            }

        }
        /// <summary>
        /// Prepublish Visibility to 1
        /// <param name="l_objFrmCustomIndexChart">Instance of CustomIndexChart</param>
        /// </summary>
        public void PrePushvisiblityCall(CFrmCustomIndexChart l_objFrmCustomIndexChart)
        {
            // The prepublish flag is read from this form, but the script call goes to the instance
            // passed in. Nothing is sent unless that instance has a browser, a document and an
            // active element.
            try
            {
                if (m_bPrepublishCheck == true)
                {
                    if (l_objFrmCustomIndexChart.m_objWebBrowserChart != null && l_objFrmCustomIndexChart.m_objWebBrowserChart.Document != null)
                    {
                        if (l_objFrmCustomIndexChart.m_objWebBrowserChart.Document.ActiveElement != null)
                        {
                            // Calls the page's PushVisibilityStatus script with the string "1".
                            // Any failure, such as a missing "Chart" element, is caught and logged
                            // under this method's name.
                            l_objFrmCustomIndexChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "1"});
                        }
                    }
                }
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "PrePushvisiblityCall()", l_ex.Message, (short)CErrorLog.ERRORTYPE.EXCEPTION); 
            }
        }
        /// <summary>
        /// Prepublish Visibility to 0
        /// </summary>
        /// <param name="l_objFrmCustomIndexChart">instance of CustomIndexChart</param>
        public void PushVisiblityFor0(CFrmCustomIndexChart l_objFrmCustomIndexChart)
        {
            // Unlike the "1" call, this one sends "0" whenever the document exists, with no
            // prepublish flag or active-element check. Errors are caught and logged, so the caller
            // never sees them.
            try
            {
                if (l_objFrmCustomIndexChart.m_objWebBrowserChart.Document != null)
                {
                    l_objFrmCustomIndexChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "0" });
                }
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "PushVisiblityFor0()", l_ex.Message, (short)CErrorLog.ERRORTYPE.EXCEPTION); 
            }
        }
       
        #endregion
    }
    #endregion

}
