#region NameSpaces
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_Global;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_TPContentsNews;
using TickerPlant_UI;
using FennoRel;

using Excel = Microsoft.Office.Interop.Excel;
using RTFTOHTMLLib = ZALVORIX;
#endregion NameSpaces
namespace NorviNor
{
    /// <summary>
    /// class for detail window for news.
    /// </summary>
    public partial class CFrmNewsBuzzDetail : frmUIBase, IGeneralUIWindow
    {
        #region Datamembers

        public const string TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL = "FrmNewsBuzzDetail.cs";
        // delegate GetNewsserviceData: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event GetNewsserviceData GetNewsserviceDataEvent;

        private string m_strTempMhtFilePath = "";
        private CGlobalDataInfo l_objGlobalDataInfo = new CGlobalDataInfo();
        private CLINKLIST l_objFTDescriptionList = new CLINKLIST();
        /// <summary>
        /// The message type defaults to 1 and the view type to "CompactChart" until they are
        /// changed.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private ArrayList m_objArrayList = new ArrayList();
        private ArrayList m_objKeyCollection = new ArrayList();
        private Hashtable m_objSymbolFTCodeHashTable = new Hashtable();
        private Hashtable m_objSymbolExchangeHashTable = new Hashtable();

        #region preferaces alert mail datamembers
        private tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;
        private CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo;
        private bool m_bIsFoundInNSE = false;
        private bool m_bIsFoundInBSE = false;
        private bool m_bIsFoundInMCXSE = false;
        private string m_strTPServerFilePath = "";
        private string m_strTPClientFilePath = "";
        private string m_strAttachFolderPath = "";
        private string m_strAttachmentUrl = "";

        // delegate DelegateType: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        DelegateType m_objTheDelegate;
        // delegate DelegateDownloadCompleted: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        DelegateDownloadCompleted m_objDelDownloadStatus;
        // delegate DelegateSetProgressBarValues: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        DelegateSetProgressBarValues m_objDelProgressBarStatus;
        ManualResetEvent CancelEvent = new ManualResetEvent(false);
        SingleTonNewsThread m_objSingleTonNewsThreadForNewsDetail;
        private NEWSThreadCallback m_objNEWSThreadCallback;
        string m_strMailMessage = "";

        // delegate m_objSendNewsMail: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event m_objSendNewsMail m_eventSendNewsMail;

        // delegate m_objIsDetailSendMail: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event m_objIsDetailSendMail m_eventIsDetailSendMail;

        // delegate m_objApplyChart: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event m_objApplyChart m_eventApplyChart;

        #region Delegates for Combo seleced index changed
        // delegate GetDetailFromFTCode: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event GetDetailFromFTCode m_eventGetDetailFromFTCode;

        // delegate GetDetailFromFTCodeForNSE: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event GetDetailFromFTCodeForNSE m_eventGetDetailFromFTCodeForNSE;

        // delegate GetDetailFromFTCodeForMCXSE: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event GetDetailFromFTCodeForMCXSE m_eventGetDetailFromFTCodeForMCXSE;
        #endregion Delegates for Combo seleced index changed

        /// <summary>to invoke apply events of Get Quote</summary>
        public event m_objApplyGetQuote m_eventApplygetQuote;
        /// <summary>to invoke apply events of Time and sales</summary>
        public event m_objApplyTimeAndSales m_eventApplyTimeAndSales;
        /// <summary>to invoke apply event for exporting details to market watch</summary>
        public event m_objExportToMarketWatch m_eventExportToMarketWatch;
        /// <summary>to invoke apply event to get the corporate info</summary>
        public event m_objGetCorporateInfo m_eventGetCorporateInfo;

        /// <summary>
        /// delegate to invoke getting nse details on left click of get quote in detail window
        /// </summary>
        public event GetNSEDetail m_eventGetNSEDetail;

        /// <summary>
        /// delegate to invoke getting MCX detail from the detail window
        /// </summary>
        public event GetMCXSEDetail m_eventGetMCXSEDetail;

        public event m_objGetProxyRegistryValues m_eventGetProxyRegistryValues;

        // delegate MaximizeWindow: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event MaximizeWindow MaximizeWindowEvent;
        // delegate m_objGetTopNewsFromDeatilWindow: declared once, in CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs (the form 046 and this class's other pieces fit; this piece repeated it in another form)
        public event m_objGetTopNewsFromDeatilWindow m_objEventGetTopNewsFromDeatilWindow;
        #endregion preferaces alert mail datamembers
        public Font m_objPreFont;
        private Size m_objRestoreSize;
        private Point m_objLocation;

