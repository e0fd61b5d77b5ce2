/*
 * Builds the rows of the filtered news grid and its pinned static grid for one page of a news data
 * set, and maps between source ids, source names and headline types. FillNewsInGridView takes one
 * of two paths: a filtering path that loads the filter XML and passes rows through a per-source
 * filter and colour step, or a plain paging path. Both paths build rows into a schema copy of
 * m_objDataSetNews and then split the top rows off into m_objDataTableStaticNews. It calls
 * GetNewsType and GetNewsSource for each row and shares form state such as m_nCurrentPage,
 * m_nNewsPerPage, the column metadata in m_objColumnInfo and both grids. SetCounterInfo and
 * ChangeCounterInfo write the page counter text, and LoadPrefrences reads the per-user preference
 * file to style the heading and the static grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;

namespace NorviNor
{
    /// <summary>
    /// CFrmFilteredNewsBuzz shows the filtered News Buzz of the news sources (Dow jones, Lorvadex...).
    /// </summary>
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Methods

        #region FillNewsInGridView

        /// <summary>
        /// FillNewsInGridView is a method, filling news in data grid.
        /// </summary>
        /// <param name="f_nTopItemIndex">Index of the first news item.</param>
        /// <param name="f_nLoopCount">Number of news items to fill.</param>
        /// <param name="f_DataSetDJNews">News data.</param>
        /// <param name="f_nFirstRowIndex">First row number.</param>
        /// <param name="f_nLastRowIndex">Last row number.</param>
        /// <returns>Returns 0, if executed Successfully else -1.</returns>
        private short FillNewsInGridView(int f_nTopItemIndex, int f_nLoopCount, DataSet f_DataSetDJNews, ref int f_nFirstRowIndex, ref int f_nLastRowIndex)
        {
            // f_nTopItemIndex is treated as 1-based: row f_nTopItemIndex - 1 of table 0 is the
            // first one read, and the next f_nLoopCount rows follow it. Any exception in the body
            // is logged and turns into -1. That includes an index past the table's end or a
            // missing column on an unchecked read. Because both grids are unbound early, a failure
            // can leave them unbound.
            try
            {
                // An empty data set, or a first table with no rows, skips everything. The grids,
                // the shared tables and both ref indexes stay as they were, and 0 is still
                // returned.
                if (f_DataSetDJNews.Tables.Count > 0)
                {
                    if (f_DataSetDJNews.Tables[0].Rows.Count > 0)
                    {
                        int i = 0;
                        // Both grids are unbound before any table they show is changed. Their
                        // bindings are set again near the end, once the page and static tables
                        // hold their final rows.
                        m_DataGridViewNews.DataSource = null;
                        m_DataGridViewStaticNews.DataSource = null;
                        // This part is to find the the Starting and the ending row number
                        
                        if (f_DataSetDJNews.Tables[0].Columns.Contains("RowNumber") == true)
                        {
                            // i is still 0 here, so this reads the RowNumber of the first row on
                            // the page, and a blank cell falls back to 1. For example,
                            // f_nTopItemIndex 21 reads the cell at row index 20.
                            if (f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["RowNumber"].ToString() != "")
                            {
                                f_nFirstRowIndex = Convert.ToInt32(f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["RowNumber"].ToString());
                            }
                            else
                            {
                                f_nFirstRowIndex = 1;
                            }
                        }
                        if (f_DataSetDJNews.Tables[0].Columns.Contains("RowNumber") == true)
                        {
                            // The last row on the page sits at index f_nTopItemIndex +
                            // f_nLoopCount - 2. For example, a top index of 21 and a count of 20
                            // give index 39, and a blank RowNumber there falls back to 50. Without
                            // a RowNumber column, neither ref index is touched.
                            if (f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i + f_nLoopCount - 1 - 1]["RowNumber"].ToString() != "")
                            {
                                f_nLastRowIndex = Convert.ToInt32(f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i + f_nLoopCount - 1 - 1]["RowNumber"].ToString());
                            }
                            else
                            {
                                f_nLastRowIndex = 50;
                            }
                        }

                        DataSet l_FilterDataSet = new DataSet();
                        // Clone copies only the schema of m_objDataSetNews, so the page rows start
                        // from an empty table with the same columns. The empty DataSet created
                        // just above is discarded.
                        l_FilterDataSet = m_objDataSetNews.Clone();
                        // These four columns are added when the cloned schema lacks them. The
                        // header switches below write into them by name, and writing to a missing
                        // column would throw.
                        if (!l_FilterDataSet.Tables[0].Columns.Contains("sNewsType"))
                            l_FilterDataSet.Tables[0].Columns.Add("sNewsType");
                        if (!l_FilterDataSet.Tables[0].Columns.Contains("sCompanyName"))
                            l_FilterDataSet.Tables[0].Columns.Add("sCompanyName");
                        if (!l_FilterDataSet.Tables[0].Columns.Contains("NewsSourceId"))
                            l_FilterDataSet.Tables[0].Columns.Add("NewsSourceId");
                        if (!l_FilterDataSet.Tables[0].Columns.Contains("nNoOfAttachment"))
                            l_FilterDataSet.Tables[0].Columns.Add("nNoOfAttachment");

                     
                        // A FilterName of ALL takes the filtering path, which consults the filter
                        // XML and builds colour entries per row. Any other filter name takes the
                        // plain paging path in the else branch.
                        if (FilterName == "ALL")
                        {
                            m_PanelTempForPaint.BringToFront();
                            if (m_objColorArray != null)
                            {
                                m_objColorArray = null;
                            }
                            // The colour array is rebuilt on every fill, sized m_nNewsPerPage rows
                            // by 9 entries, and m_nCountRow restarts at 0 with it. Nothing from an
                            // earlier page's array is kept.
                            m_nCountRow = 0;
                            m_objColorArray = new object[m_nNewsPerPage, 9];
                            XmlDocument objXMLFilter = new XmlDocument();
                            // With no resolver set, loading the filter file resolves no external
                            // resources. If the file is missing, the document stays empty and its
                            // DocumentElement is null. Every source case below then skips its
                            // filter and colour calls, but the row is still added.
                            objXMLFilter.XmlResolver = null;
                            if (File.Exists(m_strNewsFilterFilePath))
                            {
                                objXMLFilter.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            }
                            // Each pass reads one source row at index f_nTopItemIndex + i - 1.
                            // Every field read on this path checks its column first, so a missing
                            // column leaves that value empty, or 0 for the attachment count.
                            for (i = 0; i < f_nLoopCount; i++)
                            {
                                string strHeadLine = "";
                                string strRowKey = "";
                                string strRowCategoryId = "";
                                string strCompanyName = "";
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("sHeadline"))
                                {
                                    strHeadLine = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sHeadline"].ToString();
                                }
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("sKey"))
                                {
                                    strRowKey = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sKey"].ToString();
                                }
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("sCompanyName"))
                                {
                                    strCompanyName = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCompanyName"].ToString();
                                }
                                int nRowNoOfAttachment = 0;
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("nNoOfAttachment"))
                                {
                                    string strRowNoOfAttachment = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["nNoOfAttachment"].ToString();
                                    // DBNull and empty cells both give an empty string from
                                    // ToString. Either case leaves the count at 0 instead of
                                    // reaching Convert.ToInt32.
                                    if (strRowNoOfAttachment != string.Empty)
                                        nRowNoOfAttachment = Convert.ToInt32(strRowNoOfAttachment);
                                }
                                // The filter node name in the XML depends on the source: DJNews,
                                // NorviNor, TPContentsNews, PTINews, AgriWatchNews or BSENews. A
                                // source that matches no case gets no filtering and no colour
                                // entry, but its row is still added.
                                switch (NewsSource)
                                {
                                    case "DowJones":
                                        // Every source case reads sCategory the same way.
                                        // strRowCategoryId stays empty when the column is absent,
                                        // and that empty value also feeds GetNewsType below.
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                        { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                        // The filter and colour calls run only when the filter
                                        // document loaded. SelectSingleNode returns null when the
                                        // source's node is absent, and that null is passed on to
                                        // the filter method unchanged.
                                        if (objXMLFilter.DocumentElement != null)
                                        {
                                            XmlNode ObjXmlNodeList;
                                            ObjXmlNodeList = objXMLFilter.DocumentElement.SelectSingleNode("DJNews");
                                           
                                            // Both calls receive the row key. Without an sKey
                                            // column, an empty key is passed for every row of the
                                            // page.
                                            AllFiltersDowJones(strRowCategoryId, strRowKey, strHeadLine, ObjXmlNodeList);
                                            WriteInColorArrayList(strRowKey);
                                        }
                                        break;
                                    case "TickerNews":
                                        {
                                            // This source passes five row fields to its filter:
                                            // category, subcategory, sFTCode, sector code and
                                            // house code. Each one is an empty string when its
                                            // column is missing.
                                            string strRowCategory_SubCategory = "";
                                            string strRowFTCode = "";
                                            string strRowSectorCode = "";
                                            string strRowHouseCode = "";

                                            
                                            if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                            { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                            if (f_DataSetDJNews.Tables[0].Columns.Contains("sSubCategory"))
                                            { strRowCategory_SubCategory = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sSubCategory"].ToString(); }
                                            if (f_DataSetDJNews.Tables[0].Columns.Contains("sFTCode"))
                                            { strRowFTCode = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sFTCode"].ToString(); }
                                            if (f_DataSetDJNews.Tables[0].Columns.Contains("sSectorCode"))
                                            { strRowSectorCode = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sSectorCode"].ToString(); }
                                            if (f_DataSetDJNews.Tables[0].Columns.Contains("sHouseCode"))
                                            { strRowHouseCode = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sHouseCode"].ToString(); }

                                            
                                            if (objXMLFilter.DocumentElement != null)
                                            {
                                                XmlNode ObjXmlNodeListTicker_Plant;
                                                ObjXmlNodeListTicker_Plant = objXMLFilter.DocumentElement.SelectSingleNode("NorviNor");
                                              
                                                AllFiltersLorvaDex(strRowCategoryId, strRowCategory_SubCategory, strRowFTCode, strRowSectorCode,
                                                    strRowHouseCode, strRowKey, strHeadLine, ObjXmlNodeListTicker_Plant);
                                                WriteInColorArrayList(strRowKey);
                                            }
                                        }
                                        break;
                                    case "Moneylife":
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                        { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                        if (objXMLFilter.DocumentElement != null)
                                        {
                                            XmlNode ObjXmlNodeList;
                                            ObjXmlNodeList = objXMLFilter.DocumentElement.SelectSingleNode("TPContentsNews");
                                            AllFiltersTPContents(strRowCategoryId, strRowKey, strHeadLine, ObjXmlNodeList);
                                            WriteInColorArrayList(strRowKey);
                                        }
                                        break;
                                    case "PTI":
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                        { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                        if (objXMLFilter.DocumentElement != null)
                                        {
                                            XmlNode ObjXmlNodeList;
                                            ObjXmlNodeList = objXMLFilter.DocumentElement.SelectSingleNode("PTINews");
                                            AllFiltersPTI(strRowCategoryId, strRowKey, strHeadLine, ObjXmlNodeList);
                                            WriteInColorArrayList(strRowKey);
                                        }
                                        break;
                                    case "AgriWatch":
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                        { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                        // Unlike the other reads on this path, the subcategory
                                        // here has no column check. This source therefore needs an
                                        // sSubCategory column in the data set.
                                        string l_strSubCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sSubCategory"].ToString();
                                        if (objXMLFilter.DocumentElement != null)
                                        {
                                            XmlNode ObjXmlNodeList;
                                            ObjXmlNodeList = objXMLFilter.DocumentElement.SelectSingleNode("AgriWatchNews");
                                            AllFiltersAgriWatch(strRowCategoryId, l_strSubCategoryId, strRowKey, strHeadLine, ObjXmlNodeList);
                                            WriteInColorArrayList(strRowKey);
                                        }
                                        break;
                                    case "BSE":
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sCategory"))
                                        { strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString(); }
                                        if (f_DataSetDJNews.Tables[0].Columns.Contains("sSubCategory"))
                                        { string l_strSubCategory = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sSubCategory"].ToString(); }
                                        if (objXMLFilter.DocumentElement != null)
                                        {
                                            XmlNode ObjXmlNodeList;
                                            ObjXmlNodeList = objXMLFilter.DocumentElement.SelectSingleNode("BSENews");
                                            AllFiltersBSENEWS(strRowCategoryId, strRowKey, strHeadLine, ObjXmlNodeList);
                                            WriteInColorArrayList(strRowKey);
                                        }
                                        break;
                                    
                                }
                                // Date and time are read after the source switch. They go only
                                // into the grid row and are not passed to any filter.
                                string strISTDate = "";
                                string strISTTime = "";
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("sIstDate"))
                                { strISTDate = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sIstDate"].ToString(); }
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("sIstTime"))
                                { strISTTime = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sIstTime"].ToString(); }
                                int l_nNewsType;
                                // strRowCategoryId is set only inside the source cases. For a
                                // source with no matching case it is still empty when the headline
                                // type is worked out.
                                GetNewsType(strHeadLine, strRowCategoryId, out l_nNewsType);
                                // For a single source, the row shows that source's name. When
                                // NewsSource is ALL, the row's NewsSourceId is mapped to a name
                                // instead, and an id that GetNewsSource does not know leaves the
                                // name as ALL. Without a NewsSourceId column, the id passed is 0.
                                string strNewsSource = NewsSource;
                                if (NewsSource == "ALL")
                                {
                                    int l_nNewsSourceID = 0;
                                    if (f_DataSetDJNews.Tables[0].Columns.Contains("NewsSourceId"))
                                    {
                                        l_nNewsSourceID = Convert.ToInt32(f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["NewsSourceId"]);
                                    }
                                    GetNewsSource(l_nNewsSourceID, ref strNewsSource);
                                }

                                DataRow l_RowTemp = l_FilterDataSet.Tables[0].NewRow();
                                // Rows are built only when the grid already has columns. The loop
                                // reads m_DataGridViewNews.Columns[j] for each selected column, so
                                // the grid must hold at least m_nNoOfSelectedColumns columns. Only
                                // cells whose header is shown get a value; the other cells stay
                                // DBNull.
                                if (m_DataGridViewNews.Columns.Count > 0)
                                {
                                    for (int j = 0; j < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                                    {
                                        string headerText = m_DataGridViewNews.Columns[j].HeaderText;
                                        switch (headerText)
                                        {
                                            case "Date":
                                                l_RowTemp["sIstDate"] = strISTDate;
                                                break;
                                            case "Time":
                                                // The IST suffix is added only when the time zone
                                                // offset constant is 0. For example, 10:15 becomes
                                                // "10:15 IST"; otherwise the time is shown as read.
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                    l_RowTemp["sIstTime"] = strISTTime + " IST";
                                                else
                                                    l_RowTemp["sIstTime"] = strISTTime;
                                                break;
                                            case "Subject":
                                                l_RowTemp["sHeadline"] = strHeadLine;
                                                break;
                                            case "Source":
                                                // The NewsSourceId cell receives the source name
                                                // string worked out above rather than the numeric
                                                // id.
                                                l_RowTemp["NewsSourceId"] = strNewsSource;
                                                break;
                                            case "Key":
                                                l_RowTemp["sKey"] = strRowKey;
                                                break;
                                            case "NewsType":
                                                l_RowTemp["sNewsType"] = l_nNewsType;
                                                break;
                                            case "Attachment":
                                                // A count of 0 leaves the cell DBNull, so rows
                                                // without attachments show a blank attachment cell.
                                                if (nRowNoOfAttachment > 0)
                                                    l_RowTemp["nNoOfAttachment"] = nRowNoOfAttachment;
                                                break;
                                            case "Company":
                                                l_RowTemp["sCompanyName"] = strCompanyName;
                                                break;
                                        }
                                    }
                                    // Rows are added only inside the grid column check. If the
                                    // grid has no columns, the page table stays empty for this
                                    // fill.
                                    l_FilterDataSet.Tables[0].Rows.Add(l_RowTemp);
                                }
                            }
                        }
                        else
                        {
                          

                            // Any new column is appended after the selected ones, starting at slot
                            // m_nNoOfSelectedColumns of the column metadata array.
                            int l_nBaseColIndex = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;

                            bool l_bKeyBool = false;
                            // Each selected column's name bytes are decoded as ASCII and compared
                            // with sKey; a null name is skipped.
                            for (int n = 0; n < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; n++)
                            {
                                if (m_objColumnInfo.m_objColumnAttr[n].m_btName != null && System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[n].m_btName) == "sKey")
                                {
                                    l_bKeyBool = true;
                                }
                            }
                            // When sKey is not among the selected columns, Key and NewsType grid
                            // columns are added. Each gets metadata at the next slot, and the
                            // selected count grows by one per column. For example, 5 selected
                            // columns without sKey put Key in slot 5 and NewsType in slot 6,
                            // leaving the count at 7. The header loops below then visit both new
                            // columns. The metadata array must have room for these extra slots.
                            if (l_bKeyBool == false)
                            {
                                if (m_DataGridViewNews.Columns.Contains("sKey") == false)
                                {
                                    m_DataGridViewNews.Columns.Add("sKey", "Key");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sKey");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_nColoumnId = Convert.ToInt16(ColumnStructConstants.ENM_CM_COLUMN_INDEX.CM_COLUMN_BUZZ_NEWS_KEY);
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = l_nBaseColIndex;
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_nWidth = 80;
                                    l_nBaseColIndex++;
                                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                                }
                                if (m_DataGridViewNews.Columns.Contains("sNewsType") == false)
                                {
                                    m_DataGridViewNews.Columns.Add("sNewsType", "NewsType");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sNewsType");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_nColoumnId = Convert.ToInt16(ColumnStructConstants.ENM_CM_COLUMN_INDEX.CM_COLUMN_BUZZ_NEWS_TYPE);
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("NewsType");
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = l_nBaseColIndex;
                                    m_objColumnInfo.m_objColumnAttr[l_nBaseColIndex].m_nWidth = 80;
                                    l_nBaseColIndex++;
                                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                                }
                                
                            }
                            
                            // With m_bSelectFieldApply set, the loop index starts one page further
                            // on for each earlier page. For example, page 3 with 20 news per page
                            // starts i at 40, so reading begins at row index f_nTopItemIndex + 39.
                            // Otherwise i starts at 0.
                            int l_nStartingCountOfTopItem = 0;
                            if (m_bSelectFieldApply == true)
                            {
                                l_nStartingCountOfTopItem = (m_nCurrentPage * m_nNewsPerPage) - m_nNewsPerPage;
                            }
                            // The loop runs at most f_nLoopCount times from the start offset, and
                            // it stops early at the end of the table.
                            for (i = l_nStartingCountOfTopItem; i < l_nStartingCountOfTopItem + f_nLoopCount; i++)
                            {
                                // The loop stops once the row read below would pass the table's row count.
                                if (f_nTopItemIndex + i - 1 >= f_DataSetDJNews.Tables[0].Rows.Count)
                                {
                                    break;
                                }
                                // This path reads sKey, sIstDate, sIstTime, sHeadline, sCategory
                                // and sCompanyName without column checks. The source table must
                                // have all six; a missing one throws, and the method returns -1.
                                string strRowKey = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sKey"].ToString();
                                string strISTDate = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sIstDate"].ToString();
                                string strISTTime = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sIstTime"].ToString();
                                string strHeadLine = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sHeadline"].ToString();
                                string strRowCategoryId = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCategory"].ToString();
                                string strCompanyName = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["sCompanyName"].ToString();
                                int nRowNoOfAttachment = 0;
                                // The attachment column is optional on this path, and a blank cell
                                // keeps the count at 0.
                                if (f_DataSetDJNews.Tables[0].Columns.Contains("nNoOfAttachment") == true && f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["nNoOfAttachment"] != null)
                                {
                                    String strRowNoOfAttachment = f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["nNoOfAttachment"].ToString();
                                    if (strRowNoOfAttachment != string.Empty)
                                    {
                                        nRowNoOfAttachment = Convert.ToInt32(strRowNoOfAttachment);
                                    }
                                }
                                // Carriage returns are stripped from the headline before it is
                                // typed and shown. For example, "Up\r\nDown" becomes "Up\nDown".
                                // The filtering path keeps the headline exactly as read.
                                if (strHeadLine.Contains("\r") == true)
                                {
                                    strHeadLine = strHeadLine.Replace("\r", "");
                                }
                                int l_nNewsType;
                                GetNewsType(strHeadLine, strRowCategoryId, out l_nNewsType);
                                string strNewsSource = NewsSource;
                                if (NewsSource == "ALL")
                                {
                                    // NewsSourceId is read here without a column check. With
                                    // NewsSource set to ALL, the column must exist and hold a
                                    // value that Convert.ToInt32 accepts.
                                    int l_nNewsSourceID = Convert.ToInt32(f_DataSetDJNews.Tables[0].Rows[f_nTopItemIndex + i - 1]["NewsSourceId"]);
                                    GetNewsSource(l_nNewsSourceID, ref strNewsSource);
                                }

                                DataRow l_RowTemp = l_FilterDataSet.Tables[0].NewRow();
                                if (m_DataGridViewNews.Columns.Count > 0)
                                {
                                    for (int j = 0; j < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                                    {
                                        string headerText = m_DataGridViewNews.Columns[j].HeaderText;
                                        switch (headerText)
                                        {
                                            case "Date":
                                                l_RowTemp["sIstDate"] = strISTDate;
                                                break;
                                            case "Time":
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                    l_RowTemp["sIstTime"] = strISTTime + " IST";
                                                else
                                                    l_RowTemp["sIstTime"] = strISTTime;
                                                break;
                                            case "Subject":
                                                l_RowTemp["sHeadline"] = strHeadLine;
                                                break;
                                            case "Source":
                                                l_RowTemp["NewsSourceId"] = strNewsSource;
                                                break;
                                            case "Key":
                                                l_RowTemp["sKey"] = strRowKey;
                                                break;
                                            case "NewsType":
                                                l_RowTemp["sNewsType"] = l_nNewsType;
                                                break;
                                            case "Attachment":
                                                if (Convert.ToInt32(nRowNoOfAttachment) > 0)
                                                {
                                                    l_RowTemp["nNoOfAttachment"] = nRowNoOfAttachment;
                                                }
                                                break;
                                            case "Company":
                                                l_RowTemp["sCompanyName"] = strCompanyName;
                                                break;
                                        }
                                    }
                                    // While the static table holds rows, a key already in the page
                                    // table is not added a second time. With an empty static
                                    // table, every row built here is added.
                                    if (m_objDataTableStaticNews != null && m_objDataTableStaticNews.Rows.Count > 0)
                                    {
                                        if (!l_FilterDataSet.Tables[0].Rows.Contains(strRowKey))
                                        {
                                            l_FilterDataSet.Tables[0].Rows.Add(l_RowTemp);
                                        }
                                    }
                                    else
                                    {
                                        l_FilterDataSet.Tables[0].Rows.Add(l_RowTemp);
                                    }
                                }
                            }
                        }
                        // The previous page table is emptied before the field is pointed at the
                        // new one, so rows from the last fill do not linger in it.
                        m_objDataTableTemp.Clear();


                        // m_objDataTableStaticNews must be non-null from here on, because its row
                        // count is read without a null check.
                        if( m_nCurrentPage == 1 && m_objDataTableStaticNews.Rows.Count==0)
                            m_objDataTableStaticNews.Clear();

                        // From here on, m_objDataTableTemp and the page table are the same object.
                        // Rows removed from l_FilterDataSet.Tables[0] below also disappear from
                        // m_objDataTableTemp.
                        m_objDataTableTemp = l_FilterDataSet.Tables[0];

                        // A primary key on sKey is needed because Rows.Contains and Rows.Find with
                        // a key value throw on a table without one. The key is set only when the
                        // table has no constraints yet.
                        if (m_objDataTableTemp.Constraints.Count == 0)
                        {
                        m_objDataTableTemp.PrimaryKey = new DataColumn[] { l_FilterDataSet.Tables[0].Columns["sKey"] };
                        }
                        // The static table gets the same sKey key, so the Contains lookups on it
                        // below can find rows by key.
                        if (m_objDataTableStaticNews.Constraints.Count == 0)
                        {
                            m_objDataTableStaticNews.PrimaryKey = new DataColumn[] { m_objDataTableStaticNews.Columns["sKey"] };
                        }
                        //Add top records to Static news datatable
                        if (m_nCurrentPage == 1 && m_objDataTableStaticNews.Rows.Count == 0)
                        {
                            if (m_objDataTableStaticNews.Rows.Count == 0)
                            {
                                // Clone gives an empty table with the page table's columns and
                                // constraints, including the sKey primary key. The Contains checks
                                // in the moves below rely on that key.
                                m_objDataTableStaticNews = m_objDataTableTemp.Clone();
                            }
                            // Top rows move into the static table only while the static panel is
                            // visible. Otherwise the static table stays empty and every row
                            // remains on the page.
                            if (StaticPanelVisible == true)
                            {
                            // With at least StaticNewsCounter rows, that many top rows move
                            // across. Each pass copies row 0 by value through ItemArray, because a
                            // DataRow can belong to only one table. It inserts the copy at
                            // position l_nRecordCount to keep headline order, then removes row 0
                            // so the next row moves up. For example, a counter of 5 and 20 rows
                            // leave 5 static rows and 15 page rows.
                            if (l_FilterDataSet.Tables[0].Rows.Count >= StaticNewsCounter)
                            {
                                    for (int l_nRecordCount = 0; l_nRecordCount < StaticNewsCounter; l_nRecordCount++)
                                {
                                    DataRow objDataRow = m_objDataTableStaticNews.NewRow();
                                    objDataRow.ItemArray = l_FilterDataSet.Tables[0].Rows[0].ItemArray;
                                    if (!m_objDataTableStaticNews.Rows.Contains(objDataRow["sKey"]))
                                    {
                                        m_objDataTableStaticNews.Rows.InsertAt(objDataRow, l_nRecordCount);
                                        l_FilterDataSet.Tables[0].Rows.RemoveAt(0);
                                    }
                                }                               
                            }
                            else
                            {
                                // With fewer rows than StaticNewsCounter, all rows move to the
                                // static table and the page is left empty. The count is taken once
                                // before the loop because each removal shrinks the table. For
                                // example, a counter of 5 and 3 rows move all 3.
                                int nCountts = m_objDataTableTemp.Rows.Count;
                                for (int l_nRecordCount = 0; l_nRecordCount < nCountts; l_nRecordCount++)
                                {
                                    DataRow objDataRow = m_objDataTableStaticNews.NewRow();
                                    objDataRow.ItemArray = l_FilterDataSet.Tables[0].Rows[0].ItemArray;
                                    if (!m_objDataTableStaticNews.Rows.Contains(objDataRow["sKey"]))
                                    {
                                        m_objDataTableStaticNews.Rows.InsertAt(objDataRow, l_nRecordCount);
                                        l_FilterDataSet.Tables[0].Rows.RemoveAt(0);
                                    }
                                }
                            }
                            }
                        }
                        
                        if (l_FilterDataSet.Tables.Count > 0 && l_FilterDataSet.Tables[0].Rows.Count > 0 && l_FilterDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == true && l_FilterDataSet.Tables[0].Columns.Contains("nNoOfAttachment") == true)
                        {
                            for (int l_nIndex = 0; l_nIndex < l_FilterDataSet.Tables[0].Rows.Count; l_nIndex++)
                            {
                                if(l_FilterDataSet.Tables[0].Rows[l_nIndex]["nNoOfAttachment"]!=null
                                && l_FilterDataSet.Tables[0].Rows[l_nIndex]["nNoOfAttachment"].ToString()!="")
                                {
                                    l_FilterDataSet.Tables[0].Rows[l_nIndex]["nNoOfAttachment"] = l_FilterDataSet.Tables[0].Rows[l_nIndex]["nNoOfAttachment"];   
                                }
                            }
                        }
                       
                        // Any key shown in the static table is removed from the page table, so a
                        // headline in the static grid is not listed again on the page. Find
                        // locates the row by its primary key, and the row at that index is then
                        // removed.
                        if (StaticPanelVisible == true && m_objDataTableStaticNews.Rows.Count > 0)
                        {
                            for (int l_nIndex = 0; l_nIndex < m_objDataTableStaticNews.Rows.Count; l_nIndex++)
                            {
                                string l_strKey = m_objDataTableStaticNews.Rows[l_nIndex]["sKey"].ToString();
                                if (l_FilterDataSet.Tables[0].Rows.Contains(l_strKey) == true)
                                {
                                    l_FilterDataSet.Tables[0].Rows.RemoveAt(l_FilterDataSet.Tables[0].Rows.IndexOf(l_FilterDataSet.Tables[0].Rows.Find(l_strKey)));
                                }
                            }
                        }


                        // The page grid is bound only after rows have been moved and removed, so
                        // it shows the final page set.
                        if (m_DataGridViewNews.DataSource == null)
                        {
                            m_DataGridViewNews.DataSource = l_FilterDataSet.Tables[0];
                        }
                        // The static grid is rebound when it is unbound or when the static table
                        // has rows. Rebinding matters because the static table field may have been
                        // replaced by a new clone above.
                        if (m_DataGridViewStaticNews.DataSource == null || m_objDataTableStaticNews.Rows.Count > 0)
                        {
                            m_DataGridViewStaticNews.DataSource = m_objDataTableStaticNews;
                        }

                        // Binding can leave a row selected. Clearing the first selected row means
                        // no headline appears highlighted after a fill.
                        if (m_DataGridViewNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                // Failures are logged as critical and reported as -1. Ref indexes that were set
                // before the failure keep their new values.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " FillNewsInGridView()",
                    e.Message,
                    (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// AddItem is a method, to fill a news item row for the news grid.
        /// </summary>
        /// <param name="f_nRowIndex">Row index.</param>
        /// <param name="f_strRowKey">News key.</param>
        /// <param name="f_nNewsType">News type.</param>
        /// <param name="f_strIstDate">News date.</param>
        /// <param name="f_strIstTime">News time.</param>
        /// <param name="f_strHeadLine">News headline.</param>
        /// <param name="f_strNewsSource">News source.</param>
        /// <returns>Returns 0.</returns>
        private short AddItem(int f_nRowIndex, string f_strRowKey, int f_nNewsType, string f_strIstDate, string f_strIstTime,
            string f_strHeadLine, string f_strNewsSource)
        {
            // Builds a row in the first table of m_objDataSetNews and fills only the Date, Time,
            // Subject and Source cells whose headers are among the selected columns. Errors are
            // logged as non-critical, and 0 is returned either way.
            try
            {
                    DataRow l_objDataRowNews = m_objDataSetNews.Tables[0].NewRow();
                    for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        // The bounds check stops a selected count larger than the grid's column
                        // count from indexing past the last column.
                        if (m_DataGridViewNews.Columns.Count > i)
                        {
                            string headerText = m_DataGridViewNews.Columns[i].HeaderText;
                            switch (headerText)
                            {
                                case "Date":
                                    l_objDataRowNews["sIstDate"] = f_strIstDate;
                                    break;
                                case "Time":
                                    // The same IST rule applies as for the page rows: the suffix
                                    // appears only when the offset constant is 0.
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        l_objDataRowNews["sIstTime"] = f_strIstTime + " IST";
                                    else
                                        l_objDataRowNews["sIstTime"] = f_strIstTime;
                                    break;
                                case "Subject":
                                    l_objDataRowNews["sHeadline"] = f_strHeadLine;
                                    break;
                                case "Source":
                                    l_objDataRowNews["NewsSourceId"] = f_strNewsSource;
                                    break;
                            }

                        }
                    }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddItem()", e.Message, (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_NON_CRITICAL_ERROR);
            }
            return 0;
        }

        #endregion

        #region Support Method

        /// <summary>
        /// GetNewsType is a method, to find the type of news.
        /// </summary>
        /// <param name="f_strHeadline">News headline.</param>
        /// <param name="f_strCategoryId">News category.</param>
        /// <param name="f_nNewsTpye">News type.</param>
        /// <returns>Returns 0, if executed Successfully else -1.</returns>
        private short GetNewsType(string f_strHeadline, string f_strCategoryId, out int f_nNewsTpye)
        {
            // Returns type 1, 2 or 3 through the out value. It branches on the m_strNewsSource
            // field, not on the NewsSource value its caller switches on. Any source other than the
            // three checked gets type 1.
            try
            {
                if (m_strNewsSource == "DowJones")
                {
                    // For this source the headline prefix decides the type: "*" gives 2, "=" gives
                    // 3 and anything else gives 1. For example, "*Rates cut" gives 2.
                    if (f_strHeadline.StartsWith("*"))
                    {
                        f_nNewsTpye = 2;
                    }
                    else if (f_strHeadline.StartsWith("="))
                    {
                        f_nNewsTpye = 3;
                    }
                    else
                    {
                        f_nNewsTpye = 1;
                    }
                }
                else if (m_strNewsSource == "TickerNews")
                {

                    // Here the category decides the type: a category containing T/ONE or P/ONE
                    // gives 2, anything else gives 1. An empty category gives 1.
                    if (f_strCategoryId.Contains("T/ONE") || f_strCategoryId.Contains("P/ONE"))
                    {
                        f_nNewsTpye = 2;
                    }
                    else
                    {
                        f_nNewsTpye = 1;
                    }
                }
                else if (m_strNewsSource == "ALL")
                {
                    // For ALL both rules combine, and the type-2 test runs first. A category
                    // containing T/ONE therefore gives 2 even when the headline starts with "=".
                    // For example, "=ABC" with an empty category gives 3.
                    if (f_strHeadline.StartsWith("*") || f_strCategoryId.Contains("T/ONE") || f_strCategoryId.Contains("P/ONE"))
                    {
                        f_nNewsTpye = 2;
                    }
                    else if (f_strHeadline.StartsWith("="))
                    {
                        f_nNewsTpye = 3;
                    }
                    else
                    {
                        f_nNewsTpye = 1;
                    }
                }
                else
                {
                    f_nNewsTpye = 1;
                }
                return 0;
            }
            catch (Exception e)
            {
                // The out value must be set on every path. A failure, such as a null headline,
                // yields type 0 together with the -1 result.
                f_nNewsTpye = 0;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNewsType()", e.Message,
                    (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// GetNewsSource is a method, to get the source of news.
        /// </summary>
        /// <param name="f_nNewsSourceId">News source id.</param>
        /// <param name="f_strNewsSource">News source name.</param>
        public void GetNewsSource(int f_nNewsSourceId, ref string f_strNewsSource)
        {
            try
            {
                // Maps each news source id to the name string that the rest of the form compares
                // against. An id matching no case leaves the ref string as it was passed in.
                // GetNewsSourceId below holds the reverse mapping, so a new source needs a case in
                // both methods.
                switch (f_nNewsSourceId)
                {
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_ALL:
                        f_strNewsSource = "ALL";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_DOW_JONES:
                        f_strNewsSource = "DowJones";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_AGRI_WATCH:
                        f_strNewsSource = "AgriWatch";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_PTI:
                        f_strNewsSource = "PTI";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_LORVADEX:
                        f_strNewsSource = "TickerNews";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_MONEYLILFE:
                        f_strNewsSource = "Moneylife";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_BSE:
                        f_strNewsSource = "BSE";
                        break;
                    case (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_CMOTS:
                        f_strNewsSource = "CMOTS";
                        break;
                }
            }
            catch (Exception e)
            {
                f_strNewsSource = "";
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNewsSource()", e.Message,
                    (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// GetNewsSourceId is a method, to get the news source Id.
        /// </summary>
        /// <param name="f_strNewsSource">News source name.</param>
        /// <param name="f_nNewsSourceID">News source id.</param>
        private void GetNewsSourceId(string f_strNewsSource, ref int f_nNewsSourceID)
        {
            try
            {
                // This is the reverse of GetNewsSource, with the same eight pairs. An unknown name
                // leaves the ref id unchanged.
                switch (f_strNewsSource)
                {
                    case "ALL":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_ALL;
                        break;
                    case "DowJones":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_DOW_JONES;
                        break;
                    case "AgriWatch":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_AGRI_WATCH;
                        break;
                    case "PTI":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_PTI;
                        break;
                    case "TickerNews":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_LORVADEX;
                        break;
                    case "Moneylife":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_MONEYLILFE;
                        break;
                    case "BSE":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_BSE;
                        break;
                    case "CMOTS":
                        f_nNewsSourceID = (int)CCommonConstants.ENM_NEWS_SOURCE_ID.NEWS_SOURCE_CMOTS;
                        break;
                }
            }
            catch (Exception e)
            {
                f_nNewsSourceID = 0;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNewsSourceId()", e.Message,
                    (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
            }
        }

        /// <summary>
        /// SetCounterInfo is a method, to set counter information.
        /// </summary>
        /// <param name="f_nFirstIndex">First row number.</param>
        /// <param name="f_nLastRowIndex">Last row number.</param>
        /// <param name="f_nTotalCount">Total number of news.</param>
        /// <returns>Returns 0, if executed Successfully else -1.</returns>
        private short SetCounterInfo(int f_nFirstIndex, int f_nLastRowIndex, int f_nTotalCount)
        {
            try
            {
                // A total of 0 resets m_nCurrentPage to 0 and shows "0 To 0 Of 0", whatever
                // indexes came in. The page number is reset before EnableDisableButton is called.
                if (f_nTotalCount == 0)
                {
                    m_nCurrentPage = 0;
                    f_nFirstIndex = 0;
                    f_nLastRowIndex = 0;
                }

                // For example, 21, 40 and 95 give "21 To 40 Of 95".
                m_TxtBoxNewsCounter.Text = f_nFirstIndex.ToString() + " To " + f_nLastRowIndex.ToString() + " Of " + f_nTotalCount.ToString();
                EnableDisableButton();
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetCounterInfo()", e.Message, (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// ChangeCounterInfo is a method, to change counter information.
        /// </summary>
        /// <param name="f_nFirstIndex">First row number.</param>
        /// <param name="f_nLastIndex">Last row number.</param>
        /// <returns>Returns 0, if executed Successfully else -1.</returns>
        private short ChangeCounterInfo(int f_nFirstIndex, int f_nLastIndex)
        {
            try
            {
                // Unlike SetCounterInfo, the total comes from m_nTotalItemCount, and there is no
                // reset and no EnableDisableButton call. For example, 1 and 20 with a total of 57
                // show "1 To 20 Of 57".
                m_TxtBoxNewsCounter.Text = f_nFirstIndex.ToString() + " To " + f_nLastIndex.ToString() +
                    " Of " + m_nTotalItemCount.ToString();
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ChangeCounterInfo()", e.Message, (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// LoadPrefrences is a method, to Load Preferences.
        /// </summary>
        /// <returns>Returns 0, if executed Successfully else -1.</returns>
        private short LoadPrefrences()
        {
            try
            {
                XmlDocument l_xmlDoc = new XmlDocument();
                l_xmlDoc.XmlResolver = null;
                // The preference file sits in a folder named after m_strUserId under the startup
                // path and is parsed as XML text. Malformed or empty content throws, and the
                // method returns -1 before any styling is applied.
                m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
                if (File.Exists(m_strNewsPreferenceFilePath))
                {
                    l_xmlDoc.LoadXml(File.ReadAllText(m_strNewsPreferenceFilePath));
                    XmlElement ObjXmlDocElement = l_xmlDoc.DocumentElement;
                    XmlNode l_objXmlNode = ObjXmlDocElement.SelectSingleNode("News");
                    // With a News node, font settings are read only when a FontSettings child
                    // exists, and a -1 result from the reader is ignored. If that child is
                    // missing, no defaults are applied.
                    if (l_objXmlNode != null)
                    {
                        XmlNode l_objXmlNode2 = l_objXmlNode.SelectSingleNode("FontSettings");
                        if (l_objXmlNode2 != null)
                        {
                            if (ReadFilterXMLNodeFontSetting(l_objXmlNode2) == -1)
                            {
                            }
                        }
                    }
                    else
                    {
                        // Without a News node, the font falls back to a regular 9-point default
                        // before the default colours are set. A missing file sets only the default
                        // colours and leaves FontSetting as it was.
                        FontSetting = new Font("Tahoma", Convert.ToInt32("9"), FontStyle.Regular);
                        if (SetDefaultFontColors() == -1)
                        {
                        }
                    }
                }
                else
                {
                    this.SetDefaultFontColors();

                }
                // The heading is styled from LblBackColor, LblForeColor and LblFont whichever
                // branch ran. The heading panel is then sized to the text box height so the box
                // fits.
                m_TxtBoxHeading.BackColor = LblBackColor;
                m_TxtBoxHeading.ForeColor = LblForeColor;
                m_TxtBoxHeading.Font = LblFont;
                m_PanelHeading.Height = m_TxtBoxHeading.Height;
                this.m_DataGridViewNews.Refresh();
                m_DataGridViewStaticNews.ScrollBars = ScrollBars.None;
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " LoadPrefernces()", e.Message,
                    (short)CCommonConstants.ENM_ERROR_LEVEL.TERMINAL_CRITICAL_ERROR);
                return -1;
            }
        }

        #endregion

        #endregion
    }
}
