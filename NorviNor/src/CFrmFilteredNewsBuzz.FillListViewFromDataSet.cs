/*
 * Builds one page of the filtered news grid from a source DataSet and binds it to
 * m_DataGridViewNews. It copies the source schema into a new empty table. It then turns each
 * source row of the requested 1-based range into a new row that fills only the columns the grid
 * currently shows. When FilterName is "ALL", the news filter XML file is loaded and each row also
 * goes through the filter routine for the current NewsSource, with a temporary panel covering the
 * news panel meanwhile. The new table then replaces m_objDataTableTemp. On page 1 it loses any
 * rows already shown in the static news table before it is bound.
 */
using System;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// f_nFirstIndex is 1-based, so source row index is f_nFirstIndex + i - 1. Returns 0 when
        /// the grid was rebuilt or the source was empty, and -1 after logging any exception.
        /// </summary>
        private short FillListViewFromDataSet(int f_nFirstIndex, int f_nLastIndex, DataSet f_DataSet)
        {
            try
            {

                // With no table or no rows, the grid and all fields stay untouched and the method
                // still returns 0.
                if (f_DataSet.Tables.Count > 0 && f_DataSet.Tables[0].Rows.Count > 0)
                {
                    
                    int i = 0;
                    // The range is inclusive, so first 11 and last 20 give 10 rows, read from
                    // source indexes 10 to 19.
                    int l_nTotRows = f_nLastIndex - f_nFirstIndex + 1;
                    // A source with fewer rows than a full page limits the count to what exists: 7
                    // rows with m_nNewsPerPage 25 gives l_nTotRows 7, however large the requested
                    // range was.
                    if (f_DataSet.Tables[0].Rows.Count < m_nNewsPerPage)
                    {
                        l_nTotRows = f_DataSet.Tables[0].Rows.Count;
                        f_nLastIndex = f_DataSet.Tables[0].Rows.Count;

                    }

                    // The grid stays unbound while the new table is built and is rebound only at
                    // the end.
                    m_DataGridViewNews.DataSource = null;
                    DataSet l_objDataSet = new DataSet();
                    // Clone copies the columns and constraints, including any primary key, but no
                    // rows, so the page table starts empty with the source layout.
                    l_objDataSet = f_DataSet.Clone();

                    // These three columns are added as string columns only when the source lacks
                    // them, because the row-building switch below writes into them.
                    if (!(l_objDataSet.Tables[0].Columns.Contains("sNewsType")))
                        l_objDataSet.Tables[0].Columns.Add("sNewsType");

                    if (!(l_objDataSet.Tables[0].Columns.Contains("NewsSourceId")))
                        l_objDataSet.Tables[0].Columns.Add("NewsSourceId");

                    if (!(l_objDataSet.Tables[0].Columns.Contains("nNoOfAttachment")))
                        l_objDataSet.Tables[0].Columns.Add("nNoOfAttachment");

                    // Only the "ALL" filter runs the per-source XML filters and the paint panel
                    // swap; any other filter just copies rows.
                    if (FilterName == "ALL")
                    {
                        // The temporary panel is raised over the news panel while the page is
                        // rebuilt; the news panel is raised again after the loop, or in the catch
                        // block.
                        m_PanelTempForPaint.BringToFront();
                        if (m_objColorArray != null)
                            m_objColorArray = null;

                        // The row counter and the colour array, one row per page slot with 9
                        // entries, are reset before the loop so each page starts from empty state.
                        m_nCountRow = 0;
                        m_objColorArray = new object[m_nNewsPerPage, 9];
         
                        XmlDocument l_objXmlDocument = new XmlDocument();

                        // If the filter file does not exist, the document stays empty, its
                        // DocumentElement is null and every per-source filter call below is
                        // skipped.
                        if (File.Exists(m_strNewsFilterFilePath))
                            l_objXmlDocument.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));

                        for (i = 0; i < l_nTotRows; i++)
                        {
                            // Unlike the other branch, this loop does not test the index, so
                            // f_nFirstIndex 0 makes the first read use row -1 and throws into the
                            // catch block.
                            string l_strNewsKey = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sKey"].ToString();
                            string l_strDate = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sIstDate"].ToString();
                            string l_strTime = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sIstTime"].ToString();
                            string l_strHeadLine = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sHeadline"].ToString();
                            string l_strCompany = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCompanyName"].ToString();
                            string l_strCategory = "";
                            int l_nNoOfAttachment = 0;
                            // A missing or empty attachment value counts as 0; a non-numeric one
                            // makes Convert throw and the whole page fails with -1.
                            if (f_DataSet.Tables[0].Columns.Contains("nNoOfAttachment"))
                            {
                                string l_strNoOfAttachment = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["nNoOfAttachment"].ToString();
                                if (l_strNoOfAttachment != String.Empty)
                                    l_nNoOfAttachment = Convert.ToInt32(l_strNoOfAttachment);
                            }

                            // A single selected source supplies its own name; with "ALL" each
                            // row's NewsSourceId is converted to int and resolved through
                            // GetNewsSource.
                            string l_strNewsSourceName = NewsSource;
                            if (NewsSource == "ALL")
                            {
                                int l_nNewsSourceId = Convert.ToInt32(f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["NewsSourceId"]);
                                GetNewsSource(l_nNewsSourceId, ref l_strNewsSourceName);
                            }

                            // Each case selects the XML child node for that source, runs its
                            // filter on the row's category fields, key and headline, then records
                            // the key with WriteInColorArrayList. A NewsSource of "ALL" or an
                            // unlisted source matches no case, so no filter runs.
                            if (l_objXmlDocument.DocumentElement != null)
                            {
                                switch (NewsSource)
                                {
                                    case "DowJones":
                                        l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                        XmlNode l_objXmlNodeDj = (XmlNode)l_objXmlDocument.DocumentElement.SelectSingleNode("DJNews");
                                        AllFiltersDowJones(l_strCategory,l_strNewsKey, l_strHeadLine, l_objXmlNodeDj);
                                        WriteInColorArrayList(l_strNewsKey);
                                        break;

                                    case "TickerNews":
                                        l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                        string l_strSubCategoryCode = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sSubCategory"].ToString();
                                        string l_strFtCode = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sFTCode"].ToString();
                                        string l_strSectorCode = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sSectorCode"].ToString();
                                        string l_strHouseCode = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sHouseCode"].ToString();

                                        XmlNode l_objXmlNodeTp = (XmlNode)l_objXmlDocument.DocumentElement.SelectSingleNode("NorviNor");
                                        AllFiltersLorvaDex(l_strCategory, l_strSubCategoryCode, l_strFtCode, l_strSectorCode, l_strHouseCode, l_strNewsKey, l_strHeadLine, l_objXmlNodeTp);
                                        WriteInColorArrayList(l_strNewsKey);
                                        break;

                                    case "Moneylife":
                                        l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                        XmlNode l_objXmlNodeTPContents = (XmlNode)l_objXmlDocument.DocumentElement.SelectSingleNode("TPContentsNews");
                                        AllFiltersTPContents(l_strCategory, l_strNewsKey, l_strHeadLine, l_objXmlNodeTPContents);
                                        WriteInColorArrayList(l_strNewsKey);
                                        break;

                                    case "PTI":
                                        l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                        
                                        XmlNode l_objXmlNodePTI = (XmlNode)l_objXmlDocument.DocumentElement.SelectSingleNode("PTINews");
                                        AllFiltersPTI(l_strCategory, l_strNewsKey, l_strHeadLine, l_objXmlNodePTI);
                                        WriteInColorArrayList(l_strNewsKey);
                                        break;

                                    case "AgriWatch":
                                        l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                        string l_strSubCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sSubCategory"].ToString();
                                        XmlNode l_objXmlNodeAgriWatch = (XmlNode)l_objXmlDocument.DocumentElement.SelectSingleNode("AgriWatchNews");
                                        AllFiltersAgriWatch(l_strCategory,l_strSubCategory, l_strNewsKey , l_strHeadLine, l_objXmlNodeAgriWatch);
                                        WriteInColorArrayList(l_strNewsKey);
                                        break;
                                }
                            }

                            // For non-listed sources l_strCategory is still empty here, so
                            // GetNewsType works from the headline with an empty category.
                            int l_nNewsTypeIndex;
                            GetNewsType(l_strHeadLine, l_strCategory, out l_nNewsTypeIndex);

                            
                            // Only columns that are both among the selected column count and
                            // present in the grid get values; every other field of the new row
                            // stays null.
                            DataRow l_objDataRow = l_objDataSet.Tables[0].NewRow();
                            for (int j = 0; j < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                            {

                                if (m_DataGridViewNews.Columns.Count > j)
                                {

                                    string headerTxt = m_DataGridViewNews.Columns[j].HeaderText;

                                    // Grid header text decides which table column is filled, so
                                    // renaming a header silently leaves that field empty.
                                    switch (headerTxt)
                                    {

                                        case "Date":
                                            l_objDataRow["sIstDate"] = l_strDate;
                                            break;
                                        case "Time":
                                            // With a zero offset the time is shown with an " IST"
                                            // suffix, for example "10:15" becomes "10:15 IST";
                                            // otherwise it is copied as is.
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                l_objDataRow["sIstTime"] = l_strTime + " IST";
                                            else
                                                l_objDataRow["sIstTime"] = l_strTime;
                                            break;
                                        case "Subject":
                                            l_objDataRow["sHeadline"] = l_strHeadLine;
                                            break;
                                        case "Source":
                                            l_objDataRow["NewsSourceId"] = l_strNewsSourceName;
                                            break;
                                        // A count of 0 leaves the cell null rather than writing 0.
                                        case "Attachment":
                                            if (l_nNoOfAttachment > 0)
                                                l_objDataRow["nNoOfAttachment"] = l_nNoOfAttachment;
                                            break;
                                        case "Key":
                                            l_objDataRow["sKey"] = l_strNewsKey;
                                            break;
                                        case "NewsType":
                                            l_objDataRow["sNewsType"] = l_nNewsTypeIndex;
                                            break;
                                        case "Company":
                                            l_objDataRow["sCompanyName"] = l_strCompany;
                                            break;
                                        default:
                                            break;

                                    }
                                    
                                }

                            }

                            // Rows are added in source order, so the page table keeps the order of
                            // the source range.
                            l_objDataSet.Tables[0].Rows.Add(l_objDataRow);

                        }

                        // Brings the news panel back above the temporary paint panel once every
                        // row of the page is built.
                        m_PanelNews.BringToFront();
                    }
                    else
                    {

                        // The same row building without the XML filters, colour array or panel
                        // swap.
                        for (i = 0; i < l_nTotRows; i++)
                        {

                            // Rows whose computed index is below 0 are skipped, so f_nFirstIndex 0
                            // yields one row fewer instead of an exception.
                            if (f_nFirstIndex + i - 1 >= 0)
                            {
                                string l_strNewsKey = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sKey"].ToString();
                                string l_strDate = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sIstDate"].ToString();
                                string l_strTime = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sIstTime"].ToString();
                                string l_strHeadLine = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sHeadline"].ToString();
                                // Here category is always read from sCategory, so GetNewsType
                                // receives it whatever the source.
                                string l_strCategory = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCategory"].ToString();
                                string l_strCompany = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["sCompanyName"].ToString();
                                int l_nNoOfAttachment = 0;
                                if (f_DataSet.Tables[0].Columns.Contains("nNoOfAttachment"))
                                {
                                    if (f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["nNoOfAttachment"] != null)
                                    {
                                        string l_strNoOfAttachment = f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["nNoOfAttachment"].ToString();
                                        if (l_strNoOfAttachment != String.Empty)
                                            l_nNoOfAttachment = Convert.ToInt32(l_strNoOfAttachment);
                                    }
                                }

                                string l_strNewsSourceName = NewsSource;

                                if (NewsSource == "ALL")
                                {
                                    int l_nNewsSourceId = Convert.ToInt32(f_DataSet.Tables[0].Rows[f_nFirstIndex + i - 1]["NewsSourceId"]);
                                    GetNewsSource(l_nNewsSourceId, ref l_strNewsSourceName);
                                }

                                int l_nNewsTypeIndex;
                                GetNewsType(l_strHeadLine, l_strCategory, out l_nNewsTypeIndex);

                       
                        
                       
                                DataRow l_objDataRow = l_objDataSet.Tables[0].NewRow();
                                for (int j = 0; j < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                                {
                                    if (m_DataGridViewNews.Columns.Count > j)
                                    {

                                        string headerTxt = m_DataGridViewNews.Columns[j].HeaderText;

                                        switch (headerTxt)
                                        {

                                            case "Date":
                                                l_objDataRow["sIstDate"] = l_strDate;
                                                break;
                                            case "Time":
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                    l_objDataRow["sIstTime"] = l_strTime + " IST";
                                                else
                                                    l_objDataRow["sIstTime"] = l_strTime;
                                                break;
                                            case "Subject":
                                                l_objDataRow["sHeadline"] = l_strHeadLine;
                                                break;
                                            case "Source":
                                                l_objDataRow["NewsSourceId"] = l_strNewsSourceName;
                                                break;
                                            case "Key":
                                                l_objDataRow["sKey"] = l_strNewsKey;
                                                break;
                                            case "NewsType":
                                                l_objDataRow["sNewsType"] = l_nNewsTypeIndex;
                                                break;
                                            case "Attachment":
                                                if (Convert.ToInt32(l_nNoOfAttachment) > 0)
                                                    l_objDataRow["nNoOfAttachment"] = l_nNoOfAttachment;
                                                break;
                                            case "Company":
                                                l_objDataRow["sCompanyName"] = l_strCompany;
                                                break;
                                            default:
                                                break;

                                        }
                                    
                                    }
                                }

                                l_objDataSet.Tables[0].Rows.Add(l_objDataRow);
                            }
                        }


                    }

                    // The previous page table is emptied before the field is pointed at the new
                    // table.
                    m_objDataTableTemp.Clear();
                    m_objDataTableTemp = l_objDataSet.Tables[0];
                    // Static news is only shown on page 1, so only then are its items removed from
                    // the page.
                    if (m_nCurrentPage == 1 && StaticPanelVisible && m_objDataTableStaticNews.Rows.Count > 0)
                    {
                        for (int l_nStaticIndex = 0; l_nStaticIndex < m_objDataTableStaticNews.Rows.Count; l_nStaticIndex++)
                        {
                            string l_strKey = Convert.ToString(m_objDataTableStaticNews.Rows[l_nStaticIndex]["sKey"]);
                            // Rows.Contains and Rows.Find need primary keys on the static table
                            // and on the cloned page table. A key that is not on this page gives
                            // index -1 and nothing is removed.
                            if (m_objDataTableStaticNews.Rows.Contains(l_strKey) && (l_objDataSet.Tables[0].Rows.IndexOf(l_objDataSet.Tables[0].Rows.Find(l_strKey)) != -1))
                            {
                                l_objDataSet.Tables[0].Rows.RemoveAt(l_objDataSet.Tables[0].Rows.IndexOf(l_objDataSet.Tables[0].Rows.Find(l_strKey)));
                            }
                        }
                    }
                    // The filtered page table becomes the grid's data source; m_objDataTableTemp
                    // refers to the same table, so the removals above apply to both.
                    m_DataGridViewNews.DataSource = l_objDataSet.Tables[0];

               
                }

                // Also reached for an empty source, in which case nothing was rebuilt.
                return 0;
            }
            catch (Exception ex)
            {
                // Under the "ALL" filter the temporary panel may still be in front, so the news
                // panel is raised before the error is logged.
                if (FilterName == "ALL")
                    m_PanelNews.BringToFront();
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " FillListViewFromDataSet()", ex.Message, eERROR_LEVEL.ERROR_EXCEPTION_LEVEL);

                return -1;

            }

        }
    }
}