        /// <summary>
        /// Smallest font sizes found in the current news markup; the zoom controls use them as
        /// lower limits.
        /// </summary>
        int m_nMinHeaderSize; //To get the minimum font size of the file
        int m_nMinBodySize;   //To get the minimum font size of the file

        //Default Max font size
        int m_nMaxHeaderSize = 30;
        int m_nMaxBodySize = 30;
        public bool m_bMaximize;
        private bool m_bMinimize;
        private string m_strUserId;
        private string m_strNewsSource;
        private string m_strNewsHeadline;
        private string m_strNewsKey;
        private bool m_bContainsRTF;

        string m_strFileText = "";
        private string m_strNewsPreferenceFilePath = "";
        ArrayList m_objNewsAttachmentFileList = new ArrayList();
        Hashtable m_objNewsAttachmentFileHashList = new Hashtable();

        public const string LORVADEX_DETAILNEWS_HEADER_FONTSIZE = "DetailNewsHeaderFontSize";
        public const string LORVADEX_DETAILNEWS_BODY_FONTSIZE = "DetailNewsBodyFontSize";
        public const string LORVADEX_DETAILNEWS_ALLOW_PREFERANCE = "AllowPreferance";
        public const string LORVADEX_DETAILNEWS_FONT_SIZE = "font-size";
        public const string LORVADEX_DETAILNEWS_POINT_STRING = "pt";
        public const string LORVADEX_DETAILNEWS_FONTSIZE_LASTCHAR_CONSTANT="e";
        public const int LORVADEX_DETAILNEWS_DEFAULT_HEADERSIZE_CONSTANT = 9;
        public const int LORVADEX_DETAILNEWS_DEFAULT_BODYSIZE_CONSTANT = 9;

        // transaction codes and info types of the news buzz requests per news source
        private const short NEWSBUZZ_TRANCODE_TPCONTENTS = 7;
        private const short NEWSBUZZ_INFOTYPE_TPCONTENTS = 701;
        private const short NEWSBUZZ_TRANCODE_DOWJONES = 1;
        private const short NEWSBUZZ_INFOTYPE_DOWJONES = 101;
        private const short NEWSBUZZ_TRANCODE_PTI = 3;
        private const short NEWSBUZZ_INFOTYPE_PTI = 301;
        private const short NEWSBUZZ_TRANCODE_AGRIWATCH = 4;
        private const short NEWSBUZZ_INFOTYPE_AGRIWATCH = 401;
        private const short NEWSBUZZ_TRANCODE_BSE = 6;
        private const short NEWSBUZZ_INFOTYPE_BSE = 601;
        private const short NEWSBUZZ_TRANCODE_CMOTS = 8;
        private const short NEWSBUZZ_INFOTYPE_CMOTS = 708;

        /// <summary>
        /// Font sizes read from the user's preference file; 0 means no preference has been loaded
        /// yet.
        /// </summary>
        int m_nHeaderFontSizeFromPreferanceSetting = 0;
        int m_nBodyFontSizeFromPreferanceSetting = 0;

        private int m_nCheckPrint;
        private object m_objMissing = System.Reflection.Missing.Value;

        #endregion Datamembers

