/*
 * Loads the saved news filters listed in m_ArrayListCheck from the XML file at
 * m_strNewsFilterFilePath and turns them into one news request for the source named by NewsSource.
 * Each branch of the switch finds each filter's node, reads its attributes, validates the search
 * text and calls a FillFilter helper that returns a request fragment by ref. The fragments are
 * joined with "#" and passed, together with text from CheckUserPrivileges, to
 * FillNewsRequestStructure. The rows that come back may be time-shifted and are then copied into
 * m_objDataSetTemp. When no saved filter applies, a default request is built from NumberOfDays
 * instead. The mapped category lists and the per-filter Hashtable are instance state rebuilt on
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Collections;
using System.Resources;
using System.Threading;
using System.Data;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_UI;
using ZALVORIX;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
        {
        /// <summary>
        /// Returns 0 after a completed load and also after every early exit, such as a missing
        /// parent node, invalid search text, a failed FillFilter call or a refused keyword search,
        /// so the result does not tell these apart. It returns -1 only from the outer catch, on the
        /// thread named "MAIN STA UI THRD". On any other thread an exception escaping the body is
        /// rethrown, wrapped with the thread name. The parameter is replaced by FilterName when
        /// QuickSearchText is set, and the value "NA" selects the default requests in most
        /// branches.
        /// </summary>
        private short ReadFilterXml(string f_strFilterName)
        {
            // The "-1" strings mark a criterion as unset. They reach the FillFilter helpers
            // unchanged whenever no property or filter attribute supplies a value, so a helper
            // sees "-1" rather than an empty string for a missing ISIN, news ID, keyword ID or
            // category.
            string strSearchText = "";
            string strIsinCode = "-1";
            string strNewsId = "-1";
            string strKeyWordID = "-1";
            string strCategory = "-1";
            // Set to false only when a keyword search restored from a workspace has no ISIN, news
            // ID or keyword ID. The branches sent with codes 1 and 2 then skip all filter work and
            // leave m_objDataSetTemp as it was. Every other branch ignores this flag.
            Boolean IsSearchOnFilteredNews = true;
            #region Variable
            // Replaced by a new DataSet before each helper call and filled by
            // FillNewsRequestStructure through ref. In each branch, whatever it holds at the end
            // is what gets copied into m_objDataSetTemp, so the instance created for the last
            // filter is the one that carries the result.
            DataSet objDataSet = null;
            XmlDocument objXmlDoc = null;
            XmlElement objXmlElementRoot = null;
            // In the 5/500 branch strDJUserFilterCommodity collects the "#"-joined fragments and
            // strDJUserFilterEquity is the per-filter fragment buffer. In the 1/100 branch the
            // joined fragments are also collected in strDJUserFilterCommodity. In the remaining
            // branches strDJUserFilterEquity instead receives the text written by
            // CheckUserPrivileges.
            string strDJUserFilterEquity = "";
            string strDJUserFilterCommodity = "";
            string strDJUserFilterBankers = "";
            string strAllCategoryTypes = "";
            XmlNode objXmlNodeMain = null;
            XmlNode objXmlNodeFilter = null;
            // Holds an element name, not news text. In branches 5, 2, 7, 3 and 8 it is set per
            // token to AllNews or to that branch's own element before the lookup. Branch 1 uses
            // strAllDJNews for this job, and branches 4 and 6 use strCMOTSNews.
            string strAllNews = "";
            string strDJNews = "";
            string strNorviNor = "";
            string strTPContentsNews = "";
            string strPTINews = "";
            string strCMOTSNews = "";
            string strAgriWatchNews = "";
            string strBSENews = "";
            string strAllDJNews = "";
            // Receives each helper's fragment through ref and is cleared before or after each
            // filter, so one filter's fragment never runs into the next. In the default paths it
            // is instead passed to CheckUserPrivileges for the privilege text.
            string strDJUserFilter = "";
            // Set only in the 1/100 branch, from the filter's NewsType attribute, and passed as
            // the first argument of FillFilterDJNews.
            int nDJUserFilter = 0;
            XmlNodeList objXmlNodeListCategory;
            XmlNodeList objXmlNodeListNorviNor;
            XmlNodeList objXmlNodeListDJNews;
            XmlNodeList objXmlNodeListTPContentsNews;
            XmlNodeList objXmlNodeListPTINews;
            XmlNodeList objXmlNodeListCMOTSNews;
            XmlNodeList objXmlNodeListAgriWatchNews;
            XmlNodeList objXmlNodeListBSENews;
            XmlNodeList objXmlNodeListAllNews;

            // Filled through ref by GetFromAndToDateTime, from either a filter's SelectPeriod
            // attribute or NumberOfDays. Both start at 0 and are reset to 0 for each filter, so a
            // filter without SelectPeriod passes 0 and 0 to its helper.
            int nFromDate = 0;
            int nToDate = 0;

            string strNewsType = "";
            string strIndustryCode = "";
            string strSubjectCategory = "";
            string strStatisticCode = "";
            string strRegionCode = "";
            string strNewsSubjectCode = "";
            string strCompanyCode = "";

            string strSubCategory;
            string strSectorCode;
            string strHouseCode;
            string strSchemeCode;
            string strStateCode;
            string strCompany;

            XmlNodeList objXmlNodeList;
            DataView dataView;
            string strSubCategoryCode;
            string DJMappedCategoryID;

            string [] strArrDJMappedCategoryID;
            string [] strArrDJMappedSubCategoryID;
            XmlNode objXmlNodeFontSettings;
            string strMappedCategoryValue;
            string strMappedSegmentID;
            string strMappedCategoryID;

            XmlNode objXmlNode;
            string [] strArrSubCategoryCode;
            // The list read back from m_hashMappedCategoryForMultiFilter for one predefined
            // filter. It is converted to a string array and comma-joined into the category
            // argument of that filter's helper call.
            ArrayList objAlMappedCategory;

            #endregion
            try
            {
                 
                // The chart toolbar is cleared before any check or branch runs, so even the early
                // returns below leave it empty.
                ClearChartToolBar();
                #region IntialSarch parameter and latest flag
                    // The search criteria are reset at the start of the try as well as at
                    // declaration. Each call therefore starts with every criterion unset before
                    // the properties below may fill it.
                    strSearchText = "";

                    strIsinCode = "-1";
                    strNewsId = "-1";
                    strKeyWordID = "-1";
                    strCategory = "-1";
                    IsSearchOnFilteredNews = true;
                    #endregion
          
                    #region Clear Mapped Category Array List
                    // Both mapped-category lists are instance fields, and clearing them keeps
                    // codes from an earlier call out of this one. The 5/500 branch appends to
                    // these same list objects across all of its filters. The predefined-filter
                    // paths of branches 1, 2 and 8 replace them with a new ArrayList per filter.
                    m_objDJMappedCategoryArrayList.Clear();
                    m_objTPMappedCategoryArrayList.Clear();
                    #endregion

                // The caption is built from the source combo text, m_strFormTitle and FilterName,
                // not the parameter. A name ending in "_predef" is shown with every "_predef"
                // removed and a leading "#", so "Banks_predef" appears as "#Banks"; any other name
                // is appended unchanged. Tag gets the same text on the next statement whether or
                // not the title is visible.
                if (m_bIsTitileVisible)
                {
                    this.Text = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + (FilterName.EndsWith("_predef") ? '#'+FilterName.Replace("_predef", "") : FilterName);
                }
                ((frmUIBaseAsync)this).Tag = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + (FilterName.EndsWith("_predef") ? '#' + FilterName.Replace("_predef", "") : FilterName);
                //get search text if btfilter function is invoke by other class

                if (QuickSearchText != "")
                {
                    // A quick search replaces the parameter with the FilterName property and takes
                    // the typed text as the search text. A filter read later can still overwrite
                    // strSearchText from its own Search attribute.
                    f_strFilterName = FilterName;
                    strSearchText = QuickSearchText;
                }
                // Each property uses "-1" or -1 as its own unset value. Only set values replace
                // the defaults, and the numeric IDs are converted to strings because the helpers
                // take every criterion as text.
                if (ISINSearchText != "-1")
                {
                    strIsinCode = ISINSearchText;
                }
                if (KeyWordID != -1)
                {
                    strKeyWordID = Convert.ToString(KeyWordID);
                }
                if (NewsID != -1)
                {
                    strNewsId = Convert.ToString(NewsID);
                }

               
                

                // The keyword checks run before any file access. Outside a workspace load, the
                // first source value tested requires an ISIN, and the second accepts an ISIN, news
                // ID or keyword ID. A keyword with none of these shows a message, clears the
                // reading pane, the chart toolbar and both grids, zeroes the counters, and returns
                // 0.
                if (KeyWordSearchCheck)
                {
                    if (!IsLoadFromWorkSpace)
                    {
                        // Here a keyword given without an ISIN is refused even when a news ID or
                        // keyword ID is set, which is stricter than the test for the next source
                        // value.
                        if (NewsSource == "DowJones")
                        {
                            if (KeywordSearchText != "" && KeywordSearchText != "-1" && ISINSearchText == "-1")
                            {
                                ClearReadingPane();
                                ClearChartToolBar();
                                CTopMostMessageBox.Show("Invalid ISIN Code", "News");
                                SetCounterInfo(0, 0, 0);
                                (m_DataGridViewStaticNews).DataSource = null;
                                (m_DataGridViewNews).DataSource = null;

                                return 0;
                            }
                        }
                        else if (NewsSource == "TickerNews")
                        {
                            // This source refuses the keyword only when ISIN, news ID and keyword
                            // ID are all unset; any one of them is enough to continue.
                            if (KeywordSearchText != "" && KeywordSearchText != "-1" && ISINSearchText == "-1" && NewsID == -1 && KeyWordID == -1)
                            {
                                ClearReadingPane();
                                ClearChartToolBar();
                                CTopMostMessageBox.Show("Invalid ISIN/NewsID/Keyword Code", "News");
                                (m_DataGridViewStaticNews).DataSource = null;
                                (m_DataGridViewNews).DataSource = null;
                                SetCounterInfo(0, 0, 0);
                                return 0;
                            }
                        }
                    }
                    else
                    {
                        // During a workspace load no message is shown. The same case, a keyword
                        // with no identifier, only switches off filtered search, which the 1/100
                        // and 2/200 branches test before opening the file.
                        if (KeywordSearchText != "-1" && KeywordSearchText != "" && ISINSearchText == "-1" && NewsID == -1 && KeyWordID == -1)
                        {
                            IsSearchOnFilteredNews = false;
                        }
                    }
                }

                objDataSet = null;
                objXmlDoc = new XmlDocument();
                // A fresh Hashtable per call means keys from an earlier load never survive. Within
                // one call, a predefined token that appears twice in m_ArrayListCheck makes
                // Hashtable.Add throw, and the surrounding category catch logs it.
                m_hashMappedCategoryForMultiFilter = new Hashtable();
                // Each case is keyed by the NewsSource string and later passes a fixed pair of
                // numbers to CheckUserPrivileges and FillNewsRequestStructure. In case order these
                // are 5/500, 1/100, 2/200, 7/700, 3/300, 4/400, 6/600 and 8/707, and the comments
                // below name branches by these pairs. An unmatched source skips every case and
                // returns 0 with m_objDataSetTemp untouched.
                switch (NewsSource)
                {
                    // The 5/500 branch reads every checked filter from the AllNews element,
                    // predefined or not, and maps its subcategories into both instance lists. The
                    // saved-filter path runs only when the file exists and the name is not "NA".
                    case "ALL":
                        //Check the condition for refresh the data grid if any filter is selected else do nothing
                        if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                        {
                            // The whole file is read as text and parsed again on every call. A
                            // malformed file throws in LoadXml, and the exception ends in the
                            // outer catch.
                            objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                            objXmlElementRoot = objXmlDoc.DocumentElement;
                            objXmlNodeMain = null;
                            objXmlNodeFilter = null;
                            strAllNews = "";
                            strDJNews = "";
                            strNorviNor = "";
                            strTPContentsNews = "";
                            strPTINews = "";
                            strCMOTSNews = "";
                            strAgriWatchNews = "";
                            strAllDJNews = "";

                            // Each token in m_ArrayListCheck names one filter. An empty list skips
                            // the loop entirely and leaves objXmlNodeFilter null, so no request is
                            // sent and m_objDataSetTemp keeps its previous rows.
                            foreach (string strValue in m_ArrayListCheck)
                            {
                                strAllNews = "AllNews";
                                // A file without any AllNews element ends the whole load with 0 at
                                // the first token, before any fragment is built or any request is
                                // sent.
                                objXmlNodeListAllNews = objXmlElementRoot.GetElementsByTagName(strAllNews);
                                if (objXmlNodeListAllNews.Count == 0)
                                {
                                    return 0;
                                }
                                objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllNews);

                                // A leading '#' marks a predefined filter stored with the
                                // "_predef" suffix. For example, token "#Banks" looks up the child
                                // "Banks_predef" and token "Banks" looks up the child "Banks".
                                // Replace strips every '#' in the token, not only the first.
                                if (strValue.StartsWith('#'.ToString()))
                                {
                                    objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                }
                                else
                                {
                                    objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                }

                                // A token with no matching child is skipped silently and adds
                                // nothing to the joined fragment string.
                                if (objXmlNodeFilter != null)
                                {
                                    // The dates are reset for each filter, so a filter without
                                    // SelectPeriod does not inherit the previous filter's range.
                                    nFromDate = 0;
                                    nToDate = 0;
                                    if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                        GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                    if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                        strSearchText = objXmlNodeFilter.Attributes["Search"].Value;

                                    if (objXmlNodeFilter.Attributes["Category"] != null && objXmlNodeFilter.Attributes["Category"].Value != null)
                                        strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                    

                                    // Category holds space-separated tokens such as "EQ/BANK". For
                                    // each token, the text from the first '/' at index 1 or later
                                    // is kept and every '/' is removed, giving "BANK"; "A/B/C"
                                    // gives "BC". A token with no such '/' makes IndexOf return -1
                                    // and Substring throw. The catch below then logs it and skips
                                    // the remaining tokens.
                                    if (strCategory != "-1" && strCategory != "")
                                    {
                                        strArrDJMappedSubCategoryID = strCategory.Split(' ');
                                        try
                                        {
                                            foreach (string strMappedSubCategoryID in strArrDJMappedSubCategoryID)
                                            {
                                                if (strMappedSubCategoryID != "")
                                                {
                                                    strMappedCategoryID = strMappedSubCategoryID.Substring(strMappedSubCategoryID.IndexOf('/', 1));
                                                    strMappedCategoryID = strMappedCategoryID.Replace("/", "");
                                                    if (strMappedCategoryID != "")
                                                    {
                                                        dataView = new DataView();
                                                        // The lookup runs only when the mapping DataSet
                                                        // exists, has a table, and that table has all three
                                                        // columns named here. Otherwise the token adds no
                                                        // codes to either list.
                                                        if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0 && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                        {
                                                            dataView = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;
                                                            // The filter is set on the table's shared
                                                            // DefaultView and stays set after this method
                                                            // returns. Single quotes are doubled so that a code
                                                            // such as O'X still forms a valid RowFilter literal.
                                                            dataView.RowFilter = "sSubCategoryID='" + strMappedCategoryID.Replace("'", "''") + "'";
                                                            if (dataView.Count != 0)
                                                            {
                                                                // One subcategory can map to several rows, one per
                                                                // segment. Rows with sSegmentId 6 feed
                                                                // m_objDJMappedCategoryArrayList, rows with 11 feed
                                                                // m_objTPMappedCategoryArrayList, and other segments
                                                                // are ignored. A non-numeric sSegmentId makes
                                                                // Convert.ToInt32 throw into the catch below.
                                                                for (int nBDJCategoryID = 0; nBDJCategoryID < dataView.Count; nBDJCategoryID++)
                                                                {
                                                                    strMappedSegmentID = dataView[nBDJCategoryID]["sSegmentId"].ToString();
                                                                    strMappedCategoryValue = dataView[nBDJCategoryID]["sMappedCategoryIDs"].ToString();
                                                                    if (Convert.ToInt32(strMappedSegmentID) == 6)//DJ 
                                                                    {
                                                                        //Converting DJMappedCategoryValue into List
                                                                        strArrDJMappedCategoryID = strMappedCategoryValue.Split(',');
                                                                        // For example, sMappedCategoryIDs "12,15,12" adds
                                                                        // "12" and "15" once each. Blank entries are
                                                                        // skipped, and entries are stored and compared
                                                                        // untrimmed.
                                                                        foreach (string strArrDJMappedCategory in strArrDJMappedCategoryID)
                                                                        {
                                                                            if (strArrDJMappedCategory.Trim() != "" && !m_objDJMappedCategoryArrayList.Contains(strArrDJMappedCategory))
                                                                            {
                                                                                m_objDJMappedCategoryArrayList.Add(strArrDJMappedCategory);
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (Convert.ToInt32(strMappedSegmentID) == 11) //LorvaDex
                                                                    {
                                                                        // The segment-11 codes are split into
                                                                        // strArrDJMappedSubCategoryID, the array the outer
                                                                        // foreach is walking. A foreach over an array keeps
                                                                        // the reference it started with, so the outer loop
                                                                        // still visits the original category tokens.
                                                                        strArrDJMappedSubCategoryID = strMappedCategoryValue.Split(',');
                                                                        foreach (string strArrMappedSubCategory in strArrDJMappedSubCategoryID)
                                                                        {
                                                                            if (strArrMappedSubCategory.Trim() != "" && !m_objTPMappedCategoryArrayList.Contains(strArrMappedSubCategory))
                                                                            {
                                                                                m_objTPMappedCategoryArrayList.Add(strArrMappedSubCategory);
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
                                        catch(Exception exReadFilter)
                                        {
                                            // A mapping error is logged and the filter is still
                                            // loaded with its raw Category string. Codes added to
                                            // the lists before the error stay there.
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml()", exReadFilter.Message, (short)50);
                                        }    
                                    }
                                    
                                    // Font settings from the filter are applied unless a workspace
                                    // load is restoring this same source. The visual-settings flag
                                    // is then left false. In this branch the call is made even
                                    // when the filter has no FontSettings child.
                                    if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                    {
                                        objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                        
                                        ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);

                                    if (IsvisualSettingApplied)
                                            IsvisualSettingApplied = false;
                               
                                    }
                                   

                                    // Cleared so that the ref parameter below receives only this
                                    // filter's fragment.
                                    strDJUserFilterEquity = "";

                                    // A new DataSet is created for each filter. Only the one made
                                    // for the last filter is later filled by
                                    // FillNewsRequestStructure.
                                    objDataSet = new DataSet();

                                    // The search text is validated per filter, after any Search
                                    // attribute has been read. A failure shows a message and
                                    // returns 0 before anything is requested, even if earlier
                                    // filters already produced fragments.
                                    if (ValidateSearchText(strSearchText) != 1)
                                    {
                                        CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                        return 0;
                                    }
                                    // FillFilterALLNews receives the raw Category string rather
                                    // than the mapped codes, and writes this filter's request
                                    // fragment into strDJUserFilterEquity. A result of -1 is
                                    // logged and ends the load with 0.
                                    if (FillFilterALLNews(m_nCurrentPage, nFromDate, nToDate, 0, strSearchText, m_nNewsPerPage, ref strDJUserFilterEquity, strCategory) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterALLNews", "FillFilterALLNews() failed", (short)3);
                                        return 0;
                                    }
                                    // Fragments are joined with "#": "A", "B" and "C" give
                                    // "A#B#C". An empty first fragment adds nothing, while an
                                    // empty later fragment still adds a bare "#".
                                    strDJUserFilterCommodity = strDJUserFilterCommodity + (strDJUserFilterCommodity == "" ? strDJUserFilterEquity : "#" + strDJUserFilterEquity);
                                }
                            }
                           // Only the node looked up for the last token decides whether the
                           // request is sent. If that token had no matching child, nothing is
                           // requested even when earlier filters matched, and m_objDataSetTemp
                           // keeps its old rows.
                           if (objXmlNodeFilter != null)
                            {

                                // CheckUserPrivileges fills strDJUserFilterBankers through ref for
                                // code 5. That text and the joined fragments become the sixth and
                                // seventh arguments of the request.
                                CheckUserPrivileges(5, ref strDJUserFilterBankers);
                                // The request fills objDataSet through ref. The time shift below
                                // reads table 0 and its sIstDate and sIstTime columns, so an empty
                                // result with no table throws there and ends in the outer catch.
                                FillNewsRequestStructure(m_strUserId, null, 5, 0, 500, strDJUserFilterBankers, strDJUserFilterCommodity, ref objDataSet);

                                m_objDataSetTemp = new DataSet();
                                // Rows are shifted only when LORVADEX_TIME_ZONE_OFFSET is non-zero
                                // and either the "Current" period is chosen with its radio button
                                // or the date-entry radio button is checked.
                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                {

                                    if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                    {

                                        // With an entered From Date, the rows are shifted only if
                                        // that date is today. An empty From Date, or one still
                                        // showing its placeholder text, takes the else path and
                                        // shifts every row, as does the "Current" period.
                                        if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                        {
                                            string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                            
                                            // Convert.ToDateTime parses with the current culture.
                                            // Text it cannot read throws, which ends in the outer
                                            // catch.
                                            DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                            
                                            // Comparing the ddMMyyyy strings tests the calendar
                                            // day only, so any time part in the text box does not
                                            // matter.
                                            if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                            {
                                                // Each row's date and time strings are joined,
                                                // parsed, moved by the offset in seconds and written
                                                // back. For example, an offset of 19800 turns 04:00
                                                // into 09:30, and 20:00 into 01:30 with the date
                                                // column advanced one day. Seconds are dropped by
                                                // the HH:mm format.
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The same per-row shift is applied here to every
                                            // returned row, without the today test.
                                            for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                            }
                                        }
                                    }
                                }
                                // Copy duplicates both schema and rows, so m_objDataSetTemp holds
                                // its own rows, separate from objDataSet.
                                m_objDataSetTemp = objDataSet.Copy();
                            }
                        }
                       
                        else
                        {
                            (m_DataGridViewStaticNews).Refresh();
                            (m_DataGridViewNews).Refresh();
                            // No saved filter applies here, because the file is missing or the
                            // name is "NA". The range therefore comes from NumberOfDays instead of
                            // a SelectPeriod attribute.
                            int nFromDateParam = 0, nToDateParam = 0;
                            GetFromAndToDateTime(NumberOfDays, ref nFromDateParam, ref nToDateParam);

                           
                            try
                            {
                                objDataSet = new DataSet();
                                strDJUserFilter = "";
                                string strDJUserFilter_Unimplemented = "";
                                // Nothing is requested unless the form index is
                                // "FrmFilterNewsBuzz". Otherwise the new empty DataSet is what
                                // gets copied into m_objDataSetTemp below.
                                if (m_strIndexName == "FrmFilterNewsBuzz")
                                {
                                    // Only the name "NA" produces a fragment. When the file is
                                    // merely missing, the request below is still sent with an
                                    // empty fragment string.
                                    if (f_strFilterName == "NA")
                                    {
                                        if (FillFilterALLNews(m_nCurrentPage, nFromDateParam, nToDateParam, 0, strSearchText, m_nNewsPerPage, ref strDJUserFilter, "") == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterALLNews", "FillFilterALLNews() ALL failed", (short)3);
                                            return 0;
                                        }
                                    }
                                    // The privilege text for code 5 goes into
                                    // strDJUserFilter_Unimplemented and is passed as the sixth
                                    // request argument. The fragment from FillFilterALLNews
                                    // follows it.
                                    CheckUserPrivileges(5, ref strDJUserFilter_Unimplemented);

                                    FillNewsRequestStructure(m_strUserId, null, 5, 0, 500, strDJUserFilter_Unimplemented, strDJUserFilter, ref objDataSet);
                                    
                                    m_objDataSetTemp = new DataSet();
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                        {

                                            if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                            {
                                                string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                                if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                {

                                                    for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                    {
                                                        DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                        string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                        string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                        datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                        datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                        objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                        objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                    }

                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                }
                                            }
                                            

                                        }
                                    }

                                }
                                // The copy happens whether or not a request was made, so
                                // m_objDataSetTemp may end up as an empty DataSet.
                                m_objDataSetTemp = objDataSet.Copy();
                                
                            }
                            catch (Exception ex)
                            {
                                // On a thread not named "MAIN STA UI THRD", the error is rethrown
                                // wrapped with the thread name, so the caller on that thread
                                // receives it. On the named UI thread it is dropped without
                                // logging, and 0 is returned.
                                if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                {
                                                              
                                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                }
                               
                                return 0;
                            }
                        }
                        break;

                   
                    // The 1/100 branch runs only when filtered search is on and the file exists;
                    // otherwise it does nothing. It has no "NA" test at file level. Instead, the
                    // tokens NA, COMMODITY, EQUITY, BANKERS and FLASHNEWS are built-in selections
                    // handled without reading XML, and all other tokens are saved filters.
                    case "DowJones":
                        {
                            if (IsSearchOnFilteredNews == true)
                            {
                                if (File.Exists(m_strNewsFilterFilePath))
                                {
                                    objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                    objXmlElementRoot = objXmlDoc.DocumentElement;

                                    objXmlNodeMain = null;
                                    objXmlNodeFilter = null;
                                    strAllNews = "";
                                    strDJNews = "";
                                    strNorviNor = "";
                                    strTPContentsNews = "";
                                    strPTINews = "";
                                    strCMOTSNews = "";
                                    strAgriWatchNews = "";
                                    strAllDJNews = "";

                                    objXmlNodeList = objXmlElementRoot.GetElementsByTagName(strDJNews);

                                    // Built-in and saved tokens can be mixed in one list. Each
                                    // token's fragment is appended to the same joined string, and
                                    // one combined request follows the loop.
                                    foreach (string strValue in m_ArrayListCheck)
                                    {
                                        if (strValue != "NA" && strValue != "COMMODITY" && strValue != "EQUITY" && strValue != "BANKERS" && strValue != "FLASHNEWS")
                                        {

                                            // Tokens with a leading '#' or the "_predef" suffix
                                            // are looked up under AllNews, and all others under
                                            // DJNews. A "_predef" token without '#' is searched
                                            // under its full name, suffix included.
                                            if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                            {
                                                strAllDJNews = "AllNews";
                                            }
                                            else
                                            {
                                                strAllDJNews = "DJNews";
                                            }
                                            objXmlNodeList = objXmlElementRoot.GetElementsByTagName(strAllDJNews);

                                            // A missing parent element ends the load with 0 at
                                            // once, discarding any fragments earlier tokens
                                            // already built.
                                            if (objXmlNodeList.Count == 0)
                                            {
                                                return 0;
                                            }
                                            objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllDJNews);

                                            if (strValue.StartsWith('#'.ToString()))
                                            {
                                                objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                            }
                                            else
                                            {
                                                objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                            }
                                            if (objXmlNodeFilter != null)
                                            {
                                                // The per-filter values are reset so nothing carries
                                                // over from the previous token's filter.
                                                DJMappedCategoryID = "";

                                                nFromDate = 0;
                                                nToDate = 0;
                                                strIndustryCode = "";
                                                strSearchText = "";

                                                // NewsType picks both the numeric news filter and
                                                // the default mapped category. EQUITY and BANKERS
                                                // give "", COMMODITY gives "DJCS", and anything
                                                // else, including a missing attribute, gives the ALL
                                                // constant with "-1".
                                                if (objXmlNodeFilter.Attributes["NewsType"] != null && objXmlNodeFilter.Attributes["NewsType"].Value == "EQUITY")
                                                {
                                                    nDJUserFilter = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE;
                                                    DJMappedCategoryID = "";
                                                }
                                                else if (objXmlNodeFilter.Attributes["NewsType"] != null && objXmlNodeFilter.Attributes["NewsType"].Value == "COMMODITY")
                                                {
                                                    nDJUserFilter = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE;
                                                    DJMappedCategoryID = "DJCS";
                                                }
                                                else if (objXmlNodeFilter.Attributes["NewsType"] != null && objXmlNodeFilter.Attributes["NewsType"].Value == "BANKERS")
                                                {
                                                    nDJUserFilter = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE;
                                                    DJMappedCategoryID = "";
                                                }
                                                else
                                                {
                                                    nDJUserFilter = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_ALL_VALUE;
                                                    DJMappedCategoryID = "-1";
                                                }


                                                // This branch maps only segment-6 rows, and
                                                // segment-11 codes are ignored. When the filter has
                                                // a usable Category, the joined codes replace the
                                                // default that was chosen from NewsType.
                                                if (strValue.StartsWith('#'.ToString()))
                                                {
                                                    // A new list is created for each predefined filter, so the
                                                    // list stored for the filter holds the codes found for all
                                                    // of its tokens.
                                                    m_objDJMappedCategoryArrayList = new ArrayList();
                                                    if (objXmlNodeFilter.Attributes["Category"] != null && objXmlNodeFilter.Attributes["Category"].Value != null)
                                                        strCategory = objXmlNodeFilter.Attributes["Category"].Value;

                                                    strSubCategoryCode = "";

                                                    if (strCategory != "-1" && strCategory != "")
                                                    {
                                                        strArrDJMappedSubCategoryID = strCategory.Split(' ');
                                                        try
                                                        {
                                                            foreach (string strMappedSubCategoryID in strArrDJMappedSubCategoryID)
                                                            {
                                                                if (strMappedSubCategoryID != "")
                                                                {
                                                                    // The subcategory is extracted the same way as in
                                                                    // the 5/500 branch: "EQ/BANK" yields "BANK". A token
                                                                    // without a later '/' throws into the catch below,
                                                                    // and DJMappedCategoryID keeps the value set from
                                                                    // NewsType.
                                                                    strSubCategoryCode = strMappedSubCategoryID.Substring(strMappedSubCategoryID.IndexOf('/', 1));
                                                                    strSubCategoryCode = strSubCategoryCode.Replace("/", "");
                                                                    if (strSubCategoryCode != "")
                                                                    {
                                                                        dataView = new DataView();
                                                                        if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0 && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                                        {
                                                                            dataView = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;
                                                                            // Each matching row adds its comma-separated
                                                                            // segment-6 codes to the list for this filter,
                                                                            // skipping blanks and codes already present.
                                                                            dataView.RowFilter = "sSubCategoryID='" + strSubCategoryCode.Replace("'", "''") + "'";
                                                                            if (dataView.Count != 0)
                                                                            {
                                                                                for (int nBDJCategoryID = 0; nBDJCategoryID < dataView.Count; nBDJCategoryID++)
                                                                                {
                                                                                    strMappedSegmentID = dataView[nBDJCategoryID]["sSegmentId"].ToString();
                                                                                    strMappedCategoryValue = dataView[nBDJCategoryID]["sMappedCategoryIDs"].ToString();
                                                                                    if (Convert.ToInt32(strMappedSegmentID) == 6) //DJ 
                                                                                    {
                                                                                        //Converting DJMappedCategoryValue into List
                                                                                        strArrDJMappedCategoryID = strMappedCategoryValue.Split(',');
                                                                                        foreach (string strArrDJMappedCategory in strArrDJMappedCategoryID)
                                                                                        {
                                                                                            if (strArrDJMappedCategory.Trim() != "" && !m_objDJMappedCategoryArrayList.Contains(strArrDJMappedCategory))
                                                                                            {
                                                                                                m_objDJMappedCategoryArrayList.Add(strArrDJMappedCategory);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Add throws ArgumentException when the same token
                                                            // was already stored in this call. The catch logs
                                                            // it, and the NewsType default stays in
                                                            // DJMappedCategoryID.
                                                            m_hashMappedCategoryForMultiFilter.Add(strValue, m_objDJMappedCategoryArrayList);
                                                            strArrDJMappedCategoryID = null;
                                                            // The list is read straight back from the Hashtable
                                                            // and joined with commas; for example, codes "12"
                                                            // and "15" give "12,15". An empty list gives "-1",
                                                            // so this path never hands an empty mapped category
                                                            // to FillFilterDJNews.
                                                            if (m_hashMappedCategoryForMultiFilter.Contains(strValue))
                                                            {
                                                                objAlMappedCategory = (ArrayList)m_hashMappedCategoryForMultiFilter[strValue];
                                                                strArrDJMappedCategoryID = (string[])(objAlMappedCategory.ToArray(typeof(string)));
                                                                DJMappedCategoryID = string.Join(',' + "", strArrDJMappedCategoryID);
                                                                if (DJMappedCategoryID == null || DJMappedCategoryID == "")
                                                                    DJMappedCategoryID = "-1";
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml() - Case: DowJones News", ex.Message, (short)50);
                                                        }
                                                    }
                                                }

                                                // The period is read only when the attribute is
                                                // present; otherwise both dates stay at the 0 set
                                                // above.
                                                if (objXmlNodeFilter != null && objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                                    GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                                // Each optional code attribute falls back to "-1"
                                                // when absent, so FillFilterDJNews receives a value
                                                // for every criterion.
                                                if (objXmlNodeFilter.Attributes["IndustryCode"] != null && objXmlNodeFilter.Attributes["IndustryCode"].Value != null)
                                                    strIndustryCode = objXmlNodeFilter.Attributes["IndustryCode"].Value;
                                                else
                                                    strIndustryCode = "-1";

                                                if (objXmlNodeFilter.Attributes["NewsSubjectCategory"] != null && objXmlNodeFilter.Attributes["NewsSubjectCategory"].Value != null)
                                                    strSubjectCategory = objXmlNodeFilter.Attributes["NewsSubjectCategory"].Value;
                                                else
                                                    strSubjectCategory = "-1";

                                                if (objXmlNodeFilter.Attributes["StatisticCode"] != null && objXmlNodeFilter.Attributes["StatisticCode"].Value != null)
                                                    strStatisticCode = objXmlNodeFilter.Attributes["StatisticCode"].Value;
                                                else
                                                    strStatisticCode = "-1";

                                                if (objXmlNodeFilter.Attributes["RegionCode"] != null && objXmlNodeFilter.Attributes["RegionCode"].Value != null)
                                                    strRegionCode = objXmlNodeFilter.Attributes["RegionCode"].Value;
                                                else
                                                    strRegionCode = "-1";

                                                if (objXmlNodeFilter.Attributes["NewsSubjectCode"] != null && objXmlNodeFilter.Attributes["NewsSubjectCode"].Value != null)
                                                    strNewsSubjectCode = objXmlNodeFilter.Attributes["NewsSubjectCode"].Value;
                                                else
                                                    strNewsSubjectCode = "-1";

                                                if (objXmlNodeFilter.Attributes["CompanyCode"] != null && objXmlNodeFilter.Attributes["CompanyCode"].Value != null)
                                                    strCompanyCode = objXmlNodeFilter.Attributes["CompanyCode"].Value;
                                                else
                                                    strCompanyCode = "-1";

                                                // strSearchText was cleared for this filter at the
                                                // top. Only this node's Search attribute applies
                                                // here, and any quick search text set earlier is not
                                                // used for saved filters in this branch.
                                                if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                                    strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                                
                                                // Unlike the 5/500 branch, font settings are applied
                                                // only when the FontSettings child exists. They are
                                                // still skipped when a workspace load restores this
                                                // same source.
                                                if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                                {
                                                    objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                                    if (objXmlNodeFontSettings != null)
                                                    {
                                                        ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);

                                                        if (IsvisualSettingApplied)
                                                            IsvisualSettingApplied = false;
                                                    }
                                                }

                                                
                                                objDataSet = new DataSet();
                                                if (ValidateSearchText(strSearchText) != 1)
                                                {
                                                    CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                                    return 0;
                                                }
                                                // FillFilterDJNews also receives the ISIN taken from
                                                // ISINSearchText at the start. This filter's
                                                // fragment comes back through ref in
                                                // strDJUserFilter.
                                                if (FillFilterDJNews(nDJUserFilter, DJMappedCategoryID, 1, m_nCurrentPage, nFromDate, nToDate, 0, strIndustryCode, strSubjectCategory, strStatisticCode, strRegionCode, strNewsSubjectCode, strSearchText, m_nNewsPerPage, ref strDJUserFilter, strCompanyCode, strIsinCode) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() failed", (short)3);
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            (m_DataGridViewNews).Refresh();
                                            // Built-in tokens take their range from NumberOfDays
                                            // and read no XML. Nothing is requested for them
                                            // unless the form index is "FrmFilterNewsBuzz".
                                            int nFromDateParam = 0, nToDateParam = 0;
                                            GetFromAndToDateTime(NumberOfDays, ref nFromDateParam, ref nToDateParam);
                                            objDataSet = new DataSet();
                                            if (m_strIndexName == "FrmFilterNewsBuzz")
                                            {
                                                // Only "NA" passes the search text and ISIN; the
                                                // other built-ins pass "" and "-1". FLASHNEWS passes
                                                // the literal 5 as its news filter value, where the
                                                // others pass named constants.
                                                if (strValue == "NA")
                                                {
                                                    if (FillFilterDJNews(0, "-1", 1, m_nCurrentPage, nFromDateParam, nToDateParam, 0, "-1", "-1", "-1", "-1", "-1", strSearchText, m_nNewsPerPage, ref strDJUserFilter, "-1", strIsinCode) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() ALL failed", (short)3);
                                                        return 0;
                                                    }
                                                }
                                                else if (strValue == "COMMODITY")
                                                {
                                                    if (FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE, "-1", 1, m_nCurrentPage, nFromDateParam, nToDateParam, 0, "-1", "-1", "-1", "-1", "-1", "", m_nNewsPerPage, ref strDJUserFilter, "-1", "-1") == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() Commodity failed", (short)3);
                                                        return 0;
                                                    }
                                                }
                                                else if (strValue == "EQUITY")
                                                {
                                                    if (FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE, "-1", 1, m_nCurrentPage, nFromDateParam, nToDateParam, 0, "-1", "-1", "-1", "-1", "-1", "", m_nNewsPerPage, ref strDJUserFilter, "-1", "-1") == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() Equity failed", (short)3);
                                                        return 0;
                                                    }
                                                }
                                                else if (strValue == "BANKERS")
                                                {
                                                    if (FillFilterDJNews(CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE, "-1", 1, m_nCurrentPage, nFromDateParam, nToDateParam, 0, "-1", "-1", "-1", "-1", "-1", "", m_nNewsPerPage, ref strDJUserFilter, "-1", "-1") == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() Commodity failed", (short)3);
                                                        return 0;
                                                    }
                                                }
                                                else if (strValue == "FLASHNEWS")
                                                {
                                                    if (FillFilterDJNews(5, "-1", 1, m_nCurrentPage, nFromDateParam, nToDateParam, 0, "-1", "-1", "-1", "-1", "-1", "", m_nNewsPerPage, ref strDJUserFilter, "-1", "-1") == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterDJNews", "FillFilterDJNews() Flash News failed", (short)3);
                                                        return 0;
                                                    }
                                                }
                                            }
                                        }

                                        // Empty fragments are skipped here, so "A", "" and "B"
                                        // join to "A#B". strDJUserFilter is then cleared so the
                                        // next token starts empty.
                                        if (strDJUserFilter != "")
                                            strDJUserFilterCommodity = strDJUserFilterCommodity + (strDJUserFilterCommodity == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                        strDJUserFilter = "";
                                    }
                                    // The request here depends on the joined string, not on the
                                    // last node. Any token that produced a fragment leads to a
                                    // request; if none did, m_objDataSetTemp keeps its previous
                                    // rows.
                                    if (strDJUserFilterCommodity != null && strDJUserFilterCommodity != "")
                                    {
                                        CheckUserPrivileges(1, ref strDJUserFilterEquity);
                                        // This branch requests with codes 1/100. The privilege
                                        // text is written into strDJUserFilterEquity and passed
                                        // ahead of the joined fragments.
                                        FillNewsRequestStructure(m_strUserId, null, 1, 0, 100, strDJUserFilterEquity, strDJUserFilterCommodity, ref objDataSet);
                                        
                                        m_objDataSetTemp = new DataSet();
                                        // The time shift runs only for the "FrmFilterNewsBuzz"
                                        // index here, and the copy below happens in either case.
                                        if (m_strIndexName == "FrmFilterNewsBuzz")
                                        {
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                            {

                                                if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                                {

                                                    if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                                    {
                                                        string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                        DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                                        if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                        {

                                                            for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                            {
                                                                DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                                string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                                string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                                datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                                datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                                objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                                objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                            }

                                                            
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                        {
                                                            DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                            string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                            string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                            datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                            datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                            objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                            objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // This copy is the only place the 1/100 branch sets
                                        // m_objDataSetTemp, so any exit before it leaves the
                                        // previous rows in place.
                                        m_objDataSetTemp = objDataSet.Copy();

                                    }
                                }
                            }
                            break;

                        }
                    case "TickerNews":
                        {
                            // The TickerNews branch uses the "NorviNor" node for user filters and
                            // AllNews for predefined ones. It uses source code 2 and request value
                            // 200, and it is the only branch that merges live ticks.
                            if (IsSearchOnFilteredNews == true)
                            {
                                // The saved-filter path needs both the file and a name other than
                                // "NA"; otherwise the default path in the else runs. Live ticks
                                // are merged after either path.
                                if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                                {
                                    objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                    objXmlElementRoot = objXmlDoc.DocumentElement;
                                    objXmlNodeMain = null;
                                    objXmlNodeFilter = null;
                                    strAllNews = "";
                                    strDJNews = "";
                                    strNorviNor = "";
                                    strTPContentsNews = "";
                                    strPTINews = "";
                                    strCMOTSNews = "";
                                    strAgriWatchNews = "";
                                    strAllDJNews = "";

                                    foreach (string strValue in m_ArrayListCheck)
                                    {
                                        // A '#' or "_predef" token is looked up under AllNews, any
                                        // other under the NorviNor element. A missing element ends
                                        // the load with 0.
                                        if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                        {
                                            strAllNews = "AllNews";
                                        }
                                        else
                                        {
                                            strAllNews = "NorviNor";
                                        }
                                        objXmlNodeListNorviNor = objXmlElementRoot.GetElementsByTagName(strAllNews);
                                        if (objXmlNodeListNorviNor.Count == 0)
                                        {
                                            return 0;
                                        }

                                        objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllNews);

                                        if (strValue.StartsWith('#'.ToString()))
                                        {
                                            objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                        }
                                        else
                                        {
                                            objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                        }
                                        if (objXmlNodeFilter != null)
                                        {
                                            nFromDate = 0;
                                            nToDate = 0;
                                            if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                                GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                            if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                                strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                            // NewsType falls back to "-1" when its name does not
                                            // appear in the node's markup.
                                            if (objXmlNodeFilter.OuterXml.Contains("NewsType"))
                                                strNewsType = objXmlNodeFilter.Attributes["NewsType"].Value;
                                            else
                                                strNewsType = "-1";
                                            // Company and Category use a case-insensitive
                                            // word-boundary match. An attribute named SubCategory
                                            // therefore does not count as Category, because "b"
                                            // and "C" are both word characters and leave no
                                            // boundary before "Category".
                                            if (System.Text.RegularExpressions.Regex.IsMatch(objXmlNodeFilter.OuterXml, "\\bCompany\\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                strCompanyCode = objXmlNodeFilter.Attributes["Company"].Value;
                                            else
                                                strCompanyCode = "-1";

                                            strCategory = "";
                                            if (System.Text.RegularExpressions.Regex.IsMatch(objXmlNodeFilter.OuterXml, "\\bCategory\\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                            {
                                                strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                                // An empty Category value becomes "-1", so the
                                                // helper is never handed an empty category from this
                                                // test.
                                                strCategory = (strCategory == null || strCategory == "") ? "-1" : strCategory;
                                            }
                                            else
                                                strCategory = "-1";

                                            // A predefined filter replaces strCategory with the
                                            // segment-11 codes mapped from its subcategories, and
                                            // segment-6 rows are ignored in this branch. For
                                            // example, a subcategory whose segment-11 row holds
                                            // "7, 9" ends as "7,9".
                                            if (strValue.StartsWith('#'.ToString()))
                                            {
                                                if (objXmlNodeFilter.Attributes["Category"] != null && objXmlNodeFilter.Attributes["Category"].Value != null)
                                                    strCategory = objXmlNodeFilter.Attributes["Category"].Value;

                                                strSubCategoryCode = "";

                                                if (strCategory != "-1" && strCategory != "")
                                                {
                                                    strArrDJMappedSubCategoryID = strCategory.Split(' ');
                                                    try
                                                    {
                                                        // A new list per filter is stored in the Hashtable
                                                        // under the token, so each predefined filter keeps
                                                        // its own codes.
                                                        m_objTPMappedCategoryArrayList = new ArrayList();
                                                        foreach (string strMappedSubCategoryID in strArrDJMappedSubCategoryID)
                                                        {
                                                            if (strMappedSubCategoryID != "")
                                                            {
                                                                strSubCategoryCode = strMappedSubCategoryID.Substring(strMappedSubCategoryID.IndexOf('/', 1));
                                                                strSubCategoryCode = strSubCategoryCode.Replace("/", "");
                                                                if (strSubCategoryCode != "")
                                                                {
                                                                    dataView = new DataView();
                                                                    if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0 && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                                    {
                                                                        dataView = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;
                                                                        dataView.RowFilter = "sSubCategoryID='" + strSubCategoryCode.Replace("'", "''") + "'";
                                                                        if (dataView.Count != 0)
                                                                        {
                                                                            for (int nBDJCategoryID = 0; nBDJCategoryID < dataView.Count; nBDJCategoryID++)
                                                                            {
                                                                                strMappedSegmentID = dataView[nBDJCategoryID]["sSegmentId"].ToString();
                                                                                strMappedCategoryValue = dataView[nBDJCategoryID]["sMappedCategoryIDs"].ToString();
                                                                                if (Convert.ToInt32(strMappedSegmentID) == 11) //LorvaDex
                                                                                {
                                                                                    strArrDJMappedSubCategoryID = strMappedCategoryValue.Split(',');
                                                                                    foreach (string strMappedSubCategory in strArrDJMappedSubCategoryID)
                                                                                    {
                                                                                        if (strMappedSubCategory.Trim() != "" && !m_objTPMappedCategoryArrayList.Contains(strMappedSubCategory))
                                                                                        {
                                                                                            // The codes are trimmed before being stored, while
                                                                                            // the duplicate test uses the untrimmed text. " 9"
                                                                                            // is stored as "9", and a later "9" is then found
                                                                                            // and skipped.
                                                                                            m_objTPMappedCategoryArrayList.Add(strMappedSubCategory.Trim());
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // As in the 1/100 branch, a repeated token makes Add
                                                        // throw. The catch then leaves strCategory as the
                                                        // raw attribute value.
                                                        m_hashMappedCategoryForMultiFilter.Add(strValue, m_objTPMappedCategoryArrayList);
                                                        strArrDJMappedSubCategoryID = null;
                                                        if (m_hashMappedCategoryForMultiFilter.Contains(strValue))
                                                        {
                                                            objAlMappedCategory = (ArrayList)m_hashMappedCategoryForMultiFilter[strValue];
                                                            strArrDJMappedSubCategoryID = (string[])(objAlMappedCategory.ToArray(typeof(string)));
                                                            // The stored list is comma-joined into the category
                                                            // argument, and an empty list becomes "-1".
                                                            strCategory = string.Join(',' + "", strArrDJMappedSubCategoryID);
                                                            if (strCategory == null || strCategory == "")
                                                                strCategory = "-1";
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml() - Case: DowJones News", ex.Message, (short)50);
                                                    }
                                                }
                                            }
                                            // These five codes fall back to "-1" when their names
                                            // do not appear in the node's markup. All of them are
                                            // passed to FillFilterNorviNor.
                                            if (objXmlNodeFilter.OuterXml.Contains("SubCategory"))
                                                strSubCategory = objXmlNodeFilter.Attributes["SubCategory"].Value;
                                            else
                                                strSubCategory = "-1";
                                            if (objXmlNodeFilter.OuterXml.Contains("SectorCode"))
                                                strSectorCode = objXmlNodeFilter.Attributes["SectorCode"].Value;
                                            else
                                                strSectorCode = "-1";
                                            if (objXmlNodeFilter.OuterXml.Contains("HouseCode"))
                                                strHouseCode = objXmlNodeFilter.Attributes["HouseCode"].Value;
                                            else
                                                strHouseCode = "-1";
                                            if (objXmlNodeFilter.OuterXml.Contains("SchemeCode"))
                                                strSchemeCode = objXmlNodeFilter.Attributes["SchemeCode"].Value;
                                            else
                                                strSchemeCode = "-1";
                                            if (objXmlNodeFilter.OuterXml.Contains("StateCode"))
                                                strStateCode = objXmlNodeFilter.Attributes["StateCode"].Value;
                                            else
                                                strStateCode = "-1";

                                            // The FontSettings child is looked up even when it is
                                            // not applied. It is used only outside a workspace
                                            // load of this same source.
                                            objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                           
                                            if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                            {
                                                ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                                if (IsvisualSettingApplied)
                                                    IsvisualSettingApplied = false;
                                            }
                                            
                                            strDJUserFilter = "";
                                            
                                            objDataSet = new DataSet();
                                            if (ValidateSearchText(strSearchText) != 1)
                                            {
                                                CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                                return 0;
                                            }
                                            // FillFilterNorviNor receives every criterion, plus
                                            // the ISIN, news ID and keyword ID taken from the
                                            // properties at the start. A result of -1 is logged
                                            // and ends the load with 0.
                                            if (FillFilterNorviNor(1, m_nCurrentPage, nFromDate, nToDate, 0, strNewsType, strCategory, strSubCategory, strSectorCode, strHouseCode, strSchemeCode, strStateCode, strCompanyCode, strSearchText, m_nNewsPerPage, ref strDJUserFilter, strIsinCode, strNewsId, strKeyWordID) == -1)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterNorviNor()", "FillFilterNorviNor() failed", (short)3);
                                                return 0;
                                            }
                                            // Fragments are joined with "#", and as in the 5/500
                                            // branch an empty later fragment still adds a bare
                                            // "#".
                                            strNorviNor = strNorviNor + (strNorviNor == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                        }
                                    }
                                    // As in the 5/500 branch, the node found for the last token
                                    // decides whether the combined 2/200 request is sent.
                                    if (objXmlNodeFilter != null)
                                    {
                                        CheckUserPrivileges(2, ref strDJUserFilterEquity);
                                        FillNewsRequestStructure(m_strUserId, null, 2, 0, 200, strDJUserFilterEquity, strNorviNor, ref objDataSet);

                                        m_objDataSetTemp = new DataSet();
                                        if (m_strIndexName == "FrmFilterNewsBuzz")
                                        {
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                            {

                                                if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                                {

                                                    if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                                    {
                                                        string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                        DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                                        if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                        {

                                                            for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                            {
                                                                DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                                string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                                string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                                datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                                datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                                objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                                objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                            }

                                                           
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                        {
                                                            DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                            string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                            string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                            datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                            datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                            objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                            objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The copy replaces m_objDataSetTemp only when the request
                                        // was sent. The live-tick merge below then works on these
                                        // rows.
                                        m_objDataSetTemp = objDataSet.Copy();

                                    }
                                }
                                else
                                {
                                    // The default path covers a missing file or the name "NA". Its
                                    // range comes from NumberOfDays.
                                    nFromDate = 0;
                                    nToDate = 0;
                                    GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);

                                    try
                                    {
                                        
                                        strNorviNor = "";
                                        strDJUserFilter = "";

                                        objDataSet = new DataSet();
                                        // Starting from a schema-only clone of the previous
                                        // m_objDataSetTemp keeps its column layout with no rows
                                        // when no request is made below. If m_objDataSetTemp is
                                        // null, Clone throws and the catch below handles it.
                                        objDataSet = m_objDataSetTemp.Clone();
                                        // A request is made only for the "FrmFilterNewsBuzz" index
                                        // with the name "NA". It passes "-1" for every criterion
                                        // and keeps the search text, ISIN, news ID and keyword ID.
                                        if (m_strIndexName == "FrmFilterNewsBuzz" && f_strFilterName == "NA")
                                        {

                                            if (FillFilterNorviNor(1, m_nCurrentPage, nFromDate, nToDate, 0, "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", strSearchText, m_nNewsPerPage, ref strNorviNor, strIsinCode, strNewsId, strKeyWordID) == -1)
                                            {

                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterNorviNor()", "FillFilterNorviNor() failed.", (short)3);
                                                return 0;
                                            }
                                            CheckUserPrivileges(2, ref strDJUserFilter);
                                            FillNewsRequestStructure(m_strUserId, null, 2, 0, 200, strDJUserFilter, strNorviNor, ref objDataSet);


                                        }
                                        m_objDataSetTemp = new DataSet();
                                        if (m_strIndexName == "FrmFilterNewsBuzz")
                                        {
                                            // The same conditional time shift as the other
                                            // branches, but only for the "FrmFilterNewsBuzz"
                                            // index.
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                            {
                                                {

                                                    if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                                    {

                                                        if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                                        {
                                                            string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                            DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                                            if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                            {
                                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                                {
                                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                            {
                                                                DateTime datetimenews = Convert.ToDateTime("01/01/1980");
                                                                string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                                string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                                datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);
                                                                datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                                objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                                objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");

                                                            }
                                                        }
                                                        

                                                    }
                                                }

                                                
                                            }
                                        }

                                        m_objDataSetTemp = objDataSet.Copy();
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        // The same thread rule as the other default paths: rethrow
                                        // off the named UI thread, otherwise return 0 without
                                        // logging.
                                        if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                        {
                                                                  
                                            throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                        }
                                        
                                        
                                        return 0;
                                    }
                                }

                                #region Future Logic Trial
                                #region Sorter

                                // Live ticks from m_objLiveTickDataSet are merged into the first
                                // page. The nNewsTime of row 0 of the fetched rows is the cut-off
                                // for new ticks. An error in this block is logged, and rows
                                // already changed are not restored.
                                try
                                {
                                    
                                    if (m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count != 0 && m_objDataSetTemp.Tables[0].Rows.Count != 0)
                                    {
                                        // int.Parse throws if row 0 has no numeric nNewsTime. The
                                        // catch below logs it and the fetched rows stay unmerged.
                                        int nNewsTime = int.Parse(m_objDataSetTemp.Tables[0].Rows[0]["nNewsTime"].ToString());

                                        // Only page 1 receives ticks, so later pages show just the
                                        // fetched rows.
                                        if (m_nCurrentPage == 1 && m_objLiveTickDataSet != null && m_objLiveTickDataSet.Tables.Count != 0 && m_objLiveTickDataSet.Tables[0].Rows.Count != 0)
                                        {
                                            int nAddCounter = 0;
                                            bool blnPrimaryKeyExist = false;
                                            int noofrecordsinlivedataset = m_objLiveTickDataSet.Tables[0].Rows.Count;

                                            // At most 50 ticks are taken, at indexes 49 down to 0.
                                            // Walking backward and inserting each new tick at
                                            // index 0 puts the ticks on top in their live-table
                                            // order.
                                            if (noofrecordsinlivedataset > 50)
                                            {
                                                noofrecordsinlivedataset = 50;
                                            }

                                            for (int noofinserted = noofrecordsinlivedataset - 1; noofinserted >= 0; noofinserted--)
                                            {
                                                // The tick's time is shifted by the offset, cut to
                                                // whole minutes by the HH:mm format, parsed again,
                                                // and measured in seconds from the fixed base time
                                                // in currtime. For example, a tick one minute after
                                                // the base gives timediff 60. That count is compared
                                                // with nNewsTime below.
                                                DateTime currtime = Convert.ToDateTime("01/01/1980");

                                                string strIstdate = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sIstDate"]);
                                                string strIsttime = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sIstTime"]);

                                                DateTime datetimelivenews = Convert.ToDateTime(strIstdate + " " + strIsttime);
                                                datetimelivenews = datetimelivenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                                strIstdate = datetimelivenews.ToString("dd-MMM-yyyy");
                                                strIsttime = datetimelivenews.ToString("HH:mm");
                                                DateTime currenttime2nd = Convert.ToDateTime(strIstdate + " " + strIsttime);

                                                TimeSpan ts = currenttime2nd.Subtract(currtime);

                                                double noofseconds = ts.TotalSeconds;
                                                int timediff = Convert.ToInt32(noofseconds);

                                                string strHeadlinesrecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sHeadline"]);
                                                string strkeyrecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sKey"]);
                                                // Each merged tick is tagged with NewsSourceId "2",
                                                // the same code this branch sends in its request.
                                                int newsSourceId = 2;
                                                string strActiverecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["Active"]);
                                                string strUpdaterecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["Update"]);
                                                string strCategoryrecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sCategory"]);
                                                string strCompanyrecordsinlivedataset = Convert.ToString(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["sCompanyName"]);

                                                int intAttachmentCount = 0;
                                                // The attachment count stays 0 when the column is
                                                // missing, null or blank.
                                                if (m_objLiveTickDataSet.Tables[0].Columns.Contains("nNoOfAttachment") && m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["nNoOfAttachment"] != DBNull.Value && m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["nNoOfAttachment"].ToString().Trim() != "")
                                                {
                                                    intAttachmentCount = Convert.ToInt32(m_objLiveTickDataSet.Tables[0].Rows[noofinserted]["nNoOfAttachment"]);
                                                }


                                                // RowNumber is borrowed from the fetched row at the
                                                // same index when one exists, and is 0 otherwise.
                                                // The column is rebuilt at the end, so these values
                                                // do not survive the merge.
                                                int rownumbe = 0;
                                                if (noofinserted < m_objDataSetTemp.Tables[0].Rows.Count)
                                                {
                                                    rownumbe = Int32.Parse(m_objDataSetTemp.Tables[0].Rows[noofinserted]["RowNumber"].ToString());
                                                }


                                                DataRow dr = m_objDataSetTemp.Tables[0].NewRow();

                                                dr["RowNumber"] = rownumbe;
                                                dr["sHeadline"] = strHeadlinesrecordsinlivedataset;
                                                dr["sIstDate"] = strIstdate;
                                                dr["sIstTime"] = strIsttime;
                                                dr["sKey"] = strkeyrecordsinlivedataset;
                                                dr["sCategory"] = strCategoryrecordsinlivedataset;
                                                dr["nNoOfAttachment"] = intAttachmentCount;
                                                dr["sCompanyName"] = strCompanyrecordsinlivedataset;
                                                dr["NewsSourceId"] = newsSourceId.ToString();
                                                // The primary key on sKey is set once per merge, at
                                                // the first tick processed. Duplicate or null sKey
                                                // values among the fetched rows make this throw,
                                                // which ends the merge through the outer catch.
                                                if (!blnPrimaryKeyExist && m_objDataSetTemp != null && m_objDataSetTemp.Tables.Count > 0)
                                                {
                                                    m_objDataSetTemp.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetTemp.Tables[0].Columns["sKey"] };
                                                    blnPrimaryKeyExist = true;
                                                }
                                                // A tick whose key is already listed replaces that
                                                // row at the same position. During an active quick
                                                // search, the replacement is kept only if its
                                                // headline contains the search text, compared in
                                                // upper case; otherwise the old row is removed and
                                                // nothing takes its place.
                                                if (blnPrimaryKeyExist && m_objDataSetTemp.Tables[0].Rows.Contains(strkeyrecordsinlivedataset))
                                                {
                                                    int nRecordExist = m_objDataSetTemp.Tables[0].Rows.IndexOf(m_objDataSetTemp.Tables[0].Rows.Find(strkeyrecordsinlivedataset));
                                                    m_objDataSetTemp.Tables[0].Rows.RemoveAt(nRecordExist);

                                                    if (QuickSearchCheck && QuickSearchText != "")
                                                    {
                                                        if (strHeadlinesrecordsinlivedataset.ToUpper().Contains(QuickSearchText.ToUpper()))
                                                            m_objDataSetTemp.Tables[0].Rows.InsertAt(dr, nRecordExist);
                                                    }
                                                    else
                                                    {
                                                        m_objDataSetTemp.Tables[0].Rows.InsertAt(dr, nRecordExist);
                                                    }
                                                }
                                                else
                                                {
                                                    // A tick with a new key goes on top only if timediff
                                                    // exceeds the cut-off, and its trimmed, upper-cased
                                                    // Active is "Y" and Update is "N".
                                                    if (timediff > nNewsTime && strActiverecordsinlivedataset.ToUpper().Trim() == "Y" && strUpdaterecordsinlivedataset.ToUpper().Trim() == "N")
                                                    {
                                                        // Categories containing "T/FLR" are left out unless
                                                        // they also contain "T/ONE" or "P/ONE". For example,
                                                        // "T/FLR T/ONE" is kept and "T/FLR" alone is not.
                                                        if (!strCategoryrecordsinlivedataset.Trim().Contains("T/FLR") || strCategoryrecordsinlivedataset.Trim().Contains("T/ONE") || strCategoryrecordsinlivedataset.Trim().Contains("P/ONE"))
                                                        {
                                                            nAddCounter++;
                                                            m_objDataSetTemp.Tables[0].Rows.InsertAt(dr, 0);
                                                        }
                                                    }
                                                    // Each step adds at most one row, so removing the
                                                    // row at index m_nNewsPerPage holds a page that
                                                    // started within the size at that size. With 50 per
                                                    // page and 50 rows, an insert makes 51 and the 51st
                                                    // row is dropped.
                                                    if (m_objDataSetTemp.Tables[0].Rows.Count > m_nNewsPerPage)
                                                    {
                                                        m_objDataSetTemp.Tables[0].Rows.RemoveAt(m_nNewsPerPage);
                                                    }
                                                }
                                            }



                                            // Replacements of listed keys are not counted, only
                                            // new rows on top. Table 1 must have a row 0 with
                                            // numeric TotalRecords and TotalNoOfPages.
                                            if (nAddCounter > 0)
                                            {
                                                int nOldRecords = Int32.Parse(m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"].ToString());
                                                // The remainder is taken modulo
                                                // m_nNewsPerPage. For example, with 120 records, 35
                                                // added ticks and a page size of 50, 120 % 50 is 20,
                                                // 20 + 35 is 55, which exceeds 50, so one page is
                                                // added and TotalRecords becomes 155.
                                                int rem = nOldRecords % m_nNewsPerPage;
                                                // At most one page is added, however many ticks
                                                // arrived.
                                                if (rem + nAddCounter > m_nNewsPerPage)
                                                {
                                                    int ntotpg = 0;
                                                    ntotpg = Int32.Parse(m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"].ToString());
                                                    m_objDataSetTemp.Tables[1].Rows[0]["TotalNoOfPages"] = ntotpg + 1;
                                                }
                                                m_objDataSetTemp.Tables[1].Rows[0]["TotalRecords"] = (nOldRecords + nAddCounter);
                                            }
                                             
                                            // RowNumber is dropped and re-created as an
                                            // auto-increment Int64 column starting at 1 with step
                                            // 1. After the merge, rows are renumbered 1, 2, 3 and
                                            // so on in their current order, ticks included.
                                            if (m_objDataSetTemp.Tables[0].Columns.Contains("RowNumber"))
                                            {
                                                m_objDataSetTemp.Tables[0].Columns.Remove("RowNumber");
                                            }

                                            // Clone copies the schema and constraints, including
                                            // the sKey primary key, but no rows.
                                            DataSet tempDS = m_objDataSetTemp.Clone();

                                            DataColumn col = new DataColumn("RowNumber", System.Type.GetType("System.Int64"), "");
                                            col.AutoIncrement = true;
                                            col.AutoIncrementSeed = 1;
                                            col.AutoIncrementStep = 1;
                                            //Add the column to the current data set
                                            tempDS.Tables[0].Columns.Add(col);
                                          
                                            try
                                            {
                                                // Merge copies the rows into the clone. The source
                                                // rows have no RowNumber column, so each merged row
                                                // is given the next auto-increment value. A merge
                                                // error is logged, and the rows merged so far are
                                                // kept.
                                                tempDS.Merge(m_objDataSetTemp);
                                            }
                                            catch (Exception e4)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml()", e4.Message, (short)50);
                                            }

                                            // The copy replaces m_objDataSetTemp with the
                                            // renumbered rows.
                                            m_objDataSetTemp = tempDS.Copy();
                                        }
                                    }
                                    
                                    
                                }
                                catch (Exception ex)
                                {
                                    // Any failure in the merge is only logged, and the method
                                    // still returns 0 at the end.
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml()", ex.Message, (short)50);
                                }
                                #endregion
                                #endregion
                            }

                            break;
                        }
                    // The 7/700 branch reads non-predefined filters from TPContentsNews and does
                    // not test IsSearchOnFilteredNews. Its saved-filter path copies the rows
                    // without any time shift.
                    case "Moneylife":
                        {
                            if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                            {
                                objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                objXmlElementRoot = objXmlDoc.DocumentElement;
                                objXmlNodeMain = null;
                                objXmlNodeFilter = null;
                                strAllNews = "";
                                strDJNews = "";
                                strNorviNor = "";
                                strTPContentsNews = "";
                                strPTINews = "";
                                strCMOTSNews = "";
                                strAgriWatchNews = "";
                                strAllDJNews = "";
                                foreach (string strValue in m_ArrayListCheck)
                                {
                                    if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                    {
                                        strAllNews = "AllNews";
                                    }
                                    else
                                    {
                                        strAllNews = "TPContentsNews";
                                    }
                                    objXmlNodeListPTINews = objXmlElementRoot.GetElementsByTagName(strAllNews);
                                    if (objXmlNodeListPTINews.Count == 0)
                                    {
                                        return 0;
                                    }
                                    objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllNews);

                                    if (strValue.StartsWith('#'.ToString()))
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                    }
                                    else
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                    }

                                    if (objXmlNodeFilter != null)
                                    {
                                        nFromDate = 0;
                                        nToDate = 0;
                                        if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)

                                            GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                        if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                            strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                        // The raw Category value is passed on unchanged. This
                                        // branch does no subcategory mapping for predefined
                                        // filters.
                                        if (objXmlNodeFilter.OuterXml.Contains("Category"))
                                            strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                        else
                                            strCategory = "-1";

                                        objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                            if (IsvisualSettingApplied)
                                                IsvisualSettingApplied = false;
                                        }
                                       
                                        strDJUserFilter = "";
                                        objDataSet = new DataSet();
                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }

                                        // FillFilterTPContents writes this filter's fragment into
                                        // strDJUserFilter. A result of -1 is logged and ends the
                                        // load with 0.
                                        if (FillFilterTPContents(1, m_nCurrentPage, nFromDate, nToDate, 0, strCategory, strSearchText, m_nNewsPerPage, ref strDJUserFilter) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterTPContents()", "FillFilterLorvaDexCompNews() failed", (short)3);
                                            return 0;
                                        }
                                        // Fragments are joined with "#" as in the other branches,
                                        // including a bare "#" for an empty later fragment.
                                        strTPContentsNews = strTPContentsNews + (strTPContentsNews == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                    }

                                }
                               // The node of the last token decides the request, and the result is
                               // copied without any time shift.
                               if (objXmlNodeFilter != null)
                                {
                                    CheckUserPrivileges(7, ref strDJUserFilterEquity);
                                    FillNewsRequestStructure(m_strUserId, null, 7, 0, 700, strDJUserFilterEquity, strTPContentsNews, ref objDataSet);

                                    m_objDataSetTemp = new DataSet();
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                            }
                            else
                            {
                                nFromDate = 0;
                                nToDate = 0;
                                GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                                try
                                {
                                    strTPContentsNews = "";
                                    strDJUserFilter = "";

                                    objDataSet = new DataSet();
                                    // Only "NA" requests anything here. Both the fragment and the
                                    // request sit inside this test, unlike the 5/500 and 3/300
                                    // default paths.
                                    if (f_strFilterName == "NA")
                                    {

                                        if (FillFilterTPContents(1, m_nCurrentPage, nFromDate, nToDate, 0, "-1", strSearchText, m_nNewsPerPage, ref strTPContentsNews) == -1)
                                        {

                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterTPContents()", "FillFilterLorvaDexCompNews() failed.", (short)3);
                                            return 0;
                                        }
                                        CheckUserPrivileges(7, ref strDJUserFilter);
                                        FillNewsRequestStructure(m_strUserId, null, 7, 0, 700, strDJUserFilter, strTPContentsNews, ref objDataSet);
                                        
                                    }
                                   
                                    m_objDataSetTemp = new DataSet();
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        // This default path shifts only for the "Current" period
                                        // with its radio button. An entered date range is left
                                        // unshifted here, while the other default paths shift it.
                                        if (m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true)
                                        {
                                            for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                            }
                                        }
                                    }
                                    
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                                catch (Exception ex)
                                {
                                    if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                    {
                                                                  
                                        throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                    }
                                    
                                    
                                    return 0;
                                }
                            }
                            break;
                        }
                    // The 3/300 branch follows the same pattern with PTINews as its element.
                    // FillFilterPTINews takes the dates and category before the page number, and
                    // takes the page size last before the ref fragment.
                    case "PTI":
                        {
                            if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                            {
                                objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                objXmlElementRoot = objXmlDoc.DocumentElement;
                                objXmlNodeMain = null;
                                objXmlNodeFilter = null;
                                strAllNews = "";
                                strDJNews = "";
                                strNorviNor = "";
                                strTPContentsNews = "";
                                strPTINews = "";
                                strCMOTSNews = "";
                                strAgriWatchNews = "";
                                strAllDJNews = "";
                                foreach (string strValue in m_ArrayListCheck)
                                {
                                    if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                    {
                                        strAllNews = "AllNews";
                                    }
                                    else
                                    {
                                        strAllNews = "PTINews";
                                    }
                                    objXmlNodeListPTINews = objXmlElementRoot.GetElementsByTagName(strAllNews);
                                    if (objXmlNodeListPTINews.Count == 0)
                                    {
                                        return 0;
                                    }
                                    objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllNews);

                                    if (strValue.StartsWith('#'.ToString()))
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                    }
                                    else
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                    }

                                    if (objXmlNodeFilter != null)
                                    {
                                        nFromDate = 0;
                                        nToDate = 0;
                                        if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                            GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                        if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                            strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                        if (objXmlNodeFilter.OuterXml.Contains("Category"))
                                            strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                        else
                                            strCategory = "-1";
                                        objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                            if (IsvisualSettingApplied)
                                                IsvisualSettingApplied = false;
                                        }
                                        
                                        strDJUserFilter = "";

                                        objDataSet = new DataSet();
                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }
                                        // A result of -1 is logged and ends the load with 0.
                                        // Otherwise this filter's fragment is in strDJUserFilter.
                                        if (FillFilterPTINews(2, nFromDate, nToDate, strCategory, strSearchText, m_nCurrentPage, 0, m_nNewsPerPage, ref strDJUserFilter) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterPTINews()", "FillFilterPTINews() failed", (short)3);
                                            return 0;
                                        }
                                        strPTINews = strPTINews + (strPTINews == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                    }

                                }
                                
                               // As before, the last token's node decides the request, and the
                               // rows are copied without a time shift.
                               if (objXmlNodeFilter != null)
                                {
                                    CheckUserPrivileges(3, ref strDJUserFilterEquity);
                                    FillNewsRequestStructure(m_strUserId, null, 3, 0, 300, strDJUserFilterEquity, strPTINews, ref objDataSet);

                                    m_objDataSetTemp = new DataSet();
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                            }
                            else
                            {
                                nFromDate = 0;
                                nToDate = 0;
                                GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                                try
                                {
                                    strPTINews = "";
                                    strDJUserFilter = "";

                                    objDataSet = new DataSet();
                                    // The privilege check and the request sit outside the "NA"
                                    // test here. A missing file therefore still sends a request,
                                    // with an empty fragment string.
                                    if (f_strFilterName == "NA")
                                    {

                                        if (FillFilterPTINews(2, nFromDate, nToDate, "-1", strSearchText, m_nCurrentPage, 0, m_nNewsPerPage, ref strPTINews) == -1)
                                        {

                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : FillFilterPTINews()", "FillFilterPTINews() ALL News failed.", (short)3);
                                            return 0;
                                        }
                                    }
                                    CheckUserPrivileges(3, ref strDJUserFilter);
                                    FillNewsRequestStructure(m_strUserId, null, 3, 0, 300, strDJUserFilter, strPTINews, ref objDataSet);
                                   
                                    m_objDataSetTemp = new DataSet();
                                    // The shift follows the entered-date rules of the 5/500
                                    // branch, so an entered From Date other than today leaves the
                                    // rows unshifted.
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                        {

                                            if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                            {
                                                string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);

                                                if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                {

                                                    for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                    {
                                                        DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                        string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                        string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                        datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                        datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                        objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                        objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                    }

                                                    
                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                }
                                            }
                                        }
                                    }
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                                catch (Exception ex)
                                {
                                    if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                    {
                                                                  
                                        throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                    }
                                    
                                    return 0;
                                }

                            }
                            break;
                        }
                    // The 4/400 branch keeps its element name in strCMOTSNews, set per token to
                    // AllNews or AgriWatchNews.
                    case "AgriWatch":
                        {
                            if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                            {
                                objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                objXmlElementRoot = objXmlDoc.DocumentElement;
                                objXmlNodeMain = null;
                                objXmlNodeFilter = null;
                                strAllNews = "";
                                strDJNews = "";
                                strNorviNor = "";
                                strTPContentsNews = "";
                                strPTINews = "";
                                strCMOTSNews = "AgriWatchNews";

                                strAgriWatchNews = "";
                                strAllDJNews = "";

                                foreach (string strValue in m_ArrayListCheck)
                                {
                                    if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                    {
                                        strCMOTSNews = "AllNews";
                                    }
                                    else
                                    {
                                        strCMOTSNews = "AgriWatchNews";
                                    }
                                    objXmlNodeListCMOTSNews = objXmlElementRoot.GetElementsByTagName(strCMOTSNews);
                                    if (objXmlNodeListCMOTSNews.Count == 0)
                                    {
                                        return 0;
                                    }
                                    objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strCMOTSNews);

                                    if (strValue.StartsWith('#'.ToString()))
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                    }
                                    else
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                    }

                                    if (objXmlNodeFilter != null)
                                    {
                                        nFromDate = 0;
                                        nToDate = 0;
                                        if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                            GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                        // Search falls back to "" when absent. A filter without it
                                        // therefore does not reuse an earlier filter's text or the
                                        // quick search text.
                                        if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                            strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                        else
                                            strSearchText = "";
                                        // The value "ALL" in Category or SubCategory is treated
                                        // like a missing attribute and sent as "-1".
                                        if (objXmlNodeFilter.OuterXml.Contains("Category") && objXmlNodeFilter.Attributes["Category"].Value != "ALL")
                                            strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                        else
                                            strCategory = "-1";
                                        if (objXmlNodeFilter.OuterXml.Contains("SubCategory") && objXmlNodeFilter.Attributes["SubCategory"].Value != "ALL")
                                            strSubCategory = objXmlNodeFilter.Attributes["SubCategory"].Value;
                                        else
                                            strSubCategory = "-1";
                                        // In this branch the FontSettings child is looked up only
                                        // when the settings will be applied.
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                            ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                            if (IsvisualSettingApplied)
                                                IsvisualSettingApplied = false;
                                        }

                                       
                                        strDJUserFilter = "";

                                        objDataSet = new DataSet();
                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }


                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }

                                        // FillFilterAgriWatchNews receives the category and
                                        // subcategory separately. A result of -1 is logged and
                                        // ends the load with 0.
                                        if (FillFilterAgriWatchNews(2, m_nCurrentPage, nFromDate, nToDate, 0, strCategory, strSubCategory, strSearchText, m_nNewsPerPage, ref strDJUserFilter) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews failed", (short)3);
                                            return 0;
                                        }
                                        // Fragments for this source are joined with "#" into
                                        // strAgriWatchNews.
                                        strAgriWatchNews = strAgriWatchNews + (strAgriWatchNews == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                    }

                                }
                                // The last token's node decides the 4/400 request, and the rows
                                // are copied without a time shift.
                                if (objXmlNodeFilter != null)
                                {
                                    CheckUserPrivileges(4, ref strDJUserFilterEquity);
                                    FillNewsRequestStructure(m_strUserId, null, 4, 0, 400, strDJUserFilterEquity, strAgriWatchNews, ref objDataSet);

                                    m_objDataSetTemp = new DataSet();
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                            }
                            else
                            {
                                nFromDate = 0;
                                nToDate = 0;
                                GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                                try

                                {
                                    strAgriWatchNews = "";
                                    strDJUserFilter = "";

                                    objDataSet = new DataSet();
                                    // Only "NA" builds a fragment and sends a request, with "-1"
                                    // for both category and subcategory.
                                    if (f_strFilterName == "NA")
                                    {

                                        if (FillFilterAgriWatchNews(2, m_nCurrentPage, nFromDate, nToDate, 0, "-1", "-1", strSearchText, m_nNewsPerPage, ref strAgriWatchNews) == -1)
                                        {

                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews ALL News failed.", (short)3);
                                            return 0;
                                        }
                                        CheckUserPrivileges(4, ref strDJUserFilter);
                                        FillNewsRequestStructure(m_strUserId, null, 4, 0, 400, strDJUserFilter, strAgriWatchNews, ref objDataSet);
                                        
                                    }
                                    
                                    m_objDataSetTemp = new DataSet();
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                        {

                                            if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                            {
                                                string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);

                                                if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                {

                                                    for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                    {
                                                        DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                        string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                        string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                        datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                        datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                        objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                        objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                    }

                                                    
                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                }
                                            }
                                        }
                                    }
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                                catch (Exception ex)
                                {
                                    if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                    {
                                                                  
                                        throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                    }
                                    
                                    return 0;
                                }
                            }
                            break;
                        }
                    // The 6/600 branch keeps its element name in strCMOTSNews, set per token to
                    // AllNews or BSENews, and collects its fragments in strBSENews.
                    case "BSE":
                        {
                            if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                            {
                                objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                objXmlElementRoot = objXmlDoc.DocumentElement;
                                objXmlNodeMain = null;
                                objXmlNodeFilter = null;
                                strAllNews = "";
                                strDJNews = "";
                                strNorviNor = "";
                                strTPContentsNews = "";
                                strPTINews = "";
                                strCMOTSNews = "BSENews";

                                strBSENews = "";
                                strAllDJNews = "";

                                foreach (string strValue in m_ArrayListCheck)
                                {
                                    if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                    {
                                        strCMOTSNews = "AllNews";
                                    }
                                    else
                                    {
                                        strCMOTSNews = "BSENews";
                                    }
                                    objXmlNodeListBSENews = objXmlElementRoot.GetElementsByTagName(strCMOTSNews);
                                    if (objXmlNodeListBSENews.Count == 0)
                                    {
                                        return 0;
                                    }
                                    objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strCMOTSNews);

                                    if (strValue.StartsWith('#'.ToString()))
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                    }
                                    else
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                    }

                                    if (objXmlNodeFilter != null)
                                    {
                                        nFromDate = 0;
                                        nToDate = 0;
                                        if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                            GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                        if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                            strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                       
                                        // The raw Category value is passed on, and "-1" is used
                                        // when its name is absent from the node's markup.
                                        if (objXmlNodeFilter.OuterXml.Contains("Category"))
                                            strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                        else
                                            strCategory = "-1";

                                        objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                            if (IsvisualSettingApplied)
                                                IsvisualSettingApplied = false;
                                        }
                                       
                                        strDJUserFilter = "";

                                        objDataSet = new DataSet();
                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }
                                        // FillFilterBSENews writes this filter's fragment into
                                        // strDJUserFilter. A result of -1 is logged and ends the
                                        // load with 0.
                                        if (FillFilterBSENews(2, m_nCurrentPage, nFromDate, nToDate, 0, strCategory, strSearchText, m_nNewsPerPage, ref strDJUserFilter) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews failed", (short)3);
                                            return 0;
                                        }
                                        strBSENews = strBSENews + (strBSENews == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                    }

                                }
                                // The last token's node decides the 6/600 request, and the rows
                                // are copied without a time shift.
                                if (objXmlNodeFilter != null)
                                {
                                    CheckUserPrivileges(6, ref strDJUserFilterEquity);
                                    FillNewsRequestStructure(m_strUserId, null, 6, 0, 600, strDJUserFilterEquity, strBSENews, ref objDataSet);

                                    m_objDataSetTemp = new DataSet();
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                            }
                            else
                            {
                                nFromDate = 0;
                                nToDate = 0;
                                GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                                try

                                {
                                    strBSENews = "";
                                    strDJUserFilter = "";

                                    objDataSet = new DataSet();
                                    // Only "NA" builds a fragment and sends a request, with "-1"
                                    // as the category.
                                    if (f_strFilterName == "NA")
                                    {

                                        if (FillFilterBSENews(2, m_nCurrentPage, nFromDate, nToDate, 0, "-1", strSearchText, m_nNewsPerPage, ref strBSENews) == -1)
                                        {

                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews ALL News failed.", (short)3);
                                            return 0;
                                        }
                                        CheckUserPrivileges(6, ref strDJUserFilter);
                                        FillNewsRequestStructure(m_strUserId, null, 6, 0, 600, strDJUserFilter, strBSENews, ref objDataSet);

                                    }

                                    m_objDataSetTemp = new DataSet();
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                        {
                                            if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                            {
                                                string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);
                                                if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                {

                                                    for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                    {
                                                        DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                        string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                        string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                        datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                        datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                        objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                        objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                    }

                                                    
                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                }
                                            }
                                        }
                                    }
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                                catch (Exception ex)
                                {
                                    if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                    {
                                                                  
                                        throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                    }
                                    
                                    return 0;
                                }
                            }
                            break;
                        }
                    // The 8/707 branch pairs the word-boundary Category test and segment-11
                    // mapping of the 2/200 branch with CMOTSNews as its element. Here strCMOTSNews
                    // collects fragments, while strAllNews holds the element name.
                    case "CMOTS":
                        {
                            if (File.Exists(m_strNewsFilterFilePath) && f_strFilterName != "NA")
                            {
                                objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                                objXmlElementRoot = objXmlDoc.DocumentElement;
                                objXmlNodeMain = null;
                                objXmlNodeFilter = null;
                                strAllNews = "";
                                strDJNews = "";
                                strNorviNor = "";
                                strTPContentsNews = "";
                                strPTINews = "";
                                strCMOTSNews = "";
                                strAgriWatchNews = "";
                                strAllDJNews = "";

                                foreach (string strValue in m_ArrayListCheck)
                                {
                                    if (strValue.StartsWith('#'.ToString()) || strValue.EndsWith("_predef"))
                                    {
                                        strAllNews = "AllNews";
                                    }
                                    else
                                    {
                                        strAllNews = "CMOTSNews";
                                    }
                                    objXmlNodeListCMOTSNews = objXmlElementRoot.GetElementsByTagName(strAllNews);
                                    if (objXmlNodeListCMOTSNews.Count == 0)
                                    {
                                        return 0;
                                    }
                                    objXmlNodeMain = objXmlElementRoot.SelectSingleNode(strAllNews);

                                    if (strValue.StartsWith('#'.ToString()))
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue.Replace('#'.ToString(), "") + "_predef");
                                    }
                                    else
                                    {
                                        objXmlNodeFilter = objXmlNodeMain.SelectSingleNode(strValue);
                                    }

                                    if (objXmlNodeFilter != null)
                                    {
                                        nFromDate = 0;
                                        nToDate = 0;
                                        if (objXmlNodeFilter.Attributes["SelectPeriod"] != null)
                                            GetFromAndToDateTime(objXmlNodeFilter.Attributes["SelectPeriod"].Value, ref nFromDate, ref nToDate);
                                        // Search falls back to "" when absent, as in the 4/400
                                        // branch.
                                        if (objXmlNodeFilter.OuterXml.Contains("Search"))
                                            strSearchText = objXmlNodeFilter.Attributes["Search"].Value;
                                        else
                                            strSearchText = "";
 

                                        strCategory = "";
                                        // The word-boundary match keeps SubCategory from counting
                                        // as Category, and an empty value becomes "-1".
                                        if (System.Text.RegularExpressions.Regex.IsMatch(objXmlNodeFilter.OuterXml, "\\bCategory\\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                        {
                                            strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                            strCategory = (strCategory == null || strCategory == "") ? "-1" : strCategory;
                                        }
                                        else
                                            strCategory = "-1";

                                        // A predefined filter maps each subcategory to its
                                        // segment-11 codes, trimmed and without duplicates, and
                                        // replaces strCategory with them comma-joined. For
                                        // example, a segment-11 row holding "3, 4" yields "3,4".
                                        if (strValue.StartsWith('#'.ToString()))
                                        {
                                            if (objXmlNodeFilter.Attributes["Category"] != null && objXmlNodeFilter.Attributes["Category"].Value != null)
                                                strCategory = objXmlNodeFilter.Attributes["Category"].Value;
                                            
                                            strSubCategoryCode = "";

                                            if (strCategory != "-1" && strCategory != "")
                                            {
                                                strArrDJMappedSubCategoryID = strCategory.Split(' ');
                                                try
                                                {
                                                    m_objTPMappedCategoryArrayList = new ArrayList();
                                                    foreach (string strMappedSubCategoryID in strArrDJMappedSubCategoryID)
                                                    {
                                                        if (strMappedSubCategoryID != "")
                                                        {
                                                            strSubCategoryCode = strMappedSubCategoryID.Substring(strMappedSubCategoryID.IndexOf('/', 1));
                                                            strSubCategoryCode = strSubCategoryCode.Replace("/", "");
                                                            if (strSubCategoryCode != "")
                                                            {
                                                                dataView = new DataView();
                                                                if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0 && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") && m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                                {
                                                                    dataView = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;
                                                                    dataView.RowFilter = "sSubCategoryID='" + strSubCategoryCode.Replace("'", "''") + "'";
                                                                    if (dataView.Count != 0)
                                                                    {
                                                                        for (int nBDJCategoryID = 0; nBDJCategoryID < dataView.Count; nBDJCategoryID++)
                                                                        {
                                                                            strMappedSegmentID = dataView[nBDJCategoryID]["sSegmentId"].ToString();
                                                                            strMappedCategoryValue = dataView[nBDJCategoryID]["sMappedCategoryIDs"].ToString();
                                                                            if (Convert.ToInt32(strMappedSegmentID) == 11) //LorvaDex
                                                                            {
                                                                                strArrDJMappedCategoryID = strMappedCategoryValue.Split(',');
                                                                                foreach (string strArrDJMappedCategory in strArrDJMappedCategoryID)
                                                                                {
                                                                                    if (strArrDJMappedCategory.Trim() != "" && !m_objTPMappedCategoryArrayList.Contains(strArrDJMappedCategory))
                                                                                    {
                                                                                        m_objTPMappedCategoryArrayList.Add(strArrDJMappedCategory.Trim());
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // A repeated token makes Add throw. The catch logs
                                                    // it, and strCategory keeps the raw attribute value.
                                                    m_hashMappedCategoryForMultiFilter.Add(strValue, m_objTPMappedCategoryArrayList);
                                                    strArrDJMappedCategoryID = null;
                                                    if (m_hashMappedCategoryForMultiFilter.Contains(strValue))
                                                    {
                                                        objAlMappedCategory = (ArrayList)m_hashMappedCategoryForMultiFilter[strValue];
                                                        strArrDJMappedCategoryID = (string[])(objAlMappedCategory.ToArray(typeof(string)));
                                                        strCategory = string.Join(',' + "", strArrDJMappedCategoryID);
                                                        if (strCategory == null || strCategory == "")
                                                            strCategory = "-1";
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXml() - Case: DowJones News", ex.Message, (short)50);
                                                }
                                            }
                                        }

                                        objXmlNodeFontSettings = objXmlNodeFilter.SelectSingleNode("FontSettings");
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            ReadFilterXMLNodeFontSetting(objXmlNodeFontSettings);
                                            if (IsvisualSettingApplied)
                                                IsvisualSettingApplied = false;
                                        }

                                       strDJUserFilter = "";

                                        objDataSet = new DataSet();
                                        if (ValidateSearchText(strSearchText) != 1)
                                        {
                                            CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                                            return 0;
                                        }
                                        // FillFilterCMOTSNews takes the search text and page size
                                        // before the category. A result of -1 is logged and ends
                                        // the load with 0.
                                        if (FillFilterCMOTSNews(2, m_nCurrentPage, nFromDate, nToDate, 0, strSearchText, m_nNewsPerPage, strCategory, ref strDJUserFilter) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredDJNews failed", (short)3);
                                            return 0;
                                        }
                                        // Fragments are joined with "#" into strCMOTSNews, which
                                        // starts empty in this branch.
                                        strCMOTSNews = strCMOTSNews + (strCMOTSNews == "" ? strDJUserFilter : "#" + strDJUserFilter);
                                    }

                                }
                               // The last token's node decides the request sent with codes 8 and
                               // 707, and the rows are copied without a time shift.
                               if (objXmlNodeFilter != null)
                                {
                                    CheckUserPrivileges(8, ref strDJUserFilterEquity);
                                    FillNewsRequestStructure(m_strUserId, null, 8, 0, 707, strDJUserFilterEquity, strCMOTSNews, ref objDataSet);
                                    
                                    m_objDataSetTemp = new DataSet();
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                            }
                            else
                            {
                                nFromDate = 0;
                                nToDate = 0;
                                GetFromAndToDateTime(NumberOfDays, ref nFromDate, ref nToDate);
                                try
                                {
                                    strCMOTSNews = "";
                                    strDJUserFilter = "";

                                    objDataSet = new DataSet();
                                    // strCategory still holds the "-1" set at the start of the
                                    // call here, since nothing on this path assigns it.
                                    if (f_strFilterName == "NA")
                                    {

                                        if (FillFilterCMOTSNews(2, m_nCurrentPage, nFromDate, nToDate, 0, strSearchText, m_nNewsPerPage, strCategory, ref strCMOTSNews) == -1)
                                        {

                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ReadFilterXml() : m_objTerminalNewsService.GetFilteredDJNews", "GetFilteredCMOTSNews ALL News failed.", (short)3);
                                            return 0;
                                        }
                                        CheckUserPrivileges(8, ref strDJUserFilter);
                                        FillNewsRequestStructure(m_strUserId, null, 8, 0, 707, strDJUserFilter, strCMOTSNews, ref objDataSet);
                                        
                                        
                                    }

                                    m_objDataSetTemp = new DataSet();
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                                    {

                                        if ((m_ComboSelectPeriod.SelectedItem == "Current" && m_RdBtnSelectPeriod.Checked == true) || m_RdBtnEnterDate.Checked == true)
                                        {

                                            if (m_RdBtnEnterDate.Checked == true && m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxFromDate.Text != "")
                                            {
                                                string strFromDateTime = Convert.ToString(m_TxtBoxFromDate.Text);
                                                DateTime objCandidateFromDateTime = Convert.ToDateTime(strFromDateTime);

                                                if (objCandidateFromDateTime.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy"))
                                                {

                                                    for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                    {
                                                        DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                        string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                        string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                        datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                        datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                        objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                        objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                    }

                                                   
                                                }
                                            }
                                            else
                                            {
                                                for (int i = 0; i < objDataSet.Tables[0].Rows.Count; i++)
                                                {
                                                    DateTime datetimenews = Convert.ToDateTime("01/01/1980");

                                                    string stringnewsdate = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstDate"]);
                                                    string stringnewstime = Convert.ToString(objDataSet.Tables[0].Rows[i]["sIstTime"]);
                                                    datetimenews = Convert.ToDateTime(stringnewsdate + " " + stringnewstime);

                                                    datetimenews = datetimenews.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

                                                    objDataSet.Tables[0].Rows[i]["sIstDate"] = datetimenews.ToString("dd-MMM-yyyy");
                                                    objDataSet.Tables[0].Rows[i]["sIstTime"] = datetimenews.ToString("HH:mm");
                                                }
                                            }
                                        }
                                    }
                                    m_objDataSetTemp = objDataSet.Copy();
                                }
                                catch (Exception ex)
                                {
                                    if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                                    {
                                                                  
                                        throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                                    }
                                    
                                    return 0;
                                }
                            }
                            break;
                        }

                }
               
                // Reached after every completed case and for an unknown NewsSource. The loaded
                // rows are left in m_objDataSetTemp; the return value carries no result.
                return 0;

            }
            catch (Exception ex)
            {
                // On a thread not named "MAIN STA UI THRD", any exception escaping the body is
                // rethrown, wrapped with the thread name. On that UI thread it is dropped without
                // logging, and -1 is returned, the only place that value is produced.
                if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
                {
                     
                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + Thread.CurrentThread.Name);
                }
                
                return -1;
            }
        }



    }
 
}
