using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI;

namespace NorviNor
{
    /// <summary>
    /// Names the news windows use and no file holds; no file gives their values either. Each is chosen from the ids and
    /// literals the same code uses elsewhere, as said beside it.
    /// </summary>
    public class CCommonNewsConstants
    {
        /// <summary>
        /// News source ids of the news service: Dow Jones 1, TickerNews 2, PTI 3, AgriWatch 4, all sources 5, BSE 6,
        /// Moneylife 7, CMOTS 8 (the ids the user filter code sends, CFrmFilteredNewsBuzz.ReadFilterXml.cs).
        /// </summary>
        public enum NewsSources
        {
            DOWJONESNEWS = 1,
            NORVINOR = 2,
            PTINEWS = 3,
            AGRIWATCHNEWS = 4,
            ALL = 5,
            BSENEWS = 6,
            TPCONTENTSNEWS = 7,
            CMOTSNEWS = 8
        }
    }

    /// <summary>
    /// The news buzz's BSE news filter flags (on 1, off 0) and the return codes of its checks (0 success, -1 failure).
    /// </summary>
    public class CBSEConstants
    {
        public const short ON = 1;
        public const short OFF = 0;
        public const short FUNCTION_SUCCESS = 0;
        public const short FUNCTION_ERROR = -1;
    }

    /// <summary>
    /// Column ids of the news grid's hidden key and news type columns: the ids the UI base gives the news buzz's key and
    /// news type columns (TERMINAL_COLUMNID_NEWS_BUZZ_KEY 1409, TERMINAL_COLUMNID_NEWS_BUZZ_NEWSTYPE 1410).
    /// </summary>
    public class ColumnStructConstants
    {
        public enum ENM_CM_COLUMN_INDEX
        {
            CM_COLUMN_BUZZ_NEWS_KEY = 1409,
            CM_COLUMN_BUZZ_NEWS_TYPE = 1410
        }
    }

    public partial class CFrmFilteredNewsBuzz
    {
        #region Names of the predefined filter reader (CFrmFilteredNewsBuzz.ReadFilterXmlForPredefinedFilter.cs)

        // Its return codes, and the values the user filter reader (CFrmFilteredNewsBuzz.ReadFilterXml.cs) writes as literals in the
        // same places: the "select" operation code (1), "-1" for "any", the log flag (the UI log, 3), the column and
        // type names of its news tables, the most news a page holds (50) and the date before any news ("01/01/1980").
        private enum OperationReturnValue { Success = 0, Failed = -1, Error = -1 }
        private const int NODE_SELECT_TYPE = 1;
        private const int NODE_SELECT_TYPE_NEW = 1;
        private const string TERMINAL_VARIABLE_NEGATIVE_ONE = "-1";
        private const short LOG_ERROR = 3;
        private const short LOG_VALUE = 3;
        private const string TERMINAL_VARIABLE_ROWNUMBER = "RowNumber";
        private const string TERMINAL_VARIABLE_NEWS_MSG_SYSTEM_INT64 = "System.Int64";
        private const string TERMINAL_VARIABLE_NOOFATTACHMENT = "nNoOfAttachment";
        private const string TERMINAL_VARIABLE_NEWSSOURCEID = "NewsSourceId";
        private const string TERMINAL_VARIABLE_THREAD_NAME = " Thread Name ";
        private const string TERMINAL_VARIABLE_DEFAULT_IST_TIME = "01/01/1980";
        private const int TERMINAL_VARIABLE_NUMBER_OF_NEWS = 50;
        private const int TERMINAL_VARIABLE_ARRAY_INDEX_0 = 0;
        // TickerNews' and Moneylife's "news with attachment" request codes (2 * 100, 7 * 100, as the other sources').
        private const short LORVADEX_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 200;
        private const short LORVADEX_CONTENTS_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 700;

        #endregion

        #region Names of the message router (CFrmFilteredNewsBuzz.ProcessMessageAndOnlineNorviNor.cs)