        #region Controls
        private System.ComponentModel.IContainer components;
        private CTickerPlantLabel m_LabelNewsTime;
        private CTickerPlantLabel m_LabelNewsHeadLine;
        private System.Windows.Forms.GroupBox m_GroupBoxHeadLine;
        private System.Windows.Forms.MenuStrip m_Menumain;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPageSetup;
        private CTickerPlantRichTextBox m_RichTxtNewsDetail;
        private System.Windows.Forms.PrintDialog m_DialogPrint;
        private System.Drawing.Printing.PrintDocument m_DocumentPrint;
        private System.Windows.Forms.PageSetupDialog m_DialogPageSetup;
        private System.Windows.Forms.PrintPreviewDialog m_DialogPrintPreview;
        private System.Windows.Forms.FontDialog m_DialogFont;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripClose;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemSave;
        private System.Windows.Forms.Button m_BtnAttachment;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuAttachments;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Label m_LabelStatus;
        private System.Windows.Forms.ProgressBar m_prgBarAttachDownload;
        private System.Windows.Forms.Panel m_PanelWebBrowser;
        private System.Windows.Forms.ComboBox m_ComboSymbol;
        private System.Windows.Forms.ComboBox m_ComboExchange;
        private System.Windows.Forms.Label m_lblChart;
        private System.Windows.Forms.Label m_lblGetQuote;
        private System.Windows.Forms.GroupBox m_GroupBoxOptions;
        private System.Windows.Forms.Label m_lblTimeAndSales;
        private System.Windows.Forms.Label m_lblCorporateInfo;
        private System.Windows.Forms.Label m_lblMarketWatch;
        private System.Windows.Forms.WebBrowser m_WebBrowserNewsDetail;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnSendMail;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.Label m_lblExportExcelSelectedTxt;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        #endregion Controls

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="f_stInfoFeedUserLogOnResponse">tagInfoFeedUserLogOnResponse</param>
        /// <param name="f_strNewsSource">f_strNewsSource</param>
        /// <param name="f_strNewsKey">f_strNewsKey</param>
        /// <param name="f_strNewsHeadline">f_strNewsHeadline</param>
        public CFrmNewsBuzzDetail(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline)
        {
            InitializeComponent();

            m_strNewsSource = f_strNewsSource;
            m_strNewsKey = f_strNewsKey;
            m_strNewsHeadline = f_strNewsHeadline;

            this.Location = new System.Drawing.Point(100, 120);
            // The user id arrives padded with null characters from the logon structure; it is
            // trimmed because it is used in folder and file paths.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            this.m_DocumentPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(m_DocumentPrint_BeginPrint);
            this.m_DocumentPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(m_DocumentPrint_PrintPage);
            m_objNEWSThreadCallback = new NEWSThreadCallback(this.ProcessRoutine);
            // A single shared news thread object serves all detail windows; ProcessRoutine is the
            // callback registered for this window.
            m_objSingleTonNewsThreadForNewsDetail = SingleTonNewsThread.GetObjSingleTonNewsThread();
            this.Icon = CCommonFunctions.GetIcon();
        }
        #endregion Constructor

        #region IGeneralUIWindow Members
        /// <summary>
        /// method to get window name
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmNewsBuzzDetail";
        }

        /// <summary>
        /// mehod to get window rectangle
        /// </summary>
        /// <returns></returns>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        /// <summary>
        /// method to get window state
        /// </summary>
        /// <returns></returns>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// method to edit news source and key
        /// </summary>
        /// <param name="f_strNewsSource"></param>
        /// <param name="f_strNewsKey"></param>
        /// <param name="f_strNewsHeadline"></param>
        public void SetNewsSourceAndKey(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline)
        {
            m_strNewsSource = f_strNewsSource;
            m_strNewsKey = f_strNewsKey;
            m_strNewsHeadline = f_strNewsHeadline;
            // Reloads the window at once with the new item, so the previous temp file is removed
            // and the title is updated.
            ProcessNewsDetail(m_strNewsSource, m_strNewsKey);
        }
        #endregion IGeneralUIWindow Members

        #region Events

