/*
 * Loads one page of news for a saved or default filter of the form's current NewsSource and leaves
 * it in m_objDataSetTemp. ReadFilterXmlForPredefinedFilter finds the filter element under the
 * source's node in the filter XML file and reads its period, search text and criteria attributes.
 * It checks the search text, calls the source's FillFilter* method for an output XML string, and
 * passes that through CheckUserPrivileges and FillNewsRequestStructure into a DataSet. For the
 * DOWNJONE default path and for every NORVINOR call, rows from m_objLiveTickDataSet are then
 * merged into page 1 and the row numbers are rebuilt.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Xml;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_CMOTSNews;
using TickerPlant_DowJonesNews;
using TickerPlant_Global;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_UI;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
#endregion
namespace NorviNor
{
    ///<summary>
    /// This class is used for filtering the news
    /// /</summary>

    public partial class CFrmFilteredNewsBuzz : TickerPlant_UI.frmUIBaseAsync
    {
        #region Properties




        #endregion Properties

        #region  Filters TreeView

        #region ReadFilterXMLList


        /// <summary>
        /// Returns OperationReturnValue.Success, Failed or Error, cast to short. Failed comes from
        /// four causes: a rejected search text, a FillFilter* call that returned -1, an empty
        /// GetElementsByTagName result for the source node, or a fetch exception caught on the main
        /// UI thread. Error comes from the outer catch. Success is also returned when no filter
        /// element matches or when NewsSource matches no case. In both of those, m_objDataSetTemp
        /// keeps what the previous call left, and for NORVINOR the live-tick merge still runs on
        /// it.
        /// </summary>
        private short ReadFilterXmlForPredefinedFilter(string f_strFilterName)
        {
            // These are the defaults used when the filter gives nothing: an empty search text and
            // "-1" for the category. On every default path strSearchCriteria is never set, so
            // those fetches always search with an empty string.
            string strSearchCriteria = "";
            string strNewsCategory = "-1";
            string strOwnerCode = "-1";
            // The owner, added-by and modified-by codes are only read in this method and never
            // reassigned, so FillFilterNorviNor always receives "-1" for all three.
            string strAddedByCode = "-1";
            string strModifiedByCode = "-1";

            // Each branch resets objDsFilter to a new DataSet before FillNewsRequestStructure
            // fills it through its ref parameter. A path that skips the fetch therefore copies an
            // empty DataSet into m_objDataSetTemp rather than stale rows.
            DataSet objDsFilter = null;
            // One XmlDocument serves whichever case runs. Each case reloads the whole filter file
            // into it with LoadXml(File.ReadAllText(...)), so changes written to the file between
            // calls are always picked up.
            XmlDocument objXmlDoc = new XmlDocument();
            try
            {
                // The chart toolbar is cleared first, so it ends up cleared even when the method
                // later fails, finds no filter element or throws.
                ClearChartToolBar();
                // Names that start with the client opening code are rewritten to the
                // predefined-filter element name. Replace removes every occurrence of the code,
                // not only the leading one, and TERMINAL_VARIABLE_PREDEF is appended. With a code
                // C and a suffix P, "CName" becomes "NameP". The rewritten name is used for the
                // XPath child lookup and for every later comparison with TERMINAL_VARIABLE_NA and
                // the fixed DOWNJONE names.
                if (f_strFilterName.StartsWith(CUIConstants.TERMINAL_VARIABLE_FILTERS_CLIENT_OPENING_CODE.ToString()))
                {
                    f_strFilterName = f_strFilterName.Replace(CUIConstants.TERMINAL_VARIABLE_FILTERS_CLIENT_OPENING_CODE.ToString(), "") + CUIConstants.TERMINAL_VARIABLE_PREDEF;
                }

                // Each case handles one news source. A saved filter is read only when the filter
                // file exists and the name is a real filter. Otherwise the else path builds a
                // default page over NumberOfDays. A NewsSource matching no case falls through to
                // Success with nothing fetched and m_objDataSetTemp untouched.
                switch (NewsSource)
                {
                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_ALLNEWS_SOURCES:

                        #region  Filter Load All News


                        // A saved filter is used only if the file exists and the name is not
                        // TERMINAL_VARIABLE_NA. A missing file sends even a real filter name to
                        // the default path below.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {
                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            // The filter element is looked up as a direct child of the source
                            // element, which is itself a direct child of the document root.
                            // f_strFilterName is used as an XPath step, so it must be a valid XML
                            // element name.
                            String strNodeName = CUIConstants.RSS_ALLNEWS_NEWS_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);

                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);

                            // When no child element has the filter's name, this case does nothing
                            // more. The method returns Success with m_objDataSetTemp as it was.
                            if (objFilterNode != null)
                            {
                                // Both period bounds stay 0 when the filter has no period
                                // attribute, and FillFilterALLNews receives them that way.
                                // Otherwise GetFromAndToDateTime turns the stored period value
                                // into the two integers by ref.
                                int fromDate = 0;
                                int toDate = 0;
                                
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                {
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);
                                }
                                // The search attribute's presence is tested with a substring
                                // search of the node's OuterXml, not with an attribute lookup.
                                // OuterXml holds the child font element and every attribute value,
                                // so a match anywhere in that text counts. The value is then read
                                // straight from Attributes.
                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                // The category attribute is optional here. Both the attribute and
                                // its value are checked for null before use, and without them
                                // strNewsCategory keeps its "-1" default.
                                if (objFilterNode.Attributes[CUIConstants.RSS_CATEGORY]!=null && objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value != null)
                                {
                                   
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                // The category string is a space-separated list of tokens, and
                                // each yields a sub-category. That is the text from the first '/'
                                // at index 1 or later, with every slash then removed: "A/B" gives
                                // "B", and "A/B/C" gives "BC". A token with no such slash makes
                                // IndexOf return -1 and Substring throw. The inner catch then logs
                                // it and skips the remaining tokens, but the filter still loads.
                                if (strNewsCategory != "-1" && strNewsCategory != "")
                                {
                                    string[] arrNewsCategory = strNewsCategory.Split(' ');
                                    try
                                    {
                                        foreach (string NewsCategoryRow in arrNewsCategory)
                                        {
                                            // Split(' ') yields empty tokens for doubled, leading
                                            // or trailing spaces. They are skipped here so
                                            // Substring is never called on an empty string.
                                            if (NewsCategoryRow != "")
                                            {
                                                string strSubCategory = NewsCategoryRow.Substring(NewsCategoryRow.IndexOf('/', 1));
                                                strSubCategory = strSubCategory.Replace("/", "");
                                                // A token made only of slashes after its first
                                                // character, such as "A//", leaves an empty
                                                // sub-category. It adds no mapping.
                                                if (strSubCategory != "")
                                                {
                                                    // The mapping lookup runs only when
                                                    // m_DataSetAllNewsMappedCategory has a first table
                                                    // with the sSubCategoryID, sSegmentId and
                                                    // sMappedCategoryIDs columns. Otherwise the token is
                                                    // silently ignored.
                                                    DataView dv = new DataView();
                                                    if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count > 0 && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                    {
                                                        // dv is the table's DefaultView, not a private view.
                                                        // The RowFilter set next stays on that shared view
                                                        // after this method returns, until some other code
                                                        // changes it.
                                                        dv = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;
                                                        // Single quotes are doubled so that any sub-category
                                                        // still forms a valid string literal in the
                                                        // RowFilter expression. For example, O'X becomes
                                                        // sSubCategoryID='O''X'.
                                                        dv.RowFilter = "sSubCategoryID='" + strSubCategory.Replace("'", "''") + "'";
                                                        if (dv.Count > 0)
                                                        {
                                                            for (int i = 0; i < dv.Count; i++)
                                                            {
                                                                // Each matching row sends its comma-separated
                                                                // sMappedCategoryIDs to a list chosen by sSegmentId.
                                                                // A value of 6 goes to
                                                                // m_objDJMappedCategoryArrayList, 11 goes to
                                                                // m_objTPMappedCategoryArrayList, and any other
                                                                // value is ignored. A non-numeric sSegmentId makes
                                                                // Convert.ToInt32 throw into the inner catch.
                                                                string strSegmentid = dv[i]["sSegmentId"].ToString();
                                                                string strMappedCategory = dv[i]["sMappedCategoryIDs"].ToString();
                                                                if (Convert.ToInt32(strSegmentid) == 6)
                                                                {
                                                                    string[] strMappedCategories = strMappedCategory.Split(',');
                                                                    foreach (string MappedCategoriesRow in strMappedCategories)
                                                                    {
                                                                        // An entry is skipped only when it is blank after
                                                                        // trimming, but it is stored untrimmed. So " X" and
                                                                        // "X" are different entries for the Contains check.
                                                                        // The two lists are only added to here, never
                                                                        // cleared, so entries build up across calls.
                                                                        if (MappedCategoriesRow.Trim() != "")
                                                                        {
                                                                            if (!m_objDJMappedCategoryArrayList.Contains(MappedCategoriesRow))
                                                                            {
                                                                                m_objDJMappedCategoryArrayList.Add(MappedCategoriesRow);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (Convert.ToInt32(strSegmentid) == 11)
                                                                {
                                                                    string[] strMappedCategories = strMappedCategory.Split(',');
                                                                    foreach (string MappedCategoriesRow in strMappedCategories)
                                                                    {
                                                                        if (MappedCategoriesRow.Trim() != "")
                                                                        {
                                                                            if (!m_objTPMappedCategoryArrayList.Contains(MappedCategoriesRow))
                                                                            {
                                                                                m_objTPMappedCategoryArrayList.Add(MappedCategoriesRow);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Mapping errors are logged at LOG_VALUE and swallowed.
                                        // The fetch below still runs with whatever mappings were
                                        // gathered before the failure.
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXmlForPredefinedFilter()", ex.Message, (short)LOG_VALUE);
                                    }
                                }

                                // The filter's font settings are applied unless the form is being
                                // restored from a workspace saved for this same source; in that
                                // case the workspace's visual settings win. Without a font child,
                                // LoadPrefrences restores the stored preferences.
                                // IsvisualSettingApplied is cleared in both cases.
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                    if (objFontNode != null)
                                        ReadFilterXMLNodeFontSetting(objFontNode);
                                    else
                                        LoadPrefrences();
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }


                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                // The search text must validate (ValidateSearchText returns 1)
                                // before any fetch. On rejection the user sees a top-most message
                                // box, and the method returns Failed with m_objDataSetTemp
                                // unchanged.
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterALLNews gets the raw space-separated category string,
                                // the current page, the page size and the period bounds. It writes
                                // its result into strOutputXML and reports failure with -1, which
                                // is logged at LOG_ERROR here.
                                if (-1 == FillFilterALLNews(m_nCurrentPage, fromDate, toDate, 0, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, strNewsCategory))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterALLNews", "FillFilterALLNews() failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }

                                // CheckUserPrivileges fills strmsgType for the ALLNEWS segment.
                                // FillNewsRequestStructure needs that value together with
                                // strOutputXML, and its rows come back through objDsFilter.
                                CheckUserPrivileges(CUIConstants.ALLNEWS_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.ALLNEWS_FILE_SEGMENT_ID, (short)0, CUIConstants.ALLNEWS_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                // Copy gives m_objDataSetTemp its own schema and rows. Later
                                // changes to m_objDataSetTemp, such as the live-tick merges, do
                                // not reach objDsFilter.
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                        }
                        else
                        {
                            // This default path is taken when the filter file is missing or the
                            // name is TERMINAL_VARIABLE_NA. Both grids are refreshed first, and
                            // the period comes from NumberOfDays rather than from a filter
                            // attribute.
                            m_DataGridViewStaticNews.Refresh();
                            m_DataGridViewNews.Refresh();
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time

                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // Only TERMINAL_VARIABLE_NA fetches here, with an empty category.
                                // When the file is missing but a real filter name was given, no
                                // fetch runs. strOutputXML stays empty and
                                // FillNewsRequestStructure is still called with that empty string.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterALLNews(m_nCurrentPage, fromDate, toDate, 0, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, ""))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterALLNews", "FillFilterALLNews() ALL failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                }

                                CheckUserPrivileges(CUIConstants.ALLNEWS_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.ALLNEWS_FILE_SEGMENT_ID, (short)0, CUIConstants.ALLNEWS_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                                #endregion News Time
                            }

                            catch (Exception ex)
                            {
                                // Exceptions on this path depend on the thread. On the thread
                                // named TERMINAL_VARIABLE_MAIN_STA_UI the method returns Failed.
                                // On any other thread a new exception with the message and the
                                // thread name is thrown. Because it is raised inside the outer
                                // try, the outer catch logs it and the method returns Error.
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }
                        }
                        break;

                        #endregion  Filters ALL News



                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_DOWNJONE_SOURCES:
                        #region Filter Load Dow Jones News

                        // Besides TERMINAL_VARIABLE_NA, the four fixed names COMMODITY, EQUITY,
                        // BANKERS and FLASHNEWS are sent to the default path. There each has its
                        // own hard-wired FillFilterDJNews call instead of a saved XML element.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_COMMODITY && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_EQUITY && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_BANKERS && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_FLASHNEWS)
                        {

                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;
                            String strNode = CUIConstants.RSS_DOW_JONE_NEWS_SOURCE;
                            XmlNodeList objXmlNodeList = root.GetElementsByTagName(strNode);
                            // If no element of this source's name exists anywhere in the file, the
                            // method returns Failed before the node lookup and leaves
                            // m_objDataSetTemp unchanged.
                            if (objXmlNodeList.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNode);
                            // As in the other cases, the saved filter is a child element named
                            // after f_strFilterName under the source node. A missing element ends
                            // this case and the method returns Success with nothing fetched.
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            if (objFilterNode != null)
                            {

                                // The category code and category string start at 0 and empty. The
                                // news-type mapping below always replaces them.
                                int nDowJonesCategory = 0;
                                string strCategoryAndSubcategory = "";
                                int fromDate = 0;
                                int toDate = 0;
                                string strCompanyCode = "";
                                #region Whtether Dowjones-News Type Equity or Commodity
                                // The news-type attribute is read without a null check, so it must
                                // be present. EQUITY maps to the equity value with an empty
                                // category string. COMMODITY maps to the commodity value with
                                // "DJCS". BANKERS maps to the bankers value with an empty string.
                                // Any other type maps to the ALL value with
                                // TERMINAL_VARIABLE_NEGATIVE_ONE.
                                if (objFilterNode.Attributes[CUIConstants.RSS_NEWS_TYPE].Value == CUIConstants.TERMINAL_VARIABLE_EQUITY)
                                {
                                    nDowJonesCategory = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE;
                                    strCategoryAndSubcategory = "";
                                }
                                else if (objFilterNode.Attributes[CUIConstants.RSS_NEWS_TYPE].Value == CUIConstants.TERMINAL_VARIABLE_COMMODITY)
                                {
                                    nDowJonesCategory = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE;
                                    strCategoryAndSubcategory = "DJCS";
                                }
                                else if (objFilterNode.Attributes[CUIConstants.RSS_NEWS_TYPE].Value == CUIConstants.TERMINAL_VARIABLE_BANKERS)
                                {
                                    nDowJonesCategory = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE;
                                    strCategoryAndSubcategory = "";
                                }
                                else
                                {
                                    nDowJonesCategory = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_ALL_VALUE;
                                    strCategoryAndSubcategory = CUIConstants.TERMINAL_VARIABLE_NEGATIVE_ONE;
                                }
                                #endregion Whtether Dowjones-News Type Equity or Commodity

                                // Without a period attribute both bounds are passed on as 0,
                                // exactly as in the ALLNEWS case.
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                #region Read Filters values
                                // These five code attributes are read without null checks. If a
                                // saved filter lacks any of them, the read throws into the outer
                                // catch and the method returns Error. The company code that
                                // follows is optional and defaults to an empty string.
                                string industryCode = objFilterNode.Attributes[CUIConstants.RSS_INDUSTRY_CODE].Value;
                                string newssubjectcategory = objFilterNode.Attributes[CUIConstants.RSS_NEWS_SUBJECT_CATEGORY].Value;
                                string statisticNewCode = objFilterNode.Attributes[CUIConstants.RSS_STATISTIC_CODE].Value;
                                string regioncode = objFilterNode.Attributes[CUIConstants.RSS_REGION_CODE].Value;
                                string newsSubjectCode = objFilterNode.Attributes[CUIConstants.RSS_NEWS_SUBJECT_CODE].Value;
                                if (objFilterNode.Attributes[CUIConstants.RSS_COMPANY_CODE] != null && objFilterNode.Attributes[CUIConstants.RSS_COMPANY_CODE].Value != null)
                                {
                                    strCompanyCode = objFilterNode.Attributes[CUIConstants.RSS_COMPANY_CODE].Value;
                                }
                                // The search text is detected by the same OuterXml substring test
                                // used in the ALLNEWS case.
                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                // Unlike the ALLNEWS case, a missing font child leaves the current
                                // fonts in place and calls no LoadPrefrences fallback.
                                // IsvisualSettingApplied is cleared only when a font child was
                                // actually applied.
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                    if (objFontNode != null)
                                    {
                                        ReadFilterXMLNodeFontSetting(objFontNode);
                                        if (true == IsvisualSettingApplied)
                                            IsvisualSettingApplied = false;
                                    }
                                }
                                #endregion

                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                // The search text is checked before FillFilterDJNews is called, so
                                // rejected text never reaches the request.
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterDJNews gets NODE_SELECT_TYPE, the mapped category code
                                // and string, the five code attributes, the search text, the
                                // company code and ISINSearchText, along with the page, page size
                                // and period. A result of -1 is logged and returns Failed.
                                if (-1 == FillFilterDJNews(nDowJonesCategory, strCategoryAndSubcategory, NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, industryCode, newssubjectcategory, statisticNewCode, regioncode, newsSubjectCode, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, strCompanyCode, ISINSearchText))
                                {

                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;

                                }
                                // The DOWJONES segment ID is used for both the privilege check and
                                // the request, so strmsgType matches the segment being filled.
                                CheckUserPrivileges(CUIConstants.DOWJONES_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.DOWJONES_FILE_SEGMENT_ID, (short)0, CUIConstants.DOWJONES_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();

                            }
                        }
                        else
                        {
                            // This default path serves TERMINAL_VARIABLE_NA, the four fixed names
                            // and a missing filter file. Only the news grid is refreshed here, and
                            // the period comes from NumberOfDays.
                            m_DataGridViewNews.Refresh();

                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // The five name tests compare against different names, so at most
                                // one FillFilterDJNews call runs and fills strOutputXML. The
                                // TERMINAL_VARIABLE_NA call uses category code 0 and passes
                                // strSearchCriteria (always empty on this path) and
                                // ISINSearchText. With a missing file and any other name, nothing
                                // is fetched and the request is built from an empty string.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterDJNews(0, TERMINAL_VARIABLE_NEGATIVE_ONE, NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, TERMINAL_VARIABLE_NEGATIVE_ONE, ISINSearchText))
                                    {

                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() ALL failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                }
                                // The fixed COMMODITY view repeats the saved-filter mapping: the
                                // commodity value with "DJCS". Every code argument is
                                // TERMINAL_VARIABLE_NEGATIVE_ONE, the search text is empty, and
                                // TERMINAL_VARIABLE_NEGATIVE_ONE takes the place of
                                // ISINSearchText.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_COMMODITY)
                                {
                                    if (-1 == FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE, "DJCS", NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, "", m_nNewsPerPage, ref strOutputXML, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE))
                                    {

                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() Commodity failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }

                                }
                                // The fixed EQUITY view passes the equity value with an empty
                                // category string. All other criteria are
                                // TERMINAL_VARIABLE_NEGATIVE_ONE, as in the commodity call.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_EQUITY)
                                {
                                    if (-1 == FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE, String.Empty, NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, "", m_nNewsPerPage, ref strOutputXML, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE))
                                    {

                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() Equity failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }

                                }
                                // The fixed BANKERS view passes the bankers value with an empty
                                // category string. All other criteria are
                                // TERMINAL_VARIABLE_NEGATIVE_ONE.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_BANKERS)
                                {
                                    if (-1 == FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE, String.Empty, NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, "", m_nNewsPerPage, ref strOutputXML, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE))
                                    {

                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() Commodity failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }

                                }
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_FLASHNEWS)
                                {
                                    // The fixed FLASHNEWS view passes the literal 5 as the
                                    // category code and TERMINAL_VARIABLE_NEGATIVE_ONE as the
                                    // category string.
                                    if (-1 == FillFilterDJNews(5, TERMINAL_VARIABLE_NEGATIVE_ONE, NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, "", m_nNewsPerPage, ref strOutputXML, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE))
                                    {

                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterDJNews", "FillFilterDJNews() Flash News failed", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }

                                }

                                // Privileges and the request are built once after the name tests,
                                // whichever call filled strOutputXML.
                                CheckUserPrivileges(CUIConstants.DOWJONES_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.DOWJONES_FILE_SEGMENT_ID, (short)0, CUIConstants.DOWJONES_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                                #endregion News Time
                            }

                            catch (Exception ex)
                            {
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }

                            // The live-tick merge runs only on this default path. While page 1 is
                            // shown, rows from m_objLiveTickDataSet are updated in place or added
                            // at the top of m_objDataSetTemp, the totals are adjusted and the row
                            // numbers are rebuilt. Exceptions are logged at LOG_VALUE and
                            // swallowed, so m_objDataSetTemp keeps whatever state the merge had
                            // reached.
                            try
                            {
                                #region News Time
                                if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0)
                                {
                                    // lastNewsTime is the NEWSTIME of the first fetched row, taken
                                    // as the newest one shown. With no rows, or without that
                                    // column, it stays 0, so every tick that passes the other
                                    // checks counts as newer.
                                    int lastNewsTime = 0;
                                    if (m_objDataSetTemp.Tables[0].Rows.Count > 0 && m_objDataSetTemp.Tables[0].Columns.Contains(CUIConstants.TERMINAL_VARIABLE_NEWSTIME))
                                    {
                                        lastNewsTime = System.Int32.Parse(m_objDataSetTemp.Tables[0].Rows[0][CUIConstants.TERMINAL_VARIABLE_NEWSTIME].ToString());
                                    }
                                    // Ticks are merged only on page 1 and only when the tick table
                                    // has rows. Other pages show the fetched data alone.
                                    if (m_nCurrentPage == 1 && m_objLiveTickDataSet != null && m_objLiveTickDataSet.Tables.Count > 0 && m_objLiveTickDataSet.Tables[0].Rows.Count > 0)
                                    {
                                        //eg:- for suppose new recieve 4 news then new 4 news is append in fron
                                        int iNoOfNewNewsRecieve = 0;
                                        bool bIsPrimaryKeySet = false;
                                        // At most TERMINAL_VARIABLE_NUMBER_OF_NEWS ticks are
                                        // considered, walked from last to first. Each new tick is
                                        // inserted at index 0. So ticks 2, 1 and 0, handled in
                                        // that order, end up on top as 0, 1 and 2, matching the
                                        // tick table's own order.
                                        int startRecords = m_objLiveTickDataSet.Tables[0].Rows.Count;
                                        if (startRecords > TERMINAL_VARIABLE_NUMBER_OF_NEWS)
                                            startRecords = TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                        for (int rowCount = startRecords - 1; rowCount >= 0; rowCount--)
                                        {
                                            string strISIN = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount]["ISIN"]);
                                            // iIstTime is the tick's date and time, normalised by
                                            // GetIstTime, given as whole seconds after
                                            // TERMINAL_VARIABLE_DEFAULT_IST_TIME. A tick 90.4
                                            // seconds after that base gives 90, because
                                            // Convert.ToInt32 rounds. A value beyond the int range
                                            // throws OverflowException into the merge catch.
                                            DateTime strBaseDateTime = Convert.ToDateTime(TERMINAL_VARIABLE_DEFAULT_IST_TIME);
                                            string tempdate = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTDATE]);
                                            string temptime = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTTIME]);
                                            String sOutputIstTime = "";
                                            String sOutputIstdate = "";
                                            GetIstTime(temptime, tempdate, ref sOutputIstTime, ref sOutputIstdate);
                                            DateTime strCurrentDateTime = Convert.ToDateTime(sOutputIstdate + CUIConstants.TERMINAL_VARIABLE_SPACE + sOutputIstTime);

                                            // The normalised date and time strings replace the raw
                                            // ones. The row inserted below then shows the same
                                            // values that were used for the time comparison.
                                            tempdate = sOutputIstdate;
                                            temptime = sOutputIstTime;

                                            TimeSpan diffResult = strCurrentDateTime.Subtract(strBaseDateTime);
                                            double totalDays = diffResult.TotalSeconds;
                                            Int32 iIstTime = Convert.ToInt32(totalDays);

                                            string Headline = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_HEADLINE]);
                                            string dtKey = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_KEY]);
                                            // Every merged row gets news source ID 2. The
                                            // attachment count stays 0 unless the tick holds a
                                            // non-blank value for it.
                                            int sNewsSourceId = 2;
                                            string active = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ACTIVE]);
                                            string update = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_UPDATE]);
                                            string category = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_CATEGORY]);
                                            int noofAttachment = 0;
                                            if (m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") && m_objLiveTickDataSet.Tables[0].Rows[rowCount]["nNoOfAttachment"] != null && m_objLiveTickDataSet.Tables[0].Rows[rowCount]["nNoOfAttachment"].ToString().Trim() != "")
                                            {
                                                noofAttachment = Convert.ToInt32(m_objLiveTickDataSet.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_NOOFATTACHMENT]);
                                            }
                                            // nRowNumber borrows the ROWNUMBER of the fetched row
                                            // at the same index, or 0 past the end of the page.
                                            // After the loop that column is dropped and rebuilt,
                                            // so this value never reaches the final table.
                                            int nRowNumber = 0;
                                            if (rowCount < m_objDataSetTemp.Tables[0].Rows.Count)
                                            {
                                                nRowNumber = System.Int32.Parse(m_objDataSetTemp.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_ROWNUMBER].ToString());
                                            }
                                            // NewRow gives the new row the fetched table's schema
                                            // but does not add it. The row joins the table only
                                            // through an InsertAt below, so a rejected tick leaves
                                            // no trace.
                                            DataRow objDataRow = m_objDataSetTemp.Tables[0].NewRow();

                                            objDataRow[TERMINAL_VARIABLE_ROWNUMBER] = nRowNumber;
                                            objDataRow[CUIConstants.TERMINAL_VARIABLE_HEADLINE] = Headline;
                                            objDataRow[CUIConstants.TERMINAL_VARIABLE_ISTDATE] = tempdate;
                                            objDataRow[CUIConstants.TERMINAL_VARIABLE_ISTTIME] = temptime;
                                            objDataRow[CUIConstants.TERMINAL_VARIABLE_KEY] = dtKey;
                                            objDataRow[CUIConstants.TERMINAL_VARIABLE_CATEGORY] = category;
                                            objDataRow[TERMINAL_VARIABLE_NOOFATTACHMENT] = noofAttachment;
                                            objDataRow[TERMINAL_VARIABLE_NEWSSOURCEID] = sNewsSourceId.ToString();
                                            // On the first tick the KEY column becomes the primary
                                            // key, which Rows.Contains and Rows.Find need to
                                            // locate rows by key. Setting it throws if the fetched
                                            // page already holds duplicate or null keys, and that
                                            // ends the merge in the outer catch.
                                            if (!bIsPrimaryKeySet)
                                            {
                                                if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0)
                                                {
                                                    m_objDataSetTemp.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetTemp.Tables[0].Columns[CUIConstants.TERMINAL_VARIABLE_KEY] };
                                                    bIsPrimaryKeySet = true;
                                                }
                                            }
                                            // shIsNewsFilterOut is 1 to keep the tick and 0 to
                                            // drop it. The quick search keeps only headlines that
                                            // contain QuickSearchText, with both upper-cased; for
                                            // example, "abc" matches "XABCY".
                                            short shIsNewsFilterOut = 1;
                                            if (QuickSearchCheck && QuickSearchText != "" && !Headline.ToUpper().Contains(QuickSearchText.ToUpper()))
                                            {
                                                shIsNewsFilterOut = 0;
                                            }
                                            {
                                                // With keyword search on and ISIN text set, the flag
                                                // is reset to 0 and CheckKeyWordISINSearchtext
                                                // decides. A rejected tick is skipped by continue,
                                                // so a fetched row with the same key stays as it
                                                // was. A quick-search rejection does not skip the
                                                // tick: it still removes an existing keyed row below
                                                // without putting it back.
                                                if (shIsNewsFilterOut == 1 && KeyWordSearchCheck && ISINSearchText != "")
                                                {
                                                    shIsNewsFilterOut = 0;
                                                    CheckKeyWordISINSearchtext(strISIN, NewsID.ToString(), "", ref shIsNewsFilterOut);
                                                    if (shIsNewsFilterOut == 0)
                                                        continue;
                                                }
                                                // A key already on the page is updated in place. The
                                                // old row is removed and, if the tick is kept, its
                                                // row is inserted at the same index, so the order
                                                // does not change.
                                                if (bIsPrimaryKeySet && m_objDataSetTemp.Tables[0].Rows.Contains(dtKey))
                                                {
                                                    int index = m_objDataSetTemp.Tables[0].Rows.IndexOf(m_objDataSetTemp.Tables[0].Rows.Find(dtKey));
                                                    m_objDataSetTemp.Tables[0].Rows.RemoveAt(index);
                                                    if (shIsNewsFilterOut == 1)
                                                        m_objDataSetTemp.Tables[0].Rows.InsertAt(objDataRow, index);
                                                }
                                                else
                                                {
                                                    // A new key is added at the top only if it is newer
                                                    // than lastNewsTime and kept. The trim then removes
                                                    // the row at index m_nNewsPerPage. With a page size
                                                    // of 25 and 25 rows, an insert makes 26 and the 26th
                                                    // row is removed.
                                                    if (iIstTime > lastNewsTime && shIsNewsFilterOut == 1)
                                                    {
                                                        iNoOfNewNewsRecieve++;
                                                        m_objDataSetTemp.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_VARIABLE_ARRAY_INDEX_0);

                                                    }
                                                    if (m_objDataSetTemp.Tables[0].Rows.Count > m_nNewsPerPage)
                                                    {
                                                        m_objDataSetTemp.Tables[0].Rows.RemoveAt(m_nNewsPerPage);
                                                    }
                                                }
                                            }
                                        }

                                        // Totals in the first row of Tables[1] are adjusted only
                                        // when ticks were added. pagenum is the number of rows on
                                        // the last page, with an exact multiple counted as a full
                                        // page. If TERMINAL_VARIABLE_NUMBER_OF_NEWS and
                                        // m_nNewsPerPage were both 25 and the total 73, pagenum is
                                        // 23, and 3 new rows give 26 > 25, so the page count rises
                                        // by one and the total becomes 76.
                                        if (iNoOfNewNewsRecieve > 0)
                                        {
                                            int iTotalRows = int.Parse(m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_RECORDS_COLOUMN_NAME].ToString());
                                            int pagenum = iTotalRows % TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                            // The zero case is needed for exact multiples. A total
                                            // of 50 with a page size of 25 gives 50 % 25 = 0,
                                            // which this turns into a full page of 25, so any
                                            // added row starts a new page. A total of 0 keeps
                                            // pagenum at 0.
                                            if (pagenum == 0 && iTotalRows > 0)
                                                pagenum = TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                            if (pagenum + iNoOfNewNewsRecieve > m_nNewsPerPage)
                                            {
                                                int totalpagenum = int.Parse(m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_NO_OF_PAGES].ToString());
                                                m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_NO_OF_PAGES] = (totalpagenum + 1);
                                            }
                                            m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_RECORDS_COLOUMN_NAME] = (iTotalRows + iNoOfNewNewsRecieve);

                                        }

                                        // Row numbers are rebuilt in three steps. ROWNUMBER is
                                        // dropped, the schema is cloned and a new column is added,
                                        // then the rows are merged in. Merge adds rows in table
                                        // order, so the auto-increment column numbers them 1, 2, 3
                                        // from the top.
                                        if (m_objDataSetTemp.Tables[0].Columns.Contains(TERMINAL_VARIABLE_ROWNUMBER))
                                        {
                                            m_objDataSetTemp.Tables[0].Columns.Remove(TERMINAL_VARIABLE_ROWNUMBER);
                                        }

                                        // Clone copies the schema, including the primary key set
                                        // above, but no rows. The new ROWNUMBER column is
                                        // appended, so it sits last in the column list.
                                        DataSet con = m_objDataSetTemp.Clone();

                                        // The new column's type is resolved by Type.GetType from
                                        // the name in TERMINAL_VARIABLE_NEWS_MSG_SYSTEM_INT64. It
                                        // has seed 1 and step 1, so numbering restarts at 1 on
                                        // every rebuild.
                                        DataColumn dtCol = new DataColumn(TERMINAL_VARIABLE_ROWNUMBER, Type.GetType(TERMINAL_VARIABLE_NEWS_MSG_SYSTEM_INT64), "");
                                        dtCol.AutoIncrement = true;
                                        dtCol.AutoIncrementSeed = 1;
                                        dtCol.AutoIncrementStep = 1;
                                        con.Tables[0].Columns.Add(dtCol);
                                        try
                                        {
                                            // A Merge failure is logged at LOG_VALUE. The partly
                                            // filled clone still replaces m_objDataSetTemp on the
                                            // next line.
                                            con.Merge(m_objDataSetTemp);
                                        }
                                        catch (Exception ex)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXmlForPredefinedFilter()", ex.Message, (short)LOG_VALUE);
                                        }
                                        m_objDataSetTemp = con.Copy();
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            { CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXmlForPredefinedFilter()", ex.Message, (short)LOG_VALUE); }
                        }
                        break;
                        #endregion Filter Load Dow Jones News

                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_NORVINOR:
                        #region "Filter Load LorvaDex News"

                        // This NORVINOR path reads a saved filter when the file exists and the
                        // name is not TERMINAL_VARIABLE_NA. Whatever happens here, the live-tick
                        // merge after the if/else runs afterwards.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {
                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            String strNodeName = CUIConstants.RSS_NORVINOR_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);
                            // If the source node name is absent from the file, this case returns
                            // Failed before the merge below.
                            if (objXmlNodeListCheck.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            // When the filter element is missing, nothing is fetched. The merge
                            // below then works on the m_objDataSetTemp left by an earlier call.
                            if (objFilterNode != null)
                            {
                                int fromDate = 0;
                                int toDate = 0;
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                #region Read Filters values
                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                // All eight criteria start at "-1". Each one is taken from
                                // Attributes only when its attribute name appears somewhere in the
                                // node's OuterXml, using the same text test as the search
                                // attribute. Otherwise it is set back to "-1".
                                string strNewsType="-1";
                                string strCompName = "-1";
                                strNewsCategory = "-1";
                                string strNewsSubCategory = "-1";
                                string strSector = "-1";
                                string strHouseCode = "-1";
                                string strSchemeCode = "-1";
                                string strState = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_NEWS_TYPE))
                                {
                                    strNewsType = objFilterNode.Attributes[CUIConstants.RSS_NEWS_TYPE].Value;
                                }
                                else
                                {
                                    strNewsType = "-1";
                                }
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_COMPANY))
                                {
                                    strCompName = objFilterNode.Attributes[CUIConstants.RSS_COMPANY].Value;
                                }
                                else
                                {
                                    strCompName = "-1";
                                }

                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_CATEGORY))
                                {
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                else
                                {
                                    strNewsCategory = "-1";
                                }



                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_SUBCATEGORY))
                                {
                                    strNewsSubCategory = objFilterNode.Attributes[CUIConstants.RSS_SUBCATEGORY].Value;
                                }
                                else
                                {
                                    strNewsSubCategory = "-1";
                                }
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_SECTOR))
                                {
                                    strSector = objFilterNode.Attributes[CUIConstants.RSS_SECTOR].Value;
                                }
                                else
                                {
                                    strSector = "-1";
                                }
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_HOUSE))
                                {
                                    strHouseCode = objFilterNode.Attributes[CUIConstants.RSS_HOUSE].Value;
                                }
                                else
                                {
                                    strHouseCode = "-1";
                                }
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_SCHEME))
                                {
                                    strSchemeCode = objFilterNode.Attributes[CUIConstants.RSS_SCHEME].Value;
                                }
                                else
                                {
                                    strSchemeCode = "-1";
                                }
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_STATE))
                                {
                                    strState = objFilterNode.Attributes[CUIConstants.RSS_STATE].Value;
                                }
                                else
                                {
                                    strState = "-1";
                                }

                                // The font child is passed to ReadFilterXMLNodeFontSetting as
                                // found, even when the filter has none. Unlike the ALLNEWS case,
                                // there is no LoadPrefrences fallback, and IsvisualSettingApplied
                                // is cleared whenever this block runs.
                                XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    ReadFilterXMLNodeFontSetting(objFontNode);
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }
                                #endregion
                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                // As in the other cases, rejected search text shows a message and
                                // returns Failed before the fetch, and the later merge does not
                                // run.
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterNorviNor gets NODE_SELECT_TYPE, the page, the period,
                                // the eight criteria, the search text and the page size. The
                                // owner, added-by and modified-by codes passed after strOutputXML
                                // are always "-1".
                                if (-1 == FillFilterNorviNor(NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, strNewsType, strNewsCategory, strNewsSubCategory, strSector, strHouseCode, strSchemeCode, strState, strCompName, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, strOwnerCode, strAddedByCode, strModifiedByCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterNorviNor()", "FillFilterNorviNor() failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // The request is built under NORVINOR_FILE_SEGMENT_ID with
                                // LORVADEX_FILE_TERMINAL_NEWSWITH_ATTACHMENT as the attachment
                                // setting.
                                CheckUserPrivileges(CUIConstants.NORVINOR_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.NORVINOR_FILE_SEGMENT_ID, (short)0, LORVADEX_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();

                            }
                        }
                        else
                        {
                            // The default period comes from NumberOfDays, as in the other cases.
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // The default fetch runs only when m_strIndexName equals
                                // TERMINAL_VARIABLE_LEFT_PANEL_FILTER_NEWSBUZZ_INDEX_NAME and the
                                // name is TERMINAL_VARIABLE_NA, with every criterion set to
                                // TERMINAL_VARIABLE_NEGATIVE_ONE. In every other case objDsFilter
                                // stays empty and m_objDataSetTemp becomes an empty copy, which
                                // the merge below skips.
                                if (m_strIndexName == CUIConstants.TERMINAL_VARIABLE_LEFT_PANEL_FILTER_NEWSBUZZ_INDEX_NAME)
                                {
                                    if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                    {
                                        if (-1 == FillFilterNorviNor(NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nNewsPerPage, ref strOutputXML, strOwnerCode, strAddedByCode, strModifiedByCode))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterNorviNor()", "FillFilterNorviNor() failed.", (short)LOG_ERROR);
                                            return (short)OperationReturnValue.Failed;
                                        }
                                        CheckUserPrivileges(CUIConstants.NORVINOR_FILE_SEGMENT_ID, ref strmsgType);
                                        FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.NORVINOR_FILE_SEGMENT_ID, (short)0, LORVADEX_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);

                                    }
                                }
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();

                                #endregion News Time
                            }
                            catch (Exception ex)
                            {
                                // Thread handling matches the ALLNEWS default path: Failed on the
                                // main UI thread, and Error through the outer catch on any other
                                // thread. In both cases the merge below does not run.
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }
                        }


                        // This live-tick merge comes after both paths of the NORVINOR case. It
                        // therefore also follows a saved-filter fetch, which the DOWNJONE merge
                        // never does.
                        try
                        {
                            #region News Time
                            // The merge needs at least one fetched row. The first row's NEWSTIME
                            // is parsed without a column check, so a table without that column
                            // throws into the catch below and nothing is merged.
                            if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0 && m_objDataSetTemp.Tables[0].Rows.Count > 0)
                            {
                                int lastNewsTime = System.Int32.Parse(m_objDataSetTemp.Tables[0].Rows[0][CUIConstants.TERMINAL_VARIABLE_NEWSTIME].ToString());
                                // As in the DOWNJONE merge, only page 1 takes ticks. At most
                                // TERMINAL_VARIABLE_NUMBER_OF_NEWS of them are handled, last to
                                // first, so new rows end up on top in the tick table's order.
                                if (m_nCurrentPage == 1 && m_objLiveTickDataSet != null && m_objLiveTickDataSet.Tables.Count > 0 && m_objLiveTickDataSet.Tables[0].Rows.Count > 0)
                                {
                                    //eg:- for suppose new recieve 4 news then new 4 news is append in fron
                                    int iNoOfNewNewsRecieve = 0;
                                    bool bIsPrimaryKeySet = false;
                                    int startRecords = m_objLiveTickDataSet.Tables[0].Rows.Count;
                                    if (startRecords > TERMINAL_VARIABLE_NUMBER_OF_NEWS)
                                        startRecords = TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                    for (int rowCount = startRecords - 1; rowCount >= 0; rowCount--)
                                    {
                                        DateTime strBaseDateTime = Convert.ToDateTime(TERMINAL_VARIABLE_DEFAULT_IST_TIME);
                                        // Unlike the DOWNJONE merge, the tick's date and time are
                                        // joined with a space and parsed as they arrive, without
                                        // GetIstTime. The inserted row copies them unchanged.
                                        DateTime strCurrentDateTime = Convert.ToDateTime(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTDATE] + CUIConstants.TERMINAL_VARIABLE_SPACE + m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTTIME]);
                                        TimeSpan diffResult = strCurrentDateTime.Subtract(strBaseDateTime);
                                        double totalDays = diffResult.TotalSeconds;
                                        Int32 iIstTime = Convert.ToInt32(totalDays);


                                        string Headline = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_HEADLINE]);
                                        string dtKey = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_KEY]);
                                        int sNewsSourceId = 2;
                                        string active = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ACTIVE]);
                                        string update = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_UPDATE]);
                                        string category = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_CATEGORY]);

                                        int noofAttachment = 0;
                                        // The attachment column is indexed without a
                                        // Columns.Contains check. A tick table without it throws,
                                        // and the merge ends in the catch below.
                                        if (m_objLiveTickDataSet.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_NOOFATTACHMENT] != null && m_objLiveTickDataSet.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_NOOFATTACHMENT].ToString().Trim() != "")
                                        {
                                            noofAttachment = Convert.ToInt32(m_objLiveTickDataSet.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_NOOFATTACHMENT]);
                                        }
                                        int nRowNumber = 0;
                                        if (rowCount < m_objDataSetTemp.Tables[0].Rows.Count)
                                        {
                                            nRowNumber = System.Int32.Parse(m_objDataSetTemp.Tables[0].Rows[rowCount][TERMINAL_VARIABLE_ROWNUMBER].ToString());
                                        }
                                        DataRow objDataRow = m_objDataSetTemp.Tables[0].NewRow();
                                        objDataRow[TERMINAL_VARIABLE_ROWNUMBER] = nRowNumber;
                                        objDataRow[CUIConstants.TERMINAL_VARIABLE_HEADLINE] = Headline;
                                        objDataRow[CUIConstants.TERMINAL_VARIABLE_ISTDATE] = m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTDATE];
                                        objDataRow[CUIConstants.TERMINAL_VARIABLE_ISTTIME] = m_objLiveTickDataSet.Tables[0].Rows[rowCount][CUIConstants.TERMINAL_VARIABLE_ISTTIME];
                                        objDataRow[CUIConstants.TERMINAL_VARIABLE_KEY] = dtKey;
                                        objDataRow[CUIConstants.TERMINAL_VARIABLE_CATEGORY] = category;
                                        objDataRow[TERMINAL_VARIABLE_NOOFATTACHMENT] = noofAttachment;
                                        objDataRow[TERMINAL_VARIABLE_NEWSSOURCEID] = sNewsSourceId.ToString();

                                        // The KEY column becomes the primary key on the first
                                        // tick, just as in the DOWNJONE merge, so the keyed
                                        // lookups below work.
                                        if (!bIsPrimaryKeySet)
                                        {
                                            if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0)
                                            {
                                                m_objDataSetTemp.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetTemp.Tables[0].Columns[CUIConstants.TERMINAL_VARIABLE_KEY] };
                                                bIsPrimaryKeySet = true;
                                            }
                                        }
                                        // A key already on the page is replaced in place. If a
                                        // quick search is active, the replacement goes back only
                                        // when its headline contains the text, so an update that
                                        // no longer matches drops the row from the page. This
                                        // merge runs no ISIN keyword check.
                                        if (bIsPrimaryKeySet && m_objDataSetTemp.Tables[0].Rows.Contains(dtKey))
                                        {
                                            int index = m_objDataSetTemp.Tables[0].Rows.IndexOf(m_objDataSetTemp.Tables[0].Rows.Find(dtKey));
                                            m_objDataSetTemp.Tables[0].Rows.RemoveAt(index);
                                            if (QuickSearchCheck && QuickSearchText != "")
                                            {
                                                if (Headline.ToUpper().Contains(QuickSearchText.ToUpper()))
                                                    m_objDataSetTemp.Tables[0].Rows.InsertAt(objDataRow, index);
                                            }
                                            else
                                                m_objDataSetTemp.Tables[0].Rows.InsertAt(objDataRow, index);
                                        }
                                        else
                                        {
                                            // A new key is added only if it is newer than
                                            // lastNewsTime, active (TERMINAL_VARIABLE_YES) and not
                                            // an update (TERMINAL_VARIABLE_NO). Both flags are
                                            // compared trimmed and upper-cased. The quick search
                                            // is not applied to new keys here.
                                            if (iIstTime > lastNewsTime && active.ToUpper().Trim() == CUIConstants.TERMINAL_VARIABLE_YES && update.ToUpper().Trim() == CUIConstants.TERMINAL_VARIABLE_NO)
                                            {
                                                // Category test: a category without "T/FLR" passes,
                                                // and one with "T/FLR" passes only if it also
                                                // contains "T/ONE" or "P/ONE". So "T/FLR" alone is
                                                // skipped, while "T/FLR T/ONE" and "X/Y" are added.
                                                if (!category.Trim().Contains("T/FLR") || category.Trim().Contains("T/ONE") || category.Trim().Contains("P/ONE"))
                                                {
                                                    iNoOfNewNewsRecieve++;
                                                    m_objDataSetTemp.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_VARIABLE_ARRAY_INDEX_0);

                                                }
                                            }
                                            // The trim runs for every unseen key, added or not. It
                                            // removes at most one row each time, which is enough
                                            // because at most one row is inserted per tick.
                                            if (m_objDataSetTemp.Tables[0].Rows.Count > m_nNewsPerPage)
                                            {
                                                m_objDataSetTemp.Tables[0].Rows.RemoveAt(m_nNewsPerPage);
                                            }
                                        }
                                    }
                                    // The totals follow the same rule as in the DOWNJONE merge,
                                    // using the first row of Tables[1]. Pages are counted with
                                    // TERMINAL_VARIABLE_NUMBER_OF_NEWS, and the overflow is tested
                                    // against m_nNewsPerPage.
                                    if (iNoOfNewNewsRecieve > 0)
                                    {
                                        int iTotalRows = int.Parse(m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_RECORDS_COLOUMN_NAME].ToString());
                                        int pagenum = iTotalRows % TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                        if (pagenum == 0 && iTotalRows > 0)
                                            pagenum = TERMINAL_VARIABLE_NUMBER_OF_NEWS;
                                        if (pagenum + iNoOfNewNewsRecieve > m_nNewsPerPage)
                                        {
                                            int totalpagenum = int.Parse(m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_NO_OF_PAGES].ToString());
                                            m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_NO_OF_PAGES] = (totalpagenum + 1);
                                        }
                                        m_objDataSetTemp.Tables[1].Rows[0][CUIConstants.TOTAL_RECORDS_COLOUMN_NAME] = (iTotalRows + iNoOfNewNewsRecieve);

                                    }

                                    // The row numbers are rebuilt exactly as in the DOWNJONE
                                    // merge: drop, clone, add an auto-increment column starting at
                                    // 1, then merge.
                                    if (m_objDataSetTemp.Tables[0].Columns.Contains(TERMINAL_VARIABLE_ROWNUMBER))
                                    {
                                        m_objDataSetTemp.Tables[0].Columns.Remove(TERMINAL_VARIABLE_ROWNUMBER);
                                    }
                                    DataSet con = m_objDataSetTemp.Clone();

                                    DataColumn dtCol = new DataColumn(TERMINAL_VARIABLE_ROWNUMBER, Type.GetType(TERMINAL_VARIABLE_NEWS_MSG_SYSTEM_INT64), "");
                                    dtCol.AutoIncrement = true;
                                    dtCol.AutoIncrementSeed = 1;
                                    dtCol.AutoIncrementStep = 1;
                                    con.Tables[0].Columns.Add(dtCol);
                                    try
                                    {
                                        con.Merge(m_objDataSetTemp);
                                    }
                                    catch (Exception ex)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXmlForPredefinedFilter()", ex.Message, (short)LOG_VALUE);
                                    }
                                    // The copy replaces m_objDataSetTemp even if the Merge above
                                    // failed and was only logged.
                                    m_objDataSetTemp = con.Copy();
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        { CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXmlForPredefinedFilter()", ex.Message, (short)LOG_VALUE); }
                        #endregion
                        break;

                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_LORVADEX_COMMUNIQUE_NEWS:
                        #region "Filter Load LorvaDex Communique News"

                        // This LORVADEX_COMMUNIQUE path reads only the period, the search text and
                        // the category from a saved filter. No live-tick merge follows in this
                        // case.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {
                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            String strNodeName = CUIConstants.RSS_LORVADEX_COMMUNIQUE_NEWS_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);
                            // If the source node name is absent from the file, the method returns
                            // Failed.
                            if (objXmlNodeListCheck.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            if (objFilterNode != null)
                            {
                                int fromDate = 0;
                                int toDate = 0;
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }

                                // The category falls back to "-1" when its name does not appear in
                                // the node's OuterXml. Otherwise the stored attribute value is
                                // passed on as it is, with no token parsing.
                                strNewsCategory = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_CATEGORY))
                                {
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                else
                                {
                                    strNewsCategory = "-1";
                                }

                                // As in the NORVINOR case, the font child goes to
                                // ReadFilterXMLNodeFontSetting even when it is null, with no
                                // LoadPrefrences fallback.
                                XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    ReadFilterXMLNodeFontSetting(objFontNode);
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }

                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterTPContents gets NODE_SELECT_TYPE, the page, the
                                // period, the category, the search text and the page size. Its
                                // failure log entry uses its own text and the LOG_ERROR level.
                                if (-1 == FillFilterTPContents(NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, strNewsCategory, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterTPContents()", "FillFilterLorvaDexCompNews() failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // The request uses LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID for both
                                // the privilege check and FillNewsRequestStructure, so the message
                                // type and the segment agree.
                                CheckUserPrivileges(CUIConstants.LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID, (short)0, LORVADEX_CONTENTS_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                        }
                        else
                        {
                            // The default path takes its period from NumberOfDays and fetches only
                            // for TERMINAL_VARIABLE_NA, with the category set to
                            // TERMINAL_VARIABLE_NEGATIVE_ONE.
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // Here the privilege check and the request sit inside the
                                // TERMINAL_VARIABLE_NA test. A missing file with a real filter
                                // name therefore leaves m_objDataSetTemp an empty copy.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterTPContents(NODE_SELECT_TYPE, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterTPContents()", "FillFilterLorvaDexCompNews() failed.", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                    CheckUserPrivileges(CUIConstants.LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID, ref strmsgType);
                                    FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID, (short)0, LORVADEX_CONTENTS_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);

                                }
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                            #endregion News Time

                            catch (Exception ex)
                            {
                                // On a thread other than TERMINAL_VARIABLE_MAIN_STA_UI, the
                                // wrapped exception reaches the outer catch and the method returns
                                // Error. On the UI thread it returns Failed.
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }
                        }


                        #endregion
                        break;

                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_PTI_SOURCES:
                        #region Filter Load PTI News


                        // The PTI case reads the period, the search text and the category from a
                        // saved filter and runs no live-tick merge.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {
                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            String strNodeName = CUIConstants.RSS_PTI_NEWS_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);
                            if (objXmlNodeListCheck.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            if (objFilterNode != null)
                            {
                                int fromDate = 0;
                                int toDate = 0;
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                strNewsCategory = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_CATEGORY))
                                {
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                else
                                {
                                    strNewsCategory = "-1";
                                }
                                // The font child is applied as found, null included, unless a
                                // workspace for this same source is being restored.
                                XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    ReadFilterXMLNodeFontSetting(objFontNode);
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }
                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterPTINews uses NODE_SELECT_TYPE_NEW and its own argument
                                // order. The period bounds come before the category and search
                                // text, followed by the page, 0 and the page size.
                                if (-1 == FillFilterPTINews(NODE_SELECT_TYPE_NEW, fromDate, toDate, strNewsCategory, strSearchCriteria, m_nCurrentPage, 0, m_nNewsPerPage, ref strOutputXML))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterPTINews()", "FillFilterPTINews() failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // The privilege check and request use PTI_FILE_SEGMENT_ID and
                                // CUIConstants.PTI_FILE_TERMINAL_NEWSWITH_ATTACHMENT.
                                CheckUserPrivileges(CUIConstants.PTI_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.PTI_FILE_SEGMENT_ID, (short)0, CUIConstants.PTI_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                        }
                        else
                        {
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // The TERMINAL_VARIABLE_NA fetch sends
                                // TERMINAL_VARIABLE_NEGATIVE_ONE as the category over the
                                // NumberOfDays period.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterPTINews(NODE_SELECT_TYPE_NEW, fromDate, toDate, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nCurrentPage, 0, m_nNewsPerPage, ref strOutputXML))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : FillFilterPTINews()", "FillFilterPTINews() ALL News failed.", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                }
                                // The privilege check and the request sit outside the
                                // TERMINAL_VARIABLE_NA test. So, as in the ALLNEWS default path, a
                                // missing file with a real name builds a request from an empty
                                // strOutputXML.
                                CheckUserPrivileges(CUIConstants.PTI_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.PTI_FILE_SEGMENT_ID, (short)0, CUIConstants.PTI_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                            #endregion News Time

                            catch (Exception ex)
                            {
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }

                        }
                        break;

                        #endregion Filter Load PTI News


                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_AGRIWATCH_NEWS_SOURCES:

                        #region Filter Load AgriWatch News
                        // The AGRIWATCH case reads the period, the search text, the category and
                        // the sub-category from a saved filter. No live-tick merge follows.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {

                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            String strNodeName = CUIConstants.RSS_AGRIWATCH_NEWS_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);
                            if (objXmlNodeListCheck.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            if (objFilterNode != null)
                            {
                                int fromDate = 0;
                                int toDate = 0;
                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                // The category and the sub-category each fall back to "-1" when
                                // their names do not appear in the node's OuterXml.
                                // FillFilterAgriWatchNews receives both.
                                strNewsCategory = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_CATEGORY))
                                {
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                else
                                {
                                    strNewsCategory = "-1";
                                }

                                string strNewsSubCategory = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_SUBCATEGORY))
                                {
                                    strNewsSubCategory = objFilterNode.Attributes[CUIConstants.RSS_SUBCATEGORY].Value;
                                }
                                else
                                {
                                    strNewsSubCategory = "-1";
                                }

                                // Font handling matches the NORVINOR case: the child is applied as
                                // found unless a workspace for this same source is being restored.
                                XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    ReadFilterXMLNodeFontSetting(objFontNode);
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }
                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                // Search text is checked before the fetch; failing text shows a
                                // top-most message and returns Failed.
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterAgriWatchNews uses NODE_SELECT_TYPE_NEW with the page,
                                // the period, the category pair, the search text and the page
                                // size. It reports failure with -1.
                                if (-1 == FillFilterAgriWatchNews(NODE_SELECT_TYPE_NEW, m_nCurrentPage, fromDate, toDate, 0, strNewsCategory, strNewsSubCategory, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }

                                // The request uses AGRI_FILE_SEGMENT_ID and
                                // CUIConstants.AGRI_FILE_TERMINAL_NEWSWITH_ATTACHMENT.
                                CheckUserPrivileges(CUIConstants.AGRI_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.AGRI_FILE_SEGMENT_ID, (short)0, CUIConstants.AGRI_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();

                            }
                        }
                        else
                        {
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // The default fetch runs only for TERMINAL_VARIABLE_NA, with both
                                // the category and the sub-category set to
                                // TERMINAL_VARIABLE_NEGATIVE_ONE. Any other name leaves
                                // m_objDataSetTemp an empty copy.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterAgriWatchNews(NODE_SELECT_TYPE_NEW, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews ALL News failed.", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                    CheckUserPrivileges(CUIConstants.AGRI_FILE_SEGMENT_ID, ref strmsgType);
                                    FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.AGRI_FILE_SEGMENT_ID, (short)0, CUIConstants.AGRI_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                }
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                            #endregion News Time

                            catch (Exception ex)
                            {
                                // Thread handling matches the other default paths: Failed on the
                                // main UI thread, and Error through the outer catch elsewhere.
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }

                        }
                        break;

                        #endregion Filter Load AgriWatch News

                    case CUIConstants.TERMINAL_VARIABLE_TERMINAL_BSE_NEWS:

                        #region Filter Load BSE News

                        // The BSE case reads the period, the search text and the category from a
                        // saved filter and runs no live-tick merge.
                        if (System.IO.File.Exists(m_strNewsFilterFilePath) && f_strFilterName != CUIConstants.TERMINAL_VARIABLE_NA)
                        {

                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            XmlElement root = objXmlDoc.DocumentElement;

                            String strNodeName = CUIConstants.RSS_BSE_NEWS_SOURCE;
                            XmlNodeList objXmlNodeListCheck = root.GetElementsByTagName(strNodeName);
                            if (objXmlNodeListCheck.Count == 0)
                            {
                                return (short)OperationReturnValue.Failed;
                            }
                            XmlNode nodetemp = root.SelectSingleNode(strNodeName);
                            XmlNode objFilterNode = nodetemp.SelectSingleNode(f_strFilterName);
                            if (objFilterNode != null)
                            {
                                int fromDate = 0;
                                int toDate = 0;

                                if (objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD] != null)
                                    GetFromAndToDateTime(objFilterNode.Attributes[CUIConstants.RSS_SELECT_PERIOD].Value, ref fromDate, ref toDate);

                                if (objFilterNode.OuterXml.Contains(CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR))
                                {
                                    strSearchCriteria = objFilterNode.Attributes[CUIConstants.TERMINAL_VARIABLE_SEARCHING_VAR].Value;

                                }
                                // The category falls back to "-1" when its name is absent from the
                                // node's OuterXml.
                                strNewsCategory = "-1";
                                if (objFilterNode.OuterXml.Contains(CUIConstants.RSS_CATEGORY))
                                {
                                    strNewsCategory = objFilterNode.Attributes[CUIConstants.RSS_CATEGORY].Value;
                                }
                                else
                                {
                                    strNewsCategory = "-1";
                                }

                                // The font child is applied as found, null included, unless a
                                // workspace for this same source is being restored.
                                XmlNode objFontNode = objFilterNode.SelectSingleNode(CUIConstants.TERMINAL_VARIABLE_FONT);
                                if (false == IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                {
                                    ReadFilterXMLNodeFontSetting(objFontNode);
                                    if (true == IsvisualSettingApplied)
                                        IsvisualSettingApplied = false;
                                }

                                string strOutputXML = "";
                                string strmsgType = "";
                                objDsFilter = new DataSet();
                                if (ValidateSearchText(strSearchCriteria) != 1)
                                {
                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", CUIConstants.TERMINAL_VARIABLE_NEWS);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // FillFilterBSENews uses NODE_SELECT_TYPE_NEW with the page, the
                                // period, the category, the search text and the page size, and
                                // signals failure with -1.
                                if (-1 == FillFilterBSENews(NODE_SELECT_TYPE_NEW, m_nCurrentPage, fromDate, toDate, 0, strNewsCategory, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews failed", (short)LOG_ERROR);
                                    return (short)OperationReturnValue.Failed;
                                }
                                // The request uses BSE_FILE_SEGMENT_ID and
                                // CUIConstants.BSE_FILE_TERMINAL_NEWSWITH_ATTACHMENT.
                                CheckUserPrivileges(CUIConstants.BSE_FILE_SEGMENT_ID, ref strmsgType);
                                FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.BSE_FILE_SEGMENT_ID, (short)0, CUIConstants.BSE_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                        }
                        else
                        {
                            int fromDate = 0;
                            int toDate = 0;
                            GetFromAndToDateTime(NumberOfDays, ref fromDate, ref toDate);
                            try
                            {
                                #region News Time
                                objDsFilter = new DataSet();
                                String strOutputXML = "";
                                String strmsgType = "";
                                // The default fetch runs only for TERMINAL_VARIABLE_NA, with the
                                // category set to TERMINAL_VARIABLE_NEGATIVE_ONE. Any other name
                                // leaves m_objDataSetTemp an empty copy.
                                if (f_strFilterName == CUIConstants.TERMINAL_VARIABLE_NA)
                                {
                                    if (-1 == FillFilterBSENews(NODE_SELECT_TYPE_NEW, m_nCurrentPage, fromDate, toDate, 0, TERMINAL_VARIABLE_NEGATIVE_ONE, strSearchCriteria, m_nNewsPerPage, ref strOutputXML))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews ALL News failed.", (short)LOG_ERROR);
                                        return (short)OperationReturnValue.Failed;
                                    }
                                    CheckUserPrivileges(CUIConstants.BSE_FILE_SEGMENT_ID, ref strmsgType);
                                    FillNewsRequestStructure(m_strUserId, null, (short)CUIConstants.BSE_FILE_SEGMENT_ID, (short)0, CUIConstants.BSE_FILE_TERMINAL_NEWSWITH_ATTACHMENT, strmsgType, strOutputXML, ref objDsFilter);
                                }
                                m_objDataSetTemp = new DataSet();
                                m_objDataSetTemp = objDsFilter.Copy();
                            }
                            #endregion News Time

                            catch (Exception ex)
                            {
                                // On a non-UI thread the wrapped exception goes to the outer catch
                                // and the method returns Error. On the UI thread it returns
                                // Failed.
                                if (Thread.CurrentThread.Name != CUIConstants.TERMINAL_VARIABLE_MAIN_STA_UI)
                                {
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + TERMINAL_VARIABLE_THREAD_NAME + System.Threading.Thread.CurrentThread.Name);
                                }
                                return (short)OperationReturnValue.Failed;
                            }
                        }
                        #endregion Filter Load BSE News


                        break;
                }

                // Success is reached after any case finishes. That includes a missing filter
                // element and a NewsSource that matches no case, and neither of those fetches
                // anything.
                return ((short)OperationReturnValue.Success);

            }
            catch (Exception objException)
            {
                // Every exception not handled inside a case ends here and is logged at LOG_ERROR
                // as Error. That includes missing required attributes, failed XML loads and the
                // wrapped fetch failures from non-UI threads.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXmlForPredefinedFilter()", objException.Message, (short)LOG_ERROR);
                return ((short)OperationReturnValue.Error);
            }
        }
        #endregion ReadFilterXMLList

        #endregion Filters TreeView
    }
}