        // The feed's news segments (CTickerPlantSegmentIds: Dow Jones 6, ticker wire 11, ticker wire company news
        // (Moneylife) 44, CMOTS news 62), the news instrument types (the Dow Jones ones: 1, 2, 3), and the message codes
        // (a ticker wire story 1, as the market watch reads it; a Dow Jones headline 302, the code the Dow Jones news
        // message gives, InfoFeedDOWJONESMsgCode.INFOFEED_DOWJONES_CM_CHANGE_HEADLINE_MSG_CODE).
        private enum eSEGMENT_IDS { eDJNEWSWIRE = 6, eTP_NEWSWIRE = 11, eTP_CONTENTSWIRE = 44, eCMOTSNEWS = 62 }
        private enum e_InstrumentType { eNEWS = 1, eINDEX = 2, eSECTOR = 3 }
        private enum e_MsgType : short { eNEWS = 1, eREPORT = 302 }
        // The privileges the router and the source list check: the feed segment (Dow Jones 6, AgriWatch 29, ticker wire
        // 11) and the privilege (live 1, historical 2, display 3).
        private enum e_FunctionIds : short { eDJNEWSWIRE = 6, eAGRIWATCH_NEWS = 29, eETNOW = 11 }
        private enum e_MenuIds : short { eMENU_LIVE = 1, eMENU_HISTORICAL = 2, eMENU_DISPLAY = 3 }

        #endregion

        // Log flags of its failures: the UI log (3).
        private enum MessageType : short { Exception = 3 }
        private static class ETraceLevel
        {
            public const short ESevere = 3;
            public const short EInfo = 3;
        }
        private static class eERROR_LEVEL
        {
            public const short ERROR_EXCEPTION_LEVEL = 3;
        }
        private static class CTickerPlantErrors
        {
            public const short ERROR_0001 = 3;
            public const short ERROR_0003 = 3;
        }

        /// <summary>
        /// Rows the page fill shows of the fetched news: the page size, the count the service reports, or the rows
        /// fetched (CFrmFilteredNewsBuzz.DisplayRelatedFunc.cs sets it before each fill).
        /// </summary>
        private int m_nItemsPerPage = 0;