        #region Load Event
        /// <summary>
        /// loadevent - default load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmNewsBuzzDetail_Load(object sender, EventArgs e)
        {
            // Proxy settings are requested from the host before any news request is made; without
            // a handler the structure keeps its default values.
            if (m_eventGetProxyRegistryValues != null)
            {
                m_eventGetProxyRegistryValues(ref m_stProxyRegistryValuesStructure);
            }
            // The initial size and location are stored so the window can be restored after
            // maximize or minimize.
            m_objRestoreSize = this.Size;
            m_objLocation = this.Location;

            //Tool tip V1.57
            ToolTip oToolTip = new ToolTip();
            oToolTip.SetToolTip(m_lblChart, "Chart");
            oToolTip.SetToolTip(m_lblCorporateInfo, "Corporate Info");
            oToolTip.SetToolTip(m_lblGetQuote, "GetQuote");
            oToolTip.SetToolTip(m_lblMarketWatch, "Export to Market Watch");
            oToolTip.SetToolTip(m_lblTimeAndSales, "Time & Sales");
            oToolTip.SetToolTip(m_lblExportExcelSelectedTxt, "Export Selected Text to Excel");
            oToolTip.SetToolTip(m_BtnAttachment, "View Attachment(s)");
            oToolTip.SetToolTip(m_btnSendMail, "Send Mail");

            m_ToolStripPrintPreview.Visible = false;
            m_RichTxtNewsDetail.Visible = false;
            m_WebBrowserNewsDetail.Visible = true;
            m_RichTxtNewsDetail.SendToBack();
            m_WebBrowserNewsDetail.BringToFront();
            m_BtnAttachment.Visible = false;
            // Attachments are kept per user under the startup path, e.g.
            // "<startup>\<user>\Attachments\".
            m_strAttachFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Attachments\\";

            m_objTheDelegate = new DelegateType(MessageHandler);
            m_objDelDownloadStatus = new DelegateDownloadCompleted(DownloadingCompleted);
            m_objDelProgressBarStatus = new DelegateSetProgressBarValues(SetProgressBarValues);

            NameValueCollection l_objNameValueCollection = System.Configuration.ConfigurationSettings.AppSettings;
            if (l_objNameValueCollection["DownloadAttachments"] != null)
            {
                m_strAttachmentUrl = CCommonFunctions.ConfigurationSettings("DownloadAttachments");
            }
            // A headline clicked in the news pop-up overrides the source, key and headline given
            // to the constructor; this must run before ProcessNewsDetail below.
            if (CFrmNewsPopUp.m_isMsgLabelClick == true)
            {
                m_strNewsKey = CFrmNewsPopUp.m_strNewsKeyOnLabelClick;
                m_strNewsSource = CFrmNewsPopUp.m_strNewsSourceOnLabelClick;
                m_strNewsHeadline = CFrmNewsPopUp.m_strNewsHeadlineOnLabelClick;
            }

            ProcessNewsDetail(m_strNewsSource, m_strNewsKey);
            m_btnSendMail.BackgroundImage = NorviNor.Properties.Resources.mail;
            m_btnSendMail.BackgroundImageLayout = ImageLayout.Stretch;
            m_btnSendMail.Width = 25;
            m_btnSendMail.Height = 20;
            // Button positions depend on which of the attachment button and options group ended up
            // visible after the news was processed, so this layout must come after
            // ProcessNewsDetail.
            if (m_BtnAttachment.Visible == false && m_GroupBoxOptions.Visible == false)
            {
                m_lblExportExcelSelectedTxt.Location = new System.Drawing.Point(175, 5);
                m_btnZoomIn.Location = new System.Drawing.Point(198, 1);
                m_btnZoomOut.Location = new System.Drawing.Point(232, 1);
                m_btnSendMail.Location = new System.Drawing.Point(267, 1);

            }
            else if (m_BtnAttachment.Visible == true && m_GroupBoxOptions.Visible == false)
            {
                m_lblExportExcelSelectedTxt.Location = new System.Drawing.Point(217, 5);
                m_btnZoomIn.Location = new System.Drawing.Point(240, 1);
                m_btnZoomOut.Location = new System.Drawing.Point(274, 1);
                m_btnSendMail.Location = new System.Drawing.Point(310, 1);
                m_BtnAttachment.Location = new System.Drawing.Point(160, 1);
            }
            else if (m_BtnAttachment.Visible == false && m_GroupBoxOptions.Visible == true)
            {
                m_lblExportExcelSelectedTxt.Location = new System.Drawing.Point(512, 5);
                m_btnZoomIn.Location = new System.Drawing.Point(535, 1);
                m_btnZoomOut.Location = new System.Drawing.Point(569, 1);
                m_btnSendMail.Location = new System.Drawing.Point(605, 1);
                m_GroupBoxOptions.Location = new System.Drawing.Point(165, -3);
            }
            else
            {
                m_lblExportExcelSelectedTxt.Location = new System.Drawing.Point(555, 5);
                m_btnZoomIn.Location = new System.Drawing.Point(578, 1);
                m_btnZoomOut.Location = new System.Drawing.Point(612, 1);
                m_btnSendMail.Location = new System.Drawing.Point(648, 1);
                m_BtnAttachment.Location = new System.Drawing.Point(170, 1);
                m_GroupBoxOptions.Location = new System.Drawing.Point(210, -3);
            }
        }
        #endregion

