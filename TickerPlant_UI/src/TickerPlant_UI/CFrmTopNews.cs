using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// The top news of one scrip (a market watch's "news" on a row) or of one story (opened from the news detail
    /// window). Written from the main program's callers (CMDITerminalApp.CorporateInfoAndMenuWindowEvents.cs, CMDITerminalApp.WorkSpaceManagerNewsBuzzEvents.cs, CMDITerminalApp.LinkAllAndArbitrageDoubleClick.cs, CMDITerminalApp.RowDoubleClickAndQMIndicators.cs, CMDITerminalApp.ShowWorkSpace.cs, CMDITerminalApp.NewsDataSetsAndHeadlineConfig.cs): the window asks
    /// the news service for the headlines (GetNewsserviceDataEvent, the request shape of the news buzz's reading pane:
    /// the TickerNews feed, headline data, "field=value" filter), lists them newest first, adds the ticker news wire's
    /// broadcasts (CNorviNorMsg) that name its scrip, and opens a story through m_eventNewsDetail on a double click.
    /// Linked, it follows the linked market watch's selection (FTCode, Description, ProcessNewsinGridView).
    /// </summary>
    public class CFrmTopNews : frmUIBase
    {
        public const string TERMINAL_FILE_NAME_TOP_NEWS = "CFrmTopNews.cs";
        /// <summary>The ticker news wire's segment and news instrument (the news buzz's eTP_NEWSWIRE 11 / eNEWS 1).</summary>
        public const int TERMINAL_TP_NEWSWIRE_SEGMENT_ID = 11;
        public const int TERMINAL_NEWS_INSTRUMENT_TYPE = 1;
        public const int TERMINAL_NEWS_MSG_CODE = 1;
        /// <summary>
        /// Filter fields of the headline request ("field=value"): the story key is CCommonConstants.ESubRequest.eNewsKey
        /// (1); the scrip's FT code and the story's serial number have no field in the tree: 2 and 3 are chosen.
        /// </summary>
        public const int TERMINAL_NEWS_FILTER_FTCODE = 2;
        public const int TERMINAL_NEWS_FILTER_SERIAL_NO = 3;
        public const int TERMINAL_MAX_ROWS = 200;

        public delegate void SendTPNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendTPNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendDJNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendDJNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void GetNewsserviceData(object f_objWindow, tagTerminalNewsRequest f_stTerminalNewsRequest, ref DataSet f_objDataSet);
        public delegate void m_objNewsDetail(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline, object f_objWindow);
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public delegate void m_objGetTopNewsFromDeatilWindow(int f_nFSN, int f_nNewsId, string f_strDescription, object f_objWindow);

        public event SendTPNewsBCastRequest SendTPNewsBCastRequestEvnt;
        public event SendTPNewsDelBCastRequest SendTPNewsDelBCastRequestEvnt;
        /// <summary>
        /// The Dow Jones wire's subscription, which the main program wires beside the ticker news wire's. This window
        /// lists the ticker news wire only (the stories whose FT code list names its scrip), so it sends none.
        /// </summary>
        public event SendDJNewsBCastRequest SendDJNewsBCastRequestEvnt;
        public event SendDJNewsDelBCastRequest SendDJNewsDelBCastRequestEvnt;
        public event GetNewsserviceData GetNewsserviceDataEvent;
        public event m_objNewsDetail m_eventNewsDetail;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        /// <summary>Attached by the main program with the news detail window's handler (opens a story's top news); this window raises it for its selected row.</summary>
        public event m_objGetTopNewsFromDeatilWindow m_objEventGetTopNewsFromDeatilWindow;

        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        private int m_nFTCode;
        private int m_nFSN;
        private int m_nNewsId;
        private string m_strDescription;
        private string m_strNewsSource;
        private int m_nIsFiltered;
        private bool m_bIsLinkTopNews;
        private bool m_bIsClosed;

        private DataGridView m_DataGridViewNews;
        private Label m_LabelDescription;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private ToolStripMenuItem m_ToolStripMenuItemStoryNews;

        public CFrmTopNews(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, int f_nFTCode, int f_nFSN, int f_nNewsId,
            string f_strDescription, string f_strNewsSource, int f_nIsFiltered)
        {
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_nFTCode = f_nFTCode;
            m_nFSN = f_nFSN;
            m_nNewsId = f_nNewsId;
            m_strDescription = f_strDescription ?? "";
            m_strNewsSource = f_strNewsSource ?? "";
            m_nIsFiltered = f_nIsFiltered;
            InitializeComponent();
        }

        public static string GetTopNewsString()
        {
            return CTerminalConstants.TERMINAL_TOPNEWS_FORM_STRING;
        }

        public bool IsLinkTopNews
        {
            get { return m_bIsLinkTopNews; }
            set { m_bIsLinkTopNews = value; }
        }

        /// <summary>The scrip whose news is shown (set by the linked market watch).</summary>
        public int FTCode
        {
            get { return m_nFTCode; }
            set { m_nFTCode = value; }
        }

        public string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value ?? ""; }
        }

        private void InitializeComponent()
        {
            m_LabelDescription = new Label();
            m_DataGridViewNews = new DataGridView();
            m_ContextMenuStrip = new ContextMenuStrip();
            m_ToolStripMenuItemLinkUnlink = new ToolStripMenuItem();
            m_ToolStripMenuItemStoryNews = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewNews).BeginInit();
            SuspendLayout();

            m_LabelDescription.Dock = DockStyle.Top;
            m_LabelDescription.Height = 20;
            m_LabelDescription.Name = "m_LabelDescription";

            m_ToolStripMenuItemLinkUnlink.Text = "Link";
            m_ToolStripMenuItemLinkUnlink.Click += new EventHandler(m_ToolStripMenuItemLinkUnlink_Click);
            m_ToolStripMenuItemStoryNews.Text = "Top News of this Story";
            m_ToolStripMenuItemStoryNews.Click += new EventHandler(m_ToolStripMenuItemStoryNews_Click);
            m_ContextMenuStrip.Items.AddRange(new ToolStripItem[] { m_ToolStripMenuItemLinkUnlink, m_ToolStripMenuItemStoryNews });

            m_DataGridViewNews.Dock = DockStyle.Fill;
            m_DataGridViewNews.Name = "m_DataGridViewNews";
            m_DataGridViewNews.Columns.Add("sIstDate", "Date");
            m_DataGridViewNews.Columns.Add("sIstTime", "Time");
            m_DataGridViewNews.Columns.Add("sHeadline", "Headline");
            m_DataGridViewNews.Columns.Add("sKey", "Key");
            m_DataGridViewNews.Columns["sKey"].Visible = false;
            m_DataGridViewNews.Columns["sHeadline"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_DataGridViewNews.ContextMenuStrip = m_ContextMenuStrip;
            m_DataGridViewNews.CellDoubleClick += new DataGridViewCellEventHandler(m_DataGridViewNews_CellDoubleClick);
            SetGridProperties(m_DataGridViewNews, false);

            Controls.Add(m_DataGridViewNews);
            Controls.Add(m_LabelDescription);
            ClientSize = new Size(600, 300);
            Name = GetTopNewsString();
            Text = "Top News";
            Load += new EventHandler(CFrmTopNews_Load);
            Activated += new EventHandler(CFrmTopNews_Activated);
            FormClosing += new FormClosingEventHandler(CFrmTopNews_FormClosing);
            FormClosed += new FormClosedEventHandler(CFrmTopNews_FormClosed);
            ((System.ComponentModel.ISupportInitialize)m_DataGridViewNews).EndInit();
            ResumeLayout(false);
        }

        private void CFrmTopNews_Load(object sender, EventArgs e)
        {
            if (SendTPNewsBCastRequestEvnt != null)
            {
                SendTPNewsBCastRequestEvnt(TERMINAL_TP_NEWSWIRE_SEGMENT_ID, TERMINAL_NEWS_INSTRUMENT_TYPE);
            }
            ProcessNewsinGridView();
        }

        /// <summary>
        /// Asks the news service for the headlines of the scrip (FT code), or of the story (serial number) when the
        /// window was opened for a story, and shows them newest first.
        /// </summary>
        public void ProcessNewsinGridView()
        {
            try
            {
                m_LabelDescription.Text = m_strDescription;
                Text = "Top News : " + m_strDescription;
                m_DataGridViewNews.Rows.Clear();

                string l_strFilter = (0 != m_nFTCode)
                    ? TERMINAL_NEWS_FILTER_FTCODE + "=" + m_nFTCode
                    : TERMINAL_NEWS_FILTER_SERIAL_NO + "=" + m_nFSN;
                tagTerminalNewsRequest l_stRequest = new tagTerminalNewsRequest();
                l_stRequest.UserId = m_stInfoFeedUserLogOnResponse.UserId ?? Encoding.ASCII.GetBytes("");
                l_stRequest.UserKey = null;
                l_stRequest.SegmentId = (int)CCommonConstants.ProfileInfoFeedTypeId.ETKRPLNTPROF;
                l_stRequest.InstrumentType = (int)CCommonConstants.EAVDataType.eTypeHeadline;
                l_stRequest.MsgCode = (short)CCommonConstants.EInfoMessageCode.emcTkrPlntGetHeadline;
                l_stRequest.UserPrivileges = Encoding.ASCII.GetBytes("");
                l_stRequest.FilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);

                DataSet l_objDataSet = new DataSet();
                if (GetNewsserviceDataEvent != null)
                {
                    GetNewsserviceDataEvent(this, l_stRequest, ref l_objDataSet);
                }
                if (null == l_objDataSet || 0 == l_objDataSet.Tables.Count)
                {
                    return;
                }
                DataTable l_objTable = l_objDataSet.Tables[0];
                foreach (DataRow l_objRow in l_objTable.Rows)
                {
                    m_DataGridViewNews.Rows.Insert(0, Column(l_objRow, "sIstDate"), Column(l_objRow, "sIstTime"),
                        Column(l_objRow, "sHeadline"), Column(l_objRow, "sKey"));
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_TOP_NEWS, "ProcessNewsinGridView()", l_objException.Message, 1);
            }
        }

        private static string Column(DataRow f_objRow, string f_strColumn)
        {
            return f_objRow.Table.Columns.Contains(f_strColumn) ? Convert.ToString(f_objRow[f_strColumn]) : "";
        }

        /// <summary>
        /// Adds a ticker news wire story whose FT code list names this window's scrip (a story window takes the
        /// story's serial number). Other messages are left alone (0).
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                TickerPlant_NorviNor.CNorviNorMsg l_objNews = f_objGeneralMessage as TickerPlant_NorviNor.CNorviNorMsg;
                if (null == l_objNews || m_bIsClosed || TERMINAL_TP_NEWSWIRE_SEGMENT_ID != l_objNews.GetSegmentId())
                {
                    return 0;
                }
                bool l_bMine;
                if (0 != m_nFTCode)
                {
                    string l_strFTCodes = Encoding.ASCII.GetString(l_objNews.m_btFTCode).Trim('\0').Trim();
                    l_bMine = Array.IndexOf(l_strFTCodes.Split(new char[] { ',', '|', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries), m_nFTCode.ToString()) >= 0;
                }
                else
                {
                    l_bMine = l_objNews.m_nSerialNo == m_nFSN;
                }
                if (!l_bMine)
                {
                    return 0;
                }
                DateTime l_dtNews = new DateTime(1970, 1, 1).AddSeconds(l_objNews.m_nNewsTime);
                string l_strHeadline = Encoding.ASCII.GetString(l_objNews.m_btCaption).Trim('\0').Trim();
                string l_strKey = l_objNews.m_nSerialNo.ToString();
                MethodInvoker l_objAdd = delegate
                {
                    m_DataGridViewNews.Rows.Insert(0, l_dtNews.ToString("dd MMM yyyy"), l_dtNews.ToString("HH:mm:ss"), l_strHeadline, l_strKey);
                    while (m_DataGridViewNews.Rows.Count > TERMINAL_MAX_ROWS)
                    {
                        m_DataGridViewNews.Rows.RemoveAt(m_DataGridViewNews.Rows.Count - 1);
                    }
                };
                if (InvokeRequired)
                {
                    BeginInvoke(l_objAdd);
                }
                else
                {
                    l_objAdd();
                }
                return 0;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_TOP_NEWS, "ProcessMessage()", l_objException.Message, 1);
                return -1;
            }
        }

        /// <summary>Opens the double-clicked story in the news detail window (the main program's handler).</summary>
        private void m_DataGridViewNews_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || null == m_eventNewsDetail)
            {
                return;
            }
            DataGridViewRow l_objRow = m_DataGridViewNews.Rows[e.RowIndex];
            m_eventNewsDetail(m_strNewsSource == "" ? "TickerNews" : m_strNewsSource, Convert.ToString(l_objRow.Cells["sKey"].Value),
                Convert.ToString(l_objRow.Cells["sHeadline"].Value), this);
        }

        /// <summary>Opens another top news window for the selected story (its key is the story's serial number).</summary>
        private void m_ToolStripMenuItemStoryNews_Click(object sender, EventArgs e)
        {
            if (null == m_DataGridViewNews.CurrentRow || null == m_objEventGetTopNewsFromDeatilWindow)
            {
                return;
            }
            int l_nSerialNo;
            if (int.TryParse(Convert.ToString(m_DataGridViewNews.CurrentRow.Cells["sKey"].Value), out l_nSerialNo))
            {
                m_objEventGetTopNewsFromDeatilWindow(l_nSerialNo, 0, Convert.ToString(m_DataGridViewNews.CurrentRow.Cells["sHeadline"].Value), this);
            }
        }

        /// <summary>Links the window to the market watch selection (or unlinks it).</summary>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            if (!IsLinkTopNews)
            {
                IsLinkTopNews = true;
                AttachLinkEvent(this);
                m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
            }
            else
            {
                IsLinkTopNews = false;
                AttachUnLinkEvent(this);
                m_ToolStripMenuItemLinkUnlink.Text = "Link";
            }
        }

        private void CFrmTopNews_Activated(object sender, EventArgs e)
        {
            ProcessZOrderChangeOnActivate(this);
        }

        private void CFrmTopNews_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bIsClosed)
            {
                return;
            }
            m_bIsClosed = true;
            if (SendTPNewsDelBCastRequestEvnt != null)
            {
                SendTPNewsDelBCastRequestEvnt(TERMINAL_TP_NEWSWIRE_SEGMENT_ID, TERMINAL_NEWS_INSTRUMENT_TYPE);
            }
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }

        private void CFrmTopNews_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProcessWindowStatus(this);
        }
    }
}