        /// <summary>
        /// Enables the paging buttons for the page shown: back (first, previous) beyond the first page, on (next, last)
        /// before the last page the news service reported (m_nLastPage); all off when there are no news.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                if (m_nTotalItemCount <= 0)
                {
                    m_BtnFirstPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    return;
                }
                bool l_bBack = m_nCurrentPage > 1;
                bool l_bOn = m_nCurrentPage < m_nLastPage;
                m_BtnFirstPosition.Enabled = l_bBack;
                m_BtnPrevious.Enabled = l_bBack;
                m_BtnNext.Enabled = l_bOn;
                m_BtnLastPosition.Enabled = l_bOn;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "EnableDisableButton()", ex.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Fills the filter list with "NA" (no filter) and the saved filters of the source: the children of the source's
        /// node in the user's filter file, a predefined one ("X_predef") as "#X" and only while the predefined filter set
        /// still lists it for the source (shown in the window, display location 2 or 3), as the filter manager lists them.
        /// </summary>
        private void GetFiltersName(string f_strNewsSource)
        {
            try
            {
                m_ComboFilterProfile.Items.Add(new CTPCheckComboBoxItemMVT(CUIConstants.TERMINAL_VARIABLE_NA, m_ComboFilterProfile.Items.Count));
                string l_strNodeName = GetFilterNodeName(f_strNewsSource);
                if (l_strNodeName == "" || !File.Exists(m_strNewsFilterFilePath))
                {
                    return;
                }
                XmlDocument l_objXmlDoc = new XmlDocument();
                l_objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlNode l_objSourceNode = l_objXmlDoc.DocumentElement.SelectSingleNode(l_strNodeName);
                if (l_objSourceNode == null)
                {
                    return;
                }
                int l_nNewsSourceId = 0;
                GetNewsSourceId(f_strNewsSource, ref l_nNewsSourceId);
                foreach (XmlNode l_objFilterNode in l_objSourceNode.ChildNodes)
                {
                    if (l_objFilterNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    string l_strName = l_objFilterNode.Name;
                    if (l_strName.EndsWith(CUIConstants.TERMINAL_VARIABLE_PREDEF))
                    {
                        string l_strPredefined = l_strName.Replace(CUIConstants.TERMINAL_VARIABLE_PREDEF, "");
                        if (m_objDataSetPredefinedFilter == null || m_objDataSetPredefinedFilter.Tables.Count == 0)
                        {
                            continue;
                        }
                        DataView l_objView = new DataView(m_objDataSetPredefinedFilter.Tables[0]);
                        l_objView.RowFilter = "nNewsSourceId = " + l_nNewsSourceId + " AND sFilterName = '" + l_strPredefined.Replace("'", "''") + "' AND (nDisplayLocation = 2 OR nDisplayLocation = 3)";
                        if (l_objView.Count == 0)
                        {
                            continue;
                        }
                        l_strName = CUIConstants.TERMINAL_VARIABLE_FILTERS_CLIENT_OPENING_CODE + l_strPredefined;
                    }
                    m_ComboFilterProfile.Items.Add(new CTPCheckComboBoxItemMVT(l_strName, m_ComboFilterProfile.Items.Count));
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetFiltersName()", ex.Message, (short)SeverityLevel.SeverityException);
            }
        }

        // The node of the filter file that holds a source's filters.
        private static string GetFilterNodeName(string f_strNewsSource)
        {
            switch (f_strNewsSource)
            {
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_ALLNEWS_SOURCES: return CUIConstants.RSS_ALLNEWS_NEWS_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_DOWNJONE_SOURCES: return CUIConstants.RSS_DOW_JONE_NEWS_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_NORVINOR: return CUIConstants.RSS_NORVINOR_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_LORVADEX_COMMUNIQUE_NEWS: return CUIConstants.RSS_LORVADEX_COMMUNIQUE_NEWS_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_PTI_SOURCES: return CUIConstants.RSS_PTI_NEWS_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_AGRIWATCH_NEWS_SOURCES: return CUIConstants.RSS_AGRIWATCH_NEWS_SOURCE;
                case CUIConstants.TERMINAL_VARIABLE_TERMINAL_BSE_NEWS: return CUIConstants.RSS_BSE_NEWS_SOURCE;
                case "CMOTS": return "CMOTSNews";
                default: return "";
            }
        }

        /// <summary>
        /// Makes sure the news set has its headline table before the live buffer is cloned from it: when it has none, it
        /// takes the columns of the fetched set's headline table (without rows), or, when nothing was fetched (the
        /// profile-based layout asks for no list), the columns that AddNewsInGridView writes a live story's row with.
        /// </summary>
        private void CheckAndCreateDataSet()
        {
            if (m_objDataSetNews == null)
            {
                m_objDataSetNews = new DataSet();
            }
            if (m_objDataSetNews.Tables.Count == 0)
            {
                if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0)
                {
                    m_objDataSetNews.Tables.Add(m_objDataSetTemp.Tables[0].Clone());
                }
                else
                {
                    DataTable objTable = m_objDataSetNews.Tables.Add();
                    foreach (string strColumn in new string[] { "RowNumber", "sHeadline", "sIstDate", "sIstTime", "sKey", "sCategory", "NewsSourceId" })
                    {
                        objTable.Columns.Add(strColumn);
                    }
                }
            }
        }

        /// <summary>
        /// The context menu's "News Story": opens the story of the selected headline, as a double click on it does, and
        /// marks it read. The headline is selected in the list or, when it is one of the top stories pinned above it, in
        /// the static panel (its right click selects it there and clears the list's selection).
        /// </summary>
        private void m_MenuItemDetailNews_Click(object sender, EventArgs e)
        {
            if (m_DataGridViewNews.SelectedRows.Count > 0)
            {
                DataGridViewRow l_objRow = m_DataGridViewNews.SelectedRows[0];
                int l_nColumn = m_DataGridViewNews.Columns.Contains("sHeadline") ? m_DataGridViewNews.Columns["sHeadline"].Index : 0;
                m_DataGridViewNews_CellContentDoubleClick(m_DataGridViewNews, new DataGridViewCellEventArgs(l_nColumn, l_objRow.Index));
            }
            else if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
            {
                DataGridViewRow l_objRow = m_DataGridViewStaticNews.SelectedRows[0];
                int l_nColumn = m_DataGridViewStaticNews.Columns.Contains("sHeadline") ? m_DataGridViewStaticNews.Columns["sHeadline"].Index : 0;
                m_DataGridViewStaticNews_CellContentDoubleClick(m_DataGridViewStaticNews, new DataGridViewCellEventArgs(l_nColumn, l_objRow.Index));
            }
        }

        /// <summary>
        /// "View Flash News Detail": whether a flash headline opens its story on arrival (m_nFlashNews 1) or not (0).
        /// </summary>
        private void m_menuItemFlashNewsDetail_Click(object sender, EventArgs e)
        {
            m_nFlashNews = (short)(m_menuItemFlashNewsDetail.Checked ? 1 : 0);
        }

        /// <summary>
        /// Shows or hides the title bar: the window's caption (kept in Tag) and its control box, as the other windows do.
        /// </summary>
        private void m_MenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    this.Text = Convert.ToString(this.Tag);
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemTitle_CheckedChanged()", ex.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Shows or hides the label: the heading panel with its text box.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            m_PanelHeading.Visible = m_ToolStripMenuItemLabel.Checked;
            m_bIsLabelVisible = m_ToolStripMenuItemLabel.Checked;
        }

