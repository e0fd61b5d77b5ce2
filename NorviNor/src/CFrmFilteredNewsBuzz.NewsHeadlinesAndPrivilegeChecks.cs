/*
 * Turns raw news records into display strings, decides whether each news item passes the window's
 * current filters, and builds the privilege strings that say which news sources and classes the
 * user may see. OnlineDataSet takes a refreshed table, filters it by source, by the per-source
 * checks and by the quick-search text, and hands the rows that pass to AddNewsInGridView.
 * CheckCategory and CheckTPContentsNews judge single items against the XML filter file at
 * m_strNewsFilterFilePath, which is re-read on each check. The checks report pass or reject
 * through a ref flag (1 or 0); the short return value only tells success from an error. They share
 * state set elsewhere on the form, chiefly NewsSource, FilterName, QuickSearchText and
 * m_ArrayListCheck.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using TickerPlant_UI;
using CGlobalVariables = TickerPlant_UI.CGlobalVariables;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_DowJonesNews;
using System.Xml;
using System.IO;
using System.Collections;
using TickerPlant_CMOTSNews;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync 
    {
        /// <summary>
        /// Colours only the first grid row by its sNewsType value: 2 gets the flash colours, 3 the
        /// special colours and 1 the odd-row colours. Any other value leaves the row's style as it
        /// was.
        /// </summary>
        private short DrawGridViewItem()
        {
            // An empty grid makes Rows[0] throw, and a null cell value makes ToString throw.
            // Either case is logged and turned into FAILURE rather than passed to the caller.
            try
            {
                if (((DataGridView)m_DataGridViewNews).Rows[0].Cells["sNewsType"] != null)
                {
                    // The cell value is parsed as an integer, so a non-numeric sNewsType also ends
                    // in the catch block below.
                    int nCallMode = Convert.ToInt32(((DataGridView)m_DataGridViewNews).Rows[0].Cells["sNewsType"].Value.ToString());
                    if (nCallMode == 2)
                    {
                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.BackColor = FlashNewsBackColor;
                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.ForeColor = FlashNewsForeColor;
                    }
                    else if (nCallMode == 3)
                    {
                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.BackColor = SpecialNewsBackColor;
                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.ForeColor = SpecialNewsForeColor;
                    }
                    else if (nCallMode == 1)
                    {

                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.BackColor = OddRowBackColor;
                        ((DataGridView)m_DataGridViewNews).Rows[0].DefaultCellStyle.ForeColor = OddRowForeColor;
                    }
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DrawGridViewItem()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Parses a GMT date string laid out as four year digits, then two month digits, then two
        /// day digits, and a time string of at least four digits (hour then minute). It then shifts
        /// the result by 5:30 and writes the shifted date and time back through the ref parameters.
        /// </summary>
        private short GetIstTime(string f_strGmtTime, string f_strGmtDate,ref string f_strIstTime, ref string f_strIstDate)
        {
            // The ref outputs are assigned only after parsing and shifting succeed. On a short or
            // non-numeric input the Substring or Convert call throws, the caller's strings stay as
            // they were, and FAILURE is returned.
            try 
            {
                int nGmtYear = Convert.ToInt32(f_strGmtDate.Substring(0, 4));
                int nGmtMonth = Convert.ToInt32(f_strGmtDate.Substring(4, 2));
                int nGmtDay = Convert.ToInt32(f_strGmtDate.Substring(6, 2));
                int nGmtHour = Convert.ToInt32(f_strGmtTime.Substring(0, 2));
                int nGmtMinute = Convert.ToInt32(f_strGmtTime.Substring(2, 2));
                //IST=GMT+5:30
                DateTime objDateTime=new DateTime(nGmtYear,nGmtMonth,nGmtDay,nGmtHour,nGmtMinute,0);
                // Both branches add the 5:30 shift. A non-zero LORVADEX_TIME_ZONE_OFFSET is added
                // as extra seconds on top of it, and a zero offset adds nothing more.
                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                {
                    TimeSpan TimeSpan = new TimeSpan(5, 30, 0);
                    // DateTime.Add carries into the date, so a GMT time of 2345 becomes 05:15 and
                    // the output date moves on by one day.
                    objDateTime = objDateTime.Add(TimeSpan);
                    objDateTime = objDateTime.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                }
                else
                {
                    TimeSpan TimeSpan = new TimeSpan(5, 30, 0);
                    objDateTime = objDateTime.Add(TimeSpan);
                }
                // MMM uses the current culture's month abbreviation, so the date text depends on
                // the machine's culture settings.
                f_strIstDate = objDateTime.ToString("dd-MMM-yyyy");
                f_strIstTime = objDateTime.ToString("HH:mm");
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetIstTime()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }

        }

        /// <summary>
        /// Copies the header fields of a feed record into display strings and builds the key that
        /// identifies the item. Date and time are returned in their raw, unshifted form; no time
        /// zone conversion happens here.
        /// </summary>
        private short GetNewsHeadlines(CCommonNewsData f_objCommonNewsData, ref string f_strNewsTime, ref string f_strNewsDate, ref string f_strHeadline, ref string f_strRowKey)
        {
            try
            {
                
                // RemoveTrailingNullChar turns each fixed-size byte field into a string before it
                // is returned or joined.
                f_strNewsDate = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btGmtDate);
                f_strNewsTime = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btGmtTime);
                f_strHeadline = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btHeadline);
                // The row key joins product ID, service ID, message date and message sequence
                // number with '|'. For example, fields P, S, D and 7 give "P|S|D|7". The same four
                // values always give the same key, so two records that share them share one key.
                f_strRowKey = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btProductID) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btServiceID)
                                + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btMsgDate) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btMsgSequenceNo);

                    return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNewsHeadlines()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Fills the display strings from a record of the CMOTS type. Its timestamp is a count of
        /// seconds turned into a date by ConvertDate, and its key is the numeric row ID rather than
        /// a joined string.
        /// </summary>
        private short GetCMOTSNewsHeadlines(CCommonCMOTSNewsData f_objCommonNewsData, ref string f_strNewsTime, ref string f_strNewsDate, ref string f_strHeadline, ref string f_strRowKey,ref string f_strCategoryId)
        {
            try
            {

                // ConvertDate is called once here for the date part and once below for the time
                // part. Both calls get the same timestamp, so they agree.
                f_strNewsDate = ConvertDate(f_objCommonNewsData.m_nCMOTSNewsTimeStamp).Date.ToString("dd-MMM-yyyy");
                f_strNewsTime = ConvertDate(f_objCommonNewsData.m_nCMOTSNewsTimeStamp).ToString("HH:mm");
                f_strHeadline = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btHeading);
                f_strRowKey = f_objCommonNewsData.m_nRowId.ToString();
                // The category ID is read from the m_btReserved6 byte field of the record and
                // returned through the last ref parameter.
                f_strCategoryId=CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btReserved6);
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetNewsHeadlines()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }


        /// <summary>
        /// Counts f_nTimeStamp seconds forward from midnight at the start of 1980. For example,
        /// 86400 gives midnight one day later, and 3600 gives 01:00 on the base day. A negative
        /// value moves back before the base date.
        /// </summary>
        private DateTime ConvertDate(Int32 f_nTimeStamp)
        {
            DateTime objBaseDateTime = new DateTime(1980, 01, 01);
            objBaseDateTime = objBaseDateTime.AddSeconds(f_nTimeStamp);
            return objBaseDateTime;
        }


        /// <summary>
        /// Merges a refreshed DataSet into the grid. Rows are narrowed to the current NewsSource,
        /// ordered by IST time, run through the per-source filter check or the quick search, and
        /// each surviving row is added through AddNewsInGridView. Returns SUCCESS even when nothing
        /// is added, and FAILURE only when an exception is caught.
        /// </summary>
        public short OnlineDataSet(DataSet f_objRefreshDataSet)
        {
            try
            {
                // A FilterName starting with '#' names a predefined filter, which the filter file
                // stores under the name without '#' plus "_predef". Replace drops every '#', so
                // "#A#B" becomes "A_predef" with both marks removed. The property itself is
                // rewritten, so later calls see no '#' and do not convert it again.
                if (FilterName.StartsWith('#'.ToString()))
                {
                    FilterName = FilterName.Replace('#'.ToString(), "") + "_predef";
                }

                // Rows are merged only when CheckIsDateSelected reports SUCCESS; in any other case
                // the method returns SUCCESS without touching the grid.
                if (CheckIsDateSelected() == CGlobalVariables.SUCCESS)
                {
                    // An empty m_objDataSetNews has no table to key or merge into, so the method
                    // returns at once.
                    if (m_objDataSetNews.Tables.Count < 1)
                    {
                        return CGlobalVariables.SUCCESS;
                    }

                    // The primary key on sKey is set once per form, and m_bSetPrimaryKey records
                    // that this has been done. With this key in place, rows in the news table can
                    // be found by their key.
                    if (m_bSetPrimaryKey == false)
                    {
                        if (m_objDataSetNews != null && m_objDataSetNews.Tables.Count > 0)
                        {
                            m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[1] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                            m_bSetPrimaryKey = true;
                        }
                    }

                    short nAddFlag = CGlobalVariables.ON;
                    
                    if (NewsSource != null)
                    {
                        int nNewsSourceId = 0;
                        // GetNewsSourceId maps the source name to its numeric ID. For "ALL" that
                        // ID is not used to filter, because the RowFilter below is skipped.
                        GetNewsSourceId(NewsSource, ref nNewsSourceId);
                        DataSet objDataSetTemp = new DataSet();
                        if (f_objRefreshDataSet.Tables.Count > 0)
                        {
                            // The filter and sort are applied to a copy of the refreshed table, so
                            // the caller's table and its default view are left unchanged.
                            DataView objDataTableRefreshTemp = f_objRefreshDataSet.Tables[0].Copy().DefaultView;
                            if (NewsSource != "ALL")
                            {
                                // NewsSourceId is compared as a quoted string. A source ID of 5
                                // gives the filter [NewsSourceId]='5'.
                                objDataTableRefreshTemp.RowFilter = "["+"NewsSourceId"+"]='" + nNewsSourceId.ToString() + "'";
                            }

                            if (objDataTableRefreshTemp.Count > 0)
                            {
                                // Sorting sIstTime as text puts "HH:mm" values in time order
                                // within a day, so older items are handed to the grid first.
                                objDataTableRefreshTemp.Sort = "sIstTime Asc";
                                for (int nCnt = 0; nCnt < objDataTableRefreshTemp.Count; nCnt++)
                                {
                                    // Every refreshed row is added as a non-live item, and the add
                                    // flag is reset for each row so that one row's rejection does
                                    // not carry over to the next.
                                    m_bLiveTick = false; 
                                    nAddFlag = CGlobalVariables.ON;
                                    DataRow row = objDataTableRefreshTemp[nCnt].Row;
                                    // Only these four sources have a filter check here, and each
                                    // check may turn nAddFlag OFF. Any other source, or a
                                    // FilterName of "NA", skips this step and relies on the quick
                                    // search below.
                                    switch (NewsSource)
                                    {
                                        case "ALL":
                                            if (FilterName != "NA")
                                            {
                                                CheckOnlineAllNews(row, "AllNews", FilterName, ref nAddFlag);
                                            }
                                            break;

                                        case "PTI":
                                            if (FilterName != "NA")
                                            {
                                                CheckOnlinePTINews(row, "PTINews", FilterName, ref nAddFlag);
                                            }
                                            break;

                                        case "AgriWatch":
                                            if (FilterName != "NA")
                                            {
                                                CheckOnlineAgriWatchNews(row, "AgriWatchNews", FilterName, ref nAddFlag);
                                            }
                                            break;
                                        case "BSE":
                                            if (FilterName != "NA")
                                            {
                                                CheckOnlineBSENews(row, "BSENews", FilterName, ref nAddFlag);
                                            }
                                            break;

                                    }
                                    string strHeadLine = row["sHeadline"].ToString();
                                    // Carriage returns are removed before the search match and
                                    // before display, so a headline split by "\r" is shown and
                                    // matched as one line.
                                    if (strHeadLine.Contains("\r"))
                                    {
                                        strHeadLine = strHeadLine.Replace("\r", "");
                                    }
                                    // The quick search is a case-insensitive substring match used
                                    // only when no named filter is set. An empty QuickSearchText
                                    // matches every headline, because Contains("") is true.
                                    if (FilterName == "NA" && (!strHeadLine.ToUpper().Contains(QuickSearchText.ToUpper())))
                                    {
                                        nAddFlag = CGlobalVariables.OFF;
                                    }
                                    if (nAddFlag == CGlobalVariables.ON)
                                    {
                                        // Rows of the two sources named here are never added by
                                        // this method, even when they pass the filters.
                                        if (NewsSource != "DowJones" && NewsSource!="TickerNews") // Because In DowJones we have no Attachment and the attachment flag is important for  inserting images 
                                        {
                                            // nNoOfAttachment must hold an integer. If it does
                                            // not, Convert throws, the catch returns FAILURE, and
                                            // the remaining rows of this refresh are not added.
                                            int nNoOfAttachment = Convert.ToInt32(row["nNoOfAttachment"].ToString());
                                            string strIstTime = row["sIstTime"].ToString();
                                            string strIstDate = row["sIstDate"].ToString();
                                            string strKey = row["sKey"].ToString();
                                            short nMultipleFilter = 0;
                                            // The ID is re-read from the row itself, so under
                                            // "ALL" each row is added with its own source ID
                                            // rather than the ID of the selected source.
                                            nNewsSourceId = Convert.ToInt32(objDataTableRefreshTemp[nCnt]["NewsSourceId"].ToString());
                                            if (NewsSource == "ALL")
                                            {
                                                int nTest = -1;
                                                // Under "ALL" a row is added only when
                                                // CheckMultipleSouces sets nMultipleFilter to ON. It
                                                // starts at 0, so the row is dropped if the call
                                                // leaves it unchanged.
                                                CheckMultipleSouces(ref nMultipleFilter, "", nNewsSourceId);
                                            }
                                            if (NewsSource == "ALL")
                                            {
                                                if (nMultipleFilter == CGlobalVariables.ON)
                                                {
                                                    AddNewsInGridView(strIstDate, strIstTime, strHeadLine, "", strKey, nNewsSourceId, m_bLiveTick, "", "", "", "", false,nAddFlag,nNoOfAttachment);
                                                }
                                            }
                                            else
                                            {
                                                AddNewsInGridView(strIstDate, strIstTime, strHeadLine, "", strKey, nNewsSourceId, m_bLiveTick, "", "", "", "", false, nAddFlag, nNoOfAttachment);
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "OnlineDataSet()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Decides through l_nAddFlag (1 add, 0 reject) whether a feed record passes the active
        /// filters. A filter name of "NA" uses the quick search only, "ALL" uses the AllNews
        /// section of the filter file, and any other source walks the names in m_ArrayListCheck.
        /// When no step sets the flag, the caller's own value stands.
        /// </summary>
        private short CheckCategory(CCommonNewsData f_objCommonNewsData, ref short l_nAddFlag, string f_strFilterName)
        {
            try
            {

                int nInstruType = f_objCommonNewsData.m_objLorvaDexMsgHeader.m_nInstrumentType;
                string strCategory = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btCategories);
                string strHeadline=CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btHeadline);
                string strIsinCode=CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btISINCode);
                string strCompCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                string strInstruList = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btInstrumentList);
                short nCheckKeyWordIsinSearchFlag = 0;
                // Without a named filter, only the quick search and, for the DJ source name, the
                // keyword ISIN search decide the result.
                if (f_strFilterName == "NA")
                {
                    if (QuickSearchText == "")
                    {
                        l_nAddFlag = 1;
                    }
                    else
                    {
                        ProcessSearchText(strHeadline, QuickSearchText, ref l_nAddFlag);
                    }
                    if (NewsSource == "DowJones")
                    {
                        // The ISIN check runs only when keyword search is enabled, the keyword
                        // text is set (not "-1" or empty), and the record has an ISIN code.
                        if (KeyWordSearchCheck && KeywordSearchText != "-1" && KeywordSearchText != "" && strIsinCode != "")
                        {
                            CheckKeyWordISINSearchtext(strIsinCode, "", "", ref nCheckKeyWordIsinSearchFlag);
                        }
                        // If keyword search is active but the ISIN check did not set its flag, the
                        // item is rejected. This also covers records with no ISIN code, because
                        // the flag then stays 0.
                        if (KeyWordSearchCheck && KeywordSearchText != "-1" && KeywordSearchText != "" && nCheckKeyWordIsinSearchFlag == 0)
                        {
                            l_nAddFlag = 0;
                        }
                        
                    }
                    return CGlobalVariables.SUCCESS; 
                }
                if (NewsSource == "ALL")
                {
                    XmlDocument docNewsSource = new XmlDocument();
                    // With no filter file there is nothing to match against, so the method returns
                    // SUCCESS and leaves the flag as the caller passed it.
                    if (File.Exists(m_strNewsFilterFilePath) == false)
                    {
                        return CGlobalVariables.SUCCESS;
                    }
                    docNewsSource.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    System.Xml.XmlElement rootFilter = docNewsSource.DocumentElement;
                    string strKeyName = "AllNews";
                    System.Xml.XmlNodeList listFilter = rootFilter.GetElementsByTagName(strKeyName);
                    if (listFilter.Count == 0)
                    {
                        return CGlobalVariables.SUCCESS;
                    }

                    System.Xml.XmlNode FilterNode = rootFilter.SelectSingleNode(strKeyName);
                    // Each listed filter is tried in turn, and the flag is reset to 1 at the start
                    // of each one. Only a Search match returns early. Otherwise the loop runs to
                    // the end and the flag holds what the last filter left. An empty
                    // m_ArrayListCheck leaves the flag unchanged.
                    foreach (string str in m_ArrayListCheck)
                    {
                        l_nAddFlag = 1;
                        XmlNode levelFilter = null;
                        // List entries keep the '#' form, while the file stores predefined filters
                        // as the name without '#' plus "_predef".
                        if (str.StartsWith('#'.ToString()))
                        {
                            levelFilter = FilterNode.SelectSingleNode(str.Replace('#'.ToString(),"")+"_predef");
                        }
                        else
                        {
                            levelFilter = FilterNode.SelectSingleNode(str);
                        }

                        if (levelFilter != null)
                        {
                            if (levelFilter.OuterXml.Contains("Category") && levelFilter.Attributes["Category"]!=null && levelFilter.Attributes["Category"].Value!=null)
                            {
                                string strCurrNewsCategory = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btCategories);
                                string strFilterCategory = levelFilter.Attributes["Category"].Value;
                                if (strFilterCategory != "-1" && strFilterCategory != "")
                                {
                                    bool bCategoryCheck = false;
                                    // Under "ALL" the category test uses the shared
                                    // m_objDJMappedCategoryArrayList, not a list for each filter.
                                    // The test passes when any non-empty mapped entry is a
                                    // substring of the record's category text.
                                    if (m_objDJMappedCategoryArrayList.Count > 0)
                                    {
                                        foreach (string strCategory1 in m_objDJMappedCategoryArrayList)
                                        {
                                            if (strCategory1 != "" && strCurrNewsCategory.Contains(strCategory1))
                                            {
                                                bCategoryCheck = true;
                                                break;
                                            }
                                        }
                                    }




                                    if (bCategoryCheck == false)
                                    {
                                        l_nAddFlag = 0;
                                        // A category miss rejects the item for this filter only,
                                        // and the loop moves on to the next filter, which resets
                                        // the flag to 1.
                                        continue;
                                    }

                                }
                            }

                            if (levelFilter.Attributes["Search"]!=null && levelFilter.Attributes["Search"] != null)
                            {
                                string strSearchKey=levelFilter.Attributes["Search"].Value;
                                if (strSearchKey!="")
                                {
                                    // ProcessSearchText sets the flag from the headline. A match
                                    // is enough to accept the item, so the method returns without
                                    // trying the other filters.
                                    ProcessSearchText(strHeadline, strSearchKey, ref l_nAddFlag);
                                    if (l_nAddFlag == 1)
                                    {
                                        return CGlobalVariables.SUCCESS; 
                                    }
                                    continue;
                                }
                            }
                            // A filter that has no Search text, and whose category test passed or
                            // was not set, leaves the flag at 1, but the loop still goes on to the
                            // next filter.
                            l_nAddFlag = 1;
                        }
                        
                    }
                    return CGlobalVariables.SUCCESS;
                }

                // For a single source each list entry is either a fixed type name or a filter name
                // in the file, and the first entry that accepts the item ends the method with the
                // flag at 1. The instrument types are matched by looking for the enum's digits as
                // a substring of the instrument list. A single-digit value therefore also matches
                // inside a longer number in that list.
                foreach (string strMasterListCategory in m_ArrayListCheck)
                {
                    if (strMasterListCategory == "COMMODITY")
                    {
                        if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_COMMODITY).ToString()))
                        {
                            l_nAddFlag = 1;
                            return CGlobalVariables.SUCCESS;
                        }
                    }
                    if (strMasterListCategory == "EQUITY")
                    {
                        if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_EQUITY).ToString()))
                        {
                            l_nAddFlag = 1;
                            return CGlobalVariables.SUCCESS;
                        }
                    }
                    if (strMasterListCategory == "BANKERS")
                    {
                        if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_BANKERS).ToString()))
                        {
                            l_nAddFlag = 1;
                            return CGlobalVariables.SUCCESS;
                        }
                    }
                    if (strMasterListCategory == "FLASHNEWS")
                    {
                        // A flash item is recognised by an asterisk anywhere in its headline.
                        if (strHeadline.Trim().Contains("*"))
                        {
                            l_nAddFlag = 1;
                            return CGlobalVariables.SUCCESS;
                        }
                    }

                    // File lookups happen only when the record has category text. The file is read
                    // again for every such entry in the loop.
                    if (strCategory != "" && strMasterListCategory != "")
                    {

                        XmlDocument docNewsSource = new XmlDocument();
                        if (File.Exists(m_strNewsFilterFilePath) == false)
                        {
                            return CGlobalVariables.SUCCESS;
                        }
                        docNewsSource.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                        System.Xml.XmlElement rootFilter = docNewsSource.DocumentElement;
                        string strKeyName = "";

                        // Predefined entries (marked by '#' or already ending in "_predef") are
                        // looked up in the AllNews section. All other entries are looked up in the
                        // DJNews section.
                        if (strMasterListCategory.StartsWith('#'.ToString()) || strMasterListCategory.EndsWith("_predef"))
                        {
                            strKeyName = "AllNews";
                        }
                        else
                        {
                            strKeyName = "DJNews";
                        }
                        System.Xml.XmlNodeList listFilter = rootFilter.GetElementsByTagName(strKeyName);
                        if (listFilter.Count == 0)
                        {
                            // Unlike the "ALL" branch, a missing section here returns FAILURE and
                            // leaves the flag as it was.
                            return CGlobalVariables.FAILURE;
                        }

                        System.Xml.XmlNode FilterNode = rootFilter.SelectSingleNode(strKeyName);
                        XmlNode levelFilter = null;
                        if (strMasterListCategory.StartsWith('#'.ToString()))
                        {
                             levelFilter = FilterNode.SelectSingleNode(strMasterListCategory.Replace('#'.ToString(), "") + "_predef");
                        }
                        else
                        {
                            levelFilter = FilterNode.SelectSingleNode(strMasterListCategory);
                        }

                        if (levelFilter != null)
                        {
                            // Finding the filter node starts the item as accepted, and each
                            // constraint below can then reject it for this entry.
                            l_nAddFlag = 1;

                            if (strMasterListCategory.StartsWith('#'.ToString()) || strMasterListCategory.EndsWith("_predef"))
                            {
                                if (levelFilter.Attributes["Category"]!=null && levelFilter.Attributes["Category"].Value!=null)
                                {
                                    string strCurrNewsCategory = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btCategories);
                                    string strFilterCategory = levelFilter.Attributes["Category"].Value;
                                    if (strFilterCategory != "-1" && strFilterCategory != "")
                                    {
                                        bool bCategoryCheck = false;

                                        // Predefined filters use the category list stored for this
                                        // exact entry in m_hashMappedCategoryForMultiFilter, keyed
                                        // by the name with its '#'. If that list is missing or
                                        // empty the test fails, and the item is rejected for this
                                        // entry.
                                        if (m_hashMappedCategoryForMultiFilter.Contains(strMasterListCategory) &&
                                            ((ArrayList)m_hashMappedCategoryForMultiFilter[strMasterListCategory]).Count > 0)
                                        {
                                            foreach (string strCategory1 in (ArrayList)m_hashMappedCategoryForMultiFilter[strMasterListCategory])
                                            {
                                                if (strCategory1 != "" && strCurrNewsCategory.Contains(strCategory1))
                                                {
                                                    bCategoryCheck = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (bCategoryCheck == false)
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }

                                    }
                                }

                            }
                            else
                            {
                                // NewsType limits the entry to one instrument type. The type's
                                // enum digits must appear in the record's instrument list, or the
                                // item is rejected for this entry.
                                if (levelFilter.Attributes["NewsType"] != null && levelFilter.Attributes["NewsType"].Value == "EQUITY")
                                {
                                    if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_EQUITY).ToString()) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                if (levelFilter.Attributes["NewsType"] != null && levelFilter.Attributes["NewsType"].Value == "COMMODITY")
                                {
                                    if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_COMMODITY).ToString()) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                if (levelFilter.Attributes["NewsType"] != null && levelFilter.Attributes["NewsType"].Value == "BANKERS")
                                {
                                    if (strInstruList.Trim().Contains(Convert.ToInt32(CDJNewsConstants.InfoFeedDOWJONESInstrumentTypes.INFOFEED_DOWJONES_INSTRUMENT_BANKERS).ToString()) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                l_nAddFlag = 1;


                                // Each code attribute uses "-1" for "no constraint"; any other
                                // value must be a substring of the category text. A non-predefined
                                // node must carry all six attributes, because a missing one
                                // throws, and the catch then returns FAILURE.
                                string strIndustryCode = levelFilter.Attributes["IndustryCode"].Value;
                                if (strIndustryCode != "-1")
                                {
                                    if (strCategory.Contains(strIndustryCode) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                string strNewsSubjectCategory = levelFilter.Attributes["NewsSubjectCategory"].Value;
                                if (strNewsSubjectCategory != "-1")
                                {
                                    if (strCategory.Contains(strNewsSubjectCategory) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                string strStatisticCategory = levelFilter.Attributes["StatisticCode"].Value;
                                if (strStatisticCategory != "-1")
                                {
                                    if (strCategory.Contains(strStatisticCategory) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }

                                string strRegionCategory = levelFilter.Attributes["RegionCode"].Value;
                                if (strRegionCategory != "-1")
                                {
                                    if (strCategory.Contains(strRegionCategory) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }

                                string strNewsSubjectCode = levelFilter.Attributes["NewsSubjectCode"].Value;
                                if (strNewsSubjectCode != "-1")
                                {
                                    if (strCategory.Contains(strNewsSubjectCode) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                                // The company code is matched against the record's FT code field,
                                // not against the category text.
                                string strCompanyCode = levelFilter.Attributes["CompanyCode"].Value;
                                if (strCompanyCode != "-1")
                                {
                                    if (strCompCode.Contains(strCompanyCode) == false)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }


                                if (levelFilter.Attributes["Search"] != null)
                                {
                                    string strSearchKey = levelFilter.Attributes["Search"].Value;
                                    if (strSearchKey != "")
                                    {
                                        // A Search attribute is applied last, so it can only
                                        // narrow an item that passed every code check.
                                        ProcessSearchText(strHeadline, strSearchKey, ref l_nAddFlag);
                                    }
                                }
                            }

                            // The first entry that leaves the flag at 1 ends the search; a
                            // rejected entry lets the loop try the next one.
                            if(l_nAddFlag==1)
                            {
                                return CGlobalVariables.SUCCESS;
                            }
                        }
                    }

                }
                // When no entry accepts the item, the flag keeps the value from the last entry
                // that set it, or the caller's value if none did.
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " CheckCategory()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Checks an item of the TPContents kind against the filters and reports the result through
        /// l_nAddFlag (1 add, 0 reject). It uses the caption as the searchable text and matches
        /// only the single filter named by f_strFilterName, not the list of filters.
        /// </summary>
        private short CheckTPContentsNews(CCommonNorviNorData f_objCommonNorviNorData, ref short l_nAddFlag, string f_strFilterName)
        {
            try
            {

                string strNewsCaption = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btNewsCaption);

                if (f_strFilterName == "NA")
                {
                    if (QuickSearchText == "")
                    {
                        l_nAddFlag = 1;
                    }
                    else
                    {
                        ProcessSearchText(strNewsCaption, QuickSearchText, ref l_nAddFlag);
                    }
                    return CGlobalVariables.SUCCESS;
                }
                // Under "ALL" the filter is looked up in the AllNews section, and a filter missing
                // there leaves the flag unchanged.
                if (NewsSource == "ALL")
                {
                    XmlDocument docNewsSource = new XmlDocument();
                    if (File.Exists(m_strNewsFilterFilePath) == false)
                    {
                        return CGlobalVariables.SUCCESS;
                    }
                    docNewsSource.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    System.Xml.XmlElement rootFilter = docNewsSource.DocumentElement;
                    string strKeyName = "AllNews";
                    System.Xml.XmlNodeList listFilter = rootFilter.GetElementsByTagName(strKeyName);
                    if (listFilter.Count == 0)
                    {
                        return CGlobalVariables.SUCCESS;
                    }                    

                    System.Xml.XmlNode FilterNode = rootFilter.SelectSingleNode(strKeyName); 
                    
                        XmlNode levelFilter = null;
                            levelFilter = FilterNode.SelectSingleNode(f_strFilterName);
                        
                        if (levelFilter != null)
                        {
                            if (levelFilter.OuterXml.Contains("Category") && levelFilter.Attributes["Category"] != null && levelFilter.Attributes["Category"].Value != null)
                            {
                                string strCurrNewsCategory = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                                string strFilterCategory = levelFilter.Attributes["Category"].Value;
                                // Under "ALL" any real Category constraint (not "-1" and not
                                // empty) rejects these items outright, without comparing it to the
                                // item's own category.
                                if (strFilterCategory != "-1" && strFilterCategory != "")
                                {
                                    l_nAddFlag = 0;
                                    return CGlobalVariables.SUCCESS; 
                                }
                            }

                            if (levelFilter.Attributes["Search"] != null && levelFilter.Attributes["Search"] != null)
                            {
                                string strSearchKey = levelFilter.Attributes["Search"].Value;
                                if (strSearchKey != "")
                                {
                                    ProcessSearchText(strNewsCaption, strSearchKey, ref l_nAddFlag);
                                    if (l_nAddFlag == 0)
                                    {
                                        return CGlobalVariables.SUCCESS;
                                    }
                                }
                            }
                            // Reaching here means neither the category nor the search rejected the
                            // item, so it is accepted.
                            l_nAddFlag = 1;
                        }
                    
                    return CGlobalVariables.SUCCESS;
                }
                // For a single source, an empty filter name rejects the item. A non-empty name is
                // looked up in the TPContentsNews section, and a missing section returns FAILURE.
                if (f_strFilterName != "")
                {                    
                    {
                        XmlDocument docNewsSource = new XmlDocument();
                        if (File.Exists(m_strNewsFilterFilePath) == false)
                        {
                            return CGlobalVariables.SUCCESS;
                        }
                        docNewsSource.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                        System.Xml.XmlElement rootFilter = docNewsSource.DocumentElement;
                        string strKeyName = "TPContentsNews";
                        System.Xml.XmlNodeList listFilter = rootFilter.GetElementsByTagName(strKeyName);
                        if (listFilter.Count == 0)
                        {
                            return CGlobalVariables.FAILURE;
                        }

                        System.Xml.XmlNode FilterNode = rootFilter.SelectSingleNode(strKeyName);
                        XmlNode levelFilter = FilterNode.SelectSingleNode(f_strFilterName);
                        if (levelFilter != null)
                        {
                            // Category is a multi value field which is read withspace(' ')

                            if (levelFilter.OuterXml.Contains("Category"))
                            {
                                string strCurrNewsCategory = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                                string strFilterCategory = levelFilter.Attributes["Category"].Value;
                                if (strFilterCategory != "-1")
                                {
                                    // The item passes when any non-empty token is a substring of
                                    // its category. For example, a filter "A B" against the
                                    // category text "XB" passes on "B". Repeated spaces give empty
                                    // tokens, which are skipped.
                                    string[] strAllowedCategoys = strFilterCategory.Split(' ');
                                    bool bCategoryCheck = false;
                                    foreach (string strCategory1 in strAllowedCategoys)
                                    {
                                        if (strCategory1 != "" && strCurrNewsCategory.Contains(strCategory1))
                                        {
                                            bCategoryCheck = true;
                                            break;
                                        }
                                    }
                                    if (bCategoryCheck == false)
                                    {
                                        l_nAddFlag = 0;
                                        return CGlobalVariables.SUCCESS;
                                    }
                                }
                            }
                            if (levelFilter.OuterXml.Contains("Search"))
                            {
                                string strSearchKey = levelFilter.Attributes["Search"].Value;
                                // An empty caption skips the search step entirely, so such an item
                                // is not rejected by the Search attribute.
                                if (strSearchKey != "" && strNewsCaption != "")
                                {
                                    ProcessSearchText(strNewsCaption, strSearchKey, ref l_nAddFlag);
                                    if (l_nAddFlag == 0)
                                    {
                                        return CGlobalVariables.SUCCESS;
                                    }
                                }
                            }

                             l_nAddFlag = 1;
                        }
                    }
                }
                else
                {
                    l_nAddFlag = 0;
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " CheckTPContentsNews()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Builds the privilege string for one news source, of the form "sourceId:classes", by
        /// calling that source's check. For ALL it joins the strings of all sources with '|'. An ID
        /// that matches no case leaves f_strUserPrivileges as the caller passed it.
        /// </summary>
        private short CheckUserPrivileges(int f_nNewsSourceId, ref string f_strUserPrivileges)
        {
            try
            {
                switch (f_nNewsSourceId)
                {
                    case (Int32)CCommonNewsConstants.NewsSources.DOWJONESNEWS:
                        CheckDJPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.AGRIWATCHNEWS:
                        CheckAWPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.PTINEWS:
                        CheckPTIPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.NORVINOR:
                        CheckTPNPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.TPCONTENTSNEWS:
                        CheckTPContentsPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.BSENEWS:
                        CheckBSENewsPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.CMOTSNEWS:
                        CheckCMOTSNewsPrivileges(ref f_strUserPrivileges);
                        break;
                    case (Int32)CCommonNewsConstants.NewsSources.ALL:
                        string strDJNews="";
                        string strTPNNews = "";
                        string strTPContentsNews = "";
                        string strPTINews = "";
                        string strAWNews = "";
                        string strBSENews = "";
                        string strCMOTSNews = "";
                        CheckDJPrivileges(ref strDJNews);
                        CheckTPNPrivileges(ref strTPNNews);
                        CheckTPContentsPrivileges(ref strTPContentsNews);
                        CheckPTIPrivileges(ref strPTINews);
                        CheckAWPrivileges(ref strAWNews);
                        CheckBSENewsPrivileges(ref strBSENews);
                        // Whether CMOTS privileges are included depends on FilterName containing
                        // '#', checked anywhere in the name and not only at its start.
                        if (FilterName.Contains('#'.ToString()) == false)
                        {
                            // this should be checked only for the default filter sets(*CAP,*EQUITY...)
                            CheckCMOTSNewsPrivileges(ref strCMOTSNews);
                        }
                        // Only sources with a non-empty string are joined, each followed by '|'.
                        // For example, "a:1" and "b:2" give "a:1|b:2|" before the trailing '|' is
                        // removed.
                        StringBuilder strBuilder = new StringBuilder();
                        if (strDJNews != "")
                        {
                            strBuilder.Append(strDJNews + '|');
                        }
                        if (strTPNNews != "")
                        {
                            strBuilder.Append(strTPNNews + '|');
                        }
                        if (strTPContentsNews != "")
                        {
                            strBuilder.Append(strTPContentsNews + '|');
                        }
                        if (strPTINews != "")
                        {
                            strBuilder.Append(strPTINews + '|');
                        }
                        if (strAWNews != "")
                        {
                            strBuilder.Append(strAWNews + '|');
                        }
                        if (strBSENews != "")
                        {
                            strBuilder.Append(strBSENews + '|');
                        }
                        if (strCMOTSNews != "")
                        {
                            strBuilder.Append(strCMOTSNews + '|');
                        }
                        f_strUserPrivileges = strBuilder.ToString();
                        // If every source string is empty, LastIndexOf returns -1 and Remove
                        // throws. f_strUserPrivileges then stays the empty string set just above,
                        // and the method returns FAILURE.
                        f_strUserPrivileges = f_strUserPrivileges.Remove(f_strUserPrivileges.LastIndexOf('|'.ToString()));
                        break;
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckUserPrivileges()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }

        }

        /// <summary>
        /// Writes "DOWJONESNEWS id:" followed by the realtime classes the user holds, joined with
        /// '#'. If the user holds none of them, the output is an empty string rather than a bare
        /// prefix.
        /// </summary>
        private short CheckDJPrivileges(ref string f_strUserPrivileges)
        {
            try
            {
                string strSourcePrivileges = "";
                f_strUserPrivileges = Convert.ToString((int)CGlobalVariables.NewsSources.DOWJONESNEWS)+':';
                if (CGlobalVariables.ON == CUIFunctions.IsUserPrivilegesAllowed((int)CGlobalVariables.MenuName.PRIVILEGES_MENU_DJNEWS_REALTIME, CGlobalVariables.FIRST_CLASS))
                {
                    // The first class is recorded as the value of CGlobalVariables.ON, while the
                    // second and third classes are recorded as their own class constants.
                    strSourcePrivileges = Convert.ToString(CGlobalVariables.ON);
                }
                if (CGlobalVariables.ON == CUIFunctions.IsUserPrivilegesAllowed((int)CGlobalVariables.MenuName.PRIVILEGES_MENU_DJNEWS_REALTIME, CGlobalVariables.SECOND_CLASS))
                {
                    if (strSourcePrivileges != "")
                    {
                        // The '#' separator goes only between classes, so holding only the second
                        // and third classes gives "id:" + SECOND_CLASS + "#" + THIRD_CLASS with no
                        // leading '#'.
                        strSourcePrivileges = strSourcePrivileges + '#' + Convert.ToString(CGlobalVariables.SECOND_CLASS);
                    }
                    else
                    {
                        strSourcePrivileges = Convert.ToString(CGlobalVariables.SECOND_CLASS);
                    }
                }
                if (CGlobalVariables.ON == CUIFunctions.IsUserPrivilegesAllowed((int)CGlobalVariables.MenuName.PRIVILEGES_MENU_DJNEWS_REALTIME, CGlobalVariables.THIRD_CLASS))
                {
                    if (strSourcePrivileges != "")
                    {
                        strSourcePrivileges = strSourcePrivileges + '#' + Convert.ToString(CGlobalVariables.THIRD_CLASS);
                    }
                    else
                    {
                        strSourcePrivileges = Convert.ToString(CGlobalVariables.THIRD_CLASS);
                    }
                }
                // Clearing the whole string when no class is allowed lets CheckUserPrivileges
                // leave this source out of the joined list.
                if (strSourcePrivileges != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + strSourcePrivileges;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckDJPrivileges()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

        /// <summary>
        /// Works like CheckDJPrivileges but for PTINEWS, and checks only the first and second
        /// realtime classes. The result is "id:" plus the held classes joined with '#', or an empty
        /// string when neither class is allowed.
        /// </summary>
        private short CheckPTIPrivileges(ref string f_strUserPrivileges)
        {
            try
            {
                string strSourcePrivileges = "";
                f_strUserPrivileges = Convert.ToString((int)CGlobalVariables.NewsSources.PTINEWS)+':';
                if (CGlobalVariables.ON == CUIFunctions.IsUserPrivilegesAllowed((int)CGlobalVariables.MenuName.PRIVILEGES_MENU_PTINEWS_REALTIME, CGlobalVariables.FIRST_CLASS))
                {
                    // As in the DJ check, the first class is recorded as the value of ON, not as
                    // FIRST_CLASS.
                    strSourcePrivileges = CGlobalVariables.ON.ToString();
                }
                if (CGlobalVariables.ON == CUIFunctions.IsUserPrivilegesAllowed((int)CGlobalVariables.MenuName.PRIVILEGES_MENU_PTINEWS_REALTIME, CGlobalVariables.SECOND_CLASS))
                {
                    if (strSourcePrivileges != "")
                    {
                        strSourcePrivileges = strSourcePrivileges + '#' + Convert.ToString(CGlobalVariables.SECOND_CLASS);
                    }
                    else
                    {
                        strSourcePrivileges = Convert.ToString(CGlobalVariables.SECOND_CLASS);
                    }
                }
                // An empty result here makes CheckUserPrivileges skip this source when it joins
                // the list for ALL.
                if (strSourcePrivileges != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + strSourcePrivileges;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
                return CGlobalVariables.SUCCESS;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckPTIPrivileges()", exception.Message, CGlobalVariables.MEDIUM_ERROR);
                return CGlobalVariables.FAILURE;
            }
        }

    }
}