        #region ProcessNewsDetail
        /// <summary>
        /// method to process news details
        /// </summary>
        /// <param name="f_strNewsSource"></param>
        /// <param name="f_strNewsKey"></param>
        /// <returns></returns>
        private short ProcessNewsDetail(string f_strNewsSource, string f_strNewsKey)
        {
            short l_sRetVal = 0;
            try
            {
                m_GroupBoxOptions.Visible = false;
                m_prgBarAttachDownload.Value = 0;
                m_BtnAttachment.Visible = false;
                m_PanelFooter.Visible = false;
                m_bContainsRTF = false;

                this.Text = m_strNewsSource + " >> " + m_strNewsHeadline;
                DataSet dstResult = new DataSet();
               

                string strMessage = "";
                // The previous load's temp file is removed before a new path is built; otherwise
                // each reload would leave one orphaned .mht in the user folder.
                if (m_strTempMhtFilePath != "" && System.IO.File.Exists(m_strTempMhtFilePath) == true)
                    System.IO.File.Delete(m_strTempMhtFilePath);

                // The tick count makes the file name unique for each load, so several detail
                // windows for one user do not overwrite one another's .mht file.
                m_strTempMhtFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\" + System.DateTime.Now.Ticks.ToString() + "NewsView" + ".mht";
                string l_strRequestStr = "";
                if (f_strNewsSource != "")
                {
                    switch (f_strNewsSource)
                    {
                        case "TickerNews":
                            {
                                // The request string has the form "<field index>=<news key>";
                                // every source uses the same key field and differs only in its
                                // transaction code and info type.
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                // this is because there is no other combination which will give me news details     
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, (short)STNEWS_TRAN_CODE.STNEWS_REQ_NEWSBUZZ_HEADERS, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, (short)STNEWS_INFOTYPE.STNEWS_TYPE_HTML, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() failed", 3);
                                    // A failed request returns -1, so callers can tell it apart
                                    // from success; the window keeps its earlier content
                                    // and the title set above.
                                    return -1;
                                }
                                DisplayNorviNor(dstResult, ref strMessage);
                                break;
                            }
                        case "Moneylife":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_TPCONTENTS, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_TPCONTENTS, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() failed", 3);
                                    return -1;
                                }
                                DisplayTPContentsNews(dstResult, ref strMessage);
                                break;
                            }
                        case "DowJones":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_DOWJONES, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_DOWJONES, l_strRequestStr, ref dstResult))
                                {
                                    
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() DowJone failed", 3);
                                    return -1;
                                }
                                DisplayDJNews(dstResult, ref strMessage);
                                break;
                            }
                        case "PTI":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_PTI, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_PTI, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() PTI failed", 3);
                                    return -1;
                                }
                                DisplayPTINews(dstResult, ref strMessage);
                                break;
                            }
                        case "AgriWatch":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_AGRIWATCH, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_AGRIWATCH, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() AgriWatch failed", 3);
                                    return -1;
                                }
                                DisplayAgriWatchNews(dstResult, ref strMessage);
                                break;
                            }
                        case "BSE":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_BSE, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_BSE, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() BSENews failed", 3);
                                    return -1;
                                }
                                DisplayBSENews(dstResult, ref strMessage);
                                break;
                            }
                        case "CMOTS":
                            {
                                l_strRequestStr = (int)STNEWS_FIELD_INDEX.STNEWS_FLD_KEY + "=" + f_strNewsKey;
                                if (-1 == FillNewsRequestStructure(m_strUserId, null, NEWSBUZZ_TRANCODE_CMOTS, (short)STNEWS_ACTION_CODE.NEWS_ACTION_SUBSCRIBE, NEWSBUZZ_INFOTYPE_CMOTS, l_strRequestStr, ref dstResult))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessNewsDetail() :FillNewsRequestStructure", "FillNewsRequestStructure() CMOTS failed", 3);
                                    return -1;
                                }
                                DisplayCMOTSNews(dstResult, ref strMessage);
                                break;
                            }
                    }

                    m_strFileText = strMessage;

                    // An empty message means the feed returned no body, so only the headline is
                    // shown.
                    if (m_strFileText == "")
                    {

                        string l_strPreferanceForNewsDetail = "";
                        // The headline is HTML-encoded because it is placed inside markup;
                        // characters such as < or & would otherwise change the page structure.
                        string l_strEncodedHeadline = System.Net.WebUtility.HtmlEncode(m_strNewsHeadline);
                        m_strFileText = "<div style=\"font-family: Courier New;\"><b>" + l_strEncodedHeadline + "</b></div>";
                        CalCulateMinimumFontSizeFromFile();
                        l_strPreferanceForNewsDetail = LoadPreferanceForNewsDetail();
                        if (l_strPreferanceForNewsDetail == "")
                        {
                            // This fallback sets both strings, so the test below always holds and
                            // the headline is always rendered at a fixed 10pt when no preference
                            // markup is available.
                            m_strFileText = l_strPreferanceForNewsDetail = "<div style=\"font-family: Courier New;font-size:10pt\"><b>" + l_strEncodedHeadline + "</b></div>";
                        }
                        if (l_strPreferanceForNewsDetail != "")
                        {
                            // With a document already loaded, the text is cleared, written through
                            // Document.Write and then assigned again, so the new content replaces
                            // the old page instead of being ignored when the text looks unchanged.
                            if (this.m_WebBrowserNewsDetail.Document != null)
                            {
                                this.m_WebBrowserNewsDetail.DocumentText = "";
                                this.m_WebBrowserNewsDetail.Document.Write(m_strFileText);
                                this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                            }
                            else
                            {
                                this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                            }
                        }
                        // Once cleared here, the next ProcessNewsDetail skips its delete check,
                        // because a null path fails the != "" test only when it is empty;
                        // File.Exists(null) returns false.
                        m_strTempMhtFilePath = null;
                        // A max body size of zero marks that only the headline is shown and no
                        // news body was loaded.
                        m_nMaxBodySize = 0;
                    }
                    else  //Load the instant news
                    {
                        // Ticker news may carry RTF and is handled below; every other source is
                        // always rendered as HTML text.
                        if (f_strNewsSource != "TickerNews")
                        {
                            CalCulateMinimumFontSizeFromFile();
                            // Clearing the temp path here means the HTML branches leave no .mht
                            // file behind, so neither the next load nor closing the form has a
                            // file to delete.
                            m_strTempMhtFilePath = null;
                            string l_strPreferanceForNewsDetail = LoadPreferanceForNewsDetail();
                            if (l_strPreferanceForNewsDetail == "")
                            {
                                if (this.m_WebBrowserNewsDetail.Document != null)
                                {
                                    this.m_WebBrowserNewsDetail.DocumentText = "";
                                    this.m_WebBrowserNewsDetail.Document.Write(m_strFileText);
                                    this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                                }
                                else
                                {
                                    this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                                }
                                this.m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);
                            }
                            else
                            {
                                if (this.m_WebBrowserNewsDetail.Document != null)
                                {
                                    this.m_WebBrowserNewsDetail.DocumentText = "";
                                    this.m_WebBrowserNewsDetail.Document.Write(l_strPreferanceForNewsDetail);
                                    this.m_WebBrowserNewsDetail.DocumentText = l_strPreferanceForNewsDetail;
                                }
                                else
                                {
                                    this.m_WebBrowserNewsDetail.DocumentText = l_strPreferanceForNewsDetail;
                                }
                                this.m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);

                            }
                        }
                        else
                        {
                            // m_bContainsRTF is reset to false at the start of this method, so
                            // only the display routine for the current source can switch to the
                            // file-based RTF path.
                            if (m_bContainsRTF == false)
                            {
                                CalCulateMinimumFontSizeFromFile();
                                m_strTempMhtFilePath = null;
                                string l_strPreferanceForNewsDetail = LoadPreferanceForNewsDetail();
                                if (l_strPreferanceForNewsDetail == "")
                                {
                                    if (this.m_WebBrowserNewsDetail.Document != null)
                                    {
                                        this.m_WebBrowserNewsDetail.DocumentText = "";
                                        this.m_WebBrowserNewsDetail.Document.Write(m_strFileText);
                                        this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                                    }
                                    else
                                    {
                                        this.m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                                    }
                                    this.m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);
                                }
                                else
                                {
                                    if (this.m_WebBrowserNewsDetail.Document != null)
                                    {
                                        this.m_WebBrowserNewsDetail.DocumentText = "";
                                        this.m_WebBrowserNewsDetail.Document.Write(l_strPreferanceForNewsDetail);
                                        this.m_WebBrowserNewsDetail.DocumentText = l_strPreferanceForNewsDetail;
                                    }
                                    else
                                    {
                                        this.m_WebBrowserNewsDetail.DocumentText = l_strPreferanceForNewsDetail;
                                    }
                                    this.m_WebBrowserNewsDetail.Refresh(WebBrowserRefreshOption.Completely);

                                }
                            }
                            else //Load RTF News
                            {
                                CalCulateMinimumFontSizeFromFileForTickerNews();
                                // This branch never clears m_strTempMhtFilePath; the browser
                                // navigates to the file on disk, so the path must stay set for the
                                // next load and for FormClosing to delete it.
                                FileStream l_fsOut = System.IO.File.Create(m_strTempMhtFilePath, 1024, FileOptions.None);
                                string l_strPreferanceForNewsDetail = LoadPreferanceForNewsDetail();
                                if (l_strPreferanceForNewsDetail == "")
                                {
                                    // Only the first m_strFileText.Length bytes are written; this
                                    // count equals the byte count because ASCII encoding yields
                                    // one byte per character.
                                    l_fsOut.Write(System.Text.Encoding.ASCII.GetBytes(m_strFileText), 0, m_strFileText.Length);
                                    l_fsOut.Close();
                                   


                                }
                                else
                                {
                                    l_fsOut.Write(System.Text.Encoding.ASCII.GetBytes(l_strPreferanceForNewsDetail), 0, l_strPreferanceForNewsDetail.Length);
                                    l_fsOut.Close();

                                }
                                this.m_WebBrowserNewsDetail.Navigate(m_strTempMhtFilePath);
                            }
                        }
                    }


                }

                // The mail text is taken from the raw message, not from the preference-styled
                // markup, so font-size changes never reach a mailed copy.
                m_strMailMessage = strMessage;

                // to remove garbage characters from starting of the rtf file.
                int l_nPos = m_strMailMessage.IndexOf("<?xml");
                // Anything before "<?xml" is dropped; if the marker is absent, the message is left
                // as it is.
                if (l_nPos >= 0)
                {
                    m_strMailMessage = m_strMailMessage.Substring(l_nPos, m_strMailMessage.Length - l_nPos);
                }

                // Called after every successful load so navigation hooks are attached to the newly
                // rendered document.
                AttachNavigation();
            }
            catch (Exception ex)
            {
                // Any exception returns -1, as do the request failures above.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "ProcessNewsDetail()", ex.Message, 3);
                return -1;
            }

            return l_sRetVal;
        }
        #endregion ProcessNewsDetail

        

        #region Menu Strip Events

        #region Menu Strip FileMenuDown Event

        #region QuitMenuClick Event
        private void QuitMenuClick(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion QuitMenuClick Event

        #region Page Setup MenuClick Event
        private void PageSetupMenuClick(object sender, System.EventArgs e)
        {
            try
            {
                m_DialogPageSetup.PageSettings = new System.Drawing.Printing.PageSettings();
                // Each page setup starts from fresh settings with these margins, so earlier
                // choices in the dialog are not carried over.
                m_DialogPageSetup.PageSettings.Margins = new System.Drawing.Printing.Margins(100, 100, 5, 5);

                //Shows the Dialog
                // The settings are applied only when the dialog is confirmed.
                if (m_DialogPageSetup.ShowDialog() == DialogResult.OK)
                    m_DocumentPrint.DefaultPageSettings = m_DialogPageSetup.PageSettings;
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, "BriroDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "PageSetupMenuClick()", e1.Message, 3);
            }
        }
        #endregion Page Setup MenuClick Event

        #region PageView MenuClick Event
        private void ViewPageClick(object sender, System.EventArgs e)
        {
            //Display Print Preview Dialog 
            PrintPreview();
        }
        #endregion PageView MenuClick Event

        #region print Click Event
        private void PrintPageClick(object sender, System.EventArgs e)
        {
            try
            {
                m_DialogPrint.Document = m_DocumentPrint;

                // Printing goes straight to the default printer through the document; the print
                // dialog is attached but never shown.
                m_DocumentPrint.Print();
                // Marks that a print has been sent; this is set only when Print did not throw.
                m_nCheckPrint = 1;
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, "BriroDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "PrintDetail()", e1.Message, 3);
            }
        }
        #endregion print Click Event

        #region close Click Event
        private void CloseClick(object sender, System.EventArgs e)
        {
            //Close Current Window
            this.Close();
        }
        #endregion close Click Event

        #region Save News Detail click event
        private void m_MenuItemSave_Click(object sender, EventArgs e)
        {
            #region OpenDlgFileSave Events
            try
            {
                // Allows you to select name of file to save
                // Use SaveFileDialog for that
                SaveFileDialog l_ObjOpenDlgFileSave = new SaveFileDialog();

                // To set the extention to .mht
                l_ObjOpenDlgFileSave.DefaultExt = "mht";
                // The default file name joins the source and the news key, e.g. "PTI_12345".
                l_ObjOpenDlgFileSave.FileName = m_strNewsSource + "_" + m_strNewsKey;
                l_ObjOpenDlgFileSave.InitialDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
                // To validate for missing Extension
                l_ObjOpenDlgFileSave.AddExtension = true;
                //To Check if file doesn't exsits, if not it'll create one.
                l_ObjOpenDlgFileSave.CreatePrompt = true;
                // To remind user if file already exsits
                l_ObjOpenDlgFileSave.OverwritePrompt = true;
                // Extention settings
                l_ObjOpenDlgFileSave.Filter = "LorvaDex News Files|*.mht|All Files|*.*";


                // To check if user clicks on Save
                // Displays DialogBox
                if (l_ObjOpenDlgFileSave.ShowDialog() == DialogResult.OK)
                {
                    // Open file for writing on file stream object
                    // To write to text file
                    // "OpenFile" method represents the filename
                    System.IO.StreamWriter l_ObjSaveAsFile = new System.IO.StreamWriter(l_ObjOpenDlgFileSave.OpenFile(), Encoding.ASCII);

                    // Write to file
                    l_ObjSaveAsFile.Write(m_strFileText);


                    // To Close OpenFile
                    l_ObjSaveAsFile.Close();
                }
            }
            catch (Exception ex)
            {
                //To Show and log the exception.
                MessageBox.Show(ex.Message, "BriroDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_MenuItemSave_Click()", ex.Message, 3);
            }
            #endregion OpenDlgFileSave Events
        }
        #endregion Save News Detail click event


        #endregion Menu Strip File MenuDown Event

        #region Menu Strip Page MenuDown Event
        private void maximize_Preference(object sender, System.EventArgs e)
        {
            try
            {
                // The flag toggles independently of WindowState, so a state change made elsewhere
                // can leave it out of step, and the next click then does the opposite.
                if (!m_bMaximize)
                {
                    m_bMaximize = true;
                    this.WindowState = FormWindowState.Maximized;

                    // The host is notified only when maximizing, not when the window is restored.
                    if (MaximizeWindowEvent != null)
                        MaximizeWindowEvent(this);
                }
                else
                {
                    m_bMaximize = false;
                    this.WindowState = FormWindowState.Normal;
                }

            }
            catch (Exception ex) { ex.Message.ToString(); }
        }

        private void minimize_Preference(object sender, System.EventArgs e)
        {

            try
            {
                if (!m_bMinimize)
                {
                    m_bMinimize = true;
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    m_bMinimize = false;
                    this.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex) { ex.Message.ToString(); }
        }
        #endregion Menu Strip Page MenuDown Event

        #endregion

        #region Close Event
        // The other version's closing handler: nothing wires it (the designer, CFrmNewsBuzzDetail.InitializeComponentAndDelegates.cs, wires FormClosed,
        // CFrmNewsBuzzDetail.DisplayNewsPrintAndFont.cs, which removes the window's temporary file); it asks the main program through
        // m_objEventGetTopNewsFromDeatilWindow in the other version's form (ref bool) and tears down a download browser
        // (m_objBrowser) that nothing declares. It stays out.
#if NEWS_DETAIL_CLOSING_OTHER_VERSION
        private void CFrmNewsBuzzDetail_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            #region Cancel Download process and remothe the files on close
           
            // The host sets this flag through the event; when it is true, the temp files are left
            // in place because another detail window is still using them.
            bool l_bDetailWindow = false;
            if (m_objEventGetTopNewsFromDeatilWindow != null)
                m_objEventGetTopNewsFromDeatilWindow(ref l_bDetailWindow);
            if (l_bDetailWindow == false)
            {
                if (System.IO.File.Exists(m_strTempMhtFilePath) == true)
                {
                    try
                    {
                        System.IO.File.Delete(m_strTempMhtFilePath);
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "CFrmNewsBuzzDetail_FormClosing()", "CFrmNewsBuzzDetail_FormClosing failed" + ex.Message, 3);
                    }
                }
            }
            // Signals any running attachment download to stop before its files are deleted below.
            CancelEvent.Set();
            if (m_objEventGetTopNewsFromDeatilWindow != null)
                m_objEventGetTopNewsFromDeatilWindow(ref l_bDetailWindow);
            if (l_bDetailWindow == false)
            {


                if (File.Exists(m_strTPClientFilePath) == true)
                {
                    try
                    {
                        File.Delete(m_strTPClientFilePath);
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "CFrmNewsBuzzDetail_FormClosing()", "CFrmNewsBuzzDetail_FormClosing failed" + ex.Message, 3);
                    }
                }
            }
            if (m_objNewsAttachmentFileList != null)
            {
                m_objNewsAttachmentFileList.Clear();
            }
            #endregion Cancel Download process and remothe the files on close

            #region Destroy Instance
            if ((m_objBrowser != null) && (m_objBrowser.BrowserInstance != null))
            {
                // Setting the cancel flag before CleanUp stops any file download in progress from
                // continuing during teardown.
                m_objBrowser.m_nCancelFileDownload = 1;
                this.SuspendLayout();
                m_objBrowser.CleanUp();
                this.ResumeLayout();
                m_objBrowser = null;
            }

            #endregion Destroy Instance

            #region Clean Up datamebers

            if (m_objArrayList != null)
            {
                m_objArrayList.Clear();
            }
            if (m_objKeyCollection != null)
            {
                m_objKeyCollection.Clear();
            }
            #endregion Clean Up datamebers
        }
#endif
        #endregion Close Event
        #endregion Events

        // AttachNavigation(): declared once, in CFrmNewsBuzzDetail.TickerNewsZoomAndBrowserEvents.cs (the fuller form; this piece repeated it with an empty body)
    }
}