        /// <summary>
        /// Colours the news grid's headline cells by their kind (sNewsType: 2 flash, 3 special, else regular, on even and
        /// odd rows) with the window's colours; the grid then draws them.
        /// </summary>
        private void m_DataGridViewNews_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.RowIndex >= m_DataGridViewNews.Rows.Count || !m_DataGridViewNews.Columns.Contains("sNewsType"))
                {
                    return;
                }
                object l_objType = m_DataGridViewNews.Rows[e.RowIndex].Cells["sNewsType"].Value;
                int l_nNewsType = 1;
                if (l_objType != null && l_objType != DBNull.Value)
                {
                    int.TryParse(l_objType.ToString(), out l_nNewsType);
                }
                if (l_nNewsType == 2)
                {
                    e.CellStyle.ForeColor = FlashNewsForeColor;
                    e.CellStyle.BackColor = FlashNewsBackColor;
                }
                else if (l_nNewsType == 3)
                {
                    e.CellStyle.ForeColor = SpecialNewsForeColor;
                    e.CellStyle.BackColor = SpecialNewsBackColor;
                }
                else if (e.RowIndex % 2 == 0)
                {
                    e.CellStyle.ForeColor = EvenRowForeColor;
                    e.CellStyle.BackColor = EvenRowBackColor;
                }
                else
                {
                    e.CellStyle.ForeColor = OddRowForeColor;
                    e.CellStyle.BackColor = OddRowBackColor;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_DataGridViewNews_CellPainting()", ex.Message, SEVERITY.CRITICAL);
            }
        }
    }

    public partial class CFrmNewsBuzzDetail
    {
        // A story request: the story's key field (as ESubRequest.eNewsKey, 1), the request for a news buzz story
        // (TickerNews, 2, as the window's other story requests use their source's code), subscribing to it (1), and
        // the story as HTML (201, TickerNews' info type, as NEWSBUZZ_INFOTYPE_DOWJONES is 101 for Dow Jones).
        private enum STNEWS_FIELD_INDEX { STNEWS_FLD_KEY = 1 }
        private enum STNEWS_TRAN_CODE : short { STNEWS_REQ_NEWSBUZZ_HEADERS = 2 }
        private enum STNEWS_ACTION_CODE : short { NEWS_ACTION_SUBSCRIBE = 1 }
        private enum STNEWS_INFOTYPE : short { STNEWS_TYPE_HTML = 201 }
    }

    public partial class CFrmNewsFiltersTab
    {
        // The filter window's view flag (on 1) and its log flag (the UI log, 3).
        private enum CFilterViewFlag : short { OFF = 0, ON = 1 }
        private enum LOG_LEVEL : short { ERROR = 3 }
    }

    public partial class CFrmAlertHistoryNews
    {
        // The alert history's return codes (0 success, -1 failure) and log flags (the UI log, 3).
        private enum enmTickerPlant : short
        {
            RETURN_SUCCESS = 0,
            RETURN_FAILURE = -1,
            CONST_TERMINAL_PRIORITY_MIDLEVEL = 3,
            CONST_LORVADEX_INFORMATION = 3
        }
    }
}

namespace TickerPlant_UI
{
    public partial class FrmRSSNews
    {
        // The logged-on user (the folder of the window's temporary story file) and the window's size when shown.
        private string m_strUserId = "";
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
